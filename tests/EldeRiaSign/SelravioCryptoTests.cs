using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using EldeRia;
using EldeRia.SelravioBurg.CAdES;
using Xunit;
using Crypto = EldeRia.SelravioCrypto;

namespace Tests
{
    /// <summary>
    /// SelravioCrypto finds its keys in the certificate store, so a test certificate with its
    /// private key is put into CurrentUser\My for these tests and taken out again afterwards.
    /// </summary>
    public sealed class StoreCertificate : IDisposable
    {
        public readonly X509Certificate2 Cert;

        public StoreCertificate()
        {
            Cert = TestCertificates.Signer();
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(Cert);
            store.Close();
            // This branch runs only under Mono.
            if (Type.GetType("Mono.Runtime") != null)
            {
                // Mono's store keeps no key; it finds one in the key container named by the
                // certificate hash (SHA-256 of the to-be-signed part, as the certificate is signed).
                using (var key = new RSACryptoServiceProvider(MonoKeyContainer()))
                {
                    // Exporting private parameters works only because Signer() loads the PFX as
                    // Exportable.
                    key.ImportParameters(((RSA)Cert.PrivateKey).ExportParameters(true));
                    // The key must outlive this provider, so it is persisted in the named
                    // container.
                    key.PersistKeyInCsp = true;
                }
            }
        }

        private CspParameters MonoKeyContainer()
        {
            byte[] tbs = Org.BouncyCastle.Security.DotNetUtilities.FromX509Certificate(Cert).GetTbsCertificate();
            // The container name is the upper-case hex of the hash with no dashes, 64 characters
            // for SHA-256.
            return new CspParameters { KeyContainerName = BitConverter.ToString(SHA256.Create().ComputeHash(tbs)).Replace("-", "") };
        }

        public void Dispose()
        {
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Remove(Cert);
            store.Close();
            if (Type.GetType("Mono.Runtime") != null)
            {
                using (var key = new RSACryptoServiceProvider(MonoKeyContainer()))
                    key.PersistKeyInCsp = false;
            }
        }
    }

    /// <summary>
    /// Classes in one xUnit collection never run in parallel, which matters because they share the
    /// store and the settings statics.
    /// </summary>
    [Collection("EldeRiaSign")]
    public class SelravioCryptoTests : IClassFixture<StoreCertificate>
    {
        private readonly X509Certificate2 cert;

        public SelravioCryptoTests(StoreCertificate stored)
        {
            cert = stored.Cert;
        }

        [Fact]
        public void SignsAndVerifiesHashByThumbprint()
        {
            var crypto = new Crypto();
            byte[] hash = crypto.get_Hash("invoice 4711", (int)Crypto.HashTypes.SHA256);
            Assert.Equal(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("invoice 4711")), hash);

            byte[] signature = crypto.get_SignHashBA("", cert.Thumbprint, hash);
            // A 2048-bit RSA key gives a 2048 / 8 = 256-byte signature.
            Assert.Equal(256, signature.Length);
            Assert.True(crypto.get_SignedHashBA_Valid("", cert.Thumbprint, hash, signature));
            // Changing one hash byte must invalidate the signature.
            hash[0] ^= 1;
            Assert.False(crypto.get_SignedHashBA_Valid("", cert.Thumbprint, hash, signature));
        }

        [Fact]
        public void EncryptsAndDecryptsBySerialNumber()
        {
            var crypto = new Crypto();
            byte[] secret = Encoding.UTF8.GetBytes("session key 0123456789");
            byte[] encrypted = crypto.get_EncryptPublicKeyBA(cert.SerialNumber, "", secret);
            // RSA encryption output has the modulus length, 256 bytes, whatever the length of the
            // input.
            Assert.Equal(256, encrypted.Length);
            Assert.Equal(secret, crypto.get_DecryptPrivateKeyBA(cert.SerialNumber, "", encrypted, false));
        }

        [Fact]
        public void CmsSignatureOfTextVerifies()
        {
            byte[] cms = new Crypto().get_CMS_Signature(cert.SerialNumber, "Hallo Welt", (int)Crypto.HashTypes.SHA384, false);
            var verify = new CadesVerify(cms);
            Assert.True(verify.Signatures[0].SignatureIsValid);
            // Text is signed as its UTF-16 (Encoding.Unicode) bytes, not UTF-8.
            Assert.Equal(Encoding.Unicode.GetBytes("Hallo Welt"), verify.UnsignedDocument);
        }

        [Fact]
        public void UnknownCertificateGivesEmptyResults()
        {
            var crypto = new Crypto();
            // An unknown thumbprint or serial gives an empty array or null, not an exception.
            Assert.Empty(crypto.get_SignHashBA("", "00112233445566778899AABBCCDDEEFF00112233", new byte[32]));
            Assert.Empty(crypto.get_CMS_Signature("0BADC0DE", "text", 2, true));
            Assert.Null(crypto.get_CertObj("0BADC0DE", ""));
        }

        [Fact]
        public void MakeTsaStampsWithTsaCertificateOrServer()
        {
            byte[] hash = System.Security.Cryptography.SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("time stamp me"));
            var crypto = new Crypto();
            // With neither a TSA certificate nor a URL, no stamp is made.
            Assert.Empty(crypto.makeTSA(hash));

            crypto.set_TSACert(TestCertificates.Tsa());
            // With a TSA certificate set and no URL, the stamp is made locally with that key.
            var token = new Org.BouncyCastle.Tsp.TimeStampToken(new Org.BouncyCastle.Cms.CmsSignedData(crypto.makeTSA(hash)));
            Assert.Equal(hash, token.TimeStampInfo.GetMessageImprintDigest());

            using (var tsa = new LocalTsa())
            {
                token = new Org.BouncyCastle.Tsp.TimeStampToken(new Org.BouncyCastle.Cms.CmsSignedData(crypto.makeTSA(hash, tsa.Url)));
                Assert.Equal(hash, token.TimeStampInfo.GetMessageImprintDigest());
            }
        }
    }
}
