/*
 * Checks that one tax-breakdown entry of a cross-industry invoice agrees with the amounts of the
 * document that share its tax category and rate. The chain starts at gow, which reads the context
 * entry, and each step passes one variable name, its value and the next method to ForEach. Later
 * steps read earlier values by name through Var, so the order is fixed: rate, the exemption reason
 * text and code, and basisAmount come first because the node conditions compare against them. Sums
 * of line, allowance/charge and logistics amounts and counts of the matching nodes follow, and gov
 * compares them within a tolerance of 0.01 per counted node. Each delegate is built on first use
 * and cached in a field of the class.
 */
namespace AlviNia.Validation.Rules
{
   using System.Collections.Generic;
   
   internal partial class FX_MINIMUM : global::AlviNia.Validation.CompiledRuleSet
   {
      internal sealed partial class fn
      {
         /// <summary>
         /// Computes chargesAmountBT99. It takes the header SpecifiedTradeAllowanceCharge entries
         /// that pass gob, maps each one through god to a decimal ActualAmount, sums them, rounds
         /// to two decimals and casts the result to xs:decimal. The value is passed under that name
         /// with goe as the continuation.
         /// </summary>
         internal List<object> goa(EvalContext c399)
         {
            EvalContext a = c399;
            string b = "chargesAmountBT99";
            EvalContext c = c399;
            string d = "xs:decimal";
            // e, k and q are one-slot argument arrays for the xs:decimal, round and sum calls. f,
            // l and r point to the same arrays, so the writes through f, l and r below fill in the
            // arguments of the nested calls, innermost first.
            List<object>[] e = new List<object>[1];
            List<object>[] f = e;
            int g = 0;
            string h = "div";
            EvalContext i = c399;
            string j = "round";
            List<object>[] k = new List<object>[1];
            List<object>[] l = k;
            int m = 0;
            string n = "*";
            EvalContext o = c399;
            string p = "sum";
            List<object>[] q = new List<object>[1];
            List<object>[] r = q;
            int s = 0;
            // This path starts at the document root, so the nodes found do not depend on which
            // node c399 is positioned on.
            List<object> t = RT.Axis(RT.Axis(RT.Axis(RT.Root(c399), c399, "child", "name", "CrossIndustryInvoice", "rsm", null), c399, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c399, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
            EvalContext u = c399;
            string v = "child";
            string w = "name";
            string x = "SpecifiedTradeAllowanceCharge";
            string y = "ram";
            XFunc[] z = new XFunc[1];
            XFunc[] ac = z;
            int ae = 0;
            XFunc ag;
            // Builds the delegate over gob on first use and keeps it in fjr, so later evaluations
            // reuse one instance. The same pattern guards every cached delegate in this class.
            if (fjr != null)
            {
               ag = fjr;
            }
            else
            {
               ag = new XFunc(eud.gob);
               fjr = ag;
            }
            ac[ae] = ag;
            // Because the one-entry XFunc array holds gob, which returns a boolean result, it acts
            // as the condition each SpecifiedTradeAllowanceCharge child must meet to be kept.
            List<object> ar = RT.Axis(t, u, v, w, x, y, z);
            EvalContext @as = c399;
            XFunc at;
            if (fjs != null)
            {
               at = fjs;
            }
            else
            {
               at = new XFunc(eud.god);
               fjs = at;
            }
            // Maps every kept charge through god to its decimal ActualAmount. The sequence goes
            // into q, the argument slot of sum.
            r[s] = RT.FilterStep(ar, @as, at, null);
            // Scales the sum by 100 before rounding. For example, a sum of 12.344 becomes 1234.4,
            // which round turns into 1234.
            l[m] = RT.Arith(n, RT.Call(o, p, q), RT.I(100m));
            // Divides the rounded value by 100 to get back to two decimals: 1234 becomes 12.34. A
            // sum over no nodes is 0, so this gives 0.
            f[g] = RT.Arith(h, RT.Call(i, j, k), RT.I(100m));
            List<object> ax = RT.Call(c, d, e);
            XFunc ba;
            if (fkk != null)
            {
               ba = fkk;
            }
            else
            {
               ba = new XFunc(eud.goe);
               fkk = ba;
            }
            // Everything from goe onward runs with chargesAmountBT99 available through Var.
            return RT.ForEach(a, b, ax, ba);
         }
         
         /// <summary>
         /// Selects a charge only when all four tests pass, in order: the charge indicator equals
         /// true(), the tax category code is "S", the decimal rate equals the variable rate, and
         /// the normalized exemption code and reason text equal exempReasonCode and
         /// exempReasonText. Each test runs only when the previous one held, in the same way as a
         /// short-circuit and.
         /// </summary>
         internal List<object> gob(EvalContext c418)
         {
            bool a;
            if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c418), c418, "child", "name", "ChargeIndicator", "ram", null), c418, "child", "name", "Indicator", "udt", null), RT.Call(c418, "true", new List<object>[] { }))))
            {
               a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c418), c418, "child", "name", "CategoryTradeTax", "ram", null), c418, "child", "name", "CategoryCode", "ram", null), RT.S("S")));
            }
            else
            {
               a = false;
            }
            bool g;
            if (RT.EBV(RT.B(a)))
            {
               string b = "=";
               bool c = false;
               List<object> d = RT.Axis(RT.Dot(c418), c418, "child", "name", "CategoryTradeTax", "ram", null);
               EvalContext e = c418;
               XFunc f;
               if (fjq != null)
               {
                  f = fjq;
               }
               else
               {
                  f = new XFunc(eud.goc);
                  fjq = f;
               }
               // goc turns each CategoryTradeTax rate into a decimal first. Because of that, a
               // document value of "0.00" compares equal to a bound rate of 0 as a number rather
               // than failing as text.
               g = RT.EBV(RT.Cmp(b, c, RT.FilterStep(d, e, f, null), RT.Var(c418, "rate")));
            }
            else
            {
               g = false;
            }
            bool h;
            if (RT.EBV(RT.B(g)))
            {
               // normalize-space trims the text and collapses runs of whitespace, so "  Not  taxed
               // " matches a bound "Not taxed".
               h = RT.EBV(RT.Cmp("=", false, RT.Call(c418, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c418), c418, "child", "name", "CategoryTradeTax", "ram", null), c418, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(c418, "exempReasonCode")));
            }
            else
            {
               h = false;
            }
            bool i;
            if (RT.EBV(RT.B(h)))
            {
               i = RT.EBV(RT.Cmp("=", false, RT.Call(c418, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c418), c418, "child", "name", "CategoryTradeTax", "ram", null), c418, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(c418, "exempReasonText")));
            }
            else
            {
               i = false;
            }
            return RT.B(i);
         }
         
         /// <summary>
         /// Returns the RateApplicablePercent child of the current node cast to xs:decimal. It is
         /// used as the mapping step in gob's rate comparison.
         /// </summary>
         internal List<object> goc(EvalContext c419)
         {
            return RT.Call(c419, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c419), c419, "child", "name", "RateApplicablePercent", "ram", null) });
         }
         
         /// <summary>
         /// Returns the ActualAmount child of the current charge cast to xs:decimal. These are the
         /// values goa sums.
         /// </summary>
         internal List<object> god(EvalContext c420)
         {
            return RT.Call(c420, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c420), c420, "child", "name", "ActualAmount", "ram", null) });
         }
         
         /// <summary>
         /// Computes chargesAmountBT99ini in the same way as goa: it sums the decimal ActualAmount
         /// of the header allowance/charge entries, rounds to two decimals and casts the result.
         /// Here the node condition is gof, which checks only the indicator, category "Z" and the
         /// rate, and the continuation is goi.
         /// </summary>
         internal List<object> goe(EvalContext c400)
         {
            EvalContext a = c400;
            string b = "chargesAmountBT99ini";
            EvalContext c = c400;
            string d = "xs:decimal";
            List<object>[] e = new List<object>[1];
            List<object>[] f = e;
            int g = 0;
            string h = "div";
            EvalContext i = c400;
            string j = "round";
            List<object>[] k = new List<object>[1];
            List<object>[] l = k;
            int m = 0;
            string n = "*";
            EvalContext o = c400;
            string p = "sum";
            List<object>[] q = new List<object>[1];
            List<object>[] r = q;
            int s = 0;
            // This is the same absolute path as in goa, so it also ignores the position of c400.
            List<object> t = RT.Axis(RT.Axis(RT.Axis(RT.Root(c400), c400, "child", "name", "CrossIndustryInvoice", "rsm", null), c400, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c400, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
            EvalContext u = c400;
            string v = "child";
            string w = "name";
            string x = "SpecifiedTradeAllowanceCharge";
            string y = "ram";
            XFunc[] z = new XFunc[1];
            XFunc[] ac = z;
            int ae = 0;
            XFunc ag;
            if (fju != null)
            {
               ag = fju;
            }
            else
            {
               ag = new XFunc(eud.gof);
               fju = ag;
            }
            ac[ae] = ag;
            // gof, cached in fju, decides which SpecifiedTradeAllowanceCharge children are kept.
            List<object> ar = RT.Axis(t, u, v, w, x, y, z);
            EvalContext @as = c400;
            XFunc at;
            if (fjv != null)
            {
               at = fjv;
            }
            else
            {
               at = new XFunc(eud.goh);
               fjv = at;
            }
            // goh maps the kept entries to decimal ActualAmount values, and these become sum's
            // argument in q.
            r[s] = RT.FilterStep(ar, @as, at, null);
            // The scale and round steps work as in goa: a sum of 5.678 becomes 567.8, is rounded
            // to 568, and is then divided back to 5.68.
            l[m] = RT.Arith(n, RT.Call(o, p, q), RT.I(100m));
            f[g] = RT.Arith(h, RT.Call(i, j, k), RT.I(100m));
            List<object> ax = RT.Call(c, d, e);
            XFunc ba;
            if (fkj != null)
            {
               ba = fkj;
            }
            else
            {
               ba = new XFunc(eud.goi);
               fkj = ba;
            }
            // goi runs next, with chargesAmountBT99ini available through Var.
            return RT.ForEach(a, b, ax, ba);
         }
         
         /// <summary>
         /// Keeps a charge whose indicator equals true(), whose category code is "Z" and whose
         /// decimal rate equals the variable rate. Unlike gob, it does not compare exemption code
         /// or text.
         /// </summary>
         internal List<object> gof(EvalContext c415)
         {
            bool a;
            if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c415), c415, "child", "name", "ChargeIndicator", "ram", null), c415, "child", "name", "Indicator", "udt", null), RT.Call(c415, "true", new List<object>[] { }))))
            {
               a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c415), c415, "child", "name", "CategoryTradeTax", "ram", null), c415, "child", "name", "CategoryCode", "ram", null), RT.S("Z")));
            }
            else
            {
               a = false;
            }
            bool g;
            if (RT.EBV(RT.B(a)))
            {
               string b = "=";
               bool c = false;
               List<object> d = RT.Axis(RT.Dot(c415), c415, "child", "name", "CategoryTradeTax", "ram", null);
               EvalContext e = c415;
               XFunc f;
               if (fjt != null)
               {
                  f = fjt;
               }
               else
               {
                  f = new XFunc(eud.gog);
                  fjt = f;
               }
               // gog casts each CategoryTradeTax rate to a decimal before it is compared with
               // rate.
               g = RT.EBV(RT.Cmp(b, c, RT.FilterStep(d, e, f, null), RT.Var(c415, "rate")));
            }
            else
            {
               g = false;
            }
            return RT.B(g);
         }
         
         /// <summary>
         /// Returns the RateApplicablePercent child cast to xs:decimal, for gof's comparison.
         /// </summary>
         internal List<object> gog(EvalContext c416)
         {
            return RT.Call(c416, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c416), c416, "child", "name", "RateApplicablePercent", "ram", null) });
         }
         
         /// <summary>
         /// Returns the ActualAmount child cast to xs:decimal. goe sums these values.
         /// </summary>
         internal List<object> goh(EvalContext c417)
         {
            return RT.Call(c417, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c417), c417, "child", "name", "ActualAmount", "ram", null) });
         }
         
         /// <summary>
         /// Counts the line items kept by goj, casts the count to xs:decimal and passes it as
         /// nbLineItemsini, with gol as the continuation. With no matching line items the count is
         /// 0.
         /// </summary>
         internal List<object> goi(EvalContext c401)
         {
            EvalContext a = c401;
            string b = "nbLineItemsini";
            EvalContext c = c401;
            string d = "xs:decimal";
            List<object>[] e = new List<object>[1];
            List<object>[] f = e;
            int g = 0;
            EvalContext h = c401;
            string i = "count";
            List<object>[] j = new List<object>[1];
            List<object>[] k = j;
            int l = 0;
            // The path ends at SupplyChainTradeTransaction. The line items themselves are selected
            // by the axis step below, with goj as their condition.
            List<object> m = RT.Axis(RT.Axis(RT.Root(c401), c401, "child", "name", "CrossIndustryInvoice", "rsm", null), c401, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
            EvalContext n = c401;
            string o = "child";
            string p = "name";
            string q = "IncludedSupplyChainTradeLineItem";
            string r = "ram";
            XFunc[] s = new XFunc[1];
            XFunc[] t = s;
            int u = 0;
            XFunc v;
            if (fjx != null)
            {
               v = fjx;
            }
            else
            {
               v = new XFunc(eud.goj);
               fjx = v;
            }
            t[u] = v;
            k[l] = RT.Axis(m, n, o, p, q, r, s);
            // count is applied to the filtered line items. The result lands in e and is then cast
            // by the xs:decimal call.
            f[g] = RT.Call(h, i, j);
            List<object> w = RT.Call(c, d, e);
            XFunc x;
            if (fki != null)
            {
               x = fki;
            }
            else
            {
               x = new XFunc(eud.gol);
               fki = x;
            }
            return RT.ForEach(a, b, w, x);
         }
         
         /// <summary>
         /// Keeps a line item whose SpecifiedLineTradeSettlement/ApplicableTradeTax has category
         /// code "Z" and a decimal rate equal to rate. The rate test runs only once the category
         /// test holds.
         /// </summary>
         internal List<object> goj(EvalContext c413)
         {
            bool f;
            if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c413), c413, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c413, "child", "name", "ApplicableTradeTax", "ram", null), c413, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))))
            {
               string a = "=";
               bool b = false;
               List<object> c = RT.Axis(RT.Axis(RT.Dot(c413), c413, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c413, "child", "name", "ApplicableTradeTax", "ram", null);
               EvalContext d = c413;
               XFunc e;
               if (fjw != null)
               {
                  e = fjw;
               }
               else
               {
                  e = new XFunc(eud.gok);
                  fjw = e;
               }
               // gok casts each line-level rate to a decimal before the comparison.
               f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c413, "rate")));
            }
            else
            {
               f = false;
            }
            return RT.B(f);
         }
         
         /// <summary>
         /// Returns the RateApplicablePercent child of a line-level tax node cast to xs:decimal.
         /// </summary>
         internal List<object> gok(EvalContext c414)
         {
            return RT.Call(c414, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c414), c414, "child", "name", "RateApplicablePercent", "ram", null) });
         }
         
         /// <summary>
         /// Counts header SpecifiedTradeAllowanceCharge entries kept by gom and passes the count as
         /// nbAllowancesOrChargesini, with goo as the continuation. gom does not test the charge
         /// indicator, so both allowances and charges are counted.
         /// </summary>
         internal List<object> gol(EvalContext c402)
         {
            EvalContext a = c402;
            string b = "nbAllowancesOrChargesini";
            EvalContext c = c402;
            string d = "xs:decimal";
            List<object>[] e = new List<object>[1];
            List<object>[] f = e;
            int g = 0;
            EvalContext h = c402;
            string i = "count";
            List<object>[] j = new List<object>[1];
            List<object>[] k = j;
            int l = 0;
            List<object> m = RT.Axis(RT.Axis(RT.Axis(RT.Root(c402), c402, "child", "name", "CrossIndustryInvoice", "rsm", null), c402, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c402, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
            EvalContext n = c402;
            string o = "child";
            string p = "name";
            string q = "SpecifiedTradeAllowanceCharge";
            string r = "ram";
            XFunc[] s = new XFunc[1];
            XFunc[] t = s;
            int u = 0;
            XFunc v;
            if (fjz != null)
            {
               v = fjz;
            }
            else
            {
               v = new XFunc(eud.gom);
               fjz = v;
            }
            t[u] = v;
            // The filtered entries fill the argument slot of count, and the count then fills the
            // argument of xs:decimal.
            k[l] = RT.Axis(m, n, o, p, q, r, s);
            f[g] = RT.Call(h, i, j);
            List<object> w = RT.Call(c, d, e);
            XFunc x;
            if (fkh != null)
            {
               x = fkh;
            }
            else
            {
               x = new XFunc(eud.goo);
               fkh = x;
            }
            return RT.ForEach(a, b, w, x);
         }
         
         /// <summary>
         /// Keeps an allowance or charge whose CategoryTradeTax has category code "Z" and a decimal
         /// rate equal to rate. The rate is only compared after the category matches.
         /// </summary>
         internal List<object> gom(EvalContext c411)
         {
            bool f;
            if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c411), c411, "child", "name", "CategoryTradeTax", "ram", null), c411, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))))
            {
               string a = "=";
               bool b = false;
               List<object> c = RT.Axis(RT.Dot(c411), c411, "child", "name", "CategoryTradeTax", "ram", null);
               EvalContext d = c411;
               XFunc e;
               if (fjy != null)
               {
                  e = fjy;
               }
               else
               {
                  e = new XFunc(eud.gon);
                  fjy = e;
               }
               f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c411, "rate")));
            }
            else
            {
               f = false;
            }
            return RT.B(f);
         }
         
         /// <summary>
         /// Returns the RateApplicablePercent child cast to xs:decimal, for gom.
         /// </summary>
         internal List<object> gon(EvalContext c412)
         {
            return RT.Call(c412, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c412), c412, "child", "name", "RateApplicablePercent", "ram", null) });
         }
         
         /// <summary>
         /// Computes logisticChargeAmountini. It sums the decimal AppliedAmount of the header
         /// SpecifiedLogisticsServiceCharge entries kept by gop, rounds to two decimals and casts
         /// the result, then continues with gos.
         /// </summary>
         internal List<object> goo(EvalContext c403)
         {
            EvalContext a = c403;
            string b = "logisticChargeAmountini";
            EvalContext c = c403;
            string d = "xs:decimal";
            List<object>[] e = new List<object>[1];
            List<object>[] f = e;
            int g = 0;
            string h = "div";
            EvalContext i = c403;
            string j = "round";
            List<object>[] k = new List<object>[1];
            List<object>[] l = k;
            int m = 0;
            string n = "*";
            EvalContext o = c403;
            string p = "sum";
            List<object>[] q = new List<object>[1];
            List<object>[] r = q;
            int s = 0;
            List<object> t = RT.Axis(RT.Axis(RT.Axis(RT.Root(c403), c403, "child", "name", "CrossIndustryInvoice", "rsm", null), c403, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c403, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
            EvalContext u = c403;
            string v = "child";
            string w = "name";
            string x = "SpecifiedLogisticsServiceCharge";
            string y = "ram";
            XFunc[] z = new XFunc[1];
            XFunc[] ac = z;
            int ae = 0;
            XFunc ag;
            if (fkb != null)
            {
               ag = fkb;
            }
            else
            {
               ag = new XFunc(eud.gop);
               fkb = ag;
            }
            ac[ae] = ag;
            // gop acts as the condition on each SpecifiedLogisticsServiceCharge child.
            List<object> ar = RT.Axis(t, u, v, w, x, y, z);
            EvalContext @as = c403;
            XFunc at;
            if (fkc != null)
            {
               at = fkc;
            }
            else
            {
               at = new XFunc(eud.gor);
               fkc = at;
            }
            // gor maps each kept logistics charge to its decimal AppliedAmount, and this sequence
            // fills sum's slot.
            r[s] = RT.FilterStep(ar, @as, at, null);
            // The rounding works as above: 3.005 times 100 is 300.5, which round turns into 301,
            // giving 3.01 once divided.
            l[m] = RT.Arith(n, RT.Call(o, p, q), RT.I(100m));
            f[g] = RT.Arith(h, RT.Call(i, j, k), RT.I(100m));
            List<object> ax = RT.Call(c, d, e);
            XFunc ba;
            if (fkg != null)
            {
               ba = fkg;
            }
            else
            {
               ba = new XFunc(eud.gos);
               fkg = ba;
            }
            return RT.ForEach(a, b, ax, ba);
         }
         
         /// <summary>
         /// Keeps a logistics charge whose AppliedTradeTax has category code "Z" and a decimal rate
         /// equal to rate. Logistics charges carry their tax under AppliedTradeTax rather than
         /// CategoryTradeTax.
         /// </summary>
         internal List<object> gop(EvalContext c408)
         {
            bool f;
            if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c408), c408, "child", "name", "AppliedTradeTax", "ram", null), c408, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))))
            {
               string a = "=";
               bool b = false;
               List<object> c = RT.Axis(RT.Dot(c408), c408, "child", "name", "AppliedTradeTax", "ram", null);
               EvalContext d = c408;
               XFunc e;
               if (fka != null)
               {
                  e = fka;
               }
               else
               {
                  e = new XFunc(eud.goq);
                  fka = e;
               }
               f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c408, "rate")));
            }
            else
            {
               f = false;
            }
            return RT.B(f);
         }
         
         /// <summary>
         /// Returns the RateApplicablePercent child cast to xs:decimal, for gop.
         /// </summary>
         internal List<object> goq(EvalContext c409)
         {
            return RT.Call(c409, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c409), c409, "child", "name", "RateApplicablePercent", "ram", null) });
         }
         
         /// <summary>
         /// Returns AppliedAmount rather than ActualAmount, because that is the amount child this
         /// path reads on logistics charges.
         /// </summary>
         internal List<object> gor(EvalContext c410)
         {
            return RT.Call(c410, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c410), c410, "child", "name", "AppliedAmount", "ram", null) });
         }
         
         /// <summary>
         /// Counts the logistics charges kept by got and passes the count as nblogisticChargeini.
         /// gov, the final comparison, is the continuation.
         /// </summary>
         internal List<object> gos(EvalContext c404)
         {
            EvalContext a = c404;
            string b = "nblogisticChargeini";
            EvalContext c = c404;
            string d = "xs:decimal";
            List<object>[] e = new List<object>[1];
            List<object>[] f = e;
            int g = 0;
            EvalContext h = c404;
            string i = "count";
            List<object>[] j = new List<object>[1];
            List<object>[] k = j;
            int l = 0;
            List<object> m = RT.Axis(RT.Axis(RT.Axis(RT.Root(c404), c404, "child", "name", "CrossIndustryInvoice", "rsm", null), c404, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c404, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
            EvalContext n = c404;
            string o = "child";
            string p = "name";
            string q = "SpecifiedLogisticsServiceCharge";
            string r = "ram";
            XFunc[] s = new XFunc[1];
            XFunc[] t = s;
            int u = 0;
            XFunc v;
            if (fke != null)
            {
               v = fke;
            }
            else
            {
               v = new XFunc(eud.got);
               fke = v;
            }
            t[u] = v;
            k[l] = RT.Axis(m, n, o, p, q, r, s);
            f[g] = RT.Call(h, i, j);
            List<object> w = RT.Call(c, d, e);
            XFunc x;
            if (fkf != null)
            {
               x = fkf;
            }
            else
            {
               x = new XFunc(eud.gov);
               fkf = x;
            }
            return RT.ForEach(a, b, w, x);
         }
         
         /// <summary>
         /// Applies the same "Z" category and rate test as gop to a logistics charge, and is used
         /// here for counting.
         /// </summary>
         internal List<object> got(EvalContext c406)
         {
            bool f;
            if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c406), c406, "child", "name", "AppliedTradeTax", "ram", null), c406, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))))
            {
               string a = "=";
               bool b = false;
               List<object> c = RT.Axis(RT.Dot(c406), c406, "child", "name", "AppliedTradeTax", "ram", null);
               EvalContext d = c406;
               XFunc e;
               if (fkd != null)
               {
                  e = fkd;
               }
               else
               {
                  e = new XFunc(eud.gou);
                  fkd = e;
               }
               f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c406, "rate")));
            }
            else
            {
               f = false;
            }
            return RT.B(f);
         }
         
         /// <summary>
         /// Returns the RateApplicablePercent child cast to xs:decimal, for got.
         /// </summary>
         internal List<object> gou(EvalContext c407)
         {
            return RT.Call(c407, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c407), c407, "child", "name", "RateApplicablePercent", "ram", null) });
         }
         
         /// <summary>
         /// Computes basisAmount minus calculatedAmountBT131ini, plus allowancesAmountBT92ini,
         /// minus chargesAmountBT99ini and logisticChargeAmountini. It requires the absolute value
         /// to be at most 0.01 times the number of counted nodes. For example, a basis of 100.00
         /// against 100.03 of lines gives 0.03; this passes with three line items (tolerance 0.03)
         /// and fails with two (0.02). When all counts are 0, only an exact match passes.
         /// </summary>
         internal List<object> gov(EvalContext c405)
         {
            return RT.Cmp("<=", true, RT.Call(c405, "abs", new List<object>[] { RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(c405, "basisAmount"), RT.Var(c405, "calculatedAmountBT131ini")), RT.Var(c405, "allowancesAmountBT92ini")), RT.Var(c405, "chargesAmountBT99ini")), RT.Var(c405, "logisticChargeAmountini")) }), RT.Arith("*", RT.D(0.01m), RT.Arith("+", RT.Arith("+", RT.Var(c405, "nbLineItemsini"), RT.Var(c405, "nbAllowancesOrChargesini")), RT.Var(c405, "nblogisticChargeini"))));
         }
         
         /// <summary>
         /// Starts the chain for one breakdown entry. It binds rate to that entry's
         /// RateApplicablePercent as a decimal and then continues with gox. Every rate comparison
         /// in this class uses this value.
         /// </summary>
         internal List<object> gow(EvalContext c427)
         {
            EvalContext a = c427;
            string b = "rate";
            List<object> c = RT.Call(c427, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c427), c427, "child", "name", "RateApplicablePercent", "ram", null) });
            XFunc d;
            if (flu != null)
            {
               d = flu;
            }
            else
            {
               d = new XFunc(eud.gox);
               flu = d;
            }
            return RT.ForEach(a, b, c, d);
         }
         
         /// <summary>
         /// Binds exempReasonText to the entry's ExemptionReason with whitespace normalized, so it
         /// compares equal to the normalized text read in gob and gpb.
         /// </summary>
         internal List<object> gox(EvalContext c428)
         {
            EvalContext a = c428;
            string b = "exempReasonText";
            List<object> c = RT.Call(c428, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(c428), c428, "child", "name", "ExemptionReason", "ram", null) });
            XFunc d;
            if (flt != null)
            {
               d = flt;
            }
            else
            {
               d = new XFunc(eud.goy);
               flt = d;
            }
            return RT.ForEach(a, b, c, d);
         }
         
         /// <summary>
         /// Binds exempReasonCode to the entry's ExemptionReasonCode with whitespace normalized,
         /// then continues with goz.
         /// </summary>
         internal List<object> goy(EvalContext c429)
         {
            EvalContext a = c429;
            string b = "exempReasonCode";
            List<object> c = RT.Call(c429, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(c429), c429, "child", "name", "ExemptionReasonCode", "ram", null) });
            XFunc d;
            if (fls != null)
            {
               d = fls;
            }
            else
            {
               d = new XFunc(eud.goz);
               fls = d;
            }
            return RT.ForEach(a, b, c, d);
         }
         
         /// <summary>
         /// Binds basisAmount to the entry's BasisAmount as a decimal. This is the left-hand figure
         /// that gov checks against the summed amounts.
         /// </summary>
         internal List<object> goz(EvalContext c430)
         {
            EvalContext a = c430;
            string b = "basisAmount";
            List<object> c = RT.Call(c430, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c430), c430, "child", "name", "BasisAmount", "ram", null) });
            XFunc d;
            if (flr != null)
            {
               d = flr;
            }
            else
            {
               d = new XFunc(eud.gpa);
               flr = d;
            }
            return RT.ForEach(a, b, c, d);
         }
         
         /// <summary>
         /// Computes calculatedAmountBT131 from the line items. It takes each line's
         /// SpecifiedLineTradeSettlement that passes gpb, moves to its
         /// SpecifiedTradeSettlementLineMonetarySummation, maps those nodes through gpd, and then
         /// sums, rounds to two decimals and casts the result. The continuation is gpe.
         /// </summary>
         internal List<object> gpa(EvalContext c431)
         {
            EvalContext a = c431;
            string b = "calculatedAmountBT131";
            EvalContext c = c431;
            string d = "xs:decimal";
            List<object>[] e = new List<object>[1];
            List<object>[] f = e;
            int g = 0;
            string h = "div";
            EvalContext i = c431;
            string j = "round";
            List<object>[] k = new List<object>[1];
            List<object>[] l = k;
            int m = 0;
            string n = "*";
            EvalContext o = c431;
            string p = "sum";
            List<object>[] q = new List<object>[1];
            List<object>[] r = q;
            int s = 0;
            // This path stops at the line items, so the settlement condition is applied per line
            // below.
            List<object> t = RT.Axis(RT.Axis(RT.Axis(RT.Root(c431), c431, "child", "name", "CrossIndustryInvoice", "rsm", null), c431, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c431, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
            EvalContext u = c431;
            string v = "child";
            string w = "name";
            string x = "SpecifiedLineTradeSettlement";
            string y = "ram";
            XFunc[] z = new XFunc[1];
            XFunc[] ac = z;
            int ae = 0;
            XFunc ag;
            if (fkt != null)
            {
               ag = fkt;
            }
            else
            {
               ag = new XFunc(eud.gpb);
               fkt = ag;
            }
            ac[ae] = ag;
            // gpb is tested on SpecifiedLineTradeSettlement before the step to
            // SpecifiedTradeSettlementLineMonetarySummation. This means only lines whose
            // settlement passes contribute a summation node.
            List<object> ar = RT.Axis(RT.Axis(t, u, v, w, x, y, z), c431, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
            EvalContext @as = c431;
            XFunc at;
            if (fku != null)
            {
               at = fku;
            }
            else
            {
               at = new XFunc(eud.gpd);
               fku = at;
            }
            r[s] = RT.FilterStep(ar, @as, at, null);
            // The rounding works as elsewhere: a sum of 99.994 becomes 9999.4, which round turns
            // into 9999, giving 99.99.
            l[m] = RT.Arith(n, RT.Call(o, p, q), RT.I(100m));
            f[g] = RT.Arith(h, RT.Call(i, j, k), RT.I(100m));
            List<object> ax = RT.Call(c, d, e);
            XFunc ba;
            if (flq != null)
            {
               ba = flq;
            }
            else
            {
               ba = new XFunc(eud.gpe);
               flq = ba;
            }
            return RT.ForEach(a, b, ax, ba);
         }
         
         /// <summary>
         /// Keeps a line settlement whose ApplicableTradeTax has category code "Z", a decimal rate
         /// equal to rate, and a normalized exemption code and reason text equal to exempReasonCode
         /// and exempReasonText. Each test runs only if the earlier ones held.
         /// </summary>
         internal List<object> gpb(EvalContext c454)
         {
            bool f;
            if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c454), c454, "child", "name", "ApplicableTradeTax", "ram", null), c454, "child", "name", "CategoryCode", "ram", null), RT.S("Z"))))
            {
               string a = "=";
               bool b = false;
               List<object> c = RT.Axis(RT.Dot(c454), c454, "child", "name", "ApplicableTradeTax", "ram", null);
               EvalContext d = c454;
               XFunc e;
               if (fks != null)
               {
                  e = fks;
               }
               else
               {
                  e = new XFunc(eud.gpc);
                  fks = e;
               }
               f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c454, "rate")));
            }
            else
            {
               f = false;
            }
            bool g;
            if (RT.EBV(RT.B(f)))
            {
               // normalize-space makes stray or doubled spaces in the line's exemption code
               // irrelevant to the match.
               g = RT.EBV(RT.Cmp("=", false, RT.Call(c454, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c454), c454, "child", "name", "ApplicableTradeTax", "ram", null), c454, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(c454, "exempReasonCode")));
            }
            else
            {
               g = false;
            }
            bool h;
            if (RT.EBV(RT.B(g)))
            {
               h = RT.EBV(RT.Cmp("=", false, RT.Call(c454, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c454), c454, "child", "name", "ApplicableTradeTax", "ram", null), c454, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(c454, "exempReasonText")));
            }
            else
            {
               h = false;
            }
            return RT.B(h);
         }
         
         /// <summary>
         /// Returns the RateApplicablePercent child of the line's ApplicableTradeTax cast to
         /// xs:decimal, for gpb's rate test.
         /// </summary>
         internal List<object> gpc(EvalContext c455)
         {
            return RT.Call(c455, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c455), c455, "child", "name", "RateApplicablePercent", "ram", null) });
         }
      }
   }
}
