/*
 * Reads a PDF held in memory just far enough to find its catalog, its embedded file
 * specifications, its XMP metadata and whether it is encrypted. Load maps the bytes one-to-one
 * into a Latin-1 string, so character indexes equal byte offsets. It follows startxref through
 * classic tables and cross-reference streams, chained by Prev and XRefStm, to fill the object
 * locations, and falls back to a regex scan of every "n g obj" when that yields no trailer, no
 * Root or no entries. GetObj parses objects lazily, caches them and pulls compressed ones out of
 * object streams, and Resolve follows references through it. Catalog, EmbeddedFiles, MimeOf and
 * XmpText build on Resolve and StreamOf, so Load must run before any of them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.IO.Compression;

namespace AlviNia.Validation
{
    /// <summary>
    /// Dependency-free PDF reader for embedded-file validation.
    /// Parses objects and Flate streams, reads AF and Names/EmbeddedFiles,
    /// cross-reference streams (type-2 entries from object streams), single-hop
    /// Metadata, and detects an Encrypt trailer. Indirect /Length values are resolved.
    /// </summary>
    internal sealed class PdfInspector
    {
        /// <summary>
        /// Objects found by ScanAll, keyed by object number; because the scan moves forward through
        /// the file, a later definition of the same number overwrites an earlier one. GetObj
        /// consults this after its own cache and before the xref offsets, so it only matters once a
        /// scan has run.
        /// </summary>
        private readonly Dictionary<int, PdfObj> Objs = new Dictionary<int, PdfObj>();
        /// <summary>
        /// Latin-1 view of Raw with exactly one character per byte, so a match index in Txt can be
        /// used directly to copy stream bytes out of Raw.
        /// </summary>
        private string Txt = "";
        private byte[] Raw = null;

        /// <summary>
        /// Set by Load: true when the trailer has an Encrypt entry, or, when no trailer was found
        /// at all, when the text contains /Encrypt followed by a reference or an inline dictionary.
        /// </summary>
        public bool Encrypted = false;

        /// <summary>
        /// Returns true when at least one object location or scanned object is known. Any exception
        /// while reading the xref chain is swallowed, and the scan fallback then decides the
        /// result.
        /// </summary>
        public bool Load(byte[] pdf)
        {
            Raw = pdf;
            // latin-1 1:1 byte identity for byte-offset bookkeeping
            Txt = Latin1.GetString(pdf);
            try
            {
                // The last startxref is used because incremental updates append newer ones at the
                // end; the offset is taken from at most 40 characters after the 9-character
                // keyword.
                int sx = Txt.LastIndexOf("startxref", StringComparison.Ordinal);
                if (sx >= 0)
                {
                    var m = Regex.Match(Txt.Substring(sx + 9, Math.Min(40, Txt.Length - sx - 9)), @"^\s*(\d+)");
                    if (m.Success)
                        ReadXref(int.Parse(m.Groups[1].Value), 0);
                }
            }
            catch { }

            // The full scan is only needed when the xref chain produced no trailer, a trailer
            // without Root, or no object locations at all.
            if (Trailer == null || Entry(Trailer, "Root") == null ||
                Offsets.Count + InStream.Count == 0)
                ScanAll();

            if (Trailer != null)
                Encrypted = Entry(Trailer, "Encrypt") != null;
            if (!Encrypted)
                Encrypted = Regex.IsMatch(Txt, @"/Encrypt\s+(\d+\s+\d+\s+R|<<)") && Trailer == null;

            return Offsets.Count + InStream.Count + Objs.Count > 0;
        }

        // ---------------------------------------------------------- xref ----

        private readonly Dictionary<int, int> Offsets = new Dictionary<int, int>();
        /// <summary>
        /// Filled from type-2 xref stream entries; the index inside the stream is not kept, because
        /// ReadObjStm finds each object by number in the stream header.
        /// </summary>
        private readonly Dictionary<int, int> InStream = new Dictionary<int, int>(); // objnum -> stm objnum
        /// <summary>
        /// Cache of GetObj results, including null for objects that could not be found, so each
        /// number is parsed at most once.
        /// </summary>
        private readonly Dictionary<int, PdfObj> Loaded = new Dictionary<int, PdfObj>();
        /// <summary>
        /// Per object-stream number, a map from contained object number to the text of that
        /// object's body, built once by ReadObjStm.
        /// </summary>
        private readonly Dictionary<int, Dictionary<int, string>> StmCache =
            new Dictionary<int, Dictionary<int, string>>();
        /// <summary>
        /// The first trailer read, which is the newest section in the chain; ScanAll may replace it
        /// with the last "trailer &lt;&lt;" in the file.
        /// </summary>
        private Dictionary<string, object> Trailer = null;

        /// <summary>
        /// Entries are only added when the number is not yet known, and the newest section is read
        /// first, so newer sections override older ones. The depth cap of 50 stops Prev or XRefStm
        /// chains that loop back on themselves.
        /// </summary>
        private void ReadXref(int off, int depth)
        {
            if (depth > 50 || off < 0 || off >= Txt.Length) return;
            int i = off;
            SkipWs(Txt, ref i);
            Dictionary<string, object> tr = null;

            // A classic table is a run of subsections, each "start count" followed by count
            // entries "offset gen n|f"; for example "0 3" introduces objects 0, 1 and 2.
            if (string.CompareOrdinal(Txt, i, "xref", 0, 4) == 0)
            {
                i += 4;
                while (true)
                {
                    SkipWs(Txt, ref i);
                    var m = Regex.Match(Txt.Substring(i, Math.Min(40, Txt.Length - i)), @"^(\d+)\s+(\d+)");
                    if (!m.Success) break;
                    int start = int.Parse(m.Groups[1].Value);
                    int cnt = int.Parse(m.Groups[2].Value);
                    i += m.Length;
                    bool stop = false;
                    for (int k = 0; k < cnt; k++)
                    {
                        SkipWs(Txt, ref i);
                        var e = Regex.Match(Txt.Substring(i, Math.Min(30, Txt.Length - i)),
                            @"^(\d{1,10})\s+(\d{1,5})\s+([nf])");
                        // A malformed entry ends the whole table, not just the subsection, and the
                        // code then looks for the trailer from that point.
                        if (!e.Success) { stop = true; break; }
                        i += e.Length;
                        int num = start + k;
                        if (e.Groups[3].Value == "n" && !Offsets.ContainsKey(num) && !InStream.ContainsKey(num))
                            Offsets[num] = int.Parse(e.Groups[1].Value);
                    }
                    if (stop) break;
                }
                // In hybrid files the trailer's XRefStm is followed before Prev, so its entries
                // take precedence over the older sections reached through Prev.
                int tp = Txt.IndexOf("trailer", i, StringComparison.Ordinal);
                if (tp < 0) return;
                int tpv = tp + 7;
                tr = ParseValue(Txt, ref tpv) as Dictionary<string, object>;
                if (tr == null) return;
                object xs = Entry(tr, "XRefStm");
                if (xs is string)
                    ReadXref(int.Parse((string)xs), depth + 1);
            }
            else
            {
                // Any other offset must hold an xref stream object: a dictionary of Type XRef
                // whose decoded data is fixed-width binary records.
                var o = ParseObjectAt(off);
                if (o == null) return;
                tr = o.Value as Dictionary<string, object>;
                if (tr == null || NameEntry(tr, "Type") != "XRef") return;
                var data = Decode(tr, o.StreamRaw);
                if (data == null) return;
                data = Unpredict(tr, data);
                var W = Entry(tr, "W") as List<object>;
                if (W == null || W.Count < 3) return;
                // W gives the byte width of each record field; with W [1 2 1] a record is 4 bytes,
                // so record 3 starts at byte 12.
                int w0 = ToInt(W[0]), w1 = ToInt(W[1]), w2 = ToInt(W[2]);
                int rec = w0 + w1 + w2;
                var ranges = new List<int>();
                // Index holds (first number, count) pairs; without it there is one range, 0 to
                // Size.
                var ix = Entry(tr, "Index") as List<object>;
                if (ix != null) foreach (var e in ix) ranges.Add(ToInt(e));
                else { ranges.Add(0); ranges.Add(ToInt(Entry(tr, "Size"))); }

                int rec_i = 0;
                for (int r = 0; r + 1 < ranges.Count; r += 2)
                {
                    int cnt = ranges[r + 1];
                    for (int k = 0; k < cnt; k++)
                    {
                        // Stops the current range when the data runs out; rec_i keeps counting
                        // across ranges, because records for all ranges are stored back to back.
                        if ((rec_i + 1) * rec > data.Length) break;
                        int p = rec_i * rec;
                        // A zero-width type field means type 1. For type 1 the second field is a
                        // byte offset, for type 2 it is the number of the object stream holding
                        // the object, and type 0 entries are ignored.
                        long typ = w0 != 0 ? ReadBE(data, p, w0) : 1;
                        long f2 = ReadBE(data, p + w0, w1);
                        ReadBE(data, p + w0 + w1, w2);
                        int num = ranges[r] + k;
                        if (!Offsets.ContainsKey(num) && !InStream.ContainsKey(num))
                        {
                            if (typ == 1) Offsets[num] = (int)f2;
                            else if (typ == 2) InStream[num] = (int)f2;
                        }
                        rec_i++;
                    }
                }
            }
            // Only the first trailer in the chain is kept, so Root and Encrypt come from the
            // newest section.
            if (Trailer == null) Trailer = tr;
            object prev = Entry(tr, "Prev");
            if (prev is string)
                ReadXref(int.Parse((string)prev), depth + 1);
        }

        /// <summary>
        /// Null or empty values become 0; other text goes through int.Parse, so a non-numeric value
        /// throws.
        /// </summary>
        private static int ToInt(object v)
        {
            string s = Convert.ToString(v);
            return s == "" ? 0 : int.Parse(s);
        }

        /// <summary>
        /// Reads n bytes as a big-endian unsigned number: bytes 0x01 0x02 give 258, and n of 0
        /// gives 0.
        /// </summary>
        private static long ReadBE(byte[] d, int p, int n)
        {
            long v = 0;
            for (int i = 0; i < n; i++) v = v * 256 + d[p + i];
            return v;
        }

        /// <summary>
        /// Undoes PNG row predictors (Predictor 10 or above). Each row is one filter-type byte
        /// followed by Columns data bytes and is decoded against the previous row, which starts as
        /// zeros; the left neighbour is always the previous byte of the row. When DecodeParms is an
        /// array, only its first element is used.
        /// </summary>
        private static byte[] Unpredict(Dictionary<string, object> d, byte[] data)
        {
            var dp = Entry(d, "DecodeParms") as Dictionary<string, object>;
            if (dp == null)
            {
                var dpa = Entry(d, "DecodeParms") as List<object>;
                if (dpa != null && dpa.Count > 0)
                    dp = dpa[0] as Dictionary<string, object>;
            }
            if (dp == null) return data;
            int pred = 1, col = 1;
            // TryParse leaves 0 in the output variable on failure, so a missing Predictor makes
            // pred 0 and the data is returned unchanged.
            int.TryParse(TextOf(Entry(dp, "Predictor")), out pred);
            int.TryParse(TextOf(Entry(dp, "Columns")), out col);
            if (pred < 10) return data;
            // a row wider than the data yields no rows
            if (col > data.Length) return new byte[0];
            var outv = new List<byte>();
            byte[] prev = new byte[col];
            // Rows are col + 1 bytes apart: with col 4 and 10 bytes of data, rows start at 0 and
            // 5, and the loop stops at 10. A short final row is padded with zeros.
            for (int y = 0; y + col < data.Length + 1 && y < data.Length; y += col + 1)
            {
                int f = data[y];
                byte[] cur = new byte[col];
                for (int i = 0; i < col; i++)
                {
                    int x = (y + 1 + i < data.Length) ? data[y + 1 + i] : 0;
                    int a = i > 0 ? cur[i - 1] : 0;
                    int b = prev[i];
                    int c = i > 0 ? prev[i - 1] : 0;
                    switch (f)
                    {
                        case 1: x += a; break;
                        case 2: x += b; break;
                        // Filter 3 (Average) adds the floor of the mean of the left and above
                        // bytes.
                        case 3: x += (a + b) / 2; break;
                        // Filter 4 (Paeth) adds whichever of left, above and upper-left is closest
                        // to left + above − upper-left, with ties going to left, then above.
                        case 4:
                            {
                                int p = a + b - c;
                                int pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
                                x += (pa <= pb && pa <= pc) ? a : (pb <= pc ? b : c);
                                break;
                            }
                    }
                    cur[i] = (byte)(x & 0xFF);
                }
                outv.AddRange(cur);
                prev = cur;
            }
            return outv.ToArray();
        }

        // ------------------------------------------------------------------

        private PdfObj ParseObjectAt(int off)
        {
            if (off < 0 || off >= Txt.Length) return null;
            var m = Regex.Match(Txt.Substring(off, Math.Min(60, Txt.Length - off)),
                @"^\s*(\d+)\s+(\d+)\s+obj");
            if (!m.Success) return null;
            int i = off + m.Length;
            var o = new PdfObj();
            o.Pos = off;
            o.Value = ParseValue(Txt, ref i);
            int stp = i;
            SkipWs(Txt, ref stp);
            var dict = o.Value as Dictionary<string, object>;
            if (dict != null && string.CompareOrdinal(Txt, stp, "stream", 0, 6) == 0)
            {
                int p = stp + 6;
                // The end-of-line after the stream keyword may be CR, LF or CRLF and is not part
                // of the data.
                if (p < Txt.Length && Txt[p] == '\r') p++;
                if (p < Txt.Length && Txt[p] == '\n') p++;
                int len = -1;
                var L = Entry(dict, "Length");
                // An indirect Length goes through Resolve and GetObj, so reading one object can
                // parse another.
                if (L is PdfRef)
                {
                    object lv = Resolve(L);
                    if (lv is string) int.TryParse((string)lv, out len);
                }
                else if (L is string)
                    int.TryParse((string)L, out len);

                // The declared length is trusted only when "endstream" appears within 40
                // characters after the end it implies.
                if (len < 0 || p + len > Raw.Length || Txt.IndexOf("endstream", p + len, Math.Min(40, Txt.Length - p - len), StringComparison.Ordinal) < 0)
                {
                    // missing or wrong length: search to endstream and
                    // trim the trailing EOL.
                    int es = Txt.IndexOf("endstream", p, StringComparison.Ordinal);
                    if (es < 0)
                        es = Txt.Length;
                    len = es - p;
                    // For example, data ending in CR LF just before endstream loses both bytes;
                    // this also removes line ends that belong to the data itself.
                    while (len > 0 && (Txt[p + len - 1] == '\n' || Txt[p + len - 1] == '\r'))
                        len--;
                }
                var s = new byte[len];
                Array.Copy(Raw, p, s, 0, len);
                o.StreamRaw = s;
            }
            return o;
        }

        /// <summary>
        /// Looks up the cache, then scanned objects, then xref offsets, then object streams. The
        /// cache slot is set to null before parsing, so a lookup that comes back to the same
        /// number, such as a Length pointing into its own stream, gets null instead of recursing
        /// forever.
        /// </summary>
        private PdfObj GetObj(int num)
        {
            PdfObj o;
            if (Loaded.TryGetValue(num, out o)) return o;
            if (Objs.TryGetValue(num, out o)) return o;
            Loaded[num] = null;
            int ofs;
            if (Offsets.TryGetValue(num, out ofs))
                o = ParseObjectAt(ofs);
            else
            {
                int sn;
                if (InStream.TryGetValue(num, out sn))
                {
                    Dictionary<int, string> map;
                    if (!StmCache.TryGetValue(sn, out map))
                    {
                        map = ReadObjStm(sn);
                        StmCache[sn] = map;
                    }
                    string body;
                    if (map != null && map.TryGetValue(num, out body))
                    {
                        o = new PdfObj();
                        o.Body = body;
                        o.Value = ParseAt(body);
                    }
                }
            }
            Loaded[num] = o;
            return o;
        }

        /// <summary>
        /// The decoded stream starts with N pairs "objnum offset", with offsets relative to First,
        /// and each body runs to the next pair's offset. With First 20 and header "5 0 6 14",
        /// object 5 is characters 20 to 33 and object 6 runs from 34 to the end.
        /// </summary>
        private Dictionary<int, string> ReadObjStm(int sn)
        {
            var so = GetObj(sn);
            if (so == null || so.StreamRaw == null) return null;
            var d = so.Value as Dictionary<string, object>;
            var data = Decode(d, so.StreamRaw);
            if (data == null) return null;
            var map = new Dictionary<int, string>();
            int n = 0, first = 0;
            int.TryParse(TextOf(Resolve(Entry(d, "N"))), out n);
            int.TryParse(TextOf(Resolve(Entry(d, "First"))), out first);
            // A stream with no usable N or First gives an empty map, which is still cached so it
            // is not decoded again.
            if (n <= 0 || first <= 0 || first > data.Length) return map;
            string s = Latin1.GetString(data);
            var hdr = Regex.Split(s.Substring(0, first).Trim(), @"\s+");
            for (int k = 0; k < n; k++)
            {
                int num, rel;
                if (2 * k + 1 >= hdr.Length ||
                    !int.TryParse(hdr[2 * k], out num) ||
                    !int.TryParse(hdr[2 * k + 1], out rel)) break;
                int next = s.Length - first;
                if (2 * k + 3 < hdr.Length) int.TryParse(hdr[2 * k + 3], out next);
                if (first + rel > s.Length) break;
                int len = Math.Max(0, Math.Min(next, s.Length - first) - rel);
                map[num] = s.Substring(first + rel, len);
            }
            return map;
        }

        /// <summary>
        /// Runs at most once. It finds every "num gen obj" header; the lookbehind keeps it from
        /// starting in the middle of a longer number, and the search resumes after the object's
        /// endobj.
        /// </summary>
        private void ScanAll()
        {
            if (Scanned) return;
            Scanned = true;
            var rx = new Regex(@"(?<![0-9])(\d{1,10})\s+(\d{1,5})\s+obj\b");
            int pos = 0;
            Match m;
            while ((m = rx.Match(Txt, pos)).Success)
            {
                var o = ParseObjectAt(m.Index);
                if (o == null) { pos = m.Index + m.Length; continue; }
                Objs[int.Parse(m.Groups[1].Value)] = o;
                int de = Txt.IndexOf("endobj", m.Index + m.Length, StringComparison.Ordinal);
                // For stream objects, endobj is searched only after the stream data, so those
                // bytes appearing inside binary data do not end the object early.
                if (o.StreamRaw != null)
                {
                    int sp = Txt.IndexOf("endstream", m.Index + m.Length, StringComparison.Ordinal);
                    int stpos = Txt.IndexOf("stream", m.Index + m.Length, StringComparison.Ordinal);
                    if (stpos >= 0) sp = Math.Max(sp, stpos + 6 + o.StreamRaw.Length);
                    de = Txt.IndexOf("endobj", sp, StringComparison.Ordinal);
                }
                pos = de >= 0 ? de + 6 : m.Index + m.Length;
            }
            // Prefer the LAST object definition (incremental updates) by POSITION.
            foreach (var kv in new List<KeyValuePair<int, PdfObj>>(Objs))
            {
                var d = kv.Value.Value as Dictionary<string, object>;
                if (d == null || NameEntry(d, "Type") != "ObjStm" || kv.Value.StreamRaw == null) continue;
                var data = Decode(d, kv.Value.StreamRaw);
                if (data == null) continue;
                int n = 0, first = 0;
                int.TryParse(TextOf(Entry(d, "N")), out n);
                int.TryParse(TextOf(Entry(d, "First")), out first);
                if (n <= 0 || first <= 0 || first > data.Length) continue;
                string s = Latin1.GetString(data);
                var hdr = Regex.Split(s.Substring(0, first).Trim(), @"\s+");
                for (int k = 0; k < n; k++)
                {
                    int num, rel;
                    if (2 * k + 1 >= hdr.Length ||
                        !int.TryParse(hdr[2 * k], out num) ||
                        !int.TryParse(hdr[2 * k + 1], out rel)) break;
                    int next = s.Length - first;
                    if (2 * k + 3 < hdr.Length) int.TryParse(hdr[2 * k + 3], out next);
                    if (first + rel > s.Length) break;
                    PdfObj existing;
                    // Objects inside an object stream take the stream's own position, and an entry
                    // already found at a later position in the file is kept instead.
                    if (Objs.TryGetValue(num, out existing) && existing.Pos > kv.Value.Pos) continue;
                    var po = new PdfObj();
                    po.Pos = kv.Value.Pos;
                    po.Body = s.Substring(first + rel, Math.Max(0, Math.Min(next, s.Length - first) - rel));
                    po.Value = ParseAt(po.Body);
                    Objs[num] = po;
                }
            }
            // The last "trailer <<" in the file is used, matching the newest incremental update.
            var trs = Regex.Matches(Txt, @"trailer\s*<<");
            if (trs.Count > 0)
            {
                int tp = trs[trs.Count - 1].Index + 7;
                Trailer = ParseValue(Txt, ref tp) as Dictionary<string, object>;
            }
        }
        /// <summary>
        /// Guards ScanAll, which both Load and Catalog may call.
        /// </summary>
        private bool Scanned = false;

        // ------------------------------------------------------------ filters ----

        public static byte[] Decode(Dictionary<string, object> d, byte[] data)
        {
            if (data == null) return null;
            var fv = Entry(d, "Filter");
            var filts = new List<string>();
            if (fv is PdfName) filts.Add(((PdfName)fv).Value);
            else if (fv is List<object>)
                foreach (var x in (List<object>)fv)
                    if (x is PdfName) filts.Add(((PdfName)x).Value);
            var b = data;
            foreach (var f in filts)
            {
                if (f != "FlateDecode" && f != "Fl") return null;
                b = Inflate(b);
                if (b == null) return null;
            }
            return b;
        }

        private static byte[] Inflate(byte[] data)
        {
            try
            {
                int start = 0;
                // Skips a 2-byte zlib header when the first byte names deflate (low nibble 8) and
                // the pair is a multiple of 31; for example 0x78 0x9C is 30876, which is 31 × 996.
                if (data.Length > 2 && (data[0] & 0x0F) == 8 && (data[0] * 256 + data[1]) % 31 == 0)
                    start = 2;
                using (var ms = new System.IO.MemoryStream(data, start, data.Length - start))
                using (var ds = new DeflateStream(ms, CompressionMode.Decompress))
                using (var outs = new System.IO.MemoryStream())
                {
                    var buf = new byte[1 << 13];
                    int n;
                    do
                    {
                        // A read error ends decoding but keeps what was decompressed so far, so a
                        // damaged tail still yields a partial result.
                        try { n = ds.Read(buf, 0, buf.Length); }
                        catch { n = 0; }
                        if (n > 0) outs.Write(buf, 0, n);
                    } while (n > 0);
                    return outs.ToArray();
                }
            }
            catch { return null; }
        }

        // ================================================================ lexer ==

        private static object ParseAt(string s)
        {
            try { int pp = 0; return ParseValue(s, ref pp); }
            catch { return null; }
        }

        /// <summary>
        /// Skips whitespace, including NUL, and % comments up to the end of the line.
        /// </summary>
        private static void SkipWs(string s, ref int p)
        {
            while (p < s.Length)
            {
                char c = s[p];
                if (c == '%') { while (p < s.Length && s[p] != '\n' && s[p] != '\r') p++; }
                else if (c == ' ' || c == '\t' || c == '\n' || c == '\r' || c == '\f' || c == '\0') p++;
                else break;
            }
        }

        private static bool IsDelim(char c)
        {
            return "()<>[]{}/%".IndexOf(c) >= 0 || c == ' ' || c == '\t' || c == '\n' ||
                   c == '\r' || c == '\f' || c == '\0';
        }

        /// <summary>
        /// Returns Dictionary&lt;string,object&gt; for dictionaries, List&lt;object&gt; for arrays,
        /// PdfName for names, string for literal and hex strings and for bare tokens, and PdfRef
        /// for "n g R". Numbers and keywords stay as text, which is why callers parse numbers from
        /// strings.
        /// </summary>
        private static object ParseValue(string s, ref int p)
        {
            SkipWs(s, ref p);
            if (p >= s.Length) return null;
            char c = s[p];
            if (c == '<' && p + 1 < s.Length && s[p + 1] == '<')
            {
                p += 2;
                var d = new Dictionary<string, object>();
                while (true)
                {
                    SkipWs(s, ref p);
                    if (p >= s.Length) break;
                    // Any '>' is taken as the closing ">>" and both characters are consumed.
                    if (s[p] == '>') { p += 2; break; }
                    var key = ParseValue(s, ref p) as PdfName;
                    // A key that is not a name ends the dictionary, and the entries read so far
                    // are returned.
                    if (key == null) break;
                    var val = ParseValue(s, ref p);
                    d[key.Value] = val;
                }
                return d;
            }
            if (c == '[')
            {
                p++;
                var arr = new List<object>();
                while (true)
                {
                    SkipWs(s, ref p);
                    if (p >= s.Length) break;
                    if (s[p] == ']') { p++; break; }
                    int before = p;
                    arr.Add(ParseValue(s, ref p));
                    // Forces progress past a character that parsed as nothing, so a stray
                    // delimiter cannot stall the loop.
                    if (p == before) p++;
                }
                return arr;
            }
            if (c == '/')
            {
                p++;
                var sb = new StringBuilder();
                while (p < s.Length && !IsDelim(s[p]))
                {
                    // Names may contain #xx hex escapes: /A#20B becomes "A B".
                    if (s[p] == '#' && p + 2 < s.Length)
                    {
                        int h;
                        if (int.TryParse(s.Substring(p + 1, 2), System.Globalization.NumberStyles.HexNumber, null, out h))
                        {
                            sb.Append((char)h);
                            p += 3;
                            continue;
                        }
                    }
                    sb.Append(s[p]);
                    p++;
                }
                return new PdfName(sb.ToString());
            }
            if (c == '(') return ParseLiteral(s, ref p);
            // Hex string: whitespace is removed and an odd digit count is padded with 0, so <414>
            // gives bytes 0x41 0x40.
            if (c == '<')
            {
                p++;
                int gt = s.IndexOf('>', p);
                if (gt < 0) gt = s.Length;
                string hh = Regex.Replace(s.Substring(p, gt - p), @"\s", "");
                p = gt + 1;
                if (hh.Length % 2 == 1) hh += "0";
                var bytes = new byte[hh.Length / 2];
                for (int i = 0; i < bytes.Length; i++)
                    bytes[i] = Convert.ToByte(hh.Substring(2 * i, 2), 16);
                return BytesToText(bytes);
            }
            int b0 = p;
            while (p < s.Length && !IsDelim(s[p])) p++;
            string tok = s.Substring(b0, p - b0);
            // An empty token means the current character is a delimiter with no branch of its own,
            // such as ')' or '}'; it is consumed and null is returned.
            if (tok == "") { p++; return null; }
            if (Regex.IsMatch(tok, @"^\d+$"))
            {
                // A run of digits followed by "gen R" becomes a reference and the generation is
                // dropped; the lookahead keeps text such as "1 0 RG" from being read as one.
                var rm = Regex.Match(s.Substring(p), @"^\s+(\d+)\s+R(?![A-Za-z0-9])");
                if (rm.Success)
                {
                    p += rm.Length;
                    return new PdfRef(int.Parse(tok));
                }
            }
            return tok;
        }

        /// <summary>
        /// Reads a literal string, keeping balanced nested parentheses as content. A backslash
        /// followed by a line end is a continuation and adds nothing, octal escapes take up to
        /// three digits ("\101" is 0x41), and any other escaped character stands for itself.
        /// </summary>
        private static string ParseLiteral(string s, ref int p)
        {
            p++;
            int depth = 1;
            var bytes = new List<byte>();
            while (p < s.Length)
            {
                char c = s[p];
                if (c == '\\' && p + 1 < s.Length)
                {
                    char e = s[p + 1];
                    p += 2;
                    switch (e)
                    {
                        case 'n': bytes.Add(0x0A); break;
                        case 'r': bytes.Add(0x0D); break;
                        case 't': bytes.Add(0x09); break;
                        case 'b': bytes.Add(0x08); break;
                        case 'f': bytes.Add(0x0C); break;
                        case '\n': break;
                        case '\r': if (p < s.Length && s[p] == '\n') p++; break;
                        default:
                            if (e >= '0' && e <= '7')
                            {
                                string oc = e.ToString();
                                while (oc.Length < 3 && p < s.Length && s[p] >= '0' && s[p] <= '7') { oc += s[p]; p++; }
                                bytes.Add((byte)(Convert.ToInt32(oc, 8) & 0xFF));
                            }
                            else bytes.Add((byte)(e & 0xFF));
                            break;
                    }
                    continue;
                }
                if (c == '(') depth++;
                if (c == ')') { depth--; if (depth == 0) { p++; break; } }
                bytes.Add((byte)(c & 0xFF));
                p++;
            }
            return BytesToText(bytes.ToArray());
        }

        /// <summary>
        /// A UTF-16BE or UTF-8 byte-order mark selects that encoding; otherwise each byte maps
        /// straight to a character.
        /// </summary>
        private static string BytesToText(byte[] b)
        {
            if (b.Length >= 2 && b[0] == 0xFE && b[1] == 0xFF)
                return Encoding.BigEndianUnicode.GetString(b, 2, b.Length - 2);
            if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF)
                return Encoding.UTF8.GetString(b, 3, b.Length - 3);
            return Latin1.GetString(b);
        }

        // ================================================================ API ==

        public object Resolve(object v)
        {
            int n = 0;
            while (v is PdfRef && n++ < 20)
            {
                var o = GetObj(((PdfRef)v).Num);
                if (o == null) return null;
                v = o.Value;
            }
            return v;
        }

        /// <summary>
        /// Sets dict whenever the referenced object's value is a dictionary, even if there is no
        /// stream. It returns raw bytes when there is no Filter, decoded bytes otherwise, and null
        /// for direct values, missing streams or unsupported filters.
        /// </summary>
        public byte[] StreamOf(object v, ref Dictionary<string, object> dict)
        {
            dict = null;
            if (!(v is PdfRef)) return null;
            var o = GetObj(((PdfRef)v).Num);
            if (o == null) return null;
            dict = o.Value as Dictionary<string, object>;
            if (o.StreamRaw == null || dict == null) return null;
            if (Entry(dict, "Filter") == null) return o.StreamRaw;
            return Decode(dict, o.StreamRaw);
        }

        /// <summary>
        /// Null-safe lookup that returns null for a missing dictionary or a missing key, so lookups
        /// can be chained without checks.
        /// </summary>
        public static object Entry(Dictionary<string, object> d, string key)
        {
            if (d == null) return null;
            object v;
            return d.TryGetValue(key, out v) ? v : null;
        }

        /// <summary>
        /// Returns "" when the key is missing or not a name.
        /// </summary>
        public static string NameEntry(Dictionary<string, object> d, string key)
        {
            var v = Entry(d, key) as PdfName;
            return v == null ? "" : v.Value;
        }

        /// <summary>
        /// Returns the text of a string or name, and "" for anything else, including numbers parsed
        /// as references, arrays and dictionaries.
        /// </summary>
        public static string TextOf(object v)
        {
            if (v == null) return "";
            if (v is string) return (string)v;
            if (v is PdfName) return ((PdfName)v).Value;
            return "";
        }

        /// <summary>
        /// One file specification. RefNum is -1 for a direct dictionary, and InAF and InNames
        /// record which source listed it.
        /// </summary>
        internal class FileSpec
        {
            public string Name = "";
            public int RefNum = -1;
            public Dictionary<string, object> Dict;
            public bool InAF;
            public bool InNames;
        }

        /// <summary>
        /// The trailer's Root is used only if it is a dictionary of Type Catalog. Otherwise the
        /// scan picks the Catalog dictionary at the highest file position, and if none exists,
        /// whatever Root resolved to is returned, possibly null.
        /// </summary>
        public Dictionary<string, object> Catalog()
        {
            var cat = Resolve(Entry(Trailer, "Root")) as Dictionary<string, object>;
            if (cat != null && NameEntry(cat, "Type") == "Catalog") return cat;
            ScanAll();
            PdfObj best = null;
            foreach (var o in Objs.Values)
            {
                var d = o.Value as Dictionary<string, object>;
                if (d != null && NameEntry(d, "Type") == "Catalog")
                    if (best == null || o.Pos > best.Pos) best = o;
            }
            return best == null ? cat : (Dictionary<string, object>)best.Value;
        }

        /// <summary>
        /// AF array entries + Names/EmbeddedFiles name-tree leaves.
        /// Deduplicated by (ref-number, dict-identity).
        /// </summary>
        public List<FileSpec> EmbeddedFiles(Dictionary<string, object> cat)
        {
            var res = new List<FileSpec>();
            var af = Resolve(Entry(cat, "AF")) as List<object>;
            if (af != null)
                foreach (var x in af)
                    AddSpec(res, x, true);

            var names = Resolve(Entry(cat, "Names")) as Dictionary<string, object>;
            var efTree = Resolve(Entry(names, "EmbeddedFiles")) as Dictionary<string, object>;
            if (efTree != null) WalkNameTree(efTree, res, 0);
            return res;
        }

        /// <summary>
        /// Leaf Names arrays alternate key and value, so values sit at the odd indexes. Kids are
        /// walked recursively, with a depth limit of 20.
        /// </summary>
        private void WalkNameTree(Dictionary<string, object> node, List<FileSpec> res, int depth)
        {
            if (node == null || depth > 20) return;
            var leaf = Resolve(Entry(node, "Names")) as List<object>;
            if (leaf != null)
                for (int i = 1; i < leaf.Count; i += 2)
                    AddSpec(res, leaf[i], false);
            var kids = Resolve(Entry(node, "Kids")) as List<object>;
            if (kids != null)
                foreach (var k in kids)
                    WalkNameTree(Resolve(k) as Dictionary<string, object>, res, depth + 1);
        }

        /// <summary>
        /// The name comes from UF, then F. Indirect specs are matched by object number and direct
        /// ones by dictionary identity: object 12 listed in both AF and Names becomes one entry
        /// with both flags set.
        /// </summary>
        private void AddSpec(List<FileSpec> res, object x, bool fromAF)
        {
            var fs = Resolve(x) as Dictionary<string, object>;
            if (fs == null) return;
            int num = (x is PdfRef) ? ((PdfRef)x).Num : -1;
            var nm = TextOf(Resolve(Entry(fs, "UF")));
            if (nm == "") nm = TextOf(Resolve(Entry(fs, "F")));
            foreach (var r in res)
                if ((num >= 0 && r.RefNum == num) || (num < 0 && r.Dict == fs))
                {
                    if (fromAF) r.InAF = true;
                    else r.InNames = true;
                    return;
                }
            res.Add(new FileSpec { Name = nm, RefNum = num, Dict = fs,
                                   InAF = fromAF, InNames = !fromAF });
        }

        /// <summary>
        /// Returns the Subtype name of the embedded file stream under EF/UF, or else EF/F, such as
        /// "text/xml" after # escapes are decoded, or "" when there is none. Resolve yields the
        /// stream's dictionary because GetObj stores it as the object's value.
        /// </summary>
        public string MimeOf(FileSpec fs)
        {
            var ef = Resolve(Entry(fs.Dict, "EF")) as Dictionary<string, object>;
            var s = Entry(ef, "UF");
            if (s == null) s = Entry(ef, "F");
            return NameEntry(Resolve(s) as Dictionary<string, object>, "Subtype");
        }

        /// <summary>
        /// Returns the decoded catalog Metadata stream as text, or null when there is no Metadata
        /// entry, when it is a direct value, or when it cannot be decoded.
        /// </summary>
        public string XmpText(Dictionary<string, object> cat)
        {
            var md = Entry(cat, "Metadata");
            if (md == null) return null;
            Dictionary<string, object> mdd = null;
            var data = StreamOf(md, ref mdd);
            if (data == null) return null;
            return BytesToTextUtf8(data);
        }

        /// <summary>
        /// Checks for a UTF-8, UTF-16BE or UTF-16LE byte-order mark and otherwise decodes as UTF-8,
        /// whereas BytesToText falls back to one character per byte.
        /// </summary>
        private static string BytesToTextUtf8(byte[] b)
        {
            if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF)
                return Encoding.UTF8.GetString(b, 3, b.Length - 3);
            if (b.Length >= 2 && b[0] == 0xFE && b[1] == 0xFF)
                return Encoding.BigEndianUnicode.GetString(b, 2, b.Length - 2);
            if (b.Length >= 2 && b[0] == 0xFF && b[1] == 0xFE)
                return Encoding.Unicode.GetString(b, 2, b.Length - 2);
            return Encoding.UTF8.GetString(b);
        }

        /// <summary>
        /// Code page 28591 is ISO-8859-1, which maps every byte to the character with the same
        /// value; the byte-offset arithmetic throughout depends on this.
        /// </summary>
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
    }
}
