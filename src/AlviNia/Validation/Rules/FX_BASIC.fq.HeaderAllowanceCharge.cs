/*
 * Evaluates XPath-style expressions over a cross-industry invoice, with each expression compiled
 * into a method that takes an evaluation context and returns its result sequence as a list of
 * objects. The path methods start at the document root and walk down through the header trade
 * settlement to allowance/charge entries. They keep only the entries that pass a predicate method,
 * which is wrapped in a delegate and stored in a field on first use. Other methods test that the
 * context node has exactly one child of a given name, return a constant true or the context item,
 * or look up a variable's value in an external code database document. Apart from the cached
 * predicate delegates, these methods keep no state between calls.
 */
#pragma warning disable 629

namespace AlviNia.Validation.Rules
{
    using System;
    using System.Collections.Generic;
    internal partial class FX_BASIC : CompiledRuleSet
    {
        internal sealed partial class fq
        {
            /// <summary>
            /// Selects the ID of the receivable accounting account under the header trade
            /// settlement. It starts from the root, so the context node does not affect the result.
            /// Each step takes the nodes of the previous step as input, so a missing element
            /// anywhere in the chain gives an empty result. The union with an empty sequence leaves
            /// that selection as it is.
            /// </summary>
            internal List<object> ncd(EvalContext c999)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c999),
                        c999, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c999, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c999, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null),
                        c999, "child", "name", "ReceivableSpecifiedTradeAccountingAccount", "ram", null),
                        c999, "child", "name", "ID", "ram", null),
                    RT.Empty() });
            }
            /// <summary>
            /// Returns the schemeID attribute of the context node, or an empty sequence if it has
            /// none. The empty string is the prefix argument, so the attribute is matched without a
            /// namespace prefix.
            /// </summary>
            internal List<object> nce(EvalContext c1000)
            {
                return RT.Axis(RT.Dot(c1000), c1000, "attribute", "name", "schemeID", "", null);
            }
            /// <summary>
            /// Selects the header allowance/charge entries whose indicator is neither "false" nor
            /// "true", using predicate ncg. The delegate is created on the first call and kept in
            /// its field, so later evaluations reuse one instance instead of allocating one per
            /// call.
            /// </summary>
            internal List<object> ncf(EvalContext c1001)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1001),
                        c1001, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c1001, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c1001, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null),
                        c1001, "child", "name", "SpecifiedTradeAllowanceCharge", "ram",
                        new XFunc[] { lbu ?? (lbu = new XFunc(jpd.ncg)) }),
                    RT.Empty() });
            }
            /// <summary>
            /// Joins two negated comparisons with C# &amp;&amp;, so the second is evaluated only
            /// when the first is true. Under XPath general comparison, = holds when any Indicator
            /// node equals the string. An indicator of "false" gives not(true), so the result is
            /// false. An indicator of "true" passes the first test and fails the second. An
            /// indicator of "1", or no Indicator at all, makes both comparisons false and both
            /// negations true, so the entry is kept.
            /// </summary>
            internal List<object> ncg(EvalContext c1002)
            {
                return RT.B(RT.EBV(RT.Call(c1002, "not", new List<object>[] {
                        RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1002),
                            c1002, "child", "name", "ChargeIndicator", "ram", null),
                            c1002, "child", "name", "Indicator", "udt", null), RT.S("false")) }))
                    && RT.EBV(RT.Call(c1002, "not", new List<object>[] {
                        RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1002),
                            c1002, "child", "name", "ChargeIndicator", "ram", null),
                            c1002, "child", "name", "Indicator", "udt", null), RT.S("true")) })));
            }
            /// <summary>
            /// Calls the XPath true() function with no arguments, giving a constant true result
            /// whatever the context is.
            /// </summary>
            internal List<object> nch(EvalContext c1003)
            {
                return RT.Call(c1003, "true", new List<object>[0]);
            }
            /// <summary>
            /// Selects the allowance entries, meaning those whose ChargeIndicator/Indicator equals
            /// "false", through predicate ncj in its own cached field.
            /// </summary>
            internal List<object> nci(EvalContext c1004)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1004),
                        c1004, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c1004, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c1004, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null),
                        c1004, "child", "name", "SpecifiedTradeAllowanceCharge", "ram",
                        new XFunc[] { lbx ?? (lbx = new XFunc(jpd.ncj)) }),
                    RT.Empty() });
            }
            /// <summary>
            /// Predicate for nci that is true when the indicator child equals the string "false". A
            /// value such as "0", or a missing indicator, does not match. The same test recurs in
            /// the predicates of the path methods below, each bound through a separate cached
            /// delegate.
            /// </summary>
            internal List<object> ncj(EvalContext c1005)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1005),
                    c1005, "child", "name", "ChargeIndicator", "ram", null),
                    c1005, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            /// <summary>
            /// Checks that the context node has exactly one ChargeIndicator child by comparing the
            /// count with the integer 1. Zero children and two children both give false.
            /// </summary>
            internal List<object> nck(EvalContext c1006)
            {
                return RT.Cmp("=", false, RT.Call(c1006, "count", new List<object>[] {
                    RT.Axis(RT.Dot(c1006), c1006, "child", "name", "ChargeIndicator", "ram", null) }), RT.I(decimal.One));
            }
            /// <summary>
            /// Applies the same exactly-one check to ActualAmount. For example, an entry with two
            /// ActualAmount children counts 2, which is not 1, so the result is false.
            /// </summary>
            internal List<object> ncl(EvalContext c1007)
            {
                return RT.Cmp("=", false, RT.Call(c1007, "count", new List<object>[] {
                    RT.Axis(RT.Dot(c1007), c1007, "child", "name", "ActualAmount", "ram", null) }), RT.I(decimal.One));
            }
            /// <summary>
            /// Checks that the context node has exactly one CategoryTradeTax child; a missing tax
            /// element counts 0 and fails.
            /// </summary>
            internal List<object> ncm(EvalContext c1008)
            {
                return RT.Cmp("=", false, RT.Call(c1008, "count", new List<object>[] {
                    RT.Axis(RT.Dot(c1008), c1008, "child", "name", "CategoryTradeTax", "ram", null) }), RT.I(decimal.One));
            }
            /// <summary>
            /// Extends the allowance selection by one child step to reach each allowance's
            /// ActualAmount. Entries whose indicator is not "false" are filtered out before that
            /// step, so their amounts never appear.
            /// </summary>
            internal List<object> ncn(EvalContext c1009)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1009),
                        c1009, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c1009, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c1009, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null),
                        c1009, "child", "name", "SpecifiedTradeAllowanceCharge", "ram",
                        new XFunc[] { lcc ?? (lcc = new XFunc(jpd.nco)) }),
                        c1009, "child", "name", "ActualAmount", "ram", null),
                    RT.Empty() });
            }
            /// <summary>
            /// Predicate for ncn with the same "false" indicator test as ncj, held in a separate
            /// cached field.
            /// </summary>
            internal List<object> nco(EvalContext c1010)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1010),
                    c1010, "child", "name", "ChargeIndicator", "ram", null),
                    c1010, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            /// <summary>
            /// Reads the currencyID attribute of the context node, or returns an empty sequence
            /// when the attribute is absent.
            /// </summary>
            internal List<object> ncp(EvalContext c1011)
            {
                return RT.Axis(RT.Dot(c1011), c1011, "attribute", "name", "currencyID", "", null);
            }
            /// <summary>
            /// Selects the BasisAmount of each allowance entry. An allowance without a BasisAmount
            /// contributes nothing, and an empty selection means none of the allowances has one.
            /// </summary>
            internal List<object> ncq(EvalContext c1012)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1012),
                        c1012, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c1012, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c1012, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null),
                        c1012, "child", "name", "SpecifiedTradeAllowanceCharge", "ram",
                        new XFunc[] { lcf ?? (lcf = new XFunc(jpd.ncr)) }),
                        c1012, "child", "name", "BasisAmount", "ram", null),
                    RT.Empty() });
            }
            internal List<object> ncr(EvalContext c1013)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1013),
                    c1013, "child", "name", "ChargeIndicator", "ram", null),
                    c1013, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            /// <summary>
            /// Performs the same currencyID read as ncp, exposed as a separate entry point.
            /// </summary>
            internal List<object> ncs(EvalContext c1014)
            {
                return RT.Axis(RT.Dot(c1014), c1014, "attribute", "name", "currencyID", "", null);
            }
            /// <summary>
            /// Selects the CategoryTradeTax children of allowance entries only, filtered by the
            /// predicate in field lci.
            /// </summary>
            internal List<object> nct(EvalContext c1015)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1015),
                        c1015, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c1015, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c1015, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null),
                        c1015, "child", "name", "SpecifiedTradeAllowanceCharge", "ram",
                        new XFunc[] { lci ?? (lci = new XFunc(jpd.ncu)) }),
                        c1015, "child", "name", "CategoryTradeTax", "ram", null),
                    RT.Empty() });
            }
            internal List<object> ncu(EvalContext c1016)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1016),
                    c1016, "child", "name", "ChargeIndicator", "ram", null),
                    c1016, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            /// <summary>
            /// Checks that the context node has exactly one TypeCode child; a count of 0 or 2 gives
            /// false.
            /// </summary>
            internal List<object> ncv(EvalContext c1017)
            {
                return RT.Cmp("=", false, RT.Call(c1017, "count", new List<object>[] {
                    RT.Axis(RT.Dot(c1017), c1017, "child", "name", "TypeCode", "ram", null) }), RT.I(decimal.One));
            }
            /// <summary>
            /// Checks that the context node has exactly one CategoryCode child, using the same
            /// count-equals-1 pattern.
            /// </summary>
            internal List<object> ncw(EvalContext c1018)
            {
                return RT.Cmp("=", false, RT.Call(c1018, "count", new List<object>[] {
                    RT.Axis(RT.Dot(c1018), c1018, "child", "name", "CategoryCode", "ram", null) }), RT.I(decimal.One));
            }
            /// <summary>
            /// Goes two steps below the allowance entries, through CategoryTradeTax to its
            /// BasisAmount. An allowance with no tax element, or a tax element with no BasisAmount,
            /// adds nothing to the result.
            /// </summary>
            internal List<object> ncx(EvalContext c1019)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1019),
                        c1019, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c1019, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c1019, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null),
                        c1019, "child", "name", "SpecifiedTradeAllowanceCharge", "ram",
                        new XFunc[] { lcm ?? (lcm = new XFunc(jpd.ncy)) }),
                        c1019, "child", "name", "CategoryTradeTax", "ram", null),
                        c1019, "child", "name", "BasisAmount", "ram", null),
                    RT.Empty() });
            }
            internal List<object> ncy(EvalContext c1020)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1020),
                    c1020, "child", "name", "ChargeIndicator", "ram", null),
                    c1020, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            /// <summary>
            /// Returns a constant true via the true() function, with no arguments and no dependence
            /// on the context.
            /// </summary>
            internal List<object> ncz(EvalContext c1021)
            {
                return RT.Call(c1021, "true", new List<object>[0]);
            }
            /// <summary>
            /// Selects CalculatedAmount under the CategoryTradeTax of each allowance entry,
            /// following the same root-anchored chain as ncx.
            /// </summary>
            internal List<object> nda(EvalContext c1022)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1022),
                        c1022, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c1022, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c1022, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null),
                        c1022, "child", "name", "SpecifiedTradeAllowanceCharge", "ram",
                        new XFunc[] { lcp ?? (lcp = new XFunc(jpd.ndb)) }),
                        c1022, "child", "name", "CategoryTradeTax", "ram", null),
                        c1022, "child", "name", "CalculatedAmount", "ram", null),
                    RT.Empty() });
            }
            internal List<object> ndb(EvalContext c1023)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1023),
                    c1023, "child", "name", "ChargeIndicator", "ram", null),
                    c1023, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            /// <summary>
            /// Returns a constant true via true().
            /// </summary>
            internal List<object> ndc(EvalContext c1024)
            {
                return RT.Call(c1024, "true", new List<object>[0]);
            }
            /// <summary>
            /// Selects the CategoryCode of each allowance's CategoryTradeTax, filtered by the
            /// predicate in field lcs.
            /// </summary>
            internal List<object> ndd(EvalContext c1025)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1025),
                        c1025, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c1025, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c1025, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null),
                        c1025, "child", "name", "SpecifiedTradeAllowanceCharge", "ram",
                        new XFunc[] { lcs ?? (lcs = new XFunc(jpd.nde)) }),
                        c1025, "child", "name", "CategoryTradeTax", "ram", null),
                        c1025, "child", "name", "CategoryCode", "ram", null),
                    RT.Empty() });
            }
            internal List<object> nde(EvalContext c1026)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1026),
                    c1026, "child", "name", "ChargeIndicator", "ram", null),
                    c1026, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            /// <summary>
            /// Returns the context item unchanged, which is the XPath "." expression.
            /// </summary>
            internal List<object> ndf(EvalContext c1027)
            {
                return RT.Dot(c1027);
            }
            /// <summary>
            /// Passes when codeValue8 is empty or occurs in the code database document. The length
            /// test comes first and C# || short-circuits, so the document is not opened for an
            /// empty value. Otherwise the walk goes to the codedb root, then to cl elements whose
            /// id equals 8, then to enumeration elements whose value attribute equals the variable.
            /// The effective boolean value of those nodes is true when at least one matches. For
            /// example, the value "X" with an enumeration value="X" under cl id="8" gives true, and
            /// no match gives false.
            /// </summary>
            internal List<object> ndg(EvalContext c1028)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c1028, "string-length", new List<object>[] {
                        RT.Var(c1028, "codeValue8") }), RT.I(decimal.Zero)))
                    || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c1028, "document", new List<object>[] {
                            RT.S("FACTUR-X_BASIC_codedb.xml") }), c1028, null),
                        c1028, "child", "name", "codedb", "", null),
                        c1028, "child", "name", "cl", "",
                        new XFunc[] { lcv ?? (lcv = new XFunc(jpd.ndh)) }),
                        c1028, "child", "name", "enumeration", "",
                        new XFunc[] { lcw ?? (lcw = new XFunc(jpd.ndi)) })));
            }
            /// <summary>
            /// Predicate on cl elements that compares the id attribute with the integer 8. A cl
            /// element without an id gives an empty comparison, which is false, so it is skipped.
            /// </summary>
            internal List<object> ndh(EvalContext c1029)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1029), c1029, "attribute", "name", "id", "", null),
                    RT.I(new decimal(8L)));
            }
            /// <summary>
            /// Predicate on enumeration elements that reads codeValue8 from the evaluation context;
            /// this is the same variable ndg tests for emptiness.
            /// </summary>
            internal List<object> ndi(EvalContext c1030)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1030), c1030, "attribute", "name", "value", "", null),
                    RT.Var(c1030, "codeValue8"));
            }
            /// <summary>
            /// Selects the DueDateTypeCode under each allowance's CategoryTradeTax, filtered by the
            /// predicate in field lcy.
            /// </summary>
            internal List<object> ndj(EvalContext c1031)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1031),
                        c1031, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c1031, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c1031, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null),
                        c1031, "child", "name", "SpecifiedTradeAllowanceCharge", "ram",
                        new XFunc[] { lcy ?? (lcy = new XFunc(jpd.ndk)) }),
                        c1031, "child", "name", "CategoryTradeTax", "ram", null),
                        c1031, "child", "name", "DueDateTypeCode", "ram", null),
                    RT.Empty() });
            }
            internal List<object> ndk(EvalContext c1032)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1032),
                    c1032, "child", "name", "ChargeIndicator", "ram", null),
                    c1032, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            /// <summary>
            /// Returns a constant true via true().
            /// </summary>
            internal List<object> ndl(EvalContext c1033)
            {
                return RT.Call(c1033, "true", new List<object>[0]);
            }
            /// <summary>
            /// Selects the ExemptionReason under each allowance's CategoryTradeTax; the result is
            /// empty when no allowance carries one.
            /// </summary>
            internal List<object> ndm(EvalContext c1034)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1034),
                        c1034, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c1034, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c1034, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null),
                        c1034, "child", "name", "SpecifiedTradeAllowanceCharge", "ram",
                        new XFunc[] { ldb ?? (ldb = new XFunc(jpd.ndn)) }),
                        c1034, "child", "name", "CategoryTradeTax", "ram", null),
                        c1034, "child", "name", "ExemptionReason", "ram", null),
                    RT.Empty() });
            }
            internal List<object> ndn(EvalContext c1035)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1035),
                    c1035, "child", "name", "ChargeIndicator", "ram", null),
                    c1035, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            internal List<object> ndo(EvalContext c1036)
            {
                return RT.Call(c1036, "true", new List<object>[0]);
            }
            /// <summary>
            /// Selects the ExemptionReasonCode under each allowance's CategoryTradeTax, filtered by
            /// the predicate in field lde.
            /// </summary>
            internal List<object> ndp(EvalContext c1037)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1037),
                        c1037, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c1037, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c1037, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null),
                        c1037, "child", "name", "SpecifiedTradeAllowanceCharge", "ram",
                        new XFunc[] { lde ?? (lde = new XFunc(jpd.ndq)) }),
                        c1037, "child", "name", "CategoryTradeTax", "ram", null),
                        c1037, "child", "name", "ExemptionReasonCode", "ram", null),
                    RT.Empty() });
            }
            internal List<object> ndq(EvalContext c1038)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1038),
                    c1038, "child", "name", "ChargeIndicator", "ram", null),
                    c1038, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            internal List<object> ndr(EvalContext c1039)
            {
                return RT.Call(c1039, "true", new List<object>[0]);
            }
            /// <summary>
            /// Selects the TypeCode of each allowance's CategoryTradeTax, which is the tax
            /// element's own TypeCode and not one on the allowance entry.
            /// </summary>
            internal List<object> nds(EvalContext c1040)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1040),
                        c1040, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c1040, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c1040, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null),
                        c1040, "child", "name", "SpecifiedTradeAllowanceCharge", "ram",
                        new XFunc[] { ldh ?? (ldh = new XFunc(jpd.ndt)) }),
                        c1040, "child", "name", "CategoryTradeTax", "ram", null),
                        c1040, "child", "name", "TypeCode", "ram", null),
                    RT.Empty() });
            }
            internal List<object> ndt(EvalContext c1041)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1041),
                    c1041, "child", "name", "ChargeIndicator", "ram", null),
                    c1041, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            /// <summary>
            /// Returns the context item unchanged, as ndf does.
            /// </summary>
            internal List<object> ndu(EvalContext c1042)
            {
                return RT.Dot(c1042);
            }
            /// <summary>
            /// Runs the same emptiness-or-lookup test as ndg, but for variable codeValue7 against
            /// the cl element with id 7. An empty value passes without loading the document. A
            /// non-empty value passes only if some enumeration value under that list equals it.
            /// </summary>
            internal List<object> ndv(EvalContext c1043)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c1043, "string-length", new List<object>[] {
                        RT.Var(c1043, "codeValue7") }), RT.I(decimal.Zero)))
                    || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c1043, "document", new List<object>[] {
                            RT.S("FACTUR-X_BASIC_codedb.xml") }), c1043, null),
                        c1043, "child", "name", "codedb", "", null),
                        c1043, "child", "name", "cl", "",
                        new XFunc[] { ldk ?? (ldk = new XFunc(jpd.ndw)) }),
                        c1043, "child", "name", "enumeration", "",
                        new XFunc[] { ldl ?? (ldl = new XFunc(jpd.ndx)) })));
            }
            /// <summary>
            /// Predicate on cl elements that keeps the one whose id attribute equals the integer 7.
            /// </summary>
            internal List<object> ndw(EvalContext c1044)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1044), c1044, "attribute", "name", "id", "", null),
                    RT.I(new decimal(7L)));
            }
            /// <summary>
            /// Predicate on enumeration elements that compares the value attribute with codeValue7
            /// read from the context.
            /// </summary>
            internal List<object> ndx(EvalContext c1045)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1045), c1045, "attribute", "name", "value", "", null),
                    RT.Var(c1045, "codeValue7"));
            }
            /// <summary>
            /// Selects the ReasonCode of the header allowance/charge entries that pass the
            /// predicate held in field ldn, one child step below each selected entry.
            /// </summary>
            internal List<object> ndy(EvalContext c1046)
            {
                return RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1046),
                        c1046, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        c1046, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        c1046, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null),
                        c1046, "child", "name", "SpecifiedTradeAllowanceCharge", "ram",
                        new XFunc[] { ldn ?? (ldn = new XFunc(jpd.ndz)) }),
                        c1046, "child", "name", "ReasonCode", "ram", null),
                    RT.Empty() });
            }
        }
    }
}
