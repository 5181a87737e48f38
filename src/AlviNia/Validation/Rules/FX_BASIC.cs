/*
 * Assembles a validation rule set from the constructor alone: it registers namespace prefixes, one
 * extra document by file name, and then a fixed sequence of patterns. Each DefinePatternN asks the
 * base class for a new pattern, stores it in the matching PN field, and hands off to
 * PatternN_Part1. That method adds one rule to the pattern, made of an XPath context path and a
 * function, and then attaches checks to the rule. Each check carries an identifier, a severity
 * flag, a message and a location function. Every XFunc is fetched from a field of fq if that field
 * is already set; otherwise it is built from a member of fq.jpd and written back, so later runs of
 * the same branch reuse it.
 */
using System.Xml.XPath;
namespace AlviNia.Validation.Rules {
    internal partial class FX_BASIC : CompiledRuleSet {
        /// <summary>
        /// Each PN field holds the pattern that AddPattern returns inside the DefinePattern method
        /// with the same number, and the matching PatternN_Part1 reads it into its local current. A
        /// field keeps its default null until that DefinePattern call has run, so no Part1 method
        /// may run before its DefinePattern has assigned the field.
        /// </summary>
        private CompiledPattern P1;
        private CompiledPattern P2;
        private CompiledPattern P3;
        private CompiledPattern P4;
        private CompiledPattern P5;
        private CompiledPattern P6;
        private CompiledPattern P7;
        private CompiledPattern P8;
        private CompiledPattern P9;
        private CompiledPattern P10;
        private CompiledPattern P11;
        private CompiledPattern P12;
        private CompiledPattern P13;
        private CompiledPattern P14;
        private CompiledPattern P15;
        private CompiledPattern P16;
        private CompiledPattern P17;
        private CompiledPattern P18;
        private CompiledPattern P19;
        private CompiledPattern P20;
        private CompiledPattern P21;
        private CompiledPattern P22;
        private CompiledPattern P23;
        private CompiledPattern P24;
        private CompiledPattern P25;
        private CompiledPattern P26;
        private CompiledPattern P27;
        private CompiledPattern P28;
        private CompiledPattern P29;
        private CompiledPattern P30;
        private CompiledPattern P31;
        private CompiledPattern P32;
        private CompiledPattern P33;
        private CompiledPattern P34;
        private CompiledPattern P35;
        private CompiledPattern P36;
        private CompiledPattern P37;
        private CompiledPattern P38;
        private CompiledPattern P39;
        private CompiledPattern P40;
        private CompiledPattern P41;
        private CompiledPattern P42;
        private CompiledPattern P43;
        private CompiledPattern P44;
        private CompiledPattern P45;
        private CompiledPattern P46;
        private CompiledPattern P47;
        private CompiledPattern P48;
        private CompiledPattern P49;
        private CompiledPattern P50;
        private CompiledPattern P51;
        private CompiledPattern P52;
        private CompiledPattern P53;
        private CompiledPattern P54;
        private CompiledPattern P55;
        private CompiledPattern P56;
        private CompiledPattern P57;
        private CompiledPattern P58;
        private CompiledPattern P59;
        private CompiledPattern P60;
        private CompiledPattern P61;
        private CompiledPattern P62;
        private CompiledPattern P63;
        private CompiledPattern P64;
        private CompiledPattern P65;
        private CompiledPattern P66;
        /// <summary>
        /// The order of steps matters. The title and the prefix map are set first, then the extra
        /// document is added, then DefineGlobals runs, then the sixty-six DefinePattern calls run
        /// in ascending order. AddPattern is therefore called in that same numeric order, and
        /// inserting a new pattern in the middle changes the position of every later one.
        /// </summary>
        public FX_BASIC() {
            this.Title = "FX_BASIC";
            // The context paths below use the ram and udt prefixes declared in this block, so
            // renaming a key here means renaming the prefix inside every context string that uses
            // it.
            this.Namespaces["qdt"] = "urn:un:unece:uncefact:data:standard:QualifiedDataType:100";
            this.Namespaces["ram"] = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100";
            this.Namespaces["rsm"] = "urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100";
            this.Namespaces["udt"] = "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100";
            // The xs and xsd keys are bound to the same URI, so a path written with either prefix
            // names the same schema namespace.
            this.Namespaces["xs"] = "http://www.w3.org/2001/XMLSchema";
            this.Namespaces["xsd"] = "http://www.w3.org/2001/XMLSchema";
            // The document is added before DefineGlobals and before any pattern is defined, so it
            // is already registered when the rule-building methods below run. The name is passed
            // as a bare file name with no directory.
            this.AddDocument("FACTUR-X_BASIC_codedb.xml");

            // DefineGlobals runs before any pattern so that anything it declared would exist for
            // every rule. Its body is empty, so in this class the call adds nothing.
            this.DefineGlobals();
            DefinePattern1();
            DefinePattern2();
            DefinePattern3();
            DefinePattern4();
            DefinePattern5();
            DefinePattern6();
            DefinePattern7();
            DefinePattern8();
            DefinePattern9();
            DefinePattern10();
            DefinePattern11();
            DefinePattern12();
            DefinePattern13();
            DefinePattern14();
            DefinePattern15();
            DefinePattern16();
            DefinePattern17();
            DefinePattern18();
            DefinePattern19();
            DefinePattern20();
            DefinePattern21();
            DefinePattern22();
            DefinePattern23();
            DefinePattern24();
            DefinePattern25();
            DefinePattern26();
            DefinePattern27();
            DefinePattern28();
            DefinePattern29();
            DefinePattern30();
            DefinePattern31();
            DefinePattern32();
            DefinePattern33();
            DefinePattern34();
            DefinePattern35();
            DefinePattern36();
            DefinePattern37();
            DefinePattern38();
            DefinePattern39();
            DefinePattern40();
            DefinePattern41();
            DefinePattern42();
            DefinePattern43();
            DefinePattern44();
            DefinePattern45();
            DefinePattern46();
            DefinePattern47();
            DefinePattern48();
            DefinePattern49();
            DefinePattern50();
            DefinePattern51();
            DefinePattern52();
            DefinePattern53();
            DefinePattern54();
            DefinePattern55();
            DefinePattern56();
            DefinePattern57();
            DefinePattern58();
            DefinePattern59();
            DefinePattern60();
            DefinePattern61();
            DefinePattern62();
            DefinePattern63();
            DefinePattern64();
            DefinePattern65();
            DefinePattern66();
        }
        /// <summary>
        /// Has an empty body, so calling it changes no state before the pattern definitions start.
        /// </summary>
        private void DefineGlobals() {
        }
        /// <summary>
        /// AddPattern must run before Pattern1_Part1, because that method reads P1 into current and
        /// calls AddRule on it. Swapping the two calls would leave P1 null and throw a
        /// NullReferenceException at current.AddRule.
        /// </summary>
        private void DefinePattern1() {
            // For patterns 1 to 10 the label is M followed by the pattern number plus four; for
            // example, P1 gets M5 and P3 gets M7.
            P1 = AddPattern("M5");
            Pattern1_Part1();
        }
        /// <summary>
        /// Builds the only rule of the first pattern and gives it one check. The sequence is:
        /// choose the context path, fetch or create the function for it, add the rule, fetch or
        /// create the location function, then call AddCheck.
        /// </summary>
        private void Pattern1_Part1() {
            CompiledPattern current = P1;
            // Matches every element in the document that has no child elements and whose string
            // value is empty or whitespace only. For example, <ram:Name>   </ram:Name> and
            // <ram:Note/> match, and <ram:Name>X</ram:Name> does not. In <a><b/></a>, only b
            // matches. Attributes do not count, so an element carrying attributes but no text
            // still matches.
            string context = @"//*[not(*) and not(normalize-space())]";
            XFunc evalTrueFunc;
            // If fq.jpf already holds an XFunc, it is reused. Otherwise a new one wrapping
            // fq.jpd.lpj is created and stored in fq.jpf, so only the first pass through this
            // branch allocates. Every function in this file follows the same fetch-or-create
            // shape, each with its own pair of fields.
            if (fq.jpf != null) {
                evalTrueFunc = fq.jpf;
            } else {
                evalTrueFunc = new XFunc(fq.jpd.lpj);
                fq.jpf = evalTrueFunc;
            }
            // AddRule receives the context path and the function just fetched. It returns the rule
            // object that the AddCheck call below extends.
            var iRule = current.AddRule(context, evalTrueFunc);
            // The first AddCheck argument is false for every check in this file. Each check keeps
            // it in its own local variable instead of passing the literal inline.
            var ReportFired = false;
            string id = @"PEPPOL-EN16931-R008";
            // Every check in this file passes the same severity string, fatal.
            string flag = @"fatal";
            // The bracketed prefix of the message repeats the id above. Changing the identifier
            // means editing both strings so that they stay the same.
            string message = "[PEPPOL-EN16931-R008]-Document MUST not contain empty elements. (still status wa"
                    + "rning)";
            // The location function uses the same lazy cache, in fq.jpg and built from fq.jpd.lpl.
            // Each check in this file has its own cached location function, separate from the
            // function passed to AddRule.
            XFunc locationFunc;
            if (fq.jpg != null) {
                locationFunc = fq.jpg;
            } else {
                locationFunc = new XFunc(fq.jpd.lpl);
                fq.jpg = locationFunc;
            }
            // This is the only check on the empty-element rule, so this pattern holds one rule
            // with one check.
            iRule.AddCheck(ReportFired, id, flag, message, locationFunc);
        }
        private void DefinePattern2() {
            P2 = AddPattern("M6");
            Pattern2_Part1();
        }
        /// <summary>
        /// Gives the second pattern a single rule with eight checks, BR-45 through BR-DEC-20, all
        /// attached to the same header VAT breakdown rule.
        /// </summary>
        private void Pattern2_Part1() {
            CompiledPattern current = P2;
            // Matches each ApplicableTradeTax element that is a direct child of an
            // ApplicableHeaderTradeSettlement element, at any depth in the document. An
            // ApplicableTradeTax under any other parent element is not matched by this rule.
            string context = @"//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax";
            XFunc evalTrueFunc;
            if (fq.jph != null) {
                evalTrueFunc = fq.jph;
            } else {
                evalTrueFunc = new XFunc(fq.jpd.lpm);
                fq.jph = evalTrueFunc;
            }
            var iRule = current.AddRule(context, evalTrueFunc);
            // The locals pat through pat6 are only names assigned from iRule. Each check in this
            // method is added through iRule or through one of these locals, so they all extend the
            // rule returned by AddRule above.
            CompiledRule pat = iRule;
            var ReportFired = false;
            string id = @"BR-45";
            string flag = @"fatal";
            string message = "[BR-45]-Each VAT breakdown (BG-23) shall have a VAT category taxable amount ("
                    + "BT-116).";
            XFunc locationFunc;
            if (fq.jpi != null) {
                locationFunc = fq.jpi;
            } else {
                locationFunc = new XFunc(fq.jpd.lpn);
                fq.jpi = locationFunc;
            }
            pat.AddCheck(ReportFired, id, flag, message, locationFunc);
            CompiledRule pat1 = iRule;
            var ReportFired1 = false;
            string id1 = @"BR-46";
            string flag1 = @"fatal";
            string message1 = "[BR-46]-Each VAT breakdown (BG-23) shall have a VAT category tax amount (BT"
                    + "-117).";
            XFunc locationFunc1;
            if (fq.jpj != null) {
                locationFunc1 = fq.jpj;
            } else {
                locationFunc1 = new XFunc(fq.jpd.lpo);
                fq.jpj = locationFunc1;
            }
            pat1.AddCheck(ReportFired1, id1, flag1, message1, locationFunc1);
            CompiledRule pat2 = iRule;
            var ReportFired2 = false;
            string id2 = @"BR-47";
            string flag2 = @"fatal";
            string message2 = "[BR-47]-Each VAT breakdown (BG-23) shall be defined through a VAT category "
                    + "code (BT-118).";
            XFunc locationFunc2;
            if (fq.jpk != null) {
                locationFunc2 = fq.jpk;
            } else {
                locationFunc2 = new XFunc(fq.jpd.lpp);
                fq.jpk = locationFunc2;
            }
            pat2.AddCheck(ReportFired2, id2, flag2, message2, locationFunc2);
            CompiledRule pat3 = iRule;
            var ReportFired3 = false;
            string id3 = @"BR-48";
            string flag3 = @"fatal";
            string message3 = "[BR-48]-Each VAT breakdown (BG-23) shall have a VAT category rate (BT-119),"
                    + " except if the Invoice is not subject to VAT.";
            XFunc locationFunc3;
            if (fq.jpl != null) {
                locationFunc3 = fq.jpl;
            } else {
                locationFunc3 = new XFunc(fq.jpd.lpq);
                fq.jpl = locationFunc3;
            }
            pat3.AddCheck(ReportFired3, id3, flag3, message3, locationFunc3);
            CompiledRule pat4 = iRule;
            var ReportFired4 = false;
            string id4 = @"BR-CO-03";
            string flag4 = @"fatal";
            string message4 = "[BR-CO-03]-Value added tax point date (BT-7) and Value added tax point date"
                    + " code (BT-8) are mutually exclusive.";
            XFunc locationFunc4;
            if (fq.jpm != null) {
                locationFunc4 = fq.jpm;
            } else {
                locationFunc4 = new XFunc(fq.jpd.lpr);
                fq.jpm = locationFunc4;
            }
            pat4.AddCheck(ReportFired4, id4, flag4, message4, locationFunc4);
            CompiledRule pat5 = iRule;
            var ReportFired5 = false;
            string id5 = @"BR-CO-17";
            string flag5 = @"fatal";
            // The message states the expected relation as tax amount = taxable amount × rate /
            // 100, rounded to two decimals. For example, a taxable amount of 123.45 at rate 20
            // gives 123.45 × 0.20 = 24.69.
            string message5 = "[BR-CO-17]-VAT category tax amount (BT-117) = VAT category taxable amount (B"
                    + "T-116) x (VAT category rate (BT-119) / 100), rounded to two decimals.";
            XFunc locationFunc5;
            if (fq.jpx != null) {
                locationFunc5 = fq.jpx;
            } else {
                locationFunc5 = new XFunc(fq.jpd.lps);
                fq.jpx = locationFunc5;
            }
            pat5.AddCheck(ReportFired5, id5, flag5, message5, locationFunc5);
            CompiledRule pat6 = iRule;
            var ReportFired6 = false;
            string id6 = @"BR-DEC-19";
            string flag6 = @"fatal";
            // According to the message, 100.5 and 100.50 are acceptable taxable amounts, while
            // 100.505 has three decimals and is not.
            string message6 = "[BR-DEC-19]-The allowed maximum number of decimals for the VAT category tax"
                    + "able amount (BT-116) is 2.";
            XFunc locationFunc6;
            if (fq.jpy != null) {
                locationFunc6 = fq.jpy;
            } else {
                locationFunc6 = new XFunc(fq.jpd.lqd);
                fq.jpy = locationFunc6;
            }
            pat6.AddCheck(ReportFired6, id6, flag6, message6, locationFunc6);
            // This last check has no pat7 alias and is added through iRule directly. Its arguments
            // follow the same shape as the others.
            var ReportFired7 = false;
            string id7 = @"BR-DEC-20";
            string flag7 = @"fatal";
            string message7 = "[BR-DEC-20]-The allowed maximum number of decimals for the VAT category tax"
                    + " amount (BT-117) is 2.";
            XFunc locationFunc7;
            if (fq.jpz != null) {
                locationFunc7 = fq.jpz;
            } else {
                locationFunc7 = new XFunc(fq.jpd.lqe);
                fq.jpz = locationFunc7;
            }
            iRule.AddCheck(ReportFired7, id7, flag7, message7, locationFunc7);
        }
        private void DefinePattern3() {
            P3 = AddPattern("M7");
            Pattern3_Part1();
        }
        private void Pattern3_Part1() {
            CompiledPattern current = P3;
            // The context node here is the CategoryCode element itself, not the enclosing
            // ApplicableTradeTax. XPath = compares the element's whole string value exactly, so Z
            // matches while z or a value padded with spaces does not. The rule therefore applies
            // once per matching CategoryCode element.
            string context = @"//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCod" +
                    "e[. = \'Z\']";
            XFunc evalTrueFunc;
            if (fq.jqb != null) {
                evalTrueFunc = fq.jqb;
            } else {
                evalTrueFunc = new XFunc(fq.jpd.lqf);
                fq.jqb = evalTrueFunc;
            }
            var iRule = current.AddRule(context, evalTrueFunc);
            CompiledRule pat = iRule;
            var ReportFired = false;
            string id = @"BR-Z-08";
            string flag = @"fatal";
            // By the message, the taxable amount must equal the zero-rated line net amounts, minus
            // the zero-rated allowances, plus the zero-rated charges. For example, lines of 100
            // and 50, an allowance of 10 and a charge of 5 give 100 + 50 − 10 + 5 = 145.
            string message = "[BR-Z-08]-In a VAT breakdown (BG-23) where VAT category code (BT-118) is "
                    + "\"Zero rated\" the VAT category taxable amount (BT-116) shall equal the s"
                    + "um of Invoice line net amount (BT-131) minus the sum of Document level al"
                    + "lowance amounts (BT-92) plus the sum of Document level charge amounts (BT"
                    + "-99) where the VAT category codes (BT-151, BT-95, BT-102) are \"Zero rate"
                    + "d\".";
            XFunc locationFunc;
            if (fq.jqs != null) {
                locationFunc = fq.jqs;
            } else {
                locationFunc = new XFunc(fq.jpd.lqh);
                fq.jqs = locationFunc;
            }
            pat.AddCheck(ReportFired, id, flag, message, locationFunc);
            CompiledRule pat1 = iRule;
            var ReportFired1 = false;
            string id1 = @"BR-Z-09";
            string flag1 = @"fatal";
            string message1 = "[BR-Z-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) "
                    + "where VAT category code (BT-118) is \"Zero rated\" shall equal 0 (zero).";
            XFunc locationFunc1;
            if (fq.jqt != null) {
                locationFunc1 = fq.jqt;
            } else {
                locationFunc1 = new XFunc(fq.jpd.lqy);
                fq.jqt = locationFunc1;
            }
            pat1.AddCheck(ReportFired1, id1, flag1, message1, locationFunc1);
            // The third check closes the zero-rated rule and is added through iRule directly, like
            // the last check of every multi-check rule in this file.
            var ReportFired2 = false;
            string id2 = @"BR-Z-10";
            string flag2 = @"fatal";
            string message2 = "[BR-Z-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \"Zero ra"
                    + "ted\" shall not have a VAT exemption reason code (BT-121) or VAT exemptio"
                    + "n reason text (BT-120).";
            XFunc locationFunc2;
            if (fq.jqu != null) {
                locationFunc2 = fq.jqu;
            } else {
                locationFunc2 = new XFunc(fq.jpd.lqz);
                fq.jqu = locationFunc2;
            }
            iRule.AddCheck(ReportFired2, id2, flag2, message2, locationFunc2);
        }
        private void DefinePattern4() {
            P4 = AddPattern("M8");
            Pattern4_Part1();
        }
        private void Pattern4_Part1() {
            CompiledPattern current = P4;
            // Same shape as the zero-rated context above, but selecting CategoryCode elements
            // whose exact string value is S. Each such element gets this pattern's three checks:
            // BR-S-09, BR-S-10 and BR-S-08.
            string context = @"//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCod" +
                    "e[.=\'S\']";
            XFunc evalTrueFunc;
            if (fq.jqw != null) {
                evalTrueFunc = fq.jqw;
            } else {
                evalTrueFunc = new XFunc(fq.jpd.lra);
                fq.jqw = evalTrueFunc;
            }
            var iRule = current.AddRule(context, evalTrueFunc);
            CompiledRule pat = iRule;
            var ReportFired = false;
            string id = @"BR-S-09";
            string flag = @"fatal";
            string message = "[BR-S-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) w"
                    + "here VAT category code (BT-118) is \"Standard rated\" shall equal the VAT ca"
                    + "tegory taxable amount (BT-116) multiplied by the VAT category rate (BT-119"
                    + ").";
            XFunc locationFunc;
            if (fq.jqx != null) {
                locationFunc = fq.jqx;
            } else {
                locationFunc = new XFunc(fq.jpd.lrc);
                fq.jqx = locationFunc;
            }
            pat.AddCheck(ReportFired, id, flag, message, locationFunc);
            CompiledRule pat1 = iRule;
            var ReportFired1 = false;
            string id1 = @"BR-S-10";
            string flag1 = @"fatal";
            string message1 = "[BR-S-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \"Standard"
                    + " rate\" shall not have a VAT exemption reason code (BT-121) or VAT exempti"
                    + "on reason text (BT-120).";
            XFunc locationFunc1;
            if (fq.jqy != null) {
                locationFunc1 = fq.jqy;
            } else {
                locationFunc1 = new XFunc(fq.jpd.lrd);
                fq.jqy = locationFunc1;
            }
            pat1.AddCheck(ReportFired1, id1, flag1, message1, locationFunc1);
            // By the message, amounts are grouped per VAT rate. For example, standard-rated lines
            // of 100 and 40 at 19, a charge of 10 at 19 and an allowance of 5 at 19 give a taxable
            // amount of 100 + 40 + 10 − 5 = 145 for the 19 breakdown. Standard-rated amounts at
            // another rate do not count toward it.
            var ReportFired2 = false;
            string id2 = @"BR-S-08";
            string flag2 = @"fatal";
            string message2 = "[BR-S-08]-For each different value of VAT category rate (BT-119) where the "
                    + "VAT category code (BT-118) is \"Standard rated\", the VAT category taxabl"
                    + "e amount (BT-116) in a VAT breakdown (BG-23) shall equal the sum of Invoi"
                    + "ce line net amounts (BT-131) plus the sum of document level charge amount"
                    + "s (BT-99) minus the sum of document level allowance amounts (BT-92) where"
                    + " the VAT category code (BT-151, BT-102, BT-95) is \"Standard rated\" and t"
                    + "he VAT rate (BT-152, BT-103, BT-96) equals the VAT category rate (BT-119)."
                    + "";
            XFunc locationFunc2;
            if (fq.jrk != null) {
                locationFunc2 = fq.jrk;
            } else {
                locationFunc2 = new XFunc(fq.jpd.lre);
                fq.jrk = locationFunc2;
            }
            iRule.AddCheck(ReportFired2, id2, flag2, message2, locationFunc2);
        }
        private void DefinePattern5() {
            P5 = AddPattern("M9");
            Pattern5_Part1();
        }
        private void Pattern5_Part1() {
            CompiledPattern current = P5;
            // Unlike the zero-rated CategoryCode context above, this path selects the
            // ApplicableTradeTax element, and both predicates must hold. CategoryCode='Z' is a
            // general comparison, true if any CategoryCode child equals Z. upper-case makes
            // TypeCode values such as vat or Vat match VAT.
            string context = @"//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCod" +
                    "e=\'Z\'][upper-case(ram:TypeCode) = \'VAT\']";
            XFunc evalTrueFunc;
            if (fq.jrn != null) {
                evalTrueFunc = fq.jrn;
            } else {
                evalTrueFunc = new XFunc(fq.jpd.lrq);
                fq.jrn = evalTrueFunc;
            }
            var iRule = current.AddRule(context, evalTrueFunc);
            var ReportFired = false;
            string id = @"BR-FXEXT-Z-08rev";
            string flag = @"fatal";
            // The message allows a rounding tolerance of 0.01 per amount counted. For example,
            // with a taxable amount of 100.03 and two zero-rated lines of 60 and 40, the gap is
            // 0.03 against a limit of 2 × 0.01 = 0.02, so the relation fails. With a third line of
            // 0, the limit becomes 0.03 and the relation holds.
            string message = "[BR-FXEXT-Z-08rev] - With Exemption reason EN16931_2026 - In a VAT breakdown ("
                    + "BG-23) where VAT category code (BT-118) is equal to “Z” (\"Zero Rated\"), Ab"
                    + "solute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line n"
                    + "et amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Docu"
                    + "ment level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-X"
                    + "-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Docume"
                    + "nt level allowance amounts (BT-92) + Number of Document level charge amou"
                    + "nts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where "
                    + "the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Zero Rated\" (" +
                    "Z).";
            XFunc locationFunc;
            if (fq.jsr != null) {
                locationFunc = fq.jsr;
            } else {
                locationFunc = new XFunc(fq.jpd.lrt);
                fq.jsr = locationFunc;
            }
            iRule.AddCheck(ReportFired, id, flag, message, locationFunc);
        }
        private void DefinePattern6() {
            P6 = AddPattern("M10");
            Pattern6_Part1();
        }
        private void Pattern6_Part1() {
            CompiledPattern current = P6;
            // Matches each BillingSpecifiedPeriod element that is a direct child of an
            // ApplicableHeaderTradeSettlement element, anywhere in the document. This pattern
            // attaches two checks to that one rule.
            string context = @"//ram:ApplicableHeaderTradeSettlement/ram:BillingSpecifiedPeriod";
            XFunc evalTrueFunc;
            if (fq.jss != null) {
                evalTrueFunc = fq.jss;
            } else {
                evalTrueFunc = new XFunc(fq.jpd.lsx);
                fq.jss = evalTrueFunc;
            }
            var iRule = current.AddRule(context, evalTrueFunc);
            CompiledRule pat = iRule;
            var ReportFired = false;
            string id = @"BR-29";
            string flag = @"fatal";
            // Per the message, the rule applies only when both dates are present, and an end date
            // equal to the start date is acceptable. An end date earlier than the start date is
            // what the message describes as invalid.
            string message = "[BR-29]-If both Invoicing period start date (BT-73) and Invoicing period end"
                    + " date (BT-74) are given then the Invoicing period end date (BT-74) shall "
                    + "be later or equal to the Invoicing period start date (BT-73).";
            XFunc locationFunc;
            if (fq.jsv != null) {
                locationFunc = fq.jsv;
            } else {
                locationFunc = new XFunc(fq.jpd.lsy);
                fq.jsv = locationFunc;
            }
            pat.AddCheck(ReportFired, id, flag, message, locationFunc);
            var ReportFired1 = false;
            string id1 = @"BR-CO-19";
            string flag1 = @"fatal";
            // Per the message, a period element that carries neither a start date nor an end date
            // is the case this check describes.
            string message1 = "[BR-CO-19]-If Invoicing period (BG-14) is used, the Invoicing period start "
                    + "date (BT-73) or the Invoicing period end date (BT-74) shall be filled, or"
                    + " both.";
            XFunc locationFunc1;
            if (fq.jsw != null) {
                locationFunc1 = fq.jsw;
            } else {
                locationFunc1 = new XFunc(fq.jpd.ltb);
                fq.jsw = locationFunc1;
            }
            iRule.AddCheck(ReportFired1, id1, flag1, message1, locationFunc1);
        }
        private void DefinePattern7() {
            P7 = AddPattern("M11");
            Pattern7_Part1();
        }
        private void Pattern7_Part1() {
            CompiledPattern current = P7;
            // Selects the ChargeIndicator element whose udt:Indicator child has the exact string
            // value false. The M12 pattern below uses the same path with true, so the two patterns
            // split the document-level entries. An Indicator written any other way, such as False
            // or 0, matches neither context.
            string context = @"//ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:C" +
                    "hargeIndicator[udt:Indicator=\'false\']";
            XFunc evalTrueFunc;
            if (fq.jsy != null) {
                evalTrueFunc = fq.jsy;
            } else {
                evalTrueFunc = new XFunc(fq.jpd.ltc);
                fq.jsy = evalTrueFunc;
            }
            var iRule = current.AddRule(context, evalTrueFunc);
            CompiledRule pat = iRule;
            var ReportFired = false;
            string id = @"BR-31";
            string flag = @"fatal";
            string message = "[BR-31]-Each Document level allowance (BG-20) shall have a Document level a"
                    + "llowance amount (BT-92).";
            XFunc locationFunc;
            if (fq.jsz != null) {
                locationFunc = fq.jsz;
            } else {
                locationFunc = new XFunc(fq.jpd.lte);
                fq.jsz = locationFunc;
            }
            pat.AddCheck(ReportFired, id, flag, message, locationFunc);
            CompiledRule pat1 = iRule;
            var ReportFired1 = false;
            string id1 = @"BR-32";
            string flag1 = @"fatal";
            string message1 = "[BR-32]-Each Document level allowance (BG-20) shall have a Document level a"
                    + "llowance VAT category code (BT-95).";
            XFunc locationFunc1;
            if (fq.jtb != null) {
                locationFunc1 = fq.jtb;
            } else {
                locationFunc1 = new XFunc(fq.jpd.ltf);
                fq.jtb = locationFunc1;
            }
            pat1.AddCheck(ReportFired1, id1, flag1, message1, locationFunc1);
            CompiledRule pat2 = iRule;
            var ReportFired2 = false;
            string id2 = @"BR-33";
            string flag2 = @"fatal";
            string message2 = "[BR-33]-Each Document level allowance (BG-20) shall have a Document level a"
                    + "llowance reason (BT-97) or a Document level allowance reason code (BT-98)"
                    + ".";
            XFunc locationFunc2;
            if (fq.jtc != null) {
                locationFunc2 = fq.jtc;
            } else {
                locationFunc2 = new XFunc(fq.jpd.lth);
                fq.jtc = locationFunc2;
            }
            pat2.AddCheck(ReportFired2, id2, flag2, message2, locationFunc2);
            CompiledRule pat3 = iRule;
            var ReportFired3 = false;
            string id3 = @"BR-CO-05";
            string flag3 = @"fatal";
            // This check sits on the same allowance rule as BR-31 to BR-33. Its message compares
            // the reason code with the reason text rather than requiring either one.
            string message3 = "[BR-CO-05]-Document level allowance reason code (BT-98) and Document level"
                    + " allowance reason (BT-97) shall indicate the same type of allowance.";
            XFunc locationFunc3;
            if (fq.jtd != null) {
                locationFunc3 = fq.jtd;
            } else {
                locationFunc3 = new XFunc(fq.jpd.lti);
                fq.jtd = locationFunc3;
            }
            pat3.AddCheck(ReportFired3, id3, flag3, message3, locationFunc3);
            CompiledRule pat4 = iRule;
            var ReportFired4 = false;
            string id4 = @"BR-CO-21";
            string flag4 = @"fatal";
            string message4 = "[BR-CO-21]-Each Document level allowance (BG-20) shall contain a Document l"
                    + "evel allowance reason (BT-97) or a Document level allowance reason code (B"
                    + "T-98), or both.";
            XFunc locationFunc4;
            if (fq.jte != null) {
                locationFunc4 = fq.jte;
            } else {
                locationFunc4 = new XFunc(fq.jpd.ltj);
                fq.jte = locationFunc4;
            }
            pat4.AddCheck(ReportFired4, id4, flag4, message4, locationFunc4);
            CompiledRule pat5 = iRule;
            var ReportFired5 = false;
            string id5 = @"BR-DEC-01";
            string flag5 = @"fatal";
            string message5 = "[BR-DEC-01]-The allowed maximum number of decimals for the Document level "
                    + "allowance amount (BT-92) is 2.";
            XFunc locationFunc5;
            if (fq.jtg != null) {
                locationFunc5 = fq.jtg;
            } else {
                locationFunc5 = new XFunc(fq.jpd.ltk);
                fq.jtg = locationFunc5;
            }
            pat5.AddCheck(ReportFired5, id5, flag5, message5, locationFunc5);
            var ReportFired6 = false;
            string id6 = @"BR-DEC-02";
            string flag6 = @"fatal";
            // This check applies to the base amount (BT-93), while BR-DEC-01 just above applies to
            // the allowance amount itself. Each has its own cached location function, fq.jth and
            // fq.jtg respectively.
            string message6 = "[BR-DEC-02]-The allowed maximum number of decimals for the Document level "
                    + "allowance base amount (BT-93) is 2.";
            XFunc locationFunc6;
            if (fq.jth != null) {
                locationFunc6 = fq.jth;
            } else {
                locationFunc6 = new XFunc(fq.jpd.ltm);
                fq.jth = locationFunc6;
            }
            iRule.AddCheck(ReportFired6, id6, flag6, message6, locationFunc6);
        }
        private void DefinePattern8() {
            P8 = AddPattern("M12");
            Pattern8_Part1();
        }
        private void Pattern8_Part1() {
            CompiledPattern current = P8;
            // Mirror of the allowance context above: the same path, but selecting ChargeIndicator
            // elements whose udt:Indicator child equals true exactly. Its seven checks parallel
            // the allowance rule's seven, one for one.
            string context = @"//ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:C" +
                    "hargeIndicator[udt:Indicator=\'true\']";
            XFunc evalTrueFunc;
            if (fq.jtj != null) {
                evalTrueFunc = fq.jtj;
            } else {
                evalTrueFunc = new XFunc(fq.jpd.ltn);
                fq.jtj = evalTrueFunc;
            }
            var iRule = current.AddRule(context, evalTrueFunc);
            CompiledRule pat = iRule;
            var ReportFired = false;
            string id = @"BR-36";
            string flag = @"fatal";
            string message = "[BR-36]-Each Document level charge (BG-21) shall have a Document level char"
                    + "ge amount (BT-99).";
            XFunc locationFunc;
            if (fq.jtk != null) {
                locationFunc = fq.jtk;
            } else {
                locationFunc = new XFunc(fq.jpd.ltp);
                fq.jtk = locationFunc;
            }
            pat.AddCheck(ReportFired, id, flag, message, locationFunc);
            CompiledRule pat1 = iRule;
            var ReportFired1 = false;
            string id1 = @"BR-37";
            string flag1 = @"fatal";
            string message1 = "[BR-37]-Each Document level charge (BG-21) shall have a Document level char"
                    + "ge VAT category code (BT-102).";
            XFunc locationFunc1;
            if (fq.jtm != null) {
                locationFunc1 = fq.jtm;
            } else {
                locationFunc1 = new XFunc(fq.jpd.ltq);
                fq.jtm = locationFunc1;
            }
            pat1.AddCheck(ReportFired1, id1, flag1, message1, locationFunc1);
            CompiledRule pat2 = iRule;
            var ReportFired2 = false;
            string id2 = @"BR-38";
            string flag2 = @"fatal";
            string message2 = "[BR-38]-Each Document level charge (BG-21) shall have a Document level char"
                    + "ge reason (BT-104) or a Document level charge reason code (BT-105).";
            XFunc locationFunc2;
            if (fq.jtn != null) {
                locationFunc2 = fq.jtn;
            } else {
                locationFunc2 = new XFunc(fq.jpd.lts);
                fq.jtn = locationFunc2;
            }
            pat2.AddCheck(ReportFired2, id2, flag2, message2, locationFunc2);
            CompiledRule pat3 = iRule;
            var ReportFired3 = false;
            string id3 = @"BR-CO-06";
            string flag3 = @"fatal";
            string message3 = "[BR-CO-06]-Document level charge reason code (BT-105) and Document level ch"
                    + "arge reason (BT-104) shall indicate the same type of charge.";
            XFunc locationFunc3;
            if (fq.jto != null) {
                locationFunc3 = fq.jto;
            } else {
                locationFunc3 = new XFunc(fq.jpd.ltt);
                fq.jto = locationFunc3;
            }
            pat3.AddCheck(ReportFired3, id3, flag3, message3, locationFunc3);
            CompiledRule pat4 = iRule;
            var ReportFired4 = false;
            string id4 = @"BR-CO-22";
            string flag4 = @"fatal";
            string message4 = "[BR-CO-22]-Each Document level charge (BG-21) shall contain a Document leve" +
                    "l charge reason (BT-104) or a Document level charge reason code (BT-105), or" +
                    " both.";
            XFunc locationFunc4;
            if (fq.jtp != null) {
                locationFunc4 = fq.jtp;
            } else {
                locationFunc4 = new XFunc(fq.jpd.ltu);
                fq.jtp = locationFunc4;
            }
            pat4.AddCheck(ReportFired4, id4, flag4, message4, locationFunc4);
            CompiledRule pat5 = iRule;
            var ReportFired5 = false;
            string id5 = @"BR-DEC-05";
            string flag5 = @"fatal";
            string message5 = "[BR-DEC-05]-The allowed maximum number of decimals for the Document level "
                    + "charge amount (BT-99) is 2.";
            XFunc locationFunc5;
            if (fq.jtr != null) {
                locationFunc5 = fq.jtr;
            } else {
                locationFunc5 = new XFunc(fq.jpd.ltv);
                fq.jtr = locationFunc5;
            }
            pat5.AddCheck(ReportFired5, id5, flag5, message5, locationFunc5);
            var ReportFired6 = false;
            string id6 = @"BR-DEC-06";
            string flag6 = @"fatal";
            // By the message, a charge base amount of 250.25 is acceptable, while 250.255 is not.
            string message6 = "[BR-DEC-06]-The allowed maximum number of decimals for the Document level "
                    + "charge base amount (BT-100) is 2.";
            XFunc locationFunc6;
            if (fq.jts != null) {
                locationFunc6 = fq.jts;
            } else {
                locationFunc6 = new XFunc(fq.jpd.ltx);
                fq.jts = locationFunc6;
            }
            iRule.AddCheck(ReportFired6, id6, flag6, message6, locationFunc6);
        }
        private void DefinePattern9() {
            P9 = AddPattern("M13");
            Pattern9_Part1();
        }
        private void Pattern9_Part1() {
            CompiledPattern current = P9;
            // The leading // matches every ApplicableProductCharacteristic element anywhere in the
            // document, whatever its parent. Each one becomes a context for the single BR-54
            // check.
            string context = @"//ram:ApplicableProductCharacteristic";
            XFunc evalTrueFunc;
            if (fq.jtt != null) {
                evalTrueFunc = fq.jtt;
            } else {
                evalTrueFunc = new XFunc(fq.jpd.lty);
                fq.jtt = evalTrueFunc;
            }
            var iRule = current.AddRule(context, evalTrueFunc);
            var ReportFired = false;
            string id = @"BR-54";
            string flag = @"fatal";
            // By the message, a characteristic with a name but no value, or a value but no name,
            // is the case this check describes.
            string message = "[BR-54]-Each Item attribute (BG-32) shall contain an Item attribute name (BT"
                    + "-160) and an Item attribute value (BT-161).";
            XFunc locationFunc;
            if (fq.jtu != null) {
                locationFunc = fq.jtu;
            } else {
                locationFunc = new XFunc(fq.jpd.ltz);
                fq.jtu = locationFunc;
            }
            iRule.AddCheck(ReportFired, id, flag, message, locationFunc);
        }
        /// <summary>
        /// Follows the same shape as the earlier DefinePattern methods: P10 must be assigned by
        /// AddPattern before Pattern10_Part1 reads it.
        /// </summary>
        private void DefinePattern10() {
            P10 = AddPattern("M14");
            Pattern10_Part1();
        }
    }
}
