/*
 * Runs a block of compiled Schematron rules against the current validation context and reports
 * failed assertions. Apply walks entries 295 through 347 of the shared _CheckMask table in a fixed
 * order. For each enabled entry it evaluates a context guard and, if that passes, calls the
 * matching rule method. The rule method shown, M_2_508c59cv, checks a second guard, restores the
 * context Source and reports an SVRL entry when the code-list test fails. The code-list tests
 * compile their XPath on first use, cache it in a field and point Source at the current Node
 * before evaluating, so they change the shared context that callers read afterwards.
 */
using System;
using AlviNia.Validation;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        //BE_CHECK_RULE BT-20
        private XFunc is_text_valid_code78_311x0f1 = null;
        //BE_CHECK_RULE BT-20
        private XFunc is_text_valid_code77_342xf6 = null;
        //BE_CHECK_RULE BT-7
        private XFunc is_text_valid_code76_vf3 = null;

        /// <summary>
        /// Rule body that Apply reaches through entry 296 once M_me_src_466r9 has passed. It runs
        /// its own guard, M_me_src_464wu, so it does nothing unless both tests hold for the same
        /// context.
        /// </summary>
        public void M_2_508c59cv(SchematronValidationContext context_me)
        {
            // Saves Source before the guard runs so the let block below can put it back. The guard
            // works on the same context object as this method, so its changes would otherwise
            // carry into the assertion.
            var context_src = context_me.Source;
            UpdateContext(context_me);
            // The guard decides whether this rule applies at all. When it returns false, no report
            // is made, even if the code value would fail the list test.
            if (this.M_me_src_464wu(context_me))
            {
                //BEGIN_LET
                context_me.Source = context_src;
                // Refreshes derived context state after Source is reassigned, matching the
                // UpdateContext call made at method entry.
                UpdateContext(context_me);
                //END_LET
                if (!this.is_text_valid_code76_vf3_h5x(context_me))
                {
                    // The validity check has just set Source to Node. UpdateContext is therefore
                    // called again before the report, and the "test" attribute lookup below is
                    // made against the Node rather than the Source saved at entry.
                    UpdateContext(context_me);
                    // The first argument reads the "test" attribute relative to the current Source
                    // and casts the evaluated value to String. The remaining arguments pass the
                    // language, a status, two flags, the two halves of the message text and the
                    // context.
                    reportSVRL((String)(new XNodeSet(new XAttribute(context_me.Source, "test"), context_me.Source)).Evaluate(context_me),
                    AlviNia.Validation.SchematronLanguages.xpath,
                    "published",
                    true,
                    false,
                    "[BR-11]-The &quot;Deliver to country code&quot; (BT-80)",
                    " shall be provided from the ISO subset of ISO code",
                    context_me);
                }
            }
        }

        /// <summary>
        /// Entry point for this rule block. Each rule is gated by its own _CheckMask row, so rules
        /// can be switched off individually. Rules run in the listed order against a context they
        /// all share, and a rule that moves Source or Node affects the state the next guard sees.
        /// </summary>
        public void Apply(SchematronValidationContext context_me)
        {
            UpdateContext(context_me);
            // The mask is tested first, and && short-circuits, so a disabled rule's guard is never
            // evaluated. Row 295 pairs with M_1, and each later row pairs with the next numbered
            // method, up to row 347 with M_53.
            if (_CheckMask[295][0] && this.M_me_src_39t4y1v(context_me))
            {
                M_1_277p4w(context_me);
            }
            if (_CheckMask[296][0] && this.M_me_src_466r9(context_me))
            {
                M_2_508c59cv(context_me);
            }
            if (_CheckMask[297][0] && this.M_me_src_39u4yfs(context_me))
            {
                M_3_oc762(context_me);
            }
            if (_CheckMask[298][0] && this.M_me_src_39v4yf0(context_me))
            {
                M_4_50zo3d(context_me);
            }
            if (_CheckMask[299][0] && this.M_me_src_39w4yf7(context_me))
            {
                M_5_p1lt6(context_me);
            }
            if (_CheckMask[300][0] && this.M_me_src_39x4yfe(context_me))
            {
                M_6_qs5wt(context_me);
            }
            if (_CheckMask[301][0] && this.M_me_src_39y4yfj(context_me))
            {
                M_7_qtvwl(context_me);
            }
            if (_CheckMask[302][0] && this.M_me_src_39z4yfy(context_me))
            {
                M_8_10llk3(context_me);
            }
            if (_CheckMask[303][0] && this.M_me_src_396rr84(context_me))
            {
                M_9_cuwkc(context_me);
            }
            if (_CheckMask[304][0] && this.M_me_src_37ertuy(context_me))
            {
                M_10_120hoe(context_me);
            }
            if (_CheckMask[305][0] && this.M_me_src_37fruua(context_me))
            {
                M_11_izrpd(context_me);
            }
            if (_CheckMask[306][0] && this.M_me_src_3bparyi(context_me))
            {
                M_12_17zgu4n(context_me);
            }
            if (_CheckMask[307][0] && this.M_me_src_2ebwiif(context_me))
            {
                M_13_o9d6c(context_me);
            }
            if (_CheckMask[308][0] && this.M_me_src_2ecwiiz(context_me))
            {
                M_14_6e5ut(context_me);
            }
            if (_CheckMask[309][0] && this.M_me_src_2edwij4(context_me))
            {
                M_15_2z5b1i(context_me);
            }
            if (_CheckMask[310][0] && this.M_me_src_2eewijr(context_me))
            {
                M_16_1g175u4(context_me);
            }
            if (_CheckMask[311][0] && this.M_me_src_2efwiju(context_me))
            {
                M_17_2gvigx(context_me);
            }
            if (_CheckMask[312][0] && this.M_me_src_467ua(context_me))
            {
                M_18_gf523(context_me);
            }
            if (_CheckMask[313][0] && this.M_me_src_2eg5e8h(context_me))
            {
                M_19_1meulm0(context_me);
            }
            if (_CheckMask[314][0] && this.M_me_src_3fwi56i(context_me))
            {
                M_20_1bwq2em(context_me);
            }
            if (_CheckMask[315][0] && this.M_me_src_3gw5kkc(context_me))
            {
                M_21_11uvfsy(context_me);
            }
            if (_CheckMask[316][0] && this.M_me_src_3lypm2z(context_me))
            {
                M_22_1scqyrf(context_me);
            }
            if (_CheckMask[317][0] && this.M_me_src_3m2pm8s(context_me))
            {
                M_23_n6zuw(context_me);
            }
            if (_CheckMask[318][0] && this.M_me_src_s5roj(context_me))
            {
                M_24_137tm8k(context_me);
            }
            if (_CheckMask[319][0] && this.M_me_src_t3228(context_me))
            {
                M_25_c6x2q(context_me);
            }
            if (_CheckMask[320][0] && this.M_me_src_e4nkf(context_me))
            {
                M_26_11dys0y(context_me);
            }
            if (_CheckMask[321][0] && this.M_me_src_12j2cs5(context_me))
            {
                M_27_1ulfiyg(context_me);
            }
            if (_CheckMask[322][0] && this.M_me_src_37gruvg(context_me))
            {
                M_28_1twlpj5(context_me);
            }
            if (_CheckMask[323][0] && this.M_me_src_c264(context_me))
            {
                M_29_1ly88yc(context_me);
            }
            if (_CheckMask[324][0] && this.M_me_src_2i86p1b(context_me))
            {
                M_30_1r9hagu(context_me);
            }
            if (_CheckMask[325][0] && this.M_me_src_449r9(context_me))
            {
                M_31_18730n4(context_me);
            }
            if (_CheckMask[326][0] && this.M_me_src_37arua4(context_me))
            {
                M_32_pgvkh(context_me);
            }
            if (_CheckMask[327][0] && this.M_me_src_2uplkea(context_me))
            {
                M_33_x69r4(context_me);
            }
            if (_CheckMask[328][0] && this.M_me_src_2uq7lac(context_me))
            {
                M_34_13jdwih(context_me);
            }
            if (_CheckMask[329][0] && this.M_me_src_4660q(context_me))
            {
                M_35_1vdu18t(context_me);
            }
            if (_CheckMask[330][0] && this.M_me_src_464wu(context_me))
            {
                M_36_mz8ci(context_me);
            }
            // From here to row 344 the guard builds a node set over the current Source and
            // requires it to be non-empty. An empty set skips the rule without a report.
            if (_CheckMask[331][0] && (new XNodeSet(context_me.Source, context_me.Source)).Evaluate(context_me).Count>0)
            {
                M_37_402oi(context_me);
            }
            if (_CheckMask[332][0] && (new XNodeSet(context_me.Source, context_me.Source)).Evaluate(context_me).Count>0)
            {
                M_38_153koyx(context_me);
            }
            if (_CheckMask[333][0] && (new XNodeSet(context_me.Source, context_me.Source)).Evaluate(context_me).Count>0)
            {
                M_39_p4k65(context_me);
            }
            if (_CheckMask[334][0] && (new XNodeSet(context_me.Source, context_me.Source)).Evaluate(context_me).Count>0)
            {
                M_40_bh3zg(context_me);
            }
            if (_CheckMask[335][0] && (new XNodeSet(context_me.Source, context_me.Source)).Evaluate(context_me).Count>0)
            {
                M_41_9uz8m(context_me);
            }
            if (_CheckMask[336][0] && (new XNodeSet(context_me.Source, context_me.Source)).Evaluate(context_me).Count>0)
            {
                M_42_drvs5(context_me);
            }
            if (_CheckMask[337][0] && (new XNodeSet(context_me.Source, context_me.Source)).Evaluate(context_me).Count>0)
            {
                M_43_76ap0(context_me);
            }
            if (_CheckMask[338][0] && (new XNodeSet(context_me.Source, context_me.Source)).Evaluate(context_me).Count>0)
            {
                M_44_1uv4c4g(context_me);
            }
            if (_CheckMask[339][0] && (new XNodeSet(context_me.Source, context_me.Source)).Evaluate(context_me).Count>0)
            {
                M_45_qvbhf(context_me);
            }
            if (_CheckMask[340][0] && (new XNodeSet(context_me.Source, context_me.Source)).Evaluate(context_me).Count>0)
            {
                M_46_t8y5f(context_me);
            }
            if (_CheckMask[341][0] && (new XNodeSet(context_me.Source, context_me.Source)).Evaluate(context_me).Count>0)
            {
                M_47_1552yjf(context_me);
            }
            if (_CheckMask[342][0] && (new XNodeSet(context_me.Source, context_me.Source)).Evaluate(context_me).Count>0)
            {
                M_48_2vgsal(context_me);
            }
            if (_CheckMask[343][0] && (new XNodeSet(context_me.Source, context_me.Source)).Evaluate(context_me).Count>0)
            {
                M_49_1vuxjj7(context_me);
            }
            if (_CheckMask[344][0] && (new XNodeSet(context_me.Source, context_me.Source)).Evaluate(context_me).Count>0)
            {
                M_50_1igxcc9(context_me);
            }
            // The guard's result is taken with "as XNodeSet". If the wrapped call yields anything
            // other than a node set, "as" gives null and the Count access throws instead of
            // skipping the rule.
            if (_CheckMask[345][0] && (new XXPathFunction(22, new XFunctionCall(40, AlviNia.Validation.XPathNodes.nullnode,new XConstantValue(0),new XNodeSet(context_me.Source, context_me.Source))).Evaluate(context_me) as XNodeSet).Count>0)
            {
                M_51_2387za(context_me);
            }
            if (_CheckMask[346][0] && (new XXPathFunction(22, new XFunctionCall(40, AlviNia.Validation.XPathNodes.nullnode,new XConstantValue(0),new XNodeSet(context_me.Source, context_me.Source))).Evaluate(context_me) as XNodeSet).Count>0)
            {
                M_52_o8uu6(context_me);
            }
            if (_CheckMask[347][0] && (new XXPathFunction(22, new XFunctionCall(40, AlviNia.Validation.XPathNodes.nullnode,new XConstantValue(0),new XNodeSet(context_me.Source, context_me.Source))).Evaluate(context_me) as XNodeSet).Count>0)
            {
                M_53_g62x6(context_me);
            }
        }

        //BEGIN_CHECK_RULE BT-20

        private bool is_text_valid_code77_342xf6_x(SchematronValidationContext context_me)
        {
            // Compiles the XPath only on the first call and caches it in the field, so later calls
            // reuse the compiled function. Both clauses of the expression must hold: the trimmed
            // value must convert to a number other than NaN, and the value followed by one space
            // must occur in the quoted list.
            if ((this.is_text_valid_code77_342xf6 == null)) this.is_text_valid_code77_342xf6 = (XFunc)new XPath("boolean(string(number(normalize-space(.)))!='NaN' and\r\ncontains('ZZZ ZZ ZZZ ZZ ZZZ ZZ ZZZ ',concat(normalize-space(.),' '))\r\n)").Compile();
            // Makes the node being checked the XPath context item, since the expression tests "."
            // and callers may have left Source pointing elsewhere. The change stays on the shared
            // context after return.
            context_me.Source = context_me.Node;
            // Returns the evaluated boolean. The context keeps Source equal to Node, which
            // M_2_508c59cv relies on for its later report.
            return (this.is_text_valid_code77_342xf6.Evaluate(context_me) as XBool);
        }

        //END_CHECK_RULE

        //BEGIN_CHECK_RULE BT-20

        private bool is_text_valid_code78_311x0f1_x(SchematronValidationContext context_me)
        {
            // Same lazy compile-and-cache pattern as the method above, with the same expression
            // text, held in a separate field. The two tests therefore compile and cache
            // independently.
            if ((this.is_text_valid_code78_311x0f1 == null)) this.is_text_valid_code78_311x0f1 = (XFunc)new XPath("boolean(string(number(normalize-space(.)))!='NaN' and\r\ncontains('ZZZ ZZ ZZZ ZZ ZZZ ZZ ZZZ ',concat(normalize-space(.),' '))\r\n)").Compile();
            // Points the XPath context item at the current node before evaluating, as the other
            // code checks do.
            context_me.Source = context_me.Node;
            return (this.is_text_valid_code78_311x0f1.Evaluate(context_me) as XBool);
        }

        //END_CHECK_RULE

        //BEGIN_CHECK_RULE BT-7

        private bool is_text_valid_code76_vf3_h5x(SchematronValidationContext context_me)
        {
            // Lazily compiles the check against a space-separated list of two-letter codes.
            // normalize-space trims and collapses whitespace in the value, and concat adds a
            // trailing space so the candidate must end where a list entry ends. The numeric clause
            // must also be true for the whole expression to return true.
            if ((this.is_text_valid_code76_vf3 == null)) this.is_text_valid_code76_vf3 = (XFunc)new XPath("boolean(string(number(normalize-space(.)))!='NaN' and\r\ncontains('AF AX AL DZ AS AD AO AI AQ AG AR AM AW AU AT AZ BS BH BD BB BY BE BZ BJ BM BT BO BA BW BV BR BN BG BF BI KH CM CA CV KY CF TD CL CN CX CC CO KM CD CG CK CR HR CU CW CY CZ CI DK DJ DM DO TP EC EG SV GQ ER EE ET EU FK FO FJ FI FR GF PF GM GE DE GH GI GR GL GD GP GU GT GG GN GW GY HT HM HN HK HU IS IN ID IR IQ IE IM IL IT JM JP JE JO KZ KE KI KP KR KW KG LA LV LB LS LR LY LI LT LU MO MK MG MW MY MV ML MT MH MQ MR MU YT MX FM MD MC MN ME MS MA MZ MM NA NR NP NL NC NZ NI NE NG NU NF MP NO OM PK PW PS PA PG PY PE PH PN PL PT PR QA RE RO RU RW SH KN LC PM VC WS SM ST SA SN RS SC SL SG SX SK SI SB SO ZA GS ES LK SD SR SJ SZ SE CH SY TW TJ TZ TH TL TG TK TO TT TN TR TM TC TV UG UA AE UM GB US UY UZ VU VA VE VN VG VI WF EH YE ZR ZM ZW AN YU',concat(normalize-space(.),' '))\r\n)").Compile();
            // Evaluation reads "." from Source, so Source is set to the rule's Node here.
            // M_2_508c59cv calls UpdateContext afterwards because of this change.
            context_me.Source = context_me.Node;
            // The result decides whether M_2_508c59cv reports: a false value leads to the BR-11
            // entry.
            return (this.is_text_valid_code76_vf3.Evaluate(context_me) as XBool);
        }

        //END_CHECK_RULE

    }
}
