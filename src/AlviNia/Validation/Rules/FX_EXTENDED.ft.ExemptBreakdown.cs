/*
 * Evaluates a compiled check over the exempt VAT tax breakdowns in an invoice XML tree. uto
 * selects the rule's context nodes. utr then starts a chain of nested for-bindings: each method
 * binds one variable and hands control to the next through a cached XFunc, so later methods can
 * read $rate, $exempReasonText, $exempReasonCode, $basisAmount and the summed amounts by name. The
 * sums start from the document root and match entries to the current breakdown by rate and,
 * outside the "ini" variants, by exemption reason code and text. utn then tests the bound amounts
 * against each other within a tolerance that grows with the item counts.
 */
using System;
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
  internal partial class FX_EXTENDED : CompiledRuleSet
  {
    internal sealed partial class ft
    {
      internal List<object> utn(EvalContext c123)
      {
        return RT.Cmp("<=", true, RT.Call(c123, "abs", new List<object>[] { RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(c123, "basisAmount"), RT.Var(c123, "calculatedAmountBT131")), RT.Var(c123, "allowancesAmountBT92")), RT.Var(c123, "chargesAmountBT99")), RT.Var(c123, "logisticChargeAmount")) }), RT.Arith("*", RT.D(0.01m), RT.Arith("+", RT.Arith("+", RT.Var(c123, "nbLineItems"), RT.Var(c123, "nbAllowancesOrCharges")), RT.Var(c123, "nblogisticCharge"))));
      }
      /// <summary>
      /// Selects every ApplicableHeaderTradeSettlement anywhere in the tree, takes its
      /// ApplicableTradeTax children that pass both predicates, and unions them with an empty
      /// sequence.
      /// </summary>
      internal List<object> uto(EvalContext c143)
      {
        List<Object>[] f = new List<Object>[2];
        int i0 = 0;
        // Both predicates, utp then utq, must hold for a tax node to be kept. Each delegate field
        // is created on first use and reused on later evaluations.
        f[i0] = RT.Axis(RT.Axis(RT.Axis(RT.Root(c143), c143, "descendant-or-self", "kind", "node", "", null), c143, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c143, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { nvg ?? (nvg = new XFunc(nps.utp)), nvh ?? (nvh = new XFunc(nps.utq)) });
        int i1 = 1;
        f[i1] = RT.Empty();
        return RT.Union(f);
      }
      internal List<object> utp(EvalContext c144)
      {
        return RT.Cmp("=", false, RT.Axis(RT.Dot(c144), c144, "child", "name", "CategoryCode", "ram", null), RT.S("E"));
      }
      /// <summary>
      /// upper-case lets "vat" or "Vat" qualify as well as "VAT".
      /// </summary>
      internal List<object> utq(EvalContext c145)
      {
        return RT.Cmp("=", false, RT.Call(c145, "upper-case", new List<object>[] { RT.Axis(RT.Dot(c145), c145, "child", "name", "TypeCode", "ram", null) }), RT.S("VAT"));
      }
      /// <summary>
      /// Runs with a selected tax node as context. It converts RateApplicablePercent to xs:decimal
      /// so that later rate tests compare numbers, not text; "20" and "20.00" both become 20.
      /// </summary>
      internal List<object> utr(EvalContext c146)
      {
        List<object> rate = RT.Call(c146, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c146), c146, "child", "name", "RateApplicablePercent", "ram", null) });
        return RT.ForEach(c146, "rate", rate, nxm ?? (nxm = new XFunc(nps.uts)));
      }
      /// <summary>
      /// normalize-space trims and collapses inner whitespace, so " Exempt  goods " binds as
      /// "Exempt goods". utx and uug normalize the line and allowance reasons the same way before
      /// comparing against this value.
      /// </summary>
      internal List<object> uts(EvalContext c147)
      {
        List<object> reasonText = RT.Call(c147, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(c147), c147, "child", "name", "ExemptionReason", "ram", null) });
        return RT.ForEach(c147, "exempReasonText", reasonText, nxl ?? (nxl = new XFunc(nps.utt)));
      }
      internal List<object> utt(EvalContext c148)
      {
        List<object> reasonCode = RT.Call(c148, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(c148), c148, "child", "name", "ExemptionReasonCode", "ram", null) });
        return RT.ForEach(c148, "exempReasonCode", reasonCode, nxk ?? (nxk = new XFunc(nps.utu)));
      }
      /// <summary>
      /// Binds the breakdown's own BasisAmount as a decimal; utn later checks this figure against
      /// the sums bound below.
      /// </summary>
      internal List<object> utu(EvalContext c149)
      {
        List<object> basisAmount = RT.Call(c149, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c149), c149, "child", "name", "BasisAmount", "ram", null) });
        return RT.ForEach(c149, "basisAmount", basisAmount, nxj ?? (nxj = new XFunc(nps.utv)));
      }
      /// <summary>
      /// Computes calculatedAmountBT131 as the sum of LineTotalAmount over line items kept by utw
      /// whose line settlement passes utx. The sum is rounded to two decimals.
      /// </summary>
      internal List<object> utv(EvalContext c150)
      {
        // The path starts at the document root, so every line item in the invoice is considered,
        // not only those under the current tax node.
        List<object> lineItems = RT.Axis(RT.Axis(RT.Axis(RT.Root(c150), c150, "child", "name", "CrossIndustryInvoice", "rsm", null), c150, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c150, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { nvj ?? (nvj = new XFunc(nps.utw)) });
        List<object> summations = RT.Axis(RT.Axis(lineItems, c150, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { nvl ?? (nvl = new XFunc(nps.utx)) }), c150, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
        List<object> amounts = RT.FilterStep(summations, c150, nvm ?? (nvm = new XFunc(nps.utz)), null);
        // round(sum × 100) div 100 rounds to cents. For example, 10.005 becomes 1000.5, rounds to
        // 1001, and gives 10.01. fn:round takes halves toward positive infinity, so −10.005 gives
        // −10.00.
        List<object> total = RT.Call(c150, "xs:decimal", new List<object>[] { RT.Arith("div", RT.Call(c150, "round", new List<object>[] { RT.Arith("*", RT.Call(c150, "sum", new List<object>[] { amounts }), RT.I(100m)) }), RT.I(100m)) });
        // The bound total stays visible to uua and the later steps in the chain, ending at utn.
        return RT.ForEach(c150, "calculatedAmountBT131", total, nxi ?? (nxi = new XFunc(nps.uua)));
      }
      /// <summary>
      /// Line-item filter. A line with no LineStatusReasonCode is kept; a line that has one is kept
      /// only when that code equals DETAIL.
      /// </summary>
      internal List<object> utw(EvalContext c199)
      {
        bool kept;
        // not(...) is false exactly when at least one LineStatusReasonCode exists, so this branch
        // handles lines that carry a status code.
        if (!RT.EBV(RT.Call(c199, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c199), c199, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c199, "child", "name", "LineStatusReasonCode", "ram", null) })))
        {
          kept = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c199), c199, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c199, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
        }
        else
        {
          kept = true;
        }
        return RT.B(kept);
      }
      /// <summary>
      /// Three tests chained through nested ifs, each run only when the previous one passed. The
      /// tax must have CategoryCode E, then the same rate as $rate, then a normalized
      /// ExemptionReasonCode equal to $exempReasonCode. The normalized ExemptionReason must also
      /// equal $exempReasonText.
      /// </summary>
      internal List<object> utx(EvalContext c200)
      {
        bool rateMatches;
        if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c200), c200, "child", "name", "ApplicableTradeTax", "ram", null), c200, "child", "name", "CategoryCode", "ram", null), RT.S("E"))))
        {
          List<object> taxes = RT.Axis(RT.Dot(c200), c200, "child", "name", "ApplicableTradeTax", "ram", null);
          // FilterStep maps each ApplicableTradeTax under the line settlement to its decimal rate
          // via uty; the result is then compared with $rate, bound in utr.
          rateMatches = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxes, c200, nvk ?? (nvk = new XFunc(nps.uty)), null), RT.Var(c200, "rate")));
        }
        else
        {
          rateMatches = false;
        }
        bool codeMatches;
        if (RT.EBV(RT.B(rateMatches)))
        {
          codeMatches = RT.EBV(RT.Cmp("=", false, RT.Call(c200, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c200), c200, "child", "name", "ApplicableTradeTax", "ram", null), c200, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(c200, "exempReasonCode")));
        }
        else
        {
          codeMatches = false;
        }
        bool textMatches;
        if (RT.EBV(RT.B(codeMatches)))
        {
          textMatches = RT.EBV(RT.Cmp("=", false, RT.Call(c200, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c200), c200, "child", "name", "ApplicableTradeTax", "ram", null), c200, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(c200, "exempReasonText")));
        }
        else
        {
          textMatches = false;
        }
        return RT.B(textMatches);
      }
      /// <summary>
      /// Rate of a line's tax as a decimal, used by utx for the comparison with $rate.
      /// </summary>
      internal List<object> uty(EvalContext c201)
      {
        return RT.Call(c201, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c201), c201, "child", "name", "RateApplicablePercent", "ram", null) });
      }
      /// <summary>
      /// Line amount as a decimal, the value summed in utv.
      /// </summary>
      internal List<object> utz(EvalContext c202)
      {
        return RT.Call(c202, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c202), c202, "child", "name", "LineTotalAmount", "ram", null) });
      }
      /// <summary>
      /// Same sum as utv, but the settlement filter uuc checks only category E and the rate, so
      /// lines whose exemption reason differs from the breakdown still count. The result is bound
      /// as calculatedAmountBT131ini.
      /// </summary>
      internal List<object> uua(EvalContext c151)
      {
        List<object> lineItems = RT.Axis(RT.Axis(RT.Axis(RT.Root(c151), c151, "child", "name", "CrossIndustryInvoice", "rsm", null), c151, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c151, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { nvn ?? (nvn = new XFunc(nps.uub)) });
        List<object> summations = RT.Axis(RT.Axis(lineItems, c151, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { nvp ?? (nvp = new XFunc(nps.uuc)) }), c151, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
        List<object> amounts = RT.FilterStep(summations, c151, nvq ?? (nvq = new XFunc(nps.uue)), null);
        List<object> total = RT.Call(c151, "xs:decimal", new List<object>[] { RT.Arith("div", RT.Call(c151, "round", new List<object>[] { RT.Arith("*", RT.Call(c151, "sum", new List<object>[] { amounts }), RT.I(100m)) }), RT.I(100m)) });
        return RT.ForEach(c151, "calculatedAmountBT131ini", total, nxh ?? (nxh = new XFunc(nps.uuf)));
      }
      /// <summary>
      /// Same line-status rule as utw, held in a separate delegate for the ini sum.
      /// </summary>
      internal List<object> uub(EvalContext c195)
      {
        bool kept;
        if (!RT.EBV(RT.Call(c195, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c195), c195, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c195, "child", "name", "LineStatusReasonCode", "ram", null) })))
        {
          kept = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c195), c195, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c195, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
        }
        else
        {
          kept = true;
        }
        return RT.B(kept);
      }
      /// <summary>
      /// Only the first two stages of utx: category E and a matching rate. Exemption reason code
      /// and text are not compared.
      /// </summary>
      internal List<object> uuc(EvalContext c196)
      {
        bool rateMatches;
        if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c196), c196, "child", "name", "ApplicableTradeTax", "ram", null), c196, "child", "name", "CategoryCode", "ram", null), RT.S("E"))))
        {
          List<object> taxes = RT.Axis(RT.Dot(c196), c196, "child", "name", "ApplicableTradeTax", "ram", null);
          rateMatches = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxes, c196, nvo ?? (nvo = new XFunc(nps.uud)), null), RT.Var(c196, "rate")));
        }
        else
        {
          rateMatches = false;
        }
        // A line whose tax category is not E yields false without its rate being read.
        return RT.B(rateMatches);
      }
      internal List<object> uud(EvalContext c197)
      {
        return RT.Call(c197, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c197), c197, "child", "name", "RateApplicablePercent", "ram", null) });
      }
      internal List<object> uue(EvalContext c198)
      {
        return RT.Call(c198, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c198), c198, "child", "name", "LineTotalAmount", "ram", null) });
      }
      /// <summary>
      /// Sums ActualAmount over header SpecifiedTradeAllowanceCharge entries kept by uug, rounds it
      /// to cents as in utv, and binds it as allowancesAmountBT92.
      /// </summary>
      internal List<object> uuf(EvalContext c152)
      {
        List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(c152), c152, "child", "name", "CrossIndustryInvoice", "rsm", null), c152, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c152, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
        List<object> allowances = RT.Axis(settlement, c152, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { nvs ?? (nvs = new XFunc(nps.uug)) });
        List<object> amounts = RT.FilterStep(allowances, c152, nvt ?? (nvt = new XFunc(nps.uui)), null);
        List<object> total = RT.Call(c152, "xs:decimal", new List<object>[] { RT.Arith("div", RT.Call(c152, "round", new List<object>[] { RT.Arith("*", RT.Call(c152, "sum", new List<object>[] { amounts }), RT.I(100m)) }), RT.I(100m)) });
        return RT.ForEach(c152, "allowancesAmountBT92", total, nxg ?? (nxg = new XFunc(nps.uuj)));
      }
      /// <summary>
      /// Keeps an entry only if its ChargeIndicator/Indicator equals false(). Its CategoryTradeTax
      /// must also have CategoryCode E and a rate equal to $rate, and its normalized
      /// ExemptionReasonCode and ExemptionReason must equal the breakdown's bound values.
      /// </summary>
      internal List<object> uug(EvalContext c192)
      {
        bool exemptAllowance;
        // An entry whose Indicator is true fails here, so none of the later tests read its tax
        // data.
        if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c192), c192, "child", "name", "ChargeIndicator", "ram", null), c192, "child", "name", "Indicator", "udt", null), RT.Call(c192, "false", new List<object>[0]))))
        {
          exemptAllowance = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c192), c192, "child", "name", "CategoryTradeTax", "ram", null), c192, "child", "name", "CategoryCode", "ram", null), RT.S("E")));
        }
        else
        {
          exemptAllowance = false;
        }
        bool rateMatches;
        if (RT.EBV(RT.B(exemptAllowance)))
        {
          List<object> taxes = RT.Axis(RT.Dot(c192), c192, "child", "name", "CategoryTradeTax", "ram", null);
          // Rates come from CategoryTradeTax, via uuh, not from ApplicableTradeTax as on line
          // items.
          rateMatches = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxes, c192, nvr ?? (nvr = new XFunc(nps.uuh)), null), RT.Var(c192, "rate")));
        }
        else
        {
          rateMatches = false;
        }
        bool codeMatches;
        if (RT.EBV(RT.B(rateMatches)))
        {
          codeMatches = RT.EBV(RT.Cmp("=", false, RT.Call(c192, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c192), c192, "child", "name", "CategoryTradeTax", "ram", null), c192, "child", "name", "ExemptionReasonCode", "ram", null) }), RT.Var(c192, "exempReasonCode")));
        }
        else
        {
          codeMatches = false;
        }
        bool textMatches;
        if (RT.EBV(RT.B(codeMatches)))
        {
          textMatches = RT.EBV(RT.Cmp("=", false, RT.Call(c192, "normalize-space", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c192), c192, "child", "name", "CategoryTradeTax", "ram", null), c192, "child", "name", "ExemptionReason", "ram", null) }), RT.Var(c192, "exempReasonText")));
        }
        else
        {
          textMatches = false;
        }
        return RT.B(textMatches);
      }
      internal List<object> uuh(EvalContext c193)
      {
        return RT.Call(c193, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c193), c193, "child", "name", "RateApplicablePercent", "ram", null) });
      }
      /// <summary>
      /// Allowance amount as a decimal, the value summed in uuf.
      /// </summary>
      internal List<object> uui(EvalContext c194)
      {
        return RT.Call(c194, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c194), c194, "child", "name", "ActualAmount", "ram", null) });
      }
      /// <summary>
      /// The ini variant of uuf. Its filter uuk checks only the indicator, category E and the rate,
      /// ignoring exemption reasons. The result is bound as allowancesAmountBT92ini.
      /// </summary>
      internal List<object> uuj(EvalContext c153)
      {
        List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(c153), c153, "child", "name", "CrossIndustryInvoice", "rsm", null), c153, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c153, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
        List<object> allowances = RT.Axis(settlement, c153, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { nvv ?? (nvv = new XFunc(nps.uuk)) });
        List<object> amounts = RT.FilterStep(allowances, c153, nvw ?? (nvw = new XFunc(nps.uum)), null);
        List<object> total = RT.Call(c153, "xs:decimal", new List<object>[] { RT.Arith("div", RT.Call(c153, "round", new List<object>[] { RT.Arith("*", RT.Call(c153, "sum", new List<object>[] { amounts }), RT.I(100m)) }), RT.I(100m)) });
        return RT.ForEach(c153, "allowancesAmountBT92ini", total, nxf ?? (nxf = new XFunc(nps.uun)));
      }
      /// <summary>
      /// Same first stages as uug, stopping after the rate test.
      /// </summary>
      internal List<object> uuk(EvalContext c189)
      {
        bool exemptAllowance;
        if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c189), c189, "child", "name", "ChargeIndicator", "ram", null), c189, "child", "name", "Indicator", "udt", null), RT.Call(c189, "false", new List<object>[0]))))
        {
          exemptAllowance = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c189), c189, "child", "name", "CategoryTradeTax", "ram", null), c189, "child", "name", "CategoryCode", "ram", null), RT.S("E")));
        }
        else
        {
          exemptAllowance = false;
        }
        bool rateMatches;
        if (RT.EBV(RT.B(exemptAllowance)))
        {
          List<object> taxes = RT.Axis(RT.Dot(c189), c189, "child", "name", "CategoryTradeTax", "ram", null);
          rateMatches = RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxes, c189, nvu ?? (nvu = new XFunc(nps.uul)), null), RT.Var(c189, "rate")));
        }
        else
        {
          rateMatches = false;
        }
        return RT.B(rateMatches);
      }
      internal List<object> uul(EvalContext c190)
      {
        return RT.Call(c190, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c190), c190, "child", "name", "RateApplicablePercent", "ram", null) });
      }
      internal List<object> uum(EvalContext c191)
      {
        // Allowance amount as a decimal, the value summed in uuj.
        return RT.Call(c191, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c191), c191, "child", "name", "ActualAmount", "ram", null) });
      }
      /// <summary>
      /// Sums the header SpecifiedTradeAllowanceCharge entries kept by uuo, with amounts taken
      /// through uuq. The total is rounded to cents and bound as chargesAmountBT99, the last sum
      /// utn reads from this chain, before control passes to uur.
      /// </summary>
      internal List<object> uun(EvalContext c154)
      {
        List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(c154), c154, "child", "name", "CrossIndustryInvoice", "rsm", null), c154, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c154, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
        List<object> charges = RT.Axis(settlement, c154, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { nvy ?? (nvy = new XFunc(nps.uuo)) });
        List<object> amounts = RT.FilterStep(charges, c154, nvz ?? (nvz = new XFunc(nps.uuq)), null);
        // Rounding matches the other sums, so all four totals compared in utn are on the same
        // two-decimal scale.
        List<object> total = RT.Call(c154, "xs:decimal", new List<object>[] { RT.Arith("div", RT.Call(c154, "round", new List<object>[] { RT.Arith("*", RT.Call(c154, "sum", new List<object>[] { amounts }), RT.I(100m)) }), RT.I(100m)) });
        return RT.ForEach(c154, "chargesAmountBT99", total, nxe ?? (nxe = new XFunc(nps.uur)));
      }
    }
  }
}
