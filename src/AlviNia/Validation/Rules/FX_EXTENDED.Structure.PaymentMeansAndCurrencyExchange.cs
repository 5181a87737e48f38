/*
 * Registers validation rules on the pattern P82 for the payment-means, currency-exchange and
 * line-item parts of a CrossIndustryInvoice document. Each of the two methods reads this.P82 again
 * before every rule. It calls AddRule with an absolute XPath context and an XFunc, then attaches
 * checks to the rule that comes back; the second method also attaches named lets. Every check
 * carries a rule ID, a severity string, a message and its own XFunc. The FX-NOT-USED checks are
 * warnings about attributes, while the FX-OCCURS, FX-CODE and FX-ATTR-REQUIRED checks are fatal.
 */
namespace AlviNia.Validation.Rules
{
    using System;
    using System.Xml.XPath;
    using AlviNia.Validation;
    
    
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        
        /// <summary>
        /// Adds ten rules to P82, covering the prepaid total, the payment means, its financial
        /// card, the payee account and institution, and the payer account. Each rule gets one to
        /// three checks.
        /// </summary>
        private void Pattern82_Part60()
        {
            // Each pattern local is read from this.P82 afresh just before its rule is added, and
            // nothing else is done with it.
            CompiledPattern pattern82 = this.P82;
            // The context path is split mid-word and joined with no separator, so "ram:App" +
            // "licable..." gives ram:ApplicableHeaderTradeSettlement. Any edit to a piece has to
            // keep the halves adjoining exactly.
            CompiledRule rule = pattern82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:App" +
                    "licableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummatio" +
                    "n/ram:TotalPrepaidAmount", new XFunc(FX_EXTENDED.ft.nps.zyi));
            // The first AddCheck argument is true for every FX-NOT-USED warning in both methods
            // and false for every fatal check.
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID\' marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.zyj));
            CompiledPattern pattern821 = this.P82;
            CompiledRule rule1 = pattern821.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:App" +
                    "licableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans", new XFunc(FX_EXTENDED.ft.nps.zyk));
            // These are three separate cardinality checks on the same payment-means context:
            // exactly one ram:TypeCode, at most one ram:Information and at most one
            // ram:PayeePartyCreditorFinancialAccount. Each one is reported on its own.
            rule1.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:TypeCode\' must occur exactly 1 times.", new XFunc(FX_EXTENDED.ft.nps.zyl));
            rule1.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:Information\' may occur at maximum 1 times.", new XFunc(FX_EXTENDED.ft.nps.zym));
            rule1.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:PayeePartyCreditorFinancialAccount\' may occur at maximum 1 times.", new XFunc(FX_EXTENDED.ft.nps.zyn));
            CompiledPattern pattern822 = this.P82;
            CompiledRule rule2 = pattern822.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:App" +
                    "licableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:Appli" +
                    "cableTradeSettlementFinancialCard", new XFunc(FX_EXTENDED.ft.nps.zyo));
            // The financial card must have exactly one ram:ID. The next rule then targets that ID
            // itself to warn about its @schemeID.
            rule2.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ID\' must occur exactly 1 times.", new XFunc(FX_EXTENDED.ft.nps.zyp));
            CompiledPattern pattern823 = this.P82;
            CompiledRule rule3 = pattern823.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:App" +
                    "licableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:Appli" +
                    "cableTradeSettlementFinancialCard/ram:ID", new XFunc(FX_EXTENDED.ft.nps.zyq));
            rule3.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.zyr));
            CompiledPattern pattern824 = this.P82;
            CompiledRule rule4 = pattern824.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:App" +
                    "licableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:Payee" +
                    "PartyCreditorFinancialAccount/ram:IBANID", new XFunc(FX_EXTENDED.ft.nps.zys));
            // The IBANID here and the ProprietaryID in the next rule sit under the same payee
            // account, and each gets an identical @schemeID warning through its own XFunc.
            rule4.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.zyt));
            CompiledPattern pattern825 = this.P82;
            CompiledRule rule5 = pattern825.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:App" +
                    "licableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:Payee" +
                    "PartyCreditorFinancialAccount/ram:ProprietaryID", new XFunc(FX_EXTENDED.ft.nps.zyu));
            rule5.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.zyv));
            CompiledPattern pattern826 = this.P82;
            CompiledRule rule6 = pattern826.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:App" +
                    "licableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:Payee" +
                    "SpecifiedCreditorFinancialInstitution", new XFunc(FX_EXTENDED.ft.nps.zyw));
            // The payee institution must hold exactly one ram:BICID. That BICID gets its own
            // context rule below with the @schemeID warning.
            rule6.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:BICID\' must occur exactly 1 times.", new XFunc(FX_EXTENDED.ft.nps.zyx));
            CompiledPattern pattern827 = this.P82;
            CompiledRule rule7 = pattern827.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:App" +
                    "licableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:Payee" +
                    "SpecifiedCreditorFinancialInstitution/ram:BICID", new XFunc(FX_EXTENDED.ft.nps.zyy));
            rule7.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.zyz));
            CompiledPattern pattern828 = this.P82;
            CompiledRule rule8 = pattern828.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:App" +
                    "licableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:Payer" +
                    "PartyDebtorFinancialAccount", new XFunc(FX_EXTENDED.ft.nps.zza));
            // The payer debtor account requires exactly one ram:IBANID, and the following rule
            // warns about that IBANID's @schemeID. This mirrors the payee institution pairing of a
            // count rule and an attribute rule.
            rule8.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:IBANID\' must occur exactly 1 times.", new XFunc(FX_EXTENDED.ft.nps.zzb));
            CompiledPattern pattern829 = this.P82;
            CompiledRule rule9 = pattern829.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:App" +
                    "licableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:Payer" +
                    "PartyDebtorFinancialAccount/ram:IBANID", new XFunc(FX_EXTENDED.ft.nps.zzc));
            rule9.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.zzd));
        }
        
        /// <summary>
        /// Adds ten more rules to P82: the payer institution BICID, the payment TypeCode, the
        /// conversion date string, the source and target currencies, the tax currency, the line
        /// item, its associated document, and the note with its content code.
        /// </summary>
        private void Pattern82_Part61()
        {
            CompiledPattern pattern82 = this.P82;
            CompiledRule rule = pattern82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:App" +
                    "licableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:Payer" +
                    "SpecifiedDebtorFinancialInstitution/ram:BICID", new XFunc(FX_EXTENDED.ft.nps.zze));
            // This payer-side BICID rule carries only the @schemeID warning, the same one used for
            // the payee-side BICID.
            rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.zzf));
            CompiledPattern pattern821 = this.P82;
            CompiledRule rule1 = pattern821.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:App" +
                    "licableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:TypeC" +
                    "ode", new XFunc(FX_EXTENDED.ft.nps.zzg));
            // The name codeValue43 is bound on this rule through its own XFunc. It is added before
            // the FX-CODE check that reports a disallowed ram:TypeCode value.
            rule1.AddLet("codeValue43", new XFunc(FX_EXTENDED.ft.nps.zzh));
            rule1.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:TypeCode\' is not allowed.", new XFunc(FX_EXTENDED.ft.nps.zzi));
            CompiledPattern pattern822 = this.P82;
            CompiledRule rule2 = pattern822.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:App" +
                    "licableHeaderTradeSettlement/ram:TaxApplicableTradeCurrencyExchange/ram:Convers" +
                    "ionRateDateTime/udt:DateTimeString", new XFunc(FX_EXTENDED.ft.nps.zzl));
            // The conversion date string gets two fatal checks on one rule: one fires when @format
            // is absent and one when its value is not allowed. Both sit alongside the codeValue3
            // binding.
            rule2.AddLet("codeValue3", new XFunc(FX_EXTENDED.ft.nps.zzm));
            rule2.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@format\' is required in this context.", new XFunc(FX_EXTENDED.ft.nps.zzn));
            rule2.AddCheck(false, "FX-CODE", "fatal", "Value of \'@format\' is not allowed.", new XFunc(FX_EXTENDED.ft.nps.zzo));
            CompiledPattern pattern823 = this.P82;
            CompiledRule rule3 = pattern823.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:App" +
                    "licableHeaderTradeSettlement/ram:TaxApplicableTradeCurrencyExchange/ram:SourceC" +
                    "urrencyCode", new XFunc(FX_EXTENDED.ft.nps.zzr));
            // The name codeValue42 is bound again on the SourceCurrencyCode, TargetCurrencyCode
            // and TaxCurrencyCode rules. Each time AddLet is called on a different rule object
            // with a different XFunc.
            rule3.AddLet("codeValue42", new XFunc(FX_EXTENDED.ft.nps.zzs));
            rule3.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:SourceCurrencyCode\' is not allowed.", new XFunc(FX_EXTENDED.ft.nps.zzt));
            CompiledPattern pattern824 = this.P82;
            CompiledRule rule4 = pattern824.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:App" +
                    "licableHeaderTradeSettlement/ram:TaxApplicableTradeCurrencyExchange/ram:TargetC" +
                    "urrencyCode", new XFunc(FX_EXTENDED.ft.nps.zzw));
            // The target currency rule repeats the source currency pattern: one let, then one
            // fatal FX-CODE check naming ram:TargetCurrencyCode in its message.
            rule4.AddLet("codeValue42", new XFunc(FX_EXTENDED.ft.nps.zzx));
            rule4.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:TargetCurrencyCode\' is not allowed.", new XFunc(FX_EXTENDED.ft.nps.zzy));
            CompiledPattern pattern825 = this.P82;
            // This context sits directly under ApplicableHeaderTradeSettlement, not inside
            // TaxApplicableTradeCurrencyExchange like the two currency rules before it.
            CompiledRule rule5 = pattern825.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:App" +
                    "licableHeaderTradeSettlement/ram:TaxCurrencyCode", new XFunc(FX_EXTENDED.ft.nps.aaab));
            rule5.AddLet("codeValue42", new XFunc(FX_EXTENDED.ft.nps.aaac));
            rule5.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:TaxCurrencyCode\' is not allowed.", new XFunc(FX_EXTENDED.ft.nps.aaad));
            CompiledPattern pattern826 = this.P82;
            // The pieces join to ram:IncludedSupplyChainTradeLineItem. Each line item must contain
            // exactly one AssociatedDocumentLineDocument and exactly one SpecifiedTradeProduct,
            // checked separately.
            CompiledRule rule6 = pattern826.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Inc" +
                    "ludedSupplyChainTradeLineItem", new XFunc(FX_EXTENDED.ft.nps.aaag));
            rule6.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:AssociatedDocumentLineDocument\' must occur exactly 1 times.", new XFunc(FX_EXTENDED.ft.nps.aaah));
            rule6.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:SpecifiedTradeProduct\' must occur exactly 1 times.", new XFunc(FX_EXTENDED.ft.nps.aaai));
            CompiledPattern pattern827 = this.P82;
            CompiledRule rule7 = pattern827.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Inc" +
                    "ludedSupplyChainTradeLineItem/ram:AssociatedDocumentLineDocument", new XFunc(FX_EXTENDED.ft.nps.aaaj));
            // Inside each line's associated document, ram:LineID must appear exactly once.
            rule7.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:LineID\' must occur exactly 1 times.", new XFunc(FX_EXTENDED.ft.nps.aaak));
            CompiledPattern pattern828 = this.P82;
            CompiledRule rule8 = pattern828.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Inc" +
                    "ludedSupplyChainTradeLineItem/ram:AssociatedDocumentLineDocument/ram:IncludedNo" +
                    "te", new XFunc(FX_EXTENDED.ft.nps.aaal));
            // A note under the line document may hold at most one ram:Content and at most one
            // ram:SubjectCode. Two notes therefore pass only if each note keeps to these limits.
            rule8.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:Content\' may occur at maximum 1 times.", new XFunc(FX_EXTENDED.ft.nps.aaam));
            rule8.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:SubjectCode\' may occur at maximum 1 times.", new XFunc(FX_EXTENDED.ft.nps.aaan));
            CompiledPattern pattern829 = this.P82;
            CompiledRule rule9 = pattern829.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Inc" +
                    "ludedSupplyChainTradeLineItem/ram:AssociatedDocumentLineDocument/ram:IncludedNo" +
                    "te/ram:ContentCode", new XFunc(FX_EXTENDED.ft.nps.aaao));
            // The note's ContentCode gets two warnings, one for @listID and one for
            // @listVersionID. Because they are registered as separate checks, each is reported on
            // its own.
            rule9.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID\' marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.aaap));
            rule9.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID\' marked as not used in the given context.", new XFunc(FX_EXTENDED.ft.nps.aaaq));
        }
    }
}
