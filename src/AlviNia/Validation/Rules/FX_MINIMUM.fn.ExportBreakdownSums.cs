/*
 * Checks, against a cross-industry invoice XML tree, that a basis amount reconciles with line,
 * allowance/charge and logistics-charge figures that are restricted to tax category 'G' at the
 * current $rate. fzr, fzu, fzx, gaa, gae, gai, gal and gao form a chain. Each step computes one
 * number, binds it to a variable with RT.ForEach over that single value, and runs the next step in
 * the extended context, so later steps can read every earlier variable. gao gives the final
 * result. Figures come in two flavours: plain names come from predicates that also match
 * $exempReasonCode and $exempReasonText, while '...ini' names match on category and rate only.
 * Each per-node expression is wrapped in an XFunc that is created on first use and cached in a
 * field; gap separately binds $rate from the context node before running gaq.
 */
namespace AlviNia.Validation.Rules
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Xml.XPath;
    using System.Xml.Xsl;

    internal partial class FX_MINIMUM : CompiledRuleSet
    {
        internal sealed partial class fn
        {
            /// <summary>
            /// Predicate for a trade line item, built as three nested checks that act as an XPath
            /// 'and'. The first requires
            /// ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode to equal
            /// 'G' and the tax's decimal RateApplicablePercent to equal $rate. The second requires
            /// the whitespace-normalized ExemptionReasonCode to equal $exempReasonCode. The third
            /// requires the normalized ExemptionReason to equal $exempReasonText. A later check
            /// runs only when the earlier ones are true. The result is a one-item boolean sequence
            /// made by RT.B.
            /// </summary>
            [SpecialName]
            internal List<object> fzp(EvalContext c39)
            {
                bool f;
                // The category test comes first, so the rate comparison, which needs the XFunc
                // built below, is skipped for items of any other category.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c39), c39, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c39, "child", "name", "ApplicableTradeTax", "ram", null), c39, "child", "name", "CategoryCode", "ram", null), RT.S("G"))))
                {
                    string a = "=";
                    bool b = false;
                    List<object> c = RT.Axis(RT.Axis(RT.Dot(c39), c39, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c39, "child", "name", "ApplicableTradeTax", "ram", null);
                    EvalContext d = c39;
                    XFunc e;
                    // The per-tax rate expression is wrapped once and stored in euz. Later
                    // evaluations reuse that delegate instead of allocating a new one.
                    if (euz != null)
                    {
                        e = euz;
                    }
                    else
                    {
                        e = new XFunc(eud.fzq);
                        euz = e;
                    }
                    // FilterStep applies fzq to each ApplicableTradeTax node, which yields its
                    // RateApplicablePercent as xs:decimal. That sequence is compared with $rate,
                    // so a rate written as 20.00 still equals a bound 20.
                    f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c39, "rate")));
                }
                else
                {
                    f = false;
                }
                bool g;
                // Re-wrapping f with RT.B and taking its effective boolean value keeps every stage
                // on the same sequence-based boolean path. If f is false, the exemption code is
                // not looked at.
                if (RT.EBV(RT.B(f)))
                {
                    // normalize-space trims the ExemptionReasonCode and collapses its inner
                    // whitespace before the comparison, so surrounding spaces or line breaks in
                    // the XML do not cause a mismatch. An absent element normalizes to the empty
                    // string.
                    g = RT.EBV(RT.Cmp("=", false, RT.Call(c39, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Dot(c39), c39, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c39, "child", "name", "ApplicableTradeTax", "ram", null), c39, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(c39, "exempReasonCode")));
                }
                else
                {
                    g = false;
                }
                bool h;
                if (RT.EBV(RT.B(g)))
                {
                    // The exemption text gets the same normalization as the code. A reason text
                    // wrapped over several lines therefore still equals $exempReasonText as a
                    // single-spaced string.
                    h = RT.EBV(RT.Cmp("=", false, RT.Call(c39, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Dot(c39), c39, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c39, "child", "name", "ApplicableTradeTax", "ram", null), c39, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(c39, "exempReasonText")));
                }
                else
                {
                    h = false;
                }
                // Returns the boolean as a one-item sequence, which the axis step evaluating this
                // predicate reads as keep or drop.
                return RT.B(h);
            }

            /// <summary>
            /// Per-node expression for fzp's FilterStep: casts the context node's
            /// ram:RateApplicablePercent to xs:decimal, so the later '=' compares numbers rather
            /// than text.
            /// </summary>
            [SpecialName]
            internal List<object> fzq(EvalContext c40)
            {
                return RT.Call(c40, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c40), c40, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// First step of the chain. It binds $nbLineItemsini to xs:decimal(count(...)) of the
            /// IncludedSupplyChainTradeLineItem elements, under the transaction root, that pass fzs
            /// (category 'G' and rate only), then continues with fzu. An invoice with no matching
            /// items binds 0.
            /// </summary>
            [SpecialName]
            internal List<object> fzr(EvalContext c15)
            {
                EvalContext a = c15;
                string b = "nbLineItemsini";
                EvalContext c = c15;
                string d = "xs:decimal";
                // Each argument list is a one-slot array reached through two aliases, e/f here and
                // j/k below. Writes go through f and k, and the calls read e and j, so a slot must
                // be filled before the call that reads its array.
                List<object>[] e = new List<object>[1];
                List<object>[] f = e;
                int g = 0;
                EvalContext h = c15;
                string i = "count";
                List<object>[] j = new List<object>[1];
                List<object>[] k = j;
                int l = 0;
                // The path starts at RT.Root, not at the context node, so the count covers the
                // whole invoice whatever node the rule is evaluated on.
                List<object> m = RT.Axis(RT.Axis(RT.Root(c15), c15, "child", "name", "CrossIndustryInvoice", "rsm", null), c15, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                EvalContext n = c15;
                string o = "child";
                string p = "name";
                string q = "IncludedSupplyChainTradeLineItem";
                string r = "ram";
                XFunc[] s = new XFunc[1];
                XFunc[] t = s;
                int u = 0;
                XFunc v;
                // The line-item predicate fzs is cached in evc and passed as the single predicate
                // of the child axis step.
                if (evc != null)
                {
                    v = evc;
                }
                else
                {
                    v = new XFunc(eud.fzs);
                    evc = v;
                }
                // Evaluation runs from the inside out: the predicate goes into the axis step, the
                // filtered nodes go into count's argument slot, and the count goes into
                // xs:decimal's slot. Reversing any of these would pass an empty slot to a call.
                t[u] = v;
                k[l] = RT.Axis(m, n, o, p, q, r, s);
                f[g] = RT.Call(h, i, j);
                List<object> w = RT.Call(c, d, e);
                XFunc x;
                if (evx != null)
                {
                    x = evx;
                }
                else
                {
                    x = new XFunc(eud.fzu);
                    evx = x;
                }
                // RT.ForEach over the one-item decimal binds $nbLineItemsini and evaluates fzu
                // once with it in scope. fzu's result becomes this step's result.
                return RT.ForEach(a, b, w, x);
            }

            /// <summary>
            /// Rate-only line-item predicate used for the '...ini' count. It requires
            /// ApplicableTradeTax/CategoryCode to be 'G' and the decimal RateApplicablePercent to
            /// equal $rate, and it ignores the exemption reason.
            /// </summary>
            [SpecialName]
            internal List<object> fzs(EvalContext c37)
            {
                bool f;
                // As in fzp, the category test guards the rate comparison, so items of any other
                // category are rejected without building or running fzt.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c37), c37, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c37, "child", "name", "ApplicableTradeTax", "ram", null), c37, "child", "name", "CategoryCode", "ram", null), RT.S("G"))))
                {
                    string a = "=";
                    bool b = false;
                    List<object> c = RT.Axis(RT.Axis(RT.Dot(c37), c37, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c37, "child", "name", "ApplicableTradeTax", "ram", null);
                    EvalContext d = c37;
                    XFunc e;
                    if (evb != null)
                    {
                        e = evb;
                    }
                    else
                    {
                        e = new XFunc(eud.fzt);
                        evb = e;
                    }
                    f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c37, "rate")));
                }
                else
                {
                    f = false;
                }
                // Unlike fzp, the result is only these two tests, so items with any exemption code
                // or text still count.
                return RT.B(f);
            }

            /// <summary>
            /// Per-node rate extraction for fzs's FilterStep: xs:decimal of RateApplicablePercent
            /// under each ApplicableTradeTax.
            /// </summary>
            [SpecialName]
            internal List<object> fzt(EvalContext c38)
            {
                return RT.Call(c38, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c38), c38, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Binds $nbAllowancesOrCharges to the decimal count of document-level
            /// ram:SpecifiedTradeAllowanceCharge entries that pass fzv, which includes the
            /// exemption match, then continues with fzx. For example, two matching allowances and
            /// one matching charge bind 3.
            /// </summary>
            [SpecialName]
            internal List<object> fzu(EvalContext c16)
            {
                EvalContext a = c16;
                string b = "nbAllowancesOrCharges";
                EvalContext c = c16;
                string d = "xs:decimal";
                List<object>[] e = new List<object>[1];
                List<object>[] f = e;
                int g = 0;
                EvalContext h = c16;
                string i = "count";
                List<object>[] j = new List<object>[1];
                List<object>[] k = j;
                int l = 0;
                // The allowances and charges are read from ApplicableHeaderTradeSettlement, so
                // only header-level entries count, not those inside line items.
                List<object> m = RT.Axis(RT.Axis(RT.Axis(RT.Root(c16), c16, "child", "name", "CrossIndustryInvoice", "rsm", null), c16, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c16, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext n = c16;
                string o = "child";
                string p = "name";
                string q = "SpecifiedTradeAllowanceCharge";
                string r = "ram";
                XFunc[] s = new XFunc[1];
                XFunc[] t = s;
                int u = 0;
                XFunc v;
                if (eve != null)
                {
                    v = eve;
                }
                else
                {
                    v = new XFunc(eud.fzv);
                    eve = v;
                }
                // Same fill order as in fzr: predicate, then axis step, then count, then
                // xs:decimal.
                t[u] = v;
                k[l] = RT.Axis(m, n, o, p, q, r, s);
                f[g] = RT.Call(h, i, j);
                List<object> w = RT.Call(c, d, e);
                XFunc x;
                if (evw != null)
                {
                    x = evw;
                }
                else
                {
                    x = new XFunc(eud.fzx);
                    evw = x;
                }
                // Runs fzx with $nbAllowancesOrCharges bound. Both $nbLineItemsini and this
                // variable are now visible.
                return RT.ForEach(a, b, w, x);
            }

            /// <summary>
            /// Predicate for a header allowance or charge. It checks its own ram:CategoryTradeTax
            /// rather than a line's ApplicableTradeTax: category 'G', decimal rate equal to $rate,
            /// normalized ExemptionReasonCode equal to $exempReasonCode, and normalized
            /// ExemptionReason equal to $exempReasonText, each check short-circuiting the next.
            /// </summary>
            [SpecialName]
            internal List<object> fzv(EvalContext c35)
            {
                bool f;
                // The path is one level shallower than in the line-item predicates because
                // CategoryTradeTax is a direct child of the allowance or charge.
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c35), c35, "child", "name", "CategoryTradeTax", "ram", null), c35, "child", "name", "CategoryCode", "ram", null), RT.S("G"))))
                {
                    string a = "=";
                    bool b = false;
                    List<object> c = RT.Axis(RT.Dot(c35), c35, "child", "name", "CategoryTradeTax", "ram", null);
                    EvalContext d = c35;
                    XFunc e;
                    if (evd != null)
                    {
                        e = evd;
                    }
                    else
                    {
                        e = new XFunc(eud.fzw);
                        evd = e;
                    }
                    // fzw turns each CategoryTradeTax into its decimal rate, and that rate is
                    // compared with $rate.
                    f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c35, "rate")));
                }
                else
                {
                    f = false;
                }
                bool g;
                if (RT.EBV(RT.B(f)))
                {
                    // Runs only when category and rate already match. Surrounding whitespace is
                    // stripped before the code is compared.
                    g = RT.EBV(RT.Cmp("=", false, RT.Call(c35, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c35), c35, "child", "name", "CategoryTradeTax", "ram", null), c35, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(c35, "exempReasonCode")));
                }
                else
                {
                    g = false;
                }
                bool h;
                if (RT.EBV(RT.B(g)))
                {
                    h = RT.EBV(RT.Cmp("=", false, RT.Call(c35, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c35), c35, "child", "name", "CategoryTradeTax", "ram", null), c35, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(c35, "exempReasonText")));
                }
                else
                {
                    h = false;
                }
                // The result is true only if all three stages passed.
                return RT.B(h);
            }

            /// <summary>
            /// Decimal RateApplicablePercent of each CategoryTradeTax, used by fzv.
            /// </summary>
            [SpecialName]
            internal List<object> fzw(EvalContext c36)
            {
                return RT.Call(c36, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c36), c36, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Binds $nbAllowancesOrChargesini, the count of header allowances and charges that
            /// match on category and rate only (fzy), then continues with gaa. This is never
            /// smaller than the count bound in fzu, because fzy drops fzv's exemption checks.
            /// </summary>
            [SpecialName]
            internal List<object> fzx(EvalContext c17)
            {
                EvalContext a = c17;
                string b = "nbAllowancesOrChargesini";
                EvalContext c = c17;
                string d = "xs:decimal";
                List<object>[] e = new List<object>[1];
                List<object>[] f = e;
                int g = 0;
                EvalContext h = c17;
                string i = "count";
                List<object>[] j = new List<object>[1];
                List<object>[] k = j;
                int l = 0;
                // The same header-settlement path as in fzu. Only the predicate differs.
                List<object> m = RT.Axis(RT.Axis(RT.Axis(RT.Root(c17), c17, "child", "name", "CrossIndustryInvoice", "rsm", null), c17, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c17, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext n = c17;
                string o = "child";
                string p = "name";
                string q = "SpecifiedTradeAllowanceCharge";
                string r = "ram";
                XFunc[] s = new XFunc[1];
                XFunc[] t = s;
                int u = 0;
                XFunc v;
                if (evg != null)
                {
                    v = evg;
                }
                else
                {
                    v = new XFunc(eud.fzy);
                    evg = v;
                }
                t[u] = v;
                k[l] = RT.Axis(m, n, o, p, q, r, s);
                f[g] = RT.Call(h, i, j);
                List<object> w = RT.Call(c, d, e);
                XFunc x;
                if (evv != null)
                {
                    x = evv;
                }
                else
                {
                    x = new XFunc(eud.gaa);
                    evv = x;
                }
                // Continues with gaa, the first amount, rather than another count.
                return RT.ForEach(a, b, w, x);
            }

            /// <summary>
            /// Rate-only predicate for header allowances and charges: CategoryTradeTax/CategoryCode
            /// equals 'G' and its decimal rate equals $rate.
            /// </summary>
            [SpecialName]
            internal List<object> fzy(EvalContext c33)
            {
                bool f;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c33), c33, "child", "name", "CategoryTradeTax", "ram", null), c33, "child", "name", "CategoryCode", "ram", null), RT.S("G"))))
                {
                    string a = "=";
                    bool b = false;
                    List<object> c = RT.Axis(RT.Dot(c33), c33, "child", "name", "CategoryTradeTax", "ram", null);
                    EvalContext d = c33;
                    XFunc e;
                    if (evf != null)
                    {
                        e = evf;
                    }
                    else
                    {
                        e = new XFunc(eud.fzz);
                        evf = e;
                    }
                    f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c33, "rate")));
                }
                else
                {
                    f = false;
                }
                return RT.B(f);
            }

            /// <summary>
            /// Decimal RateApplicablePercent of each CategoryTradeTax, used by fzy.
            /// </summary>
            [SpecialName]
            internal List<object> fzz(EvalContext c34)
            {
                return RT.Call(c34, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c34), c34, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Binds $logisticChargeAmount to the total AppliedAmount of header
            /// ram:SpecifiedLogisticsServiceCharge entries that pass gab, rounded to two decimals,
            /// then continues with gae. The expression is xs:decimal(round(sum(amounts) * 100) div
            /// 100). For example, amounts 5.125 and 7.22 sum to 12.345; times 100 is 1234.5; round
            /// gives 1235; div 100 gives 12.35. With no matching charges, fn:sum yields 0 and the
            /// variable is 0.
            /// </summary>
            [SpecialName]
            internal List<object> gaa(EvalContext c18)
            {
                EvalContext a = c18;
                string b = "logisticChargeAmount";
                EvalContext c = c18;
                string d = "xs:decimal";
                List<object>[] e = new List<object>[1];
                List<object>[] f = e;
                int g = 0;
                string h = "div";
                EvalContext i = c18;
                string j = "round";
                List<object>[] k = new List<object>[1];
                List<object>[] l = k;
                int m = 0;
                string n = "*";
                EvalContext o = c18;
                string p = "sum";
                List<object>[] q = new List<object>[1];
                List<object>[] r = q;
                int s = 0;
                // The logistics charges are taken from the document root's header settlement, like
                // the allowance and charge counts.
                List<object> t = RT.Axis(RT.Axis(RT.Axis(RT.Root(c18), c18, "child", "name", "CrossIndustryInvoice", "rsm", null), c18, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c18, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext u = c18;
                string v = "child";
                string w = "name";
                string x = "SpecifiedLogisticsServiceCharge";
                string y = "ram";
                XFunc[] z = new XFunc[1];
                XFunc[] ac = z;
                int ae = 0;
                XFunc ag;
                if (evi != null)
                {
                    ag = evi;
                }
                else
                {
                    ag = new XFunc(eud.gab);
                    evi = ag;
                }
                ac[ae] = ag;
                // The filtered charge nodes are built first. This sequence is the input of the
                // FilterStep that follows.
                List<object> ar = RT.Axis(t, u, v, w, x, y, z);
                EvalContext @as = c18;
                XFunc at;
                if (evj != null)
                {
                    at = evj;
                }
                else
                {
                    at = new XFunc(eud.gad);
                    evj = at;
                }
                // FilterStep applies gad to each matching charge to get its AppliedAmount as
                // xs:decimal. The resulting numbers go into sum's argument slot.
                r[s] = RT.FilterStep(ar, @as, at, null);
                // Multiplying the sum by 100 moves cents into the integer part, so the following
                // round works at two-decimal precision.
                l[m] = RT.Arith(n, RT.Call(o, p, q), RT.I(100M));
                // The rounded value is divided back by 100 and stored as xs:decimal's argument.
                // After this, every slot of the nested calls has been filled.
                f[g] = RT.Arith(h, RT.Call(i, j, k), RT.I(100M));
                List<object> ax = RT.Call(c, d, e);
                XFunc ba;
                if (evu != null)
                {
                    ba = evu;
                }
                else
                {
                    ba = new XFunc(eud.gae);
                    evu = ba;
                }
                // Runs gae with $logisticChargeAmount bound.
                return RT.ForEach(a, b, ax, ba);
            }

            /// <summary>
            /// Predicate for a logistics charge, checked on its ram:AppliedTradeTax. It requires
            /// category 'G', a decimal rate equal to $rate, and normalized ExemptionReasonCode and
            /// ExemptionReason equal to $exempReasonCode and $exempReasonText, in that
            /// short-circuit order.
            /// </summary>
            [SpecialName]
            internal List<object> gab(EvalContext c30)
            {
                bool f;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c30), c30, "child", "name", "AppliedTradeTax", "ram", null), c30, "child", "name", "CategoryCode", "ram", null), RT.S("G"))))
                {
                    string a = "=";
                    bool b = false;
                    List<object> c = RT.Axis(RT.Dot(c30), c30, "child", "name", "AppliedTradeTax", "ram", null);
                    EvalContext d = c30;
                    XFunc e;
                    if (evh != null)
                    {
                        e = evh;
                    }
                    else
                    {
                        e = new XFunc(eud.gac);
                        evh = e;
                    }
                    f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c30, "rate")));
                }
                else
                {
                    f = false;
                }
                bool g;
                if (RT.EBV(RT.B(f)))
                {
                    g = RT.EBV(RT.Cmp("=", false, RT.Call(c30, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c30), c30, "child", "name", "AppliedTradeTax", "ram", null), c30, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(c30, "exempReasonCode")));
                }
                else
                {
                    g = false;
                }
                bool h;
                if (RT.EBV(RT.B(g)))
                {
                    h = RT.EBV(RT.Cmp("=", false, RT.Call(c30, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c30), c30, "child", "name", "AppliedTradeTax", "ram", null), c30, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(c30, "exempReasonText")));
                }
                else
                {
                    h = false;
                }
                // A charge with the right rate but a different exemption text is excluded from
                // $logisticChargeAmount. It is still included in the '...ini' total.
                return RT.B(h);
            }

            /// <summary>
            /// Decimal RateApplicablePercent of each AppliedTradeTax, used by gab's rate
            /// comparison.
            /// </summary>
            [SpecialName]
            internal List<object> gac(EvalContext c31)
            {
                return RT.Call(c31, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c31), c31, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Per-charge value that gets summed: the charge's ram:AppliedAmount cast to
            /// xs:decimal.
            /// </summary>
            [SpecialName]
            internal List<object> gad(EvalContext c32)
            {
                return RT.Call(c32, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c32), c32, "child", "name", "AppliedAmount", "ram", null) });
            }

            /// <summary>
            /// Binds $logisticChargeAmountini the same way as gaa, as the sum of AppliedAmount
            /// rounded to cents. It uses gaf, which matches on category and rate only, and then
            /// continues with gai.
            /// </summary>
            [SpecialName]
            internal List<object> gae(EvalContext c19)
            {
                EvalContext a = c19;
                string b = "logisticChargeAmountini";
                EvalContext c = c19;
                string d = "xs:decimal";
                List<object>[] e = new List<object>[1];
                List<object>[] f = e;
                int g = 0;
                string h = "div";
                EvalContext i = c19;
                string j = "round";
                List<object>[] k = new List<object>[1];
                List<object>[] l = k;
                int m = 0;
                string n = "*";
                EvalContext o = c19;
                string p = "sum";
                List<object>[] q = new List<object>[1];
                List<object>[] r = q;
                int s = 0;
                List<object> t = RT.Axis(RT.Axis(RT.Axis(RT.Root(c19), c19, "child", "name", "CrossIndustryInvoice", "rsm", null), c19, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c19, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext u = c19;
                string v = "child";
                string w = "name";
                string x = "SpecifiedLogisticsServiceCharge";
                string y = "ram";
                XFunc[] z = new XFunc[1];
                XFunc[] ac = z;
                int ae = 0;
                XFunc ag;
                if (evl != null)
                {
                    ag = evl;
                }
                else
                {
                    ag = new XFunc(eud.gaf);
                    evl = ag;
                }
                ac[ae] = ag;
                List<object> ar = RT.Axis(t, u, v, w, x, y, z);
                EvalContext @as = c19;
                XFunc at;
                if (evm != null)
                {
                    at = evm;
                }
                else
                {
                    at = new XFunc(eud.gah);
                    evm = at;
                }
                // Same sum-round-divide construction as in gaa. Only the predicate on the charges
                // (gaf) and the cached delegates differ.
                r[s] = RT.FilterStep(ar, @as, at, null);
                l[m] = RT.Arith(n, RT.Call(o, p, q), RT.I(100M));
                f[g] = RT.Arith(h, RT.Call(i, j, k), RT.I(100M));
                List<object> ax = RT.Call(c, d, e);
                XFunc ba;
                if (evt != null)
                {
                    ba = evt;
                }
                else
                {
                    ba = new XFunc(eud.gai);
                    evt = ba;
                }
                // Runs gai with $logisticChargeAmountini bound.
                return RT.ForEach(a, b, ax, ba);
            }

            /// <summary>
            /// Rate-only predicate for logistics charges: AppliedTradeTax/CategoryCode equals 'G'
            /// and its decimal rate equals $rate.
            /// </summary>
            [SpecialName]
            internal List<object> gaf(EvalContext c27)
            {
                bool f;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c27), c27, "child", "name", "AppliedTradeTax", "ram", null), c27, "child", "name", "CategoryCode", "ram", null), RT.S("G"))))
                {
                    string a = "=";
                    bool b = false;
                    List<object> c = RT.Axis(RT.Dot(c27), c27, "child", "name", "AppliedTradeTax", "ram", null);
                    EvalContext d = c27;
                    XFunc e;
                    if (evk != null)
                    {
                        e = evk;
                    }
                    else
                    {
                        e = new XFunc(eud.gag);
                        evk = e;
                    }
                    f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c27, "rate")));
                }
                else
                {
                    f = false;
                }
                return RT.B(f);
            }

            /// <summary>
            /// Decimal RateApplicablePercent of each AppliedTradeTax, used by gaf.
            /// </summary>
            [SpecialName]
            internal List<object> gag(EvalContext c28)
            {
                return RT.Call(c28, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c28), c28, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// AppliedAmount as xs:decimal for each charge kept by gaf, summed by gae.
            /// </summary>
            [SpecialName]
            internal List<object> gah(EvalContext c29)
            {
                return RT.Call(c29, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c29), c29, "child", "name", "AppliedAmount", "ram", null) });
            }

            /// <summary>
            /// Binds $nblogisticCharge to the decimal count of header logistics charges that pass
            /// gaj, which includes the exemption match, then continues with gal. This count widens
            /// the tolerance in gao.
            /// </summary>
            [SpecialName]
            internal List<object> gai(EvalContext c20)
            {
                EvalContext a = c20;
                string b = "nblogisticCharge";
                EvalContext c = c20;
                string d = "xs:decimal";
                List<object>[] e = new List<object>[1];
                List<object>[] f = e;
                int g = 0;
                EvalContext h = c20;
                string i = "count";
                List<object>[] j = new List<object>[1];
                List<object>[] k = j;
                int l = 0;
                List<object> m = RT.Axis(RT.Axis(RT.Axis(RT.Root(c20), c20, "child", "name", "CrossIndustryInvoice", "rsm", null), c20, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c20, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext n = c20;
                string o = "child";
                string p = "name";
                string q = "SpecifiedLogisticsServiceCharge";
                string r = "ram";
                XFunc[] s = new XFunc[1];
                XFunc[] t = s;
                int u = 0;
                XFunc v;
                if (evo != null)
                {
                    v = evo;
                }
                else
                {
                    v = new XFunc(eud.gaj);
                    evo = v;
                }
                t[u] = v;
                k[l] = RT.Axis(m, n, o, p, q, r, s);
                f[g] = RT.Call(h, i, j);
                List<object> w = RT.Call(c, d, e);
                XFunc x;
                if (evs != null)
                {
                    x = evs;
                }
                else
                {
                    x = new XFunc(eud.gal);
                    evs = x;
                }
                // Runs gal with $nblogisticCharge bound.
                return RT.ForEach(a, b, w, x);
            }

            /// <summary>
            /// Predicate used when counting logistics charges. It applies the same four checks as
            /// gab (category 'G', rate, exemption code, exemption text), so $nblogisticCharge
            /// counts exactly the charges summed into $logisticChargeAmount.
            /// </summary>
            [SpecialName]
            internal List<object> gaj(EvalContext c25)
            {
                bool f;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c25), c25, "child", "name", "AppliedTradeTax", "ram", null), c25, "child", "name", "CategoryCode", "ram", null), RT.S("G"))))
                {
                    string a = "=";
                    bool b = false;
                    List<object> c = RT.Axis(RT.Dot(c25), c25, "child", "name", "AppliedTradeTax", "ram", null);
                    EvalContext d = c25;
                    XFunc e;
                    if (evn != null)
                    {
                        e = evn;
                    }
                    else
                    {
                        e = new XFunc(eud.gak);
                        evn = e;
                    }
                    f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c25, "rate")));
                }
                else
                {
                    f = false;
                }
                bool g;
                if (RT.EBV(RT.B(f)))
                {
                    g = RT.EBV(RT.Cmp("=", false, RT.Call(c25, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c25), c25, "child", "name", "AppliedTradeTax", "ram", null), c25, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(c25, "exempReasonCode")));
                }
                else
                {
                    g = false;
                }
                bool h;
                if (RT.EBV(RT.B(g)))
                {
                    h = RT.EBV(RT.Cmp("=", false, RT.Call(c25, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c25), c25, "child", "name", "AppliedTradeTax", "ram", null), c25, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(c25, "exempReasonText")));
                }
                else
                {
                    h = false;
                }
                return RT.B(h);
            }

            /// <summary>
            /// Decimal RateApplicablePercent of each AppliedTradeTax, used by gaj.
            /// </summary>
            [SpecialName]
            internal List<object> gak(EvalContext c26)
            {
                return RT.Call(c26, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c26), c26, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Binds $nblogisticChargeini to the count of logistics charges that pass gam (category
            /// and rate only), then runs gao. At that point every variable the chain computes is in
            /// scope.
            /// </summary>
            [SpecialName]
            internal List<object> gal(EvalContext c21)
            {
                EvalContext a = c21;
                string b = "nblogisticChargeini";
                EvalContext c = c21;
                string d = "xs:decimal";
                List<object>[] e = new List<object>[1];
                List<object>[] f = e;
                int g = 0;
                EvalContext h = c21;
                string i = "count";
                List<object>[] j = new List<object>[1];
                List<object>[] k = j;
                int l = 0;
                List<object> m = RT.Axis(RT.Axis(RT.Axis(RT.Root(c21), c21, "child", "name", "CrossIndustryInvoice", "rsm", null), c21, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c21, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                EvalContext n = c21;
                string o = "child";
                string p = "name";
                string q = "SpecifiedLogisticsServiceCharge";
                string r = "ram";
                XFunc[] s = new XFunc[1];
                XFunc[] t = s;
                int u = 0;
                XFunc v;
                if (evq != null)
                {
                    v = evq;
                }
                else
                {
                    v = new XFunc(eud.gam);
                    evq = v;
                }
                t[u] = v;
                k[l] = RT.Axis(m, n, o, p, q, r, s);
                f[g] = RT.Call(h, i, j);
                List<object> w = RT.Call(c, d, e);
                XFunc x;
                if (evr != null)
                {
                    x = evr;
                }
                else
                {
                    x = new XFunc(eud.gao);
                    evr = x;
                }
                // gao's boolean becomes the result of the whole chain.
                return RT.ForEach(a, b, w, x);
            }

            /// <summary>
            /// Rate-only predicate for counting logistics charges. It pairs with gaf, so the
            /// '...ini' count and sum cover the same charges.
            /// </summary>
            [SpecialName]
            internal List<object> gam(EvalContext c23)
            {
                bool f;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c23), c23, "child", "name", "AppliedTradeTax", "ram", null), c23, "child", "name", "CategoryCode", "ram", null), RT.S("G"))))
                {
                    string a = "=";
                    bool b = false;
                    List<object> c = RT.Axis(RT.Dot(c23), c23, "child", "name", "AppliedTradeTax", "ram", null);
                    EvalContext d = c23;
                    XFunc e;
                    if (evp != null)
                    {
                        e = evp;
                    }
                    else
                    {
                        e = new XFunc(eud.gan);
                        evp = e;
                    }
                    f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c23, "rate")));
                }
                else
                {
                    f = false;
                }
                return RT.B(f);
            }

            /// <summary>
            /// Decimal RateApplicablePercent of each AppliedTradeTax, used by gam.
            /// </summary>
            [SpecialName]
            internal List<object> gan(EvalContext c24)
            {
                return RT.Call(c24, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c24), c24, "child", "name", "RateApplicablePercent", "ram", null) });
            }

            /// <summary>
            /// Final test. The difference is ((basisAmount - calculatedAmountBT131) +
            /// allowancesAmountBT92 - chargesAmountBT99) - logisticChargeAmount, and its absolute
            /// value must not exceed 0.01 times (nbLineItems + nbAllowancesOrCharges +
            /// nblogisticCharge). If that fails, the same test is repeated with the '...ini'
            /// variables. Variables the chain does not bind, such as $basisAmount and $nbLineItems,
            /// must already be in the context.
            /// </summary>
            [SpecialName]
            internal List<object> gao(EvalContext c22)
            {
                bool a;
                // Example: basis 100, BT131 90, BT92 5, BT99 10 and logistics 5 give 100-90=10,
                // then 15, then 5, then 0. With 3 lines, 1 allowance or charge and 1 logistics
                // charge, the tolerance is 0.05, so the first test passes. The tolerance grows by
                // one cent per counted item to absorb per-item rounding. When all three counts are
                // zero, the difference must be exactly zero.
                if (!RT.EBV(RT.Cmp("<=", true, RT.Call(c22, "abs", new List<object>[] { RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(c22, "basisAmount"), RT.Var(c22, "calculatedAmountBT131")), RT.Var(c22, "allowancesAmountBT92")), RT.Var(c22, "chargesAmountBT99")), RT.Var(c22, "logisticChargeAmount")) }), RT.Arith("*", RT.D(0.01M), RT.Arith("+", RT.Arith("+", RT.Var(c22, "nbLineItems"), RT.Var(c22, "nbAllowancesOrCharges")), RT.Var(c22, "nblogisticCharge"))))))
                {
                    // Reached only when the first test fails. The '...ini' figures come from the
                    // category-and-rate-only predicates, so a mismatch in exemption reasons does
                    // not on its own fail the rule.
                    a = RT.EBV(RT.Cmp("<=", true, RT.Call(c22, "abs", new List<object>[] { RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(c22, "basisAmount"), RT.Var(c22, "calculatedAmountBT131ini")), RT.Var(c22, "allowancesAmountBT92ini")), RT.Var(c22, "chargesAmountBT99ini")), RT.Var(c22, "logisticChargeAmountini")) }), RT.Arith("*", RT.D(0.01M), RT.Arith("+", RT.Arith("+", RT.Var(c22, "nbLineItemsini"), RT.Var(c22, "nbAllowancesOrChargesini")), RT.Var(c22, "nblogisticChargeini")))));
                }
                else
                {
                    // When the exemption-matched figures already reconcile, the '...ini'
                    // expression is not evaluated at all.
                    a = true;
                }
                return RT.B(a);
            }

            /// <summary>
            /// Binds $rate to the context node's RateApplicablePercent as xs:decimal and evaluates
            /// gaq with it in scope. This is the value that the category predicates in this class
            /// compare against.
            /// </summary>
            [SpecialName]
            internal List<object> gap(EvalContext c59)
            {
                EvalContext a = c59;
                string b = "rate";
                // The cast makes $rate numeric, so the later '=' comparisons with per-tax rates
                // are numeric. A RateApplicablePercent text that is not a number would make this
                // cast fail.
                List<object> c = RT.Call(c59, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c59), c59, "child", "name", "RateApplicablePercent", "ram", null) });
                XFunc d;
                if (exs != null)
                {
                    d = exs;
                }
                else
                {
                    d = new XFunc(eud.gaq);
                    exs = d;
                }
                // If the context node has no RateApplicablePercent, the cast input is empty. How
                // RT.ForEach and gaq then behave depends on that empty sequence.
                return RT.ForEach(a, b, c, d);
            }
        }
    }
}
