/*
 * Registers part of pattern P82: checks located by absolute XPath contexts on the quotation
 * reference and the sales agent party inside the header trade agreement of a
 * rsm:CrossIndustryInvoice document. Every block has the same shape. It chooses a context path,
 * gets that path's context delegate and calls AddRule on P82, then adds named lets with AddLet and
 * checks with AddCheck to the rule that call returned. Each delegate is read from its own field on
 * FX_EXTENDED.ft. While that field is still null, a delegate is wrapped around a method of
 * FX_EXTENDED.ft.nps and written back, so later runs reuse the stored delegates instead of
 * building new ones. The two methods read and write different fields and register different
 * context paths.
 */
using System;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        /// <summary>
        /// Adds ten rules to P82 and returns nothing. Seven are for the quotation reference: the
        /// date-time string inside FormattedIssueDateTime, then IssuerAssignedID, LineID, Name,
        /// ReferenceTypeCode, TypeCode and URIID. One is for SalesAgentTradeParty and gathers five
        /// occurrence checks. Two are for the agent contact's email element and its CompleteNumber
        /// child. None of the delegate fields it reads is also read by Pattern82_Part18.
        /// </summary>
        private void Pattern82_Part17()
        {
            // Every block below works on P82; per-block local names such as dateTimePattern only
            // label which element the block covers and play no other role.
            CompiledPattern dateTimePattern = P82;
            // The context is the qdt:DateTimeString inside the quotation's FormattedIssueDateTime,
            // so the '@format' that both checks of this rule name in their messages is the
            // attribute of that string element.
            string dateTimeContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:QuotationReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString";
            XFunc dateTimeContextFunc;
            // First use of the shared fetch shape: if qzj already holds a delegate from an earlier
            // run it is taken as is, otherwise an XFunc is built over nps.xxe and stored in qzj.
            // Example: on the first call qzj is null, so a new XFunc is created and saved; on a
            // second call of this method the field is set, so the same delegate is reused and
            // nothing is built. Every later fetch in this file repeats this with its own field and
            // its own nps method, and no two fetches share a field.
            if (FX_EXTENDED.ft.qzj != null)
            {
                dateTimeContextFunc = FX_EXTENDED.ft.qzj;
            }
            else
            {
                dateTimeContextFunc = new XFunc(FX_EXTENDED.ft.nps.xxe);
                FX_EXTENDED.ft.qzj = dateTimeContextFunc;
            }

            // AddRule pairs the context path with its delegate on P82 and returns the rule. The
            // let and both checks that follow go through dateTimeLetRule and dateTimeFormatRule,
            // which are assigned from dateTimeRule, and through dateTimeRule itself.
            CompiledRule dateTimeRule = dateTimePattern.AddRule(dateTimeContext, dateTimeContextFunc);
            CompiledRule dateTimeLetRule = dateTimeRule;
            // The let named codeValue17 is registered before either check. This matches the build
            // order used in this file whenever a rule has lets: context first, then lets, then
            // checks.
            string dateTimeLetName = "codeValue17";
            XFunc dateTimeLetFunc;
            if (FX_EXTENDED.ft.qzk != null)
            {
                dateTimeLetFunc = FX_EXTENDED.ft.qzk;
            }
            else
            {
                dateTimeLetFunc = new XFunc(FX_EXTENDED.ft.nps.xxf);
                FX_EXTENDED.ft.qzk = dateTimeLetFunc;
            }

            dateTimeLetRule.AddLet(dateTimeLetName, dateTimeLetFunc);
            CompiledRule dateTimeFormatRule = dateTimeRule;
            // The first AddCheck argument is false for every fatal check in this file and true for
            // every FX-NOT-USED warning. The messages follow the flag: false-flag messages state a
            // requirement (is required, must occur, may occur at maximum, is not allowed), while
            // true-flag messages describe something present in the document.
            bool formatRequiredIsReport = false;
            string formatRequiredId = "FX-ATTR-REQUIRED";
            // Severity is passed as a plain string. Only "fatal" and "warning" occur in this file,
            // and they line up with the check ids: FX-NOT-USED is always a warning, while
            // FX-ATTR-REQUIRED, FX-CODE and FX-OCCURS are always fatal.
            string formatRequiredSeverity = "fatal";
            string formatRequiredMessage = "Attribute '@format' is required in this context.";
            XFunc formatRequiredTest;
            if (FX_EXTENDED.ft.qzl != null)
            {
                formatRequiredTest = FX_EXTENDED.ft.qzl;
            }
            else
            {
                formatRequiredTest = new XFunc(FX_EXTENDED.ft.nps.xxg);
                FX_EXTENDED.ft.qzl = formatRequiredTest;
            }

            // This presence check on '@format' is added before the FX-CODE value check below, so
            // the rule receives them in required-then-value order.
            dateTimeFormatRule.AddCheck(formatRequiredIsReport, formatRequiredId, formatRequiredSeverity, formatRequiredMessage, formatRequiredTest);
            bool formatCodeIsReport = false;
            string formatCodeId = "FX-CODE";
            string formatCodeSeverity = "fatal";
            string formatCodeMessage = "Value of '@format' is not allowed.";
            // No list of permitted values appears in this method; the FX-CODE check carries only
            // the delegate taken from qzo.
            XFunc formatCodeTest;
            if (FX_EXTENDED.ft.qzo != null)
            {
                formatCodeTest = FX_EXTENDED.ft.qzo;
            }
            else
            {
                formatCodeTest = new XFunc(FX_EXTENDED.ft.nps.xxh);
                FX_EXTENDED.ft.qzo = formatCodeTest;
            }

            dateTimeRule.AddCheck(formatCodeIsReport, formatCodeId, formatCodeSeverity, formatCodeMessage, formatCodeTest);
            // The IssuerAssignedID rule has a single true-flag FX-NOT-USED warning and no let. Its
            // message speaks of a schemeID attribute, whereas the LineID, Name, ReferenceTypeCode,
            // TypeCode and URIID rules that follow each name their own element.
            CompiledPattern issuerIdPattern = P82;
            string issuerIdContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:QuotationReferencedDocument/ram:IssuerAssignedID";
            XFunc issuerIdContextFunc;
            if (FX_EXTENDED.ft.qzp != null)
            {
                issuerIdContextFunc = FX_EXTENDED.ft.qzp;
            }
            else
            {
                issuerIdContextFunc = new XFunc(FX_EXTENDED.ft.nps.xxk);
                FX_EXTENDED.ft.qzp = issuerIdContextFunc;
            }

            CompiledRule issuerIdRule = issuerIdPattern.AddRule(issuerIdContext, issuerIdContextFunc);
            bool issuerIdIsReport = true;
            string issuerIdCheckId = "FX-NOT-USED";
            string issuerIdSeverity = "warning";
            string issuerIdMessage = "Attribute @schemeID' marked as not used in the given context.";
            XFunc issuerIdTest;
            if (FX_EXTENDED.ft.qzq != null)
            {
                issuerIdTest = FX_EXTENDED.ft.qzq;
            }
            else
            {
                issuerIdTest = new XFunc(FX_EXTENDED.ft.nps.xxl);
                FX_EXTENDED.ft.qzq = issuerIdTest;
            }

            issuerIdRule.AddCheck(issuerIdIsReport, issuerIdCheckId, issuerIdSeverity, issuerIdMessage, issuerIdTest);
            // From here to the SalesAgentTradeParty block every rule has the same shape: a context
            // path directly under QuotationReferencedDocument, one warning with a true flag and id
            // FX-NOT-USED, and no lets. Each block reads two fields of FX_EXTENDED.ft that no
            // other block uses, one for the context delegate and one for the test.
            CompiledPattern lineIdPattern = P82;
            string lineIdContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:QuotationReferencedDocument/ram:LineID";
            XFunc lineIdContextFunc;
            if (FX_EXTENDED.ft.qzr != null)
            {
                lineIdContextFunc = FX_EXTENDED.ft.qzr;
            }
            else
            {
                lineIdContextFunc = new XFunc(FX_EXTENDED.ft.nps.xxm);
                FX_EXTENDED.ft.qzr = lineIdContextFunc;
            }

            CompiledRule lineIdRule = lineIdPattern.AddRule(lineIdContext, lineIdContextFunc);
            bool lineIdIsReport = true;
            string lineIdCheckId = "FX-NOT-USED";
            string lineIdSeverity = "warning";
            string lineIdMessage = "Element 'ram:LineID' is marked as not used in the given context.";
            XFunc lineIdTest;
            if (FX_EXTENDED.ft.qzs != null)
            {
                lineIdTest = FX_EXTENDED.ft.qzs;
            }
            else
            {
                lineIdTest = new XFunc(FX_EXTENDED.ft.nps.xxn);
                FX_EXTENDED.ft.qzs = lineIdTest;
            }

            lineIdRule.AddCheck(lineIdIsReport, lineIdCheckId, lineIdSeverity, lineIdMessage, lineIdTest);
            // This ram:Name is the child of the quotation reference. The sales agent's own
            // ram:Name is handled by an occurrence check on the SalesAgentTradeParty rule further
            // down, whose message requires exactly one.
            CompiledPattern quotationNamePattern = P82;
            string quotationNameContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:QuotationReferencedDocument/ram:Name";
            XFunc quotationNameContextFunc;
            if (FX_EXTENDED.ft.qzt != null)
            {
                quotationNameContextFunc = FX_EXTENDED.ft.qzt;
            }
            else
            {
                quotationNameContextFunc = new XFunc(FX_EXTENDED.ft.nps.xxo);
                FX_EXTENDED.ft.qzt = quotationNameContextFunc;
            }

            CompiledRule quotationNameRule = quotationNamePattern.AddRule(quotationNameContext, quotationNameContextFunc);
            bool quotationNameIsReport = true;
            string quotationNameCheckId = "FX-NOT-USED";
            string quotationNameSeverity = "warning";
            string quotationNameMessage = "Element 'ram:Name' is marked as not used in the given context.";
            XFunc quotationNameTest;
            if (FX_EXTENDED.ft.qzu != null)
            {
                quotationNameTest = FX_EXTENDED.ft.qzu;
            }
            else
            {
                quotationNameTest = new XFunc(FX_EXTENDED.ft.nps.xxp);
                FX_EXTENDED.ft.qzu = quotationNameTest;
            }

            quotationNameRule.AddCheck(quotationNameIsReport, quotationNameCheckId, quotationNameSeverity, quotationNameMessage, quotationNameTest);
            // ReferenceTypeCode and the TypeCode block after it are distinct context paths, so
            // each gets its own rule and its own pair of delegate fields. Their checks differ only
            // in the element their messages name.
            CompiledPattern referenceTypeCodePattern = P82;
            string referenceTypeCodeContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:QuotationReferencedDocument/ram:ReferenceTypeCode";
            XFunc referenceTypeCodeContextFunc;
            if (FX_EXTENDED.ft.qzv != null)
            {
                referenceTypeCodeContextFunc = FX_EXTENDED.ft.qzv;
            }
            else
            {
                referenceTypeCodeContextFunc = new XFunc(FX_EXTENDED.ft.nps.xxq);
                FX_EXTENDED.ft.qzv = referenceTypeCodeContextFunc;
            }

            CompiledRule referenceTypeCodeRule = referenceTypeCodePattern.AddRule(referenceTypeCodeContext, referenceTypeCodeContextFunc);
            bool referenceTypeCodeIsReport = true;
            string referenceTypeCodeCheckId = "FX-NOT-USED";
            string referenceTypeCodeSeverity = "warning";
            string referenceTypeCodeMessage = "Element 'ram:ReferenceTypeCode' is marked as not used in the given context.";
            XFunc referenceTypeCodeTest;
            if (FX_EXTENDED.ft.qzw != null)
            {
                referenceTypeCodeTest = FX_EXTENDED.ft.qzw;
            }
            else
            {
                referenceTypeCodeTest = new XFunc(FX_EXTENDED.ft.nps.xxr);
                FX_EXTENDED.ft.qzw = referenceTypeCodeTest;
            }

            referenceTypeCodeRule.AddCheck(referenceTypeCodeIsReport, referenceTypeCodeCheckId, referenceTypeCodeSeverity, referenceTypeCodeMessage, referenceTypeCodeTest);
            CompiledPattern typeCodePattern = P82;
            string typeCodeContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:QuotationReferencedDocument/ram:TypeCode";
            XFunc typeCodeContextFunc;
            if (FX_EXTENDED.ft.qzx != null)
            {
                typeCodeContextFunc = FX_EXTENDED.ft.qzx;
            }
            else
            {
                typeCodeContextFunc = new XFunc(FX_EXTENDED.ft.nps.xxs);
                FX_EXTENDED.ft.qzx = typeCodeContextFunc;
            }

            CompiledRule typeCodeRule = typeCodePattern.AddRule(typeCodeContext, typeCodeContextFunc);
            bool typeCodeIsReport = true;
            string typeCodeCheckId = "FX-NOT-USED";
            string typeCodeSeverity = "warning";
            string typeCodeMessage = "Element 'ram:TypeCode' is marked as not used in the given context.";
            XFunc typeCodeTest;
            if (FX_EXTENDED.ft.qzy != null)
            {
                typeCodeTest = FX_EXTENDED.ft.qzy;
            }
            else
            {
                typeCodeTest = new XFunc(FX_EXTENDED.ft.nps.xxt);
                FX_EXTENDED.ft.qzy = typeCodeTest;
            }

            typeCodeRule.AddCheck(typeCodeIsReport, typeCodeCheckId, typeCodeSeverity, typeCodeMessage, typeCodeTest);
            // URIID also appears under the agent contact's email, fax and telephone elements in
            // Pattern82_Part18. Each of those paths gets its own rule there, so this rule covers
            // only the quotation reference's URIID.
            CompiledPattern quotationUriIdPattern = P82;
            string quotationUriIdContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:QuotationReferencedDocument/ram:URIID";
            XFunc quotationUriIdContextFunc;
            if (FX_EXTENDED.ft.qzz != null)
            {
                quotationUriIdContextFunc = FX_EXTENDED.ft.qzz;
            }
            else
            {
                quotationUriIdContextFunc = new XFunc(FX_EXTENDED.ft.nps.xxu);
                FX_EXTENDED.ft.qzz = quotationUriIdContextFunc;
            }

            CompiledRule quotationUriIdRule = quotationUriIdPattern.AddRule(quotationUriIdContext, quotationUriIdContextFunc);
            bool quotationUriIdIsReport = true;
            string quotationUriIdCheckId = "FX-NOT-USED";
            string quotationUriIdSeverity = "warning";
            string quotationUriIdMessage = "Element 'ram:URIID' is marked as not used in the given context.";
            XFunc quotationUriIdTest;
            if (FX_EXTENDED.ft.raa != null)
            {
                quotationUriIdTest = FX_EXTENDED.ft.raa;
            }
            else
            {
                quotationUriIdTest = new XFunc(FX_EXTENDED.ft.nps.xxv);
                FX_EXTENDED.ft.raa = quotationUriIdTest;
            }

            quotationUriIdRule.AddCheck(quotationUriIdIsReport, quotationUriIdCheckId, quotationUriIdSeverity, quotationUriIdMessage, quotationUriIdTest);
            // The sales agent party gets one rule carrying five fatal FX-OCCURS checks on its
            // children, rather than one rule per child as with the quotation reference.
            // agentIdRule, agentNameRule, agentRoleCodeRule and agentUriRule are all assigned from
            // agentRule, and the tax check is added through agentRule itself, so all five go to
            // the rule AddRule returns below.
            CompiledPattern agentPattern = P82;
            string agentContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty";
            XFunc agentContextFunc;
            if (FX_EXTENDED.ft.rab != null)
            {
                agentContextFunc = FX_EXTENDED.ft.rab;
            }
            else
            {
                agentContextFunc = new XFunc(FX_EXTENDED.ft.nps.xxw);
                FX_EXTENDED.ft.rab = agentContextFunc;
            }

            CompiledRule agentRule = agentPattern.AddRule(agentContext, agentContextFunc);
            CompiledRule agentIdRule = agentRule;
            bool agentIdIsReport = false;
            // FX-OCCURS is the id of every occurrence check in this file, so the id names the kind
            // of check rather than the element; only the message tells the five checks on this
            // rule apart.
            string agentIdCheckId = "FX-OCCURS";
            string agentIdSeverity = "fatal";
            string agentIdMessage = "Element 'ram:ID' may occur at maximum 1 times.";
            XFunc agentIdTest;
            if (FX_EXTENDED.ft.rac != null)
            {
                agentIdTest = FX_EXTENDED.ft.rac;
            }
            else
            {
                agentIdTest = new XFunc(FX_EXTENDED.ft.nps.xxx);
                FX_EXTENDED.ft.rac = agentIdTest;
            }

            agentIdRule.AddCheck(agentIdIsReport, agentIdCheckId, agentIdSeverity, agentIdMessage, agentIdTest);
            CompiledRule agentNameRule = agentRule;
            // Of the five, only ram:Name is worded as exactly one; the other four messages allow
            // at most one. By that wording, an agent party without ram:Name fails this check,
            // while one without ram:ID does not fail the previous one.
            bool agentNameIsReport = false;
            string agentNameCheckId = "FX-OCCURS";
            string agentNameSeverity = "fatal";
            string agentNameMessage = "Element 'ram:Name' must occur exactly 1 times.";
            XFunc agentNameTest;
            if (FX_EXTENDED.ft.rad != null)
            {
                agentNameTest = FX_EXTENDED.ft.rad;
            }
            else
            {
                agentNameTest = new XFunc(FX_EXTENDED.ft.nps.xxy);
                FX_EXTENDED.ft.rad = agentNameTest;
            }

            agentNameRule.AddCheck(agentNameIsReport, agentNameCheckId, agentNameSeverity, agentNameMessage, agentNameTest);
            CompiledRule agentRoleCodeRule = agentRule;
            bool agentRoleCodeIsReport = false;
            string agentRoleCodeCheckId = "FX-OCCURS";
            string agentRoleCodeSeverity = "fatal";
            string agentRoleCodeMessage = "Element 'ram:RoleCode' may occur at maximum 1 times.";
            XFunc agentRoleCodeTest;
            if (FX_EXTENDED.ft.rae != null)
            {
                agentRoleCodeTest = FX_EXTENDED.ft.rae;
            }
            else
            {
                agentRoleCodeTest = new XFunc(FX_EXTENDED.ft.nps.xxz);
                FX_EXTENDED.ft.rae = agentRoleCodeTest;
            }

            agentRoleCodeRule.AddCheck(agentRoleCodeIsReport, agentRoleCodeCheckId, agentRoleCodeSeverity, agentRoleCodeMessage, agentRoleCodeTest);
            CompiledRule agentUriRule = agentRule;
            bool agentUriIsReport = false;
            string agentUriCheckId = "FX-OCCURS";
            string agentUriSeverity = "fatal";
            string agentUriMessage = "Element 'ram:URIUniversalCommunication' may occur at maximum 1 times.";
            XFunc agentUriTest;
            if (FX_EXTENDED.ft.raf != null)
            {
                agentUriTest = FX_EXTENDED.ft.raf;
            }
            else
            {
                agentUriTest = new XFunc(FX_EXTENDED.ft.nps.xya);
                FX_EXTENDED.ft.raf = agentUriTest;
            }

            agentUriRule.AddCheck(agentUriIsReport, agentUriCheckId, agentUriSeverity, agentUriMessage, agentUriTest);
            // The last check has no alias: it goes onto agentRule directly, the same rule the four
            // aliases above were assigned from.
            bool agentTaxIsReport = false;
            string agentTaxCheckId = "FX-OCCURS";
            string agentTaxSeverity = "fatal";
            string agentTaxMessage = "Element 'ram:SpecifiedTaxRegistration' may occur at maximum 1 times.";
            XFunc agentTaxTest;
            if (FX_EXTENDED.ft.rag != null)
            {
                agentTaxTest = FX_EXTENDED.ft.rag;
            }
            else
            {
                agentTaxTest = new XFunc(FX_EXTENDED.ft.nps.xyb);
                FX_EXTENDED.ft.rag = agentTaxTest;
            }

            agentRule.AddCheck(agentTaxIsReport, agentTaxCheckId, agentTaxSeverity, agentTaxMessage, agentTaxTest);
            // The context is the email element itself, one level above the URIID that this rule's
            // fatal check counts. That URIID child gets its own rule, with a schemeID warning, at
            // the start of Pattern82_Part18.
            CompiledPattern emailPattern = P82;
            string emailContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication";
            XFunc emailContextFunc;
            if (FX_EXTENDED.ft.rah != null)
            {
                emailContextFunc = FX_EXTENDED.ft.rah;
            }
            else
            {
                emailContextFunc = new XFunc(FX_EXTENDED.ft.nps.xyc);
                FX_EXTENDED.ft.rah = emailContextFunc;
            }

            CompiledRule emailRule = emailPattern.AddRule(emailContext, emailContextFunc);
            bool emailIsReport = false;
            string emailCheckId = "FX-OCCURS";
            string emailSeverity = "fatal";
            string emailMessage = "Element 'ram:URIID' must occur exactly 1 times.";
            XFunc emailTest;
            if (FX_EXTENDED.ft.rai != null)
            {
                emailTest = FX_EXTENDED.ft.rai;
            }
            else
            {
                emailTest = new XFunc(FX_EXTENDED.ft.nps.xyd);
                FX_EXTENDED.ft.rai = emailTest;
            }

            emailRule.AddCheck(emailIsReport, emailCheckId, emailSeverity, emailMessage, emailTest);
            // Under the email element, CompleteNumber draws a warning. In the fax and telephone
            // blocks of Pattern82_Part18 the roles swap: CompleteNumber is the child whose count
            // is fatal, and URIID is the element warned about.
            CompiledPattern emailNumberPattern = P82;
            string emailNumberContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber";
            XFunc emailNumberContextFunc;
            if (FX_EXTENDED.ft.raj != null)
            {
                emailNumberContextFunc = FX_EXTENDED.ft.raj;
            }
            else
            {
                emailNumberContextFunc = new XFunc(FX_EXTENDED.ft.nps.xye);
                FX_EXTENDED.ft.raj = emailNumberContextFunc;
            }

            CompiledRule emailNumberRule = emailNumberPattern.AddRule(emailNumberContext, emailNumberContextFunc);
            bool emailNumberIsReport = true;
            string emailNumberCheckId = "FX-NOT-USED";
            string emailNumberSeverity = "warning";
            string emailNumberMessage = "Element 'ram:CompleteNumber' is marked as not used in the given context.";
            XFunc emailNumberTest;
            if (FX_EXTENDED.ft.rak != null)
            {
                emailNumberTest = FX_EXTENDED.ft.rak;
            }
            else
            {
                emailNumberTest = new XFunc(FX_EXTENDED.ft.nps.xyf);
                FX_EXTENDED.ft.rak = emailNumberTest;
            }

            emailNumberRule.AddCheck(emailNumberIsReport, emailNumberCheckId, emailNumberSeverity, emailNumberMessage, emailNumberTest);
        }

        /// <summary>
        /// Adds ten more rules for the sales agent to P82 and returns nothing. They cover the email
        /// element's URIID, a pair of rules each for the fax and telephone elements, then
        /// Description, GlobalID, ID, PostalTradeAddress and the address's CountryID. Only GlobalID
        /// and CountryID also register lets (codeValue11 and codeValue10), and only GlobalID and
        /// PostalTradeAddress carry two checks.
        /// </summary>
        private void Pattern82_Part18()
        {
            // This context is the URIID child of the email element, whose count the fatal check in
            // Pattern82_Part17 tests. Here the rule adds only a true-flag warning about a schemeID
            // attribute on it.
            CompiledPattern emailUriIdPattern = P82;
            string emailUriIdContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID";
            XFunc emailUriIdContextFunc;
            if (FX_EXTENDED.ft.ral != null)
            {
                emailUriIdContextFunc = FX_EXTENDED.ft.ral;
            }
            else
            {
                emailUriIdContextFunc = new XFunc(FX_EXTENDED.ft.nps.xyg);
                FX_EXTENDED.ft.ral = emailUriIdContextFunc;
            }

            CompiledRule emailUriIdRule = emailUriIdPattern.AddRule(emailUriIdContext, emailUriIdContextFunc);
            bool emailUriIdIsReport = true;
            string emailUriIdCheckId = "FX-NOT-USED";
            string emailUriIdSeverity = "warning";
            string emailUriIdMessage = "Attribute @schemeID' marked as not used in the given context.";
            XFunc emailUriIdTest;
            if (FX_EXTENDED.ft.ram != null)
            {
                emailUriIdTest = FX_EXTENDED.ft.ram;
            }
            else
            {
                emailUriIdTest = new XFunc(FX_EXTENDED.ft.nps.xyh);
                FX_EXTENDED.ft.ram = emailUriIdTest;
            }

            emailUriIdRule.AddCheck(emailUriIdIsReport, emailUriIdCheckId, emailUriIdSeverity, emailUriIdMessage, emailUriIdTest);
            // The fax element is handled as a pair of rules. This rule counts its CompleteNumber
            // in a fatal check, and the next rule, on its URIID child, raises a warning.
            CompiledPattern faxPattern = P82;
            string faxContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication";
            XFunc faxContextFunc;
            if (FX_EXTENDED.ft.ran != null)
            {
                faxContextFunc = FX_EXTENDED.ft.ran;
            }
            else
            {
                faxContextFunc = new XFunc(FX_EXTENDED.ft.nps.xyi);
                FX_EXTENDED.ft.ran = faxContextFunc;
            }

            CompiledRule faxRule = faxPattern.AddRule(faxContext, faxContextFunc);
            bool faxIsReport = false;
            string faxCheckId = "FX-OCCURS";
            string faxSeverity = "fatal";
            string faxMessage = "Element 'ram:CompleteNumber' must occur exactly 1 times.";
            XFunc faxTest;
            if (FX_EXTENDED.ft.rao != null)
            {
                faxTest = FX_EXTENDED.ft.rao;
            }
            else
            {
                faxTest = new XFunc(FX_EXTENDED.ft.nps.xyj);
                FX_EXTENDED.ft.rao = faxTest;
            }

            faxRule.AddCheck(faxIsReport, faxCheckId, faxSeverity, faxMessage, faxTest);
            CompiledPattern faxUriIdPattern = P82;
            string faxUriIdContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication/ram:URIID";
            XFunc faxUriIdContextFunc;
            if (FX_EXTENDED.ft.rap != null)
            {
                faxUriIdContextFunc = FX_EXTENDED.ft.rap;
            }
            else
            {
                faxUriIdContextFunc = new XFunc(FX_EXTENDED.ft.nps.xyk);
                FX_EXTENDED.ft.rap = faxUriIdContextFunc;
            }

            CompiledRule faxUriIdRule = faxUriIdPattern.AddRule(faxUriIdContext, faxUriIdContextFunc);
            bool faxUriIdIsReport = true;
            string faxUriIdCheckId = "FX-NOT-USED";
            string faxUriIdSeverity = "warning";
            string faxUriIdMessage = "Element 'ram:URIID' is marked as not used in the given context.";
            XFunc faxUriIdTest;
            if (FX_EXTENDED.ft.raq != null)
            {
                faxUriIdTest = FX_EXTENDED.ft.raq;
            }
            else
            {
                faxUriIdTest = new XFunc(FX_EXTENDED.ft.nps.xyl);
                FX_EXTENDED.ft.raq = faxUriIdTest;
            }

            faxUriIdRule.AddCheck(faxUriIdIsReport, faxUriIdCheckId, faxUriIdSeverity, faxUriIdMessage, faxUriIdTest);
            // Same two-rule shape as the fax pair, applied to TelephoneUniversalCommunication,
            // with its own fields on FX_EXTENDED.ft and its own nps methods.
            CompiledPattern phonePattern = P82;
            string phoneContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication";
            XFunc phoneContextFunc;
            if (FX_EXTENDED.ft.rar != null)
            {
                phoneContextFunc = FX_EXTENDED.ft.rar;
            }
            else
            {
                phoneContextFunc = new XFunc(FX_EXTENDED.ft.nps.xym);
                FX_EXTENDED.ft.rar = phoneContextFunc;
            }

            CompiledRule phoneRule = phonePattern.AddRule(phoneContext, phoneContextFunc);
            bool phoneIsReport = false;
            string phoneCheckId = "FX-OCCURS";
            string phoneSeverity = "fatal";
            string phoneMessage = "Element 'ram:CompleteNumber' must occur exactly 1 times.";
            XFunc phoneTest;
            if (FX_EXTENDED.ft.ras != null)
            {
                phoneTest = FX_EXTENDED.ft.ras;
            }
            else
            {
                phoneTest = new XFunc(FX_EXTENDED.ft.nps.xyn);
                FX_EXTENDED.ft.ras = phoneTest;
            }

            phoneRule.AddCheck(phoneIsReport, phoneCheckId, phoneSeverity, phoneMessage, phoneTest);
            CompiledPattern phoneUriIdPattern = P82;
            string phoneUriIdContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID";
            XFunc phoneUriIdContextFunc;
            if (FX_EXTENDED.ft.rat != null)
            {
                phoneUriIdContextFunc = FX_EXTENDED.ft.rat;
            }
            else
            {
                phoneUriIdContextFunc = new XFunc(FX_EXTENDED.ft.nps.xyo);
                FX_EXTENDED.ft.rat = phoneUriIdContextFunc;
            }

            CompiledRule phoneUriIdRule = phoneUriIdPattern.AddRule(phoneUriIdContext, phoneUriIdContextFunc);
            bool phoneUriIdIsReport = true;
            string phoneUriIdCheckId = "FX-NOT-USED";
            string phoneUriIdSeverity = "warning";
            string phoneUriIdMessage = "Element 'ram:URIID' is marked as not used in the given context.";
            XFunc phoneUriIdTest;
            if (FX_EXTENDED.ft.rau != null)
            {
                phoneUriIdTest = FX_EXTENDED.ft.rau;
            }
            else
            {
                phoneUriIdTest = new XFunc(FX_EXTENDED.ft.nps.xyp);
                FX_EXTENDED.ft.rau = phoneUriIdTest;
            }

            phoneUriIdRule.AddCheck(phoneUriIdIsReport, phoneUriIdCheckId, phoneUriIdSeverity, phoneUriIdMessage, phoneUriIdTest);
            // Description is a direct child of the agent party; like the quotation children it
            // gets its own rule with one warning and no let.
            CompiledPattern descriptionPattern = P82;
            string descriptionContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty/ram:Description";
            XFunc descriptionContextFunc;
            if (FX_EXTENDED.ft.rav != null)
            {
                descriptionContextFunc = FX_EXTENDED.ft.rav;
            }
            else
            {
                descriptionContextFunc = new XFunc(FX_EXTENDED.ft.nps.xyq);
                FX_EXTENDED.ft.rav = descriptionContextFunc;
            }

            CompiledRule descriptionRule = descriptionPattern.AddRule(descriptionContext, descriptionContextFunc);
            bool descriptionIsReport = true;
            string descriptionCheckId = "FX-NOT-USED";
            string descriptionSeverity = "warning";
            string descriptionMessage = "Element 'ram:Description' is marked as not used in the given context.";
            XFunc descriptionTest;
            if (FX_EXTENDED.ft.rax != null)
            {
                descriptionTest = FX_EXTENDED.ft.rax;
            }
            else
            {
                descriptionTest = new XFunc(FX_EXTENDED.ft.nps.xyr);
                FX_EXTENDED.ft.rax = descriptionTest;
            }

            descriptionRule.AddCheck(descriptionIsReport, descriptionCheckId, descriptionSeverity, descriptionMessage, descriptionTest);
            // GlobalID is built like the date-time rule of Pattern82_Part17, all on one rule. The
            // order is: context, let codeValue11, a fatal FX-ATTR-REQUIRED check on '@schemeID',
            // then a fatal FX-CODE check on that attribute's value.
            CompiledPattern globalIdPattern = P82;
            string globalIdContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty/ram:GlobalID";
            XFunc globalIdContextFunc;
            if (FX_EXTENDED.ft.ray != null)
            {
                globalIdContextFunc = FX_EXTENDED.ft.ray;
            }
            else
            {
                globalIdContextFunc = new XFunc(FX_EXTENDED.ft.nps.xys);
                FX_EXTENDED.ft.ray = globalIdContextFunc;
            }

            CompiledRule globalIdRule = globalIdPattern.AddRule(globalIdContext, globalIdContextFunc);
            // globalIdLetRule and globalIdSchemeRule are assigned from globalIdRule. The let and
            // the required-attribute check go through them and the FX-CODE check goes through
            // globalIdRule, all onto the rule AddRule returned.
            CompiledRule globalIdLetRule = globalIdRule;
            string globalIdLetName = "codeValue11";
            XFunc globalIdLetFunc;
            if (FX_EXTENDED.ft.raz != null)
            {
                globalIdLetFunc = FX_EXTENDED.ft.raz;
            }
            else
            {
                globalIdLetFunc = new XFunc(FX_EXTENDED.ft.nps.xyt);
                FX_EXTENDED.ft.raz = globalIdLetFunc;
            }

            globalIdLetRule.AddLet(globalIdLetName, globalIdLetFunc);
            CompiledRule globalIdSchemeRule = globalIdRule;
            bool schemeRequiredIsReport = false;
            string schemeRequiredId = "FX-ATTR-REQUIRED";
            string schemeRequiredSeverity = "fatal";
            string schemeRequiredMessage = "Attribute '@schemeID' is required in this context.";
            XFunc schemeRequiredTest;
            if (FX_EXTENDED.ft.rba != null)
            {
                schemeRequiredTest = FX_EXTENDED.ft.rba;
            }
            else
            {
                schemeRequiredTest = new XFunc(FX_EXTENDED.ft.nps.xyu);
                FX_EXTENDED.ft.rba = schemeRequiredTest;
            }

            globalIdSchemeRule.AddCheck(schemeRequiredIsReport, schemeRequiredId, schemeRequiredSeverity, schemeRequiredMessage, schemeRequiredTest);
            // The value check is added after the presence check, giving the same
            // required-then-value order as on the date-time rule.
            bool schemeCodeIsReport = false;
            string schemeCodeId = "FX-CODE";
            string schemeCodeSeverity = "fatal";
            string schemeCodeMessage = "Value of '@schemeID' is not allowed.";
            XFunc schemeCodeTest;
            if (FX_EXTENDED.ft.rbd != null)
            {
                schemeCodeTest = FX_EXTENDED.ft.rbd;
            }
            else
            {
                schemeCodeTest = new XFunc(FX_EXTENDED.ft.nps.xyv);
                FX_EXTENDED.ft.rbd = schemeCodeTest;
            }

            globalIdRule.AddCheck(schemeCodeIsReport, schemeCodeId, schemeCodeSeverity, schemeCodeMessage, schemeCodeTest);
            // These agentIdRule and agentIdTest are locals of this method, not the like-named ones
            // in Pattern82_Part17. There they added an occurrence check to the party rule; here
            // they build a separate rule on the ram:ID element, carrying a schemeID warning.
            CompiledPattern agentIdPattern = P82;
            string agentIdContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty/ram:ID";
            XFunc agentIdContextFunc;
            if (FX_EXTENDED.ft.rbe != null)
            {
                agentIdContextFunc = FX_EXTENDED.ft.rbe;
            }
            else
            {
                agentIdContextFunc = new XFunc(FX_EXTENDED.ft.nps.xyy);
                FX_EXTENDED.ft.rbe = agentIdContextFunc;
            }

            CompiledRule agentIdRule = agentIdPattern.AddRule(agentIdContext, agentIdContextFunc);
            bool agentIdIsReport = true;
            string agentIdCheckId = "FX-NOT-USED";
            string agentIdSeverity = "warning";
            string agentIdMessage = "Attribute @schemeID' marked as not used in the given context.";
            XFunc agentIdTest;
            if (FX_EXTENDED.ft.rbf != null)
            {
                agentIdTest = FX_EXTENDED.ft.rbf;
            }
            else
            {
                agentIdTest = new XFunc(FX_EXTENDED.ft.nps.xyz);
                FX_EXTENDED.ft.rbf = agentIdTest;
            }

            agentIdRule.AddCheck(agentIdIsReport, agentIdCheckId, agentIdSeverity, agentIdMessage, agentIdTest);
            // The postal address rule carries two fatal occurrence checks. The first goes through
            // addressCountryRule, which is assigned from addressRule, and the second through
            // addressRule itself.
            CompiledPattern addressPattern = P82;
            string addressContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty/ram:PostalTradeAddress";
            XFunc addressContextFunc;
            if (FX_EXTENDED.ft.rbg != null)
            {
                addressContextFunc = FX_EXTENDED.ft.rbg;
            }
            else
            {
                addressContextFunc = new XFunc(FX_EXTENDED.ft.nps.xza);
                FX_EXTENDED.ft.rbg = addressContextFunc;
            }

            CompiledRule addressRule = addressPattern.AddRule(addressContext, addressContextFunc);
            CompiledRule addressCountryRule = addressRule;
            bool countryRequiredIsReport = false;
            string countryRequiredId = "FX-OCCURS";
            string countryRequiredSeverity = "fatal";
            string countryRequiredMessage = "Element 'ram:CountryID' must occur exactly 1 times.";
            XFunc countryRequiredTest;
            if (FX_EXTENDED.ft.rbh != null)
            {
                countryRequiredTest = FX_EXTENDED.ft.rbh;
            }
            else
            {
                countryRequiredTest = new XFunc(FX_EXTENDED.ft.nps.xzb);
                FX_EXTENDED.ft.rbh = countryRequiredTest;
            }

            addressCountryRule.AddCheck(countryRequiredIsReport, countryRequiredId, countryRequiredSeverity, countryRequiredMessage, countryRequiredTest);
            // By the messages' wording, CountrySubDivisionName may appear at most once, while
            // CountryID above must appear exactly once. The CountryID element then gets its own
            // rule below for its value.
            bool subDivisionIsReport = false;
            string subDivisionId = "FX-OCCURS";
            string subDivisionSeverity = "fatal";
            string subDivisionMessage = "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.";
            XFunc subDivisionTest;
            if (FX_EXTENDED.ft.rbi != null)
            {
                subDivisionTest = FX_EXTENDED.ft.rbi;
            }
            else
            {
                subDivisionTest = new XFunc(FX_EXTENDED.ft.nps.xzc);
                FX_EXTENDED.ft.rbi = subDivisionTest;
            }

            addressRule.AddCheck(subDivisionIsReport, subDivisionId, subDivisionSeverity, subDivisionMessage, subDivisionTest);
            // CountryID's rule registers let codeValue10 before its one check. Its FX-CODE message
            // names the element's value, and unlike GlobalID no required-attribute check comes
            // before it.
            CompiledPattern countryPattern = P82;
            string countryContext = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SalesAgentTradeParty/ram:PostalTradeAddress/ram:CountryID";
            XFunc countryContextFunc;
            if (FX_EXTENDED.ft.rbj != null)
            {
                countryContextFunc = FX_EXTENDED.ft.rbj;
            }
            else
            {
                countryContextFunc = new XFunc(FX_EXTENDED.ft.nps.xzd);
                FX_EXTENDED.ft.rbj = countryContextFunc;
            }

            CompiledRule countryRule = countryPattern.AddRule(countryContext, countryContextFunc);
            CompiledRule countryLetRule = countryRule;
            string countryLetName = "codeValue10";
            XFunc countryLetFunc;
            if (FX_EXTENDED.ft.rbk != null)
            {
                countryLetFunc = FX_EXTENDED.ft.rbk;
            }
            else
            {
                countryLetFunc = new XFunc(FX_EXTENDED.ft.nps.xze);
                FX_EXTENDED.ft.rbk = countryLetFunc;
            }

            countryLetRule.AddLet(countryLetName, countryLetFunc);
            // As with the other FX-CODE checks, no permitted values appear here; the check holds
            // only the delegate taken from rbn, and it is the last check this method adds.
            bool countryCodeIsReport = false;
            string countryCodeId = "FX-CODE";
            string countryCodeSeverity = "fatal";
            string countryCodeMessage = "Value of 'ram:CountryID' is not allowed.";
            XFunc countryCodeTest;
            if (FX_EXTENDED.ft.rbn != null)
            {
                countryCodeTest = FX_EXTENDED.ft.rbn;
            }
            else
            {
                countryCodeTest = new XFunc(FX_EXTENDED.ft.nps.xzf);
                FX_EXTENDED.ft.rbn = countryCodeTest;
            }

            countryRule.AddCheck(countryCodeIsReport, countryCodeId, countryCodeSeverity, countryCodeMessage, countryCodeTest);
        }
    }
}
