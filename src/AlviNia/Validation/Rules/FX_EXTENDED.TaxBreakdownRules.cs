/*
 * Registers fatal validation checks on the invoice's header VAT breakdown, with one pattern per
 * tax category code. Each DefinePatternN creates a pattern with AddPattern under a code such as
 * "M13", stores it in its PN field, and then calls PatternN_Part1. That method adds one rule,
 * whose XPath context selects the ApplicableTradeTax entries of one category, and attaches checks
 * to it. Each rule and check gets an XFunc built from a method on ft.nps, created on first use and
 * then kept in a field on ft. Categories K, L, M, O and S each get the same three-check family (b,
 * ini, rev), and S also gets a separate tax-amount check.
 */
using System;
using System.Runtime.CompilerServices;
using AlviNia.Validation;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {

        /// <summary>
        /// Adds the category K rule to P8, so P8 must already hold a pattern when this runs; the
        /// pattern is created outside this method.
        /// </summary>
        private void Pattern8_Part1()
        {
            // The leading // matches the breakdown at any depth. The CategoryCode test is an
            // exact, case-sensitive string comparison, while upper-case() lets TypeCode values
            // such as "vat" or "Vat" match too. The ?? assignment builds the XFunc only when
            // ft.ofc is still null and stores it, so every later registration reuses that same
            // instance.
            var _rule = P8.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode='K'][upper-case(ram:TypeCode) = 'VAT']", ft.ofc ?? (ft.ofc = new XFunc(ft.nps.vdj)));
            // The three checks on this rule share one tolerance formula, according to their
            // messages: 0,01 times the count of line net amounts, allowances, charges and
            // logistics fees. For example, 3 lines, 1 allowance and no charges or fees give 4 ×
            // 0,01 = 0,04. A taxable amount of 100,03 against a computed 100,00 differs by 0,03
            // and passes. This "b" check accepts either of the two variants that follow.
            _rule.AddCheck(false, "BR-FXEXT-IC-08b", "fatal", "[BR-FXEXT-IC-08b] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “K” (\"Intra-community supply\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Intra-community supply\" (K), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified or the same rule but also taking into account the exemption reasons in Text (BT-120) and Code (BT-121) in BG-23 and the exemption reasons on each line (BT-X-96 / BT-X-97), on Document level Allowances (BT-173 / BT-174) and on Document Level Charges (BT-175 / BT-176) and on Service logistic charges (BT-X-591 / BT-X-592). One of the two rules must be followed, bearing in mind that ultimately only the second one will have to be followed.", ft.ohi ?? (ft.ohi = new XFunc(ft.nps.vdm)));
            // The "ini" variant limits the sum to lines whose subtype is DETAIL or absent. It does
            // not compare exemption reasons.
            _rule.AddCheck(false, "BR-FXEXT-IC-08ini", "fatal", "[BR-FXEXT-IC-08ini] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “K” (\"Intra-community supply\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Intra-community supply\" (K), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified.", ft.ois ?? (ft.ois = new XFunc(ft.nps.vft)));
            // The "rev" variant adds a requirement that the exemption reason codes and texts on
            // lines, allowances, charges and logistics fees match those of the breakdown.
            _rule.AddCheck(false, "BR-FXEXT-IC-08rev", "fatal", "[BR-FXEXT-IC-08rev] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “K” (\"Intra-community supply\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-X-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Intra-community supply\" (K), and where applicable the VAT exemption reason and specification code (BT-195, BT-174 and BT-176 and BT-X-592) and the Exemption reason text (BT-194, BT-173 and BT-175 and BT-X-591) are identical with the VAT category VAT exemption reason and specification code (BT-121) and VAT exemption reason text (BT-120), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified.", ft.ojx ?? (ft.ojx = new XFunc(ft.nps.vhc)));
        }

        /// <summary>
        /// Must run before Pattern9_Part1, because that method reads P9, which is assigned here.
        /// </summary>
        private void DefinePattern9()
        {
            // The string passed to AddPattern is the pattern's code. Patterns 9 to 14 in this file
            // use "M13" to "M18", so each code sits four above the pattern number.
            P9 = AddPattern("M13");
            // Called only after P9 has been assigned on the line above. Swapping these two lines
            // would make Pattern9_Part1 work with whatever P9 held before.
            Pattern9_Part1();
        }

        /// <summary>
        /// Same three-check layout as Pattern8_Part1, but for category L.
        /// </summary>
        private void Pattern9_Part1()
        {
            // Like the K rule, this rule combines an exact CategoryCode test with a
            // case-insensitive TypeCode test. The cached XFunc goes into ft.oka, and that field is
            // set only once.
            var _rule = P9.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode='L'][upper-case(ram:TypeCode) = 'VAT']", ft.oka ?? (ft.oka = new XFunc(ft.nps.vih)));
            // Each check caches its own XFunc in its own ft field (ft.omf, ft.onp, ft.oou).
            // Sharing a field between two checks would make the second check run the first check's
            // function, because the ?? would skip building it.
            _rule.AddCheck(false, "BR-FXEXT-AF-08b", "fatal", "[BR-FXEXT-AF-08b] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “L” (\"Canary Islands tax\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Canary Islands tax\" (L), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified or the same rule but also taking into account the exemption reasons in Text (BT-120) and Code (BT-121) in BG-23 and the exemption reasons on each line (BT-X-96 / BT-X-97), on Document level Allowances (BT-173 / BT-174) and on Document Level Charges (BT-175 / BT-176) and on Service logistic charges (BT-X-591 / BT-X-592). One of the two rules must be followed, bearing in mind that ultimately only the second one will have to be followed.", ft.omf ?? (ft.omf = new XFunc(ft.nps.vik)));
            // Same formula as the b check, restricted to DETAIL or unspecified subtypes, with no
            // exemption-reason matching.
            _rule.AddCheck(false, "BR-FXEXT-AF-08ini", "fatal", "[BR-FXEXT-AF-08ini] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “L” (\"Canary Islands tax\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Canary Islands tax\" (L), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified.", ft.onp ?? (ft.onp = new XFunc(ft.nps.vkp)));
            // Adds exemption-reason equality between line-level, allowance, charge and logistics
            // entries and the category L breakdown.
            _rule.AddCheck(false, "BR-FXEXT-AF-08rev", "fatal", "[BR-FXEXT-AF-08rev] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “L” (\"Canary Islands tax\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Canary Islands tax\" (L), and where applicable the VAT exemption reason and specification code (BT-195, BT-174 and BT-176 and BT-X-592) and the Exemption reason text (BT-194, BT-173 and BT-175 and BT-X-591) are identical with the VAT category VAT exemption reason and specification code (BT-121) and VAT exemption reason text (BT-120), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified.", ft.oou ?? (ft.oou = new XFunc(ft.nps.vly)));
        }

        /// <summary>
        /// Creates the category M pattern and then fills it, in that order, for the same reason as
        /// DefinePattern9.
        /// </summary>
        private void DefinePattern10()
        {
            // Stored in P10 so that Pattern10_Part1 can add its rule to it.
            P10 = AddPattern("M14");
            Pattern10_Part1();
        }

        /// <summary>
        /// Registers the M rule, whose check family has the same structure as the K and L families.
        /// </summary>
        private void Pattern10_Part1()
        {
            // Selects M breakdowns whose TypeCode is VAT in any letter case. Its XFunc is cached
            // in ft.oox.
            var _rule = P10.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode='M'][upper-case(ram:TypeCode) = 'VAT']", ft.oox ?? (ft.oox = new XFunc(ft.nps.vnd)));
            // The tolerance grows with the number of contributing amounts, so an invoice with 10
            // lines and 2 charges allows a difference of up to 0,12. The messages describe that
            // check in these words.
            _rule.AddCheck(false, "BR-FXEXT-AG-08b", "fatal", "[BR-FXEXT-AG-08b] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “M” (\"Ceuta and Mellita tax\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Ceuta and Mellita tax\" (M), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified or the same rule but also taking into account the exemption reasons in Text (BT-120) and Code (BT-121) in BG-23 and the exemption reasons on each line (BT-X-96 / BT-X-97), on Document level Allowances (BT-173 / BT-174) and on Document Level Charges (BT-175 / BT-176) and on Service logistic charges (BT-X-591 / BT-X-592). One of the two rules must be followed, bearing in mind that ultimately only the second one will have to be followed.", ft.ore ?? (ft.ore = new XFunc(ft.nps.vng)));
            // DETAIL or unspecified subtypes only; exemption reasons play no part.
            _rule.AddCheck(false, "BR-FXEXT-AG-08ini", "fatal", "[BR-FXEXT-AG-08ini] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “M” (\"Ceuta and Mellita tax\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Ceuta and Mellita tax\" (M), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified.", ft.osn ?? (ft.osn = new XFunc(ft.nps.vpl)));
            // Also requires the exemption reason code and text on each contributing entry to equal
            // those of the M breakdown.
            _rule.AddCheck(false, "BR-FXEXT-AG-08rev", "fatal", "[BR-FXEXT-AG-08rev] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “M” (\"Ceuta and Mellita tax\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Ceuta and Mellita tax\" (M), and where applicable the VAT exemption reason and specification code (BT-195, BT-174 and BT-176 and BT-X-592) and the Exemption reason text (BT-194, BT-173 and BT-175 and BT-X-591) are identical with the VAT category VAT exemption reason and specification code (BT-121) and VAT exemption reason text (BT-120), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified.", ft.ots ?? (ft.ots = new XFunc(ft.nps.vqu)));
        }

        /// <summary>
        /// Assigns P11 before it is used, following the same order as the other DefinePatternN
        /// methods.
        /// </summary>
        private void DefinePattern11()
        {
            P11 = AddPattern("M15");
            Pattern11_Part1();
        }

        /// <summary>
        /// Registers the category O rule with the same b, ini and rev checks.
        /// </summary>
        private void Pattern11_Part1()
        {
            // As with K, L and M, only O breakdowns whose upper-cased TypeCode equals "VAT" are
            // selected.
            var _rule = P11.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode='O'][upper-case(ram:TypeCode) = 'VAT']", ft.otv ?? (ft.otv = new XFunc(ft.nps.vrz)));
            // Functions are cached separately in ft.ovm, ft.own and ft.oxk, so each is built at
            // most once while its field stays non-null.
            _rule.AddCheck(false, "BR-FXEXT-O-08b", "fatal", "[BR-FXEXT-O-08b] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “O” (\"Not subject to VAT\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Not subject to VAT\" (O), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified or the same rule but also taking into account the exemption reasons in Text (BT-120) and Code (BT-121) in BG-23 and the exemption reasons on each line (BT-X-96 / BT-X-97), on Document level Allowances (BT-173 / BT-174) and on Document Level Charges (BT-175 / BT-176) and on Service logistic charges (BT-X-591 / BT-X-592). One of the two rules must be followed, bearing in mind that ultimately only the second one will have to be followed.", ft.ovm ?? (ft.ovm = new XFunc(ft.nps.vsc)));
            // Only lines with a DETAIL or unspecified subtype count toward the sum.
            _rule.AddCheck(false, "BR-FXEXT-O-08ini", "fatal", "[BR-FXEXT-O-08ini] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “O” (\"Not subject to VAT\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Not subject to VAT\" (O), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified.", ft.own ?? (ft.own = new XFunc(ft.nps.vts)));
            // Unlike the other categories' rev messages, this message has no comma before "and
            // where applicable". The matching rule it describes is the same.
            _rule.AddCheck(false, "BR-FXEXT-O-08rev", "fatal", "[BR-FXEXT-O-08rev] - In a VAT breakdown (BG-23) where VAT category code (BT-118) is equal to “O” (\"Not subject to VAT\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Not subject to VAT\" (O) and where applicable the VAT exemption reason and specification code (BT-195, BT-174 and BT-176 and BT-X-592) and the Exemption reason text (BT-194, BT-173 and BT-175 and BT-X-591) are identical with the VAT category VAT exemption reason and specification code (BT-121) and VAT exemption reason text (BT-120), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified.", ft.oxk ?? (ft.oxk = new XFunc(ft.nps.vus)));
        }

        /// <summary>
        /// Creates pattern "M16" for a single check on category S.
        /// </summary>
        private void DefinePattern12()
        {
            // P12 is assigned here and read on the next line through Pattern12_Part1.
            P12 = AddPattern("M16");
            Pattern12_Part1();
        }

        /// <summary>
        /// Holds the only check in this file that compares a breakdown's tax amount with its rate,
        /// rather than summing taxable amounts.
        /// </summary>
        private void Pattern12_Part1()
        {
            // This context has no TypeCode filter. It therefore selects every category S breakdown
            // whatever its TypeCode, while Pattern13's rule keeps only the VAT ones.
            var _rule = P12.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode='S']", ft.oxm ?? (ft.oxm = new XFunc(ft.nps.vvp)));
            // According to its message, this check computes the taxable amount times the rate
            // divided by 100 and compares the result with the tax amount. For example, 200,00 at
            // 20 gives 40,00, and with 2 lines the tolerance is 0,02, so a stated 40,01 passes and
            // 40,03 fails. Its message lists "allowance amounts (BT-99)" where the other messages
            // say charge amounts.
            _rule.AddCheck(false, "BR-FXEXT-S-09b", "fatal", "[BR-FXEXT-S-09b] - For each different value of VAT rate (BT-119) where the VAT category code (BT-118) is equal to “S” (\"Standard rated\"), Absolute Value of (VAT category tax amount (BT-117) - VAT category taxable amount (BT-116) multiplied by the VAT category rate (BT-119)/100) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level allowance amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \" Standard rated \" (S), and the VAT rate (BT-152, BT-96, BT-103, BT-X-274) equals the VAT category rate (BT-119), and only for lines where the \"Subtype of invoice line item\" (EXT-FR-FE-163 / BT-X-8) has the value \"DETAIL\" or is not specified or the same rule but also taking into account the exemption reasons in Text (BT-120) and Code (BT-121) in BG-23 and the exemption reasons on each line (BT-X-96 / BT-X-97), on Document level Allowances (BT-173 / BT-174) and on Document Level Charges (BT-175 / BT-176) and on Service logistic charges (BT-X-591 / BT-X-592). One of the two rules must be followed, bearing in mind that ultimately only the second one will have to be followed.", ft.oyl ?? (ft.oyl = new XFunc(ft.nps.vvr)));
        }

        /// <summary>
        /// Creates pattern "M17" and fills it through Pattern13_Part1, in that order.
        /// </summary>
        private void DefinePattern13()
        {
            P13 = AddPattern("M17");
            Pattern13_Part1();
        }

        /// <summary>
        /// Registers the taxable-amount checks for category S, whose messages evaluate them per
        /// distinct VAT rate.
        /// </summary>
        private void Pattern13_Part1()
        {
            // Shares the CategoryCode 'S' test with Pattern12 but adds the TypeCode test. A single
            // VAT-typed S breakdown therefore matches both rules.
            var _rule = P13.AddRule("//ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode='S'][upper-case(ram:TypeCode) = 'VAT']", ft.oyo ?? (ft.oyo = new XFunc(ft.nps.vwq)));
            // This check id is written "BR-FXEXT-S08b", without the hyphen used in the ini and rev
            // ids. Anything that looks checks up by id must use the spelling exactly as given
            // here.
            _rule.AddCheck(false, "BR-FXEXT-S08b", "fatal", "[BR-FXEXT-S08b]-In a VAT breakdown (BG-23), for each different value of VAT rate (BT-119) where VAT category code (BT-118) is equal to “S” (\"Standard Rated\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Standard Rated\" (S), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified, or the same rule but also taking into account the exemption reasons in Text (BT-120) and Code (BT-121) in BG-23 and the exemption reasons on each line (BT-X-96 / BT-X-97), on Document level Allowances (BT-173 / BT-174) and on Document Level Charges (BT-175 / BT-176), and on Service logistic charges (BT-X-591 / BT-X-592). One of the two rules must be followed, bearing in mind that ultimately only the second one will have to be followed.", ft.pav ?? (ft.pav = new XFunc(ft.nps.vwt)));
            // Per its message, the line sum counts only lines whose VAT rate equals this
            // breakdown's rate (BT-119). For example, lines at 20 and at 10 are summed into two
            // separate S breakdowns.
            _rule.AddCheck(false, "BR-FXEXT-S-08ini", "fatal", "[BR-FXEXT-S-08ini] - In a VAT breakdown (BG-23), for each different value of VAT rate (BT-119), where VAT category code (BT-118) is equal to “S” (\"Standard Rated\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-x-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Standard Rated\" (S), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified.", ft.pce ?? (ft.pce = new XFunc(ft.nps.vyy)));
            // Adds exemption-reason matching on top of the per-rate sum. Its function is cached in
            // ft.pdk, the last XFunc field this file assigns.
            _rule.AddCheck(false, "BR-FXEXT-S-08rev", "fatal", "[BR-FXEXT-S-08rev] - In a VAT breakdown (BG-23), for each different value of VAT rate (BT-119), where VAT category code (BT-118) is equal to “S” (\"Standard Rated\"), Absolute Value of (VAT category taxable amount (BT-116) - ∑ Invoice line net amounts (BT-131) + Σ Document level allowance amounts (BT-92) - Σ Document level charge amounts (BT-99) - Σ Logistics Service fee amounts (BT-X-272)) <= 0,01 * ((Number of line net amounts (BT-131) + Number of Document level allowance amounts (BT-92) + Number of Document level charge amounts (BT-99) + Number of Logistics Service fee amounts (BT-X-272)), where the VAT category code (BT-151, BT-95, BT-102, BT-X-273) is \"Standard Rated\" (S), and where applicable the VAT exemption reason and specification code (BT-195, BT-174 and BT-176 and BT-X-592) and the Exemption reason text (BT-194, BT-173 and BT-175 and BT-X-591) are identical with the VAT category VAT exemption reason and specification code (BT-121) and VAT exemption reason text (BT-120), but only for lines where the \"Subtype of invoice item\" (BT-X-8) has the value \"DETAIL\" or is not specified.", ft.pdk ?? (ft.pdk = new XFunc(ft.nps.wah)));
        }

        /// <summary>
        /// Creates pattern "M18" and stores it in P14, which Pattern14_Part1 then fills.
        /// </summary>
        private void DefinePattern14()
        {
            // Keeps the numbering step used by patterns 9 to 13: pattern 14 uses "M18".
            P14 = AddPattern("M18");
            // Must run after the assignment to P14 above, for the same reason as in each earlier
            // DefinePatternN.
            Pattern14_Part1();
        }
    }
}
