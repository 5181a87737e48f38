/*
 * Registers part of the FX-BASIC checks for invoice line items into the compiled pattern P66: the
 * gross and net unit prices, the gross-price allowance-charge variants, the delivered quantity and
 * the line tax settlement. Every step follows the same shape. A cached XFunc is read from a static
 * field on FX_BASIC.fq. If that field is still null, a new XFunc is built around a delegate from
 * FX_BASIC.fq.jpd and stored back, so later calls reuse the same instance. That XFunc then becomes
 * the context of a rule added to P66, or the body of a check or let attached to the rule just
 * returned.
 */
#pragma warning disable 1591

namespace AlviNia.Validation.Rules {
    
    
    /// <summary>
    /// This class performs validation against the rule set FX-BASIC.
    /// </summary>
    internal partial class FX_BASIC : CompiledRuleSet {
        
        /// <summary>
        /// Adds the gross-price rules to P66. These cover the gross price itself, two
        /// predicate-filtered variants of its allowance charge, the children of the "false"
        /// variant, and the gross basis quantity. Calls run top to bottom, so rules enter P66 in
        /// the order written here.
        /// </summary>
        private void Pattern66_Part15() {
            // Every CompiledPattern local in this file (p, p46 to p64) is assigned P66, so all
            // rules from both methods land in the same pattern. The numbered names are only
            // aliases.
            CompiledPattern p = P66;
            XFunc func53 = FX_BASIC.fq.lji;
            // This null test is the lazy cache used before every AddRule, AddCheck and AddLet
            // below. The first call wraps the jpd delegate and writes it to the fq field. Any
            // later call finds the field set and skips construction, so each field keeps the XFunc
            // created first.
            if ((func53 == null)) {
                func53 = new XFunc(FX_BASIC.fq.jpd.njr);
                FX_BASIC.fq.lji = func53;
            }
            // The context is every GrossPriceProductTradePrice under any line item's
            // SpecifiedLineTradeAgreement. The XFunc passed here is the rule's context function,
            // and the returned rule receives the checks that follow.
            CompiledRule currentRule = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:Spe" +
                    "cifiedLineTradeAgreement/ram:GrossPriceProductTradePrice", func53);
            // rule70 and rule71 are both the same currentRule object, so the two occurrence checks
            // below attach to one gross-price rule rather than to two.
            CompiledRule rule70 = currentRule;
            XFunc func54 = FX_BASIC.fq.ljj;
            if ((func54 == null)) {
                func54 = new XFunc(FX_BASIC.fq.jpd.njs);
                FX_BASIC.fq.ljj = func54;
            }
            // Fatal occurrence checks in this file always pass false as the first argument, while
            // every not-used warning passes true. The id, severity and message are plain strings.
            // The counting itself is done by the wrapped delegate, not by this call.
            rule70.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ChargeAmount\' must occur exactly 1 times.", func54);
            CompiledRule rule71 = currentRule;
            XFunc func55 = FX_BASIC.fq.ljl;
            if ((func55 == null)) {
                func55 = new XFunc(FX_BASIC.fq.jpd.njt);
                FX_BASIC.fq.ljl = func55;
            }
            // The message caps the "false" indicator variant at one per gross price. A gross price
            // holding two allowance charges marked "false" breaks it, while a single such charge,
            // or none, meets it.
            rule71.AddCheck(false, "FX-OCCURS", "fatal", "Element variant \'ram:AppliedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=" +
                    "\"false\"]\' may occur at maximum 1 times.", func55);
            CompiledPattern p46 = P66;
            XFunc func56 = FX_BASIC.fq.ljn;
            if ((func56 == null)) {
                func56 = new XFunc(FX_BASIC.fq.jpd.njv);
                FX_BASIC.fq.ljn = func56;
            }
            // The predicate keeps charges whose indicator is neither "false" nor "true". In XPath,
            // a comparison on an empty node-set is false, so a charge with no ChargeIndicator at
            // all also matches. So does one whose indicator holds any other text, for example "0".
            CompiledRule currentRule46 = p46.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:Spe" +
                    "cifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowan" +
                    "ceCharge[ not(ram:ChargeIndicator/udt:Indicator=\"false\") and  not(ram:ChargeIndicator/ud" +
                    "t:Indicator=\"true\")]", func56);
            CompiledRule rule72 = currentRule46;
            XFunc func57 = FX_BASIC.fq.ljo;
            if ((func57 == null)) {
                func57 = new XFunc(FX_BASIC.fq.jpd.njx);
                FX_BASIC.fq.ljo = func57;
            }
            // This is reported only as a warning, unlike the fatal occurrence checks. Charges
            // whose indicator is exactly "false" fall under the next rule instead. Charges whose
            // indicator is exactly "true" match neither context in this file.
            rule72.AddCheck(true, "FX-NOT-USED", "warning", "Element variant \'ram:AppliedTradeAllowanceCharge[ not(ram:ChargeIndicator/udt:" +
                    "Indicator=\"false\") and not(ram:ChargeIndicator/udt:Indicator=\"true\")]\' is mark" +
                    "ed as not used in the given context.", func57);
            CompiledPattern p47 = P66;
            XFunc func58 = FX_BASIC.fq.ljq;
            if ((func58 == null)) {
                func58 = new XFunc(FX_BASIC.fq.jpd.njy);
                FX_BASIC.fq.ljq = func58;
            }
            // This context selects only gross-price allowance charges whose indicator equals the
            // string "false". The next two checks attach to this one rule, because rule73 and
            // rule74 both alias currentRule47.
            CompiledRule currentRule47 = p47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:Spe" +
                    "cifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowan" +
                    "ceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]", func58);
            CompiledRule rule73 = currentRule47;
            XFunc func59 = FX_BASIC.fq.ljr;
            if ((func59 == null)) {
                func59 = new XFunc(FX_BASIC.fq.jpd.nka);
                FX_BASIC.fq.ljr = func59;
            }
            // Inside the "false" variant, the message requires exactly one ChargeIndicator.
            rule73.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ChargeIndicator\' must occur exactly 1 times.", func59);
            CompiledRule rule74 = currentRule47;
            XFunc func60 = FX_BASIC.fq.ljs;
            if ((func60 == null)) {
                func60 = new XFunc(FX_BASIC.fq.jpd.nkb);
                FX_BASIC.fq.ljs = func60;
            }
            // Inside the "false" variant, the message requires exactly one ActualAmount. Together
            // with the previous check, a charge needs both children to pass.
            rule74.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ActualAmount\' must occur exactly 1 times.", func60);
            CompiledPattern p48 = P66;
            XFunc func61 = FX_BASIC.fq.lju;
            if ((func61 == null)) {
                func61 = new XFunc(FX_BASIC.fq.jpd.nkc);
                FX_BASIC.fq.lju = func61;
            }
            // The context is the ActualAmount of the "false" variant. The only check here concerns
            // its currencyID attribute, not the amount value.
            CompiledRule currentRule48 = p48.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:Spe" +
                    "cifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowan" +
                    "ceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:ActualAmount", func61);
            CompiledRule rule75 = currentRule48;
            XFunc func62 = FX_BASIC.fq.ljv;
            if ((func62 == null)) {
                func62 = new XFunc(FX_BASIC.fq.jpd.nke);
                FX_BASIC.fq.ljv = func62;
            }
            rule75.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID\' marked as not used in the given context.", func62);
            CompiledPattern p49 = P66;
            XFunc func63 = FX_BASIC.fq.ljx;
            if ((func63 == null)) {
                func63 = new XFunc(FX_BASIC.fq.jpd.nkf);
                FX_BASIC.fq.ljx = func63;
            }
            // This rule and the four after it share one shape. Each has a context naming a single
            // child of the "false" variant, paired with one not-used warning. The children are
            // BasisAmount, CalculationPercent, CategoryTradeTax, Reason and ReasonCode.
            CompiledRule currentRule49 = p49.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:Spe" +
                    "cifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowan" +
                    "ceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:BasisAmount", func63);
            CompiledRule rule76 = currentRule49;
            XFunc func64 = FX_BASIC.fq.ljy;
            if ((func64 == null)) {
                func64 = new XFunc(FX_BASIC.fq.jpd.nkh);
                FX_BASIC.fq.ljy = func64;
            }
            rule76.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:BasisAmount\' is marked as not used in the given context.", func64);
            CompiledPattern p50 = P66;
            XFunc func65 = FX_BASIC.fq.lka;
            if ((func65 == null)) {
                func65 = new XFunc(FX_BASIC.fq.jpd.nki);
                FX_BASIC.fq.lka = func65;
            }
            // The context is the CalculationPercent child of a "false" allowance charge on the
            // gross price.
            CompiledRule currentRule50 = p50.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:Spe" +
                    "cifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowan" +
                    "ceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CalculationPercent", func65);
            CompiledRule rule77 = currentRule50;
            XFunc func66 = FX_BASIC.fq.lkb;
            if ((func66 == null)) {
                func66 = new XFunc(FX_BASIC.fq.jpd.nkk);
                FX_BASIC.fq.lkb = func66;
            }
            rule77.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:CalculationPercent\' is marked as not used in the given context.", func66);
            CompiledPattern p51 = P66;
            XFunc func67 = FX_BASIC.fq.lkd;
            if ((func67 == null)) {
                func67 = new XFunc(FX_BASIC.fq.jpd.nkl);
                FX_BASIC.fq.lkd = func67;
            }
            // The context is the CategoryTradeTax child of the same "false" allowance-charge
            // variant.
            CompiledRule currentRule51 = p51.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:Spe" +
                    "cifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowan" +
                    "ceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax", func67);
            CompiledRule rule78 = currentRule51;
            XFunc func68 = FX_BASIC.fq.lke;
            if ((func68 == null)) {
                func68 = new XFunc(FX_BASIC.fq.jpd.nkn);
                FX_BASIC.fq.lke = func68;
            }
            rule78.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:CategoryTradeTax\' is marked as not used in the given context.", func68);
            CompiledPattern p52 = P66;
            XFunc func69 = FX_BASIC.fq.lkg;
            if ((func69 == null)) {
                func69 = new XFunc(FX_BASIC.fq.jpd.nko);
                FX_BASIC.fq.lkg = func69;
            }
            // The context is the Reason child of the "false" variant. ReasonCode gets its own rule
            // next.
            CompiledRule currentRule52 = p52.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:Spe" +
                    "cifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowan" +
                    "ceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:Reason", func69);
            CompiledRule rule79 = currentRule52;
            XFunc func70 = FX_BASIC.fq.lkh;
            if ((func70 == null)) {
                func70 = new XFunc(FX_BASIC.fq.jpd.nkq);
                FX_BASIC.fq.lkh = func70;
            }
            rule79.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:Reason\' is marked as not used in the given context.", func70);
            CompiledPattern p53 = P66;
            XFunc func71 = FX_BASIC.fq.lkj;
            if ((func71 == null)) {
                func71 = new XFunc(FX_BASIC.fq.jpd.nkr);
                FX_BASIC.fq.lkj = func71;
            }
            // The context is the ReasonCode child of the "false" variant. It closes the series of
            // not-used warnings under the gross-price allowance charge.
            CompiledRule currentRule53 = p53.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:Spe" +
                    "cifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowan" +
                    "ceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:ReasonCode", func71);
            CompiledRule rule80 = currentRule53;
            XFunc func72 = FX_BASIC.fq.lkk;
            if ((func72 == null)) {
                func72 = new XFunc(FX_BASIC.fq.jpd.nkt);
                FX_BASIC.fq.lkk = func72;
            }
            rule80.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:ReasonCode\' is marked as not used in the given context.", func72);
            CompiledPattern p54 = P66;
            XFunc func73 = FX_BASIC.fq.lkl;
            if ((func73 == null)) {
                func73 = new XFunc(FX_BASIC.fq.jpd.nku);
                FX_BASIC.fq.lkl = func73;
            }
            // The context is the gross price's BasisQuantity. Like the net-price and
            // billed-quantity rules in the next method, it pairs a let with a unit-code check.
            CompiledRule currentRule54 = p54.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:Spe" +
                    "cifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:BasisQuantity", func73);
            CompiledRule rule81 = currentRule54;
            XFunc func74 = FX_BASIC.fq.lkm;
            if ((func74 == null)) {
                func74 = new XFunc(FX_BASIC.fq.jpd.nkv);
                FX_BASIC.fq.lkm = func74;
            }
            // The let named codeValue6 is registered on this rule ahead of its unit-code check.
            // The same name is registered again on two other rules below, each time on a different
            // rule object.
            rule81.AddLet("codeValue6", func74);
            CompiledRule rule82 = currentRule54;
            XFunc func75 = FX_BASIC.fq.lkp;
            if ((func75 == null)) {
                func75 = new XFunc(FX_BASIC.fq.jpd.nkw);
                FX_BASIC.fq.lkp = func75;
            }
            // The fatal message concerns the unitCode attribute's value. Which values are accepted
            // is decided inside the wrapped delegate.
            rule82.AddCheck(false, "FX-CODE", "fatal", "Value of \'@unitCode\' is not allowed.", func75);
        }
        
        /// <summary>
        /// Continues filling P66 with the remaining price, delivery and settlement rules for each
        /// line item. The steps and the field-caching pattern are the same as in the previous
        /// method.
        /// </summary>
        private void Pattern66_Part16() {
            CompiledPattern p55 = P66;
            XFunc func76 = FX_BASIC.fq.lkq;
            if ((func76 == null)) {
                func76 = new XFunc(FX_BASIC.fq.jpd.nkz);
                FX_BASIC.fq.lkq = func76;
            }
            // The context is the gross price's ChargeAmount. The only check here is the currencyID
            // warning, while the element's own count was already required to be exactly one by the
            // gross-price rule.
            CompiledRule currentRule55 = p55.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:Spe" +
                    "cifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:ChargeAmount", func76);
            CompiledRule rule83 = currentRule55;
            XFunc func77 = FX_BASIC.fq.lkr;
            if ((func77 == null)) {
                func77 = new XFunc(FX_BASIC.fq.jpd.nla);
                FX_BASIC.fq.lkr = func77;
            }
            rule83.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID\' marked as not used in the given context.", func77);
            CompiledPattern p56 = P66;
            XFunc func78 = FX_BASIC.fq.lks;
            if ((func78 == null)) {
                func78 = new XFunc(FX_BASIC.fq.jpd.nlb);
                FX_BASIC.fq.lks = func78;
            }
            // The context moves to the net price. Its one fatal check mirrors the gross-price rule
            // and requires exactly one ChargeAmount.
            CompiledRule currentRule56 = p56.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:Spe" +
                    "cifiedLineTradeAgreement/ram:NetPriceProductTradePrice", func78);
            CompiledRule rule84 = currentRule56;
            XFunc func79 = FX_BASIC.fq.lkt;
            if ((func79 == null)) {
                func79 = new XFunc(FX_BASIC.fq.jpd.nlc);
                FX_BASIC.fq.lkt = func79;
            }
            rule84.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ChargeAmount\' must occur exactly 1 times.", func79);
            CompiledPattern p57 = P66;
            XFunc func80 = FX_BASIC.fq.lku;
            if ((func80 == null)) {
                func80 = new XFunc(FX_BASIC.fq.jpd.nld);
                FX_BASIC.fq.lku = func80;
            }
            // Unlike the gross price, this context carries no indicator predicate. So any
            // AppliedTradeAllowanceCharge under the net price matches, whatever its
            // ChargeIndicator says.
            CompiledRule currentRule57 = p57.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:Spe" +
                    "cifiedLineTradeAgreement/ram:NetPriceProductTradePrice/ram:AppliedTradeAllowance" +
                    "Charge", func80);
            CompiledRule rule85 = currentRule57;
            XFunc func81 = FX_BASIC.fq.lkv;
            if ((func81 == null)) {
                func81 = new XFunc(FX_BASIC.fq.jpd.nle);
                FX_BASIC.fq.lkv = func81;
            }
            // Every net-price allowance charge draws this warning. A net price with two charges
            // would match the context once per charge.
            rule85.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:AppliedTradeAllowanceCharge\' is marked as not used in the given cont" +
                    "ext.", func81);
            CompiledPattern p58 = P66;
            XFunc func82 = FX_BASIC.fq.lkw;
            if ((func82 == null)) {
                func82 = new XFunc(FX_BASIC.fq.jpd.nlf);
                FX_BASIC.fq.lkw = func82;
            }
            // The context is the net price's BasisQuantity. It follows the same let-then-check
            // sequence as the gross basis quantity.
            CompiledRule currentRule58 = p58.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:Spe" +
                    "cifiedLineTradeAgreement/ram:NetPriceProductTradePrice/ram:BasisQuantity", func82);
            CompiledRule rule86 = currentRule58;
            XFunc func83 = FX_BASIC.fq.lkx;
            if ((func83 == null)) {
                func83 = new XFunc(FX_BASIC.fq.jpd.nlg);
                FX_BASIC.fq.lkx = func83;
            }
            // This is the second codeValue6 let, attached to currentRule58 rather than to the
            // gross-price quantity rule.
            rule86.AddLet("codeValue6", func83);
            CompiledRule rule87 = currentRule58;
            XFunc func84 = FX_BASIC.fq.lla;
            if ((func84 == null)) {
                func84 = new XFunc(FX_BASIC.fq.jpd.nlh);
                FX_BASIC.fq.lla = func84;
            }
            // The same fatal unitCode message as the gross basis quantity, but backed by a
            // different cached delegate.
            rule87.AddCheck(false, "FX-CODE", "fatal", "Value of \'@unitCode\' is not allowed.", func84);
            CompiledPattern p59 = P66;
            XFunc func85 = FX_BASIC.fq.llb;
            if ((func85 == null)) {
                func85 = new XFunc(FX_BASIC.fq.jpd.nlk);
                FX_BASIC.fq.llb = func85;
            }
            // The context is the net price's ChargeAmount. The count was set by the net-price
            // rule, and only the currencyID attribute is checked here.
            CompiledRule currentRule59 = p59.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:Spe" +
                    "cifiedLineTradeAgreement/ram:NetPriceProductTradePrice/ram:ChargeAmount", func85);
            CompiledRule rule88 = currentRule59;
            XFunc func86 = FX_BASIC.fq.llc;
            if ((func86 == null)) {
                func86 = new XFunc(FX_BASIC.fq.jpd.nll);
                FX_BASIC.fq.llc = func86;
            }
            rule88.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID\' marked as not used in the given context.", func86);
            CompiledPattern p60 = P66;
            XFunc func87 = FX_BASIC.fq.lld;
            if ((func87 == null)) {
                func87 = new XFunc(FX_BASIC.fq.jpd.nlm);
                FX_BASIC.fq.lld = func87;
            }
            // The context is each line item's SpecifiedLineTradeDelivery. The message requires
            // exactly one BilledQuantity, so a delivery with no BilledQuantity, or two, fails
            // fatally.
            CompiledRule currentRule60 = p60.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:Spe" +
                    "cifiedLineTradeDelivery", func87);
            CompiledRule rule89 = currentRule60;
            XFunc func88 = FX_BASIC.fq.lle;
            if ((func88 == null)) {
                func88 = new XFunc(FX_BASIC.fq.jpd.nln);
                FX_BASIC.fq.lle = func88;
            }
            rule89.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:BilledQuantity\' must occur exactly 1 times.", func88);
            CompiledPattern p61 = P66;
            XFunc func89 = FX_BASIC.fq.llf;
            if ((func89 == null)) {
                func89 = new XFunc(FX_BASIC.fq.jpd.nlo);
                FX_BASIC.fq.llf = func89;
            }
            // The context is the BilledQuantity itself. It repeats the let and unit-code pair used
            // for both basis quantities.
            CompiledRule currentRule61 = p61.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:Spe" +
                    "cifiedLineTradeDelivery/ram:BilledQuantity", func89);
            CompiledRule rule90 = currentRule61;
            XFunc func90 = FX_BASIC.fq.llg;
            if ((func90 == null)) {
                func90 = new XFunc(FX_BASIC.fq.jpd.nlp);
                FX_BASIC.fq.llg = func90;
            }
            // This is the third codeValue6 let, this time on the billed-quantity rule.
            rule90.AddLet("codeValue6", func90);
            CompiledRule rule91 = currentRule61;
            XFunc func91 = FX_BASIC.fq.llj;
            if ((func91 == null)) {
                func91 = new XFunc(FX_BASIC.fq.jpd.nlq);
                FX_BASIC.fq.llj = func91;
            }
            // The fatal unitCode check for the billed quantity. Its delegate comes from the cached
            // field llj.
            rule91.AddCheck(false, "FX-CODE", "fatal", "Value of \'@unitCode\' is not allowed.", func91);
            CompiledPattern p62 = P66;
            XFunc func92 = FX_BASIC.fq.llk;
            if ((func92 == null)) {
                func92 = new XFunc(FX_BASIC.fq.jpd.nlt);
                FX_BASIC.fq.llk = func92;
            }
            // The context is each line item's SpecifiedLineTradeSettlement. The two fatal checks
            // after it attach to this same rule through the aliases rule92 and rule93.
            CompiledRule currentRule62 = p62.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:Spe" +
                    "cifiedLineTradeSettlement", func92);
            CompiledRule rule92 = currentRule62;
            XFunc func93 = FX_BASIC.fq.lll;
            if ((func93 == null)) {
                func93 = new XFunc(FX_BASIC.fq.jpd.nlu);
                FX_BASIC.fq.lll = func93;
            }
            // The message requires exactly one ApplicableTradeTax per line settlement.
            rule92.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ApplicableTradeTax\' must occur exactly 1 times.", func93);
            CompiledRule rule93 = currentRule62;
            XFunc func94 = FX_BASIC.fq.llm;
            if ((func94 == null)) {
                func94 = new XFunc(FX_BASIC.fq.jpd.nlv);
                FX_BASIC.fq.llm = func94;
            }
            // The message requires exactly one SpecifiedTradeSettlementLineMonetarySummation per
            // line settlement. Both settlement checks must pass independently.
            rule93.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:SpecifiedTradeSettlementLineMonetarySummation\' must occur exactly" +
                    " 1 times.", func94);
            CompiledPattern p63 = P66;
            XFunc func95 = FX_BASIC.fq.lln;
            if ((func95 == null)) {
                func95 = new XFunc(FX_BASIC.fq.jpd.nlw);
                FX_BASIC.fq.lln = func95;
            }
            // The context is the line settlement's ApplicableTradeTax. Its two fatal checks
            // require exactly one TypeCode and exactly one CategoryCode.
            CompiledRule currentRule63 = p63.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:Spe" +
                    "cifiedLineTradeSettlement/ram:ApplicableTradeTax", func95);
            CompiledRule rule94 = currentRule63;
            XFunc func96 = FX_BASIC.fq.llo;
            if ((func96 == null)) {
                func96 = new XFunc(FX_BASIC.fq.jpd.nlx);
                FX_BASIC.fq.llo = func96;
            }
            rule94.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:TypeCode\' must occur exactly 1 times.", func96);
            CompiledRule rule95 = currentRule63;
            XFunc func97 = FX_BASIC.fq.llp;
            if ((func97 == null)) {
                func97 = new XFunc(FX_BASIC.fq.jpd.nly);
                FX_BASIC.fq.llp = func97;
            }
            // This check is attached to the same tax rule as the TypeCode check, because rule94
            // and rule95 are both currentRule63.
            rule95.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CategoryCode\' must occur exactly 1 times.", func97);
            CompiledPattern p64 = P66;
            XFunc func98 = FX_BASIC.fq.llq;
            if ((func98 == null)) {
                func98 = new XFunc(FX_BASIC.fq.jpd.nlz);
                FX_BASIC.fq.llq = func98;
            }
            // The context is the BasisAmount inside the line tax. Its presence draws the not-used
            // warning.
            CompiledRule currentRule64 = p64.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:Spe" +
                    "cifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:BasisAmount", func98);
            CompiledRule rule96 = currentRule64;
            XFunc func99 = FX_BASIC.fq.llr;
            if ((func99 == null)) {
                func99 = new XFunc(FX_BASIC.fq.jpd.nma);
                FX_BASIC.fq.llr = func99;
            }
            // This is the last registration in the method. The delegate it wraps is cached in llr
            // for reuse on later calls.
            rule96.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:BasisAmount\' is marked as not used in the given context.", func99);
        }
    }
}
#pragma warning restore 1591
