/*
 * Registers the fatal checks of pattern P6 of the XRechnung_CII compiled rule set and holds the
 * evaluator functions they run. Pattern6_Part1 adds five rules to P6, each keyed by an XPath
 * context that matches only when $isCVD is true, and attaches one or two checks to each rule, with
 * an id, the fatal severity and a German message. Each evaluator is an XFunc built on first use
 * from an instance method of the shared fm.dzs object and cached in a static field of fm, so later
 * registrations reuse it. ejx separately classifies the invoice's business process ID as 01, 02 or
 * Unknown.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Schema;

namespace AlviNia.Validation.Rules {
internal partial class XRechnung_CII: CompiledRuleSet {

/// <summary>
/// Adds rules to P6 in the order written. Each AddRule returns a rule object that the following
/// AddCheck calls attach to, so a check belongs to the nearest AddRule above it.
/// </summary>
void Pattern6_Part1 () {
	CompiledPattern p = this.P6;
	// The first rule's context is the SupplyChainTradeTransaction of a CVD invoice. The ??
	// assignment builds the XFunc from dzs.esr only while fm.eim is still null, so later calls
	// reuse the same cached instance.
	var _r = p.AddRule (( "/rsm:CrossIndustryInvoice[$isCVD]/rsm:SupplyChainTradeTransaction"), (fm.eim ?? (fm.eim = new XFunc( fm.dzs.esr))));
	// BR-DE-CVD-03 requires at least one invoice line that carries both the CVD scheme and the cva
	// attribute. The message marks placeholders as \x001, digit, \x001. The digit is a separate
	// literal because C# would read "\x0010" as the single character U+0010. In this check and
	// every other check here, the message is followed by one more XFunc than it has numbered
	// markers: here three markers and four functions.
	_r.AddCheck (false, "BR-DE-CVD-03", "fatal", ( "[BR-DE-CVD-03] In einer Rechnung muss mindestens eine \x001"+"0"+"\x001"+" INVOICE LINE (BG-25) enthalten sein, in der der Scheme identifier von \x001"+"1"+"\x001"+" \"Item classification identifier\" (BT-158) den Wert 'CVD' und der \x001"+"2"+"\x001"+" \"Item attribute name\" (BT-160) den Wert 'cva' enthält."), (fm.eio ?? (fm.eio = new XFunc( fm.dzs.est))), (fm.eip ?? (fm.eip = new XFunc( fm.dzs.esv))), (fm.eiq ?? (fm.eiq = new XFunc( fm.dzs.esw))), (fm.eir ?? (fm.eir = new XFunc( fm.dzs.esx))));
	p = this.P6;
	// The second rule runs once for each SpecifiedTradeProduct of each line item in a CVD invoice,
	// so its two checks are judged line by line.
	_r = p.AddRule (( "/rsm:CrossIndustryInvoice[$isCVD]/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct"), (fm.eit ?? (fm.eit = new XFunc( fm.dzs.esy))));
	// BR-DE-CVD-06-b and BR-DE-CVD-06-a below mirror each other. A cva attribute name demands
	// exactly one CVD-scheme classification in the same line, and a CVD-scheme classification
	// demands exactly one cva attribute name. With only one of the two checks, a line carrying
	// just the other element would pass.
	_r.AddCheck (false, "BR-DE-CVD-06-b", "fatal", ( "[BR-DE-CVD-06-b] Wenn \x001"+"0"+"\x001"+" \"Item attribute name\" (BT-160) mit dem Wert 'cva' angegeben ist, muss in derselben Rechnungszeile genau ein \x001"+"1"+"\x001"+" \"Item classification identifier\" (BT-158) mit dem Scheme identifier 'CVD' vorhanden sein."), (fm.eiv ?? (fm.eiv = new XFunc( fm.dzs.eta))), (fm.eiw ?? (fm.eiw = new XFunc( fm.dzs.etc))), (fm.eix ?? (fm.eix = new XFunc( fm.dzs.etd))));
	_r.AddCheck (false, "BR-DE-CVD-06-a", "fatal", ( "[BR-DE-CVD-06-a] Wenn der Scheme identifier von \x001"+"0"+"\x001"+" \"Item classification identifier\" (BT-158) mit dem Wert 'CVD' angegeben ist, muss in derselben Rechnungszeile genau ein \x001"+"1"+"\x001"+" \"Item attribute name\" (BT-160) mit dem Wert 'cva' vorhanden sein."), (fm.eiz ?? (fm.eiz = new XFunc( fm.dzs.ete))), (fm.eja ?? (fm.eja = new XFunc( fm.dzs.etg))), (fm.ejb ?? (fm.ejb = new XFunc( fm.dzs.eth))));
	p = this.P6;
	// The third rule's context is each ClassCode under a line's product classifications, so a line
	// with several classification codes is checked once for each code.
	_r = p.AddRule (( "/rsm:CrossIndustryInvoice[$isCVD]/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:DesignatedProductClassification/ram:ClassCode"), (fm.ejd ?? (fm.ejd = new XFunc( fm.dzs.eti))));
	// BR-TMP-CVD-01 requires the classification scheme to come from UNTDID 7143. BR-DE-CVD-04 then
	// limits CVD-scheme codes to the allowed vehicle categories. Each of these checks has one
	// marker and two functions.
	_r.AddCheck (false, "BR-TMP-CVD-01", "fatal", ( "[BR-TMP-CVD-01] Das Bildungsschema für \x001"+"0"+"\x001"+" \"Item classification identifier\" (BT-158) ist aus der Codeliste UNTDID 7143 zu wählen."), (fm.eje ?? (fm.eje = new XFunc( fm.dzs.etk))), (fm.ejf ?? (fm.ejf = new XFunc( fm.dzs.etl))));
	_r.AddCheck (false, "BR-DE-CVD-04", "fatal", ( "[BR-DE-CVD-04] Ein \x001"+"0"+"\x001"+" \"Item classification identifier\" (BT-158) mit dem Scheme identifier 'CVD' muss einen Wert aus der Liste der zulässigen Fahrzeugkategorien enthalten."), (fm.ejg ?? (fm.ejg = new XFunc( fm.dzs.etm))), (fm.ejh ?? (fm.ejh = new XFunc( fm.dzs.etn))));
	p = this.P6;
	// The fourth rule matches only product characteristics whose Description equals 'cva'.
	// Characteristics with any other description are never visited, so BR-DE-CVD-05 cannot fire
	// for them.
	_r = p.AddRule (( "/rsm:CrossIndustryInvoice[$isCVD]/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ApplicableProductCharacteristic[ram:Description = 'cva']"), (fm.ejk ?? (fm.ejk = new XFunc( fm.dzs.eto))));
	_r.AddCheck (false, "BR-DE-CVD-05", "fatal", ( "[BR-DE-CVD-05] Wenn innerhalb von \x001"+"0"+"\x001"+" ITEM ATTRIBUTES (BG-32) der \x001"+"1"+"\x001"+" \"Item attribute name\" (BT-160) den Wert 'cva' hat, muss der \x001"+"2"+"\x001"+" \"Item attribute value\" (BT-161) einen der zulässigen Werte enthalten."), (fm.ejl ?? (fm.ejl = new XFunc( fm.dzs.etr))), (fm.ejm ?? (fm.ejm = new XFunc( fm.dzs.ets))), (fm.ejn ?? (fm.ejn = new XFunc( fm.dzs.ett))), (fm.ejo ?? (fm.ejo = new XFunc( fm.dzs.etu))));
	p = this.P6;
	// The fifth rule's context is the header trade agreement. There, BR-DE-CVD-01 and BR-DE-CVD-02
	// demand the contract reference (BT-12) and the tender or lot reference (BT-17) in CVD
	// invoices.
	_r = p.AddRule (( "/rsm:CrossIndustryInvoice[$isCVD]/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement"), (fm.ejq ?? (fm.ejq = new XFunc( fm.dzs.etv))));
	_r.AddCheck (false, "BR-DE-CVD-01", "fatal", ( "[BR-DE-CVD-01] Das Element \x001"+"0"+"\x001"+" \"Contract reference\" (BT-12) muss übermittelt werden."), (fm.ejs ?? (fm.ejs = new XFunc( fm.dzs.etx))), (fm.ejt ?? (fm.ejt = new XFunc( fm.dzs.etz))));
	_r.AddCheck (false, "BR-DE-CVD-02", "fatal", ( "[BR-DE-CVD-02] Das Element \x001"+"0"+"\x001"+" \"Tender or lot reference\" (BT-17) muss übermittelt werden."), (fm.ejv ?? (fm.ejv = new XFunc( fm.dzs.eua))), (fm.ejw ?? (fm.ejw = new XFunc( fm.dzs.euc))));
}
[Serializable]
internal sealed partial class fm {
	/// <summary>
	/// The single shared instance whose methods supply the evaluator bodies. Every cached XFunc
	/// created in Pattern6_Part1 is built from a method of this object, which is created once when
	/// fm is initialized.
	/// </summary>
	public static readonly fm dzs = new fm();
	/// <summary>
	/// Static XFunc caches, each null until a ?? assignment in a registration method fills it.
	/// Pattern6_Part1 fills only some of them. Because they are static, every XRechnung_CII
	/// instance shares them.
	/// </summary>
	public static XFunc dzt;
	public static XFunc dzu;
	public static XFunc dzv;
	public static XFunc dzw;
	public static XFunc dzx;
	public static XFunc dzy;
	public static XFunc dzz;
	public static XFunc eaa;
	public static XFunc eab;
	public static XFunc eac;
	public static XFunc ead;
	public static XFunc eae;
	public static XFunc eaf;
	public static XFunc eag;
	public static XFunc eah;
	public static XFunc eai;
	public static XFunc eaj;
	public static XFunc eak;
	public static XFunc eal;
	public static XFunc eam;
	public static XFunc ean;
	public static XFunc eao;
	public static XFunc eap;
	public static XFunc eaq;
	public static XFunc ear;
	public static XFunc eat;
	public static XFunc eau;
	public static XFunc eav;
	public static XFunc eaw;
	public static XFunc eax;
	public static XFunc eay;
	public static XFunc eaz;
	public static XFunc eba;
	public static XFunc ebb;
	public static XFunc ebc;
	public static XFunc ebd;
	public static XFunc ebe;
	public static XFunc ebf;
	public static XFunc ebg;
	public static XFunc ebh;
	public static XFunc ebi;
	public static XFunc ebj;
	public static XFunc ebk;
	public static XFunc ebl;
	public static XFunc ebm;
	public static XFunc ebn;
	public static XFunc ebo;
	public static XFunc ebp;
	public static XFunc ebq;
	public static XFunc ebr;
	public static XFunc ebs;
	public static XFunc ebt;
	public static XFunc ebu;
	public static XFunc ebv;
	public static XFunc ebw;
	public static XFunc ebx;
	public static XFunc eby;
	public static XFunc ebz;
	public static XFunc eca;
	public static XFunc ecb;
	public static XFunc ecc;
	public static XFunc ecd;
	public static XFunc ece;
	public static XFunc ecf;
	public static XFunc ecg;
	public static XFunc ech;
	public static XFunc eci;
	public static XFunc ecj;
	public static XFunc eck;
	public static XFunc ecl;
	public static XFunc ecm;
	public static XFunc ecn;
	public static XFunc eco;
	public static XFunc ecp;
	public static XFunc ecq;
	public static XFunc ecr;
	public static XFunc ecs;
	public static XFunc ect;
	public static XFunc ecu;
	public static XFunc ecv;
	public static XFunc ecw;
	public static XFunc ecx;
	public static XFunc ecy;
	public static XFunc ecz;
	public static XFunc eda;
	public static XFunc edb;
	public static XFunc edc;
	public static XFunc edd;
	public static XFunc ede;
	public static XFunc edf;
	public static XFunc edg;
	public static XFunc edh;
	public static XFunc edi;
	public static XFunc edj;
	public static XFunc edk;
	public static XFunc edl;
	public static XFunc edm;
	public static XFunc edn;
	public static XFunc edo;
	public static XFunc edp;
	public static XFunc edq;
	public static XFunc edr;
	public static XFunc eds;
	public static XFunc edt;
	public static XFunc edu;
	public static XFunc edv;
	public static XFunc edw;
	public static XFunc edx;
	public static XFunc edy;
	public static XFunc edz;
	public static XFunc eea;
	public static XFunc eeb;
	public static XFunc eec;
	public static XFunc eed;
	public static XFunc eee;
	public static XFunc eef;
	public static XFunc eeg;
	public static XFunc eeh;
	public static XFunc eei;
	public static XFunc eej;
	public static XFunc eek;
	public static XFunc eel;
	public static XFunc eem;
	public static XFunc een;
	public static XFunc eeo;
	public static XFunc eep;
	public static XFunc eeq;
	public static XFunc eer;
	public static XFunc ees;
	public static XFunc eet;
	public static XFunc eeu;
	public static XFunc eev;
	public static XFunc eew;
	public static XFunc eex;
	public static XFunc eey;
	public static XFunc eez;
	public static XFunc efa;
	public static XFunc efb;
	public static XFunc efc;
	public static XFunc efd;
	public static XFunc efe;
	public static XFunc eff;
	public static XFunc efg;
	public static XFunc efh;
	public static XFunc efi;
	public static XFunc efj;
	public static XFunc efk;
	public static XFunc efl;
	public static XFunc efm;
	public static XFunc efn;
	public static XFunc efo;
	public static XFunc efp;
	public static XFunc efq;
	public static XFunc efr;
	public static XFunc efs;
	public static XFunc eft;
	public static XFunc efu;
	public static XFunc efv;
	public static XFunc efw;
	public static XFunc efx;
	public static XFunc efy;
	public static XFunc efz;
	public static XFunc ega;
	public static XFunc egb;
	public static XFunc egc;
	public static XFunc egd;
	public static XFunc ege;
	public static XFunc egf;
	public static XFunc egg;
	public static XFunc egh;
	public static XFunc egi;
	public static XFunc egj;
	public static XFunc egk;
	public static XFunc egl;
	public static XFunc egm;
	public static XFunc egn;
	public static XFunc ego;
	public static XFunc egp;
	public static XFunc egq;
	public static XFunc egr;
	public static XFunc egs;
	public static XFunc egt;
	public static XFunc egu;
	public static XFunc egv;
	public static XFunc egw;
	public static XFunc egx;
	public static XFunc egy;
	public static XFunc egz;
	public static XFunc eha;
	public static XFunc ehb;
	public static XFunc ehc;
	public static XFunc ehd;
	public static XFunc ehe;
	public static XFunc ehf;
	public static XFunc ehg;
	public static XFunc ehh;
	public static XFunc ehi;
	public static XFunc ehj;
	public static XFunc ehk;
	public static XFunc ehl;
	public static XFunc ehm;
	public static XFunc ehn;
	public static XFunc eho;
	public static XFunc ehp;
	public static XFunc ehq;
	public static XFunc ehr;
	public static XFunc ehs;
	public static XFunc eht;
	public static XFunc ehu;
	public static XFunc ehv;
	public static XFunc ehw;
	public static XFunc ehx;
	public static XFunc ehy;
	public static XFunc ehz;
	public static XFunc eia;
	public static XFunc eib;
	public static XFunc eic;
	public static XFunc eie;
	public static XFunc eif;
	public static XFunc eig;
	public static XFunc eih;
	public static XFunc eii;
	public static XFunc eij;
	public static XFunc eik;
	public static XFunc eil;
	public static XFunc eim;
	public static XFunc ein;
	public static XFunc eio;
	public static XFunc eip;
	public static XFunc eiq;
	public static XFunc eir;
	public static XFunc eis;
	public static XFunc eit;
	public static XFunc eiu;
	public static XFunc eiv;
	public static XFunc eiw;
	public static XFunc eix;
	public static XFunc eiy;
	public static XFunc eiz;
	public static XFunc eja;
	public static XFunc ejb;
	public static XFunc ejc;
	public static XFunc ejd;
	public static XFunc eje;
	public static XFunc ejf;
	public static XFunc ejg;
	public static XFunc ejh;
	public static XFunc eji;
	public static XFunc ejj;
	public static XFunc ejk;
	public static XFunc ejl;
	public static XFunc ejm;
	public static XFunc ejn;
	public static XFunc ejo;
	public static XFunc ejp;
	public static XFunc ejq;
	public static XFunc ejr;
	public static XFunc ejs;
	public static XFunc ejt;
	public static XFunc eju;
	public static XFunc ejv;
	public static XFunc ejw;
	/// <summary>
	/// Derives a process code from the ram:ID under
	/// BusinessProcessSpecifiedDocumentContextParameter, reached from the root through
	/// rsm:CrossIndustryInvoice and rsm:ExchangedDocumentContext. normalize-space is applied first,
	/// so leading, trailing or repeated whitespace does not change the outcome. RT.EBV turns each
	/// comparison into a boolean, and the result is a single string wrapped by RT.S.
	/// </summary>
	internal List<object> ejx (EvalContext c1) {
		// Tests the billing 01 identifier first. When it matches, 01 is returned and the second
		// path is never evaluated. Example: an ID with surrounding spaces around that identifier
		// normalizes to the bare value, compares equal and yields 01.
		if (!(RT.EBV (RT.Cmp ("=", false, RT.Call (c1, "normalize-space", RT.Axis (RT.Axis (RT.Axis (RT.Axis (RT.Root (c1), c1, "child", "name", "CrossIndustryInvoice", "rsm", null), c1, "child", "name", "ExchangedDocumentContext", "rsm", null), c1, "child", "name", "BusinessProcessSpecifiedDocumentContextParameter", "ram", null), c1, "child", "name", "ID", "ram", null)), RT.S ("urn:fdc:peppol.eu:2017:poacc:billing:01:1.0"))))) {
			// Reached only when the first identifier did not match. The same path is walked again
			// from the root rather than reusing the first result. A normalized ID equal to the
			// billing_with_response value gives 02.
			if (!(RT.EBV (RT.Cmp ("=", false, RT.Call (c1, "normalize-space", RT.Axis (RT.Axis (RT.Axis (RT.Axis (RT.Root (c1), c1, "child", "name", "CrossIndustryInvoice", "rsm", null), c1, "child", "name", "ExchangedDocumentContext", "rsm", null), c1, "child", "name", "BusinessProcessSpecifiedDocumentContextParameter", "ram", null), c1, "child", "name", "ID", "ram", null)), RT.S ("urn:peppol:bis:billing_with_response"))))) {
				// Any ID that, after normalization, matches neither value ends here.
				return RT.S ("Unknown");
			}
			return RT.S ("02");
		}
		return RT.S ("01");
	}
}
}
}
