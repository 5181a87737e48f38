/*
 * Checks, for one exempt (category "E") tax breakdown of a CrossIndustryInvoice, whether its basis
 * amount agrees with the totals of the lines, allowances, charges and logistics charges it covers.
 * Each method is one compiled XPath-style expression over EvalContext. The binding methods work
 * out a value and pass it to RT.ForEach with a variable name and the next method, so later methods
 * can read earlier values through RT.Var. One chain starts at uxf and binds the rate, the reason
 * text and code, the basis amount, the line total and the allowance total. Another starts at uwr,
 * binds the counts and the logistics total, and ends in the check in uxe. The short methods are
 * predicates or per-node readers passed as XFunc to RT.Axis and RT.FilterStep, and each XFunc is
 * built on first use and kept in an ft field.
 */
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Xml.Schema;
using System.Xml.XPath;

using System.Xml.Xsl;

using AlviNia.Validation;

namespace AlviNia.Validation.Rules {
    #region Rule Set: FX_EXTENDED
    
    partial class FX_EXTENDED : CompiledRuleSet {
        internal sealed partial class ft {
        #region Function implementations
        /// <summary>
        /// True for an allowance or charge whose ChargeIndicator/Indicator equals true(), whose
        /// CategoryTradeTax/CategoryCode is "E", and whose rate, read through uwp on each
        /// CategoryTradeTax, equals $rate. The tests are joined with C# &amp;&amp;, so a later test
        /// runs only when the earlier ones hold.
        /// </summary>
        internal List<object> 
        uwo(EvalContext c225)
        {
            return RT.B(
            RT.EBV(RT.B(
            RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c225), c225, "child", "name", "ChargeIndicator", "ram", null), c225, "child", "name", "Indicator", "udt", null), RT.Call(c225, "true", new List<object>[0]))) &&
            RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c225), c225, "child", "name", "CategoryTradeTax", "ram", null), c225, "child", "name", "CategoryCode", "ram", null), RT.S("E"))))) &&
            RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c225), c225, "child", "name", "CategoryTradeTax", "ram", null), c225, ft.nxy ?? (ft.nxy = new XFunc(ft.nps.uwp)), null), RT.Var(c225, "rate"))));
        }
        /// <summary>
        /// Reads the context node's RateApplicablePercent as xs:decimal, so rates are compared with
        /// the decimal $rate as numbers and not as text; for example, "20" and "20.00" compare
        /// equal.
        /// </summary>
        internal List<object> 
        uwp(EvalContext c226)
        {
            return RT.Call(c226, "xs:decimal",
            new List<object>[]{RT.Axis(RT.Dot(c226), c226, "child", "name", "RateApplicablePercent", "ram", null)});
        }
        /// <summary>
        /// Reads the context node's ActualAmount as xs:decimal; it does the same conversion as uxr,
        /// which feeds the allowance sum in uxo.
        /// </summary>
        internal List<object> 
        uwq(EvalContext c227)
        {
            return RT.Call(c227, "xs:decimal",
            new List<object>[]{RT.Axis(RT.Dot(c227), c227, "child", "name", "ActualAmount", "ram", null)});
        }
        /// <summary>
        /// Binds $nbLineItemsini to xs:decimal(count(...)) of the invoice line items that pass uws,
        /// then evaluates uwu with that variable in scope. In uxe each counted line adds 0.01 to
        /// the allowed difference.
        /// </summary>
        internal List<object> 
        uwr(EvalContext c211)
        {
            EvalContext cz = c211;
            string vname0 = "nbLineItemsini";
            string vname1 = "xs:decimal";
            // The argument arrays are filled from the innermost call outward: args11 gets the
            // filtered line items, count is run on it into args8, and only then is xs:decimal
            // called. Each RT.Call therefore sees a filled array; args9 and args12 are only
            // aliases of args8 and args11.
            List<object>[] args8 = new List<object>[1];
            List<object>[] args9 = args8;
            int argIndex10 = 0;
            string vname2 = "count";
            List<object>[] args11 = new List<object>[1];
            List<object>[] args12 = args11;
            int argIndex13 = 0;
            // Absolute path from the document root down to rsm:SupplyChainTradeTransaction; the
            // prefix strings are passed to RT.Axis as they stand.
            List<object> r517201 = RT.Axis(
            RT.Axis(RT.Root(c211), c211, "child", "name", "CrossIndustryInvoice", "rsm", null), c211, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
            string vname3 = "child";
            string vname4 = "name";
            string vname5 = "IncludedSupplyChainTradeLineItem";
            string vname6 = "ram";
            // One-element predicate array for the line-item step. RT.Axis takes it as its last
            // argument, where the plain steps in this document pass null.
            XFunc[] vic = new XFunc[1];
            XFunc[] fn929 = vic;
            int fn929idx = 0;
            // The delegate is created only on first use and kept in ft.nyc, so later evaluations
            // reuse it.
            if (ft.nyc == null)
            {
                ft.nyc = new XFunc(ft.nps.uws);
            }
            fn929[fn929idx] = ft.nyc;
            args12[argIndex13] = RT.Axis(r517201, cz, vname3, vname4, vname5, vname6, vic);
            args9[argIndex10] = RT.Call(cz, vname2, args11);
            List<object> r517205 = RT.Call(cz, vname1, args8);
            if (ft.nyn == null)
            {
                ft.nyn = new XFunc(ft.nps.uwu);
            }
            XFunc ftn = ft.nyn;
            // RT.ForEach binds the name in vname0 to the count and evaluates uwu in that scope.
            return RT.ForEach(cz, vname0, r517205, ftn);
        }
        /// <summary>
        /// A line item counts when it has no LineStatusReasonCode or its code is "DETAIL", its line
        /// ApplicableTradeTax has category "E", and that tax's rate equals $rate. A line with any
        /// other status code is left out even if it is exempt at the same rate.
        /// </summary>
        internal List<object> 
        uws(EvalContext c223)
        {
            return RT.B(
            RT.EBV(RT.B(
            RT.EBV(RT.B(
            RT.EBV(RT.Call(c223, "not", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(c223), c223, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c223, "child", "name", "LineStatusReasonCode", "ram", null)})) ||
            RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c223), c223, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c223, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))))) &&
            RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c223), c223, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c223, "child", "name", "ApplicableTradeTax", "ram", null), c223, "child", "name", "CategoryCode", "ram", null), RT.S("E"))))) &&
            RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(c223), c223, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c223, "child", "name", "ApplicableTradeTax", "ram", null), c223, ft.nyb ?? (ft.nyb = new XFunc(ft.nps.uwt)), null), RT.Var(c223, "rate"))));
        }
        internal List<object> 
        uwt(EvalContext c224)
        {
            return RT.Call(c224, "xs:decimal",
            new List<object>[]{RT.Axis(RT.Dot(c224), c224, "child", "name", "RateApplicablePercent", "ram", null)});
        }
        /// <summary>
        /// Binds $nbAllowancesOrChargesini to the count of header SpecifiedTradeAllowanceCharge
        /// elements that pass uwv, then evaluates uwx.
        /// </summary>
        internal List<object> 
        uwu(EvalContext c212)
        {
            EvalContext da = c212;
            string vname0 = "nbAllowancesOrChargesini";
            string vname1 = "xs:decimal";
            List<object>[] args8 = new List<object>[1];
            List<object>[] args9 = args8;
            int argIndex10 = 0;
            string vname2 = "count";
            List<object>[] args11 = new List<object>[1];
            List<object>[] args12 = args11;
            int argIndex13 = 0;
            List<object> r517197 = RT.Axis(
            RT.Axis(
            RT.Axis(RT.Root(c212), c212, "child", "name", "CrossIndustryInvoice", "rsm", null), c212, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c212, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
            string vname3 = "child";
            string vname4 = "name";
            string vname5 = "SpecifiedTradeAllowanceCharge";
            string vname6 = "ram";
            XFunc[] vie = new XFunc[1];
            XFunc[] fn930 = vie;
            int fn930idx = 0;
            if (ft.nye == null)
            {
                ft.nye = new XFunc(ft.nps.uwv);
            }
            fn930[fn930idx] = ft.nye;
            // Builds the header-level allowance/charge node set with the uwv predicate and places
            // it in args11, ready for count.
            args12[argIndex13] = RT.Axis(r517197, da, vname3, vname4, vname5, vname6, vie);
            args9[argIndex10] = RT.Call(da, vname2, args11);
            List<object> r517201 = RT.Call(da, vname1, args8);
            if (ft.nym == null)
            {
                ft.nym = new XFunc(ft.nps.uwx);
            }
            XFunc ftn = ft.nym;
            return RT.ForEach(da, vname0, r517201, ftn);
        }
        /// <summary>
        /// Unlike uwo and uxp, this does not test ChargeIndicator, so allowances and charges both
        /// count; only category "E" and a rate equal to $rate are required.
        /// </summary>
        internal List<object> 
        uwv(EvalContext c221)
        {
            return RT.B(
            RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c221), c221, "child", "name", "CategoryTradeTax", "ram", null), c221, "child", "name", "CategoryCode", "ram", null), RT.S("E"))) &&
            RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c221), c221, "child", "name", "CategoryTradeTax", "ram", null), c221, ft.nyd ?? (ft.nyd = new XFunc(ft.nps.uww)), null), RT.Var(c221, "rate"))));
        }
        internal List<object> 
        uww(EvalContext c222)
        {
            return RT.Call(c222, "xs:decimal",
            new List<object>[]{RT.Axis(RT.Dot(c222), c222, "child", "name", "RateApplicablePercent", "ram", null)});
        }
        /// <summary>
        /// Binds $logisticChargeAmountini to the sum of AppliedAmount over header
        /// SpecifiedLogisticsServiceCharge elements that pass uwy, rounded to two decimals, then
        /// evaluates uxb.
        /// </summary>
        internal List<object> 
        uwx(EvalContext c213)
        {
            EvalContext db = c213;
            string vname0 = "logisticChargeAmountini";
            string vname1 = "xs:decimal";
            List<object>[] args8 = new List<object>[1];
            List<object>[] args9 = args8;
            int argIndex10 = 0;
            string vname2 = "div";
            string vname3 = "round";
            List<object>[] args11 = new List<object>[1];
            List<object>[] args12 = args11;
            int argIndex13 = 0;
            string vname4 = "*";
            string vname5 = "sum";
            List<object>[] args14 = new List<object>[1];
            List<object>[] args15 = args14;
            int argIndex16 = 0;
            List<object> r517249 = RT.Axis(
            RT.Axis(
            RT.Axis(RT.Root(c213), c213, "child", "name", "CrossIndustryInvoice", "rsm", null), c213, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c213, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
            string vname6 = "child";
            string vname7 = "name";
            string vname8 = "SpecifiedLogisticsServiceCharge";
            string vname9 = "ram";
            XFunc[] vif = new XFunc[1];
            XFunc[] fn931 = vif;
            int fn931idx = 0;
            if (ft.nyg == null)
            {
                ft.nyg = new XFunc(ft.nps.uwy);
            }
            fn931[fn931idx] = ft.nyg;
            List<object> r517258 = RT.Axis(r517249, db, vname6, vname7, vname8, vname9, vif);
            if (ft.nyh == null)
            {
                ft.nyh = new XFunc(ft.nps.uxa);
            }
            XFunc ftn = ft.nyh;
            // RT.FilterStep runs uxa with each selected charge as context, and the resulting
            // decimals are the values that sum adds.
            args15[argIndex16] = RT.FilterStep(r517258, db, ftn, null);
            // Two-decimal rounding is built as round(sum * 100) div 100. For example, a sum of
            // 12.344 becomes 1234.4, round gives 1234, and div 100 gives 12.34.
            args12[argIndex13] = RT.Arith(vname4, RT.Call(db, vname5, args14), RT.I(new decimal(100)));
            args9[argIndex10] = RT.Arith(vname2, RT.Call(db, vname3, args11), RT.I(new decimal(100)));
            List<object> r517224 = RT.Call(db, vname1, args8);
            if (ft.nyl == null)
            {
                ft.nyl = new XFunc(ft.nps.uxb);
            }
            XFunc ftn2 = ft.nyl;
            return RT.ForEach(db, vname0, r517224, ftn2);
        }
        /// <summary>
        /// A logistics charge is included when its AppliedTradeTax has category "E" and a rate
        /// equal to $rate. uxc applies the same test for the count in uxb, so the summed charges
        /// and the counted charges are the same set.
        /// </summary>
        internal List<object> 
        uwy(EvalContext c218)
        {
            return RT.B(
            RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c218), c218, "child", "name", "AppliedTradeTax", "ram", null), c218, "child", "name", "CategoryCode", "ram", null), RT.S("E"))) &&
            RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c218), c218, "child", "name", "AppliedTradeTax", "ram", null), c218, ft.nyf ?? (ft.nyf = new XFunc(ft.nps.uwz)), null), RT.Var(c218, "rate"))));
        }
        /// <summary>
        /// Rate reader for uwy, applied to each AppliedTradeTax child.
        /// </summary>
        internal List<object> 
        uwz(EvalContext c219)
        {
            return RT.Call(c219, "xs:decimal",
            new List<object>[]{RT.Axis(RT.Dot(c219), c219, "child", "name", "RateApplicablePercent", "ram", null)});
        }
        /// <summary>
        /// Reads AppliedAmount as xs:decimal; uwx sums this value per logistics charge.
        /// </summary>
        internal List<object> 
        uxa(EvalContext c220)
        {
            return RT.Call(c220, "xs:decimal",
            new List<object>[]{RT.Axis(RT.Dot(c220), c220, "child", "name", "AppliedAmount", "ram", null)});
        }
        /// <summary>
        /// Binds $nblogisticChargeini to the count of logistics charges that pass uxc, then
        /// evaluates uxe, the final comparison of this chain.
        /// </summary>
        internal List<object> 
        uxb(EvalContext c214)
        {
            EvalContext dc = c214;
            string vname0 = "nblogisticChargeini";
            string vname1 = "xs:decimal";
            List<object>[] args8 = new List<object>[1];
            List<object>[] args9 = args8;
            int argIndex10 = 0;
            string vname2 = "count";
            List<object>[] args11 = new List<object>[1];
            List<object>[] args12 = args11;
            int argIndex13 = 0;
            List<object> r517245 = RT.Axis(
            RT.Axis(
            RT.Axis(RT.Root(c214), c214, "child", "name", "CrossIndustryInvoice", "rsm", null), c214, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c214, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
            string vname3 = "child";
            string vname4 = "name";
            string vname5 = "SpecifiedLogisticsServiceCharge";
            string vname6 = "ram";
            XFunc[] vig = new XFunc[1];
            XFunc[] fn932 = vig;
            int fn932idx = 0;
            if (ft.nyj == null)
            {
                ft.nyj = new XFunc(ft.nps.uxc);
            }
            fn932[fn932idx] = ft.nyj;
            args12[argIndex13] = RT.Axis(r517245, dc, vname3, vname4, vname5, vname6, vig);
            args9[argIndex10] = RT.Call(dc, vname2, args11);
            List<object> r517249 = RT.Call(dc, vname1, args8);
            if (ft.nyk == null)
            {
                ft.nyk = new XFunc(ft.nps.uxe);
            }
            XFunc ftn = ft.nyk;
            return RT.ForEach(dc, vname0, r517249, ftn);
        }
        /// <summary>
        /// Same test as uwy, but it has its own cached delegates (nyi and uxd).
        /// </summary>
        internal List<object> 
        uxc(EvalContext c216)
        {
            return RT.B(
            RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c216), c216, "child", "name", "AppliedTradeTax", "ram", null), c216, "child", "name", "CategoryCode", "ram", null), RT.S("E"))) &&
            RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c216), c216, "child", "name", "AppliedTradeTax", "ram", null), c216, ft.nyi ?? (ft.nyi = new XFunc(ft.nps.uxd)), null), RT.Var(c216, "rate"))));
        }
        /// <summary>
        /// Rate reader for uxc.
        /// </summary>
        internal List<object> 
        uxd(EvalContext c217)
        {
            return RT.Call(c217, "xs:decimal",
            new List<object>[]{RT.Axis(RT.Dot(c217), c217, "child", "name", "RateApplicablePercent", "ram", null)});
        }
        internal List<object> 
        uxe(EvalContext c215)
        {
            // new decimal(1, 0, 0, false, 2) is the integer 1 with scale 2, that is 0.01. The
            // subtraction and addition chain is applied left to right, as the nesting of RT.Arith
            // shows.
            return RT.Cmp("<=", true, RT.Call(c215, "abs",
            new List<object>[]{
            RT.Arith("-",
            RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(c215, "basisAmount"), RT.Var(c215, "calculatedAmountBT131ini")), RT.Var(c215, "allowancesAmountBT92ini")), RT.Var(c215, "chargesAmountBT99ini")), RT.Var(c215, "logisticChargeAmountini"))}), RT.Arith("*", RT.D(new decimal(1, 0, 0, false, 2)), RT.Arith("+", RT.Arith("+", RT.Var(c215, "nbLineItemsini"), RT.Var(c215, "nbAllowancesOrChargesini")), RT.Var(c215, "nblogisticChargeini"))));
        }
        /// <summary>
        /// Starts the per-breakdown chain. It binds $rate to the context node's
        /// RateApplicablePercent as xs:decimal and evaluates uxg; the predicates further down
        /// compare their own rates with $rate.
        /// </summary>
        internal List<object> 
        uxf(EvalContext c238)
        {
            EvalContext de = c238;
            string vname0 = "rate";
            List<object> r518439 = RT.Call(c238, "xs:decimal",
            new List<object>[]{RT.Axis(RT.Dot(c238), c238, "child", "name", "RateApplicablePercent", "ram", null)});
            if (ft.oaa == null)
            {
                ft.oaa = new XFunc(ft.nps.uxg);
            }
            XFunc ftn = ft.oaa;
            return RT.ForEach(de, vname0, r518439, ftn);
        }
        /// <summary>
        /// Binds $exempReasonText to normalize-space(ExemptionReason), which trims the ends and
        /// collapses inner runs of whitespace. uxl and uxp normalize their side the same way before
        /// comparing, so spacing differences don't break a match.
        /// </summary>
        internal List<object> 
        uxg(EvalContext c239)
        {
            EvalContext df = c239;
            string vname0 = "exempReasonText";
            List<object> r518433 = RT.Call(c239, "normalize-space",
            new List<object>[]{RT.Axis(RT.Dot(c239), c239, "child", "name", "ExemptionReason", "ram", null)});
            if (ft.nzz == null)
            {
                ft.nzz = new XFunc(ft.nps.uxh);
            }
            XFunc ftn = ft.nzz;
            return RT.ForEach(df, vname0, r518433, ftn);
        }
        /// <summary>
        /// Binds $exempReasonCode to normalize-space(ExemptionReasonCode) of the same breakdown,
        /// then evaluates uxi.
        /// </summary>
        internal List<object> 
        uxh(EvalContext c240)
        {
            EvalContext dg = c240;
            string vname0 = "exempReasonCode";
            List<object> r518435 = RT.Call(c240, "normalize-space",
            new List<object>[]{RT.Axis(RT.Dot(c240), c240, "child", "name", "ExemptionReasonCode", "ram", null)});
            if (ft.nzy == null)
            {
                ft.nzy = new XFunc(ft.nps.uxi);
            }
            XFunc ftn = ft.nzy;
            return RT.ForEach(dg, vname0, r518435, ftn);
        }
        /// <summary>
        /// Binds $basisAmount, the breakdown amount that uxe checks, then evaluates uxj.
        /// </summary>
        internal List<object> 
        uxi(EvalContext c241)
        {
            EvalContext dh = c241;
            string vname0 = "basisAmount";
            List<object> r519519 = RT.Call(c241, "xs:decimal",
            new List<object>[]{RT.Axis(RT.Dot(c241), c241, "child", "name", "BasisAmount", "ram", null)});
            if (ft.nzx == null)
            {
                ft.nzx = new XFunc(ft.nps.uxj);
            }
            XFunc ftn = ft.nzx;
            return RT.ForEach(dh, vname0, r519519, ftn);
        }
        /// <summary>
        /// Binds $calculatedAmountBT131 to the two-decimal sum of LineTotalAmount over line items
        /// that pass uxk and whose SpecifiedLineTradeSettlement passes uxl, then evaluates the
        /// function cached in nzw.
        /// </summary>
        internal List<object> 
        uxj(EvalContext c242)
        {
            EvalContext di = c242;
            string vname0 = "calculatedAmountBT131";
            string vname1 = "xs:decimal";
            List<object>[] args7 = new List<object>[1];
            List<object>[] args8 = args7;
            int argIndex9 = 0;
            string vname2 = "div";
            string vname3 = "round";
            List<object>[] args10 = new List<object>[1];
            List<object>[] args11 = args10;
            int argIndex12 = 0;
            string vname4 = "*";
            string vname5 = "sum";
            List<object>[] args13 = new List<object>[1];
            List<object>[] args14 = args13;
            int argIndex15 = 0;
            List<object> r519520 = RT.Axis(
            RT.Axis(RT.Root(c242), c242, "child", "name", "CrossIndustryInvoice", "rsm", null), c242, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
            string vname6 = "child";
            string vname7 = "name";
            string vname8 = "IncludedSupplyChainTradeLineItem";
            string vname9 = "ram";
            XFunc[] vih = new XFunc[1];
            XFunc[] fn933 = vih;
            int fn933idx = 0;
            if (ft.nyx == null)
            {
                ft.nyx = new XFunc(ft.nps.uxk);
            }
            fn933[fn933idx] = ft.nyx;
            List<object> r519529 = RT.Axis(r519520, di, vname6, vname7, vname8, vname9, vih);
            string vname10 = "child";
            string vname11 = "name";
            string vname12 = "SpecifiedLineTradeSettlement";
            string vname13 = "ram";
            XFunc[] vii = new XFunc[1];
            XFunc[] fn934 = vii;
            int fn934idx = 0;
            if (ft.nyz == null)
            {
                ft.nyz = new XFunc(ft.nps.uxl);
            }
            fn934[fn934idx] = ft.nyz;
            // uxk filters the line items and uxl filters their SpecifiedLineTradeSettlement
            // children; the monetary-summation step has no predicate. A line whose settlement
            // fails uxl adds nothing to the sum.
            List<object> r519546 = RT.Axis(RT.Axis(r519529, di, vname10, vname11, vname12, vname13, vii), di, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
            if (ft.nza == null)
            {
                ft.nza = new XFunc(ft.nps.uxn);
            }
            XFunc ftn = ft.nza;
            // RT.FilterStep applies uxn to each summation node, giving the decimals that are
            // summed and rounded below.
            args14[argIndex15] = RT.FilterStep(r519546, di, ftn, null);
            args11[argIndex12] = RT.Arith(vname4, RT.Call(di, vname5, args13), RT.I(new decimal(100)));
            args8[argIndex9] = RT.Arith(vname2, RT.Call(di, vname3, args10), RT.I(new decimal(100)));
            List<object> r519523 = RT.Call(di, vname1, args7);
            if (ft.nzw == null)
            {
                ft.nzw = new XFunc(ft.nps.uxo);
            }
            XFunc ftn2 = ft.nzw;
            return RT.ForEach(di, vname0, r519523, ftn2);
        }
        /// <summary>
        /// Only the line-status test from uws: the line has no LineStatusReasonCode, or the code is
        /// "DETAIL".
        /// </summary>
        internal List<object> 
        uxk(EvalContext c265)
        {
            return RT.B(
            RT.EBV(RT.Call(c265, "not", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(c265), c265, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c265, "child", "name", "LineStatusReasonCode", "ram", null)})) ||
            RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c265), c265, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c265, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL"))));
        }
        /// <summary>
        /// A settlement matches when its ApplicableTradeTax has category "E", its rate equals
        /// $rate, and both the normalized ExemptionReasonCode and ExemptionReason equal
        /// $exempReasonCode and $exempReasonText. Unlike uws, this also requires the exemption
        /// reason to match.
        /// </summary>
        internal List<object> 
        uxl(EvalContext c266)
        {
            return RT.B(
            RT.EBV(RT.B(
            RT.EBV(RT.B(
            RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c266), c266, "child", "name", "ApplicableTradeTax", "ram", null), c266, "child", "name", "CategoryCode", "ram", null), RT.S("E"))) &&
            RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c266), c266, "child", "name", "ApplicableTradeTax", "ram", null), c266, ft.nyy ?? (ft.nyy = new XFunc(ft.nps.uxm)), null), RT.Var(c266, "rate"))))) &&
            RT.EBV(RT.Cmp("=", false, RT.Call(c266, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(c266), c266, "child", "name", "ApplicableTradeTax", "ram", null), c266, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(c266, "exempReasonCode"))))) &&
            RT.EBV(RT.Cmp("=", false, RT.Call(c266, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(c266), c266, "child", "name", "ApplicableTradeTax", "ram", null), c266, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(c266, "exempReasonText"))));
        }
        /// <summary>
        /// Rate reader for uxl, applied to each ApplicableTradeTax child.
        /// </summary>
        internal List<object> 
        uxm(EvalContext c267)
        {
            return RT.Call(c267, "xs:decimal",
            new List<object>[]{RT.Axis(RT.Dot(c267), c267, "child", "name", "RateApplicablePercent", "ram", null)});
        }
        /// <summary>
        /// Reads LineTotalAmount as xs:decimal; uxj sums this value per line.
        /// </summary>
        internal List<object> 
        uxn(EvalContext c268)
        {
            return RT.Call(c268, "xs:decimal",
            new List<object>[]{RT.Axis(RT.Dot(c268), c268, "child", "name", "LineTotalAmount", "ram", null)});
        }
        /// <summary>
        /// Binds $allowancesAmountBT92 to the two-decimal sum of ActualAmount over header
        /// SpecifiedTradeAllowanceCharge elements that pass uxp, then evaluates the function cached
        /// in nzv. The rounding works as in uwx.
        /// </summary>
        internal List<object> 
        uxo(EvalContext c243)
        {
            EvalContext dj = c243;
            string vname0 = "allowancesAmountBT92";
            string vname1 = "xs:decimal";
            List<object>[] args8 = new List<object>[1];
            List<object>[] args9 = args8;
            int argIndex10 = 0;
            string vname2 = "div";
            string vname3 = "round";
            List<object>[] args11 = new List<object>[1];
            List<object>[] args12 = args11;
            int argIndex13 = 0;
            string vname4 = "*";
            string vname5 = "sum";
            List<object>[] args14 = new List<object>[1];
            List<object>[] args15 = args14;
            int argIndex16 = 0;
            List<object> r519489 = RT.Axis(
            RT.Axis(
            RT.Axis(RT.Root(c243), c243, "child", "name", "CrossIndustryInvoice", "rsm", null), c243, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c243, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
            string vname6 = "child";
            string vname7 = "name";
            string vname8 = "SpecifiedTradeAllowanceCharge";
            string vname9 = "ram";
            XFunc[] vij = new XFunc[1];
            XFunc[] fn935 = vij;
            int fn935idx = 0;
            if (ft.nzc == null)
            {
                ft.nzc = new XFunc(ft.nps.uxp);
            }
            fn935[fn935idx] = ft.nzc;
            List<object> r519498 = RT.Axis(r519489, dj, vname6, vname7, vname8, vname9, vij);
            if (ft.nzd == null)
            {
                ft.nzd = new XFunc(ft.nps.uxr);
            }
            XFunc ftn = ft.nzd;
            args15[argIndex16] = RT.FilterStep(r519498, dj, ftn, null);
            args12[argIndex13] = RT.Arith(vname4, RT.Call(dj, vname5, args14), RT.I(new decimal(100)));
            args9[argIndex10] = RT.Arith(vname2, RT.Call(dj, vname3, args11), RT.I(new decimal(100)));
            List<object> r519493 = RT.Call(dj, vname1, args8);
            if (ft.nzv == null)
            {
                ft.nzv = new XFunc(ft.nps.uxs);
            }
            XFunc ftn2 = ft.nzv;
            return RT.ForEach(dj, vname0, r519493, ftn2);
        }
        /// <summary>
        /// An allowance matches when ChargeIndicator/Indicator equals false(), its category is "E",
        /// its rate equals $rate, and its normalized reason code and text equal the bound ones. uwo
        /// tests true() instead and does not compare the reasons.
        /// </summary>
        internal List<object> 
        uxp(EvalContext c262)
        {
            return RT.B(
            RT.EBV(RT.B(
            RT.EBV(RT.B(
            RT.EBV(RT.B(
            RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c262), c262, "child", "name", "ChargeIndicator", "ram", null), c262, "child", "name", "Indicator", "udt", null), RT.Call(c262, "false", new List<object>[0]))) &&
            RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c262), c262, "child", "name", "CategoryTradeTax", "ram", null), c262, "child", "name", "CategoryCode", "ram", null), RT.S("E"))))) &&
            RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c262), c262, "child", "name", "CategoryTradeTax", "ram", null), c262, ft.nzb ?? (ft.nzb = new XFunc(ft.nps.uxq)), null), RT.Var(c262, "rate"))))) &&
            RT.EBV(RT.Cmp("=", false, RT.Call(c262, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(c262), c262, "child", "name", "CategoryTradeTax", "ram", null), c262, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(c262, "exempReasonCode"))))) &&
            RT.EBV(RT.Cmp("=", false, RT.Call(c262, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(c262), c262, "child", "name", "CategoryTradeTax", "ram", null), c262, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(c262, "exempReasonText"))));
        }
        /// <summary>
        /// Rate reader for uxp, applied to each CategoryTradeTax child.
        /// </summary>
        internal List<object> 
        uxq(EvalContext c263)
        {
            return RT.Call(c263, "xs:decimal",
            new List<object>[]{RT.Axis(RT.Dot(c263), c263, "child", "name", "RateApplicablePercent", "ram", null)});
        }
        /// <summary>
        /// Reads ActualAmount as xs:decimal; uxo sums this value per allowance.
        /// </summary>
        internal List<object> 
        uxr(EvalContext c264)
        {
            return RT.Call(c264, "xs:decimal",
            new List<object>[]{RT.Axis(RT.Dot(c264), c264, "child", "name", "ActualAmount", "ram", null)});
        }
        #endregion
        }
    }
    #endregion
}
#pragma warning restore 1591
