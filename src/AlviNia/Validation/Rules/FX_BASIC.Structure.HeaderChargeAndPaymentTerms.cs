/*
 * Registers rules, each an XPath context with fatal or warning checks, for the header settlement
 * of a CrossIndustryInvoice: allowance-charge entries flagged as charges, payment terms and the
 * monetary summation. Both methods read the same P66 and add every rule to it, so they extend one
 * shared pattern rather than building their own. Each rule is created by AddRule with an absolute
 * path and then receives its lets and checks. The checks are occurrence counts (FX-OCCURS),
 * code-list values (FX-CODE, each after an AddLet), a required attribute (FX-ATTR-REQUIRED) and
 * not-used warnings (FX-NOT-USED). The boolean first argument of AddCheck is true on every
 * not-used warning here and false on every other check.
 */
using System.Xml.Schema;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_BASIC : CompiledRuleSet
    {
        /// <summary>
        /// Every context in this method carries the predicate ChargeIndicator/udt:Indicator="true",
        /// so an entry whose indicator is "false", or which has no indicator, matches none of these
        /// rules.
        /// </summary>
        private void Pattern66_Part11()
        {
            CompiledPattern _p_66_ = P66;

            // The predicate compares the indicator's string value with the exact text "true", so a
            // value such as "1" or " true" with spaces does not select the charge.
            CompiledRule rule = _p_66_.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]", fq.jpd.nee);
            CompiledRule rule2 = rule;
            // "Exactly 1" fails both when the element is missing and when it is duplicated.
            rule2.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ChargeIndicator' must occur exactly 1 times.", fq.jpd.neg);
            rule2.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ActualAmount' must occur exactly 1 times.", fq.jpd.neh);
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CategoryTradeTax' must occur exactly 1 times.", fq.jpd.nei);

            CompiledPattern _p_66_33 = P66;

            CompiledRule rule3 = _p_66_33.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ActualAmount", fq.jpd.nej);
            // The same not-used currencyID warning recurs below for the charge BasisAmount and for
            // three summation amounts; each needs its own rule because only the context path
            // differs.
            rule3.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", fq.jpd.nel);

            CompiledPattern _p_66_34 = P66;

            CompiledRule rule4 = _p_66_34.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:BasisAmount", fq.jpd.nem);
            rule4.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", fq.jpd.neo);

            CompiledPattern _p_66_35 = P66;

            // The rules from here to the end of the method narrow the context to the charge's
            // CategoryTradeTax, so they fire only for tax details under a charge, not for tax
            // elements elsewhere in the header.
            CompiledRule rule5 = _p_66_35.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax", fq.jpd.nep);
            CompiledRule rule6 = rule5;
            rule6.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:TypeCode' must occur exactly 1 times.", fq.jpd.ner);
            rule5.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CategoryCode' must occur exactly 1 times.", fq.jpd.nes);

            CompiledPattern _p_66_36 = P66;

            CompiledRule rule7 = _p_66_36.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:BasisAmount", fq.jpd.net);
            // This BasisAmount is the one inside CategoryTradeTax; the charge-level BasisAmount
            // above is warned about only for its currencyID, while this tax-level element draws a
            // warning just by being present.
            rule7.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:BasisAmount' is marked as not used in the given context.", fq.jpd.nev);

            CompiledPattern _p_66_37 = P66;

            CompiledRule rule8 = _p_66_37.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:CalculatedAmount", fq.jpd.nex);
            rule8.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CalculatedAmount' is marked as not used in the given context.", fq.jpd.nez);

            CompiledPattern _p_66_38 = P66;

            CompiledRule rule9 = _p_66_38.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:CategoryCode", fq.jpd.nfa);
            CompiledRule rule10 = rule9;
            // codeValue8 is added to the rule ahead of its FX-CODE check; every code-list rule in
            // this file uses that let-then-check order, so keep it when adding another.
            rule10.AddLet("codeValue8", fq.jpd.nfc);
            rule9.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CategoryCode' is not allowed.", fq.jpd.nfd);

            CompiledPattern _p_66_39 = P66;

            // DueDateTypeCode, ExemptionReason and ExemptionReasonCode under a charge's tax each
            // get only warning-level checks in this file.
            CompiledRule rule11 = _p_66_39.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:DueDateTypeCode", fq.jpd.nfg);
            rule11.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:DueDateTypeCode' is marked as not used in the given context.", fq.jpd.nfi);

            CompiledPattern _p_66_40 = P66;

            CompiledRule rule12 = _p_66_40.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:ExemptionReason", fq.jpd.nfj);
            rule12.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:ExemptionReason' is marked as not used in the given context.", fq.jpd.nfl);

            CompiledPattern _p_66_41 = P66;

            CompiledRule rule13 = _p_66_41.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:ExemptionReasonCode", fq.jpd.nfm);
            rule13.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:ExemptionReasonCode' is marked as not used in the given context.", fq.jpd.nfo);
        }

        /// <summary>
        /// Finishes the charge rules with TypeCode and the ReasonCode variants, then moves on to
        /// payment terms and the monetary summation, all still added to P66.
        /// </summary>
        private void Pattern66_Part12()
        {
            CompiledPattern _p_66_42 = P66;

            CompiledRule rule14 = _p_66_42.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:TypeCode", fq.jpd.nfp);
            CompiledRule rule15 = rule14;
            // Together with the exactly-once TypeCode check on the CategoryTradeTax rule, a
            // charge's tax needs one TypeCode, and that value must also pass this code list.
            rule15.AddLet("codeValue7", fq.jpd.nfr);
            rule14.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:TypeCode' is not allowed.", fq.jpd.nfs);

            CompiledPattern _p_66_43 = P66;

            // not(not (@listID)) is true whenever listID exists, so this variant is a ReasonCode
            // with any listID other than "5153". Traced: listID="X" gives this warning; no listID
            // falls to the next rule's code check; listID="5153" matches neither rule here.
            CompiledRule rule16 = _p_66_43.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ReasonCode[ not(not (@listID)) and  not(@listID=\"5153\")]", fq.jpd.nfv);
            rule16.AddCheck(true, "FX-NOT-USED", "warning", "Element variant 'ram:ReasonCode[ not(not (@listID)) and not(@listID=\"5153\")]' is marked as not used in the given context.", fq.jpd.nfy);

            CompiledPattern _p_66_44 = P66;

            // Only ReasonCode without listID is checked against a code list; a listed variant
            // never reaches this check.
            CompiledRule rule17 = _p_66_44.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ReasonCode[not (@listID)]", fq.jpd.nfz);
            CompiledRule rule18 = rule17;
            rule18.AddLet("codeValue22", fq.jpd.ngc);
            rule17.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:ReasonCode[not (@listID)]' is not allowed.", fq.jpd.ngd);

            CompiledPattern _p_66_45 = P66;

            // Unlike the exactly-once counts, an at-most-one bound lets the element be absent;
            // only a second Description or DirectDebitMandateID breaks it.
            CompiledRule rule19 = _p_66_45.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms", fq.jpd.ngg);
            CompiledRule rule20 = rule19;
            rule20.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Description' may occur at maximum 1 times.", fq.jpd.ngh);
            rule19.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:DirectDebitMandateID' may occur at maximum 1 times.", fq.jpd.ngi);

            CompiledPattern _p_66_46 = P66;

            // Only the schemeID attribute is warned about here; the mandate ID value itself gets
            // no check in this file.
            CompiledRule rule21 = _p_66_46.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:DirectDebitMandateID", fq.jpd.ngj);
            rule21.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", fq.jpd.ngk);

            CompiledPattern _p_66_47 = P66;

            // Three steps sit on one date string: the codeValue3 let, then a check that @format
            // exists, then a check on its value. A missing @format is reported as
            // FX-ATTR-REQUIRED, a present but unlisted one as FX-CODE.
            CompiledRule rule22 = _p_66_47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:DueDateDateTime/udt:DateTimeString", fq.jpd.ngl);
            CompiledRule rule23 = rule22;
            rule23.AddLet("codeValue3", fq.jpd.ngm);
            CompiledRule rule23b = rule22;
            rule23b.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", fq.jpd.ngn);
            rule22.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", fq.jpd.ngo);

            CompiledPattern _p_66_48 = P66;

            // Nine counts on one summation: LineTotalAmount, TaxBasisTotalAmount, GrandTotalAmount
            // and DuePayableAmount must occur exactly once; ChargeTotalAmount,
            // AllowanceTotalAmount, TotalPrepaidAmount and the two TaxTotalAmount variants may
            // occur at most once.
            CompiledRule rule24 = _p_66_48.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation", fq.jpd.ngr);
            CompiledRule rule25 = rule24;
            rule25.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:LineTotalAmount' must occur exactly 1 times.", fq.jpd.ngs);
            rule25.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ChargeTotalAmount' may occur at maximum 1 times.", fq.jpd.ngt);
            rule25.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:AllowanceTotalAmount' may occur at maximum 1 times.", fq.jpd.ngu);
            rule25.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:TaxBasisTotalAmount' must occur exactly 1 times.", fq.jpd.ngv);
            // ../../ climbs from TaxTotalAmount past the summation to
            // ApplicableHeaderTradeSettlement, where the currency codes are read. If
            // InvoiceCurrencyCode and TaxCurrencyCode are both "EUR", one TaxTotalAmount with
            // currencyID="EUR" counts toward both variants, and a second such element breaks both
            // limits.
            rule25.AddCheck(false, "FX-OCCURS", "fatal", "Element variant 'ram:TaxTotalAmount[@currencyID=../../ram:InvoiceCurrencyCode]' may occur at maximum 1 times.", fq.jpd.ngw);
            rule25.AddCheck(false, "FX-OCCURS", "fatal", "Element variant 'ram:TaxTotalAmount[@currencyID=../../ram:TaxCurrencyCode]' may occur at maximum 1 times.", fq.jpd.ngy);
            rule25.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:GrandTotalAmount' must occur exactly 1 times.", fq.jpd.nha);
            rule25.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:TotalPrepaidAmount' may occur at maximum 1 times.", fq.jpd.nhb);
            rule24.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:DuePayableAmount' must occur exactly 1 times.", fq.jpd.nhc);

            CompiledPattern _p_66_49 = P66;

            // The allowance, charge and due-payable totals each get the same not-used currencyID
            // warning as the charge amounts, one rule per element path.
            CompiledRule rule26 = _p_66_49.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:AllowanceTotalAmount", fq.jpd.nhd);
            rule26.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", fq.jpd.nhe);

            CompiledPattern _p_66_50 = P66;

            CompiledRule rule27 = _p_66_50.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:ChargeTotalAmount", fq.jpd.nhf);
            rule27.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", fq.jpd.nhg);

            CompiledPattern _p_66_51 = P66;

            CompiledRule rule28 = _p_66_51.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:DuePayableAmount", fq.jpd.nhh);
            rule28.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", fq.jpd.nhi);
        }
    }
}
