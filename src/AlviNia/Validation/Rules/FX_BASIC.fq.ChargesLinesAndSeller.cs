/*
 * Expresses XPath-style checks over an XML invoice tree as nested RT calls, each method taking an
 * EvalContext and returning its result as a List<object>. Methods built on RT.Root collect nodes
 * from anywhere in the document, such as charge indicators, product characteristics, line items,
 * payee, tax representative and seller parties, and billing periods. The others start at RT.Dot
 * and test or select relative to the current node, often through its parent. Filters are passed to
 * RT.Axis as XFunc arrays, and each delegate is taken from jpd and stored in a field on first use
 * so later calls reuse it. The group-line count check chains ForEach calls that bind lineID,
 * numberChildWG and numberChildWGAndBT131 in that order, and inner methods read those values back
 * through RT.Var.
 */
using System;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace AlviNia.Validation.Rules {
	using System.Collections.Generic;
	using System.Xml.XPath;
	using System.Xml.Xsl;
	using System.Xml.Schema;
	using System;

	internal partial class FX_BASIC : CompiledRuleSet {
		internal sealed partial class fq {
			/// <summary>
			/// Selects
			/// //ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:ChargeIndicator
			/// and keeps only the indicators that pass lto. The union with RT.Empty() adds no
			/// nodes.
			/// </summary>
			internal List<object> ltn(EvalContext c109) { return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c109), c109, "descendant-or-self", "kind", "node", "", null), c109, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c109, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", null), c109, "child", "name", "ChargeIndicator", "ram", new XFunc[] { jti ?? (jti = jpd.lto) }), RT.Empty()); }
			/// <summary>
			/// Filter for ltn that compares the Indicator child with the string 'true', so any
			/// other text, such as 'false', drops the node.
			/// </summary>
			internal List<object> lto(EvalContext c110) { return RT.Cmp("=", false, RT.Axis(RT.Dot(c110), c110, "child", "name", "Indicator", "udt", null), RT.S("true")); }
			/// <summary>
			/// Steps to the parent first because the current node is the ChargeIndicator, and
			/// ActualAmount is its sibling, not its child.
			/// </summary>
			internal List<object> ltp(EvalContext c111) { return RT.Axis(RT.Axis(RT.Dot(c111), c111, "parent", "kind", "node", "", null), c111, "child", "name", "ActualAmount", "ram", null); }
			/// <summary>
			/// Filters the parent's CategoryTradeTax entries through ltr before taking
			/// CategoryCode, so codes under a non-VAT tax entry are not returned.
			/// </summary>
			internal List<object> ltq(EvalContext c112) { return RT.Axis(RT.Axis(RT.Axis(RT.Dot(c112), c112, "parent", "kind", "node", "", null), c112, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { jtl ?? (jtl = jpd.ltr) }), c112, "child", "name", "CategoryCode", "ram", null); }
			/// <summary>
			/// upper-case makes the match ignore case: 'vat' becomes 'VAT' and passes, while 'GST'
			/// does not.
			/// </summary>
			internal List<object> ltr(EvalContext c113) { return RT.Cmp("=", false, RT.Call(c113, "upper-case", RT.Axis(RT.Dot(c113), c113, "child", "name", "TypeCode", "ram", null)), RT.S("VAT")); }
			/// <summary>
			/// True when the parent has a Reason or a ReasonCode child, and either one is enough.
			/// When both are absent, the two empty selections give false.
			/// </summary>
			internal List<object> lts(EvalContext c114) { return RT.B((RT.EBV(RT.Axis(RT.Axis(RT.Dot(c114), c114, "parent", "kind", "node", "", null), c114, "child", "name", "Reason", "ram", null)) || (RT.EBV(RT.Axis(RT.Axis(RT.Dot(c114), c114, "parent", "kind", "node", "", null), c114, "child", "name", "ReasonCode", "ram", null))))); }
			/// <summary>
			/// Constant true from the XPath true() function, so this check cannot fail.
			/// </summary>
			internal List<object> ltt(EvalContext c115) { return RT.Call(c115, "true"); }
			/// <summary>
			/// Repeats the lts test exactly, as a separate method.
			/// </summary>
			internal List<object> ltu(EvalContext c116) { return RT.B((RT.EBV(RT.Axis(RT.Axis(RT.Dot(c116), c116, "parent", "kind", "node", "", null), c116, "child", "name", "Reason", "ram", null)) || (RT.EBV(RT.Axis(RT.Axis(RT.Dot(c116), c116, "parent", "kind", "node", "", null), c116, "child", "name", "ReasonCode", "ram", null))))); }
			/// <summary>
			/// Allows at most two decimals in the parent's first ActualAmount (predicate ltw) by
			/// measuring the text after '.'. For example, '12.345' leaves '345', whose length of 3
			/// fails. '12.5' leaves '5', and '12' leaves '', because substring-after returns an
			/// empty string when there is no '.'. Both of those pass.
			/// </summary>
			internal List<object> ltv(EvalContext c117) { return RT.Cmp("<=", false, RT.Call(c117, "string-length", RT.Call(c117, "substring-after", RT.Axis(RT.Axis(RT.Dot(c117), c117, "parent", "kind", "node", "", null), c117, "child", "name", "ActualAmount", "ram", new XFunc[] { jtq ?? (jtq = jpd.ltw) }), RT.S("."))), RT.I(2M)); }
			/// <summary>
			/// Numeric predicate 1. In XPath a number used as a predicate keeps the node at that
			/// position, which here is the first ActualAmount.
			/// </summary>
			internal List<object> ltw(EvalContext c118) { return RT.I(1M); }
			/// <summary>
			/// Applies the same two-decimal test as ltv to the parent's BasisAmount, but with no
			/// position predicate.
			/// </summary>
			internal List<object> ltx(EvalContext c119) { return RT.Cmp("<=", false, RT.Call(c119, "string-length", RT.Call(c119, "substring-after", RT.Axis(RT.Axis(RT.Dot(c119), c119, "parent", "kind", "node", "", null), c119, "child", "name", "BasisAmount", "ram", null), RT.S("."))), RT.I(2M)); }
			internal List<object> lty(EvalContext c120) { return RT.Union(RT.Axis(RT.Axis(RT.Root(c120), c120, "descendant-or-self", "kind", "node", "", null), c120, "child", "name", "ApplicableProductCharacteristic", "ram", null), RT.Empty()); }
			/// <summary>
			/// Requires both Description and Value to be present, so a missing one gives false.
			/// </summary>
			internal List<object> ltz(EvalContext c121) { return RT.B(((RT.EBV(RT.Axis(RT.Dot(c121), c121, "child", "name", "Description", "ram", null))) && (RT.EBV(RT.Axis(RT.Dot(c121), c121, "child", "name", "Value", "ram", null))))); }
			internal List<object> lua(EvalContext c122) { return RT.Union(RT.Axis(RT.Axis(RT.Root(c122), c122, "descendant-or-self", "kind", "node", "", null), c122, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), RT.Empty()); }
			/// <summary>
			/// Compares LineID with '' without normalize-space, so a LineID made only of spaces
			/// passes while an empty one fails.
			/// </summary>
			internal List<object> lub(EvalContext c123) { return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Dot(c123), c123, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c123, "child", "name", "LineID", "ram", null), RT.S("")); }
			internal List<object> luc(EvalContext c124) { return RT.Axis(RT.Axis(RT.Dot(c124), c124, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c124, "child", "name", "BilledQuantity", "ram", null); }
			/// <summary>
			/// Selects the unitCode attribute on BilledQuantity rather than the quantity element
			/// that luc returns.
			/// </summary>
			internal List<object> lud(EvalContext c125) { return RT.Axis(RT.Axis(RT.Axis(RT.Dot(c125), c125, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c125, "child", "name", "BilledQuantity", "ram", null), c125, "attribute", "name", "unitCode", "", null); }
			internal List<object> lue(EvalContext c126) { return RT.Axis(RT.Axis(RT.Axis(RT.Dot(c126), c126, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c126, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), c126, "child", "name", "LineTotalAmount", "ram", null); }
			/// <summary>
			/// The product Name must be non-empty, and as in lub, whitespace is not trimmed first.
			/// </summary>
			internal List<object> luf(EvalContext c127) { return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Dot(c127), c127, "child", "name", "SpecifiedTradeProduct", "ram", null), c127, "child", "name", "Name", "ram", null), RT.S("")); }
			internal List<object> lug(EvalContext c128) { return RT.Axis(RT.Axis(RT.Axis(RT.Dot(c128), c128, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c128, "child", "name", "NetPriceProductTradePrice", "ram", null), c128, "child", "name", "ChargeAmount", "ram", null); }
			/// <summary>
			/// The net ChargeAmount must be zero or greater: 0 passes and -0.01 fails.
			/// </summary>
			internal List<object> luh(EvalContext c129) { return RT.Cmp(">=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c129), c129, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c129, "child", "name", "NetPriceProductTradePrice", "ram", null), c129, "child", "name", "ChargeAmount", "ram", null), RT.I(0M)); }
			/// <summary>
			/// The gross ChargeAmount is optional. The not(...) branch lets a line with no
			/// GrossPriceProductTradePrice/ChargeAmount pass, while a value that is present must be
			/// &gt;= 0.
			/// </summary>
			internal List<object> lui(EvalContext c130) { return RT.B((RT.EBV(RT.Cmp(">=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c130), c130, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c130, "child", "name", "GrossPriceProductTradePrice", "ram", null), c130, "child", "name", "ChargeAmount", "ram", null), RT.I(0M))) || (RT.EBV(RT.Call(c130, "not", RT.Axis(RT.Axis(RT.Axis(RT.Dot(c130), c130, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c130, "child", "name", "GrossPriceProductTradePrice", "ram", null), c130, "child", "name", "ChargeAmount", "ram", null)))))); }
			/// <summary>
			/// A GlobalID must carry a non-empty schemeID attribute. The not(GlobalID) branch lets
			/// a product with no GlobalID pass.
			/// </summary>
			internal List<object> luj(EvalContext c131) { return RT.B((RT.EBV(RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c131), c131, "child", "name", "SpecifiedTradeProduct", "ram", null), c131, "child", "name", "GlobalID", "ram", null), c131, "attribute", "name", "schemeID", "", null), RT.S(""))) || (RT.EBV(RT.Call(c131, "not", RT.Axis(RT.Axis(RT.Dot(c131), c131, "child", "name", "SpecifiedTradeProduct", "ram", null), c131, "child", "name", "GlobalID", "ram", null)))))); }
			/// <summary>
			/// A ClassCode needs a non-empty listID, and a product with no
			/// DesignatedProductClassification passes. A classification that has no ClassCode makes
			/// both branches false.
			/// </summary>
			internal List<object> luk(EvalContext c132) { return RT.B((RT.EBV(RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c132), c132, "child", "name", "SpecifiedTradeProduct", "ram", null), c132, "child", "name", "DesignatedProductClassification", "ram", null), c132, "child", "name", "ClassCode", "ram", null), c132, "attribute", "name", "listID", "", null), RT.S(""))) || (RT.EBV(RT.Call(c132, "not", RT.Axis(RT.Axis(RT.Dot(c132), c132, "child", "name", "SpecifiedTradeProduct", "ram", null), c132, "child", "name", "DesignatedProductClassification", "ram", null)))))); }
			/// <summary>
			/// Returns the line's CategoryCode values only from ApplicableTradeTax entries that
			/// pass lum, the same VAT filter ltr applies to charges.
			/// </summary>
			internal List<object> lul(EvalContext c133) { return RT.Axis(RT.Axis(RT.Axis(RT.Dot(c133), c133, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c133, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { jug ?? (jug = jpd.lum) }), c133, "child", "name", "CategoryCode", "ram", null); }
			internal List<object> lum(EvalContext c134) { return RT.Cmp("=", false, RT.Call(c134, "upper-case", RT.Axis(RT.Dot(c134), c134, "child", "name", "TypeCode", "ram", null)), RT.S("VAT")); }
			/// <summary>
			/// Applies the two-decimal limit to the line's LineTotalAmount, measured as in ltv.
			/// </summary>
			internal List<object> lun(EvalContext c135) { return RT.Cmp("<=", false, RT.Call(c135, "string-length", RT.Call(c135, "substring-after", RT.Axis(RT.Axis(RT.Axis(RT.Dot(c135), c135, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c135, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), c135, "child", "name", "LineTotalAmount", "ram", null), RT.S("."))), RT.I(2M)); }
			/// <summary>
			/// Selects only line items whose LineStatusReasonCode is 'GROUP' and that also carry a
			/// LineTotalAmount.
			/// </summary>
			internal List<object> luo(EvalContext c136) { return RT.Union(RT.Axis(RT.Axis(RT.Root(c136), c136, "descendant-or-self", "kind", "node", "", null), c136, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { juj ?? (juj = jpd.lup) }), RT.Empty()); }
			internal List<object> lup(EvalContext c137) { return RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c137), c137, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c137, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("GROUP"))) && (RT.EBV(RT.Call(c137, "exists", RT.Axis(RT.Axis(RT.Axis(RT.Dot(c137), c137, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c137, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), c137, "child", "name", "LineTotalAmount", "ram", null)))))); }
			/// <summary>
			/// Outer step of the group check, which binds each LineID of the current line to
			/// $lineID and evaluates lur for it.
			/// </summary>
			internal List<object> luq(EvalContext c138) { return RT.ForEach(c138, "lineID", RT.Axis(RT.Axis(RT.Dot(c138), c138, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c138, "child", "name", "LineID", "ram", null), jup ?? (jup = jpd.lur)); }
			/// <summary>
			/// Binds $numberChildWG to the count of line items passing lus, which are GROUP lines
			/// whose ParentLineID equals $lineID, and then continues with lut.
			/// </summary>
			internal List<object> lur(EvalContext c139) { return RT.ForEach(c139, "numberChildWG", RT.Call(c139, "count", RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c139), c139, "descendant-or-self", "kind", "node", "", null), c139, "child", "name", "CrossIndustryInvoice", "rsm", null), c139, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c139, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { jul ?? (jul = jpd.lus) })), juo ?? (juo = jpd.lut)); }
			/// <summary>
			/// Reads $lineID, so it only resolves inside the ForEach chain started by luq.
			/// </summary>
			internal List<object> lus(EvalContext c143) { return RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c143), c143, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c143, "child", "name", "ParentLineID", "ram", null), RT.Var(c143, "lineID"))) && (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c143), c143, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c143, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("GROUP")))))); }
			/// <summary>
			/// Binds $numberChildWGAndBT131 to the number of LineTotalAmount elements on the child
			/// lines chosen by luu, and then runs luv with both counts in scope.
			/// </summary>
			internal List<object> lut(EvalContext c140) { return RT.ForEach(c140, "numberChildWGAndBT131", RT.Call(c140, "count", RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c140), c140, "child", "name", "CrossIndustryInvoice", "rsm", null), c140, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c140, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[] { jum ?? (jum = jpd.luu) }), c140, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c140, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null), c140, "child", "name", "LineTotalAmount", "ram", null)), jun ?? (jun = jpd.luv)); }
			/// <summary>
			/// Identical to lus and reads the same $lineID binding.
			/// </summary>
			internal List<object> luu(EvalContext c142) { return RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c142), c142, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c142, "child", "name", "ParentLineID", "ram", null), RT.Var(c142, "lineID"))) && (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c142), c142, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c142, "child", "name", "LineStatusReasonCode", "ram", null), RT.S("GROUP")))))); }
			internal List<object> luv(EvalContext c141) { return RT.Cmp("=", false, RT.Var(c141, "numberChildWG"), RT.Var(c141, "numberChildWGAndBT131")); }
			internal List<object> luw(EvalContext c144) { return RT.Union(RT.Axis(RT.Axis(RT.Root(c144), c144, "descendant-or-self", "kind", "node", "", null), c144, "child", "name", "PayeeTradeParty", "ram", null), RT.Empty()); }
			/// <summary>
			/// The payee must have a Name, and its Name, ID and legal organization ID are each
			/// compared with the sibling SellerTradeParty's. Because the code uses not(a = b)
			/// rather than a != b, an ID missing on either side passes, since equality against an
			/// empty selection is false.
			/// </summary>
			internal List<object> lux(EvalContext c145) { return RT.B(((RT.EBV(RT.Axis(RT.Dot(c145), c145, "child", "name", "Name", "ram", null))) && ((RT.EBV(RT.Call(c145, "not", RT.Cmp("=", false, RT.Axis(RT.Dot(c145), c145, "child", "name", "Name", "ram", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(c145), c145, "parent", "kind", "node", "", null), c145, "child", "name", "SellerTradeParty", "ram", null), c145, "child", "name", "Name", "ram", null))))) && ((RT.EBV(RT.Call(c145, "not", RT.Cmp("=", false, RT.Axis(RT.Dot(c145), c145, "child", "name", "ID", "ram", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(c145), c145, "parent", "kind", "node", "", null), c145, "child", "name", "SellerTradeParty", "ram", null), c145, "child", "name", "ID", "ram", null))))) && (RT.EBV(RT.Call(c145, "not", RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c145), c145, "child", "name", "SpecifiedLegalOrganization", "ram", null), c145, "child", "name", "ID", "ram", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c145), c145, "parent", "kind", "node", "", null), c145, "child", "name", "SellerTradeParty", "ram", null), c145, "child", "name", "SpecifiedLegalOrganization", "ram", null), c145, "child", "name", "ID", "ram", null))))))))); }
			internal List<object> luy(EvalContext c146) { return RT.Union(RT.Axis(RT.Axis(RT.Root(c146), c146, "descendant-or-self", "kind", "node", "", null), c146, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), RT.Empty()); }
			/// <summary>
			/// normalize-space trims and collapses whitespace, so a Name of '   ' becomes '' and
			/// fails, unlike the plain comparisons in lub and luf.
			/// </summary>
			internal List<object> luz(EvalContext c147) { return RT.Cmp("!=", false, RT.Call(c147, "normalize-space", RT.Axis(RT.Dot(c147), c147, "child", "name", "Name", "ram", null)), RT.S("")); }
			internal List<object> lva(EvalContext c148) { return RT.Axis(RT.Dot(c148), c148, "child", "name", "PostalTradeAddress", "ram", null); }
			/// <summary>
			/// Applies the same whitespace-insensitive test to the representative's CountryID.
			/// </summary>
			internal List<object> lvb(EvalContext c149) { return RT.Cmp("!=", false, RT.Call(c149, "normalize-space", RT.Axis(RT.Axis(RT.Dot(c149), c149, "child", "name", "PostalTradeAddress", "ram", null), c149, "child", "name", "CountryID", "ram", null)), RT.S("")); }
			/// <summary>
			/// Needs a non-empty tax registration ID whose schemeID is 'VA' (filter lvd).
			/// Registrations under other schemes are ignored.
			/// </summary>
			internal List<object> lvc(EvalContext c150) { return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Dot(c150), c150, "child", "name", "SpecifiedTaxRegistration", "ram", null), c150, "child", "name", "ID", "ram", new XFunc[] { jux ?? (jux = jpd.lvd) }), RT.S("")); }
			internal List<object> lvd(EvalContext c151) { return RT.Cmp("=", false, RT.Axis(RT.Dot(c151), c151, "attribute", "name", "schemeID", "", null), RT.S("VA")); }
			internal List<object> lve(EvalContext c152) { return RT.Union(RT.Axis(RT.Axis(RT.Root(c152), c152, "descendant-or-self", "kind", "node", "", null), c152, "child", "name", "SellerTradeParty", "ram", null), RT.Empty()); }
			/// <summary>
			/// The seller needs at least one identifier: an ID, a GlobalID, a legal organization
			/// ID, or a tax registration ID with schemeID 'VA'. Any single one of them makes the
			/// result true.
			/// </summary>
			internal List<object> lvf(EvalContext c153) { return RT.B(((RT.EBV(RT.Axis(RT.Dot(c153), c153, "child", "name", "ID", "ram", null))) || (RT.EBV(RT.Axis(RT.Dot(c153), c153, "child", "name", "GlobalID", "ram", null))) || (RT.EBV(RT.Axis(RT.Axis(RT.Dot(c153), c153, "child", "name", "SpecifiedLegalOrganization", "ram", null), c153, "child", "name", "ID", "ram", null))) || (RT.EBV(RT.Axis(RT.Axis(RT.Dot(c153), c153, "child", "name", "SpecifiedTaxRegistration", "ram", null), c153, "child", "name", "ID", "ram", new XFunc[] { jva ?? (jva = jpd.lvg) }))))); }
			/// <summary>
			/// Same schemeID filter as lvd, kept as a separate method with its own cached field.
			/// </summary>
			internal List<object> lvg(EvalContext c154) { return RT.Cmp("=", false, RT.Axis(RT.Dot(c154), c154, "attribute", "name", "schemeID", "", null), RT.S("VA")); }
			/// <summary>
			/// Selects each BillingSpecifiedPeriod that sits directly under a
			/// SpecifiedLineTradeSettlement anywhere in the document.
			/// </summary>
			internal List<object> lvh(EvalContext c155) { return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Root(c155), c155, "descendant-or-self", "kind", "node", "", null), c155, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c155, "child", "name", "BillingSpecifiedPeriod", "ram", null), RT.Empty()); }
		}

	} // class FX_BASIC
} // namespace AlviNia.Validation.Rules
