/*
 * Checks, for each tax rate under category code K in a Cross Industry Invoice, that a declared
 * basis amount matches amounts recomputed from line items, document-level allowances and charges,
 * and logistics service charges. Each method is one node of an XPath-style expression: the
 * for-each methods bind a named variable with RT.ForEach and pass control to the next method, so
 * variables build up in the EvalContext along a chain that ends at the test in ggq. The "and"
 * methods are node predicates that keep only entries with category code K whose decimal rate
 * equals $rate, and small helpers turn one child element into xs:decimal. The delegates wrapping
 * these methods are created on first use and then kept in fields, so later evaluations reuse them.
 * The chain from ggr reads RateApplicablePercent, ExemptionReason, ExemptionReasonCode and
 * BasisAmount from the context node, so it must start on an element that has those children.
 */
namespace AlviNia.Validation.Rules
{
   using System.Collections.Generic;
   using System.Xml.XPath;
   using System.Xml.Schema;
   using System.Xml.Xsl;
   using System.Runtime.CompilerServices;
   
   internal partial class FX_MINIMUM : CompiledRuleSet
   {
      internal sealed partial class fn
      {
         /// <summary>
         /// Converts the RateApplicablePercent child of the context node to xs:decimal, so rates
         /// such as "20" and "20.00" compare as equal numbers.
         /// </summary>
         internal List<object> gfx(EvalContext context)
         {
            // <function-call .. name="xs:decimal">
            
            return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
         }
         
         /// <summary>
         /// Converts the ActualAmount child of the context node to xs:decimal so it can be summed
         /// as a number.
         /// </summary>
         internal List<object> gfy(EvalContext context)
         {
            // <function-call .. name="xs:decimal">
            
            return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
         }
         
         /// <summary>
         /// Binds chargesAmountBT99ini to the sum of ActualAmount over header
         /// SpecifiedTradeAllowanceCharge entries that pass gga, which are charges only. The sum is
         /// rounded to two decimals by multiplying by 100, applying XPath round and dividing by
         /// 100; for example 12.345 becomes 1234.5, rounds to 1235 and comes back as 12.35.
         /// Evaluation then moves on to ggd with this variable in scope. Under XPath sum semantics,
         /// no matching entries give 0.
         /// </summary>
         internal List<object> gfz(EvalContext context)
         {
            // <for-each>
            
            return RT.ForEach(
               context, 
               "chargesAmountBT99ini", 
               RT.Call(context, "xs:decimal", new List<object>[]{RT.Arith("div", RT.Call(context, "round", new List<object>[]{RT.Arith("*", RT.Call(context, "sum", new List<object>[]{RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{fbq ?? (fbq = new XFunc(eud.gga))}), context, fbr ?? (fbr = new XFunc(eud.ggc)), null)}), RT.I(new decimal(100L)))}), RT.I(new decimal(100L)))}), 
               fcf ?? (fcf = new XFunc(eud.ggd))
            );
         }
         
         /// <summary>
         /// Predicate for header allowance/charge entries. All three parts must hold: the
         /// ChargeIndicator/Indicator equals true(), the CategoryTradeTax/CategoryCode equals "K",
         /// and the decimal rate from ggb equals $rate. The &amp;&amp; short-circuits, so later
         /// parts are skipped once one fails.
         /// </summary>
         internal List<object> gga(EvalContext context)
         {
            // <and>
            
            return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[0]))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, fbp ?? (fbp = new XFunc(eud.ggb)), null), RT.Var(context, "rate"))));
         }
         
         /// <summary>
         /// Gives gga the decimal RateApplicablePercent of each CategoryTradeTax node, for
         /// comparison with $rate.
         /// </summary>
         internal List<object> ggb(EvalContext context)
         {
            // <function-call .. name="xs:decimal">
            
            return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
         }
         
         /// <summary>
         /// Gives gfz the decimal ActualAmount of each matching allowance/charge entry to be
         /// summed.
         /// </summary>
         internal List<object> ggc(EvalContext context)
         {
            // <function-call .. name="xs:decimal">
            
            return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
         }
         
         /// <summary>
         /// Binds nbLineItemsini to the number of IncludedSupplyChainTradeLineItem elements that
         /// pass gge, as xs:decimal so it can enter the tolerance arithmetic in ggq, then moves on
         /// to ggg.
         /// </summary>
         internal List<object> ggd(EvalContext context)
         {
            // <for-each>
            
            return RT.ForEach(
               context, 
               "nbLineItemsini", 
               RT.Call(context, "xs:decimal", new List<object>[]{RT.Call(context, "count", new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[]{fbt ?? (fbt = new XFunc(eud.gge))})})}), 
               fce ?? (fce = new XFunc(eud.ggg))
            );
         }
         
         /// <summary>
         /// Line-item predicate: the line's SpecifiedLineTradeSettlement/ApplicableTradeTax must
         /// have CategoryCode "K" and a decimal rate, from ggf, equal to $rate. Unlike ggw, it does
         /// not compare exemption reasons, so the count may include lines that are left out of the
         /// line-total sum.
         /// </summary>
         internal List<object> gge(EvalContext context)
         {
            // <and>
            
            return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, fbs ?? (fbs = new XFunc(eud.ggf)), null), RT.Var(context, "rate"))));
         }
         
         /// <summary>
         /// Gives gge the decimal RateApplicablePercent of a line's ApplicableTradeTax.
         /// </summary>
         internal List<object> ggf(EvalContext context)
         {
            // <function-call .. name="xs:decimal">
            
            return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
         }
         
         /// <summary>
         /// Binds nbAllowancesOrChargesini to the count of header allowance/charge entries that
         /// pass ggh, then moves on to ggj. ggh does not look at ChargeIndicator, so allowances and
         /// charges are both counted.
         /// </summary>
         internal List<object> ggg(EvalContext context)
         {
            // <for-each>
            
            return RT.ForEach(
               context, 
               "nbAllowancesOrChargesini", 
               RT.Call(context, "xs:decimal", new List<object>[]{RT.Call(context, "count", new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{fbv ?? (fbv = new XFunc(eud.ggh))})})}), 
               fcd ?? (fcd = new XFunc(eud.ggj))
            );
         }
         
         /// <summary>
         /// Predicate for counting header allowance/charge entries: CategoryTradeTax/CategoryCode
         /// equals "K" and the decimal rate from ggi equals $rate.
         /// </summary>
         internal List<object> ggh(EvalContext context)
         {
            // <and>
            
            return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, fbu ?? (fbu = new XFunc(eud.ggi)), null), RT.Var(context, "rate"))));
         }
         
         /// <summary>
         /// Gives ggh the decimal RateApplicablePercent of each CategoryTradeTax node.
         /// </summary>
         internal List<object> ggi(EvalContext context)
         {
            // <function-call .. name="xs:decimal">
            
            return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
         }
         
         /// <summary>
         /// Binds logisticChargeAmountini to the sum of AppliedAmount over header
         /// SpecifiedLogisticsServiceCharge entries that pass ggk. It is rounded to two decimals
         /// the same way as in gfz, then evaluation moves on to ggn.
         /// </summary>
         internal List<object> ggj(EvalContext context)
         {
            // <for-each>
            
            return RT.ForEach(
               context, 
               "logisticChargeAmountini", 
               RT.Call(context, "xs:decimal", new List<object>[]{RT.Arith("div", RT.Call(context, "round", new List<object>[]{RT.Arith("*", RT.Call(context, "sum", new List<object>[]{RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[]{fbx ?? (fbx = new XFunc(eud.ggk))}), context, fby ?? (fby = new XFunc(eud.ggm)), null)}), RT.I(new decimal(100L)))}), RT.I(new decimal(100L)))}), 
               fcc ?? (fcc = new XFunc(eud.ggn))
            );
         }
         
         /// <summary>
         /// Logistics-charge predicate: AppliedTradeTax/CategoryCode equals "K" and the decimal
         /// rate from ggl equals $rate.
         /// </summary>
         internal List<object> ggk(EvalContext context)
         {
            // <and>
            
            return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, fbw ?? (fbw = new XFunc(eud.ggl)), null), RT.Var(context, "rate"))));
         }
         
         /// <summary>
         /// Gives ggk the decimal RateApplicablePercent of each AppliedTradeTax node.
         /// </summary>
         internal List<object> ggl(EvalContext context)
         {
            // <function-call .. name="xs:decimal">
            
            return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
         }
         
         /// <summary>
         /// Gives ggj the decimal AppliedAmount of each matching logistics service charge to be
         /// summed.
         /// </summary>
         internal List<object> ggm(EvalContext context)
         {
            // <function-call .. name="xs:decimal">
            
            return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null)});
         }
         
         /// <summary>
         /// Binds nblogisticChargeini to the count of logistics service charges that pass ggo,
         /// which uses the same test as ggk, then hands control to the final test in ggq.
         /// </summary>
         internal List<object> ggn(EvalContext context)
         {
            // <for-each>
            
            return RT.ForEach(
               context, 
               "nblogisticChargeini", 
               RT.Call(context, "xs:decimal", new List<object>[]{RT.Call(context, "count", new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[]{fca ?? (fca = new XFunc(eud.ggo))})})}), 
               fcb ?? (fcb = new XFunc(eud.ggq))
            );
         }
         
         /// <summary>
         /// Same test as ggk: category code "K" and a rate equal to $rate. It selects the logistics
         /// charges that are counted for the tolerance.
         /// </summary>
         internal List<object> ggo(EvalContext context)
         {
            // <and>
            
            return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, fbz ?? (fbz = new XFunc(eud.ggp)), null), RT.Var(context, "rate"))));
         }
         
         /// <summary>
         /// Gives ggo the decimal RateApplicablePercent of each AppliedTradeTax node.
         /// </summary>
         internal List<object> ggp(EvalContext context)
         {
            // <function-call .. name="xs:decimal">
            
            return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
         }
         
         internal List<object> ggq(EvalContext context)
         {
            // <test>
            
            return RT.Cmp("<=", true, RT.Call(context, "abs", new List<object>[]{RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131ini")), RT.Var(context, "allowancesAmountBT92ini")), RT.Var(context, "chargesAmountBT99ini")), RT.Var(context, "logisticChargeAmountini"))}), RT.Arith("*", RT.D(0.01m), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItemsini"), RT.Var(context, "nbAllowancesOrChargesini")), RT.Var(context, "nblogisticChargeini"))));
         }
         
         /// <summary>
         /// Start of the per-rate chain: binds rate to the decimal RateApplicablePercent of the
         /// context node, which every predicate below compares against, then moves on to ggs.
         /// </summary>
         internal List<object> ggr(EvalContext context)
         {
            // <for-each>
            
            return RT.ForEach(context, "rate", RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)}), fdq ?? (fdq = new XFunc(eud.ggs)));
         }
         
         /// <summary>
         /// Binds exempReasonText to the whitespace-normalized ExemptionReason of the context node,
         /// so that ggw can compare it with each line's own normalized text.
         /// </summary>
         internal List<object> ggs(EvalContext context)
         {
            // <for-each>
            
            return RT.ForEach(context, "exempReasonText", RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram", null)}), fdp ?? (fdp = new XFunc(eud.ggt)));
         }
         
         /// <summary>
         /// Binds exempReasonCode to the whitespace-normalized ExemptionReasonCode of the context
         /// node, then moves on to ggu.
         /// </summary>
         internal List<object> ggt(EvalContext context)
         {
            // <for-each>
            
            return RT.ForEach(context, "exempReasonCode", RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram", null)}), fdo ?? (fdo = new XFunc(eud.ggu)));
         }
         
         /// <summary>
         /// Binds basisAmount, the declared amount that ggq reconciles, as the decimal BasisAmount
         /// of the context node.
         /// </summary>
         internal List<object> ggu(EvalContext context)
         {
            // <for-each>
            
            return RT.ForEach(context, "basisAmount", RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null)}), fdn ?? (fdn = new XFunc(eud.ggv)));
         }
         
         /// <summary>
         /// Binds calculatedAmountBT131 to the sum of LineTotalAmount from
         /// SpecifiedTradeSettlementLineMonetarySummation over line settlements that pass ggw. It
         /// is rounded to two decimals by multiplying by 100, rounding and dividing by 100, then
         /// evaluation moves on to ggz.
         /// </summary>
         internal List<object> ggv(EvalContext context)
         {
            // <for-each>
            
            return RT.ForEach(context, "calculatedAmountBT131", RT.Call(context, "xs:decimal", new List<object>[]{RT.Arith("div", RT.Call(context, "round", new List<object>[]{RT.Arith("*", RT.Call(context, "sum", new List<object>[]{RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[]{fcp ?? (fcp = new XFunc(eud.ggw))}), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), context, fcq ?? (fcq = new XFunc(eud.ggy)), null)}), RT.I(new decimal(100L)))}), RT.I(new decimal(100L)))}), fdm ?? (fdm = new XFunc(eud.ggz)));
         }
         
         /// <summary>
         /// Line-settlement predicate for the line-total sum. All four parts must hold:
         /// ApplicableTradeTax has CategoryCode "K", a decimal rate equal to $rate, and a
         /// normalized ExemptionReasonCode and ExemptionReason equal to $exempReasonCode and
         /// $exempReasonText. A line that differs only in its reason text is left out.
         /// </summary>
         internal List<object> ggw(EvalContext context)
         {
            // <and>
            
            return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, fco ?? (fco = new XFunc(eud.ggx)), null), RT.Var(context, "rate"))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText"))));
         }
         
         /// <summary>
         /// Gives ggw the decimal RateApplicablePercent of a line's ApplicableTradeTax.
         /// </summary>
         internal List<object> ggx(EvalContext context)
         {
            // <function-call .. name="xs:decimal">
            
            return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
         }
         
         /// <summary>
         /// Gives ggv the decimal LineTotalAmount of each selected line summation to be summed.
         /// </summary>
         internal List<object> ggy(EvalContext context)
         {
            // <function-call .. name="xs:decimal">
            
            return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null)});
         }
         
         /// <summary>
         /// Binds allowancesAmountBT92 to the rounded sum over header SpecifiedTradeAllowanceCharge
         /// entries selected by gha, with values taken through ghc, using the same rounding by
         /// multiplying and dividing by 100. Evaluation then continues at ghd.
         /// </summary>
         internal List<object> ggz(EvalContext context)
         {
            // <for-each>
            
            return RT.ForEach(
               context, 
               "allowancesAmountBT92", 
               RT.Call(context, "xs:decimal", new List<object>[]{RT.Arith("div", RT.Call(context, "round", new List<object>[]{RT.Arith("*", RT.Call(context, "sum", new List<object>[]{RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{fcs ?? (fcs = new XFunc(eud.gha))}), context, fct ?? (fct = new XFunc(eud.ghc)), null)}), RT.I(new decimal(100L)))}), RT.I(new decimal(100L)))}), 
               fdl ?? (fdl = new XFunc(eud.ghd))
            );
         }
      }
   }
}
