/*
 * Expression-tree nodes for an XPath evaluator, covering ranges, unions, casts, arithmetic,
 * comparisons, location paths and function calls. Each node's Eval takes an EvalContext and
 * returns a flat List<object> sequence holding XPathNavigator nodes or atomic values; most nodes
 * atomize their operands through XV before working on them. PathExpr drives path evaluation: it
 * picks a starting sequence, evaluates each later step once per item with that item's 1-based
 * position and the sequence size, then puts node results in document order. AxisStep.Select_ walks
 * the navigator along one axis and tests each node with Matches. Namespace prefixes and function
 * calls are resolved through ctx.Engine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using static Microsoft.VisualBasic.Interaction;

namespace AlviNia.Validation
{
    // ------------------------------- AST nodes (path & others) ------------------
    internal class RangeExpr : Expr
    {
        public Expr A, B;
        public RangeExpr(Expr a, Expr b) { A = a; B = b; }
        /// <summary>
        /// Only the first atomized item of each operand is used, and an empty operand gives an
        /// empty sequence. Example: 2 to 4 yields XInteger 2, 3, 4, while 5 to 3 yields nothing
        /// because the loop condition fails at once.
        /// </summary>
        public override List<object> Eval(EvalContext ctx)
        {
            var av = XV.Atomize(A.Eval(ctx));
            var bv = XV.Atomize(B.Eval(ctx));
            var outl = new List<object>();
            if (av.Count == 0 || bv.Count == 0) return outl;
            long i1 = Convert.ToInt64(XV.ToDecimal(av[0]));
            long i2 = Convert.ToInt64(XV.ToDecimal(bv[0]));
            // Every value in the range is built up front, so a wide range creates one XInteger per
            // number.
            for (long i = i1; i <= i2; i++) outl.Add(new XInteger(i));
            return outl;
        }
    }

    internal class UnionExpr : Expr
    {
        public Expr A, B;
        public UnionExpr(Expr a, Expr b) { A = a; B = b; }
        /// <summary>
        /// Both operands are evaluated and concatenated first, then checked, then the merged list
        /// is passed to XV.DocOrder.
        /// </summary>
        public override List<object> Eval(EvalContext ctx)
        {
            var outl = new List<object>();
            outl.AddRange(A.Eval(ctx));
            outl.AddRange(B.Eval(ctx));
            // Any non-navigator item from either side raises XPTY0004, even if the other side
            // holds only nodes.
            foreach (var o in outl) if (!(o is XPathNavigator)) throw new XPathError("XPTY0004", "union of non-nodes");
            return XV.DocOrder(outl);
        }
    }

    internal class CastExpr : Expr
    {
        public Expr E;
        public string TypeName;
        public bool Optional_, Castable;
        public CastExpr(Expr e, string tn, bool opt, bool castable) { E = e; TypeName = tn; Optional_ = opt; Castable = castable; }
        /// <summary>
        /// Castable switches between returning a boolean (castable as) and returning the converted
        /// value (cast as); Optional_ decides how an empty operand is treated in both modes.
        /// </summary>
        public override List<object> Eval(EvalContext ctx)
        {
            var v = XV.Atomize(E.Eval(ctx));
            if (Castable)
            {
                // For castable, an empty operand reports Optional_ and more than one item is never
                // castable.
                if (v.Count == 0)
                    return XV.One(Optional_);
                if (v.Count > 1) return XV.One(false);
                // The converted value is discarded; only whether XV.CastTo throws XPathError
                // decides the answer, and other exception types still propagate.
                try { XV.CastTo(v[0], TypeName); return XV.One(true); }
                catch (XPathError ex) { ProjectData.SetProjectError(ex); var ex2 = ex; var r = XV.One(false); ProjectData.ClearProjectError(); return r; }
            }
            // For cast, an empty operand yields an empty sequence when Optional_ is set and
            // XPTY0004 otherwise.
            if (v.Count == 0)
            {
                if (Optional_) return new List<object>();
                throw new XPathError("XPTY0004", "empty sequence in cast");
            }
            if (v.Count > 1) throw new XPathError("XPTY0004", "sequence in cast");
            return new List<object> { XV.CastTo(v[0], TypeName) };
        }
    }

    internal class ArithExpr : Expr
    {
        public string Op;
        public Expr A, B;
        public ArithExpr(string op, Expr a, Expr b) { Op = op; A = a; B = b; }
        public override List<object> Eval(EvalContext ctx)
        {
            // Unary minus uses only A and keeps the numeric kind: a double stays double, an
            // XInteger is rebuilt with its negated Value (5 becomes -5), and anything else is
            // negated as decimal.
            if (Op == "neg")
            {
                var v = XV.Atomize(A.Eval(ctx));
                if (v.Count == 0) return v;
                var n = XV.NumericOperand(v[0]);
                var o = new List<object>();
                if (n is double) o.Add(-Conversions.ToDouble(n));
                else if (n is XInteger) o.Add(new XInteger(decimal.Negate(((XInteger)n).Value)));
                else o.Add(decimal.Negate(Conversions.ToDecimal(n)));
                return o;
            }
            var av = XV.Atomize(A.Eval(ctx));
            var bv = XV.Atomize(B.Eval(ctx));
            // The empty check comes before the cardinality check, so () + (1, 2) returns an empty
            // sequence rather than raising XPTY0004.
            if (av.Count == 0 || bv.Count == 0) return new List<object>();
            if (av.Count > 1 || bv.Count > 1) throw new XPathError("XPTY0004", "arithmetic on sequence");
            // Each operand is converted by XV.NumericOperand before XV.Arith applies Op to the
            // pair.
            return XV.One(XV.Arith(Op, XV.NumericOperand(av[0]), XV.NumericOperand(bv[0])));
        }
    }

    internal class CompareExpr : Expr
    {
        public string Op;
        public bool ValueComp;
        public Expr A, B;
        public CompareExpr(string op, bool valueComp, Expr a, Expr b) { Op = op; ValueComp = valueComp; A = a; B = b; }
        public override List<object> Eval(EvalContext ctx)
        {
            var av = XV.Atomize(A.Eval(ctx));
            var bv = XV.Atomize(B.Eval(ctx));
            // ValueComp selects the single-item comparison; an empty side makes the result empty,
            // and otherwise the first atomized item of each side is compared.
            if (ValueComp)
            {
                if (av.Count == 0 || bv.Count == 0) return new List<object>();
                return XV.One(XV.CompareValues(Op, av[0], bv[0], false));
            }
            // General comparison is existential over all pairs and stops at the first pair that
            // satisfies Op. Example: (1, 2) = (2, 3) is true through the pair 2 and 2, and an
            // empty side gives false.
            foreach (var x in av)
                foreach (var y in bv)
                    if (XV.CompareValues(Op, x, y, true)) return XV.One(true);
            return XV.One(false);
        }
    }

    internal class AxisStep
    {
        /// <summary>
        /// TestKind "kind" means a kind test whose kind is in Local; any other value means a name
        /// test on Local and Prefix, where "*" is a wildcard.
        /// </summary>
        public string Axis, TestKind, Local, Prefix;
        public List<Expr> Preds = new List<Expr>();
        public AxisStep(string axis, string testKind, string local, string prefix) { Axis = axis; TestKind = testKind; Local = local; Prefix = prefix; }
        public static AxisStep DescOrSelfNode() { return new AxisStep("descendant-or-self", "kind", "node", ""); }

        /// <summary>
        /// Select_ returns these axes nearest-first, so predicates see that order; EvalStep
        /// re-sorts into document order only after the predicates, which is why ancestor::*[1]
        /// picks the closest ancestor element.
        /// </summary>
        public bool IsReverse
        {
            get
            {
                return Axis == "parent" || Axis == "ancestor" || Axis == "ancestor-or-self" || Axis == "preceding-sibling" || Axis == "preceding";
            }
        }

        public bool Matches(XPathNavigator n, EvalContext ctx)
        {
            var t = n.NodeType;
            // Kind tests look only at node type; text() also accepts whitespace and
            // significant-whitespace nodes.
            if (TestKind == "kind")
            {
                switch (Local)
                {
                    case "node":
                        return true;
                    case "text":
                        return t == XPathNodeType.Text || t == XPathNodeType.Whitespace || t == XPathNodeType.SignificantWhitespace;
                    case "comment":
                        return t == XPathNodeType.Comment;
                    case "processing-instruction":
                        return t == XPathNodeType.ProcessingInstruction;
                    case "element":
                        return t == XPathNodeType.Element;
                    case "attribute":
                        return t == XPathNodeType.Attribute;
                    case "document-node":
                        return t == XPathNodeType.Root;
                    default:
                        return false;
                }
            }
            // A name test matches only the principal node type: attributes on the attribute axis,
            // elements on every other axis.
            var principal = Axis == "attribute" ? XPathNodeType.Attribute : XPathNodeType.Element;
            if (t != principal) return false;
            if (Local != "*" && n.LocalName != Local) return false;
            if (Prefix == "*") return true;
            string uri = "";
            // A prefix is resolved through the engine only when present, so an unprefixed name
            // compares against the empty namespace URI.
            if (Prefix != "") uri = ctx.Engine.ResolvePrefix(Prefix);
            if (Local == "*" && Prefix == "*") return true;
            // A bare * with no prefix matches elements or attributes in any namespace; only a
            // named, unprefixed test is limited to no namespace.
            if (Local == "*" && Prefix == "") return true;
            return n.NamespaceURI == uri;
        }

        public List<object> Select_(XPathNavigator ctxNode, EvalContext ctx)
        {
            // Results are clones, so the working navigator can keep moving without changing nodes
            // already collected.
            var outl = new List<object>();
            switch (Axis)
            {
                case "child":
                    {
                        // Cloning keeps the caller's navigator at the context node.
                        var n = ctxNode.Clone();
                        if (n.MoveToFirstChild())
                        {
                            do { if (Matches(n, ctx)) outl.Add(n.Clone()); }
                            while (n.MoveToNext());
                        }
                        break;
                    }

                case "attribute":
                    {
                        var n = ctxNode.Clone();
                        if (n.MoveToFirstAttribute())
                        {
                            do { if (Matches(n, ctx)) outl.Add(n.Clone()); }
                            while (n.MoveToNextAttribute());
                        }
                        break;
                    }

                case "self":
                    {
                        if (Matches(ctxNode, ctx)) outl.Add(ctxNode.Clone());
                        break;
                    }

                case "parent":
                    {
                        var n = ctxNode.Clone();
                        // n is already a private clone here, so it is added without another copy.
                        if (n.MoveToParent() && Matches(n, ctx)) outl.Add(n);
                        break;
                    }

                case "ancestor":
                case "ancestor-or-self":
                    {
                        var n = ctxNode.Clone();
                        if (Axis == "ancestor-or-self" && Matches(n, ctx)) outl.Add(n.Clone());
                        // Ancestors are collected from the parent up to the root, nearest first.
                        while (n.MoveToParent())
                        {
                            if (Matches(n, ctx)) outl.Add(n.Clone());
                        }

                        break;
                    }

                case "descendant":
                case "descendant-or-self":
                    {
                        if (Axis == "descendant-or-self" && Matches(ctxNode, ctx)) outl.Add(ctxNode.Clone());
                        if (ctxNode.NodeType == XPathNodeType.Root || ctxNode.NodeType == XPathNodeType.Element)
                        {
                            var it = ctxNode.SelectDescendants(XPathNodeType.All, false);
                            while (it.MoveNext())
                            {
                                if (Matches(it.Current, ctx)) outl.Add(it.Current.Clone());
                            }
                        }

                        break;
                    }

                case "following-sibling":
                    {
                        // An attribute context has no siblings, so the result stays empty.
                        if (ctxNode.NodeType == XPathNodeType.Attribute) break;
                        var n = ctxNode.Clone();
                        while (n.MoveToNext())
                        {
                            if (Matches(n, ctx)) outl.Add(n.Clone());
                        }

                        break;
                    }

                case "preceding-sibling":
                    {
                        if (ctxNode.NodeType == XPathNodeType.Attribute) break;
                        var n = ctxNode.Clone();
                        while (n.MoveToPrevious())
                        {
                            if (Matches(n, ctx)) outl.Add(n.Clone());
                        }

                        break;
                    }

                case "following":
                case "preceding":
                    {
                        // Both axes scan every node below the root in document order and filter
                        // out ancestors or descendants of the context node.
                        var root = ctxNode.Clone();
                        root.MoveToRoot();
                        var it = root.SelectDescendants(XPathNodeType.All, false);
                        var all = new List<object>();
                        var anchor = ctxNode.Clone();
                        // For an attribute or namespace context, the owner element is the cutoff
                        // point for preceding.
                        if (anchor.NodeType == XPathNodeType.Attribute || anchor.NodeType == XPathNodeType.Namespace) anchor.MoveToParent();
                        {
                            while (it.MoveNext())
                            {
                                var n = it.Current;
                                // preceding stops at the anchor and drops ancestors of the context
                                // node; following keeps nodes after the context node that are not
                                // inside it.
                                if (Axis == "preceding")
                                {
                                    if (n.IsSamePosition(anchor)) break;
                                    if (Matches(n, ctx) && !n.IsDescendant(ctxNode)) all.Add(n.Clone());
                                }
                                else if (n.ComparePosition(ctxNode) == XmlNodeOrder.After && !ctxNode.IsDescendant(n) && Matches(n, ctx)) all.Add(n.Clone());
                            }
                        }

                        // Reversing puts preceding nodes nearest-first, like the other reverse
                        // axes.
                        if (Axis == "preceding") all.Reverse();
                        outl.AddRange(all);
                        break;
                    }

                default:
                    {
                        // Any axis name not handled above fails here with XPST0010.
                        throw new XPathError("XPST0010", "axis not supported: " + Axis);
                    }
            }

            return outl;
        }
    }

    internal class FilterStep
    {
        /// <summary>
        /// A non-axis step: a primary expression whose result is narrowed by its predicates.
        /// </summary>
        public Expr Primary;
        public List<Expr> Preds = new List<Expr>();
        public FilterStep(Expr p) { Primary = p; }
    }

    internal class PathExpr : Expr
    {
        public bool Absolute;
        /// <summary>
        /// Each entry is an AxisStep or a FilterStep; EvalStep casts to FilterStep whenever it is
        /// not an AxisStep.
        /// </summary>
        public List<object> Steps = new List<object>();
        public PathExpr() { }

        public override List<object> Eval(EvalContext ctx)
        {
            List<object> current;
            int start = 0;
            // An absolute path starts from the document root of the context node, and a bare "/"
            // returns that root alone.
            if (Absolute)
            {
                var cn = ctx.Item as XPathNavigator;
                if (cn == null) throw new XPathError("XPDY0050", "context item is not a node");
                var root = cn.Clone();
                root.MoveToRoot();
                current = new List<object> { root };
                if (Steps.Count == 0) return current;
            }
            else
            {
                // A relative path evaluates its first step against the caller's context as-is, so
                // that step may yield atomic values; later steps need node inputs.
                current = EvalStep(Steps[0], ctx);
                start = 1;
            }

            for (int s = start; s <= Steps.Count - 1; s++)
            {
                var next = new List<object>();
                int size = current.Count;
                bool allNodes = true, anyNode = false;
                for (int i = 0; i <= current.Count - 1; i++)
                {
                    var it = current[i];
                    if (!(it is XPathNavigator)) throw new XPathError("XPTY0019", "path step on a non-node");
                    // Each input item gets its own context with a 1-based position i + 1 and the
                    // input size.
                    var sub = EvalStep(Steps[s], ctx.WithItem(it, i + 1, size));
                    foreach (var o in sub) { if (o is XPathNavigator) anyNode = true; else allNodes = false; }
                    next.AddRange(sub);
                }

                // A step's combined output must be all nodes or all atomic values. Node results
                // are put in document order, while atomic results keep evaluation order.
                if (anyNode && !allNodes) throw new XPathError("XPTY0018", "mixed nodes and atomic values in path");
                if (anyNode) next = XV.DocOrder(next);
                current = next;
            }

            return current;
        }

        /// <summary>
        /// Predicates are applied one after another, each working on the previous result.
        /// </summary>
        private List<object> EvalStep(object st, EvalContext ctx)
        {
            if (st is AxisStep)
            {
                var a = (AxisStep)st;
                var cn = ctx.Item as XPathNavigator;
                if (cn == null) throw new XPathError("XPTY0020", "axis step on a non-node");
                List<object> res = a.Select_(cn, ctx);
                foreach (var pr in a.Preds)
                    res = XV.ApplyPredicate(res, pr, ctx);
                if (a.IsReverse && res.Count > 1) res = XV.DocOrder(res);
                return res;
            }
            else
            {
                var f = (FilterStep)st;
                List<object> res = f.Primary.Eval(ctx);
                foreach (var pr in f.Preds)
                    res = XV.ApplyPredicate(res, pr, ctx);
                return res;
            }
        }
    }

    internal class CallExpr : Expr
    {
        public string Name;
        public List<Expr> Args;
        public CallExpr(string name, List<Expr> args) { Name = name; Args = args; }
        public override List<object> Eval(EvalContext ctx)
        {
            // Arguments are passed as unevaluated expressions, so the engine decides how and when
            // to evaluate them.
            return ctx.Engine.CallFunction(Name, Args, ctx);
        }
    }
}
