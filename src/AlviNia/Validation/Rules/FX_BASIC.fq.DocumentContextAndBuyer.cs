/*
 * Holds the expressions for one group of invoice validation rules, written as nested calls that
 * spell out XPath-style paths, counts and comparisons over an XML document rooted at
 * rsm:CrossIndustryInvoice. Selector methods build a path from the document root to pick nodes.
 * Count tests are evaluated against a current node and compare how many children of a given name
 * it has with a fixed bound of one. Code-list tests look up a bound variable in the separate
 * document FACTUR-X_BASIC_codedb.xml, passing two predicate methods as XFunc delegates that are
 * cached in fields on first use. Every method takes the EvalContext it evaluates against and
 * returns its result as a List<object>.
 */
#pragma warning disable 108
#pragma warning disable 162
using AlviNia.Validation.Rules;
using AlviNia.Validation;
using System.Collections.Generic;
using System;
using System.Linq;
namespace AlviNia.Validation.Rules
{
#region Rules classes
	internal partial class FX_BASIC : CompiledRuleSet
	{
#pragma warning disable 219
		internal sealed partial class fq
		{
			/// <summary>
			/// Code-list test for codeValue3. It passes at once when string-length of the variable
			/// is 0, and because C# || short-circuits, the document call is then not evaluated at
			/// all. Otherwise it passes only if codedb holds a cl child whose id is 3 containing an
			/// enumeration whose value equals the variable. For example, with codeValue3 = "ABC"
			/// the path must reach an enumeration with value "ABC" under cl id 3.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mqw(EvalContext context)
			{
				// Both predicate delegates are created on the first evaluation and stored in kqn
				// and kqo, so later evaluations reuse the same instances. mqx narrows the cl step
				// by id and mqy narrows the enumeration step by value.
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]{ RT.Var(context, "codeValue3") }), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]{ RT.S("FACTUR-X_BASIC_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[]{ kqn != null ? kqn : kqn = new XFunc(fq.jpd.mqx) }), context, "child", "name", "enumeration", "", new XFunc[]{ kqo != null ? kqo : kqo = new XFunc(fq.jpd.mqy) })));
			}
			
			/// <summary>
			/// Predicate for the cl step of mqw: it keeps a cl element only when its id attribute
			/// compares equal to the numeric literal 3, so a cl with id 2 is dropped.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mqx(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(3L)));
			}
			
			/// <summary>
			/// Predicate for the enumeration step of mqw. It compares each enumeration's value
			/// attribute with the variable codeValue3 rather than a fixed string, so the result
			/// depends on that variable being bound in the context.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mqy(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue3"));
			}
			
			/// <summary>
			/// Selects ram:TypeCode under rsm:ExchangedDocument of the root CrossIndustryInvoice;
			/// if any step of the chain is absent, the path yields nothing. The empty second
			/// operand of the union adds nothing to the selection.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mqz(EvalContext context)
			{
				return RT.Union(new[]{ RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocument", "rsm", null), context, "child", "name", "TypeCode", "ram", null), RT.Empty() });
			}
			
			/// <summary>
			/// Returns the current node itself, the XPath '.', so whatever node the expression is
			/// evaluated on becomes its value.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mra(EvalContext context)
			{
				return RT.Dot(context);
			}
			
			/// <summary>
			/// Same code-list test shape as mqw, but for codeValue2 and the cl with id 2. An empty
			/// value passes; any other value must match an enumeration value in that list, with
			/// predicates cached in kqs and kqt.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mrb(EvalContext context)
			{
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]{ RT.Var(context, "codeValue2") }), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]{ RT.S("FACTUR-X_BASIC_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[]{ kqs != null ? kqs : kqs = new XFunc(fq.jpd.mrc) }), context, "child", "name", "enumeration", "", new XFunc[]{ kqt != null ? kqt : kqt = new XFunc(fq.jpd.mrd) })));
			}
			
			/// <summary>
			/// Keeps only the cl whose id is 2 for the lookup in mrb.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mrc(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(2L)));
			}
			
			/// <summary>
			/// Matches each enumeration value against codeValue2 for mrb. A value present only
			/// under another cl, say id 3, does not satisfy it, because mrc has already narrowed
			/// the lists.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mrd(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue2"));
			}
			
			/// <summary>
			/// Selects rsm:ExchangedDocumentContext directly under the root CrossIndustryInvoice.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mre(EvalContext context)
			{
				return RT.Union(new[]{ RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocumentContext", "rsm", null), RT.Empty() });
			}
			
			/// <summary>
			/// Allows at most one BusinessProcessSpecifiedDocumentContextParameter child: counts of
			/// 0 and 1 pass and 2 fails, so the element is optional but may not repeat.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mrf(EvalContext context)
			{
				return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]{ RT.Axis(RT.Dot(context), context, "child", "name", "BusinessProcessSpecifiedDocumentContextParameter", "ram", null) }), RT.I(decimal.One));
			}
			
			/// <summary>
			/// Requires exactly one GuidelineSpecifiedDocumentContextParameter child; unlike mrf, a
			/// count of 0 fails here just as a count of 2 does.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mrg(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]{ RT.Axis(RT.Dot(context), context, "child", "name", "GuidelineSpecifiedDocumentContextParameter", "ram", null) }), RT.I(decimal.One));
			}
			
			/// <summary>
			/// Selects each BusinessProcessSpecifiedDocumentContextParameter under
			/// ExchangedDocumentContext; when none is present, the selection is empty.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mrh(EvalContext context)
			{
				return RT.Union(new[]{ RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocumentContext", "rsm", null), context, "child", "name", "BusinessProcessSpecifiedDocumentContextParameter", "ram", null), RT.Empty() });
			}
			
			/// <summary>
			/// Requires exactly one ram:ID child of the current node, so counts of 0 and 2 both
			/// fail.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mri(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]{ RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null) }), RT.I(decimal.One));
			}
			
			/// <summary>
			/// Selects the ram:ID nodes of BusinessProcessSpecifiedDocumentContextParameter, one
			/// step deeper than mrh.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mrj(EvalContext context)
			{
				return RT.Union(new[]{ RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocumentContext", "rsm", null), context, "child", "name", "BusinessProcessSpecifiedDocumentContextParameter", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty() });
			}
			
			/// <summary>
			/// Returns the schemeID attribute of the current node; a node without that attribute
			/// yields an empty result.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mrk(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}
			
			/// <summary>
			/// Selects GuidelineSpecifiedDocumentContextParameter under ExchangedDocumentContext.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mrl(EvalContext context)
			{
				return RT.Union(new[]{ RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocumentContext", "rsm", null), context, "child", "name", "GuidelineSpecifiedDocumentContextParameter", "ram", null), RT.Empty() });
			}
			
			/// <summary>
			/// Same exactly-one ram:ID count as mri, applied to whatever node it is evaluated on.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mrm(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]{ RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null) }), RT.I(decimal.One));
			}
			
			/// <summary>
			/// Selects the ram:ID nodes under GuidelineSpecifiedDocumentContextParameter.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mrn(EvalContext context)
			{
				return RT.Union(new[]{ RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocumentContext", "rsm", null), context, "child", "name", "GuidelineSpecifiedDocumentContextParameter", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty() });
			}
			
			/// <summary>
			/// Returns the current node, as mra does.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mro(EvalContext context)
			{
				return RT.Dot(context);
			}
			
			/// <summary>
			/// Code-list test for codeValue1 against the cl with id 1, using delegates cached in
			/// krg and krh. It has the same empty-value pass and short-circuit as mqw.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mrp(EvalContext context)
			{
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]{ RT.Var(context, "codeValue1") }), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]{ RT.S("FACTUR-X_BASIC_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[]{ krg != null ? krg : krg = new XFunc(fq.jpd.mrq) }), context, "child", "name", "enumeration", "", new XFunc[]{ krh != null ? krh : krh = new XFunc(fq.jpd.mrr) })));
			}
			
			/// <summary>
			/// Keeps the cl whose id attribute equals the numeric literal 1 (decimal.One).
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mrq(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(decimal.One));
			}
			
			/// <summary>
			/// Compares each enumeration value with codeValue1 inside the cl chosen by mrq.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mrr(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue1"));
			}
			
			/// <summary>
			/// Returns the schemeID attribute of the current node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mrs(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}
			
			/// <summary>
			/// Selects rsm:SupplyChainTradeTransaction under the root CrossIndustryInvoice.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mrt(EvalContext context)
			{
				return RT.Union(new[]{ RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), RT.Empty() });
			}
			
			/// <summary>
			/// Requires at least one IncludedSupplyChainTradeLineItem child: a count of 0 fails,
			/// while 1 or more passes with no upper bound.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mru(EvalContext context)
			{
				return RT.Cmp(">=", false, RT.Call(context, "count", new List<object>[]{ RT.Axis(RT.Dot(context), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null) }), RT.I(decimal.One));
			}
			
			/// <summary>
			/// Selects BuyerOrderReferencedDocument inside ApplicableHeaderTradeAgreement of the
			/// trade transaction.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mrv(EvalContext context)
			{
				return RT.Union(new[]{ RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerOrderReferencedDocument", "ram", null), RT.Empty() });
			}
			
			/// <summary>
			/// Requires exactly one IssuerAssignedID child; a document reference carrying two IDs
			/// fails.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mrw(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]{ RT.Axis(RT.Dot(context), context, "child", "name", "IssuerAssignedID", "ram", null) }), RT.I(decimal.One));
			}
			
			/// <summary>
			/// Selects FormattedIssueDateTime under BuyerOrderReferencedDocument, five steps below
			/// the root.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mrx(EvalContext context)
			{
				return RT.Union(new[]{ RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerOrderReferencedDocument", "ram", null), context, "child", "name", "FormattedIssueDateTime", "ram", null), RT.Empty() });
			}
			
			/// <summary>
			/// Calls true() with no arguments, so the result does not depend on the node it is
			/// evaluated on.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mry(EvalContext context)
			{
				return RT.Call(context, "true", new List<object>[0]);
			}
			
			/// <summary>
			/// Selects IssuerAssignedID under BuyerOrderReferencedDocument.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mrz(EvalContext context)
			{
				return RT.Union(new[]{ RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerOrderReferencedDocument", "ram", null), context, "child", "name", "IssuerAssignedID", "ram", null), RT.Empty() });
			}
			
			/// <summary>
			/// Returns the schemeID attribute of the current node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> msa(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}
			
			/// <summary>
			/// Selects ram:BuyerTradeParty in the header trade agreement.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> msb(EvalContext context)
			{
				return RT.Union(new[]{ RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTradeParty", "ram", null), RT.Empty() });
			}
			
			/// <summary>
			/// Allows at most one ram:ID child of the current node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> msc(EvalContext context)
			{
				return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]{ RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null) }), RT.I(decimal.One));
			}
			
			/// <summary>
			/// Allows at most one GlobalID child. The counts in msc through msi differ only in the
			/// child name and in whether the bound is &lt;= 1 or = 1.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> msd(EvalContext context)
			{
				return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]{ RT.Axis(RT.Dot(context), context, "child", "name", "GlobalID", "ram", null) }), RT.I(decimal.One));
			}
			
			/// <summary>
			/// Requires exactly one Name child, so an absent name fails.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mse(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]{ RT.Axis(RT.Dot(context), context, "child", "name", "Name", "ram", null) }), RT.I(decimal.One));
			}
			
			/// <summary>
			/// Requires exactly one PostalTradeAddress child.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> msf(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]{ RT.Axis(RT.Dot(context), context, "child", "name", "PostalTradeAddress", "ram", null) }), RT.I(decimal.One));
			}
			
			/// <summary>
			/// Allows at most one URIUniversalCommunication child.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> msh(EvalContext context)
			{
				return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]{ RT.Axis(RT.Dot(context), context, "child", "name", "URIUniversalCommunication", "ram", null) }), RT.I(decimal.One));
			}
			
			/// <summary>
			/// Allows at most one SpecifiedTaxRegistration child; with 0 it passes and with 2 it
			/// fails.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> msi(EvalContext context)
			{
				return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]{ RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedTaxRegistration", "ram", null) }), RT.I(decimal.One));
			}
			
			/// <summary>
			/// Selects the GlobalID nodes of BuyerTradeParty.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> msj(EvalContext context)
			{
				return RT.Union(new[]{ RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "GlobalID", "ram", null), RT.Empty() });
			}
			
			/// <summary>
			/// Returns the schemeID attribute of the current node; msl below uses the same
			/// expression.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> msk(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}
			
			/// <summary>
			/// Returns the schemeID attribute of the current node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> msl(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}
			
			/// <summary>
			/// Code-list test for codeValue11 against the cl with id 11, caching its predicates in
			/// ksc and ksd. An empty value passes without the document lookup.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> msm(EvalContext context)
			{
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]{ RT.Var(context, "codeValue11") }), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]{ RT.S("FACTUR-X_BASIC_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[]{ ksc != null ? ksc : ksc = new XFunc(fq.jpd.msn) }), context, "child", "name", "enumeration", "", new XFunc[]{ ksd != null ? ksd : ksd = new XFunc(fq.jpd.mso) })));
			}
			
			/// <summary>
			/// Keeps the cl whose id equals 11.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> msn(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(11L)));
			}
			
			/// <summary>
			/// Compares each enumeration value with codeValue11.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mso(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue11"));
			}
			
			/// <summary>
			/// Selects the ram:ID nodes of BuyerTradeParty.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> msp(EvalContext context)
			{
				return RT.Union(new[]{ RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty() });
			}
			
			/// <summary>
			/// Returns the schemeID attribute of the current node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> msq(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}
			
			/// <summary>
			/// Selects PostalTradeAddress of BuyerTradeParty.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> msr(EvalContext context)
			{
				return RT.Union(new[]{ RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty() });
			}
			
			/// <summary>
			/// Requires exactly one CountryID child of the current node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mss(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]{ RT.Axis(RT.Dot(context), context, "child", "name", "CountryID", "ram", null) }), RT.I(decimal.One));
			}
			
			/// <summary>
			/// Allows at most one CountrySubDivisionName child.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mst(EvalContext context)
			{
				return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]{ RT.Axis(RT.Dot(context), context, "child", "name", "CountrySubDivisionName", "ram", null) }), RT.I(decimal.One));
			}
			
			/// <summary>
			/// Selects CountryID under the buyer's PostalTradeAddress, six steps below the root.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> msu(EvalContext context)
			{
				return RT.Union(new[]{ RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "CountryID", "ram", null), RT.Empty() });
			}
			
			/// <summary>
			/// Returns the current node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> msv(EvalContext context)
			{
				return RT.Dot(context);
			}
			
			/// <summary>
			/// Code-list test for codeValue13 against the cl with id 13, caching its predicates in
			/// ksm and ksn.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> msw(EvalContext context)
			{
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]{ RT.Var(context, "codeValue13") }), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]{ RT.S("FACTUR-X_BASIC_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[]{ ksm != null ? ksm : ksm = new XFunc(fq.jpd.msx) }), context, "child", "name", "enumeration", "", new XFunc[]{ ksn != null ? ksn : ksn = new XFunc(fq.jpd.msy) })));
			}
			
			/// <summary>
			/// Keeps the cl whose id equals 13.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> msx(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(13L)));
			}
			
			/// <summary>
			/// Compares each enumeration value with codeValue13.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> msy(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue13"));
			}
			
			/// <summary>
			/// Selects ram:ID under SpecifiedLegalOrganization of BuyerTradeParty.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> msz(EvalContext context)
			{
				return RT.Union(new[]{ RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty() });
			}
			
			/// <summary>
			/// Returns the schemeID attribute of the current node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mta(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}
			
			/// <summary>
			/// Code-list test for codeValue12 against the cl with id 12, caching its predicates in
			/// ksr and kss. An empty value passes at once.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mtb(EvalContext context)
			{
				return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]{ RT.Var(context, "codeValue12") }), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]{ RT.S("FACTUR-X_BASIC_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[]{ ksr != null ? ksr : ksr = new XFunc(fq.jpd.mtc) }), context, "child", "name", "enumeration", "", new XFunc[]{ kss != null ? kss : kss = new XFunc(fq.jpd.mtd) })));
			}
			
			/// <summary>
			/// Keeps the cl whose id equals 12.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mtc(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(12L)));
			}
			
			/// <summary>
			/// Compares each enumeration value with codeValue12.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mtd(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue12"));
			}
			
			/// <summary>
			/// Selects TradingBusinessName under SpecifiedLegalOrganization of BuyerTradeParty.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> mte(EvalContext context)
			{
				return RT.Union(new[]{ RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "TradingBusinessName", "ram", null), RT.Empty() });
			}
		}
	}
#pragma warning restore 219
#endregion
}
