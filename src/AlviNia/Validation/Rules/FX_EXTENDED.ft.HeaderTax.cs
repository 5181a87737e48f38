/*
 * Evaluates path expressions and tests over an invoice-shaped XML tree through the RT runtime.
 * Each method takes an EvalContext and returns a List<object> sequence. Some methods walk child
 * steps from RT.Root through CrossIndustryInvoice and SupplyChainTradeTransaction down to a header
 * delivery or settlement element. Others count named children of the current node (RT.Dot) and
 * compare the count with one, or read a single attribute of it. Code-list checks open a separate
 * code database document and look for an enumeration entry whose value matches a context variable,
 * skipping the lookup when that variable is empty. The predicates those lookups use are built once
 * as XFunc delegates and kept in static fields of ft for reuse.
 */
namespace AlviNia.Validation.Rules {
    using System;
    using System.Collections.Generic;

    internal partial class FX_EXTENDED : CompiledRuleSet {
        internal sealed partial class ft {
            /// <summary>
            /// Walks child steps from RT.Root through CrossIndustryInvoice,
            /// SupplyChainTradeTransaction, ApplicableHeaderTradeDelivery and
            /// UltimateShipToTradeParty to URIUniversalCommunication. The first two steps use the
            /// rsm prefix and the rest use ram. Each RT.Axis takes the previous step's result as
            /// its input, so the nested calls read inside-out. The path is the first member handed
            /// to RT.Union, and RT.Empty() is the only other member.
            /// </summary>
            internal List<object> yti(EvalContext c2833) {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2833), c2833, "child", "name", "CrossIndustryInvoice", "rsm", null), c2833, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2833, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c2833, "child", "name", "UltimateShipToTradeParty", "ram", null), c2833, "child", "name", "URIUniversalCommunication", "ram", null), 
                    RT.Empty()});
            }
            
            /// <summary>
            /// Counts the URIID children (ram prefix) of the current node and compares that count
            /// with one using "=". Exactly one child gives true. Zero children or two children both
            /// give false.
            /// </summary>
            internal List<object> ytj(EvalContext c2834) {
                return RT.Cmp("=", false, RT.Call(c2834, "count", new List<object>[] {
                            RT.Axis(RT.Dot(c2834), c2834, "child", "name", "URIID", "ram", null)}), RT.I(decimal.One));
            }
            
            /// <summary>
            /// Same root path as yti with one more child step, ending at CompleteNumber under
            /// URIUniversalCommunication.
            /// </summary>
            internal List<object> ytk(EvalContext c2835) {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2835), c2835, "child", "name", "CrossIndustryInvoice", "rsm", null), c2835, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2835, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c2835, "child", "name", "UltimateShipToTradeParty", "ram", null), c2835, "child", "name", "URIUniversalCommunication", "ram", null), c2835, "child", "name", "CompleteNumber", "ram", null), 
                    RT.Empty()});
            }
            
            /// <summary>
            /// Calls the runtime function named "true" with an empty argument array, so the result
            /// does not read the context node at all.
            /// </summary>
            internal List<object> ytl(EvalContext c2836) {
                return RT.Call(c2836, "true", new List<object>[0]);
            }
            
            /// <summary>
            /// Same path as ytk, but the last step selects URIID instead of CompleteNumber.
            /// </summary>
            internal List<object> ytm(EvalContext c2837) {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2837), c2837, "child", "name", "CrossIndustryInvoice", "rsm", null), c2837, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2837, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c2837, "child", "name", "UltimateShipToTradeParty", "ram", null), c2837, "child", "name", "URIUniversalCommunication", "ram", null), c2837, "child", "name", "URIID", "ram", null), 
                    RT.Empty()});
            }
            
            /// <summary>
            /// Selects the schemeID attribute of the current node. The last argument is null here,
            /// where the code-list lookups below pass a one-element predicate array.
            /// </summary>
            internal List<object> ytn(EvalContext c2838) {
                return RT.Axis(RT.Dot(c2838), c2838, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Same body as ytn: the schemeID attribute of the current node.
            /// </summary>
            internal List<object> yto(EvalContext c2839) {
                return RT.Axis(RT.Dot(c2839), c2839, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Code-list membership test for the context variable codeValue13. When the variable's
            /// string length is zero, the method returns true without opening the code database.
            /// Otherwise it steps from the database document to codedb, then to cl elements
            /// filtered by ytq, then to enumeration elements filtered by ytr, and returns RT.EBV of
            /// that final step wrapped by RT.B.
            /// </summary>
            internal List<object> ytp(EvalContext c2840) {
                // u carries the result into RT.B; each branch of the if below assigns it before
                // the return.
                bool u;
                // tn1, tn2 and tp1 are the predicate array, its index and its delegate for the cl
                // step.
                XFunc[] tn1;
                int tn2;
                XFunc tp1;
                // The length test is negated, so the lookup branch runs only for a non-empty
                // value. Example: a value of length 3 gives 3 = 0 false, which negates to true and
                // enters the lookup; length 0 goes to the else branch.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c2840, "string-length", new List<object>[] {
                                RT.Var(c2840, "codeValue13")}), RT.I(decimal.Zero)))) {
                    // Opens the code database document named by the string and passes it through
                    // RT.Filter with a null predicate. It then steps to the codedb child, and this
                    // sequence is the input of the cl step.
                    List<object> tn = RT.Axis(RT.Filter(RT.Call(c2840, "document", new List<object>[] {
                                    RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c2840, null), c2840, "child", "name", "codedb", "", null);
                    // The cl step's arguments are staged in locals in the order RT.Axis takes
                    // them: context, axis kind, test kind, element name and prefix. The predicate
                    // array follows as the last argument.
                    EvalContext tn0 = c2840;
                    string tn1k = "child";
                    string tn2k = "name";
                    string tn3 = "cl";
                    string tn4 = "";
                    // One-element predicate array for the cl step, filled at index tn2, which is
                    // 0.
                    tn1 = new XFunc[1];
                    tn2 = 0;
                    // Reuses the cl predicate cached in the static field rwi. On the first call
                    // the field is null, so a delegate bound to nps.ytq is created and stored. The
                    // delegate targets nps, not the ft instance running this method, and every
                    // later call shares it.
                    if ((FX_EXTENDED.ft.rwi != null)) {
                        tp1 = FX_EXTENDED.ft.rwi;
                    }
                    else {
                        tp1 = new XFunc(FX_EXTENDED.ft.nps.ytq);
                        FX_EXTENDED.ft.rwi = tp1;
                    }
                    tn1[tn2] = tp1;
                    // Applies the cl step with the ytq predicate, keeping cl children of codedb
                    // whose id attribute compares equal to the number in ytq.
                    List<object> tn5 = RT.Axis(tn, tn0, tn1k, tn2k, tn3, tn4, tn1);
                    // The enumeration step is staged the same way, taking the cl elements just
                    // selected (tn5) as its input.
                    EvalContext tn6 = c2840;
                    string tn7 = "child";
                    string tn8 = "name";
                    string tn9 = "enumeration";
                    string tn10 = "";
                    XFunc[] tn11 = new XFunc[1];
                    // tn12 is the same array object as tn11, so the delegate stored through tn12
                    // is the one tn11 carries into RT.Axis.
                    XFunc[] tn12 = tn11;
                    int tn13 = 0;
                    XFunc tn14;
                    // Same lazy caching as rwi, using the static field rwj for a delegate bound to
                    // nps.ytr.
                    if ((FX_EXTENDED.ft.rwj != null)) {
                        tn14 = FX_EXTENDED.ft.rwj;
                    }
                    else {
                        tn14 = new XFunc(FX_EXTENDED.ft.nps.ytr);
                        FX_EXTENDED.ft.rwj = tn14;
                    }
                    tn12[tn13] = tn14;
                    // Keeps enumeration children whose value attribute compares equal to
                    // codeValue13 (see ytr), and RT.EBV reduces that sequence to a bool. Example:
                    // if the selected cl has no enumeration with a matching value, the step
                    // returns an empty sequence and that is what RT.EBV receives.
                    u = RT.EBV(RT.Axis(tn5, tn6, tn7, tn8, tn9, tn10, tn11));
                }
                else {
                    // Empty value: the code database is never opened and the check passes.
                    u = true;
                }
                // RT.B wraps the bool back into a sequence, giving the same List<object> shape the
                // path methods return.
                return RT.B(u);
            }
            
            /// <summary>
            /// cl predicate for ytp: compares the current node's id attribute with the decimal 13
            /// through RT.Cmp "=". The current node here is the cl element being filtered.
            /// </summary>
            internal List<object> ytq(EvalContext c2841) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2841), c2841, "attribute", "name", "id", "", null), RT.I(new decimal(13)));
            }
            
            /// <summary>
            /// enumeration predicate for ytp: compares the value attribute with codeValue13. The
            /// variable is read through this predicate's own context, c2842, not the context of
            /// ytp.
            /// </summary>
            internal List<object> ytr(EvalContext c2842) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2842), c2842, "attribute", "name", "value", "", null), RT.Var(c2842, "codeValue13"));
            }
            
            /// <summary>
            /// Three child steps from the root to ApplicableHeaderTradeSettlement, combined with
            /// RT.Empty() in RT.Union like the other root paths.
            /// </summary>
            internal List<object> yts(EvalContext c2843) {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Root(c2843), c2843, "child", "name", "CrossIndustryInvoice", "rsm", null), c2843, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2843, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), 
                    RT.Empty()});
            }
            
            /// <summary>
            /// "&lt;=" against one: zero or one PaymentReference child passes, and two or more
            /// fail.
            /// </summary>
            internal List<object> ytt(EvalContext c2844) {
                return RT.Cmp("<=", false, RT.Call(c2844, "count", new List<object>[] {
                            RT.Axis(RT.Dot(c2844), c2844, "child", "name", "PaymentReference", "ram", null)}), RT.I(decimal.One));
            }
            
            /// <summary>
            /// "=" against one: the current node needs exactly one InvoiceCurrencyCode child.
            /// </summary>
            internal List<object> ytu(EvalContext c2845) {
                return RT.Cmp("=", false, RT.Call(c2845, "count", new List<object>[] {
                            RT.Axis(RT.Dot(c2845), c2845, "child", "name", "InvoiceCurrencyCode", "ram", null)}), RT.I(decimal.One));
            }
            
            /// <summary>
            /// "&gt;=" against one: zero ApplicableTradeTax children fail, while any count from one
            /// up passes. Example: 3 &gt;= 1 is true.
            /// </summary>
            internal List<object> ytv(EvalContext c2846) {
                return RT.Cmp(">=", false, RT.Call(c2846, "count", new List<object>[] {
                            RT.Axis(RT.Dot(c2846), c2846, "child", "name", "ApplicableTradeTax", "ram", null)}), RT.I(decimal.One));
            }
            
            /// <summary>
            /// Exactly one SpecifiedTradeSettlementHeaderMonetarySummation child gives true. Zero
            /// or two give false.
            /// </summary>
            internal List<object> ytw(EvalContext c2847) {
                return RT.Cmp("=", false, RT.Call(c2847, "count", new List<object>[] {
                            RT.Axis(RT.Dot(c2847), c2847, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null)}), RT.I(decimal.One));
            }
            
            /// <summary>
            /// Root path one step deeper than yts, ending at the ApplicableTradeTax children of
            /// ApplicableHeaderTradeSettlement.
            /// </summary>
            internal List<object> ytx(EvalContext c2848) {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2848), c2848, "child", "name", "CrossIndustryInvoice", "rsm", null), c2848, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2848, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c2848, "child", "name", "ApplicableTradeTax", "ram", null), 
                    RT.Empty()});
            }
            
            /// <summary>
            /// Exactly one CalculatedAmount child of the current node is required.
            /// </summary>
            internal List<object> yty(EvalContext c2849) {
                return RT.Cmp("=", false, RT.Call(c2849, "count", new List<object>[] {
                            RT.Axis(RT.Dot(c2849), c2849, "child", "name", "CalculatedAmount", "ram", null)}), RT.I(decimal.One));
            }
            
            /// <summary>
            /// Exactly one TypeCode child of the current node is required.
            /// </summary>
            internal List<object> ytz(EvalContext c2850) {
                return RT.Cmp("=", false, RT.Call(c2850, "count", new List<object>[] {
                            RT.Axis(RT.Dot(c2850), c2850, "child", "name", "TypeCode", "ram", null)}), RT.I(decimal.One));
            }
            
            /// <summary>
            /// Exactly one BasisAmount child of the current node is required.
            /// </summary>
            internal List<object> yua(EvalContext c2851) {
                return RT.Cmp("=", false, RT.Call(c2851, "count", new List<object>[] {
                            RT.Axis(RT.Dot(c2851), c2851, "child", "name", "BasisAmount", "ram", null)}), RT.I(decimal.One));
            }
            
            /// <summary>
            /// "&lt;=" against one: LineTotalBasisAmount may be absent or appear once, but not
            /// twice.
            /// </summary>
            internal List<object> yub(EvalContext c2852) {
                return RT.Cmp("<=", false, RT.Call(c2852, "count", new List<object>[] {
                            RT.Axis(RT.Dot(c2852), c2852, "child", "name", "LineTotalBasisAmount", "ram", null)}), RT.I(decimal.One));
            }
            
            /// <summary>
            /// "&lt;=" against one: AllowanceChargeBasisAmount may be absent or appear once, but
            /// not twice.
            /// </summary>
            internal List<object> yuc(EvalContext c2853) {
                return RT.Cmp("<=", false, RT.Call(c2853, "count", new List<object>[] {
                            RT.Axis(RT.Dot(c2853), c2853, "child", "name", "AllowanceChargeBasisAmount", "ram", null)}), RT.I(decimal.One));
            }
            
            /// <summary>
            /// Exactly one CategoryCode child of the current node is required.
            /// </summary>
            internal List<object> yud(EvalContext c2854) {
                return RT.Cmp("=", false, RT.Call(c2854, "count", new List<object>[] {
                            RT.Axis(RT.Dot(c2854), c2854, "child", "name", "CategoryCode", "ram", null)}), RT.I(decimal.One));
            }
            
            /// <summary>
            /// Root path through ApplicableTradeTax to its AllowanceChargeBasisAmount children.
            /// </summary>
            internal List<object> yue(EvalContext c2855) {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2855), c2855, "child", "name", "CrossIndustryInvoice", "rsm", null), c2855, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2855, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c2855, "child", "name", "ApplicableTradeTax", "ram", null), c2855, "child", "name", "AllowanceChargeBasisAmount", "ram", null), 
                    RT.Empty()});
            }
            
            /// <summary>
            /// Selects the currencyID attribute of the current node. yuh, yuj and yvc have the same
            /// body.
            /// </summary>
            internal List<object> yuf(EvalContext c2856) {
                return RT.Axis(RT.Dot(c2856), c2856, "attribute", "name", "currencyID", "", null);
            }
            
            /// <summary>
            /// Root path through ApplicableTradeTax to its BasisAmount children.
            /// </summary>
            internal List<object> yug(EvalContext c2857) {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2857), c2857, "child", "name", "CrossIndustryInvoice", "rsm", null), c2857, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2857, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c2857, "child", "name", "ApplicableTradeTax", "ram", null), c2857, "child", "name", "BasisAmount", "ram", null), 
                    RT.Empty()});
            }
            
            internal List<object> yuh(EvalContext c2858) {
                return RT.Axis(RT.Dot(c2858), c2858, "attribute", "name", "currencyID", "", null);
            }
            
            /// <summary>
            /// Root path through ApplicableTradeTax to its CalculatedAmount children.
            /// </summary>
            internal List<object> yui(EvalContext c2859) {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2859), c2859, "child", "name", "CrossIndustryInvoice", "rsm", null), c2859, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2859, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c2859, "child", "name", "ApplicableTradeTax", "ram", null), c2859, "child", "name", "CalculatedAmount", "ram", null), 
                    RT.Empty()});
            }
            
            internal List<object> yuj(EvalContext c2860) {
                return RT.Axis(RT.Dot(c2860), c2860, "attribute", "name", "currencyID", "", null);
            }
            
            /// <summary>
            /// Root path through ApplicableTradeTax to its CategoryCode children.
            /// </summary>
            internal List<object> yuk(EvalContext c2861) {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2861), c2861, "child", "name", "CrossIndustryInvoice", "rsm", null), c2861, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2861, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c2861, "child", "name", "ApplicableTradeTax", "ram", null), c2861, "child", "name", "CategoryCode", "ram", null), 
                    RT.Empty()});
            }
            
            /// <summary>
            /// Returns the current node itself via RT.Dot, with no step applied. yuq, yuv and yvk
            /// do the same.
            /// </summary>
            internal List<object> yul(EvalContext c2862) {
                return RT.Dot(c2862);
            }
            
            /// <summary>
            /// Same structure as ytp, but for the variable codeValue24. Its cl and enumeration
            /// predicates are yun and yuo, cached in the static fields rxf and rxg. An empty value
            /// returns true without opening the code database.
            /// </summary>
            internal List<object> yum(EvalContext c2863) {
                bool u;
                XFunc[] tn1;
                int tn2;
                XFunc tp1;
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c2863, "string-length", new List<object>[] {
                                RT.Var(c2863, "codeValue24")}), RT.I(decimal.Zero)))) {
                    // Opens the same code database document as ytp and steps to codedb.
                    List<object> tn = RT.Axis(RT.Filter(RT.Call(c2863, "document", new List<object>[] {
                                    RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c2863, null), c2863, "child", "name", "codedb", "", null);
                    EvalContext tn0 = c2863;
                    string tn1k = "child";
                    string tn2k = "name";
                    string tn3 = "cl";
                    string tn4 = "";
                    tn1 = new XFunc[1];
                    tn2 = 0;
                    // First call builds the cl predicate from nps.yun and stores it in rxf, and
                    // later calls reuse it.
                    if ((FX_EXTENDED.ft.rxf != null)) {
                        tp1 = FX_EXTENDED.ft.rxf;
                    }
                    else {
                        tp1 = new XFunc(FX_EXTENDED.ft.nps.yun);
                        FX_EXTENDED.ft.rxf = tp1;
                    }
                    tn1[tn2] = tp1;
                    List<object> tn5 = RT.Axis(tn, tn0, tn1k, tn2k, tn3, tn4, tn1);
                    EvalContext tn6 = c2863;
                    string tn7 = "child";
                    string tn8 = "name";
                    string tn9 = "enumeration";
                    string tn10 = "";
                    XFunc[] tn11 = new XFunc[1];
                    XFunc[] tn12 = tn11;
                    int tn13 = 0;
                    XFunc tn14;
                    // Caches the enumeration predicate from nps.yuo in rxg the same way.
                    if ((FX_EXTENDED.ft.rxg != null)) {
                        tn14 = FX_EXTENDED.ft.rxg;
                    }
                    else {
                        tn14 = new XFunc(FX_EXTENDED.ft.nps.yuo);
                        FX_EXTENDED.ft.rxg = tn14;
                    }
                    tn12[tn13] = tn14;
                    // RT.EBV of the enumeration entries matching codeValue24 becomes the result.
                    u = RT.EBV(RT.Axis(tn5, tn6, tn7, tn8, tn9, tn10, tn11));
                }
                else {
                    u = true;
                }
                return RT.B(u);
            }
            
            /// <summary>
            /// cl predicate for yum: the id attribute compared with the decimal 24.
            /// </summary>
            internal List<object> yun(EvalContext c2864) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2864), c2864, "attribute", "name", "id", "", null), RT.I(new decimal(24)));
            }
            
            /// <summary>
            /// enumeration predicate for yum: the value attribute compared with codeValue24.
            /// </summary>
            internal List<object> yuo(EvalContext c2865) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2865), c2865, "attribute", "name", "value", "", null), RT.Var(c2865, "codeValue24"));
            }
            
            /// <summary>
            /// Root path through ApplicableTradeTax to its DueDateTypeCode children.
            /// </summary>
            internal List<object> yup(EvalContext c2866) {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2866), c2866, "child", "name", "CrossIndustryInvoice", "rsm", null), c2866, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2866, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c2866, "child", "name", "ApplicableTradeTax", "ram", null), c2866, "child", "name", "DueDateTypeCode", "ram", null), 
                    RT.Empty()});
            }
            
            internal List<object> yuq(EvalContext c2867) {
                return RT.Dot(c2867);
            }
            
            /// <summary>
            /// Same structure as ytp, but for codeValue27. Its predicates yus and yut are cached in
            /// rxk and rxl, and an empty value passes without a lookup.
            /// </summary>
            internal List<object> yur(EvalContext c2868) {
                bool u;
                XFunc[] tn1;
                int tn2;
                XFunc tp1;
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c2868, "string-length", new List<object>[] {
                                RT.Var(c2868, "codeValue27")}), RT.I(decimal.Zero)))) {
                    List<object> tn = RT.Axis(RT.Filter(RT.Call(c2868, "document", new List<object>[] {
                                    RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c2868, null), c2868, "child", "name", "codedb", "", null);
                    EvalContext tn0 = c2868;
                    string tn1k = "child";
                    string tn2k = "name";
                    string tn3 = "cl";
                    string tn4 = "";
                    tn1 = new XFunc[1];
                    tn2 = 0;
                    // Lazily builds and caches the cl predicate in rxk.
                    if ((FX_EXTENDED.ft.rxk != null)) {
                        tp1 = FX_EXTENDED.ft.rxk;
                    }
                    else {
                        tp1 = new XFunc(FX_EXTENDED.ft.nps.yus);
                        FX_EXTENDED.ft.rxk = tp1;
                    }
                    tn1[tn2] = tp1;
                    List<object> tn5 = RT.Axis(tn, tn0, tn1k, tn2k, tn3, tn4, tn1);
                    EvalContext tn6 = c2868;
                    string tn7 = "child";
                    string tn8 = "name";
                    string tn9 = "enumeration";
                    string tn10 = "";
                    XFunc[] tn11 = new XFunc[1];
                    XFunc[] tn12 = tn11;
                    int tn13 = 0;
                    XFunc tn14;
                    // Lazily builds and caches the enumeration predicate in rxl.
                    if ((FX_EXTENDED.ft.rxl != null)) {
                        tn14 = FX_EXTENDED.ft.rxl;
                    }
                    else {
                        tn14 = new XFunc(FX_EXTENDED.ft.nps.yut);
                        FX_EXTENDED.ft.rxl = tn14;
                    }
                    tn12[tn13] = tn14;
                    u = RT.EBV(RT.Axis(tn5, tn6, tn7, tn8, tn9, tn10, tn11));
                }
                else {
                    u = true;
                }
                return RT.B(u);
            }
            
            /// <summary>
            /// cl predicate for yur: the id attribute compared with the decimal 27.
            /// </summary>
            internal List<object> yus(EvalContext c2869) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2869), c2869, "attribute", "name", "id", "", null), RT.I(new decimal(27)));
            }
            
            /// <summary>
            /// enumeration predicate for yur: the value attribute compared with codeValue27.
            /// </summary>
            internal List<object> yut(EvalContext c2870) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2870), c2870, "attribute", "name", "value", "", null), RT.Var(c2870, "codeValue27"));
            }
            
            /// <summary>
            /// Root path through ApplicableTradeTax to its ExemptionReasonCode children.
            /// </summary>
            internal List<object> yuu(EvalContext c2871) {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2871), c2871, "child", "name", "CrossIndustryInvoice", "rsm", null), c2871, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2871, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c2871, "child", "name", "ApplicableTradeTax", "ram", null), c2871, "child", "name", "ExemptionReasonCode", "ram", null), 
                    RT.Empty()});
            }
            
            internal List<object> yuv(EvalContext c2872) {
                return RT.Dot(c2872);
            }
            
            /// <summary>
            /// Same structure as ytp, but for codeValue25. Its predicates yux and yuy are cached in
            /// rxp and rxq, and an empty value passes without a lookup.
            /// </summary>
            internal List<object> yuw(EvalContext c2873) {
                bool u;
                XFunc[] tn1;
                int tn2;
                XFunc tp1;
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c2873, "string-length", new List<object>[] {
                                RT.Var(c2873, "codeValue25")}), RT.I(decimal.Zero)))) {
                    List<object> tn = RT.Axis(RT.Filter(RT.Call(c2873, "document", new List<object>[] {
                                    RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c2873, null), c2873, "child", "name", "codedb", "", null);
                    EvalContext tn0 = c2873;
                    string tn1k = "child";
                    string tn2k = "name";
                    string tn3 = "cl";
                    string tn4 = "";
                    tn1 = new XFunc[1];
                    tn2 = 0;
                    // Lazily builds and caches the cl predicate in rxp.
                    if ((FX_EXTENDED.ft.rxp != null)) {
                        tp1 = FX_EXTENDED.ft.rxp;
                    }
                    else {
                        tp1 = new XFunc(FX_EXTENDED.ft.nps.yux);
                        FX_EXTENDED.ft.rxp = tp1;
                    }
                    tn1[tn2] = tp1;
                    List<object> tn5 = RT.Axis(tn, tn0, tn1k, tn2k, tn3, tn4, tn1);
                    EvalContext tn6 = c2873;
                    string tn7 = "child";
                    string tn8 = "name";
                    string tn9 = "enumeration";
                    string tn10 = "";
                    XFunc[] tn11 = new XFunc[1];
                    XFunc[] tn12 = tn11;
                    int tn13 = 0;
                    XFunc tn14;
                    // Lazily builds and caches the enumeration predicate in rxq.
                    if ((FX_EXTENDED.ft.rxq != null)) {
                        tn14 = FX_EXTENDED.ft.rxq;
                    }
                    else {
                        tn14 = new XFunc(FX_EXTENDED.ft.nps.yuy);
                        FX_EXTENDED.ft.rxq = tn14;
                    }
                    tn12[tn13] = tn14;
                    u = RT.EBV(RT.Axis(tn5, tn6, tn7, tn8, tn9, tn10, tn11));
                }
                else {
                    u = true;
                }
                return RT.B(u);
            }
            
            /// <summary>
            /// cl predicate for yuw: the id attribute compared with the decimal 25.
            /// </summary>
            internal List<object> yux(EvalContext c2874) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2874), c2874, "attribute", "name", "id", "", null), RT.I(new decimal(25)));
            }
            
            /// <summary>
            /// enumeration predicate for yuw: the value attribute compared with codeValue25.
            /// </summary>
            internal List<object> yuy(EvalContext c2875) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2875), c2875, "attribute", "name", "value", "", null), RT.Var(c2875, "codeValue25"));
            }
            
            /// <summary>
            /// Selects the listID attribute of the current node.
            /// </summary>
            internal List<object> yuz(EvalContext c2876) {
                return RT.Axis(RT.Dot(c2876), c2876, "attribute", "name", "listID", "", null);
            }
            
            /// <summary>
            /// Selects the listVersionID attribute of the current node.
            /// </summary>
            internal List<object> yva(EvalContext c2877) {
                return RT.Axis(RT.Dot(c2877), c2877, "attribute", "name", "listVersionID", "", null);
            }
            
            /// <summary>
            /// Root path through ApplicableTradeTax to its LineTotalBasisAmount children.
            /// </summary>
            internal List<object> yvb(EvalContext c2878) {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2878), c2878, "child", "name", "CrossIndustryInvoice", "rsm", null), c2878, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2878, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c2878, "child", "name", "ApplicableTradeTax", "ram", null), c2878, "child", "name", "LineTotalBasisAmount", "ram", null), 
                    RT.Empty()});
            }
            
            internal List<object> yvc(EvalContext c2879) {
                return RT.Axis(RT.Dot(c2879), c2879, "attribute", "name", "currencyID", "", null);
            }
            
            /// <summary>
            /// Six child steps ending at DateString under TaxPointDate. The last step uses the udt
            /// prefix, the only step in these paths that is neither rsm nor ram.
            /// </summary>
            internal List<object> yvd(EvalContext c2880) {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2880), c2880, "child", "name", "CrossIndustryInvoice", "rsm", null), c2880, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2880, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c2880, "child", "name", "ApplicableTradeTax", "ram", null), c2880, "child", "name", "TaxPointDate", "ram", null), c2880, "child", "name", "DateString", "udt", null), 
                    RT.Empty()});
            }
            
            /// <summary>
            /// Selects the format attribute of the current node. yvf has the same body.
            /// </summary>
            internal List<object> yve(EvalContext c2881) {
                return RT.Axis(RT.Dot(c2881), c2881, "attribute", "name", "format", "", null);
            }
            
            internal List<object> yvf(EvalContext c2882) {
                return RT.Axis(RT.Dot(c2882), c2882, "attribute", "name", "format", "", null);
            }
            
            /// <summary>
            /// Same structure as ytp, but for codeValue44. Its predicates yvh and yvi are cached in
            /// rxz and rya, and an empty value passes without a lookup.
            /// </summary>
            internal List<object> yvg(EvalContext c2883) {
                bool u;
                XFunc[] tn1;
                int tn2;
                XFunc tp1;
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c2883, "string-length", new List<object>[] {
                                RT.Var(c2883, "codeValue44")}), RT.I(decimal.Zero)))) {
                    List<object> tn = RT.Axis(RT.Filter(RT.Call(c2883, "document", new List<object>[] {
                                    RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c2883, null), c2883, "child", "name", "codedb", "", null);
                    EvalContext tn0 = c2883;
                    string tn1k = "child";
                    string tn2k = "name";
                    string tn3 = "cl";
                    string tn4 = "";
                    tn1 = new XFunc[1];
                    tn2 = 0;
                    // Lazily builds and caches the cl predicate in rxz.
                    if ((FX_EXTENDED.ft.rxz != null)) {
                        tp1 = FX_EXTENDED.ft.rxz;
                    }
                    else {
                        tp1 = new XFunc(FX_EXTENDED.ft.nps.yvh);
                        FX_EXTENDED.ft.rxz = tp1;
                    }
                    tn1[tn2] = tp1;
                    List<object> tn5 = RT.Axis(tn, tn0, tn1k, tn2k, tn3, tn4, tn1);
                    EvalContext tn6 = c2883;
                    string tn7 = "child";
                    string tn8 = "name";
                    string tn9 = "enumeration";
                    string tn10 = "";
                    XFunc[] tn11 = new XFunc[1];
                    XFunc[] tn12 = tn11;
                    int tn13 = 0;
                    XFunc tn14;
                    // Lazily builds and caches the enumeration predicate in rya.
                    if ((FX_EXTENDED.ft.rya != null)) {
                        tn14 = FX_EXTENDED.ft.rya;
                    }
                    else {
                        tn14 = new XFunc(FX_EXTENDED.ft.nps.yvi);
                        FX_EXTENDED.ft.rya = tn14;
                    }
                    tn12[tn13] = tn14;
                    u = RT.EBV(RT.Axis(tn5, tn6, tn7, tn8, tn9, tn10, tn11));
                }
                else {
                    u = true;
                }
                return RT.B(u);
            }
            
            /// <summary>
            /// cl predicate for yvg: the id attribute compared with the decimal 44.
            /// </summary>
            internal List<object> yvh(EvalContext c2884) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2884), c2884, "attribute", "name", "id", "", null), RT.I(new decimal(44)));
            }
            
            /// <summary>
            /// enumeration predicate for yvg: the value attribute compared with codeValue44.
            /// </summary>
            internal List<object> yvi(EvalContext c2885) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2885), c2885, "attribute", "name", "value", "", null), RT.Var(c2885, "codeValue44"));
            }
            
            /// <summary>
            /// Root path through ApplicableTradeTax to its TypeCode children.
            /// </summary>
            internal List<object> yvj(EvalContext c2886) {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2886), c2886, "child", "name", "CrossIndustryInvoice", "rsm", null), c2886, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2886, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c2886, "child", "name", "ApplicableTradeTax", "ram", null), c2886, "child", "name", "TypeCode", "ram", null), 
                    RT.Empty()});
            }
            
            internal List<object> yvk(EvalContext c2887) {
                return RT.Dot(c2887);
            }
            
            /// <summary>
            /// Same structure as ytp, but for codeValue26. Its predicates yvm and yvn are cached in
            /// rye and ryf, and an empty value passes without a lookup.
            /// </summary>
            internal List<object> yvl(EvalContext c2888) {
                bool u;
                XFunc[] tn1;
                int tn2;
                XFunc tp1;
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c2888, "string-length", new List<object>[] {
                                RT.Var(c2888, "codeValue26")}), RT.I(decimal.Zero)))) {
                    List<object> tn = RT.Axis(RT.Filter(RT.Call(c2888, "document", new List<object>[] {
                                    RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c2888, null), c2888, "child", "name", "codedb", "", null);
                    EvalContext tn0 = c2888;
                    string tn1k = "child";
                    string tn2k = "name";
                    string tn3 = "cl";
                    string tn4 = "";
                    tn1 = new XFunc[1];
                    tn2 = 0;
                    // Lazily builds and caches the cl predicate in rye.
                    if ((FX_EXTENDED.ft.rye != null)) {
                        tp1 = FX_EXTENDED.ft.rye;
                    }
                    else {
                        tp1 = new XFunc(FX_EXTENDED.ft.nps.yvm);
                        FX_EXTENDED.ft.rye = tp1;
                    }
                    tn1[tn2] = tp1;
                    List<object> tn5 = RT.Axis(tn, tn0, tn1k, tn2k, tn3, tn4, tn1);
                    EvalContext tn6 = c2888;
                    string tn7 = "child";
                    string tn8 = "name";
                    string tn9 = "enumeration";
                    string tn10 = "";
                    XFunc[] tn11 = new XFunc[1];
                    XFunc[] tn12 = tn11;
                    int tn13 = 0;
                    XFunc tn14;
                    // Lazily builds and caches the enumeration predicate in ryf.
                    if ((FX_EXTENDED.ft.ryf != null)) {
                        tn14 = FX_EXTENDED.ft.ryf;
                    }
                    else {
                        tn14 = new XFunc(FX_EXTENDED.ft.nps.yvn);
                        FX_EXTENDED.ft.ryf = tn14;
                    }
                    tn12[tn13] = tn14;
                    u = RT.EBV(RT.Axis(tn5, tn6, tn7, tn8, tn9, tn10, tn11));
                }
                else {
                    u = true;
                }
                return RT.B(u);
            }
            
            /// <summary>
            /// cl predicate for yvl: the id attribute compared with the decimal 26.
            /// </summary>
            internal List<object> yvm(EvalContext c2889) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2889), c2889, "attribute", "name", "id", "", null), RT.I(new decimal(26)));
            }
            
            /// <summary>
            /// enumeration predicate for yvl: the value attribute compared with codeValue26.
            /// </summary>
            internal List<object> yvn(EvalContext c2890) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2890), c2890, "attribute", "name", "value", "", null), RT.Var(c2890, "codeValue26"));
            }
        }
    }
}
