/*
 * Registers XPath-anchored validation rules on P47 for the invoice header, its context parameters,
 * and the buyer's order reference and trade party. Each rule is created with AddRule from a path
 * string and a compiled function, then receives checks that carry an identifier, a severity and a
 * message. Where a code value is tested, the rule also gets a named value through AddLet. Each
 * function is wrapped in an XFunc once and kept in a field reached through fp, so repeated
 * registration reuses that wrapper. Neither method evaluates anything; both only build the rule
 * list.
 */
using System;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.Xml.XPath;
using ExceptionSE = System.Exception;
using ExceptionXE = System.Exception;
using ArgumentNullExceptionSE = System.ArgumentNullException;
using AlviNia.Validation.Rules;
using AlviNia.Validation;

namespace AlviNia.Validation.Rules {
	#pragma warning disable 0219, 1717

	internal partial class FX_BASICWL : CompiledRuleSet {
		/// <summary>
		/// Covers the ExchangedDocument element and its ID, notes, issue date and type code, then
		/// ExchangedDocumentContext and its two parameter elements. Rules are added in order from
		/// dc0 to dc9.
		/// </summary>
		private void Pattern47_Part1() {
			// Each local holds the rule just returned by AddRule, so the checks that follow attach
			// to that rule and not to the previous one.
			CompiledRule dc0;
			CompiledRule dc1;
			CompiledRule dc2;
			CompiledRule dc3;
			CompiledRule dc4;
			CompiledRule dc5;
			CompiledRule dc6;
			CompiledRule dc7;
			CompiledRule dc8;
			CompiledRule dc9;
			// Every delegate argument follows one pattern. If the field is null, a new XFunc over
			// the matching method is stored and passed; otherwise the stored instance is passed.
			// On a second call of this method, for example, hqc is already set, so the same XFunc
			// object is handed to AddRule again.
			dc0 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument", fp.hqc = fp.hqc == null ? fp.hqc = new XFunc(fp.hcn.iwn) : fp.hqc);
			// Occurrence checks are fatal. Going by the message, "exactly 1 times" means that both
			// a missing ram:ID and a second ram:ID under ExchangedDocument should be reported.
			dc0.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", fp.hqd = fp.hqd == null ? fp.hqd = new XFunc(fp.hcn.iwo) : fp.hqd);
			dc0.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:TypeCode' must occur exactly 1 times.", fp.hqe = fp.hqe == null ? fp.hqe = new XFunc(fp.hcn.iwp) : fp.hqe);
			dc1 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:ID", fp.hqf = fp.hqf == null ? fp.hqf = new XFunc(fp.hcn.iwq) : fp.hqf);
			// The first argument is true only on the FX-NOT-USED checks, and these are also the
			// only checks with severity "warning" in both methods.
			dc1.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", fp.hqg = fp.hqg == null ? fp.hqg = new XFunc(fp.hcn.iwr) : fp.hqg);
			dc2 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:IncludedNote", fp.hqh = fp.hqh == null ? fp.hqh = new XFunc(fp.hcn.iws) : fp.hqh);
			dc2.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Content' must occur exactly 1 times.", fp.hqi = fp.hqi == null ? fp.hqi = new XFunc(fp.hcn.iwt) : fp.hqi);
			dc2.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:SubjectCode' may occur at maximum 1 times.", fp.hqj = fp.hqj == null ? fp.hqj = new XFunc(fp.hcn.iwu) : fp.hqj);
			dc3 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:IncludedNote/ram:SubjectCode", fp.hqk = fp.hqk == null ? fp.hqk = new XFunc(fp.hcn.iwv) : fp.hqk);
			// The codeValue4 let is added before this rule's FX-CODE check. Every rule here that
			// tests a code value follows the same order: the let comes before its code check.
			dc3.AddLet("codeValue4", fp.hql = fp.hql == null ? fp.hql = new XFunc(fp.hcn.iww) : fp.hql);
			dc3.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:SubjectCode' is not allowed.", fp.hqo = fp.hqo == null ? fp.hqo = new XFunc(fp.hcn.iwx) : fp.hqo);
			// The context is the udt:DateTimeString child, so the format checks apply to the
			// string element and not to IssueDateTime itself.
			dc4 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:IssueDateTime/udt:DateTimeString", fp.hqp = fp.hqp == null ? fp.hqp = new XFunc(fp.hcn.ixa) : fp.hqp);
			dc4.AddLet("codeValue3", fp.hqq = fp.hqq == null ? fp.hqq = new XFunc(fp.hcn.ixb) : fp.hqq);
			// There are two fatal checks on the same attribute, one for presence and one for
			// value. By their messages, a missing @format is reported by the first and a present
			// but disallowed one by the second.
			dc4.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", fp.hqr = fp.hqr == null ? fp.hqr = new XFunc(fp.hcn.ixc) : fp.hqr);
			dc4.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", fp.hqu = fp.hqu == null ? fp.hqu = new XFunc(fp.hcn.ixd) : fp.hqu);
			dc5 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:TypeCode", fp.hqv = fp.hqv == null ? fp.hqv = new XFunc(fp.hcn.ixg) : fp.hqv);
			dc5.AddLet("codeValue2", fp.hqw = fp.hqw == null ? fp.hqw = new XFunc(fp.hcn.ixh) : fp.hqw);
			dc5.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:TypeCode' is not allowed.", fp.hqz = fp.hqz == null ? fp.hqz = new XFunc(fp.hcn.ixi) : fp.hqz);
			// At context level, the BusinessProcess parameter is optional (at most once), while
			// the Guideline parameter is mandatory (exactly once).
			dc6 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext", fp.hra = fp.hra == null ? fp.hra = new XFunc(fp.hcn.ixl) : fp.hra);
			dc6.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:BusinessProcessSpecifiedDocumentContextParameter' may occur at maximum 1 times.", fp.hrb = fp.hrb == null ? fp.hrb = new XFunc(fp.hcn.ixm) : fp.hrb);
			dc6.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:GuidelineSpecifiedDocumentContextParameter' must occur exactly 1 times.", fp.hrc = fp.hrc == null ? fp.hrc = new XFunc(fp.hcn.ixn) : fp.hrc);
			dc7 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:BusinessProcessSpecifiedDocumentContextParameter", fp.hrd = fp.hrd == null ? fp.hrd = new XFunc(fp.hcn.ixo) : fp.hrd);
			dc7.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", fp.hre = fp.hre == null ? fp.hre = new XFunc(fp.hcn.ixp) : fp.hre);
			// The BusinessProcess parameter's ID gets only a schemeID warning and no code check,
			// unlike the Guideline ID in Part2.
			dc8 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:BusinessProcessSpecifiedDocumentContextParameter/ram:ID", fp.hrf = fp.hrf == null ? fp.hrf = new XFunc(fp.hcn.ixq) : fp.hrf);
			dc8.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", fp.hrg = fp.hrg == null ? fp.hrg = new XFunc(fp.hcn.ixr) : fp.hrg);
			dc9 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:GuidelineSpecifiedDocumentContextParameter", fp.hrh = fp.hrh == null ? fp.hrh = new XFunc(fp.hcn.ixs) : fp.hrh);
			dc9.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", fp.hri = fp.hri == null ? fp.hri = new XFunc(fp.hcn.ixt) : fp.hri);
		}
		/// <summary>
		/// Continues the same rule list with dc10 to dc19. It covers the guideline ID's code value
		/// and the buyer side of ApplicableHeaderTradeAgreement: the order reference document, the
		/// trade party, its identifiers, its postal address and its legal organisation ID. The
		/// numbering carries on from Part1, but these are separate locals of this method.
		/// </summary>
		private void Pattern47_Part2() {
			CompiledRule dc10;
			CompiledRule dc11;
			CompiledRule dc12;
			CompiledRule dc13;
			CompiledRule dc14;
			CompiledRule dc15;
			CompiledRule dc16;
			CompiledRule dc17;
			CompiledRule dc18;
			CompiledRule dc19;
			dc10 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:GuidelineSpecifiedDocumentContextParameter/ram:ID", fp.hrj = fp.hrj == null ? fp.hrj = new XFunc(fp.hcn.ixu) : fp.hrj);
			// The guideline ID gets both a value check and a schemeID not-used warning, so one
			// element can yield a fatal result and a warning.
			dc10.AddLet("codeValue1", fp.hrk = fp.hrk == null ? fp.hrk = new XFunc(fp.hcn.ixv) : fp.hrk);
			dc10.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:ID' is not allowed.", fp.hrn = fp.hrn == null ? fp.hrn = new XFunc(fp.hcn.ixw) : fp.hrn);
			dc10.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", fp.hro = fp.hro == null ? fp.hro = new XFunc(fp.hcn.ixz) : fp.hro);
			// In BuyerOrderReferencedDocument, IssuerAssignedID is mandatory. A
			// FormattedIssueDateTime only draws a warning through dc12 rather than a fatal result.
			dc11 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument", fp.hrp = fp.hrp == null ? fp.hrp = new XFunc(fp.hcn.iya) : fp.hrp);
			dc11.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:IssuerAssignedID' must occur exactly 1 times.", fp.hrq = fp.hrq == null ? fp.hrq = new XFunc(fp.hcn.iyb) : fp.hrq);
			dc12 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument/ram:FormattedIssueDateTime", fp.hrr = fp.hrr == null ? fp.hrr = new XFunc(fp.hcn.iyc) : fp.hrr);
			dc12.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:FormattedIssueDateTime' is marked as not used in the given context.", fp.hrs = fp.hrs == null ? fp.hrs = new XFunc(fp.hcn.iyd) : fp.hrs);
			dc13 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument/ram:IssuerAssignedID", fp.hrt = fp.hrt == null ? fp.hrt = new XFunc(fp.hcn.iye) : fp.hrt);
			dc13.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", fp.hru = fp.hru == null ? fp.hru = new XFunc(fp.hcn.iyf) : fp.hru);
			// Six fatal occurrence checks apply to the buyer party. Name and PostalTradeAddress
			// must appear exactly once; ID, GlobalID, URIUniversalCommunication and
			// SpecifiedTaxRegistration may appear at most once. A party with one Name, one address
			// and two GlobalID elements, for example, breaks only the GlobalID limit.
			dc14 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty", fp.hrv = fp.hrv == null ? fp.hrv = new XFunc(fp.hcn.iyg) : fp.hrv);
			dc14.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' may occur at maximum 1 times.", fp.hrw = fp.hrw == null ? fp.hrw = new XFunc(fp.hcn.iyh) : fp.hrw);
			dc14.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:GlobalID' may occur at maximum 1 times.", fp.hrx = fp.hrx == null ? fp.hrx = new XFunc(fp.hcn.iyi) : fp.hrx);
			dc14.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Name' must occur exactly 1 times.", fp.hry = fp.hry == null ? fp.hry = new XFunc(fp.hcn.iyj) : fp.hry);
			dc14.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:PostalTradeAddress' must occur exactly 1 times.", fp.hrz = fp.hrz == null ? fp.hrz = new XFunc(fp.hcn.iyk) : fp.hrz);
			dc14.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIUniversalCommunication' may occur at maximum 1 times.", fp.hsa = fp.hsa == null ? fp.hsa = new XFunc(fp.hcn.iyl) : fp.hsa);
			dc14.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:SpecifiedTaxRegistration' may occur at maximum 1 times.", fp.hsb = fp.hsb == null ? fp.hsb = new XFunc(fp.hcn.iym) : fp.hsb);
			// GlobalID must carry @schemeID, and that value must pass the code check. On the plain
			// buyer ram:ID, by contrast, a schemeID only draws a not-used warning.
			dc15 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:GlobalID", fp.hsc = fp.hsc == null ? fp.hsc = new XFunc(fp.hcn.iyn) : fp.hsc);
			dc15.AddLet("codeValue5", fp.hsd = fp.hsd == null ? fp.hsd = new XFunc(fp.hcn.iyo) : fp.hsd);
			dc15.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", fp.hse = fp.hse == null ? fp.hse = new XFunc(fp.hcn.iyp) : fp.hse);
			dc15.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", fp.hsh = fp.hsh == null ? fp.hsh = new XFunc(fp.hcn.iyq) : fp.hsh);
			dc16 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:ID", fp.hsi = fp.hsi == null ? fp.hsi = new XFunc(fp.hcn.iyt) : fp.hsi);
			dc16.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", fp.hsj = fp.hsj == null ? fp.hsj = new XFunc(fp.hcn.iyu) : fp.hsj);
			// CountryID is mandatory in the buyer address, and dc18 checks its value against
			// codeValue7. CountrySubDivisionName is optional and may appear at most once.
			dc17 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress", fp.hsk = fp.hsk == null ? fp.hsk = new XFunc(fp.hcn.iyv) : fp.hsk);
			dc17.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", fp.hsl = fp.hsl == null ? fp.hsl = new XFunc(fp.hcn.iyw) : fp.hsl);
			dc17.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", fp.hsm = fp.hsm == null ? fp.hsm = new XFunc(fp.hcn.iyx) : fp.hsm);
			dc18 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:CountryID", fp.hsn = fp.hsn == null ? fp.hsn = new XFunc(fp.hcn.iyy) : fp.hsn);
			dc18.AddLet("codeValue7", fp.hso = fp.hso == null ? fp.hso = new XFunc(fp.hcn.iyz) : fp.hso);
			dc18.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", fp.hsr = fp.hsr == null ? fp.hsr = new XFunc(fp.hcn.iza) : fp.hsr);
			// This is the last rule of the second part. The legal organisation's ID is tested with
			// a codeValue6 let and a fatal FX-CODE check whose message refers to @schemeID.
			dc19 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedLegalOrganization/ram:ID", fp.hss = fp.hss == null ? fp.hss = new XFunc(fp.hcn.izd) : fp.hss);
			dc19.AddLet("codeValue6", fp.hst = fp.hst == null ? fp.hst = new XFunc(fp.hcn.ize) : fp.hst);
			dc19.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", fp.hsw = fp.hsw == null ? fp.hsw = new XFunc(fp.hcn.izf) : fp.hsw);
		}
	}

	#pragma warning restore 0219, 1717
}
