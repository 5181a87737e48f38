/*
 * Turns XPath-like expression text into tokens and defines the runtime pieces that evaluate it: an
 * abstract Expr node whose Eval maps an EvalContext to a sequence held as List<object>.
 * EvalContext carries the current item, its position and size, the variable map and the engine,
 * and is copied rather than changed, so each scope gets its own context. LazyVar defers evaluating
 * a variable's expression until it is first needed and then caches the result. The shown failure
 * is an XPathError carrying a code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using Microsoft.VisualBasic.CompilerServices;

namespace AlviNia.Validation
{
    internal class XPathError : Exception
    {
        public string Code;

        /// <summary>
        /// The message is the code, ": " and the text, e.g. "XTDE0640: circular variable", while
        /// Code keeps the bare code for callers that match on it.
        /// </summary>
        public XPathError(string code, string message) : base(code + ": " + message)
        {
            Code = code;
        }
    }

    internal class UntypedAtomic
    {
        public string Value;

        public UntypedAtomic(string v)
        {
            Value = v;
        }

        public override string ToString()
        {
            return Value;
        }
    }

    internal class XInteger
    {
        public decimal Value;

        public XInteger(decimal v)
        {
            Value = v;
        }
    }

    internal class EvalContext
    {
        public object Item;
        public int Position;
        public int Size;
        public Dictionary<string, object> Vars;
        public XPathEngine Engine;

        /// <summary>
        /// Position and Size start at 1, describing a single item at the first position; Vars is
        /// left null until assigned.
        /// </summary>
        public EvalContext()
        {
            Position = 1;
            Size = 1;
        }

        /// <summary>
        /// Builds the context for another item with its own position and size; the variable
        /// dictionary is shared by reference, not copied.
        /// </summary>
        public EvalContext WithItem(object it, int pos, int sz)
        {
            var c = new EvalContext();
            c.Item = RuntimeHelpers.GetObjectValue(it);
            c.Position = pos;
            c.Size = sz;
            c.Vars = Vars;
            c.Engine = Engine;
            return c;
        }

        /// <summary>
        /// Copies the dictionary before binding, so the new name is visible only in the returned
        /// context and its descendants; an existing name is shadowed, not changed in the parent.
        /// Vars must be non-null here, since the dictionary copy constructor rejects null.
        /// </summary>
        public EvalContext WithVar(string name, List<object> value)
        {
            var c = new EvalContext();
            c.Item = RuntimeHelpers.GetObjectValue(Item);
            c.Position = Position;
            c.Size = Size;
            c.Engine = Engine;
            c.Vars = new Dictionary<string, object>(Vars);
            c.Vars[name] = value;
            return c;
        }
    }

    /// <summary>
    /// A compiled XPath expression: takes the evaluation context and returns the sequence.
    /// </summary>
    internal delegate List<object> XFunc(EvalContext c);

    internal class LazyVar
    {
        private Expr E;
        private EvalContext Ctx;
        private List<object> Value;
        private bool Busy;

        public LazyVar(Expr e, EvalContext ctx)
        {
            E = e;
            Ctx = ctx;
        }

        /// <summary>
        /// The first call evaluates E in the context captured at construction and caches the list,
        /// so later calls return the same list without re-evaluating. Busy is set during
        /// evaluation: if the expression reaches this same variable again before finishing, Force
        /// finds Busy true and raises XTDE0640 instead of recursing forever.
        /// </summary>
        public List<object> Force()
        {
            List<object> result;
            if (Value != null)
            {
                result = Value;
            }
            else
            {
                if (Busy)
                {
                    throw new XPathError("XTDE0640", "circular variable");
                }
                Busy = true;
                Value = E.Eval(Ctx);
                Busy = false;
                result = Value;
            }
            return result;
        }
    }

    internal class Tok
    {
        /// <summary>
        /// Kind is one of "str", "int", "dec", "dbl", "var", "name", "sym" or "eof".
        /// </summary>
        public string Kind;
        public string Text;

        public Tok(string k, string t)
        {
            Kind = k;
            Text = t;
        }

        public override string ToString()
        {
            return Kind + ":" + Text;
        }
    }

    internal class Lexer
    {
        public Lexer()
        {
        }

        public static List<Tok> Tokenize(string s)
        {
            var list = new List<Tok>();
            int i = 0;
            int n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                    continue;
                }
                // Comments nest, so a depth counter tracks each "(:" and ":)"; "(: a (: b :) c :)"
                // is skipped whole. An unclosed comment consumes the rest of the input.
                if (c == '(' && i + 1 < n && s[i + 1] == ':')
                {
                    int depth = 1;
                    i += 2;
                    while (i < n && depth > 0)
                    {
                        if (s[i] == '(' && i + 1 < n && s[i + 1] == ':')
                        {
                            depth++;
                            i += 2;
                        }
                        else if (s[i] == ':' && i + 1 < n && s[i + 1] == ')')
                        {
                            depth--;
                            i += 2;
                        }
                        else
                        {
                            i++;
                        }
                    }
                    continue;
                }
                // Inside a literal, a doubled quote stands for one quote, so 'it''s' gives the
                // text it's. The other quote character needs no escaping.
                if (c == '\'' || c == '"')
                {
                    var sb = new StringBuilder();
                    char q = c;
                    i++;
                    while (i < n)
                    {
                        if (s[i] == q)
                        {
                            if (i + 1 < n && s[i + 1] == q)
                            {
                                sb.Append(q);
                                i += 2;
                                continue;
                            }
                            break;
                        }
                        sb.Append(s[i]);
                        i++;
                    }
                    // Steps past the closing quote; the token text never includes the quotes.
                    i++;
                    list.Add(new Tok("str", sb.ToString()));
                    continue;
                }
                // The kind rises from int to dec to dbl as a point and then an exponent are seen:
                // "42" is int, ".5" dec, "1.5e3" dbl. A point followed by another point is left
                // alone, so "1..2" gives int "1", then "..".
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int start = i;
                    string kind = "int";
                    while (i < n && char.IsDigit(s[i])) i++;
                    if (i < n && s[i] == '.')
                    {
                        if (i + 1 >= n || s[i + 1] != '.')
                        {
                            kind = "dec";
                            i++;
                            while (i < n && char.IsDigit(s[i])) i++;
                        }
                    }
                    if (i < n && (s[i] == 'e' || s[i] == 'E') )
                    {
                        kind = "dbl";
                        i++;
                        if (i < n && (s[i] == '+' || s[i] == '-')) i++;
                        while (i < n && char.IsDigit(s[i])) i++;
                    }
                    list.Add(new Tok(kind, s.Substring(start, i - start)));
                    continue;
                }
                // Whitespace may sit between "$" and the name, and a prefix:local name is kept
                // whole; the token text omits the "$".
                if (c == '$')
                {
                    i++;
                    // skip optional whitespace
                    while (i < n && char.IsWhiteSpace(s[i])) i++;
                    var start = i;
                    while (i < n && IsNameChar(s[i])) i++;

                    if (i < n && s[i] == ':' && i + 1 < n && IsNameStart(s[i + 1])) { i++; while (i < n && IsNameChar(s[i])) i++; }
                    list.Add(new Tok("var", s.Substring(start, i - start)));
                    continue;
                }
                // A prefix joined to a local name or to "*" stays one token, e.g. "xs:string" or
                // "ns:*". Since "-" and "." are name characters, "a-b" lexes as one name.
                if (IsNameStart(c))
                {
                    int start = i;
                    while (i < n && IsNameChar(s[i])) i++;
                    if (i < n && s[i] == ':' && i + 1 < n)
                    {
                        if (IsNameStart(s[i + 1]))
                        {
                            i++;
                            while (i < n && IsNameChar(s[i])) i++;
                        }
                        else if (s[i + 1] == '*')
                        {
                            i += 2;
                        }
                    }
                    list.Add(new Tok("name", s.Substring(start, i - start)));
                    continue;
                }
                // Handles the "*:local" wildcard as a single name token; a bare "*" falls through
                // to the symbol case.
                if (c == '*' && i + 1 < n && s[i + 1] == ':' && i + 2 < n && IsNameStart(s[i + 2]))
                {
                    int start = i;
                    i += 2;
                    while (i < n && IsNameChar(s[i])) i++;
                    list.Add(new Tok("name", s.Substring(start, i - start)));
                    continue;
                }
                // Two-character operators are tested before single characters so "//" or "!=" is
                // not split in two; at the last character, two is empty and matches none.
                string two = i + 1 < n ? s.Substring(i, 2) : "";
                if (two == "//" || two == "::" || two == "!=" || two == "<=" || two == ">=" || two == ".." || two == "||")
                {
                    list.Add(new Tok("sym", two));
                    i += 2;
                    continue;
                }
                // Every other character, including "/", "@" and brackets, becomes a one-character
                // symbol.
                list.Add(new Tok("sym", c.ToString()));
                i++;
            }
            // An eof token always ends the list, even for empty input.
            list.Add(new Tok("eof", ""));
            return list;
        }

        /// <summary>
        /// Only letters and underscore may begin a name, so a leading digit is read as a number
        /// instead.
        /// </summary>
        public static bool IsNameStart(char c)
        {
            return char.IsLetter(c)
                   || c =='_';
        }

        public static bool IsNameChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '-' || c == '.';
        }
    }

    /// <summary>
    /// Every expression node evaluates to a sequence, a single item being a one-element list.
    /// </summary>
    internal abstract class Expr
    {
        public abstract List<object> Eval(EvalContext ctx);
    }
}
