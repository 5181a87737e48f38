/*
 * Evaluates XPath-style rule expressions over a cross-industry invoice tree, covering the header
 * monetary summation and the settlement payment means. Each method takes an EvalContext and
 * returns the result list built from RT calls. Three kinds recur: selectors that reach rule
 * context nodes by an absolute path from the document root, tests that count children of the
 * context node or compare values, and readers that return a currencyID or schemeID attribute of
 * the context node. Predicate methods are wrapped in XFunc delegates, created on first use and
 * cached in fields, and RT.Axis applies them to filter a path step. Two tests look a variable up
 * in a code database document loaded through the document function.
 */
#pragma warning disable 1591
namespace AlviNia.Validation.Rules
{
	
	
	internal partial class FX_EXTENDED : CompiledRuleSet
	{
		internal sealed partial class ft
		{
			/// <summary>
			/// Asserts count(ram:TaxTotalAmount[pred]) &lt;= 1 on the context node, where pred is
			/// the zxa comparison with the tax currency. Two matching children give a count of 2
			/// and the test fails. No matching child gives 0 and the test passes, so a tax-currency
			/// total is allowed but not required.
			/// </summary>
			internal System.Collections.Generic.List<object> zwz(EvalContext c3603)
			{
				{
					// The predicate delegate is created only when taf is still null and is stored
					// there, so later evaluations reuse the same XFunc instead of allocating a new
					// one on every call.
					return RT.Cmp("<=", false, RT.Call(c3603, "count", new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Dot(c3603), c3603, "child", "name", "TaxTotalAmount", "ram", new XFunc[] {
					taf != null ? taf : taf = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.zxa)
					})
					}), RT.I(System.Decimal.One));
				}
				

			}

			/// <summary>
			/// Filter used by zwz, evaluated with a TaxTotalAmount as the context node. It compares
			/// the node's currencyID attribute with the ram:TaxCurrencyCode child of the node two
			/// levels up.
			/// </summary>
			internal System.Collections.Generic.List<object> zxa(EvalContext c3604)
			{
				{
					// parent::node() taken twice climbs from the amount, through the monetary
					// summation, to the header settlement element, and TaxCurrencyCode is read
					// there. Taking fewer steps would look for the code inside the summation
					// itself.
					return RT.Cmp("=", false, RT.Axis(RT.Dot(c3604), c3604, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(c3604), c3604, "parent", "kind", "node", "", null), c3604, "parent", "kind", "node", "", null), c3604, "child", "name", "TaxCurrencyCode", "ram", null));
				}
				

			}

			/// <summary>
			/// At most one ram:RoundingAmount child: a count of 0 or 1 passes and 2 fails.
			/// </summary>
			internal System.Collections.Generic.List<object> zxb(EvalContext c3605)
			{
				{
					return RT.Cmp("<=", false, RT.Call(c3605, "count", new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Dot(c3605), c3605, "child", "name", "RoundingAmount", "ram", null)
					}), RT.I(System.Decimal.One));
				}
				

			}

			/// <summary>
			/// Exactly one ram:GrandTotalAmount is required. The count must equal 1, so both a
			/// missing total (0) and a repeated one (2) fail.
			/// </summary>
			internal System.Collections.Generic.List<object> zxc(EvalContext c3606)
			{
				{
					return RT.Cmp("=", false, RT.Call(c3606, "count", new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Dot(c3606), c3606, "child", "name", "GrandTotalAmount", "ram", null)
					}), RT.I(System.Decimal.One));
				}
				

			}

			/// <summary>
			/// TotalPrepaidAmount may be absent but may not repeat (count &lt;= 1).
			/// </summary>
			internal System.Collections.Generic.List<object> zxd(EvalContext c3607)
			{
				{
					return RT.Cmp("<=", false, RT.Call(c3607, "count", new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Dot(c3607), c3607, "child", "name", "TotalPrepaidAmount", "ram", null)
					}), RT.I(System.Decimal.One));
				}
				

			}

			/// <summary>
			/// DuePayableAmount must occur exactly once. This test has the same shape as zxc, so 0
			/// or 2 occurrences fail.
			/// </summary>
			internal System.Collections.Generic.List<object> zxe(EvalContext c3608)
			{
				{
					return RT.Cmp("=", false, RT.Call(c3608, "count", new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Dot(c3608), c3608, "child", "name", "DuePayableAmount", "ram", null)
					}), RT.I(System.Decimal.One));
				}
				

			}

			/// <summary>
			/// Selects ram:AllowanceTotalAmount under the header monetary summation by an absolute
			/// path from the document root, so the result does not depend on the current context
			/// node. If the root element is not rsm:CrossIndustryInvoice, the path finds nothing
			/// and the result is empty.
			/// </summary>
			internal System.Collections.Generic.List<object> zxf(EvalContext c3609)
			{
				{
					// The union with RT.Empty() contributes no nodes, so the result holds just the
					// nodes found by the path.
					return RT.Union(new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3609), c3609, "child", "name", "CrossIndustryInvoice", "rsm", null), c3609, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3609, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3609, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c3609, "child", "name", "AllowanceTotalAmount", "ram", null), 
					RT.Empty()
					});
				}
				

			}

			/// <summary>
			/// Returns the currencyID attribute of the context node, for example of an
			/// AllowanceTotalAmount picked by zxf. An amount without the attribute yields an empty
			/// result.
			/// </summary>
			internal System.Collections.Generic.List<object> zxg(EvalContext c3610)
			{
				{
					return RT.Axis(RT.Dot(c3610), c3610, "attribute", "name", "currencyID", "", null);
				}
				

			}

			/// <summary>
			/// Same root-anchored path as zxf, ending at ram:ChargeTotalAmount.
			/// </summary>
			internal System.Collections.Generic.List<object> zxh(EvalContext c3611)
			{
				{
					return RT.Union(new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3611), c3611, "child", "name", "CrossIndustryInvoice", "rsm", null), c3611, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3611, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3611, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c3611, "child", "name", "ChargeTotalAmount", "ram", null), 
					RT.Empty()
					});
				}
				

			}

			/// <summary>
			/// Reads currencyID from the context node; it has the same form as zxg.
			/// </summary>
			internal System.Collections.Generic.List<object> zxi(EvalContext c3612)
			{
				{
					return RT.Axis(RT.Dot(c3612), c3612, "attribute", "name", "currencyID", "", null);
				}
				

			}

			/// <summary>
			/// Root-anchored selection of ram:DuePayableAmount inside the header monetary
			/// summation.
			/// </summary>
			internal System.Collections.Generic.List<object> zxj(EvalContext c3613)
			{
				{
					return RT.Union(new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3613), c3613, "child", "name", "CrossIndustryInvoice", "rsm", null), c3613, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3613, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3613, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c3613, "child", "name", "DuePayableAmount", "ram", null), 
					RT.Empty()
					});
				}
				

			}

			/// <summary>
			/// Returns the currencyID attribute of whichever amount is the context node.
			/// </summary>
			internal System.Collections.Generic.List<object> zxk(EvalContext c3614)
			{
				{
					return RT.Axis(RT.Dot(c3614), c3614, "attribute", "name", "currencyID", "", null);
				}
				

			}

			/// <summary>
			/// Root-anchored selection of ram:GrandTotalAmount inside the header monetary
			/// summation.
			/// </summary>
			internal System.Collections.Generic.List<object> zxl(EvalContext c3615)
			{
				{
					return RT.Union(new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3615), c3615, "child", "name", "CrossIndustryInvoice", "rsm", null), c3615, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3615, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3615, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c3615, "child", "name", "GrandTotalAmount", "ram", null), 
					RT.Empty()
					});
				}
				

			}

			/// <summary>
			/// Returns the currencyID attribute of the context node.
			/// </summary>
			internal System.Collections.Generic.List<object> zxm(EvalContext c3616)
			{
				{
					return RT.Axis(RT.Dot(c3616), c3616, "attribute", "name", "currencyID", "", null);
				}
				

			}

			/// <summary>
			/// Root-anchored selection of ram:LineTotalAmount inside the header monetary summation.
			/// </summary>
			internal System.Collections.Generic.List<object> zxn(EvalContext c3617)
			{
				{
					return RT.Union(new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3617), c3617, "child", "name", "CrossIndustryInvoice", "rsm", null), c3617, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3617, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3617, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c3617, "child", "name", "LineTotalAmount", "ram", null), 
					RT.Empty()
					});
				}
				

			}

			/// <summary>
			/// Returns the currencyID attribute of the context node.
			/// </summary>
			internal System.Collections.Generic.List<object> zxo(EvalContext c3618)
			{
				{
					return RT.Axis(RT.Dot(c3618), c3618, "attribute", "name", "currencyID", "", null);
				}
				

			}

			/// <summary>
			/// Root-anchored selection of ram:RoundingAmount inside the header monetary summation.
			/// </summary>
			internal System.Collections.Generic.List<object> zxp(EvalContext c3619)
			{
				{
					return RT.Union(new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3619), c3619, "child", "name", "CrossIndustryInvoice", "rsm", null), c3619, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3619, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3619, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c3619, "child", "name", "RoundingAmount", "ram", null), 
					RT.Empty()
					});
				}
				

			}

			/// <summary>
			/// Returns the currencyID attribute of the context node.
			/// </summary>
			internal System.Collections.Generic.List<object> zxq(EvalContext c3620)
			{
				{
					return RT.Axis(RT.Dot(c3620), c3620, "attribute", "name", "currencyID", "", null);
				}
				

			}

			/// <summary>
			/// Root-anchored selection of ram:TaxBasisTotalAmount inside the header monetary
			/// summation.
			/// </summary>
			internal System.Collections.Generic.List<object> zxr(EvalContext c3621)
			{
				{
					return RT.Union(new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3621), c3621, "child", "name", "CrossIndustryInvoice", "rsm", null), c3621, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3621, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3621, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c3621, "child", "name", "TaxBasisTotalAmount", "ram", null), 
					RT.Empty()
					});
				}
				

			}

			/// <summary>
			/// Returns the currencyID attribute of the context node.
			/// </summary>
			internal System.Collections.Generic.List<object> zxs(EvalContext c3622)
			{
				{
					return RT.Axis(RT.Dot(c3622), c3622, "attribute", "name", "currencyID", "", null);
				}
				

			}

			/// <summary>
			/// Selects TaxTotalAmount elements under the summation and keeps only those that zxu
			/// accepts, that is, totals whose currency is neither the invoice currency nor the tax
			/// currency. The filter delegate is cached in tbc.
			/// </summary>
			internal System.Collections.Generic.List<object> zxt(EvalContext c3623)
			{
				{
					return RT.Union(new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3623), c3623, "child", "name", "CrossIndustryInvoice", "rsm", null), c3623, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3623, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3623, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c3623, "child", "name", "TaxTotalAmount", "ram", new XFunc[] {
					tbc != null ? tbc : tbc = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.zxu)
					}), 
					RT.Empty()
					});
				}
				

			}

			/// <summary>
			/// Predicate that holds only when currencyID matches neither InvoiceCurrencyCode nor
			/// TaxCurrencyCode of the header settlement. Each not() result is reduced to a C# bool
			/// by EBV and joined with &amp;&amp;, so the second comparison runs only if the first
			/// not() is true. Example: currencyID USD, invoice currency EUR, tax currency GBP makes
			/// both not() calls true, and the node is kept. With currencyID EUR, the first not() is
			/// false and the node is dropped.
			/// </summary>
			internal System.Collections.Generic.List<object> zxu(EvalContext c3624)
			{
				{
					// RT.B turns the combined C# bool back into the list form that callers of the
					// filter expect.
					return RT.B(RT.EBV(RT.Call(c3624, "not", new System.Collections.Generic.List<object>[] {
					RT.Cmp("=", false, RT.Axis(RT.Dot(c3624), c3624, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(c3624), c3624, "parent", "kind", "node", "", null), c3624, "parent", "kind", "node", "", null), c3624, "child", "name", "InvoiceCurrencyCode", "ram", null))
					})) && RT.EBV(RT.Call(c3624, "not", new System.Collections.Generic.List<object>[] {
					RT.Cmp("=", false, RT.Axis(RT.Dot(c3624), c3624, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(c3624), c3624, "parent", "kind", "node", "", null), c3624, "parent", "kind", "node", "", null), c3624, "child", "name", "TaxCurrencyCode", "ram", null))
					})));
				}
				

			}

			/// <summary>
			/// Calls the XPath true() function with no arguments, so the result is true whatever
			/// the context node is.
			/// </summary>
			internal System.Collections.Generic.List<object> zxv(EvalContext c3625)
			{
				{
					return RT.Call(c3625, "true", new System.Collections.Generic.List<object>[] {});
				}
				

			}

			/// <summary>
			/// Selects the TaxTotalAmount elements whose currency equals the invoice currency,
			/// using the zxx predicate cached in tbf.
			/// </summary>
			internal System.Collections.Generic.List<object> zxw(EvalContext c3626)
			{
				{
					return RT.Union(new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3626), c3626, "child", "name", "CrossIndustryInvoice", "rsm", null), c3626, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3626, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3626, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c3626, "child", "name", "TaxTotalAmount", "ram", new XFunc[] {
					tbf != null ? tbf : tbf = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.zxx)
					}), 
					RT.Empty()
					});
				}
				

			}

			/// <summary>
			/// Predicate: the amount's currencyID compared with InvoiceCurrencyCode, read from the
			/// header settlement two parent steps up.
			/// </summary>
			internal System.Collections.Generic.List<object> zxx(EvalContext c3627)
			{
				{
					return RT.Cmp("=", false, RT.Axis(RT.Dot(c3627), c3627, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(c3627), c3627, "parent", "kind", "node", "", null), c3627, "parent", "kind", "node", "", null), c3627, "child", "name", "InvoiceCurrencyCode", "ram", null));
				}
				

			}

			/// <summary>
			/// Returns the currencyID attribute of the context node.
			/// </summary>
			internal System.Collections.Generic.List<object> zxy(EvalContext c3628)
			{
				{
					return RT.Axis(RT.Dot(c3628), c3628, "attribute", "name", "currencyID", "", null);
				}
				

			}

			/// <summary>
			/// Code-list test for the variable codeValue49. When its string length is 0, the test
			/// passes without any lookup. Otherwise it passes only if the code database document
			/// holds a codedb/cl element with id 49 containing an enumeration whose value attribute
			/// equals the variable. A value with no matching enumeration gives an empty node set,
			/// whose effective boolean value is false.
			/// </summary>
			internal System.Collections.Generic.List<object> zxz(EvalContext c3629)
			{
				{
					// The conditional puts the document load and path walk behind the length
					// check, so an empty value never triggers the lookup. EBV of the final step is
					// true when at least one enumeration matches.
					return RT.B(!RT.EBV(RT.Cmp("=", false, RT.Call(c3629, "string-length", new System.Collections.Generic.List<object>[] {
					RT.Var(c3629, "codeValue49")
					}), RT.I(System.Decimal.Zero))) ? RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3629, "document", new System.Collections.Generic.List<object>[] {
					RT.S("FACTUR-X_EXTENDED_codedb.xml")
					}), c3629, null), c3629, "child", "name", "codedb", "", null), c3629, "child", "name", "cl", "", new XFunc[] {
					tbi != null ? tbi : tbi = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.zya)
					}), c3629, "child", "name", "enumeration", "", new XFunc[] {
					tbj != null ? tbj : tbj = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.zyb)
					})) : true);
				}
				

			}

			/// <summary>
			/// Filter on the cl step: keeps lists whose id attribute compares equal to the number
			/// 49.
			/// </summary>
			internal System.Collections.Generic.List<object> zya(EvalContext c3630)
			{
				{
					return RT.Cmp("=", false, RT.Axis(RT.Dot(c3630), c3630, "attribute", "name", "id", "", null), RT.I(new System.Decimal(49L)));
				}
				

			}

			/// <summary>
			/// Filter on the enumeration step: compares the value attribute with the codeValue49
			/// variable.
			/// </summary>
			internal System.Collections.Generic.List<object> zyb(EvalContext c3631)
			{
				{
					return RT.Cmp("=", false, RT.Axis(RT.Dot(c3631), c3631, "attribute", "name", "value", "", null), RT.Var(c3631, "codeValue49"));
				}
				

			}

			/// <summary>
			/// Selects the TaxTotalAmount elements in the tax currency, filtered by zyd through the
			/// delegate cached in tbl.
			/// </summary>
			internal System.Collections.Generic.List<object> zyc(EvalContext c3632)
			{
				{
					return RT.Union(new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3632), c3632, "child", "name", "CrossIndustryInvoice", "rsm", null), c3632, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3632, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3632, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c3632, "child", "name", "TaxTotalAmount", "ram", new XFunc[] {
					tbl != null ? tbl : tbl = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.zyd)
					}), 
					RT.Empty()
					});
				}
				

			}

			/// <summary>
			/// Filter for zyc: compares the amount's currencyID with TaxCurrencyCode of the header
			/// settlement.
			/// </summary>
			internal System.Collections.Generic.List<object> zyd(EvalContext c3633)
			{
				{
					// Identical test to zxa, but kept as its own predicate for
					// the context selection.
					return RT.Cmp("=", false, RT.Axis(RT.Dot(c3633), c3633, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(c3633), c3633, "parent", "kind", "node", "", null), c3633, "parent", "kind", "node", "", null), c3633, "child", "name", "TaxCurrencyCode", "ram", null));
				}
				

			}

			/// <summary>
			/// Returns the currencyID attribute of the context node.
			/// </summary>
			internal System.Collections.Generic.List<object> zye(EvalContext c3634)
			{
				{
					return RT.Axis(RT.Dot(c3634), c3634, "attribute", "name", "currencyID", "", null);
				}
				

			}

			/// <summary>
			/// Same code-list test as zxz, but for codeValue50 and the list with id 50. Its two
			/// filter delegates are cached in tbo and tbp. An empty value again passes without the
			/// document being read.
			/// </summary>
			internal System.Collections.Generic.List<object> zyf(EvalContext c3635)
			{
				{
					return RT.B(!RT.EBV(RT.Cmp("=", false, RT.Call(c3635, "string-length", new System.Collections.Generic.List<object>[] {
					RT.Var(c3635, "codeValue50")
					}), RT.I(System.Decimal.Zero))) ? RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3635, "document", new System.Collections.Generic.List<object>[] {
					RT.S("FACTUR-X_EXTENDED_codedb.xml")
					}), c3635, null), c3635, "child", "name", "codedb", "", null), c3635, "child", "name", "cl", "", new XFunc[] {
					tbo != null ? tbo : tbo = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.zyg)
					}), c3635, "child", "name", "enumeration", "", new XFunc[] {
					tbp != null ? tbp : tbp = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.zyh)
					})) : true);
				}
				

			}

			/// <summary>
			/// Filter on the cl step: keeps the list whose id attribute equals 50.
			/// </summary>
			internal System.Collections.Generic.List<object> zyg(EvalContext c3636)
			{
				{
					return RT.Cmp("=", false, RT.Axis(RT.Dot(c3636), c3636, "attribute", "name", "id", "", null), RT.I(new System.Decimal(50L)));
				}
				

			}

			/// <summary>
			/// Filter on the enumeration step: matches the value attribute against codeValue50.
			/// </summary>
			internal System.Collections.Generic.List<object> zyh(EvalContext c3637)
			{
				{
					return RT.Cmp("=", false, RT.Axis(RT.Dot(c3637), c3637, "attribute", "name", "value", "", null), RT.Var(c3637, "codeValue50"));
				}
				

			}

			/// <summary>
			/// Root-anchored selection of ram:TotalPrepaidAmount inside the header monetary
			/// summation.
			/// </summary>
			internal System.Collections.Generic.List<object> zyi(EvalContext c3638)
			{
				{
					return RT.Union(new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3638), c3638, "child", "name", "CrossIndustryInvoice", "rsm", null), c3638, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3638, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3638, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c3638, "child", "name", "TotalPrepaidAmount", "ram", null), 
					RT.Empty()
					});
				}
				

			}

			/// <summary>
			/// Returns the currencyID attribute of the context node.
			/// </summary>
			internal System.Collections.Generic.List<object> zyj(EvalContext c3639)
			{
				{
					return RT.Axis(RT.Dot(c3639), c3639, "attribute", "name", "currencyID", "", null);
				}
				

			}

			/// <summary>
			/// Selects every ram:SpecifiedTradeSettlementPaymentMeans under the header settlement.
			/// Several payment means give several nodes, in the order the union returns them.
			/// </summary>
			internal System.Collections.Generic.List<object> zyk(EvalContext c3640)
			{
				{
					return RT.Union(new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3640), c3640, "child", "name", "CrossIndustryInvoice", "rsm", null), c3640, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3640, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3640, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), 
					RT.Empty()
					});
				}
				

			}

			/// <summary>
			/// Exactly one ram:TypeCode per context node: 0 or 2 fail.
			/// </summary>
			internal System.Collections.Generic.List<object> zyl(EvalContext c3641)
			{
				{
					return RT.Cmp("=", false, RT.Call(c3641, "count", new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Dot(c3641), c3641, "child", "name", "TypeCode", "ram", null)
					}), RT.I(System.Decimal.One));
				}
				

			}

			/// <summary>
			/// At most one ram:Information child; omitting it passes.
			/// </summary>
			internal System.Collections.Generic.List<object> zym(EvalContext c3642)
			{
				{
					return RT.Cmp("<=", false, RT.Call(c3642, "count", new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Dot(c3642), c3642, "child", "name", "Information", "ram", null)
					}), RT.I(System.Decimal.One));
				}
				

			}

			/// <summary>
			/// At most one ram:PayeePartyCreditorFinancialAccount under the context node. Zero is
			/// allowed, and a second account fails the test.
			/// </summary>
			internal System.Collections.Generic.List<object> zyn(EvalContext c3643)
			{
				{
					return RT.Cmp("<=", false, RT.Call(c3643, "count", new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Dot(c3643), c3643, "child", "name", "PayeePartyCreditorFinancialAccount", "ram", null)
					}), RT.I(System.Decimal.One));
				}
				

			}

			/// <summary>
			/// Selects the ram:ApplicableTradeSettlementFinancialCard elements of every payment
			/// means, with the path taken from the root.
			/// </summary>
			internal System.Collections.Generic.List<object> zyo(EvalContext c3644)
			{
				{
					return RT.Union(new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3644), c3644, "child", "name", "CrossIndustryInvoice", "rsm", null), c3644, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3644, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3644, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), c3644, "child", "name", "ApplicableTradeSettlementFinancialCard", "ram", null), 
					RT.Empty()
					});
				}
				

			}

			/// <summary>
			/// A card must carry exactly one ram:ID: a missing or duplicated ID fails.
			/// </summary>
			internal System.Collections.Generic.List<object> zyp(EvalContext c3645)
			{
				{
					return RT.Cmp("=", false, RT.Call(c3645, "count", new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Dot(c3645), c3645, "child", "name", "ID", "ram", null)
					}), RT.I(System.Decimal.One));
				}
				

			}

			/// <summary>
			/// Selects the card ID elements themselves, one step deeper than zyo.
			/// </summary>
			internal System.Collections.Generic.List<object> zyq(EvalContext c3646)
			{
				{
					return RT.Union(new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3646), c3646, "child", "name", "CrossIndustryInvoice", "rsm", null), c3646, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3646, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3646, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), c3646, "child", "name", "ApplicableTradeSettlementFinancialCard", "ram", null), c3646, "child", "name", "ID", "ram", null), 
					RT.Empty()
					});
				}
				

			}

			/// <summary>
			/// Returns the schemeID attribute of the context node, empty if the attribute is
			/// absent.
			/// </summary>
			internal System.Collections.Generic.List<object> zyr(EvalContext c3647)
			{
				{
					return RT.Axis(RT.Dot(c3647), c3647, "attribute", "name", "schemeID", "", null);
				}
				

			}

			/// <summary>
			/// Selects ram:IBANID under the payee creditor account of each payment means.
			/// </summary>
			internal System.Collections.Generic.List<object> zys(EvalContext c3648)
			{
				{
					return RT.Union(new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3648), c3648, "child", "name", "CrossIndustryInvoice", "rsm", null), c3648, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3648, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3648, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), c3648, "child", "name", "PayeePartyCreditorFinancialAccount", "ram", null), c3648, "child", "name", "IBANID", "ram", null), 
					RT.Empty()
					});
				}
				

			}

			/// <summary>
			/// Returns the schemeID attribute of the context node.
			/// </summary>
			internal System.Collections.Generic.List<object> zyt(EvalContext c3649)
			{
				{
					return RT.Axis(RT.Dot(c3649), c3649, "attribute", "name", "schemeID", "", null);
				}
				

			}

			/// <summary>
			/// Selects ram:ProprietaryID under the payee creditor account of each payment means.
			/// </summary>
			internal System.Collections.Generic.List<object> zyu(EvalContext c3650)
			{
				{
					return RT.Union(new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3650), c3650, "child", "name", "CrossIndustryInvoice", "rsm", null), c3650, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3650, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3650, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), c3650, "child", "name", "PayeePartyCreditorFinancialAccount", "ram", null), c3650, "child", "name", "ProprietaryID", "ram", null), 
					RT.Empty()
					});
				}
				

			}

			/// <summary>
			/// Returns the schemeID attribute of the context node.
			/// </summary>
			internal System.Collections.Generic.List<object> zyv(EvalContext c3651)
			{
				{
					return RT.Axis(RT.Dot(c3651), c3651, "attribute", "name", "schemeID", "", null);
				}
				

			}

			/// <summary>
			/// Selects the payee creditor financial institution of each payment means.
			/// </summary>
			internal System.Collections.Generic.List<object> zyw(EvalContext c3652)
			{
				{
					return RT.Union(new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3652), c3652, "child", "name", "CrossIndustryInvoice", "rsm", null), c3652, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3652, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3652, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), c3652, "child", "name", "PayeeSpecifiedCreditorFinancialInstitution", "ram", null), 
					RT.Empty()
					});
				}
				

			}

			/// <summary>
			/// The institution must have exactly one ram:BICID, so 0 or 2 fail.
			/// </summary>
			internal System.Collections.Generic.List<object> zyx(EvalContext c3653)
			{
				{
					return RT.Cmp("=", false, RT.Call(c3653, "count", new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Dot(c3653), c3653, "child", "name", "BICID", "ram", null)
					}), RT.I(System.Decimal.One));
				}
				

			}

			/// <summary>
			/// Selects the ram:BICID elements of the payee institutions.
			/// </summary>
			internal System.Collections.Generic.List<object> zyy(EvalContext c3654)
			{
				{
					return RT.Union(new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3654), c3654, "child", "name", "CrossIndustryInvoice", "rsm", null), c3654, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3654, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3654, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), c3654, "child", "name", "PayeeSpecifiedCreditorFinancialInstitution", "ram", null), c3654, "child", "name", "BICID", "ram", null), 
					RT.Empty()
					});
				}
				

			}

			/// <summary>
			/// Returns the schemeID attribute of the context node.
			/// </summary>
			internal System.Collections.Generic.List<object> zyz(EvalContext c3655)
			{
				{
					return RT.Axis(RT.Dot(c3655), c3655, "attribute", "name", "schemeID", "", null);
				}
				

			}

			/// <summary>
			/// Selects the payer debtor account of each payment means.
			/// </summary>
			internal System.Collections.Generic.List<object> zza(EvalContext c3656)
			{
				{
					return RT.Union(new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3656), c3656, "child", "name", "CrossIndustryInvoice", "rsm", null), c3656, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3656, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3656, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), c3656, "child", "name", "PayerPartyDebtorFinancialAccount", "ram", null), 
					RT.Empty()
					});
				}
				

			}

			/// <summary>
			/// The payer account needs exactly one ram:IBANID. An account without one counts 0 and
			/// the test is false.
			/// </summary>
			internal System.Collections.Generic.List<object> zzb(EvalContext c3657)
			{
				{
					return RT.Cmp("=", false, RT.Call(c3657, "count", new System.Collections.Generic.List<object>[] {
					RT.Axis(RT.Dot(c3657), c3657, "child", "name", "IBANID", "ram", null)
					}), RT.I(System.Decimal.One));
				}
				

			}
		}
	}
}
#pragma warning restore 1591
