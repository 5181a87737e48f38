/*
 * Evaluates XPath-style expressions over a CrossIndustryInvoice document for the
 * SpecifiedTradeAllowanceCharge entries under ApplicableHeaderTradeSettlement. Each method takes
 * an EvalContext and returns its result as a List<object>. Selector methods walk from the document
 * root to entries filtered on ChargeIndicator/Indicator and then to one child. Test methods count
 * required children, read an attribute of the context node, or look a code variable up in an
 * external code database file. Filter predicates are wrapped in XFunc delegates that are created
 * on first use and kept in fields, and code lookups return true at once when their variable is
 * empty.
 */
namespace AlviNia.Validation.Rules {
    using System;
    using System.Collections.Generic;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    internal partial class FX_EXTENDED : CompiledRuleSet {
        internal sealed partial class ft {
            /// <summary>
            /// Calls the XPath true() function with no arguments, so the result is true whatever
            /// node the context holds.
            /// </summary>
            internal List<object> zoz(EvalContext c3396) {
                return RT.Call(c3396, "true");
            }
            /// <summary>
            /// Selects ram:TypeCode under ram:CategoryTradeTax for each entry that zpb accepts.
            /// Unioning with RT.Empty adds no nodes, so the result is just the path's node set. A
            /// missing element at any step yields an empty list rather than an error.
            /// </summary>
            internal List<object> zpa(EvalContext c3397) {
                // The predicate delegate is built only when sse is still null and is stored there,
                // so later evaluations reuse the same XFunc instead of allocating a new one.
                return RT.Union(
                    (RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3397), c3397, "child", "name", "CrossIndustryInvoice", "rsm", null), c3397, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3397, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3397, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", sse ?? (sse = new XFunc(nps.zpb))), c3397, "child", "name", "CategoryTradeTax", "ram", null), c3397, "child", "name", "TypeCode", "ram", null)), 
                    RT.Empty());
            }
            /// <summary>
            /// Keeps an entry when its ChargeIndicator/Indicator child equals the string "false".
            /// An entry with no such child yields an empty node set, which compares equal to
            /// nothing, so that entry is dropped.
            /// </summary>
            internal List<object> zpb(EvalContext c3398) {
                return (RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3398), c3398, "child", "name", "ChargeIndicator", "ram", null), c3398, "child", "name", "Indicator", "udt", null), RT.S("false")));
            }
            /// <summary>
            /// Returns the context node itself, so the value tested is whichever node the selector
            /// above produced.
            /// </summary>
            internal List<object> zpc(EvalContext c3399) {
                return RT.Dot(c3399);
            }
            /// <summary>
            /// Validates codeValue26 against code list 26 of the external code database. An empty
            /// variable passes without the file being read.
            /// </summary>
            internal List<object> zpd(EvalContext c3400) {
                // Example: if codeValue26 is "" its string-length is 0, the comparison is true,
                // the negated test is false, and control reaches the else branch.
                if (!RT.EBV((RT.Cmp("=", false, RT.Call(c3400, "string-length", (RT.Var(c3400, "codeValue26"))), RT.I(0M))))) {
                    // Loads FACTUR-X_EXTENDED_codedb.xml through document() and walks codedb, then
                    // the cl children accepted by zpe, then the enumeration children accepted by
                    // zpf. A non-empty node set has an effective boolean value of true. So a value
                    // "X" passes only if some cl with id 26 holds an enumeration whose value
                    // attribute is "X".
                    return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3400, "document", (RT.S("FACTUR-X_EXTENDED_codedb.xml"))), c3400, null), c3400, "child", "name", "codedb", "", null), c3400, "child", "name", "cl", "", ssh ?? (ssh = new XFunc(nps.zpe))), c3400, "child", "name", "enumeration", "", ssi ?? (ssi = new XFunc(nps.zpf)))));
                } else {
                    // An empty code value counts as valid.
                    return RT.B(true);
                }
            }
            /// <summary>
            /// Accepts a cl element whose id attribute equals the number 26, which picks the list
            /// the lookup searches.
            /// </summary>
            internal List<object> zpe(EvalContext c3401) {
                return (RT.Cmp("=", false, RT.Axis(RT.Dot(c3401), c3401, "attribute", "name", "id", "", null), RT.I(26M)));
            }
            /// <summary>
            /// Accepts an enumeration whose value attribute equals the codeValue26 variable read
            /// from the same evaluation context.
            /// </summary>
            internal List<object> zpf(EvalContext c3402) {
                return (RT.Cmp("=", false, RT.Axis(RT.Dot(c3402), c3402, "attribute", "name", "value", "", null), RT.Var(c3402, "codeValue26")));
            }
            /// <summary>
            /// Selects ram:ReasonCode of the entries that zph accepts. As in zpa, an invoice
            /// without these elements gives an empty list.
            /// </summary>
            internal List<object> zpg(EvalContext c3403) {
                return RT.Union(
                    (RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3403), c3403, "child", "name", "CrossIndustryInvoice", "rsm", null), c3403, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3403, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3403, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", ssk ?? (ssk = new XFunc(nps.zph))), c3403, "child", "name", "ReasonCode", "ram", null)), 
                    RT.Empty());
            }
            /// <summary>
            /// Applies the same "false" indicator test as zpb, but it is bound to its own cached
            /// delegate field, ssk.
            /// </summary>
            internal List<object> zph(EvalContext c3404) {
                return (RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3404), c3404, "child", "name", "ChargeIndicator", "ram", null), c3404, "child", "name", "Indicator", "udt", null), RT.S("false")));
            }
            /// <summary>
            /// Returns the context node, in this case the ReasonCode being checked.
            /// </summary>
            internal List<object> zpi(EvalContext c3405) {
                return RT.Dot(c3405);
            }
            /// <summary>
            /// Applies the same two-branch lookup as zpd, using code list 45 and the variable
            /// codeValue45. An empty variable skips the file and returns true.
            /// </summary>
            internal List<object> zpj(EvalContext c3406) {
                if (!RT.EBV((RT.Cmp("=", false, RT.Call(c3406, "string-length", (RT.Var(c3406, "codeValue45"))), RT.I(0M))))) {
                    return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3406, "document", (RT.S("FACTUR-X_EXTENDED_codedb.xml"))), c3406, null), c3406, "child", "name", "codedb", "", null), c3406, "child", "name", "cl", "", ssn ?? (ssn = new XFunc(nps.zpk))), c3406, "child", "name", "enumeration", "", sso ?? (sso = new XFunc(nps.zpl)))));
                } else {
                    return RT.B(true);
                }
            }
            /// <summary>
            /// Restricts the lookup to the cl element whose id attribute equals 45.
            /// </summary>
            internal List<object> zpk(EvalContext c3407) {
                return (RT.Cmp("=", false, RT.Axis(RT.Dot(c3407), c3407, "attribute", "name", "id", "", null), RT.I(45M)));
            }
            /// <summary>
            /// Matches an enumeration whose value attribute equals codeValue45.
            /// </summary>
            internal List<object> zpl(EvalContext c3408) {
                return (RT.Cmp("=", false, RT.Axis(RT.Dot(c3408), c3408, "attribute", "name", "value", "", null), RT.Var(c3408, "codeValue45")));
            }
            /// <summary>
            /// Reads the listID attribute of the context node. It yields an empty list when the
            /// attribute is absent, so callers must handle a missing attribute.
            /// </summary>
            internal List<object> zpm(EvalContext c3409) {
                return (RT.Axis(RT.Dot(c3409), c3409, "attribute", "name", "listID", "", null));
            }
            /// <summary>
            /// Selects the SpecifiedTradeAllowanceCharge entries themselves, filtered by zpo,
            /// rather than one of their children.
            /// </summary>
            internal List<object> zpn(EvalContext c3410) {
                return RT.Union(
                    (RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3410), c3410, "child", "name", "CrossIndustryInvoice", "rsm", null), c3410, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3410, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3410, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", ssr ?? (ssr = new XFunc(nps.zpo)))), 
                    RT.Empty());
            }
            /// <summary>
            /// Keeps an entry when its ChargeIndicator/Indicator equals the string "true", the
            /// reverse of the zpb and zph filters.
            /// </summary>
            internal List<object> zpo(EvalContext c3411) {
                return (RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3411), c3411, "child", "name", "ChargeIndicator", "ram", null), c3411, "child", "name", "Indicator", "udt", null), RT.S("true")));
            }
            /// <summary>
            /// Holds only when the context node has exactly one ram:ChargeIndicator child. For
            /// example, no child gives 0 = 1 and two children give 2 = 1, so both cases fail.
            /// </summary>
            internal List<object> zpp(EvalContext c3412) {
                return (RT.Cmp("=", false, RT.Call(c3412, "count", (RT.Axis(RT.Dot(c3412), c3412, "child", "name", "ChargeIndicator", "ram", null))), RT.I(1M)));
            }
            /// <summary>
            /// Requires exactly one ram:ActualAmount child under the context node. A missing amount
            /// and a duplicated amount both give false.
            /// </summary>
            internal List<object> zpq(EvalContext c3413) {
                return (RT.Cmp("=", false, RT.Call(c3413, "count", (RT.Axis(RT.Dot(c3413), c3413, "child", "name", "ActualAmount", "ram", null))), RT.I(1M)));
            }
            /// <summary>
            /// Requires exactly one ram:CategoryTradeTax child under the context node.
            /// </summary>
            internal List<object> zpr(EvalContext c3414) {
                return (RT.Cmp("=", false, RT.Call(c3414, "count", (RT.Axis(RT.Dot(c3414), c3414, "child", "name", "CategoryTradeTax", "ram", null))), RT.I(1M)));
            }
            /// <summary>
            /// Selects ram:ActualAmount of each entry whose indicator is "true", as decided by zpt.
            /// </summary>
            internal List<object> zps(EvalContext c3415) {
                return RT.Union(
                    (RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3415), c3415, "child", "name", "CrossIndustryInvoice", "rsm", null), c3415, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3415, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3415, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", ssw ?? (ssw = new XFunc(nps.zpt))), c3415, "child", "name", "ActualAmount", "ram", null)), 
                    RT.Empty());
            }
            internal List<object> zpt(EvalContext c3416) {
                return (RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3416), c3416, "child", "name", "ChargeIndicator", "ram", null), c3416, "child", "name", "Indicator", "udt", null), RT.S("true")));
            }
            /// <summary>
            /// Returns the currencyID attribute of the context amount, or an empty list when the
            /// amount has none.
            /// </summary>
            internal List<object> zpu(EvalContext c3417) {
                return (RT.Axis(RT.Dot(c3417), c3417, "attribute", "name", "currencyID", "", null));
            }
            /// <summary>
            /// Selects ram:BasisAmount of the entries that zpw accepts, using the same "true"
            /// indicator filter.
            /// </summary>
            internal List<object> zpv(EvalContext c3418) {
                return RT.Union(
                    (RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3418), c3418, "child", "name", "CrossIndustryInvoice", "rsm", null), c3418, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3418, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3418, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", ssz ?? (ssz = new XFunc(nps.zpw))), c3418, "child", "name", "BasisAmount", "ram", null)), 
                    RT.Empty());
            }
            internal List<object> zpw(EvalContext c3419) {
                return (RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3419), c3419, "child", "name", "ChargeIndicator", "ram", null), c3419, "child", "name", "Indicator", "udt", null), RT.S("true")));
            }
            /// <summary>
            /// Reads currencyID from the context BasisAmount in the same way as zpu.
            /// </summary>
            internal List<object> zpx(EvalContext c3420) {
                return (RT.Axis(RT.Dot(c3420), c3420, "attribute", "name", "currencyID", "", null));
            }
            /// <summary>
            /// Selects ram:BasisQuantity of the entries whose indicator zpz finds equal to "true".
            /// </summary>
            internal List<object> zpy(EvalContext c3421) {
                return RT.Union(
                    (RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3421), c3421, "child", "name", "CrossIndustryInvoice", "rsm", null), c3421, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3421, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3421, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", stc ?? (stc = new XFunc(nps.zpz))), c3421, "child", "name", "BasisQuantity", "ram", null)), 
                    RT.Empty());
            }
            internal List<object> zpz(EvalContext c3422) {
                return (RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3422), c3422, "child", "name", "ChargeIndicator", "ram", null), c3422, "child", "name", "Indicator", "udt", null), RT.S("true")));
            }
            /// <summary>
            /// Returns the unitCode attribute of the context quantity. It is empty when the
            /// attribute is absent.
            /// </summary>
            internal List<object> zqa(EvalContext c3423) {
                return (RT.Axis(RT.Dot(c3423), c3423, "attribute", "name", "unitCode", "", null));
            }
            /// <summary>
            /// Checks codeValue15 against code list 15 in FACTUR-X_EXTENDED_codedb.xml. An empty
            /// value returns true before any lookup.
            /// </summary>
            internal List<object> zqb(EvalContext c3424) {
                if (!RT.EBV((RT.Cmp("=", false, RT.Call(c3424, "string-length", (RT.Var(c3424, "codeValue15"))), RT.I(0M))))) {
                    return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3424, "document", (RT.S("FACTUR-X_EXTENDED_codedb.xml"))), c3424, null), c3424, "child", "name", "codedb", "", null), c3424, "child", "name", "cl", "", stg ?? (stg = new XFunc(nps.zqc))), c3424, "child", "name", "enumeration", "", sth ?? (sth = new XFunc(nps.zqd)))));
                } else {
                    return RT.B(true);
                }
            }
            /// <summary>
            /// Selects the cl element whose id attribute equals 15.
            /// </summary>
            internal List<object> zqc(EvalContext c3425) {
                return (RT.Cmp("=", false, RT.Axis(RT.Dot(c3425), c3425, "attribute", "name", "id", "", null), RT.I(15M)));
            }
            /// <summary>
            /// Matches an enumeration whose value attribute equals codeValue15.
            /// </summary>
            internal List<object> zqd(EvalContext c3426) {
                return (RT.Cmp("=", false, RT.Axis(RT.Dot(c3426), c3426, "attribute", "name", "value", "", null), RT.Var(c3426, "codeValue15")));
            }
            /// <summary>
            /// Selects ram:CategoryTradeTax of each entry that zqf accepts. This node is the
            /// context for the count checks zqg and zqh.
            /// </summary>
            internal List<object> zqe(EvalContext c3427) {
                return RT.Union(
                    (RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3427), c3427, "child", "name", "CrossIndustryInvoice", "rsm", null), c3427, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3427, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3427, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", stj ?? (stj = new XFunc(nps.zqf))), c3427, "child", "name", "CategoryTradeTax", "ram", null)), 
                    RT.Empty());
            }
            internal List<object> zqf(EvalContext c3428) {
                return (RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3428), c3428, "child", "name", "ChargeIndicator", "ram", null), c3428, "child", "name", "Indicator", "udt", null), RT.S("true")));
            }
            /// <summary>
            /// Requires exactly one ram:TypeCode child under the context node.
            /// </summary>
            internal List<object> zqg(EvalContext c3429) {
                return (RT.Cmp("=", false, RT.Call(c3429, "count", (RT.Axis(RT.Dot(c3429), c3429, "child", "name", "TypeCode", "ram", null))), RT.I(1M)));
            }
            /// <summary>
            /// Requires exactly one ram:CategoryCode child under the context node.
            /// </summary>
            internal List<object> zqh(EvalContext c3430) {
                return (RT.Cmp("=", false, RT.Call(c3430, "count", (RT.Axis(RT.Dot(c3430), c3430, "child", "name", "CategoryCode", "ram", null))), RT.I(1M)));
            }
            /// <summary>
            /// Selects ram:AllowanceChargeBasisAmount inside CategoryTradeTax of the entries that
            /// zqj accepts.
            /// </summary>
            internal List<object> zqi(EvalContext c3431) {
                return RT.Union(
                    (RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3431), c3431, "child", "name", "CrossIndustryInvoice", "rsm", null), c3431, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3431, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3431, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", stn ?? (stn = new XFunc(nps.zqj))), c3431, "child", "name", "CategoryTradeTax", "ram", null), c3431, "child", "name", "AllowanceChargeBasisAmount", "ram", null)), 
                    RT.Empty());
            }
            internal List<object> zqj(EvalContext c3432) {
                return (RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3432), c3432, "child", "name", "ChargeIndicator", "ram", null), c3432, "child", "name", "Indicator", "udt", null), RT.S("true")));
            }
            /// <summary>
            /// Returns true regardless of the context node.
            /// </summary>
            internal List<object> zqk(EvalContext c3433) {
                return RT.Call(c3433, "true");
            }
            /// <summary>
            /// Selects ram:BasisAmount inside CategoryTradeTax of the entries whose indicator zqm
            /// finds equal to "true".
            /// </summary>
            internal List<object> zql(EvalContext c3434) {
                return RT.Union(
                    (RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3434), c3434, "child", "name", "CrossIndustryInvoice", "rsm", null), c3434, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3434, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3434, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", stq ?? (stq = new XFunc(nps.zqm))), c3434, "child", "name", "CategoryTradeTax", "ram", null), c3434, "child", "name", "BasisAmount", "ram", null)), 
                    RT.Empty());
            }
            internal List<object> zqm(EvalContext c3435) {
                return (RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3435), c3435, "child", "name", "ChargeIndicator", "ram", null), c3435, "child", "name", "Indicator", "udt", null), RT.S("true")));
            }
            /// <summary>
            /// Evaluates true() whatever the context holds.
            /// </summary>
            internal List<object> zqn(EvalContext c3436) {
                return RT.Call(c3436, "true");
            }
            /// <summary>
            /// Selects ram:CalculatedAmount inside CategoryTradeTax of the entries that zqp
            /// accepts.
            /// </summary>
            internal List<object> zqo(EvalContext c3437) {
                return RT.Union(
                    (RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3437), c3437, "child", "name", "CrossIndustryInvoice", "rsm", null), c3437, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3437, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3437, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", stu ?? (stu = new XFunc(nps.zqp))), c3437, "child", "name", "CategoryTradeTax", "ram", null), c3437, "child", "name", "CalculatedAmount", "ram", null)), 
                    RT.Empty());
            }
            internal List<object> zqp(EvalContext c3438) {
                return (RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3438), c3438, "child", "name", "ChargeIndicator", "ram", null), c3438, "child", "name", "Indicator", "udt", null), RT.S("true")));
            }
            /// <summary>
            /// Calls true() and ignores the context.
            /// </summary>
            internal List<object> zqq(EvalContext c3439) {
                return RT.Call(c3439, "true");
            }
            /// <summary>
            /// Selects ram:CategoryCode inside CategoryTradeTax of the entries that zqs accepts.
            /// </summary>
            internal List<object> zqr(EvalContext c3440) {
                return RT.Union(
                    (RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3440), c3440, "child", "name", "CrossIndustryInvoice", "rsm", null), c3440, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3440, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3440, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", stx ?? (stx = new XFunc(nps.zqs))), c3440, "child", "name", "CategoryTradeTax", "ram", null), c3440, "child", "name", "CategoryCode", "ram", null)), 
                    RT.Empty());
            }
            internal List<object> zqs(EvalContext c3441) {
                return (RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3441), c3441, "child", "name", "ChargeIndicator", "ram", null), c3441, "child", "name", "Indicator", "udt", null), RT.S("true")));
            }
            /// <summary>
            /// Returns the context node, which here is the selected CategoryCode.
            /// </summary>
            internal List<object> zqt(EvalContext c3442) {
                return RT.Dot(c3442);
            }
            /// <summary>
            /// Validates codeValue24 against code list 24 using the same empty-passes rule. The cl
            /// filter comes from zqv and the enumeration filter from zqw.
            /// </summary>
            internal List<object> zqu(EvalContext c3443) {
                if (!RT.EBV((RT.Cmp("=", false, RT.Call(c3443, "string-length", (RT.Var(c3443, "codeValue24"))), RT.I(0M))))) {
                    return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3443, "document", (RT.S("FACTUR-X_EXTENDED_codedb.xml"))), c3443, null), c3443, "child", "name", "codedb", "", null), c3443, "child", "name", "cl", "", sua ?? (sua = new XFunc(nps.zqv))), c3443, "child", "name", "enumeration", "", sub ?? (sub = new XFunc(nps.zqw)))));
                } else {
                    return RT.B(true);
                }
            }
            /// <summary>
            /// Accepts a cl element only when its id attribute equals 24.
            /// </summary>
            internal List<object> zqv(EvalContext c3444) {
                return (RT.Cmp("=", false, RT.Axis(RT.Dot(c3444), c3444, "attribute", "name", "id", "", null), RT.I(24M)));
            }
        } // ft

    }
}
