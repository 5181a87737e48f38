/*
 * Registers structural validation rules for the delivery section of a CrossIndustryInvoice
 * document. It covers the receiving advice reference, the transport movement mode code and the
 * ship-from party with its contact channels, identifiers and postal address. Every block has the
 * same shape: obtain a cached XFunc, pass an absolute element path and that function to AddRule,
 * then attach checks through AddCheck with a flag, an identifier, a severity, a message and
 * another cached XFunc. Two rules also get a named value through AddLet before their value check.
 * Part29 ends on the ship-from email channel and Part30 continues with that channel's children, so
 * the two methods form one run of paths into the same pattern.
 */
using System;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        /// <summary>
        /// Adds rules to P82 in this order: not-used warnings for the children of
        /// ReceivingAdviceReferencedDocument, the ModeCode count and value rules under the
        /// transport movement, four single-occurrence limits on ShipFromTradeParty, and the URIID
        /// requirement on the ship-from email channel. Rules are registered in the order the calls
        /// appear here.
        /// </summary>
        private void Pattern82_Part29()
        {
            // Every local named P8x in this method, P83 through P91 included, is read from
            // this.P82. All rules therefore go into the same pattern object, and the numbering of
            // the locals does not select different patterns.
            CompiledPattern P82 = this.P82;
            string text = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ReceivingAdviceReferencedDocument/ram:IssuerAssignedID";
            XFunc func;
            // Lazy caching: the ft.rnl field is read first. Only when it is still null is a new
            // XFunc built around ft.nps.ykx and stored back into it, so a later run of this method
            // reuses the same delegate object instead of allocating another. Every XFunc in both
            // methods is obtained this way, each from its own field and target pair, so copying a
            // block means giving it a fresh field and target.
            if ((func = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnl) == null)
            {
                func = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnl = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ykx));
            }
            // The rule's context is the IssuerAssignedID element itself, but the one check
            // attached below has a message about that element's @schemeID attribute, not about the
            // element.
            CompiledRule compiledRule = P82.AddRule(text, func);
            // In both methods, the flag passed to AddCheck is true exactly for the FX-NOT-USED
            // checks with severity warning. It is false for every FX-OCCURS, FX-CODE and
            // FX-ATTR-REQUIRED check with severity fatal. A new check of an existing kind would
            // follow the same pairing.
            bool flag = true;
            string text2 = "FX-NOT-USED";
            string text3 = "warning";
            string text4 = "Attribute @schemeID' marked as not used in the given context.";
            XFunc func2;
            if ((func2 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnm) == null)
            {
                func2 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnm = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yky));
            }
            // Identifier, severity and message are plain positional strings. Their order in this
            // call is the only thing tying each string to its role, so swapping two of them would
            // still compile.
            compiledRule.AddCheck(flag, text2, text3, text4, func2);
            // Despite its name, this local is another alias of this.P82, like each P8x local that
            // follows.
            CompiledPattern P83 = this.P82;
            string text5 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ReceivingAdviceReferencedDocument/ram:LineID";
            XFunc func3;
            if ((func3 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnn) == null)
            {
                func3 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnn = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ykz));
            }
            // LineID, Name, ReferenceTypeCode, TypeCode and URIID under
            // ReceivingAdviceReferencedDocument each get their own rule path and a single
            // FX-NOT-USED warning. These five blocks differ only in the element name, the message
            // and their cached function pair.
            CompiledRule compiledRule2 = P83.AddRule(text5, func3);
            bool flag2 = true;
            string text6 = "FX-NOT-USED";
            string text7 = "warning";
            string text8 = "Element 'ram:LineID' is marked as not used in the given context.";
            XFunc func4;
            if ((func4 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rno) == null)
            {
                func4 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rno = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yla));
            }
            compiledRule2.AddCheck(flag2, text6, text7, text8, func4);
            CompiledPattern P84 = this.P82;
            string text9 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ReceivingAdviceReferencedDocument/ram:Name";
            XFunc func5;
            if ((func5 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnp) == null)
            {
                func5 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnp = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ylb));
            }
            // The path ends in ram:Name directly under the receiving advice document. It is
            // distinct from any Name element elsewhere in the tree, because every rule here is
            // keyed by its full absolute path.
            CompiledRule compiledRule3 = P84.AddRule(text9, func5);
            bool flag3 = true;
            string text10 = "FX-NOT-USED";
            string text11 = "warning";
            string text12 = "Element 'ram:Name' is marked as not used in the given context.";
            XFunc func6;
            if ((func6 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnq) == null)
            {
                func6 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnq = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ylc));
            }
            compiledRule3.AddCheck(flag3, text10, text11, text12, func6);
            CompiledPattern P85 = this.P82;
            string text13 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ReceivingAdviceReferencedDocument/ram:ReferenceTypeCode";
            XFunc func7;
            if ((func7 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnr) == null)
            {
                func7 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnr = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yld));
            }
            // ReferenceTypeCode and TypeCode (next block) are separate elements with separate
            // rules; each one's warning names only its own element.
            CompiledRule compiledRule4 = P85.AddRule(text13, func7);
            bool flag4 = true;
            string text14 = "FX-NOT-USED";
            string text15 = "warning";
            string text16 = "Element 'ram:ReferenceTypeCode' is marked as not used in the given context.";
            XFunc func8;
            if ((func8 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rns) == null)
            {
                func8 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rns = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yle));
            }
            compiledRule4.AddCheck(flag4, text14, text15, text16, func8);
            CompiledPattern P86 = this.P82;
            string text17 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ReceivingAdviceReferencedDocument/ram:TypeCode";
            XFunc func9;
            if ((func9 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnt) == null)
            {
                func9 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnt = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ylf));
            }
            CompiledRule compiledRule5 = P86.AddRule(text17, func9);
            bool flag5 = true;
            string text18 = "FX-NOT-USED";
            string text19 = "warning";
            string text20 = "Element 'ram:TypeCode' is marked as not used in the given context.";
            XFunc func10;
            if ((func10 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnu) == null)
            {
                func10 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnu = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ylg));
            }
            compiledRule5.AddCheck(flag5, text18, text19, text20, func10);
            CompiledPattern P87 = this.P82;
            string text21 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ReceivingAdviceReferencedDocument/ram:URIID";
            XFunc func11;
            if ((func11 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnv) == null)
            {
                func11 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnv = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ylh));
            }
            // This is the last of the receiving advice rules; from here the paths move to
            // RelatedSupplyChainConsignment and then to ShipFromTradeParty.
            CompiledRule compiledRule6 = P87.AddRule(text21, func11);
            bool flag6 = true;
            string text22 = "FX-NOT-USED";
            string text23 = "warning";
            string text24 = "Element 'ram:URIID' is marked as not used in the given context.";
            XFunc func12;
            if ((func12 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnw) == null)
            {
                func12 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnw = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yli));
            }
            compiledRule6.AddCheck(flag6, text22, text23, text24, func12);
            CompiledPattern P88 = this.P82;
            string text25 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:RelatedSupplyChainConsignment/ram:SpecifiedLogisticsTransportMovement";
            XFunc func13;
            if ((func13 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnx) == null)
            {
                func13 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnx = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ylj));
            }
            // The context of this rule is the movement element, not ModeCode. Its one fatal check
            // is worded as a count of ModeCode children, so by its message a movement with zero or
            // with two ModeCode elements is what it reports.
            CompiledRule compiledRule7 = P88.AddRule(text25, func13);
            bool flag7 = false;
            string text26 = "FX-OCCURS";
            string text27 = "fatal";
            string text28 = "Element 'ram:ModeCode' must occur exactly 1 times.";
            XFunc func14;
            if ((func14 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rny) == null)
            {
                func14 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rny = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ylk));
            }
            compiledRule7.AddCheck(flag7, text26, text27, text28, func14);
            CompiledPattern P89 = this.P82;
            string text29 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:RelatedSupplyChainConsignment/ram:SpecifiedLogisticsTransportMovement/ram:ModeCode";
            XFunc func15;
            if ((func15 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnz) == null)
            {
                func15 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rnz = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yll));
            }
            // A separate rule anchored on ModeCode itself carries the value check. The count of
            // ModeCode elements is checked from the parent movement rule above.
            CompiledRule compiledRule8 = P89.AddRule(text29, func15);
            // compiledRule9 is only a second name for compiledRule8, so the AddLet below and the
            // FX-CODE AddCheck after it attach to the same rule object.
            CompiledRule compiledRule9 = compiledRule8;
            string text30 = "codeValue41";
            XFunc func16;
            if ((func16 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.roa) == null)
            {
                func16 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.roa = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ylm));
            }
            // The name codeValue41 is passed as it stands, and AddLet runs before the FX-CODE
            // check is added to the same rule. Moving this call after AddCheck would change the
            // order in which the rule receives its let and its check.
            compiledRule9.AddLet(text30, func16);
            bool flag8 = false;
            string text31 = "FX-CODE";
            string text32 = "fatal";
            string text33 = "Value of 'ram:ModeCode' is not allowed.";
            XFunc func17;
            if ((func17 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rod) == null)
            {
                func17 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rod = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yln));
            }
            // The value check is fatal, like the count check above it. A ModeCode that is present
            // exactly once can still fail here if its value is not accepted.
            compiledRule8.AddCheck(flag8, text31, text32, text33, func17);
            CompiledPattern P90 = this.P82;
            string text34 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty";
            XFunc func18;
            if ((func18 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.roe) == null)
            {
                func18 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.roe = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ylq));
            }
            // One rule on ShipFromTradeParty carries four fatal occurrence checks, each capping a
            // child at one instance: ID, RoleCode, URIUniversalCommunication and
            // SpecifiedTaxRegistration. None of them requires the child to be present; per the
            // messages, zero is acceptable and two is not.
            CompiledRule compiledRule10 = P90.AddRule(text34, func18);
            // compiledRule11, compiledRule12 and compiledRule13 are all the same object as
            // compiledRule10. The aliases do not create new rules.
            CompiledRule compiledRule11 = compiledRule10;
            bool flag9 = false;
            string text35 = "FX-OCCURS";
            string text36 = "fatal";
            string text37 = "Element 'ram:ID' may occur at maximum 1 times.";
            XFunc func19;
            if ((func19 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rof) == null)
            {
                func19 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rof = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ylr));
            }
            compiledRule11.AddCheck(flag9, text35, text36, text37, func19);
            CompiledRule compiledRule12 = compiledRule10;
            bool flag10 = false;
            string text38 = "FX-OCCURS";
            string text39 = "fatal";
            string text40 = "Element 'ram:RoleCode' may occur at maximum 1 times.";
            XFunc func20;
            if ((func20 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rog) == null)
            {
                func20 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rog = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yls));
            }
            compiledRule12.AddCheck(flag10, text38, text39, text40, func20);
            CompiledRule compiledRule13 = compiledRule10;
            bool flag11 = false;
            string text41 = "FX-OCCURS";
            string text42 = "fatal";
            string text43 = "Element 'ram:URIUniversalCommunication' may occur at maximum 1 times.";
            XFunc func21;
            if ((func21 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.roh) == null)
            {
                func21 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.roh = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ylt));
            }
            compiledRule13.AddCheck(flag11, text41, text42, text43, func21);
            bool flag12 = false;
            string text44 = "FX-OCCURS";
            string text45 = "fatal";
            string text46 = "Element 'ram:SpecifiedTaxRegistration' may occur at maximum 1 times.";
            XFunc func22;
            if ((func22 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.roi) == null)
            {
                func22 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.roi = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ylu));
            }
            // The fourth limit is added through compiledRule10 directly instead of through an
            // alias. The target is the same rule as for the three checks before it.
            compiledRule10.AddCheck(flag12, text44, text45, text46, func22);
            CompiledPattern P91 = this.P82;
            string text47 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication";
            XFunc func23;
            if ((func23 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.roj) == null)
            {
                func23 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.roj = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ylv));
            }
            // The email channel's own rule requires exactly one URIID child. The rules for that
            // channel's children start Part30.
            CompiledRule compiledRule14 = P91.AddRule(text47, func23);
            bool flag13 = false;
            string text48 = "FX-OCCURS";
            string text49 = "fatal";
            string text50 = "Element 'ram:URIID' must occur exactly 1 times.";
            XFunc func24;
            if ((func24 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rok) == null)
            {
                func24 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rok = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ylw));
            }
            // This is the last registration in this method; Part30 continues on the same pattern
            // with the email channel's children.
            compiledRule14.AddCheck(flag13, text48, text49, text50, func24);
        }

        /// <summary>
        /// Continues registration into P82 for the ship-from party. It covers the email, fax and
        /// telephone contact channels and their children, the Description, GlobalID and ID
        /// elements, and the occurrence limits on PostalTradeAddress.
        /// </summary>
        private void Pattern82_Part30()
        {
            // As in Part29, this local and every later P8x local in this method read this.P82.
            CompiledPattern P82 = this.P82;
            string text = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber";
            XFunc func;
            if ((func = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rol) == null)
            {
                func = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rol = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ylx));
            }
            CompiledRule compiledRule = P82.AddRule(text, func);
            bool flag = true;
            string text2 = "FX-NOT-USED";
            string text3 = "warning";
            // Under the email channel, CompleteNumber only draws a warning, while URIID is
            // required by a fatal check in Part29. The fax and telephone channels below invert
            // this: CompleteNumber is required exactly once, and URIID only draws a warning.
            string text4 = "Element 'ram:CompleteNumber' is marked as not used in the given context.";
            XFunc func2;
            if ((func2 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rom) == null)
            {
                func2 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rom = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yly));
            }
            compiledRule.AddCheck(flag, text2, text3, text4, func2);
            CompiledPattern P83 = this.P82;
            string text5 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID";
            XFunc func3;
            if ((func3 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.ron) == null)
            {
                func3 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.ron = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ylz));
            }
            // The rule is anchored on the email URIID element. Its single warning concerns the
            // @schemeID attribute on it, not the element, which the parent rule requires.
            CompiledRule compiledRule2 = P83.AddRule(text5, func3);
            bool flag2 = true;
            string text6 = "FX-NOT-USED";
            string text7 = "warning";
            string text8 = "Attribute @schemeID' marked as not used in the given context.";
            XFunc func4;
            if ((func4 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.roo) == null)
            {
                func4 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.roo = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yma));
            }
            compiledRule2.AddCheck(flag2, text6, text7, text8, func4);
            CompiledPattern P84 = this.P82;
            string text9 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication";
            XFunc func5;
            if ((func5 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rop) == null)
            {
                func5 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rop = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ymb));
            }
            // The fax channel's rule is fatal on the count of CompleteNumber, for example when a
            // fax entry has only a URIID and no CompleteNumber.
            CompiledRule compiledRule3 = P84.AddRule(text9, func5);
            bool flag3 = false;
            string text10 = "FX-OCCURS";
            string text11 = "fatal";
            string text12 = "Element 'ram:CompleteNumber' must occur exactly 1 times.";
            XFunc func6;
            if ((func6 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.roq) == null)
            {
                func6 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.roq = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ymc));
            }
            compiledRule3.AddCheck(flag3, text10, text11, text12, func6);
            CompiledPattern P85 = this.P82;
            string text13 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication/ram:URIID";
            XFunc func7;
            if ((func7 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.ror) == null)
            {
                func7 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.ror = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ymd));
            }
            // A URIID under the fax channel is accepted but raises a warning. It does not affect
            // the fatal CompleteNumber count above.
            CompiledRule compiledRule4 = P85.AddRule(text13, func7);
            bool flag4 = true;
            string text14 = "FX-NOT-USED";
            string text15 = "warning";
            string text16 = "Element 'ram:URIID' is marked as not used in the given context.";
            XFunc func8;
            if ((func8 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.ros) == null)
            {
                func8 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.ros = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yme));
            }
            compiledRule4.AddCheck(flag4, text14, text15, text16, func8);
            CompiledPattern P86 = this.P82;
            string text17 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication";
            XFunc func9;
            if ((func9 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rou) == null)
            {
                func9 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rou = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ymf));
            }
            // The telephone channel mirrors the fax channel: the same fatal exactly-once check on
            // CompleteNumber, followed by a not-used warning on URIID.
            CompiledRule compiledRule5 = P86.AddRule(text17, func9);
            bool flag5 = false;
            string text18 = "FX-OCCURS";
            string text19 = "fatal";
            string text20 = "Element 'ram:CompleteNumber' must occur exactly 1 times.";
            XFunc func10;
            if ((func10 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rov) == null)
            {
                func10 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rov = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ymg));
            }
            compiledRule5.AddCheck(flag5, text18, text19, text20, func10);
            CompiledPattern P87 = this.P82;
            string text21 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID";
            XFunc func11;
            if ((func11 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rox) == null)
            {
                func11 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rox = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ymh));
            }
            CompiledRule compiledRule6 = P87.AddRule(text21, func11);
            bool flag6 = true;
            string text22 = "FX-NOT-USED";
            string text23 = "warning";
            string text24 = "Element 'ram:URIID' is marked as not used in the given context.";
            XFunc func12;
            if ((func12 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.roy) == null)
            {
                func12 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.roy = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ymi));
            }
            compiledRule6.AddCheck(flag6, text22, text23, text24, func12);
            CompiledPattern P88 = this.P82;
            string text25 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty/ram:Description";
            XFunc func13;
            if ((func13 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.roz) == null)
            {
                func13 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.roz = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ymj));
            }
            // Description on the ship-from party only draws a warning. No occurrence limit on it
            // is registered here.
            CompiledRule compiledRule7 = P88.AddRule(text25, func13);
            bool flag7 = true;
            string text26 = "FX-NOT-USED";
            string text27 = "warning";
            string text28 = "Element 'ram:Description' is marked as not used in the given context.";
            XFunc func14;
            if ((func14 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rpa) == null)
            {
                func14 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rpa = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ymk));
            }
            compiledRule7.AddCheck(flag7, text26, text27, text28, func14);
            CompiledPattern P89 = this.P82;
            string text29 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty/ram:GlobalID";
            XFunc func15;
            if ((func15 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rpb) == null)
            {
                func15 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rpb = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yml));
            }
            // GlobalID gets one rule with a let and two fatal checks. An element with no @schemeID
            // matches the FX-ATTR-REQUIRED message, while one whose @schemeID carries a value that
            // is not accepted matches the FX-CODE message.
            CompiledRule compiledRule8 = P89.AddRule(text29, func15);
            // compiledRule9 and compiledRule10 both alias compiledRule8, so the let and both
            // checks below land on the single GlobalID rule.
            CompiledRule compiledRule9 = compiledRule8;
            string text30 = "codeValue11";
            XFunc func16;
            if ((func16 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rpc) == null)
            {
                func16 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rpc = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ymm));
            }
            // As with codeValue41 above, the let is attached before the two checks on the same
            // rule, and codeValue11 is passed as it stands.
            compiledRule9.AddLet(text30, func16);
            CompiledRule compiledRule10 = compiledRule8;
            bool flag8 = false;
            string text31 = "FX-ATTR-REQUIRED";
            string text32 = "fatal";
            string text33 = "Attribute '@schemeID' is required in this context.";
            XFunc func17;
            if ((func17 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rpd) == null)
            {
                func17 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rpd = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ymn));
            }
            // The presence check is added before the value check, so the rule lists the
            // required-attribute check first and the allowed-value check second.
            compiledRule10.AddCheck(flag8, text31, text32, text33, func17);
            bool flag9 = false;
            string text34 = "FX-CODE";
            string text35 = "fatal";
            string text36 = "Value of '@schemeID' is not allowed.";
            XFunc func18;
            if ((func18 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rpg) == null)
            {
                func18 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rpg = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ymo));
            }
            compiledRule8.AddCheck(flag9, text34, text35, text36, func18);
            CompiledPattern P90 = this.P82;
            string text37 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty/ram:ID";
            XFunc func19;
            if ((func19 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rph) == null)
            {
                func19 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rph = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ymr));
            }
            // The party ID element itself is not flagged. The check on it warns about @schemeID,
            // in contrast to GlobalID just above, where the same attribute is required and its
            // value is checked.
            CompiledRule compiledRule11 = P90.AddRule(text37, func19);
            bool flag10 = true;
            string text38 = "FX-NOT-USED";
            string text39 = "warning";
            string text40 = "Attribute @schemeID' marked as not used in the given context.";
            XFunc func20;
            if ((func20 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rpi) == null)
            {
                func20 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rpi = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.yms));
            }
            compiledRule11.AddCheck(flag10, text38, text39, text40, func20);
            CompiledPattern P91 = this.P82;
            string text41 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipFromTradeParty/ram:PostalTradeAddress";
            XFunc func21;
            if ((func21 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rpj) == null)
            {
                func21 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rpj = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ymt));
            }
            // The PostalTradeAddress rule holds two fatal occurrence checks. CountryID must be
            // present exactly once, while CountrySubDivisionName may be absent but not repeated.
            CompiledRule compiledRule12 = P91.AddRule(text41, func21);
            CompiledRule compiledRule13 = compiledRule12;
            bool flag11 = false;
            string text42 = "FX-OCCURS";
            string text43 = "fatal";
            string text44 = "Element 'ram:CountryID' must occur exactly 1 times.";
            XFunc func22;
            if ((func22 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rpk) == null)
            {
                func22 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rpk = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ymu));
            }
            compiledRule13.AddCheck(flag11, text42, text43, text44, func22);
            // compiledRule13 and compiledRule14 are both aliases of compiledRule12, so both
            // occurrence checks attach to the one PostalTradeAddress rule.
            CompiledRule compiledRule14 = compiledRule12;
            bool flag12 = false;
            string text45 = "FX-OCCURS";
            string text46 = "fatal";
            string text47 = "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.";
            XFunc func23;
            if ((func23 = global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rpl) == null)
            {
                func23 = (global::AlviNia.Validation.Rules.FX_EXTENDED.ft.rpl = new XFunc(global::AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.ymv));
            }
            compiledRule14.AddCheck(flag12, text45, text46, text47, func23);
        }
    }
}
