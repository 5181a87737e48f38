/*
 * Builds part of an XRechnung CII rule set by adding rules to compiled patterns: each rule pairs a
 * context path with an XFunc, may carry named lets, and holds checks made of an ID, a severity
 * ("fatal" or "warning"), a message and a test XFunc. DefinePattern4 creates the pattern first and
 * then fills it part by part. Each part reads its pattern into a local and reassigns `rule` for
 * every new context, so each check attaches to the rule added just before it. Every XFunc is built
 * on first use and stored back in a field, so a second call reuses the same instance instead of
 * allocating a new one.
 */
using System;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Xsl;
using System.Xml.Schema;
using AlviNia.Validation;


namespace AlviNia.Validation.Rules
{
	#pragma warning disable

	internal partial class XRechnung_CII : CompiledRuleSet
	{
		#region RuleSet coded by hand
		/// <summary>
		/// Adds one rule to the P3 pattern for each gross price under a line item's trade
		/// agreement, with two fatal PEPPOL checks. The context path has no leading slash, so it is
		/// written relative to whatever node the pattern's evaluation starts from.
		/// </summary>
		void Pattern3_Part1 ()
		{
		// The local must hold P3 before AddRule runs, so P3 has to be set beforehand.
		CompiledPattern currentPattern = P3;
		CompiledRule rule;
		// The `x != null ? x : (x = new XFunc(...))` form builds the wrapper only when the field
		// is still null and stores it. Every later call then returns that same cached instance.
		rule = currentPattern.AddRule ("rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice", ( fm.edv != null ? fm.edv : (fm.edv = new XFunc(fm.dzs.eob))));
		rule.AddCheck (false, @"PEPPOL-EN16931-R044", @"fatal", @"[PEPPOL-EN16931-R044]-Charge on price level is NOT allowed. Only value 'false' allowed.", ( fm.edw != null ? fm.edw : (fm.edw = new XFunc(fm.dzs.eoc))));
		rule.AddCheck (false, @"PEPPOL-EN16931-R046", @"fatal", @"[PEPPOL-EN16931-R046]-Item net price MUST equal (Gross price - Allowance amount) when gross price is provided.", ( fm.edy != null ? fm.edy : (fm.edy = new XFunc(fm.dzs.eod))));
		}

		/// <summary>
		/// Ordering matters here: AddPattern must run and assign P4 before the part methods,
		/// because they read P4 into their local.
		/// </summary>
		void DefinePattern4 ()
		{
		// If this assignment came after the part calls, Part1 would read whatever P4 held before
		// and attach its rules to that value.
		P4 = AddPattern (@"cii-pattern");
		// The parts run in sequence, so Part1's rules are added to the pattern ahead of Part2's.
		Pattern4_Part1 ();
		Pattern4_Part2 ();
		} // End of DefinePattern4 ().

		/// <summary>
		/// Adds the German national rules (BR-DE-*) and the BR-TMP-* rules. Each AddRule starts a
		/// new context, and the AddCheck and AddLet calls that follow it belong to that context
		/// until the next AddRule.
		/// </summary>
		void Pattern4_Part1 ()
		{
		CompiledPattern currentPattern = P4;
		CompiledRule rule;

		// Uses the document root as context, so this rule matches once per invoice. Checks that
		// span the whole invoice, such as payment instructions, buyer reference and unique
		// attachment filenames, are attached here.
		rule = currentPattern.AddRule("/rsm:CrossIndustryInvoice", (fm.edz != null ? fm.edz : (fm.edz = new XFunc(fm.dzs.eog))));
		// The four lets are registered on the root rule before any of its checks are added.
		rule.AddLet("BT-89-path", (fm.eea != null ? fm.eea : (fm.eea = new XFunc(fm.dzs.eoh))));
		rule.AddLet("BT-90-path", (fm.eeb != null ? fm.eeb : (fm.eeb = new XFunc(fm.dzs.eoi))));
		rule.AddLet("BT-91-path", (fm.eec != null ? fm.eec : (fm.eec = new XFunc(fm.dzs.eoj))));
		rule.AddLet("BG-19-not-existing", (fm.eed != null ? fm.eed : (fm.eed = new XFunc(fm.dzs.eok))));
		rule.AddCheck(false, @"BR-DE-30", @"fatal", @"[BR-DE-30] Wenn ""DIRECT DEBIT"" BG-19 vorhanden ist, dann muss ""Bank assigned creditor identifier"" BT-90 übermittelt werden.", (fm.eee != null ? fm.eee : (fm.eee = new XFunc(fm.dzs.eol))));
		rule.AddCheck(false, @"BR-DE-31", @"fatal", @"[BR-DE-31] Wenn ""DIRECT DEBIT"" BG-19 vorhanden ist, dann muss ""Debited account identifier"" BT-91 übermittelt werden.", (fm.eef != null ? fm.eef : (fm.eef = new XFunc(fm.dzs.eom))));
		rule.AddCheck(false, @"BR-DE-1", @"fatal", @"[BR-DE-1] Eine Rechnung (INVOICE) muss Angaben zu ""PAYMENT INSTRUCTIONS"" (BG-16) enthalten.", (fm.eeg != null ? fm.eeg : (fm.eeg = new XFunc(fm.dzs.eon))));
		rule.AddCheck(false, @"BR-DE-15", @"fatal", @"[BR-DE-15] Das Element ""Buyer reference"" (BT-10) muss übermittelt werden.", (fm.eei != null ? fm.eei : (fm.eei = new XFunc(fm.dzs.eoo))));
		rule.AddCheck(false, @"BR-DE-16", @"fatal", @"[BR-DE-16] Wenn in einer Rechnung die Steuercodes S, Z, E, AE, K, G, L oder M verwendet werden, muss mindestens eines der Elemente ""Seller VAT identifier"" (BT-31), ""Seller tax registration identifier"" (BT-32) oder ""SELLER TAX REPRESENTATIVE PARTY"" (BG-11) übermittelt werden.", (fm.eel != null ? fm.eel : (fm.eel = new XFunc(fm.dzs.eoq))));
		rule.AddCheck(false, @"BR-DE-17", @"warning", @"[BR-DE-17] Mit dem Element ""Invoice type code"" (BT-3) sollen ausschließlich folgende Codes aus der Codeliste UNTDID 1001 übermittelt werden: 326 (Partial invoice), 380 (Commercial invoice), 384 (Corrected invoice), 389 (Self-billed invoice) und 381 (Credit note),875 (Partial construction invoice), 876 (Partial final construction invoice), 877 (Final construction invoice).", (fm.eem != null ? fm.eem : (fm.eem = new XFunc(fm.dzs.eot))));
		// This is the only check here whose message contains numbered placeholders (0 and 1
		// between U+0001 marks). It is also the only one that passes an extra array, holding two
		// XFuncs, after the test function.
		rule.AddCheck(false, @"BR-DE-18", @"fatal", "[BR-DE-18] Skonto Zeilen in \u00010\u0001 muessen diesem regulärem Ausdruck entsprechen: \u00011\u0001. Die Informationen zur Gewährung von Skonto müssen wie folgt im Element \"Payment terms\" (BT-20) übermittelt werden: Anzugeben ist im ersten Segment \"SKONTO\", im zweiten \"TAGE=n\", im dritten \"PROZENT=n\". Prozentzahlen sind ohne Vorzeichen sowie mit Punkt getrennt von zwei Nachkommastellen anzugeben. Liegt dem zu berechnenden Betrag nicht BT-115, \"fälliger Betrag\" zugrunde, sondern nur ein Teil des fälligen Betrags der Rechnung, ist der Grundwert zur Berechnung von Skonto als viertes Segment \"BASISBETRAG=n\" gemäß dem semantischen Datentypen Amount anzugeben. Jeder Eintrag beginnt mit einer #, die Segmente sind mit einer # getrennt und eine Zeile schließt mit einer # ab. Am Ende einer vollständigen Skontoangabe muss ein XML-konformer Zeilenumbruch folgen. Alle Angaben zur Gewährung von Skonto müssen in Großbuchstaben gemacht werden. Zusätzliches Whitespace (Leerzeichen, Tabulatoren oder Zeilenumbrüche) ist nicht zulässig. Andere Zeichen oder Texte als in den oberen Vorgaben genannt sind nicht zulässig.", (fm.eeu != null ? fm.eeu : (fm.eeu = new XFunc(fm.dzs.eou))), new XFunc[] { (fm.eev != null ? fm.eev : (fm.eev = new XFunc(fm.dzs.epc))), (fm.eew != null ? fm.eew : (fm.eew = new XFunc(fm.dzs.epd))) });
		rule.AddCheck(false, @"BR-DE-22", @"fatal", @"[BR-DE-22] Not all filename attributes of the embeddedDocumentBinaryObject elements are unique", (fm.eey != null ? fm.eey : (fm.eey = new XFunc(fm.dzs.epe))));
		rule.AddCheck(false, @"BR-DE-26", @"warning", @"[BR-DE-26] Wenn im Element Invoice type code (BT-3) der Code 384 (Corrected invoice) übergeben wird, soll PRECEDING INVOICE REFERENCE BG-3 mind. einmal vorhanden sein.", (fm.eez != null ? fm.eez : (fm.eez = new XFunc(fm.dzs.epg))));
		
		// From here on, `rule` refers to the new context, and BR-DE-21 attaches only to the
		// document context element.
		rule = currentPattern.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext", (fm.efa != null ? fm.efa : (fm.efa = new XFunc(fm.dzs.eph))));
		rule.AddCheck(false, @"BR-DE-21", @"warning", @"[BR-DE-21] Das Element ""Specification identifier"" (BT-24) soll syntaktisch der Kennung des Standards XRechnung entsprechen.", (fm.efb != null ? fm.efb : (fm.efb = new XFunc(fm.dzs.epi))));
		
		// Checks on the seller party itself. BR-DE-2's message demands the SELLER CONTACT group,
		// which the contact rule further down cannot report because it only matches contacts that
		// exist.
		rule = currentPattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty", (fm.efc != null ? fm.efc : (fm.efc = new XFunc(fm.dzs.epj))));
		rule.AddCheck(false, @"BR-DE-2", @"fatal", @"[BR-DE-2] Die Gruppe ""SELLER CONTACT"" (BG-6) muss übermittelt werden.", (fm.efd != null ? fm.efd : (fm.efd = new XFunc(fm.dzs.epk))));
		
		// Seller city and post code are checked inside PostalTradeAddress, so they run only for
		// addresses that are present.
		rule = currentPattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress", (fm.efe != null ? fm.efe : (fm.efe = new XFunc(fm.dzs.epl))));
		rule.AddCheck(false, @"BR-DE-3", @"fatal", @"[BR-DE-3] Das Element ""Seller city"" (BT-37) muss übermittelt werden.", (fm.efg != null ? fm.efg : (fm.efg = new XFunc(fm.dzs.epm))));
		rule.AddCheck(false, @"BR-DE-4", @"fatal", @"[BR-DE-4] Das Element ""Seller post code"" (BT-38) muss übermittelt werden.", (fm.efi != null ? fm.efi : (fm.efi = new XFunc(fm.dzs.epo))));
		
		// Contact point, phone and email checks run once per existing DefinedTradeContact. A
		// seller with no contact matches nothing here.
		rule = currentPattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:DefinedTradeContact", (fm.efj != null ? fm.efj : (fm.efj = new XFunc(fm.dzs.epq))));
		rule.AddCheck(false, @"BR-DE-5", @"fatal", @"[BR-DE-5] Das Element ""Seller contact point"" (BT-41) muss übermittelt werden.", (fm.efl != null ? fm.efl : (fm.efl = new XFunc(fm.dzs.epr))));
		rule.AddCheck(false, @"BR-DE-6", @"fatal", @"[BR-DE-6] Das Element ""Seller contact telephone number"" (BT-42) muss übermittelt werden.", (fm.efn != null ? fm.efn : (fm.efn = new XFunc(fm.dzs.ept))));
		rule.AddCheck(false, @"BR-DE-7", @"fatal", @"[BR-DE-7] Das Element ""Seller contact email address"" (BT-43) muss übermittelt werden.", (fm.efp != null ? fm.efp : (fm.efp = new XFunc(fm.dzs.epv))));
		// The next two checks are warnings, not fatal. They concern the content of the phone
		// number and email address rather than whether those elements are present.
		rule.AddCheck(false, @"BR-DE-27", @"warning", @"[BR-DE-27] In BT-42 sollen mindestens drei Ziffern enthalten sein.", (fm.efq != null ? fm.efq : (fm.efq = new XFunc(fm.dzs.epx))));
		rule.AddCheck(false, @"BR-DE-28", @"warning", @"[BR-DE-28] In BT-43 soll genau ein @-Zeichen enthalten sein, welches nicht von einem Leerzeichen, einem Punkt, aber mindestens zwei Zeichen auf beiden Seiten flankiert werden soll. Ein Punkt sollte nicht am Anfang oder am Ende stehen.", (fm.efr != null ? fm.efr : (fm.efr = new XFunc(fm.dzs.epy))));
		
		// Same pair of checks as for the seller address, applied to the buyer's postal address.
		rule = currentPattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress", (fm.efs != null ? fm.efs : (fm.efs = new XFunc(fm.dzs.epz))));
		rule.AddCheck(false, @"BR-DE-8", @"fatal", @"[BR-DE-8] Das Element ""Buyer city"" (BT-52) muss übermittelt werden.", (fm.efu != null ? fm.efu : (fm.efu = new XFunc(fm.dzs.eqa))));
		rule.AddCheck(false, @"BR-DE-9", @"fatal", @"[BR-DE-9] Das Element ""Buyer post code"" (BT-53) muss übermittelt werden.", (fm.efw != null ? fm.efw : (fm.efw = new XFunc(fm.dzs.eqc))));
		
		// The predicate keeps this rule to AdditionalReferencedDocument elements whose TypeCode
		// equals '916'. Documents with any other type code skip BR-TMP-2, -4 and -5 entirely.
		rule = currentPattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode = '916']", (fm.efy != null ? fm.efy : (fm.efy = new XFunc(fm.dzs.eqe))));
		rule.AddCheck(false, @"BR-TMP-2", @"fatal", @"[BR-TMP-2] BT-124 ""External document location"" muss eine absolute URL mit gültigem Schema enthalten.", (fm.efz != null ? fm.efz : (fm.efz = new XFunc(fm.dzs.eqg))));
		rule.AddCheck(false, @"BR-TMP-4", @"warning", @"[BR-TMP-4] BT-123 ""Supporting document description"" (ram:Name) darf innerhalb von ""Additional supporting documents"" (BG-24) höchstens einmal vorkommen.", (fm.ega != null ? fm.ega : (fm.ega = new XFunc(fm.dzs.eqh))));
		rule.AddCheck(false, @"BR-TMP-5", @"warning", @"[BR-TMP-5] BT-125 ""Attached document"" (ram:AttachmentBinaryObject) darf innerhalb von ""Additional Supporting documents"" (BG-24) höchstens einmal vorkommen.", (fm.egb != null ? fm.egb : (fm.egb = new XFunc(fm.dzs.eqi))));
		
		// The union context matches every udt:DateTimeString, qdt:DateTimeString and
		// udt:DateString element, so BR-TMP-7 runs once for each date element, wherever it
		// appears.
		rule = currentPattern.AddRule("udt:DateTimeString | qdt:DateTimeString | udt:DateString", (fm.egc != null ? fm.egc : (fm.egc = new XFunc(fm.dzs.eqj))));
		rule.AddCheck(false, @"BR-TMP-7", @"warning", @"[BR-TMP-7] Datumsangaben in UNCEFACT/CII müssen das Attribut format=""102"" tragen und im Format JJJJMMTT (YYYYMMDD) übermittelt werden.", (fm.egd != null ? fm.egd : (fm.egd = new XFunc(fm.dzs.eqk))));
		
		// The condition "if DELIVER TO ADDRESS is given" in BR-DE-10/11 comes from this context.
		// Without a ShipToTradeParty address nothing matches, so neither check runs.
		rule = currentPattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:PostalTradeAddress", (fm.ege != null ? fm.ege : (fm.ege = new XFunc(fm.dzs.eql))));
		rule.AddCheck(false, @"BR-DE-10", @"fatal", @"[BR-DE-10] Das Element ""Deliver to city"" (BT-77) muss übermittelt werden, wenn die Gruppe ""DELIVER TO ADDRESS"" (BG-15) übermittelt wird.", (fm.egg != null ? fm.egg : (fm.egg = new XFunc(fm.dzs.eqm))));
		rule.AddCheck(false, @"BR-DE-11", @"fatal", @"[BR-DE-11] Das Element ""Deliver to post code"" (BT-78) muss übermittelt werden, wenn die Gruppe ""DELIVER TO ADDRESS"" (BG-15) übermittelt wird.", (fm.egi != null ? fm.egi : (fm.egi = new XFunc(fm.dzs.eqo))));
		
		// normalize-space trims the code before comparing, so " 58 " still matches. The general
		// comparison against ('30','58') is true when the code equals either value. A code of 31
		// matches nothing, so the three checks below never run for it.
		rule = currentPattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans[normalize-space(ram:TypeCode) = ('30','58')]", (fm.egk != null ? fm.egk : (fm.egk = new XFunc(fm.dzs.eqq))));
		rule.AddCheck(false, @"BR-DE-19", @"warning", @"[BR-DE-19] ""Payment account identifier"" (BT-84) soll eine korrekte IBAN enthalten, wenn in ""Payment means type code"" (BT-81) mit dem Code 58 SEPA als Zahlungsmittel gefordert wird.", (fm.egl != null ? fm.egl : (fm.egl = new XFunc(fm.dzs.eqs))));
		// Both BR-DE-23 variants are fatal and share the 30/58 filter from the context. Variant a
		// concerns the presence of BG-17, and variant b the absence of BG-18 and BG-19.
		rule.AddCheck(false, @"BR-DE-23-a", @"fatal", @"[BR-DE-23-a] Wenn BT-81 ""Payment means type code"" einen Schlüssel für Überweisungen enthält (30, 58), muss BG-17 ""CREDIT TRANSFER"" übermittelt werden.", (fm.egm != null ? fm.egm : (fm.egm = new XFunc(fm.dzs.eqt))));
		rule.AddCheck(false, @"BR-DE-23-b", @"fatal", @"[BR-DE-23-b] Wenn BT-81 ""Payment means type code"" einen Schlüssel für Überweisungen enthält (30, 58), dürfen BG-18 und BG-19 nicht übermittelt werden.", (fm.egn != null ? fm.egn : (fm.egn = new XFunc(fm.dzs.equ))));
		}
		#endregion
	}
}
