/*
 * Registers validation rules on pattern P82 for the seller side of a CrossIndustryInvoice header
 * trade agreement: the seller tax representative's URI communication, SellerTradeParty itself, its
 * contact channels, identifiers, postal addresses, legal organization and tax registrations. Each
 * of the two methods adds ten rules. Each rule is made by calling AddRule with an absolute XPath
 * string and an XFunc, and then gets optional lets and one or more checks, each with an ID, a
 * level, a message and a message XFunc. Every XFunc is taken from a field on ft when that field is
 * non-null; otherwise it is built from a member of ft.nps and stored back, so later runs reuse the
 * same instances. Part23 and Part24 read and write disjoint sets of these fields.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        /// <summary>
        /// Adds ten rules to P82, following the document path. The first two cover the children of
        /// the tax representative's URIUniversalCommunication. The third is on SellerTradeParty and
        /// carries seven occurrence checks. The last seven cover the Email, Fax and Telephone
        /// communication nodes under DefinedTradeContact and their children.
        /// </summary>
        private void Pattern82_Part23()
        {
            // Every rule in this method goes to the same P82 member. Each later patternN local
            // reads this.P82 again instead of reusing this one, so all ten rules end up on
            // whatever P82 holds when the method runs.
            CompiledPattern pattern = this.P82;
            // The path is absolute from the document root, so it names one fixed location rather
            // than one relative to another rule. This rule gets a single FX-NOT-USED warning and
            // no let.
            string assert = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:URIUniversalCommunication/ram:CompleteNumber";
            XFunc xFunc;
            // This is a lazy cache. On the first run the field is null, so an XFunc is built from
            // ft.nps.yeb and stored in ft.rgn. On any later run the stored instance is passed to
            // AddRule unchanged. Every XFunc below follows the same idiom, and no cache field or
            // ft.nps source is shared between two slots in this file.
            if (ft.rgn != null)
            {
                xFunc = ft.rgn;
            }
            else
            {
                xFunc = new XFunc(ft.nps.yeb);
                ft.rgn = xFunc;
            }
            // The returned CompiledRule is the only handle this block keeps, and the check below
            // is attached through it. Dropping that variable would leave no way to attach checks
            // to this rule.
            CompiledRule compiledRule = pattern.AddRule(assert, xFunc);
            // The constant flag is true on every FX-NOT-USED warning in this file and false on
            // every fatal check. It is a fixed value passed to AddCheck, not computed from the
            // document here.
            bool testOK = true;
            string errorID = "FX-NOT-USED";
            string errorLevel = "warning";
            // The \x27 escape is the apostrophe character, so the stored text reads with single
            // quotes around the element name.
            string errorMessage = "Element \x27ram:CompleteNumber\x27 is marked as not used in the given context.";
            XFunc messageFunc;
            // Message XFuncs use the same null-check cache as rule XFuncs but have their own
            // fields. For example, ft.rgo holds this check's message function while ft.rgn holds
            // the rule's, so the two are never the same cached object.
            if (ft.rgo != null)
            {
                messageFunc = ft.rgo;
            }
            else
            {
                messageFunc = new XFunc(ft.nps.yec);
                ft.rgo = messageFunc;
            }
            // This is the only check on the tax representative's CompleteNumber rule.
            compiledRule.AddCheck(testOK, errorID, errorLevel, errorMessage, messageFunc);
            CompiledPattern pattern2 = this.P82;
            // This is a sibling rule for URIID under the same communication node. Unlike
            // CompleteNumber, it gets a let named codeValue13 and two fatal checks about its
            // @schemeID attribute.
            string assert2 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:URIUniversalCommunication/ram:URIID";
            XFunc xFunc2;
            if (ft.rgp != null)
            {
                xFunc2 = ft.rgp;
            }
            else
            {
                xFunc2 = new XFunc(ft.nps.yed);
                ft.rgp = xFunc2;
            }
            CompiledRule compiledRule2 = pattern2.AddRule(assert2, xFunc2);
            // compiledRule3 and compiledRule4 below are only aliases of compiledRule2. The let and
            // both checks therefore land on one CompiledRule object, whichever local is used, and
            // renaming or reordering the aliases changes nothing.
            CompiledRule compiledRule3 = compiledRule2;
            // The let is attached to this rule before either of its checks, so it is the first
            // item added after AddRule returns.
            string name = "codeValue13";
            XFunc xFunc3;
            if (ft.rgq != null)
            {
                xFunc3 = ft.rgq;
            }
            else
            {
                xFunc3 = new XFunc(ft.nps.yee);
                ft.rgq = xFunc3;
            }
            compiledRule3.AddLet(name, xFunc3);
            CompiledRule compiledRule4 = compiledRule2;
            // A missing attribute and a disallowed value are reported under different IDs,
            // FX-ATTR-REQUIRED here and FX-CODE next, and both are fatal. The same pair appears
            // again on the SellerTradeParty GlobalID rule in Pattern82_Part24.
            bool testOK2 = false;
            string errorID2 = "FX-ATTR-REQUIRED";
            string errorLevel2 = "fatal";
            string errorMessage2 = "Attribute \x27@schemeID\x27 is required in this context.";
            XFunc messageFunc2;
            if (ft.rgr != null)
            {
                messageFunc2 = ft.rgr;
            }
            else
            {
                messageFunc2 = new XFunc(ft.nps.yef);
                ft.rgr = messageFunc2;
            }
            compiledRule4.AddCheck(testOK2, errorID2, errorLevel2, errorMessage2, messageFunc2);
            bool testOK3 = false;
            string errorID3 = "FX-CODE";
            string errorLevel3 = "fatal";
            string errorMessage3 = "Value of \x27@schemeID\x27 is not allowed.";
            XFunc messageFunc3;
            if (ft.rgu != null)
            {
                messageFunc3 = ft.rgu;
            }
            else
            {
                messageFunc3 = new XFunc(ft.nps.yeg);
                ft.rgu = messageFunc3;
            }
            // The check is added through compiledRule2 directly. That is still the same object as
            // compiledRule3 and compiledRule4, so this rule ends with one let followed by two
            // checks.
            compiledRule2.AddCheck(testOK3, errorID3, errorLevel3, errorMessage3, messageFunc3);
            CompiledPattern pattern3 = this.P82;
            // This rule is on the SellerTradeParty element itself, and each of its seven checks is
            // fatal with ID FX-OCCURS. Two are worded as exactly one occurrence (Name and
            // PostalTradeAddress). Five are worded as at most one (RoleCode, Description,
            // URIUniversalCommunication, and the VA and FC tax registration variants).
            string assert3 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty";
            XFunc xFunc4;
            if (ft.rgv != null)
            {
                xFunc4 = ft.rgv;
            }
            else
            {
                xFunc4 = new XFunc(ft.nps.yej);
                ft.rgv = xFunc4;
            }
            CompiledRule compiledRule5 = pattern3.AddRule(assert3, xFunc4);
            // compiledRule6 through compiledRule11 are all aliases of compiledRule5. Every
            // occurrence check in this block is attached to the single SellerTradeParty rule, in
            // the order written.
            CompiledRule compiledRule6 = compiledRule5;
            bool testOK4 = false;
            string errorID4 = "FX-OCCURS";
            string errorLevel4 = "fatal";
            // By its wording, an exactly-one check covers both zero and two-or-more occurrences.
            // The at-most-one messages that follow describe only the two-or-more case, for example
            // two ram:Description children.
            string errorMessage4 = "Element \x27ram:Name\x27 must occur exactly 1 times.";
            XFunc messageFunc4;
            if (ft.rgw != null)
            {
                messageFunc4 = ft.rgw;
            }
            else
            {
                messageFunc4 = new XFunc(ft.nps.yek);
                ft.rgw = messageFunc4;
            }
            compiledRule6.AddCheck(testOK4, errorID4, errorLevel4, errorMessage4, messageFunc4);
            CompiledRule compiledRule7 = compiledRule5;
            bool testOK5 = false;
            string errorID5 = "FX-OCCURS";
            string errorLevel5 = "fatal";
            string errorMessage5 = "Element \x27ram:RoleCode\x27 may occur at maximum 1 times.";
            XFunc messageFunc5;
            if (ft.rgx != null)
            {
                messageFunc5 = ft.rgx;
            }
            else
            {
                messageFunc5 = new XFunc(ft.nps.yel);
                ft.rgx = messageFunc5;
            }
            compiledRule7.AddCheck(testOK5, errorID5, errorLevel5, errorMessage5, messageFunc5);
            CompiledRule compiledRule8 = compiledRule5;
            bool testOK6 = false;
            string errorID6 = "FX-OCCURS";
            string errorLevel6 = "fatal";
            string errorMessage6 = "Element \x27ram:Description\x27 may occur at maximum 1 times.";
            XFunc messageFunc6;
            if (ft.rgy != null)
            {
                messageFunc6 = ft.rgy;
            }
            else
            {
                messageFunc6 = new XFunc(ft.nps.yem);
                ft.rgy = messageFunc6;
            }
            compiledRule8.AddCheck(testOK6, errorID6, errorLevel6, errorMessage6, messageFunc6);
            CompiledRule compiledRule9 = compiledRule5;
            bool testOK7 = false;
            string errorID7 = "FX-OCCURS";
            string errorLevel7 = "fatal";
            // PostalTradeAddress is the second exactly-one child of SellerTradeParty. Its own
            // children get a separate rule with further occurrence checks in Pattern82_Part24.
            string errorMessage7 = "Element \x27ram:PostalTradeAddress\x27 must occur exactly 1 times.";
            XFunc messageFunc7;
            if (ft.rgz != null)
            {
                messageFunc7 = ft.rgz;
            }
            else
            {
                messageFunc7 = new XFunc(ft.nps.yen);
                ft.rgz = messageFunc7;
            }
            compiledRule9.AddCheck(testOK7, errorID7, errorLevel7, errorMessage7, messageFunc7);
            CompiledRule compiledRule10 = compiledRule5;
            bool testOK8 = false;
            string errorID8 = "FX-OCCURS";
            string errorLevel8 = "fatal";
            // This limit is on URIUniversalCommunication directly under SellerTradeParty. The
            // communication nodes under DefinedTradeContact get their own rules further down.
            string errorMessage8 = "Element \x27ram:URIUniversalCommunication\x27 may occur at maximum 1 times.";
            XFunc messageFunc8;
            if (ft.rha != null)
            {
                messageFunc8 = ft.rha;
            }
            else
            {
                messageFunc8 = new XFunc(ft.nps.yeo);
                ft.rha = messageFunc8;
            }
            compiledRule10.AddCheck(testOK8, errorID8, errorLevel8, errorMessage8, messageFunc8);
            CompiledRule compiledRule11 = compiledRule5;
            bool testOK9 = false;
            string errorID9 = "FX-OCCURS";
            string errorLevel9 = "fatal";
            // The variant text counts only SpecifiedTaxRegistration children whose
            // ram:ID/@schemeID is "VA", and the next check words the same limit for "FC".
            // Registrations with any other schemeID are matched by the last rule of
            // Pattern82_Part24. For example, one VA, one FC and one XY registration fall under
            // three different messages.
            string errorMessage9 = "Element variant \x27ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"VA\"]\x27 may occur at maximum 1 times.";
            XFunc messageFunc9;
            if (ft.rhc != null)
            {
                messageFunc9 = ft.rhc;
            }
            else
            {
                messageFunc9 = new XFunc(ft.nps.yep);
                ft.rhc = messageFunc9;
            }
            compiledRule11.AddCheck(testOK9, errorID9, errorLevel9, errorMessage9, messageFunc9);
            // There is no alias local here. The check goes straight onto compiledRule5, which
            // makes it the seventh and last check on the SellerTradeParty rule.
            bool testOK10 = false;
            string errorID10 = "FX-OCCURS";
            string errorLevel10 = "fatal";
            string errorMessage10 = "Element variant \x27ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"FC\"]\x27 may occur at maximum 1 times.";
            XFunc messageFunc10;
            if (ft.rhe != null)
            {
                messageFunc10 = ft.rhe;
            }
            else
            {
                messageFunc10 = new XFunc(ft.nps.yer);
                ft.rhe = messageFunc10;
            }
            compiledRule5.AddCheck(testOK10, errorID10, errorLevel10, errorMessage10, messageFunc10);
            CompiledPattern pattern4 = this.P82;
            // For e-mail the required child is URIID. The Fax and Telephone rules below require
            // CompleteNumber instead. In each case the other child gets a rule whose only check is
            // an FX-NOT-USED warning.
            string assert4 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication";
            XFunc xFunc5;
            if (ft.rhf != null)
            {
                xFunc5 = ft.rhf;
            }
            else
            {
                xFunc5 = new XFunc(ft.nps.yet);
                ft.rhf = xFunc5;
            }
            // This rule gets one fatal check. Whether a given document triggers it depends on the
            // XFunc from ft.nps.yet, not on the path string alone.
            CompiledRule compiledRule12 = pattern4.AddRule(assert4, xFunc5);
            bool testOK11 = false;
            string errorID11 = "FX-OCCURS";
            string errorLevel11 = "fatal";
            string errorMessage11 = "Element \x27ram:URIID\x27 must occur exactly 1 times.";
            XFunc messageFunc11;
            if (ft.rhg != null)
            {
                messageFunc11 = ft.rhg;
            }
            else
            {
                messageFunc11 = new XFunc(ft.nps.yeu);
                ft.rhg = messageFunc11;
            }
            compiledRule12.AddCheck(testOK11, errorID11, errorLevel11, errorMessage11, messageFunc11);
            CompiledPattern pattern5 = this.P82;
            // This is the e-mail counterpart of the tax representative's CompleteNumber rule at
            // the top of this method. It has the same warning ID, level and message text, but a
            // separate path, rule object and cache fields.
            string assert5 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber";
            XFunc xFunc6;
            if (ft.rhh != null)
            {
                xFunc6 = ft.rhh;
            }
            else
            {
                xFunc6 = new XFunc(ft.nps.yev);
                ft.rhh = xFunc6;
            }
            CompiledRule compiledRule13 = pattern5.AddRule(assert5, xFunc6);
            bool testOK12 = true;
            string errorID12 = "FX-NOT-USED";
            string errorLevel12 = "warning";
            string errorMessage12 = "Element \x27ram:CompleteNumber\x27 is marked as not used in the given context.";
            XFunc messageFunc12;
            if (ft.rhi != null)
            {
                messageFunc12 = ft.rhi;
            }
            else
            {
                messageFunc12 = new XFunc(ft.nps.yew);
                ft.rhi = messageFunc12;
            }
            compiledRule13.AddCheck(testOK12, errorID12, errorLevel12, errorMessage12, messageFunc12);
            CompiledPattern pattern6 = this.P82;
            // The rule path ends at the e-mail URIID element, and its only check is a warning
            // whose text names the @schemeID attribute on that element. The element itself gets no
            // occurrence check here; that check sits on the parent EmailURIUniversalCommunication
            // rule.
            string assert6 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID";
            XFunc xFunc7;
            if (ft.rhj != null)
            {
                xFunc7 = ft.rhj;
            }
            else
            {
                xFunc7 = new XFunc(ft.nps.yex);
                ft.rhj = xFunc7;
            }
            CompiledRule compiledRule14 = pattern6.AddRule(assert6, xFunc7);
            bool testOK13 = true;
            string errorID13 = "FX-NOT-USED";
            string errorLevel13 = "warning";
            // This message text is kept exactly as given. Like every other message in this file,
            // it is passed to AddCheck unchanged alongside its own message XFunc.
            string errorMessage13 = "Attribute @schemeID' marked as not used in the given context.";
            XFunc messageFunc13;
            if (ft.rhk != null)
            {
                messageFunc13 = ft.rhk;
            }
            else
            {
                messageFunc13 = new XFunc(ft.nps.yey);
                ft.rhk = messageFunc13;
            }
            compiledRule14.AddCheck(testOK13, errorID13, errorLevel13, errorMessage13, messageFunc13);
            CompiledPattern pattern7 = this.P82;
            // The fax node mirrors e-mail with the roles swapped: it has a fatal exactly-one check
            // for CompleteNumber, and its URIID child gets a not-used warning rule.
            string assert7 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication";
            XFunc xFunc8;
            if (ft.rhl != null)
            {
                xFunc8 = ft.rhl;
            }
            else
            {
                xFunc8 = new XFunc(ft.nps.yez);
                ft.rhl = xFunc8;
            }
            CompiledRule compiledRule15 = pattern7.AddRule(assert7, xFunc8);
            bool testOK14 = false;
            string errorID14 = "FX-OCCURS";
            string errorLevel14 = "fatal";
            string errorMessage14 = "Element \x27ram:CompleteNumber\x27 must occur exactly 1 times.";
            XFunc messageFunc14;
            if (ft.rhm != null)
            {
                messageFunc14 = ft.rhm;
            }
            else
            {
                messageFunc14 = new XFunc(ft.nps.yfa);
                ft.rhm = messageFunc14;
            }
            compiledRule15.AddCheck(testOK14, errorID14, errorLevel14, errorMessage14, messageFunc14);
            CompiledPattern pattern8 = this.P82;
            // URIID under fax gets the same warning text as URIID under telephone below. Both
            // differ from the e-mail URIID warning, which names the @schemeID attribute instead.
            string assert8 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication/ram:URIID";
            XFunc xFunc9;
            if (ft.rhn != null)
            {
                xFunc9 = ft.rhn;
            }
            else
            {
                xFunc9 = new XFunc(ft.nps.yfb);
                ft.rhn = xFunc9;
            }
            CompiledRule compiledRule16 = pattern8.AddRule(assert8, xFunc9);
            bool testOK15 = true;
            string errorID15 = "FX-NOT-USED";
            string errorLevel15 = "warning";
            string errorMessage15 = "Element \x27ram:URIID\x27 is marked as not used in the given context.";
            XFunc messageFunc15;
            if (ft.rho != null)
            {
                messageFunc15 = ft.rho;
            }
            else
            {
                messageFunc15 = new XFunc(ft.nps.yfc);
                ft.rho = messageFunc15;
            }
            compiledRule16.AddCheck(testOK15, errorID15, errorLevel15, errorMessage15, messageFunc15);
            CompiledPattern pattern9 = this.P82;
            // The telephone node repeats the fax structure: one fatal rule for its own
            // CompleteNumber count, then one warning rule for the URIID child.
            string assert9 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication";
            XFunc xFunc10;
            if (ft.rhp != null)
            {
                xFunc10 = ft.rhp;
            }
            else
            {
                xFunc10 = new XFunc(ft.nps.yfd);
                ft.rhp = xFunc10;
            }
            CompiledRule compiledRule17 = pattern9.AddRule(assert9, xFunc10);
            bool testOK16 = false;
            string errorID16 = "FX-OCCURS";
            string errorLevel16 = "fatal";
            string errorMessage16 = "Element \x27ram:CompleteNumber\x27 must occur exactly 1 times.";
            XFunc messageFunc16;
            if (ft.rhq != null)
            {
                messageFunc16 = ft.rhq;
            }
            else
            {
                messageFunc16 = new XFunc(ft.nps.yfe);
                ft.rhq = messageFunc16;
            }
            compiledRule17.AddCheck(testOK16, errorID16, errorLevel16, errorMessage16, messageFunc16);
            CompiledPattern pattern10 = this.P82;
            string assert10 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID";
            XFunc xFunc11;
            if (ft.rhr != null)
            {
                xFunc11 = ft.rhr;
            }
            else
            {
                xFunc11 = new XFunc(ft.nps.yff);
                ft.rhr = xFunc11;
            }
            // This is the last of the ten rules added by this method. Its check uses ft.rhs, and
            // Pattern82_Part24 continues from ft.rht onward.
            CompiledRule compiledRule18 = pattern10.AddRule(assert10, xFunc11);
            bool testOK17 = true;
            string errorID17 = "FX-NOT-USED";
            string errorLevel17 = "warning";
            string errorMessage17 = "Element \x27ram:URIID\x27 is marked as not used in the given context.";
            XFunc messageFunc17;
            if (ft.rhs != null)
            {
                messageFunc17 = ft.rhs;
            }
            else
            {
                messageFunc17 = new XFunc(ft.nps.yfg);
                ft.rhs = messageFunc17;
            }
            compiledRule18.AddCheck(testOK17, errorID17, errorLevel17, errorMessage17, messageFunc17);
        }
        /// <summary>
        /// Adds ten more rules to P82. They cover the GlobalID and ID of SellerTradeParty, its
        /// PostalTradeAddress with CountryID and PostcodeCode, the ID of SpecifiedLegalOrganization
        /// and the same three address rules under it, and the tax registrations whose schemeID is
        /// neither VA nor FC.
        /// </summary>
        private void Pattern82_Part24()
        {
            CompiledPattern pattern = this.P82;
            // GlobalID gets the same shape as the tax representative's URIID rule: a let, here
            // named codeValue11, followed by a fatal FX-ATTR-REQUIRED check and a fatal FX-CODE
            // check, each with its own message XFunc.
            string assert = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:GlobalID";
            XFunc xFunc;
            if (ft.rht != null)
            {
                xFunc = ft.rht;
            }
            else
            {
                xFunc = new XFunc(ft.nps.yfh);
                ft.rht = xFunc;
            }
            CompiledRule compiledRule = pattern.AddRule(assert, xFunc);
            // compiledRule2 and compiledRule3 are aliases of compiledRule. The let and both checks
            // end up on the GlobalID rule, with the let first.
            CompiledRule compiledRule2 = compiledRule;
            string name = "codeValue11";
            XFunc xFunc2;
            if (ft.rhu != null)
            {
                xFunc2 = ft.rhu;
            }
            else
            {
                xFunc2 = new XFunc(ft.nps.yfi);
                ft.rhu = xFunc2;
            }
            compiledRule2.AddLet(name, xFunc2);
            CompiledRule compiledRule3 = compiledRule;
            bool testOK = false;
            string errorID = "FX-ATTR-REQUIRED";
            string errorLevel = "fatal";
            string errorMessage = "Attribute \x27@schemeID\x27 is required in this context.";
            XFunc messageFunc;
            if (ft.rhv != null)
            {
                messageFunc = ft.rhv;
            }
            else
            {
                messageFunc = new XFunc(ft.nps.yfj);
                ft.rhv = messageFunc;
            }
            compiledRule3.AddCheck(testOK, errorID, errorLevel, errorMessage, messageFunc);
            // This is the second check on the GlobalID rule. It goes through the original
            // compiledRule local, which is the same object the alias above used.
            bool testOK2 = false;
            string errorID2 = "FX-CODE";
            string errorLevel2 = "fatal";
            string errorMessage2 = "Value of \x27@schemeID\x27 is not allowed.";
            XFunc messageFunc2;
            if (ft.rhy != null)
            {
                messageFunc2 = ft.rhy;
            }
            else
            {
                messageFunc2 = new XFunc(ft.nps.yfk);
                ft.rhy = messageFunc2;
            }
            compiledRule.AddCheck(testOK2, errorID2, errorLevel2, errorMessage2, messageFunc2);
            CompiledPattern pattern2 = this.P82;
            // Unlike GlobalID, the plain ID element gets no let and no fatal checks, only one
            // not-used warning about its @schemeID attribute.
            string assert2 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:ID";
            XFunc xFunc3;
            if (ft.rhz != null)
            {
                xFunc3 = ft.rhz;
            }
            else
            {
                xFunc3 = new XFunc(ft.nps.yfn);
                ft.rhz = xFunc3;
            }
            CompiledRule compiledRule4 = pattern2.AddRule(assert2, xFunc3);
            bool testOK3 = true;
            string errorID3 = "FX-NOT-USED";
            string errorLevel3 = "warning";
            string errorMessage3 = "Attribute @schemeID' marked as not used in the given context.";
            XFunc messageFunc3;
            if (ft.ria != null)
            {
                messageFunc3 = ft.ria;
            }
            else
            {
                messageFunc3 = new XFunc(ft.nps.yfo);
                ft.ria = messageFunc3;
            }
            compiledRule4.AddCheck(testOK3, errorID3, errorLevel3, errorMessage3, messageFunc3);
            CompiledPattern pattern3 = this.P82;
            // The seller's postal address rule checks two child counts: CountryID exactly once and
            // CountrySubDivisionName at most once. The same pair is repeated for the postal
            // address under SpecifiedLegalOrganization further down, on a separate rule with
            // separate cache fields.
            string assert3 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress";
            XFunc xFunc4;
            if (ft.rib != null)
            {
                xFunc4 = ft.rib;
            }
            else
            {
                xFunc4 = new XFunc(ft.nps.yfp);
                ft.rib = xFunc4;
            }
            CompiledRule compiledRule5 = pattern3.AddRule(assert3, xFunc4);
            CompiledRule compiledRule6 = compiledRule5;
            bool testOK4 = false;
            string errorID4 = "FX-OCCURS";
            string errorLevel4 = "fatal";
            string errorMessage4 = "Element \x27ram:CountryID\x27 must occur exactly 1 times.";
            XFunc messageFunc4;
            if (ft.ric != null)
            {
                messageFunc4 = ft.ric;
            }
            else
            {
                messageFunc4 = new XFunc(ft.nps.yfq);
                ft.ric = messageFunc4;
            }
            compiledRule6.AddCheck(testOK4, errorID4, errorLevel4, errorMessage4, messageFunc4);
            // The check is added through compiledRule5 rather than the compiledRule6 alias. Both
            // point to the one PostalTradeAddress rule, so it ends with two checks in this order.
            bool testOK5 = false;
            string errorID5 = "FX-OCCURS";
            string errorLevel5 = "fatal";
            string errorMessage5 = "Element \x27ram:CountrySubDivisionName\x27 may occur at maximum 1 times.";
            XFunc messageFunc5;
            if (ft.rie != null)
            {
                messageFunc5 = ft.rie;
            }
            else
            {
                messageFunc5 = new XFunc(ft.nps.yfr);
                ft.rie = messageFunc5;
            }
            compiledRule5.AddCheck(testOK5, errorID5, errorLevel5, errorMessage5, messageFunc5);
            CompiledPattern pattern4 = this.P82;
            // CountryID gets a let named codeValue10 and then a fatal FX-CODE check about its
            // value. The legal organization's CountryID rule below binds the same let name, but on
            // its own rule object and with a different XFunc (ft.riw instead of ft.rig).
            string assert4 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress/ram:CountryID";
            XFunc xFunc5;
            if (ft.rif != null)
            {
                xFunc5 = ft.rif;
            }
            else
            {
                xFunc5 = new XFunc(ft.nps.yfs);
                ft.rif = xFunc5;
            }
            CompiledRule compiledRule7 = pattern4.AddRule(assert4, xFunc5);
            // compiledRule8 is an alias of compiledRule7, so the let and the following check share
            // one rule.
            CompiledRule compiledRule8 = compiledRule7;
            string name2 = "codeValue10";
            XFunc xFunc6;
            if (ft.rig != null)
            {
                xFunc6 = ft.rig;
            }
            else
            {
                xFunc6 = new XFunc(ft.nps.yft);
                ft.rig = xFunc6;
            }
            compiledRule8.AddLet(name2, xFunc6);
            bool testOK6 = false;
            string errorID6 = "FX-CODE";
            string errorLevel6 = "fatal";
            string errorMessage6 = "Value of \x27ram:CountryID\x27 is not allowed.";
            XFunc messageFunc6;
            if (ft.rij != null)
            {
                messageFunc6 = ft.rij;
            }
            else
            {
                messageFunc6 = new XFunc(ft.nps.yfu);
                ft.rij = messageFunc6;
            }
            compiledRule7.AddCheck(testOK6, errorID6, errorLevel6, errorMessage6, messageFunc6);
            CompiledPattern pattern5 = this.P82;
            // PostcodeCode is not required by any rule here. It only gets two not-used warnings,
            // one for @listID and one for @listVersionID, both attached to the same rule through
            // compiledRule10 and compiledRule9.
            string assert5 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress/ram:PostcodeCode";
            XFunc xFunc7;
            if (ft.rik != null)
            {
                xFunc7 = ft.rik;
            }
            else
            {
                xFunc7 = new XFunc(ft.nps.yfx);
                ft.rik = xFunc7;
            }
            CompiledRule compiledRule9 = pattern5.AddRule(assert5, xFunc7);
            CompiledRule compiledRule10 = compiledRule9;
            bool testOK7 = true;
            string errorID7 = "FX-NOT-USED";
            string errorLevel7 = "warning";
            string errorMessage7 = "Attribute @listID' marked as not used in the given context.";
            XFunc messageFunc7;
            if (ft.ril != null)
            {
                messageFunc7 = ft.ril;
            }
            else
            {
                messageFunc7 = new XFunc(ft.nps.yfy);
                ft.ril = messageFunc7;
            }
            compiledRule10.AddCheck(testOK7, errorID7, errorLevel7, errorMessage7, messageFunc7);
            // This is the second warning on the PostcodeCode rule. The two warnings differ only in
            // the attribute named and in their message XFuncs.
            bool testOK8 = true;
            string errorID8 = "FX-NOT-USED";
            string errorLevel8 = "warning";
            string errorMessage8 = "Attribute @listVersionID' marked as not used in the given context.";
            XFunc messageFunc8;
            if (ft.rim != null)
            {
                messageFunc8 = ft.rim;
            }
            else
            {
                messageFunc8 = new XFunc(ft.nps.yfz);
                ft.rim = messageFunc8;
            }
            compiledRule9.AddCheck(testOK8, errorID8, errorLevel8, errorMessage8, messageFunc8);
            CompiledPattern pattern6 = this.P82;
            // The legal organization's ID gets a let named codeValue12 and a fatal FX-CODE check.
            // Unlike the GlobalID rule, it has no FX-ATTR-REQUIRED check before the code check.
            string assert6 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedLegalOrganization/ram:ID";
            XFunc xFunc8;
            if (ft.rin != null)
            {
                xFunc8 = ft.rin;
            }
            else
            {
                xFunc8 = new XFunc(ft.nps.yga);
                ft.rin = xFunc8;
            }
            CompiledRule compiledRule11 = pattern6.AddRule(assert6, xFunc8);
            CompiledRule compiledRule12 = compiledRule11;
            string name3 = "codeValue12";
            XFunc xFunc9;
            if (ft.rio != null)
            {
                xFunc9 = ft.rio;
            }
            else
            {
                xFunc9 = new XFunc(ft.nps.ygb);
                ft.rio = xFunc9;
            }
            compiledRule12.AddLet(name3, xFunc9);
            bool testOK9 = false;
            string errorID9 = "FX-CODE";
            string errorLevel9 = "fatal";
            string errorMessage9 = "Value of \x27@schemeID\x27 is not allowed.";
            XFunc messageFunc9;
            if (ft.rir != null)
            {
                messageFunc9 = ft.rir;
            }
            else
            {
                messageFunc9 = new XFunc(ft.nps.ygc);
                ft.rir = messageFunc9;
            }
            compiledRule11.AddCheck(testOK9, errorID9, errorLevel9, errorMessage9, messageFunc9);
            CompiledPattern pattern7 = this.P82;
            // This address rule under SpecifiedLegalOrganization repeats the seller
            // PostalTradeAddress checks one for one: CountryID exactly once and
            // CountrySubDivisionName at most once. It uses its own cache fields, ft.ris, ft.rit
            // and ft.riu.
            string assert7 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress";
            XFunc xFunc10;
            if (ft.ris != null)
            {
                xFunc10 = ft.ris;
            }
            else
            {
                xFunc10 = new XFunc(ft.nps.ygf);
                ft.ris = xFunc10;
            }
            CompiledRule compiledRule13 = pattern7.AddRule(assert7, xFunc10);
            CompiledRule compiledRule14 = compiledRule13;
            bool testOK10 = false;
            string errorID10 = "FX-OCCURS";
            string errorLevel10 = "fatal";
            string errorMessage10 = "Element \x27ram:CountryID\x27 must occur exactly 1 times.";
            XFunc messageFunc10;
            if (ft.rit != null)
            {
                messageFunc10 = ft.rit;
            }
            else
            {
                messageFunc10 = new XFunc(ft.nps.ygg);
                ft.rit = messageFunc10;
            }
            compiledRule14.AddCheck(testOK10, errorID10, errorLevel10, errorMessage10, messageFunc10);
            bool testOK11 = false;
            string errorID11 = "FX-OCCURS";
            string errorLevel11 = "fatal";
            string errorMessage11 = "Element \x27ram:CountrySubDivisionName\x27 may occur at maximum 1 times.";
            XFunc messageFunc11;
            if (ft.riu != null)
            {
                messageFunc11 = ft.riu;
            }
            else
            {
                messageFunc11 = new XFunc(ft.nps.ygh);
                ft.riu = messageFunc11;
            }
            compiledRule13.AddCheck(testOK11, errorID11, errorLevel11, errorMessage11, messageFunc11);
            CompiledPattern pattern8 = this.P82;
            // This is the second codeValue10 let in this method. Each binding belongs to a
            // different CompiledRule, so the seller and legal organization country rules each
            // carry their own copy.
            string assert8 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:CountryID";
            XFunc xFunc11;
            if (ft.riv != null)
            {
                xFunc11 = ft.riv;
            }
            else
            {
                xFunc11 = new XFunc(ft.nps.ygi);
                ft.riv = xFunc11;
            }
            CompiledRule compiledRule15 = pattern8.AddRule(assert8, xFunc11);
            CompiledRule compiledRule16 = compiledRule15;
            string name4 = "codeValue10";
            XFunc xFunc12;
            if (ft.riw != null)
            {
                xFunc12 = ft.riw;
            }
            else
            {
                xFunc12 = new XFunc(ft.nps.ygj);
                ft.riw = xFunc12;
            }
            compiledRule16.AddLet(name4, xFunc12);
            bool testOK12 = false;
            string errorID12 = "FX-CODE";
            string errorLevel12 = "fatal";
            string errorMessage12 = "Value of \x27ram:CountryID\x27 is not allowed.";
            XFunc messageFunc12;
            if (ft.riz != null)
            {
                messageFunc12 = ft.riz;
            }
            else
            {
                messageFunc12 = new XFunc(ft.nps.ygk);
                ft.riz = messageFunc12;
            }
            compiledRule15.AddCheck(testOK12, errorID12, errorLevel12, errorMessage12, messageFunc12);
            CompiledPattern pattern9 = this.P82;
            // The legal organization's PostcodeCode mirrors the seller's: two not-used warnings,
            // for @listID and @listVersionID, and no occurrence or code checks.
            string assert9 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:PostcodeCode";
            XFunc xFunc13;
            if (ft.rja != null)
            {
                xFunc13 = ft.rja;
            }
            else
            {
                xFunc13 = new XFunc(ft.nps.ygn);
                ft.rja = xFunc13;
            }
            CompiledRule compiledRule17 = pattern9.AddRule(assert9, xFunc13);
            CompiledRule compiledRule18 = compiledRule17;
            bool testOK13 = true;
            string errorID13 = "FX-NOT-USED";
            string errorLevel13 = "warning";
            string errorMessage13 = "Attribute @listID' marked as not used in the given context.";
            XFunc messageFunc13;
            if (ft.rjb != null)
            {
                messageFunc13 = ft.rjb;
            }
            else
            {
                messageFunc13 = new XFunc(ft.nps.ygo);
                ft.rjb = messageFunc13;
            }
            compiledRule18.AddCheck(testOK13, errorID13, errorLevel13, errorMessage13, messageFunc13);
            bool testOK14 = true;
            string errorID14 = "FX-NOT-USED";
            string errorLevel14 = "warning";
            string errorMessage14 = "Attribute @listVersionID' marked as not used in the given context.";
            XFunc messageFunc14;
            if (ft.rjc != null)
            {
                messageFunc14 = ft.rjc;
            }
            else
            {
                messageFunc14 = new XFunc(ft.nps.ygp);
                ft.rjc = messageFunc14;
            }
            compiledRule17.AddCheck(testOK14, errorID14, errorLevel14, errorMessage14, messageFunc14);
            CompiledPattern pattern10 = this.P82;
            // The predicate keeps registrations where no ID child has schemeID VA and none has FC.
            // schemeID="XY" passes both not() tests, so it matches. schemeID="FC" makes the second
            // test false, so it is excluded. An ID without schemeID, or no ID at all, matches,
            // because the comparisons on an empty node-set are false. If one registration has two
            // ID children, one VA and one XY, it is excluded. The extra spaces are insignificant
            // in XPath.
            string assert10 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ not(ram:ID/@schemeID=\"VA\") and  not(ram:ID/@schemeID=\"FC\")]";
            XFunc xFunc14;
            if (ft.rje != null)
            {
                xFunc14 = ft.rje;
            }
            else
            {
                xFunc14 = new XFunc(ft.nps.ygq);
                ft.rje = xFunc14;
            }
            // This rule completes the split of SpecifiedTaxRegistration into three groups: VA and
            // FC are limited by the SellerTradeParty checks in Pattern82_Part23, and every other
            // registration is matched here.
            CompiledRule compiledRule19 = pattern10.AddRule(assert10, xFunc14);
            bool testOK15 = true;
            string errorID15 = "FX-NOT-USED";
            string errorLevel15 = "warning";
            // The message repeats the rule's predicate, so the warning text names which group of
            // registrations matched. The spacing inside the quoted predicate does not need to
            // match the path string above.
            string errorMessage15 = "Element variant \x27ram:SpecifiedTaxRegistration[ not(ram:ID/@schemeID=\"VA\") and not(ram:ID/@schemeID=\"FC\")]\x27 is marked as not used in the given context.";
            XFunc messageFunc15;
            if (ft.rjf != null)
            {
                messageFunc15 = ft.rjf;
            }
            else
            {
                messageFunc15 = new XFunc(ft.nps.ygs);
                ft.rjf = messageFunc15;
            }
            // This is the final check of this method. Its message XFunc is cached in ft.rjf, the
            // last cache field this file touches.
            compiledRule19.AddCheck(testOK15, errorID15, errorLevel15, errorMessage15, messageFunc15);
        }
    }
}
