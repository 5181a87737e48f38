/*
 * Evaluates XPath-style rule expressions over a Cross Industry Invoice to total and count tax
 * entries with category code E at a given rate, at header and line level. uur begins a chain of
 * variable bindings. Each method computes one value, binds it by name through RT.ForEach, and
 * evaluates the next method as the body: chargesAmountBT99ini, nbLineItems, nbLineItemsini,
 * nbAllowancesOrCharges, nbAllowancesOrChargesini, logisticChargeAmount, logisticChargeAmountini.
 * Predicates come in pairs: one also requires the normalized exemption reason code and text to
 * match, the other checks only category and rate. Each XFunc delegate is created on first use and
 * cached in a field of ft, so later evaluations reuse it.
 */
namespace AlviNia.Validation.Rules {
	using System.Collections.Generic;
	using System.Xml.XPath;
	using System.Xml.Schema;
	
	
	internal partial class FX_EXTENDED : CompiledRuleSet {
		
		internal sealed partial class ft {

			/// <summary>
			/// Predicate for one allowance/charge entry as the context node. It passes only for a
			/// charge (Indicator equal to true()) whose tax category is E, whose rate matches the
			/// variable rate, and whose normalized exemption reason code and text equal
			/// exempReasonCode and exempReasonText.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uuo(EvalContext c186) {
				bool a;
				// The four tests run in order, and each runs only if the one before it passed,
				// giving a chained "and". An entry whose Indicator is not true never has its tax
				// category, rate or reasons read.
				if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c186), c186, "child", "name", "ChargeIndicator", "ram", null), c186, "child", "name", "Indicator", "udt", null), RT.Call(c186, "true", new System.Collections.Generic.List<object>[0])))) {
					a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c186), c186, "child", "name", "CategoryTradeTax", "ram", null), c186, "child", "name", "CategoryCode", "ram", null), RT.S("E")));
				} else {
					a = false;
				}
				bool g;
				// The rate test hands the CategoryTradeTax children and the uup delegate to
				// RT.FilterStep, then compares that result with the rate variable.
				if (RT.EBV(RT.B(a))) {
					System.Collections.Generic.List<object> b = RT.Axis(RT.Dot(c186), c186, "child", "name", "CategoryTradeTax", "ram", null);
					EvalContext d = c186;
					XFunc e;
					// The uup delegate is built on the first evaluation and kept in nvx, so later
					// calls reuse it. Each delegate field used in this class follows the same lazy
					// pattern.
					if (nvx != null) {
						e = nvx;
					} else {
						e = new XFunc(nps.uup);
						nvx = e;
					}
					g = RT.EBV(RT.Cmp("=", false, RT.FilterStep(b, d, e, null), RT.Var(c186, "rate")));
				} else {
					g = false;
				}
				bool h;
				if (RT.EBV(RT.B(g))) {
					// normalize-space trims the element's text and collapses inner whitespace
					// before comparing. So a code written with padding, such as " VATEX ", still
					// equals the unpadded variable value.
					h = RT.EBV(RT.Cmp("=", false, RT.Call(c186, "normalize-space", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Dot(c186), c186, "child", "name", "CategoryTradeTax", "ram", null), c186, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(c186, "exempReasonCode")));
				} else {
					h = false;
				}
				bool i;
				if (RT.EBV(RT.B(h))) {
					i = RT.EBV(RT.Cmp("=", false, RT.Call(c186, "normalize-space", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Dot(c186), c186, "child", "name", "CategoryTradeTax", "ram", null), c186, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(c186, "exempReasonText")));
				} else {
					i = false;
				}
				return RT.B(i);
			}

			/// <summary>
			/// Converts the context node's RateApplicablePercent child to xs:decimal, so the rate
			/// comparison in uuo is numeric rather than textual.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uup(EvalContext c187) {
				return RT.Call(c187, "xs:decimal", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c187), c187, "child", "name", "RateApplicablePercent", "ram", null)});
			}

			/// <summary>
			/// Converts the context node's ActualAmount child to xs:decimal.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uuq(EvalContext c188) {
				return RT.Call(c188, "xs:decimal", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c188), c188, "child", "name", "ActualAmount", "ram", null)});
			}

			/// <summary>
			/// Computes xs:decimal(round(sum(amounts) * 100) div 100) over the header
			/// allowance/charge entries accepted by uus, binds it as chargesAmountBT99ini, and
			/// continues the chain with uuv. The amounts are ActualAmount values read through uuu.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uur(EvalContext c155) {
				EvalContext a = c155;
				string b = "chargesAmountBT99ini";
				System.Collections.Generic.List<object>[] c = new System.Collections.Generic.List<object>[1];
				System.Collections.Generic.List<object>[] d = c;
				int e = 0;
				string f = "div";
				string j = "round";
				System.Collections.Generic.List<object>[] k = new System.Collections.Generic.List<object>[1];
				System.Collections.Generic.List<object>[] l = k;
				int m = 0;
				string n = "*";
				string r = "sum";
				System.Collections.Generic.List<object>[] s = new System.Collections.Generic.List<object>[1];
				System.Collections.Generic.List<object>[] t = s;
				int u = 0;
				// Path from the document root: CrossIndustryInvoice, then
				// SupplyChainTradeTransaction, then ApplicableHeaderTradeSettlement.
				System.Collections.Generic.List<object> v = RT.Axis(RT.Axis(RT.Axis(RT.Root(c155), c155, "child", "name", "CrossIndustryInvoice", "rsm", null), c155, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c155, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				EvalContext w = c155;
				string x = "child";
				string y = "name";
				string z = "SpecifiedTradeAllowanceCharge";
				string aa = "ram";
				XFunc[] ab = new XFunc[1];
				XFunc[] ac = ab;
				int ad = 0;
				XFunc ae;
				if (nwb != null) {
					ae = nwb;
				} else {
					ae = new XFunc(nps.uus);
					nwb = ae;
				}
				// The one-element array ab (written through its alias ac) carries uus into the
				// axis step that selects the SpecifiedTradeAllowanceCharge children.
				ac[ad] = ae;
				System.Collections.Generic.List<object> af = RT.Axis(v, w, x, y, z, aa, ab);
				EvalContext ag = c155;
				XFunc ah;
				if (nwc != null) {
					ah = nwc;
				} else {
					ah = new XFunc(nps.uuu);
					nwc = ah;
				}
				// The argument arrays are declared outermost first but filled innermost first,
				// because each RT.Call reads the array filled just before it. This line fills s
				// (through its alias t) with the filtered entries and the uuu amount delegate.
				t[u] = RT.FilterStep(af, ag, ah, null);
				// The sum of the amounts times 100 goes into k through its alias l, ready for
				// round. With XPath sum, an empty selection gives 0, so the bound value becomes 0.
				l[m] = RT.Arith(n, RT.Call(c155, r, s), RT.I(new decimal(100L)));
				// round of that product divided by 100 keeps two decimals. This quotient goes into
				// c through its alias d.
				d[e] = RT.Arith(f, RT.Call(c155, j, k), RT.I(new decimal(100L)));
				// Example: amounts 10.005 and 2.339 sum to 12.344. Times 100 that is 1234.4, which
				// rounds to 1234, and dividing by 100 gives 12.34 as the bound decimal.
				System.Collections.Generic.List<object> ai = RT.Call(c155, "xs:decimal", c);
				XFunc aj;
				if (nxd != null) {
					aj = nxd;
				} else {
					aj = new XFunc(nps.uuv);
					nxd = aj;
				}
				// RT.ForEach receives the name, the value ai and the next body uuv. Whatever the
				// rest of the chain yields is what uur returns.
				return RT.ForEach(a, b, ai, aj);
			}

			/// <summary>
			/// Same charge filter as uuo up to the rate test, but without the exemption reason
			/// checks. It therefore accepts every entry uuo accepts and possibly more;
			/// chargesAmountBT99ini is summed with this looser filter.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uus(EvalContext c183) {
				bool a;
				if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c183), c183, "child", "name", "ChargeIndicator", "ram", null), c183, "child", "name", "Indicator", "udt", null), RT.Call(c183, "true", new System.Collections.Generic.List<object>[0])))) {
					a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c183), c183, "child", "name", "CategoryTradeTax", "ram", null), c183, "child", "name", "CategoryCode", "ram", null), RT.S("E")));
				} else {
					a = false;
				}
				bool g;
				if (RT.EBV(RT.B(a))) {
					System.Collections.Generic.List<object> b = RT.Axis(RT.Dot(c183), c183, "child", "name", "CategoryTradeTax", "ram", null);
					EvalContext c = c183;
					XFunc d;
					if (nwa != null) {
						d = nwa;
					} else {
						d = new XFunc(nps.uut);
						nwa = d;
					}
					g = RT.EBV(RT.Cmp("=", false, RT.FilterStep(b, c, d, null), RT.Var(c183, "rate")));
				} else {
					g = false;
				}
				return RT.B(g);
			}

			/// <summary>
			/// Reads RateApplicablePercent as xs:decimal for the rate test in uus.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uut(EvalContext c184) {
				return RT.Call(c184, "xs:decimal", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c184), c184, "child", "name", "RateApplicablePercent", "ram", null)});
			}

			/// <summary>
			/// Reads ActualAmount as xs:decimal. uur sums these values.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uuu(EvalContext c185) {
				return RT.Call(c185, "xs:decimal", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c185), c185, "child", "name", "ActualAmount", "ram", null)});
			}

			/// <summary>
			/// Counts the invoice line items accepted by uuw, converts the count to xs:decimal,
			/// binds it as nbLineItems and continues with uuy. No matching line gives a count of 0.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uuv(EvalContext c156) {
				EvalContext a = c156;
				string b = "nbLineItems";
				System.Collections.Generic.List<object>[] c = new System.Collections.Generic.List<object>[1];
				System.Collections.Generic.List<object>[] d = c;
				int e = 0;
				System.Collections.Generic.List<object>[] f = new System.Collections.Generic.List<object>[1];
				System.Collections.Generic.List<object>[] g = f;
				int h = 0;
				string i = "count";
				// Line items are IncludedSupplyChainTradeLineItem children of
				// SupplyChainTradeTransaction, so no header settlement step is involved here.
				System.Collections.Generic.List<object> j = RT.Axis(RT.Axis(RT.Root(c156), c156, "child", "name", "CrossIndustryInvoice", "rsm", null), c156, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
				EvalContext k = c156;
				string l = "child";
				string m = "name";
				string n = "IncludedSupplyChainTradeLineItem";
				string o = "ram";
				XFunc[] p = new XFunc[1];
				XFunc[] q = p;
				int r = 0;
				XFunc s;
				if (nwe != null) {
					s = nwe;
				} else {
					s = new XFunc(nps.uuw);
					nwe = s;
				}
				q[r] = s;
				g[h] = RT.Axis(j, k, l, m, n, o, p);
				// The count fills c through its alias d, and xs:decimal then turns that integer
				// count into a decimal.
				d[e] = RT.Call(c156, i, f);
				System.Collections.Generic.List<object> t = RT.Call(c156, "xs:decimal", c);
				XFunc u;
				if (nxc != null) {
					u = nxc;
				} else {
					u = new XFunc(nps.uuy);
					nxc = u;
				}
				return RT.ForEach(a, b, t, u);
			}

			/// <summary>
			/// Line item predicate with the same structure as uuo, but at line level. The status
			/// and tax data come from AssociatedDocumentLineDocument and
			/// SpecifiedLineTradeSettlement/ApplicableTradeTax instead of CategoryTradeTax.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uuw(EvalContext c181) {
				bool a;
				// Passes when LineStatusReasonCode is absent, since the not() call is then true
				// and the else branch sets true. It also passes when the code equals DETAIL; a
				// line with any other status code fails here.
				if (!RT.EBV(RT.Call(c181, "not", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Dot(c181), c181, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c181, "child", "name", "LineStatusReasonCode", "ram", null)}))) {
					a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c181), c181, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c181, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
				} else {
					a = true;
				}
				bool b;
				if (RT.EBV(RT.B(a))) {
					// The line's tax category must be E before its rate is compared.
					b = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c181), c181, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c181, "child", "name", "ApplicableTradeTax", "ram", null), c181, "child", "name", "CategoryCode", "ram", null), RT.S("E")));
				} else {
					b = false;
				}
				bool h;
				if (RT.EBV(RT.B(b))) {
					System.Collections.Generic.List<object> c = RT.Axis(RT.Axis(RT.Dot(c181), c181, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c181, "child", "name", "ApplicableTradeTax", "ram", null);
					EvalContext d = c181;
					XFunc e;
					if (nwd != null) {
						e = nwd;
					} else {
						e = new XFunc(nps.uux);
						nwd = e;
					}
					// The rate comparison uses uux, held in nwd, which converts
					// RateApplicablePercent of the line's ApplicableTradeTax to xs:decimal.
					h = RT.EBV(RT.Cmp("=", false, RT.FilterStep(c, d, e, null), RT.Var(c181, "rate")));
				} else {
					h = false;
				}
				bool i;
				if (RT.EBV(RT.B(h))) {
					i = RT.EBV(RT.Cmp("=", false, RT.Call(c181, "normalize-space", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Dot(c181), c181, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c181, "child", "name", "ApplicableTradeTax", "ram", null), c181, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(c181, "exempReasonCode")));
				} else {
					i = false;
				}
				bool j;
				if (RT.EBV(RT.B(i))) {
					// Last test: the normalized ExemptionReason text of the line tax must equal
					// exempReasonText.
					j = RT.EBV(RT.Cmp("=", false, RT.Call(c181, "normalize-space", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Dot(c181), c181, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c181, "child", "name", "ApplicableTradeTax", "ram", null), c181, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(c181, "exempReasonText")));
				} else {
					j = false;
				}
				return RT.B(j);
			}

			/// <summary>
			/// Reads the line tax RateApplicablePercent as xs:decimal for uuw.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uux(EvalContext c182) {
				return RT.Call(c182, "xs:decimal", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c182), c182, "child", "name", "RateApplicablePercent", "ram", null)});
			}

			/// <summary>
			/// Same count as uuv but filtered by uuz, and bound as nbLineItemsini. Because uuz
			/// drops the reason tests, this count is never smaller than nbLineItems. The chain
			/// continues with uvb.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uuy(EvalContext c157) {
				EvalContext a = c157;
				string b = "nbLineItemsini";
				System.Collections.Generic.List<object>[] c = new System.Collections.Generic.List<object>[1];
				System.Collections.Generic.List<object>[] d = c;
				int e = 0;
				System.Collections.Generic.List<object>[] f = new System.Collections.Generic.List<object>[1];
				System.Collections.Generic.List<object>[] g = f;
				int h = 0;
				string i = "count";
				System.Collections.Generic.List<object> j = RT.Axis(RT.Axis(RT.Root(c157), c157, "child", "name", "CrossIndustryInvoice", "rsm", null), c157, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
				EvalContext k = c157;
				string l = "child";
				string m = "name";
				string n = "IncludedSupplyChainTradeLineItem";
				string o = "ram";
				XFunc[] p = new XFunc[1];
				XFunc[] q = p;
				int r = 0;
				XFunc s;
				if (nwg != null) {
					s = nwg;
				} else {
					s = new XFunc(nps.uuz);
					nwg = s;
				}
				q[r] = s;
				g[h] = RT.Axis(j, k, l, m, n, o, p);
				d[e] = RT.Call(c157, i, f);
				System.Collections.Generic.List<object> t = RT.Call(c157, "xs:decimal", c);
				XFunc u;
				if (nxb != null) {
					u = nxb;
				} else {
					u = new XFunc(nps.uvb);
					nxb = u;
				}
				return RT.ForEach(a, b, t, u);
			}

			/// <summary>
			/// Keeps the status, category and rate tests of uuw but omits the exemption reason code
			/// and text comparisons.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uuz(EvalContext c179) {
				bool a;
				// As in uuw, a missing LineStatusReasonCode counts as accepted, and a present one
				// must equal DETAIL.
				if (!RT.EBV(RT.Call(c179, "not", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Dot(c179), c179, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c179, "child", "name", "LineStatusReasonCode", "ram", null)}))) {
					a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c179), c179, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c179, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
				} else {
					a = true;
				}
				bool b;
				if (RT.EBV(RT.B(a))) {
					b = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c179), c179, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c179, "child", "name", "ApplicableTradeTax", "ram", null), c179, "child", "name", "CategoryCode", "ram", null), RT.S("E")));
				} else {
					b = false;
				}
				bool h;
				if (RT.EBV(RT.B(b))) {
					System.Collections.Generic.List<object> c = RT.Axis(RT.Axis(RT.Dot(c179), c179, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c179, "child", "name", "ApplicableTradeTax", "ram", null);
					EvalContext d = c179;
					XFunc e;
					if (nwf != null) {
						e = nwf;
					} else {
						e = new XFunc(nps.uva);
						nwf = e;
					}
					h = RT.EBV(RT.Cmp("=", false, RT.FilterStep(c, d, e, null), RT.Var(c179, "rate")));
				} else {
					h = false;
				}
				return RT.B(h);
			}

			/// <summary>
			/// Reads the line tax RateApplicablePercent as xs:decimal for uuz.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uva(EvalContext c180) {
				return RT.Call(c180, "xs:decimal", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c180), c180, "child", "name", "RateApplicablePercent", "ram", null)});
			}

			/// <summary>
			/// Counts header allowance/charge entries accepted by uvc, binds the count as
			/// nbAllowancesOrCharges and continues with uve.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uvb(EvalContext c158) {
				EvalContext a = c158;
				string b = "nbAllowancesOrCharges";
				System.Collections.Generic.List<object>[] c = new System.Collections.Generic.List<object>[1];
				System.Collections.Generic.List<object>[] d = c;
				int e = 0;
				System.Collections.Generic.List<object>[] f = new System.Collections.Generic.List<object>[1];
				System.Collections.Generic.List<object>[] g = f;
				int h = 0;
				string i = "count";
				System.Collections.Generic.List<object> j = RT.Axis(RT.Axis(RT.Axis(RT.Root(c158), c158, "child", "name", "CrossIndustryInvoice", "rsm", null), c158, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c158, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				EvalContext k = c158;
				string l = "child";
				string m = "name";
				string n = "SpecifiedTradeAllowanceCharge";
				string o = "ram";
				XFunc[] p = new XFunc[1];
				XFunc[] q = p;
				int r = 0;
				XFunc s;
				if (nwi != null) {
					s = nwi;
				} else {
					s = new XFunc(nps.uvc);
					nwi = s;
				}
				q[r] = s;
				g[h] = RT.Axis(j, k, l, m, n, o, p);
				d[e] = RT.Call(c158, i, f);
				System.Collections.Generic.List<object> t = RT.Call(c158, "xs:decimal", c);
				XFunc u;
				if (nxa != null) {
					u = nxa;
				} else {
					u = new XFunc(nps.uve);
					nxa = u;
				}
				return RT.ForEach(a, b, t, u);
			}

			/// <summary>
			/// Unlike uuo and uus, this predicate has no ChargeIndicator test, so it accepts
			/// allowances and charges alike. It requires category E, the matching rate, and
			/// matching normalized reason code and text.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uvc(EvalContext c177) {
				bool f;
				// Each later test runs only if the one before it passed; a non-E entry stops at
				// this point.
				if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c177), c177, "child", "name", "CategoryTradeTax", "ram", null), c177, "child", "name", "CategoryCode", "ram", null), RT.S("E")))) {
					System.Collections.Generic.List<object> a = RT.Axis(RT.Dot(c177), c177, "child", "name", "CategoryTradeTax", "ram", null);
					EvalContext b = c177;
					XFunc c;
					if (nwh != null) {
						c = nwh;
					} else {
						c = new XFunc(nps.uvd);
						nwh = c;
					}
					f = RT.EBV(RT.Cmp("=", false, RT.FilterStep(a, b, c, null), RT.Var(c177, "rate")));
				} else {
					f = false;
				}
				bool g;
				if (RT.EBV(RT.B(f))) {
					g = RT.EBV(RT.Cmp("=", false, RT.Call(c177, "normalize-space", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Dot(c177), c177, "child", "name", "CategoryTradeTax", "ram", null), c177, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(c177, "exempReasonCode")));
				} else {
					g = false;
				}
				bool h;
				if (RT.EBV(RT.B(g))) {
					h = RT.EBV(RT.Cmp("=", false, RT.Call(c177, "normalize-space", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Dot(c177), c177, "child", "name", "CategoryTradeTax", "ram", null), c177, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(c177, "exempReasonText")));
				} else {
					h = false;
				}
				return RT.B(h);
			}

			/// <summary>
			/// Reads RateApplicablePercent as xs:decimal for uvc.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uvd(EvalContext c178) {
				return RT.Call(c178, "xs:decimal", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c178), c178, "child", "name", "RateApplicablePercent", "ram", null)});
			}

			/// <summary>
			/// Counts the same header entries filtered by uvf instead, binds the count as
			/// nbAllowancesOrChargesini and continues with uvh. The count is never smaller than
			/// nbAllowancesOrCharges, because uvf is uvc without the reason tests.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uve(EvalContext c159) {
				EvalContext a = c159;
				string b = "nbAllowancesOrChargesini";
				System.Collections.Generic.List<object>[] c = new System.Collections.Generic.List<object>[1];
				System.Collections.Generic.List<object>[] d = c;
				int e = 0;
				System.Collections.Generic.List<object>[] f = new System.Collections.Generic.List<object>[1];
				System.Collections.Generic.List<object>[] g = f;
				int h = 0;
				string i = "count";
				System.Collections.Generic.List<object> j = RT.Axis(RT.Axis(RT.Axis(RT.Root(c159), c159, "child", "name", "CrossIndustryInvoice", "rsm", null), c159, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c159, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				EvalContext k = c159;
				string l = "child";
				string m = "name";
				string n = "SpecifiedTradeAllowanceCharge";
				string o = "ram";
				XFunc[] p = new XFunc[1];
				XFunc[] q = p;
				int r = 0;
				XFunc s;
				if (nwk != null) {
					s = nwk;
				} else {
					s = new XFunc(nps.uvf);
					nwk = s;
				}
				q[r] = s;
				g[h] = RT.Axis(j, k, l, m, n, o, p);
				d[e] = RT.Call(c159, i, f);
				System.Collections.Generic.List<object> t = RT.Call(c159, "xs:decimal", c);
				XFunc u;
				if (nwz != null) {
					u = nwz;
				} else {
					u = new XFunc(nps.uvh);
					nwz = u;
				}
				return RT.ForEach(a, b, t, u);
			}

			/// <summary>
			/// Category E and rate match only, with no Indicator or exemption reason test.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uvf(EvalContext c175) {
				bool f;
				if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c175), c175, "child", "name", "CategoryTradeTax", "ram", null), c175, "child", "name", "CategoryCode", "ram", null), RT.S("E")))) {
					System.Collections.Generic.List<object> a = RT.Axis(RT.Dot(c175), c175, "child", "name", "CategoryTradeTax", "ram", null);
					EvalContext b = c175;
					XFunc c;
					if (nwj != null) {
						c = nwj;
					} else {
						c = new XFunc(nps.uvg);
						nwj = c;
					}
					f = RT.EBV(RT.Cmp("=", false, RT.FilterStep(a, b, c, null), RT.Var(c175, "rate")));
				} else {
					f = false;
				}
				return RT.B(f);
			}

			/// <summary>
			/// Reads RateApplicablePercent as xs:decimal for uvf.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uvg(EvalContext c176) {
				return RT.Call(c176, "xs:decimal", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c176), c176, "child", "name", "RateApplicablePercent", "ram", null)});
			}

			/// <summary>
			/// Same two-decimal rounding as uur, applied to SpecifiedLogisticsServiceCharge entries
			/// accepted by uvi. Their amounts are AppliedAmount values read through uvk. The result
			/// is bound as logisticChargeAmount, and the chain continues with uvl.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uvh(EvalContext c160) {
				EvalContext a = c160;
				string b = "logisticChargeAmount";
				System.Collections.Generic.List<object>[] c = new System.Collections.Generic.List<object>[1];
				System.Collections.Generic.List<object>[] d = c;
				int e = 0;
				string f = "div";
				string j = "round";
				System.Collections.Generic.List<object>[] k = new System.Collections.Generic.List<object>[1];
				System.Collections.Generic.List<object>[] l = k;
				int m = 0;
				string n = "*";
				string r = "sum";
				System.Collections.Generic.List<object>[] s = new System.Collections.Generic.List<object>[1];
				System.Collections.Generic.List<object>[] t = s;
				int u = 0;
				System.Collections.Generic.List<object> v = RT.Axis(RT.Axis(RT.Axis(RT.Root(c160), c160, "child", "name", "CrossIndustryInvoice", "rsm", null), c160, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c160, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				EvalContext w = c160;
				string x = "child";
				string y = "name";
				// Logistics charges are selected here instead of SpecifiedTradeAllowanceCharge.
				// Their tax data sits under AppliedTradeTax.
				string z = "SpecifiedLogisticsServiceCharge";
				string aa = "ram";
				XFunc[] ab = new XFunc[1];
				XFunc[] ac = ab;
				int ad = 0;
				XFunc ae;
				if (nwm != null) {
					ae = nwm;
				} else {
					ae = new XFunc(nps.uvi);
					nwm = ae;
				}
				ac[ad] = ae;
				System.Collections.Generic.List<object> af = RT.Axis(v, w, x, y, z, aa, ab);
				EvalContext ag = c160;
				XFunc ah;
				if (nwn != null) {
					ah = nwn;
				} else {
					ah = new XFunc(nps.uvk);
					nwn = ah;
				}
				t[u] = RT.FilterStep(af, ag, ah, null);
				// As in uur, the arrays fill innermost first: the filtered set goes into s, then
				// sum times 100 into k, then the rounded quotient into c.
				l[m] = RT.Arith(n, RT.Call(c160, r, s), RT.I(new decimal(100L)));
				d[e] = RT.Arith(f, RT.Call(c160, j, k), RT.I(new decimal(100L)));
				System.Collections.Generic.List<object> ai = RT.Call(c160, "xs:decimal", c);
				XFunc aj;
				if (nwy != null) {
					aj = nwy;
				} else {
					aj = new XFunc(nps.uvl);
					nwy = aj;
				}
				return RT.ForEach(a, b, ai, aj);
			}

			/// <summary>
			/// Predicate for a logistics charge: AppliedTradeTax category E, rate matching the rate
			/// variable, and normalized ExemptionReasonCode and ExemptionReason equal to
			/// exempReasonCode and exempReasonText. Each test runs only if the one before it
			/// passed.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uvi(EvalContext c172) {
				bool f;
				if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c172), c172, "child", "name", "AppliedTradeTax", "ram", null), c172, "child", "name", "CategoryCode", "ram", null), RT.S("E")))) {
					System.Collections.Generic.List<object> a = RT.Axis(RT.Dot(c172), c172, "child", "name", "AppliedTradeTax", "ram", null);
					EvalContext b = c172;
					XFunc c;
					if (nwl != null) {
						c = nwl;
					} else {
						c = new XFunc(nps.uvj);
						nwl = c;
					}
					f = RT.EBV(RT.Cmp("=", false, RT.FilterStep(a, b, c, null), RT.Var(c172, "rate")));
				} else {
					f = false;
				}
				bool g;
				if (RT.EBV(RT.B(f))) {
					g = RT.EBV(RT.Cmp("=", false, RT.Call(c172, "normalize-space", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Dot(c172), c172, "child", "name", "AppliedTradeTax", "ram", null), c172, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(c172, "exempReasonCode")));
				} else {
					g = false;
				}
				bool h;
				if (RT.EBV(RT.B(g))) {
					h = RT.EBV(RT.Cmp("=", false, RT.Call(c172, "normalize-space", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Dot(c172), c172, "child", "name", "AppliedTradeTax", "ram", null), c172, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(c172, "exempReasonText")));
				} else {
					h = false;
				}
				return RT.B(h);
			}

			/// <summary>
			/// Reads AppliedTradeTax RateApplicablePercent as xs:decimal for uvi.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uvj(EvalContext c173) {
				return RT.Call(c173, "xs:decimal", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c173), c173, "child", "name", "RateApplicablePercent", "ram", null)});
			}

			/// <summary>
			/// Reads AppliedAmount as xs:decimal. uvh sums these values.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uvk(EvalContext c174) {
				return RT.Call(c174, "xs:decimal", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c174), c174, "child", "name", "AppliedAmount", "ram", null)});
			}

			/// <summary>
			/// Repeats the logistics total of uvh, using uvm as the filter and uvo for amounts. The
			/// rounded sum is bound as logisticChargeAmountini, and uvp is the next body in the
			/// chain.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> uvl(EvalContext c161) {
				EvalContext a = c161;
				string b = "logisticChargeAmountini";
				System.Collections.Generic.List<object>[] c = new System.Collections.Generic.List<object>[1];
				System.Collections.Generic.List<object>[] d = c;
				int e = 0;
				string f = "div";
				string j = "round";
				System.Collections.Generic.List<object>[] k = new System.Collections.Generic.List<object>[1];
				System.Collections.Generic.List<object>[] l = k;
				int m = 0;
				string n = "*";
				string r = "sum";
				System.Collections.Generic.List<object>[] s = new System.Collections.Generic.List<object>[1];
				System.Collections.Generic.List<object>[] t = s;
				int u = 0;
				System.Collections.Generic.List<object> v = RT.Axis(RT.Axis(RT.Axis(RT.Root(c161), c161, "child", "name", "CrossIndustryInvoice", "rsm", null), c161, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c161, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				EvalContext w = c161;
				string x = "child";
				string y = "name";
				string z = "SpecifiedLogisticsServiceCharge";
				string aa = "ram";
				XFunc[] ab = new XFunc[1];
				XFunc[] ac = ab;
				int ad = 0;
				XFunc ae;
				if (nwp != null) {
					ae = nwp;
				} else {
					ae = new XFunc(nps.uvm);
					nwp = ae;
				}
				ac[ad] = ae;
				System.Collections.Generic.List<object> af = RT.Axis(v, w, x, y, z, aa, ab);
				EvalContext ag = c161;
				XFunc ah;
				if (nwq != null) {
					ah = nwq;
				} else {
					ah = new XFunc(nps.uvo);
					nwq = ah;
				}
				t[u] = RT.FilterStep(af, ag, ah, null);
				l[m] = RT.Arith(n, RT.Call(c161, r, s), RT.I(new decimal(100L)));
				d[e] = RT.Arith(f, RT.Call(c161, j, k), RT.I(new decimal(100L)));
				System.Collections.Generic.List<object> ai = RT.Call(c161, "xs:decimal", c);
				XFunc aj;
				if (nwx != null) {
					aj = nwx;
				} else {
					aj = new XFunc(nps.uvp);
					nwx = aj;
				}
				// Returns the result of RT.ForEach for logisticChargeAmountini with body uvp,
				// which is cached in nwx.
				return RT.ForEach(a, b, ai, aj);
			}
		}
	}
}
