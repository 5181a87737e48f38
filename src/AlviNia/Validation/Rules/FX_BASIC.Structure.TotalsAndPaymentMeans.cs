/*
 * Registers validation rules on the shared pattern P66 for a CrossIndustryInvoice document: the
 * header monetary summation, the payment means and their accounts, the tax currency code, and the
 * first levels of every trade line item. Each rule is built the same way. An absolute XPath
 * context string and a compiled selector delegate go to AddRule, and checks are then attached with
 * AddCheck, with an AddLet binding first where a code value is checked. Each delegate is taken
 * from a field under fq when that field is non-null. Otherwise a jpd member is wrapped in a new
 * XFunc and written back, so later runs of either method reuse the same instances. Besides filling
 * those fields, both methods only call AddRule, AddLet and AddCheck on P66 and on the rules it
 * returns, so P66 has to be set before they run.
 */
using System;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_BASIC : CompiledRuleSet
    {

        /// <summary>
        /// Adds to P66 the rules for GrandTotalAmount, LineTotalAmount, TaxBasisTotalAmount, the
        /// three currency variants of TaxTotalAmount, TotalPrepaidAmount, the payment means element
        /// and the two payee account identifiers. Every block repeats the same sequence: take the
        /// pattern, build the context path, get or create the selector, call AddRule, then get or
        /// create each test and attach it. For the two code-checked variants, the value is also
        /// bound with AddLet before the check.
        /// </summary>
        private void Pattern66_Part13()
        {
            // Every pattern local in this method refers to the same P66 object, so all rules
            // registered here accumulate on one pattern rather than on separate ones.
            CompiledPattern grandTotalPattern = P66;
            // The path is absolute from the document root. Only a GrandTotalAmount under the
            // header settlement's monetary summation matches; the same element name anywhere else
            // in the tree is not selected by this rule.
            String grandTotalContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:GrandTotalAmount";
            XFunc grandTotalSelector;
            // Trace of the get-or-create step: on the first run fq.lgz is null, so the else branch
            // wraps jpd.nhj and stores the wrapper. On any later run the field is non-null and the
            // stored wrapper is returned unchanged. Every selector, let value and test below
            // follows the same step with its own field and jpd member.
            if (FX_BASIC.fq.lgz != null)
            {
                grandTotalSelector = FX_BASIC.fq.lgz;
            }
            else
            {
                grandTotalSelector = new XFunc(FX_BASIC.fq.jpd.nhj);
                FX_BASIC.fq.lgz = grandTotalSelector;
            }
            // AddRule receives both the readable XPath text and the compiled selector. The
            // returned CompiledRule is the object that every check for this context must be
            // attached to.
            CompiledRule grandTotalRule = grandTotalPattern.AddRule(grandTotalContext, grandTotalSelector);
            // Every FX-NOT-USED check in this file passes true here with role warning, while every
            // FX-OCCURS and FX-CODE check passes false with role fatal. Keep that pairing when
            // adding a check of either kind.
            bool grandTotalIsReport = true;
            String grandTotalId = "FX-NOT-USED";
            String grandTotalRole = "warning";
            String grandTotalMessage = "Attribute @currencyID' marked as not used in the given context.";
            XFunc grandTotalTest;
            if (FX_BASIC.fq.lha != null)
            {
                grandTotalTest = FX_BASIC.fq.lha;
            }
            else
            {
                grandTotalTest = new XFunc(FX_BASIC.fq.jpd.nhk);
                FX_BASIC.fq.lha = grandTotalTest;
            }
            // The message is fixed text, and the condition under which it applies lives in the
            // test delegate wrapped from jpd.nhk, not in this method.
            grandTotalRule.AddCheck(grandTotalIsReport, grandTotalId, grandTotalRole, grandTotalMessage, grandTotalTest);
            // LineTotalAmount repeats the GrandTotalAmount steps with its own fields, lhb and lhc,
            // so the two rules share no delegate instance even though their id, role and message
            // are identical.
            CompiledPattern lineTotalPattern = P66;
            String lineTotalContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:LineTotalAmount";
            XFunc lineTotalSelector;
            if (FX_BASIC.fq.lhb != null)
            {
                lineTotalSelector = FX_BASIC.fq.lhb;
            }
            else
            {
                lineTotalSelector = new XFunc(FX_BASIC.fq.jpd.nhl);
                FX_BASIC.fq.lhb = lineTotalSelector;
            }
            CompiledRule lineTotalRule = lineTotalPattern.AddRule(lineTotalContext, lineTotalSelector);
            bool lineTotalIsReport = true;
            String lineTotalId = "FX-NOT-USED";
            String lineTotalRole = "warning";
            String lineTotalMessage = "Attribute @currencyID' marked as not used in the given context.";
            XFunc lineTotalTest;
            if (FX_BASIC.fq.lhc != null)
            {
                lineTotalTest = FX_BASIC.fq.lhc;
            }
            else
            {
                lineTotalTest = new XFunc(FX_BASIC.fq.jpd.nhm);
                FX_BASIC.fq.lhc = lineTotalTest;
            }
            lineTotalRule.AddCheck(lineTotalIsReport, lineTotalId, lineTotalRole, lineTotalMessage, lineTotalTest);
            // TaxBasisTotalAmount follows the same attribute-warning pattern, keeping its selector
            // in lhd and its test in lhe.
            CompiledPattern taxBasisTotalPattern = P66;
            String taxBasisTotalContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TaxBasisTotalAmount";
            XFunc taxBasisTotalSelector;
            if (FX_BASIC.fq.lhd != null)
            {
                taxBasisTotalSelector = FX_BASIC.fq.lhd;
            }
            else
            {
                taxBasisTotalSelector = new XFunc(FX_BASIC.fq.jpd.nhn);
                FX_BASIC.fq.lhd = taxBasisTotalSelector;
            }
            CompiledRule taxBasisTotalRule = taxBasisTotalPattern.AddRule(taxBasisTotalContext, taxBasisTotalSelector);
            bool taxBasisTotalIsReport = true;
            String taxBasisTotalId = "FX-NOT-USED";
            String taxBasisTotalRole = "warning";
            String taxBasisTotalMessage = "Attribute @currencyID' marked as not used in the given context.";
            XFunc taxBasisTotalTest;
            if (FX_BASIC.fq.lhe != null)
            {
                taxBasisTotalTest = FX_BASIC.fq.lhe;
            }
            else
            {
                taxBasisTotalTest = new XFunc(FX_BASIC.fq.jpd.nho);
                FX_BASIC.fq.lhe = taxBasisTotalTest;
            }
            taxBasisTotalRule.AddCheck(taxBasisTotalIsReport, taxBasisTotalId, taxBasisTotalRole, taxBasisTotalMessage, taxBasisTotalTest);
            // TaxTotalAmount is split into three rules by the value of its currencyID attribute.
            // This first rule covers amounts whose currency matches neither the invoice currency
            // nor the tax currency.
            CompiledPattern otherCurrencyTaxPattern = P66;
            // The path ../../ climbs from TaxTotalAmount past the monetary summation to
            // ApplicableHeaderTradeSettlement, where both currency codes sit. Example: with
            // InvoiceCurrencyCode EUR and TaxCurrencyCode GBP, currencyID USD matches here, while
            // EUR and GBP do not. If TaxCurrencyCode is absent, the comparison with the empty
            // node-set is false and its not() is true, so only the invoice currency excludes an
            // element.
            String otherCurrencyTaxContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TaxTotalAmount[ not(@currencyID=../../ram:InvoiceCurrencyCode) and  not(@currencyID=../../ram:TaxCurrencyCode)]";
            XFunc otherCurrencyTaxSelector;
            if (FX_BASIC.fq.lhg != null)
            {
                otherCurrencyTaxSelector = FX_BASIC.fq.lhg;
            }
            else
            {
                otherCurrencyTaxSelector = new XFunc(FX_BASIC.fq.jpd.nhp);
                FX_BASIC.fq.lhg = otherCurrencyTaxSelector;
            }
            CompiledRule otherCurrencyTaxRule = otherCurrencyTaxPattern.AddRule(otherCurrencyTaxContext, otherCurrencyTaxSelector);
            bool otherCurrencyTaxIsReport = true;
            String otherCurrencyTaxId = "FX-NOT-USED";
            String otherCurrencyTaxRole = "warning";
            // Unlike the attribute warnings above, this warning is about the whole element
            // variant, and its message repeats the predicate from the context string.
            String otherCurrencyTaxMessage = "Element variant 'ram:TaxTotalAmount[ not(@currencyID=../../ram:InvoiceCurrencyCode) and not(@currencyID=../../ram:TaxCurrencyCode)]' is marked as not used in the given context.";
            XFunc otherCurrencyTaxTest;
            if (FX_BASIC.fq.lhh != null)
            {
                otherCurrencyTaxTest = FX_BASIC.fq.lhh;
            }
            else
            {
                otherCurrencyTaxTest = new XFunc(FX_BASIC.fq.jpd.nhr);
                FX_BASIC.fq.lhh = otherCurrencyTaxTest;
            }
            otherCurrencyTaxRule.AddCheck(otherCurrencyTaxIsReport, otherCurrencyTaxId, otherCurrencyTaxRole, otherCurrencyTaxMessage, otherCurrencyTaxTest);
            // This second variant selects the TaxTotalAmount whose currency equals the invoice
            // currency, and checks that currency's value against a code list through a let
            // binding.
            CompiledPattern invoiceCurrencyTaxPattern = P66;
            // Example: with InvoiceCurrencyCode EUR, currencyID EUR matches here. If
            // TaxCurrencyCode is also EUR, the same element also satisfies the tax-currency
            // variant below. It then falls under both contexts at once, while the other-currency
            // variant above excludes it.
            String invoiceCurrencyTaxContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TaxTotalAmount[@currencyID=../../ram:InvoiceCurrencyCode]";
            XFunc invoiceCurrencyTaxSelector;
            if (FX_BASIC.fq.lhj != null)
            {
                invoiceCurrencyTaxSelector = FX_BASIC.fq.lhj;
            }
            else
            {
                invoiceCurrencyTaxSelector = new XFunc(FX_BASIC.fq.jpd.nhs);
                FX_BASIC.fq.lhj = invoiceCurrencyTaxSelector;
            }
            CompiledRule invoiceCurrencyTaxRule = invoiceCurrencyTaxPattern.AddRule(invoiceCurrencyTaxContext, invoiceCurrencyTaxSelector);
            // The let target is the same CompiledRule object as invoiceCurrencyTaxRule, so the
            // binding and the check below end up on one rule.
            CompiledRule invoiceCurrencyTaxLetTarget = invoiceCurrencyTaxRule;
            // codeValue23 is bound only on this rule. The tax-currency variant below binds
            // codeValue24 with its own value delegate and field, so the two bindings never share
            // an instance.
            String invoiceCurrencyTaxLetName = "codeValue23";
            XFunc invoiceCurrencyTaxLetValue;
            if (FX_BASIC.fq.lhk != null)
            {
                invoiceCurrencyTaxLetValue = FX_BASIC.fq.lhk;
            }
            else
            {
                invoiceCurrencyTaxLetValue = new XFunc(FX_BASIC.fq.jpd.nhu);
                FX_BASIC.fq.lhk = invoiceCurrencyTaxLetValue;
            }
            // The binding is attached ahead of the FX-CODE check on the same rule, so it is
            // already present on the rule when the check is added.
            invoiceCurrencyTaxLetTarget.AddLet(invoiceCurrencyTaxLetName, invoiceCurrencyTaxLetValue);
            // Code-list checks pass false with role fatal, as every FX-CODE check in this file
            // does.
            bool invoiceCurrencyTaxIsReport = false;
            String invoiceCurrencyTaxId = "FX-CODE";
            String invoiceCurrencyTaxRole = "fatal";
            String invoiceCurrencyTaxMessage = "Value of '@currencyID' is not allowed.";
            XFunc invoiceCurrencyTaxTest;
            if (FX_BASIC.fq.lhn != null)
            {
                invoiceCurrencyTaxTest = FX_BASIC.fq.lhn;
            }
            else
            {
                invoiceCurrencyTaxTest = new XFunc(FX_BASIC.fq.jpd.nhv);
                FX_BASIC.fq.lhn = invoiceCurrencyTaxTest;
            }
            invoiceCurrencyTaxRule.AddCheck(invoiceCurrencyTaxIsReport, invoiceCurrencyTaxId, invoiceCurrencyTaxRole, invoiceCurrencyTaxMessage, invoiceCurrencyTaxTest);
            // Third variant: TaxTotalAmount in the tax currency, checked against a code list like
            // the invoice-currency variant but with its own let name and delegates.
            CompiledPattern taxCurrencyTaxPattern = P66;
            // Example: with TaxCurrencyCode GBP, currencyID GBP matches here. When no
            // TaxCurrencyCode element exists, the comparison with the empty node-set is false, so
            // no TaxTotalAmount reaches this rule.
            String taxCurrencyTaxContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TaxTotalAmount[@currencyID=../../ram:TaxCurrencyCode]";
            XFunc taxCurrencyTaxSelector;
            if (FX_BASIC.fq.lhp != null)
            {
                taxCurrencyTaxSelector = FX_BASIC.fq.lhp;
            }
            else
            {
                taxCurrencyTaxSelector = new XFunc(FX_BASIC.fq.jpd.nhy);
                FX_BASIC.fq.lhp = taxCurrencyTaxSelector;
            }
            CompiledRule taxCurrencyTaxRule = taxCurrencyTaxPattern.AddRule(taxCurrencyTaxContext, taxCurrencyTaxSelector);
            CompiledRule taxCurrencyTaxLetTarget = taxCurrencyTaxRule;
            // codeValue24 is the binding name for this rule only; its value comes from the
            // delegate stored in lhq.
            String taxCurrencyTaxLetName = "codeValue24";
            XFunc taxCurrencyTaxLetValue;
            if (FX_BASIC.fq.lhq != null)
            {
                taxCurrencyTaxLetValue = FX_BASIC.fq.lhq;
            }
            else
            {
                taxCurrencyTaxLetValue = new XFunc(FX_BASIC.fq.jpd.nia);
                FX_BASIC.fq.lhq = taxCurrencyTaxLetValue;
            }
            taxCurrencyTaxLetTarget.AddLet(taxCurrencyTaxLetName, taxCurrencyTaxLetValue);
            bool taxCurrencyTaxIsReport = false;
            String taxCurrencyTaxId = "FX-CODE";
            String taxCurrencyTaxRole = "fatal";
            String taxCurrencyTaxMessage = "Value of '@currencyID' is not allowed.";
            XFunc taxCurrencyTaxTest;
            if (FX_BASIC.fq.lht != null)
            {
                taxCurrencyTaxTest = FX_BASIC.fq.lht;
            }
            else
            {
                taxCurrencyTaxTest = new XFunc(FX_BASIC.fq.jpd.nib);
                FX_BASIC.fq.lht = taxCurrencyTaxTest;
            }
            taxCurrencyTaxRule.AddCheck(taxCurrencyTaxIsReport, taxCurrencyTaxId, taxCurrencyTaxRole, taxCurrencyTaxMessage, taxCurrencyTaxTest);
            // TotalPrepaidAmount gets the same currencyID warning as the other summation amounts,
            // using fields lhu and lhv.
            CompiledPattern totalPrepaidPattern = P66;
            String totalPrepaidContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TotalPrepaidAmount";
            XFunc totalPrepaidSelector;
            if (FX_BASIC.fq.lhu != null)
            {
                totalPrepaidSelector = FX_BASIC.fq.lhu;
            }
            else
            {
                totalPrepaidSelector = new XFunc(FX_BASIC.fq.jpd.nie);
                FX_BASIC.fq.lhu = totalPrepaidSelector;
            }
            CompiledRule totalPrepaidRule = totalPrepaidPattern.AddRule(totalPrepaidContext, totalPrepaidSelector);
            bool totalPrepaidIsReport = true;
            String totalPrepaidId = "FX-NOT-USED";
            String totalPrepaidRole = "warning";
            String totalPrepaidMessage = "Attribute @currencyID' marked as not used in the given context.";
            XFunc totalPrepaidTest;
            if (FX_BASIC.fq.lhv != null)
            {
                totalPrepaidTest = FX_BASIC.fq.lhv;
            }
            else
            {
                totalPrepaidTest = new XFunc(FX_BASIC.fq.jpd.nif);
                FX_BASIC.fq.lhv = totalPrepaidTest;
            }
            totalPrepaidRule.AddCheck(totalPrepaidIsReport, totalPrepaidId, totalPrepaidRole, totalPrepaidMessage, totalPrepaidTest);
            // The payment means rule carries two occurrence checks: one for TypeCode and one for
            // the payee creditor account.
            CompiledPattern paymentMeansPattern = P66;
            // The context matches every SpecifiedTradeSettlementPaymentMeans directly under the
            // header settlement, not the elements nested below it. Those get their own rules
            // further down.
            String paymentMeansContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans";
            XFunc paymentMeansSelector;
            if (FX_BASIC.fq.lhw != null)
            {
                paymentMeansSelector = FX_BASIC.fq.lhw;
            }
            else
            {
                paymentMeansSelector = new XFunc(FX_BASIC.fq.jpd.nig);
                FX_BASIC.fq.lhw = paymentMeansSelector;
            }
            CompiledRule paymentMeansRule = paymentMeansPattern.AddRule(paymentMeansContext, paymentMeansSelector);
            // This alias and paymentMeansRule are the same object, so the TypeCode check here and
            // the payee check below accumulate on one rule.
            CompiledRule paymentMeansTypeCodeTarget = paymentMeansRule;
            bool paymentMeansTypeCodeIsReport = false;
            String paymentMeansTypeCodeId = "FX-OCCURS";
            String paymentMeansTypeCodeRole = "fatal";
            // Per the message, zero or two TypeCode children both violate this fatal check. The
            // payee check below only limits its element to one occurrence, so a missing payee
            // account is acceptable there.
            String paymentMeansTypeCodeMessage = "Element 'ram:TypeCode' must occur exactly 1 times.";
            XFunc paymentMeansTypeCodeTest;
            if (FX_BASIC.fq.lhx != null)
            {
                paymentMeansTypeCodeTest = FX_BASIC.fq.lhx;
            }
            else
            {
                paymentMeansTypeCodeTest = new XFunc(FX_BASIC.fq.jpd.nih);
                FX_BASIC.fq.lhx = paymentMeansTypeCodeTest;
            }
            paymentMeansTypeCodeTarget.AddCheck(paymentMeansTypeCodeIsReport, paymentMeansTypeCodeId, paymentMeansTypeCodeRole, paymentMeansTypeCodeMessage, paymentMeansTypeCodeTest);
            // The second check goes straight to paymentMeansRule instead of through an alias; the
            // effect is the same rule receiving another check.
            bool paymentMeansPayeeIsReport = false;
            String paymentMeansPayeeId = "FX-OCCURS";
            String paymentMeansPayeeRole = "fatal";
            String paymentMeansPayeeMessage = "Element 'ram:PayeePartyCreditorFinancialAccount' may occur at maximum 1 times.";
            XFunc paymentMeansPayeeTest;
            if (FX_BASIC.fq.lhy != null)
            {
                paymentMeansPayeeTest = FX_BASIC.fq.lhy;
            }
            else
            {
                paymentMeansPayeeTest = new XFunc(FX_BASIC.fq.jpd.nii);
                FX_BASIC.fq.lhy = paymentMeansPayeeTest;
            }
            paymentMeansRule.AddCheck(paymentMeansPayeeIsReport, paymentMeansPayeeId, paymentMeansPayeeRole, paymentMeansPayeeMessage, paymentMeansPayeeTest);
            // IBANID under the payee creditor account gets a schemeID warning.
            CompiledPattern payeeIbanPattern = P66;
            // The path passes through PayeePartyCreditorFinancialAccount, so a payer-side IBANID
            // is matched only by its own rule in the next method.
            String payeeIbanContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:PayeePartyCreditorFinancialAccount/ram:IBANID";
            XFunc payeeIbanSelector;
            if (FX_BASIC.fq.lhz != null)
            {
                payeeIbanSelector = FX_BASIC.fq.lhz;
            }
            else
            {
                payeeIbanSelector = new XFunc(FX_BASIC.fq.jpd.nij);
                FX_BASIC.fq.lhz = payeeIbanSelector;
            }
            CompiledRule payeeIbanRule = payeeIbanPattern.AddRule(payeeIbanContext, payeeIbanSelector);
            bool payeeIbanIsReport = true;
            String payeeIbanId = "FX-NOT-USED";
            String payeeIbanRole = "warning";
            String payeeIbanMessage = "Attribute @schemeID' marked as not used in the given context.";
            XFunc payeeIbanTest;
            if (FX_BASIC.fq.lia != null)
            {
                payeeIbanTest = FX_BASIC.fq.lia;
            }
            else
            {
                payeeIbanTest = new XFunc(FX_BASIC.fq.jpd.nik);
                FX_BASIC.fq.lia = payeeIbanTest;
            }
            payeeIbanRule.AddCheck(payeeIbanIsReport, payeeIbanId, payeeIbanRole, payeeIbanMessage, payeeIbanTest);
            // ProprietaryID under the payee account gets the same schemeID warning as IBANID, but
            // with separate fields, lib and lic.
            CompiledPattern payeeProprietaryPattern = P66;
            String payeeProprietaryContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:PayeePartyCreditorFinancialAccount/ram:ProprietaryID";
            XFunc payeeProprietarySelector;
            if (FX_BASIC.fq.lib != null)
            {
                payeeProprietarySelector = FX_BASIC.fq.lib;
            }
            else
            {
                payeeProprietarySelector = new XFunc(FX_BASIC.fq.jpd.nil);
                FX_BASIC.fq.lib = payeeProprietarySelector;
            }
            CompiledRule payeeProprietaryRule = payeeProprietaryPattern.AddRule(payeeProprietaryContext, payeeProprietarySelector);
            bool payeeProprietaryIsReport = true;
            String payeeProprietaryId = "FX-NOT-USED";
            String payeeProprietaryRole = "warning";
            String payeeProprietaryMessage = "Attribute @schemeID' marked as not used in the given context.";
            XFunc payeeProprietaryTest;
            if (FX_BASIC.fq.lic != null)
            {
                payeeProprietaryTest = FX_BASIC.fq.lic;
            }
            else
            {
                payeeProprietaryTest = new XFunc(FX_BASIC.fq.jpd.nim);
                FX_BASIC.fq.lic = payeeProprietaryTest;
            }
            payeeProprietaryRule.AddCheck(payeeProprietaryIsReport, payeeProprietaryId, payeeProprietaryRole, payeeProprietaryMessage, payeeProprietaryTest);
        }

        /// <summary>
        /// Continues filling P66 for the payer debtor account, the payment TypeCode value, the
        /// header TaxCurrencyCode and, per trade line item, the line document, its note and line
        /// id, and the line agreement. The same get-or-create and AddRule/AddCheck sequence is used
        /// throughout.
        /// </summary>
        private void Pattern66_Part14()
        {
            // Occurrence rule for the payer debtor account: by its message, the account must
            // contain exactly one IBANID.
            CompiledPattern payerAccountPattern = P66;
            // The context is the account element itself, one level above the payer IBANID rule
            // below, so a count of its IBANID children can be checked there.
            String payerAccountContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:PayerPartyDebtorFinancialAccount";
            XFunc payerAccountSelector;
            if (FX_BASIC.fq.lid != null)
            {
                payerAccountSelector = FX_BASIC.fq.lid;
            }
            else
            {
                payerAccountSelector = new XFunc(FX_BASIC.fq.jpd.nin);
                FX_BASIC.fq.lid = payerAccountSelector;
            }
            CompiledRule payerAccountRule = payerAccountPattern.AddRule(payerAccountContext, payerAccountSelector);
            bool payerAccountIsReport = false;
            String payerAccountId = "FX-OCCURS";
            String payerAccountRole = "fatal";
            String payerAccountMessage = "Element 'ram:IBANID' must occur exactly 1 times.";
            XFunc payerAccountTest;
            if (FX_BASIC.fq.lie != null)
            {
                payerAccountTest = FX_BASIC.fq.lie;
            }
            else
            {
                payerAccountTest = new XFunc(FX_BASIC.fq.jpd.nio);
                FX_BASIC.fq.lie = payerAccountTest;
            }
            payerAccountRule.AddCheck(payerAccountIsReport, payerAccountId, payerAccountRole, payerAccountMessage, payerAccountTest);
            // The payer IBANID gets the schemeID warning, like the payee identifiers, with its own
            // fields, lif and lig.
            CompiledPattern payerIbanPattern = P66;
            String payerIbanContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:PayerPartyDebtorFinancialAccount/ram:IBANID";
            XFunc payerIbanSelector;
            if (FX_BASIC.fq.lif != null)
            {
                payerIbanSelector = FX_BASIC.fq.lif;
            }
            else
            {
                payerIbanSelector = new XFunc(FX_BASIC.fq.jpd.nip);
                FX_BASIC.fq.lif = payerIbanSelector;
            }
            CompiledRule payerIbanRule = payerIbanPattern.AddRule(payerIbanContext, payerIbanSelector);
            bool payerIbanIsReport = true;
            String payerIbanId = "FX-NOT-USED";
            String payerIbanRole = "warning";
            String payerIbanMessage = "Attribute @schemeID' marked as not used in the given context.";
            XFunc payerIbanTest;
            if (FX_BASIC.fq.lig != null)
            {
                payerIbanTest = FX_BASIC.fq.lig;
            }
            else
            {
                payerIbanTest = new XFunc(FX_BASIC.fq.jpd.niq);
                FX_BASIC.fq.lig = payerIbanTest;
            }
            payerIbanRule.AddCheck(payerIbanIsReport, payerIbanId, payerIbanRole, payerIbanMessage, payerIbanTest);
            // This rule checks the value of TypeCode against a code list, while the occurrence of
            // TypeCode is checked by the payment means rule in the previous method.
            CompiledPattern paymentTypeCodePattern = P66;
            String paymentTypeCodeContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:TypeCode";
            XFunc paymentTypeCodeSelector;
            if (FX_BASIC.fq.lih != null)
            {
                paymentTypeCodeSelector = FX_BASIC.fq.lih;
            }
            else
            {
                paymentTypeCodeSelector = new XFunc(FX_BASIC.fq.jpd.nir);
                FX_BASIC.fq.lih = paymentTypeCodeSelector;
            }
            CompiledRule paymentTypeCodeRule = paymentTypeCodePattern.AddRule(paymentTypeCodeContext, paymentTypeCodeSelector);
            CompiledRule paymentTypeCodeLetTarget = paymentTypeCodeRule;
            // codeValue18 is bound on this rule only. Each code-checked rule uses a distinct let
            // name (17, 18, 23, 24 in this file), so do not reuse a name when adding one.
            String paymentTypeCodeLetName = "codeValue18";
            XFunc paymentTypeCodeLetValue;
            if (FX_BASIC.fq.lii != null)
            {
                paymentTypeCodeLetValue = FX_BASIC.fq.lii;
            }
            else
            {
                paymentTypeCodeLetValue = new XFunc(FX_BASIC.fq.jpd.nis);
                FX_BASIC.fq.lii = paymentTypeCodeLetValue;
            }
            // As with the currency variants, the binding is attached before the FX-CODE check on
            // the same rule.
            paymentTypeCodeLetTarget.AddLet(paymentTypeCodeLetName, paymentTypeCodeLetValue);
            bool paymentTypeCodeIsReport = false;
            String paymentTypeCodeId = "FX-CODE";
            String paymentTypeCodeRole = "fatal";
            String paymentTypeCodeMessage = "Value of 'ram:TypeCode' is not allowed.";
            XFunc paymentTypeCodeTest;
            if (FX_BASIC.fq.lil != null)
            {
                paymentTypeCodeTest = FX_BASIC.fq.lil;
            }
            else
            {
                paymentTypeCodeTest = new XFunc(FX_BASIC.fq.jpd.nit);
                FX_BASIC.fq.lil = paymentTypeCodeTest;
            }
            paymentTypeCodeRule.AddCheck(paymentTypeCodeIsReport, paymentTypeCodeId, paymentTypeCodeRole, paymentTypeCodeMessage, paymentTypeCodeTest);
            // TaxCurrencyCode is the element that the TaxTotalAmount variant contexts compare
            // currencyID against, and here its own value is checked against a code list.
            CompiledPattern taxCurrencyCodePattern = P66;
            // The context is the header-level element only; it is the same node that
            // ../../ram:TaxCurrencyCode reaches from a TaxTotalAmount.
            String taxCurrencyCodeContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:TaxCurrencyCode";
            XFunc taxCurrencyCodeSelector;
            if (FX_BASIC.fq.lim != null)
            {
                taxCurrencyCodeSelector = FX_BASIC.fq.lim;
            }
            else
            {
                taxCurrencyCodeSelector = new XFunc(FX_BASIC.fq.jpd.niw);
                FX_BASIC.fq.lim = taxCurrencyCodeSelector;
            }
            CompiledRule taxCurrencyCodeRule = taxCurrencyCodePattern.AddRule(taxCurrencyCodeContext, taxCurrencyCodeSelector);
            CompiledRule taxCurrencyCodeLetTarget = taxCurrencyCodeRule;
            // codeValue17 belongs to this rule; its value delegate is kept in lin and the test in
            // liq.
            String taxCurrencyCodeLetName = "codeValue17";
            XFunc taxCurrencyCodeLetValue;
            if (FX_BASIC.fq.lin != null)
            {
                taxCurrencyCodeLetValue = FX_BASIC.fq.lin;
            }
            else
            {
                taxCurrencyCodeLetValue = new XFunc(FX_BASIC.fq.jpd.nix);
                FX_BASIC.fq.lin = taxCurrencyCodeLetValue;
            }
            taxCurrencyCodeLetTarget.AddLet(taxCurrencyCodeLetName, taxCurrencyCodeLetValue);
            bool taxCurrencyCodeIsReport = false;
            String taxCurrencyCodeId = "FX-CODE";
            String taxCurrencyCodeRole = "fatal";
            String taxCurrencyCodeMessage = "Value of 'ram:TaxCurrencyCode' is not allowed.";
            XFunc taxCurrencyCodeTest;
            if (FX_BASIC.fq.liq != null)
            {
                taxCurrencyCodeTest = FX_BASIC.fq.liq;
            }
            else
            {
                taxCurrencyCodeTest = new XFunc(FX_BASIC.fq.jpd.niy);
                FX_BASIC.fq.liq = taxCurrencyCodeTest;
            }
            taxCurrencyCodeRule.AddCheck(taxCurrencyCodeIsReport, taxCurrencyCodeId, taxCurrencyCodeRole, taxCurrencyCodeMessage, taxCurrencyCodeTest);
            // A single rule per trade line item carries four fatal occurrence checks: line
            // document, trade product, line agreement and line delivery. Each is expected exactly
            // once.
            CompiledPattern lineItemPattern = P66;
            // The context matches every IncludedSupplyChainTradeLineItem directly under the
            // transaction, so an invoice with three lines is checked three times, once per line.
            String lineItemContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem";
            XFunc lineItemSelector;
            if (FX_BASIC.fq.lir != null)
            {
                lineItemSelector = FX_BASIC.fq.lir;
            }
            else
            {
                lineItemSelector = new XFunc(FX_BASIC.fq.jpd.njb);
                FX_BASIC.fq.lir = lineItemSelector;
            }
            CompiledRule lineItemRule = lineItemPattern.AddRule(lineItemContext, lineItemSelector);
            // The three alias variables below all refer to lineItemRule, so every check lands on
            // that one rule.
            CompiledRule lineItemDocumentTarget = lineItemRule;
            bool lineItemDocumentIsReport = false;
            String lineItemDocumentId = "FX-OCCURS";
            String lineItemDocumentRole = "fatal";
            String lineItemDocumentMessage = "Element 'ram:AssociatedDocumentLineDocument' must occur exactly 1 times.";
            XFunc lineItemDocumentTest;
            if (FX_BASIC.fq.lis != null)
            {
                lineItemDocumentTest = FX_BASIC.fq.lis;
            }
            else
            {
                lineItemDocumentTest = new XFunc(FX_BASIC.fq.jpd.njc);
                FX_BASIC.fq.lis = lineItemDocumentTest;
            }
            lineItemDocumentTarget.AddCheck(lineItemDocumentIsReport, lineItemDocumentId, lineItemDocumentRole, lineItemDocumentMessage, lineItemDocumentTest);
            CompiledRule lineItemProductTarget = lineItemRule;
            bool lineItemProductIsReport = false;
            String lineItemProductId = "FX-OCCURS";
            String lineItemProductRole = "fatal";
            String lineItemProductMessage = "Element 'ram:SpecifiedTradeProduct' must occur exactly 1 times.";
            XFunc lineItemProductTest;
            if (FX_BASIC.fq.liu != null)
            {
                lineItemProductTest = FX_BASIC.fq.liu;
            }
            else
            {
                lineItemProductTest = new XFunc(FX_BASIC.fq.jpd.njd);
                FX_BASIC.fq.liu = lineItemProductTest;
            }
            lineItemProductTarget.AddCheck(lineItemProductIsReport, lineItemProductId, lineItemProductRole, lineItemProductMessage, lineItemProductTest);
            CompiledRule lineItemAgreementTarget = lineItemRule;
            bool lineItemAgreementIsReport = false;
            String lineItemAgreementId = "FX-OCCURS";
            String lineItemAgreementRole = "fatal";
            String lineItemAgreementMessage = "Element 'ram:SpecifiedLineTradeAgreement' must occur exactly 1 times.";
            XFunc lineItemAgreementTest;
            if (FX_BASIC.fq.liv != null)
            {
                lineItemAgreementTest = FX_BASIC.fq.liv;
            }
            else
            {
                lineItemAgreementTest = new XFunc(FX_BASIC.fq.jpd.nje);
                FX_BASIC.fq.liv = lineItemAgreementTest;
            }
            lineItemAgreementTarget.AddCheck(lineItemAgreementIsReport, lineItemAgreementId, lineItemAgreementRole, lineItemAgreementMessage, lineItemAgreementTest);
            // The fourth check is attached directly to lineItemRule; the result is the same as
            // going through an alias.
            bool lineItemDeliveryIsReport = false;
            String lineItemDeliveryId = "FX-OCCURS";
            String lineItemDeliveryRole = "fatal";
            String lineItemDeliveryMessage = "Element 'ram:SpecifiedLineTradeDelivery' must occur exactly 1 times.";
            XFunc lineItemDeliveryTest;
            if (FX_BASIC.fq.liw != null)
            {
                lineItemDeliveryTest = FX_BASIC.fq.liw;
            }
            else
            {
                lineItemDeliveryTest = new XFunc(FX_BASIC.fq.jpd.njf);
                FX_BASIC.fq.liw = lineItemDeliveryTest;
            }
            lineItemRule.AddCheck(lineItemDeliveryIsReport, lineItemDeliveryId, lineItemDeliveryRole, lineItemDeliveryMessage, lineItemDeliveryTest);
            // Rule for each line's AssociatedDocumentLineDocument. By the messages, it needs
            // exactly one LineID and may have at most one IncludedNote, so a line document without
            // a note still passes the second check.
            CompiledPattern lineDocumentPattern = P66;
            String lineDocumentContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:AssociatedDocumentLineDocument";
            XFunc lineDocumentSelector;
            if (FX_BASIC.fq.lix != null)
            {
                lineDocumentSelector = FX_BASIC.fq.lix;
            }
            else
            {
                lineDocumentSelector = new XFunc(FX_BASIC.fq.jpd.njg);
                FX_BASIC.fq.lix = lineDocumentSelector;
            }
            CompiledRule lineDocumentRule = lineDocumentPattern.AddRule(lineDocumentContext, lineDocumentSelector);
            // The alias is the same object as lineDocumentRule, so both checks attach to one rule.
            CompiledRule lineDocumentLineIdTarget = lineDocumentRule;
            bool lineDocumentLineIdIsReport = false;
            String lineDocumentLineIdId = "FX-OCCURS";
            String lineDocumentLineIdRole = "fatal";
            String lineDocumentLineIdMessage = "Element 'ram:LineID' must occur exactly 1 times.";
            XFunc lineDocumentLineIdTest;
            if (FX_BASIC.fq.liy != null)
            {
                lineDocumentLineIdTest = FX_BASIC.fq.liy;
            }
            else
            {
                lineDocumentLineIdTest = new XFunc(FX_BASIC.fq.jpd.njh);
                FX_BASIC.fq.liy = lineDocumentLineIdTest;
            }
            lineDocumentLineIdTarget.AddCheck(lineDocumentLineIdIsReport, lineDocumentLineIdId, lineDocumentLineIdRole, lineDocumentLineIdMessage, lineDocumentLineIdTest);
            bool lineDocumentNoteIsReport = false;
            String lineDocumentNoteId = "FX-OCCURS";
            String lineDocumentNoteRole = "fatal";
            String lineDocumentNoteMessage = "Element 'ram:IncludedNote' may occur at maximum 1 times.";
            XFunc lineDocumentNoteTest;
            if (FX_BASIC.fq.liz != null)
            {
                lineDocumentNoteTest = FX_BASIC.fq.liz;
            }
            else
            {
                lineDocumentNoteTest = new XFunc(FX_BASIC.fq.jpd.nji);
                FX_BASIC.fq.liz = lineDocumentNoteTest;
            }
            lineDocumentRule.AddCheck(lineDocumentNoteIsReport, lineDocumentNoteId, lineDocumentNoteRole, lineDocumentNoteMessage, lineDocumentNoteTest);
            // A line note, when present, must hold exactly one Content element, per the message.
            // This rule only matches if an IncludedNote exists, so a line without a note triggers
            // nothing here.
            CompiledPattern lineNotePattern = P66;
            String lineNoteContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:AssociatedDocumentLineDocument/ram:IncludedNote";
            XFunc lineNoteSelector;
            if (FX_BASIC.fq.lja != null)
            {
                lineNoteSelector = FX_BASIC.fq.lja;
            }
            else
            {
                lineNoteSelector = new XFunc(FX_BASIC.fq.jpd.njj);
                FX_BASIC.fq.lja = lineNoteSelector;
            }
            CompiledRule lineNoteRule = lineNotePattern.AddRule(lineNoteContext, lineNoteSelector);
            bool lineNoteIsReport = false;
            String lineNoteId = "FX-OCCURS";
            String lineNoteRole = "fatal";
            String lineNoteMessage = "Element 'ram:Content' must occur exactly 1 times.";
            XFunc lineNoteTest;
            if (FX_BASIC.fq.ljb != null)
            {
                lineNoteTest = FX_BASIC.fq.ljb;
            }
            else
            {
                lineNoteTest = new XFunc(FX_BASIC.fq.jpd.njk);
                FX_BASIC.fq.ljb = lineNoteTest;
            }
            lineNoteRule.AddCheck(lineNoteIsReport, lineNoteId, lineNoteRole, lineNoteMessage, lineNoteTest);
            // SubjectCode inside a line note is reported as an unused element, not an unused
            // attribute, though it keeps the warning role and the true flag.
            CompiledPattern noteSubjectCodePattern = P66;
            // The path reaches the note through the line document, so a SubjectCode on a
            // header-level note is not matched by this rule.
            String noteSubjectCodeContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:AssociatedDocumentLineDocument/ram:IncludedNote/ram:SubjectCode";
            XFunc noteSubjectCodeSelector;
            if (FX_BASIC.fq.ljc != null)
            {
                noteSubjectCodeSelector = FX_BASIC.fq.ljc;
            }
            else
            {
                noteSubjectCodeSelector = new XFunc(FX_BASIC.fq.jpd.njl);
                FX_BASIC.fq.ljc = noteSubjectCodeSelector;
            }
            CompiledRule noteSubjectCodeRule = noteSubjectCodePattern.AddRule(noteSubjectCodeContext, noteSubjectCodeSelector);
            bool noteSubjectCodeIsReport = true;
            String noteSubjectCodeId = "FX-NOT-USED";
            String noteSubjectCodeRole = "warning";
            String noteSubjectCodeMessage = "Element 'ram:SubjectCode' is marked as not used in the given context.";
            XFunc noteSubjectCodeTest;
            if (FX_BASIC.fq.ljd != null)
            {
                noteSubjectCodeTest = FX_BASIC.fq.ljd;
            }
            else
            {
                noteSubjectCodeTest = new XFunc(FX_BASIC.fq.jpd.njm);
                FX_BASIC.fq.ljd = noteSubjectCodeTest;
            }
            noteSubjectCodeRule.AddCheck(noteSubjectCodeIsReport, noteSubjectCodeId, noteSubjectCodeRole, noteSubjectCodeMessage, noteSubjectCodeTest);
            // LineID gets the schemeID warning. Its occurrence count is checked separately by the
            // line document rule above.
            CompiledPattern lineIdPattern = P66;
            String lineIdContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:AssociatedDocumentLineDocument/ram:LineID";
            XFunc lineIdSelector;
            if (FX_BASIC.fq.lje != null)
            {
                lineIdSelector = FX_BASIC.fq.lje;
            }
            else
            {
                lineIdSelector = new XFunc(FX_BASIC.fq.jpd.njn);
                FX_BASIC.fq.lje = lineIdSelector;
            }
            CompiledRule lineIdRule = lineIdPattern.AddRule(lineIdContext, lineIdSelector);
            bool lineIdIsReport = true;
            String lineIdId = "FX-NOT-USED";
            String lineIdRole = "warning";
            String lineIdMessage = "Attribute @schemeID' marked as not used in the given context.";
            XFunc lineIdTest;
            if (FX_BASIC.fq.ljf != null)
            {
                lineIdTest = FX_BASIC.fq.ljf;
            }
            else
            {
                lineIdTest = new XFunc(FX_BASIC.fq.jpd.njo);
                FX_BASIC.fq.ljf = lineIdTest;
            }
            lineIdRule.AddCheck(lineIdIsReport, lineIdId, lineIdRole, lineIdMessage, lineIdTest);
            // Final rule of this method: by its message, the line trade agreement must contain
            // exactly one NetPriceProductTradePrice. Its fields, ljg and ljh, follow the same
            // get-or-create step as all the others.
            CompiledPattern lineAgreementPattern = P66;
            String lineAgreementContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement";
            XFunc lineAgreementSelector;
            if (FX_BASIC.fq.ljg != null)
            {
                lineAgreementSelector = FX_BASIC.fq.ljg;
            }
            else
            {
                lineAgreementSelector = new XFunc(FX_BASIC.fq.jpd.njp);
                FX_BASIC.fq.ljg = lineAgreementSelector;
            }
            CompiledRule lineAgreementRule = lineAgreementPattern.AddRule(lineAgreementContext, lineAgreementSelector);
            bool lineAgreementIsReport = false;
            String lineAgreementId = "FX-OCCURS";
            String lineAgreementRole = "fatal";
            String lineAgreementMessage = "Element 'ram:NetPriceProductTradePrice' must occur exactly 1 times.";
            XFunc lineAgreementTest;
            if (FX_BASIC.fq.ljh != null)
            {
                lineAgreementTest = FX_BASIC.fq.ljh;
            }
            else
            {
                lineAgreementTest = new XFunc(FX_BASIC.fq.jpd.njq);
                FX_BASIC.fq.ljh = lineAgreementTest;
            }
            lineAgreementRule.AddCheck(lineAgreementIsReport, lineAgreementId, lineAgreementRole, lineAgreementMessage, lineAgreementTest);
        }
    }
}
