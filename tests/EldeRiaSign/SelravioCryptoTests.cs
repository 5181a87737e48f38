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
    /// SelravioCrypto finds its keys in the certificate store, so the test certificate with its
    /// private key is put into CurrentUser\My for the test and taken out again.
    /// </summary>
    [Collection("EldeRiaSign")]
    public class SelravioCryptoTests : IDisposable
    {
        private readonly X509Certificate2 cert;

        public SelravioCryptoTests()
        {
            cert = new X509Certificate2(System.IO.File.ReadAllBytes(TestCertificates.SignerPfxPath), TestCertificates.Password, X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet | X509KeyStorageFlags.UserKeySet);
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(cert);
            store.Close();
        }

        public void Dispose()
        {
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Remove(cert);
            store.Close();
        }

        [Fact]
        public void SignsAndVerifiesHashByThumbprint()
        {
            var crypto = new Crypto();
            byte[] hash = crypto.get_Hash("invoice 4711", (int)Crypto.HashTypes.SHA256);
            Assert.Equal(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("invoice 4711")), hash);

            byte[] signature = crypto.get_SignHashBA("", cert.Thumbprint, hash);
            Assert.Equal(256, signature.Length);
            Assert.True(crypto.get_SignedHashBA_Valid("", cert.Thumbprint, hash, signature));
            hash[0] ^= 1;
            Assert.False(crypto.get_SignedHashBA_Valid("", cert.Thumbprint, hash, signature));
        }

        [Fact]
        public void EncryptsAndDecryptsBySerialNumber()
        {
            var crypto = new Crypto();
            byte[] secret = Encoding.UTF8.GetBytes("session key 0123456789");
            byte[] encrypted = crypto.get_EncryptPublicKeyBA(cert.SerialNumber, "", secret);
            Assert.Equal(256, encrypted.Length);
            Assert.Equal(secret, crypto.get_DecryptPrivateKeyBA(cert.SerialNumber, "", encrypted, false));
        }

        [Fact]
        public void CmsSignatureOfTextVerifies()
        {
            byte[] cms = new Crypto().get_CMS_Signature(cert.SerialNumber, "Hallo Welt", (int)Crypto.HashTypes.SHA384, false);
            var verify = new CadesVerify(cms);
            Assert.True(verify.Signatures[0].SignatureIsValid);
            Assert.Equal(Encoding.Unicode.GetBytes("Hallo Welt"), verify.UnsignedDocument);
        }

        [Fact]
        public void UnknownCertificateGivesEmptyResults()
        {
            var crypto = new Crypto();
            Assert.Empty(crypto.get_SignHashBA("", "00112233445566778899AABBCCDDEEFF00112233", new byte[32]));
            Assert.Empty(crypto.get_CMS_Signature("0BADC0DE", "text", 2, true));
            Assert.Null(crypto.get_CertObj("0BADC0DE", ""));
        }
    }
}
