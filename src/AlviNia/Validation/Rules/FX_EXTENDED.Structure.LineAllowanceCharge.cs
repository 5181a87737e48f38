#pragma warning disable 219
#pragma warning disable 162

namespace AlviNia.Validation.Rules {
    using System;
    using System.Xml.XPath;
    
    internal partial class FX_EXTENDED : CompiledRuleSet {
        /// <summary>
        /// Covers every entry whose ChargeIndicator is "false", then begins the "true" branch with
        /// its container, ActualAmount and BasisAmount rules.
        /// </summary>
        private void Pattern82_Part84() {
            // The predicate selects an entry only when a ChargeIndicator/udt:Indicator holding
            // "false" exists, so an entry without one is never checked here. Such an entry can
            // fail the ChargeIndicator count only by carrying more than one indicator. The
            // cached-delegate pattern works like this: on the first call ft.uep is null, so a new
            // XFunc over ft.nps.abaw is stored and returned; later calls return the stored one.
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]", ((XFunc)(ft.uep ?? (ft.uep = new XFunc(ft.nps.abaw))))).AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ChargeIndicator\' must occur exactly 1 times.", ((XFunc)(ft.ueq ?? (ft.ueq = new XFunc(ft.nps.abay))))).AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ActualAmount\' must occur exactly 1 times.", ((XFunc)(ft.uer ?? (ft.uer = new XFunc(ft.nps.abaz)))));
            // In this file the first AddCheck argument is false on every fatal check and true on
            // every warning, so a new check should follow the same pairing.
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:ActualAmount", ((XFunc)(ft.uet ?? (ft.uet = new XFunc(ft.nps.abba))))).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID\' marked as not used in the given context.", ((XFunc)(ft.ueu ?? (ft.ueu = new XFunc(ft.nps.abbc)))));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:BasisAmount", ((XFunc)(ft.uew ?? (ft.uew = new XFunc(ft.nps.abbd))))).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID\' marked as not used in the given context.", ((XFunc)(ft.uex ?? (ft.uex = new XFunc(ft.nps.abbf)))));
            // BasisQuantity and CategoryTradeTax are flagged with warnings, not fatal errors, so
            // an allowance carrying them is still accepted at fatal level.
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:BasisQuantity", ((XFunc)(ft.uez ?? (ft.uez = new XFunc(ft.nps.abbg))))).AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:BasisQuantity\' is marked as not used in the given context.", ((XFunc)(ft.ufa ?? (ft.ufa = new XFunc(ft.nps.abbi)))));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax", ((XFunc)(ft.ufc ?? (ft.ufc = new XFunc(ft.nps.abbj))))).AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:CategoryTradeTax\' is marked as not used in the given context.", ((XFunc)(ft.ufd ?? (ft.ufd = new XFunc(ft.nps.abbl)))));
            // A single rule handles every ReasonCode here, whatever its listID; codeValue28 is
            // bound on the rule ahead of the fatal code check and the listID warning, matching the
            // order of the chained calls.
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:ReasonCode", ((XFunc)(ft.uff ?? (ft.uff = new XFunc(ft.nps.abbm)))))
                        .AddLet("codeValue28", ((XFunc)(ft.ufg ?? (ft.ufg = new XFunc(ft.nps.abbo)))))
                        .AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:ReasonCode\' is not allowed.", ((XFunc)(ft.ufj ?? (ft.ufj = new XFunc(ft.nps.abbp)))))
                        .AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID\' marked as not used in the given context.", ((XFunc)(ft.ufk ?? (ft.ufk = new XFunc(ft.nps.abbs)))));
            // SequenceNumeric is the last allowance element checked; the charge branch below
            // repeats the same element sequence with indicator "true".
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:SequenceNumeric", ((XFunc)(ft.ufm ?? (ft.ufm = new XFunc(ft.nps.abbt))))).AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:SequenceNumeric\' is marked as not used in the given context.", ((XFunc)(ft.ufn ?? (ft.ufn = new XFunc(ft.nps.abbv)))));
            // Indicator "true" selects the charge branch; because one Indicator value cannot equal
            // both "false" and "true", an entry with a single indicator meets exactly one of the
            // two branches. For example, an entry with Indicator "true" matches this path but not
            // the one registered at the start of the method above.
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]", ((XFunc)(ft.ufp ?? (ft.ufp = new XFunc(ft.nps.abbw))))).AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ChargeIndicator\' must occur exactly 1 times.", ((XFunc)(ft.ufq ?? (ft.ufq = new XFunc(ft.nps.abby))))).AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ActualAmount\' must occur exactly 1 times.", ((XFunc)(ft.ufr ?? (ft.ufr = new XFunc(ft.nps.abbz)))));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ActualAmount", ((XFunc)(ft.uft ?? (ft.uft = new XFunc(ft.nps.abca))))).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID\' marked as not used in the given context.", ((XFunc)(ft.ufu ?? (ft.ufu = new XFunc(ft.nps.abcc)))));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:BasisAmount", ((XFunc)(ft.ufw ?? (ft.ufw = new XFunc(ft.nps.abcd))))).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID\' marked as not used in the given context.", ((XFunc)(ft.ufx ?? (ft.ufx = new XFunc(ft.nps.abcf)))));
        }
        /// <summary>
        /// Completes the charge branch with BasisQuantity, CategoryTradeTax, three ReasonCode
        /// variants and SequenceNumeric, then registers the rules for the line's monetary
        /// summation.
        /// </summary>
        private void Pattern82_Part85() {
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:BasisQuantity", ((XFunc)(ft.ufz ?? (ft.ufz = new XFunc(ft.nps.abcg))))).AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:BasisQuantity\' is marked as not used in the given context.", ((XFunc)(ft.uga ?? (ft.uga = new XFunc(ft.nps.abci)))));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:CategoryTradeTax", ((XFunc)(ft.ugc ?? (ft.ugc = new XFunc(ft.nps.abcj))))).AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:CategoryTradeTax\' is marked as not used in the given context.", ((XFunc)(ft.ugd ?? (ft.ugd = new XFunc(ft.nps.abcl)))));
            // not(not(@listID)) is true exactly when listID is present, so this variant selects
            // codes carrying any listID other than "5153". With listID "1234" this rule warns,
            // with "5153" the next rule applies, and with no listID the rule after that applies;
            // the three predicates are mutually exclusive and together cover every ReasonCode.
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ReasonCode[ not(not (@listID)) and  not(@listID=\"5153\")]", ((XFunc)(ft.ugg ?? (ft.ugg = new XFunc(ft.nps.abcm))))).AddCheck(true, "FX-NOT-USED", "warning", "Element variant \'ram:ReasonCode[ not(not (@listID)) and not(@listID=\"5153\")]\' is marked as not used in the given context.", ((XFunc)(ft.ugh ?? (ft.ugh = new XFunc(ft.nps.abcp)))));
            // Only codes tagged with listID "5153" reach this fatal code check, which binds its
            // own name codeValue30, separate from codeValue28 in the allowance branch.
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ReasonCode[@listID=\"5153\"]", ((XFunc)(ft.ugk ?? (ft.ugk = new XFunc(ft.nps.abcq))))).AddLet("codeValue30", ((XFunc)(ft.ugl ?? (ft.ugl = new XFunc(ft.nps.abct))))).AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:ReasonCode[@listID=\"5153\"]' is not allowed.", ((XFunc)(ft.ugo ?? (ft.ugo = new XFunc(ft.nps.abcu)))));
            // Codes without a listID get their own binding, codeValue29, and a fatal code check,
            // followed by the listID warning in the same chain.
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ReasonCode[not (@listID)]", ((XFunc)(ft.ugr ?? (ft.ugr = new XFunc(ft.nps.abcx))))).AddLet("codeValue29", ((XFunc)(ft.ugs ?? (ft.ugs = new XFunc(ft.nps.abda))))).AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:ReasonCode[not (@listID)]\' is not allowed.", ((XFunc)(ft.ugv ?? (ft.ugv = new XFunc(ft.nps.abdb))))).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID\' marked as not used in the given context.", ((XFunc)(ft.ugw ?? (ft.ugw = new XFunc(ft.nps.abde)))));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:SequenceNumeric", ((XFunc)(ft.ugy ?? (ft.ugy = new XFunc(ft.nps.abdf))))).AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:SequenceNumeric\' is marked as not used in the given context.", ((XFunc)(ft.ugz ?? (ft.ugz = new XFunc(ft.nps.abdh)))));
            // The summation container allows each listed total at most once, all as fatal checks.
            // TaxTotalAmount is counted per variant by comparing @currencyID with the header's
            // InvoiceCurrencyCode or TaxCurrencyCode. For example, two TaxTotalAmount elements
            // whose currencyID equals the invoice currency fail the first variant. If both header
            // codes are equal, each such element counts under both variants, and a TaxTotalAmount
            // whose currency matches neither header code is counted by neither.
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeSettlementLineMonetarySummation", ((XFunc)(ft.uha ?? (ft.uha = new XFunc(ft.nps.abdi))))).AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:LineTotalAmount\' may occur at maximum 1 times.", ((XFunc)(ft.uhb ?? (ft.uhb = new XFunc(ft.nps.abdj))))).AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ChargeTotalAmount\' may occur at maximum 1 times.", ((XFunc)(ft.uhc ?? (ft.uhc = new XFunc(ft.nps.abdk))))).AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:AllowanceTotalAmount\' may occur at maximum 1 times.", ((XFunc)(ft.uhd ?? (ft.uhd = new XFunc(ft.nps.abdl))))).AddCheck(false, "FX-OCCURS", "fatal", "Element variant \'ram:TaxTotalAmount[@currencyID=/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceCurrencyCode]\' may occur at maximum 1 times.", ((XFunc)(ft.uhf ?? (ft.uhf = new XFunc(ft.nps.abdm))))).AddCheck(false, "FX-OCCURS", "fatal", "Element variant \'ram:TaxTotalAmount[@currencyID=/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:TaxCurrencyCode]\' may occur at maximum 1 times.", ((XFunc)(ft.uhh ?? (ft.uhh = new XFunc(ft.nps.abdo))))).AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:GrandTotalAmount\' may occur at maximum 1 times.", ((XFunc)(ft.uhi ?? (ft.uhi = new XFunc(ft.nps.abdq))))).AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:TotalAllowanceChargeAmount\' may occur at maximum 1 times.", ((XFunc)(ft.uhj ?? (ft.uhj = new XFunc(ft.nps.abdr)))));
            // In this file only AllowanceTotalAmount, ChargeTotalAmount and GrandTotalAmount get a
            // rule flagging currencyID as unused; the other summation totals get no such warning
            // here.
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeSettlementLineMonetarySummation/ram:AllowanceTotalAmount", ((XFunc)(ft.uhk ?? (ft.uhk = new XFunc(ft.nps.abds))))).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID\' marked as not used in the given context.", ((XFunc)(ft.uhl ?? (ft.uhl = new XFunc(ft.nps.abdt)))));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeSettlementLineMonetarySummation/ram:ChargeTotalAmount", ((XFunc)(ft.uhm ?? (ft.uhm = new XFunc(ft.nps.abdu))))).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID\' marked as not used in the given context.", ((XFunc)(ft.uhn ?? (ft.uhn = new XFunc(ft.nps.abdv)))));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeSettlementLineMonetarySummation/ram:GrandTotalAmount", ((XFunc)(ft.uho ?? (ft.uho = new XFunc(ft.nps.abdw))))).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID\' marked as not used in the given context.", ((XFunc)(ft.uhp ?? (ft.uhp = new XFunc(ft.nps.abdx)))));
        }
    }
}
#pragma warning restore 219
#pragma warning restore 162
