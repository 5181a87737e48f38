// Stand-in for the maker's crypto helper SelravioCrypto.Cryptography.Crypto (the external
// hash signer behind an embedded COM library), which can't be had here. Only the member the
// project calls: it signs a hash with the private key of the certificate that has the given
// thumbprint in the CurrentUser or LocalMachine "My" store. A token PIN left in PlainHelper's
// permanent cache under the thumbprint is handed to the key's CSP.
using System;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using SelravioCrypto.Helper;

namespace SelravioCrypto.Cryptography
{
    public static class Crypto
    {
        /// <summary>PKCS#1 v1.5 signature of the hash (SHA-1/256/384/512 or MD5, told by its length); empty on failure.</summary>
        public static byte[] get_AloahasignHASH_BA(string thumbprint, byte[] hash)
        {
            try
            {
                string thumb = (thumbprint ?? "").Replace(" ", "").ToUpperInvariant();
                if (thumb == "" || hash == null)
                    return new byte[0];
                X509Certificate2 cert = FindByThumbprint(thumb);
                if (cert == null || !cert.HasPrivateKey)
                {
                    PlainHelper.Logge("Crypto: no certificate with private key for " + thumb);
                    return new byte[0];
                }
                HashAlgorithmName name;
                switch (hash.Length)
                {
                    case 16: name = HashAlgorithmName.MD5; break;
                    case 20: name = HashAlgorithmName.SHA1; break;
                    case 32: name = HashAlgorithmName.SHA256; break;
                    case 48: name = HashAlgorithmName.SHA384; break;
                    case 64: name = HashAlgorithmName.SHA512; break;
                    default: return new byte[0];
                }
                RSA key = cert.GetRSAPrivateKey();
                string pin = PlainHelper.get_PermCache(thumb);
                if (!string.IsNullOrEmpty(pin) && key is RSACryptoServiceProvider csp && csp.CspKeyContainerInfo != null)
                {
                    var parameters = new CspParameters(csp.CspKeyContainerInfo.ProviderType, csp.CspKeyContainerInfo.ProviderName, csp.CspKeyContainerInfo.KeyContainerName);
                    parameters.KeyNumber = (int)csp.CspKeyContainerInfo.KeyNumber;
                    var secure = new SecureString();
                    foreach (char c in pin)
                        secure.AppendChar(c);
                    parameters.KeyPassword = secure;
                    key = new RSACryptoServiceProvider(parameters);
                }
                return key.SignHash(hash, name, RSASignaturePadding.Pkcs1);
            }
            catch (Exception ex)
            {
                PlainHelper.Logge("Crypto: " + ex.Message);
                return new byte[0];
            }
        }

        private static X509Certificate2 FindByThumbprint(string thumb)
        {
            foreach (StoreLocation location in new[] { StoreLocation.CurrentUser, StoreLocation.LocalMachine })
            {
                var store = new X509Store(StoreName.My, location);
                try
                {
                    store.Open(OpenFlags.ReadOnly);
                    X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindByThumbprint, thumb, false);
                    if (found.Count > 0)
                        return found[0];
                }
                catch (Exception)
                {
                }
                finally
                {
                    store.Close();
                }
            }
            return null;
        }
    }
}

namespace SelravioCrypto.Cryptography
{
    /// <summary>The runtime's COM interface that the SelravioCrypto class is registered under; nothing is called through it.</summary>
    public interface iSelravioCrytpto
    {
    }
}
