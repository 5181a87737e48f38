using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace Tests
{
    /// <summary>
    /// Self-signed RSA test certificates made with BouncyCastle for the run (never a real one):
    /// a signer and a time-stamp authority (critical EKU timeStamping), each as PFX file and as
    /// X509Certificate2 with its private key.
    /// </summary>
    internal static class TestCertificates
    {
        public const string Password = "test-pfx";
        /// <summary>
        /// Gate makes sure parallel test classes create each PFX only once.
        /// </summary>
        private static readonly object Gate = new object();
        private static string signerPfx;
        private static string tsaPfx;

        /// <summary>
        /// Each run gets its own folder, so runs never share or overwrite PFX files.
        /// </summary>
        public static string Folder { get; } = Path.Combine(Path.GetTempPath(), "EldeRiaSign-" + Guid.NewGuid().ToString("N"));

        static TestCertificates()
        {
            EventHandler removeFolder = (sender, e) =>
            {
                try
                {
                    Directory.Delete(Folder, true);
                }
                catch (Exception)
                {
                }
            };
            // Removal is hooked to both unload and exit so the folder goes in either case; any
            // error is ignored.
            AppDomain.CurrentDomain.DomainUnload += removeFolder;
            AppDomain.CurrentDomain.ProcessExit += removeFolder;
        }

        public static string SignerPfxPath
        {
            get { lock (Gate) return signerPfx ?? (signerPfx = MakePfx("signer", "CN=EldeRia Test Signer, O=Test", false)); }
        }

        public static string TsaPfxPath
        {
            get { lock (Gate) return tsaPfx ?? (tsaPfx = MakePfx("tsa", "CN=EldeRia Test TSA, O=Test", true)); }
        }

        public static X509Certificate2 Signer()
        {
            // Exportable is needed for ExportParameters(true) in StoreCertificate.
            return new X509Certificate2(File.ReadAllBytes(SignerPfxPath), Password, X509KeyStorageFlags.Exportable);
        }

        public static X509Certificate2 Tsa()
        {
            return new X509Certificate2(File.ReadAllBytes(TsaPfxPath), Password, X509KeyStorageFlags.Exportable);
        }

        /// <summary>A signer whose CRL distribution point is crlUrl, and the (empty) CRL it issues itself.</summary>
        public static X509Certificate2 SignerWithCrl(string crlUrl, out byte[] crl)
        {
            var random = new SecureRandom();
            var keys = new RsaKeyPairGenerator();
            keys.Init(new KeyGenerationParameters(random, 2048));
            AsymmetricCipherKeyPair pair = keys.GenerateKeyPair();
            var name = new X509Name("CN=EldeRia Test CRL Signer, O=Test");
            var generator = new X509V3CertificateGenerator();
            // A 64-bit probable prime gives a positive, non-zero serial number.
            generator.SetSerialNumber(BigInteger.ProbablePrime(64, random));
            generator.SetIssuerDN(name);
            generator.SetSubjectDN(name);
            // Validity starts a day back so a slightly slow clock still sees the certificate as
            // valid.
            generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            generator.SetNotAfter(DateTime.UtcNow.AddDays(30));
            generator.SetPublicKey(pair.Public);
            var point = new DistributionPoint(new DistributionPointName(new GeneralNames(new GeneralName(GeneralName.UniformResourceIdentifier, crlUrl))), null, null);
            generator.AddExtension(X509Extensions.CrlDistributionPoints, false, new CrlDistPoint(new[] { point }));
            // One factory signs both certificate and CRL, so the CRL is issued under the
            // certificate's own key and name.
            var factory = new Asn1SignatureFactory("SHA256WITHRSA", pair.Private, random);
            Org.BouncyCastle.X509.X509Certificate cert = generator.Generate(factory);

            // The CRL lists no revoked certificates.
            var crlGenerator = new X509V2CrlGenerator();
            crlGenerator.SetIssuerDN(name);
            crlGenerator.SetThisUpdate(DateTime.UtcNow.AddMinutes(-5));
            crlGenerator.SetNextUpdate(DateTime.UtcNow.AddDays(7));
            crl = crlGenerator.Generate(factory).GetEncoded();

            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry("crl", new AsymmetricKeyEntry(pair.Private), new[] { new X509CertificateEntry(cert) });
            using (var ms = new MemoryStream())
            {
                store.Save(ms, Password.ToCharArray(), random);
                return new X509Certificate2(ms.ToArray(), Password, X509KeyStorageFlags.Exportable);
            }
        }

        /// <summary>A 2048-bit RSA key pair that Mono's certificate store can find the private key of.</summary>
        public static AsymmetricCipherKeyPair KeyPair(SecureRandom random)
        {
            var keys = new RsaKeyPairGenerator();
            keys.Init(new KeyGenerationParameters(random, 2048));
            AsymmetricCipherKeyPair pair;
            RsaPrivateCrtKeyParameters key;
            // Mono's certificate store finds no private key for a key with a part one byte short (a leading zero): such a key is made again.
            do key = (RsaPrivateCrtKeyParameters)(pair = keys.GenerateKeyPair()).Private;
            while (key.Exponent.BitLength <= 2040 || key.DP.BitLength <= 1016 || key.DQ.BitLength <= 1016 || key.QInv.BitLength <= 1016);
            return pair;
        }

        private static string MakePfx(string name, string subject, bool timeStamping)
        {
            var random = new SecureRandom();
            AsymmetricCipherKeyPair pair = KeyPair(random);
            var generator = new X509V3CertificateGenerator();
            generator.SetSerialNumber(BigInteger.ProbablePrime(64, random));
            generator.SetIssuerDN(new X509Name(subject));
            generator.SetSubjectDN(new X509Name(subject));
            generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            generator.SetNotAfter(DateTime.UtcNow.AddDays(30));
            generator.SetPublicKey(pair.Public);
            if (timeStamping)
                generator.AddExtension(X509Extensions.ExtendedKeyUsage, true, new ExtendedKeyUsage(KeyPurposeID.IdKPTimeStamping));
            else
                generator.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.DigitalSignature | KeyUsage.NonRepudiation | KeyUsage.KeyEncipherment));
            Org.BouncyCastle.X509.X509Certificate cert = generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pair.Private, random));

            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry(name, new AsymmetricKeyEntry(pair.Private), new[] { new X509CertificateEntry(cert) });
            Directory.CreateDirectory(Folder);
            string path = Path.Combine(Folder, name + ".pfx");
            using (var file = File.Create(path))
                store.Save(file, Password.ToCharArray(), random);
            return path;
        }
    }
}
