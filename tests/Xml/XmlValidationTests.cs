using System.IO;
using AlviNia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The project's own validator accepts what SaveXML writes. XML's validation members ask
    /// LicKey, which refuses, so the engine is run directly on the saved file.
    /// </summary>
    public class XmlValidationTests
    {
        [Theory]
        [InlineData(iXML.ZUGFeRDProfile.minimum)]
        [InlineData(iXML.ZUGFeRDProfile.basic)]
        [InlineData(iXML.ZUGFeRDProfile.comfort)]
        [InlineData(iXML.ZUGFeRDProfile.extended)]
        [InlineData(iXML.ZUGFeRDProfile.xrechnung)]
        public void SavedInvoice_PassesValidation(iXML.ZUGFeRDProfile profile)
        {
            var x = XmlInvoiceTests.Licensed();
            XmlInvoiceTests.BuildSample(x);
            x.ZUGFeRD_Profile = profile;
            string path = XmlInvoiceTests.XmlPath("valid" + profile);
            var v = iXML.ZUGFeRDVersion.xInvoice;
            Assert.True(x.SaveXML(path, "", ref v), x.LastError);
            var validation = new AlviNia.Validation.InvoiceValidation { Language = "en" };
            bool ok = validation.Run(File.ReadAllBytes(path));
            Assert.True(ok && validation.Count("error") == 0, validation.Report());
        }
    }
}
