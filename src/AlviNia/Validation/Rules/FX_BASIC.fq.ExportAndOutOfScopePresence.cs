/*
 * Runs consistency checks over the tax entries of a document and returns each result as a boolean
 * wrapped by RT.B. The four check methods (moh, moo, mot, mpa) gather ram:ApplicableTradeTax nodes
 * under header and line settlements and ram:CategoryTradeTax nodes anywhere in the tree. A
 * one-line predicate method filters each gathered set by matching a ram:CategoryCode child against
 * a single code letter. The checks then compare counts or test for existence. Each predicate is
 * wrapped in an XFunc delegate on first use and cached in a field through the ?? assignment, so
 * later evaluations reuse it. The private static helpers build the node paths and wrap RT calls to
 * count, exists and not.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_BASIC : CompiledRuleSet
    {
        internal sealed partial class fq
        {
            /// <summary>
            /// Passes when no header, line or category tax has code G. If any G entry appears in
            /// any of the three places, it passes only when exactly one header tax has G and at
            /// least one line or category tax has G.
            /// </summary>
            internal List<object> moh(EvalContext context)
            {
                // The && stops after the header count, so the line count is only computed when
                // there is no header G tax.
                bool noHeaderOrLineTax = CountEquals(context, HeaderTaxes(context, kny ?? (kny = new XFunc(jpd.moi))), decimal.Zero)
                    && CountEquals(context, LineTaxes(context, knz ?? (knz = new XFunc(jpd.moj))), decimal.Zero);
                // The category count is only evaluated when the header and line counts are both
                // zero, so the three-way "none" result costs at most three scans.
                bool noExportTax = RT.EBV(RT.B(noHeaderOrLineTax))
                    && CountEquals(context, CategoryTaxes(context, koa ?? (koa = new XFunc(jpd.mok))), decimal.Zero);
                bool consistent;
                // Example: one header G, no line G, one category G gives noExportTax false, a
                // header count of 1 and an existing category G, so the check passes. Two header G
                // taxes fail the count of 1. One header G alone fails the existence test.
                if (!RT.EBV(RT.B(noExportTax)))
                {
                    bool singleHeaderTax = CountEquals(context, HeaderTaxes(context, kob ?? (kob = new XFunc(jpd.mol))), decimal.One)
                        && RT.EBV(RT.B(Test(context, "exists", LineTaxes(context, koc ?? (koc = new XFunc(jpd.mom))))
                            || Test(context, "exists", CategoryTaxes(context, kod ?? (kod = new XFunc(jpd.mon))))));
                    consistent = RT.EBV(RT.B(singleHeaderTax));
                }
                else
                {
                    // The document has no G tax at any of the three levels, so the rule does not
                    // apply and reports success.
                    consistent = true;
                }
                return RT.B(consistent);
            }

            /// <summary>
            /// This predicate and the five after it are the same filter, each cached in its own
            /// field. Each is evaluated with a candidate tax node as the context item and compares
            /// that node's ram:CategoryCode child with "G".
            /// </summary>
            internal List<object> moi(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
            }

            internal List<object> moj(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
            }

            internal List<object> mok(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
            }

            internal List<object> mol(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
            }

            internal List<object> mom(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
            }

            internal List<object> mon(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
            }

            /// <summary>
            /// Unlike moh, this check is gated only on the header level. Line or category O taxes
            /// with no header O tax pass. A header O tax needs to be the only one, with a matching
            /// line or category O tax.
            /// </summary>
            internal List<object> moo(EvalContext context)
            {
                bool consistent;
                // not() of an empty selection is true. The branch is taken only when at least one
                // header tax has code O.
                if (!Test(context, "not", HeaderTaxes(context, kof ?? (kof = new XFunc(jpd.mop)))))
                {
                    bool singleHeaderTax = CountEquals(context, HeaderTaxes(context, kog ?? (kog = new XFunc(jpd.moq))), decimal.One)
                        && RT.EBV(RT.B(Test(context, "exists", LineTaxes(context, koh ?? (koh = new XFunc(jpd.mor))))
                            || Test(context, "exists", CategoryTaxes(context, koi ?? (koi = new XFunc(jpd.mos))))));
                    consistent = RT.EBV(RT.B(singleHeaderTax));
                }
                else
                {
                    consistent = true;
                }
                return RT.B(consistent);
            }

            /// <summary>
            /// These four predicates filter moo's selections by code "O" and have the same shape as
            /// the G predicates.
            /// </summary>
            internal List<object> mop(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }

            internal List<object> moq(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }

            internal List<object> mor(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }

            internal List<object> mos(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }

            /// <summary>
            /// Checks that line taxes with code L and category taxes with code L are each either
            /// absent or paired so that, together with header L taxes, they number at least two.
            /// </summary>
            internal List<object> mot(EvalContext context)
            {
                // Example: one line L and no header L gives 1 + 0 < 2, and the line tax exists, so
                // this part is false. One line L plus one header L gives 2 and passes.
                bool lineTaxesCovered = SumAtLeastTwo(
                        CallFunction(context, "count", LineTaxes(context, kok ?? (kok = new XFunc(jpd.mou)))),
                        CallFunction(context, "count", HeaderTaxes(context, kol ?? (kol = new XFunc(jpd.mov)))))
                    || Test(context, "not", LineTaxes(context, kom ?? (kom = new XFunc(jpd.mow))));
                // The category test is only evaluated when the line test holds. It uses the same
                // count-or-absent form with category taxes in place of line taxes.
                bool consistent = RT.EBV(RT.B(lineTaxesCovered))
                    && RT.EBV(RT.B(SumAtLeastTwo(
                            CallFunction(context, "count", CategoryTaxes(context, kon ?? (kon = new XFunc(jpd.mox)))),
                            CallFunction(context, "count", HeaderTaxes(context, koo ?? (koo = new XFunc(jpd.moy)))))
                        || Test(context, "not", CategoryTaxes(context, kop ?? (kop = new XFunc(jpd.moz))))));
                return RT.B(consistent);
            }

            /// <summary>
            /// These six predicates filter mot's selections by code "L". Each is cached in its own
            /// field.
            /// </summary>
            internal List<object> mou(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"));
            }

            internal List<object> mov(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"));
            }

            internal List<object> mow(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"));
            }

            internal List<object> mox(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"));
            }

            internal List<object> moy(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"));
            }

            internal List<object> moz(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"));
            }

            /// <summary>
            /// Same structure as mot, applied to code M instead of L.
            /// </summary>
            internal List<object> mpa(EvalContext context)
            {
                bool lineTaxesCovered = SumAtLeastTwo(
                        CallFunction(context, "count", LineTaxes(context, kor ?? (kor = new XFunc(jpd.mpb)))),
                        CallFunction(context, "count", HeaderTaxes(context, kos ?? (kos = new XFunc(jpd.mpc)))))
                    || Test(context, "not", LineTaxes(context, kot ?? (kot = new XFunc(jpd.mpd))));
                bool consistent = RT.EBV(RT.B(lineTaxesCovered))
                    && RT.EBV(RT.B(SumAtLeastTwo(
                            CallFunction(context, "count", CategoryTaxes(context, kou ?? (kou = new XFunc(jpd.mpe)))),
                            CallFunction(context, "count", HeaderTaxes(context, kov ?? (kov = new XFunc(jpd.mpf)))))
                        || Test(context, "not", CategoryTaxes(context, kow ?? (kow = new XFunc(jpd.mpg))))));
                return RT.B(consistent);
            }

            /// <summary>
            /// Predicates used by mpa to match code "M".
            /// </summary>
            internal List<object> mpb(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"));
            }

            internal List<object> mpc(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"));
            }

            internal List<object> mpd(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"));
            }

            internal List<object> mpe(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"));
            }

            internal List<object> mpf(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"));
            }

            /// <summary>
            /// Selects every node reachable from the root, including the root itself. This lets the
            /// following child steps find matching elements at any depth.
            /// </summary>
            private static List<object> AllNodes(EvalContext context)
            {
                return RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
            }

            /// <summary>
            /// Takes child elements with the given local name in the ram prefix. A null predicates
            /// array applies no filter.
            /// </summary>
            private static List<object> RamChildren(List<object> nodes, EvalContext context, string name, XFunc[] predicates)
            {
                return RT.Axis(nodes, context, "child", "name", name, "ram", predicates);
            }

            /// <summary>
            /// Header settlements are taken from anywhere in the tree. The predicate filters only
            /// the tax children, not the settlement.
            /// </summary>
            private static List<object> HeaderTaxes(EvalContext context, XFunc predicate)
            {
                List<object> settlements = RamChildren(AllNodes(context), context, "ApplicableHeaderTradeSettlement", null);
                return RamChildren(settlements, context, "ApplicableTradeTax", new XFunc[] { predicate });
            }

            /// <summary>
            /// Mirrors HeaderTaxes for line-level settlements, so taxes from every line are
            /// gathered into one selection.
            /// </summary>
            private static List<object> LineTaxes(EvalContext context, XFunc predicate)
            {
                List<object> settlements = RamChildren(AllNodes(context), context, "SpecifiedLineTradeSettlement", null);
                return RamChildren(settlements, context, "ApplicableTradeTax", new XFunc[] { predicate });
            }

            /// <summary>
            /// Category taxes are matched as children of any node, with no settlement parent
            /// required.
            /// </summary>
            private static List<object> CategoryTaxes(EvalContext context, XFunc predicate)
            {
                return RamChildren(AllNodes(context), context, "CategoryTradeTax", new XFunc[] { predicate });
            }

            /// <summary>
            /// Calls the named function with the node selection as its single argument.
            /// </summary>
            private static List<object> CallFunction(EvalContext context, string function, List<object> nodes)
            {
                return RT.Call(context, function, new List<object>[] { nodes });
            }

            /// <summary>
            /// Reduces a function result to its effective boolean value. It is used for exists and
            /// not, where an empty selection gives false and true respectively.
            /// </summary>
            private static bool Test(EvalContext context, string function, List<object> nodes)
            {
                return RT.EBV(CallFunction(context, function, nodes));
            }

            /// <summary>
            /// Compares count(nodes) with the value converted through RT.I. Zero tests for absence
            /// and One for exactly one match.
            /// </summary>
            private static bool CountEquals(EvalContext context, List<object> nodes, decimal value)
            {
                return RT.EBV(RT.Cmp("=", false, CallFunction(context, "count", nodes), RT.I(value)));
            }

            /// <summary>
            /// Adds two count results and tests whether the sum is at least two. Example: counts 1
            /// and 1 give 2, which passes, while 1 and 0 give 1, which fails.
            /// </summary>
            private static bool SumAtLeastTwo(List<object> firstCount, List<object> secondCount)
            {
                return RT.EBV(RT.Cmp(">=", false, RT.Arith("+", firstCount, secondCount), RT.I(new decimal(2L))));
            }
        }
    }
}
