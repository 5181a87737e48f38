using System.Xml.Serialization;
using System.Linq;
using System.Windows;
using Tanis.Validation;
using Tanis.Validation.Extensions;
using Tanis.Validation.Serialization;

namespace AlviNia.Validation.Rules
{
    internal partial class XRechnung_UBL : CompiledRuleSet
    {
        #region Declarations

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
            
            this.Namespaces["cbc"] = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
            this.Namespaces["cac"] = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
            this.Namespaces["ext"] = "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2";
            // The "ubl" and "ubl-invoice" prefixes map to the same invoice namespace; the rule
            // expressions here use "ubl-invoice", so removing either alias breaks any expression
            // that uses it.
            this.Namespaces["ubl"] = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";
            // The "cn" and "ubl-creditnote" prefixes likewise share the credit note namespace.
            this.Namespaces["cn"] = "urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2";
            this.Namespaces["ubl-invoice"] = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";
            this.Namespaces["ubl-creditnote"] = "urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2";
            this.Namespaces["xs"] = "http://www.w3.org/2001/XMLSchema";
            // The "xr" and "u" prefixes are bare names rather than URIs, and must match exactly
            // wherever expressions call functions or variables under them.
            this.Namespaces["xr"] = "xrechnung";
            this.Namespaces["u"] = "utils";
        
            // Namespaces are registered before globals and patterns, so the prefixes already
            // resolve when rule expressions are added.
            DefineGlobals();
            DefinePattern1();
            DefinePattern2();
            DefinePattern3();
            DefinePattern4();
            DefinePattern5();
        }

        private void DefineGlobals()
        {
            // Each global is registered by name; expressions refer to these exact names, including
            // the hyphenated ones, so renaming one here needs the same change wherever it is used.
            this.AddGlobal("profile", new XFunc(this.GetProfile()));
            this.AddGlobal("supplierCountry", new XFunc(this.GetSupplierCountry()));
            this.AddGlobal("customerCountry", new XFunc(this.GetCustomerCountry()));
            this.AddGlobal("supplierCountryIsDE", new XFunc(this.GetSupplierCountryIsDE()));
            this.AddGlobal("customerCountryIsDE", new XFunc(this.GetCustomerCountryIsDE()));
            this.AddGlobal("documentCurrencyCode", new XFunc(this.GetDocumentCurrencyCode()));
            this.AddGlobal("slackValue", new XFunc(this.GetSlackValue()));
            this.AddGlobal("isGreekSender", new XFunc(this.GetisGreekSender()));
            this.AddGlobal("isGreekReceiver", new XFunc(this.GetisGreekReceiver()));
            this.AddGlobal("isGreekSenderandReceiver", new XFunc(this.GetisGreekSenderandReceiver()));
            this.AddGlobal("accountingSupplierCountry", new XFunc(this.GetaccountingSupplierCountry()));
            this.AddGlobal("XR-MAJOR-MINOR-VERSION", new XFunc(this.GetXR_MAJOR_MINOR_VERSION()));
            this.AddGlobal("CVD-MAJOR-MINOR-VERSION", new XFunc(this.GetCVD_MAJOR_MINOR_VERSION()));
            this.AddGlobal("XR-CIUS-ID", new XFunc(this.GetXR_CIUS_ID()));
            this.AddGlobal("XR-EXTENSION-ID", new XFunc(this.GetXR_EXTENSION_ID()));
            this.AddGlobal("XR-CVD-ID", new XFunc(this.GetXR_CVD_ID()));
            this.AddGlobal("XR-SKONTO-REGEX", new XFunc(this.GetXR_SKONTO_REGEX()));
            this.AddGlobal("XR-EMAIL-REGEX", new XFunc(this.GetXR_EMAIL_REGEX()));
            this.AddGlobal("XR-TELEPHONE-REGEX", new XFunc(this.GetXR_TELEPHONE_REGEX()));
            this.AddGlobal("XR-URL-REGEX", new XFunc(this.GetXR_URL_REGEX()));
            this.AddGlobal("XR-IBAN-REGEX", new XFunc(this.GetXR_IBAN_REGEX()));
            this.AddGlobal("DIGA-CODES", new XFunc(this.GetDIGA_CODES()));
            this.AddGlobal("ISO-6523-ICD-CODES", new XFunc(this.GetISO_6523_ICD_CODES()));
            this.AddGlobal("ISO-6523-ICD-EXT-CODES", new XFunc(this.GetISO_6523_ICD_EXT_CODES()));
            this.AddGlobal("CEF-EAS-CODES", new XFunc(this.GetCEF_EAS_CODES()));
            this.AddGlobal("CEF-EAS-EXT-CODES", new XFunc(this.GetCEF_EAS_EXT_CODES()));
            this.AddGlobal("CVD-CODE", new XFunc(this.GetCVD_CODE()));
            this.AddGlobal("UNTDID-7143-CODES", new XFunc(this.GetUNTDID_7143_CODES()));
            this.AddGlobal("UNTDID-7143-CVD-CODES", new XFunc(this.GetUNTDID_7143_CVD_CODES()));
            this.AddGlobal("CVD-VEHICLE-CATEGORY", new XFunc(this.GetCVD_VEHICLE_CATEGORY()));
            this.AddGlobal("CVA-CODES", new XFunc(this.GetCVA_CODES()));
            this.AddGlobal("isExtension", new XFunc(this.GetisExtension()));
            this.AddGlobal("isCVD", new XFunc(this.GetisCVD()));
        
        }

        private void DefinePattern1()
        {
            // The pattern name is passed as a string; P1 to P5 are filled in constructor order,
            // and each DefinePattern method must run before its part methods use the field.
            P1 = AddPattern("peppol-ubl-pattern-1");
            Pattern1_Part1();
        }
        private void Pattern1_Part1()
        {
            // Selects every element with no child element and no text other than whitespace, so a
            // tag with only spaces counts as empty too.
            var P1Rule1 = P1.AddRule("//*[not(*) and not(normalize-space())]", new XFunc(this.GetFunc5()));
            P1Rule1.AddCheck(false, "PEPPOL-EN16931-R008", "fatal", "[PEPPOL-EN16931-R008]-Document MUST not contain empty elements.", new XFunc(this.GetFunc6()));
        }
        private void DefinePattern2()
        {
            P2 = AddPattern("peppol-ubl-pattern-2");

            Pattern2_Part1();
            Pattern2_Part2();
        }
        private void Pattern2_Part1()
        {
            // The context is the document root, so R001, R053, R054 and R055 run once per invoice
            // or credit note.
            var P2Rule1 = P2.AddRule("ubl-creditnote:CreditNote | ubl-invoice:Invoice", new XFunc(this.GetFunc7()));
            P2Rule1.AddCheck(false, "PEPPOL-EN16931-R001", "fatal", "[PEPPOL-EN16931-R001]-Business process MUST be provided.", new XFunc(this.GetFunc8()));
            P2Rule1.AddCheck(false, "PEPPOL-EN16931-R053", "fatal", "[PEPPOL-EN16931-R053]-Only one tax total with tax subtotals MUST be provided.", new XFunc(this.GetFunc9()));
            P2Rule1.AddCheck(false, "PEPPOL-EN16931-R054", "fatal", "[PEPPOL-EN16931-R054]-Only one tax total without tax subtotals MUST be provided when tax currency code is provided.", new XFunc(this.GetFunc10()));
            P2Rule1.AddCheck(false, "PEPPOL-EN16931-R055", "fatal", "[PEPPOL-EN16931-R055]-Invoice total VAT amount and Invoice total VAT amount in accounting currency MUST have the same operational sign", new XFunc(this.GetFunc11()));
            // This context path is relative, so the rule matches only where the engine evaluates
            // it against a node that has this child.
            var P2Rule2 = P2.AddRule("cbc:TaxCurrencyCode", new XFunc(this.GetFunc12()));
            P2Rule2.AddCheck(false, "PEPPOL-EN16931-R005", "fatal", "[PEPPOL-EN16931-R005]-VAT accounting currency code MUST be different from invoice currency code when provided.", new XFunc(this.GetFunc13()));
            var P2Rule3 = P2.AddRule("cac:AccountingCustomerParty/cac:Party", new XFunc(this.GetFunc14()));
            P2Rule3.AddCheck(false, "PEPPOL-EN16931-R010", "fatal", "[PEPPOL-EN16931-R010]-Buyer electronic address MUST be provided", new XFunc(this.GetFunc15()));
            var P2Rule4 = P2.AddRule("cac:AccountingSupplierParty/cac:Party", new XFunc(this.GetFunc16()));
            P2Rule4.AddCheck(false, "PEPPOL-EN16931-R020", "fatal", "[PEPPOL-EN16931-R020]-Seller electronic address MUST be provided", new XFunc(this.GetFunc17()));
            // Matches allowances or charges that have a percentage but no base amount, at document
            // and line level, for both invoices and credit notes; keep all four branches in step
            // when editing.
            var P2Rule5 = P2.AddRule("ubl-invoice:Invoice/cac:AllowanceCharge[cbc:MultiplierFactorNumeric and not(cbc:BaseAmount)] | ubl-invoice:Invoice/cac:InvoiceLine/cac:AllowanceCharge[cbc:MultiplierFactorNumeric and not(cbc:BaseAmount)] | ubl-creditnote:CreditNote/cac:AllowanceCharge[cbc:MultiplierFactorNumeric and not(cbc:BaseAmount)] | ubl-creditnote:CreditNote/cac:CreditNoteLine/cac:AllowanceCharge[cbc:MultiplierFactorNumeric and not(cbc:BaseAmount)]", new XFunc(this.GetFunc18()));
            P2Rule5.AddCheck(false, "PEPPOL-EN16931-R041", "fatal", "[PEPPOL-EN16931-R041]-Allowance/charge base amount MUST be provided when allowance/charge percentage is provided.", new XFunc(this.GetFunc19()));
            // Mirror of the previous rule, for a base amount without a percentage; an element with
            // both goes only through the general rule below.
            var P2Rule6 = P2.AddRule("ubl-invoice:Invoice/cac:AllowanceCharge[not(cbc:MultiplierFactorNumeric) and cbc:BaseAmount] | ubl-invoice:Invoice/cac:InvoiceLine/cac:AllowanceCharge[not(cbc:MultiplierFactorNumeric) and cbc:BaseAmount] | ubl-creditnote:CreditNote/cac:AllowanceCharge[not(cbc:MultiplierFactorNumeric) and cbc:BaseAmount] | ubl-creditnote:CreditNote/cac:CreditNoteLine/cac:AllowanceCharge[not(cbc:MultiplierFactorNumeric) and cbc:BaseAmount]", new XFunc(this.GetFunc20()));
            P2Rule6.AddCheck(false, "PEPPOL-EN16931-R042", "fatal", "[PEPPOL-EN16931-R042]-Allowance/charge percentage MUST be provided when allowance/charge base amount is provided.", new XFunc(this.GetFunc21()));
            // Matches every allowance or charge at document and line level, so R040 and R043 run
            // on each one; for example, a base amount of 200 with a percentage of 5 must give an
            // amount of 10.
            var P2Rule7 = P2.AddRule("ubl-invoice:Invoice/cac:AllowanceCharge | ubl-invoice:Invoice/cac:InvoiceLine/cac:AllowanceCharge | ubl-creditnote:CreditNote/cac:AllowanceCharge | ubl-creditnote:CreditNote/cac:CreditNoteLine/cac:AllowanceCharge", new XFunc(this.GetFunc22()));
            P2Rule7.AddCheck(false, "PEPPOL-EN16931-R040", "fatal", "[PEPPOL-EN16931-R040]-Allowance/charge amount must equal base amount * percentage/100 if base amount and percentage exists", new XFunc(this.GetFunc23()));
            P2Rule7.AddCheck(false, "PEPPOL-EN16931-R043", "fatal", "[PEPPOL-EN16931-R043]-Allowance/charge ChargeIndicator value MUST equal 'true' or 'false'", new XFunc(this.GetFunc24()));
            // Matches payment means whose trimmed code equals one of the tokens; tokenize splits
            // '49 59' on whitespace into two codes, so adding a code means adding a
            // space-separated token.
            var P2Rule8 = P2.AddRule("         cac:PaymentMeans[some $code in tokenize('49 59', '\\s')           satisfies normalize-space(cbc:PaymentMeansCode) = $code]", new XFunc(this.GetFunc25()));
            P2Rule8.AddCheck(false, "PEPPOL-EN16931-R061", "fatal", "[PEPPOL-EN16931-R061]-Mandate reference MUST be provided for direct debit.", new XFunc(this.GetFunc26()));
            // Only line start dates of documents whose header period has a start date are matched;
            // lines in a document without one are never checked against it.
            var P2Rule9 = P2.AddRule("ubl-invoice:Invoice[cac:InvoicePeriod/cbc:StartDate]/cac:InvoiceLine/cac:InvoicePeriod/cbc:StartDate | ubl-creditnote:CreditNote[cac:InvoicePeriod/cbc:StartDate]/cac:CreditNoteLine/cac:InvoicePeriod/cbc:StartDate", new XFunc(this.GetFunc27()));
            P2Rule9.AddCheck(false, "PEPPOL-EN16931-R110", "fatal", "[PEPPOL-EN16931-R110]-Start date of line period MUST be within invoice period.", new XFunc(this.GetFunc28()));
            // Same restriction for end dates: the header period must carry an end date before any
            // line end date is checked.
            var P2Rule10 = P2.AddRule("ubl-invoice:Invoice[cac:InvoicePeriod/cbc:EndDate]/cac:InvoiceLine/cac:InvoicePeriod/cbc:EndDate | ubl-creditnote:CreditNote[cac:InvoicePeriod/cbc:EndDate]/cac:CreditNoteLine/cac:InvoicePeriod/cbc:EndDate", new XFunc(this.GetFunc29()));
            P2Rule10.AddCheck(false, "PEPPOL-EN16931-R111", "fatal", "[PEPPOL-EN16931-R111]-End date of line period MUST be within invoice period.", new XFunc(this.GetFunc30()));
        }
        #endregion Initialization
    }
}
