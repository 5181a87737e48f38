/*
 * Registers German-specific (BR-DE and BR-TMP) validation rules for UBL Invoice and CreditNote
 * documents into the rule collection P3. Each rule is created from an XPath-style context string
 * and a delegate. It then receives named let values and checks, each check carrying a rule id, a
 * severity of fatal, warning or information, a German message and a test delegate. Control passes
 * through the single local variable rule, so every AddLet and AddCheck attaches to whichever rule
 * was added most recently. Most contexts join the Invoice path and the CreditNote path with a
 * union, so one rule covers both document kinds.
 */
namespace AlviNia.Validation.Rules {
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using Microsoft.VisualBasic;
    
    
    internal partial class XRechnung_UBL : CompiledRuleSet {
        
        /// <summary>
        /// Builds the rules in a fixed sequence and only adds to P3, reading nothing back. Because
        /// rule is reassigned at each AddRule, moving an AddCheck above or below an AddRule call
        /// silently moves that check to a different context.
        /// </summary>
        private void Pattern3_Part1() {
            // The document-level rule. An XML document has exactly one root element, so this union
            // matches once per document, whether the root is an Invoice in the ubl prefix or a
            // CreditNote in the cn prefix.
            CompiledRule rule = this.P3.AddRule("/ubl:Invoice | /cn:CreditNote", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aily))));
            // The seven AddLet calls attach named values to the document-level rule before any of
            // its checks are added. BT-95 gets two separate entries, one per root kind, each with
            // its own delegate.
            rule.AddLet("supportedVATCodes", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.ailz))));
            rule.AddLet("BT-31orBT-32Path", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aima))));
            rule.AddLet("BT-95-UBL-Inv", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aimc))));
            rule.AddLet("BT-95-UBL-CN", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aime))));
            rule.AddLet("BT-102", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aimg))));
            rule.AddLet("BT-151", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aimi))));
            rule.AddLet("supportedInvAndCNTypeCodes", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aimj))));
            // The checks of the document-level rule start here. The first argument is false in
            // every call in this method, and the severity string is fatal, warning or information.
            rule.AddCheck(false, "BR-DE-1", "fatal", "[BR-DE-1] Eine Rechnung (INVOICE) muss Angaben zu \"PAYMENT INSTRUCTIONS\" (BG-16) enthalten.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aimk))));
            rule.AddCheck(false, "BR-DE-15", "fatal", "[BR-DE-15] Das Element \"Buyer reference\" (BT-10) muss übermittelt werden.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aiml))));
            rule.AddCheck(false, "BR-DE-16", "fatal", "[BR-DE-16] Wenn in einer Rechnung die Steuercodes S, Z, E, AE, K, G, L oder M verwendet werden, muss mindestens eines der Elemente \"Seller VAT identifier\" (BT-31), \"Seller tax registration identifier\" (BT-32) oder \"SELLER TAX REPRESENTATIVE PARTY\" (BG-11) übermittelt werden.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aimn))));
            rule.AddCheck(false, "BR-DE-17", "warning", "[BR-DE-17] Mit dem Element \"Invoice type code\" (BT-3) sollen ausschließlich folgende Codes aus der Codeliste UNTDID 1001 übermittelt werden: 326 (Partial invoice), 380 (Commercial invoice), 384 (Corrected invoice), 389 (Self-billed invoice) und 381 (Credit note),875 (Partial construction invoice), 876 (Partial final construction invoice), 877 (Final construction invoice).", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aimo))));
            // The BR-DE-18 message holds two slots, 0 and 1, each wrapped in the U+0001 control
            // character. This is the only check in the method that passes further delegates after
            // its test delegate: two of them, aimx and aimy. Per the message, a valid entry reads
            // #SKONTO#TAGE=14#PROZENT=2.00# followed by a line break, with an optional fourth
            // segment BASISBETRAG=n.
            rule.AddCheck(false, "BR-DE-18", "fatal", "[BR-DE-18] Skonto Zeilen in \u00010\u0001 müssen diesem regulärem Ausdruck entsprechen: \u00011\u0001. Die Informationen zur Gewährung von Skonto müssen wie folgt im Element \"Payment terms\" (BT-20) übermittelt werden: Anzugeben ist im ersten Segment \"SKONTO\", im zweiten \"TAGE=n\", im dritten \"PROZENT=n\". Prozentzahlen sind ohne Vorzeichen sowie mit Punkt getrennt von zwei Nachkommastellen anzugeben. Liegt dem zu berechnenden Betrag nicht BT-115, \"fälliger Betrag\" zugrunde, sondern nur ein Teil des fälligen Betrags der Rechnung, ist der Grundwert zur Berechnung von Skonto als viertes Segment \"BASISBETRAG=n\" gemäß dem semantischen Datentypen Amount anzugeben. Jeder Eintrag beginnt mit einer #, die Segmente sind mit einer # getrennt und eine Zeile schließt mit einer # ab. Am Ende einer vollständigen Skontoangabe muss ein XML-konformer Zeilenumbruch folgen. Alle Angaben zur Gewährung von Skonto müssen in Großbuchstaben gemacht werden. Zusätzliches Whitespace (Leerzeichen, Tabulatoren oder Zeilenumbrüche) ist nicht zulässig. Andere Zeichen oder Texte als in den oberen Vorgaben genannt sind nicht zulässig.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aimp))), new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aimx), new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aimy));
            rule.AddCheck(false, "BR-DE-21", "warning", "[BR-DE-21] Das Element \"Specification identifier\" (BT-24) soll syntaktisch der Kennung des Standards XRechnung entsprechen.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aimz))));
            // BR-DE-22 sits on the document-level rule rather than on each attachment. Uniqueness
            // of the filename attribute can only be judged by seeing all
            // EmbeddedDocumentBinaryObject elements together.
            rule.AddCheck(false, "BR-DE-22", "fatal", "[BR-DE-22] Das \"filename\"-Attribut aller \"EmbeddedDocumentBinaryObject\"-Elemente muss eindeutig sein", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aina))));
            rule.AddCheck(false, "BR-DE-26", "warning", "[BR-DE-26] Wenn im Element \"Invoice type code\" (BT-3) der Code 384 (Corrected invoice) übergeben wird, soll PRECEDING INVOICE REFERENCE BG-3 mind. einmal vorhanden sein.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.ainc))));
            rule.AddCheck(false, "BR-DE-30", "fatal", "[BR-DE-30] Wenn \"DIRECT DEBIT\" BG-19 vorhanden ist, dann muss \"Bank assigned creditor identifier\" BT-90 übermittelt werden.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aind))));
            rule.AddCheck(false, "BR-DE-31", "fatal", "[BR-DE-31] Wenn \"DIRECT DEBIT\" BG-19 vorhanden ist, dann muss \"Debited account identifier\" BT-91 übermittelt werden.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aing))));
            // BR-DE-TMP-32 is the only check in this method with severity information. Its message
            // accepts any one of three alternatives: BT-72, BG-14, or BG-26 on every line.
            rule.AddCheck(false, "BR-DE-TMP-32", "information", "[BR-DE-TMP-32] Eine Rechnung sollte zur Angabe des Liefer-/Leistungsdatums entweder BT-72 \"Actual delivery date\", BG-14 \"Invoicing period\" oder in jeder Rechnungsposition BG-26 \"Invoice line period\" enthalten.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.ainh))));
            // Reassigning rule here ends the document-level rule. The context reaches
            // ExternalReference under AdditionalDocumentReference and Attachment, so BR-TMP-2 runs
            // once per external reference and not at all when a document has none.
            rule = this.P3.AddRule("/ubl:Invoice/cac:AdditionalDocumentReference/cac:Attachment/cac:ExternalReference | /cn:CreditNote/cac:AdditionalDocumentReference/cac:Attachment/cac:ExternalReference", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.ainj))));
            rule.AddCheck(false, "BR-TMP-2", "fatal", "[BR-TMP-2] BT-124 \"External document location\" muss eine absolute URL mit gültigem Schema enthalten.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aink))));
            // Unlike the other contexts, this one has no leading slash, so it matches these date
            // elements by name wherever they appear, not only at header level. A node named twice
            // in a union is still matched only once.
            rule = this.P3.AddRule("cbc:IssueDate | cbc:DueDate | cbc:StartDate | cbc:EndDate | cbc:ActualDeliveryDate |        cbc:IssueDate | cbc:TaxPointDate | cbc:PaymentDueDate", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.ainl))));
            rule.AddCheck(false, "BR-TMP-6", "warning", "[BR-TMP-6] Datumsangaben in UBL müssen im Format JJJJ-MM-TT (YYYY-MM-DD) übermittelt werden.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.ainm))));
            // BR-DE-2 checks for BG-6 from the supplier party itself. The BT-41 to BT-43 checks
            // below only run when cac:Contact exists, so a missing contact group is reported
            // through BR-DE-2 alone.
            rule = this.P3.AddRule("/ubl:Invoice/cac:AccountingSupplierParty | /cn:CreditNote/cac:AccountingSupplierParty", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.ainn))));
            rule.AddCheck(false, "BR-DE-2", "fatal", "[BR-DE-2] Die Gruppe \"SELLER CONTACT\" (BG-6) muss übermittelt werden.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aino))));
            // Seller city and post code are checked once per seller PostalAddress found. If that
            // element is absent, neither check runs here.
            rule = this.P3.AddRule("/ubl:Invoice/cac:AccountingSupplierParty/cac:Party/cac:PostalAddress | /cn:CreditNote/cac:AccountingSupplierParty/cac:Party/cac:PostalAddress", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.ainp))));
            rule.AddCheck(false, "BR-DE-3", "fatal", "[BR-DE-3] Das Element \"Seller city\" (BT-37) muss übermittelt werden.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.ainq))));
            rule.AddCheck(false, "BR-DE-4", "fatal", "[BR-DE-4] Das Element \"Seller post code\" (BT-38) muss übermittelt werden.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.ains))));
            // This contact context carries fatal presence checks for BT-41, BT-42 and BT-43 first,
            // followed by two warning-level format checks on BT-42 and BT-43.
            rule = this.P3.AddRule("/ubl:Invoice/cac:AccountingSupplierParty/cac:Party/cac:Contact | /cn:CreditNote/cac:AccountingSupplierParty/cac:Party/cac:Contact", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.ainu))));
            rule.AddCheck(false, "BR-DE-5", "fatal", "[BR-DE-5] Das Element \"Seller contact point\" (BT-41) muss übermittelt werden.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.ainv))));
            rule.AddCheck(false, "BR-DE-6", "fatal", "[BR-DE-6] Das Element \"Seller contact telephone number\" (BT-42) muss übermittelt werden.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.ainx))));
            rule.AddCheck(false, "BR-DE-7", "fatal", "[BR-DE-7] Das Element \"Seller contact email address\" (BT-43) muss übermittelt werden.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.ainz))));
            // By its message, a number such as 030 1234 would satisfy BR-DE-27 with seven digits,
            // while one with only two digits would not.
            rule.AddCheck(false, "BR-DE-27", "warning", "[BR-DE-27] In BT-42 sollen mindestens drei Ziffern enthalten sein.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aiob))));
            rule.AddCheck(false, "BR-DE-28", "warning", "[BR-DE-28] In BT-43 soll genau ein @-Zeichen enthalten sein, welches nicht von einem Leerzeichen, einem Punkt, aber mindestens zwei Zeichen auf beiden Seiten flankiert werden soll. Ein Punkt sollte nicht am Anfang oder am Ende stehen.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aioc))));
            // The buyer address gets the same city and post code pair as the seller, here for
            // BT-52 and BT-53.
            rule = this.P3.AddRule("/ubl:Invoice/cac:AccountingCustomerParty/cac:Party/cac:PostalAddress | /cn:CreditNote/cac:AccountingCustomerParty/cac:Party/cac:PostalAddress", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aiod))));
            rule.AddCheck(false, "BR-DE-8", "fatal", "[BR-DE-8] Das Element \"Buyer city\" (BT-52) muss übermittelt werden.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aioe))));
            rule.AddCheck(false, "BR-DE-9", "fatal", "[BR-DE-9] Das Element \"Buyer post code\" (BT-53) muss übermittelt werden.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aiog))));
            // The condition in the BR-DE-10 and BR-DE-11 messages, that the group BG-15 is
            // present, is carried by this context path. The checks run only when a delivery
            // location address exists.
            rule = this.P3.AddRule("/ubl:Invoice/cac:Delivery/cac:DeliveryLocation/cac:Address | /cn:CreditNote/cac:Delivery/cac:DeliveryLocation/cac:Address", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aioi))));
            rule.AddCheck(false, "BR-DE-10", "fatal", "[BR-DE-10] Das Element \"Deliver to city\" (BT-77) muss übermittelt werden, wenn die Gruppe \"DELIVER TO ADDRESS\" (BG-15) übermittelt wird.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aioj))));
            rule.AddCheck(false, "BR-DE-11", "fatal", "[BR-DE-11] Das Element \"Deliver to post code\" (BT-78) muss übermittelt werden, wenn die Gruppe \"DELIVER TO ADDRESS\" (BG-15) übermittelt wird.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aiol))));
            // normalize-space trims the code, and comparing it to the sequence ('30','58') is true
            // if it equals either item. For example, a code written as " 58 " matches, while 31
            // does not. A document can hold several PaymentMeans, and each matching one is checked
            // separately.
            rule = this.P3.AddRule("/ubl:Invoice/cac:PaymentMeans[normalize-space(cbc:PaymentMeansCode) = (\'30\',\'58\')] | /cn:CreditNote/cac:PaymentMeans[normalize-space(cbc:PaymentMeansCode) = (\'30\',\'58\')]", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aion))));
            rule.AddCheck(false, "BR-DE-19", "warning", "[BR-DE-19] \"Payment account identifier\" (BT-84) soll eine korrekte IBAN enthalten, wenn in \"Payment means type code\" (BT-81) mit dem Code 58 SEPA als Zahlungsmittel gefordert wird.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aioq))));
            // BR-DE-23 is split into two fatal checks on the same context. Part a requires BG-17
            // to be present, and part b requires BG-18 and BG-19 to be absent, so each condition
            // is reported on its own.
            rule.AddCheck(false, "BR-DE-23-a", "fatal", "[BR-DE-23-a] Wenn BT-81 \"Payment means type code\" einen Schlüssel für Überweisungen enthält (30, 58), muss BG-17 \"CREDIT TRANSFER\" übermittelt werden.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aior))));
            rule.AddCheck(false, "BR-DE-23-b", "fatal", "[BR-DE-23-b] Wenn BT-81 \"Payment means type code\" einen Schlüssel für Überweisungen enthält (30, 58), dürfen BG-18 und BG-19 nicht übermittelt werden.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aios))));
            // The card-payment context uses the codes 48, 54 and 55. A code such as 59 matches
            // neither this rule nor the transfer rule above, so none of the BR-DE-23 or BR-DE-24
            // checks apply to that PaymentMeans.
            rule = this.P3.AddRule("/ubl:Invoice/cac:PaymentMeans[normalize-space(cbc:PaymentMeansCode) = (\'48\',\'54\',\'55\')] |/cn:CreditNote/cac:PaymentMeans[normalize-space(cbc:PaymentMeansCode) = (\'48\',\'54\',\'55\')]", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aiot))));
            // Per its message, BR-DE-24-a asks for exactly one BG-18, not merely at least one.
            // BR-DE-24-b then forbids BG-17 and BG-19, mirroring the split used for transfers.
            rule.AddCheck(false, "BR-DE-24-a", "fatal", "[BR-DE-24-a] Wenn BT-81 \"Payment means type code\" einen Schlüssel für Kartenzahlungen enthält (48, 54, 55), muss genau BG-18 \"PAYMENT CARD INFORMATION\" übermittelt werden.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aiow))));
            rule.AddCheck(false, "BR-DE-24-b", "fatal", "[BR-DE-24-b] Wenn BT-81 \"Payment means type code\" einen Schlüssel für Kartenzahlungen enthält (48, 54, 55), dürfen BG-17 und BG-19 nicht übermittelt werden.", ((XFunc)(new XFunc(global::AlviNia.Validation.Rules.XRechnung_UBL.fv.ahvf.aiox))));
        }
    }
}
