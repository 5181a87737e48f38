/*
 * Evaluates path expressions and checks over an invoice tree for header-level allowance and charge
 * entries and the tax data under them. The predicates compare an entry's ChargeIndicator/Indicator
 * text with the string "true" or "false". The count checks require exactly one named child under
 * the context node. The selectors start at the document root, go through CrossIndustryInvoice,
 * SupplyChainTradeTransaction and ApplicableHeaderTradeSettlement to the
 * SpecifiedTradeAllowanceCharge entries that pass a filter, and then descend to one field. The
 * code-list checks look up a context variable's value in FACTUR-X_BASIC_codedb.xml under a numeric
 * list id. Each filter delegate is built on first use and kept in a field, so later evaluations
 * reuse it.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_BASIC : CompiledRuleSet
	{
		internal sealed partial class fq
		{
			/// <summary>
			/// Tests whether the context entry's ChargeIndicator/Indicator equals the string
			/// "false". This is the opposite of the "true" predicates used by the selectors further
			/// down.
			/// </summary>
			internal List<object> ndz(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("false"));
			}

			/// <summary>
			/// Returns the context item unchanged, so the value it yields is the node being
			/// checked.
			/// </summary>
			internal List<object> nea(EvalContext context)
			{
				return RT.Dot(context);
			}

			internal List<object> neb(EvalContext context)
			{
				// The result comes from one of two branches. An empty code value counts as valid,
				// and only a non-empty value is looked up in the code database.
				bool valid;
				// Uses the string length of codeValue21 to choose the branch. A non-zero length
				// leads to the lookup, and length 0 leads to the else branch. For example,
				// codeValue21 = "" sets valid to true without opening the code database file.
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue21") }), RT.I(0m))))
				{
					// Opens FACTUR-X_BASIC_codedb.xml through the document function and steps to
					// its codedb child. Every call with a non-empty value runs this path
					// expression again.
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_BASIC_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
					// The delegate is created only when ldq is still null. Later calls reuse the
					// stored instance instead of allocating a new one.
					XFunc listFilter = ldq ?? (ldq = new XFunc(jpd.IsCodeList21));
					// Keeps only the cl elements that pass IsCodeList21, which means their id
					// attribute compares equal to the number 21.
					List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { listFilter });
					XFunc valueFilter = ldr ?? (ldr = new XFunc(jpd.MatchesCodeValue21));
					// Validity depends on whether any enumeration in the selected list has a value
					// attribute that matches codeValue21. An unmatched value leaves this selection
					// without nodes.
					valid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { valueFilter }));
				}
				else
				{
					valid = true;
				}
				return RT.B(valid);
			}

			/// <summary>
			/// Predicate for cl elements that compares the id attribute with the integer 21. The
			/// other literal here is numeric, not a string, so this is a numeric comparison.
			/// </summary>
			internal List<object> IsCodeList21(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(21m));
			}

			internal List<object> MatchesCodeValue21(EvalContext context)
			{
				// Reads the variable codeValue21 from the context. It must already be bound when
				// neb runs, because neb uses the same variable for its length test.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue21"));
			}

			internal List<object> nee(EvalContext context)
			{
				// Starts from the document root, not from the context node. This means only the
				// header settlement path is searched, whatever node is being validated.
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				// The delegate is stored in ldt on first use, following the same lazy pattern as
				// the other filter fields.
				XFunc chargeFilter = ldt ?? (ldt = new XFunc(jpd.IsChargeForAllowanceCharges));
				// Only entries whose indicator equals "true" pass IsChargeForAllowanceCharges.
				// Entries marked "false" are left out.
				List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { chargeFilter });
				return RT.Union(new List<object>[] { charges, RT.Empty() });
			}

			/// <summary>
			/// Filter for SpecifiedTradeAllowanceCharge entries. It is the ndz test with "true" in
			/// place of "false".
			/// </summary>
			internal List<object> IsChargeForAllowanceCharges(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}

			internal List<object> neg(EvalContext context)
			{
				// Passes only when there is exactly one ChargeIndicator child. Zero children fail,
				// and so do two, e.g. a count of 2 does not equal 1.
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null) }), RT.I(1m));
			}

			internal List<object> neh(EvalContext context)
			{
				// Passes only when there is exactly one ActualAmount child under the context node.
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null) }), RT.I(1m));
			}

			internal List<object> nei(EvalContext context)
			{
				// Passes only when there is exactly one CategoryTradeTax child. The tax selectors
				// below read their fields from this child.
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null) }), RT.I(1m));
			}

			internal List<object> nej(EvalContext context)
			{
				// Uses the same root-to-settlement path as nee, so the result does not depend on
				// where the context node sits.
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				// The filter delegate is stored in ldy, which is separate from the one in ldt,
				// even though both run the same indicator test.
				XFunc chargeFilter = ldy ?? (ldy = new XFunc(jpd.IsChargeForActualAmount));
				List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { chargeFilter });
				// Selects the ActualAmount of every entry that passed the filter. With two such
				// entries the result holds two amounts.
				List<object> amounts = RT.Axis(charges, context, "child", "name", "ActualAmount", "ram", null);
				return RT.Union(new List<object>[] { amounts, RT.Empty() });
			}

			internal List<object> IsChargeForActualAmount(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}

			internal List<object> nel(EvalContext context)
			{
				// Selects the currencyID attribute of the context node, which is where an amount
				// element carries its currency.
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null);
			}

			internal List<object> nem(EvalContext context)
			{
				// Selects the BasisAmount directly under each entry. This is a different element
				// from the BasisAmount under CategoryTradeTax that net selects.
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				XFunc chargeFilter = leb ?? (leb = new XFunc(jpd.IsChargeForBasisAmount));
				List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { chargeFilter });
				List<object> amounts = RT.Axis(charges, context, "child", "name", "BasisAmount", "ram", null);
				return RT.Union(new List<object>[] { amounts, RT.Empty() });
			}

			internal List<object> IsChargeForBasisAmount(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}

			internal List<object> neo(EvalContext context)
			{
				// Reads currencyID the same way as nel. It applies to whichever amount node is the
				// context.
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null);
			}

			internal List<object> nep(EvalContext context)
			{
				// Follows the same settlement path and filters entries by the "true" indicator. It
				// then returns their CategoryTradeTax children, with one result per tax element
				// found.
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				XFunc chargeFilter = lee ?? (lee = new XFunc(jpd.IsChargeForCategoryTradeTax));
				List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { chargeFilter });
				List<object> taxes = RT.Axis(charges, context, "child", "name", "CategoryTradeTax", "ram", null);
				return RT.Union(new List<object>[] { taxes, RT.Empty() });
			}

			internal List<object> IsChargeForCategoryTradeTax(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}

			internal List<object> ner(EvalContext context)
			{
				// Passes only when there is exactly one TypeCode child under the context node.
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null) }), RT.I(1m));
			}

			internal List<object> nes(EvalContext context)
			{
				// Passes only when there is exactly one CategoryCode child under the context node.
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null) }), RT.I(1m));
			}

			internal List<object> net(EvalContext context)
			{
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				XFunc chargeFilter = lei ?? (lei = new XFunc(jpd.IsChargeForTaxBasisAmount));
				List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { chargeFilter });
				// Descends two levels, from entry to CategoryTradeTax to BasisAmount, so it only
				// reaches tax basis amounts of the filtered entries.
				List<object> amounts = RT.Axis(RT.Axis(charges, context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "BasisAmount", "ram", null);
				return RT.Union(new List<object>[] { amounts, RT.Empty() });
			}

			internal List<object> IsChargeForTaxBasisAmount(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}

			internal List<object> nev(EvalContext context)
			{
				// Calls the true function with no arguments and does not read the context node.
				return RT.Call(context, "true", new List<object>[0]);
			}

			internal List<object> nex(EvalContext context)
			{
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				XFunc chargeFilter = lel ?? (lel = new XFunc(jpd.IsChargeForTaxCalculatedAmount));
				List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { chargeFilter });
				// Selects CalculatedAmount under each filtered entry's CategoryTradeTax.
				List<object> amounts = RT.Axis(RT.Axis(charges, context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CalculatedAmount", "ram", null);
				return RT.Union(new List<object>[] { amounts, RT.Empty() });
			}

			internal List<object> IsChargeForTaxCalculatedAmount(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}

			internal List<object> nez(EvalContext context)
			{
				// Calls the true function with no arguments, as nev does, and does not depend on
				// the node.
				return RT.Call(context, "true", new List<object>[0]);
			}

			internal List<object> nfa(EvalContext context)
			{
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				XFunc chargeFilter = lep ?? (lep = new XFunc(jpd.IsChargeForTaxCategoryCode));
				List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { chargeFilter });
				// Selects CategoryCode under CategoryTradeTax for the filtered entries. nes counts
				// the same child name under whatever node is the context.
				List<object> codes = RT.Axis(RT.Axis(charges, context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null);
				return RT.Union(new List<object>[] { codes, RT.Empty() });
			}

			internal List<object> IsChargeForTaxCategoryCode(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}

			internal List<object> nfc(EvalContext context)
			{
				// Returns the context item unchanged.
				return RT.Dot(context);
			}

			internal List<object> nfd(EvalContext context)
			{
				// Follows the same steps as neb, but with codeValue8 and list id 8. An empty value
				// counts as valid.
				bool valid;
				// Branches on the string length of codeValue8. For example, codeValue8 = "" makes
				// valid true and skips the database lookup.
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue8") }), RT.I(0m))))
				{
					// Opens the same code database file as neb and steps to its codedb child.
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_BASIC_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
					// Stored in les on first use. The value filter below is kept separately in
					// leu.
					XFunc listFilter = les ?? (les = new XFunc(jpd.IsCodeList8));
					List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { listFilter });
					XFunc valueFilter = leu ?? (leu = new XFunc(jpd.MatchesCodeValue8));
					// Validity depends on whether any enumeration in list 8 has a value attribute
					// that matches codeValue8.
					valid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { valueFilter }));
				}
				else
				{
					valid = true;
				}
				return RT.B(valid);
			}

			internal List<object> IsCodeList8(EvalContext context)
			{
				// Keeps cl elements whose id attribute compares equal to the integer 8.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(8m));
			}

			internal List<object> MatchesCodeValue8(EvalContext context)
			{
				// Needs codeValue8 to be bound in the context, the same variable that nfd tests
				// for length.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue8"));
			}

			internal List<object> nfg(EvalContext context)
			{
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				XFunc chargeFilter = lew ?? (lew = new XFunc(jpd.IsChargeForTaxDueDateTypeCode));
				List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { chargeFilter });
				// Selects DueDateTypeCode under CategoryTradeTax for entries whose indicator is
				// "true".
				List<object> codes = RT.Axis(RT.Axis(charges, context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "DueDateTypeCode", "ram", null);
				return RT.Union(new List<object>[] { codes, RT.Empty() });
			}

			internal List<object> IsChargeForTaxDueDateTypeCode(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}

			internal List<object> nfi(EvalContext context)
			{
				// Calls the true function with no arguments and does not read the context node.
				return RT.Call(context, "true", new List<object>[0]);
			}

			internal List<object> nfj(EvalContext context)
			{
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				XFunc chargeFilter = lez ?? (lez = new XFunc(jpd.IsChargeForTaxExemptionReason));
				List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { chargeFilter });
				// Selects ExemptionReason elements under the tax of the filtered entries.
				List<object> reasons = RT.Axis(RT.Axis(charges, context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null);
				return RT.Union(new List<object>[] { reasons, RT.Empty() });
			}

			internal List<object> IsChargeForTaxExemptionReason(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}

			internal List<object> nfl(EvalContext context)
			{
				// Calls the true function with no arguments and does not read the context node.
				return RT.Call(context, "true", new List<object>[0]);
			}

			internal List<object> nfm(EvalContext context)
			{
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				XFunc chargeFilter = lfc ?? (lfc = new XFunc(jpd.IsChargeForTaxExemptionReasonCode));
				List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { chargeFilter });
				// Selects ExemptionReasonCode elements under the tax of the filtered entries.
				List<object> codes = RT.Axis(RT.Axis(charges, context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null);
				return RT.Union(new List<object>[] { codes, RT.Empty() });
			}

			internal List<object> IsChargeForTaxExemptionReasonCode(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}

			internal List<object> nfo(EvalContext context)
			{
				// Calls the true function with no arguments and does not read the context node.
				return RT.Call(context, "true", new List<object>[0]);
			}

			internal List<object> nfp(EvalContext context)
			{
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				XFunc chargeFilter = lff ?? (lff = new XFunc(jpd.IsChargeForTaxTypeCode));
				List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { chargeFilter });
				// Selects TypeCode under CategoryTradeTax. ner, by contrast, counts TypeCode
				// directly under the context node.
				List<object> codes = RT.Axis(RT.Axis(charges, context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "TypeCode", "ram", null);
				return RT.Union(new List<object>[] { codes, RT.Empty() });
			}

			internal List<object> IsChargeForTaxTypeCode(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
			}

			internal List<object> nfr(EvalContext context)
			{
				// Returns the context item unchanged.
				return RT.Dot(context);
			}

			internal List<object> nfs(EvalContext context)
			{
				// Follows the same steps as neb, but with codeValue7 and list id 7.
				bool valid;
				// Branches on the string length of codeValue7. For example, codeValue7 = "" sets
				// valid to true and skips the lookup.
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue7") }), RT.I(0m))))
				{
					// Opens the same code database file as the other code-list checks.
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_BASIC_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
					// Stored in lfi on first use. The value filter is kept separately in lfj.
					XFunc listFilter = lfi ?? (lfi = new XFunc(jpd.IsCodeList7));
					List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { listFilter });
					XFunc valueFilter = lfj ?? (lfj = new XFunc(jpd.MatchesCodeValue7));
					// Validity depends on whether any enumeration in list 7 has a value attribute
					// that matches codeValue7.
					valid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { valueFilter }));
				}
				else
				{
					valid = true;
				}
				return RT.B(valid);
			}

			internal List<object> IsCodeList7(EvalContext context)
			{
				// Keeps cl elements whose id attribute compares equal to the integer 7.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(7m));
			}

			internal List<object> MatchesCodeValue7(EvalContext context)
			{
				// Needs codeValue7 to be bound in the context when nfs runs.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue7"));
			}

			internal List<object> nfv(EvalContext context)
			{
				// Starts from the same settlement path as the other selectors. Here the entry
				// filter is jpd.nfw instead of an indicator test in this file.
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				// The delegate is stored in lfl on first use and reused afterwards.
				XFunc chargeFilter = lfl ?? (lfl = new XFunc(jpd.nfw));
				List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { chargeFilter });
				// A second filter, stored in lfm, is applied to the ReasonCode children. It wraps
				// jpd.nfx.
				XFunc reasonFilter = lfm ?? (lfm = new XFunc(jpd.nfx));
				// Only ReasonCode elements that pass the lfm filter, under entries that passed the
				// lfl filter, go into the result.
				List<object> reasons = RT.Axis(charges, context, "child", "name", "ReasonCode", "ram", new XFunc[] { reasonFilter });
				return RT.Union(new List<object>[] { reasons, RT.Empty() });
			}
		}
	}
}
