/*
 * Registers the checks for pattern P5 of a compiled XPath rule set over UBL invoices and credit
 * notes, and holds the compiled evaluation functions in the nested class fv. Pattern5_Part1 adds
 * rules to the pattern. Each rule has an XPath context that applies only when $isCVD holds, a rule
 * ID, a severity and a German message template. Each check's functions are instance methods of the
 * shared instance fv.ahvf. Inside fv, the static XFunc fields cache delegates on first use, so
 * each predicate or step is wrapped only once.
 */
using System;
using System.Collections.Generic;
namespace AlviNia.Validation.Rules {
internal partial class XRechnung_UBL : CompiledRuleSet {
private void Pattern5_Part1() {
// The locals p, t, u and v all refer to the same pattern P5, so all four rules accumulate in one
// pattern.
CompiledPattern p = P5;
// The context is the root Invoice or CreditNote element, so the three checks below run once per
// document rather than once per line.
CompiledRule r = p.AddRule("(/ubl:Invoice | /cn:CreditNote)[$isCVD]", fv.ahvf.airl);
r.AddCheck(false, "BR-DE-CVD-02", "fatal", "[BR-DE-CVD-02] Das Element \u00010\u0001 \"Tender or lot reference\" (BT-17) muss übermittelt werden.", fv.ahvf.airo, new XFunc[] {fv.ahvf.airq});
r.AddCheck(false, "BR-DE-CVD-01", "fatal", "[BR-DE-CVD-01] Das Element \u00010\u0001 \"Contract reference\" (BT-12) muss übermittelt werden.", fv.ahvf.airr, new XFunc[] {fv.ahvf.airt});
// This document-level check takes three functions because it names three elements: the line group,
// the classification identifier and the attribute name.
r.AddCheck(false, "BR-DE-CVD-03", "fatal", "[BR-DE-CVD-03] In einer Rechnung muss mindestens eine \u00010\u0001 INVOICE LINE (BG-25) enthalten sein, in der der Scheme identifier von \u00011\u0001 \"Item classification identifier\" (BT-158) den Wert 'CVD' und der \u00012\u0001 \"Item attribute name\" (BT-160) den Wert 'cva' enthält.", fv.ahvf.airu, new XFunc[] {fv.ahvf.airw, fv.ahvf.airx, fv.ahvf.airy});
CompiledPattern t = P5;
// Invoices and credit notes use different line element names, so the union selects the Item of
// either kind of line.
r = t.AddRule("(/ubl:Invoice[$isCVD]/cac:InvoiceLine | /cn:CreditNote[$isCVD]/cac:CreditNoteLine)/cac:Item", fv.ahvf.airz);
// 06-a and 06-b mirror each other on the same Item. One requires exactly one 'cva' attribute when
// a 'CVD' classification is present; the other requires exactly one 'CVD' classification when a
// 'cva' attribute is present.
r.AddCheck(false, "BR-DE-CVD-06-a", "fatal", "[BR-DE-CVD-06-a] Wenn der Scheme identifier von \u00010\u0001 \"Item classification identifier\" (BT-158) mit dem Wert 'CVD' angegeben ist, muss in derselben Rechnungszeile genau ein \u00011\u0001 \"Item attribute name\" (BT-160) mit dem Wert 'cva' vorhanden sein.", fv.ahvf.aisd, new XFunc[] {fv.ahvf.aisg, fv.ahvf.aish});
r.AddCheck(false, "BR-DE-CVD-06-b", "fatal", "[BR-DE-CVD-06-b] Wenn \u00010\u0001 \"Item attribute name\" (BT-160) mit dem Wert 'cva' angegeben ist, muss in derselben Rechnungszeile genau ein \u00011\u0001 \"Item classification identifier\" (BT-158) mit dem Scheme identifier 'CVD' vorhanden sein.", fv.ahvf.aisi, new XFunc[] {fv.ahvf.aisl, fv.ahvf.aism});
CompiledPattern u = P5;
// This context is one node deeper than the Item rule, so these two checks run once for each
// classification code rather than once per line.
r = u.AddRule("(/ubl:Invoice[$isCVD]/cac:InvoiceLine | /cn:CreditNote[$isCVD]/cac:CreditNoteLine)/cac:Item/cac:CommodityClassification/cbc:ItemClassificationCode", fv.ahvf.aisn);
r.AddCheck(false, "BR-TMP-CVD-01", "fatal", "[BR-TMP-CVD-01] Das Bildungsschema für \u00010\u0001 \"Item classification identifier\" (BT-158) ist aus der Codeliste UNTDID 7143 zu wählen.", fv.ahvf.aisr, new XFunc[] {fv.ahvf.aiss});
r.AddCheck(false, "BR-DE-CVD-04", "fatal", "[BR-DE-CVD-04] Ein \u00010\u0001 \"Item classification identifier\" (BT-158) mit dem Scheme identifier 'CVD' muss einen Wert aus der Liste der zulässigen Fahrzeugkategorien enthalten.", fv.ahvf.aist, new XFunc[] {fv.ahvf.aisu});
CompiledPattern v = P5;
// The [cbc:Name = 'cva'] predicate in the context limits BR-DE-CVD-05 to properties named 'cva'.
// Properties with other names never reach its check.
r = v.AddRule("(/ubl:Invoice[$isCVD]/cac:InvoiceLine | /cn:CreditNote[$isCVD]/cac:CreditNoteLine)/cac:Item/cac:AdditionalItemProperty[cbc:Name = 'cva']", fv.ahvf.aisv);
r.AddCheck(false, "BR-DE-CVD-05", "fatal", "[BR-DE-CVD-05] Wenn innerhalb von \u00010\u0001 ITEM ATTRIBUTES (BG-32) der \u00011\u0001 \"Item attribute name\" (BT-160) den Wert 'cva' hat, muss der \u00012\u0001 \"Item attribute value\" (BT-161) einen der zulässigen Werte enthalten.", fv.ahvf.aita, new XFunc[] {fv.ahvf.aitb, fv.ahvf.aitc, fv.ahvf.aitd});
}
[Serializable] internal sealed partial class fv {
/// <summary>
/// Maps the root element's ProfileID to a profile code. It returns "01" for any of three listed
/// identifiers, "02" for the billing-with-response identifier and "Unknown" otherwise. The root
/// step uses "*" for both name and prefix, so it matches an Invoice or CreditNote alike.
/// </summary>
internal System.Collections.Generic.List<object> aihf(EvalContext c1) {
// The "=" comparison against a three-item sequence is true if the normalized ProfileID equals any
// one of them. For example, "  urn:peppol:france:billing:regulated " is trimmed by normalize-space
// and then yields "01".
if(RT.EBV(RT.Cmp("=", false, RT.Call(c1,"normalize-space", RT.Axis(RT.Axis(RT.Root(c1), c1, "child", "name", "*", "*"), c1, "child", "name", "ProfileID", "cbc")), RT.Seq(RT.S("urn:fdc:peppol.eu:2017:poacc:billing:01:1.0"), RT.S("urn:peppol:france:billing:regulated"), RT.S("urn:peppol:france:billing:non-regulated")))))
return RT.S("01");
if(RT.EBV(RT.Cmp("=", false, RT.Call(c1,"normalize-space", RT.Axis(RT.Axis(RT.Root(c1), c1, "child", "name", "*", "*"), c1, "child", "name", "ProfileID", "cbc")), RT.S("urn:peppol:bis:billing_with_response"))))
return RT.S("02");
// This is reached when no ProfileID element exists or its text matches neither list.
return RT.S("Unknown");
}
/// <summary>
/// Derives a two-letter country code by falling through three sources in order. First come the
/// first two characters of the supplier's VAT CompanyID, then the same from the tax representative,
/// then the supplier's postal country code. If none of them yields anything, the result is "XX".
/// Each branch re-evaluates its path to produce the value, so the test and the value use separate
/// cached delegates.
/// </summary>
internal System.Collections.Generic.List<object> aihg(EvalContext c2) {
// The Axis predicate keeps only PartyTaxScheme elements whose TaxScheme ID is 'VAT'. FilterStep
// then takes substring(CompanyID, 1, 2) of each one. If CompanyID is missing or empty, this yields
// nothing truthy and control falls to the next source.
if(RT.EBV(RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2), c2, "child", "name", "*", "*"), c2, "child", "name", "AccountingSupplierParty", "cac"), c2, "child", "name", "Party", "cac"), c2, "child", "name", "PartyTaxScheme", "cac", ahvh = ahvh ?? new XFunc(ahvf.aihh)), c2, ahvi = ahvi ?? new XFunc(ahvf.aihi))))
return RT.Call(c2,"upper-case", RT.Call(c2,"normalize-space", RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2), c2, "child", "name", "*", "*"), c2, "child", "name", "AccountingSupplierParty", "cac"), c2, "child", "name", "Party", "cac"), c2, "child", "name", "PartyTaxScheme", "cac", ahvj = ahvj ?? new XFunc(ahvf.aihj)), c2, ahvk = ahvk ?? new XFunc(ahvf.aihk))));
// This branch has the same shape as the supplier branch but starts at TaxRepresentativeParty, so
// it is consulted only when the supplier has no usable VAT CompanyID.
if(RT.EBV(RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2), c2, "child", "name", "*", "*"), c2, "child", "name", "TaxRepresentativeParty", "cac"), c2, "child", "name", "PartyTaxScheme", "cac", ahvl = ahvl ?? new XFunc(ahvf.aihl)), c2, ahvm = ahvm ?? new XFunc(ahvf.aihm))))
return RT.Call(c2,"upper-case", RT.Call(c2,"normalize-space", RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2), c2, "child", "name", "*", "*"), c2, "child", "name", "TaxRepresentativeParty", "cac"), c2, "child", "name", "PartyTaxScheme", "cac", ahvn = ahvn ?? new XFunc(ahvf.aihn)), c2, ahvo = ahvo ?? new XFunc(ahvf.aiho))));
// The postal code is used only when neither tax scheme produced a value. It is normalized and
// upper-cased, but not cut to two characters.
if(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2), c2, "child", "name", "*", "*"), c2, "child", "name", "AccountingSupplierParty", "cac"), c2, "child", "name", "Party", "cac"), c2, "child", "name", "PostalAddress", "cac"), c2, "child", "name", "Country", "cac"), c2, "child", "name", "IdentificationCode", "cbc")))
return RT.Call(c2,"upper-case", RT.Call(c2,"normalize-space", RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2), c2, "child", "name", "*", "*"), c2, "child", "name", "AccountingSupplierParty", "cac"), c2, "child", "name", "Party", "cac"), c2, "child", "name", "PostalAddress", "cac"), c2, "child", "name", "Country", "cac"), c2, "child", "name", "IdentificationCode", "cbc")));
// "XX" is the result when none of the three sources is present.
return RT.S("XX");
}
internal System.Collections.Generic.List<object> aihh(EvalContext c3) {
return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3), c3, "child", "name", "TaxScheme", "cac"), c3, "child", "name", "ID", "cbc"), RT.S("VAT"));
}
/// <summary>
/// Runs per filtered PartyTaxScheme. It takes the 1-based substring starting at position 1 with
/// length 2 of its CompanyID, so a value shorter than two characters comes back as is.
/// </summary>
internal System.Collections.Generic.List<object> aihi(EvalContext c4) {
return RT.Call(c4,"substring", RT.Axis(RT.Dot(c4), c4, "child", "name", "CompanyID", "cbc"), RT.I(decimal.One), RT.I(2m));
}
internal System.Collections.Generic.List<object> aihj(EvalContext c5) {
return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c5), c5, "child", "name", "TaxScheme", "cac"), c5, "child", "name", "ID", "cbc"), RT.S("VAT"));
}
/// <summary>
/// The single shared instance whose methods are bound into delegates, both by Pattern5_Part1 and by
/// the lazy caches below.
/// </summary>
public static readonly fv ahvf = new fv();
/// <summary>
/// Each of these static slots is null until its first use. Code then assigns it with the `field =
/// field ?? new XFunc(...)` pattern and reuses the stored delegate on later evaluations. The slots
/// are static, so they are shared across all evaluations.
/// </summary>
public static XFunc ahvg;
public static XFunc ahvh;
public static XFunc ahvi;
public static XFunc ahvj;
public static XFunc ahvk;
public static XFunc ahvl;
public static XFunc ahvm;
public static XFunc ahvn;
public static XFunc ahvo;
public static XFunc ahvp;
public static XFunc ahvq;
public static XFunc ahvr;
public static XFunc ahvs;
public static XFunc ahvt;
public static XFunc ahvu;
public static XFunc ahvv;
public static XFunc ahvw;
public static XFunc ahvx;
public static XFunc ahvy;
public static XFunc ahvz;
public static XFunc ahwa;
public static XFunc ahwb;
public static XFunc ahwc;
public static XFunc ahwd;
public static XFunc ahwe;
public static XFunc ahwf;
public static XFunc ahwg;
public static XFunc ahwh;
public static XFunc ahwi;
public static XFunc ahwj;
public static XFunc ahwk;
public static XFunc ahwl;
public static XFunc ahwm;
public static XFunc ahwn;
public static XFunc ahwo;
public static XFunc ahwp;
public static XFunc ahwq;
public static XFunc ahwr;
public static XFunc ahws;
public static XFunc ahwt;
public static XFunc ahwu;
public static XFunc ahwv;
public static XFunc ahww;
public static XFunc ahwx;
public static XFunc ahwy;
public static XFunc ahwz;
public static XFunc ahxa;
public static XFunc ahxb;
public static XFunc ahxc;
public static XFunc ahxd;
public static XFunc ahxe;
public static XFunc ahxf;
public static XFunc ahxg;
public static XFunc ahxh;
public static XFunc ahxi;
public static XFunc ahxj;
public static XFunc ahxk;
public static XFunc ahxl;
public static XFunc ahxm;
public static XFunc ahxn;
public static XFunc ahxo;
public static XFunc ahxp;
public static XFunc ahxq;
public static XFunc ahxr;
public static XFunc ahxs;
public static XFunc ahxt;
public static XFunc ahxu;
public static XFunc ahxv;
public static XFunc ahxw;
public static XFunc ahxx;
public static XFunc ahxy;
public static XFunc ahxz;
public static XFunc ahya;
public static XFunc ahyb;
public static XFunc ahyc;
public static XFunc ahyd;
public static XFunc ahye;
public static XFunc ahyf;
public static XFunc ahyg;
public static XFunc ahyh;
public static XFunc ahyi;
public static XFunc ahyj;
public static XFunc ahyk;
public static XFunc ahyl;
public static XFunc ahym;
public static XFunc ahyn;
public static XFunc ahyo;
public static XFunc ahyp;
public static XFunc ahyq;
public static XFunc ahyr;
public static XFunc ahys;
public static XFunc ahyt;
public static XFunc ahyu;
public static XFunc ahyv;
public static XFunc ahyw;
public static XFunc ahyx;
public static XFunc ahyy;
public static XFunc ahyz;
public static XFunc ahza;
public static XFunc ahzb;
public static XFunc ahzc;
public static XFunc ahzd;
public static XFunc ahze;
public static XFunc ahzf;
public static XFunc ahzg;
public static XFunc ahzh;
public static XFunc ahzi;
public static XFunc ahzj;
public static XFunc ahzk;
public static XFunc ahzl;
public static XFunc ahzm;
public static XFunc ahzn;
public static XFunc ahzo;
public static XFunc ahzp;
public static XFunc ahzq;
public static XFunc ahzr;
public static XFunc ahzs;
public static XFunc ahzt;
public static XFunc ahzu;
public static XFunc ahzv;
public static XFunc ahzw;
public static XFunc ahzx;
public static XFunc ahzy;
public static XFunc ahzz;
public static XFunc aiaa;
public static XFunc aiab;
public static XFunc aiac;
public static XFunc aiad;
public static XFunc aiae;
public static XFunc aiaf;
public static XFunc aiag;
public static XFunc aiah;
public static XFunc aiai;
public static XFunc aiaj;
public static XFunc aiak;
public static XFunc aial;
public static XFunc aiam;
public static XFunc aian;
public static XFunc aiao;
public static XFunc aiap;
public static XFunc aiaq;
public static XFunc aiar;
public static XFunc aias;
public static XFunc aiat;
public static XFunc aiau;
public static XFunc aiav;
public static XFunc aiaw;
public static XFunc aiax;
public static XFunc aiay;
public static XFunc aiaz;
public static XFunc aiba;
public static XFunc aibb;
public static XFunc aibc;
public static XFunc aibd;
public static XFunc aibe;
public static XFunc aibf;
public static XFunc aibg;
public static XFunc aibh;
public static XFunc aibi;
public static XFunc aibj;
public static XFunc aibk;
public static XFunc aibl;
public static XFunc aibm;
public static XFunc aibn;
public static XFunc aibo;
public static XFunc aibp;
public static XFunc aibq;
public static XFunc aibr;
public static XFunc aibs;
public static XFunc aibt;
public static XFunc aibu;
public static XFunc aibv;
public static XFunc aibw;
public static XFunc aibx;
public static XFunc aiby;
public static XFunc aibz;
public static XFunc aica;
public static XFunc aicb;
public static XFunc aicc;
public static XFunc aicd;
public static XFunc aice;
public static XFunc aicf;
public static XFunc aicg;
public static XFunc aich;
public static XFunc aici;
public static XFunc aicj;
public static XFunc aick;
public static XFunc aicl;
public static XFunc aicm;
public static XFunc aicn;
public static XFunc aico;
public static XFunc aicp;
public static XFunc aicq;
public static XFunc aicr;
public static XFunc aics;
public static XFunc aict;
public static XFunc aicu;
public static XFunc aicv;
public static XFunc aicw;
public static XFunc aicx;
public static XFunc aicy;
public static XFunc aicz;
public static XFunc aida;
public static XFunc aidb;
public static XFunc aidc;
public static XFunc aidd;
public static XFunc aide;
public static XFunc aidf;
public static XFunc aidg;
public static XFunc aidh;
public static XFunc aidi;
public static XFunc aidj;
public static XFunc aidk;
public static XFunc aidl;
public static XFunc aidm;
public static XFunc aidn;
public static XFunc aido;
public static XFunc aidp;
public static XFunc aidq;
public static XFunc aidr;
public static XFunc aids;
public static XFunc aidt;
public static XFunc aidu;
public static XFunc aidv;
public static XFunc aidw;
public static XFunc aidx;
public static XFunc aidy;
public static XFunc aidz;
public static XFunc aiea;
public static XFunc aieb;
public static XFunc aiec;
public static XFunc aied;
public static XFunc aiee;
public static XFunc aief;
public static XFunc aieg;
public static XFunc aieh;
public static XFunc aiei;
public static XFunc aiej;
public static XFunc aiek;
public static XFunc aiel;
public static XFunc aiem;
public static XFunc aien;
public static XFunc aieo;
public static XFunc aiep;
public static XFunc aieq;
public static XFunc aier;
public static XFunc aies;
public static XFunc aiet;
public static XFunc aieu;
public static XFunc aiev;
public static XFunc aiew;
public static XFunc aiex;
public static XFunc aiey;
public static XFunc aiez;
public static XFunc aifa;
public static XFunc aifb;
public static XFunc aifc;
public static XFunc aifd;
public static XFunc aife;
public static XFunc aiff;
public static XFunc aifg;
public static XFunc aifh;
public static XFunc aifi;
public static XFunc aifj;
public static XFunc aifk;
public static XFunc aifl;
public static XFunc aifm;
public static XFunc aifn;
public static XFunc aifo;
public static XFunc aifp;
public static XFunc aifq;
public static XFunc aifr;
public static XFunc aifs;
public static XFunc aift;
public static XFunc aifu;
public static XFunc aifv;
public static XFunc aifw;
public static XFunc aifx;
public static XFunc aify;
public static XFunc aifz;
public static XFunc aiga;
public static XFunc aigb;
public static XFunc aigc;
public static XFunc aigd;
public static XFunc aige;
public static XFunc aigf;
public static XFunc aigg;
public static XFunc aigh;
public static XFunc aigi;
public static XFunc aigj;
public static XFunc aigk;
public static XFunc aigl;
public static XFunc aigm;
public static XFunc aign;
public static XFunc aigo;
public static XFunc aigp;
public static XFunc aigq;
public static XFunc aigr;
public static XFunc aigs;
public static XFunc aigt;
public static XFunc aigu;
public static XFunc aigv;
public static XFunc aigw;
public static XFunc aigx;
public static XFunc aigy;
public static XFunc aigz;
public static XFunc aiha;
public static XFunc aihb;
public static XFunc aihc;
public static XFunc aihd;
public static XFunc aihe;
}
}

}
