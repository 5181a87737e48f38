using System.Xml.Schema;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_BASIC : CompiledRuleSet
    {
        /// <summary>
        /// This method adds rules to pattern P66 for charge entries in the header settlement: how
        /// often child elements occur, which code values are allowed, and which elements or
        /// attributes this profile does not use.
        /// </summary>
        private void Pattern66_Part11()
        {
            CompiledPattern _p_66_ = P66;

            // Every rule in this method only matches allowance/charge entries whose
            // `ChargeIndicator` is "true". Entries with "false" are not matched by these rules.
            CompiledRule rule = _p_66_.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]", (nsmgr, fn, node, position, size) => {
                return node;
            });
            CompiledRule rule2 = rule;
            // `SelectChildren` counts only direct children in the `ram` namespace. "Exactly 1"
            // fails both when the element is missing and when it is duplicated.
            rule2.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ChargeIndicator' must occur exactly 1 times.", (nsmgr, fn, node, position, size) => {
                return node.SelectChildren("ChargeIndicator", nsmgr.LookupNamespace("ram")).Count == 1;
            });
            rule2.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ActualAmount' must occur exactly 1 times.", (nsmgr, fn, node, position, size) => {
                return node.SelectChildren("ActualAmount", nsmgr.LookupNamespace("ram")).Count == 1;
            });
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CategoryTradeTax' must occur exactly 1 times.", (nsmgr, fn, node, position, size) => {
                return node.SelectChildren("CategoryTradeTax", nsmgr.LookupNamespace("ram")).Count == 1;
            });

            CompiledPattern _p_66_33 = P66;

            CompiledRule rule3 = _p_66_33.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ActualAmount", (nsmgr, fn, node, position, size) => {
                return node;
            });
            // Any charge `ActualAmount` that matches this context triggers a not-used warning
            // about `currencyID`.
            rule3.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", (nsmgr, fn, node, position, size) => {
                return true;
            });

            CompiledPattern _p_66_34 = P66;

            CompiledRule rule4 = _p_66_34.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:BasisAmount", (nsmgr, fn, node, position, size) => {
                return node;
            });
            rule4.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", (nsmgr, fn, node, position, size) => {
                return true;
            });

            CompiledPattern _p_66_35 = P66;

            CompiledRule rule5 = _p_66_35.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax", (nsmgr, fn, node, position, size) => {
                return node;
            });
            CompiledRule rule6 = rule5;
            rule6.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:TypeCode' must occur exactly 1 times.", (nsmgr, fn, node, position, size) => {
                return node.SelectChildren("TypeCode", nsmgr.LookupNamespace("ram")).Count == 1;
            });
            rule5.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CategoryCode' must occur exactly 1 times.", (nsmgr, fn, node, position, size) => {
                return node.SelectChildren("CategoryCode", nsmgr.LookupNamespace("ram")).Count == 1;
            });

            CompiledPattern _p_66_36 = P66;

            CompiledRule rule7 = _p_66_36.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:BasisAmount", (nsmgr, fn, node, position, size) => {
                return node;
            });
            // A `BasisAmount` inside the tax category of a charge is reported as a warning, not as
            // a fatal error.
            rule7.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:BasisAmount' is marked as not used in the given context.", (nsmgr, fn, node, position, size) => {
                return node;
            });

            CompiledPattern _p_66_37 = P66;

            CompiledRule rule8 = _p_66_37.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:CalculatedAmount", (nsmgr, fn, node, position, size) => {
                return node;
            });
            rule8.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CalculatedAmount' is marked as not used in the given context.", (nsmgr, fn, node, position, size) => {
                return node;
            });

            CompiledPattern _p_66_38 = P66;

            CompiledRule rule9 = _p_66_38.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:CategoryCode", (nsmgr, fn, node, position, size) => {
                return node;
            });
            CompiledRule rule10 = rule9;
            // The text value is bound under this name for the rule. The check below reads the node
            // text again instead of using the bound value.
            rule10.AddLet("codeValue8", (nsmgr, fn, node, position, size) => {
                return czzbase.TextNode(node);
            });
            rule9.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CategoryCode' is not allowed.", (nsmgr, fn, node, position, size) => {
                // `_checkCode` reads the rule set from a static field. The field must be assigned
                // right before each call, or the code lookup runs against whichever rule set was
                // stored last.
                BuildInClass._currentRuleSet = (CurrentRuleSet as FX_BASIC);
                // The category code text must be a value from code list "4461".
                return BuildInClass._checkCode(nsmgr, fn, czzbase.TextNode(node), "4461");
            });

            CompiledPattern _p_66_39 = P66;

            CompiledRule rule11 = _p_66_39.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:DueDateTypeCode", (nsmgr, fn, node, position, size) => {
                return node;
            });
            rule11.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:DueDateTypeCode' is marked as not used in the given context.", (nsmgr, fn, node, position, size) => {
                return node;
            });

            CompiledPattern _p_66_40 = P66;

            CompiledRule rule12 = _p_66_40.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:ExemptionReason", (nsmgr, fn, node, position, size) => {
                return node;
            });
            rule12.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:ExemptionReason' is marked as not used in the given context.", (nsmgr, fn, node, position, size) => {
                return true;
            });

            CompiledPattern _p_66_41 = P66;

            CompiledRule rule13 = _p_66_41.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:ExemptionReasonCode", (nsmgr, fn, node, position, size) => {
                return node;
            });
            rule13.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:ExemptionReasonCode' is marked as not used in the given context.", (nsmgr, fn, node, position, size) => {
                return true;
            });
        }

        /// <summary>
        /// This method continues pattern P66 with rules for charge reason codes, payment terms and
        /// the header monetary summation.
        /// </summary>
        private void Pattern66_Part12()
        {
            CompiledPattern _p_66_42 = P66;

            CompiledRule rule14 = _p_66_42.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:TypeCode", (nsmgr, fn, node, position, size) => {
                return node;
            });
            CompiledRule rule15 = rule14;
            // The text value is bound under this name for the rule. The check below reads the node
            // text again itself.
            rule15.AddLet("codeValue7", (nsmgr, fn, node, position, size) => {
                return czzbase.TextNode(node);
            });
            rule14.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:TypeCode' is not allowed.", (nsmgr, fn, node, position, size) => {
                BuildInClass._currentRuleSet = (CurrentRuleSet as FX_BASIC);
                // The type code text must be a value from code list "5305".
                return BuildInClass._checkCode(nsmgr, fn, czzbase.TextNode(node), "5305");
            });

            CompiledPattern _p_66_43 = P66;

            // `ReasonCode` is split on `@listID`. With no `listID`, the code is checked against
            // the lists below. With any `listID` other than "5153`", a not-used warning is raised.
            // With `listID="5153"`, neither rule matches, so these two rules leave it unchecked.
            CompiledRule rule16 = _p_66_43.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ReasonCode[ not(not (@listID)) and  not(@listID=\"5153\")]", (nsmgr, fn, node, position, size) => {
                return node;
            });
            rule16.AddCheck(true, "FX-NOT-USED", "warning", "Element variant 'ram:ReasonCode[ not(not (@listID)) and not(@listID=\"5153\")]' is marked as not used in the given context.", (nsmgr, fn, node, position, size) => {
                return true;
            });

            CompiledPattern _p_66_44 = P66;

            CompiledRule rule17 = _p_66_44.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ReasonCode[not (@listID)]", (nsmgr, fn, node, position, size) => {
                return node;
            });
            CompiledRule rule18 = rule17;
            // The text value is bound under this name for the rule. The check below reads the node
            // text again itself.
            rule18.AddLet("codeValue22", (nsmgr, fn, node, position, size) => {
                return czzbase.TextNode(node);
            });
            rule17.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:ReasonCode[not (@listID)]' is not allowed.", (nsmgr, fn, node, position, size) => {
                BuildInClass._currentRuleSet = (CurrentRuleSet as FX_BASIC);
                // When no `listID` is given, the value may come from any of these four code lists.
                return BuildInClass._checkCode(nsmgr, fn, czzbase.TextNode(node), "6441", "6445", "7141", "7161");
            });

            CompiledPattern _p_66_45 = P66;

            CompiledRule rule19 = _p_66_45.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms", (nsmgr, fn, node, position, size) => {
                return node;
            });
            CompiledRule rule20 = rule19;
            // The payment terms may omit `Description` and `DirectDebitMandateID`, but may hold at
            // most one of each.
            rule20.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Description' may occur at maximum 1 times.", (nsmgr, fn, node, position, size) => {
                return node.SelectChildren("Description", nsmgr.LookupNamespace("ram")).Count <= 1;
            });
            rule19.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:DirectDebitMandateID' may occur at maximum 1 times.", (nsmgr, fn, node, position, size) => {
                return node.SelectChildren("DirectDebitMandateID", nsmgr.LookupNamespace("ram")).Count <= 1;
            });

            CompiledPattern _p_66_46 = P66;

            CompiledRule rule21 = _p_66_46.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:DirectDebitMandateID", (nsmgr, fn, node, position, size) => {
                return node;
            });
            rule21.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", (nsmgr, fn, node, position, size) => {
                return true;
            });

            CompiledPattern _p_66_47 = P66;

            CompiledRule rule22 = _p_66_47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:DueDateDateTime/udt:DateTimeString", (nsmgr, fn, node, position, size) => {
                return node;
            });
            CompiledRule rule23 = rule22;
            // The `format` attribute is bound under this name for the rule. The checks below read
            // the attribute from the node directly.
            rule23.AddLet("codeValue3", (nsmgr, fn, node, position, size) => {
                return node.GetAttribute("format", "");
            });
            CompiledRule rule23b = rule22;
            rule23b.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", (nsmgr, fn, node, position, size) => {
                // The navigator is cloned because `MoveToAttribute` repositions the navigator it
                // is called on. The clone leaves `node` on the element for the other checks of
                // this rule.
                return node.Clone().MoveToAttribute("format", "");
            });
            // "203" is the only accepted format. A missing `format` attribute reads as an empty
            // string here, so it fails this check as well as the required-attribute check above.
            rule22.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", (nsmgr, fn, node, position, size) => {
                switch (node.GetAttribute("format", ""))
                {
                    case "203":
                        return true;
                }
                return false;
            });

            CompiledPattern _p_66_48 = P66;

            CompiledRule rule24 = _p_66_48.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation", (nsmgr, fn, node, position, size) => {
                return node;
            });
            CompiledRule rule25 = rule24;
            // The line total, tax basis total, grand total and due payable amount must each occur
            // exactly once. Charge total, allowance total and prepaid total may be absent but not
            // repeated.
            rule25.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:LineTotalAmount' must occur exactly 1 times.", (nsmgr, fn, node, position, size) => {
                return node.SelectChildren("LineTotalAmount", nsmgr.LookupNamespace("ram")).Count == 1;
            });
            rule25.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ChargeTotalAmount' may occur at maximum 1 times.", (nsmgr, fn, node, position, size) => {
                return node.SelectChildren("ChargeTotalAmount", nsmgr.LookupNamespace("ram")).Count <= 1;
            });
            rule25.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:AllowanceTotalAmount' may occur at maximum 1 times.", (nsmgr, fn, node, position, size) => {
                return node.SelectChildren("AllowanceTotalAmount", nsmgr.LookupNamespace("ram")).Count <= 1;
            });
            rule25.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:TaxBasisTotalAmount' must occur exactly 1 times.", (nsmgr, fn, node, position, size) => {
                return node.SelectChildren("TaxBasisTotalAmount", nsmgr.LookupNamespace("ram")).Count == 1;
            });
            rule25.AddCheck(false, "FX-OCCURS", "fatal", "Element variant 'ram:TaxTotalAmount[@currencyID=../../ram:InvoiceCurrencyCode]' may occur at maximum 1 times.", (nsmgr, fn, node, position, size) => {
                // The currency code is looked up on the parent settlement element (`../` from the
                // monetary summation), not on the summation itself. If the invoice has no
                // `ram:InvoiceCurrencyCode`, this check passes without counting anything.
                XPathNavigator currency = node.SelectSingleNode("../ram:InvoiceCurrencyCode", nsmgr);
                if (currency == null)
                {
                    return true;
                }
                int count = 0;
                foreach (XPathNavigator c in node.SelectChildren("TaxTotalAmount", nsmgr.LookupNamespace("ram")))
                {
                    // Only amounts whose `currencyID` matches the currency code text exactly are
                    // counted. For example, with invoice currency EUR, two `TaxTotalAmount`
                    // children with `currencyID="EUR"` give a count of 2 and fail. One EUR and one
                    // USD give a count of 1 and pass.
                    if (c.GetAttribute("currencyID", "") == currency.Value)
                    {
                        count++;
                    }
                }
                return count <= 1;
            });
            rule25.AddCheck(false, "FX-OCCURS", "fatal", "Element variant 'ram:TaxTotalAmount[@currencyID=../../ram:TaxCurrencyCode]' may occur at maximum 1 times.", (nsmgr, fn, node, position, size) => {
                // This works the same way as the invoice currency check, but against
                // `ram:TaxCurrencyCode`. When both codes hold the same value, the same elements
                // are counted twice, once by each check, and each check can fail on its own.
                XPathNavigator currency = node.SelectSingleNode("../ram:TaxCurrencyCode", nsmgr);
                if (currency == null)
                {
                    return true;
                }
                int count = 0;
                foreach (XPathNavigator c in node.SelectChildren("TaxTotalAmount", nsmgr.LookupNamespace("ram")))
                {
                    if (c.GetAttribute("currencyID", "") == currency.Value)
                    {
                        count++;
                    }
                }
                return count <= 1;
            });
            rule25.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:GrandTotalAmount' must occur exactly 1 times.", (nsmgr, fn, node, position, size) => {
                return node.SelectChildren("GrandTotalAmount", nsmgr.LookupNamespace("ram")).Count == 1;
            });
            rule25.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:TotalPrepaidAmount' may occur at maximum 1 times.", (nsmgr, fn, node, position, size) => {
                return node.SelectChildren("TotalPrepaidAmount", nsmgr.LookupNamespace("ram")).Count <= 1;
            });
            rule24.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:DuePayableAmount' must occur exactly 1 times.", (nsmgr, fn, node, position, size) => {
                return node.SelectChildren("DuePayableAmount", nsmgr.LookupNamespace("ram")).Count == 1;
            });

            CompiledPattern _p_66_49 = P66;

            CompiledRule rule26 = _p_66_49.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:AllowanceTotalAmount", (nsmgr, fn, node, position, size) => {
                return node;
            });
            rule26.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", (nsmgr, fn, node, position, size) => {
                return true;
            });

            CompiledPattern _p_66_50 = P66;

            CompiledRule rule27 = _p_66_50.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:ChargeTotalAmount", (nsmgr, fn, node, position, size) => {
                return node;
            });
            rule27.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", (nsmgr, fn, node, position, size) => {
                return true;
            });

            CompiledPattern _p_66_51 = P66;

            CompiledRule rule28 = _p_66_51.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:DuePayableAmount", (nsmgr, fn, node, position, size) => {
                return node;
            });
            rule28.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", (nsmgr, fn, node, position, size) => {
                return true;
            });
        }
    }
}
