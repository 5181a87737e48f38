using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Cms;
using Org.BouncyCastle.Asn1.Ess;
using Org.BouncyCastle.Asn1.Nist;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.X509.Store;

namespace AlviNia
{
    /// <summary>
    /// The client of a remote seal service that speaks the Cloud Signature Consortium API v2
    /// (POST {BaseURL}/csc/v2/...): info, auth/login (Basic user:password), credentials/list,
    /// credentials/info (certificate chain), credentials/authorize (SAD for the hash),
    /// signatures/signHash and signatures/timestamp. The PDF never leaves the computer: only the
    /// hash of the CMS signed attributes is signed remotely; the CMS (CAdES, ESS
    /// signing-certificate-v2) is built here and written into the PDF by PDF.WriteSigned.
    /// Levels: B-B, and B-T when the service offers time stamps; B-LT/B-LTA would need
    /// revocation data the API does not give, so they come down to the best reachable level with
    /// a note, and a level below the minimum fails.
    /// </summary>
    internal static class CscRemoteCore
    {
        /// <summary>
        /// Seal compares levels by their index in this array, so the entries must stay in ascending
        /// order from B-B to B-LTA.
        /// </summary>
        private static readonly string[] Levels = new string[] { "B-B", "B-T", "B-LT", "B-LTA" };

        /// <summary>"b-lta", "PAdES-B-LTA", "BLTA" or "LTA" give "B-LTA"; anything else gives Fallback.</summary>
        public static string NormLevel(string Level, string Fallback)
        {
            // Null becomes an empty string, which turns into "B-" below and so returns Fallback.
            // Underscores and spaces are folded, so "pades_b_t" gives "B-T".
            string v = (Level ?? "").Trim().ToUpperInvariant().Replace("_", "-").Replace(" ", "");
            if (v.StartsWith("PADES"))
                v = v.Substring(5).TrimStart('-');
            // "BT" becomes "B-T" here. A bare "B" becomes "B-", which matches no level.
            if (v.StartsWith("B") && !v.StartsWith("B-"))
                v = "B-" + v.Substring(1);
            if (!v.StartsWith("B-"))
                v = "B-" + v;
            // Fallback is returned as given, without this normalisation.
            return Array.IndexOf(Levels, v) >= 0 ? v : Fallback;
        }

        public static byte[] Seal(byte[] PDFData, string BaseURL, string User, string Password, string Level, string MinLevel, string Reason, string Location, string Contact, int TimeoutSeconds, int MaxRetries, ref string RequestedLevel, ref string EffectiveLevel, ref string LevelNote, ref string Message)
        {
            // An unrecognised Level asks for the highest level. An unrecognised MinLevel sets no
            // floor above B-B.
            RequestedLevel = NormLevel(Level, "B-LTA");
            string minimum = NormLevel(MinLevel, "B-B");
            // The ref outputs are cleared first, so an early return never leaves values from a
            // previous call. RequestedLevel is always filled.
            EffectiveLevel = "";
            LevelNote = "";
            Message = "";
            try
            {
                // Only the five-byte "%PDF-" header is tested here.
                if (PDFData == null || PDFData.Length < 5 || Encoding.ASCII.GetString(PDFData, 0, 5) != "%PDF-")
                {
                    Message = "input is not a PDF";
                    return null;
                }
                if (string.IsNullOrEmpty((BaseURL ?? "").Trim()))
                {
                    Message = "no server URL set";
                    return null;
                }
                Api api = new Api(BaseURL, User, Password, TimeoutSeconds, MaxRetries);

                // info and auth/login are sent with Basic user:password. Every later call sends
                // the token, so Token must be set before them.
                Dictionary<string, object> info = api.Call("info", new Dictionary<string, object>(), false);
                // A reply without "methods" gives an empty list, which leaves B-B as the reachable
                // level.
                List<string> methods = Strings(info, "methods");
                // Str gives "" for a missing or null access_token, and the test below catches
                // that.
                api.Token = Str(api.Call("auth/login", new Dictionary<string, object> { { "rememberMe", false } }, false), "access_token");
                if (api.Token == "")
                {
                    Message = "sign-in gave no access token";
                    return null;
                }
                List<string> credentials = Strings(api.Call("credentials/list", new Dictionary<string, object>(), true), "credentialIDs");
                if (credentials.Count == 0)
                {
                    Message = "the account has no seal credential";
                    return null;
                }
                // Only the first credential of the list is used.
                string credentialID = credentials[0];
                Dictionary<string, object> credential = api.Call("credentials/info", new Dictionary<string, object> { { "credentialID", credentialID }, { "certificates", "chain" }, { "certInfo", true }, { "authInfo", true } }, true);
                // A missing "cert", or one that is not a JSON object, gives null. Strings then
                // yields an empty list and the check below reports it.
                Dictionary<string, object> certPart = credential.ContainsKey("cert") ? credential["cert"] as Dictionary<string, object> : null;
                X509CertificateParser parser = new X509CertificateParser();
                List<X509Certificate> chain = new List<X509Certificate>();
                foreach (string b64 in Strings(certPart, "certificates"))
                    chain.Add(parser.ReadCertificate(Convert.FromBase64String(b64)));
                if (chain.Count == 0)
                {
                    Message = "the service gave no certificate for credential " + credentialID;
                    return null;
                }

                // The reachable level is never above B-T, since no revocation data is fetched.
                string reachable = methods.Contains("signatures/timestamp") ? "B-T" : "B-B";
                // Example: B-LTA requested (index 3) with time stamps offered (B-T, index 1) gives
                // B-T. A request for B-B stays B-B.
                string effective = Array.IndexOf(Levels, RequestedLevel) > Array.IndexOf(Levels, reachable) ? reachable : RequestedLevel;
                if (effective != RequestedLevel)
                {
                    LevelNote = reachable == "B-T"
                        ? RequestedLevel + " needs revocation data (OCSP/CRL) that the service does not provide; sealed as B-T"
                        : "the service offers no time stamp; sealed as B-B";
                }
                // Example: a minimum of B-T on a service without signatures/timestamp gives B-B
                // (index 0 < 1) and fails. EffectiveLevel is still set so the caller sees what was
                // reachable.
                if (Array.IndexOf(Levels, effective) < Array.IndexOf(Levels, minimum))
                {
                    EffectiveLevel = effective;
                    Message = "reachable level " + effective + " is below the minimum level " + minimum + (LevelNote != "" ? " (" + LevelNote + ")" : "");
                    return null;
                }

                // PDF.WriteSigned calls this with the byte-range data, so the remote authorize,
                // signHash and timestamp calls happen only from inside it. The time stamp function
                // is passed only for B-T.
                Func<byte[], byte[]> makeCms = delegate (byte[] rangeData)
                {
                    return BuildCms(rangeData, chain, delegate (byte[] hash) { return SignHash(api, credentialID, hash); }, effective == "B-T" ? (Func<byte[], byte[]>)delegate (byte[] hash) { return Timestamp(api, hash); } : null);
                };
                string name = chain[0].SubjectDN.ToString();
                // ETSI.CAdES.detached is the PAdES SubFilter, matching the detached CAdES CMS that
                // BuildCms builds.
                byte[] sealedPdf = PDF.WriteSigned(PDFData, "", makeCms, 30000, name, Reason, Contact, Location, 1, 0, 0, 0, 0, false, null, "ETSI.CAdES.detached");
                // This is set only after a successful write; an exception leaves EffectiveLevel
                // empty.
                EffectiveLevel = effective;
                return sealedPdf;
            }
            catch (Exception ex)
            {
                // Seal never throws: every failure, remote errors included, ends as a null result
                // with Message set.
                Message = PDF.InnerMessage(ex);
                return null;
            }
        }

        /// <summary>credentials/authorize gives the SAD for this hash; signatures/signHash signs it (RSA PKCS#1 v1.5 over SHA-256).</summary>
        private static byte[] SignHash(Api api, string credentialID, byte[] hash)
        {
            // The same base64 hash goes to authorize and to signHash, because the SAD is issued
            // for the hashes listed in the authorize call.
            string hashB64 = Convert.ToBase64String(hash);
            Dictionary<string, object> authorized = api.Call("credentials/authorize", new Dictionary<string, object> { { "credentialID", credentialID }, { "numSignatures", 1 }, { "hashes", new string[] { hashB64 } }, { "hashAlgorithmOID", NistObjectIdentifiers.IdSha256.Id } }, true);
            string sad = Str(authorized, "SAD");
            // rsaEncryption with a SHA-256 hash must agree with the sha256WithRSAEncryption
            // identifier that RemoteSignatureFactory writes into the SignerInfo.
            Dictionary<string, object> signed = api.Call("signatures/signHash", new Dictionary<string, object> { { "credentialID", credentialID }, { "SAD", sad }, { "hashes", new string[] { hashB64 } }, { "hashAlgorithmOID", NistObjectIdentifiers.IdSha256.Id }, { "signAlgo", PkcsObjectIdentifiers.RsaEncryption.Id } }, true);
            List<string> signatures = Strings(signed, "signatures");
            if (signatures.Count == 0)
                throw new CryptographicException("signHash gave no signature");
            // Only one hash was sent, so only the first signature is read.
            return Convert.FromBase64String(signatures[0]);
        }

        /// <summary>signatures/timestamp: an RFC 3161 token over the hash of the signature value.</summary>
        private static byte[] Timestamp(Api api, byte[] hash)
        {
            Dictionary<string, object> stamped = api.Call("signatures/timestamp", new Dictionary<string, object> { { "hash", Convert.ToBase64String(hash) }, { "hashAlgo", NistObjectIdentifiers.IdSha256.Id }, { "nonce", Guid.NewGuid().ToString("N") } }, true);
            string token = Str(stamped, "timestamp");
            if (token == "")
                throw new CryptographicException("the service gave no time stamp");
            // BuildCms parses these bytes with Asn1Object.FromByteArray, so they must be a DER
            // time stamp token.
            return Convert.FromBase64String(token);
        }

        /// <summary>Detached CMS over the byte range, signed attributes content type, message digest, signing time and ESS signing-certificate-v2; for B-T a signature time stamp.</summary>
        private static byte[] BuildCms(byte[] rangeData, List<X509Certificate> chain, Func<byte[], byte[]> signHash, Func<byte[], byte[]> timestamp)
        {
            X509Certificate signer = chain[0];
            byte[] certHash;
            // The ESS certificate hash covers the DER encoding of the signer certificate. Its
            // algorithm identifier below must say SHA-256 to match.
            using (SHA256 sha = SHA256.Create())
                certHash = sha.ComputeHash(signer.GetEncoded());
            EssCertIDv2 essCert = new EssCertIDv2(new AlgorithmIdentifier(NistObjectIdentifiers.IdSha256), certHash, new IssuerSerial(new GeneralNames(new GeneralName(signer.IssuerDN)), new DerInteger(signer.SerialNumber)));
            Hashtable attributes = new Hashtable();
            // Only signing-certificate-v2 is given here; DefaultSignedAttributeTableGenerator adds
            // content type, message digest and signing time.
            attributes[PkcsObjectIdentifiers.IdAASigningCertificateV2] = new Org.BouncyCastle.Asn1.Cms.Attribute(PkcsObjectIdentifiers.IdAASigningCertificateV2, new DerSet(new SigningCertificateV2(new EssCertIDv2[] { essCert })));

            CmsSignedDataGenerator generator = new CmsSignedDataGenerator();
            generator.AddSignerInfoGenerator(new SignerInfoGeneratorBuilder()
                .WithSignedAttributeGenerator(new DefaultSignedAttributeTableGenerator(new Org.BouncyCastle.Asn1.Cms.AttributeTable(attributes)))
                .Build(new RemoteSignatureFactory(signHash), signer));
            // The whole chain goes into the CMS certificates, not only the signer.
            generator.AddCertificates(X509StoreFactory.Create("Certificate/Collection", new X509CollectionStoreParameters(chain)));
            // false means the content is not encapsulated: the PDF byte range stays outside the
            // CMS.
            CmsSignedData signedData = generator.Generate(new CmsProcessableByteArray(rangeData), false);
            if (timestamp == null)
                return signedData.GetEncoded();

            SignerInformation info = null;
            // The generator added exactly one signer, so the loop leaves that one in info.
            foreach (SignerInformation s in signedData.GetSignerInfos().GetSigners())
                info = s;
            byte[] signatureHash;
            using (SHA256 sha = SHA256.Create())
                signatureHash = sha.ComputeHash(info.GetSignature());
            byte[] token = timestamp(signatureHash);
            Asn1EncodableVector unsigned = new Asn1EncodableVector();
            // This table replaces all unsigned attributes. The generator set none, so nothing is
            // lost.
            unsigned.Add(new Org.BouncyCastle.Asn1.Cms.Attribute(PkcsObjectIdentifiers.IdAASignatureTimeStampToken, new DerSet(Asn1Object.FromByteArray(token))));
            info = SignerInformation.ReplaceUnsignedAttributes(info, new Org.BouncyCastle.Asn1.Cms.AttributeTable(unsigned));
            // Unsigned attributes are not covered by the signature, so the signature value stays
            // valid after the replacement.
            return CmsSignedData.ReplaceSigners(signedData, new SignerInformationStore(new ArrayList { info })).GetEncoded();
        }

        /// <summary>BouncyCastle's signer hook: the signed attributes are hashed here and the hash is signed by the service.</summary>
        private sealed class RemoteSignatureFactory : ISignatureFactory
        {
            private readonly Func<byte[], byte[]> signHash;

            public RemoteSignatureFactory(Func<byte[], byte[]> SignHash)
            {
                signHash = SignHash;
            }

            public object AlgorithmDetails
            {
                get { return new AlgorithmIdentifier(PkcsObjectIdentifiers.Sha256WithRsaEncryption, DerNull.Instance); }
            }

            public IStreamCalculator CreateCalculator()
            {
                // A new calculator is made per call, so each signature gets its own buffer.
                return new Calculator(signHash);
            }

            private sealed class Calculator : IStreamCalculator, IBlockResult
            {
                private readonly MemoryStream data = new MemoryStream();
                private readonly Func<byte[], byte[]> signHash;

                public Calculator(Func<byte[], byte[]> SignHash)
                {
                    signHash = SignHash;
                }

                public Stream Stream
                {
                    // BouncyCastle writes the DER signed attributes into this buffer before it
                    // asks for the result.
                    get { return data; }
                }

                public object GetResult()
                {
                    // The calculator is its own result, so the remote call waits until Collect is
                    // called.
                    return this;
                }

                public byte[] Collect()
                {
                    using (SHA256 sha = SHA256.Create())
                        return signHash(sha.ComputeHash(data.ToArray()));
                }

                public int Collect(byte[] destination, int offset)
                {
                    byte[] signature = Collect();
                    // destination must have room for the whole signature from offset on, or
                    // Array.Copy throws.
                    Array.Copy(signature, 0, destination, offset, signature.Length);
                    return signature.Length;
                }
            }
        }

        private static string Str(Dictionary<string, object> d, string name)
        {
            // A null dictionary, a missing key or a null value all give "".
            if (d == null || !d.ContainsKey(name) || d[name] == null)
                return "";
            return Convert.ToString(d[name], System.Globalization.CultureInfo.InvariantCulture);
        }

        private static List<string> Strings(Dictionary<string, object> d, string name)
        {
            List<string> list = new List<string>();
            // A string is itself IEnumerable of characters, so a scalar string value gives an
            // empty list rather than one entry per character.
            if (d != null && d.ContainsKey(name) && d[name] is IEnumerable && !(d[name] is string))
            {
                foreach (object o in (IEnumerable)d[name])
                    list.Add(Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture));
            }
            return list;
        }

        /// <summary>JSON over HTTP POST to {BaseURL}/csc/v2/{method}; network errors, 429 and 5xx are tried again MaxRetries times.</summary>
        private sealed class Api
        {
            private readonly string root;
            private readonly string user;
            private readonly string password;
            private readonly int timeoutMs;
            private readonly int retries;
            public string Token = "";

            public Api(string BaseURL, string User, string Password, int TimeoutSeconds, int MaxRetries)
            {
                // BaseURL must not be null here; Seal has already rejected null and blank values.
                string b = BaseURL.Trim().TrimEnd('/');
                // A base that already ends in /csc/v2 (any case, trailing slash trimmed) is kept;
                // otherwise the suffix is added, so both forms reach the same root.
                root = b.EndsWith("/csc/v2", StringComparison.OrdinalIgnoreCase) ? b : b + "/csc/v2";
                user = User ?? "";
                password = Password ?? "";
                // Example: 0 or 5 seconds become 10 s, which is 10000 ms; 60 becomes 60000 ms.
                timeoutMs = Math.Max(10, TimeoutSeconds) * 1000;
                // Example: MaxRetries 2 allows three attempts in all. Negative values give one
                // attempt.
                retries = Math.Max(0, MaxRetries);
            }

            public Dictionary<string, object> Call(string method, Dictionary<string, object> body, bool bearer)
            {
                JavaScriptSerializer json = new JavaScriptSerializer();
                // The body is serialised once and sent unchanged on every attempt.
                byte[] data = Encoding.UTF8.GetBytes(json.Serialize(body));
                for (int attempt = 0; ; attempt++)
                {
                    int code = 0;
                    string text = "";
                    string netError = "";
                    try
                    {
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(root + "/" + method);
                        request.Method = "POST";
                        request.ContentType = "application/json";
                        request.Accept = "application/json";
                        request.Timeout = timeoutMs;
                        request.ReadWriteTimeout = timeoutMs;
                        // Token is read at each attempt, so it must be set before the first bearer
                        // call.
                        request.Headers["Authorization"] = bearer ? "Bearer " + Token : "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
                        request.ContentLength = data.Length;
                        using (Stream s = request.GetRequestStream())
                            s.Write(data, 0, data.Length);
                        HttpWebResponse response;
                        try
                        {
                            response = (HttpWebResponse)request.GetResponse();
                        }
                        catch (WebException ex)
                        {
                            // An HTTP error status arrives as a WebException with a response, and
                            // its code and JSON error body are read like a success. Without a
                            // response (no connection, timeout) it goes to the outer catch.
                            response = ex.Response as HttpWebResponse;
                            if (response == null)
                                throw;
                        }
                        using (response)
                        using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                        {
                            code = (int)response.StatusCode;
                            text = reader.ReadToEnd();
                        }
                    }
                    catch (WebException ex)
                    {
                        // code stays 0, which counts as transient below.
                        netError = ex.Message;
                    }
                    Dictionary<string, object> reply = null;
                    try
                    {
                        // An empty or non-JSON body gives a null reply, and the error then names
                        // only the HTTP code.
                        reply = json.DeserializeObject(text) as Dictionary<string, object>;
                    }
                    catch (Exception)
                    {
                    }
                    // Success needs both 200 and a JSON object. A 200 with any other body is not
                    // transient and fails at once.
                    if (code == 200 && reply != null)
                        return reply;
                    // 4xx codes other than 429 fail on the first attempt.
                    bool transient = code == 0 || code == 429 || code >= 500;
                    if (!transient || attempt >= retries)
                    {
                        if (code == 0)
                            throw new WebException(method + ": server not reachable (" + root + "): " + netError);
                        string error = Str(reply, "error");
                        string description = Str(reply, "error_description");
                        throw new WebException(method + ": HTTP " + code + (error != "" ? " " + error : "") + (description != "" ? " (" + description + ")" : ""));
                    }
                    // The back-off is linear: 1 s, then 2 s, then 3 s before each next attempt.
                    Thread.Sleep(1000 * (attempt + 1));
                }
            }
        }
    }
}
