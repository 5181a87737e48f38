/*
 * Registers validation rules and checks for the header trade agreement of a CrossIndustryInvoice.
 * They cover the tail of the buyer party, the contract referenced document, the seller tax
 * representative party and the start of the seller party. Pattern47_Part3 and Pattern47_Part4 each
 * add ten rules to the same pattern P47. Each rule is an absolute path plus a match delegate. Lets
 * and checks are then attached to the CompiledRule that AddRule returns. Every delegate comes from
 * a method on fp.hcn and is cached in its own field on fp, so the first call creates it and later
 * calls reuse the same instance.
 */
namespace AlviNia.Validation.Rules
{
    internal partial class FX_BASICWL : CompiledRuleSet
    {
        /// <summary>
        /// Adds ten rules to P47, in document order from the buyer's trading business name down to
        /// the seller tax representative's GlobalID. Within the method, each parent element's rule
        /// is added before the rules for its children. It attaches fourteen checks and two lets,
        /// and returns nothing. Its only effects are the AddRule, AddLet and AddCheck calls on P47
        /// and the rules it returns, plus filling any still-null delegate fields on fp.
        /// </summary>
        private void Pattern47_Part3()
        {
            // Every patternN local in this method is the same P47 reference. The separate names
            // only group the steps, so all ten rules land in one pattern in the order AddRule is
            // called.
            CompiledPattern pattern1 = P47;
            // The path is absolute from the document root, so it only selects the
            // TradingBusinessName under the buyer's SpecifiedLegalOrganization, not the same
            // element under other parties.
            string rule1Path = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedLegalOrganization/ram:TradingBusinessName";
            XFunc rule1Match;
            // This is the lazy-cache step repeated for every delegate in the file. If fp.hsx is
            // already set it is reused. Otherwise an XFunc is built over fp.hcn.izi and stored, so
            // any later run of this method gets that same instance. Each slot must keep its own
            // field and its own hcn method: pointing two slots at one field would hand the second
            // slot whichever delegate was cached first.
            if (fp.hsx != null)
            {
                rule1Match = fp.hsx;
            }
            else
            {
                rule1Match = new XFunc(fp.hcn.izi);
                fp.hsx = rule1Match;
            }
            // AddRule returns the CompiledRule that the following checks attach to. Checks must be
            // added through this returned object, not through pattern1 itself.
            CompiledRule rule1 = pattern1.AddRule(rule1Path, rule1Match);
            // Every FX-NOT-USED check in this file passes true as the report flag with role
            // "warning". Every FX-OCCURS, FX-ATTR-REQUIRED and FX-CODE check passes false with
            // role "fatal". A new check should follow the same pairing unless the intent differs.
            bool check1IsReport = true;
            string check1Id = "FX-NOT-USED";
            string check1Role = "warning";
            string check1Message = "Element 'ram:TradingBusinessName' is marked as not used in the given context.";
            XFunc check1Test;
            if (fp.hsy != null)
            {
                check1Test = fp.hsy;
            }
            else
            {
                check1Test = new XFunc(fp.hcn.izj);
                fp.hsy = check1Test;
            }
            // The arguments go in a fixed order: report flag, id, role, message, test. Several
            // checks share the same id string (for example FX-NOT-USED), so the message and the
            // test are what tell them apart.
            rule1.AddCheck(check1IsReport, check1Id, check1Role, check1Message, check1Test);
            CompiledPattern pattern2 = P47;
            // This rule is for the buyer's SpecifiedTaxRegistration element as a whole. Its single
            // check concerns how many ram:ID children it has, while the next rule validates that
            // ID itself.
            string rule2Path = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedTaxRegistration";
            XFunc rule2Match;
            if (fp.hsz != null)
            {
                rule2Match = fp.hsz;
            }
            else
            {
                rule2Match = new XFunc(fp.hcn.izk);
                fp.hsz = rule2Match;
            }
            CompiledRule rule2 = pattern2.AddRule(rule2Path, rule2Match);
            bool check2IsReport = false;
            string check2Id = "FX-OCCURS";
            string check2Role = "fatal";
            // The message states a count of exactly one. A registration with no ram:ID, or with
            // two, is the situation it describes. The count itself is computed inside fp.hcn.izl.
            string check2Message = "Element 'ram:ID' must occur exactly 1 times.";
            XFunc check2Test;
            if (fp.hta != null)
            {
                check2Test = fp.hta;
            }
            else
            {
                check2Test = new XFunc(fp.hcn.izl);
                fp.hta = check2Test;
            }
            rule2.AddCheck(check2IsReport, check2Id, check2Role, check2Message, check2Test);
            CompiledPattern pattern3 = P47;
            string rule3Path = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedTaxRegistration/ram:ID";
            XFunc rule3Match;
            if (fp.htb != null)
            {
                rule3Match = fp.htb;
            }
            else
            {
                rule3Match = new XFunc(fp.hcn.izm);
                fp.htb = rule3Match;
            }
            CompiledRule rule3 = pattern3.AddRule(rule3Path, rule3Match);
            // rule3ForLet and later rule3ForSchemeId are plain aliases of rule3, so the let and
            // both checks below all attach to the same CompiledRule object.
            CompiledRule rule3ForLet = rule3;
            // The let is registered under the name codeValue9 on this rule only. Renaming it here
            // without matching the hcn methods that may refer to it could break any check that
            // expects that name.
            string let3Name = "codeValue9";
            XFunc let3Value;
            if (fp.htc != null)
            {
                let3Value = fp.htc;
            }
            else
            {
                let3Value = new XFunc(fp.hcn.izn);
                fp.htc = let3Value;
            }
            // The let is added to the rule before any of its checks are, which fixes the order in
            // which they are registered on rule3.
            rule3ForLet.AddLet(let3Name, let3Value);
            CompiledRule rule3ForSchemeId = rule3;
            // Two checks follow on the buyer tax ID: first that @schemeID is present
            // (FX-ATTR-REQUIRED), then that its value is permitted (FX-CODE). Both are fatal.
            bool check3IsReport = false;
            string check3Id = "FX-ATTR-REQUIRED";
            string check3Role = "fatal";
            string check3Message = "Attribute '@schemeID' is required in this context.";
            XFunc check3Test;
            if (fp.htd != null)
            {
                check3Test = fp.htd;
            }
            else
            {
                check3Test = new XFunc(fp.hcn.izo);
                fp.htd = check3Test;
            }
            rule3ForSchemeId.AddCheck(check3IsReport, check3Id, check3Role, check3Message, check3Test);
            // This check reuses the rule3 variable directly rather than the alias. It is still the
            // same rule, so the order of registration is ATTR-REQUIRED then CODE.
            bool check4IsReport = false;
            string check4Id = "FX-CODE";
            string check4Role = "fatal";
            string check4Message = "Value of '@schemeID' is not allowed.";
            XFunc check4Test;
            if (fp.htg != null)
            {
                check4Test = fp.htg;
            }
            else
            {
                check4Test = new XFunc(fp.hcn.izp);
                fp.htg = check4Test;
            }
            rule3.AddCheck(check4IsReport, check4Id, check4Role, check4Message, check4Test);
            CompiledPattern pattern4 = P47;
            // On the buyer party, URIUniversalCommunication gets an occurrence check on its
            // ram:URIID child. The matching element on the seller tax representative party is
            // instead reported as not used, in Pattern47_Part4.
            string rule4Path = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:URIUniversalCommunication";
            XFunc rule4Match;
            if (fp.hth != null)
            {
                rule4Match = fp.hth;
            }
            else
            {
                rule4Match = new XFunc(fp.hcn.izs);
                fp.hth = rule4Match;
            }
            CompiledRule rule4 = pattern4.AddRule(rule4Path, rule4Match);
            bool check5IsReport = false;
            string check5Id = "FX-OCCURS";
            string check5Role = "fatal";
            string check5Message = "Element 'ram:URIID' must occur exactly 1 times.";
            XFunc check5Test;
            if (fp.hti != null)
            {
                check5Test = fp.hti;
            }
            else
            {
                check5Test = new XFunc(fp.hcn.izt);
                fp.hti = check5Test;
            }
            rule4.AddCheck(check5IsReport, check5Id, check5Role, check5Message, check5Test);
            CompiledPattern pattern5 = P47;
            // The URIID rule follows the same shape as the tax ID rule above: one let, then a
            // required-attribute check, then an allowed-value check on @schemeID.
            string rule5Path = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:URIUniversalCommunication/ram:URIID";
            XFunc rule5Match;
            if (fp.htj != null)
            {
                rule5Match = fp.htj;
            }
            else
            {
                rule5Match = new XFunc(fp.hcn.izu);
                fp.htj = rule5Match;
            }
            CompiledRule rule5 = pattern5.AddRule(rule5Path, rule5Match);
            CompiledRule rule5ForLet = rule5;
            // This let uses the name codeValue8. The let names in this file are not in sequence
            // (9, 8, 7, 10, 5), so each one has to be matched by name, not by position.
            string let5Name = "codeValue8";
            XFunc let5Value;
            if (fp.htk != null)
            {
                let5Value = fp.htk;
            }
            else
            {
                let5Value = new XFunc(fp.hcn.izv);
                fp.htk = let5Value;
            }
            rule5ForLet.AddLet(let5Name, let5Value);
            CompiledRule rule5ForSchemeId = rule5;
            bool check6IsReport = false;
            string check6Id = "FX-ATTR-REQUIRED";
            string check6Role = "fatal";
            string check6Message = "Attribute '@schemeID' is required in this context.";
            XFunc check6Test;
            if (fp.htl != null)
            {
                check6Test = fp.htl;
            }
            else
            {
                check6Test = new XFunc(fp.hcn.izw);
                fp.htl = check6Test;
            }
            rule5ForSchemeId.AddCheck(check6IsReport, check6Id, check6Role, check6Message, check6Test);
            bool check7IsReport = false;
            string check7Id = "FX-CODE";
            string check7Role = "fatal";
            string check7Message = "Value of '@schemeID' is not allowed.";
            XFunc check7Test;
            if (fp.hto != null)
            {
                check7Test = fp.hto;
            }
            else
            {
                check7Test = new XFunc(fp.hcn.izx);
                fp.hto = check7Test;
            }
            // This check is attached through rule5 directly, after the alias was used for the
            // attribute-required check. Both calls reach the same CompiledRule.
            rule5.AddCheck(check7IsReport, check7Id, check7Role, check7Message, check7Test);
            CompiledPattern pattern6 = P47;
            // This moves from the buyer party to the contract referenced document, still inside
            // P47. The single check states that IssuerAssignedID must occur exactly once.
            string rule6Path = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ContractReferencedDocument";
            XFunc rule6Match;
            if (fp.htp != null)
            {
                rule6Match = fp.htp;
            }
            else
            {
                rule6Match = new XFunc(fp.hcn.jaa);
                fp.htp = rule6Match;
            }
            CompiledRule rule6 = pattern6.AddRule(rule6Path, rule6Match);
            bool check8IsReport = false;
            string check8Id = "FX-OCCURS";
            string check8Role = "fatal";
            string check8Message = "Element 'ram:IssuerAssignedID' must occur exactly 1 times.";
            XFunc check8Test;
            if (fp.htq != null)
            {
                check8Test = fp.htq;
            }
            else
            {
                check8Test = new XFunc(fp.hcn.jab);
                fp.htq = check8Test;
            }
            rule6.AddCheck(check8IsReport, check8Id, check8Role, check8Message, check8Test);
            CompiledPattern pattern7 = P47;
            // FormattedIssueDateTime under the contract reference draws a warning-level report.
            // Being a warning, its role is not fatal like the occurrence checks.
            string rule7Path = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ContractReferencedDocument/ram:FormattedIssueDateTime";
            XFunc rule7Match;
            if (fp.htr != null)
            {
                rule7Match = fp.htr;
            }
            else
            {
                rule7Match = new XFunc(fp.hcn.jac);
                fp.htr = rule7Match;
            }
            CompiledRule rule7 = pattern7.AddRule(rule7Path, rule7Match);
            bool check9IsReport = true;
            string check9Id = "FX-NOT-USED";
            string check9Role = "warning";
            string check9Message = "Element 'ram:FormattedIssueDateTime' is marked as not used in the given context.";
            XFunc check9Test;
            if (fp.hts != null)
            {
                check9Test = fp.hts;
            }
            else
            {
                check9Test = new XFunc(fp.hcn.jad);
                fp.hts = check9Test;
            }
            rule7.AddCheck(check9IsReport, check9Id, check9Role, check9Message, check9Test);
            CompiledPattern pattern8 = P47;
            // The rule matches the contract's IssuerAssignedID element, but the message of its one
            // check speaks of that element's @schemeID attribute.
            string rule8Path = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ContractReferencedDocument/ram:IssuerAssignedID";
            XFunc rule8Match;
            if (fp.htt != null)
            {
                rule8Match = fp.htt;
            }
            else
            {
                rule8Match = new XFunc(fp.hcn.jae);
                fp.htt = rule8Match;
            }
            CompiledRule rule8 = pattern8.AddRule(rule8Path, rule8Match);
            bool check10IsReport = true;
            string check10Id = "FX-NOT-USED";
            string check10Role = "warning";
            string check10Message = "Attribute @schemeID' marked as not used in the given context.";
            XFunc check10Test;
            if (fp.htu != null)
            {
                check10Test = fp.htu;
            }
            else
            {
                check10Test = new XFunc(fp.hcn.jaf);
                fp.htu = check10Test;
            }
            rule8.AddCheck(check10IsReport, check10Id, check10Role, check10Message, check10Test);
            CompiledPattern pattern9 = P47;
            // The seller tax representative party rule carries three fatal occurrence checks, one
            // each for Name, PostalTradeAddress and SpecifiedTaxRegistration, and each message
            // asks for exactly one.
            string rule9Path = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty";
            XFunc rule9Match;
            if (fp.htv != null)
            {
                rule9Match = fp.htv;
            }
            else
            {
                rule9Match = new XFunc(fp.hcn.jag);
                fp.htv = rule9Match;
            }
            CompiledRule rule9 = pattern9.AddRule(rule9Path, rule9Match);
            // rule9ForName and rule9ForAddress are aliases of rule9. All three checks, including
            // the last one added through rule9 itself, sit on one rule in the order Name, address,
            // tax registration.
            CompiledRule rule9ForName = rule9;
            bool check11IsReport = false;
            string check11Id = "FX-OCCURS";
            string check11Role = "fatal";
            string check11Message = "Element 'ram:Name' must occur exactly 1 times.";
            XFunc check11Test;
            if (fp.htw != null)
            {
                check11Test = fp.htw;
            }
            else
            {
                check11Test = new XFunc(fp.hcn.jah);
                fp.htw = check11Test;
            }
            rule9ForName.AddCheck(check11IsReport, check11Id, check11Role, check11Message, check11Test);
            CompiledRule rule9ForAddress = rule9;
            bool check12IsReport = false;
            string check12Id = "FX-OCCURS";
            string check12Role = "fatal";
            string check12Message = "Element 'ram:PostalTradeAddress' must occur exactly 1 times.";
            XFunc check12Test;
            if (fp.htx != null)
            {
                check12Test = fp.htx;
            }
            else
            {
                check12Test = new XFunc(fp.hcn.jai);
                fp.htx = check12Test;
            }
            rule9ForAddress.AddCheck(check12IsReport, check12Id, check12Role, check12Message, check12Test);
            bool check13IsReport = false;
            string check13Id = "FX-OCCURS";
            string check13Role = "fatal";
            // Because this message demands exactly one SpecifiedTaxRegistration, the rules in
            // Pattern47_Part4 for the representative's registration and its ID describe a required
            // element, not an optional one.
            string check13Message = "Element 'ram:SpecifiedTaxRegistration' must occur exactly 1 times.";
            XFunc check13Test;
            if (fp.hty != null)
            {
                check13Test = fp.hty;
            }
            else
            {
                check13Test = new XFunc(fp.hcn.jaj);
                fp.hty = check13Test;
            }
            rule9.AddCheck(check13IsReport, check13Id, check13Role, check13Message, check13Test);
            CompiledPattern pattern10 = P47;
            // GlobalID under the seller tax representative is reported as not used, at warning
            // level. This is the last rule added in this method, and Pattern47_Part4 continues
            // with the representative's ram:ID.
            string rule10Path = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:GlobalID";
            XFunc rule10Match;
            if (fp.htz != null)
            {
                rule10Match = fp.htz;
            }
            else
            {
                rule10Match = new XFunc(fp.hcn.jak);
                fp.htz = rule10Match;
            }
            CompiledRule rule10 = pattern10.AddRule(rule10Path, rule10Match);
            bool check14IsReport = true;
            string check14Id = "FX-NOT-USED";
            string check14Role = "warning";
            string check14Message = "Element 'ram:GlobalID' is marked as not used in the given context.";
            XFunc check14Test;
            if (fp.hua != null)
            {
                check14Test = fp.hua;
            }
            else
            {
                check14Test = new XFunc(fp.hcn.jal);
                fp.hua = check14Test;
            }
            rule10.AddCheck(check14IsReport, check14Id, check14Role, check14Message, check14Test);
        }
        /// <summary>
        /// Continues filling P47 with ten more rules, after Pattern47_Part3. It finishes the seller
        /// tax representative party and starts the seller party, attaching seventeen checks and
        /// three lets. The caching step for every delegate works exactly as in Pattern47_Part3,
        /// through fields on fp and methods on fp.hcn.
        /// </summary>
        private void Pattern47_Part4()
        {
            CompiledPattern pattern1 = P47;
            // The representative's own ram:ID draws a not-used warning. This is separate from the
            // ram:ID inside its SpecifiedTaxRegistration, which gets fatal checks further down.
            string rule1Path = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:ID";
            XFunc rule1Match;
            if (fp.hub != null)
            {
                rule1Match = fp.hub;
            }
            else
            {
                rule1Match = new XFunc(fp.hcn.jam);
                fp.hub = rule1Match;
            }
            CompiledRule rule1 = pattern1.AddRule(rule1Path, rule1Match);
            bool check1IsReport = true;
            string check1Id = "FX-NOT-USED";
            string check1Role = "warning";
            string check1Message = "Element 'ram:ID' is marked as not used in the given context.";
            XFunc check1Test;
            if (fp.huc != null)
            {
                check1Test = fp.huc;
            }
            else
            {
                check1Test = new XFunc(fp.hcn.jan);
                fp.huc = check1Test;
            }
            rule1.AddCheck(check1IsReport, check1Id, check1Role, check1Message, check1Test);
            CompiledPattern pattern2 = P47;
            // The representative's PostalTradeAddress carries two occurrence checks, both fatal
            // but with different bounds: CountryID exactly once, and CountrySubDivisionName at
            // most once.
            string rule2Path = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:PostalTradeAddress";
            XFunc rule2Match;
            if (fp.hud != null)
            {
                rule2Match = fp.hud;
            }
            else
            {
                rule2Match = new XFunc(fp.hcn.jao);
                fp.hud = rule2Match;
            }
            CompiledRule rule2 = pattern2.AddRule(rule2Path, rule2Match);
            CompiledRule rule2ForCountry = rule2;
            bool check2IsReport = false;
            string check2Id = "FX-OCCURS";
            string check2Role = "fatal";
            string check2Message = "Element 'ram:CountryID' must occur exactly 1 times.";
            XFunc check2Test;
            if (fp.hue != null)
            {
                check2Test = fp.hue;
            }
            else
            {
                check2Test = new XFunc(fp.hcn.jap);
                fp.hue = check2Test;
            }
            rule2ForCountry.AddCheck(check2IsReport, check2Id, check2Role, check2Message, check2Test);
            bool check3IsReport = false;
            string check3Id = "FX-OCCURS";
            string check3Role = "fatal";
            // "At maximum 1" means, going by the message, that an address with zero or one
            // CountrySubDivisionName is within bounds, while two is the case this check describes.
            // It differs from the exactly-one CountryID check, where zero is also outside.
            string check3Message = "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.";
            XFunc check3Test;
            if (fp.huf != null)
            {
                check3Test = fp.huf;
            }
            else
            {
                check3Test = new XFunc(fp.hcn.jaq);
                fp.huf = check3Test;
            }
            rule2.AddCheck(check3IsReport, check3Id, check3Role, check3Message, check3Test);
            CompiledPattern pattern3 = P47;
            // The CountryID rule has a let and one FX-CODE check but no FX-ATTR-REQUIRED check.
            // Here the message speaks of the value of ram:CountryID itself, not of a @schemeID
            // attribute.
            string rule3Path = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:PostalTradeAddress/ram:CountryID";
            XFunc rule3Match;
            if (fp.hug != null)
            {
                rule3Match = fp.hug;
            }
            else
            {
                rule3Match = new XFunc(fp.hcn.jar);
                fp.hug = rule3Match;
            }
            CompiledRule rule3 = pattern3.AddRule(rule3Path, rule3Match);
            CompiledRule rule3ForLet = rule3;
            // The name codeValue7 is bound on the CountryID rule only. Other rules in this file
            // bind their own names, such as codeValue10 on the representative's tax ID a few rules
            // below.
            string let3Name = "codeValue7";
            XFunc let3Value;
            if (fp.huh != null)
            {
                let3Value = fp.huh;
            }
            else
            {
                let3Value = new XFunc(fp.hcn.jas);
                fp.huh = let3Value;
            }
            rule3ForLet.AddLet(let3Name, let3Value);
            bool check4IsReport = false;
            string check4Id = "FX-CODE";
            string check4Role = "fatal";
            string check4Message = "Value of 'ram:CountryID' is not allowed.";
            XFunc check4Test;
            if (fp.huk != null)
            {
                check4Test = fp.huk;
            }
            else
            {
                check4Test = new XFunc(fp.hcn.jat);
                fp.huk = check4Test;
            }
            rule3.AddCheck(check4IsReport, check4Id, check4Role, check4Message, check4Test);
            CompiledPattern pattern4 = P47;
            // SpecifiedLegalOrganization under the representative is reported as not used at
            // warning level, unlike the buyer side, where only the nested TradingBusinessName
            // draws that warning.
            string rule4Path = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:SpecifiedLegalOrganization";
            XFunc rule4Match;
            if (fp.hul != null)
            {
                rule4Match = fp.hul;
            }
            else
            {
                rule4Match = new XFunc(fp.hcn.jaw);
                fp.hul = rule4Match;
            }
            CompiledRule rule4 = pattern4.AddRule(rule4Path, rule4Match);
            bool check5IsReport = true;
            string check5Id = "FX-NOT-USED";
            string check5Role = "warning";
            string check5Message = "Element 'ram:SpecifiedLegalOrganization' is marked as not used in the given context.";
            XFunc check5Test;
            if (fp.hum != null)
            {
                check5Test = fp.hum;
            }
            else
            {
                check5Test = new XFunc(fp.hcn.jax);
                fp.hum = check5Test;
            }
            rule4.AddCheck(check5IsReport, check5Id, check5Role, check5Message, check5Test);
            CompiledPattern pattern5 = P47;
            // The registration rule states that ram:ID must occur exactly once, mirroring the
            // buyer-side SpecifiedTaxRegistration rule in Pattern47_Part3.
            string rule5Path = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:SpecifiedTaxRegistration";
            XFunc rule5Match;
            if (fp.hun != null)
            {
                rule5Match = fp.hun;
            }
            else
            {
                rule5Match = new XFunc(fp.hcn.jay);
                fp.hun = rule5Match;
            }
            CompiledRule rule5 = pattern5.AddRule(rule5Path, rule5Match);
            bool check6IsReport = false;
            string check6Id = "FX-OCCURS";
            string check6Role = "fatal";
            string check6Message = "Element 'ram:ID' must occur exactly 1 times.";
            XFunc check6Test;
            if (fp.huo != null)
            {
                check6Test = fp.huo;
            }
            else
            {
                check6Test = new XFunc(fp.hcn.jaz);
                fp.huo = check6Test;
            }
            rule5.AddCheck(check6IsReport, check6Id, check6Role, check6Message, check6Test);
            CompiledPattern pattern6 = P47;
            // The representative's tax ID follows the same sequence as the buyer's tax ID: the let
            // codeValue10, then @schemeID required, then @schemeID value allowed, all on one rule
            // through its aliases.
            string rule6Path = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:SpecifiedTaxRegistration/ram:ID";
            XFunc rule6Match;
            if (fp.hup != null)
            {
                rule6Match = fp.hup;
            }
            else
            {
                rule6Match = new XFunc(fp.hcn.jba);
                fp.hup = rule6Match;
            }
            CompiledRule rule6 = pattern6.AddRule(rule6Path, rule6Match);
            CompiledRule rule6ForLet = rule6;
            string let6Name = "codeValue10";
            XFunc let6Value;
            if (fp.huq != null)
            {
                let6Value = fp.huq;
            }
            else
            {
                let6Value = new XFunc(fp.hcn.jbb);
                fp.huq = let6Value;
            }
            rule6ForLet.AddLet(let6Name, let6Value);
            CompiledRule rule6ForSchemeId = rule6;
            bool check7IsReport = false;
            string check7Id = "FX-ATTR-REQUIRED";
            string check7Role = "fatal";
            string check7Message = "Attribute '@schemeID' is required in this context.";
            XFunc check7Test;
            if (fp.hur != null)
            {
                check7Test = fp.hur;
            }
            else
            {
                check7Test = new XFunc(fp.hcn.jbc);
                fp.hur = check7Test;
            }
            rule6ForSchemeId.AddCheck(check7IsReport, check7Id, check7Role, check7Message, check7Test);
            // This check is attached via rule6 directly. It still lands on the same rule as the
            // let and the attribute-required check, after them.
            bool check8IsReport = false;
            string check8Id = "FX-CODE";
            string check8Role = "fatal";
            string check8Message = "Value of '@schemeID' is not allowed.";
            XFunc check8Test;
            if (fp.huu != null)
            {
                check8Test = fp.huu;
            }
            else
            {
                check8Test = new XFunc(fp.hcn.jbd);
                fp.huu = check8Test;
            }
            rule6.AddCheck(check8IsReport, check8Id, check8Role, check8Message, check8Test);
            CompiledPattern pattern7 = P47;
            // On the representative, URIUniversalCommunication is a not-used warning. The buyer
            // side, by contrast, requires the URIID inside it.
            string rule7Path = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:URIUniversalCommunication";
            XFunc rule7Match;
            if (fp.huv != null)
            {
                rule7Match = fp.huv;
            }
            else
            {
                rule7Match = new XFunc(fp.hcn.jbg);
                fp.huv = rule7Match;
            }
            CompiledRule rule7 = pattern7.AddRule(rule7Path, rule7Match);
            bool check9IsReport = true;
            string check9Id = "FX-NOT-USED";
            string check9Role = "warning";
            string check9Message = "Element 'ram:URIUniversalCommunication' is marked as not used in the given context.";
            XFunc check9Test;
            if (fp.huw != null)
            {
                check9Test = fp.huw;
            }
            else
            {
                check9Test = new XFunc(fp.hcn.jbh);
                fp.huw = check9Test;
            }
            rule7.AddCheck(check9IsReport, check9Id, check9Role, check9Message, check9Test);
            CompiledPattern pattern8 = P47;
            // The SellerTradeParty rule collects five fatal occurrence checks on one CompiledRule,
            // reached through four aliases and the rule8 variable itself. They are registered in
            // the order Name, PostalTradeAddress, URIUniversalCommunication, VA registration and
            // FC registration.
            string rule8Path = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty";
            XFunc rule8Match;
            if (fp.hux != null)
            {
                rule8Match = fp.hux;
            }
            else
            {
                rule8Match = new XFunc(fp.hcn.jbi);
                fp.hux = rule8Match;
            }
            CompiledRule rule8 = pattern8.AddRule(rule8Path, rule8Match);
            CompiledRule rule8ForName = rule8;
            bool check10IsReport = false;
            string check10Id = "FX-OCCURS";
            string check10Role = "fatal";
            string check10Message = "Element 'ram:Name' must occur exactly 1 times.";
            XFunc check10Test;
            if (fp.huy != null)
            {
                check10Test = fp.huy;
            }
            else
            {
                check10Test = new XFunc(fp.hcn.jbj);
                fp.huy = check10Test;
            }
            rule8ForName.AddCheck(check10IsReport, check10Id, check10Role, check10Message, check10Test);
            CompiledRule rule8ForAddress = rule8;
            bool check11IsReport = false;
            string check11Id = "FX-OCCURS";
            string check11Role = "fatal";
            string check11Message = "Element 'ram:PostalTradeAddress' must occur exactly 1 times.";
            XFunc check11Test;
            if (fp.huz != null)
            {
                check11Test = fp.huz;
            }
            else
            {
                check11Test = new XFunc(fp.hcn.jbk);
                fp.huz = check11Test;
            }
            rule8ForAddress.AddCheck(check11IsReport, check11Id, check11Role, check11Message, check11Test);
            CompiledRule rule8ForUri = rule8;
            bool check12IsReport = false;
            string check12Id = "FX-OCCURS";
            string check12Role = "fatal";
            // This is an upper bound only: going by the message, a seller with no
            // URIUniversalCommunication is fine and one is fine, while two would be the case this
            // check describes.
            string check12Message = "Element 'ram:URIUniversalCommunication' may occur at maximum 1 times.";
            XFunc check12Test;
            if (fp.hva != null)
            {
                check12Test = fp.hva;
            }
            else
            {
                check12Test = new XFunc(fp.hcn.jbl);
                fp.hva = check12Test;
            }
            rule8ForUri.AddCheck(check12IsReport, check12Id, check12Role, check12Message, check12Test);
            CompiledRule rule8ForVatRegistration = rule8;
            bool check13IsReport = false;
            string check13Id = "FX-OCCURS";
            string check13Role = "fatal";
            // Each tax registration variant is selected by the @schemeID on its ram:ID and limited
            // on its own. By the two messages, one registration with schemeID "VA" plus one with
            // "FC" fits both limits, while two with "VA" exceeds the first. The escaped quotes
            // make the message show the literal "VA".
            string check13Message = "Element variant 'ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"VA\"]' may occur at maximum 1 times.";
            XFunc check13Test;
            if (fp.hvc != null)
            {
                check13Test = fp.hvc;
            }
            else
            {
                check13Test = new XFunc(fp.hcn.jbm);
                fp.hvc = check13Test;
            }
            rule8ForVatRegistration.AddCheck(check13IsReport, check13Id, check13Role, check13Message, check13Test);
            bool check14IsReport = false;
            string check14Id = "FX-OCCURS";
            string check14Role = "fatal";
            string check14Message = "Element variant 'ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"FC\"]' may occur at maximum 1 times.";
            XFunc check14Test;
            if (fp.hve != null)
            {
                check14Test = fp.hve;
            }
            else
            {
                check14Test = new XFunc(fp.hcn.jbo);
                fp.hve = check14Test;
            }
            // The FC variant check is attached through rule8 directly and is the last of the five
            // checks on the seller party rule.
            rule8.AddCheck(check14IsReport, check14Id, check14Role, check14Message, check14Test);
            CompiledPattern pattern9 = P47;
            // The seller's GlobalID is validated rather than reported as not used, as it is on the
            // representative. It binds codeValue5, then requires @schemeID and checks that its
            // value is allowed.
            string rule9Path = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:GlobalID";
            XFunc rule9Match;
            if (fp.hvf != null)
            {
                rule9Match = fp.hvf;
            }
            else
            {
                rule9Match = new XFunc(fp.hcn.jbq);
                fp.hvf = rule9Match;
            }
            CompiledRule rule9 = pattern9.AddRule(rule9Path, rule9Match);
            CompiledRule rule9ForLet = rule9;
            string let9Name = "codeValue5";
            XFunc let9Value;
            if (fp.hvg != null)
            {
                let9Value = fp.hvg;
            }
            else
            {
                let9Value = new XFunc(fp.hcn.jbr);
                fp.hvg = let9Value;
            }
            rule9ForLet.AddLet(let9Name, let9Value);
            CompiledRule rule9ForSchemeId = rule9;
            // The attribute-required check goes in before the allowed-value check on the same
            // rule, the same order used for every schemeID pair in this file.
            bool check15IsReport = false;
            string check15Id = "FX-ATTR-REQUIRED";
            string check15Role = "fatal";
            string check15Message = "Attribute '@schemeID' is required in this context.";
            XFunc check15Test;
            if (fp.hvh != null)
            {
                check15Test = fp.hvh;
            }
            else
            {
                check15Test = new XFunc(fp.hcn.jbs);
                fp.hvh = check15Test;
            }
            rule9ForSchemeId.AddCheck(check15IsReport, check15Id, check15Role, check15Message, check15Test);
            bool check16IsReport = false;
            string check16Id = "FX-CODE";
            string check16Role = "fatal";
            string check16Message = "Value of '@schemeID' is not allowed.";
            XFunc check16Test;
            if (fp.hvk != null)
            {
                check16Test = fp.hvk;
            }
            else
            {
                check16Test = new XFunc(fp.hcn.jbt);
                fp.hvk = check16Test;
            }
            rule9.AddCheck(check16IsReport, check16Id, check16Role, check16Message, check16Test);
            CompiledPattern pattern10 = P47;
            // This is the last rule in the method. It matches the seller's ram:ID, and its
            // warning-level report's message speaks of the @schemeID attribute on that element.
            string rule10Path = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:ID";
            XFunc rule10Match;
            if (fp.hvl != null)
            {
                rule10Match = fp.hvl;
            }
            else
            {
                rule10Match = new XFunc(fp.hcn.jbw);
                fp.hvl = rule10Match;
            }
            CompiledRule rule10 = pattern10.AddRule(rule10Path, rule10Match);
            bool check17IsReport = true;
            string check17Id = "FX-NOT-USED";
            string check17Role = "warning";
            string check17Message = "Attribute @schemeID' marked as not used in the given context.";
            XFunc check17Test;
            if (fp.hvm != null)
            {
                check17Test = fp.hvm;
            }
            else
            {
                check17Test = new XFunc(fp.hcn.jbx);
                fp.hvm = check17Test;
            }
            rule10.AddCheck(check17IsReport, check17Id, check17Role, check17Message, check17Test);
        }
    }
}
