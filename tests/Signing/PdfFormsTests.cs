using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using AlviNia;
using EldeRia.EldeRia;
using Xunit;

namespace Tests
{
    [Collection("SigningGui")]
    public class PdfFormsTests
    {
        /// <summary>
        /// The result of LoadPDF2Mem is not checked; later assertions show whether the load worked.
        /// </summary>
        private static PDFForms LicensedForms(string input)
        {
            PDFForms forms = new PDFForms();
            typeof(PDFForms).GetField("_Licensed", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(forms, true);
            forms.LoadPDF2Mem(input, "");
            return forms;
        }

        [Fact]
        public void FillFieldThenSignIntoThePreparedField()
        {
            string folder = SignedPdf.NewFolder();
            string input = SignedPdf.Make(Path.Combine(folder, "form.pdf"));
            string output = Path.Combine(folder, "signed.pdf");
            PDFForms forms = LicensedForms(input);
            double size = 11;
            bool fonts = true;
            // WriteData2FormField returns the value it wrote.
            Assert.Equal("Jane Doe", forms.WriteData2FormField("Name", "Jane Doe", true, ref size, ref fonts));
            X509Certificate2 cert = TestCertificates.Signer();
            X509Certificate2 used = null;
            string error = "", mail = "";
            // The last argument names the prepared field to sign into. used returns the
            // certificate actually used.
            Assert.True(forms.SignAndSave("", output, true, 1, "Filled", "", "", SelravioPDFNewLib.HashTypes.SHA256, "", 0, 0, 0, 0, "", "", 30000, false, false, true, ref cert, ref error, true, false, "", ref mail, "", false, true, ref used, "", false, "Sig1"), error);
            Assert.Equal(cert.Thumbprint, used.Thumbprint);

            Assert.True(SignedPdf.Verify(output).SignatureIsValid);
            // The signature takes the place of the prepared field "Sig1".
            string text = File.ReadAllText(output, System.Text.Encoding.GetEncoding("ISO-8859-1"));
            // The prepared field's rectangle now holds the signature.
            Assert.Matches(@"/Rect\s*\[350 50 550 110\]", text);
            Assert.DoesNotContain("(Sig1)", text);
            PDFForms reread = LicensedForms(output);
            int type = -1;
            Assert.Equal("Jane Doe", reread.ReadDataFromFormField("Name", ref type));
            Assert.Equal(1, type);
        }

        [Fact]
        public void XmpFieldSurvivesSaveAndSigning()
        {
            string folder = SignedPdf.NewFolder();
            string input = SignedPdf.Make(Path.Combine(folder, "form.pdf"));
            string output = Path.Combine(folder, "saved.pdf");
            PDFForms forms = LicensedForms(input);
            Assert.Equal("4711", forms.WriteData2XMPField("InvoiceNumber", "4711"));
            Assert.True(forms.Save(output, true), forms.get_LastErrorString());
            Assert.Equal("4711", LicensedForms(output).get_DataFromXMPField("InvoiceNumber"));

            string signed = Path.Combine(folder, "signed.pdf");
            X509Certificate2 cert = TestCertificates.Signer(), used = null;
            string error = "", mail = "";
            // Signs the forms object after Save. The XMP value must survive this second write too.
            Assert.True(forms.SignAndSave("", signed, true, 1, "", "", "", SelravioPDFNewLib.HashTypes.SHA256, "", 0, 0, 0, 0, "", "", 30000, false, false, true, ref cert, ref error, true, false, "", ref mail, "", false, true, ref used), error);
            Assert.Equal("4711", LicensedForms(signed).get_DataFromXMPField("InvoiceNumber"));
        }

        [Fact]
        public void SealAndFlattenDrawsTheFieldsIntoThePageAndNeedsLicence()
        {
            string folder = SignedPdf.NewFolder();
            string input = SignedPdf.Make(Path.Combine(folder, "form.pdf"));
            string output = Path.Combine(folder, "flat.pdf");
            // A fresh, unlicensed object with a key that is refused must write nothing.
            Assert.False(new PDFForms().SealAndFlatten(output, true, input, "NOT-A-KEY"));
            Assert.False(File.Exists(output));

            PDFForms forms = LicensedForms(input);
            double size = -1;
            bool fonts = true;
            forms.WriteData2FormField("Name", "Jane Doe", false, ref size, ref fonts);
            Assert.True(forms.SealAndFlatten(output, true), forms.get_LastErrorString());
            using (var flat = PdfSharp.Pdf.IO.PdfReader.Open(output, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import))
                Assert.False(flat.Internals.Catalog.Elements.ContainsKey("/AcroForm"));
            using (var flat = UglyToad.PdfPig.PdfDocument.Open(output))
                Assert.Contains("Jane Doe", flat.GetPage(1).Text);
        }

        /// <summary>SignedPdf's form on two pages that share one /Resources: "Name" on page 1, its copy "Name2" on page 2, and on page 1 a combo box "Colour" whose appearance shows "Rot".</summary>
        private static string MakeSharedResourcesForm(string path)
        {
            SignedPdf.Make(path);
            using (var doc = PdfSharp.Pdf.IO.PdfReader.Open(path, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify))
            {
                PdfSharp.Pdf.PdfPage first = doc.Pages[0], second = doc.AddPage();
                PdfSharp.Pdf.PdfDictionary resources = first.Elements.GetDictionary("/Resources");
                // Made indirect so both pages point to one /Resources object. Fields of page 1
                // must not appear on page 2.
                doc.Internals.AddObject(resources);
                first.Elements["/Resources"] = second.Elements["/Resources"] = resources;
                // Both new fields are cloned from the first annotation and keep its other entries.
                PdfSharp.Pdf.PdfDictionary name2 = first.Elements.GetArray("/Annots").Elements.GetDictionary(0).Clone(), colour = name2.Clone(), rot = new PdfSharp.Pdf.PdfDictionary(doc), appearance = new PdfSharp.Pdf.PdfDictionary(doc);
                name2.Elements.SetString("/T", "Name2");
                // /P moves the clone to the second page.
                name2.Elements["/P"] = second;
                colour.Elements.SetString("/T", "Colour");
                colour.Elements.SetName("/FT", "/Ch");
                // 1 << 17 = 131072 sets the combo-box flag of the choice field.
                colour.Elements.SetInteger("/Ff", 1 << 17);
                colour.Elements["/Opt"] = new PdfSharp.Pdf.PdfArray(doc, new PdfSharp.Pdf.PdfString("Rot"), new PdfSharp.Pdf.PdfString("Gruen"));
                colour.Elements.SetString("/V", "Rot");
                // An XRect of 72, 600, 228, 20 gives the rectangle [72 600 300 620].
                colour.Elements["/Rect"] = new PdfSharp.Pdf.PdfRectangle(new PdfSharp.Drawing.XRect(72, 600, 228, 20));
                // The stored appearance shows the old value, "Rot". After "Gruen" is written,
                // flattening must draw the new value, not this stream.
                rot.CreateStream(System.Text.Encoding.ASCII.GetBytes("BT /Helv 10 Tf 2 6 Td (Rot) Tj ET"));
                rot.Elements.SetName("/Subtype", "/Form");
                rot.Elements["/BBox"] = new PdfSharp.Pdf.PdfRectangle(new PdfSharp.Drawing.XRect(0, 0, 228, 20));
                rot.Elements["/Resources"] = resources;
                // AddObject gives each dictionary a Reference. It must run before the .Reference
                // uses below.
                foreach (PdfSharp.Pdf.PdfDictionary added in new[] { name2, colour, rot })
                    doc.Internals.AddObject(added);
                appearance.Elements["/N"] = rot.Reference;
                colour.Elements["/AP"] = appearance;
                second.Elements["/Annots"] = new PdfSharp.Pdf.PdfArray(doc, name2.Reference);
                first.Elements.GetArray("/Annots").Elements.Add(colour.Reference);
                // Listed in /Fields so they count as form fields and not just annotations.
                doc.AcroForm.Elements.GetArray("/Fields").Elements.Add(name2.Reference);
                doc.AcroForm.Elements.GetArray("/Fields").Elements.Add(colour.Reference);
                doc.Save(path);
            }
            return path;
        }

        [Fact]
        public void SealAndFlattenShowsEachPagesFieldsAndTheWrittenChoice()
        {
            string folder = SignedPdf.NewFolder();
            string input = MakeSharedResourcesForm(Path.Combine(folder, "form.pdf"));
            string output = Path.Combine(folder, "flat.pdf");
            PDFForms forms = LicensedForms(input);
            double size = -1;
            bool fonts = true;
            forms.WriteData2FormField("Name", "Jane Doe", false, ref size, ref fonts);
            forms.WriteData2FormField("Name2", "John Roe", false, ref size, ref fonts);
            Assert.Equal("Gruen", forms.WriteData2FormField("Colour", "Gruen", false, ref size, ref fonts));
            Assert.True(forms.SealAndFlatten(output, true), forms.get_LastErrorString());
            using (var flat = UglyToad.PdfPig.PdfDocument.Open(output))
            {
                string first = flat.GetPage(1).Text;
                Assert.Contains("Jane Doe", first);
                Assert.Contains("Gruen", first);
                Assert.DoesNotContain("Rot", first);
                // Exactly "John Roe": none of page 1's fields may leak through the shared
                // /Resources.
                Assert.Equal("John Roe", flat.GetPage(2).Text);
            }
        }
    }
}
