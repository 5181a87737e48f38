/*
 * Builds, from RT helper calls, path expressions and tests over the ship-from and ship-to parts of
 * the header delivery data under a CrossIndustryInvoice root. Each path method starts at RT.Root
 * and steps down child elements in the rsm and ram prefixes to one node set, such as the ship-from
 * postal address, a legal organization ID or the ship-to contact's email. Each test method instead
 * works on the current item from RT.Dot: it counts children, reads an attribute or returns the
 * item itself. Three tests look up a value held in the codeValue10, codeValue12 or codeValue13
 * variable in an external code database document. The filters for those lookups are built on first
 * use, cached in XFunc fields and reused on later calls.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Runtime.CompilerServices;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Selects the ship-from party's PostalTradeAddress through CrossIndustryInvoice,
            /// SupplyChainTradeTransaction, ApplicableHeaderTradeDelivery and ShipFromTradeParty,
            /// in that order.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ymt(EvalContext c2662)
            {
                // The RT.Axis calls nest, so the innermost call takes the first step from the root
                // and each outer call steps from the result of the call inside it. The only other
                // union operand is RT.Empty().
                return RT.Union(new List<object>[]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2662), c2662, "child", "name", "CrossIndustryInvoice", "rsm", null), c2662, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2662, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c2662, "child", "name", "ShipFromTradeParty", "ram", null), c2662, "child", "name", "PostalTradeAddress", "ram", null),
				RT.Empty()
			});
            }

            /// <summary>
            /// Tests that the current item has exactly one ram CountryID child. A count of 1
            /// passes, while a count of 0 or 2 makes the equality false.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ymu(EvalContext c2663)
            {
                return RT.Cmp("=", false, RT.Call(c2663, "count", new List<object>[]
			{
				RT.Axis(RT.Dot(c2663), c2663, "child", "name", "CountryID", "ram", null)
			}), RT.I(1m));
            }

            /// <summary>
            /// Allows at most one CountrySubDivisionName child. Counts of 0 and 1 pass, and a count
            /// of 2 fails because 2 &lt;= 1 is false.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ymv(EvalContext c2664)
            {
                return RT.Cmp("<=", false, RT.Call(c2664, "count", new List<object>[]
			{
				RT.Axis(RT.Dot(c2664), c2664, "child", "name", "CountrySubDivisionName", "ram", null)
			}), RT.I(1m));
            }

            /// <summary>
            /// Selects the CountryID elements under the ship-from postal address. This path is one
            /// step deeper than the one in ymt.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ymw(EvalContext c2665)
            {
                return RT.Union(new List<object>[]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2665), c2665, "child", "name", "CrossIndustryInvoice", "rsm", null), c2665, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2665, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c2665, "child", "name", "ShipFromTradeParty", "ram", null), c2665, "child", "name", "PostalTradeAddress", "ram", null), c2665, "child", "name", "CountryID", "ram", null),
				RT.Empty()
			});
            }

            /// <summary>
            /// Returns the current item unchanged, so the node being evaluated is itself the
            /// result.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ymx(EvalContext c2666)
            {
                return RT.Dot(c2666);
            }

            /// <summary>
            /// Code-list test for the value in variable codeValue10. It passes when that value has
            /// string length 0. Otherwise it passes when the code database has a cl element with id
            /// 10 that holds an enumeration whose value attribute equals the variable.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ymy(EvalContext c2667)
            {
                // C# || short-circuits, so when codeValue10 has length 0 the method returns true
                // without evaluating document(...) and without reading
                // FACTUR-X_EXTENDED_codedb.xml. The filters in rpo and rpp are created only when
                // their field is still null, then reused. Example: a value of "" has length 0 and
                // passes at once, while a non-empty value passes only if the codedb/cl/enumeration
                // path finds a matching node.
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c2667, "string-length", new List<object>[]
			{
				RT.Var(c2667, "codeValue10")
			}), RT.I(0m))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c2667, "document", new List<object>[]
			{
				RT.S("FACTUR-X_EXTENDED_codedb.xml")
			}), c2667, null), c2667, "child", "name", "codedb", "", null), c2667, "child", "name", "cl", "", new XFunc[]
			{
				rpo ?? (rpo = new XFunc(nps.ymz))
			}), c2667, "child", "name", "enumeration", "", new XFunc[]
			{
				rpp ?? (rpp = new XFunc(nps.yna))
			})));
            }

            /// <summary>
            /// Row filter used by ymy: keeps a cl element only when its id attribute equals 10.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ymz(EvalContext c2668)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2668), c2668, "attribute", "name", "id", "", null), RT.I(10));
            }

            /// <summary>
            /// Value filter used by ymy: keeps an enumeration whose value attribute equals
            /// codeValue10. The variable is read from the context passed to each evaluation, not
            /// captured when the filter is cached.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yna(EvalContext c2669)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2669), c2669, "attribute", "name", "value", "", null), RT.Var(c2669, "codeValue10"));
            }

            /// <summary>
            /// Selects the PostcodeCode elements under the ship-from postal address.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ynb(EvalContext c2670)
            {
                return RT.Union(new List<object>[]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2670), c2670, "child", "name", "CrossIndustryInvoice", "rsm", null), c2670, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2670, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c2670, "child", "name", "ShipFromTradeParty", "ram", null), c2670, "child", "name", "PostalTradeAddress", "ram", null), c2670, "child", "name", "PostcodeCode", "ram", null),
				RT.Empty()
			});
            }

            /// <summary>
            /// Returns the listID attribute of the current item.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ync(EvalContext c2671)
            {
                return RT.Axis(RT.Dot(c2671), c2671, "attribute", "name", "listID", "", null);
            }

            /// <summary>
            /// Returns the listVersionID attribute of the current item.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ynd(EvalContext c2672)
            {
                return RT.Axis(RT.Dot(c2672), c2672, "attribute", "name", "listVersionID", "", null);
            }

            /// <summary>
            /// Selects the ID elements of the ship-from party's SpecifiedLegalOrganization.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yne(EvalContext c2673)
            {
                return RT.Union(new List<object>[]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2673), c2673, "child", "name", "CrossIndustryInvoice", "rsm", null), c2673, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2673, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c2673, "child", "name", "ShipFromTradeParty", "ram", null), c2673, "child", "name", "SpecifiedLegalOrganization", "ram", null), c2673, "child", "name", "ID", "ram", null),
				RT.Empty()
			});
            }

            /// <summary>
            /// Returns the schemeID attribute of the current item.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ynf(EvalContext c2674)
            {
                return RT.Axis(RT.Dot(c2674), c2674, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Has the same shape as ymy, but checks codeValue12 against the cl element with id 12
            /// and caches its filters in rpw and rpx.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yng(EvalContext c2675)
            {
                // Because of the short-circuit, an empty codeValue12 never causes the code
                // database document to be requested.
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c2675, "string-length", new List<object>[]
			{
				RT.Var(c2675, "codeValue12")
			}), RT.I(0m))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c2675, "document", new List<object>[]
			{
				RT.S("FACTUR-X_EXTENDED_codedb.xml")
			}), c2675, null), c2675, "child", "name", "codedb", "", null), c2675, "child", "name", "cl", "", new XFunc[]
			{
				rpw ?? (rpw = new XFunc(nps.ynh))
			}), c2675, "child", "name", "enumeration", "", new XFunc[]
			{
				rpx ?? (rpx = new XFunc(nps.yni))
			})));
            }

            /// <summary>
            /// Row filter used by yng: keeps a cl element only when its id attribute equals 12.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ynh(EvalContext c2676)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2676), c2676, "attribute", "name", "id", "", null), RT.I(12));
            }

            /// <summary>
            /// Value filter used by yng: keeps an enumeration whose value attribute equals
            /// codeValue12.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yni(EvalContext c2677)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2677), c2677, "attribute", "name", "value", "", null), RT.Var(c2677, "codeValue12"));
            }

            /// <summary>
            /// Selects the PostalTradeAddress nested inside the ship-from
            /// SpecifiedLegalOrganization. This is a different element from the party-level address
            /// that ymt selects.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ynj(EvalContext c2678)
            {
                return RT.Union(new List<object>[]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2678), c2678, "child", "name", "CrossIndustryInvoice", "rsm", null), c2678, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2678, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c2678, "child", "name", "ShipFromTradeParty", "ram", null), c2678, "child", "name", "SpecifiedLegalOrganization", "ram", null), c2678, "child", "name", "PostalTradeAddress", "ram", null),
				RT.Empty()
			});
            }

            /// <summary>
            /// Uses the same exactly-one CountryID count as ymu. The result depends only on the
            /// current item passed in.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ynk(EvalContext c2679)
            {
                return RT.Cmp("=", false, RT.Call(c2679, "count", new List<object>[]
			{
				RT.Axis(RT.Dot(c2679), c2679, "child", "name", "CountryID", "ram", null)
			}), RT.I(1m));
            }

            /// <summary>
            /// Uses the same at-most-one CountrySubDivisionName count as ymv.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ynl(EvalContext c2680)
            {
                return RT.Cmp("<=", false, RT.Call(c2680, "count", new List<object>[]
			{
				RT.Axis(RT.Dot(c2680), c2680, "child", "name", "CountrySubDivisionName", "ram", null)
			}), RT.I(1m));
            }

            /// <summary>
            /// Selects the CountryID elements under the legal organization's postal address.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ynm(EvalContext c2681)
            {
                return RT.Union(new List<object>[]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2681), c2681, "child", "name", "CrossIndustryInvoice", "rsm", null), c2681, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2681, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c2681, "child", "name", "ShipFromTradeParty", "ram", null), c2681, "child", "name", "SpecifiedLegalOrganization", "ram", null), c2681, "child", "name", "PostalTradeAddress", "ram", null), c2681, "child", "name", "CountryID", "ram", null),
				RT.Empty()
			});
            }

            /// <summary>
            /// Returns the current item unchanged, in the same way as ymx.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ynn(EvalContext c2682)
            {
                return RT.Dot(c2682);
            }

            /// <summary>
            /// Checks codeValue10 against the cl element with id 10, like ymy, but uses its own
            /// cached filters rqe and rqf. Caching in yno therefore does not depend on whether ymy
            /// has already run.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yno(EvalContext c2683)
            {
                // The empty-value branch is tested first, so the document lookup runs only for a
                // non-empty codeValue10.
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c2683, "string-length", new List<object>[]
			{
				RT.Var(c2683, "codeValue10")
			}), RT.I(0m))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c2683, "document", new List<object>[]
			{
				RT.S("FACTUR-X_EXTENDED_codedb.xml")
			}), c2683, null), c2683, "child", "name", "codedb", "", null), c2683, "child", "name", "cl", "", new XFunc[]
			{
				rqe ?? (rqe = new XFunc(nps.ynp))
			}), c2683, "child", "name", "enumeration", "", new XFunc[]
			{
				rqf ?? (rqf = new XFunc(nps.ynq))
			})));
            }

            /// <summary>
            /// Row filter used by yno: keeps a cl element only when its id attribute equals 10.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ynp(EvalContext c2684)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2684), c2684, "attribute", "name", "id", "", null), RT.I(10));
            }

            /// <summary>
            /// Value filter used by yno: keeps an enumeration whose value attribute equals
            /// codeValue10.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ynq(EvalContext c2685)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2685), c2685, "attribute", "name", "value", "", null), RT.Var(c2685, "codeValue10"));
            }

            /// <summary>
            /// Selects the PostcodeCode elements under the legal organization's postal address.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ynr(EvalContext c2686)
            {
                return RT.Union(new List<object>[]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2686), c2686, "child", "name", "CrossIndustryInvoice", "rsm", null), c2686, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2686, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c2686, "child", "name", "ShipFromTradeParty", "ram", null), c2686, "child", "name", "SpecifiedLegalOrganization", "ram", null), c2686, "child", "name", "PostalTradeAddress", "ram", null), c2686, "child", "name", "PostcodeCode", "ram", null),
				RT.Empty()
			});
            }

            /// <summary>
            /// Returns the listID attribute of the current item.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yns(EvalContext c2687)
            {
                return RT.Axis(RT.Dot(c2687), c2687, "attribute", "name", "listID", "", null);
            }

            /// <summary>
            /// Returns the listVersionID attribute of the current item.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ynt(EvalContext c2688)
            {
                return RT.Axis(RT.Dot(c2688), c2688, "attribute", "name", "listVersionID", "", null);
            }

            /// <summary>
            /// Selects the SpecifiedTaxRegistration elements of the ship-from party. This path has
            /// five child steps, one fewer than the ID path in ynw.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ynu(EvalContext c2689)
            {
                return RT.Union(new List<object>[]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2689), c2689, "child", "name", "CrossIndustryInvoice", "rsm", null), c2689, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2689, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c2689, "child", "name", "ShipFromTradeParty", "ram", null), c2689, "child", "name", "SpecifiedTaxRegistration", "ram", null),
				RT.Empty()
			});
            }

            /// <summary>
            /// Requires exactly one ID child. A registration with no ID, or with two, fails.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ynv(EvalContext c2690)
            {
                return RT.Cmp("=", false, RT.Call(c2690, "count", new List<object>[]
			{
				RT.Axis(RT.Dot(c2690), c2690, "child", "name", "ID", "ram", null)
			}), RT.I(1m));
            }

            /// <summary>
            /// Selects the ID elements under the ship-from tax registrations.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ynw(EvalContext c2691)
            {
                return RT.Union(new List<object>[]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2691), c2691, "child", "name", "CrossIndustryInvoice", "rsm", null), c2691, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2691, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c2691, "child", "name", "ShipFromTradeParty", "ram", null), c2691, "child", "name", "SpecifiedTaxRegistration", "ram", null), c2691, "child", "name", "ID", "ram", null),
				RT.Empty()
			});
            }

            /// <summary>
            /// Returns the schemeID attribute of the current item.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ynx(EvalContext c2692)
            {
                return RT.Axis(RT.Dot(c2692), c2692, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Selects the URIUniversalCommunication elements of the ship-from party.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yny(EvalContext c2693)
            {
                return RT.Union(new List<object>[]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2693), c2693, "child", "name", "CrossIndustryInvoice", "rsm", null), c2693, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2693, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c2693, "child", "name", "ShipFromTradeParty", "ram", null), c2693, "child", "name", "URIUniversalCommunication", "ram", null),
				RT.Empty()
			});
            }

            /// <summary>
            /// Requires exactly one URIID child under the current item.
            /// </summary>
            [CompilerGenerated]
            internal List<object> ynz(EvalContext c2694)
            {
                return RT.Cmp("=", false, RT.Call(c2694, "count", new List<object>[]
			{
				RT.Axis(RT.Dot(c2694), c2694, "child", "name", "URIID", "ram", null)
			}), RT.I(1m));
            }

            /// <summary>
            /// Selects the CompleteNumber elements under the ship-from URIUniversalCommunication.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yoa(EvalContext c2695)
            {
                return RT.Union(new List<object>[]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2695), c2695, "child", "name", "CrossIndustryInvoice", "rsm", null), c2695, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2695, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c2695, "child", "name", "ShipFromTradeParty", "ram", null), c2695, "child", "name", "URIUniversalCommunication", "ram", null), c2695, "child", "name", "CompleteNumber", "ram", null),
				RT.Empty()
			});
            }

            /// <summary>
            /// Returns the result of calling true with no arguments, so the outcome is the same for
            /// every context item.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yob(EvalContext c2696)
            {
                return RT.Call(c2696, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects the URIID elements under the ship-from URIUniversalCommunication.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yoc(EvalContext c2697)
            {
                return RT.Union(new List<object>[]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2697), c2697, "child", "name", "CrossIndustryInvoice", "rsm", null), c2697, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2697, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c2697, "child", "name", "ShipFromTradeParty", "ram", null), c2697, "child", "name", "URIUniversalCommunication", "ram", null), c2697, "child", "name", "URIID", "ram", null),
				RT.Empty()
			});
            }

            /// <summary>
            /// Returns the schemeID attribute of the current item.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yod(EvalContext c2698)
            {
                return RT.Axis(RT.Dot(c2698), c2698, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Returns the same schemeID attribute selection as yod, through a separate method.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yoe(EvalContext c2699)
            {
                return RT.Axis(RT.Dot(c2699), c2699, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Code-list test for codeValue13 against the cl element with id 13, with its filters
            /// cached in rqv and rqw. It passes when the value has length 0 or a matching
            /// enumeration exists.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yof(EvalContext c2700)
            {
                // When codeValue13 has length 0, the method returns true before the document call
                // is made.
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c2700, "string-length", new List<object>[]
			{
				RT.Var(c2700, "codeValue13")
			}), RT.I(0m))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c2700, "document", new List<object>[]
			{
				RT.S("FACTUR-X_EXTENDED_codedb.xml")
			}), c2700, null), c2700, "child", "name", "codedb", "", null), c2700, "child", "name", "cl", "", new XFunc[]
			{
				rqv ?? (rqv = new XFunc(nps.yog))
			}), c2700, "child", "name", "enumeration", "", new XFunc[]
			{
				rqw ?? (rqw = new XFunc(nps.yoh))
			})));
            }

            /// <summary>
            /// Row filter used by yof: keeps a cl element only when its id attribute equals 13.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yog(EvalContext c2701)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2701), c2701, "attribute", "name", "id", "", null), RT.I(13));
            }

            /// <summary>
            /// Value filter used by yof: keeps an enumeration whose value attribute equals
            /// codeValue13.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yoh(EvalContext c2702)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2702), c2702, "attribute", "name", "value", "", null), RT.Var(c2702, "codeValue13"));
            }

            /// <summary>
            /// Selects the ShipToTradeParty elements. With four child steps, this is the first path
            /// in the file that turns from the ship-from party to the ship-to party.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yoi(EvalContext c2703)
            {
                return RT.Union(new List<object>[]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2703), c2703, "child", "name", "CrossIndustryInvoice", "rsm", null), c2703, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2703, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c2703, "child", "name", "ShipToTradeParty", "ram", null),
				RT.Empty()
			});
            }

            /// <summary>
            /// Allows zero or one ID child on the current item. Two IDs give 2 &lt;= 1, which is
            /// false.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yoj(EvalContext c2704)
            {
                return RT.Cmp("<=", false, RT.Call(c2704, "count", new List<object>[]
			{
				RT.Axis(RT.Dot(c2704), c2704, "child", "name", "ID", "ram", null)
			}), RT.I(1m));
            }

            /// <summary>
            /// Allows zero or one RoleCode child.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yok(EvalContext c2705)
            {
                return RT.Cmp("<=", false, RT.Call(c2705, "count", new List<object>[]
			{
				RT.Axis(RT.Dot(c2705), c2705, "child", "name", "RoleCode", "ram", null)
			}), RT.I(1m));
            }

            /// <summary>
            /// Allows zero or one URIUniversalCommunication child.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yol(EvalContext c2706)
            {
                return RT.Cmp("<=", false, RT.Call(c2706, "count", new List<object>[]
			{
				RT.Axis(RT.Dot(c2706), c2706, "child", "name", "URIUniversalCommunication", "ram", null)
			}), RT.I(1m));
            }

            /// <summary>
            /// Allows zero or one SpecifiedTaxRegistration child.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yom(EvalContext c2707)
            {
                return RT.Cmp("<=", false, RT.Call(c2707, "count", new List<object>[]
			{
				RT.Axis(RT.Dot(c2707), c2707, "child", "name", "SpecifiedTaxRegistration", "ram", null)
			}), RT.I(1m));
            }

            /// <summary>
            /// Selects the EmailURIUniversalCommunication elements under the ship-to party's
            /// DefinedTradeContact.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yon(EvalContext c2708)
            {
                return RT.Union(new List<object>[]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2708), c2708, "child", "name", "CrossIndustryInvoice", "rsm", null), c2708, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2708, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c2708, "child", "name", "ShipToTradeParty", "ram", null), c2708, "child", "name", "DefinedTradeContact", "ram", null), c2708, "child", "name", "EmailURIUniversalCommunication", "ram", null),
				RT.Empty()
			});
            }

            /// <summary>
            /// Requires exactly one URIID child. Unlike the at-most-one counts above it, a count of
            /// 0 fails.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yoo(EvalContext c2709)
            {
                return RT.Cmp("=", false, RT.Call(c2709, "count", new List<object>[]
			{
				RT.Axis(RT.Dot(c2709), c2709, "child", "name", "URIID", "ram", null)
			}), RT.I(1m));
            }

            /// <summary>
            /// Selects the CompleteNumber elements under the ship-to contact's email communication.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yop(EvalContext c2710)
            {
                return RT.Union(new List<object>[]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2710), c2710, "child", "name", "CrossIndustryInvoice", "rsm", null), c2710, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2710, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c2710, "child", "name", "ShipToTradeParty", "ram", null), c2710, "child", "name", "DefinedTradeContact", "ram", null), c2710, "child", "name", "EmailURIUniversalCommunication", "ram", null), c2710, "child", "name", "CompleteNumber", "ram", null),
				RT.Empty()
			});
            }

            /// <summary>
            /// Returns the result of true with no arguments, independent of the context item.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yoq(EvalContext c2711)
            {
                return RT.Call(c2711, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects the URIID elements under the ship-to contact's email communication.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yor(EvalContext c2712)
            {
                return RT.Union(new List<object>[]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2712), c2712, "child", "name", "CrossIndustryInvoice", "rsm", null), c2712, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2712, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c2712, "child", "name", "ShipToTradeParty", "ram", null), c2712, "child", "name", "DefinedTradeContact", "ram", null), c2712, "child", "name", "EmailURIUniversalCommunication", "ram", null), c2712, "child", "name", "URIID", "ram", null),
				RT.Empty()
			});
            }

            /// <summary>
            /// Returns the schemeID attribute of the current item.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yos(EvalContext c2713)
            {
                return RT.Axis(RT.Dot(c2713), c2713, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Selects the FaxUniversalCommunication elements under the ship-to party's
            /// DefinedTradeContact.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yot(EvalContext c2714)
            {
                return RT.Union(new List<object>[]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2714), c2714, "child", "name", "CrossIndustryInvoice", "rsm", null), c2714, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2714, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c2714, "child", "name", "ShipToTradeParty", "ram", null), c2714, "child", "name", "DefinedTradeContact", "ram", null), c2714, "child", "name", "FaxUniversalCommunication", "ram", null),
				RT.Empty()
			});
            }

            /// <summary>
            /// Requires exactly one CompleteNumber child. This counts CompleteNumber where the
            /// nearby tests count URIID.
            /// </summary>
            [CompilerGenerated]
            internal List<object> you(EvalContext c2715)
            {
                return RT.Cmp("=", false, RT.Call(c2715, "count", new List<object>[]
			{
				RT.Axis(RT.Dot(c2715), c2715, "child", "name", "CompleteNumber", "ram", null)
			}), RT.I(1m));
            }

            /// <summary>
            /// Selects the URIID elements under the ship-to contact's fax communication.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yov(EvalContext c2716)
            {
                return RT.Union(new List<object>[]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2716), c2716, "child", "name", "CrossIndustryInvoice", "rsm", null), c2716, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2716, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c2716, "child", "name", "ShipToTradeParty", "ram", null), c2716, "child", "name", "DefinedTradeContact", "ram", null), c2716, "child", "name", "FaxUniversalCommunication", "ram", null), c2716, "child", "name", "URIID", "ram", null),
				RT.Empty()
			});
            }

            /// <summary>
            /// Returns the result of true with no arguments, so no context item can make it false.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yow(EvalContext c2717)
            {
                return RT.Call(c2717, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects the TelephoneUniversalCommunication elements under the ship-to party's
            /// DefinedTradeContact. The path ends at that element, with no further child step.
            /// </summary>
            [CompilerGenerated]
            internal List<object> yox(EvalContext c2718)
            {
                return RT.Union(new List<object>[]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2718), c2718, "child", "name", "CrossIndustryInvoice", "rsm", null), c2718, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2718, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c2718, "child", "name", "ShipToTradeParty", "ram", null), c2718, "child", "name", "DefinedTradeContact", "ram", null), c2718, "child", "name", "TelephoneUniversalCommunication", "ram", null),
				RT.Empty()
			});
            }
        }


    }
}
