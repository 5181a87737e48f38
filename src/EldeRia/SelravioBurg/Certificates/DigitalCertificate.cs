using System;
using System.IO;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509.Extension;
using SelravioCrypto.Helper;

namespace EldeRia.SelravioBurg.Certificates
{
    /// <summary>
    /// Token log-on and CRL download for the signing certificate.
    /// </summary>
    internal static class DigitalCertificate
    {
        public static string SmartCardPin = "";
        public static bool useSmartCardPIN = false;

        /// <summary>
        /// Opens the certificate's private key with the PIN. A key on a token or smart card is
        /// opened through its CSP with the PIN and tried on a test hash, so a wrong PIN throws.
        /// The PIN is kept in the permanent cache under the thumbprint for the hash signer.
        /// A certificate without a private key throws.
        /// </summary>
        public static void LogOnEToken(X509Certificate2 cert, string PIN)
        {
            if (cert == null)
                throw new ArgumentNullException(nameof(cert), "Certificate not defined");
            if (!cert.HasPrivateKey)
                throw new CryptographicException("No private key for certificate " + cert.Subject);
            PlainHelper.set_PermCache(cert.Thumbprint, PIN);
            AsymmetricAlgorithm key = null;
            try
            {
                key = cert.PrivateKey;
            }
            catch (CryptographicException)
            {
                // A CNG key has no CSP to log on to; it is opened when it signs.
            }
            if (key is RSACryptoServiceProvider csp && (csp.CspKeyContainerInfo.HardwareDevice || csp.CspKeyContainerInfo.Removable))
            {
                var parameters = new CspParameters(csp.CspKeyContainerInfo.ProviderType, csp.CspKeyContainerInfo.ProviderName, csp.CspKeyContainerInfo.KeyContainerName);
                parameters.KeyNumber = (int)csp.CspKeyContainerInfo.KeyNumber;
                var secure = new SecureString();
                foreach (char c in PIN ?? "")
                    secure.AppendChar(c);
                parameters.KeyPassword = secure;
                using (var token = new RSACryptoServiceProvider(parameters))
                    token.SignHash(new byte[20], CryptoConfig.MapNameToOID("SHA1"));
            }
        }

        /// <summary>
        /// Downloads the first CRL named in the certificate's CRL distribution points (http or
        /// https). Returns an empty array when there is none or no download succeeds.
        /// </summary>
        public static byte[] get_Crl_BA_fromURL(ref X509Certificate2 cert)
        {
            try
            {
                var bcCert = DotNetUtilities.FromX509Certificate(cert);
                Asn1OctetString ext = bcCert.GetExtensionValue(X509Extensions.CrlDistributionPoints);
                if (ext == null)
                    return new byte[0];
                CrlDistPoint points = CrlDistPoint.GetInstance(X509ExtensionUtilities.FromExtensionValue(ext));
                foreach (DistributionPoint point in points.GetDistributionPoints())
                {
                    if (point.DistributionPointName == null || point.DistributionPointName.PointType != DistributionPointName.FullName)
                        continue;
                    foreach (GeneralName name in GeneralNames.GetInstance(point.DistributionPointName.Name).GetNames())
                    {
                        if (name.TagNo != GeneralName.UniformResourceIdentifier)
                            continue;
                        string url = DerIA5String.GetInstance(name.Name).GetString();
                        if (!url.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                            continue;
                        try
                        {
                            var req = (HttpWebRequest)WebRequest.Create(url);
                            req.Timeout = 15000;
                            using (var resp = req.GetResponse())
                            using (var ms = new MemoryStream())
                            {
                                resp.GetResponseStream().CopyTo(ms);
                                if (ms.Length > 0)
                                    return ms.ToArray();
                            }
                        }
                        catch (Exception ex)
                        {
                            PlainHelper.Logge("CRL download " + url + ": " + ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PlainHelper.Logge("CRL: " + ex.Message);
            }
            return new byte[0];
        }
    }
}
