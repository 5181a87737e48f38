/*
 * Registers several validation patterns for invoice documents, each holding one rule with a set of
 * fatal checks. A DefinePatternN method creates a named pattern with AddPattern and stores it in
 * its PN field. It then calls one or more PatternN_PartM methods, which read that field back. Each
 * part method adds one rule, made from an XPath context expression and a predicate, and then
 * attaches checks to it. Every predicate and check function is an XFunc built from a member of
 * fp.hcn and stored in a field on fp, so later builds reuse the same instance instead of
 * allocating a new one.
 */
namespace AlviNia.Validation.Rules {
    using System.Xml.XPath;
    
    
    internal partial class FX_BASICWL : CompiledRuleSet {
        
        
        /// <summary>
        /// Builds the rule for tax breakdowns with category code 'G' in pattern P38 and gives it
        /// the BR-G-09 and BR-G-10 checks. It reads this.P38, so P38 must already hold the pattern
        /// from AddPattern before this runs; otherwise AddRule is called on whatever P38 holds at
        /// that time.
        /// </summary>
        private void Pattern38_Part1() {
            CompiledPattern p = this.P38;
            XFunc func;
            // Lazy cache: the first call wraps fp.hcn.iuc in a new XFunc and stores it in fp.hnt,
            // and later calls reuse that instance. Every func variable in this file follows the
            // same check-then-store pattern, each with its own fp field.
            if ((fp.hnt != null)) {
                func = fp.hnt;
            }
            else {
                // The store into fp.hnt must follow the construction, or the next call would find
                // null again and build a second XFunc.
                func = new XFunc(fp.hcn.iuc);
                fp.hnt = func;
            }
            // The leading // searches the whole document for matching paths, and the predicate
            // keeps only CategoryCode elements whose value is 'G'. With two ApplicableTradeTax
            // entries coded 'S' and 'G', only the second CategoryCode node is selected. The
            // context is the CategoryCode element itself, not its parent. The string is split
            // mid-name ("r" + "am:"), so the pieces must stay adjacent when edited.
            CompiledRule rule = p.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/r" +
                    "am:ApplicableTradeTax/ram:CategoryCode[. = \'G\']", func);
            XFunc func0;
            if ((fp.hnu != null)) {
                func0 = fp.hnu;
            }
            else {
                func0 = new XFunc(fp.hcn.iue);
                fp.hnu = func0;
            }
            // Checks attach to the rule returned by AddRule above. Each one gets its own cached
            // XFunc, a rule id, the severity "fatal" and the message text.
            rule.AddCheck(false, "BR-G-09", "fatal", "[BR-G-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23)" +
                    " where the VAT category code (BT-118) is \"Export outside the EU\" shall be 0 (zero)" +
                    ".", func0);
            XFunc func1;
            if ((fp.hnv != null)) {
                func1 = fp.hnv;
            }
            else {
                func1 = new XFunc(fp.hcn.iuf);
                fp.hnv = func1;
            }
            // BR-G-10 uses a different function (iuf via hnv) from BR-G-09, so the two conditions
            // are evaluated independently on the same matched node.
            rule.AddCheck(false, "BR-G-10", "fatal", "[BR-G-10]-A VAT Breakdown (BG-23) with the VAT Category code (BT-118) \"Exp" +
                    "ort outside the EU\" shall have a VAT exemption reason code (BT-121), meaning \"Exp" +
                    "ort outside the EU\" or the VAT exemption reason text (BT-120) \"Export outside the" +
                    " EU\" (or the equivalent standard text in another language).", func1);
        }
        
        /// <summary>
        /// P39 must be assigned before Pattern39_Part1 runs, because the part method reads this.P39
        /// to add its rule. "M43" is the name the pattern is registered under.
        /// </summary>
        private void DefinePattern39() {
            this.P39 = this.AddPattern("M43");
            this.Pattern39_Part1();
        }
        
        /// <summary>
        /// Adds the rule for tax breakdowns coded 'K' and four fatal checks, BR-IC-09 to BR-IC-12,
        /// to pattern P39.
        /// </summary>
        private void Pattern39_Part1() {
            CompiledPattern p = this.P39;
            XFunc func;
            if ((fp.hnx != null)) {
                func = fp.hnx;
            }
            else {
                func = new XFunc(fp.hcn.iug);
                fp.hnx = func;
            }
            // XPath ignores the missing space in "[.= 'K']", so this selects CategoryCode elements
            // equal to 'K', just like the 'G' form in Pattern38_Part1.
            CompiledRule rule = p.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/r" +
                    "am:ApplicableTradeTax/ram:CategoryCode[.= \'K\']", func);
            XFunc func0;
            if ((fp.hny != null)) {
                func0 = fp.hny;
            }
            else {
                func0 = new XFunc(fp.hcn.iuj);
                fp.hny = func0;
            }
            rule.AddCheck(false, "BR-IC-09", "fatal", "[BR-IC-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23)" +
                    " where the VAT category code (BT-118) is \"Intra-community supply\" shall be 0 (ze" +
                    "ro).", func0);
            XFunc func1;
            if ((fp.hnz != null)) {
                func1 = fp.hnz;
            }
            else {
                func1 = new XFunc(fp.hcn.iuk);
                fp.hnz = func1;
            }
            rule.AddCheck(false, "BR-IC-10", "fatal", "[BR-IC-10]-A VAT Breakdown (BG-23) with the VAT Category code (BT-118) \"Int" +
                    "ra-community supply\" shall have a VAT exemption reason code (BT-121), meaning \"Int" +
                    "ra-community supply\" or the VAT exemption reason text (BT-120) \"Intra-community su" +
                    "pply\" (or the equivalent standard text in another language).", func1);
            XFunc func2;
            if ((fp.hoa != null)) {
                func2 = fp.hoa;
            }
            else {
                func2 = new XFunc(fp.hcn.iul);
                fp.hoa = func2;
            }
            // BR-IC-11 and BR-IC-12 are attached to this same rule, so their functions also
            // receive the selected CategoryCode node as context, even though their messages
            // concern invoice-level fields.
            rule.AddCheck(false, "BR-IC-11", "fatal", "[BR-IC-11]-In an Invoice with a VAT breakdown (BG-23) where the VAT categor" +
                    "y code (BT-118) is \"Intra-community supply\" the Actual delivery date (BT-72) or t" +
                    "he Invoicing period (BG-14) shall not be blank.", func2);
            XFunc func3;
            if ((fp.hob != null)) {
                func3 = fp.hob;
            }
            else {
                func3 = new XFunc(fp.hcn.ium);
                fp.hob = func3;
            }
            rule.AddCheck(false, "BR-IC-12", "fatal", "[BR-IC-12]-In an Invoice with a VAT breakdown (BG-23) where the VAT categor" +
                    "y code (BT-118) is \"Intra-community supply\" the Deliver to country code (BT-80) sh" +
                    "all not be blank.", func3);
        }
        
        /// <summary>
        /// Same order rule as the other DefinePattern methods: assign P40, registered as "M44",
        /// then fill it through Pattern40_Part1.
        /// </summary>
        private void DefinePattern40() {
            this.P40 = this.AddPattern("M44");
            this.Pattern40_Part1();
        }
        
        /// <summary>
        /// Adds the rule for breakdowns coded 'L' with the checks BR-AF-09 and BR-AF-10.
        /// </summary>
        private void Pattern40_Part1() {
            CompiledPattern p = this.P40;
            XFunc func;
            if ((fp.hod != null)) {
                func = fp.hod;
            }
            else {
                func = new XFunc(fp.hcn.iun);
                fp.hod = func;
            }
            // Unlike patterns 38 and 39, the predicate sits on ApplicableTradeTax, so the selected
            // node is the whole tax breakdown element. For a breakdown whose CategoryCode is 'L',
            // the ApplicableTradeTax node is passed to the checks, not its CategoryCode child.
            CompiledRule rule = p.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/r" +
                    "am:ApplicableTradeTax[ram:CategoryCode = \'L\']", func);
            XFunc func0;
            if ((fp.hoe != null)) {
                func0 = fp.hoe;
            }
            else {
                func0 = new XFunc(fp.hcn.iup);
                fp.hoe = func0;
            }
            // BR-AF-09 and BR-AF-10 each have their own function (iup and iuq) and cache field
            // (hoe and hof). Editing one check's function does not affect the other.
            rule.AddCheck(false, "BR-AF-09", "fatal", "[BR-AF-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23)" +
                    " where VAT category code (BT-118) is \"IGIC\" shall equal the VAT category taxabl" +
                    "e amount (BT-116) multiplied by the VAT category rate (BT-119).", func0);
            XFunc func1;
            if ((fp.hof != null)) {
                func1 = fp.hof;
            }
            else {
                func1 = new XFunc(fp.hcn.iuq);
                fp.hof = func1;
            }
            rule.AddCheck(false, "BR-AF-10", "fatal", "[BR-AF-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \"IGIC\" s" +
                    "hall not have a VAT exemption reason code (BT-121) or VAT exemption reason text (" +
                    "BT-120).", func1);
        }
        
        /// <summary>
        /// Registers pattern "M45" in P41 before Pattern41_Part1 reads it.
        /// </summary>
        private void DefinePattern41() {
            this.P41 = this.AddPattern("M45");
            this.Pattern41_Part1();
        }
        
        /// <summary>
        /// Adds the rule for breakdowns coded 'M' and the checks BR-AG-09 and BR-AG-10. It is built
        /// the same way as Pattern40_Part1 but with separate fp cache fields.
        /// </summary>
        private void Pattern41_Part1() {
            CompiledPattern p = this.P41;
            XFunc func;
            if ((fp.hoh != null)) {
                func = fp.hoh;
            }
            else {
                func = new XFunc(fp.hcn.iur);
                fp.hoh = func;
            }
            // The context is the ApplicableTradeTax element whose CategoryCode child equals 'M'.
            // Breakdowns with any other code are not selected by this rule.
            CompiledRule rule = p.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/r" +
                    "am:ApplicableTradeTax[ram:CategoryCode = \'M\']", func);
            XFunc func0;
            if ((fp.hoi != null)) {
                func0 = fp.hoi;
            }
            else {
                func0 = new XFunc(fp.hcn.iut);
                fp.hoi = func0;
            }
            rule.AddCheck(false, "BR-AG-09", "fatal", "[BR-AG-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23)" +
                    " where VAT category code (BT-118) is \"IPSI\" shall equal the VAT category taxable" +
                    " amount (BT-116) multiplied by the VAT category rate (BT-119).", func0);
            XFunc func1;
            if ((fp.hoj != null)) {
                func1 = fp.hoj;
            }
            else {
                func1 = new XFunc(fp.hcn.iuu);
                fp.hoj = func1;
            }
            rule.AddCheck(false, "BR-AG-10", "fatal", "[BR-AG-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \"IPSI\" s" +
                    "hall not have a VAT exemption reason code (BT-121) or VAT exemption reason text (" +
                    "BT-120).", func1);
        }
        
        /// <summary>
        /// Registers pattern "M46" in P42, then adds its rule through Pattern42_Part1.
        /// </summary>
        private void DefinePattern42() {
            this.P42 = this.AddPattern("M46");
            this.Pattern42_Part1();
        }
        
        /// <summary>
        /// Adds the rule for breakdowns coded 'O' and five checks. BR-O-09 and BR-O-10 concern the
        /// breakdown itself, while BR-O-11, BR-O-13 and BR-O-14 concern other parts of the invoice.
        /// </summary>
        private void Pattern42_Part1() {
            CompiledPattern p = this.P42;
            XFunc func;
            if ((fp.hol != null)) {
                func = fp.hol;
            }
            else {
                func = new XFunc(fp.hcn.iuv);
                fp.hol = func;
            }
            // The selected node is each ApplicableTradeTax element with CategoryCode 'O'. An
            // invoice with no such breakdown selects nothing here.
            CompiledRule rule = p.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/r" +
                    "am:ApplicableTradeTax[ram:CategoryCode = \'O\']", func);
            XFunc func0;
            if ((fp.hom != null)) {
                func0 = fp.hom;
            }
            else {
                func0 = new XFunc(fp.hcn.iux);
                fp.hom = func0;
            }
            rule.AddCheck(false, "BR-O-09", "fatal", "[BR-O-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) w" +
                    "here the VAT category code (BT-118) is \"Not subject to VAT\" shall be 0 (zero).", func0);
            XFunc func1;
            if ((fp.hon != null)) {
                func1 = fp.hon;
            }
            else {
                func1 = new XFunc(fp.hcn.iuy);
                fp.hon = func1;
            }
            rule.AddCheck(false, "BR-O-10", "fatal", "[BR-O-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \" Not su" +
                    "bject to VAT\" shall have a VAT exemption reason code (BT-121), meaning \" Not subj" +
                    "ect to VAT\" or a VAT exemption reason text (BT-120) \" Not subject to VAT\" (or th" +
                    "e equivalent standard text in another language).", func1);
            XFunc func2;
            if ((fp.hop != null)) {
                func2 = fp.hop;
            }
            else {
                func2 = new XFunc(fp.hcn.iuz);
                fp.hop = func2;
            }
            // BR-O-11 is attached to the 'O' breakdown rule, so its function starts from that
            // breakdown node when it judges the invoice's other breakdowns.
            rule.AddCheck(false, "BR-O-11", "fatal", "[BR-O-11]-An Invoice that contains a VAT breakdown group (BG-23) with a V" +
                    "AT category code (BT-118) \"Not subject to VAT\" shall not contain other VAT break" +
                    "down groups (BG-23).", func2);
            XFunc func3;
            if ((fp.hor != null)) {
                func3 = fp.hor;
            }
            else {
                func3 = new XFunc(fp.hcn.ivb);
                fp.hor = func3;
            }
            // BR-O-13 and BR-O-14 use separate functions (ivb and ivd) for allowances and charges,
            // even though their messages have the same form.
            rule.AddCheck(false, "BR-O-13", "fatal", "[BR-O-13]-An Invoice that contains a VAT breakdown group (BG-23) with a V" +
                    "AT category code (BT-118) \"Not subject to VAT\" shall not contain Document level " +
                    "allowances (BG-20) where Document level allowance VAT category code (BT-95) is no" +
                    "t \"Not subject to VAT\".", func3);
            XFunc func4;
            if ((fp.hot != null)) {
                func4 = fp.hot;
            }
            else {
                func4 = new XFunc(fp.hcn.ivd);
                fp.hot = func4;
            }
            rule.AddCheck(false, "BR-O-14", "fatal", "[BR-O-14]-An Invoice that contains a VAT breakdown group (BG-23) with a V" +
                    "AT category code (BT-118) \"Not subject to VAT\" shall not contain Document level " +
                    "charges (BG-21) where Document level charge VAT category code (BT-102) is not \"No" +
                    "t subject to VAT\".", func4);
        }
        
        /// <summary>
        /// Registers pattern "M47" in P43; Pattern43_Part1 then fills it.
        /// </summary>
        private void DefinePattern43() {
            this.P43 = this.AddPattern("M47");
            this.Pattern43_Part1();
        }
        
        /// <summary>
        /// Adds the document-level rule and its sixteen fatal checks: presence checks BR-01 to
        /// BR-11, scheme-identifier checks BR-62 and BR-63, and the payment checks CII-SR-467 to
        /// CII-SR-469.
        /// </summary>
        private void Pattern43_Part1() {
            CompiledPattern p = this.P43;
            XFunc func;
            if ((fp.hou != null)) {
                func = fp.hou;
            }
            else {
                func = new XFunc(fp.hcn.ivf);
                fp.hou = func;
            }
            // This is an absolute path from the document root, so it selects the root element only
            // if that element is rsm:CrossIndustryInvoice. A document with any other root element
            // makes this rule select no node.
            CompiledRule rule = p.AddRule("/rsm:CrossIndustryInvoice", func);
            XFunc func0;
            if ((fp.hov != null)) {
                func0 = fp.hov;
            }
            else {
                func0 = new XFunc(fp.hcn.ivg);
                fp.hov = func0;
            }
            // Each presence check in this run, BR-01 to BR-11, has its own XFunc and cache field.
            // Adding a check means adding a new fp field as well as the AddCheck call.
            rule.AddCheck(false, "BR-01", "fatal", "[BR-01]-An Invoice shall have a Specification identifier (BT-24).", func0);
            XFunc func1;
            if ((fp.how != null)) {
                func1 = fp.how;
            }
            else {
                func1 = new XFunc(fp.hcn.ivh);
                fp.how = func1;
            }
            rule.AddCheck(false, "BR-02", "fatal", "[BR-02]-An Invoice shall have an Invoice number (BT-1).", func1);
            XFunc func2;
            if ((fp.hoy != null)) {
                func2 = fp.hoy;
            }
            else {
                func2 = new XFunc(fp.hcn.ivi);
                fp.hoy = func2;
            }
            rule.AddCheck(false, "BR-03", "fatal", "[BR-03]-An Invoice shall have an Invoice issue date (BT-2).", func2);
            XFunc func3;
            if ((fp.hoz != null)) {
                func3 = fp.hoz;
            }
            else {
                func3 = new XFunc(fp.hcn.ivk);
                fp.hoz = func3;
            }
            rule.AddCheck(false, "BR-04", "fatal", "[BR-04]-An Invoice shall have an Invoice type code (BT-3).", func3);
            XFunc func4;
            if ((fp.hpa != null)) {
                func4 = fp.hpa;
            }
            else {
                func4 = new XFunc(fp.hcn.ivl);
                fp.hpa = func4;
            }
            rule.AddCheck(false, "BR-05", "fatal", "[BR-05]-An Invoice shall have an Invoice currency code (BT-5).", func4);
            XFunc func5;
            if ((fp.hpb != null)) {
                func5 = fp.hpb;
            }
            else {
                func5 = new XFunc(fp.hcn.ivm);
                fp.hpb = func5;
            }
            rule.AddCheck(false, "BR-06", "fatal", "[BR-06]-An Invoice shall contain the Seller name (BT-27).", func5);
            XFunc func6;
            if ((fp.hpc != null)) {
                func6 = fp.hpc;
            }
            else {
                func6 = new XFunc(fp.hcn.ivn);
                fp.hpc = func6;
            }
            rule.AddCheck(false, "BR-07", "fatal", "[BR-07]-An Invoice shall contain the Buyer name (BT-44).", func6);
            XFunc func7;
            if ((fp.hpd != null)) {
                func7 = fp.hpd;
            }
            else {
                func7 = new XFunc(fp.hcn.ivo);
                fp.hpd = func7;
            }
            rule.AddCheck(false, "BR-08", "fatal", "[BR-08]-An Invoice shall contain the Seller postal address (BG-5).", func7);
            XFunc func8;
            if ((fp.hpe != null)) {
                func8 = fp.hpe;
            }
            else {
                func8 = new XFunc(fp.hcn.ivp);
                fp.hpe = func8;
            }
            rule.AddCheck(false, "BR-09", "fatal", "[BR-09]-The Seller postal address (BG-5) shall contain a Seller country cod" +
                    "e (BT-40).", func8);
            XFunc func9;
            if ((fp.hpf != null)) {
                func9 = fp.hpf;
            }
            else {
                func9 = new XFunc(fp.hcn.ivq);
                fp.hpf = func9;
            }
            rule.AddCheck(false, "BR-10", "fatal", "[BR-10]-An Invoice shall contain the Buyer postal address (BG-8).", func9);
            XFunc func10;
            if ((fp.hpg != null)) {
                func10 = fp.hpg;
            }
            else {
                func10 = new XFunc(fp.hcn.ivr);
                fp.hpg = func10;
            }
            rule.AddCheck(false, "BR-11", "fatal", "[BR-11]-The Buyer postal address shall contain a Buyer country code (BT-55).", func10);
            XFunc func11;
            if ((fp.hpi != null)) {
                func11 = fp.hpi;
            }
            else {
                func11 = new XFunc(fp.hcn.ivs);
                fp.hpi = func11;
            }
            // BR-62 and BR-63 are on the root-level rule, so their functions get the
            // CrossIndustryInvoice element as context rather than the party elements their
            // messages name.
            rule.AddCheck(false, "BR-62", "fatal", "[BR-62]-The Seller electronic address (BT-34) shall have a Scheme identifier" +
                    ".", func11);
            XFunc func12;
            if ((fp.hpk != null)) {
                func12 = fp.hpk;
            }
            else {
                func12 = new XFunc(fp.hcn.ivu);
                fp.hpk = func12;
            }
            rule.AddCheck(false, "BR-63", "fatal", "[BR-63]-The Buyer electronic address (BT-49) shall have a Scheme identifier." +
                    "", func12);
            XFunc func13;
            if ((fp.hpn != null)) {
                func13 = fp.hpn;
            }
            else {
                func13 = new XFunc(fp.hcn.ivw);
                fp.hpn = func13;
            }
            // The CII-SR-467 and CII-SR-468 messages require equal values across every
            // SpecifiedTradeSettlementPaymentMeans, and CII-SR-469 caps Payment reference at one
            // occurrence. Each condition lives in its own function (ivw, ivz, iwc).
            rule.AddCheck(false, "CII-SR-467", "fatal", "[CII-SR-467] - All Payment means type codes (BT-81) shall have the same " +
                    "value across all SpecifiedTradeSettlementPaymentMeans.", func13);
            XFunc func14;
            if ((fp.hpq != null)) {
                func14 = fp.hpq;
            }
            else {
                func14 = new XFunc(fp.hcn.ivz);
                fp.hpq = func14;
            }
            rule.AddCheck(false, "CII-SR-468", "fatal", "[CII-SR-468] - All Payment means texts (BT-82) shall have the same value" +
                    " across all SpecifiedTradeSettlementPaymentMeans.", func14);
            XFunc func15;
            if ((fp.hpr != null)) {
                func15 = fp.hpr;
            }
            else {
                func15 = new XFunc(fp.hcn.iwc);
                fp.hpr = func15;
            }
            rule.AddCheck(false, "CII-SR-469", "fatal", "[CII-SR-469] - Payment reference (BT-83) shall occur at most once in th" +
                    "e document.", func15);
        }
        
        /// <summary>
        /// Registers pattern "M48" in P44; Pattern44_Part1 reads it next.
        /// </summary>
        private void DefinePattern44() {
            this.P44 = this.AddPattern("M48");
            this.Pattern44_Part1();
        }
        
        /// <summary>
        /// Adds the rule on the header trade agreement with two CII-SR occurrence checks and two
        /// FX-OCCURS checks.
        /// </summary>
        private void Pattern44_Part1() {
            CompiledPattern p = this.P44;
            XFunc func;
            if ((fp.hps != null)) {
                func = fp.hps;
            }
            else {
                func = new XFunc(fp.hcn.iwd);
                fp.hps = func;
            }
            // The path is absolute and has no predicate, so at most one
            // ApplicableHeaderTradeAgreement node is selected per transaction path match. If the
            // element is absent, no node is selected.
            CompiledRule rule = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl" +
                    "eHeaderTradeAgreement", func);
            XFunc func0;
            if ((fp.hpt != null)) {
                func0 = fp.hpt;
            }
            else {
                func0 = new XFunc(fp.hcn.iwe);
                fp.hpt = func0;
            }
            rule.AddCheck(false, "CII-SR-465", "fatal", "[CII-SR-465]-Only one BT-41 element is allowed on an invoice.", func0);
            XFunc func1;
            if ((fp.hpu != null)) {
                func1 = fp.hpu;
            }
            else {
                func1 = new XFunc(fp.hcn.iwf);
                fp.hpu = func1;
            }
            rule.AddCheck(false, "CII-SR-466", "fatal", "[CII-SR-466]-Only one BT-56 element is allowed on an invoice.", func1);
            XFunc func2;
            if ((fp.hpv != null)) {
                func2 = fp.hpv;
            }
            else {
                func2 = new XFunc(fp.hcn.iwg);
                fp.hpv = func2;
            }
            // Both FX-OCCURS checks share one rule id, so only their message text and functions
            // (iwg and iwh) tell them apart.
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:SellerTradeParty\' must occur exactly 1 times.", func2);
            XFunc func3;
            if ((fp.hpw != null)) {
                func3 = fp.hpw;
            }
            else {
                func3 = new XFunc(fp.hcn.iwh);
                fp.hpw = func3;
            }
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:BuyerTradeParty\' must occur exactly 1 times.", func3);
        }
        
        /// <summary>
        /// Registers pattern "M49" in P45 before Pattern45_Part1 runs.
        /// </summary>
        private void DefinePattern45() {
            this.P45 = this.AddPattern("M49");
            this.Pattern45_Part1();
        }
        
        /// <summary>
        /// Adds the rule on the header trade delivery element with the single check BR-57.
        /// </summary>
        private void Pattern45_Part1() {
            CompiledPattern p = this.P45;
            XFunc func;
            if ((fp.hpx != null)) {
                func = fp.hpx;
            }
            else {
                func = new XFunc(fp.hcn.iwi);
                fp.hpx = func;
            }
            // The context is the ApplicableHeaderTradeDelivery element reached by an absolute path
            // from the CrossIndustryInvoice root, so nodes of that name elsewhere in the document
            // are not selected.
            CompiledRule rule = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl" +
                    "eHeaderTradeDelivery", func);
            XFunc func1;
            if ((fp.hpy != null)) {
                func1 = fp.hpy;
            }
            else {
                func1 = new XFunc(fp.hcn.iwj);
                fp.hpy = func1;
            }
            rule.AddCheck(false, "BR-57", "fatal", "[BR-57]-Each Deliver to address (BG-15) shall contain a Deliver to country c" +
                    "ode (BT-80).", func1);
        }
        
        /// <summary>
        /// Registers pattern "M50" in P46, then fills it through Pattern46_Part1.
        /// </summary>
        private void DefinePattern46() {
            this.P46 = this.AddPattern("M50");
            this.Pattern46_Part1();
        }
        
        /// <summary>
        /// Adds the rule on each preceding invoice reference under header trade settlement, with
        /// the BR-55 check and an FX-OCCURS check.
        /// </summary>
        private void Pattern46_Part1() {
            CompiledPattern p = this.P46;
            XFunc func;
            if ((fp.hpz != null)) {
                func = fp.hpz;
            }
            else {
                func = new XFunc(fp.hcn.iwk);
                fp.hpz = func;
            }
            // Every InvoiceReferencedDocument child of ApplicableHeaderTradeSettlement is
            // selected, so an invoice with three preceding references yields three context nodes
            // for the two checks below.
            CompiledRule rule = p.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Applicabl" +
                    "eHeaderTradeSettlement/ram:InvoiceReferencedDocument", func);
            XFunc func0;
            if ((fp.hqa != null)) {
                func0 = fp.hqa;
            }
            else {
                func0 = new XFunc(fp.hcn.iwl);
                fp.hqa = func0;
            }
            rule.AddCheck(false, "BR-55", "fatal", "[BR-55]-Each Preceding Invoice reference (BG-3) shall contain a Preceding" +
                    " Invoice reference (BT-25).", func0);
            XFunc func1;
            if ((fp.hqb != null)) {
                func1 = fp.hqb;
            }
            else {
                func1 = new XFunc(fp.hcn.iwm);
                fp.hqb = func1;
            }
            // This FX-OCCURS check reuses the same id as those in Pattern44_Part1 but has its own
            // function (iwm) and message, so the id alone does not identify the check.
            rule.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:IssuerAssignedID\' must occur exactly 1 times.", func1);
        }
        
        /// <summary>
        /// Registers pattern "M51" in P47 before any part method runs, because the part methods add
        /// to the pattern stored in P47.
        /// </summary>
        private void DefinePattern47() {
            this.P47 = this.AddPattern("M51");
            this.Pattern47_Part1();
            // The fourteen part methods run in sequence on the same pattern, so any rules and
            // checks they add to P47 are added in this order.
            this.Pattern47_Part2();
            this.Pattern47_Part3();
            this.Pattern47_Part4();
            this.Pattern47_Part5();
            this.Pattern47_Part6();
            this.Pattern47_Part7();
            this.Pattern47_Part8();
            this.Pattern47_Part9();
            this.Pattern47_Part10();
            this.Pattern47_Part11();
            this.Pattern47_Part12();
            this.Pattern47_Part13();
            this.Pattern47_Part14();
        }
    }
}
