/*
 * Registers validation rules on the pattern P82 for part of the header trade agreement of a
 * CrossIndustryInvoice document: the buyer's legal-organization postcode, tax registration and URI
 * communication, the contract referenced document, and the product end-user party with its contact
 * channels. Each rule is created from an absolute XPath context string paired with an XFunc. It
 * then receives checks, each made of a flag, a rule ID, a severity string, a message and an XFunc,
 * and sometimes a named let value. Every XFunc is read from its own static field under
 * FX_EXTENDED.ft when that field is set; otherwise it is built from an nps member and stored
 * there, so later calls reuse it. Checks attach to whichever rule AddRule returned most recently,
 * so the order of calls decides which context each check belongs to.
 */
namespace AlviNia.Validation.Rules
{
    using System;
    using System.Xml.XPath;
    using System.Xml.Schema;
    
    
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        /// <summary>
        /// Adds ten rules in document order, from the buyer legal organization's PostcodeCode down
        /// to the contract document's IssuerAssignedID. temp_85 is overwritten by each AddRule, so
        /// every AddCheck and AddLet below lands on the rule created just above it; moving a check
        /// past the next AddRule silently moves it to another context.
        /// </summary>
        private void Pattern82_Part13()
        {
            CompiledPattern temp_82;
            string temp_83;
            XFunc temp_84;
            CompiledRule temp_85;
            bool temp_86;
            string temp_87;
            string temp_88;
            string temp_89;
            XFunc temp_90;
            bool temp_91;
            string temp_92;
            string temp_93;
            string temp_94;
            XFunc temp_95;
            string temp_96;
            XFunc temp_97;
            bool temp_100;
            string temp_101;
            string temp_102;
            string temp_103;
            XFunc temp_104;
            string temp_105;
            XFunc temp_106;
            XFunc temp_109;
            bool temp_116;
            XFunc temp_120;
            string temp_121;
            XFunc temp_122;
            bool temp_123;
            string temp_124;
            string temp_125;
            string temp_126;
            XFunc temp_127;
            string temp_128;
            XFunc temp_129;
            bool temp_130;
            string temp_131;
            string temp_132;
            string temp_133;
            XFunc temp_134;
            string temp_135;
            XFunc temp_136;
            XFunc temp_139;
            bool temp_146;
            XFunc temp_150;
            string temp_151;
            XFunc temp_152;
            bool temp_153;
            string temp_154;
            string temp_155;
            string temp_156;
            XFunc temp_157;
            string temp_158;
            XFunc temp_159;
            bool temp_160;
            string temp_161;
            string temp_162;
            string temp_163;
            XFunc temp_164;
            string temp_165;
            XFunc temp_166;
            XFunc temp_169;
            bool temp_176;
            XFunc temp_180;
            string temp_181;
            XFunc temp_182;
            bool temp_183;
            string temp_184;
            string temp_185;
            string temp_186;
            XFunc temp_187;
            // P82 is read again before each AddRule, so each rule goes to whatever this.P82 yields
            // at that moment; temp_82 carries no other state between rules.
            temp_82 = this.P82;
            // The context is an absolute path from the document root, so this rule targets only
            // PostcodeCode elements under the buyer's legal organization address and no other
            // PostcodeCode in the invoice.
            temp_83 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:PostcodeCode";
            // This is lazy caching. On the first call qus is null, so the else branch wraps
            // nps.xsn in a new XFunc and stores it in qus. On a second call the if branch takes
            // the stored instance, so both calls hand AddRule the same XFunc. If qus was already
            // set elsewhere, nps.xsn is never read. Every XFunc below follows this shape with a
            // distinct field and a distinct nps member; keep each pairing one-to-one, or a rule
            // would pick up another rule's function.
            if ((FX_EXTENDED.ft.qus != null))
            {
                temp_84 = FX_EXTENDED.ft.qus;
            }
            else
            {
                temp_84 = new XFunc(FX_EXTENDED.ft.nps.xsn);
                FX_EXTENDED.ft.qus = temp_84;
            }
            // The CompiledRule returned here is kept in temp_85 so that the two warning checks
            // that follow can be attached to the PostcodeCode context.
            temp_85 = temp_82.AddRule(temp_83, temp_84);
            // The flag is true on every FX-NOT-USED warning in this document and false on every
            // fatal check. Keep that pairing when adding or editing checks.
            temp_86 = true;
            temp_87 = "FX-NOT-USED";
            temp_88 = "warning";
            temp_89 = "Attribute @listID\' marked as not used in the given context.";
            if ((FX_EXTENDED.ft.qut != null))
            {
                temp_90 = FX_EXTENDED.ft.qut;
            }
            else
            {
                temp_90 = new XFunc(FX_EXTENDED.ft.nps.xso);
                FX_EXTENDED.ft.qut = temp_90;
            }
            // This is the first of two warnings on the PostcodeCode rule. This message names the
            // listID attribute, and the next one names listVersionID.
            temp_85.AddCheck(temp_86, temp_87, temp_88, temp_89, temp_90);
            temp_91 = true;
            temp_92 = "FX-NOT-USED";
            temp_93 = "warning";
            temp_94 = "Attribute @listVersionID\' marked as not used in the given context.";
            if ((FX_EXTENDED.ft.quu != null))
            {
                temp_95 = FX_EXTENDED.ft.quu;
            }
            else
            {
                temp_95 = new XFunc(FX_EXTENDED.ft.nps.xsp);
                FX_EXTENDED.ft.quu = temp_95;
            }
            // temp_85 has not been reassigned since the PostcodeCode rule was created, so this
            // second warning also belongs to that rule.
            temp_85.AddCheck(temp_91, temp_92, temp_93, temp_94, temp_95);
            temp_82 = this.P82;
            // The context is the buyer's SpecifiedTaxRegistration element. Its only check is an
            // occurrence count on its ram:ID child.
            temp_96 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedTaxRegistration";
            if ((FX_EXTENDED.ft.quv != null))
            {
                temp_97 = FX_EXTENDED.ft.quv;
            }
            else
            {
                temp_97 = new XFunc(FX_EXTENDED.ft.nps.xsq);
                FX_EXTENDED.ft.quv = temp_97;
            }
            // Overwriting temp_85 ends the PostcodeCode rule's scope in this method; nothing below
            // can add to it anymore.
            temp_85 = temp_82.AddRule(temp_96, temp_97);
            // The false flag and the fatal severity pair this occurrence check the same way as
            // every other fatal check here.
            temp_100 = false;
            temp_101 = "FX-OCCURS";
            temp_102 = "fatal";
            temp_103 = "Element \'ram:ID\' must occur exactly 1 times.";
            if ((FX_EXTENDED.ft.quw != null))
            {
                temp_104 = FX_EXTENDED.ft.quw;
            }
            else
            {
                temp_104 = new XFunc(FX_EXTENDED.ft.nps.xsr);
                FX_EXTENDED.ft.quw = temp_104;
            }
            // This is the sole check on the tax registration rule. Per its message, zero or two
            // ram:ID children both fail, as fatal FX-OCCURS.
            temp_85.AddCheck(temp_100, temp_101, temp_102, temp_103, temp_104);
            temp_82 = this.P82;
            // The context narrows to the ID element inside the same tax registration, so the
            // checks below look at that element rather than at its parent.
            temp_105 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedTaxRegistration/ram:ID";
            if ((FX_EXTENDED.ft.qux != null))
            {
                temp_106 = FX_EXTENDED.ft.qux;
            }
            else
            {
                temp_106 = new XFunc(FX_EXTENDED.ft.nps.xss);
                FX_EXTENDED.ft.qux = temp_106;
            }
            temp_85 = temp_82.AddRule(temp_105, temp_106);
            // temp_107, and temp_110 below, are only other names for the rule in temp_85. AddLet
            // and both AddCheck calls therefore act on one CompiledRule.
            CompiledRule temp_107 = temp_85;
            // The let name is passed as a literal string; use it exactly as written when changing
            // this rule.
            string temp_108 = "codeValue34";
            if ((FX_EXTENDED.ft.quy != null))
            {
                temp_109 = FX_EXTENDED.ft.quy;
            }
            else
            {
                temp_109 = new XFunc(FX_EXTENDED.ft.nps.xst);
                FX_EXTENDED.ft.quy = temp_109;
            }
            // The let is registered on the rule before either check is added. Each of the rules
            // with a let in this document follows this order.
            temp_107.AddLet(temp_108, temp_109);
            CompiledRule temp_110 = temp_85;
            bool temp_111 = false;
            string temp_112 = "FX-ATTR-REQUIRED";
            string temp_113 = "fatal";
            string temp_114 = "Attribute \'@schemeID\' is required in this context.";
            XFunc temp_115;
            if ((FX_EXTENDED.ft.quz != null))
            {
                temp_115 = FX_EXTENDED.ft.quz;
            }
            else
            {
                temp_115 = new XFunc(FX_EXTENDED.ft.nps.xsu);
                FX_EXTENDED.ft.quz = temp_115;
            }
            // The fatal FX-ATTR-REQUIRED check on the tax registration ID is registered with the
            // message that @schemeID is required.
            temp_110.AddCheck(temp_111, temp_112, temp_113, temp_114, temp_115);
            temp_116 = false;
            string temp_117 = "FX-CODE";
            string temp_118 = "fatal";
            string temp_119 = "Value of \'@schemeID\' is not allowed.";
            if ((FX_EXTENDED.ft.qvc != null))
            {
                temp_120 = FX_EXTENDED.ft.qvc;
            }
            else
            {
                temp_120 = new XFunc(FX_EXTENDED.ft.nps.xsv);
                FX_EXTENDED.ft.qvc = temp_120;
            }
            // This is called through temp_85 instead of temp_110, but both refer to the same rule.
            // The tax registration ID rule therefore ends with one let and two fatal checks, one
            // that @schemeID is present and one that its value is allowed.
            temp_85.AddCheck(temp_116, temp_117, temp_118, temp_119, temp_120);
            temp_82 = this.P82;
            // The context is the buyer's URIUniversalCommunication. It gets a single fatal check
            // that ram:URIID occurs exactly once.
            temp_121 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:URIUniversalCommunication";
            if ((FX_EXTENDED.ft.qvd != null))
            {
                temp_122 = FX_EXTENDED.ft.qvd;
            }
            else
            {
                temp_122 = new XFunc(FX_EXTENDED.ft.nps.xsy);
                FX_EXTENDED.ft.qvd = temp_122;
            }
            // Replacing temp_85 here leaves the tax registration ID rule complete with its let and
            // two checks.
            temp_85 = temp_82.AddRule(temp_121, temp_122);
            temp_123 = false;
            temp_124 = "FX-OCCURS";
            temp_125 = "fatal";
            temp_126 = "Element \'ram:URIID\' must occur exactly 1 times.";
            if ((FX_EXTENDED.ft.qve != null))
            {
                temp_127 = FX_EXTENDED.ft.qve;
            }
            else
            {
                temp_127 = new XFunc(FX_EXTENDED.ft.nps.xsz);
                FX_EXTENDED.ft.qve = temp_127;
            }
            // The message states the bound as exactly one, so a URIUniversalCommunication with no
            // URIID or with several URIIDs is reported as fatal.
            temp_85.AddCheck(temp_123, temp_124, temp_125, temp_126, temp_127);
            temp_82 = this.P82;
            // The CompleteNumber context under the buyer's URI communication only gets a warning,
            // so its presence is flagged but not fatal.
            temp_128 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:URIUniversalCommunication/ram:CompleteNumber";
            if ((FX_EXTENDED.ft.qvf != null))
            {
                temp_129 = FX_EXTENDED.ft.qvf;
            }
            else
            {
                temp_129 = new XFunc(FX_EXTENDED.ft.nps.xta);
                FX_EXTENDED.ft.qvf = temp_129;
            }
            temp_85 = temp_82.AddRule(temp_128, temp_129);
            temp_130 = true;
            temp_131 = "FX-NOT-USED";
            temp_132 = "warning";
            temp_133 = "Element \'ram:CompleteNumber\' is marked as not used in the given context.";
            if ((FX_EXTENDED.ft.qvg != null))
            {
                temp_134 = FX_EXTENDED.ft.qvg;
            }
            else
            {
                temp_134 = new XFunc(FX_EXTENDED.ft.nps.xtb);
                FX_EXTENDED.ft.qvg = temp_134;
            }
            // This non-fatal FX-NOT-USED check is the only check on the CompleteNumber rule.
            temp_85.AddCheck(temp_130, temp_131, temp_132, temp_133, temp_134);
            temp_82 = this.P82;
            // The buyer's URIID gets the same three-step shape as the tax registration ID: a let
            // named codeValue13, a required-@schemeID check and an allowed-value check.
            temp_135 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:URIUniversalCommunication/ram:URIID";
            if ((FX_EXTENDED.ft.qvh != null))
            {
                temp_136 = FX_EXTENDED.ft.qvh;
            }
            else
            {
                temp_136 = new XFunc(FX_EXTENDED.ft.nps.xtc);
                FX_EXTENDED.ft.qvh = temp_136;
            }
            temp_85 = temp_82.AddRule(temp_135, temp_136);
            // temp_137 and temp_140 alias temp_85, so the let and both checks all belong to the
            // URIID rule.
            CompiledRule temp_137 = temp_85;
            string temp_138 = "codeValue13";
            if ((FX_EXTENDED.ft.qvi != null))
            {
                temp_139 = FX_EXTENDED.ft.qvi;
            }
            else
            {
                temp_139 = new XFunc(FX_EXTENDED.ft.nps.xtd);
                FX_EXTENDED.ft.qvi = temp_139;
            }
            // The let is added ahead of the checks on this rule, matching the order used on the
            // tax registration ID.
            temp_137.AddLet(temp_138, temp_139);
            CompiledRule temp_140 = temp_85;
            bool temp_141 = false;
            string temp_142 = "FX-ATTR-REQUIRED";
            string temp_143 = "fatal";
            string temp_144 = "Attribute \'@schemeID\' is required in this context.";
            XFunc temp_145;
            if ((FX_EXTENDED.ft.qvj != null))
            {
                temp_145 = FX_EXTENDED.ft.qvj;
            }
            else
            {
                temp_145 = new XFunc(FX_EXTENDED.ft.nps.xte);
                FX_EXTENDED.ft.qvj = temp_145;
            }
            // This fatal check is registered with the message that @schemeID is required on the
            // buyer's URIID.
            temp_140.AddCheck(temp_141, temp_142, temp_143, temp_144, temp_145);
            temp_146 = false;
            string temp_147 = "FX-CODE";
            string temp_148 = "fatal";
            string temp_149 = "Value of \'@schemeID\' is not allowed.";
            if ((FX_EXTENDED.ft.qvm != null))
            {
                temp_150 = FX_EXTENDED.ft.qvm;
            }
            else
            {
                temp_150 = new XFunc(FX_EXTENDED.ft.nps.xtf);
                FX_EXTENDED.ft.qvm = temp_150;
            }
            // The allowed-value check completes the URIID rule. Its message text matches the one
            // on the tax registration ID, but each check is given its own cached XFunc.
            temp_85.AddCheck(temp_146, temp_147, temp_148, temp_149, temp_150);
            temp_82 = this.P82;
            // The rules now move from the buyer party to ContractReferencedDocument. This context
            // rule requires exactly one IssuerAssignedID child.
            temp_151 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ContractReferencedDocument";
            if ((FX_EXTENDED.ft.qvn != null))
            {
                temp_152 = FX_EXTENDED.ft.qvn;
            }
            else
            {
                temp_152 = new XFunc(FX_EXTENDED.ft.nps.xti);
                FX_EXTENDED.ft.qvn = temp_152;
            }
            temp_85 = temp_82.AddRule(temp_151, temp_152);
            temp_153 = false;
            temp_154 = "FX-OCCURS";
            temp_155 = "fatal";
            temp_156 = "Element \'ram:IssuerAssignedID\' must occur exactly 1 times.";
            if ((FX_EXTENDED.ft.qvo != null))
            {
                temp_157 = FX_EXTENDED.ft.qvo;
            }
            else
            {
                temp_157 = new XFunc(FX_EXTENDED.ft.nps.xtj);
                FX_EXTENDED.ft.qvo = temp_157;
            }
            // This is the only check on the ContractReferencedDocument rule, fatal under
            // FX-OCCURS.
            temp_85.AddCheck(temp_153, temp_154, temp_155, temp_156, temp_157);
            temp_82 = this.P82;
            // An AttachmentBinaryObject inside the contract reference only draws a warning.
            temp_158 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ContractReferencedDocument/ram:AttachmentBinaryObject";
            if ((FX_EXTENDED.ft.qvp != null))
            {
                temp_159 = FX_EXTENDED.ft.qvp;
            }
            else
            {
                temp_159 = new XFunc(FX_EXTENDED.ft.nps.xtk);
                FX_EXTENDED.ft.qvp = temp_159;
            }
            temp_85 = temp_82.AddRule(temp_158, temp_159);
            temp_160 = true;
            temp_161 = "FX-NOT-USED";
            temp_162 = "warning";
            temp_163 = "Element \'ram:AttachmentBinaryObject\' is marked as not used in the given context.";
            if ((FX_EXTENDED.ft.qvq != null))
            {
                temp_164 = FX_EXTENDED.ft.qvq;
            }
            else
            {
                temp_164 = new XFunc(FX_EXTENDED.ft.nps.xtl);
                FX_EXTENDED.ft.qvq = temp_164;
            }
            // The FX-NOT-USED warning is the single check on the AttachmentBinaryObject rule.
            temp_85.AddCheck(temp_160, temp_161, temp_162, temp_163, temp_164);
            temp_82 = this.P82;
            // The context reaches through FormattedIssueDateTime to the qdt:DateTimeString
            // element. This path uses the qdt prefix rather than ram for its last step.
            temp_165 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ContractReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString";
            if ((FX_EXTENDED.ft.qvr != null))
            {
                temp_166 = FX_EXTENDED.ft.qvr;
            }
            else
            {
                temp_166 = new XFunc(FX_EXTENDED.ft.nps.xtm);
                FX_EXTENDED.ft.qvr = temp_166;
            }
            temp_85 = temp_82.AddRule(temp_165, temp_166);
            // temp_167 and temp_170 are aliases of temp_85, so the let named codeValue17 and both
            // checks below attach to the DateTimeString rule.
            CompiledRule temp_167 = temp_85;
            string temp_168 = "codeValue17";
            if ((FX_EXTENDED.ft.qvs != null))
            {
                temp_169 = FX_EXTENDED.ft.qvs;
            }
            else
            {
                temp_169 = new XFunc(FX_EXTENDED.ft.nps.xtn);
                FX_EXTENDED.ft.qvs = temp_169;
            }
            // The let goes on before the checks, in the same order as on the two ID rules above.
            temp_167.AddLet(temp_168, temp_169);
            CompiledRule temp_170 = temp_85;
            bool temp_171 = false;
            string temp_172 = "FX-ATTR-REQUIRED";
            string temp_173 = "fatal";
            string temp_174 = "Attribute \'@format\' is required in this context.";
            XFunc temp_175;
            if ((FX_EXTENDED.ft.qvt != null))
            {
                temp_175 = FX_EXTENDED.ft.qvt;
            }
            else
            {
                temp_175 = new XFunc(FX_EXTENDED.ft.nps.xto);
                FX_EXTENDED.ft.qvt = temp_175;
            }
            // This fatal check concerns the @format attribute of DateTimeString, not @schemeID as
            // on the ID rules.
            temp_170.AddCheck(temp_171, temp_172, temp_173, temp_174, temp_175);
            temp_176 = false;
            string temp_177 = "FX-CODE";
            string temp_178 = "fatal";
            string temp_179 = "Value of \'@format\' is not allowed.";
            if ((FX_EXTENDED.ft.qvw != null))
            {
                temp_180 = FX_EXTENDED.ft.qvw;
            }
            else
            {
                temp_180 = new XFunc(FX_EXTENDED.ft.nps.xtp);
                FX_EXTENDED.ft.qvw = temp_180;
            }
            // The allowed-value check for @format completes the DateTimeString rule, giving it a
            // let plus two fatal checks.
            temp_85.AddCheck(temp_176, temp_177, temp_178, temp_179, temp_180);
            temp_82 = this.P82;
            // This context is the contract document's IssuerAssignedID, the same element whose
            // count was checked from the parent rule above. This rule only looks at its attribute.
            temp_181 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ContractReferencedDocument/ram:IssuerAssignedID";
            if ((FX_EXTENDED.ft.qvx != null))
            {
                temp_182 = FX_EXTENDED.ft.qvx;
            }
            else
            {
                temp_182 = new XFunc(FX_EXTENDED.ft.nps.xts);
                FX_EXTENDED.ft.qvx = temp_182;
            }
            temp_85 = temp_82.AddRule(temp_181, temp_182);
            temp_183 = true;
            temp_184 = "FX-NOT-USED";
            temp_185 = "warning";
            temp_186 = "Attribute @schemeID\' marked as not used in the given context.";
            if ((FX_EXTENDED.ft.qvy != null))
            {
                temp_187 = FX_EXTENDED.ft.qvy;
            }
            else
            {
                temp_187 = new XFunc(FX_EXTENDED.ft.nps.xtt);
                FX_EXTENDED.ft.qvy = temp_187;
            }
            // This last step of the method attaches a schemeID warning to the IssuerAssignedID
            // rule. Nothing follows, so temp_85 is dropped with the rule complete.
            temp_85.AddCheck(temp_183, temp_184, temp_185, temp_186, temp_187);
        }
        /// <summary>
        /// Adds ten more rules to P82, finishing ContractReferencedDocument's children and then
        /// covering ProductEndUserTradeParty and its contact's email and fax channels. temp_191
        /// plays the role temp_85 had above: each check and let goes to the rule returned by the
        /// last AddRule. The cache fields used here are distinct from those in the method above.
        /// </summary>
        private void Pattern82_Part14()
        {
            CompiledPattern temp_188;
            string temp_189;
            XFunc temp_190;
            CompiledRule temp_191;
            bool temp_192;
            string temp_193;
            string temp_194;
            string temp_195;
            XFunc temp_196;
            string temp_197;
            XFunc temp_198;
            bool temp_199;
            string temp_200;
            string temp_201;
            string temp_202;
            XFunc temp_203;
            string temp_204;
            XFunc temp_205;
            XFunc temp_208;
            bool temp_209;
            XFunc temp_213;
            string temp_214;
            XFunc temp_215;
            bool temp_216;
            string temp_217;
            string temp_218;
            string temp_219;
            XFunc temp_220;
            string temp_221;
            XFunc temp_222;
            bool temp_223;
            string temp_224;
            string temp_225;
            string temp_226;
            XFunc temp_227;
            string temp_228;
            XFunc temp_229;
            bool temp_230;
            string temp_231;
            string temp_232;
            string temp_233;
            XFunc temp_234;
            bool temp_235;
            XFunc temp_239;
            bool temp_240;
            XFunc temp_244;
            bool temp_245;
            XFunc temp_249;
            bool temp_250;
            XFunc temp_254;
            string temp_255;
            XFunc temp_256;
            bool temp_257;
            XFunc temp_261;
            string temp_262;
            XFunc temp_263;
            bool temp_264;
            string temp_265;
            string temp_266;
            string temp_267;
            XFunc temp_268;
            string temp_269;
            XFunc temp_270;
            bool temp_271;
            string temp_272;
            string temp_273;
            string temp_274;
            XFunc temp_275;
            string temp_276;
            XFunc temp_277;
            bool temp_278;
            XFunc temp_282;
            temp_188 = this.P82;
            // The contract document's LineID gets a single warning check.
            temp_189 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ContractReferencedDocument/ram:LineID";
            if ((FX_EXTENDED.ft.qvz != null))
            {
                temp_190 = FX_EXTENDED.ft.qvz;
            }
            else
            {
                temp_190 = new XFunc(FX_EXTENDED.ft.nps.xtu);
                FX_EXTENDED.ft.qvz = temp_190;
            }
            // The first rule of this method is created here. temp_191 holds it until the next
            // AddRule replaces it.
            temp_191 = temp_188.AddRule(temp_189, temp_190);
            temp_192 = true;
            temp_193 = "FX-NOT-USED";
            temp_194 = "warning";
            temp_195 = "Element \'ram:LineID\' is marked as not used in the given context.";
            if ((FX_EXTENDED.ft.qwa != null))
            {
                temp_196 = FX_EXTENDED.ft.qwa;
            }
            else
            {
                temp_196 = new XFunc(FX_EXTENDED.ft.nps.xtv);
                FX_EXTENDED.ft.qwa = temp_196;
            }
            // This warning is the only check on the LineID rule.
            temp_191.AddCheck(temp_192, temp_193, temp_194, temp_195, temp_196);
            temp_188 = this.P82;
            // The contract document's Name is likewise only warned about, with one FX-NOT-USED
            // check.
            temp_197 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ContractReferencedDocument/ram:Name";
            if ((FX_EXTENDED.ft.qwb != null))
            {
                temp_198 = FX_EXTENDED.ft.qwb;
            }
            else
            {
                temp_198 = new XFunc(FX_EXTENDED.ft.nps.xtw);
                FX_EXTENDED.ft.qwb = temp_198;
            }
            temp_191 = temp_188.AddRule(temp_197, temp_198);
            temp_199 = true;
            temp_200 = "FX-NOT-USED";
            temp_201 = "warning";
            temp_202 = "Element \'ram:Name\' is marked as not used in the given context.";
            if ((FX_EXTENDED.ft.qwc != null))
            {
                temp_203 = FX_EXTENDED.ft.qwc;
            }
            else
            {
                temp_203 = new XFunc(FX_EXTENDED.ft.nps.xtx);
                FX_EXTENDED.ft.qwc = temp_203;
            }
            // Added before temp_191 is reassigned, so this check belongs to the Name rule.
            temp_191.AddCheck(temp_199, temp_200, temp_201, temp_202, temp_203);
            temp_188 = this.P82;
            // ReferenceTypeCode gets a let named codeValue37 and a single FX-CODE check. Unlike
            // the ID and DateTimeString rules, it has no attribute-required check, and the message
            // names the element itself rather than an attribute.
            temp_204 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ContractReferencedDocument/ram:ReferenceTypeCode";
            if ((FX_EXTENDED.ft.qwd != null))
            {
                temp_205 = FX_EXTENDED.ft.qwd;
            }
            else
            {
                temp_205 = new XFunc(FX_EXTENDED.ft.nps.xty);
                FX_EXTENDED.ft.qwd = temp_205;
            }
            temp_191 = temp_188.AddRule(temp_204, temp_205);
            // temp_206 is another name for temp_191, so the let lands on the ReferenceTypeCode
            // rule.
            CompiledRule temp_206 = temp_191;
            string temp_207 = "codeValue37";
            if ((FX_EXTENDED.ft.qwe != null))
            {
                temp_208 = FX_EXTENDED.ft.qwe;
            }
            else
            {
                temp_208 = new XFunc(FX_EXTENDED.ft.nps.xtz);
                FX_EXTENDED.ft.qwe = temp_208;
            }
            // The let is registered before the FX-CODE check, the same order as the other rules
            // with a let.
            temp_206.AddLet(temp_207, temp_208);
            temp_209 = false;
            string temp_210 = "FX-CODE";
            string temp_211 = "fatal";
            string temp_212 = "Value of \'ram:ReferenceTypeCode\' is not allowed.";
            if ((FX_EXTENDED.ft.qwh != null))
            {
                temp_213 = FX_EXTENDED.ft.qwh;
            }
            else
            {
                temp_213 = new XFunc(FX_EXTENDED.ft.nps.xua);
                FX_EXTENDED.ft.qwh = temp_213;
            }
            // This fatal check is registered with the message that the element's value is not
            // allowed, and it is the only check on ReferenceTypeCode.
            temp_191.AddCheck(temp_209, temp_210, temp_211, temp_212, temp_213);
            temp_188 = this.P82;
            // The contract document's TypeCode is only warned about.
            temp_214 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ContractReferencedDocument/ram:TypeCode";
            if ((FX_EXTENDED.ft.qwi != null))
            {
                temp_215 = FX_EXTENDED.ft.qwi;
            }
            else
            {
                temp_215 = new XFunc(FX_EXTENDED.ft.nps.xud);
                FX_EXTENDED.ft.qwi = temp_215;
            }
            temp_191 = temp_188.AddRule(temp_214, temp_215);
            temp_216 = true;
            temp_217 = "FX-NOT-USED";
            temp_218 = "warning";
            temp_219 = "Element \'ram:TypeCode\' is marked as not used in the given context.";
            if ((FX_EXTENDED.ft.qwj != null))
            {
                temp_220 = FX_EXTENDED.ft.qwj;
            }
            else
            {
                temp_220 = new XFunc(FX_EXTENDED.ft.nps.xue);
                FX_EXTENDED.ft.qwj = temp_220;
            }
            // This single warning completes the TypeCode rule.
            temp_191.AddCheck(temp_216, temp_217, temp_218, temp_219, temp_220);
            temp_188 = this.P82;
            // The contract document's URIID also only draws a warning. This contrasts with the
            // buyer's URIID above, which carries fatal attribute checks.
            temp_221 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ContractReferencedDocument/ram:URIID";
            if ((FX_EXTENDED.ft.qwk != null))
            {
                temp_222 = FX_EXTENDED.ft.qwk;
            }
            else
            {
                temp_222 = new XFunc(FX_EXTENDED.ft.nps.xuf);
                FX_EXTENDED.ft.qwk = temp_222;
            }
            temp_191 = temp_188.AddRule(temp_221, temp_222);
            temp_223 = true;
            temp_224 = "FX-NOT-USED";
            temp_225 = "warning";
            temp_226 = "Element \'ram:URIID\' is marked as not used in the given context.";
            if ((FX_EXTENDED.ft.qwl != null))
            {
                temp_227 = FX_EXTENDED.ft.qwl;
            }
            else
            {
                temp_227 = new XFunc(FX_EXTENDED.ft.nps.xug);
                FX_EXTENDED.ft.qwl = temp_227;
            }
            // This FX-NOT-USED check is the only one on the contract URIID rule.
            temp_191.AddCheck(temp_223, temp_224, temp_225, temp_226, temp_227);
            temp_188 = this.P82;
            // ProductEndUserTradeParty carries five fatal FX-OCCURS checks on one rule: ID at most
            // once, Name exactly once, RoleCode at most once, URIUniversalCommunication at most
            // once and SpecifiedTaxRegistration at most once. All five are added before temp_191
            // is reassigned.
            temp_228 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty";
            if ((FX_EXTENDED.ft.qwm != null))
            {
                temp_229 = FX_EXTENDED.ft.qwm;
            }
            else
            {
                temp_229 = new XFunc(FX_EXTENDED.ft.nps.xuh);
                FX_EXTENDED.ft.qwm = temp_229;
            }
            temp_191 = temp_188.AddRule(temp_228, temp_229);
            temp_230 = false;
            temp_231 = "FX-OCCURS";
            temp_232 = "fatal";
            temp_233 = "Element \'ram:ID\' may occur at maximum 1 times.";
            if ((FX_EXTENDED.ft.qwn != null))
            {
                temp_234 = FX_EXTENDED.ft.qwn;
            }
            else
            {
                temp_234 = new XFunc(FX_EXTENDED.ft.nps.xui);
                FX_EXTENDED.ft.qwn = temp_234;
            }
            // The bound on ID is an upper limit only, so a party without any ID passes this check
            // but one with two fails it.
            temp_191.AddCheck(temp_230, temp_231, temp_232, temp_233, temp_234);
            temp_235 = false;
            string temp_236 = "FX-OCCURS";
            string temp_237 = "fatal";
            string temp_238 = "Element \'ram:Name\' must occur exactly 1 times.";
            if ((FX_EXTENDED.ft.qwo != null))
            {
                temp_239 = FX_EXTENDED.ft.qwo;
            }
            else
            {
                temp_239 = new XFunc(FX_EXTENDED.ft.nps.xuj);
                FX_EXTENDED.ft.qwo = temp_239;
            }
            // Name is the one child with an exact count, so a party lacking Name is reported as
            // fatal.
            temp_191.AddCheck(temp_235, temp_236, temp_237, temp_238, temp_239);
            temp_240 = false;
            string temp_241 = "FX-OCCURS";
            string temp_242 = "fatal";
            string temp_243 = "Element \'ram:RoleCode\' may occur at maximum 1 times.";
            if ((FX_EXTENDED.ft.qwp != null))
            {
                temp_244 = FX_EXTENDED.ft.qwp;
            }
            else
            {
                temp_244 = new XFunc(FX_EXTENDED.ft.nps.xuk);
                FX_EXTENDED.ft.qwp = temp_244;
            }
            // RoleCode is limited to one occurrence and may be absent.
            temp_191.AddCheck(temp_240, temp_241, temp_242, temp_243, temp_244);
            temp_245 = false;
            string temp_246 = "FX-OCCURS";
            string temp_247 = "fatal";
            string temp_248 = "Element \'ram:URIUniversalCommunication\' may occur at maximum 1 times.";
            if ((FX_EXTENDED.ft.qwq != null))
            {
                temp_249 = FX_EXTENDED.ft.qwq;
            }
            else
            {
                temp_249 = new XFunc(FX_EXTENDED.ft.nps.xul);
                FX_EXTENDED.ft.qwq = temp_249;
            }
            // URIUniversalCommunication is capped at one per end-user party.
            temp_191.AddCheck(temp_245, temp_246, temp_247, temp_248, temp_249);
            temp_250 = false;
            string temp_251 = "FX-OCCURS";
            string temp_252 = "fatal";
            string temp_253 = "Element \'ram:SpecifiedTaxRegistration\' may occur at maximum 1 times.";
            if ((FX_EXTENDED.ft.qwr != null))
            {
                temp_254 = FX_EXTENDED.ft.qwr;
            }
            else
            {
                temp_254 = new XFunc(FX_EXTENDED.ft.nps.xum);
                FX_EXTENDED.ft.qwr = temp_254;
            }
            // The cap on SpecifiedTaxRegistration is the fifth and last check on the
            // ProductEndUserTradeParty rule.
            temp_191.AddCheck(temp_250, temp_251, temp_252, temp_253, temp_254);
            temp_188 = this.P82;
            // The context goes through DefinedTradeContact to EmailURIUniversalCommunication, and
            // requires exactly one URIID inside it.
            temp_255 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication";
            if ((FX_EXTENDED.ft.qws != null))
            {
                temp_256 = FX_EXTENDED.ft.qws;
            }
            else
            {
                temp_256 = new XFunc(FX_EXTENDED.ft.nps.xun);
                FX_EXTENDED.ft.qws = temp_256;
            }
            temp_191 = temp_188.AddRule(temp_255, temp_256);
            temp_257 = false;
            string temp_258 = "FX-OCCURS";
            string temp_259 = "fatal";
            string temp_260 = "Element \'ram:URIID\' must occur exactly 1 times.";
            if ((FX_EXTENDED.ft.qwt != null))
            {
                temp_261 = FX_EXTENDED.ft.qwt;
            }
            else
            {
                temp_261 = new XFunc(FX_EXTENDED.ft.nps.xuo);
                FX_EXTENDED.ft.qwt = temp_261;
            }
            // This is the only check on the email rule. An email communication with no URIID fails
            // as fatal.
            temp_191.AddCheck(temp_257, temp_258, temp_259, temp_260, temp_261);
            temp_188 = this.P82;
            // A CompleteNumber under the email communication is only warned about.
            temp_262 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber";
            if ((FX_EXTENDED.ft.qwu != null))
            {
                temp_263 = FX_EXTENDED.ft.qwu;
            }
            else
            {
                temp_263 = new XFunc(FX_EXTENDED.ft.nps.xup);
                FX_EXTENDED.ft.qwu = temp_263;
            }
            temp_191 = temp_188.AddRule(temp_262, temp_263);
            temp_264 = true;
            temp_265 = "FX-NOT-USED";
            temp_266 = "warning";
            temp_267 = "Element \'ram:CompleteNumber\' is marked as not used in the given context.";
            if ((FX_EXTENDED.ft.qwv != null))
            {
                temp_268 = FX_EXTENDED.ft.qwv;
            }
            else
            {
                temp_268 = new XFunc(FX_EXTENDED.ft.nps.xuq);
                FX_EXTENDED.ft.qwv = temp_268;
            }
            // This warning is the sole check on the email CompleteNumber rule.
            temp_191.AddCheck(temp_264, temp_265, temp_266, temp_267, temp_268);
            temp_188 = this.P82;
            // The email URIID rule carries only a schemeID warning, with no let and no fatal
            // check, unlike the buyer's URIID.
            temp_269 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID";
            if ((FX_EXTENDED.ft.qww != null))
            {
                temp_270 = FX_EXTENDED.ft.qww;
            }
            else
            {
                temp_270 = new XFunc(FX_EXTENDED.ft.nps.xur);
                FX_EXTENDED.ft.qww = temp_270;
            }
            temp_191 = temp_188.AddRule(temp_269, temp_270);
            temp_271 = true;
            temp_272 = "FX-NOT-USED";
            temp_273 = "warning";
            temp_274 = "Attribute @schemeID\' marked as not used in the given context.";
            if ((FX_EXTENDED.ft.qwx != null))
            {
                temp_275 = FX_EXTENDED.ft.qwx;
            }
            else
            {
                temp_275 = new XFunc(FX_EXTENDED.ft.nps.xus);
                FX_EXTENDED.ft.qwx = temp_275;
            }
            // This check is added while temp_191 still holds the email URIID rule.
            temp_191.AddCheck(temp_271, temp_272, temp_273, temp_274, temp_275);
            temp_188 = this.P82;
            // FaxUniversalCommunication under the same contact requires exactly one
            // CompleteNumber. This is the reverse of the email channel, where CompleteNumber is
            // only warned about and URIID is the required child.
            temp_276 = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication";
            if ((FX_EXTENDED.ft.qwy != null))
            {
                temp_277 = FX_EXTENDED.ft.qwy;
            }
            else
            {
                temp_277 = new XFunc(FX_EXTENDED.ft.nps.xut);
                FX_EXTENDED.ft.qwy = temp_277;
            }
            temp_191 = temp_188.AddRule(temp_276, temp_277);
            temp_278 = false;
            string temp_279 = "FX-OCCURS";
            string temp_280 = "fatal";
            string temp_281 = "Element \'ram:CompleteNumber\' must occur exactly 1 times.";
            if ((FX_EXTENDED.ft.qwz != null))
            {
                temp_282 = FX_EXTENDED.ft.qwz;
            }
            else
            {
                temp_282 = new XFunc(FX_EXTENDED.ft.nps.xuu);
                FX_EXTENDED.ft.qwz = temp_282;
            }
            // This final call gives the fax rule its only check. The method ends here, so no later
            // step adds to this rule.
            temp_191.AddCheck(temp_278, temp_279, temp_280, temp_281, temp_282);
        }
    }
}
