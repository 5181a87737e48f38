/*
 * Counts and sums parts of an invoice XML document for one tax rate, building XPath-style
 * expressions through chained RT calls that name an axis, a local name and a prefix such as rsm or
 * ram. Eight methods compute one value each and pass it to RT.ForEach with a variable name and a
 * body: uzr passes uzu, uzu passes uzx, and so on through vaa, vad, vah and vam down to vap.
 * Predicate methods keep only line items, allowances or charges and logistics charges with
 * category code G and a rate equal to $rate, and some also match the exemption reason code and
 * text. Delegates are created on first use and cached in static fields.
 */
using AlviNia.Validation;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace AlviNia.Validation.Rules
{
  internal partial class FX_EXTENDED : CompiledRuleSet
  {
    internal sealed partial class ft
    {
      /// <summary>
      /// Builds xs:decimal(ram:ActualAmount) relative to the context item supplied in c311.
      /// </summary>
      [SpecialName]
      internal List<object> uzq(EvalContext c311)
      {
        return RT.Call(c311, "xs:decimal", new List<object>[1]{ (List<object>) RT.Axis(RT.Dot((EvalContext) c311), (EvalContext) c311, "child", "name", "ActualAmount", "ram", (XFunc[]) null) });
      }

      /// <summary>
      /// Computes nbLineItems as xs:decimal(count(...)) over the invoice's line items that satisfy
      /// uzs, then passes it to RT.ForEach with uzu as the body, so the line-item count is the
      /// outermost of the chained values.
      /// </summary>
      [SpecialName]
      internal List<object> uzr(EvalContext c282)
      {
        // The locals below alias c282 and hold function names, axis arguments and single-slot
        // arrays; numArray1 and objArray1 are the same array, as are objArray2 and objArray3, so
        // the arrays are filled from the innermost expression outward before each RT.Call reads
        // them.
        EvalContext evalContext1 = c282;
        string n = "nbLineItems";
        EvalContext c311 = c282;
        string qname1 = "xs:decimal";
        List<object>[] numArray1 = new List<object>[1];
        List<object>[] objArray1 = numArray1;
        int index1 = 0;
        EvalContext evalContext2 = c282;
        string qname2 = "count";
        List<object>[] objArray2 = new List<object>[1];
        List<object>[] objArray3 = objArray2;
        int index2 = 0;
        // Starts from the document root, not the context item, so the count covers the line items
        // of the whole transaction wherever evaluation currently stands.
        List<object> objList = RT.Axis(RT.Axis(RT.Root((EvalContext) c282), (EvalContext) c282, "child", "name", "CrossIndustryInvoice", "rsm", (XFunc[]) null), (EvalContext) c282, "child", "name", "SupplyChainTradeTransaction", "rsm", (XFunc[]) null);
        EvalContext evalContext3 = c282;
        string axis = "child";
        string name = "name";
        string str1 = "IncludedSupplyChainTradeLineItem";
        string prefix = "ram";
        XFunc[] xfuncArray = new XFunc[1];
        XFunc[] xfuncArray1 = xfuncArray;
        int index3 = 0;
        XFunc xfunc1;
        // The predicate delegate is built once and stored in the static field oba; later calls
        // find it non-null and reuse it instead of allocating a new XFunc each time.
        if (FX_EXTENDED.ft.oba != null)
        {
          xfunc1 = FX_EXTENDED.ft.oba;
        }
        else
        {
          XFunc xfunc2 = new XFunc(FX_EXTENDED.ft.nps.uzs);
          FX_EXTENDED.ft.oba = xfunc2;
          xfunc1 = xfunc2;
        }
        xfuncArray1[index3] = xfunc1;
        // Selects the ram:IncludedSupplyChainTradeLineItem children of the transaction, with uzs
        // as the single entry in the predicate array.
        IList<object> list = RT.Axis(objList, evalContext3, axis, name, str1, prefix, xfuncArray);
        objArray3[index2] = (List<object>) list;
        // count(...) of the filtered line items, wrapped in xs:decimal below. For example, five
        // line items of which two pass uzs give count 2, so nbLineItems is the decimal 2.
        IList<object> valueOf = RT.Call(evalContext2, qname2, objArray2);
        objArray1[index1] = (List<object>) valueOf;
        List<object> sources = RT.Call(c311, qname1, numArray1);
        XFunc body;
        // The body delegate is cached the same way, in obz; uzu is what RT.ForEach receives
        // together with the variable name nbLineItems.
        if (FX_EXTENDED.ft.obz != null)
        {
          body = FX_EXTENDED.ft.obz;
        }
        else
        {
          XFunc xfunc = new XFunc(FX_EXTENDED.ft.nps.uzu);
          FX_EXTENDED.ft.obz = xfunc;
          body = xfunc;
        }
        return RT.ForEach(evalContext1, n, sources, body);
      }

      /// <summary>
      /// Predicate for one line item, the context of c307. It passes only when five tests hold: the
      /// line status code is absent or equals DETAIL, the tax category is G, the rate equals $rate,
      /// and the trimmed exemption reason code and text equal $exempReasonCode and
      /// $exempReasonText. Each later test runs only if the earlier ones passed, so an early
      /// failure skips the later axis walks.
      /// </summary>
      [SpecialName]
      internal List<object> uzs(EvalContext c307)
      {
        // The branch under the negated not(...) runs when a LineStatusReasonCode exists, and that
        // code must then compare equal to DETAIL. When the code is absent, flag is set to true
        // directly, so a line without a status code passes this test.
        bool flag;
        if (!RT.EBV(RT.Call(c307, "not", new List<object>[1]{ (List<object>) RT.Axis(RT.Axis(RT.Dot((EvalContext) c307), (EvalContext) c307, "child", "name", "AssociatedDocumentLineDocument", "ram", (XFunc[]) null), (EvalContext) c307, "child", "name", "LineStatusReasonCode", "ram", (XFunc[]) null) })))
          flag = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot((EvalContext) c307), (EvalContext) c307, "child", "name", "AssociatedDocumentLineDocument", "ram", (XFunc[]) null), (EvalContext) c307, "child", "name", "LineStatusReasonCode", "ram", (XFunc[]) null), RT.S("DETAIL")));
        else
          flag = true;
        bool b;
        // Category test on SpecifiedLineTradeSettlement/ApplicableTradeTax/CategoryCode against
        // the string G. When the status test has failed it is skipped and b is false.
        if (RT.EBV(RT.B(flag)))
          b = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot((EvalContext) c307), (EvalContext) c307, "child", "name", "SpecifiedLineTradeSettlement", "ram", (XFunc[]) null), (EvalContext) c307, "child", "name", "ApplicableTradeTax", "ram", (XFunc[]) null), (EvalContext) c307, "child", "name", "CategoryCode", "ram", (XFunc[]) null), RT.S("G")));
        else
          b = false;
        bool h;
        // Rate test: each ApplicableTradeTax is passed through uzt to get its
        // RateApplicablePercent as a decimal, and that result is compared with the $rate variable
        // read from c307.
        if (RT.EBV(RT.B(b)))
        {
          string op = "=";
          bool reverse = false;
          List<object> objList = RT.Axis(RT.Axis(RT.Dot((EvalContext) c307), (EvalContext) c307, "child", "name", "SpecifiedLineTradeSettlement", "ram", (XFunc[]) null), (EvalContext) c307, "child", "name", "ApplicableTradeTax", "ram", (XFunc[]) null);
          EvalContext c308 = c307;
          XFunc body1;
          if (FX_EXTENDED.ft.oaz != null)
          {
            body1 = FX_EXTENDED.ft.oaz;
          }
          else
          {
            XFunc xfunc = new XFunc(FX_EXTENDED.ft.nps.uzt);
            FX_EXTENDED.ft.oaz = xfunc;
            body1 = xfunc;
          }
          // Because uzt converts with xs:decimal, a percent written as 20.00 becomes the decimal
          // 20 before it is compared with $rate.
          List<object> objList1 = RT.FilterStep(objList, (EvalContext) c308, body1, (XFunc[]) null);
          List<object> rand = RT.Var((EvalContext) c307, "rate");
          h = RT.EBV(RT.Cmp(op, reverse, objList1, rand));
        }
        else
          h = false;
        bool i;
        // normalize-space strips leading and trailing whitespace and collapses inner runs, so a
        // code written as '  AB  ' is compared as 'AB' with $exempReasonCode.
        if (RT.EBV(RT.B(h)))
          i = RT.EBV(RT.Cmp("=", false, RT.Call(c307, "normalize-space", new List<object>[1]
          {
            (List<object>) RT.Axis(RT.Axis(RT.Axis(RT.Dot((EvalContext) c307), (EvalContext) c307, "child", "name", "SpecifiedLineTradeSettlement", "ram", (XFunc[]) null), (EvalContext) c307, "child", "name", "ApplicableTradeTax", "ram", (XFunc[]) null), (EvalContext) c307, "child", "name", "ExemptionReasonCode", "ram", (XFunc[]) null)
          }), RT.Var((EvalContext) c307, "exempReasonCode")));
        else
          i = false;
        bool j;
        // The last test is on the exemption reason text, also trimmed with normalize-space before
        // it is compared with $exempReasonText; j holds the combined outcome of all five tests.
        if (RT.EBV(RT.B(i)))
          j = RT.EBV(RT.Cmp("=", false, RT.Call(c307, "normalize-space", new List<object>[1]
          {
            (List<object>) RT.Axis(RT.Axis(RT.Axis(RT.Dot((EvalContext) c307), (EvalContext) c307, "child", "name", "SpecifiedLineTradeSettlement", "ram", (XFunc[]) null), (EvalContext) c307, "child", "name", "ApplicableTradeTax", "ram", (XFunc[]) null), (EvalContext) c307, "child", "name", "ExemptionReason", "ram", (XFunc[]) null)
          }), RT.Var((EvalContext) c307, "exempReasonText")));
        else
          j = false;
        return RT.B(j);
      }

      /// <summary>
      /// Maps one ApplicableTradeTax, the context of c308, to xs:decimal of its
      /// RateApplicablePercent, the left side of uzs's rate comparison.
      /// </summary>
      [SpecialName]
      internal List<object> uzt(EvalContext c308)
      {
        return RT.Call(c308, "xs:decimal", new List<object>[1]{ (List<object>) RT.Axis(RT.Dot((EvalContext) c308), (EvalContext) c308, "child", "name", "RateApplicablePercent", "ram", (XFunc[]) null) });
      }

      /// <summary>
      /// Computes nbLineItemsini the same way as nbLineItems but with uzv as the predicate, which
      /// leaves out the two exemption tests, and passes uzx as the body. With three G line items at
      /// $rate where one has different exemption text, nbLineItems is 2 and nbLineItemsini is 3.
      /// </summary>
      [SpecialName]
      internal List<object> uzu(EvalContext c283)
      {
        EvalContext evalContext1 = c283;
        string n = "nbLineItemsini";
        EvalContext c306 = c283;
        string qname1 = "xs:decimal";
        List<object>[] numArray1 = new List<object>[1];
        List<object>[] objArray1 = numArray1;
        int index1 = 0;
        EvalContext evalContext2 = c283;
        string qname2 = "count";
        List<object>[] objArray2 = new List<object>[1];
        List<object>[] objArray3 = objArray2;
        int index2 = 0;
        // Same root-anchored path as in uzr; only the predicate delegate, cached in obc, differs.
        List<object> objList = RT.Axis(RT.Axis(RT.Root((EvalContext) c283), (EvalContext) c283, "child", "name", "CrossIndustryInvoice", "rsm", (XFunc[]) null), (EvalContext) c283, "child", "name", "SupplyChainTradeTransaction", "rsm", (XFunc[]) null);
        EvalContext evalContext3 = c283;
        string axis = "child";
        string name = "name";
        string str1 = "IncludedSupplyChainTradeLineItem";
        string prefix = "ram";
        XFunc[] xfuncArray = new XFunc[1];
        XFunc[] xfuncArray1 = xfuncArray;
        int index3 = 0;
        XFunc xfunc1;
        if (FX_EXTENDED.ft.obc != null)
        {
          xfunc1 = FX_EXTENDED.ft.obc;
        }
        else
        {
          XFunc xfunc2 = new XFunc(FX_EXTENDED.ft.nps.uzv);
          FX_EXTENDED.ft.obc = xfunc2;
          xfunc1 = xfunc2;
        }
        xfuncArray1[index3] = xfunc1;
        IList<object> list = RT.Axis(objList, evalContext3, axis, name, str1, prefix, xfuncArray);
        objArray3[index2] = (List<object>) list;
        IList<object> valueOf = RT.Call(evalContext2, qname2, objArray2);
        objArray1[index1] = (List<object>) valueOf;
        // xs:decimal(count(...)) for this count; when no line item matches, count gives 0 and the
        // value is the decimal 0.
        List<object> sources = RT.Call(c306, qname1, numArray1);
        XFunc body;
        // Body delegate uzx, cached in oby, goes to RT.ForEach with the variable name
        // nbLineItemsini.
        if (FX_EXTENDED.ft.oby != null)
        {
          body = FX_EXTENDED.ft.oby;
        }
        else
        {
          XFunc xfunc = new XFunc(FX_EXTENDED.ft.nps.uzx);
          FX_EXTENDED.ft.oby = xfunc;
          body = xfunc;
        }
        return RT.ForEach(evalContext1, n, sources, body);
      }

      /// <summary>
      /// Line-item predicate with only the first three tests of uzs: status code absent or DETAIL,
      /// category G, and a rate equal to $rate. Exemption code and text are not examined, so every
      /// item uzs accepts is accepted here too.
      /// </summary>
      [SpecialName]
      internal List<object> uzv(EvalContext c305)
      {
        bool flag;
        // As in uzs, a missing LineStatusReasonCode passes this test and a present one must equal
        // DETAIL.
        if (!RT.EBV(RT.Call(c305, "not", new List<object>[1]{ (List<object>) RT.Axis(RT.Axis(RT.Dot((EvalContext) c305), (EvalContext) c305, "child", "name", "AssociatedDocumentLineDocument", "ram", (XFunc[]) null), (EvalContext) c305, "child", "name", "LineStatusReasonCode", "ram", (XFunc[]) null) })))
          flag = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot((EvalContext) c305), (EvalContext) c305, "child", "name", "AssociatedDocumentLineDocument", "ram", (XFunc[]) null), (EvalContext) c305, "child", "name", "LineStatusReasonCode", "ram", (XFunc[]) null), RT.S("DETAIL")));
        else
          flag = true;
        bool b;
        if (RT.EBV(RT.B(flag)))
          b = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot((EvalContext) c305), (EvalContext) c305, "child", "name", "SpecifiedLineTradeSettlement", "ram", (XFunc[]) null), (EvalContext) c305, "child", "name", "ApplicableTradeTax", "ram", (XFunc[]) null), (EvalContext) c305, "child", "name", "CategoryCode", "ram", (XFunc[]) null), RT.S("G")));
        else
          b = false;
        bool h;
        // Rate test through uzw, which reads RateApplicablePercent as a decimal, compared with
        // $rate; it is reached only when the category is G.
        if (RT.EBV(RT.B(b)))
        {
          string op = "=";
          bool reverse = false;
          List<object> objList = RT.Axis(RT.Axis(RT.Dot((EvalContext) c305), (EvalContext) c305, "child", "name", "SpecifiedLineTradeSettlement", "ram", (XFunc[]) null), (EvalContext) c305, "child", "name", "ApplicableTradeTax", "ram", (XFunc[]) null);
          EvalContext c306 = c305;
          XFunc body1;
          if (FX_EXTENDED.ft.obb != null)
          {
            body1 = FX_EXTENDED.ft.obb;
          }
          else
          {
            XFunc xfunc = new XFunc(FX_EXTENDED.ft.nps.uzw);
            FX_EXTENDED.ft.obb = xfunc;
            body1 = xfunc;
          }
          List<object> objList1 = RT.FilterStep(objList, (EvalContext) c306, body1, (XFunc[]) null);
          List<object> rand = RT.Var((EvalContext) c305, "rate");
          h = RT.EBV(RT.Cmp(op, reverse, objList1, rand));
        }
        else
          h = false;
        return RT.B(h);
      }

      /// <summary>
      /// Decimal RateApplicablePercent of one ApplicableTradeTax, the rate side of uzv's
      /// comparison.
      /// </summary>
      [SpecialName]
      internal List<object> uzw(EvalContext c306)
      {
        return RT.Call(c306, "xs:decimal", new List<object>[1]{ (List<object>) RT.Axis(RT.Dot((EvalContext) c306), (EvalContext) c306, "child", "name", "RateApplicablePercent", "ram", (XFunc[]) null) });
      }

      /// <summary>
      /// Computes nbAllowancesOrCharges as the decimal count of header-level
      /// SpecifiedTradeAllowanceCharge elements that satisfy uzy, then passes it to RT.ForEach with
      /// vaa as the body.
      /// </summary>
      [SpecialName]
      internal List<object> uzx(EvalContext c284)
      {
        EvalContext evalContext1 = c284;
        string n = "nbAllowancesOrCharges";
        EvalContext c300 = c284;
        string qname1 = "xs:decimal";
        List<object>[] numArray1 = new List<object>[1];
        List<object>[] objArray1 = numArray1;
        int index1 = 0;
        EvalContext evalContext2 = c284;
        string qname2 = "count";
        List<object>[] objArray2 = new List<object>[1];
        List<object>[] objArray3 = objArray2;
        int index2 = 0;
        // The path goes one level further into ApplicableHeaderTradeSettlement and uses child
        // steps only, so just the header allowances and charges are counted, not any inside line
        // items.
        List<object> objList = RT.Axis(RT.Axis(RT.Axis(RT.Root((EvalContext) c284), (EvalContext) c284, "child", "name", "CrossIndustryInvoice", "rsm", (XFunc[]) null), (EvalContext) c284, "child", "name", "SupplyChainTradeTransaction", "rsm", (XFunc[]) null), (EvalContext) c284, "child", "name", "ApplicableHeaderTradeSettlement", "ram", (XFunc[]) null);
        EvalContext evalContext3 = c284;
        string axis = "child";
        string name = "name";
        string str1 = "SpecifiedTradeAllowanceCharge";
        string prefix = "ram";
        XFunc[] xfuncArray = new XFunc[1];
        XFunc[] xfuncArray1 = xfuncArray;
        int index3 = 0;
        XFunc xfunc1;
        // Predicate uzy is created once into obe and reused on later calls.
        if (FX_EXTENDED.ft.obe != null)
        {
          xfunc1 = FX_EXTENDED.ft.obe;
        }
        else
        {
          XFunc xfunc2 = new XFunc(FX_EXTENDED.ft.nps.uzy);
          FX_EXTENDED.ft.obe = xfunc2;
          xfunc1 = xfunc2;
        }
        xfuncArray1[index3] = xfunc1;
        IList<object> list = RT.Axis(objList, evalContext3, axis, name, str1, prefix, xfuncArray);
        objArray3[index2] = (List<object>) list;
        IList<object> valueOf = RT.Call(evalContext2, qname2, objArray2);
        objArray1[index1] = (List<object>) valueOf;
        // Example: two header allowances, one with category G at $rate and matching exemption data
        // and one with another category, give count 1 and nbAllowancesOrCharges 1.
        List<object> sources = RT.Call(c300, qname1, numArray1);
        XFunc body;
        if (FX_EXTENDED.ft.obx != null)
        {
          body = FX_EXTENDED.ft.obx;
        }
        else
        {
          XFunc xfunc = new XFunc(FX_EXTENDED.ft.nps.vaa);
          FX_EXTENDED.ft.obx = xfunc;
          body = xfunc;
        }
        return RT.ForEach(evalContext1, n, sources, body);
      }

      /// <summary>
      /// Predicate for one allowance or charge, reading the CategoryTradeTax directly under it.
      /// There is no line status test here: the category must be G, the rate must equal $rate, and
      /// the trimmed exemption reason code and text must equal $exempReasonCode and
      /// $exempReasonText, each test running only if the previous one passed.
      /// </summary>
      [SpecialName]
      internal List<object> uzy(EvalContext c303)
      {
        bool flag;
        // The category test comes first; when it fails, flag is false and no further child lookups
        // happen.
        if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot((EvalContext) c303), (EvalContext) c303, "child", "name", "CategoryTradeTax", "ram", (XFunc[]) null), (EvalContext) c303, "child", "name", "CategoryCode", "ram", (XFunc[]) null), RT.S("G"))))
        {
          string op = "=";
          bool reverse = false;
          List<object> objList = RT.Axis(RT.Dot((EvalContext) c303), (EvalContext) c303, "child", "name", "CategoryTradeTax", "ram", (XFunc[]) null);
          EvalContext c304 = c303;
          XFunc body;
          if (FX_EXTENDED.ft.obd != null)
          {
            body = FX_EXTENDED.ft.obd;
          }
          else
          {
            XFunc xfunc = new XFunc(FX_EXTENDED.ft.nps.uzz);
            FX_EXTENDED.ft.obd = xfunc;
            body = xfunc;
          }
          // Each CategoryTradeTax is mapped through uzz to its decimal RateApplicablePercent
          // before the comparison with $rate.
          List<object> objList1 = RT.FilterStep(objList, (EvalContext) c304, body, (XFunc[]) null);
          List<object> rand = RT.Var((EvalContext) c303, "rate");
          flag = RT.EBV(RT.Cmp(op, reverse, objList1, rand));
        }
        else
          flag = false;
        bool b;
        // Exemption reason code, trimmed and compared with $exempReasonCode, is checked only after
        // the rate matched.
        if (RT.EBV(RT.B(flag)))
          b = RT.EBV(RT.Cmp("=", false, RT.Call(c303, "normalize-space", new List<object>[1]
          {
            (List<object>) RT.Axis(RT.Axis(RT.Dot((EvalContext) c303), (EvalContext) c303, "child", "name", "CategoryTradeTax", "ram", (XFunc[]) null), (EvalContext) c303, "child", "name", "ExemptionReasonCode", "ram", (XFunc[]) null)
          }), RT.Var((EvalContext) c303, "exempReasonCode")));
        else
          b = false;
        bool h;
        // Exemption reason text, trimmed and compared with $exempReasonText; h is the final
        // outcome of the predicate.
        if (RT.EBV(RT.B(b)))
          h = RT.EBV(RT.Cmp("=", false, RT.Call(c303, "normalize-space", new List<object>[1]
          {
            (List<object>) RT.Axis(RT.Axis(RT.Dot((EvalContext) c303), (EvalContext) c303, "child", "name", "CategoryTradeTax", "ram", (XFunc[]) null), (EvalContext) c303, "child", "name", "ExemptionReason", "ram", (XFunc[]) null)
          }), RT.Var((EvalContext) c303, "exempReasonText")));
        else
          h = false;
        return RT.B(h);
      }

      /// <summary>
      /// Decimal RateApplicablePercent of one CategoryTradeTax, used in uzy's rate test.
      /// </summary>
      [SpecialName]
      internal List<object> uzz(EvalContext c304)
      {
        return RT.Call(c304, "xs:decimal", new List<object>[1]{ (List<object>) RT.Axis(RT.Dot((EvalContext) c304), (EvalContext) c304, "child", "name", "RateApplicablePercent", "ram", (XFunc[]) null) });
      }

      /// <summary>
      /// Computes nbAllowancesOrChargesini over the same header allowances and charges as uzx, but
      /// with predicate vab, which has no exemption tests, and passes vad as the body.
      /// </summary>
      [SpecialName]
      internal List<object> vaa(EvalContext c285)
      {
        EvalContext evalContext1 = c285;
        string n = "nbAllowancesOrChargesini";
        EvalContext c299 = c285;
        string qname1 = "xs:decimal";
        List<object>[] numArray1 = new List<object>[1];
        List<object>[] objArray1 = numArray1;
        int index1 = 0;
        EvalContext evalContext2 = c285;
        string qname2 = "count";
        List<object>[] objArray2 = new List<object>[1];
        List<object>[] objArray3 = objArray2;
        int index2 = 0;
        // Same header-settlement path as in uzx; the predicate delegate is cached separately, in
        // obg.
        List<object> objList = RT.Axis(RT.Axis(RT.Axis(RT.Root((EvalContext) c285), (EvalContext) c285, "child", "name", "CrossIndustryInvoice", "rsm", (XFunc[]) null), (EvalContext) c285, "child", "name", "SupplyChainTradeTransaction", "rsm", (XFunc[]) null), (EvalContext) c285, "child", "name", "ApplicableHeaderTradeSettlement", "ram", (XFunc[]) null);
        EvalContext evalContext3 = c285;
        string axis = "child";
        string name = "name";
        string str1 = "SpecifiedTradeAllowanceCharge";
        string prefix = "ram";
        XFunc[] xfuncArray = new XFunc[1];
        XFunc[] xfuncArray1 = xfuncArray;
        int index3 = 0;
        XFunc xfunc1;
        if (FX_EXTENDED.ft.obg != null)
        {
          xfunc1 = FX_EXTENDED.ft.obg;
        }
        else
        {
          XFunc xfunc2 = new XFunc(FX_EXTENDED.ft.nps.vab);
          FX_EXTENDED.ft.obg = xfunc2;
          xfunc1 = xfunc2;
        }
        xfuncArray1[index3] = xfunc1;
        IList<object> list = RT.Axis(objList, evalContext3, axis, name, str1, prefix, xfuncArray);
        objArray3[index2] = (List<object>) list;
        IList<object> valueOf = RT.Call(evalContext2, qname2, objArray2);
        objArray1[index1] = (List<object>) valueOf;
        List<object> sources = RT.Call(c299, qname1, numArray1);
        XFunc body;
        if (FX_EXTENDED.ft.obw != null)
        {
          body = FX_EXTENDED.ft.obw;
        }
        else
        {
          XFunc xfunc = new XFunc(FX_EXTENDED.ft.nps.vad);
          FX_EXTENDED.ft.obw = xfunc;
          body = xfunc;
        }
        return RT.ForEach(evalContext1, n, sources, body);
      }

      /// <summary>
      /// Allowance or charge predicate with only the category G and rate tests of uzy; the
      /// exemption code and text are ignored.
      /// </summary>
      [SpecialName]
      internal List<object> vab(EvalContext c301)
      {
        bool flag;
        if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot((EvalContext) c301), (EvalContext) c301, "child", "name", "CategoryTradeTax", "ram", (XFunc[]) null), (EvalContext) c301, "child", "name", "CategoryCode", "ram", (XFunc[]) null), RT.S("G"))))
        {
          string op = "=";
          bool reverse = false;
          List<object> objList = RT.Axis(RT.Dot((EvalContext) c301), (EvalContext) c301, "child", "name", "CategoryTradeTax", "ram", (XFunc[]) null);
          EvalContext c302 = c301;
          XFunc body;
          if (FX_EXTENDED.ft.obf != null)
          {
            body = FX_EXTENDED.ft.obf;
          }
          else
          {
            XFunc xfunc = new XFunc(FX_EXTENDED.ft.nps.vac);
            FX_EXTENDED.ft.obf = xfunc;
            body = xfunc;
          }
          // vac maps each CategoryTradeTax to its decimal rate for the comparison with $rate.
          List<object> objList1 = RT.FilterStep(objList, (EvalContext) c302, body, (XFunc[]) null);
          List<object> rand = RT.Var((EvalContext) c301, "rate");
          flag = RT.EBV(RT.Cmp(op, reverse, objList1, rand));
        }
        else
          flag = false;
        return RT.B(flag);
      }

      /// <summary>
      /// Decimal RateApplicablePercent of one CategoryTradeTax, used by vab.
      /// </summary>
      [SpecialName]
      internal List<object> vac(EvalContext c302)
      {
        return RT.Call(c302, "xs:decimal", new List<object>[1]{ (List<object>) RT.Axis(RT.Dot((EvalContext) c302), (EvalContext) c302, "child", "name", "RateApplicablePercent", "ram", (XFunc[]) null) });
      }

      /// <summary>
      /// Computes logisticChargeAmount as xs:decimal(round(sum(X) * 100) div 100), where X is the
      /// decimal AppliedAmount of each header SpecifiedLogisticsServiceCharge that satisfies vae.
      /// The result goes to RT.ForEach with vah as the body.
      /// </summary>
      [SpecialName]
      internal List<object> vad(EvalContext c286)
      {
        EvalContext evalContext1 = c286;
        string n1 = "logisticChargeAmount";
        EvalContext c298 = c286;
        string qname1 = "xs:decimal";
        List<object>[] numArray1 = new List<object>[1];
        List<object>[] objArray1 = numArray1;
        int index1 = 0;
        // Operator and function names for the outer parts of the expression are set up here,
        // before the inner values exist; the argument arrays are filled later, from the sum
        // outward.
        string qname2 = "div";
        EvalContext c299 = c286;
        string qname3 = "round";
        List<object>[] numArray2 = new List<object>[1];
        List<object>[] objArray2 = numArray2;
        int num1 = 0;
        string qname4 = "*";
        EvalContext c300 = c286;
        string qname5 = "sum";
        List<object>[] numArray3 = new List<object>[1];
        List<object>[] objArray3 = numArray3;
        int num2 = 0;
        List<object> objList = RT.Axis(RT.Axis(RT.Axis(RT.Root((EvalContext) c286), (EvalContext) c286, "child", "name", "CrossIndustryInvoice", "rsm", (XFunc[]) null), (EvalContext) c286, "child", "name", "SupplyChainTradeTransaction", "rsm", (XFunc[]) null), (EvalContext) c286, "child", "name", "ApplicableHeaderTradeSettlement", "ram", (XFunc[]) null);
        EvalContext evalContext4 = c286;
        string axis = "child";
        string name = "name";
        string str1 = "SpecifiedLogisticsServiceCharge";
        string prefix = "ram";
        XFunc[] xfuncArray = new XFunc[1];
        XFunc[] xfuncArray1 = xfuncArray;
        int index2 = 0;
        XFunc xfunc1;
        if (FX_EXTENDED.ft.obi != null)
        {
          xfunc1 = FX_EXTENDED.ft.obi;
        }
        else
        {
          XFunc xfunc2 = new XFunc(FX_EXTENDED.ft.nps.vae);
          FX_EXTENDED.ft.obi = xfunc2;
          xfunc1 = xfunc2;
        }
        xfuncArray1[index2] = xfunc1;
        // Selects the logistics service charges under the header settlement, filtered by the
        // cached predicate vae.
        List<object> ominus1 = RT.Axis(objList, evalContext4, axis, name, str1, prefix, xfuncArray);
        EvalContext c301 = c286;
        XFunc body1;
        if (FX_EXTENDED.ft.obk != null)
        {
          body1 = FX_EXTENDED.ft.obk;
        }
        else
        {
          XFunc xfunc = new XFunc(FX_EXTENDED.ft.nps.vag);
          FX_EXTENDED.ft.obk = xfunc;
          body1 = xfunc;
        }
        // vag turns each selected charge into its AppliedAmount as a decimal, which gives the
        // sequence that sum adds up.
        List<object> objList1 = RT.FilterStep(ominus1, (EvalContext) c301, body1, (XFunc[]) null);
        objArray3[num2] = objList1;
        // sum over the AppliedAmount values; under the XPath sum function an empty sequence gives
        // 0, so with no matching charge the amount is 0.
        List<object> valueOf = RT.Call(c300, qname5, numArray3);
        List<object> obj = RT.I(new Decimal(100L));
        // Multiplying by 100 before round and dividing by 100 after keeps two decimal places.
        // Example: amounts 10.004 and 2.5 sum to 12.504, times 100 is 1250.4, round gives 1250,
        // and div 100 gives 12.50.
        objArray2[num1] = (List<object>) RT.Arith(qname4, valueOf, obj);
        List<object> ominus2 = RT.Call(c299, qname3, numArray2);
        List<object> rand = RT.I(new Decimal(100L));
        // div by 100 restores the scale after rounding, and the quotient is then wrapped in
        // xs:decimal.
        objArray1[index1] = (List<object>) RT.Arith(qname2, ominus2, rand);
        List<object> sources = RT.Call(c298, qname1, numArray1);
        XFunc body2;
        // Body vah, cached in obv, comes after logisticChargeAmount in the chain.
        if (FX_EXTENDED.ft.obv != null)
        {
          body2 = FX_EXTENDED.ft.obv;
        }
        else
        {
          XFunc xfunc = new XFunc(FX_EXTENDED.ft.nps.vah);
          FX_EXTENDED.ft.obv = xfunc;
          body2 = xfunc;
        }
        return RT.ForEach(evalContext1, n1, sources, body2);
      }

      /// <summary>
      /// Predicate for one logistics service charge, reading the AppliedTradeTax under it. The
      /// tests are category G, a rate equal to $rate through vaf, then trimmed exemption reason
      /// code and text equal to $exempReasonCode and $exempReasonText, and each test runs only
      /// after the previous one passed.
      /// </summary>
      [SpecialName]
      internal List<object> vae(EvalContext c298)
      {
        bool flag;
        if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot((EvalContext) c298), (EvalContext) c298, "child", "name", "AppliedTradeTax", "ram", (XFunc[]) null), (EvalContext) c298, "child", "name", "CategoryCode", "ram", (XFunc[]) null), RT.S("G"))))
        {
          string op = "=";
          bool reverse = false;
          List<object> objList = RT.Axis(RT.Dot((EvalContext) c298), (EvalContext) c298, "child", "name", "AppliedTradeTax", "ram", (XFunc[]) null);
          EvalContext c299 = c298;
          XFunc body;
          if (FX_EXTENDED.ft.obh != null)
          {
            body = FX_EXTENDED.ft.obh;
          }
          else
          {
            XFunc xfunc = new XFunc(FX_EXTENDED.ft.nps.vaf);
            FX_EXTENDED.ft.obh = xfunc;
            body = xfunc;
          }
          // vaf maps each AppliedTradeTax to its decimal RateApplicablePercent for the $rate
          // comparison.
          List<object> objList1 = RT.FilterStep(objList, (EvalContext) c299, body, (XFunc[]) null);
          List<object> rand = RT.Var((EvalContext) c298, "rate");
          flag = RT.EBV(RT.Cmp(op, reverse, objList1, rand));
        }
        else
          flag = false;
        bool b;
        // Exemption reason code check, reached only when category and rate matched.
        if (RT.EBV(RT.B(flag)))
          b = RT.EBV(RT.Cmp("=", false, RT.Call(c298, "normalize-space", new List<object>[1]
          {
            (List<object>) RT.Axis(RT.Axis(RT.Dot((EvalContext) c298), (EvalContext) c298, "child", "name", "AppliedTradeTax", "ram", (XFunc[]) null), (EvalContext) c298, "child", "name", "ExemptionReasonCode", "ram", (XFunc[]) null)
          }), RT.Var((EvalContext) c298, "exempReasonCode")));
        else
          b = false;
        bool h;
        // Exemption reason text check; h is the predicate's result.
        if (RT.EBV(RT.B(b)))
          h = RT.EBV(RT.Cmp("=", false, RT.Call(c298, "normalize-space", new List<object>[1]
          {
            (List<object>) RT.Axis(RT.Axis(RT.Dot((EvalContext) c298), (EvalContext) c298, "child", "name", "AppliedTradeTax", "ram", (XFunc[]) null), (EvalContext) c298, "child", "name", "ExemptionReason", "ram", (XFunc[]) null)
          }), RT.Var((EvalContext) c298, "exempReasonText")));
        else
          h = false;
        return RT.B(h);
      }

      /// <summary>
      /// Decimal RateApplicablePercent of one AppliedTradeTax, used by vae.
      /// </summary>
      [SpecialName]
      internal List<object> vaf(EvalContext c299)
      {
        return RT.Call(c299, "xs:decimal", new List<object>[1]{ (List<object>) RT.Axis(RT.Dot((EvalContext) c299), (EvalContext) c299, "child", "name", "RateApplicablePercent", "ram", (XFunc[]) null) });
      }

      /// <summary>
      /// Maps one logistics service charge to xs:decimal of its AppliedAmount; vad sums these
      /// values.
      /// </summary>
      [SpecialName]
      internal List<object> vag(EvalContext c300)
      {
        return RT.Call(c300, "xs:decimal", new List<object>[1]{ (List<object>) RT.Axis(RT.Dot((EvalContext) c300), (EvalContext) c300, "child", "name", "AppliedAmount", "ram", (XFunc[]) null) });
      }

      /// <summary>
      /// Computes logisticChargeAmountini with the same rounding as vad, but filters charges by
      /// vai, which skips the exemption tests, and passes vam as the body. Example: G charges of
      /// 3.10 and 1.254 at $rate, the second with other exemption text, give 3.10 in vad and 4.354
      /// here, times 100 is 435.4, rounded to 435, and 4.35 after div 100.
      /// </summary>
      [SpecialName]
      internal List<object> vah(EvalContext c287)
      {
        EvalContext evalContext1 = c287;
        string n1 = "logisticChargeAmountini";
        EvalContext c297 = c287;
        string qname1 = "xs:decimal";
        List<object>[] numArray1 = new List<object>[1];
        List<object>[] objArray1 = numArray1;
        int index1 = 0;
        string qname2 = "div";
        EvalContext c298 = c287;
        string qname3 = "round";
        List<object>[] numArray2 = new List<object>[1];
        List<object>[] objArray2 = numArray2;
        int num1 = 0;
        string qname4 = "*";
        EvalContext c299 = c287;
        string qname5 = "sum";
        List<object>[] numArray3 = new List<object>[1];
        List<object>[] objArray3 = numArray3;
        int num2 = 0;
        List<object> objList = RT.Axis(RT.Axis(RT.Axis(RT.Root((EvalContext) c287), (EvalContext) c287, "child", "name", "CrossIndustryInvoice", "rsm", (XFunc[]) null), (EvalContext) c287, "child", "name", "SupplyChainTradeTransaction", "rsm", (XFunc[]) null), (EvalContext) c287, "child", "name", "ApplicableHeaderTradeSettlement", "ram", (XFunc[]) null);
        EvalContext evalContext4 = c287;
        string axis = "child";
        string name = "name";
        string str1 = "SpecifiedLogisticsServiceCharge";
        string prefix = "ram";
        XFunc[] xfuncArray = new XFunc[1];
        XFunc[] xfuncArray1 = xfuncArray;
        int index2 = 0;
        XFunc xfunc1;
        if (FX_EXTENDED.ft.obm != null)
        {
          xfunc1 = FX_EXTENDED.ft.obm;
        }
        else
        {
          XFunc xfunc2 = new XFunc(FX_EXTENDED.ft.nps.vai);
          FX_EXTENDED.ft.obm = xfunc2;
          xfunc1 = xfunc2;
        }
        xfuncArray1[index2] = xfunc1;
        // Header logistics service charges filtered by vai, cached in obm.
        List<object> ominus1 = RT.Axis(objList, evalContext4, axis, name, str1, prefix, xfuncArray);
        EvalContext c300 = c287;
        XFunc body1;
        if (FX_EXTENDED.ft.obn != null)
        {
          body1 = FX_EXTENDED.ft.obn;
        }
        else
        {
          XFunc xfunc = new XFunc(FX_EXTENDED.ft.nps.vak);
          FX_EXTENDED.ft.obn = xfunc;
          body1 = xfunc;
        }
        // vak maps each selected charge to its AppliedAmount as a decimal before summing.
        List<object> objList1 = RT.FilterStep(ominus1, (EvalContext) c300, body1, (XFunc[]) null);
        objArray3[num2] = objList1;
        List<object> valueOf = RT.Call(c299, qname5, numArray3);
        List<object> obj = RT.I(new Decimal(100L));
        // Same scale, round and unscale sequence as in vad: sum times 100, round, div 100, then
        // xs:decimal.
        objArray2[num1] = (List<object>) RT.Arith(qname4, valueOf, obj);
        List<object> ominus2 = RT.Call(c298, qname3, numArray2);
        List<object> rand = RT.I(new Decimal(100L));
        objArray1[index1] = (List<object>) RT.Arith(qname2, ominus2, rand);
        List<object> sources = RT.Call(c297, qname1, numArray1);
        XFunc body2;
        if (FX_EXTENDED.ft.obu != null)
        {
          body2 = FX_EXTENDED.ft.obu;
        }
        else
        {
          XFunc xfunc = new XFunc(FX_EXTENDED.ft.nps.vam);
          FX_EXTENDED.ft.obu = xfunc;
          body2 = xfunc;
        }
        return RT.ForEach(evalContext1, n1, sources, body2);
      }

      /// <summary>
      /// Logistics charge predicate with only the category G and rate tests, the rate being
      /// obtained through vaj.
      /// </summary>
      [SpecialName]
      internal List<object> vai(EvalContext c295)
      {
        bool flag;
        if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot((EvalContext) c295), (EvalContext) c295, "child", "name", "AppliedTradeTax", "ram", (XFunc[]) null), (EvalContext) c295, "child", "name", "CategoryCode", "ram", (XFunc[]) null), RT.S("G"))))
        {
          string op = "=";
          bool reverse = false;
          List<object> objList = RT.Axis(RT.Dot((EvalContext) c295), (EvalContext) c295, "child", "name", "AppliedTradeTax", "ram", (XFunc[]) null);
          EvalContext c296 = c295;
          XFunc body;
          if (FX_EXTENDED.ft.obl != null)
          {
            body = FX_EXTENDED.ft.obl;
          }
          else
          {
            XFunc xfunc = new XFunc(FX_EXTENDED.ft.nps.vaj);
            FX_EXTENDED.ft.obl = xfunc;
            body = xfunc;
          }
          List<object> objList1 = RT.FilterStep(objList, (EvalContext) c296, body, (XFunc[]) null);
          List<object> rand = RT.Var((EvalContext) c295, "rate");
          flag = RT.EBV(RT.Cmp(op, reverse, objList1, rand));
        }
        else
          flag = false;
        return RT.B(flag);
      }

      /// <summary>
      /// Decimal RateApplicablePercent of one AppliedTradeTax, used by vai.
      /// </summary>
      [SpecialName]
      internal List<object> vaj(EvalContext c296)
      {
        return RT.Call(c296, "xs:decimal", new List<object>[1]{ (List<object>) RT.Axis(RT.Dot((EvalContext) c296), (EvalContext) c296, "child", "name", "RateApplicablePercent", "ram", (XFunc[]) null) });
      }

      /// <summary>
      /// Decimal AppliedAmount of one logistics service charge, summed in vah.
      /// </summary>
      [SpecialName]
      internal List<object> vak(EvalContext c297)
      {
        return RT.Call(c297, "xs:decimal", new List<object>[1]{ (List<object>) RT.Axis(RT.Dot((EvalContext) c297), (EvalContext) c297, "child", "name", "AppliedAmount", "ram", (XFunc[]) null) });
      }

      /// <summary>
      /// Computes nblogisticCharge, the decimal count of header logistics service charges
      /// satisfying van, and passes it to RT.ForEach with vap as the body. This counts charges
      /// instead of summing amounts, so two matching charges of any amounts give 2.
      /// </summary>
      [SpecialName]
      internal List<object> vam(EvalContext c288)
      {
        EvalContext evalContext1 = c288;
        string n = "nblogisticCharge";
        EvalContext c294 = c288;
        string qname1 = "xs:decimal";
        List<object>[] numArray1 = new List<object>[1];
        List<object>[] objArray1 = numArray1;
        int index1 = 0;
        EvalContext evalContext2 = c288;
        string qname2 = "count";
        List<object>[] objArray2 = new List<object>[1];
        List<object>[] objArray3 = objArray2;
        int index2 = 0;
        // Same header-settlement path as in vad; predicate van is cached in obp.
        List<object> objList = RT.Axis(RT.Axis(RT.Axis(RT.Root((EvalContext) c288), (EvalContext) c288, "child", "name", "CrossIndustryInvoice", "rsm", (XFunc[]) null), (EvalContext) c288, "child", "name", "SupplyChainTradeTransaction", "rsm", (XFunc[]) null), (EvalContext) c288, "child", "name", "ApplicableHeaderTradeSettlement", "ram", (XFunc[]) null);
        EvalContext evalContext3 = c288;
        string axis = "child";
        string name = "name";
        string str1 = "SpecifiedLogisticsServiceCharge";
        string prefix = "ram";
        XFunc[] xfuncArray = new XFunc[1];
        XFunc[] xfuncArray1 = xfuncArray;
        int index3 = 0;
        XFunc xfunc1;
        if (FX_EXTENDED.ft.obp != null)
        {
          xfunc1 = FX_EXTENDED.ft.obp;
        }
        else
        {
          XFunc xfunc2 = new XFunc(FX_EXTENDED.ft.nps.van);
          FX_EXTENDED.ft.obp = xfunc2;
          xfunc1 = xfunc2;
        }
        xfuncArray1[index3] = xfunc1;
        IList<object> list = RT.Axis(objList, evalContext3, axis, name, str1, prefix, xfuncArray);
        objArray3[index2] = (List<object>) list;
        IList<object> valueOf = RT.Call(evalContext2, qname2, objArray2);
        objArray1[index1] = (List<object>) valueOf;
        List<object> sources = RT.Call(c294, qname1, numArray1);
        XFunc body;
        if (FX_EXTENDED.ft.obt != null)
        {
          body = FX_EXTENDED.ft.obt;
        }
        else
        {
          XFunc xfunc = new XFunc(FX_EXTENDED.ft.nps.vap);
          FX_EXTENDED.ft.obt = xfunc;
          body = xfunc;
        }
        return RT.ForEach(evalContext1, n, sources, body);
      }

      /// <summary>
      /// Counting predicate for logistics charges with all four tests: category G, a rate equal to
      /// $rate through vao, and trimmed exemption reason code and text equal to $exempReasonCode
      /// and $exempReasonText. Its tests match those of vae.
      /// </summary>
      [SpecialName]
      internal List<object> van(EvalContext c293)
      {
        bool flag;
        if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot((EvalContext) c293), (EvalContext) c293, "child", "name", "AppliedTradeTax", "ram", (XFunc[]) null), (EvalContext) c293, "child", "name", "CategoryCode", "ram", (XFunc[]) null), RT.S("G"))))
        {
          string op = "=";
          bool reverse = false;
          List<object> objList = RT.Axis(RT.Dot((EvalContext) c293), (EvalContext) c293, "child", "name", "AppliedTradeTax", "ram", (XFunc[]) null);
          EvalContext c294 = c293;
          XFunc body;
          if (FX_EXTENDED.ft.obo != null)
          {
            body = FX_EXTENDED.ft.obo;
          }
          else
          {
            XFunc xfunc = new XFunc(FX_EXTENDED.ft.nps.vao);
            FX_EXTENDED.ft.obo = xfunc;
            body = xfunc;
          }
          List<object> objList1 = RT.FilterStep(objList, (EvalContext) c294, body, (XFunc[]) null);
          List<object> rand = RT.Var((EvalContext) c293, "rate");
          flag = RT.EBV(RT.Cmp(op, reverse, objList1, rand));
        }
        else
          flag = false;
        bool b;
        // Exemption reason code check, reached only after category and rate matched.
        if (RT.EBV(RT.B(flag)))
          b = RT.EBV(RT.Cmp("=", false, RT.Call(c293, "normalize-space", new List<object>[1]
          {
            (List<object>) RT.Axis(RT.Axis(RT.Dot((EvalContext) c293), (EvalContext) c293, "child", "name", "AppliedTradeTax", "ram", (XFunc[]) null), (EvalContext) c293, "child", "name", "ExemptionReasonCode", "ram", (XFunc[]) null)
          }), RT.Var((EvalContext) c293, "exempReasonCode")));
        else
          b = false;
        bool h;
        // Exemption reason text check; h is the final result.
        if (RT.EBV(RT.B(b)))
          h = RT.EBV(RT.Cmp("=", false, RT.Call(c293, "normalize-space", new List<object>[1]
          {
            (List<object>) RT.Axis(RT.Axis(RT.Dot((EvalContext) c293), (EvalContext) c293, "child", "name", "AppliedTradeTax", "ram", (XFunc[]) null), (EvalContext) c293, "child", "name", "ExemptionReason", "ram", (XFunc[]) null)
          }), RT.Var((EvalContext) c293, "exempReasonText")));
        else
          h = false;
        return RT.B(h);
      }

      /// <summary>
      /// Decimal RateApplicablePercent of one AppliedTradeTax, used by van.
      /// </summary>
      [SpecialName]
      internal List<object> vao(EvalContext c294)
      {
        return RT.Call(c294, "xs:decimal", new List<object>[1]{ (List<object>) RT.Axis(RT.Dot((EvalContext) c294), (EvalContext) c294, "child", "name", "RateApplicablePercent", "ram", (XFunc[]) null) });
      }

      /// <summary>
      /// Computes nblogisticChargeini, the decimal count of header logistics service charges for
      /// which vaq holds, and passes it to RT.ForEach with vau as the body, the innermost binding
      /// of this chain.
      /// </summary>
      [SpecialName]
      internal List<object> vap(EvalContext c289)
      {
        EvalContext evalContext1 = c289;
        string n = "nblogisticChargeini";
        EvalContext c292 = c289;
        string qname1 = "xs:decimal";
        List<object>[] numArray1 = new List<object>[1];
        List<object>[] objArray1 = numArray1;
        int index1 = 0;
        EvalContext evalContext2 = c289;
        string qname2 = "count";
        List<object>[] objArray2 = new List<object>[1];
        List<object>[] objArray3 = objArray2;
        int index2 = 0;
        // The charges are selected under ApplicableHeaderTradeSettlement as in vam; vaq is cached
        // in obr and vau in obs.
        List<object> objList = RT.Axis(RT.Axis(RT.Axis(RT.Root((EvalContext) c289), (EvalContext) c289, "child", "name", "CrossIndustryInvoice", "rsm", (XFunc[]) null), (EvalContext) c289, "child", "name", "SupplyChainTradeTransaction", "rsm", (XFunc[]) null), (EvalContext) c289, "child", "name", "ApplicableHeaderTradeSettlement", "ram", (XFunc[]) null);
        EvalContext evalContext3 = c289;
        string axis = "child";
        string name = "name";
        string str1 = "SpecifiedLogisticsServiceCharge";
        string prefix = "ram";
        XFunc[] xfuncArray = new XFunc[1];
        XFunc[] xfuncArray1 = xfuncArray;
        int index3 = 0;
        XFunc xfunc1;
        if (FX_EXTENDED.ft.obr != null)
        {
          xfunc1 = FX_EXTENDED.ft.obr;
        }
        else
        {
          XFunc xfunc2 = new XFunc(FX_EXTENDED.ft.nps.vaq);
          FX_EXTENDED.ft.obr = xfunc2;
          xfunc1 = xfunc2;
        }
        xfuncArray1[index3] = xfunc1;
        IList<object> list = RT.Axis(objList, evalContext3, axis, name, str1, prefix, xfuncArray);
        objArray3[index2] = (List<object>) list;
        IList<object> valueOf = RT.Call(evalContext2, qname2, objArray2);
        objArray1[index1] = (List<object>) valueOf;
        List<object> sources = RT.Call(c292, qname1, numArray1);
        XFunc body;
        if (FX_EXTENDED.ft.obs != null)
        {
          body = FX_EXTENDED.ft.obs;
        }
        else
        {
          XFunc xfunc = new XFunc(FX_EXTENDED.ft.nps.vau);
          FX_EXTENDED.ft.obs = xfunc;
          body = xfunc;
        }
        return RT.ForEach(evalContext1, n, sources, body);
      }
    }
  }
}
