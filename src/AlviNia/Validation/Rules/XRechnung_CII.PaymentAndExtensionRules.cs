
/*
 * Registers XRechnung CII validation rules on compiled patterns: the rest of the payment and tax
 * rules of P4, then the extension pattern P5, then the setup of P6. Each rule pairs an XPath
 * context with a context delegate, and each check attaches an id, a severity, a message and one or
 * more delegates. Every delegate is built on first use, stored in a field of fm and reused on
 * later runs, and it forwards to a method on fm.dzs. A pattern field must be assigned before its
 * part methods add rules to it.
 */
namespace AlviNia.Validation.Rules
{
    internal partial class XRechnung_CII : CompiledRuleSet
    {
        /// <summary>
        /// Adds rules to P4, so P4 must already hold its pattern. The `??` guard on each fm field
        /// means a second call reuses the stored delegates and still adds another set of rules to
        /// the pattern.
        /// </summary>
        void Pattern4_Part2()
        {
            CompiledPattern pattern = P4;
            // normalize-space trims the code and the sequence comparison matches any listed value,
            // so a TypeCode of " 54 " selects this payment means, while "49" does not.
            CompiledRule d160e5 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans[normalize-space(ram:TypeCode) = ('48','54','55')]",
                   fm.egp ?? (fm.egp = c =>
                   fm.dzs.eqv(c)
                   ));
            // Both card checks run on the same selected node. 24-a checks that the card group is
            // present exactly once, and 24-b checks that the transfer and direct-debit groups are
            // absent.
            d160e5.AddCheck(false,
                   "BR-DE-24-a",
                   "fatal",
                   "[BR-DE-24-a] Wenn BT-81 \"Payment means type code\" einen Schlüssel für Kartenzahlungen enthält (48, 54, 55), muss genau BG-18 \"PAYMENT CARD INFORMATION\" übermittelt werden.",
                   fm.egq ?? (fm.egq = c =>
                   fm.dzs.eqx(c)
                   ));
            // Together with 24-a, this makes the card group the only payment group allowed for
            // codes 48, 54 and 55.
            d160e5.AddCheck(false,
                   "BR-DE-24-b",
                   "fatal",
                   "[BR-DE-24-b] Wenn BT-81 \"Payment means type code\" einen Schlüssel für Kartenzahlungen enthält (48, 54, 55), dürfen BG-17 und BG-19 nicht übermittelt werden.",
                   fm.egr ?? (fm.egr = c =>
                   fm.dzs.eqy(c)
                   ));

            CompiledPattern pattern2 = P4;
            // This context covers only code 59, so a given payment means is checked by at most one
            // of the card rule and this direct-debit rule.
            CompiledRule d167e5 = pattern2.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans[normalize-space(ram:TypeCode) = '59']",
                   fm.egt ?? (fm.egt = c =>
                   fm.dzs.eqz(c)
                   ));
            // This is the only check here with severity "warning", so an incorrect IBAN is
            // reported without being fatal, unlike the BR-DE-25 checks on the same context.
            d167e5.AddCheck(false,
                   "BR-DE-20",
                   "warning",
                   "[BR-DE-20] \"Debited account identifier\" (BT-91) soll eine korrekte IBAN enthalten, wenn in \"Payment means type code\" (BT-81) mit dem Code 59 SEPA als Zahlungsmittel gefordert wird.",
                   fm.egu ?? (fm.egu = c =>
                   fm.dzs.erb(c)
                   ));
            d167e5.AddCheck(false,
                   "BR-DE-25-a",
                   "fatal",
                   "[BR-DE-25-a] Wenn BT-81 \"Payment means type code\" einen Schlüssel für Lastschriften enthält (59), muss genau BG-19 \"DIRECT DEBIT\" übermittelt werden.",
                   fm.egv ?? (fm.egv = c =>
                   fm.dzs.erc(c)
                   ));
            d167e5.AddCheck(false,
                   "BR-DE-25-b",
                   "fatal",
                   "[BR-DE-25-b] Wenn BT-81 \"Payment means type code\" einen Schlüssel für Lastschriften enthält (59), dürfen BG-17 und BG-18 nicht übermittelt werden.",
                   fm.egw ?? (fm.egw = c =>
                   fm.dzs.erd(c)
                   ));

            CompiledPattern pattern3 = P4;
            // The context matches each header ApplicableTradeTax element, so BR-DE-14 runs once
            // for each tax breakdown, not once for the whole invoice.
            CompiledRule d169e8 = pattern3.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax",
                   fm.egx ?? (fm.egx = c =>
                   fm.dzs.ere(c)
                   ));
            d169e8.AddCheck(false,
                   "BR-DE-14",
                   "fatal",
                   "[BR-DE-14] Das Element \"VAT category rate\" (BT-119) muss übermittelt werden.",
                   fm.egz ?? (fm.egz = c =>
                   fm.dzs.erf(c)
                   ));

            CompiledPattern pattern4 = P4;
            // The context is the whole transaction, because the delivery-date rule can be met at
            // header level or by a period on every line.
            CompiledRule d173e10 = pattern4.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction",
                   fm.eha ?? (fm.eha = c =>
                   fm.dzs.erh(c)
                   ));
            // Severity "information" reports the missing date as a hint and never as an error.
            d173e10.AddCheck(false,
                   "BR-DE-TMP-32",
                   "information",
                   "[BR-DE-TMP-32] Eine Rechnung sollte zur Angabe des Liefer-/Leistungsdatums entweder BT-72 \"Actual delivery date\", BG-14 \"Invoicing period\" oder in jeder Rechnungsposition BG-26 \"Invoice line period\" enthalten.",
                   fm.ehc ?? (fm.ehc = c =>
                   fm.dzs.eri(c)
                   ));

            CompiledPattern pattern5 = P4;
            // Runs once for each line item, so two lines with mismatched base quantities produce
            // two separate findings.
            CompiledRule rule = pattern5.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem",
                   fm.ehd ?? (fm.ehd = c =>
                   fm.dzs.erk(c)
                   ));
            rule.AddCheck(false,
                   "BR-TMP-3",
                   "fatal",
                   "[BR-TMP-3] Wenn BT-149 (Item price base quantity) sowohl in GrossPriceProductTradePrice als auch in NetPriceProductTradePrice vorhanden ist, müssen die Werte identisch sein. Wenn BT-150 (unit of measure code) auf dem NetPrice-Pfad vorhanden ist, muss es auch auf dem GrossPrice-Pfad vorhanden und identisch sein.",
                   fm.ehe ?? (fm.ehe = c =>
                   fm.dzs.erl(c)
                   ));
        }
        /// <summary>
        /// P5 must be assigned before Pattern5_Part1 runs, because that method reads P5 into each
        /// of its local pattern variables.
        /// </summary>
        void DefinePattern5()
        {
            P5 = AddPattern("cii-extension-pattern");
            Pattern5_Part1();
        }
        void Pattern5_Part1()
        {
            CompiledPattern pattern = P5;
            // Every context in this pattern carries the $isExtension predicate, so none of these
            // rules select a node unless that variable evaluates true.
            CompiledRule d250e12 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:AssociatedDocumentLineDocument[$isExtension]",
                   fm.ehg ?? (fm.ehg = c =>
                   fm.dzs.erm(c)
                   ));
            d250e12.AddCheck(false,
                   "BR-DEX-15",
                   "warning",
                   "[BR-DEX-15] This CII file might use the concept of Sub Invoice Lines. However XRechnung does not support this.",
                   fm.ehh ?? (fm.ehh = c =>
                   fm.dzs.ero(c)
                   ));

            CompiledPattern pattern2 = P5;
            // The `//` path searches the whole document. The ancestor exclusions leave product
            // GlobalIDs and ship-to GlobalIDs to the separate BR-DEX-06 and BR-DEX-08 rules below.
            CompiledRule d256e4 = pattern2.AddRule("//ram:GlobalID[@schemeID and $isExtension][not(ancestor::ram:SpecifiedTradeProduct) and not(ancestor::ram:ShipToTradeParty)]",
                   fm.ehk ?? (fm.ehk = c =>
                   fm.dzs.erp(c)
                   ));
            // The message holds one numbered marker, and after the test delegate the check takes
            // exactly one more delegate, so the marker count matches the extra delegates.
            d256e4.AddCheck(false,
                   "BR-DEX-04",
                   "fatal",
                   "[BR-DEX-04] Any scheme identifier in \u00010\u0001 MUST be coded using one of the ISO 6523 ICD list.",
                   fm.ehl ?? (fm.ehl = c =>
                   fm.dzs.ers(c)
                   ),
                   fm.ehm ?? (fm.ehm = c =>
                   fm.dzs.ert(c)
               ));

            CompiledPattern pattern3 = P5;
            // The relative path has no leading slash, so it selects against whatever node the
            // engine uses as the starting context. IDs under SpecifiedTaxRegistration are excluded
            // from this scheme check.
            CompiledRule d262e3 = pattern3.AddRule("ram:ID[@schemeID and $isExtension][not(ancestor::ram:SpecifiedTaxRegistration)]",
                   fm.ehp ?? (fm.ehp = c =>
                   fm.dzs.eru(c)
                   ));
            d262e3.AddCheck(false,
                   "BR-DEX-05",
                   "fatal",
                   "[BR-DEX-05] Any scheme identifier in \u00010\u0001 MUST be coded using one of the ISO 6523 ICD list.",
                   fm.ehq ?? (fm.ehq = c =>
                   fm.dzs.erx(c)
                   ),
                   fm.ehr ?? (fm.ehr = c =>
                   fm.dzs.ery(c)
               ));

            CompiledPattern pattern4 = P5;
            // Product GlobalIDs excluded by the BR-DEX-04 context are covered here, but only where
            // SpecifiedTradeProduct is the direct parent, as the relative path requires.
            CompiledRule d267e3 = pattern4.AddRule("ram:SpecifiedTradeProduct/ram:GlobalID[@schemeID and $isExtension]",
                   fm.eht ?? (fm.eht = c =>
                   fm.dzs.erz(c)
                   ));
            d267e3.AddCheck(false,
                   "BR-DEX-06",
                   "fatal",
                   "[BR-DEX-06] Any scheme identifier in \u00010\u0001 MUST be coded using one of the ISO 6523 ICD list.",
                   fm.ehu ?? (fm.ehu = c =>
                   fm.dzs.esb(c)
                   ),
                   fm.ehv ?? (fm.ehv = c =>
                   fm.dzs.esc(c)
               ));

            CompiledPattern pattern5 = P5;
            // Endpoint URIIDs are checked against the EAS list rather than the ICD list that the
            // other scheme checks in this pattern use.
            CompiledRule d272e3 = pattern5.AddRule("ram:URIUniversalCommunication/ram:URIID[@schemeID and $isExtension]",
                   fm.ehx ?? (fm.ehx = c =>
                   fm.dzs.esd(c)
                   ));
            d272e3.AddCheck(false,
                   "BR-DEX-07",
                   "fatal",
                   "[BR-DEX-07] Any scheme identifier for an Endpoint Identifier in \u00010\u0001 MUST belong to the CEF EAS code list.",
                   fm.ehy ?? (fm.ehy = c =>
                   fm.dzs.esf(c)
                   ),
                   fm.ehz ?? (fm.ehz = c =>
                   fm.dzs.esg(c)
               ));

            CompiledPattern pattern6 = P5;
            // This handles ShipToTradeParty GlobalIDs, which BR-DEX-04 excludes, but only when the
            // party sits directly under ApplicableHeaderTradeDelivery.
            CompiledRule d277e3 = pattern6.AddRule("ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:GlobalID[@schemeID and $isExtension]",
                   fm.eib ?? (fm.eib = c =>
                   fm.dzs.esh(c)
                   ));
            d277e3.AddCheck(false,
                   "BR-DEX-08",
                   "fatal",
                   "[BR-DEX-08] Any scheme identifier for a Delivery location identifier in \u00010\u0001 MUST be coded using one of the ISO 6523 ICD list.",
                   fm.eic ?? (fm.eic = c =>
                   fm.dzs.esj(c)
                   ),
                   fm.eie ?? (fm.eie = c =>
                   fm.dzs.esk(c)
               ));

            CompiledPattern pattern7 = P5;
            CompiledRule d282e6 = pattern7.AddRule("ram:AttachmentBinaryObject[$isExtension]",
                   fm.eig ?? (fm.eig = c =>
                   fm.dzs.esl(c)
                   ));
            // The message has two markers, 0 and 1, and the check passes three delegates: the test
            // and then one for each marker.
            d282e6.AddCheck(false,
                   "BR-DEX-01",
                   "fatal",
                   "[BR-DEX-01] Das Element \u00010\u0001 \"Attached Document\" (BT-125) benutzt einen nicht zulässigen MIME-Code: \u00011\u0001. Im Falle einer Extension darf zusätzlich zu der Liste der mime codes (definiert in Abschnitt 8.2, \"Binary Object\") der MIME-Code application/xml genutzt werden.",
                   fm.eii ?? (fm.eii = c =>
                   fm.dzs.esn(c)
                   ),
                   fm.eij ?? (fm.eij = c =>
                   fm.dzs.esp(c)
                   ),
                   fm.eik ?? (fm.eik = c =>
                   fm.dzs.esq(c)
               ));
        }

        /// <summary>
        /// P6 is assigned before Pattern6_Part1 runs, which mirrors the order used in
        /// DefinePattern5.
        /// </summary>
        void DefinePattern6()
        {
            P6 = AddPattern("cii-cvd-pattern");
            Pattern6_Part1();
        }
    }
}
