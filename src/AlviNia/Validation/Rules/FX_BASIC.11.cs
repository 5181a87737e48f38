using System;

namespace AlviNia.Validation.Rules
{
#pragma warning disable                         // disable all warnings
    internal partial class FX_BASIC : CompiledRuleSet
    {
        private void Pattern66_Part9()
        {
            // Each rule ties one absolute path to its context delegate. Changing the path text
            // changes which nodes are validated, so the path and the delegate are kept as a pair.
            CompiledRule payeeIdRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:ID",
                P66PayeeIdContext);
            // Rules of the "FX-NOT-USED" kind report at "warning" level and do not reject the
            // document. Those of the "FX-OCCURS" and "FX-CODE" kind report at "fatal".
            payeeIdRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Attribute @schemeID' marked as not used in the given context.",
                P66PayeeIdSchemeNotUsedTest);

            CompiledRule payeeAddressRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:PostalTradeAddress",
                P66PayeePostalAddressContext);
            payeeAddressRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Element 'ram:PostalTradeAddress' is marked as not used in the given context.",
                P66PayeePostalAddressNotUsedTest);

            CompiledRule payeeLegalIdRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:SpecifiedLegalOrganization/ram:ID",
                P66PayeeLegalOrganizationIdContext);
            // The variable is added to the rule ahead of its check, so the check's test runs with
            // "codeValue12" already declared on the same rule. Each code rule here follows the
            // same order.
            payeeLegalIdRule.AddLet("codeValue12", P66PayeeLegalOrganizationIdCodeValue);
            // The message names '@schemeID' but the context is the legal organization ID element.
            // The allowed list comes from the let value, not from this text.
            payeeLegalIdRule.AddCheck(false, "FX-CODE", "fatal",
                "Value of '@schemeID' is not allowed.",
                P66PayeeLegalOrganizationIdCodeTest);

            CompiledRule payeeTradingNameRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:SpecifiedLegalOrganization/ram:TradingBusinessName",
                P66PayeeTradingBusinessNameContext);
            payeeTradingNameRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Element 'ram:TradingBusinessName' is marked as not used in the given context.",
                P66PayeeTradingBusinessNameNotUsedTest);

            CompiledRule payeeTaxRegistrationRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:SpecifiedTaxRegistration",
                P66PayeeTaxRegistrationContext);
            payeeTaxRegistrationRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Element 'ram:SpecifiedTaxRegistration' is marked as not used in the given context.",
                P66PayeeTaxRegistrationNotUsedTest);

            CompiledRule payeeUriRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:URIUniversalCommunication",
                P66PayeeUriCommunicationContext);
            payeeUriRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Element 'ram:URIUniversalCommunication' is marked as not used in the given context.",
                P66PayeeUriCommunicationNotUsedTest);

            // This rule sits outside the payee party, on the receivable accounting account ID.
            // Like the payee ID, it only warns about the scheme attribute.
            CompiledRule receivableAccountIdRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ReceivableSpecifiedTradeAccountingAccount/ram:ID",
                P66ReceivableAccountIdContext);
            receivableAccountIdRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Attribute @schemeID' marked as not used in the given context.",
                P66ReceivableAccountIdSchemeNotUsedTest);

            // Catches every allowance or charge whose indicator is neither "false" nor "true",
            // including one with no indicator at all. Values such as "0" or "1" land here, not in
            // the allowance rules. Entries with "true" match no rule in these two methods.
            CompiledRule otherAllowanceChargeRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ not(ram:ChargeIndicator/udt:Indicator=\"false\") and  not(ram:ChargeIndicator/udt:Indicator=\"true\")]",
                P66OtherAllowanceChargeContext);
            otherAllowanceChargeRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Element variant 'ram:SpecifiedTradeAllowanceCharge[ not(ram:ChargeIndicator/udt:Indicator=\"false\") and not(ram:ChargeIndicator/udt:Indicator=\"true\")]' is marked as not used in the given context.",
                P66OtherAllowanceChargeNotUsedTest);

            // Matches only allowances whose indicator equals the string "false". Because XPath
            // compares node-sets by "any node equals", an allowance with two indicators, one of
            // them "false", still lands here, and the occurrence check below then reports it.
            CompiledRule allowanceRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]",
                P66AllowanceContext);
            // The context can only select nodes that already have one indicator equal to "false",
            // so this check fires only when more than one indicator is present, never when none
            // is.
            allowanceRule.AddCheck(false, "FX-OCCURS", "fatal",
                "Element 'ram:ChargeIndicator' must occur exactly 1 times.",
                P66AllowanceChargeIndicatorOccursTest);
            allowanceRule.AddCheck(false, "FX-OCCURS", "fatal",
                "Element 'ram:ActualAmount' must occur exactly 1 times.",
                P66AllowanceActualAmountOccursTest);
            allowanceRule.AddCheck(false, "FX-OCCURS", "fatal",
                "Element 'ram:CategoryTradeTax' must occur exactly 1 times.",
                P66AllowanceCategoryTradeTaxOccursTest);

            // This path carries the same "false" predicate as the allowance rule, so an amount
            // under a charge or an unmarked entry is never checked here.
            CompiledRule allowanceActualAmountRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:ActualAmount",
                P66AllowanceActualAmountContext);
            allowanceActualAmountRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Attribute @currencyID' marked as not used in the given context.",
                P66AllowanceActualAmountCurrencyNotUsedTest);
        }

        /// <summary>
        /// Continues the rules of the same pattern set P66. The split across numbered parts only
        /// affects the order of registration, and the rules keep the order in which they are added.
        /// </summary>
        private void Pattern66_Part10()
        {
            CompiledRule allowanceBasisAmountRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:BasisAmount",
                P66AllowanceBasisAmountContext);
            allowanceBasisAmountRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Attribute @currencyID' marked as not used in the given context.",
                P66AllowanceBasisAmountCurrencyNotUsedTest);

            // Tax categories are checked only beneath allowances. Each one must have exactly one
            // TypeCode and one CategoryCode, while BasisAmount, CalculatedAmount, DueDateTypeCode
            // and both exemption elements only draw warnings.
            CompiledRule allowanceTaxRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax",
                P66AllowanceTaxContext);
            allowanceTaxRule.AddCheck(false, "FX-OCCURS", "fatal",
                "Element 'ram:TypeCode' must occur exactly 1 times.",
                P66AllowanceTaxTypeCodeOccursTest);
            allowanceTaxRule.AddCheck(false, "FX-OCCURS", "fatal",
                "Element 'ram:CategoryCode' must occur exactly 1 times.",
                P66AllowanceTaxCategoryCodeOccursTest);

            CompiledRule allowanceTaxBasisAmountRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:BasisAmount",
                P66AllowanceTaxBasisAmountContext);
            allowanceTaxBasisAmountRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Element 'ram:BasisAmount' is marked as not used in the given context.",
                P66AllowanceTaxBasisAmountNotUsedTest);

            CompiledRule allowanceTaxCalculatedAmountRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:CalculatedAmount",
                P66AllowanceTaxCalculatedAmountContext);
            allowanceTaxCalculatedAmountRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Element 'ram:CalculatedAmount' is marked as not used in the given context.",
                P66AllowanceTaxCalculatedAmountNotUsedTest);

            // An absent CategoryCode never reaches this rule because there is no node to match.
            // That case is covered by the occurrence check on the parent CategoryTradeTax instead.
            CompiledRule allowanceTaxCategoryCodeRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:CategoryCode",
                P66AllowanceTaxCategoryCodeContext);
            // Each code rule declares its own numbered variable ("codeValue8", "codeValue7",
            // "codeValue21"). Reusing one name across rules would tie unrelated code lists
            // together.
            allowanceTaxCategoryCodeRule.AddLet("codeValue8", P66AllowanceTaxCategoryCodeValue);
            allowanceTaxCategoryCodeRule.AddCheck(false, "FX-CODE", "fatal",
                "Value of 'ram:CategoryCode' is not allowed.",
                P66AllowanceTaxCategoryCodeTest);

            CompiledRule allowanceTaxDueDateRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:DueDateTypeCode",
                P66AllowanceTaxDueDateTypeCodeContext);
            allowanceTaxDueDateRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Element 'ram:DueDateTypeCode' is marked as not used in the given context.",
                P66AllowanceTaxDueDateTypeCodeNotUsedTest);

            CompiledRule allowanceTaxExemptionReasonRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:ExemptionReason",
                P66AllowanceTaxExemptionReasonContext);
            allowanceTaxExemptionReasonRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Element 'ram:ExemptionReason' is marked as not used in the given context.",
                P66AllowanceTaxExemptionReasonNotUsedTest);

            CompiledRule allowanceTaxExemptionReasonCodeRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:ExemptionReasonCode",
                P66AllowanceTaxExemptionReasonCodeContext);
            allowanceTaxExemptionReasonCodeRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Element 'ram:ExemptionReasonCode' is marked as not used in the given context.",
                P66AllowanceTaxExemptionReasonCodeNotUsedTest);

            CompiledRule allowanceTaxTypeCodeRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:TypeCode",
                P66AllowanceTaxTypeCodeContext);
            allowanceTaxTypeCodeRule.AddLet("codeValue7", P66AllowanceTaxTypeCodeValue);
            allowanceTaxTypeCodeRule.AddCheck(false, "FX-CODE", "fatal",
                "Value of 'ram:TypeCode' is not allowed.",
                P66AllowanceTaxTypeCodeTest);

            // ReasonCode has no occurrence check, so it is optional. Only a value that is present
            // is compared against the list.
            CompiledRule allowanceReasonCodeRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:ReasonCode",
                P66AllowanceReasonCodeContext);
            allowanceReasonCodeRule.AddLet("codeValue21", P66AllowanceReasonCodeValue);
            allowanceReasonCodeRule.AddCheck(false, "FX-CODE", "fatal",
                "Value of 'ram:ReasonCode' is not allowed.",
                P66AllowanceReasonCodeTest);
        }
    }
}
