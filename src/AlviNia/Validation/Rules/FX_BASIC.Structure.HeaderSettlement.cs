/*
 * Registers part of the FX_BASIC rule set's structural checks for an invoice's header delivery and
 * settlement sections, all on the shared pattern P66. Each method adds rules keyed by an absolute
 * path into the rsm:CrossIndustryInvoice tree, then attaches named lets and checks with an
 * identifier, a severity and a message. Every callable passed in is built lazily: a field on fq is
 * read, and only when it is null is a new XFunc over a fq.jpd method created and stored, so later
 * calls reuse that instance. The checks are of four kinds: FX-OCCURS counts, FX-CODE value checks,
 * FX-ATTR-REQUIRED attribute checks (all fatal), and FX-NOT-USED warnings.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace AlviNia.Validation.Rules {
    using System;
    
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    
    internal partial class FX_BASIC : CompiledRuleSet {

        /// <summary>
        /// Adds rules for the ship-to party's address country, three ship-to child elements that
        /// draw warnings, the settlement header and its tax entries, down to the tax due-date type
        /// code.
        /// </summary>
        private void Pattern66_Part7() {
            // Both methods take P66 into a local, so every rule they add goes to that one shared
            // pattern object.
            CompiledPattern pattern = this.P66;
            // The string pieces join into one path, for example
            // ".../ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:PostalTradeAddress/ram:CountryID";
            // the split only keeps lines short.
            CompiledRule countryIdRule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Appl"+
                    "icableHeaderTradeDelivery/ram:ShipToTradeParty/ram:PostalTradeAddress/ram" +
                    ":CountryID", fq.kxw ?? (fq.kxw = new XFunc(fq.jpd.myh)));
            // Every FX-CODE check in these methods sits on a rule that first declares a codeValue
            // let through AddLet, as here with codeValue13 before the country check.
            countryIdRule.AddLet("codeValue13", fq.kxx ?? (fq.kxx = new XFunc(fq.jpd.myi)));
            // The first argument is false on every fatal check in these methods and true on every
            // FX-NOT-USED warning, so take care that it matches the severity when adding a check.
            countryIdRule.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:CountryID\' is not allowed.", fq.kya ?? (fq.kya = new XFunc(fq.jpd.myj)));
            // This rule and the two after it differ only in their path and cached functions; each
            // raises an FX-NOT-USED warning about a ship-to child element.
            CompiledRule legalOrganizationRule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Appl"+
                    "icableHeaderTradeDelivery/ram:ShipToTradeParty/ram:SpecifiedLegalOrganizat" +
                    "ion", fq.kyb ?? (fq.kyb = new XFunc(fq.jpd.mym)));
            legalOrganizationRule.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:SpecifiedLegalOrganization\' is marked as not used in the given" +
                    " context.", fq.kyc ?? (fq.kyc = new XFunc(fq.jpd.myn)));
            CompiledRule taxRegistrationRule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Appl"+
                    "icableHeaderTradeDelivery/ram:ShipToTradeParty/ram:SpecifiedTaxRegistratio" +
                    "n", fq.kyd ?? (fq.kyd = new XFunc(fq.jpd.myo)));
            taxRegistrationRule.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:SpecifiedTaxRegistration\' is marked as not used in the given c" +
                    "ontext.", fq.kye ?? (fq.kye = new XFunc(fq.jpd.myp)));
            CompiledRule uriCommunicationRule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Appl"+
                    "icableHeaderTradeDelivery/ram:ShipToTradeParty/ram:URIUniversalCommunicat" +
                    "ion", fq.kyf ?? (fq.kyf = new XFunc(fq.jpd.myq)));
            uriCommunicationRule.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:URIUniversalCommunication\' is marked as not used in the give" +
                    "n context.", fq.kyg ?? (fq.kyg = new XFunc(fq.jpd.myr)));
            // The settlement rule's path stops at ram:ApplicableHeaderTradeSettlement, so its
            // checks count that element's children, not their contents.
            CompiledRule settlementRule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Appl"+
                    "icableHeaderTradeSettlement", fq.kyh ?? (fq.kyh = new XFunc(fq.jpd.mys)));
            // Six occurrence checks share this rule; the messages state three kinds of bound: at
            // most 1 (PaymentReference, SpecifiedTradePaymentTerms,
            // ReceivableSpecifiedTradeAccountingAccount), exactly 1 (InvoiceCurrencyCode,
            // SpecifiedTradeSettlementHeaderMonetarySummation) and at least 1
            // (ApplicableTradeTax).
            settlementRule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:PaymentReference\' may occur at maximum 1 times.", fq.kyi ?? (fq.kyi = new XFunc(fq.jpd.myt)));
            settlementRule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:InvoiceCurrencyCode\' must occur exactly 1 times.", fq.kyj ?? (fq.kyj = new XFunc(fq.jpd.myu)));
            settlementRule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ApplicableTradeTax\' must occur at least 1 times.", fq.kyk ?? (fq.kyk = new XFunc(fq.jpd.myv)));
            settlementRule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:SpecifiedTradePaymentTerms\' may occur at maximum 1 times.", fq.kyl ?? (fq.kyl = new XFunc(fq.jpd.myw)));
            settlementRule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:SpecifiedTradeSettlementHeaderMonetarySummation\' must occur exa" +
                    "ctly 1 times.", fq.kym ?? (fq.kym = new XFunc(fq.jpd.myx)));
            settlementRule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ReceivableSpecifiedTradeAccountingAccount\' may occur at maximu" +
                    "m 1 times.", fq.kyn ?? (fq.kyn = new XFunc(fq.jpd.myy)));
            // Each ram:ApplicableTradeTax entry gets four exactly-once checks, for
            // CalculatedAmount, TypeCode, BasisAmount and CategoryCode.
            CompiledRule tradeTaxRule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Appl"+
                    "icableHeaderTradeSettlement/ram:ApplicableTradeTax", fq.kyo ?? (fq.kyo = new XFunc(fq.jpd.myz)));
            tradeTaxRule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CalculatedAmount\' must occur exactly 1 times.", fq.kyp ?? (fq.kyp = new XFunc(fq.jpd.mza)));
            tradeTaxRule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:TypeCode\' must occur exactly 1 times.", fq.kyq ?? (fq.kyq = new XFunc(fq.jpd.mzb)));
            tradeTaxRule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:BasisAmount\' must occur exactly 1 times.", fq.kyr ?? (fq.kyr = new XFunc(fq.jpd.mzc)));
            tradeTaxRule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CategoryCode\' must occur exactly 1 times.", fq.kys ?? (fq.kys = new XFunc(fq.jpd.mzd)));
            // BasisAmount and CalculatedAmount each get one FX-NOT-USED warning on the currencyID
            // attribute and no fatal check.
            CompiledRule basisAmountRule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Appl"+
                    "icableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:BasisAmount", fq.kyt ?? (fq.kyt = new XFunc(fq.jpd.mze)));
            basisAmountRule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID\' marked as not used in the given context.", fq.kyu ?? (fq.kyu = new XFunc(fq.jpd.mzf)));
            CompiledRule calculatedAmountRule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Appl"+
                    "icableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CalculatedAmount", fq.kyv ?? (fq.kyv = new XFunc(fq.jpd.mzg)));
            calculatedAmountRule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID\' marked as not used in the given context.", fq.kyw ?? (fq.kyw = new XFunc(fq.jpd.mzh)));
            // The category code, due-date type code, exemption reason code and type code of a tax
            // entry are each checked by a rule with its own let name: codeValue8, codeValue20,
            // codeValue19 and codeValue7.
            CompiledRule categoryCodeRule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Appl"+
                    "icableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode", fq.kyx ?? (fq.kyx = new XFunc(fq.jpd.mzi)));
            categoryCodeRule.AddLet("codeValue8", fq.kyy ?? (fq.kyy = new XFunc(fq.jpd.mzj)));
            categoryCodeRule.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:CategoryCode\' is not allowed.", fq.kzb ?? (fq.kzb = new XFunc(fq.jpd.mzk)));
            CompiledRule dueDateTypeCodeRule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Appl"+
                    "icableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:DueDateTypeCode", fq.kzc ?? (fq.kzc = new XFunc(fq.jpd.mzn)));
            dueDateTypeCodeRule.AddLet("codeValue20", fq.kzd ?? (fq.kzd = new XFunc(fq.jpd.mzo)));
            dueDateTypeCodeRule.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:DueDateTypeCode\' is not allowed.", fq.kzg ?? (fq.kzg = new XFunc(fq.jpd.mzp)));
        }

        /// <summary>
        /// Continues filling P66 with the remaining tax-entry code rules, billing period dates,
        /// creditor reference, currency code, referenced invoice document and payee party.
        /// </summary>
        private void Pattern66_Part8() {
            CompiledPattern pattern = this.P66;
            // The path ends in ram:ExemptionReasonCode and is split across three string pieces.
            CompiledRule exemptionReasonCodeRule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Appl"+
                    "icableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:ExemptionReasonCod" +
                    "e", fq.kzh ?? (fq.kzh = new XFunc(fq.jpd.mzs)));
            exemptionReasonCodeRule.AddLet("codeValue19", fq.kzi ?? (fq.kzi = new XFunc(fq.jpd.mzt)));
            exemptionReasonCodeRule.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:ExemptionReasonCode\' is not allowed.", fq.kzl ?? (fq.kzl = new XFunc(fq.jpd.mzu)));
            CompiledRule typeCodeRule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Appl"+
                    "icableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:TypeCode", fq.kzm ?? (fq.kzm = new XFunc(fq.jpd.mzx)));
            typeCodeRule.AddLet("codeValue7", fq.kzn ?? (fq.kzn = new XFunc(fq.jpd.mzy)));
            typeCodeRule.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:TypeCode\' is not allowed.", fq.kzq ?? (fq.kzq = new XFunc(fq.jpd.mzz)));
            // Start and end dates of the billing period are udt:DateTimeString elements, while the
            // referenced invoice's issue date further down is qdt:DateTimeString, so each needs
            // its own rule path.
            CompiledRule endDateTimeRule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Appl"+
                    "icableHeaderTradeSettlement/ram:BillingSpecifiedPeriod/ram:EndDateTime/ud" +
                    "t:DateTimeString", fq.kzr ?? (fq.kzr = new XFunc(fq.jpd.nac)));
            // The end-date and start-date rules both declare a let named codeValue3, each backed
            // by its own cached function (kzs here, kzy for the start date).
            endDateTimeRule.AddLet("codeValue3", fq.kzs ?? (fq.kzs = new XFunc(fq.jpd.nad)));
            // Two fatal checks apply to the format attribute: one that it is present, added first,
            // and one that its value is allowed.
            endDateTimeRule.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@format\' is required in this context.", fq.kzt ?? (fq.kzt = new XFunc(fq.jpd.nae)));
            endDateTimeRule.AddCheck(false, "FX-CODE", "fatal", "Value of \'@format\' is not allowed.", fq.kzw ?? (fq.kzw = new XFunc(fq.jpd.naf)));
            // Mirrors the end-date rule above, with its own cached functions for the rule, the let
            // and both checks.
            CompiledRule startDateTimeRule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Appl"+
                    "icableHeaderTradeSettlement/ram:BillingSpecifiedPeriod/ram:StartDateTime/" +
                    "udt:DateTimeString", fq.kzx ?? (fq.kzx = new XFunc(fq.jpd.nai)));
            startDateTimeRule.AddLet("codeValue3", fq.kzy ?? (fq.kzy = new XFunc(fq.jpd.naj)));
            startDateTimeRule.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@format\' is required in this context.", fq.kzz ?? (fq.kzz = new XFunc(fq.jpd.nak)));
            startDateTimeRule.AddCheck(false, "FX-CODE", "fatal", "Value of \'@format\' is not allowed.", fq.lac ?? (fq.lac = new XFunc(fq.jpd.nal)));
            // CreditorReferenceID and the referenced document's IssuerAssignedID each raise only
            // an FX-NOT-USED warning about the schemeID attribute.
            CompiledRule creditorReferenceRule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Appl"+
                    "icableHeaderTradeSettlement/ram:CreditorReferenceID", fq.lad ?? (fq.lad = new XFunc(fq.jpd.nao)));
            creditorReferenceRule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", fq.lae ?? (fq.lae = new XFunc(fq.jpd.nap)));
            // The currency code rule pairs the codeValue17 let with one fatal FX-CODE check on
            // ram:InvoiceCurrencyCode.
            CompiledRule currencyCodeRule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Appl"+
                    "icableHeaderTradeSettlement/ram:InvoiceCurrencyCode", fq.laf ?? (fq.laf = new XFunc(fq.jpd.naq)));
            currencyCodeRule.AddLet("codeValue17", fq.lag ?? (fq.lag = new XFunc(fq.jpd.nar)));
            currencyCodeRule.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:InvoiceCurrencyCode\' is not allowed.", fq.laj ?? (fq.laj = new XFunc(fq.jpd.nas)));
            // The issue date uses the let codeValue25, not the codeValue3 of the billing period
            // dates, but has the same pair of format checks.
            CompiledRule issueDateTimeRule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Appl"+
                    "icableHeaderTradeSettlement/ram:InvoiceReferencedDocument/ram:FormattedIss" +
                    "ueDateTime/qdt:DateTimeString", fq.lak ?? (fq.lak = new XFunc(fq.jpd.naw)));
            issueDateTimeRule.AddLet("codeValue25", fq.lal ?? (fq.lal = new XFunc(fq.jpd.nax)));
            issueDateTimeRule.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@format\' is required in this context.", fq.lam ?? (fq.lam = new XFunc(fq.jpd.nay)));
            issueDateTimeRule.AddCheck(false, "FX-CODE", "fatal", "Value of \'@format\' is not allowed.", fq.lap ?? (fq.lap = new XFunc(fq.jpd.naz)));
            CompiledRule issuerAssignedIdRule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Appl"+
                    "icableHeaderTradeSettlement/ram:InvoiceReferencedDocument/ram:IssuerAssig" +
                    "nedID", fq.laq ?? (fq.laq = new XFunc(fq.jpd.nbc)));
            issuerAssignedIdRule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", fq.lar ?? (fq.lar = new XFunc(fq.jpd.nbd)));
            // The payee party gets three occurrence checks: ID and GlobalID at most once each, and
            // Name exactly once.
            CompiledRule payeeRule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Appl"+
                    "icableHeaderTradeSettlement/ram:PayeeTradeParty", fq.las ?? (fq.las = new XFunc(fq.jpd.nbe)));
            payeeRule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ID\' may occur at maximum 1 times.", fq.lat ?? (fq.lat = new XFunc(fq.jpd.nbf)));
            payeeRule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:GlobalID\' may occur at maximum 1 times.", fq.lau ?? (fq.lau = new XFunc(fq.jpd.nbg)));
            payeeRule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:Name\' must occur exactly 1 times.", fq.lav ?? (fq.lav = new XFunc(fq.jpd.nbh)));
            // A payee GlobalID is checked on its schemeID attribute, first that it is present and
            // then, with the codeValue11 let, that its value is allowed.
            CompiledRule payeeGlobalIdRule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Appl"+
                    "icableHeaderTradeSettlement/ram:PayeeTradeParty/ram:GlobalID", fq.law ?? (fq.law = new XFunc(fq.jpd.nbi)));
            payeeGlobalIdRule.AddLet("codeValue11", fq.lax ?? (fq.lax = new XFunc(fq.jpd.nbj)));
            payeeGlobalIdRule.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@schemeID\' is required in this context.", fq.lay ?? (fq.lay = new XFunc(fq.jpd.nbk)));
            payeeGlobalIdRule.AddCheck(false, "FX-CODE", "fatal", "Value of \'@schemeID\' is not allowed.", fq.lbb ?? (fq.lbb = new XFunc(fq.jpd.nbl)));
        }
    }
}
