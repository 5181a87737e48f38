/*
 * Evaluates parts of invoice checks over an XML document: each method takes an EvalContext and
 * returns a List<object> built from RT calls. The string arguments of those calls spell
 * XPath-style steps (axis, node test, local name, namespace prefix) through elements such as
 * SupplyChainTradeTransaction, ApplicableTradeTax and SpecifiedTaxRegistration. One group of
 * methods selects nodes. Each builds one step with a one-entry predicate array, fills that entry
 * with an XFunc bound to a method reached through nps, and hands the step result plus RT.Empty()
 * to RT.Union. The remaining methods compare a context node's parent or children with fixed
 * values, or combine several RT.EBV results into or/and logic returned through RT.B. The XFunc
 * delegates are created on the first call that needs them and then kept in instance fields such as
 * pwc and pxc.
 */
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Schema;

namespace AlviNia.Validation.Rules {
				internal partial class FX_EXTENDED: CompiledRuleSet{
				internal sealed partial class ft {
								/// <summary>
								/// Selects CategoryCode children of ApplicableTradeTax under
								/// ApplicableHeaderTradeSettlement, filtered by the predicate
								/// cached in pwc, which is bound to nps.wtw. The source path starts
								/// with a descendant-or-self step from the root, matching the XPath
								/// form //rsm:SupplyChainTradeTransaction, so a transaction element
								/// at any depth is reached.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wtv(EvalContext context) {
												// operands and target are the same two-slot array,
												// so writing target[0] inside the block fills the
												// first operand handed to RT.Union.
												var operands = new System.Collections.Generic.List<object>[2];
												var target = operands;
												{
																int index = 0;
																// The same four-step header tax path, from the root
																// through the descendant-or-self node step to
																// ram:ApplicableTradeTax, appears again in wtz and
																// wud. A change to it here likely needs the same
																// change there.
																System.Collections.Generic.List<object> source = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null);
																EvalContext evalContext = context;
																string axis = "child";
																string test = "name";
																string localName = "CategoryCode";
																string prefix = "ram";
																// predicates and slots refer to one array, so the
																// assignment through slots[slot] is what puts the
																// predicate into the array passed to RT.Axis.
																// Without it, that array would keep its single null
																// entry.
																XFunc[] predicates = new XFunc[]{null};
																XFunc[] slots = predicates;
																int slot = 0;
																XFunc predicate;
																// Reuses the delegate stored in pwc when present.
																// Otherwise it binds nps.wtw once and stores it, so
																// later calls skip creating a new XFunc.
																if ((pwc != null)) {
																				predicate = pwc;
																}
																else {
																				predicate = new XFunc(nps.wtw);
																				pwc = predicate;
																}
																slots[slot] = predicate;
																// Applies the final child step named
																// ram:CategoryCode to the header tax nodes, passing
																// the one-entry predicate array as the filter for
																// that step.
																target[index] = RT.Axis(source, evalContext, axis, test, localName, prefix, predicates);
												}
												// Sets the second slot to RT.Empty(). C# leaves new
												// array elements null, so without this line RT.Union
												// would receive a null second operand.
												operands[1] = RT.Empty();
												return RT.Union(operands);
								}
								
								/// <summary>
								/// Predicate used by wtv: compares the context item itself, here a
								/// CategoryCode node, with the literal "E" using the "=" operator.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wtw(EvalContext context) {
												return RT.Cmp("=", false, RT.Dot(context), RT.S("E"));
								}
								
								/// <summary>
								/// Steps from the context node to its parent and then to that
								/// parent's ram:CalculatedAmount child, and compares the result
								/// with RT.I(0m), a decimal zero. With a CategoryCode node as
								/// context, this reads the CalculatedAmount that sits beside it
								/// under the same parent.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wtx(EvalContext context) {
												return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "CalculatedAmount", "ram", null), RT.I(0m));
								}
								
								/// <summary>
								/// Or-test on the context node's parent: the result is true when
								/// RT.EBV is true for the parent's ram:ExemptionReason child, or
								/// else when it is true for ram:ExemptionReasonCode.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wty(EvalContext context) {
												bool hasReason;
												// The code check runs only when the reason check is
												// false. For example, reason=false and code=true
												// gives true; reason=false and code=false gives
												// false; reason=true gives true without looking at
												// the code.
												if ((!RT.EBV(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "ExemptionReason", "ram", null)))) {
																hasReason = RT.EBV(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "ExemptionReasonCode", "ram", null));
												}
												else {
																hasReason = true;
												}
												return RT.B(hasReason);
								}
								
								/// <summary>
								/// Same shape and path as wtv, but the CategoryCode predicate is
								/// the delegate cached in pwg and bound to nps.wua.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wtz(EvalContext context) {
												var operands = new System.Collections.Generic.List<object>[2];
												var target = operands;
												{
																int index = 0;
																System.Collections.Generic.List<object> source = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null);
																EvalContext evalContext = context;
																string axis = "child";
																string test = "name";
																string localName = "CategoryCode";
																string prefix = "ram";
																XFunc[] predicates = new XFunc[]{null};
																XFunc[] slots = predicates;
																int slot = 0;
																XFunc predicate;
																// The pwg cache is separate from pwc, so each
																// selector keeps its own delegate even though the
																// delegate construction is the same.
																if ((pwg != null)) {
																				predicate = pwg;
																}
																else {
																				predicate = new XFunc(nps.wua);
																				pwg = predicate;
																}
																slots[slot] = predicate;
																target[index] = RT.Axis(source, evalContext, axis, test, localName, prefix, predicates);
												}
												operands[1] = RT.Empty();
												return RT.Union(operands);
								}
								
								/// <summary>
								/// Predicate used by wtz: compares the context item with the
								/// literal "G".
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wua(EvalContext context) {
												return RT.Cmp("=", false, RT.Dot(context), RT.S("G"));
								}
								
								/// <summary>
								/// Same parent-then-CalculatedAmount comparison with RT.I(0m) as
								/// wtx.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wub(EvalContext context) {
												return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "CalculatedAmount", "ram", null), RT.I(0m));
								}
								
								/// <summary>
								/// Same or-logic as wty over the parent's ExemptionReason and
								/// ExemptionReasonCode children; the code check runs only when the
								/// reason check is false.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wuc(EvalContext context) {
												bool hasReason;
												if ((!RT.EBV(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "ExemptionReason", "ram", null)))) {
																hasReason = RT.EBV(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "ExemptionReasonCode", "ram", null));
												}
												else {
																hasReason = true;
												}
												return RT.B(hasReason);
								}
								
								/// <summary>
								/// Same shape and path as wtv, but the CategoryCode predicate is
								/// the delegate cached in pwk and bound to nps.wue.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wud(EvalContext context) {
												var operands = new System.Collections.Generic.List<object>[2];
												var target = operands;
												{
																int index = 0;
																System.Collections.Generic.List<object> source = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null);
																EvalContext evalContext = context;
																string axis = "child";
																string test = "name";
																string localName = "CategoryCode";
																string prefix = "ram";
																XFunc[] predicates = new XFunc[]{null};
																XFunc[] slots = predicates;
																int slot = 0;
																XFunc predicate;
																// Creates the nps.wue delegate once and keeps it in
																// pwk for later calls.
																if ((pwk != null)) {
																				predicate = pwk;
																}
																else {
																				predicate = new XFunc(nps.wue);
																				pwk = predicate;
																}
																slots[slot] = predicate;
																target[index] = RT.Axis(source, evalContext, axis, test, localName, prefix, predicates);
												}
												operands[1] = RT.Empty();
												return RT.Union(operands);
								}
								
								/// <summary>
								/// Predicate used by wud: compares the context item with the
								/// literal "K".
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wue(EvalContext context) {
												return RT.Cmp("=", false, RT.Dot(context), RT.S("K"));
								}
								
								/// <summary>
								/// Same parent-then-CalculatedAmount comparison with RT.I(0m) as
								/// wtx and wub.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wuf(EvalContext context) {
												return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "CalculatedAmount", "ram", null), RT.I(0m));
								}
								
								/// <summary>
								/// Same parent-based or-logic over ExemptionReason and
								/// ExemptionReasonCode as wty and wuc.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wug(EvalContext context) {
												bool hasReason;
												if ((!RT.EBV(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "ExemptionReason", "ram", null)))) {
																hasReason = RT.EBV(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "ExemptionReasonCode", "ram", null));
												}
												else {
																hasReason = true;
												}
												return RT.B(hasReason);
								}
								
								/// <summary>
								/// Three-way or: true if the header delivery DateTimeString is
								/// present, else if BillingSpecifiedPeriod/StartDateTime is present
								/// two levels up from the context node, else if
								/// BillingSpecifiedPeriod/EndDateTime is present at that same
								/// level.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wuh(EvalContext context) {
												bool hasDateOrStart;
												// This path starts with a child step to
												// rsm:CrossIndustryInvoice rather than a
												// descendant-or-self step, so it matches the XPath
												// form /rsm:CrossIndustryInvoice/... and only finds
												// a top-level invoice element.
												if ((!RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ActualDeliverySupplyChainEvent", "ram", null), context, "child", "name", "OccurrenceDateTime", "ram", null), context, "child", "name", "DateTimeString", "udt", null)))) {
																// The two parent steps climb from the context node
																// to its grandparent before looking for the billing
																// period. A context at a different depth would reach
																// a different ancestor.
																hasDateOrStart = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "parent", "kind", "node", "", null), context, "child", "name", "BillingSpecifiedPeriod", "ram", null), context, "child", "name", "StartDateTime", "ram", null));
												}
												else {
																hasDateOrStart = true;
												}
												bool hasAny;
												// The first-stage boolean goes through RT.B and back
												// through RT.EBV. Only when it is false is
												// EndDateTime checked; for example, no date and no
												// start but an end gives true.
												if ((!RT.EBV(RT.B(hasDateOrStart)))) {
																hasAny = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "parent", "kind", "node", "", null), context, "child", "name", "BillingSpecifiedPeriod", "ram", null), context, "child", "name", "EndDateTime", "ram", null));
												}
												else {
																hasAny = true;
												}
												return RT.B(hasAny);
								}
								
								/// <summary>
								/// Returns the CountryID of the ship-to party's postal address
								/// under the header delivery, found through an absolute path that
								/// starts at the top-level rsm:CrossIndustryInvoice element.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wui(EvalContext context) {
												return RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "CountryID", "ram", null);
								}
								
								/// <summary>
								/// Selects ApplicableTradeTax nodes under the header settlement,
								/// filtered by the pwq predicate. Unlike wtv, it stops at the tax
								/// node itself, and the predicate looks at that node's CategoryCode
								/// child.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wuj(EvalContext context) {
												var operands = new System.Collections.Generic.List<object>[2];
												var target = operands;
												{
																int index = 0;
																System.Collections.Generic.List<object> source = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
																EvalContext evalContext = context;
																string axis = "child";
																string test = "name";
																string localName = "ApplicableTradeTax";
																string prefix = "ram";
																XFunc[] predicates = new XFunc[]{null};
																XFunc[] slots = predicates;
																int slot = 0;
																XFunc predicate;
																// Builds the nps.wuk delegate on first use and keeps
																// it in pwq.
																if ((pwq != null)) {
																				predicate = pwq;
																}
																else {
																				predicate = new XFunc(nps.wuk);
																				pwq = predicate;
																}
																slots[slot] = predicate;
																target[index] = RT.Axis(source, evalContext, axis, test, localName, prefix, predicates);
												}
												operands[1] = RT.Empty();
												return RT.Union(operands);
								}
								
								/// <summary>
								/// Predicate used by wuj: compares the context node's
								/// ram:CategoryCode child with the literal "L".
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wuk(EvalContext context) {
												return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"));
								}
								
								/// <summary>
								/// Passes the function name "true" to RT.Call with an empty
								/// argument array and returns whatever RT.Call gives back.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wul(EvalContext context) {
												return RT.Call(context, "true", new System.Collections.Generic.List<object>[]{});
								}
								
								/// <summary>
								/// Same shape and path as wuj, selecting header ApplicableTradeTax
								/// nodes, with the predicate cached in pwt and bound to nps.wun.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wum(EvalContext context) {
												var operands = new System.Collections.Generic.List<object>[2];
												var target = operands;
												{
																int index = 0;
																System.Collections.Generic.List<object> source = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
																EvalContext evalContext = context;
																string axis = "child";
																string test = "name";
																string localName = "ApplicableTradeTax";
																string prefix = "ram";
																XFunc[] predicates = new XFunc[]{null};
																XFunc[] slots = predicates;
																int slot = 0;
																XFunc predicate;
																// Reuses or creates the nps.wun delegate held in
																// pwt.
																if ((pwt != null)) {
																				predicate = pwt;
																}
																else {
																				predicate = new XFunc(nps.wun);
																				pwt = predicate;
																}
																slots[slot] = predicate;
																target[index] = RT.Axis(source, evalContext, axis, test, localName, prefix, predicates);
												}
												operands[1] = RT.Empty();
												return RT.Union(operands);
								}
								
								/// <summary>
								/// Predicate used by wum: compares the CategoryCode child with the
								/// literal "M".
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wun(EvalContext context) {
												return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("M"));
								}
								
								/// <summary>
								/// Identical to wul: calls "true" through RT.Call with no
								/// arguments.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wuo(EvalContext context) {
												return RT.Call(context, "true", new System.Collections.Generic.List<object>[]{});
								}
								
								/// <summary>
								/// Same shape and path as wuj, selecting header ApplicableTradeTax
								/// nodes, with the predicate cached in pww and bound to nps.wuq.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wup(EvalContext context) {
												var operands = new System.Collections.Generic.List<object>[2];
												var target = operands;
												{
																int index = 0;
																System.Collections.Generic.List<object> source = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
																EvalContext evalContext = context;
																string axis = "child";
																string test = "name";
																string localName = "ApplicableTradeTax";
																string prefix = "ram";
																XFunc[] predicates = new XFunc[]{null};
																XFunc[] slots = predicates;
																int slot = 0;
																XFunc predicate;
																// Reuses or creates the nps.wuq delegate held in
																// pww.
																if ((pww != null)) {
																				predicate = pww;
																}
																else {
																				predicate = new XFunc(nps.wuq);
																				pww = predicate;
																}
																slots[slot] = predicate;
																target[index] = RT.Axis(source, evalContext, axis, test, localName, prefix, predicates);
												}
												operands[1] = RT.Empty();
												return RT.Union(operands);
								}
								
								/// <summary>
								/// Predicate used by wup: compares the CategoryCode child with the
								/// literal "O".
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wuq(EvalContext context) {
												return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
								}
								
								/// <summary>
								/// Unlike wtx, this reads ram:CalculatedAmount as a direct child of
								/// the context node, so it expects the tax node itself as context
								/// rather than its CategoryCode.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wur(EvalContext context) {
												return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CalculatedAmount", "ram", null), RT.I(0m));
								}
								
								/// <summary>
								/// Or-logic over the context node's own ExemptionReason and
								/// ExemptionReasonCode children, not its parent's. The code check
								/// runs only when the reason check is false.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wus(EvalContext context) {
												bool hasReason;
												if ((!RT.EBV(RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram", null)))) {
																hasReason = RT.EBV(RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram", null));
												}
												else {
																hasReason = true;
												}
												return RT.B(hasReason);
								}
								
								/// <summary>
								/// Selects line-level ApplicableTradeTax nodes: under each
								/// IncludedSupplyChainTradeLineItem's SpecifiedLineTradeSettlement,
								/// filtered by the pxa predicate.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wut(EvalContext context) {
												var operands = new System.Collections.Generic.List<object>[2];
												var target = operands;
												{
																int index = 0;
																// The path goes through
																// IncludedSupplyChainTradeLineItem, so each line
																// item contributes its own settlement tax nodes
																// instead of the single header settlement.
																System.Collections.Generic.List<object> source = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
																EvalContext evalContext = context;
																string axis = "child";
																string test = "name";
																string localName = "ApplicableTradeTax";
																string prefix = "ram";
																XFunc[] predicates = new XFunc[]{null};
																XFunc[] slots = predicates;
																int slot = 0;
																XFunc predicate;
																// Reuses or creates the nps.wuu delegate held in
																// pxa.
																if ((pxa != null)) {
																				predicate = pxa;
																}
																else {
																				predicate = new XFunc(nps.wuu);
																				pxa = predicate;
																}
																slots[slot] = predicate;
																target[index] = RT.Axis(source, evalContext, axis, test, localName, prefix, predicates);
												}
												operands[1] = RT.Empty();
												return RT.Union(operands);
								}
								
								/// <summary>
								/// Predicate used by wut: compares the CategoryCode child with the
								/// literal "AE".
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wuu(EvalContext context) {
												return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("AE"));
								}
								
								/// <summary>
								/// And of two ors. The seller side is true if a seller
								/// SpecifiedTaxRegistration ID passes the wuw filter, or else if a
								/// seller tax representative's registration ID passes the wux
								/// filter. The buyer side is true if a buyer registration ID passes
								/// the wuy filter, or else if a buyer SpecifiedLegalOrganization ID
								/// exists.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wuv(EvalContext context) {
												// Uses a descendant-or-self step, so
												// SellerTradeParty elements are found at any depth,
												// unlike wvc, which fixes the path under
												// ApplicableHeaderTradeAgreement.
												System.Collections.Generic.List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
												XFunc[] sellerPredicates = new XFunc[]{null};
												XFunc sellerPredicate;
												if ((pxc != null)) {
																sellerPredicate = pxc;
												}
												else {
																sellerPredicate = new XFunc(nps.wuw);
																pxc = sellerPredicate;
												}
												sellerPredicates[0] = sellerPredicate;
												bool sellerHasId;
												// The predicate array is applied to the ID step, so
												// the schemeID filter runs on each ID element found
												// under a registration, not on the registration
												// itself.
												if ((!RT.EBV(RT.Axis(sellerRegistrations, context, "child", "name", "ID", "ram", sellerPredicates)))) {
																System.Collections.Generic.List<object> representativeRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
																XFunc[] representativePredicates = new XFunc[]{null};
																XFunc representativePredicate;
																if ((pxd != null)) {
																				representativePredicate = pxd;
																}
																else {
																				representativePredicate = new XFunc(nps.wux);
																				pxd = representativePredicate;
																}
																representativePredicates[0] = representativePredicate;
																sellerHasId = RT.EBV(RT.Axis(representativeRegistrations, context, "child", "name", "ID", "ram", representativePredicates));
												}
												else {
																sellerHasId = true;
												}
												bool result;
												// The buyer paths are evaluated only when the seller
												// side is true. For example, seller=false gives
												// false without touching the buyer nodes;
												// seller=true with buyer=false also gives false.
												if (RT.EBV(RT.B(sellerHasId))) {
																System.Collections.Generic.List<object> buyerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
																XFunc[] buyerPredicates = new XFunc[]{null};
																XFunc buyerPredicate;
																if ((pxe != null)) {
																				buyerPredicate = pxe;
																}
																else {
																				buyerPredicate = new XFunc(nps.wuy);
																				pxe = buyerPredicate;
																}
																buyerPredicates[0] = buyerPredicate;
																bool buyerHasId;
																if ((!RT.EBV(RT.Axis(buyerRegistrations, context, "child", "name", "ID", "ram", buyerPredicates)))) {
																				// Fallback for the buyer: takes RT.EBV of any ram:ID
																				// under BuyerTradeParty/SpecifiedLegalOrganization,
																				// with no schemeID filter.
																				buyerHasId = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "ID", "ram", null));
																}
																else {
																				buyerHasId = true;
																}
																result = RT.EBV(RT.B(buyerHasId));
												}
												else {
																// A false seller side decides the result directly,
																// so the buyer lookups above are skipped.
																result = false;
												}
												return RT.B(result);
								}
								
								/// <summary>
								/// Seller-ID filter for wuv: compares the ID's schemeID attribute,
								/// which has an empty namespace prefix, with a two-item sequence
								/// built by RT.Seq from "VA" and "FC".
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wuw(EvalContext context) {
												return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.Seq(new System.Collections.Generic.List<object>[]{RT.S("VA"), RT.S("FC")}));
								}
								
								/// <summary>
								/// Representative-ID filter for wuv: compares schemeID with the
								/// single literal "VA".
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wux(EvalContext context) {
												return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
								}
								
								/// <summary>
								/// Buyer-ID filter for wuv: same "VA" comparison as wux, but kept
								/// as its own method and cached in its own field, pxe.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wuy(EvalContext context) {
												return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
								}
								
								/// <summary>
								/// Compares the context node's ram:RateApplicablePercent child with
								/// RT.I(0m), a decimal zero.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wuz(EvalContext context) {
												return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
								}
								
								/// <summary>
								/// Selects line-level ApplicableTradeTax nodes, using the same path
								/// as wut, filtered by the pxh predicate.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wva(EvalContext context) {
												var operands = new System.Collections.Generic.List<object>[2];
												var target = operands;
												{
																int index = 0;
																System.Collections.Generic.List<object> source = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
																EvalContext evalContext = context;
																string axis = "child";
																string test = "name";
																string localName = "ApplicableTradeTax";
																string prefix = "ram";
																XFunc[] predicates = new XFunc[]{null};
																XFunc[] slots = predicates;
																int slot = 0;
																XFunc predicate;
																// Reuses or creates the nps.wvb delegate held in
																// pxh.
																if ((pxh != null)) {
																				predicate = pxh;
																}
																else {
																				predicate = new XFunc(nps.wvb);
																				pxh = predicate;
																}
																slots[slot] = predicate;
																target[index] = RT.Axis(source, evalContext, axis, test, localName, prefix, predicates);
												}
												operands[1] = RT.Empty();
												return RT.Union(operands);
								}
								
								/// <summary>
								/// Predicate used by wva: compares the CategoryCode child with the
								/// literal "E".
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wvb(EvalContext context) {
												return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("E"));
								}
								
								/// <summary>
								/// Or-test like the seller half of wuv, but both registration paths
								/// start at the top-level rsm:CrossIndustryInvoice and go through
								/// ApplicableHeaderTradeAgreement, so seller parties elsewhere in
								/// the tree are not considered.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wvc(EvalContext context) {
												// The absolute path fixes every level from the
												// document element down to SpecifiedTaxRegistration.
												// A seller placed under any other parent yields no
												// registrations here.
												System.Collections.Generic.List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
												XFunc[] sellerPredicates = new XFunc[]{null};
												XFunc sellerPredicate;
												if ((pxj != null)) {
																sellerPredicate = pxj;
												}
												else {
																sellerPredicate = new XFunc(nps.wvd);
																pxj = sellerPredicate;
												}
												sellerPredicates[0] = sellerPredicate;
												bool hasId;
												// The representative registrations are looked up
												// only when no seller ID passes the pxj filter;
												// otherwise hasId is set to true directly.
												if ((!RT.EBV(RT.Axis(sellerRegistrations, context, "child", "name", "ID", "ram", sellerPredicates)))) {
																System.Collections.Generic.List<object> representativeRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
																XFunc[] representativePredicates = new XFunc[]{null};
																XFunc representativePredicate;
																if ((pxk != null)) {
																				representativePredicate = pxk;
																}
																else {
																				representativePredicate = new XFunc(nps.wve);
																				pxk = representativePredicate;
																}
																representativePredicates[0] = representativePredicate;
																hasId = RT.EBV(RT.Axis(representativeRegistrations, context, "child", "name", "ID", "ram", representativePredicates));
												}
												else {
																hasId = true;
												}
												return RT.B(hasId);
								}
								
								/// <summary>
								/// Seller filter for wvc: compares schemeID with the two-item
								/// sequence "VA", "FC", like wuw.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wvd(EvalContext context) {
												return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.Seq(new System.Collections.Generic.List<object>[]{RT.S("VA"), RT.S("FC")}));
								}
								
								/// <summary>
								/// Representative filter for wvc: compares schemeID with "VA".
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wve(EvalContext context) {
												return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
								}
								
								/// <summary>
								/// Same RateApplicablePercent comparison with decimal zero as wuz.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wvf(EvalContext context) {
												return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
								}
								
								/// <summary>
								/// Selects line-level ApplicableTradeTax nodes, using the same path
								/// as wut and wva, filtered by the pxn predicate.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wvg(EvalContext context) {
												var operands = new System.Collections.Generic.List<object>[2];
												var target = operands;
												{
																int index = 0;
																System.Collections.Generic.List<object> source = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
																EvalContext evalContext = context;
																string axis = "child";
																string test = "name";
																string localName = "ApplicableTradeTax";
																string prefix = "ram";
																XFunc[] predicates = new XFunc[]{null};
																XFunc[] slots = predicates;
																int slot = 0;
																XFunc predicate;
																// Reuses or creates the nps.wvh delegate held in
																// pxn.
																if ((pxn != null)) {
																				predicate = pxn;
																}
																else {
																				predicate = new XFunc(nps.wvh);
																				pxn = predicate;
																}
																slots[slot] = predicate;
																target[index] = RT.Axis(source, evalContext, axis, test, localName, prefix, predicates);
												}
												operands[1] = RT.Empty();
												return RT.Union(operands);
								}
								
								/// <summary>
								/// Predicate used by wvg: compares the CategoryCode child with the
								/// literal "G".
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wvh(EvalContext context) {
												return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
								}
								
								/// <summary>
								/// Seller-or-representative ID test like wvc, but found through
								/// descendant-or-self steps. Also, the seller filter wvj accepts
								/// only "VA", while wvc's seller filter also accepts "FC".
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wvi(EvalContext context) {
												System.Collections.Generic.List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
												XFunc[] sellerPredicates = new XFunc[]{null};
												XFunc sellerPredicate;
												if ((pxp != null)) {
																sellerPredicate = pxp;
												}
												else {
																sellerPredicate = new XFunc(nps.wvj);
																pxp = sellerPredicate;
												}
												sellerPredicates[0] = sellerPredicate;
												bool hasId;
												// If no seller registration ID passes the pxp
												// filter, the result comes from the seller tax
												// representative's registration IDs filtered by pxq.
												if ((!RT.EBV(RT.Axis(sellerRegistrations, context, "child", "name", "ID", "ram", sellerPredicates)))) {
																System.Collections.Generic.List<object> representativeRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
																XFunc[] representativePredicates = new XFunc[]{null};
																XFunc representativePredicate;
																if ((pxq != null)) {
																				representativePredicate = pxq;
																}
																else {
																				representativePredicate = new XFunc(nps.wvk);
																				pxq = representativePredicate;
																}
																representativePredicates[0] = representativePredicate;
																hasId = RT.EBV(RT.Axis(representativeRegistrations, context, "child", "name", "ID", "ram", representativePredicates));
												}
												else {
																hasId = true;
												}
												return RT.B(hasId);
								}
								
								/// <summary>
								/// Seller filter for wvi: compares schemeID with "VA" only.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wvj(EvalContext context) {
												return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
								}
								
								/// <summary>
								/// Representative filter for wvi: compares schemeID with "VA".
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wvk(EvalContext context) {
												return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
								}
								
								/// <summary>
								/// Same RateApplicablePercent comparison with decimal zero as wuz
								/// and wvf.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wvl(EvalContext context) {
												return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
								}
								
								/// <summary>
								/// Selects line-level ApplicableTradeTax nodes through the same
								/// line-item path as wut, filtered by the delegate cached in pxt
								/// and bound to nps.wvn.
								/// </summary>
								[System.Runtime.CompilerServices.SpecialName]
								internal System.Collections.Generic.List<object> wvm(EvalContext context) {
												var operands = new System.Collections.Generic.List<object>[2];
												var target = operands;
												{
																int index = 0;
																System.Collections.Generic.List<object> source = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
																EvalContext evalContext = context;
																string axis = "child";
																string test = "name";
																string localName = "ApplicableTradeTax";
																string prefix = "ram";
																XFunc[] predicates = new XFunc[]{null};
																XFunc[] slots = predicates;
																int slot = 0;
																XFunc predicate;
																// The pxt field holds the delegate after the first
																// call, so later calls pass the same XFunc object
																// into the predicate array.
																if ((pxt != null)) {
																				predicate = pxt;
																}
																else {
																				predicate = new XFunc(nps.wvn);
																				pxt = predicate;
																}
																slots[slot] = predicate;
																// The predicate array passed here holds the pxt
																// delegate, which is applied to the
																// ApplicableTradeTax step.
																target[index] = RT.Axis(source, evalContext, axis, test, localName, prefix, predicates);
												}
												// As in the other selectors, the second operand is
												// set to RT.Empty() so that RT.Union never sees a
												// null entry.
												operands[1] = RT.Empty();
												return RT.Union(operands);
								}
				}
				
				}
				}
