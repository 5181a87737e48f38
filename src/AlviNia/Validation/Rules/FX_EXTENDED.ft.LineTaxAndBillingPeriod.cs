/*
 * Supplies the expression methods a compiled rule set uses for the settlement part of invoice line
 * items, working only through the RT helpers, the EvalContext passed in and a few cached XFunc
 * delegates. Path methods start at the document root and name the steps CrossIndustryInvoice,
 * SupplyChainTradeTransaction, IncludedSupplyChainTradeLineItem and SpecifiedLineTradeSettlement,
 * then one or more target elements. Each path method is followed by methods that build a test or a
 * value on the context item: a constant "true" call, the context item itself, an attribute read or
 * a count. The code-list checks read a codeValueN variable from the context and pass when it is
 * empty. Otherwise they search a cl list in a code database document for an enumeration whose
 * value matches it. The only shared state is the static XFunc fields, each filled on first use.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Selects URIID under AdditionalReferencedDocument in each line's settlement. The
            /// calls nest innermost-first: the innermost call starts at the root of c4300, and each
            /// enclosing call names the next element, so the outermost call names URIID.
            /// </summary>
            internal List<object> aaxu(EvalContext c4300)
            {
                // The step names and prefixes are passed exactly as written: rsm for the first two
                // steps and ram for the rest. A renamed or re-prefixed element must be changed
                // here as a string literal, because nothing else in this file refers to these
                // names.
                return RT.Union(new List<object>[]
               {
                  RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4300), c4300, "child", "name", "CrossIndustryInvoice", "rsm", null), c4300, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4300, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4300, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4300, "child", "name", "AdditionalReferencedDocument", "ram", null), c4300, "child", "name", "URIID", "ram", null),
                  RT.Empty()
               });
            }

            /// <summary>
            /// The test is the zero-argument "true" call and does not look at the context item.
            /// Whatever node it is evaluated on gives the same result.
            /// </summary>
            internal List<object> aaxv(EvalContext c4301)
            {
                return RT.Call(c4301, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects ApplicableTradeTax elements, five steps below the root. The methods that
            /// follow build tests or values for this element and its children.
            /// </summary>
            internal List<object> aaxw(EvalContext c4302)
            {
                return RT.Union(new List<object>[]
               {
                  RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4302), c4302, "child", "name", "CrossIndustryInvoice", "rsm", null), c4302, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4302, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4302, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4302, "child", "name", "ApplicableTradeTax", "ram", null),
                  RT.Empty()
               });
            }

            /// <summary>
            /// Compares the number of CalculatedAmount children of the context item with one using
            /// "&lt;=". For example, zero or one child gives count 0 or 1, which satisfies the
            /// comparison, while two children give count 2, which does not.
            /// </summary>
            internal List<object> aaxx(EvalContext c4303)
            {
                return RT.Cmp("<=", false, RT.Call(c4303, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(c4303), c4303, "child", "name", "CalculatedAmount", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects AllowanceChargeBasisAmount, which is one step below ApplicableTradeTax and
            /// so has six named steps in all.
            /// </summary>
            internal List<object> aaxy(EvalContext c4304)
            {
                return RT.Union(new List<object>[]
               {
                  RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4304), c4304, "child", "name", "CrossIndustryInvoice", "rsm", null), c4304, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4304, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4304, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4304, "child", "name", "ApplicableTradeTax", "ram", null), c4304, "child", "name", "AllowanceChargeBasisAmount", "ram", null),
                  RT.Empty()
               });
            }

            /// <summary>
            /// A constant "true" test with no arguments, the same form used for URIID in aaxv.
            /// </summary>
            internal List<object> aaxz(EvalContext c4305)
            {
                return RT.Call(c4305, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects BasisAmount under ApplicableTradeTax. Only the final element name differs
            /// from the path in aaxy.
            /// </summary>
            internal List<object> aaya(EvalContext c4306)
            {
                return RT.Union(new List<object>[]
               {
                  RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4306), c4306, "child", "name", "CrossIndustryInvoice", "rsm", null), c4306, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4306, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4306, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4306, "child", "name", "ApplicableTradeTax", "ram", null), c4306, "child", "name", "BasisAmount", "ram", null),
                  RT.Empty()
               });
            }

            /// <summary>
            /// Constant "true" test. Its result does not depend on the BasisAmount value or on
            /// whether one is present.
            /// </summary>
            internal List<object> aayb(EvalContext c4307)
            {
                return RT.Call(c4307, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects the CalculatedAmount element under ApplicableTradeTax from the root. This
            /// differs from aaxx, which counts CalculatedAmount children relative to the context
            /// item.
            /// </summary>
            internal List<object> aayc(EvalContext c4308)
            {
                return RT.Union(new List<object>[]
               {
                  RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4308), c4308, "child", "name", "CrossIndustryInvoice", "rsm", null), c4308, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4308, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4308, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4308, "child", "name", "ApplicableTradeTax", "ram", null), c4308, "child", "name", "CalculatedAmount", "ram", null),
                  RT.Empty()
               });
            }

            /// <summary>
            /// Reads the currencyID attribute of the context item. The prefix argument is the empty
            /// string, so the attribute is looked up with no prefix.
            /// </summary>
            internal List<object> aayd(EvalContext c4309)
            {
                return RT.Axis(RT.Dot(c4309), c4309, "attribute", "name", "currencyID", "", null);
            }

            /// <summary>
            /// Selects CategoryCode under ApplicableTradeTax. Its code is the one checked against
            /// code list 24 in aayg.
            /// </summary>
            internal List<object> aaye(EvalContext c4310)
            {
                return RT.Union(new List<object>[]
               {
                  RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4310), c4310, "child", "name", "CrossIndustryInvoice", "rsm", null), c4310, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4310, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4310, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4310, "child", "name", "ApplicableTradeTax", "ram", null), c4310, "child", "name", "CategoryCode", "ram", null),
                  RT.Empty()
               });
            }

            /// <summary>
            /// Returns the context item itself, with no step or filter applied.
            /// </summary>
            internal List<object> aayf(EvalContext c4311)
            {
                return RT.Dot(c4311);
            }

            /// <summary>
            /// Code-list check for codeValue24. When the variable is empty it passes; otherwise it
            /// passes only when the code database holds an enumeration with that value inside the
            /// cl element whose id equals 24.
            /// </summary>
            internal List<object> aayg(EvalContext c4312)
            {
                // A single bool collects the outcome of both branches so that there is one
                // conversion and one return at the end.
                bool result;
                // Tests whether string-length of codeValue24 equals zero. For example, "" has
                // length 0 and takes the else branch, while a two-character value has length 2 and
                // goes on to the lookup.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c4312, "string-length", new List<object>[]
                {
                    RT.Var(c4312, "codeValue24")
                }), RT.I(decimal.Zero))))
                {
                    // Loads the document named by the literal, passes the result through RT.Filter
                    // with no predicates, then takes its codedb child. The prefix argument is
                    // empty.
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(c4312, "document", new List<object>[]
                    {
                        RT.S("FACTUR-X_EXTENDED_codedb.xml")
                    }), c4312, null), c4312, "child", "name", "codedb", "", null);
                    // Keeps only the cl children accepted by aayh. The XFunc wrapping nps.aayh is
                    // created on the first call and stored in the static field uby, so later calls
                    // reuse that same delegate.
                    List<object> codeList = RT.Axis(codeDb, c4312, "child", "name", "cl", "", new XFunc[]
                    {
                        FX_EXTENDED.ft.uby ?? (FX_EXTENDED.ft.uby = new XFunc(FX_EXTENDED.ft.nps.aayh))
                    });
                    // Collects the enumeration children of the matching cl elements that pass
                    // aayi, cached in ubz. The effective boolean value of this node list is true
                    // when at least one enumeration matched, and false when none did.
                    result = RT.EBV(RT.Axis(codeList, c4312, "child", "name", "enumeration", "", new XFunc[]
                    {
                        FX_EXTENDED.ft.ubz ?? (FX_EXTENDED.ft.ubz = new XFunc(FX_EXTENDED.ft.nps.aayi))
                    }));
                }
                else
                {
                    // An empty codeValue24 counts as passing without any lookup, so the code
                    // database is not read for that case.
                    result = true;
                }
                // Converts the bool back into the List<object> form that every method in this file
                // returns.
                return RT.B(result);
            }

            /// <summary>
            /// Predicate for a cl element: its id attribute must equal the numeric literal 24, the
            /// list that aayg searches.
            /// </summary>
            internal List<object> aayh(EvalContext c4313)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4313), c4313, "attribute", "name", "id", "", null), RT.I(new decimal(24L)));
            }

            /// <summary>
            /// Predicate for an enumeration element: its value attribute must equal the codeValue24
            /// variable read from the same context.
            /// </summary>
            internal List<object> aayi(EvalContext c4314)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4314), c4314, "attribute", "name", "value", "", null), RT.Var(c4314, "codeValue24"));
            }

            /// <summary>
            /// Selects DueDateTypeCode under ApplicableTradeTax. Its code is the one checked
            /// against code list 27 in aayl.
            /// </summary>
            internal List<object> aayj(EvalContext c4315)
            {
                return RT.Union(new List<object>[]
               {
                  RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4315), c4315, "child", "name", "CrossIndustryInvoice", "rsm", null), c4315, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4315, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4315, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4315, "child", "name", "ApplicableTradeTax", "ram", null), c4315, "child", "name", "DueDateTypeCode", "ram", null),
                  RT.Empty()
               });
            }

            /// <summary>
            /// Returns the context item unchanged, the same as aayf.
            /// </summary>
            internal List<object> aayk(EvalContext c4316)
            {
                return RT.Dot(c4316);
            }

            /// <summary>
            /// Same structure as aayg, but reads codeValue27 and searches the cl element whose id
            /// equals 27.
            /// </summary>
            internal List<object> aayl(EvalContext c4317)
            {
                bool result;
                // A zero-length codeValue27 skips the lookup and is treated as passing.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c4317, "string-length", new List<object>[]
                {
                    RT.Var(c4317, "codeValue27")
                }), RT.I(decimal.Zero))))
                {
                    // Loads the same code database document as aayg and steps to its codedb child.
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(c4317, "document", new List<object>[]
                    {
                        RT.S("FACTUR-X_EXTENDED_codedb.xml")
                    }), c4317, null), c4317, "child", "name", "codedb", "", null);
                    // The filter delegate wraps nps.aaym and is cached in ucd.
                    List<object> codeList = RT.Axis(codeDb, c4317, "child", "name", "cl", "", new XFunc[]
                    {
                        FX_EXTENDED.ft.ucd ?? (FX_EXTENDED.ft.ucd = new XFunc(FX_EXTENDED.ft.nps.aaym))
                    });
                    // Passes when at least one enumeration matches. The filter delegate wraps
                    // nps.aayn and is cached in uce.
                    result = RT.EBV(RT.Axis(codeList, c4317, "child", "name", "enumeration", "", new XFunc[]
                    {
                        FX_EXTENDED.ft.uce ?? (FX_EXTENDED.ft.uce = new XFunc(FX_EXTENDED.ft.nps.aayn))
                    }));
                }
                else
                {
                    // An empty value is accepted without a lookup.
                    result = true;
                }
                // The bool is wrapped by RT.B before it is returned.
                return RT.B(result);
            }

            /// <summary>
            /// Keeps the cl elements whose id attribute equals 27.
            /// </summary>
            internal List<object> aaym(EvalContext c4318)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4318), c4318, "attribute", "name", "id", "", null), RT.I(new decimal(27L)));
            }

            /// <summary>
            /// Keeps the enumeration elements whose value attribute equals codeValue27.
            /// </summary>
            internal List<object> aayn(EvalContext c4319)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4319), c4319, "attribute", "name", "value", "", null), RT.Var(c4319, "codeValue27"));
            }

            /// <summary>
            /// Selects ExemptionReasonCode under ApplicableTradeTax. Its code is the one checked
            /// against code list 25 in aayq.
            /// </summary>
            internal List<object> aayo(EvalContext c4320)
            {
                return RT.Union(new List<object>[]
               {
                  RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4320), c4320, "child", "name", "CrossIndustryInvoice", "rsm", null), c4320, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4320, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4320, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4320, "child", "name", "ApplicableTradeTax", "ram", null), c4320, "child", "name", "ExemptionReasonCode", "ram", null),
                  RT.Empty()
               });
            }

            /// <summary>
            /// Returns the context item itself.
            /// </summary>
            internal List<object> aayp(EvalContext c4321)
            {
                return RT.Dot(c4321);
            }

            /// <summary>
            /// Code-list check for codeValue25 against the cl element whose id equals 25, built the
            /// same way as aayg.
            /// </summary>
            internal List<object> aayq(EvalContext c4322)
            {
                bool result;
                // A zero-length codeValue25 short-circuits to true.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c4322, "string-length", new List<object>[]
                {
                    RT.Var(c4322, "codeValue25")
                }), RT.I(decimal.Zero))))
                {
                    // Loads the code database document and takes its codedb child.
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(c4322, "document", new List<object>[]
                    {
                        RT.S("FACTUR-X_EXTENDED_codedb.xml")
                    }), c4322, null), c4322, "child", "name", "codedb", "", null);
                    // The filter delegate wraps nps.aayr and is cached in the static field uci.
                    List<object> codeList = RT.Axis(codeDb, c4322, "child", "name", "cl", "", new XFunc[]
                    {
                        FX_EXTENDED.ft.uci ?? (FX_EXTENDED.ft.uci = new XFunc(FX_EXTENDED.ft.nps.aayr))
                    });
                    // The filter delegate wraps nps.aays and is cached in ucj. The outcome is true
                    // only when some enumeration value matches.
                    result = RT.EBV(RT.Axis(codeList, c4322, "child", "name", "enumeration", "", new XFunc[]
                    {
                        FX_EXTENDED.ft.ucj ?? (FX_EXTENDED.ft.ucj = new XFunc(FX_EXTENDED.ft.nps.aays))
                    }));
                }
                else
                {
                    // An empty code passes.
                    result = true;
                }
                return RT.B(result);
            }

            /// <summary>
            /// Matches the cl element whose id attribute equals 25.
            /// </summary>
            internal List<object> aayr(EvalContext c4323)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4323), c4323, "attribute", "name", "id", "", null), RT.I(new decimal(25L)));
            }

            /// <summary>
            /// Matches the enumeration elements whose value attribute equals codeValue25.
            /// </summary>
            internal List<object> aays(EvalContext c4324)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4324), c4324, "attribute", "name", "value", "", null), RT.Var(c4324, "codeValue25"));
            }

            /// <summary>
            /// Reads the listID attribute of the context item, with an empty prefix.
            /// </summary>
            internal List<object> aayt(EvalContext c4325)
            {
                return RT.Axis(RT.Dot(c4325), c4325, "attribute", "name", "listID", "", null);
            }

            /// <summary>
            /// Reads the listVersionID attribute of the context item, with an empty prefix.
            /// </summary>
            internal List<object> aayu(EvalContext c4326)
            {
                return RT.Axis(RT.Dot(c4326), c4326, "attribute", "name", "listVersionID", "", null);
            }

            /// <summary>
            /// Selects LineTotalBasisAmount under ApplicableTradeTax.
            /// </summary>
            internal List<object> aayv(EvalContext c4327)
            {
                return RT.Union(new List<object>[]
               {
                  RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4327), c4327, "child", "name", "CrossIndustryInvoice", "rsm", null), c4327, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4327, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4327, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4327, "child", "name", "ApplicableTradeTax", "ram", null), c4327, "child", "name", "LineTotalBasisAmount", "ram", null),
                  RT.Empty()
               });
            }

            /// <summary>
            /// Constant "true" test that ignores the context item.
            /// </summary>
            internal List<object> aayw(EvalContext c4328)
            {
                return RT.Call(c4328, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects TaxPointDate under ApplicableTradeTax.
            /// </summary>
            internal List<object> aayx(EvalContext c4329)
            {
                return RT.Union(new List<object>[]
               {
                  RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4329), c4329, "child", "name", "CrossIndustryInvoice", "rsm", null), c4329, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4329, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4329, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4329, "child", "name", "ApplicableTradeTax", "ram", null), c4329, "child", "name", "TaxPointDate", "ram", null),
                  RT.Empty()
               });
            }

            /// <summary>
            /// Constant "true" test that ignores the context item.
            /// </summary>
            internal List<object> aayy(EvalContext c4330)
            {
                return RT.Call(c4330, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects TypeCode under ApplicableTradeTax. Its code is the one checked against code
            /// list 26 in aazb.
            /// </summary>
            internal List<object> aayz(EvalContext c4331)
            {
                return RT.Union(new List<object>[]
               {
                  RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4331), c4331, "child", "name", "CrossIndustryInvoice", "rsm", null), c4331, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4331, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4331, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4331, "child", "name", "ApplicableTradeTax", "ram", null), c4331, "child", "name", "TypeCode", "ram", null),
                  RT.Empty()
               });
            }

            /// <summary>
            /// Returns the context item itself.
            /// </summary>
            internal List<object> aaza(EvalContext c4332)
            {
                return RT.Dot(c4332);
            }

            /// <summary>
            /// Code-list check for codeValue26 against the cl element whose id equals 26.
            /// </summary>
            internal List<object> aazb(EvalContext c4333)
            {
                bool result;
                // A zero-length codeValue26 is treated as passing and skips the lookup.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c4333, "string-length", new List<object>[]
                {
                    RT.Var(c4333, "codeValue26")
                }), RT.I(decimal.Zero))))
                {
                    // Loads the code database document and takes its codedb child.
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(c4333, "document", new List<object>[]
                    {
                        RT.S("FACTUR-X_EXTENDED_codedb.xml")
                    }), c4333, null), c4333, "child", "name", "codedb", "", null);
                    // The filter delegate wraps nps.aazc and is cached in uct.
                    List<object> codeList = RT.Axis(codeDb, c4333, "child", "name", "cl", "", new XFunc[]
                    {
                        FX_EXTENDED.ft.uct ?? (FX_EXTENDED.ft.uct = new XFunc(FX_EXTENDED.ft.nps.aazc))
                    });
                    // The filter delegate wraps nps.aazd and is cached in ucu. The outcome is true
                    // when at least one enumeration matches.
                    result = RT.EBV(RT.Axis(codeList, c4333, "child", "name", "enumeration", "", new XFunc[]
                    {
                        FX_EXTENDED.ft.ucu ?? (FX_EXTENDED.ft.ucu = new XFunc(FX_EXTENDED.ft.nps.aazd))
                    }));
                }
                else
                {
                    // An empty value passes.
                    result = true;
                }
                return RT.B(result);
            }

            /// <summary>
            /// Matches the cl element whose id attribute equals 26.
            /// </summary>
            internal List<object> aazc(EvalContext c4334)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4334), c4334, "attribute", "name", "id", "", null), RT.I(new decimal(26L)));
            }

            /// <summary>
            /// Matches the enumeration elements whose value attribute equals codeValue26.
            /// </summary>
            internal List<object> aazd(EvalContext c4335)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4335), c4335, "attribute", "name", "value", "", null), RT.Var(c4335, "codeValue26"));
            }

            /// <summary>
            /// Switches from ApplicableTradeTax to BillingSpecifiedPeriod under the line settlement
            /// and selects its CompleteDateTime child.
            /// </summary>
            internal List<object> aaze(EvalContext c4336)
            {
                return RT.Union(new List<object>[]
               {
                  RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4336), c4336, "child", "name", "CrossIndustryInvoice", "rsm", null), c4336, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4336, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4336, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4336, "child", "name", "BillingSpecifiedPeriod", "ram", null), c4336, "child", "name", "CompleteDateTime", "ram", null),
                  RT.Empty()
               });
            }

            /// <summary>
            /// Constant "true" test with no arguments.
            /// </summary>
            internal List<object> aazf(EvalContext c4337)
            {
                return RT.Call(c4337, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects the Description child of BillingSpecifiedPeriod.
            /// </summary>
            internal List<object> aazg(EvalContext c4338)
            {
                return RT.Union(new List<object>[]
               {
                  RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4338), c4338, "child", "name", "CrossIndustryInvoice", "rsm", null), c4338, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4338, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4338, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4338, "child", "name", "BillingSpecifiedPeriod", "ram", null), c4338, "child", "name", "Description", "ram", null),
                  RT.Empty()
               });
            }

            /// <summary>
            /// Constant "true" test with no arguments.
            /// </summary>
            internal List<object> aazh(EvalContext c4339)
            {
                return RT.Call(c4339, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects DateTimeString under EndDateTime in seven steps. Only this last step uses
            /// the udt prefix; the earlier steps use rsm and ram.
            /// </summary>
            internal List<object> aazi(EvalContext c4340)
            {
                return RT.Union(new List<object>[]
               {
                  RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4340), c4340, "child", "name", "CrossIndustryInvoice", "rsm", null), c4340, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4340, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4340, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4340, "child", "name", "BillingSpecifiedPeriod", "ram", null), c4340, "child", "name", "EndDateTime", "ram", null), c4340, "child", "name", "DateTimeString", "udt", null),
                  RT.Empty()
               });
            }

            /// <summary>
            /// Reads the format attribute of the context item, with an empty prefix.
            /// </summary>
            internal List<object> aazj(EvalContext c4341)
            {
                return RT.Axis(RT.Dot(c4341), c4341, "attribute", "name", "format", "", null);
            }

            /// <summary>
            /// Builds the same format-attribute read as aazj.
            /// </summary>
            internal List<object> aazk(EvalContext c4342)
            {
                return RT.Axis(RT.Dot(c4342), c4342, "attribute", "name", "format", "", null);
            }

            /// <summary>
            /// Code-list check for codeValue3 against the cl element whose id equals 3.
            /// </summary>
            internal List<object> aazl(EvalContext c4343)
            {
                bool result;
                // A zero-length codeValue3 short-circuits to true.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c4343, "string-length", new List<object>[]
                {
                    RT.Var(c4343, "codeValue3")
                }), RT.I(decimal.Zero))))
                {
                    // Loads the code database document and takes its codedb child.
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(c4343, "document", new List<object>[]
                    {
                        RT.S("FACTUR-X_EXTENDED_codedb.xml")
                    }), c4343, null), c4343, "child", "name", "codedb", "", null);
                    // The filter delegate wraps nps.aazm and is cached in udd.
                    List<object> codeList = RT.Axis(codeDb, c4343, "child", "name", "cl", "", new XFunc[]
                    {
                        FX_EXTENDED.ft.udd ?? (FX_EXTENDED.ft.udd = new XFunc(FX_EXTENDED.ft.nps.aazm))
                    });
                    // The filter delegate wraps nps.aazn and is cached in ude. The outcome is true
                    // when at least one enumeration matches.
                    result = RT.EBV(RT.Axis(codeList, c4343, "child", "name", "enumeration", "", new XFunc[]
                    {
                        FX_EXTENDED.ft.ude ?? (FX_EXTENDED.ft.ude = new XFunc(FX_EXTENDED.ft.nps.aazn))
                    }));
                }
                else
                {
                    // An empty code passes without reading the code database.
                    result = true;
                }
                return RT.B(result);
            }

            /// <summary>
            /// Matches the cl element whose id attribute equals 3.
            /// </summary>
            internal List<object> aazm(EvalContext c4344)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4344), c4344, "attribute", "name", "id", "", null), RT.I(new decimal(3L)));
            }

            /// <summary>
            /// Matches the enumeration elements whose value attribute equals codeValue3.
            /// </summary>
            internal List<object> aazn(EvalContext c4345)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4345), c4345, "attribute", "name", "value", "", null), RT.Var(c4345, "codeValue3"));
            }

            /// <summary>
            /// Selects DateTimeString under StartDateTime, mirroring the EndDateTime path in aazi.
            /// Only the StartDateTime step differs.
            /// </summary>
            internal List<object> aazo(EvalContext c4346)
            {
                return RT.Union(new List<object>[]
               {
                  RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4346), c4346, "child", "name", "CrossIndustryInvoice", "rsm", null), c4346, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4346, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4346, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4346, "child", "name", "BillingSpecifiedPeriod", "ram", null), c4346, "child", "name", "StartDateTime", "ram", null), c4346, "child", "name", "DateTimeString", "udt", null),
                  RT.Empty()
               });
            }

            /// <summary>
            /// Reads the format attribute of the context item.
            /// </summary>
            internal List<object> aazp(EvalContext c4347)
            {
                return RT.Axis(RT.Dot(c4347), c4347, "attribute", "name", "format", "", null);
            }

            /// <summary>
            /// Builds the same format-attribute read as aazp.
            /// </summary>
            internal List<object> aazq(EvalContext c4348)
            {
                return RT.Axis(RT.Dot(c4348), c4348, "attribute", "name", "format", "", null);
            }

            /// <summary>
            /// Repeats the codeValue3 check from aazl, against list 3. Its result depends on the
            /// variable value held by the context it is given.
            /// </summary>
            internal List<object> aazr(EvalContext c4349)
            {
                bool result;
                // A zero-length codeValue3 passes at once.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c4349, "string-length", new List<object>[]
                {
                    RT.Var(c4349, "codeValue3")
                }), RT.I(decimal.Zero))))
                {
                    // Loads the code database document and takes its codedb child.
                    List<object> codeDb = RT.Axis(RT.Filter(RT.Call(c4349, "document", new List<object>[]
                    {
                        RT.S("FACTUR-X_EXTENDED_codedb.xml")
                    }), c4349, null), c4349, "child", "name", "codedb", "", null);
                    // This method has its own filter delegate, wrapping nps.aazs and cached in
                    // udj. It does not share aazl's udd.
                    List<object> codeList = RT.Axis(codeDb, c4349, "child", "name", "cl", "", new XFunc[]
                    {
                        FX_EXTENDED.ft.udj ?? (FX_EXTENDED.ft.udj = new XFunc(FX_EXTENDED.ft.nps.aazs))
                    });
                    // The filter delegate wraps nps.aazt and is cached in udk. The outcome is true
                    // when at least one enumeration matches.
                    result = RT.EBV(RT.Axis(codeList, c4349, "child", "name", "enumeration", "", new XFunc[]
                    {
                        FX_EXTENDED.ft.udk ?? (FX_EXTENDED.ft.udk = new XFunc(FX_EXTENDED.ft.nps.aazt))
                    }));
                }
                else
                {
                    // An empty code passes.
                    result = true;
                }
                return RT.B(result);
            }

            /// <summary>
            /// Matches the cl element whose id attribute equals 3, the same test as aazm.
            /// </summary>
            internal List<object> aazs(EvalContext c4350)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4350), c4350, "attribute", "name", "id", "", null), RT.I(new decimal(3L)));
            }

            /// <summary>
            /// Matches the enumeration elements whose value attribute equals codeValue3, the same
            /// test as aazn.
            /// </summary>
            internal List<object> aazt(EvalContext c4351)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4351), c4351, "attribute", "name", "value", "", null), RT.Var(c4351, "codeValue3"));
            }

            /// <summary>
            /// Selects AttachmentBinaryObject under InvoiceReferencedDocument in the line
            /// settlement.
            /// </summary>
            internal List<object> aazu(EvalContext c4352)
            {
                return RT.Union(new List<object>[]
               {
                  RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4352), c4352, "child", "name", "CrossIndustryInvoice", "rsm", null), c4352, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4352, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4352, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4352, "child", "name", "InvoiceReferencedDocument", "ram", null), c4352, "child", "name", "AttachmentBinaryObject", "ram", null),
                  RT.Empty()
               });
            }

            /// <summary>
            /// Constant "true" test that ignores the context item.
            /// </summary>
            internal List<object> aazv(EvalContext c4353)
            {
                return RT.Call(c4353, "true", new List<object>[0]);
            }
        }
    }
}
