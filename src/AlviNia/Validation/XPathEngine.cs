/*
 * Compiles XPath expression text into cached expression trees and evaluates them against
 * XPathNavigator nodes, and it also implements a library of built-in and prefixed extension
 * functions selected by name. Evaluate and Lazy wrap an item and a variable map in an EvalContext
 * that points back at this engine. They then go through Compile, which parses each distinct
 * expression string once. CallFunction receives a function name with unevaluated argument
 * expressions, and each branch evaluates only the arguments it uses. Namespaces, Globals and
 * Documents are public maps the caller fills before evaluating. Cache and RegexCache only ever
 * grow, and nothing in this class removes entries from them.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.XPath;

namespace AlviNia.Validation
{
    // =====================================================================
    //  XPATH ENGINE
    // =====================================================================
    internal class XPathEngine
    {
        /// <summary>
        /// Prefix-to-URI map consulted by ResolvePrefix; there is no built-in prefix, so every
        /// prefix used must be added here.
        /// </summary>
        public Dictionary<string, string> Namespaces;
        /// <summary>
        /// Variable map used by Evaluate when no other map is passed, and the only place
        /// GlobalValue and CheckIban look for named values.
        /// </summary>
        public Dictionary<string, object> Globals;
        /// <summary>
        /// Parsed expressions keyed by the exact source text, so two spellings differing only in
        /// whitespace are parsed and stored separately.
        /// </summary>
        Dictionary<string, Expr> Cache;
        /// <summary>
        /// Compiled .NET regexes keyed by flags plus pattern, as built by GetRegex.
        /// </summary>
        Dictionary<string, Regex> RegexCache;
        /// <summary>
        /// Navigators available to document(), keyed by bare file name.
        /// </summary>
        public Dictionary<string, System.Xml.XPath.XPathNavigator> Documents;

        public XPathEngine()
        {
            Namespaces = new Dictionary<string, string>();
            Globals = new Dictionary<string, object>();
            Cache = new Dictionary<string, Expr>();
            RegexCache = new Dictionary<string, Regex>();
            // Case-insensitive keys let document('Codes.xml') find a navigator stored as
            // 'codes.xml'.
            Documents = new Dictionary<string, System.Xml.XPath.XPathNavigator>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns the URI registered for prefix p; an unregistered prefix raises XPST0081 rather
        /// than yielding null.
        /// </summary>
        public string ResolvePrefix(string p)
        {
            string ns = null;
            if (Namespaces.TryGetValue(p, out ns)) return ns;
            throw new XPathError("XPST0081", "unknown namespace prefix " + p);
        }

        /// <summary>
        /// Parser.Parse runs only on the first request for a given string; later calls return the
        /// same Expr instance.
        /// </summary>
        public Expr Compile(string expr)
        {
            Expr e = null;
            if (Cache.TryGetValue(expr, out e)) return e;
            e = Parser.Parse(expr);
            Cache[expr] = e;
            return e;
        }

        public System.Collections.Generic.List<object> Evaluate(string expr, object item, Dictionary<string, object> vars)
        {
            // Position and Size start at 1, so position() and last() called at the top level both
            // return 1; a null vars falls back to Globals.
            var ctx = new EvalContext { Item = item, Position = 1, Size = 1, Engine = this, Vars = (vars == null ? Globals : vars) };
            return Compile(expr).Eval(ctx);
        }
        /// <summary>
        /// Builds the same kind of context as Evaluate but stores vars exactly as given, without
        /// the Globals fallback, and defers evaluation to the returned LazyVar.
        /// </summary>
        public LazyVar Lazy(string expr, object item, Dictionary<string, object> vars)
        {
            var ctx = new EvalContext { Item = item, Position = 1, Size = 1, Engine = this, Vars = vars };
            return new LazyVar(Compile(expr), ctx);
        }

        /// <summary>
        /// Unknown names raise XPST0008; a LazyVar is forced on access, and any other stored value
        /// must already be a List&lt;object&gt; or the cast throws InvalidCastException.
        /// </summary>
        public System.Collections.Generic.List<object> GlobalValue(string name)
        {
            object v;
            if (!Globals.TryGetValue(name, out v)) throw new XPathError("XPST0008", name + " missing");
            if (v is LazyVar) return ((LazyVar)v).Force();
            return (System.Collections.Generic.List<object>)v;
        }

        public Regex GetRegex(string pattern, string flags)
        {
            // The NUL separator keeps distinct flag/pattern pairs apart: without it, flags "i"
            // with pattern "x" and empty flags with pattern "ix" would share the key "ix".
            string key = flags + "\0" + pattern;
            Regex r = null;
            if (RegexCache.TryGetValue(key, out r)) return r;
            // The s and m flags are applied by the translation step, so they are stripped before
            // the remaining flags reach XV.RegexOptionsFor. The m flag also adds
            // RegexOptions.Multiline so that ^ and $ can match at line breaks.
            string rx = TranslateRegex(pattern, flags.Contains("s"), flags.Contains("m"));
            try
            {
                r = new Regex(rx, XV.RegexOptionsFor(flags.Replace("s", "").Replace("m", "")) | (flags.Contains("m") ? RegexOptions.Multiline : 0));
            }
            catch (ArgumentException ex)
            {
                // A pattern .NET cannot compile is reported as FORX0002, and nothing is cached for
                // it, so a later call with the same pattern fails the same way.
                throw new XPathError("FORX0002", "invalid regular expression " + pattern);
            }
            RegexCache[key] = r;
            return r;
        }

        // XPath/XSD regular expressions -> .NET
        public static string TranslateRegex(string p, bool dotAll, bool multi)
        {
            StringBuilder sb = new StringBuilder();
            int depth = 0;
            int i = 0;
            while (i < p.Length)
            {
                char c = p[i];
                if (c == '\\' && i + 1 < p.Length)
                {
                    char n = p[i + 1];
                    switch (n)
                    {
                        // Narrows \s to the four XML whitespace characters instead of the wider
                        // .NET set; inside a class \S is left as the .NET escape.
                        case 's': sb.Append(depth > 0 ? " \\t\\n\\r" : "[ \\t\\n\\r]"); break;
                        case 'S': sb.Append(depth > 0 ? "\\S" : "[^ \\t\\n\\r]"); break;
                        case 'i': sb.Append(depth > 0 ? "\\p{L}_:" : "[\\p{L}_:]"); break;
                        case 'w': sb.Append(depth > 0 ? "\\w" : "[^\\p{P}\\p{Z}\\p{C}]"); break;
                        case 'W': sb.Append(depth > 0 ? "\\W" : "[\\p{P}\\p{Z}\\p{C}]"); break;
                        case 'c': sb.Append(depth > 0 ? "\\p{L}\\p{Nd}._:-" : "[\\p{L}\\p{Nd}._:-]"); break;
                        // Any other escape, such as \d or \., is copied unchanged; a backslash
                        // that ends the pattern fails the i + 1 test and is copied by the plain
                        // branch below.
                        default: sb.Append(c).Append(n); break;
                    }
                    i += 2;
                    continue;
                }
                // A ']' seen while depth is 0 is copied as a literal and leaves the count
                // unchanged.
                if (c == '[') { depth++; sb.Append(c); }
                else if (c == ']' && depth > 0) { depth--; sb.Append(c); }
                else if (c == '.' && depth == 0 && !dotAll) sb.Append("[^\\n\\r]");
                else if (c == '.' && depth == 0 && dotAll) sb.Append("[\\s\\S]");
                else if (c == '$' && depth == 0 && !multi) sb.Append("\\z");
                else sb.Append(c);
                i++;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Evaluates argument i only when a branch asks for it; an index past the supplied
        /// arguments throws ArgumentOutOfRangeException from the list.
        /// </summary>
        List<object> Arg(List<Expr> args, int i, EvalContext ctx) { return args[i].Eval(ctx); }

        /// <summary>
        /// With no arguments the context item is used, which gives the one-argument functions their
        /// implicit '.' form.
        /// </summary>
        string StrArgOrContext(List<Expr> args, EvalContext ctx)
        {
            if (args.Count == 0) return XV.StringOf(ctx.Item);
            return XV.StringArg(args[0].Eval(ctx));
        }

        static List<object> Str(string s) { return XV.One((object)s); }

        public System.Collections.Generic.List<object> CallFunction(string name, System.Collections.Generic.List<Expr> args, EvalContext ctx)
        {
            // strip prefix of the well-known functions namespace
            string nm = name;
            // Only the fn: prefix is removed; names with xs:, u: or xr: must match the case labels
            // literally, prefix included.
            if (nm.StartsWith("fn:")) nm = nm.Substring(3);

            switch (nm)
            {
                case "boolean":
                case "xs:boolean":
                    // The cast form returns an empty sequence for empty input and otherwise casts
                    // the first atomized value, whereas plain boolean() takes XV.EBV of the whole
                    // argument.
                    if (nm == "xs:boolean")
                    {
                        var vb = XV.Atomize(Arg(args, 0, ctx));
                        if (vb.Count == 0) return vb;
                        return XV.One((object)XV.CastTo(vb[0], "boolean"));
                    }
                    return XV.One(XV.EBV(Arg(args, 0, ctx)));
                case "not":
                    return XV.One(!XV.EBV(Arg(args, 0, ctx)));
                case "true": return XV.One((object)true);
                case "false": return XV.One((object)false);
                case "exists": return XV.One(Arg(args, 0, ctx).Count > 0);
                case "empty": return XV.One(Arg(args, 0, ctx).Count == 0);
                // Counts and positions are wrapped in XInteger so that later arithmetic treats
                // them as integers rather than doubles.
                case "count": return XV.One((object)new XInteger(Arg(args, 0, ctx).Count));
                case "position": return XV.One((object)new XInteger(ctx.Position));
                case "last": return XV.One((object)new XInteger(ctx.Size));
                case "string": return Str(StrArgOrContext(args, ctx));
                case "normalize-space":
                    // Collapses each run of space, tab, newline or carriage return into one space
                    // and then trims the ends, so "  a \n b " becomes "a b".
                    return Str(Regex.Replace(StrArgOrContext(args, ctx), "[ \\t\\n\\r]+", " ")
                        .Trim(new char[] { ' ', '\t', '\n', '\r' }));
                case "string-length": return XV.One((object)new XInteger(StrArgOrContext(args, ctx).Length));
                case "upper-case": return Str(XV.StringArg(Arg(args, 0, ctx)).ToUpperInvariant());
                case "lower-case": return Str(XV.StringArg(Arg(args, 0, ctx)).ToLowerInvariant());
                case "concat":
                    {
                        var sb = new StringBuilder();
                        for (int i = 0; i < args.Count; i++) sb.Append(XV.StringArg(Arg(args, i, ctx)));
                        return Str(sb.ToString());
                    }
                case "contains":
                    return XV.One(XV.StringArg(Arg(args, 0, ctx)).IndexOf(
                        XV.StringArg(Arg(args, 1, ctx)), StringComparison.Ordinal) >= 0);
                case "starts-with":
                    return XV.One(XV.StringArg(Arg(args, 0, ctx)).StartsWith(
                        XV.StringArg(Arg(args, 1, ctx)), StringComparison.Ordinal));
                case "ends-with":
                    return XV.One(XV.StringArg(Arg(args, 0, ctx)).EndsWith(
                        XV.StringArg(Arg(args, 1, ctx)), StringComparison.Ordinal));
                case "substring-after":
                    {
                        string s = XV.StringArg(Arg(args, 0, ctx)), t = XV.StringArg(Arg(args, 1, ctx));
                        // An empty search string is found at index 0, so substring-after returns
                        // all of s and substring-before returns "".
                        int idx = s.IndexOf(t, StringComparison.Ordinal);
                        return Str(idx < 0 ? "" : s.Substring(idx + t.Length));
                    }
                case "substring-before":
                    {
                        string s = XV.StringArg(Arg(args, 0, ctx)), t = XV.StringArg(Arg(args, 1, ctx));
                        int idx = s.IndexOf(t, StringComparison.Ordinal);
                        return Str(idx < 0 ? "" : s.Substring(0, idx));
                    }
                case "substring":
                    {
                        string s = XV.StringArg(Arg(args, 0, ctx));
                        double start = XV.ToDouble(XV.Atomize(Arg(args, 1, ctx))[0]);
                        // Positions are 1-based, and both start and length are rounded by floor(x
                        // + 0.5). For example, substring("12345", 1.5, 2.6) gives start2 2 and end
                        // 2 + 3 = 5, which keeps characters 2 to 4 and returns "234". A NaN start
                        // makes every comparison false, so the result is "".
                        double start2 = Math.Floor(start + 0.5);
                        double end = double.PositiveInfinity;
                        if (args.Count > 2)
                            end = start2 + Math.Floor(XV.ToDouble(XV.Atomize(Arg(args, 2, ctx))[0]) + 0.5);
                        var sb = new StringBuilder();
                        for (int q = 1; q <= s.Length; q++)
                            if (q >= start2 && q < end) sb.Append(s[q - 1]);
                        return Str(sb.ToString());
                    }
                case "translate":
                    {
                        string s = XV.StringArg(Arg(args, 0, ctx));
                        string from = XV.StringArg(Arg(args, 1, ctx));
                        string to = XV.StringArg(Arg(args, 2, ctx));
                        var sb = new StringBuilder();
                        foreach (char ch in s)
                        {
                            // Only the first occurrence of a character in from counts. A character
                            // whose index is past the end of to is dropped, so translate("abc",
                            // "abc", "AB") returns "AB".
                            int j = from.IndexOf(ch);
                            if (j < 0) sb.Append(ch);
                            else if (j < to.Length) sb.Append(to[j]);
                        }
                        return Str(sb.ToString());
                    }
                case "string-join":
                    {
                        var vals = new System.Collections.Generic.List<string>();
                        // Each atomized item becomes one string, and String.Join places the
                        // separator only between items.
                        foreach (object o in XV.Atomize(Arg(args, 0, ctx))) vals.Add(XV.StringOf(o));
                        return Str(String.Join(XV.StringArg(Arg(args, 1, ctx)), vals.ToArray()));
                    }
                case "matches":
                    {
                        string s = XV.StringArg(Arg(args, 0, ctx));
                        string pat = XV.StringArg(Arg(args, 1, ctx));
                        string flags = args.Count > 2 ? XV.StringArg(Arg(args, 2, ctx)) : "";
                        Regex r = GetRegex(pat, flags);
                        return XV.One(r.IsMatch(s));
                    }
                case "replace":
                    {
                        string s = XV.StringArg(Arg(args, 0, ctx));
                        string pat = XV.StringArg(Arg(args, 1, ctx));
                        string rep = XV.StringArg(Arg(args, 2, ctx));
                        string flags = args.Count > 3 ? XV.StringArg(Arg(args, 3, ctx)) : "";
                        Regex r = GetRegex(pat, flags);
                        // The replacement text goes straight to .NET Regex.Replace, so group
                        // references use .NET substitution syntax such as $1.
                        return Str(r.Replace(s, rep));
                    }
                case "tokenize":
                    {
                        var avs = XV.Atomize(Arg(args, 0, ctx));
                        var res = new System.Collections.Generic.List<object>();
                        // Empty input, whether an empty sequence or a zero-length string, yields
                        // an empty sequence before the pattern is even read.
                        if (avs.Count == 0) return res;
                        string s = XV.StringOf(avs[0]);
                        if (s.Length == 0) return res;
                        string pat = XV.StringArg(Arg(args, 1, ctx));
                        string flags = args.Count > 2 ? XV.StringArg(Arg(args, 2, ctx)) : "";
                        Regex r = GetRegex(pat, flags);
                        int prev = 0;
                        Match m = r.Match(s);
                        while (m.Success)
                        {
                            // A zero-length match raises FORX0003 to stop the split loop from
                            // stalling at one position.
                            if (m.Length == 0) throw new XPathError("FORX0003", "regular expression matches empty string");
                            // Text between consecutive matches is kept even when empty, so
                            // tokenize("a,,b", ",") yields "a", "", "b"; the remainder after the
                            // last match is added after the loop.
                            res.Add(s.Substring(prev, m.Index - prev));
                            prev = m.Index + m.Length;
                            m = m.NextMatch();
                        }
                        res.Add(s.Substring(prev));
                        return res;
                    }
                case "distinct-values":
                    {
                        var res = new System.Collections.Generic.List<object>();
                        foreach (object v in XV.Atomize(Arg(args, 0, ctx)))
                        {
                            // Untyped values are compared and returned as strings. Each candidate
                            // is checked against every kept value, so the work grows
                            // quadratically.
                            object uv = (v is UntypedAtomic) ? (object)XV.StringOf(v) : v;
                            bool dup = false;
                            foreach (object o in res)
                            {
                                object ov = (o is UntypedAtomic) ? (object)XV.StringOf(o) : o;
                                bool eq;
                                try { eq = XV.CompareValues("=", uv, ov, false); }
                                catch (XPathError) { eq = false; }
                                if (eq) { dup = true; break; }
                            }
                            if (!dup) res.Add((v is UntypedAtomic) ? (object)XV.StringOf(v) : v);
                        }
                        return res;
                    }
                case "name":
                case "local-name":
                case "namespace-uri":
                    {
                        System.Xml.XPath.XPathNavigator n = null;
                        if (args.Count == 0) n = ctx.Item as System.Xml.XPath.XPathNavigator;
                        else
                        {
                            var a = Arg(args, 0, ctx);
                            // An explicitly empty argument returns "". Without an argument, a
                            // context item that is not a navigator raises XPTY0004 at the null
                            // check below.
                            if (a.Count == 0) return Str("");
                            n = a[0] as System.Xml.XPath.XPathNavigator;
                        }
                        if (n == null) throw new XPathError("XPTY0004", nm + "() needs a node");
                        if (nm == "name") return Str(n.Name);
                        if (nm == "local-name") return Str(n.LocalName);
                        return Str(n.NamespaceURI);
                    }
                case "number":
                    {
                        System.Collections.Generic.List<object> avsn = (args.Count == 0) ? XV.One((object)ctx.Item) : Arg(args, 0, ctx);
                        avsn = XV.Atomize(avsn);
                        // An empty sequence gives NaN, more than one item is an error, and an item
                        // that cannot convert also gives NaN instead of propagating the error.
                        if (avsn.Count == 0) return XV.One((object)double.NaN);
                        if (avsn.Count > 1) throw new XPathError("XPTY0004", "a sequence of more than one item is not allowed as the argument of number()");
                        try { return XV.One((object)XV.ToDouble(avsn[0])); }
                        catch (XPathError) { return XV.One((object)double.NaN); }
                    }
                case "sum":
                    {
                        System.Collections.Generic.List<object> avs = XV.Atomize(Arg(args, 0, ctx));
                        // For an empty input, the optional second argument is returned as its
                        // value, and otherwise integer 0. Non-empty input is added left to right
                        // through XV.Arith, one item at a time.
                        if (avs.Count == 0) return args.Count > 1 ? Arg(args, 1, ctx) : XV.One((object)new XInteger(0));
                        object accSum = XV.NumericOperand(avs[0]);
                        for (int k = 1; k < avs.Count; k++)
                            accSum = XV.Arith("+", accSum, XV.NumericOperand(avs[k]));
                        return XV.One(accSum);
                    }
                case "round":
                    {
                        System.Collections.Generic.List<object> avr = XV.Atomize(Arg(args, 0, ctx));
                        if (avr.Count == 0) return avr;
                        return XV.One(XV.RoundHalfUp(XV.NumericOperand(avr[0])));
                    }
                case "floor":
                case "ceiling":
                case "abs":
                    {
                        System.Collections.Generic.List<object> avf = XV.Atomize(Arg(args, 0, ctx));
                        if (avf.Count == 0) return avf;
                        object num = XV.NumericOperand(avf[0]);
                        // Doubles use Math functions, and other numerics go through decimal. An
                        // XInteger input is rewrapped so that floor(3), for instance, remains an
                        // integer.
                        if (num is double)
                        {
                            double d = Conversions.ToDouble(num);
                            return XV.One(nm == "abs" ? Math.Abs(d) : (nm == "floor" ? Math.Floor(d) : Math.Ceiling(d)));
                        }
                        decimal dm = XV.ToDecimal(num);
                        decimal r = nm == "abs" ? Math.Abs(dm) : (nm == "floor" ? decimal.Floor(dm) : decimal.Ceiling(dm));
                        if (num is XInteger) return XV.One(new XInteger(r));
                        return XV.One((object)r);
                    }
                case "xs:decimal":
                case "xs:integer":
                case "xs:double":
                case "xs:string":
                case "xs:date":
                case "xs:int":
                case "xs:float":
                    {
                        System.Collections.Generic.List<object> avc = XV.Atomize(Arg(args, 0, ctx));
                        // Empty input gives an empty sequence and more than one item is an error,
                        // so every cast applies to exactly one atomized value.
                        if (avc.Count == 0) return avc;
                        if (avc.Count > 1) throw new XPathError("XPTY0004", nm + " of a sequence");
                        return XV.One(XV.CastTo(avc[0], nm));
                    }
                case "u:decimalOrZero":
                    {
                        var a = Arg(args, 0, ctx);
                        // When XV.EBV of the argument is false, the result is integer 0 rather
                        // than a decimal; otherwise a single atomized value is converted.
                        if (!XV.EBV(a)) return XV.One(new XInteger(0));
                        var avu = XV.Atomize(a);
                        if (avu.Count > 1) throw new XPathError("XPTY0004", "decimalOrZero of a sequence");
                        return XV.One((object)XV.ToDecimal(avu[0]));
                    }
                case "u:slack":
                    {
                        decimal v = SingleDecimal(Arg(args, 0, ctx));
                        decimal spec = SingleDecimal(Arg(args, 1, ctx));
                        decimal slack = SingleDecimal(Arg(args, 2, ctx));
                        // True when spec lies within v ± slack, inclusive. For example, v 10, spec
                        // 10.4 and slack 0.5 give 10.5 >= 10.4 and 9.5 <= 10.4, so the result is
                        // true.
                        bool ok = decimal.Compare(decimal.Add(v, slack), spec) >= 0 &&
                                  decimal.Compare(decimal.Subtract(v, slack), spec) <= 0;
                        return XV.One(ok);
                    }
                case "document":
                    {
                        string u = XV.StringArg(Arg(args, 0, ctx));
                        // Everything up to the last '/' or '\' is discarded, so "../x/codes.xml"
                        // is looked up as "codes.xml".
                        int slash = Math.Max(u.LastIndexOf('/'), u.LastIndexOf('\\'));
                        if (slash >= 0) u = u.Substring(slash + 1);
                        System.Xml.XPath.XPathNavigator d = null;
                        if (!Documents.TryGetValue(u, out d))
                            throw new XPathError("FODC0002", "document not available: " + u);
                        // A clone is returned so that moving the result cannot shift the navigator
                        // stored in Documents.
                        return XV.One((object)d.Clone());
                    }
                case "xr:checkIBAN":
                    {
                        string iban = XV.StringArg(Arg(args, 0, ctx));
                        return XV.One(CheckIban(iban));
                    }
                default:
                    throw new XPathError("XPST0017", "unknown function " + name);
            }
        }

        /// <summary>
        /// Requires exactly one atomized value and rejects doubles, so u:slack always compares
        /// exact decimals.
        /// </summary>
        static decimal SingleDecimal(System.Collections.Generic.List<object> v)
        {
            var a = XV.Atomize(v);
            if (a.Count != 1) throw new XPathError("XPTY0004", "exactly one value expected");
            if (a[0] is double) throw new XPathError("XPTY0004", "xs:double where xs:decimal is required");
            return XV.ToDecimal(a[0]);
        }

        bool CheckIban(string iban)
        {
            // Removes all XML whitespace before checking. The pattern comes from the global
            // XR-IBAN-REGEX, and GlobalValue raises XPST0008 when it is absent.
            string s = Regex.Replace(iban, "[ \\t\\n\\r]", "").Trim();
            var pat = GlobalValue("XR-IBAN-REGEX");
            Regex r = GetRegex(XV.StringArg(pat), "");
            if (!r.IsMatch(s)) return false;
            // This length test comes after the regex check and guards the Substring calls below
            // for inputs shorter than four characters.
            if (s.Length < 4) return false;
            // Moves the first four characters to the end, with the first two upper-cased, so
            // "AB12rest" becomes "restAB12".
            string mod = s.Substring(4) + s.Substring(0, 2).ToUpperInvariant() + s.Substring(2, 2);
            StringBuilder num = new StringBuilder();
            foreach (char ch in mod)
            {
                // Characters from 'A' upward are offset by 55, which maps A to 10 and Z to 35,
                // while lower characters are offset by 48, which maps '0' to 0 and '9' to 9.
                if (ch >= 'A') num.Append(((int)ch - 55).ToString(CultureInfo.InvariantCulture));
                else num.Append(((int)ch - 48).ToString(CultureInfo.InvariantCulture));
            }
            string bigNum = num.ToString();
            // The expanded string must be a whole number; otherwise FORG0001 is raised instead of
            // returning false.
            if (!Regex.IsMatch(bigNum, "^-?[0-9]+$")) throw new XPathError("FORG0001", "IBAN digits not an integer");
            int rem = 0;
            // The remainder is built one decimal digit at a time and stays below 97, so the number
            // never has to fit any integer type. For example, "123" gives 1, then 12, then 123 mod
            // 97 = 26. The value is valid only when the final remainder is 1.
            foreach (char ch in bigNum) if (ch != '-') rem = (rem * 10 + ((int)ch - 48)) % 97;
            return rem == 1;
        }
    }
}
