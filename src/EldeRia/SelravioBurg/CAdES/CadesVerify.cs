/*
 * Reads a CMS (PKCS#7) signature, given as PEM-style base64 text, raw DER bytes or a byte array,
 * and reports one CadesSignatureInfo per signer. Parsing runs once, from a constructor, through
 * processSignedFile, which keeps the parsed structure and fills UnsignedDocument, DocumentName and
 * the Signatures list. For each signer it reads a document name, a description (kept as the
 * reason), the signing time, an unsigned time-stamp token, the signer's certificate, a
 * verification result and the digest algorithm. Each read sits in its own try block, so a missing
 * or malformed attribute leaves that field at its default rather than stopping the scan.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Cms;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.X509.Store;

namespace EldeRia.SelravioBurg.CAdES
{
    /// <summary>
    /// Plain result record for one signer, filled field by field by CadesVerify.processSignedFile.
    /// </summary>
    [Serializable]
    internal class CadesSignatureInfo
    {
        private Oid _HashAlgorithm;

        private X509Certificate2 _SignatureCertificate;

        private bool _SignatureIsTimestamped;

        private bool _SignatureIsValid;

        private string _SignatureReason;

        private DateTime _SignatureTime;

        public Oid HashAlgorithm
        {
            get
            {
                return this._HashAlgorithm;
            }
            set
            {
                this._HashAlgorithm = value;
            }
        }

        /// <summary>
        /// Set only when the signer carries a time-stamp token that TimestampInfo could parse;
        /// otherwise stays null.
        /// </summary>
        public global::EldeRia.SelravioBurg.Timestamping.TimestampInfo TimestampInfo;

        public X509Certificate2 SignatureCertificate
        {
            get
            {
                return this._SignatureCertificate;
            }
            set
            {
                this._SignatureCertificate = value;
            }
        }

        public bool SignatureIsTimestamped
        {
            get
            {
                return this._SignatureIsTimestamped;
            }
            set
            {
                this._SignatureIsTimestamped = value;
            }
        }

        public bool SignatureIsValid
        {
            get
            {
                return this._SignatureIsValid;
            }
            set
            {
                this._SignatureIsValid = value;
            }
        }

        public string SignatureReason
        {
            get
            {
                return this._SignatureReason;
            }
            set
            {
                this._SignatureReason = value;
            }
        }

        public DateTime SignatureTime
        {
            get
            {
                return this._SignatureTime;
            }
            set
            {
                this._SignatureTime = value;
            }
        }

        /// <summary>
        /// These defaults mean "not found": SignatureTime equal to DateTime.MinValue shows that no
        /// signing-time attribute was read.
        /// </summary>
        public CadesSignatureInfo()
        {
            this._SignatureCertificate = null;
            this._SignatureIsTimestamped = false;
            this._SignatureIsValid = false;
            this._SignatureReason = "";
            this._SignatureTime = DateTime.MinValue;
        }

        /// <summary>
        /// Has the shape of an unhandled-exception handler and only clears the Visual Basic Err
        /// object.
        /// </summary>
        public void MyHandler(object sender, UnhandledExceptionEventArgs args)
        {
            Information.Err().Clear();
        }
    }

    [Serializable]
    internal class CadesVerify
    {
        /// <summary>
        /// Set by processSignedFile; if parsing fails it keeps its earlier value, which is null on
        /// the first call.
        /// </summary>
        private CmsSignedData cmsSignedData;

        private List<CadesSignatureInfo> signatureInfos;

        /// <summary>
        /// Object identifier of the CMS time-stamp token attribute, looked up among each signer's
        /// unsigned attributes.
        /// </summary>
        private const string _ID_TIME_STAMP_TOKEN_ = "1.2.840.113549.1.9.16.2.14";

        /// <summary>
        /// Comes from the file name or from a signer's document-name attribute; later signers
        /// overwrite earlier ones.
        /// </summary>
        public string DocumentName;

        public List<CadesSignatureInfo> Signatures
        {
            get
            {
                return this.signatureInfos;
            }
        }

        /// <summary>
        /// Encapsulated content of the signature; it stays unset for a detached signature unless
        /// orgdata is supplied.
        /// </summary>
        public byte[] UnsignedDocument;

        public CadesVerify(string signedFile)
        {
            File.Exists(signedFile);
            // Only a name with a double extension is kept; for example, "contract.pdf.p7m" gives
            // "contract.pdf", while "report.p7s" gives "report", which has no dot and leaves
            // DocumentName null.
            if (Path.GetFileNameWithoutExtension(signedFile).Contains("."))
            {
                DocumentName = Path.GetFileNameWithoutExtension(signedFile);
            }
            try
            {
                // The PEM markers are removed first so that Convert.FromBase64String sees only the
                // base64 body.
                string base64Text = File.ReadAllText(signedFile).Replace("-----BEGIN PKCS7-----", "").Replace("-----END PKCS7-----", "");
                processSignedFile(Convert.FromBase64String(base64Text));
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                // Any failure, whether in decoding or inside processSignedFile, leads to a second
                // attempt with the file's raw bytes as DER.
                processSignedFile(File.ReadAllBytes(signedFile));
                ProjectData.ClearProjectError();
            }
        }

        public CadesVerify(byte[] signedArray)
        {
            processSignedFile(signedArray);
        }

        public void MyHandler(object sender, UnhandledExceptionEventArgs args)
        {
            Information.Err().Clear();
        }

        /// <summary>
        /// If the bytes do not parse, cmsSignedData is not set and the signer loop below throws. In
        /// the file constructor, that exception triggers the raw-bytes retry.
        /// </summary>
        private void processSignedFile(byte[] signedArray, byte[] orgdata = null)
        {
            try
            {
                cmsSignedData = new CmsSignedData(signedArray);
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                CmsProcessableByteArray cmsProcessableByteArray = new CmsProcessableByteArray(signedArray);
                ProjectData.ClearProjectError();
            }

            try
            {
                // For a detached signature SignedContent is null, so this throws and the fallback
                // below is used.
                UnsignedDocument = (byte[])cmsSignedData.SignedContent.GetContent();
            }
            catch (Exception exception3)
            {
                ProjectData.SetProjectError(exception3);
                if (orgdata != null && orgdata.Length > 0)
                {
                    UnsignedDocument = orgdata;
                }
                ProjectData.ClearProjectError();
            }

            signatureInfos = new List<CadesSignatureInfo>();
            Org.BouncyCastle.X509.Store.IX509Store store2;
            // Each signer yields exactly one entry, added at the end of the loop even if every
            // lookup failed.
            foreach (SignerInformation signer in cmsSignedData.GetSignerInfos().GetSigners())
            {
                Org.BouncyCastle.Asn1.Cms.Attribute attribute;
                CadesSignatureInfo item = new CadesSignatureInfo();
                try
                {
                    // A missing attribute makes the indexer yield null, and the exception that
                    // follows is swallowed, so DocumentName keeps its previous value.
                    attribute = signer.SignedAttributes[new DerObjectIdentifier("1.3.6.1.4.1.311.88.2.1")];
                    Pkcs9DocumentName pkcs = new Pkcs9DocumentName(attribute.AttrValues[0].GetEncoded());
                    if (string.IsNullOrEmpty(pkcs.DocumentName) == false)
                    {
                        DocumentName = pkcs.DocumentName;
                    }
                }
                catch (Exception exception5)
                {
                    ProjectData.SetProjectError(exception5);
                    ProjectData.ClearProjectError();
                }

                try
                {
                    // The description attribute, when present and non-empty, becomes the signer's
                    // SignatureReason.
                    attribute = signer.SignedAttributes[new DerObjectIdentifier("1.3.6.1.4.1.311.88.2.2")];
                    Pkcs9DocumentDescription pkcs = new Pkcs9DocumentDescription(attribute.AttrValues[0].GetEncoded());
                    if (string.IsNullOrEmpty(pkcs.DocumentDescription) == false)
                    {
                        item.SignatureReason = pkcs.DocumentDescription;
                    }
                }
                catch (Exception exception7)
                {
                    ProjectData.SetProjectError(exception7);
                    ProjectData.ClearProjectError();
                }

                try
                {
                    // The standard signing-time signed attribute; when it is absent the time is
                    // reset to DateTime.MinValue.
                    attribute = signer.SignedAttributes[CmsAttributes.SigningTime];
                    Pkcs9SigningTime ss = new Pkcs9SigningTime(attribute.AttrValues[0].GetEncoded());
                    item.SignatureTime = ss.SigningTime;
                }
                catch (Exception exception9)
                {
                    ProjectData.SetProjectError(exception9);
                    item.SignatureTime = DateTime.MinValue;
                    ProjectData.ClearProjectError();
                }
                try
                {
                    // Raises an exception, and so marks the signer as not time-stamped, when there
                    // are no unsigned attributes or no token attribute.
                    attribute = signer.UnsignedAttributes[new DerObjectIdentifier(_ID_TIME_STAMP_TOKEN_)];
                    global::EldeRia.SelravioBurg.Timestamping.TimestampInfo timestampInfo = new global::EldeRia.SelravioBurg.Timestamping.TimestampInfo(attribute.AttrValues[0].GetEncoded());
                    item.TimestampInfo = timestampInfo;
                    item.SignatureIsTimestamped = true;
                }
                catch (Exception exception11)
                {
                    ProjectData.SetProjectError(exception11);
                    item.SignatureIsTimestamped = false;
                    ProjectData.ClearProjectError();
                }
                try
                {
                    IList certList = new ArrayList();
                    store2 = X509StoreFactory.Create("Certificate/Collection", new X509CollectionStoreParameters(certList));
                    // Only the first certificate in the signed data that matches the signer's
                    // identifier is used. If none matches, an exception ends this block, leaving
                    // SignatureCertificate null and SignatureIsValid false.
                    IEnumerator enumerator3 = cmsSignedData.GetCertificates("Collection").GetMatches(signer.SignerID).GetEnumerator();
                    enumerator3.MoveNext();
                    Org.BouncyCastle.X509.X509Certificate cert = (Org.BouncyCastle.X509.X509Certificate)enumerator3.Current;
                    item.SignatureCertificate = new X509Certificate2(cert.GetEncoded());
                        try
                        {
                            // Checks the signature against this certificate's public key only;
                            // nothing here checks the certificate's chain or its validity period.
                            item.SignatureIsValid = signer.Verify(cert.GetPublicKey());
                        }
                        catch (Exception exception13)
                        {
                            ProjectData.SetProjectError(exception13);
                            item.SignatureIsValid = false;
                            ProjectData.ClearProjectError();
                        }
                }
                catch (Exception exception15)
                {
                    ProjectData.SetProjectError(exception15);
                    ProjectData.ClearProjectError();
                }
                try
                {
                    // Records the signer's digest algorithm OID, such as SHA-256, as a .NET Oid.
                    item.HashAlgorithm = new Oid(signer.DigestAlgOid);
                }
                catch (Exception exception17)
                {
                    ProjectData.SetProjectError(exception17);
                    ProjectData.ClearProjectError();
                }
                signatureInfos.Add(item);
            }
        }
    }
}
