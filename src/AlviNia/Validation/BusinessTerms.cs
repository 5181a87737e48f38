/*
 * Builds two static lookup tables over a fixed list of invoice business terms and groups, the
 * first time a lookup is made. One table is keyed by code, such as BT-10 or BG-4, and ignores
 * letter case; the other is keyed by the exact absolute XPath of the element. Find and FindByPath
 * both call Init first: Init takes a lock, returns at once if the code table already exists, and
 * otherwise fills fresh dictionaries through T and then publishes them. Each entry is a single
 * Term object shared by both tables. Where several codes have the same XPath, the path table keeps
 * the first one registered.
 */
using System;
using System.Collections.Generic;

namespace AlviNia.Validation
{
    /// <summary>
    /// Lookup tables for the ERechnung official business terms (BT-1..BT-165) and
    /// the business groups (BG-1..BG-32).
    /// </summary>
    internal sealed class BusinessTerms
    {
        /// <summary>
        /// One registry entry, created only by T and then shared by both tables and by every
        /// caller. Its fields are public and writable, so a change made through a returned Term is
        /// seen by every later Find or FindByPath for that code or path.
        /// </summary>
        internal class Term
        {
            /// <summary>
            /// The BT- or BG- code as written in the T call, for example BT-10. Lookups by code
            /// ignore case, but this field keeps the spelling given at registration.
            /// </summary>
            public string Code;
            /// <summary>
            /// German name exactly as passed to T; it is carried as data and is never used as a
            /// lookup key.
            /// </summary>
            public string NameDE;
            /// <summary>
            /// English name; like NameDE, it is returned to callers but is never used as a lookup
            /// key.
            /// </summary>
            public string NameEN;
            /// <summary>
            /// Absolute path beginning at /rsm:CrossIndustryInvoice, with namespace prefixes such
            /// as rsm, ram, udt and qdt. It becomes a key of the path table only when no earlier
            /// entry registered the same text. Paths carry no position predicates, so one entry
            /// stands for every repeat of that element.
            /// </summary>
            public string XPath;
            /// <summary>
            /// One string of names separated by comma and space, such as AddTradeTax or
            /// AddTradeTax, GetVatTypeByCategoryCode, or empty. It is stored as given; nothing here
            /// splits it, checks it or uses it as a key.
            /// </summary>
            public string Sdk;
        }

        // --- lazy lookup tables ---
        private static Dictionary<string, Term> Map = null;
        /// <summary>
        /// Path table that Init fills with the first Term registered for each distinct XPath. It is
        /// assigned just before Map, so it is already in place once Map is non-null. Keys are
        /// compared with the default ordinal, case-sensitive string comparer, so a path that
        /// differs in letter case or prefix spelling is not found.
        /// </summary>
        private static Dictionary<string, Term> ByPath = null;

        /// <summary>
        /// Working dictionaries that T writes into while Init runs. Init creates new instances of
        /// both before registering anything, and at the end hands those same instances over to
        /// ByPath and Map. After that they still refer to the live tables, so T must only be called
        /// from inside Init's locked section.
        /// </summary>
        private static Dictionary<string, Term> NewMap, NewPath;
        /// <summary>
        /// Guards the whole build, so that two threads making their first lookup at the same time
        /// cannot interleave T calls on the shared working dictionaries. It is readonly, so every
        /// caller locks the same object.
        /// </summary>
        private static readonly object Lock = new object();

        /// <summary>
        /// Private and empty: the class holds only static state and is never instantiated. Because
        /// it is sealed, it cannot be derived from either.
        /// </summary>
        private BusinessTerms() { }

        /// <summary>
        /// Registers one entry by building a Term from the five strings and storing it in the code
        /// table and, when allowed, in the path table. It relies on Init having created NewMap and
        /// NewPath first. Called before that, the indexer would run on a null reference and throw
        /// NullReferenceException.
        /// </summary>
        private static void T(string code, string de, string en, string xp, string sdk)
        {
            // A single Term instance goes into both dictionaries, so the code table and the path
            // table hold the same objects.
            var t = new Term { Code = code, NameDE = de, NameEN = en, XPath = xp, Sdk = sdk };
            // This is indexer assignment, not Add, so a code registered twice keeps the later Term
            // and raises no exception. Because NewMap ignores case, BT-1 and bt-1 count as the
            // same code.
            NewMap[code] = t;
            // The path table keeps the first Term for each XPath; later entries with the same path
            // can be reached only by code. For example, BT-17 is registered before BT-18 and
            // BT-122, which have the identical path, so FindByPath on that path returns BT-17. An
            // empty path is never stored here. A null xp passes the first test and then reaches
            // ContainsKey, which throws ArgumentNullException.
            if (xp != "" && !NewPath.ContainsKey(xp))
                NewPath[xp] = t;
        }

        /// <summary>
        /// Builds both tables once per process. Every call takes the lock, even after the tables
        /// exist, and the Map check inside the lock lets later callers return at once. Map is
        /// assigned only after every T call has run. If a T call throws partway, Map stays null and
        /// the next call starts over with fresh dictionaries instead of reusing a half-filled one.
        /// </summary>
        private static void Init()
        {
            // Holding the lock for the whole build means a second thread waits here. When it gets
            // in, it sees Map set and returns, instead of reading partly filled tables.
            lock (Lock)
            {
                // A non-null Map means an earlier call completed the build, because Map is
                // assigned only after all T calls have returned.
                if (Map != null) return;

                // Code table. OrdinalIgnoreCase makes Find("bt-10") and Find("BT-10") return the
                // same Term, while comparing characters ordinally and independently of culture.
                NewMap = new Dictionary<string, Term>(StringComparer.OrdinalIgnoreCase);
                // Path table built with the default comparer, which for strings is ordinal and
                // case-sensitive. An XPath must match the registered text exactly, including
                // prefixes and letter case.
                NewPath = new Dictionary<string, Term>();

                // BUSINESS TERMS (BT-1..BT-165)
                T("BT-1", "Rechnungsnummer", "Invoice number", "/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:ID", "Create_Invoice, CreateInvoice, CreateInvoiceObject");
                // The date path ends at the udt:DateTimeString child rather than at IssueDateTime
                // itself, so a lookup must name that leaf to reach BT-2. The bare IssueDateTime
                // path has no entry of its own.
                T("BT-2", "Rechnungsdatum", "Invoice issue date", "/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:IssueDateTime/udt:DateTimeString", "Create_Invoice, CreateInvoice, CreateInvoiceObject");
                T("BT-3", "Code für den Rechnungstyp", "Invoice type code", "/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:TypeCode", "Document_Type, Document_TypeINT");
                T("BT-5", "Code für die Rechnungswährung", "Invoice currency code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceCurrencyCode", "Create_Invoice, CreateInvoice, CreateInvoiceObject");
                // An empty Sdk string is accepted like any other value. Registration in the path
                // table depends only on the XPath, so BT-6 is reachable both by code and by path.
                T("BT-6", "Code für die Währung der Umsatzsteuerbuchung", "VAT accounting currency code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:TaxCurrencyCode", "");
                // This path ends in udt:DateString, whereas BT-2 ends in udt:DateTimeString. Path
                // keys match exactly, so the two leaf names are never interchangeable in
                // FindByPath.
                T("BT-7", "Datum der Steuerfälligkeit", "Value added tax point date", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:TaxPointDate/udt:DateString", "AddTradeTax");
                // BT-7, BT-8 and BT-116 to BT-121 all sit below the header ApplicableTradeTax
                // element that BG-23 registers later as a group path. Each leaf is a distinct key,
                // so none of them takes the path slot of another.
                T("BT-8", "Code für das Datum der Steuerfälligkeit", "Value added tax point date code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:DueDateTypeCode", "AddTradeTax");
                // BT-9, BT-20 and BT-89 are children of SpecifiedTradePaymentTerms, but that
                // parent element has no entry of its own. FindByPath on the bare parent path
                // therefore returns null.
                T("BT-9", "Fälligkeitsdatum der Zahlung", "Payment due date", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:DueDateDateTime/udt:DateTimeString", "AddTradePaymentTerms, TradePaymentTerm");
                // Worked lookup: Find("bt-10") matches this entry case-insensitively and returns
                // the Term whose NameEN is Buyer reference. FindByPath with this exact string
                // returns the same instance.
                T("BT-10", "Referenz des Käufers", "Buyer reference", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerReference", "BuyerReference, WriteBuyer");
                T("BT-11", "Projektreferenz", "Project reference", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SpecifiedProcuringProject/ram:ID", "AddSpecifiedProcuringProject, GetSpecifiedProcuringProject");
                T("BT-12", "Vertragsreferenz", "Contract reference", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ContractReferencedDocument/ram:IssuerAssignedID", "AddContractReferencedDocument, GetContractReferencedDocument");
                T("BT-13", "Bestellreferenz", "Purchase order reference", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument/ram:IssuerAssignedID", "AddBuyerAssignedID, AddBuyerOrderReferencedDocument");
                T("BT-14", "Verkaufsauftragsreferenz", "Sales order reference", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerOrderReferencedDocument/ram:IssuerAssignedID", "AddSellerAssignedID");
                T("BT-15", "Referenz auf die Wareneingangsmeldung", "Receiving advice reference", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ReceivingAdviceReferencedDocument/ram:IssuerAssignedID", "getReceivingAdviceReferencedDocument, SetReceivingAdviceReferencedDocument");
                T("BT-16", "Lieferavisreferenz", "Despatch advice reference", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:IssuerAssignedID", "getDespatchAdviceReferencedDocument, SetDespatchAdviceReferencedDocument");
                // This is the first registration of the header
                // AdditionalReferencedDocument/IssuerAssignedID path, so BT-17 is what FindByPath
                // returns for it. BT-18 and BT-122 are registered later with the same text and can
                // be reached only through Find.
                T("BT-17", "Ausschreibungs- oder Losreferenz", "Tender or lot reference", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:AdditionalReferencedDocument/ram:IssuerAssignedID", "Add_AdditionalReferencedDocument, ReadAdditionalReferencedDocument");
                // ContainsKey is already true for this path when BT-18 is registered, so T skips
                // the path table and this Term is held only by the code table.
                T("BT-18", "Objektkennung", "Invoiced object identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:AdditionalReferencedDocument/ram:IssuerAssignedID", "Add_AdditionalReferencedDocument, Add_AdditionalReferencedFile, ReadAdditionalReferencedDocument");
                T("BT-19", "Buchungsreferenz des Käufers", "Buyer accounting reference", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ReceivableSpecifiedTradeAccountingAccount/ram:ID", "AddReceivableSpecifiedTradeAccountingAccount");
                T("BT-20", "Zahlungsbedingungen", "Payment terms", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:Description", "AddTradePaymentTerms, TradePaymentTerm");
                // BT-21 and BT-22 are leaves below the header IncludedNote element, which BG-1
                // registers as a path of its own. The line-level note in BT-127 sits under
                // AssociatedDocumentLineDocument, so it never collides with these keys.
                T("BT-21", "Code zur Qualifizierung des Freitextes zur Rechnung", "Invoice note subject code", "/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:IncludedNote/ram:SubjectCode", "Add_Invoice_Document_Note, AddDocumentNote, getDocumentNote");
                T("BT-22", "Freitext zur Rechnung", "Invoice note", "/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:IncludedNote/ram:Content", "Add_Invoice_Document_Note, AddDocumentNote, Create_Invoice");
                // BT-23 and BT-24 are children of ExchangedDocumentContext, the path BG-2
                // registers. Each of the three strings is distinct, so all three entries are
                // reachable by path.
                T("BT-23", "Geschäftsprozesstyp", "Business process type", "/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:BusinessProcessSpecifiedDocumentContextParameter/ram:ID", "BusinessProcessSpecifiedDocumentContextParameter");
                T("BT-24", "Spezifikationskennung", "Specification identifier", "/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:GuidelineSpecifiedDocumentContextParameter/ram:ID", "");
                T("BT-25", "Referenz auf die vorausgegangene Rechnung", "Preceding Invoice reference", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceReferencedDocument/ram:IssuerAssignedID", "AddInvoiceReferencedDocument, GetInvoiceReferencedDocument");
                // The date leaf uses the qdt prefix, unlike the udt date leaves elsewhere. Path
                // keys include the prefix, so this path written with udt would not be found.
                T("BT-26", "Rechnungsdatum der vorausgegangenen Rechnung", "Preceding Invoice issue date", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString", "AddInvoiceReferencedDocument, GetInvoiceReferencedDocument");
                T("BT-27", "Name des Verkäufers", "Seller name", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:Name", "WriteSeller");
                T("BT-28", "Handelsname des Verkäufers", "Seller trading name", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedLegalOrganization/ram:TradingBusinessName", "");
                // BT-29 shares a Sdk name, GlobalIDFromString, with BT-157, but their paths
                // differ. A shared Sdk value never merges entries, because neither table is keyed
                // by Sdk.
                T("BT-29", "Kennung des Verkäufers", "Seller identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:ID", "AddSellerGlobalID, GlobalIDFromString, SellerID");
                T("BT-30", "Kennung der rechtlichen Registrierung des Verkäufers", "Seller legal registration identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedLegalOrganization/ram:ID", "ReadSellerLegalID, SellerLegalID");
                // BT-31 registers the seller SpecifiedTaxRegistration/ID path first. BT-32 on the
                // next line has the same text, so FindByPath for that path yields BT-31, and only
                // a lookup by code tells the two apart.
                T("BT-31", "Umsatzsteuer-Identifikationsnummer des Verkäufers", "Seller VAT identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration/ram:ID", "AddSellerTAX, WriteSeller");
                // The path slot is already taken by BT-31, so this Term is reachable only through
                // Find("BT-32").
                T("BT-32", "Steuernummer des Verkäufers", "Seller tax registration identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration/ram:ID", "AddSellerTAX");
                T("BT-33", "Sonstige rechtliche Informationen des Verkäufers", "Seller additional legal information", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:Description", "");
                // BT-34 has the same Sdk string as BT-49 but a SellerTradeParty path, so the two
                // stay separate in both tables.
                T("BT-34", "Elektronische Adresse des Verkäufers", "Seller electronic address", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:URIUniversalCommunication/ram:URIID", "ElectronicAddressSchemeFromString, ElectronicAddressSchemeToString, get_URIUniversalCommunication");
                T("BT-35", "Zeile 1 der Verkäuferanschrift", "Seller address line 1", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress/ram:LineOne", "WriteSeller");
                T("BT-36", "Zeile 2 der Verkäuferanschrift", "Seller address line 2", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress/ram:LineTwo", "WriteSeller");
                T("BT-37", "Stadt der Verkäuferanschrift", "Seller city", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress/ram:CityName", "WriteSeller");
                T("BT-38", "Postleitzahl der Verkäuferanschrift", "Seller post code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress/ram:PostcodeCode", "WriteSeller");
                T("BT-39", "Region oder Bundesland der Verkäuferanschrift", "Seller country subdivision", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress/ram:CountrySubDivisionName", "");
                T("BT-40", "Ländercode der Verkäuferanschrift", "Seller country code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress/ram:CountryID", "WriteSeller");
                // BT-41 to BT-43 are leaves below the seller DefinedTradeContact element that BG-6
                // registers. The buyer counterparts BT-56 to BT-58 differ only in the party
                // element, which is enough to make their keys distinct.
                T("BT-41", "Kontaktstelle des Verkäufers", "Seller contact point", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:DefinedTradeContact/ram:PersonName", "WriteSellerContactPerson");
                T("BT-42", "Telefonnummer der Kontaktstelle des Verkäufers", "Seller contact telephone number", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:CompleteNumber", "WriteSellerContactPerson");
                T("BT-43", "E-Mail-Adresse der Kontaktstelle des Verkäufers", "Seller contact email address", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID", "WriteSellerContactPerson");
                T("BT-44", "Name des Käufers", "Buyer name", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:Name", "BuyerName, WriteBuyer");
                T("BT-45", "Handelsname des Käufers", "Buyer trading name", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedLegalOrganization/ram:TradingBusinessName", "");
                T("BT-46", "Kennung des Käufers", "Buyer identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:ID", "AddBuyerGlobalID, WriteBuyer");
                T("BT-47", "Kennung der rechtlichen Registrierung des Käufers", "Buyer legal registration identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedLegalOrganization/ram:ID", "BuyerLegalID, ReadBuyerLegalID");
                T("BT-48", "Umsatzsteuer-Identifikationsnummer des Käufers", "Buyer VAT identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedTaxRegistration/ram:ID", "AddBuyerTAX, WriteBuyer");
                T("BT-49", "Elektronische Adresse des Käufers", "Buyer electronic address", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:URIUniversalCommunication/ram:URIID", "ElectronicAddressSchemeFromString, ElectronicAddressSchemeToString, get_URIUniversalCommunication");
                T("BT-50", "Zeile 1 der Käuferanschrift", "Buyer address line 1", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:LineOne", "WriteBuyer");
                T("BT-51", "Zeile 2 der Käuferanschrift", "Buyer address line 2", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:LineTwo", "WriteBuyer");
                T("BT-52", "Stadt der Käuferanschrift", "Buyer city", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:CityName", "WriteBuyer");
                T("BT-53", "Postleitzahl der Käuferanschrift", "Buyer post code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:PostcodeCode", "WriteBuyer");
                T("BT-54", "Region oder Bundesland der Käuferanschrift", "Buyer country subdivision", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:CountrySubDivisionName", "");
                T("BT-55", "Ländercode der Käuferanschrift", "Buyer country code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:CountryID", "WriteBuyer");
                T("BT-56", "Kontaktstelle des Käufers", "Buyer contact point", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:DefinedTradeContact/ram:PersonName", "WriteBuyerContactPerson");
                T("BT-57", "Telefonnummer der Kontaktstelle des Käufers", "Buyer contact telephone number", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:CompleteNumber", "WriteBuyerContactPerson");
                T("BT-58", "E-Mail-Adresse der Kontaktstelle des Käufers", "Buyer contact email address", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID", "WriteBuyerContactPerson");
                T("BT-59", "Firmierung/Name des Zahlungsempfängers", "Payee name", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:Name", "GetPayeeTradeParty, SetPayeeTradeParty");
                T("BT-60", "Kennung des Zahlungsempfängers", "Payee identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:ID", "GetPayeeTradeParty, SetPayeeTradeParty");
                T("BT-61", "Kennung der rechtlichen Registrierung des Zahlungsempfängers", "Payee legal registration identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:SpecifiedLegalOrganization/ram:ID", "");
                // BT-62 to BT-69, BT-164 and the groups BG-11 and BG-12 all have empty Sdk
                // strings. They are registered the same way as every other entry and can be found
                // by both code and path.
                T("BT-62", "Name des Steuerbevollmächtigten des Verkäufers", "Seller tax representative name", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:Name", "");
                T("BT-63", "Umsatzsteuer-Identifikationsnummer des Steuervertreters des Verkäufers", "Seller tax representative VAT identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:SpecifiedTaxRegistration/ram:ID", "");
                T("BT-64", "Zeile 1 der Steuerbevollmächtigtenanschrift", "Tax representative address line 1", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:PostalTradeAddress/ram:LineOne", "");
                T("BT-65", "Zeile 2 der Steuerbevollmächtigtenanschrift", "Tax representative address line 2", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:PostalTradeAddress/ram:LineTwo", "");
                T("BT-66", "Stadt der Steuerbevollmächtigtenanschrift", "Tax representative city", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:PostalTradeAddress/ram:CityName", "");
                T("BT-67", "Postleitzahl der Steuerbevollmächtigtenanschrift", "Tax representative post code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:PostalTradeAddress/ram:PostcodeCode", "");
                T("BT-68", "Region oder Bundesland der Anschrift des Steuervertreters", "Tax representative country subdivision", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:PostalTradeAddress/ram:CountrySubDivisionName", "");
                T("BT-69", "Ländercode der Steuerbevollmächtigtenanschrift", "Tax representative country code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:PostalTradeAddress/ram:CountryID", "");
                // BT-70, BT-71 and the delivery address lines hang under ShipToTradeParty in
                // ApplicableHeaderTradeDelivery. BG-13 registers that party element and BG-15 its
                // PostalTradeAddress, so each of them is also reachable by path.
                T("BT-70", "Name des Waren- oder Dienstleistungsempfängers", "Deliver to party name", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:Name", "GetShipToTradeParty, WriteShipToTradeParty");
                T("BT-71", "Kennung des Lieferorts", "Deliver to location identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:ID", "AddShipToTradePartyGlobalID, GetShipToTradeParty, WriteShipToTradeParty");
                T("BT-72", "Tatsächliches Lieferdatum", "Actual delivery date", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ActualDeliverySupplyChainEvent/ram:OccurrenceDateTime/udt:DateTimeString", "ActualDeliveryDate, ActualDeliveryDate_102, GetActualDeliveryDate");
                // BT-73 and BT-74 end in udt:DateTimeString below BillingSpecifiedPeriod. BG-14
                // registers that period element, and the line-level period in BT-134 and BT-135
                // sits under SpecifiedLineTradeSettlement, so none of these keys collide.
                T("BT-73", "Anfangsdatum des Rechnungszeitraums", "Invoicing period start date", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:BillingSpecifiedPeriod/ram:StartDateTime/udt:DateTimeString", "GetBillingPeriod, WriteBillingPeriod");
                T("BT-74", "Enddatum des Rechnungszeitraums", "Invoicing period end date", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:BillingSpecifiedPeriod/ram:EndDateTime/udt:DateTimeString", "GetBillingPeriod, WriteBillingPeriod");
                T("BT-75", "Zeile 1 der Lieferanschrift", "Deliver to address line 1", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:PostalTradeAddress/ram:LineOne", "WriteShipToTradeParty");
                T("BT-76", "Zeile 2 der Lieferanschrift", "Deliver to address line 2", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:PostalTradeAddress/ram:LineTwo", "WriteShipToTradeParty");
                T("BT-77", "Stadt der Lieferanschrift", "Deliver to city", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:PostalTradeAddress/ram:CityName", "WriteShipToTradeParty");
                T("BT-78", "Postleitzahl der Lieferanschrift", "Deliver to post code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:PostalTradeAddress/ram:PostcodeCode", "WriteShipToTradeParty");
                T("BT-79", "Region oder Bundesland der Lieferanschrift", "Deliver to country subdivision", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:PostalTradeAddress/ram:CountrySubDivisionName", "");
                T("BT-80", "Ländercode der Lieferanschrift", "Deliver to country code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:PostalTradeAddress/ram:CountryID", "WriteShipToTradeParty");
                // BT-81, BT-82, BT-84 to BT-88 and BT-91 are all below
                // SpecifiedTradeSettlementPaymentMeans, which BG-16 registers. Their full paths
                // differ, so each is reachable by path.
                T("BT-81", "Code für die Zahlungsart", "Payment means type code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:TypeCode", "AddPaymentMeans, AddPaymentMeansCard");
                T("BT-82", "Text zur Zahlungsart", "Payment means text", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:Information", "AddPaymentMeans, AddPaymentMeansCard");
                T("BT-83", "Verwendungszweck", "Remittance information", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PaymentReference", "Create_Invoice, CreateInvoice, CreateInvoiceObject");
                T("BT-84", "Kennung des Zahlungskontos", "Payment account identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:PayeePartyCreditorFinancialAccount/ram:IBANID", "AddPaymentMeans");
                T("BT-85", "Name des Zahlungskontos", "Payment account name", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:PayeePartyCreditorFinancialAccount/ram:AccountName", "AddPaymentMeans");
                T("BT-86", "Kennung des Zahlungsdienstleisters", "Payment service provider identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:PayeeSpecifiedCreditorFinancialInstitution/ram:BICID", "AddPaymentMeans");
                T("BT-87", "Zahlungskartennummer", "Payment card primary account number", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:ApplicableTradeSettlementFinancialCard/ram:ID", "AddPaymentMeansCard");
                T("BT-88", "Name des Zahlungskarteninhabers", "Payment card holder name", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:ApplicableTradeSettlementFinancialCard/ram:CardholderName", "AddPaymentMeansCard");
                // BT-89 is the third child of SpecifiedTradePaymentTerms, next to BT-9 and BT-20.
                // All three share one Sdk string, but each has its own path key.
                T("BT-89", "Kennung der Mandatsreferenz", "Mandate reference identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:DirectDebitMandateID", "AddTradePaymentTerms, TradePaymentTerm");
                T("BT-90", "Kennung des Gläubigers", "Bank assigned creditor identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:CreditorReferenceID", "CreditorReferenceID");
                T("BT-91", "Kennung des zu belastenden Kontos", "Debited account identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:PayerPartyDebtorFinancialAccount/ram:IBANID", "AddPaymentMeans");
                // BT-92 to BT-98 are the document-level allowance entries. The charge entries
                // BT-99 to BT-105 repeat their paths under SpecifiedTradeAllowanceCharge word for
                // word, and because the allowance codes are registered first, they own those path
                // keys. Example: FindByPath for
                // .../ram:SpecifiedTradeAllowanceCharge/ram:ActualAmount returns BT-92, never
                // BT-99.
                T("BT-92", "Betrag des Abschlags auf Dokumentenebene", "Document level allowance amount", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:ActualAmount", "AddTradeAllowanceCharge, GetTradeAllowanceCharge");
                T("BT-93", "Grundbetrag des Abschlags auf Dokumentenebene", "Document level allowance base amount", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:BasisAmount", "AddTradeAllowanceCharge, GetTradeAllowanceCharge");
                T("BT-94", "Prozentualer Abschlag auf Dokumentenebene", "Document level allowance percentage", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:CalculationPercent", "AddTradeAllowanceCharge, GetTradeAllowanceCharge");
                T("BT-95", "Code für die Umsatzsteuerkategorie des Abschlages auf", "Document level allowance VAT category code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:CategoryTradeTax/ram:CategoryCode", "AddTradeAllowanceCharge, GetTradeAllowanceChargeTax, GetVatTypeByCategoryCode");
                T("BT-96", "Umsatzsteuersatz für den Abschlag auf", "Document level allowance VAT rate", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:CategoryTradeTax/ram:RateApplicablePercent", "AddTradeAllowanceCharge, GetTradeAllowanceChargeTax");
                T("BT-97", "Grund für den Abschlag auf Dokumentenebene", "Document level allowance reason", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:Reason", "AddTradeAllowanceCharge, GetTradeAllowanceCharge");
                T("BT-98", "Code für den Grund für den Abschlag auf", "Document level allowance reason code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:ReasonCode", "AddTradeAllowanceCharge, GetTradeAllowanceCharge");
                // BT-92 has already stored this path, so this entry and the following charge
                // entries up to BT-105 go into the code table only.
                T("BT-99", "Betrag des Zuschlags auf Dokumentenebene", "Document level charge amount", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:ActualAmount", "AddTradeAllowanceCharge, GetTradeAllowanceCharge");
                T("BT-100", "Grundbetrag des Zuschlags auf Dokumentenebene", "Document level charge base amount", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:BasisAmount", "AddTradeAllowanceCharge, GetTradeAllowanceCharge");
                T("BT-101", "Prozentsatz des Zuschlags auf Dokumentenebene", "Document level charge percentage", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:CalculationPercent", "AddTradeAllowanceCharge, GetTradeAllowanceCharge");
                T("BT-102", "Code der für den Zuschlag auf Dokumentenebene", "Document level charge VAT category code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:CategoryTradeTax/ram:CategoryCode", "AddTradeAllowanceCharge, GetTradeAllowanceChargeTax, GetVatTypeByCategoryCode");
                T("BT-103", "Umsatzsteuersatz des Zuschlags auf Dokumentenebene", "Document level charge VAT rate", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:CategoryTradeTax/ram:RateApplicablePercent", "AddTradeAllowanceCharge, GetTradeAllowanceChargeTax");
                T("BT-104", "Grund für den Zuschlag auf Dokumentenebene", "Document level charge reason", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:Reason", "AddTradeAllowanceCharge, GetTradeAllowanceCharge");
                T("BT-105", "Code des Grundes für den Zuschlag auf", "Document level charge reason code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:ReasonCode", "AddTradeAllowanceCharge, GetTradeAllowanceCharge");
                // BT-106 to BT-115 are leaves below
                // SpecifiedTradeSettlementHeaderMonetarySummation, which BG-22 registers as a
                // group path. Most of them share the Sdk string getTotals, WriteTotals, which
                // plays no part in any lookup.
                T("BT-106", "Summe der Nettobeträge aller Rechnungspositionen", "Sum of Invoice line net amount", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:LineTotalAmount", "getTotals, WriteTotals");
                T("BT-107", "Summe der Abschläge auf Dokumentenebene", "Sum of allowances on document level", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:AllowanceTotalAmount", "getTotals, WriteTotals");
                T("BT-108", "Summe der Zuschläge auf Dokumentenebene", "Sum of charges on document level", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:ChargeTotalAmount", "getTotals, WriteTotals");
                T("BT-109", "Rechnungsgesamtbetrag ohne Umsatzsteuer", "Invoice total amount without VAT", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TaxBasisTotalAmount", "getTotals, WriteTotals");
                T("BT-110", "Gesamtbetrag der Umsatzsteuer", "Invoice total VAT amount", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TaxTotalAmount", "getTotals, WriteTotals");
                // This entry has the same TaxTotalAmount path as BT-110 on the line above. BT-110
                // keeps the path slot, so FindByPath never yields BT-111; only Find("BT-111")
                // returns it.
                T("BT-111", "Code für die Rechnungswährung", "Invoice total VAT amount in accounting currency", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TaxTotalAmount", "");
                T("BT-112", "Rechnungsgesamtbetrag einschließlich Umsatzsteuer", "Invoice total amount with VAT", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:GrandTotalAmount", "getTotals, WriteTotals");
                T("BT-113", "Vorauszahlungsbetrag", "Paid amount", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TotalPrepaidAmount", "getTotals, WriteTotals");
                T("BT-114", "Rundungsbetrag", "Rounding amount", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:RoundingAmount", "getTotals, WriteTotals");
                T("BT-115", "Fälliger Zahlungsbetrag", "Amount due for payment", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:DuePayableAmount", "getTotals, WriteTotals");
                T("BT-116", "Kategoriespezifischer Steuerbasisbetrag", "VAT category taxable amount", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:BasisAmount", "AddTradeTax");
                T("BT-117", "Kategoriespezifischer Steuerbetrag", "VAT category tax amount", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CalculatedAmount", "AddTradeTax");
                T("BT-118", "Code der Umsatzsteuerkategorie", "VAT category code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode", "AddTradeTax, GetVatTypeByCategoryCode");
                T("BT-119", "Kategoriespezifischer Umsatzsteuersatz", "VAT category rate", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:RateApplicablePercent", "AddTradeTax");
                T("BT-120", "Umsatzsteuerbefreiungsgrund", "VAT exemption reason text", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:ExemptionReason", "AddTradeTax");
                T("BT-121", "Code für den Umsatzsteuerbefreiungsgrund", "VAT exemption reason code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:ExemptionReasonCode", "AddTradeTax, TaxExemptionReasonCodeStr");
                // This is the third entry with the header
                // AdditionalReferencedDocument/IssuerAssignedID path, after BT-17 and BT-18, so
                // only Find("BT-122") returns it. The sibling paths ending in Name, URIID and
                // AttachmentBinaryObject on the next lines are unique and do lead to BT-123 to
                // BT-125.
                T("BT-122", "Kennung der rechnungsbegründenden Unterlage", "Supporting document reference", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:AdditionalReferencedDocument/ram:IssuerAssignedID", "Add_AdditionalReferencedDocument, Add_AdditionalReferencedFile, GetAdditionalReferencedFile");
                T("BT-123", "Beschreibung der rechnungsbegründenden Unterlage", "Supporting document description", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:AdditionalReferencedDocument/ram:Name", "Add_AdditionalReferencedDocument, Add_AdditionalReferencedFile, GetAdditionalReferencedFile");
                T("BT-124", "Bezugsort der rechnungsbgegründenden Unterlage", "External document location", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:AdditionalReferencedDocument/ram:URIID", "Add_AdditionalReferencedDocument, Add_AdditionalReferencedFile, GetAdditionalReferencedFile");
                T("BT-125", "Anhangsdokument", "Attached document", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:AdditionalReferencedDocument/ram:AttachmentBinaryObject", "Add_AdditionalReferencedDocument, Add_AdditionalReferencedFile, GetAdditionalReferencedFile");
                // The line-level entries start here. Their paths under
                // IncludedSupplyChainTradeLineItem carry no index, so one Term stands for the same
                // element in every invoice line, and FindByPath cannot tell which line a path came
                // from.
                T("BT-126", "Kennung der Rechnungsposition", "Invoice line identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:AssociatedDocumentLineDocument/ram:LineID", "AddProduct_Comfort, AddProduct_Comfort_Quick");
                T("BT-127", "Freitext zur Rechnungsposition", "Invoice line note", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:AssociatedDocumentLineDocument/ram:IncludedNote/ram:Content", "Add_Trade_ItemTradeNote, AddProduct_Comfort, AddProduct_Comfort_Quick");
                // The line-level AdditionalReferencedDocument sits under
                // SpecifiedLineTradeSettlement, so its IssuerAssignedID path differs from the
                // header path shared by BT-17, BT-18 and BT-122. BT-128 therefore has its own path
                // key.
                T("BT-128", "Objektkennung auf Ebene der Rechnungsposition", "Invoice line object identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:AdditionalReferencedDocument/ram:IssuerAssignedID", "Add_SpecifiedLineTradeSettlement_AdditionalReferencedDocument, get_SpecifiedLineTradeSettlement_AdditionalReferencedDocument");
                T("BT-129", "In Rechnung gestellte Menge", "Invoiced quantity", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:BilledQuantity", "AddProduct_Basic, AddProduct_Comfort, AddProduct_Comfort_Quick");
                // The path ends in the attribute step @unitCode on the BilledQuantity element that
                // BT-129 registers. The element path and the attribute path are separate keys, so
                // each resolves to its own term.
                T("BT-130", "Code der Maßeinheit der in Rechnung gestellten Menge", "Invoiced quantity unit of measure code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:BilledQuantity/@unitCode", "AddProduct_Basic, AddProduct_Comfort, AddProduct_Comfort_Quick");
                // BT-131 is the line net amount, stored under
                // SpecifiedTradeSettlementLineMonetarySummation. This path differs from the header
                // LineTotalAmount in BT-106, so the two never compete for a key.
                T("BT-131", "Nettobetrag der Rechnungsposition", "Invoice line net amount", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeSettlementLineMonetarySummation/ram:LineTotalAmount", "AddProduct_Comfort, AddProduct_Comfort_Quick");
                T("BT-132", "Referenz zur Bestellposition", "Referenced purchase order line reference", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:BuyerOrderReferencedDocument/ram:LineID", "Add_ReferencedDocument");
                T("BT-133", "Buchungsreferenz des Käufers für die Rechnungsposition", "Invoice line Buyer accounting reference", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ReceivableSpecifiedTradeAccountingAccount/ram:ID", "Add_SpecifiedLineTradeSettlement_ReceivableSpecifiedTradeAccountingAccount, Get_SpecifiedLineTradeSettlement_ReceivableSpecifiedTradeAccountingAccount");
                T("BT-134", "Anfangsdatum des Rechnungspositionszeitraums", "Invoice line period start date", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:BillingSpecifiedPeriod/ram:StartDateTime/udt:DateTimeString", "ItemWriteBillingPeriod");
                T("BT-135", "Enddatum des Rechnungspositionszeitraums", "Invoice line period end date", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:BillingSpecifiedPeriod/ram:EndDateTime/udt:DateTimeString", "ItemWriteBillingPeriod");
                // The line allowance entries BT-136 to BT-140 share their paths with the line
                // charge entries BT-141 to BT-145, just as on document level. The allowance codes
                // are registered first, so they own those path keys.
                T("BT-136", "Betrag des Abschlags auf Ebene der Rechnungsposition", "Invoice line allowance amount", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:ActualAmount", "addItemSpecifiedTradeAllowanceCharge, getItemSpecifiedTradeAllowanceCharge");
                T("BT-137", "Grundbetrag des Abschlags auf Ebene der Rechnungsposition", "Invoice line allowance base amount", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:BasisAmount", "addItemSpecifiedTradeAllowanceCharge, getItemSpecifiedTradeAllowanceCharge");
                T("BT-138", "Prozentualer Abschlag auf Ebene der Rechnungsposition", "Invoice line allowance percentage", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:CalculationPercent", "addItemSpecifiedTradeAllowanceCharge, getItemSpecifiedTradeAllowanceCharge");
                T("BT-139", "Grund für den Abschlag auf Ebene der Rechnungsposition", "Invoice line allowance reason", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:Reason", "addItemSpecifiedTradeAllowanceCharge, getItemSpecifiedTradeAllowanceCharge");
                T("BT-140", "Code für den Grund für den Abschlag auf Ebene der Rechnungsposition", "Invoice line allowance reason code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:ReasonCode", "addItemSpecifiedTradeAllowanceCharge, getItemSpecifiedTradeAllowanceCharge");
                // BT-136 already holds this path, so this entry and the line charge entries up to
                // BT-145 are reachable only through Find.
                T("BT-141", "Betrag des Zuschlags auf Ebene der Rechnungsposition", "Invoice line charge amount", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:ActualAmount", "addItemSpecifiedTradeAllowanceCharge, getItemSpecifiedTradeAllowanceCharge");
                T("BT-142", "Grundbetrag des Zuschlags auf Ebene der Rechnungsposition", "Invoice line charge base amount", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:BasisAmount", "addItemSpecifiedTradeAllowanceCharge, getItemSpecifiedTradeAllowanceCharge");
                T("BT-143", "Prozentualer Zuschlag auf Ebene der Rechnungsposition", "Invoice line charge percentage", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:CalculationPercent", "addItemSpecifiedTradeAllowanceCharge, getItemSpecifiedTradeAllowanceCharge");
                T("BT-144", "Grund für den Zuschlag auf Ebene der Rechnungsposition", "Invoice line charge reason", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:Reason", "addItemSpecifiedTradeAllowanceCharge, getItemSpecifiedTradeAllowanceCharge");
                T("BT-145", "Code für den Grund für den Zuschlag auf Ebene der Rechnungsposition", "Invoice line charge reason code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge/ram:ReasonCode", "addItemSpecifiedTradeAllowanceCharge, getItemSpecifiedTradeAllowanceCharge");
                // The net price lives under NetPriceProductTradePrice and the gross price in
                // BT-148 under GrossPriceProductTradePrice, so the two ChargeAmount leaves have
                // different keys.
                T("BT-146", "Nettopreis des Artikels", "Item net price", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:NetPriceProductTradePrice/ram:ChargeAmount", "AddProduct_Basic, AddProduct_Comfort");
                // The price discount sits under
                // GrossPriceProductTradePrice/AppliedTradeAllowanceCharge. This is a different
                // path from the line SpecifiedTradeAllowanceCharge used by BT-136 to BT-145, so
                // BT-147 gets its own path key.
                T("BT-147", "Nachlass auf den Artikelpreis", "Item price discount", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowanceCharge/ram:ActualAmount", "AddProduct_Comfort, AddProduct_Comfort_Quick");
                T("BT-148", "Bruttopreis des Artikels", "Item gross price", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:ChargeAmount", "AddProduct_Basic, AddProduct_Comfort, AddProduct_Comfort_Quick");
                T("BT-149", "Basismenge zum Artikelpreis", "Item price base quantity", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:NetPriceProductTradePrice/ram:BasisQuantity", "AddProduct_Basic, AddProduct_Comfort");
                // Like BT-130, this path ends in an @unitCode attribute step, here on the
                // BasisQuantity element of BT-149. Attribute and element are registered as
                // separate keys.
                T("BT-150", "Code der Maßeinheit der Basismenge zum Artikelpreis", "Item price base quantity unit of measure code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:NetPriceProductTradePrice/ram:BasisQuantity/@unitCode", "AddProduct_Comfort");
                // BT-151 and BT-152 are below the line-level ApplicableTradeTax, which BG-30
                // registers. This is a distinct element from the header ApplicableTradeTax under
                // BG-23.
                T("BT-151", "Code der Umsatzsteuerkategorie des in Rechnung", "Invoiced item VAT category code", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode", "AddProduct_Comfort, AddProduct_Comfort_Quick, GetItemTradeTax");
                T("BT-152", "Umsatzsteuersatz für den in Rechnung gestellten Artikel", "Invoiced item VAT rate", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:RateApplicablePercent", "AddProduct_Comfort, AddProduct_Comfort_Quick, GetItemTradeTax");
                T("BT-153", "Artikelname", "Item name", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:Name", "AddProduct_Basic, AddProduct_Comfort, AddProduct_Comfort_Quick");
                T("BT-154", "Artikelbeschreibung", "Item description", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:Description", "AddProduct_Basic, AddProduct_Comfort, AddProduct_Comfort_Quick");
                T("BT-155", "Artikelkennung des Verkäufers", "Item Seller's identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:SellerAssignedID", "AddProduct_Comfort, AddProduct_Comfort_Quick, Trade_ItemTradeSellerAssignedID");
                T("BT-156", "Artikelkennung des Käufers", "Item Buyer's identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:BuyerAssignedID", "Trade_ItemTradeBuyerAssignedID, TradeProductBuyerAssignedID");
                T("BT-157", "Kennung eines Artikels nach registriertem Schema", "Item standard identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:GlobalID", "AddProduct_Comfort, GlobalIDFromString");
                T("BT-158", "Kennung der Artikelklassifizierung", "Item classification identifier", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:DesignatedProductClassification/ram:ClassCode", "addDesignatedProductClassification");
                T("BT-159", "Artikelherkunftsland", "Item country of origin", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:OriginTradeCountry/ram:ID", "WriteLineItemOriginTradeCountry");
                T("BT-160", "Artikelattributname", "Item attribute name", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ApplicableProductCharacteristic/ram:Description", "addApplicableProductCharacteristics, getApplicableProductCharacteristics");
                T("BT-161", "Artikelattributwert", "Item attribute value", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ApplicableProductCharacteristic/ram:Value", "addApplicableProductCharacteristics, getApplicableProductCharacteristics");
                // The third address lines come after BT-161 rather than next to lines one and two.
                // Registration order matters only where paths repeat, and the LineThree paths are
                // unique, so this placement does not change any lookup result.
                T("BT-162", "Zeile 3 der Verkäuferanschrift", "Seller address line 3", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress/ram:LineThree", "WriteSeller");
                T("BT-163", "Zeile 3 der Käuferanschrift", "Buyer address line 3", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:LineThree", "WriteBuyer");
                T("BT-164", "Zeile 3 der Steuerbevollmächtigtenanschrift", "Tax representative address line 3", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:PostalTradeAddress/ram:LineThree", "");
                T("BT-165", "Zeile 3 der Lieferanschrift", "Deliver to address line 3", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:PostalTradeAddress/ram:LineThree", "WriteShipToTradeParty");

                // BUSINESS GROUPS (BG-1..BG-32)
                T("BG-1", "Freitext zur Rechnung", "Invoice note", "/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:IncludedNote", "Add_Invoice_Document_Note, AddDocumentNote, Create_Invoice");
                // Group entries use the path of the containing element: BG-1 points at the header
                // IncludedNote, and BG-2 at ExchangedDocumentContext, the parent of BT-23 and
                // BT-24. No earlier entry uses either exact string, so both groups are reachable
                // by path.
                T("BG-2", "Prozesssteuerung", "Process control", "/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext", "");
                // The group path is the InvoiceReferencedDocument element whose leaves BT-25 and
                // BT-26 were registered above. The bare element path is new, so FindByPath on it
                // returns BG-3.
                T("BG-3", "Referenz auf die vorausgegangene Rechnung", "Preceding Invoice reference", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceReferencedDocument", "AddInvoiceReferencedDocument, GetInvoiceReferencedDocument, InvoiceReferencedDocuments");
                // BG-4 to BG-9 register the seller and buyer party elements and their
                // PostalTradeAddress and DefinedTradeContact children. Each string ends one step
                // short of the BT leaves, so none of them collides with an earlier key.
                T("BG-4", "Verkäufer", "Seller", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty", "WriteSeller");
                T("BG-5", "Postanschrift des Verkäufers", "Seller postal address", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress", "WriteSeller");
                T("BG-6", "Kontaktdaten des Verkäufers", "Seller contact", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:DefinedTradeContact", "WriteSellerContactPerson");
                T("BG-7", "Käufer", "Buyer", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty", "WriteBuyer");
                T("BG-8", "Postanschrift des Käufers", "Buyer postal address", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress", "WriteBuyer");
                T("BG-9", "Kontaktdaten des Käufers", "Buyer contact", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:DefinedTradeContact", "WriteBuyerContactPerson");
                // BG-10 points at PayeeTradeParty under the settlement element, the parent of the
                // BT-59 to BT-61 leaves.
                T("BG-10", "Zahlungsempfänger", "Payee", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty", "GetPayeeTradeParty, SetPayeeTradeParty");
                T("BG-11", "Steuerbevollmächtigter des Verkäufers", "Seller tax representative party", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty", "");
                T("BG-12", "Postanschrift des Steuerbevollmächtigten des Verkäufers", "Seller tax representative postal address", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:PostalTradeAddress", "");
                T("BG-13", "Lieferinformationen", "Delivery information", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty", "GetShipToTradeParty, WriteShipToTradeParty");
                T("BG-14", "Rechnungszeitraum", "Invoicing period", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:BillingSpecifiedPeriod", "GetBillingPeriod, WriteBillingPeriod");
                // BG-15 registers the ShipToTradeParty PostalTradeAddress element, one level below
                // the BG-13 path, so the two group entries have distinct keys.
                T("BG-15", "Lieferanschrift", "Deliver to address", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:PostalTradeAddress", "");
                T("BG-16", "Zahlungsanweisungen", "Payment instructions", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans", "AddPaymentMeans");
                // BG-17 points at PayeePartyCreditorFinancialAccount, the parent of BT-84 and
                // BT-85. The debtor account used by BT-91 has no group entry, so its bare element
                // path returns null from FindByPath.
                T("BG-17", "Überweisung", "Credit transfer", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:PayeePartyCreditorFinancialAccount", "");
                T("BG-18", "Informationen zur Zahlungskarte", "Payment card information", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:ApplicableTradeSettlementFinancialCard", "AddPaymentMeansCard");
                // This group's path is the whole ApplicableHeaderTradeSettlement element, an
                // ancestor of many BT paths. No earlier entry used that exact text, so FindByPath
                // on the bare settlement element returns BG-19.
                T("BG-19", "Lastschriftverfahren", "Direct debit", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement", "");
                // BG-20 and BG-21 register the identical SpecifiedTradeAllowanceCharge path. BG-20
                // comes first, so FindByPath on that element returns BG-20.
                T("BG-20", "Abschläge auf Dokumentenebene", "Document level allowances", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge", "AddTradeAllowanceCharge, GetTradeAllowanceCharge, GetTradeAllowanceChargeTax");
                // The path slot is already held by BG-20, so this group is reachable only by code.
                T("BG-21", "Zuschläge auf Dokumentenebene", "Document level charges", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge", "AddTradeAllowanceCharge, GetTradeAllowanceCharge, GetTradeAllowanceChargeTax");
                // BG-22 points at the monetary summation element that holds the BT-106 to BT-115
                // leaves. Its Sdk string is the only one listing AddMonetarySummation and
                // GetMonetarySummation.
                T("BG-22", "Gesamtsummen auf Dokumentenebene", "Document totals", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation", "AddMonetarySummation, GetMonetarySummation, getTotals");
                // BG-23 registers the header ApplicableTradeTax element, the parent of BT-7, BT-8
                // and BT-116 to BT-121.
                T("BG-23", "Umsatzsteueraufschlüsselung", "VAT breakdown", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax", "AddTradeTax");
                // BG-24 points at the header AdditionalReferencedDocument element. Its own path is
                // unique even though three BT entries below it share one IssuerAssignedID path.
                T("BG-24", "Rechnungsbegründende Unterlagen", "Additional supporting documents", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:AdditionalReferencedDocument", "Add_AdditionalReferencedDocument, Add_AdditionalReferencedFile, AddAdditionalReferencedDocument");
                // BG-25 points at IncludedSupplyChainTradeLineItem, the prefix shared by every
                // line-level entry. Without an index in the path, this one Term covers all invoice
                // lines.
                T("BG-25", "Rechnungsposition", "Invoice line", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem", "AddProduct_Basic, AddProduct_Comfort, AddProduct_Comfort_Quick");
                T("BG-26", "Rechnungspositionszeitraum", "Invoice line period", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:BillingSpecifiedPeriod", "ItemWriteBillingPeriod, Trade_ItemTradeBillingPeriod");
                // BG-27 and BG-28 repeat the line SpecifiedTradeAllowanceCharge path, as BG-20 and
                // BG-21 do on document level. BG-27 comes first and holds the path key.
                T("BG-27", "Abschläge auf Ebene der Rechnungsposition", "Invoice line allowances", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge", "addItemSpecifiedTradeAllowanceCharge, getItemSpecifiedTradeAllowanceCharge, getItemSpecifiedTradeAllowanceChargeCount");
                // BG-27 already holds this path, so only Find("BG-28") returns this Term.
                T("BG-28", "Zuschläge auf Ebene der Rechnungsposition", "Invoice line charges", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge", "addItemSpecifiedTradeAllowanceCharge, getItemSpecifiedTradeAllowanceCharge, getItemSpecifiedTradeAllowanceChargeCount");
                // BG-29 points at the whole SpecifiedLineTradeAgreement element, which contains
                // both the net and the gross price elements registered by BT-146 to BT-150.
                T("BG-29", "Detailinformationen zum Preis", "Price details", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement", "Trade_ItemTradeAgreement");
                // BG-30 registers the line-level ApplicableTradeTax under
                // SpecifiedLineTradeSettlement, the parent of BT-151 and BT-152.
                T("BG-30", "Umsatzsteuerinformationen auf der Ebene der Rechnungsposition", "Line VAT information", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax", "GetItemTradeTax, Trade_ItemTradeSettlement, Trade_ItemTradeTax");
                T("BG-31", "Artikelinformationen", "Item information", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct", "Trade_ItemTradeProduct");
                // BG-32 is the last registration. Its ApplicableProductCharacteristic path is the
                // parent of the BT-160 and BT-161 leaves and is one level below the BG-31 product
                // path.
                T("BG-32", "Artikelattribute", "Item attributes", "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ApplicableProductCharacteristic", "addApplicableProductCharacteristics, ApplicableProductCharacteristicsCount, getApplicableProductCharacteristics");

                // The finished working dictionaries become the published tables. ByPath is set
                // first; every lookup passes through Init's lock, which returns only once Map is
                // set, so both tables are complete whenever a lookup reads them.
                ByPath = NewPath;
                // Assigning Map last marks the build as finished. Until this line runs, Map stays
                // null and the next Init call would rebuild from scratch.
                Map = NewMap;
            }
        }

        /// <summary>BT-/BG-Code → Term (German/English name, XPath, SDK mappings).</summary>
        public static Term Find(string code)
        {
            // Init runs on every call and takes the lock each time. After the first successful
            // build, it returns as soon as it sees Map set.
            Init();
            Term t;
            // TryGetValue gives null for an unknown code instead of throwing, so Find("BT-999") is
            // null, while a null code makes the dictionary throw ArgumentNullException. Matching
            // ignores case, so "bg-4" finds the BG-4 Term.
            return Map.TryGetValue(code, out t) ? t : null;
        }

        /// <summary>Absolute XPath (starting with /rsm:CrossIndustryInvoice) → Term.</summary>
        public static Term FindByPath(string path)
        {
            // Runs the same one-time build as Find, so either lookup may be the first call of the
            // process.
            Init();
            Term t;
            // The match is exact and case-sensitive on the full path text, so a relative path, an
            // added position predicate such as [1], or a different prefix returns null. A path
            // shared by several codes returns the one registered first, for example BT-92 rather
            // than BT-99.
            return ByPath.TryGetValue(path, out t) ? t : null;
        }
    }
}
