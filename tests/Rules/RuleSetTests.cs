using System.Linq;
using System.Text;
using AlviNia.Validation;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Rules of the XRechnung and Factur-X BASIC WL sets whose compiled helpers were rebuilt: run through
    /// InvoiceValidation on the test invoices of ValidationInvoices with one field changed.
    /// </summary>
    public class RuleSetTests
    {
        private static InvoiceValidation Run(string xml)
        {
            // A new engine per call, so messages never carry over between runs.
            InvoiceValidation v = new InvoiceValidation();
            v.Run(Encoding.UTF8.GetBytes(xml));
            return v;
        }

        private static string Invoice(string family)
        {
            return Encoding.UTF8.GetString(ValidationInvoices.Make(family, ""));
        }

        private static bool Has(InvoiceValidation v, string ruleId)
        {
            return v.Messages.Cast<ValidationMessage>().Any(m => m.RuleId == ruleId);
        }

        /// <summary>
        /// The skonto line with PROZENT=2.00 must pass; the same line with PROZENT=2 must be
        /// rejected by BR-DE-18.
        /// </summary>
        [Theory]
        [InlineData("#SKONTO#TAGE=14#PROZENT=2.00#\n", false)]
        [InlineData("#SKONTO#TAGE=14#PROZENT=2#\n", true)]
        public void UblXRechnungSkontoLineIsCheckedByBrDe18(string note, bool rejected)
        {
            // Replace does nothing when the text is not found. The note must match the sample
            // exactly, or the invoice stays unchanged and the rejecting case fails.
            InvoiceValidation v = Run(Invoice("ubl-xrechnung").Replace("<cbc:Note>Zahlbar innerhalb 30 Tagen</cbc:Note>", "<cbc:Note>" + note + "</cbc:Note>"));
            Assert.Equal(rejected, Has(v, "BR-DE-18"));
            Assert.Equal(!rejected, v.Accepted);
        }

        [Fact]
        public void UblXRechnungWithoutSellerContactIsRejectedByBrDe2()
        {
            InvoiceValidation v = Run(Invoice("ubl-xrechnung").Replace("<cac:Contact><cbc:Name>Max Muster</cbc:Name><cbc:Telephone>+49 30 123456</cbc:Telephone><cbc:ElectronicMail>info@muster.example</cbc:ElectronicMail></cac:Contact>", ""));
            Assert.False(v.Accepted);
            Assert.StartsWith("[BR-DE-2] Die Gruppe \"SELLER CONTACT\" (BG-6)", v.Messages.Cast<ValidationMessage>().Single(m => m.RuleId == "BR-DE-2").Text);
        }

        [Theory]
        [InlineData("#SKONTO#TAGE=14#PROZENT=2.00#\n", false)]
        [InlineData("#SKONTO#TAGE=14#PROZENT=2#\n", true)]
        public void CiiXRechnungSkontoLineIsCheckedByBrDe18(string description, bool rejected)
        {
            InvoiceValidation v = Run(Invoice("xrechnung").Replace("<ram:Description>Zahlbar innerhalb 30 Tagen</ram:Description>", "<ram:Description>" + description + "</ram:Description>"));
            // The rule set must run on the CII form rather than end in a processing error.
            Assert.False(Has(v, "PROCESSING-ERROR"));
            Assert.Equal(rejected, Has(v, "BR-DE-18"));
        }

        /// <summary>
        /// The first case adds a 5.00 charge total while the basis stays 200.00. The second raises
        /// the basis to 210.00 with nothing else changed. Each breaks the total relation its rule
        /// id names.
        /// </summary>
        [Theory]
        [InlineData("<ram:TaxBasisTotalAmount>200.00</ram:TaxBasisTotalAmount>", "<ram:ChargeTotalAmount>5.00</ram:ChargeTotalAmount><ram:TaxBasisTotalAmount>200.00</ram:TaxBasisTotalAmount>", "BR-CO-12")]
        [InlineData("<ram:TaxBasisTotalAmount>200.00</ram:TaxBasisTotalAmount>", "<ram:TaxBasisTotalAmount>210.00</ram:TaxBasisTotalAmount>", "BR-CO-13")]
        public void BasicWlDocumentTotalsAreChecked(string field, string broken, string ruleId)
        {
            InvoiceValidation v = Run(Invoice("basicwl").Replace(field, broken));
            Assert.False(v.Accepted);
            Assert.True(Has(v, ruleId));
        }
    }
}
