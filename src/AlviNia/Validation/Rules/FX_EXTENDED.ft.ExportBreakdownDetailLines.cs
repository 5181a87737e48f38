/*
 * Evaluates part of a rule that reconciles a tax breakdown of category "G" with the invoice's
 * detail lines, header allowances and header charges at the same rate. The ForEach methods from
 * vav on each bind one variable and pass evaluation on to the next method. Each later method can
 * read the earlier bindings through RT.Var. The predicate methods choose which nodes are summed or
 * counted: detail lines, and allowances or charges matched by ChargeIndicator, category code and
 * rate. vau accepts the breakdown when its basis amount matches the summed amounts within one
 * hundredth per counted item, and otherwise retries with the "ini" set of variables.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;

namespace AlviNia.Validation.Rules
{
internal partial class FX_EXTENDED : CompiledRuleSet
{
    internal sealed partial class ft
    {
        
        /// <summary>
        /// Predicate that returns true only when AppliedTradeTax/CategoryCode equals "G" and the
        /// result of RT.FilterStep over the AppliedTradeTax children with vas compares equal to the
        /// rate variable. In every other case it returns false, including when there is no
        /// AppliedTradeTax child, because "=" against an empty sequence is false.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vaq(EvalContext context)
        {
            
            if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram"), context, "child", "name", "CategoryCode", "ram"), RT.S("G")))) {
                // The ?? assignment creates the vas delegate on the first call and keeps it in
                // obq, so later calls reuse the same XFunc; every other cached delegate in this
                // class follows the same pattern.
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram"), context, obq ?? (obq = new XFunc(ft.nps.vas)), null), RT.Var(context, "rate"))));
            }
            else {
                return RT.B(false);
            }
        }
        
        /// <summary>
        /// Casts RateApplicablePercent to xs:decimal so that it is compared with the rate variable
        /// as a number and not as text; vbc, vbg, vbk, vbo and vbs do the same for their own
        /// filters.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vas(EvalContext context)
        {
            return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram"));
        }
        
        /// <summary>
        /// Reconciliation test. It computes basisAmount - BT131 + BT92 - BT99 - logistic charges
        /// and accepts an absolute value no larger than 0.01 times the number of line items,
        /// allowances or charges, and logistic charges, so every counted item may add up to one
        /// hundredth of rounding drift.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vau(EvalContext context)
        {
            
            // new Decimal(1, 0, 0, false, 2) is 0.01. For example, basisAmount 100.00, BT131
            // 100.02, no allowances, charges or logistic charges, and 2 lines give |100.00 -
            // 100.02| = 0.02 <= 0.01 * 2, so the else branch returns true without trying the ini
            // values.
            if (!RT.EBV(RT.Cmp("<=", true, RT.Call(context, "abs", RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131")), RT.Var(context, "allowancesAmountBT92")), RT.Var(context, "chargesAmountBT99")), RT.Var(context, "logisticChargeAmount"))), RT.Arith("*", RT.D(new Decimal(1, 0, 0, false, 2)), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItems"), RT.Var(context, "nbAllowancesOrCharges")), RT.Var(context, "nblogisticCharge")))))) {
                // Reached only when the first comparison fails. It applies the same formula and
                // tolerance to the ini variables, and that result becomes the outcome.
                return RT.B(RT.EBV(RT.Cmp("<=", true, RT.Call(context, "abs", RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131ini")), RT.Var(context, "allowancesAmountBT92ini")), RT.Var(context, "chargesAmountBT99ini")), RT.Var(context, "logisticChargeAmountini"))), RT.Arith("*", RT.D(new Decimal(1, 0, 0, false, 2)), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItemsini"), RT.Var(context, "nbAllowancesOrChargesini")), RT.Var(context, "nblogisticChargeini"))))));
            }
            else {
                return RT.B(true);
            }
        }
        
        /// <summary>
        /// First link of the binding chain: binds rate to the current node's RateApplicablePercent
        /// as a decimal, then evaluates vaw with that binding in scope.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vav(EvalContext context)
        {
            return RT.ForEach(context, "rate", RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram")), odt ?? (odt = new XFunc(ft.nps.vaw)));
        }
        
        /// <summary>
        /// Binds exempReasonText to the normalize-space of ExemptionReason, which trims the text
        /// and collapses inner whitespace, so vbj's text comparison ignores layout differences.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vaw(EvalContext context)
        {
            return RT.ForEach(context, "exempReasonText", RT.Call(context, "normalize-space", RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram")), ods ?? (ods = new XFunc(ft.nps.vax)));
        }
        
        /// <summary>
        /// Binds exempReasonCode the same way from ExemptionReasonCode; vbj compares it with the
        /// charge's normalized code.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vax(EvalContext context)
        {
            return RT.ForEach(context, "exempReasonCode", RT.Call(context, "normalize-space", RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram")), odr ?? (odr = new XFunc(ft.nps.vay)));
        }
        
        /// <summary>
        /// Binds basisAmount to the breakdown's own BasisAmount as a decimal; vau uses it as the
        /// left side of the reconciliation.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vay(EvalContext context)
        {
            return RT.ForEach(context, "basisAmount", RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram")), odq ?? (odq = new XFunc(ft.nps.vaz)));
        }
        
        /// <summary>
        /// Binds calculatedAmountBT131ini to the LineTotalAmount sum of the line items that pass
        /// vba, taken from settlements that pass vbb. The sum is rounded to two decimals as
        /// round(sum * 100) div 100, so 12.345 becomes 1234.5, then 1235, then 12.35. No matching
        /// lines sum to 0.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vaz(EvalContext context)
        {
            return RT.ForEach(context, "calculatedAmountBT131ini", RT.Call(context, "xs:decimal", RT.Arith("div", RT.Call(context, "round", RT.Arith("*", RT.Call(context, "sum", RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { ocl ?? (ocl = new XFunc(ft.nps.vba)) }), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { ocn ?? (ocn = new XFunc(ft.nps.vbb)) }), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram"), context, oco ?? (oco = new XFunc(ft.nps.vbd)), null)), RT.I(new Decimal(100L)))), RT.I(new Decimal(100L)))), odp ?? (odp = new XFunc(ft.nps.vbe)));
        }
        
        /// <summary>
        /// Line filter used by vaz. A line with no
        /// AssociatedDocumentLineDocument/LineStatusReasonCode always counts; a line that has one
        /// counts only if it equals "DETAIL".
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vba(EvalContext context)
        {
            
            // !EBV(not(x)) is true exactly when the LineStatusReasonCode element exists, so the
            // "DETAIL" comparison runs only for lines that carry a code.
            if (!RT.EBV(RT.Call(context, "not", RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram"), context, "child", "name", "LineStatusReasonCode", "ram")))) {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram"), context, "child", "name", "LineStatusReasonCode", "ram"), RT.S("DETAIL"))));
            }
            else {
                return RT.B(true);
            }
        }
        
        /// <summary>
        /// Settlement filter used by vaz: keeps a line settlement only if its ApplicableTradeTax
        /// category is "G" and the tax rate, passed through vbc, equals the rate variable.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vbb(EvalContext context)
        {
            
            if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram"), context, "child", "name", "CategoryCode", "ram"), RT.S("G")))) {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram"), context, ocm ?? (ocm = new XFunc(ft.nps.vbc)), null), RT.Var(context, "rate"))));
            }
            else {
                return RT.B(false);
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vbc(EvalContext context)
        {
            return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram"));
        }
        
        /// <summary>
        /// Supplies the value that vaz sums for each selected settlement: LineTotalAmount as a
        /// decimal.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vbd(EvalContext context)
        {
            return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram"));
        }
        
        /// <summary>
        /// Binds allowancesAmountBT92ini to the ActualAmount sum of the header allowances accepted
        /// by vbf, rounded to two decimals in the same way as vaz; it then continues with vbi.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vbe(EvalContext context)
        {
            return RT.ForEach(context, "allowancesAmountBT92ini", RT.Call(context, "xs:decimal", RT.Arith("div", RT.Call(context, "round", RT.Arith("*", RT.Call(context, "sum", RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ocq ?? (ocq = new XFunc(ft.nps.vbf)) }), context, ocr ?? (ocr = new XFunc(ft.nps.vbh)), null)), RT.I(new Decimal(100L)))), RT.I(new Decimal(100L)))), odo ?? (odo = new XFunc(ft.nps.vbi)));
        }
        
        /// <summary>
        /// Allowance filter: the entry must have ChargeIndicator/Indicator equal to false(),
        /// CategoryTradeTax/CategoryCode equal to "G", and a rate from vbg that equals the rate
        /// variable.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vbf(EvalContext context)
        {
            
            // && short-circuits, so charges and entries in other categories never reach the rate
            // comparison and return false.
            if ((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram"), context, "child", "name", "Indicator", "udt"), RT.Call(context, "false"))) 
                        && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram"), context, "child", "name", "CategoryCode", "ram"), RT.S("G"))))) {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram"), context, ocp ?? (ocp = new XFunc(ft.nps.vbg)), null), RT.Var(context, "rate"))));
            }
            else {
                return RT.B(false);
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vbg(EvalContext context)
        {
            return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram"));
        }
        
        /// <summary>
        /// Supplies the amount that vbe sums for each accepted allowance.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vbh(EvalContext context)
        {
            return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram"));
        }
        
        /// <summary>
        /// Binds chargesAmountBT99 to the rounded sum of header charges accepted by vbj. This
        /// selection is narrower than vbm's: category "S", and the exemption code and text must
        /// match as well.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vbi(EvalContext context)
        {
            return RT.ForEach(context, "chargesAmountBT99", RT.Call(context, "xs:decimal", RT.Arith("div", RT.Call(context, "round", RT.Arith("*", RT.Call(context, "sum", RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { oct ?? (oct = new XFunc(ft.nps.vbj)) }), context, ocu ?? (ocu = new XFunc(ft.nps.vbl)), null)), RT.I(new Decimal(100L)))), RT.I(new Decimal(100L)))), odn ?? (odn = new XFunc(ft.nps.vbm)));
        }
        
        /// <summary>
        /// Charge filter for vbi. Every condition must hold: the indicator is true(), the category
        /// is "S", the rate from vbk equals the rate variable, and the normalized
        /// ExemptionReasonCode equals exempReasonCode.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vbj(EvalContext context)
        {
            
            // The conditions are evaluated left to right with short-circuit &&, so the
            // normalize-space calls run only for charges that already match indicator, category
            // and rate.
            if ((((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram"), context, "child", "name", "Indicator", "udt"), RT.Call(context, "true"))) 
                        && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram"), context, "child", "name", "CategoryCode", "ram"), RT.S("S")))) 
                        && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram"), context, ocs ?? (ocs = new XFunc(ft.nps.vbk)), null), RT.Var(context, "rate")))) 
                        && RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram"), context, "child", "name", "ExemptionReasonCode", "ram")), RT.Var(context, "exempReasonCode"))))) {
                // The last condition compares the normalized ExemptionReason with exempReasonText,
                // and both sides have been through normalize-space.
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram"), context, "child", "name", "ExemptionReason", "ram")), RT.Var(context, "exempReasonText"))));
            }
            else {
                return RT.B(false);
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vbk(EvalContext context)
        {
            return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram"));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vbl(EvalContext context)
        {
            // Supplies the amount that vbi sums for each accepted charge.
            return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram"));
        }
        
        /// <summary>
        /// Binds chargesAmountBT99ini to the rounded ActualAmount sum of the header charges
        /// accepted by vbn; it then continues with vbq.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vbm(EvalContext context)
        {
            return RT.ForEach(context, "chargesAmountBT99ini", RT.Call(context, "xs:decimal", RT.Arith("div", RT.Call(context, "round", RT.Arith("*", RT.Call(context, "sum", RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ocw ?? (ocw = new XFunc(ft.nps.vbn)) }), context, ocx ?? (ocx = new XFunc(ft.nps.vbp)), null)), RT.I(new Decimal(100L)))), RT.I(new Decimal(100L)))), odm ?? (odm = new XFunc(ft.nps.vbq)));
        }
        
        /// <summary>
        /// Charge filter for vbm: ChargeIndicator true(), category "G", and a rate from vbo that
        /// equals the rate variable. Unlike vbj, it does not check the exemption reason.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vbn(EvalContext context)
        {
            
            if ((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram"), context, "child", "name", "Indicator", "udt"), RT.Call(context, "true"))) 
                        && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram"), context, "child", "name", "CategoryCode", "ram"), RT.S("G"))))) {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram"), context, ocv ?? (ocv = new XFunc(ft.nps.vbo)), null), RT.Var(context, "rate"))));
            }
            else {
                return RT.B(false);
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vbo(EvalContext context)
        {
            return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram"));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vbp(EvalContext context)
        {
            // Supplies the amount that vbm sums for each accepted charge.
            return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram"));
        }
        
        /// <summary>
        /// Binds nbLineItemsini to the number of line items accepted by vbr, cast to decimal so
        /// that vau can add it to the other counts and multiply the total by 0.01.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vbq(EvalContext context)
        {
            return RT.ForEach(context, "nbLineItemsini", RT.Call(context, "xs:decimal", RT.Call(context, "count", RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { ocz ?? (ocz = new XFunc(ft.nps.vbr)) }))), odl ?? (odl = new XFunc(ft.nps.vbt)));
        }
        
        /// <summary>
        /// Line-item predicate for the count. It applies vba's detail-line test and vbb's category
        /// and rate test together, but starts from the line item itself, so it steps through
        /// SpecifiedLineTradeSettlement first.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vbr(EvalContext context)
        {
            bool isDetailLine;
            // Lines that carry a LineStatusReasonCode count as detail lines only when that code
            // equals "DETAIL"; lines without a code count as detail lines through the else branch.
            if (!RT.EBV(RT.Call(context, "not", RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram"), context, "child", "name", "LineStatusReasonCode", "ram")))) {
                isDetailLine = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram"), context, "child", "name", "LineStatusReasonCode", "ram"), RT.S("DETAIL")));
            }
            else {
                isDetailLine = true;
            }
            
            // When isDetailLine is false, && skips the tax lookup and the method returns false.
            if ((isDetailLine 
                        && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram"), context, "child", "name", "ApplicableTradeTax", "ram"), context, "child", "name", "CategoryCode", "ram"), RT.S("G"))))) {
                // The rate check uses vbs on the ApplicableTradeTax children, the same decimal
                // cast as vbb uses through vbc.
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram"), context, "child", "name", "ApplicableTradeTax", "ram"), context, ocy ?? (ocy = new XFunc(ft.nps.vbs)), null), RT.Var(context, "rate"))));
            }
            else {
                return RT.B(false);
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vbs(EvalContext context)
        {
            return RT.Call(context, "xs:decimal", RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram"));
        }
        
        /// <summary>
        /// Binds nbAllowancesOrChargesini to the number of header SpecifiedTradeAllowanceCharge
        /// entries that the vbu predicate accepts, as a decimal, and then continues the chain with
        /// vbw.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        internal List<object> vbt(EvalContext context)
        {
            return RT.ForEach(context, "nbAllowancesOrChargesini", RT.Call(context, "xs:decimal", RT.Call(context, "count", RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { odb ?? (odb = new XFunc(ft.nps.vbu)) }))), odk ?? (odk = new XFunc(ft.nps.vbw)));
        }
    }
}
}
