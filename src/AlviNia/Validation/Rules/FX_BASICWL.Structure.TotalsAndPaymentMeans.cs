#pragma warning disable 219


using System;

using System.Xml.Serialization;
using System.Xml.Schema;



using System.Xml.XPath;





namespace AlviNia.Validation.Rules
{
    internal partial class FX_BASICWL : CompiledRuleSet
    {
        /// <summary>
        /// Adds ten rules to P47. They cover the summation amounts (with TaxTotalAmount split three
        /// ways by currency), the payment means element, both financial accounts of the payment
        /// means, and the IBAN and proprietary ids of the payee account.
        /// </summary>
        private void Pattern47_Part13()
        {

            // Every rule in both methods goes to this same pattern object, so P47 must be assigned
            // before either method runs. A null value here throws at the first AddRule.
            CompiledPattern pattern = this.P47;
            XFunc xfunc;
            // Cache-or-create step, repeated with a different field pair before every AddRule,
            // AddLet and AddCheck. If ihd is already set it is reused. Otherwise a new XFunc wraps
            // fp.hcn.jnm and is stored back, so later calls, from this or any other instance, get
            // the same object.
            if (FX_BASICWL.fp.ihd != null)
            {
                xfunc = FX_BASICWL.fp.ihd;
            }
            else
            {
                xfunc = new XFunc(FX_BASICWL.fp.hcn.jnm);
                FX_BASICWL.fp.ihd = xfunc;
            }
            // The context path is absolute from the document root, so the rule applies to each
            // LineTotalAmount inside the header monetary summation, wherever that summation sits.
            CompiledRule compiledRule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:LineTotalAmount", xfunc);
            // In this file the boolean is true on each FX-NOT-USED warning and false on each
            // FX-CODE or FX-OCCURS fatal check. A new check should follow the same pairing.
            bool flag = true;
            string str = "FX-NOT-USED";
            string str2 = "warning";
            string str3 = "Attribute @currencyID' marked as not used in the given context.";
            XFunc xfunc2;
            if (FX_BASICWL.fp.ihe != null)
            {
                xfunc2 = FX_BASICWL.fp.ihe;
            }
            else
            {
                xfunc2 = new XFunc(FX_BASICWL.fp.hcn.jnn);
                FX_BASICWL.fp.ihe = xfunc2;
            }
            // The check is attached to the rule returned by AddRule above, so it is evaluated only
            // for nodes matching that rule's context.
            compiledRule.AddCheck(flag, str, str2, str3, xfunc2);
            CompiledPattern pattern2 = this.P47;
            XFunc xfunc3;
            if (FX_BASICWL.fp.ihf != null)
            {
                xfunc3 = FX_BASICWL.fp.ihf;
            }
            else
            {
                xfunc3 = new XFunc(FX_BASICWL.fp.hcn.jno);
                FX_BASICWL.fp.ihf = xfunc3;
            }
            // Same shape as the LineTotalAmount rule, for TaxBasisTotalAmount, with its own cached
            // functions ihf and ihg.
            CompiledRule compiledRule2 = pattern2.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TaxBasisTotalAmount", xfunc3);
            bool flag2 = true;
            string str4 = "FX-NOT-USED";
            string str5 = "warning";
            string str6 = "Attribute @currencyID' marked as not used in the given context.";
            XFunc xfunc4;
            if (FX_BASICWL.fp.ihg != null)
            {
                xfunc4 = FX_BASICWL.fp.ihg;
            }
            else
            {
                xfunc4 = new XFunc(FX_BASICWL.fp.hcn.jnp);
                FX_BASICWL.fp.ihg = xfunc4;
            }
            compiledRule2.AddCheck(flag2, str4, str5, str6, xfunc4);
            CompiledPattern pattern3 = this.P47;
            XFunc xfunc5;
            if (FX_BASICWL.fp.ihi != null)
            {
                xfunc5 = FX_BASICWL.fp.ihi;
            }
            else
            {
                xfunc5 = new XFunc(FX_BASICWL.fp.hcn.jnq);
                FX_BASICWL.fp.ihi = xfunc5;
            }
            // First of three rules that split TaxTotalAmount by @currencyID. The ../.. steps climb
            // from TaxTotalAmount through the summation to ApplicableHeaderTradeSettlement, where
            // both currency codes live. This variant matches when the attribute equals neither
            // code. Example: InvoiceCurrencyCode EUR, TaxCurrencyCode USD, currencyID GBP matches
            // here only.
            CompiledRule compiledRule3 = pattern3.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TaxTotalAmount[ not(@currencyID=../../ram:InvoiceCurrencyCode) and  not(@currencyID=../../ram:TaxCurrencyCode)]", xfunc5);
            bool flag3 = true;
            string str7 = "FX-NOT-USED";
            string str8 = "warning";
            string str9 = "Element variant 'ram:TaxTotalAmount[ not(@currencyID=../../ram:InvoiceCurrencyCode) and not(@currencyID=../../ram:TaxCurrencyCode)]' is marked as not used in the given context.";
            XFunc xfunc6;
            if (FX_BASICWL.fp.ihj != null)
            {
                xfunc6 = FX_BASICWL.fp.ihj;
            }
            else
            {
                xfunc6 = new XFunc(FX_BASICWL.fp.hcn.jns);
                FX_BASICWL.fp.ihj = xfunc6;
            }
            // The message quotes the full predicate of the context, so a report identifies which
            // TaxTotalAmount variant was hit.
            compiledRule3.AddCheck(flag3, str7, str8, str9, xfunc6);
            CompiledPattern pattern4 = this.P47;
            XFunc xfunc7;
            if (FX_BASICWL.fp.ihl != null)
            {
                xfunc7 = FX_BASICWL.fp.ihl;
            }
            else
            {
                xfunc7 = new XFunc(FX_BASICWL.fp.hcn.jnt);
                FX_BASICWL.fp.ihl = xfunc7;
            }
            // Matches when @currencyID equals InvoiceCurrencyCode, for example EUR and EUR. If
            // InvoiceCurrencyCode is absent, the comparison with an empty node-set is false. The
            // element then satisfies the first variant instead, provided it also differs from
            // TaxCurrencyCode.
            CompiledRule compiledRule4 = pattern4.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TaxTotalAmount[@currencyID=../../ram:InvoiceCurrencyCode]", xfunc7);
            // Only a second reference to the same rule object, so the AddLet below and the
            // AddCheck on compiledRule4 both land on one rule.
            CompiledRule compiledRule5 = compiledRule4;
            string name = "codeValue19";
            XFunc xfunc8;
            if (FX_BASICWL.fp.ihm != null)
            {
                xfunc8 = FX_BASICWL.fp.ihm;
            }
            else
            {
                xfunc8 = new XFunc(FX_BASICWL.fp.hcn.jnv);
                FX_BASICWL.fp.ihm = xfunc8;
            }
            // codeValue19 is added to this rule before its check is added, so the named value is
            // already on the rule when the check is attached.
            compiledRule5.AddLet(name, xfunc8);
            // A fatal FX-CODE check on the currency attribute of the invoice-currency variant. As
            // with every fatal check here, the boolean is false.
            bool flag4 = false;
            string str10 = "FX-CODE";
            string str11 = "fatal";
            string str12 = "Value of '@currencyID' is not allowed.";
            XFunc xfunc9;
            if (FX_BASICWL.fp.ihp != null)
            {
                xfunc9 = FX_BASICWL.fp.ihp;
            }
            else
            {
                xfunc9 = new XFunc(FX_BASICWL.fp.hcn.jnw);
                FX_BASICWL.fp.ihp = xfunc9;
            }
            compiledRule4.AddCheck(flag4, str10, str11, str12, xfunc9);
            CompiledPattern pattern5 = this.P47;
            XFunc xfunc10;
            if (FX_BASICWL.fp.ihr != null)
            {
                xfunc10 = FX_BASICWL.fp.ihr;
            }
            else
            {
                xfunc10 = new XFunc(FX_BASICWL.fp.hcn.jnz);
                FX_BASICWL.fp.ihr = xfunc10;
            }
            // Matches when @currencyID equals TaxCurrencyCode. When both currency codes hold the
            // same value, for example EUR and EUR, one TaxTotalAmount satisfies this context and
            // the InvoiceCurrencyCode one together.
            CompiledRule compiledRule6 = pattern5.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TaxTotalAmount[@currencyID=../../ram:TaxCurrencyCode]", xfunc10);
            CompiledRule compiledRule7 = compiledRule6;
            string name2 = "codeValue20";
            XFunc xfunc11;
            if (FX_BASICWL.fp.ihs != null)
            {
                xfunc11 = FX_BASICWL.fp.ihs;
            }
            else
            {
                xfunc11 = new XFunc(FX_BASICWL.fp.hcn.joc);
                FX_BASICWL.fp.ihs = xfunc11;
            }
            // Same let-then-check order as the invoice-currency variant, here binding codeValue20.
            compiledRule7.AddLet(name2, xfunc11);
            bool flag5 = false;
            string str13 = "FX-CODE";
            string str14 = "fatal";
            string str15 = "Value of '@currencyID' is not allowed.";
            XFunc xfunc12;
            if (FX_BASICWL.fp.ihv != null)
            {
                xfunc12 = FX_BASICWL.fp.ihv;
            }
            else
            {
                xfunc12 = new XFunc(FX_BASICWL.fp.hcn.jod);
                FX_BASICWL.fp.ihv = xfunc12;
            }
            // Same fatal FX-CODE message as the invoice-currency variant. The two variants are
            // distinguished only by their context paths.
            compiledRule6.AddCheck(flag5, str13, str14, str15, xfunc12);
            CompiledPattern pattern6 = this.P47;
            XFunc xfunc13;
            if (FX_BASICWL.fp.ihw != null)
            {
                xfunc13 = FX_BASICWL.fp.ihw;
            }
            else
            {
                xfunc13 = new XFunc(FX_BASICWL.fp.hcn.jog);
                FX_BASICWL.fp.ihw = xfunc13;
            }
            // TotalPrepaidAmount receives only the not-used warning for its currency attribute,
            // like LineTotalAmount and TaxBasisTotalAmount.
            CompiledRule compiledRule8 = pattern6.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TotalPrepaidAmount", xfunc13);
            bool flag6 = true;
            string str16 = "FX-NOT-USED";
            string str17 = "warning";
            string str18 = "Attribute @currencyID' marked as not used in the given context.";
            XFunc xfunc14;
            if (FX_BASICWL.fp.ihx != null)
            {
                xfunc14 = FX_BASICWL.fp.ihx;
            }
            else
            {
                xfunc14 = new XFunc(FX_BASICWL.fp.hcn.joh);
                FX_BASICWL.fp.ihx = xfunc14;
            }
            compiledRule8.AddCheck(flag6, str16, str17, str18, xfunc14);
            CompiledPattern pattern7 = this.P47;
            XFunc xfunc15;
            if (FX_BASICWL.fp.ihy != null)
            {
                xfunc15 = FX_BASICWL.fp.ihy;
            }
            else
            {
                xfunc15 = new XFunc(FX_BASICWL.fp.hcn.joi);
                FX_BASICWL.fp.ihy = xfunc15;
            }
            // The payment means rule carries two fatal FX-OCCURS checks: one requires exactly one
            // TypeCode, the other allows at most one PayeePartyCreditorFinancialAccount.
            CompiledRule compiledRule9 = pattern7.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans", xfunc15);
            // Alias of compiledRule9. Adding the first check through compiledRule10 and the second
            // through compiledRule9 puts both on the same rule.
            CompiledRule compiledRule10 = compiledRule9;
            bool flag7 = false;
            string str19 = "FX-OCCURS";
            string str20 = "fatal";
            string str21 = "Element 'ram:TypeCode' must occur exactly 1 times.";
            XFunc xfunc16;
            if (FX_BASICWL.fp.ihz != null)
            {
                xfunc16 = FX_BASICWL.fp.ihz;
            }
            else
            {
                xfunc16 = new XFunc(FX_BASICWL.fp.hcn.joj);
                FX_BASICWL.fp.ihz = xfunc16;
            }
            compiledRule10.AddCheck(flag7, str19, str20, str21, xfunc16);
            // Second occurrence check on the same payment means context, reusing the FX-OCCURS id
            // with a different message.
            bool flag8 = false;
            string str22 = "FX-OCCURS";
            string str23 = "fatal";
            string str24 = "Element 'ram:PayeePartyCreditorFinancialAccount' may occur at maximum 1 times.";
            XFunc xfunc17;
            if (FX_BASICWL.fp.iia != null)
            {
                xfunc17 = FX_BASICWL.fp.iia;
            }
            else
            {
                xfunc17 = new XFunc(FX_BASICWL.fp.hcn.jok);
                FX_BASICWL.fp.iia = xfunc17;
            }
            compiledRule9.AddCheck(flag8, str22, str23, str24, xfunc17);
            CompiledPattern pattern8 = this.P47;
            XFunc xfunc18;
            if (FX_BASICWL.fp.iib != null)
            {
                xfunc18 = FX_BASICWL.fp.iib;
            }
            else
            {
                xfunc18 = new XFunc(FX_BASICWL.fp.hcn.jol);
                FX_BASICWL.fp.iib = xfunc18;
            }
            // Context is the IBANID under the payee account. The warning concerns its @schemeID
            // attribute.
            CompiledRule compiledRule11 = pattern8.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:PayeePartyCreditorFinancialAccount/ram:IBANID", xfunc18);
            bool flag9 = true;
            string str25 = "FX-NOT-USED";
            string str26 = "warning";
            string str27 = "Attribute @schemeID' marked as not used in the given context.";
            XFunc xfunc19;
            if (FX_BASICWL.fp.iic != null)
            {
                xfunc19 = FX_BASICWL.fp.iic;
            }
            else
            {
                xfunc19 = new XFunc(FX_BASICWL.fp.hcn.jom);
                FX_BASICWL.fp.iic = xfunc19;
            }
            compiledRule11.AddCheck(flag9, str25, str26, str27, xfunc19);
            CompiledPattern pattern9 = this.P47;
            XFunc xfunc20;
            if (FX_BASICWL.fp.iid != null)
            {
                xfunc20 = FX_BASICWL.fp.iid;
            }
            else
            {
                xfunc20 = new XFunc(FX_BASICWL.fp.hcn.jon);
                FX_BASICWL.fp.iid = xfunc20;
            }
            // Same warning for the payee account's ProprietaryID, with its own cached functions
            // iid and iie.
            CompiledRule compiledRule12 = pattern9.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:PayeePartyCreditorFinancialAccount/ram:ProprietaryID", xfunc20);
            bool flag10 = true;
            string str28 = "FX-NOT-USED";
            string str29 = "warning";
            string str30 = "Attribute @schemeID' marked as not used in the given context.";
            XFunc xfunc21;
            if (FX_BASICWL.fp.iie != null)
            {
                xfunc21 = FX_BASICWL.fp.iie;
            }
            else
            {
                xfunc21 = new XFunc(FX_BASICWL.fp.hcn.joo);
                FX_BASICWL.fp.iie = xfunc21;
            }
            compiledRule12.AddCheck(flag10, str28, str29, str30, xfunc21);
            CompiledPattern pattern10 = this.P47;
            XFunc xfunc22;
            if (FX_BASICWL.fp.iif != null)
            {
                xfunc22 = FX_BASICWL.fp.iif;
            }
            else
            {
                xfunc22 = new XFunc(FX_BASICWL.fp.hcn.jop);
                FX_BASICWL.fp.iif = xfunc22;
            }
            // The context is the payer account element itself, so the check runs once per
            // PayerPartyDebtorFinancialAccount. If the account is absent there is no context node
            // and no check is evaluated.
            CompiledRule compiledRule13 = pattern10.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:PayerPartyDebtorFinancialAccount", xfunc22);
            bool flag11 = false;
            string str31 = "FX-OCCURS";
            string str32 = "fatal";
            // Requires exactly one IBANID inside the payer account, at fatal severity.
            string str33 = "Element 'ram:IBANID' must occur exactly 1 times.";
            XFunc xfunc23;
            if (FX_BASICWL.fp.iig != null)
            {
                xfunc23 = FX_BASICWL.fp.iig;
            }
            else
            {
                xfunc23 = new XFunc(FX_BASICWL.fp.hcn.joq);
                FX_BASICWL.fp.iig = xfunc23;
            }
            compiledRule13.AddCheck(flag11, str31, str32, str33, xfunc23);
        }

        private void Pattern47_Part14()
        {

            CompiledPattern pattern = this.P47;
            XFunc xfunc;
            if (FX_BASICWL.fp.iih != null)
            {
                xfunc = FX_BASICWL.fp.iih;
            }
            else
            {
                xfunc = new XFunc(FX_BASICWL.fp.hcn.jor);
                FX_BASICWL.fp.iih = xfunc;
            }
            // Mirrors the payee IBANID rule in the other method, but for the payer account.
            CompiledRule compiledRule = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:PayerPartyDebtorFinancialAccount/ram:IBANID", xfunc);
            bool flag = true;
            string str = "FX-NOT-USED";
            string str2 = "warning";
            string str3 = "Attribute @schemeID' marked as not used in the given context.";
            XFunc xfunc2;
            if (FX_BASICWL.fp.iii != null)
            {
                xfunc2 = FX_BASICWL.fp.iii;
            }
            else
            {
                xfunc2 = new XFunc(FX_BASICWL.fp.hcn.jos);
                FX_BASICWL.fp.iii = xfunc2;
            }
            compiledRule.AddCheck(flag, str, str2, str3, xfunc2);
            CompiledPattern pattern2 = this.P47;
            XFunc xfunc3;
            if (FX_BASICWL.fp.iij != null)
            {
                xfunc3 = FX_BASICWL.fp.iij;
            }
            else
            {
                xfunc3 = new XFunc(FX_BASICWL.fp.hcn.jot);
                FX_BASICWL.fp.iij = xfunc3;
            }
            // TypeCode sits directly under SpecifiedTradeSettlementPaymentMeans. Its count is
            // already checked by the payment means rule, and this rule checks its value.
            CompiledRule compiledRule2 = pattern2.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:TypeCode", xfunc3);
            CompiledRule compiledRule3 = compiledRule2;
            string name = "codeValue12";
            XFunc xfunc4;
            if (FX_BASICWL.fp.iik != null)
            {
                xfunc4 = FX_BASICWL.fp.iik;
            }
            else
            {
                xfunc4 = new XFunc(FX_BASICWL.fp.hcn.jou);
                FX_BASICWL.fp.iik = xfunc4;
            }
            // codeValue12 is added before the fatal check, the same let-then-check order used for
            // the TaxTotalAmount variants.
            compiledRule3.AddLet(name, xfunc4);
            bool flag2 = false;
            string str4 = "FX-CODE";
            string str5 = "fatal";
            string str6 = "Value of 'ram:TypeCode' is not allowed.";
            XFunc xfunc5;
            if (FX_BASICWL.fp.iin != null)
            {
                xfunc5 = FX_BASICWL.fp.iin;
            }
            else
            {
                xfunc5 = new XFunc(FX_BASICWL.fp.hcn.jov);
                FX_BASICWL.fp.iin = xfunc5;
            }
            // Fatal FX-CODE check on the TypeCode value, with the boolean false as for every fatal
            // check in this file.
            compiledRule2.AddCheck(flag2, str4, str5, str6, xfunc5);
            CompiledPattern pattern3 = this.P47;
            XFunc xfunc6;
            if (FX_BASICWL.fp.iio != null)
            {
                xfunc6 = FX_BASICWL.fp.iio;
            }
            else
            {
                xfunc6 = new XFunc(FX_BASICWL.fp.hcn.joy);
                FX_BASICWL.fp.iio = xfunc6;
            }
            // This is the same TaxCurrencyCode element that the TaxTotalAmount variants compare
            // @currencyID against, here checked for its own value.
            CompiledRule compiledRule4 = pattern3.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:TaxCurrencyCode", xfunc6);
            CompiledRule compiledRule5 = compiledRule4;
            string name2 = "codeValue11";
            XFunc xfunc7;
            if (FX_BASICWL.fp.iip != null)
            {
                xfunc7 = FX_BASICWL.fp.iip;
            }
            else
            {
                xfunc7 = new XFunc(FX_BASICWL.fp.hcn.joz);
                FX_BASICWL.fp.iip = xfunc7;
            }
            // codeValue11 is bound on the TaxCurrencyCode rule ahead of its check, through the
            // alias compiledRule5.
            compiledRule5.AddLet(name2, xfunc7);
            bool flag3 = false;
            string str7 = "FX-CODE";
            string str8 = "fatal";
            string str9 = "Value of 'ram:TaxCurrencyCode' is not allowed.";
            XFunc xfunc8;
            if (FX_BASICWL.fp.iis != null)
            {
                xfunc8 = FX_BASICWL.fp.iis;
            }
            else
            {
                xfunc8 = new XFunc(FX_BASICWL.fp.hcn.jpa);
                FX_BASICWL.fp.iis = xfunc8;
            }
            // Last registration in the method. The check goes on compiledRule4, the same object
            // the let was added through.
            compiledRule4.AddCheck(flag3, str7, str8, str9, xfunc8);
        }
    }
}
