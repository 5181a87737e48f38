/*
 * Evaluates parts of rule expressions over an invoice XML tree. Each method takes an EvalContext
 * and returns a List<object> sequence built with the RT helpers. Path methods start at the
 * document root and walk CrossIndustryInvoice, SupplyChainTradeTransaction,
 * IncludedSupplyChainTradeLineItem, SpecifiedLineTradeAgreement, GrossPriceProductTradePrice and
 * AppliedTradeAllowanceCharge. They filter that last step with a predicate delegate comparing
 * ChargeIndicator/Indicator to "false" or "true", and most then step to one child such as
 * BasisQuantity, CategoryTradeTax, ReasonCode, SequenceNumeric, ActualAmount or BasisAmount. Those
 * delegates are built on first use and kept in fields for reuse. Other methods test the context
 * node: child counts, attribute reads, and lookup of the variables codeValue21 and codeValue22 in
 * a code list held in a separate XML document.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules {
	internal partial class FX_EXTENDED : CompiledRuleSet {

	internal sealed partial class ft {
			/// <summary>
			/// True when the context node's ram:ChargeIndicator child has a udt:Indicator child
			/// that compares equal to the string "false". The body is identical to aafm, the
			/// predicate bound by aafl.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aafj(EvalContext c3821) {
				return RT.Cmp("=", false,
					RT.Axis(
						RT.Axis(
							RT.Dot(c3821),
							c3821,
							"child",
							"name",
							"ChargeIndicator",
							"ram",
							null),
						c3821,
						"child",
						"name",
						"Indicator",
						"udt",
						null),
					RT.S(
						"false"
					)
				);
			}
			/// <summary>
			/// Selects the currencyID attribute of the context node, using an empty namespace
			/// string. The result is an empty sequence when the attribute is absent.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aafk(EvalContext c3822) {
				return RT.Axis(
					RT.Dot(c3822),
					c3822,
					"attribute",
					"name",
					"currencyID",
					"",
					null);
			}
			/// <summary>
			/// Starts at the document root and returns the BasisQuantity children of every
			/// allowance entry whose ChargeIndicator/Indicator equals "false", under each line
			/// item's gross price. The result goes through RT.Union with an empty second operand.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aafl(EvalContext c3823) {
				// Slot 0 receives the path result and slot 1 an empty sequence. b and c only alias
				// a and index 0 for that store.
				List<object>[] a = new List<object>[2];
				List<object>[] b = a;
				int c = 0;
				// Each nested RT.Axis takes the previous step's sequence, the context, the axis,
				// the node-test kind, the local name, the prefix and an optional predicate array.
				// A null predicate array keeps every matching child, so an invoice with several
				// line items yields nodes from all of them.
				List<object> d = RT.Axis(
					RT.Axis(
						RT.Axis(
							RT.Axis(
								RT.Axis(
									RT.Root(c3823),
									c3823,
									"child",
									"name",
									"CrossIndustryInvoice",
									"rsm",
									null),
								c3823,
								"child",
								"name",
								"SupplyChainTradeTransaction",
								"rsm",
								null),
							c3823,
							"child",
							"name",
							"IncludedSupplyChainTradeLineItem",
							"ram",
							null),
						c3823,
						"child",
						"name",
						"SpecifiedLineTradeAgreement",
						"ram",
						null),
					c3823,
					"child",
					"name",
					"GrossPriceProductTradePrice",
					"ram",
					null);
				EvalContext e = c3823;
				string f = "child";
				string g = "name";
				string h = "AppliedTradeAllowanceCharge";
				string i = "ram";
				XFunc[] j = new XFunc[1];
				XFunc[] k = j;
				int l = 0;
				XFunc m;
				// The predicate delegate is created on the first call and stored in tiw. Each
				// later call finds tiw set and reuses it instead of allocating again.
				if (tiw != null) {
					m = tiw;
				} else {
					// Binds nps.aafm. The method named aafm in this class compares
					// ChargeIndicator/Indicator with "false".
					m = new XFunc(nps.aafm);
					tiw = m;
				}
				k[l] = m;
				// Only the AppliedTradeAllowanceCharge step carries the one-element predicate
				// array j, so only entries that pass the delegate are kept before the step to
				// BasisQuantity.
				b[c] = RT.Axis(
					RT.Axis(
						d,
						e,
						f,
						g,
						h,
						i,
						j),
					c3823,
					"child",
					"name",
					"BasisQuantity",
					"ram",
					null);
				// The second union operand is empty, so every returned node comes from slot 0.
				a[1] = RT.Empty();
				return RT.Union(
					a);
			}
			/// <summary>
			/// Predicate used on each AppliedTradeAllowanceCharge node in aafl. It holds when the
			/// node's ChargeIndicator/Indicator equals "false", so entries reading "true" are
			/// dropped.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aafm(EvalContext c3824) {
				return RT.Cmp("=", false,
					RT.Axis(
						RT.Axis(
							RT.Dot(c3824),
							c3824,
							"child",
							"name",
							"ChargeIndicator",
							"ram",
							null),
						c3824,
						"child",
						"name",
						"Indicator",
						"udt",
						null),
					RT.S(
						"false"
					)
				);
			}
			/// <summary>
			/// Returns the result of the runtime function "true" called with an empty argument
			/// array. The context node is only passed through, not inspected.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aafn(EvalContext c3825) {
				return RT.Call(c3825,
					"true",
					new List<object>[]{
							});
			}
			/// <summary>
			/// Uses the same root path and "false" allowance filter as aafl, but ends at
			/// CategoryTradeTax instead of BasisQuantity. The predicate is nps.aafp, cached in tiz.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aafo(EvalContext c3826) {
				List<object>[] a = new List<object>[2];
				List<object>[] b = a;
				int c = 0;
				List<object> d = RT.Axis(
					RT.Axis(
						RT.Axis(
							RT.Axis(
								RT.Axis(
									RT.Root(c3826),
									c3826,
									"child",
									"name",
									"CrossIndustryInvoice",
									"rsm",
									null),
								c3826,
								"child",
								"name",
								"SupplyChainTradeTransaction",
								"rsm",
								null),
							c3826,
							"child",
							"name",
							"IncludedSupplyChainTradeLineItem",
							"ram",
							null),
						c3826,
						"child",
						"name",
						"SpecifiedLineTradeAgreement",
						"ram",
						null),
					c3826,
					"child",
					"name",
					"GrossPriceProductTradePrice",
					"ram",
					null);
				EvalContext e = c3826;
				string f = "child";
				string g = "name";
				string h = "AppliedTradeAllowanceCharge";
				string i = "ram";
				XFunc[] j = new XFunc[1];
				XFunc[] k = j;
				int l = 0;
				XFunc m;
				// The first call stores the new delegate in tiz. Once the field is set, every
				// later call skips the allocation.
				if (tiz != null) {
					m = tiz;
				} else {
					m = new XFunc(nps.aafp);
					tiz = m;
				}
				k[l] = m;
				// Steps the filtered allowance entries to their CategoryTradeTax children. An
				// entry without one contributes nothing to the result.
				b[c] = RT.Axis(
					RT.Axis(
						d,
						e,
						f,
						g,
						h,
						i,
						j),
					c3826,
					"child",
					"name",
					"CategoryTradeTax",
					"ram",
					null);
				a[1] = RT.Empty();
				return RT.Union(
					a);
			}
			/// <summary>
			/// Predicate for aafo's allowance step. It keeps entries whose
			/// ChargeIndicator/Indicator equals "false".
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aafp(EvalContext c3827) {
				return RT.Cmp("=", false,
					RT.Axis(
						RT.Axis(
							RT.Dot(c3827),
							c3827,
							"child",
							"name",
							"ChargeIndicator",
							"ram",
							null),
						c3827,
						"child",
						"name",
						"Indicator",
						"udt",
						null),
					RT.S(
						"false"
					)
				);
			}
			/// <summary>
			/// Constant call to the runtime "true" function with no arguments, the same as aafn.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aafq(EvalContext c3828) {
				return RT.Call(c3828,
					"true",
					new List<object>[]{
							});
			}
			/// <summary>
			/// Has the same shape as aafl and aafo, but the final step selects ReasonCode children
			/// of the "false" allowance entries. Its delegate is kept in tjc.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aafr(EvalContext c3829) {
				List<object>[] a = new List<object>[2];
				List<object>[] b = a;
				int c = 0;
				List<object> d = RT.Axis(
					RT.Axis(
						RT.Axis(
							RT.Axis(
								RT.Axis(
									RT.Root(c3829),
									c3829,
									"child",
									"name",
									"CrossIndustryInvoice",
									"rsm",
									null),
								c3829,
								"child",
								"name",
								"SupplyChainTradeTransaction",
								"rsm",
								null),
							c3829,
							"child",
							"name",
							"IncludedSupplyChainTradeLineItem",
							"ram",
							null),
						c3829,
						"child",
						"name",
						"SpecifiedLineTradeAgreement",
						"ram",
						null),
					c3829,
					"child",
					"name",
					"GrossPriceProductTradePrice",
					"ram",
					null);
				EvalContext e = c3829;
				string f = "child";
				string g = "name";
				string h = "AppliedTradeAllowanceCharge";
				string i = "ram";
				XFunc[] j = new XFunc[1];
				XFunc[] k = j;
				int l = 0;
				XFunc m;
				if (tjc != null) {
					m = tjc;
				} else {
					m = new XFunc(nps.aafs);
					tjc = m;
				}
				k[l] = m;
				// There is no predicate on ReasonCode, so every ReasonCode under a kept entry is
				// returned. aagr and aagv filter ReasonCode further, by its listID.
				b[c] = RT.Axis(
					RT.Axis(
						d,
						e,
						f,
						g,
						h,
						i,
						j),
					c3829,
					"child",
					"name",
					"ReasonCode",
					"ram",
					null);
				a[1] = RT.Empty();
				return RT.Union(
					a);
			}
			/// <summary>
			/// Predicate for aafr's allowance step, again matching an Indicator of "false".
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aafs(EvalContext c3830) {
				return RT.Cmp("=", false,
					RT.Axis(
						RT.Axis(
							RT.Dot(c3830),
							c3830,
							"child",
							"name",
							"ChargeIndicator",
							"ram",
							null),
						c3830,
						"child",
						"name",
						"Indicator",
						"udt",
						null),
					RT.S(
						"false"
					)
				);
			}
			/// <summary>
			/// Returns the context item unchanged, as produced by RT.Dot.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aaft(EvalContext c3831) {
				return RT.Dot(c3831);
			}
			/// <summary>
			/// Yields a boolean. It is true at once when codeValue21 has string length 0; otherwise
			/// it is true only when the code document has a codedb/cl element with id 21 holding an
			/// enumeration whose value equals codeValue21. For example, an empty codeValue21 gives
			/// true without opening the document, and a value with no matching enumeration gives
			/// false.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aafu(EvalContext c3832) {
				bool u;
				// The document lookup runs only in this branch, so an empty code never loads
				// FACTUR-X_EXTENDED_codedb.xml.
				if (!RT.EBV(
					RT.Cmp("=", false,
						RT.Call(c3832,
							"string-length",
							new List<object>[]{
									RT.Var(
										c3832,
										"codeValue21"
									)
							}),
						RT.I(
							new decimal(0L)
						)
					)
				)) {
					// The runtime "document" function loads the code file by name. RT.Filter with
					// a null predicate passes it through before the step to the codedb child,
					// whose namespace string is empty.
					List<object> a = RT.Axis(
						RT.Filter(
							RT.Call(c3832,
								"document",
								new List<object>[]{
										RT.S(
											"FACTUR-X_EXTENDED_codedb.xml"
										)
								}),
							c3832,
							null),
						c3832,
						"child",
						"name",
						"codedb",
						"",
						null);
					EvalContext b = c3832;
					string c = "child";
					string d = "name";
					string e = "cl";
					string f = "";
					XFunc[] g = new XFunc[1];
					XFunc[] h = g;
					int i = 0;
					XFunc j;
					// The cl predicate (nps.aafv, an id test) is created once and cached in tjf.
					if (tjf != null) {
						j = tjf;
					} else {
						j = new XFunc(nps.aafv);
						tjf = j;
					}
					h[i] = j;
					List<object> k = RT.Axis(
						a,
						b,
						c,
						d,
						e,
						f,
						g);
					EvalContext l = c3832;
					string m = "child";
					string n = "name";
					string o = "enumeration";
					string p = "";
					XFunc[] q = new XFunc[1];
					XFunc[] r = q;
					int s = 0;
					XFunc t;
					// The enumeration predicate (nps.aafw, a value test against codeValue21) is
					// cached in tjg in the same way.
					if (tjg != null) {
						t = tjg;
					} else {
						t = new XFunc(nps.aafw);
						tjg = t;
					}
					r[s] = t;
					// A non-empty set of enumeration nodes left by both predicates makes this
					// true; an empty set makes it false.
					u = RT.EBV(
						RT.Axis(
							k,
							l,
							m,
							n,
							o,
							p,
							q));
				} else {
					u = true;
				}
				// RT.B wraps the bool in a sequence, so callers get the same List<object> shape as
				// from the other methods.
				return RT.B(u);
			}
			/// <summary>
			/// Predicate for cl elements. It compares the id attribute against the numeric literal
			/// 21, built from a decimal through RT.I.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aafv(EvalContext c3833) {
				return RT.Cmp("=", false,
					RT.Axis(
						RT.Dot(c3833),
						c3833,
						"attribute",
						"name",
						"id",
						"",
						null),
					RT.I(
						new decimal(21L)
					)
				);
			}
			/// <summary>
			/// Predicate for enumeration elements. It compares the value attribute with the
			/// variable codeValue21, read from the context.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aafw(EvalContext c3834) {
				return RT.Cmp("=", false,
					RT.Axis(
						RT.Dot(c3834),
						c3834,
						"attribute",
						"name",
						"value",
						"",
						null),
					RT.Var(
						c3834,
						"codeValue21"
					)
				);
			}
			/// <summary>
			/// Selects the listID attribute of the context node. It is empty when that attribute is
			/// missing.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aafx(EvalContext c3835) {
				return RT.Axis(
					RT.Dot(c3835),
					c3835,
					"attribute",
					"name",
					"listID",
					"",
					null);
			}
			/// <summary>
			/// Follows the root path to the "false"-filtered allowance entries, then takes their
			/// SequenceNumeric children. The delegate for nps.aafz is cached in tjj.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aafy(EvalContext c3836) {
				List<object>[] a = new List<object>[2];
				List<object>[] b = a;
				int c = 0;
				List<object> d = RT.Axis(
					RT.Axis(
						RT.Axis(
							RT.Axis(
								RT.Axis(
									RT.Root(c3836),
									c3836,
									"child",
									"name",
									"CrossIndustryInvoice",
									"rsm",
									null),
								c3836,
								"child",
								"name",
								"SupplyChainTradeTransaction",
								"rsm",
								null),
							c3836,
							"child",
							"name",
							"IncludedSupplyChainTradeLineItem",
							"ram",
							null),
						c3836,
						"child",
						"name",
						"SpecifiedLineTradeAgreement",
						"ram",
						null),
					c3836,
					"child",
					"name",
					"GrossPriceProductTradePrice",
					"ram",
					null);
				EvalContext e = c3836;
				string f = "child";
				string g = "name";
				string h = "AppliedTradeAllowanceCharge";
				string i = "ram";
				XFunc[] j = new XFunc[1];
				XFunc[] k = j;
				int l = 0;
				XFunc m;
				if (tjj != null) {
					m = tjj;
				} else {
					m = new XFunc(nps.aafz);
					tjj = m;
				}
				k[l] = m;
				b[c] = RT.Axis(
					RT.Axis(
						d,
						e,
						f,
						g,
						h,
						i,
						j),
					c3836,
					"child",
					"name",
					"SequenceNumeric",
					"ram",
					null);
				a[1] = RT.Empty();
				return RT.Union(
					a);
			}
			/// <summary>
			/// Predicate for aafy's allowance step. It matches an Indicator equal to "false".
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aafz(EvalContext c3837) {
				return RT.Cmp("=", false,
					RT.Axis(
						RT.Axis(
							RT.Dot(c3837),
							c3837,
							"child",
							"name",
							"ChargeIndicator",
							"ram",
							null),
						c3837,
						"child",
						"name",
						"Indicator",
						"udt",
						null),
					RT.S(
						"false"
					)
				);
			}
			/// <summary>
			/// Constant "true" function call with no arguments, like aafn and aafq.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aaga(EvalContext c3838) {
				return RT.Call(c3838,
					"true",
					new List<object>[]{
							});
			}
			/// <summary>
			/// Returns the AppliedTradeAllowanceCharge nodes themselves, kept only where
			/// ChargeIndicator/Indicator equals "true" (via nps.aagc, cached in tjm). Unlike the
			/// neighbouring path methods, it takes no further child step.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aagb(EvalContext c3839) {
				List<object>[] a = new List<object>[2];
				List<object>[] b = a;
				int c = 0;
				List<object> d = RT.Axis(
					RT.Axis(
						RT.Axis(
							RT.Axis(
								RT.Axis(
									RT.Root(c3839),
									c3839,
									"child",
									"name",
									"CrossIndustryInvoice",
									"rsm",
									null),
								c3839,
								"child",
								"name",
								"SupplyChainTradeTransaction",
								"rsm",
								null),
							c3839,
							"child",
							"name",
							"IncludedSupplyChainTradeLineItem",
							"ram",
							null),
						c3839,
						"child",
						"name",
						"SpecifiedLineTradeAgreement",
						"ram",
						null),
					c3839,
					"child",
					"name",
					"GrossPriceProductTradePrice",
					"ram",
					null);
				EvalContext e = c3839;
				string f = "child";
				string g = "name";
				string h = "AppliedTradeAllowanceCharge";
				string i = "ram";
				XFunc[] j = new XFunc[1];
				XFunc[] k = j;
				int l = 0;
				XFunc m;
				if (tjm != null) {
					m = tjm;
				} else {
					m = new XFunc(nps.aagc);
					tjm = m;
				}
				k[l] = m;
				// The axis result is stored directly. The returned nodes are therefore the
				// allowance-charge entries, not one of their children.
				b[c] = RT.Axis(
					d,
					e,
					f,
					g,
					h,
					i,
					j);
				a[1] = RT.Empty();
				return RT.Union(
					a);
			}
			/// <summary>
			/// Predicate for aagb. It keeps only entries whose ChargeIndicator/Indicator equals
			/// "true", so entries reading "false" are excluded.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aagc(EvalContext c3840) {
				return RT.Cmp("=", false,
					RT.Axis(
						RT.Axis(
							RT.Dot(c3840),
							c3840,
							"child",
							"name",
							"ChargeIndicator",
							"ram",
							null),
						c3840,
						"child",
						"name",
						"Indicator",
						"udt",
						null),
					RT.S(
						"true"
					)
				);
			}
			/// <summary>
			/// True when the context node has exactly one ram:ChargeIndicator child. For example,
			/// two such children give count 2, and 2 = 1 is false; none gives 0 and is also false.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aagd(EvalContext c3841) {
				return RT.Cmp("=", false,
					RT.Call(c3841,
						"count",
						new List<object>[]{
								RT.Axis(
									RT.Dot(c3841),
									c3841,
									"child",
									"name",
									"ChargeIndicator",
									"ram",
									null)
						}),
					RT.I(
						new decimal(1L)
					)
				);
			}
			/// <summary>
			/// True when the context node has exactly one ram:ActualAmount child. A missing child
			/// or a duplicate both give false.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aage(EvalContext c3842) {
				return RT.Cmp("=", false,
					RT.Call(c3842,
						"count",
						new List<object>[]{
								RT.Axis(
									RT.Dot(c3842),
									c3842,
									"child",
									"name",
									"ActualAmount",
									"ram",
									null)
						}),
					RT.I(
						new decimal(1L)
					)
				);
			}
			/// <summary>
			/// Follows the root path to allowance entries whose Indicator is "true" and returns
			/// their ActualAmount children. The entry predicate is nps.aagg, cached in tjq.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aagf(EvalContext c3843) {
				List<object>[] a = new List<object>[2];
				List<object>[] b = a;
				int c = 0;
				List<object> d = RT.Axis(
					RT.Axis(
						RT.Axis(
							RT.Axis(
								RT.Axis(
									RT.Root(c3843),
									c3843,
									"child",
									"name",
									"CrossIndustryInvoice",
									"rsm",
									null),
								c3843,
								"child",
								"name",
								"SupplyChainTradeTransaction",
								"rsm",
								null),
							c3843,
							"child",
							"name",
							"IncludedSupplyChainTradeLineItem",
							"ram",
							null),
						c3843,
						"child",
						"name",
						"SpecifiedLineTradeAgreement",
						"ram",
						null),
					c3843,
					"child",
					"name",
					"GrossPriceProductTradePrice",
					"ram",
					null);
				EvalContext e = c3843;
				string f = "child";
				string g = "name";
				string h = "AppliedTradeAllowanceCharge";
				string i = "ram";
				XFunc[] j = new XFunc[1];
				XFunc[] k = j;
				int l = 0;
				XFunc m;
				if (tjq != null) {
					m = tjq;
				} else {
					m = new XFunc(nps.aagg);
					tjq = m;
				}
				k[l] = m;
				b[c] = RT.Axis(
					RT.Axis(
						d,
						e,
						f,
						g,
						h,
						i,
						j),
					c3843,
					"child",
					"name",
					"ActualAmount",
					"ram",
					null);
				a[1] = RT.Empty();
				return RT.Union(
					a);
			}
			/// <summary>
			/// Predicate for aagf's allowance step. It matches an Indicator equal to "true".
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aagg(EvalContext c3844) {
				return RT.Cmp("=", false,
					RT.Axis(
						RT.Axis(
							RT.Dot(c3844),
							c3844,
							"child",
							"name",
							"ChargeIndicator",
							"ram",
							null),
						c3844,
						"child",
						"name",
						"Indicator",
						"udt",
						null),
					RT.S(
						"true"
					)
				);
			}
			/// <summary>
			/// Selects the currencyID attribute of the context node, as aafk does.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aagh(EvalContext c3845) {
				return RT.Axis(
					RT.Dot(c3845),
					c3845,
					"attribute",
					"name",
					"currencyID",
					"",
					null);
			}
			/// <summary>
			/// Returns the BasisAmount children of allowance entries whose Indicator is "true". The
			/// delegate is nps.aagj, cached in tjt.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aagi(EvalContext c3846) {
				List<object>[] a = new List<object>[2];
				List<object>[] b = a;
				int c = 0;
				List<object> d = RT.Axis(
					RT.Axis(
						RT.Axis(
							RT.Axis(
								RT.Axis(
									RT.Root(c3846),
									c3846,
									"child",
									"name",
									"CrossIndustryInvoice",
									"rsm",
									null),
								c3846,
								"child",
								"name",
								"SupplyChainTradeTransaction",
								"rsm",
								null),
							c3846,
							"child",
							"name",
							"IncludedSupplyChainTradeLineItem",
							"ram",
							null),
						c3846,
						"child",
						"name",
						"SpecifiedLineTradeAgreement",
						"ram",
						null),
					c3846,
					"child",
					"name",
					"GrossPriceProductTradePrice",
					"ram",
					null);
				EvalContext e = c3846;
				string f = "child";
				string g = "name";
				string h = "AppliedTradeAllowanceCharge";
				string i = "ram";
				XFunc[] j = new XFunc[1];
				XFunc[] k = j;
				int l = 0;
				XFunc m;
				if (tjt != null) {
					m = tjt;
				} else {
					m = new XFunc(nps.aagj);
					tjt = m;
				}
				k[l] = m;
				b[c] = RT.Axis(
					RT.Axis(
						d,
						e,
						f,
						g,
						h,
						i,
						j),
					c3846,
					"child",
					"name",
					"BasisAmount",
					"ram",
					null);
				a[1] = RT.Empty();
				return RT.Union(
					a);
			}
			/// <summary>
			/// Predicate for aagi's allowance step. It matches an Indicator equal to "true".
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aagj(EvalContext c3847) {
				return RT.Cmp("=", false,
					RT.Axis(
						RT.Axis(
							RT.Dot(c3847),
							c3847,
							"child",
							"name",
							"ChargeIndicator",
							"ram",
							null),
						c3847,
						"child",
						"name",
						"Indicator",
						"udt",
						null),
					RT.S(
						"true"
					)
				);
			}
			/// <summary>
			/// Selects the currencyID attribute of the context node, the same as aafk and aagh.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aagk(EvalContext c3848) {
				return RT.Axis(
					RT.Dot(c3848),
					c3848,
					"attribute",
					"name",
					"currencyID",
					"",
					null);
			}
			/// <summary>
			/// Counterpart of aafl with the opposite indicator: it returns the BasisQuantity
			/// children of entries whose Indicator is "true". The delegate is cached in tjw.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aagl(EvalContext c3849) {
				List<object>[] a = new List<object>[2];
				List<object>[] b = a;
				int c = 0;
				List<object> d = RT.Axis(
					RT.Axis(
						RT.Axis(
							RT.Axis(
								RT.Axis(
									RT.Root(c3849),
									c3849,
									"child",
									"name",
									"CrossIndustryInvoice",
									"rsm",
									null),
								c3849,
								"child",
								"name",
								"SupplyChainTradeTransaction",
								"rsm",
								null),
							c3849,
							"child",
							"name",
							"IncludedSupplyChainTradeLineItem",
							"ram",
							null),
						c3849,
						"child",
						"name",
						"SpecifiedLineTradeAgreement",
						"ram",
						null),
					c3849,
					"child",
					"name",
					"GrossPriceProductTradePrice",
					"ram",
					null);
				EvalContext e = c3849;
				string f = "child";
				string g = "name";
				string h = "AppliedTradeAllowanceCharge";
				string i = "ram";
				XFunc[] j = new XFunc[1];
				XFunc[] k = j;
				int l = 0;
				XFunc m;
				if (tjw != null) {
					m = tjw;
				} else {
					m = new XFunc(nps.aagm);
					tjw = m;
				}
				k[l] = m;
				b[c] = RT.Axis(
					RT.Axis(
						d,
						e,
						f,
						g,
						h,
						i,
						j),
					c3849,
					"child",
					"name",
					"BasisQuantity",
					"ram",
					null);
				a[1] = RT.Empty();
				return RT.Union(
					a);
			}
			/// <summary>
			/// Predicate for aagl's allowance step. It matches an Indicator equal to "true".
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aagm(EvalContext c3850) {
				return RT.Cmp("=", false,
					RT.Axis(
						RT.Axis(
							RT.Dot(c3850),
							c3850,
							"child",
							"name",
							"ChargeIndicator",
							"ram",
							null),
						c3850,
						"child",
						"name",
						"Indicator",
						"udt",
						null),
					RT.S(
						"true"
					)
				);
			}
			/// <summary>
			/// Constant call to the runtime "true" function with no arguments.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aagn(EvalContext c3851) {
				return RT.Call(c3851,
					"true",
					new List<object>[]{
							});
			}
			/// <summary>
			/// Counterpart of aafo: it returns the CategoryTradeTax children of allowance entries
			/// whose Indicator is "true". The delegate is cached in tjz.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aago(EvalContext c3852) {
				List<object>[] a = new List<object>[2];
				List<object>[] b = a;
				int c = 0;
				List<object> d = RT.Axis(
					RT.Axis(
						RT.Axis(
							RT.Axis(
								RT.Axis(
									RT.Root(c3852),
									c3852,
									"child",
									"name",
									"CrossIndustryInvoice",
									"rsm",
									null),
								c3852,
								"child",
								"name",
								"SupplyChainTradeTransaction",
								"rsm",
								null),
							c3852,
							"child",
							"name",
							"IncludedSupplyChainTradeLineItem",
							"ram",
							null),
						c3852,
						"child",
						"name",
						"SpecifiedLineTradeAgreement",
						"ram",
						null),
					c3852,
					"child",
					"name",
					"GrossPriceProductTradePrice",
					"ram",
					null);
				EvalContext e = c3852;
				string f = "child";
				string g = "name";
				string h = "AppliedTradeAllowanceCharge";
				string i = "ram";
				XFunc[] j = new XFunc[1];
				XFunc[] k = j;
				int l = 0;
				XFunc m;
				if (tjz != null) {
					m = tjz;
				} else {
					m = new XFunc(nps.aagp);
					tjz = m;
				}
				k[l] = m;
				b[c] = RT.Axis(
					RT.Axis(
						d,
						e,
						f,
						g,
						h,
						i,
						j),
					c3852,
					"child",
					"name",
					"CategoryTradeTax",
					"ram",
					null);
				a[1] = RT.Empty();
				return RT.Union(
					a);
			}
			/// <summary>
			/// Predicate for aago's allowance step. It matches an Indicator equal to "true".
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aagp(EvalContext c3853) {
				return RT.Cmp("=", false,
					RT.Axis(
						RT.Axis(
							RT.Dot(c3853),
							c3853,
							"child",
							"name",
							"ChargeIndicator",
							"ram",
							null),
						c3853,
						"child",
						"name",
						"Indicator",
						"udt",
						null),
					RT.S(
						"true"
					)
				);
			}
			/// <summary>
			/// Constant call to the runtime "true" function with no arguments.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aagq(EvalContext c3854) {
				return RT.Call(c3854,
					"true",
					new List<object>[]{
							});
			}
			/// <summary>
			/// Selects the ReasonCode children of allowance entries whose Indicator is "true", then
			/// filters them again with nps.aagt. Two delegates are cached: tkc for the entry filter
			/// and tkd for the ReasonCode filter.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aagr(EvalContext c3855) {
				List<object>[] a = new List<object>[2];
				List<object>[] b = a;
				int c = 0;
				List<object> d = RT.Axis(
					RT.Axis(
						RT.Axis(
							RT.Axis(
								RT.Axis(
									RT.Root(c3855),
									c3855,
									"child",
									"name",
									"CrossIndustryInvoice",
									"rsm",
									null),
								c3855,
								"child",
								"name",
								"SupplyChainTradeTransaction",
								"rsm",
								null),
							c3855,
							"child",
							"name",
							"IncludedSupplyChainTradeLineItem",
							"ram",
							null),
						c3855,
						"child",
						"name",
						"SpecifiedLineTradeAgreement",
						"ram",
						null),
					c3855,
					"child",
					"name",
					"GrossPriceProductTradePrice",
					"ram",
					null);
				EvalContext e = c3855;
				string f = "child";
				string g = "name";
				string h = "AppliedTradeAllowanceCharge";
				string i = "ram";
				XFunc[] j = new XFunc[1];
				XFunc[] k = j;
				int l = 0;
				XFunc m;
				if (tkc != null) {
					m = tkc;
				} else {
					m = new XFunc(nps.aags);
					tkc = m;
				}
				k[l] = m;
				// n holds the filtered allowance entries and feeds the ReasonCode step below it.
				List<object> n = RT.Axis(
					d,
					e,
					f,
					g,
					h,
					i,
					j);
				EvalContext o = c3855;
				string p = "child";
				string q = "name";
				string r = "ReasonCode";
				string s = "ram";
				XFunc[] t = new XFunc[1];
				XFunc[] u = t;
				int v = 0;
				XFunc w;
				// The second predicate needs its own field, tkd, because it tests ReasonCode nodes
				// rather than allowance entries.
				if (tkd != null) {
					w = tkd;
				} else {
					w = new XFunc(nps.aagt);
					tkd = w;
				}
				u[v] = w;
				b[c] = RT.Axis(
					n,
					o,
					p,
					q,
					r,
					s,
					t);
				a[1] = RT.Empty();
				return RT.Union(
					a);
			}
			/// <summary>
			/// Predicate for aagr's allowance step. It matches an Indicator equal to "true".
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aags(EvalContext c3856) {
				return RT.Cmp("=", false,
					RT.Axis(
						RT.Axis(
							RT.Dot(c3856),
							c3856,
							"child",
							"name",
							"ChargeIndicator",
							"ram",
							null),
						c3856,
						"child",
						"name",
						"Indicator",
						"udt",
						null),
					RT.S(
						"true"
					)
				);
			}
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aagt(EvalContext c3857) {
				bool a;
				if (RT.EBV(
					RT.Call(c3857,
						"not",
						new List<object>[]{
								RT.Cmp("=", false,
									RT.Axis(
										RT.Dot(c3857),
										c3857,
										"attribute",
										"name",
										"listID",
										"",
										null),
									RT.S(
										"5153"
									)
								)
						}))) {
					// The double not turns the attribute sequence into a boolean: a non-empty
					// sequence gives true and an empty one gives false.
					a = RT.EBV(
						RT.Call(c3857,
							"not",
							new List<object>[]{
									RT.Call(c3857,
										"not",
										new List<object>[]{
												RT.Axis(
													RT.Dot(c3857),
													c3857,
													"attribute",
													"name",
													"listID",
													"",
													null)
										})
							}));
				} else {
					a = false;
				}
				return RT.B(a);
			}
			/// <summary>
			/// Constant call to the runtime "true" function with no arguments.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aagu(EvalContext c3858) {
				return RT.Call(c3858,
					"true",
					new List<object>[]{
							});
			}
			/// <summary>
			/// Same as aagr, except the ReasonCode predicate is nps.aagx, which keeps a listID
			/// equal to "5153". Its delegates are cached in tkg and tkh.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aagv(EvalContext c3859) {
				List<object>[] a = new List<object>[2];
				List<object>[] b = a;
				int c = 0;
				List<object> d = RT.Axis(
					RT.Axis(
						RT.Axis(
							RT.Axis(
								RT.Axis(
									RT.Root(c3859),
									c3859,
									"child",
									"name",
									"CrossIndustryInvoice",
									"rsm",
									null),
								c3859,
								"child",
								"name",
								"SupplyChainTradeTransaction",
								"rsm",
								null),
							c3859,
							"child",
							"name",
							"IncludedSupplyChainTradeLineItem",
							"ram",
							null),
						c3859,
						"child",
						"name",
						"SpecifiedLineTradeAgreement",
						"ram",
						null),
					c3859,
					"child",
					"name",
					"GrossPriceProductTradePrice",
					"ram",
					null);
				EvalContext e = c3859;
				string f = "child";
				string g = "name";
				string h = "AppliedTradeAllowanceCharge";
				string i = "ram";
				XFunc[] j = new XFunc[1];
				XFunc[] k = j;
				int l = 0;
				XFunc m;
				if (tkg != null) {
					m = tkg;
				} else {
					m = new XFunc(nps.aagw);
					tkg = m;
				}
				k[l] = m;
				List<object> n = RT.Axis(
					d,
					e,
					f,
					g,
					h,
					i,
					j);
				EvalContext o = c3859;
				string p = "child";
				string q = "name";
				string r = "ReasonCode";
				string s = "ram";
				XFunc[] t = new XFunc[1];
				XFunc[] u = t;
				int v = 0;
				XFunc w;
				if (tkh != null) {
					w = tkh;
				} else {
					w = new XFunc(nps.aagx);
					tkh = w;
				}
				u[v] = w;
				b[c] = RT.Axis(
					n,
					o,
					p,
					q,
					r,
					s,
					t);
				a[1] = RT.Empty();
				return RT.Union(
					a);
			}
			/// <summary>
			/// Predicate for aagv's allowance step. It matches an Indicator equal to "true".
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aagw(EvalContext c3860) {
				return RT.Cmp("=", false,
					RT.Axis(
						RT.Axis(
							RT.Dot(c3860),
							c3860,
							"child",
							"name",
							"ChargeIndicator",
							"ram",
							null),
						c3860,
						"child",
						"name",
						"Indicator",
						"udt",
						null),
					RT.S(
						"true"
					)
				);
			}
			/// <summary>
			/// ReasonCode predicate that keeps only nodes whose listID compares equal to "5153".
			/// For nodes that carry a listID, this is the opposite of aagt.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aagx(EvalContext c3861) {
				return RT.Cmp("=", false,
					RT.Axis(
						RT.Dot(c3861),
						c3861,
						"attribute",
						"name",
						"listID",
						"",
						null),
					RT.S(
						"5153"
					)
				);
			}
			/// <summary>
			/// Returns the context item unchanged, like aaft.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aagy(EvalContext c3862) {
				return RT.Dot(c3862);
			}
			/// <summary>
			/// Same logic as aafu, applied to codeValue22 and the cl element with id 22. An empty
			/// value gives true; otherwise the result depends on finding a matching enumeration.
			/// Its delegates are cached in tkk and tkl.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aagz(EvalContext c3863) {
				bool u;
				// A string length of 0 skips the document lookup and yields true.
				if (!RT.EBV(
					RT.Cmp("=", false,
						RT.Call(c3863,
							"string-length",
							new List<object>[]{
									RT.Var(
										c3863,
										"codeValue22"
									)
							}),
						RT.I(
							new decimal(0L)
						)
					)
				)) {
					List<object> a = RT.Axis(
						RT.Filter(
							RT.Call(c3863,
								"document",
								new List<object>[]{
										RT.S(
											"FACTUR-X_EXTENDED_codedb.xml"
										)
								}),
							c3863,
							null),
						c3863,
						"child",
						"name",
						"codedb",
						"",
						null);
					EvalContext b = c3863;
					string c = "child";
					string d = "name";
					string e = "cl";
					string f = "";
					XFunc[] g = new XFunc[1];
					XFunc[] h = g;
					int i = 0;
					XFunc j;
					// The cl id predicate nps.aaha is created once and stored in tkk.
					if (tkk != null) {
						j = tkk;
					} else {
						j = new XFunc(nps.aaha);
						tkk = j;
					}
					h[i] = j;
					List<object> k = RT.Axis(
						a,
						b,
						c,
						d,
						e,
						f,
						g);
					EvalContext l = c3863;
					string m = "child";
					string n = "name";
					string o = "enumeration";
					string p = "";
					XFunc[] q = new XFunc[1];
					XFunc[] r = q;
					int s = 0;
					XFunc t;
					// The enumeration value predicate nps.aahb is created once and stored in tkl.
					if (tkl != null) {
						t = tkl;
					} else {
						t = new XFunc(nps.aahb);
						tkl = t;
					}
					r[s] = t;
					u = RT.EBV(
						RT.Axis(
							k,
							l,
							m,
							n,
							o,
							p,
							q));
				} else {
					u = true;
				}
				return RT.B(u);
			}
			/// <summary>
			/// Predicate for cl elements. It compares the id attribute against the numeric literal
			/// 22.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aaha(EvalContext c3864) {
				return RT.Cmp("=", false,
					RT.Axis(
						RT.Dot(c3864),
						c3864,
						"attribute",
						"name",
						"id",
						"",
						null),
					RT.I(
						new decimal(22L)
					)
				);
			}
			/// <summary>
			/// Predicate for enumeration elements. It compares the value attribute with the
			/// variable codeValue22.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal List<object> aahb(EvalContext c3865) {
				return RT.Cmp("=", false,
					RT.Axis(
						RT.Dot(c3865),
						c3865,
						"attribute",
						"name",
						"value",
						"",
						null),
					RT.Var(
						c3865,
						"codeValue22"
					)
				);
			}
		}
	}
}
