/*
 * Evaluates compiled XPath-style checks over a CrossIndustryInvoice tree through the RT runtime;
 * each method takes an EvalContext and returns a List<object> sequence. Five groups share one
 * shape, one for each charge category L, M, O, S and Z. A selector finds CategoryTradeTax nodes
 * under charge entries, and a rate test checks their RateApplicablePercent. Four of the groups
 * also test the seller's tax registration in the header trade agreement. A last group starts at
 * each header monetary summation and chains variable bindings, each step reading variables bound
 * before it, to set a line total beside a rounded sum of line amounts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Resources;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace AlviNia.Validation.Rules
{
#pragma warning disable RCS1090, RCS1018, RCS1036, CS1591, RCS1021, IDE0059, IDE1006
    partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Selects every CategoryTradeTax whose CategoryCode is L and whose parent
            /// SpecifiedTradeAllowanceCharge has ChargeIndicator/Indicator equal to "true". The
            /// descendant-or-self step from the root lets the charge sit at any depth. A charge
            /// whose indicator is "false" is skipped even if its category is L.
            /// </summary>
            internal List<object> wog(EvalContext c1351)
            {
                // z holds the two operands for RT.Union; the second is always RT.Empty, so the
                // result is the path result united with nothing.
                List<object>[] z = new List<object>[2];
                // woh filters the charge step before CategoryTradeTax is read, and woi then
                // filters each tax child. Each delegate is created only while its field is still
                // null, so later evaluations reuse the same instance.
                z[0] = RT.Axis(RT.Axis(RT.Axis(RT.Root(c1351), c1351, "descendant-or-self", "kind", "node", ""), c1351, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{pqk ?? (pqk = new XFunc(nps.woh))}), c1351, "child", "name", "CategoryTradeTax", "ram", new XFunc[]{pql ?? (pql = new XFunc(nps.woi))});
                z[1] = RT.Empty();
                return RT.Union(z);
            }
            /// <summary>
            /// Runs with a single charge node as context and compares the text of its
            /// ChargeIndicator/Indicator with the string "true".
            /// </summary>
            internal List<object> woh(EvalContext c1352)
            { return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1352), c1352, "child", "name", "ChargeIndicator", "ram"), c1352, "child", "name", "Indicator", "udt"), RT.S("true")); }
            /// <summary>
            /// Runs with a CategoryTradeTax node as context and keeps it only when its CategoryCode
            /// compares equal to "L".
            /// </summary>
            internal List<object> woi(EvalContext c1353)
            { return RT.Cmp("=", false, RT.Axis(RT.Dot(c1353), c1353, "child", "name", "CategoryCode", "ram"), RT.S("L")); }
            /// <summary>
            /// Holds when the seller's SpecifiedTaxRegistration/ID has a schemeID accepted by wok,
            /// or else when the seller tax representative's ID has a schemeID accepted by wol. C#
            /// || stops at the first true operand, so the representative path is read only when the
            /// seller path gives false; RT.B turns the resulting bool back into a sequence.
            /// </summary>
            internal List<object> woj(EvalContext c1354)
            {
                return
                    RT.B(
                        RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1354), c1354, "child", "name", "CrossIndustryInvoice", "rsm"), c1354, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1354, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1354, "child", "name", "SellerTradeParty", "ram"), c1354, "child", "name", "SpecifiedTaxRegistration", "ram"), c1354, "child", "name", "ID", "ram", new XFunc[]{pqn ?? (pqn = new XFunc(nps.wok))})) ||
                        RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1354), c1354, "child", "name", "CrossIndustryInvoice", "rsm"), c1354, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1354, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1354, "child", "name", "SellerTaxRepresentativeTradeParty", "ram"), c1354, "child", "name", "SpecifiedTaxRegistration", "ram"), c1354, "child", "name", "ID", "ram", new XFunc[]{pqo ?? (pqo = new XFunc(nps.wol))}))
                    );
            }
            /// <summary>
            /// Compares schemeID with the two-item sequence VA, FC, so a seller ID may use either
            /// scheme. wol, used for the tax representative, compares with VA alone.
            /// </summary>
            internal List<object> wok(EvalContext c1355)
            { return RT.Cmp("=", false, RT.Axis(RT.Dot(c1355), c1355, "attribute", "name", "schemeID", ""), RT.Seq(new List<object>[] { RT.S("VA") , RT.S("FC") })); }
            internal List<object> wol(EvalContext c1356)
            { return RT.Cmp("=", false, RT.Axis(RT.Dot(c1356), c1356, "attribute", "name", "schemeID", ""), RT.S("VA")); }
            /// <summary>
            /// Rate test for category L: RateApplicablePercent must be greater than the decimal 0,
            /// so a rate of 0 fails here even though it passes the "&gt;=" test that wot applies to
            /// M.
            /// </summary>
            internal List<object> wom(EvalContext c1357)
            { return RT.Cmp(">", false, RT.Axis(RT.Dot(c1357), c1357, "child", "name", "RateApplicablePercent", "ram"), RT.I(0M)); }
            /// <summary>
            /// Same selector as wog but for category M; woo and wop are its predicates.
            /// </summary>
            internal List<object> won(EvalContext c1358)
            {
                List<object>[] z = new List<object>[2];
                z[0] = RT.Axis(RT.Axis(RT.Axis(RT.Root(c1358), c1358, "descendant-or-self", "kind", "node", ""), c1358, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{pqr ?? (pqr = new XFunc(nps.woo))}), c1358, "child", "name", "CategoryTradeTax", "ram", new XFunc[]{pqs ?? (pqs = new XFunc(nps.wop))});
                z[1] = RT.Empty();
                return RT.Union(z);
            }
            internal List<object> woo(EvalContext c1359)
            { return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1359), c1359, "child", "name", "ChargeIndicator", "ram"), c1359, "child", "name", "Indicator", "udt"), RT.S("true")); }
            internal List<object> wop(EvalContext c1360)
            { return RT.Cmp("=", false, RT.Axis(RT.Dot(c1360), c1360, "child", "name", "CategoryCode", "ram"), RT.S("M")); }
            /// <summary>
            /// Repeats the seller-ID test of woj, using wor and wos in place of wok and wol.
            /// </summary>
            internal List<object> woq(EvalContext c1361)
            {
                return
                    RT.B(
                        RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1361), c1361, "child", "name", "CrossIndustryInvoice", "rsm"), c1361, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1361, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1361, "child", "name", "SellerTradeParty", "ram"), c1361, "child", "name", "SpecifiedTaxRegistration", "ram"), c1361, "child", "name", "ID", "ram", new XFunc[]{pqu ?? (pqu = new XFunc(nps.wor))})) ||
                        RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1361), c1361, "child", "name", "CrossIndustryInvoice", "rsm"), c1361, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1361, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1361, "child", "name", "SellerTaxRepresentativeTradeParty", "ram"), c1361, "child", "name", "SpecifiedTaxRegistration", "ram"), c1361, "child", "name", "ID", "ram", new XFunc[]{pqv ?? (pqv = new XFunc(nps.wos))}))
                    );
            }
            internal List<object> wor(EvalContext c1362)
            { return RT.Cmp("=", false, RT.Axis(RT.Dot(c1362), c1362, "attribute", "name", "schemeID", ""), RT.Seq(new List<object>[] { RT.S("VA") , RT.S("FC") })); }
            internal List<object> wos(EvalContext c1363)
            { return RT.Cmp("=", false, RT.Axis(RT.Dot(c1363), c1363, "attribute", "name", "schemeID", ""), RT.S("VA")); }
            /// <summary>
            /// For M the rate only has to be zero or more: 0 passes and -1 fails.
            /// </summary>
            internal List<object> wot(EvalContext c1364)
            { return RT.Cmp(">=", false, RT.Axis(RT.Dot(c1364), c1364, "child", "name", "RateApplicablePercent", "ram"), RT.I(0M)); }
            /// <summary>
            /// Selector for category O, built like wog with wov and wow as predicates; this group
            /// has no seller-ID test.
            /// </summary>
            internal List<object> wou(EvalContext c1365)
            {
                List<object>[] z = new List<object>[2];
                z[0] = RT.Axis(RT.Axis(RT.Axis(RT.Root(c1365), c1365, "descendant-or-self", "kind", "node", ""), c1365, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{pqy ?? (pqy = new XFunc(nps.wov))}), c1365, "child", "name", "CategoryTradeTax", "ram", new XFunc[]{pqz ?? (pqz = new XFunc(nps.wow))});
                z[1] = RT.Empty();
                return RT.Union(z);
            }
            internal List<object> wov(EvalContext c1366)
            { return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1366), c1366, "child", "name", "ChargeIndicator", "ram"), c1366, "child", "name", "Indicator", "udt"), RT.S("true")); }
            internal List<object> wow(EvalContext c1367)
            { return RT.Cmp("=", false, RT.Axis(RT.Dot(c1367), c1367, "child", "name", "CategoryCode", "ram"), RT.S("O")); }
            /// <summary>
            /// Holds only when the CategoryTradeTax has no RateApplicablePercent child at all; any
            /// present value, even 0, makes not() false.
            /// </summary>
            internal List<object> wox(EvalContext c1368)
            { return RT.Call(c1368, "not", new List<object>[] { RT.Axis(RT.Dot(c1368), c1368, "child", "name", "RateApplicablePercent", "ram") }); }
            /// <summary>
            /// Selector for category S with woz and wpa as predicates.
            /// </summary>
            internal List<object> woy(EvalContext c1369)
            {
                List<object>[] z = new List<object>[2];
                z[0] = RT.Axis(RT.Axis(RT.Axis(RT.Root(c1369), c1369, "descendant-or-self", "kind", "node", ""), c1369, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{prc ?? (prc = new XFunc(nps.woz))}), c1369, "child", "name", "CategoryTradeTax", "ram", new XFunc[]{prd ?? (prd = new XFunc(nps.wpa))});
                z[1] = RT.Empty();
                return RT.Union(z);
            }
            internal List<object> woz(EvalContext c1370)
            { return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1370), c1370, "child", "name", "ChargeIndicator", "ram"), c1370, "child", "name", "Indicator", "udt"), RT.S("true")); }
            internal List<object> wpa(EvalContext c1371)
            { return RT.Cmp("=", false, RT.Axis(RT.Dot(c1371), c1371, "child", "name", "CategoryCode", "ram"), RT.S("S")); }
            /// <summary>
            /// Repeats the seller-ID test for S through wpc and wpd.
            /// </summary>
            internal List<object> wpb(EvalContext c1372)
            {
                return
                    RT.B(
                        RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1372), c1372, "child", "name", "CrossIndustryInvoice", "rsm"), c1372, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1372, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1372, "child", "name", "SellerTradeParty", "ram"), c1372, "child", "name", "SpecifiedTaxRegistration", "ram"), c1372, "child", "name", "ID", "ram", new XFunc[]{prg ?? (prg = new XFunc(nps.wpc))})) ||
                        RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1372), c1372, "child", "name", "CrossIndustryInvoice", "rsm"), c1372, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1372, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1372, "child", "name", "SellerTaxRepresentativeTradeParty", "ram"), c1372, "child", "name", "SpecifiedTaxRegistration", "ram"), c1372, "child", "name", "ID", "ram", new XFunc[]{prh ?? (prh = new XFunc(nps.wpd))}))
                    );
            }
            internal List<object> wpc(EvalContext c1373)
            { return RT.Cmp("=", false, RT.Axis(RT.Dot(c1373), c1373, "attribute", "name", "schemeID", ""), RT.Seq(new List<object>[] { RT.S("VA") , RT.S("FC") })); }
            internal List<object> wpd(EvalContext c1374)
            { return RT.Cmp("=", false, RT.Axis(RT.Dot(c1374), c1374, "attribute", "name", "schemeID", ""), RT.S("VA")); }
            /// <summary>
            /// For S the rate must be strictly positive, as for L.
            /// </summary>
            internal List<object> wpe(EvalContext c1375)
            { return RT.Cmp(">", false, RT.Axis(RT.Dot(c1375), c1375, "child", "name", "RateApplicablePercent", "ram"), RT.I(0M)); }
            /// <summary>
            /// Selector for category Z with wpg and wph as predicates.
            /// </summary>
            internal List<object> wpf(EvalContext c1376)
            {
                List<object>[] z = new List<object>[2];
                z[0] = RT.Axis(RT.Axis(RT.Axis(RT.Root(c1376), c1376, "descendant-or-self", "kind", "node", ""), c1376, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{prk ?? (prk = new XFunc(nps.wpg))}), c1376, "child", "name", "CategoryTradeTax", "ram", new XFunc[]{prl ?? (prl = new XFunc(nps.wph))});
                z[1] = RT.Empty();
                return RT.Union(z);
            }
            internal List<object> wpg(EvalContext c1377)
            { return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1377), c1377, "child", "name", "ChargeIndicator", "ram"), c1377, "child", "name", "Indicator", "udt"), RT.S("true")); }
            internal List<object> wph(EvalContext c1378)
            { return RT.Cmp("=", false, RT.Axis(RT.Dot(c1378), c1378, "child", "name", "CategoryCode", "ram"), RT.S("Z")); }
            /// <summary>
            /// Repeats the seller-ID test for Z through wpj and wpk.
            /// </summary>
            internal List<object> wpi(EvalContext c1379)
            {
                return
                    RT.B(
                        RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1379), c1379, "child", "name", "CrossIndustryInvoice", "rsm"), c1379, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1379, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1379, "child", "name", "SellerTradeParty", "ram"), c1379, "child", "name", "SpecifiedTaxRegistration", "ram"), c1379, "child", "name", "ID", "ram", new XFunc[]{prn ?? (prn = new XFunc(nps.wpj))})) ||
                        RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1379), c1379, "child", "name", "CrossIndustryInvoice", "rsm"), c1379, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1379, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1379, "child", "name", "SellerTaxRepresentativeTradeParty", "ram"), c1379, "child", "name", "SpecifiedTaxRegistration", "ram"), c1379, "child", "name", "ID", "ram", new XFunc[]{pro ?? (pro = new XFunc(nps.wpk))}))
                    );
            }
            internal List<object> wpj(EvalContext c1380)
            { return RT.Cmp("=", false, RT.Axis(RT.Dot(c1380), c1380, "attribute", "name", "schemeID", ""), RT.Seq(new List<object>[] { RT.S("VA") , RT.S("FC") })); }
            internal List<object> wpk(EvalContext c1381)
            { return RT.Cmp("=", false, RT.Axis(RT.Dot(c1381), c1381, "attribute", "name", "schemeID", ""), RT.S("VA")); }
            /// <summary>
            /// For Z the rate must compare equal to 0, so any positive rate fails.
            /// </summary>
            internal List<object> wpl(EvalContext c1382)
            { return RT.Cmp("=", false, RT.Axis(RT.Dot(c1382), c1382, "child", "name", "RateApplicablePercent", "ram"), RT.I(0M)); }
            /// <summary>
            /// Selects every SpecifiedTradeSettlementHeaderMonetarySummation anywhere in the
            /// document; these nodes are the context for the total check that starts in wpn.
            /// </summary>
            internal List<object> wpm(EvalContext c1383)
            { return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Root(c1383), c1383, "descendant-or-self", "kind", "node", ""), c1383, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram") , RT.Empty() }); }
            /// <summary>
            /// First step of the total check. It binds calculatedAmount and then runs wpq, which
            /// binds the next variable, and so on through wpr, wps, wpt and wpu. The order matters
            /// because wpt and wpu read variables bound by earlier steps.
            /// </summary>
            internal List<object> wpn(EvalContext c1384)
            {
                // Two parent steps from the summation node reach the level that holds
                // IncludedSupplyChainTradeLineItem. Lines kept by wpo give their LineTotalAmount,
                // and wpp converts each one to decimal. The values are summed, multiplied by 100,
                // rounded and divided by 100, which keeps two decimals. Example: 12.344 becomes
                // 1234.4, rounds to 1234 and ends as 12.34.
                return
                    RT.ForEach(c1384, "calculatedAmount", RT.Call(c1384, "xs:decimal", new List<object>[] { RT.Arith("div", RT.Call(c1384, "round", new List<object>[] { RT.Arith("*", RT.Call(c1384, "sum", new List<object>[] { RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c1384), c1384, "parent", "kind", "node", ""), c1384, "parent", "kind", "node", ""), c1384, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[]{prs ?? (prs = new XFunc(nps.wpo))}), c1384, "child", "name", "SpecifiedLineTradeSettlement", "ram"), c1384, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram"), c1384, "child", "name", "LineTotalAmount", "ram"), c1384, prt ?? (prt = new XFunc(nps.wpp)), null) }), RT.Call(c1384, "xs:decimal", new List<object>[] { RT.I(100M) })) }), RT.Call(c1384, "xs:decimal", new List<object>[] { RT.I(100M) })) }), psa ?? (psa = new XFunc(nps.wpq)));
            }
            /// <summary>
            /// Keeps a line when AssociatedDocumentLineDocument/LineStatusReasonCode is absent or
            /// equals "DETAIL"; a line with any other code is left out of the sum.
            /// </summary>
            internal List<object> wpo(EvalContext c1392)
            { return RT.B(RT.EBV(RT.Call(c1392, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c1392), c1392, "child", "name", "AssociatedDocumentLineDocument", "ram"), c1392, "child", "name", "LineStatusReasonCode", "ram") })) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1392), c1392, "child", "name", "AssociatedDocumentLineDocument", "ram"), c1392, "child", "name", "LineStatusReasonCode", "ram"), RT.S("DETAIL")))); }
            /// <summary>
            /// Converts the context LineTotalAmount to xs:decimal, so sum works on decimal values.
            /// </summary>
            internal List<object> wpp(EvalContext c1393)
            { return RT.Call(c1393, "xs:decimal", new List<object>[] { RT.Dot(c1393) }); }
            /// <summary>
            /// Binds totalAmount to the summation's own LineTotalAmount as a decimal and then
            /// continues with wpr.
            /// </summary>
            internal List<object> wpq(EvalContext c1385)
            {
                return
                    RT.ForEach(c1385, "totalAmount", RT.Call(c1385, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c1385), c1385, "child", "name", "LineTotalAmount", "ram") }), prz ?? (prz = new XFunc(nps.wpr)));
            }
            /// <summary>
            /// Binds nbLineItems to the count of all IncludedSupplyChainTradeLineItem two levels
            /// up. The wpo filter is not applied here, so lines with other status codes still raise
            /// the count.
            /// </summary>
            internal List<object> wpr(EvalContext c1386)
            {
                return
                    RT.ForEach(c1386, "nbLineItems", RT.Call(c1386, "xs:decimal", new List<object>[] { RT.Call(c1386, "count", new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Dot(c1386), c1386, "parent", "kind", "node", ""), c1386, "parent", "kind", "node", ""), c1386, "child", "name", "IncludedSupplyChainTradeLineItem", "ram") }) }), pry ?? (pry = new XFunc(nps.wps)));
            }
            /// <summary>
            /// Binds tolerance to the fixed decimal 0.01.
            /// </summary>
            internal List<object> wps(EvalContext c1387)
            {
                return
                    RT.ForEach(c1387, "tolerance", RT.Call(c1387, "xs:decimal", new List<object>[] { RT.D(0.01M) }), prx ?? (prx = new XFunc(nps.wpt)));
            }
            /// <summary>
            /// maxTolerance grows with the line count: 3 lines times 0.01 gives 0.03, and with no
            /// lines it is 0.
            /// </summary>
            internal List<object> wpt(EvalContext c1388)
            {
                return
                    RT.ForEach(c1388, "maxTolerance", RT.Arith("*", RT.Var(c1388, "nbLineItems"), RT.Var(c1388, "tolerance")), prw ?? (prw = new XFunc(nps.wpu)));
            }
            /// <summary>
            /// diff is totalAmount minus calculatedAmount, for example 12.35 - 12.34 = 0.01. It is
            /// handed to the step built from wpv with the earlier variables still bound.
            /// </summary>
            internal List<object> wpu(EvalContext c1389)
            {
                return
                    RT.ForEach(c1389, "diff", RT.Call(c1389, "xs:decimal", new List<object>[] { RT.Arith("-", RT.Var(c1389, "totalAmount"), RT.Var(c1389, "calculatedAmount")) }), prv ?? (prv = new XFunc(nps.wpv)));
            }
        }
    }
}
#pragma warning restore RCS1090, RCS1018, RCS1036, CS1591, RCS1021, IDE0059, IDE1006
