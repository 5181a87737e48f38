/*
 * Turns an XPath expression string into a tree of Expr nodes, and defines how several of those
 * nodes evaluate. Parser.Parse gets tokens from Lexer.Tokenize and reads them by recursive
 * descent, with one method per precedence level; each level calls the next tighter one, and all of
 * them share the token list T and the cursor P. Path syntax becomes PathExpr objects whose Steps
 * hold AxisStep and FilterStep entries. Every evaluator class turns an EvalContext into a
 * List<object> sequence. For, some and every bind their variables by passing an extended context
 * from WithVar, and VarExpr reads them back through Vars.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
namespace AlviNia.Validation
{
    class Parser
    {
        /// <summary>
        /// Token list for the current parse, filled from Lexer.Tokenize in Parse. Every method
        /// reads it only through Cur and Peek.
        /// </summary>
        List<Tok> T;
        /// <summary>
        /// Cursor into T. Each parse method advances it past exactly the tokens it consumes, so the
        /// next method starts on its own first token.
        /// </summary>
        int P;
        /// <summary>
        /// Names that count as kind tests when followed by "(". They are parsed as node tests, such
        /// as node() or element(a), and not as function calls.
        /// </summary>
        static readonly string[] KindTests = new string[] { "node", "text", "comment", "processing-instruction", "element", "attribute", "document-node", "schema-element", "schema-attribute" };
        public Parser()
        {
            // Parse sets the cursor again, so this only gives a fresh Parser a defined start.
            this.P = 0;
        }

        public static Expr Parse(string s)
        {
            var p = new Parser();
            p.T = Lexer.Tokenize(s);
            p.P = 0;
            // Parsing starts at the loosest level. It allows a comma sequence at the top, so "1,
            // 2" yields a SeqExpr.
            var e = p.ParseExpr();
            // After a full expression the cursor must sit on the "eof" token. Input with
            // leftovers, such as "1 2", stops after "1" and is rejected here with XPST0003.
            if ((p.Cur.Kind ?? "") != (("eof") ?? ""))
                throw new XPathError("XPST0003", "unexpected token " + p.Cur.ToString() + " in " + s);
            return e;
        }

        Tok Cur
        {
            get
            {
                // There is no bounds check. This relies on the cursor never moving past the last
                // token.
                return T[P];
            }
        }

        Tok Peek(int k)
        {
            // Looking past the end returns the last token, so lookahead near the end of input
            // cannot index out of range.
            if (P + k < T.Count)
                return T[P + k];
            return T[T.Count - 1];
        }

        bool IsSym(string s)
        {
            // The ?? "" guards let a null Kind or Text compare as empty instead of throwing.
            return (Cur.Kind ?? "") == (("sym") ?? "") && (Cur.Text ?? "") == (s ?? "");
        }

        bool IsName(string s)
        {
            return (Cur.Kind ?? "") == (("name") ?? "") && (Cur.Text ?? "") == (s ?? "");
        }

        void Expect(string s)
        {
            if (!IsSym(s))
                throw new XPathError("XPST0003", "expected '" + s + "' but found " + Cur.ToString());
            // The symbol is consumed only when it matches. On a mismatch the cursor stays put and
            // the error reports the token that was found.
            P += 1;
        }

        Expr ParseExpr()
        {
            Expr e;
            var first = ParseExprSingle();
            // A lone expression is returned as itself. A SeqExpr is built only when at least one
            // comma follows, so "a" and "(a)" never gain an extra sequence wrapper.
            if (!IsSym(","))
            {
                e = first;
            }
            else
            {
                var items = new List<Expr>();
                items.Add(first);
                while (IsSym(","))
                {
                    P += 1;
                    items.Add(ParseExprSingle());
                }
                e = new SeqExpr(items);
            }
            return e;
        }

        Expr ParseExprSingle()
        {
            Expr e;
            // "for", "some" and "every" act as keywords only when the next token is a variable.
            // Without one, such as in a path step named for, the input falls through to ParseOr
            // and is read as an ordinary name.
            if ((Cur.Kind ?? "") == (("name") ?? "") && ((Cur.Text ?? "") == (("every") ?? "") || (Cur.Text ?? "") == (("some") ?? "") || (Cur.Text ?? "") == (("for") ?? "")) && (Peek(1).Kind ?? "") == (("var") ?? ""))
            {
                var kind = Cur.Text;
                P += 1;
                var names = new List<string>();
                var srcs = new List<Expr>();
                // Reads one or more "$name in source" clauses separated by commas. Each source is
                // a single expression, so the comma ends a clause instead of building a sequence.
                for (; ; )
                {
                    if ((Cur.Kind ?? "") != (("var") ?? ""))
                        throw new XPathError("XPST0003", "variable expected");
                    names.Add(Cur.Text);
                    P += 1;
                    if (!IsName("in"))
                        throw new XPathError("XPST0003", "'in' expected");
                    P += 1;
                    // A source may itself be a for, if or quantified expression, because
                    // ParseExprSingle is recursive.
                    srcs.Add(ParseExprSingle());
                    if (!IsSym(","))
                        break;
                    P += 1;
                }
                if ((kind ?? "") == (("for") ?? ""))
                {
                    if (!IsName("return"))
                        throw new XPathError("XPST0003", "'return' expected");
                    P += 1;
                    e = new ForExpr(names, srcs, ParseExprSingle());
                }
                else
                {
                    if (!IsName("satisfies"))
                        throw new XPathError("XPST0003", "'satisfies' expected");
                    P += 1;
                    // Some and every share QuantExpr, and only the bool flag tells them apart. For
                    // example, "every $x in A satisfies B" gives Every = true.
                    e = new QuantExpr((kind ?? "") == (("every") ?? ""), names, srcs, ParseExprSingle());
                }
            }
            else if (IsName("if") && (Peek(1).Kind ?? "") == (("sym") ?? "") && (Peek(1).Text ?? "") == (("(") ?? ""))
            {
                P += 1;
                Expect("(");
                // The condition uses ParseExpr, so a comma list inside the parentheses is allowed.
                // The branches use ParseExprSingle.
                var c = ParseExpr();
                Expect(")");
                if (!IsName("then"))
                    throw new XPathError("XPST0003", "'then' expected");
                P += 1;
                var a = ParseExprSingle();
                if (!IsName("else"))
                    throw new XPathError("XPST0003", "'else' expected");
                P += 1;
                var b = ParseExprSingle();
                e = new IfExpr(c, a, b);
            }
            else
            {
                e = ParseOr();
            }
            return e;
        }

        Expr ParseOr()
        {
            // Left-associative: "a or b or c" builds LogicExpr(LogicExpr(a, b), c). The false flag
            // marks or.
            var l = ParseAnd();
            while (IsName("or"))
            {
                P += 1;
                l = new LogicExpr(false, l, ParseAnd());
            }
            return l;
        }

        Expr ParseAnd()
        {
            var l = ParseComparison();
            while (IsName("and"))
            {
                P += 1;
                // The same loop shape as ParseOr, with true marking and. Because ParseOr calls
                // this level, and binds tighter than or.
                l = new LogicExpr(true, l, ParseComparison());
            }
            return l;
        }

        Expr ParseComparison()
        {
            Expr e;
            var l = ParseRange();
            // Only one comparison is taken, with no loop, so "a = b = c" parses "a = b" and leaves
            // "= c" for the caller. The top-level eof check then rejects it.
            if ((Cur.Kind ?? "") == (("sym") ?? "") && ((Cur.Text ?? "") == (("=") ?? "") || (Cur.Text ?? "") == (("!=") ?? "") || (Cur.Text ?? "") == (("<") ?? "") || (Cur.Text ?? "") == (("<=") ?? "") || (Cur.Text ?? "") == ((">") ?? "") || (Cur.Text ?? "") == ((">=") ?? "")))
            {
                var op = Cur.Text;
                P += 1;
                // General comparisons keep their symbol and pass false as the second argument.
                e = new CompareExpr(op, false, l, ParseRange());
            }
            else if ((Cur.Kind ?? "") == (("name") ?? "") && ((Cur.Text ?? "") == (("eq") ?? "") || (Cur.Text ?? "") == (("ne") ?? "") || (Cur.Text ?? "") == (("lt") ?? "") || (Cur.Text ?? "") == (("le") ?? "") || (Cur.Text ?? "") == (("gt") ?? "") || (Cur.Text ?? "") == (("ge") ?? "")))
            {
                // Value comparisons are stored under the matching symbol with true as the second
                // argument. For example, "lt" becomes "<" with true.
                string s;
                switch (Cur.Text ?? "")
                {
                    case "ne":
                        {
                            s = ("!=");
                            break;
                        }

                    case "lt":
                        {
                            s = ("<");
                            break;
                        }

                    case "le":
                        {
                            s = ("<=");
                            break;
                        }

                    case "gt":
                        {
                            s = ((">"));
                            break;
                        }

                    case "ge":
                        {
                            s = ((">="));
                            break;
                        }

                    // Only "eq" reaches here, because the enclosing condition admits just the six
                    // value-comparison names and the other five have their own cases.
                    default:
                        {
                            s = ("=");
                            break;
                        }
                }
                var op = s;
                P += 1;
                e = new CompareExpr(op, true, l, ParseRange());
            }
            else
            {
                e = l;
            }
            return e;
        }

        Expr ParseRange()
        {
            Expr e;
            var a = ParseAdditive();
            // Range is non-associative: only one "to" is taken, and both bounds are additive
            // expressions. For example, "1 to 2 + 3" gives RangeExpr(1, 2 + 3).
            if (IsName("to"))
            {
                P += 1;
                e = new RangeExpr(a, ParseAdditive());
            }
            else
            {
                e = a;
            }
            return e;
        }

        Expr ParseAdditive()
        {
            var l = ParseMultiplicative();
            while ((Cur.Kind ?? "") == (("sym") ?? "") && ((Cur.Text ?? "") == (("+") ?? "") || (Cur.Text ?? "") == (("-") ?? "")))
            {
                var op = Cur.Text;
                P += 1;
                // Left-associative: "a - b - c" is ((a - b) - c). The operator text "+" or "-" is
                // stored as it is.
                l = new ArithExpr(op, l, ParseMultiplicative());
            }
            return l;
        }

        Expr ParseMultiplicative()
        {
            var l = ParseUnion();
            // && binds tighter than || in C#, so this reads as either the "*" symbol or one of the
            // names div, mod or idiv. The names are operators only in this position, after a
            // complete operand.
            while ((Cur.Kind ?? "") == (("sym") ?? "") && (Cur.Text ?? "") == (("*") ?? "") || (Cur.Kind ?? "") == (("name") ?? "") && ((Cur.Text ?? "") == (("div") ?? "") || (Cur.Text ?? "") == (("mod") ?? "") || (Cur.Text ?? "") == (("idiv") ?? "")))
            {
                var op = Cur.Text;
                P += 1;
                // Operands come from ParseUnion, so in this grammar a union such as "a | b" binds
                // tighter than "*".
                l = new ArithExpr(op, l, ParseUnion());
            }
            return l;
        }

        Expr ParseUnion()
        {
            var l = ParseCast();
            // "|" and the name "union" build the same node, chained to the left.
            while (IsSym("|") || IsName("union"))
            {
                P += 1;
                l = new UnionExpr(l, ParseCast());
            }
            return l;
        }

        Expr ParseCast()
        {
            Expr e;
            var o = ParseUnary();
            // "cast" counts only when the name "as" comes next. Both tokens are consumed together
            // by the P += 2 that follows.
            if (IsName("cast") && (Peek(1).Kind ?? "") == (("name") ?? "") && (Peek(1).Text ?? "") == (("as") ?? ""))
            {
                P += 2;
                // Any token except eof is accepted as the type name, and its text is stored
                // unchecked. A trailing "?" sets the optional flag.
                if ((Cur.Kind ?? "") == (("eof") ?? ""))
                    throw new XPathError("XPST0003", "type name expected, found " + Cur.ToString());
                var type = Cur.Text;
                P += 1;
                var opt = false;
                if (IsSym("?"))
                {
                    opt = true;
                    P += 1;
                }
                e = new CastExpr(o, type, opt, false);
            }
            else if (IsName("castable") && (Peek(1).Kind ?? "") == (("name") ?? "") && (Peek(1).Text ?? "") == (("as") ?? ""))
            {
                // Mirrors the cast branch. The only difference is the final true argument, which
                // marks castable.
                P += 2;
                if ((Cur.Kind ?? "") == (("eof") ?? ""))
                    throw new XPathError("XPST0003", "type name expected, found " + Cur.ToString());
                var type = Cur.Text;
                P += 1;
                var opt = false;
                if (IsSym("?"))
                {
                    opt = true;
                    P += 1;
                }
                e = new CastExpr(o, type, opt, true);
            }
            else
            {
                e = o;
            }
            return e;
        }

        Expr ParseUnary()
        {
            Expr e;
            if (IsSym("-"))
            {
                P += 1;
                // Negation is an ArithExpr named "neg" with no right operand. The recursion lets
                // "--1" nest two negations.
                e = new ArithExpr("neg", ParseUnary(), null);
            }
            else if (IsSym("+"))
            {
                P += 1;
                // A unary plus adds no node. "+x" parses exactly as "x".
                e = ParseUnary();
            }
            else
            {
                e = ParsePath();
            }
            return e;
        }

        // ---- path expressions ----
        Expr ParsePath()
        {
            // Local result variable that shares the method's name. Each branch below sets it once.
            Expr ParsePath = default;
            if (IsSym("/"))
            {
                P += 1;
                // A lone "/" is valid by itself. Steps are parsed only when the next token can
                // begin one, so "/" followed by ")" or eof gives an absolute path with no steps.
                if (StartsStep())
                {
                    var pe = new PathExpr();
                    pe.Absolute = true;
                    ParseRelative(pe);
                    ParsePath = pe;
                }
                else
                {
                    var pe = new PathExpr();
                    pe.Absolute = true;
                    ParsePath = pe;
                }
            }
            else if (IsSym("//"))
            {
                P += 1;
                var pe = new PathExpr();
                pe.Absolute = true;
                // A leading "//" is stored as an absolute path whose first step is a
                // descendant-or-self node step, ahead of the steps that follow.
                pe.Steps.Add(AxisStep.DescOrSelfNode());
                ParseRelative(pe);
                ParsePath = pe;
            }
            else
            {
                var pe = new PathExpr();
                ParseRelative(pe);
                // A relative "path" that is only a primary with no predicates is unwrapped. For
                // example, "1" or "f(x)" returns the LiteralExpr or CallExpr itself instead of a
                // one-step PathExpr.
                if (pe.Steps.Count == 1 && pe.Steps[0] is FilterStep fs && fs.Preds.Count == 0)
                    ParsePath = fs.Primary;
                else
                    ParsePath = pe;
            }
            return ParsePath;
        }

        bool StartsStep()
        {
            var t = Cur;
            bool StartsStep;
            // Used only after a leading "/" to decide whether a relative path follows. Names,
            // variables, literals, "@", ".", "..", "*" and "(" can each begin a step. Anything
            // else ends the path.
            switch ((t.Kind ?? ""))
            {
                case "name":
                case "var":
                case "str":
                case "int":
                case "dec":
                case "dbl":
                    {
                        StartsStep = true;
                        break;
                    }

                case "sym":
                    {
                        StartsStep = ((t.Text ?? "")) == ((("@") ?? "")) || ((t.Text ?? "")) == (((".") ?? "")) || ((t.Text ?? "")) == ((("..") ?? "")) || ((t.Text ?? "")) == ((("*") ?? "")) || ((t.Text ?? "")) == ((("(") ?? ""));
                        break;
                    }

                default:
                    {
                        StartsStep = false;
                        break;
                    }
            }
            return StartsStep;
        }

        void ParseRelative(PathExpr pe)
        {
            pe.Steps.Add(ParseStep());
            // Steps keep being read while "/" or "//" separates them. For "a//b" the Steps list
            // becomes a, descendant-or-self node, b.
            while (IsSym("/") || IsSym("//"))
            {
                if (IsSym("//"))
                    pe.Steps.Add(AxisStep.DescOrSelfNode());
                P += 1;
                pe.Steps.Add(ParseStep());
            }
        }

        // name[(] is treated as a node test only in a kind axis
        // (e.g. node(), element(), document-node()); otherwise it is a
        // primary expression (function call) that may be followed by
        // predicates, e.g. boolean(.)[1].
        object ParseStep()
        {
            object ParseStep = default;
            var t = Cur;
            var paren = (Peek(1).Kind ?? "") == (("sym") ?? "") && (Peek(1).Text ?? "") == (("(") ?? "");
            if ((t.Kind ?? "") == (("sym") ?? "") && (t.Text ?? "") == (("..") ?? ""))
            {
                P += 1;
                // ".." is the shorthand for a parent-axis node() step, and it can still take
                // predicates.
                var st = new AxisStep("parent", "kind", "node", "");
                ParsePreds(st.Preds);
                ParseStep = st;
            }
            else if ((t.Kind ?? "") == (("sym") ?? "") && (t.Text ?? "") == (("@") ?? ""))
            {
                P += 1;
                // "@" has been consumed, so the node test is read with the attribute axis.
                var st = ParseNodeTest("attribute");
                ParsePreds(st.Preds);
                ParseStep = st;
            }
            else if ((t.Kind ?? "") == (("name") ?? "") && (Peek(1).Kind ?? "") == (("sym") ?? "") && (Peek(1).Text ?? "") == (("::") ?? ""))
            {
                var axis = t.Text;
                // Skips both the axis name and "::". The axis text is passed on without checking
                // it against a list.
                P += 2;
                var st = ParseNodeTest(axis);
                ParsePreds(st.Preds);
                ParseStep = st;
            }
            else if ((t.Kind ?? "") == (("sym") ?? "") && (t.Text ?? "") == (("*") ?? ""))
            {
                // The "*" is not consumed here. ParseNodeTest consumes it and builds the wildcard.
                var st = ParseNodeTest("child");
                ParsePreds(st.Preds);
                ParseStep = st;
            }
            else if ((t.Kind ?? "") == (("name") ?? "") && (!paren || Array.IndexOf(KindTests, t.Text) >= 0))
            {
                var axis = "child";
                // A bare "attribute(...)" kind test moves to the attribute axis. Every other kind
                // test and plain name stays on child.
                if (paren && (t.Text ?? "") == (("attribute") ?? ""))
                    axis = "attribute";
                var st = ParseNodeTest(axis);
                ParsePreds(st.Preds);
                ParseStep = st;
            }
            else
            {
                // Anything else, such as ".", a literal, a variable, a parenthesised expression or
                // a function call, becomes a filter step around a primary.
                var st = new FilterStep(ParsePrimary());
                ParsePreds(st.Preds);
                ParseStep = st;
            }
            return ParseStep;
        }

        AxisStep ParseNodeTest(string axis)
        {
            AxisStep ParseNodeTest = default;
            var t = Cur;
            if ((t.Kind ?? "") == (("sym") ?? "") && (t.Text ?? "") == (("*") ?? ""))
            {
                P += 1;
                // A wildcard stores "*" as both the local name and the prefix.
                ParseNodeTest = new AxisStep(axis, "name", "*", "*");
            }
            else if ((t.Kind ?? "") != (("name") ?? ""))
            {
                // Reached for tokens such as literals or variables after "@" or "axis::".
                throw new XPathError("XPST0003", "node test expected, found " + t.ToString());
            }
            else if ((Peek(1).Kind ?? "") == (("sym") ?? "") && (Peek(1).Text ?? "") == (("(") ?? "") && Array.IndexOf(KindTests, t.Text) >= 0)
            {
                // Kind-test arguments are skipped by counting parentheses, and only the kind name
                // is kept. Input that ends before the parentheses balance is a syntax error.
                P += 2;
                var depth = 1;
                while (depth > 0)
                {
                    if ((Cur.Kind ?? "") == (("eof") ?? ""))
                        throw new XPathError("XPST0003", "expected ')' but found " + Cur.ToString());
                    if (IsSym("("))
                        depth += 1;
                    if (IsSym(")"))
                        depth -= 1;
                    P += 1;
                }
                // The node test keeps only the kind name, so element(a) and element() build the
                // same step.
                ParseNodeTest = new AxisStep(axis, "kind", t.Text, "");
            }
            else
            {
                P += 1;
                var raw = t.Text;
                var pfx = "";
                var local = raw;
                var ci = raw.IndexOf(':');
                // Splits at the first colon, only when that colon is not the first character. For
                // example, "xs:item" gives pfx "xs" and local "item", and "item" keeps an empty
                // prefix.
                if (ci > 0)
                {
                    pfx = raw.Substring(0, ci);
                    local = raw.Substring(ci + 1);
                }
                ParseNodeTest = new AxisStep(axis, "name", local, pfx);
            }
            return ParseNodeTest;
        }

        void ParsePreds(List<Expr> preds)
        {
            // Predicates are appended in source order. Each one may be a full comma expression,
            // and each must close with "]".
            while (IsSym("["))
            {
                P += 1;
                preds.Add(ParseExpr());
                Expect("]");
            }
        }

        Expr ParsePrimary()
        {
            Expr e;
            var t = Cur;
            switch ((t.Kind ?? ""))
            {
                case "str":
                    {
                        P += 1;
                        // The token text is stored as it is; the lexer is what shapes it.
                        e = new LiteralExpr(t.Text);
                        break;
                    }

                case "int":
                    {
                        P += 1;
                        // Integer literals are parsed as decimal and wrapped in XInteger, which
                        // keeps them apart from decimal literals. InvariantCulture keeps parsing
                        // independent of the machine's locale.
                        e = new LiteralExpr(new XInteger(decimal.Parse(t.Text, System.Globalization.CultureInfo.InvariantCulture)));
                        break;
                    }

                case "dec":
                    {
                        P += 1;
                        // Decimal literals become a plain decimal value.
                        e = new LiteralExpr(decimal.Parse(t.Text, System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    }

                case "dbl":
                    {
                        P += 1;
                        // Double literals are parsed with InvariantCulture, so "1.5e3" reads the
                        // same in any locale.
                        e = new LiteralExpr(double.Parse(t.Text, System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    }

                case "var":
                    {
                        P += 1;
                        e = new VarExpr(t.Text);
                        break;
                    }

                default:
                    {
                        if (IsSym("("))
                        {
                            P += 1;
                            if (IsSym(")"))
                            {
                                P += 1;
                                // "()" is the empty sequence, an empty SeqExpr, not a ParenExpr.
                                e = new SeqExpr(new List<Expr>());
                            }
                            else
                            {
                                var inner = ParseExpr();
                                Expect(")");
                                e = new ParenExpr(inner);
                            }
                        }
                        else if (IsSym("."))
                        {
                            P += 1;
                            e = new ContextItemExpr();
                        }
                        else if ((t.Kind ?? "") == (("name") ?? "") && (Peek(1).Kind ?? "") == (("sym") ?? "") && (Peek(1).Text ?? "") == (("(") ?? ""))
                        {
                            // Consumes the function name and "(". Arguments use ParseExprSingle,
                            // so commas separate arguments instead of forming a sequence.
                            P += 2;
                            var args = new List<Expr>();
                            if (!IsSym(")"))
                            {
                                args.Add(ParseExprSingle());
                                while (IsSym(","))
                                {
                                    P += 1;
                                    args.Add(ParseExprSingle());
                                }
                            }
                            Expect(")");
                            // The name is stored as it is, with no check that the function exists
                            // or takes that many arguments.
                            e = new CallExpr(t.Text, args);
                        }
                        else
                        {
                            throw new XPathError("XPST0003", "unexpected token " + t.ToString());
                        }
                        break;
                    }
            }
            return e;
        }
    }

    // ---------------------------------------------------------------
    // evaluator
    // ---------------------------------------------------------------
    class LiteralExpr : Expr
    {
        public object V;
        public LiteralExpr(object v)
        {
            this.V = v;
        }
        public override List<object> Eval(EvalContext ctx)
        {
            // Each Eval builds a fresh one-item list around the stored value.
            var r = new List<object>();
            r.Add(V);
            return r;
        }
    }

    class VarExpr : Expr
    {
        public string Name;
        public VarExpr(string n)
        {
            Name = n;
        }
        public override List<object> Eval(EvalContext ctx)
        {
            object v;
            // A variable may hold a LazyVar, which is forced on every read, or a ready
            // List<object>. A null Vars and an unknown name both raise XPST0008.
            if (ctx.Vars != null && ctx.Vars.TryGetValue(Name, out v))
            {
                if (v is LazyVar z)
                    return z.Force();
                return (List<object>)v;
            }
            throw new XPathError("XPST0008", "unknown variable $" + Name);
        }
    }

    class ContextItemExpr : Expr
    {
        public ContextItemExpr()
        {
        }
        public override List<object> Eval(EvalContext ctx)
        {
            // A null context item is a dynamic error, XPDY0002, raised for example when "." is
            // evaluated with no focus.
            if (ctx.Item == null)
                throw new XPathError("XPDY0002", "no context item");
            var r = new List<object>();
            r.Add(ctx.Item);
            return r;
        }
    }

    class ParenExpr : Expr
    {
        public Expr E;
        public ParenExpr(Expr e)
        {
            E = e;
        }
        public override List<object> Eval(EvalContext ctx)
        {
            return E.Eval(ctx);
        }
    }

    class SeqExpr : Expr
    {
        public List<Expr> Items;
        public SeqExpr(List<Expr> items)
        {
            Items = items;
        }
        public override List<object> Eval(EvalContext ctx)
        {
            var r = new List<object>();
            // Results are concatenated in order. An empty Items list yields the empty sequence.
            foreach (var e in Items)
                r.AddRange(e.Eval(ctx));
            return r;
        }
    }

    class IfExpr : Expr
    {
        public Expr C, A, B;
        public IfExpr(Expr c, Expr a, Expr b)
        {
            this.C = c;
            this.A = a;
            this.B = b;
        }
        public override List<object> Eval(EvalContext ctx)
        {
            List<object> v;
            // Only the chosen branch is evaluated, so an error in the other branch is never
            // raised.
            if (XV.EBV(C.Eval(ctx)))
                v = A.Eval(ctx);
            else
                v = B.Eval(ctx);
            return v;
        }
    }

    class LogicExpr : Expr
    {
        public bool IsAnd;
        public Expr L;
        public Expr R;
        public LogicExpr(bool isAnd, Expr l, Expr r)
        {
            this.IsAnd = isAnd;
            this.L = l;
            this.R = r;
        }
        public override List<object> Eval(EvalContext ctx)
        {
            var a = XV.EBV(L.Eval(ctx));
            // C#'s && and || stop early, so R is not evaluated once L decides the result. For
            // example, "false() and $missing" yields false without the XPST0008.
            var r = IsAnd ? a && XV.EBV(R.Eval(ctx)) : a || XV.EBV(R.Eval(ctx));
            return XV.One(r);
        }
    }

    class QuantExpr : Expr
    {
        public bool Every;
        public List<string> Names;
        public List<Expr> Srcs;
        public Expr Body;
        public QuantExpr(bool every, List<string> names, List<Expr> srcs, Expr body)
        {
            this.Every = every;
            this.Names = names;
            this.Srcs = srcs;
            this.Body = body;
        }
        public override List<object> Eval(EvalContext ctx)
        {
            return XV.One(Run(ctx, 0));
        }
        bool Run(EvalContext ctx, int k)
        {
            // Once every variable is bound, the body's effective boolean value is the result for
            // that combination.
            if (k == Names.Count)
                return XV.EBV(Body.Eval(ctx));
            // Later sources are evaluated inside the context that already binds the earlier
            // variables, so "$y in $x" can refer to $x. Each item is bound as a one-item sequence.
            foreach (var it in Srcs[k].Eval(ctx))
            {
                var nv = new List<object>();
                nv.Add(it);
                var r = Run(ctx.WithVar(Names[k], nv), k + 1);
                // every stops at the first false and some stops at the first true, so the
                // remaining bindings are skipped.
                if (Every && (r == false))
                    return false;
                if (!Every && r)
                    return true;
            }
            // Finishing the loop returns Every. An empty source therefore makes every true and
            // some false.
            return Every;
        }
    }

    class ForExpr : Expr
    {
        public List<string> Names;
        public List<Expr> Srcs;
        public Expr Body;
        public ForExpr(List<string> names, List<Expr> srcs, Expr body)
        {
            this.Names = names;
            this.Srcs = srcs;
            this.Body = body;
        }
        public override List<object> Eval(EvalContext ctx)
        {
            var r = new List<object>();
            Run(ctx, 0, r);
            return r;
        }
        void Run(EvalContext ctx, int k, List<object> r)
        {
            if (k == Names.Count)
            {
                // Results from each full binding are appended to the shared list r.
                r.AddRange(Body.Eval(ctx));
                return;
            }
            // Nested loops in clause order. For "for $a in (1, 2), $b in (10, 20)" the body runs
            // with ($a, $b) as (1, 10), (1, 20), (2, 10), (2, 20), and the results are
            // concatenated in that order.
            foreach (var it in Srcs[k].Eval(ctx))
            {
                var nv = new List<object>();
                nv.Add(it);
                Run(ctx.WithVar(Names[k], nv), k + 1, r);
            }
        }
    }
}
