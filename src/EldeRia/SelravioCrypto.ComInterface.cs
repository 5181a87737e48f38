/*
 * Declares the dispatch interface through which COM clients reach SelravioCrypto, giving every
 * method a fixed DispId. The class carries ClassInterfaceType.None, so COM gets no generated class
 * interface and callers go through declared interfaces such as this one. Optional parameters
 * supply the values a COM caller gets by leaving them out, such as HashType 1, which is SHA1 in
 * HashTypes.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using SelravioCrypto.Cryptography;
using SelravioCrypto.Helper;
using EldeRia;
using Microsoft.VisualBasic;

namespace EldeRia
{
    internal partial class SelravioCrypto
    {
        /// <summary>
        /// The Guid equals SelravioCrypto.InterfaceId, which the ComClass attribute on the class
        /// also names, so the two values must change together.
        /// </summary>
        [ComVisible(true)]
        [Guid("d5a87e3b-40a6-45dc-9640-a6f00afa4a15")]
        public interface _SelravioCrypto
        {
            /// <summary>
            /// DispIds are the numbers late-bound callers dispatch by; changing one re-routes those
            /// callers, and the numbering has gaps, such as 2 to 5 and 28.
            /// </summary>
            [DispId(1)]
            int info();

            [DispId(6)]
            void test();

            [DispId(7)]
            byte[] get_Hash(string String2Hash, int HashType = 1);

            [DispId(12)]
            bool get_SignedHashBA_Valid(string SerialNumber, string FingerPrint, byte[] Hash, byte[] Signature);

            [DispId(13)]
            byte[] get_SignHashBA(string SerialNumber, string FingerPrint, byte[] Hash);

            /// <summary>
            /// DoNotUsePKCS1 reaches the RSA provider as its OAEP flag, so true selects OAEP
            /// padding and false PKCS#1 v1.5 padding, in both this method and
            /// get_EncryptPublicKeyBA.
            /// </summary>
            [DispId(14)]
            byte[] get_DecryptPrivateKeyBA(string SerialNumber, string FingerPrint, byte[] InputData, bool DoNotUsePKCS1 = false);

            [DispId(15)]
            byte[] get_EncryptPublicKeyBA(string SerialNumber, string FingerPrint, byte[] InputData, bool DoNotUsePKCS1 = false);

            /// <summary>
            /// The four key getters hand back .NET objects through ref parameters; GetPublicKey and
            /// GetPrivateKey give the same results as their NET counterparts.
            /// </summary>
            [DispId(16)]
            bool GetPublicKeyNET(string SerialNumber, string FingerPrint, ref System.Security.Cryptography.X509Certificates.X509Certificate X509Cert, ref System.Security.Cryptography.RSACryptoServiceProvider PublicKey);

            [DispId(17)]
            bool GetPrivateKeyNET(string SerialNumber, string FingerPrint, ref System.Security.Cryptography.X509Certificates.X509Certificate X509Cert, ref System.Security.Cryptography.RSACryptoServiceProvider PrivateKey);

            [DispId(18)]
            bool GetPublicKey(string SerialNumber, string FingerPrint, ref System.Security.Cryptography.X509Certificates.X509Certificate X509Cert, ref System.Security.Cryptography.RSACryptoServiceProvider PublicKey);

            [DispId(19)]
            bool GetPrivateKey(string SerialNumber, string FingerPrint, ref System.Security.Cryptography.X509Certificates.X509Certificate X509Cert, ref System.Security.Cryptography.RSACryptoServiceProvider PrivateKey);

            [DispId(20)]
            string get_PFXSerial(string PFXPath, string pass);

            /// <summary>
            /// URL selects the timestamper; the default names the internal one, which signs with
            /// the key of the TSACert certificate.
            /// </summary>
            [DispId(21)]
            byte[] makeTSA(byte[] Hash, string URL = "http://SelravioTimestamper");

            /// <summary>
            /// DispIds 22 and 26 carry two get_CMS_Signature overloads, one for text and one for
            /// bytes, which COM tells apart only by their dispatch numbers.
            /// </summary>
            [DispId(22)]
            byte[] get_CMS_Signature(string CertificateSerialNumber, string Data, int HashType = 1, bool Detached = true);

            [DispId(23)]
            byte[] get_CMS_SignaturePlain(string CertificateSerialNumber, string Data, int HashType = 1, bool Detached = true);

            [DispId(24)]
            byte[] get_CMS_SignatureFile(string CertificateSerialNumber, string FilePath, int HashType = 1, bool Detached = true);

            [DispId(25)]
            byte[] get_VB6Signature(string CertificateSerialNumber, byte[] UniCodeData, int HashType = 1, bool Detached = true);

            [DispId(26)]
            byte[] get_CMS_Signature(string CertificateSerialNumber, byte[] UniCodeData, int HashType = 1, bool Detached = true);

            [DispId(27)]
            byte[] get_CounterSign_CMSSignature(string CertificateSerialNumber, byte[] PKCS7Data, int HashType = 1);

            [DispId(29)]
            byte[] get_AuthenticodeTimeStamp(string CertificateSerialNumber, byte[] AuthenticodeRequest, int HashType = 1);

            /// <summary>
            /// EType is an event log entry type number; the default 4 is Information.
            /// </summary>
            [DispId(30)]
            void WriteEventLog(string Value, string AModule = "Selravio", int EType = 4, int EventID = 0);

            [DispId(31)]
            byte[] get_CertBA(string SerialNumber, string finger);

            [DispId(32)]
            System.Security.Cryptography.X509Certificates.X509Certificate2 get_CertObj(string SerialNumber, string finger);
        }
    }
}
