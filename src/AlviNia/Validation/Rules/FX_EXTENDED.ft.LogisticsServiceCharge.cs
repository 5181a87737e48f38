/*
 * Builds XPath-style expressions over a CrossIndustryInvoice tree, covering advance payment,
 * financial adjustment, logistics service charge and trade allowance/charge nodes under
 * ApplicableHeaderTradeSettlement. Most methods fall into four kinds: absolute path methods that
 * walk from the root through rsm and ram child steps, count tests on the current node's children,
 * attribute pickers (currencyID, listID, listVersionID), and code-list tests against
 * FACTUR-X_EXTENDED_codedb.xml. The code-list tests (zkx, zmb, zmi, zmt) pick codedb/cl entries by
 * numeric id, then enumeration children whose value attribute matches a codeValue variable from
 * the context. Their step predicates are XFunc delegates built on first use and kept in fields.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_EXTENDED : CompiledRuleSet
	{
		internal sealed partial class ft
		{
			/// <summary>
			/// Code-list test for codeValue53. An empty value (string-length 0) short-circuits to
			/// true and the code database is never opened. Otherwise the method builds
			/// document('FACTUR-X_EXTENDED_codedb.xml')/codedb/cl[zky]/enumeration[zkz] and turns
			/// that selection into the bool it returns. Example: codeValue53 = "" gives length 0,
			/// so isValid is true.
			/// </summary>
			[SpecialName]
			internal List<object> zkx(EvalContext context)
			{
				bool isValid;
				// The negation means the lookup branch runs only when the value has a non-zero
				// length.
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", RT.Var(context, "codeValue53")), RT.I(0m))))
				{
					// The file is named by a fixed relative string, so the document that resolves
					// depends on how the context looks up "document" calls, not on this method.
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), context, null), context, "child", "name", "codedb", "");
					EvalContext clContext = context;
					string clAxis = "child";
					string clTest = "name";
					string clName = "cl";
					string clNamespace = "";
					// The cl step gets exactly one predicate, so a one-slot array is enough.
					// clSlots is the same array under a second name, so filling clSlots[0] fills
					// clPredicates.
					XFunc[] clPredicates = new XFunc[1];
					XFunc[] clSlots = clPredicates;
					int clIndex = 0;
					XFunc clPredicate;
					// snz holds the delegate between calls. The first call creates it from nps.zky
					// and later calls reuse it, so every cl step in this method shares one
					// predicate object.
					if (snz != null)
					{
						clPredicate = snz;
					}
					else
					{
						clPredicate = new XFunc(nps.zky);
						snz = clPredicate;
					}
					clSlots[clIndex] = clPredicate;
					// codeList holds only the cl entries whose id attribute passed zky. The
					// enumeration step below searches inside these entries and nowhere else.
					List<object> codeList = RT.Axis(codeDb, clContext, clAxis, clTest, clName, clNamespace, clPredicates);
					EvalContext enumContext = context;
					string enumAxis = "child";
					string enumTest = "name";
					string enumName = "enumeration";
					string enumNamespace = "";
					// The second step uses the same one-slot layout, this time with the
					// value-matching predicate cached in soa.
					XFunc[] enumPredicates = new XFunc[1];
					XFunc[] enumSlots = enumPredicates;
					int enumIndex = 0;
					XFunc enumPredicate;
					if (soa != null)
					{
						enumPredicate = soa;
					}
					else
					{
						enumPredicate = new XFunc(nps.zkz);
						soa = enumPredicate;
					}
					enumSlots[enumIndex] = enumPredicate;
					// The value is accepted only through the enumeration selection reached via the
					// filtered cl entries. No other lookup is tried.
					isValid = RT.EBV(RT.Axis(codeList, enumContext, enumAxis, enumTest, enumName, enumNamespace, enumPredicates));
				}
				else
				{
					// An empty codeValue53 counts as valid here. Whether an empty value is
					// acceptable at all is left to whatever else evaluates that variable.
					isValid = true;
				}
				return RT.B(isValid);
			}

			/// <summary>
			/// Predicate for the cl step in zkx. It compares the id attribute of the node under
			/// test with the number 53, so only the code list carrying that id is searched.
			/// </summary>
			[SpecialName]
			internal List<object> zky(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", ""), RT.I(53m));
			}

			/// <summary>
			/// Predicate for the enumeration step in zkx. It compares each enumeration's value
			/// attribute with codeValue53, the same variable zkx length-checks, so both read one
			/// binding from the context.
			/// </summary>
			[SpecialName]
			internal List<object> zkz(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", ""), RT.Var(context, "codeValue53"));
			}

			/// <summary>
			/// Absolute path from the root to URIID of the advance payment's referenced invoice
			/// document. Every step but the first uses the ram prefix, and the result is joined
			/// with an empty set.
			/// </summary>
			[SpecialName]
			internal List<object> zla(EvalContext context)
			{
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedAdvancePayment", "ram"), context, "child", "name", "InvoiceSpecifiedReferencedDocument", "ram"), context, "child", "name", "URIID", "ram"), RT.Empty());
			}

			/// <summary>
			/// Calls true() with nothing else. It reads neither the context node nor any variable.
			/// </summary>
			[SpecialName]
			internal List<object> zlb(EvalContext context)
			{
				return RT.Call(context, "true");
			}

			/// <summary>
			/// Absolute path to PaidAmount under SpecifiedAdvancePayment, joined with an empty set
			/// like the other path methods.
			/// </summary>
			[SpecialName]
			internal List<object> zlc(EvalContext context)
			{
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedAdvancePayment", "ram"), context, "child", "name", "PaidAmount", "ram"), RT.Empty());
			}

			/// <summary>
			/// Selects the currencyID attribute (no namespace) of the current node. It gives an
			/// empty selection if the attribute is absent.
			/// </summary>
			[SpecialName]
			internal List<object> zld(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "");
			}

			/// <summary>
			/// Absolute path ending at SpecifiedFinancialAdjustment itself. The count tests zlf and
			/// zlg read children of these nodes.
			/// </summary>
			[SpecialName]
			internal List<object> zle(EvalContext context)
			{
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedFinancialAdjustment", "ram"), RT.Empty());
			}

			/// <summary>
			/// Exactly-one test: count(Reason) must equal 1. For example, zero Reason children
			/// gives 0 = 1, which is false, and two gives 2 = 1, which is also false.
			/// </summary>
			[SpecialName]
			internal List<object> zlf(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "Reason", "ram")), RT.I(decimal.One));
			}

			/// <summary>
			/// Same exactly-one test for ActualAmount under the current node.
			/// </summary>
			[SpecialName]
			internal List<object> zlg(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram")), RT.I(decimal.One));
			}

			/// <summary>
			/// Absolute path to ActualAmount inside each SpecifiedFinancialAdjustment.
			/// </summary>
			[SpecialName]
			internal List<object> zlh(EvalContext context)
			{
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedFinancialAdjustment", "ram"), context, "child", "name", "ActualAmount", "ram"), RT.Empty());
			}

			/// <summary>
			/// The same currencyID attribute step as zld, read from whatever node the context
			/// currently holds.
			/// </summary>
			[SpecialName]
			internal List<object> zli(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "");
			}

			/// <summary>
			/// Absolute path ending at SpecifiedLogisticsServiceCharge. The count tests that follow
			/// read children of these nodes.
			/// </summary>
			[SpecialName]
			internal List<object> zlj(EvalContext context)
			{
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram"), RT.Empty());
			}

			/// <summary>
			/// Description must occur exactly once under the current node.
			/// </summary>
			[SpecialName]
			internal List<object> zlk(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "Description", "ram")), RT.I(decimal.One));
			}

			/// <summary>
			/// AppliedAmount must occur exactly once under the current node.
			/// </summary>
			[SpecialName]
			internal List<object> zll(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram")), RT.I(decimal.One));
			}

			/// <summary>
			/// Unlike its neighbours this uses "&gt;=", so AppliedTradeTax may repeat. For example,
			/// a count of 0 fails, while 1 or 3 passes.
			/// </summary>
			[SpecialName]
			internal List<object> zlm(EvalContext context)
			{
				return RT.Cmp(">=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram")), RT.I(decimal.One));
			}

			/// <summary>
			/// Absolute path to AppliedAmount of each logistics service charge.
			/// </summary>
			[SpecialName]
			internal List<object> zln(EvalContext context)
			{
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram"), context, "child", "name", "AppliedAmount", "ram"), RT.Empty());
			}

			/// <summary>
			/// currencyID attribute of the current node, built the same way as zld and zli.
			/// </summary>
			[SpecialName]
			internal List<object> zlo(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "");
			}

			/// <summary>
			/// Absolute path to each AppliedTradeTax of a logistics service charge. The exactly-one
			/// tests zlq to zls read children of these nodes.
			/// </summary>
			[SpecialName]
			internal List<object> zlp(EvalContext context)
			{
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram"), context, "child", "name", "AppliedTradeTax", "ram"), RT.Empty());
			}

			/// <summary>
			/// TypeCode must occur exactly once under the current node.
			/// </summary>
			[SpecialName]
			internal List<object> zlq(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram")), RT.I(decimal.One));
			}

			/// <summary>
			/// CategoryCode must occur exactly once under the current node.
			/// </summary>
			[SpecialName]
			internal List<object> zlr(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram")), RT.I(decimal.One));
			}

			/// <summary>
			/// RateApplicablePercent must occur exactly once under the current node.
			/// </summary>
			[SpecialName]
			internal List<object> zls(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram")), RT.I(decimal.One));
			}

			/// <summary>
			/// Absolute path to AllowanceChargeBasisAmount under the logistics charge's
			/// AppliedTradeTax.
			/// </summary>
			[SpecialName]
			internal List<object> zlt(EvalContext context)
			{
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram"), context, "child", "name", "AppliedTradeTax", "ram"), context, "child", "name", "AllowanceChargeBasisAmount", "ram"), RT.Empty());
			}

			/// <summary>
			/// Calls true() and ignores the context.
			/// </summary>
			[SpecialName]
			internal List<object> zlu(EvalContext context)
			{
				return RT.Call(context, "true");
			}

			/// <summary>
			/// Absolute path to BasisAmount under the logistics charge's AppliedTradeTax.
			/// </summary>
			[SpecialName]
			internal List<object> zlv(EvalContext context)
			{
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram"), context, "child", "name", "AppliedTradeTax", "ram"), context, "child", "name", "BasisAmount", "ram"), RT.Empty());
			}

			/// <summary>
			/// Calls true() and ignores the context.
			/// </summary>
			[SpecialName]
			internal List<object> zlw(EvalContext context)
			{
				return RT.Call(context, "true");
			}

			/// <summary>
			/// Absolute path to CalculatedAmount under the logistics charge's AppliedTradeTax.
			/// </summary>
			[SpecialName]
			internal List<object> zlx(EvalContext context)
			{
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram"), context, "child", "name", "AppliedTradeTax", "ram"), context, "child", "name", "CalculatedAmount", "ram"), RT.Empty());
			}

			/// <summary>
			/// Calls true() and ignores the context.
			/// </summary>
			[SpecialName]
			internal List<object> zly(EvalContext context)
			{
				return RT.Call(context, "true");
			}

			/// <summary>
			/// Absolute path to CategoryCode under the logistics charge's AppliedTradeTax.
			/// </summary>
			[SpecialName]
			internal List<object> zlz(EvalContext context)
			{
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram"), context, "child", "name", "AppliedTradeTax", "ram"), context, "child", "name", "CategoryCode", "ram"), RT.Empty());
			}

			/// <summary>
			/// Returns the current node selection unchanged.
			/// </summary>
			[SpecialName]
			internal List<object> zma(EvalContext context)
			{
				return RT.Dot(context);
			}

			/// <summary>
			/// Same code-list test as zkx, run against codeValue24 with cl id 24 and the cached
			/// predicates in spd and spe. An empty value again yields true without opening the code
			/// database.
			/// </summary>
			[SpecialName]
			internal List<object> zmb(EvalContext context)
			{
				bool isValid;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", RT.Var(context, "codeValue24")), RT.I(0m))))
				{
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), context, null), context, "child", "name", "codedb", "");
					EvalContext clContext = context;
					string clAxis = "child";
					string clTest = "name";
					string clName = "cl";
					string clNamespace = "";
					XFunc[] clPredicates = new XFunc[1];
					XFunc[] clSlots = clPredicates;
					int clIndex = 0;
					XFunc clPredicate;
					// spd caches the delegate over nps.zmc. It is separate from snz, so each
					// code-list test keeps its own id predicate.
					if (spd != null)
					{
						clPredicate = spd;
					}
					else
					{
						clPredicate = new XFunc(nps.zmc);
						spd = clPredicate;
					}
					clSlots[clIndex] = clPredicate;
					List<object> codeList = RT.Axis(codeDb, clContext, clAxis, clTest, clName, clNamespace, clPredicates);
					EvalContext enumContext = context;
					string enumAxis = "child";
					string enumTest = "name";
					string enumName = "enumeration";
					string enumNamespace = "";
					XFunc[] enumPredicates = new XFunc[1];
					XFunc[] enumSlots = enumPredicates;
					int enumIndex = 0;
					XFunc enumPredicate;
					// spe caches the value predicate over nps.zmd, which reads codeValue24.
					if (spe != null)
					{
						enumPredicate = spe;
					}
					else
					{
						enumPredicate = new XFunc(nps.zmd);
						spe = enumPredicate;
					}
					enumSlots[enumIndex] = enumPredicate;
					isValid = RT.EBV(RT.Axis(codeList, enumContext, enumAxis, enumTest, enumName, enumNamespace, enumPredicates));
				}
				else
				{
					isValid = true;
				}
				return RT.B(isValid);
			}

			/// <summary>
			/// Selects only the cl entry whose id attribute equals 24.
			/// </summary>
			[SpecialName]
			internal List<object> zmc(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", ""), RT.I(24m));
			}

			/// <summary>
			/// Matches enumeration value attributes against codeValue24.
			/// </summary>
			[SpecialName]
			internal List<object> zmd(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", ""), RT.Var(context, "codeValue24"));
			}

			/// <summary>
			/// Absolute path to DueDateTypeCode under the logistics charge's AppliedTradeTax.
			/// </summary>
			[SpecialName]
			internal List<object> zme(EvalContext context)
			{
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram"), context, "child", "name", "AppliedTradeTax", "ram"), context, "child", "name", "DueDateTypeCode", "ram"), RT.Empty());
			}

			/// <summary>
			/// Calls true() and ignores the context.
			/// </summary>
			[SpecialName]
			internal List<object> zmf(EvalContext context)
			{
				return RT.Call(context, "true");
			}

			/// <summary>
			/// Absolute path to ExemptionReasonCode under the logistics charge's AppliedTradeTax.
			/// </summary>
			[SpecialName]
			internal List<object> zmg(EvalContext context)
			{
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram"), context, "child", "name", "AppliedTradeTax", "ram"), context, "child", "name", "ExemptionReasonCode", "ram"), RT.Empty());
			}

			/// <summary>
			/// Returns the current node selection unchanged.
			/// </summary>
			[SpecialName]
			internal List<object> zmh(EvalContext context)
			{
				return RT.Dot(context);
			}

			/// <summary>
			/// Code-list test for codeValue48 against cl id 48, with predicates cached in spk and
			/// spl. An empty value passes without any lookup.
			/// </summary>
			[SpecialName]
			internal List<object> zmi(EvalContext context)
			{
				bool isValid;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", RT.Var(context, "codeValue48")), RT.I(0m))))
				{
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), context, null), context, "child", "name", "codedb", "");
					EvalContext clContext = context;
					string clAxis = "child";
					string clTest = "name";
					string clName = "cl";
					string clNamespace = "";
					XFunc[] clPredicates = new XFunc[1];
					XFunc[] clSlots = clPredicates;
					int clIndex = 0;
					XFunc clPredicate;
					// spk caches the id predicate built from nps.zmj. It is filled on the first
					// non-empty call only.
					if (spk != null)
					{
						clPredicate = spk;
					}
					else
					{
						clPredicate = new XFunc(nps.zmj);
						spk = clPredicate;
					}
					clSlots[clIndex] = clPredicate;
					List<object> codeList = RT.Axis(codeDb, clContext, clAxis, clTest, clName, clNamespace, clPredicates);
					EvalContext enumContext = context;
					string enumAxis = "child";
					string enumTest = "name";
					string enumName = "enumeration";
					string enumNamespace = "";
					XFunc[] enumPredicates = new XFunc[1];
					XFunc[] enumSlots = enumPredicates;
					int enumIndex = 0;
					XFunc enumPredicate;
					// spl caches the value predicate built from nps.zmk.
					if (spl != null)
					{
						enumPredicate = spl;
					}
					else
					{
						enumPredicate = new XFunc(nps.zmk);
						spl = enumPredicate;
					}
					enumSlots[enumIndex] = enumPredicate;
					isValid = RT.EBV(RT.Axis(codeList, enumContext, enumAxis, enumTest, enumName, enumNamespace, enumPredicates));
				}
				else
				{
					isValid = true;
				}
				return RT.B(isValid);
			}

			/// <summary>
			/// Selects only the cl entry whose id attribute equals 48.
			/// </summary>
			[SpecialName]
			internal List<object> zmj(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", ""), RT.I(48m));
			}

			/// <summary>
			/// Matches enumeration value attributes against codeValue48.
			/// </summary>
			[SpecialName]
			internal List<object> zmk(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", ""), RT.Var(context, "codeValue48"));
			}

			/// <summary>
			/// Selects the unprefixed listID attribute of the current node.
			/// </summary>
			[SpecialName]
			internal List<object> zml(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "");
			}

			/// <summary>
			/// Selects the unprefixed listVersionID attribute of the current node.
			/// </summary>
			[SpecialName]
			internal List<object> zmm(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "listVersionID", "");
			}

			/// <summary>
			/// Absolute path to LineTotalBasisAmount under the logistics charge's AppliedTradeTax.
			/// </summary>
			[SpecialName]
			internal List<object> zmn(EvalContext context)
			{
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram"), context, "child", "name", "AppliedTradeTax", "ram"), context, "child", "name", "LineTotalBasisAmount", "ram"), RT.Empty());
			}

			/// <summary>
			/// Calls true() and ignores the context.
			/// </summary>
			[SpecialName]
			internal List<object> zmo(EvalContext context)
			{
				return RT.Call(context, "true");
			}

			/// <summary>
			/// Absolute path to TaxPointDate under the logistics charge's AppliedTradeTax.
			/// </summary>
			[SpecialName]
			internal List<object> zmp(EvalContext context)
			{
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram"), context, "child", "name", "AppliedTradeTax", "ram"), context, "child", "name", "TaxPointDate", "ram"), RT.Empty());
			}

			/// <summary>
			/// Calls true() and ignores the context.
			/// </summary>
			[SpecialName]
			internal List<object> zmq(EvalContext context)
			{
				return RT.Call(context, "true");
			}

			/// <summary>
			/// Absolute path to TypeCode under the logistics charge's AppliedTradeTax, as opposed
			/// to the TypeCode count test in zlq.
			/// </summary>
			[SpecialName]
			internal List<object> zmr(EvalContext context)
			{
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram"), context, "child", "name", "AppliedTradeTax", "ram"), context, "child", "name", "TypeCode", "ram"), RT.Empty());
			}

			/// <summary>
			/// Returns the current node selection unchanged.
			/// </summary>
			[SpecialName]
			internal List<object> zms(EvalContext context)
			{
				return RT.Dot(context);
			}

			/// <summary>
			/// Code-list test for codeValue26 against cl id 26, with predicates cached in spv and
			/// spw. An empty value short-circuits to true.
			/// </summary>
			[SpecialName]
			internal List<object> zmt(EvalContext context)
			{
				bool isValid;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", RT.Var(context, "codeValue26")), RT.I(0m))))
				{
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), context, null), context, "child", "name", "codedb", "");
					EvalContext clContext = context;
					string clAxis = "child";
					string clTest = "name";
					string clName = "cl";
					string clNamespace = "";
					XFunc[] clPredicates = new XFunc[1];
					XFunc[] clSlots = clPredicates;
					int clIndex = 0;
					XFunc clPredicate;
					// spv caches the id predicate over nps.zmu.
					if (spv != null)
					{
						clPredicate = spv;
					}
					else
					{
						clPredicate = new XFunc(nps.zmu);
						spv = clPredicate;
					}
					clSlots[clIndex] = clPredicate;
					List<object> codeList = RT.Axis(codeDb, clContext, clAxis, clTest, clName, clNamespace, clPredicates);
					EvalContext enumContext = context;
					string enumAxis = "child";
					string enumTest = "name";
					string enumName = "enumeration";
					string enumNamespace = "";
					XFunc[] enumPredicates = new XFunc[1];
					XFunc[] enumSlots = enumPredicates;
					int enumIndex = 0;
					XFunc enumPredicate;
					// spw caches the value predicate over nps.zmv.
					if (spw != null)
					{
						enumPredicate = spw;
					}
					else
					{
						enumPredicate = new XFunc(nps.zmv);
						spw = enumPredicate;
					}
					enumSlots[enumIndex] = enumPredicate;
					isValid = RT.EBV(RT.Axis(codeList, enumContext, enumAxis, enumTest, enumName, enumNamespace, enumPredicates));
				}
				else
				{
					isValid = true;
				}
				return RT.B(isValid);
			}

			/// <summary>
			/// Selects only the cl entry whose id attribute equals 26.
			/// </summary>
			[SpecialName]
			internal List<object> zmu(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", ""), RT.I(26m));
			}

			/// <summary>
			/// Matches enumeration value attributes against codeValue26.
			/// </summary>
			[SpecialName]
			internal List<object> zmv(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", ""), RT.Var(context, "codeValue26"));
			}

			/// <summary>
			/// Selects the settlement's SpecifiedTradeAllowanceCharge children that pass zmx and
			/// joins them with an empty set in a two-slot array.
			/// </summary>
			[SpecialName]
			internal List<object> zmw(EvalContext context)
			{
				// setSlots is the same array as sets, so the write through setSlots[0] fills the
				// first slot and sets[1] fills the second.
				List<object>[] sets = new List<object>[2];
				List<object>[] setSlots = sets;
				int setIndex = 0;
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram");
				EvalContext chargeContext = context;
				string chargeAxis = "child";
				string chargeTest = "name";
				string chargeName = "SpecifiedTradeAllowanceCharge";
				string chargeNamespace = "ram";
				XFunc[] chargePredicates = new XFunc[1];
				XFunc[] chargeSlots = chargePredicates;
				int chargeIndex = 0;
				XFunc chargePredicate;
				// spy caches the zmx-based predicate, so repeated calls filter with one shared
				// delegate.
				if (spy != null)
				{
					chargePredicate = spy;
				}
				else
				{
					chargePredicate = new XFunc(nps.zmx);
					spy = chargePredicate;
				}
				chargeSlots[chargeIndex] = chargePredicate;
				setSlots[setIndex] = RT.Axis(settlement, chargeContext, chargeAxis, chargeTest, chargeName, chargeNamespace, chargePredicates);
				sets[1] = RT.Empty();
				return RT.Union(sets);
			}

			/// <summary>
			/// Keeps an allowance/charge only when its ChargeIndicator/Indicator equals neither
			/// "false" nor "true". For example, "yes" passes both not() tests and gives true,
			/// "false" fails the first test so the second is skipped and the result is false, and
			/// "true" passes the first but fails the second.
			/// </summary>
			[SpecialName]
			internal List<object> zmx(EvalContext context)
			{
				bool hasUnknownIndicator;
				// When the first test fails, the value is known to match "false", so the "true"
				// comparison is skipped.
				if (RT.EBV(RT.Call(context, "not", RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram"), context, "child", "name", "Indicator", "udt"), RT.S("false")))))
				{
					hasUnknownIndicator = RT.EBV(RT.Call(context, "not", RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram"), context, "child", "name", "Indicator", "udt"), RT.S("true"))));
				}
				else
				{
					hasUnknownIndicator = false;
				}
				return RT.B(hasUnknownIndicator);
			}

			/// <summary>
			/// Calls true() and ignores the context.
			/// </summary>
			[SpecialName]
			internal List<object> zmy(EvalContext context)
			{
				return RT.Call(context, "true");
			}

			/// <summary>
			/// Same shape as zmw, but filters the allowance/charge children through zna, whose
			/// delegate is cached in sqb.
			/// </summary>
			[SpecialName]
			internal List<object> zmz(EvalContext context)
			{
				List<object>[] sets = new List<object>[2];
				List<object>[] setSlots = sets;
				int setIndex = 0;
				List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram");
				EvalContext chargeContext = context;
				string chargeAxis = "child";
				string chargeTest = "name";
				string chargeName = "SpecifiedTradeAllowanceCharge";
				string chargeNamespace = "ram";
				XFunc[] chargePredicates = new XFunc[1];
				XFunc[] chargeSlots = chargePredicates;
				int chargeIndex = 0;
				XFunc chargePredicate;
				if (sqb != null)
				{
					chargePredicate = sqb;
				}
				else
				{
					chargePredicate = new XFunc(nps.zna);
					sqb = chargePredicate;
				}
				chargeSlots[chargeIndex] = chargePredicate;
				setSlots[setIndex] = RT.Axis(settlement, chargeContext, chargeAxis, chargeTest, chargeName, chargeNamespace, chargePredicates);
				sets[1] = RT.Empty();
				return RT.Union(sets);
			}

			/// <summary>
			/// Keeps an allowance/charge whose ChargeIndicator/Indicator compares equal to the
			/// string "false". It is used by zmz to select those entries.
			/// </summary>
			[SpecialName]
			internal List<object> zna(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram"), context, "child", "name", "Indicator", "udt"), RT.S("false"));
			}
		}
	}
}
