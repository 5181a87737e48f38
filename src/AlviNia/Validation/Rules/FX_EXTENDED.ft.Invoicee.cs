/*
 * Builds the checks for the invoicee party found under
 * CrossIndustryInvoice/SupplyChainTradeTransaction/ApplicableHeaderTradeSettlement/InvoiceeTradeParty.
 * Each method takes an EvalContext and returns a List<object> made by RT calls. Some methods start
 * from RT.Root and name a chain of element steps. Others work from RT.Dot(context): they count
 * child elements, read an attribute, return true, or return RT.Dot itself. Four code-list checks
 * read codeValue10, codeValue11 or codeValue12 from the context and look the value up in
 * FACTUR-X_EXTENDED_codedb.xml. They filter that file with predicate methods of this class, and
 * each predicate is wrapped once in an XFunc kept in a static field of ft, so every instance
 * shares it.
 */
using global::AlviNia;
using global::AlviNia.Validation;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Runtime.CompilerServices;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_EXTENDED : CompiledRuleSet
	{
		internal sealed partial class ft
		{
			/// <summary>
			/// Starts at RT.Root and names six child steps: CrossIndustryInvoice and
			/// SupplyChainTradeTransaction with prefix rsm, then ApplicableHeaderTradeSettlement,
			/// InvoiceeTradeParty, DefinedTradeContact and FaxUniversalCommunication with prefix
			/// ram. The step chain goes to RT.Union together with RT.Empty().
			/// </summary>
			[SpecialName]
			internal List<object> yxu(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceeTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "FaxUniversalCommunication", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Counts the ram:CompleteNumber children of RT.Dot(context) and compares the count
			/// with 1 using "=". An element with no CompleteNumber gives 0 and one with two gives
			/// 2, and both comparisons are false.
			/// </summary>
			[SpecialName]
			internal List<object> yxv(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "CompleteNumber", "ram", null) }), RT.I(decimal.One));
			}

			/// <summary>
			/// Same six steps as yxu plus a seventh, URIID with prefix ram, so it names the URIID
			/// children of the fax communication element.
			/// </summary>
			[SpecialName]
			internal List<object> yxw(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceeTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "FaxUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Calls the function named true with an empty argument array, so this test does not
			/// depend on the context item at all.
			/// </summary>
			[SpecialName]
			internal List<object> yxx(EvalContext context)
			{
				return RT.Call(context, "true", new List<object>[0]);
			}

			/// <summary>
			/// Same route as yxu through DefinedTradeContact, but the last step is
			/// TelephoneUniversalCommunication instead of the fax element.
			/// </summary>
			[SpecialName]
			internal List<object> yxy(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceeTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "TelephoneUniversalCommunication", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Same comparison as yxv, count of ram:CompleteNumber children of RT.Dot(context)
			/// equal to 1, kept as a separate method for the telephone path.
			/// </summary>
			[SpecialName]
			internal List<object> yxz(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "CompleteNumber", "ram", null) }), RT.I(decimal.One));
			}

			/// <summary>
			/// Telephone route of yxy extended by a URIID step with prefix ram.
			/// </summary>
			[SpecialName]
			internal List<object> yya(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceeTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "TelephoneUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Constant test through the true function, with no arguments and no use of the context
			/// item.
			/// </summary>
			[SpecialName]
			internal List<object> yyb(EvalContext context)
			{
				return RT.Call(context, "true", new List<object>[0]);
			}

			/// <summary>
			/// Five steps only: after InvoiceeTradeParty it goes straight to its ram:Description
			/// children, not through a contact element.
			/// </summary>
			[SpecialName]
			internal List<object> yyc(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceeTradeParty", "ram", null), context, "child", "name", "Description", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Constant test through the true function, the same body as yxx and yyb.
			/// </summary>
			[SpecialName]
			internal List<object> yyd(EvalContext context)
			{
				return RT.Call(context, "true", new List<object>[0]);
			}

			/// <summary>
			/// Five steps ending at the ram:GlobalID children of InvoiceeTradeParty.
			/// </summary>
			[SpecialName]
			internal List<object> yye(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceeTradeParty", "ram", null), context, "child", "name", "GlobalID", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Reads the schemeID attribute of RT.Dot(context). The prefix argument is empty,
			/// unlike the ram and rsm element steps, so the attribute is named without a prefix.
			/// </summary>
			[SpecialName]
			internal List<object> yyf(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Same body as yyf: the unprefixed schemeID attribute of RT.Dot(context).
			/// </summary>
			[SpecialName]
			internal List<object> yyg(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Code-list check for codeValue11. An empty value passes at once, and any other value
			/// must match an enumeration of the cl entry with id 11 in the code database document.
			/// The result is RT.B of a C# bool, so the caller always receives the wrapped form
			/// whichever branch ran.
			/// </summary>
			[SpecialName]
			internal List<object> yyh(EvalContext context)
			{
				bool valid;
				// Length 0 skips the whole lookup and sets valid to true without calling document.
				// For example, a codeValue11 with string-length 0 makes the "=" comparison true,
				// the negated test false, and the else branch runs.
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue11") }), RT.I(decimal.Zero))))
				{
					// Passes the name FACTUR-X_EXTENDED_codedb.xml to the document function, sends
					// the result through RT.Filter with a null predicate list, then steps to the
					// unprefixed codedb children.
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
					EvalContext clContext = context;
					string clAxis = "child";
					string clTest = "name";
					string clName = "cl";
					string clPrefix = "";
					// A one-slot predicate array; clSlots refers to the same array, so storing
					// into clSlots[clIndex] fills the only predicate that RT.Axis receives.
					XFunc[] clPredicates = new XFunc[1];
					XFunc[] clSlots = clPredicates;
					int clIndex = 0;
					XFunc clFilter;
					// sba starts out null, so the first call takes the else branch: it builds an
					// XFunc over nps.yyi and stores it in sba. Later calls, from any instance,
					// reuse that same XFunc.
					if (FX_EXTENDED.ft.sba != null)
					{
						clFilter = FX_EXTENDED.ft.sba;
					}
					else
					{
						XFunc _yyi = new XFunc(FX_EXTENDED.ft.nps.yyi);
						clFilter = _yyi;
						FX_EXTENDED.ft.sba = _yyi;
					}
					clSlots[clIndex] = clFilter;
					// Selects the cl children of codedb that satisfy the yyi predicate, that is,
					// whose id attribute compares equal to 11.
					List<object> codeLists = RT.Axis(codeDb, clContext, clAxis, clTest, clName, clPrefix, clPredicates);
					EvalContext enumContext = context;
					string enumAxis = "child";
					string enumTest = "name";
					string enumName = "enumeration";
					string enumPrefix = "";
					// Same one-slot array pattern as for cl: enumSlots and enumPredicates are one
					// array, filled with the cached sbb predicate.
					XFunc[] enumPredicates = new XFunc[1];
					XFunc[] enumSlots = enumPredicates;
					int enumIndex = 0;
					XFunc enumFilter;
					// sbb caches the XFunc over nps.yyj the same way sba caches the one for yyi.
					if (FX_EXTENDED.ft.sbb != null)
					{
						enumFilter = FX_EXTENDED.ft.sbb;
					}
					else
					{
						XFunc _yyj = new XFunc(FX_EXTENDED.ft.nps.yyj);
						enumFilter = _yyj;
						FX_EXTENDED.ft.sbb = _yyj;
					}
					enumSlots[enumIndex] = enumFilter;
					// Keeps only the enumeration children whose value attribute equals
					// codeValue11. For a codeValue11 of "ABC", those are the enumeration elements
					// with value "ABC" inside a cl with id 11, and valid is RT.EBV of that
					// selection.
					valid = RT.EBV(RT.Axis(codeLists, enumContext, enumAxis, enumTest, enumName, enumPrefix, enumPredicates));
				}
				else
				{
					valid = true;
				}
				return RT.B(valid);
			}

			/// <summary>
			/// Predicate for the cl step of yyh: compares the id attribute of the current cl
			/// element with 11, given as a decimal through RT.I.
			/// </summary>
			[SpecialName]
			internal List<object> yyi(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(11L)));
			}

			/// <summary>
			/// Predicate for the enumeration step of yyh: compares the value attribute of the
			/// current enumeration element with the codeValue11 variable read from the context.
			/// </summary>
			[SpecialName]
			internal List<object> yyj(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue11"));
			}

			/// <summary>
			/// Five steps ending at the ram:ID children of InvoiceeTradeParty.
			/// </summary>
			[SpecialName]
			internal List<object> yyk(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceeTradeParty", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// The unprefixed schemeID attribute of RT.Dot(context), as in yyf.
			/// </summary>
			[SpecialName]
			internal List<object> yyl(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Five steps ending at the ram:PostalTradeAddress children of InvoiceeTradeParty.
			/// </summary>
			[SpecialName]
			internal List<object> yym(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceeTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Requires exactly one ram:CountryID child under RT.Dot(context); a count of 0 or 2
			/// fails the "=" comparison with 1.
			/// </summary>
			[SpecialName]
			internal List<object> yyn(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "CountryID", "ram", null) }), RT.I(decimal.One));
			}

			/// <summary>
			/// Uses "&lt;=" against 1, so zero or one ram:CountrySubDivisionName child passes and
			/// two fail.
			/// </summary>
			[SpecialName]
			internal List<object> yyo(EvalContext context)
			{
				return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "CountrySubDivisionName", "ram", null) }), RT.I(decimal.One));
			}

			/// <summary>
			/// PostalTradeAddress route of yym extended by a CountryID step with prefix ram.
			/// </summary>
			[SpecialName]
			internal List<object> yyp(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceeTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "CountryID", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Returns RT.Dot(context) with no further step or comparison.
			/// </summary>
			[SpecialName]
			internal List<object> yyq(EvalContext context)
			{
				return RT.Dot(context);
			}

			/// <summary>
			/// Same lookup as yyh, but for codeValue10 and the cl entry with id 10. It uses the
			/// fields sbk and sbl and the predicates yys and yyt. As in yyh, a string-length of 0
			/// gives true without opening the code document.
			/// </summary>
			[SpecialName]
			internal List<object> yyr(EvalContext context)
			{
				bool valid;
				// The zero-length test decides whether the code document is consulted at all; only
				// a non-empty codeValue10 reaches the lookup.
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue10") }), RT.I(decimal.Zero))))
				{
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
					EvalContext clContext = context;
					string clAxis = "child";
					string clTest = "name";
					string clName = "cl";
					string clPrefix = "";
					XFunc[] clPredicates = new XFunc[1];
					XFunc[] clSlots = clPredicates;
					int clIndex = 0;
					XFunc clFilter;
					// sbk holds the XFunc over nps.yys once the first call has built it, and later
					// calls reuse it.
					if (FX_EXTENDED.ft.sbk != null)
					{
						clFilter = FX_EXTENDED.ft.sbk;
					}
					else
					{
						XFunc _yys = new XFunc(FX_EXTENDED.ft.nps.yys);
						clFilter = _yys;
						FX_EXTENDED.ft.sbk = _yys;
					}
					clSlots[clIndex] = clFilter;
					List<object> codeLists = RT.Axis(codeDb, clContext, clAxis, clTest, clName, clPrefix, clPredicates);
					EvalContext enumContext = context;
					string enumAxis = "child";
					string enumTest = "name";
					string enumName = "enumeration";
					string enumPrefix = "";
					XFunc[] enumPredicates = new XFunc[1];
					XFunc[] enumSlots = enumPredicates;
					int enumIndex = 0;
					XFunc enumFilter;
					// sbl caches the XFunc over nps.yyt in the same way.
					if (FX_EXTENDED.ft.sbl != null)
					{
						enumFilter = FX_EXTENDED.ft.sbl;
					}
					else
					{
						XFunc _yyt = new XFunc(FX_EXTENDED.ft.nps.yyt);
						enumFilter = _yyt;
						FX_EXTENDED.ft.sbl = _yyt;
					}
					enumSlots[enumIndex] = enumFilter;
					// valid is RT.EBV of the enumeration children, under cl elements with id 10,
					// whose value attribute equals codeValue10.
					valid = RT.EBV(RT.Axis(codeLists, enumContext, enumAxis, enumTest, enumName, enumPrefix, enumPredicates));
				}
				else
				{
					valid = true;
				}
				return RT.B(valid);
			}

			/// <summary>
			/// Predicate for the cl step of yyr: id attribute equal to 10, passed as a decimal.
			/// </summary>
			[SpecialName]
			internal List<object> yys(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(10L)));
			}

			/// <summary>
			/// Predicate for the enumeration step of yyr: value attribute equal to the codeValue10
			/// variable from the context.
			/// </summary>
			[SpecialName]
			internal List<object> yyt(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue10"));
			}

			/// <summary>
			/// PostalTradeAddress route extended by a PostcodeCode step with prefix ram.
			/// </summary>
			[SpecialName]
			internal List<object> yyu(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceeTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "PostcodeCode", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Reads the unprefixed listID attribute of RT.Dot(context).
			/// </summary>
			[SpecialName]
			internal List<object> yyv(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null);
			}

			/// <summary>
			/// Reads the unprefixed listVersionID attribute of RT.Dot(context).
			/// </summary>
			[SpecialName]
			internal List<object> yyw(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "listVersionID", "", null);
			}

			/// <summary>
			/// Goes through ram:SpecifiedLegalOrganization under InvoiceeTradeParty and ends at its
			/// ram:ID children.
			/// </summary>
			[SpecialName]
			internal List<object> yyx(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceeTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// The unprefixed schemeID attribute of RT.Dot(context).
			/// </summary>
			[SpecialName]
			internal List<object> yyy(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Same lookup as yyh, but for codeValue12 and the cl entry with id 12. It uses the
			/// static fields sbs and sbt, and the predicates yza and yzb. An empty codeValue12
			/// gives true.
			/// </summary>
			[SpecialName]
			internal List<object> yyz(EvalContext context)
			{
				bool valid;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue12") }), RT.I(decimal.Zero))))
				{
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
					EvalContext clContext = context;
					string clAxis = "child";
					string clTest = "name";
					string clName = "cl";
					string clPrefix = "";
					XFunc[] clPredicates = new XFunc[1];
					XFunc[] clSlots = clPredicates;
					int clIndex = 0;
					XFunc clFilter;
					// sbs caches the XFunc over nps.yza, built on the first call and reused
					// afterwards.
					if (FX_EXTENDED.ft.sbs != null)
					{
						clFilter = FX_EXTENDED.ft.sbs;
					}
					else
					{
						XFunc _yza = new XFunc(FX_EXTENDED.ft.nps.yza);
						clFilter = _yza;
						FX_EXTENDED.ft.sbs = _yza;
					}
					clSlots[clIndex] = clFilter;
					List<object> codeLists = RT.Axis(codeDb, clContext, clAxis, clTest, clName, clPrefix, clPredicates);
					EvalContext enumContext = context;
					string enumAxis = "child";
					string enumTest = "name";
					string enumName = "enumeration";
					string enumPrefix = "";
					XFunc[] enumPredicates = new XFunc[1];
					XFunc[] enumSlots = enumPredicates;
					int enumIndex = 0;
					XFunc enumFilter;
					// sbt caches the XFunc over nps.yzb.
					if (FX_EXTENDED.ft.sbt != null)
					{
						enumFilter = FX_EXTENDED.ft.sbt;
					}
					else
					{
						XFunc _yzb = new XFunc(FX_EXTENDED.ft.nps.yzb);
						enumFilter = _yzb;
						FX_EXTENDED.ft.sbt = _yzb;
					}
					enumSlots[enumIndex] = enumFilter;
					valid = RT.EBV(RT.Axis(codeLists, enumContext, enumAxis, enumTest, enumName, enumPrefix, enumPredicates));
				}
				else
				{
					valid = true;
				}
				return RT.B(valid);
			}

			/// <summary>
			/// Predicate for the cl step of yyz: id attribute equal to 12.
			/// </summary>
			[SpecialName]
			internal List<object> yza(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(12L)));
			}

			/// <summary>
			/// Predicate for the enumeration step of yyz: value attribute equal to codeValue12 from
			/// the context.
			/// </summary>
			[SpecialName]
			internal List<object> yzb(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue12"));
			}

			/// <summary>
			/// Six steps: SpecifiedLegalOrganization, then its ram:PostalTradeAddress children,
			/// which are separate from the party's own address reached by yym.
			/// </summary>
			[SpecialName]
			internal List<object> yzc(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceeTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Exactly one ram:CountryID child under RT.Dot(context), the same test as yyn.
			/// </summary>
			[SpecialName]
			internal List<object> yzd(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "CountryID", "ram", null) }), RT.I(decimal.One));
			}

			/// <summary>
			/// At most one ram:CountrySubDivisionName child, the same "&lt;=" test as yyo.
			/// </summary>
			[SpecialName]
			internal List<object> yze(EvalContext context)
			{
				return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "CountrySubDivisionName", "ram", null) }), RT.I(decimal.One));
			}

			/// <summary>
			/// Legal organization address route of yzc extended by a CountryID step.
			/// </summary>
			[SpecialName]
			internal List<object> yzf(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceeTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "CountryID", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Returns RT.Dot(context) unchanged, as yyq does.
			/// </summary>
			[SpecialName]
			internal List<object> yzg(EvalContext context)
			{
				return RT.Dot(context);
			}

			/// <summary>
			/// Same check as yyr, for codeValue10 and id 10. It has its own fields, sca and scb,
			/// and its own predicates, yzi and yzj, so it builds and caches XFunc objects separate
			/// from those in sbk and sbl.
			/// </summary>
			[SpecialName]
			internal List<object> yzh(EvalContext context)
			{
				bool valid;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue10") }), RT.I(decimal.Zero))))
				{
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
					EvalContext clContext = context;
					string clAxis = "child";
					string clTest = "name";
					string clName = "cl";
					string clPrefix = "";
					XFunc[] clPredicates = new XFunc[1];
					XFunc[] clSlots = clPredicates;
					int clIndex = 0;
					XFunc clFilter;
					// sca caches the XFunc over nps.yzi on the first call.
					if (FX_EXTENDED.ft.sca != null)
					{
						clFilter = FX_EXTENDED.ft.sca;
					}
					else
					{
						XFunc _yzi = new XFunc(FX_EXTENDED.ft.nps.yzi);
						clFilter = _yzi;
						FX_EXTENDED.ft.sca = _yzi;
					}
					clSlots[clIndex] = clFilter;
					List<object> codeLists = RT.Axis(codeDb, clContext, clAxis, clTest, clName, clPrefix, clPredicates);
					EvalContext enumContext = context;
					string enumAxis = "child";
					string enumTest = "name";
					string enumName = "enumeration";
					string enumPrefix = "";
					XFunc[] enumPredicates = new XFunc[1];
					XFunc[] enumSlots = enumPredicates;
					int enumIndex = 0;
					XFunc enumFilter;
					// scb caches the XFunc over nps.yzj on the first call.
					if (FX_EXTENDED.ft.scb != null)
					{
						enumFilter = FX_EXTENDED.ft.scb;
					}
					else
					{
						XFunc _yzj = new XFunc(FX_EXTENDED.ft.nps.yzj);
						enumFilter = _yzj;
						FX_EXTENDED.ft.scb = _yzj;
					}
					enumSlots[enumIndex] = enumFilter;
					valid = RT.EBV(RT.Axis(codeLists, enumContext, enumAxis, enumTest, enumName, enumPrefix, enumPredicates));
				}
				else
				{
					valid = true;
				}
				return RT.B(valid);
			}

			/// <summary>
			/// Predicate for the cl step of yzh: id attribute equal to 10.
			/// </summary>
			[SpecialName]
			internal List<object> yzi(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(10L)));
			}

			/// <summary>
			/// Predicate for the enumeration step of yzh: value attribute equal to codeValue10.
			/// </summary>
			[SpecialName]
			internal List<object> yzj(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue10"));
			}

			/// <summary>
			/// Legal organization address route extended by a PostcodeCode step.
			/// </summary>
			[SpecialName]
			internal List<object> yzk(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceeTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "PostcodeCode", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Reads the unprefixed listID attribute of RT.Dot(context).
			/// </summary>
			[SpecialName]
			internal List<object> yzl(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null);
			}

			/// <summary>
			/// Reads the unprefixed listVersionID attribute of RT.Dot(context).
			/// </summary>
			[SpecialName]
			internal List<object> yzm(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "listVersionID", "", null);
			}

			/// <summary>
			/// Five steps ending at the ram:SpecifiedTaxRegistration children of
			/// InvoiceeTradeParty.
			/// </summary>
			[SpecialName]
			internal List<object> yzn(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceeTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Requires exactly one ram:ID child under RT.Dot(context); a registration with no ID
			/// or with two IDs fails.
			/// </summary>
			[SpecialName]
			internal List<object> yzo(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null) }), RT.I(decimal.One));
			}

			/// <summary>
			/// Tax registration route extended by an ID step with prefix ram.
			/// </summary>
			[SpecialName]
			internal List<object> yzp(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceeTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// The unprefixed schemeID attribute of RT.Dot(context).
			/// </summary>
			[SpecialName]
			internal List<object> yzq(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Five steps ending at the ram:URIUniversalCommunication children of
			/// InvoiceeTradeParty.
			/// </summary>
			[SpecialName]
			internal List<object> yzr(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceeTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Requires exactly one ram:URIID child under RT.Dot(context).
			/// </summary>
			[SpecialName]
			internal List<object> yzs(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "URIID", "ram", null) }), RT.I(decimal.One));
			}

			/// <summary>
			/// URIUniversalCommunication route extended by a CompleteNumber step with prefix ram.
			/// </summary>
			[SpecialName]
			internal List<object> yzt(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceeTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null), context, "child", "name", "CompleteNumber", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Constant test through the true function, with no arguments.
			/// </summary>
			[SpecialName]
			internal List<object> yzu(EvalContext context)
			{
				return RT.Call(context, "true", new List<object>[0]);
			}

			/// <summary>
			/// URIUniversalCommunication route extended by a URIID step with prefix ram.
			/// </summary>
			[SpecialName]
			internal List<object> yzv(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceeTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// The unprefixed schemeID attribute of RT.Dot(context).
			/// </summary>
			[SpecialName]
			internal List<object> yzw(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Same body as yzw: the unprefixed schemeID attribute of RT.Dot(context).
			/// </summary>
			[SpecialName]
			internal List<object> yzx(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}
		}
	}
}
