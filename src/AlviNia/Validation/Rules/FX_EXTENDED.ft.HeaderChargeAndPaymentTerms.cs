/*
 * Evaluates XPath-style selections and checks over a cross-industry invoice, covering header
 * allowance/charge tax details, reason codes and payment terms, with each method taking an
 * EvalContext and returning a sequence as a List<object>. Selectors walk from the root through
 * CrossIndustryInvoice, SupplyChainTradeTransaction and ApplicableHeaderTradeSettlement, and
 * narrow SpecifiedTradeAllowanceCharge entries with predicate methods that keep only those whose
 * ChargeIndicator/Indicator equals "true". Those predicates are wrapped in XFunc delegates built
 * from ft.nps the first time a selector runs and are kept in static fields of ft for later calls.
 * Code-list checks take a context variable and, unless it is empty, look its value up in a
 * numbered cl element of FACTUR-X_EXTENDED_codedb.xml. The remaining methods return attributes of
 * the current node, a constant true, or whether a child element occurs at most once.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules {
  internal partial class FX_EXTENDED : CompiledRuleSet {
    internal sealed partial class ft {
      /// <summary>
      /// True when the current node's value attribute equals variable codeValue24; with "=" a match
      /// against any item is enough, so a missing attribute gives an empty left side and the result
      /// is false.
      /// </summary>
      internal List<object> zqw(EvalContext context) {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue24"));
      }

      /// <summary>
      /// Selects DueDateTypeCode under CategoryTradeTax of every header allowance/charge that
      /// passes zqy, i.e. the nodes a rule is checked against, in context of the whole document
      /// rather than the current node.
      /// </summary>
      internal List<object> zqx(EvalContext context) {
        List<object>[] results = new List<object>[2];
        // Absolute path from RT.Root, so the result does not depend on where the context currently
        // sits; if any step finds nothing, every later step yields an empty sequence.
        List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);

        XFunc[] filter = new XFunc[1];
        // The delegate is created once and cached in a static field, so repeated evaluations reuse
        // the same XFunc instead of allocating one per call.
        if (ft.sud == null) {
          ft.sud = new XFunc(ft.nps.zqy);
        }
        filter[0] = ft.sud;

        // The filter applies only at the SpecifiedTradeAllowanceCharge step; CategoryTradeTax and
        // DueDateTypeCode steps take no predicate (null), so all of those children under a kept
        // charge are returned.
        results[0] = RT.Axis(RT.Axis(RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", filter), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "DueDateTypeCode", "ram", null);
        // The second union member is always empty, so the union returns just the nodes selected
        // above.
        results[1] = RT.Empty();
        return RT.Union(results);
      }

      /// <summary>
      /// Predicate for zqx: reads ChargeIndicator/Indicator of the current charge and compares it
      /// with the string "true"; a charge with Indicator "false", or with no Indicator at all
      /// (empty sequence), is dropped.
      /// </summary>
      internal List<object> zqy(EvalContext context) {
        return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
      }

      /// <summary>
      /// Calls the true() function, so this check holds for any node it is applied to.
      /// </summary>
      internal List<object> zqz(EvalContext context) {
        return RT.Call(context, "true", new List<object>[0]);
      }

      /// <summary>
      /// Same walk and charge filter as zqx, but ends at ExemptionReasonCode under
      /// CategoryTradeTax; the predicate comes from zrb and is cached in ft.sug.
      /// </summary>
      internal List<object> zra(EvalContext context) {
        List<object>[] results = new List<object>[2];
        List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);

        XFunc[] filter = new XFunc[1];
        if (ft.sug == null) {
          ft.sug = new XFunc(ft.nps.zrb);
        }
        filter[0] = ft.sug;

        results[0] = RT.Axis(RT.Axis(RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", filter), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null);
        results[1] = RT.Empty();
        return RT.Union(results);
      }

      /// <summary>
      /// Predicate identical to zqy, kept separately so zra has its own cached delegate.
      /// </summary>
      internal List<object> zrb(EvalContext context) {
        return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
      }

      /// <summary>
      /// Returns the context item unchanged, i.e. the node currently being checked.
      /// </summary>
      internal List<object> zrc(EvalContext context) {
        return RT.Dot(context);
      }

      /// <summary>
      /// Code-list check for variable codeValue25: the result is true when the value is empty or
      /// when cl element 25 in the code database holds an enumeration whose value attribute equals
      /// it.
      /// </summary>
      internal List<object> zrd(EvalContext context) {
        bool valid;
        // string-length of an empty value is 0, which takes the else branch; only non-empty values
        // cause the database file to be loaded and searched.
        if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]{RT.Var(context, "codeValue25")}), RT.I(0m))))
        {
          // Loads the code database through document(), passes it through RT.Filter with no
          // predicates, then steps to its codedb child.
          List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null);

          XFunc[] filter = new XFunc[1];
          if (ft.suj == null) {
            ft.suj = new XFunc(ft.nps.zre);
          }
          filter[0] = ft.suj;

          // zre keeps only cl elements whose id attribute equals 25, so only that one list is
          // searched.
          List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", filter);

          XFunc[] filter2 = new XFunc[1];
          if (ft.suk == null) {
            ft.suk = new XFunc(ft.nps.zrf);
          }
          filter2[0] = ft.suk;

          // Effective boolean value of the enumeration selection: any matching enumeration makes
          // it true, none makes it false. For example codeValue25 "X" with an enumeration
          // value="X" under cl id 25 gives true; if "X" appears only under a different cl, the
          // result is false.
          valid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", filter2));
        } else {
          // An empty value is treated as passing, so this check never rejects a missing code;
          // another rule has to require presence.
          valid = true;
        }

        return RT.B(valid);
      }

      /// <summary>
      /// Predicate on cl elements: id attribute compared with the number 25.
      /// </summary>
      internal List<object> zre(EvalContext context) {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(25M));
      }

      /// <summary>
      /// Predicate on enumeration elements: value attribute compared with variable codeValue25.
      /// </summary>
      internal List<object> zrf(EvalContext context) {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue25"));
      }

      /// <summary>
      /// Returns the current node's listID attribute, or an empty sequence when it has none.
      /// </summary>
      internal List<object> zrg(EvalContext context) {
        return RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null);
      }

      /// <summary>
      /// Returns the current node's listVersionID attribute, or an empty sequence when it has none.
      /// </summary>
      internal List<object> zrh(EvalContext context) {
        return RT.Axis(RT.Dot(context), context, "attribute", "name", "listVersionID", "", null);
      }

      /// <summary>
      /// Selects LineTotalBasisAmount under CategoryTradeTax of header charges whose Indicator is
      /// "true"; the predicate is zrj, cached in ft.sup.
      /// </summary>
      internal List<object> zri(EvalContext context) {
        List<object>[] results = new List<object>[2];
        List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);

        XFunc[] filter = new XFunc[1];
        if (ft.sup == null) {
          ft.sup = new XFunc(ft.nps.zrj);
        }
        filter[0] = ft.sup;

        results[0] = RT.Axis(RT.Axis(RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", filter), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "LineTotalBasisAmount", "ram", null);
        results[1] = RT.Empty();
        return RT.Union(results);
      }

      /// <summary>
      /// Predicate identical to zqy, read from ChargeIndicator/Indicator of the current charge.
      /// </summary>
      internal List<object> zrj(EvalContext context) {
        return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
      }

      /// <summary>
      /// Unconditional true() result.
      /// </summary>
      internal List<object> zrk(EvalContext context) {
        return RT.Call(context, "true", new List<object>[0]);
      }

      /// <summary>
      /// Selects TaxPointDate under CategoryTradeTax of header charges whose Indicator is "true",
      /// using zrm cached in ft.sus.
      /// </summary>
      internal List<object> zrl(EvalContext context) {
        List<object>[] results = new List<object>[2];
        List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);

        XFunc[] filter = new XFunc[1];
        if (ft.sus == null) {
          ft.sus = new XFunc(ft.nps.zrm);
        }
        filter[0] = ft.sus;

        results[0] = RT.Axis(RT.Axis(RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", filter), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "TaxPointDate", "ram", null);
        results[1] = RT.Empty();
        return RT.Union(results);
      }

      internal List<object> zrm(EvalContext context) {
        return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
      }

      /// <summary>
      /// Unconditional true() result.
      /// </summary>
      internal List<object> zrn(EvalContext context) {
        return RT.Call(context, "true", new List<object>[0]);
      }

      /// <summary>
      /// Selects TypeCode under CategoryTradeTax of header charges whose Indicator is "true", using
      /// zrp cached in ft.suv.
      /// </summary>
      internal List<object> zro(EvalContext context) {
        List<object>[] results = new List<object>[2];
        List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);

        XFunc[] filter = new XFunc[1];
        if (ft.suv == null) {
          ft.suv = new XFunc(ft.nps.zrp);
        }
        filter[0] = ft.suv;

        results[0] = RT.Axis(RT.Axis(RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", filter), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "TypeCode", "ram", null);
        results[1] = RT.Empty();
        return RT.Union(results);
      }

      internal List<object> zrp(EvalContext context) {
        return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
      }

      /// <summary>
      /// Returns the current context item unchanged.
      /// </summary>
      internal List<object> zrq(EvalContext context) {
        return RT.Dot(context);
      }

      /// <summary>
      /// Same code-list check as zrd, but for variable codeValue26 against cl id 26, with its
      /// delegates cached in ft.suy and ft.suz; an empty value again counts as valid.
      /// </summary>
      internal List<object> zrr(EvalContext context) {
        bool valid;
        if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]{RT.Var(context, "codeValue26")}), RT.I(0m))))
        {
          List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null);

          XFunc[] filter = new XFunc[1];
          if (ft.suy == null) {
            ft.suy = new XFunc(ft.nps.zrs);
          }
          filter[0] = ft.suy;

          List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", filter);

          XFunc[] filter2 = new XFunc[1];
          if (ft.suz == null) {
            ft.suz = new XFunc(ft.nps.zrt);
          }
          filter2[0] = ft.suz;

          valid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", filter2));
        } else {
          valid = true;
        }

        return RT.B(valid);
      }

      /// <summary>
      /// Predicate on cl elements: id attribute compared with the number 26.
      /// </summary>
      internal List<object> zrs(EvalContext context) {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(26M));
      }

      /// <summary>
      /// Predicate on enumeration elements: value attribute compared with variable codeValue26.
      /// </summary>
      internal List<object> zrt(EvalContext context) {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue26"));
      }

      /// <summary>
      /// Selects ReasonCode children of header charges (Indicator "true") that carry a listID
      /// attribute whose value is not "5153", as decided by zrw.
      /// </summary>
      internal List<object> zru(EvalContext context) {
        List<object>[] results = new List<object>[2];
        List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);

        XFunc[] filter = new XFunc[1];
        if (ft.svb == null) {
          ft.svb = new XFunc(ft.nps.zrv);
        }
        filter[0] = ft.svb;

        // First stage: keep only charges whose Indicator is "true", via zrv cached in ft.svb.
        List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", filter);

        XFunc[] filter2 = new XFunc[1];
        if (ft.svc == null) {
          ft.svc = new XFunc(ft.nps.zrw);
        }
        filter2[0] = ft.svc;

        // Second stage filters the ReasonCode elements themselves, not the charges, so a charge
        // with several ReasonCodes can contribute some of them and not others.
        results[0] = RT.Axis(charges, context, "child", "name", "ReasonCode", "ram", filter2);
        results[1] = RT.Empty();
        return RT.Union(results);
      }

      internal List<object> zrv(EvalContext context) {
        return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
      }

      /// <summary>
      /// Predicate on a ReasonCode: true only when a listID attribute is present and it is not
      /// "5153". For listID="ABC" the result is true; for listID="5153" it is false; with no listID
      /// it is false.
      /// </summary>
      internal List<object> zrw(EvalContext context) {
        bool matches;
        // not(not(@listID)) converts the attribute selection into a presence test: it is true
        // exactly when the attribute exists.
        if (RT.EBV(RT.Call(context, "not", new List<object>[]{RT.Call(context, "not", new List<object>[]{RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null)})})))
        {
          matches = RT.EBV(RT.Call(context, "not", new List<object>[]{RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null), RT.S("5153"))}));
        }
        else
        {
          // Without a listID there is nothing to compare, so the node is rejected instead of
          // counting as "not 5153".
          matches = false;
        }

        return RT.B(matches);
      }

      /// <summary>
      /// Unconditional true() result.
      /// </summary>
      internal List<object> zrx(EvalContext context) {
        return RT.Call(context, "true", new List<object>[0]);
      }

      /// <summary>
      /// Selects ReasonCode children of header charges (Indicator "true") whose listID equals
      /// "5153"; zry, zru and zsf split a charge's ReasonCodes into listID "5153", any other
      /// listID, and no listID.
      /// </summary>
      internal List<object> zry(EvalContext context) {
        List<object>[] results = new List<object>[2];
        List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);

        XFunc[] filter = new XFunc[1];
        if (ft.svf == null) {
          ft.svf = new XFunc(ft.nps.zrz);
        }
        filter[0] = ft.svf;

        List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", filter);

        XFunc[] filter2 = new XFunc[1];
        if (ft.svg == null) {
          ft.svg = new XFunc(ft.nps.zsa);
        }
        filter2[0] = ft.svg;

        results[0] = RT.Axis(charges, context, "child", "name", "ReasonCode", "ram", filter2);
        results[1] = RT.Empty();
        return RT.Union(results);
      }

      internal List<object> zrz(EvalContext context) {
        return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
      }

      /// <summary>
      /// Predicate on a ReasonCode: listID attribute equals the string "5153"; a missing attribute
      /// yields false.
      /// </summary>
      internal List<object> zsa(EvalContext context) {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null), RT.S("5153"));
      }

      /// <summary>
      /// Returns the current context item unchanged.
      /// </summary>
      internal List<object> zsb(EvalContext context) {
        return RT.Dot(context);
      }

      /// <summary>
      /// Code-list check for variable codeValue47 against cl id 47, built like zrd, with delegates
      /// cached in ft.svj and ft.svk; an empty value counts as valid.
      /// </summary>
      internal List<object> zsc(EvalContext context) {
        bool valid;
        if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]{RT.Var(context, "codeValue47")}), RT.I(0m))))
        {
          List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null);

          XFunc[] filter = new XFunc[1];
          if (ft.svj == null) {
            ft.svj = new XFunc(ft.nps.zsd);
          }
          filter[0] = ft.svj;

          List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", filter);

          XFunc[] filter2 = new XFunc[1];
          if (ft.svk == null) {
            ft.svk = new XFunc(ft.nps.zse);
          }
          filter2[0] = ft.svk;

          valid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", filter2));
        } else {
          valid = true;
        }

        return RT.B(valid);
      }

      /// <summary>
      /// Predicate on cl elements: id attribute compared with the number 47.
      /// </summary>
      internal List<object> zsd(EvalContext context) {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(47M));
      }

      /// <summary>
      /// Predicate on enumeration elements: value attribute compared with variable codeValue47.
      /// </summary>
      internal List<object> zse(EvalContext context) {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue47"));
      }

      /// <summary>
      /// Selects ReasonCode children of header charges (Indicator "true") that have no listID
      /// attribute, using zsh as the second-stage filter.
      /// </summary>
      internal List<object> zsf(EvalContext context) {
        List<object>[] results = new List<object>[2];
        List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);

        XFunc[] filter = new XFunc[1];
        if (ft.svm == null) {
          ft.svm = new XFunc(ft.nps.zsg);
        }
        filter[0] = ft.svm;

        List<object> charges = RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", filter);

        XFunc[] filter2 = new XFunc[1];
        if (ft.svn == null) {
          ft.svn = new XFunc(ft.nps.zsh);
        }
        filter2[0] = ft.svn;

        results[0] = RT.Axis(charges, context, "child", "name", "ReasonCode", "ram", filter2);
        results[1] = RT.Empty();
        return RT.Union(results);
      }

      internal List<object> zsg(EvalContext context) {
        return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
      }

      /// <summary>
      /// not() of the attribute selection: true when the ReasonCode has no listID attribute at all.
      /// </summary>
      internal List<object> zsh(EvalContext context) {
        return RT.Call(context, "not", new List<object>[]{RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null)});
      }

      /// <summary>
      /// Returns the current context item unchanged.
      /// </summary>
      internal List<object> zsi(EvalContext context) {
        return RT.Dot(context);
      }

      /// <summary>
      /// Code-list check for variable codeValue46 against cl id 46, built like zrd, with delegates
      /// cached in ft.svq and ft.svr; an empty value counts as valid.
      /// </summary>
      internal List<object> zsj(EvalContext context) {
        bool valid;
        if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]{RT.Var(context, "codeValue46")}), RT.I(0m))))
        {
          List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null);

          XFunc[] filter = new XFunc[1];
          if (ft.svq == null) {
            ft.svq = new XFunc(ft.nps.zsk);
          }
          filter[0] = ft.svq;

          List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", filter);

          XFunc[] filter2 = new XFunc[1];
          if (ft.svr == null) {
            ft.svr = new XFunc(ft.nps.zsl);
          }
          filter2[0] = ft.svr;

          valid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", filter2));
        } else {
          valid = true;
        }

        return RT.B(valid);
      }

      /// <summary>
      /// Predicate on cl elements: id attribute compared with the number 46.
      /// </summary>
      internal List<object> zsk(EvalContext context) {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(46M));
      }

      /// <summary>
      /// Predicate on enumeration elements: value attribute compared with variable codeValue46.
      /// </summary>
      internal List<object> zsl(EvalContext context) {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue46"));
      }

      /// <summary>
      /// Returns the current node's listID attribute, or an empty sequence when absent.
      /// </summary>
      internal List<object> zsm(EvalContext context) {
        return RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null);
      }

      /// <summary>
      /// Selects every SpecifiedTradePaymentTerms under the header settlement, with no filter; the
      /// union with an empty sequence returns them as selected.
      /// </summary>
      internal List<object> zsn(EvalContext context) {
        return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), RT.Empty()});
      }

      /// <summary>
      /// Cardinality check run on a payment-terms node: count of Description children must be at
      /// most 1. Zero or one passes; two Description elements give false.
      /// </summary>
      internal List<object> zso(EvalContext context) {
        return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "Description", "ram", null)}), RT.I(1M));
      }

      /// <summary>
      /// Same at-most-one check for DirectDebitMandateID children of the current node.
      /// </summary>
      internal List<object> zsp(EvalContext context) {
        return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "DirectDebitMandateID", "ram", null)}), RT.I(1M));
      }

      /// <summary>
      /// Same at-most-one check for PartialPaymentAmount children of the current node.
      /// </summary>
      internal List<object> zsq(EvalContext context) {
        return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "PartialPaymentAmount", "ram", null)}), RT.I(1M));
      }

      /// <summary>
      /// Same at-most-one check for PayeeTradeParty children of the current node.
      /// </summary>
      internal List<object> zsr(EvalContext context) {
        return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "PayeeTradeParty", "ram", null)}), RT.I(1M));
      }

      /// <summary>
      /// Selects ActualDiscountAmount under ApplicableTradePaymentDiscountTerms of every header
      /// payment-terms entry, with no filter at any step.
      /// </summary>
      internal List<object> zss(EvalContext context) {
        return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), context, "child", "name", "ApplicableTradePaymentDiscountTerms", "ram", null), context, "child", "name", "ActualDiscountAmount", "ram", null), RT.Empty()});
      }

      /// <summary>
      /// Returns the currencyID attribute of the current node, empty when the attribute is absent.
      /// </summary>
      internal List<object> zst(EvalContext context) {
        return RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null);
      }
    }
  }
}
