/*
 * Builds part of the rule set for CrossIndustryInvoice line items by adding rules to the shared
 * pattern P82. The rules cover the line monetary summation amounts, the traded product, its
 * characteristics and classification, its identifiers and its included referenced products. Both
 * methods repeat one sequence for each rule: get a match XFunc, call AddRule on P82 with an
 * absolute XPath context, optionally call AddLet, then call AddCheck once per test. Every XFunc is
 * read from a slot reached through FX_EXTENDED.ft. An empty slot is filled with a new XFunc built
 * from the matching nps member, so later runs reuse the stored one. The methods only register rule
 * objects and never read an invoice document themselves.
 */
using System;using System.Collections;using System.Collections.Generic;using System.Text;using System.Text.RegularExpressions;using System.Linq;using System.Xml;using System.Xml.XPath;using System.Xml.Schema;using System.Data;using System.Data.SqlTypes;
namespace AlviNia.Validation.Rules {
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        /// <summary>
        /// Adds ten rules to P82. They cover LineTotalAmount, three currency variants of
        /// TaxTotalAmount, TotalAllowanceChargeAmount, the SpecifiedTradeProduct element, its
        /// ApplicableProductCharacteristic and that element's TypeCode, BatchID and
        /// BuyerAssignedID. All blocks declare their locals in one method scope, so every new block
        /// needs fresh names. The visible effects are the AddRule, AddLet and AddCheck calls and
        /// the filling of empty cache slots.
        /// </summary>
        private void Pattern82_Part86()
        {
            // Every block in both methods reads the same P82, so all rules registered here end up
            // in one pattern. The per-block local only names the target for readability.
            CompiledPattern lineTotalPattern = P82;
            // The path is absolute from the document root and has no predicate. It therefore
            // reaches the LineTotalAmount of every IncludedSupplyChainTradeLineItem, not just the
            // first line.
            string lineTotalContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeSettlementLineMonetarySummation/ram:LineTotalAmount";
            XFunc lineTotalMatch;
            // Lazy reuse: if the slot uhq already holds an XFunc, that one is used. Otherwise a
            // new XFunc wrapping nps.abdy is built and stored in the slot. Because the slot is
            // read through the class name, any later run finds it set and skips construction. The
            // context string above is never passed into this XFunc, so editing the XPath text
            // alone leaves the match function unchanged; the two have to be edited together.
            if ((FX_EXTENDED.ft.uhq != null)) { lineTotalMatch = FX_EXTENDED.ft.uhq; } else { lineTotalMatch = new XFunc(FX_EXTENDED.ft.nps.abdy); FX_EXTENDED.ft.uhq = lineTotalMatch; }
            // AddRule receives both the context text and the match function and returns the rule
            // object. Every check and let that follows, up to the next AddRule, is attached to
            // lineTotalRule through that returned object.
            CompiledRule lineTotalRule = lineTotalPattern.AddRule(lineTotalContext, lineTotalMatch);
            
            // The flag is true here and on every FX-NOT-USED check in this file, all of which
            // carry role warning. Every FX-OCCURS, FX-CODE and FX-ATTR-REQUIRED check in the file
            // passes false with role fatal. New checks should follow that same pairing of flag, id
            // and role.
            bool lineTotalCurrencyReport = true;
            string lineTotalCurrencyId = "FX-NOT-USED";
            string lineTotalCurrencyRole = "warning";
            string lineTotalCurrencyMessage = "Attribute @currencyID\' marked as not used in the given context.";
            XFunc lineTotalCurrencyTest;
            // Same lazy pattern, using slot uhr and nps.abdz. Each check has a slot of its own, so
            // copying a block without renaming its slot would give this check another check's
            // stored test.
            if ((FX_EXTENDED.ft.uhr != null)) { lineTotalCurrencyTest = FX_EXTENDED.ft.uhr; } else { lineTotalCurrencyTest = new XFunc(FX_EXTENDED.ft.nps.abdz); FX_EXTENDED.ft.uhr = lineTotalCurrencyTest; }
            // Arguments are passed as report flag, id, role, message and test. Every AddCheck call
            // in this file uses this order.
            lineTotalRule.AddCheck(lineTotalCurrencyReport, lineTotalCurrencyId, lineTotalCurrencyRole, lineTotalCurrencyMessage, lineTotalCurrencyTest);
            
            // This is the first of three rules on line TaxTotalAmount. They differ only in how
            // @currencyID compares with the two header currency codes.
            CompiledPattern otherTaxTotalPattern = P82;
            // Matches a TaxTotalAmount whose currencyID equals neither the header
            // InvoiceCurrencyCode nor TaxCurrencyCode. Example: with InvoiceCurrencyCode EUR and
            // TaxCurrencyCode USD, currencyID GBP matches here, EUR matches the next rule and USD
            // the one after it. Comparing an attribute with an empty node-set is false in XPath.
            // So when TaxCurrencyCode is absent, the second not() is always true, and only the
            // invoice currency keeps an amount out of this rule.
            string otherTaxTotalContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeSettlementLineMonetarySummation/ram:TaxTotalAmount[ not(@currencyID=/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceCurrencyCode) and  not(@currencyID=/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:TaxCurrencyCode)]";
            XFunc otherTaxTotalMatch;
            // Uses its own slot uht, so this variant never shares a match function with the two
            // currency-equal variants below.
            if ((FX_EXTENDED.ft.uht != null)) { otherTaxTotalMatch = FX_EXTENDED.ft.uht; } else { otherTaxTotalMatch = new XFunc(FX_EXTENDED.ft.nps.abea); FX_EXTENDED.ft.uht = otherTaxTotalMatch; }
            CompiledRule otherTaxTotalRule = otherTaxTotalPattern.AddRule(otherTaxTotalContext, otherTaxTotalMatch);
            
            bool otherTaxTotalReport = true;
            string otherTaxTotalId = "FX-NOT-USED";
            string otherTaxTotalRole = "warning";
            // The message spells out the context predicate as a literal string. It is not built
            // from otherTaxTotalContext, so changing the predicate means editing both strings.
            string otherTaxTotalMessage = "Element variant \'ram:TaxTotalAmount[ not(@currencyID=/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceCurrencyCode) and not(@currencyID=/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:TaxCurrencyCode)]\' is marked as not used in the given context.";
            XFunc otherTaxTotalTest;
            if ((FX_EXTENDED.ft.uhu != null)) { otherTaxTotalTest = FX_EXTENDED.ft.uhu; } else { otherTaxTotalTest = new XFunc(FX_EXTENDED.ft.nps.abec); FX_EXTENDED.ft.uhu = otherTaxTotalTest; }
            otherTaxTotalRule.AddCheck(otherTaxTotalReport, otherTaxTotalId, otherTaxTotalRole, otherTaxTotalMessage, otherTaxTotalTest);
            
            CompiledPattern invoiceTaxTotalPattern = P82;
            // Matches a TaxTotalAmount whose currencyID equals the header InvoiceCurrencyCode. If
            // InvoiceCurrencyCode and TaxCurrencyCode hold the same value, say both EUR, an amount
            // with currencyID EUR satisfies this predicate and the next rule's predicate too.
            string invoiceTaxTotalContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeSettlementLineMonetarySummation/ram:TaxTotalAmount[@currencyID=/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceCurrencyCode]";
            XFunc invoiceTaxTotalMatch;
            if ((FX_EXTENDED.ft.uhw != null)) { invoiceTaxTotalMatch = FX_EXTENDED.ft.uhw; } else { invoiceTaxTotalMatch = new XFunc(FX_EXTENDED.ft.nps.abed); FX_EXTENDED.ft.uhw = invoiceTaxTotalMatch; }
            CompiledRule invoiceTaxTotalRule = invoiceTaxTotalPattern.AddRule(invoiceTaxTotalContext, invoiceTaxTotalMatch);
            
            // The name codeValue31 is bound on this rule only. The tax-currency rule below binds
            // codeValue32 instead, so the two bound values never share a name.
            string invoiceTaxTotalLetName = "codeValue31";
            XFunc invoiceTaxTotalLetValue;
            if ((FX_EXTENDED.ft.uhx != null)) { invoiceTaxTotalLetValue = FX_EXTENDED.ft.uhx; } else { invoiceTaxTotalLetValue = new XFunc(FX_EXTENDED.ft.nps.abef); FX_EXTENDED.ft.uhx = invoiceTaxTotalLetValue; }
            // The let is added after AddRule and before the rule's check. Every rule with a let in
            // this file follows that same sequence.
            invoiceTaxTotalRule.AddLet(invoiceTaxTotalLetName, invoiceTaxTotalLetValue);
            
            // The flag is false and the role fatal under id FX-CODE. Which @currencyID values pass
            // is decided by the test built from nps.abeg, not by anything on these lines.
            bool invoiceTaxTotalReport = false;
            string invoiceTaxTotalId = "FX-CODE";
            string invoiceTaxTotalRole = "fatal";
            string invoiceTaxTotalMessage = "Value of \'@currencyID\' is not allowed.";
            XFunc invoiceTaxTotalTest;
            if ((FX_EXTENDED.ft.uia != null)) { invoiceTaxTotalTest = FX_EXTENDED.ft.uia; } else { invoiceTaxTotalTest = new XFunc(FX_EXTENDED.ft.nps.abeg); FX_EXTENDED.ft.uia = invoiceTaxTotalTest; }
            invoiceTaxTotalRule.AddCheck(invoiceTaxTotalReport, invoiceTaxTotalId, invoiceTaxTotalRole, invoiceTaxTotalMessage, invoiceTaxTotalTest);
            
            CompiledPattern taxCurrencyTotalPattern = P82;
            // This third currency variant matches a TaxTotalAmount whose currencyID equals the
            // header TaxCurrencyCode. When no TaxCurrencyCode element exists, the comparison is
            // false for every amount, so the rule matches nothing.
            string taxCurrencyTotalContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeSettlementLineMonetarySummation/ram:TaxTotalAmount[@currencyID=/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:TaxCurrencyCode]";
            XFunc taxCurrencyTotalMatch;
            if ((FX_EXTENDED.ft.uic != null)) { taxCurrencyTotalMatch = FX_EXTENDED.ft.uic; } else { taxCurrencyTotalMatch = new XFunc(FX_EXTENDED.ft.nps.abej); FX_EXTENDED.ft.uic = taxCurrencyTotalMatch; }
            CompiledRule taxCurrencyTotalRule = taxCurrencyTotalPattern.AddRule(taxCurrencyTotalContext, taxCurrencyTotalMatch);
            
            // Binds codeValue32 from nps.abel through slot uie. It has the same shape as the
            // invoice-currency let above, but a separate name and function.
            string taxCurrencyTotalLetName = "codeValue32";
            XFunc taxCurrencyTotalLetValue;
            if ((FX_EXTENDED.ft.uie != null)) { taxCurrencyTotalLetValue = FX_EXTENDED.ft.uie; } else { taxCurrencyTotalLetValue = new XFunc(FX_EXTENDED.ft.nps.abel); FX_EXTENDED.ft.uie = taxCurrencyTotalLetValue; }
            taxCurrencyTotalRule.AddLet(taxCurrencyTotalLetName, taxCurrencyTotalLetValue);
            
            // The id, role and message repeat those of the invoice-currency check. The test,
            // however, comes from nps.abem through slot uih, so the two variants can be judged
            // against different values.
            bool taxCurrencyTotalReport = false;
            string taxCurrencyTotalId = "FX-CODE";
            string taxCurrencyTotalRole = "fatal";
            string taxCurrencyTotalMessage = "Value of \'@currencyID\' is not allowed.";
            XFunc taxCurrencyTotalTest;
            if ((FX_EXTENDED.ft.uih != null)) { taxCurrencyTotalTest = FX_EXTENDED.ft.uih; } else { taxCurrencyTotalTest = new XFunc(FX_EXTENDED.ft.nps.abem); FX_EXTENDED.ft.uih = taxCurrencyTotalTest; }
            taxCurrencyTotalRule.AddCheck(taxCurrencyTotalReport, taxCurrencyTotalId, taxCurrencyTotalRole, taxCurrencyTotalMessage, taxCurrencyTotalTest);
            
            CompiledPattern allowanceTotalPattern = P82;
            // Covers the line TotalAllowanceChargeAmount with no predicate. Like LineTotalAmount,
            // its only check is the not-used warning on the currency attribute.
            string allowanceTotalContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeSettlementLineMonetarySummation/ram:TotalAllowanceChargeAmount";
            XFunc allowanceTotalMatch;
            if ((FX_EXTENDED.ft.uii != null)) { allowanceTotalMatch = FX_EXTENDED.ft.uii; } else { allowanceTotalMatch = new XFunc(FX_EXTENDED.ft.nps.abep); FX_EXTENDED.ft.uii = allowanceTotalMatch; }
            CompiledRule allowanceTotalRule = allowanceTotalPattern.AddRule(allowanceTotalContext, allowanceTotalMatch);
            
            // This is a warning-role check, so it carries no fatal outcome for the allowance
            // total.
            bool allowanceTotalReport = true;
            string allowanceTotalId = "FX-NOT-USED";
            string allowanceTotalRole = "warning";
            string allowanceTotalMessage = "Attribute @currencyID\' marked as not used in the given context.";
            XFunc allowanceTotalTest;
            if ((FX_EXTENDED.ft.uij != null)) { allowanceTotalTest = FX_EXTENDED.ft.uij; } else { allowanceTotalTest = new XFunc(FX_EXTENDED.ft.nps.abeq); FX_EXTENDED.ft.uij = allowanceTotalTest; }
            allowanceTotalRule.AddCheck(allowanceTotalReport, allowanceTotalId, allowanceTotalRole, allowanceTotalMessage, allowanceTotalTest);
            
            CompiledPattern productPattern = P82;
            // The context is the product element itself. Its two checks count the Name and
            // Description child elements rather than looking at attributes.
            string productContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct";
            XFunc productMatch;
            if ((FX_EXTENDED.ft.uik != null)) { productMatch = FX_EXTENDED.ft.uik; } else { productMatch = new XFunc(FX_EXTENDED.ft.nps.aber); FX_EXTENDED.ft.uik = productMatch; }
            CompiledRule productRule = productPattern.AddRule(productContext, productMatch);
            
            // The message requires Name exactly once. On that wording, both zero and two
            // occurrences break the rule, whereas the Description check below only objects to more
            // than one.
            bool productNameReport = false;
            string productNameId = "FX-OCCURS";
            string productNameRole = "fatal";
            string productNameMessage = "Element \'ram:Name\' must occur exactly 1 times.";
            XFunc productNameTest;
            if ((FX_EXTENDED.ft.uil != null)) { productNameTest = FX_EXTENDED.ft.uil; } else { productNameTest = new XFunc(FX_EXTENDED.ft.nps.abes); FX_EXTENDED.ft.uil = productNameTest; }
            productRule.AddCheck(productNameReport, productNameId, productNameRole, productNameMessage, productNameTest);
            
            // Description may occur at most once. Under the message, zero occurrences are
            // acceptable and two are not. The counting itself is done by the test from nps.abet.
            bool productDescriptionReport = false;
            string productDescriptionId = "FX-OCCURS";
            string productDescriptionRole = "fatal";
            string productDescriptionMessage = "Element \'ram:Description\' may occur at maximum 1 times.";
            XFunc productDescriptionTest;
            if ((FX_EXTENDED.ft.uim != null)) { productDescriptionTest = FX_EXTENDED.ft.uim; } else { productDescriptionTest = new XFunc(FX_EXTENDED.ft.nps.abet); FX_EXTENDED.ft.uim = productDescriptionTest; }
            productRule.AddCheck(productDescriptionReport, productDescriptionId, productDescriptionRole, productDescriptionMessage, productDescriptionTest);
            
            CompiledPattern characteristicPattern = P82;
            // Covers each ApplicableProductCharacteristic of a product. The two checks below allow
            // at most one Description and at most one Value per characteristic.
            string characteristicContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ApplicableProductCharacteristic";
            XFunc characteristicMatch;
            if ((FX_EXTENDED.ft.uin != null)) { characteristicMatch = FX_EXTENDED.ft.uin; } else { characteristicMatch = new XFunc(FX_EXTENDED.ft.nps.abeu); FX_EXTENDED.ft.uin = characteristicMatch; }
            CompiledRule characteristicRule = characteristicPattern.AddRule(characteristicContext, characteristicMatch);
            
            // This check is added to characteristicRule, not productRule, so it counts Description
            // under the characteristic. The product-level Description check above is separate.
            bool characteristicDescriptionReport = false;
            string characteristicDescriptionId = "FX-OCCURS";
            string characteristicDescriptionRole = "fatal";
            string characteristicDescriptionMessage = "Element \'ram:Description\' may occur at maximum 1 times.";
            XFunc characteristicDescriptionTest;
            if ((FX_EXTENDED.ft.uio != null)) { characteristicDescriptionTest = FX_EXTENDED.ft.uio; } else { characteristicDescriptionTest = new XFunc(FX_EXTENDED.ft.nps.abev); FX_EXTENDED.ft.uio = characteristicDescriptionTest; }
            characteristicRule.AddCheck(characteristicDescriptionReport, characteristicDescriptionId, characteristicDescriptionRole, characteristicDescriptionMessage, characteristicDescriptionTest);
            
            // This is the second fatal check on characteristicRule, with its own slot uip and test
            // nps.abew.
            bool characteristicValueReport = false;
            string characteristicValueId = "FX-OCCURS";
            string characteristicValueRole = "fatal";
            string characteristicValueMessage = "Element \'ram:Value\' may occur at maximum 1 times.";
            XFunc characteristicValueTest;
            if ((FX_EXTENDED.ft.uip != null)) { characteristicValueTest = FX_EXTENDED.ft.uip; } else { characteristicValueTest = new XFunc(FX_EXTENDED.ft.nps.abew); FX_EXTENDED.ft.uip = characteristicValueTest; }
            characteristicRule.AddCheck(characteristicValueReport, characteristicValueId, characteristicValueRole, characteristicValueMessage, characteristicValueTest);
            
            CompiledPattern typeCodePattern = P82;
            // Covers the TypeCode of a product characteristic. This rule carries two not-used
            // warnings, one for @listID and one for @listVersionID, both on the same rule object.
            string typeCodeContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ApplicableProductCharacteristic/ram:TypeCode";
            XFunc typeCodeMatch;
            if ((FX_EXTENDED.ft.uiq != null)) { typeCodeMatch = FX_EXTENDED.ft.uiq; } else { typeCodeMatch = new XFunc(FX_EXTENDED.ft.nps.abex); FX_EXTENDED.ft.uiq = typeCodeMatch; }
            CompiledRule typeCodeRule = typeCodePattern.AddRule(typeCodeContext, typeCodeMatch);
            
            bool typeCodeListReport = true;
            string typeCodeListId = "FX-NOT-USED";
            string typeCodeListRole = "warning";
            string typeCodeListMessage = "Attribute @listID\' marked as not used in the given context.";
            XFunc typeCodeListTest;
            if ((FX_EXTENDED.ft.uir != null)) { typeCodeListTest = FX_EXTENDED.ft.uir; } else { typeCodeListTest = new XFunc(FX_EXTENDED.ft.nps.abey); FX_EXTENDED.ft.uir = typeCodeListTest; }
            typeCodeRule.AddCheck(typeCodeListReport, typeCodeListId, typeCodeListRole, typeCodeListMessage, typeCodeListTest);
            
            // This is a second AddCheck on typeCodeRule. Its slot uis and function nps.abez are
            // separate from the @listID check, so each attribute keeps its own test.
            bool typeCodeVersionReport = true;
            string typeCodeVersionId = "FX-NOT-USED";
            string typeCodeVersionRole = "warning";
            string typeCodeVersionMessage = "Attribute @listVersionID\' marked as not used in the given context.";
            XFunc typeCodeVersionTest;
            if ((FX_EXTENDED.ft.uis != null)) { typeCodeVersionTest = FX_EXTENDED.ft.uis; } else { typeCodeVersionTest = new XFunc(FX_EXTENDED.ft.nps.abez); FX_EXTENDED.ft.uis = typeCodeVersionTest; }
            typeCodeRule.AddCheck(typeCodeVersionReport, typeCodeVersionId, typeCodeVersionRole, typeCodeVersionMessage, typeCodeVersionTest);
            
            CompiledPattern batchPattern = P82;
            // Covers the product BatchID, which has a single not-used warning on @schemeID.
            string batchContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:BatchID";
            XFunc batchMatch;
            if ((FX_EXTENDED.ft.uit != null)) { batchMatch = FX_EXTENDED.ft.uit; } else { batchMatch = new XFunc(FX_EXTENDED.ft.nps.abfa); FX_EXTENDED.ft.uit = batchMatch; }
            CompiledRule batchRule = batchPattern.AddRule(batchContext, batchMatch);
            
            bool batchReport = true;
            string batchId = "FX-NOT-USED";
            string batchRole = "warning";
            string batchMessage = "Attribute @schemeID\' marked as not used in the given context.";
            XFunc batchTest;
            if ((FX_EXTENDED.ft.uiu != null)) { batchTest = FX_EXTENDED.ft.uiu; } else { batchTest = new XFunc(FX_EXTENDED.ft.nps.abfb); FX_EXTENDED.ft.uiu = batchTest; }
            batchRule.AddCheck(batchReport, batchId, batchRole, batchMessage, batchTest);
            
            CompiledPattern buyerAssignedPattern = P82;
            // Covers the product BuyerAssignedID. This is the last rule of this method; the
            // product rules continue in Pattern82_Part87.
            string buyerAssignedContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:BuyerAssignedID";
            XFunc buyerAssignedMatch;
            if ((FX_EXTENDED.ft.uiv != null)) { buyerAssignedMatch = FX_EXTENDED.ft.uiv; } else { buyerAssignedMatch = new XFunc(FX_EXTENDED.ft.nps.abfc); FX_EXTENDED.ft.uiv = buyerAssignedMatch; }
            CompiledRule buyerAssignedRule = buyerAssignedPattern.AddRule(buyerAssignedContext, buyerAssignedMatch);
            
            bool buyerAssignedReport = true;
            string buyerAssignedId = "FX-NOT-USED";
            string buyerAssignedRole = "warning";
            string buyerAssignedMessage = "Attribute @schemeID\' marked as not used in the given context.";
            XFunc buyerAssignedTest;
            if ((FX_EXTENDED.ft.uiw != null)) { buyerAssignedTest = FX_EXTENDED.ft.uiw; } else { buyerAssignedTest = new XFunc(FX_EXTENDED.ft.nps.abfd); FX_EXTENDED.ft.uiw = buyerAssignedTest; }
            buyerAssignedRule.AddCheck(buyerAssignedReport, buyerAssignedId, buyerAssignedRole, buyerAssignedMessage, buyerAssignedTest);
        }
        
        /// <summary>
        /// Adds ten more rules to P82, using the same per-rule sequence and cache pattern as
        /// Pattern82_Part86. They cover DesignatedProductClassification and its ClassCode, the
        /// product GlobalID and ID, and IncludedReferencedProduct with its BuyerAssignedID,
        /// GlobalID, ID, IndustryAssignedID and SellerAssignedID. The two methods share no locals,
        /// only P82 and the ft slots.
        /// </summary>
        private void Pattern82_Part87()
        {
            CompiledPattern classificationPattern = P82;
            // Covers each DesignatedProductClassification of a product, with one fatal check
            // allowing at most one ClassName.
            string classificationContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:DesignatedProductClassification";
            XFunc classificationMatch;
            if ((FX_EXTENDED.ft.uix != null)) { classificationMatch = FX_EXTENDED.ft.uix; } else { classificationMatch = new XFunc(FX_EXTENDED.ft.nps.abfe); FX_EXTENDED.ft.uix = classificationMatch; }
            CompiledRule classificationRule = classificationPattern.AddRule(classificationContext, classificationMatch);
            
            bool classNameReport = false;
            string classNameId = "FX-OCCURS";
            string classNameRole = "fatal";
            string classNameMessage = "Element \'ram:ClassName\' may occur at maximum 1 times.";
            XFunc classNameTest;
            if ((FX_EXTENDED.ft.uiy != null)) { classNameTest = FX_EXTENDED.ft.uiy; } else { classNameTest = new XFunc(FX_EXTENDED.ft.nps.abff); FX_EXTENDED.ft.uiy = classNameTest; }
            classificationRule.AddCheck(classNameReport, classNameId, classNameRole, classNameMessage, classNameTest);
            
            CompiledPattern classCodePattern = P82;
            // ClassCode receives a let and two fatal checks on @listID. The first requires the
            // attribute to be present (FX-ATTR-REQUIRED); the second restricts its value
            // (FX-CODE).
            string classCodeContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:DesignatedProductClassification/ram:ClassCode";
            XFunc classCodeMatch;
            if ((FX_EXTENDED.ft.uiz != null)) { classCodeMatch = FX_EXTENDED.ft.uiz; } else { classCodeMatch = new XFunc(FX_EXTENDED.ft.nps.abfg); FX_EXTENDED.ft.uiz = classCodeMatch; }
            CompiledRule classCodeRule = classCodePattern.AddRule(classCodeContext, classCodeMatch);
            
            // codeValue9 is bound on classCodeRule before both of its checks are added.
            string classCodeLetName = "codeValue9";
            XFunc classCodeLetValue;
            if ((FX_EXTENDED.ft.uja != null)) { classCodeLetValue = FX_EXTENDED.ft.uja; } else { classCodeLetValue = new XFunc(FX_EXTENDED.ft.nps.abfh); FX_EXTENDED.ft.uja = classCodeLetValue; }
            classCodeRule.AddLet(classCodeLetName, classCodeLetValue);
            
            // This check is registered before the value check, so the presence check comes first
            // in AddCheck order on classCodeRule.
            bool classCodeRequiredReport = false;
            string classCodeRequiredId = "FX-ATTR-REQUIRED";
            string classCodeRequiredRole = "fatal";
            string classCodeRequiredMessage = "Attribute \'@listID\' is required in this context.";
            XFunc classCodeRequiredTest;
            if ((FX_EXTENDED.ft.ujb != null)) { classCodeRequiredTest = FX_EXTENDED.ft.ujb; } else { classCodeRequiredTest = new XFunc(FX_EXTENDED.ft.nps.abfi); FX_EXTENDED.ft.ujb = classCodeRequiredTest; }
            classCodeRule.AddCheck(classCodeRequiredReport, classCodeRequiredId, classCodeRequiredRole, classCodeRequiredMessage, classCodeRequiredTest);
            
            // The value check has its own test, nps.abfj, stored in slot uje. It is separate from
            // the presence test in ujb.
            bool classCodeValueReport = false;
            string classCodeValueId = "FX-CODE";
            string classCodeValueRole = "fatal";
            string classCodeValueMessage = "Value of \'@listID\' is not allowed.";
            XFunc classCodeValueTest;
            if ((FX_EXTENDED.ft.uje != null)) { classCodeValueTest = FX_EXTENDED.ft.uje; } else { classCodeValueTest = new XFunc(FX_EXTENDED.ft.nps.abfj); FX_EXTENDED.ft.uje = classCodeValueTest; }
            classCodeRule.AddCheck(classCodeValueReport, classCodeValueId, classCodeValueRole, classCodeValueMessage, classCodeValueTest);
            
            CompiledPattern globalIdPattern = P82;
            // Covers the product GlobalID, which mirrors ClassCode: a let, then a
            // required-attribute check and a value check, both on @schemeID.
            string globalIdContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:GlobalID";
            XFunc globalIdMatch;
            if ((FX_EXTENDED.ft.ujf != null)) { globalIdMatch = FX_EXTENDED.ft.ujf; } else { globalIdMatch = new XFunc(FX_EXTENDED.ft.nps.abfm); FX_EXTENDED.ft.ujf = globalIdMatch; }
            CompiledRule globalIdRule = globalIdPattern.AddRule(globalIdContext, globalIdMatch);
            
            // codeValue8 is bound here, while the referenced product's GlobalID below binds
            // codeValue14. The rules have the same shape but use distinct names.
            string globalIdLetName = "codeValue8";
            XFunc globalIdLetValue;
            if ((FX_EXTENDED.ft.ujg != null)) { globalIdLetValue = FX_EXTENDED.ft.ujg; } else { globalIdLetValue = new XFunc(FX_EXTENDED.ft.nps.abfn); FX_EXTENDED.ft.ujg = globalIdLetValue; }
            globalIdRule.AddLet(globalIdLetName, globalIdLetValue);
            
            // Under its message, a GlobalID with no @schemeID breaks this fatal check.
            bool globalIdRequiredReport = false;
            string globalIdRequiredId = "FX-ATTR-REQUIRED";
            string globalIdRequiredRole = "fatal";
            string globalIdRequiredMessage = "Attribute \'@schemeID\' is required in this context.";
            XFunc globalIdRequiredTest;
            if ((FX_EXTENDED.ft.ujh != null)) { globalIdRequiredTest = FX_EXTENDED.ft.ujh; } else { globalIdRequiredTest = new XFunc(FX_EXTENDED.ft.nps.abfo); FX_EXTENDED.ft.ujh = globalIdRequiredTest; }
            globalIdRule.AddCheck(globalIdRequiredReport, globalIdRequiredId, globalIdRequiredRole, globalIdRequiredMessage, globalIdRequiredTest);
            
            // This FX-CODE check restricts the @schemeID value through the test from nps.abfp.
            bool globalIdValueReport = false;
            string globalIdValueId = "FX-CODE";
            string globalIdValueRole = "fatal";
            string globalIdValueMessage = "Value of \'@schemeID\' is not allowed.";
            XFunc globalIdValueTest;
            if ((FX_EXTENDED.ft.ujk != null)) { globalIdValueTest = FX_EXTENDED.ft.ujk; } else { globalIdValueTest = new XFunc(FX_EXTENDED.ft.nps.abfp); FX_EXTENDED.ft.ujk = globalIdValueTest; }
            globalIdRule.AddCheck(globalIdValueReport, globalIdValueId, globalIdValueRole, globalIdValueMessage, globalIdValueTest);
            
            CompiledPattern productIdPattern = P82;
            // Covers the product ID. Unlike GlobalID, it only carries a not-used warning on
            // @schemeID, with no required or value check.
            string productIdContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ID";
            XFunc productIdMatch;
            if ((FX_EXTENDED.ft.ujl != null)) { productIdMatch = FX_EXTENDED.ft.ujl; } else { productIdMatch = new XFunc(FX_EXTENDED.ft.nps.abfs); FX_EXTENDED.ft.ujl = productIdMatch; }
            CompiledRule productIdRule = productIdPattern.AddRule(productIdContext, productIdMatch);
            
            // The local is named productIdCheckId so that it stays distinct from the other
            // product-ID locals in this method's single scope.
            bool productIdReport = true;
            string productIdCheckId = "FX-NOT-USED";
            string productIdRole = "warning";
            string productIdMessage = "Attribute @schemeID\' marked as not used in the given context.";
            XFunc productIdTest;
            if ((FX_EXTENDED.ft.ujm != null)) { productIdTest = FX_EXTENDED.ft.ujm; } else { productIdTest = new XFunc(FX_EXTENDED.ft.nps.abft); FX_EXTENDED.ft.ujm = productIdTest; }
            productIdRule.AddCheck(productIdReport, productIdCheckId, productIdRole, productIdMessage, productIdTest);
            
            CompiledPattern referencedPattern = P82;
            // Covers each IncludedReferencedProduct of a product, with five fatal occurrence
            // checks. ID, IndustryAssignedID, Description and UnitQuantity are allowed at most
            // once, and Name exactly once.
            string referencedContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:IncludedReferencedProduct";
            XFunc referencedMatch;
            if ((FX_EXTENDED.ft.ujn != null)) { referencedMatch = FX_EXTENDED.ft.ujn; } else { referencedMatch = new XFunc(FX_EXTENDED.ft.nps.abfu); FX_EXTENDED.ft.ujn = referencedMatch; }
            CompiledRule referencedRule = referencedPattern.AddRule(referencedContext, referencedMatch);
            
            // This check counts the ID child element. The separate rule on
            // IncludedReferencedProduct/ram:ID further down handles that element's @schemeID.
            bool referencedIdReport = false;
            string referencedIdCheckId = "FX-OCCURS";
            string referencedIdRole = "fatal";
            string referencedIdMessage = "Element \'ram:ID\' may occur at maximum 1 times.";
            XFunc referencedIdTest;
            if ((FX_EXTENDED.ft.ujo != null)) { referencedIdTest = FX_EXTENDED.ft.ujo; } else { referencedIdTest = new XFunc(FX_EXTENDED.ft.nps.abfv); FX_EXTENDED.ft.ujo = referencedIdTest; }
            referencedRule.AddCheck(referencedIdReport, referencedIdCheckId, referencedIdRole, referencedIdMessage, referencedIdTest);
            
            // This check counts IndustryAssignedID children, while the rule on that element below
            // only warns about its @schemeID.
            bool referencedIndustryReport = false;
            string referencedIndustryId = "FX-OCCURS";
            string referencedIndustryRole = "fatal";
            string referencedIndustryMessage = "Element \'ram:IndustryAssignedID\' may occur at maximum 1 times.";
            XFunc referencedIndustryTest;
            if ((FX_EXTENDED.ft.ujp != null)) { referencedIndustryTest = FX_EXTENDED.ft.ujp; } else { referencedIndustryTest = new XFunc(FX_EXTENDED.ft.nps.abfw); FX_EXTENDED.ft.ujp = referencedIndustryTest; }
            referencedRule.AddCheck(referencedIndustryReport, referencedIndustryId, referencedIndustryRole, referencedIndustryMessage, referencedIndustryTest);
            
            // Name must occur exactly once, the same requirement the product-level Name check
            // sets, but with its own test nps.abfx.
            bool referencedNameReport = false;
            string referencedNameId = "FX-OCCURS";
            string referencedNameRole = "fatal";
            string referencedNameMessage = "Element \'ram:Name\' must occur exactly 1 times.";
            XFunc referencedNameTest;
            if ((FX_EXTENDED.ft.ujq != null)) { referencedNameTest = FX_EXTENDED.ft.ujq; } else { referencedNameTest = new XFunc(FX_EXTENDED.ft.nps.abfx); FX_EXTENDED.ft.ujq = referencedNameTest; }
            referencedRule.AddCheck(referencedNameReport, referencedNameId, referencedNameRole, referencedNameMessage, referencedNameTest);
            
            // This is the referenced product's own Description limit, separate from the product
            // and characteristic Description checks in the other method.
            bool referencedDescriptionReport = false;
            string referencedDescriptionId = "FX-OCCURS";
            string referencedDescriptionRole = "fatal";
            string referencedDescriptionMessage = "Element \'ram:Description\' may occur at maximum 1 times.";
            XFunc referencedDescriptionTest;
            if ((FX_EXTENDED.ft.ujr != null)) { referencedDescriptionTest = FX_EXTENDED.ft.ujr; } else { referencedDescriptionTest = new XFunc(FX_EXTENDED.ft.nps.abfy); FX_EXTENDED.ft.ujr = referencedDescriptionTest; }
            referencedRule.AddCheck(referencedDescriptionReport, referencedDescriptionId, referencedDescriptionRole, referencedDescriptionMessage, referencedDescriptionTest);
            
            // UnitQuantity may occur at most once. This is the last of the five checks on
            // referencedRule.
            bool referencedQuantityReport = false;
            string referencedQuantityId = "FX-OCCURS";
            string referencedQuantityRole = "fatal";
            string referencedQuantityMessage = "Element \'ram:UnitQuantity\' may occur at maximum 1 times.";
            XFunc referencedQuantityTest;
            if ((FX_EXTENDED.ft.ujs != null)) { referencedQuantityTest = FX_EXTENDED.ft.ujs; } else { referencedQuantityTest = new XFunc(FX_EXTENDED.ft.nps.abfz); FX_EXTENDED.ft.ujs = referencedQuantityTest; }
            referencedRule.AddCheck(referencedQuantityReport, referencedQuantityId, referencedQuantityRole, referencedQuantityMessage, referencedQuantityTest);
            
            CompiledPattern referencedBuyerPattern = P82;
            // Covers BuyerAssignedID under the referenced product, with the same single not-used
            // warning as the product-level BuyerAssignedID.
            string referencedBuyerContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:IncludedReferencedProduct/ram:BuyerAssignedID";
            XFunc referencedBuyerMatch;
            if ((FX_EXTENDED.ft.ujt != null)) { referencedBuyerMatch = FX_EXTENDED.ft.ujt; } else { referencedBuyerMatch = new XFunc(FX_EXTENDED.ft.nps.abga); FX_EXTENDED.ft.ujt = referencedBuyerMatch; }
            CompiledRule referencedBuyerRule = referencedBuyerPattern.AddRule(referencedBuyerContext, referencedBuyerMatch);
            
            bool referencedBuyerReport = true;
            string referencedBuyerId = "FX-NOT-USED";
            string referencedBuyerRole = "warning";
            string referencedBuyerMessage = "Attribute @schemeID\' marked as not used in the given context.";
            XFunc referencedBuyerTest;
            if ((FX_EXTENDED.ft.uju != null)) { referencedBuyerTest = FX_EXTENDED.ft.uju; } else { referencedBuyerTest = new XFunc(FX_EXTENDED.ft.nps.abgb); FX_EXTENDED.ft.uju = referencedBuyerTest; }
            referencedBuyerRule.AddCheck(referencedBuyerReport, referencedBuyerId, referencedBuyerRole, referencedBuyerMessage, referencedBuyerTest);
            
            CompiledPattern referencedGlobalPattern = P82;
            // Covers GlobalID under the referenced product. It repeats the product GlobalID rule's
            // let, required check and value check, using its own slots and functions.
            string referencedGlobalContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:IncludedReferencedProduct/ram:GlobalID";
            XFunc referencedGlobalMatch;
            if ((FX_EXTENDED.ft.ujv != null)) { referencedGlobalMatch = FX_EXTENDED.ft.ujv; } else { referencedGlobalMatch = new XFunc(FX_EXTENDED.ft.nps.abgc); FX_EXTENDED.ft.ujv = referencedGlobalMatch; }
            CompiledRule referencedGlobalRule = referencedGlobalPattern.AddRule(referencedGlobalContext, referencedGlobalMatch);
            
            // codeValue14 is the name this rule binds. Its value comes from nps.abgd through slot
            // ujw.
            string referencedGlobalLetName = "codeValue14";
            XFunc referencedGlobalLetValue;
            if ((FX_EXTENDED.ft.ujw != null)) { referencedGlobalLetValue = FX_EXTENDED.ft.ujw; } else { referencedGlobalLetValue = new XFunc(FX_EXTENDED.ft.nps.abgd); FX_EXTENDED.ft.ujw = referencedGlobalLetValue; }
            referencedGlobalRule.AddLet(referencedGlobalLetName, referencedGlobalLetValue);
            
            // This presence check for @schemeID is added before the value check, as on the product
            // GlobalID rule.
            bool referencedGlobalRequiredReport = false;
            string referencedGlobalRequiredId = "FX-ATTR-REQUIRED";
            string referencedGlobalRequiredRole = "fatal";
            string referencedGlobalRequiredMessage = "Attribute \'@schemeID\' is required in this context.";
            XFunc referencedGlobalRequiredTest;
            if ((FX_EXTENDED.ft.ujx != null)) { referencedGlobalRequiredTest = FX_EXTENDED.ft.ujx; } else { referencedGlobalRequiredTest = new XFunc(FX_EXTENDED.ft.nps.abge); FX_EXTENDED.ft.ujx = referencedGlobalRequiredTest; }
            referencedGlobalRule.AddCheck(referencedGlobalRequiredReport, referencedGlobalRequiredId, referencedGlobalRequiredRole, referencedGlobalRequiredMessage, referencedGlobalRequiredTest);
            
            // The FX-CODE value check uses slot uka and nps.abgf, so it has no test in common with
            // the product-level GlobalID check.
            bool referencedGlobalValueReport = false;
            string referencedGlobalValueId = "FX-CODE";
            string referencedGlobalValueRole = "fatal";
            string referencedGlobalValueMessage = "Value of \'@schemeID\' is not allowed.";
            XFunc referencedGlobalValueTest;
            if ((FX_EXTENDED.ft.uka != null)) { referencedGlobalValueTest = FX_EXTENDED.ft.uka; } else { referencedGlobalValueTest = new XFunc(FX_EXTENDED.ft.nps.abgf); FX_EXTENDED.ft.uka = referencedGlobalValueTest; }
            referencedGlobalRule.AddCheck(referencedGlobalValueReport, referencedGlobalValueId, referencedGlobalValueRole, referencedGlobalValueMessage, referencedGlobalValueTest);
            
            CompiledPattern referencedIdPattern = P82;
            // Covers ID under the referenced product, with a not-used warning on @schemeID only.
            string referencedIdContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:IncludedReferencedProduct/ram:ID";
            XFunc referencedIdMatch;
            if ((FX_EXTENDED.ft.ukb != null)) { referencedIdMatch = FX_EXTENDED.ft.ukb; } else { referencedIdMatch = new XFunc(FX_EXTENDED.ft.nps.abgi); FX_EXTENDED.ft.ukb = referencedIdMatch; }
            CompiledRule referencedIdRule = referencedIdPattern.AddRule(referencedIdContext, referencedIdMatch);
            
            bool referencedIdSchemeReport = true;
            string referencedIdSchemeId = "FX-NOT-USED";
            string referencedIdSchemeRole = "warning";
            string referencedIdSchemeMessage = "Attribute @schemeID\' marked as not used in the given context.";
            XFunc referencedIdSchemeTest;
            if ((FX_EXTENDED.ft.ukc != null)) { referencedIdSchemeTest = FX_EXTENDED.ft.ukc; } else { referencedIdSchemeTest = new XFunc(FX_EXTENDED.ft.nps.abgj); FX_EXTENDED.ft.ukc = referencedIdSchemeTest; }
            referencedIdRule.AddCheck(referencedIdSchemeReport, referencedIdSchemeId, referencedIdSchemeRole, referencedIdSchemeMessage, referencedIdSchemeTest);
            
            CompiledPattern referencedIndustryPattern = P82;
            // Covers IndustryAssignedID under the referenced product, with a single not-used
            // warning on @schemeID.
            string referencedIndustryContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:IncludedReferencedProduct/ram:IndustryAssignedID";
            XFunc referencedIndustryMatch;
            if ((FX_EXTENDED.ft.ukd != null)) { referencedIndustryMatch = FX_EXTENDED.ft.ukd; } else { referencedIndustryMatch = new XFunc(FX_EXTENDED.ft.nps.abgk); FX_EXTENDED.ft.ukd = referencedIndustryMatch; }
            CompiledRule referencedIndustryRule = referencedIndustryPattern.AddRule(referencedIndustryContext, referencedIndustryMatch);
            
            bool referencedIndustrySchemeReport = true;
            string referencedIndustrySchemeId = "FX-NOT-USED";
            string referencedIndustrySchemeRole = "warning";
            string referencedIndustrySchemeMessage = "Attribute @schemeID\' marked as not used in the given context.";
            XFunc referencedIndustrySchemeTest;
            if ((FX_EXTENDED.ft.uke != null)) { referencedIndustrySchemeTest = FX_EXTENDED.ft.uke; } else { referencedIndustrySchemeTest = new XFunc(FX_EXTENDED.ft.nps.abgl); FX_EXTENDED.ft.uke = referencedIndustrySchemeTest; }
            referencedIndustryRule.AddCheck(referencedIndustrySchemeReport, referencedIndustrySchemeId, referencedIndustrySchemeRole, referencedIndustrySchemeMessage, referencedIndustrySchemeTest);
            
            CompiledPattern referencedSellerPattern = P82;
            // Covers SellerAssignedID under the referenced product. This is the last rule this
            // method adds to P82.
            string referencedSellerContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:IncludedReferencedProduct/ram:SellerAssignedID";
            XFunc referencedSellerMatch;
            if ((FX_EXTENDED.ft.ukf != null)) { referencedSellerMatch = FX_EXTENDED.ft.ukf; } else { referencedSellerMatch = new XFunc(FX_EXTENDED.ft.nps.abgm); FX_EXTENDED.ft.ukf = referencedSellerMatch; }
            CompiledRule referencedSellerRule = referencedSellerPattern.AddRule(referencedSellerContext, referencedSellerMatch);
            
            bool referencedSellerReport = true;
            string referencedSellerId = "FX-NOT-USED";
            string referencedSellerRole = "warning";
            string referencedSellerMessage = "Attribute @schemeID\' marked as not used in the given context.";
            XFunc referencedSellerTest;
            if ((FX_EXTENDED.ft.ukg != null)) { referencedSellerTest = FX_EXTENDED.ft.ukg; } else { referencedSellerTest = new XFunc(FX_EXTENDED.ft.nps.abgn); FX_EXTENDED.ft.ukg = referencedSellerTest; }
            referencedSellerRule.AddCheck(referencedSellerReport, referencedSellerId, referencedSellerRole, referencedSellerMessage, referencedSellerTest);
        }
    }
}
