/*
 * Turns validation findings into readable German or English report text. Explain is the entry
 * point. It picks a text by rule ID in a fixed order: fixed wording for schema, XML, processing
 * and scenario findings, then UBL texts, PDF texts, outdated-version texts, Factur-X texts, the
 * curated table, rule-family texts, and finally the official rule text without its bracketed
 * prefix. For ordinary rules it then appends the affected fields, the found value and an SDK hint.
 * The curated and UBL tables are built on first use, each under its own lock, and cached in static
 * fields shared by all callers. The remaining helpers derive wording from the official rule text
 * with regular expressions, taking a bool for German where Explain takes a language string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace AlviNia.Validation
{
    // Readable explanations of the checked rules for the report, in German
    // or English.
    //
    // Many rules have hand-written texts: they are short and clear. Rules
    // without one fall back to a text for their rule family, and if there
    // is none, to the official rule text without its context prefix.
    internal sealed class ReadableMessages
    {
        // ------------------------------------------------------------------
        // curated texts per rule, (de, en)
        // ------------------------------------------------------------------

        private static Dictionary<string, string[]> Curated;

        /// <summary>
        /// Monitor object for the lazy build of Curated in Table. Every call to Table takes it, so
        /// two threads never fill the dictionary at once and later callers get the cached instance.
        /// GetObjectValue of a plain new object hands back that same object, so this is simply a
        /// private lock target.
        /// </summary>
        private static readonly object Lock = RuntimeHelpers.GetObjectValue(new object());

        /// <summary>
        /// Matches VAT category rule IDs: group 1 is the category letters and group 2 the rule
        /// number. For example, BR-AE-10 gives AE and 10, which VatFamilyText turns into the
        /// exemption-reason wording. The anchors stop BR-CO-10 or a suffixed ID such as BR-AE-10-a
        /// from matching, and BR-B-01 fails because B is not in the list. BR-O-11 and BR-IC-11 do
        /// match, but they have curated entries that Explain reaches first.
        /// </summary>
        private static readonly Regex VatFamily = new Regex("^BR-(S|Z|E|AE|K|G|O|L|M|IC|IG|IP|AF|AG)-(\\d+)$");

        /// <summary>
        /// Cache for the UBL texts. It stays null until UblTable first runs, then holds the single
        /// dictionary that every later call returns.
        /// </summary>
        private static Dictionary<string, string[]> UblTab = null;

        /// <summary>
        /// Separate monitor for UblTab, so building or reading the UBL table never waits on the
        /// curated table's lock and the other way round.
        /// </summary>
        private static readonly object UblTabLock = RuntimeHelpers.GetObjectValue(new object());

        /// <summary>
        /// All members are static; the private constructor keeps callers from creating instances.
        /// </summary>
        private ReadableMessages()
        {
        }

        /// <summary>
        /// Stores one rule's pair with German at index 0 and English at index 1, the layout that
        /// Explain, FxText and UblText index into. Because it assigns through the indexer, a second
        /// call with the same ID replaces the earlier pair instead of throwing.
        /// </summary>
        private static void C(Dictionary<string, string[]> d, string id, string de,
                              string en)
        {
            d[id] = new[] { de, en };
        }

        /// <summary>
        /// Returns the curated table and builds it on the first call. The whole check-and-build
        /// runs inside the monitor, so a concurrent caller waits and then takes the early return.
        /// Keys compare ordinally, so IDs must match exactly in case: br-16 finds nothing. The
        /// shown callers only read the returned dictionary with TryGetValue.
        /// </summary>
        private static Dictionary<string, string[]> Table()
        {
            {
                // Monitor.Enter with Exit in the finally block is the expanded form of a lock
                // statement. The finally releases the monitor even if building throws; Curated
                // then stays null, so the next call builds again from scratch.
                var withBlock = Lock;
                Monitor.Enter(withBlock);
                try
                {
                    // Once built, every call returns here; "is object" is the not-null test.
                    if (Curated is object)
                        return Curated;
                    var d = new Dictionary<string, string[]>(StringComparer.Ordinal);
                    // Plain BR-n entries also serve the BR-FXEXT-BR-n rules: FxText strips the
                    // prefix, looks up BR-16 and the like here, and appends a note that the rule
                    // applies to normal lines.
                    C(d, "BR-16",
                        "Die Rechnung enth\u00e4lt keine Rechnungsposition. Mindestens eine Position ist Pflicht.",
                        "The invoice has no invoice line. At least one line is required.");
                    C(d, "BR-17",
                        "Ein abweichender Zahlungsempf\u00e4nger (BG-10) braucht einen Namen (BT-59).",
                        "A payee that differs from the seller (BG-10) needs a name (BT-59).");
                    C(d, "BR-27",
                        "Der Nettopreis einer Position darf nicht negativ sein. Gutschriften und Rabatte als Nachlass oder mit negativer Menge abbilden, nicht mit negativem Preis.",
                        "The item net price must not be negative. Show credits and discounts as an allowance or with a negative quantity, not with a negative price.");
                    C(d, "BR-28",
                        "Der Bruttopreis einer Position darf nicht negativ sein.",
                        "The item gross price must not be negative.");
                    C(d, "BR-29",
                        "Das Ende des Rechnungszeitraums liegt vor dem Beginn.",
                        "The end of the invoicing period is before its start.");
                    C(d, "BR-30",
                        "Das Ende des Leistungszeitraums der Position liegt vor dem Beginn.",
                        "The end of the invoice line period is before its start.");
                    C(d, "BR-50",
                        "Bei \u00dcberweisung fehlt die Kontonummer (IBAN, BT-84) des Zahlungsempf\u00e4ngers.",
                        "For a credit transfer the payment account identifier (IBAN, BT-84) is missing.");
                    C(d, "BR-51",
                        "Eine Kartennummer darf nie vollst\u00e4ndig in der Rechnung stehen, h\u00f6chstens die letzten 4 bis 6 Ziffern.",
                        "A card number must never appear in full in the invoice, only the last 4 to 6 digits.");
                    C(d, "BR-53",
                        "Ist eine Steuerw\u00e4hrung (BT-6) angegeben, muss auch der Steuerbetrag in dieser W\u00e4hrung (BT-111) angegeben sein.",
                        "If a VAT accounting currency (BT-6) is given, the total VAT amount in that currency (BT-111) is required.");
                    C(d, "BR-61",
                        "Bei Zahlungsart \u00dcberweisung (z. B. Code 30 oder 58) muss die IBAN (BT-84) angegeben sein.",
                        "For payment by credit transfer (e.g. code 30 or 58) the IBAN (BT-84) is required.");
                    C(d, "BR-62",
                        "Die elektronische Adresse des Verk\u00e4ufers (BT-34) braucht ein Schema, z. B. EM f\u00fcr E-Mail.",
                        "The seller electronic address (BT-34) needs a scheme identifier, e.g. EM for e-mail.");
                    C(d, "BR-63",
                        "Die elektronische Adresse des K\u00e4ufers (BT-49) braucht ein Schema, z. B. EM f\u00fcr E-Mail oder 0204 f\u00fcr die Leitweg-ID.",
                        "The buyer electronic address (BT-49) needs a scheme identifier, e.g. EM for e-mail or 0204 for the Leitweg-ID.");
                    C(d, "BR-64",
                        "Die Artikelkennung (BT-157) braucht ein Schema, z. B. 0160 f\u00fcr GTIN/EAN.",
                        "The item standard identifier (BT-157) needs a scheme identifier, e.g. 0160 for GTIN/EAN.");
                    C(d, "BR-65",
                        "Die Artikelklassifikation (BT-158) braucht ein Schema (Codeliste UNTDID 7143).",
                        "The item classification identifier (BT-158) needs a scheme identifier (UNTDID 7143).");
                    // The BR-CO entries are reused by FxText. BR-FXEXT-CO-04 reaches BR-CO-04
                    // through the mirror pattern. BR-FXEXT-CO-n for the other numbers takes
                    // BR-CO-n from here and appends the EXTENDED rounding note, or the third-party
                    // note for CO-16.
                    C(d, "BR-CO-03",
                        "Steuerdatum (BT-7) und Steuerdatum-Code (BT-8) d\u00fcrfen nicht beide angegeben werden.",
                        "VAT point date (BT-7) and VAT point date code (BT-8) must not both be given.");
                    C(d, "BR-CO-04",
                        "Eine Position hat keine Umsatzsteuer-Kategorie (BT-151), z. B. S f\u00fcr den Normalsatz.",
                        "An invoice line has no VAT category code (BT-151), e.g. S for standard rate.");
                    C(d, "BR-CO-05",
                        "Grund-Code und Grund-Text des Nachlasses beschreiben nicht dieselbe Art.",
                        "Allowance reason code and reason text do not describe the same kind of allowance.");
                    C(d, "BR-CO-06",
                        "Grund-Code und Grund-Text des Zuschlags beschreiben nicht dieselbe Art.",
                        "Charge reason code and reason text do not describe the same kind of charge.");
                    C(d, "BR-CO-07",
                        "Grund-Code und Grund-Text des Positionsnachlasses beschreiben nicht dieselbe Art.",
                        "Line allowance reason code and reason text do not describe the same kind of allowance.");
                    C(d, "BR-CO-08",
                        "Grund-Code und Grund-Text des Positionszuschlags beschreiben nicht dieselbe Art.",
                        "Line charge reason code and reason text do not describe the same kind of charge.");
                    C(d, "BR-CO-09",
                        "Die USt-IdNr. muss mit dem L\u00e4ndercode beginnen, z. B. DE123456789.",
                        "The VAT identifier must start with the country code, e.g. DE123456789.");
                    C(d, "BR-CO-10",
                        "Rechenfehler: Die Summe der Positionsnettobetr\u00e4ge (BT-106) stimmt nicht mit der Summe der einzelnen Positionen (BT-131) \u00fcberein.",
                        "Calculation error: the sum of invoice line net amounts (BT-106) does not equal the sum of the line amounts (BT-131).");
                    C(d, "BR-CO-11",
                        "Rechenfehler: Die Summe der Nachl\u00e4sse (BT-107) stimmt nicht mit den einzelnen Nachl\u00e4ssen (BT-92) \u00fcberein.",
                        "Calculation error: the sum of allowances (BT-107) does not equal the single allowances (BT-92).");
                    C(d, "BR-CO-12",
                        "Rechenfehler: Die Summe der Zuschl\u00e4ge (BT-108) stimmt nicht mit den einzelnen Zuschl\u00e4gen (BT-99) \u00fcberein.",
                        "Calculation error: the sum of charges (BT-108) does not equal the single charges (BT-99).");
                    C(d, "BR-CO-13",
                        "Rechenfehler: Gesamtbetrag netto (BT-109) muss Positionssumme (BT-106) minus Nachl\u00e4sse (BT-107) plus Zuschl\u00e4ge (BT-108) sein.",
                        "Calculation error: total without VAT (BT-109) must be line total (BT-106) minus allowances (BT-107) plus charges (BT-108).");
                    C(d, "BR-CO-14",
                        "Rechenfehler: Die Umsatzsteuer gesamt (BT-110) stimmt nicht mit der Summe der Steuerbetr\u00e4ge je Kategorie (BT-117) \u00fcberein.",
                        "Calculation error: the total VAT (BT-110) does not equal the sum of the VAT amounts per category (BT-117).");
                    C(d, "BR-CO-15",
                        "Rechenfehler: Gesamtbetrag brutto (BT-112) muss netto (BT-109) plus Umsatzsteuer (BT-110) sein.",
                        "Calculation error: total with VAT (BT-112) must be total without VAT (BT-109) plus VAT (BT-110).");
                    C(d, "BR-CO-16",
                        "Rechenfehler: Zahlbetrag (BT-115) muss Brutto (BT-112) minus bereits gezahlt (BT-113) plus Rundung (BT-114) sein.",
                        "Calculation error: amount due (BT-115) must be total with VAT (BT-112) minus paid (BT-113) plus rounding (BT-114).");
                    C(d, "BR-CO-17",
                        "Rechenfehler: Steuerbetrag der Kategorie (BT-117) muss Basisbetrag (BT-116) mal Steuersatz (BT-119) / 100 sein, auf 2 Stellen gerundet.",
                        "Calculation error: VAT category amount (BT-117) must be taxable amount (BT-116) times rate (BT-119) / 100, rounded to 2 decimals.");
                    C(d, "BR-CO-18",
                        "Die Rechnung hat keine Steueraufschl\u00fcsselung (BG-23). Mindestens eine ist Pflicht.",
                        "The invoice has no VAT breakdown (BG-23). At least one is required.");
                    C(d, "BR-CO-19",
                        "Ein Rechnungszeitraum (BG-14) ist angegeben, aber ohne Beginn und Ende.",
                        "An invoicing period (BG-14) is given without start and end date.");
                    C(d, "BR-CO-20",
                        "Ein Leistungszeitraum der Position (BG-26) ist angegeben, aber ohne Beginn und Ende.",
                        "An invoice line period (BG-26) is given without start and end date.");
                    C(d, "BR-CO-21",
                        "Ein Nachlass braucht einen Grund als Text (BT-97) oder als Code (BT-98).",
                        "An allowance needs a reason text (BT-97) or reason code (BT-98).");
                    C(d, "BR-CO-22",
                        "Ein Zuschlag braucht einen Grund als Text (BT-104) oder als Code (BT-105).",
                        "A charge needs a reason text (BT-104) or reason code (BT-105).");
                    C(d, "BR-CO-23",
                        "Ein Positionsnachlass braucht einen Grund als Text (BT-139) oder als Code (BT-140).",
                        "A line allowance needs a reason text (BT-139) or reason code (BT-140).");
                    C(d, "BR-CO-24",
                        "Ein Positionszuschlag braucht einen Grund als Text (BT-144) oder als Code (BT-145).",
                        "A line charge needs a reason text (BT-144) or reason code (BT-145).");
                    C(d, "BR-CO-25",
                        "Ist ein Betrag zu zahlen, braucht die Rechnung ein F\u00e4lligkeitsdatum (BT-9) oder Zahlungsbedingungen (BT-20).",
                        "If an amount is due, the invoice needs a due date (BT-9) or payment terms (BT-20).");
                    C(d, "BR-CO-26",
                        "Der Verk\u00e4ufer braucht eine Kennung: Verk\u00e4ufer-ID (BT-29), Registernummer (BT-30) oder USt-IdNr. (BT-31).",
                        "The seller needs an identifier: seller ID (BT-29), legal registration (BT-30) or VAT identifier (BT-31).");
                    // National BR-DE rules get fixed texts. Lookup is by exact ID, so each
                    // lettered variant further down needs its own key.
                    C(d, "BR-DE-1",
                        "XRechnung: Zahlungsanweisungen (BG-16) fehlen, z. B. Zahlungsart und IBAN.",
                        "XRechnung: payment instructions (BG-16) are missing, e.g. payment means and IBAN.");
                    C(d, "BR-DE-2",
                        "XRechnung: Der Ansprechpartner des Verk\u00e4ufers (BG-6) fehlt.",
                        "XRechnung: the seller contact (BG-6) is missing.");
                    C(d, "BR-DE-3",
                        "XRechnung: Der Ort des Verk\u00e4ufers (BT-37) fehlt.",
                        "XRechnung: the seller city (BT-37) is missing.");
                    C(d, "BR-DE-4",
                        "XRechnung: Die Postleitzahl des Verk\u00e4ufers (BT-38) fehlt.",
                        "XRechnung: the seller post code (BT-38) is missing.");
                    C(d, "BR-DE-5",
                        "XRechnung: Name oder Abteilung des Ansprechpartners beim Verk\u00e4ufer (BT-41) fehlt.",
                        "XRechnung: the seller contact point (BT-41) is missing.");
                    C(d, "BR-DE-6",
                        "XRechnung: Die Telefonnummer des Ansprechpartners beim Verk\u00e4ufer (BT-42) fehlt.",
                        "XRechnung: the seller contact telephone number (BT-42) is missing.");
                    C(d, "BR-DE-7",
                        "XRechnung: Die E-Mail-Adresse des Ansprechpartners beim Verk\u00e4ufer (BT-43) fehlt.",
                        "XRechnung: the seller contact e-mail address (BT-43) is missing.");
                    C(d, "BR-DE-8",
                        "XRechnung: Der Ort des K\u00e4ufers (BT-52) fehlt.",
                        "XRechnung: the buyer city (BT-52) is missing.");
                    C(d, "BR-DE-9",
                        "XRechnung: Die Postleitzahl des K\u00e4ufers (BT-53) fehlt.",
                        "XRechnung: the buyer post code (BT-53) is missing.");
                    C(d, "BR-DE-10",
                        "XRechnung: Bei einer Lieferadresse fehlt der Ort (BT-77).",
                        "XRechnung: the deliver-to address has no city (BT-77).");
                    C(d, "BR-DE-11",
                        "XRechnung: Bei einer Lieferadresse fehlt die Postleitzahl (BT-78).",
                        "XRechnung: the deliver-to address has no post code (BT-78).");
                    C(d, "BR-DE-14",
                        "XRechnung: In der Steueraufschl\u00fcsselung fehlt der Steuersatz (BT-119), auch 0 muss angegeben werden.",
                        "XRechnung: the VAT rate (BT-119) is missing in the VAT breakdown; 0 must be given as well.");
                    C(d, "BR-DE-15",
                        "XRechnung: Die K\u00e4uferreferenz (BT-10) fehlt, bei Beh\u00f6rden meist die Leitweg-ID.",
                        "XRechnung: the buyer reference (BT-10) is missing; for public authorities usually the Leitweg-ID.");
                    C(d, "BR-DE-16",
                        "XRechnung: Bei Umsatzsteuer braucht der Verk\u00e4ufer eine USt-IdNr. (BT-31), eine Steuernummer (BT-32) oder einen Steuervertreter (BG-11).",
                        "XRechnung: with VAT the seller needs a VAT identifier (BT-31), a tax registration number (BT-32) or a tax representative (BG-11).");
                    C(d, "BR-DE-17",
                        "XRechnung: Rechnungsart (BT-3) m\u00f6glichst nur 326, 380, 384, 389, 381 oder 875, 876, 877 verwenden.",
                        "XRechnung: use only invoice type codes (BT-3) 326, 380, 384, 389, 381 or 875, 876, 877.");
                    C(d, "BR-DE-18",
                        "XRechnung: Die Skonto-Angabe in den Zahlungsbedingungen (BT-20) hat nicht das vorgeschriebene Format, z. B. #SKONTO#TAGE=14#PROZENT=2.00# mit Zeilenumbruch danach.",
                        "XRechnung: the cash discount line in the payment terms (BT-20) does not have the required format, e.g. #SKONTO#TAGE=14#PROZENT=2.00# followed by a line break.");
                    C(d, "BR-DE-19",
                        "XRechnung: Die IBAN (BT-84) ist f\u00fcr SEPA-\u00dcberweisung nicht g\u00fcltig (Format oder Pr\u00fcfziffer).",
                        "XRechnung: the IBAN (BT-84) for SEPA credit transfer is not valid (format or check digits).");
                    C(d, "BR-DE-20",
                        "XRechnung: Die IBAN des Zahlers (BT-91) ist f\u00fcr SEPA-Lastschrift nicht g\u00fcltig (Format oder Pr\u00fcfziffer).",
                        "XRechnung: the debited account IBAN (BT-91) is not valid (format or check digits).");
                    C(d, "BR-DE-21",
                        "XRechnung: Die Spezifikationskennung (BT-24) entspricht nicht der XRechnung-Kennung.",
                        "XRechnung: the specification identifier (BT-24) is not the XRechnung identifier.");
                    C(d, "BR-DE-22",
                        "XRechnung: Zwei Anh\u00e4nge haben denselben Dateinamen. Jeder Anhang braucht einen eigenen Namen.",
                        "XRechnung: two attachments have the same file name. Each attachment needs its own name.");
                    // The -a and -b variants are distinct keys. A finding reported as plain
                    // BR-DE-23 would match neither and would go on to FamilyText.
                    C(d, "BR-DE-23-a",
                        "XRechnung: Bei Zahlungsart \u00dcberweisung (30, 58) fehlen die \u00dcberweisungsangaben (BG-17, IBAN).",
                        "XRechnung: for credit transfer (30, 58) the credit transfer details (BG-17, IBAN) are missing.");
                    C(d, "BR-DE-23-b",
                        "XRechnung: Bei Zahlungsart \u00dcberweisung (30, 58) d\u00fcrfen keine Karten- oder Lastschriftangaben (BG-18, BG-19) stehen.",
                        "XRechnung: for credit transfer (30, 58) no card or direct debit details (BG-18, BG-19) are allowed.");
                    C(d, "BR-DE-24-a",
                        "XRechnung: Bei Kartenzahlung (48, 54, 55) fehlen die Kartenangaben (BG-18).",
                        "XRechnung: for card payment (48, 54, 55) the card details (BG-18) are missing.");
                    C(d, "BR-DE-24-b",
                        "XRechnung: Bei Kartenzahlung (48, 54, 55) d\u00fcrfen keine \u00dcberweisungs- oder Lastschriftangaben stehen.",
                        "XRechnung: for card payment (48, 54, 55) no credit transfer or direct debit details are allowed.");
                    C(d, "BR-DE-25-a",
                        "XRechnung: Bei Lastschrift (59) fehlen die Lastschriftangaben (BG-19).",
                        "XRechnung: for direct debit (59) the direct debit details (BG-19) are missing.");
                    C(d, "BR-DE-25-b",
                        "XRechnung: Bei Lastschrift (59) d\u00fcrfen keine \u00dcberweisungs- oder Kartenangaben stehen.",
                        "XRechnung: for direct debit (59) no credit transfer or card details are allowed.");
                    C(d, "BR-DE-26",
                        "XRechnung: Eine korrigierte Rechnung (384) sollte die urspr\u00fcngliche Rechnung angeben (BG-3).",
                        "XRechnung: a corrected invoice (384) should reference the original invoice (BG-3).");
                    C(d, "BR-DE-27",
                        "XRechnung: Die Telefonnummer (BT-42) sollte mindestens drei Ziffern enthalten.",
                        "XRechnung: the telephone number (BT-42) should contain at least three digits.");
                    C(d, "BR-DE-28",
                        "XRechnung: Die E-Mail-Adresse (BT-43) ist nicht g\u00fcltig, z. B. fehlt das @ oder steht an falscher Stelle.",
                        "XRechnung: the e-mail address (BT-43) is not valid, e.g. the @ is missing or misplaced.");
                    C(d, "BR-DE-30",
                        "XRechnung: Bei Lastschrift fehlt die Gl\u00e4ubiger-ID (BT-90).",
                        "XRechnung: for direct debit the creditor identifier (BT-90) is missing.");
                    C(d, "BR-DE-31",
                        "XRechnung: Bei Lastschrift fehlt die IBAN des Zahlers (BT-91).",
                        "XRechnung: for direct debit the debited account (BT-91) is missing.");
                    // This key keeps its TMP infix; a finding with any other spelling of the ID
                    // misses it.
                    C(d, "BR-DE-TMP-32",
                        "Es fehlt ein Liefer- oder Leistungsdatum (BT-72), ein Rechnungszeitraum (BG-14) oder ein Zeitraum in jeder Position.",
                        "A delivery date (BT-72), an invoicing period (BG-14) or a period in every line is missing.");
                    // The BR-TMP entries here cover rules 2, 3, 4, 5 and 7. BR-TMP-6 lives in the
                    // UBL table, which Explain consults before this one.
                    C(d, "BR-TMP-2",
                        "XRechnung: Der Link zum externen Dokument (BT-124) muss eine vollst\u00e4ndige URL sein, z. B. https://\u2026",
                        "XRechnung: the external document location (BT-124) must be a complete URL, e.g. https://\u2026");
                    C(d, "BR-TMP-3",
                        "XRechnung: Die Preisbasismenge (BT-149) muss beim Brutto- und Nettopreis gleich sein.",
                        "XRechnung: the price base quantity (BT-149) must be the same for gross and net price.");
                    C(d, "BR-TMP-4",
                        "XRechnung: Ein Anhang (BG-24) darf nur eine Beschreibung (BT-123) haben.",
                        "XRechnung: an attachment (BG-24) may have only one description (BT-123).");
                    C(d, "BR-TMP-5",
                        "XRechnung: Ein Anhang (BG-24) darf nur eine Datei (BT-125) enthalten.",
                        "XRechnung: an attachment (BG-24) may contain only one file (BT-125).");
                    C(d, "BR-TMP-7",
                        "XRechnung: Datumsangaben m\u00fcssen das Format JJJJMMTT haben (format=\"102\"), z. B. 20261028.",
                        "XRechnung: dates must have the format YYYYMMDD (format=\"102\"), e.g. 20261028.");
                    // BR-DEX-15 needs its own entry. FamilyText treats only IDs starting with
                    // BR-DEX-0 as code-list rules, and BR-DEX-10 to 14 sit in the UBL table.
                    C(d, "BR-DEX-15",
                        "XRechnung: Die Datei nutzt vermutlich Unterpositionen (Sub Invoice Lines); XRechnung unterst\u00fctzt sie nicht.",
                        "XRechnung: the file probably uses sub invoice lines; XRechnung does not support them.");
                    // PEPPOL-prefixed rules have no family handling in FamilyText, so without an
                    // entry here they show the stripped official text unless the mandatory-phrase
                    // test applies.
                    C(d, "PEPPOL-EN16931-R008",
                        "Die Rechnung enth\u00e4lt leere Elemente. Leere Felder ganz weglassen.",
                        "The invoice contains empty elements. Leave empty fields out completely.");
                    C(d, "PEPPOL-EN16931-R010",
                        "Die elektronische Adresse des K\u00e4ufers (BT-49) fehlt, z. B. E-Mail oder Leitweg-ID.",
                        "The buyer electronic address (BT-49) is missing, e.g. e-mail or Leitweg-ID.");
                    C(d, "PEPPOL-EN16931-R020",
                        "Die elektronische Adresse des Verk\u00e4ufers (BT-34) fehlt, z. B. E-Mail.",
                        "The seller electronic address (BT-34) is missing, e.g. e-mail.");
                    C(d, "PEPPOL-EN16931-R040",
                        "Rechenfehler: Nachlass oder Zuschlag muss Basisbetrag mal Prozentsatz / 100 sein.",
                        "Calculation error: allowance or charge must be base amount times percentage / 100.");
                    C(d, "PEPPOL-EN16931-R041",
                        "Ist ein Basisbetrag angegeben, muss auch der Prozentsatz angegeben sein.",
                        "If a base amount is given, the percentage is required as well.");
                    C(d, "PEPPOL-EN16931-R042",
                        "Ist ein Prozentsatz angegeben, muss auch der Basisbetrag angegeben sein.",
                        "If a percentage is given, the base amount is required as well.");
                    C(d, "PEPPOL-EN16931-R046",
                        "Rechenfehler: Nettopreis muss Bruttopreis minus Preisnachlass sein.",
                        "Calculation error: item net price must be gross price minus price allowance.");
                    C(d, "PEPPOL-EN16931-R053",
                        "Es darf nur ein Steuergesamtbetrag in Rechnungsw\u00e4hrung angegeben sein.",
                        "Only one VAT total in the invoice currency is allowed.");
                    C(d, "PEPPOL-EN16931-R054",
                        "Bei Steuerw\u00e4hrung (BT-6) darf nur ein Steuergesamtbetrag in dieser W\u00e4hrung angegeben sein.",
                        "With a VAT accounting currency (BT-6) only one VAT total in that currency is allowed.");
                    C(d, "PEPPOL-EN16931-R055",
                        "Steuerbetrag in Steuerw\u00e4hrung und in Rechnungsw\u00e4hrung m\u00fcssen dasselbe Vorzeichen haben.",
                        "VAT total in accounting currency and in invoice currency must have the same sign.");
                    C(d, "PEPPOL-EN16931-R110",
                        "Der Beginn des Positionszeitraums liegt vor dem Rechnungszeitraum.",
                        "The line period start is before the invoicing period.");
                    C(d, "PEPPOL-EN16931-R111",
                        "Das Ende des Positionszeitraums liegt nach dem Rechnungszeitraum.",
                        "The line period end is after the invoicing period.");
                    C(d, "PEPPOL-EN16931-R120",
                        "Rechenfehler: Positionsbetrag muss Menge mal Nettopreis (je Preisbasismenge) plus Zuschl\u00e4ge minus Nachl\u00e4sse sein.",
                        "Calculation error: line net amount must be quantity times net price (per base quantity) plus charges minus allowances.");
                    C(d, "PEPPOL-EN16931-R121",
                        "Die Preisbasismenge (BT-149) muss gr\u00f6\u00dfer als 0 sein.",
                        "The item price base quantity (BT-149) must be greater than 0.");
                    C(d, "PEPPOL-EN16931-R130",
                        "Die Einheit der Preisbasismenge muss der Einheit der Menge entsprechen.",
                        "The unit of the price base quantity must match the unit of the invoiced quantity.");
                    // BR-O-11 to 14 also match the VatFamily pattern. Explain looks in this table
                    // before FamilyText, so these texts win; VatFamilyText would give an empty
                    // string for numbers above 10 in any case.
                    C(d, "BR-O-11",
                        "Umsatzsteuer-Kategorie nicht steuerbar (O): Dann darf die Rechnung keine weitere Steueraufschl\u00fcsselung (BG-23) enthalten.",
                        "VAT category not subject to VAT (O): the invoice must then not contain any other VAT breakdown (BG-23).");
                    C(d, "BR-O-12",
                        "Umsatzsteuer-Kategorie nicht steuerbar (O): Dann m\u00fcssen alle Positionen die Kategorie O haben.",
                        "VAT category not subject to VAT (O): all invoice lines must then have category O.");
                    C(d, "BR-O-13",
                        "Umsatzsteuer-Kategorie nicht steuerbar (O): Dann m\u00fcssen alle Nachl\u00e4sse auf Belegebene die Kategorie O haben.",
                        "VAT category not subject to VAT (O): all document level allowances must then have category O.");
                    C(d, "BR-O-14",
                        "Umsatzsteuer-Kategorie nicht steuerbar (O): Dann m\u00fcssen alle Zuschl\u00e4ge auf Belegebene die Kategorie O haben.",
                        "VAT category not subject to VAT (O): all document level charges must then have category O.");
                    C(d, "CII-SR-452",
                        "XRechnung: Es darf nur eine Zahlungsbedingung (SpecifiedTradePaymentTerms) geben. Mehrere Texte in einer Zahlungsbedingung zusammenfassen.",
                        "XRechnung: only one payment terms element (SpecifiedTradePaymentTerms) is allowed. Combine several texts into one.");
                    C(d, "CII-SR-453",
                        "XRechnung: Die Zahlungsbedingung darf nur einen Text (Description) haben. Mehrere Zeilen mit Zeilenumbruch in einen Text schreiben.",
                        "XRechnung: the payment terms may have only one description. Put several lines into one text with line breaks.");
                    C(d, "CII-SR-454",
                        "XRechnung: An dieser Stelle darf nur eine Steuerangabe (ApplicableTradeTax) stehen.",
                        "XRechnung: only one tax element (ApplicableTradeTax) is allowed here.");
                    C(d, "CII-SR-465",
                        "XRechnung: Beim Ansprechpartner des Verk\u00e4ufers (BT-41) entweder einen Namen oder eine Abteilung angeben, nicht beides.",
                        "XRechnung: for the seller contact point (BT-41) give either a name or a department, not both.");
                    C(d, "CII-SR-466",
                        "XRechnung: Beim Ansprechpartner des K\u00e4ufers (BT-56) entweder einen Namen oder eine Abteilung angeben, nicht beides.",
                        "XRechnung: for the buyer contact point (BT-56) give either a name or a department, not both.");
                    C(d, "PEPPOL-EN16931-R005",
                        "Die Steuerw\u00e4hrung (BT-6) muss sich von der Rechnungsw\u00e4hrung (BT-5) unterscheiden; bei gleicher W\u00e4hrung BT-6 weglassen.",
                        "The VAT accounting currency (BT-6) must differ from the invoice currency (BT-5); leave BT-6 out if they are the same.");
                    // Both suffixed IDs carry the same pair. The unsuffixed PEPPOL-EN16931-R043 is
                    // in the UBL table, which UblText answers before this table is consulted.
                    C(d, "PEPPOL-EN16931-R043-1",
                        "Der Zuschlagskennzeichner (ChargeIndicator) muss genau true oder false sein.",
                        "The charge indicator must be exactly true or false.");
                    C(d, "PEPPOL-EN16931-R043-2",
                        "Der Zuschlagskennzeichner (ChargeIndicator) muss genau true oder false sein.",
                        "The charge indicator must be exactly true or false.");
                    C(d, "PEPPOL-EN16931-R044",
                        "Zuschl\u00e4ge auf den Preis sind nicht erlaubt, nur Preisnachl\u00e4sse (ChargeIndicator false).",
                        "Charges on price level are not allowed, only price allowances (charge indicator false).");
                    C(d, "PEPPOL-EN16931-R101",
                        "Ein zus\u00e4tzliches referenziertes Dokument auf Positionsebene darf nur als Rechnungsobjekt (Code 130) verwendet werden.",
                        "An additional referenced document on line level may only be used as invoiced object (code 130).");
                    // Category B is not among the VatFamily letters. Without these entries, BR-B
                    // findings would get only the generic mandatory test or the raw official text.
                    C(d, "BR-B-01",
                        "Die Steuerkategorie B (Split Payment) ist nur in italienischen Inlandsrechnungen erlaubt.",
                        "VAT category B (split payment) is only allowed in domestic Italian invoices.");
                    C(d, "BR-B-02",
                        "Eine Rechnung mit Steuerkategorie B (Split Payment) darf keine Positionen, Nachl\u00e4sse oder Zuschl\u00e4ge mit Kategorie S (Normalsatz) enthalten.",
                        "An invoice with VAT category B (split payment) must not contain lines, allowances or charges with category S (standard rate).");
                    C(d, "BR-18",
                        "Ist ein Steuervertreter des Verk\u00e4ufers (BG-11) angegeben, braucht er einen Namen (BT-62).",
                        "If the seller has a tax representative (BG-11), its name (BT-62) is required.");
                    C(d, "BR-19",
                        "Ist ein Steuervertreter des Verk\u00e4ufers (BG-11) angegeben, braucht er eine Postanschrift (BG-12).",
                        "If the seller has a tax representative (BG-11), its postal address (BG-12) is required.");
                    C(d, "BR-20",
                        "Die Anschrift des Steuervertreters (BG-12) braucht einen L\u00e4ndercode (BT-69).",
                        "The tax representative address (BG-12) needs a country code (BT-69).");
                    // BR-IC-11 and 12 match VatFamily with numbers 11 and 12, for which
                    // VatFamilyText has no wording. These curated texts are what gives them a
                    // message.
                    C(d, "BR-IC-11",
                        "Innergemeinschaftliche Lieferung (Kategorie K): Das Lieferdatum (BT-72) oder ein Rechnungszeitraum (BG-14) muss angegeben sein.",
                        "Intra-community supply (category K): the actual delivery date (BT-72) or an invoicing period (BG-14) is required.");
                    C(d, "BR-IC-12",
                        "Innergemeinschaftliche Lieferung (Kategorie K): Das Lieferland (BT-80) muss angegeben sein.",
                        "Intra-community supply (category K): the deliver-to country code (BT-80) is required.");
                    // BR-47 and BR-48 have no prefix-based family, so their readable texts come
                    // only from these entries.
                    C(d, "BR-47",
                        "Jede Umsatzsteueraufschl\u00fcsselung (BG-23) braucht einen Steuerkategorie-Code (BT-118), z. B. S, Z, E, AE oder K.",
                        "Each VAT breakdown (BG-23) needs a VAT category code (BT-118), e.g. S, Z, E, AE or K.");
                    C(d, "BR-48",
                        "Jede Umsatzsteueraufschl\u00fcsselung (BG-23) braucht einen Steuersatz (BT-119), au\u00dfer bei Kategorie O (nicht steuerbar).",
                        "Each VAT breakdown (BG-23) needs a VAT rate (BT-119), except for category O (not subject to VAT).");
                    C(d, "BR-CO-27",
                        "F\u00fcr das Zahlungskonto (BT-84) entweder die IBAN oder eine andere Kontokennung angeben, nicht beides.",
                        "For the payment account (BT-84) give either the IBAN or a proprietary account ID, not both.");
                    C(d, "BR-22",
                        "Jede Position braucht eine Menge (BT-129).",
                        "Each invoice line needs an invoiced quantity (BT-129).");
                    C(d, "BR-23",
                        "Jede Position braucht eine Mengeneinheit (BT-130), z. B. H87 f\u00fcr St\u00fcck oder HUR f\u00fcr Stunde.",
                        "Each invoice line needs a unit of measure (BT-130), e.g. H87 for piece or HUR for hour.");
                    C(d, "BR-24",
                        "Jede Position braucht einen Nettobetrag (BT-131).",
                        "Each invoice line needs a line net amount (BT-131).");
                    C(d, "BR-26",
                        "Jede Position braucht einen Nettopreis (BT-146).",
                        "Each invoice line needs an item net price (BT-146).");
                    // The CVD entries cover the BR-DE-CVD rules. IDs starting with BR-TMP-CVD are
                    // treated by FamilyText as code-list findings instead.
                    C(d, "BR-DE-CVD-03",
                        "XRechnung CVD (saubere Fahrzeuge): Mindestens eine Position braucht eine Artikelklassifikation (BT-158) mit Schema CVD und ein Artikelmerkmal (BT-160) mit dem Namen cva.",
                        "XRechnung CVD (clean vehicles): at least one line needs an item classification (BT-158) with scheme CVD and an item attribute (BT-160) named cva.");
                    C(d, "BR-DE-CVD-04",
                        "XRechnung CVD: Die Fahrzeugkategorie in der Artikelklassifikation (BT-158, Schema CVD) ist kein zul\u00e4ssiger Wert.",
                        "XRechnung CVD: the vehicle category in the item classification (BT-158, scheme CVD) is not an allowed value.");
                    C(d, "BR-DE-CVD-05",
                        "XRechnung CVD: Der Wert des Artikelmerkmals cva (BT-161) ist nicht zul\u00e4ssig.",
                        "XRechnung CVD: the value of the item attribute cva (BT-161) is not allowed.");
                    C(d, "BR-DE-CVD-06-a",
                        "XRechnung CVD: Eine Position mit Klassifikation CVD (BT-158) braucht genau ein Artikelmerkmal cva (BT-160).",
                        "XRechnung CVD: a line with classification CVD (BT-158) needs exactly one item attribute cva (BT-160).");
                    C(d, "BR-DE-CVD-06-b",
                        "XRechnung CVD: Eine Position mit Artikelmerkmal cva (BT-160) braucht genau eine Klassifikation mit Schema CVD (BT-158).",
                        "XRechnung CVD: a line with item attribute cva (BT-160) needs exactly one classification with scheme CVD (BT-158).");
                    // The finished dictionary is published last and still inside the lock. This is
                    // what lets the early return above hand out only complete tables.
                    Curated = d;
                    return d;
                }
                finally { Monitor.Exit(withBlock); }
            }
        }

        // category text from rule text: EXEMPTED / ZERO RATED / STANDARD RATE /
        // etc. It reads the quoted words from the rule text and translates
        // the known ones.
        private static string CategoryName(string officialText, bool de)
        {
            string en;
            {
                // Takes the first double-quoted run of letters, spaces and hyphens, with padding
                // inside the quotes trimmed: a rule text containing "Standard rated" yields
                // Standard rated. A quoted value with digits or other characters cannot match.
                // With no match, en is empty.
                var m = Regex.Match(officialText, "\"\\s*([A-Za-z \\-]+?)\\s*\"");
                en = m.Success ? m.Groups[1].Value.Trim() : "";
            }
            // English output returns the quoted words as they stand, in the rule's own
            // capitalisation, or an empty string.
            if (!de)
                return en;
            // Lower-casing makes the comparison case-insensitive, so Standard Rated and standard
            // rated both reach the first label. Words not listed come back in English even for
            // German output, and an empty name stays empty.
            switch (en.ToLowerInvariant())
            {
                case "standard rate":
                case "standard rated":
                    {
                        return "Normalsatz (S)";
                    }

                case "zero rated":
                    {
                        return "Nullsatz (Z)";
                    }

                case "exempt from vat":
                    {
                        return "steuerbefreit (E)";
                    }

                case "reverse charge":
                    {
                        return "Steuerschuldnerschaft des Leistungsempf\u00e4ngers (AE)";
                    }

                case "intra-community supply":
                    {
                        return "innergemeinschaftliche Lieferung (K)";
                    }

                case "export outside the eu":
                    {
                        return "Ausfuhr au\u00dferhalb der EU (G)";
                    }

                case "not subject to vat":
                    {
                        return "nicht steuerbar (O)";
                    }

                default:
                    {
                        return en;
                    }
            }
        }

        // family rule for one VAT category (per rule number 1..10)
        private static string VatFamilyText(int num, string official, bool de)
        {
            // cat is empty when the rule text holds no quoted category words.
            var cat = CategoryName(official, de);
            // ol is the lower-cased rule text for the phrase tests below. The phrases are English,
            // so a rule text in another language always reaches the default wording of each case.
            var ol = official.ToLowerInvariant() + "";
            if (de)
            {
                // German prefix; an empty cat leaves nothing between Kategorie and the colon.
                var e = "Umsatzsteuer-Kategorie " + (Operators.CompareString(cat, "", false) == 0 ? "" : cat) + ": ";
                // num is the rule number within the category family, e.g. 8 from BR-S-08. Numbers
                // outside 1 to 10 give an empty string, which FamilyText passes through, so
                // Explain then shows the stripped official text.
                switch (num)
                {
                    case 1:
                        {
                            return e + "Es fehlt die passende Zeile in der Steueraufschl\u00fcsselung (BG-23).";
                        }

                    case 2:
                    case 3:
                    case 4:
                        {
                            // Rules 2 to 4 either require or forbid identifiers; the phrase "shall
                            // not contain" in the rule text selects the forbidding wording.
                            return e + (ol.Contains("shall not contain") ? "Hier darf keine USt-IdNr. des Verk\u00e4ufers bzw. K\u00e4ufers stehen (siehe Regeltext)." : "Die USt-IdNr. des Verk\u00e4ufers (BT-31), seine Steuernummer oder ein Steuervertreter fehlt; je nach Kategorie auch die USt-IdNr. des K\u00e4ufers (BT-48).");
                        }

                    case 5:
                    case 6:
                    case 7:
                        {
                            // The test order decides the wording when several phrases appear: the
                            // forbidding case first, then "greater than zero", then the zero test.
                            // A text saying the rate "shall be 0" reaches the third test and
                            // yields the must-be-0 wording; anything else gets the does-not-fit
                            // wording.
                            if (ol.Contains("shall not contain"))
                                return e + "Hier darf kein Steuersatz angegeben sein.";
                            if (ol.Contains("greater than zero"))
                                return e + "Der Steuersatz in Position, Nachlass oder Zuschlag muss gr\u00f6\u00dfer als 0 sein.";
                            if (Regex.IsMatch(ol, "shall be 0|shall be zero"))
                                return e + "Der Steuersatz in Position, Nachlass oder Zuschlag muss 0 sein.";
                            return e + "Der Steuersatz in Position, Nachlass oder Zuschlag passt nicht zur Kategorie.";
                        }

                    case 8:
                        {
                            return e + "Rechenfehler: Der Basisbetrag der Kategorie (BT-116) stimmt nicht mit der Summe der Positionen minus Nachl\u00e4sse plus Zuschl\u00e4ge dieser Kategorie \u00fcberein.";
                        }

                    case 9:
                        {
                            // Any of "equal 0", "be 0" or "be zero" in the text selects the
                            // must-be-0 wording; otherwise the rate formula is described.
                            return e + (Regex.IsMatch(ol, "equal 0|be 0|be zero") ? "Der Steuerbetrag dieser Kategorie (BT-117) muss 0 sein." : "Rechenfehler: Der Steuerbetrag der Kategorie (BT-117) muss Basisbetrag (BT-116) mal Steuersatz (BT-119) / 100 sein.");
                        }

                    case 10:
                        {
                            // Rule 10 is about exemption reasons. The phrase "shall not have"
                            // picks the forbidding text; otherwise the reason is reported as
                            // missing.
                            return e + (ol.Contains("shall not have") ? "Hier darf kein Befreiungsgrund (BT-120/BT-121) angegeben sein." : "Es fehlt der Befreiungsgrund als Text (BT-120) oder Code (BT-121).");
                        }

                    default:
                        {
                            return "";
                        }
                }
            }

            // The English branch mirrors the German cases with the same phrase tests and the same
            // order, so both languages pick the same variant for a given rule text.
            string en2 = "VAT category " + cat + ": ";
            switch (num)
            {
                case 1:
                    {
                        return en2 + "the matching VAT breakdown line (BG-23) is missing.";
                    }

                case 2:
                case 3:
                case 4:
                    {
                        return en2 + (ol.Contains("shall not contain") ? "no seller or buyer VAT identifier is allowed here (see rule text)." : "the seller VAT identifier (BT-31), tax registration or tax representative is missing; depending on the category also the buyer VAT identifier (BT-48).");
                    }

                case 5:
                case 6:
                case 7:
                    {
                        if (ol.Contains("shall not contain"))
                            return en2 + "no VAT rate may be given here.";
                        if (ol.Contains("greater than zero"))
                            return en2 + "the VAT rate of the line, allowance or charge must be greater than 0.";
                        if (Regex.IsMatch(ol, "shall be 0|shall be zero"))
                            return en2 + "the VAT rate of the line, allowance or charge must be 0.";
                        return en2 + "the VAT rate of the line, allowance or charge does not fit the category.";
                    }

                case 8:
                    {
                        return en2 + "calculation error: the taxable amount (BT-116) does not equal the lines minus allowances plus charges of this category.";
                    }

                case 9:
                    {
                        return en2 + (Regex.IsMatch(ol, "equal 0|be 0|be zero") ? "the VAT amount of this category (BT-117) must be 0." : "calculation error: the VAT amount (BT-117) must be taxable amount (BT-116) times rate (BT-119) / 100.");
                    }

                case 10:
                    {
                        return en2 + (ol.Contains("shall not have") ? "no exemption reason (BT-120/BT-121) is allowed here." : "the exemption reason text (BT-120) or code (BT-121) is missing.");
                    }

                default:
                    {
                        return "";
                    }
            }
        }

        // texts for the rule families that occur often but have no own
        // entry: VAT categories, codes, number of decimals, CII structure
        // and dates, mandatory fields
        private static string FamilyText(string id, string official, bool de)
        {
            // Lower-cased copy for the phrase tests. Appending an empty string does not change the
            // value.
            var ol = official.ToLowerInvariant() + "";
            {
                // VAT category IDs are handled first and return whatever VatFamilyText gives, even
                // an empty string, so the later prefix and mandatory tests are never tried for
                // them.
                var vm = VatFamily.Match(id);
                if (vm.Success)
                    return VatFamilyText(Conversions.ToInteger(vm.Groups[2].Value), official, de);
            }

            // Code-list rules. The first list name in the rule text is quoted in parentheses, e.g.
            // a text naming UNTDID 4461 gives "(UNTDID 4461)". MIME[^.]* takes everything from
            // MIME up to the next period. With no list name found, the sentence ends without
            // parentheses.
            if (id.StartsWith("BR-CL-") || id.StartsWith("BR-DEX-0") || id.StartsWith("BR-TMP-CVD"))
            {
                var m = Regex.Match(official, "(ISO (code list )?\\d+(-\\d)?( ICD)?( alpha-3)?|UNTDID \\d+|UNCL ?\\d+|UN/ECE Recommendation \\d+( with Rec \\d+ extension)?|CEF EAS|MIME[^.]*)");
                var lst = m.Success ? m.Value : "";
                return de ? "Ung\u00fcltiger Code: Der Wert steht nicht in der vorgeschriebenen Codeliste" + (Operators.CompareString(lst, "", false) == 0 ? "" : " (" + lst + ")") + "." : "Invalid code: the value is not in the required code list" + (Operators.CompareString(lst, "", false) == 0 ? "" : " (" + lst + ")") + ".";
            }

            if (id.StartsWith("BR-DEC-"))
            {
                // Decimal-places rules. The first "is" followed by digits anywhere in the text
                // gives the allowed count, so "…number of decimals … is 2" yields 2. Without such
                // a match the text states 2.
                var m = Regex.Match(official, "is (\\d+)");
                var n = m.Success ? m.Groups[1].Value : "2";
                return de ? "Zu viele Nachkommastellen: erlaubt sind h\u00f6chstens " + n + "." : "Too many decimals: at most " + n + " are allowed.";
            }

            if (id.StartsWith("CII-SR-"))
            {
                // CII structure rules take one of two wordings: "only one" in the text means a
                // repeat-count rule; everything else is described as an element outside EN 16931.
                return ol.Contains("only one") ? de ? "Diese Angabe darf in der Rechnung nur einmal vorkommen." : "This element may appear only once in the invoice." : de ? "Diese Angabe ist im Format EN 16931 / XRechnung nicht vorgesehen (meist aus dem Profil EXTENDED) und wird vom Empf\u00e4nger ignoriert." : "This element is not part of EN 16931 / XRechnung (usually from the EXTENDED profile) and is ignored by the receiver.";
            }

            if (id.StartsWith("CII-DT-"))
            {
                // Date and datatype rules are checked in this order: a yyyymmdd format rule, then
                // a rule quoting 'vat' (lower-case here because ol is lower-cased), then a generic
                // placement wording.
                return ol.Contains("yyyymmdd") ? de ? "Datum im falschen Format: erwartet JJJJMMTT, z. B. 20261028." : "Date in the wrong format: expected YYYYMMDD, e.g. 20261028." : ol.Contains("'vat'") ? de ? "Die Steuerart (TypeCode) muss VAT sein." : "The tax type code must be VAT." : de ? "Diese Angabe oder dieses Attribut ist an dieser Stelle im CII-Format nicht vorgesehen." : "This element or attribute is not intended at this position in CII.";
            }

            // Generic fallback for unconditional mandatory rules. One requirement phrase must
            // appear and none of if, wenn or except as whole words, so "Invoice shall have an
            // Invoice number" qualifies but "If …, it shall have …" does not. The word boundaries
            // stop verify from counting as if.
            if (Regex.IsMatch(ol, "shall (have|contain|be provided)|must be provided|muss \u00fcbermittelt werden|shall specify") && !Regex.IsMatch(ol, "\\bif\\b|\\bwenn\\b|except"))
                return de ? "Pflichtangabe fehlt." : "Mandatory information is missing.";
            // An empty string means no family text applies; Explain then shows the official text
            // without its bracket prefix.
            return "";
        }

        // BT-/BG- numbers of the official text with their field names, so
        // the user sees which invoice fields are meant. If the official text
        // names no known field, the location of the finding is used instead.
        public static string Fields(string official, string contextPath, bool de)
        {
            // codes remembers every code already seen, known or not, so a code repeated in the
            // text is looked up once. parts holds the labels in order of first appearance.
            var codes = new List<string>();
            var parts = new List<string>();
            // The boundaries keep BT-1 from matching inside longer codes. Extension codes of the
            // form BT-X-5 do not match, because a digit must follow the first hyphen.
            foreach (Match mt in Regex.Matches(official, "\\b(BT|BG)-\\d+\\b"))
            {
                if (!codes.Contains(mt.Value))
                {
                    codes.Add(mt.Value);
                    {
                        // Codes that BusinessTerms does not know add no label, but they stay in
                        // codes.
                        var t = BusinessTerms.Find(mt.Value);
                        if (t is object)
                            parts.Add(t.Code + " " + (de ? t.NameDE : t.NameEN));
                    }
                }
            }

            // The location fallback runs only when no code produced a label. A text naming only
            // unknown codes therefore still uses the finding's location. A null path compares
            // equal to empty in the VB string compare and skips the fallback.
            if (parts.Count == 0 && Operators.CompareString(contextPath, "", false) != 0)
            {
                var t = BusinessTerms.FindByPath(contextPath);
                if (t is object)
                    parts.Add(t.Code + " " + (de ? t.NameDE : t.NameEN));
            }

            // Each label is the code, a space and the field name, joined with "; ". An empty
            // result tells Explain to leave out the Fields part.
            return string.Join("; ", parts.ToArray());
        }

        // Map the name of a validation source to the profile label shown in
        // the report by its ending: MINIMUM, BASICWL -> BASIC WL, EXTENDED,
        // BASIC; anything else -> no profile text.
        public static string ProfileLabel(string source)
        {
            // A null source means no profile, and the caller gets an empty label.
            if (source is null)
                return "";
            // Upper-casing makes the ending test case-insensitive: xsd:basicwl gives BASIC WL,
            // xsd:extended gives EXTENDED. Sources ending in anything else, such as an EN 16931
            // schema, get an empty label.
            var su = source.ToUpperInvariant();
            if (su.EndsWith("MINIMUM"))
                return "MINIMUM";
            if (su.EndsWith("BASICWL"))
                return "BASIC WL";
            if (su.EndsWith("EXTENDED"))
                return "EXTENDED";
            if (su.EndsWith("BASIC"))
                return "BASIC";
            return "";
        }

        // a quoted or attribute name out of a rule text
        private static string Quoted(string official)
        {
            // Prefers the first single-quoted text. For 'cac:Item[cbc:ID = 'x']' the match stops
            // at the inner quote and gives cac:Item[cbc:ID =, which the bracket cut below reduces
            // to cac:Item.
            var m = Regex.Match(official, "'([^']+)'");
            string s = "";
            if (m.Success)
            {
                s = m.Groups[1].Value;
            }
            else
            {
                // Without quotes, the first @-prefixed word, e.g. @schemeID, stands in as the
                // name.
                m = Regex.Match(official, "@\\w+");
                if (m.Success)
                    s = m.Value;
            }

            // strip a trailing predicate such as [cbc:ID = 'x']
            var br = s.IndexOf('[');
            // The cut applies only when the bracket is after the first character, so a name
            // starting with a bracket is kept whole. With neither a quote nor an attribute, the
            // result is empty.
            if (br > 0)
                s = s.Substring(0, br);
            return s;
        }

        // Readable text for a Factur-X rule (FX- and BR-FX rules) from its
        // official rule text.
        private static string FxText(string id, string official, bool de, string prof)
        {
            // code is the element or attribute name that most wordings below insert; it may be
            // empty when the rule text names none.
            var code = Quoted(official);
            string fx;
            // fx is the profile suffix inserted into the sentences. It is empty when ProfileLabel
            // found no known profile in the source.
            if (Operators.CompareString(prof, "", false) == 0)
            {
                fx = "";
            }
            else if (de)
            {
                fx = " im Profil " + prof;
            }
            else
            {
                fx = " in profile " + prof;
            }

            // Exact-ID texts for the generic Factur-X rules and selected BR-FX rules. An ID not
            // handled by the three switches goes on to the pattern tests below.
            switch (id)
            {
                case "FX-NOT-USED":
                    {
                        // Detects a "not used" rule that names a variant, as in variant
                        // 'x[condition]'. The greedy capture takes everything between the first
                        // opening and the last closing bracket.
                        var variant = Regex.Match(official, "variant '[^\\[]*\\[(.*)\\]'");
                        if (variant.Success)
                        {
                            // Collapses line breaks and runs of spaces in the condition, so a
                            // multi-line XPath test prints on one line.
                            var condition = Regex.Replace(variant.Groups[1].Value, "\\s+", " ").Trim();
                            return de ? "Die Angabe " + code + " ist in dieser Form" + fx + " nicht vorgesehen (Bedingung der Regel: " + condition + ") und wird vom Empf\u00e4nger ignoriert." : "The element " + code + " is not used in this form" + fx + " (rule condition: " + condition + ") and is ignored by the receiver.";
                        }

                        return de ? "Die Angabe " + code + " ist" + fx + " an dieser Stelle nicht vorgesehen und wird vom Empf\u00e4nger ignoriert. Weglassen oder ein umfangreicheres Profil verwenden." : "The element " + code + " is not used" + fx + " at this position and is ignored by the receiver. Leave it out or use a richer profile.";
                    }

                case "FX-OCCURS":
                    {
                        // Reads the bound from the rule text, e.g. "at least 2 times" gives "at
                        // least" and 2. Without a match it assumes exactly once.
                        var occurs = Regex.Match(official, "(exactly|at maximum|at least|at most) (\\d+) times");
                        var times = occurs.Success ? occurs.Groups[2].Value : "1";
                        var how = occurs.Success ? occurs.Groups[1].Value : "exactly";
                        if (de)
                        {
                            // German distinguishes exact and minimum counts. "at maximum" and "at
                            // most" both fall to the höchstens wording.
                            if (Operators.CompareString(how, "exactly", false) == 0)
                                return "Die Angabe " + code + " muss hier" + fx + " genau " + times + "-mal vorkommen.";
                            if (Operators.CompareString(how, "at least", false) == 0)
                                return "Die Angabe " + code + " muss hier" + fx + " mindestens " + times + "-mal vorkommen.";
                            return "Die Angabe " + code + " darf hier" + fx + " h\u00f6chstens " + times + "-mal vorkommen.";
                        }

                        // English inserts the matched phrase verbatim, e.g. "must occur at least 2
                        // time(s) here".
                        return "The element " + code + " must occur " + how + " " + times + " time(s) here" + fx + ".";
                    }

                case "FX-CODE":
                    {
                        return de ? "Der Wert von " + code + " ist" + fx + " nicht erlaubt (nicht in der Codeliste)." : "The value of " + code + " is not allowed" + fx + " (not in the code list).";
                    }

                case "FX-ATTR-REQUIRED":
                    {
                        return de ? "Das Attribut " + code + " ist" + fx + " hier Pflicht." : "The attribute " + code + " is required here" + fx + ".";
                    }

                // The empty string sends FX-RULE findings on to the curated table, the family
                // texts or the official text in Explain.
                case "FX-RULE":
                    {
                        return "";
                    }

                case "BR-FX-EN-04":
                    {
                        return de ? "Liefer- oder Leistungsdatum fehlt: Angegeben sein muss das Lieferdatum (BT-72), ein Rechnungszeitraum (BG-14) oder in jeder Position ein Leistungszeitraum (BG-26) - au\u00dfer bei Anzahlungsrechnungen (386). Ohne BT-72 muss zumindest das Lieferland (BT-80) angegeben sein." : "Delivery or service date missing: give the actual delivery date (BT-72), an invoicing period (BG-14) or a period in every line (BG-26) - except for prepayment invoices (386). Without BT-72 at least the deliver-to country (BT-80) is required.";
                    }

                case "BR-FXEXT-01":
                    {
                        return de ? "Ist ein Betreff-Code f\u00fcr eine Bemerkung (BT-21) angegeben, muss auch der Bemerkungstext (BT-22) oder der codierte Text (BT-X-5) angegeben sein." : "If an invoice note subject code (BT-21) is given, the note text (BT-22) or the coded text (BT-X-5) is required too.";
                    }

                case "BR-FXEXT-02":
                    {
                        return de ? "Ist ein Betreff-Code f\u00fcr eine Positionsbemerkung (BT-X-10) angegeben, muss auch der Text (BT-127) oder der codierte Text (BT-X-9) angegeben sein." : "If a line note subject code (BT-X-10) is given, the line note text (BT-127) or the coded text (BT-X-9) is required too.";
                    }

                case "BR-FXEXT-03":
                    {
                        return de ? "F\u00fcr diese Partei (z. B. K\u00e4ufer, Lieferadresse, Zahlungsempf\u00e4nger) ist nur eine Umsatzsteuer-ID erlaubt: Steuerregistrierung mit schemeID=\"VA\" (nicht VAT, FC o. \u00c4.)." : "For this party (e.g. buyer, ship-to, payee) only a VAT identifier is allowed: tax registration with schemeID=\"VA\" (not VAT, FC or similar).";
                    }

                case "BR-FXEXT-04":
                    {
                        return de ? "F\u00fcr Artikelmerkmale nur Codes aus der Liste UNTDED 6313 mit Factur-X-Erweiterung verwenden." : "Use only codes from UNTDED 6313 with the Factur-X extension for item attributes.";
                    }

                case "BR-FXEXT-06":
                    {
                        return de ? "Hat eine Position eine \u00fcbergeordnete Position (BT-X-304), muss auch die Art der Position (BT-X-8, z. B. DETAIL oder GROUP) angegeben sein." : "If a line has a parent line (BT-X-304), the line subtype (BT-X-8, e.g. DETAIL or GROUP) is required too.";
                    }

                case "BR-FXEXT-08":
                    {
                        return de ? "Rechenfehler bei Zwischensummen: Der Nettobetrag einer Gruppenposition (GROUP) muss der Summe der direkt untergeordneten Positionen entsprechen." : "Subtotal calculation error: the net amount of a group line (GROUP) must equal the sum of its direct sub-lines.";
                    }

                case "BR-FXEXT-11":
                    {
                        return de ? "Die \u00fcbergeordnete Position (BT-X-304) verweist auf eine Positionsnummer (BT-126), die es in der Rechnung nicht gibt." : "The parent line reference (BT-X-304) points to a line identifier (BT-126) that does not exist in the invoice.";
                    }

                case "BR-FXEXT-12":
                    {
                        return de ? "Hat eine Gruppenposition (GROUP) einen Nettobetrag, brauchen auch alle untergeordneten Gruppenpositionen einen Nettobetrag (BT-131)." : "If a group line (GROUP) has a net amount, all group lines below it need a net amount (BT-131) too.";
                    }
            }

            // A second switch for the attribute rules whose IDs embed BR-54. Each case returns, so
            // the switches act as one lookup.
            switch (id)
            {
                case "BR-FXEXT-BR-54-1":
                    {
                        return de ? "Jedes Artikelmerkmal (BG-32) braucht einen Namen (BT-160) oder einen Code (BT-X-11)." : "Each item attribute (BG-32) needs a name (BT-160) or a code (BT-X-11).";
                    }

                case "BR-FXEXT-BR-54-2":
                    {
                        return de ? "Jedes Artikelmerkmal (BG-32) braucht genau einen Wert: entweder BT-161 oder einen Wert mit Ma\u00dfeinheit (BT-X-12), nicht beides." : "Each item attribute (BG-32) needs exactly one value: either BT-161 or a value with unit (BT-X-12), not both.";
                    }
            }

            // Date-time format rule with format 205. Its ID has no curated or family handling
            // elsewhere.
            switch (id)
            {
                case "BR-FXEXT-CII-DT-097a":
                    {
                        {
                            return de ? "Datum mit Uhrzeit im falschen Format: bei format=\"205\" erwartet JJJJMMTTHHMMSS." : "Date and time in the wrong format: with format=\"205\" YYYYMMDDHHMMSS is expected.";
                        }
                    }
            }

            {
                // FXEXT-BR-<x> rules for normal lines mirror the default BR rule
                var mb = Regex.Match(id, "^BR-FXEXT-(BR-\\d+|CO-04)$");
                // Matches BR-FXEXT-BR-n and BR-FXEXT-CO-04, EXTENDED copies of base rules
                // restricted to normal lines.
                if (mb.Success)
                {
                    // Tries BR- plus the inner ID with any BR- removed, then the inner ID as is.
                    // BR-FXEXT-BR-16 finds BR-16, and BR-FXEXT-CO-04 finds BR-CO-04 on the first
                    // try; the second lookup covers an inner ID that is itself a key. The suffix
                    // names the line subtypes the rule covers.
                    if (Table().TryGetValue("BR-" + mb.Groups[1].Value.Replace("BR-", ""), out var en) || Table().TryGetValue(mb.Groups[1].Value, out en))
                        return de ? en[0] + " (gilt f\u00fcr normale Positionen, Art DETAIL oder ohne Angabe)" : en[1] + " (applies to normal lines, subtype DETAIL or not given)";
                    // Without a curated text, the family texts for the inner ID may still apply,
                    // e.g. the mandatory-field fallback. An empty family result falls through to
                    // the tests below.
                    var family = FamilyText(mb.Groups[1].Value, official, de);
                    if (Operators.CompareString(family, "", false) != 0)
                        return family;
                }

                // EXTENDED allows a rounding difference of 0.01 per amount
                var mco = Regex.Match(id, "^BR-FXEXT-CO-(\\d+)$");
                // BR-FXEXT-CO-n for BR-CO rules other than 04, which the pattern above already
                // took.
                if (mco.Success)
                {
                    // Only rules with a curated BR-CO text get the EXTENDED wording.
                    // BR-FXEXT-CO-99 would find no entry and continue to the category test.
                    var rule = "BR-CO-" + mco.Groups[1].Value;
                    if (Table().TryGetValue(rule, out var co))
                    {
                        // Rule 16 gets its own note about third-party amounts instead of the
                        // rounding note.
                        if (Operators.CompareString(id, "BR-FXEXT-CO-16", false) == 0)
                            return de ? co[0] + " Im Profil EXTENDED z\u00e4hlen auch Betr\u00e4ge f\u00fcr Dritte (BT-179) mit." : co[1] + " In EXTENDED amounts collected for third parties (BT-179) count too.";
                        return de ? co[0] + " Im Profil EXTENDED ist eine Rundungsdifferenz von 0,01 je Betrag erlaubt." : co[1] + " EXTENDED allows a rounding difference of 0.01 per amount.";
                    }
                }

                // EXTENDED-only VAT breakdown categories and rounding
                var mv = Regex.Match(id, "^BR-FXEXT-(S|Z|E|AE|AF|AG|IC|G|O)-?0?(\\d+)(b|ini|rev)?$");
                // EXTENDED VAT breakdown rules. The hyphen and a leading zero are optional, and b,
                // ini or rev may follow, so BR-FXEXT-S-08, BR-FXEXT-S08 and BR-FXEXT-S-08b all
                // match with category S and number 8.
                if (mv.Success)
                {
                    var cat = mv.Groups[1].Value;
                    // Maps the letter pairs to the category codes shown in the text: IC to K, AF
                    // to L, AG to M. Other letters are shown unchanged.
                    if (Operators.CompareString(cat, "IC", false) == 0)
                        cat = "K";
                    else if (Operators.CompareString(cat, "AF", false) == 0)
                        cat = "L";
                    else if (Operators.CompareString(cat, "AG", false) == 0)
                        cat = "M";
                    // Only numbers 1, 8 and 9 have wordings; any other number falls through to the
                    // empty return.
                    var n = Conversions.ToInteger(mv.Groups[2].Value);
                    if (n == 1)
                        return de ? "Es gibt Positionen oder Nachl\u00e4sse/Zuschl\u00e4ge mit Steuerkategorie " + cat + ", aber keine Umsatzsteueraufschl\u00fcsselung (BG-23) mit Kategorie " + cat + "." : "There are lines or allowances/charges with VAT category " + cat + ", but no VAT breakdown (BG-23) with category " + cat + ".";
                    if (n == 8)
                        return de ? "Rechenfehler in der Umsatzsteueraufschl\u00fcsselung (Kategorie " + cat + "): Die Bemessungsgrundlage (BT-116) passt nicht zur Summe der Positionen, Nachl\u00e4sse und Zuschl\u00e4ge dieser Kategorie (Toleranz 0,01 je Betrag)." : "Calculation error in the VAT breakdown (category " + cat + "): the taxable amount (BT-116) does not match the sum of lines, allowances and charges of this category (tolerance 0.01 per amount).";
                    if (n == 9)
                        return de ? "Rechenfehler in der Umsatzsteueraufschl\u00fcsselung (Kategorie " + cat + "): Steuerbetrag (BT-117) ist nicht Bemessungsgrundlage (BT-116) mal Steuersatz (BT-119) / 100 (Toleranz 0,01 je Betrag)." : "Calculation error in the VAT breakdown (category " + cat + "): the tax amount (BT-117) is not the taxable amount (BT-116) times the rate (BT-119) / 100 (tolerance 0.01 per amount).";
                }

                // Empty means no Factur-X text. Explain checks for this and then tries the curated
                // table and the family texts.
                return "";
            }
        }

        // SDK hint of the first field named in the official text that has
        // one; otherwise the hint of the field at the finding's location.
        public static string Sdk(string official, string contextPath)
        {
            // Only BT codes are searched here, not BG groups. The first code whose term carries a
            // non-empty hint wins, in text order.
            foreach (Match mt in Regex.Matches(official, "\\bBT-\\d+\\b"))
            {
                var t = BusinessTerms.Find(mt.Value);
                // A known term with an empty hint does not stop the search; the loop moves on to
                // the next code.
                if (t is object && Operators.CompareString(t.Sdk, "", false) != 0)
                    return t.Sdk;
            }

            // The location fallback runs whenever no BT code gave a hint, even if the text named
            // codes. This differs from Fields, which falls back only when no label was produced.
            if (Operators.CompareString(contextPath, "", false) != 0)
            {
                var t = BusinessTerms.FindByPath(contextPath);
                // The path match's hint is returned as is, so it may be empty; Explain appends
                // nothing in that case.
                if (t is object)
                    return t.Sdk;
            }

            return "";
        }

        // ------------------------------------------------------------------
        // UBL invoices and credit notes: readable texts based on UBL-CR-/UBL-
        // SR-/UBL-DT- rule numbers
        // ------------------------------------------------------------------

        // curated texts per UBL rule number, (de, en)
        private static Dictionary<string, string[]> UblTable()
        {
            {
                // Same lazy, locked build as Table, on its own monitor and cache field.
                var withBlock2 = UblTabLock;
                Monitor.Enter(withBlock2);
                try
                {
                    if (UblTab is object)
                        return UblTab;
                    // No comparer is passed; the default string comparer also matches keys exactly
                    // and case-sensitively.
                    var d = new Dictionary<string, string[]>();
                    C(d, "UBL-SR-51",
                        "Eine Anschrift darf in UBL nur eine dritte Adresszeile (cac:AddressLine) haben.",
                        "An address may only have one third address line (cac:AddressLine) in UBL.");
                    C(d, "UBL-SR-43",
                        "Ein Schema (schemeID) an der Belegreferenz ist nur f\u00fcr das abgerechnete Objekt erlaubt (DocumentTypeCode 130 oder 50).",
                        "A scheme identifier (schemeID) on the document reference is only allowed for the invoiced object (DocumentTypeCode 130 or 50).");
                    C(d, "UBL-SR-53",
                        "Bei PartyTaxScheme/TaxScheme/ID muss auch die Umsatzsteuer-ID (CompanyID) angegeben werden.",
                        "The VAT identifier (CompanyID) must be given together with PartyTaxScheme/TaxScheme/ID.");
                    C(d, "UBL-SR-44",
                        "Eine Rechnung darf nur einen Verwendungszweck (PaymentID, BT-83) haben; er darf aber in mehreren Zahlungsanweisungen stehen.",
                        "An invoice may only have one remittance information (PaymentID, BT-83); it may be used in several payment means.");
                    C(d, "UBL-SR-47",
                        "Mehrere Zahlungsart-Codes (BT-81) m\u00fcssen gleich sein.",
                        "Several payment means type codes (BT-81) must be equal.");
                    C(d, "UBL-SR-54",
                        "Eine Rechnung darf h\u00f6chstens eine Zahlungskarte (BG-18) enthalten.",
                        "An invoice may contain at most one payment card (BG-18).");
                    C(d, "UBL-SR-55",
                        "Eine Rechnung darf h\u00f6chstens ein Lastschriftmandat (BG-19) enthalten.",
                        "An invoice may contain at most one direct debit mandate (BG-19).");
                    C(d, "UBL-SR-56",
                        "Eine Rechnung darf h\u00f6chstens eine Ausschreibungs- oder Losreferenz (BT-17) enthalten.",
                        "An invoice may contain at most one tender or lot reference (BT-17).");
                    C(d, "UBL-SR-48",
                        "Jede Rechnungsposition braucht genau eine Steuerkategorie (ClassifiedTaxCategory).",
                        "Each invoice line needs exactly one VAT category (ClassifiedTaxCategory).");
                    C(d, "UBL-SR-07",
                        "Bei einer Referenz auf eine vorausgegangene Rechnung (BG-3) muss deren Nummer (BT-25) angegeben sein.",
                        "A preceding invoice reference (BG-3) needs the preceding invoice number (BT-25).");
                    C(d, "UBL-DT-01",
                        "Betr\u00e4ge d\u00fcrfen h\u00f6chstens zwei Nachkommastellen haben.",
                        "Amounts may have at most two decimal places.");
                    C(d, "UBL-DT-06",
                        "Eingebettete Dateien (BinaryObject) brauchen das Attribut mimeCode.",
                        "Embedded files (BinaryObject) need the mimeCode attribute.");
                    C(d, "UBL-DT-07",
                        "Eingebettete Dateien (BinaryObject) brauchen das Attribut filename.",
                        "Embedded files (BinaryObject) need the filename attribute.");
                    C(d, "UBL-CR-666",
                        "Eine Belegreferenz (AdditionalDocumentReference) darf nicht gleichzeitig ein abgerechnetes Objekt (BT-18) und einen Anhang enthalten.",
                        "An additional document reference must not refer to an invoiced object (BT-18) and contain an attachment at the same time.");
                    C(d, "UBL-CR-673",
                        "Eine Belegreferenz (AdditionalDocumentReference) darf nicht gleichzeitig ein abgerechnetes Objekt (BT-18) und eine Beschreibung enthalten.",
                        "An additional document reference must not refer to an invoiced object (BT-18) and contain a description at the same time.");
                    C(d, "UBL-CR-002",
                        "Die UBLVersionID sollte fehlen oder 2.1 sein.",
                        "The UBLVersionID should be missing or 2.1.");
                    C(d, "UBL-CR-665",
                        "Ein Schema (schemeID) an der Belegreferenz sollte nur beim abgerechneten Objekt stehen (DocumentTypeCode 130).",
                        "A scheme identifier (schemeID) on the additional document reference should only be used for the invoiced object (DocumentTypeCode 130).");
                    // Despite the UBL heading, Explain asks UblText before the curated table for
                    // any rule ID. The entries below therefore answer matching findings in every
                    // syntax.
                    C(d, "PEPPOL-EN16931-R043",
                        "Der ChargeIndicator eines Nachlasses oder Zuschlags muss true oder false sein.",
                        "The ChargeIndicator of an allowance or charge must be true or false.");
                    // BR-TMP-6 is only here; its text describes the dash-separated UBL date format
                    // rather than the CII one used in BR-TMP-7.
                    C(d, "BR-TMP-6",
                        "Datumsangaben in UBL m\u00fcssen im Format JJJJ-MM-TT \u00fcbermittelt werden.",
                        "Dates in UBL must be given in the format YYYY-MM-DD.");
                    // BR-DEX-10 to 14 are here, and BR-DEX-15 is in the curated table; FamilyText
                    // would read IDs starting with BR-DEX-0 as code-list rules.
                    C(d, "BR-DEX-10",
                        "XRechnung Extension: Bei einer Zahlung an Dritte (BG-DEX-09) muss die Art der Zahlung (BT-DEX-001) angegeben sein.",
                        "XRechnung extension: a third party payment (BG-DEX-09) needs the third party payment type (BT-DEX-001).");
                    C(d, "BR-DEX-11",
                        "XRechnung Extension: Bei einer Zahlung an Dritte (BG-DEX-09) muss der Betrag (BT-DEX-002) angegeben sein.",
                        "XRechnung extension: a third party payment (BG-DEX-09) needs the third party payment amount (BT-DEX-002).");
                    C(d, "BR-DEX-12",
                        "XRechnung Extension: Bei einer Zahlung an Dritte (BG-DEX-09) muss die Beschreibung (BT-DEX-003) angegeben sein.",
                        "XRechnung extension: a third party payment (BG-DEX-09) needs the third party payment description (BT-DEX-003).");
                    C(d, "BR-DEX-13",
                        "XRechnung Extension: Der Betrag der Zahlung an Dritte (BT-DEX-002) darf h\u00f6chstens zwei Nachkommastellen haben.",
                        "XRechnung extension: the third party payment amount (BT-DEX-002) may have at most two decimal places.");
                    C(d, "BR-DEX-14",
                        "XRechnung Extension: Die W\u00e4hrung des Betrags der Zahlung an Dritte (BT-DEX-002) muss der Rechnungsw\u00e4hrung (BT-5) entsprechen.",
                        "XRechnung extension: the currency of the third party payment amount (BT-DEX-002) must be the invoice currency (BT-5).");
                    // Published only when complete and still under the lock, as in Table.
                    UblTab = d;
                    return d;
                }
                finally { Monitor.Exit(withBlock2); }
            }
        }

        /// <summary>
        /// Returns a UBL text from the table or derives one from typical rule sentences. The empty
        /// string means no UBL text, and Explain then tries its later sources. id must not be null,
        /// since it is used as a dictionary key.
        /// </summary>
        public static string UblText(string id, string official, bool de)
        {
            // strip the leading "[context]" part and spaces
            var rest = Regex.Replace(official ?? "", "^\\[[^\\]]+\\]\\s*-?\\s*", "").Trim();
            // rest is the official text without a leading "[ID]-" part. "[UBL-CR-001]-A UBL
            // invoice should not include extensions" becomes "A UBL invoice should not include
            // extensions".
            string[] d;
            // Curated UBL texts win over the sentence patterns below.
            if (UblTable().TryGetValue(id, out d))
                return de ? d[0] : d[1];
            Match m;
            if (id.StartsWith("UBL-CR-"))
            {
                // Reads "A UBL invoice/credit note should/shall not include X". For the example
                // above, what is "extensions" and must is false, giving the sollte/should wording.
                // A final period is left out of X.
                m = Regex.Match(rest, "^A UBL (invoice|credit note) (should|shall) not include (an |the )?(.+?)\\.?$", RegexOptions.IgnoreCase);
                if (m.Success)
                {
                    var what = m.Groups[4].Value;
                    // shall means a hard rule (darf/must); should means a recommendation
                    // (sollte/should).
                    var must = Operators.CompareString(m.Groups[2].Value.ToLowerInvariant(), "shall", false) == 0;
                    return de ? "Diese Angabe geh\u00f6rt nicht zu EN 16931 und " + (must ? "darf" : "sollte") + " in einer UBL-Rechnung nicht vorkommen: " + what + "." : "Not part of EN 16931; a UBL invoice " + (must ? "must" : "should") + " not contain: " + what + ".";
                }
            }
            else if (id.StartsWith("UBL-SR-"))
            {
                // Reads "X shall occur maximum once/twice …". Any trailing words after the count
                // become a note in parentheses.
                m = Regex.Match(rest, "^(.+?) shall occur maximum (once|twice)(.*?)\\.?$", RegexOptions.IgnoreCase);
                if (m.Success)
                {
                    // Only twice and once can reach here, so the count is one of two words.
                    var twice = Operators.CompareString(m.Groups[2].Value.ToLowerInvariant(), "twice", false) == 0;
                    var note = m.Groups[3].Value.Trim();
                    return de ? "Das Element \"" + m.Groups[1].Value + "\"" + (Operators.CompareString(note, "", false) == 0 ? "" : " (" + note + ")") + " darf in UBL h\u00f6chstens " + (twice ? "zweimal" : "einmal") + " vorkommen." : "The element \"" + m.Groups[1].Value + "\"" + (Operators.CompareString(note, "", false) == 0 ? "" : " (" + note + ")") + " may occur at most " + (twice ? "twice" : "once") + " in UBL.";
                }
            }
            else if (id.StartsWith("UBL-DT-"))
            {
                // Reads "X attribute should not be present"; the word attribute is optional and
                // not part of the captured name.
                m = Regex.Match(rest, "^(.+?) (attribute )?should not be present\\.?$", RegexOptions.IgnoreCase);
                if (m.Success)
                    return de ? "Das Attribut \"" + m.Groups[1].Value + "\" geh\u00f6rt nicht zu EN 16931 und sollte in UBL nicht vorkommen." : "The attribute \"" + m.Groups[1].Value + "\" is not part of EN 16931 and should not be present in UBL.";
            }

            // No pattern fit, or the prefix is not one of the three UBL families.
            return "";
        }

        /// <summary>
        /// Readable texts for PDF container findings. value carries the found data, with two items
        /// separated by " / ". An unknown ID returns the official text unchanged.
        /// </summary>
        public static string PdfText(string id, string value, bool de, string official)
        {
            var v = value ?? "";
            // "EXTENDED / EN16931" splits into first EXTENDED and second EN16931. A value without
            // the separator gives first only, and null gives first as an empty string.
            var p = v.Trim().Split(new[] { " / " }, StringSplitOptions.None);
            var first = p[0];
            // second is empty when the value had no " / ".
            var second = p.Length > 1 ? p[1] : "";

            switch (id)
            {
                case "PDF-STRUCTURE":
                    {
                        return de ? "Die PDF-Struktur konnte nicht gelesen werden (z. B. besch\u00e4digt oder verschl\u00fcsselt); XMP-Metadaten und Anhang wurden nicht gepr\u00fcft." : "The PDF structure could not be read (e.g. damaged or encrypted); XMP metadata and attachment were not checked.";
                    }

                case "PDF-XMP-01":
                    {
                        return de ? "Die PDF hat keine lesbaren XMP-Metadaten. PDF/A-3 und ZUGFeRD / Factur-X verlangen XMP-Metadaten im PDF-Katalog (/Metadata)." : "The PDF has no readable XMP metadata. PDF/A-3 and ZUGFeRD / Factur-X require XMP metadata in the PDF catalog (/Metadata).";
                    }

                case "PDF-XMP-02":
                    {
                        return de ? "Die XMP-Metadaten m\u00fcssen die PDF als PDF/A-3 ausweisen (pdfaid:part = 3). Gefunden: \"" + first + "\"." : "The XMP metadata must declare the PDF as PDF/A-3 (pdfaid:part = 3). Found: \"" + first + "\".";
                    }

                case "PDF-XMP-03":
                    {
                        return de ? "In den XMP-Metadaten fehlen die ZUGFeRD- / Factur-X-Angaben (fx:DocumentType, fx:DocumentFileName, fx:Version, fx:ConformanceLevel)." : "The XMP metadata has no ZUGFeRD / Factur-X properties (fx:DocumentType, fx:DocumentFileName, fx:Version, fx:ConformanceLevel).";
                    }

                case "PDF-XMP-04":
                    {
                        return de ? "In den XMP-Metadaten fehlt die Angabe fx:" + first + " oder sie ist leer." : "The XMP property fx:" + first + " is missing or empty.";
                    }

                case "PDF-XMP-05":
                    {
                        return de ? "fx:DocumentType in den XMP-Metadaten muss INVOICE sein. Gefunden: \"" + first + "\"." : "fx:DocumentType in the XMP metadata must be INVOICE. Found: \"" + first + "\".";
                    }

                case "PDF-XMP-06":
                    {
                        // For a profile mismatch, first is the XMP conformance level and second
                        // the profile of the embedded invoice.
                        return de ? "Das Profil in den XMP-Metadaten (fx:ConformanceLevel \"" + first + "\") passt nicht zum Profil der eingebetteten Rechnung (" + second + "). Die PDF mit dem richtigen Profil neu erzeugen." : "The profile in the XMP metadata (fx:ConformanceLevel \"" + first + "\") does not match the profile of the embedded invoice (" + second + "). Create the PDF again with the correct profile.";
                    }

                case "PDF-XMP-07":
                    {
                        // An empty second means no embedded file with that name exists, so the
                        // wording differs from a name mismatch.
                        return Operators.CompareString(second, "", false) == 0 ? de ? "fx:DocumentFileName nennt \"" + first + "\", die PDF enth\u00e4lt aber keine eingebettete Rechnung mit diesem Namen." : "fx:DocumentFileName names \"" + first + "\", but the PDF has no embedded invoice with that name." : de ? "Der Dateiname in den XMP-Metadaten (fx:DocumentFileName \"" + first + "\") passt nicht zum Namen der eingebetteten Rechnung (\"" + second + "\")." : "The file name in the XMP metadata (fx:DocumentFileName \"" + first + "\") does not match the name of the embedded invoice (\"" + second + "\").";
                    }

                case "PDF-XMP-08":
                    {
                        return de ? "In den XMP-Metadaten fehlt die PDF/A-Erweiterungsschema-Beschreibung (pdfaExtension:schemas) f\u00fcr die ZUGFeRD- / Factur-X-Angaben." : "The XMP metadata has no PDF/A extension schema description (pdfaExtension:schemas) for the ZUGFeRD / Factur-X properties.";
                    }

                case "PDF-AF-01":
                    {
                        return de ? "Der Anhang mit der Rechnung braucht die Beziehung /AFRelationship /Data, /Source oder /Alternative (ZUGFeRD in Deutschland meist /Alternative). Gefunden: \"" + first + "\"." : "The attachment with the invoice needs /AFRelationship /Data, /Source or /Alternative (ZUGFeRD in Germany usually /Alternative). Found: \"" + first + "\".";
                    }

                case "PDF-AF-02":
                    {
                        return de ? "Der Anhang mit der Rechnung muss im /AF-Array des PDF-Katalogs stehen (verkn\u00fcpfte Datei nach PDF/A-3)." : "The attachment with the invoice must be listed in the /AF array of the PDF catalog (associated file, PDF/A-3).";
                    }

                case "PDF-AF-03":
                    {
                        return de ? "Der Anhang mit der Rechnung muss den MIME-Typ text/xml haben (/Subtype /text#2Fxml). Gefunden: \"" + first + "\"." : "The attachment with the invoice must have the MIME type text/xml (/Subtype /text#2Fxml). Found: \"" + first + "\".";
                    }

                case "PDF-AF-04":
                    {
                        return de ? "Die eingebettete Rechnung muss factur-x.xml (Factur-X / ZUGFeRD ab 2.1), zugferd-invoice.xml (ZUGFeRD 2.0) oder xrechnung.xml (XRechnung) hei\u00dfen. Gefunden: \"" + first + "\"." : "The embedded invoice must be named factur-x.xml (Factur-X / ZUGFeRD 2.1 and later), zugferd-invoice.xml (ZUGFeRD 2.0) or xrechnung.xml (XRechnung). Found: \"" + first + "\".";
                    }

                default:
                    {
                        // Unknown PDF IDs show the official text, so a new check still gets a
                        // message.
                        return official;
                    }
            }
        }

        // texts for the rules that reject outdated ZUGFeRD and XRechnung versions
        public static string InvalidVersionText(string ruleId, string found, bool de)
        {
            // The ZUGFeRD 1.0 rule has a fixed wording. Every other ID reaching this method gets
            // the XRechnung version text built below.
            if (Operators.CompareString(ruleId, "INVALID-ZUGFERD-1", false) == 0)
                return de ? "Ung\u00fcltig: ZUGFeRD 1.0 erf\u00fcllt nicht EN 16931 und ist keine E-Rechnung im Sinne von \u00a7 14 UStG. Erstellen Sie die Rechnung als ZUGFeRD 2.x (z. B. Profil EN 16931) oder als XRechnung 3.0." : "Invalid: ZUGFeRD 1.0 does not conform to EN 16931 and is not an e-invoice under section 14 UStG (Germany). Create the invoice as ZUGFeRD 2.x (e.g. profile EN 16931) or as XRechnung 3.0.";

            // report the old version (BT-24), without the leading UBL part
            var xr = found.Trim();
            // A UBL value begins with "UBL", the document kind and the identifier. Only the
            // identifier is reported.
            if (xr.StartsWith("UBL "))
            {
                // The search starts at index 4 to skip the space after UBL. "UBL Invoice urn:x"
                // has its second space at 11, leaving "urn:x". With no second space, the version
                // shows as empty quotes.
                var sp = xr.IndexOf(' ', 4);
                xr = sp >= 0 ? xr.Substring(sp + 1).Trim() : "";
            }
            // Quotes make an empty or space-containing identifier visible in the report.
            var version = "\"" + xr + "\"";
            return de ? "Ung\u00fcltig: XRechnung-Versionen vor 3.0 sind seit 1. Februar 2024 nicht mehr zul\u00e4ssig (Spezifikationskennung BT-24 " + version + "). Erstellen Sie die Rechnung als XRechnung 3.0." : "Invalid: XRechnung versions before 3.0 are no longer permitted since 1 February 2024 (specification identifier BT-24 " + version + "). Create the invoice as XRechnung 3.0.";
        }

        /// <summary>
        /// Explains why a file was not checked, based on the found specification identifier or root
        /// element, and always ends with the list of checked formats. found must not be null;
        /// Explain passes an empty string for a missing value.
        /// </summary>
        public static string NoScenarioText(string found, bool de)
        {
            var fv = found.Trim();
            // Lower-case copy for the version marker tests.
            var la = fv.ToLowerInvariant() + "";
            var fq = "\"" + fv + "\"";
            string desc;
            // The branches run in order: no identifier, UBL kind plus identifier, ZUGFeRD 1.0, a
            // root element (found starts with <), older XRechnung markers, anything else.
            if (Operators.CompareString(fv, "", false) == 0)
            {
                desc = de ? "Die Datei enth\u00e4lt keine Spezifikationskennung (BT-24)." : "The file has no specification identifier (BT-24).";
            }
            else if (fv.StartsWith("UBL "))
            {
                // Same split as in InvalidVersionText. kindPart keeps "UBL Invoice" or "UBL
                // CreditNote" for the sentence, and id is the identifier after it.
                var sp = fv.IndexOf(' ', 4);
                var kindPart = sp >= 0 ? fv.Substring(0, sp) : fv;
                var id = sp >= 0 ? fv.Substring(sp + 1).Trim() : "";
                var fq2 = "\"" + id + "\"";
                // "UBL Invoice" with nothing after it means the UBL file lacks
                // cbc:CustomizationID.
                if (Operators.CompareString(id, "", false) == 0)
                {
                    desc = de ? "Die " + kindPart + "-Datei hat keine Spezifikationskennung (BT-24, cbc:CustomizationID)." : "The " + kindPart + " file has no specification identifier (BT-24, cbc:CustomizationID).";
                }
                else if (id.ToLowerInvariant().Contains("peppol.eu:2017:poacc:billing"))
                {
                    // The Peppol billing marker is found case-insensitively anywhere in the
                    // identifier.
                    desc = de ? "Die Datei ist eine Peppol-BIS-Billing-3.0-Rechnung (" + fq2 + "); die Peppol-Regeln werden noch nicht gepr\u00fcft." : "The file is a Peppol BIS Billing 3.0 invoice (" + fq2 + "); the Peppol rules are not checked yet.";
                }
                else
                {
                    desc = de ? "F\u00fcr die " + kindPart + "-Datei mit der Spezifikationskennung (BT-24) " + fq2 + " gibt es keine Pr\u00fcfregeln." : "There are no validation rules for the " + kindPart + " file with the specification identifier (BT-24) " + fq2 + ".";
                }
            }
            else if (Operators.CompareString(fv, "ZUGFeRD 1.0", false) == 0)
            {
                desc = de ? "Die Datei ist eine ZUGFeRD-1.0-Rechnung; ZUGFeRD 1.0 wird nicht gepr\u00fcft und von vielen Empf\u00e4ngern nicht mehr angenommen." : "The file is a ZUGFeRD 1.0 invoice; ZUGFeRD 1.0 is not checked and no longer accepted by many receivers.";
            }
            else if (fv.StartsWith("<"))
            {
                // A value starting with < is treated as the root element name of a non-CII file
                // and shown as found.
                desc = de ? "Die Datei ist keine CII-Rechnung (Wurzelelement " + fv + ")." : "The file is not a CII invoice (root element " + fv + ").";
            }
            else if (la.Contains("xrechnung_1") || la.Contains("xrechnung_2") || la.Contains("xoev-de:kosit"))
            {
                // Any of the three markers counts as an older XRechnung version, even inside a
                // longer identifier.
                desc = de ? "Spezifikationskennung (BT-24) " + fq + ": eine \u00e4ltere XRechnung-Version. G\u00fcltig ist seit 1. Februar 2024 nur XRechnung 3.0." : "Specification identifier (BT-24) " + fq + ": an older XRechnung version. Since 1 February 2024 only XRechnung 3.0 is valid.";
            }
            else
            {
                desc = de ? "F\u00fcr die Spezifikationskennung (BT-24) " + fq + " gibt es keine Pr\u00fcfregeln." : "There are no validation rules for the specification identifier (BT-24) " + fq + ".";
            }

            // The explanation sentence is followed by the same list of checked formats for every
            // branch.
            return de ? "Nicht gepr\u00fcft: " + desc + " Gepr\u00fcft werden ZUGFeRD / Factur-X (MINIMUM, BASIC WL, BASIC, EN 16931, EXTENDED), XRechnung 3.0 in CII und UBL sowie UBL-Rechnungen und -Gutschriften nach EN 16931." : "Not checked: " + desc + " Checked are ZUGFeRD / Factur-X (MINIMUM, BASIC WL, BASIC, EN 16931, EXTENDED), XRechnung 3.0 in CII and UBL, and UBL invoices and credit notes according to EN 16931.";
        }

        /// <summary>
        /// Main entry point: returns the explanation for one finding, first picking the base text
        /// and then, for ordinary rules, appending fields, the found value and the SDK hint. The
        /// helpers take de, so each call passes !en.
        /// </summary>
        public static string Explain(ValidationMessage m, string lang)
        {
            // English only when lang starts with en in any case, e.g. en-GB or EN. Null or any
            // other value gives German.
            var en = lang is object && lang.ToLowerInvariant().StartsWith("en");
            // A null rule text is treated as empty, so the regex helpers below never receive null.
            var official = m.Text ?? "";
            var expl = "";
            // Schema findings from the profile schemas carry a source like xsd:extended. The
            // profile label comes from that source and may be empty if its ending names no known
            // profile.
            if (Operators.CompareString(m.RuleId, "XSD", false) == 0 && m.Source is object && m.Source.StartsWith("xsd:", StringComparison.Ordinal))
            {
                var p = ProfileLabel(m.Source);
                expl = (en ? "The XML structure does not match the XML schema of profile " + p + " (Factur-X 1.09.2 / ZUGFeRD 2.5.2): " : "Die XML-Struktur entspricht nicht dem XML-Schema des Profils " + p + " (Factur-X 1.09.2 / ZUGFeRD 2.5.2): ") + official;
            }
            else if (Operators.CompareString(m.RuleId, "XSD", false) == 0 && Operators.CompareString(m.Source, "xsd-ubl", false) == 0)
            {
                // Findings from the xsd-ubl source get the UBL schema wording; every other XSD
                // finding is reported against CII.
                expl = (en ? "The XML structure does not match the UBL 2.1 schema: " : "Die XML-Struktur entspricht nicht dem UBL-2.1-Schema: ") + official;
            }
            else if (Operators.CompareString(m.RuleId, "XSD", false) == 0)
            {
                expl = (en ? "The XML structure does not match the CII schema: " : "Die XML-Struktur entspricht nicht dem CII-Schema: ") + official;
            }
            else if (Operators.CompareString(m.RuleId, "XML", false) == 0)
            {
                // XML, PROCESSING-ERROR and NO-SCENARIO findings bypass all tables and get fixed
                // prefixes or the scenario text.
                expl = (en ? "The file is not valid XML: " : "Die Datei ist kein g\u00fcltiges XML: ") + official;
            }
            else if (Operators.CompareString(m.RuleId, "PROCESSING-ERROR", false) == 0)
            {
                expl = (en ? "The rules could not be checked completely because a field occurs several times or with unexpected content. The invoice is therefore not accepted. Details: " : "Die Regeln konnten nicht vollst\u00e4ndig gepr\u00fcft werden, weil ein Feld mehrfach oder mit unerwartetem Inhalt vorkommt. Die Rechnung gilt deshalb als nicht angenommen. Details: ") + official;
            }
            else if (Operators.CompareString(m.RuleId, "NO-SCENARIO", false) == 0)
            {
                // The found identifier comes from Value, and an empty string stands for none.
                var fv = m.Value ?? "";
                expl = NoScenarioText(fv, !en);
            }
            else if (Operators.CompareString(UblText(m.RuleId, official, !en), "", false) != 0)
            {
                // UblText is evaluated twice, in the test and here. It returns the same string
                // both times, since its tables do not change once built.
                expl = UblText(m.RuleId, official, !en);
            }
            else if (m.RuleId.StartsWith("PDF-"))
            {
                // PDF findings not answered by the UBL table go to PdfText, which uses Value for
                // the found data.
                expl = PdfText(m.RuleId, m.Value, !en, official);
            }
            else if (InvoiceValidation.IsInvalidVersion(m.RuleId))
            {
                // Outdated-version findings, as recognised by IsInvalidVersion, take their found
                // version from Value.
                var ru = m.RuleId;
                var fv = m.Value ?? "";
                expl = InvalidVersionText(ru, fv, !en);
            }
            else
            {
                // Factur-X texts come first among ordinary rules, but only when FxText has
                // something to say. An empty result, e.g. for FX-RULE, lets the curated table and
                // family texts answer.
                if ((m.RuleId.StartsWith("FX-", StringComparison.Ordinal) || m.RuleId.StartsWith("BR-FX", StringComparison.Ordinal)) && Operators.CompareString(FxText(m.RuleId, official, !en, ProfileLabel(m.Source)), "", false) != 0)
                {
                    expl = FxText(m.RuleId, official, !en, ProfileLabel(m.Source));
                }
                else if (Table().TryGetValue(m.RuleId, out var en2))
                {
                    // Curated text in the requested language: index 1 is English, index 0 German.
                    expl = en ? en2[1] : en2[0];
                }
                else
                {
                    // The family text, or as a last resort the official text without its "[ID]-"
                    // prefix, so every finding gets some explanation.
                    expl = FamilyText(m.RuleId, official, !en);
                    if (Operators.CompareString(expl, "", false) == 0)
                        expl = Regex.Replace(official, "^\\[[^\\]]+\\]\\s*-?\\s*", "");
                }
            }

            // The appended parts below go onto whichever base text was chosen.
            var sb = new StringBuilder(expl);
            var rid = m.RuleId;
            // The extras are skipped for schema, XML, scenario, processing, version and PDF
            // findings, whose texts already carry their details or refer to no invoice field.
            if (Operators.CompareString(rid, "XSD", false) != 0 && Operators.CompareString(rid, "XML", false) != 0 && Operators.CompareString(rid, "NO-SCENARIO", false) != 0 && Operators.CompareString(rid, "PROCESSING-ERROR", false) != 0 && !InvoiceValidation.IsInvalidVersion(rid) && !m.RuleId.StartsWith("PDF-", StringComparison.Ordinal))
            {
                // A missing context path is passed as empty, so Fields uses only the codes in the
                // rule text.
                var fieldsOf = Fields(official, m.ContextPath is object ? m.ContextPath : "", !en);
                if (Operators.CompareString(fieldsOf, "", false) != 0)
                    sb.Append(en ? " Fields: " : " Betrifft: ").Append(fieldsOf).Append(".");
                // Values that are null or only whitespace add no Found part.
                if (m.Value is object && Operators.CompareString(m.Value.Trim(), "", false) != 0)
                {
                    // Line breaks and runs of whitespace in the value collapse to single spaces
                    // before the length check.
                    var found = Regex.Replace(m.Value, "\\s+", " ").Trim();
                    // Caps the shown value at 80 characters: a 100-character value keeps 77 and
                    // gains "...", making 80 in total; a value of exactly 80 stays whole.
                    if (found.Length > 80)
                        found = found.Substring(0, 77) + "...";
                    sb.Append(en ? " Found: \"" : " Gefunden: \"").Append(found).Append("\".");
                }

                // The SDK hint uses the same empty-path substitution as the fields lookup.
                var bmSdk = m.ContextPath is object ? m.ContextPath : "";
                {
                    // The hint is appended only when Sdk finds a non-empty one.
                    var spb = Sdk(official, bmSdk);
                    if (Operators.CompareString(spb, "", false) != 0)
                        sb.Append(en ? " SDK: " : " Im SDK: ").Append(spb).Append(".");
                }
            }

            // German and English outputs have the same structure: base text, then the optional
            // Fields, Found and SDK sentences in that order.
            return sb.ToString();
        }
    }
}
