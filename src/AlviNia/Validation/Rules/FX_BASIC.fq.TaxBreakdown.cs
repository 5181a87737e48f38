/*
 * Evaluates compiled XPath-style expressions over an XML document, using the ram namespace
 * elements under ApplicableHeaderTradeSettlement/ApplicableTradeTax. Each method takes an
 * evaluation context and returns a sequence that the caller uses as a node selection or through
 * its effective boolean value. Some methods select nodes: elements with no content, the
 * ApplicableTradeTax elements, and CategoryCode values equal to Z. Others test one tax node for
 * required children, for mutually exclusive date fields, for decimal precision, and for a VAT
 * amount that must lie within one unit of basis times rate. Predicates and steps reach RT as XFunc
 * delegates built from jpd methods; each is created on first use and kept in a field, so later
 * evaluations reuse it. Nested if/else pairs give and/or short-circuiting, so a later operand is
 * evaluated only when the earlier result leaves the outcome open.
 */
namespace AlviNia.Validation.Rules
{
	using System;

	internal partial class FX_BASIC : CompiledRuleSet
	{
		internal sealed partial class fq
		{
			/// <summary>
			/// Selects every element in the document that satisfies lpk. A
			/// descendant-or-self::node() step from the root, followed by a child::* step, reaches
			/// all elements. The predicate keeps those with no child elements and only whitespace
			/// text.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lpj(EvalContext c1)
			{
				System.Collections.Generic.List<object>[] array = new System.Collections.Generic.List<object>[2];
				// descendant-or-self::node() from the document root, the expansion of a leading
				// //.
				array[0] = RT.Axis(RT.Root(c1), c1, "descendant-or-self", "kind", "node", "", null);
				EvalContext c2 = c1;
				string ax = "child";
				string ax2 = "name";
				string ax3 = "*";
				string ax4 = "*";
				// array2 and pred refer to the same one-element array, so the delegate stored
				// through pred becomes the predicate of the child step below.
				XFunc[] array2 = new XFunc[1];
				XFunc[] pred = array2;
				int num = 0;
				XFunc xFunc;
				// The predicate delegate is built on the first call and stored in jpe, and later
				// calls reuse that instance.
				if ((xFunc = jpe) == null)
				{
					xFunc = (jpe = new XFunc(jpd.lpk));
				}
				pred[num] = xFunc;
				// Replaces the intermediate node set with the child elements of any name that pass
				// the predicate.
				array[0] = RT.Axis(array[0], c2, ax, ax2, ax3, ax4, array2);
				// The second union operand is an empty sequence, so the result holds only the
				// elements selected above.
				array[1] = RT.Empty();
				return RT.Union(array);
			}

			/// <summary>
			/// True for an element with no child elements whose normalized string value is empty.
			/// For example, &lt;a&gt; &lt;/a&gt; passes, while &lt;a&gt;x&lt;/a&gt; and
			/// &lt;a&gt;&lt;b/&gt;&lt;/a&gt; fail. normalize-space is evaluated only when the child
			/// test has passed.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lpk(EvalContext c2)
			{
				bool b;
				if (RT.EBV(RT.Call(c2, "not", new System.Collections.Generic.List<object>[]
				{
					RT.Axis(RT.Dot(c2), c2, "child", "name", "*", "*", null)
				})))
				{
					b = RT.EBV(RT.Call(c2, "not", new System.Collections.Generic.List<object>[]
					{
						RT.Call(c2, "normalize-space", new System.Collections.Generic.List<object>[0])
					}));
				}
				else
				{
					b = false;
				}
				return RT.B(b);
			}

			/// <summary>
			/// Selects the context's child elements named false that have no namespace, so its
			/// effective boolean value is true only when such a child exists.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lpl(EvalContext c3)
			{
				return RT.Axis(RT.Dot(c3), c3, "child", "name", "false", "", null);
			}

			/// <summary>
			/// Selects every ram:ApplicableTradeTax child of any
			/// ram:ApplicableHeaderTradeSettlement in the document. This is the kind of node whose
			/// children the methods below read.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lpm(EvalContext c4)
			{
				return RT.Union(new System.Collections.Generic.List<object>[]
				{
					RT.Axis(RT.Axis(RT.Axis(RT.Root(c4), c4, "descendant-or-self", "kind", "node", "", null), c4, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c4, "child", "name", "ApplicableTradeTax", "ram", null),
					RT.Empty()
				});
			}

			/// <summary>
			/// Child ram:BasisAmount of the context node; a non-empty result means the element is
			/// present.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lpn(EvalContext c5)
			{
				return RT.Axis(RT.Dot(c5), c5, "child", "name", "BasisAmount", "ram", null);
			}

			/// <summary>
			/// Child ram:CalculatedAmount; a non-empty result means it is present.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lpo(EvalContext c6)
			{
				return RT.Axis(RT.Dot(c6), c6, "child", "name", "CalculatedAmount", "ram", null);
			}

			/// <summary>
			/// Child ram:CategoryCode; a non-empty result means it is present.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lpp(EvalContext c7)
			{
				return RT.Axis(RT.Dot(c7), c7, "child", "name", "CategoryCode", "ram", null);
			}

			/// <summary>
			/// True when ram:RateApplicablePercent exists, or otherwise when ram:CategoryCode
			/// equals O. The category is compared only when the rate is missing, so a missing rate
			/// with category S gives false.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lpq(EvalContext c8)
			{
				bool b;
				if (!RT.EBV(RT.Axis(RT.Dot(c8), c8, "child", "name", "RateApplicablePercent", "ram", null)))
				{
					b = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(c8), c8, "child", "name", "CategoryCode", "ram", null), RT.S("O")));
				}
				else
				{
					b = true;
				}
				return RT.B(b);
			}

			/// <summary>
			/// Three alternatives are joined by or: only TaxPointDate, only DueDateTypeCode, or
			/// neither. The result is false only when both children exist. With both present, each
			/// alternative is false and so is the result.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lpr(EvalContext c9)
			{
				bool b;
				if (RT.EBV(RT.Axis(RT.Dot(c9), c9, "child", "name", "TaxPointDate", "ram", null)))
				{
					b = RT.EBV(RT.Call(c9, "not", new System.Collections.Generic.List<object>[]
					{
						RT.Axis(RT.Dot(c9), c9, "child", "name", "DueDateTypeCode", "ram", null)
					}));
				}
				else
				{
					b = false;
				}
				bool b2;
				// Each later alternative is evaluated only when all earlier ones were false.
				if (!RT.EBV(RT.B(b)))
				{
					bool onlyDueDate;
					if (RT.EBV(RT.Call(c9, "not", new System.Collections.Generic.List<object>[]
					{
						RT.Axis(RT.Dot(c9), c9, "child", "name", "TaxPointDate", "ram", null)
					})))
					{
						onlyDueDate = RT.EBV(RT.Axis(RT.Dot(c9), c9, "child", "name", "DueDateTypeCode", "ram", null));
					}
					else
					{
						onlyDueDate = false;
					}
					b2 = RT.EBV(RT.B(onlyDueDate));
				}
				else
				{
					b2 = true;
				}
				bool b3;
				if (!RT.EBV(RT.B(b2)))
				{
					bool neither;
					if (RT.EBV(RT.Call(c9, "not", new System.Collections.Generic.List<object>[]
					{
						RT.Axis(RT.Dot(c9), c9, "child", "name", "TaxPointDate", "ram", null)
					})))
					{
						neither = RT.EBV(RT.Call(c9, "not", new System.Collections.Generic.List<object>[]
						{
							RT.Axis(RT.Dot(c9), c9, "child", "name", "DueDateTypeCode", "ram", null)
						}));
					}
					else
					{
						neither = false;
					}
					b3 = RT.EBV(RT.B(neither));
				}
				else
				{
					b3 = true;
				}
				return RT.B(b3);
			}

			/// <summary>
			/// Accepts the tax node when any of three alternatives holds. First, a VAT rate
			/// rounding to 0 with CalculatedAmount rounding to 0. Second, a VAT rate not rounding
			/// to 0 with |CalculatedAmount| within 1 of the expected tax. Third, no VAT rate at all
			/// with CalculatedAmount rounding to 0. Each alternative runs only after the earlier
			/// ones failed.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lps(EvalContext c10)
			{
				XFunc vatFilter;
				if ((vatFilter = jpn) == null)
				{
					vatFilter = (jpn = new XFunc(jpd.lpt));
				}
				// Filtering the context item by the VAT test yields the node itself or an empty
				// sequence, and the rate step then reads the decimal rate from whatever remains.
				System.Collections.Generic.List<object> vatTaxes = RT.Filter(RT.Dot(c10), c10, new XFunc[] { vatFilter });
				XFunc rateStep;
				if ((rateStep = jpo) == null)
				{
					rateStep = (jpo = new XFunc(jpd.lpu));
				}
				System.Collections.Generic.List<object>[] args = new System.Collections.Generic.List<object>[]
				{
					RT.FilterStep(vatTaxes, c10, rateStep, null)
				};
				bool b;
				// First alternative. A rate such as 0.4 rounds to 0, and then CalculatedAmount
				// must round to 0 too; CalculatedAmount is read only when the rate test passes.
				if (RT.EBV(RT.Cmp("=", false, RT.Call(c10, "round", args), RT.I(decimal.Zero))))
				{
					b = RT.EBV(RT.Cmp("=", false, RT.Call(c10, "round", new System.Collections.Generic.List<object>[]
					{
						RT.Call(c10, "xs:decimal", new System.Collections.Generic.List<object>[]
						{
							RT.Axis(RT.Dot(c10), c10, "child", "name", "CalculatedAmount", "ram", null)
						})
					}), RT.I(decimal.Zero)));
				}
				else
				{
					b = false;
				}
				bool b2;
				if (!RT.EBV(RT.B(b)))
				{
					XFunc vatFilter2;
					if ((vatFilter2 = jpp) == null)
					{
						vatFilter2 = (jpp = new XFunc(jpd.lpv));
					}
					System.Collections.Generic.List<object> vatTaxes2 = RT.Filter(RT.Dot(c10), c10, new XFunc[] { vatFilter2 });
					XFunc rateStep2;
					if ((rateStep2 = jpq) == null)
					{
						rateStep2 = (jpq = new XFunc(jpd.lpw));
					}
					System.Collections.Generic.List<object>[] args2 = new System.Collections.Generic.List<object>[]
					{
						RT.FilterStep(vatTaxes2, c10, rateStep2, null)
					};
					bool b3;
					// Second alternative. Under XPath general comparison, an empty rate, as for a
					// non-VAT tax, is neither = 0 nor != 0. Such a tax can therefore pass only
					// through the third alternative.
					if (RT.EBV(RT.Cmp("!=", false, RT.Call(c10, "round", args2), RT.I(decimal.Zero))))
					{
						System.Collections.Generic.List<object> left = RT.Arith("-", RT.Call(c10, "abs", new System.Collections.Generic.List<object>[]
						{
							RT.Call(c10, "xs:decimal", new System.Collections.Generic.List<object>[]
							{
								RT.Axis(RT.Dot(c10), c10, "child", "name", "CalculatedAmount", "ram", null)
							})
						}), RT.I(decimal.One));
						System.Collections.Generic.List<object> right = RT.Call(c10, "abs", new System.Collections.Generic.List<object>[]
						{
							RT.Call(c10, "xs:decimal", new System.Collections.Generic.List<object>[]
							{
								RT.Axis(RT.Dot(c10), c10, "child", "name", "BasisAmount", "ram", null)
							})
						});
						XFunc xFunc3;
						if ((xFunc3 = jpr) == null)
						{
							xFunc3 = (jpr = new XFunc(jpd.lpx));
						}
						System.Collections.Generic.List<object> arg3 = RT.Filter(RT.Dot(c10), c10, new XFunc[] { xFunc3 });
						XFunc f3;
						if ((f3 = jps) == null)
						{
							f3 = (jps = new XFunc(jpd.lpy));
						}
						// The expected tax is round(|BasisAmount| * rate / 100 * 10 * 10) div 100,
						// which is the product rounded to two decimals. For example, basis 100.00
						// and rate 19 give 1900 before the division and 19 after it.
						System.Collections.Generic.List<object>[] args3 = new System.Collections.Generic.List<object>[]
						{
							RT.Arith("*", RT.Arith("*", RT.Arith("*", right, RT.Arith("div", RT.FilterStep(arg3, c10, f3, null), RT.I(new decimal(100L)))), RT.I(new decimal(10L))), RT.I(new decimal(10L)))
						};
						bool b4;
						// Lower bound: |CalculatedAmount| - 1 must not exceed the expected tax.
						// The upper bound is computed only when this holds.
						if (RT.EBV(RT.Cmp("<=", false, left, RT.Arith("div", RT.Call(c10, "round", args3), RT.I(new decimal(100L))))))
						{
							// Upper bound: the same expected tax is rebuilt with its own
							// delegates, and |CalculatedAmount| + 1 must reach it. With basis 50
							// and rate 7 the expected tax is 3.5. CalculatedAmount 4 passes, while
							// 5 fails because 5 - 1 = 4 exceeds 3.5.
							System.Collections.Generic.List<object> left2 = RT.Arith("+", RT.Call(c10, "abs", new System.Collections.Generic.List<object>[]
							{
								RT.Call(c10, "xs:decimal", new System.Collections.Generic.List<object>[]
								{
									RT.Axis(RT.Dot(c10), c10, "child", "name", "CalculatedAmount", "ram", null)
								})
							}), RT.I(decimal.One));
							System.Collections.Generic.List<object> right2 = RT.Call(c10, "abs", new System.Collections.Generic.List<object>[]
							{
								RT.Call(c10, "xs:decimal", new System.Collections.Generic.List<object>[]
								{
									RT.Axis(RT.Dot(c10), c10, "child", "name", "BasisAmount", "ram", null)
								})
							});
							XFunc xFunc4;
							if ((xFunc4 = jpt) == null)
							{
								xFunc4 = (jpt = new XFunc(jpd.lpz));
							}
							System.Collections.Generic.List<object> arg4 = RT.Filter(RT.Dot(c10), c10, new XFunc[] { xFunc4 });
							XFunc f4;
							if ((f4 = jpu) == null)
							{
								f4 = (jpu = new XFunc(jpd.lqa));
							}
							System.Collections.Generic.List<object>[] args4 = new System.Collections.Generic.List<object>[]
							{
								RT.Arith("*", RT.Arith("*", RT.Arith("*", right2, RT.Arith("div", RT.FilterStep(arg4, c10, f4, null), RT.I(new decimal(100L)))), RT.I(new decimal(10L))), RT.I(new decimal(10L)))
							};
							b4 = RT.EBV(RT.Cmp(">=", false, left2, RT.Arith("div", RT.Call(c10, "round", args4), RT.I(new decimal(100L)))));
						}
						else
						{
							b4 = false;
						}
						b3 = RT.EBV(RT.B(b4));
					}
					else
					{
						b3 = false;
					}
					b2 = RT.EBV(RT.B(b3));
				}
				else
				{
					b2 = true;
				}
				bool b5;
				if (!RT.EBV(RT.B(b2)))
				{
					// Third alternative. exists() over the rate step is false when the tax is not
					// VAT or lacks RateApplicablePercent, and then CalculatedAmount must round to
					// 0. XPath round takes halves upward, so 0.4 passes and 0.5 fails.
					XFunc vatFilter3;
					if ((vatFilter3 = jpv) == null)
					{
						vatFilter3 = (jpv = new XFunc(jpd.lqb));
					}
					System.Collections.Generic.List<object> vatTaxes3 = RT.Filter(RT.Dot(c10), c10, new XFunc[] { vatFilter3 });
					XFunc rateStep3;
					if ((rateStep3 = jpw) == null)
					{
						rateStep3 = (jpw = new XFunc(jpd.lqc));
					}
					System.Collections.Generic.List<object> exists = RT.Call(c10, "exists", new System.Collections.Generic.List<object>[]
					{
						RT.FilterStep(vatTaxes3, c10, rateStep3, null)
					});
					bool b6;
					if (RT.EBV(RT.Call(c10, "not", new System.Collections.Generic.List<object>[] { exists })))
					{
						b6 = RT.EBV(RT.Cmp("=", false, RT.Call(c10, "round", new System.Collections.Generic.List<object>[]
						{
							RT.Call(c10, "xs:decimal", new System.Collections.Generic.List<object>[]
							{
								RT.Axis(RT.Dot(c10), c10, "child", "name", "CalculatedAmount", "ram", null)
							})
						}), RT.I(decimal.Zero)));
					}
					else
					{
						b6 = false;
					}
					b5 = RT.EBV(RT.B(b6));
				}
				else
				{
					b5 = true;
				}
				return RT.B(b5);
			}

			/// <summary>
			/// Predicate that holds when the context's ram:TypeCode, upper-cased and
			/// whitespace-normalized, equals VAT, so vat and " VAT " also match. It filters the
			/// rate used by the first alternative of lps.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lpt(EvalContext c11)
			{
				return RT.Cmp("=", false, RT.Call(c11, "normalize-space", new System.Collections.Generic.List<object>[]
				{
					RT.Call(c11, "upper-case", new System.Collections.Generic.List<object>[]
					{
						RT.Axis(RT.Dot(c11), c11, "child", "name", "TypeCode", "ram", null)
					})
				}), RT.S("VAT"));
			}

			/// <summary>
			/// Converts ram:RateApplicablePercent of the filtered tax node to xs:decimal for the
			/// first alternative's round test. An empty input gives an empty result.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lpu(EvalContext c12)
			{
				return RT.Call(c12, "xs:decimal", new System.Collections.Generic.List<object>[]
				{
					RT.Axis(RT.Dot(c12), c12, "child", "name", "RateApplicablePercent", "ram", null)
				});
			}

			/// <summary>
			/// Same VAT test as lpt, used for the second alternative's rate comparison with 0.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lpv(EvalContext c13)
			{
				return RT.Cmp("=", false, RT.Call(c13, "normalize-space", new System.Collections.Generic.List<object>[]
				{
					RT.Call(c13, "upper-case", new System.Collections.Generic.List<object>[]
					{
						RT.Axis(RT.Dot(c13), c13, "child", "name", "TypeCode", "ram", null)
					})
				}), RT.S("VAT"));
			}

			/// <summary>
			/// Rate as xs:decimal for the second alternative's != 0 test.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lpw(EvalContext c14)
			{
				return RT.Call(c14, "xs:decimal", new System.Collections.Generic.List<object>[]
				{
					RT.Axis(RT.Dot(c14), c14, "child", "name", "RateApplicablePercent", "ram", null)
				});
			}

			/// <summary>
			/// Same VAT test, used when computing the expected tax for the lower bound.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lpx(EvalContext c15)
			{
				return RT.Cmp("=", false, RT.Call(c15, "normalize-space", new System.Collections.Generic.List<object>[]
				{
					RT.Call(c15, "upper-case", new System.Collections.Generic.List<object>[]
					{
						RT.Axis(RT.Dot(c15), c15, "child", "name", "TypeCode", "ram", null)
					})
				}), RT.S("VAT"));
			}

			/// <summary>
			/// Rate as xs:decimal for the lower-bound expected tax.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lpy(EvalContext c16)
			{
				return RT.Call(c16, "xs:decimal", new System.Collections.Generic.List<object>[]
				{
					RT.Axis(RT.Dot(c16), c16, "child", "name", "RateApplicablePercent", "ram", null)
				});
			}

			/// <summary>
			/// Same VAT test, used when computing the expected tax for the upper bound.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lpz(EvalContext c17)
			{
				return RT.Cmp("=", false, RT.Call(c17, "normalize-space", new System.Collections.Generic.List<object>[]
				{
					RT.Call(c17, "upper-case", new System.Collections.Generic.List<object>[]
					{
						RT.Axis(RT.Dot(c17), c17, "child", "name", "TypeCode", "ram", null)
					})
				}), RT.S("VAT"));
			}

			/// <summary>
			/// Rate as xs:decimal for the upper-bound expected tax.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lqa(EvalContext c18)
			{
				return RT.Call(c18, "xs:decimal", new System.Collections.Generic.List<object>[]
				{
					RT.Axis(RT.Dot(c18), c18, "child", "name", "RateApplicablePercent", "ram", null)
				});
			}

			/// <summary>
			/// Same VAT test, used by the third alternative's exists check.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lqb(EvalContext c19)
			{
				return RT.Cmp("=", false, RT.Call(c19, "normalize-space", new System.Collections.Generic.List<object>[]
				{
					RT.Call(c19, "upper-case", new System.Collections.Generic.List<object>[]
					{
						RT.Axis(RT.Dot(c19), c19, "child", "name", "TypeCode", "ram", null)
					})
				}), RT.S("VAT"));
			}

			/// <summary>
			/// Rate as xs:decimal for the third alternative; an empty result makes exists() false.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lqc(EvalContext c20)
			{
				return RT.Call(c20, "xs:decimal", new System.Collections.Generic.List<object>[]
				{
					RT.Axis(RT.Dot(c20), c20, "child", "name", "RateApplicablePercent", "ram", null)
				});
			}

			/// <summary>
			/// True when BasisAmount has at most two characters after its first dot. For example,
			/// 12.5 and 12.50 pass and 12.505 fails. A value with no dot passes because
			/// substring-after returns the empty string, whose length is 0.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lqd(EvalContext c21)
			{
				return RT.Cmp("<=", false, RT.Call(c21, "string-length", new System.Collections.Generic.List<object>[]
				{
					RT.Call(c21, "substring-after", new System.Collections.Generic.List<object>[]
					{
						RT.Axis(RT.Dot(c21), c21, "child", "name", "BasisAmount", "ram", null),
						RT.S(".")
					})
				}), RT.I(new decimal(2L)));
			}

			/// <summary>
			/// Same two-digit test applied to CalculatedAmount; for example, 3.999 gives three
			/// characters after the dot and fails.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lqe(EvalContext c22)
			{
				return RT.Cmp("<=", false, RT.Call(c22, "string-length", new System.Collections.Generic.List<object>[]
				{
					RT.Call(c22, "substring-after", new System.Collections.Generic.List<object>[]
					{
						RT.Axis(RT.Dot(c22), c22, "child", "name", "CalculatedAmount", "ram", null),
						RT.S(".")
					})
				}), RT.I(new decimal(2L)));
			}

			/// <summary>
			/// Selects the CategoryCode children of every ApplicableTradeTax under
			/// ApplicableHeaderTradeSettlement whose value equals Z. lqg serves as the predicate
			/// and is cached in jqa.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lqf(EvalContext c23)
			{
				System.Collections.Generic.List<object>[] array = new System.Collections.Generic.List<object>[2];
				array[0] = RT.Axis(RT.Axis(RT.Axis(RT.Root(c23), c23, "descendant-or-self", "kind", "node", "", null), c23, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c23, "child", "name", "ApplicableTradeTax", "ram", null);
				XFunc xFunc;
				if ((xFunc = jqa) == null)
				{
					xFunc = (jqa = new XFunc(jpd.lqg));
				}
				array[0] = RT.Axis(array[0], c23, "child", "name", "CategoryCode", "ram", new XFunc[] { xFunc });
				array[1] = RT.Empty();
				return RT.Union(array);
			}

			/// <summary>
			/// Compares the context node's string value with Z without trimming or case folding, so
			/// z and " Z" do not match.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName]
			internal System.Collections.Generic.List<object> lqg(EvalContext c24)
			{
				return RT.Cmp("=", false, RT.Dot(c24), RT.S("Z"));
			}
		}
	}
}
