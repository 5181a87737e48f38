/*
 * Builds XPath-style tests over a CrossIndustryInvoice document, each method taking an EvalContext
 * and returning a List<object>. Six methods test whether the seller, or its tax representative,
 * has a SpecifiedTaxRegistration ID with a given schemeID, and two of them also test the buyer.
 * Five select CategoryTradeTax nodes with one CategoryCode under SpecifiedTradeAllowanceCharge
 * elements, and six compare RateApplicablePercent with zero. Each predicate nested in a larger
 * expression is also written out as its own method. No state is shared: everything is read from
 * the context passed in, so the methods can be called in any order.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using AlviNia.Validation.Rules;
namespace AlviNia.Validation.Rules
{
	internal partial class FX_EXTENDED : CompiledRuleSet
	{
		internal sealed partial class ft
		{
			/// <summary>
			/// Holds when a seller tax registration ID has schemeID VA or FC, or, failing that,
			/// when a seller tax representative's ID has schemeID VA.
			/// </summary>
			[SpecialName]
			internal List<object> wmr(EvalContext c1310)
			{
				// Both paths are absolute and start at the root, so the document element must be
				// rsm:CrossIndustryInvoice; with any other root both paths are empty and the
				// result is false. Each path is reduced to a C# bool by RT.EBV, and because of ||
				// the representative path is walked only when the seller path finds nothing.
				return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1310), c1310, "child", "name", "CrossIndustryInvoice", "rsm", null), c1310, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1310, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c1310, "child", "name", "SellerTradeParty", "ram", null), c1310, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1310, "child", "name", "ID", "ram", delegate(EvalContext c1311)
				{
					// A general '=' against a two-item sequence holds if schemeID equals either
					// item, so FC matches. An ID with no schemeID attribute gives an empty
					// sequence and fails.
					return RT.Cmp("=", false, RT.Axis(RT.Dot(c1311), c1311, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[]
					{
						RT.S("VA"),
						RT.S("FC")
					}));
				})) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1310), c1310, "child", "name", "CrossIndustryInvoice", "rsm", null), c1310, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1310, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c1310, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c1310, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1310, "child", "name", "ID", "ram", (EvalContext c1312) => RT.Cmp("=", false, RT.Axis(RT.Dot(c1312), c1312, "attribute", "name", "schemeID", "", null), RT.S("VA")))));
			}
			/// <summary>
			/// The same VA-or-FC schemeID test as the seller predicate in wmr, applied to whatever
			/// node the context is on.
			/// </summary>
			[SpecialName]
			internal List<object> wms(EvalContext c1313)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1313), c1313, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[]
				{
					RT.S("VA"),
					RT.S("FC")
				}));
			}
			/// <summary>
			/// The representative predicate from wmr: only VA is accepted, so a representative ID
			/// with schemeID FC fails.
			/// </summary>
			[SpecialName]
			internal List<object> wmt(EvalContext c1314)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1314), c1314, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}
			/// <summary>
			/// Reads RateApplicablePercent children of the context node, not of the root, so the
			/// context must already be on the element that holds them.
			/// </summary>
			[SpecialName]
			internal List<object> wmu(EvalContext c1315)
			{
				// Under XPath general comparison with the number 0, untyped text is read as a
				// number: 19 passes, while 0 and 0.00 fail. A missing element gives an empty
				// sequence and fails.
				return RT.Cmp(">", false, RT.Axis(RT.Dot(c1315), c1315, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
			}
			/// <summary>
			/// Selects CategoryTradeTax children with CategoryCode Z, under
			/// SpecifiedTradeAllowanceCharge elements whose ChargeIndicator/Indicator is the text
			/// false.
			/// </summary>
			[SpecialName]
			internal List<object> wmv(EvalContext c1316)
			{
				// The descendant-or-self step finds the allowance elements at any depth. Under
				// XPath union rules the empty operand adds no nodes, so the result is the nodes
				// the path selects, in document order.
				return RT.Union(new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Root(c1316), c1316, "descendant-or-self", "kind", "node", "", null), c1316, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", (EvalContext c1317) => RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1317), c1317, "child", "name", "ChargeIndicator", "ram", null), c1317, "child", "name", "Indicator", "udt", null), RT.S("false"))), c1316, "child", "name", "CategoryTradeTax", "ram", (EvalContext c1318) => RT.Cmp("=", false, RT.Axis(RT.Dot(c1318), c1318, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))),
					RT.Empty()
				});
			}
			[SpecialName]
			internal List<object> wmw(EvalContext c1319)
			{
				// Indicator is compared with a string, so the comparison is on text: only an
				// Indicator whose text equals false matches.
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1319), c1319, "child", "name", "ChargeIndicator", "ram", null), c1319, "child", "name", "Indicator", "udt", null), RT.S("false"));
			}
			[SpecialName]
			internal List<object> wmx(EvalContext c1320)
			{
				// The CategoryCode predicate from wmv. If there are several CategoryCode children,
				// any one equal to Z is enough.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1320), c1320, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
			}
			/// <summary>
			/// Repeats the condition of wmr in full: a seller ID with VA or FC, otherwise a
			/// representative ID with VA, both on the absolute path from CrossIndustryInvoice.
			/// </summary>
			[SpecialName]
			internal List<object> wmy(EvalContext c1321)
			{
				return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1321), c1321, "child", "name", "CrossIndustryInvoice", "rsm", null), c1321, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1321, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c1321, "child", "name", "SellerTradeParty", "ram", null), c1321, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1321, "child", "name", "ID", "ram", delegate(EvalContext c1322)
				{
					return RT.Cmp("=", false, RT.Axis(RT.Dot(c1322), c1322, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[]
					{
						RT.S("VA"),
						RT.S("FC")
					}));
				})) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1321), c1321, "child", "name", "CrossIndustryInvoice", "rsm", null), c1321, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1321, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c1321, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c1321, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1321, "child", "name", "ID", "ram", (EvalContext c1323) => RT.Cmp("=", false, RT.Axis(RT.Dot(c1323), c1323, "attribute", "name", "schemeID", "", null), RT.S("VA")))));
			}
			/// <summary>
			/// The same test as wms.
			/// </summary>
			[SpecialName]
			internal List<object> wmz(EvalContext c1324)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1324), c1324, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[]
				{
					RT.S("VA"),
					RT.S("FC")
				}));
			}
			/// <summary>
			/// The same test as wmt.
			/// </summary>
			[SpecialName]
			internal List<object> wna(EvalContext c1325)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1325), c1325, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}
			/// <summary>
			/// Unlike wmu, this tests equality with zero.
			/// </summary>
			[SpecialName]
			internal List<object> wnb(EvalContext c1326)
			{
				// Text 0 or 0.0 passes, since both read as the number zero, while 5 fails. If
				// there are several RateApplicablePercent children, any one equal to zero is
				// enough.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1326), c1326, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
			}
			/// <summary>
			/// Has the same shape as wmv, but picks charges (Indicator text true) whose category
			/// has CategoryCode AE.
			/// </summary>
			[SpecialName]
			internal List<object> wnc(EvalContext c1327)
			{
				return RT.Union(new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Root(c1327), c1327, "descendant-or-self", "kind", "node", "", null), c1327, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", (EvalContext c1328) => RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1328), c1328, "child", "name", "ChargeIndicator", "ram", null), c1328, "child", "name", "Indicator", "udt", null), RT.S("true"))), c1327, "child", "name", "CategoryTradeTax", "ram", (EvalContext c1329) => RT.Cmp("=", false, RT.Axis(RT.Dot(c1329), c1329, "child", "name", "CategoryCode", "ram", null), RT.S("AE"))),
					RT.Empty()
				});
			}
			[SpecialName]
			internal List<object> wnd(EvalContext c1330)
			{
				// The charge predicate from wnc, a text comparison with true.
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1330), c1330, "child", "name", "ChargeIndicator", "ram", null), c1330, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}
			[SpecialName]
			internal List<object> wne(EvalContext c1331)
			{
				// The CategoryCode predicate from wnc, matching AE.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1331), c1331, "child", "name", "CategoryCode", "ram", null), RT.S("AE"));
			}
			/// <summary>
			/// Joins a seller side and a buyer side with &amp;&amp;. The seller side is a seller ID
			/// with VA or FC, else a representative ID with VA. The buyer side is a buyer tax
			/// registration ID with VA, else any buyer SpecifiedLegalOrganization ID.
			/// </summary>
			[SpecialName]
			internal List<object> wnf(EvalContext c1332)
			{
				// Unlike wmr, every path here begins with descendant-or-self, so the trade parties
				// match at any depth and the document element is not checked. The buyer paths are
				// walked only when the seller side is true. The legal organization step has no
				// predicate, so any such ID element makes the buyer side true.
				return RT.B(RT.EBV(RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1332), c1332, "descendant-or-self", "kind", "node", "", null), c1332, "child", "name", "SellerTradeParty", "ram", null), c1332, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1332, "child", "name", "ID", "ram", delegate(EvalContext c1333)
				{
					return RT.Cmp("=", false, RT.Axis(RT.Dot(c1333), c1333, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[]
					{
						RT.S("VA"),
						RT.S("FC")
					}));
				})) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1332), c1332, "descendant-or-self", "kind", "node", "", null), c1332, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c1332, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1332, "child", "name", "ID", "ram", (EvalContext c1334) => RT.Cmp("=", false, RT.Axis(RT.Dot(c1334), c1334, "attribute", "name", "schemeID", "", null), RT.S("VA")))))) && RT.EBV(RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1332), c1332, "descendant-or-self", "kind", "node", "", null), c1332, "child", "name", "BuyerTradeParty", "ram", null), c1332, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1332, "child", "name", "ID", "ram", (EvalContext c1335) => RT.Cmp("=", false, RT.Axis(RT.Dot(c1335), c1335, "attribute", "name", "schemeID", "", null), RT.S("VA")))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1332), c1332, "descendant-or-self", "kind", "node", "", null), c1332, "child", "name", "BuyerTradeParty", "ram", null), c1332, "child", "name", "SpecifiedLegalOrganization", "ram", null), c1332, "child", "name", "ID", "ram", null)))));
			}
			/// <summary>
			/// The seller predicate from wnf, the same VA-or-FC test as wms.
			/// </summary>
			[SpecialName]
			internal List<object> wng(EvalContext c1336)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1336), c1336, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[]
				{
					RT.S("VA"),
					RT.S("FC")
				}));
			}
			/// <summary>
			/// The representative predicate from wnf, accepting only VA.
			/// </summary>
			[SpecialName]
			internal List<object> wnh(EvalContext c1337)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1337), c1337, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}
			/// <summary>
			/// The buyer tax registration predicate from wnf, accepting only VA.
			/// </summary>
			[SpecialName]
			internal List<object> wni(EvalContext c1338)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1338), c1338, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}
			/// <summary>
			/// Equality with zero, as in wnb.
			/// </summary>
			[SpecialName]
			internal List<object> wnj(EvalContext c1339)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1339), c1339, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
			}
			/// <summary>
			/// Selects charge categories with CategoryCode E, with the same union and descendant
			/// search as wmv.
			/// </summary>
			[SpecialName]
			internal List<object> wnk(EvalContext c1340)
			{
				return RT.Union(new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Root(c1340), c1340, "descendant-or-self", "kind", "node", "", null), c1340, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", (EvalContext c1341) => RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1341), c1341, "child", "name", "ChargeIndicator", "ram", null), c1341, "child", "name", "Indicator", "udt", null), RT.S("true"))), c1340, "child", "name", "CategoryTradeTax", "ram", (EvalContext c1342) => RT.Cmp("=", false, RT.Axis(RT.Dot(c1342), c1342, "child", "name", "CategoryCode", "ram", null), RT.S("E"))),
					RT.Empty()
				});
			}
			[SpecialName]
			internal List<object> wnl(EvalContext c1343)
			{
				// The charge predicate from wnk, a text comparison with true.
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1343), c1343, "child", "name", "ChargeIndicator", "ram", null), c1343, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}
			[SpecialName]
			internal List<object> wnm(EvalContext c1344)
			{
				// The CategoryCode predicate from wnk, matching E.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1344), c1344, "child", "name", "CategoryCode", "ram", null), RT.S("E"));
			}
			/// <summary>
			/// The same absolute seller-or-representative condition as wmr and wmy.
			/// </summary>
			[SpecialName]
			internal List<object> wnn(EvalContext c1345)
			{
				return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1345), c1345, "child", "name", "CrossIndustryInvoice", "rsm", null), c1345, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1345, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c1345, "child", "name", "SellerTradeParty", "ram", null), c1345, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1345, "child", "name", "ID", "ram", delegate(EvalContext c1346)
				{
					return RT.Cmp("=", false, RT.Axis(RT.Dot(c1346), c1346, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[]
					{
						RT.S("VA"),
						RT.S("FC")
					}));
				})) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1345), c1345, "child", "name", "CrossIndustryInvoice", "rsm", null), c1345, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1345, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c1345, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c1345, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1345, "child", "name", "ID", "ram", (EvalContext c1347) => RT.Cmp("=", false, RT.Axis(RT.Dot(c1347), c1347, "attribute", "name", "schemeID", "", null), RT.S("VA")))));
			}
			/// <summary>
			/// The seller predicate from wnn, accepting VA or FC.
			/// </summary>
			[SpecialName]
			internal List<object> wno(EvalContext c1348)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1348), c1348, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[]
				{
					RT.S("VA"),
					RT.S("FC")
				}));
			}
			/// <summary>
			/// The representative predicate from wnn, accepting only VA.
			/// </summary>
			[SpecialName]
			internal List<object> wnp(EvalContext c1349)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1349), c1349, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}
			/// <summary>
			/// Equality with zero, as in wnb.
			/// </summary>
			[SpecialName]
			internal List<object> wnq(EvalContext c1350)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1350), c1350, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
			}
			/// <summary>
			/// Selects charge categories with CategoryCode G, with the same union and descendant
			/// search as wmv.
			/// </summary>
			[SpecialName]
			internal List<object> wnr(EvalContext c1351)
			{
				return RT.Union(new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Root(c1351), c1351, "descendant-or-self", "kind", "node", "", null), c1351, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", (EvalContext c1352) => RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1352), c1352, "child", "name", "ChargeIndicator", "ram", null), c1352, "child", "name", "Indicator", "udt", null), RT.S("true"))), c1351, "child", "name", "CategoryTradeTax", "ram", (EvalContext c1353) => RT.Cmp("=", false, RT.Axis(RT.Dot(c1353), c1353, "child", "name", "CategoryCode", "ram", null), RT.S("G"))),
					RT.Empty()
				});
			}
			[SpecialName]
			internal List<object> wns(EvalContext c1354)
			{
				// The charge predicate from wnr.
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1354), c1354, "child", "name", "ChargeIndicator", "ram", null), c1354, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}
			[SpecialName]
			internal List<object> wnt(EvalContext c1355)
			{
				// The CategoryCode predicate from wnr, matching G.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1355), c1355, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
			}
			/// <summary>
			/// A narrower seller test than the others: the seller ID and the representative ID both
			/// need schemeID VA, so a seller whose only ID has schemeID FC fails.
			/// </summary>
			[SpecialName]
			internal List<object> wnu(EvalContext c1356)
			{
				// The paths use descendant-or-self, so the parties are found at any depth. Because
				// of ||, the representative path is walked only when no seller ID has VA.
				return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1356), c1356, "descendant-or-self", "kind", "node", "", null), c1356, "child", "name", "SellerTradeParty", "ram", null), c1356, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1356, "child", "name", "ID", "ram", delegate(EvalContext c1357)
				{
					return RT.Cmp("=", false, RT.Axis(RT.Dot(c1357), c1357, "attribute", "name", "schemeID", "", null), RT.S("VA"));
				})) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1356), c1356, "descendant-or-self", "kind", "node", "", null), c1356, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c1356, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1356, "child", "name", "ID", "ram", (EvalContext c1358) => RT.Cmp("=", false, RT.Axis(RT.Dot(c1358), c1358, "attribute", "name", "schemeID", "", null), RT.S("VA")))));
			}
			[SpecialName]
			internal List<object> wnv(EvalContext c1359)
			{
				// The seller predicate from wnu, accepting only VA.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1359), c1359, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}
			[SpecialName]
			internal List<object> wnw(EvalContext c1360)
			{
				// The representative predicate from wnu, accepting only VA.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1360), c1360, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}
			[SpecialName]
			internal List<object> wnx(EvalContext c1361)
			{
				// Equality with zero, as in wnb.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1361), c1361, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
			}
			[SpecialName]
			internal List<object> wny(EvalContext c1362)
			{
				// Selects charge categories with CategoryCode K, with the same union and
				// descendant search as wmv.
				return RT.Union(new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Root(c1362), c1362, "descendant-or-self", "kind", "node", "", null), c1362, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", (EvalContext c1363) => RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1363), c1363, "child", "name", "ChargeIndicator", "ram", null), c1363, "child", "name", "Indicator", "udt", null), RT.S("true"))), c1362, "child", "name", "CategoryTradeTax", "ram", (EvalContext c1364) => RT.Cmp("=", false, RT.Axis(RT.Dot(c1364), c1364, "child", "name", "CategoryCode", "ram", null), RT.S("K"))),
					RT.Empty()
				});
			}
			[SpecialName]
			internal List<object> wnz(EvalContext c1365)
			{
				// The charge predicate from wny.
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1365), c1365, "child", "name", "ChargeIndicator", "ram", null), c1365, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}
			[SpecialName]
			internal List<object> woa(EvalContext c1366)
			{
				// The CategoryCode predicate from wny, matching K.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1366), c1366, "child", "name", "CategoryCode", "ram", null), RT.S("K"));
			}
			/// <summary>
			/// The seller side is the same as in wnu, and &amp;&amp; adds a buyer tax registration
			/// ID with schemeID VA. Unlike wnf, there is no legal organization alternative.
			/// </summary>
			[SpecialName]
			internal List<object> wob(EvalContext c1367)
			{
				// Example: a seller ID with VA and a buyer ID with FC make the seller side true
				// and the buyer side false, so the result is false. When the seller side is false,
				// the buyer path is never walked.
				return RT.B(RT.EBV(RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1367), c1367, "descendant-or-self", "kind", "node", "", null), c1367, "child", "name", "SellerTradeParty", "ram", null), c1367, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1367, "child", "name", "ID", "ram", delegate(EvalContext c1368)
				{
					return RT.Cmp("=", false, RT.Axis(RT.Dot(c1368), c1368, "attribute", "name", "schemeID", "", null), RT.S("VA"));
				})) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1367), c1367, "descendant-or-self", "kind", "node", "", null), c1367, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c1367, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1367, "child", "name", "ID", "ram", (EvalContext c1369) => RT.Cmp("=", false, RT.Axis(RT.Dot(c1369), c1369, "attribute", "name", "schemeID", "", null), RT.S("VA")))))) && RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1367), c1367, "descendant-or-self", "kind", "node", "", null), c1367, "child", "name", "BuyerTradeParty", "ram", null), c1367, "child", "name", "SpecifiedTaxRegistration", "ram", null), c1367, "child", "name", "ID", "ram", (EvalContext c1370) => RT.Cmp("=", false, RT.Axis(RT.Dot(c1370), c1370, "attribute", "name", "schemeID", "", null), RT.S("VA")))));
			}
			[SpecialName]
			internal List<object> woc(EvalContext c1371)
			{
				// The seller predicate from wob, accepting only VA.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1371), c1371, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}
			[SpecialName]
			internal List<object> wod(EvalContext c1372)
			{
				// The representative predicate from wob, accepting only VA.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1372), c1372, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}
			[SpecialName]
			internal List<object> woe(EvalContext c1373)
			{
				// The buyer predicate from wob, accepting only VA.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1373), c1373, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}
			[SpecialName]
			internal List<object> wof(EvalContext c1374)
			{
				// Equality with zero, read from the context node's RateApplicablePercent children,
				// as in wnb.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c1374), c1374, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
			}
		}
	}
}
