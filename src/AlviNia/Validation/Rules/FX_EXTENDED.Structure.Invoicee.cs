#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414
namespace AlviNia.Validation.Rules {
    using System;
    using AlviNia.Validation.Rules;
    internal partial class FX_EXTENDED:CompiledRuleSet {
        
        /// <summary>
        /// Adds ten rules to P82: the TypeCode and URIID of InvoiceReferencedDocument,
        /// InvoiceeTradeParty itself, and seven rules on the e-mail, fax and telephone
        /// communication elements under the invoicee's DefinedTradeContact and their children.
        /// Every block repeats the same fetch-or-build, AddRule, AddLet, AddCheck sequence, so a
        /// new rule can be added by copying one block.
        /// </summary>
        private void Pattern82_Part39() {
            {
                // Each rule sits in its own brace block so that p, r and the ls_ locals can be
                // declared again in the next block without a name clash. P82 is read again in
                // every block, so each rule goes onto whatever object P82 returns at that point.
                var p = this.P82;
                // If the field rzu already holds an XFunc, that instance is reused. Otherwise a
                // new XFunc over nps.yxb is built and stored. A maintainer adding a rule must give
                // it a field of its own: if two sites shared one field, the second site would
                // reuse the first site's XFunc and never wrap its own nps member.
                XFunc ls_0 = null;
                if ((FX_EXTENDED.ft.rzu != null)) {
                    ls_0 = FX_EXTENDED.ft.rzu;
                } else {
                    // The assignment expression yields the new XFunc, so one statement stores the
                    // same object in both the cache field and ls_0. Later runs then take the
                    // branch above and skip construction.
                    FX_EXTENDED.ft.rzu = (ls_0 = new XFunc(FX_EXTENDED.ft.nps.yxb));
                }
                // AddRule returns the rule object r, and both the let and the check below attach
                // to r. AddRule must therefore run before them. The path targets TypeCode of every
                // InvoiceReferencedDocument in the header trade settlement.
                var r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSett" +
                        "lement/ram:InvoiceReferencedDocument/ram:TypeCode", ls_0);
                {
                    // The inner block keeps ls_1 local to the let. The let uses the same
                    // cache-or-build step as the rule's own context function, with field rzv and
                    // nps.yxc.
                    XFunc ls_1 = null;
                    if ((FX_EXTENDED.ft.rzv != null)) {
                        ls_1 = FX_EXTENDED.ft.rzv;
                    } else {
                        FX_EXTENDED.ft.rzv = (ls_1 = new XFunc(FX_EXTENDED.ft.nps.yxc));
                    }
                    // The named let codeValue51 is registered on r before the FX-CODE check that
                    // follows. The value test for TypeCode is the function wrapped from nps.yxd.
                    r.AddLet("codeValue51", ls_1);
                }
                XFunc ls_3 = null;
                if ((FX_EXTENDED.ft.rzy != null)) {
                    ls_3 = FX_EXTENDED.ft.rzy;
                } else {
                    FX_EXTENDED.ft.rzy = (ls_3 = new XFunc(FX_EXTENDED.ft.nps.yxd));
                }
                // This check is fatal and its first argument is false. Across this file, every
                // fatal check passes false and every FX-NOT-USED warning passes true. A new check
                // should keep that pairing unless AddCheck is known to treat the flag differently.
                r.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:TypeCode\' is not allowed.", ls_3);
            }
            {
                // URIID of InvoiceReferencedDocument has no let. Its single check only reports the
                // element's presence as not used.
                var p = this.P82;
                XFunc ls_4 = null;
                if ((FX_EXTENDED.ft.rzz != null)) {
                    ls_4 = FX_EXTENDED.ft.rzz;
                } else {
                    FX_EXTENDED.ft.rzz = (ls_4 = new XFunc(FX_EXTENDED.ft.nps.yxg));
                }
                var r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSett" +
                        "lement/ram:InvoiceReferencedDocument/ram:URIID", ls_4);
                XFunc ls_6 = null;
                if ((FX_EXTENDED.ft.saa != null)) {
                    ls_6 = FX_EXTENDED.ft.saa;
                } else {
                    FX_EXTENDED.ft.saa = (ls_6 = new XFunc(FX_EXTENDED.ft.nps.yxh));
                }
                // The check is a warning, not fatal, with the true flag that goes with every
                // FX-NOT-USED check here.
                r.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:URIID\' is marked as not used in the given context.", ls_6);
            }
            {
                // The rule's context is the InvoiceeTradeParty element itself. The checks on it
                // count its children rather than test values.
                var p = this.P82;
                XFunc ls_7 = null;
                if ((FX_EXTENDED.ft.sab != null)) {
                    ls_7 = FX_EXTENDED.ft.sab;
                } else {
                    FX_EXTENDED.ft.sab = (ls_7 = new XFunc(FX_EXTENDED.ft.nps.yxi));
                }
                var r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSett" +
                        "lement/ram:InvoiceeTradeParty", ls_7);
                XFunc ls_9 = null;
                if ((FX_EXTENDED.ft.sac != null)) {
                    ls_9 = FX_EXTENDED.ft.sac;
                } else {
                    FX_EXTENDED.ft.sac = (ls_9 = new XFunc(FX_EXTENDED.ft.nps.yxj));
                }
                // Five occurrence checks follow, each with its own cached XFunc (sac to sag over
                // nps.yxj to yxn). ID, RoleCode, URIUniversalCommunication and
                // SpecifiedTaxRegistration are at most 1, and Name is exactly 1.
                r.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ID\' may occur at maximum 1 times.", ls_9);
                XFunc ls_11 = null;
                if ((FX_EXTENDED.ft.sad != null)) {
                    ls_11 = FX_EXTENDED.ft.sad;
                } else {
                    FX_EXTENDED.ft.sad = (ls_11 = new XFunc(FX_EXTENDED.ft.nps.yxk));
                }
                // This is the only exactly-1 rule in this block. By its message, a party with zero
                // or two ram:Name children breaks it, while a party with no ram:ID still meets the
                // at-most-1 rule above.
                r.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:Name\' must occur exactly 1 times.", ls_11);
                XFunc ls_13 = null;
                if ((FX_EXTENDED.ft.sae != null)) {
                    ls_13 = FX_EXTENDED.ft.sae;
                } else {
                    FX_EXTENDED.ft.sae = (ls_13 = new XFunc(FX_EXTENDED.ft.nps.yxl));
                }
                r.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:RoleCode\' may occur at maximum 1 times.", ls_13);
                XFunc ls_15 = null;
                if ((FX_EXTENDED.ft.saf != null)) {
                    ls_15 = FX_EXTENDED.ft.saf;
                } else {
                    FX_EXTENDED.ft.saf = (ls_15 = new XFunc(FX_EXTENDED.ft.nps.yxm));
                }
                // The message text is all that tells these checks apart in output. The id
                // FX-OCCURS and the severity are shared by all five.
                r.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:URIUniversalCommunication\' may occur at maximum 1 times.", ls_15);
                XFunc ls_17 = null;
                if ((FX_EXTENDED.ft.sag != null)) {
                    ls_17 = FX_EXTENDED.ft.sag;
                } else {
                    FX_EXTENDED.ft.sag = (ls_17 = new XFunc(FX_EXTENDED.ft.nps.yxn));
                }
                r.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:SpecifiedTaxRegistration\' may occur at maximum 1 times.", ls_17);
            }
            {
                // This rule and the next two cover the e-mail channel of the invoicee contact.
                // They mirror the fax and telephone pairs further down: here URIID is required and
                // CompleteNumber is marked not used, where those channels do the reverse.
                var p = this.P82;
                XFunc ls_18 = null;
                if ((FX_EXTENDED.ft.sah != null)) {
                    ls_18 = FX_EXTENDED.ft.sah;
                } else {
                    FX_EXTENDED.ft.sah = (ls_18 = new XFunc(FX_EXTENDED.ft.nps.yxo));
                }
                var r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSett" +
                        "lement/ram:InvoiceeTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommu" +
                        "nication", ls_18);
                XFunc ls_20 = null;
                if ((FX_EXTENDED.ft.sai != null)) {
                    ls_20 = FX_EXTENDED.ft.sai;
                } else {
                    FX_EXTENDED.ft.sai = (ls_20 = new XFunc(FX_EXTENDED.ft.nps.yxp));
                }
                // The EmailURIUniversalCommunication container must have exactly one ram:URIID
                // child. For example, an e-mail element with a CompleteNumber but no URIID fails
                // this fatal check.
                r.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:URIID\' must occur exactly 1 times.", ls_20);
            }
            {
                // This rule sits on CompleteNumber inside the e-mail element, the child that the
                // fax and telephone rules require instead.
                var p = this.P82;
                XFunc ls_21 = null;
                if ((FX_EXTENDED.ft.saj != null)) {
                    ls_21 = FX_EXTENDED.ft.saj;
                } else {
                    FX_EXTENDED.ft.saj = (ls_21 = new XFunc(FX_EXTENDED.ft.nps.yxq));
                }
                var r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSett" +
                        "lement/ram:InvoiceeTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommu" +
                        "nication/ram:CompleteNumber", ls_21);
                XFunc ls_23 = null;
                if ((FX_EXTENDED.ft.sak != null)) {
                    ls_23 = FX_EXTENDED.ft.sak;
                } else {
                    FX_EXTENDED.ft.sak = (ls_23 = new XFunc(FX_EXTENDED.ft.nps.yxr));
                }
                // The check reports CompleteNumber under an e-mail address only as a warning. A
                // document carrying it is therefore not rejected by this rule.
                r.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:CompleteNumber\' is marked as not used in the given context.", ls_23);
            }
            {
                // This rule sits on the URIID inside the e-mail element. Only its schemeID
                // attribute is checked, and not the URIID value.
                var p = this.P82;
                XFunc ls_24 = null;
                if ((FX_EXTENDED.ft.sal != null)) {
                    ls_24 = FX_EXTENDED.ft.sal;
                } else {
                    FX_EXTENDED.ft.sal = (ls_24 = new XFunc(FX_EXTENDED.ft.nps.yxs));
                }
                var r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSett" +
                        "lement/ram:InvoiceeTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommu" +
                        "nication/ram:URIID", ls_24);
                XFunc ls_26 = null;
                if ((FX_EXTENDED.ft.sam != null)) {
                    ls_26 = FX_EXTENDED.ft.sam;
                } else {
                    FX_EXTENDED.ft.sam = (ls_26 = new XFunc(FX_EXTENDED.ft.nps.yxt));
                }
                // The warning concerns the schemeID attribute of the e-mail URIID, through the
                // function wrapped from nps.yxt.
                r.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", ls_26);
            }
            {
                // The fax channel: the container rule requires CompleteNumber, and the URIID rule
                // after it flags URIID as not used.
                var p = this.P82;
                XFunc ls_27 = null;
                if ((FX_EXTENDED.ft.san != null)) {
                    ls_27 = FX_EXTENDED.ft.san;
                } else {
                    FX_EXTENDED.ft.san = (ls_27 = new XFunc(FX_EXTENDED.ft.nps.yxu));
                }
                var r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSett" +
                        "lement/ram:InvoiceeTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunicat" +
                        "ion", ls_27);
                XFunc ls_29 = null;
                if ((FX_EXTENDED.ft.sao != null)) {
                    ls_29 = FX_EXTENDED.ft.sao;
                } else {
                    FX_EXTENDED.ft.sao = (ls_29 = new XFunc(FX_EXTENDED.ft.nps.yxv));
                }
                // This is the fatal count check for fax. Exactly one ram:CompleteNumber must sit
                // under FaxUniversalCommunication.
                r.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CompleteNumber\' must occur exactly 1 times.", ls_29);
            }
            {
                // This rule sits on URIID below the fax element, the e-mail channel's required
                // child, which here only draws a warning.
                var p = this.P82;
                XFunc ls_30 = null;
                if ((FX_EXTENDED.ft.sap != null)) {
                    ls_30 = FX_EXTENDED.ft.sap;
                } else {
                    FX_EXTENDED.ft.sap = (ls_30 = new XFunc(FX_EXTENDED.ft.nps.yxw));
                }
                var r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSett" +
                        "lement/ram:InvoiceeTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunicat" +
                        "ion/ram:URIID", ls_30);
                XFunc ls_32 = null;
                if ((FX_EXTENDED.ft.saq != null)) {
                    ls_32 = FX_EXTENDED.ft.saq;
                } else {
                    FX_EXTENDED.ft.saq = (ls_32 = new XFunc(FX_EXTENDED.ft.nps.yxx));
                }
                // The warning level matches the other FX-NOT-USED checks. A fax URIID is reported
                // but does not fail the document by this rule.
                r.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:URIID\' is marked as not used in the given context.", ls_32);
            }
            {
                // The telephone channel repeats the fax pair exactly: container plus
                // CompleteNumber count, then URIID marked not used. Only the path, cache fields
                // and nps members differ.
                var p = this.P82;
                XFunc ls_33 = null;
                if ((FX_EXTENDED.ft.sar != null)) {
                    ls_33 = FX_EXTENDED.ft.sar;
                } else {
                    FX_EXTENDED.ft.sar = (ls_33 = new XFunc(FX_EXTENDED.ft.nps.yxy));
                }
                var r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSett" +
                        "lement/ram:InvoiceeTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalComm" +
                        "unication", ls_33);
                XFunc ls_35 = null;
                if ((FX_EXTENDED.ft.sas != null)) {
                    ls_35 = FX_EXTENDED.ft.sas;
                } else {
                    FX_EXTENDED.ft.sas = (ls_35 = new XFunc(FX_EXTENDED.ft.nps.yxz));
                }
                // One ram:CompleteNumber is required under TelephoneUniversalCommunication; zero
                // or two fail fatally.
                r.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CompleteNumber\' must occur exactly 1 times.", ls_35);
            }
            {
                // This is the last rule of this method, on the telephone URIID, cached in sat with
                // its check in sau.
                var p = this.P82;
                XFunc ls_36 = null;
                if ((FX_EXTENDED.ft.sat != null)) {
                    ls_36 = FX_EXTENDED.ft.sat;
                } else {
                    FX_EXTENDED.ft.sat = (ls_36 = new XFunc(FX_EXTENDED.ft.nps.yya));
                }
                var r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSett" +
                        "lement/ram:InvoiceeTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalComm" +
                        "unication/ram:URIID", ls_36);
                XFunc ls_38 = null;
                if ((FX_EXTENDED.ft.sau != null)) {
                    ls_38 = FX_EXTENDED.ft.sau;
                } else {
                    FX_EXTENDED.ft.sau = (ls_38 = new XFunc(FX_EXTENDED.ft.nps.yyb));
                }
                // This is the same not-used warning text as for the fax URIID, so the reported
                // path is what tells the two apart.
                r.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:URIID\' is marked as not used in the given context.", ls_38);
            }
        }
        
        /// <summary>
        /// Adds ten more rules to P82 for the rest of InvoiceeTradeParty: Description, GlobalID,
        /// ID, the party's PostalTradeAddress with CountryID and PostcodeCode, and
        /// SpecifiedLegalOrganization with its ID and its own PostalTradeAddress, CountryID and
        /// PostcodeCode. The two address groups use the same checks and messages on different
        /// paths.
        /// </summary>
        private void Pattern82_Part40() {
            {
                // The rule on the invoicee's Description carries only a not-used warning.
                var p = this.P82;
                XFunc ls_39 = null;
                if ((FX_EXTENDED.ft.sav != null)) {
                    ls_39 = FX_EXTENDED.ft.sav;
                } else {
                    FX_EXTENDED.ft.sav = (ls_39 = new XFunc(FX_EXTENDED.ft.nps.yyc));
                }
                var r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSett" +
                        "lement/ram:InvoiceeTradeParty/ram:Description", ls_39);
                XFunc ls_41 = null;
                if ((FX_EXTENDED.ft.saw != null)) {
                    ls_41 = FX_EXTENDED.ft.saw;
                } else {
                    FX_EXTENDED.ft.saw = (ls_41 = new XFunc(FX_EXTENDED.ft.nps.yyd));
                }
                r.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:Description\' is marked as not used in the given context.", ls_41);
            }
            {
                // GlobalID is the one rule here with two fatal checks on the same attribute. The
                // first requires schemeID, and the second tests its value against the let
                // registered just before.
                var p = this.P82;
                XFunc ls_42 = null;
                if ((FX_EXTENDED.ft.sax != null)) {
                    ls_42 = FX_EXTENDED.ft.sax;
                } else {
                    FX_EXTENDED.ft.sax = (ls_42 = new XFunc(FX_EXTENDED.ft.nps.yye));
                }
                var r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSett" +
                        "lement/ram:InvoiceeTradeParty/ram:GlobalID", ls_42);
                {
                    XFunc ls_43 = null;
                    if ((FX_EXTENDED.ft.say != null)) {
                        ls_43 = FX_EXTENDED.ft.say;
                    } else {
                        FX_EXTENDED.ft.say = (ls_43 = new XFunc(FX_EXTENDED.ft.nps.yyf));
                    }
                    // codeValue11 is attached to the GlobalID rule ahead of both checks, the same
                    // let-then-check order as the code-list rules in the previous method.
                    r.AddLet("codeValue11", ls_43);
                }
                XFunc ls_45 = null;
                if ((FX_EXTENDED.ft.saz != null)) {
                    ls_45 = FX_EXTENDED.ft.saz;
                } else {
                    FX_EXTENDED.ft.saz = (ls_45 = new XFunc(FX_EXTENDED.ft.nps.yyg));
                }
                // FX-ATTR-REQUIRED fails when GlobalID lacks @schemeID. The FX-CODE check after it
                // then covers a schemeID that is present but has a value outside what nps.yyh
                // accepts.
                r.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@schemeID\' is required in this context.", ls_45);
                XFunc ls_47 = null;
                if ((FX_EXTENDED.ft.sbc != null)) {
                    ls_47 = FX_EXTENDED.ft.sbc;
                } else {
                    FX_EXTENDED.ft.sbc = (ls_47 = new XFunc(FX_EXTENDED.ft.nps.yyh));
                }
                r.AddCheck(false, "FX-CODE", "fatal", "Value of \'@schemeID\' is not allowed.", ls_47);
            }
            {
                // The invoicee's plain ID gets no value check; only its schemeID attribute is
                // flagged as not used. This is unlike GlobalID above, where schemeID is required.
                var p = this.P82;
                XFunc ls_48 = null;
                if ((FX_EXTENDED.ft.sbd != null)) {
                    ls_48 = FX_EXTENDED.ft.sbd;
                } else {
                    FX_EXTENDED.ft.sbd = (ls_48 = new XFunc(FX_EXTENDED.ft.nps.yyk));
                }
                var r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSett" +
                        "lement/ram:InvoiceeTradeParty/ram:ID", ls_48);
                XFunc ls_50 = null;
                if ((FX_EXTENDED.ft.sbe != null)) {
                    ls_50 = FX_EXTENDED.ft.sbe;
                } else {
                    FX_EXTENDED.ft.sbe = (ls_50 = new XFunc(FX_EXTENDED.ft.nps.yyl));
                }
                r.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", ls_50);
            }
            {
                // The party's PostalTradeAddress holds two count checks. CountryID must occur
                // exactly once and CountrySubDivisionName at most once.
                var p = this.P82;
                XFunc ls_51 = null;
                if ((FX_EXTENDED.ft.sbf != null)) {
                    ls_51 = FX_EXTENDED.ft.sbf;
                } else {
                    FX_EXTENDED.ft.sbf = (ls_51 = new XFunc(FX_EXTENDED.ft.nps.yym));
                }
                var r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSett" +
                        "lement/ram:InvoiceeTradeParty/ram:PostalTradeAddress", ls_51);
                XFunc ls_53 = null;
                if ((FX_EXTENDED.ft.sbg != null)) {
                    ls_53 = FX_EXTENDED.ft.sbg;
                } else {
                    FX_EXTENDED.ft.sbg = (ls_53 = new XFunc(FX_EXTENDED.ft.nps.yyn));
                }
                // By this message, an address without ram:CountryID, or with two of them, fails
                // fatally.
                r.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CountryID\' must occur exactly 1 times.", ls_53);
                XFunc ls_55 = null;
                if ((FX_EXTENDED.ft.sbh != null)) {
                    ls_55 = FX_EXTENDED.ft.sbh;
                } else {
                    FX_EXTENDED.ft.sbh = (ls_55 = new XFunc(FX_EXTENDED.ft.nps.yyo));
                }
                r.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CountrySubDivisionName\' may occur at maximum 1 times.", ls_55);
            }
            {
                // This rule sits on the CountryID inside the party address. It registers a let and
                // then an FX-CODE check on the element's value.
                var p = this.P82;
                XFunc ls_56 = null;
                if ((FX_EXTENDED.ft.sbi != null)) {
                    ls_56 = FX_EXTENDED.ft.sbi;
                } else {
                    FX_EXTENDED.ft.sbi = (ls_56 = new XFunc(FX_EXTENDED.ft.nps.yyp));
                }
                var r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSett" +
                        "lement/ram:InvoiceeTradeParty/ram:PostalTradeAddress/ram:CountryID", ls_56);
                {
                    XFunc ls_57 = null;
                    if ((FX_EXTENDED.ft.sbj != null)) {
                        ls_57 = FX_EXTENDED.ft.sbj;
                    } else {
                        FX_EXTENDED.ft.sbj = (ls_57 = new XFunc(FX_EXTENDED.ft.nps.yyq));
                    }
                    // The let name codeValue10 is also registered by the legal-organization
                    // CountryID rule below. Each call goes to a different rule object r, with its
                    // own XFunc (sbj here, sbz there).
                    r.AddLet("codeValue10", ls_57);
                }
                XFunc ls_59 = null;
                if ((FX_EXTENDED.ft.sbm != null)) {
                    ls_59 = FX_EXTENDED.ft.sbm;
                } else {
                    FX_EXTENDED.ft.sbm = (ls_59 = new XFunc(FX_EXTENDED.ft.nps.yyr));
                }
                r.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:CountryID\' is not allowed.", ls_59);
            }
            {
                // The PostcodeCode rule carries two warnings, one per attribute: listID and
                // listVersionID. Neither checks the postcode value itself.
                var p = this.P82;
                XFunc ls_60 = null;
                if ((FX_EXTENDED.ft.sbn != null)) {
                    ls_60 = FX_EXTENDED.ft.sbn;
                } else {
                    FX_EXTENDED.ft.sbn = (ls_60 = new XFunc(FX_EXTENDED.ft.nps.yyu));
                }
                var r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSett" +
                        "lement/ram:InvoiceeTradeParty/ram:PostalTradeAddress/ram:PostcodeCode", ls_60);
                XFunc ls_62 = null;
                if ((FX_EXTENDED.ft.sbo != null)) {
                    ls_62 = FX_EXTENDED.ft.sbo;
                } else {
                    FX_EXTENDED.ft.sbo = (ls_62 = new XFunc(FX_EXTENDED.ft.nps.yyv));
                }
                // Each not-used attribute gets a separate AddCheck with its own cached XFunc (sbo,
                // then sbp), so each attribute is reported on its own.
                r.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID\' marked as not used in the given context.", ls_62);
                XFunc ls_64 = null;
                if ((FX_EXTENDED.ft.sbp != null)) {
                    ls_64 = FX_EXTENDED.ft.sbp;
                } else {
                    FX_EXTENDED.ft.sbp = (ls_64 = new XFunc(FX_EXTENDED.ft.nps.yyw));
                }
                r.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID\' marked as not used in the given context.", ls_64);
            }
            {
                // SpecifiedLegalOrganization/ID registers the let codeValue12 and an FX-CODE check
                // on @schemeID. Unlike GlobalID, it has no FX-ATTR-REQUIRED check before that.
                var p = this.P82;
                XFunc ls_65 = null;
                if ((FX_EXTENDED.ft.sbq != null)) {
                    ls_65 = FX_EXTENDED.ft.sbq;
                } else {
                    FX_EXTENDED.ft.sbq = (ls_65 = new XFunc(FX_EXTENDED.ft.nps.yyx));
                }
                var r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSett" +
                        "lement/ram:InvoiceeTradeParty/ram:SpecifiedLegalOrganization/ram:ID", ls_65);
                {
                    XFunc ls_66 = null;
                    if ((FX_EXTENDED.ft.sbr != null)) {
                        ls_66 = FX_EXTENDED.ft.sbr;
                    } else {
                        FX_EXTENDED.ft.sbr = (ls_66 = new XFunc(FX_EXTENDED.ft.nps.yyy));
                    }
                    // codeValue12 is attached before the check that follows, matching the order
                    // used for every let in this file.
                    r.AddLet("codeValue12", ls_66);
                }
                XFunc ls_68 = null;
                if ((FX_EXTENDED.ft.sbu != null)) {
                    ls_68 = FX_EXTENDED.ft.sbu;
                } else {
                    FX_EXTENDED.ft.sbu = (ls_68 = new XFunc(FX_EXTENDED.ft.nps.yyz));
                }
                // This is the fatal code-list check on the legal organization ID's schemeID, with
                // its test in nps.yyz.
                r.AddCheck(false, "FX-CODE", "fatal", "Value of \'@schemeID\' is not allowed.", ls_68);
            }
            {
                // The legal organization's own PostalTradeAddress repeats the party-address count
                // checks: CountryID exactly once and CountrySubDivisionName at most once.
                var p = this.P82;
                XFunc ls_69 = null;
                if ((FX_EXTENDED.ft.sbv != null)) {
                    ls_69 = FX_EXTENDED.ft.sbv;
                } else {
                    FX_EXTENDED.ft.sbv = (ls_69 = new XFunc(FX_EXTENDED.ft.nps.yzc));
                }
                var r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSett" +
                        "lement/ram:InvoiceeTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddr" +
                        "ess", ls_69);
                XFunc ls_71 = null;
                if ((FX_EXTENDED.ft.sbw != null)) {
                    ls_71 = FX_EXTENDED.ft.sbw;
                } else {
                    FX_EXTENDED.ft.sbw = (ls_71 = new XFunc(FX_EXTENDED.ft.nps.yzd));
                }
                r.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CountryID\' must occur exactly 1 times.", ls_71);
                XFunc ls_73 = null;
                if ((FX_EXTENDED.ft.sbx != null)) {
                    ls_73 = FX_EXTENDED.ft.sbx;
                } else {
                    FX_EXTENDED.ft.sbx = (ls_73 = new XFunc(FX_EXTENDED.ft.nps.yze));
                }
                // The message text matches the one on the party address, so the reported path is
                // what tells the two apart.
                r.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CountrySubDivisionName\' may occur at maximum 1 times.", ls_73);
            }
            {
                // This CountryID rule sits under the legal organization's address and reuses the
                // let name codeValue10, with its function cached in sbz.
                var p = this.P82;
                XFunc ls_74 = null;
                if ((FX_EXTENDED.ft.sby != null)) {
                    ls_74 = FX_EXTENDED.ft.sby;
                } else {
                    FX_EXTENDED.ft.sby = (ls_74 = new XFunc(FX_EXTENDED.ft.nps.yzf));
                }
                var r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSett" +
                        "lement/ram:InvoiceeTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddr" +
                        "ess/ram:CountryID", ls_74);
                {
                    XFunc ls_75 = null;
                    if ((FX_EXTENDED.ft.sbz != null)) {
                        ls_75 = FX_EXTENDED.ft.sbz;
                    } else {
                        FX_EXTENDED.ft.sbz = (ls_75 = new XFunc(FX_EXTENDED.ft.nps.yzg));
                    }
                    r.AddLet("codeValue10", ls_75);
                }
                XFunc ls_77 = null;
                if ((FX_EXTENDED.ft.scc != null)) {
                    ls_77 = FX_EXTENDED.ft.scc;
                } else {
                    FX_EXTENDED.ft.scc = (ls_77 = new XFunc(FX_EXTENDED.ft.nps.yzh));
                }
                // This is the fatal FX-CODE check on the legal-organization address CountryID. Its
                // function is cached in scc, apart from sbm used for the party address.
                r.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:CountryID\' is not allowed.", ls_77);
            }
            {
                // This is the final rule, on PostcodeCode of the legal-organization address. It
                // repeats the two attribute warnings of the party-address postcode rule.
                var p = this.P82;
                XFunc ls_78 = null;
                if ((FX_EXTENDED.ft.scd != null)) {
                    ls_78 = FX_EXTENDED.ft.scd;
                } else {
                    FX_EXTENDED.ft.scd = (ls_78 = new XFunc(FX_EXTENDED.ft.nps.yzk));
                }
                var r = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSett" +
                        "lement/ram:InvoiceeTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddr" +
                        "ess/ram:PostcodeCode", ls_78);
                XFunc ls_80 = null;
                if ((FX_EXTENDED.ft.sce != null)) {
                    ls_80 = FX_EXTENDED.ft.sce;
                } else {
                    FX_EXTENDED.ft.sce = (ls_80 = new XFunc(FX_EXTENDED.ft.nps.yzl));
                }
                r.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID\' marked as not used in the given context.", ls_80);
                XFunc ls_82 = null;
                if ((FX_EXTENDED.ft.scf != null)) {
                    ls_82 = FX_EXTENDED.ft.scf;
                } else {
                    FX_EXTENDED.ft.scf = (ls_82 = new XFunc(FX_EXTENDED.ft.nps.yzm));
                }
                // This is the last check registered by this method, the listVersionID warning,
                // cached in scf over nps.yzm.
                r.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID\' marked as not used in the given context.", ls_82);
            }
        }
    }
}
#pragma warning restore 162
#pragma warning restore 219
#pragma warning restore 414
