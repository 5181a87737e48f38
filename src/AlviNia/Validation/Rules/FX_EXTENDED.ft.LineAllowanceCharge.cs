/*
 * Evaluates XPath-style expressions for line-level allowance/charge and line monetary summation
 * checks on an invoice tree reached through rsm:CrossIndustryInvoice. Each method takes an
 * EvalContext and returns its result as a List<object> sequence built from RT calls. Some methods
 * select rule contexts: absolute paths from the document root, narrowed by predicate methods and
 * unioned with an empty sequence. Other methods are tests run against each selected node. These
 * tests count children, read currencyID or listID attributes, compare against header currency
 * codes, or look up the variables codeValue29 and codeValue30 in a code-list document. Predicates
 * are passed as XFunc delegates, which are created on first use, stored in fields such as ufo and
 * ufs, and reused on later calls.
 */
namespace AlviNia.Validation.Rules {
  using System.Xml.XPath;
  using System.Xml.Xsl;
  using System.Xml.Schema;
  using System.Collections.Generic;
  internal partial class FX_EXTENDED : CompiledRuleSet {
    internal sealed partial class ft {
      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abbu(EvalContext c4404) {
        // Mirrors ChargeIndicator/udt:Indicator = 'false' on the context node. Under the XPath
        // general comparison, an allowance/charge with no Indicator child gives an empty sequence,
        // which compares false.
        return RT.Cmp("=", false,
          RT.Axis(RT.Axis(RT.Dot(c4404), c4404, "child", "name", "ChargeIndicator", "ram", null), c4404, "child", "name", "Indicator", "udt", null),
          RT.S("false"));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abbv(EvalContext c4405) {
        // Evaluates the XPath function true(), so this test does not look at the context node at
        // all.
        return RT.Call(c4405, "true");
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abbw(EvalContext c4406) {
        // The rule context is the union of two branches: the matching allowance/charge nodes and
        // an empty sequence. Only the first branch can contribute nodes.
        var branches = new List<object>[2];
        // Walks from the root down to every ram:SpecifiedTradeAllowanceCharge under each line
        // item's ram:SpecifiedLineTradeSettlement. The XFunc array is the step's predicate list.
        // The delegate is built only when ufo is still null, so repeated evaluations share one
        // instance.
        branches[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4406), c4406, "child", "name", "CrossIndustryInvoice", "rsm", null), c4406, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4406, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4406, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4406, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{
          ufo ?? (ufo = new XFunc(nps.abbx))
       } );
        branches[1] = RT.Empty();
        return RT.Union(branches);
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abbx(EvalContext c4407) {
        // Predicate for the path in abbw. A node whose udt:Indicator text is exactly "true" is
        // kept. One holding "false", or one with no Indicator child, is dropped.
        return RT.Cmp("=", false,
          RT.Axis(RT.Axis(RT.Dot(c4407), c4407, "child", "name", "ChargeIndicator", "ram", null), c4407, "child", "name", "Indicator", "udt", null),
          RT.S("true"));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abby(EvalContext c4408) {
        // Requires exactly one ram:ChargeIndicator child. For example, zero children give count 0
        // and two give count 2, and both fail the equality with 1.
        return RT.Cmp("=", false,
          RT.Call(c4408, "count", RT.Axis(RT.Dot(c4408), c4408, "child", "name", "ChargeIndicator", "ram", null)),
          RT.I(decimal.One));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abbz(EvalContext c4409) {
        // Same exactly-one check for ram:ActualAmount. A missing amount fails just as a repeated
        // one does.
        return RT.Cmp("=", false,
          RT.Call(c4409, "count", RT.Axis(RT.Dot(c4409), c4409, "child", "name", "ActualAmount", "ram", null)),
          RT.I(decimal.One));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abca(EvalContext c4410) {
        // Selects the ram:ActualAmount children of the charges kept by the abcb predicate. These
        // amounts are the contexts that the currencyID selector in abcc works on.
        var nodes = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4410), c4410, "child", "name", "CrossIndustryInvoice", "rsm", null), c4410, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4410, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4410, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4410, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{
          ufs ?? (ufs = new XFunc(nps.abcb))
       } ), c4410, "child", "name", "ActualAmount", "ram", null);
        var branches = new List<object>[2];
        branches[0] = nodes;
        branches[1] = RT.Empty();
        return RT.Union(branches);
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abcb(EvalContext c4411) {
        // Same ChargeIndicator/Indicator = "true" filter as abbx, with its own cached delegate in
        // ufs.
        return RT.Cmp("=", false,
          RT.Axis(RT.Axis(RT.Dot(c4411), c4411, "child", "name", "ChargeIndicator", "ram", null), c4411, "child", "name", "Indicator", "udt", null),
          RT.S("true"));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abcc(EvalContext c4412) {
        // Selects the unprefixed currencyID attribute of the context node; the empty string is the
        // no-namespace URI. An amount without the attribute yields an empty sequence.
        return RT.Axis(RT.Dot(c4412), c4412, "attribute", "name", "currencyID", "", null);
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abcd(EvalContext c4413) {
        // Same charge selection as abca, but the last step picks ram:BasisAmount instead of
        // ActualAmount.
        var nodes = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4413), c4413, "child", "name", "CrossIndustryInvoice", "rsm", null), c4413, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4413, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4413, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4413, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{
          ufv ?? (ufv = new XFunc(nps.abce))
       } ), c4413, "child", "name", "BasisAmount", "ram", null);
        var branches = new List<object>[2];
        branches[0] = nodes;
        branches[1] = RT.Empty();
        return RT.Union(branches);
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abce(EvalContext c4414) {
        // Filter for abcd: keeps only allowance/charge entries whose Indicator is "true".
        return RT.Cmp("=", false,
          RT.Axis(RT.Axis(RT.Dot(c4414), c4414, "child", "name", "ChargeIndicator", "ram", null), c4414, "child", "name", "Indicator", "udt", null),
          RT.S("true"));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abcf(EvalContext c4415) {
        // Reads currencyID from the context node, here reached through the BasisAmount selection.
        return RT.Axis(RT.Dot(c4415), c4415, "attribute", "name", "currencyID", "", null);
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abcg(EvalContext c4416) {
        // Selects ram:BasisQuantity under charge entries. A charge without one contributes no
        // context node, so no test runs for it.
        var nodes = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4416), c4416, "child", "name", "CrossIndustryInvoice", "rsm", null), c4416, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4416, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4416, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4416, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{
          ufy ?? (ufy = new XFunc(nps.abch))
       } ), c4416, "child", "name", "BasisQuantity", "ram", null);
        var branches = new List<object>[2];
        branches[0] = nodes;
        branches[1] = RT.Empty();
        return RT.Union(branches);
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abch(EvalContext c4417) {
        // Charge filter for the BasisQuantity path, cached separately in ufy.
        return RT.Cmp("=", false,
          RT.Axis(RT.Axis(RT.Dot(c4417), c4417, "child", "name", "ChargeIndicator", "ram", null), c4417, "child", "name", "Indicator", "udt", null),
          RT.S("true"));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abci(EvalContext c4418) {
        // Constant true() test paired with one of the selections above.
        return RT.Call(c4418, "true");
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abcj(EvalContext c4419) {
        // Selects each ram:CategoryTradeTax child of the charge entries kept by abck.
        var nodes = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4419), c4419, "child", "name", "CrossIndustryInvoice", "rsm", null), c4419, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4419, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4419, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4419, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{
          ugb ?? (ugb = new XFunc(nps.abck))
       } ), c4419, "child", "name", "CategoryTradeTax", "ram", null);
        var branches = new List<object>[2];
        branches[0] = nodes;
        branches[1] = RT.Empty();
        return RT.Union(branches);
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abck(EvalContext c4420) {
        // Charge filter for the CategoryTradeTax path.
        return RT.Cmp("=", false,
          RT.Axis(RT.Axis(RT.Dot(c4420), c4420, "child", "name", "ChargeIndicator", "ram", null), c4420, "child", "name", "Indicator", "udt", null),
          RT.S("true"));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abcl(EvalContext c4421) {
        // Constant true() test; the result is the same for every CategoryTradeTax node.
        return RT.Call(c4421, "true");
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abcm(EvalContext c4422) {
        // Two predicate stages: abcn narrows the allowance/charge entries, then abco narrows their
        // ram:ReasonCode children.
        var charges = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4422), c4422, "child", "name", "CrossIndustryInvoice", "rsm", null), c4422, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4422, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4422, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4422, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{
          uge ?? (uge = new XFunc(nps.abcn))
       } );
        var branches = new List<object>[2];
        branches[0] = RT.Axis(charges, c4422, "child", "name", "ReasonCode", "ram", new XFunc[]{
          ugf ?? (ugf = new XFunc(nps.abco))
       } );
        branches[1] = RT.Empty();
        return RT.Union(branches);
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abcn(EvalContext c4423) {
        // First-stage filter: only entries marked as charges continue to the ReasonCode step.
        return RT.Cmp("=", false,
          RT.Axis(RT.Axis(RT.Dot(c4423), c4423, "child", "name", "ChargeIndicator", "ram", null), c4423, "child", "name", "Indicator", "udt", null),
          RT.S("true"));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abco(EvalContext c4424) {
        // The double not() turns the listID attribute sequence into a boolean: true when the
        // attribute exists, false when it is absent.
        bool result;
        // The inequality is checked only when listID exists; a missing attribute goes straight to
        // false. Examples: listID="5153" gives false, listID="X" gives true, and no listID gives
        // false.
        if (RT.EBV(RT.Call(c4424, "not", RT.Call(c4424, "not", RT.Axis(RT.Dot(c4424), c4424, "attribute", "name", "listID", "", null))))) {
          result = RT.EBV(RT.Call(c4424, "not", RT.Cmp("=", false, RT.Axis(RT.Dot(c4424), c4424, "attribute", "name", "listID", "", null), RT.S("5153"))));
        } else {
          result = false;
        }
        // Wraps the C# bool back into a sequence so it has the same return shape as the other
        // predicates.
        return RT.B(result);
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abcp(EvalContext c4425) {
        // Constant true() test for the ReasonCode selection above.
        return RT.Call(c4425, "true");
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abcq(EvalContext c4426) {
        // Same charge selection as abcm, but the ReasonCode step keeps codes whose listID equals
        // "5153".
        var charges = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4426), c4426, "child", "name", "CrossIndustryInvoice", "rsm", null), c4426, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4426, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4426, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4426, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{
          ugi ?? (ugi = new XFunc(nps.abcr))
       } );
        var branches = new List<object>[2];
        branches[0] = RT.Axis(charges, c4426, "child", "name", "ReasonCode", "ram", new XFunc[]{
          ugj ?? (ugj = new XFunc(nps.abcs))
       } );
        branches[1] = RT.Empty();
        return RT.Union(branches);
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abcr(EvalContext c4427) {
        // Charge filter for the abcq path, cached in ugi.
        return RT.Cmp("=", false,
          RT.Axis(RT.Axis(RT.Dot(c4427), c4427, "child", "name", "ChargeIndicator", "ram", null), c4427, "child", "name", "Indicator", "udt", null),
          RT.S("true"));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abcs(EvalContext c4428) {
        // Compares listID as a string with the string literal "5153". A ReasonCode without listID
        // yields an empty comparison, which is false.
        return RT.Cmp("=", false,
          RT.Axis(RT.Dot(c4428), c4428, "attribute", "name", "listID", "", null),
          RT.S("5153"));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abct(EvalContext c4429) {
        // Returns the context node itself. No further step or predicate is applied to it.
        return RT.Dot(c4429);
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abcu(EvalContext c4430) {
        // An empty codeValue30 is accepted without loading any document. For any other value, the
        // value must be found in the code list.
        bool result;
        // Checks string-length(codeValue30) = 0. The variable must already be bound in the context
        // when this runs.
        if (!RT.EBV(RT.Cmp("=", false,
          RT.Call(c4430, "string-length", RT.Var(c4430, "codeValue30")),
          RT.I(decimal.Zero)))) {
          // Loads FACTUR-X_EXTENDED_codedb.xml and walks codedb/cl[@id = 30]/enumeration[@value =
          // codeValue30]. The effective boolean value is true when at least one matching
          // enumeration node exists.
          result = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c4430, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), c4430, null), c4430, "child", "name", "codedb", "", null), c4430, "child", "name", "cl", "", new XFunc[]{
          ugm ?? (ugm = new XFunc(nps.abcv))
       } ), c4430, "child", "name", "enumeration", "", new XFunc[]{
          ugn ?? (ugn = new XFunc(nps.abcw))
       } ));
        } else {
          // The empty-value branch yields true.
          result = true;
        }
        return RT.B(result);
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abcv(EvalContext c4431) {
        // Selects the code list by comparing the unprefixed id attribute with the numeric literal
        // 30, not a string literal.
        return RT.Cmp("=", false,
          RT.Axis(RT.Dot(c4431), c4431, "attribute", "name", "id", "", null),
          RT.I(30m));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abcw(EvalContext c4432) {
        // Matches an enumeration entry whose value attribute equals the variable codeValue30.
        return RT.Cmp("=", false,
          RT.Axis(RT.Dot(c4432), c4432, "attribute", "name", "value", "", null),
          RT.Var(c4432, "codeValue30"));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abcx(EvalContext c4433) {
        // Same charge selection, but the ReasonCode step keeps only codes that carry no listID,
        // using abcz.
        var charges = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4433), c4433, "child", "name", "CrossIndustryInvoice", "rsm", null), c4433, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4433, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4433, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4433, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{
          ugp ?? (ugp = new XFunc(nps.abcy))
       } );
        var branches = new List<object>[2];
        branches[0] = RT.Axis(charges, c4433, "child", "name", "ReasonCode", "ram", new XFunc[]{
          ugq ?? (ugq = new XFunc(nps.abcz))
       } );
        branches[1] = RT.Empty();
        return RT.Union(branches);
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abcy(EvalContext c4434) {
        // Charge filter for the abcx path, cached in ugp.
        return RT.Cmp("=", false,
          RT.Axis(RT.Axis(RT.Dot(c4434), c4434, "child", "name", "ChargeIndicator", "ram", null), c4434, "child", "name", "Indicator", "udt", null),
          RT.S("true"));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abcz(EvalContext c4435) {
        // not(@listID): true exactly when the context ReasonCode has no listID attribute.
        return RT.Call(c4435, "not", RT.Axis(RT.Dot(c4435), c4435, "attribute", "name", "listID", "", null));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abda(EvalContext c4436) {
        // Returns the context node unchanged, in the same way as abct.
        return RT.Dot(c4436);
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abdb(EvalContext c4437) {
        // Same code-list check as abcu, but it uses codeValue29 and code list 29.
        bool result;
        // A zero-length codeValue29 skips the lookup, so an empty value is accepted.
        if (!RT.EBV(RT.Cmp("=", false,
          RT.Call(c4437, "string-length", RT.Var(c4437, "codeValue29")),
          RT.I(decimal.Zero)))) {
          // The lookup succeeds when codedb/cl[@id = 29] has an enumeration whose value equals
          // codeValue29.
          result = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c4437, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), c4437, null), c4437, "child", "name", "codedb", "", null), c4437, "child", "name", "cl", "", new XFunc[]{
          ugt ?? (ugt = new XFunc(nps.abdc))
       } ), c4437, "child", "name", "enumeration", "", new XFunc[]{
          ugu ?? (ugu = new XFunc(nps.abdd))
       } ));
        } else {
          // Empty-value branch: true.
          result = true;
        }
        return RT.B(result);
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abdc(EvalContext c4438) {
        // Picks code list 29 by its id attribute, compared with a numeric literal.
        return RT.Cmp("=", false,
          RT.Axis(RT.Dot(c4438), c4438, "attribute", "name", "id", "", null),
          RT.I(29m));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abdd(EvalContext c4439) {
        // Keeps enumeration entries whose value attribute matches codeValue29.
        return RT.Cmp("=", false,
          RT.Axis(RT.Dot(c4439), c4439, "attribute", "name", "value", "", null),
          RT.Var(c4439, "codeValue29"));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abde(EvalContext c4440) {
        // Selects the listID attribute of the context node. The result is empty when the attribute
        // is absent.
        return RT.Axis(RT.Dot(c4440), c4440, "attribute", "name", "listID", "", null);
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abdf(EvalContext c4441) {
        // Selects the charges kept by abdg, then their ram:SequenceNumeric children. That final
        // step has no predicate.
        var charges = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4441), c4441, "child", "name", "CrossIndustryInvoice", "rsm", null), c4441, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4441, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4441, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4441, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{
          ugx ?? (ugx = new XFunc(nps.abdg))
       } );
        var branches = new List<object>[2];
        branches[0] = RT.Axis(charges, c4441, "child", "name", "SequenceNumeric", "ram", null);
        branches[1] = RT.Empty();
        return RT.Union(branches);
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abdg(EvalContext c4442) {
        // Charge filter for the SequenceNumeric path.
        return RT.Cmp("=", false,
          RT.Axis(RT.Axis(RT.Dot(c4442), c4442, "child", "name", "ChargeIndicator", "ram", null), c4442, "child", "name", "Indicator", "udt", null),
          RT.S("true"));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abdh(EvalContext c4443) {
        // Constant true() test for SequenceNumeric nodes.
        return RT.Call(c4443, "true");
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abdi(EvalContext c4444) {
        // Selects every line's ram:SpecifiedTradeSettlementLineMonetarySummation. The RT.Union
        // call here takes the two sequences directly rather than through a branches array.
        return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4444), c4444, "child", "name", "CrossIndustryInvoice", "rsm", null), c4444, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4444, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4444, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c4444, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), RT.Empty());
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abdj(EvalContext c4445) {
        // count(LineTotalAmount) <= 1, so both zero and one pass and only a repeated element
        // fails. For example, two LineTotalAmount children give 2 <= 1, which is false.
        return RT.Cmp("<=", false,
          RT.Call(c4445, "count", RT.Axis(RT.Dot(c4445), c4445, "child", "name", "LineTotalAmount", "ram", null)),
          RT.I(decimal.One));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abdk(EvalContext c4446) {
        // At most one ram:ChargeTotalAmount. An absent element passes.
        return RT.Cmp("<=", false,
          RT.Call(c4446, "count", RT.Axis(RT.Dot(c4446), c4446, "child", "name", "ChargeTotalAmount", "ram", null)),
          RT.I(decimal.One));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abdl(EvalContext c4447) {
        // At most one ram:AllowanceTotalAmount, with the same zero-or-one range.
        return RT.Cmp("<=", false,
          RT.Call(c4447, "count", RT.Axis(RT.Dot(c4447), c4447, "child", "name", "AllowanceTotalAmount", "ram", null)),
          RT.I(decimal.One));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abdm(EvalContext c4448) {
        // Counts only TaxTotalAmount children whose currencyID matches the invoice currency
        // (predicate abdn). Amounts in other currencies are ignored by this count.
        return RT.Cmp("<=", false,
          RT.Call(c4448, "count", RT.Axis(RT.Dot(c4448), c4448, "child", "name", "TaxTotalAmount", "ram", new XFunc[]{
          uhe ?? (uhe = new XFunc(nps.abdn))
       } )), RT.I(decimal.One));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abdn(EvalContext c4449) {
        // Compares the amount's currencyID with
        // /rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceCurrencyCode.
        // If the header lacks that element, the comparison is false.
        return RT.Cmp("=", false,
          RT.Axis(RT.Dot(c4449), c4449, "attribute", "name", "currencyID", "", null),
          RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4449), c4449, "child", "name", "CrossIndustryInvoice", "rsm", null), c4449, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4449, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c4449, "child", "name", "InvoiceCurrencyCode", "ram", null));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abdo(EvalContext c4450) {
        // Same zero-or-one rule as abdm, but it counts only amounts in the tax currency (predicate
        // abdp).
        return RT.Cmp("<=", false,
          RT.Call(c4450, "count", RT.Axis(RT.Dot(c4450), c4450, "child", "name", "TaxTotalAmount", "ram", new XFunc[]{
          uhg ?? (uhg = new XFunc(nps.abdp))
       } )), RT.I(decimal.One));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abdp(EvalContext c4451) {
        // Compares currencyID with the header ram:TaxCurrencyCode. When both codes are equal, one
        // TaxTotalAmount is counted by abdm and by abdo alike.
        return RT.Cmp("=", false,
          RT.Axis(RT.Dot(c4451), c4451, "attribute", "name", "currencyID", "", null),
          RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4451), c4451, "child", "name", "CrossIndustryInvoice", "rsm", null), c4451, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4451, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c4451, "child", "name", "TaxCurrencyCode", "ram", null));
      }

      [System.Runtime.CompilerServices.SpecialName()]
      internal List<object> abdq(EvalContext c4452) {
        // At most one ram:GrandTotalAmount per line summation. As with the other <= 1 checks, a
        // missing element passes.
        return RT.Cmp("<=", false,
          RT.Call(c4452, "count", RT.Axis(RT.Dot(c4452), c4452, "child", "name", "GrandTotalAmount", "ram", null)),
          RT.I(decimal.One));
      }
    }
  }
}
