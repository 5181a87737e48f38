/*
 * Finds the nodes that a rule-context pattern matches by testing candidates rather than by
 * selecting from the root. The context is split on top-level "|" and each part is anchored with
 * "//" unless it already starts with "/". The result is parsed once and kept in a static cache
 * shared under a lock. Every element under root, and its attributes when the text contains "@", is
 * then checked by walking the pattern's steps right to left up the ancestor chain. Nodes whose
 * location is already in handled are skipped. Constructs this walk cannot judge rethrow the
 * original XPathError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic;
using System.Xml;
using System.Xml.XPath;

namespace AlviNia.Validation
{
    internal sealed class PatternMatcher
    {
        /// <summary>
        /// Keyed by the raw context text. Entries are never removed.
        /// </summary>
        private static readonly Dictionary<string, Expr> Cache = new Dictionary<string, Expr>();
        private static readonly object CacheLock = new object();
        private PatternMatcher()
        {
        }
        public static List<object> MatchRemaining(string contextText, XPathNavigator root, Dictionary<string, bool> handled, EvalContext baseCtx, XPathError original)
        {
            List<object> result;
            XPathNodeIterator it;
            global::System.Xml.XPath.XPathNavigator n;
            bool hasAttr;
            Expr pat;
            // Numeric predicates, position() and last() depend on a node's position among its
            // siblings, which this ancestor walk does not track, so they are refused at the start.
            if (global::System.Text.RegularExpressions.Regex.IsMatch(contextText, "\\[\\s*\\d+\\s*\\]|position\\s*\\(|last\\s*\\("))
            {
                throw original;
            }

            pat = PatternOf(contextText);
            hasAttr = contextText.Contains("@");
            result = new List<object>();
            // The true argument includes root itself when root is an element.
            it = root.SelectDescendants(XPathNodeType.Element, true);
            while (it.MoveNext())
            {
                n = it.Current.Clone();
                TryNode(pat, n, handled, baseCtx, result, original);
                if (hasAttr)
                {
                    global::System.Xml.XPath.XPathNavigator an;
                    an = n.Clone();
                    if (an.MoveToFirstAttribute())
                    {
                        do
                        {
                            TryNode(pat, an.Clone(), handled, baseCtx, result, original);
                        }
                        while (an.MoveToNextAttribute());
                    }
                }
            }

            return result;
        }
        private static void TryNode(Expr pat, XPathNavigator n, Dictionary<string, bool> handled, EvalContext baseCtx, List<object> res, XPathError original)
        {
            // Nodes already reported under the same location string are neither tested nor added
            // again.
            if (!handled.ContainsKey(SchematronRunner.LocationOf(n)))
            {
                try
                {
                    if (Matches(pat, n, baseCtx, original))
                    {
                        res.Add(n);
                    }
                }
                catch (XPathError ex)
                {
                    // The comparison is by reference. Only the sentinel error escapes; any other
                    // XPathError raised while testing this node counts as no match.
                    if ((object)ex == (object)original)
                    {
                        throw;
                    }
                }
            }
        }
        private static Expr PatternOf(string context)
        {
            Expr e;
            List<string> parts;
            int depth, s, i;
            char qc, c;
            string p;
            StringBuilder sb;
            object _lock;
            _lock = CacheLock;
            lock (_lock)
            {
                if (Cache.TryGetValue(context, out e))
                {
                    return e;
                }

                parts = new List<string>();
                depth = 0;
                qc = '\0'; s = 0;
                var loopTo = (context.Length - 1);
                for (i = 0; i <= loopTo; i++)
                {
                    c = context[i];
                    // Inside a quoted literal, only the matching closing quote is significant, so
                    // "|", brackets and parentheses in strings are ignored.
                    if (qc != '\0')
                    {
                        if (c == qc)
                        {
                            qc = '\0';
                        }
                    }
                    else if (c == '\'' || c == '"')
                    {
                        qc = c;
                    }
                    else if (c == '(' || c == '[')
                    {
                        depth = depth + 1;
                    }
                    else if (c == ')' || c == ']')
                    {
                        depth = depth - 1;
                    }
                    else if (c == '|' && depth == 0)
                    {
                        parts.Add(context.Substring(startIndex: s, length: i - s));
                        s = i + 1;
                    }
                }
                parts.Add(context.Substring(s));
                sb = new StringBuilder();
                using (var enumerator = parts.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        p = enumerator.Current.Trim();
                        // Relative parts may match at any depth. For example, "a/b | /c" becomes
                        // "//a/b | /c".
                        if (!p.StartsWith("/"))
                        {
                            p = "//" + p;
                        }

                        if (sb.Length > 0)
                        {
                            sb.Append(" | ");
                        }

                        sb.Append(p);
                    }
                }

                e = Parser.Parse(sb.ToString());
                Cache[context] = e;
                return e;
            }
        }
        private static bool Matches(Expr e, XPathNavigator n, EvalContext ctx, XPathError original)
        {
            bool r;
            UnionExpr u;
            if (e is UnionExpr)
            {
                u = (UnionExpr)e;
                // A union matches if either branch matches, and the left branch is tried first.
                r = Matches(u.A, n, ctx, original) || Matches(u.B, n, ctx, original);
            }
            else if (e is ParenExpr)
            {
                return Matches(((ParenExpr)e).E, n, ctx, original);
            }
            else if (e is PathExpr)
            {
                var pe = (PathExpr)e;
                // Matching starts at the last step, which must fit the candidate node itself.
                r = MatchStep(pe, pe.Steps.Count - 1, n, ctx, original);
            }
            else
            {
                throw original;
            }

            return r;
        }
        private static bool IsDescMarker(object o)
        {
            AxisStep a;
            a = o as AxisStep;
            return a != null && a.Axis == "descendant-or-self" && a.TestKind == "kind" && a.Local == "node" && a.Preds.Count == 0;
        }
        private static bool MatchStep(PathExpr p, int i, XPathNavigator n, EvalContext ctx, XPathError original)
        {
            AxisStep st;
            XPathNavigator m;
            XPathNavigator up;
            if (i < 0)
            {
                // Once every step has been consumed, a relative path succeeds wherever it stands,
                // but an absolute path must have reached the document root.
                return !p.Absolute || n.NodeType == XPathNodeType.Root;
            }

            st = p.Steps[i] as AxisStep;
            if (st == null)
            {
                throw original;
            }

            // The descendant-or-self::node() step is tried against the current node and then each
            // ancestor. For "//a/b" on a b whose parent is a, the remaining steps are satisfied
            // when the climb reaches the root node.
            if (IsDescMarker(st))
            {
                m = n.Clone();
                do
                {
                    if (MatchStep(p, i - 1, m, ctx, original))
                    {
                        return true;
                    }
                }
                while (m.MoveToParent());
                return false;
            }

            // Only the child and attribute axes can be inverted as a single move to the parent.
            if (st.Axis != "child" && st.Axis != "attribute")
            {
                throw original;
            }

            if (st.Matches(n, ctx) == false)
            {
                return false;
            }

            foreach (var pr in st.Preds)
            {
                // Each predicate sees n as the only item, at position 1 of size 1. A single
                // numeric result would be a positional test, so it is refused instead of being
                // treated as a boolean.
                var rr = pr.Eval(ctx.WithItem(n, 1, 1));
                if (rr.Count == 1)
                {
                    if (rr[0] is XInteger || rr[0] is decimal || rr[0] is double)
                    {
                        throw original;
                    }
                }

                if (XV.EBV(rr) == false)
                {
                    return false;
                }
            }

            // The step before this one must match the parent. A node with no parent cannot satisfy
            // it.
            up = n.Clone();
            if (up.MoveToParent() == false)
            {
                return false;
            }

            return MatchStep(p, i - 1, up, ctx, original);
        }
    }
}
