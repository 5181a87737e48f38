/*
 * Builds part of a rule table for validating a cross-industry invoice XML document. Each method
 * looks up the shared pattern P82, registers rules on it, each keyed by an XPath context string
 * with its own delegate, and attaches checks and named lets to each returned rule. Every check
 * carries a report flag, an identifier, a severity, a message and a delegate. The identifiers fall
 * into four groups: element counts (FX-OCCURS), required attributes (FX-ATTR-REQUIRED), allowed
 * values (FX-CODE) and elements or attributes marked as not used (FX-NOT-USED). Both methods only
 * add to P82, so it must already be assigned when either is called.
 */
using System;
using System.Xml.XPath;
using System.Xml.Schema;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        /// <summary>
        /// Pattern shared by every rule that the Pattern82_Part methods register. Each Part method
        /// adds its rules to this one instance, so it has to be assigned before any of them runs.
        /// </summary>
        /// <summary>
        /// Registers the rules for the invoicer party's legal-organization address, tax
        /// registration and URI communication, and for the payee party's header and contact email.
        /// Each context path is absolute from the document root.
        /// </summary>
        private void Pattern82_Part43()
        {
            // P96 and the other P-locals in both methods hold the same P82 reference, so every
            // rule below ends up in that single pattern rather than in separate ones.
            CompiledPattern P96 = P82;
            string context1 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress";
            // AddRule returns the rule it creates, and the checks below hang off that return
            // value. The delegate passed here belongs to the rule itself, while each check gets
            // its own delegate.
            CompiledRule rule1 = P96.AddRule(context1, new XFunc(ft.nps.zbv));
            CompiledRule target1 = rule1;
            // A false report flag goes with every fatal FX-OCCURS, FX-CODE and FX-ATTR-REQUIRED
            // check in both methods. A true flag goes with every warning-level FX-NOT-USED check.
            bool isReport1 = false;
            string checkId1 = "FX-OCCURS";
            string severity1 = "fatal";
            string message1 = "Element 'ram:CountryID' must occur exactly 1 times.";
            // target1 and rule1 are the same object, so these two checks attach to one address
            // rule whether called through the alias or the original.
            target1.AddCheck(isReport1, checkId1, severity1, message1, new XFunc(ft.nps.zbw));
            bool isReport2 = false;
            string checkId2 = "FX-OCCURS";
            string severity2 = "fatal";
            string message2 = "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.";
            // Two occurrence checks share one context. CountryID must appear exactly once, while
            // CountrySubDivisionName may be absent or appear once.
            rule1.AddCheck(isReport2, checkId2, severity2, message2, new XFunc(ft.nps.zbx));
            CompiledPattern P97 = P82;
            string context2 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:CountryID";
            // Registered separately from the address rule because its context ends at the
            // CountryID element itself, so its checks test that element's value rather than its
            // parent's children.
            CompiledRule rule2 = P97.AddRule(context2, new XFunc(ft.nps.zby));
            CompiledRule target2 = rule2;
            string letName1 = "codeValue10";
            // The let is added before the FX-CODE check on the same rule, so the name codeValue10
            // is already registered on the rule by the time the check is attached.
            target2.AddLet(letName1, new XFunc(ft.nps.zbz));
            bool isReport3 = false;
            string checkId3 = "FX-CODE";
            string severity3 = "fatal";
            string message3 = "Value of 'ram:CountryID' is not allowed.";
            // Fatal check on the CountryID value. Its message reports the element name, not the
            // offending value.
            rule2.AddCheck(isReport3, checkId3, severity3, message3, new XFunc(ft.nps.zca));
            CompiledPattern P98 = P82;
            string context3 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:PostcodeCode";
            CompiledRule rule3 = P98.AddRule(context3, new XFunc(ft.nps.zcd));
            CompiledRule target3 = rule3;
            // Both checks on PostcodeCode are warnings about attributes (listID, listVersionID)
            // rather than about the element. A postcode carrying either attribute can still pass
            // every fatal check here.
            bool isReport4 = true;
            string checkId4 = "FX-NOT-USED";
            string severity4 = "warning";
            string message4 = "Attribute @listID' marked as not used in the given context.";
            target3.AddCheck(isReport4, checkId4, severity4, message4, new XFunc(ft.nps.zce));
            bool isReport5 = true;
            string checkId5 = "FX-NOT-USED";
            string severity5 = "warning";
            string message5 = "Attribute @listVersionID' marked as not used in the given context.";
            rule3.AddCheck(isReport5, checkId5, severity5, message5, new XFunc(ft.nps.zcf));
            CompiledPattern P99 = P82;
            // The tax registration rule only checks that ram:ID occurs exactly once. The
            // requirement for a scheme attribute on that ID sits on the next, deeper context.
            string context4 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:SpecifiedTaxRegistration";
            CompiledRule rule4 = P99.AddRule(context4, new XFunc(ft.nps.zcg));
            bool isReport6 = false;
            string checkId6 = "FX-OCCURS";
            string severity6 = "fatal";
            string message6 = "Element 'ram:ID' must occur exactly 1 times.";
            rule4.AddCheck(isReport6, checkId6, severity6, message6, new XFunc(ft.nps.zch));
            CompiledPattern P100 = P82;
            // The context ends at ram:ID, so the FX-ATTR-REQUIRED check is tied to each tax
            // registration ID, not to its SpecifiedTaxRegistration parent.
            string context5 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:SpecifiedTaxRegistration/ram:ID";
            CompiledRule rule5 = P100.AddRule(context5, new XFunc(ft.nps.zci));
            bool isReport7 = false;
            string checkId7 = "FX-ATTR-REQUIRED";
            string severity7 = "fatal";
            string message7 = "Attribute '@schemeID' is required in this context.";
            rule5.AddCheck(isReport7, checkId7, severity7, message7, new XFunc(ft.nps.zcj));
            CompiledPattern P101 = P82;
            // Rules for the invoicer's URI communication. The parent context requires exactly one
            // URIID, and the child contexts below restrict what may sit beside it.
            string context6 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:URIUniversalCommunication";
            CompiledRule rule6 = P101.AddRule(context6, new XFunc(ft.nps.zck));
            bool isReport8 = false;
            string checkId8 = "FX-OCCURS";
            string severity8 = "fatal";
            string message8 = "Element 'ram:URIID' must occur exactly 1 times.";
            rule6.AddCheck(isReport8, checkId8, severity8, message8, new XFunc(ft.nps.zcl));
            CompiledPattern P102 = P82;
            // CompleteNumber under URI communication only triggers a warning, so a document that
            // uses it is still not rejected by this rule.
            string context7 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:URIUniversalCommunication/ram:CompleteNumber";
            CompiledRule rule7 = P102.AddRule(context7, new XFunc(ft.nps.zcm));
            bool isReport9 = true;
            string checkId9 = "FX-NOT-USED";
            string severity9 = "warning";
            string message9 = "Element 'ram:CompleteNumber' is marked as not used in the given context.";
            rule7.AddCheck(isReport9, checkId9, severity9, message9, new XFunc(ft.nps.zcn));
            CompiledPattern P103 = P82;
            string context8 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoicerTradeParty/ram:URIUniversalCommunication/ram:URIID";
            // One URIID rule holds a let and two fatal checks: one that schemeID is present and
            // one that its value is allowed.
            CompiledRule rule8 = P103.AddRule(context8, new XFunc(ft.nps.zco));
            CompiledRule target4 = rule8;
            string letName2 = "codeValue13";
            // The let named codeValue13 is bound on the URIID rule ahead of both checks, matching
            // the order used for CountryID and GlobalID.
            target4.AddLet(letName2, new XFunc(ft.nps.zcp));
            CompiledRule target5 = rule8;
            bool isReport10 = false;
            string checkId10 = "FX-ATTR-REQUIRED";
            string severity10 = "fatal";
            string message10 = "Attribute '@schemeID' is required in this context.";
            // The presence check and the value check on schemeID are separate checks with separate
            // delegates, so each reports on its own under its own identifier.
            target5.AddCheck(isReport10, checkId10, severity10, message10, new XFunc(ft.nps.zcq));
            bool isReport11 = false;
            string checkId11 = "FX-CODE";
            string severity11 = "fatal";
            string message11 = "Value of '@schemeID' is not allowed.";
            rule8.AddCheck(isReport11, checkId11, severity11, message11, new XFunc(ft.nps.zcr));
            CompiledPattern P104 = P82;
            // The payee party rule collects five occurrence checks on one context. Only ram:Name
            // is mandatory (exactly 1); ID, RoleCode, URIUniversalCommunication and
            // SpecifiedTaxRegistration are capped at one but may be missing.
            string context9 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty";
            CompiledRule rule9 = P104.AddRule(context9, new XFunc(ft.nps.zcu));
            CompiledRule target6 = rule9;
            bool isReport12 = false;
            string checkId12 = "FX-OCCURS";
            string severity12 = "fatal";
            string message12 = "Element 'ram:ID' may occur at maximum 1 times.";
            // target6 through target9 and rule9 are one object, so all five checks below attach to
            // the same payee rule in the order they are called.
            target6.AddCheck(isReport12, checkId12, severity12, message12, new XFunc(ft.nps.zcv));
            CompiledRule target7 = rule9;
            bool isReport13 = false;
            string checkId13 = "FX-OCCURS";
            string severity13 = "fatal";
            string message13 = "Element 'ram:Name' must occur exactly 1 times.";
            target7.AddCheck(isReport13, checkId13, severity13, message13, new XFunc(ft.nps.zcw));
            CompiledRule target8 = rule9;
            bool isReport14 = false;
            string checkId14 = "FX-OCCURS";
            string severity14 = "fatal";
            string message14 = "Element 'ram:RoleCode' may occur at maximum 1 times.";
            target8.AddCheck(isReport14, checkId14, severity14, message14, new XFunc(ft.nps.zcx));
            CompiledRule target9 = rule9;
            bool isReport15 = false;
            string checkId15 = "FX-OCCURS";
            string severity15 = "fatal";
            string message15 = "Element 'ram:URIUniversalCommunication' may occur at maximum 1 times.";
            target9.AddCheck(isReport15, checkId15, severity15, message15, new XFunc(ft.nps.zcy));
            bool isReport16 = false;
            string checkId16 = "FX-OCCURS";
            string severity16 = "fatal";
            string message16 = "Element 'ram:SpecifiedTaxRegistration' may occur at maximum 1 times.";
            // The last of the five payee checks is called on rule9 directly instead of through an
            // alias, with the same effect as the aliased calls above.
            rule9.AddCheck(isReport16, checkId16, severity16, message16, new XFunc(ft.nps.zcz));
            CompiledPattern P105 = P82;
            // The payee contact's email rule requires exactly one URIID. Its CompleteNumber and
            // schemeID are handled as not-used warnings at the start of Part44.
            string context10 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication";
            CompiledRule rule10 = P105.AddRule(context10, new XFunc(ft.nps.zda));
            bool isReport17 = false;
            string checkId17 = "FX-OCCURS";
            string severity17 = "fatal";
            string message17 = "Element 'ram:URIID' must occur exactly 1 times.";
            rule10.AddCheck(isReport17, checkId17, severity17, message17, new XFunc(ft.nps.zdb));
        }

        /// <summary>
        /// Registers the remaining payee rules on P82: the contact's email, fax and telephone
        /// children, the party description, the global and plain identifiers, and the postal
        /// address occurrence checks.
        /// </summary>
        private void Pattern82_Part44()
        {
            // Child of the email context closed at the end of Part43. A CompleteNumber under
            // EmailURIUniversalCommunication draws a warning, not a fatal error.
            CompiledPattern P106 = P82;
            string context1 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber";
            CompiledRule rule1 = P106.AddRule(context1, new XFunc(ft.nps.zdc));
            bool isReport1 = true;
            string checkId1 = "FX-NOT-USED";
            string severity1 = "warning";
            string message1 = "Element 'ram:CompleteNumber' is marked as not used in the given context.";
            rule1.AddCheck(isReport1, checkId1, severity1, message1, new XFunc(ft.nps.zdd));
            CompiledPattern P107 = P82;
            // Within the payee's email address, URIID is mandatory through the parent rule, but
            // its schemeID attribute is reported as not used, the reverse of the invoicer's URIID,
            // where schemeID is required.
            string context2 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID";
            CompiledRule rule2 = P107.AddRule(context2, new XFunc(ft.nps.zde));
            bool isReport2 = true;
            string checkId2 = "FX-NOT-USED";
            string severity2 = "warning";
            string message2 = "Attribute @schemeID' marked as not used in the given context.";
            rule2.AddCheck(isReport2, checkId2, severity2, message2, new XFunc(ft.nps.zdf));
            CompiledPattern P108 = P82;
            // Fax and telephone follow the same shape. The parent requires exactly one
            // CompleteNumber, and a URIID child is flagged as not used.
            string context3 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication";
            CompiledRule rule3 = P108.AddRule(context3, new XFunc(ft.nps.zdg));
            bool isReport3 = false;
            string checkId3 = "FX-OCCURS";
            string severity3 = "fatal";
            string message3 = "Element 'ram:CompleteNumber' must occur exactly 1 times.";
            // Fatal when the fax entry lacks CompleteNumber or repeats it; the telephone rule
            // below carries the same message under its own context.
            rule3.AddCheck(isReport3, checkId3, severity3, message3, new XFunc(ft.nps.zdh));
            CompiledPattern P109 = P82;
            // URIID under fax is a warning-level report; in the email context above, URIID is
            // required instead.
            string context4 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication/ram:URIID";
            CompiledRule rule4 = P109.AddRule(context4, new XFunc(ft.nps.zdi));
            bool isReport4 = true;
            string checkId4 = "FX-NOT-USED";
            string severity4 = "warning";
            string message4 = "Element 'ram:URIID' is marked as not used in the given context.";
            rule4.AddCheck(isReport4, checkId4, severity4, message4, new XFunc(ft.nps.zdj));
            CompiledPattern P110 = P82;
            string context5 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication";
            CompiledRule rule5 = P110.AddRule(context5, new XFunc(ft.nps.zdk));
            bool isReport5 = false;
            string checkId5 = "FX-OCCURS";
            string severity5 = "fatal";
            string message5 = "Element 'ram:CompleteNumber' must occur exactly 1 times.";
            rule5.AddCheck(isReport5, checkId5, severity5, message5, new XFunc(ft.nps.zdl));
            CompiledPattern P111 = P82;
            string context6 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID";
            CompiledRule rule6 = P111.AddRule(context6, new XFunc(ft.nps.zdm));
            bool isReport6 = true;
            string checkId6 = "FX-NOT-USED";
            string severity6 = "warning";
            string message6 = "Element 'ram:URIID' is marked as not used in the given context.";
            rule6.AddCheck(isReport6, checkId6, severity6, message6, new XFunc(ft.nps.zdn));
            CompiledPattern P112 = P82;
            // Payee description is marked as not used. The check is a warning, so a description
            // does not by itself fail validation.
            string context7 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:Description";
            CompiledRule rule7 = P112.AddRule(context7, new XFunc(ft.nps.zdo));
            bool isReport7 = true;
            string checkId7 = "FX-NOT-USED";
            string severity7 = "warning";
            string message7 = "Element 'ram:Description' is marked as not used in the given context.";
            rule7.AddCheck(isReport7, checkId7, severity7, message7, new XFunc(ft.nps.zdp));
            CompiledPattern P113 = P82;
            // GlobalID follows the same let-then-two-checks order as the invoicer's URIID:
            // codeValue11 is bound first, then presence of schemeID, then its allowed value.
            string context8 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:GlobalID";
            CompiledRule rule8 = P113.AddRule(context8, new XFunc(ft.nps.zdq));
            CompiledRule target1 = rule8;
            string letName1 = "codeValue11";
            // codeValue11 is distinct from codeValue10 and codeValue13, so each of the three
            // code-list rules registers its own name.
            target1.AddLet(letName1, new XFunc(ft.nps.zdr));
            CompiledRule target2 = rule8;
            bool isReport8 = false;
            string checkId8 = "FX-ATTR-REQUIRED";
            string severity8 = "fatal";
            string message8 = "Attribute '@schemeID' is required in this context.";
            target2.AddCheck(isReport8, checkId8, severity8, message8, new XFunc(ft.nps.zds));
            bool isReport9 = false;
            string checkId9 = "FX-CODE";
            string severity9 = "fatal";
            string message9 = "Value of '@schemeID' is not allowed.";
            // Fatal value check on GlobalID's schemeID, attached after the presence check on the
            // same rule.
            rule8.AddCheck(isReport9, checkId9, severity9, message9, new XFunc(ft.nps.zdt));
            CompiledPattern P114 = P82;
            // Unlike GlobalID, the plain payee ID gets a warning when it carries schemeID, so the
            // two identifier kinds are treated in opposite ways for that attribute.
            string context9 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:ID";
            CompiledRule rule9 = P114.AddRule(context9, new XFunc(ft.nps.zdw));
            bool isReport10 = true;
            string checkId10 = "FX-NOT-USED";
            string severity10 = "warning";
            string message10 = "Attribute @schemeID' marked as not used in the given context.";
            rule9.AddCheck(isReport10, checkId10, severity10, message10, new XFunc(ft.nps.zdx));
            CompiledPattern P115 = P82;
            // Payee postal address repeats the invoicer address's occurrence rules: CountryID
            // exactly once, CountrySubDivisionName at most once. Only these two checks attach to
            // it here.
            string context10 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:PostalTradeAddress";
            CompiledRule rule10 = P115.AddRule(context10, new XFunc(ft.nps.zdy));
            CompiledRule target3 = rule10;
            bool isReport11 = false;
            string checkId11 = "FX-OCCURS";
            string severity11 = "fatal";
            string message11 = "Element 'ram:CountryID' must occur exactly 1 times.";
            target3.AddCheck(isReport11, checkId11, severity11, message11, new XFunc(ft.nps.zdz));
            bool isReport12 = false;
            string checkId12 = "FX-OCCURS";
            string severity12 = "fatal";
            string message12 = "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.";
            // Closing check of this method. Both address checks go on the same rule10, once
            // through the target3 alias and once directly.
            rule10.AddCheck(isReport12, checkId12, severity12, message12, new XFunc(ft.nps.zea));
        }
    }
}
