using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;

namespace AlviNia
{
    /// <summary>
    /// The invoice SDK's model: the in-memory invoice (ZUGFeRD and the structures below it, laid
    /// out after the Cross Industry Invoice tree), the code lists the SDK switches on, and the
    /// members the class XML implements for its callers.
    /// </summary>
    [ComVisible(true)]
    public interface iXML
    {
        /// <summary>Which XML syntax SaveXML writes: 0 keeps the one already set.</summary>
        public enum ZUGFeRDVersion
        {
            NotSet = 0,
            /// <summary>ZUGFeRD 1.0 (CrossIndustryDocument).</summary>
            ZUGFeRD1 = 1,
            /// <summary>ZUGFeRD 2 / Factur-X / XRechnung CII (CrossIndustryInvoice D16B).</summary>
            xInvoice = 2,
        }

        /// <summary>The guideline (profile) an invoice is written for.</summary>
        public enum ZUGFeRDProfile
        {
            not_assigned = 0,
            minimum = 1,
            basicwl = 2,
            basic = 3,
            /// <summary>EN 16931 (COMFORT).</summary>
            comfort = 4,
            extended = 5,
            xrechnung = 6,
            unknow = 7,
        }

        /// <summary>UNTDID 1001 document type codes used for invoices.</summary>
        public enum DocumentType
        {
            RequestForPayment = 71,
            SelfBilledCreditNote = 261,
            ConsolidatedCreditNote = 262,
            DelcredereCreditNote = 308,
            PartialInvoice = 326,
            CommercialInvoiceWithPackingList = 331,
            Invoice = 380,
            CreditNote = 381,
            DebitNote = 383,
            CorrectedInvoice = 384,
            PrepaymentInvoice = 386,
            SelfBilledInvoice = 389,
            FactoredInvoice = 393,
            FactoredCreditNote = 396,
            InvoiceInformation = 751,
            PartialConstructionInvoice = 875,
            PartialFinalConstructionInvoice = 876,
            FinalConstructionInvoice = 877,
        }

        /// <summary>The monetary totals of the header (BG-22).</summary>
        public enum SummationType
        {
            LineTotalAmount = 0,
            ChargeTotalAmount = 1,
            AllowanceTotalAmount = 2,
            TaxBasisTotalAmount = 3,
            TaxTotalAmount = 4,
            RoundingAmount = 5,
            GrandTotalAmount = 6,
            TotalPrepaidAmount = 7,
            DuePayableAmount = 8,
        }

        /// <summary>UNTDID 5305 VAT categories (the letters GetVatTypeByCategoryCode reads).</summary>
        public enum VAT_Category
        {
            StandardRate = 0,
            VATReverseCharge = 1,
            VATExempt = 2,
            ExemptFromTax = 3,
            ZeroRatedGoods = 4,
            FreeExportItem = 5,
            OutsideScopeOfTax = 6,
            IntraCommunitySupply = 7,
            CanaryIslands = 8,
            CeutaMelilla = 9,
            TransferredVATItaly = 10,
        }

        /// <summary>ISO/IEC 6523 ICD schemes of global identifiers.</summary>
        public enum GlobalIDSchemas
        {
            Unknown = 0,
            Sirene = 2,
            SiretCode = 9,
            Swift = 21,
            DUNS = 60,
            GLN = 88,
            EAN = 160,
            ODETTE = 177,
            CompanyNumber = 208,
        }

        /// <summary>Header documents referenced by Add_ReferencedDocument.</summary>
        public enum WhichReferencedDocument
        {
            BuyerOrderReferencedDocument = 0,
            ContractReferencedDocument = 1,
            QuotationReferencedDocument = 2,
        }

        /// <summary>Where Add_ReferencedFile puts a file: the header's additional documents or a line item.</summary>
        public enum WhichReferencedFile
        {
            AdditionalReferencedDocument = 0,
            LineItemReferencedDocument = 1,
        }

        /// <summary>ISO/IEC 6523 electronic address schemes (EAS code list); the value is the numeric code, 0 = none.</summary>
        public enum ElectronicAddressSchemes
        {
            None = 0,
            EanLocationCode = 88,
            LeitwegID = 204,
            HungaryVatNumber = 9910,
            AustriaVatNumber = 9914,
            AndorraVatNumber = 9922,
            AlbaniaVatNumber = 9923,
            BosniaAndHerzegovinaVatNumber = 9924,
            BelgiumVatNumber = 9925,
            BulgariaVatNumber = 9926,
            SwitzerlandVatNumber = 9927,
            CyprusVatNumber = 9928,
            CzechRepublicVatNumber = 9929,
            GermanyVatNumber = 9930,
            EstoniaVatNumber = 9931,
            UnitedKingdomVatNumber = 9932,
            GreeceVatNumber = 9933,
            CroatiaVatNumber = 9934,
            IrelandVatNumber = 9935,
            LiechtensteinVatNumber = 9936,
            LithuaniaVatNumber = 9937,
            LuxemburgVatNumber = 9938,
            LatviaVatNumber = 9939,
            MonacoVatNumber = 9940,
            MontenegroVatNumber = 9941,
            MacedoniaVatNumber = 9942,
            MaltaVatNumber = 9943,
            NetherlandsVatNumber = 9944,
            PolandVatNumber = 9945,
            PortugalVatNumber = 9946,
            RomaniaVatNumber = 9947,
            SerbiaVatNumber = 9948,
            SloveniaVatNumber = 9949,
            SlovakiaVatNumber = 9950,
            SanMarinoVatNumber = 9951,
            TurkeyVatNumber = 9952,
            HolySeeVatNumber = 9953,
            SwedishVatNumber = 9955,
            BelgianCrossroad = 9956,
            FrenchVatNumber = 9957,
            GermanLeitwegID = 9958,
            EmployerIdentificationNumber = 9959,
        }

        /// <summary>UNTDID 4461 payment means codes.</summary>
        public enum Payment_Means
        {
            NotDefined = 1,
            ACHCredit = 2,
            ACHDebit = 3,
            ACHDemandDebitReversal = 4,
            ACHDemandCreditReversal = 5,
            ACHDemandCredit = 6,
            ACHDemandDebit = 7,
            Hold = 8,
            NationalOrRegionalClearing = 9,
            InCash = 10,
            ACHSavingsCreditReversal = 11,
            ACHSavingsDebitReversal = 12,
            ACHSavingsCredit = 13,
            ACHSavingsDebit = 14,
            BookentryCredit = 15,
            BookentryDebit = 16,
            ACHDemandCCDCredit = 17,
            ACHDemandCCDDebit = 18,
            ACHDemandCTPCredit = 19,
            Cheque = 20,
            BankersDraft = 21,
            CertifiedBankersDraft = 22,
            BankCheque = 23,
            BillOfExchangeAwaitingAcceptance = 24,
            CertifiedCheque = 25,
            LocalCheque = 26,
            ACHDemandCTPDebit = 27,
            ACHDemandCTXCredit = 28,
            ACHDemandCTXDebit = 29,
            CreditTransfer = 30,
            DebitTransfer = 31,
            ACHDemandCCDPlusCredit = 32,
            ACHDemandCCDPlusDebit = 33,
            ACHPPD = 34,
            ACHSavingsCCDCredit = 35,
            ACHSavingsCCDDebit = 36,
            ACHSavingsCTPCredit = 37,
            ACHSavingsCTPDebit = 38,
            ACHSavingsCTXCredit = 39,
            ACHSavingsCTXDebit = 40,
            ACHSavingsCCDPlusCredit = 41,
            PaymentToBankAccount = 42,
            ACHSavingsCCDPlusDebit = 43,
            AcceptedBillOfExchange = 44,
            ReferencedHomeBankingCreditTransfer = 45,
            InterbankDebitTransfer = 46,
            HomeBankingDebitTransfer = 47,
            BankCard = 48,
            DirectDebit = 49,
            PaymentByPostgiro = 50,
            FR_Norme697_TelereglementCFONB = 51,
            UrgentCommercialPayment = 52,
            UrgentTreasuryPayment = 53,
            CreditCard = 54,
            DebitCard = 55,
            Bankgiro = 56,
            StandingAgreement = 57,
            SEPACreditTransfer = 58,
            SEPADirectDebit = 59,
            PromissoryNote = 60,
            PromissoryNoteSignedByDebtor = 61,
            PromissoryNoteSignedByDebtorEndorsedByBank = 62,
            PromissoryNoteSignedByDebtorEndorsedByThirdParty = 63,
            PromissoryNoteSignedByBank = 64,
            PromissoryNoteSignedByBankEndorsedByAnotherBank = 65,
            PromissoryNoteSignedByThirdParty = 66,
            PromissoryNoteSignedByThirdPartyEndorsedByBank = 67,
            OnlinePaymentService = 68,
            TransferAdvice = 69,
            BillDrawnByCreditorOnDebtor = 70,
            BillDrawnByCreditorOnBank = 74,
            BillDrawnByCreditorEndorsedByAnotherBank = 75,
            BillDrawnByCreditorOnBankEndorsedByThirdParty = 76,
            BillDrawnByCreditorOnThirdParty = 77,
            BillDrawnByCreditorOnThirdPartyAcceptedEndorsedByBank = 78,
            NotTransferableBankersDraft = 91,
            NotTransferableLocalCheque = 92,
            ReferenceGiro = 93,
            UrgentGiro = 94,
            FreeFormatGiro = 95,
            RequestedMethodNotUsed = 96,
            ClearingBetweenPartners = 97,
        }

        /// <summary>VATEX exemption reason codes: the member name with '_' read as '-' is the code (VATEX_132_2 is VATEX-EU-132).</summary>
        public enum TaxExemptionReasonCodes
        {
            VATEX_EU_79_C = 1,
            VATEX_132_2,
            VATEX_EU_132_1A,
            VATEX_EU_132_1B,
            VATEX_EU_132_1C,
            VATEX_EU_132_1D,
            VATEX_EU_132_1E,
            VATEX_EU_132_1F,
            VATEX_EU_132_1G,
            VATEX_EU_132_1H,
            VATEX_EU_132_1I,
            VATEX_EU_132_1J,
            VATEX_EU_132_1K,
            VATEX_EU_132_1L,
            VATEX_EU_132_1M,
            VATEX_EU_132_1N,
            VATEX_EU_132_1O,
            VATEX_EU_132_1P,
            VATEX_EU_132_1Q,
            VATEX_EU_143,
            VATEX_EU_143_1A,
            VATEX_EU_143_1B,
            VATEX_EU_143_1C,
            VATEX_EU_143_1D,
            VATEX_EU_143_1E,
            VATEX_EU_143_1F,
            VATEX_EU_143_1FA,
            VATEX_EU_143_1G,
            VATEX_EU_143_1H,
            VATEX_EU_143_1I,
            VATEX_EU_143_1J,
            VATEX_EU_143_1K,
            VATEX_EU_143_1L,
            VATEX_EU_148,
            VATEX_EU_148_A,
            VATEX_EU_148_B,
            VATEX_EU_148_C,
            VATEX_EU_148_D,
            VATEX_EU_148_E,
            VATEX_EU_148_F,
            VATEX_EU_148_G,
            VATEX_EU_151,
            VATEX_EU_151_1A,
            VATEX_EU_151_1AA,
            VATEX_EU_151_1B,
            VATEX_EU_151_1C,
            VATEX_EU_151_1D,
            VATEX_EU_151_1E,
            VATEX_EU_309,
            VATEX_EU_AE,
            VATEX_EU_D,
            VATEX_EU_F,
            VATEX_EU_G,
            VATEX_EU_I,
            VATEX_EU_IC,
            VATEX_EU_O,
            VATEX_EU_J,
            VATEX_FR_FRANCHISE,
            VATEX_FR_CNWVAT,
        }
        // ---- small building blocks ----

        /// <summary>An amount: wx is the value as text, CurrencyID its ISO 4217 code.</summary>
        [Serializable] public struct Amount { public string wx; public string CurrencyID; }
        /// <summary>A date as text with its format code (102 = yyyyMMdd).</summary>
        [Serializable] public struct DocumentDate { public string Document_Date; public string Document_DateFormat; }
        [Serializable] public struct Quantity { public string BasisQuantity; public string UnitCode; }
        [Serializable] public struct Text { public string Value; public string LanguageID; }
        [Serializable] public struct URIUniversalCommunication { public string URIID; public string schemeID; }
        [Serializable] public struct GlobalID { public string Value; public string schemeID; }
        [Serializable] public struct TAX { public string TAXType; public string TAXNumber; }
        [Serializable] public struct BinaryObject { public string FileName; public string MimeType; public string mimeCode; }
        [Serializable] public struct FinancialInstitution { public string BICID; public string GermanBankleitzahlID; public string Name; }
        [Serializable] public struct FinancialAccount { public string IBANID; public string AccountName; public string ProprietaryID; public FinancialInstitution FinancialInstitution; }
        /// <summary>A referenced document (order, contract, delivery note, invoice...).</summary>
        [Serializable] public struct ReferencedDocument { public string IssuerAssignedID; public string LineID; public string TypeCode; public string Document_Date; public string Document_DateFormat; }
        [Serializable] public struct BillingPeriod { public DocumentDate StartDateTime; public DocumentDate EndDateTime; }

        // ---- parties ----

        /// <summary>Fields every trade party holds.</summary>
        [Serializable] public struct TradeParty
        {
            public string ID; public GlobalID[] GlobalID; public string Name; public string TradingBusinessName; public string LegalID; public string LegalIDSchemeID;
            public string PersonName; public string Department; public string Telephone; public string FAX; public string email;
            public string PostCode; public string AddressLine1; public string AddressLine2; public string AddressLine3; public string City; public string Country; public string CountrySubDivisionName;
            public TAX[] TAX; public URIUniversalCommunication URIUniversalCommunication;
        }

        [Serializable] public struct Buyer
        {
            public string ID; public GlobalID[] GlobalID; public string Name; public string TradingBusinessName; public string LegalID; public string LegalIDSchemeID;
            public string PersonName; public string Department; public string Telephone; public string FAX; public string email;
            public string PostCode; public string AddressLine1; public string AddressLine2; public string AddressLine3; public string City; public string Country; public string CountrySubDivisionName;
            public TAX[] TAX; public URIUniversalCommunication URIUniversalCommunication;
            /// <summary>The buyer's order (BT-13).</summary>
            public ReferencedDocument OrderReferencedDocument;
            /// <summary>The invoice's additional supporting documents (BG-24).</summary>
            public AdditionalReferencedDocument[] AdditionalReferencedDocument;
            public string BuyerReference;
        }

        [Serializable] public struct Seller
        {
            public string ID; public GlobalID[] GlobalID; public string Name; public string TradingBusinessName; public string LegalID; public string LegalIDSchemeID;
            public string PersonName; public string Department; public string Telephone; public string FAX; public string email;
            public string PostCode; public string AddressLine1; public string AddressLine2; public string AddressLine3; public string City; public string Country; public string CountrySubDivisionName;
            public TAX[] TAX; public URIUniversalCommunication URIUniversalCommunication;
            /// <summary>The seller's order (BT-14).</summary>
            public ReferencedDocument OrderReferencedDocument;
            public string Description;
        }

        [Serializable] public struct AdditionalReferencedDocument
        {
            public string ID; public string IssuerAssignedID; public string LineID; public string TypeCode; public string ReferenceTypeCode; public string Name; public string URIID;
            public string Document_Date; public string Document_DateFormat;
            /// <summary>mimeCode holds the file's bytes as base64.</summary>
            public BinaryObject AttachmentBinaryObject;
        }

        // ---- header ----

        [Serializable] public struct DocumentNote { public string Content; public string ContentCode; public string SubjectCode; }

        [Serializable] public struct ExchangedDocumentContext
        {
            public bool TestIndicator;
            public string BusinessProcessSpecifiedDocumentContextParameter;
            public ZUGFeRDProfile GuidelineSpecifiedDocumentContextParameter;
            /// <summary>The guideline URN as written/read; set, it wins over the profile.</summary>
            public string GuidelineSpecifiedDocumentContextParameterSTR;
        }

        [Serializable] public struct HeaderExchangedDocument
        {
            public string Document_ID; public string Document_Name; public DocumentType Document_Type;
            public string Document_Date; public string Document_DateFormat; public bool Document_IsCopy; public string Document_Language;
            public DocumentNote[] Document_Note;
        }

        [Serializable] public struct SupplyChain
        {
            public DocumentDate ActualDeliveryDate;
            public TradeParty ShipToTradeParty; public TradeParty ShipFromTradeParty;
            public ReferencedDocument DespatchAdviceReferencedDocument; public ReferencedDocument ReceivingAdviceReferencedDocument; public ReferencedDocument DeliveryNoteReferencedDocument;
        }

        [Serializable] public struct VersionProperties { public bool IsKosit; public bool IsXRechnung; }

        // ---- settlement ----

        /// <summary>A tax of the header breakdown (BG-23), also used for advance payments and a line's net price.</summary>
        [Serializable] public struct TradeTax
        {
            public Amount CalculatedAmount; public string TypeCode; public string ExemptionReason; public string ExemptionReasonCode;
            public Amount BasisAmount; public Amount LineTotalBasisAmount; public Amount AllowanceChargeBasisAmount;
            public string CategoryCode; public string RateApplicablePercent; public string ApplicablePercent;
            public string DueDateTypeCode; public string TaxPointDate; public string TaxPointDateFormat;
        }

        /// <summary>A line item's tax (all text).</summary>
        [Serializable] public struct Trade_Tax
        {
            public string CalculatedAmount; public string TypeCode; public string CategoryCode; public string ApplicablePercent; public string RateApplicablePercent;
            public string Reason; public string ExemptionReasonCode;
        }

        [Serializable] public struct TradeAllowanceCharge
        {
            public bool ChargeIndicator; public string SequenceNumeric; public string CalculationPercent;
            public Amount BasisAmount; public Quantity BasisQuantity; public Amount ActualAmount;
            public string ReasonCode; public string Reason; public Trade_Tax[] CategoryTradeTax;
        }

        [Serializable] public struct AppliedTradeAllowanceCharge
        {
            public bool ChargeIndicator; public string CalculationPercent; public Amount BasisAmount; public Quantity BasisQuantity; public Amount ActualAmount;
            public string ReasonCode; public string Reason;
        }

        [Serializable] public struct LogisticsServiceCharge { public string Description; public Amount AppliedAmount; public Trade_Tax[] AppliedTradeTax; }

        [Serializable] public struct ApplicableTradePaymentDiscountTerms
        {
            public DocumentDate BasisDateTime; public string BasisPeriod; public string UnitCode; public string BasisAmount; public string CalculationPercent; public string ActualDiscountAmount;
        }

        [Serializable] public struct TradePaymentTerms
        {
            public string Description; public DocumentDate DueDate; public string DirectDebitMandateID;
            public ApplicableTradePaymentDiscountTerms ApplicableTradePaymentDiscountTerms;
        }

        [Serializable] public struct PaymentMeans
        {
            public Payment_Means TypeCode; public string Information; public string ID;
            public FinancialAccount CreditorFinancialAccount; public FinancialAccount DebtorFinancialAccount;
            public string DirectDebitID; public string DirectDebitAgencyID; public bool isDirectDebit;
            public string CardID; public string CardholderName;
        }

        [Serializable] public struct MonetarySummation
        {
            public Amount LineTotalAmount; public Amount ChargeTotalAmount; public Amount AllowanceTotalAmount; public Amount TaxBasisTotalAmount;
            public Amount TaxTotalAmount; public Amount RoundingAmount; public Amount GrandTotalAmount; public Amount TotalPrepaidAmount; public Amount DuePayableAmount;
        }

        [Serializable] public struct InvoiceReferencedDocument { public string ID; public string TypeCode; public string IssueDateTime; public string IssueDateTimeFormat; }

        [Serializable] public struct SpecifiedAdvancePayment
        {
            public Amount PaidAmount; public string ReceivedDateTime; public string ReceivedDateTimeFormat;
            public TradeTax[] IncludedTradeTax; public ReferencedDocument InvoiceSpecifiedReferencedDocument;
        }

        [Serializable] public struct SpecifiedProcuringProject { public string ID; public string Name; }

        [Serializable] public struct TradeSettlement
        {
            public string CreditorReferenceID; public string PaymentReference; public string InvoiceCurrencyCode; public string TaxCurrencyCode;
            public TradeParty InvoiceeTradeParty; public TradeParty PayeeTradeParty;
            public PaymentMeans[] PaymentMeans; public TradeTax[] TradeTAX; public BillingPeriod BillingSpecifiedPeriod;
            public TradeAllowanceCharge[] TradeAllowanceCharge; public LogisticsServiceCharge[] LogisticsServiceCharge;
            public TradePaymentTerms[] TradePaymentTerms; public MonetarySummation MonetarySummation;
            public InvoiceReferencedDocument[] InvoiceReferencedDocument; public string ReceivableSpecifiedTradeAccountingAccount;
            public SpecifiedAdvancePayment[] SpecifiedAdvancePayment;
            public ReferencedDocument ContractReferencedDocument; public ReferencedDocument QuotationReferencedDocument;
            public SpecifiedProcuringProject SpecifiedProcuringProject;
        }

        // ---- line items ----

        [Serializable] public struct ProductClassification { public string ClassCode; public string listID; public string listVersionID; public string ClassName; }
        [Serializable] public struct TradeProductCharacteristic { public string Description; public string CharacteristicsValue; public string TypeCode; public string ValueMeasure; public string ValueMeasureUnitCode; }
        [Serializable] public struct ProductGlobalID { public string GlobalID; public string GlobalID_schemeID; }

        [Serializable] public struct TradeProduct
        {
            public ProductGlobalID GlobalID; public string SellerAssignedID; public string BuyerAssignedID; public Text Name; public Text Description;
            public TradeProductCharacteristic[] ApplicableProductCharacteristics; public ProductClassification[] DesignatedProductClassification; public string OriginTradeCountry;
        }

        [Serializable] public struct GrossPriceProductTradePrice { public Amount ChargeAmount; public Quantity BasisQuantity; public AppliedTradeAllowanceCharge[] AppliedTradeAllowanceCharge; }
        [Serializable] public struct NetPriceProductTradePrice { public Amount ChargeAmount; public Quantity BasisQuantity; public TradeTax IncludedTradeTax; }

        [Serializable] public struct TradeAgreement
        {
            public GrossPriceProductTradePrice GrossPriceProductTradePrice; public NetPriceProductTradePrice NetPriceProductTradePrice;
            public ReferencedDocument BuyerOrderReferencedDocument; public ReferencedDocument ContractReferencedDocument;
            public string BuyerItemID; public string SellerItemID;
        }

        [Serializable] public struct TradeDelivery { public Quantity BilledQuantity; public DocumentDate ActualDeliveryDate; }

        [Serializable] public struct Monetary_Summation { public Amount LineTotalAmount; }

        [Serializable] public struct TradeItemSettlement
        {
            public Trade_Tax TradeTax; public BillingPeriod BillingSpecifiedPeriod; public AppliedTradeAllowanceCharge[] AppliedTradeAllowanceCharge;
            public Monetary_Summation Monetary_Summation; public ReferencedDocument InvoiceReferencedDocument; public string ReceivableSpecifiedTradeAccountingAccount;
        }

        [Serializable] public struct TradeItemNote { public string[] Content; public string ContentCode; public string SubjectCode; }

        [Serializable] public struct Attachment
        {
            public string IssuerAssignedID; public string URIID; public string LineID; public string TypeCode; public string ReferenceTypeCode; public string Name;
            public DocumentDate FormattedIssueDateTime; public BinaryObject AttachmentBinaryObject;
        }

        [Serializable] public struct DeliveryNoteReferencedDocument { public string IssuerAssignedID; public string LineID; public string Document_Date; public string Document_DateFormat; }

        [Serializable] public struct TradeItem
        {
            public string PositionNumber_LineID; public TradeItemNote[] Note; public TradeProduct TradeProduct; public TradeAgreement TradeAgreement;
            public TradeDelivery TradeDelivery; public TradeItemSettlement TradeSettlement;
            public Attachment ReferencedDocument; public DeliveryNoteReferencedDocument DeliveryDocument; public BillingPeriod BillingSpecifiedPeriod;
        }

        /// <summary>A file attached to a PDF.</summary>
        [Serializable] public struct PDFAttachment { public string FileName; public string Description; public string MimeType; public byte[] Data; }

        /// <summary>The whole invoice.</summary>
        [Serializable] public struct ZUGFeRD
        {
            public ExchangedDocumentContext SpecifiedExchangedDocumentContext; public HeaderExchangedDocument HeaderExchangedDocument;
            public Seller Seller; public Buyer Buyer; public SupplyChain SupplyChain; public TradeSettlement TradeSettlement;
            public TradeItem[] TradeItems; public VersionProperties VersionProperties;
        }

        // ---- members ----

        int AddProduct_Comfort(int PositionID, string Note, string SellerAssignedID, string BilledQuantity, string QuantityUnit, string ProductName, string ProductDescription, string GrossPrice, string GrossPriceCurrency, string BasisQuantity, string BasisQuantityUnitCode, bool AllowanceChargeIndicator, string AllowanceAmount, string AllowanceAmountCurrencyID, string AllowanceReason, string NetPrice, string NetPriceCurrencyID, string NetPriceBasisQuantity, string NetPriceBasisQauntityUnit, string TaxTypeCode, string TAXCategoryCode, string TAXPercent, string TaxExemptionReason, string TotalAmount, string TotalAmountCurrencyID, string GlobalID, string GlobalIDScheme);
        int AddProduct_Comfort(string PositionID, string Note, string SellerAssignedID, string BilledQuantity, string QuantityUnit, string ProductName, string ProductDescription, string GrossPrice, string GrossPriceCurrency, string BasisQuantity, string BasisQuantityUnitCode, bool AllowanceChargeIndicator, string AllowanceAmount, string AllowanceAmountCurrencyID, string AllowanceReason, string NetPrice, string NetPriceCurrencyID, string NetPriceBasisQuantity, string NetPriceBasisQauntityUnit, string TaxTypeCode, string TAXCategoryCode, string TAXPercent, string TaxExemptionReason, string TotalAmount, string TotalAmountCurrencyID, string GlobalID, string GlobalIDScheme);
        string AssemblyVersion();
        bool ImportCSV(ref string SellerPath, ref string BuyerPath, ref string ItemsPath, ref string TotalsPath, ref string AllowancesPath, string SeperatorChar, string ImportCharacterSet, string deliverto, string deliverfrom);
        bool is_Licensed(string LicenseKey);
        object CreateInvoiceObject(string InvoiceID, string InvoiceNote, string InvoiceDate, string InvoiceDateFormat, string InvoiceName_FreeText, string InvoiceLanguageID_2Letter_ISO, string CurrencyID);
        bool CreateNewInvoice(string InvoiceID, string InvoiceNote, string InvoiceDate, string InvoiceDateFormat, string InvoiceName_FreeText, string InvoiceLanguageID_2Letter_ISO, string CurrencyID);
        void Add_Invoice_Document_Note(string Content, string SubjectCode);
        void getApplicableProductCharacteristics(int ProductIndex, int CharacteristicsIndex, ref string Description, ref string Value, ref string TypeCode, ref string ValueMeasure, ref string ValueMeasureUnitCode);
        int addApplicableProductCharacteristics(int ProductIndex, string Description, string Value, string TypeCode, string ValueMeasure, string ValueMeasureUnitCode);
        void SetIncludedNote(string Content, string SubjectCode, string ContentCode);
        void UnloadEverything();
        bool Save_XMLDoc(string XMLPath, string LicenseKey);
        bool SaveXML(string XMLPath, string LicenseKey, ref iXML.ZUGFeRDVersion ZUGFeRDInvoiceStandard);
        XmlDocument LoadXML(string XMLPath, string LicenseKey);
        bool FillZUGFeRD_Structure(string XMLPath, string Licensekey);
        int AdditionalReferencedFileCount();
        byte[] GetAdditionalReferencedFile(int Index, ref string ID, ref string FileName, ref string MimeType, ref string IssuerAssignedID, ref string LineID, ref string TypeCode, ref string ReferenceTypeCode, ref string Document_Date, ref string Name);
        byte[] GetLineItemReferencedDocument(int LineIndex, ref string URIID, ref string FileName, ref string MimeType, ref string IssuerAssignedID, ref string LineID, ref string TypeCode, ref string ReferenceTypeCode, ref string Document_Date);
        void get_SpecifiedLineTradeSettlement_InvoiceReferencedDocument(int PositionNO, ref string IssuerAssignedID, ref string TypeCode, ref string IssueDateTime, ref string Document_DateFormat);
        iXML.VAT_Category GetVatTypeByCategoryCode(string code);
        byte[] GetZUGFeRD_XMLfromPDF(string InputPDF, string Licensekey, ref int DataLenght);
        bool MergeXMLIntoTargetPDF(string XMLPath, string PDFInputPath, string PDFOutputPath, bool DoOverWrite, string AdditionalFile, string LicenseKey, string Author, string Title, string Subject, string Keywords);
        bool MergeXMLIntoPDF(string XMLPath, string PDFInputPath, string PDFOutputPath, bool DoOverWrite, string AdditionalFile, string LicenseKey, string Author, string Title, string Subject, string Keywords);
        bool MergeXMLIntoPDFWait4PDF(string XMLPath, string PDFInputPath, string PDFOutputPath, bool DoOverWrite, int waitTimeInMilliseconds, string AdditionalFile, string LicenseKey, string Author, string Title, string Subject, string Keywords);
        bool PrintPDFDocument(string FileName, string LicenseKey, ref string PrinterName, bool AutoRotate, bool AutoScaling, ref string PrintTitle, string Password, int StartPage, int EndPage);
        bool ValidateXmlAgainstXsd(string xmlPath, string xsdPath, string schemaNamespace);
        List<string> GetXSDValidationErrors();
        bool AddDeliveryNoteItem(int ItemIndex, string DocumentID, string DocumentDate, string DocumentDateFormat, string DeliveryNoteLineID);
        bool SignPDFRemote(string InputPDFPath, string OutputPDFPath, string ServerURL, string UserName, string Password, string Level, string Reason, string Location, string ContactInfo, bool DoOverWrite, string LicenseKey, ref string EffectiveLevel, int TimeoutSeconds);
        byte[] SignPDFRemoteBytes(byte[] PDFData, string ServerURL, string UserName, string Password, string Level, string Reason, string Location, string ContactInfo, string LicenseKey, ref string EffectiveLevel, int TimeoutSeconds);
        bool ValidateInvoiceXML(string XMLPath, string LicenseKey);
        bool ValidateInvoicePDF(string PDFPath, string LicenseKey);
        bool ValidateInvoiceXMLString(string XMLText, string LicenseKey);
        string ValidationMessageID(int Index);
        string ValidationMessageLevel(int Index);
        string ValidationMessageText(int Index);
        string ValidationMessageRuleText(int Index);
        string ValidationMessageLocation(int Index);
        bool SetTradeAllowanceChargeExemption(int Index, string ExemptionReason, string ExemptionReasonCode);
        bool SetLogisticsServiceChargeExemption(int Index, string ExemptionReason, string ExemptionReasonCode);
        bool ForceEN16931Guideline(int Mode);
        int CheckPDFTextAgainstXML(string PDFPath, string LicenseKey);
        bool SetSpecifiedAdvancePaymentExemption(int Index, string ExemptionReason, string ExemptionReasonCode);
        string GetSpecifiedAdvancePaymentTaxExemptionReasonCode(int index, int TaxIndex);
        int Add_Trade_ItemTradeNote(int ItemIndex, string Content, string ContentCode, string SubjectCode);
        object GetTradeItemAsObject(int index);
        void getTotals(ref string NettoTotal, ref string Total, ref string DuePayable, ref string TaxableTotal, ref string TaxTotal, ref string DiscountTotal, ref string Prepaid, ref string RoundingAmount, ref string ChargeTotal, ref string Currency);
        void WriteBuyerContactPerson(string Person_Name, string Department, string email, string Telephone, string FAX);
        int PaymentTermsCount();
        void removeTradePaymentTerms();
        void AddTradePaymentTerms(string Description, string DueDate, string DueDateFormat, string DirectDebitMandateID, string PeriodUnit, string Period, string DiscountPercent, string DiscountAmount, string BasisOfDiscountAmount);
        int LogisticsServiceChargesCount();
        void GetLogisticsServiceCharge(int Index, ref string Description, ref string AppliedAmount, ref string AppliedAmountCurrencyID, ref string TypeCode, ref string CategoryCode, ref string ApplicablePercent);
        void AddItemIncludedTradeTax(int ItemIndex, string CalculatedAmount, string TypeCode, string CategoryCode, string RateApplicablePercent, string ExemptionReason, string ExemptionReasonCode);
        int SpecifiedAdvancePaymentCount();
        void TradeItemTaxValues(int ItemNo, ref string ApplicablePercent, ref string CalculatedAmount, ref string TypeCode, ref string CategoryCode, ref string Reason);
        void AddPaymentMeans(iXML.Payment_Means Payment_Type, string Comment, string FinancialAccount_IBANID, string AccountName, string FinancialAccount_ProprietaryID, string BICID, string GermanBankleitzahlID, string BankName, bool isDirectDebit, string DirectDebitID, string DirectDebitAgencyID);
        bool SaveAsXeroCSV(string OutputCSV, bool DoOverwrite);
        void Set_Actual_DeliveryDate(string DeliveryDate, string DeliveryDateFormat);
        void setActualDeliveryDateItem(int Position, string DeliveryDateTimeString, string DeliveryDateFormat);
        void GetContractReferencedDocument(ref string IssuerAssignedID, ref string DocumentDate, ref string DocumentDateFormat);
        void GetSpecifiedProcuringProject(ref string ProjectID, ref string ProjectName);
        bool WriteAllBytes(string path, byte[] bytes);
        byte[] ReadAllBytes(string path);
        string ExtractXML(string InvoicePath);
        int InvoiceReferencedDocuments();
        void GetInvoiceReferencedDocument(int Index, ref string InvoiceReferencedDocument, ref string InvoiceReferencedDocumentDate, ref string InvoiceReferencedDocumentDateFormat, ref string TypeCode);
        string GetElectronicAddressSchemeNameFromValue(string value);
        iXML.GlobalIDSchemas GlobalIDFromString(string s);
        string GlobalID2String(iXML.GlobalIDSchemas c);
        iXML.ElectronicAddressSchemes ElectronicAddressSchemeFromString(string s);
        string ElectronicAddressSchemeToString(iXML.ElectronicAddressSchemes eas);
        void getDocumentNote(int Index, ref string Content, ref string ContentCode, ref string SubjectCode);
        void TradePaymentTerm(int Index, ref string Description, ref string ActualDiscountAmount, ref string CalculationPercent, ref string DirectDebitMandateID, ref string BasisDateTime, ref string BasisPeriod, ref string DueDate, ref string DiscountBasisAmount);
        void remove_URIUniversalCommunication();
        void WriteLineItemOriginTradeCountry(int Index, string ID);
        void addDesignatedProductClassification(int Index, string ClassCode, string listID, string listVersionID, string ClassName);
        int getItemSpecifiedTradeAllowanceChargeCount(int ItemIndex);
    }
}
