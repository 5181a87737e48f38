using System;
using System.IO;
using System.Reflection;
using System.Xml;
using AlviNia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The invoice SDK (class XML): build an invoice, save it as CII, read CII and UBL back.
    /// LicKey refuses every key, so each test starts where a passed licence check would leave the
    /// object: its own _licensed state set.
    /// </summary>
    public class XmlInvoiceTests
    {
        internal static XML Licensed()
        {
            var v = iXML.ZUGFeRDVersion.xInvoice;
            var x = new XML("", ref v);
            typeof(XML).GetField("_licensed", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(x, true);
            return x;
        }

        /// <summary>SaveXML wants a path with a backslash ending in .xml; on Linux the backslash is part of the name.</summary>
        internal static string XmlPath(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "xmltests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir + "\\" + name + ".xml";
        }

        internal static void BuildSample(XML x)
        {
            Assert.True(x.CreateNewInvoice("RE-2024-001", "Vielen Dank", "15.03.2024", "102", "Rechnung", "de", "EUR"));
            x.WriteSeller("Muster GmbH", "10115", "Berlin", "Hauptstr. 1", "", "DE", "DE123456789");
            x.AddSellerTAX("11/222/33333", "FC");
            x.WriteSellerContactPerson("Max Muster", "Vertrieb", "max@muster.example", "+49 30 1234", "");
            x.set_URIUniversalCommunication("rechnung@muster.example", "EM", true);
            x.WriteBuyer("Kunde AG", "80331", "München", "Marienplatz 2", "", "DE", "K-77", "DE987654321", "04011000-12345-34");
            x.set_URIUniversalCommunication("einkauf@kunde.example", "EM", false);
            x.AddBuyerAssignedID("PO-4711");
            x.SetActualDeliveryDate("20240310");
            x.AddProduct_Comfort(1, "Pos 1", "ART-1", "2", "H87", "Widget", "Ein Widget", "100.00", "EUR", "1", "H87", false, "", "", "", "100.00", "EUR", "1", "H87", "VAT", "S", "19", "", "200.00", "EUR", "4012345678901", "0160");
            x.AddProduct_Comfort(2, "", "ART-2", "1,5", "HUR", "Service", "", "80", "EUR", "", "", false, "", "", "", "80", "EUR", "", "", "VAT", "S", "19", "", "120,00", "EUR", "", "");
            x.AddTradeAllowanceCharge(false, "320.00", "EUR", "20.00", "EUR", "VAT", "S", "19", "Rabatt", "6.25", "95");
            x.AddTradeTax("57.00", "EUR", "300.00", "EUR", "VAT", "S", "19");
            x.AddPaymentMeans(iXML.Payment_Means.SEPACreditTransfer, "Überweisung", "DE02120300000000202051", "Muster GmbH", "", "BYLADEM1001", "", "Bank", false, "", "");
            x.AddTradePaymentTerms("Zahlbar in 14 Tagen", "29.03.2024", "102");
            x.WriteTotals("320.00", "357.00", "357.00", "300.00", "57.00", "20.00", "0.00", "0.00", "0.00");
        }

        /// <summary>A copy of a saved file under the plain path (backslash read as the folder sign).</summary>
        internal static string Plain(string path)
        {
            string plain = path.Replace('\\', '/');
            // With MONO_IOMAP=all both names are the same file already.
            if (!File.Exists(plain)) File.Copy(path, plain);
            return plain;
        }

        private static XmlDocument Load(string path)
        {
            var d = new XmlDocument();
            d.LoadXml(File.ReadAllText(path));
            return d;
        }

        private static XmlNamespaceManager Ns(XmlDocument d)
        {
            var ns = new XmlNamespaceManager(d.NameTable);
            ns.AddNamespace("rsm", "urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100");
            ns.AddNamespace("ram", "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100");
            ns.AddNamespace("udt", "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100");
            return ns;
        }

        [Fact]
        public void BuildAndSaveAsCII_WritesTheInvoice()
        {
            var x = Licensed();
            BuildSample(x);
            string path = XmlPath("en16931");
            var v = iXML.ZUGFeRDVersion.xInvoice;
            Assert.True(x.SaveXML(path, "", ref v), x.LastError);
            var d = Load(path);
            var ns = Ns(d);
            Assert.Equal("CrossIndustryInvoice", d.DocumentElement.LocalName);
            Assert.Equal("urn:cen.eu:en16931:2017", d.SelectSingleNode("//rsm:ExchangedDocumentContext/ram:GuidelineSpecifiedDocumentContextParameter/ram:ID", ns).InnerText);
            Assert.Equal("RE-2024-001", d.SelectSingleNode("//rsm:ExchangedDocument/ram:ID", ns).InnerText);
            Assert.Equal("380", d.SelectSingleNode("//rsm:ExchangedDocument/ram:TypeCode", ns).InnerText);
            Assert.Equal("20240315", d.SelectSingleNode("//rsm:ExchangedDocument/ram:IssueDateTime/udt:DateTimeString", ns).InnerText);
            Assert.Equal(2, d.SelectNodes("//ram:IncludedSupplyChainTradeLineItem", ns).Count);
            Assert.Equal("1.5", d.SelectSingleNode("(//ram:SpecifiedLineTradeDelivery/ram:BilledQuantity)[2]", ns).InnerText);
            Assert.Equal("120.00", d.SelectSingleNode("(//ram:SpecifiedTradeSettlementLineMonetarySummation/ram:LineTotalAmount)[2]", ns).InnerText);
            Assert.Equal("Muster GmbH", d.SelectSingleNode("//ram:SellerTradeParty/ram:Name", ns).InnerText);
            Assert.Equal("DE123456789", d.SelectSingleNode("//ram:SellerTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID='VA']", ns).InnerText);
            Assert.Equal("04011000-12345-34", d.SelectSingleNode("//ram:ApplicableHeaderTradeAgreement/ram:BuyerReference", ns).InnerText);
            Assert.Equal("58", d.SelectSingleNode("//ram:SpecifiedTradeSettlementPaymentMeans/ram:TypeCode", ns).InnerText);
            Assert.Equal("EUR", d.SelectSingleNode("//ram:TaxTotalAmount/@currencyID", ns).Value);
            Assert.Equal("357.00", d.SelectSingleNode("//ram:DuePayableAmount", ns).InnerText);
            // The schema's order: line items first, then agreement, delivery, settlement.
            var tx = d.SelectSingleNode("//rsm:SupplyChainTradeTransaction", ns);
            Assert.Equal("ApplicableHeaderTradeSettlement", tx.LastChild.LocalName);
            Assert.True(x.Save_XMLDoc(XmlPath("xmldoc"), ""), x.LastError);
        }

        [Fact]
        public void SaveXML_WithoutLicence_WritesNothing()
        {
            var v = iXML.ZUGFeRDVersion.xInvoice;
            var x = new XML("", ref v);
            BuildSample(x);
            string path = XmlPath("nolicence");
            Assert.False(x.SaveXML(path, "NOT-A-KEY", ref v));
            Assert.Equal("NO License", x.LastError);
            Assert.False(File.Exists(path));
        }

        [Theory]
        [InlineData(iXML.ZUGFeRDProfile.minimum, "urn:factur-x.eu:1p0:minimum", 0)]
        [InlineData(iXML.ZUGFeRDProfile.basicwl, "urn:factur-x.eu:1p0:basicwl", 0)]
        [InlineData(iXML.ZUGFeRDProfile.basic, "urn:cen.eu:en16931:2017#compliant#urn:factur-x.eu:1p0:basic", 2)]
        [InlineData(iXML.ZUGFeRDProfile.comfort, "urn:cen.eu:en16931:2017", 2)]
        [InlineData(iXML.ZUGFeRDProfile.extended, "urn:cen.eu:en16931:2017#conformant#urn:factur-x.eu:1p0:extended", 2)]
        [InlineData(iXML.ZUGFeRDProfile.xrechnung, "urn:cen.eu:en16931:2017#compliant#urn:xeinkauf.de:kosit:xrechnung_3.0", 2)]
        public void SaveXML_WritesEachProfile(iXML.ZUGFeRDProfile profile, string guideline, int lines)
        {
            var x = Licensed();
            BuildSample(x);
            x.AddPaymentMeansCard(iXML.Payment_Means.BankCard, "Karte", "4111", "Max Muster");
            // Fields that only some profiles' schemas carry, or carry in their own order and types.
            x.set_ZUGFeRD_TestIndikator(true);
            x.AddBuyerOrderReferencedDocument("PO-4711", "20240301", "102", "", "3");
            x.AddSellerAssignedID("AB-0815", "20240302", "102");
            x.AddAdditionalReferencedDocument("ANG-77", "130");
            x.AddSpecifiedProcuringProject("PRJ-1", "Umbau");
            x.ZUGFeRDData.TradeSettlement.TradeTAX[0].TaxPointDate = "20240310";
            x.Add_Trade_ItemTradeNote(0, "Farbe nach Muster");
            x.setActualDeliveryDateItem(0, "20240309");
            x.AddDeliveryNoteItem(0, "LS-1", "20240309", "102");
            x.ZUGFeRD_Profile = profile;
            string path = XmlPath(profile.ToString());
            var v = iXML.ZUGFeRDVersion.xInvoice;
            Assert.True(x.SaveXML(path, "", ref v), x.LastError);
            var validation = new AlviNia.Validation.InvoiceValidation { Language = "en" };
            validation.Run(File.ReadAllBytes(path));
            Assert.True(validation.SchemaValid, validation.Report());
            var d = Load(path);
            var ns = Ns(d);
            Assert.Equal(guideline, d.SelectSingleNode("//ram:GuidelineSpecifiedDocumentContextParameter/ram:ID", ns).InnerText);
            Assert.Equal(lines, d.SelectNodes("//ram:IncludedSupplyChainTradeLineItem", ns).Count);
            // MINIMUM keeps only four totals; the others keep the line total.
            Assert.Equal(profile != iXML.ZUGFeRDProfile.minimum, d.SelectSingleNode("//ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:LineTotalAmount", ns) != null);
            // XRechnung names the Peppol business process (BT-23).
            var bp = d.SelectSingleNode("//ram:BusinessProcessSpecifiedDocumentContextParameter/ram:ID", ns);
            Assert.Equal(profile == iXML.ZUGFeRDProfile.xrechnung, bp != null && bp.InnerText == "urn:fdc:peppol.eu:2017:poacc:billing:01:1.0");
            // The bank's account name, its BIC, the card and the article numbers come from EN 16931 on (BASIC WL and BASIC have none).
            bool en16931 = profile >= iXML.ZUGFeRDProfile.comfort;
            Assert.Equal(en16931, d.SelectSingleNode("//ram:ApplicableTradeSettlementFinancialCard/ram:ID", ns) != null);
            Assert.Equal(en16931, d.SelectSingleNode("//ram:PayeePartyCreditorFinancialAccount/ram:AccountName", ns) != null);
            Assert.Equal(en16931, d.SelectSingleNode("//ram:PayeeSpecifiedCreditorFinancialInstitution/ram:BICID", ns) != null);
            Assert.Equal(en16931, d.SelectSingleNode("//ram:SpecifiedTradeProduct/ram:SellerAssignedID", ns) != null);
        }

        [Fact]
        public void ExtendedOnlyFields_AreWrittenOnlyForExtended()
        {
            foreach (var profile in new[] { iXML.ZUGFeRDProfile.comfort, iXML.ZUGFeRDProfile.extended })
            {
                var x = Licensed();
                BuildSample(x);
                x.ZUGFeRD_Profile = profile;
                x.AddDocumentNote("Lieferung frei Haus", "AAI", "ABC");
                x.ZUGFeRD_Profile = profile;
                string path = XmlPath("ext" + profile);
                var v = iXML.ZUGFeRDVersion.xInvoice;
                Assert.True(x.SaveXML(path, "", ref v), x.LastError);
                var d = Load(path);
                var ns = Ns(d);
                Assert.Equal(profile == iXML.ZUGFeRDProfile.extended, d.SelectSingleNode("//rsm:ExchangedDocument/ram:IncludedNote/ram:ContentCode", ns) != null);
                Assert.Equal(profile == iXML.ZUGFeRDProfile.extended, d.SelectSingleNode("//rsm:ExchangedDocument/ram:Name", ns) != null);
            }
        }

        [Fact]
        public void SavedCII_ReadsBackThroughTheGetters()
        {
            var x = Licensed();
            BuildSample(x);
            string path = XmlPath("roundtrip");
            var v = iXML.ZUGFeRDVersion.xInvoice;
            Assert.True(x.SaveXML(path, "", ref v), x.LastError);

            var y = Licensed();
            Assert.True(y.FillZUGFeRD_Structure(Plain(path), ""), y.LastError);
            Assert.False(y.is_UBL);
            Assert.Equal("RE-2024-001", y.ZUGFeRDData.HeaderExchangedDocument.Document_ID);
            Assert.Equal("DE123456789", y.get_VATNumber(false));
            Assert.Equal("DE987654321", y.get_VATNumber(true));
            string netto = "", total = "", due = "", taxable = "", tax = "", discount = "", prepaid = "", rounding = "", charge = "", cur = "";
            y.getTotals(ref netto, ref total, ref due, ref taxable, ref tax, ref discount, ref prepaid, ref rounding, ref charge, ref cur);
            Assert.Equal(new[] { "320.00", "357.00", "357.00", "300.00", "57.00", "20.00", "EUR" }, new[] { netto, total, due, taxable, tax, discount, cur });
            Assert.Equal(1, y.PaymentTermsCount());
            string desc = "", amount = "", percent = "", mandate = "", basisDate = "", period = "", dueDate = "", basis = "";
            y.TradePaymentTerm(0, ref desc, ref amount, ref percent, ref mandate, ref basisDate, ref period, ref dueDate, ref basis);
            Assert.Equal("Zahlbar in 14 Tagen", desc);
            Assert.Equal("20240329", dueDate);
            var items = y.get_Invoice_TradeItems();
            Assert.Equal(2, items.ItemCount);
            Assert.Equal("Widget", items.get_Item(0).Item.TradeProduct.Name.Value);
            Assert.Equal("2", items.get_Item(1).PositionNumber_LineID);
            Assert.Equal("4012345678901", y.ZUGFeRDData.TradeItems[0].TradeProduct.GlobalID.GlobalID);
            Assert.Equal(iXML.Payment_Means.SEPACreditTransfer, y.ZUGFeRDData.TradeSettlement.PaymentMeans[0].TypeCode);
            Assert.Equal("DE02120300000000202051", y.ZUGFeRDData.TradeSettlement.PaymentMeans[0].CreditorFinancialAccount.IBANID);
            Assert.Equal("PO-4711", y.ZUGFeRDData.Buyer.OrderReferencedDocument.IssuerAssignedID);
            Assert.Equal(iXML.ZUGFeRDProfile.comfort, y.ZUGFeRD_Profile);

            // Saved again, the read invoice gives the same XML body.
            string again = XmlPath("roundtrip2");
            Assert.True(y.SaveXML(again, "", ref v), y.LastError);
            Assert.Equal(Load(path).DocumentElement.OuterXml, Load(again).DocumentElement.OuterXml);
        }

        [Fact]
        public void DiscountBasisAndLogisticsChargeTaxType_AreHandedBack()
        {
            var x = Licensed();
            x.AddTradePaymentTerms("2 % Skonto", "", "", "", "", "", "2", "6.40", "320.00");
            x.AddLogisticsServiceCharge("Fracht", "10.00", "EUR", "VAT", "S", "19");
            string desc = "", amount = "", percent = "", mandate = "", basisDate = "", period = "", dueDate = "", basis = "";
            x.TradePaymentTerm(0, ref desc, ref amount, ref percent, ref mandate, ref basisDate, ref period, ref dueDate, ref basis);
            Assert.Equal(new[] { "6.40", "320.00" }, new[] { amount, basis });
            string chargeText = "", chargeAmount = "", currency = "", typeCode = "", category = "", rate = "";
            x.GetLogisticsServiceCharge(0, ref chargeText, ref chargeAmount, ref currency, ref typeCode, ref category, ref rate);
            Assert.Equal(new[] { "Fracht", "10.00", "VAT", "S" }, new[] { chargeText, chargeAmount, typeCode, category });
        }

        [Fact]
        public void ReferencedInvoiceWithoutDate_ReadsBackWithEmptyDate()
        {
            var x = Licensed();
            BuildSample(x);
            x.AddInvoiceReferencedDocument("RE-2023-099", "", "", "");
            string path = XmlPath("refnodate");
            var v = iXML.ZUGFeRDVersion.xInvoice;
            Assert.True(x.SaveXML(path, "", ref v), x.LastError);

            var y = Licensed();
            Assert.True(y.FillZUGFeRD_Structure(Plain(path), ""), y.LastError);
            Assert.Equal(1, y.InvoiceReferencedDocuments());
            string id = "", date = "old", format = "old", type = "old";
            y.GetInvoiceReferencedDocument(0, ref id, ref date, ref format, ref type);
            Assert.Equal(new[] { "RE-2023-099", "", "", "" }, new[] { id, date, format, type });
        }

        [Fact]
        public void LoadXML_OfALockedFile_ReturnsAnEmptyDocument()
        {
            var x = Licensed();
            BuildSample(x);
            string path = XmlPath("locked");
            var v = iXML.ZUGFeRDVersion.xInvoice;
            Assert.True(x.SaveXML(path, "", ref v), x.LastError);
            path = Plain(path);
            Assert.Equal("CrossIndustryInvoice", x.LoadXML(path, "").DocumentElement.LocalName);
            using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                Assert.Null(x.LoadXML(path, "").DocumentElement);
        }

        [Fact]
        public void ZUGFeRD1_IsWrittenWithItsNames_AndReadBack()
        {
            var x = Licensed();
            BuildSample(x);
            string path = XmlPath("zugferd1");
            var v = iXML.ZUGFeRDVersion.ZUGFeRD1;
            Assert.True(x.SaveXML(path, "", ref v), x.LastError);
            var d = Load(path);
            var ns = new XmlNamespaceManager(d.NameTable);
            ns.AddNamespace("rsm", "urn:ferd:CrossIndustryDocument:invoice:1p0");
            ns.AddNamespace("ram", "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:12");
            Assert.Equal("CrossIndustryDocument", d.DocumentElement.LocalName);
            Assert.Equal("urn:ferd:CrossIndustryDocument:invoice:1p0:comfort", d.SelectSingleNode("//rsm:SpecifiedExchangedDocumentContext/ram:GuidelineSpecifiedDocumentContextParameter/ram:ID", ns).InnerText);
            Assert.Equal("RE-2024-001", d.SelectSingleNode("//rsm:HeaderExchangedDocument/ram:ID", ns).InnerText);
            // Header parts come first, the line items last.
            var tx = d.SelectSingleNode("//rsm:SpecifiedSupplyChainTradeTransaction", ns);
            Assert.Equal("ApplicableSupplyChainTradeAgreement", tx.FirstChild.LocalName);
            Assert.Equal("IncludedSupplyChainTradeLineItem", tx.LastChild.LocalName);
            Assert.Equal("357.00", d.SelectSingleNode("//ram:ApplicableSupplyChainTradeSettlement/ram:SpecifiedTradeSettlementMonetarySummation/ram:DuePayableAmount", ns).InnerText);

            var y = Licensed();
            Assert.True(y.FillZUGFeRD_Structure(Plain(path), ""), y.LastError);
            Assert.Equal(iXML.ZUGFeRDProfile.comfort, y.ZUGFeRD_Profile);
            Assert.Equal("357.00", y.GetMonetarySummation(iXML.SummationType.DuePayableAmount));
            Assert.Equal("19.00", y.ZUGFeRDData.TradeItems[0].TradeSettlement.TradeTax.RateApplicablePercent);
            Assert.Equal("PO-4711", y.ZUGFeRDData.Buyer.OrderReferencedDocument.IssuerAssignedID);
        }

        [Fact]
        public void InvoiceXmlInsideAPdf_IsFoundAndRead()
        {
            var x = Licensed();
            BuildSample(x);
            string xmlPath = XmlPath("inpdf");
            var v = iXML.ZUGFeRDVersion.xInvoice;
            Assert.True(x.SaveXML(xmlPath, "", ref v), x.LastError);
            string pdfPath = Path.Combine(Path.GetTempPath(), "xmlpdf_" + Guid.NewGuid().ToString("N") + ".pdf");
            var pdf = new PdfSharp.Pdf.PdfDocument();
            pdf.AddPage();
            pdf.AddEmbeddedFile("notes.txt", new MemoryStream(System.Text.Encoding.ASCII.GetBytes("no invoice")));
            pdf.AddEmbeddedFile("factur-x.xml", new MemoryStream(File.ReadAllBytes(xmlPath)));
            pdf.Save(pdfPath);

            int length = 0;
            byte[] found = x.GetZUGFeRD_XMLfromPDF(pdfPath, "", ref length);
            Assert.Equal(File.ReadAllBytes(xmlPath), found);
            Assert.Equal(found.Length, length);
            Assert.Contains("RE-2024-001", x.ExtractXML(pdfPath));
        }

        private const string Ubl = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<Invoice xmlns=""urn:oasis:names:specification:ubl:schema:xsd:Invoice-2"" xmlns:cac=""urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2"" xmlns:cbc=""urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"">
  <cbc:CustomizationID>urn:cen.eu:en16931:2017#compliant#urn:xeinkauf.de:kosit:xrechnung_3.0</cbc:CustomizationID>
  <cbc:ProfileID>urn:fdc:peppol.eu:2017:poacc:billing:01:1.0</cbc:ProfileID>
  <cbc:ID>UBL-42</cbc:ID>
  <cbc:IssueDate>2024-05-02</cbc:IssueDate>
  <cbc:DueDate>2024-06-01</cbc:DueDate>
  <cbc:InvoiceTypeCode>380</cbc:InvoiceTypeCode>
  <cbc:Note>#AAI#Danke</cbc:Note>
  <cbc:DocumentCurrencyCode>EUR</cbc:DocumentCurrencyCode>
  <cbc:BuyerReference>991-01234-56</cbc:BuyerReference>
  <cac:AccountingSupplierParty><cac:Party>
    <cbc:EndpointID schemeID=""EM"">info@lieferant.example</cbc:EndpointID>
    <cac:PostalAddress><cbc:StreetName>Weg 3</cbc:StreetName><cbc:CityName>Hamburg</cbc:CityName><cbc:PostalZone>20095</cbc:PostalZone><cac:Country><cbc:IdentificationCode>DE</cbc:IdentificationCode></cac:Country></cac:PostalAddress>
    <cac:PartyTaxScheme><cbc:CompanyID>DE111222333</cbc:CompanyID><cac:TaxScheme><cbc:ID>VAT</cbc:ID></cac:TaxScheme></cac:PartyTaxScheme>
    <cac:PartyLegalEntity><cbc:RegistrationName>Lieferant KG</cbc:RegistrationName><cbc:CompanyLegalForm>HRA 1234 Hamburg</cbc:CompanyLegalForm></cac:PartyLegalEntity>
  </cac:Party></cac:AccountingSupplierParty>
  <cac:AccountingCustomerParty><cac:Party>
    <cac:PostalAddress><cbc:CityName>Köln</cbc:CityName><cbc:PostalZone>50667</cbc:PostalZone><cac:Country><cbc:IdentificationCode>DE</cbc:IdentificationCode></cac:Country></cac:PostalAddress>
    <cac:PartyLegalEntity><cbc:RegistrationName>Amt Köln</cbc:RegistrationName></cac:PartyLegalEntity>
  </cac:Party></cac:AccountingCustomerParty>
  <cac:PaymentMeans><cbc:PaymentMeansCode>58</cbc:PaymentMeansCode><cac:PayeeFinancialAccount><cbc:ID>DE75512108001245126199</cbc:ID></cac:PayeeFinancialAccount></cac:PaymentMeans>
  <cac:PaymentTerms><cbc:Note>30 Tage netto</cbc:Note></cac:PaymentTerms>
  <cac:TaxTotal><cbc:TaxAmount currencyID=""EUR"">7.00</cbc:TaxAmount>
    <cac:TaxSubtotal><cbc:TaxableAmount currencyID=""EUR"">100.00</cbc:TaxableAmount><cbc:TaxAmount currencyID=""EUR"">7.00</cbc:TaxAmount>
      <cac:TaxCategory><cbc:ID>S</cbc:ID><cbc:Percent>7</cbc:Percent><cac:TaxScheme><cbc:ID>VAT</cbc:ID></cac:TaxScheme></cac:TaxCategory></cac:TaxSubtotal></cac:TaxTotal>
  <cac:LegalMonetaryTotal><cbc:LineExtensionAmount currencyID=""EUR"">100.00</cbc:LineExtensionAmount><cbc:TaxExclusiveAmount currencyID=""EUR"">100.00</cbc:TaxExclusiveAmount><cbc:TaxInclusiveAmount currencyID=""EUR"">107.00</cbc:TaxInclusiveAmount><cbc:PayableAmount currencyID=""EUR"">107.00</cbc:PayableAmount></cac:LegalMonetaryTotal>
  <cac:InvoiceLine><cbc:ID>1</cbc:ID><cbc:InvoicedQuantity unitCode=""C62"">4</cbc:InvoicedQuantity><cbc:LineExtensionAmount currencyID=""EUR"">100.00</cbc:LineExtensionAmount>
    <cac:Item><cbc:Name>Buch</cbc:Name><cac:SellersItemIdentification><cbc:ID>B-1</cbc:ID></cac:SellersItemIdentification>
      <cac:ClassifiedTaxCategory><cbc:ID>S</cbc:ID><cbc:Percent>7</cbc:Percent><cac:TaxScheme><cbc:ID>VAT</cbc:ID></cac:TaxScheme></cac:ClassifiedTaxCategory></cac:Item>
    <cac:Price><cbc:PriceAmount currencyID=""EUR"">25.00</cbc:PriceAmount></cac:Price></cac:InvoiceLine>
</Invoice>";

        [Fact]
        public void UblInvoice_ReadsIntoTheModel_AndSavesAsCII()
        {
            string path = XmlPath("ubl").Replace('\\', '/');
            File.WriteAllText(path, Ubl);
            var x = Licensed();
            Assert.True(x.FillZUGFeRD_Structure(path, ""), x.LastError);
            Assert.True(x.is_UBL);
            Assert.Equal("UBL-42", x.ZUGFeRDData.HeaderExchangedDocument.Document_ID);
            Assert.Equal("20240502", x.ZUGFeRDData.HeaderExchangedDocument.Document_Date);
            Assert.Equal("Lieferant KG", x.SellerName);
            Assert.Equal("DE111222333", x.get_VATNumber(false));
            Assert.Equal("991-01234-56", x.BuyerReference);
            Assert.Equal("107.00", x.GetMonetarySummation(iXML.SummationType.DuePayableAmount));
            Assert.Equal(iXML.ZUGFeRDProfile.xrechnung, x.ZUGFeRD_Profile);
            Assert.Equal("AAI", x.ZUGFeRDData.HeaderExchangedDocument.Document_Note[0].SubjectCode);
            Assert.Equal("20240601", x.ZUGFeRDData.TradeSettlement.TradePaymentTerms[0].DueDate.Document_Date);
            Assert.Equal("4", x.ZUGFeRDData.TradeItems[0].TradeDelivery.BilledQuantity.BasisQuantity);
            Assert.Equal("B-1", x.get_ItemSellerID(0));

            // The UBL invoice saved as CII keeps its guideline and values.
            string cii = XmlPath("ubl2cii");
            var v = iXML.ZUGFeRDVersion.xInvoice;
            Assert.True(x.SaveXML(cii, "", ref v), x.LastError);
            var y = Licensed();
            Assert.True(y.FillZUGFeRD_Structure(Plain(cii), ""), y.LastError);
            Assert.False(y.is_UBL);
            Assert.Equal("urn:cen.eu:en16931:2017#compliant#urn:xeinkauf.de:kosit:xrechnung_3.0", y.ZUGFeRDData.SpecifiedExchangedDocumentContext.GuidelineSpecifiedDocumentContextParameterSTR);
            Assert.Equal("Buch", y.ZUGFeRDData.TradeItems[0].TradeProduct.Name.Value);
            Assert.Equal("HRA 1234 Hamburg", y.ZUGFeRDData.Seller.Description);
            Assert.Equal("107.00", y.GetMonetarySummation(iXML.SummationType.GrandTotalAmount));
        }

        [Fact]
        public void FillZUGFeRD_Structure_RejectsOtherXml()
        {
            string path = XmlPath("other").Replace('\\', '/');
            File.WriteAllText(path, "<order><id>1</id></order>");
            var x = Licensed();
            Assert.False(x.FillZUGFeRD_Structure(path, ""));
            Assert.Contains("Not an invoice", x.LastError);
            string text = XmlPath("text").Replace('\\', '/');
            File.WriteAllText(text, "just text");
            Assert.False(x.FillZUGFeRD_Structure(text, ""));
            Assert.Equal("XML could not be read: " + text, x.LastError);
        }

        [Theory]
        [InlineData("1.005", 2, false, "1.01")]
        [InlineData("-1.005", 2, false, "-1.01")]
        [InlineData("1.234,565", 2, false, "1234.57")]
        [InlineData("1,234.5", 2, false, "1234.50")]
        [InlineData("2,5", 4, false, "2.50")]
        [InlineData("2,5", 4, true, "2.5000")]
        [InlineData("0.123456", 4, false, "0.1235")]
        [InlineData("19", 2, false, "19.00")]
        public void NormalizeAmount_RoundsHalfAwayFromZero(string input, int decimals, bool fixedDecimals, string expected)
        {
            var x = Licensed();
            string s = input;
            x.NormalizeAmount(ref s, decimals, fixedDecimals);
            Assert.Equal(expected, s);
        }

        [Fact]
        public void NormalizeAmount_EightDigitsWhenAsked_AndThrowsOnText()
        {
            var x = Licensed();
            x.EightAfterKommaDigitsfor4 = true;
            string s = "0.123456789";
            x.NormalizeAmount(ref s, 4, true);
            Assert.Equal("0.12345679", s);
            string bad = "abc";
            Assert.Throws<FormatException>(() => x.NormalizeAmount(ref bad, 2, false));
        }
    }
}
