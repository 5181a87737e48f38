/*
 * Evaluates a set of compiled XPath-style expressions over an invoice XML tree in the rsm and ram
 * namespaces. Each expression is a method that takes an EvalContext and returns a List<object>
 * sequence. The largest, gvw, encodes a test that BasisAmount equals a rounded sum of line totals
 * plus one rounded sum of allowance-or-charge amounts minus another. The rest encode category-code
 * predicates, not(//...) checks, tax-registration existence tests and context-node selections.
 * Predicates attached to steps are XFunc delegates over eud methods; each is built on first use
 * and kept in a field such as frs, and these cached fields are the only state the methods share.
 */
using System.Linq;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_MINIMUM : CompiledRuleSet
	{
		internal sealed partial class fn
		{
			// Methods
			internal List<object> gvw(EvalContext ctx) {
				// The operator strings and argument arrays are staged in locals before the nested
				// calls. The whole method encodes BasisAmount = (A + B) - C, where each of A, B
				// and C has the form round(sum(...) * 10 * 10) div 100. The comparison itself is
				// assembled only in the return statement.
				string Text1 = "=";
				bool Text2 = false;
				// The left operand of the final comparison is the BasisAmount children of the
				// context node, not of the document root.
				List<object> Text3 = RT.Axis(RT.Dot(ctx), ctx, "child", "name", "BasisAmount", "ram", null);
				string Text4 = "-";
				string Text5 = "+";
				string Text6 = "div";
				EvalContext Text7 = ctx;
				string Text8 = "round";
				List<object>[] Text9 = new List<object>[1];
				List<object>[] Text10 = Text9;
				int Text11 = 0;
				string Text12 = "*";
				string Text13 = "*";
				EvalContext Text14 = ctx;
				string Text15 = "sum";
				List<object>[] Text16 = new List<object>[1];
				List<object>[] Text17 = Text16;
				int Text18 = 0;
				// Term A starts from the absolute path
				// /CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem,
				// so it covers every line item wherever the context node sits.
				List<object> Text19 = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
				EvalContext Text20 = ctx;
				string Text21 = "child";
				string Text22 = "name";
				string Text23 = "SpecifiedLineTradeSettlement";
				string Text24 = "ram";
				XFunc[] Text25 = new XFunc[1];
				XFunc[] Text26 = Text25;
				int Text27 = 0;
				XFunc Text28;
				// Lazy delegate cache: the XFunc over eud.gvx is built once, stored in frs and
				// reused on later calls. It becomes the step predicate in Text25.
				if (frs != null)
				{
					Text28 = frs;
				}
				else
				{
					Text28 = new XFunc(eud.gvx);
					frs = Text28;
				}
				Text26[Text27] = Text28;
				// The path for term A is line item / SpecifiedLineTradeSettlement[predicate] /
				// SpecifiedTradeSettlementLineMonetarySummation.
				List<object> Text29 = RT.Axis(RT.Axis(Text19, Text20, Text21, Text22, Text23, Text24, Text25), ctx, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
				EvalContext Text30 = ctx;
				XFunc Text31;
				// The eud.gvy delegate cached in frt goes to FilterStep on the monetary-summation
				// nodes, not into a step's predicate array.
				if (frt != null)
				{
					Text31 = frt;
				}
				else
				{
					Text31 = new XFunc(eud.gvy);
					frt = Text31;
				}
				// This fills the only slot of Text16, which the sum call on the next line reads as
				// its single argument, so this assignment has to come before that RT.Call.
				Text17[Text18] = RT.FilterStep(Text29, Text30, Text31, null);
				// This builds sum(...) * 10 * 10 into the slot of Text9, the argument of round.
				// Worked example, reading the names as XPath functions: a sum of 12.345 gives
				// round(1234.5), XPath round takes .5 upward to 1235, and the div 100 on the next
				// line yields 12.35. Read as XPath, sum of an empty sequence is 0, so a term with
				// no matching nodes adds 0.
				Text10[Text11] = RT.Arith(Text12, RT.Arith(Text13, RT.Call(Text14, Text15, Text16), RT.I(new decimal(10L))), RT.I(new decimal(10L)));
				// Term A is round(...) div 100, with the integer literals built as decimals.
				List<object> Text32 = RT.Arith(Text6, RT.Call(Text7, Text8, Text9), RT.I(new decimal(100L)));
				string Text33 = "div";
				EvalContext Text34 = ctx;
				string Text35 = "round";
				List<object>[] Text36 = new List<object>[1];
				List<object>[] Text37 = Text36;
				int Text38 = 0;
				string Text39 = "*";
				string Text40 = "*";
				EvalContext Text41 = ctx;
				string Text42 = "sum";
				List<object>[] Text43 = new List<object>[1];
				List<object>[] Text44 = Text43;
				int Text45 = 0;
				// Term B starts from
				// /CrossIndustryInvoice/SupplyChainTradeTransaction/ApplicableHeaderTradeSettlement
				// and selects its SpecifiedTradeAllowanceCharge children through the eud.gvz
				// predicate cached in fru.
				List<object> Text46 = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				EvalContext Text47 = ctx;
				string Text48 = "child";
				string Text49 = "name";
				string Text50 = "SpecifiedTradeAllowanceCharge";
				string Text51 = "ram";
				XFunc[] Text52 = new XFunc[1];
				XFunc[] Text53 = Text52;
				int Text54 = 0;
				XFunc Text55;
				if (fru != null)
				{
					Text55 = fru;
				}
				else
				{
					Text55 = new XFunc(eud.gvz);
					fru = Text55;
				}
				Text53[Text54] = Text55;
				List<object> Text56 = RT.Axis(Text46, Text47, Text48, Text49, Text50, Text51, Text52);
				EvalContext Text57 = ctx;
				XFunc Text58;
				// The eud.gwa delegate cached in frw is applied through FilterStep to the selected
				// allowance-or-charge nodes before they are summed.
				if (frw != null)
				{
					Text58 = frw;
				}
				else
				{
					Text58 = new XFunc(eud.gwa);
					frw = Text58;
				}
				Text44[Text45] = RT.FilterStep(Text56, Text57, Text58, null);
				Text37[Text38] = RT.Arith(Text39, RT.Arith(Text40, RT.Call(Text41, Text42, Text43), RT.I(new decimal(10L))), RT.I(new decimal(10L)));
				// Text59 holds A + B and becomes the left operand of the subtraction in the return
				// statement.
				List<object> Text59 = RT.Arith(Text5, Text32, RT.Arith(Text33, RT.Call(Text34, Text35, Text36), RT.I(new decimal(100L))));
				string Text60 = "div";
				EvalContext Text61 = ctx;
				string Text62 = "round";
				List<object>[] Text63 = new List<object>[1];
				List<object>[] Text64 = Text63;
				int Text65 = 0;
				string Text66 = "*";
				string Text67 = "*";
				EvalContext Text68 = ctx;
				string Text69 = "sum";
				List<object>[] Text70 = new List<object>[1];
				List<object>[] Text71 = Text70;
				int Text72 = 0;
				// Term C repeats the path of term B exactly but has its own cached delegates: frx
				// over eud.gwc for the step predicate and frz over eud.gwd for the filter step. B
				// and C therefore differ only through these delegates.
				List<object> Text73 = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				EvalContext Text74 = ctx;
				string Text75 = "child";
				string Text76 = "name";
				string Text77 = "SpecifiedTradeAllowanceCharge";
				string Text78 = "ram";
				XFunc[] Text79 = new XFunc[1];
				XFunc[] Text80 = Text79;
				int Text81 = 0;
				XFunc Text82;
				if (frx != null)
				{
					Text82 = frx;
				}
				else
				{
					Text82 = new XFunc(eud.gwc);
					frx = Text82;
				}
				Text80[Text81] = Text82;
				List<object> Text83 = RT.Axis(Text73, Text74, Text75, Text76, Text77, Text78, Text79);
				EvalContext Text84 = ctx;
				XFunc Text85;
				if (frz != null)
				{
					Text85 = frz;
				}
				else
				{
					Text85 = new XFunc(eud.gwd);
					frz = Text85;
				}
				Text71[Text72] = RT.FilterStep(Text83, Text84, Text85, null);
				Text64[Text65] = RT.Arith(Text66, RT.Arith(Text67, RT.Call(Text68, Text69, Text70), RT.I(new decimal(10L))), RT.I(new decimal(10L)));
				// Final shape: BasisAmount = (A + B) - C, with '=' and false passed to Cmp.
				return RT.Cmp(Text1, Text2, Text3, RT.Arith(Text4, Text59, RT.Arith(Text60, RT.Call(Text61, Text62, Text63), RT.I(new decimal(100L)))));
			}
			/// <summary>
			/// This predicate body encodes ApplicableTradeTax/CategoryCode = 'O', relative to the
			/// context node.
			/// </summary>
			internal List<object> gvx(EvalContext ctx) {
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
			}
			internal List<object> gvy(EvalContext ctx) {
				// This encodes xs:decimal(LineTotalAmount) on the context node. Under XPath
				// casting rules a non-numeric amount raises an error rather than yielding a value.
				return RT.Call(ctx, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "LineTotalAmount", "ram", null) });
			}
			internal List<object> gvz(EvalContext ctx) {
				bool Text1;
				// Short-circuit 'and': Indicator under ChargeIndicator is cast to xs:boolean and
				// compared with true(). Only when that holds is CategoryTradeTax/CategoryCode =
				// 'O' evaluated; otherwise the result is false and the tax category is never read.
				if (RT.EBV(RT.Cmp("=", false, RT.Cast(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), "xs:boolean", false, false), RT.Call(ctx, "true", new List<object>[0]))))
				{
					Text1 = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("O")));
				}
				else
				{
					Text1 = false;
				}
				// The C# bool is passed to RT.B to form the List<object> that the signature
				// requires.
				return RT.B(Text1);
			}
			internal List<object> gwa(EvalContext ctx) {
				// This encodes xs:decimal(ActualAmount[p]), where p is the delegate over eud.gwb
				// cached in frv. The single-slot argument array Text3 is filled through its alias
				// Text4 before the call in the return statement.
				EvalContext Text1 = ctx;
				string Text2 = "xs:decimal";
				List<object>[] Text3 = new List<object>[1];
				List<object>[] Text4 = Text3;
				int Text5 = 0;
				List<object> Text6 = RT.Dot(ctx);
				EvalContext Text7 = ctx;
				string Text8 = "child";
				string Text9 = "name";
				string Text10 = "ActualAmount";
				string Text11 = "ram";
				XFunc[] Text12 = new XFunc[1];
				XFunc[] Text13 = Text12;
				int Text14 = 0;
				XFunc Text15;
				if (frv != null)
				{
					Text15 = frv;
				}
				else
				{
					Text15 = new XFunc(eud.gwb);
					frv = Text15;
				}
				Text13[Text14] = Text15;
				Text4[Text5] = RT.Axis(Text6, Text7, Text8, Text9, Text10, Text11, Text12);
				return RT.Call(Text1, Text2, Text3);
			}
			internal List<object> gwb(EvalContext ctx) {
				// Returns the number 1. In XPath a numeric predicate selects by position, so a
				// predicate body of this form means [1] and keeps only the first matching child.
				return RT.I(decimal.One);
			}
			internal List<object> gwc(EvalContext ctx) {
				bool Text1;
				// This is the same short-circuit 'and' as gvz, but the cast Indicator must equal
				// false(). Example: Indicator 'false' with code 'O' gives true, while Indicator
				// 'true' gives false without the code being checked.
				if (RT.EBV(RT.Cmp("=", false, RT.Cast(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), "xs:boolean", false, false), RT.Call(ctx, "false", new List<object>[0]))))
				{
					Text1 = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("O")));
				}
				else
				{
					Text1 = false;
				}
				return RT.B(Text1);
			}
			internal List<object> gwd(EvalContext ctx) {
				// This has the same xs:decimal(ActualAmount[p]) shape as gwa, but uses its own
				// cache field fry and eud.gwe.
				EvalContext Text1 = ctx;
				string Text2 = "xs:decimal";
				List<object>[] Text3 = new List<object>[1];
				List<object>[] Text4 = Text3;
				int Text5 = 0;
				List<object> Text6 = RT.Dot(ctx);
				EvalContext Text7 = ctx;
				string Text8 = "child";
				string Text9 = "name";
				string Text10 = "ActualAmount";
				string Text11 = "ram";
				XFunc[] Text12 = new XFunc[1];
				XFunc[] Text13 = Text12;
				int Text14 = 0;
				XFunc Text15;
				if (fry != null)
				{
					Text15 = fry;
				}
				else
				{
					Text15 = new XFunc(eud.gwe);
					fry = Text15;
				}
				Text13[Text14] = Text15;
				Text4[Text5] = RT.Axis(Text6, Text7, Text8, Text9, Text10, Text11, Text12);
				return RT.Call(Text1, Text2, Text3);
			}
			internal List<object> gwe(EvalContext ctx) {
				// Returns 1, like gwb.
				return RT.I(decimal.One);
			}
			internal List<object> gwf(EvalContext ctx) {
				// This encodes CalculatedAmount = 0 on the context node, with the zero built as a
				// decimal.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CalculatedAmount", "ram", null), RT.I(decimal.Zero));
			}
			internal List<object> gwg(EvalContext ctx) {
				bool Text1;
				// Short-circuit 'or': an ExemptionReason child makes the result true at once.
				// Otherwise the result is whether an ExemptionReasonCode child exists, so a node
				// with neither gives false.
				if (!RT.EBV(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ExemptionReason", "ram", null)))
				{
					Text1 = RT.EBV(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ExemptionReasonCode", "ram", null));
				}
				else
				{
					Text1 = true;
				}
				return RT.B(Text1);
			}
			internal List<object> gwh(EvalContext ctx) {
				// This encodes not(//ApplicableTradeTax[p]) from the document root, where p is the
				// eud.gwi delegate cached in fsd. The descendant-or-self node step followed by a
				// child step is the expanded form of //. The result is true when no matching
				// element exists anywhere in the document.
				EvalContext Text1 = ctx;
				string Text2 = "not";
				List<object>[] Text3 = new List<object>[1];
				List<object>[] Text4 = Text3;
				int Text5 = 0;
				List<object> Text6 = RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null);
				EvalContext Text7 = ctx;
				string Text8 = "child";
				string Text9 = "name";
				string Text10 = "ApplicableTradeTax";
				string Text11 = "ram";
				XFunc[] Text12 = new XFunc[1];
				XFunc[] Text13 = Text12;
				int Text14 = 0;
				XFunc Text15;
				if (fsd != null)
				{
					Text15 = fsd;
				}
				else
				{
					Text15 = new XFunc(eud.gwi);
					fsd = Text15;
				}
				Text13[Text14] = Text15;
				Text4[Text5] = RT.Axis(Text6, Text7, Text8, Text9, Text10, Text11, Text12);
				return RT.Call(Text1, Text2, Text3);
			}
			internal List<object> gwi(EvalContext ctx) {
				// This encodes CategoryCode != 'O'. As an XPath general comparison it holds when
				// any CategoryCode child differs from 'O', and it is false when there is no
				// CategoryCode at all.
				return RT.Cmp("!=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
			}
			internal List<object> gwj(EvalContext ctx) {
				// Same as gwh, with its own cache field fsf and eud.gwk.
				EvalContext Text1 = ctx;
				string Text2 = "not";
				List<object>[] Text3 = new List<object>[1];
				List<object>[] Text4 = Text3;
				int Text5 = 0;
				List<object> Text6 = RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null);
				EvalContext Text7 = ctx;
				string Text8 = "child";
				string Text9 = "name";
				string Text10 = "ApplicableTradeTax";
				string Text11 = "ram";
				XFunc[] Text12 = new XFunc[1];
				XFunc[] Text13 = Text12;
				int Text14 = 0;
				XFunc Text15;
				if (fsf != null)
				{
					Text15 = fsf;
				}
				else
				{
					Text15 = new XFunc(eud.gwk);
					fsf = Text15;
				}
				Text13[Text14] = Text15;
				Text4[Text5] = RT.Axis(Text6, Text7, Text8, Text9, Text10, Text11, Text12);
				return RT.Call(Text1, Text2, Text3);
			}
			internal List<object> gwk(EvalContext ctx) {
				// Same CategoryCode != 'O' test as gwi.
				return RT.Cmp("!=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
			}
			internal List<object> gwl(EvalContext ctx) {
				// Same not(//...) form as gwh, but over CategoryTradeTax elements, using fsh and
				// eud.gwm.
				EvalContext Text1 = ctx;
				string Text2 = "not";
				List<object>[] Text3 = new List<object>[1];
				List<object>[] Text4 = Text3;
				int Text5 = 0;
				List<object> Text6 = RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null);
				EvalContext Text7 = ctx;
				string Text8 = "child";
				string Text9 = "name";
				string Text10 = "CategoryTradeTax";
				string Text11 = "ram";
				XFunc[] Text12 = new XFunc[1];
				XFunc[] Text13 = Text12;
				int Text14 = 0;
				XFunc Text15;
				if (fsh != null)
				{
					Text15 = fsh;
				}
				else
				{
					Text15 = new XFunc(eud.gwm);
					fsh = Text15;
				}
				Text13[Text14] = Text15;
				Text4[Text5] = RT.Axis(Text6, Text7, Text8, Text9, Text10, Text11, Text12);
				return RT.Call(Text1, Text2, Text3);
			}
			internal List<object> gwm(EvalContext ctx) {
				// Same CategoryCode != 'O' test as gwi.
				return RT.Cmp("!=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
			}
			internal List<object> gwn(EvalContext ctx) {
				// Repeats gwl, with fsj and eud.gwo.
				EvalContext Text1 = ctx;
				string Text2 = "not";
				List<object>[] Text3 = new List<object>[1];
				List<object>[] Text4 = Text3;
				int Text5 = 0;
				List<object> Text6 = RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null);
				EvalContext Text7 = ctx;
				string Text8 = "child";
				string Text9 = "name";
				string Text10 = "CategoryTradeTax";
				string Text11 = "ram";
				XFunc[] Text12 = new XFunc[1];
				XFunc[] Text13 = Text12;
				int Text14 = 0;
				XFunc Text15;
				if (fsj != null)
				{
					Text15 = fsj;
				}
				else
				{
					Text15 = new XFunc(eud.gwo);
					fsj = Text15;
				}
				Text13[Text14] = Text15;
				Text4[Text5] = RT.Axis(Text6, Text7, Text8, Text9, Text10, Text11, Text12);
				return RT.Call(Text1, Text2, Text3);
			}
			internal List<object> gwo(EvalContext ctx) {
				// Same CategoryCode != 'O' test as gwi.
				return RT.Cmp("!=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
			}
			internal List<object> gwp(EvalContext ctx) {
				// This builds a two-slot union. Slot 0 holds
				// //SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeSettlement/ApplicableTradeTax[p],
				// with p from eud.gwq via fsl, and slot 1 holds the empty sequence. Both slots
				// must be set before RT.Union reads the array.
				List<object>[] Text1 = new List<object>[2];
				List<object>[] Text2 = Text1;
				int Text3 = 0;
				List<object> Text4 = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
				EvalContext Text5 = ctx;
				string Text6 = "child";
				string Text7 = "name";
				string Text8 = "ApplicableTradeTax";
				string Text9 = "ram";
				XFunc[] Text10 = new XFunc[1];
				XFunc[] Text11 = Text10;
				int Text12 = 0;
				XFunc Text13;
				if (fsl != null)
				{
					Text13 = fsl;
				}
				else
				{
					Text13 = new XFunc(eud.gwq);
					fsl = Text13;
				}
				Text11[Text12] = Text13;
				Text2[Text3] = RT.Axis(Text4, Text5, Text6, Text7, Text8, Text9, Text10);
				Text1[1] = RT.Empty();
				return RT.Union(Text1);
			}
			internal List<object> gwq(EvalContext ctx) {
				// This encodes CategoryCode = 'E'.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("E"));
			}
			internal List<object> gwr(EvalContext ctx) {
				// Short-circuit 'or' of two existence tests on absolute paths under
				// ApplicableHeaderTradeAgreement. The first is the seller's
				// SpecifiedTaxRegistration/ID filtered by eud.gws (fsn); the second is the seller
				// tax representative's ID filtered by eud.gwt (fso). The second path is built only
				// when the first finds nothing.
				List<object> Text1 = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
				EvalContext Text2 = ctx;
				string Text3 = "child";
				string Text4 = "name";
				string Text5 = "ID";
				string Text6 = "ram";
				XFunc[] Text7 = new XFunc[1];
				XFunc[] Text8 = Text7;
				int Text9 = 0;
				XFunc Text10;
				if (fsn != null)
				{
					Text10 = fsn;
				}
				else
				{
					Text10 = new XFunc(eud.gws);
					fsn = Text10;
				}
				Text8[Text9] = Text10;
				bool Text11;
				if (!RT.EBV(RT.Axis(Text1, Text2, Text3, Text4, Text5, Text6, Text7)))
				{
					List<object> Text12 = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
					EvalContext Text13 = ctx;
					string Text14 = "child";
					string Text15 = "name";
					string Text16 = "ID";
					string Text17 = "ram";
					XFunc[] Text18 = new XFunc[1];
					XFunc[] Text19 = Text18;
					int Text20 = 0;
					XFunc Text21;
					if (fso != null)
					{
						Text21 = fso;
					}
					else
					{
						Text21 = new XFunc(eud.gwt);
						fso = Text21;
					}
					Text19[Text20] = Text21;
					Text11 = RT.EBV(RT.Axis(Text12, Text13, Text14, Text15, Text16, Text17, Text18));
				}
				else
				{
					Text11 = true;
				}
				return RT.B(Text11);
			}
			internal List<object> gws(EvalContext ctx) {
				// This compares the schemeID attribute with the two-item sequence ('VA', 'FC'). As
				// a general comparison it holds when schemeID equals either value, so 'FC' passes
				// here.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[]
				{
					RT.S("VA"),
					RT.S("FC")
				}));
			}
			internal List<object> gwt(EvalContext ctx) {
				// This accepts only schemeID 'VA'.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}
			internal List<object> gwu(EvalContext ctx) {
				// This encodes RateApplicablePercent = 0.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null), RT.I(decimal.Zero));
			}
			internal List<object> gwv(EvalContext ctx) {
				// Same union shape as gwp, selecting ApplicableTradeTax elements through eud.gww
				// cached in fsr.
				List<object>[] Text1 = new List<object>[2];
				List<object>[] Text2 = Text1;
				int Text3 = 0;
				List<object> Text4 = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
				EvalContext Text5 = ctx;
				string Text6 = "child";
				string Text7 = "name";
				string Text8 = "ApplicableTradeTax";
				string Text9 = "ram";
				XFunc[] Text10 = new XFunc[1];
				XFunc[] Text11 = Text10;
				int Text12 = 0;
				XFunc Text13;
				if (fsr != null)
				{
					Text13 = fsr;
				}
				else
				{
					Text13 = new XFunc(eud.gww);
					fsr = Text13;
				}
				Text11[Text12] = Text13;
				Text2[Text3] = RT.Axis(Text4, Text5, Text6, Text7, Text8, Text9, Text10);
				Text1[1] = RT.Empty();
				return RT.Union(Text1);
			}
			internal List<object> gww(EvalContext ctx) {
				// This encodes CategoryCode = 'G'.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
			}
			internal List<object> gwx(EvalContext ctx) {
				// This is like gwr but uses // paths, so a SellerTradeParty or
				// SellerTaxRepresentativeTradeParty anywhere in the document qualifies. Its
				// predicates are eud.gwy via fst and eud.gwz via fsu.
				List<object> Text1 = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
				EvalContext Text2 = ctx;
				string Text3 = "child";
				string Text4 = "name";
				string Text5 = "ID";
				string Text6 = "ram";
				XFunc[] Text7 = new XFunc[1];
				XFunc[] Text8 = Text7;
				int Text9 = 0;
				XFunc Text10;
				if (fst != null)
				{
					Text10 = fst;
				}
				else
				{
					Text10 = new XFunc(eud.gwy);
					fst = Text10;
				}
				Text8[Text9] = Text10;
				bool Text11;
				if (!RT.EBV(RT.Axis(Text1, Text2, Text3, Text4, Text5, Text6, Text7)))
				{
					List<object> Text12 = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
					EvalContext Text13 = ctx;
					string Text14 = "child";
					string Text15 = "name";
					string Text16 = "ID";
					string Text17 = "ram";
					XFunc[] Text18 = new XFunc[1];
					XFunc[] Text19 = Text18;
					int Text20 = 0;
					XFunc Text21;
					if (fsu != null)
					{
						Text21 = fsu;
					}
					else
					{
						Text21 = new XFunc(eud.gwz);
						fsu = Text21;
					}
					Text19[Text20] = Text21;
					Text11 = RT.EBV(RT.Axis(Text12, Text13, Text14, Text15, Text16, Text17, Text18));
				}
				else
				{
					Text11 = true;
				}
				return RT.B(Text11);
			}
			internal List<object> gwy(EvalContext ctx) {
				// This encodes schemeID = 'VA'.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}
			internal List<object> gwz(EvalContext ctx) {
				// This encodes schemeID = 'VA'.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}
			internal List<object> gxa(EvalContext ctx) {
				// This encodes RateApplicablePercent = 0, the same as gwu.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null), RT.I(decimal.Zero));
			}
			internal List<object> gxb(EvalContext ctx) {
				// Same union shape as gwp, with the predicate eud.gxc cached in fsx.
				List<object>[] Text1 = new List<object>[2];
				List<object>[] Text2 = Text1;
				int Text3 = 0;
				List<object> Text4 = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
				EvalContext Text5 = ctx;
				string Text6 = "child";
				string Text7 = "name";
				string Text8 = "ApplicableTradeTax";
				string Text9 = "ram";
				XFunc[] Text10 = new XFunc[1];
				XFunc[] Text11 = Text10;
				int Text12 = 0;
				XFunc Text13;
				if (fsx != null)
				{
					Text13 = fsx;
				}
				else
				{
					Text13 = new XFunc(eud.gxc);
					fsx = Text13;
				}
				Text11[Text12] = Text13;
				Text2[Text3] = RT.Axis(Text4, Text5, Text6, Text7, Text8, Text9, Text10);
				Text1[1] = RT.Empty();
				return RT.Union(Text1);
			}
			internal List<object> gxc(EvalContext ctx) {
				// This encodes CategoryCode = 'K'.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("K"));
			}
			internal List<object> gxd(EvalContext ctx) {
				// This encodes (seller ID[p] or representative ID[p]) and buyer ID[p], all on //
				// paths, with separate cached delegates fsz, fta and ftb. The
				// seller-or-representative result is computed first into true1, and the buyer path
				// is evaluated only when true1 holds. Example: if neither the seller nor the
				// representative has a matching ID, the result is false even when the buyer has
				// one.
				List<object> Text1 = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
				EvalContext Text2 = ctx;
				string Text3 = "child";
				string Text4 = "name";
				string Text5 = "ID";
				string Text6 = "ram";
				XFunc[] Text7 = new XFunc[1];
				XFunc[] Text8 = Text7;
				int Text9 = 0;
				XFunc Text10;
				if (fsz != null)
				{
					Text10 = fsz;
				}
				else
				{
					Text10 = new XFunc(eud.gxe);
					fsz = Text10;
				}
				Text8[Text9] = Text10;
				bool true1;
				if (!RT.EBV(RT.Axis(Text1, Text2, Text3, Text4, Text5, Text6, Text7)))
				{
					List<object> Text11 = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
					EvalContext Text12 = ctx;
					string Text13 = "child";
					string Text14 = "name";
					string Text15 = "ID";
					string Text16 = "ram";
					XFunc[] Text17 = new XFunc[1];
					XFunc[] Text18 = Text17;
					int Text19 = 0;
					XFunc Text20;
					if (fta != null)
					{
						Text20 = fta;
					}
					else
					{
						Text20 = new XFunc(eud.gxf);
						fta = Text20;
					}
					Text18[Text19] = Text20;
					true1 = RT.EBV(RT.Axis(Text11, Text12, Text13, Text14, Text15, Text16, Text17));
				}
				else
				{
					true1 = true;
				}
				bool Text21;
				if (RT.EBV(RT.B(true1)))
				{
					List<object> Text22 = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "BuyerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
					EvalContext Text23 = ctx;
					string Text24 = "child";
					string Text25 = "name";
					string Text26 = "ID";
					string Text27 = "ram";
					XFunc[] Text28 = new XFunc[1];
					XFunc[] Text29 = Text28;
					int Text30 = 0;
					XFunc Text31;
					if (ftb != null)
					{
						Text31 = ftb;
					}
					else
					{
						Text31 = new XFunc(eud.gxg);
						ftb = Text31;
					}
					Text29[Text30] = Text31;
					Text21 = RT.EBV(RT.Axis(Text22, Text23, Text24, Text25, Text26, Text27, Text28));
				}
				else
				{
					Text21 = false;
				}
				return RT.B(Text21);
			}
			internal List<object> gxe(EvalContext ctx) {
				// Same schemeID = 'VA' test as gwt.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}
			internal List<object> gxf(EvalContext ctx) {
				// Same schemeID = 'VA' test as gwt.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}
			internal List<object> gxg(EvalContext ctx) {
				// Same schemeID = 'VA' test as gwt.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}
			internal List<object> gxh(EvalContext ctx) {
				// This encodes RateApplicablePercent = 0.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null), RT.I(decimal.Zero));
			}
			internal List<object> gxi(EvalContext ctx) {
				// This is the union of the root's CrossIndustryInvoice children with the empty
				// sequence, so the result holds at most those children.
				return RT.Union(new List<object>[2]
				{
					RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null),
					RT.Empty()
				});
			}
		}
	}
}
