using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.X509.Store;
using AttributeTable = Org.BouncyCastle.Asn1.Cms.AttributeTable;

namespace EldeRia.SelravioBurg.CAdES
{
    /// <summary>
    /// The two calls of the patched BouncyCastle that CadesSignature makes: a signer whose key is
    /// the private key of a Windows-store (.NET) certificate, and Generate with CRLs. The key is
    /// taken over with DotNetUtilities.GetKeyPair and used through BouncyCastle's own
    /// Asn1SignatureFactory.
    /// </summary>
    internal static class CapiSigner
    {
        /// <summary>
        /// Adds a signer for the certificate's private key with the digest of digestOID (RSA or
        /// ECDSA). Null attribute tables give BouncyCastle's default signed attributes (content
        /// type, signing time, message digest) and no unsigned ones.
        /// </summary>
        public static void AddSigner(this CmsSignedDataGenerator generator, X509Certificate2 signerCertificate, Org.BouncyCastle.X509.X509Certificate cert, string digestOID, AttributeTable signedAttr, AttributeTable unsignedAttr)
        {
            AsymmetricAlgorithm privateKey = (AsymmetricAlgorithm)signerCertificate.GetRSAPrivateKey() ?? signerCertificate.PrivateKey;
            if (privateKey == null)
                throw new CryptographicException("No private key for certificate " + signerCertificate.Subject);
            AsymmetricKeyParameter key = DotNetUtilities.GetKeyPair(privateKey).Private;
            string digestName = DigestUtilities.GetAlgorithmName(new DerObjectIdentifier(digestOID)).Replace("-", "");
            string keyName = key is Org.BouncyCastle.Crypto.Parameters.ECPrivateKeyParameters ? "ECDSA" : "RSA";
            var factory = new Asn1SignatureFactory(digestName + "WITH" + keyName, key, new SecureRandom());
            var builder = new SignerInfoGeneratorBuilder();
            if (signedAttr != null)
                builder.WithSignedAttributeGenerator(new DefaultSignedAttributeTableGenerator(signedAttr));
            if (unsignedAttr != null)
                builder.WithUnsignedAttributeGenerator(new SimpleAttributeTableGenerator(unsignedAttr));
            generator.AddSignerInfoGenerator(builder.Build(factory, cert));
        }

        /// <summary>
        /// Embeds the CRLs (DER) when there are any and generates the signed data; encapsulate
        /// keeps the content inside (attached), false gives a detached signature. The signer was
        /// set up by AddSigner, and its key needs no prompt (silent).
        /// </summary>
        public static CmsSignedData Generate(this CmsSignedDataGenerator generator, X509Certificate2 signerCertificate, bool silent, string signedContentType, CmsProcessable content, bool encapsulate, List<byte[]> crls)
        {
            if (crls != null && crls.Count > 0)
            {
                var parser = new X509CrlParser();
                IList crlList = new ArrayList();
                foreach (byte[] crl in crls)
                    crlList.Add(parser.ReadCrl(crl));
                generator.AddCrls(X509StoreFactory.Create("CRL/Collection", new X509CollectionStoreParameters(crlList)));
            }
            return generator.Generate(signedContentType, content, encapsulate);
        }
    }
}
