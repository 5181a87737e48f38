/*
 * Registers validation rules for the XRechnung UBL rule set: the rest of pattern P3 (payment means
 * with code 59 and tax subtotals) and all of the extension pattern P4. AddRule creates each rule
 * from an XPath context expression. AddCheck then attaches checks to that rule, each with a
 * reference, a severity, a message and a test function, and AddLet binds named values on a rule.
 * Every XFunc is fetched lazily: a field on fv is read, and only when it is null is a new XFunc
 * built from the matching ahvf member and stored back, so later registrations reuse that instance.
 * DefinePattern4 and DefinePattern5 assign their pattern field before calling the part method that
 * reads it.
 */
using System;

namespace AlviNia.Validation.Rules
{
	internal partial class XRechnung_UBL : CompiledRuleSet
	{
		/// <summary>
		/// Adds two rules to P3, which must already be assigned. The first, for payment means with
		/// code 59, gets three checks; the second, for tax subtotals, gets one.
		/// </summary>
		private void Pattern3_Part2()
		{
			CompiledPattern pattern = P3;
			// normalize-space trims and collapses whitespace, so a code written as " 59 " also
			// matches. The union covers both the Invoice and the CreditNote root.
			string expression = "/ubl:Invoice/cac:PaymentMeans[normalize-space(cbc:PaymentMeansCode) = '59'] | /cn:CreditNote/cac:PaymentMeans[normalize-space(cbc:PaymentMeansCode) = '59']";
			XFunc function;
			// Lazy fetch: reuse the stored XFunc if the field is set, otherwise wrap the ahvf
			// member once and store it. Every function below uses this same shape.
			if (fv.aidb != null)
			{
				function = fv.aidb;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aioy);
				function = (fv.aidb = xFunc);
			}
			// AddRule returns the rule object that the following AddCheck calls attach to.
			CompiledRule compiledRule = pattern.AddRule(expression, function);
			// compiledRule2 and compiledRule3 are only aliases of compiledRule, so BR-DE-20,
			// BR-DE-25-a and BR-DE-25-b all land on the one payment-means rule.
			CompiledRule compiledRule2 = compiledRule;
			bool abstractFlag = false;
			string @ref = "BR-DE-20";
			// BR-DE-20 is registered as a warning, while the other three checks in this method are
			// fatal.
			string severity = "warning";
			string text = "[BR-DE-20] \"Debited account identifier\" (BT-91) soll eine korrekte IBAN enthalten, wenn in \"Payment means type code\" (BT-81) mit dem Code 59 SEPA als Zahlungsmittel gefordert wird.";
			XFunc function2;
			if (fv.aidc != null)
			{
				function2 = fv.aidc;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aipb);
				function2 = (fv.aidc = xFunc);
			}
			compiledRule2.AddCheck(abstractFlag, @ref, severity, text, function2);
			CompiledRule compiledRule3 = compiledRule;
			bool abstractFlag2 = false;
			string ref2 = "BR-DE-25-a";
			string severity2 = "fatal";
			string text2 = "[BR-DE-25-a] Wenn BT-81 \"Payment means type code\" einen Schlüssel für Lastschriften enthält (59), muss genau BG-19 \"DIRECT DEBIT\" übermittelt werden.";
			XFunc function3;
			if (fv.aidd != null)
			{
				function3 = fv.aidd;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aipc);
				function3 = (fv.aidd = xFunc);
			}
			compiledRule3.AddCheck(abstractFlag2, ref2, severity2, text2, function3);
			bool abstractFlag3 = false;
			string ref3 = "BR-DE-25-b";
			string severity3 = "fatal";
			string text3 = "[BR-DE-25-b] Wenn BT-81 \"Payment means type code\" einen Schlüssel für Lastschriften enthält (59), dürfen BG-17 und BG-18 nicht übermittelt werden.";
			XFunc function4;
			if (fv.aide != null)
			{
				function4 = fv.aide;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aipd);
				function4 = (fv.aide = xFunc);
			}
			// Called on the original variable instead of an alias; it is still the same rule
			// object.
			compiledRule.AddCheck(abstractFlag3, ref3, severity3, text3, function4);
			CompiledPattern pattern2 = P3;
			// Second P3 rule: its context set is every TaxSubtotal under either root, and BR-DE-14
			// is its only check.
			string expression2 = "/ubl:Invoice/cac:TaxTotal/cac:TaxSubtotal | /cn:CreditNote/cac:TaxTotal/cac:TaxSubtotal";
			XFunc function5;
			if (fv.aidf != null)
			{
				function5 = fv.aidf;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aipe);
				function5 = (fv.aidf = xFunc);
			}
			CompiledRule compiledRule4 = pattern2.AddRule(expression2, function5);
			bool abstractFlag4 = false;
			string ref4 = "BR-DE-14";
			string severity4 = "fatal";
			string text4 = "[BR-DE-14] Das Element \"VAT category rate\" (BT-119) muss übermittelt werden.";
			XFunc function6;
			if (fv.aidh != null)
			{
				function6 = fv.aidh;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aipf);
				function6 = (fv.aidh = xFunc);
			}
			compiledRule4.AddCheck(abstractFlag4, ref4, severity4, text4, function6);
		}
		private void DefinePattern4()
		{
			// P4 must be assigned before Pattern4_Part1 runs, because that method reads P4 for
			// every AddRule.
			P4 = AddPattern("ubl-extension-pattern");
			Pattern4_Part1();
		}
		private void Pattern4_Part1()
		{
			CompiledPattern pattern = P4;
			// Relative expression, unlike the rooted ones in P3. The $isExtension predicate keeps
			// nodes only when that variable is true, as in every P4 rule.
			string expression = "cbc:EmbeddedDocumentBinaryObject[$isExtension]";
			XFunc function;
			if (fv.aidj != null)
			{
				function = fv.aidj;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aiph);
				function = (fv.aidj = xFunc);
			}
			CompiledRule compiledRule = pattern.AddRule(expression, function);
			bool abstractFlag = false;
			string @ref = "BR-DEX-01";
			string severity = "fatal";
			string text = "[BR-DEX-01] Das Element \u00010\u0001 \"Attached Document\" (BT-125) benutzt einen nicht zulässigen MIME-Code: \u00011\u0001. Im Falle einer Extension darf zusätzlich zu der Liste der mime codes (definiert in Abschnitt 8.2, \"Binary Object\") der MIME-Code application/xml genutzt werden.";
			XFunc function2;
			if (fv.aidl != null)
			{
				function2 = fv.aidl;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aipj);
				function2 = (fv.aidl = xFunc);
			}
			// BR-DEX-01 passes two extra functions as exceptionPath, built inline with the same
			// null-check caching. Later rules in this method pass one.
			XFunc[] exceptionPath = new XFunc[2]
			{
				(fv.aidm != null) ? fv.aidm : (fv.aidm = new XFunc(fv.ahvf.aipl)),
				(fv.aidn != null) ? fv.aidn : (fv.aidn = new XFunc(fv.ahvf.aipm))
			};
			compiledRule.AddCheck(abstractFlag, @ref, severity, text, function2, exceptionPath);
			CompiledPattern pattern2 = P4;
			// Rooted only at ubl:Invoice, so a CreditNote document never matches this rule or its
			// two checks.
			string expression2 = "/ubl:Invoice[$isExtension]";
			XFunc function3;
			if (fv.aidp != null)
			{
				function3 = fv.aidp;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aipn);
				function3 = (fv.aidp = xFunc);
			}
			CompiledRule compiledRule2 = pattern2.AddRule(expression2, function3);
			// Alias of compiledRule2, so BR-DEX-02 (warning) and BR-DEX-03 (fatal) both attach to
			// the same Invoice rule.
			CompiledRule compiledRule3 = compiledRule2;
			bool abstractFlag2 = false;
			string ref2 = "BR-DEX-02";
			string severity2 = "warning";
			string text2 = "[BR-DEX-02] Der Wert von \"Invoice line net amount\" (BT-131) einer \"INVOICE LINE\" (BG-25) oder einer \"SUB INVOICE LINE\" (BG-DEX-01) soll der Summe der \"Invoice line net amount\" (BT-131) der direkt darunterliegenden \"SUB INVOICE LINE\" (BG-DEX-01) entsprechen.";
			XFunc function4;
			if (fv.aidx != null)
			{
				function4 = fv.aidx;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aipp);
				function4 = (fv.aidx = xFunc);
			}
			compiledRule3.AddCheck(abstractFlag2, ref2, severity2, text2, function4);
			bool abstractFlag3 = false;
			string ref3 = "BR-DEX-03";
			string severity3 = "fatal";
			string text3 = "[BR-DEX-03] Eine Sub Invoice Line (BG-DEX-01) muss genau eine \"SUB INVOICE LINE VAT INFORMATION\" (BG-DEX-06) enthalten.";
			XFunc function5;
			if (fv.aidz != null)
			{
				function5 = fv.aidz;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aipx);
				function5 = (fv.aidz = xFunc);
			}
			compiledRule2.AddCheck(abstractFlag3, ref3, severity3, text3, function5);
			CompiledPattern pattern3 = P4;
			// Relative context for the monetary totals. This rule receives three AddLet bindings
			// and one check.
			string expression3 = "cac:LegalMonetaryTotal[$isExtension]";
			XFunc function6;
			if (fv.aieb != null)
			{
				function6 = fv.aieb;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aipz);
				function6 = (fv.aieb = xFunc);
			}
			CompiledRule compiledRule4 = pattern3.AddRule(expression3, function6);
			CompiledRule compiledRule5 = compiledRule4;
			// The three AddLet bindings are registered on this rule before its BR-DEX-09 check.
			// The check's message gives the formula. For example, a total with VAT of 119.00, paid
			// 19.00, rounding 0.00 and third-party payments 10.00 give 119.00 - 19.00 + 0.00 +
			// 10.00 = 110.00 due.
			string variableName = "prepaidamount";
			XFunc function7;
			if (fv.aiec != null)
			{
				function7 = fv.aiec;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aiqb);
				function7 = (fv.aiec = xFunc);
			}
			compiledRule5.AddLet(variableName, function7);
			// compiledRule5, compiledRule6 and compiledRule7 all alias compiledRule4, so every
			// binding goes to the same LegalMonetaryTotal rule.
			CompiledRule compiledRule6 = compiledRule4;
			string variableName2 = "payableroundingamount";
			XFunc function8;
			if (fv.aied != null)
			{
				function8 = fv.aied;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aiqc);
				function8 = (fv.aied = xFunc);
			}
			compiledRule6.AddLet(variableName2, function8);
			CompiledRule compiledRule7 = compiledRule4;
			string variableName3 = "thirdpartyprepaidamount";
			XFunc function9;
			if (fv.aieg != null)
			{
				function9 = fv.aieg;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aiqd);
				function9 = (fv.aieg = xFunc);
			}
			compiledRule7.AddLet(variableName3, function9);
			bool abstractFlag4 = false;
			string ref4 = "BR-DEX-09";
			string severity4 = "fatal";
			string text4 = "[BR-DEX-09] Amount due for payment (BT-115) = Invoice total amount with VAT (BT-112) - Paid amount (BT-113) + Rounding amount (BT-114) + Σ Third party payment amount (BT-DEX-002).";
			XFunc function10;
			if (fv.aieh != null)
			{
				function10 = fv.aieh;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aiqg);
				function10 = (fv.aieh = xFunc);
			}
			compiledRule4.AddCheck(abstractFlag4, ref4, severity4, text4, function10);
			CompiledPattern pattern4 = P4;
			// The @schemeID test limits the rule to IDs that carry that attribute. The same shape
			// repeats below for CompanyID, StandardItemIdentification, EndpointID and
			// DeliveryLocation IDs.
			string expression4 = "cac:PartyIdentification/cbc:ID[@schemeID and $isExtension]";
			XFunc function11;
			if (fv.aiej != null)
			{
				function11 = fv.aiej;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aiqh);
				function11 = (fv.aiej = xFunc);
			}
			CompiledRule compiledRule8 = pattern4.AddRule(expression4, function11);
			bool abstractFlag5 = false;
			string ref5 = "BR-DEX-04";
			string severity5 = "fatal";
			string text5 = "[BR-DEX-04] Any scheme identifier in \u00010\u0001 MUST be coded using one of the ISO 6523 ICD list.";
			XFunc function12;
			if (fv.aiek != null)
			{
				function12 = fv.aiek;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aiqj);
				function12 = (fv.aiek = xFunc);
			}
			// BR-DEX-04 through BR-DEX-08 each pass a single-entry exceptionPath with its own
			// stored function.
			XFunc[] exceptionPath2 = new XFunc[1]
			{
				(fv.aiel != null) ? fv.aiel : (fv.aiel = new XFunc(fv.ahvf.aiqk))
			};
			compiledRule8.AddCheck(abstractFlag5, ref5, severity5, text5, function12, exceptionPath2);
			CompiledPattern pattern5 = P4;
			// Same structure as the PartyIdentification rule, but for legal-entity company IDs,
			// checked by BR-DEX-05.
			string expression5 = "cac:PartyLegalEntity/cbc:CompanyID[@schemeID and $isExtension]";
			XFunc function13;
			if (fv.aien != null)
			{
				function13 = fv.aien;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aiql);
				function13 = (fv.aien = xFunc);
			}
			CompiledRule compiledRule9 = pattern5.AddRule(expression5, function13);
			bool abstractFlag6 = false;
			string ref6 = "BR-DEX-05";
			string severity6 = "fatal";
			string text6 = "[BR-DEX-05] Any scheme identifier in \u00010\u0001 MUST be coded using one of the ISO 6523 ICD list.";
			XFunc function14;
			if (fv.aieo != null)
			{
				function14 = fv.aieo;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aiqn);
				function14 = (fv.aieo = xFunc);
			}
			XFunc[] exceptionPath3 = new XFunc[1]
			{
				(fv.aiep != null) ? fv.aiep : (fv.aiep = new XFunc(fv.ahvf.aiqo))
			};
			compiledRule9.AddCheck(abstractFlag6, ref6, severity6, text6, function14, exceptionPath3);
			CompiledPattern pattern6 = P4;
			// Item identifiers with a schemeID attribute, checked by BR-DEX-06.
			string expression6 = "cac:StandardItemIdentification/cbc:ID[@schemeID and $isExtension]";
			XFunc function15;
			if (fv.aier != null)
			{
				function15 = fv.aier;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aiqp);
				function15 = (fv.aier = xFunc);
			}
			CompiledRule compiledRule10 = pattern6.AddRule(expression6, function15);
			bool abstractFlag7 = false;
			string ref7 = "BR-DEX-06";
			string severity7 = "fatal";
			string text7 = "[BR-DEX-06] Any scheme identifier in \u00010\u0001 MUST be coded using one of the ISO 6523 ICD list.";
			XFunc function16;
			if (fv.aies != null)
			{
				function16 = fv.aies;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aiqr);
				function16 = (fv.aies = xFunc);
			}
			XFunc[] exceptionPath4 = new XFunc[1]
			{
				(fv.aiet != null) ? fv.aiet : (fv.aiet = new XFunc(fv.ahvf.aiqs))
			};
			compiledRule10.AddCheck(abstractFlag7, ref7, severity7, text7, function16, exceptionPath4);
			CompiledPattern pattern7 = P4;
			string expression7 = "cbc:EndpointID[@schemeID and $isExtension]";
			XFunc function17;
			if (fv.aiev != null)
			{
				function17 = fv.aiev;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aiqt);
				function17 = (fv.aiev = xFunc);
			}
			CompiledRule compiledRule11 = pattern7.AddRule(expression7, function17);
			bool abstractFlag8 = false;
			string ref8 = "BR-DEX-07";
			string severity8 = "fatal";
			// BR-DEX-07's message names the CEF EAS code list, while its neighbours name the ISO
			// 6523 ICD list.
			string text8 = "[BR-DEX-07] Any scheme identifier for an Endpoint Identifier in \u00010\u0001 MUST belong to the CEF EAS code list.";
			XFunc function18;
			if (fv.aiew != null)
			{
				function18 = fv.aiew;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aiqv);
				function18 = (fv.aiew = xFunc);
			}
			XFunc[] exceptionPath5 = new XFunc[1]
			{
				(fv.aiex != null) ? fv.aiex : (fv.aiex = new XFunc(fv.ahvf.aiqw))
			};
			compiledRule11.AddCheck(abstractFlag8, ref8, severity8, text8, function18, exceptionPath5);
			CompiledPattern pattern8 = P4;
			// Delivery location IDs with a schemeID attribute, checked by BR-DEX-08.
			string expression8 = "cac:DeliveryLocation/cbc:ID[@schemeID and $isExtension]";
			XFunc function19;
			if (fv.aiez != null)
			{
				function19 = fv.aiez;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aiqx);
				function19 = (fv.aiez = xFunc);
			}
			CompiledRule compiledRule12 = pattern8.AddRule(expression8, function19);
			bool abstractFlag9 = false;
			string ref9 = "BR-DEX-08";
			string severity9 = "fatal";
			string text9 = "[BR-DEX-08] Any scheme identifier for a Delivery location identifier in \u00010\u0001 MUST be coded using one of the ISO 6523 ICD list.";
			XFunc function20;
			if (fv.aifa != null)
			{
				function20 = fv.aifa;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aiqz);
				function20 = (fv.aifa = xFunc);
			}
			XFunc[] exceptionPath6 = new XFunc[1]
			{
				(fv.aifb != null) ? fv.aifb : (fv.aifb = new XFunc(fv.ahvf.aira))
			};
			compiledRule12.AddCheck(abstractFlag9, ref9, severity9, text9, function20, exceptionPath6);
			CompiledPattern pattern9 = P4;
			// Rooted only at ubl:Invoice again. Through the aliases and compiledRule13 itself,
			// BR-DEX-10 through BR-DEX-14, all fatal, attach to this one PrepaidPayment rule.
			string expression9 = "/ubl:Invoice/cac:PrepaidPayment[$isExtension]";
			XFunc function21;
			if (fv.aifd != null)
			{
				function21 = fv.aifd;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.airb);
				function21 = (fv.aifd = xFunc);
			}
			CompiledRule compiledRule13 = pattern9.AddRule(expression9, function21);
			CompiledRule compiledRule14 = compiledRule13;
			bool abstractFlag10 = false;
			string ref10 = "BR-DEX-10";
			string severity10 = "fatal";
			// BR-DEX-10, BR-DEX-11 and BR-DEX-12 each require one element of the third-party
			// payment group, per their messages.
			string text10 = "[BR-DEX-10] Das Element \"Third party payment type\" BT-DEX-001 muss übermittelt werden, wenn die Gruppe \"THIRD PARTY PAYMENT\" (BG-DEX-09) übermittelt wird.";
			XFunc function22;
			if (fv.aiff != null)
			{
				function22 = fv.aiff;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.aird);
				function22 = (fv.aiff = xFunc);
			}
			compiledRule14.AddCheck(abstractFlag10, ref10, severity10, text10, function22);
			CompiledRule compiledRule15 = compiledRule13;
			bool abstractFlag11 = false;
			string ref11 = "BR-DEX-11";
			string severity11 = "fatal";
			string text11 = "[BR-DEX-11] Das Element \"Third party payment amount\" BT-DEX-002 muss übermittelt werden, wenn die Gruppe \"THIRD PARTY PAYMENT\" (BG-DEX-09) übermittelt wird.";
			XFunc function23;
			if (fv.aifh != null)
			{
				function23 = fv.aifh;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.airf);
				function23 = (fv.aifh = xFunc);
			}
			compiledRule15.AddCheck(abstractFlag11, ref11, severity11, text11, function23);
			CompiledRule compiledRule16 = compiledRule13;
			bool abstractFlag12 = false;
			string ref12 = "BR-DEX-12";
			string severity12 = "fatal";
			string text12 = "[BR-DEX-12] Das Element \"Third party payment description\" BT-DEX-003 muss übermittelt werden, wenn die Gruppe \"THIRD PARTY PAYMENT\" (BG-DEX-09) übermittelt wird.";
			XFunc function24;
			if (fv.aifj != null)
			{
				function24 = fv.aifj;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.airh);
				function24 = (fv.aifj = xFunc);
			}
			compiledRule16.AddCheck(abstractFlag12, ref12, severity12, text12, function24);
			CompiledRule compiledRule17 = compiledRule13;
			bool abstractFlag13 = false;
			string ref13 = "BR-DEX-13";
			string severity13 = "fatal";
			// Per its message, BR-DEX-13 allows at most two decimal places in the third-party
			// payment amount, so 10.50 fits the stated limit and 10.505 does not.
			string text13 = "[BR-DEX-13] Die maximale Anzahl zulässiger Nachkommastellen für das Element \"Third party payment amount\" (BT-DEX-002) ist 2.";
			XFunc function25;
			if (fv.aifk != null)
			{
				function25 = fv.aifk;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.airj);
				function25 = (fv.aifk = xFunc);
			}
			compiledRule17.AddCheck(abstractFlag13, ref13, severity13, text13, function25);
			bool abstractFlag14 = false;
			string ref14 = "BR-DEX-14";
			string severity14 = "fatal";
			// BR-DEX-14's message ties the third-party amount's currency to the invoice currency
			// code BT-5.
			string text14 = "[BR-DEX-14] Die Währungsangabe von \"Third party payment amount\" BT-DEX-002 muss BT-5 (\"Invoice currency code\") entsprechen.";
			XFunc function26;
			if (fv.aifl != null)
			{
				function26 = fv.aifl;
			}
			else
			{
				XFunc xFunc = new XFunc(fv.ahvf.airk);
				function26 = (fv.aifl = xFunc);
			}
			// Called on compiledRule13 directly; it is the same object the aliases referred to.
			compiledRule13.AddCheck(abstractFlag14, ref14, severity14, text14, function26);
		}
		private void DefinePattern5()
		{
			// P5 is assigned before Pattern5_Part1 is called, in the same order DefinePattern4
			// keeps for P4.
			P5 = AddPattern("ubl-cvd-pattern");
			Pattern5_Part1();
		}
	}
}
