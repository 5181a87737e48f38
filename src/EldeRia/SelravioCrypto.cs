/*
 * Provides the COM-visible crypto object. It finds certificates in the Windows My stores by
 * thumbprint or serial number and uses their RSA keys to verify and sign raw hashes and to encrypt
 * and decrypt. It also builds CMS signatures and counter-signatures through BouncyCastle and
 * CapiSigner and produces time-stamp tokens. Lookups run FindCert → get_FindCert →
 * get_FindCert_old → FindInStore, and the raw-key methods go through GetPublicKey/GetPrivateKey to
 * their NET variants and FindCert. When neither serial nor thumbprint is given, most methods take
 * the first currently valid certificate with a private key, from the user store and then the
 * machine store. LastX509Cert, lastPrivateKeyFinger and _TSACert carry state between calls, and
 * most failures are logged and returned as false, null or an empty array.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using SelravioCrypto.Cryptography;
using SelravioCrypto.Helper;
using EldeRia;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace EldeRia
{
    [ComClass(SelravioCrypto.ClassId, SelravioCrypto.InterfaceId, SelravioCrypto.EventsId)]
    [Guid("f5759185-7a19-47b5-b4b7-37443c59baac")]
    [ClassInterface (ClassInterfaceType.None)]
    internal partial class SelravioCrypto : SelravioCrypto._SelravioCrypto, iSelravioCrytpto
    {
        /// <summary>
        /// ClassId, InterfaceId and EventsId feed the ComClass attribute; ClassId repeats the
        /// class's own Guid attribute and InterfaceId the Guid of _SelravioCrypto, so each pair
        /// must change together.
        /// </summary>
        public const string ClassId = "f5759185-7a19-47b5-b4b7-37443c59baac";

        public const string InterfaceId = "d5a87e3b-40a6-45dc-9640-a6f00afa4a15";

        public const string EventsId = "b82ac673-49d6-45ae-a07c-ae70fc62f522";

        /// <summary>
        /// Every int HashType parameter is cast to this enum; members without a value count up from
        /// SHA1 = 1, so SHA256 is 2, SHA384 3, RIPEMD160 4 and SHA512 5, which COM callers pass as
        /// plain numbers.
        /// </summary>
        public enum HashTypes
        {
            SHA1 = 1,
            SHA256,
            SHA384,
            RIPEMD160,
            SHA512,
            /// <summary>
            /// Has no case in NewHashAlgorithm or DigestOid, so 99 falls to their default branch
            /// both when hashing and when signing CMS data.
            /// </summary>
            Registry = 99
        }

        private const int CAPICOM_LOCAL_MACHINE_STORE = 1;

        private const int CAPICOM_CURRENT_USER_STORE = 2;

        private const int CAPICOM_STORE_OPEN_READ_ONLY = 0;

        private const int CAPICOM_STORE_OPEN_READ_WRITE = 1;

        private const int CAPICOM_KEY_SPEC_KEYEXCHANGE = 1;

        private const int CAPICOM_KEY_SPEC_SIGNATURE = 2;

        private object CAPICOM_ENCODE_BASE64;

        private RSAParameters rsaPubParams;

        private RSAParameters rsaPrivateParams;

        private string LastPublicKey;

        /// <summary>
        /// Set to the certificate used after a verify, sign, decrypt or encrypt call returns, and
        /// by AddSignerCert for CMS work; a success in the retry paths of verify and sign leaves it
        /// unchanged.
        /// </summary>
        private System.Security.Cryptography.X509Certificates.X509Certificate LastX509Cert;

        private string LastCertString;

        private string LastSearchCert;

        private string RSAAESexistsCache;

        /// <summary>
        /// When not empty, the fallback path of get_SignHashBA stores it with
        /// PlainHelper.set_PermCache under the thumbprint before handing off the hash.
        /// </summary>
        private string _PIN;

        private SecureString _sPIN;
        
        /// <summary>
        /// Thumbprint of the last certificate GetPrivateKeyNET found with a private key;
        /// get_SignHashBA uses it when it is called by serial number without a thumbprint.
        /// </summary>
        private string lastPrivateKeyFinger;

        /// <summary>
        /// When true, AddSignerCert drops the signed attributes it is given, including the signing
        /// time that get_AuthenticodeTimeStamp adds.
        /// </summary>
        private bool _DoNotIncludeSignedAttributes;

        /// <summary>
        /// Certificate whose private key the internal timestamper in makeTSA signs with; read on
        /// each makeTSA call and set through set_TSACert.
        /// </summary>
        private System.Security.Cryptography.X509Certificates.X509Certificate2 _TSACert;
        /// <summary>
        /// PlainHelper.LogFileName is set through the type, so the log file name is shared and not
        /// per instance; several methods set it again before they log.
        /// </summary>
        public SelravioCrypto()
        {
            this.CAPICOM_ENCODE_BASE64 = 0;
            this.LastX509Cert = null;
            this._PIN = "";
            this._sPIN = new SecureString();
            this.lastPrivateKeyFinger = "";
            this._DoNotIncludeSignedAttributes = false;
            PlainHelper.LogFileName = "SelravioDotNetCrypto.log";
        }

        /// <summary>
        /// Verifies an RSA signature over an already computed hash with the certificate's public
        /// key, choosing the digest algorithm from the hash length. Returns false for hashes of 10
        /// bytes or fewer, when no certificate is found, when the signature does not match, or when
        /// both verify attempts throw.
        /// </summary>
        public bool get_SignedHashBA_Valid(string SerialNumber, string FingerPrint, byte[] Hash, byte[] Signature)
        {
            bool result = false;
            System.Security.Cryptography.X509Certificates.X509Certificate x509Certificate = null;
            System.Security.Cryptography.RSACryptoServiceProvider rSACryptoServiceProvider = null;
            string hashAlgorithm = "";
            // Serial and thumbprint count as empty after trimming and removing every space; when
            // both are empty, the serial of the first valid certificate with a private key in the
            // current user's store is used.
            if (string.IsNullOrEmpty(Strings.Replace(Strings.Trim(SerialNumber), " ", "", 1, -1, CompareMethod.Binary)) &
                string.IsNullOrEmpty(Strings.Replace(Strings.Trim(FingerPrint), " ", "", 1, -1, CompareMethod.Binary)))
            {
                SerialNumber = this.get_SerialNumberFirstCert("", "", "", true);
            }

            // Checked again, so the machine store is searched only when the user store gave no
            // serial.
            if (string.IsNullOrEmpty(Strings.Replace(Strings.Trim(SerialNumber), " ", "", 1, -1, CompareMethod.Binary)) &
                string.IsNullOrEmpty(Strings.Replace(Strings.Trim(FingerPrint), " ", "", 1, -1, CompareMethod.Binary)))
            {
                SerialNumber = this.get_SerialNumberFirstCert("", "", "", false);
            }

            int hashLength = Hash.Length;
            // A hash of 10 bytes or fewer skips the key lookup entirely and the result stays
            // false.
            if (hashLength > 10)
            {
                // The length picks the algorithm OID: a 32-byte hash maps to SHA256 and a 20-byte
                // one to SHA1, while an unlisted length such as 28 leaves the name empty and is
                // still passed to the provider.
                switch (hashLength)
                {
                    case 16:
                        hashAlgorithm = CryptoConfig.MapNameToOID("MD5");
                        break;
                    case 20:
                        hashAlgorithm = CryptoConfig.MapNameToOID("SHA1");
                        break;
                    case 32:
                        hashAlgorithm = CryptoConfig.MapNameToOID("SHA256");
                        break;
                    case 48:
                        hashAlgorithm = CryptoConfig.MapNameToOID("SHA384");
                        break;
                    case 64:
                        hashAlgorithm = CryptoConfig.MapNameToOID("SHA512");
                        break;
                    default:
                        hashAlgorithm = "";
                        break;
                }

                // GetPublicKey returns true whenever a certificate is found; the provider is
                // either the certificate's own or a fresh one holding a copy of its public
                // parameters.
                if (GetPublicKey(SerialNumber, FingerPrint, ref x509Certificate, ref rSACryptoServiceProvider))
                {
                    if (rSACryptoServiceProvider != null)
                    {
                        try
                        {
                            // LastX509Cert is recorded once VerifyHash returns, even when the
                            // signature does not match; only an exception leads to the retry.
                            result = rSACryptoServiceProvider.VerifyHash(Hash, hashAlgorithm, Signature);
                            this.LastX509Cert = x509Certificate;
                            rSACryptoServiceProvider.Clear();
                        }
                        catch (Exception ex)
                        {
                            string firstError = ex.Message;
                            string secondError = "";
                            try
                            {
                                // Retry through a second provider opened on the same key container
                                // name and key number as the first; if that also throws, both
                                // messages are logged and the result stays false.
                                CspParameters cspParameters = new CspParameters();
                                cspParameters.KeyContainerName = rSACryptoServiceProvider.CspKeyContainerInfo.KeyContainerName;
                                cspParameters.KeyNumber = (int) rSACryptoServiceProvider.CspKeyContainerInfo.KeyNumber;
                                RSACryptoServiceProvider rSACryptoServiceProvider2 =
                                    new RSACryptoServiceProvider(cspParameters);
                                result = rSACryptoServiceProvider2.VerifyHash(Hash, hashAlgorithm, Signature);
                                rSACryptoServiceProvider2.Clear();
                                rSACryptoServiceProvider.Clear();
                                rSACryptoServiceProvider = null;
                            }
                            catch (Exception retryEx)
                            {
                                secondError = retryEx.Message;
                                PlainHelper.Logge("Verify Error 1: " + firstError, false, "");
                                PlainHelper.Logge("Verify Error 2: " + secondError, false, "");
                            }
                        }
                    }
                    else
                    {
                        PlainHelper.Logge("Validation key not referenced", false, "");
                    }
                }
            }

            if (rSACryptoServiceProvider != null)
            {
                rSACryptoServiceProvider = null;
            }

            if (x509Certificate != null)
            {
                x509Certificate = null;
            }

            // Resets the Visual Basic Err state before returning, so no leftover error is visible
            // to Visual Basic callers after this call.
            Information.Err().Clear();
            return result;
        }

        /// <summary>
        /// Signs an already computed hash with the certificate's private key, choosing the
        /// algorithm from the hash length as get_SignedHashBA_Valid does. When a private key exists
        /// but no CSP provider holds it, or the key lookup fails, the thumbprint and hash go to
        /// Crypto.get_AloahasignHASH_BA instead.
        /// </summary>
        public byte[] get_SignHashBA(string SerialNumber, string FingerPrint, byte[] Hash)
        {
            byte[] result;
            System.Security.Cryptography.X509Certificates.X509Certificate x509Certificate = null;
            System.Security.Cryptography.RSACryptoServiceProvider rSACryptoServiceProvider = null;
            string hashAlgorithm = "";
            if (string.IsNullOrEmpty(Strings.Replace(Strings.Trim(SerialNumber), " ", "", 1, -1, CompareMethod.Binary)) &
                string.IsNullOrEmpty(Strings.Replace(Strings.Trim(FingerPrint), " ", "", 1, -1, CompareMethod.Binary)))
            {
                SerialNumber = this.get_SerialNumberFirstCert("", "", "", true);
            }

            if (string.IsNullOrEmpty(Strings.Replace(Strings.Trim(SerialNumber), " ", "", 1, -1, CompareMethod.Binary)) &
                string.IsNullOrEmpty(Strings.Replace(Strings.Trim(FingerPrint), " ", "", 1, -1, CompareMethod.Binary)))
            {
                SerialNumber = this.get_SerialNumberFirstCert("", "", "", false);
            }

            // Starts empty, which is what is returned for a hash of 10 bytes or fewer or when no
            // signing path runs.
            result = new byte[0];
            var hashLength = Hash.Length;
            if (hashLength > 10)
            {
                switch (hashLength)
                {
                    case 16:
                        hashAlgorithm = CryptoConfig.MapNameToOID("MD5");
                        break;
                    case 20:
                        hashAlgorithm = CryptoConfig.MapNameToOID("SHA1");
                        break;
                    case 32:
                        hashAlgorithm = CryptoConfig.MapNameToOID("SHA256");
                        break;
                    case 48:
                        hashAlgorithm = CryptoConfig.MapNameToOID("SHA384");
                        break;
                    case 64:
                        hashAlgorithm = CryptoConfig.MapNameToOID("SHA512");
                        break;
                    default:
                        hashAlgorithm = "";
                        break;
                }

                if (GetPrivateKey(SerialNumber, FingerPrint, ref x509Certificate, ref rSACryptoServiceProvider))
                {
                    // GetPrivateKeyNET found a certificate with a private key but could not give
                    // it as a CSP provider, and it has just stored that certificate's thumbprint
                    // in lastPrivateKeyFinger.
                    if (rSACryptoServiceProvider == null)
                    {
                        PlainHelper.Logge("Could not get private key", false, "");
                        // Called by serial number only, the stored thumbprint stands in; with no
                        // thumbprint at all nothing is signed and the result stays empty.
                        if (string.IsNullOrEmpty(FingerPrint) & !string.IsNullOrEmpty(this.lastPrivateKeyFinger))
                        {
                            FingerPrint = this.lastPrivateKeyFinger;
                        }

                        if (!string.IsNullOrEmpty(FingerPrint))
                        {
                            if (!string.IsNullOrEmpty(this._PIN))
                            {
                                // The PIN is cached under the thumbprint with its spaces removed,
                                // so "ab cd" is stored as "abcd", before the hash is handed off.
                                PlainHelper.set_PermCache(Strings.Replace(FingerPrint, " ", "", 1, -1,
                                    CompareMethod.Binary), this._PIN);
                            }

                            result = Crypto.get_AloahasignHASH_BA(FingerPrint, Hash);
                        }
                    }
                    else
                    {
                        try
                        {
                            // Same flow as verification: on success LastX509Cert is updated and
                            // the provider cleared, and on an exception the retry below opens the
                            // key container again.
                            result = rSACryptoServiceProvider.SignHash(Hash, hashAlgorithm);
                            this.LastX509Cert = x509Certificate;
                            rSACryptoServiceProvider.Clear();
                        }
                        catch (Exception ex)
                        {
                            string firstError = ex.Message;
                            string secondError = "";
                            try
                            {
                                CspParameters cspParameters = new CspParameters();
                                cspParameters.KeyContainerName = rSACryptoServiceProvider.CspKeyContainerInfo.KeyContainerName;
                                cspParameters.KeyNumber = (int) rSACryptoServiceProvider.CspKeyContainerInfo.KeyNumber;
                                RSACryptoServiceProvider rSACryptoServiceProvider2 =
                                    new RSACryptoServiceProvider(cspParameters);
                                result = rSACryptoServiceProvider2.SignHash(Hash, hashAlgorithm);
                                rSACryptoServiceProvider2.Clear();
                                rSACryptoServiceProvider.Clear();
                                rSACryptoServiceProvider = null;
                            }
                            catch (Exception retryEx)
                            {
                                secondError = retryEx.Message;
                                PlainHelper.Logge("Signature Error 1: " + firstError, false, "");
                                PlainHelper.Logge("Signature Error 2: " + secondError, false, "");
                            }
                        }

                        // Clear runs again on any path that left the provider set, including the
                        // success path that already cleared it.
                        if (rSACryptoServiceProvider != null)
                        {
                            rSACryptoServiceProvider.Clear();
                        }
                    }
                }
                else
                {
                    // GetPrivateKey returned false, meaning no certificate or no private key, so
                    // lastPrivateKeyFinger was not set by this call and may hold the thumbprint of
                    // an earlier call's certificate.
                    PlainHelper.Logge("Could not get reference to private key", false, "");
                    if (string.IsNullOrEmpty(FingerPrint) & !string.IsNullOrEmpty(this.lastPrivateKeyFinger))
                    {
                        FingerPrint = this.lastPrivateKeyFinger;
                    }

                    if (!string.IsNullOrEmpty(FingerPrint))
                    {
                        if (!string.IsNullOrEmpty(this._PIN))
                        {
                            PlainHelper.set_PermCache(Strings.Replace(FingerPrint, " ", "", 1, -1,
                                CompareMethod.Binary), this._PIN);
                        }

                        result = Crypto.get_AloahasignHASH_BA(FingerPrint, Hash);
                    }
                }
            }

            rSACryptoServiceProvider = null;
            x509Certificate = null;
            Information.Err().Clear();
            return result;
        }
        
        
        /// <summary>
        /// RSA-decrypts InputData with the certificate's private key. Errors are logged and give an
        /// empty array, including a key that has no CSP provider, because the null provider throws
        /// inside the try.
        /// </summary>
        public byte[] get_DecryptPrivateKeyBA(string SerialNumber, string FingerPrint, byte[] InputData, bool DoNotUsePKCS1 = false)
        {
            byte[] result;
            System.Security.Cryptography.X509Certificates.X509Certificate x509Certificate = null;
            System.Security.Cryptography.RSACryptoServiceProvider rSACryptoServiceProvider = null;
            result = new byte[0];
            if (string.IsNullOrEmpty(Strings.Replace(Strings.Trim(SerialNumber), " ", "", 1, -1, CompareMethod.Binary)) &
                string.IsNullOrEmpty(Strings.Replace(Strings.Trim(FingerPrint), " ", "", 1, -1, CompareMethod.Binary)))
            {
                SerialNumber = this.get_SerialNumberFirstCert("", "", "", true);
            }

            if (string.IsNullOrEmpty(Strings.Replace(Strings.Trim(SerialNumber), " ", "", 1, -1, CompareMethod.Binary)) &
                string.IsNullOrEmpty(Strings.Replace(Strings.Trim(FingerPrint), " ", "", 1, -1, CompareMethod.Binary)))
            {
                SerialNumber = this.get_SerialNumberFirstCert("", "", "", false);
            }

            if (GetPrivateKey(SerialNumber, FingerPrint, ref x509Certificate, ref rSACryptoServiceProvider))
            {
                try
                {
                    // DoNotUsePKCS1 is passed as the OAEP flag: true uses OAEP padding, false
                    // PKCS#1 v1.5.
                    result = rSACryptoServiceProvider.Decrypt(InputData, DoNotUsePKCS1);
                    this.LastX509Cert = x509Certificate;
                }
                catch (Exception ex)
                {
                    PlainHelper.Logge("DecryptPrivateKeyBA Error: " + ex.Message, false, "");
                }
            }
            else
            {
                PlainHelper.Logge("could not reference key!", false, "");
            }

            if (rSACryptoServiceProvider != null)
            {
                rSACryptoServiceProvider.Clear();
            }
            rSACryptoServiceProvider = null;
            x509Certificate = null;
            Information.Err().Clear();
            return result;
        }

        /// <summary>
        /// RSA-encrypts InputData with the provider GetPrivateKey returns, so it needs a
        /// certificate that has a private key; padding and error handling are as in
        /// get_DecryptPrivateKeyBA.
        /// </summary>
        public byte[] get_EncryptPublicKeyBA(string SerialNumber, string FingerPrint, byte[] InputData, bool DoNotUsePKCS1 = false)
        {
            byte[] result;
            System.Security.Cryptography.X509Certificates.X509Certificate x509Certificate = null;
            System.Security.Cryptography.RSACryptoServiceProvider rSACryptoServiceProvider = null;
            result = new byte[0];
            if (string.IsNullOrEmpty(Strings.Replace(Strings.Trim(SerialNumber), " ", "", 1, -1, CompareMethod.Binary)) &
                string.IsNullOrEmpty(Strings.Replace(Strings.Trim(FingerPrint), " ", "", 1, -1, CompareMethod.Binary)))
            {
                SerialNumber = this.get_SerialNumberFirstCert("", "", "", true);
            }

            if (string.IsNullOrEmpty(Strings.Replace(Strings.Trim(SerialNumber), " ", "", 1, -1, CompareMethod.Binary)) &
                string.IsNullOrEmpty(Strings.Replace(Strings.Trim(FingerPrint), " ", "", 1, -1, CompareMethod.Binary)))
            {
                SerialNumber = this.get_SerialNumberFirstCert("", "", "", false);
            }

            if (GetPrivateKey(SerialNumber, FingerPrint, ref x509Certificate, ref rSACryptoServiceProvider))
            {
                try
                {
                    result = rSACryptoServiceProvider.Encrypt(InputData, DoNotUsePKCS1);
                    this.LastX509Cert = x509Certificate;
                }
                catch (Exception ex)
                {
                    PlainHelper.Logge("EncryptPublicKeyBA Error: " + ex.Message, false, "");
                }
            }
            else
            {
                PlainHelper.Logge("could not reference key!", false, "");
            }

            if (rSACryptoServiceProvider != null)
            {
                rSACryptoServiceProvider.Clear();
            }
            rSACryptoServiceProvider = null;
            x509Certificate = null;
            Information.Err().Clear();
            return result;
        }

        public System.Security.Cryptography.X509Certificates.X509Certificate2 get_TSACert()
        {
            return this._TSACert;
        }

        /// <summary>
        /// A certificate set here without a private key makes internal stamping in makeTSA log and
        /// return an empty array.
        /// </summary>
        public void set_TSACert(System.Security.Cryptography.X509Certificates.X509Certificate2 value)
        {
            this._TSACert = value;
        }

        /// <summary>
        /// Serial lookup that searches the machine's My store first (CurrentUser false) and then
        /// the current user's when nothing is found or the hit has a blank serial. A null or empty
        /// serial gives null, and an exception falls back to the user store directly.
        /// </summary>
        private System.Security.Cryptography.X509Certificates.X509Certificate2 get_FindCert(string CertificateSerialNumber)
        {
            if (CertificateSerialNumber == null)
            {
                CertificateSerialNumber = "";
            }

            System.Security.Cryptography.X509Certificates.X509Certificate2 result;
            if (CertificateSerialNumber != "")
            {
                try
                {
                    System.Security.Cryptography.X509Certificates.X509Certificate2 x509Certificate =
                        this.get_FindCert_old(CertificateSerialNumber, false);
                    if (x509Certificate == null)
                    {
                        x509Certificate = this.get_FindCert_old(CertificateSerialNumber, true);
                    }
                    else if (Strings.Trim(x509Certificate.SerialNumber) == "")
                    {
                        x509Certificate = this.get_FindCert_old(CertificateSerialNumber, true);
                    }

                    result = x509Certificate;
                }
                catch (Exception ex)
                {
                    PlainHelper.LogFileName = "SelravioDotNetCrypto.log";
                    PlainHelper.Logge("Problem: " + ex.Message, false, "");
                    result = this.get_FindCert_old(CertificateSerialNumber, true);
                }
            }
            else
            {
                result = null;
            }

            // Logged on every call, whether a certificate was found or not.
            PlainHelper.LogFileName = "SelravioDotNetCrypto.log";
            PlainHelper.Logge("Leaving FindCert Property", false, "");
            Information.Err().Clear();
            return result;
        }

        /// <summary>
        /// Major part of the executing assembly's version, for example 3 for version 3.1.0.0.
        /// </summary>
        public int info()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major;
        }

        /// <summary>Hashes a test text with every hash type and logs the lengths.</summary>
        public void test()
        {
            // Logs one line per algorithm; with every algorithm available the lengths read 20, 32,
            // 48, 20 and 64 bytes.
            foreach (HashTypes type in new[] { HashTypes.SHA1, HashTypes.SHA256, HashTypes.SHA384, HashTypes.RIPEMD160, HashTypes.SHA512 })
            {
                PlainHelper.LogFileName = "SelravioDotNetCrypto.log";
                PlainHelper.Logge("test " + type + ": " + this.get_Hash("test", (int)type).Length + " bytes", false, "");
            }
        }

        /// <summary>Hash of the text's UTF-8 bytes; HashType as in HashTypes (Registry and unknown types give SHA-256).</summary>
        public byte[] get_Hash(string String2Hash, int HashType = 1)
        {
            // The using block disposes the algorithm after this single hash; a null text hashes as
            // zero bytes.
            using (System.Security.Cryptography.HashAlgorithm algorithm = NewHashAlgorithm(HashType))
                return algorithm.ComputeHash(System.Text.Encoding.UTF8.GetBytes(String2Hash ?? ""));
        }

        /// <summary>
        /// Returns a new instance on each call, which the caller owns and disposes. SHA256 has no
        /// case of its own and comes from the default branch, together with Registry and unknown
        /// values such as 0.
        /// </summary>
        private static System.Security.Cryptography.HashAlgorithm NewHashAlgorithm(int HashType)
        {
            switch ((HashTypes)HashType)
            {
                case HashTypes.SHA1:
                    return SHA1.Create();
                case HashTypes.SHA384:
                    return SHA384.Create();
                case HashTypes.RIPEMD160:
                    return new RIPEMD160Managed();
                case HashTypes.SHA512:
                    return SHA512.Create();
                default:
                    return SHA256.Create();
            }
        }

        /// <summary>
        /// Gives the digest OID that AddSignerCert passes to CapiSigner.AddSigner. Its cases mirror
        /// NewHashAlgorithm, so a HashTypes value added to one needs the same case in the other,
        /// and the default branch again covers SHA256 and unknown values.
        /// </summary>
        private static string DigestOid(int HashType)
        {
            switch ((HashTypes)HashType)
            {
                case HashTypes.SHA1:
                    return "1.3.14.3.2.26";
                case HashTypes.SHA384:
                    return "2.16.840.1.101.3.4.2.2";
                case HashTypes.RIPEMD160:
                    return "1.3.36.3.2.1";
                case HashTypes.SHA512:
                    return "2.16.840.1.101.3.4.2.3";
                default:
                    return "2.16.840.1.101.3.4.2.1";
            }
        }

        /// <summary>
        /// Returns true whenever a certificate is found, with both refs set; false leaves X509Cert
        /// and PublicKey as the caller passed them.
        /// </summary>
        public bool GetPublicKeyNET(string SerialNumber, string FingerPrint, ref System.Security.Cryptography.X509Certificates.X509Certificate X509Cert, ref RSACryptoServiceProvider PublicKey)
        {
            System.Security.Cryptography.X509Certificates.X509Certificate2 cert = this.FindCert(SerialNumber, FingerPrint);
            if (cert == null)
                return false;
            X509Cert = cert;
            PublicKey = cert.PublicKey.Key as RSACryptoServiceProvider;
            if (PublicKey == null)
            {
                // A key of another provider type is copied into a CSP provider.
                PublicKey = new RSACryptoServiceProvider();
                // The copy carries only the public parameters, since ExportParameters is called
                // with false.
                PublicKey.ImportParameters(System.Security.Cryptography.X509Certificates.RSACertificateExtensions.GetRSAPublicKey(cert).ExportParameters(false));
            }
            return true;
        }

        /// <summary>
        /// The certificate with its private key in a CSP provider. A key that no CSP provider
        /// holds (a CNG key, a token) gives true with a null provider, and the thumbprint is kept
        /// in lastPrivateKeyFinger for the external hash signer.
        /// </summary>
        public bool GetPrivateKeyNET(string SerialNumber, string FingerPrint, ref System.Security.Cryptography.X509Certificates.X509Certificate X509Cert, ref RSACryptoServiceProvider PrivateKey)
        {
            System.Security.Cryptography.X509Certificates.X509Certificate2 cert = this.FindCert(SerialNumber, FingerPrint);
            // False leaves both refs and lastPrivateKeyFinger as they were.
            if (cert == null || !cert.HasPrivateKey)
                return false;
            X509Cert = cert;
            this.lastPrivateKeyFinger = cert.Thumbprint;
            try
            {
                // A key that is not an RSACryptoServiceProvider becomes null through the as cast,
                // and an exception while reading the key is logged with the same result; in both
                // cases the method still returns true.
                PrivateKey = cert.PrivateKey as RSACryptoServiceProvider;
            }
            catch (Exception ex)
            {
                PlainHelper.Logge("Private key: " + ex.Message, false, "");
                PrivateKey = null;
            }
            return true;
        }

        /// <summary>
        /// Same result as GetPublicKeyNET; both names are part of the COM interface.
        /// </summary>
        public bool GetPublicKey(string SerialNumber, string FingerPrint, ref System.Security.Cryptography.X509Certificates.X509Certificate X509Cert, ref RSACryptoServiceProvider PublicKey)
        {
            return this.GetPublicKeyNET(SerialNumber, FingerPrint, ref X509Cert, ref PublicKey);
        }

        /// <summary>
        /// Same result as GetPrivateKeyNET, so a true return may still come with a null provider.
        /// </summary>
        public bool GetPrivateKey(string SerialNumber, string FingerPrint, ref System.Security.Cryptography.X509Certificates.X509Certificate X509Cert, ref RSACryptoServiceProvider PrivateKey)
        {
            return this.GetPrivateKeyNET(SerialNumber, FingerPrint, ref X509Cert, ref PrivateKey);
        }

        /// <summary>Serial number of the first certificate with a private key in the PFX file, or "".</summary>
        public string get_PFXSerial(string PFXPath, string pass)
        {
            try
            {
                var collection = new System.Security.Cryptography.X509Certificates.X509Certificate2Collection();
                // A wrong password or an unreadable file throws inside the try, is logged, and
                // gives an empty string, as does a file with no private key.
                collection.Import(PFXPath, pass, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.DefaultKeySet);
                foreach (System.Security.Cryptography.X509Certificates.X509Certificate2 cert in collection)
                {
                    if (cert.HasPrivateKey)
                        return cert.SerialNumber;
                }
            }
            catch (Exception ex)
            {
                PlainHelper.Logge("PFX: " + ex.Message, false, "");
            }
            return "";
        }

        /// <summary>
        /// Time-stamp token (RFC 3161, DER) for the hash. The internal timestamper
        /// (http://SelravioTimestamper) stamps with the key of TSACert; any other URL is asked over HTTP.
        /// </summary>
        public byte[] makeTSA(byte[] Hash, string URL = "http://SelravioTimestamper")
        {
            try
            {
                // The internal timestamper is chosen when the lowercased URL contains the name
                // anywhere, so the match ignores the caller's case.
                if (Strings.InStr(Strings.LCase(URL), "selraviotimestamper", CompareMethod.Binary) > 0)
                {
                    if (this._TSACert == null || !this._TSACert.HasPrivateKey)
                    {
                        PlainHelper.Logge("makeTSA: no TSA certificate with private key", false, "");
                        return new byte[0];
                    }
                    // CreateTimestamp.CreateTimeStamp takes a file path and password, so the TSA
                    // certificate and key are written to a temporary PKCS#12 file under a password
                    // from PlainHelper.GUIDstr. The finally block deletes that file whether
                    // stamping succeeds or throws.
                    string pfx = System.IO.Path.GetTempFileName();
                    string password = PlainHelper.GUIDstr;
                    try
                    {
                        var pkcs12 = new Org.BouncyCastle.Pkcs.Pkcs12StoreBuilder().Build();
                        // DotNetUtilities.GetKeyPair converts the .NET private key to a
                        // BouncyCastle pair, and only its private half goes into the entry under
                        // the alias "tsa", with the certificate as its one-element chain.
                        pkcs12.SetKeyEntry("tsa", new Org.BouncyCastle.Pkcs.AsymmetricKeyEntry(Org.BouncyCastle.Security.DotNetUtilities.GetKeyPair(this._TSACert.PrivateKey).Private), new[] { new Org.BouncyCastle.Pkcs.X509CertificateEntry(Org.BouncyCastle.Security.DotNetUtilities.FromX509Certificate(this._TSACert)) });
                        using (var file = System.IO.File.Create(pfx))
                            pkcs12.Save(file, password.ToCharArray(), new Org.BouncyCastle.Security.SecureRandom());
                        string error = "";
                        byte[] token = global::EldeRia.SelravioBurg.Timestamping.CreateTimestamp.CreateTimeStamp(Hash, pfx, "", password, ref error, false);
                        // An empty token means stamping failed; the text returned through the
                        // error ref is logged and the empty array is passed on.
                        if (token.Length == 0)
                            PlainHelper.Logge("makeTSA: " + error, false, "");
                        return token;
                    }
                    finally
                    {
                        System.IO.File.Delete(pfx);
                    }
                }
                // For any other URL, TSA.SendTsaWebRequest gets the URL and hash, and on success
                // only the time-stamp token part of the response is returned, re-encoded; a false
                // result falls through to the empty array.
                var tsa = new TSA();
                if (tsa.SendTsaWebRequest(URL, Hash))
                    return new Org.BouncyCastle.Tsp.TimeStampResponse(tsa.rawTsaResponse).TimeStampToken.GetEncoded();
            }
            catch (Exception ex)
            {
                PlainHelper.Logge("makeTSA: " + ex.Message, false, "");
            }
            return new byte[0];
        }

        /// <summary>CMS signature (DER) of the text as Unicode (UTF-16) bytes.</summary>
        public byte[] get_CMS_Signature(string CertificateSerialNumber, string Data, int HashType = 1, bool Detached = true)
        {
            // For example, "A" becomes the two bytes 41 00 here but the single byte 41 in
            // get_CMS_SignaturePlain, so the same text gives different signatures through the two
            // methods.
            return this.get_CMS_Signature(CertificateSerialNumber, System.Text.Encoding.Unicode.GetBytes(Data ?? ""), HashType, Detached);
        }

        /// <summary>CMS signature (DER) of the text as UTF-8 bytes.</summary>
        public byte[] get_CMS_SignaturePlain(string CertificateSerialNumber, string Data, int HashType = 1, bool Detached = true)
        {
            return this.get_CMS_Signature(CertificateSerialNumber, System.Text.Encoding.UTF8.GetBytes(Data ?? ""), HashType, Detached);
        }

        public byte[] get_CMS_SignatureFile(string CertificateSerialNumber, string FilePath, int HashType = 1, bool Detached = true)
        {
            try
            {
                // Reads the whole file into memory first; a missing or unreadable file is logged
                // here and gives an empty array.
                return this.get_CMS_Signature(CertificateSerialNumber, System.IO.File.ReadAllBytes(FilePath), HashType, Detached);
            }
            catch (Exception ex)
            {
                PlainHelper.Logge("CMS file: " + ex.Message, false, "");
                return new byte[0];
            }
        }

        /// <summary>A VB6 string arrives as Unicode bytes; what is signed is its ANSI text, as VB6 wrote it.</summary>
        public byte[] get_VB6Signature(string CertificateSerialNumber, byte[] UniCodeData, int HashType = 1, bool Detached = true)
        {
            // For example, "Ä" arrives as C4 00; decoded and encoded again with Encoding.Default,
            // it is signed as the single byte C4 on a system whose ANSI code page is 1252.
            return this.get_CMS_Signature(CertificateSerialNumber, System.Text.Encoding.Default.GetBytes(System.Text.Encoding.Unicode.GetString(UniCodeData ?? new byte[0])), HashType, Detached);
        }

        /// <summary>
        /// CMS signed data (DER) over the bytes with the certificate of that serial number (the
        /// first one with a private key when it is empty), detached or with the content inside.
        /// </summary>
        public byte[] get_CMS_Signature(string CertificateSerialNumber, byte[] UniCodeData, int HashType = 1, bool Detached = true)
        {
            try
            {
                var generator = new Org.BouncyCastle.Cms.CmsSignedDataGenerator();
                // AddSignerCert registers the signer and its certificate on the generator and
                // returns null when no certificate with a private key is found.
                System.Security.Cryptography.X509Certificates.X509Certificate2 cert = this.AddSignerCert(generator, CertificateSerialNumber, HashType);
                if (cert == null)
                    return new byte[0];
                // CapiSigner.Generate gets the generator, the certificate, the Data content type
                // and the content; its encapsulate argument is the inverse of Detached, so
                // Detached true leaves the content out of the output.
                return global::EldeRia.SelravioBurg.CAdES.CapiSigner.Generate(generator, cert, true, Org.BouncyCastle.Asn1.Cms.CmsObjectIdentifiers.Data.Id, new Org.BouncyCastle.Cms.CmsProcessableByteArray(UniCodeData ?? new byte[0]), !Detached, null).GetEncoded();
            }
            catch (Exception ex)
            {
                PlainHelper.Logge("CMS: " + ex.Message, false, "");
                return new byte[0];
            }
        }

        /// <summary>Adds a counter-signature of the certificate to the first signer of the CMS signature.</summary>
        public byte[] get_CounterSign_CMSSignature(string CertificateSerialNumber, byte[] PKCS7Data, int HashType = 1)
        {
            try
            {
                // PKCS7Data must be DER-encoded CMS signed data; a parse error is logged and gives
                // an empty array.
                var signed = new Org.BouncyCastle.Cms.CmsSignedData(PKCS7Data);
                var generator = new Org.BouncyCastle.Cms.CmsSignedDataGenerator();
                if (this.AddSignerCert(generator, CertificateSerialNumber, HashType) == null)
                    return new byte[0];
                var signers = new System.Collections.ArrayList();
                bool first = true;
                // Only the first signer, in the store's order, receives the counter-signature and
                // the rest are copied unchanged; with no signers the data comes back re-encoded
                // with no counter-signature added.
                foreach (Org.BouncyCastle.Cms.SignerInformation signer in signed.GetSignerInfos().GetSigners())
                {
                    // GenerateCounterSigners signs the existing signer's signature with the signer
                    // that AddSignerCert added to this generator.
                    signers.Add(first ? Org.BouncyCastle.Cms.SignerInformation.AddCounterSigners(signer, generator.GenerateCounterSigners(signer)) : signer);
                    first = false;
                }
                return Org.BouncyCastle.Cms.CmsSignedData.ReplaceSigners(signed, new Org.BouncyCastle.Cms.SignerInformationStore(signers)).GetEncoded();
            }
            catch (Exception ex)
            {
                PlainHelper.Logge("Countersign: " + ex.Message, false, "");
                return new byte[0];
            }
        }

        /// <summary>
        /// Answers an Authenticode time-stamp request (DER or Base64: the signature to stamp in
        /// its content info) with CMS signed data (DER) over that signature carrying the signing
        /// time, signed by the certificate of that serial number.
        /// </summary>
        public byte[] get_AuthenticodeTimeStamp(string CertificateSerialNumber, byte[] AuthenticodeRequest, int HashType = 1)
        {
            try
            {
                byte[] der = AuthenticodeRequest;
                try
                {
                    // The request is first read as ASCII Base64 text trimmed of NULs, spaces and
                    // line breaks; when that text is not valid Base64, the FormatException is
                    // swallowed and the original bytes are parsed as DER.
                    der = Convert.FromBase64String(System.Text.Encoding.ASCII.GetString(AuthenticodeRequest).Trim('\0', ' ', '\r', '\n'));
                }
                catch (FormatException)
                {
                }
                var request = Org.BouncyCastle.Asn1.Asn1Sequence.GetInstance(Org.BouncyCastle.Asn1.Asn1Object.FromByteArray(der));
                // The second element of the request sequence is a ContentInfo whose content is an
                // OCTET STRING; its bytes, the signature to stamp, become the signed content.
                var contentInfo = Org.BouncyCastle.Asn1.Cms.ContentInfo.GetInstance(request[1]);
                byte[] signature = Org.BouncyCastle.Asn1.Asn1OctetString.GetInstance(contentInfo.Content).GetOctets();
                var attributes = new Org.BouncyCastle.Asn1.Asn1EncodableVector();
                // The signing time is the current UTC time, placed in a signed attribute that
                // AddSignerCert drops when _DoNotIncludeSignedAttributes is set.
                attributes.Add(new Org.BouncyCastle.Asn1.Cms.Attribute(Org.BouncyCastle.Asn1.Cms.CmsAttributes.SigningTime, new Org.BouncyCastle.Asn1.DerSet(new Org.BouncyCastle.Asn1.Cms.Time(DateTime.UtcNow))));
                var generator = new Org.BouncyCastle.Cms.CmsSignedDataGenerator();
                System.Security.Cryptography.X509Certificates.X509Certificate2 cert = this.AddSignerCert(generator, CertificateSerialNumber, HashType, new Org.BouncyCastle.Asn1.Cms.AttributeTable(attributes));
                if (cert == null)
                    return new byte[0];
                // Here the content is always encapsulated (true), unlike get_CMS_Signature, where
                // Detached decides.
                return global::EldeRia.SelravioBurg.CAdES.CapiSigner.Generate(generator, cert, true, Org.BouncyCastle.Asn1.Cms.CmsObjectIdentifiers.Data.Id, new Org.BouncyCastle.Cms.CmsProcessableByteArray(signature), true, null).GetEncoded();
            }
            catch (Exception ex)
            {
                PlainHelper.Logge("Authenticode time stamp: " + ex.Message, false, "");
                return new byte[0];
            }
        }

        /// <summary>Finds the signing certificate and adds it, with its chain certificate, as signer.</summary>
        private System.Security.Cryptography.X509Certificates.X509Certificate2 AddSignerCert(Org.BouncyCastle.Cms.CmsSignedDataGenerator generator, string CertificateSerialNumber, int HashType, Org.BouncyCastle.Asn1.Cms.AttributeTable signedAttributes = null)
        {
            // A null or blank serial takes the first valid certificate with a private key, first
            // from the user store and then from the machine store.
            if (string.IsNullOrEmpty(Strings.Trim(CertificateSerialNumber)))
            {
                CertificateSerialNumber = this.get_SerialNumberFirstCert("", "", "", true);
                if (string.IsNullOrEmpty(CertificateSerialNumber))
                    CertificateSerialNumber = this.get_SerialNumberFirstCert("", "", "", false);
            }
            System.Security.Cryptography.X509Certificates.X509Certificate2 cert = this.get_FindCert(CertificateSerialNumber);
            if (cert == null || !cert.HasPrivateKey)
            {
                PlainHelper.Logge("No certificate with private key for serial " + CertificateSerialNumber, false, "");
                return null;
            }
            // The BouncyCastle copy of the certificate serves both as the signer identity for
            // CapiSigner.AddSigner and as the entry for the output's certificate set.
            Org.BouncyCastle.X509.X509Certificate bcCert = Org.BouncyCastle.Security.DotNetUtilities.FromX509Certificate(cert);
            if (this._DoNotIncludeSignedAttributes)
                signedAttributes = null;
            global::EldeRia.SelravioBurg.CAdES.CapiSigner.AddSigner(generator, cert, bcCert, DigestOid(HashType), signedAttributes, null);
            // Only the signer's own certificate goes into the certificate set; no other
            // certificates are collected here.
            var certs = new System.Collections.ArrayList();
            certs.Add(bcCert);
            generator.AddCertificates(Org.BouncyCastle.X509.Store.X509StoreFactory.Create("Certificate/Collection", new Org.BouncyCastle.X509.Store.X509CollectionStoreParameters(certs)));
            this.LastX509Cert = cert;
            return cert;
        }

        public void WriteEventLog(string Value, string AModule = "Selravio", int EType = 4, int EventID = 0)
        {
            // EType is cast straight to EventLogEntryType, so the default 4 means Information, 1
            // Error and 2 Warning.
            PlainHelperThreadSafe.WriteEventLog(Value, AModule, (System.Diagnostics.EventLogEntryType)EType, EventID);
        }

        /// <summary>
        /// DER bytes of the certificate found by thumbprint or serial number, or an empty array
        /// when there is none.
        /// </summary>
        public byte[] get_CertBA(string SerialNumber, string finger)
        {
            System.Security.Cryptography.X509Certificates.X509Certificate2 cert = this.FindCert(SerialNumber, finger);
            return cert == null ? new byte[0] : cert.RawData;
        }

        public System.Security.Cryptography.X509Certificates.X509Certificate2 get_CertObj(string SerialNumber, string finger)
        {
            return this.FindCert(SerialNumber, finger);
        }

        /// <summary>By thumbprint when one is given, else by serial number.</summary>
        private System.Security.Cryptography.X509Certificates.X509Certificate2 FindCert(string SerialNumber, string FingerPrint)
        {
            // Spaces inside a pasted thumbprint are removed, so "ab 12 cd" is searched as
            // "ab12cd".
            string finger = Strings.Replace(Strings.Trim(FingerPrint), " ", "", 1, -1, CompareMethod.Binary);
            if (!string.IsNullOrEmpty(finger))
            {
                // A thumbprint is searched in the current user's My store and then the machine's;
                // a given thumbprint that matches nothing returns null without trying the serial
                // number.
                foreach (bool currentUser in new[] { true, false })
                {
                    System.Security.Cryptography.X509Certificates.X509Certificate2 found = FindInStore(System.Security.Cryptography.X509Certificates.X509FindType.FindByThumbprint, finger, currentUser);
                    if (found != null)
                        return found;
                }
                return null;
            }
            // Without a thumbprint the serial lookup runs, and that lookup searches the machine
            // store before the user store.
            return this.get_FindCert(SerialNumber);
        }

        /// <summary>
        /// Opens the My store of the chosen location read-only and returns the first match or null.
        /// Errors are logged and give null, and the finally block closes the store on every path,
        /// early returns included.
        /// </summary>
        private static System.Security.Cryptography.X509Certificates.X509Certificate2 FindInStore(System.Security.Cryptography.X509Certificates.X509FindType findType, string value, bool CurrentUser)
        {
            var store = new System.Security.Cryptography.X509Certificates.X509Store(System.Security.Cryptography.X509Certificates.StoreName.My, CurrentUser ? System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser : System.Security.Cryptography.X509Certificates.StoreLocation.LocalMachine);
            try
            {
                store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.ReadOnly);
                if (findType == System.Security.Cryptography.X509Certificates.X509FindType.FindBySerialNumber)
                {
                    // Serials compare without spaces, case or leading zeros.
                    string wanted = Strings.UCase(Strings.Replace(value, " ", "", 1, -1, CompareMethod.Binary)).TrimStart('0');
                    // For example, " 01 a2" becomes "1A2" and matches a certificate serial "01A2";
                    // spaces are removed only from the searched value, since store serials carry
                    // none.
                    foreach (System.Security.Cryptography.X509Certificates.X509Certificate2 cert in store.Certificates)
                    {
                        if (cert.SerialNumber.ToUpperInvariant().TrimStart('0') == wanted)
                            return cert;
                    }
                    return null;
                }
                // Other find types use the store's Find with validOnly false, so expired or
                // untrusted certificates match too, and the first hit wins.
                System.Security.Cryptography.X509Certificates.X509Certificate2Collection found = store.Certificates.Find(findType, value, false);
                return found.Count > 0 ? found[0] : null;
            }
            catch (Exception ex)
            {
                PlainHelper.Logge("Store: " + ex.Message, false, "");
                return null;
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>The certificate with that serial number in the "My" store of the current user or, with CurrentUser false, of the machine.</summary>
        private System.Security.Cryptography.X509Certificates.X509Certificate2 get_FindCert_old(string CertificateSerialNumber, bool CurrentUser)
        {
            return FindInStore(System.Security.Cryptography.X509Certificates.X509FindType.FindBySerialNumber, CertificateSerialNumber, CurrentUser);
        }

        /// <summary>
        /// Serial number of the first currently valid certificate with a private key in the store
        /// (StoreName, default "My") of the current user or, with CurrentUser false, of the machine,
        /// whose subject and issuer contain the given texts. "" when there is none.
        /// </summary>
        private string get_SerialNumberFirstCert(string StoreName, string SubjectContains, string IssuerContains, bool CurrentUser)
        {
            // An empty StoreName opens "My"; any other name opens that store at the chosen
            // location.
            var store = new System.Security.Cryptography.X509Certificates.X509Store(string.IsNullOrEmpty(StoreName) ? "My" : StoreName, CurrentUser ? System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser : System.Security.Cryptography.X509Certificates.StoreLocation.LocalMachine);
            try
            {
                store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.ReadOnly);
                foreach (System.Security.Cryptography.X509Certificates.X509Certificate2 cert in store.Certificates)
                {
                    // In C#, | binds tighter than &&, so each "contains or empty" pair forms one
                    // term. A certificate passes when it has a private key, now lies within
                    // NotBefore..NotAfter, and contains both texts, ignoring case; an empty text
                    // matches any.
                    if (cert.HasPrivateKey && cert.NotBefore <= DateTime.Now && cert.NotAfter >= DateTime.Now
                        && Strings.InStr(cert.Subject, SubjectContains ?? "", CompareMethod.Text) > 0 | string.IsNullOrEmpty(SubjectContains)
                        && Strings.InStr(cert.Issuer, IssuerContains ?? "", CompareMethod.Text) > 0 | string.IsNullOrEmpty(IssuerContains))
                        return cert.SerialNumber;
                }
            }
            catch (Exception ex)
            {
                // Errors opening or reading the store are logged and give an empty string, the
                // same as a store with no matching certificate.
                PlainHelper.Logge("Store: " + ex.Message, false, "");
            }
            finally
            {
                store.Close();
            }
            return "";
        }
    }
}
