/*
 * Holds compiled path selectors and tests for one group of invoice checks. The checks cover the
 * buyer party's tax registration and URI communication, the contract referenced document, and the
 * product end user party with its contacts. Every method takes an EvalContext and returns a
 * List<object>. Selector methods start at RT.Root and chain child steps below
 * rsm:CrossIndustryInvoice, rsm:SupplyChainTradeTransaction and
 * ram:ApplicableHeaderTradeAgreement. Test methods start from the current item, RT.Dot, and
 * compare child counts or attribute values. Code-list tests read the code database document and
 * filter it through delegates to sibling methods, which are kept in fields after their first
 * creation.
 */
using System;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using Microsoft.VisualBasic;
using AlviNia.Validation;
namespace AlviNia.Validation.Rules {
internal partial class FX_EXTENDED : CompiledRuleSet {
					
	internal sealed partial class ft {
		
		/// <summary>
		/// Selects each ram:SpecifiedTaxRegistration of ram:BuyerTradeParty by chaining one child
		/// step per element from the root. The path is passed to RT.Union together with RT.Empty(),
		/// the same shape every selector in this file uses.
		/// </summary>
		internal List<object> xsq(EvalContext c2139) {
			return RT.Union(
					new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2139),c2139,"child","name","CrossIndustryInvoice","rsm",null),c2139,"child","name","SupplyChainTradeTransaction","rsm",null),c2139,"child","name","ApplicableHeaderTradeAgreement","ram",null),c2139,"child","name","BuyerTradeParty","ram",null),c2139,"child","name","SpecifiedTaxRegistration","ram",null),
						RT.Empty()}
					);
		}
		/// <summary>
		/// Test applied to a tax registration node: it holds only when the node has exactly one
		/// ram:ID child. For example, two IDs give a count of 2, and 2 = 1 fails; no ID gives 0,
		/// which also fails.
		/// </summary>
		internal List<object> xsr(EvalContext c2140) {
			return RT.Cmp("=",false,RT.Call(c2140,"count",RT.Axis(RT.Dot(c2140),c2140,"child","name","ID","ram",null)),RT.I(1));
		}
		/// <summary>
		/// Selects the ram:ID elements under the buyer's tax registrations, one step deeper than
		/// the path in xsq.
		/// </summary>
		internal List<object> xss(EvalContext c2141) {
			return RT.Union(
					new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2141),c2141,"child","name","CrossIndustryInvoice","rsm",null),c2141,"child","name","SupplyChainTradeTransaction","rsm",null),c2141,"child","name","ApplicableHeaderTradeAgreement","ram",null),c2141,"child","name","BuyerTradeParty","ram",null),c2141,"child","name","SpecifiedTaxRegistration","ram",null),c2141,"child","name","ID","ram",null),
						RT.Empty()}
					);
		}
		/// <summary>
		/// Reads the unprefixed schemeID attribute of the current node; the namespace argument is
		/// an empty string.
		/// </summary>
		internal List<object> xst(EvalContext c2142) {
			return RT.Axis(RT.Dot(c2142),c2142,"attribute","name","schemeID","",null);
		}
		/// <summary>
		/// Has the same body as xst and also selects schemeID on the current node.
		/// </summary>
		internal List<object> xsu(EvalContext c2143) {
			return RT.Axis(RT.Dot(c2143),c2143,"attribute","name","schemeID","",null);
		}
		/// <summary>
		/// Code-list test for the variable codeValue34. The C# || short-circuits, so when
		/// string-length of the variable is 0 the result is true and the code database document is
		/// never opened. Otherwise the test walks codedb/cl, keeping only the cl elements that xsw
		/// accepts, and then the enumeration elements that xsx accepts. It passes when any
		/// enumeration remains. The delegates are built on first use and stored in qva and qvb, so
		/// later calls reuse them.
		/// </summary>
		internal List<object> xsv(EvalContext c2144) {
			return RT.B(RT.EBV(RT.Cmp("=",false,RT.Call(c2144,"string-length",RT.Var(c2144,"codeValue34")),RT.I(0)))||RT.EBV(
						RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c2144,"document",RT.S("FACTUR-X_EXTENDED_codedb.xml")),c2144,null),c2144,"child","name","codedb","",null),c2144,"child","name","cl","",new XFunc[]{qva??(qva=new XFunc(nps.xsw))}),c2144,"child","name","enumeration","",new XFunc[]{qvb??(qvb=new XFunc(nps.xsx))})
						));
		}
		
		/// <summary>
		/// Filter on each cl element: it keeps a list whose id attribute compares equal to the
		/// integer 34.
		/// </summary>
		internal List<object> xsw(EvalContext c2145) {
			return RT.Cmp("=",false,RT.Axis(RT.Dot(c2145),c2145,"attribute","name","id","",null),RT.I(34));
		}
		/// <summary>
		/// Filter on each enumeration element: it keeps one whose value attribute equals
		/// codeValue34, the same variable whose length xsv checks first.
		/// </summary>
		internal List<object> xsx(EvalContext c2146) {
			return RT.Cmp("=",false,RT.Axis(RT.Dot(c2146),c2146,"attribute","name","value","",null),RT.Var(c2146,"codeValue34"));
		}
		/// <summary>
		/// Selects ram:URIUniversalCommunication under the buyer trade party.
		/// </summary>
		internal List<object> xsy(EvalContext c2147) {
			return RT.Union(
					new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2147),c2147,"child","name","CrossIndustryInvoice","rsm",null),c2147,"child","name","SupplyChainTradeTransaction","rsm",null),c2147,"child","name","ApplicableHeaderTradeAgreement","ram",null),c2147,"child","name","BuyerTradeParty","ram",null),c2147,"child","name","URIUniversalCommunication","ram",null),
						RT.Empty()}
					);
		}
		/// <summary>
		/// Holds only when the current communication node has exactly one ram:URIID child.
		/// </summary>
		internal List<object> xsz(EvalContext c2148) {
			return RT.Cmp("=",false,RT.Call(c2148,"count",RT.Axis(RT.Dot(c2148),c2148,"child","name","URIID","ram",null)),RT.I(1));
		}
		/// <summary>
		/// Selects the buyer communication's ram:CompleteNumber elements.
		/// </summary>
		internal List<object> xta(EvalContext c2149) {
			return RT.Union(
					new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2149),c2149,"child","name","CrossIndustryInvoice","rsm",null),c2149,"child","name","SupplyChainTradeTransaction","rsm",null),c2149,"child","name","ApplicableHeaderTradeAgreement","ram",null),c2149,"child","name","BuyerTradeParty","ram",null),c2149,"child","name","URIUniversalCommunication","ram",null),c2149,"child","name","CompleteNumber","ram",null),
						RT.Empty()}
					);
		}
		/// <summary>
		/// Calls the function true, so any node this test is applied to passes.
		/// </summary>
		internal List<object> xtb(EvalContext c2150) {
			return RT.Call(c2150,"true");
		}
		/// <summary>
		/// Selects the buyer communication's ram:URIID elements. xtd and xte read their schemeID
		/// attribute.
		/// </summary>
		internal List<object> xtc(EvalContext c2151) {
			return RT.Union(
					new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2151),c2151,"child","name","CrossIndustryInvoice","rsm",null),c2151,"child","name","SupplyChainTradeTransaction","rsm",null),c2151,"child","name","ApplicableHeaderTradeAgreement","ram",null),c2151,"child","name","BuyerTradeParty","ram",null),c2151,"child","name","URIUniversalCommunication","ram",null),c2151,"child","name","URIID","ram",null),
						RT.Empty()}
					);
		}
		internal List<object> xtd(EvalContext c2152) {
			return RT.Axis(RT.Dot(c2152),c2152,"attribute","name","schemeID","",null);
		}
		internal List<object> xte(EvalContext c2153) {
			return RT.Axis(RT.Dot(c2153),c2153,"attribute","name","schemeID","",null);
		}
		/// <summary>
		/// Follows the same pattern as xsv, but uses codeValue13 and code list id 13, with filters
		/// xtg and xth cached in qvk and qvl. An empty variable passes without the document lookup.
		/// </summary>
		internal List<object> xtf(EvalContext c2154) {
			return RT.B(RT.EBV(RT.Cmp("=",false,RT.Call(c2154,"string-length",RT.Var(c2154,"codeValue13")),RT.I(0)))||RT.EBV(
						RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c2154,"document",RT.S("FACTUR-X_EXTENDED_codedb.xml")),c2154,null),c2154,"child","name","codedb","",null),c2154,"child","name","cl","",new XFunc[]{qvk??(qvk=new XFunc(nps.xtg))}),c2154,"child","name","enumeration","",new XFunc[]{qvl??(qvl=new XFunc(nps.xth))})
						));
		}
		
		/// <summary>
		/// Keeps the cl element whose id attribute equals 13.
		/// </summary>
		internal List<object> xtg(EvalContext c2155) {
			return RT.Cmp("=",false,RT.Axis(RT.Dot(c2155),c2155,"attribute","name","id","",null),RT.I(13));
		}
		/// <summary>
		/// Keeps an enumeration whose value attribute equals codeValue13.
		/// </summary>
		internal List<object> xth(EvalContext c2156) {
			return RT.Cmp("=",false,RT.Axis(RT.Dot(c2156),c2156,"attribute","name","value","",null),RT.Var(c2156,"codeValue13"));
		}
		/// <summary>
		/// Selects ram:ContractReferencedDocument under the header trade agreement. The tests in
		/// xtj and the selectors that follow it work from this element.
		/// </summary>
		internal List<object> xti(EvalContext c2157) {
			return RT.Union(
					new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2157),c2157,"child","name","CrossIndustryInvoice","rsm",null),c2157,"child","name","SupplyChainTradeTransaction","rsm",null),c2157,"child","name","ApplicableHeaderTradeAgreement","ram",null),c2157,"child","name","ContractReferencedDocument","ram",null),
						RT.Empty()}
					);
		}
		/// <summary>
		/// Requires exactly one ram:IssuerAssignedID on the contract document. A count of 0 or 2
		/// fails the comparison with 1.
		/// </summary>
		internal List<object> xtj(EvalContext c2158) {
			return RT.Cmp("=",false,RT.Call(c2158,"count",RT.Axis(RT.Dot(c2158),c2158,"child","name","IssuerAssignedID","ram",null)),RT.I(1));
		}
		/// <summary>
		/// Selects the contract document's ram:AttachmentBinaryObject elements.
		/// </summary>
		internal List<object> xtk(EvalContext c2159) {
			return RT.Union(
					new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2159),c2159,"child","name","CrossIndustryInvoice","rsm",null),c2159,"child","name","SupplyChainTradeTransaction","rsm",null),c2159,"child","name","ApplicableHeaderTradeAgreement","ram",null),c2159,"child","name","ContractReferencedDocument","ram",null),c2159,"child","name","AttachmentBinaryObject","ram",null),
						RT.Empty()}
					);
		}
		/// <summary>
		/// Always-true test that pairs with the attachment selector.
		/// </summary>
		internal List<object> xtl(EvalContext c2160) {
			return RT.Call(c2160,"true");
		}
		/// <summary>
		/// Walks through ram:FormattedIssueDateTime to its qdt:DateTimeString child; this is the
		/// only step in the file that uses the qdt prefix.
		/// </summary>
		internal List<object> xtm(EvalContext c2161) {
			return RT.Union(
					new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2161),c2161,"child","name","CrossIndustryInvoice","rsm",null),c2161,"child","name","SupplyChainTradeTransaction","rsm",null),c2161,"child","name","ApplicableHeaderTradeAgreement","ram",null),c2161,"child","name","ContractReferencedDocument","ram",null),c2161,"child","name","FormattedIssueDateTime","ram",null),c2161,"child","name","DateTimeString","qdt",null),
						RT.Empty()}
					);
		}
		/// <summary>
		/// Selects the format attribute of the current date-time string; xto does the same.
		/// </summary>
		internal List<object> xtn(EvalContext c2162) {
			return RT.Axis(RT.Dot(c2162),c2162,"attribute","name","format","",null);
		}
		internal List<object> xto(EvalContext c2163) {
			return RT.Axis(RT.Dot(c2163),c2163,"attribute","name","format","",null);
		}
		/// <summary>
		/// Code-list test on codeValue17 against the cl whose id is 17, using filters xtq and xtr
		/// cached in qvu and qvv. As in xsv, a variable of length 0 short-circuits to true.
		/// </summary>
		internal List<object> xtp(EvalContext c2164) {
			return RT.B(RT.EBV(RT.Cmp("=",false,RT.Call(c2164,"string-length",RT.Var(c2164,"codeValue17")),RT.I(0)))||RT.EBV(
						RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c2164,"document",RT.S("FACTUR-X_EXTENDED_codedb.xml")),c2164,null),c2164,"child","name","codedb","",null),c2164,"child","name","cl","",new XFunc[]{qvu??(qvu=new XFunc(nps.xtq))}),c2164,"child","name","enumeration","",new XFunc[]{qvv??(qvv=new XFunc(nps.xtr))})
						));
		}
		
		/// <summary>
		/// Keeps the cl element whose id attribute equals 17.
		/// </summary>
		internal List<object> xtq(EvalContext c2165) {
			return RT.Cmp("=",false,RT.Axis(RT.Dot(c2165),c2165,"attribute","name","id","",null),RT.I(17));
		}
		/// <summary>
		/// Keeps an enumeration whose value attribute equals codeValue17.
		/// </summary>
		internal List<object> xtr(EvalContext c2166) {
			return RT.Cmp("=",false,RT.Axis(RT.Dot(c2166),c2166,"attribute","name","value","",null),RT.Var(c2166,"codeValue17"));
		}
		/// <summary>
		/// Selects the contract document's ram:IssuerAssignedID elements; xtt then reads their
		/// schemeID attribute.
		/// </summary>
		internal List<object> xts(EvalContext c2167) {
			return RT.Union(
					new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2167),c2167,"child","name","CrossIndustryInvoice","rsm",null),c2167,"child","name","SupplyChainTradeTransaction","rsm",null),c2167,"child","name","ApplicableHeaderTradeAgreement","ram",null),c2167,"child","name","ContractReferencedDocument","ram",null),c2167,"child","name","IssuerAssignedID","ram",null),
						RT.Empty()}
					);
		}
		internal List<object> xtt(EvalContext c2168) {
			return RT.Axis(RT.Dot(c2168),c2168,"attribute","name","schemeID","",null);
		}
		/// <summary>
		/// Selects the contract document's ram:LineID elements.
		/// </summary>
		internal List<object> xtu(EvalContext c2169) {
			return RT.Union(
					new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2169),c2169,"child","name","CrossIndustryInvoice","rsm",null),c2169,"child","name","SupplyChainTradeTransaction","rsm",null),c2169,"child","name","ApplicableHeaderTradeAgreement","ram",null),c2169,"child","name","ContractReferencedDocument","ram",null),c2169,"child","name","LineID","ram",null),
						RT.Empty()}
					);
		}
		internal List<object> xtv(EvalContext c2170) {
			return RT.Call(c2170,"true");
		}
		/// <summary>
		/// Selects the contract document's ram:Name elements; xtx returns true for them.
		/// </summary>
		internal List<object> xtw(EvalContext c2171) {
			return RT.Union(
					new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2171),c2171,"child","name","CrossIndustryInvoice","rsm",null),c2171,"child","name","SupplyChainTradeTransaction","rsm",null),c2171,"child","name","ApplicableHeaderTradeAgreement","ram",null),c2171,"child","name","ContractReferencedDocument","ram",null),c2171,"child","name","Name","ram",null),
						RT.Empty()}
					);
		}
		internal List<object> xtx(EvalContext c2172) {
			return RT.Call(c2172,"true");
		}
		/// <summary>
		/// Selects the contract document's ram:ReferenceTypeCode elements.
		/// </summary>
		internal List<object> xty(EvalContext c2173) {
			return RT.Union(
					new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2173),c2173,"child","name","CrossIndustryInvoice","rsm",null),c2173,"child","name","SupplyChainTradeTransaction","rsm",null),c2173,"child","name","ApplicableHeaderTradeAgreement","ram",null),c2173,"child","name","ContractReferencedDocument","ram",null),c2173,"child","name","ReferenceTypeCode","ram",null),
						RT.Empty()}
					);
		}
		/// <summary>
		/// Returns the current item unchanged.
		/// </summary>
		internal List<object> xtz(EvalContext c2174) {
			return RT.Dot(c2174);
		}
		/// <summary>
		/// Code-list test on codeValue37 against the cl whose id is 37, using filters xub and xuc
		/// cached in qwf and qwg. An empty variable passes without loading the document.
		/// </summary>
		internal List<object> xua(EvalContext c2175) {
			return RT.B(RT.EBV(RT.Cmp("=",false,RT.Call(c2175,"string-length",RT.Var(c2175,"codeValue37")),RT.I(0)))||RT.EBV(
						RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c2175,"document",RT.S("FACTUR-X_EXTENDED_codedb.xml")),c2175,null),c2175,"child","name","codedb","",null),c2175,"child","name","cl","",new XFunc[]{qwf??(qwf=new XFunc(nps.xub))}),c2175,"child","name","enumeration","",new XFunc[]{qwg??(qwg=new XFunc(nps.xuc))})
						));
		}
		
		/// <summary>
		/// Keeps the cl element whose id attribute equals 37.
		/// </summary>
		internal List<object> xub(EvalContext c2176) {
			return RT.Cmp("=",false,RT.Axis(RT.Dot(c2176),c2176,"attribute","name","id","",null),RT.I(37));
		}
		/// <summary>
		/// Keeps an enumeration whose value attribute equals codeValue37.
		/// </summary>
		internal List<object> xuc(EvalContext c2177) {
			return RT.Cmp("=",false,RT.Axis(RT.Dot(c2177),c2177,"attribute","name","value","",null),RT.Var(c2177,"codeValue37"));
		}
		/// <summary>
		/// Selects the contract document's ram:TypeCode elements.
		/// </summary>
		internal List<object> xud(EvalContext c2178) {
			return RT.Union(
					new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2178),c2178,"child","name","CrossIndustryInvoice","rsm",null),c2178,"child","name","SupplyChainTradeTransaction","rsm",null),c2178,"child","name","ApplicableHeaderTradeAgreement","ram",null),c2178,"child","name","ContractReferencedDocument","ram",null),c2178,"child","name","TypeCode","ram",null),
						RT.Empty()}
					);
		}
		internal List<object> xue(EvalContext c2179) {
			return RT.Call(c2179,"true");
		}
		/// <summary>
		/// Selects the contract document's ram:URIID elements.
		/// </summary>
		internal List<object> xuf(EvalContext c2180) {
			return RT.Union(
					new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2180),c2180,"child","name","CrossIndustryInvoice","rsm",null),c2180,"child","name","SupplyChainTradeTransaction","rsm",null),c2180,"child","name","ApplicableHeaderTradeAgreement","ram",null),c2180,"child","name","ContractReferencedDocument","ram",null),c2180,"child","name","URIID","ram",null),
						RT.Empty()}
					);
		}
		internal List<object> xug(EvalContext c2181) {
			return RT.Call(c2181,"true");
		}
		/// <summary>
		/// Selects ram:ProductEndUserTradeParty under the header trade agreement; the five count
		/// tests below apply to this node.
		/// </summary>
		internal List<object> xuh(EvalContext c2182) {
			return RT.Union(
					new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2182),c2182,"child","name","CrossIndustryInvoice","rsm",null),c2182,"child","name","SupplyChainTradeTransaction","rsm",null),c2182,"child","name","ApplicableHeaderTradeAgreement","ram",null),c2182,"child","name","ProductEndUserTradeParty","ram",null),
						RT.Empty()}
					);
		}
		/// <summary>
		/// Allows at most one ram:ID, so a party without an ID still passes. For example, counts 0
		/// and 1 satisfy &lt;= 1, while 2 does not.
		/// </summary>
		internal List<object> xui(EvalContext c2183) {
			return RT.Cmp("<=",false,RT.Call(c2183,"count",RT.Axis(RT.Dot(c2183),c2183,"child","name","ID","ram",null)),RT.I(1));
		}
		/// <summary>
		/// Unlike the optional children around it, ram:Name must occur exactly once.
		/// </summary>
		internal List<object> xuj(EvalContext c2184) {
			return RT.Cmp("=",false,RT.Call(c2184,"count",RT.Axis(RT.Dot(c2184),c2184,"child","name","Name","ram",null)),RT.I(1));
		}
		/// <summary>
		/// Allows zero or one ram:RoleCode.
		/// </summary>
		internal List<object> xuk(EvalContext c2185) {
			return RT.Cmp("<=",false,RT.Call(c2185,"count",RT.Axis(RT.Dot(c2185),c2185,"child","name","RoleCode","ram",null)),RT.I(1));
		}
		/// <summary>
		/// Allows zero or one ram:URIUniversalCommunication.
		/// </summary>
		internal List<object> xul(EvalContext c2186) {
			return RT.Cmp("<=",false,RT.Call(c2186,"count",RT.Axis(RT.Dot(c2186),c2186,"child","name","URIUniversalCommunication","ram",null)),RT.I(1));
		}
		/// <summary>
		/// Allows zero or one ram:SpecifiedTaxRegistration.
		/// </summary>
		internal List<object> xum(EvalContext c2187) {
			return RT.Cmp("<=",false,RT.Call(c2187,"count",RT.Axis(RT.Dot(c2187),c2187,"child","name","SpecifiedTaxRegistration","ram",null)),RT.I(1));
		}
		/// <summary>
		/// Selects the end user's ram:DefinedTradeContact/ram:EmailURIUniversalCommunication
		/// elements.
		/// </summary>
		internal List<object> xun(EvalContext c2188) {
			return RT.Union(
					new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2188),c2188,"child","name","CrossIndustryInvoice","rsm",null),c2188,"child","name","SupplyChainTradeTransaction","rsm",null),c2188,"child","name","ApplicableHeaderTradeAgreement","ram",null),c2188,"child","name","ProductEndUserTradeParty","ram",null),c2188,"child","name","DefinedTradeContact","ram",null),c2188,"child","name","EmailURIUniversalCommunication","ram",null),
						RT.Empty()}
					);
		}
		/// <summary>
		/// Requires exactly one ram:URIID in the current email communication.
		/// </summary>
		internal List<object> xuo(EvalContext c2189) {
			return RT.Cmp("=",false,RT.Call(c2189,"count",RT.Axis(RT.Dot(c2189),c2189,"child","name","URIID","ram",null)),RT.I(1));
		}
		/// <summary>
		/// Selects ram:CompleteNumber inside the end user's email communication.
		/// </summary>
		internal List<object> xup(EvalContext c2190) {
			return RT.Union(
					new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2190),c2190,"child","name","CrossIndustryInvoice","rsm",null),c2190,"child","name","SupplyChainTradeTransaction","rsm",null),c2190,"child","name","ApplicableHeaderTradeAgreement","ram",null),c2190,"child","name","ProductEndUserTradeParty","ram",null),c2190,"child","name","DefinedTradeContact","ram",null),c2190,"child","name","EmailURIUniversalCommunication","ram",null),c2190,"child","name","CompleteNumber","ram",null),
						RT.Empty()}
					);
		}
		internal List<object> xuq(EvalContext c2191) {
			return RT.Call(c2191,"true");
		}
		/// <summary>
		/// Selects ram:URIID inside the end user's email communication; xus then reads its schemeID
		/// attribute.
		/// </summary>
		internal List<object> xur(EvalContext c2192) {
			return RT.Union(
					new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2192),c2192,"child","name","CrossIndustryInvoice","rsm",null),c2192,"child","name","SupplyChainTradeTransaction","rsm",null),c2192,"child","name","ApplicableHeaderTradeAgreement","ram",null),c2192,"child","name","ProductEndUserTradeParty","ram",null),c2192,"child","name","DefinedTradeContact","ram",null),c2192,"child","name","EmailURIUniversalCommunication","ram",null),c2192,"child","name","URIID","ram",null),
						RT.Empty()}
					);
		}
		internal List<object> xus(EvalContext c2193) {
			return RT.Axis(RT.Dot(c2193),c2193,"attribute","name","schemeID","",null);
		}
		/// <summary>
		/// Selects the end user contact's ram:FaxUniversalCommunication elements.
		/// </summary>
		internal List<object> xut(EvalContext c2194) {
			return RT.Union(
					new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2194),c2194,"child","name","CrossIndustryInvoice","rsm",null),c2194,"child","name","SupplyChainTradeTransaction","rsm",null),c2194,"child","name","ApplicableHeaderTradeAgreement","ram",null),c2194,"child","name","ProductEndUserTradeParty","ram",null),c2194,"child","name","DefinedTradeContact","ram",null),c2194,"child","name","FaxUniversalCommunication","ram",null),
						RT.Empty()}
					);
		}
		/// <summary>
		/// Requires exactly one ram:CompleteNumber in the current fax communication. An empty fax
		/// element fails, because its count is 0.
		/// </summary>
		internal List<object> xuu(EvalContext c2195) {
			return RT.Cmp("=",false,RT.Call(c2195,"count",RT.Axis(RT.Dot(c2195),c2195,"child","name","CompleteNumber","ram",null)),RT.I(1));
		}
		/// <summary>
		/// Selects ram:URIID inside the end user's fax communication.
		/// </summary>
		internal List<object> xuv(EvalContext c2196) {
			return RT.Union(
					new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2196),c2196,"child","name","CrossIndustryInvoice","rsm",null),c2196,"child","name","SupplyChainTradeTransaction","rsm",null),c2196,"child","name","ApplicableHeaderTradeAgreement","ram",null),c2196,"child","name","ProductEndUserTradeParty","ram",null),c2196,"child","name","DefinedTradeContact","ram",null),c2196,"child","name","FaxUniversalCommunication","ram",null),c2196,"child","name","URIID","ram",null),
						RT.Empty()}
					);
		}
		/// <summary>
		/// Always-true test that pairs with the fax URIID selector.
		/// </summary>
		internal List<object> xuw(EvalContext c2197) {
			return RT.Call(c2197,"true");
		}
	}
}
}
