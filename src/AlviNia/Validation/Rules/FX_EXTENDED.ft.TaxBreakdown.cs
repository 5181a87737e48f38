/*
 * Evaluates path expressions and tests over a CrossIndustryInvoice XML tree through the RT
 * helpers. Each method takes an EvalContext and returns its result sequence as a List<object>.
 * Some methods select nodes starting from the root, and others test or read children of the
 * current node. Predicates are passed as XFunc delegates; each is created on first use, bound to
 * the shared instance nps, and then reused from its field. A chain of methods starting at uot
 * binds variables one at a time (rate, exemption text and code, basis amount, then rounded sums of
 * matching line totals and allowances), and each step calls the next so that later steps can read
 * the earlier variables with RT.Var.
 */
namespace AlviNia.Validation.Rules
{
    using System;
    using System.Collections.Generic;

    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Sets up nps, the instance that every lazily built XFunc delegate in this class is
            /// bound to, so it must exist before any predicate is created.
            /// </summary>
            static ft()
            {
                nps = new ft();
            }

            public ft()
            {
            }
            /// <summary>
            /// Selects elements of any name and prefix, at any depth below the root, that pass uob.
            /// The union with RT.Empty() adds no nodes.
            /// </summary>
            internal List<object> uoa(EvalContext c1)
            {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Root(c1), c1, "descendant-or-self", "kind", "node", "", null), c1, "child", "name", "*", "*", new XFunc[] {npt ?? (npt = new XFunc(nps.uob))}), RT.Empty()});
            }
            /// <summary>
            /// True only when the context element has no child elements and normalize-space() of
            /// its own value is empty. An element holding only spaces counts as empty, but one
            /// holding any text does not.
            /// </summary>
            internal List<object> uob(EvalContext c2)
            {
                return RT.B((RT.EBV(RT.Call(c2, "not", new List<object>[] {RT.Axis(RT.Dot(c2), c2, "child", "name", "*", "*", null)})) && RT.EBV(RT.Call(c2, "not", new List<object>[] {RT.Call(c2, "normalize-space", new List<object>[0])}))));
            }
            internal List<object> uoc(EvalContext c3)
            {
                return RT.Axis(RT.Dot(c3), c3, "child", "name", "false", "", null);
            }
            internal List<object> uod(EvalContext c4)
            {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Root(c4), c4, "descendant-or-self", "kind", "node", "", null), c4, "child", "name", "AdditionalReferencedDocument", "ram", null), RT.Empty()});
            }
            internal List<object> uoe(EvalContext c5)
            {
                return RT.Cmp("!=", false, RT.Axis(RT.Dot(c5), c5, "child", "name", "IssuerAssignedID", "ram", null), RT.S(""));
            }
            /// <summary>
            /// Takes ApplicableTradeTax only where it is a direct child of an
            /// ApplicableHeaderTradeSettlement, so tax entries under other parents are left out.
            /// </summary>
            internal List<object> uof(EvalContext c6)
            {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Root(c6), c6, "descendant-or-self", "kind", "node", "", null), c6, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c6, "child", "name", "ApplicableTradeTax", "ram", null), RT.Empty()});
            }
            internal List<object> uog(EvalContext c7)
            {
                return RT.Axis(RT.Dot(c7), c7, "child", "name", "BasisAmount", "ram", null);
            }
            internal List<object> uoh(EvalContext c8)
            {
                return RT.Axis(RT.Dot(c8), c8, "child", "name", "CalculatedAmount", "ram", null);
            }
            internal List<object> uoi(EvalContext c9)
            {
                return RT.Axis(RT.Dot(c9), c9, "child", "name", "CategoryCode", "ram", null);
            }
            /// <summary>
            /// Passes when a RateApplicablePercent child exists or when CategoryCode is "O". A
            /// category "S" entry without a rate fails, while a category "O" entry without a rate
            /// passes.
            /// </summary>
            internal List<object> uoj(EvalContext c10)
            {
                return RT.B((RT.EBV(RT.Axis(RT.Dot(c10), c10, "child", "name", "RateApplicablePercent", "ram", null)) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(c10), c10, "child", "name", "CategoryCode", "ram", null), RT.S("O")))));
            }
            /// <summary>
            /// Lists three allowed cases: only TaxPointDate, only DueDateTypeCode, or neither. The
            /// whole test is false only when both children are present.
            /// </summary>
            internal List<object> uok(EvalContext c11)
            {
                return RT.B(((RT.EBV(RT.Axis(RT.Dot(c11), c11, "child", "name", "TaxPointDate", "ram", null)) && RT.EBV(RT.Call(c11, "not", new List<object>[] {RT.Axis(RT.Dot(c11), c11, "child", "name", "DueDateTypeCode", "ram", null)}))) || RT.EBV(RT.B(((RT.EBV(RT.Call(c11, "not", new List<object>[] {RT.Axis(RT.Dot(c11), c11, "child", "name", "TaxPointDate", "ram", null)})) && RT.EBV(RT.Axis(RT.Dot(c11), c11, "child", "name", "DueDateTypeCode", "ram", null))) || RT.EBV(RT.B(((RT.EBV(RT.Call(c11, "not", new List<object>[] {RT.Axis(RT.Dot(c11), c11, "child", "name", "TaxPointDate", "ram", null)})) && RT.EBV(RT.Call(c11, "not", new List<object>[] {RT.Axis(RT.Dot(c11), c11, "child", "name", "DueDateTypeCode", "ram", null)})))))))))));
            }
            /// <summary>
            /// Counts the characters after the first dot. "100.255" leaves "255", which has length
            /// 3 and fails. "100.25" passes. "100" has no dot, so the remainder has length 0 and
            /// passes.
            /// </summary>
            internal List<object> uol(EvalContext c12)
            {
                return RT.Cmp("<=", false, RT.Call(c12, "string-length", new List<object>[] {RT.Call(c12, "substring-after", new List<object>[] {RT.Axis(RT.Dot(c12), c12, "child", "name", "BasisAmount", "ram", null), RT.S(".")})}), RT.I((Decimal)2));
            }
            /// <summary>
            /// The same two-decimals check as uol, applied to CalculatedAmount.
            /// </summary>
            internal List<object> uom(EvalContext c13)
            {
                return RT.Cmp("<=", false, RT.Call(c13, "string-length", new List<object>[] {RT.Call(c13, "substring-after", new List<object>[] {RT.Axis(RT.Dot(c13), c13, "child", "name", "CalculatedAmount", "ram", null), RT.S(".")})}), RT.I((Decimal)2));
            }
            /// <summary>
            /// Returns the CategoryCode nodes of header tax entries themselves, filtered by uoo,
            /// rather than the tax entries that contain them.
            /// </summary>
            internal List<object> uon(EvalContext c14)
            {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c14), c14, "descendant-or-self", "kind", "node", "", null), c14, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c14, "child", "name", "ApplicableTradeTax", "ram", null), c14, "child", "name", "CategoryCode", "ram", new XFunc[] {nqg ?? (nqg = new XFunc(nps.uoo))}), RT.Empty()});
            }
            internal List<object> uoo(EvalContext c15)
            {
                return RT.Cmp("=", false, RT.Dot(c15), RT.S("Z"));
            }
            /// <summary>
            /// Goes up to the parent of the context node, then down to that parent's
            /// CalculatedAmount, and compares it with the number zero. With a CategoryCode as the
            /// context node, this reads the amount of its enclosing tax entry.
            /// </summary>
            internal List<object> uop(EvalContext c16)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c16), c16, "parent", "kind", "node", "", null), c16, "child", "name", "CalculatedAmount", "ram", null), RT.I(Decimal.Zero));
            }
            /// <summary>
            /// Applies two predicates: CategoryCode "AE" via uor, and TypeCode via uos, which is
            /// upper-cased first so that "vat" also matches.
            /// </summary>
            internal List<object> uoq(EvalContext c17)
            {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Root(c17), c17, "descendant-or-self", "kind", "node", "", null), c17, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c17, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] {nqj ?? (nqj = new XFunc(nps.uor)), nqk ?? (nqk = new XFunc(nps.uos))}), RT.Empty()});
            }
            internal List<object> uor(EvalContext c18)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c18), c18, "child", "name", "CategoryCode", "ram", null), RT.S("AE"));
            }
            internal List<object> uos(EvalContext c19)
            {
                return RT.Cmp("=", false, RT.Call(c19, "upper-case", new List<object>[] {RT.Axis(RT.Dot(c19), c19, "child", "name", "TypeCode", "ram", null)}), RT.S("VAT"));
            }
            /// <summary>
            /// Starts the chain by binding $rate to the decimal RateApplicablePercent. After it,
            /// uou, uov, uow, uox, upc and uph each bind one more variable before calling the next,
            /// and the chain ends in upl.
            /// </summary>
            internal List<object> uot(EvalContext c20)
            {
                return RT.ForEach(c20, "rate", RT.Call(c20, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(c20), c20, "child", "name", "RateApplicablePercent", "ram", null)}), nsp ?? (nsp = new XFunc(nps.uou)));
            }
            /// <summary>
            /// The reason text is normalized so that it compares equal with the normalize-space
            /// values read later in uoz and upi, even when it differs only in extra spaces.
            /// </summary>
            internal List<object> uou(EvalContext c21)
            {
                return RT.ForEach(c21, "exempReasonText", RT.Call(c21, "normalize-space", new List<object>[] {RT.Axis(RT.Dot(c21), c21, "child", "name", "ExemptionReason", "ram", null)}), nso ?? (nso = new XFunc(nps.uov)));
            }
            internal List<object> uov(EvalContext c22)
            {
                return RT.ForEach(c22, "exempReasonCode", RT.Call(c22, "normalize-space", new List<object>[] {RT.Axis(RT.Dot(c22), c22, "child", "name", "ExemptionReasonCode", "ram", null)}), nsn ?? (nsn = new XFunc(nps.uow)));
            }
            internal List<object> uow(EvalContext c23)
            {
                return RT.ForEach(c23, "basisAmount", RT.Call(c23, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(c23), c23, "child", "name", "BasisAmount", "ram", null)}), nsm ?? (nsm = new XFunc(nps.uox)));
            }
            /// <summary>
            /// Sums LineTotalAmount as decimals (via upb) for line items kept by uoy whose
            /// settlement passes uoz. round(x*100) div 100 then rounds the sum to two decimals: a
            /// sum of 12.345 becomes 1234.5, rounds to 1235, and gives 12.35.
            /// </summary>
            internal List<object> uox(EvalContext c24)
            {
                return RT.ForEach(c24, "calculatedAmountBT131", RT.Call(c24, "xs:decimal", new List<object>[] {RT.Arith("div", RT.Call(c24, "round", new List<object>[] {RT.Arith("*", RT.Call(c24, "sum", new List<object>[] {RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c24), c24, "child", "name", "CrossIndustryInvoice", "rsm", null), c24, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c24, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] {nqm ?? (nqm = new XFunc(nps.uoy))}), c24, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] {nqo ?? (nqo = new XFunc(nps.uoz))}), c24, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), c24, nqp ?? (nqp = new XFunc(nps.upb)), null)}), RT.I((Decimal)100))}), RT.I((Decimal)100))}), nsl ?? (nsl = new XFunc(nps.upc)));
            }
            /// <summary>
            /// Keeps a line with no LineStatusReasonCode, or one whose code is "DETAIL". Lines with
            /// any other code are left out of the sum.
            /// </summary>
            internal List<object> uoy(EvalContext c73)
            {
                return RT.B((RT.EBV(RT.Call(c73, "not", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(c73), c73, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c73, "child", "name", "LineStatusReasonCode", "ram", null)})) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c73), c73, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c73, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")))));
            }
            /// <summary>
            /// All four conditions must hold: line category "AE", a decimal rate equal to $rate,
            /// and normalized exemption code and text equal to $exempReasonCode and
            /// $exempReasonText. A line at the same rate but with a different reason text is not
            /// counted.
            /// </summary>
            internal List<object> uoz(EvalContext c74)
            {
                return RT.B(((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c74), c74, "child", "name", "ApplicableTradeTax", "ram", null), c74, "child", "name", "CategoryCode", "ram", null), RT.S("AE"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c74), c74, "child", "name", "ApplicableTradeTax", "ram", null), c74, nqn ?? (nqn = new XFunc(nps.upa)), null), RT.Var(c74, "rate")))) && RT.EBV(RT.B(((RT.EBV(RT.Cmp("=", false, RT.Call(c74, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(c74), c74, "child", "name", "ApplicableTradeTax", "ram", null), c74, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(c74, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(c74, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(c74), c74, "child", "name", "ApplicableTradeTax", "ram", null), c74, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(c74, "exempReasonText")))))))));
            }
            internal List<object> upa(EvalContext c75)
            {
                return RT.Call(c75, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(c75), c75, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            internal List<object> upb(EvalContext c76)
            {
                return RT.Call(c76, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(c76), c76, "child", "name", "LineTotalAmount", "ram", null)});
            }
            /// <summary>
            /// Computed like uox, except that its settlement filter upe checks only category "AE"
            /// and the rate, so lines with other exemption reasons are included in this total.
            /// </summary>
            internal List<object> upc(EvalContext c25)
            {
                return RT.ForEach(c25, "calculatedAmountBT131ini", RT.Call(c25, "xs:decimal", new List<object>[] {RT.Arith("div", RT.Call(c25, "round", new List<object>[] {RT.Arith("*", RT.Call(c25, "sum", new List<object>[] {RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c25), c25, "child", "name", "CrossIndustryInvoice", "rsm", null), c25, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c25, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] {nqq ?? (nqq = new XFunc(nps.upd))}), c25, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] {nqs ?? (nqs = new XFunc(nps.upe))}), c25, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), c25, nqt ?? (nqt = new XFunc(nps.upg)), null)}), RT.I((Decimal)100))}), RT.I((Decimal)100))}), nsk ?? (nsk = new XFunc(nps.uph)));
            }
            /// <summary>
            /// The same line filter as uoy.
            /// </summary>
            internal List<object> upd(EvalContext c69)
            {
                return RT.B((RT.EBV(RT.Call(c69, "not", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(c69), c69, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c69, "child", "name", "LineStatusReasonCode", "ram", null)})) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c69), c69, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c69, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")))));
            }
            internal List<object> upe(EvalContext c70)
            {
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c70), c70, "child", "name", "ApplicableTradeTax", "ram", null), c70, "child", "name", "CategoryCode", "ram", null), RT.S("AE"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c70), c70, "child", "name", "ApplicableTradeTax", "ram", null), c70, nqr ?? (nqr = new XFunc(nps.upf)), null), RT.Var(c70, "rate")))));
            }
            internal List<object> upf(EvalContext c71)
            {
                return RT.Call(c71, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(c71), c71, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            internal List<object> upg(EvalContext c72)
            {
                return RT.Call(c72, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(c72), c72, "child", "name", "LineTotalAmount", "ram", null)});
            }
            /// <summary>
            /// Sums the decimal ActualAmount (via upk) of header SpecifiedTradeAllowanceCharge
            /// entries kept by upi, rounds the sum to two decimals as uox does, then continues with
            /// upl.
            /// </summary>
            internal List<object> uph(EvalContext c26)
            {
                return RT.ForEach(c26, "allowancesAmountBT92", RT.Call(c26, "xs:decimal", new List<object>[] {RT.Arith("div", RT.Call(c26, "round", new List<object>[] {RT.Arith("*", RT.Call(c26, "sum", new List<object>[] {RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c26), c26, "child", "name", "CrossIndustryInvoice", "rsm", null), c26, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c26, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c26, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {nqv ?? (nqv = new XFunc(nps.upi))}), c26, nqw ?? (nqw = new XFunc(nps.upk)), null)}), RT.I((Decimal)100))}), RT.I((Decimal)100))}), nsj ?? (nsj = new XFunc(nps.upl)));
            }
            /// <summary>
            /// An allowance counts only when its Indicator equals false(), so entries marked as
            /// charges are skipped. Its CategoryTradeTax must also meet the same four conditions
            /// that uoz applies to lines: category "AE", $rate, and both normalized exemption
            /// values.
            /// </summary>
            internal List<object> upi(EvalContext c66)
            {
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c66), c66, "child", "name", "ChargeIndicator", "ram", null), c66, "child", "name", "Indicator", "udt", null), RT.Call(c66, "false", new List<object>[0]))) && RT.EBV(RT.B((RT.EBV(RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c66), c66, "child", "name", "CategoryTradeTax", "ram", null), c66, "child", "name", "CategoryCode", "ram", null), RT.S("AE"))) && RT.EBV(RT.Cmp("=", false, RT.FilterStep(RT.Axis(RT.Dot(c66), c66, "child", "name", "CategoryTradeTax", "ram", null), c66, nqu ?? (nqu = new XFunc(nps.upj)), null), RT.Var(c66, "rate")))))) && RT.EBV(RT.B((RT.EBV(RT.Cmp("=", false, RT.Call(c66, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(c66), c66, "child", "name", "CategoryTradeTax", "ram", null), c66, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(c66, "exempReasonCode"))) && RT.EBV(RT.Cmp("=", false, RT.Call(c66, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(c66), c66, "child", "name", "CategoryTradeTax", "ram", null), c66, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(c66, "exempReasonText")))))))))));
            }
            internal List<object> upj(EvalContext c67)
            {
                return RT.Call(c67, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(c67), c67, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            internal List<object> upk(EvalContext c68)
            {
                return RT.Call(c68, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(c68), c68, "child", "name", "ActualAmount", "ram", null)});
            }
        }
    }
}
