/*
 * Evaluates XPath-style rule expressions over a Cross Industry Invoice document, covering tax
 * codes and reason codes of charges, payment terms and the header monetary summation. Context
 * selectors walk from RT.Root through fixed child steps and return the matched nodes. Their
 * predicates are XFunc delegates, built on first use and then kept in fields. The assertion
 * methods read the current node through RT.Dot and yield counts compared with 1, true(), attribute
 * values, or a check that a variable appears in a code list in the external
 * FACTUR-X_BASIC-WL_codedb.xml document. Each method takes an EvalContext and returns a
 * List<object> sequence, which other RT helpers can consume directly.
 */
namespace AlviNia.Validation.Rules
{
    using System;
    using System.Collections.Generic;

    internal partial class FX_BASICWL : CompiledRuleSet
    {
        internal sealed partial class fp
        {
            /// <summary>
            /// Selects ExemptionReasonCode elements in the tax category of header-level
            /// allowance/charge entries, keeping only entries whose charge indicator is "true".
            /// </summary>
            internal List<object> jln(EvalContext c741)
            {
                // The ife ?? (ife = ...) form creates the predicate delegate once and reuses it on
                // later calls. The filter is applied at the SpecifiedTradeAllowanceCharge step, so
                // allowance entries with indicator "false" contribute no codes at all.
                List<object>[] branches = new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c741), c741, "child", "name", "CrossIndustryInvoice", "rsm", null), c741, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c741, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c741, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ife ?? (ife = new XFunc(hcn.jlo)) }), c741, "child", "name", "CategoryTradeTax", "ram", null), c741, "child", "name", "ExemptionReasonCode", "ram", null), RT.Empty() };
                // Union of the path with an empty sequence yields just the path's nodes; with no
                // matching charge the result is empty and there is nothing to check.
                return RT.Union(branches);
            }

            /// <summary>
            /// Predicate for jln: true when ChargeIndicator/Indicator of the allowance/charge entry
            /// compares equal to the string "true"; an entry lacking the indicator yields an empty
            /// operand and does not pass as a match.
            /// </summary>
            internal List<object> jlo(EvalContext c742) =>
                RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c742), c742, "child", "name", "ChargeIndicator", "ram", null), c742, "child", "name", "Indicator", "udt", null), RT.S("true"));

            /// <summary>
            /// Assertion body that is the constant true(), so any node reaching it passes
            /// regardless of content.
            /// </summary>
            internal List<object> jlp(EvalContext c743) =>
                RT.Call(c743, "true", new List<object>[0]);

            /// <summary>
            /// Same path as jln but ends at TypeCode, giving the tax category type codes of charge
            /// entries only.
            /// </summary>
            internal List<object> jlq(EvalContext c744)
            {
                // Filter delegate is cached in ifh, separate from ife, although jlr has the same
                // logic as jlo.
                List<object>[] branches = new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c744), c744, "child", "name", "CrossIndustryInvoice", "rsm", null), c744, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c744, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c744, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ifh ?? (ifh = new XFunc(hcn.jlr)) }), c744, "child", "name", "CategoryTradeTax", "ram", null), c744, "child", "name", "TypeCode", "ram", null), RT.Empty() };
                // Empty branch leaves the union equal to the TypeCode nodes alone.
                return RT.Union(branches);
            }

            /// <summary>
            /// Charge-only predicate for jlq, matching ChargeIndicator/Indicator equal to "true".
            /// </summary>
            internal List<object> jlr(EvalContext c745) =>
                RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c745), c745, "child", "name", "ChargeIndicator", "ram", null), c745, "child", "name", "Indicator", "udt", null), RT.S("true"));

            /// <summary>
            /// Returns the context item unchanged, so the current node itself is the value
            /// produced.
            /// </summary>
            internal List<object> jls(EvalContext c746) =>
                RT.Dot(c746);

            /// <summary>
            /// Passes if codeValue13 is an empty string, or if the code database has a cl element
            /// with id 13 holding an enumeration whose value equals codeValue13. C# ||
            /// short-circuits, so when string-length is 0 the external document is never loaded.
            /// Example: codeValue13 "X" with no matching enumeration under cl id 13 gives false.
            /// </summary>
            internal List<object> jlt(EvalContext c747) =>
                RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c747, "string-length", new List<object>[] { RT.Var(c747, "codeValue13") }), RT.I(0M))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c747, "document", new List<object>[] { RT.S("FACTUR-X_BASIC-WL_codedb.xml") }), c747, null), c747, "child", "name", "codedb", "", null), c747, "child", "name", "cl", "", new XFunc[] { ifk ?? (ifk = new XFunc(hcn.jlu)) }), c747, "child", "name", "enumeration", "", new XFunc[] { ifl ?? (ifl = new XFunc(hcn.jlv)) })));

            /// <summary>
            /// Picks the code list whose id attribute equals the number 13; other cl elements are
            /// skipped.
            /// </summary>
            internal List<object> jlu(EvalContext c748) =>
                RT.Cmp("=", false, RT.Axis(RT.Dot(c748), c748, "attribute", "name", "id", "", null), RT.I(13M));

            /// <summary>
            /// Matches an enumeration whose value attribute equals the variable codeValue13 held in
            /// the evaluation context.
            /// </summary>
            internal List<object> jlv(EvalContext c749) =>
                RT.Cmp("=", false, RT.Axis(RT.Dot(c749), c749, "attribute", "name", "value", "", null), RT.Var(c749, "codeValue13"));

            /// <summary>
            /// Selects ReasonCode elements of charge entries that carry a listID attribute other
            /// than "5153"; both filters must pass before a node is returned.
            /// </summary>
            internal List<object> jlw(EvalContext c750)
            {
                // Two filters apply at different steps: jlx on the allowance/charge entry, jly on
                // each ReasonCode under it.
                List<object>[] branches = new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c750), c750, "child", "name", "CrossIndustryInvoice", "rsm", null), c750, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c750, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c750, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ifn ?? (ifn = new XFunc(hcn.jlx)) }), c750, "child", "name", "ReasonCode", "ram", new XFunc[] { ifo ?? (ifo = new XFunc(hcn.jly)) }), RT.Empty() };
                // Union with the empty branch returns the filtered ReasonCode nodes as they are.
                return RT.Union(branches);
            }

            /// <summary>
            /// Charge-only predicate for the entries scanned by jlw.
            /// </summary>
            internal List<object> jlx(EvalContext c751) =>
                RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c751), c751, "child", "name", "ChargeIndicator", "ram", null), c751, "child", "name", "Indicator", "udt", null), RT.S("true"));

            internal List<object> jly(EvalContext c752) =>
                RT.B(RT.EBV(RT.Call(c752, "not", new List<object>[] { RT.Call(c752, "not", new List<object>[] { RT.Axis(RT.Dot(c752), c752, "attribute", "name", "listID", "", null) }) })) && RT.EBV(RT.Call(c752, "not", new List<object>[] { RT.Cmp("=", false, RT.Axis(RT.Dot(c752), c752, "attribute", "name", "listID", "", null), RT.S("5153")) })));

            /// <summary>
            /// Constant true() assertion, so every ReasonCode selected by jlw passes.
            /// </summary>
            internal List<object> jlz(EvalContext c753) =>
                RT.Call(c753, "true", new List<object>[0]);

            /// <summary>
            /// Selects ReasonCode elements of charge entries that have no listID attribute, the
            /// case jlw leaves out.
            /// </summary>
            internal List<object> jma(EvalContext c754)
            {
                // jmb limits the walk to charges and jmc keeps only ReasonCode elements without
                // listID.
                List<object>[] branches = new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c754), c754, "child", "name", "CrossIndustryInvoice", "rsm", null), c754, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c754, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c754, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ifr ?? (ifr = new XFunc(hcn.jmb)) }), c754, "child", "name", "ReasonCode", "ram", new XFunc[] { ifs ?? (ifs = new XFunc(hcn.jmc)) }), RT.Empty() };
                // Empty branch does not change the selected ReasonCode nodes.
                return RT.Union(branches);
            }

            /// <summary>
            /// Same charge-indicator test as jlo, with its delegate cached in ifr.
            /// </summary>
            internal List<object> jmb(EvalContext c755) =>
                RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c755), c755, "child", "name", "ChargeIndicator", "ram", null), c755, "child", "name", "Indicator", "udt", null), RT.S("true"));

            /// <summary>
            /// True only when the ReasonCode has no listID attribute.
            /// </summary>
            internal List<object> jmc(EvalContext c756) =>
                RT.Call(c756, "not", new List<object>[] { RT.Axis(RT.Dot(c756), c756, "attribute", "name", "listID", "", null) });

            /// <summary>
            /// Yields the current node itself as the value.
            /// </summary>
            internal List<object> jmd(EvalContext c757) =>
                RT.Dot(c757);

            /// <summary>
            /// Same code-list check as jlt but for codeValue18 against the cl with id 18; an empty
            /// codeValue18 passes without opening the external document.
            /// </summary>
            internal List<object> jme(EvalContext c758) =>
                RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c758, "string-length", new List<object>[] { RT.Var(c758, "codeValue18") }), RT.I(0M))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c758, "document", new List<object>[] { RT.S("FACTUR-X_BASIC-WL_codedb.xml") }), c758, null), c758, "child", "name", "codedb", "", null), c758, "child", "name", "cl", "", new XFunc[] { ifv ?? (ifv = new XFunc(hcn.jmf)) }), c758, "child", "name", "enumeration", "", new XFunc[] { ifw ?? (ifw = new XFunc(hcn.jmg)) })));

            /// <summary>
            /// Selects the code list whose id attribute equals 18.
            /// </summary>
            internal List<object> jmf(EvalContext c759) =>
                RT.Cmp("=", false, RT.Axis(RT.Dot(c759), c759, "attribute", "name", "id", "", null), RT.I(18M));

            /// <summary>
            /// Matches enumerations whose value equals codeValue18.
            /// </summary>
            internal List<object> jmg(EvalContext c760) =>
                RT.Cmp("=", false, RT.Axis(RT.Dot(c760), c760, "attribute", "name", "value", "", null), RT.Var(c760, "codeValue18"));

            /// <summary>
            /// Selects the SpecifiedTradePaymentTerms elements under the header trade settlement;
            /// if there are none, the checks in jmi and jmj do not run.
            /// </summary>
            internal List<object> jmh(EvalContext c761) =>
                RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c761), c761, "child", "name", "CrossIndustryInvoice", "rsm", null), c761, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c761, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c761, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), RT.Empty() });

            /// <summary>
            /// Passes when the payment terms element has zero or one Description child; two or more
            /// fail.
            /// </summary>
            internal List<object> jmi(EvalContext c762) =>
                RT.Cmp("<=", false, RT.Call(c762, "count", new List<object>[] { RT.Axis(RT.Dot(c762), c762, "child", "name", "Description", "ram", null) }), RT.I(1M));

            /// <summary>
            /// Passes with at most one DirectDebitMandateID; absence is allowed.
            /// </summary>
            internal List<object> jmj(EvalContext c763) =>
                RT.Cmp("<=", false, RT.Call(c763, "count", new List<object>[] { RT.Axis(RT.Dot(c763), c763, "child", "name", "DirectDebitMandateID", "ram", null) }), RT.I(1M));

            /// <summary>
            /// Selects each DirectDebitMandateID under the payment terms, so jml is read once per
            /// mandate element.
            /// </summary>
            internal List<object> jmk(EvalContext c764) =>
                RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c764), c764, "child", "name", "CrossIndustryInvoice", "rsm", null), c764, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c764, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c764, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), c764, "child", "name", "DirectDebitMandateID", "ram", null), RT.Empty() });

            /// <summary>
            /// Returns the schemeID attribute of the mandate; empty when the attribute is missing.
            /// </summary>
            internal List<object> jml(EvalContext c765) =>
                RT.Axis(RT.Dot(c765), c765, "attribute", "name", "schemeID", "", null);

            /// <summary>
            /// Selects the DateTimeString nested in DueDateDateTime of the payment terms.
            /// </summary>
            internal List<object> jmm(EvalContext c766) =>
                RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c766), c766, "child", "name", "CrossIndustryInvoice", "rsm", null), c766, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c766, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c766, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), c766, "child", "name", "DueDateDateTime", "ram", null), c766, "child", "name", "DateTimeString", "udt", null), RT.Empty() });

            /// <summary>
            /// Returns the format attribute of the date string, or an empty sequence if absent.
            /// </summary>
            internal List<object> jmn(EvalContext c767) =>
                RT.Axis(RT.Dot(c767), c767, "attribute", "name", "format", "", null);

            /// <summary>
            /// Same format attribute lookup as jmn, kept as a separate expression.
            /// </summary>
            internal List<object> jmo(EvalContext c768) =>
                RT.Axis(RT.Dot(c768), c768, "attribute", "name", "format", "", null);

            /// <summary>
            /// Code-list check for codeValue3 against cl id 3; empty codeValue3 passes at once.
            /// </summary>
            internal List<object> jmp(EvalContext c769) =>
                RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c769, "string-length", new List<object>[] { RT.Var(c769, "codeValue3") }), RT.I(0M))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c769, "document", new List<object>[] { RT.S("FACTUR-X_BASIC-WL_codedb.xml") }), c769, null), c769, "child", "name", "codedb", "", null), c769, "child", "name", "cl", "", new XFunc[] { igg ?? (igg = new XFunc(hcn.jmq)) }), c769, "child", "name", "enumeration", "", new XFunc[] { igh ?? (igh = new XFunc(hcn.jmr)) })));

            /// <summary>
            /// Picks the code list with id 3.
            /// </summary>
            internal List<object> jmq(EvalContext c770) =>
                RT.Cmp("=", false, RT.Axis(RT.Dot(c770), c770, "attribute", "name", "id", "", null), RT.I(3M));

            /// <summary>
            /// Matches enumerations whose value equals codeValue3.
            /// </summary>
            internal List<object> jmr(EvalContext c771) =>
                RT.Cmp("=", false, RT.Axis(RT.Dot(c771), c771, "attribute", "name", "value", "", null), RT.Var(c771, "codeValue3"));

            /// <summary>
            /// Selects the header monetary summation element, which is the context for the
            /// cardinality checks jmt through jnd.
            /// </summary>
            internal List<object> jms(EvalContext c772) =>
                RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c772), c772, "child", "name", "CrossIndustryInvoice", "rsm", null), c772, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c772, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c772, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), RT.Empty() });

            /// <summary>
            /// Requires exactly one LineTotalAmount; zero or two fail.
            /// </summary>
            internal List<object> jmt(EvalContext c773) =>
                RT.Cmp("=", false, RT.Call(c773, "count", new List<object>[] { RT.Axis(RT.Dot(c773), c773, "child", "name", "LineTotalAmount", "ram", null) }), RT.I(1M));

            /// <summary>
            /// ChargeTotalAmount is optional but may not repeat.
            /// </summary>
            internal List<object> jmu(EvalContext c774) =>
                RT.Cmp("<=", false, RT.Call(c774, "count", new List<object>[] { RT.Axis(RT.Dot(c774), c774, "child", "name", "ChargeTotalAmount", "ram", null) }), RT.I(1M));

            /// <summary>
            /// AllowanceTotalAmount is optional but may not repeat.
            /// </summary>
            internal List<object> jmv(EvalContext c775) =>
                RT.Cmp("<=", false, RT.Call(c775, "count", new List<object>[] { RT.Axis(RT.Dot(c775), c775, "child", "name", "AllowanceTotalAmount", "ram", null) }), RT.I(1M));

            /// <summary>
            /// Requires exactly one TaxBasisTotalAmount.
            /// </summary>
            internal List<object> jmw(EvalContext c776) =>
                RT.Cmp("=", false, RT.Call(c776, "count", new List<object>[] { RT.Axis(RT.Dot(c776), c776, "child", "name", "TaxBasisTotalAmount", "ram", null) }), RT.I(1M));

            /// <summary>
            /// Counts only TaxTotalAmount children whose currencyID matches the invoice currency.
            /// Example: two amounts both in EUR with InvoiceCurrencyCode EUR gives count 2 and
            /// fails, while one EUR and one USD gives count 1 and passes.
            /// </summary>
            internal List<object> jmx(EvalContext c777) =>
                RT.Cmp("<=", false, RT.Call(c777, "count", new List<object>[] { RT.Axis(RT.Dot(c777), c777, "child", "name", "TaxTotalAmount", "ram", new XFunc[] { igo ?? (igo = new XFunc(hcn.jmy)) }) }), RT.I(1M));

            /// <summary>
            /// Two parent steps climb from TaxTotalAmount through the summation to the settlement
            /// element, then read its InvoiceCurrencyCode child for the comparison.
            /// </summary>
            internal List<object> jmy(EvalContext c778) =>
                RT.Cmp("=", false, RT.Axis(RT.Dot(c778), c778, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(c778), c778, "parent", "kind", "node", "", null), c778, "parent", "kind", "node", "", null), c778, "child", "name", "InvoiceCurrencyCode", "ram", null));

            /// <summary>
            /// Same count-at-most-one check as jmx, but against the tax currency instead of the
            /// invoice currency.
            /// </summary>
            internal List<object> jmz(EvalContext c779) =>
                RT.Cmp("<=", false, RT.Call(c779, "count", new List<object>[] { RT.Axis(RT.Dot(c779), c779, "child", "name", "TaxTotalAmount", "ram", new XFunc[] { igq ?? (igq = new XFunc(hcn.jna)) }) }), RT.I(1M));

            /// <summary>
            /// Compares currencyID with TaxCurrencyCode two levels up; an amount in a currency
            /// other than TaxCurrencyCode is not counted.
            /// </summary>
            internal List<object> jna(EvalContext c780) =>
                RT.Cmp("=", false, RT.Axis(RT.Dot(c780), c780, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(c780), c780, "parent", "kind", "node", "", null), c780, "parent", "kind", "node", "", null), c780, "child", "name", "TaxCurrencyCode", "ram", null));

            /// <summary>
            /// Requires exactly one GrandTotalAmount.
            /// </summary>
            internal List<object> jnb(EvalContext c781) =>
                RT.Cmp("=", false, RT.Call(c781, "count", new List<object>[] { RT.Axis(RT.Dot(c781), c781, "child", "name", "GrandTotalAmount", "ram", null) }), RT.I(1M));

            /// <summary>
            /// TotalPrepaidAmount may appear at most once.
            /// </summary>
            internal List<object> jnc(EvalContext c782) =>
                RT.Cmp("<=", false, RT.Call(c782, "count", new List<object>[] { RT.Axis(RT.Dot(c782), c782, "child", "name", "TotalPrepaidAmount", "ram", null) }), RT.I(1M));

            /// <summary>
            /// Requires exactly one DuePayableAmount.
            /// </summary>
            internal List<object> jnd(EvalContext c783) =>
                RT.Cmp("=", false, RT.Call(c783, "count", new List<object>[] { RT.Axis(RT.Dot(c783), c783, "child", "name", "DuePayableAmount", "ram", null) }), RT.I(1M));

            /// <summary>
            /// Selects AllowanceTotalAmount under the summation so jnf can read its currency.
            /// </summary>
            internal List<object> jne(EvalContext c784) =>
                RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c784), c784, "child", "name", "CrossIndustryInvoice", "rsm", null), c784, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c784, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c784, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c784, "child", "name", "AllowanceTotalAmount", "ram", null), RT.Empty() });

            /// <summary>
            /// Returns currencyID of the allowance total; empty sequence when not given.
            /// </summary>
            internal List<object> jnf(EvalContext c785) =>
                RT.Axis(RT.Dot(c785), c785, "attribute", "name", "currencyID", "", null);

            /// <summary>
            /// Selects ChargeTotalAmount under the summation for the jnh lookup.
            /// </summary>
            internal List<object> jng(EvalContext c786) =>
                RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c786), c786, "child", "name", "CrossIndustryInvoice", "rsm", null), c786, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c786, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c786, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c786, "child", "name", "ChargeTotalAmount", "ram", null), RT.Empty() });

            /// <summary>
            /// Returns the currencyID attribute of the charge total.
            /// </summary>
            internal List<object> jnh(EvalContext c787) =>
                RT.Axis(RT.Dot(c787), c787, "attribute", "name", "currencyID", "", null);

            /// <summary>
            /// Selects DuePayableAmount under the summation for the jnj lookup.
            /// </summary>
            internal List<object> jni(EvalContext c788) =>
                RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c788), c788, "child", "name", "CrossIndustryInvoice", "rsm", null), c788, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c788, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c788, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c788, "child", "name", "DuePayableAmount", "ram", null), RT.Empty() });

            /// <summary>
            /// Returns the currencyID attribute of the due payable amount.
            /// </summary>
            internal List<object> jnj(EvalContext c789) =>
                RT.Axis(RT.Dot(c789), c789, "attribute", "name", "currencyID", "", null);

            /// <summary>
            /// Selects GrandTotalAmount under the summation for the jnl lookup.
            /// </summary>
            internal List<object> jnk(EvalContext c790) =>
                RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c790), c790, "child", "name", "CrossIndustryInvoice", "rsm", null), c790, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c790, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c790, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c790, "child", "name", "GrandTotalAmount", "ram", null), RT.Empty() });

            /// <summary>
            /// Returns the currencyID attribute of the grand total.
            /// </summary>
            internal List<object> jnl(EvalContext c791) =>
                RT.Axis(RT.Dot(c791), c791, "attribute", "name", "currencyID", "", null);

            /// <summary>
            /// Selects LineTotalAmount under the summation for the jnn lookup.
            /// </summary>
            internal List<object> jnm(EvalContext c792) =>
                RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c792), c792, "child", "name", "CrossIndustryInvoice", "rsm", null), c792, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c792, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c792, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c792, "child", "name", "LineTotalAmount", "ram", null), RT.Empty() });

            /// <summary>
            /// Returns the currencyID attribute of the line total.
            /// </summary>
            internal List<object> jnn(EvalContext c793) =>
                RT.Axis(RT.Dot(c793), c793, "attribute", "name", "currencyID", "", null);

            /// <summary>
            /// Selects TaxBasisTotalAmount under the summation for the jnp lookup.
            /// </summary>
            internal List<object> jno(EvalContext c794) =>
                RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c794), c794, "child", "name", "CrossIndustryInvoice", "rsm", null), c794, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c794, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c794, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c794, "child", "name", "TaxBasisTotalAmount", "ram", null), RT.Empty() });

            /// <summary>
            /// Returns the currencyID attribute of the tax basis total; empty when the amount has
            /// none.
            /// </summary>
            internal List<object> jnp(EvalContext c795) =>
                RT.Axis(RT.Dot(c795), c795, "attribute", "name", "currencyID", "", null);
        }
    }
}
