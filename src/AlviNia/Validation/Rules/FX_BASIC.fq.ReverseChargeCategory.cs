/*
 * Evaluates compiled XPath tests for invoices whose tax category code is AE, plus a few checks for
 * exempt amounts and for the header code E. mer recomputes an expected base and compares it with
 * the BasisAmount beside the context node. The base is the line totals of AE lines plus AE
 * document-level charges minus AE allowances, each summed and rounded to two decimals. The small
 * methods after mer act as predicates and value selectors that it reaches through XFunc delegates,
 * each created once and kept in a field. The remaining methods are standalone tests on the parent
 * of the context node or on the header tax breakdown.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
namespace AlviNia.Validation.Rules {
	#pragma warning disable 1591

	internal partial class FX_BASIC : CompiledRuleSet {
		internal sealed partial class fq {

			/// <summary>
			/// Returns a single boolean item; BasisAmount is read from the parent of the context
			/// node, so the context is expected to be a child of a tax breakdown.
			/// </summary>
			internal List<object> mer(EvalContext c395) {
				bool can = RT.EBV(RT.Cmp("<=", false, RT.Arith("-", RT.Axis(RT.Axis(RT.Dot(c395), c395, "parent", "kind", "node", "", null), c395, "child", "name", "BasisAmount", "ram", null), RT.I(decimal.One)),
					RT.Arith("-",
						RT.Arith("+",
							RT.Arith("div", RT.Call(c395, "round", new List<object>[] {RT.Arith("*", RT.Arith("*", RT.Call(c395, "sum", new List<object>[] {RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c395), c395, "child", "name", "CrossIndustryInvoice", "rsm", null), c395, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c395, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c395, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] {kej ?? (kej = new XFunc(jpd.mes))}), c395, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), c395, kek ?? (kek = new XFunc(jpd.met)), null)}), RT.I(new decimal(10L))), RT.I(new decimal(10L)))}), RT.I(new decimal(100L))),
							RT.Arith("div", RT.Call(c395, "round", new List<object>[] {RT.Arith("*", RT.Arith("*", RT.Call(c395, "sum", new List<object>[] {RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c395), c395, "child", "name", "CrossIndustryInvoice", "rsm", null), c395, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c395, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c395, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {kel ?? (kel = new XFunc(jpd.meu))}), c395, ken ?? (ken = new XFunc(jpd.mev)), null)}), RT.I(new decimal(10L))), RT.I(new decimal(10L)))}), RT.I(new decimal(100L)))),
						RT.Arith("div", RT.Call(c395, "round", new List<object>[] {RT.Arith("*", RT.Arith("*", RT.Call(c395, "sum", new List<object>[] {RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c395), c395, "child", "name", "CrossIndustryInvoice", "rsm", null), c395, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c395, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c395, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {keo ?? (keo = new XFunc(jpd.mex))}), c395, keq ?? (keq = new XFunc(jpd.mey)), null)}), RT.I(new decimal(10L))), RT.I(new decimal(10L)))}), RT.I(new decimal(100L))))))
					&& RT.EBV(RT.Cmp(">", false, RT.Arith("+", RT.Axis(RT.Axis(RT.Dot(c395), c395, "parent", "kind", "node", "", null), c395, "child", "name", "BasisAmount", "ram", null), RT.I(decimal.One)),
					RT.Arith("-",
						RT.Arith("+",
							RT.Arith("div", RT.Call(c395, "round", new List<object>[] {RT.Arith("*", RT.Arith("*", RT.Call(c395, "sum", new List<object>[] {RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c395), c395, "child", "name", "CrossIndustryInvoice", "rsm", null), c395, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c395, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c395, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] {ker ?? (ker = new XFunc(jpd.mfa))}), c395, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), c395, kes ?? (kes = new XFunc(jpd.mfb)), null)}), RT.I(new decimal(10L))), RT.I(new decimal(10L)))}), RT.I(new decimal(100L))),
							RT.Arith("div", RT.Call(c395, "round", new List<object>[] {RT.Arith("*", RT.Arith("*", RT.Call(c395, "sum", new List<object>[] {RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c395), c395, "child", "name", "CrossIndustryInvoice", "rsm", null), c395, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c395, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c395, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {ket ?? (ket = new XFunc(jpd.mfc))}), c395, kev ?? (kev = new XFunc(jpd.mfd)), null)}), RT.I(new decimal(10L))), RT.I(new decimal(10L)))}), RT.I(new decimal(100L)))),
						RT.Arith("div", RT.Call(c395, "round", new List<object>[] {RT.Arith("*", RT.Arith("*", RT.Call(c395, "sum", new List<object>[] {RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c395), c395, "child", "name", "CrossIndustryInvoice", "rsm", null), c395, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c395, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c395, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {kew ?? (kew = new XFunc(jpd.mff))}), c395, kez ?? (kez = new XFunc(jpd.mfg)), null)}), RT.I(new decimal(10L))), RT.I(new decimal(10L)))}), RT.I(new decimal(100L))))));
				// The && skips the second comparison when the first already fails; RT.B wraps the
				// combined result as one boolean item.
				return RT.B(can);
			}

			/// <summary>
			/// Filter for line settlements: it keeps a SpecifiedLineTradeSettlement whose
			/// ApplicableTradeTax/CategoryCode equals "AE", so only those lines' totals enter mer's
			/// first sum.
			/// </summary>
			internal List<object> mes(EvalContext c396) { return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c396), c396, "child", "name", "ApplicableTradeTax", "ram", null), c396, "child", "name", "CategoryCode", "ram", null), RT.S("AE")); }

			/// <summary>
			/// Value selector run on each kept monetary summation; it casts LineTotalAmount to
			/// xs:decimal so that the sum works on decimals.
			/// </summary>
			internal List<object> met(EvalContext c397) { return RT.Call(c397, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(c397), c397, "child", "name", "LineTotalAmount", "ram", null)}); }

			/// <summary>
			/// Filter for header allowance/charge entries: ChargeIndicator/Indicator must equal
			/// true() and CategoryTradeTax/CategoryCode must be "AE", and both must hold. These
			/// entries are the charges that mer adds.
			/// </summary>
			internal List<object> meu(EvalContext c398) { return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c398), c398, "child", "name", "ChargeIndicator", "ram", null), c398, "child", "name", "Indicator", "udt", null), RT.Call(c398, "true", new List<object>[] {}))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c398), c398, "child", "name", "CategoryTradeTax", "ram", null), c398, "child", "name", "CategoryCode", "ram", null), RT.S("AE")))); }

			/// <summary>
			/// Takes ActualAmount through the predicate in mew and casts it to xs:decimal before it
			/// is summed.
			/// </summary>
			internal List<object> mev(EvalContext c399) { return RT.Call(c399, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(c399), c399, "child", "name", "ActualAmount", "ram", new XFunc[] {kem ?? (kem = new XFunc(jpd.mew))})}); }

			/// <summary>
			/// Constant predicate 1; as an XPath predicate a number selects by position, so only
			/// the first ActualAmount child of each entry is used.
			/// </summary>
			internal List<object> mew(EvalContext c400) { return RT.I(decimal.One); }

			/// <summary>
			/// Same test as meu but compared with false(), so it selects the allowances that mer
			/// subtracts.
			/// </summary>
			internal List<object> mex(EvalContext c401) { return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c401), c401, "child", "name", "ChargeIndicator", "ram", null), c401, "child", "name", "Indicator", "udt", null), RT.Call(c401, "false", new List<object>[] {}))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c401), c401, "child", "name", "CategoryTradeTax", "ram", null), c401, "child", "name", "CategoryCode", "ram", null), RT.S("AE")))); }

			internal List<object> mey(EvalContext c402) { return RT.Call(c402, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(c402), c402, "child", "name", "ActualAmount", "ram", new XFunc[] {kep ?? (kep = new XFunc(jpd.mez))})}); }

			internal List<object> mez(EvalContext c403) { return RT.I(decimal.One); }

			/// <summary>
			/// mfa through mfh repeat mes through mez one for one and feed the second comparison in
			/// mer; keep each pair identical when editing.
			/// </summary>
			internal List<object> mfa(EvalContext c404) { return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c404), c404, "child", "name", "ApplicableTradeTax", "ram", null), c404, "child", "name", "CategoryCode", "ram", null), RT.S("AE")); }

			internal List<object> mfb(EvalContext c405) { return RT.Call(c405, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(c405), c405, "child", "name", "LineTotalAmount", "ram", null)}); }

			internal List<object> mfc(EvalContext c406) { return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c406), c406, "child", "name", "ChargeIndicator", "ram", null), c406, "child", "name", "Indicator", "udt", null), RT.Call(c406, "true", new List<object>[] {}))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c406), c406, "child", "name", "CategoryTradeTax", "ram", null), c406, "child", "name", "CategoryCode", "ram", null), RT.S("AE")))); }

			internal List<object> mfd(EvalContext c407) { return RT.Call(c407, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(c407), c407, "child", "name", "ActualAmount", "ram", new XFunc[] {keu ?? (keu = new XFunc(jpd.mfe))})}); }

			internal List<object> mfe(EvalContext c408) { return RT.I(decimal.One); }

			internal List<object> mff(EvalContext c409) { return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c409), c409, "child", "name", "ChargeIndicator", "ram", null), c409, "child", "name", "Indicator", "udt", null), RT.Call(c409, "false", new List<object>[] {}))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c409), c409, "child", "name", "CategoryTradeTax", "ram", null), c409, "child", "name", "CategoryCode", "ram", null), RT.S("AE")))); }

			internal List<object> mfg(EvalContext c410) { return RT.Call(c410, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(c410), c410, "child", "name", "ActualAmount", "ram", new XFunc[] {kex ?? (kex = new XFunc(jpd.mfh))})}); }

			internal List<object> mfh(EvalContext c411) { return RT.I(decimal.One); }

			/// <summary>
			/// Test on the parent of the context node: true when its CalculatedAmount compares
			/// equal to 0.
			/// </summary>
			internal List<object> mfi(EvalContext c412) { return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c412), c412, "parent", "kind", "node", "", null), c412, "child", "name", "CalculatedAmount", "ram", null), RT.I(decimal.Zero)); }

			/// <summary>
			/// True when the parent has at least one ExemptionReason or ExemptionReasonCode child,
			/// because the effective boolean value of a node sequence is true only when the
			/// sequence is non-empty.
			/// </summary>
			internal List<object> mfj(EvalContext c413) { return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Dot(c413), c413, "parent", "kind", "node", "", null), c413, "child", "name", "ExemptionReason", "ram", null)) || RT.EBV(RT.Axis(RT.Axis(RT.Dot(c413), c413, "parent", "kind", "node", "", null), c413, "child", "name", "ExemptionReasonCode", "ram", null))); }

			/// <summary>
			/// Starts from descendant-or-self of the root, so a SupplyChainTradeTransaction is
			/// found at any depth, then walks through the header tax breakdowns and keeps only the
			/// CategoryCode nodes that pass mfl. The union with an empty sequence leaves that node
			/// set unchanged.
			/// </summary>
			internal List<object> mfk(EvalContext c414) { return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c414), c414, "descendant-or-self", "kind", "node", "", null), c414, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c414, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c414, "child", "name", "ApplicableTradeTax", "ram", null), c414, "child", "name", "CategoryCode", "ram", new XFunc[] {kfd ?? (kfd = new XFunc(jpd.mfl))}), RT.Empty()}); }

			/// <summary>
			/// Compares the CategoryCode node's own value with "E".
			/// </summary>
			internal List<object> mfl(EvalContext c415) { return RT.Cmp("=", false, RT.Dot(c415), RT.S("E")); }

		}

	}

	#pragma warning restore 1591
}
