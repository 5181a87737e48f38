/*
 * Registers validation rules for the seller party and the header delivery section of a
 * CrossIndustryInvoice document, all added through P66. Each AddRule call takes an absolute XPath
 * context plus a lambda that passes the matched value to a static method on F, and returns a rule
 * object. AddCheck and AddLet calls then attach to that returned rule, each check carrying an
 * identifier, a severity and a message. Pattern66_Part5 covers the seller's ID, address, legal
 * organization, tax registrations and URI communication element. Pattern66_Part6 continues with
 * that URI element's ID, then the delivery event, despatch advice reference and ship-to party.
 */
namespace AlviNia.Validation.Rules
{
	using System;
	internal partial class FX_BASIC:CompiledRuleSet
	{
		#pragma warning disable 219
		/// <summary>
		/// Each AddRule result is held in rule66 and reused for the checks that follow. A check
		/// therefore belongs to the most recent AddRule, and moving a check below the next AddRule
		/// would attach it to a different context.
		/// </summary>
		private void Pattern66_Part5()
		{
			CompiledPattern p = this.P66;
			// The lambda passes the matched value straight to F.mvt and returns whatever that call
			// returns. Every rule and check in both methods follows this same one-call shape.
			CompiledRule rule66 = p.AddRule ( "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:ID",  (value) => {
				return FX_BASIC.F.mvt(value);
			}

			);
			// The first AddCheck argument is true only for the warning-level FX-NOT-USED checks in
			// this file, and false for every fatal check.
			rule66.AddCheck ( true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.",  (value) => {
				return FX_BASIC.F.mvu(value);
			}
			 );
			p = this.P66;
			rule66 = p.AddRule ( "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress",  (value) => {
				return FX_BASIC.F.mvv(value);
			}

			);
			// rule67 is just a second reference to the same rule object as rule66, so checks added
			// through rule67 attach to the PostalTradeAddress rule.
			CompiledRule rule67 = rule66;
			rule67.AddCheck ( false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.",  (value) => {
				return FX_BASIC.F.mvw(value);
			}
			 );
			rule67.AddCheck ( false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.",  (value) => {
				return FX_BASIC.F.mvx(value);
			}
			 );
			p = this.P66;
			rule66 = p.AddRule ( "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress/ram:CountryID",  (value) => {
				return FX_BASIC.F.mvy(value);
			}

			);
			rule67 = rule66;
			// The name codeValue13 is bound on this CountryID rule before the FX-CODE check is
			// added to the same rule.
			rule67.AddLet ( "codeValue13",  (value) => {
				return FX_BASIC.F.mvz(value);
			}
			 );
			rule67.AddCheck ( false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.",  (value) => {
				return FX_BASIC.F.mwa(value);
			}
			 );
			p = this.P66;
			rule66 = p.AddRule ( "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedLegalOrganization/ram:ID",  (value) => {
				return FX_BASIC.F.mwd(value);
			}

			);
			rule67 = rule66;
			rule67.AddLet ( "codeValue12",  (value) => {
				return FX_BASIC.F.mwe(value);
			}
			 );
			rule67.AddCheck ( false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.",  (value) => {
				return FX_BASIC.F.mwf(value);
			}
			 );
			p = this.P66;
			// Under XPath rules, a registration whose ID has no @schemeID at all makes both
			// comparisons false. Both not() calls are then true, so such an element matches this
			// catch-all variant and gets the not-used warning.
			rule66 = p.AddRule ( "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ not(ram:ID/@schemeID=\"VA\") and  not(ram:ID/@schemeID=\"FC\")]",  (value) => {
				return FX_BASIC.F.mwi(value);
			}

			);
			rule67 = rule66;
			rule67.AddCheck ( true, "FX-NOT-USED", "warning", "Element variant 'ram:SpecifiedTaxRegistration[ not(ram:ID/@schemeID=\"VA\") and not(ram:ID/@schemeID=\"FC\")]' is marked as not used in the given context.",  (value) => {
				return FX_BASIC.F.mwk(value);
			}
			 );
			p = this.P66;
			// XPath predicates are not exclusive here. A registration holding one ID with schemeID
			// 'FC' and another with 'VA' matches both this rule and the VA rule further down.
			rule66 = p.AddRule ( "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"FC\"]",  (value) => {
				return FX_BASIC.F.mwl(value);
			}

			);
			rule67 = rule66;
			rule67.AddCheck ( false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.",  (value) => {
				return FX_BASIC.F.mwn(value);
			}
			 );
			p = this.P66;
			// This path selects every ram:ID under a matching registration, not only the one with
			// 'FC'. A second ID without @schemeID next to an 'FC' one still reaches the attribute
			// check below.
			rule66 = p.AddRule ( "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"FC\"]/ram:ID",  (value) => {
				return FX_BASIC.F.mwo(value);
			}

			);
			rule67 = rule66;
			rule67.AddCheck ( false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.",  (value) => {
				return FX_BASIC.F.mwq(value);
			}
			 );
			p = this.P66;
			// This is the 'VA' counterpart of the 'FC' rule above, with the same exactly-one ID
			// check.
			rule66 = p.AddRule ( "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"VA\"]",  (value) => {
				return FX_BASIC.F.mwr(value);
			}

			);
			rule67 = rule66;
			rule67.AddCheck ( false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.",  (value) => {
				return FX_BASIC.F.mwt(value);
			}
			 );
			p = this.P66;
			// As with the 'FC' path, all ID children of a registration that has any 'VA' ID are
			// selected here.
			rule66 = p.AddRule ( "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"VA\"]/ram:ID",  (value) => {
				return FX_BASIC.F.mwu(value);
			}

			);
			rule67 = rule66;
			rule67.AddCheck ( false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.",  (value) => {
				return FX_BASIC.F.mww(value);
			}
			 );
			p = this.P66;
			// Only the occurrence of URIID is checked here. The rule for the URIID element itself
			// opens Pattern66_Part6.
			rule66 = p.AddRule ( "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:URIUniversalCommunication",  (value) => {
				return FX_BASIC.F.mwx(value);
			}

			);
			rule67 = rule66;
			rule67.AddCheck ( false, "FX-OCCURS", "fatal", "Element 'ram:URIID' must occur exactly 1 times.",  (value) => {
				return FX_BASIC.F.mwy(value);
			}
			 );
		}
		/// <summary>
		/// Continues adding rules to P66, starting with the seller's URIID and then moving to the
		/// ApplicableHeaderTradeDelivery elements.
		/// </summary>
		private void Pattern66_Part6()
		{
			CompiledPattern p = this.P66;
			CompiledRule rule66 = p.AddRule ( "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:URIUniversalCommunication/ram:URIID",  (value) => {
				return FX_BASIC.F.mwz(value);
			}

			);
			CompiledRule rule67 = rule66;
			// codeValue14 is bound first, and then two checks follow on this rule: one for the
			// presence of @schemeID and one for its allowed value.
			rule67.AddLet ( "codeValue14",  (value) => {
				return FX_BASIC.F.mxa(value);
			}
			 );
			rule67.AddCheck ( false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.",  (value) => {
				return FX_BASIC.F.mxb(value);
			}
			 );
			rule67.AddCheck ( false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.",  (value) => {
				return FX_BASIC.F.mxc(value);
			}
			 );
			p = this.P66;
			// From here on, the context paths are under ApplicableHeaderTradeDelivery rather than
			// the seller party.
			rule66 = p.AddRule ( "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ActualDeliverySupplyChainEvent",  (value) => {
				return FX_BASIC.F.mxf(value);
			}

			);
			rule67 = rule66;
			rule67.AddCheck ( false, "FX-OCCURS", "fatal", "Element 'ram:OccurrenceDateTime' must occur exactly 1 times.",  (value) => {
				return FX_BASIC.F.mxg(value);
			}
			 );
			p = this.P66;
			// The context is the DateTimeString inside OccurrenceDateTime. The checks below test
			// its @format attribute, with codeValue3 bound on the same rule.
			rule66 = p.AddRule ( "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ActualDeliverySupplyChainEvent/ram:OccurrenceDateTime/udt:DateTimeString",  (value) => {
				return FX_BASIC.F.mxh(value);
			}

			);
			rule67 = rule66;
			rule67.AddLet ( "codeValue3",  (value) => {
				return FX_BASIC.F.mxi(value);
			}
			 );
			rule67.AddCheck ( false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.",  (value) => {
				return FX_BASIC.F.mxj(value);
			}
			 );
			rule67.AddCheck ( false, "FX-CODE", "fatal", "Value of '@format' is not allowed.",  (value) => {
				return FX_BASIC.F.mxk(value);
			}
			 );
			p = this.P66;
			// The despatch advice reference must hold exactly one IssuerAssignedID. Its
			// FormattedIssueDateTime child only draws a warning.
			rule66 = p.AddRule ( "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DespatchAdviceReferencedDocument",  (value) => {
				return FX_BASIC.F.mxn(value);
			}

			);
			rule67 = rule66;
			rule67.AddCheck ( false, "FX-OCCURS", "fatal", "Element 'ram:IssuerAssignedID' must occur exactly 1 times.",  (value) => {
				return FX_BASIC.F.mxo(value);
			}
			 );
			p = this.P66;
			rule66 = p.AddRule ( "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:FormattedIssueDateTime",  (value) => {
				return FX_BASIC.F.mxp(value);
			}

			);
			rule67 = rule66;
			rule67.AddCheck ( true, "FX-NOT-USED", "warning", "Element 'ram:FormattedIssueDateTime' is marked as not used in the given context.",  (value) => {
				return FX_BASIC.F.mxq(value);
			}
			 );
			p = this.P66;
			// Only the schemeID attribute of IssuerAssignedID is flagged, at warning level.
			rule66 = p.AddRule ( "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:IssuerAssignedID",  (value) => {
				return FX_BASIC.F.mxr(value);
			}

			);
			rule67 = rule66;
			rule67.AddCheck ( true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.",  (value) => {
				return FX_BASIC.F.mxs(value);
			}
			 );
			p = this.P66;
			// The ship-to party gets two separate at-most-once checks, one for ID and one for
			// GlobalID, so each element is reported on its own.
			rule66 = p.AddRule ( "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty",  (value) => {
				return FX_BASIC.F.mxt(value);
			}

			);
			rule67 = rule66;
			rule67.AddCheck ( false, "FX-OCCURS", "fatal", "Element 'ram:ID' may occur at maximum 1 times.",  (value) => {
				return FX_BASIC.F.mxu(value);
			}
			 );
			rule67.AddCheck ( false, "FX-OCCURS", "fatal", "Element 'ram:GlobalID' may occur at maximum 1 times.",  (value) => {
				return FX_BASIC.F.mxv(value);
			}
			 );
			p = this.P66;
			// GlobalID repeats the seller URIID layout: a let, then a required-attribute check,
			// then a code check on @schemeID.
			rule66 = p.AddRule ( "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:GlobalID",  (value) => {
				return FX_BASIC.F.mxw(value);
			}

			);
			rule67 = rule66;
			rule67.AddLet ( "codeValue11",  (value) => {
				return FX_BASIC.F.mxx(value);
			}
			 );
			rule67.AddCheck ( false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.",  (value) => {
				return FX_BASIC.F.mxy(value);
			}
			 );
			rule67.AddCheck ( false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.",  (value) => {
				return FX_BASIC.F.mxz(value);
			}
			 );
			p = this.P66;
			// On the ship-to ID, @schemeID only draws a not-used warning. This differs from
			// GlobalID, where the attribute is fatal if it is missing.
			rule66 = p.AddRule ( "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:ID",  (value) => {
				return FX_BASIC.F.myc(value);
			}

			);
			rule67 = rule66;
			rule67.AddCheck ( true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.",  (value) => {
				return FX_BASIC.F.myd(value);
			}
			 );
			p = this.P66;
			// The ship-to address gets the same two occurrence checks, with the same messages, as
			// the seller's PostalTradeAddress in Pattern66_Part5.
			rule66 = p.AddRule ( "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:PostalTradeAddress",  (value) => {
				return FX_BASIC.F.mye(value);
			}

			);
			rule67 = rule66;
			rule67.AddCheck ( false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.",  (value) => {
				return FX_BASIC.F.myf(value);
			}
			 );
			rule67.AddCheck ( false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.",  (value) => {
				return FX_BASIC.F.myg(value);
			}
			 );
		}
		#pragma warning restore 219
	}
}
