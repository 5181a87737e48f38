/*
 * Expressions for checks on the invoicer trade party of a cross-industry invoice, each taking an
 * EvalContext and returning a List<object> built from RT calls. Selector methods take an absolute
 * path from the root through CrossIndustryInvoice, SupplyChainTradeTransaction,
 * ApplicableHeaderTradeSettlement and InvoicerTradeParty, down to one child element. Test methods
 * then work on the node in the context, counting named children against 1 or reading attributes
 * such as schemeID, listID and listVersionID. Code-list tests read a variable such as codeValue13
 * from the context and look it up in FACTUR-X_EXTENDED_codedb.xml through predicate methods passed
 * as XFunc delegates.
 */
using System.Collections.Generic;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.Xml.XPath;
using Microsoft.VisualBasic;
namespace AlviNia.Validation.Rules {
internal partial class FX_EXTENDED : CompiledRuleSet {
internal sealed partial class ft {
[System.Runtime.CompilerServices.SpecialName] internal List<object> yzy(EvalContext c3005) {
// The C# || short-circuits, so the code database document is not opened when codeValue13 is empty.
// Given "ABC", the test passes only if some enumeration under the cl element with id 13 has
// value="ABC". The predicate delegates are created on first use and kept in scr and scs, so later
// calls reuse them and yzz and zaa are not wrapped again.
return RT.B(RT.EBV(RT.Cmp("=",false,RT.Call(c3005,"string-length",RT.Var(c3005,"codeValue13")),RT.I(0))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3005,"document",RT.S("FACTUR-X_EXTENDED_codedb.xml")),c3005,null),c3005,"child","name","codedb",""),c3005,"child","name","cl","",RT.F(scr != null ? scr :  (scr = new XFunc(nps.yzz)))),c3005,"child","name","enumeration","",RT.F(scs != null ? scs :  (scs = new XFunc(nps.zaa))))));
}
/// <summary>
/// Predicate for the cl step of yzy, run with each cl element as the context node: it compares that
/// element's id attribute with the integer 13.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> yzz(EvalContext c3006) {
return RT.Cmp("=",false,RT.Axis(RT.Dot(c3006),c3006,"attribute","name","id",""),RT.I(13));
}
/// <summary>
/// Predicate for the enumeration step of yzy: it compares the value attribute of the current
/// enumeration element with codeValue13. It reads the variable from its own context, so that
/// context must carry the same binding as the one passed to yzy.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zaa(EvalContext c3007) {
return RT.Cmp("=",false,RT.Axis(RT.Dot(c3007),c3007,"attribute","name","value",""),RT.Var(c3007,"codeValue13"));
}
/// <summary>
/// Selects every InvoicerTradeParty element on the fixed path from the document root; namespace
/// prefixes rsm and ram are given per step. With no matching element the union is empty, so the
/// checks below run on no node.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zab(EvalContext c3008) {
return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3008),c3008,"child","name","CrossIndustryInvoice","rsm"),c3008,"child","name","SupplyChainTradeTransaction","rsm"),c3008,"child","name","ApplicableHeaderTradeSettlement","ram"),c3008,"child","name","InvoicerTradeParty","ram"),RT.Empty());
}
/// <summary>
/// count(ram:ID) &lt;= 1 on the current party, so ID may be missing but not repeated: zero IDs
/// gives 0 &lt;= 1 (passes), two IDs gives 2 &lt;= 1 (fails).
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zac(EvalContext c3009) {
return RT.Cmp("<=",false,RT.Call(c3009,"count",RT.Axis(RT.Dot(c3009),c3009,"child","name","ID","ram")),RT.I(1));
}
/// <summary>
/// Unlike the &lt;= checks around it, this uses =, so exactly one ram:Name child is required; zero
/// or two both fail.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zad(EvalContext c3010) {
return RT.Cmp("=",false,RT.Call(c3010,"count",RT.Axis(RT.Dot(c3010),c3010,"child","name","Name","ram")),RT.I(1));
}
/// <summary>
/// At most one ram:RoleCode child under the current party.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zae(EvalContext c3011) {
return RT.Cmp("<=",false,RT.Call(c3011,"count",RT.Axis(RT.Dot(c3011),c3011,"child","name","RoleCode","ram")),RT.I(1));
}
/// <summary>
/// At most one ram:URIUniversalCommunication child under the current party.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zaf(EvalContext c3012) {
return RT.Cmp("<=",false,RT.Call(c3012,"count",RT.Axis(RT.Dot(c3012),c3012,"child","name","URIUniversalCommunication","ram")),RT.I(1));
}
/// <summary>
/// Caps ram:SpecifiedTaxRegistration children at one; a party with none still passes.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zag(EvalContext c3013) {
return RT.Cmp("<=",false,RT.Call(c3013,"count",RT.Axis(RT.Dot(c3013),c3013,"child","name","SpecifiedTaxRegistration","ram")),RT.I(1));
}
/// <summary>
/// Selects the EmailURIUniversalCommunication elements under DefinedTradeContact of the invoicer
/// party; every contact on the path is included, not just the first.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zah(EvalContext c3014) {
return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3014),c3014,"child","name","CrossIndustryInvoice","rsm"),c3014,"child","name","SupplyChainTradeTransaction","rsm"),c3014,"child","name","ApplicableHeaderTradeSettlement","ram"),c3014,"child","name","InvoicerTradeParty","ram"),c3014,"child","name","DefinedTradeContact","ram"),c3014,"child","name","EmailURIUniversalCommunication","ram"),RT.Empty());
}
/// <summary>
/// Requires exactly one ram:URIID child in the selected communication element.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zai(EvalContext c3015) {
return RT.Cmp("=",false,RT.Call(c3015,"count",RT.Axis(RT.Dot(c3015),c3015,"child","name","URIID","ram")),RT.I(1));
}
/// <summary>
/// Selects CompleteNumber elements inside e-mail communication; paired with the test in zak.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zaj(EvalContext c3016) {
return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3016),c3016,"child","name","CrossIndustryInvoice","rsm"),c3016,"child","name","SupplyChainTradeTransaction","rsm"),c3016,"child","name","ApplicableHeaderTradeSettlement","ram"),c3016,"child","name","InvoicerTradeParty","ram"),c3016,"child","name","DefinedTradeContact","ram"),c3016,"child","name","EmailURIUniversalCommunication","ram"),c3016,"child","name","CompleteNumber","ram"),RT.Empty());
}
/// <summary>
/// Test for the zaj nodes: it calls XPath true(), so any CompleteNumber found there passes whatever
/// its content.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zak(EvalContext c3017) {
return RT.Call(c3017,"true");
}
/// <summary>
/// Selects the URIID elements of the invoicer contact's e-mail communication, whose schemeID is
/// read by zam.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zal(EvalContext c3018) {
return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3018),c3018,"child","name","CrossIndustryInvoice","rsm"),c3018,"child","name","SupplyChainTradeTransaction","rsm"),c3018,"child","name","ApplicableHeaderTradeSettlement","ram"),c3018,"child","name","InvoicerTradeParty","ram"),c3018,"child","name","DefinedTradeContact","ram"),c3018,"child","name","EmailURIUniversalCommunication","ram"),c3018,"child","name","URIID","ram"),RT.Empty());
}
/// <summary>
/// Returns the schemeID attribute of the context node, or an empty sequence when the attribute is
/// absent.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zam(EvalContext c3019) {
return RT.Axis(RT.Dot(c3019),c3019,"attribute","name","schemeID","");
}
/// <summary>
/// Selects the fax communication elements of the invoicer contact, checked by zao.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zan(EvalContext c3020) {
return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3020),c3020,"child","name","CrossIndustryInvoice","rsm"),c3020,"child","name","SupplyChainTradeTransaction","rsm"),c3020,"child","name","ApplicableHeaderTradeSettlement","ram"),c3020,"child","name","InvoicerTradeParty","ram"),c3020,"child","name","DefinedTradeContact","ram"),c3020,"child","name","FaxUniversalCommunication","ram"),RT.Empty());
}
/// <summary>
/// Requires exactly one ram:CompleteNumber child in each fax communication element.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zao(EvalContext c3021) {
return RT.Cmp("=",false,RT.Call(c3021,"count",RT.Axis(RT.Dot(c3021),c3021,"child","name","CompleteNumber","ram")),RT.I(1));
}
/// <summary>
/// Selects URIID elements inside fax communication; the matching test zaq calls true().
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zap(EvalContext c3022) {
return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3022),c3022,"child","name","CrossIndustryInvoice","rsm"),c3022,"child","name","SupplyChainTradeTransaction","rsm"),c3022,"child","name","ApplicableHeaderTradeSettlement","ram"),c3022,"child","name","InvoicerTradeParty","ram"),c3022,"child","name","DefinedTradeContact","ram"),c3022,"child","name","FaxUniversalCommunication","ram"),c3022,"child","name","URIID","ram"),RT.Empty());
}
/// <summary>
/// true() test, so each node from zap passes.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zaq(EvalContext c3023) {
return RT.Call(c3023,"true");
}
/// <summary>
/// Selects the telephone communication elements of the invoicer contact.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zar(EvalContext c3024) {
return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3024),c3024,"child","name","CrossIndustryInvoice","rsm"),c3024,"child","name","SupplyChainTradeTransaction","rsm"),c3024,"child","name","ApplicableHeaderTradeSettlement","ram"),c3024,"child","name","InvoicerTradeParty","ram"),c3024,"child","name","DefinedTradeContact","ram"),c3024,"child","name","TelephoneUniversalCommunication","ram"),RT.Empty());
}
/// <summary>
/// Exactly one ram:CompleteNumber per telephone communication element: count must equal 1.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zas(EvalContext c3025) {
return RT.Cmp("=",false,RT.Call(c3025,"count",RT.Axis(RT.Dot(c3025),c3025,"child","name","CompleteNumber","ram")),RT.I(1));
}
/// <summary>
/// Selects URIID elements under telephone communication.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zat(EvalContext c3026) {
return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3026),c3026,"child","name","CrossIndustryInvoice","rsm"),c3026,"child","name","SupplyChainTradeTransaction","rsm"),c3026,"child","name","ApplicableHeaderTradeSettlement","ram"),c3026,"child","name","InvoicerTradeParty","ram"),c3026,"child","name","DefinedTradeContact","ram"),c3026,"child","name","TelephoneUniversalCommunication","ram"),c3026,"child","name","URIID","ram"),RT.Empty());
}
/// <summary>
/// true() test for the zat nodes; it passes for each of them.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zau(EvalContext c3027) {
return RT.Call(c3027,"true");
}
/// <summary>
/// Selects the Description children of the invoicer party.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zav(EvalContext c3028) {
return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3028),c3028,"child","name","CrossIndustryInvoice","rsm"),c3028,"child","name","SupplyChainTradeTransaction","rsm"),c3028,"child","name","ApplicableHeaderTradeSettlement","ram"),c3028,"child","name","InvoicerTradeParty","ram"),c3028,"child","name","Description","ram"),RT.Empty());
}
/// <summary>
/// true() test, so a Description element passes whatever its text.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zaw(EvalContext c3029) {
return RT.Call(c3029,"true");
}
/// <summary>
/// Selects GlobalID children of the invoicer party; zay and zaz both read their schemeID attribute.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zax(EvalContext c3030) {
return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3030),c3030,"child","name","CrossIndustryInvoice","rsm"),c3030,"child","name","SupplyChainTradeTransaction","rsm"),c3030,"child","name","ApplicableHeaderTradeSettlement","ram"),c3030,"child","name","InvoicerTradeParty","ram"),c3030,"child","name","GlobalID","ram"),RT.Empty());
}
/// <summary>
/// schemeID of the current node, same expression as zam.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zay(EvalContext c3031) {
return RT.Axis(RT.Dot(c3031),c3031,"attribute","name","schemeID","");
}
/// <summary>
/// Also the schemeID of the current node.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zaz(EvalContext c3032) {
return RT.Axis(RT.Dot(c3032),c3032,"attribute","name","schemeID","");
}
/// <summary>
/// Same shape as yzy but for codeValue11 and cl id 11. An empty codeValue11 passes without loading
/// the code database; delegates for zbb and zbc are cached in sdu and sdv.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zba(EvalContext c3033) {
return RT.B(RT.EBV(RT.Cmp("=",false,RT.Call(c3033,"string-length",RT.Var(c3033,"codeValue11")),RT.I(0))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3033,"document",RT.S("FACTUR-X_EXTENDED_codedb.xml")),c3033,null),c3033,"child","name","codedb",""),c3033,"child","name","cl","",RT.F(sdu != null ? sdu :  (sdu = new XFunc(nps.zbb)))),c3033,"child","name","enumeration","",RT.F(sdv != null ? sdv :  (sdv = new XFunc(nps.zbc))))));
}
/// <summary>
/// cl predicate for zba: keeps cl elements whose id attribute equals 11.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbb(EvalContext c3034) {
return RT.Cmp("=",false,RT.Axis(RT.Dot(c3034),c3034,"attribute","name","id",""),RT.I(11));
}
/// <summary>
/// enumeration predicate for zba: value attribute equals codeValue11 from the context.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbc(EvalContext c3035) {
return RT.Cmp("=",false,RT.Axis(RT.Dot(c3035),c3035,"attribute","name","value",""),RT.Var(c3035,"codeValue11"));
}
/// <summary>
/// Selects the ID children of the invoicer party, whose schemeID zbe reads.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbd(EvalContext c3036) {
return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3036),c3036,"child","name","CrossIndustryInvoice","rsm"),c3036,"child","name","SupplyChainTradeTransaction","rsm"),c3036,"child","name","ApplicableHeaderTradeSettlement","ram"),c3036,"child","name","InvoicerTradeParty","ram"),c3036,"child","name","ID","ram"),RT.Empty());
}
/// <summary>
/// schemeID attribute of the current ID element.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbe(EvalContext c3037) {
return RT.Axis(RT.Dot(c3037),c3037,"attribute","name","schemeID","");
}
/// <summary>
/// Selects the invoicer party's PostalTradeAddress, the context for zbg and zbh.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbf(EvalContext c3038) {
return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3038),c3038,"child","name","CrossIndustryInvoice","rsm"),c3038,"child","name","SupplyChainTradeTransaction","rsm"),c3038,"child","name","ApplicableHeaderTradeSettlement","ram"),c3038,"child","name","InvoicerTradeParty","ram"),c3038,"child","name","PostalTradeAddress","ram"),RT.Empty());
}
/// <summary>
/// Requires exactly one ram:CountryID in the address; an address without one fails.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbg(EvalContext c3039) {
return RT.Cmp("=",false,RT.Call(c3039,"count",RT.Axis(RT.Dot(c3039),c3039,"child","name","CountryID","ram")),RT.I(1));
}
/// <summary>
/// At most one ram:CountrySubDivisionName in the address.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbh(EvalContext c3040) {
return RT.Cmp("<=",false,RT.Call(c3040,"count",RT.Axis(RT.Dot(c3040),c3040,"child","name","CountrySubDivisionName","ram")),RT.I(1));
}
/// <summary>
/// Selects the CountryID inside the invoicer postal address; zbj returns it as the value for the
/// code-list test.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbi(EvalContext c3041) {
return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3041),c3041,"child","name","CrossIndustryInvoice","rsm"),c3041,"child","name","SupplyChainTradeTransaction","rsm"),c3041,"child","name","ApplicableHeaderTradeSettlement","ram"),c3041,"child","name","InvoicerTradeParty","ram"),c3041,"child","name","PostalTradeAddress","ram"),c3041,"child","name","CountryID","ram"),RT.Empty());
}
/// <summary>
/// Returns the context node, which serves as the code value for the CountryID selected by zbi.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbj(EvalContext c3042) {
return RT.Dot(c3042);
}
/// <summary>
/// Code-list test for codeValue10 against cl id 10, short-circuiting on an empty value. Its
/// predicate delegates live in see and sef, wrapping zbl and zbm.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbk(EvalContext c3043) {
return RT.B(RT.EBV(RT.Cmp("=",false,RT.Call(c3043,"string-length",RT.Var(c3043,"codeValue10")),RT.I(0))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3043,"document",RT.S("FACTUR-X_EXTENDED_codedb.xml")),c3043,null),c3043,"child","name","codedb",""),c3043,"child","name","cl","",RT.F(see != null ? see :  (see = new XFunc(nps.zbl)))),c3043,"child","name","enumeration","",RT.F(sef != null ? sef :  (sef = new XFunc(nps.zbm))))));
}
/// <summary>
/// Keeps cl elements whose id attribute equals 10.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbl(EvalContext c3044) {
return RT.Cmp("=",false,RT.Axis(RT.Dot(c3044),c3044,"attribute","name","id",""),RT.I(10));
}
/// <summary>
/// Keeps enumeration elements whose value attribute equals codeValue10.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbm(EvalContext c3045) {
return RT.Cmp("=",false,RT.Axis(RT.Dot(c3045),c3045,"attribute","name","value",""),RT.Var(c3045,"codeValue10"));
}
/// <summary>
/// Selects PostcodeCode in the invoicer postal address; zbo and zbp read its list attributes.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbn(EvalContext c3046) {
return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3046),c3046,"child","name","CrossIndustryInvoice","rsm"),c3046,"child","name","SupplyChainTradeTransaction","rsm"),c3046,"child","name","ApplicableHeaderTradeSettlement","ram"),c3046,"child","name","InvoicerTradeParty","ram"),c3046,"child","name","PostalTradeAddress","ram"),c3046,"child","name","PostcodeCode","ram"),RT.Empty());
}
/// <summary>
/// listID attribute of the current node; empty when absent.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbo(EvalContext c3047) {
return RT.Axis(RT.Dot(c3047),c3047,"attribute","name","listID","");
}
/// <summary>
/// listVersionID attribute of the current node; empty when absent.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbp(EvalContext c3048) {
return RT.Axis(RT.Dot(c3048),c3048,"attribute","name","listVersionID","");
}
/// <summary>
/// Selects the ID under SpecifiedLegalOrganization of the invoicer party; zbr reads its schemeID.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbq(EvalContext c3049) {
return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3049),c3049,"child","name","CrossIndustryInvoice","rsm"),c3049,"child","name","SupplyChainTradeTransaction","rsm"),c3049,"child","name","ApplicableHeaderTradeSettlement","ram"),c3049,"child","name","InvoicerTradeParty","ram"),c3049,"child","name","SpecifiedLegalOrganization","ram"),c3049,"child","name","ID","ram"),RT.Empty());
}
/// <summary>
/// schemeID attribute of the legal organization ID.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbr(EvalContext c3050) {
return RT.Axis(RT.Dot(c3050),c3050,"attribute","name","schemeID","");
}
/// <summary>
/// Code-list test for codeValue12 against cl id 12; an empty value passes without the document
/// lookup, and delegates are cached in sem and sen.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbs(EvalContext c3051) {
return RT.B(RT.EBV(RT.Cmp("=",false,RT.Call(c3051,"string-length",RT.Var(c3051,"codeValue12")),RT.I(0))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3051,"document",RT.S("FACTUR-X_EXTENDED_codedb.xml")),c3051,null),c3051,"child","name","codedb",""),c3051,"child","name","cl","",RT.F(sem != null ? sem :  (sem = new XFunc(nps.zbt)))),c3051,"child","name","enumeration","",RT.F(sen != null ? sen :  (sen = new XFunc(nps.zbu))))));
}
/// <summary>
/// Keeps cl elements whose id attribute equals 12.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbt(EvalContext c3052) {
return RT.Cmp("=",false,RT.Axis(RT.Dot(c3052),c3052,"attribute","name","id",""),RT.I(12));
}
/// <summary>
/// Keeps enumeration elements whose value attribute equals codeValue12.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbu(EvalContext c3053) {
return RT.Cmp("=",false,RT.Axis(RT.Dot(c3053),c3053,"attribute","name","value",""),RT.Var(c3053,"codeValue12"));
}
/// <summary>
/// Selects the postal address nested in SpecifiedLegalOrganization, not the party's own
/// PostalTradeAddress from zbf.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbv(EvalContext c3054) {
return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3054),c3054,"child","name","CrossIndustryInvoice","rsm"),c3054,"child","name","SupplyChainTradeTransaction","rsm"),c3054,"child","name","ApplicableHeaderTradeSettlement","ram"),c3054,"child","name","InvoicerTradeParty","ram"),c3054,"child","name","SpecifiedLegalOrganization","ram"),c3054,"child","name","PostalTradeAddress","ram"),RT.Empty());
}
/// <summary>
/// Exactly one ram:CountryID required in the legal organization address.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbw(EvalContext c3055) {
return RT.Cmp("=",false,RT.Call(c3055,"count",RT.Axis(RT.Dot(c3055),c3055,"child","name","CountryID","ram")),RT.I(1));
}
/// <summary>
/// At most one ram:CountrySubDivisionName in the legal organization address.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbx(EvalContext c3056) {
return RT.Cmp("<=",false,RT.Call(c3056,"count",RT.Axis(RT.Dot(c3056),c3056,"child","name","CountrySubDivisionName","ram")),RT.I(1));
}
/// <summary>
/// Selects the CountryID of the legal organization address, handed to zbz as the code value.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zby(EvalContext c3057) {
return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3057),c3057,"child","name","CrossIndustryInvoice","rsm"),c3057,"child","name","SupplyChainTradeTransaction","rsm"),c3057,"child","name","ApplicableHeaderTradeSettlement","ram"),c3057,"child","name","InvoicerTradeParty","ram"),c3057,"child","name","SpecifiedLegalOrganization","ram"),c3057,"child","name","PostalTradeAddress","ram"),c3057,"child","name","CountryID","ram"),RT.Empty());
}
/// <summary>
/// Returns the context node as the value to test.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zbz(EvalContext c3058) {
return RT.Dot(c3058);
}
/// <summary>
/// Code-list test for codeValue10 with cl id 10 for the legal organization country, the same form
/// as zbk but with its own cached delegate fields sey and sez.
/// </summary>
[System.Runtime.CompilerServices.SpecialName] internal List<object> zca(EvalContext c3059) {
return RT.B(RT.EBV(RT.Cmp("=",false,RT.Call(c3059,"string-length",RT.Var(c3059,"codeValue10")),RT.I(0))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3059,"document",RT.S("FACTUR-X_EXTENDED_codedb.xml")),c3059,null),c3059,"child","name","codedb",""),c3059,"child","name","cl","",RT.F(sey != null ? sey :  (sey = new XFunc(nps.zcb)))),c3059,"child","name","enumeration","",RT.F(sez != null ? sez :  (sez = new XFunc(nps.zcc))))));
}
}
}
}
