using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using EldeRia.EldeRia;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.X509.Store;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Xunit;

namespace Tests
{
    /// <summary>
    /// EldeRia's PDF jobs through SelravioPDFNewLib on the engine stand-in, on PDFs made here.
    /// </summary>
    public class SelravioPDFNewLibTests : IDisposable
    {
        private readonly string dir;

        public SelravioPDFNewLibTests()
        {
            // A backslash in the folder name: ExtractImages2NewPDF takes only paths holding one.
            dir = Path.Combine(Path.GetTempPath(), "elderia\\pdf_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        private static SelravioPDFNewLib NewLib()
        {
            return new SelravioPDFNewLib("", "", "", false, false);
        }

        private string Save(PdfDocument doc, string name)
        {
            string path = Path.Combine(dir, name);
            doc.Save(path);
            return path;
        }

        // One page per text, in Helvetica written straight into the content stream.
        private string TextPdf(string name, params string[] pageTexts)
        {
            var doc = new PdfDocument();
            foreach (string text in pageTexts)
            {
                PdfPage page = doc.AddPage();
                var font = new PdfDictionary(doc);
                font.Elements["/Type"] = new PdfName("/Font");
                font.Elements["/Subtype"] = new PdfName("/Type1");
                font.Elements["/BaseFont"] = new PdfName("/Helvetica");
                doc.Internals.AddObject(font);
                var fonts = new PdfDictionary(doc);
                fonts.Elements["/F1"] = font.Reference;
                page.Resources.Elements["/Font"] = fonts;
                page.Contents.AppendContent().CreateStream(Encoding.ASCII.GetBytes("BT /F1 18 Tf 72 700 Td (" + text + ") Tj ET"));
            }
            return Save(doc, name);
        }

        private static byte[] Picture(int width, int height, ImageFormat format)
        {
            using (var bitmap = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.Navy);
                    g.FillEllipse(Brushes.Gold, 10, 10, width - 20, height - 20);
                }
                var ms = new MemoryStream();
                bitmap.Save(ms, format);
                return ms.ToArray();
            }
        }

        private string DamagedPdf()
        {
            string path = Path.Combine(dir, "damaged.pdf");
            File.WriteAllBytes(path, Encoding.ASCII.GetBytes("%PDF-1.4\nthis is no pdf body, no xref, no trailer\n"));
            return path;
        }

        [Fact]
        public void GetDocumentContent_ReturnsTheTextOfEveryPage()
        {
            string path = TextPdf("text.pdf", "Hello Page One", "Total amount 42.00 EUR");
            string password = "";

            SelravioPDFNewLib.PDFDocument content = NewLib().GetDocumentContent(ref path, ref password);

            Assert.Equal(2, content.PDFPages.Length);
            Assert.Equal("Hello Page One", string.Join(" ", content.PDFPages[0].TextBlocks.Select(b => b.TextContent)));
            Assert.Equal("Total amount 42.00 EUR", string.Join(" ", content.PDFPages[1].TextBlocks.Select(b => b.TextContent)));
        }

        [Fact]
        public void GetDocumentContent_MissingOrDamagedFile_GivesNoPages()
        {
            SelravioPDFNewLib lib = NewLib();
            string password = "";
            string missing = Path.Combine(dir, "missing.pdf");
            string damaged = DamagedPdf();

            Assert.Null(lib.GetDocumentContent(ref missing, ref password).PDFPages);
            Assert.Null(lib.GetDocumentContent(ref damaged, ref password).PDFPages);
            Assert.Contains("damaged.pdf", lib.Last_Error);
        }

        [Fact]
        public void ExtractImages2NewPDF_PutsEachImageOnAPageOfItsOwnSize()
        {
            var doc = new PdfDocument();
            doc.Info.Author = "Image Author";
            using (XGraphics gfx = XGraphics.FromPdfPage(doc.AddPage()))
            {
                gfx.DrawImage(XImage.FromStream(new MemoryStream(Picture(120, 80, ImageFormat.Png))), 50, 50, 240, 160);
            }
            using (XGraphics gfx = XGraphics.FromPdfPage(doc.AddPage()))
            {
                gfx.DrawImage(XImage.FromStream(new MemoryStream(Picture(64, 96, ImageFormat.Jpeg))), 100, 100, 64, 96);
            }
            string input = Save(doc, "images.pdf");
            string output = Path.Combine(dir, "extracted.pdf");

            Assert.True(NewLib().ExtractImages2NewPDF(input, output));

            using (var result = UglyToad.PdfPig.PdfDocument.Open(output))
            {
                Assert.Equal(2, result.NumberOfPages);
                Assert.Equal("Image Author", result.Information.Author);
                // PDFsharp, which writes it, names itself beside the given producer.
                Assert.Contains("Selravio PDF", result.Information.Producer);
                var first = result.GetPage(1);
                Assert.Equal(120, first.Width, 1);
                Assert.Equal(80, first.Height, 1);
                Assert.Equal(120, first.GetImages().Single().WidthInSamples);
                var second = result.GetPage(2);
                Assert.Equal(64, second.Width, 1);
                Assert.Equal(96, second.GetImages().Single().HeightInSamples);
            }
        }

        [Fact]
        public void ExtractImages2NewPDF_DamagedInput_MakesNoFile()
        {
            string output = Path.Combine(dir, "none.pdf");

            Assert.False(NewLib().ExtractImages2NewPDF(DamagedPdf(), output));
            Assert.False(File.Exists(output));
        }

        // A PDF with two text fields, Name and Amount, in its AcroForm.
        private string FormPdf()
        {
            var doc = new PdfDocument();
            PdfPage page = doc.AddPage();
            var fields = new PdfArray(doc);
            foreach (string title in new[] { "Name", "Amount" })
            {
                var field = new PdfDictionary(doc);
                field.Elements["/FT"] = new PdfName("/Tx");
                field.Elements["/T"] = new PdfString(title);
                field.Elements["/Type"] = new PdfName("/Annot");
                field.Elements["/Subtype"] = new PdfName("/Widget");
                field.Elements["/Rect"] = new PdfArray(doc, new PdfReal(50), new PdfReal(50 + fields.Elements.Count * 40), new PdfReal(250), new PdfReal(80 + fields.Elements.Count * 40));
                field.Elements["/P"] = page.Reference;
                doc.Internals.AddObject(field);
                fields.Elements.Add(field.Reference);
            }
            var form = new PdfDictionary(doc);
            form.Elements["/Fields"] = fields;
            doc.Internals.AddObject(form);
            doc.Internals.Catalog.Elements["/AcroForm"] = form.Reference;
            page.Elements["/Annots"] = fields.Clone();
            return Save(doc, "form.pdf");
        }

        [Fact]
        public void FormFieldIDByTitle_FindsTheFieldOfTheLoadedPdf()
        {
            string path = FormPdf();
            var fromFile = new SelravioPDFNewLib(path, "", "", false, false);
            var fromMemory = new SelravioPDFNewLib(path, "", "", false, true);

            Assert.Equal(2, fromFile.get_Form_Field_ID_by_Title("Amount"));
            Assert.Equal(1, fromMemory.get_Form_Field_ID_by_Title("Name"));
            Assert.Equal(0, fromFile.get_Form_Field_ID_by_Title("Missing"));
        }

        private const int PlaceholderBytes = 4096;

        // A PDF with a signature dictionary whose /Contents is a hex placeholder; returns the
        // offsets of its '<' and '>'.
        private string PreparedPdf(out long start, out long end)
        {
            var doc = new PdfDocument();
            PdfPage page = doc.AddPage();
            var sig = new PdfDictionary(doc);
            sig.Elements["/Type"] = new PdfName("/Sig");
            sig.Elements["/Contents"] = new PdfLiteral("<" + new string('0', PlaceholderBytes * 2) + ">");
            doc.Internals.AddObject(sig);
            page.Elements["/SigPlaceholder"] = sig.Reference;
            string path = Save(doc, "prepared.pdf");
            string text = Encoding.ASCII.GetString(File.ReadAllBytes(path));
            start = text.IndexOf("<" + new string('0', PlaceholderBytes * 2) + ">", StringComparison.Ordinal);
            Assert.True(start > 0);
            end = start + PlaceholderBytes * 2 + 1;
            return path;
        }

        // A detached CMS over data, signed with a key and self-signed certificate made here.
        private static byte[] MakeCms(byte[] data)
        {
            var keys = new RsaKeyPairGenerator();
            keys.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            AsymmetricCipherKeyPair pair = keys.GenerateKeyPair();
            var certGen = new X509V3CertificateGenerator();
            certGen.SetSerialNumber(BigInteger.One);
            certGen.SetIssuerDN(new X509Name("CN=EldeRia Test Signer"));
            certGen.SetSubjectDN(new X509Name("CN=EldeRia Test Signer"));
            certGen.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            certGen.SetNotAfter(DateTime.UtcNow.AddDays(1));
            certGen.SetPublicKey(pair.Public);
            X509Certificate cert = certGen.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pair.Private));
            var gen = new CmsSignedDataGenerator();
            gen.AddSigner(pair.Private, cert, CmsSignedGenerator.DigestSha256);
            gen.AddCertificates(X509StoreFactory.Create("Certificate/Collection", new X509CollectionStoreParameters(new[] { cert })));
            return gen.Generate(new CmsProcessableByteArray(data), false).GetEncoded();
        }

        [Fact]
        public void ApplySignature2PreparedPDF_WritesTheCmsAsHexAtTheIniOffset()
        {
            long start, end;
            string input = PreparedPdf(out start, out end);
            File.WriteAllText(Path.ChangeExtension(input, ".ini"), "[Sigobject]\r\nstart=" + start + "\r\nend=" + end + "\r\n");
            byte[] prepared = File.ReadAllBytes(input);
            byte[] signedRange = prepared.Take((int)start).Concat(prepared.Skip((int)end + 1)).ToArray();
            byte[] cms = MakeCms(signedRange);
            int hashBytes = 256;

            Assert.True(NewLib().ApplySignature2PreparedPDF(input, Convert.ToBase64String(cms), "", "", "", "", ref hashBytes));

            byte[] signedPdf = File.ReadAllBytes(Path.Combine(dir, "prepared_signed.pdf"));
            Assert.Equal(prepared.Length, signedPdf.Length);
            string hex = Encoding.ASCII.GetString(signedPdf, (int)start + 1, cms.Length * 2);
            Assert.Equal(BitConverter.ToString(cms).Replace("-", ""), hex);
            // The rest of the placeholder and everything around it are kept.
            Assert.Equal('<', (char)signedPdf[start]);
            Assert.Equal('>', (char)signedPdf[end]);
            Assert.Equal(signedRange, signedPdf.Take((int)start).Concat(signedPdf.Skip((int)end + 1)).ToArray());
            var signer = new CmsSignedData(new CmsProcessableByteArray(signedRange), cms).GetSignerInfos().GetSigners().Cast<SignerInformation>().Single();
            var signerCert = new CmsSignedData(cms).GetCertificates("Collection").GetMatches(signer.SignerID).Cast<X509Certificate>().Single();
            Assert.True(signer.Verify(signerCert));
            using (var result = UglyToad.PdfPig.PdfDocument.Open(signedPdf))
            {
                Assert.Equal(1, result.NumberOfPages);
            }
        }

        // signing again to a name that exists replaces that file; signing the input in place still works
        [Fact]
        public void ApplySignature2PreparedPDF_ReplacesAnOutputThatExists()
        {
            long start, end;
            string input = PreparedPdf(out start, out end);
            File.WriteAllText(Path.ChangeExtension(input, ".ini"), "[Sigobject]\r\nstart=" + start + "\r\nend=" + end + "\r\n");
            byte[] prepared = File.ReadAllBytes(input);
            string output = Path.Combine(dir, "signed.pdf");
            File.WriteAllText(output, "an older signed file");
            string signature = Convert.ToBase64String(new byte[] { 0x30, 0x82, 0x01, 0x0A });
            int hashBytes = 256;

            Assert.True(NewLib().ApplySignature2PreparedPDF(input, signature, output, "", "", "", ref hashBytes));
            byte[] signedPdf = File.ReadAllBytes(output);
            Assert.Equal(prepared.Length, signedPdf.Length);
            Assert.Equal("3082010A", Encoding.ASCII.GetString(signedPdf, (int)start + 1, 8));
            Assert.True(NewLib().ApplySignature2PreparedPDF(input, signature, input, "", "", "", ref hashBytes));
            Assert.Equal(signedPdf, File.ReadAllBytes(input));
        }

        [Fact]
        public void ApplySignature2PreparedPDF_WithoutIni_WritesNothing()
        {
            long start, end;
            string input = PreparedPdf(out start, out end);
            int hashBytes = 256;

            Assert.False(NewLib().ApplySignature2PreparedPDF(input, Convert.ToBase64String(new byte[400]), "", "", "", "", ref hashBytes));
            Assert.False(File.Exists(Path.Combine(dir, "prepared_signed.pdf")));
        }
    }
}
