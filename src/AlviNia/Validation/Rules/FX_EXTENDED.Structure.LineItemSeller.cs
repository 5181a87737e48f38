/*
 * Registers the validation rules for the seller party and the net price of invoice line items into
 * pattern P82, spread over two methods that add ten rules each. Each rule pairs an XPath-style
 * context string with a context function. It then takes at most one named let value and one or two
 * checks, and each check carries an isReport flag, an identifier, a role, a message and a test
 * function. Every function object comes from ft.nps and is stored lazily in its own field of ft,
 * so the first call builds it and later calls reuse the stored instance. In this file every
 * FX-NOT-USED warning passes isReport true, and every fatal occurrence, attribute or code check
 * passes false.
 */
namespace AlviNia.Validation.Rules
{
    using AlviNia.Validation;

    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        /// <summary>
        /// Adds the first ten rules: the contact telephone URIID, the global ID, the party ID, the
        /// postal address with its country and postcode, the legal organization ID and address, and
        /// three tax-registration variants. Every block runs in the same order: get or build the
        /// context function, call AddRule, optionally call AddLet, then call AddCheck once or twice
        /// on the returned rule.
        /// </summary>
        private void Pattern82_Part68()
        {
            // Both methods take P82 each time and call AddRule on it, so the rules in this file
            // all join one pattern in the order the blocks run.
            CompiledPattern pattern1 = this.P82;
            // Matches only the URIID under a telephone communication of the seller's defined
            // contact. The seller's own URIUniversalCommunication/URIID has a separate rule, with
            // a let and fatal checks, in the second method.
            string context1 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID";
            
            AlviNia.Validation.XFunc contextFunc1;
            // The field is checked for null before anything is built. When ft.tlx already holds a
            // function from an earlier call, it is reused. Otherwise a new XFunc is built from
            // ft.nps.aaim and stored, so every later call shares that one instance. The same
            // check-then-store step repeats for every function below, and in this file each slot
            // has its own field and its own source method.
            if ((ft.tlx != null))
            {
                contextFunc1 = ft.tlx;
            }
            else
            {
                contextFunc1 = new AlviNia.Validation.XFunc(ft.nps.aaim);
                ft.tlx = contextFunc1;
            }
            // AddRule returns the rule object that the checks and lets below must be attached to.
            // rule1 is the only handle kept for it.
            CompiledRule rule1 = pattern1.AddRule(context1, contextFunc1);
            // This value is true here, as for every not-used warning in this file. The fatal
            // requirement checks pass false instead.
            bool isReport1 = true;
            string checkId1 = "FX-NOT-USED";
            string role1 = "warning";
            string message1 = "Element \'ram:URIID\' is marked as not used in the given context.";
            
            AlviNia.Validation.XFunc test1;
            if ((ft.tly != null))
            {
                test1 = ft.tly;
            }
            else
            {
                test1 = new AlviNia.Validation.XFunc(ft.nps.aain);
                ft.tly = test1;
            }
            // This rule gets a single check. The five arguments go in the order flag, identifier,
            // role, message, test.
            rule1.AddCheck(isReport1, checkId1, role1, message1, test1);
            CompiledPattern pattern2 = this.P82;
            // The global ID of the item seller is the first rule in this method that carries a let
            // and two checks.
            string context2 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty/ram:GlobalID";
            
            AlviNia.Validation.XFunc contextFunc2;
            if ((ft.tlz != null))
            {
                contextFunc2 = ft.tlz;
            }
            else
            {
                contextFunc2 = new AlviNia.Validation.XFunc(ft.nps.aaio);
                ft.tlz = contextFunc2;
            }
            CompiledRule rule2 = pattern2.AddRule(context2, contextFunc2);
            // letTarget2 is the same object as rule2, so the let lands on the rule that was just
            // created, not on a new one.
            CompiledRule letTarget2 = rule2;
            // The let is registered under this exact name before either check is added. In this
            // file each rule that carries a let follows it with an FX-CODE check on the same rule.
            string letName2 = "codeValue11";
            
            AlviNia.Validation.XFunc letValue2;
            if ((ft.tma != null))
            {
                letValue2 = ft.tma;
            }
            else
            {
                letValue2 = new AlviNia.Validation.XFunc(ft.nps.aaip);
                ft.tma = letValue2;
            }
            // AddLet is called before any AddCheck on rule2, and the same let-then-check order is
            // kept for every rule with a let in both methods.
            letTarget2.AddLet(letName2, letValue2);
            // checkTarget2 also refers to rule2. The attribute-required check added through it and
            // the code check added through rule2 therefore end up on one rule.
            CompiledRule checkTarget2 = rule2;
            bool isReport2a = false;
            string checkId2a = "FX-ATTR-REQUIRED";
            string role2a = "fatal";
            string message2a = "Attribute \'@schemeID\' is required in this context.";
            
            AlviNia.Validation.XFunc test2a;
            if ((ft.tmb != null))
            {
                test2a = ft.tmb;
            }
            else
            {
                test2a = new AlviNia.Validation.XFunc(ft.nps.aaiq);
                ft.tmb = test2a;
            }
            // The first check on the global ID is fatal and guards the presence of @schemeID, per
            // its message.
            checkTarget2.AddCheck(isReport2a, checkId2a, role2a, message2a, test2a);
            bool isReport2b = false;
            string checkId2b = "FX-CODE";
            string role2b = "fatal";
            string message2b = "Value of \'@schemeID\' is not allowed.";
            
            AlviNia.Validation.XFunc test2b;
            if ((ft.tme != null))
            {
                test2b = ft.tme;
            }
            else
            {
                test2b = new AlviNia.Validation.XFunc(ft.nps.aair);
                ft.tme = test2b;
            }
            // The second fatal check on the same rule concerns the value of @schemeID, per its
            // message. It is the FX-CODE check that follows the codeValue11 let.
            rule2.AddCheck(isReport2b, checkId2b, role2b, message2b, test2b);
            CompiledPattern pattern3 = this.P82;
            // The rule for the item seller's ID carries only a not-used warning. Its message names
            // @schemeID even though the context selects the ID element itself.
            string context3 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty/ram:ID";
            
            AlviNia.Validation.XFunc contextFunc3;
            if ((ft.tmf != null))
            {
                contextFunc3 = ft.tmf;
            }
            else
            {
                contextFunc3 = new AlviNia.Validation.XFunc(ft.nps.aaiu);
                ft.tmf = contextFunc3;
            }
            CompiledRule rule3 = pattern3.AddRule(context3, contextFunc3);
            bool isReport3 = true;
            string checkId3 = "FX-NOT-USED";
            string role3 = "warning";
            string message3 = "Attribute @schemeID\' marked as not used in the given context.";
            
            AlviNia.Validation.XFunc test3;
            if ((ft.tmg != null))
            {
                test3 = ft.tmg;
            }
            else
            {
                test3 = new AlviNia.Validation.XFunc(ft.nps.aaiv);
                ft.tmg = test3;
            }
            rule3.AddCheck(isReport3, checkId3, role3, message3, test3);
            CompiledPattern pattern4 = this.P82;
            // The seller's own postal address gets two fatal occurrence checks on one rule. Per
            // their messages, an address with no CountryID or with two of them fails the first
            // check, and an address with two CountrySubDivisionName elements fails the second.
            string context4 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty/ram:PostalTradeAddress";
            
            AlviNia.Validation.XFunc contextFunc4;
            if ((ft.tmh != null))
            {
                contextFunc4 = ft.tmh;
            }
            else
            {
                contextFunc4 = new AlviNia.Validation.XFunc(ft.nps.aaiw);
                ft.tmh = contextFunc4;
            }
            CompiledRule rule4 = pattern4.AddRule(context4, contextFunc4);
            // checkTarget4 aliases rule4, so both occurrence checks below attach to the same
            // PostalTradeAddress rule.
            CompiledRule checkTarget4 = rule4;
            bool isReport4a = false;
            string checkId4a = "FX-OCCURS";
            string role4a = "fatal";
            string message4a = "Element \'ram:CountryID\' must occur exactly 1 times.";
            
            AlviNia.Validation.XFunc test4a;
            if ((ft.tmi != null))
            {
                test4a = ft.tmi;
            }
            else
            {
                test4a = new AlviNia.Validation.XFunc(ft.nps.aaix);
                ft.tmi = test4a;
            }
            checkTarget4.AddCheck(isReport4a, checkId4a, role4a, message4a, test4a);
            bool isReport4b = false;
            string checkId4b = "FX-OCCURS";
            string role4b = "fatal";
            string message4b = "Element \'ram:CountrySubDivisionName\' may occur at maximum 1 times.";
            
            AlviNia.Validation.XFunc test4b;
            if ((ft.tmj != null))
            {
                test4b = ft.tmj;
            }
            else
            {
                test4b = new AlviNia.Validation.XFunc(ft.nps.aaiy);
                ft.tmj = test4b;
            }
            rule4.AddCheck(isReport4b, checkId4b, role4b, message4b, test4b);
            CompiledPattern pattern5 = this.P82;
            // The rule for CountryID under the seller's postal address follows the let-then-code
            // pattern, using the let name codeValue10 and a fatal FX-CODE check on the country
            // value.
            string context5 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty/ram:PostalTradeAddress/ram:CountryID";
            
            AlviNia.Validation.XFunc contextFunc5;
            if ((ft.tmk != null))
            {
                contextFunc5 = ft.tmk;
            }
            else
            {
                contextFunc5 = new AlviNia.Validation.XFunc(ft.nps.aaiz);
                ft.tmk = contextFunc5;
            }
            CompiledRule rule5 = pattern5.AddRule(context5, contextFunc5);
            CompiledRule letTarget5 = rule5;
            string letName5 = "codeValue10";
            
            AlviNia.Validation.XFunc letValue5;
            if ((ft.tml != null))
            {
                letValue5 = ft.tml;
            }
            else
            {
                letValue5 = new AlviNia.Validation.XFunc(ft.nps.aaja);
                ft.tml = letValue5;
            }
            // Here the let goes onto rule5 before its single check is added, the same order as in
            // every other rule with a let.
            letTarget5.AddLet(letName5, letValue5);
            bool isReport5 = false;
            string checkId5 = "FX-CODE";
            string role5 = "fatal";
            string message5 = "Value of \'ram:CountryID\' is not allowed.";
            
            AlviNia.Validation.XFunc test5;
            if ((ft.tmo != null))
            {
                test5 = ft.tmo;
            }
            else
            {
                test5 = new AlviNia.Validation.XFunc(ft.nps.aajb);
                ft.tmo = test5;
            }
            rule5.AddCheck(isReport5, checkId5, role5, message5, test5);
            CompiledPattern pattern6 = this.P82;
            // The PostcodeCode rule carries two not-used warnings, one for @listID and one for
            // @listVersionID. checkTarget6 and rule6 are the same rule.
            string context6 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty/ram:PostalTradeAddress/ram:PostcodeCode";
            
            AlviNia.Validation.XFunc contextFunc6;
            if ((ft.tmq != null))
            {
                contextFunc6 = ft.tmq;
            }
            else
            {
                contextFunc6 = new AlviNia.Validation.XFunc(ft.nps.aaje);
                ft.tmq = contextFunc6;
            }
            CompiledRule rule6 = pattern6.AddRule(context6, contextFunc6);
            CompiledRule checkTarget6 = rule6;
            bool isReport6a = true;
            string checkId6a = "FX-NOT-USED";
            string role6a = "warning";
            string message6a = "Attribute @listID\' marked as not used in the given context.";
            
            AlviNia.Validation.XFunc test6a;
            if ((ft.tms != null))
            {
                test6a = ft.tms;
            }
            else
            {
                test6a = new AlviNia.Validation.XFunc(ft.nps.aajf);
                ft.tms = test6a;
            }
            // Both checks on the postcode are warnings with isReport true. They differ only in the
            // attribute named by their messages and in their test functions.
            checkTarget6.AddCheck(isReport6a, checkId6a, role6a, message6a, test6a);
            bool isReport6b = true;
            string checkId6b = "FX-NOT-USED";
            string role6b = "warning";
            string message6b = "Attribute @listVersionID\' marked as not used in the given context.";
            
            AlviNia.Validation.XFunc test6b;
            if ((ft.tmt != null))
            {
                test6b = ft.tmt;
            }
            else
            {
                test6b = new AlviNia.Validation.XFunc(ft.nps.aajg);
                ft.tmt = test6b;
            }
            rule6.AddCheck(isReport6b, checkId6b, role6b, message6b, test6b);
            CompiledPattern pattern7 = this.P82;
            // The ID of the seller's legal organization uses the let name codeValue12 and a single
            // fatal FX-CODE check on @schemeID. Unlike the global ID rule, it has no
            // attribute-required check.
            string context7 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty/ram:SpecifiedLegalOrganization/ram:ID";
            
            AlviNia.Validation.XFunc contextFunc7;
            if ((ft.tmu != null))
            {
                contextFunc7 = ft.tmu;
            }
            else
            {
                contextFunc7 = new AlviNia.Validation.XFunc(ft.nps.aajh);
                ft.tmu = contextFunc7;
            }
            CompiledRule rule7 = pattern7.AddRule(context7, contextFunc7);
            CompiledRule letTarget7 = rule7;
            string letName7 = "codeValue12";
            
            AlviNia.Validation.XFunc letValue7;
            if ((ft.tmv != null))
            {
                letValue7 = ft.tmv;
            }
            else
            {
                letValue7 = new AlviNia.Validation.XFunc(ft.nps.aaji);
                ft.tmv = letValue7;
            }
            letTarget7.AddLet(letName7, letValue7);
            bool isReport7 = false;
            string checkId7 = "FX-CODE";
            string role7 = "fatal";
            string message7 = "Value of \'@schemeID\' is not allowed.";
            
            AlviNia.Validation.XFunc test7;
            if ((ft.tmy != null))
            {
                test7 = ft.tmy;
            }
            else
            {
                test7 = new AlviNia.Validation.XFunc(ft.nps.aajj);
                ft.tmy = test7;
            }
            rule7.AddCheck(isReport7, checkId7, role7, message7, test7);
            CompiledPattern pattern8 = this.P82;
            // The postal address under SpecifiedLegalOrganization is only warned about as not
            // used. The seller's direct PostalTradeAddress at context4 gets fatal occurrence
            // checks instead.
            string context8 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress";
            
            AlviNia.Validation.XFunc contextFunc8;
            if ((ft.tmz != null))
            {
                contextFunc8 = ft.tmz;
            }
            else
            {
                contextFunc8 = new AlviNia.Validation.XFunc(ft.nps.aajm);
                ft.tmz = contextFunc8;
            }
            CompiledRule rule8 = pattern8.AddRule(context8, contextFunc8);
            bool isReport8 = true;
            string checkId8 = "FX-NOT-USED";
            string role8 = "warning";
            string message8 = "Element \'ram:PostalTradeAddress\' is marked as not used in the given context.";
            
            AlviNia.Validation.XFunc test8;
            if ((ft.tna != null))
            {
                test8 = ft.tna;
            }
            else
            {
                test8 = new AlviNia.Validation.XFunc(ft.nps.aajn);
                ft.tna = test8;
            }
            rule8.AddCheck(isReport8, checkId8, role8, message8, test8);
            CompiledPattern pattern9 = this.P82;
            // Together with the FC rule below and the VA rule in the second method, this predicate
            // splits the seller's tax registrations by the schemeID of their IDs. A registration
            // whose ID has schemeID="VA" fails not(...="VA") and is skipped here. A registration
            // with no ID at all satisfies both not(...) tests and is matched only by this rule.
            string context9 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty/ram:SpecifiedTaxRegistration[ not(ram:ID/@schemeID=\"VA\") and  not(ram:ID/@schemeID=\"FC\")]";
            
            AlviNia.Validation.XFunc contextFunc9;
            if ((ft.tnc != null))
            {
                contextFunc9 = ft.tnc;
            }
            else
            {
                contextFunc9 = new AlviNia.Validation.XFunc(ft.nps.aajo);
                ft.tnc = contextFunc9;
            }
            CompiledRule rule9 = pattern9.AddRule(context9, contextFunc9);
            bool isReport9 = true;
            string checkId9 = "FX-NOT-USED";
            string role9 = "warning";
            // The message repeats the predicate of context9, so if that predicate ever changes,
            // this text has to be changed with it.
            string message9 = "Element variant \'ram:SpecifiedTaxRegistration[ not(ram:ID/@schemeID=\"VA\") and not(ram:ID/@schemeID=\"FC\")]\' is marked as not used in the given context.";
            
            AlviNia.Validation.XFunc test9;
            if ((ft.tnd != null))
            {
                test9 = ft.tnd;
            }
            else
            {
                test9 = new AlviNia.Validation.XFunc(ft.nps.aajq);
                ft.tnd = test9;
            }
            rule9.AddCheck(isReport9, checkId9, role9, message9, test9);
            CompiledPattern pattern10 = this.P82;
            // The XPath comparison ram:ID/@schemeID="FC" is true if any ID child has that
            // schemeID. A registration holding one ID with "FC" and another with "VA" therefore
            // matches both this rule and the VA rule in the second method.
            string context10 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"FC\"]";
            
            AlviNia.Validation.XFunc contextFunc10;
            if ((ft.tnf != null))
            {
                contextFunc10 = ft.tnf;
            }
            else
            {
                contextFunc10 = new AlviNia.Validation.XFunc(ft.nps.aajr);
                ft.tnf = contextFunc10;
            }
            CompiledRule rule10 = pattern10.AddRule(context10, contextFunc10);
            // A fatal occurrence check is the only check on the FC registration. Per its message,
            // that registration must hold exactly one ram:ID.
            bool isReport10 = false;
            string checkId10 = "FX-OCCURS";
            string role10 = "fatal";
            string message10 = "Element \'ram:ID\' must occur exactly 1 times.";
            
            AlviNia.Validation.XFunc test10;
            if ((ft.tng != null))
            {
                test10 = ft.tng;
            }
            else
            {
                test10 = new AlviNia.Validation.XFunc(ft.nps.aajt);
                ft.tng = test10;
            }
            rule10.AddCheck(isReport10, checkId10, role10, message10, test10);
        }

        /// <summary>
        /// Adds the remaining ten rules. These cover the ID children of the FC and VA
        /// registrations, the VA registration itself, the seller's URI communication and its two
        /// children, and four rules on the line's net price. It reads and fills its own set of
        /// cache fields on ft, none of which overlaps with the first method.
        /// </summary>
        private void Pattern82_Part69()
        {
            CompiledPattern pattern11 = this.P82;
            // The predicate filters the parent registration, not the ID. If an FC registration
            // also holds a second ID without a schemeID, that second ID is still selected here and
            // its attribute-required check applies to it.
            string context11 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"FC\"]/ram:ID";
            
            AlviNia.Validation.XFunc contextFunc11;
            if ((ft.tni != null))
            {
                contextFunc11 = ft.tni;
            }
            else
            {
                contextFunc11 = new AlviNia.Validation.XFunc(ft.nps.aaju);
                ft.tni = contextFunc11;
            }
            // Exactly one fatal check goes on this rule. It follows the same attribute-required
            // form as the global ID and the VA registration ID.
            CompiledRule rule11 = pattern11.AddRule(context11, contextFunc11);
            bool isReport11 = false;
            string checkId11 = "FX-ATTR-REQUIRED";
            string role11 = "fatal";
            string message11 = "Attribute \'@schemeID\' is required in this context.";
            
            AlviNia.Validation.XFunc test11;
            if ((ft.tnj != null))
            {
                test11 = ft.tnj;
            }
            else
            {
                test11 = new AlviNia.Validation.XFunc(ft.nps.aajw);
                ft.tnj = test11;
            }
            rule11.AddCheck(isReport11, checkId11, role11, message11, test11);
            CompiledPattern pattern12 = this.P82;
            // The VA registration gets the same exactly-one ram:ID occurrence check as the FC
            // variant. It is still a separate rule, with its own context function and test cached
            // in their own fields.
            string context12 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"VA\"]";
            
            AlviNia.Validation.XFunc contextFunc12;
            if ((ft.tnl != null))
            {
                contextFunc12 = ft.tnl;
            }
            else
            {
                contextFunc12 = new AlviNia.Validation.XFunc(ft.nps.aajx);
                ft.tnl = contextFunc12;
            }
            CompiledRule rule12 = pattern12.AddRule(context12, contextFunc12);
            bool isReport12 = false;
            string checkId12 = "FX-OCCURS";
            string role12 = "fatal";
            string message12 = "Element \'ram:ID\' must occur exactly 1 times.";
            
            AlviNia.Validation.XFunc test12;
            if ((ft.tnm != null))
            {
                test12 = ft.tnm;
            }
            else
            {
                test12 = new AlviNia.Validation.XFunc(ft.nps.aajz);
                ft.tnm = test12;
            }
            rule12.AddCheck(isReport12, checkId12, role12, message12, test12);
            CompiledPattern pattern13 = this.P82;
            // This mirrors the FC ID rule above, applying the parent predicate to the VA variant,
            // with the same attribute-required check on every ID it selects.
            string context13 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"VA\"]/ram:ID";
            
            AlviNia.Validation.XFunc contextFunc13;
            if ((ft.tno != null))
            {
                contextFunc13 = ft.tno;
            }
            else
            {
                contextFunc13 = new AlviNia.Validation.XFunc(ft.nps.aaka);
                ft.tno = contextFunc13;
            }
            CompiledRule rule13 = pattern13.AddRule(context13, contextFunc13);
            bool isReport13 = false;
            string checkId13 = "FX-ATTR-REQUIRED";
            string role13 = "fatal";
            string message13 = "Attribute \'@schemeID\' is required in this context.";
            
            AlviNia.Validation.XFunc test13;
            if ((ft.tnp != null))
            {
                test13 = ft.tnp;
            }
            else
            {
                test13 = new AlviNia.Validation.XFunc(ft.nps.aakc);
                ft.tnp = test13;
            }
            rule13.AddCheck(isReport13, checkId13, role13, message13, test13);
            CompiledPattern pattern14 = this.P82;
            // The seller's URIUniversalCommunication must, per the message, hold exactly one
            // URIID. That URIID is then checked by its own rule two blocks further down.
            string context14 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty/ram:URIUniversalCommunication";
            
            AlviNia.Validation.XFunc contextFunc14;
            if ((ft.tnq != null))
            {
                contextFunc14 = ft.tnq;
            }
            else
            {
                contextFunc14 = new AlviNia.Validation.XFunc(ft.nps.aakd);
                ft.tnq = contextFunc14;
            }
            CompiledRule rule14 = pattern14.AddRule(context14, contextFunc14);
            bool isReport14 = false;
            string checkId14 = "FX-OCCURS";
            string role14 = "fatal";
            string message14 = "Element \'ram:URIID\' must occur exactly 1 times.";
            
            AlviNia.Validation.XFunc test14;
            if ((ft.tnr != null))
            {
                test14 = ft.tnr;
            }
            else
            {
                test14 = new AlviNia.Validation.XFunc(ft.nps.aake);
                ft.tnr = test14;
            }
            rule14.AddCheck(isReport14, checkId14, role14, message14, test14);
            CompiledPattern pattern15 = this.P82;
            // CompleteNumber under the seller's URI communication is only warned about as not
            // used. Its check passes isReport true like the other warnings.
            string context15 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty/ram:URIUniversalCommunication/ram:CompleteNumber";
            
            AlviNia.Validation.XFunc contextFunc15;
            if ((ft.tns != null))
            {
                contextFunc15 = ft.tns;
            }
            else
            {
                contextFunc15 = new AlviNia.Validation.XFunc(ft.nps.aakf);
                ft.tns = contextFunc15;
            }
            CompiledRule rule15 = pattern15.AddRule(context15, contextFunc15);
            bool isReport15 = true;
            string checkId15 = "FX-NOT-USED";
            string role15 = "warning";
            string message15 = "Element \'ram:CompleteNumber\' is marked as not used in the given context.";
            
            AlviNia.Validation.XFunc test15;
            if ((ft.tnt != null))
            {
                test15 = ft.tnt;
            }
            else
            {
                test15 = new AlviNia.Validation.XFunc(ft.nps.aakg);
                ft.tnt = test15;
            }
            rule15.AddCheck(isReport15, checkId15, role15, message15, test15);
            CompiledPattern pattern16 = this.P82;
            // This is the seller's URIID rule, as opposed to the contact telephone URIID warned
            // about in the first method. It uses the let name codeValue13, followed by an
            // attribute-required check and an FX-CODE check.
            string context16 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ItemSellerTradeParty/ram:URIUniversalCommunication/ram:URIID";
            
            AlviNia.Validation.XFunc contextFunc16;
            if ((ft.tnu != null))
            {
                contextFunc16 = ft.tnu;
            }
            else
            {
                contextFunc16 = new AlviNia.Validation.XFunc(ft.nps.aakh);
                ft.tnu = contextFunc16;
            }
            CompiledRule rule16 = pattern16.AddRule(context16, contextFunc16);
            CompiledRule letTarget16 = rule16;
            string letName16 = "codeValue13";
            
            AlviNia.Validation.XFunc letValue16;
            if ((ft.tnv != null))
            {
                letValue16 = ft.tnv;
            }
            else
            {
                letValue16 = new AlviNia.Validation.XFunc(ft.nps.aaki);
                ft.tnv = letValue16;
            }
            // The let is attached before the two checks. checkTarget16 and rule16 are one object,
            // so all three additions land on the same rule.
            letTarget16.AddLet(letName16, letValue16);
            CompiledRule checkTarget16 = rule16;
            bool isReport16a = false;
            string checkId16a = "FX-ATTR-REQUIRED";
            string role16a = "fatal";
            string message16a = "Attribute \'@schemeID\' is required in this context.";
            
            AlviNia.Validation.XFunc test16a;
            if ((ft.tnw != null))
            {
                test16a = ft.tnw;
            }
            else
            {
                test16a = new AlviNia.Validation.XFunc(ft.nps.aakj);
                ft.tnw = test16a;
            }
            checkTarget16.AddCheck(isReport16a, checkId16a, role16a, message16a, test16a);
            bool isReport16b = false;
            string checkId16b = "FX-CODE";
            string role16b = "fatal";
            string message16b = "Value of \'@schemeID\' is not allowed.";
            
            AlviNia.Validation.XFunc test16b;
            if ((ft.tnz != null))
            {
                test16b = ft.tnz;
            }
            else
            {
                test16b = new AlviNia.Validation.XFunc(ft.nps.aakk);
                ft.tnz = test16b;
            }
            rule16.AddCheck(isReport16b, checkId16b, role16b, message16b, test16b);
            CompiledPattern pattern17 = this.P82;
            // This context leaves ItemSellerTradeParty and selects the line's net price element.
            // Per their messages, ChargeAmount must occur exactly once and IncludedTradeTax at
            // most once, and both checks sit on rule17.
            string context17 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:NetPriceProductTradePrice";
            
            AlviNia.Validation.XFunc contextFunc17;
            if ((ft.toa != null))
            {
                contextFunc17 = ft.toa;
            }
            else
            {
                contextFunc17 = new AlviNia.Validation.XFunc(ft.nps.aakn);
                ft.toa = contextFunc17;
            }
            CompiledRule rule17 = pattern17.AddRule(context17, contextFunc17);
            CompiledRule checkTarget17 = rule17;
            bool isReport17a = false;
            string checkId17a = "FX-OCCURS";
            string role17a = "fatal";
            string message17a = "Element \'ram:ChargeAmount\' must occur exactly 1 times.";
            
            AlviNia.Validation.XFunc test17a;
            if ((ft.tob != null))
            {
                test17a = ft.tob;
            }
            else
            {
                test17a = new AlviNia.Validation.XFunc(ft.nps.aako);
                ft.tob = test17a;
            }
            checkTarget17.AddCheck(isReport17a, checkId17a, role17a, message17a, test17a);
            bool isReport17b = false;
            string checkId17b = "FX-OCCURS";
            string role17b = "fatal";
            string message17b = "Element \'ram:IncludedTradeTax\' may occur at maximum 1 times.";
            
            AlviNia.Validation.XFunc test17b;
            if ((ft.toc != null))
            {
                test17b = ft.toc;
            }
            else
            {
                test17b = new AlviNia.Validation.XFunc(ft.nps.aakp);
                ft.toc = test17b;
            }
            rule17.AddCheck(isReport17b, checkId17b, role17b, message17b, test17b);
            CompiledPattern pattern18 = this.P82;
            // Allowance or charge details nested in the net price are only warned about as not
            // used.
            string context18 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:NetPriceProductTradePrice/ram:AppliedTradeAllowanceCharge";
            
            AlviNia.Validation.XFunc contextFunc18;
            if ((ft.tod != null))
            {
                contextFunc18 = ft.tod;
            }
            else
            {
                contextFunc18 = new AlviNia.Validation.XFunc(ft.nps.aakq);
                ft.tod = contextFunc18;
            }
            CompiledRule rule18 = pattern18.AddRule(context18, contextFunc18);
            bool isReport18 = true;
            string checkId18 = "FX-NOT-USED";
            string role18 = "warning";
            string message18 = "Element \'ram:AppliedTradeAllowanceCharge\' is marked as not used in the given context.";
            
            AlviNia.Validation.XFunc test18;
            if ((ft.toe != null))
            {
                test18 = ft.toe;
            }
            else
            {
                test18 = new AlviNia.Validation.XFunc(ft.nps.aakr);
                ft.toe = test18;
            }
            rule18.AddCheck(isReport18, checkId18, role18, message18, test18);
            CompiledPattern pattern19 = this.P82;
            // BasisQuantity uses the let name codeValue15, and its single fatal FX-CODE check
            // concerns @unitCode, per the message.
            string context19 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:NetPriceProductTradePrice/ram:BasisQuantity";
            
            AlviNia.Validation.XFunc contextFunc19;
            if ((ft.tof != null))
            {
                contextFunc19 = ft.tof;
            }
            else
            {
                contextFunc19 = new AlviNia.Validation.XFunc(ft.nps.aaks);
                ft.tof = contextFunc19;
            }
            CompiledRule rule19 = pattern19.AddRule(context19, contextFunc19);
            CompiledRule letTarget19 = rule19;
            string letName19 = "codeValue15";
            
            AlviNia.Validation.XFunc letValue19;
            if ((ft.tog != null))
            {
                letValue19 = ft.tog;
            }
            else
            {
                letValue19 = new AlviNia.Validation.XFunc(ft.nps.aakt);
                ft.tog = letValue19;
            }
            letTarget19.AddLet(letName19, letValue19);
            bool isReport19 = false;
            string checkId19 = "FX-CODE";
            string role19 = "fatal";
            string message19 = "Value of \'@unitCode\' is not allowed.";
            
            AlviNia.Validation.XFunc test19;
            if ((ft.toj != null))
            {
                test19 = ft.toj;
            }
            else
            {
                test19 = new AlviNia.Validation.XFunc(ft.nps.aaku);
                ft.toj = test19;
            }
            rule19.AddCheck(isReport19, checkId19, role19, message19, test19);
            CompiledPattern pattern20 = this.P82;
            // This last rule warns that @currencyID on the net charge amount is not used. The
            // method returns nothing; its only effects are the rules added to P82 and the
            // functions cached on ft.
            string context20 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:NetPriceProductTradePrice/ram:ChargeAmount";
            
            AlviNia.Validation.XFunc contextFunc20;
            if ((ft.tok != null))
            {
                contextFunc20 = ft.tok;
            }
            else
            {
                contextFunc20 = new AlviNia.Validation.XFunc(ft.nps.aakx);
                ft.tok = contextFunc20;
            }
            CompiledRule rule20 = pattern20.AddRule(context20, contextFunc20);
            bool isReport20 = true;
            string checkId20 = "FX-NOT-USED";
            string role20 = "warning";
            string message20 = "Attribute @currencyID\' marked as not used in the given context.";
            
            AlviNia.Validation.XFunc test20;
            if ((ft.tol != null))
            {
                test20 = ft.tol;
            }
            else
            {
                test20 = new AlviNia.Validation.XFunc(ft.nps.aaky);
                ft.tol = test20;
            }
            rule20.AddCheck(isReport20, checkId20, role20, message20, test20);
        }
    }
}
