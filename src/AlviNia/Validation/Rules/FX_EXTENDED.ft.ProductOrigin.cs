/*
 * Each method here evaluates one compiled XPath-style expression against an EvalContext through RT
 * helpers and returns the resulting sequence as a List<object>. Some select nodes from the
 * document root, down through each invoice line item's SpecifiedTradeProduct to ModelID,
 * OriginTradeCountry, its ID, or SellerAssignedID. Others test the current node: its schemeID
 * attribute, whether it has exactly one ram:ID child, or whether its value attribute matches a
 * context variable. abkb checks $codeValue10 against an external code list, using abkc and abkd as
 * step predicates.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules
{
internal partial class FX_EXTENDED : CompiledRuleSet
{
    internal sealed partial class ft
    {
		[System.Runtime.CompilerServices.SpecialName]
		internal List<object> abju(EvalContext c4612) {
			return RT.Cmp("=", false, RT.Axis(RT.Dot(c4612), c4612, "attribute", "name", "value", ""), RT.Var(c4612, "codeValue13"));
		}
		[System.Runtime.CompilerServices.SpecialName]
		internal List<object> abjv(EvalContext c4613) {
			// The path starts at RT.Root, so only the context's document matters, not its current
			// node.
			return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4613), c4613, "child", "name", "CrossIndustryInvoice", "rsm"), c4613, "child", "name", "SupplyChainTradeTransaction", "rsm"), c4613, "child", "name", "IncludedSupplyChainTradeLineItem", "ram"), c4613, "child", "name", "SpecifiedTradeProduct", "ram"), c4613, "child", "name", "ModelID", "ram"), RT.Empty()});
		}
		[System.Runtime.CompilerServices.SpecialName]
		internal List<object> abjw(EvalContext c4614) {
			return RT.Axis(RT.Dot(c4614), c4614, "attribute", "name", "schemeID", "");
		}
		[System.Runtime.CompilerServices.SpecialName]
		internal List<object> abjx(EvalContext c4615) {
			return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4615), c4615, "child", "name", "CrossIndustryInvoice", "rsm"), c4615, "child", "name", "SupplyChainTradeTransaction", "rsm"), c4615, "child", "name", "IncludedSupplyChainTradeLineItem", "ram"), c4615, "child", "name", "SpecifiedTradeProduct", "ram"), c4615, "child", "name", "OriginTradeCountry", "ram"), RT.Empty()});
		}
		[System.Runtime.CompilerServices.SpecialName]
		internal List<object> abjy(EvalContext c4616) {
			// Counts the ram:ID children of the context node; one child passes, while none or two
			// fail.
			return RT.Cmp("=", false, RT.Call(c4616, "count", new List<object>[] {RT.Axis(RT.Dot(c4616), c4616, "child", "name", "ID", "ram")}), RT.I(1m));
		}
		[System.Runtime.CompilerServices.SpecialName]
		internal List<object> abjz(EvalContext c4617) {
			return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4617), c4617, "child", "name", "CrossIndustryInvoice", "rsm"), c4617, "child", "name", "SupplyChainTradeTransaction", "rsm"), c4617, "child", "name", "IncludedSupplyChainTradeLineItem", "ram"), c4617, "child", "name", "SpecifiedTradeProduct", "ram"), c4617, "child", "name", "OriginTradeCountry", "ram"), c4617, "child", "name", "ID", "ram"), RT.Empty()});
		}
		[System.Runtime.CompilerServices.SpecialName]
		internal List<object> abka(EvalContext c4618) {
			return RT.Dot(c4618);
		}
		[System.Runtime.CompilerServices.SpecialName]
		internal List<object> abkb(EvalContext c4619) {
			// The || short-circuits, so an empty $codeValue10 yields true without loading
			// FACTUR-X_EXTENDED_codedb.xml. Otherwise the value must appear as an enumeration
			// under codedb/cl. The predicate delegates are created on first use and cached in unv
			// and unw for later calls.
			return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c4619, "string-length", new List<object>[] {RT.Var(c4619, "codeValue10")}), RT.I(0m))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c4619, "document", new List<object>[] {RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c4619, null), c4619, "child", "name", "codedb", ""), c4619, "child", "name", "cl", "", new XFunc[] {unv ?? (unv = new XFunc(nps.abkc))}), c4619, "child", "name", "enumeration", "", new XFunc[] {unw ?? (unw = new XFunc(nps.abkd))})));
		}
		[System.Runtime.CompilerServices.SpecialName]
		internal List<object> abkc(EvalContext c4620) {
			// Compares the id attribute with the number 10, so this predicate selects the cl list
			// whose id is 10.
			return RT.Cmp("=", false, RT.Axis(RT.Dot(c4620), c4620, "attribute", "name", "id", ""), RT.I(10m));
		}
		[System.Runtime.CompilerServices.SpecialName]
		internal List<object> abkd(EvalContext c4621) {
			// Keeps an enumeration only if its value attribute equals $codeValue10.
			return RT.Cmp("=", false, RT.Axis(RT.Dot(c4621), c4621, "attribute", "name", "value", ""), RT.Var(c4621, "codeValue10"));
		}
		[System.Runtime.CompilerServices.SpecialName]
		internal List<object> abke(EvalContext c4622) {
			return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4622), c4622, "child", "name", "CrossIndustryInvoice", "rsm"), c4622, "child", "name", "SupplyChainTradeTransaction", "rsm"), c4622, "child", "name", "IncludedSupplyChainTradeLineItem", "ram"), c4622, "child", "name", "SpecifiedTradeProduct", "ram"), c4622, "child", "name", "SellerAssignedID", "ram"), RT.Empty()});
		}
		[System.Runtime.CompilerServices.SpecialName]
		internal List<object> abkf(EvalContext c4623) {
			// Same selection as abjw: the schemeID attribute of the context node.
			return RT.Axis(RT.Dot(c4623), c4623, "attribute", "name", "schemeID", "");
		}
    }
}
}
