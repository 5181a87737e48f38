using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using EldeRia;
using EldeRia.SelravioBurg;
using EldeRia.SelravioBurg.CAdES;
using Org.BouncyCastle.Cms;
using Xunit;

namespace Tests
{
    [Collection("EldeRiaSign")]
    public class CadesTests
    {
        private static readonly byte[] Document = Encoding.UTF8.GetBytes("EldeRia CAdES test document " + new string('x', 200));

        private static CadesSignature Signer()
        {
            return new CadesSignature { DigitalSignatureCertificate = TestCertificates.Signer() };
        }

        [Fact]
        public void AttachedSignatureVerifiesWithCadesVerify()
        {
            string error = "";
            byte[] cms = Signer().ApplyDigitalSignature(Document, "doc.txt", "test", ref error);
            Assert.Equal("", error);

            var verify = new CadesVerify(cms);
            Assert.Single(verify.Signatures);
            Assert.True(verify.Signatures[0].SignatureIsValid);
            Assert.Equal(TestCertificates.Signer().Thumbprint, verify.Signatures[0].SignatureCertificate.Thumbprint);
            Assert.Equal("2.16.840.1.101.3.4.2.1", verify.Signatures[0].HashAlgorithm.Value);
            Assert.Equal(Document, verify.UnsignedDocument);
        }

        [Fact]
        public void DetachedSignatureLeavesContentOutAndVerifiesOverIt()
        {
            var signer = Signer();
            signer.HashAlgorithm = HashAlgorithm.SHA512;
            string error = "";
            byte[] cms = signer.ApplyDigitalSignature(Document, "", "", ref error, false, false);
            Assert.Equal("", error);

            var verify = new CadesVerify(cms);
            Assert.Null(verify.UnsignedDocument);
            Assert.Equal("2.16.840.1.101.3.4.2.3", verify.Signatures[0].HashAlgorithm.Value);
            var withContent = new CmsSignedData(new CmsProcessableByteArray(Document), cms);
            SignerInformation info = withContent.GetSignerInfos().GetSigners().Cast<SignerInformation>().Single();
            Assert.True(info.Verify(Org.BouncyCastle.Security.DotNetUtilities.FromX509Certificate(TestCertificates.Signer())));
        }

        [Fact]
        public void DamagedContentFailsVerification()
        {
            string error = "";
            byte[] cms = Signer().ApplyDigitalSignature(Document, "", "", ref error);
            int at = FindSubsequence(cms, Document);
            cms[at + 10] ^= 0x01;

            var verify = new CadesVerify(cms);
            Assert.False(verify.Signatures[0].SignatureIsValid);
        }

        [Fact]
        public void CertificateWithoutPrivateKeySignsNothing()
        {
            var signer = new CadesSignature { DigitalSignatureCertificate = new X509Certificate2(TestCertificates.Signer().RawData) };
            string error = "";
            byte[] cms = signer.ApplyDigitalSignature(Document, "", "", ref error, false, true, "1234");
            Assert.Empty(cms);
            Assert.Contains("private key", error);

            // Without a PIN both signing paths fail, and the reason is kept.
            error = "";
            Assert.Empty(signer.ApplyDigitalSignature(Document, "", "", ref error));
            Assert.NotEqual("", error);
            signer.SignatureStandard = SignatureStandard.AdvancedSignature;
            error = "";
            Assert.Empty(signer.ApplyDigitalSignature(Document, "", "", ref error));
            Assert.NotEqual("", error);

            error = "";
            Assert.Empty(new CadesSignature().ApplyDigitalSignature(Document, "", "", ref error));
            Assert.Equal("Certificate not defined", error);
        }

        [Fact]
        public void IncludeCrlEmbedsTheCrlFromTheDistributionPoint()
        {
            string url = "http://127.0.0.1:" + LocalTsa.FreePort() + "/ca.crl";
            byte[] crl;
            X509Certificate2 cert = TestCertificates.SignerWithCrl(url, out crl);
            var listener = new System.Net.HttpListener();
            listener.Prefixes.Add(url.Substring(0, url.LastIndexOf('/') + 1));
            listener.Start();
            try
            {
                listener.BeginGetContext(result =>
                {
                    try
                    {
                        var context = listener.EndGetContext(result);
                        context.Response.OutputStream.Write(crl, 0, crl.Length);
                        context.Response.Close();
                    }
                    catch (Exception)
                    {
                    }
                }, null);
                string error = "";
                byte[] cms = new CadesSignature { DigitalSignatureCertificate = cert }.ApplyDigitalSignature(Document, "", "", ref error, true);
                Assert.Equal("", error);
                var crls = new CmsSignedData(cms).GetCrls("Collection").GetMatches(null);
                Assert.Equal(crl, crls.Cast<Org.BouncyCastle.X509.X509Crl>().Single().GetEncoded());
            }
            finally
            {
                listener.Close();
            }

            // Without a distribution point the signature is made without a CRL.
            string noError = "";
            byte[] plain = Signer().ApplyDigitalSignature(Document, "", "", ref noError, true);
            Assert.Empty(new CmsSignedData(plain).GetCrls("Collection").GetMatches(null));
        }

        internal static int FindSubsequence(byte[] haystack, byte[] needle)
        {
            for (int i = 0; i + needle.Length <= haystack.Length; i++)
            {
                int j = 0;
                while (j < needle.Length && haystack[i + j] == needle[j])
                    j++;
                if (j == needle.Length)
                    return i;
            }
            return -1;
        }
    }
}
