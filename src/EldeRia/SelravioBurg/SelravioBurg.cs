using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace EldeRia.SelravioBurg
{
    /// <summary>
    /// Digest of a CAdES signature or time stamp. The names are read back through the .NET
    /// friendly-name lookup (new Oid("SHA256")), so they stay the plain algorithm names.
    /// </summary>
    public enum HashAlgorithm
    {
        SHA1,
        SHA256,
        SHA384,
        SHA512
    }

    /// <summary>
    /// AdvancedSignature signs with BouncyCastle (CAdES); BasicSignature with SignedCms (PKCS#7).
    /// </summary>
    public enum SignatureStandard
    {
        BasicSignature,
        AdvancedSignature
    }

    /// <summary>
    /// Where and how a time stamp is asked for. A null ServerUrl means no time stamp.
    /// </summary>
    [Serializable]
    public class TimestampSettings
    {
        public string ServerUrl = null;
        /// <summary>Milliseconds.</summary>
        public int ServerTimeout = 30000;
        public string UserName = "";
        public string Password = "";
        public X509Certificate2 AuthenticationCertificate = null;
        public HashAlgorithm HashAlgorithm = HashAlgorithm.SHA256;
        public Oid PolicyOid = null;
        public bool UseNonce = true;
    }
}
