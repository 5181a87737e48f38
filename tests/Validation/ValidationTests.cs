using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using AlviNia.Validation;
using Xunit;

namespace Tests
{
    /// <summary>Validation as XML.ValidateInvoiceXML runs it: InvoiceValidation.Run on the bytes.</summary>
    public class ValidationTests
    {
        /// <summary>
        /// A new InvoiceValidation per document, so the Messages a test inspects come from that one
        /// run only.
        /// </summary>
        private static InvoiceValidation Run(byte[] xml)
        {
            InvoiceValidation v = new InvoiceValidation();
            v.Run(xml);
            return v;
        }

        /// <summary>
        /// Only error-level messages are collected, one per line, to serve as the assertion
        /// message; the string is empty when nothing counts as an error.
        /// </summary>
        private static string Errors(InvoiceValidation v)
        {
            StringBuilder sb = new StringBuilder();
            foreach (ValidationMessage m in v.Messages)
                if (m.VerdictLevel == "error") sb.AppendLine(m.RuleId + " " + m.Location + ": " + m.Text);
            return sb.ToString();
        }

        [Theory]
        [InlineData("en16931", "en16931")]
        [InlineData("xrechnung", "xrechnung")]
        [InlineData("minimum", "minimum")]
        [InlineData("basicwl", "basicwl")]
        [InlineData("basic", "basic")]
        [InlineData("extended", "extended")]
        [InlineData("ubl-en16931", "ubl-en16931")]
        [InlineData("ubl-xrechnung", "ubl-xrechnung")]
        public void ValidInvoiceIsAccepted(string family, string scenario)
        {
            // Variant "" gives the unbroken invoice of each family, and the detected scenario is
            // expected to carry the family's own name.
            InvoiceValidation v = Run(ValidationInvoices.Make(family, ""));
            Assert.Equal(scenario, v.Scenario);
            Assert.True(v.SchemaValid);
            Assert.True(v.Accepted, Errors(v));
        }

        // The code lists (FACTUR-X_*_codedb.xml) hold the real codes: scheme ids 0160/0088/0002/9930,
        // tax number FC, payment means 30, allowance reason 95, charge reason FC pass.
        [Theory]
        [InlineData("en16931")]
        [InlineData("basicwl")]
        [InlineData("basic")]
        [InlineData("extended")]
        [InlineData("xrechnung")]
        public void InvoiceWithMoreCodedFieldsIsAccepted(string family)
        {
            // The "codes" variant fills further coded fields; it must still be accepted, so those
            // code-list entries have to stay.
            InvoiceValidation v = Run(ValidationInvoices.Make(family, "codes"));
            Assert.True(v.Accepted, Errors(v));
        }

        [Theory]
        [InlineData("en16931", "number", "BR-02", "[BR-02]-An Invoice shall have an Invoice number (BT-1).")]
        [InlineData("en16931", "total", "BR-CO-16", "[BR-CO-16]-Amount due for payment (BT-115)")]
        [InlineData("en16931", "currency", "FX-CODE", "Value of 'ram:InvoiceCurrencyCode' is not allowed.")]
        [InlineData("en16931", "vat", "FX-CODE", "Value of 'ram:CategoryCode' is not allowed.")]
        [InlineData("xrechnung", "number", "BR-02", "[BR-02]-An Invoice shall have an Invoice number (BT-1).")]
        [InlineData("xrechnung", "total", "BR-CO-16", "[BR-CO-16]-Amount due for payment (BT-115)")]
        [InlineData("xrechnung", "buyerref", "BR-DE-15", "[BR-DE-15] Das Element")]
        [InlineData("minimum", "number", "BR-02", "[BR-02]-An Invoice shall have an Invoice number (BT-1).")]
        [InlineData("minimum", "currency", "FX-CODE", "Value of 'ram:InvoiceCurrencyCode' is not allowed.")]
        [InlineData("basicwl", "number", "BR-02", "[BR-02]-An Invoice shall have an Invoice number (BT-1).")]
        [InlineData("basicwl", "total", "BR-CO-16", "[BR-CO-16]-Amount due for payment (BT-115)")]
        [InlineData("basic", "total", "BR-CO-16", "[BR-CO-16]-Amount due for payment (BT-115)")]
        [InlineData("basic", "vat", "FX-CODE", "Value of 'ram:CategoryCode' is not allowed.")]
        [InlineData("extended", "number", "BR-02", "[BR-02]-An Invoice shall have an Invoice number (BT-1).")]
        [InlineData("extended", "currency", "FX-CODE", "Value of 'ram:InvoiceCurrencyCode' is not allowed.")]
        [InlineData("extended", "total", "BR-FXEXT-CO-16", "[BR-FXEXT-CO-16]")]
        [InlineData("ubl-en16931", "number", "BR-02", "[BR-02]-An Invoice shall have an Invoice number (BT-1).")]
        [InlineData("ubl-en16931", "total", "BR-CO-16", "[BR-CO-16]-Amount due for payment (BT-115)")]
        [InlineData("ubl-en16931", "currency", "BR-CL-04", "[BR-CL-04]-Invoice currency code MUST be coded using ISO code list 4217 alpha-3")]
        [InlineData("ubl-en16931", "vat", "BR-CL-17", "[BR-CL-17]-Invoice tax categories MUST be coded using UNCL5305 code list")]
        [InlineData("ubl-xrechnung", "number", "BR-02", "[BR-02]-An Invoice shall have an Invoice number (BT-1).")]
        [InlineData("ubl-xrechnung", "total", "BR-CO-16", "[BR-CO-16]-Amount due for payment (BT-115)")]
        [InlineData("ubl-xrechnung", "buyerref", "BR-DE-15", "[BR-DE-15] Das Element")]
        public void BrokenFieldIsRejectedWithItsRule(string family, string broken, string ruleId, string text)
        {
            InvoiceValidation v = Run(ValidationInvoices.Make(family, broken));
            Assert.False(v.Accepted);
            // A match needs the rule id and the "error" level together; Find returns null if
            // either differs, and the next assert then prints every error that did fire.
            ValidationMessage m = v.Messages.Find(x => x.RuleId == ruleId && x.VerdictLevel == "error");
            Assert.True(m != null, ruleId + " expected, got:\n" + Errors(v));
            // Only the start of the text is pinned, so the tail of a message, such as the amounts
            // or element named, can vary.
            Assert.StartsWith(text, m.Text);
        }

        [Fact]
        public void ElementTheProfileSchemaLacksIsRejectedByTheSchema()
        {
            // BASIC's payee account has no AccountName (EN 16931's and EXTENDED's have)
            InvoiceValidation v = Run(Encoding.UTF8.GetBytes(Encoding.UTF8.GetString(ValidationInvoices.Make("basic", ""))
                .Replace("</ram:IBANID>", "</ram:IBANID><ram:AccountName>Muster GmbH</ram:AccountName>")));
            // A schema failure alone is enough to reject, and SchemaValid reports it apart from
            // Accepted.
            Assert.False(v.Accepted);
            Assert.False(v.SchemaValid);
            // Source "xsd:basic" ties the failure to the BASIC profile schema rather than to a
            // business rule.
            ValidationMessage m = v.Messages.Find(x => x.RuleId == "XSD" && x.Source == "xsd:basic" && x.VerdictLevel == "error");
            Assert.True(m != null, Errors(v));
            Assert.Contains("AccountName", m.Text);
        }

        [Fact]
        public void ReadableMessagesExplainARuleInGermanAndEnglish()
        {
            // The broken total must give exactly one error, BR-CO-16; Count("error") below depends
            // on that.
            InvoiceValidation v = Run(ValidationInvoices.Make("ubl-en16931", "total"));
            int i = v.Messages.FindIndex(x => x.RuleId == "BR-CO-16");
            Assert.True(i >= 0, Errors(v));
            // Without setting Language, Readable gives the German wording; the same index then
            // gives English once Language is "en".
            Assert.Contains("Rechenfehler: Zahlbetrag (BT-115)", v.Readable(i));
            v.Language = "en";
            Assert.Contains("Calculation error: amount due (BT-115)", v.Readable(i));
            Assert.Contains("Result: rejected", v.Report());
            Assert.Equal(1, v.Count("error"));
        }

        [Fact]
        public void UnknownDocumentHasNoScenario()
        {
            // A root element that matches no known family yields Scenario "none", and NO-SCENARIO
            // is the first message.
            InvoiceValidation v = Run(Encoding.UTF8.GetBytes("<Rechnung/>"));
            Assert.Equal("none", v.Scenario);
            Assert.Equal("NO-SCENARIO", v.Messages[0].RuleId);
            Assert.False(v.Accepted);
        }

        // A PDF/A-3 style file made here: one page, the invoice XML as associated file, XMP with
        // the Factur-X extension properties.
        private static byte[] Pdf(byte[] xml, string fileName, string relationship, string level)
        {
            // The level argument becomes fx:ConformanceLevel, so a level that disagrees with the
            // XML's profile can be built; fx:DocumentFileName stays factur-x.xml whatever fileName
            // is.
            string xmp = "<?xpacket begin=\"\" id=\"W5M0MpCehiHzreSzNTczkc9d\"?><x:xmpmeta xmlns:x=\"adobe:ns:meta/\"><rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">" +
                "<rdf:Description rdf:about=\"\" xmlns:pdfaid=\"http://www.aiim.org/pdfa/ns/id/\"><pdfaid:part>3</pdfaid:part><pdfaid:conformance>B</pdfaid:conformance></rdf:Description>" +
                "<rdf:Description rdf:about=\"\" xmlns:fx=\"urn:factur-x:pdfa:CrossIndustryDocument:invoice:1p0#\"><fx:DocumentType>INVOICE</fx:DocumentType><fx:DocumentFileName>factur-x.xml</fx:DocumentFileName><fx:Version>1.0</fx:Version><fx:ConformanceLevel>" + level + "</fx:ConformanceLevel></rdf:Description>" +
                "<rdf:Description rdf:about=\"\" xmlns:pdfaExtension=\"http://www.aiim.org/pdfa/ns/extension/\" xmlns:pdfaSchema=\"http://www.aiim.org/pdfa/ns/schema#\"><pdfaExtension:schemas><rdf:Bag><rdf:li rdf:parseType=\"Resource\"><pdfaSchema:schema>Factur-X PDFA Extension Schema</pdfaSchema:schema><pdfaSchema:namespaceURI>urn:factur-x:pdfa:CrossIndustryDocument:invoice:1p0#</pdfaSchema:namespaceURI><pdfaSchema:prefix>fx</pdfaSchema:prefix></rdf:li></rdf:Bag></pdfaExtension:schemas></rdf:Description>" +
                "</rdf:RDF></x:xmpmeta><?xpacket end=\"w\"?>";
            byte[] xmpBytes = Encoding.UTF8.GetBytes(xmp);
            MemoryStream ms = new MemoryStream();
            List<long> offsets = new List<long>();
            // Only dictionary text goes through w as ASCII; stream bytes are written raw, so the
            // UTF-8 XML and XMP keep their exact byte counts.
            Action<string> w = s => { byte[] b = Encoding.ASCII.GetBytes(s); ms.Write(b, 0, b.Length); };
            Action<int, string, byte[]> obj = (n, dict, stream) =>
            {
                // Each offset is taken before the "n 0 obj" header, and objects are written as 1
                // to 6 in order, because the xref table lists them in object-number order.
                offsets.Add(ms.Position);
                w(n + " 0 obj\n" + dict);
                if (stream != null) { w("\nstream\n"); ms.Write(stream, 0, stream.Length); w("\nendstream"); }
                w("\nendobj\n");
            };
            w("%PDF-1.7\n");
            obj(1, "<< /Type /Catalog /Pages 2 0 R /Names << /EmbeddedFiles << /Names [(" + fileName + ") 4 0 R] >> >> /AF [4 0 R] /Metadata 6 0 R >>", null);
            obj(2, "<< /Type /Pages /Kids [3 0 R] /Count 1 >>", null);
            obj(3, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] >>", null);
            // A null relationship leaves /AFRelationship out entirely, which is one of the faults
            // the checks must name.
            obj(4, "<< /Type /Filespec /F (" + fileName + ") /UF (" + fileName + ")" + (relationship != null ? " /AFRelationship /" + relationship : "") + " /EF << /F 5 0 R /UF 5 0 R >> >>", null);
            // text#2Fxml is the escaped name for text/xml; /Length is the raw byte count of the
            // stream written after it.
            obj(5, "<< /Type /EmbeddedFile /Subtype /text#2Fxml /Length " + xml.Length + " >>", xml);
            obj(6, "<< /Type /Metadata /Subtype /XML /Length " + xmpBytes.Length + " >>", xmpBytes);
            long xref = ms.Position;
            // "0 7" covers objects 0 to 6; object 0 heads the free list with generation 65535.
            w("xref\n0 7\n0000000000 65535 f \n");
            // Every xref entry is 20 bytes: ten-digit offset, space, five-digit generation, space,
            // "n", space, newline.
            foreach (long o in offsets) w(o.ToString("0000000000") + " 00000 n \n");
            // /Size 7 must equal the six objects plus object 0.
            w("trailer\n<< /Size 7 /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return ms.ToArray();
        }

        [Fact]
        public void PdfInvoiceChecksAcceptAFacturXPdfAndNameItsFaults()
        {
            byte[] xml = ValidationInvoices.Make("basic", "");
            // Name factur-x.xml, relationship Alternative and level BASIC on a basic XML must give
            // no message at all.
            Assert.Empty(PdfInvoiceChecks.Check(Pdf(xml, "factur-x.xml", "Alternative", "BASIC"), "basic"));

            // Wrong file name, no relationship and level EXTENDED for a basic XML; each fault has
            // to appear under its own rule id.
            List<ValidationMessage> bad = PdfInvoiceChecks.Check(Pdf(xml, "invoice.xml", null, "EXTENDED"), "basic");
            List<string> ids = bad.ConvertAll(m => m.RuleId);
            Assert.Contains("PDF-AF-04", ids);
            Assert.Contains("PDF-AF-01", ids);
            Assert.Contains("PDF-XMP-06", ids);
            Assert.Contains("PDF-XMP-07", ids);
        }

        [Fact]
        public void RunPdfAddsThePdfChecksToTheXmlResult()
        {
            byte[] xml = ValidationInvoices.Make("ubl-en16931", "");
            InvoiceValidation v = new InvoiceValidation();
            // The PDF has no /AFRelationship, so RunPdf reports false although the UBL XML itself
            // is valid; the scenario still comes from the XML bytes.
            Assert.False(v.RunPdf(Pdf(xml, "factur-x.xml", null, "EN 16931"), xml));
            Assert.Equal("ubl-en16931", v.Scenario);
            Assert.Contains(v.Messages, m => m.RuleId == "PDF-AF-01" && m.Source == "pdf");
        }
    }
}
