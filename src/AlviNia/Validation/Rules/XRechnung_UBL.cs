/*
 * Builds the validation rule set for UBL invoices and credit notes. The constructor sets the
 * title, binds namespace prefixes, registers named globals and then defines the patterns in a
 * fixed order. Each pattern holds rules. Each rule pairs a context path with an XFunc delegate and
 * carries checks, and each check has an identifier, the severity "fatal", a message and its own
 * delegate. The pattern fields are shared between each DefinePattern method and its Part methods,
 * so a field must be assigned before the parts that add rules through it run.
 */
using System.Xml.Serialization;
using System.Linq;
using System.Windows;

namespace AlviNia.Validation.Rules
{
    internal partial class XRechnung_UBL : CompiledRuleSet
    {
        #region Declarations

        /// <summary>
        /// Each field receives the pattern returned by AddPattern. The Part methods call AddRule on
        /// these fields, so they depend on their DefinePattern method having run first.
        /// </summary>
        private CompiledPattern P1;
        private CompiledPattern P2;
        private CompiledPattern P3;
        private CompiledPattern P4;
        private CompiledPattern P5;

        #endregion Declarations

        #region Initialization

        public XRechnung_UBL()
        {
            Title = "XRechnung_UBL";
            
            // The prefixes used by the rule context paths below are registered here, before any
            // pattern is defined.
            this.Namespaces["cbc"] = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
            this.Namespaces["cac"] = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
            this.Namespaces["ext"] = "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2";
            // "ubl" and "ubl-invoice" map to the same URI, so either prefix selects the same
            // Invoice elements. Likewise, "cn" and "ubl-creditnote" share the CreditNote URI.
            this.Namespaces["ubl"] = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";
            this.Namespaces["cn"] = "urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2";
            this.Namespaces["ubl-invoice"] = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";
            this.Namespaces["ubl-creditnote"] = "urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2";
            this.Namespaces["xs"] = "http://www.w3.org/2001/XMLSchema";
            // "xr" and "u" are bound to short plain names rather than URNs. A prefixed name
            // resolves only if its namespace matches these strings exactly.
            this.Namespaces["xr"] = "xrechnung";
            this.Namespaces["u"] = "utils";
        
            // Globals are registered before any pattern, so all of them already exist when the
            // first rule is added.
            DefineGlobals();
            DefinePattern1();
            DefinePattern2();
            DefinePattern3();
            DefinePattern4();
            DefinePattern5();
        }

        /// <summary>
        /// Each global name is bound to an XFunc delegate, which supplies the value; nothing is
        /// computed here. Names such as "XR-CIUS-ID" contain hyphens, so they act as lookup keys,
        /// not C# identifiers.
        /// </summary>
        private void DefineGlobals()
        {
            this.AddGlobal("profile", new XFunc(fv.ahvf.aihf));
            this.AddGlobal("supplierCountry", new XFunc(fv.ahvf.aihg));
            this.AddGlobal("customerCountry", new XFunc(fv.ahvf.aihp));
            this.AddGlobal("supplierCountryIsDE", new XFunc(fv.ahvf.aihu));
            this.AddGlobal("customerCountryIsDE", new XFunc(fv.ahvf.aihv));
            this.AddGlobal("documentCurrencyCode", new XFunc(fv.ahvf.aihw));
            this.AddGlobal("slackValue", new XFunc(fv.ahvf.aihx));
            this.AddGlobal("isGreekSender", new XFunc(fv.ahvf.aihy));
            this.AddGlobal("isGreekReceiver", new XFunc(fv.ahvf.aihz));
            this.AddGlobal("isGreekSenderandReceiver", new XFunc(fv.ahvf.aiia));
            this.AddGlobal("accountingSupplierCountry", new XFunc(fv.ahvf.aiib));
            this.AddGlobal("XR-MAJOR-MINOR-VERSION", new XFunc(fv.ahvf.aiig));
            this.AddGlobal("CVD-MAJOR-MINOR-VERSION", new XFunc(fv.ahvf.aiih));
            this.AddGlobal("XR-CIUS-ID", new XFunc(fv.ahvf.aiii));
            this.AddGlobal("XR-EXTENSION-ID", new XFunc(fv.ahvf.aiij));
            this.AddGlobal("XR-CVD-ID", new XFunc(fv.ahvf.aiik));
            // The regex and code-list globals get their patterns and lists from the delegates, so
            // changing a pattern or list means changing the delegate, not this registration.
            this.AddGlobal("XR-SKONTO-REGEX", new XFunc(fv.ahvf.aiil));
            this.AddGlobal("XR-EMAIL-REGEX", new XFunc(fv.ahvf.aiim));
            this.AddGlobal("XR-TELEPHONE-REGEX", new XFunc(fv.ahvf.aiin));
            this.AddGlobal("XR-URL-REGEX", new XFunc(fv.ahvf.aiio));
            this.AddGlobal("XR-IBAN-REGEX", new XFunc(fv.ahvf.aiip));
            this.AddGlobal("DIGA-CODES", new XFunc(fv.ahvf.aiiq));
            this.AddGlobal("ISO-6523-ICD-CODES", new XFunc(fv.ahvf.aiir));
            this.AddGlobal("ISO-6523-ICD-EXT-CODES", new XFunc(fv.ahvf.aiis));
            this.AddGlobal("CEF-EAS-CODES", new XFunc(fv.ahvf.aiit));
            this.AddGlobal("CEF-EAS-EXT-CODES", new XFunc(fv.ahvf.aiiu));
            this.AddGlobal("CVD-CODE", new XFunc(fv.ahvf.aiiv));
            this.AddGlobal("UNTDID-7143-CODES", new XFunc(fv.ahvf.aiiw));
            this.AddGlobal("UNTDID-7143-CVD-CODES", new XFunc(fv.ahvf.aiix));
            this.AddGlobal("CVD-VEHICLE-CATEGORY", new XFunc(fv.ahvf.aiiy));
            this.AddGlobal("CVA-CODES", new XFunc(fv.ahvf.aiiz));
            this.AddGlobal("isExtension", new XFunc(fv.ahvf.aija));
            this.AddGlobal("isCVD", new XFunc(fv.ahvf.aijd));
        
        }

        private void DefinePattern1()
        {
            P1 = AddPattern("peppol-ubl-pattern-1");
            Pattern1_Part1();
        }
        private void Pattern1_Part1()
        {
            // Selects every element with no child elements whose whitespace-normalized string
            // value is empty. For example, both <cbc:Note/> and <cbc:Note>   </cbc:Note> match. An
            // element with attributes but no content also matches, because attributes are not part
            // of the string value.
            var P1Rule1 = P1.AddRule("//*[not(*) and not(normalize-space())]", new XFunc(fv.ahvf.aije));
            // The identifier also appears in brackets at the start of the message text, so both
            // must be changed together.
            P1Rule1.AddCheck(false, "PEPPOL-EN16931-R008", "fatal", "[PEPPOL-EN16931-R008]-Document MUST not contain empty elements.", new XFunc(fv.ahvf.aijg));
        }
        private void DefinePattern2()
        {
            P2 = AddPattern("peppol-ubl-pattern-2");

            Pattern2_Part1();
            Pattern2_Part2();
        }
        private void Pattern2_Part1()
        {
            // The context is the root element of either document type. All four checks below
            // attach to this one rule and are evaluated against that same root node.
            var P2Rule1 = P2.AddRule("ubl-creditnote:CreditNote | ubl-invoice:Invoice", new XFunc(fv.ahvf.aiji));
            P2Rule1.AddCheck(false, "PEPPOL-EN16931-R001", "fatal", "[PEPPOL-EN16931-R001]-Business process MUST be provided.", new XFunc(fv.ahvf.aijj));
            P2Rule1.AddCheck(false, "PEPPOL-EN16931-R053", "fatal", "[PEPPOL-EN16931-R053]-Only one tax total with tax subtotals MUST be provided.", new XFunc(fv.ahvf.aijk));
            P2Rule1.AddCheck(false, "PEPPOL-EN16931-R054", "fatal", "[PEPPOL-EN16931-R054]-Only one tax total without tax subtotals MUST be provided when tax currency code is provided.", new XFunc(fv.ahvf.aijm));
            P2Rule1.AddCheck(false, "PEPPOL-EN16931-R055", "fatal", "[PEPPOL-EN16931-R055]-Invoice total VAT amount and Invoice total VAT amount in accounting currency MUST have the same operational sign", new XFunc(fv.ahvf.aijo));
            // Unlike the pattern-1 context, this path has no leading "//".
            var P2Rule2 = P2.AddRule("cbc:TaxCurrencyCode", new XFunc(fv.ahvf.aijt));
            P2Rule2.AddCheck(false, "PEPPOL-EN16931-R005", "fatal", "[PEPPOL-EN16931-R005]-VAT accounting currency code MUST be different from invoice currency code when provided.", new XFunc(fv.ahvf.aiju));
            var P2Rule3 = P2.AddRule("cac:AccountingCustomerParty/cac:Party", new XFunc(fv.ahvf.aijv));
            P2Rule3.AddCheck(false, "PEPPOL-EN16931-R010", "fatal", "[PEPPOL-EN16931-R010]-Buyer electronic address MUST be provided", new XFunc(fv.ahvf.aijw));
            var P2Rule4 = P2.AddRule("cac:AccountingSupplierParty/cac:Party", new XFunc(fv.ahvf.aijx));
            P2Rule4.AddCheck(false, "PEPPOL-EN16931-R020", "fatal", "[PEPPOL-EN16931-R020]-Seller electronic address MUST be provided", new XFunc(fv.ahvf.aijy));
            // The four union branches cover allowances and charges at invoice header, invoice
            // line, credit note header and credit note line level. The rule selects those with a
            // percentage but no base amount. For example, an AllowanceCharge with
            // MultiplierFactorNumeric 10 and no BaseAmount is selected.
            var P2Rule5 = P2.AddRule("ubl-invoice:Invoice/cac:AllowanceCharge[cbc:MultiplierFactorNumeric and not(cbc:BaseAmount)] | ubl-invoice:Invoice/cac:InvoiceLine/cac:AllowanceCharge[cbc:MultiplierFactorNumeric and not(cbc:BaseAmount)] | ubl-creditnote:CreditNote/cac:AllowanceCharge[cbc:MultiplierFactorNumeric and not(cbc:BaseAmount)] | ubl-creditnote:CreditNote/cac:CreditNoteLine/cac:AllowanceCharge[cbc:MultiplierFactorNumeric and not(cbc:BaseAmount)]", new XFunc(fv.ahvf.aijz));
            P2Rule5.AddCheck(false, "PEPPOL-EN16931-R041", "fatal", "[PEPPOL-EN16931-R041]-Allowance/charge base amount MUST be provided when allowance/charge percentage is provided.", new XFunc(fv.ahvf.aike));
            // This mirrors the previous rule: a base amount without a percentage. An
            // AllowanceCharge with both or neither of these elements matches neither rule and is
            // reached only by the next one.
            var P2Rule6 = P2.AddRule("ubl-invoice:Invoice/cac:AllowanceCharge[not(cbc:MultiplierFactorNumeric) and cbc:BaseAmount] | ubl-invoice:Invoice/cac:InvoiceLine/cac:AllowanceCharge[not(cbc:MultiplierFactorNumeric) and cbc:BaseAmount] | ubl-creditnote:CreditNote/cac:AllowanceCharge[not(cbc:MultiplierFactorNumeric) and cbc:BaseAmount] | ubl-creditnote:CreditNote/cac:CreditNoteLine/cac:AllowanceCharge[not(cbc:MultiplierFactorNumeric) and cbc:BaseAmount]", new XFunc(fv.ahvf.aikf));
            P2Rule6.AddCheck(false, "PEPPOL-EN16931-R042", "fatal", "[PEPPOL-EN16931-R042]-Allowance/charge percentage MUST be provided when allowance/charge base amount is provided.", new XFunc(fv.ahvf.aikk));
            // This rule selects every allowance and charge at the same four levels. Per the R040
            // message, a base amount of 200 with a percentage of 5 requires an amount of 10.
            var P2Rule7 = P2.AddRule("ubl-invoice:Invoice/cac:AllowanceCharge | ubl-invoice:Invoice/cac:InvoiceLine/cac:AllowanceCharge | ubl-creditnote:CreditNote/cac:AllowanceCharge | ubl-creditnote:CreditNote/cac:CreditNoteLine/cac:AllowanceCharge", new XFunc(fv.ahvf.aikl));
            P2Rule7.AddCheck(false, "PEPPOL-EN16931-R040", "fatal", "[PEPPOL-EN16931-R040]-Allowance/charge amount must equal base amount * percentage/100 if base amount and percentage exists", new XFunc(fv.ahvf.aikm));
            P2Rule7.AddCheck(false, "PEPPOL-EN16931-R043", "fatal", "[PEPPOL-EN16931-R043]-Allowance/charge ChargeIndicator value MUST equal 'true' or 'false'", new XFunc(fv.ahvf.aikn));
            // XPath ignores the leading whitespace and spacing between tokens. tokenize splits '49
            // 59' on whitespace into "49" and "59". A PaymentMeansCode of " 59 " normalizes to
            // "59" and is selected, while "58" is not.
            var P2Rule8 = P2.AddRule("         cac:PaymentMeans[some $code in tokenize('49 59', '\\s')           satisfies normalize-space(cbc:PaymentMeansCode) = $code]", new XFunc(fv.ahvf.aiko));
            P2Rule8.AddCheck(false, "PEPPOL-EN16931-R061", "fatal", "[PEPPOL-EN16931-R061]-Mandate reference MUST be provided for direct debit.", new XFunc(fv.ahvf.aikr));
            // The predicate on the root means line start dates are selected only when the document
            // has a header InvoicePeriod/StartDate. Without one, R110 is never evaluated. Credit
            // notes reach their lines through cac:CreditNoteLine instead of cac:InvoiceLine.
            var P2Rule9 = P2.AddRule("ubl-invoice:Invoice[cac:InvoicePeriod/cbc:StartDate]/cac:InvoiceLine/cac:InvoicePeriod/cbc:StartDate | ubl-creditnote:CreditNote[cac:InvoicePeriod/cbc:StartDate]/cac:CreditNoteLine/cac:InvoicePeriod/cbc:StartDate", new XFunc(fv.ahvf.aiks));
            P2Rule9.AddCheck(false, "PEPPOL-EN16931-R110", "fatal", "[PEPPOL-EN16931-R110]-Start date of line period MUST be within invoice period.", new XFunc(fv.ahvf.aikv));
            // Same structure as the start-date rule, keyed on the header EndDate. A header with
            // only a StartDate triggers R110 but not R111.
            var P2Rule10 = P2.AddRule("ubl-invoice:Invoice[cac:InvoicePeriod/cbc:EndDate]/cac:InvoiceLine/cac:InvoicePeriod/cbc:EndDate | ubl-creditnote:CreditNote[cac:InvoicePeriod/cbc:EndDate]/cac:CreditNoteLine/cac:InvoicePeriod/cbc:EndDate", new XFunc(fv.ahvf.aikw));
            P2Rule10.AddCheck(false, "PEPPOL-EN16931-R111", "fatal", "[PEPPOL-EN16931-R111]-End date of line period MUST be within invoice period.", new XFunc(fv.ahvf.aikz));
        }
        #endregion Initialization
    }
}
