/*
 * Registers validation rules on the compiled pattern P66 for elements under the invoice header's
 * trade agreement. These cover the buyer party's legal organization, tax registration and URI
 * communication, the contract reference document, the seller tax representative party and the
 * seller party. Each rule pairs an absolute XPath context string with a context-test XFunc, may
 * attach a named let value, and then attaches one or more checks, each with a report flag, check
 * ID, severity and message. Every XFunc is built from a member of FX_BASIC.fq.jpd only when its
 * cache field in FX_BASIC.fq is still null, and is then stored there, so later runs reuse the same
 * instances.
 */
using System;
using System.Xml.Schema;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_BASIC : CompiledRuleSet
    {
        /// <summary>
        /// Adds ten rules to P66, walking from the buyer's legal organization ID through the
        /// buyer's tax registration and URI communication and the contract document, and ending at
        /// the seller tax representative party itself. Nothing is returned; the only effects are
        /// the AddRule, AddLet and AddCheck calls on P66 and the rules it hands back, plus filling
        /// any empty cache fields in FX_BASIC.fq.
        /// </summary>
        private void Pattern66_Part3()
        {
            // Every patternN local in this method reads the same this.P66, so all ten rules land
            // in one pattern; the numbered locals only keep each block self-contained.
            CompiledPattern pattern1 = this.P66;
            // The context is passed twice: once as this absolute XPath string and once as the
            // compiled contextTest1 below. Changing the path means keeping the string and the jpd
            // member in step, because nothing here ties one to the other.
            string context1 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedLegalOrganization/ram:ID";
            XFunc contextTest1;
            // Lazy cache: on the first run ksp is null, so a new XFunc is built from jpd.msz and
            // stored in ksp; on any later run ksp is non-null and that same instance is reused.
            // The caching stops the XFunc being created again, but it does not stop AddRule from
            // being called again on a repeat run.
            if (FX_BASIC.fq.ksp != null)
            {
                contextTest1 = FX_BASIC.fq.ksp;
            }
            else
            {
                contextTest1 = new XFunc(FX_BASIC.fq.jpd.msz);
                FX_BASIC.fq.ksp = contextTest1;
            }
            // AddRule returns the rule object, which the AddLet and AddCheck calls below need;
            // they hang off rule1, not off the pattern.
            CompiledRule rule1 = pattern1.AddRule(context1, contextTest1);
            // The let name is a plain string handed to AddLet together with its XFunc. The
            // codeValue names used in this file (12, 15, 14, 13, 16, 11) are all different, so no
            // two rules here attach a let under the same name.
            string letName1 = "codeValue12";
            XFunc letValue1;
            if (FX_BASIC.fq.ksq != null)
            {
                letValue1 = FX_BASIC.fq.ksq;
            }
            else
            {
                letValue1 = new XFunc(FX_BASIC.fq.jpd.mta);
                FX_BASIC.fq.ksq = letValue1;
            }
            // The let is attached before the check that follows, so it is already on rule1 when
            // the FX-CODE check is added.
            rule1.AddLet(letName1, letValue1);
            // isReport is false here and on every fatal check in this file, and true only on the
            // FX-NOT-USED warnings, so the flag and the severity change together throughout.
            bool isReport1 = false;
            string checkId1 = "FX-CODE";
            string severity1 = "fatal";
            string message1 = "Value of '@schemeID' is not allowed.";
            XFunc test1;
            if (FX_BASIC.fq.kst != null)
            {
                test1 = FX_BASIC.fq.kst;
            }
            else
            {
                test1 = new XFunc(FX_BASIC.fq.jpd.mtb);
                FX_BASIC.fq.kst = test1;
            }
            // rule1 gets one check here. Its outcome comes from the XFunc built from jpd.mtb; the
            // message only describes it.
            rule1.AddCheck(isReport1, checkId1, severity1, message1, test1);
            CompiledPattern pattern2 = this.P66;
            // This rule targets the buyer legal organization's TradingBusinessName, a sibling of
            // the ID handled by rule1, and it carries no let.
            string context2 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedLegalOrganization/ram:TradingBusinessName";
            XFunc contextTest2;
            if (FX_BASIC.fq.ksu != null)
            {
                contextTest2 = FX_BASIC.fq.ksu;
            }
            else
            {
                contextTest2 = new XFunc(FX_BASIC.fq.jpd.mte);
                FX_BASIC.fq.ksu = contextTest2;
            }
            CompiledRule rule2 = pattern2.AddRule(context2, contextTest2);
            // A report-style check paired with warning severity. Like every FX-NOT-USED check in
            // this file, it flags the element's use rather than failing the document as fatal.
            bool isReport2 = true;
            string checkId2 = "FX-NOT-USED";
            string severity2 = "warning";
            string message2 = "Element 'ram:TradingBusinessName' is marked as not used in the given context.";
            XFunc test2;
            if (FX_BASIC.fq.ksv != null)
            {
                test2 = FX_BASIC.fq.ksv;
            }
            else
            {
                test2 = new XFunc(FX_BASIC.fq.jpd.mtf);
                FX_BASIC.fq.ksv = test2;
            }
            rule2.AddCheck(isReport2, checkId2, severity2, message2, test2);
            CompiledPattern pattern3 = this.P66;
            // The parent SpecifiedTaxRegistration rule is added before the rule for its ram:ID
            // child, the same parent-then-child order used throughout both methods.
            string context3 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedTaxRegistration";
            XFunc contextTest3;
            if (FX_BASIC.fq.ksw != null)
            {
                contextTest3 = FX_BASIC.fq.ksw;
            }
            else
            {
                contextTest3 = new XFunc(FX_BASIC.fq.jpd.mtg);
                FX_BASIC.fq.ksw = contextTest3;
            }
            CompiledRule rule3 = pattern3.AddRule(context3, contextTest3);
            bool isReport3 = false;
            string checkId3 = "FX-OCCURS";
            string severity3 = "fatal";
            // The message says the tax registration needs exactly one ram:ID: the message text
            // states that zero and two would both be reported, but which counts fail is decided by
            // the XFunc from jpd.mth.
            string message3 = "Element 'ram:ID' must occur exactly 1 times.";
            XFunc test3;
            if (FX_BASIC.fq.ksx != null)
            {
                test3 = FX_BASIC.fq.ksx;
            }
            else
            {
                test3 = new XFunc(FX_BASIC.fq.jpd.mth);
                FX_BASIC.fq.ksx = test3;
            }
            rule3.AddCheck(isReport3, checkId3, severity3, message3, test3);
            CompiledPattern pattern4 = this.P66;
            // rule4 combines a let with two checks. The attribute-required check is added before
            // the code-value check, so they are attached to the rule in that order.
            string context4 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedTaxRegistration/ram:ID";
            XFunc contextTest4;
            if (FX_BASIC.fq.ksy != null)
            {
                contextTest4 = FX_BASIC.fq.ksy;
            }
            else
            {
                contextTest4 = new XFunc(FX_BASIC.fq.jpd.mti);
                FX_BASIC.fq.ksy = contextTest4;
            }
            CompiledRule rule4 = pattern4.AddRule(context4, contextTest4);
            // codeValue15 is bound on rule4 only; the rules before and after bind their own names
            // (12 above, 14 below).
            string letName2 = "codeValue15";
            XFunc letValue2;
            if (FX_BASIC.fq.ksz != null)
            {
                letValue2 = FX_BASIC.fq.ksz;
            }
            else
            {
                letValue2 = new XFunc(FX_BASIC.fq.jpd.mtj);
                FX_BASIC.fq.ksz = letValue2;
            }
            rule4.AddLet(letName2, letValue2);
            bool isReport4 = false;
            string checkId4 = "FX-ATTR-REQUIRED";
            string severity4 = "fatal";
            string message4 = "Attribute '@schemeID' is required in this context.";
            XFunc test4;
            if (FX_BASIC.fq.kta != null)
            {
                test4 = FX_BASIC.fq.kta;
            }
            else
            {
                test4 = new XFunc(FX_BASIC.fq.jpd.mtk);
                FX_BASIC.fq.kta = test4;
            }
            rule4.AddCheck(isReport4, checkId4, severity4, message4, test4);
            // Second check on the same rule4: it reuses the rule rather than calling AddRule
            // again, so both checks share one context.
            bool isReport5 = false;
            string checkId5 = "FX-CODE";
            string severity5 = "fatal";
            string message5 = "Value of '@schemeID' is not allowed.";
            XFunc test5;
            if (FX_BASIC.fq.ktd != null)
            {
                test5 = FX_BASIC.fq.ktd;
            }
            else
            {
                test5 = new XFunc(FX_BASIC.fq.jpd.mtl);
                FX_BASIC.fq.ktd = test5;
            }
            // After this call rule4 holds one let and two checks; the same let-then-two-checks
            // shape repeats for the URIID rule and, in Part4, for the tax registration ID and
            // GlobalID rules.
            rule4.AddCheck(isReport5, checkId5, severity5, message5, test5);
            CompiledPattern pattern5 = this.P66;
            // The buyer's URIUniversalCommunication rule requires one URIID child, and the next
            // rule then checks that URIID's schemeID.
            string context5 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:URIUniversalCommunication";
            XFunc contextTest5;
            if (FX_BASIC.fq.kte != null)
            {
                contextTest5 = FX_BASIC.fq.kte;
            }
            else
            {
                contextTest5 = new XFunc(FX_BASIC.fq.jpd.mto);
                FX_BASIC.fq.kte = contextTest5;
            }
            CompiledRule rule5 = pattern5.AddRule(context5, contextTest5);
            bool isReport6 = false;
            string checkId6 = "FX-OCCURS";
            string severity6 = "fatal";
            // The message text is the only place this check names ram:URIID; the test itself is
            // the jpd.mtp XFunc.
            string message6 = "Element 'ram:URIID' must occur exactly 1 times.";
            XFunc test6;
            if (FX_BASIC.fq.ktf != null)
            {
                test6 = FX_BASIC.fq.ktf;
            }
            else
            {
                test6 = new XFunc(FX_BASIC.fq.jpd.mtp);
                FX_BASIC.fq.ktf = test6;
            }
            rule5.AddCheck(isReport6, checkId6, severity6, message6, test6);
            CompiledPattern pattern6 = this.P66;
            // URIID rule, with the same let, attribute-required and code-value sequence as the
            // buyer tax registration ID rule above, under its own let name codeValue14.
            string context6 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:URIUniversalCommunication/ram:URIID";
            XFunc contextTest6;
            if (FX_BASIC.fq.ktg != null)
            {
                contextTest6 = FX_BASIC.fq.ktg;
            }
            else
            {
                contextTest6 = new XFunc(FX_BASIC.fq.jpd.mtq);
                FX_BASIC.fq.ktg = contextTest6;
            }
            CompiledRule rule6 = pattern6.AddRule(context6, contextTest6);
            string letName3 = "codeValue14";
            XFunc letValue3;
            if (FX_BASIC.fq.kth != null)
            {
                letValue3 = FX_BASIC.fq.kth;
            }
            else
            {
                letValue3 = new XFunc(FX_BASIC.fq.jpd.mtr);
                FX_BASIC.fq.kth = letValue3;
            }
            rule6.AddLet(letName3, letValue3);
            bool isReport7 = false;
            string checkId7 = "FX-ATTR-REQUIRED";
            string severity7 = "fatal";
            string message7 = "Attribute '@schemeID' is required in this context.";
            XFunc test7;
            if (FX_BASIC.fq.kti != null)
            {
                test7 = FX_BASIC.fq.kti;
            }
            else
            {
                test7 = new XFunc(FX_BASIC.fq.jpd.mts);
                FX_BASIC.fq.kti = test7;
            }
            rule6.AddCheck(isReport7, checkId7, severity7, message7, test7);
            // Second check on rule6; its XFunc comes from jpd.mtt and is cached in ktl.
            bool isReport8 = false;
            string checkId8 = "FX-CODE";
            string severity8 = "fatal";
            string message8 = "Value of '@schemeID' is not allowed.";
            XFunc test8;
            if (FX_BASIC.fq.ktl != null)
            {
                test8 = FX_BASIC.fq.ktl;
            }
            else
            {
                test8 = new XFunc(FX_BASIC.fq.jpd.mtt);
                FX_BASIC.fq.ktl = test8;
            }
            rule6.AddCheck(isReport8, checkId8, severity8, message8, test8);
            CompiledPattern pattern7 = this.P66;
            // From here the rules move off the buyer party to the agreement's
            // ContractReferencedDocument, still under the same header trade agreement path.
            string context7 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ContractReferencedDocument";
            XFunc contextTest7;
            if (FX_BASIC.fq.ktm != null)
            {
                contextTest7 = FX_BASIC.fq.ktm;
            }
            else
            {
                contextTest7 = new XFunc(FX_BASIC.fq.jpd.mtw);
                FX_BASIC.fq.ktm = contextTest7;
            }
            CompiledRule rule7 = pattern7.AddRule(context7, contextTest7);
            bool isReport9 = false;
            string checkId9 = "FX-OCCURS";
            string severity9 = "fatal";
            // A single fatal occurrence check on the contract document, stated by the message as
            // exactly one IssuerAssignedID.
            string message9 = "Element 'ram:IssuerAssignedID' must occur exactly 1 times.";
            XFunc test9;
            if (FX_BASIC.fq.ktn != null)
            {
                test9 = FX_BASIC.fq.ktn;
            }
            else
            {
                test9 = new XFunc(FX_BASIC.fq.jpd.mtx);
                FX_BASIC.fq.ktn = test9;
            }
            rule7.AddCheck(isReport9, checkId9, severity9, message9, test9);
            CompiledPattern pattern8 = this.P66;
            // FormattedIssueDateTime under the contract document gets only a not-used warning,
            // with no occurrence or code check.
            string context8 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ContractReferencedDocument/ram:FormattedIssueDateTime";
            XFunc contextTest8;
            if (FX_BASIC.fq.kto != null)
            {
                contextTest8 = FX_BASIC.fq.kto;
            }
            else
            {
                contextTest8 = new XFunc(FX_BASIC.fq.jpd.mty);
                FX_BASIC.fq.kto = contextTest8;
            }
            CompiledRule rule8 = pattern8.AddRule(context8, contextTest8);
            bool isReport10 = true;
            string checkId10 = "FX-NOT-USED";
            string severity10 = "warning";
            string message10 = "Element 'ram:FormattedIssueDateTime' is marked as not used in the given context.";
            XFunc test10;
            if (FX_BASIC.fq.ktp != null)
            {
                test10 = FX_BASIC.fq.ktp;
            }
            else
            {
                test10 = new XFunc(FX_BASIC.fq.jpd.mtz);
                FX_BASIC.fq.ktp = test10;
            }
            rule8.AddCheck(isReport10, checkId10, severity10, message10, test10);
            CompiledPattern pattern9 = this.P66;
            // The rule for IssuerAssignedID carries just one warning-level report about its
            // @schemeID attribute.
            string context9 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ContractReferencedDocument/ram:IssuerAssignedID";
            XFunc contextTest9;
            if (FX_BASIC.fq.ktq != null)
            {
                contextTest9 = FX_BASIC.fq.ktq;
            }
            else
            {
                contextTest9 = new XFunc(FX_BASIC.fq.jpd.mua);
                FX_BASIC.fq.ktq = contextTest9;
            }
            CompiledRule rule9 = pattern9.AddRule(context9, contextTest9);
            bool isReport11 = true;
            string checkId11 = "FX-NOT-USED";
            string severity11 = "warning";
            string message11 = "Attribute @schemeID' marked as not used in the given context.";
            XFunc test11;
            if (FX_BASIC.fq.ktr != null)
            {
                test11 = FX_BASIC.fq.ktr;
            }
            else
            {
                test11 = new XFunc(FX_BASIC.fq.jpd.mub);
                FX_BASIC.fq.ktr = test11;
            }
            rule9.AddCheck(isReport11, checkId11, severity11, message11, test11);
            CompiledPattern pattern10 = this.P66;
            // Last rule of this method: the seller tax representative party itself. Its child
            // elements get their own rules in Pattern66_Part4.
            string context10 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty";
            XFunc contextTest10;
            if (FX_BASIC.fq.kts != null)
            {
                contextTest10 = FX_BASIC.fq.kts;
            }
            else
            {
                contextTest10 = new XFunc(FX_BASIC.fq.jpd.muc);
                FX_BASIC.fq.kts = contextTest10;
            }
            // rule10 takes three fatal occurrence checks in a row, each with its own test XFunc
            // and cache field (ktt, ktu, ktv).
            CompiledRule rule10 = pattern10.AddRule(context10, contextTest10);
            bool isReport12 = false;
            string checkId12 = "FX-OCCURS";
            string severity12 = "fatal";
            string message12 = "Element 'ram:Name' must occur exactly 1 times.";
            XFunc test12;
            if (FX_BASIC.fq.ktt != null)
            {
                test12 = FX_BASIC.fq.ktt;
            }
            else
            {
                test12 = new XFunc(FX_BASIC.fq.jpd.mud);
                FX_BASIC.fq.ktt = test12;
            }
            rule10.AddCheck(isReport12, checkId12, severity12, message12, test12);
            // The second occurrence check on the same party, with the message stating exactly one
            // PostalTradeAddress.
            bool isReport13 = false;
            string checkId13 = "FX-OCCURS";
            string severity13 = "fatal";
            string message13 = "Element 'ram:PostalTradeAddress' must occur exactly 1 times.";
            XFunc test13;
            if (FX_BASIC.fq.ktu != null)
            {
                test13 = FX_BASIC.fq.ktu;
            }
            else
            {
                test13 = new XFunc(FX_BASIC.fq.jpd.mue);
                FX_BASIC.fq.ktu = test13;
            }
            rule10.AddCheck(isReport13, checkId13, severity13, message13, test13);
            // The third check, with the message stating exactly one SpecifiedTaxRegistration. Its
            // own rule is added in Part4, after the postal address rules.
            bool isReport14 = false;
            string checkId14 = "FX-OCCURS";
            string severity14 = "fatal";
            string message14 = "Element 'ram:SpecifiedTaxRegistration' must occur exactly 1 times.";
            XFunc test14;
            if (FX_BASIC.fq.ktv != null)
            {
                test14 = FX_BASIC.fq.ktv;
            }
            else
            {
                test14 = new XFunc(FX_BASIC.fq.jpd.muf);
                FX_BASIC.fq.ktv = test14;
            }
            rule10.AddCheck(isReport14, checkId14, severity14, message14, test14);
        }
        
        /// <summary>
        /// Adds ten more rules to P66: eight for the seller tax representative party's children,
        /// then the seller trade party and its GlobalID. It works the same way as Pattern66_Part3,
        /// with the same cache scheme, and its only link to Part3 is through P66 and the
        /// FX_BASIC.fq cache fields.
        /// </summary>
        private void Pattern66_Part4()
        {
            // All patternN locals here read this.P66 again, so these rules join the same pattern
            // as Part3's.
            CompiledPattern pattern1 = this.P66;
            // GlobalID and ID under the seller tax representative get only not-used warnings. In
            // contrast, the seller party's GlobalID at the end of this method gets fatal attribute
            // and code checks.
            string context1 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:GlobalID";
            XFunc contextTest1;
            if (FX_BASIC.fq.ktw != null)
            {
                contextTest1 = FX_BASIC.fq.ktw;
            }
            else
            {
                contextTest1 = new XFunc(FX_BASIC.fq.jpd.mug);
                FX_BASIC.fq.ktw = contextTest1;
            }
            CompiledRule rule1 = pattern1.AddRule(context1, contextTest1);
            // Report flag true with warning severity, the pairing used for every FX-NOT-USED
            // check.
            bool isReport1 = true;
            string checkId1 = "FX-NOT-USED";
            string severity1 = "warning";
            string message1 = "Element 'ram:GlobalID' is marked as not used in the given context.";
            XFunc test1;
            if (FX_BASIC.fq.ktx != null)
            {
                test1 = FX_BASIC.fq.ktx;
            }
            else
            {
                test1 = new XFunc(FX_BASIC.fq.jpd.muh);
                FX_BASIC.fq.ktx = test1;
            }
            rule1.AddCheck(isReport1, checkId1, severity1, message1, test1);
            CompiledPattern pattern2 = this.P66;
            // The representative's own ram:ID differs from the ram:ID under its
            // SpecifiedTaxRegistration, which gets fatal checks further down.
            string context2 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:ID";
            XFunc contextTest2;
            if (FX_BASIC.fq.kty != null)
            {
                contextTest2 = FX_BASIC.fq.kty;
            }
            else
            {
                contextTest2 = new XFunc(FX_BASIC.fq.jpd.mui);
                FX_BASIC.fq.kty = contextTest2;
            }
            CompiledRule rule2 = pattern2.AddRule(context2, contextTest2);
            bool isReport2 = true;
            string checkId2 = "FX-NOT-USED";
            string severity2 = "warning";
            string message2 = "Element 'ram:ID' is marked as not used in the given context.";
            XFunc test2;
            if (FX_BASIC.fq.ktz != null)
            {
                test2 = FX_BASIC.fq.ktz;
            }
            else
            {
                test2 = new XFunc(FX_BASIC.fq.jpd.muj);
                FX_BASIC.fq.ktz = test2;
            }
            rule2.AddCheck(isReport2, checkId2, severity2, message2, test2);
            CompiledPattern pattern3 = this.P66;
            // The postal address rule carries two fatal occurrence checks on the same rule3.
            string context3 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:PostalTradeAddress";
            XFunc contextTest3;
            if (FX_BASIC.fq.kua != null)
            {
                contextTest3 = FX_BASIC.fq.kua;
            }
            else
            {
                contextTest3 = new XFunc(FX_BASIC.fq.jpd.muk);
                FX_BASIC.fq.kua = contextTest3;
            }
            CompiledRule rule3 = pattern3.AddRule(context3, contextTest3);
            bool isReport3 = false;
            string checkId3 = "FX-OCCURS";
            string severity3 = "fatal";
            // The message states an exact count of one for CountryID, unlike the next check, whose
            // message states at most one.
            string message3 = "Element 'ram:CountryID' must occur exactly 1 times.";
            XFunc test3;
            if (FX_BASIC.fq.kub != null)
            {
                test3 = FX_BASIC.fq.kub;
            }
            else
            {
                test3 = new XFunc(FX_BASIC.fq.jpd.mum);
                FX_BASIC.fq.kub = test3;
            }
            rule3.AddCheck(isReport3, checkId3, severity3, message3, test3);
            // According to its message, this check on CountrySubDivisionName sets only an upper
            // bound, so a missing element is not what its message describes; the jpd.mun test
            // decides.
            bool isReport4 = false;
            string checkId4 = "FX-OCCURS";
            string severity4 = "fatal";
            string message4 = "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.";
            XFunc test4;
            if (FX_BASIC.fq.kuc != null)
            {
                test4 = FX_BASIC.fq.kuc;
            }
            else
            {
                test4 = new XFunc(FX_BASIC.fq.jpd.mun);
                FX_BASIC.fq.kuc = test4;
            }
            rule3.AddCheck(isReport4, checkId4, severity4, message4, test4);
            CompiledPattern pattern4 = this.P66;
            // The CountryID rule uses the let-then-check shape with a single FX-CODE check and no
            // attribute-required check, because the code value here is the element's own content
            // according to its message.
            string context4 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:PostalTradeAddress/ram:CountryID";
            XFunc contextTest4;
            if (FX_BASIC.fq.kud != null)
            {
                contextTest4 = FX_BASIC.fq.kud;
            }
            else
            {
                contextTest4 = new XFunc(FX_BASIC.fq.jpd.muo);
                FX_BASIC.fq.kud = contextTest4;
            }
            CompiledRule rule4 = pattern4.AddRule(context4, contextTest4);
            // codeValue13 is bound on rule4 before the code check on CountryID that follows.
            string letName1 = "codeValue13";
            XFunc letValue1;
            if (FX_BASIC.fq.kue != null)
            {
                letValue1 = FX_BASIC.fq.kue;
            }
            else
            {
                letValue1 = new XFunc(FX_BASIC.fq.jpd.mup);
                FX_BASIC.fq.kue = letValue1;
            }
            rule4.AddLet(letName1, letValue1);
            bool isReport5 = false;
            string checkId5 = "FX-CODE";
            string severity5 = "fatal";
            // Unlike the other FX-CODE messages in this file, this one refers to the element value
            // rather than to '@schemeID'.
            string message5 = "Value of 'ram:CountryID' is not allowed.";
            XFunc test5;
            if (FX_BASIC.fq.kuh != null)
            {
                test5 = FX_BASIC.fq.kuh;
            }
            else
            {
                test5 = new XFunc(FX_BASIC.fq.jpd.muq);
                FX_BASIC.fq.kuh = test5;
            }
            rule4.AddCheck(isReport5, checkId5, severity5, message5, test5);
            CompiledPattern pattern5 = this.P66;
            // The representative's SpecifiedLegalOrganization gets only a not-used warning, unlike
            // the buyer's legal organization ID in Part3, which has a fatal code check.
            string context5 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:SpecifiedLegalOrganization";
            XFunc contextTest5;
            if (FX_BASIC.fq.kui != null)
            {
                contextTest5 = FX_BASIC.fq.kui;
            }
            else
            {
                contextTest5 = new XFunc(FX_BASIC.fq.jpd.mut);
                FX_BASIC.fq.kui = contextTest5;
            }
            CompiledRule rule5 = pattern5.AddRule(context5, contextTest5);
            bool isReport6 = true;
            string checkId6 = "FX-NOT-USED";
            string severity6 = "warning";
            string message6 = "Element 'ram:SpecifiedLegalOrganization' is marked as not used in the given context.";
            XFunc test6;
            if (FX_BASIC.fq.kuj != null)
            {
                test6 = FX_BASIC.fq.kuj;
            }
            else
            {
                test6 = new XFunc(FX_BASIC.fq.jpd.muu);
                FX_BASIC.fq.kuj = test6;
            }
            rule5.AddCheck(isReport6, checkId6, severity6, message6, test6);
            CompiledPattern pattern6 = this.P66;
            // Tax registration of the representative. The fatal check here mirrors the buyer's tax
            // registration rule in Part3, with its own XFunc from jpd.muw.
            string context6 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:SpecifiedTaxRegistration";
            XFunc contextTest6;
            if (FX_BASIC.fq.kuk != null)
            {
                contextTest6 = FX_BASIC.fq.kuk;
            }
            else
            {
                contextTest6 = new XFunc(FX_BASIC.fq.jpd.muv);
                FX_BASIC.fq.kuk = contextTest6;
            }
            CompiledRule rule6 = pattern6.AddRule(context6, contextTest6);
            bool isReport7 = false;
            string checkId7 = "FX-OCCURS";
            string severity7 = "fatal";
            string message7 = "Element 'ram:ID' must occur exactly 1 times.";
            XFunc test7;
            if (FX_BASIC.fq.kul != null)
            {
                test7 = FX_BASIC.fq.kul;
            }
            else
            {
                test7 = new XFunc(FX_BASIC.fq.jpd.muw);
                FX_BASIC.fq.kul = test7;
            }
            rule6.AddCheck(isReport7, checkId7, severity7, message7, test7);
            CompiledPattern pattern7 = this.P66;
            // The ID under the representative's tax registration, with the let, attribute-required
            // and code-value sequence and let name codeValue16.
            string context7 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:SpecifiedTaxRegistration/ram:ID";
            XFunc contextTest7;
            if (FX_BASIC.fq.kum != null)
            {
                contextTest7 = FX_BASIC.fq.kum;
            }
            else
            {
                contextTest7 = new XFunc(FX_BASIC.fq.jpd.mux);
                FX_BASIC.fq.kum = contextTest7;
            }
            CompiledRule rule7 = pattern7.AddRule(context7, contextTest7);
            // codeValue16 is bound on rule7 ahead of both of its checks.
            string letName2 = "codeValue16";
            XFunc letValue2;
            if (FX_BASIC.fq.kun != null)
            {
                letValue2 = FX_BASIC.fq.kun;
            }
            else
            {
                letValue2 = new XFunc(FX_BASIC.fq.jpd.muy);
                FX_BASIC.fq.kun = letValue2;
            }
            rule7.AddLet(letName2, letValue2);
            bool isReport8 = false;
            string checkId8 = "FX-ATTR-REQUIRED";
            string severity8 = "fatal";
            string message8 = "Attribute '@schemeID' is required in this context.";
            XFunc test8;
            if (FX_BASIC.fq.kuo != null)
            {
                test8 = FX_BASIC.fq.kuo;
            }
            else
            {
                test8 = new XFunc(FX_BASIC.fq.jpd.muz);
                FX_BASIC.fq.kuo = test8;
            }
            rule7.AddCheck(isReport8, checkId8, severity8, message8, test8);
            // Second check on rule7, cached in kur and built from jpd.mva.
            bool isReport9 = false;
            string checkId9 = "FX-CODE";
            string severity9 = "fatal";
            string message9 = "Value of '@schemeID' is not allowed.";
            XFunc test9;
            if (FX_BASIC.fq.kur != null)
            {
                test9 = FX_BASIC.fq.kur;
            }
            else
            {
                test9 = new XFunc(FX_BASIC.fq.jpd.mva);
                FX_BASIC.fq.kur = test9;
            }
            rule7.AddCheck(isReport9, checkId9, severity9, message9, test9);
            CompiledPattern pattern8 = this.P66;
            // The representative's URIUniversalCommunication is warned as not used, whereas the
            // buyer's in Part3 is given a fatal occurrence check.
            string context8 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:URIUniversalCommunication";
            XFunc contextTest8;
            if (FX_BASIC.fq.kus != null)
            {
                contextTest8 = FX_BASIC.fq.kus;
            }
            else
            {
                contextTest8 = new XFunc(FX_BASIC.fq.jpd.mvd);
                FX_BASIC.fq.kus = contextTest8;
            }
            CompiledRule rule8 = pattern8.AddRule(context8, contextTest8);
            bool isReport10 = true;
            string checkId10 = "FX-NOT-USED";
            string severity10 = "warning";
            string message10 = "Element 'ram:URIUniversalCommunication' is marked as not used in the given context.";
            XFunc test10;
            if (FX_BASIC.fq.kut != null)
            {
                test10 = FX_BASIC.fq.kut;
            }
            else
            {
                test10 = new XFunc(FX_BASIC.fq.jpd.mve);
                FX_BASIC.fq.kut = test10;
            }
            rule8.AddCheck(isReport10, checkId10, severity10, message10, test10);
            CompiledPattern pattern9 = this.P66;
            // The seller party rule carries the most checks in this file: five fatal occurrence
            // checks on rule9, added in the order shown.
            string context9 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty";
            XFunc contextTest9;
            if (FX_BASIC.fq.kuu != null)
            {
                contextTest9 = FX_BASIC.fq.kuu;
            }
            else
            {
                contextTest9 = new XFunc(FX_BASIC.fq.jpd.mvf);
                FX_BASIC.fq.kuu = contextTest9;
            }
            CompiledRule rule9 = pattern9.AddRule(context9, contextTest9);
            bool isReport11 = false;
            string checkId11 = "FX-OCCURS";
            string severity11 = "fatal";
            string message11 = "Element 'ram:Name' must occur exactly 1 times.";
            XFunc test11;
            if (FX_BASIC.fq.kuv != null)
            {
                test11 = FX_BASIC.fq.kuv;
            }
            else
            {
                test11 = new XFunc(FX_BASIC.fq.jpd.mvg);
                FX_BASIC.fq.kuv = test11;
            }
            rule9.AddCheck(isReport11, checkId11, severity11, message11, test11);
            bool isReport12 = false;
            string checkId12 = "FX-OCCURS";
            string severity12 = "fatal";
            string message12 = "Element 'ram:PostalTradeAddress' must occur exactly 1 times.";
            XFunc test12;
            if (FX_BASIC.fq.kuw != null)
            {
                test12 = FX_BASIC.fq.kuw;
            }
            else
            {
                test12 = new XFunc(FX_BASIC.fq.jpd.mvh);
                FX_BASIC.fq.kuw = test12;
            }
            rule9.AddCheck(isReport12, checkId12, severity12, message12, test12);
            // According to its message this check sets an upper bound of one, where the two checks
            // above state an exact count.
            bool isReport13 = false;
            string checkId13 = "FX-OCCURS";
            string severity13 = "fatal";
            string message13 = "Element 'ram:URIUniversalCommunication' may occur at maximum 1 times.";
            XFunc test13;
            if (FX_BASIC.fq.kux != null)
            {
                test13 = FX_BASIC.fq.kux;
            }
            else
            {
                test13 = new XFunc(FX_BASIC.fq.jpd.mvi);
                FX_BASIC.fq.kux = test13;
            }
            rule9.AddCheck(isReport13, checkId13, severity13, message13, test13);
            // This check and the next one restrict variants of SpecifiedTaxRegistration selected
            // by the schemeID on its ID, as their messages name them, with "VA" first and then
            // "FC", each allowed at most once.
            bool isReport14 = false;
            string checkId14 = "FX-OCCURS";
            string severity14 = "fatal";
            // The two literals are joined into one message; inside a C# double-quoted string \' is
            // just an apostrophe and \" is a double quote.
            string message14 = "Element variant \'ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"VA\"]" +
"' may occur at maximum 1 times.";
            XFunc test14;
            if (FX_BASIC.fq.kuz != null)
            {
                test14 = FX_BASIC.fq.kuz;
            }
            else
            {
                test14 = new XFunc(FX_BASIC.fq.jpd.mvj);
                FX_BASIC.fq.kuz = test14;
            }
            rule9.AddCheck(isReport14, checkId14, severity14, message14, test14);
            // Same shape as the check above, but for the "FC" variant, with its own XFunc from
            // jpd.mvl cached in kvb.
            bool isReport15 = false;
            string checkId15 = "FX-OCCURS";
            string severity15 = "fatal";
            string message15 = "Element variant \'ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"FC\"]" +
"' may occur at maximum 1 times.";
            XFunc test15;
            if (FX_BASIC.fq.kvb != null)
            {
                test15 = FX_BASIC.fq.kvb;
            }
            else
            {
                test15 = new XFunc(FX_BASIC.fq.jpd.mvl);
                FX_BASIC.fq.kvb = test15;
            }
            rule9.AddCheck(isReport15, checkId15, severity15, message15, test15);
            CompiledPattern pattern10 = this.P66;
            // The seller party's GlobalID takes the let plus attribute-required plus code-value
            // sequence, in contrast to the representative's GlobalID, which only gets a warning.
            string context10 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:GlobalID";
            XFunc contextTest10;
            if (FX_BASIC.fq.kvc != null)
            {
                contextTest10 = FX_BASIC.fq.kvc;
            }
            else
            {
                contextTest10 = new XFunc(FX_BASIC.fq.jpd.mvn);
                FX_BASIC.fq.kvc = contextTest10;
            }
            CompiledRule rule10 = pattern10.AddRule(context10, contextTest10);
            // codeValue11 is bound on rule10 before its two checks.
            string letName3 = "codeValue11";
            XFunc letValue3;
            if (FX_BASIC.fq.kvd != null)
            {
                letValue3 = FX_BASIC.fq.kvd;
            }
            else
            {
                letValue3 = new XFunc(FX_BASIC.fq.jpd.mvo);
                FX_BASIC.fq.kvd = letValue3;
            }
            rule10.AddLet(letName3, letValue3);
            bool isReport16 = false;
            string checkId16 = "FX-ATTR-REQUIRED";
            string severity16 = "fatal";
            string message16 = "Attribute '@schemeID' is required in this context.";
            XFunc test16;
            if (FX_BASIC.fq.kve != null)
            {
                test16 = FX_BASIC.fq.kve;
            }
            else
            {
                test16 = new XFunc(FX_BASIC.fq.jpd.mvp);
                FX_BASIC.fq.kve = test16;
            }
            rule10.AddCheck(isReport16, checkId16, severity16, message16, test16);
            // Last check registered by this method; after it, rule10 holds one let and two checks.
            bool isReport17 = false;
            string checkId17 = "FX-CODE";
            string severity17 = "fatal";
            string message17 = "Value of '@schemeID' is not allowed.";
            XFunc test17;
            if (FX_BASIC.fq.kvh != null)
            {
                test17 = FX_BASIC.fq.kvh;
            }
            else
            {
                test17 = new XFunc(FX_BASIC.fq.jpd.mvq);
                FX_BASIC.fq.kvh = test17;
            }
            rule10.AddCheck(isReport17, checkId17, severity17, message17, test17);
        }
    }
}
