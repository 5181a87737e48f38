/*
 * Evaluates validation tests for a cross-industry invoice XML document, covering tax total
 * amounts, monetary summation totals, payment means and header trade taxes. The methods fall into
 * three groups. Node selectors start at the document root and use a descendant-or-self step to
 * collect the elements a test applies to. Tests are evaluated with one such element as the context
 * node. Filter predicates are passed as XFunc delegates, which are created on first use and then
 * reused from fields such as kdl and kdr. Many tests read header values such as TaxCurrencyCode
 * and InvoiceCurrencyCode by walking an absolute path from the root each time.
 */
#pragma warning disable 109

namespace AlviNia.Validation.Rules
{
    using System;
    using System.Xml.XPath;
    using System.Xml.Schema;
    using System.Collections.Generic;
    internal partial class FX_BASIC : CompiledRuleSet
	{
		internal sealed partial class fq{

            /// <summary>
            /// Passes when the context has no TaxTotalAmount child, or when at least one
            /// TaxTotalAmount child satisfies mdu. C# `||` short-circuits, so the filtered path is
            /// only built when a TaxTotalAmount exists.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
			internal List<object> mdt(EvalContext ctx)
			{ return RT.B(RT.EBV(RT.Call(ctx, "not", RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TaxTotalAmount", "ram", null))) || RT.EBV(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TaxTotalAmount", "ram", new XFunc[] {kdl != null ? kdl : kdl = new XFunc(fq.jpd.mdu)}))); }
            /// <summary>
            /// The first branch needs the amount's currencyID to equal the header TaxCurrencyCode
            /// and the value to have at most two decimals. For example, 12.345 times 100 is 1234.5,
            /// round gives 1235, and dividing by 100 gives 12.35, which differs from 12.345. A
            /// value of 12.34 survives the same steps unchanged. When no TaxCurrencyCode exists,
            /// the second branch passes any amount.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mdu(EvalContext ctx)
			{ return RT.B(RT.EBV(RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "TaxCurrencyCode", "ram", null))) && RT.EBV(RT.Cmp("=", false, RT.Dot(ctx), RT.Arith("div", RT.Call(ctx, "round", RT.Arith("*", RT.Dot(ctx), RT.I(100))), RT.I(100)))))) || RT.EBV(RT.Call(ctx, "not", RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "TaxCurrencyCode", "ram", null)))); }
            /// <summary>
            /// The test is on text, not numbers: "1.50" passes while "1.500" fails, although both
            /// have the same value. A value with no dot, or a missing element, gives an empty
            /// string of length 0 and passes.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mdv(EvalContext ctx)
			{ return RT.Cmp("<=", false, RT.Call(ctx, "string-length", RT.Call(ctx, "substring-after", RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TotalPrepaidAmount", "ram", null), RT.S("."))), RT.I(2)); }
            /// <summary>
            /// Same text-based decimal limit as mdv, applied to RoundingAmount, so "-0.005" fails
            /// and "-0.01" passes.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mdw(EvalContext ctx)
			{ return RT.Cmp("<=", false, RT.Call(ctx, "string-length", RT.Call(ctx, "substring-after", RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RoundingAmount", "ram", null), RT.S("."))), RT.I(2)); }
            /// <summary>
            /// Same limit applied to DuePayableAmount: ".5" yields "5" and passes.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mdx(EvalContext ctx)
			{ return RT.Cmp("<=", false, RT.Call(ctx, "string-length", RT.Call(ctx, "substring-after", RT.Axis(RT.Dot(ctx), ctx, "child", "name", "DuePayableAmount", "ram", null), RT.S("."))), RT.I(2)); }
            /// <summary>
            /// Passes when no TaxCurrencyCode exists. Otherwise some TaxTotalAmount currencyID must
            /// equal TaxCurrencyCode, and TaxCurrencyCode must not equal InvoiceCurrencyCode. If
            /// both header codes hold the same value, the test fails even when a TaxTotalAmount
            /// matches.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mdy(EvalContext ctx)
			{ return RT.B(RT.EBV(RT.Call(ctx, "not", RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "TaxCurrencyCode", "ram", null))) || RT.EBV(RT.B(RT.EBV(RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "TaxCurrencyCode", "ram", null)) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TaxTotalAmount", "ram", null), ctx, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "TaxCurrencyCode", "ram", null))))) && RT.EBV(RT.Call(ctx, "not", RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "TaxCurrencyCode", "ram", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "InvoiceCurrencyCode", "ram", null))))))); }
            /// <summary>
            /// Collects TaxTotalAmount elements under any
            /// SpecifiedTradeSettlementHeaderMonetarySummation at any depth, keeping only those
            /// that pass mea.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mdz(EvalContext ctx)
			{ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), ctx, "child", "name", "TaxTotalAmount", "ram", new XFunc[] {kdr != null ? kdr : kdr = new XFunc(fq.jpd.mea)}), RT.Empty()); }
            /// <summary>
            /// When currencyID is missing, the comparison is against an empty sequence and is
            /// false, so that amount is filtered out.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mea(EvalContext ctx)
			{ return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "InvoiceCurrencyCode", "ram", null)); }
            /// <summary>
            /// Multiplying by 10 twice equals multiplying by 100, so the sum is rounded to two
            /// decimals. For example, CalculatedAmount values 10.004 and 5.003 sum to 15.007. Times
            /// 100 that is 1500.7, which rounds to 1501, giving 15.01. A context value of 15.01
            /// passes and 15.00 fails. With no CalculatedAmount, sum returns 0.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> meb(EvalContext ctx)
			{ return RT.Cmp("=", false, RT.Dot(ctx), RT.Arith("div", RT.Call(ctx, "round", RT.Arith("*", RT.Arith("*", RT.Call(ctx, "sum", RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "CalculatedAmount", "ram", null)), RT.I(10)), RT.I(10))), RT.I(100))); }
            /// <summary>
            /// Selects SpecifiedTradeSettlementPaymentMeans elements wherever they occur below the
            /// root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mec(EvalContext ctx)
			{ return RT.Union(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), RT.Empty()); }
            /// <summary>
            /// Returns the TypeCode children of the context node; an empty result means it has
            /// none.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> med(EvalContext ctx)
			{ return RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TypeCode", "ram", null); }
            /// <summary>
            /// The first branch is true when either financial institution child is present. The
            /// second branch is true when both are absent.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mee(EvalContext ctx)
			{ return RT.B(RT.EBV(RT.B(RT.EBV(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "PayeeSpecifiedCreditorFinancialInstitution", "ram", null)) || RT.EBV(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "PayerSpecifiedDebtorFinancialInstitution", "ram", null)))) || RT.EBV(RT.B(RT.EBV(RT.Call(ctx, "not", RT.Axis(RT.Dot(ctx), ctx, "child", "name", "PayeeSpecifiedCreditorFinancialInstitution", "ram", null))) && RT.EBV(RT.Call(ctx, "not", RT.Axis(RT.Dot(ctx), ctx, "child", "name", "PayerSpecifiedDebtorFinancialInstitution", "ram", null)))))); }
            /// <summary>
            /// Narrows payment means to those accepted by meg, then returns their
            /// PayeePartyCreditorFinancialAccount children.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mef(EvalContext ctx)
			{ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", new XFunc[] {kdx != null ? kdx : kdx = new XFunc(fq.jpd.meg)}), ctx, "child", "name", "PayeePartyCreditorFinancialAccount", "ram", null), RT.Empty()); }
            /// <summary>
            /// Compares TypeCode as text without trimming, so a code padded with spaces does not
            /// match here, unlike in mel. With several TypeCode children, any one matching is
            /// enough.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> meg(EvalContext ctx)
			{ return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TypeCode", "ram", null), RT.S("30"))) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TypeCode", "ram", null), RT.S("58")))); }
            /// <summary>
            /// normalize-space turns an absent or whitespace-only IBANID or ProprietaryID into "",
            /// so only an element with visible text satisfies its branch.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> meh(EvalContext ctx)
			{ return RT.B(RT.EBV(RT.Cmp("!=", false, RT.Call(ctx, "normalize-space", RT.Axis(RT.Dot(ctx), ctx, "child", "name", "IBANID", "ram", null)), RT.S(""))) || RT.EBV(RT.Cmp("!=", false, RT.Call(ctx, "normalize-space", RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ProprietaryID", "ram", null)), RT.S("")))); }
            /// <summary>
            /// Checks presence only, unlike meh, so an empty IBANID element still counts.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mei(EvalContext ctx)
			{ return RT.B(RT.EBV(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "IBANID", "ram", null)) || RT.EBV(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ProprietaryID", "ram", null))); }
            /// <summary>
            /// Keeps payment means whose normalized TypeCode matches one of the codes listed in
            /// mek.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mej(EvalContext ctx)
			{ return RT.Union(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", new XFunc[] {kec != null ? kec : kec = new XFunc(fq.jpd.mek)}), RT.Empty()); }
            /// <summary>
            /// tokenize splits the list on single whitespace characters, giving two codes. The
            /// quantifier binds each code to the variable "code" and succeeds as soon as mel holds
            /// for one of them.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mek(EvalContext ctx)
			{ return RT.Some( ctx, "code", RT.Call(ctx, "tokenize", RT.S("30 58"), RT.S("\\s")), keb != null ? keb : keb = new XFunc(fq.jpd.mel)); }
            /// <summary>
            /// Reads the variable "code" bound by mek. Because TypeCode is trimmed first, " 30 "
            /// matches here.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mel(EvalContext ctx)
			{ return RT.Cmp("=", false, RT.Call(ctx, "normalize-space", RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TypeCode", "ram", null)), RT.Var(ctx, "code")); }
            /// <summary>
            /// Requires exactly one of IBANID and ProprietaryID, so having both or neither fails.
            /// Presence is tested across all payee accounts together: if one account has IBANID and
            /// another has ProprietaryID, both flags are true and the test fails.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mem(EvalContext ctx)
			{ return RT.B(RT.EBV(RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "PayeePartyCreditorFinancialAccount", "ram", null), ctx, "child", "name", "IBANID", "ram", null)) || RT.EBV(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "PayeePartyCreditorFinancialAccount", "ram", null), ctx, "child", "name", "ProprietaryID", "ram", null)))) && RT.EBV(RT.Call(ctx, "not", RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "PayeePartyCreditorFinancialAccount", "ram", null), ctx, "child", "name", "IBANID", "ram", null)) && RT.EBV(RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "PayeePartyCreditorFinancialAccount", "ram", null), ctx, "child", "name", "ProprietaryID", "ram", null)))))); }
            /// <summary>
            /// Selects header trade settlement elements inside any SupplyChainTradeTransaction, at
            /// any depth.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> men(EvalContext ctx)
			{ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), RT.Empty()); }
            /// <summary>
            /// Returns the ApplicableTradeTax children of the context settlement; an empty result
            /// means there are none.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> meo(EvalContext ctx)
			{ return RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax", "ram", null); }
            /// <summary>
            /// Selects header-level tax CategoryCode elements, keeping only those that pass meq.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mep(EvalContext ctx)
			{ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", new XFunc[] {keh != null ? keh : keh = new XFunc(fq.jpd.meq)}), RT.Empty()); }
            /// <summary>
            /// Exact, case-sensitive text comparison with no trimming, so surrounding whitespace
            /// prevents a match.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> meq(EvalContext ctx)
			{ return RT.Cmp("=", false, RT.Dot(ctx), RT.S("AE")); }
		}
	}
}
