using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using AlviNia.Validation;
using Xunit;

namespace Tests
{
    /// <summary>The Factur-X EXTENDED rule set (Rules.FX_EXTENDED) run through InvoiceValidation on
    /// an invoice made for the test (data/extended-valid.xml) and on copies with one field broken.</summary>
    public class RulesExtendedTests
    {
        /// <summary>
        /// CallerFilePath is the path of this source file at compile time, so data/ is read from
        /// the source tree and not from the output directory.
        /// </summary>
        private static string Data(string name = "extended-valid.xml", [CallerFilePath] string here = "")
        {
            return File.ReadAllText(Path.Combine(Path.GetDirectoryName(here), "data", name));
        }

        private static InvoiceValidation Run(string xml)
        {
            InvoiceValidation v = new InvoiceValidation();
            v.Run(Encoding.UTF8.GetBytes(xml));
            return v;
        }

        private static string Errors(InvoiceValidation v)
        {
            // Only error-level messages, joined as the assertion's failure text.
            return string.Join("\n", v.Messages.Where(m => m.VerdictLevel == "error").Select(m => m.RuleId + " " + m.Location + " " + m.Text));
        }

        [Fact]
        public void ValidExtendedInvoiceIsAccepted()
        {
            InvoiceValidation v = Run(Data());
            Assert.True(v.SchemaValid, Errors(v));
            Assert.True(v.Accepted, Errors(v));
            // Accepted alone is not enough here: there must also be no error-level messages.
            Assert.Equal(0, v.Count("error"));
        }

        [Fact]
        public void WrongGrandTotalIsRejectedWithBrFxextCo15()
        {
            // The grand total is raised by 10.00, from 238.00 to 248.00. The replaced text must
            // match the data file exactly, or nothing changes.
            string xml = Data().Replace("<ram:GrandTotalAmount>238.00</ram:GrandTotalAmount>", "<ram:GrandTotalAmount>248.00</ram:GrandTotalAmount>");
            InvoiceValidation v = Run(xml);
            Assert.False(v.Accepted);
            ValidationMessage m = v.Messages.First(x => x.RuleId == "BR-FXEXT-CO-15");
            Assert.Equal("error", m.VerdictLevel);
            Assert.StartsWith("[BR-FXEXT-CO-15]-If Invoice Total VAT amount (BT-110)", m.Text);
        }

        [Fact]
        public void ReverseChargeBreakdownMustMatchItsLinesAllowancesAndCharges()
        {
            // Line 200.00 - allowance 10.00 + charge 5.00 + logistics 15.00 = 210.00, all category AE.
            string xml = Data("extended-reverse-charge.xml");
            InvoiceValidation ok = Run(xml);
            Assert.True(ok.Accepted, Errors(ok));
            // A basis of 215.00 no longer equals the 210.00 summed in the comment above.
            InvoiceValidation v = Run(xml.Replace("<ram:BasisAmount>210.00</ram:BasisAmount>", "<ram:BasisAmount>215.00</ram:BasisAmount>"));
            Assert.False(v.Accepted);
            Assert.Contains(v.Messages, x => x.RuleId == "BR-FXEXT-AE-08b");
        }
    }
}
