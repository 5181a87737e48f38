/*
 * Registers validation rules for the ship-to and ultimate ship-to parties of each invoice line
 * item, all added to the one compiled pattern P82. Each rule pairs an absolute XPath context with
 * a compiled expression, then gets checks that carry an identifier, a severity, a message and
 * their own compiled expression. Some rules also get a named let, registered ahead of their
 * checks. Every compiled expression is fetched through a cached field on ft, which is filled from
 * ft.nps on first use and reused afterwards. Both methods only append to P82 and to that cache.
 */
using System;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Runtime.Versioning;
namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        /// <summary>
        /// Appends the ship-to tax registration and URI rules and the first ultimate ship-to rules
        /// to P82. The rules go in in call order, and each returned rule keeps the checks attached
        /// right after it.
        /// </summary>
        private void Pattern82_Part78()
        {
            // Each block re-reads P82 into a fresh local, so every rule in both methods lands in
            // the same pattern object.
            CompiledPattern pattern = P82;
            // The `??` pattern reads the cached field first and only assigns from ft.nps when it
            // is null. Repeated runs reuse the stored value, but a null source leaves the field
            // null and it is re-read each time.
            CompiledRule r395 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ShipToTradeParty/ram:SpecifiedTaxRegistration", ft.txp ?? (ft.txp = ft.nps.aaty));
            // The first AddCheck argument is false for occurrence, required-attribute and code
            // checks here. It is true only for the FX-NOT-USED warnings.
            r395.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", ft.txq ?? (ft.txq = ft.nps.aatz));
            CompiledPattern pattern2 = P82;
            CompiledRule r396 = pattern2.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ShipToTradeParty/ram:SpecifiedTaxRegistration/ram:ID", ft.txr ?? (ft.txr = ft.nps.aaua));
            // This rule's context is the ram:ID child of the tax registration matched by the
            // previous rule. The attribute check therefore runs per ID element, not per
            // registration.
            r396.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", ft.txs ?? (ft.txs = ft.nps.aaub));
            CompiledPattern pattern3 = P82;
            CompiledRule r397 = pattern3.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ShipToTradeParty/ram:URIUniversalCommunication", ft.txt ?? (ft.txt = ft.nps.aauc));
            r397.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIID' must occur exactly 1 times.", ft.txu ?? (ft.txu = ft.nps.aaud));
            CompiledPattern pattern4 = P82;
            CompiledRule r398 = pattern4.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ShipToTradeParty/ram:URIUniversalCommunication/ram:CompleteNumber", ft.txv ?? (ft.txv = ft.nps.aaue));
            // Not-used findings are raised with severity "warning". The occurrence, attribute and
            // code findings in this file use "fatal".
            r398.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CompleteNumber' is marked as not used in the given context.", ft.txw ?? (ft.txw = ft.nps.aauf));
            CompiledPattern pattern5 = P82;
            CompiledRule r399 = pattern5.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ShipToTradeParty/ram:URIUniversalCommunication/ram:URIID", ft.txx ?? (ft.txx = ft.nps.aaug));
            // The let is added to r399 before both of its checks. The same let-then-checks order
            // is kept for every rule in this file that has a let.
            r399.AddLet("codeValue13", ft.txy ?? (ft.txy = ft.nps.aauh));
            r399.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", ft.txz ?? (ft.txz = ft.nps.aaui));
            // A rule can hold several checks. Here the required-attribute check and the code check
            // both sit on the same URIID context, each with its own cached expression.
            r399.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", ft.tyc ?? (ft.tyc = ft.nps.aauj));
            CompiledPattern pattern6 = P82;
            // Starts the ultimate ship-to party rules, one path segment deeper than the ship-to
            // rules above.
            CompiledRule r400 = pattern6.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:UltimateShipToTradeParty", ft.tyd ?? (ft.tyd = ft.nps.aaum));
            // The four maximum-occurrence checks share one context and differ only in message and
            // expression field. Adding another child limit means another AddCheck on r400 with a
            // new cache field pair.
            r400.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' may occur at maximum 1 times.", ft.tye ?? (ft.tye = ft.nps.aaun));
            r400.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:RoleCode' may occur at maximum 1 times.", ft.tyf ?? (ft.tyf = ft.nps.aauo));
            r400.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIUniversalCommunication' may occur at maximum 1 times.", ft.tyg ?? (ft.tyg = ft.nps.aaup));
            r400.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:SpecifiedTaxRegistration' may occur at maximum 1 times.", ft.tyh ?? (ft.tyh = ft.nps.aauq));
            CompiledPattern pattern7 = P82;
            // The contact rules below descend through ram:DefinedTradeContact. Their contexts
            // therefore match only where a contact element exists under the ultimate ship-to
            // party.
            CompiledRule r401 = pattern7.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:UltimateShipToTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication", ft.tyi ?? (ft.tyi = ft.nps.aaur));
            r401.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIID' must occur exactly 1 times.", ft.tyj ?? (ft.tyj = ft.nps.aaus));
            CompiledPattern pattern8 = P82;
            CompiledRule r402 = pattern8.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:UltimateShipToTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber", ft.tyk ?? (ft.tyk = ft.nps.aaut));
            r402.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CompleteNumber' is marked as not used in the given context.", ft.tyl ?? (ft.tyl = ft.nps.aauu));
            CompiledPattern pattern9 = P82;
            CompiledRule r403 = pattern9.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:UltimateShipToTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID", ft.tym ?? (ft.tym = ft.nps.aauv));
            // Two not-used warnings appear under email communication: the CompleteNumber element
            // above, and the schemeID attribute on URIID here.
            r403.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", ft.tyn ?? (ft.tyn = ft.nps.aauw));
            CompiledPattern pattern10 = P82;
            CompiledRule r404 = pattern10.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:UltimateShipToTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication", ft.tyo ?? (ft.tyo = ft.nps.aaux));
            // Fax and telephone communications mirror each other. CompleteNumber must occur
            // exactly once, while URIID under them only draws a not-used warning.
            r404.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CompleteNumber' must occur exactly 1 times.", ft.typ ?? (ft.typ = ft.nps.aauy));
        }

        /// <summary>
        /// Continues P82 with the remaining ultimate ship-to rules for contact URIs, description,
        /// identifiers, postal address and legal organization.
        /// </summary>
        private void Pattern82_Part79()
        {
            CompiledPattern pattern = P82;
            // The cache field names continue the sequence from the previous method, so each
            // expression keeps a distinct field and no two rules share one by accident.
            CompiledRule r405 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:UltimateShipToTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication/ram:URIID", ft.tyq ?? (ft.tyq = ft.nps.aauz));
            r405.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:URIID' is marked as not used in the given context.", ft.tyr ?? (ft.tyr = ft.nps.aava));
            CompiledPattern pattern2 = P82;
            CompiledRule r406 = pattern2.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:UltimateShipToTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication", ft.tys ?? (ft.tys = ft.nps.aavb));
            r406.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CompleteNumber' must occur exactly 1 times.", ft.tyt ?? (ft.tyt = ft.nps.aavc));
            CompiledPattern pattern3 = P82;
            CompiledRule r407 = pattern3.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:UltimateShipToTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID", ft.tyu ?? (ft.tyu = ft.nps.aavd));
            r407.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:URIID' is marked as not used in the given context.", ft.tyv ?? (ft.tyv = ft.nps.aave));
            CompiledPattern pattern4 = P82;
            // Description gets no occurrence or code check, only a not-used warning when the
            // element is present.
            CompiledRule r408 = pattern4.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:UltimateShipToTradeParty/ram:Description", ft.tyw ?? (ft.tyw = ft.nps.aavf));
            r408.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:Description' is marked as not used in the given context.", ft.tyx ?? (ft.tyx = ft.nps.aavg));
            CompiledPattern pattern5 = P82;
            CompiledRule r409 = pattern5.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:UltimateShipToTradeParty/ram:GlobalID", ft.tyy ?? (ft.tyy = ft.nps.aavh));
            // Like r399, this rule binds a let first and then runs a required-attribute check
            // followed by a code-value check on schemeID.
            r409.AddLet("codeValue11", ft.tyz ?? (ft.tyz = ft.nps.aavi));
            r409.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", ft.tza ?? (ft.tza = ft.nps.aavj));
            r409.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", ft.tzd ?? (ft.tzd = ft.nps.aavk));
            CompiledPattern pattern6 = P82;
            // GlobalID above requires schemeID, whereas for ram:ID the same attribute is only
            // flagged as not used.
            CompiledRule r410 = pattern6.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:UltimateShipToTradeParty/ram:ID", ft.tze ?? (ft.tze = ft.nps.aavn));
            r410.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", ft.tzf ?? (ft.tzf = ft.nps.aavo));
            CompiledPattern pattern7 = P82;
            // A postal address rule combines an exact-once requirement for CountryID with an
            // at-most-once limit for CountrySubDivisionName in one context.
            CompiledRule r411 = pattern7.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:UltimateShipToTradeParty/ram:PostalTradeAddress", ft.tzg ?? (ft.tzg = ft.nps.aavp));
            r411.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", ft.tzh ?? (ft.tzh = ft.nps.aavq));
            r411.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", ft.tzi ?? (ft.tzi = ft.nps.aavr));
            CompiledPattern pattern8 = P82;
            CompiledRule r412 = pattern8.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:UltimateShipToTradeParty/ram:PostalTradeAddress/ram:CountryID", ft.tzj ?? (ft.tzj = ft.nps.aavs));
            // The CountryID rule has a let but no required-attribute check. Its single code check
            // is on the element value rather than on an attribute.
            r412.AddLet("codeValue10", ft.tzk ?? (ft.tzk = ft.nps.aavt));
            r412.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", ft.tzn ?? (ft.tzn = ft.nps.aavu));
            CompiledPattern pattern9 = P82;
            CompiledRule r413 = pattern9.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:UltimateShipToTradeParty/ram:PostalTradeAddress/ram:PostcodeCode", ft.tzo ?? (ft.tzo = ft.nps.aavx));
            // Two separate not-used checks are attached for PostcodeCode's listID and
            // listVersionID attributes, so each can be reported on its own.
            r413.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", ft.tzp ?? (ft.tzp = ft.nps.aavy));
            r413.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", ft.tzq ?? (ft.tzq = ft.nps.aavz));
            CompiledPattern pattern10 = P82;
            // The legal organization identifier gets a let and a code check on schemeID, but no
            // check that the attribute is present.
            CompiledRule r414 = pattern10.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:UltimateShipToTradeParty/ram:SpecifiedLegalOrganization/ram:ID", ft.tzr ?? (ft.tzr = ft.nps.aawa));
            r414.AddLet("codeValue12", ft.tzs ?? (ft.tzs = ft.nps.aawb));
            r414.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", ft.tzv ?? (ft.tzv = ft.nps.aawc));
        }
    }
}
