/*
 * Runtime helpers that compiled XPath expressions call while they evaluate, with every value
 * carried as a List<object> sequence. Each helper takes already-evaluated operand sequences or
 * XFunc delegates that evaluate against an EvalContext, which holds the context item, position,
 * size, variables and engine. Quantifiers, for-expressions, path steps and predicates evaluate a
 * delegate once per item, through a context built by WithVar or WithItem. FuncExpr and ValueExpr
 * turn delegates and fixed sequences into Expr objects, so they can be handed to
 * XV.ApplyPredicate, LazyVar and the engine's function dispatcher.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Xml.XPath;

namespace AlviNia.Validation
{
    /// <summary>
    /// Adapts an XFunc delegate to Expr, so ApplyPreds can pass a predicate to XV.ApplyPredicate
    /// and the rule runner can wrap global and let functions in LazyVar.
    /// </summary>
    internal class FuncExpr : Expr
    {
        private XFunc F;
        public FuncExpr(XFunc f)
        {
            F = f;
        }

        public override List<object> Eval(EvalContext ctx)
        {
            return F(ctx);
        }
    }

    /// <summary>
    /// Returns the same stored list on every Eval and ignores the context, so Call can pass
    /// argument sequences that are already evaluated wherever an Expr is expected.
    /// </summary>
    internal class ValueExpr : Expr
    {
        private List<object> V;
        public ValueExpr(List<object> v)
        {
            V = v;
        }

        public override List<object> Eval(EvalContext ctx)
        {
            return V;
        }
    }

    /// <summary>
    /// The private constructor leaves only the static helpers usable.
    /// </summary>
    internal sealed class RT
    {
        private RT()
        {
        }

        public static List<object> S(string v)
        {
            return XV.One(v);
        }

        /// <summary>
        /// Integer literals are wrapped in XInteger, while D passes a plain decimal, so later
        /// arithmetic and casts can tell the two literal kinds apart.
        /// </summary>
        public static List<object> I(decimal v)
        {
            return XV.One(new XInteger(v));
        }

        public static List<object> D(decimal v)
        {
            return XV.One(v);
        }

        public static List<object> F(double v)
        {
            return XV.One(v);
        }

        /// <summary>
        /// Returns the delegate it is given, unchanged.
        /// </summary>
        public static XFunc F(XFunc f)
        {
            return f;
        }

        public static List<object> B(bool v)
        {
            return XV.One(v);
        }

        public static bool EBV(List<object> v)
        {
            return XV.EBV(v);
        }

        public static List<object> Empty()
        {
            return new List<object>();
        }

        /// <summary>
        /// A LazyVar entry is forced when it is read, and any other entry is cast to
        /// List&lt;object&gt;. A null Vars dictionary and a missing name both raise XPST0008.
        /// </summary>
        public static List<object> Var(EvalContext c, string name)
        {
            object obj = null;
            List<object> result;
            if (c.Vars != null && c.Vars.TryGetValue(name, out obj))
            {
                if (obj is LazyVar)
                    result = ((LazyVar)obj).Force();
                else
                    result = (List<object>)obj;
            }
            else
            {
                throw new XPathError("XPST0008", "unknown variable $" + name);
            }

            return result;
        }

        /// <summary>
        /// A null context item raises XPDY0002 instead of yielding an empty sequence.
        /// </summary>
        public static List<object> Dot(EvalContext c)
        {
            if (c.Item == null)
            {
                throw new XPathError("XPDY0002", "no context item");
            }

            return XV.One(c.Item);
        }

        /// <summary>
        /// Concatenates the parts in argument order and keeps duplicates, so Seq(a, b) with a = (1,
        /// 2) and b = (2) gives (1, 2, 2).
        /// </summary>
        public static List<object> Seq(params List<object>[] parts)
        {
            List<object> result = new List<object>();
            foreach (var part in parts)
            {
                result.AddRange(part);
            }

            return result;
        }

        /// <summary>
        /// XPath every/some quantifiers.
        /// </summary>
        public static List<object> Every(EvalContext c, string name, List<object> src, XFunc body)
        {
            // Binds the variable to each item in turn as a one-item sequence and stops at the
            // first false body. An empty source never enters the loop and gives true.
            foreach (object itemValue in src)
            {
                if (!XV.EBV(body(c.WithVar(name, XV.One(itemValue)))))
                {
                    return XV.One(false);
                }
            }

            return XV.One(true);
        }

        public static List<object> Some(EvalContext c, string name, List<object> src, XFunc body)
        {
            // Stops at the first body whose EBV is true. An empty source gives false.
            foreach (object itemValue in src)
            {
                if (XV.EBV(body(c.WithVar(name, XV.One(itemValue)))))
                {
                    return XV.One(true);
                }
            }

            return XV.One(false);
        }

        /// <summary>
        /// XPath for-expression.
        /// </summary>
        public static List<object> ForEach(EvalContext c, string name, List<object> src, XFunc body)
        {
            // The body results are flattened into one sequence. For $x in (1, 2) with the body
            // ($x, $x), the result is (1, 1, 2, 2).
            List<object> result = new List<object>();
            var enumerator = src.GetEnumerator();
            while (enumerator.MoveNext())
            {
                object itemValue = enumerator.Current;
                result.AddRange(body(c.WithVar(name, XV.One(itemValue))));
            }

            return result;
        }

        /// <summary>
        /// XPath range `a to b`.
        /// </summary>
        public static List<object> Range(List<object> a, List<object> b)
        {
            List<object> result;
            var list = new List<object>();
            // Only the first atomized item on each side is read. An empty side makes the result
            // empty.
            var left = XV.Atomize(a);
            var right = XV.Atomize(b);
            if (left.Count == 0 || right.Count == 0)
            {
                result = list;
            }
            else
            {
                // Convert.ToInt64 rounds each decimal to the nearest whole number. The loop
                // includes both ends, so 1 to 3 gives 1, 2, 3, and 5 to 3 gives an empty sequence
                // because the loop condition fails at once.
                long start = Convert.ToInt64(XV.ToDecimal(left[0]));
                long end = Convert.ToInt64(XV.ToDecimal(right[0]));
                for (long i = start, end_i = end; i <= end_i; i += 1L)
                {
                    list.Add(new XInteger(i));
                }

                result = list;
            }

            return result;
        }

        public static List<object> Union(params List<object>[] parts)
        {
            List<object> list = new List<object>();
            foreach (var part in parts)
            {
                foreach (object it in part)
                {
                    // Every item in every part must be a node, or XPTY0004 is raised. The gathered
                    // list then goes through XV.DocOrder.
                    if (!(it is XPathNavigator))
                    {
                        throw new XPathError("XPTY0004", "union of non-nodes");
                    }

                    list.Add(it);
                }
            }

            return XV.DocOrder(list);
        }

        /// <summary>
        /// XPath cast and castable expressions.
        /// </summary>
        public static List<object> Cast(List<object> a, string typeName, bool opt, bool castable)
        {
            List<object> result;
            var list = XV.Atomize(a);
            // In castable mode an empty input gives opt, more than one item gives false, and a
            // single item gives true unless XV.CastTo throws an XPathError.
            if (castable)
            {
                if (list.Count == 0)
                {
                    result = XV.One(opt);
                }
                else if (list.Count > 1)
                {
                    result = XV.One(false);
                }
                else
                {
                    try
                    {
                        XV.CastTo(list[0], typeName);
                        result = XV.One(true);
                    }
                    catch (XPathError exception)
                    {
                        // The ProjectData calls only set and clear the Visual Basic runtime error
                        // state around the handled exception.
                        ProjectData.SetProjectError(exception);
                        result = XV.One(false);
                        ProjectData.ClearProjectError();
                    }
                }
            }
            else if (list.Count == 0)
            {
                if (opt)
                {
                    result = new List<object>();
                }
                else
                {
                    throw new XPathError("XPTY0004", "empty sequence in cast");
                }
            }
            else if (list.Count > 1)
            {
                throw new XPathError("XPTY0004", "sequence in cast");
            }
            else
            {
                result = XV.One(XV.CastTo(list[0], typeName));
            }

            return result;
        }

        public static List<object> Arith(string op, List<object> a, List<object> b)
        {
            List<object> result;
            var left = XV.Atomize(a);
            var right = XV.Atomize(b);
            // An empty operand on either side gives an empty result, and this check comes before
            // the one for sequences of several items.
            if (left.Count == 0 || right.Count == 0)
            {
                result = new List<object>();
            }
            else
            {
                if (left.Count > 1 || right.Count > 1)
                {
                    throw new XPathError("XPTY0004", "arithmetic on sequence");
                }

                // Each operand goes through XV.NumericOperand before XV.Arith applies op to the
                // pair.
                result = XV.One(XV.Arith(op, XV.NumericOperand(left[0]), XV.NumericOperand(right[0])));
            }

            return result;
        }

        public static List<object> Neg(List<object> a)
        {
            List<object> result;
            var list = XV.Atomize(a);
            if (list.Count == 0)
            {
                result = list;
            }
            else
            {
                // Only the first atomized item is negated, and its numeric kind is kept: a double
                // stays a double, an XInteger stays an XInteger, and anything else becomes a
                // negated decimal.
                object v = XV.NumericOperand(list[0]);
                result = v is double ? XV.One(-Conversions.ToDouble(v)) :
                    v is XInteger ? XV.One(new XInteger(decimal.Negate(((XInteger)v).Value))) :
                    XV.One(decimal.Negate(Conversions.ToDecimal(v)));
            }

            return result;
        }

        public static List<object> Cmp(string op, bool valueComp, List<object> a, List<object> b)
        {
            var left = XV.Atomize(a);
            var right = XV.Atomize(b);
            // A value comparison compares only the first item of each side and gives an empty
            // sequence when either side is empty. The last argument to CompareValues separates it
            // from the general form below.
            if (valueComp)
            {
                if (left.Count == 0 || right.Count == 0)
                    return new List<object>();
                return XV.One(XV.CompareValues(op, left[0], right[0], false));
            }

            // A general comparison is existential over all pairs and returns true at the first
            // pair that matches. An empty side gives false, not empty.
            foreach (object x in left)
            {
                foreach (object y in right)
                {
                    if (XV.CompareValues(op, x, y, true))
                    {
                        return XV.One(true);
                    }
                }
            }

            return XV.One(false);
        }

        public static List<object> Root(EvalContext c)
        {
            var nav = c.Item as XPathNavigator;
            if (nav == null)
                throw new XPathError("XPDY0050", "context item is not a node");
            // The navigator is cloned before MoveToRoot, so the context item's own position is not
            // moved.
            var root = nav.Clone();
            root.MoveToRoot();
            return XV.One(root);
        }

        // ===================================================================
        // axes, node tests, predicates, path steps
        // ===================================================================

        private static List<object> ApplyPreds(List<object> seq, EvalContext c, XFunc[] preds)
        {
            // Predicates run left to right, each on the output of the one before. A null array
            // returns the sequence unchanged.
            if (preds != null)
            {
                foreach (XFunc p in preds)
                    seq = XV.ApplyPredicate(seq, new FuncExpr(p), c);
            }

            return seq;
        }

        public static List<object> Axis(List<object> input, EvalContext c, string ax, string kind, string local, string prefix = "", params XFunc[] preds)
        {
            List<object> result;
            AxisStep step = new AxisStep(ax, kind, local, prefix);
            List<object> all = new List<object>();
            int size = input.Count;
            int ctx = size - 1;
            int i = 0;
            // Each input node gets its own context with position i + 1 and the full input size.
            // Predicates are applied to each node's step result before merging, so a positional
            // predicate counts within one node's matches.
            for (; i <= ctx; i += 1)
            {
                XPathNavigator node = input[i] as XPathNavigator;
                if (node == null)
                {
                    throw new XPathError("XPTY0019", "path step on a non-node");
                }

                EvalContext sub = c.WithItem(node, i + 1, size);
                List<object> matched = step.Select_(node, sub);
                matched = ApplyPreds(matched, sub, preds);
                all.AddRange(matched);
            }

            // The XV.DocOrder pass is skipped only for exactly one input node on an axis that is
            // not reverse. Every other case is passed through it.
            if (size == 1 && !step.IsReverse)
                result = all;
            else
                result = XV.DocOrder(all);
            return result;
        }

        public static List<object> FilterStep(List<object> input, EvalContext c, XFunc primary, params XFunc[] preds)
        {
            List<object> result;
            List<object> acc = new List<object>();
            int size = input.Count;
            bool hasNodes = false;
            // hasAtomics starts true and is cleared by the first item that is not a node. The
            // check below therefore raises XPTY0018 only when nodes and atomic values both appear.
            bool hasAtomics = true;
            int ctx = size - 1;
            int i = 0;
            for (; i <= ctx; i += 1)
            {
                if (!(input[i] is XPathNavigator))
                {
                    throw new XPathError("XPTY0019", "path step on a non-node");
                }

                // The primary expression and its predicates are evaluated once for each input
                // node, with that node as the context item.
                EvalContext sub = c.WithItem(input[i], i + 1, size);
                var raw = primary(sub);
                var fromStep = ApplyPreds(raw, sub, preds);
                foreach (var item in fromStep)
                {
                    if (item is XPathNavigator)
                        hasNodes = true;
                    else
                        hasAtomics = false;
                }

                acc.AddRange(fromStep);
            }

            if (hasNodes && !hasAtomics)
                throw new XPathError("XPTY0018", "mixed nodes and atomic values in path");
            // Only results that contain nodes are passed through XV.DocOrder. Purely atomic
            // results keep their evaluation order.
            if (hasNodes)
                result = XV.DocOrder(acc);
            else
                result = acc;
            return result;
        }

        /// <summary>
        /// Applies predicates to a sequence that is already evaluated, using the caller's context
        /// unchanged.
        /// </summary>
        public static List<object> Filter(List<object> v, EvalContext c, params XFunc[] preds)
        {
            return ApplyPreds(v, c, preds);
        }

        /// <summary>
        /// Built-in functions call back into the engine dispatcher.
        /// </summary>
        public static List<object> Call(EvalContext c, string name, params List<object>[] args)
        {
            // Each argument sequence becomes a ValueExpr, and c.Engine.CallFunction dispatches the
            // call by name.
            List<Expr> exprs = new List<Expr>();
            foreach (List<object> a in args)
            {
                exprs.Add(new ValueExpr(a));
            }

            return c.Engine.CallFunction(name, exprs, c);
        }
    }
}
