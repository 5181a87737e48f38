/*
 * Registers part of one validation pattern's rules for Cross Industry Invoice line items. It
 * covers the receiving advice document referenced by a line's delivery and the line's ship-to
 * trade party. Both methods fetch the shared pattern P82 and append rules in sequence: AddRule
 * binds an absolute XPath context to a compiled function, then AddCheck and AddLet attach asserts
 * and variables to the rule just added. Each compiled function is wrapped in an XFunc the first
 * time it is needed and cached in a static field of ft, so later runs reuse the same delegate.
 * Not-used checks report as warnings, while occurrence, required-attribute and code checks report
 * as fatal.
 */
using System;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules {
    internal partial class FX_EXTENDED : CompiledRuleSet {
        
        #region Private methods
        /// <summary>
        /// Appends the rules for the four ReceivingAdviceReferencedDocument children and the first
        /// ShipToTradeParty rules to P82, ending with the contact's fax URIID. Pattern82_Part77
        /// adds the remaining ship-to party rules to the same pattern, so the rules from both
        /// methods end up in one shared list.
        /// </summary>
        private void Pattern82_Part76() {
            CompiledPattern pattern = this.P82;
            // The path is split into concatenated literals, but the context is one full absolute
            // path. On the first run the XFunc built from nps.aaru is stored in ft.tvk, and the ??
            // returns that cached delegate on every later run instead of allocating a new one.
            CompiledRule rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Included" +
                    "SupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ReceivingAdviceRefere" +
                    "ncedDocument/ram:Name", new XFunc(FX_EXTENDED.ft.tvk ?? (FX_EXTENDED.ft.tvk = new XFunc                    (FX_EXTENDED.ft.nps.aaru))));                             // Rule/@context
            // In this file the first argument is true for every FX-NOT-USED warning and false for
            // every fatal check. The check attaches to whatever rule currently holds, here the
            // Name rule added just above.
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:Name\' is marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.tvl ?? (FX_EXTENDED.ft.tvl = new XFunc                    (FX_EXTENDED.ft.nps.aarv))));             // Assert/@test
            // Reassigning rule changes where the following checks attach. A check moved above this
            // line would belong to the Name rule instead of ReferenceTypeCode.
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Included" +
                    "SupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ReceivingAdviceRefere" +
                    "ncedDocument/ram:ReferenceTypeCode", new XFunc(FX_EXTENDED.ft.tvm ?? (FX_EXTENDED.ft.tvm = new XFunc                    (FX_EXTENDED.ft.nps.aarw))));                             // Rule/@context
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:ReferenceTypeCode\' is marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.tvn ?? (FX_EXTENDED.ft.tvn = new XFunc                    (FX_EXTENDED.ft.nps.aarx))));             // Assert/@test
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Included" +
                    "SupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ReceivingAdviceRefere" +
                    "ncedDocument/ram:TypeCode", new XFunc(FX_EXTENDED.ft.tvo ?? (FX_EXTENDED.ft.tvo = new XFunc                    (FX_EXTENDED.ft.nps.aary))));                             // Rule/@context
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:TypeCode\' is marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.tvp ?? (FX_EXTENDED.ft.tvp = new XFunc                    (FX_EXTENDED.ft.nps.aarz))));             // Assert/@test
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Included" +
                    "SupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ReceivingAdviceRefere" +
                    "ncedDocument/ram:URIID", new XFunc(FX_EXTENDED.ft.tvq ?? (FX_EXTENDED.ft.tvq = new XFunc                    (FX_EXTENDED.ft.nps.aasa))));                             // Rule/@context
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:URIID\' is marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.tvr ?? (FX_EXTENDED.ft.tvr = new XFunc                    (FX_EXTENDED.ft.nps.aasb))));             // Assert/@test
            // This rule's context is the party element itself, because cardinality limits on its
            // children can only be tested from their parent. Its four checks each have their own
            // test function and message.
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Included" +
                    "SupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ShipToTradeParty", new XFunc(FX_EXTENDED.ft.tvs ?? (FX_EXTENDED.ft.tvs = new XFunc                    (FX_EXTENDED.ft.nps.aasc))));     // Rule/@context
            // The message gives the rule: a ShipToTradeParty with zero or one ram:ID children
            // passes, while one with two fails and yields a fatal FX-OCCURS result.
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ID\' may occur at maximum 1 times.", new XFunc(FX_EXTENDED.ft.tvt ?? (FX_EXTENDED.ft.tvt = new XFunc                    (FX_EXTENDED.ft.nps.aasd))));      // Assert/@test
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:RoleCode\' may occur at maximum 1 times.", new XFunc(FX_EXTENDED.ft.tvu ?? (FX_EXTENDED.ft.tvu = new XFunc                    (FX_EXTENDED.ft.nps.aase))));  // Assert/@test
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:URIUniversalCommunication\' may occur at maximum 1 times.", new XFunc(FX_EXTENDED.ft.tvv ?? (FX_EXTENDED.ft.tvv = new XFunc                    (FX_EXTENDED.ft.nps.aasf))));  // Assert/@test
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:SpecifiedTaxRegistration\' may occur at maximum 1 times.", new XFunc(FX_EXTENDED.ft.tvw ?? (FX_EXTENDED.ft.tvw = new XFunc                    (FX_EXTENDED.ft.nps.aasg))));  // Assert/@test
            // The context is the email communication element, so the test for its required URIID
            // child sits here. The rules for the child nodes follow separately.
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Included" +
                    "SupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ShipToTradeParty/ram" +
                    ":DefinedTradeContact/ram:EmailURIUniversalCommunication", new XFunc(FX_EXTENDED.ft.tvx ?? (FX_EXTENDED.ft.tvx = new XFunc                    (FX_EXTENDED.ft.nps.aash))));             // Rule/@context
            // Per the message, this is both a lower and an upper bound: an email communication
            // with no URIID fails, and so does one with two.
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:URIID\' must occur exactly 1 times.", new XFunc(FX_EXTENDED.ft.tvy ?? (FX_EXTENDED.ft.tvy = new XFunc                    (FX_EXTENDED.ft.nps.aasi))));      // Assert/@test
            // CompleteNumber is flagged as not used under email, the reverse of the fax and
            // telephone rules, where CompleteNumber is the required child.
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Included" +
                    "SupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ShipToTradeParty/ram" +
                    ":DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber", new XFunc(FX_EXTENDED.ft.tvz ?? (FX_EXTENDED.ft.tvz = new XFunc                    (FX_EXTENDED.ft.nps.aasj))));     // Rule/@context
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:CompleteNumber\' is marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.twa ?? (FX_EXTENDED.ft.twa = new XFunc                    (FX_EXTENDED.ft.nps.aask))));          // Assert/@test
            // The context matches the URIID element, but its only check concerns the schemeID
            // attribute on it. The element itself is allowed here, since the rule above requires
            // it.
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Included" +
                    "SupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ShipToTradeParty/ram" +
                    ":DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID", new XFunc(FX_EXTENDED.ft.twb ?? (FX_EXTENDED.ft.twb = new XFunc                    (FX_EXTENDED.ft.nps.aasl))));  // Rule/@context
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.twc ?? (FX_EXTENDED.ft.twc = new XFunc                    (FX_EXTENDED.ft.nps.aasm))));    // Assert/@test
            // The fax structure mirrors the email one with the roles swapped: CompleteNumber must
            // occur exactly once, and the URIID under fax is flagged as not used by the rule
            // below.
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Included" +
                    "SupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ShipToTradeParty/ram" +
                    ":DefinedTradeContact/ram:FaxUniversalCommunication", new XFunc(FX_EXTENDED.ft.twd ?? (FX_EXTENDED.ft.twd = new XFunc                    (FX_EXTENDED.ft.nps.aasn))));     // Rule/@context
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CompleteNumber\' must occur exactly 1 times.", new XFunc(FX_EXTENDED.ft.twe ?? (FX_EXTENDED.ft.twe = new XFunc                    (FX_EXTENDED.ft.nps.aaso))));      // Assert/@test
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Included" +
                    "SupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ShipToTradeParty/ram" +
                    ":DefinedTradeContact/ram:FaxUniversalCommunication/ram:URIID", new XFunc(FX_EXTENDED.ft.twf ?? (FX_EXTENDED.ft.twf = new XFunc                    (FX_EXTENDED.ft.nps.aasp))));   // Rule/@context
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:URIID\' is marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.twg ?? (FX_EXTENDED.ft.twg = new XFunc                    (FX_EXTENDED.ft.nps.aasq))));           // Assert/@test
        }
        
        /// <summary>
        /// Continues P82 with the ship-to party rules from telephone communication onward, then the
        /// party's own Description, GlobalID, ID, postal address and legal organization. Its cache
        /// fields run from ft.twh to ft.txo and are disjoint from those used by Pattern82_Part76,
        /// so neither method overwrites the other's cached delegates.
        /// </summary>
        private void Pattern82_Part77() {
            CompiledPattern pattern = this.P82;
            // Telephone follows the fax pattern: CompleteNumber is required exactly once and URIID
            // is flagged as not used.
            CompiledRule rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Included" +
                    "SupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ShipToTradeParty/ram" +
                    ":DefinedTradeContact/ram:TelephoneUniversalCommunication", new XFunc(FX_EXTENDED.ft.twh ?? (FX_EXTENDED.ft.twh = new XFunc                    (FX_EXTENDED.ft.nps.aasr))));     // Rule/@context
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CompleteNumber\' must occur exactly 1 times.", new XFunc(FX_EXTENDED.ft.twi ?? (FX_EXTENDED.ft.twi = new XFunc                    (FX_EXTENDED.ft.nps.aass))));      // Assert/@test
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Included" +
                    "SupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ShipToTradeParty/ram" +
                    ":DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID", new XFunc(FX_EXTENDED.ft.twj ?? (FX_EXTENDED.ft.twj = new XFunc                    (FX_EXTENDED.ft.nps.aast))));     // Rule/@context
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:URIID\' is marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.twk ?? (FX_EXTENDED.ft.twk = new XFunc                    (FX_EXTENDED.ft.nps.aasu))));           // Assert/@test
            // Description of the ship-to party is reported only as a warning, so its presence does
            // not make the document fail fatally.
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Included" +
                    "SupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ShipToTradeParty/ram" +
                    ":Description", new XFunc(FX_EXTENDED.ft.twl ?? (FX_EXTENDED.ft.twl = new XFunc                    (FX_EXTENDED.ft.nps.aasv))));     // Rule/@context
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:Description\' is marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.twm ?? (FX_EXTENDED.ft.twm = new XFunc                    (FX_EXTENDED.ft.nps.aasw))));     // Assert/@test
            // GlobalID is the first rule here that combines a variable with two fatal checks, one
            // for the presence of schemeID and one for its value.
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Included" +
                    "SupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ShipToTradeParty/ram" +
                    ":GlobalID", new XFunc(FX_EXTENDED.ft.twn ?? (FX_EXTENDED.ft.twn = new XFunc                    (FX_EXTENDED.ft.nps.aasx))));             // Rule/@context
            // Binds codeValue11 on this rule before its asserts are added. This follows
            // Schematron, where a rule's let is evaluated for the context node and is in scope for
            // that rule's asserts. The FX-CODE check below is the one registered after it.
            rule.AddLet("codeValue11", new XFunc(FX_EXTENDED.ft.twp ?? (FX_EXTENDED.ft.twp = new XFunc                    (FX_EXTENDED.ft.nps.aasy))));                    // Rule/Let
            // Presence and value are separate checks with separate test functions. For example, a
            // GlobalID without schemeID is reported by this FX-ATTR-REQUIRED check, whatever the
            // FX-CODE check below returns.
            rule.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@schemeID\' is required in this context.", new XFunc(FX_EXTENDED.ft.twq ?? (FX_EXTENDED.ft.twq = new XFunc                    (FX_EXTENDED.ft.nps.aasz))));  // Assert/@test
            rule.AddCheck(false, "FX-CODE", "fatal", "Value of \'@schemeID\' is not allowed.", new XFunc(FX_EXTENDED.ft.twt ?? (FX_EXTENDED.ft.twt = new XFunc                    (FX_EXTENDED.ft.nps.aata))));                // Assert/@test
            // Unlike GlobalID, the party's plain ID carries no required schemeID. Its schemeID
            // attribute is only flagged as not used.
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Included" +
                    "SupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ShipToTradeParty/ram" +
                    ":ID", new XFunc(FX_EXTENDED.ft.twu ?? (FX_EXTENDED.ft.twu = new XFunc                    (FX_EXTENDED.ft.nps.aatd))));             // Rule/@context
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.twv ?? (FX_EXTENDED.ft.twv = new XFunc                    (FX_EXTENDED.ft.nps.aate))));            // Assert/@test
            // The ship-to address requires CountryID exactly once and allows
            // CountrySubDivisionName at most once. For example, an address with one CountryID and
            // two subdivision names fails only the second check, giving one fatal result.
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Included" +
                    "SupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ShipToTradeParty/ram" +
                    ":PostalTradeAddress", new XFunc(FX_EXTENDED.ft.tww ?? (FX_EXTENDED.ft.tww = new XFunc                    (FX_EXTENDED.ft.nps.aatf))));     // Rule/@context
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CountryID\' must occur exactly 1 times.", new XFunc(FX_EXTENDED.ft.twx ?? (FX_EXTENDED.ft.twx = new XFunc                    (FX_EXTENDED.ft.nps.aatg))));   // Assert/@test
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CountrySubDivisionName\' may occur at maximum 1 times.", new XFunc(FX_EXTENDED.ft.twy ?? (FX_EXTENDED.ft.twy = new XFunc                    (FX_EXTENDED.ft.nps.aath))));  // Assert/@test
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Included" +
                    "SupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ShipToTradeParty/ram" +
                    ":PostalTradeAddress/ram:CountryID", new XFunc(FX_EXTENDED.ft.twz ?? (FX_EXTENDED.ft.twz = new XFunc                    (FX_EXTENDED.ft.nps.aati))));     // Rule/@context
            // codeValue10 is bound on the CountryID rule just as codeValue11 is on GlobalID, ahead
            // of the check that tests whether the country value is allowed.
            rule.AddLet("codeValue10", new XFunc(FX_EXTENDED.ft.txa ?? (FX_EXTENDED.ft.txa = new XFunc                    (FX_EXTENDED.ft.nps.aatj))));                    // Rule/Let
            rule.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:CountryID\' is not allowed.", new XFunc(FX_EXTENDED.ft.txd ?? (FX_EXTENDED.ft.txd = new XFunc                    (FX_EXTENDED.ft.nps.aatk))));           // Assert/@test
            // Two separate warnings are added so each of listID and listVersionID reports on its
            // own. A postcode carrying both attributes would produce two warnings from this one
            // rule.
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Included" +
                    "SupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ShipToTradeParty/ram" +
                    ":PostalTradeAddress/ram:PostcodeCode", new XFunc(FX_EXTENDED.ft.txe ?? (FX_EXTENDED.ft.txe = new XFunc                    (FX_EXTENDED.ft.nps.aatn))));     // Rule/@context
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID\' marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.txf ?? (FX_EXTENDED.ft.txf = new XFunc                    (FX_EXTENDED.ft.nps.aato))));     // Assert/@test
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID\' marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.txg ?? (FX_EXTENDED.ft.txg = new XFunc                    (FX_EXTENDED.ft.nps.aatp))));  // Assert/@test
            // The legal organization's ID is checked like GlobalID: codeValue12 is bound first,
            // then schemeID must be present, and then its value must be allowed.
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Included" +
                    "SupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ShipToTradeParty/ram" +
                    ":SpecifiedLegalOrganization/ram:ID", new XFunc(FX_EXTENDED.ft.txh ?? (FX_EXTENDED.ft.txh = new XFunc                    (FX_EXTENDED.ft.nps.aatq))));     // Rule/@context
            rule.AddLet("codeValue12", new XFunc(FX_EXTENDED.ft.txi ?? (FX_EXTENDED.ft.txi = new XFunc                    (FX_EXTENDED.ft.nps.aatr))));                    // Rule/Let
            rule.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@schemeID\' is required in this context.", new XFunc(FX_EXTENDED.ft.txj ?? (FX_EXTENDED.ft.txj = new XFunc                    (FX_EXTENDED.ft.nps.aats))));  // Assert/@test
            rule.AddCheck(false, "FX-CODE", "fatal", "Value of \'@schemeID\' is not allowed.", new XFunc(FX_EXTENDED.ft.txm ?? (FX_EXTENDED.ft.txm = new XFunc                    (FX_EXTENDED.ft.nps.aatt))));                // Assert/@test
            // Under the legal organization the whole PostalTradeAddress element is flagged as not
            // used. The ship-to party's own PostalTradeAddress instead gets the occurrence checks
            // above.
            rule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Included" +
                    "SupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ShipToTradeParty/ram" +
                    ":SpecifiedLegalOrganization/ram:PostalTradeAddress", new XFunc(FX_EXTENDED.ft.txn ?? (FX_EXTENDED.ft.txn = new XFunc                    (FX_EXTENDED.ft.nps.aatw))));  // Rule/@context
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:PostalTradeAddress\' is marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.txo ?? (FX_EXTENDED.ft.txo = new XFunc                    (FX_EXTENDED.ft.nps.aatx))));       // Assert/@test
        }
        #endregion Private methods
    }
}
