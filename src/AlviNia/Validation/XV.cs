using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Xml;
using System.Xml.XPath;
using Microsoft.VisualBasic.CompilerServices;

namespace AlviNia.Validation
{
    internal sealed class XV
    {
        /// <summary>
        /// Private so the class cannot be instantiated; it only holds static helpers.
        /// </summary>
        private XV() { }
        /// <summary>
        /// Wraps a single item in a new one-item sequence.
        /// </summary>
        public static List<object> One(object o) { var a = new List<object>(); a.Add(o); return a; }
        /// <summary>
        /// Returns a new list in which each navigator is replaced by an UntypedAtomic holding its
        /// string value; atomic items are passed through unchanged, and order and count are kept.
        /// </summary>
        public static List<object> Atomize(List<object> s)
        {
            var a = new List<object>();
            foreach (var o in s) { if (o is XPathNavigator) a.Add(new UntypedAtomic(((XPathNavigator)o).Value)); else a.Add(o); }
            return a;
        }
        /// <summary>
        /// Only decimal, double and XInteger count as numeric; an UntypedAtomic does not, even if
        /// its text is a number.
        /// </summary>
        public static bool IsNumeric(object o) { return o is decimal || o is double || o is XInteger; }
        public static bool EBV(List<object> s)
        {
            // An empty sequence is false, and a node in first position makes the whole sequence
            // true no matter how many items follow.
            if (s.Count == 0) { return false; }
            if (s[0] is XPathNavigator) { return true; }
            // Two or more items whose first item is atomic have no boolean value and raise
            // FORG0006.
            if (s.Count > 1) { throw new XPathError("FORG0006", "effective boolean value of a sequence of atomic values"); }
            var o = s[0];
            if (o is bool) { return (bool)o; }
            if (o is string) { return ((string)o).Length > 0; }
            if (o is UntypedAtomic) { return ((UntypedAtomic)o).Value.Length > 0; }
            // NaN is false, like zero, so a failed numeric conversion never counts as true.
            if (o is double) { var d = (double)o; return d != 0 && !double.IsNaN(d); }
            if (o is XInteger) { return ((XInteger)o).Value != 0; }
            if (o is decimal) { return ((decimal)o) != 0; }
            throw new XPathError("FORG0006", "effective boolean value not defined");
        }
        public static string StringOf(object o)
        {
            // Null becomes the empty string, so callers can pass an absent value safely.
            if (o is null) { return ""; }
            if (o is XPathNavigator) { return ((XPathNavigator)o).Value; }
            if (o is string) { return (string)o; }
            if (o is UntypedAtomic) { return ((UntypedAtomic)o).Value; }
            if (o is bool) { return (bool)o ? "true" : "false"; }
            if (o is XInteger) { return ((XInteger)o).Value.ToString("0", CultureInfo.InvariantCulture); }
            // Trailing fractional zeros are dropped, so 2.500m prints as "2.5" and 3.0m as "3"
            // after the bare dot is trimmed; a negative-zero decimal that would print as "-0" is
            // normalized to "0".
            if (o is decimal) { var d = (decimal)o; var s = d.ToString(CultureInfo.InvariantCulture); if (s.Contains(".")) { s = s.TrimEnd('0').TrimEnd('.'); } if (s == "-0") { s = "0"; } return s; }
            if (o is double) {
                var d = (double)o;
                if (double.IsNaN(d)) { return "NaN"; } if (double.IsPositiveInfinity(d)) { return "INF"; } if (double.IsNegativeInfinity(d)) { return "-INF"; }
                // Whole doubles below one million in magnitude print with no fraction, so 3.0
                // becomes "3".
                if (d == Math.Floor(d) && Math.Abs(d) < 1e6) { return d.ToString("0", CultureInfo.InvariantCulture); }
                // Other values between 1e-6 and 1e6 use round-trip formatting, so 0.25 stays
                // "0.25".
                if (Math.Abs(d) >= 1e-6 && Math.Abs(d) < 1e6) { return d.ToString("R", CultureInfo.InvariantCulture); }
                // Everything else goes to exponent form with at least one fractional digit, so 1e7
                // prints as "1.0E7".
                return d.ToString("0.0################E0", CultureInfo.InvariantCulture);
            }
            return o.ToString();
        }
        /// <summary>
        /// Reads a string argument: an empty sequence gives "", more than one item raises XPTY0004,
        /// and a single node is atomized before its text is taken.
        /// </summary>
        public static string StringArg(List<object> s)
        {
            if (s.Count == 0) { return ""; }
            if (s.Count > 1) { throw new XPathError("XPTY0004", "a sequence of more than one item is not allowed here"); }
            return StringOf(Atomize(s)[0]);
        }
        /// <summary>
        /// Surrounding whitespace is trimmed, but the regex allows no exponent, so "1e3" is
        /// rejected here even though NumberStyles.Float would accept it.
        /// </summary>
        public static decimal ParseDecimal(string s)
        {
            var t = s.Trim();
            if (!DecRegex.IsMatch(t)) { throw new XPathError("FORG0001", "cannot convert '" + s + "' to xs:decimal"); }
            return decimal.Parse(t, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// The regex admits INF, -INF and NaN but not +INF; those special spellings are mapped by
        /// hand because double.Parse does not accept them in this form.
        /// </summary>
        public static double ParseDouble(string s)
        {
            var t = s.Trim();
            if (!DblRegex.IsMatch(t)) { throw new XPathError("FORG0001", "cannot convert '" + s + "' to xs:double"); }
            if (t == "INF") { return double.PositiveInfinity; }
            if (t == "-INF") { return double.NegativeInfinity; }
            if (t == "NaN") { return double.NaN; }
            return double.Parse(t, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
        public static decimal ToDecimal(object o)
        {
            // Integers, decimals and booleans convert directly; a double goes through ExactDecimal
            // so its binary value is expanded digit by digit instead of being rounded; anything
            // else is parsed from its string form.
            if (o is XInteger) { return ((XInteger)o).Value; }
            if (o is decimal) { return (decimal)o; }
            if (o is double) { var d = (double)o; if (double.IsNaN(d) || double.IsInfinity(d)) { throw new XPathError("FOCA0002", "cannot convert NaN/INF to xs:decimal"); } return ExactDecimal(d); }
            if (o is bool) { return ((bool)o) ? decimal.One : decimal.Zero; }
            return ParseDecimal(StringOf(o));
        }
        /// <summary>
        /// Expands a double into its exact decimal digits as mantissa times a power of two. For a
        /// negative exponent the mantissa is multiplied by 5^-exp, after which the decimal point
        /// sits -exp digits from the right; for a positive exponent it is simply multiplied by
        /// 2^exp. The result is truncated to fit in System.Decimal.
        /// </summary>
        public static decimal ExactDecimal(double d)
        {
            if (d == 0) { return 0; }
            var bits = BitConverter.DoubleToInt64Bits(d);
            bool neg = bits < 0;
            int expBits = checked((int)((bits >> 52) & 0x7FF));
            long mant = bits & 0xFFFFFFFFFFFFFL;
            int exp;
            if (expBits == 0) { exp = -1074; } else { mant |= 0x10000000000000L; exp = expBits - 1075; }
            // Removing trailing zero bits keeps the number of multiplication passes below as small
            // as possible. For 0.5 the mantissa 2^52 with exp -53 shrinks to 1 with exp -1.
            while (mant != 0 && (mant & 1) == 0 && exp < 0) { mant >>= 1; exp++; }
            var digits = new List<long>();
            long m = mant;
            // The big number is held as base-1e9 limbs, least significant first, so each limb
            // times 5 plus the carry still fits in a long.
            while (m > 0) { digits.Add(m % 1000000000); m /= 1000000000; }
            int mult = exp < 0 ? 5 : 2;
            int shift = Math.Abs(exp);
            for (int i = 1; i <= shift; i++)
            {
                long carry = 0;
                for (int j = 0; j <= digits.Count - 1; j++) { long x = digits[j] * mult + carry; digits[j] = x % 1000000000; carry = x / 1000000000; }
                if (carry > 0) { digits.Add(carry); }
            }
            var sb = new StringBuilder();
            sb.Append(digits[digits.Count - 1].ToString(CultureInfo.InvariantCulture));
            for (int i = digits.Count - 2; i >= 0; i += -1) { sb.Append(digits[i].ToString("000000000", CultureInfo.InvariantCulture)); }
            string ds = sb.ToString();
            string intPart, fracPart;
            if (exp >= 0) { intPart = ds; fracPart = ""; }
            else { if (ds.Length <= shift) { ds = new string('0', shift - ds.Length + 1) + ds; } intPart = ds.Substring(0, ds.Length - shift); fracPart = ds.Substring(ds.Length - shift); }
            intPart = intPart.TrimStart('0');
            // More than 28 integer digits cannot be held in a decimal, so the conversion raises
            // FOCA0001.
            if (intPart.Length > 28) { throw new XPathError("FOCA0001", "decimal overflow"); }
            int lead = intPart.Length;
            // When there is no integer part, leading zeros of the fraction are not counted against
            // the digit budget, so small values keep their significant digits.
            int zz = 0; if (lead == 0) { while (zz < fracPart.Length && fracPart[zz] == '0') { zz++; } }
            // Room is about 28 significant digits minus those used by the integer part, capped at
            // 27 fractional digits; digits beyond that are cut off, not rounded.
            int room = Math.Max(0, Math.Min(fracPart.Length, 28 - lead + zz));
            if (room > 27) { room = 27; }
            fracPart = fracPart.Substring(0, Math.Min(fracPart.Length, room));
            var res = decimal.Parse((intPart != "" ? intPart : "0") + (fracPart == "" ? "" : "." + fracPart), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
            return neg ? decimal.Negate(res) : res;
        }
        public static double ToDouble(object o)
        {
            // Used for mixed arithmetic and comparisons, so precision beyond double is lost for
            // large integers and decimals.
            if (o is double) { return (double)o; }
            if (o is XInteger) { return Convert.ToDouble(((XInteger)o).Value); }
            if (o is decimal) { return Convert.ToDouble((decimal)o); }
            if (o is bool) { return ((bool)o) ? 1.0 : 0.0; }
            return ParseDouble(StringOf(o));
        }
        public static object NumericOperand(object o)
        {
            // Untyped operands are always read as doubles, so adding an untyped "2" to an integer
            // gives a double result.
            if (o is UntypedAtomic) { return ParseDouble(((UntypedAtomic)o).Value); }
            if (IsNumeric(o)) { return o; }
            throw new XPathError("XPTY0004", "arithmetic operand is not numeric: " + StringOf(o));
        }
        public static object Arith(string op, object a, object b)
        {
            // When either operand is a double the whole operation is done in double arithmetic;
            // otherwise it runs in decimal arithmetic below.
            if (a is double || b is double)
            {
                double x = ToDouble(a), y = ToDouble(b);
                switch (op)
                {
                    case "+": return x + y;
                    case "-": return x - y;
                    case "*": return x * y;
                    case "div": return x / y;
                    case "mod":
                        {
                            // The IEEE remainder rounds the quotient to nearest, so a result whose
                            // sign differs from the dividend is moved by one divisor to get a
                            // truncating mod. For 5 mod 3 the remainder -1 becomes 2, and for -5
                            // mod 3 the remainder 1 becomes -2.
                            var r = Math.IEEERemainder(x, y);
                            return r + (Math.Sign(Math.IEEERemainder(x, y)) == Math.Sign(x) || Math.IEEERemainder(x, y) == 0 ? 0.0 : y * Math.Sign(x) * Math.Sign(y));
                        }
                    case "idiv":
                        {
                            if (y == 0) { throw new XPathError("FOAR0001", "division by zero"); }
                            // The quotient is truncated toward zero, and NaN or infinite quotients
                            // raise FOAR0002 because they have no integer value.
                            var q = Math.Truncate(x / y);
                            if (double.IsNaN(q) || double.IsInfinity(q)) { throw new XPathError("FOAR0002", "numeric operation overflow/underflow"); }
                            return new XInteger(new decimal(q));
                        }
                }
            }
            // Only integer with integer keeps the integer type for +, -, * and mod; any decimal
            // operand gives a decimal result.
            bool ints = a is XInteger && b is XInteger;
            // The decimal Add, Multiply and Divide calls throw OverflowException when the result
            // exceeds the decimal range.
            decimal da = ToDecimal(a), db = ToDecimal(b);
            decimal r1;
            switch (op)
            {
                case "+": r1 = decimal.Add(da, db); break;
                case "-": r1 = decimal.Subtract(da, db); break;
                case "*": r1 = decimal.Multiply(da, db); break;
                case "div":
                    {
                        if (db == 0) { throw new XPathError("FOAR0001", "division by zero"); }
                        // Division always yields a decimal, even for two integers, so 7 div 2
                        // gives 3.5.
                        return decimal.Divide(da, db);
                    }
                case "mod":
                    {
                        if (db == 0) { throw new XPathError("FOAR0001", "division by zero"); }
                        // Truncated remainder whose sign follows the dividend: 7 mod -2 gives 7 -
                        // (-2 × -3) = 1.
                        r1 = decimal.Subtract(da, decimal.Multiply(db, decimal.Truncate(decimal.Divide(da, db))));
                        break;
                    }
                case "idiv":
                    {
                        if (db == 0) { throw new XPathError("FOAR0001", "division by zero"); }
                        return new XInteger(decimal.Truncate(decimal.Divide(da, db)));
                    }
                default: throw new XPathError("XPST0003", "operator " + op);
            }
            return ints ? new XInteger(r1) : (object)r1;
        }
        public static object CastTo(object v, string typeName)
        {
            string t = typeName;
            // The "xs:" prefix is optional, so "decimal" and "xs:decimal" select the same case.
            if (t.StartsWith("xs:")) { t = t.Substring(3); }
            switch (t)
            {
                case "decimal":
                    return ToDecimal(v);
                case "integer":
                case "int":
                case "long":
                    {
                        // Text must be a plain optionally signed run of digits, so the string
                        // "1.5" is rejected while the decimal value 1.5 is truncated to 1.
                        if (v is UntypedAtomic || v is string) { string ss = StringOf(v).Trim(); if (!Regex.IsMatch(ss, "^[+-]?[0-9]+$")) { throw new XPathError("FORG0001", "cannot convert '" + ss + "' to xs:integer"); } return new XInteger(decimal.Parse(ss, CultureInfo.InvariantCulture)); }
                        return new XInteger(decimal.Truncate(ToDecimal(v)));
                    }
                case "double":
                case "float":
                    return ToDouble(v);
                case "string":
                case "normalizedString":
                case "token":
                case "anyURI":
                    return StringOf(v);
                case "boolean":
                    {
                        if (v is bool) { return v; }
                        // Numbers become true when nonzero; for text, only true, false, 1 and 0
                        // are accepted after trimming.
                        if (IsNumeric(v)) { return ToDouble(v) != 0; }
                        var s = StringOf(v).Trim();
                        if (s == "true" || s == "1") { return true; }
                        if (s == "false" || s == "0") { return false; }
                        throw new XPathError("FORG0001", "cannot convert '" + s + "' to xs:boolean");
                    }
                case "date":
                    {
                        string ds = StringOf(v).Trim();
                        if (!Regex.IsMatch(ds, "^-?[0-9]{4,}-[0-9]{2}-[0-9]{2}(Z|[+-][0-9]{2}:[0-9]{2})?$")) { throw new XPathError("FORG0001", "cannot convert '" + ds + "' to xs:date"); }
                        DateTime dd;
                        // The regex checks only the shape, so the first ten characters are then
                        // checked as a real calendar day, which rejects day 30 in month 02. The
                        // trimmed text is returned, not a DateTime.
                        if (!DateTime.TryParseExact(ds.Substring(0, 10), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dd)) { throw new XPathError("FORG0001", "invalid date '" + ds + "'"); }
                        return ds;
                    }
                default:
                    throw new XPathError("XPST0051", "unsupported type " + typeName);
            }
        }

        public static bool CompareValues(string op, object a, object b, bool general)
        {
            int cmp;
            // Picks the comparison kind from the operand types: untyped against untyped compares
            // as strings; untyped against a number is parsed as a double; two numbers use double
            // if either is double, otherwise an exact decimal comparison; a boolean operand casts
            // the other side to boolean; strings compare by ordinal. Any other pairing raises
            // XPTY0004.
            bool au = a is UntypedAtomic, bu = b is UntypedAtomic;
            if (au && bu) { cmp = string.CompareOrdinal(StringOf(a), StringOf(b)); }
            else if (au && IsNumeric(b) || bu && IsNumeric(a))
            {
                double x = ToDouble(au ? ParseDouble(StringOf(a)) : a);
                double y = ToDouble(bu ? ParseDouble(StringOf(b)) : b);
                // Two zeros are told apart by sign, so a negative zero orders below a positive
                // zero. An untyped side counts as negative only if its text starts with "-" and
                // also has a dot or an exponent.
                if (x == 0 && y == 0)
                {
                    bool xn = !au ? (a is double && IsNegZero((double)a)) : IsSignedZeroLexical(StringOf(a));
                    bool yn = !bu ? (b is double && IsNegZero((double)b)) : IsSignedZeroLexical(StringOf(b));
                    cmp = xn == yn ? 0 : (xn ? -1 : 1);
                    switch (op)
                    {
                        case "=": return cmp == 0;
                        case "!=": return cmp != 0;
                        case "<": return cmp < 0;
                        case "<=": return cmp <= 0;
                        case ">": return cmp > 0;
                        case ">=": return cmp >= 0;
                    }
                }
                return CmpDouble(op, x, y);
            }
            else if (IsNumeric(a) && IsNumeric(b))
            {
                if (a is double || b is double) { return CmpDouble(op, ToDouble(a), ToDouble(b)); }
                cmp = decimal.Compare(ToDecimal(a), ToDecimal(b));
            }
            else if (a is bool || b is bool)
            {
                bool x = Conversions.ToBoolean(a is bool ? a : CastTo(a, "boolean"));
                bool y = Conversions.ToBoolean(b is bool ? b : CastTo(b, "boolean"));
                // False orders before true.
                cmp = x == y ? 0 : (x ? 1 : -1);
            }
            else if ((a is string || au) && (b is string || bu)) { cmp = string.CompareOrdinal(StringOf(a), StringOf(b)); }
            else { throw new XPathError("XPTY0004", "cannot compare " + a.GetType().Name + " with " + b.GetType().Name); }
            switch (op)
            {
                case "=": return cmp == 0;
                case "!=": return cmp != 0;
                case "<": return cmp < 0;
                case "<=": return cmp <= 0;
                case ">": return cmp > 0;
                case ">=": return cmp >= 0;
            }
            // An unrecognized operator yields false rather than an error.
            return false;
        }

        private static bool IsNegZero(double d) { return d == 0 && BitConverter.DoubleToInt64Bits(d) < 0; }
        private static bool IsSignedZeroLexical(string s) { var t = s.Trim(); return t.StartsWith("-") && (t.Contains(".") || t.Contains("e") || t.Contains("E")); }
        private static bool CmpDouble(string op, double x, double y)
        {
            switch (op)
            {
                case "=": return x == y;
                case "!=": return x != y;
                case "<": return x < y;
                case "<=": return x <= y;
                case ">": return x > y;
                case ">=": return x >= y;
            }
            return false;
        }
        /// <summary>
        /// Evaluates the predicate once per item with that item as context, its 1-based position
        /// and the sequence size. A single numeric result keeps the item only when it equals the
        /// position, so [2] keeps just the second item and 2.5 keeps none; any other result goes
        /// through EBV.
        /// </summary>
        public static List<object> ApplyPredicate(List<object> seq, Expr p, EvalContext ctx)
        {
            var r = new List<object>();
            int size = seq.Count;
            for (int i = 0; i <= size - 1; i++)
            {
                var one = p.Eval(ctx.WithItem(seq[i], i + 1, size));
                if (one.Count == 1 && IsNumeric(one[0])) { if (ToDouble(one[0]) == i + 1) { r.Add(seq[i]); } }
                else if (EBV(one)) { r.Add(seq[i]); }
            }
            return r;
        }
        public static List<object> DocOrder(List<object> s)
        {
            // Sequences of fewer than two items are returned as the same list; longer ones are
            // sorted into a new list.
            if (s.Count < 2) { return s; }
            var o = new List<object>(s);
            o.Sort(new DocOrderComparer());
            var uniq = new List<object>();
            // After sorting, duplicates are adjacent, so keeping only items that differ in
            // position from the last one kept removes repeated nodes. Every item must be an
            // XPathNavigator or the casts fail.
            foreach (var it in o) { if (uniq.Count == 0 || !((XPathNavigator)uniq[uniq.Count - 1]).IsSamePosition((XPathNavigator)it)) { uniq.Add(it); } }
            return uniq;
        }

        private sealed class DocOrderComparer : System.Collections.Generic.IComparer<object>
        {
            public int Compare(object x, object y)
            {
                XPathNavigator a = (XPathNavigator)x, b = (XPathNavigator)y;
                switch (a.ComparePosition(b))
                {
                    case XmlNodeOrder.Before: return -1;
                    case XmlNodeOrder.After: return 1;
                    // Nodes with no defined relative order, such as nodes in different documents,
                    // compare as equal, so their order after sorting is not defined.
                    default: return 0;
                }
            }
        }
        public static object RoundHalfUp(object o)
        {
            // NaN, infinities and zeros come back unchanged. Values in [-0.5, 0) give negative
            // zero; the rest round half upward, so 2.5 gives 3 and -2.5 gives -2.
            if (o is double) { double d = (double)o; if (double.IsNaN(d) || double.IsInfinity(d)) { return d; } if (d == 0) { return d; } if (d < 0 && d >= -0.5) { return -0.0; } return Math.Floor(d + 0.5); }
            if (o is XInteger) { return o; }
            // The decimal constructor arguments build 0.5 (value 5, scale 1), and floor(x + 0.5)
            // rounds halves up, so 2.5 gives 3.
            return decimal.Floor(decimal.Add(Conversions.ToDecimal(o), new decimal(5, 0, 0, false, 1)));
        }
        public static string XsdRegex(string pattern) { return pattern; }
        public static RegexOptions RegexOptionsFor(string flags)
        {
            // CultureInvariant is always set; each of the flag letters i, s, m and x adds one
            // option, and any other letter is ignored.
            RegexOptions o = RegexOptions.CultureInvariant;
            if (flags.Contains("i")) { o = o | RegexOptions.IgnoreCase; }
            if (flags.Contains("s")) { o = o | RegexOptions.Singleline; }
            if (flags.Contains("m")) { o = o | RegexOptions.Multiline; }
            if (flags.Contains("x")) { o = o | RegexOptions.IgnorePatternWhitespace; }
            return o;
        }

        /// <summary>
        /// Decimal lexical form: an optional sign, then digits with an optional fraction or a
        /// fraction with a leading dot, and no exponent. The double form below adds an optional
        /// exponent and the spellings INF, -INF and NaN.
        /// </summary>
        private static readonly Regex DecRegex = new Regex("^[+-]?([0-9]+(\\.[0-9]*)?|\\.[0-9]+)$");
        private static readonly Regex DblRegex = new Regex("^([+-]?([0-9]+(\\.[0-9]*)?|\\.[0-9]+)([eE][+-]?[0-9]+)?|-?INF|NaN)$");
    }
}
