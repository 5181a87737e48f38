/*
 * Evaluates pieces of XPath validation rules against a Cross Industry Invoice XML tree, covering
 * the ultimate ship-to party of each trade line's delivery and the documents referenced in each
 * line's settlement. Path methods build absolute selections from the document root through
 * rsm:CrossIndustryInvoice, rsm:SupplyChainTradeTransaction and
 * ram:IncludedSupplyChainTradeLineItem. The remaining methods work relative to the context's
 * current item: attribute selections, count tests, constant true results and code-list lookups.
 * Each code-list method reads a codeValueNN variable from the context and, only when it is
 * non-empty, searches FACTUR-X_EXTENDED_codedb.xml through two predicate methods whose XFunc
 * delegates are stored in static fields of ft once first built. Every method returns a
 * List<object> sequence, including the boolean ones.
 */
#pragma warning disable RCS1036, 1591

//warning CS1591: Fehlendes XML-Kommentar...
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Linq;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_EXTENDED : CompiledRuleSet
	{
		internal sealed partial class ft
		{
			/// <summary>
			/// Selects each ram:CountryID in the postal address of the ultimate ship-to party,
			/// across all line items at once; line items lacking any step of this path add nothing,
			/// so an invoice without such addresses gives an empty selection.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aavs(EvalContext context)
			{
				// Every step passes null as its predicate list, so nothing is filtered along the
				// way; the first two steps use the rsm prefix and all later steps use ram, and the
				// path is joined with an empty sequence in a union.
				return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "CountryID", "ram", null), RT.Empty() });
			}


			/// <summary>
			/// Hands back the current item itself as the value under test, for example a CountryID
			/// node from the selection above.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aavt(EvalContext context)
			{
				return RT.Dot(context);
			}


			/// <summary>
			/// Holds when codeValue10 is empty or occurs as an enumeration value in code list 10 of
			/// the code database file.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aavu(EvalContext context)
			{
				// string-length($codeValue10) = 0 or document('FACTUR-X_EXTENDED_codedb.xml')/codedb/cl[@id = 10]/enumeration[@value = $codeValue10]
				bool u;
				// The length test runs first, so the external document is read only for a
				// non-empty value: with codeValue10 = "" the length is 0 and u is true without a
				// lookup, while for "FR" the chain keeps cl elements passing aavv, then
				// enumeration elements passing aavw, and u is true when at least one survives; the
				// two predicate delegates are created on the first lookup and reused from ft.tzl
				// and ft.tzm afterwards.
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue10") }), RT.I(new decimal(0)))))
					u = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[] { ft.tzl != null ? ft.tzl : (ft.tzl = new XFunc(ft.nps.aavv)) }), context, "child", "name", "enumeration", "", new XFunc[] { ft.tzm != null ? ft.tzm : (ft.tzm = new XFunc(ft.nps.aavw)) }));
				else
					u = true;
				// Wraps the bool back into a sequence so the result has the same List<object>
				// shape as the path methods.
				return RT.B(u);
			}


			/// <summary>
			/// Predicate for codedb/cl: keeps a cl whose id attribute compares equal to the number
			/// 10; a cl without an id gives an empty attribute selection and is not kept.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aavv(EvalContext context)
			{
				// @id = 10
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(10L)));
			}


			/// <summary>
			/// Predicate for enumeration: keeps an entry whose value attribute equals codeValue10,
			/// read from the context at each test; several matching entries still count as one
			/// successful lookup.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aavw(EvalContext context)
			{
				// @value = $codeValue10
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue10"));
			}


			/// <summary>
			/// Selects the ram:PostcodeCode elements of the same ship-to postal addresses reached
			/// in aavs.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aavx(EvalContext context)
			{
				return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "PostcodeCode", "ram", null), RT.Empty() });
			}


			/// <summary>
			/// Selects the listID attribute of the current item; the selection is empty when the
			/// attribute is absent.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aavy(EvalContext context)
			{
				// @listID
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null);
			}


			/// <summary>
			/// Selects the listVersionID attribute of the current item, empty when it is absent.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aavz(EvalContext context)
			{
				// @listVersionID
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "listVersionID", "", null);
			}


			/// <summary>
			/// Selects the ram:ID of the legal organization given for the ultimate ship-to party,
			/// one step deeper than the party itself.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawa(EvalContext context)
			{
				return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty() });
			}


			/// <summary>
			/// Selects the schemeID attribute of the current item; an ID without it yields an empty
			/// selection.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawb(EvalContext context)
			{
				// @schemeID
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}


			/// <summary>
			/// Holds when codeValue12 is empty or is listed as an enumeration value in code list
			/// 12.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawc(EvalContext context)
			{
				// string-length($codeValue12) = 0 or document('FACTUR-X_EXTENDED_codedb.xml')/codedb/cl[@id = 12]/enumeration[@value = $codeValue12]
				bool u;
				// Same short-circuit as in aavu: an empty codeValue12 sets u to true and skips the
				// file, otherwise the lookup is filtered by aawd and aawe, whose delegates are
				// cached in ft.tzt and ft.tzu after the first non-empty call.
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue12") }), RT.I(new decimal(0)))))
					u = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[] { ft.tzt != null ? ft.tzt : (ft.tzt = new XFunc(ft.nps.aawd)) }), context, "child", "name", "enumeration", "", new XFunc[] { ft.tzu != null ? ft.tzu : (ft.tzu = new XFunc(ft.nps.aawe)) }));
				else
					u = true;
				// Returns the outcome as a one-item boolean sequence.
				return RT.B(u);
			}


			/// <summary>
			/// Keeps only the cl element whose id compares equal to 12.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawd(EvalContext context)
			{
				// @id = 12
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(12L)));
			}


			/// <summary>
			/// Keeps enumeration entries whose value attribute equals codeValue12.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawe(EvalContext context)
			{
				// @value = $codeValue12
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue12"));
			}


			/// <summary>
			/// Selects the postal address nested inside the ship-to party's legal organization, not
			/// the party's own PostalTradeAddress used by aavs and aavx.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawf(EvalContext context)
			{
				return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty() });
			}


			/// <summary>
			/// Yields true whatever the current item is, so a test built on it cannot fail.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawg(EvalContext context)
			{
				return RT.Call(context, "true", new System.Collections.Generic.List<object>[] { });
			}


			/// <summary>
			/// Stops at ram:SpecifiedTaxRegistration, six steps deep, so each tax registration of a
			/// ship-to party becomes a context node for the count test in aawi.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawh(EvalContext context)
			{
				return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null), RT.Empty() });
			}


			/// <summary>
			/// Demands exactly one ram:ID child of the current item: a registration with no ID
			/// gives count 0 and one with two IDs gives count 2, both false, while a single ID
			/// gives true.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawi(EvalContext context)
			{
				// count(ID) = 1
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null) }), RT.I(new decimal(1L)));
			}


			/// <summary>
			/// Selects the ram:ID inside each ship-to tax registration, one step below the nodes
			/// chosen by aawh.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawj(EvalContext context)
			{
				return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty() });
			}


			/// <summary>
			/// Selects the schemeID attribute of the current item, empty when it is absent.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawk(EvalContext context)
			{
				// @schemeID
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}


			/// <summary>
			/// Selects each ram:URIUniversalCommunication of the ultimate ship-to party, the parent
			/// of the URIID counted in aawm.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawl(EvalContext context)
			{
				return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null), RT.Empty() });
			}


			/// <summary>
			/// Demands exactly one ram:URIID child; for example a communication element holding
			/// only a CompleteNumber gives count 0 and the test is false.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawm(EvalContext context)
			{
				// count(URIID) = 1
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "URIID", "ram", null) }), RT.I(new decimal(1L)));
			}


			/// <summary>
			/// Selects ram:CompleteNumber under the ship-to party's URIUniversalCommunication.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawn(EvalContext context)
			{
				return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null), context, "child", "name", "CompleteNumber", "ram", null), RT.Empty() });
			}


			/// <summary>
			/// Constant true, independent of the current item.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawo(EvalContext context)
			{
				return RT.Call(context, "true", new System.Collections.Generic.List<object>[] { });
			}


			/// <summary>
			/// Selects ram:URIID under the ship-to party's URIUniversalCommunication.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawp(EvalContext context)
			{
				return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty() });
			}


			/// <summary>
			/// Selects the schemeID attribute of the current item.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawq(EvalContext context)
			{
				// @schemeID
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}


			/// <summary>
			/// Same selection as aawq, relative to whatever item the context holds when this method
			/// is evaluated.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawr(EvalContext context)
			{
				// @schemeID
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}


			/// <summary>
			/// Holds when codeValue13 is empty or appears as an enumeration value in code list 13.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aaws(EvalContext context)
			{
				// string-length($codeValue13) = 0 or document('FACTUR-X_EXTENDED_codedb.xml')/codedb/cl[@id = 13]/enumeration[@value = $codeValue13]
				bool u;
				// An empty codeValue13 sets u to true without reading the file; otherwise cl is
				// filtered by aawt and enumeration by aawu, with both delegates built once and
				// kept in ft.uaj and ft.uak.
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue13") }), RT.I(new decimal(0)))))
					u = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[] { ft.uaj != null ? ft.uaj : (ft.uaj = new XFunc(ft.nps.aawt)) }), context, "child", "name", "enumeration", "", new XFunc[] { ft.uak != null ? ft.uak : (ft.uak = new XFunc(ft.nps.aawu)) }));
				else
					u = true;
				// The bool goes back to the caller as a sequence holding one boolean.
				return RT.B(u);
			}


			/// <summary>
			/// Keeps only the cl element whose id compares equal to 13.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawt(EvalContext context)
			{
				// @id = 13
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(13L)));
			}


			/// <summary>
			/// Keeps enumeration entries whose value attribute equals codeValue13.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawu(EvalContext context)
			{
				// @value = $codeValue13
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue13"));
			}


			/// <summary>
			/// Selects each line item's ram:SpecifiedLineTradeSettlement, only four steps from the
			/// root, as the context for aaww.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawv(EvalContext context)
			{
				return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), RT.Empty() });
			}


			/// <summary>
			/// Allows at most one ram:InvoiceReferencedDocument: counts of 0 and 1 pass, while 2
			/// makes the comparison false.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aaww(EvalContext context)
			{
				// count(InvoiceReferencedDocument) &lt;= 1
				return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "InvoiceReferencedDocument", "ram", null) }), RT.I(new decimal(1L)));
			}


			/// <summary>
			/// Selects every ram:AdditionalReferencedDocument of every line settlement; a line may
			/// contribute several of them.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawx(EvalContext context)
			{
				return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "AdditionalReferencedDocument", "ram", null), RT.Empty() });
			}


			/// <summary>
			/// Requires exactly one ram:IssuerAssignedID child of the current item; a document with
			/// none or with two fails.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawy(EvalContext context)
			{
				// count(IssuerAssignedID) = 1
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "IssuerAssignedID", "ram", null) }), RT.I(new decimal(1L)));
			}


			/// <summary>
			/// Requires exactly one ram:TypeCode child; it is evaluated against the same current
			/// item as aawy and is independent of it, so a document can pass one count and fail the
			/// other.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aawz(EvalContext context)
			{
				// count(TypeCode) = 1
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null) }), RT.I(new decimal(1L)));
			}


			/// <summary>
			/// Selects ram:AttachmentBinaryObject under each line's additional referenced
			/// documents.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aaxa(EvalContext context)
			{
				return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "AdditionalReferencedDocument", "ram", null), context, "child", "name", "AttachmentBinaryObject", "ram", null), RT.Empty() });
			}


			/// <summary>
			/// Always true, whatever node is current.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aaxb(EvalContext context)
			{
				return RT.Call(context, "true", new System.Collections.Generic.List<object>[] { });
			}


			/// <summary>
			/// Selects ram:FormattedIssueDateTime under each line's additional referenced
			/// documents.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aaxc(EvalContext context)
			{
				return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "AdditionalReferencedDocument", "ram", null), context, "child", "name", "FormattedIssueDateTime", "ram", null), RT.Empty() });
			}


			/// <summary>
			/// Constant true, independent of the current item.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aaxd(EvalContext context)
			{
				return RT.Call(context, "true", new System.Collections.Generic.List<object>[] { });
			}


			/// <summary>
			/// Selects the ram:IssuerAssignedID elements whose count per document is checked by
			/// aawy.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aaxe(EvalContext context)
			{
				return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "AdditionalReferencedDocument", "ram", null), context, "child", "name", "IssuerAssignedID", "ram", null), RT.Empty() });
			}


			/// <summary>
			/// Selects the schemeID attribute of the current item, empty when it is absent.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aaxf(EvalContext context)
			{
				// @schemeID
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}


			/// <summary>
			/// Selects ram:LineID under each line's additional referenced documents.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aaxg(EvalContext context)
			{
				return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "AdditionalReferencedDocument", "ram", null), context, "child", "name", "LineID", "ram", null), RT.Empty() });
			}


			/// <summary>
			/// Yields true for any current item.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aaxh(EvalContext context)
			{
				return RT.Call(context, "true", new System.Collections.Generic.List<object>[] { });
			}


			/// <summary>
			/// Selects ram:Name under each line's additional referenced documents.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aaxi(EvalContext context)
			{
				return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "AdditionalReferencedDocument", "ram", null), context, "child", "name", "Name", "ram", null), RT.Empty() });
			}


			/// <summary>
			/// Constant true, independent of the current item.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aaxj(EvalContext context)
			{
				return RT.Call(context, "true", new System.Collections.Generic.List<object>[] { });
			}


			/// <summary>
			/// Selects ram:ReferenceTypeCode under each line's additional referenced documents.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aaxk(EvalContext context)
			{
				return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "AdditionalReferencedDocument", "ram", null), context, "child", "name", "ReferenceTypeCode", "ram", null), RT.Empty() });
			}


			/// <summary>
			/// Returns the current item unchanged as the value to test, for example a
			/// ReferenceTypeCode node from aaxk.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aaxl(EvalContext context)
			{
				return RT.Dot(context);
			}


			/// <summary>
			/// Holds when codeValue20 is empty or occurs as an enumeration value in code list 20.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aaxm(EvalContext context)
			{
				// string-length($codeValue20) = 0 or document('FACTUR-X_EXTENDED_codedb.xml')/codedb/cl[@id = 20]/enumeration[@value = $codeValue20]
				bool u;
				// For codeValue20 = "" the length is 0 and u becomes true with no file access; for
				// any other value the lookup runs with aaxn and aaxo as predicates, whose
				// delegates are cached in ft.ubd and ft.ube from the first use.
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue20") }), RT.I(new decimal(0)))))
					u = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[] { ft.ubd != null ? ft.ubd : (ft.ubd = new XFunc(ft.nps.aaxn)) }), context, "child", "name", "enumeration", "", new XFunc[] { ft.ube != null ? ft.ube : (ft.ube = new XFunc(ft.nps.aaxo)) }));
				else
					u = true;
				// Returns the result as a sequence holding one boolean.
				return RT.B(u);
			}


			/// <summary>
			/// Keeps only the cl element whose id compares equal to 20.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aaxn(EvalContext context)
			{
				// @id = 20
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(20L)));
			}


			/// <summary>
			/// Keeps enumeration entries whose value attribute equals codeValue20.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aaxo(EvalContext context)
			{
				// @value = $codeValue20
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue20"));
			}


			/// <summary>
			/// Selects ram:TypeCode under each line's additional referenced documents, the same
			/// elements counted per document in aawz.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aaxp(EvalContext context)
			{
				return RT.Union(new System.Collections.Generic.List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "AdditionalReferencedDocument", "ram", null), context, "child", "name", "TypeCode", "ram", null), RT.Empty() });
			}


			/// <summary>
			/// Passes the current item through unchanged, for example a TypeCode node from aaxp.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aaxq(EvalContext context)
			{
				return RT.Dot(context);
			}


			/// <summary>
			/// Holds when codeValue18 is empty or appears as an enumeration value in code list 18.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aaxr(EvalContext context)
			{
				// string-length($codeValue18) = 0 or document('FACTUR-X_EXTENDED_codedb.xml')/codedb/cl[@id = 18]/enumeration[@value = $codeValue18]
				bool u;
				// An empty codeValue18 makes u true before the file is touched; a non-empty value
				// is looked up with aaxs and aaxt as predicates, whose delegates are cached in
				// ft.ubj and ft.ubk after the first lookup.
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue18") }), RT.I(new decimal(0)))))
					u = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[] { ft.ubj != null ? ft.ubj : (ft.ubj = new XFunc(ft.nps.aaxs)) }), context, "child", "name", "enumeration", "", new XFunc[] { ft.ubk != null ? ft.ubk : (ft.ubk = new XFunc(ft.nps.aaxt)) }));
				else
					u = true;
				// The bool is returned as a one-item sequence, like the other code-list checks.
				return RT.B(u);
			}


			/// <summary>
			/// Keeps only the cl element whose id compares equal to 18.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aaxs(EvalContext context)
			{
				// @id = 18
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(18L)));
			}


			/// <summary>
			/// Keeps enumeration entries whose value attribute equals codeValue18, read from the
			/// context on each test.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> aaxt(EvalContext context)
			{
				// @value = $codeValue18
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue18"));
			}
		}
	}
}
