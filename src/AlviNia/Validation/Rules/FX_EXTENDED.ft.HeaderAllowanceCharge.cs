/*
 * Checks the header-level allowance and charge entries of an rsm:CrossIndustryInvoice, with each
 * method evaluating one expression against the EvalContext it receives and returning the result as
 * a List<object> sequence. Exactly-one cardinality tests count a single named child of the context
 * item. Absolute paths start at the document root and keep only the
 * ram:SpecifiedTradeAllowanceCharge entries whose ram:ChargeIndicator/udt:Indicator equals
 * 'false', then step down to one target element. Code-list checks look up the variables
 * codeValue15, codeValue24 or codeValue25 in FACTUR-X_EXTENDED_codedb.xml. Each path's predicate
 * delegate is cached in a static field the first time the path is evaluated.
 */
namespace AlviNia.Validation.Rules {
    using System;

    internal partial class FX_EXTENDED : CompiledRuleSet {
        internal sealed partial class ft {
            /// <summary>
            /// Cardinality test on the context item: counts its ram:ChargeIndicator children and
            /// yields true only when the count equals 1. A missing element (count 0) and a repeated
            /// one (count 2) both make it false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> znb(EvalContext c3346) {
                // The count is compared with the integer literal 1 built by RT.I, so the test is
                // numeric and not a string comparison.
                return RT.Cmp("=", false, RT.Call(c3346, "count", new System.Collections.Generic.List<object>[] {RT.Axis(RT.Dot(c3346), c3346, "child", "name", "ChargeIndicator", "ram", null)}), RT.I(1m));
            }

            /// <summary>
            /// Same exactly-one test as znb, applied to the ram:ActualAmount children of the
            /// context item.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> znc(EvalContext c3347) {
                return RT.Cmp("=", false, RT.Call(c3347, "count", new System.Collections.Generic.List<object>[] {RT.Axis(RT.Dot(c3347), c3347, "child", "name", "ActualAmount", "ram", null)}), RT.I(1m));
            }

            /// <summary>
            /// Same exactly-one test, applied to the ram:CategoryTradeTax children of the context
            /// item. More than one tax category on an entry makes it false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> znd(EvalContext c3348) {
                return RT.Cmp("=", false, RT.Call(c3348, "count", new System.Collections.Generic.List<object>[] {RT.Axis(RT.Dot(c3348), c3348, "child", "name", "CategoryTradeTax", "ram", null)}), RT.I(1m));
            }

            /// <summary>
            /// Absolute path from the document root, so the result does not depend on which node
            /// the context item is. It steps through rsm:CrossIndustryInvoice,
            /// rsm:SupplyChainTradeTransaction and ram:ApplicableHeaderTradeSettlement, keeps only
            /// the ram:SpecifiedTradeAllowanceCharge entries that pass znf, and returns their
            /// ram:ActualAmount children.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zne(EvalContext c3349) {
                // The predicate XFunc is created only when sqg is still null and is reused
                // afterwards. For example, with two allowance-charge entries whose indicators are
                // 'false' and 'true', only the first entry's ActualAmount is selected.
                return RT.Union(new System.Collections.Generic.List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3349), c3349, "child", "name", "CrossIndustryInvoice", "rsm", null), c3349, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3349, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3349, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {FX_EXTENDED.ft.sqg ?? (FX_EXTENDED.ft.sqg = new XFunc(FX_EXTENDED.ft.nps.znf))}), c3349, "child", "name", "ActualAmount", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Filter predicate for zne, run with one ram:SpecifiedTradeAllowanceCharge as the
            /// context item. It is true when that entry's ram:ChargeIndicator/udt:Indicator equals
            /// the string literal 'false'.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> znf(EvalContext c3350) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3350), c3350, "child", "name", "ChargeIndicator", "ram", null), c3350, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Selects the currencyID attribute of the current context item. The empty string
            /// passed as prefix, unlike the 'ram' used for elements, is the value given for the
            /// attribute name here.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zng(EvalContext c3351) {
                return RT.Axis(RT.Dot(c3351), c3351, "attribute", "name", "currencyID", "", null);
            }

            /// <summary>
            /// Same header allowance-charge path as zne, but it ends at ram:BasisAmount and uses
            /// its own predicate zni, cached in sqj.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> znh(EvalContext c3352) {
                return RT.Union(new System.Collections.Generic.List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3352), c3352, "child", "name", "CrossIndustryInvoice", "rsm", null), c3352, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3352, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3352, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {FX_EXTENDED.ft.sqj ?? (FX_EXTENDED.ft.sqj = new XFunc(FX_EXTENDED.ft.nps.zni))}), c3352, "child", "name", "BasisAmount", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Same 'false' indicator test as znf. Every path in this group carries its own copy of
            /// the test, so editing one copy leaves the other paths' filters unchanged.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zni(EvalContext c3353) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3353), c3353, "child", "name", "ChargeIndicator", "ram", null), c3353, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Selects the currencyID attribute of the context item. The expression is identical to
            /// zng.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> znj(EvalContext c3354) {
                return RT.Axis(RT.Dot(c3354), c3354, "attribute", "name", "currencyID", "", null);
            }

            /// <summary>
            /// Same header allowance-charge path, ending at ram:BasisQuantity, with its predicate
            /// znl cached in sqm.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> znk(EvalContext c3355) {
                return RT.Union(new System.Collections.Generic.List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3355), c3355, "child", "name", "CrossIndustryInvoice", "rsm", null), c3355, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3355, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3355, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {FX_EXTENDED.ft.sqm ?? (FX_EXTENDED.ft.sqm = new XFunc(FX_EXTENDED.ft.nps.znl))}), c3355, "child", "name", "BasisQuantity", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Indicator test for znk's filter: keeps entries whose
            /// ram:ChargeIndicator/udt:Indicator equals 'false'.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> znl(EvalContext c3356) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3356), c3356, "child", "name", "ChargeIndicator", "ram", null), c3356, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Selects the unitCode attribute of the context item rather than currencyID.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> znm(EvalContext c3357) {
                return RT.Axis(RT.Dot(c3357), c3357, "attribute", "name", "unitCode", "", null);
            }

            /// <summary>
            /// Code-list membership test for the variable codeValue15. It yields true either when
            /// the value is empty or when FACTUR-X_EXTENDED_codedb.xml holds a codedb/cl entry
            /// passing zno with an enumeration child passing znp.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> znn(EvalContext c3358) {
                // Holds the outcome of whichever branch runs, so both branches return through the
                // single RT.B call below.
                bool returnValue;
                // The string-length check runs first, so an empty codeValue15 (length 0) returns
                // true without loading the code database. Otherwise the lookup result is reduced
                // by RT.EBV, for example "S" passes only if some enumeration's value attribute
                // equals "S".
                if (RT.EBV(RT.Cmp("=", false, RT.Call(c3358, "string-length", new System.Collections.Generic.List<object>[] {RT.Var(c3358, "codeValue15")}), RT.I(0m)))) returnValue = true;
                else returnValue = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3358, "document", new System.Collections.Generic.List<object>[] {RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c3358, null), c3358, "child", "name", "codedb", "", null), c3358, "child", "name", "cl", "", new XFunc[] {FX_EXTENDED.ft.sqp ?? (FX_EXTENDED.ft.sqp = new XFunc(FX_EXTENDED.ft.nps.zno))}), c3358, "child", "name", "enumeration", "", new XFunc[] {FX_EXTENDED.ft.sqq ?? (FX_EXTENDED.ft.sqq = new XFunc(FX_EXTENDED.ft.nps.znp))}));
                // RT.B turns the C# bool back into the List<object> form that every method here
                // returns.
                return RT.B(returnValue);
            }

            /// <summary>
            /// Picks the cl element whose id attribute equals the integer 15, built by RT.I, so the
            /// match is numeric.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zno(EvalContext c3359) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3359), c3359, "attribute", "name", "id", "", null), RT.I(15m));
            }

            /// <summary>
            /// Picks the enumeration whose value attribute equals codeValue15. It reads the same
            /// variable as znn, so that variable must be resolvable through the context when the
            /// lookup runs.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> znp(EvalContext c3360) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3360), c3360, "attribute", "name", "value", "", null), RT.Var(c3360, "codeValue15"));
            }

            /// <summary>
            /// Header allowance-charge path ending at the entries' ram:CategoryTradeTax children,
            /// filtered through znr and cached in sqs.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> znq(EvalContext c3361) {
                return RT.Union(new System.Collections.Generic.List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3361), c3361, "child", "name", "CrossIndustryInvoice", "rsm", null), c3361, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3361, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3361, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {FX_EXTENDED.ft.sqs ?? (FX_EXTENDED.ft.sqs = new XFunc(FX_EXTENDED.ft.nps.znr))}), c3361, "child", "name", "CategoryTradeTax", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Indicator test for znq's filter, keeping only entries whose indicator equals the
            /// string 'false'.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> znr(EvalContext c3362) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3362), c3362, "child", "name", "ChargeIndicator", "ram", null), c3362, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Exactly-one test on the ram:TypeCode children of the context item.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zns(EvalContext c3363) {
                return RT.Cmp("=", false, RT.Call(c3363, "count", new System.Collections.Generic.List<object>[] {RT.Axis(RT.Dot(c3363), c3363, "child", "name", "TypeCode", "ram", null)}), RT.I(1m));
            }

            /// <summary>
            /// Exactly-one test on the ram:CategoryCode children of the context item.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> znt(EvalContext c3364) {
                return RT.Cmp("=", false, RT.Call(c3364, "count", new System.Collections.Generic.List<object>[] {RT.Axis(RT.Dot(c3364), c3364, "child", "name", "CategoryCode", "ram", null)}), RT.I(1m));
            }

            /// <summary>
            /// One level deeper than znq: from each filtered entry's ram:CategoryTradeTax it
            /// returns the ram:AllowanceChargeBasisAmount children. Entries without a
            /// CategoryTradeTax contribute nothing.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> znu(EvalContext c3365) {
                return RT.Union(new System.Collections.Generic.List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3365), c3365, "child", "name", "CrossIndustryInvoice", "rsm", null), c3365, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3365, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3365, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {FX_EXTENDED.ft.sqw ?? (FX_EXTENDED.ft.sqw = new XFunc(FX_EXTENDED.ft.nps.znv))}), c3365, "child", "name", "CategoryTradeTax", "ram", null), c3365, "child", "name", "AllowanceChargeBasisAmount", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Indicator test for znu's filter, with its delegate cached in sqw.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> znv(EvalContext c3366) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3366), c3366, "child", "name", "ChargeIndicator", "ram", null), c3366, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Calls true() with an empty argument array, so the result is the same for every
            /// context item and every document.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> znw(EvalContext c3367) {
                return RT.Call(c3367, "true", new System.Collections.Generic.List<object>[0]);
            }

            /// <summary>
            /// Header allowance-charge path ending at ram:CategoryTradeTax/ram:BasisAmount. This is
            /// the tax basis under the tax category, not the ram:BasisAmount directly under the
            /// entry that znh selects.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> znx(EvalContext c3368) {
                return RT.Union(new System.Collections.Generic.List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3368), c3368, "child", "name", "CrossIndustryInvoice", "rsm", null), c3368, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3368, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3368, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {FX_EXTENDED.ft.sqz ?? (FX_EXTENDED.ft.sqz = new XFunc(FX_EXTENDED.ft.nps.zny))}), c3368, "child", "name", "CategoryTradeTax", "ram", null), c3368, "child", "name", "BasisAmount", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Indicator test for znx's filter, cached in sqz.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zny(EvalContext c3369) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3369), c3369, "child", "name", "ChargeIndicator", "ram", null), c3369, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Constant true() with no arguments, independent of the context.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> znz(EvalContext c3370) {
                return RT.Call(c3370, "true", new System.Collections.Generic.List<object>[0]);
            }

            /// <summary>
            /// Header allowance-charge path ending at ram:CategoryTradeTax/ram:CalculatedAmount,
            /// filtered through zob, which is cached in srd.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zoa(EvalContext c3371) {
                return RT.Union(new System.Collections.Generic.List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3371), c3371, "child", "name", "CrossIndustryInvoice", "rsm", null), c3371, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3371, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3371, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {FX_EXTENDED.ft.srd ?? (FX_EXTENDED.ft.srd = new XFunc(FX_EXTENDED.ft.nps.zob))}), c3371, "child", "name", "CategoryTradeTax", "ram", null), c3371, "child", "name", "CalculatedAmount", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Indicator test for zoa's filter: string equality with 'false'.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zob(EvalContext c3372) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3372), c3372, "child", "name", "ChargeIndicator", "ram", null), c3372, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Constant true() with no arguments, like znw and znz.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zoc(EvalContext c3373) {
                return RT.Call(c3373, "true", new System.Collections.Generic.List<object>[0]);
            }

            /// <summary>
            /// Header allowance-charge path ending at ram:CategoryTradeTax/ram:CategoryCode,
            /// filtered through zoe, which is cached in srg.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zod(EvalContext c3374) {
                return RT.Union(new System.Collections.Generic.List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3374), c3374, "child", "name", "CrossIndustryInvoice", "rsm", null), c3374, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3374, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3374, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {FX_EXTENDED.ft.srg ?? (FX_EXTENDED.ft.srg = new XFunc(FX_EXTENDED.ft.nps.zoe))}), c3374, "child", "name", "CategoryTradeTax", "ram", null), c3374, "child", "name", "CategoryCode", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Indicator test for zod's filter.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zoe(EvalContext c3375) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3375), c3375, "child", "name", "ChargeIndicator", "ram", null), c3375, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Returns the context item itself, unchanged.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zof(EvalContext c3376) {
                return RT.Dot(c3376);
            }

            /// <summary>
            /// Code-list membership test for codeValue24, built like znn. An empty value passes at
            /// once; otherwise the value must appear as an enumeration under the cl entry picked by
            /// zoh.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zog(EvalContext c3377) {
                // Single result flag shared by both branches.
                bool returnValue;
                // The empty check runs first, so the code database is read only for a non-empty
                // codeValue24. The predicates zoh and zoi are cached in srj and srk.
                if (RT.EBV(RT.Cmp("=", false, RT.Call(c3377, "string-length", new System.Collections.Generic.List<object>[] {RT.Var(c3377, "codeValue24")}), RT.I(0m)))) returnValue = true;
                else returnValue = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3377, "document", new System.Collections.Generic.List<object>[] {RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c3377, null), c3377, "child", "name", "codedb", "", null), c3377, "child", "name", "cl", "", new XFunc[] {FX_EXTENDED.ft.srj ?? (FX_EXTENDED.ft.srj = new XFunc(FX_EXTENDED.ft.nps.zoh))}), c3377, "child", "name", "enumeration", "", new XFunc[] {FX_EXTENDED.ft.srk ?? (FX_EXTENDED.ft.srk = new XFunc(FX_EXTENDED.ft.nps.zoi))}));
                // Wraps the flag with RT.B as the sequence-typed return value.
                return RT.B(returnValue);
            }

            /// <summary>
            /// Picks the cl element whose id attribute equals the integer 24.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zoh(EvalContext c3378) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3378), c3378, "attribute", "name", "id", "", null), RT.I(24m));
            }

            /// <summary>
            /// Picks the enumeration whose value attribute equals codeValue24, which must be
            /// available as a variable in the context.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zoi(EvalContext c3379) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3379), c3379, "attribute", "name", "value", "", null), RT.Var(c3379, "codeValue24"));
            }

            /// <summary>
            /// Header allowance-charge path ending at ram:CategoryTradeTax/ram:DueDateTypeCode,
            /// filtered through zok, which is cached in srm.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zoj(EvalContext c3380) {
                return RT.Union(new System.Collections.Generic.List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3380), c3380, "child", "name", "CrossIndustryInvoice", "rsm", null), c3380, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3380, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3380, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {FX_EXTENDED.ft.srm ?? (FX_EXTENDED.ft.srm = new XFunc(FX_EXTENDED.ft.nps.zok))}), c3380, "child", "name", "CategoryTradeTax", "ram", null), c3380, "child", "name", "DueDateTypeCode", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Indicator test for zoj's filter.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zok(EvalContext c3381) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3381), c3381, "child", "name", "ChargeIndicator", "ram", null), c3381, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Constant true() with no arguments.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zol(EvalContext c3382) {
                return RT.Call(c3382, "true", new System.Collections.Generic.List<object>[0]);
            }

            /// <summary>
            /// Header allowance-charge path ending at ram:CategoryTradeTax/ram:ExemptionReasonCode,
            /// filtered through zon, which is cached in srq.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zom(EvalContext c3383) {
                return RT.Union(new System.Collections.Generic.List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3383), c3383, "child", "name", "CrossIndustryInvoice", "rsm", null), c3383, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3383, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3383, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {FX_EXTENDED.ft.srq ?? (FX_EXTENDED.ft.srq = new XFunc(FX_EXTENDED.ft.nps.zon))}), c3383, "child", "name", "CategoryTradeTax", "ram", null), c3383, "child", "name", "ExemptionReasonCode", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Indicator test for zom's filter.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zon(EvalContext c3384) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3384), c3384, "child", "name", "ChargeIndicator", "ram", null), c3384, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Returns the context item itself. The expression is identical to zof.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zoo(EvalContext c3385) {
                return RT.Dot(c3385);
            }

            /// <summary>
            /// Code-list membership test for codeValue25, built like znn and zog. The cl entry is
            /// picked by zoq and the enumeration by zor, cached in srt and sru.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zop(EvalContext c3386) {
                // Single result flag shared by both branches.
                bool returnValue;
                // A zero-length codeValue25 yields true without reading
                // FACTUR-X_EXTENDED_codedb.xml; any other value needs a matching enumeration
                // value.
                if (RT.EBV(RT.Cmp("=", false, RT.Call(c3386, "string-length", new System.Collections.Generic.List<object>[] {RT.Var(c3386, "codeValue25")}), RT.I(0m)))) returnValue = true;
                else returnValue = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3386, "document", new System.Collections.Generic.List<object>[] {RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c3386, null), c3386, "child", "name", "codedb", "", null), c3386, "child", "name", "cl", "", new XFunc[] {FX_EXTENDED.ft.srt ?? (FX_EXTENDED.ft.srt = new XFunc(FX_EXTENDED.ft.nps.zoq))}), c3386, "child", "name", "enumeration", "", new XFunc[] {FX_EXTENDED.ft.sru ?? (FX_EXTENDED.ft.sru = new XFunc(FX_EXTENDED.ft.nps.zor))}));
                // Returns the flag through RT.B.
                return RT.B(returnValue);
            }

            /// <summary>
            /// Picks the cl element whose id attribute equals the integer 25.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zoq(EvalContext c3387) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3387), c3387, "attribute", "name", "id", "", null), RT.I(25m));
            }

            /// <summary>
            /// Picks the enumeration whose value attribute equals codeValue25.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zor(EvalContext c3388) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3388), c3388, "attribute", "name", "value", "", null), RT.Var(c3388, "codeValue25"));
            }

            /// <summary>
            /// Selects the listID attribute of the context item.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zos(EvalContext c3389) {
                return RT.Axis(RT.Dot(c3389), c3389, "attribute", "name", "listID", "", null);
            }

            /// <summary>
            /// Selects the listVersionID attribute of the context item.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zot(EvalContext c3390) {
                return RT.Axis(RT.Dot(c3390), c3390, "attribute", "name", "listVersionID", "", null);
            }

            /// <summary>
            /// Header allowance-charge path ending at
            /// ram:CategoryTradeTax/ram:LineTotalBasisAmount, filtered through zov, which is cached
            /// in sry.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zou(EvalContext c3391) {
                return RT.Union(new System.Collections.Generic.List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3391), c3391, "child", "name", "CrossIndustryInvoice", "rsm", null), c3391, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3391, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3391, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {FX_EXTENDED.ft.sry ?? (FX_EXTENDED.ft.sry = new XFunc(FX_EXTENDED.ft.nps.zov))}), c3391, "child", "name", "CategoryTradeTax", "ram", null), c3391, "child", "name", "LineTotalBasisAmount", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Indicator test for zou's filter.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zov(EvalContext c3392) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3392), c3392, "child", "name", "ChargeIndicator", "ram", null), c3392, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Constant true() with no arguments.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zow(EvalContext c3393) {
                return RT.Call(c3393, "true", new System.Collections.Generic.List<object>[0]);
            }

            /// <summary>
            /// Header allowance-charge path ending at ram:CategoryTradeTax/ram:TaxPointDate,
            /// filtered through zoy, which is cached in ssb.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zox(EvalContext c3394) {
                return RT.Union(new System.Collections.Generic.List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3394), c3394, "child", "name", "CrossIndustryInvoice", "rsm", null), c3394, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3394, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3394, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {FX_EXTENDED.ft.ssb ?? (FX_EXTENDED.ft.ssb = new XFunc(FX_EXTENDED.ft.nps.zoy))}), c3394, "child", "name", "CategoryTradeTax", "ram", null), c3394, "child", "name", "TaxPointDate", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Indicator test for zox's filter, keeping only entries whose
            /// ChargeIndicator/Indicator equals 'false'.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal System.Collections.Generic.List<object> zoy(EvalContext c3395) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3395), c3395, "child", "name", "ChargeIndicator", "ram", null), c3395, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
        }
    }
}
