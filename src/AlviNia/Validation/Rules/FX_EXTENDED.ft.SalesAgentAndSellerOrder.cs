/*
 * Compiled XPath expressions that check an invoice's sales agent party, seller order reference and
 * seller tax representative party. Each method takes an EvalContext and returns a sequence as
 * List<object>. Path methods start at RT.Root and step down named child elements, from
 * CrossIndustryInvoice to the element in question. Test methods start from the context item
 * (RT.Dot) and count children, select an attribute or return true(). Four methods check a
 * variable's code against lists in FACTUR-X_EXTENDED_codedb.xml, using predicate methods wrapped
 * in XFunc delegates that are created on first use and kept in static fields of ft.
 */
using System;
using System.Collections.Generic;
using AlviNia.Validation;
namespace AlviNia.Validation.Rules {
	internal partial class FX_EXTENDED : AlviNia.Validation.CompiledRuleSet {
		
		internal sealed partial class ft {
			
			/// <summary>
			/// Selects the listID attribute of the context node. If the attribute is absent, the
			/// result is an empty sequence, not an empty string.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> xzj(EvalContext c2314) {
				return RT.Axis(RT.Dot(c2314), c2314, "attribute", "name", "listID", "", null);
			}
			
			/// <summary>
			/// Selects the listVersionID attribute of the context node, or an empty sequence when
			/// the node has none.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> xzk(EvalContext c2315) {
				return RT.Axis(RT.Dot(c2315), c2315, "attribute", "name", "listVersionID", "", null);
			}
			
			/// <summary>
			/// Walks from the document root through CrossIndustryInvoice,
			/// SupplyChainTradeTransaction, ApplicableHeaderTradeAgreement, SalesAgentTradeParty
			/// and SpecifiedLegalOrganization to their ID children. Each step runs on every node
			/// the step before found, so two SalesAgentTradeParty elements give the IDs of both.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> xzl(EvalContext c2316) {
				// The union with RT.Empty() adds no nodes, so the result is the path's matches
				// alone. If any step matches nothing, the whole result is empty.
				return RT.Union(new System.Collections.Generic.List<object>[] {
						RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2316), c2316, "child", "name", "CrossIndustryInvoice", "rsm", null), c2316, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2316, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2316, "child", "name", "SalesAgentTradeParty", "ram", null), c2316, "child", "name", "SpecifiedLegalOrganization", "ram", null), c2316, "child", "name", "ID", "ram", null), 
						RT.Empty()});
			}
			
			/// <summary>
			/// Selects the schemeID attribute of the context node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> xzm(EvalContext c2317) {
				return RT.Axis(RT.Dot(c2317), c2317, "attribute", "name", "schemeID", "", null);
			}
			
			/// <summary>
			/// Code-list test for variable codeValue12. It passes when the variable is an empty
			/// string. Otherwise it passes only when the code database has a cl element with id 12
			/// holding an enumeration whose value equals the variable.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> xzn(EvalContext c2318) {
				bool u;
				// A string-length of 0 skips the lookup: "" has length 0, so u becomes true and
				// the code database is never loaded. A code such as "AB" has length 2 and goes on
				// to the lookup.
				if (!(RT.EBV(RT.Cmp("=", false, RT.Call(c2318, "string-length", new System.Collections.Generic.List<object>[] {
								RT.Var(c2318, "codeValue12")}), RT.I(0M))))) {
					// Loads FACTUR-X_EXTENDED_codedb.xml through the document function and steps
					// to its codedb children. RT.Filter gets null as its predicate list here.
					System.Collections.Generic.List<object> a = RT.Axis(RT.Filter(RT.Call(c2318, "document", new System.Collections.Generic.List<object>[] {
									   RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c2318, null), c2318, "child", "name", "codedb", "", null);
					// b through g are the arguments of the RT.Axis call that builds k: the
					// context, the child axis, a name test for cl with no prefix, and a one-slot
					// predicate array.
					EvalContext b = c2318;
					string c = "child";
					string d = "name";
					string e = "cl";
					string f = "";
					// h is the same array as g, so writing h[i] fills the predicate slot that
					// RT.Axis later reads through g.
					XFunc[] g = new XFunc[1];
					XFunc[] h = g;
					int i = 0;
					XFunc j;
					// The delegate for nps.xzo is created on the first call and stored in rbt.
					// Later calls reuse it instead of allocating a new XFunc.
					if ((AlviNia.Validation.Rules.FX_EXTENDED.ft.rbt != null)) {
						j = AlviNia.Validation.Rules.FX_EXTENDED.ft.rbt;
					}
					else {
						j = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.xzo);
						AlviNia.Validation.Rules.FX_EXTENDED.ft.rbt = j;
					}
					h[i] = j;
					// k holds every cl child of codedb that passes the xzo predicate, that is,
					// whose id attribute equals 12.
					System.Collections.Generic.List<object> k = RT.Axis(a, b, c, d, e, f, g);
					// l through q repeat the same argument pattern for the enumeration step. r is
					// the same array as q, and its one predicate is cached in rbu.
					EvalContext l = c2318;
					string m = "child";
					string n = "name";
					string o = "enumeration";
					string p = "";
					XFunc[] q = new XFunc[1];
					XFunc[] r = q;
					int s = 0;
					XFunc t;
					if ((AlviNia.Validation.Rules.FX_EXTENDED.ft.rbu != null)) {
						t = AlviNia.Validation.Rules.FX_EXTENDED.ft.rbu;
					}
					else {
						t = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.xzp);
						AlviNia.Validation.Rules.FX_EXTENDED.ft.rbu = t;
					}
					r[s] = t;
					// The EBV of the enumeration nodes is true when at least one of them matched.
					// A value listed once or twice under list 12 passes; a value not listed there
					// fails.
					u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
				}
				else {
					// Empty code value: the test passes without touching the code database.
					u = true;
				}
				// RT.B wraps the boolean back into a sequence so the result has the same
				// List<object> shape as every other method here.
				return RT.B(u);
			}
			
			/// <summary>
			/// Predicate for cl elements. It keeps those whose id attribute compares equal to the
			/// number 12.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> xzo(EvalContext c2319) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c2319), c2319, "attribute", "name", "id", "", null), RT.I(12M));
			}
			
			/// <summary>
			/// Predicate for enumeration elements. It keeps those whose value attribute equals
			/// variable codeValue12, looked up through the predicate's own context.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> xzp(EvalContext c2320) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c2320), c2320, "attribute", "name", "value", "", null), RT.Var(c2320, "codeValue12"));
			}
			
			/// <summary>
			/// Selects the PostalTradeAddress elements under the sales agent's
			/// SpecifiedLegalOrganization, six steps below the document root.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> xzq(EvalContext c2321) {
				return RT.Union(new System.Collections.Generic.List<object>[] {
						RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2321), c2321, "child", "name", "CrossIndustryInvoice", "rsm", null), c2321, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2321, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2321, "child", "name", "SalesAgentTradeParty", "ram", null), c2321, "child", "name", "SpecifiedLegalOrganization", "ram", null), c2321, "child", "name", "PostalTradeAddress", "ram", null), 
						RT.Empty()});
			}
			
			/// <summary>
			/// Passes only when the context node has exactly one ram:CountryID child. A count of 0
			/// fails, and so does a count of 2.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> xzr(EvalContext c2322) {
				return RT.Cmp("=", false, RT.Call(c2322, "count", new System.Collections.Generic.List<object>[] {
							RT.Axis(RT.Dot(c2322), c2322, "child", "name", "CountryID", "ram", null)}), RT.I(1M));
			}
			
			/// <summary>
			/// Passes when the context node has at most one CountrySubDivisionName child, so a
			/// missing one is accepted and two are not.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> xzs(EvalContext c2323) {
				return RT.Cmp("<=", false, RT.Call(c2323, "count", new System.Collections.Generic.List<object>[] {
							RT.Axis(RT.Dot(c2323), c2323, "child", "name", "CountrySubDivisionName", "ram", null)}), RT.I(1M));
			}
			
			/// <summary>
			/// Selects the CountryID elements of the sales agent's legal organization address.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> xzt(EvalContext c2324) {
				return RT.Union(new System.Collections.Generic.List<object>[] {
						RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2324), c2324, "child", "name", "CrossIndustryInvoice", "rsm", null), c2324, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2324, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2324, "child", "name", "SalesAgentTradeParty", "ram", null), c2324, "child", "name", "SpecifiedLegalOrganization", "ram", null), c2324, "child", "name", "PostalTradeAddress", "ram", null), c2324, "child", "name", "CountryID", "ram", null), 
						RT.Empty()});
			}
			
			/// <summary>
			/// Returns the context item itself, so the node being checked is the value produced.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> xzu(EvalContext c2325) {
				return RT.Dot(c2325);
			}
			
			/// <summary>
			/// Same code-list test as xzn, but for variable codeValue10 and the cl element with id
			/// 10. Its predicate delegates are cached in rcb and rcc.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> xzv(EvalContext c2326) {
				bool u;
				// An empty codeValue10 makes the test pass at once, without reading the code
				// database.
				if (!(RT.EBV(RT.Cmp("=", false, RT.Call(c2326, "string-length", new System.Collections.Generic.List<object>[] {
								RT.Var(c2326, "codeValue10")}), RT.I(0M))))) {
					System.Collections.Generic.List<object> a = RT.Axis(RT.Filter(RT.Call(c2326, "document", new System.Collections.Generic.List<object>[] {
									   RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c2326, null), c2326, "child", "name", "codedb", "", null);
					EvalContext b = c2326;
					string c = "child";
					string d = "name";
					string e = "cl";
					string f = "";
					XFunc[] g = new XFunc[1];
					XFunc[] h = g;
					int i = 0;
					XFunc j;
					if ((AlviNia.Validation.Rules.FX_EXTENDED.ft.rcb != null)) {
						j = AlviNia.Validation.Rules.FX_EXTENDED.ft.rcb;
					}
					else {
						j = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.xzw);
						AlviNia.Validation.Rules.FX_EXTENDED.ft.rcb = j;
					}
					h[i] = j;
					// k holds the cl elements whose id is 10, chosen by the cached xzw predicate.
					System.Collections.Generic.List<object> k = RT.Axis(a, b, c, d, e, f, g);
					EvalContext l = c2326;
					string m = "child";
					string n = "name";
					string o = "enumeration";
					string p = "";
					XFunc[] q = new XFunc[1];
					XFunc[] r = q;
					int s = 0;
					XFunc t;
					if ((AlviNia.Validation.Rules.FX_EXTENDED.ft.rcc != null)) {
						t = AlviNia.Validation.Rules.FX_EXTENDED.ft.rcc;
					}
					else {
						t = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.xzx);
						AlviNia.Validation.Rules.FX_EXTENDED.ft.rcc = t;
					}
					r[s] = t;
					// True when some enumeration in list 10 has a value equal to codeValue10.
					u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
				}
				else {
					u = true;
				}
				return RT.B(u);
			}
			
			/// <summary>
			/// Predicate keeping cl elements whose id attribute equals 10.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> xzw(EvalContext c2327) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c2327), c2327, "attribute", "name", "id", "", null), RT.I(10M));
			}
			
			/// <summary>
			/// Predicate keeping enumeration elements whose value attribute equals variable
			/// codeValue10.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> xzx(EvalContext c2328) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c2328), c2328, "attribute", "name", "value", "", null), RT.Var(c2328, "codeValue10"));
			}
			
			/// <summary>
			/// Selects the PostcodeCode elements of the sales agent's legal organization address.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> xzy(EvalContext c2329) {
				return RT.Union(new System.Collections.Generic.List<object>[] {
						RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2329), c2329, "child", "name", "CrossIndustryInvoice", "rsm", null), c2329, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2329, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2329, "child", "name", "SalesAgentTradeParty", "ram", null), c2329, "child", "name", "SpecifiedLegalOrganization", "ram", null), c2329, "child", "name", "PostalTradeAddress", "ram", null), c2329, "child", "name", "PostcodeCode", "ram", null), 
						RT.Empty()});
			}
			
			/// <summary>
			/// Selects the context node's listID attribute; this is the same expression as xzj.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> xzz(EvalContext c2330) {
				return RT.Axis(RT.Dot(c2330), c2330, "attribute", "name", "listID", "", null);
			}
			
			/// <summary>
			/// Selects the context node's listVersionID attribute; this is the same expression as
			/// xzk.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yaa(EvalContext c2331) {
				return RT.Axis(RT.Dot(c2331), c2331, "attribute", "name", "listVersionID", "", null);
			}
			
			/// <summary>
			/// Selects the SpecifiedTaxRegistration elements directly under the sales agent party.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yab(EvalContext c2332) {
				return RT.Union(new System.Collections.Generic.List<object>[] {
						RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2332), c2332, "child", "name", "CrossIndustryInvoice", "rsm", null), c2332, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2332, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2332, "child", "name", "SalesAgentTradeParty", "ram", null), c2332, "child", "name", "SpecifiedTaxRegistration", "ram", null), 
						RT.Empty()});
			}
			
			/// <summary>
			/// Passes only when the context node has exactly one ram:ID child. A registration with
			/// no ID fails, and so does one with two.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yac(EvalContext c2333) {
				return RT.Cmp("=", false, RT.Call(c2333, "count", new System.Collections.Generic.List<object>[] {
							RT.Axis(RT.Dot(c2333), c2333, "child", "name", "ID", "ram", null)}), RT.I(1M));
			}
			
			/// <summary>
			/// Selects the ID elements of the sales agent's tax registrations.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yad(EvalContext c2334) {
				return RT.Union(new System.Collections.Generic.List<object>[] {
						RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2334), c2334, "child", "name", "CrossIndustryInvoice", "rsm", null), c2334, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2334, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2334, "child", "name", "SalesAgentTradeParty", "ram", null), c2334, "child", "name", "SpecifiedTaxRegistration", "ram", null), c2334, "child", "name", "ID", "ram", null), 
						RT.Empty()});
			}
			
			/// <summary>
			/// Selects the schemeID attribute of the context node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yae(EvalContext c2335) {
				return RT.Axis(RT.Dot(c2335), c2335, "attribute", "name", "schemeID", "", null);
			}
			
			/// <summary>
			/// Selects the URIUniversalCommunication elements of the sales agent party.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yaf(EvalContext c2336) {
				return RT.Union(new System.Collections.Generic.List<object>[] {
						RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2336), c2336, "child", "name", "CrossIndustryInvoice", "rsm", null), c2336, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2336, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2336, "child", "name", "SalesAgentTradeParty", "ram", null), c2336, "child", "name", "URIUniversalCommunication", "ram", null), 
						RT.Empty()});
			}
			
			/// <summary>
			/// Passes only when the context node has exactly one URIID child.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yag(EvalContext c2337) {
				return RT.Cmp("=", false, RT.Call(c2337, "count", new System.Collections.Generic.List<object>[] {
							RT.Axis(RT.Dot(c2337), c2337, "child", "name", "URIID", "ram", null)}), RT.I(1M));
			}
			
			/// <summary>
			/// Selects CompleteNumber under the sales agent's URIUniversalCommunication.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yah(EvalContext c2338) {
				return RT.Union(new System.Collections.Generic.List<object>[] {
						RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2338), c2338, "child", "name", "CrossIndustryInvoice", "rsm", null), c2338, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2338, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2338, "child", "name", "SalesAgentTradeParty", "ram", null), c2338, "child", "name", "URIUniversalCommunication", "ram", null), c2338, "child", "name", "CompleteNumber", "ram", null), 
						RT.Empty()});
			}
			
			/// <summary>
			/// Calls the XPath true() function with no arguments, so this test holds for every node
			/// it is evaluated on.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yai(EvalContext c2339) {
				return RT.Call(c2339, "true", new System.Collections.Generic.List<object>[] {
							});
			}
			
			/// <summary>
			/// Selects URIID under the sales agent's URIUniversalCommunication.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yaj(EvalContext c2340) {
				return RT.Union(new System.Collections.Generic.List<object>[] {
						RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2340), c2340, "child", "name", "CrossIndustryInvoice", "rsm", null), c2340, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2340, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2340, "child", "name", "SalesAgentTradeParty", "ram", null), c2340, "child", "name", "URIUniversalCommunication", "ram", null), c2340, "child", "name", "URIID", "ram", null), 
						RT.Empty()});
			}
			
			/// <summary>
			/// Selects the schemeID attribute of the context node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yak(EvalContext c2341) {
				return RT.Axis(RT.Dot(c2341), c2341, "attribute", "name", "schemeID", "", null);
			}
			
			/// <summary>
			/// Selects the schemeID attribute of the context node; this is the same expression as
			/// yak.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yal(EvalContext c2342) {
				return RT.Axis(RT.Dot(c2342), c2342, "attribute", "name", "schemeID", "", null);
			}
			
			/// <summary>
			/// Code-list test for variable codeValue13 against the cl element with id 13. Its
			/// predicates are cached in rcs and rct.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yam(EvalContext c2343) {
				bool u;
				// An empty codeValue13 passes without a lookup.
				if (!(RT.EBV(RT.Cmp("=", false, RT.Call(c2343, "string-length", new System.Collections.Generic.List<object>[] {
								RT.Var(c2343, "codeValue13")}), RT.I(0M))))) {
					System.Collections.Generic.List<object> a = RT.Axis(RT.Filter(RT.Call(c2343, "document", new System.Collections.Generic.List<object>[] {
									   RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c2343, null), c2343, "child", "name", "codedb", "", null);
					EvalContext b = c2343;
					string c = "child";
					string d = "name";
					string e = "cl";
					string f = "";
					XFunc[] g = new XFunc[1];
					XFunc[] h = g;
					int i = 0;
					XFunc j;
					if ((AlviNia.Validation.Rules.FX_EXTENDED.ft.rcs != null)) {
						j = AlviNia.Validation.Rules.FX_EXTENDED.ft.rcs;
					}
					else {
						j = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yan);
						AlviNia.Validation.Rules.FX_EXTENDED.ft.rcs = j;
					}
					h[i] = j;
					// k holds the cl elements with id 13, chosen by the yan predicate.
					System.Collections.Generic.List<object> k = RT.Axis(a, b, c, d, e, f, g);
					EvalContext l = c2343;
					string m = "child";
					string n = "name";
					string o = "enumeration";
					string p = "";
					XFunc[] q = new XFunc[1];
					XFunc[] r = q;
					int s = 0;
					XFunc t;
					if ((AlviNia.Validation.Rules.FX_EXTENDED.ft.rct != null)) {
						t = AlviNia.Validation.Rules.FX_EXTENDED.ft.rct;
					}
					else {
						t = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yao);
						AlviNia.Validation.Rules.FX_EXTENDED.ft.rct = t;
					}
					r[s] = t;
					// True when at least one enumeration in list 13 has a value equal to
					// codeValue13.
					u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
				}
				else {
					u = true;
				}
				return RT.B(u);
			}
			
			/// <summary>
			/// Predicate keeping cl elements whose id attribute equals 13.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yan(EvalContext c2344) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c2344), c2344, "attribute", "name", "id", "", null), RT.I(13M));
			}
			
			/// <summary>
			/// Predicate keeping enumeration elements whose value attribute equals variable
			/// codeValue13.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yao(EvalContext c2345) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c2345), c2345, "attribute", "name", "value", "", null), RT.Var(c2345, "codeValue13"));
			}
			
			/// <summary>
			/// Selects SellerOrderReferencedDocument, four child steps below the document root.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yap(EvalContext c2346) {
				return RT.Union(new System.Collections.Generic.List<object>[] {
						RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2346), c2346, "child", "name", "CrossIndustryInvoice", "rsm", null), c2346, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2346, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2346, "child", "name", "SellerOrderReferencedDocument", "ram", null), 
						RT.Empty()});
			}
			
			/// <summary>
			/// Passes only when the context node has exactly one IssuerAssignedID child. An order
			/// reference with no identifier fails, and so does one with two.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yaq(EvalContext c2347) {
				return RT.Cmp("=", false, RT.Call(c2347, "count", new System.Collections.Generic.List<object>[] {
							RT.Axis(RT.Dot(c2347), c2347, "child", "name", "IssuerAssignedID", "ram", null)}), RT.I(1M));
			}
			
			/// <summary>
			/// Selects the AttachmentBinaryObject elements of the seller order reference.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yar(EvalContext c2348) {
				return RT.Union(new System.Collections.Generic.List<object>[] {
						RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2348), c2348, "child", "name", "CrossIndustryInvoice", "rsm", null), c2348, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2348, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2348, "child", "name", "SellerOrderReferencedDocument", "ram", null), c2348, "child", "name", "AttachmentBinaryObject", "ram", null), 
						RT.Empty()});
			}
			
			/// <summary>
			/// Calls true(), so this test passes for any node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yas(EvalContext c2349) {
				return RT.Call(c2349, "true", new System.Collections.Generic.List<object>[] {
							});
			}
			
			/// <summary>
			/// Walks to FormattedIssueDateTime and then to DateTimeString. The last step names
			/// prefix qdt, where the steps before it use rsm and ram.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yat(EvalContext c2350) {
				return RT.Union(new System.Collections.Generic.List<object>[] {
						RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2350), c2350, "child", "name", "CrossIndustryInvoice", "rsm", null), c2350, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2350, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2350, "child", "name", "SellerOrderReferencedDocument", "ram", null), c2350, "child", "name", "FormattedIssueDateTime", "ram", null), c2350, "child", "name", "DateTimeString", "qdt", null), 
						RT.Empty()});
			}
			
			/// <summary>
			/// Selects the format attribute of the context node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yau(EvalContext c2351) {
				return RT.Axis(RT.Dot(c2351), c2351, "attribute", "name", "format", "", null);
			}
			
			/// <summary>
			/// Selects the format attribute of the context node; this is the same expression as
			/// yau.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yav(EvalContext c2352) {
				return RT.Axis(RT.Dot(c2352), c2352, "attribute", "name", "format", "", null);
			}
			
			/// <summary>
			/// Code-list test for variable codeValue17 against the cl element with id 17. Its
			/// predicates are cached in rdc and rdd.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yaw(EvalContext c2353) {
				bool u;
				// An empty codeValue17 passes without a lookup.
				if (!(RT.EBV(RT.Cmp("=", false, RT.Call(c2353, "string-length", new System.Collections.Generic.List<object>[] {
								RT.Var(c2353, "codeValue17")}), RT.I(0M))))) {
					System.Collections.Generic.List<object> a = RT.Axis(RT.Filter(RT.Call(c2353, "document", new System.Collections.Generic.List<object>[] {
									   RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c2353, null), c2353, "child", "name", "codedb", "", null);
					EvalContext b = c2353;
					string c = "child";
					string d = "name";
					string e = "cl";
					string f = "";
					XFunc[] g = new XFunc[1];
					XFunc[] h = g;
					int i = 0;
					XFunc j;
					if ((AlviNia.Validation.Rules.FX_EXTENDED.ft.rdc != null)) {
						j = AlviNia.Validation.Rules.FX_EXTENDED.ft.rdc;
					}
					else {
						j = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yax);
						AlviNia.Validation.Rules.FX_EXTENDED.ft.rdc = j;
					}
					h[i] = j;
					// k holds the cl elements with id 17, chosen by the yax predicate.
					System.Collections.Generic.List<object> k = RT.Axis(a, b, c, d, e, f, g);
					EvalContext l = c2353;
					string m = "child";
					string n = "name";
					string o = "enumeration";
					string p = "";
					XFunc[] q = new XFunc[1];
					XFunc[] r = q;
					int s = 0;
					XFunc t;
					if ((AlviNia.Validation.Rules.FX_EXTENDED.ft.rdd != null)) {
						t = AlviNia.Validation.Rules.FX_EXTENDED.ft.rdd;
					}
					else {
						t = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yay);
						AlviNia.Validation.Rules.FX_EXTENDED.ft.rdd = t;
					}
					r[s] = t;
					// True when at least one enumeration in list 17 has a value equal to
					// codeValue17.
					u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
				}
				else {
					u = true;
				}
				return RT.B(u);
			}
			
			/// <summary>
			/// Predicate keeping cl elements whose id attribute equals 17.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yax(EvalContext c2354) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c2354), c2354, "attribute", "name", "id", "", null), RT.I(17M));
			}
			
			/// <summary>
			/// Predicate keeping enumeration elements whose value attribute equals variable
			/// codeValue17.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yay(EvalContext c2355) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c2355), c2355, "attribute", "name", "value", "", null), RT.Var(c2355, "codeValue17"));
			}
			
			/// <summary>
			/// Selects the IssuerAssignedID elements of the seller order reference.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yaz(EvalContext c2356) {
				return RT.Union(new System.Collections.Generic.List<object>[] {
						RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2356), c2356, "child", "name", "CrossIndustryInvoice", "rsm", null), c2356, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2356, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2356, "child", "name", "SellerOrderReferencedDocument", "ram", null), c2356, "child", "name", "IssuerAssignedID", "ram", null), 
						RT.Empty()});
			}
			
			/// <summary>
			/// Selects the schemeID attribute of the context node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> yba(EvalContext c2357) {
				return RT.Axis(RT.Dot(c2357), c2357, "attribute", "name", "schemeID", "", null);
			}
			
			/// <summary>
			/// Selects the LineID elements of the seller order reference.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> ybb(EvalContext c2358) {
				return RT.Union(new System.Collections.Generic.List<object>[] {
						RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2358), c2358, "child", "name", "CrossIndustryInvoice", "rsm", null), c2358, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2358, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2358, "child", "name", "SellerOrderReferencedDocument", "ram", null), c2358, "child", "name", "LineID", "ram", null), 
						RT.Empty()});
			}
			
			/// <summary>
			/// Calls true(), so this test passes for any node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> ybc(EvalContext c2359) {
				return RT.Call(c2359, "true", new System.Collections.Generic.List<object>[] {
							});
			}
			
			/// <summary>
			/// Selects the Name elements of the seller order reference.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> ybd(EvalContext c2360) {
				return RT.Union(new System.Collections.Generic.List<object>[] {
						RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2360), c2360, "child", "name", "CrossIndustryInvoice", "rsm", null), c2360, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2360, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2360, "child", "name", "SellerOrderReferencedDocument", "ram", null), c2360, "child", "name", "Name", "ram", null), 
						RT.Empty()});
			}
			
			/// <summary>
			/// Calls true(), so this test passes for any node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> ybe(EvalContext c2361) {
				return RT.Call(c2361, "true", new System.Collections.Generic.List<object>[] {
							});
			}
			
			/// <summary>
			/// Selects the ReferenceTypeCode elements of the seller order reference.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> ybf(EvalContext c2362) {
				return RT.Union(new System.Collections.Generic.List<object>[] {
						RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2362), c2362, "child", "name", "CrossIndustryInvoice", "rsm", null), c2362, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2362, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2362, "child", "name", "SellerOrderReferencedDocument", "ram", null), c2362, "child", "name", "ReferenceTypeCode", "ram", null), 
						RT.Empty()});
			}
			
			/// <summary>
			/// Calls true(), so this test passes for any node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> ybg(EvalContext c2363) {
				return RT.Call(c2363, "true", new System.Collections.Generic.List<object>[] {
							});
			}
			
			/// <summary>
			/// Selects the TypeCode elements of the seller order reference.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> ybh(EvalContext c2364) {
				return RT.Union(new System.Collections.Generic.List<object>[] {
						RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2364), c2364, "child", "name", "CrossIndustryInvoice", "rsm", null), c2364, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2364, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2364, "child", "name", "SellerOrderReferencedDocument", "ram", null), c2364, "child", "name", "TypeCode", "ram", null), 
						RT.Empty()});
			}
			
			/// <summary>
			/// Calls true(), so this test passes for any node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> ybi(EvalContext c2365) {
				return RT.Call(c2365, "true", new System.Collections.Generic.List<object>[] {
							});
			}
			
			/// <summary>
			/// Selects the URIID elements of the seller order reference.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> ybj(EvalContext c2366) {
				return RT.Union(new System.Collections.Generic.List<object>[] {
						RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2366), c2366, "child", "name", "CrossIndustryInvoice", "rsm", null), c2366, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2366, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2366, "child", "name", "SellerOrderReferencedDocument", "ram", null), c2366, "child", "name", "URIID", "ram", null), 
						RT.Empty()});
			}
			
			/// <summary>
			/// Calls true(), so this test passes for any node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> ybk(EvalContext c2367) {
				return RT.Call(c2367, "true", new System.Collections.Generic.List<object>[] {
							});
			}
			
			/// <summary>
			/// Selects the SellerTaxRepresentativeTradeParty elements under the header trade
			/// agreement.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> ybl(EvalContext c2368) {
				return RT.Union(new System.Collections.Generic.List<object>[] {
						RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2368), c2368, "child", "name", "CrossIndustryInvoice", "rsm", null), c2368, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2368, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2368, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), 
						RT.Empty()});
			}
			
			/// <summary>
			/// Passes when the context node has zero or one ID children; two fail.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> ybm(EvalContext c2369) {
				return RT.Cmp("<=", false, RT.Call(c2369, "count", new System.Collections.Generic.List<object>[] {
							RT.Axis(RT.Dot(c2369), c2369, "child", "name", "ID", "ram", null)}), RT.I(1M));
			}
			
			/// <summary>
			/// Passes only when the context node has exactly one Name child.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> ybn(EvalContext c2370) {
				return RT.Cmp("=", false, RT.Call(c2370, "count", new System.Collections.Generic.List<object>[] {
							RT.Axis(RT.Dot(c2370), c2370, "child", "name", "Name", "ram", null)}), RT.I(1M));
			}
			
			/// <summary>
			/// Passes when the context node has at most one RoleCode child, so a missing RoleCode
			/// is accepted.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> ybo(EvalContext c2371) {
				return RT.Cmp("<=", false, RT.Call(c2371, "count", new System.Collections.Generic.List<object>[] {
							RT.Axis(RT.Dot(c2371), c2371, "child", "name", "RoleCode", "ram", null)}), RT.I(1M));
			}
			
			/// <summary>
			/// Passes only when the context node has exactly one PostalTradeAddress child.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> ybp(EvalContext c2372) {
				return RT.Cmp("=", false, RT.Call(c2372, "count", new System.Collections.Generic.List<object>[] {
							RT.Axis(RT.Dot(c2372), c2372, "child", "name", "PostalTradeAddress", "ram", null)}), RT.I(1M));
			}
			
			/// <summary>
			/// Passes when the context node has zero or one URIUniversalCommunication children.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> ybq(EvalContext c2373) {
				return RT.Cmp("<=", false, RT.Call(c2373, "count", new System.Collections.Generic.List<object>[] {
							RT.Axis(RT.Dot(c2373), c2373, "child", "name", "URIUniversalCommunication", "ram", null)}), RT.I(1M));
			}
			
			/// <summary>
			/// Passes only when the context node has exactly one SpecifiedTaxRegistration child. A
			/// count of 0 fails here, unlike the at-most-one checks above.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName()]
			internal System.Collections.Generic.List<object> ybr(EvalContext c2374) {
				return RT.Cmp("=", false, RT.Call(c2374, "count", new System.Collections.Generic.List<object>[] {
							RT.Axis(RT.Dot(c2374), c2374, "child", "name", "SpecifiedTaxRegistration", "ram", null)}), RT.I(1M));
			}
		}
	}
}
