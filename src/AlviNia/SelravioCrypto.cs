/*
 * Exposes RSA hash signing, signature checking and raw RSA encryption and decryption to COM
 * clients through the _SelravioCrypto dispatch interface. Callers pick a certificate by serial
 * number or fingerprint. When both are blank, the serial number of the first certificate is looked
 * up instead. The key is obtained through GetPublicKey or GetPrivateKey. After the operation, the
 * key is cleared, the Visual Basic Err object is reset and a default result is returned on
 * failure. Failures are written to the log through PlainHelper and are not thrown. Successful key
 * operations record the certificate in LastX509Cert. When no usable private key is found, signing
 * falls back to Crypto.get_AloahasignHASH_BA, keyed by fingerprint.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Web;

namespace AlviNia
{
    [Guid("f5759185-7a19-47b5-b4b7-37443c59baac")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComClass("f5759185-7a19-47b5-b4b7-37443c59baac", "d5a87e3b-40a6-45dc-9640-a6f00afa4a15", "b82ac673-49d6-45ae-a07c-ae70fc62f522")]
    partial class SelravioCrypto : SelravioCrypto._SelravioCrypto, iSelravioCrytpto
    {

        #region "GUIDs"

        // These  GUIDs provide the COM identity for this class 
        // and its COM interfaces. If you change them, existing 
        // clients will no longer be able to access the class.
        public const string ClassId = "f5759185-7a19-47b5-b4b7-37443c59baac";
        public const string InterfaceId = "d5a87e3b-40a6-45dc-9640-a6f00afa4a15";
        public const string EventsId = "b82ac673-49d6-45ae-a07c-ae70fc62f522";
        #endregion

        /// <summary>
        /// CAPICOM numeric codes for the store location (local machine or current user), the store
        /// open mode and the key spec, kept as plain integers.
        /// </summary>
        const int CAPICOM_LOCAL_MACHINE_STORE = 1;
        const int CAPICOM_CURRENT_USER_STORE = 2;
        const int CAPICOM_STORE_OPEN_READ_ONLY = 0;
        const int CAPICOM_STORE_OPEN_READ_WRITE = 1;
        const int CAPICOM_KEY_SPEC_KEYEXCHANGE = 1;
        const int CAPICOM_KEY_SPEC_SIGNATURE = 2;

        object CAPICOM_ENCODE_BASE64 = 0;

        RSAParameters rsaPubParams;
        RSAParameters rsaPrivateParams;
        string LastPublicKey;
        X509Certificate LastX509Cert = null;
        string LastCertString;
        string LastSearchCert;
        string RSAAESexistsCache;

        /// <summary>
        /// Hash selectors. Interface methods take them as an Int32 HashType rather than as this
        /// enum, with SHA1 (1) as the default.
        /// </summary>
        public enum HashTypes
        {
            SHA1 = 1,
            SHA256 = 2,
            SHA384 = 3,
            RIPEMD160 = 4,
            SHA512 = 5,
            Registry = 99
        }

        /// <summary>
        /// When non-empty, this PIN is written into PlainHelper's permanent cache under the
        /// space-stripped fingerprint just before the fallback signer runs.
        /// </summary>
        string _PIN = "";
        SecureString _sPIN = new SecureString();
        /// <summary>
        /// Points PlainHelper at this class's log file so that every later Logge call from an
        /// instance writes there.
        /// </summary>
        public SelravioCrypto()
        {
            PlainHelper.LogFileName = "SelravioDotNetCrypto.log";
        }
        /// <summary>
        /// Used by the signing fallback in place of an empty FingerPrint argument. When both are
        /// empty, the fallback is skipped.
        /// </summary>
        private string lastPrivateKeyFinger = "";

        private bool _DoNotIncludeSignedAttributes = false;

        #region "Config"
        /// <summary>
        /// Returns true only if the RSA public key of the chosen certificate verifies Signature
        /// over the precomputed Hash. A missing key, an unmatched signature and any exception all
        /// give false.
        /// </summary>
        public bool get_SignedHashBA_Valid
            (string SerialNumber, string FingerPrint, byte[] Hash, byte[] Signature)

        {
            bool functionReturnValue = default;
            X509Certificate SigningCert = null;
            RSACryptoServiceProvider key = null;
            var hashAlgorithmOid = "";

            Int32 HashLength = Hash.Length;

            // When both selectors are blank after trimming and removing inner spaces, the first
            // certificate's serial number is used. For example, serial "  " and fingerprint ""
            // both reduce to "". The & operator evaluates both comparisons.
            if (Strings.Replace(Strings.Trim(SerialNumber), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) == ""
                & Strings.Replace(Strings.Trim(FingerPrint), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) == "")
                SerialNumber = get_SerialNumberFirstCert("", "", "", true);


            // If the first lookup also gave a blank serial, it is repeated with the last argument
            // false. If that stays blank too, GetPublicKey receives empty selectors.
            if (Strings.Replace(Strings.Trim(SerialNumber), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) == ""
                & Strings.Replace(Strings.Trim(FingerPrint), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) == "")
                SerialNumber = get_SerialNumberFirstCert("", "", "", false);



            // The digest algorithm is inferred only from the hash length. For example, a 32-byte
            // hash maps to the SHA256 OID and a 20-byte hash to SHA1. 16, 48 and 64 bytes map to
            // MD5, SHA384 and SHA512.
            switch (HashLength)
            {
                case 16:
                    {
                        hashAlgorithmOid = CryptoConfig.MapNameToOID("MD5");
                        break;
                    }

                case 20:
                    {
                        hashAlgorithmOid = CryptoConfig.MapNameToOID("SHA1");
                        break;
                    }

                case 32:
                    {
                        hashAlgorithmOid = CryptoConfig.MapNameToOID("SHA256");
                        break;
                    }

                case 48:
                    {
                        hashAlgorithmOid = CryptoConfig.MapNameToOID("SHA384");
                        break;
                    }

                case 64:
                    {
                        hashAlgorithmOid = CryptoConfig.MapNameToOID("SHA512");
                        break;
                    }

                default:
                    {
                        // Any other length leaves the OID empty, and VerifyHash is still called
                        // with it.
                        hashAlgorithmOid = "";
                        break;
                    }
            }


            // If no key reference is obtained, nothing is logged and the method returns false.
            if (GetPublicKey(SerialNumber, FingerPrint, ref SigningCert, ref key))
            {
                if (key is object)
                {
                    try
                    {
                        // LastX509Cert is updated only when this first attempt does not throw,
                        // whatever the verification outcome.
                        functionReturnValue = key.VerifyHash(Hash, hashAlgorithmOid, Signature);
                        LastX509Cert = SigningCert;
                        key.Clear();
                    }
                    catch (Exception ex)
                    {
                        string firstError = ex.Message;
                        string secondError = "";
                        try
                        {
                            // Second attempt: a new provider is opened on the same key container
                            // and key number as the failing key, and the verification is repeated.
                            var cspp = new CspParameters();
                            cspp.KeyContainerName = key.CspKeyContainerInfo.KeyContainerName;
                            cspp.KeyNumber = (int)key.CspKeyContainerInfo.KeyNumber;
                            var containerKey = new RSACryptoServiceProvider(cspp);
                            functionReturnValue = containerKey.VerifyHash(Hash, hashAlgorithmOid, Signature);
                            containerKey.Clear();
                            key.Clear();
                            key = null;
                        }
                        catch (Exception ex2)
                        {
                            secondError = ex2.Message;
                            // Both messages are logged only when the retry fails as well. The
                            // result then stays false.
                            PlainHelper.Logge("Verify Error 1: " + firstError, false);
                            PlainHelper.Logge("Verify Error 2: " + secondError, false);
                        }
                    }
                }
                else
                    PlainHelper.Logge("Validation key not referenced", false);
            }

            if (key is object)
                key = null;
            if (SigningCert is object)
                SigningCert = null;
            // Resets the Visual Basic Err object so that COM callers using On Error see no
            // leftover error from this call.
            Information.Err().Clear();
            return functionReturnValue;
        }
    #endregion

    #region "CryptoRegion"

    /// <summary>
    /// This function signs the hash with the private key (unaltered!). The return-value is the binary signature of the hash.
    /// </summary>
    /// <param name="SerialNumber">Serial number of the signing certificate</param>
    /// <param name="FingerPrint">Fingerprint of the signing certificate</param>
    /// <param name="Hash">The hash must be precomputed outside this function; it is signed as given and not hashed again</param>
    /// <returns>Returns the signature as a byte array</returns>
        public byte[] get_SignHashBA(string SerialNumber, string FingerPrint, byte[] Hash)
        {
            // Produces the signature by the first route that applies: the .NET private key, a
            // retry on its key container, or the external fallback signer. If every route is
            // skipped or fails, an empty array is returned.
            byte[] tempGet_SignHashBA;
            X509Certificate SigningCert = null;
            RSACryptoServiceProvider key = null;
            var hashAlgorithmOid = "";

            Int32 HashLength = Hash.Length;
            var Data = new byte[] { };

            // Same blank-selector fallback as in get_SignedHashBA_Valid: the first certificate's
            // serial is tried with true, then with false.
            if (Strings.Replace(Strings.Trim(SerialNumber), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) == ""
                & Strings.Replace(Strings.Trim(FingerPrint), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) == "")
                SerialNumber = get_SerialNumberFirstCert("", "", "", true);


            if (Strings.Replace(Strings.Trim(SerialNumber), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) == ""
                & Strings.Replace(Strings.Trim(FingerPrint), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) == "")
                SerialNumber = get_SerialNumberFirstCert("", "", "", false);

            // Starting from a zero-length array means every unsuccessful path returns an empty
            // result rather than null.
            tempGet_SignHashBA = Data;

            HashLength = Hash.Length;

            // Same length-to-OID mapping as for verification. For example, a 48-byte hash is
            // signed as SHA384, so the caller's hash length decides the algorithm OID.
            switch (HashLength)
            {
                case 16:
                    {
                        hashAlgorithmOid = CryptoConfig.MapNameToOID("MD5");
                        break;
                    }

                case 20:
                    {
                        hashAlgorithmOid = CryptoConfig.MapNameToOID("SHA1");
                        break;
                    }

                case 32:
                    {
                        hashAlgorithmOid = CryptoConfig.MapNameToOID("SHA256");
                        break;
                    }

                case 48:
                    {
                        hashAlgorithmOid = CryptoConfig.MapNameToOID("SHA384");
                        break;
                    }

                case 64:
                    {
                        hashAlgorithmOid = CryptoConfig.MapNameToOID("SHA512");
                        break;
                    }

                default:
                    {
                        hashAlgorithmOid = "";
                        break;
                    }
            }

            // A true result with a null key and a false result both lead to the same fallback
            // through Crypto.get_AloahasignHASH_BA.
            if (GetPrivateKey(SerialNumber, FingerPrint, ref SigningCert, ref key))
            {
                if (key == null)
                {
                    PlainHelper.Logge("Could not get private key");
                    {
                        // The fallback signer needs a fingerprint, so a serial-only request with
                        // no remembered fingerprint produces no signature.
                        if (FingerPrint == "" & lastPrivateKeyFinger != "")
                            FingerPrint = lastPrivateKeyFinger;
                        if (FingerPrint != "")
                        {
                            // The PIN is cached under the fingerprint with spaces removed (for
                            // example "AB CD" becomes "ABCD"). The fingerprint passed to the
                            // signer keeps its spaces.
                            if (_PIN != "")
                                PlainHelper.set_PermCache(Strings.Replace(FingerPrint, " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary), _PIN);
                            tempGet_SignHashBA = Crypto.get_AloahasignHASH_BA(FingerPrint, Hash);
                        }
                    }

                }
                else
                {
                    try
                    {
                        // The hash is signed as given, with no further hashing. LastX509Cert is
                        // updated only on this path.
                        tempGet_SignHashBA = key.SignHash(Hash, hashAlgorithmOid);
                        LastX509Cert = SigningCert;
                        key.Clear();
                    }
                    catch (Exception ex)
                    {
                        string firstError = ex.Message;
                        string secondError = "";
                        try
                        {
                            // Retries through a fresh provider bound to the same key container and
                            // key number. The original key is cleared and set to null, so the
                            // finally block skips it.
                            var cspp = new CspParameters();
                            cspp.KeyContainerName = key.CspKeyContainerInfo.KeyContainerName;
                            cspp.KeyNumber = (int)key.CspKeyContainerInfo.KeyNumber;
                            var containerKey = new RSACryptoServiceProvider(cspp);
                            tempGet_SignHashBA = containerKey.SignHash(Hash, hashAlgorithmOid);
                            containerKey.Clear();
                            key.Clear();
                            key = null;
                        }
                        catch (Exception ex2)
                        {
                            secondError = ex2.Message;
                            PlainHelper.Logge("Signature Error 1: " + firstError, false);
                            PlainHelper.Logge("Signature Error 2: " + secondError, false);
                        }
                    }
                    finally
                    {
                        // Runs after either attempt, including when the retry throws, so the
                        // provider's key material is released.
                        if (key is object)
                            key.Clear();
                    }
                }
            }
            else
            {
                // Mirrors the null-key branch above: fingerprint substitution, PIN caching, then
                // the external signer.
                PlainHelper.Logge("Could not get reference to private key");
                {
                    if (FingerPrint == "" & lastPrivateKeyFinger != "")
                        FingerPrint = lastPrivateKeyFinger;
                    if (FingerPrint != "")
                    {
                        if (_PIN != "")
                            PlainHelper.set_PermCache(Strings.Replace(FingerPrint, " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary), _PIN);
                        tempGet_SignHashBA = Crypto.get_AloahasignHASH_BA(FingerPrint, Hash);
                    }
                }

            }

            // Only the local references are dropped here. The key was already cleared on the paths
            // above.
            key = null;
            SigningCert = null;
            Information.Err().Clear();
            return tempGet_SignHashBA;
        }

        /// <summary>
        /// Decrypts some data with the private key. Plain RSA decryption, so no symmetric
        /// key involved.
        /// </summary>
        public byte[] get_DecryptPrivateKeyBA(string SerialNumber, string FingerPrint, byte[] InputData, bool DoNotUsePKCS1 = false)
        {
            // Decrypts with the RSA private key of the chosen certificate. On a missing key or a
            // decryption error, it logs and returns an empty array.
            byte[] tempGet_DecryptPrivateKeyBA;
            X509Certificate SigningCert = null;
            RSACryptoServiceProvider key = null;

            tempGet_DecryptPrivateKeyBA = new byte[] { };

            // Blank-selector fallback to the first certificate's serial, tried first with true and
            // then with false.
            if (Strings.Replace(Strings.Trim(SerialNumber), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) == ""
                & Strings.Replace(Strings.Trim(FingerPrint), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) == "")
                SerialNumber = get_SerialNumberFirstCert("", "", "", true);


            if (Strings.Replace(Strings.Trim(SerialNumber), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) == ""
                & Strings.Replace(Strings.Trim(FingerPrint), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) == "")
                SerialNumber = get_SerialNumberFirstCert("", "", "", false);




            if (GetPrivateKey(SerialNumber, FingerPrint, ref SigningCert, ref key))
            {
                try
                {
                    // The second argument of RSACryptoServiceProvider.Decrypt selects OAEP
                    // padding. DoNotUsePKCS1 = true means OAEP, and false means PKCS#1 v1.5. It
                    // must match the padding used for encryption.
                    tempGet_DecryptPrivateKeyBA = key.Decrypt(InputData, DoNotUsePKCS1);
                    LastX509Cert = SigningCert;
                }
                catch (Exception ex)
                {
                    PlainHelper.Logge("DecryptPrivateKeyBA Error: " + ex.Message, false);
                }
            }
            else
            {
                PlainHelper.Logge("could not reference key!", false);
            }

            // The key is cleared whether or not decryption succeeded, as long as a key reference
            // exists.
            if (key is object)
                key.Clear();
            key = null;
            SigningCert = null;
            Information.Err().Clear();
            return tempGet_DecryptPrivateKeyBA;
        }

        public byte[] get_EncryptPublicKeyBA(string SerialNumber, string FingerPrint, byte[] InputData, bool DoNotUsePKCS1 = false)
        {
            // Encrypts with the RSA key of the chosen certificate. Failures are logged and give an
            // empty array.
            byte[] tempGet_EncryptPublicKeyBA;
            X509Certificate SigningCert = null;
            RSACryptoServiceProvider key = null;

            tempGet_EncryptPublicKeyBA = new byte[] { };

            if (Strings.Replace(Strings.Trim(SerialNumber), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) == ""
                & Strings.Replace(Strings.Trim(FingerPrint), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) == "")
                SerialNumber = get_SerialNumberFirstCert("", "", "", true);


            if (Strings.Replace(Strings.Trim(SerialNumber), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) == ""
                & Strings.Replace(Strings.Trim(FingerPrint), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) == "")
                SerialNumber = get_SerialNumberFirstCert("", "", "", false);



            // The key comes from GetPrivateKey. RSA encryption uses only the public modulus and
            // exponent of that key pair.
            if (GetPrivateKey(SerialNumber, FingerPrint, ref SigningCert, ref key))
            {
                try
                {
                    // As with decryption, true selects OAEP and false selects PKCS#1 v1.5. Output
                    // length equals the key's modulus size, for example 256 bytes for a 2048-bit
                    // key.
                    tempGet_EncryptPublicKeyBA = key.Encrypt(InputData, DoNotUsePKCS1);
                    LastX509Cert = SigningCert;
                }
                catch (Exception ex)
                {
                    PlainHelper.Logge("EncryptPublicKeyBA Error: " + ex.Message, false);
                }
            }
            else
            {
                PlainHelper.Logge("could not reference key!", false);
            }

            if (key is object)
                key.Clear();
            key = null;
            SigningCert = null;
            Information.Err().Clear();
            return tempGet_EncryptPublicKeyBA;
        }
        #endregion

        #region "CertificateRegion"
        #region "PFX"
        /// <summary>
        /// Timestamping certificate, held only through the accessor pair below with no validation
        /// or copying.
        /// </summary>
        private X509Certificate2 _TSACert;
        /// <summary>
        /// Certificate for the Timestamping.
        /// </summary>
        public X509Certificate2 get_TSACert()
        {
            return _TSACert;
        }

        public void set_TSACert(X509Certificate2 value)
        {
            _TSACert = value;
        }
        #endregion


        /// <summary>
        /// Find a certificate by serialnumber
        /// </summary>
        /// <returns>Returned X509 Certificate </returns>
        X509Certificate2 get_FindCert(string CertificateSerialNumber)
        {
            // Looks up by serial number in two steps. It first calls get_FindCert_old with false,
            // then retries with true when the result is null, has a blank serial number or throws.
            // A null or empty serial returns null without any lookup.
            if (CertificateSerialNumber is null)
                CertificateSerialNumber = "";
            X509Certificate2 foundCert;
            if (CertificateSerialNumber != "")
            {
                try
                {
                    X509Certificate2 _tempFindcert = get_FindCert_old(CertificateSerialNumber, false);
                    if (_tempFindcert is null)
                        _tempFindcert = get_FindCert_old(CertificateSerialNumber, true);
                    else if (Strings.Trim(_tempFindcert.SerialNumber) == "")
                        _tempFindcert = get_FindCert_old(CertificateSerialNumber, true);
                    foundCert = _tempFindcert;
                }
                catch (Exception ex)
                {
                    PlainHelper.LogFileName = "SelravioDotNetCrypto.log";
                    PlainHelper.Logge("Problem: " + ex.Message);
                    // The retry inside the catch is not guarded, so an exception thrown here
                    // reaches the caller.
                    foundCert = get_FindCert_old(CertificateSerialNumber, true);
                }
            }
            else
                foundCert = null;
            // The log file name is set again before each write because PlainHelper.LogFileName is
            // shared and other code may have changed it since construction.
            PlainHelper.LogFileName = "SelravioDotNetCrypto.log";
            PlainHelper.Logge("Leaving FindCert Property");
            Information.Err().Clear();

            return foundCert;
        }
        #endregion

        /// <summary>
        /// The COM dispatch interface that clients bind to. The class declares
        /// ClassInterfaceType.None, so only these members are visible through COM. Late-bound
        /// callers invoke members by DispId, so renumbering them breaks existing clients.
        /// </summary>
        [Guid("d5a87e3b-40a6-45dc-9640-a6f00afa4a15")]
        [ComVisible(true)]
        public interface _SelravioCrypto
        {
            [DispId(1)]
            Int32 info();

            [DispId(6)]
            void test();

            /// <summary>
            /// HashType is an Int32 taken from HashTypes, defaulting to SHA1 (1).
            /// </summary>
            [DispId(7)]
            byte[] get_Hash(string String2Hash, Int32 HashType = (int)SelravioCrypto.HashTypes.SHA1);

            /// <summary>
            /// Mapped to DispIds 12 to 15 are the four key operations implemented above, which take
            /// a precomputed hash or raw data.
            /// </summary>
            [DispId(12)]
            bool get_SignedHashBA_Valid(string SerialNumber, string FingerPrint, byte[] Hash, byte[] Signature);

            [DispId(13)]
            byte[] get_SignHashBA(string SerialNumber, string FingerPrint, byte[] Hash);

            [DispId(14)]
            byte[] get_DecryptPrivateKeyBA(string SerialNumber, string FingerPrint, byte[] InputData, bool DoNotUsePKCS1 = false);

            [DispId(15)]
            byte[] get_EncryptPublicKeyBA(string SerialNumber, string FingerPrint, byte[] InputData, bool DoNotUsePKCS1 = false);

            /// <summary>
            /// Key lookups return success as bool and hand back the certificate and the RSA
            /// provider through ref parameters. The NET variants have their own DispIds.
            /// </summary>
            [DispId(16)]
            bool GetPublicKeyNET(string SerialNumber, string FingerPrint, ref X509Certificate X509Cert, ref RSACryptoServiceProvider PublicKey);

            [DispId(17)]
            bool GetPrivateKeyNET(string SerialNumber, string FingerPrint, ref X509Certificate X509Cert, ref RSACryptoServiceProvider PrivateKey);

            [DispId(18)]
            bool GetPublicKey(string SerialNumber, string FingerPrint, ref X509Certificate X509Cert, ref RSACryptoServiceProvider PublicKey);

            [DispId(19)]
            bool GetPrivateKey(string SerialNumber, string FingerPrint, ref X509Certificate X509Cert, ref RSACryptoServiceProvider PrivateKey);

            [DispId(20)]
            string get_PFXSerial(string PFXPath, string pass);

            [DispId(21)]
            byte[] makeTSA(byte[] Hash, string URL = "http://SelravioTimestamper");

            /// <summary>
            /// Two get_CMS_Signature overloads exist, one taking string data (DispId 22) and one
            /// taking a byte array (DispId 26). COM clients tell them apart by DispId.
            /// </summary>
            [DispId(22)]
            byte[] get_CMS_Signature(string CertificateSerialNumber, string Data, Int32 HashType = (int)SelravioCrypto.HashTypes.SHA1, bool Detached = true);

            [DispId(23)]
            byte[] get_CMS_SignaturePlain(string CertificateSerialNumber, string Data, Int32 HashType = (int)SelravioCrypto.HashTypes.SHA1, bool Detached = true);

            [DispId(24)]
            byte[] get_CMS_SignatureFile(string CertificateSerialNumber, string FilePath, Int32 HashType = (int)SelravioCrypto.HashTypes.SHA1, bool Detached = true);

            [DispId(25)]
            byte[] get_VB6Signature(string CertificateSerialNumber, byte[] UniCodeData, Int32 HashType = (int)SelravioCrypto.HashTypes.SHA1, bool Detached = true);

            [DispId(26)]
            byte[] get_CMS_Signature(string CertificateSerialNumber, byte[] UniCodeData, Int32 HashType = (int)SelravioCrypto.HashTypes.SHA1, bool Detached = true);

            [DispId(27)]
            byte[] get_CounterSign_CMSSignature(string CertificateSerialNumber, byte[] PKCS7Data, Int32 HashType = (int)SelravioCrypto.HashTypes.SHA1);

            [DispId(29)]
            byte[] get_AuthenticodeTimeStamp(string CertificateSerialNumber, byte[] AuthenticodeRequest, Int32 HashType = (int)SelravioCrypto.HashTypes.SHA1);

            /// <summary>
            /// EType defaults to 4 and EventID to 0, with "Selravio" as the default module.
            /// </summary>
            [DispId(30)]
            void WriteEventLog(string Value, string AModule = "Selravio", Int32 EType = 4, Int32 EventID = 0);

            [DispId(31)]
            byte[] get_CertBA(string SerialNumber, string finger);
            [DispId(32)]
            X509Certificate2 get_CertObj(string SerialNumber, string finger);

        }
    }

}
