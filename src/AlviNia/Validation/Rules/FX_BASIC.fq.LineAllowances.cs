/*
 * Evaluates the test and context expressions of a rule set over an XML invoice tree, one method
 * per expression, each taking an EvalContext and returning a List<object> sequence. The context
 * methods (lvm, lvp, lvx, lwg, lwj, lwl, lwt) start at RT.Root and collect node sets. The others
 * work relative to the current node (RT.Dot) or its parent. Predicate methods such as lvj or lwn
 * are wrapped in XFunc delegates, created once on first use, kept in fields such as jvd or jwb,
 * and reused on later calls. Logical or and and are built from RT.EBV with short-circuit branches,
 * then wrapped back into a sequence with RT.B.
 */
namespace AlviNia.Validation.Rules
{
  using System.Collections.Generic;
  using System.Linq;
  using AlviNia.Validation;
  
  
  internal partial class FX_BASIC : CompiledRuleSet
  {
    internal sealed partial class fq
    {
      internal System.Collections.Generic.List<object> lvi(EvalContext c156)
      {
        string a = ">=";
        bool b = false;
        // Current node's ram:EndDateTime children. This is the input sequence that the
        // DateTimeString step at m narrows.
        System.Collections.Generic.List<object> c = RT.Axis(RT.Dot(c156), c156, "child", "name", "EndDateTime", "ram", null);
        EvalContext d = c156;
        string e = "child";
        string f = "name";
        string g = "DateTimeString";
        string h = "udt";
        XFunc[] i = new XFunc[1];
        // j is the same array as i, so storing the delegate through j[k] fills the predicate array
        // i that is later passed to RT.Axis.
        XFunc[] j = i;
        int k = 0;
        XFunc l;
        // Builds the [@format='102'] predicate delegate only on the first call, then keeps it in
        // jvd. Every later evaluation reuses that one instance instead of allocating a new one.
        if ((jvd != null))
        {
          l = jvd;
        }
        else
        {
          l = new XFunc(jpd.lvj);
          jvd = l;
        }
        j[k] = l;
        // udt:DateTimeString children of EndDateTime, filtered by the lvj predicate, so only
        // format-102 values take part in the comparison.
        System.Collections.Generic.List<object> m = RT.Axis(c, d, e, f, g, h, i);
        System.Collections.Generic.List<object> n = RT.Axis(RT.Dot(c156), c156, "child", "name", "StartDateTime", "ram", null);
        EvalContext o = c156;
        string p = "child";
        string q = "name";
        string r = "DateTimeString";
        string s = "udt";
        XFunc[] t = new XFunc[1];
        XFunc[] u = t;
        int v = 0;
        XFunc w;
        if ((jve != null))
        {
          w = jve;
        }
        else
        {
          w = new XFunc(jpd.lvk);
          jve = w;
        }
        u[v] = w;
        bool x;
        // First or-operand. If the >= comparison is false, or yields no items, evaluation falls
        // through to the not(EndDateTime) test. Otherwise x is true and the remaining operands are
        // skipped.
        if ((RT.EBV(RT.Cmp(a, b, m, RT.Axis(n, o, p, q, r, s, t))) == false))
        {
          // Re-evaluates the EndDateTime axis from the current node instead of reusing c, and asks
          // whether it is empty.
          x = RT.EBV(RT.Call(c156, "not", new System.Collections.Generic.List<object>[] {
                RT.Axis(RT.Dot(c156), c156, "child", "name", "EndDateTime", "ram", null)}));
        }
        else
        {
          x = true;
        }
        bool y;
        // Second or-operand. It runs only when both earlier tests failed, meaning an EndDateTime
        // exists and does not compare as >= the start.
        if ((RT.EBV(RT.B(x)) == false))
        {
          y = RT.EBV(RT.Call(c156, "not", new System.Collections.Generic.List<object>[] {
                RT.Axis(RT.Dot(c156), c156, "child", "name", "StartDateTime", "ram", null)}));
        }
        else
        {
          y = true;
        }
        // Wraps the C# bool back into a one-item sequence, so the caller receives the same
        // List<object> shape as any other expression.
        return RT.B(y);
      }
      
      /// <summary>
      /// Predicate for the end date: true when the node's unprefixed format attribute equals the
      /// string '102'.
      /// </summary>
      internal System.Collections.Generic.List<object> lvj(EvalContext c157)
      {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c157), c157, "attribute", "name", "format", "", null), RT.S("102"));
      }
      
      /// <summary>
      /// Same test as lvj, used for the start date and cached separately in jve.
      /// </summary>
      internal System.Collections.Generic.List<object> lvk(EvalContext c158)
      {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c158), c158, "attribute", "name", "format", "", null), RT.S("102"));
      }
      
      /// <summary>
      /// True when the current node has a ram:StartDateTime or a ram:EndDateTime child. EndDateTime
      /// is examined only when no StartDateTime is found.
      /// </summary>
      internal System.Collections.Generic.List<object> lvl(EvalContext c159)
      {
        bool a;
        if ((RT.EBV(RT.Axis(RT.Dot(c159), c159, "child", "name", "StartDateTime", "ram", null)) == false))
        {
          a = RT.EBV(RT.Axis(RT.Dot(c159), c159, "child", "name", "EndDateTime", "ram", null));
        }
        else
        {
          a = true;
        }
        return RT.B(a);
      }
      
      /// <summary>
      /// Context node set
      /// //ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:ChargeIndicator[udt:Indicator='false'].
      /// It selects the indicator elements of line-level entries whose indicator text is 'false'.
      /// </summary>
      internal System.Collections.Generic.List<object> lvm(EvalContext c160)
      {
        System.Collections.Generic.List<object>[] a = new System.Collections.Generic.List<object>[2];
        System.Collections.Generic.List<object>[] b = a;
        int c = 0;
        // Root, then descendant-or-self::node(), then the child steps. This matches
        // SpecifiedLineTradeSettlement at any depth, as // does.
        System.Collections.Generic.List<object> d = RT.Axis(RT.Axis(RT.Axis(RT.Root(c160), c160, "descendant-or-self", "kind", "node", "", null), c160, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c160, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", null);
        EvalContext e = c160;
        string f = "child";
        string g = "name";
        string h = "ChargeIndicator";
        string i = "ram";
        XFunc[] j = new XFunc[1];
        XFunc[] k = j;
        int l = 0;
        XFunc m;
        // The lvn predicate is created once and kept in jvh. It filters the ChargeIndicator step
        // at b[c].
        if ((jvh != null))
        {
          m = jvh;
        }
        else
        {
          m = new XFunc(jpd.lvn);
          jvh = m;
        }
        k[l] = m;
        b[c] = RT.Axis(d, e, f, g, h, i, j);
        // The second union operand is empty, so the union returns just the filtered
        // ChargeIndicator nodes in b[0].
        a[1] = RT.Empty();
        return RT.Union(a);
      }
      
      /// <summary>
      /// Predicate: the current node's udt:Indicator child equals the string 'false'.
      /// </summary>
      internal System.Collections.Generic.List<object> lvn(EvalContext c161)
      {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c161), c161, "child", "name", "Indicator", "udt", null), RT.S("false"));
      }
      
      /// <summary>
      /// True when the parent of the current node has a ram:Reason or a ram:ReasonCode child.
      /// ReasonCode is looked up only if no Reason child is found.
      /// </summary>
      internal System.Collections.Generic.List<object> lvo(EvalContext c162)
      {
        bool a;
        if ((RT.EBV(RT.Axis(RT.Axis(RT.Dot(c162), c162, "parent", "kind", "node", "", null), c162, "child", "name", "Reason", "ram", null)) == false))
        {
          a = RT.EBV(RT.Axis(RT.Axis(RT.Dot(c162), c162, "parent", "kind", "node", "", null), c162, "child", "name", "ReasonCode", "ram", null));
        }
        else
        {
          a = true;
        }
        return RT.B(a);
      }
      
      /// <summary>
      /// Same context as lvm, the line-level ChargeIndicator nodes with udt:Indicator='false'. It
      /// uses its own cached predicate field, jvk.
      /// </summary>
      internal System.Collections.Generic.List<object> lvp(EvalContext c163)
      {
        System.Collections.Generic.List<object>[] a = new System.Collections.Generic.List<object>[2];
        System.Collections.Generic.List<object>[] b = a;
        int c = 0;
        System.Collections.Generic.List<object> d = RT.Axis(RT.Axis(RT.Axis(RT.Root(c163), c163, "descendant-or-self", "kind", "node", "", null), c163, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c163, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", null);
        EvalContext e = c163;
        string f = "child";
        string g = "name";
        string h = "ChargeIndicator";
        string i = "ram";
        XFunc[] j = new XFunc[1];
        XFunc[] k = j;
        int l = 0;
        XFunc m;
        if ((jvk != null))
        {
          m = jvk;
        }
        else
        {
          m = new XFunc(jpd.lvq);
          jvk = m;
        }
        k[l] = m;
        b[c] = RT.Axis(d, e, f, g, h, i, j);
        a[1] = RT.Empty();
        return RT.Union(a);
      }
      
      /// <summary>
      /// Predicate used by lvp: the udt:Indicator child equals 'false'.
      /// </summary>
      internal System.Collections.Generic.List<object> lvq(EvalContext c164)
      {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c164), c164, "child", "name", "Indicator", "udt", null), RT.S("false"));
      }
      
      /// <summary>
      /// Selects the ram:ActualAmount children of the current node's parent, i.e.
      /// ../ram:ActualAmount.
      /// </summary>
      internal System.Collections.Generic.List<object> lvr(EvalContext c165)
      {
        return RT.Axis(RT.Axis(RT.Dot(c165), c165, "parent", "kind", "node", "", null), c165, "child", "name", "ActualAmount", "ram", null);
      }
      
      /// <summary>
      /// Calls the zero-argument function true(), so any node this expression is evaluated for
      /// passes unconditionally.
      /// </summary>
      internal System.Collections.Generic.List<object> lvs(EvalContext c166)
      {
        return RT.Call(c166, "true", new System.Collections.Generic.List<object>[0]);
      }
      
      /// <summary>
      /// Same test as lvo: ../ram:Reason or ../ram:ReasonCode must exist.
      /// </summary>
      internal System.Collections.Generic.List<object> lvt(EvalContext c167)
      {
        bool a;
        if ((RT.EBV(RT.Axis(RT.Axis(RT.Dot(c167), c167, "parent", "kind", "node", "", null), c167, "child", "name", "Reason", "ram", null)) == false))
        {
          a = RT.EBV(RT.Axis(RT.Axis(RT.Dot(c167), c167, "parent", "kind", "node", "", null), c167, "child", "name", "ReasonCode", "ram", null));
        }
        else
        {
          a = true;
        }
        return RT.B(a);
      }
      
      /// <summary>
      /// Computes string-length(substring-after(../ram:ActualAmount[1], '.')) &lt;= 2. At most two
      /// digits may follow the first dot. For example, '12.5' gives '5', length 1, true. '12.345'
      /// gives '345', length 3, false. '12' has no dot, so substring-after yields a zero-length
      /// string, 0 &lt;= 2, true.
      /// </summary>
      internal System.Collections.Generic.List<object> lvu(EvalContext c168)
      {
        string a = "<=";
        bool b = false;
        EvalContext c = c168;
        string d = "string-length";
        System.Collections.Generic.List<object>[] e = new System.Collections.Generic.List<object>[1];
        System.Collections.Generic.List<object>[] f = e;
        int g = 0;
        EvalContext h = c168;
        string i = "substring-after";
        System.Collections.Generic.List<object>[] j = new System.Collections.Generic.List<object>[2];
        System.Collections.Generic.List<object>[] k = j;
        int l = 0;
        System.Collections.Generic.List<object> m = RT.Axis(RT.Dot(c168), c168, "parent", "kind", "node", "", null);
        EvalContext n = c168;
        string o = "child";
        string p = "name";
        string q = "ActualAmount";
        string r = "ram";
        XFunc[] s = new XFunc[1];
        XFunc[] t = s;
        int u = 0;
        XFunc v;
        // The lvv predicate, a constant numeric 1, is cached in jvp. As a numeric predicate it
        // keeps only the first ActualAmount child.
        if ((jvp != null))
        {
          v = jvp;
        }
        else
        {
          v = new XFunc(jpd.lvv);
          jvp = v;
        }
        t[u] = v;
        // First argument of substring-after: the parent's ActualAmount children filtered by [1].
        k[l] = RT.Axis(m, n, o, p, q, r, s);
        // Second argument, the separator. Only the text after the first '.' is measured.
        j[1] = RT.S(".");
        f[g] = RT.Call(h, i, j);
        // The function calls are nested by filling e and j: substring-after's result becomes the
        // single argument of string-length, which is then compared with 2.
        return RT.Cmp(a, b, RT.Call(c, d, e), RT.I(2m));
      }
      
      /// <summary>
      /// Numeric predicate value 1, used as a positional [1] filter by lvu.
      /// </summary>
      internal System.Collections.Generic.List<object> lvv(EvalContext c169)
      {
        return RT.I(1m);
      }
      
      /// <summary>
      /// Same two-decimal check as lvu, applied to ../ram:BasisAmount and without a [1] filter.
      /// '100.00' gives '00', length 2, passes. '100.001' gives length 3, fails.
      /// </summary>
      internal System.Collections.Generic.List<object> lvw(EvalContext c170)
      {
        return RT.Cmp("<=", false, RT.Call(c170, "string-length", new System.Collections.Generic.List<object>[] {
                RT.Call(c170, "substring-after", new System.Collections.Generic.List<object>[] {
                    RT.Axis(RT.Axis(RT.Dot(c170), c170, "parent", "kind", "node", "", null), c170, "child", "name", "BasisAmount", "ram", null),
                    RT.S(".")})}), RT.I(2m));
      }
      
      /// <summary>
      /// Context node set for line-level entries whose ram:ChargeIndicator has
      /// udt:Indicator='true', the counterpart of lvm. The predicate is cached in jvs.
      /// </summary>
      internal System.Collections.Generic.List<object> lvx(EvalContext c171)
      {
        System.Collections.Generic.List<object>[] a = new System.Collections.Generic.List<object>[2];
        System.Collections.Generic.List<object>[] b = a;
        int c = 0;
        System.Collections.Generic.List<object> d = RT.Axis(RT.Axis(RT.Axis(RT.Root(c171), c171, "descendant-or-self", "kind", "node", "", null), c171, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c171, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", null);
        EvalContext e = c171;
        string f = "child";
        string g = "name";
        string h = "ChargeIndicator";
        string i = "ram";
        XFunc[] j = new XFunc[1];
        XFunc[] k = j;
        int l = 0;
        XFunc m;
        if ((jvs != null))
        {
          m = jvs;
        }
        else
        {
          m = new XFunc(jpd.lvy);
          jvs = m;
        }
        k[l] = m;
        b[c] = RT.Axis(d, e, f, g, h, i, j);
        a[1] = RT.Empty();
        return RT.Union(a);
      }
      
      /// <summary>
      /// Predicate: the current node's udt:Indicator child equals 'true'.
      /// </summary>
      internal System.Collections.Generic.List<object> lvy(EvalContext c172)
      {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c172), c172, "child", "name", "Indicator", "udt", null), RT.S("true"));
      }
      
      /// <summary>
      /// Selects ../ram:ActualAmount, the same as lvr.
      /// </summary>
      internal System.Collections.Generic.List<object> lvz(EvalContext c173)
      {
        return RT.Axis(RT.Axis(RT.Dot(c173), c173, "parent", "kind", "node", "", null), c173, "child", "name", "ActualAmount", "ram", null);
      }
      
      /// <summary>
      /// Requires ../ram:Reason or ../ram:ReasonCode, the same logic as lvo.
      /// </summary>
      internal System.Collections.Generic.List<object> lwa(EvalContext c174)
      {
        bool a;
        if ((RT.EBV(RT.Axis(RT.Axis(RT.Dot(c174), c174, "parent", "kind", "node", "", null), c174, "child", "name", "Reason", "ram", null)) == false))
        {
          a = RT.EBV(RT.Axis(RT.Axis(RT.Dot(c174), c174, "parent", "kind", "node", "", null), c174, "child", "name", "ReasonCode", "ram", null));
        }
        else
        {
          a = true;
        }
        return RT.B(a);
      }
      
      /// <summary>
      /// Always-true test built from the true() function.
      /// </summary>
      internal System.Collections.Generic.List<object> lwb(EvalContext c175)
      {
        return RT.Call(c175, "true", new System.Collections.Generic.List<object>[0]);
      }
      
      /// <summary>
      /// Same Reason-or-ReasonCode test as lvo.
      /// </summary>
      internal System.Collections.Generic.List<object> lwc(EvalContext c176)
      {
        bool a;
        if ((RT.EBV(RT.Axis(RT.Axis(RT.Dot(c176), c176, "parent", "kind", "node", "", null), c176, "child", "name", "Reason", "ram", null)) == false))
        {
          a = RT.EBV(RT.Axis(RT.Axis(RT.Dot(c176), c176, "parent", "kind", "node", "", null), c176, "child", "name", "ReasonCode", "ram", null));
        }
        else
        {
          a = true;
        }
        return RT.B(a);
      }
      
      /// <summary>
      /// Same two-decimal limit on ../ram:ActualAmount[1] as lvu, with its predicate delegate
      /// cached in jvy instead of jvp.
      /// </summary>
      internal System.Collections.Generic.List<object> lwd(EvalContext c177)
      {
        string a = "<=";
        bool b = false;
        EvalContext c = c177;
        string d = "string-length";
        System.Collections.Generic.List<object>[] e = new System.Collections.Generic.List<object>[1];
        System.Collections.Generic.List<object>[] f = e;
        int g = 0;
        EvalContext h = c177;
        string i = "substring-after";
        System.Collections.Generic.List<object>[] j = new System.Collections.Generic.List<object>[2];
        System.Collections.Generic.List<object>[] k = j;
        int l = 0;
        System.Collections.Generic.List<object> m = RT.Axis(RT.Dot(c177), c177, "parent", "kind", "node", "", null);
        EvalContext n = c177;
        string o = "child";
        string p = "name";
        string q = "ActualAmount";
        string r = "ram";
        XFunc[] s = new XFunc[1];
        XFunc[] t = s;
        int u = 0;
        XFunc v;
        if ((jvy != null))
        {
          v = jvy;
        }
        else
        {
          v = new XFunc(jpd.lwe);
          jvy = v;
        }
        t[u] = v;
        k[l] = RT.Axis(m, n, o, p, q, r, s);
        j[1] = RT.S(".");
        f[g] = RT.Call(h, i, j);
        return RT.Cmp(a, b, RT.Call(c, d, e), RT.I(2m));
      }
      
      /// <summary>
      /// Constant 1 used as the positional predicate in lwd.
      /// </summary>
      internal System.Collections.Generic.List<object> lwe(EvalContext c178)
      {
        return RT.I(1m);
      }
      
      /// <summary>
      /// Same two-decimal limit on ../ram:BasisAmount as lvw.
      /// </summary>
      internal System.Collections.Generic.List<object> lwf(EvalContext c179)
      {
        return RT.Cmp("<=", false, RT.Call(c179, "string-length", new System.Collections.Generic.List<object>[] {
                RT.Call(c179, "substring-after", new System.Collections.Generic.List<object>[] {
                    RT.Axis(RT.Axis(RT.Dot(c179), c179, "parent", "kind", "node", "", null), c179, "child", "name", "BasisAmount", "ram", null),
                    RT.S(".")})}), RT.I(2m));
      }
      
      internal System.Collections.Generic.List<object> lwg(EvalContext c180)
      {
        System.Collections.Generic.List<object>[] a = new System.Collections.Generic.List<object>[2];
        System.Collections.Generic.List<object>[] b = a;
        int c = 0;
        System.Collections.Generic.List<object> d = RT.Axis(RT.Axis(RT.Root(c180), c180, "descendant-or-self", "kind", "node", "", null), c180, "child", "name", "SpecifiedTaxRegistration", "ram", null);
        EvalContext e = c180;
        string f = "child";
        string g = "name";
        string h = "ID";
        string i = "ram";
        XFunc[] j = new XFunc[1];
        XFunc[] k = j;
        int l = 0;
        XFunc m;
        if ((jwb != null))
        {
          m = jwb;
        }
        else
        {
          m = new XFunc(jpd.lwh);
          jwb = m;
        }
        k[l] = m;
        b[c] = RT.Axis(d, e, f, g, h, i, j);
        a[1] = RT.Empty();
        return RT.Union(a);
      }
      
      /// <summary>
      /// Predicate: the unprefixed schemeID attribute equals 'VA'.
      /// </summary>
      internal System.Collections.Generic.List<object> lwh(EvalContext c181)
      {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c181), c181, "attribute", "name", "schemeID", "", null), RT.S("VA"));
      }
      
      /// <summary>
      /// Checks that the first two characters of the current node's string value appear as a whole
      /// token in a space-delimited list of two-character codes. substring(., 1, 2) is 1-based.
      /// 'DE123' gives 'DE', padded to ' DE ', which contains finds in the list.
      /// </summary>
      internal System.Collections.Generic.List<object> lwi(EvalContext c182)
      {
        // The leading and trailing spaces in both strings force whole-token matches. A
        // one-character value 'A' becomes ' A ', which is not found, even though 'A' occurs inside
        // codes such as 'AD'.
        return RT.Call(c182, "contains", new System.Collections.Generic.List<object>[] {
                RT.S(" 1A AD AE AF AG AI AL AM AN AO AQ AR AS AT AU AW AX AZ BA BB BD BE BF BG BH BI BL BJ BM BN BO BQ BR BS BT BV BW BY BZ CA CC CD CF CG CH CI CK CL CM CN CO CR CU CV CW CX CY CZ DE DJ DK DM DO DZ EC EE EG EH EL ER ES ET FI FJ FK FM FO FR GA GB GD GE GF GG GH GI GL GM GN GP GQ GR GS GT GU GW GY HK HM HN HR HT HU ID IE IL IM IN IO IQ IR IS IT JE JM JO JP KE KG KH KI KM KN KP KR KW KY KZ LA LB LC LI LK LR LS LT LU LV LY MA MC MD ME MF MG MH MK ML MM MN MO MP MQ MR MS MT MU MV MW MX MY MZ NA NC NE NF NG NI NL NO NP NR NU NZ OM PA PE PF PG PH PK PL PM PN PR PS PT PW PY QA RE RO RS RU RW SA SB SC SD SE SG SH SI SJ SK SL SM SN SO SR ST SV SX SY SZ TC TD TF TG TH TJ TK TL TM TN TO TR TT TV TW TZ UA UG UM US UY UZ VA VC VE VG VI VN VU WF WS XI YE YT ZA ZM ZW "),
                RT.Call(c182, "concat", new System.Collections.Generic.List<object>[] {
                    RT.S(" "),
                    RT.Call(c182, "substring", new System.Collections.Generic.List<object>[] {
                        RT.Dot(c182),
                        RT.I(1m),
                        RT.I(2m)}),
                    RT.S(" ")})});
      }
      
      /// <summary>
      /// Context node set //ram:SpecifiedTradeAllowanceCharge at any depth. Unlike lvm, it is not
      /// restricted to SpecifiedLineTradeSettlement. The union with an empty sequence leaves that
      /// set unchanged.
      /// </summary>
      internal System.Collections.Generic.List<object> lwj(EvalContext c183)
      {
        return RT.Union(new System.Collections.Generic.List<object>[] {
                RT.Axis(RT.Axis(RT.Root(c183), c183, "descendant-or-self", "kind", "node", "", null), c183, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", null),
                RT.Empty()});
      }
      
      /// <summary>
      /// Selects the current node's ram:ChargeIndicator children.
      /// </summary>
      internal System.Collections.Generic.List<object> lwk(EvalContext c184)
      {
        return RT.Axis(RT.Dot(c184), c184, "child", "name", "ChargeIndicator", "ram", null);
      }
      
      /// <summary>
      /// Context node set
      /// //ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator='false']/ram:CategoryTradeTax[ram:CategoryCode='AE'].
      /// Two filtered steps are chained, each with its own cached predicate (jwg, then jwh).
      /// </summary>
      internal System.Collections.Generic.List<object> lwl(EvalContext c185)
      {
        System.Collections.Generic.List<object>[] a = new System.Collections.Generic.List<object>[2];
        System.Collections.Generic.List<object>[] b = a;
        int c = 0;
        System.Collections.Generic.List<object> d = RT.Axis(RT.Root(c185), c185, "descendant-or-self", "kind", "node", "", null);
        EvalContext e = c185;
        string f = "child";
        string g = "name";
        string h = "SpecifiedTradeAllowanceCharge";
        string i = "ram";
        XFunc[] j = new XFunc[1];
        XFunc[] k = j;
        int l = 0;
        XFunc m;
        if ((jwg != null))
        {
          m = jwg;
        }
        else
        {
          m = new XFunc(jpd.lwm);
          jwg = m;
        }
        k[l] = m;
        // n holds only the SpecifiedTradeAllowanceCharge elements that passed lwm. It becomes the
        // input of the CategoryTradeTax step.
        System.Collections.Generic.List<object> n = RT.Axis(d, e, f, g, h, i, j);
        EvalContext o = c185;
        string p = "child";
        string q = "name";
        string r = "CategoryTradeTax";
        string s = "ram";
        XFunc[] t = new XFunc[1];
        XFunc[] u = t;
        int v = 0;
        XFunc w;
        if ((jwh != null))
        {
          w = jwh;
        }
        else
        {
          w = new XFunc(jpd.lwn);
          jwh = w;
        }
        u[v] = w;
        // The CategoryTradeTax children of n, filtered by lwn. The union with the empty a[1]
        // returns exactly this set.
        b[c] = RT.Axis(n, o, p, q, r, s, t);
        a[1] = RT.Empty();
        return RT.Union(a);
      }
      
      /// <summary>
      /// Predicate on an allowance/charge element: ram:ChargeIndicator/udt:Indicator equals
      /// 'false'.
      /// </summary>
      internal System.Collections.Generic.List<object> lwm(EvalContext c186)
      {
        return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c186), c186, "child", "name", "ChargeIndicator", "ram", null), c186, "child", "name", "Indicator", "udt", null), RT.S("false"));
      }
      
      /// <summary>
      /// Predicate: the ram:CategoryCode child equals 'AE'.
      /// </summary>
      internal System.Collections.Generic.List<object> lwn(EvalContext c187)
      {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c187), c187, "child", "name", "CategoryCode", "ram", null), RT.S("AE"));
      }
      
      internal System.Collections.Generic.List<object> lwo(EvalContext c188)
      {
        // Seller registrations found anywhere in the tree through descendant-or-self. The ID step
        // under them is filtered by lwp.
        System.Collections.Generic.List<object> a = RT.Axis(RT.Axis(RT.Axis(RT.Root(c188), c188, "descendant-or-self", "kind", "node", "", null), c188, "child", "name", "SellerTradeParty", "ram", null), c188, "child", "name", "SpecifiedTaxRegistration", "ram", null);
        EvalContext b = c188;
        string c = "child";
        string d = "name";
        string e = "ID";
        string f = "ram";
        XFunc[] g = new XFunc[1];
        XFunc[] h = g;
        int i = 0;
        XFunc j;
        if ((jwj != null))
        {
          j = jwj;
        }
        else
        {
          j = new XFunc(jpd.lwp);
          jwj = j;
        }
        h[i] = j;
        bool u;
        // Seller side of the first or. The tax representative's VA registration is searched only
        // when no qualifying seller ID exists.
        if ((RT.EBV(RT.Axis(a, b, c, d, e, f, g)) == false))
        {
          // Path to the seller tax representative's registrations. Its ID step uses the lwq
          // predicate, which accepts 'VA' only, not 'FC'.
          System.Collections.Generic.List<object> k = RT.Axis(RT.Axis(RT.Axis(RT.Root(c188), c188, "descendant-or-self", "kind", "node", "", null), c188, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c188, "child", "name", "SpecifiedTaxRegistration", "ram", null);
          EvalContext l = c188;
          string m = "child";
          string n = "name";
          string o = "ID";
          string p = "ram";
          XFunc[] q = new XFunc[1];
          XFunc[] r = q;
          int s = 0;
          XFunc t;
          if ((jwk != null))
          {
            t = jwk;
          }
          else
          {
            t = new XFunc(jpd.lwq);
            jwk = t;
          }
          r[s] = t;
          u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
        }
        else
        {
          u = true;
        }
        bool ax;
        // Left operand of the and. When neither seller nor tax representative has a qualifying ID,
        // the buyer paths are never evaluated and the result is false.
        if ((RT.EBV(RT.B(u)) == true))
        {
          System.Collections.Generic.List<object> v = RT.Axis(RT.Axis(RT.Axis(RT.Root(c188), c188, "descendant-or-self", "kind", "node", "", null), c188, "child", "name", "BuyerTradeParty", "ram", null), c188, "child", "name", "SpecifiedTaxRegistration", "ram", null);
          EvalContext w = c188;
          string x = "child";
          string y = "name";
          string z = "ID";
          string ac = "ram";
          XFunc[] ae = new XFunc[1];
          XFunc[] ag = ae;
          int ar = 0;
          XFunc @as;
          if ((jwl != null))
          {
            @as = jwl;
          }
          else
          {
            @as = new XFunc(jpd.lwr);
            jwl = @as;
          }
          ag[ar] = @as;
          bool at;
          // Buyer side. A buyer VAT registration with schemeID 'VA' is tried first, and the
          // legal-organization ID only if it is absent.
          if ((RT.EBV(RT.Axis(v, w, x, y, z, ac, ae)) == false))
          {
            // Any ram:ID under the buyer's SpecifiedLegalOrganization counts here. No schemeID
            // filter is applied on this path.
            at = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c188), c188, "descendant-or-self", "kind", "node", "", null), c188, "child", "name", "BuyerTradeParty", "ram", null), c188, "child", "name", "SpecifiedLegalOrganization", "ram", null), c188, "child", "name", "ID", "ram", null));
          }
          else
          {
            at = true;
          }
          ax = RT.EBV(RT.B(at));
        }
        else
        {
          // The and fails as soon as the seller side is false.
          ax = false;
        }
        return RT.B(ax);
      }
      
      /// <summary>
      /// Predicate: schemeID equals 'VA' or 'FC'. It compares against a two-item sequence, and
      /// under general-comparison semantics a match with either item is enough.
      /// </summary>
      internal System.Collections.Generic.List<object> lwp(EvalContext c189)
      {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c189), c189, "attribute", "name", "schemeID", "", null), RT.Seq(new System.Collections.Generic.List<object>[] {
                RT.S("VA"),
                RT.S("FC")}));
      }
      
      /// <summary>
      /// Predicate for the seller tax representative's ID: schemeID equals 'VA'.
      /// </summary>
      internal System.Collections.Generic.List<object> lwq(EvalContext c190)
      {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c190), c190, "attribute", "name", "schemeID", "", null), RT.S("VA"));
      }
      
      /// <summary>
      /// Predicate for the buyer's registration ID: schemeID equals 'VA'.
      /// </summary>
      internal System.Collections.Generic.List<object> lwr(EvalContext c191)
      {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c191), c191, "attribute", "name", "schemeID", "", null), RT.S("VA"));
      }
      
      /// <summary>
      /// Test: the ram:RateApplicablePercent child equals the number 0, compared numerically.
      /// </summary>
      internal System.Collections.Generic.List<object> lws(EvalContext c192)
      {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c192), c192, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
      }
      
      /// <summary>
      /// Same shape as lwl, but it selects CategoryTradeTax elements with CategoryCode 'E' under
      /// allowances whose ChargeIndicator is 'false'. The predicates are cached in jwo and jwp.
      /// </summary>
      internal System.Collections.Generic.List<object> lwt(EvalContext c193)
      {
        System.Collections.Generic.List<object>[] a = new System.Collections.Generic.List<object>[2];
        System.Collections.Generic.List<object>[] b = a;
        int c = 0;
        System.Collections.Generic.List<object> d = RT.Axis(RT.Root(c193), c193, "descendant-or-self", "kind", "node", "", null);
        EvalContext e = c193;
        string f = "child";
        string g = "name";
        string h = "SpecifiedTradeAllowanceCharge";
        string i = "ram";
        XFunc[] j = new XFunc[1];
        XFunc[] k = j;
        int l = 0;
        XFunc m;
        if ((jwo != null))
        {
          m = jwo;
        }
        else
        {
          m = new XFunc(jpd.lwu);
          jwo = m;
        }
        k[l] = m;
        System.Collections.Generic.List<object> n = RT.Axis(d, e, f, g, h, i, j);
        EvalContext o = c193;
        string p = "child";
        string q = "name";
        string r = "CategoryTradeTax";
        string s = "ram";
        XFunc[] t = new XFunc[1];
        XFunc[] u = t;
        int v = 0;
        XFunc w;
        if ((jwp != null))
        {
          w = jwp;
        }
        else
        {
          w = new XFunc(jpd.lwv);
          jwp = w;
        }
        u[v] = w;
        b[c] = RT.Axis(n, o, p, q, r, s, t);
        a[1] = RT.Empty();
        return RT.Union(a);
      }
      
      /// <summary>
      /// Predicate: ram:ChargeIndicator/udt:Indicator equals 'false', the same as lwm.
      /// </summary>
      internal System.Collections.Generic.List<object> lwu(EvalContext c194)
      {
        return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c194), c194, "child", "name", "ChargeIndicator", "ram", null), c194, "child", "name", "Indicator", "udt", null), RT.S("false"));
      }
      
      /// <summary>
      /// Predicate: the ram:CategoryCode child equals 'E'.
      /// </summary>
      internal System.Collections.Generic.List<object> lwv(EvalContext c195)
      {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c195), c195, "child", "name", "CategoryCode", "ram", null), RT.S("E"));
      }
      
      /// <summary>
      /// The seller half of lwo alone: a seller ID with schemeID 'VA' or 'FC', or a tax
      /// representative ID with schemeID 'VA'. No buyer condition is involved.
      /// </summary>
      internal System.Collections.Generic.List<object> lww(EvalContext c196)
      {
        // Unlike lwo, this path is anchored at the root element rsm:CrossIndustryInvoice and walks
        // fixed child steps through ApplicableHeaderTradeAgreement. A SellerTradeParty anywhere
        // else in the tree is not matched.
        System.Collections.Generic.List<object> a = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c196), c196, "child", "name", "CrossIndustryInvoice", "rsm", null), c196, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c196, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c196, "child", "name", "SellerTradeParty", "ram", null), c196, "child", "name", "SpecifiedTaxRegistration", "ram", null);
        EvalContext b = c196;
        string c = "child";
        string d = "name";
        string e = "ID";
        string f = "ram";
        XFunc[] g = new XFunc[1];
        XFunc[] h = g;
        int i = 0;
        XFunc j;
        if ((jwr != null))
        {
          j = jwr;
        }
        else
        {
          j = new XFunc(jpd.lwx);
          jwr = j;
        }
        h[i] = j;
        bool u;
        // The tax representative path is evaluated only when no seller ID passes lwx. If the
        // seller ID passes, u is true immediately.
        if ((RT.EBV(RT.Axis(a, b, c, d, e, f, g)) == false))
        {
          System.Collections.Generic.List<object> k = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c196), c196, "child", "name", "CrossIndustryInvoice", "rsm", null), c196, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c196, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c196, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c196, "child", "name", "SpecifiedTaxRegistration", "ram", null);
          EvalContext l = c196;
          string m = "child";
          string n = "name";
          string o = "ID";
          string p = "ram";
          XFunc[] q = new XFunc[1];
          XFunc[] r = q;
          int s = 0;
          XFunc t;
          if ((jws != null))
          {
            t = jws;
          }
          else
          {
            t = new XFunc(jpd.lwy);
            jws = t;
          }
          r[s] = t;
          u = RT.EBV(RT.Axis(k, l, m, n, o, p, q));
        }
        else
        {
          u = true;
        }
        return RT.B(u);
      }
      
      /// <summary>
      /// Predicate: schemeID equals 'VA' or 'FC', as in lwp.
      /// </summary>
      internal System.Collections.Generic.List<object> lwx(EvalContext c197)
      {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c197), c197, "attribute", "name", "schemeID", "", null), RT.Seq(new System.Collections.Generic.List<object>[] {
                RT.S("VA"),
                RT.S("FC")}));
      }
      
      /// <summary>
      /// Predicate: schemeID equals 'VA', applied to the tax representative's ID in lww.
      /// </summary>
      internal System.Collections.Generic.List<object> lwy(EvalContext c198)
      {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c198), c198, "attribute", "name", "schemeID", "", null), RT.S("VA"));
      }
      
      /// <summary>
      /// Test: ram:RateApplicablePercent equals 0, the same as lws.
      /// </summary>
      internal System.Collections.Generic.List<object> lwz(EvalContext c199)
      {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c199), c199, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
      }
    }
  }
}
