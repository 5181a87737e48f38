/*
 * Checks, for one VAT rate held in the variable rate, whether amounts and counts taken from a
 * CrossIndustryInvoice document add up. Each method is a compiled piece of an XPath-style
 * expression, evaluated through the RT helpers against an EvalContext. vfz is a separate predicate
 * on the context node. The main chain starts at vgc and runs through vgg, vgk, vgo, vgr, vgu and
 * vgy to vhb: each step binds one named variable with RT.ForEach and passes the next method as its
 * continuation, so later steps can read the values bound earlier. The remaining methods filter
 * nodes or map a node to a decimal, and each of their delegates is created once into a static
 * field of ft and then reused. The variables rate, basisAmount, calculatedAmountBT131ini,
 * exempReasonCode and exempReasonText must already be bound in the context.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Returns true only when the context node's ApplicableTradeTax has CategoryCode K and
            /// its rate, mapped through vga, equals the variable rate. The conditional with a false
            /// branch works as a short-circuit and, so the rate is read only for nodes that pass
            /// the category test.
            /// </summary>
            [SpecialName]
            internal List<object> vfz(EvalContext context)
            {
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))) ? RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, ft.ohk ?? (ft.ohk = new XFunc(ft.nps.vga)), null), RT.Var(context, "rate"))) : false));
            }
            /// <summary>
            /// Maps an ApplicableTradeTax node to its RateApplicablePercent as xs:decimal, so the
            /// comparison in vfz is numeric rather than textual: a value written 20.00 and a rate
            /// of 20 become equal decimals.
            /// </summary>
            [SpecialName]
            internal List<object> vga(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }
            [SpecialName]
            internal List<object> vgb(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null) });
            }
            /// <summary>
            /// Binds allowancesAmountBT92ini to the sum of ActualAmount (via vgf) over header
            /// SpecifiedTradeAllowanceCharge entries kept by vgd, rounded to two decimals by
            /// multiplying by 100, rounding and dividing by 100. For example, a sum of 12.344
            /// becomes 1234.4, then 1234, then 12.34. The rest of the chain runs inside this
            /// binding, starting with vgg.
            /// </summary>
            [SpecialName]
            internal List<object> vgc(EvalContext context)
            {
                return RT.ForEach(context, "allowancesAmountBT92ini", RT.Call(context, "xs:decimal", new List<object>[] { RT.Arith("div", RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Call(context, "sum", new List<object>[] { RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ft.oho ?? (ft.oho = new XFunc(ft.nps.vgd)) }), context, ft.ohp ?? (ft.ohp = new XFunc(ft.nps.vgf)), null) }), RT.I(new decimal(100))) }), RT.I(new decimal(100))) }), ft.oim ?? (ft.oim = new XFunc(ft.nps.vgg)));
            }
            /// <summary>
            /// Keeps a header allowance/charge entry only if its Indicator equals false(), its
            /// CategoryTradeTax code is K and its rate from vge equals rate. The rate is compared
            /// only after the first two tests hold.
            /// </summary>
            [SpecialName]
            internal List<object> vgd(EvalContext context)
            {
                return RT.B(((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "false", new List<object>[0L]))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K")))) ? RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, ft.ohn ?? (ft.ohn = new XFunc(ft.nps.vge)), null), RT.Var(context, "rate"))) : false));
            }
            [SpecialName]
            internal List<object> vge(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }
            /// <summary>
            /// Maps each entry kept by vgd to its ActualAmount as a decimal, so vgc sums decimal
            /// values.
            /// </summary>
            [SpecialName]
            internal List<object> vgf(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null) });
            }
            /// <summary>
            /// Binds chargesAmountBT99 to the two-decimal rounded sum of ActualAmount (via vgj)
            /// over header entries kept by vgh, using the same multiply, round and divide steps as
            /// vgc, then continues with vgk.
            /// </summary>
            [SpecialName]
            internal List<object> vgg(EvalContext context)
            {
                return RT.ForEach(context, "chargesAmountBT99", RT.Call(context, "xs:decimal", new List<object>[] { RT.Arith("div", RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Call(context, "sum", new List<object>[] { RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ft.ohr ?? (ft.ohr = new XFunc(ft.nps.vgh)) }), context, ft.ohs ?? (ft.ohs = new XFunc(ft.nps.vgj)), null) }), RT.I(new decimal(100))) }), RT.I(new decimal(100))) }), ft.oil ?? (ft.oil = new XFunc(ft.nps.vgk)));
            }
            /// <summary>
            /// Keeps an entry whose Indicator equals true(), whose CategoryTradeTax code is S and
            /// whose rate from vgi equals rate. Only then does it also require the
            /// whitespace-normalized ExemptionReasonCode and ExemptionReason to equal
            /// exempReasonCode and exempReasonText. normalize-space trims the value and collapses
            /// inner runs of whitespace, so '  a  b ' compares as 'a b'.
            /// </summary>
            [SpecialName]
            internal List<object> vgh(EvalContext context)
            {
                return RT.B((((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[0L]))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("S")))) ? RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, ft.ohq ?? (ft.ohq = new XFunc(ft.nps.vgi)), null), RT.Var(context, "rate"))) : false) ? (RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(context, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(context, "exempReasonText")))) : false));
            }
            /// <summary>
            /// Same rate mapping as vga, applied to the CategoryTradeTax of an entry tested in vgh.
            /// </summary>
            [SpecialName]
            internal List<object> vgi(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }
            [SpecialName]
            internal List<object> vgj(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null) });
            }
            /// <summary>
            /// Binds chargesAmountBT99ini, the charges amount that vhb subtracts, to the
            /// two-decimal rounded sum of ActualAmount (via vgn) over header entries kept by vgl,
            /// then continues with vgo.
            /// </summary>
            [SpecialName]
            internal List<object> vgk(EvalContext context)
            {
                return RT.ForEach(context, "chargesAmountBT99ini", RT.Call(context, "xs:decimal", new List<object>[] { RT.Arith("div", RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Call(context, "sum", new List<object>[] { RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ft.ohu ?? (ft.ohu = new XFunc(ft.nps.vgl)) }), context, ft.ohv ?? (ft.ohv = new XFunc(ft.nps.vgn)), null) }), RT.I(new decimal(100))) }), RT.I(new decimal(100))) }), ft.oik ?? (ft.oik = new XFunc(ft.nps.vgo)));
            }
            /// <summary>
            /// Same test as vgd, except that Indicator must equal true() instead of false();
            /// category K and the rate match are still required.
            /// </summary>
            [SpecialName]
            internal List<object> vgl(EvalContext context)
            {
                return RT.B(((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[0L]))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K")))) ? RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, ft.oht ?? (ft.oht = new XFunc(ft.nps.vgm)), null), RT.Var(context, "rate"))) : false));
            }
            [SpecialName]
            internal List<object> vgm(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }
            [SpecialName]
            internal List<object> vgn(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null) });
            }
            /// <summary>
            /// Binds nbLineItemsini to the number of IncludedSupplyChainTradeLineItem elements kept
            /// by vgp. The count is converted to xs:decimal so vhb can add it to the other counts
            /// and multiply the total by 0.01. The chain then continues with vgr.
            /// </summary>
            [SpecialName]
            internal List<object> vgo(EvalContext context)
            {
                return RT.ForEach(context, "nbLineItemsini", RT.Call(context, "xs:decimal", new List<object>[] { RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { ft.ohx ?? (ft.ohx = new XFunc(ft.nps.vgp)) }) }) }), ft.oij ?? (ft.oij = new XFunc(ft.nps.vgr)));
            }
            /// <summary>
            /// A line item passes when its LineStatusReasonCode is absent or equals DETAIL, and its
            /// line-level ApplicableTradeTax has code K with a rate from vgq equal to rate.
            /// Negating not() gives true only when the code element exists, so the DETAIL
            /// comparison is made only then, and an item without the element passes that part.
            /// </summary>
            [SpecialName]
            internal List<object> vgp(EvalContext context)
            {
                return RT.B(((!RT.EBV(RT.Call(context, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null) })) ? RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))) : true) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K")))) ? RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, ft.ohw ?? (ft.ohw = new XFunc(ft.nps.vgq)), null), RT.Var(context, "rate"))) : false);
            }
            [SpecialName]
            internal List<object> vgq(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }
            /// <summary>
            /// Binds nbAllowancesOrChargesini to the count of header allowance/charge entries
            /// passing vgs, then continues with vgu. Unlike vgd and vgl, vgs does not look at
            /// Indicator, so entries with either indicator value are counted together.
            /// </summary>
            [SpecialName]
            internal List<object> vgr(EvalContext context)
            {
                return RT.ForEach(context, "nbAllowancesOrChargesini", RT.Call(context, "xs:decimal", new List<object>[] { RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ft.ohz ?? (ft.ohz = new XFunc(ft.nps.vgs)) }) }) }), ft.oii ?? (ft.oii = new XFunc(ft.nps.vgu)));
            }
            /// <summary>
            /// Keeps an entry whose CategoryTradeTax code is K and whose rate from vgt equals rate;
            /// the rate is read only after the code matches.
            /// </summary>
            [SpecialName]
            internal List<object> vgs(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))) ? RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, ft.ohy ?? (ft.ohy = new XFunc(ft.nps.vgt)), null), RT.Var(context, "rate"))) : false);
            }
            [SpecialName]
            internal List<object> vgt(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }
            /// <summary>
            /// Binds logisticChargeAmountini to the two-decimal rounded sum of AppliedAmount (via
            /// vgx) over header SpecifiedLogisticsServiceCharge entries that vgv keeps, then
            /// continues with vgy.
            /// </summary>
            [SpecialName]
            internal List<object> vgu(EvalContext context)
            {
                return RT.ForEach(context, "logisticChargeAmountini", RT.Call(context, "xs:decimal", new List<object>[] { RT.Arith("div", RT.Call(context, "round", new List<object>[] { RT.Arith("*", RT.Call(context, "sum", new List<object>[] { RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { ft.oib ?? (ft.oib = new XFunc(ft.nps.vgv)) }), context, ft.oic ?? (ft.oic = new XFunc(ft.nps.vgx)), null) }), RT.I(new decimal(100))) }), RT.I(new decimal(100))) }), ft.oih ?? (ft.oih = new XFunc(ft.nps.vgy)));
            }
            /// <summary>
            /// Keeps a logistics service charge whose AppliedTradeTax code is K and whose rate from
            /// vgw equals rate.
            /// </summary>
            [SpecialName]
            internal List<object> vgv(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))) ? RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, ft.oia ?? (ft.oia = new XFunc(ft.nps.vgw)), null), RT.Var(context, "rate"))) : false);
            }
            [SpecialName]
            internal List<object> vgw(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }
            /// <summary>
            /// Maps a kept logistics service charge to its AppliedAmount as a decimal for the sum
            /// in vgu.
            /// </summary>
            [SpecialName]
            internal List<object> vgx(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null) });
            }
            /// <summary>
            /// Binds nblogisticChargeini to the number of logistics service charges passing vgz,
            /// which applies the same test as vgv, and hands control to vhb, the last step of the
            /// chain.
            /// </summary>
            [SpecialName]
            internal List<object> vgy(EvalContext context)
            {
                return RT.ForEach(context, "nblogisticChargeini", RT.Call(context, "xs:decimal", new List<object>[] { RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] { ft.oif ?? (ft.oif = new XFunc(ft.nps.vgz)) }) }) }), ft.oig ?? (ft.oig = new XFunc(ft.nps.vhb)));
            }
            [SpecialName]
            internal List<object> vgz(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))) ? RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, ft.oie ?? (ft.oie = new XFunc(ft.nps.vha)), null), RT.Var(context, "rate"))) : false);
            }
            [SpecialName]
            internal List<object> vha(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null) });
            }
            /// <summary>
            /// Returns whether abs(basisAmount - calculatedAmountBT131ini + allowancesAmountBT92ini
            /// - chargesAmountBT99ini - logisticChargeAmountini) is at most 0.01 times the total
            /// number of counted line items, allowance/charge entries and logistics charges. This
            /// allows 0.01 of difference per counted item. new decimal(1, 0, 0, false, 2) is 1 with
            /// a scale of two decimal places, that is 0.01. For example, with basis 100.00,
            /// calculated 80.00, allowances 5.00, charges 20.00 and logistic 5.00, the difference
            /// is 0, which is within 0.01 × (2 + 2 + 1) = 0.05.
            /// </summary>
            [SpecialName]
            internal List<object> vhb(EvalContext context)
            {
                return RT.Cmp("<=", true, RT.Call(context, "abs", new List<object>[] { RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131ini")), RT.Var(context, "allowancesAmountBT92ini")), RT.Var(context, "chargesAmountBT99ini")), RT.Var(context, "logisticChargeAmountini")) }), RT.Arith("*", RT.D(new decimal(1, 0, 0, false, 2)), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItemsini"), RT.Var(context, "nbAllowancesOrChargesini")), RT.Var(context, "nblogisticChargeini"))));
            }
        }
    }
}
