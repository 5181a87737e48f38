/*
 * Registers XPath validation rules for the payee party in the header payment terms of a
 * CrossIndustryInvoice document, and for the header monetary summation. Each AddRule call on P82
 * returns a CompiledRule for one context path. The AddLet and AddCheck calls after it attach to
 * that rule until the variable is reassigned. Each evaluation delegate is built on first use, kept
 * in a static slot through the null-coalescing assignment, and reused while that slot is non-null.
 * Pattern82_Part58 ends with the cardinality checks on the summation, and Pattern82_Part59 adds
 * the per-amount attribute checks and the currency variants of TaxTotalAmount.
 */
namespace AlviNia.Validation.Rules
{
    using System;
    using System.Xml.XPath;
    
    
    internal partial class FX_EXTENDED: CompiledRuleSet
    {
        
        /// <summary>
        /// Adds rules, in call order, for the payee's legal organization ID, its postal address and
        /// country, its tax registration, its URI communication, and the occurrence counts in the
        /// monetary summation.
        /// </summary>
        private void Pattern82_Part58()
        {
            // The context path is several string literals joined with +, which the compiler folds
            // into one constant. The breaks fall inside element names, such as Applicabl plus
            // eHeaderTradeSettlement, so any edit must keep the joined text exact. The ?? form
            // builds a new XFunc only when the slot is null and otherwise reuses the stored one.
            CompiledRule rule = this.P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl"+"eHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty/ram:Spe"+"cifiedLegalOrganization/ram:ID", FX_EXTENDED.ft.syu ?? (FX_EXTENDED.ft.syu = new XFunc(FX_EXTENDED.ft.nps.zvo)));
            // Binds codeValue12 on this rule before the check below is added, so both belong to
            // the same rule object.
            rule.AddLet("codeValue12", FX_EXTENDED.ft.syv ?? (FX_EXTENDED.ft.syv = new XFunc(FX_EXTENDED.ft.nps.zvp)));
            // In every check here, a first argument of false goes with severity fatal, and true
            // goes with severity warning and code FX-NOT-USED.
            rule.AddCheck(false, "FX-CODE", "fatal", "Value of \'@schemeID\' is not allowed.", FX_EXTENDED.ft.syy ?? (FX_EXTENDED.ft.syy = new XFunc(FX_EXTENDED.ft.nps.zvq)));
            // Reassigning rule opens a new context, so the following checks go to the address rule
            // and no longer to the ID rule above.
            rule = this.P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl"+"eHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty/ram:Spe"+"cifiedLegalOrganization/ram:PostalTradeAddress", FX_EXTENDED.ft.syz ?? (FX_EXTENDED.ft.syz = new XFunc(FX_EXTENDED.ft.nps.zvt)));
            // The two occurrence checks differ in form. CountryID must appear exactly once, while
            // CountrySubDivisionName may appear at most once, so a missing subdivision is within
            // its stated limit.
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CountryID\' must occur exactly 1 times.", FX_EXTENDED.ft.sza ?? (FX_EXTENDED.ft.sza = new XFunc(FX_EXTENDED.ft.nps.zvu)));
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CountrySubDivisionName\' may occur at maximum 1 times.", FX_EXTENDED.ft.szb ?? (FX_EXTENDED.ft.szb = new XFunc(FX_EXTENDED.ft.nps.zvv)));
            // A separate rule on CountryID itself carries the value check, with codeValue10 bound
            // first on that same rule.
            rule = this.P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl"+"eHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty/ram:Spe"+"cifiedLegalOrganization/ram:PostalTradeAddress/ram:CountryID", FX_EXTENDED.ft.szc ?? (FX_EXTENDED.ft.szc = new XFunc(FX_EXTENDED.ft.nps.zvw)));
            rule.AddLet("codeValue10", FX_EXTENDED.ft.szd ?? (FX_EXTENDED.ft.szd = new XFunc(FX_EXTENDED.ft.nps.zvx)));
            rule.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:CountryID\' is not allowed.", FX_EXTENDED.ft.szg ?? (FX_EXTENDED.ft.szg = new XFunc(FX_EXTENDED.ft.nps.zvy)));
            // PostcodeCode gets only warning-level checks, on its listID and listVersionID
            // attributes.
            rule = this.P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl"+"eHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty/ram:Spe"+"cifiedLegalOrganization/ram:PostalTradeAddress/ram:PostcodeCode", FX_EXTENDED.ft.szh ?? (FX_EXTENDED.ft.szh = new XFunc(FX_EXTENDED.ft.nps.zwb)));
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID\' marked as not used in the given context.", FX_EXTENDED.ft.szi ?? (FX_EXTENDED.ft.szi = new XFunc(FX_EXTENDED.ft.nps.zwc)));
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID\' marked as not used in the given context.", FX_EXTENDED.ft.szj ?? (FX_EXTENDED.ft.szj = new XFunc(FX_EXTENDED.ft.nps.zwd)));
            // The registration must hold exactly one ID, and the next rule requires schemeID on
            // that ID. An ID without schemeID meets the first limit but is named by the second
            // message.
            rule = this.P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl"+"eHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty/ram:Spe"+"cifiedTaxRegistration", FX_EXTENDED.ft.szk ?? (FX_EXTENDED.ft.szk = new XFunc(FX_EXTENDED.ft.nps.zwe)));
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ID\' must occur exactly 1 times.", FX_EXTENDED.ft.szl ?? (FX_EXTENDED.ft.szl = new XFunc(FX_EXTENDED.ft.nps.zwf)));
            rule = this.P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl"+"eHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty/ram:Spe"+"cifiedTaxRegistration/ram:ID", FX_EXTENDED.ft.szm ?? (FX_EXTENDED.ft.szm = new XFunc(FX_EXTENDED.ft.nps.zwg)));
            rule.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@schemeID\' is required in this context.", FX_EXTENDED.ft.szn ?? (FX_EXTENDED.ft.szn = new XFunc(FX_EXTENDED.ft.nps.zwh)));
            // The path here is split inside URIUniversalCommunication, as URI plus
            // UniversalCommunication.
            rule = this.P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl"+"eHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty/ram:URI"+"UniversalCommunication", FX_EXTENDED.ft.szo ?? (FX_EXTENDED.ft.szo = new XFunc(FX_EXTENDED.ft.nps.zwi)));
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:URIID\' must occur exactly 1 times.", FX_EXTENDED.ft.szp ?? (FX_EXTENDED.ft.szp = new XFunc(FX_EXTENDED.ft.nps.zwj)));
            // CompleteNumber under the URI communication element carries only a warning-level
            // check.
            rule = this.P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl"+"eHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty/ram:URI"+"UniversalCommunication/ram:CompleteNumber", FX_EXTENDED.ft.szq ?? (FX_EXTENDED.ft.szq = new XFunc(FX_EXTENDED.ft.nps.zwk)));
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:CompleteNumber\' is marked as not used in the given context.", FX_EXTENDED.ft.szr ?? (FX_EXTENDED.ft.szr = new XFunc(FX_EXTENDED.ft.nps.zwl)));
            // The URIID rule has three entries in this order: the codeValue13 binding, a
            // required-attribute check for schemeID, and a code-value check on schemeID.
            rule = this.P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl"+"eHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:PayeeTradeParty/ram:URI"+"UniversalCommunication/ram:URIID", FX_EXTENDED.ft.szs ?? (FX_EXTENDED.ft.szs = new XFunc(FX_EXTENDED.ft.nps.zwm)));
            rule.AddLet("codeValue13", FX_EXTENDED.ft.szt ?? (FX_EXTENDED.ft.szt = new XFunc(FX_EXTENDED.ft.nps.zwn)));
            rule.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@schemeID\' is required in this context.", FX_EXTENDED.ft.szu ?? (FX_EXTENDED.ft.szu = new XFunc(FX_EXTENDED.ft.nps.zwo)));
            rule.AddCheck(false, "FX-CODE", "fatal", "Value of \'@schemeID\' is not allowed.", FX_EXTENDED.ft.szx ?? (FX_EXTENDED.ft.szx = new XFunc(FX_EXTENDED.ft.nps.zwp)));
            // The summation rule holds only occurrence checks. Line total, tax basis, grand total
            // and due payable amounts must occur exactly once, and charge, allowance, rounding and
            // prepaid amounts at most once.
            rule = this.P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl"+"eHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation", FX_EXTENDED.ft.szy ?? (FX_EXTENDED.ft.szy = new XFunc(FX_EXTENDED.ft.nps.zws)));
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:LineTotalAmount\' must occur exactly 1 times.", FX_EXTENDED.ft.szz ?? (FX_EXTENDED.ft.szz = new XFunc(FX_EXTENDED.ft.nps.zwt)));
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ChargeTotalAmount\' may occur at maximum 1 times.", FX_EXTENDED.ft.taa ?? (FX_EXTENDED.ft.taa = new XFunc(FX_EXTENDED.ft.nps.zwu)));
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:AllowanceTotalAmount\' may occur at maximum 1 times.", FX_EXTENDED.ft.tab ?? (FX_EXTENDED.ft.tab = new XFunc(FX_EXTENDED.ft.nps.zwv)));
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:TaxBasisTotalAmount\' must occur exactly 1 times.", FX_EXTENDED.ft.tac ?? (FX_EXTENDED.ft.tac = new XFunc(FX_EXTENDED.ft.nps.zww)));
            // TaxTotalAmount is counted per currency variant, not as one element, so one amount in
            // the invoice currency and one in the tax currency fit together. From TaxTotalAmount,
            // ../.. climbs past the summation element to ApplicableHeaderTradeSettlement, where
            // both currency codes are read.
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element variant \'ram:TaxTotalAmount[@currencyID=../../ram:InvoiceCurrencyCode]\' may " +
                    "occur at maximum 1 times.", FX_EXTENDED.ft.tae ?? (FX_EXTENDED.ft.tae = new XFunc(FX_EXTENDED.ft.nps.zwx)));
            // Example: with InvoiceCurrencyCode EUR and TaxCurrencyCode USD, two elements with
            // currencyID USD exceed this stated limit. One EUR element and one USD element stay
            // within both variant limits.
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element variant \'ram:TaxTotalAmount[@currencyID=../../ram:TaxCurrencyCode]\' may oc" +
                    "cur at maximum 1 times.", FX_EXTENDED.ft.tah ?? (FX_EXTENDED.ft.tah = new XFunc(FX_EXTENDED.ft.nps.zwz)));
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:RoundingAmount\' may occur at maximum 1 times.", FX_EXTENDED.ft.tai ?? (FX_EXTENDED.ft.tai = new XFunc(FX_EXTENDED.ft.nps.zxb)));
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:GrandTotalAmount\' must occur exactly 1 times.", FX_EXTENDED.ft.taj ?? (FX_EXTENDED.ft.taj = new XFunc(FX_EXTENDED.ft.nps.zxc)));
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:TotalPrepaidAmount\' may occur at maximum 1 times.", FX_EXTENDED.ft.tak ?? (FX_EXTENDED.ft.tak = new XFunc(FX_EXTENDED.ft.nps.zxd)));
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:DuePayableAmount\' must occur exactly 1 times.", FX_EXTENDED.ft.tal ?? (FX_EXTENDED.ft.tal = new XFunc(FX_EXTENDED.ft.nps.zxe)));
        }
        
        /// <summary>
        /// Appends one rule per summation amount, each with a warning-level check on currencyID,
        /// then three rules that split TaxTotalAmount elements by their currencyID.
        /// </summary>
        private void Pattern82_Part59()
        {
            // The seven amount rules from here through TaxBasisTotalAmount share one shape: a
            // context path plus a single FX-NOT-USED warning about currencyID.
            CompiledRule rule = this.P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl"+"eHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:Al"+"lowanceTotalAmount", FX_EXTENDED.ft.tam ?? (FX_EXTENDED.ft.tam = new XFunc(FX_EXTENDED.ft.nps.zxf)));
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID\' marked as not used in the given context.", FX_EXTENDED.ft.tan ?? (FX_EXTENDED.ft.tan = new XFunc(FX_EXTENDED.ft.nps.zxg)));
            rule = this.P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl"+"eHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:Ch"+"argeTotalAmount", FX_EXTENDED.ft.tao ?? (FX_EXTENDED.ft.tao = new XFunc(FX_EXTENDED.ft.nps.zxh)));
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID\' marked as not used in the given context.", FX_EXTENDED.ft.tap ?? (FX_EXTENDED.ft.tap = new XFunc(FX_EXTENDED.ft.nps.zxi)));
            rule = this.P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl"+"eHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:Du"+"ePayableAmount", FX_EXTENDED.ft.taq ?? (FX_EXTENDED.ft.taq = new XFunc(FX_EXTENDED.ft.nps.zxj)));
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID\' marked as not used in the given context.", FX_EXTENDED.ft.tar ?? (FX_EXTENDED.ft.tar = new XFunc(FX_EXTENDED.ft.nps.zxk)));
            rule = this.P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl"+"eHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:Gr"+"andTotalAmount", FX_EXTENDED.ft.tat ?? (FX_EXTENDED.ft.tat = new XFunc(FX_EXTENDED.ft.nps.zxl)));
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID\' marked as not used in the given context.", FX_EXTENDED.ft.tav ?? (FX_EXTENDED.ft.tav = new XFunc(FX_EXTENDED.ft.nps.zxm)));
            rule = this.P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl"+"eHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:Li"+"neTotalAmount", FX_EXTENDED.ft.taw ?? (FX_EXTENDED.ft.taw = new XFunc(FX_EXTENDED.ft.nps.zxn)));
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID\' marked as not used in the given context.", FX_EXTENDED.ft.tax ?? (FX_EXTENDED.ft.tax = new XFunc(FX_EXTENDED.ft.nps.zxo)));
            rule = this.P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl"+"eHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:Ro"+"undingAmount", FX_EXTENDED.ft.tay ?? (FX_EXTENDED.ft.tay = new XFunc(FX_EXTENDED.ft.nps.zxp)));
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID\' marked as not used in the given context.", FX_EXTENDED.ft.taz ?? (FX_EXTENDED.ft.taz = new XFunc(FX_EXTENDED.ft.nps.zxq)));
            rule = this.P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl"+"eHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:Ta"+"xBasisTotalAmount", FX_EXTENDED.ft.tba ?? (FX_EXTENDED.ft.tba = new XFunc(FX_EXTENDED.ft.nps.zxr)));
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID\' marked as not used in the given context.", FX_EXTENDED.ft.tbb ?? (FX_EXTENDED.ft.tbb = new XFunc(FX_EXTENDED.ft.nps.zxs)));
            // With the next two rules, this one sorts TaxTotalAmount elements by currencyID. It
            // matches only a currency that equals neither header code, so with invoice EUR and tax
            // USD, an element in GBP matches here and in neither rule below. The predicate is
            // split across literals, so the joined text must stay valid XPath.
            rule = this.P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl"+"eHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:Ta"+"xTotalAmount[ not(@currencyID=../../ram:InvoiceCurrencyCode) and  not(@currencyID" +
                    "=../../ram:TaxCurrencyCode)]", FX_EXTENDED.ft.tbd ?? (FX_EXTENDED.ft.tbd = new XFunc(FX_EXTENDED.ft.nps.zxt)));
            // This element variant is reported with warning severity, not fatal.
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Element variant \'ram:TaxTotalAmount[ not(@currencyID=../../ram:InvoiceCurrencyCod" +
                    "e) and not(@currencyID=../../ram:TaxCurrencyCode)]\' is marked as not used in the" +
                    " given context.", FX_EXTENDED.ft.tbe ?? (FX_EXTENDED.ft.tbe = new XFunc(FX_EXTENDED.ft.nps.zxv)));
            // Matches TaxTotalAmount in the invoice currency, binding codeValue49 before the code
            // check on currencyID. When both header codes hold the same value, one element matches
            // this rule and the next one.
            rule = this.P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl"+"eHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:Ta"+"xTotalAmount[@currencyID=../../ram:InvoiceCurrencyCode]", FX_EXTENDED.ft.tbg ?? (FX_EXTENDED.ft.tbg = new XFunc(FX_EXTENDED.ft.nps.zxw)));
            rule.AddLet("codeValue49", FX_EXTENDED.ft.tbh ?? (FX_EXTENDED.ft.tbh = new XFunc(FX_EXTENDED.ft.nps.zxy)));
            rule.AddCheck(false, "FX-CODE", "fatal", "Value of \'@currencyID\' is not allowed.", FX_EXTENDED.ft.tbk ?? (FX_EXTENDED.ft.tbk = new XFunc(FX_EXTENDED.ft.nps.zxz)));
            // Has the same shape for the tax currency variant, with its own binding codeValue50
            // and its own code check.
            rule = this.P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl"+"eHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:Ta"+"xTotalAmount[@currencyID=../../ram:TaxCurrencyCode]", FX_EXTENDED.ft.tbm ?? (FX_EXTENDED.ft.tbm = new XFunc(FX_EXTENDED.ft.nps.zyc)));
            rule.AddLet("codeValue50", FX_EXTENDED.ft.tbn ?? (FX_EXTENDED.ft.tbn = new XFunc(FX_EXTENDED.ft.nps.zye)));
            rule.AddCheck(false, "FX-CODE", "fatal", "Value of \'@currencyID\' is not allowed.", FX_EXTENDED.ft.tbq ?? (FX_EXTENDED.ft.tbq = new XFunc(FX_EXTENDED.ft.nps.zyf)));
        }
    }
}
