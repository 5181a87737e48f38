/*
 * Compiled XPath-style checks over a CrossIndustryInvoice XML tree, each taking an EvalContext and
 * returning a result sequence, with booleans wrapped by RT.B. mhc is the largest. It rebuilds a
 * tax-category total from three parts: line totals, header charges and header allowances. It then
 * tests whether the BasisAmount beside the context node lies within one unit of that total. Its
 * filters and step functions live in the small methods mhd to mhs, which mhc wraps in XFunc
 * delegates. Each delegate is created on first use and cached in a field for later calls. The
 * methods from mht on are separate, smaller checks for other rules in the set.
 */
namespace AlviNia.Validation.Rules
{
	using System.Collections.Generic;
	
	internal partial class FX_BASIC : CompiledRuleSet
	{
		
		internal sealed partial class fq
		{
			
			/// <summary>
			/// Returns true only when BasisAmount - 1 &lt;= T and BasisAmount + 1 &gt; T. T is
			/// round2(sum of line totals) + round2(sum of charges) - round2(sum of allowances),
			/// each taken over category "K" entries, and round2(x) is round(x*10*10) div 100. For
			/// example, with BasisAmount 100, T = 99.50 gives 99 &lt;= 99.5 and 101 &gt; 99.5, so
			/// true; T = 101 fails the second test because 101 &gt; 101 is false.
			/// </summary>
			internal List<object> mhc(EvalContext c458)
			{
				string tmp_0 = "<=";
				bool tmp_1 = false;
				// BasisAmount
				List<object> tmp_2 = RT.Arith("-", RT.Axis(RT.Axis(RT.Dot(c458), c458, "parent", "kind", "node", "", null), c458, "child", "name", "BasisAmount", "ram", null), RT.I(decimal.One));
				string tmp_3 = "-";
				string tmp_4 = "+";
				string tmp_5 = "div";
				EvalContext tmp_6 = c458;
				string tmp_7 = "round";
				// One-slot argument array for round; its slot is filled through the alias tmp_9 on
				// a later line, and it must be filled before RT.Call reads it.
				List<object>[] tmp_8 = new List<object>[1];
				List<object>[] tmp_9 = tmp_8;
				int tmp_10 = 0;
				string tmp_11 = "*";
				string tmp_12 = "*";
				// LineTotalAmount
				EvalContext tmp_13 = c458;
				string tmp_14 = "sum";
				List<object>[] tmp_15 = new List<object>[1];
				List<object>[] tmp_16 = tmp_15;
				int tmp_17 = 0;
				// Selects every IncludedSupplyChainTradeLineItem under
				// /CrossIndustryInvoice/SupplyChainTradeTransaction, starting from the document
				// root rather than the context node.
				List<object> tmp_18 = RT.Axis(RT.Axis(RT.Axis(RT.Root(c458), c458, "child", "name", "CrossIndustryInvoice", "rsm", null), c458, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c458, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
				EvalContext tmp_19 = c458;
				string tmp_20 = "child";
				string tmp_21 = "name";
				string tmp_22 = "SpecifiedLineTradeSettlement";
				string tmp_23 = "ram";
				XFunc[] tmp_24 = new XFunc[1];
				XFunc[] tmp_25 = tmp_24;
				int tmp_26 = 0;
				XFunc tmp_27;
				// The predicate delegate for mhd is created on the first call and cached in kgv,
				// so later evaluations reuse it instead of allocating a new one.
				if ((kgv != null))
				{
					tmp_27 = kgv;
				}
				else
				{
					tmp_27 = new XFunc(mhd);
					kgv = tmp_27;
				}
				tmp_25[tmp_26] = tmp_27;
				// Keeps only the SpecifiedLineTradeSettlement elements whose
				// ApplicableTradeTax/CategoryCode equals "K" (the mhd predicate), then steps to
				// their SpecifiedTradeSettlementLineMonetarySummation children.
				List<object> tmp_28 = RT.Axis(RT.Axis(tmp_18, tmp_19, tmp_20, tmp_21, tmp_22, tmp_23, tmp_24), c458, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
				EvalContext tmp_29 = c458;
				XFunc tmp_30;
				if ((kgw != null))
				{
					tmp_30 = kgw;
				}
				else
				{
					tmp_30 = new XFunc(mhe);
					kgw = tmp_30;
				}
				// The step function mhe turns each summation node into
				// xs:decimal(LineTotalAmount), and these values become the argument of sum.
				tmp_16[tmp_17] = RT.FilterStep(tmp_28, tmp_29, tmp_30, null);
				// Multiplying the sum by 10 twice scales it by 100 before rounding, so round keeps
				// two decimal places once the result is divided by 100 again.
				tmp_9[tmp_10] = RT.Arith(tmp_11, RT.Arith(tmp_12, RT.Call(tmp_13, tmp_14, tmp_15), RT.I(new decimal(10L))), RT.I(new decimal(10L)));
				// Line-total part: for example, a sum of 12.344 becomes 1234.4, rounds to 1234,
				// and divides back to 12.34.
				List<object> tmp_31 = RT.Arith(tmp_5, RT.Call(tmp_6, tmp_7, tmp_8), RT.I(new decimal(100L)));
				string tmp_32 = "div";
				EvalContext tmp_33 = c458;
				string tmp_34 = "round";
				List<object>[] tmp_35 = new List<object>[1];
				List<object>[] tmp_36 = tmp_35;
				int tmp_37 = 0;
				string tmp_38 = "*";
				string tmp_39 = "*";
				// ActualAmount
				EvalContext tmp_40 = c458;
				string tmp_41 = "sum";
				List<object>[] tmp_42 = new List<object>[1];
				List<object>[] tmp_43 = tmp_42;
				int tmp_44 = 0;
				// Header-level SpecifiedTradeAllowanceCharge entries under
				// ApplicableHeaderTradeSettlement, again reached from the document root.
				List<object> tmp_45 = RT.Axis(RT.Axis(RT.Axis(RT.Root(c458), c458, "child", "name", "CrossIndustryInvoice", "rsm", null), c458, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c458, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				EvalContext tmp_46 = c458;
				string tmp_47 = "child";
				string tmp_48 = "name";
				string tmp_49 = "SpecifiedTradeAllowanceCharge";
				string tmp_50 = "ram";
				XFunc[] tmp_51 = new XFunc[1];
				XFunc[] tmp_52 = tmp_51;
				int tmp_53 = 0;
				XFunc tmp_54;
				// The mhf filter keeps only the entries whose ChargeIndicator/Indicator equals
				// true() and whose CategoryTradeTax/CategoryCode is "K", so this group sums
				// charges.
				if ((kgx != null))
				{
					tmp_54 = kgx;
				}
				else
				{
					tmp_54 = new XFunc(mhf);
					kgx = tmp_54;
				}
				tmp_52[tmp_53] = tmp_54;
				List<object> tmp_55 = RT.Axis(tmp_45, tmp_46, tmp_47, tmp_48, tmp_49, tmp_50, tmp_51);
				EvalContext tmp_56 = c458;
				XFunc tmp_57;
				// The step function mhg maps each kept entry to xs:decimal of its first
				// ActualAmount child.
				if ((kgz != null))
				{
					tmp_57 = kgz;
				}
				else
				{
					tmp_57 = new XFunc(mhg);
					kgz = tmp_57;
				}
				tmp_43[tmp_44] = RT.FilterStep(tmp_55, tmp_56, tmp_57, null);
				// Same two-decimal rounding as for the line totals, applied to the charge sum.
				tmp_36[tmp_37] = RT.Arith(tmp_38, RT.Arith(tmp_39, RT.Call(tmp_40, tmp_41, tmp_42), RT.I(new decimal(10L))), RT.I(new decimal(10L)));
				// Running total: rounded line totals plus rounded charges; the allowances are
				// subtracted from it in the comparison below.
				List<object> tmp_58 = RT.Arith(tmp_4, tmp_31, RT.Arith(tmp_32, RT.Call(tmp_33, tmp_34, tmp_35), RT.I(new decimal(100L))));
				string tmp_59 = "div";
				EvalContext tmp_60 = c458;
				string tmp_61 = "round";
				List<object>[] tmp_62 = new List<object>[1];
				List<object>[] tmp_63 = tmp_62;
				int tmp_64 = 0;
				string tmp_65 = "*";
				string tmp_66 = "*";
				// ActualAmount
				EvalContext tmp_67 = c458;
				string tmp_68 = "sum";
				List<object>[] tmp_69 = new List<object>[1];
				List<object>[] tmp_70 = tmp_69;
				int tmp_71 = 0;
				// Second ActualAmount group: the mhi filter matches ChargeIndicator false() with
				// category "K", so this sums allowances, which the comparison subtracts.
				List<object> tmp_72 = RT.Axis(RT.Axis(RT.Axis(RT.Root(c458), c458, "child", "name", "CrossIndustryInvoice", "rsm", null), c458, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c458, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				EvalContext tmp_73 = c458;
				string tmp_74 = "child";
				string tmp_75 = "name";
				string tmp_76 = "SpecifiedTradeAllowanceCharge";
				string tmp_77 = "ram";
				XFunc[] tmp_78 = new XFunc[1];
				XFunc[] tmp_79 = tmp_78;
				int tmp_80 = 0;
				XFunc tmp_81;
				if ((kha != null))
				{
					tmp_81 = kha;
				}
				else
				{
					tmp_81 = new XFunc(mhi);
					kha = tmp_81;
				}
				tmp_79[tmp_80] = tmp_81;
				List<object> tmp_82 = RT.Axis(tmp_72, tmp_73, tmp_74, tmp_75, tmp_76, tmp_77, tmp_78);
				EvalContext tmp_83 = c458;
				XFunc tmp_84;
				if ((khc != null))
				{
					tmp_84 = khc;
				}
				else
				{
					tmp_84 = new XFunc(mhj);
					khc = tmp_84;
				}
				tmp_70[tmp_71] = RT.FilterStep(tmp_82, tmp_83, tmp_84, null);
				// Allowance sum, scaled by 100 so that round and the division by 100 below give
				// two decimals.
				tmp_63[tmp_64] = RT.Arith(tmp_65, RT.Arith(tmp_66, RT.Call(tmp_67, tmp_68, tmp_69), RT.I(new decimal(10L))), RT.I(new decimal(10L)));
				// Evaluates BasisAmount - 1 <= T through RT.Cmp and reduces the result to a
				// boolean with RT.EBV.
				bool tmp_141 = RT.EBV(RT.Cmp(tmp_0, tmp_1, tmp_2, RT.Arith(tmp_3, tmp_58, RT.Arith(tmp_59, RT.Call(tmp_60, tmp_61, tmp_62), RT.I(new decimal(100L))))));
				// The upper-bound test runs only when the lower bound holds; otherwise the whole
				// sum is not rebuilt a second time.
				if (tmp_141)
				{
					// Upper bound: the comparison is a strict greater-than, so a total exactly
					// equal to BasisAmount + 1 makes the check fail.
					string tmp_142 = ">";
					bool tmp_143 = false;
					// BasisAmount
					List<object> tmp_144 = RT.Arith("+", RT.Axis(RT.Axis(RT.Dot(c458), c458, "parent", "kind", "node", "", null), c458, "child", "name", "BasisAmount", "ram", null), RT.I(decimal.One));
					string tmp_145 = "-";
					string tmp_146 = "+";
					string tmp_147 = "div";
					EvalContext tmp_148 = c458;
					string tmp_149 = "round";
					List<object>[] tmp_150 = new List<object>[1];
					List<object>[] tmp_151 = tmp_150;
					int tmp_152 = 0;
					string tmp_153 = "*";
					string tmp_154 = "*";
					// LineTotalAmount
					EvalContext tmp_155 = c458;
					string tmp_156 = "sum";
					List<object>[] tmp_157 = new List<object>[1];
					List<object>[] tmp_158 = tmp_157;
					int tmp_159 = 0;
					List<object> tmp_160 = RT.Axis(RT.Axis(RT.Axis(RT.Root(c458), c458, "child", "name", "CrossIndustryInvoice", "rsm", null), c458, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c458, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
					EvalContext tmp_161 = c458;
					string tmp_162 = "child";
					string tmp_163 = "name";
					string tmp_164 = "SpecifiedLineTradeSettlement";
					string tmp_165 = "ram";
					XFunc[] tmp_166 = new XFunc[1];
					XFunc[] tmp_167 = tmp_166;
					int tmp_168 = 0;
					XFunc tmp_169;
					// This branch rebuilds the same total T with its own cached delegates, khd to
					// khk, bound to mhl to mhs, which mirror mhd to mhj.
					if ((khd != null))
					{
						tmp_169 = khd;
					}
					else
					{
						tmp_169 = new XFunc(mhl);
						khd = tmp_169;
					}
					tmp_167[tmp_168] = tmp_169;
					List<object> tmp_170 = RT.Axis(RT.Axis(tmp_160, tmp_161, tmp_162, tmp_163, tmp_164, tmp_165, tmp_166), c458, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
					EvalContext tmp_171 = c458;
					XFunc tmp_172;
					if ((khe != null))
					{
						tmp_172 = khe;
					}
					else
					{
						tmp_172 = new XFunc(mhm);
						khe = tmp_172;
					}
					tmp_158[tmp_159] = RT.FilterStep(tmp_170, tmp_171, tmp_172, null);
					tmp_151[tmp_152] = RT.Arith(tmp_153, RT.Arith(tmp_154, RT.Call(tmp_155, tmp_156, tmp_157), RT.I(new decimal(10L))), RT.I(new decimal(10L)));
					List<object> tmp_173 = RT.Arith(tmp_147, RT.Call(tmp_148, tmp_149, tmp_150), RT.I(new decimal(100L)));
					string tmp_174 = "div";
					EvalContext tmp_175 = c458;
					string tmp_176 = "round";
					List<object>[] tmp_177 = new List<object>[1];
					List<object>[] tmp_178 = tmp_177;
					int tmp_179 = 0;
					string tmp_180 = "*";
					string tmp_181 = "*";
					// ActualAmount
					EvalContext tmp_182 = c458;
					string tmp_183 = "sum";
					List<object>[] tmp_184 = new List<object>[1];
					List<object>[] tmp_185 = tmp_184;
					int tmp_186 = 0;
					List<object> tmp_187 = RT.Axis(RT.Axis(RT.Axis(RT.Root(c458), c458, "child", "name", "CrossIndustryInvoice", "rsm", null), c458, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c458, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
					EvalContext tmp_188 = c458;
					string tmp_189 = "child";
					string tmp_190 = "name";
					string tmp_191 = "SpecifiedTradeAllowanceCharge";
					string tmp_192 = "ram";
					XFunc[] tmp_193 = new XFunc[1];
					XFunc[] tmp_194 = tmp_193;
					int tmp_195 = 0;
					XFunc tmp_196;
					if ((khf != null))
					{
						tmp_196 = khf;
					}
					else
					{
						tmp_196 = new XFunc(mhn);
						khf = tmp_196;
					}
					tmp_194[tmp_195] = tmp_196;
					List<object> tmp_197 = RT.Axis(tmp_187, tmp_188, tmp_189, tmp_190, tmp_191, tmp_192, tmp_193);
					EvalContext tmp_198 = c458;
					XFunc tmp_199;
					if ((khh != null))
					{
						tmp_199 = khh;
					}
					else
					{
						tmp_199 = new XFunc(mho);
						khh = tmp_199;
					}
					tmp_185[tmp_186] = RT.FilterStep(tmp_197, tmp_198, tmp_199, null);
					tmp_178[tmp_179] = RT.Arith(tmp_180, RT.Arith(tmp_181, RT.Call(tmp_182, tmp_183, tmp_184), RT.I(new decimal(10L))), RT.I(new decimal(10L)));
					// Rounded line totals plus rounded charges, built the same way as tmp_58 in
					// the first test.
					List<object> tmp_200 = RT.Arith(tmp_146, tmp_173, RT.Arith(tmp_174, RT.Call(tmp_175, tmp_176, tmp_177), RT.I(new decimal(100L))));
					string tmp_201 = "div";
					EvalContext tmp_202 = c458;
					string tmp_203 = "round";
					List<object>[] tmp_204 = new List<object>[1];
					List<object>[] tmp_205 = tmp_204;
					int tmp_206 = 0;
					string tmp_207 = "*";
					string tmp_208 = "*";
					// ActualAmount
					EvalContext tmp_209 = c458;
					string tmp_210 = "sum";
					List<object>[] tmp_211 = new List<object>[1];
					List<object>[] tmp_212 = tmp_211;
					int tmp_213 = 0;
					List<object> tmp_214 = RT.Axis(RT.Axis(RT.Axis(RT.Root(c458), c458, "child", "name", "CrossIndustryInvoice", "rsm", null), c458, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c458, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
					EvalContext tmp_215 = c458;
					string tmp_216 = "child";
					string tmp_217 = "name";
					string tmp_218 = "SpecifiedTradeAllowanceCharge";
					string tmp_219 = "ram";
					XFunc[] tmp_220 = new XFunc[1];
					XFunc[] tmp_221 = tmp_220;
					int tmp_222 = 0;
					XFunc tmp_223;
					if ((khi != null))
					{
						tmp_223 = khi;
					}
					else
					{
						tmp_223 = new XFunc(mhq);
						khi = tmp_223;
					}
					tmp_221[tmp_222] = tmp_223;
					List<object> tmp_224 = RT.Axis(tmp_214, tmp_215, tmp_216, tmp_217, tmp_218, tmp_219, tmp_220);
					EvalContext tmp_225 = c458;
					XFunc tmp_226;
					if ((khk != null))
					{
						tmp_226 = khk;
					}
					else
					{
						tmp_226 = new XFunc(mhr);
						khk = tmp_226;
					}
					tmp_212[tmp_213] = RT.FilterStep(tmp_224, tmp_225, tmp_226, null);
					tmp_205[tmp_206] = RT.Arith(tmp_207, RT.Arith(tmp_208, RT.Call(tmp_209, tmp_210, tmp_211), RT.I(new decimal(10L))), RT.I(new decimal(10L)));
					// The outcome of the whole check is now the upper-bound result, because the
					// lower bound already held.
					tmp_141 = RT.EBV(RT.Cmp(tmp_142, tmp_143, tmp_144, RT.Arith(tmp_145, tmp_200, RT.Arith(tmp_201, RT.Call(tmp_202, tmp_203, tmp_204), RT.I(new decimal(100L))))));
				}
				else
				{
					// The lower bound failed, so the result is false without evaluating the upper
					// bound.
					tmp_141 = false;
				}
				return RT.B(tmp_141);
			}
			
			/// <summary>
			/// Line-settlement filter: compares the ApplicableTradeTax/CategoryCode of the context
			/// node with the string "K".
			/// </summary>
			internal List<object> mhd(EvalContext c459)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c459), c459, "child", "name", "ApplicableTradeTax", "ram", null), c459, "child", "name", "CategoryCode", "ram", null), RT.S("K"));
			}
			
			/// <summary>
			/// Step function that casts the context node's LineTotalAmount child to xs:decimal,
			/// giving one number per summation node.
			/// </summary>
			internal List<object> mhe(EvalContext c460)
			{
				return RT.Call(c460, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(c460), c460, "child", "name", "LineTotalAmount", "ram", null)});
			}
			
			/// <summary>
			/// Charge filter: the category test runs only when ChargeIndicator/Indicator equals
			/// true(), and the filter returns false when the indicator does not match.
			/// </summary>
			internal List<object> mhf(EvalContext c461)
			{
				bool tmp_0;
				bool tmp_1 = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c461), c461, "child", "name", "ChargeIndicator", "ram", null), c461, "child", "name", "Indicator", "udt", null), RT.Call(c461, "true", new List<object>[0])));
				if (tmp_1)
				{
					tmp_0 = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c461), c461, "child", "name", "CategoryTradeTax", "ram", null), c461, "child", "name", "CategoryCode", "ram", null), RT.S("K")));
				}
				else
				{
					tmp_0 = false;
				}
				return RT.B(tmp_0);
			}
			
			/// <summary>
			/// Selects ActualAmount children filtered by mhh, which always returns 1, so this acts
			/// as a positional predicate and takes the first ActualAmount; the result is passed to
			/// xs:decimal.
			/// </summary>
			internal List<object> mhg(EvalContext c462)
			{
				EvalContext tmp_0 = c462;
				string tmp_1 = "xs:decimal";
				List<object>[] tmp_2 = new List<object>[1];
				List<object>[] tmp_3 = tmp_2;
				int tmp_4 = 0;
				List<object> tmp_5 = RT.Dot(c462);
				EvalContext tmp_6 = c462;
				string tmp_7 = "child";
				string tmp_8 = "name";
				string tmp_9 = "ActualAmount";
				string tmp_10 = "ram";
				XFunc[] tmp_11 = new XFunc[1];
				XFunc[] tmp_12 = tmp_11;
				int tmp_13 = 0;
				XFunc tmp_14;
				if ((kgy != null))
				{
					tmp_14 = kgy;
				}
				else
				{
					tmp_14 = new XFunc(mhh);
					kgy = tmp_14;
				}
				tmp_12[tmp_13] = tmp_14;
				tmp_3[tmp_4] = RT.Axis(tmp_5, tmp_6, tmp_7, tmp_8, tmp_9, tmp_10, tmp_11);
				return RT.Call(tmp_0, tmp_1, tmp_2);
			}
			
			/// <summary>
			/// Constant 1, used as the position predicate by mhg.
			/// </summary>
			internal List<object> mhh(EvalContext c463)
			{
				return RT.I(decimal.One);
			}
			
			/// <summary>
			/// Allowance filter: like mhf, but it requires ChargeIndicator/Indicator to equal
			/// false().
			/// </summary>
			internal List<object> mhi(EvalContext c464)
			{
				bool tmp_0;
				bool tmp_1 = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c464), c464, "child", "name", "ChargeIndicator", "ram", null), c464, "child", "name", "Indicator", "udt", null), RT.Call(c464, "false", new List<object>[0])));
				if (tmp_1)
				{
					tmp_0 = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c464), c464, "child", "name", "CategoryTradeTax", "ram", null), c464, "child", "name", "CategoryCode", "ram", null), RT.S("K")));
				}
				else
				{
					tmp_0 = false;
				}
				return RT.B(tmp_0);
			}
			
			/// <summary>
			/// Same as mhg: xs:decimal of the first ActualAmount, through the predicate delegate
			/// cached in khb.
			/// </summary>
			internal List<object> mhj(EvalContext c465)
			{
				EvalContext tmp_0 = c465;
				string tmp_1 = "xs:decimal";
				List<object>[] tmp_2 = new List<object>[1];
				List<object>[] tmp_3 = tmp_2;
				int tmp_4 = 0;
				List<object> tmp_5 = RT.Dot(c465);
				EvalContext tmp_6 = c465;
				string tmp_7 = "child";
				string tmp_8 = "name";
				string tmp_9 = "ActualAmount";
				string tmp_10 = "ram";
				XFunc[] tmp_11 = new XFunc[1];
				XFunc[] tmp_12 = tmp_11;
				int tmp_13 = 0;
				XFunc tmp_14;
				if ((khb != null))
				{
					tmp_14 = khb;
				}
				else
				{
					tmp_14 = new XFunc(mhk);
					khb = tmp_14;
				}
				tmp_12[tmp_13] = tmp_14;
				tmp_3[tmp_4] = RT.Axis(tmp_5, tmp_6, tmp_7, tmp_8, tmp_9, tmp_10, tmp_11);
				return RT.Call(tmp_0, tmp_1, tmp_2);
			}
			
			/// <summary>
			/// Constant 1, used as the position predicate by mhj.
			/// </summary>
			internal List<object> mhk(EvalContext c466)
			{
				return RT.I(decimal.One);
			}
			
			/// <summary>
			/// Same category-"K" test as mhd, used by the upper-bound branch of mhc.
			/// </summary>
			internal List<object> mhl(EvalContext c467)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c467), c467, "child", "name", "ApplicableTradeTax", "ram", null), c467, "child", "name", "CategoryCode", "ram", null), RT.S("K"));
			}
			
			/// <summary>
			/// Same decimal cast of LineTotalAmount as mhe, used by the upper-bound branch.
			/// </summary>
			internal List<object> mhm(EvalContext c468)
			{
				return RT.Call(c468, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(c468), c468, "child", "name", "LineTotalAmount", "ram", null)});
			}
			
			/// <summary>
			/// Same charge filter as mhf (indicator true(), category "K"), for the upper-bound
			/// branch.
			/// </summary>
			internal List<object> mhn(EvalContext c469)
			{
				bool tmp_0;
				bool tmp_1 = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c469), c469, "child", "name", "ChargeIndicator", "ram", null), c469, "child", "name", "Indicator", "udt", null), RT.Call(c469, "true", new List<object>[0])));
				if (tmp_1)
				{
					tmp_0 = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c469), c469, "child", "name", "CategoryTradeTax", "ram", null), c469, "child", "name", "CategoryCode", "ram", null), RT.S("K")));
				}
				else
				{
					tmp_0 = false;
				}
				return RT.B(tmp_0);
			}
			
			/// <summary>
			/// Same as mhg, with its position predicate mhp cached in khg.
			/// </summary>
			internal List<object> mho(EvalContext c470)
			{
				EvalContext tmp_0 = c470;
				string tmp_1 = "xs:decimal";
				List<object>[] tmp_2 = new List<object>[1];
				List<object>[] tmp_3 = tmp_2;
				int tmp_4 = 0;
				List<object> tmp_5 = RT.Dot(c470);
				EvalContext tmp_6 = c470;
				string tmp_7 = "child";
				string tmp_8 = "name";
				string tmp_9 = "ActualAmount";
				string tmp_10 = "ram";
				XFunc[] tmp_11 = new XFunc[1];
				XFunc[] tmp_12 = tmp_11;
				int tmp_13 = 0;
				XFunc tmp_14;
				if ((khg != null))
				{
					tmp_14 = khg;
				}
				else
				{
					tmp_14 = new XFunc(mhp);
					khg = tmp_14;
				}
				tmp_12[tmp_13] = tmp_14;
				tmp_3[tmp_4] = RT.Axis(tmp_5, tmp_6, tmp_7, tmp_8, tmp_9, tmp_10, tmp_11);
				return RT.Call(tmp_0, tmp_1, tmp_2);
			}
			
			/// <summary>
			/// Constant 1, used as the position predicate by mho.
			/// </summary>
			internal List<object> mhp(EvalContext c471)
			{
				return RT.I(decimal.One);
			}
			
			/// <summary>
			/// Same allowance filter as mhi (indicator false(), category "K"), for the upper-bound
			/// branch.
			/// </summary>
			internal List<object> mhq(EvalContext c472)
			{
				bool tmp_0;
				bool tmp_1 = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c472), c472, "child", "name", "ChargeIndicator", "ram", null), c472, "child", "name", "Indicator", "udt", null), RT.Call(c472, "false", new List<object>[0])));
				if (tmp_1)
				{
					tmp_0 = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c472), c472, "child", "name", "CategoryTradeTax", "ram", null), c472, "child", "name", "CategoryCode", "ram", null), RT.S("K")));
				}
				else
				{
					tmp_0 = false;
				}
				return RT.B(tmp_0);
			}
			
			/// <summary>
			/// Same as mhj, with its position predicate mhs cached in khj.
			/// </summary>
			internal List<object> mhr(EvalContext c473)
			{
				EvalContext tmp_0 = c473;
				string tmp_1 = "xs:decimal";
				List<object>[] tmp_2 = new List<object>[1];
				List<object>[] tmp_3 = tmp_2;
				int tmp_4 = 0;
				List<object> tmp_5 = RT.Dot(c473);
				EvalContext tmp_6 = c473;
				string tmp_7 = "child";
				string tmp_8 = "name";
				string tmp_9 = "ActualAmount";
				string tmp_10 = "ram";
				XFunc[] tmp_11 = new XFunc[1];
				XFunc[] tmp_12 = tmp_11;
				int tmp_13 = 0;
				XFunc tmp_14;
				if ((khj != null))
				{
					tmp_14 = khj;
				}
				else
				{
					tmp_14 = new XFunc(mhs);
					khj = tmp_14;
				}
				tmp_12[tmp_13] = tmp_14;
				tmp_3[tmp_4] = RT.Axis(tmp_5, tmp_6, tmp_7, tmp_8, tmp_9, tmp_10, tmp_11);
				return RT.Call(tmp_0, tmp_1, tmp_2);
			}
			
			/// <summary>
			/// Constant 1, used as the position predicate by mhr.
			/// </summary>
			internal List<object> mhs(EvalContext c474)
			{
				return RT.I(decimal.One);
			}
			
			/// <summary>
			/// True when the CalculatedAmount child of the context node's parent compares equal to
			/// zero.
			/// </summary>
			internal List<object> mht(EvalContext c475)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c475), c475, "parent", "kind", "node", "", null), c475, "child", "name", "CalculatedAmount", "ram", null), RT.I(decimal.Zero));
			}
			
			/// <summary>
			/// True when the parent has an ExemptionReason child; only when it has none does the
			/// code test for ExemptionReasonCode, so the result is a logical or.
			/// </summary>
			internal List<object> mhu(EvalContext c476)
			{
				bool tmp_0;
				bool tmp_1 = RT.EBV(RT.Axis(RT.Axis(RT.Dot(c476), c476, "parent", "kind", "node", "", null), c476, "child", "name", "ExemptionReason", "ram", null));
				if ((tmp_1 == false))
				{
					tmp_0 = RT.EBV(RT.Axis(RT.Axis(RT.Dot(c476), c476, "parent", "kind", "node", "", null), c476, "child", "name", "ExemptionReasonCode", "ram", null));
				}
				else
				{
					tmp_0 = true;
				}
				return RT.B(tmp_0);
			}
			
			/// <summary>
			/// Three-way or: the header ActualDeliverySupplyChainEvent date string, or the
			/// StartDateTime or EndDateTime of the grandparent's BillingSpecifiedPeriod. Each later
			/// test runs only when all earlier ones found nothing.
			/// </summary>
			internal List<object> mhv(EvalContext c477)
			{
				bool tmp_0;
				bool tmp_1 = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c477), c477, "child", "name", "CrossIndustryInvoice", "rsm", null), c477, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c477, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c477, "child", "name", "ActualDeliverySupplyChainEvent", "ram", null), c477, "child", "name", "OccurrenceDateTime", "ram", null), c477, "child", "name", "DateTimeString", "udt", null));
				if ((tmp_1 == false))
				{
					tmp_0 = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c477), c477, "parent", "kind", "node", "", null), c477, "parent", "kind", "node", "", null), c477, "child", "name", "BillingSpecifiedPeriod", "ram", null), c477, "child", "name", "StartDateTime", "ram", null));
				}
				else
				{
					tmp_0 = true;
				}
				bool tmp_2;
				// Rewraps the first or-result as a sequence and takes its boolean again, so the
				// second or has the same form as the first.
				bool tmp_3 = RT.EBV(RT.B(tmp_0));
				if ((tmp_3 == false))
				{
					tmp_2 = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c477), c477, "parent", "kind", "node", "", null), c477, "parent", "kind", "node", "", null), c477, "child", "name", "BillingSpecifiedPeriod", "ram", null), c477, "child", "name", "EndDateTime", "ram", null));
				}
				else
				{
					tmp_2 = true;
				}
				return RT.B(tmp_2);
			}
			
			/// <summary>
			/// Returns the ShipToTradeParty postal CountryID node or nodes from the header
			/// delivery, and is empty when any step along the path is absent.
			/// </summary>
			internal List<object> mhw(EvalContext c478)
			{
				return RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c478), c478, "child", "name", "CrossIndustryInvoice", "rsm", null), c478, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c478, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c478, "child", "name", "ShipToTradeParty", "ram", null), c478, "child", "name", "PostalTradeAddress", "ram", null), c478, "child", "name", "CountryID", "ram", null);
			}
			
			/// <summary>
			/// Builds a two-member union: header ApplicableTradeTax elements whose CategoryCode is
			/// "L", and an empty sequence.
			/// </summary>
			internal List<object> mhx(EvalContext c479)
			{
				List<object>[] tmp_0 = new List<object>[2];
				List<object>[] tmp_1 = tmp_0;
				int tmp_2 = 0;
				// ApplicableTradeTax
				List<object> tmp_3 = RT.Axis(RT.Axis(RT.Axis(RT.Root(c479), c479, "descendant-or-self", "kind", "node", "", null), c479, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c479, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				EvalContext tmp_4 = c479;
				string tmp_5 = "child";
				string tmp_6 = "name";
				string tmp_7 = "ApplicableTradeTax";
				string tmp_8 = "ram";
				XFunc[] tmp_9 = new XFunc[1];
				XFunc[] tmp_10 = tmp_9;
				int tmp_11 = 0;
				XFunc tmp_12;
				if ((khq != null))
				{
					tmp_12 = khq;
				}
				else
				{
					tmp_12 = new XFunc(mhy);
					khq = tmp_12;
				}
				tmp_10[tmp_11] = tmp_12;
				tmp_1[tmp_2] = RT.Axis(tmp_3, tmp_4, tmp_5, tmp_6, tmp_7, tmp_8, tmp_9);
				tmp_0[1] = RT.Empty();
				return RT.Union(tmp_0);
			}
			
			/// <summary>
			/// Filter for mhx: the CategoryCode child of the context node equals "L".
			/// </summary>
			internal List<object> mhy(EvalContext c480)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c480), c480, "child", "name", "CategoryCode", "ram", null), RT.S("L"));
			}
			
			/// <summary>
			/// Quantified check: binds the variable "rate" to each decimal value of the parent's
			/// RateApplicablePercent children, which mia casts, and hands these with the mib
			/// delegate to RT.Every.
			/// </summary>
			internal List<object> mhz(EvalContext c481)
			{
				EvalContext tmp_0 = c481;
				string tmp_1 = "rate";
				List<object> tmp_2 = RT.Axis(RT.Axis(RT.Dot(c481), c481, "parent", "kind", "node", "", null), c481, "child", "name", "RateApplicablePercent", "ram", null);
				EvalContext tmp_3 = c481;
				XFunc tmp_4;
				if ((khs != null))
				{
					tmp_4 = khs;
				}
				else
				{
					tmp_4 = new XFunc(mia);
					khs = tmp_4;
				}
				List<object> tmp_5 = RT.FilterStep(tmp_2, tmp_3, tmp_4, null);
				XFunc tmp_6;
				if ((kic != null))
				{
					tmp_6 = kic;
				}
				else
				{
					tmp_6 = new XFunc(mib);
					kic = tmp_6;
				}
				return RT.Every(tmp_0, tmp_1, tmp_5, tmp_6);
			}
			
			/// <summary>
			/// Casts the context item itself to xs:decimal, so mhz iterates over numbers rather
			/// than nodes.
			/// </summary>
			internal List<object> mia(EvalContext c492)
			{
				return RT.Call(c492, "xs:decimal", new List<object>[] {RT.Dot(c492)});
			}
		}
	}
}
