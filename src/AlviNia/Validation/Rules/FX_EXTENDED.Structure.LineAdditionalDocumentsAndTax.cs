/*
 * Registers validation rules for trade line items into the shared pattern P82 of the FX_EXTENDED
 * rule set. Each step reads this.P82, calls AddRule with an absolute element path and an XFunc
 * delegate from ft.nps, then attaches checks to the returned rule with AddCheck. Some rules also
 * get a named value through AddLet before their checks. FX-NOT-USED checks carry severity
 * "warning", while FX-OCCURS, FX-ATTR-REQUIRED and FX-CODE checks carry "fatal". Both methods
 * write only into P82, and their rules cover the line's ultimate ship-to party, its settlement's
 * referenced documents and its trade tax.
 */
namespace AlviNia.Validation.Rules {
    using System;
    
    
    internal partial class FX_EXTENDED : CompiledRuleSet {
        
        /// <summary>
        /// Adds ten rules to P82: six under the line delivery's UltimateShipToTradeParty, one on
        /// SpecifiedLineTradeSettlement, and three under its AdditionalReferencedDocument.
        /// </summary>
        private void Pattern82_Part80() {
            // Each rule re-reads the same field P82, so pattern1 through pattern10 all name one
            // pattern, and every AddRule call adds to it.
            CompiledPattern pattern1 = this.P82;
            // The path is split into string pieces at arbitrary points, so "SpecifiedLegalO" +
            // "rganization" joins into
            // ".../ram:SpecifiedLegalOrganization/ram:PostalTradeAddress". When editing a path,
            // keep the pieces joined exactly. The second argument is the delegate paired with this
            // rule.
            CompiledRule rule1 = pattern1.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem" +
                    "/ram:SpecifiedLineTradeDelivery/ram:UltimateShipToTradeParty/ram:SpecifiedLegalO" +
                    "rganization/ram:PostalTradeAddress", new XFunc(ft.nps.aawf));
            // In both methods, the first argument is true for every FX-NOT-USED warning and false
            // for every fatal check. Keep that pairing when adding checks.
            rule1.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:PostalTradeAddress\' is marked as not used in the given context.", new XFunc(ft.nps.aawg));
            CompiledPattern pattern2 = this.P82;
            CompiledRule rule2 = pattern2.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem" +
                    "/ram:SpecifiedLineTradeDelivery/ram:UltimateShipToTradeParty/ram:SpecifiedTaxReg" +
                    "istration", new XFunc(ft.nps.aawh));
            // The "ram:ID exactly once" check sits on the parent SpecifiedTaxRegistration, because
            // only the parent can see how many ID children it has. The next rule targets the ID
            // element itself to check its @schemeID attribute.
            rule2.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ID\' must occur exactly 1 times.", new XFunc(ft.nps.aawi));
            CompiledPattern pattern3 = this.P82;
            CompiledRule rule3 = pattern3.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem" +
                    "/ram:SpecifiedLineTradeDelivery/ram:UltimateShipToTradeParty/ram:SpecifiedTaxReg" +
                    "istration/ram:ID", new XFunc(ft.nps.aawj));
            rule3.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@schemeID\' is required in this context.", new XFunc(ft.nps.aawk));
            CompiledPattern pattern4 = this.P82;
            CompiledRule rule4 = pattern4.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem" +
                    "/ram:SpecifiedLineTradeDelivery/ram:UltimateShipToTradeParty/ram:URIUniversalCom" +
                    "munication", new XFunc(ft.nps.aawl));
            // As with the tax registration, the count of URIID children is checked on the
            // URIUniversalCommunication parent, and URIID gets its own rule further down.
            rule4.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:URIID\' must occur exactly 1 times.", new XFunc(ft.nps.aawm));
            CompiledPattern pattern5 = this.P82;
            CompiledRule rule5 = pattern5.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem" +
                    "/ram:SpecifiedLineTradeDelivery/ram:UltimateShipToTradeParty/ram:URIUniversalCom" +
                    "munication/ram:CompleteNumber", new XFunc(ft.nps.aawn));
            rule5.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:CompleteNumber\' is marked as not used in the given context.", new XFunc(ft.nps.aawo));
            CompiledPattern pattern6 = this.P82;
            CompiledRule rule6 = pattern6.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem" +
                    "/ram:SpecifiedLineTradeDelivery/ram:UltimateShipToTradeParty/ram:URIUniversalCom" +
                    "munication/ram:URIID", new XFunc(ft.nps.aawp));
            // letRule6 and checkRule6 are only assigned from rule6. The let "codeValue13" is added
            // before both of this rule's checks, keeping it ahead of them in the order the rule
            // receives its parts.
            CompiledRule letRule6 = rule6;
            letRule6.AddLet("codeValue13", new XFunc(ft.nps.aawq));
            CompiledRule checkRule6 = rule6;
            // This URIID carries two fatal checks, each with its own delegate (aawr, then aaws).
            // One check is for the presence of @schemeID and one is for the value of @schemeID, so
            // each gets its own message.
            checkRule6.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@schemeID\' is required in this context.", new XFunc(ft.nps.aawr));
            rule6.AddCheck(false, "FX-CODE", "fatal", "Value of \'@schemeID\' is not allowed.", new XFunc(ft.nps.aaws));
            CompiledPattern pattern7 = this.P82;
            CompiledRule rule7 = pattern7.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem" +
                    "/ram:SpecifiedLineTradeSettlement", new XFunc(ft.nps.aawv));
            // Per its message, this check limits InvoiceReferencedDocument to at most one within
            // each line's SpecifiedLineTradeSettlement.
            rule7.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:InvoiceReferencedDocument\' may occur at maximum 1 times.", new XFunc(ft.nps.aaww));
            CompiledPattern pattern8 = this.P82;
            CompiledRule rule8 = pattern8.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem" +
                    "/ram:SpecifiedLineTradeSettlement/ram:AdditionalReferencedDocument", new XFunc(ft.nps.aawx));
            // One rule carries two FX-OCCURS checks, for IssuerAssignedID and TypeCode, each with
            // its own delegate. Both children must occur exactly once under every
            // AdditionalReferencedDocument.
            CompiledRule checkRule8 = rule8;
            checkRule8.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:IssuerAssignedID\' must occur exactly 1 times.", new XFunc(ft.nps.aawy));
            checkRule8.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:TypeCode\' must occur exactly 1 times.", new XFunc(ft.nps.aawz));
            CompiledPattern pattern9 = this.P82;
            CompiledRule rule9 = pattern9.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem" +
                    "/ram:SpecifiedLineTradeSettlement/ram:AdditionalReferencedDocument/ram:Attachmen" +
                    "tBinaryObject", new XFunc(ft.nps.aaxa));
            // Both AttachmentBinaryObject here and FormattedIssueDateTime in the last rule only
            // produce warnings, so an invoice using them is reported but not failed by these
            // checks.
            rule9.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:AttachmentBinaryObject\' is marked as not used in the given context.", new XFunc(ft.nps.aaxb));
            CompiledPattern pattern10 = this.P82;
            CompiledRule rule10 = pattern10.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem" +
                    "/ram:SpecifiedLineTradeSettlement/ram:AdditionalReferencedDocument/ram:Formatted" +
                    "IssueDateTime", new XFunc(ft.nps.aaxc));
            rule10.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:FormattedIssueDateTime\' is marked as not used in the given context.", new XFunc(ft.nps.aaxd));
        }
        
        /// <summary>
        /// Adds ten more rules to P82. The first six target children of a line's
        /// AdditionalReferencedDocument, and the last four target ApplicableTradeTax and three of
        /// its children.
        /// </summary>
        private void Pattern82_Part81() {
            CompiledPattern pattern1 = this.P82;
            CompiledRule rule1 = pattern1.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem" +
                    "/ram:SpecifiedLineTradeSettlement/ram:AdditionalReferencedDocument/ram:IssuerAss" +
                    "ignedID", new XFunc(ft.nps.aaxe));
            // This rule's context is IssuerAssignedID itself, and its warning concerns that
            // element's @schemeID attribute. The element's own required count is checked on the
            // parent in Pattern82_Part80.
            rule1.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", new XFunc(ft.nps.aaxf));
            CompiledPattern pattern2 = this.P82;
            CompiledRule rule2 = pattern2.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem" +
                    "/ram:SpecifiedLineTradeSettlement/ram:AdditionalReferencedDocument/ram:LineID", new XFunc(ft.nps.aaxg));
            rule2.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:LineID\' is marked as not used in the given context.", new XFunc(ft.nps.aaxh));
            CompiledPattern pattern3 = this.P82;
            CompiledRule rule3 = pattern3.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem" +
                    "/ram:SpecifiedLineTradeSettlement/ram:AdditionalReferencedDocument/ram:Name", new XFunc(ft.nps.aaxi));
            rule3.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:Name\' is marked as not used in the given context.", new XFunc(ft.nps.aaxj));
            CompiledPattern pattern4 = this.P82;
            CompiledRule rule4 = pattern4.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem" +
                    "/ram:SpecifiedLineTradeSettlement/ram:AdditionalReferencedDocument/ram:Reference" +
                    "TypeCode", new XFunc(ft.nps.aaxk));
            CompiledRule letRule4 = rule4;
            // The let "codeValue20" is registered before the FX-CODE check on ReferenceTypeCode.
            // Here the check is added through the same letRule4 name that received the let.
            letRule4.AddLet("codeValue20", new XFunc(ft.nps.aaxl));
            letRule4.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:ReferenceTypeCode\' is not allowed.", new XFunc(ft.nps.aaxm));
            CompiledPattern pattern5 = this.P82;
            CompiledRule rule5 = pattern5.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem" +
                    "/ram:SpecifiedLineTradeSettlement/ram:AdditionalReferencedDocument/ram:TypeCode", new XFunc(ft.nps.aaxp));
            CompiledRule letRule5 = rule5;
            // TypeCode uses the let name "codeValue18", distinct from "codeValue20" above and
            // "codeValue13" in Pattern82_Part80. Each code-valued rule therefore has its own let
            // name.
            letRule5.AddLet("codeValue18", new XFunc(ft.nps.aaxq));
            letRule5.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:TypeCode\' is not allowed.", new XFunc(ft.nps.aaxr));
            CompiledPattern pattern6 = this.P82;
            CompiledRule rule6 = pattern6.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem" +
                    "/ram:SpecifiedLineTradeSettlement/ram:AdditionalReferencedDocument/ram:URIID", new XFunc(ft.nps.aaxu));
            // URIID inside an AdditionalReferencedDocument is only warned about, unlike URIID
            // under URIUniversalCommunication, which has fatal attribute and value checks.
            rule6.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:URIID\' is marked as not used in the given context.", new XFunc(ft.nps.aaxv));
            CompiledPattern pattern7 = this.P82;
            CompiledRule rule7 = pattern7.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem" +
                    "/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax", new XFunc(ft.nps.aaxw));
            // Per its message, this fatal check on ApplicableTradeTax allows CalculatedAmount at
            // most once per line tax entry. The rule that follows, on CalculatedAmount itself,
            // only warns about its @currencyID.
            rule7.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CalculatedAmount\' may occur at maximum 1 times.", new XFunc(ft.nps.aaxx));
            CompiledPattern pattern8 = this.P82;
            CompiledRule rule8 = pattern8.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem" +
                    "/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:AllowanceChargeBasis" +
                    "Amount", new XFunc(ft.nps.aaxy));
            // AllowanceChargeBasisAmount and BasisAmount under a line's ApplicableTradeTax are
            // both warning-level FX-NOT-USED checks.
            rule8.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:AllowanceChargeBasisAmount\' is marked as not used in the given context.", new XFunc(ft.nps.aaxz));
            CompiledPattern pattern9 = this.P82;
            CompiledRule rule9 = pattern9.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem" +
                    "/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:BasisAmount", new XFunc(ft.nps.aaya));
            rule9.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:BasisAmount\' is marked as not used in the given context.", new XFunc(ft.nps.aayb));
            CompiledPattern pattern10 = this.P82;
            CompiledRule rule10 = pattern10.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem" +
                    "/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:CalculatedAmount", new XFunc(ft.nps.aayc));
            // This is the last rule of the method. Its check concerns the @currencyID attribute of
            // CalculatedAmount, not the element, which the ApplicableTradeTax rule above already
            // caps at one occurrence.
            rule10.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID\' marked as not used in the given context.", new XFunc(ft.nps.aayd));
        }
    }
}
