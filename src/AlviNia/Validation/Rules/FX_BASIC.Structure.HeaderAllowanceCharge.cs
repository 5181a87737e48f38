/*
 * Registers XPath-keyed validation rules on the shared P66 rule set, covering the payee party, the
 * receivable accounting account and the header-level SpecifiedTradeAllowanceCharge elements of a
 * CrossIndustryInvoice settlement. Each rule is created with P66.AddRule from a context path plus
 * an fq.jpd member, then gets checks and, for code lists, a named let. Every check passed true
 * here is an FX-NOT-USED warning, and every check passed false is an FX-OCCURS or FX-CODE fatal.
 * Both methods append to the same P66 object, so rules accumulate in call order.
 */
using System;

namespace AlviNia.Validation.Rules
{
#pragma warning disable                         // disable all warnings
    internal partial class FX_BASIC : CompiledRuleSet
    {
        /// <summary>
        /// Adds the payee and receivable-account rules, then begins the allowance rules that
        /// Pattern66_Part10 continues. Each AddRule result is kept in a local only long enough to
        /// attach its checks.
        /// </summary>
        private void Pattern66_Part9()
        {
            // The payee ID, postal address, trading name, tax registration, URI and receivable
            // account ID contexts each get a single FX-NOT-USED warning and nothing else.
            CompiledRule payeeIdRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:ID", fq.jpd.nbo);
            payeeIdRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Attribute @schemeID' marked as not used in the given context.", fq.jpd.nbp);

            CompiledRule payeeAddressRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:PostalTradeAddress", fq.jpd.nbq);
            payeeAddressRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Element 'ram:PostalTradeAddress' is marked as not used in the given context.", fq.jpd.nbr);

            // Only this payee rule targets the legal organization ID, and it is the only one in
            // this method that carries a code-list check instead of a not-used warning.
            CompiledRule payeeLegalIdRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:SpecifiedLegalOrganization/ram:ID", fq.jpd.nbs);
            // The let is registered on the rule before its FX-CODE check. Each code-list rule in
            // this file uses its own let name (codeValue12, codeValue8, codeValue7, codeValue21),
            // so the names are not shared between rules.
            payeeLegalIdRule.AddLet("codeValue12", fq.jpd.nbt);
            payeeLegalIdRule.AddCheck(false, "FX-CODE", "fatal",
                "Value of '@schemeID' is not allowed.", fq.jpd.nbu);

            CompiledRule payeeTradingNameRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:SpecifiedLegalOrganization/ram:TradingBusinessName", fq.jpd.nbx);
            payeeTradingNameRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Element 'ram:TradingBusinessName' is marked as not used in the given context.", fq.jpd.nby);

            CompiledRule payeeTaxRegistrationRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:SpecifiedTaxRegistration", fq.jpd.nbz);
            payeeTaxRegistrationRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Element 'ram:SpecifiedTaxRegistration' is marked as not used in the given context.", fq.jpd.nca);

            CompiledRule payeeUriRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:URIUniversalCommunication", fq.jpd.ncb);
            payeeUriRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Element 'ram:URIUniversalCommunication' is marked as not used in the given context.", fq.jpd.ncc);

            // This context reaches into ReceivableSpecifiedTradeAccountingAccount, not the payee.
            // It still reports the same @schemeID not-used warning text as the payee ID rule.
            CompiledRule receivableAccountIdRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ReceivableSpecifiedTradeAccountingAccount/ram:ID", fq.jpd.ncd);
            receivableAccountIdRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Attribute @schemeID' marked as not used in the given context.", fq.jpd.nce);

            // The predicate selects allowance/charge elements whose indicator is neither the
            // string "false" nor "true". Under XPath semantics this includes elements with no
            // ChargeIndicator at all, since not() of a comparison against an empty node set is
            // true. For example, an indicator of "1" matches here. Elements whose indicator is
            // "true" are selected by no rule in these two methods.
            CompiledRule otherAllowanceChargeRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ not(ram:ChargeIndicator/udt:Indicator=\"false\") and  not(ram:ChargeIndicator/udt:Indicator=\"true\")]", fq.jpd.ncf);
            otherAllowanceChargeRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Element variant 'ram:SpecifiedTradeAllowanceCharge[ not(ram:ChargeIndicator/udt:Indicator=\"false\") and not(ram:ChargeIndicator/udt:Indicator=\"true\")]' is marked as not used in the given context.", fq.jpd.nch);

            // Rules whose context ends in [ram:ChargeIndicator/udt:Indicator="false"] apply only
            // to allowances. The three fatal FX-OCCURS checks require ChargeIndicator,
            // ActualAmount and CategoryTradeTax to occur exactly once on each such element.
            CompiledRule allowanceRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]", fq.jpd.nci);
            allowanceRule.AddCheck(false, "FX-OCCURS", "fatal",
                "Element 'ram:ChargeIndicator' must occur exactly 1 times.", fq.jpd.nck);
            allowanceRule.AddCheck(false, "FX-OCCURS", "fatal",
                "Element 'ram:ActualAmount' must occur exactly 1 times.", fq.jpd.ncl);
            allowanceRule.AddCheck(false, "FX-OCCURS", "fatal",
                "Element 'ram:CategoryTradeTax' must occur exactly 1 times.", fq.jpd.ncm);

            // The allowance amount rules for ActualAmount and BasisAmount only warn about
            // @currencyID. They do not check the amount value itself.
            CompiledRule allowanceActualAmountRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:ActualAmount", fq.jpd.ncn);
            allowanceActualAmountRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Attribute @currencyID' marked as not used in the given context.", fq.jpd.ncp);
        }

        /// <summary>
        /// Continues the allowance rules on the same P66 set, descending into CategoryTradeTax and
        /// ReasonCode under the "false"-indicator allowance path.
        /// </summary>
        private void Pattern66_Part10()
        {
            CompiledRule allowanceBasisAmountRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:BasisAmount", fq.jpd.ncq);
            allowanceBasisAmountRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Attribute @currencyID' marked as not used in the given context.", fq.jpd.ncs);

            // Within an allowance's CategoryTradeTax, TypeCode and CategoryCode are mandatory and
            // fatal if not present exactly once. The next four rules mark BasisAmount,
            // CalculatedAmount, DueDateTypeCode and the exemption elements as not used.
            CompiledRule allowanceTaxRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax", fq.jpd.nct);
            allowanceTaxRule.AddCheck(false, "FX-OCCURS", "fatal",
                "Element 'ram:TypeCode' must occur exactly 1 times.", fq.jpd.ncv);
            allowanceTaxRule.AddCheck(false, "FX-OCCURS", "fatal",
                "Element 'ram:CategoryCode' must occur exactly 1 times.", fq.jpd.ncw);

            // BasisAmount appears both directly under the allowance and under its
            // CategoryTradeTax. These are separate contexts: the direct one only warns about
            // @currencyID, while this one warns about the whole element.
            CompiledRule allowanceTaxBasisAmountRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:BasisAmount", fq.jpd.ncx);
            allowanceTaxBasisAmountRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Element 'ram:BasisAmount' is marked as not used in the given context.", fq.jpd.ncz);

            CompiledRule allowanceTaxCalculatedAmountRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:CalculatedAmount", fq.jpd.nda);
            allowanceTaxCalculatedAmountRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Element 'ram:CalculatedAmount' is marked as not used in the given context.", fq.jpd.ndc);

            // The category code is validated against the list bound through codeValue8, and a
            // disallowed value is fatal rather than a warning.
            CompiledRule allowanceTaxCategoryCodeRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:CategoryCode", fq.jpd.ndd);
            allowanceTaxCategoryCodeRule.AddLet("codeValue8", fq.jpd.ndf);
            allowanceTaxCategoryCodeRule.AddCheck(false, "FX-CODE", "fatal",
                "Value of 'ram:CategoryCode' is not allowed.", fq.jpd.ndg);

            CompiledRule allowanceTaxDueDateRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:DueDateTypeCode", fq.jpd.ndj);
            allowanceTaxDueDateRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Element 'ram:DueDateTypeCode' is marked as not used in the given context.", fq.jpd.ndl);

            CompiledRule allowanceTaxExemptionReasonRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:ExemptionReason", fq.jpd.ndm);
            allowanceTaxExemptionReasonRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Element 'ram:ExemptionReason' is marked as not used in the given context.", fq.jpd.ndo);

            CompiledRule allowanceTaxExemptionReasonCodeRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:ExemptionReasonCode", fq.jpd.ndp);
            allowanceTaxExemptionReasonCodeRule.AddCheck(true, "FX-NOT-USED", "warning",
                "Element 'ram:ExemptionReasonCode' is marked as not used in the given context.", fq.jpd.ndr);

            // TypeCode follows the same let-then-fatal-check pattern as CategoryCode, but uses
            // codeValue7 and its own fq.jpd members.
            CompiledRule allowanceTaxTypeCodeRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:TypeCode", fq.jpd.nds);
            allowanceTaxTypeCodeRule.AddLet("codeValue7", fq.jpd.ndu);
            allowanceTaxTypeCodeRule.AddCheck(false, "FX-CODE", "fatal",
                "Value of 'ram:TypeCode' is not allowed.", fq.jpd.ndv);

            // ReasonCode has no occurrence check in these rules, so the FX-CODE check with
            // codeValue21 only applies when a ReasonCode element is present on a "false"-indicator
            // allowance.
            CompiledRule allowanceReasonCodeRule = P66.AddRule(
                "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:ReasonCode", fq.jpd.ndy);
            allowanceReasonCodeRule.AddLet("codeValue21", fq.jpd.nea);
            allowanceReasonCodeRule.AddCheck(false, "FX-CODE", "fatal",
                "Value of 'ram:ReasonCode' is not allowed.", fq.jpd.neb);
        }
    }
}
