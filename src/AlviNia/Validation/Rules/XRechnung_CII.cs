/*
 * Builds a validation rule set for invoices in the Cross Industry Invoice XML format, all of it
 * set up in the constructor. The constructor first registers the namespace prefixes, then named
 * globals, then numbered patterns, in that order. Each pattern gets rules, each rule has an XPath
 * context path, and checks carry an identifier, a role, a message and a test function. Every XFunc
 * is read from a static field on XRechnung_CII.fm and built from a dzs member only when that field
 * is still null, so later instances reuse it. The class is partial, and its pattern fields are
 * shared between each DefinePatternN method and its Part methods.
 */
using System;
using System.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace AlviNia.Validation.Rules
{
    internal partial class XRechnung_CII : CompiledRuleSet
    {
        /// <summary>
        /// Pattern handles returned by AddPattern; DefinePattern1 to 3 assign P1 to P3 before
        /// calling their Part methods, which read the field back, so a Part method run before its
        /// DefinePatternN would add rules to a null pattern.
        /// </summary>
        private CompiledPattern P1;
        private CompiledPattern P2;
        private CompiledPattern P3;
        private CompiledPattern P4;
        private CompiledPattern P5;
        private CompiledPattern P6;
        /// <summary>
        /// Fills Title, the prefix map, globals and patterns in a fixed order; patterns are added
        /// in numeric order, so any order AddPattern keeps follows the sequence of the
        /// DefinePatternN calls below.
        /// </summary>
        public XRechnung_CII()
        {
            this.Title = "XRechnung_CII";
            // The prefixes bound here are the ones the rule paths below are written with, such as
            // rsm:ExchangedDocumentContext and ram:BuyerTradeParty; renaming a prefix here without
            // changing those path strings leaves the paths with an unbound prefix.
            this.Namespaces["rsm"] = "urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100";
            this.Namespaces["ccts"] = "urn:un:unece:uncefact:documentation:standard:CoreComponentsTechnicalSpecification:2";
            this.Namespaces["udt"] = "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100";
            this.Namespaces["qdt"] = "urn:un:unece:uncefact:data:standard:QualifiedDataType:100";
            this.Namespaces["ram"] = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100";
            // xr and u are bound to short plain strings rather than URIs, so names under these
            // prefixes match only nodes in exactly those namespace strings.
            this.Namespaces["xr"] = "xrechnung";
            this.Namespaces["u"] = "utils";
            this.Namespaces["xs"] = "http://www.w3.org/2001/XMLSchema";

            // Globals are registered before any pattern, so all of them are already on the rule
            // set when the first rule is added.
            this.DefineGlobals();
            this.DefinePattern1();
            this.DefinePattern2();
            this.DefinePattern3();
            this.DefinePattern4();
            this.DefinePattern5();
            this.DefinePattern6();
        }
        /// <summary>
        /// Registers each global as a string key paired with an XFunc through AddGlobal, one pair
        /// per key, in a fixed sequence that ends with isExtension and isCVD.
        /// </summary>
        private void DefineGlobals()
        {
            string profileName = "profile";
            // Reads the cached function from XRechnung_CII.fm.dzt; only when that field is null is
            // a new XFunc wrapping dzs.ejx built and stored there, so a second instance of this
            // class reuses the same object. Every global below follows the same read-or-create
            // step with its own field.
            XFunc profileValue = XRechnung_CII.fm.dzt ?? (XRechnung_CII.fm.dzt = new XFunc(XRechnung_CII.fm.dzs.ejx));
            this.AddGlobal(profileName, profileValue);
            string supplierCountryName = "supplierCountry";
            XFunc supplierCountryValue = XRechnung_CII.fm.eai ?? (XRechnung_CII.fm.eai = new XFunc(XRechnung_CII.fm.dzs.ejy));
            this.AddGlobal(supplierCountryName, supplierCountryValue);
            string documentCurrencyName = "documentCurrencyCode";
            XFunc documentCurrencyValue = XRechnung_CII.fm.eaj ?? (XRechnung_CII.fm.eaj = new XFunc(XRechnung_CII.fm.dzs.ekn));
            this.AddGlobal(documentCurrencyName, documentCurrencyValue);
            // The key "slackValue" is registered like the others; its value comes only from
            // dzs.eko, which is not described here.
            string slackName = "slackValue";
            XFunc slackValue = XRechnung_CII.fm.eak ?? (XRechnung_CII.fm.eak = new XFunc(XRechnung_CII.fm.dzs.eko));
            this.AddGlobal(slackName, slackValue);
            string taxCurrencyName = "taxCurrencyCode";
            XFunc taxCurrencyValue = XRechnung_CII.fm.eal ?? (XRechnung_CII.fm.eal = new XFunc(XRechnung_CII.fm.dzs.ekp));
            this.AddGlobal(taxCurrencyName, taxCurrencyValue);
            string versionName = "XR-MAJOR-MINOR-VERSION";
            XFunc versionValue = XRechnung_CII.fm.eam ?? (XRechnung_CII.fm.eam = new XFunc(XRechnung_CII.fm.dzs.ekq));
            this.AddGlobal(versionName, versionValue);
            string cvdVersionName = "CVD-MAJOR-MINOR-VERSION";
            XFunc cvdVersionValue = XRechnung_CII.fm.ean ?? (XRechnung_CII.fm.ean = new XFunc(XRechnung_CII.fm.dzs.ekr));
            this.AddGlobal(cvdVersionName, cvdVersionValue);
            string ciusIdName = "XR-CIUS-ID";
            XFunc ciusIdValue = XRechnung_CII.fm.eao ?? (XRechnung_CII.fm.eao = new XFunc(XRechnung_CII.fm.dzs.eks));
            this.AddGlobal(ciusIdName, ciusIdValue);
            string extensionIdName = "XR-EXTENSION-ID";
            XFunc extensionIdValue = XRechnung_CII.fm.eap ?? (XRechnung_CII.fm.eap = new XFunc(XRechnung_CII.fm.dzs.ekt));
            this.AddGlobal(extensionIdName, extensionIdValue);
            string cvdIdName = "XR-CVD-ID";
            XFunc cvdIdValue = XRechnung_CII.fm.eaq ?? (XRechnung_CII.fm.eaq = new XFunc(XRechnung_CII.fm.dzs.eku));
            this.AddGlobal(cvdIdName, cvdIdValue);
            // Keys in this run end in REGEX or CODES; the strings are just the names AddGlobal
            // stores, and the actual patterns and code lists live in the wrapped dzs members.
            string skontoRegexName = "XR-SKONTO-REGEX";
            XFunc skontoRegexValue = XRechnung_CII.fm.ear ?? (XRechnung_CII.fm.ear = new XFunc(XRechnung_CII.fm.dzs.ekv));
            this.AddGlobal(skontoRegexName, skontoRegexValue);
            string emailRegexName = "XR-EMAIL-REGEX";
            XFunc emailRegexValue = XRechnung_CII.fm.eat ?? (XRechnung_CII.fm.eat = new XFunc(XRechnung_CII.fm.dzs.ekw));
            this.AddGlobal(emailRegexName, emailRegexValue);
            string telephoneRegexName = "XR-TELEPHONE-REGEX";
            XFunc telephoneRegexValue = XRechnung_CII.fm.eau ?? (XRechnung_CII.fm.eau = new XFunc(XRechnung_CII.fm.dzs.ekx));
            this.AddGlobal(telephoneRegexName, telephoneRegexValue);
            string urlRegexName = "XR-URL-REGEX";
            XFunc urlRegexValue = XRechnung_CII.fm.eav ?? (XRechnung_CII.fm.eav = new XFunc(XRechnung_CII.fm.dzs.eky));
            this.AddGlobal(urlRegexName, urlRegexValue);
            string ibanRegexName = "XR-IBAN-REGEX";
            XFunc ibanRegexValue = XRechnung_CII.fm.eaw ?? (XRechnung_CII.fm.eaw = new XFunc(XRechnung_CII.fm.dzs.ekz));
            this.AddGlobal(ibanRegexName, ibanRegexValue);
            string digaCodesName = "DIGA-CODES";
            XFunc digaCodesValue = XRechnung_CII.fm.eax ?? (XRechnung_CII.fm.eax = new XFunc(XRechnung_CII.fm.dzs.ela));
            this.AddGlobal(digaCodesName, digaCodesValue);
            string icdCodesName = "ISO-6523-ICD-CODES";
            XFunc icdCodesValue = XRechnung_CII.fm.eay ?? (XRechnung_CII.fm.eay = new XFunc(XRechnung_CII.fm.dzs.elb));
            this.AddGlobal(icdCodesName, icdCodesValue);
            string icdExtCodesName = "ISO-6523-ICD-EXT-CODES";
            XFunc icdExtCodesValue = XRechnung_CII.fm.eaz ?? (XRechnung_CII.fm.eaz = new XFunc(XRechnung_CII.fm.dzs.elc));
            this.AddGlobal(icdExtCodesName, icdExtCodesValue);
            string easCodesName = "CEF-EAS-CODES";
            XFunc easCodesValue = XRechnung_CII.fm.eba ?? (XRechnung_CII.fm.eba = new XFunc(XRechnung_CII.fm.dzs.eld));
            this.AddGlobal(easCodesName, easCodesValue);
            string easExtCodesName = "CEF-EAS-EXT-CODES";
            XFunc easExtCodesValue = XRechnung_CII.fm.ebb ?? (XRechnung_CII.fm.ebb = new XFunc(XRechnung_CII.fm.dzs.ele));
            this.AddGlobal(easExtCodesName, easExtCodesValue);
            string cvdCodeName = "CVD-CODE";
            XFunc cvdCodeValue = XRechnung_CII.fm.ebc ?? (XRechnung_CII.fm.ebc = new XFunc(XRechnung_CII.fm.dzs.elf));
            this.AddGlobal(cvdCodeName, cvdCodeValue);
            string untdidCodesName = "UNTDID-7143-CODES";
            XFunc untdidCodesValue = XRechnung_CII.fm.ebd ?? (XRechnung_CII.fm.ebd = new XFunc(XRechnung_CII.fm.dzs.elg));
            this.AddGlobal(untdidCodesName, untdidCodesValue);
            string untdidCvdCodesName = "UNTDID-7143-CVD-CODES";
            XFunc untdidCvdCodesValue = XRechnung_CII.fm.ebe ?? (XRechnung_CII.fm.ebe = new XFunc(XRechnung_CII.fm.dzs.elh));
            this.AddGlobal(untdidCvdCodesName, untdidCvdCodesValue);
            string vehicleCategoryName = "CVD-VEHICLE-CATEGORY";
            XFunc vehicleCategoryValue = XRechnung_CII.fm.ebf ?? (XRechnung_CII.fm.ebf = new XFunc(XRechnung_CII.fm.dzs.eli));
            this.AddGlobal(vehicleCategoryName, vehicleCategoryValue);
            string cvaCodesName = "CVA-CODES";
            XFunc cvaCodesValue = XRechnung_CII.fm.ebg ?? (XRechnung_CII.fm.ebg = new XFunc(XRechnung_CII.fm.dzs.elj));
            this.AddGlobal(cvaCodesName, cvaCodesValue);
            // The explicit null test here does the same as the ?? form above: keep the cached
            // field if set, else create, store and use a new XFunc.
            string isExtensionName = "isExtension";
            XFunc isExtensionValue = XRechnung_CII.fm.ebi;
            if (isExtensionValue == null)
            {
                isExtensionValue = (XRechnung_CII.fm.ebi = new XFunc(XRechnung_CII.fm.dzs.elk));
            }
            this.AddGlobal(isExtensionName, isExtensionValue);
            string isCvdName = "isCVD";
            XFunc isCvdValue = XRechnung_CII.fm.ebj;
            if (isCvdValue == null)
            {
                isCvdValue = (XRechnung_CII.fm.ebj = new XFunc(XRechnung_CII.fm.dzs.elm));
            }
            this.AddGlobal(isCvdName, isCvdValue);
        }
        /// <summary>
        /// Creates the pattern named "peppol-cii-pattern-1" and fills it in two halves; Part1 must
        /// run after P1 is assigned, and the split has no effect beyond the call order.
        /// </summary>
        private void DefinePattern1()
        {
            this.P1 = this.AddPattern("peppol-cii-pattern-1");
            this.Pattern1_Part1();
            this.Pattern1_Part2();
        }
        /// <summary>
        /// Adds the first group of P1 rules; each AddRule call takes a context path and a cached
        /// XFunc and returns a CompiledRule, and every AddCheck after it attaches to that rule.
        /// </summary>
        private void Pattern1_Part1()
        {
            CompiledPattern contextPattern = this.P1;
            string contextPath = "rsm:ExchangedDocumentContext";
            XFunc contextFunc = XRechnung_CII.fm.ebk;
            if (contextFunc == null)
            {
                contextFunc = (XRechnung_CII.fm.ebk = new XFunc(XRechnung_CII.fm.dzs.eln));
            }
            // The returned rule is the only handle for attaching checks to this context; dropping
            // it would leave R001 with nowhere to go.
            CompiledRule contextRule = contextPattern.AddRule(contextPath, contextFunc);
            // AddCheck always receives its arguments in the order flag, identifier, role, message,
            // test; every flag in this file is false, and the role string is "fatal" for all
            // checks except R120.
            bool r001Flag = false;
            string r001Id = "PEPPOL-EN16931-R001";
            string r001Role = "fatal";
            string r001Message = "[PEPPOL-EN16931-R001]-Business process MUST be provided.";
            XFunc r001Test = XRechnung_CII.fm.ebl;
            if (r001Test == null)
            {
                r001Test = (XRechnung_CII.fm.ebl = new XFunc(XRechnung_CII.fm.dzs.elo));
            }
            contextRule.AddCheck(r001Flag, r001Id, r001Role, r001Message, r001Test);
            // settlementPattern is another name for P1, so this rule joins the same pattern as the
            // context rule above.
            CompiledPattern settlementPattern = this.P1;
            string settlementPath = "ram:ApplicableHeaderTradeSettlement";
            XFunc settlementFunc = XRechnung_CII.fm.ebm;
            if (settlementFunc == null)
            {
                settlementFunc = (XRechnung_CII.fm.ebm = new XFunc(XRechnung_CII.fm.dzs.elp));
            }
            CompiledRule settlementRule = settlementPattern.AddRule(settlementPath, settlementFunc);
            // r005Rule, r053Rule and r054Rule are all aliases of settlementRule, so R005, R053,
            // R054 and the R055 check below are four checks on a single rule with one context
            // path.
            CompiledRule r005Rule = settlementRule;
            bool r005Flag = false;
            string r005Id = "PEPPOL-EN16931-R005";
            string r005Role = "fatal";
            string r005Message = "[PEPPOL-EN16931-R005]-VAT accounting currency code MUST be different from invoice currency code when provided.";
            XFunc r005Test = XRechnung_CII.fm.ebn;
            if (r005Test == null)
            {
                r005Test = (XRechnung_CII.fm.ebn = new XFunc(XRechnung_CII.fm.dzs.elq));
            }
            r005Rule.AddCheck(r005Flag, r005Id, r005Role, r005Message, r005Test);
            CompiledRule r053Rule = settlementRule;
            bool r053Flag = false;
            string r053Id = "PEPPOL-EN16931-R053";
            string r053Role = "fatal";
            string r053Message = "[PEPPOL-EN16931-R053]-No more than one tax total amount must be provided where currency id equals document currency code.";
            XFunc r053Test = XRechnung_CII.fm.ebp;
            if (r053Test == null)
            {
                r053Test = (XRechnung_CII.fm.ebp = new XFunc(XRechnung_CII.fm.dzs.elr));
            }
            r053Rule.AddCheck(r053Flag, r053Id, r053Role, r053Message, r053Test);
            CompiledRule r054Rule = settlementRule;
            bool r054Flag = false;
            string r054Id = "PEPPOL-EN16931-R054";
            string r054Role = "fatal";
            string r054Message = "[PEPPOL-EN16931-R054]-Only one tax total amount must be provided where currency id equals tax currency code, if tax currency code (BT-6) is provided.";
            XFunc r054Test = XRechnung_CII.fm.ebr;
            if (r054Test == null)
            {
                r054Test = (XRechnung_CII.fm.ebr = new XFunc(XRechnung_CII.fm.dzs.elt));
            }
            r054Rule.AddCheck(r054Flag, r054Id, r054Role, r054Message, r054Test);
            bool r055Flag = false;
            string r055Id = "PEPPOL-EN16931-R055";
            string r055Role = "fatal";
            string r055Message = "[PEPPOL-EN16931-R055]-Invoice total VAT amount and Invoice total VAT amount in accounting currency MUST have the same operational sign";
            XFunc r055Test = XRechnung_CII.fm.ebx;
            if (r055Test == null)
            {
                r055Test = (XRechnung_CII.fm.ebx = new XFunc(XRechnung_CII.fm.dzs.elv));
            }
            // R055 is attached through settlementRule directly, which is the same object as the
            // aliases above.
            settlementRule.AddCheck(r055Flag, r055Id, r055Role, r055Message, r055Test);
            CompiledPattern buyerPattern = this.P1;
            string buyerPath = "ram:BuyerTradeParty";
            XFunc buyerFunc = XRechnung_CII.fm.eby;
            if (buyerFunc == null)
            {
                buyerFunc = (XRechnung_CII.fm.eby = new XFunc(XRechnung_CII.fm.dzs.emb));
            }
            CompiledRule buyerRule = buyerPattern.AddRule(buyerPath, buyerFunc);
            bool r010Flag = false;
            string r010Id = "PEPPOL-EN16931-R010";
            string r010Role = "fatal";
            string r010Message = "[PEPPOL-EN16931-R010]-Buyer electronic address MUST be provided";
            XFunc r010Test = XRechnung_CII.fm.ebz;
            if (r010Test == null)
            {
                r010Test = (XRechnung_CII.fm.ebz = new XFunc(XRechnung_CII.fm.dzs.emc));
            }
            buyerRule.AddCheck(r010Flag, r010Id, r010Role, r010Message, r010Test);
            CompiledPattern sellerPattern = this.P1;
            string sellerPath = "ram:SellerTradeParty";
            XFunc sellerFunc = XRechnung_CII.fm.eca;
            if (sellerFunc == null)
            {
                sellerFunc = (XRechnung_CII.fm.eca = new XFunc(XRechnung_CII.fm.dzs.emd));
            }
            CompiledRule sellerRule = sellerPattern.AddRule(sellerPath, sellerFunc);
            bool r020Flag = false;
            string r020Id = "PEPPOL-EN16931-R020";
            string r020Role = "fatal";
            string r020Message = "[PEPPOL-EN16931-R020]-Seller electronic address MUST be provided";
            XFunc r020Test = XRechnung_CII.fm.ecb;
            if (r020Test == null)
            {
                r020Test = (XRechnung_CII.fm.ecb = new XFunc(XRechnung_CII.fm.dzs.eme));
            }
            sellerRule.AddCheck(r020Flag, r020Id, r020Role, r020Message, r020Test);
            CompiledPattern percentPattern = this.P1;
            // Selects allowance or charge elements that have a CalculationPercent child but no
            // BasisAmount child; for example, one with percent 10 and no base amount is selected
            // here and not by the basis-only path below.
            string percentPath = "ram:SpecifiedTradeAllowanceCharge[ram:CalculationPercent and not(ram:BasisAmount)]";
            XFunc percentFunc = XRechnung_CII.fm.ecd;
            if (percentFunc == null)
            {
                percentFunc = (XRechnung_CII.fm.ecd = new XFunc(XRechnung_CII.fm.dzs.emf));
            }
            CompiledRule percentRule = percentPattern.AddRule(percentPath, percentFunc);
            bool r041Flag = false;
            string r041Id = "PEPPOL-EN16931-R041";
            string r041Role = "fatal";
            string r041Message = "[PEPPOL-EN16931-R041]-Allowance/charge base amount MUST be provided when allowance/charge percentage is provided.";
            XFunc r041Test = XRechnung_CII.fm.ece;
            if (r041Test == null)
            {
                r041Test = (XRechnung_CII.fm.ece = new XFunc(XRechnung_CII.fm.dzs.emh));
            }
            percentRule.AddCheck(r041Flag, r041Id, r041Role, r041Message, r041Test);
            CompiledPattern basisPattern = this.P1;
            // The mirror case: a BasisAmount child with no CalculationPercent child, such as a
            // base amount of 200 and no percentage. An element with both children or with neither
            // matches neither of these two paths.
            string basisPath = "ram:SpecifiedTradeAllowanceCharge[not(ram:CalculationPercent) and ram:BasisAmount]";
            XFunc basisFunc = XRechnung_CII.fm.ecg;
            if (basisFunc == null)
            {
                basisFunc = (XRechnung_CII.fm.ecg = new XFunc(XRechnung_CII.fm.dzs.emi));
            }
            CompiledRule basisRule = basisPattern.AddRule(basisPath, basisFunc);
            bool r042Flag = false;
            string r042Id = "PEPPOL-EN16931-R042";
            string r042Role = "fatal";
            string r042Message = "[PEPPOL-EN16931-R042]-Allowance/charge percentage MUST be provided when allowance/charge base amount is provided.";
            XFunc r042Test = XRechnung_CII.fm.ech;
            if (r042Test == null)
            {
                r042Test = (XRechnung_CII.fm.ech = new XFunc(XRechnung_CII.fm.dzs.emk));
            }
            basisRule.AddCheck(r042Flag, r042Id, r042Role, r042Message, r042Test);
            CompiledPattern allowancePattern = this.P1;
            // No predicate, so the path text matches every ram:SpecifiedTradeAllowanceCharge,
            // including the percent-only and basis-only elements selected by the two rules above.
            string allowancePath = "ram:SpecifiedTradeAllowanceCharge";
            XFunc allowanceFunc = XRechnung_CII.fm.eci;
            if (allowanceFunc == null)
            {
                allowanceFunc = (XRechnung_CII.fm.eci = new XFunc(XRechnung_CII.fm.dzs.eml));
            }
            CompiledRule allowanceRule = allowancePattern.AddRule(allowancePath, allowanceFunc);
            bool r040Flag = false;
            string r040Id = "PEPPOL-EN16931-R040";
            string r040Role = "fatal";
            string r040Message = "[PEPPOL-EN16931-R040]-Allowance/charge amount must equal base amount * percentage/100 if base amount and percentage exists";
            XFunc r040Test = XRechnung_CII.fm.ecj;
            if (r040Test == null)
            {
                r040Test = (XRechnung_CII.fm.ecj = new XFunc(XRechnung_CII.fm.dzs.emm));
            }
            allowanceRule.AddCheck(r040Flag, r040Id, r040Role, r040Message, r040Test);
            // R043-1 is a second check on allowanceRule, next to R040; the same message is reused
            // for R043-2 on AppliedTradeAllowanceCharge, and only the identifier suffix tells the
            // two contexts apart.
            CompiledRule r043Rule = allowanceRule;
            bool r043Flag = false;
            string r043Id = "PEPPOL-EN16931-R043-1";
            string r043Role = "fatal";
            string r043Message = "[PEPPOL-EN16931-R043]-Allowance/charge ChargeIndicator value MUST equal 'true' or 'false'";
            XFunc r043Test = XRechnung_CII.fm.eck;
            if (r043Test == null)
            {
                r043Test = (XRechnung_CII.fm.eck = new XFunc(XRechnung_CII.fm.dzs.emn));
            }
            r043Rule.AddCheck(r043Flag, r043Id, r043Role, r043Message, r043Test);
            CompiledPattern appliedPattern = this.P1;
            // AppliedTradeAllowanceCharge gets its own rule, so the R043 check set on
            // SpecifiedTradeAllowanceCharge does not cover these elements.
            string appliedPath = "ram:AppliedTradeAllowanceCharge";
            XFunc appliedFunc = XRechnung_CII.fm.ecl;
            if (appliedFunc == null)
            {
                appliedFunc = (XRechnung_CII.fm.ecl = new XFunc(XRechnung_CII.fm.dzs.emo));
            }
            CompiledRule appliedRule = appliedPattern.AddRule(appliedPath, appliedFunc);
            bool r0432Flag = false;
            string r0432Id = "PEPPOL-EN16931-R043-2";
            string r0432Role = "fatal";
            string r0432Message = "[PEPPOL-EN16931-R043]-Allowance/charge ChargeIndicator value MUST equal 'true' or 'false'";
            XFunc r0432Test = XRechnung_CII.fm.ecm;
            if (r0432Test == null)
            {
                r0432Test = (XRechnung_CII.fm.ecm = new XFunc(XRechnung_CII.fm.dzs.emp));
            }
            appliedRule.AddCheck(r0432Flag, r0432Id, r0432Role, r0432Message, r0432Test);
            CompiledPattern paymentPattern = this.P1;
            // tokenize('49 59', '\s') splits on whitespace into '49' and '59', and normalize-space
            // trims TypeCode. A payment means whose TypeCode is ' 59 ' therefore matches, while
            // '58' does not. The leading spaces in the string are whitespace before the first step
            // of the expression.
            string paymentPath = "                 ram:SpecifiedTradeSettlementPaymentMeans[some $code in tokenize('49 59', '\\s')                     satisfies normalize-space(ram:TypeCode) = $code]";
            XFunc paymentFunc = XRechnung_CII.fm.ecp;
            if (paymentFunc == null)
            {
                paymentFunc = (XRechnung_CII.fm.ecp = new XFunc(XRechnung_CII.fm.dzs.emq));
            }
            CompiledRule paymentRule = paymentPattern.AddRule(paymentPath, paymentFunc);
            bool r061Flag = false;
            string r061Id = "PEPPOL-EN16931-R061";
            string r061Role = "fatal";
            string r061Message = "[PEPPOL-EN16931-R061]-Mandate reference MUST be provided for direct debit.";
            XFunc r061Test = XRechnung_CII.fm.ecq;
            if (r061Test == null)
            {
                r061Test = (XRechnung_CII.fm.ecq = new XFunc(XRechnung_CII.fm.dzs.emt));
            }
            paymentRule.AddCheck(r061Flag, r061Id, r061Role, r061Message, r061Test);
            CompiledPattern startDatePattern = this.P1;
            // The filter on SupplyChainTradeTransaction keeps only transactions whose header
            // settlement has BillingSpecifiedPeriod/StartDateTime. If the header has no invoice
            // start date, no line start date is selected by this path, so R110 is never reached
            // for those lines.
            string startDatePath = "rsm:SupplyChainTradeTransaction[ram:ApplicableHeaderTradeSettlement/ram:BillingSpecifiedPeriod/ram:StartDateTime]/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:BillingSpecifiedPeriod/ram:StartDateTime";
            XFunc startDateFunc = XRechnung_CII.fm.ecs;
            if (startDateFunc == null)
            {
                startDateFunc = (XRechnung_CII.fm.ecs = new XFunc(XRechnung_CII.fm.dzs.emu));
            }
            CompiledRule startDateRule = startDatePattern.AddRule(startDatePath, startDateFunc);
            bool r110Flag = false;
            string r110Id = "PEPPOL-EN16931-R110";
            string r110Role = "fatal";
            string r110Message = "[PEPPOL-EN16931-R110]-Start date of line period MUST be within invoice period.";
            XFunc r110Test = XRechnung_CII.fm.ect;
            if (r110Test == null)
            {
                r110Test = (XRechnung_CII.fm.ect = new XFunc(XRechnung_CII.fm.dzs.emw));
            }
            startDateRule.AddCheck(r110Flag, r110Id, r110Role, r110Message, r110Test);
        }
        /// <summary>
        /// Adds the rest of P1: the end-date rule, the line rule with its named values, and the two
        /// price rules; it reads P1 the same way Part1 does.
        /// </summary>
        private void Pattern1_Part2()
        {
            CompiledPattern endDatePattern = this.P1;
            // Works like the start-date path: line EndDateTime nodes are selected only when the
            // header BillingSpecifiedPeriod has an EndDateTime, so R111 applies only where an
            // invoice end date exists.
            string endDatePath = "rsm:SupplyChainTradeTransaction[ram:ApplicableHeaderTradeSettlement/ram:BillingSpecifiedPeriod/ram:EndDateTime]/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:BillingSpecifiedPeriod/ram:EndDateTime";
            XFunc endDateFunc = XRechnung_CII.fm.ecv;
            if (endDateFunc == null)
            {
                endDateFunc = (XRechnung_CII.fm.ecv = new XFunc(XRechnung_CII.fm.dzs.emx));
            }
            CompiledRule endDateRule = endDatePattern.AddRule(endDatePath, endDateFunc);
            bool r111Flag = false;
            string r111Id = "PEPPOL-EN16931-R111";
            string r111Role = "fatal";
            string r111Message = "[PEPPOL-EN16931-R111]-End date of line period MUST be within invoice period.";
            XFunc r111Test = XRechnung_CII.fm.ecw;
            if (r111Test == null)
            {
                r111Test = (XRechnung_CII.fm.ecw = new XFunc(XRechnung_CII.fm.dzs.emz));
            }
            endDateRule.AddCheck(r111Flag, r111Id, r111Role, r111Message, r111Test);
            CompiledPattern linePattern = this.P1;
            // One rule per IncludedSupplyChainTradeLineItem context that carries both the named
            // values below and two checks, R120 and R101.
            string linePath = "ram:IncludedSupplyChainTradeLineItem";
            XFunc lineFunc = XRechnung_CII.fm.ecx;
            if (lineFunc == null)
            {
                lineFunc = (XRechnung_CII.fm.ecx = new XFunc(XRechnung_CII.fm.dzs.ena));
            }
            CompiledRule lineRule = linePattern.AddRule(linePath, lineFunc);
            // lineAmountRule and the other local names that follow are all lineRule. The six
            // values lineExtensionAmount, quantity, priceAmount, baseQuantity, allowancesTotal and
            // chargesTotal are attached through AddLet before any check on the rule. They match
            // the terms in which the R120 message states its formula.
            CompiledRule lineAmountRule = lineRule;
            string lineAmountName = "lineExtensionAmount";
            XFunc lineAmountValue = XRechnung_CII.fm.ecy;
            if (lineAmountValue == null)
            {
                lineAmountValue = (XRechnung_CII.fm.ecy = new XFunc(XRechnung_CII.fm.dzs.enb));
            }
            lineAmountRule.AddLet(lineAmountName, lineAmountValue);
            CompiledRule quantityRule = lineRule;
            string quantityName = "quantity";
            XFunc quantityValue = XRechnung_CII.fm.ecz;
            if (quantityValue == null)
            {
                quantityValue = (XRechnung_CII.fm.ecz = new XFunc(XRechnung_CII.fm.dzs.ene));
            }
            quantityRule.AddLet(quantityName, quantityValue);
            CompiledRule priceRule = lineRule;
            string priceName = "priceAmount";
            XFunc priceValue = XRechnung_CII.fm.eda;
            if (priceValue == null)
            {
                priceValue = (XRechnung_CII.fm.eda = new XFunc(XRechnung_CII.fm.dzs.enf));
            }
            priceRule.AddLet(priceName, priceValue);
            CompiledRule baseQuantityRule = lineRule;
            string baseQuantityName = "baseQuantity";
            XFunc baseQuantityValue = XRechnung_CII.fm.edb;
            if (baseQuantityValue == null)
            {
                baseQuantityValue = (XRechnung_CII.fm.edb = new XFunc(XRechnung_CII.fm.dzs.enh));
            }
            baseQuantityRule.AddLet(baseQuantityName, baseQuantityValue);
            CompiledRule allowancesRule = lineRule;
            string allowancesName = "allowancesTotal";
            XFunc allowancesValue = XRechnung_CII.fm.edf;
            if (allowancesValue == null)
            {
                allowancesValue = (XRechnung_CII.fm.edf = new XFunc(XRechnung_CII.fm.dzs.eni));
            }
            allowancesRule.AddLet(allowancesName, allowancesValue);
            CompiledRule chargesRule = lineRule;
            string chargesName = "chargesTotal";
            XFunc chargesValue = XRechnung_CII.fm.edj;
            if (chargesValue == null)
            {
                chargesValue = (XRechnung_CII.fm.edj = new XFunc(XRechnung_CII.fm.dzs.enm));
            }
            chargesRule.AddLet(chargesName, chargesValue);
            // R120 is the only check in this file with role "warning" rather than "fatal"; its
            // message gives the relation, for example 4 units at price 25 per base quantity 1 plus
            // 5 in charges minus 10 in allowances gives a net of 95.
            CompiledRule r120Rule = lineRule;
            bool r120Flag = false;
            string r120Id = "PEPPOL-EN16931-R120";
            string r120Role = "warning";
            string r120Message = "[PEPPOL-EN16931-R120]-Invoice line net amount MUST equal (Invoiced quantity * (Item net price/item price base quantity) + Sum of invoice line charge amount - sum of invoice line allowance amount";
            XFunc r120Test = XRechnung_CII.fm.edk;
            if (r120Test == null)
            {
                r120Test = (XRechnung_CII.fm.edk = new XFunc(XRechnung_CII.fm.dzs.enq));
            }
            r120Rule.AddCheck(r120Flag, r120Id, r120Role, r120Message, r120Test);
            // R101 is added to lineRule directly, after the named values and R120, and uses the
            // same line context.
            bool r101Flag = false;
            string r101Id = "PEPPOL-EN16931-R101";
            string r101Role = "fatal";
            string r101Message = "[PEPPOL-EN16931-R101]-Element Additional referenced document can only be used for Invoice line object.";
            XFunc r101Test = XRechnung_CII.fm.edl;
            if (r101Test == null)
            {
                r101Test = (XRechnung_CII.fm.edl = new XFunc(XRechnung_CII.fm.dzs.enr));
            }
            lineRule.AddCheck(r101Flag, r101Id, r101Role, r101Message, r101Test);
            CompiledPattern tradePricePattern = this.P1;
            // The union operator gives one rule whose context is either the net or the gross price
            // element, so R121 is checked on each of them under the same message.
            string tradePricePath = "ram:NetPriceProductTradePrice | ram:GrossPriceProductTradePrice";
            XFunc tradePriceFunc = XRechnung_CII.fm.edm;
            if (tradePriceFunc == null)
            {
                tradePriceFunc = (XRechnung_CII.fm.edm = new XFunc(XRechnung_CII.fm.dzs.ens));
            }
            CompiledRule tradePriceRule = tradePricePattern.AddRule(tradePricePath, tradePriceFunc);
            bool r121Flag = false;
            string r121Id = "PEPPOL-EN16931-R121";
            string r121Role = "fatal";
            string r121Message = "[PEPPOL-EN16931-R121]-Base quantity MUST be a positive number above zero.";
            XFunc r121Test = XRechnung_CII.fm.edn;
            if (r121Test == null)
            {
                r121Test = (XRechnung_CII.fm.edn = new XFunc(XRechnung_CII.fm.dzs.ent));
            }
            tradePriceRule.AddCheck(r121Flag, r121Id, r121Role, r121Message, r121Test);
            CompiledPattern unitCodePattern = this.P1;
            // Only BasisQuantity elements that carry a unitCode attribute are selected, under
            // either price element; a BasisQuantity with no unitCode is not a context for R130.
            string unitCodePath = "ram:NetPriceProductTradePrice/ram:BasisQuantity[@unitCode] | ram:GrossPriceProductTradePrice/ram:BasisQuantity[@unitCode]";
            XFunc unitCodeFunc = XRechnung_CII.fm.edq;
            if (unitCodeFunc == null)
            {
                unitCodeFunc = (XRechnung_CII.fm.edq = new XFunc(XRechnung_CII.fm.dzs.enu));
            }
            CompiledRule unitCodeRule = unitCodePattern.AddRule(unitCodePath, unitCodeFunc);
            bool r130Flag = false;
            string r130Id = "PEPPOL-EN16931-R130";
            string r130Role = "fatal";
            string r130Message = "[PEPPOL-EN16931-R130]-Unit code of price base quantity MUST be same as invoiced quantity.";
            XFunc r130Test = XRechnung_CII.fm.edr;
            if (r130Test == null)
            {
                r130Test = (XRechnung_CII.fm.edr = new XFunc(XRechnung_CII.fm.dzs.enx));
            }
            unitCodeRule.AddCheck(r130Flag, r130Id, r130Role, r130Message, r130Test);
        }
        /// <summary>
        /// Creates the pattern named "peppol-cii-pattern-0-a" and stores it in P2 before
        /// Pattern2_Part1 reads it back.
        /// </summary>
        private void DefinePattern2()
        {
            this.P2 = this.AddPattern("peppol-cii-pattern-0-a");
            this.Pattern2_Part1();
        }
        private void Pattern2_Part1()
        {
            CompiledPattern emptyPattern = this.P2;
            // Selects every element in the document, at any depth, that has no child elements and
            // whose text trims to empty. For example, an element holding only spaces matches, and
            // so does one with attributes but no text, because attributes are not part of the
            // string value. name() compares the prefixed name as written in the input, so the
            // exemption for ApplicableHeaderTradeDelivery applies only when that element carries
            // the ram prefix.
            string emptyPath = "//*[not(name() = 'ram:ApplicableHeaderTradeDelivery') and not(*) and not(normalize-space())]";
            XFunc emptyFunc = XRechnung_CII.fm.edt;
            if (emptyFunc == null)
            {
                emptyFunc = (XRechnung_CII.fm.edt = new XFunc(XRechnung_CII.fm.dzs.eny));
            }
            CompiledRule emptyRule = emptyPattern.AddRule(emptyPath, emptyFunc);
            bool r008Flag = false;
            string r008Id = "PEPPOL-EN16931-R008";
            string r008Role = "fatal";
            string r008Message = "[PEPPOL-EN16931-R008]-Document MUST not contain empty elements.";
            XFunc r008Test = XRechnung_CII.fm.edu;
            if (r008Test == null)
            {
                r008Test = (XRechnung_CII.fm.edu = new XFunc(XRechnung_CII.fm.dzs.eoa));
            }
            emptyRule.AddCheck(r008Flag, r008Id, r008Role, r008Message, r008Test);
        }
        /// <summary>
        /// Creates the pattern named "peppol-cii-pattern-0-b" and stores it in P3 before
        /// Pattern3_Part1 reads it back.
        /// </summary>
        private void DefinePattern3()
        {
            this.P3 = this.AddPattern("peppol-cii-pattern-0-b");
            this.Pattern3_Part1();
        }
    }
}
