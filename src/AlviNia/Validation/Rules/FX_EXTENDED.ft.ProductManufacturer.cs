/*
 * Holds XPath expressions, written as C# methods, for validation rules on the manufacturer party
 * of each line item's product in a CrossIndustryInvoice document. That covers its GlobalID and ID,
 * postal address, legal organization, tax registrations and URI communication. Context methods
 * build a path from the document root, and a union with an empty sequence leaves just the matched
 * elements. Assert methods then run against each context item, counting children or reading
 * schemeID, listID or listVersionID attributes. Code-list methods check a codeValue variable
 * against the codedb file, and their cl and enumeration predicates are cached in fields on first
 * use.
 */
using AlviNia.Validation;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace AlviNia.Validation.Rules;

internal partial class FX_EXTENDED : CompiledRuleSet
{
	[Serializable]
	internal sealed partial class ft
	{
		/// <summary>
		/// Context for the GlobalID rules. It selects every ram:GlobalID under each
		/// IncludedSupplyChainTradeLineItem/SpecifiedTradeProduct/ManufacturerTradeParty, starting
		/// from rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction at the root. A document
		/// without such elements gives an empty result, so no assert runs for it.
		/// </summary>
		[SpecialName]
		internal List<object> abhw(EvalContext c4562)
		{
			return RT.Union(new List<object>[2]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4562), c4562, "child", "name", "CrossIndustryInvoice", "rsm"), c4562, "child", "name", "SupplyChainTradeTransaction", "rsm"), c4562, "child", "name", "IncludedSupplyChainTradeLineItem", "ram"), c4562, "child", "name", "SpecifiedTradeProduct", "ram"), c4562, "child", "name", "ManufacturerTradeParty", "ram"), c4562, "child", "name", "GlobalID", "ram"),
				RT.Empty()
			});
		}

		/// <summary>
		/// Reads the un-namespaced schemeID attribute of the context element. An element without
		/// that attribute gives an empty sequence.
		/// </summary>
		[SpecialName]
		internal List<object> abhx(EvalContext c4563)
		{
			return RT.Axis(RT.Dot(c4563), c4563, "attribute", "name", "schemeID", "");
		}

		/// <summary>
		/// Has the same expression as abhx, but it is a separate method, so changing one leaves the
		/// other as it is.
		/// </summary>
		[SpecialName]
		internal List<object> abhy(EvalContext c4564)
		{
			return RT.Axis(RT.Dot(c4564), c4564, "attribute", "name", "schemeID", "");
		}

		/// <summary>
		/// Code-list check for codeValue11 against list 11 of the code database. It returns a
		/// boolean sequence built from the flag below.
		/// </summary>
		[SpecialName]
		internal List<object> abhz(EvalContext c4565)
		{
			bool a;
			// An empty codeValue11 (string-length 0) passes at once and the database file is never
			// read. For example, '' yields true, while 'ABC' goes on to the lookup.
			if (!RT.EBV(RT.Cmp("=", false, RT.Call(c4565, "string-length", RT.Var(c4565, "codeValue11")), RT.I(decimal.Zero))))
			{
				// Loads FACTUR-X_EXTENDED_codedb.xml with the XPath document function and steps to
				// its codedb child elements.
				List<object> obj = RT.Axis(RT.Filter(RT.Call(c4565, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), c4565), c4565, "child", "name", "codedb", "");
				EvalContext obj2 = c4565;
				string text = "child";
				string text2 = "name";
				string text3 = "cl";
				string text4 = "";
				XFunc[] obj3 = new XFunc[1];
				XFunc[] array = obj3;
				int num = 0;
				XFunc obj4;
				// The cl predicate is taken from nps.abia on the first call and kept in ult, so
				// later calls reuse the stored delegate.
				if (ult != null)
				{
					obj4 = ult;
				}
				else
				{
					obj4 = nps.abia;
					ult = obj4;
				}
				array[num] = obj4;
				// Keeps only the cl elements under codedb that pass the @id = 11 predicate.
				List<object> obj5 = RT.Axis(obj, obj2, text, text2, text3, text4, obj3);
				EvalContext obj6 = c4565;
				string text5 = "child";
				string text6 = "name";
				string text7 = "enumeration";
				string text8 = "";
				XFunc[] obj7 = new XFunc[1];
				XFunc[] array2 = obj7;
				int num2 = 0;
				XFunc obj8;
				// The enumeration predicate uses the same first-use caching, held in ulu.
				if (ulu != null)
				{
					obj8 = ulu;
				}
				else
				{
					obj8 = nps.abib;
					ulu = obj8;
				}
				array2[num2] = obj8;
				// Passes only if at least one enumeration under the chosen cl has a value equal to
				// codeValue11. An empty match has effective boolean value false, so a code missing
				// from the list fails the check.
				a = RT.EBV(RT.Axis(obj5, obj6, text5, text6, text7, text8, obj7));
			}
			else
			{
				// A blank code counts as valid here, and other rules can deal with whether a value
				// is present.
				a = true;
			}
			return RT.B(a);
		}

		[SpecialName]
		internal List<object> abia(EvalContext c4566)
		{
			return RT.Cmp("=", false, RT.Axis(RT.Dot(c4566), c4566, "attribute", "name", "id", ""), RT.I(11m));
		}

		/// <summary>
		/// Predicate for enumeration: its value attribute equals the codeValue11 variable. With a
		/// general comparison, a match on any item is enough.
		/// </summary>
		[SpecialName]
		internal List<object> abib(EvalContext c4567)
		{
			return RT.Cmp("=", false, RT.Axis(RT.Dot(c4567), c4567, "attribute", "name", "value", ""), RT.Var(c4567, "codeValue11"));
		}

		/// <summary>
		/// Context for the manufacturer ram:ID elements, on the same line-item path as the GlobalID
		/// context.
		/// </summary>
		[SpecialName]
		internal List<object> abic(EvalContext c4568)
		{
			return RT.Union(new List<object>[2]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4568), c4568, "child", "name", "CrossIndustryInvoice", "rsm"), c4568, "child", "name", "SupplyChainTradeTransaction", "rsm"), c4568, "child", "name", "IncludedSupplyChainTradeLineItem", "ram"), c4568, "child", "name", "SpecifiedTradeProduct", "ram"), c4568, "child", "name", "ManufacturerTradeParty", "ram"), c4568, "child", "name", "ID", "ram"),
				RT.Empty()
			});
		}

		/// <summary>
		/// Reads schemeID on each selected ID. A missing attribute gives an empty sequence.
		/// </summary>
		[SpecialName]
		internal List<object> abid(EvalContext c4569)
		{
			return RT.Axis(RT.Dot(c4569), c4569, "attribute", "name", "schemeID", "");
		}

		/// <summary>
		/// Context for each manufacturer ram:PostalTradeAddress element.
		/// </summary>
		[SpecialName]
		internal List<object> abie(EvalContext c4570)
		{
			return RT.Union(new List<object>[2]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4570), c4570, "child", "name", "CrossIndustryInvoice", "rsm"), c4570, "child", "name", "SupplyChainTradeTransaction", "rsm"), c4570, "child", "name", "IncludedSupplyChainTradeLineItem", "ram"), c4570, "child", "name", "SpecifiedTradeProduct", "ram"), c4570, "child", "name", "ManufacturerTradeParty", "ram"), c4570, "child", "name", "PostalTradeAddress", "ram"),
				RT.Empty()
			});
		}

		/// <summary>
		/// Asserts exactly one ram:CountryID child. Zero or two children both fail, for example
		/// count 2 gives 2 = 1, which is false.
		/// </summary>
		[SpecialName]
		internal List<object> abif(EvalContext c4571)
		{
			return RT.Cmp("=", false, RT.Call(c4571, "count", RT.Axis(RT.Dot(c4571), c4571, "child", "name", "CountryID", "ram")), RT.I(decimal.One));
		}

		/// <summary>
		/// Asserts at most one ram:CountrySubDivisionName child. Counts 0 and 1 pass, and 2 fails.
		/// </summary>
		[SpecialName]
		internal List<object> abig(EvalContext c4572)
		{
			return RT.Cmp("<=", false, RT.Call(c4572, "count", RT.Axis(RT.Dot(c4572), c4572, "child", "name", "CountrySubDivisionName", "ram")), RT.I(decimal.One));
		}

		/// <summary>
		/// Context for each CountryID element inside the manufacturer's postal address.
		/// </summary>
		[SpecialName]
		internal List<object> abih(EvalContext c4573)
		{
			return RT.Union(new List<object>[2]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4573), c4573, "child", "name", "CrossIndustryInvoice", "rsm"), c4573, "child", "name", "SupplyChainTradeTransaction", "rsm"), c4573, "child", "name", "IncludedSupplyChainTradeLineItem", "ram"), c4573, "child", "name", "SpecifiedTradeProduct", "ram"), c4573, "child", "name", "ManufacturerTradeParty", "ram"), c4573, "child", "name", "PostalTradeAddress", "ram"), c4573, "child", "name", "CountryID", "ram"),
				RT.Empty()
			});
		}

		/// <summary>
		/// Returns the context item itself, the expression '.'.
		/// </summary>
		[SpecialName]
		internal List<object> abii(EvalContext c4574)
		{
			return RT.Dot(c4574);
		}

		/// <summary>
		/// Code-list check for codeValue10 against list 10. It has the same flow as the codeValue11
		/// check: a blank value passes, otherwise a match is needed in the code database.
		/// </summary>
		[SpecialName]
		internal List<object> abij(EvalContext c4575)
		{
			bool a;
			if (!RT.EBV(RT.Cmp("=", false, RT.Call(c4575, "string-length", RT.Var(c4575, "codeValue10")), RT.I(decimal.Zero))))
			{
				List<object> obj = RT.Axis(RT.Filter(RT.Call(c4575, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), c4575), c4575, "child", "name", "codedb", "");
				EvalContext obj2 = c4575;
				string text = "child";
				string text2 = "name";
				string text3 = "cl";
				string text4 = "";
				XFunc[] obj3 = new XFunc[1];
				XFunc[] array = obj3;
				int num = 0;
				XFunc obj4;
				// Caches the cl predicate from nps.abik in umd on the first call.
				if (umd != null)
				{
					obj4 = umd;
				}
				else
				{
					obj4 = nps.abik;
					umd = obj4;
				}
				array[num] = obj4;
				List<object> obj5 = RT.Axis(obj, obj2, text, text2, text3, text4, obj3);
				EvalContext obj6 = c4575;
				string text5 = "child";
				string text6 = "name";
				string text7 = "enumeration";
				string text8 = "";
				XFunc[] obj7 = new XFunc[1];
				XFunc[] array2 = obj7;
				int num2 = 0;
				XFunc obj8;
				// Caches the enumeration predicate from nps.abil in ume on the first call.
				if (ume != null)
				{
					obj8 = ume;
				}
				else
				{
					obj8 = nps.abil;
					ume = obj8;
				}
				array2[num2] = obj8;
				// True only when list 10 has an enumeration whose value equals codeValue10.
				a = RT.EBV(RT.Axis(obj5, obj6, text5, text6, text7, text8, obj7));
			}
			else
			{
				a = true;
			}
			return RT.B(a);
		}

		/// <summary>
		/// Predicate for cl: the id attribute compares equal to the integer 10.
		/// </summary>
		[SpecialName]
		internal List<object> abik(EvalContext c4576)
		{
			return RT.Cmp("=", false, RT.Axis(RT.Dot(c4576), c4576, "attribute", "name", "id", ""), RT.I(10m));
		}

		/// <summary>
		/// Predicate for enumeration: value equals codeValue10.
		/// </summary>
		[SpecialName]
		internal List<object> abil(EvalContext c4577)
		{
			return RT.Cmp("=", false, RT.Axis(RT.Dot(c4577), c4577, "attribute", "name", "value", ""), RT.Var(c4577, "codeValue10"));
		}

		/// <summary>
		/// Context for each ram:PostcodeCode element in the manufacturer's postal address.
		/// </summary>
		[SpecialName]
		internal List<object> abim(EvalContext c4578)
		{
			return RT.Union(new List<object>[2]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4578), c4578, "child", "name", "CrossIndustryInvoice", "rsm"), c4578, "child", "name", "SupplyChainTradeTransaction", "rsm"), c4578, "child", "name", "IncludedSupplyChainTradeLineItem", "ram"), c4578, "child", "name", "SpecifiedTradeProduct", "ram"), c4578, "child", "name", "ManufacturerTradeParty", "ram"), c4578, "child", "name", "PostalTradeAddress", "ram"), c4578, "child", "name", "PostcodeCode", "ram"),
				RT.Empty()
			});
		}

		/// <summary>
		/// Reads the listID attribute of the context element.
		/// </summary>
		[SpecialName]
		internal List<object> abin(EvalContext c4579)
		{
			return RT.Axis(RT.Dot(c4579), c4579, "attribute", "name", "listID", "");
		}

		/// <summary>
		/// Reads the listVersionID attribute of the context element.
		/// </summary>
		[SpecialName]
		internal List<object> abio(EvalContext c4580)
		{
			return RT.Axis(RT.Dot(c4580), c4580, "attribute", "name", "listVersionID", "");
		}

		/// <summary>
		/// Context for each ram:ID under the manufacturer's SpecifiedLegalOrganization.
		/// </summary>
		[SpecialName]
		internal List<object> abip(EvalContext c4581)
		{
			return RT.Union(new List<object>[2]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4581), c4581, "child", "name", "CrossIndustryInvoice", "rsm"), c4581, "child", "name", "SupplyChainTradeTransaction", "rsm"), c4581, "child", "name", "IncludedSupplyChainTradeLineItem", "ram"), c4581, "child", "name", "SpecifiedTradeProduct", "ram"), c4581, "child", "name", "ManufacturerTradeParty", "ram"), c4581, "child", "name", "SpecifiedLegalOrganization", "ram"), c4581, "child", "name", "ID", "ram"),
				RT.Empty()
			});
		}

		/// <summary>
		/// Reads schemeID on that legal-organization ID.
		/// </summary>
		[SpecialName]
		internal List<object> abiq(EvalContext c4582)
		{
			return RT.Axis(RT.Dot(c4582), c4582, "attribute", "name", "schemeID", "");
		}

		/// <summary>
		/// Code-list check for codeValue12 against list 12. A blank value passes, and a non-blank
		/// value needs a matching enumeration.
		/// </summary>
		[SpecialName]
		internal List<object> abir(EvalContext c4583)
		{
			bool a;
			if (!RT.EBV(RT.Cmp("=", false, RT.Call(c4583, "string-length", RT.Var(c4583, "codeValue12")), RT.I(decimal.Zero))))
			{
				List<object> obj = RT.Axis(RT.Filter(RT.Call(c4583, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), c4583), c4583, "child", "name", "codedb", "");
				EvalContext obj2 = c4583;
				string text = "child";
				string text2 = "name";
				string text3 = "cl";
				string text4 = "";
				XFunc[] obj3 = new XFunc[1];
				XFunc[] array = obj3;
				int num = 0;
				XFunc obj4;
				// Caches the cl predicate from nps.abis in uml on the first call.
				if (uml != null)
				{
					obj4 = uml;
				}
				else
				{
					obj4 = nps.abis;
					uml = obj4;
				}
				array[num] = obj4;
				List<object> obj5 = RT.Axis(obj, obj2, text, text2, text3, text4, obj3);
				EvalContext obj6 = c4583;
				string text5 = "child";
				string text6 = "name";
				string text7 = "enumeration";
				string text8 = "";
				XFunc[] obj7 = new XFunc[1];
				XFunc[] array2 = obj7;
				int num2 = 0;
				XFunc obj8;
				// Caches the enumeration predicate from nps.abit in umm on the first call.
				if (umm != null)
				{
					obj8 = umm;
				}
				else
				{
					obj8 = nps.abit;
					umm = obj8;
				}
				array2[num2] = obj8;
				a = RT.EBV(RT.Axis(obj5, obj6, text5, text6, text7, text8, obj7));
			}
			else
			{
				a = true;
			}
			return RT.B(a);
		}

		/// <summary>
		/// Predicate for cl: the id attribute compares equal to the integer 12.
		/// </summary>
		[SpecialName]
		internal List<object> abis(EvalContext c4584)
		{
			return RT.Cmp("=", false, RT.Axis(RT.Dot(c4584), c4584, "attribute", "name", "id", ""), RT.I(12m));
		}

		/// <summary>
		/// Predicate for enumeration: value equals codeValue12.
		/// </summary>
		[SpecialName]
		internal List<object> abit(EvalContext c4585)
		{
			return RT.Cmp("=", false, RT.Axis(RT.Dot(c4585), c4585, "attribute", "name", "value", ""), RT.Var(c4585, "codeValue12"));
		}

		/// <summary>
		/// Context for each ram:PostalTradeAddress under the legal organization, which is nested
		/// one step deeper than the party's own address.
		/// </summary>
		[SpecialName]
		internal List<object> abiu(EvalContext c4586)
		{
			return RT.Union(new List<object>[2]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4586), c4586, "child", "name", "CrossIndustryInvoice", "rsm"), c4586, "child", "name", "SupplyChainTradeTransaction", "rsm"), c4586, "child", "name", "IncludedSupplyChainTradeLineItem", "ram"), c4586, "child", "name", "SpecifiedTradeProduct", "ram"), c4586, "child", "name", "ManufacturerTradeParty", "ram"), c4586, "child", "name", "SpecifiedLegalOrganization", "ram"), c4586, "child", "name", "PostalTradeAddress", "ram"),
				RT.Empty()
			});
		}

		/// <summary>
		/// Calls XPath true(), so this assert holds for every context item it is given.
		/// </summary>
		[SpecialName]
		internal List<object> abiv(EvalContext c4587)
		{
			return RT.Call(c4587, "true");
		}

		/// <summary>
		/// Context for each manufacturer ram:SpecifiedTaxRegistration that passes abix. The
		/// predicate is cached in umq on first use.
		/// </summary>
		[SpecialName]
		internal List<object> abiw(EvalContext c4588)
		{
			return RT.Union(new List<object>[2]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4588), c4588, "child", "name", "CrossIndustryInvoice", "rsm"), c4588, "child", "name", "SupplyChainTradeTransaction", "rsm"), c4588, "child", "name", "IncludedSupplyChainTradeLineItem", "ram"), c4588, "child", "name", "SpecifiedTradeProduct", "ram"), c4588, "child", "name", "ManufacturerTradeParty", "ram"), c4588, "child", "name", "SpecifiedTaxRegistration", "ram", umq ?? (umq = nps.abix)),
				RT.Empty()
			});
		}

		[SpecialName]
		internal List<object> abix(EvalContext c4589)
		{
			bool a;
			// Tests VA first. If some ID carries schemeID VA, the result is false and the FC test
			// is never evaluated.
			if (RT.EBV(RT.Call(c4589, "not", RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c4589), c4589, "child", "name", "ID", "ram"), c4589, "attribute", "name", "schemeID", ""), RT.S("VA")))))
			{
				// Reached only when no schemeID equals VA. The result is then whether none equals
				// FC.
				a = RT.EBV(RT.Call(c4589, "not", RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c4589), c4589, "child", "name", "ID", "ram"), c4589, "attribute", "name", "schemeID", ""), RT.S("FC"))));
			}
			else
			{
				a = false;
			}
			return RT.B(a);
		}

		/// <summary>
		/// Also returns XPath true() for any context item.
		/// </summary>
		[SpecialName]
		internal List<object> abiy(EvalContext c4590)
		{
			return RT.Call(c4590, "true");
		}

		[SpecialName]
		internal List<object> abiz(EvalContext c4591)
		{
			return RT.Union(new List<object>[2]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4591), c4591, "child", "name", "CrossIndustryInvoice", "rsm"), c4591, "child", "name", "SupplyChainTradeTransaction", "rsm"), c4591, "child", "name", "IncludedSupplyChainTradeLineItem", "ram"), c4591, "child", "name", "SpecifiedTradeProduct", "ram"), c4591, "child", "name", "ManufacturerTradeParty", "ram"), c4591, "child", "name", "SpecifiedTaxRegistration", "ram", umt ?? (umt = nps.abja)),
				RT.Empty()
			});
		}

		/// <summary>
		/// Predicate: some child ram:ID has schemeID "FC". With general comparison, a match on any
		/// one of several IDs is enough.
		/// </summary>
		[SpecialName]
		internal List<object> abja(EvalContext c4592)
		{
			return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c4592), c4592, "child", "name", "ID", "ram"), c4592, "attribute", "name", "schemeID", ""), RT.S("FC"));
		}

		/// <summary>
		/// Asserts exactly one ram:ID child in the registration. A count of 0 or 2 fails.
		/// </summary>
		[SpecialName]
		internal List<object> abjb(EvalContext c4593)
		{
			return RT.Cmp("=", false, RT.Call(c4593, "count", RT.Axis(RT.Dot(c4593), c4593, "child", "name", "ID", "ram")), RT.I(decimal.One));
		}

		/// <summary>
		/// Context for the ram:ID elements inside the FC-filtered registrations, with the filter
		/// cached in umw.
		/// </summary>
		[SpecialName]
		internal List<object> abjc(EvalContext c4594)
		{
			return RT.Union(new List<object>[2]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4594), c4594, "child", "name", "CrossIndustryInvoice", "rsm"), c4594, "child", "name", "SupplyChainTradeTransaction", "rsm"), c4594, "child", "name", "IncludedSupplyChainTradeLineItem", "ram"), c4594, "child", "name", "SpecifiedTradeProduct", "ram"), c4594, "child", "name", "ManufacturerTradeParty", "ram"), c4594, "child", "name", "SpecifiedTaxRegistration", "ram", umw ?? (umw = nps.abjd)), c4594, "child", "name", "ID", "ram"),
				RT.Empty()
			});
		}

		/// <summary>
		/// Has the same FC predicate as abja, kept as its own method for this path.
		/// </summary>
		[SpecialName]
		internal List<object> abjd(EvalContext c4595)
		{
			return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c4595), c4595, "child", "name", "ID", "ram"), c4595, "attribute", "name", "schemeID", ""), RT.S("FC"));
		}

		/// <summary>
		/// Reads schemeID on each selected ID.
		/// </summary>
		[SpecialName]
		internal List<object> abje(EvalContext c4596)
		{
			return RT.Axis(RT.Dot(c4596), c4596, "attribute", "name", "schemeID", "");
		}

		[SpecialName]
		internal List<object> abjf(EvalContext c4597)
		{
			return RT.Union(new List<object>[2]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4597), c4597, "child", "name", "CrossIndustryInvoice", "rsm"), c4597, "child", "name", "SupplyChainTradeTransaction", "rsm"), c4597, "child", "name", "IncludedSupplyChainTradeLineItem", "ram"), c4597, "child", "name", "SpecifiedTradeProduct", "ram"), c4597, "child", "name", "ManufacturerTradeParty", "ram"), c4597, "child", "name", "SpecifiedTaxRegistration", "ram", umz ?? (umz = nps.abjg)),
				RT.Empty()
			});
		}

		/// <summary>
		/// Predicate: some child ram:ID has schemeID "VA".
		/// </summary>
		[SpecialName]
		internal List<object> abjg(EvalContext c4598)
		{
			return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c4598), c4598, "child", "name", "ID", "ram"), c4598, "attribute", "name", "schemeID", ""), RT.S("VA"));
		}

		/// <summary>
		/// Asserts exactly one ram:ID child in each VA registration.
		/// </summary>
		[SpecialName]
		internal List<object> abjh(EvalContext c4599)
		{
			return RT.Cmp("=", false, RT.Call(c4599, "count", RT.Axis(RT.Dot(c4599), c4599, "child", "name", "ID", "ram")), RT.I(decimal.One));
		}

		/// <summary>
		/// Context for the ram:ID elements inside the VA-filtered registrations, with the filter
		/// cached in unc.
		/// </summary>
		[SpecialName]
		internal List<object> abji(EvalContext c4600)
		{
			return RT.Union(new List<object>[2]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4600), c4600, "child", "name", "CrossIndustryInvoice", "rsm"), c4600, "child", "name", "SupplyChainTradeTransaction", "rsm"), c4600, "child", "name", "IncludedSupplyChainTradeLineItem", "ram"), c4600, "child", "name", "SpecifiedTradeProduct", "ram"), c4600, "child", "name", "ManufacturerTradeParty", "ram"), c4600, "child", "name", "SpecifiedTaxRegistration", "ram", unc ?? (unc = nps.abjj)), c4600, "child", "name", "ID", "ram"),
				RT.Empty()
			});
		}

		/// <summary>
		/// Has the same VA predicate as abjg, used only on the path in abji.
		/// </summary>
		[SpecialName]
		internal List<object> abjj(EvalContext c4601)
		{
			return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c4601), c4601, "child", "name", "ID", "ram"), c4601, "attribute", "name", "schemeID", ""), RT.S("VA"));
		}

		/// <summary>
		/// Reads schemeID on each selected ID.
		/// </summary>
		[SpecialName]
		internal List<object> abjk(EvalContext c4602)
		{
			return RT.Axis(RT.Dot(c4602), c4602, "attribute", "name", "schemeID", "");
		}

		/// <summary>
		/// Context for each manufacturer ram:URIUniversalCommunication element.
		/// </summary>
		[SpecialName]
		internal List<object> abjl(EvalContext c4603)
		{
			return RT.Union(new List<object>[2]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4603), c4603, "child", "name", "CrossIndustryInvoice", "rsm"), c4603, "child", "name", "SupplyChainTradeTransaction", "rsm"), c4603, "child", "name", "IncludedSupplyChainTradeLineItem", "ram"), c4603, "child", "name", "SpecifiedTradeProduct", "ram"), c4603, "child", "name", "ManufacturerTradeParty", "ram"), c4603, "child", "name", "URIUniversalCommunication", "ram"),
				RT.Empty()
			});
		}

		/// <summary>
		/// Asserts exactly one ram:URIID child under each URI communication.
		/// </summary>
		[SpecialName]
		internal List<object> abjm(EvalContext c4604)
		{
			return RT.Cmp("=", false, RT.Call(c4604, "count", RT.Axis(RT.Dot(c4604), c4604, "child", "name", "URIID", "ram")), RT.I(decimal.One));
		}

		/// <summary>
		/// Context for any ram:CompleteNumber under the manufacturer's URI communication.
		/// </summary>
		[SpecialName]
		internal List<object> abjn(EvalContext c4605)
		{
			return RT.Union(new List<object>[2]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4605), c4605, "child", "name", "CrossIndustryInvoice", "rsm"), c4605, "child", "name", "SupplyChainTradeTransaction", "rsm"), c4605, "child", "name", "IncludedSupplyChainTradeLineItem", "ram"), c4605, "child", "name", "SpecifiedTradeProduct", "ram"), c4605, "child", "name", "ManufacturerTradeParty", "ram"), c4605, "child", "name", "URIUniversalCommunication", "ram"), c4605, "child", "name", "CompleteNumber", "ram"),
				RT.Empty()
			});
		}

		/// <summary>
		/// Returns XPath true() for every context item.
		/// </summary>
		[SpecialName]
		internal List<object> abjo(EvalContext c4606)
		{
			return RT.Call(c4606, "true");
		}

		/// <summary>
		/// Context for each ram:URIID under URIUniversalCommunication.
		/// </summary>
		[SpecialName]
		internal List<object> abjp(EvalContext c4607)
		{
			return RT.Union(new List<object>[2]
			{
				RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4607), c4607, "child", "name", "CrossIndustryInvoice", "rsm"), c4607, "child", "name", "SupplyChainTradeTransaction", "rsm"), c4607, "child", "name", "IncludedSupplyChainTradeLineItem", "ram"), c4607, "child", "name", "SpecifiedTradeProduct", "ram"), c4607, "child", "name", "ManufacturerTradeParty", "ram"), c4607, "child", "name", "URIUniversalCommunication", "ram"), c4607, "child", "name", "URIID", "ram"),
				RT.Empty()
			});
		}

		/// <summary>
		/// Reads schemeID on each selected URIID.
		/// </summary>
		[SpecialName]
		internal List<object> abjq(EvalContext c4608)
		{
			return RT.Axis(RT.Dot(c4608), c4608, "attribute", "name", "schemeID", "");
		}

		/// <summary>
		/// Has the same schemeID read as abjq, as a separate method.
		/// </summary>
		[SpecialName]
		internal List<object> abjr(EvalContext c4609)
		{
			return RT.Axis(RT.Dot(c4609), c4609, "attribute", "name", "schemeID", "");
		}

		/// <summary>
		/// Code-list check for codeValue13 against list 13. A blank value passes, otherwise a
		/// matching enumeration is required.
		/// </summary>
		[SpecialName]
		internal List<object> abjs(EvalContext c4610)
		{
			bool a;
			if (!RT.EBV(RT.Cmp("=", false, RT.Call(c4610, "string-length", RT.Var(c4610, "codeValue13")), RT.I(decimal.Zero))))
			{
				List<object> obj = RT.Axis(RT.Filter(RT.Call(c4610, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), c4610), c4610, "child", "name", "codedb", "");
				EvalContext obj2 = c4610;
				string text = "child";
				string text2 = "name";
				string text3 = "cl";
				string text4 = "";
				XFunc[] obj3 = new XFunc[1];
				XFunc[] array = obj3;
				int num = 0;
				XFunc obj4;
				// Caches the cl predicate from nps.abjt in unm on the first call.
				if (unm != null)
				{
					obj4 = unm;
				}
				else
				{
					obj4 = nps.abjt;
					unm = obj4;
				}
				array[num] = obj4;
				List<object> obj5 = RT.Axis(obj, obj2, text, text2, text3, text4, obj3);
				EvalContext obj6 = c4610;
				string text5 = "child";
				string text6 = "name";
				string text7 = "enumeration";
				string text8 = "";
				XFunc[] obj7 = new XFunc[1];
				XFunc[] array2 = obj7;
				int num2 = 0;
				XFunc obj8;
				// Caches the enumeration predicate from nps.abju in unn on the first call.
				if (unn != null)
				{
					obj8 = unn;
				}
				else
				{
					obj8 = nps.abju;
					unn = obj8;
				}
				array2[num2] = obj8;
				// True only when list 13 has an enumeration that passes the value predicate.
				a = RT.EBV(RT.Axis(obj5, obj6, text5, text6, text7, text8, obj7));
			}
			else
			{
				a = true;
			}
			return RT.B(a);
		}

		/// <summary>
		/// Predicate for cl: the id attribute compares equal to the integer 13.
		/// </summary>
		[SpecialName]
		internal List<object> abjt(EvalContext c4611)
		{
			return RT.Cmp("=", false, RT.Axis(RT.Dot(c4611), c4611, "attribute", "name", "id", ""), RT.I(13m));
		}
	}
}
