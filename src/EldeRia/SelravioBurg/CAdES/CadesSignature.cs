/*
 * Produces CMS/PKCS#7 signatures over a file or byte array with a configured certificate, and can
 * add RFC 3161 timestamp tokens as unsigned signer attributes. ApplyDigitalSignature calls SignMsg
 * directly, or SignMsgTSA when TimeStamping.ServerUrl is set. SignMsgTSA first calls SignMsg, then
 * gets a token from the TSA over HTTP through GetTimestampToken and GetTSAResponse. SignMsg picks
 * either .NET SignedCms (Pkcs7NetSignature) or a BouncyCastle generator
 * (CadesBouncyCastleSignature) according to SignatureStandard, and falls back from the first to
 * the second. TimeStampExistingPKCS7_CMS adds a token to an already signed message by passing the
 * request to CreateTimestamp.CreateTimeStamp with a PFX path and password instead of calling a
 * server. Public methods catch exceptions and return an empty array; where a message is recorded,
 * it comes back through the ref LastError string.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

using System.Linq;
using Microsoft.VisualBasic;

using System.Net;
using System.Runtime.InteropServices;

using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography.Pkcs;

using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Cms;
using Org.BouncyCastle.Asn1.Ess;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.Tsp;
using Org.BouncyCastle.Asn1.X509;

using Org.BouncyCastle.Crypto.Digests;

using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;

using Org.BouncyCastle.Tsp;

using Org.BouncyCastle.X509;
using Org.BouncyCastle.X509.Store;

using Org.BouncyCastle.Cms;
using AttributeTable = Org.BouncyCastle.Asn1.Cms.AttributeTable;

using EldeRia.SelravioBurg.Certificates;
using EldeRia.SelravioBurg.Timestamping;

namespace EldeRia.SelravioBurg.CAdES
{
    /// <summary>
    /// Holds the signing settings (certificate, digest, signature standard, timestamp settings).
    /// The private helpers read these from the instance rather than taking them as parameters, and
    /// SignMsg writes the certificate back, so the settings are shared state across a whole signing
    /// call.
    /// </summary>
    [Serializable()]
    class CadesSignature
    {
        private DateTime signingDate;
        
        /// <summary>
        /// Attribute OID under which both timestamping methods store the token in a signer's
        /// unsigned attributes.
        /// </summary>
        private const string _ID_TIME_STAMP_TOKEN_ = "1.2.840.113549.1.9.16.2.14";
        /// <summary>
        /// Dotted OID used as the SHA-1 identifier for the ESS v1 certificate hash and for SHA-1
        /// timestamp requests.
        /// </summary>
        private const string _ID_SHA1_OID_ = "1.3.14.3.2.26";
        /// <summary>
        /// SignMsg overwrites this property with the certificate it receives; in the public entry
        /// points that certificate is this same backing field, passed by ref.
        /// </summary>
        public X509Certificate2 DigitalSignatureCertificate { 
            get {
                return _DigitalSignatureCertificate;
            }
            set {
                _DigitalSignatureCertificate = value;
            }
        }
        //Signature attributes
        public HashAlgorithm HashAlgorithm
        {
            get
            {
                return _HashAlgorithm;
            }
            set
            {
                this._HashAlgorithm = value;
            }
        }

        /// <summary>
        /// AdvancedSignature sends signing straight to the BouncyCastle generator; any other value
        /// tries SignedCms first.
        /// </summary>
        public SignatureStandard SignatureStandard
        {
            get
            {
                return _SignatureStandard;
            }
            set
            {
                this._SignatureStandard = value;
            }
        }


        /// <summary>
        /// A non-null ServerUrl switches ApplyDigitalSignature to the timestamped path.
        /// HashAlgorithm, PolicyOid, UseNonce, credentials, client certificate and timeout shape
        /// the TSA request.
        /// </summary>
        public TimestampSettings TimeStamping
        {
            get
            {
                return _TimeStamping;
            }
            set
            {
                this._TimeStamping = value;

            }
        }

        /// <summary>
        /// Friendly names that the Oid constructor resolves into dotted digest OIDs for the signer
        /// configuration.
        /// </summary>
        private const string _SHA1_ = "sha1";
        private const string _SHA256_ = "sha256";
        private const string _SHA384_ = "sha384";
        private const string _SHA512_ = "sha512";
        private const string _MD5_ = "md5";

        /// <summary>
        /// The defaults are SHA-256 digests and the BouncyCastle signing path. Whether timestamping
        /// is on depends on the ServerUrl of the new TimestampSettings.
        /// </summary>
        public CadesSignature()
        {
            TimeStamping = new TimestampSettings();
            signingDate = DateTime.MinValue;
            this.HashAlgorithm = HashAlgorithm.SHA256;
            this.SignatureStandard= SignatureStandard.AdvancedSignature;
        }
        
        private X509Certificate2 _DigitalSignatureCertificate;
        private HashAlgorithm _HashAlgorithm;
        private SignatureStandard _SignatureStandard;
        private TimestampSettings _TimeStamping;

        /// <summary>
        /// Signs the contents of a file. On any exception it returns an empty array and puts the
        /// exception message in LastError. The certificate is the backing field, passed by ref, so
        /// the helpers and this instance work on the same reference.
        /// </summary>
        public byte[] ApplyDigitalSignature(string inputFile, [Optional, DefaultParameterValue("")] string DocumentName, [Optional, DefaultParameterValue("")] string DocumentDescription, [Optional, DefaultParameterValue("")] ref string LastError, bool IncludeCRL = false, bool Encapsulate = true, string PIN = "")
        {
            byte[] _ApplyDigitalSignature = new byte[0];
            try
            {
                if (File.Exists(inputFile) == false)
                {
                    LastError = "File not found: " + inputFile;
                }
                if (DigitalSignatureCertificate == null)
                {
                    LastError = "Certificate not defined";
                }

                // When no name is given, the text after the last backslash becomes the name, and
                // the description defaults to it. For example, C:\docs\contract.pdf gives
                // contract.pdf for both. InStr is 1-based and returns 0 when the backslash is
                // absent, so such paths leave both values as given.
                if ((DocumentName == null | DocumentName == "") && inputFile != "" && Strings.InStr(inputFile, @"\") > 0)
                {
                    DocumentName = Strings.Split(inputFile, @"\").Last();
                    if (DocumentDescription == null | DocumentDescription == "")
                    {
                        DocumentDescription = DocumentName;
                    }
                }

                // Any non-null URL, even an empty string, sends signing through SignMsgTSA, which
                // signs first and then timestamps.
                if (TimeStamping.ServerUrl == null)
                {

                    _ApplyDigitalSignature = SignMsg(File.ReadAllBytes(inputFile), ref _DigitalSignatureCertificate, DocumentName, DocumentDescription, ref LastError, IncludeCRL, Encapsulate, PIN);
                }
                else
                {
                    _ApplyDigitalSignature = SignMsgTSA(File.ReadAllBytes(inputFile), ref _DigitalSignatureCertificate, DocumentName, DocumentDescription, ref LastError, IncludeCRL, Encapsulate, PIN);
                }
            }
            catch (Exception exc)
            {
                LastError = exc.Message;
            }

            return _ApplyDigitalSignature;

        }
        /// <summary>
        /// Signs an in-memory buffer. Here a missing certificate skips signing entirely and returns
        /// the empty array with LastError set.
        /// </summary>
        public byte[] ApplyDigitalSignature(byte[] unsignedArray, [Optional, DefaultParameterValue("")] string DocumentName, [Optional, DefaultParameterValue("")] string DocumentDescription, [Optional, DefaultParameterValue("")] ref string LastError, bool IncludeCRL = false, bool Encapsulate = true,  string PIN = "")
        {
            byte[] _ApplyDigitalSignature = new byte[0];
            try
            {
                if (DigitalSignatureCertificate == null)
                {
                    LastError = "Certificate not defined";
                }
                else
                {
                    if (TimeStamping.ServerUrl == null)
                    {
                        _ApplyDigitalSignature = SignMsg(unsignedArray, ref _DigitalSignatureCertificate, DocumentName, DocumentDescription, ref LastError, IncludeCRL, Encapsulate, PIN);
                    }
                    else
                    {
                        _ApplyDigitalSignature = SignMsgTSA(unsignedArray, ref _DigitalSignatureCertificate, DocumentName, DocumentDescription, ref LastError, IncludeCRL, Encapsulate, PIN);
                    }
                }
            }
            catch (Exception exc)
            {

                LastError = exc.Message;
            }
            return _ApplyDigitalSignature;
        }
        /// <summary>
        /// Builds CMS signed data with BouncyCastle. The signer's chain goes into the certificate
        /// set, a CRL for the signer is attached when asked for, and the content is embedded when
        /// Encapsulate is true. On failure it returns an empty array with the exception message in
        /// LastError.
        /// </summary>
        private byte[] CadesBouncyCastleSignature(byte[] msg, X509Certificate2 signerCert, [Optional, DefaultParameterValue("")] ref string LastError, bool IncludeCRL = false, bool Encapsulate = true)
        {
            byte[] _CadesBouncyCastleSignature = new byte[0];
            try
            {



                List<byte[]> crlList = null;
                X509CertificateParser parser = new X509CertificateParser();
                parser.ReadCertificate(signerCert.RawData);

                // Each chain element, in X509Chain order starting with the signer, is converted to
                // a BouncyCastle certificate for the store.
                X509Chain chain = GetChain(signerCert);
                int cnt = chain.ChainElements.Count;
                IList collectionCerts = new System.Collections.ArrayList();
                if (chain == null)
                {
                    collectionCerts.Add(parser.ReadCertificate(signerCert.RawData));
                }
                else
                {
                    var chainEnumerator = chain.ChainElements.GetEnumerator();
                    while (chainEnumerator.MoveNext())
                    {
                        X509ChainElement element = chainEnumerator.Current;
                        collectionCerts.Add(parser.ReadCertificate(element.Certificate.RawData));
                    }
                }

                // A collection store is the form in which the generator accepts the extra
                // certificates to embed.
                IX509Store x509Certs = X509StoreFactory.Create("Certificate/Collection", new X509CollectionStoreParameters(collectionCerts));

                CmsSignedDataGenerator sGen = new CmsSignedDataGenerator();
                sGen.AddCertificates(x509Certs);
                // A CRL is attached only when IncludeCRL is true and
                // DigitalCertificate.get_Crl_BA_fromURL returns at least one byte. In every other
                // case crlList stays null and no CRL is written.
                if (IncludeCRL)
                {
                    byte[] crlBytes = DigitalCertificate.get_Crl_BA_fromURL(ref signerCert);
                    Information.Err().Clear();
                    if (crlBytes.Length > 0)
                    {
                        if (Information.Err().Number == 0)
                        {
                            crlList = new System.Collections.Generic.List<byte[]>();
                            crlList.Add(crlBytes);
                        }
                        else
                        {
                            crlList = null;
                        }
                    }
                    else
                    {
                        crlList = null;
                    }

                }
                else
                {
                    crlList = null;
                }

                // Starts from SHA-1 so that an unmatched HashAlgorithm value still yields a digest
                // OID. Each match replaces it; for example, SHA384 resolves the friendly name
                // sha384 to its dotted OID.
                Oid digestOid = new Oid(_SHA1_);
                if (HashAlgorithm == HashAlgorithm.SHA1)
                {
                    digestOid = new Oid(_SHA1_);
                }

                if (HashAlgorithm == HashAlgorithm.SHA256)
                {
                    digestOid = new Oid(_SHA256_);
                }

                if (HashAlgorithm == HashAlgorithm.SHA384)
                {
                    digestOid = new Oid(_SHA384_);
                }

                if (HashAlgorithm == HashAlgorithm.SHA512)
                {
                    digestOid = new Oid(_SHA512_);
                }
                // Registers the signer certificate, in both its .NET and BouncyCastle forms, with
                // the chosen dotted digest OID.
                sGen.AddSigner(signerCert, parser.ReadCertificate(signerCert.RawData), digestOid.Value, null, null);

                // The content type is the PKCS#7 data OID. Encapsulate decides whether msg is
                // embedded or the signature is detached, and crlList may be null.
                _CadesBouncyCastleSignature = sGen.Generate(signerCert, true, _PKCS7_DATA_, new CmsProcessableByteArray(msg), Encapsulate, crlList).GetEncoded();

                System.GC.Collect();
            }
            catch (Exception exc)
            {

                LastError = exc.Message;
            }
            return _CadesBouncyCastleSignature;

        }

        /// <summary>
        /// Hashes msg with .NET hash classes by default, or with BouncyCastle digests when
        /// UseAlternative is true. Both give the same bytes, for example 32 for SHA256 or 64 for
        /// SHA512. An algorithm outside the four handled cases, or any exception, returns an empty
        /// array and reports no error.
        /// </summary>
        private byte[] ComputeHash(byte[] msg, HashAlgorithm hashAlgorithm, bool UseAlternative = false)
        {
            byte[] _ComputeHash = new byte[0];
            if (!UseAlternative)
            {
                try
                {
                    System.Security.Cryptography.HashAlgorithm ha = null;
                    if (hashAlgorithm == HashAlgorithm.SHA1)
                    {
                        ha = new System.Security.Cryptography.SHA1CryptoServiceProvider();
                    }

                    if (hashAlgorithm == HashAlgorithm.SHA256)
                    {
                        ha = new SHA256Managed();
                    }

                    if (hashAlgorithm == HashAlgorithm.SHA384)
                    {
                        ha = new SHA384Managed();
                    }

                    if (hashAlgorithm == HashAlgorithm.SHA512)
                    {
                        ha = new SHA512Managed();
                    }

                    _ComputeHash = ha.ComputeHash(msg);
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                try
                {
                    if (hashAlgorithm == HashAlgorithm.SHA1)
                    {
                        Sha1Digest _sha = new Sha1Digest();
                        byte[] _buffer = new byte[0];
                        // The output buffer is sized to the digest length before DoFinal writes
                        // into it, for example 20 bytes for SHA-1.
                        Array.Resize(ref _buffer, _sha.GetDigestSize());
                        _sha.BlockUpdate(msg, 0, msg.Length);
                        _sha.DoFinal(_buffer, 0);
                        _ComputeHash = _buffer;
                    }

                    if (hashAlgorithm == HashAlgorithm.SHA256)
                    {
                        Sha256Digest _sha = new Sha256Digest();
                        byte[] _buffer = new byte[0];
                        Array.Resize(ref _buffer, _sha.GetDigestSize());
                        _sha.BlockUpdate(msg, 0, msg.Length);
                        _sha.DoFinal(_buffer, 0);
                        _ComputeHash = _buffer;
                    }

                    if (hashAlgorithm == HashAlgorithm.SHA384)
                    {
                        Sha384Digest _sha = new Sha384Digest();
                        byte[] _buffer = new byte[0];
                        Array.Resize(ref _buffer, _sha.GetDigestSize());
                        _sha.BlockUpdate(msg, 0, msg.Length);
                        _sha.DoFinal(_buffer, 0);
                        _ComputeHash = _buffer;
                    }

                    if (hashAlgorithm == HashAlgorithm.SHA512)
                    {
                        Sha512Digest _sha = new Sha512Digest();
                        byte[] _buffer = new byte[0];
                        Array.Resize(ref _buffer, _sha.GetDigestSize());
                        _sha.BlockUpdate(msg, 0, msg.Length);
                        _sha.DoFinal(_buffer, 0);
                        _ComputeHash = _buffer;
                    }
                }
                catch (Exception ex)
                {
                }
            }
            return _ComputeHash;
        }

        /// <summary>
        /// Builds the signer's chain with the platform chain engine, with revocation checking
        /// turned off so that no CRL or OCSP lookups happen here. The boolean from Build is not
        /// used, so the chain is returned with whatever elements were found. Only an exception
        /// yields null.
        /// </summary>
        private X509Chain GetChain(X509Certificate2 signingCertificate)
        {
            X509Chain _GetChain = null;
            try
            {
                X509Chain _Chain = null;
                _Chain = new X509Chain();
                _Chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                _Chain.Build(signingCertificate);

                _GetChain = _Chain;
            }
            catch (Exception exc)
            {

                _GetChain = null;
            }

            return _GetChain;
        }

        /// <summary>
        /// Builds the ESS signing-certificate attribute, which ties a certificate to a signature by
        /// its hash. SHA1 gives the v1 form with a SHA-1 hash; any other value gives the v2 form,
        /// which also carries the hash algorithm's OID. Returns null if building or encoding
        /// throws.
        /// </summary>
        private AsnEncodedData GetESSCertIDv2Signature(X509Certificate2 cert, HashAlgorithm hashAlg)
        {
            AsnEncodedData _GetESSCertIDv2Signature = null;
            try
            {
                if (hashAlg != HashAlgorithm.SHA1)
                {
                    // Starts from the OID this method uses for SHA256, which also covers any
                    // non-SHA1 value not matched below. SHA384 and SHA512 replace it.
                    string algOID = "2.16.840.1.101.3.4.2.1";
                    if (hashAlg == HashAlgorithm.SHA256)
                    {
                        algOID = "2.16.840.1.101.3.4.2.1";
                    }

                    if (hashAlg == HashAlgorithm.SHA384)
                    {
                        algOID = "2.16.840.1.101.3.4.2.2";
                    }

                    if (hashAlg == HashAlgorithm.SHA512)
                    {
                        algOID = "2.16.840.1.101.3.4.2.3";
                    }
                    // The digest name is looked up from the same OID, so the hash always matches
                    // the identifier recorded in EssCertIDv2. The hash covers the certificate's
                    // whole DER encoding.
                    byte[] digestValue = Org.BouncyCastle.Security.DigestUtilities.CalculateDigest(DigestUtilities.GetAlgorithmName(new Org.BouncyCastle.Asn1.DerObjectIdentifier(algOID)), cert.RawData);
                    EssCertIDv2 ec_idv2 = new EssCertIDv2(new Org.BouncyCastle.Asn1.X509.AlgorithmIdentifier(algOID), digestValue);
                    SigningCertificateV2 sc_v2 = new SigningCertificateV2(new EssCertIDv2[] { ec_idv2 });
                    // The value is a DER SET that wraps the structure, in the attribute-values
                    // layout a CMS attribute uses, under the signing-certificate-v2 attribute OID.
                    _GetESSCertIDv2Signature = new AsnEncodedData(new System.Security.Cryptography.Oid(Org.BouncyCastle.Asn1.Pkcs.PkcsObjectIdentifiers.IdAASigningCertificateV2.Id), new DerSet(sc_v2).GetEncoded());

                }
                else
                {
                    byte[] digestValue = Org.BouncyCastle.Security.DigestUtilities.CalculateDigest(DigestUtilities.GetAlgorithmName(new Org.BouncyCastle.Asn1.DerObjectIdentifier(_ID_SHA1_OID_)), cert.RawData);
                    SigningCertificate sc_v1 = new SigningCertificate(new EssCertID(digestValue));
                    _GetESSCertIDv2Signature = new AsnEncodedData(new System.Security.Cryptography.Oid(Org.BouncyCastle.Asn1.Pkcs.PkcsObjectIdentifiers.IdAASigningCertificate.Id), new DerSet(sc_v1).GetEncoded());
                }
            }
            catch (Exception exc)
            {

                _GetESSCertIDv2Signature = null;
            }
            return _GetESSCertIDv2Signature;
        }

        /// <summary>
        /// Sends a timestamp request for an already computed hash (imprint) and returns the
        /// DER-encoded token. Any failure gives an empty array, and no error is reported. The
        /// imprint must have been computed with TimeStamping.HashAlgorithm, because that same
        /// setting names the hash OID in the request.
        /// </summary>
        private byte[] GetTimestampToken(byte[] imprint)
        {
            byte[] _GetTimestampToken = new byte[0];
            try
            {
                // The Oid constructor takes the enum's name, for example SHA256, as a friendly
                // name and resolves it to the dotted OID.
                string _hashAlgoOID = new Oid(TimeStamping.HashAlgorithm.ToString()).Value;

                var gen = new TimeStampRequestGenerator();
                // Asks the TSA to put its certificate in the token, so the token can be checked
                // without fetching that certificate separately.
                gen.SetCertReq(true);
                if (TimeStamping.PolicyOid != null)
                {
                    gen.SetReqPolicy(TimeStamping.PolicyOid.Value.ToString());
                }

                TimeStampRequest request = null;
                if (!TimeStamping.UseNonce)
                {
                    request = gen.Generate(_hashAlgoOID, imprint);
                }
                else
                {
                    // The nonce is the tick count plus the current DateTime ticks, so it changes
                    // between calls. The response must echo it, or Validate below fails.
                    request = gen.Generate(_hashAlgoOID, imprint, BigInteger.ValueOf(Environment.TickCount + DateTime.Now.Ticks));
                }

                TimeStampResponse response = new TimeStampResponse(GetTSAResponse(request.GetEncoded()));

                // Validate throws when the response does not match the request, for example a
                // different imprint or nonce, or a status other than granted. That lands in the
                // catch and yields the empty array.
                response.Validate(request);
                var token = response.TimeStampToken;

                return token.GetEncoded();

            }
            catch (Exception ex)
            {
            }
            return _GetTimestampToken;
        }

        /// <summary>
        /// Posts the encoded request to TimeStamping.ServerUrl and returns the raw response body.
        /// Any network or HTTP error is swallowed and returns an empty array.
        /// </summary>
        private byte[] GetTSAResponse(byte[] requestBytes)
        {
            byte[] _GetTSAResponse = new byte[0];
            byte[] responseBytes = new byte[0];
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(TimeStamping.ServerUrl);
                req.Timeout = TimeStamping.ServerTimeout;
                req.ContentType = "application/timestamp-query";
                req.Method = "POST";

                // A Basic authentication header built from UserName:Password in ASCII, added only
                // when a user name is set.
                if (!string.IsNullOrEmpty(TimeStamping.UserName))
                    req.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(TimeStamping.UserName + ":" + TimeStamping.Password)));

                // Optional TLS client certificate, sent with the request for a TSA that asks for
                // one.
                if (TimeStamping.AuthenticationCertificate != null)
                    req.ClientCertificates.Add(TimeStamping.AuthenticationCertificate);

                // The content length is set before the request stream is opened, so the body is
                // sent with a fixed length.
                req.ContentLength = requestBytes.Length;
                Stream reqStream = req.GetRequestStream();
                reqStream.Write(requestBytes, 0, requestBytes.Length);
                reqStream.Close();

                WebResponse response = req.GetResponse();
                try
                {
                    Stream stream = response.GetResponseStream();
                    byte[] buffer = new byte[4096];
                    MemoryStream ms = new MemoryStream();
                    int bytesRead;

                    // Reads until Read returns 0, copying only the bytes actually read from each
                    // 4096-byte chunk.
                    do
                    {
                        bytesRead = stream.Read(buffer, 0, buffer.Length);
                        if (bytesRead > 0)
                            ms.Write(buffer, 0, bytesRead);
                    } while (bytesRead > 0);

                    responseBytes = ms.ToArray();
                }
                finally
                {
                    // Closing the response in finally releases the connection even if reading
                    // throws.
                    response.Close();
                }
                _GetTSAResponse = responseBytes;
            }
            catch (Exception exc)
            {

            }
            return _GetTSAResponse;
        }

        /// <summary>
        /// Signs with .NET SignedCms. It adds the chain certificates, a signing time, an optional
        /// document name and description as signed attributes, and the configured digest. On
        /// success LastError is cleared; on failure it returns an empty array with the message in
        /// LastError.
        /// </summary>
        private byte[] Pkcs7NetSignature(byte[] msg, ref X509Certificate2 signerCert, [Optional, DefaultParameterValue("")] string DocumentName, [Optional, DefaultParameterValue("")] string DocumentDescription, [Optional, DefaultParameterValue("")] ref string LastError, bool Encapsulate = true)
        {
            byte[] _Pkcs7NetSignature = new byte[0];
            try
            {
                SignedCms signedMessage = null;
                // The second SignedCms argument is the detached flag, so Encapsulate true embeds
                // msg in the output.
                if (Encapsulate)
                {
                    signedMessage = new SignedCms(new System.Security.Cryptography.Pkcs.ContentInfo(msg), false);
                }
                else
                {
                    signedMessage = new SignedCms(new System.Security.Cryptography.Pkcs.ContentInfo(msg), true);
                }
                Org.BouncyCastle.X509.X509Certificate _BCCert = null;

                CmsSigner signer = new CmsSigner(signerCert);

                _BCCert = Org.BouncyCastle.Security.DotNetUtilities.FromX509Certificate(signerCert);

                // EndCertOnly puts the signer certificate in the output. Each chain element, the
                // signer included, is also added to signer.Certificates, so the rest of the chain
                // is embedded too. A null chain leaves the default include option.
                X509Chain _Chain = GetChain(signerCert);
                if (_Chain != null)
                {
                    signer.IncludeOption = X509IncludeOption.EndCertOnly;

                    var chainEnumerator = _Chain.ChainElements.GetEnumerator();
                    while (chainEnumerator.MoveNext())
                    {
                        X509ChainElement element = chainEnumerator.Current;
                        signer.Certificates.Add(element.Certificate);
                    }
                }
                try
                {
                    try
                    {
                        signedMessage.Decode(msg);
                    }
                    catch (Exception deExc)
                    {
                        LastError = deExc.Message;
                        signedMessage.Decode(Convert.FromBase64String(Convert.ToBase64String(msg)));
                    }
                }
                catch (Exception decodeExc)
                {
                    LastError = decodeExc.Message;
                }

                // The signing time uses the local DateTime.Now at the moment of signing.
                signer.SignedAttributes.Add(new System.Security.Cryptography.Pkcs.Pkcs9SigningTime(DateTime.Now));

                // If only a name is given, it also serves as the description. Null or empty values
                // add neither attribute.
                if (DocumentName != null | DocumentDescription != null)
                {
                    if (string.IsNullOrEmpty(DocumentDescription) & !string.IsNullOrEmpty(DocumentName))
                    {
                        DocumentDescription = DocumentName;
                    }
                    if (DocumentName != "" && DocumentName != null)
                    {
                        signer.SignedAttributes.Add(new System.Security.Cryptography.Pkcs.Pkcs9DocumentName(DocumentName));
                    }

                    if (!string.IsNullOrEmpty(DocumentDescription))
                    {
                        signer.SignedAttributes.Add(new System.Security.Cryptography.Pkcs.Pkcs9DocumentDescription(DocumentDescription));
                    }
                }

                // An unmatched HashAlgorithm value leaves the CmsSigner's own default digest in
                // place.
                if (HashAlgorithm == HashAlgorithm.SHA1)
                {
                    signer.DigestAlgorithm = new Oid(_SHA1_);
                }

                if (HashAlgorithm == HashAlgorithm.SHA256)
                {
                    signer.DigestAlgorithm = new Oid(_SHA256_);
                }

                if (HashAlgorithm == HashAlgorithm.SHA384)
                {
                    signer.DigestAlgorithm = new Oid(_SHA384_);
                }

                if (HashAlgorithm == HashAlgorithm.SHA512)
                {
                    signer.DigestAlgorithm = new Oid(_SHA512_);
                }

                // Passing true means no prompt for choosing a signing certificate is shown.
                signedMessage.ComputeSignature(signer, true);

                _Pkcs7NetSignature = signedMessage.Encode();

                // Once signing succeeds, clears any message left by the decode attempts above.
                LastError = "";

            }
            catch (Exception exc)
            {
                LastError = exc.Message;
            }
            return _Pkcs7NetSignature;
        }

        /// <summary>
        /// PKCS#7 data content-type OID, used when the BouncyCastle path generates the signed data.
        /// </summary>
        private const string _PKCS7_DATA_ = "1.2.840.113549.1.7.1";
        /// <summary>
        /// The signing dispatcher shared by both ApplyDigitalSignature overloads and by SignMsgTSA.
        /// It stores the certificate, hands over a PIN when one is given, then runs the
        /// implementation chosen by SignatureStandard. If every attempt fails, it returns an empty
        /// array with LastError set.
        /// </summary>
        private byte[] SignMsg(byte[] msg, ref X509Certificate2 signerCert, [Optional, DefaultParameterValue("")] string DocumentName, [Optional, DefaultParameterValue("")] string DocumentDescription, [Optional, DefaultParameterValue("")] ref string LastError, bool IncludeCRL = false, bool Encapsulate = true, string PIN = "")
        {
            byte[] _SignMsg = new byte[0];
            try
            {
                if (signerCert != null)
                {
                    DigitalSignatureCertificate = signerCert;
                }

                if (PIN == null)
                {
                    PIN = "";
                }

                // A non-empty PIN is set on DigitalCertificate and passed with the certificate to
                // LogOnEToken before signing. SmartCardPin is then reset to an empty string, while
                // useSmartCardPIN stays true.
                if (PIN != "")
                {
                    DigitalCertificate.SmartCardPin = PIN;
                    DigitalCertificate.useSmartCardPIN = true;
                    DigitalCertificate.LogOnEToken(signerCert, PIN);

                    DigitalCertificate.SmartCardPin = "";

                }

                // Only AdvancedSignature goes straight to BouncyCastle. Other standards use
                // SignedCms, and BouncyCastle serves as the fallback if that fails.
                if (SignatureStandard != SignatureStandard.AdvancedSignature)
                {
                    try
                    {
                        _SignMsg = Pkcs7NetSignature(msg, ref signerCert, DocumentName, DocumentDescription, ref LastError, Encapsulate);
                        // An empty result counts as failure and is turned into an exception, so
                        // the BouncyCastle fallback below runs.
                        if (_SignMsg.Length == 0)
                            throw new CryptographicException(LastError);
                        LastError = "";
                    }
                    catch (Exception exc)
                    {
                        var ex = exc;
                        try
                        {
                            _SignMsg = CadesBouncyCastleSignature(msg, signerCert, ref LastError, IncludeCRL, Encapsulate);
                            if (_SignMsg.Length == 0)
                                throw new CryptographicException(LastError);
                            LastError = "";
                        }
                        catch (Exception deExc)
                        {
                            // If the fallback also fails, LastError reports the SignedCms error
                            // that started the fallback, not the BouncyCastle error.
                            LastError = ex.Message;
                        }
                    }
                }
                else
                {
                    try
                    {
                        // An empty result is turned into an exception here too, so LastError ends
                        // up holding the generator's message.
                        _SignMsg = CadesBouncyCastleSignature(msg, signerCert, ref LastError, IncludeCRL, Encapsulate);
                        if (_SignMsg.Length == 0)
                            throw new CryptographicException(LastError);
                        LastError = "";
                    }
                    catch (Exception exc)
                    {
                        LastError = exc.Message;
                    }
                }
            }

            catch (Exception exc)
            {
                LastError = exc.Message;
            }

            return _SignMsg;
        }

        #region TSA
        /// <summary>
        /// Timestamps the first signer of an existing signed CMS message without contacting a
        /// server. The signer's signature value is hashed, a request is built and passed with the
        /// PFX path and password to CreateTimestamp.CreateTimeStamp, and the returned token becomes
        /// that signer's unsigned attributes. Returns the re-encoded message; most failures return
        /// an empty array without touching LastError.
        /// </summary>
        public byte[] TimeStampExistingPKCS7_CMS(byte[] PKCS7_CMS, string TSA_PFXPath, [Optional, DefaultParameterValue(HashAlgorithm.SHA256)] HashAlgorithm TSA_HashAlgorithm, [Optional, DefaultParameterValue("1.3.6.1.4.1.5309.1.2.3")] string tsaPolicyOID, [Optional, DefaultParameterValue("")] string TSA_PFX_Password, [Optional, DefaultParameterValue("")] ref string LastError)
        {
            byte[] _TimeStampExistingPKCS7_CMS = new byte[0];
            try
            {
                // Inputs of 100 bytes or fewer are not processed and return the empty array.
                if (PKCS7_CMS.Length > 100)
                {
                    CmsSignedData signedData = null;

                    // Parses the input as it is and, each time parsing throws, retries with one
                    // more zero byte appended, up to seven. For example, a 1500-byte input is
                    // tried at 1500, 1501 and so on up to 1507 bytes. The first length that parses
                    // replaces PKCS7_CMS.
                    for (int ix = 0; ix <= 7; ix++)
                    {
                        try
                        {
                            byte[] badLuck = new byte[0];
                            if (signedData == null)
                            {
                                Array.Resize(ref badLuck, PKCS7_CMS.Count() + ix);
                                Array.Copy(PKCS7_CMS, badLuck, PKCS7_CMS.Count());
                                signedData = new CmsSignedData(badLuck);
                            }
                            if (badLuck != null)
                            {
                                PKCS7_CMS = badLuck;
                            }
                            break;
                        }
                        catch (Exception exc)
                        {
                        }
                    }
                    if (signedData != null)
                    {
                        var signerStore = signedData.GetSignerInfos();
                        IList signersList = new System.Collections.ArrayList();
                        SignerInformation signerToTSA = null;
                        byte[] signatureToTSA = null;
                        // The first signer enumerated is the one timestamped; every later signer
                        // is kept unchanged in signersList.
                        foreach (SignerInformation signer in signerStore.GetSigners())
                        {
                            try
                            {
                                if (signerToTSA != null)
                                    signersList.Add(signer);
                            }
                            catch (Exception exc)
                            {
                            }
                            try
                            {
                                if (signerToTSA == null)
                                {

                                    signerToTSA = signer;
                                    signatureToTSA = signerToTSA.GetSignature();

                                }
                            }
                            catch (Exception exc)
                            {
                            }

                        }
                        if (signerToTSA != null)
                        {
                            byte[] withoutUnsigned = new byte[0];
                            byte[] newSignedData = new byte[0];
                            try
                            {
                                // A null policy, or one with fewer than two dot-separated parts
                                // such as an empty string or abc, is replaced by the same policy
                                // OID the parameter defaults to.
                                if (tsaPolicyOID == null | Strings.Split(tsaPolicyOID, ".").Length < 2)
                                {
                                    tsaPolicyOID = "1.3.6.1.4.1.5309.1.2.3";
                                }

                                // The imprint is the hash of the signature value only, computed
                                // with the BouncyCastle digests. For an unhandled algorithm it is
                                // empty, and hashOID below stays empty.
                                withoutUnsigned = ComputeHash(signatureToTSA, TSA_HashAlgorithm, true);

                                TimeStampRequestGenerator timeStampRequestGenerator = new TimeStampRequestGenerator();
                                timeStampRequestGenerator.SetCertReq(true);
                                if (tsaPolicyOID != null && tsaPolicyOID != "")
                                {
                                    timeStampRequestGenerator.SetReqPolicy(tsaPolicyOID);
                                }
                                string hashOID = "";
                                switch (TSA_HashAlgorithm)
                                {
                                    case HashAlgorithm.SHA1:
                                        {
                                            hashOID = _ID_SHA1_OID_;
                                            break;
                                        }

                                    case HashAlgorithm.SHA256:
                                        {
                                            hashOID = @"2.16.840.1.101.3.4.2.1";
                                            break;
                                        }

                                    case HashAlgorithm.SHA384:
                                        {
                                            hashOID = @"2.16.840.1.101.3.4.2.2";
                                            break;
                                        }

                                    case HashAlgorithm.SHA512:
                                        {
                                            hashOID = @"2.16.840.1.101.3.4.2.3";
                                            break;
                                        }
                                }

                                SecureRandom secureRandomGenerator = new SecureRandom();
                                // The nonce is a random non-negative integer of at most 32 bits,
                                // drawn from SecureRandom.
                                BigInteger noonce = new BigInteger(32, secureRandomGenerator);

                                var request = timeStampRequestGenerator.Generate(hashOID, withoutUnsigned, noonce);

                                // The result is used as the token bytes. It must be longer than 10
                                // bytes to be added; otherwise the method returns the empty array.
                                newSignedData = CreateTimestamp.CreateTimeStamp(request.GetEncoded(), TSA_PFXPath, "", TSA_PFX_Password, ref LastError, true);

                            }
                            catch (Exception exc)
                            {
                                newSignedData = null;
                            }

                            if (newSignedData != null && newSignedData.Length > 10)
                            {
                                Asn1EncodableVector v = new Asn1EncodableVector();

                                try
                                {
                                    //Creating the inner attribute of the TimeStampToken
                                    Asn1InputStream ain = new Asn1InputStream(new MemoryStream(newSignedData));
                                    // The same token is stored under two attribute types, this one
                                    // and the one added below. Each holds the token, re-read from
                                    // the bytes, inside a SET.
                                    Asn1EncodableVector v2 = new Asn1EncodableVector();
                                    v2.Add(new DerObjectIdentifier(_ID_TIME_STAMP_TOKEN_));
                                    v2.Add(new DerSet(Asn1Object.FromByteArray(ain.ReadObject().GetEncoded())));

                                    v.Add(new DerSequence(v2));

                                    Asn1InputStream ain2 = new Asn1InputStream(new MemoryStream(newSignedData));
                                    Asn1EncodableVector v3 = new Asn1EncodableVector();
                                    v3.Add(new DerObjectIdentifier("1.2.840.113549.1.9.16.2.25"));
                                    v3.Add(new DerSet(Asn1Object.FromByteArray(ain2.ReadObject().GetEncoded())));

                                    v.Add(new DerSequence(v3));

                                    // ReplaceUnsignedAttributes builds a new SignerInformation
                                    // whose unsigned attributes are exactly v, so any the signer
                                    // had before are replaced. The new signer is added after the
                                    // untouched ones.
                                    signerToTSA = SignerInformation.ReplaceUnsignedAttributes(signerToTSA, new AttributeTable(v));
                                    signersList.Add(signerToTSA);
                                    // ReplaceSigners rebuilds the signed data around the new
                                    // signer set, keeping the original's certificates and content.
                                    signedData = CmsSignedData.ReplaceSigners(signedData, new SignerInformationStore(signersList));

                                    var val = signedData.GetEncoded();
                                    // Only a non-empty encoding becomes the result; otherwise the
                                    // empty array is returned.
                                    if (val != null && val.Length > 0)
                                    {
                                        _TimeStampExistingPKCS7_CMS = val;
                                    }
                                }

                                catch (Exception exc)
                                {
                                }

                            }
                        }
                    }




                }
            }
            catch (Exception exc)
            {
            }
            return _TimeStampExistingPKCS7_CMS;
        }
        /// <summary>
        /// Signs msg through SignMsg, then timestamps the signer whose certificate serial number
        /// matches signerCert. That signer's signature value is hashed with
        /// TimeStamping.HashAlgorithm and sent to the TSA, and the token becomes that signer's
        /// unsigned attributes. Any failure, including an empty signature or token, returns an
        /// empty array with the exception message in LastError.
        /// </summary>
        private byte[] SignMsgTSA(byte[] msg, ref X509Certificate2 signerCert, [Optional, DefaultParameterValue("")] string DocumentName, [Optional, DefaultParameterValue("")] string DocumentDescription, [Optional, DefaultParameterValue("")] ref string LastError, bool IncludeCRL = false, bool Encapsulate = true, string PIN="")
        {
            byte[] _SignMsgTSA = new byte[0];
            try
            {
                // Wrapping SignMsg's output as CMS here means a signing failure, which returns an
                // empty array, cannot be parsed and ends in the catch below.
                CmsSignedData signedData = new CmsSignedData(SignMsg(msg, ref signerCert, DocumentName, DocumentDescription, ref LastError, IncludeCRL, Encapsulate, PIN));

                var signerStore = signedData.GetSignerInfos();

                byte[] signatureToTSA = null;
                SignerInformation signerToTSA = null;

                Org.BouncyCastle.X509.X509Certificate _BCCert = Org.BouncyCastle.Security.DotNetUtilities.FromX509Certificate(signerCert);

                IList signersList = new System.Collections.ArrayList();

                // Signers are matched by comparing serial numbers as strings. Non-matching signers
                // are carried over unchanged in signersList.
                foreach (SignerInformation signer in signerStore.GetSigners())
                {
                    if (signer.SignerID.SerialNumber.ToString() != _BCCert.SerialNumber.ToString())
                    {
                        signersList.Add(signer);
                    }
                    else
                    {
                        signerToTSA = signer;
                    }
                }

                // signerToTSA is still null here if no serial number matched, so this throws and
                // ends in the catch.
                signatureToTSA = signerToTSA.GetSignature();

                // The imprint is the .NET hash of the signature value. An empty token from a
                // failed TSA call makes the parsing below throw.
                byte[] tsToken = GetTimestampToken(ComputeHash(signatureToTSA, TimeStamping.HashAlgorithm));

                //Add Timestamp
                Asn1InputStream ain = new Asn1InputStream(new MemoryStream(tsToken));

                // Attribute table for the signer: the token under the timestamp-token OID, and
                // again under a second attribute OID, each wrapped in a SET.
                Asn1EncodableVector v = new Asn1EncodableVector();
                Asn1EncodableVector v2 = new Asn1EncodableVector();
                v2.Add(new DerObjectIdentifier(_ID_TIME_STAMP_TOKEN_));
                v2.Add(new DerSet(Asn1Object.FromByteArray(ain.ReadObject().GetEncoded())));

                v.Add(new DerSequence(v2));

                Asn1InputStream ain2 = new Asn1InputStream(new MemoryStream(tsToken));
                Asn1EncodableVector v3 = new Asn1EncodableVector();
                v3.Add(new DerObjectIdentifier("1.2.840.113549.1.9.16.2.25"));
                v3.Add(new DerSet(Asn1Object.FromByteArray(ain2.ReadObject().GetEncoded())));

                v.Add(new DerSequence(v3));

                // Replaces the signer's whole unsigned attribute set with these two entries and
                // appends the signer after the ones kept above.
                signerToTSA = SignerInformation.ReplaceUnsignedAttributes(signerToTSA, new AttributeTable(v));
                signersList.Add(signerToTSA);

                // Rebuilds the signed data with the updated signer set, then encodes it as the
                // method's result.
                signedData = CmsSignedData.ReplaceSigners(signedData, new SignerInformationStore(signersList));
                _SignMsgTSA = signedData.GetEncoded();
            }
            catch (Exception exc)
            {
                LastError = exc.Message;
            }

            return _SignMsgTSA;
        }

        #endregion
    }
}
