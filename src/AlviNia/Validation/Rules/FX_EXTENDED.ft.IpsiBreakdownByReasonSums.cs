/*
 * Evaluates a balance check for invoice tax breakdowns. vrz selects header ApplicableTradeTax
 * entries with CategoryCode "O" and a TypeCode that upper-cases to "VAT". For the entry in
 * context, vsc, vsd, vse and vsf bind the trimmed exemption text and code, the decimal
 * BasisAmount, and the rounded sum of matching line totals. A second chain, vrl to vro to vrr to
 * vrv, counts category "M" lines and allowances or charges, and sums and counts logistics charges,
 * whose rate, exemption code and exemption text equal the bound variables; vry then compares the
 * amounts within a tolerance. Each binding step hands its value, under a variable name, to the
 * next delegate, so later steps read earlier values such as basisAmount or nbLineItems by name.
 * Delegates are built from methods of nps on first use and cached in instance fields.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Xsl;
namespace AlviNia.Validation.Rules
{
internal partial class FX_EXTENDED: CompiledRuleSet
{
internal sealed partial class ft
{
/// <summary>
/// Filter test for an allowance or charge. It is true only when ChargeIndicator/Indicator equals
/// true() and CategoryTradeTax has CategoryCode "M". Its RateApplicablePercent must also equal
/// $rate, and its trimmed ExemptionReasonCode and ExemptionReason must equal $exempReasonCode and
/// $exempReasonText. Each test runs only after the previous one held, so the chain behaves like an
/// XPath and.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vri(EvalContext context)
{
bool isChargeInCategory;
// If the indicator is not true, the category test is skipped and every later test falls to false.
if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.Call(context, "true", new List<object>[0]))))
{
isChargeInCategory=RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("M")));
}
else
{
isChargeInCategory=false;
}

bool rateMatches;
if (RT.EBV(RT.B(isChargeInCategory)))
{
List<object> taxNodes=RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null);
XFunc rateSelector;
// The rate selector is created once and cached in osv, so later evaluations reuse the same
// delegate instead of allocating a new one.
if (osv!=null)
{
rateSelector=osv;
}
else
{
rateSelector=new XFunc(nps.vrj);
osv=rateSelector;
}

// vrj converts RateApplicablePercent to xs:decimal for each CategoryTradeTax before the comparison
// with $rate, so the rate is not compared as raw text.
rateMatches=RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxNodes, context, rateSelector, null), RT.Var(context, "rate")));
}
else
{
rateMatches=false;
}

bool codeMatches;
if (RT.EBV(RT.B(rateMatches)))
{
// normalize-space trims and collapses whitespace, so a code with stray leading or trailing spaces
// still equals the trimmed $exempReasonCode bound in vsd.
codeMatches=RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
}
else
{
codeMatches=false;
}

bool textMatches;
if (RT.EBV(RT.B(codeMatches)))
{
textMatches=RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
}
else
{
textMatches=false;
}
// The final flag is returned as a boolean sequence, so it can serve as a predicate result.
return RT.B(textMatches);
}

/// <summary>
/// Rate selector used by vri: reads RateApplicablePercent of the CategoryTradeTax in context as
/// xs:decimal.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vrj(EvalContext context)
{
return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
}

/// <summary>
/// Amount selector: reads ActualAmount of the context node as xs:decimal.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vrk(EvalContext context)
{
return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "ActualAmount", "ram", null)});
}

/// <summary>
/// Counts invoice lines accepted by vrm under /CrossIndustryInvoice/SupplyChainTradeTransaction. It
/// then hands the count, as xs:decimal, to vro under the name nbLineItems.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vrl(EvalContext context)
{
List<object> transaction=RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
XFunc lineFilter;
if (osz!=null)
{
lineFilter=osz;
}
else
{
lineFilter=new XFunc(nps.vrm);
osz=lineFilter;
}

List<object> lineItems=RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] {lineFilter});
// No matching lines gives a count of 0, which adds nothing to the tolerance computed in vry.
List<object> lineCount=RT.Call(context, "xs:decimal", new List<object>[] {RT.Call(context, "count", new List<object>[] {lineItems})});
XFunc next;
if (otk!=null)
{
next=otk;
}
else
{
next=new XFunc(nps.vro);
otk=next;
}

return RT.ForEach(context, "nbLineItems", lineCount, next);
}

/// <summary>
/// Line filter: a line passes when it is a detail line, its settlement ApplicableTradeTax has
/// CategoryCode "M", and its rate, exemption code and exemption text match the bound variables.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vrm(EvalContext context)
{
bool isDetailLine;
// The negated not() is true when LineStatusReasonCode exists, and only then must it equal
// "DETAIL". A line without that element counts as a detail line through the else branch.
if (!RT.EBV(RT.Call(context, "not", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)})))
{
isDetailLine=RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
}
else
{
isDetailLine=true;
}

bool isInCategory;
if (RT.EBV(RT.B(isDetailLine)))
{
isInCategory=RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("M")));
}
else
{
isInCategory=false;
}

bool rateMatches;
if (RT.EBV(RT.B(isInCategory)))
{
// The tax path here runs through SpecifiedLineTradeSettlement, unlike the header filters, which
// read CategoryTradeTax or AppliedTradeTax directly.
List<object> taxNodes=RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null);
XFunc rateSelector;
if (osy!=null)
{
rateSelector=osy;
}
else
{
rateSelector=new XFunc(nps.vrn);
osy=rateSelector;
}

// vrn turns each line rate into xs:decimal before the comparison with $rate.
rateMatches=RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxNodes, context, rateSelector, null), RT.Var(context, "rate")));
}
else
{
rateMatches=false;
}

bool codeMatches;
if (RT.EBV(RT.B(rateMatches)))
{
codeMatches=RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
}
else
{
codeMatches=false;
}

bool textMatches;
if (RT.EBV(RT.B(codeMatches)))
{
textMatches=RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
}
else
{
textMatches=false;
}
return RT.B(textMatches);
}

[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vrn(EvalContext context)
{
return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
}

/// <summary>
/// Counts header SpecifiedTradeAllowanceCharge entries accepted by vrp and hands the decimal count
/// to vrr as nbAllowancesOrCharges.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vro(EvalContext context)
{
List<object> settlement=RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
XFunc allowanceFilter;
if (otb!=null)
{
allowanceFilter=otb;
}
else
{
allowanceFilter=new XFunc(nps.vrp);
otb=allowanceFilter;
}

List<object> allowances=RT.Axis(settlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {allowanceFilter});
List<object> allowanceCount=RT.Call(context, "xs:decimal", new List<object>[] {RT.Call(context, "count", new List<object>[] {allowances})});
XFunc next;
if (otj!=null)
{
next=otj;
}
else
{
next=new XFunc(nps.vrr);
otj=next;
}

return RT.ForEach(context, "nbAllowancesOrCharges", allowanceCount, next);
}

/// <summary>
/// Allowance or charge filter with the same category "M", rate, code and text tests as vri, but
/// without the ChargeIndicator test, so allowances and charges both pass.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vrp(EvalContext context)
{
bool rateMatches;
if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"))))
{
List<object> taxNodes=RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null);
XFunc rateSelector;
if (ota!=null)
{
rateSelector=ota;
}
else
{
rateSelector=new XFunc(nps.vrq);
ota=rateSelector;
}

rateMatches=RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxNodes, context, rateSelector, null), RT.Var(context, "rate")));
}
else
{
rateMatches=false;
}

bool codeMatches;
if (RT.EBV(RT.B(rateMatches)))
{
codeMatches=RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
}
else
{
codeMatches=false;
}

bool textMatches;
if (RT.EBV(RT.B(codeMatches)))
{
textMatches=RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
}
else
{
textMatches=false;
}
return RT.B(textMatches);
}

[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vrq(EvalContext context)
{
return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
}

/// <summary>
/// Sums AppliedAmount over logistics service charges accepted by vrs, rounds the sum to two
/// decimals, and hands it to vrv as logisticChargeAmount.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vrr(EvalContext context)
{
List<object> settlement=RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
XFunc chargeFilter;
if (otd!=null)
{
chargeFilter=otd;
}
else
{
chargeFilter=new XFunc(nps.vrs);
otd=chargeFilter;
}

List<object> charges=RT.Axis(settlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] {chargeFilter});
XFunc amountSelector;
if (ote!=null)
{
amountSelector=ote;
}
else
{
amountSelector=new XFunc(nps.vru);
ote=amountSelector;
}

List<object> amounts=RT.FilterStep(charges, context, amountSelector, null);
// Scaling by 100, rounding and dividing by 100 keeps two decimals. A sum of 12.345 becomes 1234.5,
// rounds to 1235, and ends as 12.35. An empty set sums to 0.
List<object> scaledSum=RT.Arith("*", RT.Call(context, "sum", new List<object>[] {amounts}), RT.I(new decimal(100L)));
List<object> roundedSum=RT.Arith("div", RT.Call(context, "round", new List<object>[] {scaledSum}), RT.I(new decimal(100L)));
// The final xs:decimal cast keeps the bound value decimal for the arithmetic in vry.
List<object> chargeAmount=RT.Call(context, "xs:decimal", new List<object>[] {roundedSum});
XFunc next;
if (oti!=null)
{
next=oti;
}
else
{
next=new XFunc(nps.vrv);
oti=next;
}

return RT.ForEach(context, "logisticChargeAmount", chargeAmount, next);
}

/// <summary>
/// Logistics charge filter: the same nested category "M", rate, exemption code and text tests as
/// vrp, but read from AppliedTradeTax.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vrs(EvalContext context)
{
bool rateMatches;
if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"))))
{
List<object> taxNodes=RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null);
XFunc rateSelector;
if (otc!=null)
{
rateSelector=otc;
}
else
{
rateSelector=new XFunc(nps.vrt);
otc=rateSelector;
}

// vrt supplies the decimal rate for each AppliedTradeTax.
rateMatches=RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxNodes, context, rateSelector, null), RT.Var(context, "rate")));
}
else
{
rateMatches=false;
}

bool codeMatches;
if (RT.EBV(RT.B(rateMatches)))
{
codeMatches=RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
}
else
{
codeMatches=false;
}

bool textMatches;
if (RT.EBV(RT.B(codeMatches)))
{
textMatches=RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
}
else
{
textMatches=false;
}
return RT.B(textMatches);
}

/// <summary>
/// Rate selector used by vrs: reads RateApplicablePercent of the AppliedTradeTax in context as
/// xs:decimal.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vrt(EvalContext context)
{
return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
}

/// <summary>
/// Amount selector used by vrr: reads AppliedAmount of each accepted logistics charge as
/// xs:decimal.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vru(EvalContext context)
{
return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "AppliedAmount", "ram", null)});
}

/// <summary>
/// Counts logistics charges with the vrw filter and binds the count as nblogisticCharge before vry
/// runs. vrw repeats the tests of vrs but is cached separately, in otg.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vrv(EvalContext context)
{
List<object> settlement=RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
XFunc chargeFilter;
if (otg!=null)
{
chargeFilter=otg;
}
else
{
chargeFilter=new XFunc(nps.vrw);
otg=chargeFilter;
}

List<object> charges=RT.Axis(settlement, context, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[] {chargeFilter});
List<object> chargeCount=RT.Call(context, "xs:decimal", new List<object>[] {RT.Call(context, "count", new List<object>[] {charges})});
XFunc next;
if (oth!=null)
{
next=oth;
}
else
{
next=new XFunc(nps.vry);
oth=next;
}

return RT.ForEach(context, "nblogisticCharge", chargeCount, next);
}

/// <summary>
/// Same tests as vrs, kept as its own delegate for the count in vrv.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vrw(EvalContext context)
{
bool rateMatches;
if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"))))
{
List<object> taxNodes=RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null);
XFunc rateSelector;
if (otf!=null)
{
rateSelector=otf;
}
else
{
rateSelector=new XFunc(nps.vrx);
otf=rateSelector;
}

rateMatches=RT.EBV(RT.Cmp("=", false, RT.FilterStep(taxNodes, context, rateSelector, null), RT.Var(context, "rate")));
}
else
{
rateMatches=false;
}

bool codeMatches;
if (RT.EBV(RT.B(rateMatches)))
{
codeMatches=RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
}
else
{
codeMatches=false;
}

bool textMatches;
if (RT.EBV(RT.B(codeMatches)))
{
textMatches=RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AppliedTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
}
else
{
textMatches=false;
}
return RT.B(textMatches);
}

/// <summary>
/// Rate selector used by vrw: reads RateApplicablePercent of the AppliedTradeTax in context as
/// xs:decimal.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vrx(EvalContext context)
{
return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
}

/// <summary>
/// Final test of the chain: it reads every value bound earlier by name and yields the boolean
/// result of the check.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vry(EvalContext context)
{
// The difference is basisAmount − calculatedAmountBT131 + allowancesAmountBT92 − chargesAmountBT99
// − logisticChargeAmount. For example, 100.00 − 98.00 + 1.00 − 2.00 − 1.02 = −0.02.
List<object> difference=RT.Arith("-", RT.Arith("-", RT.Arith("+", RT.Arith("-", RT.Var(context, "basisAmount"), RT.Var(context, "calculatedAmountBT131")), RT.Var(context, "allowancesAmountBT92")), RT.Var(context, "chargesAmountBT99")), RT.Var(context, "logisticChargeAmount"));
List<object> itemCount=RT.Arith("+", RT.Arith("+", RT.Var(context, "nbLineItems"), RT.Var(context, "nbAllowancesOrCharges")), RT.Var(context, "nblogisticCharge"));
// new decimal(1, 0, 0, false, 2) is 1 scaled by 10^-2, that is 0.01, so each counted item allows
// 0.01 of rounding drift. Three lines, one allowance and no logistics charges give 0.04, and
// |−0.02| ≤ 0.04 passes.
List<object> tolerance=RT.Arith("*", RT.D(new decimal(1, 0, 0, false, (byte)2)), itemCount);
// With no counted items the tolerance is 0, so the amounts must balance exactly.
return RT.Cmp("<=", true, RT.Call(context, "abs", new List<object>[] {difference}), tolerance);
}

/// <summary>
/// Selects the tax entries this check applies to: header ApplicableTradeTax nodes passing both the
/// vsa and vsb predicates.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vrz(EvalContext context)
{
// descendant-or-self::node() finds ApplicableHeaderTradeSettlement elements at any depth in the
// document, not only under the invoice transaction.
List<object> settlements=RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
XFunc categoryFilter;
if (ott!=null)
{
categoryFilter=ott;
}
else
{
categoryFilter=new XFunc(nps.vsa);
ott=categoryFilter;
}

XFunc typeFilter;
if (otu!=null)
{
typeFilter=otu;
}
else
{
typeFilter=new XFunc(nps.vsb);
otu=typeFilter;
}

List<object>[] parts=new List<object>[2];
// Both predicates apply in order: CategoryCode "O" from vsa, then TypeCode "VAT" in any letter
// case from vsb.
parts[0]=RT.Axis(settlements, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] {categoryFilter, typeFilter});
// A union with an empty sequence leaves the filtered tax nodes as the result.
parts[1]=RT.Empty();
return RT.Union(parts);
}

[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vsa(EvalContext context)
{
return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
}

[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vsb(EvalContext context)
{
// upper-case lets "vat" or "Vat" match as well.
return RT.Cmp("=", false, RT.Call(context, "upper-case", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null)}), RT.S("VAT"));
}

/// <summary>
/// Starts the per-entry chain by binding the trimmed ExemptionReason of the selected tax entry as
/// exempReasonText, then runs vsd.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vsc(EvalContext context)
{
List<object> reasonText=RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram", null)});
XFunc next;
if (ovl!=null)
{
next=ovl;
}
else
{
next=new XFunc(nps.vsd);
ovl=next;
}

return RT.ForEach(context, "exempReasonText", reasonText, next);
}

/// <summary>
/// Binds the trimmed ExemptionReasonCode as exempReasonCode, then runs vse, so the filters later in
/// the chain can compare against both trimmed values.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vsd(EvalContext context)
{
List<object> reasonCode=RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram", null)});
XFunc next;
if (ovk!=null)
{
next=ovk;
}
else
{
next=new XFunc(nps.vse);
ovk=next;
}

return RT.ForEach(context, "exempReasonCode", reasonCode, next);
}

/// <summary>
/// Binds BasisAmount as xs:decimal under basisAmount, then runs vsf.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vse(EvalContext context)
{
List<object> basisAmount=RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null)});
XFunc next;
if (ovj!=null)
{
next=ovj;
}
else
{
next=new XFunc(nps.vsf);
ovj=next;
}

return RT.ForEach(context, "basisAmount", basisAmount, next);
}

/// <summary>
/// Computes calculatedAmountBT131: the sum of LineTotalAmount over detail lines (vsg) whose
/// settlement tax passes vsh, rounded to two decimals and handed to vsj.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vsf(EvalContext context)
{
List<object> transaction=RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
XFunc lineFilter;
if (otw!=null)
{
lineFilter=otw;
}
else
{
lineFilter=new XFunc(nps.vsg);
otw=lineFilter;
}

List<object> lineItems=RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] {lineFilter});
XFunc settlementFilter;
if (otx!=null)
{
settlementFilter=otx;
}
else
{
settlementFilter=new XFunc(nps.vsh);
otx=settlementFilter;
}

// The predicate on SpecifiedLineTradeSettlement runs before the step to the monetary summation, so
// lines with another category or other exemption values add nothing.
List<object> summations=RT.Axis(RT.Axis(lineItems, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] {settlementFilter}), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
XFunc totalSelector;
if (oty!=null)
{
totalSelector=oty;
}
else
{
totalSelector=new XFunc(nps.vsi);
oty=totalSelector;
}

List<object> lineTotals=RT.FilterStep(summations, context, totalSelector, null);
// The same two-decimal rounding as in vrr: a sum of 0.005 gives 0.5, rounds to 1, and ends as
// 0.01.
List<object> scaledSum=RT.Arith("*", RT.Call(context, "sum", new List<object>[] {lineTotals}), RT.I(new decimal(100L)));
List<object> roundedSum=RT.Arith("div", RT.Call(context, "round", new List<object>[] {scaledSum}), RT.I(new decimal(100L)));
List<object> calculatedAmount=RT.Call(context, "xs:decimal", new List<object>[] {roundedSum});
XFunc next;
if (ovi!=null)
{
next=ovi;
}
else
{
next=new XFunc(nps.vsj);
ovi=next;
}

return RT.ForEach(context, "calculatedAmountBT131", calculatedAmount, next);
}

/// <summary>
/// Detail-line test, the same as the first step of vrm: a missing LineStatusReasonCode passes, and
/// a present one must equal "DETAIL".
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vsg(EvalContext context)
{
bool isDetailLine;
if (!RT.EBV(RT.Call(context, "not", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null)})))
{
isDetailLine=RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("DETAIL")));
}
else
{
isDetailLine=true;
}
return RT.B(isDetailLine);
}

/// <summary>
/// Line settlement filter: CategoryCode "O", then a matching trimmed exemption code, then a
/// matching trimmed text. Unlike vrm, it has no rate test.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vsh(EvalContext context)
{
bool codeMatches;
if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"))))
{
codeMatches=RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}), RT.Var(context, "exempReasonCode")));
}
else
{
codeMatches=false;
}

bool textMatches;
if (RT.EBV(RT.B(codeMatches)))
{
textMatches=RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "ExemptionReason", "ram", null)}), RT.Var(context, "exempReasonText")));
}
else
{
textMatches=false;
}
return RT.B(textMatches);
}

/// <summary>
/// Amount selector used by vsf: reads LineTotalAmount of each monetary summation as xs:decimal.
/// </summary>
[System.Runtime.CompilerServices.SpecialNameAttribute()]
internal List<object> vsi(EvalContext context)
{
return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null)});
}
}
}
}
