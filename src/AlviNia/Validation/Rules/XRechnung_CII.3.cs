using AlviNia.Validation.fn;
using AlviNia.Validation.rt;
using AlviNia.Validation.schxslt;

namespace AlviNia.Validation.Rules
{
    internal partial class XRechnung_CII : CompiledRuleSet
    {
        void Pattern4_Part2()
        {
            CompiledPattern pattern = P4;
            // normalize-space trims and collapses whitespace around the code, so " 48 " still
            // selects this rule. The card codes 48, 54 and 55 go here and direct debit 59 goes to
            // the next rule, so a payment means element is checked by at most one of the two.
            CompiledRule d160e5 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans[normalize-space(ram:TypeCode) = ('48','54','55')]",
                   fm.egp ?? (fm.egp = (d, c) =>
                   z.eqv(fm, c, d)
                   ));
            d160e5.AddCheck(false,
                   "BR-DE-24-a",
                   "fatal",
                   "[BR-DE-24-a] Wenn BT-81 \"Payment means type code\" einen Schlüssel für Kartenzahlungen enthält (48, 54, 55), muss genau BG-18 \"PAYMENT CARD INFORMATION\" übermittelt werden.",
                   fm.egq ?? (fm.egq = (d, c) =>
                   z.eqx(fm, c, d)
                   ));
            d160e5.AddCheck(false,
                   "BR-DE-24-b",
                   "fatal",
                   "[BR-DE-24-b] Wenn BT-81 \"Payment means type code\" einen Schlüssel für Kartenzahlungen enthält (48, 54, 55), dürfen BG-17 und BG-19 nicht übermittelt werden.",
                   fm.egr ?? (fm.egr = (d, c) =>
                   z.eqy(fm, c, d)
                   ));

            CompiledPattern pattern2 = P4;
            // Each block pulls P4 into a fresh local, but every block adds to the same pattern.
            // Rules are kept in the order they are added here.
            CompiledRule d167e5 = pattern2.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans[normalize-space(ram:TypeCode) = '59']",
                   fm.egt ?? (fm.egt = (d, c) =>
                   z.eqz(fm, c, d)
                   ));
            // This one is a warning, not fatal. An invalid IBAN is reported but does not reject
            // the invoice on its own.
            d167e5.AddCheck(false,
                   "BR-DE-20",
                   "warning",
                   "[BR-DE-20] \"Debited account identifier\" (BT-91) soll eine korrekte IBAN enthalten, wenn in \"Payment means type code\" (BT-81) mit dem Code 59 SEPA als Zahlungsmittel gefordert wird.",
                   fm.egu ?? (fm.egu = (d, c) =>
                   z.erb(fm, c, d)
                   ));
            d167e5.AddCheck(false,
                   "BR-DE-25-a",
                   "fatal",
                   "[BR-DE-25-a] Wenn BT-81 \"Payment means type code\" einen Schlüssel für Lastschriften enthält (59), muss genau BG-19 \"DIRECT DEBIT\" übermittelt werden.",
                   fm.egv ?? (fm.egv = (d, c) =>
                   z.erc(fm, c, d)
                   ));
            d167e5.AddCheck(false,
                   "BR-DE-25-b",
                   "fatal",
                   "[BR-DE-25-b] Wenn BT-81 \"Payment means type code\" einen Schlüssel für Lastschriften enthält (59), dürfen BG-17 und BG-18 nicht übermittelt werden.",
                   fm.egw ?? (fm.egw = (d, c) =>
                   z.erd(fm, c, d)
                   ));

            CompiledPattern pattern3 = P4;
            // Runs once for every header ApplicableTradeTax element. An invoice without one never
            // reaches BR-DE-14.
            CompiledRule d169e8 = pattern3.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax",
                   fm.egx ?? (fm.egx = (d, c) =>
                   z.ere(fm, c, d)
                   ));
            d169e8.AddCheck(false,
                   "BR-DE-14",
                   "fatal",
                   "[BR-DE-14] Das Element \"VAT category rate\" (BT-119) muss übermittelt werden.",
                   fm.egz ?? (fm.egz = (d, c) =>
                   z.erf(fm, c, d)
                   ));

            CompiledPattern pattern4 = P4;
            // The delivery-date check has the whole transaction as its context, because it weighs
            // header delivery, the header period and every line period together.
            CompiledRule d173e10 = pattern4.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction",
                   fm.eha ?? (fm.eha = (d, c) =>
                   z.erh(fm, c, d)
                   ));
            // Severity is information only. A miss produces a note, not a rejection.
            d173e10.AddCheck(false,
                   "BR-DE-TMP-32",
                   "information",
                   "[BR-DE-TMP-32] Eine Rechnung sollte zur Angabe des Liefer-/Leistungsdatums entweder BT-72 \"Actual delivery date\", BG-14 \"Invoicing period\" oder in jeder Rechnungsposition BG-26 \"Invoice line period\" enthalten.",
                   fm.ehc ?? (fm.ehc = (d, c) =>
                   z.eri(fm, c, d)
                   ));

            CompiledPattern pattern5 = P4;
            // Runs once per line item. This lets the gross and net base quantities and units be
            // compared within the same line.
            CompiledRule rule = pattern5.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem",
                   fm.ehd ?? (fm.ehd = (d, c) =>
                   z.erk(fm, c, d)
                   ));
            rule.AddCheck(false,
                   "BR-TMP-3",
                   "fatal",
                   "[BR-TMP-3] Wenn BT-149 (Item price base quantity) sowohl in GrossPriceProductTradePrice als auch in NetPriceProductTradePrice vorhanden ist, müssen die Werte identisch sein. Wenn BT-150 (unit of measure code) auf dem NetPrice-Pfad vorhanden ist, muss es auch auf dem GrossPrice-Pfad vorhanden und identisch sein.",
                   fm.ehe ?? (fm.ehe = (d, c) =>
                   z.erl(fm, c, d)
                   ));
        }
        /// <summary>
        /// The pattern has to exist before its rules are added, because Pattern5_Part1 reads P5.
        /// </summary>
        void DefinePattern5()
        {
            P5 = AddPattern("cii-extension-pattern");
            Pattern5_Part1();
        }
        void Pattern5_Part1()
        {
            CompiledPattern pattern = P5;
            // Every rule in this pattern carries the $isExtension filter. For invoices that are
            // not extensions, none of these rules match and no BR-DEX check runs.
            CompiledRule d250e12 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:AssociatedDocumentLineDocument[$isExtension]",
                   fm.ehg ?? (fm.ehg = (d, c) =>
                   z.erm(fm, c, d)
                   ));
            d250e12.AddCheck(false,
                   "BR-DEX-15",
                   "warning",
                   "[BR-DEX-15] This CII file might use the concept of Sub Invoice Lines. However XRechnung does not support this.",
                   fm.ehh ?? (fm.ehh = (d, c) =>
                   z.ero(fm, c, d)
                   ));

            CompiledPattern pattern2 = P5;
            // Within one pattern a node is handled only by the first rule whose context matches,
            // so this rule leaves out GlobalIDs under SpecifiedTradeProduct and ShipToTradeParty.
            // Those are picked up by the later rules at BR-DEX-06 and BR-DEX-08. Reordering the
            // rules, or dropping these exclusions, would report such nodes under BR-DEX-04
            // instead.
            CompiledRule d256e4 = pattern2.AddRule("//ram:GlobalID[@schemeID and $isExtension][not(ancestor::ram:SpecifiedTradeProduct) and not(ancestor::ram:ShipToTradeParty)]",
                   fm.ehk ?? (fm.ehk = (d, c) =>
                   z.erp(fm, c, d)
                   ));
            // The delegates after the first one supply the values for the marked slots in the
            // message, in slot order. The message holds one slot, so exactly one extra delegate
            // follows the test.
            d256e4.AddCheck(false,
                   "BR-DEX-04",
                   "fatal",
                   "[BR-DEX-04] Any scheme identifier in \u00010\u0001 MUST be coded using one of the ISO 6523 ICD list.",
                   fm.ehl ?? (fm.ehl = (d, c) =>
                   z.ers(fm, c, d)
                   ),
                   fm.ehm ?? (fm.ehm = (d, c) =>
                   z.ert(fm, c, d)
               ));

            CompiledPattern pattern3 = P5;
            // The context has no leading slash, so it matches ram:ID at any depth.
            // SpecifiedTaxRegistration IDs are excluded here, so they never trigger BR-DEX-05.
            CompiledRule d262e3 = pattern3.AddRule("ram:ID[@schemeID and $isExtension][not(ancestor::ram:SpecifiedTaxRegistration)]",
                   fm.ehp ?? (fm.ehp = (d, c) =>
                   z.eru(fm, c, d)
                   ));
            d262e3.AddCheck(false,
                   "BR-DEX-05",
                   "fatal",
                   "[BR-DEX-05] Any scheme identifier in \u00010\u0001 MUST be coded using one of the ISO 6523 ICD list.",
                   fm.ehq ?? (fm.ehq = (d, c) =>
                   z.erx(fm, c, d)
                   ),
                   fm.ehr ?? (fm.ehr = (d, c) =>
                   z.ery(fm, c, d)
               ));

            CompiledPattern pattern4 = P5;
            CompiledRule d267e3 = pattern4.AddRule("ram:SpecifiedTradeProduct/ram:GlobalID[@schemeID and $isExtension]",
                   fm.eht ?? (fm.eht = (d, c) =>
                   z.erz(fm, c, d)
                   ));
            d267e3.AddCheck(false,
                   "BR-DEX-06",
                   "fatal",
                   "[BR-DEX-06] Any scheme identifier in \u00010\u0001 MUST be coded using one of the ISO 6523 ICD list.",
                   fm.ehu ?? (fm.ehu = (d, c) =>
                   z.esb(fm, c, d)
                   ),
                   fm.ehv ?? (fm.ehv = (d, c) =>
                   z.esc(fm, c, d)
               ));

            CompiledPattern pattern5 = P5;
            CompiledRule d272e3 = pattern5.AddRule("ram:URIUniversalCommunication/ram:URIID[@schemeID and $isExtension]",
                   fm.ehx ?? (fm.ehx = (d, c) =>
                   z.esd(fm, c, d)
                   ));
            d272e3.AddCheck(false,
                   "BR-DEX-07",
                   "fatal",
                   "[BR-DEX-07] Any scheme identifier for an Endpoint Identifier in \u00010\u0001 MUST belong to the CEF EAS code list.",
                   fm.ehy ?? (fm.ehy = (d, c) =>
                   z.esf(fm, c, d)
                   ),
                   fm.ehz ?? (fm.ehz = (d, c) =>
                   z.esg(fm, c, d)
               ));

            CompiledPattern pattern6 = P5;
            CompiledRule d277e3 = pattern6.AddRule("ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:GlobalID[@schemeID and $isExtension]",
                   fm.eib ?? (fm.eib = (d, c) =>
                   z.esh(fm, c, d)
                   ));
            d277e3.AddCheck(false,
                   "BR-DEX-08",
                   "fatal",
                   "[BR-DEX-08] Any scheme identifier for a Delivery location identifier in \u00010\u0001 MUST be coded using one of the ISO 6523 ICD list.",
                   fm.eic ?? (fm.eic = (d, c) =>
                   z.esj(fm, c, d)
                   ),
                   fm.eie ?? (fm.eie = (d, c) =>
                   z.esk(fm, c, d)
               ));

            CompiledPattern pattern7 = P5;
            // Binary attachments are checked only in extension invoices. application/xml is
            // accepted here in addition to the base MIME list.
            CompiledRule d282e6 = pattern7.AddRule("ram:AttachmentBinaryObject[$isExtension]",
                   fm.eig ?? (fm.eig = (d, c) =>
                   z.esl(fm, c, d)
                   ));
            // Two slots in this message, two value delegates after the test. Adding a slot to the
            // text needs a matching delegate in the same position.
            d282e6.AddCheck(false,
                   "BR-DEX-01",
                   "fatal",
                   "[BR-DEX-01] Das Element \u00010\u0001 \"Attached Document\" (BT-125) benutzt einen nicht zulässigen MIME-Code: \u00011\u0001. Im Falle einer Extension darf zusätzlich zu der Liste der mime codes (definiert in Abschnitt 8.2, \"Binary Object\") der MIME-Code application/xml genutzt werden.",
                   fm.eii ?? (fm.eii = (d, c) =>
                   z.esn(fm, c, d)
                   ),
                   fm.eij ?? (fm.eij = (d, c) =>
                   z.esp(fm, c, d)
                   ),
                   fm.eik ?? (fm.eik = (d, c) =>
                   z.esq(fm, c, d)
               ));
        }

        void DefinePattern6()
        {
            // P6 is assigned before Pattern6_Part1 runs, which depends on it.
            P6 = AddPattern("cii-cvd-pattern");
            Pattern6_Part1();
        }
    }
}
