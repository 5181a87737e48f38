/*
 * Compiled XPath-style expressions that select and test parts of a cross-industry invoice:
 * line-level allowance and charge entries, the line monetary summation, and the traded product of
 * each line item. Methods that start from RT.Root build a node path used as a context, and methods
 * that start from RT.Dot test or read the current node. Predicates inside paths are passed as
 * XFunc delegates taken from jpd and stored in fields on first use, so later calls reuse the same
 * delegate. Three code-list checks read FACTUR-X_BASIC_codedb.xml and look for a variable's value
 * among the enumeration entries of one numbered list.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_BASIC : CompiledRuleSet
	{
		internal sealed partial class fq
		{
			/// <summary>
			/// Selects ReasonCode children of line allowance/charge entries whose
			/// ChargeIndicator/Indicator equals the string "false". The predicate nnz filters at
			/// the SpecifiedTradeAllowanceCharge step, so entries with any other indicator text
			/// contribute no ReasonCode. The second union operand is empty, so the result is the
			/// path's nodes alone.
			/// </summary>
			internal List<object> nny(EvalContext context)
			{
				return RT.Union(new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { lnp != null ? lnp : (lnp = FX_BASIC.fq.jpd.nnz) }), context, "child", "name", "ReasonCode", "ram", null),
					RT.Empty()
				});
			}

			internal List<object> nnz(EvalContext context)
			{
				// Runs once per SpecifiedTradeAllowanceCharge node with that node as context; the
				// indicator text is compared with the string "false", not with a boolean value.
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("false"));
			}

			/// <summary>
			/// Returns the context node unchanged, so the caller uses the node itself as the value
			/// under test.
			/// </summary>
			internal List<object> noa(EvalContext context)
			{
				return RT.Dot(context);
			}

			/// <summary>
			/// Checks the variable codeValue9 against code list 9. If its string length is 0, the
			/// file is never opened and the check passes: for codeValue9 = "", the length is 0,
			/// flag is false and the result is true. Otherwise the result is true only when some
			/// enumeration under a cl with id 9 has a value attribute equal to codeValue9.
			/// </summary>
			internal List<object> nob(EvalContext context)
			{
				bool flag = !RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]
				{RT.Var(context, "codeValue9")}), RT.I(decimal.Zero)));
				bool flag2;
				if (flag)
				{
					// The loaded document is filtered with no predicate, then walked as codedb,
					// cl[noc], enumeration[nod]. The effective boolean value of the final node
					// list is the outcome, so one matching enumeration is enough.
					flag2 = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]
					{RT.S("FACTUR-X_BASIC_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[] { lns != null ? lns : (lns = FX_BASIC.fq.jpd.noc) }), context, "child", "name", "enumeration", "", new XFunc[] { lnt != null ? lnt : (lnt = FX_BASIC.fq.jpd.nod) }));
				}
				else
				{
					flag2 = true;
				}
				return RT.B(flag2);
			}

			internal List<object> noc(EvalContext context)
			{
				// Runs with each cl element as context and compares its id attribute with the
				// numeric literal 9, not with a string.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(9L)));
			}

			internal List<object> nod(EvalContext context)
			{
				// Runs with each enumeration as context and reads the same codeValue9 variable as
				// nob, so that variable must be bound when nob is evaluated.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue9"));
			}

			/// <summary>
			/// Selects the charge entries themselves (Indicator equals "true") rather than a child,
			/// so checks such as nog and noh can run with each entry as context.
			/// </summary>
			internal List<object> noe(EvalContext context)
			{
				return RT.Union(new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { lnv != null ? lnv : (lnv = FX_BASIC.fq.jpd.nof) }),
					RT.Empty()
				});
			}

			internal List<object> nof(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}

			/// <summary>
			/// Counts ChargeIndicator children of the context entry and is true only for exactly
			/// one. A missing element gives count 0 and a duplicate gives count 2, and both fail
			/// the comparison with 1.
			/// </summary>
			internal List<object> nog(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
				{RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null)}), RT.I(decimal.One));
			}

			/// <summary>
			/// Same exactly-one rule for ActualAmount. For example, an entry with no ActualAmount
			/// gives count 0, so the result is false.
			/// </summary>
			internal List<object> noh(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
				{RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)}), RT.I(decimal.One));
			}

			/// <summary>
			/// Selects ActualAmount elements of charge entries. The predicate is the same indicator
			/// test as in noe, held in its own cached field.
			/// </summary>
			internal List<object> noi(EvalContext context)
			{
				return RT.Union(new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { lnz != null ? lnz : (lnz = FX_BASIC.fq.jpd.noj) }), context, "child", "name", "ActualAmount", "ram", null),
					RT.Empty()
				});
			}

			internal List<object> noj(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}

			internal List<object> nok(EvalContext context)
			{
				// Reads the currencyID attribute of the context node. If the attribute is absent,
				// the returned list is empty.
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null);
			}

			/// <summary>
			/// Selects BasisAmount elements of charge entries, using the same "true" indicator
			/// filter.
			/// </summary>
			internal List<object> nol(EvalContext context)
			{
				return RT.Union(new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { lod != null ? lod : (lod = FX_BASIC.fq.jpd.nom) }), context, "child", "name", "BasisAmount", "ram", null),
					RT.Empty()
				});
			}

			internal List<object> nom(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}

			internal List<object> non(EvalContext context)
			{
				// Calls the true function with no arguments, so the result never depends on the
				// context node.
				return RT.Call(context, "true", new List<object>[0]);
			}

			/// <summary>
			/// Selects CalculationPercent elements of charge entries.
			/// </summary>
			internal List<object> noo(EvalContext context)
			{
				return RT.Union(new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { log != null ? log : (log = FX_BASIC.fq.jpd.nop) }), context, "child", "name", "CalculationPercent", "ram", null),
					RT.Empty()
				});
			}

			internal List<object> nop(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}

			internal List<object> noq(EvalContext context)
			{
				// Same constant true result as non.
				return RT.Call(context, "true", new List<object>[0]);
			}

			/// <summary>
			/// Selects CategoryTradeTax elements of charge entries.
			/// </summary>
			internal List<object> nor(EvalContext context)
			{
				return RT.Union(new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { loj != null ? loj : (loj = FX_BASIC.fq.jpd.nos) }), context, "child", "name", "CategoryTradeTax", "ram", null),
					RT.Empty()
				});
			}

			internal List<object> nos(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}

			internal List<object> nou(EvalContext context)
			{
				// Constant true, independent of the selected CategoryTradeTax node.
				return RT.Call(context, "true", new List<object>[0]);
			}

			/// <summary>
			/// Selects ReasonCode elements of charge entries, applying two predicates in sequence.
			/// now keeps only charge entries, and nox then keeps only ReasonCode nodes whose listID
			/// is present and differs from "5153".
			/// </summary>
			internal List<object> nov(EvalContext context)
			{
				return RT.Union(new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { lom != null ? lom : (lom = FX_BASIC.fq.jpd.now) }), context, "child", "name", "ReasonCode", "ram", new XFunc[] { lon != null ? lon : (lon = FX_BASIC.fq.jpd.nox) }),
					RT.Empty()
				});
			}

			internal List<object> now(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}

			internal List<object> nox(EvalContext context)
			{
				// Applying not twice turns the listID attribute list into a boolean: true when the
				// attribute exists, false when it is absent.
				bool flag = RT.EBV(RT.Call(context, "not", new List<object>[]
				{RT.Call(context, "not", new List<object>[]
				{RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null)})}));
				bool result;
				if (flag)
				{
					// Reached only when listID exists. For listID "5153" the equality is true and
					// not makes the result false; any other listID gives true.
					result = RT.EBV(RT.Call(context, "not", new List<object>[]
					{RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null), RT.S("5153"))}));
				}
				else
				{
					// A ReasonCode without listID fails this predicate, so nov does not select it.
					result = false;
				}
				return RT.B(result);
			}

			internal List<object> noy(EvalContext context)
			{
				// Constant true, whatever the context node.
				return RT.Call(context, "true", new List<object>[0]);
			}

			internal List<object> noz(EvalContext context)
			{
				// Selects ReasonCode elements of charge entries that carry no listID attribute.
				// This is the opposite of the presence test in nox.
				return RT.Union(new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { loq != null ? loq : (loq = FX_BASIC.fq.jpd.npa) }), context, "child", "name", "ReasonCode", "ram", new XFunc[] { lor != null ? lor : (lor = FX_BASIC.fq.jpd.npb) }),
					RT.Empty()
				});
			}

			internal List<object> npa(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}

			internal List<object> npb(EvalContext context)
			{
				// True when the context ReasonCode has no listID attribute, because not turns an
				// empty attribute list into true.
				return RT.Call(context, "not", new List<object>[]
				{RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null)});
			}

			/// <summary>
			/// Returns the context node itself, like noa.
			/// </summary>
			internal List<object> npc(EvalContext context)
			{
				return RT.Dot(context);
			}

			/// <summary>
			/// Same shape as nob, but for the variable codeValue10 and code list 10. An empty
			/// codeValue10 passes without reading the file.
			/// </summary>
			internal List<object> npd(EvalContext context)
			{
				bool flag = !RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]
				{RT.Var(context, "codeValue10")}), RT.I(decimal.Zero)));
				bool flag2;
				if (flag)
				{
					// Walks codedb, cl[npe], enumeration[npf]. One enumeration whose value equals
					// codeValue10 makes the result true.
					flag2 = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]
					{RT.S("FACTUR-X_BASIC_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[] { lou != null ? lou : (lou = FX_BASIC.fq.jpd.npe) }), context, "child", "name", "enumeration", "", new XFunc[] { lov != null ? lov : (lov = FX_BASIC.fq.jpd.npf) }));
				}
				else
				{
					flag2 = true;
				}
				return RT.B(flag2);
			}

			internal List<object> npe(EvalContext context)
			{
				// Matches cl elements whose id attribute equals the numeric literal 10.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(10L)));
			}

			internal List<object> npf(EvalContext context)
			{
				// Compares each enumeration's value attribute with codeValue10, which must be
				// bound when npd runs.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue10"));
			}

			/// <summary>
			/// Selects the line monetary summation of every line item, with no predicate, so each
			/// summation becomes a context for nph.
			/// </summary>
			internal List<object> npg(EvalContext context)
			{
				return RT.Union(new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null),
					RT.Empty()
				});
			}

			internal List<object> nph(EvalContext context)
			{
				// True only when the summation has exactly one LineTotalAmount. Two amounts give
				// count 2, which fails.
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
				{RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null)}), RT.I(decimal.One));
			}

			internal List<object> npi(EvalContext context)
			{
				// Selects LineTotalAmount under every line summation; npj reads the currencyID of
				// each.
				return RT.Union(new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), context, "child", "name", "LineTotalAmount", "ram", null),
					RT.Empty()
				});
			}

			internal List<object> npj(EvalContext context)
			{
				// Returns the currencyID attribute of the context amount, or an empty list when it
				// is missing.
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null);
			}

			internal List<object> npk(EvalContext context)
			{
				// Selects SpecifiedTradeProduct of every line item; this path is one step shorter
				// because it skips SpecifiedLineTradeSettlement.
				return RT.Union(new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedTradeProduct", "ram", null),
					RT.Empty()
				});
			}

			internal List<object> npl(EvalContext context)
			{
				// Requires exactly one Name child on the context product. A product without Name
				// gives count 0 and fails.
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
				{RT.Axis(RT.Dot(context), context, "child", "name", "Name", "ram", null)}), RT.I(decimal.One));
			}

			internal List<object> npm(EvalContext context)
			{
				// Selects GlobalID elements of every line product, with no predicate.
				return RT.Union(new List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedTradeProduct", "ram", null), context, "child", "name", "GlobalID", "ram", null),
					RT.Empty()
				});
			}

			internal List<object> npn(EvalContext context)
			{
				// Returns the schemeID attribute of the context GlobalID, or an empty list when
				// absent.
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}

			internal List<object> npo(EvalContext context)
			{
				// Same body as npn and returns the same schemeID attribute.
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Checks codeValue5 against code list 5, following the same pattern as nob and npd.
			/// For example, codeValue5 = "" has length 0, so the result is true without reading the
			/// file.
			/// </summary>
			internal List<object> npp(EvalContext context)
			{
				bool flag = !RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]
				{RT.Var(context, "codeValue5")}), RT.I(decimal.Zero)));
				bool flag2;
				if (flag)
				{
					// The path is codedb, cl[npq], enumeration[npr]. Any matching enumeration
					// makes the effective boolean value true.
					flag2 = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]
					{RT.S("FACTUR-X_BASIC_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[] { lpg != null ? lpg : (lpg = FX_BASIC.fq.jpd.npq) }), context, "child", "name", "enumeration", "", new XFunc[] { lph != null ? lph : (lph = FX_BASIC.fq.jpd.npr) }));
				}
				else
				{
					flag2 = true;
				}
				return RT.B(flag2);
			}

			internal List<object> npq(EvalContext context)
			{
				// Selects cl elements whose id attribute equals the numeric literal 5.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(5L)));
			}

			internal List<object> npr(EvalContext context)
			{
				// Compares each enumeration's value attribute with codeValue5. This reads the same
				// variable as npp, so it must be bound when npp runs.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue5"));
			}
		}
	}
}
