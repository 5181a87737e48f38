/*
 * Registers validation rules on pattern P82 for the product and manufacturer-party parts of a
 * CrossIndustryInvoice line item's SpecifiedTradeProduct. Each block passes an XPath context
 * string and an XFunc delegate to P82.AddRule. The CompiledRule it returns then gets optional
 * AddLet bindings and one or more AddCheck calls, each carrying an ID, a severity of "fatal" or
 * "warning", and a message. Every delegate is built from a method on FX_EXTENDED.ft.nps the first
 * time it is needed and stored back on FX_EXTENDED.ft, so both methods share that cache across
 * calls and instances. Within a rule, any let binding is added before that rule's checks.
 */
namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        /// <summary>
        /// Adds the rules for UnitQuantity, the individual product instance IDs,
        /// IndustryAssignedID, the ManufacturerTradeParty element itself, and its email and fax
        /// contact channels; it only appends to P82 and returns nothing.
        /// </summary>
        private void Pattern82_Part88()
        {
            // All rules in this method go into the same pattern; the local only shortens each
            // AddRule call.
            CompiledPattern obj = P82;
            // Absolute context path, rooted at the invoice element, so the rule matches every
            // UnitQuantity under every line item's included referenced product.
            string str1 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:IncludedReferencedProduct/ram:UnitQuantity";
            XFunc func1;
            // Lazy cache: the first call finds the slot null, wraps nps.abgo in a new XFunc and
            // stores it, and every later call reuses that same delegate instance instead of
            // allocating another; each cached delegate in this file follows the same pattern with
            // its own slot.
            if (FX_EXTENDED.ft.ukh != null)
            {
                func1 = FX_EXTENDED.ft.ukh;
            }
            else
            {
                func1 = new XFunc(FX_EXTENDED.ft.nps.abgo);
                FX_EXTENDED.ft.ukh = func1;
            }
            // AddRule returns the rule that the following AddLet and AddCheck calls extend, so
            // those calls must come after this one.
            CompiledRule compiledRule1 = obj.AddRule(str1, func1);
            CompiledRule compiledRule2 = compiledRule1;
            // Named binding attached to the UnitQuantity rule; it is registered before either
            // check on this rule is added.
            string name1 = "codeValue15";
            XFunc func2;
            if (FX_EXTENDED.ft.uki != null)
            {
                func2 = FX_EXTENDED.ft.uki;
            }
            else
            {
                func2 = new XFunc(FX_EXTENDED.ft.nps.abgp);
                FX_EXTENDED.ft.uki = func2;
            }
            compiledRule2.AddLet(name1, func2);
            CompiledRule compiledRule3 = compiledRule1;
            // Zero here makes AddCheck's first argument false; in this file that argument is false
            // for every fatal check and true for every warning-level FX-NOT-USED check.
            int num1 = 0;
            // First of two fatal checks on UnitQuantity: the message says @unitCode must be
            // present.
            string id1 = "FX-ATTR-REQUIRED";
            string flag1 = "fatal";
            string message1 = "Attribute '@unitCode' is required in this context.";
            XFunc func3;
            if (FX_EXTENDED.ft.ukj != null)
            {
                func3 = FX_EXTENDED.ft.ukj;
            }
            else
            {
                func3 = new XFunc(FX_EXTENDED.ft.nps.abgq);
                FX_EXTENDED.ft.ukj = func3;
            }
            compiledRule3.AddCheck(num1 != 0, id1, flag1, message1, func3);
            // Second check on the same rule, added through the original reference; the message
            // says the @unitCode value must be an allowed one.
            int num2 = 0;
            string id2 = "FX-CODE";
            string flag2 = "fatal";
            string message2 = "Value of '@unitCode' is not allowed.";
            XFunc func4;
            if (FX_EXTENDED.ft.ukn != null)
            {
                func4 = FX_EXTENDED.ft.ukn;
            }
            else
            {
                func4 = new XFunc(FX_EXTENDED.ft.nps.abgr);
                FX_EXTENDED.ft.ukn = func4;
            }
            compiledRule1.AddCheck(num2 != 0, id2, flag2, message2, func4);
            // BatchID of an IndividualTradeProductInstance gets a single warning about @schemeID
            // rather than any fatal check.
            CompiledPattern obj3 = P82;
            string str2 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:IndividualTradeProductInstance/ram:BatchID";
            XFunc func5;
            if (FX_EXTENDED.ft.uko != null)
            {
                func5 = FX_EXTENDED.ft.uko;
            }
            else
            {
                func5 = new XFunc(FX_EXTENDED.ft.nps.abgu);
                FX_EXTENDED.ft.uko = func5;
            }
            CompiledRule compiledRule4 = obj3.AddRule(str2, func5);
            // One yields true for AddCheck's first argument, matching the "warning" severity used
            // for FX-NOT-USED.
            int num3 = 1;
            string id3 = "FX-NOT-USED";
            string flag3 = "warning";
            string message3 = "Attribute @schemeID' marked as not used in the given context.";
            XFunc func6;
            if (FX_EXTENDED.ft.ukp != null)
            {
                func6 = FX_EXTENDED.ft.ukp;
            }
            else
            {
                func6 = new XFunc(FX_EXTENDED.ft.nps.abgv);
                FX_EXTENDED.ft.ukp = func6;
            }
            compiledRule4.AddCheck(num3 != 0, id3, flag3, message3, func6);
            CompiledPattern obj5 = P82;
            // Same single-warning shape as BatchID, applied to SupplierAssignedSerialID in the
            // same product instance.
            string str3 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:IndividualTradeProductInstance/ram:SupplierAssignedSerialID";
            XFunc func7;
            if (FX_EXTENDED.ft.ukq != null)
            {
                func7 = FX_EXTENDED.ft.ukq;
            }
            else
            {
                func7 = new XFunc(FX_EXTENDED.ft.nps.abgw);
                FX_EXTENDED.ft.ukq = func7;
            }
            CompiledRule compiledRule5 = obj5.AddRule(str3, func7);
            int num4 = 1;
            string id4 = "FX-NOT-USED";
            string flag4 = "warning";
            string message4 = "Attribute @schemeID' marked as not used in the given context.";
            XFunc func8;
            if (FX_EXTENDED.ft.ukr != null)
            {
                func8 = FX_EXTENDED.ft.ukr;
            }
            else
            {
                func8 = new XFunc(FX_EXTENDED.ft.nps.abgx);
                FX_EXTENDED.ft.ukr = func8;
            }
            compiledRule5.AddCheck(num4 != 0, id4, flag4, message4, func8);
            CompiledPattern obj7 = P82;
            // IndustryAssignedID directly under SpecifiedTradeProduct gets the same @schemeID
            // not-used warning, with its own delegate pair.
            string str4 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:IndustryAssignedID";
            XFunc func9;
            if (FX_EXTENDED.ft.uks != null)
            {
                func9 = FX_EXTENDED.ft.uks;
            }
            else
            {
                func9 = new XFunc(FX_EXTENDED.ft.nps.abgy);
                FX_EXTENDED.ft.uks = func9;
            }
            CompiledRule compiledRule6 = obj7.AddRule(str4, func9);
            int num5 = 1;
            string id5 = "FX-NOT-USED";
            string flag5 = "warning";
            string message5 = "Attribute @schemeID' marked as not used in the given context.";
            XFunc func10;
            if (FX_EXTENDED.ft.ukt != null)
            {
                func10 = FX_EXTENDED.ft.ukt;
            }
            else
            {
                func10 = new XFunc(FX_EXTENDED.ft.nps.abgz);
                FX_EXTENDED.ft.ukt = func10;
            }
            compiledRule6.AddCheck(num5 != 0, id5, flag5, message5, func10);
            CompiledPattern obj9 = P82;
            // The ManufacturerTradeParty rule carries five fatal occurrence checks, all added to
            // this one rule through aliases of the same reference.
            string str5 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty";
            XFunc func11;
            if (FX_EXTENDED.ft.uku != null)
            {
                func11 = FX_EXTENDED.ft.uku;
            }
            else
            {
                func11 = new XFunc(FX_EXTENDED.ft.nps.abha);
                FX_EXTENDED.ft.uku = func11;
            }
            CompiledRule compiledRule7 = obj9.AddRule(str5, func11);
            CompiledRule compiledRule8 = compiledRule7;
            int num6 = 0;
            string id6 = "FX-OCCURS";
            string flag6 = "fatal";
            // The message caps RoleCode at one occurrence per ManufacturerTradeParty.
            string message6 = "Element 'ram:RoleCode' may occur at maximum 1 times.";
            XFunc func12;
            if (FX_EXTENDED.ft.ukv != null)
            {
                func12 = FX_EXTENDED.ft.ukv;
            }
            else
            {
                func12 = new XFunc(FX_EXTENDED.ft.nps.abhb);
                FX_EXTENDED.ft.ukv = func12;
            }
            compiledRule8.AddCheck(num6 != 0, id6, flag6, message6, func12);
            CompiledRule compiledRule9 = compiledRule7;
            int num7 = 0;
            string id7 = "FX-OCCURS";
            string flag7 = "fatal";
            // The message caps Description at one occurrence per ManufacturerTradeParty.
            string message7 = "Element 'ram:Description' may occur at maximum 1 times.";
            XFunc func13;
            if (FX_EXTENDED.ft.ukw != null)
            {
                func13 = FX_EXTENDED.ft.ukw;
            }
            else
            {
                func13 = new XFunc(FX_EXTENDED.ft.nps.abhc);
                FX_EXTENDED.ft.ukw = func13;
            }
            compiledRule9.AddCheck(num7 != 0, id7, flag7, message7, func13);
            CompiledRule compiledRule10 = compiledRule7;
            int num8 = 0;
            string id8 = "FX-OCCURS";
            string flag8 = "fatal";
            // The message caps URIUniversalCommunication at one occurrence per
            // ManufacturerTradeParty.
            string message8 = "Element 'ram:URIUniversalCommunication' may occur at maximum 1 times.";
            XFunc func14;
            if (FX_EXTENDED.ft.ukx != null)
            {
                func14 = FX_EXTENDED.ft.ukx;
            }
            else
            {
                func14 = new XFunc(FX_EXTENDED.ft.nps.abhd);
                FX_EXTENDED.ft.ukx = func14;
            }
            compiledRule10.AddCheck(num8 != 0, id8, flag8, message8, func14);
            CompiledRule compiledRule11 = compiledRule7;
            int num9 = 0;
            string id9 = "FX-OCCURS";
            string flag9 = "fatal";
            // Counts only tax registrations whose ID carries schemeID "VA". Example: three such
            // children go past the limit of 2 given in the message, while two VA and two FC
            // children stay within both limits, since each variant is counted separately.
            string message9 = "Element variant 'ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"VA\"]' may occur at maximum 2 times.";
            XFunc func15;
            if (FX_EXTENDED.ft.ukz != null)
            {
                func15 = FX_EXTENDED.ft.ukz;
            }
            else
            {
                func15 = new XFunc(FX_EXTENDED.ft.nps.abhe);
                FX_EXTENDED.ft.ukz = func15;
            }
            compiledRule11.AddCheck(num9 != 0, id9, flag9, message9, func15);
            int num10 = 0;
            string id10 = "FX-OCCURS";
            string flag10 = "fatal";
            // The FC variant has its own cap of 2; registrations with any other schemeID are
            // handled by the rule in Pattern82_Part89 whose context excludes both VA and FC.
            string message10 = "Element variant 'ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"FC\"]' may occur at maximum 2 times.";
            XFunc func16;
            if (FX_EXTENDED.ft.ulb != null)
            {
                func16 = FX_EXTENDED.ft.ulb;
            }
            else
            {
                func16 = new XFunc(FX_EXTENDED.ft.nps.abhg);
                FX_EXTENDED.ft.ulb = func16;
            }
            compiledRule7.AddCheck(num10 != 0, id10, flag10, message10, func16);
            CompiledPattern obj11 = P82;
            // For the email channel the message requires exactly one URIID, while CompleteNumber
            // under email is flagged as not used; the fax and telephone channels reverse this.
            string str6 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication";
            XFunc func17;
            if (FX_EXTENDED.ft.ulc != null)
            {
                func17 = FX_EXTENDED.ft.ulc;
            }
            else
            {
                func17 = new XFunc(FX_EXTENDED.ft.nps.abhi);
                FX_EXTENDED.ft.ulc = func17;
            }
            CompiledRule compiledRule12 = obj11.AddRule(str6, func17);
            int num11 = 0;
            string id11 = "FX-OCCURS";
            string flag11 = "fatal";
            string message11 = "Element 'ram:URIID' must occur exactly 1 times.";
            XFunc func18;
            if (FX_EXTENDED.ft.uld != null)
            {
                func18 = FX_EXTENDED.ft.uld;
            }
            else
            {
                func18 = new XFunc(FX_EXTENDED.ft.nps.abhj);
                FX_EXTENDED.ft.uld = func18;
            }
            compiledRule12.AddCheck(num11 != 0, id11, flag11, message11, func18);
            CompiledPattern obj13 = P82;
            // Gets only a warning, so a CompleteNumber under the email channel is reported without
            // making the document fail.
            string str7 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber";
            XFunc func19;
            if (FX_EXTENDED.ft.ule != null)
            {
                func19 = FX_EXTENDED.ft.ule;
            }
            else
            {
                func19 = new XFunc(FX_EXTENDED.ft.nps.abhk);
                FX_EXTENDED.ft.ule = func19;
            }
            CompiledRule compiledRule13 = obj13.AddRule(str7, func19);
            int num12 = 1;
            string id12 = "FX-NOT-USED";
            string flag12 = "warning";
            string message12 = "Element 'ram:CompleteNumber' is marked as not used in the given context.";
            XFunc func20;
            if (FX_EXTENDED.ft.ulf != null)
            {
                func20 = FX_EXTENDED.ft.ulf;
            }
            else
            {
                func20 = new XFunc(FX_EXTENDED.ft.nps.abhl);
                FX_EXTENDED.ft.ulf = func20;
            }
            compiledRule13.AddCheck(num12 != 0, id12, flag12, message12, func20);
            CompiledPattern obj15 = P82;
            // The URIID required by the email check gets only an @schemeID not-used warning here,
            // so the element itself is expected but its scheme attribute is not.
            string str8 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID";
            XFunc func21;
            if (FX_EXTENDED.ft.ulg != null)
            {
                func21 = FX_EXTENDED.ft.ulg;
            }
            else
            {
                func21 = new XFunc(FX_EXTENDED.ft.nps.abhm);
                FX_EXTENDED.ft.ulg = func21;
            }
            CompiledRule compiledRule14 = obj15.AddRule(str8, func21);
            int num13 = 1;
            string id13 = "FX-NOT-USED";
            string flag13 = "warning";
            string message13 = "Attribute @schemeID' marked as not used in the given context.";
            XFunc func22;
            if (FX_EXTENDED.ft.ulh != null)
            {
                func22 = FX_EXTENDED.ft.ulh;
            }
            else
            {
                func22 = new XFunc(FX_EXTENDED.ft.nps.abhn);
                FX_EXTENDED.ft.ulh = func22;
            }
            compiledRule14.AddCheck(num13 != 0, id13, flag13, message13, func22);
            CompiledPattern obj17 = P82;
            // The fax channel requires exactly one CompleteNumber, the opposite of the email
            // channel's requirement.
            string str9 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication";
            XFunc func23;
            if (FX_EXTENDED.ft.uli != null)
            {
                func23 = FX_EXTENDED.ft.uli;
            }
            else
            {
                func23 = new XFunc(FX_EXTENDED.ft.nps.abho);
                FX_EXTENDED.ft.uli = func23;
            }
            CompiledRule compiledRule15 = obj17.AddRule(str9, func23);
            int num14 = 0;
            string id14 = "FX-OCCURS";
            string flag14 = "fatal";
            string message14 = "Element 'ram:CompleteNumber' must occur exactly 1 times.";
            XFunc func24;
            if (FX_EXTENDED.ft.ulj != null)
            {
                func24 = FX_EXTENDED.ft.ulj;
            }
            else
            {
                func24 = new XFunc(FX_EXTENDED.ft.nps.abhp);
                FX_EXTENDED.ft.ulj = func24;
            }
            compiledRule15.AddCheck(num14 != 0, id14, flag14, message14, func24);
            CompiledPattern obj19 = P82;
            // A URIID under fax is flagged as not used, mirroring the CompleteNumber warning on
            // the email channel.
            string str10 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication/ram:URIID";
            XFunc func25;
            if (FX_EXTENDED.ft.ulk != null)
            {
                func25 = FX_EXTENDED.ft.ulk;
            }
            else
            {
                func25 = new XFunc(FX_EXTENDED.ft.nps.abhq);
                FX_EXTENDED.ft.ulk = func25;
            }
            CompiledRule compiledRule16 = obj19.AddRule(str10, func25);
            int num15 = 1;
            string id15 = "FX-NOT-USED";
            string flag15 = "warning";
            string message15 = "Element 'ram:URIID' is marked as not used in the given context.";
            XFunc func26;
            if (FX_EXTENDED.ft.ull != null)
            {
                func26 = FX_EXTENDED.ft.ull;
            }
            else
            {
                func26 = new XFunc(FX_EXTENDED.ft.nps.abhr);
                FX_EXTENDED.ft.ull = func26;
            }
            compiledRule16.AddCheck(num15 != 0, id15, flag15, message15, func26);
        }

        /// <summary>
        /// Continues filling P82 in the same way for the telephone channel, GlobalID, ID, postal
        /// address, legal organization and the remaining tax-registration variants of
        /// ManufacturerTradeParty.
        /// </summary>
        private void Pattern82_Part89()
        {
            CompiledPattern obj1 = P82;
            // The telephone channel repeats the fax rules: exactly one CompleteNumber, and URIID
            // flagged as not used.
            string str1 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication";
            XFunc func1;
            if (FX_EXTENDED.ft.ulm != null)
            {
                func1 = FX_EXTENDED.ft.ulm;
            }
            else
            {
                func1 = new XFunc(FX_EXTENDED.ft.nps.abhs);
                FX_EXTENDED.ft.ulm = func1;
            }
            CompiledRule compiledRule1 = obj1.AddRule(str1, func1);
            int num1 = 0;
            string id1 = "FX-OCCURS";
            string flag1 = "fatal";
            string message1 = "Element 'ram:CompleteNumber' must occur exactly 1 times.";
            XFunc func2;
            if (FX_EXTENDED.ft.uln != null)
            {
                func2 = FX_EXTENDED.ft.uln;
            }
            else
            {
                func2 = new XFunc(FX_EXTENDED.ft.nps.abht);
                FX_EXTENDED.ft.uln = func2;
            }
            compiledRule1.AddCheck(num1 != 0, id1, flag1, message1, func2);
            CompiledPattern obj3 = P82;
            string str2 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID";
            XFunc func3;
            if (FX_EXTENDED.ft.ulo != null)
            {
                func3 = FX_EXTENDED.ft.ulo;
            }
            else
            {
                func3 = new XFunc(FX_EXTENDED.ft.nps.abhu);
                FX_EXTENDED.ft.ulo = func3;
            }
            CompiledRule compiledRule2 = obj3.AddRule(str2, func3);
            int num2 = 1;
            string id2 = "FX-NOT-USED";
            string flag2 = "warning";
            string message2 = "Element 'ram:URIID' is marked as not used in the given context.";
            XFunc func4;
            if (FX_EXTENDED.ft.ulp != null)
            {
                func4 = FX_EXTENDED.ft.ulp;
            }
            else
            {
                func4 = new XFunc(FX_EXTENDED.ft.nps.abhv);
                FX_EXTENDED.ft.ulp = func4;
            }
            compiledRule2.AddCheck(num2 != 0, id2, flag2, message2, func4);
            CompiledPattern obj5 = P82;
            // GlobalID gets a let binding and two fatal checks: the message of one says @schemeID
            // must be present, the message of the other says its value must be allowed.
            string str3 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty/ram:GlobalID";
            XFunc func5;
            if (FX_EXTENDED.ft.ulq != null)
            {
                func5 = FX_EXTENDED.ft.ulq;
            }
            else
            {
                func5 = new XFunc(FX_EXTENDED.ft.nps.abhw);
                FX_EXTENDED.ft.ulq = func5;
            }
            CompiledRule compiledRule3 = obj5.AddRule(str3, func5);
            CompiledRule compiledRule4 = compiledRule3;
            // Bound before both GlobalID checks are added, following the same order as the
            // UnitQuantity rule.
            string name1 = "codeValue11";
            XFunc func6;
            if (FX_EXTENDED.ft.ulr != null)
            {
                func6 = FX_EXTENDED.ft.ulr;
            }
            else
            {
                func6 = new XFunc(FX_EXTENDED.ft.nps.abhx);
                FX_EXTENDED.ft.ulr = func6;
            }
            compiledRule4.AddLet(name1, func6);
            CompiledRule compiledRule5 = compiledRule3;
            int num3 = 0;
            string id3 = "FX-ATTR-REQUIRED";
            string flag3 = "fatal";
            string message3 = "Attribute '@schemeID' is required in this context.";
            XFunc func7;
            if (FX_EXTENDED.ft.uls != null)
            {
                func7 = FX_EXTENDED.ft.uls;
            }
            else
            {
                func7 = new XFunc(FX_EXTENDED.ft.nps.abhy);
                FX_EXTENDED.ft.uls = func7;
            }
            compiledRule5.AddCheck(num3 != 0, id3, flag3, message3, func7);
            int num4 = 0;
            string id4 = "FX-CODE";
            string flag4 = "fatal";
            string message4 = "Value of '@schemeID' is not allowed.";
            XFunc func8;
            if (FX_EXTENDED.ft.ulv != null)
            {
                func8 = FX_EXTENDED.ft.ulv;
            }
            else
            {
                func8 = new XFunc(FX_EXTENDED.ft.nps.abhz);
                FX_EXTENDED.ft.ulv = func8;
            }
            compiledRule3.AddCheck(num4 != 0, id4, flag4, message4, func8);
            CompiledPattern obj7 = P82;
            // Unlike GlobalID, the plain ID of the manufacturer party gets no fatal check, only
            // the @schemeID not-used warning.
            string str4 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty/ram:ID";
            XFunc func9;
            if (FX_EXTENDED.ft.ulw != null)
            {
                func9 = FX_EXTENDED.ft.ulw;
            }
            else
            {
                func9 = new XFunc(FX_EXTENDED.ft.nps.abic);
                FX_EXTENDED.ft.ulw = func9;
            }
            CompiledRule compiledRule6 = obj7.AddRule(str4, func9);
            int num5 = 1;
            string id5 = "FX-NOT-USED";
            string flag5 = "warning";
            string message5 = "Attribute @schemeID' marked as not used in the given context.";
            XFunc func10;
            if (FX_EXTENDED.ft.ulx != null)
            {
                func10 = FX_EXTENDED.ft.ulx;
            }
            else
            {
                func10 = new XFunc(FX_EXTENDED.ft.nps.abid);
                FX_EXTENDED.ft.ulx = func10;
            }
            compiledRule6.AddCheck(num5 != 0, id5, flag5, message5, func10);
            CompiledPattern obj9 = P82;
            // The manufacturer's postal address carries two fatal occurrence checks: per the
            // messages, CountryID exactly once and CountrySubDivisionName at most once.
            string str5 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty/ram:PostalTradeAddress";
            XFunc func11;
            if (FX_EXTENDED.ft.uly != null)
            {
                func11 = FX_EXTENDED.ft.uly;
            }
            else
            {
                func11 = new XFunc(FX_EXTENDED.ft.nps.abie);
                FX_EXTENDED.ft.uly = func11;
            }
            CompiledRule compiledRule7 = obj9.AddRule(str5, func11);
            CompiledRule compiledRule8 = compiledRule7;
            int num6 = 0;
            string id6 = "FX-OCCURS";
            string flag6 = "fatal";
            // Exactly once means both a missing CountryID and a second CountryID break this rule,
            // as the message states.
            string message6 = "Element 'ram:CountryID' must occur exactly 1 times.";
            XFunc func12;
            if (FX_EXTENDED.ft.ulz != null)
            {
                func12 = FX_EXTENDED.ft.ulz;
            }
            else
            {
                func12 = new XFunc(FX_EXTENDED.ft.nps.abif);
                FX_EXTENDED.ft.ulz = func12;
            }
            compiledRule8.AddCheck(num6 != 0, id6, flag6, message6, func12);
            int num7 = 0;
            string id7 = "FX-OCCURS";
            string flag7 = "fatal";
            string message7 = "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.";
            XFunc func13;
            if (FX_EXTENDED.ft.uma != null)
            {
                func13 = FX_EXTENDED.ft.uma;
            }
            else
            {
                func13 = new XFunc(FX_EXTENDED.ft.nps.abig);
                FX_EXTENDED.ft.uma = func13;
            }
            compiledRule7.AddCheck(num7 != 0, id7, flag7, message7, func13);
            CompiledPattern obj11 = P82;
            // CountryID gets its own let binding and an FX-CODE check; its message targets the
            // element value, whereas the other FX-CODE messages target an attribute.
            string str6 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty/ram:PostalTradeAddress/ram:CountryID";
            XFunc func14;
            if (FX_EXTENDED.ft.umb != null)
            {
                func14 = FX_EXTENDED.ft.umb;
            }
            else
            {
                func14 = new XFunc(FX_EXTENDED.ft.nps.abih);
                FX_EXTENDED.ft.umb = func14;
            }
            CompiledRule compiledRule9 = obj11.AddRule(str6, func14);
            CompiledRule compiledRule10 = compiledRule9;
            string name2 = "codeValue10";
            XFunc func15;
            if (FX_EXTENDED.ft.umc != null)
            {
                func15 = FX_EXTENDED.ft.umc;
            }
            else
            {
                func15 = new XFunc(FX_EXTENDED.ft.nps.abii);
                FX_EXTENDED.ft.umc = func15;
            }
            compiledRule10.AddLet(name2, func15);
            int num8 = 0;
            string id8 = "FX-CODE";
            string flag8 = "fatal";
            string message8 = "Value of 'ram:CountryID' is not allowed.";
            XFunc func16;
            if (FX_EXTENDED.ft.umf != null)
            {
                func16 = FX_EXTENDED.ft.umf;
            }
            else
            {
                func16 = new XFunc(FX_EXTENDED.ft.nps.abij);
                FX_EXTENDED.ft.umf = func16;
            }
            compiledRule9.AddCheck(num8 != 0, id8, flag8, message8, func16);
            CompiledPattern obj13 = P82;
            // PostcodeCode gets two separate warnings, one for @listID and one for @listVersionID,
            // so a postcode carrying both attributes can raise both.
            string str7 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty/ram:PostalTradeAddress/ram:PostcodeCode";
            XFunc func17;
            if (FX_EXTENDED.ft.umg != null)
            {
                func17 = FX_EXTENDED.ft.umg;
            }
            else
            {
                func17 = new XFunc(FX_EXTENDED.ft.nps.abim);
                FX_EXTENDED.ft.umg = func17;
            }
            CompiledRule compiledRule11 = obj13.AddRule(str7, func17);
            CompiledRule compiledRule12 = compiledRule11;
            int num9 = 1;
            string id9 = "FX-NOT-USED";
            string flag9 = "warning";
            string message9 = "Attribute @listID' marked as not used in the given context.";
            XFunc func18;
            if (FX_EXTENDED.ft.umh != null)
            {
                func18 = FX_EXTENDED.ft.umh;
            }
            else
            {
                func18 = new XFunc(FX_EXTENDED.ft.nps.abin);
                FX_EXTENDED.ft.umh = func18;
            }
            compiledRule12.AddCheck(num9 != 0, id9, flag9, message9, func18);
            int num10 = 1;
            string id10 = "FX-NOT-USED";
            string flag10 = "warning";
            string message10 = "Attribute @listVersionID' marked as not used in the given context.";
            XFunc func19;
            if (FX_EXTENDED.ft.umi != null)
            {
                func19 = FX_EXTENDED.ft.umi;
            }
            else
            {
                func19 = new XFunc(FX_EXTENDED.ft.nps.abio);
                FX_EXTENDED.ft.umi = func19;
            }
            compiledRule11.AddCheck(num10 != 0, id10, flag10, message10, func19);
            CompiledPattern obj15 = P82;
            // The legal organization ID gets a let binding and an FX-CODE check on @schemeID, but
            // no FX-ATTR-REQUIRED check as GlobalID has.
            string str8 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty/ram:SpecifiedLegalOrganization/ram:ID";
            XFunc func20;
            if (FX_EXTENDED.ft.umj != null)
            {
                func20 = FX_EXTENDED.ft.umj;
            }
            else
            {
                func20 = new XFunc(FX_EXTENDED.ft.nps.abip);
                FX_EXTENDED.ft.umj = func20;
            }
            CompiledRule compiledRule13 = obj15.AddRule(str8, func20);
            CompiledRule compiledRule14 = compiledRule13;
            string name3 = "codeValue12";
            XFunc func21;
            if (FX_EXTENDED.ft.umk != null)
            {
                func21 = FX_EXTENDED.ft.umk;
            }
            else
            {
                func21 = new XFunc(FX_EXTENDED.ft.nps.abiq);
                FX_EXTENDED.ft.umk = func21;
            }
            compiledRule14.AddLet(name3, func21);
            int num11 = 0;
            string id11 = "FX-CODE";
            string flag11 = "fatal";
            string message11 = "Value of '@schemeID' is not allowed.";
            XFunc func22;
            if (FX_EXTENDED.ft.umn != null)
            {
                func22 = FX_EXTENDED.ft.umn;
            }
            else
            {
                func22 = new XFunc(FX_EXTENDED.ft.nps.abir);
                FX_EXTENDED.ft.umn = func22;
            }
            compiledRule13.AddCheck(num11 != 0, id11, flag11, message11, func22);
            CompiledPattern obj17 = P82;
            // This context matches a whole PostalTradeAddress under the legal organization, and
            // its only check is a not-used warning on the element itself.
            string str9 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress";
            XFunc func23;
            if (FX_EXTENDED.ft.umo != null)
            {
                func23 = FX_EXTENDED.ft.umo;
            }
            else
            {
                func23 = new XFunc(FX_EXTENDED.ft.nps.abiu);
                FX_EXTENDED.ft.umo = func23;
            }
            CompiledRule compiledRule15 = obj17.AddRule(str9, func23);
            int num12 = 1;
            string id12 = "FX-NOT-USED";
            string flag12 = "warning";
            string message12 = "Element 'ram:PostalTradeAddress' is marked as not used in the given context.";
            XFunc func24;
            if (FX_EXTENDED.ft.ump != null)
            {
                func24 = FX_EXTENDED.ft.ump;
            }
            else
            {
                func24 = new XFunc(FX_EXTENDED.ft.nps.abiv);
                FX_EXTENDED.ft.ump = func24;
            }
            compiledRule15.AddCheck(num12 != 0, id12, flag12, message12, func24);
            CompiledPattern obj19 = P82;
            // The predicate excludes the VA and FC variants capped in Pattern82_Part88. Example: a
            // registration whose ID has schemeID "XX", or whose ID has no schemeID at all, makes
            // both comparisons false, so both not() calls are true and this rule's context matches
            // it.
            string str10 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ManufacturerTradeParty/ram:SpecifiedTaxRegistration[ not(ram:ID/@schemeID=\"VA\") and  not(ram:ID/@schemeID=\"FC\")]";
            XFunc func25;
            if (FX_EXTENDED.ft.umr != null)
            {
                func25 = FX_EXTENDED.ft.umr;
            }
            else
            {
                func25 = new XFunc(FX_EXTENDED.ft.nps.abiw);
                FX_EXTENDED.ft.umr = func25;
            }
            CompiledRule compiledRule16 = obj19.AddRule(str10, func25);
            // One gives true for AddCheck's first argument, as for every warning-level FX-NOT-USED
            // check in this file.
            int num13 = 1;
            string id13 = "FX-NOT-USED";
            string flag13 = "warning";
            string message13 = "Element variant 'ram:SpecifiedTaxRegistration[ not(ram:ID/@schemeID=\"VA\") and not(ram:ID/@schemeID=\"FC\")]' is marked as not used in the given context.";
            XFunc func26;
            if (FX_EXTENDED.ft.ums != null)
            {
                func26 = FX_EXTENDED.ft.ums;
            }
            else
            {
                func26 = new XFunc(FX_EXTENDED.ft.nps.abiy);
                FX_EXTENDED.ft.ums = func26;
            }
            compiledRule16.AddCheck(num13 != 0, id13, flag13, message13, func26);
        }
    }
}
