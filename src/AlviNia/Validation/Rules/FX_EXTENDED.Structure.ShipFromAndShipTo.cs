/*
 * Registers part of the rule group P82 for the ship-from and ship-to parties of a cross-industry
 * invoice, in two methods that each build their rules in sequence. Every rule is created by
 * P82.AddRule with an absolute XPath to the element it applies to and an XFunc, then given checks
 * through AddCheck. For code-valued items, a named let is added through AddLet before the checks.
 * Each check carries an error code, a severity and the message to report, and in this file every
 * fatal check passes false as its first argument while every warning passes true. The rules cover
 * element counts, required attributes, allowed code values and items marked as not used.
 */
using System;
using System.Linq.Expressions;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        #region Pattern82


        /// <summary>
        /// Adds rules R82_3 to R82_12 for the ship-from party's addresses, legal organization, tax
        /// registration and URI channel. Each local holds its rule only long enough to attach that
        /// rule's lets and checks.
        /// </summary>
        private void Pattern82_Part31()
        {
            CompiledRule R82_3;
            // Country code of the ship-from party's own postal address. Its let is attached before
            // the fatal code check, the same let-then-check order that every rule here with a let
            // follows.
            R82_3 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty/ram:PostalTradeAddress/ram:CountryID", new XFunc(ft.nps.ymw));
            R82_3.AddLet("codeValue10", new XFunc(ft.nps.ymx));
            R82_3.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:CountryID\' is not allowed.", new XFunc(ft.nps.ymy));

            CompiledRule R82_4;
            R82_4 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty/ram:PostalTradeAddress/ram:PostcodeCode", new XFunc(ft.nps.ynb));
            // Both postcode attributes only raise warnings, so neither @listID nor @listVersionID
            // makes the document fail.
            R82_4.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID\' marked as not used in the given context.", new XFunc(ft.nps.ync));
            R82_4.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID\' marked as not used in the given context.", new XFunc(ft.nps.ynd));

            CompiledRule R82_5;
            // Here the allowed-code check targets the @schemeID attribute of the legal
            // organization's ID rather than the element text, and it has its own let, codeValue12.
            R82_5 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty/ram:SpecifiedLegalOrganization/ram:ID", new XFunc(ft.nps.yne));
            R82_5.AddLet("codeValue12", new XFunc(ft.nps.ynf));
            R82_5.AddCheck(false, "FX-CODE", "fatal", "Value of \'@schemeID\' is not allowed.", new XFunc(ft.nps.yng));

            CompiledRule R82_6;
            // The legal organization's address needs exactly one country and at most one
            // subdivision name. A missing CountryID and a second CountrySubDivisionName fail under
            // separate fatal checks.
            R82_6 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress", new XFunc(ft.nps.ynj));
            R82_6.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CountryID\' must occur exactly 1 times.", new XFunc(ft.nps.ynk));
            R82_6.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CountrySubDivisionName\' may occur at maximum 1 times.", new XFunc(ft.nps.ynl));

            CompiledRule R82_7;
            // Repeats the country-code rule of R82_3 for the legal organization's address, reusing
            // the let name codeValue10 on this separate rule with its own XFunc.
            R82_7 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:CountryID", new XFunc(ft.nps.ynm));
            R82_7.AddLet("codeValue10", new XFunc(ft.nps.ynn));
            R82_7.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:CountryID\' is not allowed.", new XFunc(ft.nps.yno));

            CompiledRule R82_8;
            // Mirrors R82_4 for the legal organization's postcode.
            R82_8 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:PostcodeCode", new XFunc(ft.nps.ynr));
            R82_8.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID\' marked as not used in the given context.", new XFunc(ft.nps.yns));
            R82_8.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID\' marked as not used in the given context.", new XFunc(ft.nps.ynt));

            CompiledRule R82_9;
            // A tax registration, when present, must hold exactly one ID, and R82_10 then requires
            // that ID to carry @schemeID. Both checks are fatal.
            R82_9 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty/ram:SpecifiedTaxRegistration", new XFunc(ft.nps.ynu));
            R82_9.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ID\' must occur exactly 1 times.", new XFunc(ft.nps.ynv));

            CompiledRule R82_10;
            R82_10 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty/ram:SpecifiedTaxRegistration/ram:ID", new XFunc(ft.nps.ynw));
            R82_10.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@schemeID\' is required in this context.", new XFunc(ft.nps.ynx));

            CompiledRule R82_11;
            // For the ship-from URI channel, URIID must occur exactly once, while a CompleteNumber
            // beneath it draws only a warning in R82_12.
            R82_11 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty/ram:URIUniversalCommunication", new XFunc(ft.nps.yny));
            R82_11.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:URIID\' must occur exactly 1 times.", new XFunc(ft.nps.ynz));

            CompiledRule R82_12;
            R82_12 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty/ram:URIUniversalCommunication/ram:CompleteNumber", new XFunc(ft.nps.yoa));
            R82_12.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:CompleteNumber\' is marked as not used in the given context.", new XFunc(ft.nps.yob));
        }

        /// <summary>
        /// Continues the group with R82_13 to R82_22, covering the ship-from URIID and then the
        /// ship-to party and its contact channels.
        /// </summary>
        private void Pattern82_Part32()
        {
            CompiledRule R82_13;
            // The URIID's @schemeID is checked twice: first that it is present, then that its
            // value is allowed, with the let codeValue13 added just before.
            R82_13 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty/ram:URIUniversalCommunication/ram:URIID", new XFunc(ft.nps.yoc));
            R82_13.AddLet("codeValue13", new XFunc(ft.nps.yod));
            R82_13.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@schemeID\' is required in this context.", new XFunc(ft.nps.yoe));
            R82_13.AddCheck(false, "FX-CODE", "fatal", "Value of \'@schemeID\' is not allowed.", new XFunc(ft.nps.yof));

            CompiledRule R82_14;
            // Cardinality limits on the ship-to party itself allow each of the four child elements
            // zero or one time. For example, two RoleCode elements fail one fatal check while the
            // other three checks pass.
            R82_14 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty", new XFunc(ft.nps.yoi));
            R82_14.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ID\' may occur at maximum 1 times.", new XFunc(ft.nps.yoj));
            R82_14.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:RoleCode\' may occur at maximum 1 times.", new XFunc(ft.nps.yok));
            R82_14.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:URIUniversalCommunication\' may occur at maximum 1 times.", new XFunc(ft.nps.yol));
            R82_14.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:SpecifiedTaxRegistration\' may occur at maximum 1 times.", new XFunc(ft.nps.yom));

            CompiledRule R82_15;
            // For the email channel, URIID is required exactly once and CompleteNumber is flagged
            // as not used. A @schemeID on the URIID only draws a warning in R82_17.
            R82_15 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication", new XFunc(ft.nps.yon));
            R82_15.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:URIID\' must occur exactly 1 times.", new XFunc(ft.nps.yoo));

            CompiledRule R82_16;
            R82_16 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber", new XFunc(ft.nps.yop));
            R82_16.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:CompleteNumber\' is marked as not used in the given context.", new XFunc(ft.nps.yoq));

            CompiledRule R82_17;
            R82_17 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID", new XFunc(ft.nps.yor));
            R82_17.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", new XFunc(ft.nps.yos));

            CompiledRule R82_18;
            // Fax and telephone reverse the email pattern: CompleteNumber must occur exactly once,
            // and a URIID below them draws a not-used warning in R82_19 and R82_21.
            R82_18 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication", new XFunc(ft.nps.yot));
            R82_18.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CompleteNumber\' must occur exactly 1 times.", new XFunc(ft.nps.you));

            CompiledRule R82_19;
            R82_19 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication/ram:URIID", new XFunc(ft.nps.yov));
            R82_19.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:URIID\' is marked as not used in the given context.", new XFunc(ft.nps.yow));

            CompiledRule R82_20;
            // Same shape as the fax rules R82_18 and R82_19, applied to the telephone channel.
            R82_20 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication", new XFunc(ft.nps.yox));
            R82_20.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CompleteNumber\' must occur exactly 1 times.", new XFunc(ft.nps.yoy));

            CompiledRule R82_21;
            R82_21 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID", new XFunc(ft.nps.yoz));
            R82_21.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:URIID\' is marked as not used in the given context.", new XFunc(ft.nps.ypa));

            CompiledRule R82_22;
            // A ship-to Description is not rejected. It only triggers a not-used warning.
            R82_22 = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:Description", new XFunc(ft.nps.ypb));
            R82_22.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:Description\' is marked as not used in the given context.", new XFunc(ft.nps.ypc));
        }
        #endregion

    }
}
