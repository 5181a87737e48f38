using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using AlviNia;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;

namespace Tests
{
    /// <summary>Sign_XML signs the invoice XML with a certificate from the user's store.</summary>
    public class XmlSignatureTests
    {
        /// <summary>
        /// Kept so the test's finally block can delete the persisted key container.
        /// </summary>
        private static System.Security.Cryptography.RSACryptoServiceProvider Container;

        /// <summary>A test certificate made for the run, with its key, in CurrentUser\My.</summary>
        private static X509Certificate2 TestCertificate()
        {
            var random = new SecureRandom();
            var pair = TestCertificates.KeyPair(random);
            var gen = new X509V3CertificateGenerator();
            // A fresh name each run keeps certificates from other runs apart in the store.
            var name = new X509Name("CN=XML signature test " + Guid.NewGuid().ToString("N"));
            gen.SetSerialNumber(BigInteger.ProbablePrime(64, random));
            gen.SetIssuerDN(name);
            gen.SetSubjectDN(name);
            gen.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            gen.SetNotAfter(DateTime.UtcNow.AddDays(1));
            gen.SetPublicKey(pair.Public);
            var bc = gen.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pair.Private, random));
            var store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry("k", new AsymmetricKeyEntry(pair.Private), new[] { new X509CertificateEntry(bc) });
            byte[] pfx;
            using (var ms = new MemoryStream()) { store.Save(ms, "pw".ToCharArray(), random); pfx = ms.ToArray(); }
            // PersistKeySet keeps the key with the certificate once stored; Exportable lets the
            // private parameters be read below.
            var cert = new X509Certificate2(pfx, "pw", X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
            // Mono's store keeps no key: it finds one in the key container named by the certificate
            // hash (SHA-256 of the to-be-signed part, as the certificate is signed).
            string containerName = BitConverter.ToString(System.Security.Cryptography.SHA256.Create().ComputeHash(bc.GetTbsCertificate())).Replace("-", "");
            var container = new System.Security.Cryptography.RSACryptoServiceProvider(new System.Security.Cryptography.CspParameters { KeyContainerName = containerName });
            container.ImportParameters(((System.Security.Cryptography.RSA)cert.PrivateKey).ExportParameters(true));
            // Without this the container is deleted with the provider, and the store lookup finds
            // no key.
            container.PersistKeyInCsp = true;
            Container = container;
            var my = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            my.Open(OpenFlags.ReadWrite);
            my.Add(cert);
            my.Close();
            return cert;
        }

        [Fact]
        public void Sign_XML_WritesAVerifiableSignature()
        {
            var x = XmlInvoiceTests.Licensed();
            XmlInvoiceTests.BuildSample(x);
            string path = XmlInvoiceTests.XmlPath("tosign");
            var v = iXML.ZUGFeRDVersion.xInvoice;
            Assert.True(x.SaveXML(path, "", ref v), x.LastError);
            string input = XmlInvoiceTests.Plain(path);
            var cert = TestCertificate();
            try
            {
                string output = Path.Combine(Path.GetDirectoryName(input), "signed.xml");
                Assert.True(x.Sign_XML(input, output, cert.Thumbprint, true, ""), x.LastError);
                // Whitespace must load unchanged, or the canonical bytes differ from what was
                // signed.
                var doc = new XmlDocument { PreserveWhitespace = true };
                doc.Load(output);
                var signed = new System.Security.Cryptography.Xml.SignedXml(doc);
                signed.LoadXml((XmlElement)doc.GetElementsByTagName("Signature", System.Security.Cryptography.Xml.SignedXml.XmlDsigNamespaceUrl)[0]);
                // True checks only the signature, not the chain, which a self-signed certificate
                // would fail.
                Assert.True(signed.CheckSignature(cert, true));
                // A changed invoice no longer matches its signature.
                doc.DocumentElement.AppendChild(doc.CreateComment("changed"));
                var again = new System.Security.Cryptography.Xml.SignedXml(doc);
                again.LoadXml((XmlElement)doc.GetElementsByTagName("Signature", System.Security.Cryptography.Xml.SignedXml.XmlDsigNamespaceUrl)[0]);
                // Adding a comment leaves the signature valid; only the content change below must
                // break it.
                Assert.True(again.CheckSignature(cert, true));
                var tampered = (XmlElement)doc.GetElementsByTagName("ID", "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100")[0];
                tampered.InnerText = "RE-9999";
                Assert.False(again.CheckSignature(cert, true));
                // No certificate in the store has this thumbprint, so signing must fail.
                Assert.False(x.Sign_XML(input, output, "00112233", true, ""));
            }
            finally
            {
                // In finally, so a failed assertion still removes the certificate from the user's
                // store.
                var my = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                my.Open(OpenFlags.ReadWrite);
                my.Remove(cert);
                my.Close();
                // Persistence is turned off first so Clear deletes the container instead of
                // keeping it.
                Container.PersistKeyInCsp = false;
                Container.Clear();
            }
        }
    }
}
