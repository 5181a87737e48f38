/*
 * Checks, for each context node that carries RateApplicablePercent, ExemptionReason,
 * ExemptionReasonCode and BasisAmount, that category "K" sums in the invoice agree with that
 * node's BasisAmount within a tolerance. Each method takes an EvalContext and returns a
 * List<object> sequence, building its value from RT helpers: axis steps from the document root,
 * count, sum, round, xs:decimal casts and comparisons. RT.ForEach binds a computed value to a
 * variable name and runs the next method as its body, so variables bound earlier are visible later
 * through RT.Var. One chain (vft to vfx) binds values read from the context node and the rounded
 * line total; another (vey to vfp) binds allowance/charge counts and logistics sums, and vfs
 * compares them. Every delegate is created on first use and cached in a field.
 */
#pragma warning disable 219, 162

using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

using DR = System.Xml.XmlDocument;

namespace AlviNia.Validation.Rules {
	partial class FX_EXTENDED: CompiledRuleSet{
		
		
		
		internal sealed partial class ft {
/// <summary>
/// Counts the SpecifiedTradeAllowanceCharge children of ApplicableHeaderTradeSettlement that pass
/// vez, casts the count to xs:decimal and binds it as nbAllowancesOrCharges. vfb then runs as the
/// body. vez reads $rate, $exempReasonCode and $exempReasonText, so those names must already be
/// bound in the context before this method runs.
/// </summary>
internal List<object> vey(EvalContext context){EvalContext forContext = context;string varName = "nbAllowancesOrCharges";EvalContext castContext = context;string castFunction = "xs:decimal";List<object>[] castArgs = new List<object>[1];List<object>[] castArgsRef = castArgs;int castIndex = 0;EvalContext countContext = context;string countFunction = "count";List<object>[] countArgs = new List<object>[1];List<object>[] countArgsRef = countArgs;int countIndex = 0;List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);EvalContext axisContext = context;string axis = "child";string test = "name";string elementName = "SpecifiedTradeAllowanceCharge";string prefix = "ram";XFunc[] predicates = new XFunc[1];XFunc[] predicatesRef = predicates;int predicateIndex = 0;XFunc predicate;
 // Delegates are created lazily. The first call wraps nps.vez and stores it in ogd, and later
 // calls reuse the stored instance. The same pattern is used for every cached field in this class.
 if (ogd != null) {
predicate = ogd;
} else {
predicate = new XFunc(nps.vez);
ogd=predicate;
}
// The step takes exactly one predicate. predicatesRef is the same array as predicates, so this
// write fills the slot that RT.Axis reads on the next line.
predicatesRef[predicateIndex] = predicate;
// The filtered node set becomes the single argument of count. An empty selection gives count 0,
// which is then cast to 0 rather than producing an empty sequence.
countArgsRef[countIndex] = RT.Axis(settlement, axisContext, axis, test, elementName, prefix, predicates);
// The order is count first, then the xs:decimal cast, so the bound value is numeric and can be
// added to the other counts in vfs.
castArgsRef[castIndex] = RT.Call(countContext, countFunction, countArgs);
List<object> value = RT.Call(castContext, castFunction, castArgs);
XFunc body;
 if (ogv != null) {
body = ogv;
} else {
body = new XFunc(nps.vfb);
ogv=body;
}
// The count is bound under the name that vfs later adds into the tolerance multiplier.
return(RT.ForEach(forContext, varName, value, body));}
/// <summary>
/// Filter for an allowance/charge node, applied to each node in turn. It is true only when the
/// node's CategoryTradeTax/CategoryCode equals "K", its rate equals $rate, and its normalized
/// exemption code and reason text equal $exempReasonCode and $exempReasonText. Each later test is
/// evaluated only if the earlier one was true.
/// </summary>
internal List<object> vez(EvalContext context){bool rateMatches;
 if (RT.EBV(RT.Cmp( "=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))))
 {string op = "=";bool compareFlag = false;List<object> tradeTax = RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null);EvalContext filterContext = context;XFunc rateFunc;
 // The rate comparison filters CategoryTradeTax through vfa, which casts RateApplicablePercent to
 // xs:decimal. This makes the comparison with $rate numeric, so "20" and "20.00" compare equal.
 if (ogc != null) {
rateFunc = ogc;
} else {
rateFunc = new XFunc(nps.vfa);
ogc=rateFunc;
}rateMatches=RT.EBV(RT.Cmp( op, compareFlag, RT.FilterStep(tradeTax, filterContext, rateFunc, null), RT.Var(context, "rate")));}else{rateMatches=false;}bool codeMatches;
 // normalize-space trims the exemption code and collapses inner whitespace before the compare.
 // Stray spaces in the XML therefore do not block a match with $exempReasonCode, which was
 // normalized the same way in vfv.
 if (RT.EBV(RT.B(rateMatches))) 
 {codeMatches=RT.EBV(RT.Cmp( "=", false, RT.Call( context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));}else{codeMatches=false;}bool reasonMatches;
 // The reason text is compared only after the code matched. It is normalized the same way vfu
 // normalized $exempReasonText.
 if (RT.EBV(RT.B(codeMatches))) 
 {reasonMatches=RT.EBV(RT.Cmp( "=", false, RT.Call( context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));}else{reasonMatches=false;}return(RT.B(reasonMatches));}
/// <summary>
/// Rate projection used by vez: the context node's RateApplicablePercent cast to xs:decimal.
/// </summary>
internal List<object> vfa(EvalContext context){return(RT.Call( context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)}));}
/// <summary>
/// Same count as vey, but filtered by vfc, which checks only category "K" and the rate and ignores
/// the exemption code and text. The result is bound as nbAllowancesOrChargesini for the alternative
/// check in vfs, and vfe runs next.
/// </summary>
internal List<object> vfb(EvalContext context){EvalContext forContext = context;string varName = "nbAllowancesOrChargesini";EvalContext castContext = context;string castFunction = "xs:decimal";List<object>[] castArgs = new List<object>[1];List<object>[] castArgsRef = castArgs;int castIndex = 0;EvalContext countContext = context;string countFunction = "count";List<object>[] countArgs = new List<object>[1];List<object>[] countArgsRef = countArgs;int countIndex = 0;List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);EvalContext axisContext = context;string axis = "child";string test = "name";string elementName = "SpecifiedTradeAllowanceCharge";string prefix = "ram";XFunc[] predicates = new XFunc[1];XFunc[] predicatesRef = predicates;int predicateIndex = 0;XFunc predicate;
 if (ogf != null) {
predicate = ogf;
} else {
predicate = new XFunc(nps.vfc);
ogf=predicate;
}
predicatesRef[predicateIndex] = predicate;
// Because the predicate is looser than vez, this count is always at least nbAllowancesOrCharges
// for the same document.
countArgsRef[countIndex] = RT.Axis(settlement, axisContext, axis, test, elementName, prefix, predicates);
castArgsRef[castIndex] = RT.Call(countContext, countFunction, countArgs);
List<object> value = RT.Call(castContext, castFunction, castArgs);
XFunc body;
 if (ogu != null) {
body = ogu;
} else {
body = new XFunc(nps.vfe);
ogu=body;
}
// The body vfe continues the chain with the logistics charge amount.
return(RT.ForEach(forContext, varName, value, body));}
/// <summary>
/// Looser version of vez: true when CategoryTradeTax/CategoryCode is "K" and the decimal rate from
/// vfd equals $rate. No exemption fields are read.
/// </summary>
internal List<object> vfc(EvalContext context){bool rateMatches;
 if (RT.EBV(RT.Cmp( "=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))))
 {string op = "=";bool compareFlag = false;List<object> tradeTax = RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null);EvalContext filterContext = context;XFunc rateFunc;
 if (oge != null) {
rateFunc = oge;
} else {
rateFunc = new XFunc(nps.vfd);
oge=rateFunc;
}rateMatches=RT.EBV(RT.Cmp( op, compareFlag, RT.FilterStep(tradeTax, filterContext, rateFunc, null), RT.Var(context, "rate")));}else{rateMatches=false;}return(RT.B(rateMatches));}
/// <summary>
/// Rate projection used by vfc, with the same cast as vfa.
/// </summary>
internal List<object> vfd(EvalContext context){return(RT.Call( context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)}));}
/// <summary>
/// Sums the xs:decimal AppliedAmount of each SpecifiedLogisticsServiceCharge that passes vff
/// (category "K", rate, exemption code and text). The sum is rounded to two decimals and bound as
/// logisticChargeAmount, and vfi runs next.
/// </summary>
internal List<object> vfe(EvalContext context){EvalContext forContext = context;string varName = "logisticChargeAmount";EvalContext castContext = context;string castFunction = "xs:decimal";List<object>[] castArgs = new List<object>[1];List<object>[] castArgsRef = castArgs;int castIndex = 0;string divOp = "div";EvalContext roundContext = context;string roundFunction = "round";List<object>[] roundArgs = new List<object>[1];List<object>[] roundArgsRef = roundArgs;int roundIndex = 0;string mulOp = "*";EvalContext sumContext = context;string sumFunction = "sum";List<object>[] sumArgs = new List<object>[1];List<object>[] sumArgsRef = sumArgs;int sumIndex = 0;List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);EvalContext axisContext = context;string axis = "child";string test = "name";string elementName = "SpecifiedLogisticsServiceCharge";string prefix = "ram";XFunc[] predicates = new XFunc[1];XFunc[] predicatesRef = predicates;int predicateIndex = 0;XFunc predicate;
 if (ogh != null) {
predicate = ogh;
} else {
predicate = new XFunc(nps.vff);
ogh=predicate;
}
predicatesRef[predicateIndex] = predicate;
// The predicate runs on the logistics charge elements. AppliedAmount is then projected per charge
// by the filter step below.
List<object> charges = RT.Axis(settlement, axisContext, axis, test, elementName, prefix, predicates);EvalContext filterContext = context;XFunc amountFunc;
 if (ogi != null) {
amountFunc = ogi;
} else {
amountFunc = new XFunc(nps.vfh);
ogi=amountFunc;
}
// vfh turns each matching charge into its decimal AppliedAmount. If no charge matches, the sum is
// taken over an empty sequence.
sumArgsRef[sumIndex] = RT.FilterStep(charges, filterContext, amountFunc, null);
roundArgsRef[roundIndex] = RT.Arith(mulOp, RT.Call(sumContext, sumFunction, sumArgs), RT.I(new decimal(100L)));
// Dividing by 100 undoes the scaling, and the following cast keeps the result as xs:decimal.
castArgsRef[castIndex] = RT.Arith(divOp, RT.Call(roundContext, roundFunction, roundArgs), RT.I(new decimal(100L)));
List<object> value = RT.Call(castContext, castFunction, castArgs);
XFunc body;
 if (ogt != null) {
body = ogt;
} else {
body = new XFunc(nps.vfi);
ogt=body;
}
// The rounded total is bound under the name that vfs subtracts from the basis amount.
return(RT.ForEach(forContext, varName, value, body));}
/// <summary>
/// Charge-level version of vez. It reads AppliedTradeTax instead of CategoryTradeTax and requires
/// category "K", a rate equal to $rate, and exemption code and reason equal to the bound values,
/// tested in that order.
/// </summary>
internal List<object> vff(EvalContext context){bool rateMatches;
 if (RT.EBV(RT.Cmp( "=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))))
 {string op = "=";bool compareFlag = false;List<object> tradeTax = RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null);EvalContext filterContext = context;XFunc rateFunc;
 if (ogg != null) {
rateFunc = ogg;
} else {
rateFunc = new XFunc(nps.vfg);
ogg=rateFunc;
}rateMatches=RT.EBV(RT.Cmp( op, compareFlag, RT.FilterStep(tradeTax, filterContext, rateFunc, null), RT.Var(context, "rate")));}else{rateMatches=false;}bool codeMatches;
 if (RT.EBV(RT.B(rateMatches))) 
 {codeMatches=RT.EBV(RT.Cmp( "=", false, RT.Call( context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));}else{codeMatches=false;}bool reasonMatches;
 if (RT.EBV(RT.B(codeMatches))) 
 {reasonMatches=RT.EBV(RT.Cmp( "=", false, RT.Call( context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));}else{reasonMatches=false;}return(RT.B(reasonMatches));}
/// <summary>
/// Rate projection for vff: AppliedTradeTax's RateApplicablePercent as xs:decimal.
/// </summary>
internal List<object> vfg(EvalContext context){return(RT.Call( context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)}));}
/// <summary>
/// Amount projection for vfe: the charge's AppliedAmount as xs:decimal, which is what sum adds up.
/// </summary>
internal List<object> vfh(EvalContext context){return(RT.Call( context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null)}));}
/// <summary>
/// Same rounded logistics sum as vfe, but filtered by vfj (category "K" and rate only). The result
/// is bound as logisticChargeAmountini, and vfm runs next.
/// </summary>
internal List<object> vfi(EvalContext context){EvalContext forContext = context;string varName = "logisticChargeAmountini";EvalContext castContext = context;string castFunction = "xs:decimal";List<object>[] castArgs = new List<object>[1];List<object>[] castArgsRef = castArgs;int castIndex = 0;string divOp = "div";EvalContext roundContext = context;string roundFunction = "round";List<object>[] roundArgs = new List<object>[1];List<object>[] roundArgsRef = roundArgs;int roundIndex = 0;string mulOp = "*";EvalContext sumContext = context;string sumFunction = "sum";List<object>[] sumArgs = new List<object>[1];List<object>[] sumArgsRef = sumArgs;int sumIndex = 0;List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);EvalContext axisContext = context;string axis = "child";string test = "name";string elementName = "SpecifiedLogisticsServiceCharge";string prefix = "ram";XFunc[] predicates = new XFunc[1];XFunc[] predicatesRef = predicates;int predicateIndex = 0;XFunc predicate;
 if (ogk != null) {
predicate = ogk;
} else {
predicate = new XFunc(nps.vfj);
ogk=predicate;
}
predicatesRef[predicateIndex] = predicate;
// The candidate charges differ from vfe only by predicate. The amount projection and the
// two-decimal rounding are identical.
List<object> charges = RT.Axis(settlement, axisContext, axis, test, elementName, prefix, predicates);EvalContext filterContext = context;XFunc amountFunc;
 if (ogl != null) {
amountFunc = ogl;
} else {
amountFunc = new XFunc(nps.vfl);
ogl=amountFunc;
}
// vfl projects AppliedAmount exactly like vfh, so the two sums differ only in which charges they
// include.
sumArgsRef[sumIndex] = RT.FilterStep(charges, filterContext, amountFunc, null);
roundArgsRef[roundIndex] = RT.Arith(mulOp, RT.Call(sumContext, sumFunction, sumArgs), RT.I(new decimal(100L)));
castArgsRef[castIndex] = RT.Arith(divOp, RT.Call(roundContext, roundFunction, roundArgs), RT.I(new decimal(100L)));
List<object> value = RT.Call(castContext, castFunction, castArgs);
XFunc body;
 if (ogs != null) {
body = ogs;
} else {
body = new XFunc(nps.vfm);
ogs=body;
}
return(RT.ForEach(forContext, varName, value, body));}
/// <summary>
/// Looser charge filter: AppliedTradeTax/CategoryCode must be "K" and its decimal rate must equal
/// $rate. The exemption fields are not checked.
/// </summary>
internal List<object> vfj(EvalContext context){bool rateMatches;
 if (RT.EBV(RT.Cmp( "=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))))
 {string op = "=";bool compareFlag = false;List<object> tradeTax = RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null);EvalContext filterContext = context;XFunc rateFunc;
 if (ogj != null) {
rateFunc = ogj;
} else {
rateFunc = new XFunc(nps.vfk);
ogj=rateFunc;
}rateMatches=RT.EBV(RT.Cmp( op, compareFlag, RT.FilterStep(tradeTax, filterContext, rateFunc, null), RT.Var(context, "rate")));}else{rateMatches=false;}return(RT.B(rateMatches));}
/// <summary>
/// Rate projection for vfj.
/// </summary>
internal List<object> vfk(EvalContext context){return(RT.Call( context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)}));}
/// <summary>
/// Amount projection for vfi: AppliedAmount as xs:decimal.
/// </summary>
internal List<object> vfl(EvalContext context){return(RT.Call( context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null)}));}
/// <summary>
/// Counts the logistics charges that pass vfn (full match including the exemption fields), casts
/// the count to xs:decimal and binds it as nblogisticCharge. vfp runs next.
/// </summary>
internal List<object> vfm(EvalContext context){EvalContext forContext = context;string varName = "nblogisticCharge";EvalContext castContext = context;string castFunction = "xs:decimal";List<object>[] castArgs = new List<object>[1];List<object>[] castArgsRef = castArgs;int castIndex = 0;EvalContext countContext = context;string countFunction = "count";List<object>[] countArgs = new List<object>[1];List<object>[] countArgsRef = countArgs;int countIndex = 0;List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);EvalContext axisContext = context;string axis = "child";string test = "name";string elementName = "SpecifiedLogisticsServiceCharge";string prefix = "ram";XFunc[] predicates = new XFunc[1];XFunc[] predicatesRef = predicates;int predicateIndex = 0;XFunc predicate;
 if (ogn != null) {
predicate = ogn;
} else {
predicate = new XFunc(nps.vfn);
ogn=predicate;
}
predicatesRef[predicateIndex] = predicate;
// The counted set uses the same criteria as the one summed in vfe, so the count and the amount
// describe the same charges.
countArgsRef[countIndex] = RT.Axis(settlement, axisContext, axis, test, elementName, prefix, predicates);
castArgsRef[castIndex] = RT.Call(countContext, countFunction, countArgs);
List<object> value = RT.Call(castContext, castFunction, castArgs);
XFunc body;
 if (ogr != null) {
body = ogr;
} else {
body = new XFunc(nps.vfp);
ogr=body;
}
return(RT.ForEach(forContext, varName, value, body));}
/// <summary>
/// Same four-step test as vff on AppliedTradeTax: category "K", rate, normalized exemption code,
/// then normalized reason text.
/// </summary>
internal List<object> vfn(EvalContext context){bool rateMatches;
 if (RT.EBV(RT.Cmp( "=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))))
 {string op = "=";bool compareFlag = false;List<object> tradeTax = RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null);EvalContext filterContext = context;XFunc rateFunc;
 if (ogm != null) {
rateFunc = ogm;
} else {
rateFunc = new XFunc(nps.vfo);
ogm=rateFunc;
}rateMatches=RT.EBV(RT.Cmp( op, compareFlag, RT.FilterStep(tradeTax, filterContext, rateFunc, null), RT.Var(context, "rate")));}else{rateMatches=false;}bool codeMatches;
 if (RT.EBV(RT.B(rateMatches))) 
 {codeMatches=RT.EBV(RT.Cmp( "=", false, RT.Call( context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));}else{codeMatches=false;}bool reasonMatches;
 if (RT.EBV(RT.B(codeMatches))) 
 {reasonMatches=RT.EBV(RT.Cmp( "=", false, RT.Call( context, "normalize-space", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));}else{reasonMatches=false;}return(RT.B(reasonMatches));}
/// <summary>
/// Rate projection for vfn.
/// </summary>
internal List<object> vfo(EvalContext context){return(RT.Call( context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)}));}
/// <summary>
/// Counts the logistics charges that pass vfq (category "K" and rate only) and binds the count as
/// nblogisticChargeini. This is the last binding before vfs evaluates the check.
/// </summary>
internal List<object> vfp(EvalContext context){EvalContext forContext = context;string varName = "nblogisticChargeini";EvalContext castContext = context;string castFunction = "xs:decimal";List<object>[] castArgs = new List<object>[1];List<object>[] castArgsRef = castArgs;int castIndex = 0;EvalContext countContext = context;string countFunction = "count";List<object>[] countArgs = new List<object>[1];List<object>[] countArgsRef = countArgs;int countIndex = 0;List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);EvalContext axisContext = context;string axis = "child";string test = "name";string elementName = "SpecifiedLogisticsServiceCharge";string prefix = "ram";XFunc[] predicates = new XFunc[1];XFunc[] predicatesRef = predicates;int predicateIndex = 0;XFunc predicate;
 if (ogp != null) {
predicate = ogp;
} else {
predicate = new XFunc(nps.vfq);
ogp=predicate;
}
predicatesRef[predicateIndex] = predicate;
// This selection matches the one summed in vfi, keeping the "ini" count aligned with
// logisticChargeAmountini.
countArgsRef[countIndex] = RT.Axis(settlement, axisContext, axis, test, elementName, prefix, predicates);
castArgsRef[castIndex] = RT.Call(countContext, countFunction, countArgs);
List<object> value = RT.Call(castContext, castFunction, castArgs);
XFunc body;
 if (ogq != null) {
body = ogq;
} else {
body = new XFunc(nps.vfs);
ogq=body;
}
return(RT.ForEach(forContext, varName, value, body));}
/// <summary>
/// Looser charge filter used for the "ini" count, with the same tests as vfj.
/// </summary>
internal List<object> vfq(EvalContext context){bool rateMatches;
 if (RT.EBV(RT.Cmp( "=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"))))
 {string op = "=";bool compareFlag = false;List<object> tradeTax = RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null);EvalContext filterContext = context;XFunc rateFunc;
 if (ogo != null) {
rateFunc = ogo;
} else {
rateFunc = new XFunc(nps.vfr);
ogo=rateFunc;
}rateMatches=RT.EBV(RT.Cmp( op, compareFlag, RT.FilterStep(tradeTax, filterContext, rateFunc, null), RT.Var(context, "rate")));}else{rateMatches=false;}return(RT.B(rateMatches));}
/// <summary>
/// Rate projection for vfq.
/// </summary>
internal List<object> vfr(EvalContext context){return(RT.Call( context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)}));}
/// <summary>
/// Final test. It passes when |basisAmount − calculatedAmountBT131 + allowancesAmountBT92 −
/// chargesAmountBT99 − logisticChargeAmount| is at most 0.01 × (nbLineItems + nbAllowancesOrCharges
/// + nblogisticCharge). new decimal(1,0,0,false,2) is 0.01. If that fails, the same formula is
/// retried with every "ini" variable, and either one passing is enough. Example: 97.02 − 100 + 10 −
/// 5 − 2 = 0.02, and with counts 2 + 2 + 1 the limit is 0.05, so the check passes.
/// </summary>
internal List<object> vfs(EvalContext context){bool withinTolerance;if (!RT.EBV(RT.Cmp( "<=", true, RT.Call( context, "abs", new List<object>[]{RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131")), RT.Var(context, "allowancesAmountBT92")), RT.Var(context, "chargesAmountBT99")), RT.Var(context, "logisticChargeAmount"))}), RT.Arith("*", RT.D(new decimal(1,0,0,false,(byte)2)), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItems"), RT.Var(context, "nbAllowancesOrCharges")), RT.Var(context, "nblogisticCharge"))))))
 {withinTolerance=RT.EBV(RT.Cmp( "<=", true, RT.Call( context, "abs", new List<object>[]{RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131ini")), RT.Var(context, "allowancesAmountBT92ini")), RT.Var(context, "chargesAmountBT99ini")), RT.Var(context, "logisticChargeAmountini"))}), RT.Arith("*", RT.D(new decimal(1,0,0,false,(byte)2)), RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItemsini"), RT.Var(context, "nbAllowancesOrChargesini")), RT.Var(context, "nblogisticChargeini")))));}else{withinTolerance=true;}return(RT.B(withinTolerance));}
/// <summary>
/// Start of the second chain. It binds $rate to the context node's RateApplicablePercent as
/// xs:decimal, which every rate predicate above compares against, then runs vfu.
/// </summary>
internal List<object> vft(EvalContext context){EvalContext forContext = context;string varName = "rate";List<object> value = RT.Call( context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});XFunc body;
 if (oir != null) {
body = oir;
} else {
body = new XFunc(nps.vfu);
oir=body;
}
// vfu binds the exemption reason text next, inside the scope of $rate.
return(RT.ForEach(forContext, varName, value, body));}
/// <summary>
/// Binds $exempReasonText to the normalized ExemptionReason of the context node. If the element is
/// absent, normalize-space of an empty sequence yields an empty string, so only empty or
/// whitespace-only reasons elsewhere will match.
/// </summary>
internal List<object> vfu(EvalContext context){EvalContext forContext = context;string varName = "exempReasonText";List<object> value = RT.Call( context, "normalize-space", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram", null)});XFunc body;
 if (oiq != null) {
body = oiq;
} else {
body = new XFunc(nps.vfv);
oiq=body;
}
return(RT.ForEach(forContext, varName, value, body));}
/// <summary>
/// Binds $exempReasonCode to the normalized ExemptionReasonCode of the context node, then runs vfw.
/// </summary>
internal List<object> vfv(EvalContext context){EvalContext forContext = context;string varName = "exempReasonCode";List<object> value = RT.Call( context, "normalize-space", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram", null)});XFunc body;
 if (oip != null) {
body = oip;
} else {
body = new XFunc(nps.vfw);
oip=body;
}
return(RT.ForEach(forContext, varName, value, body));}
/// <summary>
/// Binds $basisAmount, the value every branch of vfs measures against, from the context node's
/// BasisAmount as xs:decimal, then runs vfx.
/// </summary>
internal List<object> vfw(EvalContext context){EvalContext forContext = context;string varName = "basisAmount";List<object> value = RT.Call( context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null)});XFunc body;
 if (oio != null) {
body = oio;
} else {
body = new XFunc(nps.vfx);
oio=body;
}
return(RT.ForEach(forContext, varName, value, body));}
/// <summary>
/// Computes calculatedAmountBT131ini: for the IncludedSupplyChainTradeLineItem elements that pass
/// vfy, it takes their SpecifiedLineTradeSettlement (filtered by vfz) and then
/// SpecifiedTradeSettlementLineMonetarySummation, projects each through vgb, sums, and rounds to
/// two decimals. The body then runs vgc.
/// </summary>
internal List<object> vfx(EvalContext context){EvalContext forContext = context;string varName = "calculatedAmountBT131ini";EvalContext castContext = context;string castFunction = "xs:decimal";List<object>[] castArgs = new List<object>[1];List<object>[] castArgsRef = castArgs;int castIndex = 0;string divOp = "div";EvalContext roundContext = context;string roundFunction = "round";List<object>[] roundArgs = new List<object>[1];List<object>[] roundArgsRef = roundArgs;int roundIndex = 0;string mulOp = "*";EvalContext sumContext = context;string sumFunction = "sum";List<object>[] sumArgs = new List<object>[1];List<object>[] sumArgsRef = sumArgs;int sumIndex = 0;List<object> transaction = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);EvalContext axisContext = context;string axis = "child";string test = "name";string elementName = "IncludedSupplyChainTradeLineItem";string prefix = "ram";XFunc[] predicates = new XFunc[1];XFunc[] predicatesRef = predicates;int predicateIndex = 0;XFunc predicate;
 if (ohj != null) {
predicate = ohj;
} else {
predicate = new XFunc(nps.vfy);
ohj=predicate;
}
predicatesRef[predicateIndex] = predicate;
// Line items are selected under SupplyChainTradeTransaction, not under the header settlement. vfy
// keeps only lines with no status reason code or with the code "DETAIL".
List<object> lineItems = RT.Axis(transaction, axisContext, axis, test, elementName, prefix, predicates);EvalContext lineAxisContext = context;string lineAxis = "child";string lineTest = "name";string lineElementName = "SpecifiedLineTradeSettlement";string linePrefix = "ram";XFunc[] linePredicates = new XFunc[1];XFunc[] linePredicatesRef = linePredicates;int linePredicateIndex = 0;XFunc linePredicate;
 if (ohl != null) {
linePredicate = ohl;
} else {
linePredicate = new XFunc(nps.vfz);
ohl=linePredicate;
}
linePredicatesRef[linePredicateIndex] = linePredicate;
// Two child steps lead from the filtered settlement elements to their monetary summation nodes. A
// line missing either element contributes nothing to the sum.
List<object> summations = RT.Axis(RT.Axis(lineItems, lineAxisContext, lineAxis, lineTest, lineElementName, linePrefix, linePredicates), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);EvalContext filterContext = context;XFunc amountFunc;
 if (ohm != null) {
amountFunc = ohm;
} else {
amountFunc = new XFunc(nps.vgb);
ohm=amountFunc;
}
// The values that vgb yields for each summation node are what sum adds up.
sumArgsRef[sumIndex] = RT.FilterStep(summations, filterContext, amountFunc, null);
// Rounding to cents works the same way as in vfe: multiply by 100, round, then divide by 100 on
// the next line.
roundArgsRef[roundIndex] = RT.Arith(mulOp, RT.Call(sumContext, sumFunction, sumArgs), RT.I(new decimal(100L)));
castArgsRef[castIndex] = RT.Arith(divOp, RT.Call(roundContext, roundFunction, roundArgs), RT.I(new decimal(100L)));
List<object> value = RT.Call(castContext, castFunction, castArgs);
XFunc body;
 if (oin != null) {
body = oin;
} else {
body = new XFunc(nps.vgc);
oin=body;
}
return(RT.ForEach(forContext, varName, value, body));}
/// <summary>
/// Line filter for vfx. When AssociatedDocumentLineDocument/LineStatusReasonCode is absent, not()
/// is true and the line is kept without comparing. Otherwise the line is kept only if the code
/// equals "DETAIL".
/// </summary>
internal List<object> vfy(EvalContext context){bool isDetail;if (!RT.EBV(RT.Call( context, "not", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)})))
 {isDetail=RT.EBV(RT.Cmp( "=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));}else{isDetail=true;}return(RT.B(isDetail));}}}}
