/*
 * Checks an XML invoice, addressed through the "ram" prefix, for consistent use of three tax
 * category codes: "E", "AE" and "K", with one rule method per code. Each of mnm, mnt and moa
 * starts at the document root and searches every descendant for three sets: ApplicableTradeTax
 * elements under ApplicableHeaderTradeSettlement (header level), ApplicableTradeTax elements under
 * SpecifiedLineTradeSettlement (line level), and CategoryTradeTax elements. It filters each set
 * with a predicate method that compares the element's CategoryCode child with that rule's code. A
 * rule passes when the code appears nowhere, or when exactly one header-level tax carries it and
 * at least one line-level or CategoryTradeTax element carries it as well. Each predicate delegate
 * is built on first use and kept in a field, so later evaluations reuse it.
 */
using System.Collections.Generic;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Schema;


namespace AlviNia.Validation.Rules
{
    internal partial class FX_BASIC : CompiledRuleSet
    {

        internal sealed partial class fq {

            /// <summary>
            /// Rule for code "E", built as two alternatives joined by ||. The first holds when the
            /// header-level, line-level and CategoryTradeTax counts of "E" entries are all 0. The
            /// second holds when the header-level count is exactly 1 and an "E" entry exists at
            /// line level or as a CategoryTradeTax. C# &amp;&amp; and || short-circuit, so a
            /// document that passes the first alternative never evaluates the second one's paths. A
            /// nonzero header-level count also skips the remaining counts of the first alternative.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mnm(EvalContext c621) {
              
              // The descendant-or-self step over nodes, followed by child steps, finds these
              // elements at any depth. Worked cases: one header-level "E" tax plus two line-level
              // "E" taxes fails the first alternative at the header count (1, not 0) and passes
              // the second (count 1, and a line-level entry exists). Two header-level "E" taxes
              // fail both alternatives, because 2 is neither 0 nor 1. Two line-level "E" taxes
              // with no header-level one also fail: the first alternative sees a line-level count
              // of 2, and the second sees a header-level count of 0.
              return RT.B(
              RT.EBV(RT.B(
              RT.EBV(RT.B(
              RT.EBV(RT.Cmp(
              "=", false, 
              RT.Call(c621, "count", new List<object>[] {
              RT.Axis(RT.Axis(RT.Axis(RT.Root(c621), c621, "descendant-or-self", "kind", "node", "", null), c621, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c621, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { knd ?? (knd = new XFunc(jpd.mnn)) })}), 
              RT.I(0m))) 
            && 
            RT.EBV(RT.Cmp(
            "=", false, 
            RT.Call(c621, "count", new List<object>[] {
            RT.Axis(RT.Axis(RT.Axis(RT.Root(c621), c621, "descendant-or-self", "kind", "node", "", null), c621, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c621, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { kne ?? (kne = new XFunc(jpd.mno)) })}), 
            RT.I(0m))))) 
            && 
            RT.EBV(RT.Cmp(
            "=", false, 
            RT.Call(c621, "count", new List<object>[] {
            RT.Axis(RT.Axis(RT.Root(c621), c621, "descendant-or-self", "kind", "node", "", null), c621, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { knf ?? (knf = new XFunc(jpd.mnp)) })}), 
            RT.I(0m))))) 
            || 
            RT.EBV(RT.B(
            RT.EBV(RT.Cmp(
            "=", false, 
            RT.Call(c621, "count", new List<object>[] {
            RT.Axis(RT.Axis(RT.Axis(RT.Root(c621), c621, "descendant-or-self", "kind", "node", "", null), c621, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c621, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { kng ?? (kng = new XFunc(jpd.mnq)) })}), 
            RT.I(1m))) 
            && 
            RT.EBV(RT.B(
            RT.EBV(RT.Call(c621, "exists", new List<object>[] {
            RT.Axis(RT.Axis(RT.Axis(RT.Root(c621), c621, "descendant-or-self", "kind", "node", "", null), c621, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c621, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { knh ?? (knh = new XFunc(jpd.mnr)) })})) 
            || 
            RT.EBV(RT.Call(c621, "exists", new List<object>[] {
            RT.Axis(RT.Axis(RT.Root(c621), c621, "descendant-or-self", "kind", "node", "", null), c621, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { kni ?? (kni = new XFunc(jpd.mns)) })})))))));
            }
            
            /// <summary>
            /// Filter for the header-level set counted against 0 in mnm's first alternative. All
            /// six predicates of mnm have identical bodies and differ only in which path they
            /// filter and which field caches their delegate.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mnn(EvalContext c622) {
              
              return RT.Cmp(
              "=", false, 
              RT.Axis(RT.Dot(c622), c622, "child", "name", "CategoryCode", "ram", null), 
              RT.S("E"));
            }
            
            /// <summary>
            /// Filter for the line-level ApplicableTradeTax set counted against 0 in mnm's first
            /// alternative.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mno(EvalContext c623) {
              
              return RT.Cmp(
              "=", false, 
              RT.Axis(RT.Dot(c623), c623, "child", "name", "CategoryCode", "ram", null), 
              RT.S("E"));
            }
            
            /// <summary>
            /// Filter for the CategoryTradeTax set counted against 0 in mnm's first alternative; it
            /// is reached only after both ApplicableTradeTax counts have matched 0.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mnp(EvalContext c624) {
              
              return RT.Cmp(
              "=", false, 
              RT.Axis(RT.Dot(c624), c624, "child", "name", "CategoryCode", "ram", null), 
              RT.S("E"));
            }
            
            /// <summary>
            /// Filter for the header-level set in mnm's second alternative, where the count must
            /// equal 1 rather than 0.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mnq(EvalContext c625) {
              
              return RT.Cmp(
              "=", false, 
              RT.Axis(RT.Dot(c625), c625, "child", "name", "CategoryCode", "ram", null), 
              RT.S("E"));
            }
            
            /// <summary>
            /// Filter for the line-level set tested with "exists" in mnm's second alternative, so a
            /// single match is enough.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mnr(EvalContext c626) {
              
              return RT.Cmp(
              "=", false, 
              RT.Axis(RT.Dot(c626), c626, "child", "name", "CategoryCode", "ram", null), 
              RT.S("E"));
            }
            
            /// <summary>
            /// Filter for the CategoryTradeTax set. It is consulted only when the line-level
            /// "exists" in mnm's second alternative is false, so a match in either location
            /// satisfies that alternative.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mns(EvalContext c627) {
              
              return RT.Cmp(
              "=", false, 
              RT.Axis(RT.Dot(c627), c627, "child", "name", "CategoryCode", "ram", null), 
              RT.S("E"));
            }
            
            /// <summary>
            /// The same check as mnm, for code "AE", using filters mnu to mnz cached in knk to knp.
            /// The three rule methods are written out separately, so a change to the shape of the
            /// check has to be repeated in each of them.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mnt(EvalContext c628) {
              
              // Example: an invoice with no "AE" tax anywhere passes in the first alternative,
              // because all three counts are 0 and the || never reaches the second alternative.
              return RT.B(
              RT.EBV(RT.B(
              RT.EBV(RT.B(
              RT.EBV(RT.Cmp(
              "=", false, 
              RT.Call(c628, "count", new List<object>[] {
              RT.Axis(RT.Axis(RT.Axis(RT.Root(c628), c628, "descendant-or-self", "kind", "node", "", null), c628, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c628, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { knk ?? (knk = new XFunc(jpd.mnu)) })}), 
              RT.I(0m))) 
            && 
            RT.EBV(RT.Cmp(
            "=", false, 
            RT.Call(c628, "count", new List<object>[] {
            RT.Axis(RT.Axis(RT.Axis(RT.Root(c628), c628, "descendant-or-self", "kind", "node", "", null), c628, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c628, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { knl ?? (knl = new XFunc(jpd.mnv)) })}), 
            RT.I(0m))))) 
            && 
            RT.EBV(RT.Cmp(
            "=", false, 
            RT.Call(c628, "count", new List<object>[] {
            RT.Axis(RT.Axis(RT.Root(c628), c628, "descendant-or-self", "kind", "node", "", null), c628, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { knm ?? (knm = new XFunc(jpd.mnw)) })}), 
            RT.I(0m))))) 
            || 
            RT.EBV(RT.B(
            RT.EBV(RT.Cmp(
            "=", false, 
            RT.Call(c628, "count", new List<object>[] {
            RT.Axis(RT.Axis(RT.Axis(RT.Root(c628), c628, "descendant-or-self", "kind", "node", "", null), c628, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c628, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { knn ?? (knn = new XFunc(jpd.mnx)) })}), 
            RT.I(1m))) 
            && 
            RT.EBV(RT.B(
            RT.EBV(RT.Call(c628, "exists", new List<object>[] {
            RT.Axis(RT.Axis(RT.Axis(RT.Root(c628), c628, "descendant-or-self", "kind", "node", "", null), c628, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c628, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { kno ?? (kno = new XFunc(jpd.mny)) })})) 
            || 
            RT.EBV(RT.Call(c628, "exists", new List<object>[] {
            RT.Axis(RT.Axis(RT.Root(c628), c628, "descendant-or-self", "kind", "node", "", null), c628, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { knp ?? (knp = new XFunc(jpd.mnz)) })})))))));
            }
            
            /// <summary>
            /// Header-level filter for mnt's first alternative, comparing CategoryCode with "AE".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mnu(EvalContext c629) {
              
              return RT.Cmp(
              "=", false, 
              RT.Axis(RT.Dot(c629), c629, "child", "name", "CategoryCode", "ram", null), 
              RT.S("AE"));
            }
            
            /// <summary>
            /// Line-level filter for mnt's first alternative, evaluated only when the header-level
            /// count matched 0.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mnv(EvalContext c630) {
              
              return RT.Cmp(
              "=", false, 
              RT.Axis(RT.Dot(c630), c630, "child", "name", "CategoryCode", "ram", null), 
              RT.S("AE"));
            }
            
            /// <summary>
            /// CategoryTradeTax filter for mnt's first alternative.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mnw(EvalContext c631) {
              
              return RT.Cmp(
              "=", false, 
              RT.Axis(RT.Dot(c631), c631, "child", "name", "CategoryCode", "ram", null), 
              RT.S("AE"));
            }
            
            /// <summary>
            /// Header-level filter for mnt's second alternative, where exactly one match is
            /// required.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mnx(EvalContext c632) {
              
              return RT.Cmp(
              "=", false, 
              RT.Axis(RT.Dot(c632), c632, "child", "name", "CategoryCode", "ram", null), 
              RT.S("AE"));
            }
            
            /// <summary>
            /// Line-level filter behind the first "exists" in mnt's second alternative.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mny(EvalContext c633) {
              
              return RT.Cmp(
              "=", false, 
              RT.Axis(RT.Dot(c633), c633, "child", "name", "CategoryCode", "ram", null), 
              RT.S("AE"));
            }
            
            /// <summary>
            /// CategoryTradeTax filter behind the second "exists", consulted only when the
            /// line-level check finds nothing.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mnz(EvalContext c634) {
              
              return RT.Cmp(
              "=", false, 
              RT.Axis(RT.Dot(c634), c634, "child", "name", "CategoryCode", "ram", null), 
              RT.S("AE"));
            }
            
            /// <summary>
            /// The same check for code "K", filtering through mob to mog with delegates cached in
            /// knr to knw.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> moa(EvalContext c635) {
              
              // Example: one header-level "K" tax with one CategoryTradeTax "K" entry and no
              // line-level one passes the second alternative. The line-level "exists" returns
              // false, so the || then tries the CategoryTradeTax path, which finds the entry.
              return RT.B(
              RT.EBV(RT.B(
              RT.EBV(RT.B(
              RT.EBV(RT.Cmp(
              "=", false, 
              RT.Call(c635, "count", new List<object>[] {
              RT.Axis(RT.Axis(RT.Axis(RT.Root(c635), c635, "descendant-or-self", "kind", "node", "", null), c635, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c635, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { knr ?? (knr = new XFunc(jpd.mob)) })}), 
              RT.I(0m))) 
            && 
            RT.EBV(RT.Cmp(
            "=", false, 
            RT.Call(c635, "count", new List<object>[] {
            RT.Axis(RT.Axis(RT.Axis(RT.Root(c635), c635, "descendant-or-self", "kind", "node", "", null), c635, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c635, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { kns ?? (kns = new XFunc(jpd.moc)) })}), 
            RT.I(0m))))) 
            && 
            RT.EBV(RT.Cmp(
            "=", false, 
            RT.Call(c635, "count", new List<object>[] {
            RT.Axis(RT.Axis(RT.Root(c635), c635, "descendant-or-self", "kind", "node", "", null), c635, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { knt ?? (knt = new XFunc(jpd.mod)) })}), 
            RT.I(0m))))) 
            || 
            RT.EBV(RT.B(
            RT.EBV(RT.Cmp(
            "=", false, 
            RT.Call(c635, "count", new List<object>[] {
            RT.Axis(RT.Axis(RT.Axis(RT.Root(c635), c635, "descendant-or-self", "kind", "node", "", null), c635, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c635, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { knu ?? (knu = new XFunc(jpd.moe)) })}), 
            RT.I(1m))) 
            && 
            RT.EBV(RT.B(
            RT.EBV(RT.Call(c635, "exists", new List<object>[] {
            RT.Axis(RT.Axis(RT.Axis(RT.Root(c635), c635, "descendant-or-self", "kind", "node", "", null), c635, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c635, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { knv ?? (knv = new XFunc(jpd.mof)) })})) 
            || 
            RT.EBV(RT.Call(c635, "exists", new List<object>[] {
            RT.Axis(RT.Axis(RT.Root(c635), c635, "descendant-or-self", "kind", "node", "", null), c635, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { knw ?? (knw = new XFunc(jpd.mog)) })})))))));
            }
            
            /// <summary>
            /// Header-level filter for moa's first alternative, comparing CategoryCode with "K".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mob(EvalContext c636) {
              
              return RT.Cmp(
              "=", false, 
              RT.Axis(RT.Dot(c636), c636, "child", "name", "CategoryCode", "ram", null), 
              RT.S("K"));
            }
            
            /// <summary>
            /// Line-level filter for moa's first alternative.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> moc(EvalContext c637) {
              
              return RT.Cmp(
              "=", false, 
              RT.Axis(RT.Dot(c637), c637, "child", "name", "CategoryCode", "ram", null), 
              RT.S("K"));
            }
            
            /// <summary>
            /// CategoryTradeTax filter for moa's first alternative.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mod(EvalContext c638) {
              
              return RT.Cmp(
              "=", false, 
              RT.Axis(RT.Dot(c638), c638, "child", "name", "CategoryCode", "ram", null), 
              RT.S("K"));
            }
            
            /// <summary>
            /// Header-level filter for moa's second alternative, whose count must equal 1.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> moe(EvalContext c639) {
              
              return RT.Cmp(
              "=", false, 
              RT.Axis(RT.Dot(c639), c639, "child", "name", "CategoryCode", "ram", null), 
              RT.S("K"));
            }
            
            /// <summary>
            /// Line-level filter behind the first "exists" in moa's second alternative.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mof(EvalContext c640) {
              
              return RT.Cmp(
              "=", false, 
              RT.Axis(RT.Dot(c640), c640, "child", "name", "CategoryCode", "ram", null), 
              RT.S("K"));
            }
            
            /// <summary>
            /// CategoryTradeTax filter behind the second "exists", used only when no line-level "K"
            /// tax is found.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mog(EvalContext c641) {
              
              return RT.Cmp(
              "=", false, 
              RT.Axis(RT.Dot(c641), c641, "child", "name", "CategoryCode", "ram", null), 
              RT.S("K"));
            }
            

        }
    }
}
