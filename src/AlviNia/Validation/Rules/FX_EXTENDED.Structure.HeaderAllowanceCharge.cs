/*
 * Registers validation rules on the shared pattern P82 for the header allowance and charge
 * elements of a CrossIndustryInvoice, split into two branches by the ChargeIndicator value in each
 * rule's XPath context. Each block calls AddRule with an absolute context path and a compiled
 * selector, then attaches AddLet and AddCheck calls to the rule it gets back. Every XFunc is built
 * lazily: a static field on ft is tested for null, filled on first use with a new XFunc wrapping
 * an nps delegate, and reused on later calls. The checks are of three kinds: fatal FX-CODE value
 * checks, fatal FX-OCCURS count checks and FX-NOT-USED warnings. Pattern82_Part53 finishes the
 * allowance branch and starts the charge branch, and Pattern82_Part54 continues it.
 */
using System;
using System.Xml.Schema;
using System.Xml.XPath;
using System.CodeDom.Compiler;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        /// <summary>
        /// Adds the rest of the allowance rules (Indicator text false) for the CategoryTradeTax
        /// children and ReasonCode, then the rules for the charge element itself and its
        /// ActualAmount. It returns nothing; its only effect is the rules and checks it leaves on
        /// P82.
        /// </summary>
        private void Pattern82_Part53()
        {
            CompiledPattern v__o = P82;
            // The predicate compares the Indicator text with the string false. An allowance
            // reading false matches here, one reading true goes to the charge rules further down,
            // and one with other text such as 1, or with no indicator at all, matches neither
            // branch. The field sre is assigned only while it is still null, so later calls reuse
            // the same XFunc. A true leading flag goes with every FX-NOT-USED warning in this
            // file, and every fatal check passes false.
            v__o.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:CalculatedAmount", FX_EXTENDED.ft.sre ?? (FX_EXTENDED.ft.sre = new XFunc(FX_EXTENDED.ft.nps.zoa))).AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CalculatedAmount' is marked as not used in the given context.", FX_EXTENDED.ft.srf ?? (FX_EXTENDED.ft.srf = new XFunc(FX_EXTENDED.ft.nps.zoc)));
            CompiledPattern v__p = P82;
            // AddRule hands back the rule so that a let and its checks can be attached. Here the
            // CategoryCode rule gets a code variable first and then a fatal value check.
            CompiledRule v__q = v__p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:CategoryCode", FX_EXTENDED.ft.srh ?? (FX_EXTENDED.ft.srh = new XFunc(FX_EXTENDED.ft.nps.zod)));
            CompiledRule v__r0;
            // The let is added through v__r0 and the check through v__q, and both hold the same
            // AddRule result.
            v__r0 = v__q;
            // The name codeValue24 is used again for CategoryCode in the charge branch of
            // Pattern82_Part54. Each code-list element keeps one let name across both branches,
            // and codeValue25 works the same way for ExemptionReasonCode.
            v__r0.AddLet("codeValue24", FX_EXTENDED.ft.sri ?? (FX_EXTENDED.ft.sri = new XFunc(FX_EXTENDED.ft.nps.zof)));
            // Comes after the let on the same rule. Every FX-CODE check in this file follows this
            // let-then-check order.
            v__q.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CategoryCode' is not allowed.", FX_EXTENDED.ft.srl ?? (FX_EXTENDED.ft.srl = new XFunc(FX_EXTENDED.ft.nps.zog)));
            CompiledPattern v__s = P82;
            CompiledRule v__t = v__s.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:DueDateTypeCode", FX_EXTENDED.ft.srn ?? (FX_EXTENDED.ft.srn = new XFunc(FX_EXTENDED.ft.nps.zoj)));
            v__t.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:DueDateTypeCode' is marked as not used in the given context.", FX_EXTENDED.ft.sro ?? (FX_EXTENDED.ft.sro = new XFunc(FX_EXTENDED.ft.nps.zol)));
            CompiledPattern v__u = P82;
            // ExemptionReasonCode gets three checks on one rule: a fatal value check plus separate
            // warnings for its listID and listVersionID attributes.
            CompiledRule v__v = v__u.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:ExemptionReasonCode", FX_EXTENDED.ft.srr ?? (FX_EXTENDED.ft.srr = new XFunc(FX_EXTENDED.ft.nps.zom)));
            CompiledRule v__r1;
            v__r1 = v__v;
            v__r1.AddLet("codeValue25", FX_EXTENDED.ft.srs ?? (FX_EXTENDED.ft.srs = new XFunc(FX_EXTENDED.ft.nps.zoo)));
            v__v.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:ExemptionReasonCode' is not allowed.", FX_EXTENDED.ft.srv ?? (FX_EXTENDED.ft.srv = new XFunc(FX_EXTENDED.ft.nps.zop)));
            v__v.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", FX_EXTENDED.ft.srw ?? (FX_EXTENDED.ft.srw = new XFunc(FX_EXTENDED.ft.nps.zos)));
            v__v.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", FX_EXTENDED.ft.srx ?? (FX_EXTENDED.ft.srx = new XFunc(FX_EXTENDED.ft.nps.zot)));
            CompiledPattern v__w = P82;
            CompiledRule v__x = v__w.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:LineTotalBasisAmount", FX_EXTENDED.ft.srz ?? (FX_EXTENDED.ft.srz = new XFunc(FX_EXTENDED.ft.nps.zou)));
            v__x.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:LineTotalBasisAmount' is marked as not used in the given context.", FX_EXTENDED.ft.ssa ?? (FX_EXTENDED.ft.ssa = new XFunc(FX_EXTENDED.ft.nps.zow)));
            CompiledPattern v__y = P82;
            CompiledRule v__z = v__y.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:TaxPointDate", FX_EXTENDED.ft.ssc ?? (FX_EXTENDED.ft.ssc = new XFunc(FX_EXTENDED.ft.nps.zox)));
            v__z.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:TaxPointDate' is marked as not used in the given context.", FX_EXTENDED.ft.ssd ?? (FX_EXTENDED.ft.ssd = new XFunc(FX_EXTENDED.ft.nps.zoz)));
            CompiledPattern v__s0 = P82;
            // TypeCode under an allowance's CategoryTradeTax is value-checked with its own let,
            // codeValue26. In the charge branch, TypeCode appears only in a count check on
            // CategoryTradeTax.
            CompiledRule v__t0 = v__s0.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:TypeCode", FX_EXTENDED.ft.ssf ?? (FX_EXTENDED.ft.ssf = new XFunc(FX_EXTENDED.ft.nps.zpa)));
            CompiledRule v__r2;
            v__r2 = v__t0;
            v__r2.AddLet("codeValue26", FX_EXTENDED.ft.ssg ?? (FX_EXTENDED.ft.ssg = new XFunc(FX_EXTENDED.ft.nps.zpc)));
            v__t0.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:TypeCode' is not allowed.", FX_EXTENDED.ft.ssj ?? (FX_EXTENDED.ft.ssj = new XFunc(FX_EXTENDED.ft.nps.zpd)));
            CompiledPattern v__u0 = P82;
            // ReasonCode sits directly under the allowance, not under CategoryTradeTax. Besides
            // its codeValue45 value check it gets a listID warning but no listVersionID warning,
            // unlike ExemptionReasonCode.
            CompiledRule v__v0 = v__u0.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:ReasonCode", FX_EXTENDED.ft.ssl ?? (FX_EXTENDED.ft.ssl = new XFunc(FX_EXTENDED.ft.nps.zpg)));
            CompiledRule v__r3;
            v__r3 = v__v0;
            v__r3.AddLet("codeValue45", FX_EXTENDED.ft.ssm ?? (FX_EXTENDED.ft.ssm = new XFunc(FX_EXTENDED.ft.nps.zpi)));
            v__v0.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:ReasonCode' is not allowed.", FX_EXTENDED.ft.ssp ?? (FX_EXTENDED.ft.ssp = new XFunc(FX_EXTENDED.ft.nps.zpj)));
            v__v0.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", FX_EXTENDED.ft.ssq ?? (FX_EXTENDED.ft.ssq = new XFunc(FX_EXTENDED.ft.nps.zpm)));
            CompiledPattern v__w0 = P82;
            // The context is the charge element itself. Its three fatal FX-OCCURS checks require
            // exactly one ChargeIndicator, one ActualAmount and one CategoryTradeTax. The
            // predicate holds when any ChargeIndicator child reads true, so an element with two
            // ChargeIndicator children, one of them true, still matches here. The ChargeIndicator
            // count check can then report the duplicate.
            CompiledRule v__x0 = v__w0.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]", FX_EXTENDED.ft.sss ?? (FX_EXTENDED.ft.sss = new XFunc(FX_EXTENDED.ft.nps.zpn)));
            CompiledRule v__o0;
            // The first two count checks go through v__o0 and the third through v__x0, and both
            // hold the same AddRule result.
            v__o0 = v__x0;
            v__o0.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ChargeIndicator' must occur exactly 1 times.", FX_EXTENDED.ft.sst ?? (FX_EXTENDED.ft.sst = new XFunc(FX_EXTENDED.ft.nps.zpp)));
            v__o0.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ActualAmount' must occur exactly 1 times.", FX_EXTENDED.ft.ssu ?? (FX_EXTENDED.ft.ssu = new XFunc(FX_EXTENDED.ft.nps.zpq)));
            v__x0.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CategoryTradeTax' must occur exactly 1 times.", FX_EXTENDED.ft.ssv ?? (FX_EXTENDED.ft.ssv = new XFunc(FX_EXTENDED.ft.nps.zpr)));
            CompiledPattern v__y0 = P82;
            // ActualAmount on a charge gets no value check here, only a warning about its
            // currencyID attribute.
            CompiledRule v__z0 = v__y0.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ActualAmount", FX_EXTENDED.ft.ssx ?? (FX_EXTENDED.ft.ssx = new XFunc(FX_EXTENDED.ft.nps.zps)));
            v__z0.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", FX_EXTENDED.ft.ssy ?? (FX_EXTENDED.ft.ssy = new XFunc(FX_EXTENDED.ft.nps.zpu)));

        }
        /// <summary>
        /// Continues the charge branch with BasisAmount, BasisQuantity, CategoryTradeTax and its
        /// children. Several CategoryTradeTax rules repeat their allowance counterparts from
        /// Pattern82_Part53 with true in place of false, using the same messages and let names.
        /// </summary>
        private void Pattern82_Part54()
        {
            CompiledPattern v__a0 = P82;
            CompiledRule v__b0 = v__a0.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:BasisAmount", FX_EXTENDED.ft.sta ?? (FX_EXTENDED.ft.sta = new XFunc(FX_EXTENDED.ft.nps.zpv)));
            v__b0.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", FX_EXTENDED.ft.stb ?? (FX_EXTENDED.ft.stb = new XFunc(FX_EXTENDED.ft.nps.zpx)));
            CompiledPattern v__c0 = P82;
            // The FX-CODE check here reports on the unitCode attribute of BasisQuantity rather
            // than on element text. Its let is codeValue15.
            CompiledRule v__d0 = v__c0.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:BasisQuantity", FX_EXTENDED.ft.ste ?? (FX_EXTENDED.ft.ste = new XFunc(FX_EXTENDED.ft.nps.zpy)));
            CompiledRule v__p0;
            v__p0 = v__d0;
            v__p0.AddLet("codeValue15", FX_EXTENDED.ft.stf ?? (FX_EXTENDED.ft.stf = new XFunc(FX_EXTENDED.ft.nps.zqa)));
            v__d0.AddCheck(false, "FX-CODE", "fatal", "Value of '@unitCode' is not allowed.", FX_EXTENDED.ft.sti ?? (FX_EXTENDED.ft.sti = new XFunc(FX_EXTENDED.ft.nps.zqb)));
            CompiledPattern v__e0 = P82;
            // The CategoryTradeTax rule checks counts: exactly one TypeCode and exactly one
            // CategoryCode, both fatal. A missing or repeated CategoryCode is therefore reported
            // here, while a disallowed value is reported by the CategoryCode rule further down.
            CompiledRule v__f0 = v__e0.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax", FX_EXTENDED.ft.stk ?? (FX_EXTENDED.ft.stk = new XFunc(FX_EXTENDED.ft.nps.zqe)));
            CompiledRule v__q0;
            v__q0 = v__f0;
            v__q0.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:TypeCode' must occur exactly 1 times.", FX_EXTENDED.ft.stl ?? (FX_EXTENDED.ft.stl = new XFunc(FX_EXTENDED.ft.nps.zqg)));
            v__q0.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CategoryCode' must occur exactly 1 times.", FX_EXTENDED.ft.stm ?? (FX_EXTENDED.ft.stm = new XFunc(FX_EXTENDED.ft.nps.zqh)));
            // Local names such as v__r0, v__s0 and v__t0 reappear from Pattern82_Part53 with
            // different types; v__r0 is a CompiledPattern here and a CompiledRule there. This
            // compiles because each name is local to its own method.
            CompiledPattern v__r0 = P82;
            CompiledRule v__s0 = v__r0.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:AllowanceChargeBasisAmount", FX_EXTENDED.ft.sto ?? (FX_EXTENDED.ft.sto = new XFunc(FX_EXTENDED.ft.nps.zqi)));
            v__s0.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:AllowanceChargeBasisAmount' is marked as not used in the given context.", FX_EXTENDED.ft.stp ?? (FX_EXTENDED.ft.stp = new XFunc(FX_EXTENDED.ft.nps.zqk)));
            CompiledPattern v__t0 = P82;
            // BasisAmount under CategoryTradeTax draws a warning for the element as a whole. The
            // charge-level BasisAmount above only warns about its currencyID attribute.
            CompiledRule v__u0 = v__t0.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:BasisAmount", FX_EXTENDED.ft.sts ?? (FX_EXTENDED.ft.sts = new XFunc(FX_EXTENDED.ft.nps.zql)));
            v__u0.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:BasisAmount' is marked as not used in the given context.", FX_EXTENDED.ft.stt ?? (FX_EXTENDED.ft.stt = new XFunc(FX_EXTENDED.ft.nps.zqn)));
            CompiledPattern v__v0 = P82;
            CompiledRule v__w0 = v__v0.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:CalculatedAmount", FX_EXTENDED.ft.stv ?? (FX_EXTENDED.ft.stv = new XFunc(FX_EXTENDED.ft.nps.zqo)));
            v__w0.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CalculatedAmount' is marked as not used in the given context.", FX_EXTENDED.ft.stw ?? (FX_EXTENDED.ft.stw = new XFunc(FX_EXTENDED.ft.nps.zqq)));
            CompiledPattern v__x0 = P82;
            CompiledRule v__y0 = v__x0.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:CategoryCode", FX_EXTENDED.ft.sty ?? (FX_EXTENDED.ft.sty = new XFunc(FX_EXTENDED.ft.nps.zqr)));
            CompiledRule v__z0;
            v__z0 = v__y0;
            // Uses the same let name, codeValue24, as the allowance CategoryCode rule, and is
            // again followed by the fatal value check.
            v__z0.AddLet("codeValue24", FX_EXTENDED.ft.stz ?? (FX_EXTENDED.ft.stz = new XFunc(FX_EXTENDED.ft.nps.zqt)));
            v__y0.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CategoryCode' is not allowed.", FX_EXTENDED.ft.suc ?? (FX_EXTENDED.ft.suc = new XFunc(FX_EXTENDED.ft.nps.zqu)));
            CompiledPattern v__a1 = P82;
            CompiledRule v__b1 = v__a1.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:DueDateTypeCode", FX_EXTENDED.ft.sue ?? (FX_EXTENDED.ft.sue = new XFunc(FX_EXTENDED.ft.nps.zqx)));
            v__b1.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:DueDateTypeCode' is marked as not used in the given context.", FX_EXTENDED.ft.suf ?? (FX_EXTENDED.ft.suf = new XFunc(FX_EXTENDED.ft.nps.zqz)));
            CompiledPattern v__c1 = P82;
            // Same three checks as the allowance ExemptionReasonCode rule: a value check through
            // codeValue25 and warnings for listID and listVersionID.
            CompiledRule v__d1 = v__c1.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:ExemptionReasonCode", FX_EXTENDED.ft.suh ?? (FX_EXTENDED.ft.suh = new XFunc(FX_EXTENDED.ft.nps.zra)));
            CompiledRule v__e1;
            v__e1 = v__d1;
            v__e1.AddLet("codeValue25", FX_EXTENDED.ft.sui ?? (FX_EXTENDED.ft.sui = new XFunc(FX_EXTENDED.ft.nps.zrc)));
            v__d1.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:ExemptionReasonCode' is not allowed.", FX_EXTENDED.ft.sul ?? (FX_EXTENDED.ft.sul = new XFunc(FX_EXTENDED.ft.nps.zrd)));
            v__d1.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", FX_EXTENDED.ft.sum ?? (FX_EXTENDED.ft.sum = new XFunc(FX_EXTENDED.ft.nps.zrg)));
            v__d1.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", FX_EXTENDED.ft.suo ?? (FX_EXTENDED.ft.suo = new XFunc(FX_EXTENDED.ft.nps.zrh)));
            CompiledPattern v__f1 = P82;
            // This is the last rule of the method: a single not-used warning, matching its
            // allowance counterpart in Pattern82_Part53.
            CompiledRule v__g1 = v__f1.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax/ram:LineTotalBasisAmount", FX_EXTENDED.ft.suq ?? (FX_EXTENDED.ft.suq = new XFunc(FX_EXTENDED.ft.nps.zri)));
            v__g1.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:LineTotalBasisAmount' is marked as not used in the given context.", FX_EXTENDED.ft.sur ?? (FX_EXTENDED.ft.sur = new XFunc(FX_EXTENDED.ft.nps.zrk)));

        }
    }
}
