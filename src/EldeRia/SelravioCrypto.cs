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
        public const string ClassId = "f5759185-7a19-47b5-b4b7-37443c59baac";

        public const string InterfaceId = "d5a87e3b-40a6-45dc-9640-a6f00afa4a15";

        public const string EventsId = "b82ac673-49d6-45ae-a07c-ae70fc62f522";

        /// <summary>
        /// Numeric values are part of the COM surface; SHA1 is 1 and members after it count up,
        /// while Registry is pinned at 99.
        /// </summary>
        public enum HashTypes
        {
            SHA1 = 1,
            SHA256,
            SHA384,
            RIPEMD160,
            SHA512,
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

        private System.Security.Cryptography.X509Certificates.X509Certificate LastX509Cert;

        private string LastCertString;

        private string LastSearchCert;

        private string RSAAESexistsCache;

        private string _PIN;

        private SecureString _sPIN;
        
        private string lastPrivateKeyFinger;

        private bool _DoNotIncludeSignedAttributes;

        private System.Security.Cryptography.X509Certificates.X509Certificate2 _TSACert;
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

        public bool get_SignedHashBA_Valid(string SerialNumber, string FingerPrint, byte[] Hash, byte[] Signature)
        {
            bool result = false;
            System.Security.Cryptography.X509Certificates.X509Certificate x509Certificate = null;
            System.Security.Cryptography.RSACryptoServiceProvider rSACryptoServiceProvider = null;
            string hashAlgorithm = "";
            // With neither a serial nor a thumbprint (blanks and spaces count as empty), fall back
            // to the first certificate found, first with the flag set to true, then to false if
            // that still gave nothing.
            if (string.IsNullOrEmpty(Strings.Replace(Strings.Trim(SerialNumber), " ", "", 1, -1, CompareMethod.Binary)) &
                string.IsNullOrEmpty(Strings.Replace(Strings.Trim(FingerPrint), " ", "", 1, -1, CompareMethod.Binary)))
            {
                SerialNumber = this.get_SerialNumberFirstCert("", "", "", true);
            }

            // Runs only when the first lookup returned an empty serial and no thumbprint was
            // given, so a hit from the first pass is never overwritten.
            if (string.IsNullOrEmpty(Strings.Replace(Strings.Trim(SerialNumber), " ", "", 1, -1, CompareMethod.Binary)) &
                string.IsNullOrEmpty(Strings.Replace(Strings.Trim(FingerPrint), " ", "", 1, -1, CompareMethod.Binary)))
            {
                SerialNumber = this.get_SerialNumberFirstCert("", "", "", false);
            }

            // Hashes of 10 bytes or fewer are rejected outright and the method returns false
            // without touching any key.
            int num = Hash.Length;
            if (num > 10)
            {
                // The algorithm OID is inferred from the digest length alone, e.g. 32 bytes gives
                // SHA256 and 20 bytes gives SHA1; any other length leaves an empty OID for
                // VerifyHash.
                switch (num)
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

                if (GetPublicKey(SerialNumber, FingerPrint, ref x509Certificate, ref rSACryptoServiceProvider))
                {
                    if (rSACryptoServiceProvider != null)
                    {
                        try
                        {
                            result = rSACryptoServiceProvider.VerifyHash(Hash, hashAlgorithm, Signature);
                            // The certificate is remembered only after a verify call that did not
                            // throw, whatever its result.
                            this.LastX509Cert = x509Certificate;
                            rSACryptoServiceProvider.Clear();
                        }
                        catch (Exception ex)
                        {
                            string text = ex.Message;
                            string text2 = "";
                            try
                            {
                                // Retry with a provider opened directly on the same key container
                                // and key number; both messages are logged only if this second
                                // attempt also fails.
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
                            catch (Exception ex4)
                            {
                                text2 = ex4.Message;
                                PlainHelper.Logge("Verify Error 1: " + text, false, "");
                                PlainHelper.Logge("Verify Error 2: " + text2, false, "");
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

            // Clears the VB Err object so errors swallowed here do not leak to COM callers that
            // check Err.
            Information.Err().Clear();
            return result;
        }

        /// <summary>
        /// Signs a precomputed hash with the selected certificate's private key and returns an
        /// empty array when the hash is too short or every signing path fails.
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

            // Starts from an empty array so each failure path below returns empty instead of null.
            result = new byte[0];
            var num = Hash.Length;
            if (num > 10)
            {
                switch (num)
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
                    // A key reference was found but no usable provider, so signing falls through
                    // to Crypto.get_AloahasignHASH_BA by thumbprint.
                    if (rSACryptoServiceProvider == null)
                    {
                        PlainHelper.Logge("Could not get private key", false, "");
                        // Without an explicit thumbprint, reuse the one remembered in
                        // lastPrivateKeyFinger.
                        if (string.IsNullOrEmpty(FingerPrint) & !string.IsNullOrEmpty(this.lastPrivateKeyFinger))
                        {
                            FingerPrint = this.lastPrivateKeyFinger;
                        }

                        if (!string.IsNullOrEmpty(FingerPrint))
                        {
                            // The stored PIN is put into the permanent cache under the thumbprint
                            // with spaces removed, before the external signing call.
                            if (!string.IsNullOrEmpty(this._PIN))
                            {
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
                            result = rSACryptoServiceProvider.SignHash(Hash, hashAlgorithm);
                            this.LastX509Cert = x509Certificate;
                            rSACryptoServiceProvider.Clear();
                        }
                        catch (Exception ex)
                        {
                            string text = ex.Message;
                            string text2 = "";
                            try
                            {
                                // Retry against the same key container by name and key number
                                // before giving up; results from either attempt are returned the
                                // same way.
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
                            catch (Exception ex4)
                            {
                                text2 = ex4.Message;
                                PlainHelper.Logge("Signature Error 1: " + text, false, "");
                                PlainHelper.Logge("Signature Error 2: " + text2, false, "");
                            }
                        }

                        // Only reached when the retry did not null the provider, so Clear runs at
                        // most once on a live instance.
                        if (rSACryptoServiceProvider != null)
                        {
                            rSACryptoServiceProvider.Clear();
                        }
                    }
                }
                else
                {
                    // Same thumbprint fallback as above, used when GetPrivateKey itself reports
                    // failure.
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
        /// Decrypts with the private key; DoNotUsePKCS1 is passed straight to Decrypt as its OAEP
        /// flag, so true selects OAEP padding.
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
                    // Throws a NullReferenceException, caught below, if GetPrivateKey reports
                    // success but leaves the provider null.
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
        /// Encrypts through the provider returned by GetPrivateKey, not GetPublicKey; DoNotUsePKCS1
        /// is again passed as the OAEP flag.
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

        public void set_TSACert(System.Security.Cryptography.X509Certificates.X509Certificate2 value)
        {
            this._TSACert = value;
        }

        /// <summary>
        /// Null or empty serials return null; otherwise a lookup with false is tried first, and the
        /// true variant is used when that finds nothing, returns a blank serial, or throws.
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
                    // The log file name is set again before each log call because
                    // PlainHelper.LogFileName is shared static state.
                    PlainHelper.LogFileName = "SelravioDotNetCrypto.log";
                    PlainHelper.Logge("Problem: " + ex.Message, false, "");
                    result = this.get_FindCert_old(CertificateSerialNumber, true);
                }
            }
            else
            {
                result = null;
            }

            PlainHelper.LogFileName = "SelravioDotNetCrypto.log";
            PlainHelper.Logge("Leaving FindCert Property", false, "");
            Information.Err().Clear();
            return result;
        }
    }
}
