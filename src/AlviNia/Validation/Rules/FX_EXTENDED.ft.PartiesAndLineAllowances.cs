/*
 * Evaluates XPath-style rule expressions over invoice XML. Some methods select context nodes from
 * the document root: line billing periods, line allowance/charge indicators, tax registration IDs
 * and document-level allowances. Others test one selected node. Each method takes an EvalContext
 * and returns a List<object> built by RT helpers, where Axis takes one path step and Cmp, Call,
 * Union and EBV stand for XPath comparison, function call, union and effective boolean value.
 * Filter predicates are XFunc delegates over the matching nps methods; each is created on first
 * use and cached in a field, so later evaluations reuse it.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Tests whether the context party carries an identifier: its own ID, its GlobalID,
            /// SpecifiedLegalOrganization/ID, or SpecifiedTaxRegistration/ID filtered by nps.wjj.
            /// Each branch is wrapped in EBV and joined with the C# ||, which short-circuits, so
            /// the later, deeper axes are not evaluated once an earlier branch yields nodes. The
            /// nested RT.B/RT.EBV pairs turn each partial boolean back into a sequence and then
            /// into a bool for the next ||.
            /// </summary>
            internal List<object> wji(EvalContext ctx)
            {
                var o = RT.B(RT.EBV(RT.B(RT.EBV(RT.B(RT.EBV(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ID", "ram", null)) || RT.EBV(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "GlobalID", "ram", null)))) || RT.EBV(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedLegalOrganization", "ram", null), ctx, "child", "name", "ID", "ram", null)))) || RT.EBV(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null), ctx, "child", "name", "ID", "ram", new XFunc[] { pli ?? (pli = new XFunc(nps.wjj)) })));
                return o;
            }

            /// <summary>
            /// Predicate for tax registration IDs: the schemeID attribute must equal the literal
            /// "VA". With no attribute, the comparison has an empty side and, by XPath general
            /// comparison, is false.
            /// </summary>
            internal List<object> wjj(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }

            /// <summary>
            /// Selects every BillingSpecifiedPeriod under any SpecifiedLineTradeSettlement in the
            /// document. The union with RT.Empty() leaves exactly the path's nodes.
            /// </summary>
            internal List<object> wjk(EvalContext ctx)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "BillingSpecifiedPeriod", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// Passes when EndDateTime's DateTimeString is &gt;= StartDateTime's DateTimeString, or
            /// when either date element is absent. Both strings must carry format "102" (see
            /// nps.wjm/wjn), so a string in another format drops out of the comparison. An empty
            /// side then makes the &gt;= false, and the result rests on the not() branches. With
            /// neither date present, the first not() already makes the result true.
            /// </summary>
            internal List<object> wjl(EvalContext ctx)
            {
                return RT.B(RT.EBV(RT.B(RT.EBV(RT.Cmp(">=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "EndDateTime", "ram", null), ctx, "child", "name", "DateTimeString", "udt", new XFunc[] { pll ?? (pll = new XFunc(nps.wjm)) }), RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "StartDateTime", "ram", null), ctx, "child", "name", "DateTimeString", "udt", new XFunc[] { plm ?? (plm = new XFunc(nps.wjn)) }))) || RT.EBV(RT.Call(ctx, "not", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "EndDateTime", "ram", null) })))) || RT.EBV(RT.Call(ctx, "not", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "StartDateTime", "ram", null) })));
            }

            /// <summary>
            /// Keeps only DateTimeString nodes whose format attribute equals "102". It serves as
            /// the EndDateTime side of the period comparison.
            /// </summary>
            internal List<object> wjm(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "format", "", null), RT.S("102"));
            }

            /// <summary>
            /// Same "102" format filter, used for the StartDateTime side.
            /// </summary>
            internal List<object> wjn(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "format", "", null), RT.S("102"));
            }

            /// <summary>
            /// True when the period has at least one of StartDateTime or EndDateTime, so an empty
            /// BillingSpecifiedPeriod fails.
            /// </summary>
            internal List<object> wjo(EvalContext ctx)
            {
                return RT.B(RT.EBV(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "StartDateTime", "ram", null)) || RT.EBV(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "EndDateTime", "ram", null)));
            }

            /// <summary>
            /// Selects the ChargeIndicator of every line-level SpecifiedTradeAllowanceCharge whose
            /// Indicator is "false" (see nps.wjq). The tests below therefore run with
            /// ChargeIndicator as the context node, which is why they step to the parent.
            /// </summary>
            internal List<object> wjp(EvalContext ctx)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", null), ctx, "child", "name", "ChargeIndicator", "ram", new XFunc[] { plp ?? (plp = new XFunc(nps.wjq)) }), RT.Empty() });
            }

            /// <summary>
            /// Compares the udt:Indicator child's string value with the literal "false". A value
            /// such as "0" does not match.
            /// </summary>
            internal List<object> wjq(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Steps from ChargeIndicator up to its allowance/charge element and passes if it has a
            /// Reason or a ReasonCode; either one alone is enough.
            /// </summary>
            internal List<object> wjr(EvalContext ctx)
            {
                return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "Reason", "ram", null)) || RT.EBV(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "ReasonCode", "ram", null)));
            }

            /// <summary>
            /// Same selection as wjp: line allowances whose indicator is "false", filtered here by
            /// nps.wjt.
            /// </summary>
            internal List<object> wjs(EvalContext ctx)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", null), ctx, "child", "name", "ChargeIndicator", "ram", new XFunc[] { pls ?? (pls = new XFunc(nps.wjt)) }), RT.Empty() });
            }

            /// <summary>
            /// Same "false" indicator comparison as wjq.
            /// </summary>
            internal List<object> wjt(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Returns the parent's ActualAmount nodes. When this is used as a test, a non-empty
            /// result counts as true under EBV.
            /// </summary>
            internal List<object> wju(EvalContext ctx)
            {
                return RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "ActualAmount", "ram", null);
            }

            /// <summary>
            /// Calls the XPath true() function with no arguments, giving a test that always passes
            /// for any node it is run on.
            /// </summary>
            internal List<object> wjv(EvalContext ctx)
            {
                return RT.Call(ctx, "true", new List<object>[] { });
            }

            /// <summary>
            /// Reason-or-ReasonCode check on the parent allowance/charge, the same expression as
            /// wjr.
            /// </summary>
            internal List<object> wjw(EvalContext ctx)
            {
                return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "Reason", "ram", null)) || RT.EBV(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "ReasonCode", "ram", null)));
            }

            /// <summary>
            /// Checks that the first ActualAmount has at most two digits after the decimal point:
            /// "12.345" gives "345", length 3, and fails, while "12.5" gives "5" and passes. With
            /// no "." in the value, substring-after returns "" and the length 0 passes.
            /// </summary>
            internal List<object> wjx(EvalContext ctx)
            {
                return RT.Cmp("<=", false, RT.Call(ctx, "string-length", new List<object>[] { RT.Call(ctx, "substring-after", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "ActualAmount", "ram", new XFunc[] { plx ?? (plx = new XFunc(nps.wjy)) }), RT.S(".") }) }), RT.I(2M));
            }

            /// <summary>
            /// Numeric predicate value 1. Under XPath predicate rules a number selects by position,
            /// so the ActualAmount step in wjx acts as ActualAmount[1].
            /// </summary>
            internal List<object> wjy(EvalContext ctx)
            {
                return RT.I(1M);
            }

            /// <summary>
            /// Same two-decimal check applied to BasisAmount, with no positional filter on the
            /// step. For example, "100.00" passes and "100.001" fails.
            /// </summary>
            internal List<object> wjz(EvalContext ctx)
            {
                return RT.Cmp("<=", false, RT.Call(ctx, "string-length", new List<object>[] { RT.Call(ctx, "substring-after", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "BasisAmount", "ram", null), RT.S(".") }) }), RT.I(2M));
            }

            /// <summary>
            /// Selects line allowance/charge indicators whose Indicator is "true" (see nps.wkb),
            /// the counterpart of the "false" selectors above.
            /// </summary>
            internal List<object> wka(EvalContext ctx)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", null), ctx, "child", "name", "ChargeIndicator", "ram", new XFunc[] { pma ?? (pma = new XFunc(nps.wkb)) }), RT.Empty() });
            }

            /// <summary>
            /// Compares Indicator with the literal "true".
            /// </summary>
            internal List<object> wkb(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }

            /// <summary>
            /// Returns the parent's ActualAmount, whose presence is what a test evaluating this
            /// checks.
            /// </summary>
            internal List<object> wkc(EvalContext ctx)
            {
                return RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "ActualAmount", "ram", null);
            }

            /// <summary>
            /// Reason-or-ReasonCode check for the indicators selected by wka.
            /// </summary>
            internal List<object> wkd(EvalContext ctx)
            {
                return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "Reason", "ram", null)) || RT.EBV(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "ReasonCode", "ram", null)));
            }

            /// <summary>
            /// Two-decimal check on the first ActualAmount (positional predicate nps.wkf). "7.10"
            /// passes and "7.105" fails.
            /// </summary>
            internal List<object> wke(EvalContext ctx)
            {
                return RT.Cmp("<=", false, RT.Call(ctx, "string-length", new List<object>[] { RT.Call(ctx, "substring-after", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "ActualAmount", "ram", new XFunc[] { pme ?? (pme = new XFunc(nps.wkf)) }), RT.S(".") }) }), RT.I(2M));
            }

            /// <summary>
            /// Position 1 predicate, the same as wjy.
            /// </summary>
            internal List<object> wkf(EvalContext ctx)
            {
                return RT.I(1M);
            }

            /// <summary>
            /// Two-decimal check on the parent's BasisAmount, matching wjz.
            /// </summary>
            internal List<object> wkg(EvalContext ctx)
            {
                return RT.Cmp("<=", false, RT.Call(ctx, "string-length", new List<object>[] { RT.Call(ctx, "substring-after", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "parent", "kind", "node", "", null), ctx, "child", "name", "BasisAmount", "ram", null), RT.S(".") }) }), RT.I(2M));
            }

            /// <summary>
            /// Selects every SpecifiedTaxRegistration/ID in the document whose schemeID is "VA"
            /// (see nps.wki).
            /// </summary>
            internal List<object> wkh(EvalContext ctx)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null), ctx, "child", "name", "ID", "ram", new XFunc[] { pmh ?? (pmh = new XFunc(nps.wki)) }), RT.Empty() });
            }

            /// <summary>
            /// The schemeID = "VA" filter used by wkh.
            /// </summary>
            internal List<object> wki(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }

            /// <summary>
            /// Takes the first two characters of the context value, wraps them in spaces and looks
            /// for the result in a space-separated list of two-character codes. For example,
            /// "DE123456789" becomes " DE " and is found, while "123" becomes " 12 " and is not.
            /// The leading and trailing spaces in the list let its first and last codes match. The
            /// padding also stops a match that straddles two neighbouring codes. An empty value
            /// yields two adjacent spaces, which the single-spaced list never contains, so it
            /// fails.
            /// </summary>
            internal List<object> wkj(EvalContext ctx)
            {
                return RT.Call(ctx, "contains", new List<object>[] { RT.S(" 1A AD AE AF AG AI AL AM AN AO AQ AR AS AT AU AW AX AZ BA BB BD BE BF BG BH BI BL BJ BM BN BO BQ BR BS BT BV BW BY BZ CA CC CD CF CG CH CI CK CL CM CN CO CR CU CV CW CX CY CZ DE DJ DK DM DO DZ EC EE EG EH EL ER ES ET FI FJ FK FM FO FR GA GB GD GE GF GG GH GI GL GM GN GP GQ GR GS GT GU GW GY HK HM HN HR HT HU ID IE IL IM IN IO IQ IR IS IT JE JM JO JP KE KG KH KI KM KN KP KR KW KY KZ LA LB LC LI LK LR LS LT LU LV LY MA MC MD ME MF MG MH MK ML MM MN MO MP MQ MR MS MT MU MV MW MX MY MZ NA NC NE NF NG NI NL NO NP NR NU NZ OM PA PE PF PG PH PK PL PM PN PR PS PT PW PY QA RE RO RS RU RW SA SB SC SD SE SG SH SI SJ SK SL SM SN SO SR ST SV SX SY SZ TC TD TF TG TH TJ TK TL TM TN TO TR TT TV TW TZ UA UG UM US UY UZ VA VC VE VG VI VN VU WF WS XI YE YT ZA ZM ZW "), RT.Call(ctx, "concat", new List<object>[] { RT.S(" "), RT.Call(ctx, "substring", new List<object>[] { RT.Dot(ctx), RT.I(1M), RT.I(2M) }), RT.S(" ") }) });
            }

            /// <summary>
            /// Selects SpecifiedTaxRegistration/ID nodes anywhere in the document, minus those
            /// inside a SellerTradeParty (see nps.wkl).
            /// </summary>
            internal List<object> wkk(EvalContext ctx)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null), ctx, "child", "name", "ID", "ram", new XFunc[] { pmk ?? (pmk = new XFunc(nps.wkl)) }), RT.Empty() });
            }

            /// <summary>
            /// Passes only when no ancestor of the ID is a SellerTradeParty, however deep the ID is
            /// nested.
            /// </summary>
            internal List<object> wkl(EvalContext ctx)
            {
                return RT.Call(ctx, "not", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "ancestor", "name", "SellerTradeParty", "ram", null) });
            }

            /// <summary>
            /// schemeID = "VA" comparison on the context node's attribute.
            /// </summary>
            internal List<object> wkm(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }

            /// <summary>
            /// Selects every SpecifiedTradeAllowanceCharge at any depth, at both line and document
            /// level.
            /// </summary>
            internal List<object> wkn(EvalContext ctx)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// At most one RateApplicablePercent child; zero passes, and two or more fail.
            /// </summary>
            internal List<object> wko(EvalContext ctx)
            {
                return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null) }), RT.I(1M));
            }

            /// <summary>
            /// At most one CategoryTradeTax child per allowance/charge.
            /// </summary>
            internal List<object> wkp(EvalContext ctx)
            {
                return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null) }), RT.I(1M));
            }

            /// <summary>
            /// At most one ActualAmount child per allowance/charge.
            /// </summary>
            internal List<object> wkq(EvalContext ctx)
            {
                return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount", "ram", null) }), RT.I(1M));
            }

            /// <summary>
            /// Returns the ChargeIndicator child, so the test passes only when at least one exists.
            /// </summary>
            internal List<object> wkr(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null);
            }

            /// <summary>
            /// Selects the CategoryTradeTax of allowances whose ChargeIndicator/Indicator is
            /// "false" (nps.wkt), keeping only those with CategoryCode "AE" (nps.wku). Both
            /// predicates must hold for a node to be selected.
            /// </summary>
            internal List<object> wks(EvalContext ctx)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { pms ?? (pms = new XFunc(nps.wkt)) }), ctx, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { pmt ?? (pmt = new XFunc(nps.wku)) }), RT.Empty() });
            }

            /// <summary>
            /// Looks two levels down, ChargeIndicator then Indicator, because the context here is
            /// the allowance/charge itself, not its indicator.
            /// </summary>
            internal List<object> wkt(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }

            /// <summary>
            /// Category code must equal the literal "AE".
            /// </summary>
            internal List<object> wku(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("AE"));
            }

            /// <summary>
            /// Two groups joined by &amp;&amp;, each of which must find at least one node. Seller
            /// side: a seller tax registration ID with schemeID "VA" or "FC", or a seller tax
            /// representative ID with "VA". Buyer side: a buyer tax registration ID with "VA", or
            /// any buyer legal organisation ID. Because || and &amp;&amp; short-circuit, a failing
            /// seller side skips the buyer lookups entirely.
            /// </summary>
            internal List<object> wkv(EvalContext ctx)
            {
                return RT.B(RT.EBV(RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null), ctx, "child", "name", "ID", "ram", new XFunc[] { pmv ?? (pmv = new XFunc(nps.wkw)) })) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null), ctx, "child", "name", "ID", "ram", new XFunc[] { pmw ?? (pmw = new XFunc(nps.wkx)) })))) && RT.EBV(RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "BuyerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null), ctx, "child", "name", "ID", "ram", new XFunc[] { pmx ?? (pmx = new XFunc(nps.wky)) })) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "BuyerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedLegalOrganization", "ram", null), ctx, "child", "name", "ID", "ram", null)))));
            }

            /// <summary>
            /// Compares schemeID with the sequence ("VA", "FC"). General comparison is existential,
            /// so either value matches: "FC" passes, "XX" fails.
            /// </summary>
            internal List<object> wkw(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[] { RT.S("VA"), RT.S("FC") }));
            }

            /// <summary>
            /// schemeID = "VA" filter for the seller tax representative's registration ID.
            /// </summary>
            internal List<object> wkx(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }

            /// <summary>
            /// schemeID = "VA" filter for the buyer's registration ID.
            /// </summary>
            internal List<object> wky(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }

            /// <summary>
            /// Numeric comparison of RateApplicablePercent with 0, so a value written as "0.00"
            /// also equals 0. A missing rate makes the comparison false.
            /// </summary>
            internal List<object> wkz(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0M));
            }

            /// <summary>
            /// Same path as wks: CategoryTradeTax of allowances whose indicator is "false", with
            /// the tax node filtered by nps.wlc.
            /// </summary>
            internal List<object> wla(EvalContext ctx)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { pna ?? (pna = new XFunc(nps.wlb)) }), ctx, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { pnb ?? (pnb = new XFunc(nps.wlc)) }), RT.Empty() });
            }

            /// <summary>
            /// Indicator = "false" check on the allowance's ChargeIndicator, as in wkt.
            /// </summary>
            internal List<object> wlb(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
        }
    }
}
