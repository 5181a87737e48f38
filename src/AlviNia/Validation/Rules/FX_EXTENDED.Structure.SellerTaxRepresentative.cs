/*
 * Registers validation rules for the seller's tax representative party of a cross-industry invoice
 * on the pattern P82. Both methods repeat one sequence per rule: add a rule with an absolute XPath
 * context and an XFunc, optionally attach a named let, then attach checks carrying an identifier,
 * a severity, a message and their own XFunc. Part21 covers the contact channels, Description,
 * GlobalID and ID, while Part22 covers the addresses, legal organization, tax registration and URI
 * channel. Here the XFunc delegates are only wrapped, never invoked, so these methods build rule
 * objects and evaluate no document.
 */
using System;
using System.Xml.XPath;
using System.Runtime;


namespace AlviNia.Validation.Rules
{   
	internal partial class FX_EXTENDED : CompiledRuleSet
	{

		/// <summary>
		/// Registers the rules for the tax representative's email, fax and telephone channels and
		/// for its Description, GlobalID and ID elements, each block reading P82 into a new local
		/// and adding one rule to it.
		/// </summary>
		private void Pattern82_Part21()
		{
		CompiledPattern p0FA55012Pattern=P82;
		// The context is an absolute path from the invoice root, so it matches email channels only
		// under this exact chain; the same element under any other party is not matched by this
		// rule.
		CompiledRule p0FA55012Rule0FA55013=p0FA55012Pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication",new XFunc(ft.nps.ybs));
		// By its message this fatal check passes only for exactly one URIID child: an email
		// channel with zero URIID, or with two, is reported.
		p0FA55012Rule0FA55013.AddCheck(false,"FX-OCCURS","fatal","Element \'ram:URIID\' must occur exactly 1 times.",new XFunc(ft.nps.ybt));
		CompiledPattern p0FA55012Pattern0FA55014=P82;
		CompiledRule p0FA55012Rule0FA55015=p0FA55012Pattern0FA55014.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber",new XFunc(ft.nps.ybu));
		// A CompleteNumber under the email channel draws only a warning; in this file the first
		// argument is true for every not-used warning and false for every fatal check.
		p0FA55012Rule0FA55015.AddCheck(true,"FX-NOT-USED","warning","Element \'ram:CompleteNumber\' is marked as not used in the given context.",new XFunc(ft.nps.ybv));
		CompiledPattern p0FA55012Pattern0FA55016=P82;
		CompiledRule p0FA55012Rule0FA55017=p0FA55012Pattern0FA55016.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID",new XFunc(ft.nps.ybw));
		// The context here is the URIID element itself, yet the message names the @schemeID
		// attribute, so this warning concerns an attribute on the address element rather than the
		// element.
		p0FA55012Rule0FA55017.AddCheck(true,"FX-NOT-USED","warning","Attribute @schemeID\' marked as not used in the given context.",new XFunc(ft.nps.ybx));
		CompiledPattern p0FA55012Pattern0FA55018=P82;
		CompiledRule p0FA55012Rule0FA55019=p0FA55012Pattern0FA55018.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication",new XFunc(ft.nps.yby));
		// Fax mirrors email with the roles swapped: CompleteNumber must occur exactly once and
		// URIID is only warned about.
		p0FA55012Rule0FA55019.AddCheck(false,"FX-OCCURS","fatal","Element \'ram:CompleteNumber\' must occur exactly 1 times.",new XFunc(ft.nps.ybz));
		CompiledPattern p0FA55012Pattern0FA55020=P82;
		CompiledRule p0FA55012Rule0FA55021=p0FA55012Pattern0FA55020.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication/ram:URIID",new XFunc(ft.nps.yca));
		p0FA55012Rule0FA55021.AddCheck(true,"FX-NOT-USED","warning","Element \'ram:URIID\' is marked as not used in the given context.",new XFunc(ft.nps.ycb));
		CompiledPattern p0FA55012Pattern0FA55022=P82;
		// Telephone follows the same pair of checks as fax, as its own rule with its own XFunc
		// delegates, so changing one channel leaves the other untouched.
		CompiledRule p0FA55012Rule0FA55023=p0FA55012Pattern0FA55022.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication",new XFunc(ft.nps.ycc));
		p0FA55012Rule0FA55023.AddCheck(false,"FX-OCCURS","fatal","Element \'ram:CompleteNumber\' must occur exactly 1 times.",new XFunc(ft.nps.ycd));
		CompiledPattern p0FA55012Pattern0FA55024=P82;
		CompiledRule p0FA55012Rule0FA55025=p0FA55012Pattern0FA55024.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID",new XFunc(ft.nps.yce));
		p0FA55012Rule0FA55025.AddCheck(true,"FX-NOT-USED","warning","Element \'ram:URIID\' is marked as not used in the given context.",new XFunc(ft.nps.ycf));
		CompiledPattern p0FA55012Pattern0FA55026=P82;
		// Description anywhere on this party yields a warning only, never a fatal result.
		CompiledRule p0FA55012Rule0FA55027=p0FA55012Pattern0FA55026.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:Description",new XFunc(ft.nps.ycg));
		p0FA55012Rule0FA55027.AddCheck(true,"FX-NOT-USED","warning","Element \'ram:Description\' is marked as not used in the given context.",new XFunc(ft.nps.ych));
		CompiledPattern p0FA55012Pattern0FA55028=P82;
		CompiledRule p0FA55012Rule0FA55029=p0FA55012Pattern0FA55028.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:GlobalID",new XFunc(ft.nps.yci));
		// The let codeValue11 is registered on the GlobalID rule before either of its checks is
		// added.
		var p0FA55012Rule0FA55013variable0FA55029=p0FA55012Rule0FA55029.AddLet("codeValue11",new XFunc(ft.nps.ycj));
		// Two fatal checks split the schemeID rules: this one, by its message, reports a missing
		// attribute, and the next reports a value that is not allowed.
		p0FA55012Rule0FA55029.AddCheck(false,"FX-ATTR-REQUIRED","fatal","Attribute \'@schemeID\' is required in this context.",new XFunc(ft.nps.yck));
		p0FA55012Rule0FA55029.AddCheck(false,"FX-CODE","fatal","Value of \'@schemeID\' is not allowed.",new XFunc(ft.nps.ycl));
		CompiledPattern p0FA55012Pattern0FA55030=P82;
		// Unlike GlobalID, the plain ID rule gets no let and no fatal check, only a not-used
		// warning about @schemeID.
		CompiledRule p0FA55012Rule0FA55031=p0FA55012Pattern0FA55030.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:ID",new XFunc(ft.nps.yco));
		p0FA55012Rule0FA55031.AddCheck(true,"FX-NOT-USED","warning","Attribute @schemeID\' marked as not used in the given context.",new XFunc(ft.nps.ycp));
		}

		/// <summary>
		/// Registers the rules for the party's postal address, its legal organization and that
		/// organization's own address, the tax registration and the URI channel, in the same
		/// rule-then-let-then-check sequence.
		/// </summary>
		private void Pattern82_Part22()
		{
		CompiledPattern p0FA55647Pattern=P82;
		CompiledRule p0FA55647Rule0FA55648=p0FA55647Pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:PostalTradeAddress",new XFunc(ft.nps.ycq));
		// Two bounds on one context: CountryID must occur exactly once, so zero or two fail, while
		// CountrySubDivisionName may occur at most once, so zero or one pass and two fail.
		p0FA55647Rule0FA55648.AddCheck(false,"FX-OCCURS","fatal","Element \'ram:CountryID\' must occur exactly 1 times.",new XFunc(ft.nps.ycr));
		p0FA55647Rule0FA55648.AddCheck(false,"FX-OCCURS","fatal","Element \'ram:CountrySubDivisionName\' may occur at maximum 1 times.",new XFunc(ft.nps.ycs));
		CompiledPattern p0FA55647Pattern0FA55649=P82;
		CompiledRule p0FA55647Rule0FA55650=p0FA55647Pattern0FA55649.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:PostalTradeAddress/ram:CountryID",new XFunc(ft.nps.yct));
		// The name codeValue10 is registered again on the legal organization's CountryID rule;
		// each call goes to a separate rule object.
		var p0FA55647Rule0FA55648variable0FA55650=p0FA55647Rule0FA55650.AddLet("codeValue10",new XFunc(ft.nps.ycu));
		p0FA55647Rule0FA55650.AddCheck(false,"FX-CODE","fatal","Value of \'ram:CountryID\' is not allowed.",new XFunc(ft.nps.ycv));
		CompiledPattern p0FA55647Pattern0FA55651=P82;
		CompiledRule p0FA55647Rule0FA55652=p0FA55647Pattern0FA55651.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:PostalTradeAddress/ram:PostcodeCode",new XFunc(ft.nps.ycy));
		// Each attribute gets its own warning check and delegate, so a PostcodeCode carrying both
		// listID and listVersionID is tested twice.
		p0FA55647Rule0FA55652.AddCheck(true,"FX-NOT-USED","warning","Attribute @listID\' marked as not used in the given context.",new XFunc(ft.nps.ycz));
		p0FA55647Rule0FA55652.AddCheck(true,"FX-NOT-USED","warning","Attribute @listVersionID\' marked as not used in the given context.",new XFunc(ft.nps.yda));
		CompiledPattern p0FA55647Pattern0FA55653=P82;
		CompiledRule p0FA55647Rule0FA55654=p0FA55647Pattern0FA55653.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:SpecifiedLegalOrganization/ram:ID",new XFunc(ft.nps.ydb));
		// The legal organization ID gets only a schemeID value check with codeValue12, without the
		// required-attribute check that GlobalID and the tax registration ID have.
		var p0FA55647Rule0FA55648variable0FA55654=p0FA55647Rule0FA55654.AddLet("codeValue12",new XFunc(ft.nps.ydc));
		p0FA55647Rule0FA55654.AddCheck(false,"FX-CODE","fatal","Value of \'@schemeID\' is not allowed.",new XFunc(ft.nps.ydd));
		CompiledPattern p0FA55647Pattern0FA55655=P82;
		// The legal organization's address repeats the party address checks as separate rules with
		// separate delegates, so an edit to one address rule set does not carry over to the other.
		CompiledRule p0FA55647Rule0FA55656=p0FA55647Pattern0FA55655.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress",new XFunc(ft.nps.ydg));
		p0FA55647Rule0FA55656.AddCheck(false,"FX-OCCURS","fatal","Element \'ram:CountryID\' must occur exactly 1 times.",new XFunc(ft.nps.ydh));
		p0FA55647Rule0FA55656.AddCheck(false,"FX-OCCURS","fatal","Element \'ram:CountrySubDivisionName\' may occur at maximum 1 times.",new XFunc(ft.nps.ydi));
		CompiledPattern p0FA55647Pattern0FA55657=P82;
		CompiledRule p0FA55647Rule0FA55658=p0FA55647Pattern0FA55657.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:CountryID",new XFunc(ft.nps.ydj));
		var p0FA55647Rule0FA55656variable0FA55658=p0FA55647Rule0FA55658.AddLet("codeValue10",new XFunc(ft.nps.ydk));
		p0FA55647Rule0FA55658.AddCheck(false,"FX-CODE","fatal","Value of \'ram:CountryID\' is not allowed.",new XFunc(ft.nps.ydl));
		CompiledPattern p0FA55647Pattern0FA55659=P82;
		CompiledRule p0FA55647Rule0FA55660=p0FA55647Pattern0FA55659.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:PostcodeCode",new XFunc(ft.nps.ydo));
		p0FA55647Rule0FA55660.AddCheck(true,"FX-NOT-USED","warning","Attribute @listID\' marked as not used in the given context.",new XFunc(ft.nps.ydp));
		p0FA55647Rule0FA55660.AddCheck(true,"FX-NOT-USED","warning","Attribute @listVersionID\' marked as not used in the given context.",new XFunc(ft.nps.ydq));
		CompiledPattern p0FA55647Pattern0FA55661=P82;
		CompiledRule p0FA55647Rule0FA55662=p0FA55647Pattern0FA55661.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:SpecifiedTaxRegistration",new XFunc(ft.nps.ydr));
		// By its message a tax registration without an ID, or with two, is reported as fatal.
		p0FA55647Rule0FA55662.AddCheck(false,"FX-OCCURS","fatal","Element \'ram:ID\' must occur exactly 1 times.",new XFunc(ft.nps.yds));
		CompiledPattern p0FA55647Pattern0FA55663=P82;
		CompiledRule p0FA55647Rule0FA55664=p0FA55647Pattern0FA55663.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:SpecifiedTaxRegistration/ram:ID",new XFunc(ft.nps.ydt));
		// The let codeValue35 comes before the required and code checks, the same order as on
		// GlobalID.
		var p0FA55647Rule0FA55665variable0FA55664=p0FA55647Rule0FA55664.AddLet("codeValue35",new XFunc(ft.nps.ydu));
		p0FA55647Rule0FA55664.AddCheck(false,"FX-ATTR-REQUIRED","fatal","Attribute \'@schemeID\' is required in this context.",new XFunc(ft.nps.ydv));
		p0FA55647Rule0FA55664.AddCheck(false,"FX-CODE","fatal","Value of \'@schemeID\' is not allowed.",new XFunc(ft.nps.ydw));
		CompiledPattern p0FA55647Pattern0FA55666=P82;
		CompiledRule p0FA55647Rule0FA55667=p0FA55647Pattern0FA55666.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:URIUniversalCommunication",new XFunc(ft.nps.ydz));
		// The URI channel needs exactly one URIID, the same bound as on the email channel.
		p0FA55647Rule0FA55667.AddCheck(false,"FX-OCCURS","fatal","Element \'ram:URIID\' must occur exactly 1 times.",new XFunc(ft.nps.yea));
		}
	}
}
