/*
 * Small evaluation methods each take an EvalContext and return a List<object>, and they come in
 * runs over the header trade settlement and the trade line items of a CrossIndustryInvoice tree. A
 * run usually opens with a method that starts at RT.Root and chains child steps down to one
 * element. It goes on with a method that steps from RT.Dot to an attribute, or returns RT.Dot
 * itself. For coded values it ends with a check that reads a codeValueN variable and, unless its
 * string-length equals 0, looks it up among codedb, cl and enumeration elements of a separate
 * document. Those checks build their predicate delegates once and keep them in fields such as tcr
 * and tcs, shared by later calls on the same instance.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.Collections.Generic;
using Scm = System.Xml.Schema;

namespace AlviNia.Validation.Rules
{
internal partial class FX_EXTENDED
: CompiledRuleSet
{
  internal sealed partial class ft
  {
    /// <summary>
    /// Builds a path from the root through CrossIndustryInvoice and SupplyChainTradeTransaction in
    /// the rsm prefix, then ApplicableHeaderTradeSettlement, SpecifiedTradeSettlementPaymentMeans,
    /// PayerPartyDebtorFinancialAccount and IBANID in the ram prefix, each a child step on the step
    /// before.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzc (EvalContext c3658)
    {
        // The innermost RT.Axis call is the first step, so the nesting reads inside out: RT.Root
        // first, IBANID last. Each step passes null as its final argument, so no predicate is
        // attached anywhere on the path, and the finished path goes to RT.Union beside RT.Empty().
        return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3658), c3658, "child", "name", "CrossIndustryInvoice", "rsm", null), c3658, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3658, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3658, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), c3658, "child", "name", "PayerPartyDebtorFinancialAccount", "ram", null), c3658, "child", "name", "IBANID", "ram", null), RT.Empty()});
    }

    /// <summary>
    /// Reads only the context's current node through RT.Dot and takes the attribute step to
    /// schemeID, passing an empty string where the element steps pass rsm or ram.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzd (EvalContext c3659)
    {
        return RT.Axis(RT.Dot(c3659), c3659, "attribute", "name", "schemeID", "", null);
    }

    /// <summary>
    /// Same chain as zzc up to SpecifiedTradeSettlementPaymentMeans, then turns to
    /// PayerSpecifiedDebtorFinancialInstitution and its BICID child instead of the debtor account
    /// and IBANID.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zze (EvalContext c3660)
    {
        return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3660), c3660, "child", "name", "CrossIndustryInvoice", "rsm", null), c3660, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3660, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3660, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), c3660, "child", "name", "PayerSpecifiedDebtorFinancialInstitution", "ram", null), c3660, "child", "name", "BICID", "ram", null), RT.Empty()});
    }

    /// <summary>
    /// Same body as zzd: the schemeID attribute step from the current node, placed after the BICID
    /// path of zze.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzf (EvalContext c3661)
    {
        return RT.Axis(RT.Dot(c3661), c3661, "attribute", "name", "schemeID", "", null);
    }

    /// <summary>
    /// A shorter chain of five child steps that stops at TypeCode directly under
    /// SpecifiedTradeSettlementPaymentMeans, with no identifier element below it.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzg (EvalContext c3662)
    {
        return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3662), c3662, "child", "name", "CrossIndustryInvoice", "rsm", null), c3662, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3662, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3662, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), c3662, "child", "name", "TypeCode", "ram", null), RT.Empty()});
    }

    /// <summary>
    /// Returns RT.Dot of the context with no axis step or comparison, so the value is whatever node
    /// the caller made current.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzh (EvalContext c3663)
    {
        return RT.Dot(c3663);
    }

    /// <summary>
    /// Checks codeValue43 against code list 43. The lookup runs only when the length test fails;
    /// the result is RT.B of the bool u from whichever branch ran.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzi (EvalContext c3664)
    {
        bool u;
        // The comparison is negated, so when string-length of codeValue43 equals 0 control goes to
        // the else branch, u becomes true and the code database is never opened. For example, a
        // codeValue43 of length 2 makes 2 = 0 false, the negation true, and the lookup branch
        // runs.
        if (!RT.EBV(RT.Cmp("=", false, RT.Call(c3664, "string-length", new List<object>[]{RT.Var(c3664, "codeValue43")}), RT.I(0M))))
            {
            // The document() call for the code database passes through RT.Filter with a null
            // predicate before the child step to codedb, which uses an empty prefix string.
            List<object> a = RT.Axis(RT.Filter(RT.Call(c3664, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c3664, null), c3664, "child", "name", "codedb", "", null);
            EvalContext b = c3664;
            string c = "child";
            string d = "name";
            string e = "cl";
            string f = "";
            // g is a one-slot predicate array and h is the same array, so the write h[i] with i =
            // 0 fills the slot of g that RT.Axis receives below.
            XFunc[] g = new XFunc[1];
            XFunc[] h = g;
            int i = 0;
            XFunc j;
            // The XFunc wrapping nps.zzj is created on the first call only and stored in tcr;
            // later calls reuse that delegate instead of allocating a new one.
            if (tcr != null) j = tcr;
            else {
              j = new XFunc(nps.zzj);
              tcr = j;
            }
            h[i]=j;
            // k is the cl step under codedb, with g, holding the zzj delegate, as its predicate
            // array.
            List<object> k = RT.Axis(a,b,c,d,e,f, g);
            EvalContext l = c3664;
            string m = "child";
            string n = "name";
            string o = "enumeration";
            string p = "";
            // Same single-slot setup as g and h: q and r are one array, and t, cached in tcs,
            // wraps nps.zzk for the enumeration step.
            XFunc[] q = new XFunc[1];
            XFunc[] r = q;
            int s = 0;
            XFunc t;
            if (tcs != null) t = tcs;
            else {
              t = new XFunc(nps.zzk);
              tcs = t;
            }
            r[s]=t;
            // The enumeration step is chained onto k, so zzk's value test applies beneath the cl
            // step already filtered by zzj; u is RT.EBV of that chained step.
            u=RT.EBV(RT.Axis(k,l,m,n,o,p, q));
            }
          else
            u = true;
        // Both branches meet here, and RT.B receives u in either case.
        return RT.B(u);
    }

    /// <summary>
    /// Predicate for the cl step of zzi: compares the id attribute of the current node with 43,
    /// given through RT.I as the decimal literal 43M.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzj (EvalContext c3665)
    {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c3665), c3665, "attribute", "name", "id", "", null), RT.I(43M));
    }

    /// <summary>
    /// Predicate for the enumeration step of zzi: compares the value attribute of the current node
    /// with codeValue43, the same variable whose length zzi tests first.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzk (EvalContext c3666)
    {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c3666), c3666, "attribute", "name", "value", "", null), RT.Var(c3666, "codeValue43"));
    }

    /// <summary>
    /// Walks from the root into TaxApplicableTradeCurrencyExchange, then ConversionRateDateTime,
    /// and ends at DateTimeString. It is the only step here that uses the udt prefix instead of
    /// ram.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzl (EvalContext c3667)
    {
        return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3667), c3667, "child", "name", "CrossIndustryInvoice", "rsm", null), c3667, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3667, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3667, "child", "name", "TaxApplicableTradeCurrencyExchange", "ram", null), c3667, "child", "name", "ConversionRateDateTime", "ram", null), c3667, "child", "name", "DateTimeString", "udt", null), RT.Empty()});
    }

    /// <summary>
    /// Steps from the current node to its format attribute, with an empty prefix string.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzm (EvalContext c3668)
    {
        return RT.Axis(RT.Dot(c3668), c3668, "attribute", "name", "format", "", null);
    }

    /// <summary>
    /// Same body as zzm: the format attribute of the current node.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzn (EvalContext c3669)
    {
        return RT.Axis(RT.Dot(c3669), c3669, "attribute", "name", "format", "", null);
    }

    /// <summary>
    /// Same form as zzi, but for codeValue3. A length test comes first, then a lookup among
    /// codedb/cl children filtered by zzp and enumeration children filtered by zzq. For instance, a
    /// codeValue3 of length 8 makes 8 = 0 false, so the lookup runs.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzo (EvalContext c3670)
    {
        bool u;
        if (!RT.EBV(RT.Cmp("=", false, RT.Call(c3670, "string-length", new List<object>[]{RT.Var(c3670, "codeValue3")}), RT.I(0M))))
            {
            List<object> a = RT.Axis(RT.Filter(RT.Call(c3670, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c3670, null), c3670, "child", "name", "codedb", "", null);
            EvalContext b = c3670;
            string c = "child";
            string d = "name";
            string e = "cl";
            string f = "";
            XFunc[] g = new XFunc[1];
            XFunc[] h = g;
            int i = 0;
            XFunc j;
            // tcx keeps the wrapper for nps.zzp, so the cl predicate is built once per instance
            // and reused.
            if (tcx != null) j = tcx;
            else {
              j = new XFunc(nps.zzp);
              tcx = j;
            }
            h[i]=j;
            List<object> k = RT.Axis(a,b,c,d,e,f, g);
            EvalContext l = c3670;
            string m = "child";
            string n = "name";
            string o = "enumeration";
            string p = "";
            XFunc[] q = new XFunc[1];
            XFunc[] r = q;
            int s = 0;
            XFunc t;
            // tcy does the same for nps.zzq on the enumeration step.
            if (tcy != null) t = tcy;
            else {
              t = new XFunc(nps.zzq);
              tcy = t;
            }
            r[s]=t;
            u=RT.EBV(RT.Axis(k,l,m,n,o,p, q));
            }
          else
            u = true;
        return RT.B(u);
    }

    /// <summary>
    /// cl predicate for zzo: compares the id attribute with 3, passed as RT.I(3M).
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzp (EvalContext c3671)
    {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c3671), c3671, "attribute", "name", "id", "", null), RT.I(3M));
    }

    /// <summary>
    /// Enumeration predicate for zzo: compares the value attribute with codeValue3.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzq (EvalContext c3672)
    {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c3672), c3672, "attribute", "name", "value", "", null), RT.Var(c3672, "codeValue3"));
    }

    /// <summary>
    /// Five child steps from the root to SourceCurrencyCode under
    /// TaxApplicableTradeCurrencyExchange, with no predicates.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzr (EvalContext c3673)
    {
        return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3673), c3673, "child", "name", "CrossIndustryInvoice", "rsm", null), c3673, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3673, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3673, "child", "name", "TaxApplicableTradeCurrencyExchange", "ram", null), c3673, "child", "name", "SourceCurrencyCode", "ram", null), RT.Empty()});
    }

    /// <summary>
    /// Returns RT.Dot unchanged, as zzh does.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzs (EvalContext c3674)
    {
        return RT.Dot(c3674);
    }

    /// <summary>
    /// Checks codeValue42 against list id 42 in the same form as zzi. Its delegates live in tdc and
    /// tdd, apart from the other codeValue42 checks zzy and aaad, which keep their own fields.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzt (EvalContext c3675)
    {
        bool u;
        if (!RT.EBV(RT.Cmp("=", false, RT.Call(c3675, "string-length", new List<object>[]{RT.Var(c3675, "codeValue42")}), RT.I(0M))))
            {
            List<object> a = RT.Axis(RT.Filter(RT.Call(c3675, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c3675, null), c3675, "child", "name", "codedb", "", null);
            EvalContext b = c3675;
            string c = "child";
            string d = "name";
            string e = "cl";
            string f = "";
            XFunc[] g = new XFunc[1];
            XFunc[] h = g;
            int i = 0;
            XFunc j;
            // tdc is filled on the first lookup here only. It is not shared with tdh or tdm, even
            // though zzu, zzz and aaae compare id with the same number.
            if (tdc != null) j = tdc;
            else {
              j = new XFunc(nps.zzu);
              tdc = j;
            }
            h[i]=j;
            List<object> k = RT.Axis(a,b,c,d,e,f, g);
            EvalContext l = c3675;
            string m = "child";
            string n = "name";
            string o = "enumeration";
            string p = "";
            XFunc[] q = new XFunc[1];
            XFunc[] r = q;
            int s = 0;
            XFunc t;
            if (tdd != null) t = tdd;
            else {
              t = new XFunc(nps.zzv);
              tdd = t;
            }
            r[s]=t;
            u=RT.EBV(RT.Axis(k,l,m,n,o,p, q));
            }
          else
            u = true;
        return RT.B(u);
    }

    /// <summary>
    /// Predicate for zzt's cl step: id attribute compared with 42.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzu (EvalContext c3676)
    {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c3676), c3676, "attribute", "name", "id", "", null), RT.I(42M));
    }

    /// <summary>
    /// Predicate for zzt's enumeration step: value attribute compared with codeValue42.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzv (EvalContext c3677)
    {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c3677), c3677, "attribute", "name", "value", "", null), RT.Var(c3677, "codeValue42"));
    }

    /// <summary>
    /// Same currency exchange path as zzr, but ending at TargetCurrencyCode.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzw (EvalContext c3678)
    {
        return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3678), c3678, "child", "name", "CrossIndustryInvoice", "rsm", null), c3678, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3678, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3678, "child", "name", "TaxApplicableTradeCurrencyExchange", "ram", null), c3678, "child", "name", "TargetCurrencyCode", "ram", null), RT.Empty()});
    }

    /// <summary>
    /// Returns RT.Dot unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzx (EvalContext c3679)
    {
        return RT.Dot(c3679);
    }

    /// <summary>
    /// A second check of codeValue42 against list 42. It matches zzt step for step, except that it
    /// uses the cache fields tdh and tdi and the predicates zzz and aaaa.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzy (EvalContext c3680)
    {
        bool u;
        if (!RT.EBV(RT.Cmp("=", false, RT.Call(c3680, "string-length", new List<object>[]{RT.Var(c3680, "codeValue42")}), RT.I(0M))))
            {
            List<object> a = RT.Axis(RT.Filter(RT.Call(c3680, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c3680, null), c3680, "child", "name", "codedb", "", null);
            EvalContext b = c3680;
            string c = "child";
            string d = "name";
            string e = "cl";
            string f = "";
            XFunc[] g = new XFunc[1];
            XFunc[] h = g;
            int i = 0;
            XFunc j;
            // tdh starts out null and is set once here; tdi below follows the same rule for aaaa.
            if (tdh != null) j = tdh;
            else {
              j = new XFunc(nps.zzz);
              tdh = j;
            }
            h[i]=j;
            List<object> k = RT.Axis(a,b,c,d,e,f, g);
            EvalContext l = c3680;
            string m = "child";
            string n = "name";
            string o = "enumeration";
            string p = "";
            XFunc[] q = new XFunc[1];
            XFunc[] r = q;
            int s = 0;
            XFunc t;
            if (tdi != null) t = tdi;
            else {
              t = new XFunc(nps.aaaa);
              tdi = t;
            }
            r[s]=t;
            u=RT.EBV(RT.Axis(k,l,m,n,o,p, q));
            }
          else
            u = true;
        return RT.B(u);
    }

    /// <summary>
    /// Predicate for zzy's cl step: id attribute compared with 42.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> zzz (EvalContext c3681)
    {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c3681), c3681, "attribute", "name", "id", "", null), RT.I(42M));
    }

    /// <summary>
    /// Predicate for zzy's enumeration step: value attribute compared with codeValue42.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaaa (EvalContext c3682)
    {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c3682), c3682, "attribute", "name", "value", "", null), RT.Var(c3682, "codeValue42"));
    }

    /// <summary>
    /// Four child steps to TaxCurrencyCode directly under ApplicableHeaderTradeSettlement, with no
    /// currency exchange element between them as in zzr and zzw.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaab (EvalContext c3683)
    {
        return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3683), c3683, "child", "name", "CrossIndustryInvoice", "rsm", null), c3683, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3683, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3683, "child", "name", "TaxCurrencyCode", "ram", null), RT.Empty()});
    }

    /// <summary>
    /// Returns RT.Dot unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaac (EvalContext c3684)
    {
        return RT.Dot(c3684);
    }

    /// <summary>
    /// A third codeValue42 check against list 42, with predicates aaae and aaaf cached in tdm and
    /// tdn.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaad (EvalContext c3685)
    {
        bool u;
        if (!RT.EBV(RT.Cmp("=", false, RT.Call(c3685, "string-length", new List<object>[]{RT.Var(c3685, "codeValue42")}), RT.I(0M))))
            {
            List<object> a = RT.Axis(RT.Filter(RT.Call(c3685, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c3685, null), c3685, "child", "name", "codedb", "", null);
            EvalContext b = c3685;
            string c = "child";
            string d = "name";
            string e = "cl";
            string f = "";
            XFunc[] g = new XFunc[1];
            XFunc[] h = g;
            int i = 0;
            XFunc j;
            if (tdm != null) j = tdm;
            else {
              j = new XFunc(nps.aaae);
              tdm = j;
            }
            h[i]=j;
            List<object> k = RT.Axis(a,b,c,d,e,f, g);
            EvalContext l = c3685;
            string m = "child";
            string n = "name";
            string o = "enumeration";
            string p = "";
            XFunc[] q = new XFunc[1];
            XFunc[] r = q;
            int s = 0;
            XFunc t;
            if (tdn != null) t = tdn;
            else {
              t = new XFunc(nps.aaaf);
              tdn = t;
            }
            r[s]=t;
            u=RT.EBV(RT.Axis(k,l,m,n,o,p, q));
            }
          else
            u = true;
        return RT.B(u);
    }

    /// <summary>
    /// Predicate for aaad's cl step: id attribute compared with 42.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaae (EvalContext c3686)
    {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c3686), c3686, "attribute", "name", "id", "", null), RT.I(42M));
    }

    /// <summary>
    /// Predicate for aaad's enumeration step: value attribute compared with codeValue42.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaaf (EvalContext c3687)
    {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c3687), c3687, "attribute", "name", "value", "", null), RT.Var(c3687, "codeValue42"));
    }

    /// <summary>
    /// Three child steps to IncludedSupplyChainTradeLineItem under SupplyChainTradeTransaction. The
    /// methods that follow test child counts instead of code values.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaag (EvalContext c3688)
    {
        return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Root(c3688), c3688, "child", "name", "CrossIndustryInvoice", "rsm", null), c3688, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3688, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), RT.Empty()});
    }

    /// <summary>
    /// Compares the count of AssociatedDocumentLineDocument children of the current node with 1
    /// under "=". Both zero and two such children make it false; for example, count 2 gives 2 = 1,
    /// which is false.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaah (EvalContext c3689)
    {
        return RT.Cmp("=", false, RT.Call(c3689, "count", new List<object>[]{RT.Axis(RT.Dot(c3689), c3689, "child", "name", "AssociatedDocumentLineDocument", "ram", null)}), RT.I(1M));
    }

    /// <summary>
    /// Same exactly-one count test, here for SpecifiedTradeProduct children.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaai (EvalContext c3690)
    {
        return RT.Cmp("=", false, RT.Call(c3690, "count", new List<object>[]{RT.Axis(RT.Dot(c3690), c3690, "child", "name", "SpecifiedTradeProduct", "ram", null)}), RT.I(1M));
    }

    /// <summary>
    /// The path goes one step deeper than aaag, to AssociatedDocumentLineDocument inside the line
    /// item.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaaj (EvalContext c3691)
    {
        return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3691), c3691, "child", "name", "CrossIndustryInvoice", "rsm", null), c3691, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3691, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3691, "child", "name", "AssociatedDocumentLineDocument", "ram", null), RT.Empty()});
    }

    /// <summary>
    /// Exactly-one count test on LineID children of the current node.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaak (EvalContext c3692)
    {
        return RT.Cmp("=", false, RT.Call(c3692, "count", new List<object>[]{RT.Axis(RT.Dot(c3692), c3692, "child", "name", "LineID", "ram", null)}), RT.I(1M));
    }

    /// <summary>
    /// Path to IncludedNote under AssociatedDocumentLineDocument.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaal (EvalContext c3693)
    {
        return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3693), c3693, "child", "name", "CrossIndustryInvoice", "rsm", null), c3693, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3693, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3693, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c3693, "child", "name", "IncludedNote", "ram", null), RT.Empty()});
    }

    /// <summary>
    /// Uses "&lt;=" instead of "=", so a note with no Content child passes as well as one with a
    /// single child. Only two or more fail: count 2 gives 2 &lt;= 1, which is false.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaam (EvalContext c3694)
    {
        return RT.Cmp("<=", false, RT.Call(c3694, "count", new List<object>[]{RT.Axis(RT.Dot(c3694), c3694, "child", "name", "Content", "ram", null)}), RT.I(1M));
    }

    /// <summary>
    /// Same at-most-one test, here for SubjectCode children.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaan (EvalContext c3695)
    {
        return RT.Cmp("<=", false, RT.Call(c3695, "count", new List<object>[]{RT.Axis(RT.Dot(c3695), c3695, "child", "name", "SubjectCode", "ram", null)}), RT.I(1M));
    }

    /// <summary>
    /// Six child steps from the root to ContentCode inside IncludedNote.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaao (EvalContext c3696)
    {
        return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3696), c3696, "child", "name", "CrossIndustryInvoice", "rsm", null), c3696, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3696, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3696, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c3696, "child", "name", "IncludedNote", "ram", null), c3696, "child", "name", "ContentCode", "ram", null), RT.Empty()});
    }

    /// <summary>
    /// Steps to the listID attribute of the current node.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaap (EvalContext c3697)
    {
        return RT.Axis(RT.Dot(c3697), c3697, "attribute", "name", "listID", "", null);
    }

    /// <summary>
    /// Steps to the listVersionID attribute of the current node; aaaw and aaax repeat this pair
    /// later.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaaq (EvalContext c3698)
    {
        return RT.Axis(RT.Dot(c3698), c3698, "attribute", "name", "listVersionID", "", null);
    }

    /// <summary>
    /// Path to SubjectCode inside IncludedNote.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaar (EvalContext c3699)
    {
        return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3699), c3699, "child", "name", "CrossIndustryInvoice", "rsm", null), c3699, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3699, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3699, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c3699, "child", "name", "IncludedNote", "ram", null), c3699, "child", "name", "SubjectCode", "ram", null), RT.Empty()});
    }

    /// <summary>
    /// Returns RT.Dot unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaas (EvalContext c3700)
    {
        return RT.Dot(c3700);
    }

    /// <summary>
    /// Checks codeValue5 against list id 5, with delegates cached in tec and ted; otherwise the
    /// same as zzi.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaat (EvalContext c3701)
    {
        bool u;
        if (!RT.EBV(RT.Cmp("=", false, RT.Call(c3701, "string-length", new List<object>[]{RT.Var(c3701, "codeValue5")}), RT.I(0M))))
            {
            List<object> a = RT.Axis(RT.Filter(RT.Call(c3701, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c3701, null), c3701, "child", "name", "codedb", "", null);
            EvalContext b = c3701;
            string c = "child";
            string d = "name";
            string e = "cl";
            string f = "";
            XFunc[] g = new XFunc[1];
            XFunc[] h = g;
            int i = 0;
            XFunc j;
            if (tec != null) j = tec;
            else {
              j = new XFunc(nps.aaau);
              tec = j;
            }
            h[i]=j;
            List<object> k = RT.Axis(a,b,c,d,e,f, g);
            EvalContext l = c3701;
            string m = "child";
            string n = "name";
            string o = "enumeration";
            string p = "";
            XFunc[] q = new XFunc[1];
            XFunc[] r = q;
            int s = 0;
            XFunc t;
            if (ted != null) t = ted;
            else {
              t = new XFunc(nps.aaav);
              ted = t;
            }
            r[s]=t;
            u=RT.EBV(RT.Axis(k,l,m,n,o,p, q));
            }
          else
            u = true;
        return RT.B(u);
    }

    /// <summary>
    /// Predicate for aaat's cl step: id attribute compared with 5.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaau (EvalContext c3702)
    {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c3702), c3702, "attribute", "name", "id", "", null), RT.I(5M));
    }

    /// <summary>
    /// Predicate for aaat's enumeration step: value attribute compared with codeValue5.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaav (EvalContext c3703)
    {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c3703), c3703, "attribute", "name", "value", "", null), RT.Var(c3703, "codeValue5"));
    }

    /// <summary>
    /// Same listID attribute step as aaap.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaaw (EvalContext c3704)
    {
        return RT.Axis(RT.Dot(c3704), c3704, "attribute", "name", "listID", "", null);
    }

    /// <summary>
    /// Same listVersionID attribute step as aaaq.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaax (EvalContext c3705)
    {
        return RT.Axis(RT.Dot(c3705), c3705, "attribute", "name", "listVersionID", "", null);
    }

    /// <summary>
    /// Path to LineID under AssociatedDocumentLineDocument; the schemeID attribute step for it
    /// comes in aaaz.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaay (EvalContext c3706)
    {
        return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3706), c3706, "child", "name", "CrossIndustryInvoice", "rsm", null), c3706, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3706, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3706, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c3706, "child", "name", "LineID", "ram", null), RT.Empty()});
    }

    /// <summary>
    /// Steps to the schemeID attribute of the current node.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaaz (EvalContext c3707)
    {
        return RT.Axis(RT.Dot(c3707), c3707, "attribute", "name", "schemeID", "", null);
    }

    /// <summary>
    /// Path to LineStatusCode under AssociatedDocumentLineDocument.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aaba (EvalContext c3708)
    {
        return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3708), c3708, "child", "name", "CrossIndustryInvoice", "rsm", null), c3708, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3708, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3708, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c3708, "child", "name", "LineStatusCode", "ram", null), RT.Empty()});
    }

    /// <summary>
    /// Returns RT.Dot unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aabb (EvalContext c3709)
    {
        return RT.Dot(c3709);
    }

    /// <summary>
    /// Checks codeValue6 against list id 6, with delegates cached in tem and ten; otherwise the
    /// same as zzi.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aabc (EvalContext c3710)
    {
        bool u;
        if (!RT.EBV(RT.Cmp("=", false, RT.Call(c3710, "string-length", new List<object>[]{RT.Var(c3710, "codeValue6")}), RT.I(0M))))
            {
            List<object> a = RT.Axis(RT.Filter(RT.Call(c3710, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c3710, null), c3710, "child", "name", "codedb", "", null);
            EvalContext b = c3710;
            string c = "child";
            string d = "name";
            string e = "cl";
            string f = "";
            XFunc[] g = new XFunc[1];
            XFunc[] h = g;
            int i = 0;
            XFunc j;
            // tem keeps the wrapper for nps.aabd after its first creation.
            if (tem != null) j = tem;
            else {
              j = new XFunc(nps.aabd);
              tem = j;
            }
            h[i]=j;
            List<object> k = RT.Axis(a,b,c,d,e,f, g);
            EvalContext l = c3710;
            string m = "child";
            string n = "name";
            string o = "enumeration";
            string p = "";
            XFunc[] q = new XFunc[1];
            XFunc[] r = q;
            int s = 0;
            XFunc t;
            if (ten != null) t = ten;
            else {
              t = new XFunc(nps.aabe);
              ten = t;
            }
            r[s]=t;
            u=RT.EBV(RT.Axis(k,l,m,n,o,p, q));
            }
          else
            u = true;
        return RT.B(u);
    }

    /// <summary>
    /// Predicate for aabc's cl step: id attribute compared with 6.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aabd (EvalContext c3711)
    {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c3711), c3711, "attribute", "name", "id", "", null), RT.I(6M));
    }

    /// <summary>
    /// Predicate for aabc's enumeration step: value attribute compared with codeValue6.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal List<object> aabe (EvalContext c3712)
    {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c3712), c3712, "attribute", "name", "value", "", null), RT.Var(c3712, "codeValue6"));
    }
  }
}
}
