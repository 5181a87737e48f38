using System;
using Saxon.Api;
namespace AlviNia.Validation.Rules {
#pragma warning disable 1591
    
    internal partial class FX_EXTENDED : CompiledRuleSet {
        
        /// <summary>
        /// Registers the payee-side rules of pattern P82. Every context is an absolute path from
        /// rsm:CrossIndustryInvoice, so a rule fires only for elements at exactly that nesting.
        /// Similar elements elsewhere, such as the payer party, need their own rules.
        /// </summary>
        private void Pattern82_Part45() {

            {
                // Each braced block takes a fresh local p and r, so the same names can be reused
                // block after block without clashing. All rules are added to the single pattern
                // P82.
                CompiledPattern p = this.P82;
                // The rule context is this CountryID element under the payee's own postal address.
                // The CountryID under SpecifiedLegalOrganization has a separate rule below with
                // the same code list.
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:PostalTradeAddress/ram:CountryID", (ctx) => {
                    return SaxonXPathResult.Create((Saxon.Api.XdmItem)(ctx.AtomizedValue(0)), ctx);
                    ;
                });
                CompiledRule r0_p = r;
                // The code list name passed to getCodes must match a list known to the rule set.
                // The same list name is bound again under the legal organization address, so both
                // country fields accept the same values.
                r0_p.AddLet("codeValue10", (ctx) => {
                    return SaxonXPathResult.Create(getCodes("TEDCOUNTRY"), ctx);
                    ;
                });
                // Every fatal check in this file passes false as the first argument, and every
                // not-used warning passes true. Keep that pairing when adding checks of either
                // kind.
                r.AddCheck(false, "FX-CODE", "fatal", @"Value of 'ram:CountryID' is not allowed.", (context) => {
                    return (context.VarValue("0").AtomizedValue);
                    ;
                });
            }
            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:PostalTradeAddress/ram:PostcodeCode", (ctx) => {
                    return SaxonXPathResult.Create((Saxon.Api.XdmItem)(ctx.AtomizedValue(0)), ctx);
                    ;
                });
                CompiledRule r0_p = r;
                // The two not-used warnings share a context and an expression and differ only in
                // message text. Each one is reported under its own message when it fires.
                r.AddCheck(true, "FX-NOT-USED", "warning", @"Attribute @listID' marked as not used in the given context.", (context) => {
                    return (context.Value);
                    ;
                });
                r.AddCheck(true, "FX-NOT-USED", "warning", @"Attribute @listVersionID' marked as not used in the given context.", (context) => {
                    return (context.Value);
                    ;
                });
            }
            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:SpecifiedLegalOrganization/ram:ID", (ctx) => {
                    return SaxonXPathResult.Create((Saxon.Api.XdmItem)(ctx.AtomizedValue(0)), ctx);
                    ;
                });
                CompiledRule r0_p = r;
                // The code list here covers scheme identifiers of the legal organization ID, so
                // the message names '@schemeID' rather than the element value.
                r0_p.AddLet("codeValue12", (ctx) => {
                    return SaxonXPathResult.Create(getCodes("SpecifiedLegalOrganizationIdentification"), ctx);
                    ;
                });
                r.AddCheck(false, "FX-CODE", "fatal", @"Value of '@schemeID' is not allowed.", (context) => {
                    return (context.VarValue("0").AtomizedValue);
                    ;
                });
            }
            {
                CompiledPattern p = this.P82;
                // This context is the legal organization's address, not the payee's direct
                // address. Its occurrence checks apply only to addresses nested under
                // SpecifiedLegalOrganization.
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress", (ctx) => {
                    return SaxonXPathResult.Create((Saxon.Api.XdmItem)(ctx.AtomizedValue(0)), ctx);
                    ;
                });
                CompiledRule r0_p = r;
                // With bounds 1 and 1, an address with no CountryID fails, and so does an address
                // with two. Only a count of exactly one passes.
                r0_p.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:CountryID' must occur exactly 1 times.", (context) => {
                    // The predicate matches both the local name and the RAM namespace. A CountryID
                    // element in another namespace is not counted and cannot satisfy the minimum
                    // of 1.
                    return (FX_EXTENDED.occurs(context, node => node.NodeName.LocalName == "CountryID" && node.NodeName.Namespace == Namespaces.RAM, 1, 1));
                    ;
                });
                // The bounds 0 and 1 make the element optional. A count of 0 or 1 passes, and a
                // second CountrySubDivisionName is fatal.
                r.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", (context) => {
                    return (FX_EXTENDED.occurs(context, node => node.NodeName.LocalName == "CountrySubDivisionName" && node.NodeName.Namespace == Namespaces.RAM, 0, 1));
                    ;
                });
            }
            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:CountryID", (ctx) => {
                    return SaxonXPathResult.Create((Saxon.Api.XdmItem)(ctx.AtomizedValue(0)), ctx);
                    ;
                });
                CompiledRule r0_p = r;
                r0_p.AddLet("codeValue10", (ctx) => {
                    return SaxonXPathResult.Create(getCodes("TEDCOUNTRY"), ctx);
                    ;
                });
                r.AddCheck(false, "FX-CODE", "fatal", @"Value of 'ram:CountryID' is not allowed.", (context) => {
                    return (context.VarValue("0").AtomizedValue);
                    ;
                });
            }
            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:PostcodeCode", (ctx) => {
                    return SaxonXPathResult.Create((Saxon.Api.XdmItem)(ctx.AtomizedValue(0)), ctx);
                    ;
                });
                CompiledRule r0_p = r;
                r.AddCheck(true, "FX-NOT-USED", "warning", @"Attribute @listID' marked as not used in the given context.", (context) => {
                    return (context.Value);
                    ;
                });
                r.AddCheck(true, "FX-NOT-USED", "warning", @"Attribute @listVersionID' marked as not used in the given context.", (context) => {
                    return (context.Value);
                    ;
                });
            }
            {
                CompiledPattern p = this.P82;
                // A tax registration, when present, must hold exactly one ram:ID. The ID element's
                // own attribute is checked in the next rule.
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:SpecifiedTaxRegistration", (ctx) => {
                    return SaxonXPathResult.Create((Saxon.Api.XdmItem)(ctx.AtomizedValue(0)), ctx);
                    ;
                });
                CompiledRule r0_p = r;
                r0_p.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:ID' must occur exactly 1 times.", (context) => {
                    return (FX_EXTENDED.occurs(context, node => node.NodeName.LocalName == "ID" && node.NodeName.Namespace == Namespaces.RAM, 1, 1));
                    ;
                });
            }
            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:SpecifiedTaxRegistration/ram:ID", (ctx) => {
                    return SaxonXPathResult.Create((Saxon.Api.XdmItem)(ctx.AtomizedValue(0)), ctx);
                    ;
                });
                CompiledRule r0_p = r;
                // This check is fatal, so an ID without '@schemeID' fails validation. A
                // '@schemeID' that is present but empty is not covered by this message.
                r0_p.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", @"Attribute '@schemeID' is required in this context.", (context) => {
                    return (context.VarValue("0").Value);
                    ;
                });
            }
            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:URIUniversalCommunication", (ctx) => {
                    return SaxonXPathResult.Create((Saxon.Api.XdmItem)(ctx.AtomizedValue(0)), ctx);
                    ;
                });
                CompiledRule r0_p = r;
                // A URIUniversalCommunication block with no URIID, or with two of them, fails this
                // check.
                r0_p.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:URIID' must occur exactly 1 times.", (context) => {
                    return (FX_EXTENDED.occurs(context, node => node.NodeName.LocalName == "URIID" && node.NodeName.Namespace == Namespaces.RAM, 1, 1));
                    ;
                });
            }
            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:URIUniversalCommunication/ram:CompleteNumber", (ctx) => {
                    return SaxonXPathResult.Create((Saxon.Api.XdmItem)(ctx.AtomizedValue(0)), ctx);
                    ;
                });
                CompiledRule r0_p = r;
                // CompleteNumber is not rejected here. Its presence only produces a warning, and
                // validation continues.
                r0_p.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:CompleteNumber' is marked as not used in the given context.", (context) => {
                    return (context.Value);
                    ;
                });
            }
        }
        
        /// <summary>
        /// Registers the rest of the payee rules and the payer-side rules of the same pattern P82.
        /// It must run together with the other parts so that the pattern is complete.
        /// </summary>
        private void Pattern82_Part46() {

            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:URIUniversalCommunication/ram:URIID", (ctx) => {
                    return SaxonXPathResult.Create((Saxon.Api.XdmItem)(ctx.AtomizedValue(0)), ctx);
                    ;
                });
                CompiledRule r0_p = r;
                r0_p.AddLet("codeValue13", (ctx) => {
                    return SaxonXPathResult.Create(getCodes("UriScheme"), ctx);
                    ;
                });
                // Two separate fatal checks apply to the same URIID. One fires when '@schemeID' is
                // missing, the other when its value is outside the UriScheme list. This lets each
                // problem be reported under its own message.
                r.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", @"Attribute '@schemeID' is required in this context.", (context) => {
                    return (context.VarValue("0").Value);
                    ;
                });
                r.AddCheck(false, "FX-CODE", "fatal", @"Value of '@schemeID' is not allowed.", (context) => {
                    return (context.VarValue("0").AtomizedValue);
                    ;
                });
            }
            {
                CompiledPattern p = this.P82;
                // The payer party allows at most one each of ID, RoleCode,
                // URIUniversalCommunication and SpecifiedTaxRegistration, and requires exactly one
                // Name. A payer without a Name, or with two Names, is fatal.
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty", (ctx) => {
                    return SaxonXPathResult.Create((Saxon.Api.XdmItem)(ctx.AtomizedValue(0)), ctx);
                    ;
                });
                CompiledRule r0_p = r;
                // The bounds 0 and 1 make the ID optional. A second ram:ID child of
                // PayerTradeParty fails this check.
                r0_p.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:ID' may occur at maximum 1 times.", (context) => {
                    return (FX_EXTENDED.occurs(context, node => node.NodeName.LocalName == "ID" && node.NodeName.Namespace == Namespaces.RAM, 0, 1));
                    ;
                });
                r.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:Name' must occur exactly 1 times.", (context) => {
                    return (FX_EXTENDED.occurs(context, node => node.NodeName.LocalName == "Name" && node.NodeName.Namespace == Namespaces.RAM, 1, 1));
                    ;
                });
                r.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:RoleCode' may occur at maximum 1 times.", (context) => {
                    return (FX_EXTENDED.occurs(context, node => node.NodeName.LocalName == "RoleCode" && node.NodeName.Namespace == Namespaces.RAM, 0, 1));
                    ;
                });
                r.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:URIUniversalCommunication' may occur at maximum 1 times.", (context) => {
                    return (FX_EXTENDED.occurs(context, node => node.NodeName.LocalName == "URIUniversalCommunication" && node.NodeName.Namespace == Namespaces.RAM, 0, 1));
                    ;
                });
                r.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:SpecifiedTaxRegistration' may occur at maximum 1 times.", (context) => {
                    return (FX_EXTENDED.occurs(context, node => node.NodeName.LocalName == "SpecifiedTaxRegistration" && node.NodeName.Namespace == Namespaces.RAM, 0, 1));
                    ;
                });
            }
            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication", (ctx) => {
                    return SaxonXPathResult.Create((Saxon.Api.XdmItem)(ctx.AtomizedValue(0)), ctx);
                    ;
                });
                CompiledRule r0_p = r;
                // For the payer's e-mail channel, URIID is the required child. In the fax and
                // telephone channels below, CompleteNumber is required instead, and URIID there
                // only draws a warning.
                r0_p.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:URIID' must occur exactly 1 times.", (context) => {
                    return (FX_EXTENDED.occurs(context, node => node.NodeName.LocalName == "URIID" && node.NodeName.Namespace == Namespaces.RAM, 1, 1));
                    ;
                });
            }
            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber", (ctx) => {
                    return SaxonXPathResult.Create((Saxon.Api.XdmItem)(ctx.AtomizedValue(0)), ctx);
                    ;
                });
                CompiledRule r0_p = r;
                r0_p.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:CompleteNumber' is marked as not used in the given context.", (context) => {
                    return (context.Value);
                    ;
                });
            }
            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID", (ctx) => {
                    return SaxonXPathResult.Create((Saxon.Api.XdmItem)(ctx.AtomizedValue(0)), ctx);
                    ;
                });
                CompiledRule r0_p = r;
                // On the payer's e-mail URIID, '@schemeID' only draws a warning. On the payee's
                // URIID it is required and checked against a code list.
                r0_p.AddCheck(true, "FX-NOT-USED", "warning", @"Attribute @schemeID' marked as not used in the given context.", (context) => {
                    return (context.Value);
                    ;
                });
            }
            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication", (ctx) => {
                    return SaxonXPathResult.Create((Saxon.Api.XdmItem)(ctx.AtomizedValue(0)), ctx);
                    ;
                });
                CompiledRule r0_p = r;
                // A fax entry must carry exactly one CompleteNumber. Zero or two numbers are
                // fatal.
                r0_p.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:CompleteNumber' must occur exactly 1 times.", (context) => {
                    return (FX_EXTENDED.occurs(context, node => node.NodeName.LocalName == "CompleteNumber" && node.NodeName.Namespace == Namespaces.RAM, 1, 1));
                    ;
                });
            }
            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication/ram:URIID", (ctx) => {
                    return SaxonXPathResult.Create((Saxon.Api.XdmItem)(ctx.AtomizedValue(0)), ctx);
                    ;
                });
                CompiledRule r0_p = r;
                // URIID under a fax entry is reported but not rejected.
                r0_p.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:URIID' is marked as not used in the given context.", (context) => {
                    return (context.Value);
                    ;
                });
            }
            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication", (ctx) => {
                    return SaxonXPathResult.Create((Saxon.Api.XdmItem)(ctx.AtomizedValue(0)), ctx);
                    ;
                });
                CompiledRule r0_p = r;
                // The telephone entry follows the same rule as the fax entry: exactly one
                // CompleteNumber.
                r0_p.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:CompleteNumber' must occur exactly 1 times.", (context) => {
                    return (FX_EXTENDED.occurs(context, node => node.NodeName.LocalName == "CompleteNumber" && node.NodeName.Namespace == Namespaces.RAM, 1, 1));
                    ;
                });
            }
            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID", (ctx) => {
                    return SaxonXPathResult.Create((Saxon.Api.XdmItem)(ctx.AtomizedValue(0)), ctx);
                    ;
                });
                CompiledRule r0_p = r;
                r0_p.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:URIID' is marked as not used in the given context.", (context) => {
                    return (context.Value);
                    ;
                });
            }
            {
                CompiledPattern p = this.P82;
                CompiledRule r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:Description", (ctx) => {
                    return SaxonXPathResult.Create((Saxon.Api.XdmItem)(ctx.AtomizedValue(0)), ctx);
                    ;
                });
                CompiledRule r0_p = r;
                // A payer Description is accepted with a warning only, so invoices that carry it
                // still pass.
                r0_p.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:Description' is marked as not used in the given context.", (context) => {
                    return (context.Value);
                    ;
                });
            }
        }
    }
    #pragma warning restore 1591
}
