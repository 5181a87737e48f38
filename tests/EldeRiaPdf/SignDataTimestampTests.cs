using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using EldeRia.EldeRia;
using EldeRia.SelravioBurg.Timestamping;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Cmp;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.Tsp;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Tsp;
using Xunit;
using BcCertificate = Org.BouncyCastle.X509.X509Certificate;

namespace Tests
{
    /// <summary>
    /// SelravioPDFNewLib's own signature path (plain PKCS#7 with a time stamp spliced in as an
    /// unsigned attribute by its asn helpers), against a time-stamp server on 127.0.0.1 that
    /// answers with the project's CreateTimestamp and a key made for the run.
    /// </summary>
    public class SignDataTimestampTests : IDisposable
    {
        private const string Password = "test";
        private readonly string dir = Path.Combine(Path.GetTempPath(), "elderia_sign_" + Guid.NewGuid().ToString("N"));

        public SignDataTimestampTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        private static byte[] Pfx(string name, bool timeStamping)
        {
            var keys = new RsaKeyPairGenerator();
            keys.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            AsymmetricCipherKeyPair pair = keys.GenerateKeyPair();
            var gen = new Org.BouncyCastle.X509.X509V3CertificateGenerator();
            gen.SetSerialNumber(BigInteger.ValueOf(DateTime.Now.Ticks));
            gen.SetIssuerDN(new X509Name("CN=" + name));
            gen.SetSubjectDN(new X509Name("CN=" + name));
            gen.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            gen.SetNotAfter(DateTime.UtcNow.AddDays(1));
            gen.SetPublicKey(pair.Public);
            if (timeStamping)
            {
                gen.AddExtension(X509Extensions.ExtendedKeyUsage, true, new ExtendedKeyUsage(KeyPurposeID.IdKPTimeStamping));
            }
            BcCertificate cert = gen.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pair.Private));
            var store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry(name, new AsymmetricKeyEntry(pair.Private), new[] { new X509CertificateEntry(cert) });
            var ms = new MemoryStream();
            store.Save(ms, Password.ToCharArray(), new SecureRandom());
            return ms.ToArray();
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        // Answers one time-stamp request with the token CreateTimestamp makes from the PFX.
        private static HttpListener TimeStampServer(string pfxPath, out string url)
        {
            url = "http://127.0.0.1:" + FreePort() + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Task.Run(() =>
            {
                HttpListenerContext context = listener.GetContext();
                var body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                string error = "";
                byte[] token = CreateTimestamp.CreateTimeStamp(body.ToArray(), pfxPath, "", Password, ref error, true);
                byte[] answer = new TimeStampResp(new PkiStatusInfo(0), Org.BouncyCastle.Asn1.Cms.ContentInfo.GetInstance(Asn1Object.FromByteArray(token))).GetEncoded();
                context.Response.ContentType = "application/timestamp-reply";
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            });
            return listener;
        }

        private static byte[] SignData(byte[] data, X509Certificate2 cert, string tsaUrl, bool doPAdES = false)
        {
            MethodInfo signData = typeof(SelravioPDFNewLib).GetMethod("SignData", BindingFlags.Instance | BindingFlags.NonPublic);
            object[] args = { data, cert, SelravioPDFNewLib.HashTypes.SHA256, tsaUrl, doPAdES, false, false, "", "", null };
            return (byte[])signData.Invoke(new SelravioPDFNewLib("", "", "", false, false), args);
        }

        private static SignerInformation VerifiedSigner(byte[] data, byte[] cms)
        {
            var signed = new CmsSignedData(new CmsProcessableByteArray(data), cms);
            SignerInformation signer = signed.GetSignerInfos().GetSigners().Cast<SignerInformation>().Single();
            BcCertificate cert = signed.GetCertificates("Collection").GetMatches(signer.SignerID).Cast<BcCertificate>().Single();
            Assert.True(signer.Verify(cert));
            return signer;
        }

        [Fact]
        public void SignData_WithTimeStampServer_SplicesTheTokenOverTheSignatureValue()
        {
            string tsaPfx = Path.Combine(dir, "tsa.pfx");
            File.WriteAllBytes(tsaPfx, Pfx("EldeRia Test TSA", true));
            var cert = new X509Certificate2(Pfx("EldeRia Test Signer", false), Password, X509KeyStorageFlags.Exportable);
            byte[] data = System.Text.Encoding.ASCII.GetBytes("byte ranges of a PDF to be signed");
            string url;
            using (HttpListener server = TimeStampServer(tsaPfx, out url))
            {
                byte[] cms = SignData(data, cert, url);

                SignerInformation signer = VerifiedSigner(data, cms);
                Asn1Encodable tokenAttr = signer.UnsignedAttributes[PkcsObjectIdentifiers.IdAASignatureTimeStampToken].AttrValues[0];
                var token = new TimeStampToken(new CmsSignedData(tokenAttr.GetEncoded()));
                byte[] signatureHash = System.Security.Cryptography.SHA256.Create().ComputeHash(signer.GetSignature());
                Assert.Equal(signatureHash, token.TimeStampInfo.GetMessageImprintDigest());
            }
        }

        [Fact]
        public void SignData_PAdES_SignsDetachedThroughBurg()
        {
            var cert = new X509Certificate2(Pfx("EldeRia Test Signer", false), Password, X509KeyStorageFlags.Exportable);
            byte[] data = System.Text.Encoding.ASCII.GetBytes("byte ranges of a PDF to be signed");

            byte[] cms = SignData(data, cert, "", true);

            Assert.Null(new CmsSignedData(cms).SignedContent);
            Assert.Equal(new BigInteger(cert.GetSerialNumberString(), 16), VerifiedSigner(data, cms).SignerID.SerialNumber);
        }

        [Fact]
        public void SignData_TimeStampServerNotAnswering_KeepsThePlainSignature()
        {
            var cert = new X509Certificate2(Pfx("EldeRia Test Signer", false), Password, X509KeyStorageFlags.Exportable);
            byte[] data = System.Text.Encoding.ASCII.GetBytes("byte ranges of a PDF to be signed");

            byte[] cms = SignData(data, cert, "http://127.0.0.1:" + FreePort() + "/");

            Assert.Null(VerifiedSigner(data, cms).UnsignedAttributes);
        }
    }
}
