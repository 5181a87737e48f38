/*
 * Checks standard-rated ('S') VAT breakdowns in a cross-industry invoice by evaluating XPath-style
 * expressions through RT, with each method of ft serving as one delegate step. One chain binds the
 * rate, exemption text, exemption code and basis amount from a tax node. It then sums the totals
 * of the invoice lines whose own tax matches those values, rounded to cents, in a strict form and
 * a looser 'ini' form. Another chain counts the matching allowance/charge and logistics charge
 * entries, reads the tax's stated CalculatedAmount and recomputes basis × rate ÷ 100 rounded to
 * cents. It accepts a difference of up to 0.01 per counted line, allowance and charge. Steps hand
 * values on through variables bound by RT.ForEach, and each delegate is created on first use and
 * cached in a field for later evaluations.
 */
using System;
using System.Collections.Generic;

using System.Xml.XPath;

using System.Xml.Schema;


using System.Linq;




namespace AlviNia.Validation.Rules
{
  internal partial class FX_EXTENDED:CompiledRuleSet
  {
    
    internal sealed partial class ft
    {
      /// <summary>
      /// Tests a node whose tax sits under CategoryTradeTax: its CategoryCode must equal 'S', its
      /// decimal RateApplicablePercent must equal $rate, and its normalized ExemptionReasonCode and
      /// ExemptionReason must equal $exempReasonCode and $exempReasonText. The tests run as staged
      /// ands, so each later stage runs only when the earlier one held, and a category mismatch
      /// skips every other lookup. The outcome is wrapped by RT.B as a sequence so it can serve as
      /// a predicate.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vwc(EvalContext c888)
      {
        bool f;
        if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c888), c888, "child", "name", "CategoryTradeTax", "ram", null), c888, "child", "name", "CategoryCode", "ram", null), RT.S("S"))))
        {
          string a = "=";
          bool b = false;
          List<object> c = RT.Axis(RT.Dot(c888), c888, "child", "name", "CategoryTradeTax", "ram", null);
          EvalContext d = c888;
          XFunc e;
          // oxr caches the delegate for vwd; the first call creates it and stores it, and later
          // calls reuse that instance.
          if (oxr != null)
          {
            e = oxr;
          }
          else
          {
            e = new XFunc(nps.vwd);
            oxr = e;
          }
          // RT.FilterStep runs vwd with each CategoryTradeTax node as context, giving its rate as
          // xs:decimal for the comparison with $rate; a variable of that name must be bound before
          // this runs (vwt binds one).
          f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c888, "rate")));
        }
        else
        {
          f = false;
        }
        bool g;
        // Reached only after category and rate matched; normalize-space trims and collapses
        // whitespace, so padding in the stored code does not cause a mismatch.
        if (RT.EBV(RT.B(f)))
        {
          g = RT.EBV(RT.Cmp("=", false, RT.Call(c888, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(c888), c888, "child", "name", "CategoryTradeTax", "ram", null), c888, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(c888, "exempReasonCode")));
        }
        else
        {
          g = false;
        }
        bool h;
        if (RT.EBV(RT.B(g)))
        {
          h = RT.EBV(RT.Cmp("=", false, RT.Call(c888, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(c888), c888, "child", "name", "CategoryTradeTax", "ram", null), c888, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(c888, "exempReasonText")));
        }
        else
        {
          h = false;
        }
        return RT.B(h);
      }
      
      /// <summary>
      /// Step body for vwc: converts RateApplicablePercent to xs:decimal so the comparison with
      /// $rate is numeric, e.g. '20.00' equals 20.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vwd(EvalContext c889)
      {
        return RT.Call(c889, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(c889), c889, "child", "name", "RateApplicablePercent", "ram", null)});
      }
      
      /// <summary>
      /// Binds $nbAllowancesOrChargesini to the number of header SpecifiedTradeAllowanceCharge
      /// entries that pass vwf (category 'S' and matching rate, no exemption test). The count is
      /// converted to xs:decimal so vwp can add it to the other counts, and vwh is then evaluated
      /// under that binding.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vwe(EvalContext c876)
      {
        // The argument arrays are declared first and filled inside-out below: the axis result goes
        // into j (count's argument) and the count into e (xs:decimal's argument); f and k alias e
        // and j, so writing through them fills the arrays RT.Call reads.
        EvalContext a = c876;
        string b = "nbAllowancesOrChargesini";
        EvalContext c = c876;
        string d = "xs:decimal";
        List<object>[] e = new List<object>[1];
        List<object>[] f = e;
        int g = 0;
        EvalContext h = c876;
        string i = "count";
        List<object>[] j = new List<object>[1];
        List<object>[] k = j;
        int l = 0;
        // Absolute path from the root:
        // /rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement.
        // It does not depend on the context node, so every tax node counts against the same set of
        // charges.
        List<object> m = RT.Axis(RT.Axis(RT.Axis(RT.Root(c876), c876, "child", "name", "CrossIndustryInvoice", "rsm", null), c876, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c876, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
        EvalContext n = c876;
        string o = "child";
        string p = "name";
        string q = "SpecifiedTradeAllowanceCharge";
        string r = "ram";
        XFunc[] s = new XFunc[1];
        XFunc[] t = s;
        int u = 0;
        XFunc v;
        // oxu caches vwf, the predicate applied to each allowance/charge entry.
        if (oxu != null)
        {
          v = oxu;
        }
        else
        {
          v = new XFunc(nps.vwf);
          oxu = v;
        }
        t[u] = v;
        // Selects the SpecifiedTradeAllowanceCharge children that vwf accepts; this must be stored
        // before count is called, and the count before xs:decimal reads e.
        k[l] = RT.Axis(m, n, o, p, q, r, s);
        f[g] = RT.Call(h, i, j);
        List<object> w = RT.Call(c, d, e);
        XFunc x;
        if (oyd != null)
        {
          x = oyd;
        }
        else
        {
          x = new XFunc(nps.vwh);
          oyd = x;
        }
        // RT.ForEach binds the converted count under the name in b and evaluates vwh, whose result
        // becomes this method's result.
        return RT.ForEach(a, b, w, x);
      }
      
      /// <summary>
      /// Predicate for allowance/charge entries: CategoryTradeTax/CategoryCode must equal 'S' and
      /// the decimal rate must equal $rate, and the rate lookup runs only after the category
      /// matched. Unlike vwc it ignores the exemption code and text, which gives vwe its looser
      /// count.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vwf(EvalContext c886)
      {
        bool f;
        if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c886), c886, "child", "name", "CategoryTradeTax", "ram", null), c886, "child", "name", "CategoryCode", "ram", null), RT.S("S"))))
        {
          string a = "=";
          bool b = false;
          List<object> c = RT.Axis(RT.Dot(c886), c886, "child", "name", "CategoryTradeTax", "ram", null);
          EvalContext d = c886;
          XFunc e;
          if (oxt != null)
          {
            e = oxt;
          }
          else
          {
            e = new XFunc(nps.vwg);
            oxt = e;
          }
          f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c886, "rate")));
        }
        else
        {
          f = false;
        }
        return RT.B(f);
      }
      
      /// <summary>
      /// Step body for vwf: the decimal RateApplicablePercent of each CategoryTradeTax node.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vwg(EvalContext c887)
      {
        return RT.Call(c887, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(c887), c887, "child", "name", "RateApplicablePercent", "ram", null)});
      }
      
      /// <summary>
      /// Same counting pattern as vwe, applied to header SpecifiedLogisticsServiceCharge entries
      /// filtered by vwi, which also requires the exemption code and text to match. It binds
      /// $nblogisticCharge and continues with vwk.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vwh(EvalContext c877)
      {
        EvalContext a = c877;
        string b = "nblogisticCharge";
        EvalContext c = c877;
        string d = "xs:decimal";
        List<object>[] e = new List<object>[1];
        List<object>[] f = e;
        int g = 0;
        EvalContext h = c877;
        string i = "count";
        List<object>[] j = new List<object>[1];
        List<object>[] k = j;
        int l = 0;
        List<object> m = RT.Axis(RT.Axis(RT.Axis(RT.Root(c877), c877, "child", "name", "CrossIndustryInvoice", "rsm", null), c877, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c877, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
        EvalContext n = c877;
        string o = "child";
        string p = "name";
        string q = "SpecifiedLogisticsServiceCharge";
        string r = "ram";
        XFunc[] s = new XFunc[1];
        XFunc[] t = s;
        int u = 0;
        XFunc v;
        if (oxw != null)
        {
          v = oxw;
        }
        else
        {
          v = new XFunc(nps.vwi);
          oxw = v;
        }
        t[u] = v;
        // oxw holds vwi, the full category/rate/exemption predicate, applied to each logistics
        // charge.
        k[l] = RT.Axis(m, n, o, p, q, r, s);
        f[g] = RT.Call(h, i, j);
        List<object> w = RT.Call(c, d, e);
        XFunc x;
        if (oyc != null)
        {
          x = oyc;
        }
        else
        {
          x = new XFunc(nps.vwk);
          oyc = x;
        }
        return RT.ForEach(a, b, w, x);
      }
      
      /// <summary>
      /// Predicate for logistics charges, whose tax sits under AppliedTradeTax rather than
      /// CategoryTradeTax. It requires category 'S', then a decimal rate equal to $rate, then
      /// normalized exemption code and text equal to the bound values, and each stage runs only if
      /// the previous one held.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vwi(EvalContext c884)
      {
        bool f;
        if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c884), c884, "child", "name", "AppliedTradeTax", "ram", null), c884, "child", "name", "CategoryCode", "ram", null), RT.S("S"))))
        {
          string a = "=";
          bool b = false;
          List<object> c = RT.Axis(RT.Dot(c884), c884, "child", "name", "AppliedTradeTax", "ram", null);
          EvalContext d = c884;
          XFunc e;
          if (oxv != null)
          {
            e = oxv;
          }
          else
          {
            e = new XFunc(nps.vwj);
            oxv = e;
          }
          f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c884, "rate")));
        }
        else
        {
          f = false;
        }
        bool g;
        if (RT.EBV(RT.B(f)))
        {
          // vwv and vwu bind variables of these names to normalize-space results, so both sides
          // are compared after the same whitespace normalization.
          g = RT.EBV(RT.Cmp("=", false, RT.Call(c884, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(c884), c884, "child", "name", "AppliedTradeTax", "ram", null), c884, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(c884, "exempReasonCode")));
        }
        else
        {
          g = false;
        }
        bool h;
        if (RT.EBV(RT.B(g)))
        {
          h = RT.EBV(RT.Cmp("=", false, RT.Call(c884, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(c884), c884, "child", "name", "AppliedTradeTax", "ram", null), c884, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(c884, "exempReasonText")));
        }
        else
        {
          h = false;
        }
        return RT.B(h);
      }
      
      /// <summary>
      /// Step body for vwi: the decimal RateApplicablePercent of each AppliedTradeTax node.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vwj(EvalContext c885)
      {
        return RT.Call(c885, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(c885), c885, "child", "name", "RateApplicablePercent", "ram", null)});
      }

      /// <summary>
      /// Counts the logistics service charges again, this time with vwl (category and rate only),
      /// binds $nblogisticChargeini and continues with vwn; the count feeds the second tolerance in
      /// vwp.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vwk(EvalContext c878)
      {
        EvalContext a = c878;
        string b = "nblogisticChargeini";
        EvalContext c = c878;
        string d = "xs:decimal";
        List<object>[] e = new List<object>[1];
        List<object>[] f = e;
        int g = 0;
        EvalContext h = c878;
        string i = "count";
        List<object>[] j = new List<object>[1];
        List<object>[] k = j;
        int l = 0;
        List<object> m = RT.Axis(RT.Axis(RT.Axis(RT.Root(c878), c878, "child", "name", "CrossIndustryInvoice", "rsm", null), c878, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c878, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
        EvalContext n = c878;
        string o = "child";
        string p = "name";
        string q = "SpecifiedLogisticsServiceCharge";
        string r = "ram";
        XFunc[] s = new XFunc[1];
        XFunc[] t = s;
        int u = 0;
        XFunc v;
        if (oxy != null)
        {
          v = oxy;
        }
        else
        {
          v = new XFunc(nps.vwl);
          oxy = v;
        }
        t[u] = v;
        k[l] = RT.Axis(m, n, o, p, q, r, s);
        f[g] = RT.Call(h, i, j);
        List<object> w = RT.Call(c, d, e);
        XFunc x;
        if (oyb != null)
        {
          x = oyb;
        }
        else
        {
          x = new XFunc(nps.vwn);
          oyb = x;
        }
        return RT.ForEach(a, b, w, x);
      }
      
      /// <summary>
      /// Looser logistics-charge predicate: AppliedTradeTax category 'S' and decimal rate equal to
      /// $rate, with no exemption test.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vwl(EvalContext c882)
      {
        bool f;
        if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c882), c882, "child", "name", "AppliedTradeTax", "ram", null), c882, "child", "name", "CategoryCode", "ram", null), RT.S("S"))))
        {
          string a = "=";
          bool b = false;
          List<object> c = RT.Axis(RT.Dot(c882), c882, "child", "name", "AppliedTradeTax", "ram", null);
          EvalContext d = c882;
          XFunc e;
          if (oxx != null)
          {
            e = oxx;
          }
          else
          {
            e = new XFunc(nps.vwm);
            oxx = e;
          }
          f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c882, "rate")));
        }
        else
        {
          f = false;
        }
        return RT.B(f);
      }
      
      /// <summary>
      /// Step body for vwl: the decimal RateApplicablePercent of each AppliedTradeTax node.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vwm(EvalContext c883)
      {
        return RT.Call(c883, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(c883), c883, "child", "name", "RateApplicablePercent", "ram", null)});
      }
      
      /// <summary>
      /// Reads CalculatedAmount relative to the context node, not the root, as xs:decimal into
      /// $vATAmountBT117, and then runs vwo. This is the amount the invoice states, which vwp
      /// checks against the recomputed one.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vwn(EvalContext c879)
      {
        EvalContext a = c879;
        string b = "vATAmountBT117";
        List<object> c = RT.Call(c879, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(c879), c879, "child", "name", "CalculatedAmount", "ram", null)});
        XFunc d;
        if (oya != null)
        {
          d = oya;
        }
        else
        {
          d = new XFunc(nps.vwo);
          oya = d;
        }
        return RT.ForEach(a, b, c, d);
      }
      
      /// <summary>
      /// Recomputes the tax as basisAmount × rate ÷ 100 and rounds it to two decimals by scaling by
      /// 100, rounding and scaling back, then binds the result to $calculatedBT117 and runs vwp.
      /// Example: a basis of 33.33 at rate 19 gives 633.27 ÷ 100 = 6.3327, × 100 = 633.27, rounded
      /// to 633, ÷ 100 = 6.33.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vwo(EvalContext c880)
      {
        EvalContext a = c880;
        string b = "calculatedBT117";
        List<object> c = RT.Call(c880, "xs:decimal", new List<object>[]{RT.Arith("div", RT.Call(c880, "round", new List<object>[]{RT.Arith("*", RT.Arith("div", RT.Arith("*", RT.Var(c880, "basisAmount"), RT.Var(c880, "rate")), RT.I(new decimal(100L))), RT.I(new decimal(100L)))}), RT.I(new decimal(100L)))});
        XFunc d;
        if (oxz != null)
        {
          d = oxz;
        }
        else
        {
          d = new XFunc(nps.vwp);
          oxz = d;
        }
        return RT.ForEach(a, b, c, d);
      }
      
      /// <summary>
      /// Accepts when |vATAmountBT117 − calculatedBT117| ≤ 0.01 × (nbLineItems +
      /// nbAllowancesOrCharges + nblogisticCharge), allowing one cent of rounding per contributing
      /// entry. If that fails it retries with the ini counts, and a pass under either set is
      /// enough. Example: 3 lines, 1 allowance and 0 logistics charges give a tolerance of 0.04, so
      /// 6.36 against 6.33 (difference 0.03) passes.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vwp(EvalContext c881)
      {
        bool a;
        // new decimal(1, 0, 0, false, 2) is 1 with scale 2, i.e. 0.01; the second comparison is
        // evaluated only when this one fails.
        if (!RT.EBV(RT.Cmp("<=", true, RT.Call(c881, "abs", new List<object>[]{RT.Arith("-", RT.Var(c881, "vATAmountBT117"), RT.Var(c881, "calculatedBT117"))}), RT.Arith("*", RT.D(new decimal(1, 0, 0, false, (byte)2)), RT.Arith("+", RT.Arith("+", RT.Var(c881, "nbLineItems"), RT.Var(c881, "nbAllowancesOrCharges")), RT.Var(c881, "nblogisticCharge"))))))
        {
          a = RT.EBV(RT.Cmp("<=", true, RT.Call(c881, "abs", new List<object>[]{RT.Arith("-", RT.Var(c881, "vATAmountBT117"), RT.Var(c881, "calculatedBT117"))}), RT.Arith("*", RT.D(new decimal(1, 0, 0, false, (byte)2)), RT.Arith("+", RT.Arith("+", RT.Var(c881, "nbLineItemsini"), RT.Var(c881, "nbAllowancesOrChargesini")), RT.Var(c881, "nblogisticChargeini")))));
        }
        else
        {
          // The first tolerance held, so the ini counts are not consulted.
          a = true;
        }
        return RT.B(a);
      }
      
      /// <summary>
      /// Selects every ram:ApplicableTradeTax child of any ram:ApplicableHeaderTradeSettlement in
      /// the document (descendant-or-self::node() then child, the // form) and keeps those passing
      /// both vwr and vws. The selection is then combined by RT.Union with an empty sequence placed
      /// in the second slot.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vwq(EvalContext c894)
      {
        List<object>[] a = new List<object>[2];
        List<object>[] b = a;
        int c = 0;
        List<object> d = RT.Axis(RT.Axis(RT.Root(c894), c894, "descendant-or-self", "kind", "node", "", null), c894, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
        EvalContext e = c894;
        string f = "child";
        string g = "name";
        string h = "ApplicableTradeTax";
        string i = "ram";
        // Two predicates are applied in order: vwr (CategoryCode 'S') and then vws (TypeCode 'VAT'
        // in any letter case).
        XFunc[] j = new XFunc[2];
        XFunc[] k = j;
        int l = 0;
        XFunc m;
        if (oym != null)
        {
          m = oym;
        }
        else
        {
          m = new XFunc(nps.vwr);
          oym = m;
        }
        k[l] = m;
        XFunc[] n = j;
        int o = 1;
        XFunc p;
        if (oyn != null)
        {
          p = oyn;
        }
        else
        {
          p = new XFunc(nps.vws);
          oyn = p;
        }
        n[o] = p;
        b[c] = RT.Axis(d, e, f, g, h, i, j);
        a[1] = RT.Empty();
        return RT.Union(a);
      }
      
      /// <summary>
      /// Predicate: the context tax's CategoryCode equals 'S'.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vwr(EvalContext c895)
      {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c895), c895, "child", "name", "CategoryCode", "ram", null), RT.S("S"));
      }
      
      /// <summary>
      /// Upper-cases TypeCode before comparing, so 'vat' and 'Vat' also match 'VAT'.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vws(EvalContext c896)
      {
        return RT.Cmp("=", false, RT.Call(c896, "upper-case", new List<object>[]{RT.Axis(RT.Dot(c896), c896, "child", "name", "TypeCode", "ram", null)}), RT.S("VAT"));
      }
      
      /// <summary>
      /// Start of the line-total chain: binds $rate to the context node's decimal
      /// RateApplicablePercent and continues with vwu. vwu, vwv and vww then bind the exemption
      /// text, exemption code and basis amount from the same node, so all four values describe one
      /// tax breakdown when vwx runs.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vwt(EvalContext c897)
      {
        EvalContext a = c897;
        string b = "rate";
        List<object> c = RT.Call(c897, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(c897), c897, "child", "name", "RateApplicablePercent", "ram", null)});
        XFunc d;
        if (pau != null)
        {
          d = pau;
        }
        else
        {
          d = new XFunc(nps.vwu);
          pau = d;
        }
        return RT.ForEach(a, b, c, d);
      }
      
      /// <summary>
      /// Binds $exempReasonText to the whitespace-normalized ExemptionReason of the context node,
      /// the same form that vwz, vwi and vwc compare against.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vwu(EvalContext c898)
      {
        EvalContext a = c898;
        string b = "exempReasonText";
        List<object> c = RT.Call(c898, "normalize-space", new List<object>[]{RT.Axis(RT.Dot(c898), c898, "child", "name", "ExemptionReason", "ram", null)});
        XFunc d;
        if (pas != null)
        {
          d = pas;
        }
        else
        {
          d = new XFunc(nps.vwv);
          pas = d;
        }
        return RT.ForEach(a, b, c, d);
      }
      
      /// <summary>
      /// Binds $exempReasonCode in the same way from ExemptionReasonCode, then runs vww.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vwv(EvalContext c899)
      {
        EvalContext a = c899;
        string b = "exempReasonCode";
        List<object> c = RT.Call(c899, "normalize-space", new List<object>[]{RT.Axis(RT.Dot(c899), c899, "child", "name", "ExemptionReasonCode", "ram", null)});
        XFunc d;
        if (par != null)
        {
          d = par;
        }
        else
        {
          d = new XFunc(nps.vww);
          par = d;
        }
        return RT.ForEach(a, b, c, d);
      }
      
      /// <summary>
      /// Binds $basisAmount to the decimal BasisAmount, which vwo uses in its recomputation, then
      /// runs vwx.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vww(EvalContext c900)
      {
        EvalContext a = c900;
        string b = "basisAmount";
        List<object> c = RT.Call(c900, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(c900), c900, "child", "name", "BasisAmount", "ram", null)});
        XFunc d;
        if (paq != null)
        {
          d = paq;
        }
        else
        {
          d = new XFunc(nps.vwx);
          paq = d;
        }
        return RT.ForEach(a, b, c, d);
      }
      
      /// <summary>
      /// Sums LineTotalAmount over the invoice lines that vwy accepts (no LineStatusReasonCode, or
      /// DETAIL) and whose line tax vwz accepts (category, rate and exemption match). It rounds the
      /// sum to two decimals, binds it to $calculatedAmountBT131 and runs vxc. Example: totals
      /// 10.005 and 20.004 sum to 30.009, × 100 = 3000.9, rounded to 3001, ÷ 100 = 30.01.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vwx(EvalContext c901)
      {
        // The argument arrays are filled from the innermost call outward: q gets the filtered
        // amounts (sum's argument), k gets sum × 100 (round's argument) and e gets round(...) ÷
        // 100 (xs:decimal's argument).
        EvalContext a = c901;
        string b = "calculatedAmountBT131";
        EvalContext c = c901;
        string d = "xs:decimal";
        List<object>[] e = new List<object>[1];
        List<object>[] f = e;
        int g = 0;
        string h = "div";
        EvalContext i = c901;
        string j = "round";
        List<object>[] k = new List<object>[1];
        List<object>[] l = k;
        int m = 0;
        string n = "*";
        EvalContext o = c901;
        string p = "sum";
        List<object>[] q = new List<object>[1];
        List<object>[] r = q;
        int s = 0;
        // The path starts at the document root, so the same lines are examined whatever the
        // context node; only the bound variables differ between tax breakdowns.
        List<object> t = RT.Axis(RT.Axis(RT.Root(c901), c901, "child", "name", "CrossIndustryInvoice", "rsm", null), c901, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
        EvalContext u = c901;
        string v = "child";
        string w = "name";
        string x = "IncludedSupplyChainTradeLineItem";
        string y = "ram";
        XFunc[] z = new XFunc[1];
        XFunc[] ac = z;
        int ae = 0;
        XFunc ag;
        if (oyp != null)
        {
          ag = oyp;
        }
        else
        {
          ag = new XFunc(nps.vwy);
          oyp = ag;
        }
        ac[ae] = ag;
        // ar holds the IncludedSupplyChainTradeLineItem elements that pass vwy.
        List<object> ar = RT.Axis(t, u, v, w, x, y, z);
        EvalContext @as = c901;
        string at = "child";
        string ax = "name";
        string ba = "SpecifiedLineTradeSettlement";
        string bb = "ram";
        XFunc[] bc = new XFunc[1];
        XFunc[] bd = bc;
        int bl = 0;
        XFunc bs;
        if (oyr != null)
        {
          bs = oyr;
        }
        else
        {
          bs = new XFunc(nps.vwz);
          oyr = bs;
        }
        bd[bl] = bs;
        // From the kept lines, steps to the SpecifiedLineTradeSettlement children that vwz accepts
        // and then to their monetary summation.
        List<object> bv = RT.Axis(RT.Axis(ar, @as, at, ax, ba, bb, bc), c901, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
        EvalContext by = c901;
        XFunc cb;
        if (oys != null)
        {
          cb = oys;
        }
        else
        {
          cb = new XFunc(nps.vxb);
          oys = cb;
        }
        // RT.FilterStep runs vxb with each summation node as context, yielding its LineTotalAmount
        // as xs:decimal for sum.
        r[s] = RT.FilterStep(bv, by, cb, null);
        l[m] = RT.Arith(n, RT.Call(o, p, q), RT.I(new decimal(100L)));
        f[g] = RT.Arith(h, RT.Call(i, j, k), RT.I(new decimal(100L)));
        List<object> cc = RT.Call(c, d, e);
        XFunc ch;
        if (pap != null)
        {
          ch = pap;
        }
        else
        {
          ch = new XFunc(nps.vxc);
          pap = ch;
        }
        return RT.ForEach(a, b, cc, ch);
      }
      
      /// <summary>
      /// Line filter: a line without AssociatedDocumentLineDocument/LineStatusReasonCode passes,
      /// and a line that has one passes only if it equals 'DETAIL'. The not() test runs first, so
      /// the equality is evaluated only when a code exists.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vwy(EvalContext c950)
      {
        bool a;
        if (!RT.EBV(RT.Call(c950, "not", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(c950), c950, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c950, "child", "name", "LineStatusReasonCode", "ram", null)})))
        {
          a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c950), c950, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c950, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
        }
        else
        {
          a = true;
        }
        return RT.B(a);
      }
      
      /// <summary>
      /// Line-level counterpart of vwi, reading ApplicableTradeTax under the line's trade
      /// settlement. It requires category 'S', a rate equal to $rate, and then an exemption code
      /// and text equal to the bound values, with each stage reached only after the previous one
      /// passed.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vwz(EvalContext c951)
      {
        bool f;
        if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c951), c951, "child", "name", "ApplicableTradeTax", "ram", null), c951, "child", "name", "CategoryCode", "ram", null), RT.S("S"))))
        {
          string a = "=";
          bool b = false;
          List<object> c = RT.Axis(RT.Dot(c951), c951, "child", "name", "ApplicableTradeTax", "ram", null);
          EvalContext d = c951;
          XFunc e;
          if (oyq != null)
          {
            e = oyq;
          }
          else
          {
            e = new XFunc(nps.vxa);
            oyq = e;
          }
          f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c951, "rate")));
        }
        else
        {
          f = false;
        }
        bool g;
        if (RT.EBV(RT.B(f)))
        {
          g = RT.EBV(RT.Cmp("=", false, RT.Call(c951, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(c951), c951, "child", "name", "ApplicableTradeTax", "ram", null), c951, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(c951, "exempReasonCode")));
        }
        else
        {
          g = false;
        }
        bool h;
        if (RT.EBV(RT.B(g)))
        {
          h = RT.EBV(RT.Cmp("=", false, RT.Call(c951, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(c951), c951, "child", "name", "ApplicableTradeTax", "ram", null), c951, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(c951, "exempReasonText")));
        }
        else
        {
          h = false;
        }
        return RT.B(h);
      }
      
      /// <summary>
      /// Step body for vwz: the line tax's decimal RateApplicablePercent.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vxa(EvalContext c952)
      {
        return RT.Call(c952, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(c952), c952, "child", "name", "RateApplicablePercent", "ram", null)});
      }
      
      /// <summary>
      /// Step body for the sum in vwx: the summation node's LineTotalAmount as xs:decimal.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vxb(EvalContext c953)
      {
        return RT.Call(c953, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(c953), c953, "child", "name", "LineTotalAmount", "ram", null)});
      }
      
      /// <summary>
      /// Repeats vwx's sum with looser filters: vxd for lines and vxe (category and rate only) for
      /// line taxes. It binds $calculatedAmountBT131ini and continues with vxh. A line whose tax
      /// differs only in its exemption reason counts here but not in $calculatedAmountBT131.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vxc(EvalContext c902)
      {
        EvalContext a = c902;
        string b = "calculatedAmountBT131ini";
        EvalContext c = c902;
        string d = "xs:decimal";
        List<object>[] e = new List<object>[1];
        List<object>[] f = e;
        int g = 0;
        string h = "div";
        EvalContext i = c902;
        string j = "round";
        List<object>[] k = new List<object>[1];
        List<object>[] l = k;
        int m = 0;
        string n = "*";
        EvalContext o = c902;
        string p = "sum";
        List<object>[] q = new List<object>[1];
        List<object>[] r = q;
        int s = 0;
        List<object> t = RT.Axis(RT.Axis(RT.Root(c902), c902, "child", "name", "CrossIndustryInvoice", "rsm", null), c902, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
        EvalContext u = c902;
        string v = "child";
        string w = "name";
        string x = "IncludedSupplyChainTradeLineItem";
        string y = "ram";
        XFunc[] z = new XFunc[1];
        XFunc[] ac = z;
        int ae = 0;
        XFunc ag;
        if (oyt != null)
        {
          ag = oyt;
        }
        else
        {
          ag = new XFunc(nps.vxd);
          oyt = ag;
        }
        ac[ae] = ag;
        List<object> ar = RT.Axis(t, u, v, w, x, y, z);
        EvalContext @as = c902;
        string at = "child";
        string ax = "name";
        string ba = "SpecifiedLineTradeSettlement";
        string bb = "ram";
        XFunc[] bc = new XFunc[1];
        XFunc[] bd = bc;
        int bl = 0;
        XFunc bs;
        if (oyv != null)
        {
          bs = oyv;
        }
        else
        {
          bs = new XFunc(nps.vxe);
          oyv = bs;
        }
        bd[bl] = bs;
        // From the lines kept by vxd, steps to the settlements that vxe accepts and then to their
        // monetary summation.
        List<object> bv = RT.Axis(RT.Axis(ar, @as, at, ax, ba, bb, bc), c902, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
        EvalContext by = c902;
        XFunc cb;
        if (oyw != null)
        {
          cb = oyw;
        }
        else
        {
          cb = new XFunc(nps.vxg);
          oyw = cb;
        }
        r[s] = RT.FilterStep(bv, by, cb, null);
        l[m] = RT.Arith(n, RT.Call(o, p, q), RT.I(new decimal(100L)));
        f[g] = RT.Arith(h, RT.Call(i, j, k), RT.I(new decimal(100L)));
        List<object> cc = RT.Call(c, d, e);
        XFunc ch;
        if (pao != null)
        {
          ch = pao;
        }
        else
        {
          ch = new XFunc(nps.vxh);
          pao = ch;
        }
        return RT.ForEach(a, b, cc, ch);
      }
      
      /// <summary>
      /// Same line filter as vwy, kept as a separate delegate cached in oyt.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vxd(EvalContext c946)
      {
        bool a;
        if (!RT.EBV(RT.Call(c946, "not", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(c946), c946, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c946, "child", "name", "LineStatusReasonCode", "ram", null)})))
        {
          a = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c946), c946, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c946, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
        }
        else
        {
          a = true;
        }
        return RT.B(a);
      }
      
      /// <summary>
      /// Line-tax predicate without the exemption tests: category 'S' and a decimal rate equal to
      /// $rate, the rate read only after the category matched.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vxe(EvalContext c947)
      {
        bool f;
        if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c947), c947, "child", "name", "ApplicableTradeTax", "ram", null), c947, "child", "name", "CategoryCode", "ram", null), RT.S("S"))))
        {
          string a = "=";
          bool b = false;
          List<object> c = RT.Axis(RT.Dot(c947), c947, "child", "name", "ApplicableTradeTax", "ram", null);
          EvalContext d = c947;
          XFunc e;
          if (oyu != null)
          {
            e = oyu;
          }
          else
          {
            e = new XFunc(nps.vxf);
            oyu = e;
          }
          f = RT.EBV(RT.Cmp(a, b, RT.FilterStep(c, d, e, null), RT.Var(c947, "rate")));
        }
        else
        {
          f = false;
        }
        return RT.B(f);
      }
      
      /// <summary>
      /// Step body for vxe: the line tax's decimal RateApplicablePercent.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vxf(EvalContext c948)
      {
        return RT.Call(c948, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(c948), c948, "child", "name", "RateApplicablePercent", "ram", null)});
      }
      
      /// <summary>
      /// Step body for the sum in vxc: the summation node's LineTotalAmount as xs:decimal.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> vxg(EvalContext c949)
      {
        return RT.Call(c949, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(c949), c949, "child", "name", "LineTotalAmount", "ram", null)});
      }
    }
  }
}
