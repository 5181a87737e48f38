using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using AlviNia;
using Xunit;

namespace Tests
{
    /// <summary>CSV import in csvimporter's layout, the Xero CSV export and the code-list helpers.</summary>
    public class XmlCsvAndCodeListTests
    {
        /// <summary>csvimporter reads only paths holding a backslash; on Linux the backslash is part of the name.</summary>
        private static string Write(string dir, string name, string text)
        {
            // Path.Combine would put '/' here on Linux and the importer would not read the file.
            string p = dir + "\\" + name;
            // Written without a BOM, so the first header cell reads exactly "name", "id" and so
            // on.
            File.WriteAllText(p, text, new UTF8Encoding(false));
            return p;
        }

        [Fact]
        public void ImportCSV_BuildsTheInvoiceFromTheFiles()
        {
            string dir = Path.Combine(Path.GetTempPath(), "xmlcsv_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Semicolons, decimal commas and a dd.MM.yyyy date; the asserts below expect dot
            // decimals and yyyyMMdd after import.
            string seller = Write(dir, "seller.csv", "name;street1;postcode;city;country;vat;email;iban;bic\nMuster GmbH;Hauptstr. 1;10115;Berlin;DE;DE123456789;info@muster.example;DE02120300000000202051;BYLADEM1001\n");
            string buyer = Write(dir, "buyer.csv", "id;name;street1;postcode;city;country;email\nK-1;Kunde AG;Marienplatz 2;80331;München;DE;einkauf@kunde.example\n");
            // The second item gives "50" with no decimal part, next to "100,00" in the first.
            string items = Write(dir, "items.csv", "productname;assignedid;quantity;unit;grossprice;netprice;taxpercent;taxcategorycode;totalamount\nWidget;ART-1;2;H87;100,00;100,00;19;S;200,00\nService;ART-2;1;HUR;50;50;19;S;50\n");
            string totals = Write(dir, "totals.csv", "invoiceid;invoicedate;currency;linetotalamount;taxbasistotalamount;taxtotalamount;grandtotalamount;duepayableamount;taxcalculatedamount;taxbasisamount;taxtypecode;taxcategorycode;taxrateapplicablepercent;leitwegid\nCSV-1;01.02.2024;EUR;250,00;250,00;47,50;297,50;297,50;47,50;250,00;VAT;S;19;991-11111-22\n");
            // An empty allowances path means no allowance file is read.
            string allowances = "";
            var x = XmlInvoiceTests.Licensed();
            Assert.True(x.ImportCSV(ref seller, ref buyer, ref items, ref totals, ref allowances, ";", "utf8", "", ""), x.LastError);

            Assert.Equal("CSV-1", x.ZUGFeRDData.HeaderExchangedDocument.Document_ID);
            // 01.02.2024 is stored as 20240201.
            Assert.Equal("20240201", x.ZUGFeRDData.HeaderExchangedDocument.Document_Date);
            Assert.Equal("Muster GmbH", x.SellerName);
            Assert.Equal("Kunde AG", x.BuyerName);
            Assert.Equal("DE123456789", x.get_VATNumber(false));
            Assert.Equal(2, x.TradeItemsCount);
            Assert.Equal("Widget", x.ZUGFeRDData.TradeItems[0].TradeProduct.Name.Value);
            // "200,00" from the file is kept as "200.00".
            Assert.Equal("200.00", x.ZUGFeRDData.TradeItems[0].TradeSettlement.Monetary_Summation.LineTotalAmount.wx);
            Assert.Equal("297.50", x.GetMonetarySummation(iXML.SummationType.GrandTotalAmount));
            // The totals file's leitwegid column ends up as BuyerReference.
            Assert.Equal("991-11111-22", x.BuyerReference);
            Assert.Equal(1, x.InvoicePaymentMeansCount);

            string path = XmlInvoiceTests.XmlPath("csv");
            var v = iXML.ZUGFeRDVersion.xInvoice;
            Assert.True(x.SaveXML(path, "", ref v), x.LastError);
        }

        [Fact]
        public void SaveAsXeroCSV_WritesOneRowPerItem()
        {
            var x = XmlInvoiceTests.Licensed();
            XmlInvoiceTests.BuildSample(x);
            string csv = Path.Combine(Path.GetTempPath(), "xero_" + Guid.NewGuid().ToString("N") + ".csv");
            // Xero wants dd/MM/yyyy whatever the culture: a German one would give dots
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try { Assert.True(x.SaveAsXeroCSV(csv, true), x.LastError); }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
            string[] lines = File.ReadAllLines(csv);
            // A header line plus one row per item: two items give three lines.
            Assert.Equal(3, lines.Length);
            // The export may begin with a BOM, so it is trimmed before the header is compared.
            Assert.StartsWith("*ContactName", lines[0].TrimStart('\uFEFF'));
            Assert.Contains("Kunde AG", lines[1]);
            Assert.Contains("RE-2024-001", lines[1]);
            Assert.Contains(",15/03/2024,29/03/2024,", lines[1]);
            Assert.Contains(",ART-1,Ein Widget,2,", lines[1]);
            // A quantity entered as 1,5 is stored as 1.5 and so keeps the columns apart.
            Assert.Contains(",ART-2,,1.5,", lines[2]);
            // Only .csv and .txt names are written.
            Assert.False(x.SaveAsXeroCSV(Path.ChangeExtension(csv, ".xls"), true));
        }

        [Fact]
        public void CreateCSV_IsReadBackByImportCSV()
        {
            var x = XmlInvoiceTests.Licensed();
            XmlInvoiceTests.BuildSample(x);
            string dir = Path.Combine(Path.GetTempPath(), "xmlcsv_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Backslash-joined for the same reason as in Write.
            string s = dir + "\\s.csv", b = dir + "\\b.csv", i = dir + "\\i.csv", t = dir + "\\t.csv", a = dir + "\\a.csv";
            Assert.True(x.CreateCSV(ref s, ref b, ref i, ref t, ref a, true, ";"), x.LastError);
            var y = XmlInvoiceTests.Licensed();
            Assert.True(y.ImportCSV(ref s, ref b, ref i, ref t, ref a, ";", "utf8", "", ""), y.LastError);
            Assert.Equal("RE-2024-001", y.ZUGFeRDData.HeaderExchangedDocument.Document_ID);
            Assert.Equal(2, y.TradeItemsCount);
            Assert.Equal("Service", y.ZUGFeRDData.TradeItems[1].TradeProduct.Name.Value);
            // The sample's due amount, 357.00, must survive writing and re-reading the CSV files.
            Assert.Equal("357.00", y.GetMonetarySummation(iXML.SummationType.DuePayableAmount));
            Assert.Equal("Kunde AG", y.BuyerName);
            Assert.Equal("München", y.BuyerCity);
            Assert.Equal("Vielen Dank", y.ZUGFeRDData.HeaderExchangedDocument.Document_Note[0].Content);
        }

        [Theory]
        [InlineData("0088", iXML.ElectronicAddressSchemes.EanLocationCode, "0088")]
        [InlineData("88", iXML.ElectronicAddressSchemes.EanLocationCode, "0088")]
        [InlineData("0204", iXML.ElectronicAddressSchemes.LeitwegID, "0204")]
        [InlineData("9930", iXML.ElectronicAddressSchemes.GermanyVatNumber, "9930")]
        [InlineData("9958", iXML.ElectronicAddressSchemes.GermanLeitwegID, "9958")]
        public void ElectronicAddressSchemes_MapBothWays(string code, iXML.ElectronicAddressSchemes scheme, string back)
        {
            var x = XmlInvoiceTests.Licensed();
            Assert.Equal(scheme, x.ElectronicAddressSchemeFromString(code));
            Assert.Equal(back, x.ElectronicAddressSchemeToString(scheme));
        }

        [Fact]
        public void CodeListHelpers_GiveTheCodes()
        {
            var x = XmlInvoiceTests.Licensed();
            // An unknown code such as "991" gives the enum's default value rather than an error.
            Assert.Equal(default(iXML.ElectronicAddressSchemes), x.ElectronicAddressSchemeFromString("991"));
            Assert.Equal(iXML.GlobalIDSchemas.GLN, x.GlobalIDFromString("0088"));
            // Unlike the electronic address schemes, global ids are not padded: "88" gives
            // Unknown.
            Assert.Equal(iXML.GlobalIDSchemas.Unknown, x.GlobalIDFromString("88"));
            Assert.Equal("0208", x.GlobalID2String(iXML.GlobalIDSchemas.CompanyNumber));
            // Unknown is written as "0000".
            Assert.Equal("0000", x.GlobalID2String(iXML.GlobalIDSchemas.Unknown));
            Assert.Equal(iXML.VAT_Category.VATReverseCharge, x.GetVatTypeByCategoryCode("AE"));
            Assert.Equal(iXML.VAT_Category.IntraCommunitySupply, x.GetVatTypeByCategoryCode("IC"));
            // An unknown category code falls back to StandardRate.
            Assert.Equal(iXML.VAT_Category.StandardRate, x.GetVatTypeByCategoryCode("XX"));
            // The enum member names do not map mechanically to the codes: VATEX_132_2 gives
            // VATEX-EU-132.
            Assert.Equal("VATEX-EU-132", x.TaxExemptionReasonCodeStr(iXML.TaxExemptionReasonCodes.VATEX_132_2));
            Assert.Equal("VATEX-EU-79-C", x.TaxExemptionReasonCodeStr(iXML.TaxExemptionReasonCodes.VATEX_EU_79_C));
            Assert.Equal("VATEX-FR-FRANCHISE", x.TaxExemptionReasonCodeStr(iXML.TaxExemptionReasonCodes.VATEX_FR_FRANCHISE));
        }
    }
}
