/*
 * Evaluates parts of XPath-style validation rules over a cross-industry invoice document; each
 * method takes an EvalContext and returns its result as a List<object>. Selector methods start at
 * the document root and go through CrossIndustryInvoice, SupplyChainTradeTransaction and
 * ApplicableHeaderTradeSettlement to SpecifiedTradeAllowanceCharge. There they keep only entries
 * whose ChargeIndicator/Indicator equals 'false' or 'true', using a paired predicate method, and
 * most then step further down. Each predicate is passed as an XFunc delegate, created on first use
 * and kept in a member for reuse. The remaining methods work on a context item: they count
 * required children, read currencyID, or look up a code variable in an external code-list
 * document.
 */
namespace AlviNia.Validation.Rules
{
    using System;
    using System.Collections.Generic;

    internal partial class FX_BASICWL : CompiledRuleSet
    {
        internal sealed partial class fp
        {
            /// <summary>
            /// Tests whether the context element has a ram:ChargeIndicator whose udt:Indicator
            /// compares equal to the string 'false'; the body is the same as jjs, jjv and jkb.
            /// </summary>
            internal List<object> jjp(EvalContext c691)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c691), c691, "child", "name", "ChargeIndicator", "ram", null), c691, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Calls the XPath true() function with no arguments, so the result never depends on
            /// the context passed in.
            /// </summary>
            internal List<object> jjq(EvalContext c692)
            {
                return RT.Call(c692, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects ram:ExemptionReasonCode under the CategoryTradeTax of each allowance-charge
            /// entry that passes jjs. Because the filter sits on the SpecifiedTradeAllowanceCharge
            /// step, tax data of entries whose Indicator is 'true' never reaches the result.
            /// </summary>
            internal List<object> jjr(EvalContext c693)
            {
                List<object>[] array = new List<object>[2];
                // The jjs delegate is built on the first call and stored in idg; later calls reuse
                // the same XFunc instead of allocating a new one.
                array[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c693), c693, "child", "name", "CrossIndustryInvoice", "rsm", null), c693, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c693, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c693, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", (idg != null) ? idg : (idg = new XFunc(FX_BASICWL.fp.hcn.jjs))), c693, "child", "name", "CategoryTradeTax", "ram", null), c693, "child", "name", "ExemptionReasonCode", "ram", null);
                // The second operand is an empty sequence, so the union holds only the nodes
                // selected in the first operand.
                array[1] = RT.Empty();
                return RT.Union(array);
            }

            /// <summary>
            /// Filter handed over by jjr: an allowance-charge element passes only when its
            /// ChargeIndicator/Indicator equals 'false'.
            /// </summary>
            internal List<object> jjs(EvalContext c694)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c694), c694, "child", "name", "ChargeIndicator", "ram", null), c694, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Same as jjq: the result of true() with no arguments.
            /// </summary>
            internal List<object> jjt(EvalContext c695)
            {
                return RT.Call(c695, "true", new List<object>[0]);
            }

            /// <summary>
            /// Same path and 'false' filter as jjr, but the last step selects ram:TypeCode under
            /// CategoryTradeTax; the filter delegate for jjv is cached in idj.
            /// </summary>
            internal List<object> jju(EvalContext c696)
            {
                List<object>[] array = new List<object>[2];
                array[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c696), c696, "child", "name", "CrossIndustryInvoice", "rsm", null), c696, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c696, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c696, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", (idj != null) ? idj : (idj = new XFunc(FX_BASICWL.fp.hcn.jjv))), c696, "child", "name", "CategoryTradeTax", "ram", null), c696, "child", "name", "TypeCode", "ram", null);
                array[1] = RT.Empty();
                return RT.Union(array);
            }

            /// <summary>
            /// Filter handed over by jju, with the same 'false' test on ChargeIndicator/Indicator
            /// as jjs.
            /// </summary>
            internal List<object> jjv(EvalContext c697)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c697), c697, "child", "name", "ChargeIndicator", "ram", null), c697, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Returns the context item itself, unchanged.
            /// </summary>
            internal List<object> jjw(EvalContext c698)
            {
                return RT.Dot(c698);
            }

            /// <summary>
            /// Code-list check for the variable codeValue13. A value of length 0 passes at once.
            /// Otherwise the external code-list document must contain a cl element with id 13 that
            /// holds an enumeration whose value equals the variable.
            /// </summary>
            internal List<object> jjx(EvalContext c699)
            {
                bool obj;
                // The lookup branch runs only when string-length is not 0; for example, a
                // three-character code gives 3, which is not equal to 0, so it is looked up.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c699, "string-length", new List<object>[]
                {
                    RT.Var(c699, "codeValue13")
                }), RT.I(0m))))
                {
                    // Loads the code-list file by name through document(), steps into codedb,
                    // keeps cl elements passing jjy, then enumeration elements passing jjz; the
                    // effective boolean value of that node set is the outcome, so no matching
                    // enumeration means false.
                    obj = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c699, "document", new List<object>[]
                    {
                        RT.S("FACTUR-X_BASIC-WL_codedb.xml")
                    }), c699, null), c699, "child", "name", "codedb", "", null), c699, "child", "name", "cl", "", (idm != null) ? idm : (idm = new XFunc(FX_BASICWL.fp.hcn.jjy))), c699, "child", "name", "enumeration", "", (idn != null) ? idn : (idn = new XFunc(FX_BASICWL.fp.hcn.jjz))));
                }
                else
                {
                    // A value of length 0 is accepted without loading the code-list document.
                    obj = true;
                }
                // Wraps the bool into the List<object> form that every method here returns.
                return RT.B(obj);
            }

            /// <summary>
            /// Filter for cl elements: the id attribute is compared with the number 13, not with a
            /// string.
            /// </summary>
            internal List<object> jjy(EvalContext c700)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c700), c700, "attribute", "name", "id", "", null), RT.I(13m));
            }

            internal List<object> jjz(EvalContext c701)
            {
                // Compares against the same variable whose length jjx checked first.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c701), c701, "attribute", "name", "value", "", null), RT.Var(c701, "codeValue13"));
            }

            /// <summary>
            /// Selects ram:ReasonCode directly under each allowance-charge entry passing jkb, that
            /// is, entries with Indicator 'false'; unlike jjr and jju there is no CategoryTradeTax
            /// step.
            /// </summary>
            internal List<object> jka(EvalContext c702)
            {
                List<object>[] array = new List<object>[2];
                array[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c702), c702, "child", "name", "CrossIndustryInvoice", "rsm", null), c702, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c702, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c702, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", (idp != null) ? idp : (idp = new XFunc(FX_BASICWL.fp.hcn.jkb))), c702, "child", "name", "ReasonCode", "ram", null);
                array[1] = RT.Empty();
                return RT.Union(array);
            }

            /// <summary>
            /// Filter handed over by jka, with the same 'false' indicator test as jjs.
            /// </summary>
            internal List<object> jkb(EvalContext c703)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c703), c703, "child", "name", "ChargeIndicator", "ram", null), c703, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Returns the context item unchanged, like jjw.
            /// </summary>
            internal List<object> jkc(EvalContext c704)
            {
                return RT.Dot(c704);
            }

            /// <summary>
            /// Same scheme as jjx, but for the variable codeValue17 and the cl entry with id 17,
            /// through jke and jkf; a value of length 0 again passes without a lookup.
            /// </summary>
            internal List<object> jkd(EvalContext c705)
            {
                bool obj;
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c705, "string-length", new List<object>[]
                {
                    RT.Var(c705, "codeValue17")
                }), RT.I(0m))))
                {
                    obj = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c705, "document", new List<object>[]
                    {
                        RT.S("FACTUR-X_BASIC-WL_codedb.xml")
                    }), c705, null), c705, "child", "name", "codedb", "", null), c705, "child", "name", "cl", "", (idt != null) ? idt : (idt = new XFunc(FX_BASICWL.fp.hcn.jke))), c705, "child", "name", "enumeration", "", (idu != null) ? idu : (idu = new XFunc(FX_BASICWL.fp.hcn.jkf))));
                }
                else
                {
                    obj = true;
                }
                return RT.B(obj);
            }

            /// <summary>
            /// Filter for cl elements in jkd: id attribute equal to the number 17.
            /// </summary>
            internal List<object> jke(EvalContext c706)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c706), c706, "attribute", "name", "id", "", null), RT.I(17m));
            }

            /// <summary>
            /// Filter for enumeration elements in jkd: the value attribute must equal codeValue17.
            /// </summary>
            internal List<object> jkf(EvalContext c707)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c707), c707, "attribute", "name", "value", "", null), RT.Var(c707, "codeValue17"));
            }

            /// <summary>
            /// Unlike the other selectors, stops at the SpecifiedTradeAllowanceCharge elements
            /// themselves and keeps those whose Indicator equals 'true' through jkh.
            /// </summary>
            internal List<object> jkg(EvalContext c708)
            {
                List<object>[] array = new List<object>[2];
                array[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c708), c708, "child", "name", "CrossIndustryInvoice", "rsm", null), c708, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c708, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c708, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", (idw != null) ? idw : (idw = new XFunc(FX_BASICWL.fp.hcn.jkh)));
                array[1] = RT.Empty();
                return RT.Union(array);
            }

            /// <summary>
            /// Filter handed over by jkg: passes when ChargeIndicator/Indicator equals 'true', the
            /// opposite value to jjs.
            /// </summary>
            internal List<object> jkh(EvalContext c709)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c709), c709, "child", "name", "ChargeIndicator", "ram", null), c709, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }

            /// <summary>
            /// True only when the context element has exactly one ram:ChargeIndicator child; zero
            /// children or two children both give false.
            /// </summary>
            internal List<object> jki(EvalContext c710)
            {
                return RT.Cmp("=", false, RT.Call(c710, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(c710), c710, "child", "name", "ChargeIndicator", "ram", null)
                }), RT.I(1m));
            }

            /// <summary>
            /// Same exactly-one count check, applied to ram:ActualAmount.
            /// </summary>
            internal List<object> jkj(EvalContext c711)
            {
                return RT.Cmp("=", false, RT.Call(c711, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(c711), c711, "child", "name", "ActualAmount", "ram", null)
                }), RT.I(1m));
            }

            /// <summary>
            /// Same exactly-one count check, applied to ram:CategoryTradeTax.
            /// </summary>
            internal List<object> jkk(EvalContext c712)
            {
                return RT.Cmp("=", false, RT.Call(c712, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(c712), c712, "child", "name", "CategoryTradeTax", "ram", null)
                }), RT.I(1m));
            }

            /// <summary>
            /// Selects ram:ActualAmount directly under allowance-charge entries whose Indicator is
            /// 'true', filtered by jkm.
            /// </summary>
            internal List<object> jkl(EvalContext c713)
            {
                List<object>[] array = new List<object>[2];
                array[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c713), c713, "child", "name", "CrossIndustryInvoice", "rsm", null), c713, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c713, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c713, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", (iec != null) ? iec : (iec = new XFunc(FX_BASICWL.fp.hcn.jkm))), c713, "child", "name", "ActualAmount", "ram", null);
                array[1] = RT.Empty();
                return RT.Union(array);
            }

            /// <summary>
            /// Filter handed over by jkl, testing the Indicator for 'true'.
            /// </summary>
            internal List<object> jkm(EvalContext c714)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c714), c714, "child", "name", "ChargeIndicator", "ram", null), c714, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }

            /// <summary>
            /// Selects the currencyID attribute of the context element.
            /// </summary>
            internal List<object> jkn(EvalContext c715)
            {
                return RT.Axis(RT.Dot(c715), c715, "attribute", "name", "currencyID", "", null);
            }

            /// <summary>
            /// Selects ram:BasisAmount directly under allowance-charge entries with Indicator
            /// 'true'; jkv selects the BasisAmount under CategoryTradeTax instead.
            /// </summary>
            internal List<object> jko(EvalContext c716)
            {
                List<object>[] array = new List<object>[2];
                array[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c716), c716, "child", "name", "CrossIndustryInvoice", "rsm", null), c716, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c716, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c716, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", (ief != null) ? ief : (ief = new XFunc(FX_BASICWL.fp.hcn.jkp))), c716, "child", "name", "BasisAmount", "ram", null);
                array[1] = RT.Empty();
                return RT.Union(array);
            }

            /// <summary>
            /// Filter handed over by jko, testing the Indicator for 'true'.
            /// </summary>
            internal List<object> jkp(EvalContext c717)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c717), c717, "child", "name", "ChargeIndicator", "ram", null), c717, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }

            /// <summary>
            /// Same as jkn: the currencyID attribute of the context element.
            /// </summary>
            internal List<object> jkq(EvalContext c718)
            {
                return RT.Axis(RT.Dot(c718), c718, "attribute", "name", "currencyID", "", null);
            }

            /// <summary>
            /// Selects the ram:CategoryTradeTax element of each allowance-charge entry whose
            /// Indicator is 'true', filtered by jks.
            /// </summary>
            internal List<object> jkr(EvalContext c719)
            {
                List<object>[] array = new List<object>[2];
                array[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c719), c719, "child", "name", "CrossIndustryInvoice", "rsm", null), c719, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c719, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c719, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", (iei != null) ? iei : (iei = new XFunc(FX_BASICWL.fp.hcn.jks))), c719, "child", "name", "CategoryTradeTax", "ram", null);
                array[1] = RT.Empty();
                return RT.Union(array);
            }

            /// <summary>
            /// Filter handed over by jkr, testing the Indicator for 'true'.
            /// </summary>
            internal List<object> jks(EvalContext c720)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c720), c720, "child", "name", "ChargeIndicator", "ram", null), c720, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }

            /// <summary>
            /// True only when the context element has exactly one ram:TypeCode child.
            /// </summary>
            internal List<object> jkt(EvalContext c721)
            {
                return RT.Cmp("=", false, RT.Call(c721, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(c721), c721, "child", "name", "TypeCode", "ram", null)
                }), RT.I(1m));
            }

            /// <summary>
            /// True only when the context element has exactly one ram:CategoryCode child.
            /// </summary>
            internal List<object> jku(EvalContext c722)
            {
                return RT.Cmp("=", false, RT.Call(c722, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(c722), c722, "child", "name", "CategoryCode", "ram", null)
                }), RT.I(1m));
            }

            /// <summary>
            /// Selects ram:BasisAmount inside CategoryTradeTax of entries with Indicator 'true',
            /// one level deeper than the BasisAmount selected by jko.
            /// </summary>
            internal List<object> jkv(EvalContext c723)
            {
                List<object>[] array = new List<object>[2];
                array[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c723), c723, "child", "name", "CrossIndustryInvoice", "rsm", null), c723, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c723, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c723, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", (iem != null) ? iem : (iem = new XFunc(FX_BASICWL.fp.hcn.jkw))), c723, "child", "name", "CategoryTradeTax", "ram", null), c723, "child", "name", "BasisAmount", "ram", null);
                array[1] = RT.Empty();
                return RT.Union(array);
            }

            /// <summary>
            /// Filter handed over by jkv, testing the Indicator for 'true'.
            /// </summary>
            internal List<object> jkw(EvalContext c724)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c724), c724, "child", "name", "ChargeIndicator", "ram", null), c724, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }

            /// <summary>
            /// Calls true() with no arguments, like jjq.
            /// </summary>
            internal List<object> jkx(EvalContext c725)
            {
                return RT.Call(c725, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects ram:CalculatedAmount under CategoryTradeTax of entries with Indicator
            /// 'true', filtered by jkz.
            /// </summary>
            internal List<object> jky(EvalContext c726)
            {
                List<object>[] array = new List<object>[2];
                array[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c726), c726, "child", "name", "CrossIndustryInvoice", "rsm", null), c726, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c726, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c726, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", (iep != null) ? iep : (iep = new XFunc(FX_BASICWL.fp.hcn.jkz))), c726, "child", "name", "CategoryTradeTax", "ram", null), c726, "child", "name", "CalculatedAmount", "ram", null);
                array[1] = RT.Empty();
                return RT.Union(array);
            }

            /// <summary>
            /// Filter handed over by jky, testing the Indicator for 'true'.
            /// </summary>
            internal List<object> jkz(EvalContext c727)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c727), c727, "child", "name", "ChargeIndicator", "ram", null), c727, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }

            /// <summary>
            /// Calls true() with no arguments.
            /// </summary>
            internal List<object> jla(EvalContext c728)
            {
                return RT.Call(c728, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects ram:CategoryCode under CategoryTradeTax of entries with Indicator 'true',
            /// filtered by jlc.
            /// </summary>
            internal List<object> jlb(EvalContext c729)
            {
                List<object>[] array = new List<object>[2];
                array[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c729), c729, "child", "name", "CrossIndustryInvoice", "rsm", null), c729, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c729, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c729, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", (ies != null) ? ies : (ies = new XFunc(FX_BASICWL.fp.hcn.jlc))), c729, "child", "name", "CategoryTradeTax", "ram", null), c729, "child", "name", "CategoryCode", "ram", null);
                array[1] = RT.Empty();
                return RT.Union(array);
            }

            /// <summary>
            /// Filter handed over by jlb, testing the Indicator for 'true'.
            /// </summary>
            internal List<object> jlc(EvalContext c730)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c730), c730, "child", "name", "ChargeIndicator", "ram", null), c730, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }

            /// <summary>
            /// Returns the context item unchanged.
            /// </summary>
            internal List<object> jld(EvalContext c731)
            {
                return RT.Dot(c731);
            }

            /// <summary>
            /// Same scheme as jjx, for the variable codeValue14 and the cl entry with id 14 through
            /// jlf and jlg; a value of length 0 passes without loading the document.
            /// </summary>
            internal List<object> jle(EvalContext c732)
            {
                bool obj;
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c732, "string-length", new List<object>[]
                {
                    RT.Var(c732, "codeValue14")
                }), RT.I(0m))))
                {
                    obj = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c732, "document", new List<object>[]
                    {
                        RT.S("FACTUR-X_BASIC-WL_codedb.xml")
                    }), c732, null), c732, "child", "name", "codedb", "", null), c732, "child", "name", "cl", "", (iev != null) ? iev : (iev = new XFunc(FX_BASICWL.fp.hcn.jlf))), c732, "child", "name", "enumeration", "", (iew != null) ? iew : (iew = new XFunc(FX_BASICWL.fp.hcn.jlg))));
                }
                else
                {
                    obj = true;
                }
                return RT.B(obj);
            }

            /// <summary>
            /// Filter for cl elements in jle: id attribute equal to the number 14.
            /// </summary>
            internal List<object> jlf(EvalContext c733)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c733), c733, "attribute", "name", "id", "", null), RT.I(14m));
            }

            /// <summary>
            /// Filter for enumeration elements in jle: the value attribute must equal codeValue14.
            /// </summary>
            internal List<object> jlg(EvalContext c734)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c734), c734, "attribute", "name", "value", "", null), RT.Var(c734, "codeValue14"));
            }

            /// <summary>
            /// Selects ram:DueDateTypeCode under CategoryTradeTax of entries with Indicator 'true',
            /// filtered by jli.
            /// </summary>
            internal List<object> jlh(EvalContext c735)
            {
                List<object>[] array = new List<object>[2];
                array[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c735), c735, "child", "name", "CrossIndustryInvoice", "rsm", null), c735, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c735, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c735, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", (iey != null) ? iey : (iey = new XFunc(FX_BASICWL.fp.hcn.jli))), c735, "child", "name", "CategoryTradeTax", "ram", null), c735, "child", "name", "DueDateTypeCode", "ram", null);
                array[1] = RT.Empty();
                return RT.Union(array);
            }

            /// <summary>
            /// Filter handed over by jlh, testing the Indicator for 'true'.
            /// </summary>
            internal List<object> jli(EvalContext c736)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c736), c736, "child", "name", "ChargeIndicator", "ram", null), c736, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }

            /// <summary>
            /// Calls true() with no arguments.
            /// </summary>
            internal List<object> jlj(EvalContext c737)
            {
                return RT.Call(c737, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects ram:ExemptionReason under CategoryTradeTax of entries with Indicator 'true';
            /// jjr selects the ExemptionReasonCode of entries with Indicator 'false'.
            /// </summary>
            internal List<object> jlk(EvalContext c738)
            {
                List<object>[] array = new List<object>[2];
                array[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c738), c738, "child", "name", "CrossIndustryInvoice", "rsm", null), c738, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c738, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c738, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", (ifb != null) ? ifb : (ifb = new XFunc(FX_BASICWL.fp.hcn.jll))), c738, "child", "name", "CategoryTradeTax", "ram", null), c738, "child", "name", "ExemptionReason", "ram", null);
                array[1] = RT.Empty();
                return RT.Union(array);
            }

            /// <summary>
            /// Filter handed over by jlk, testing the Indicator for 'true'.
            /// </summary>
            internal List<object> jll(EvalContext c739)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c739), c739, "child", "name", "ChargeIndicator", "ram", null), c739, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }

            /// <summary>
            /// Calls true() with no arguments, the same as the other context-independent methods
            /// here.
            /// </summary>
            internal List<object> jlm(EvalContext c740)
            {
                return RT.Call(c740, "true", new List<object>[0]);
            }
        }
    }
}
