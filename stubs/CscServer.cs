// Stands in for the remote seal service (a Cloud Signature Consortium API v2 server) that
// AlviNia's CscRemoteCore calls for RemoteSigner and XML.SignPDFRemote. It can't be had here.
// HTTPS on 127.0.0.1 (TLS certificate made for the run and trusted by this process, as for
// WalletServer), the endpoints the client calls, each doing the real work: info, auth/login
// (Basic user:password gives a bearer token), credentials/list and credentials/info (one seal
// credential with a test certificate made for the run), credentials/authorize (a SAD bound to
// the hashes), signatures/signHash (RSA PKCS#1 v1.5 with the credential's key) and
// signatures/timestamp (an RFC 3161 token from a test TSA key made for the run, see TsaServer).
// Approval is implicit, as for a seal. Start(port) from a test, or TryServers for a try.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web.Script.Serialization;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Tsp;
using Org.BouncyCastle.X509;

namespace Stubs
{
    public sealed class CscServer : IDisposable
    {
        private readonly TlsServer tls;
        private readonly Dictionary<string, DateTime> tokens = new Dictionary<string, DateTime>();
        private readonly Dictionary<string, string> sads = new Dictionary<string, string>();
        private readonly TsaServer tsa = new TsaServer("CN=CSC Stand-in TSA, O=Test");
        private readonly RSA sealKey;

        public const string CredentialID = "seal-1";
        public string BaseURL { get; private set; }
        public string User { get; set; }
        public string Password { get; set; }
        /// <summary>The seal certificate made for this run (with its private key).</summary>
        public X509Certificate2 Certificate { get; private set; }
        /// <summary>Whether info lists signatures/timestamp (a service without time stamps seals B-B only).</summary>
        public bool OfferTimestamp { get; set; }

        public static CscServer Start(int port, string user = "seal-user", string password = "seal-pass")
        {
            return new CscServer(port, user, password);
        }

        private CscServer(int port, string user, string password)
        {
            User = user;
            Password = password;
            OfferTimestamp = true;
            AsymmetricCipherKeyPair sealPair;
            Certificate = ToX509Certificate2(MakeCertificate("CN=CSC Stand-in Seal, O=Test", false, out sealPair), sealPair);
            sealKey = DotNetUtilities.ToRSA((Org.BouncyCastle.Crypto.Parameters.RsaPrivateCrtKeyParameters)sealPair.Private);
            tls = new TlsServer(port, "CscServer", Answer);
            BaseURL = tls.URL + "/";
        }

        /// <summary>A self-signed RSA 2048 certificate for the run; timeStamping gives the critical TSA key purpose, tls a
        /// certificate for 127.0.0.1 (named by IP address) that is its own trust anchor and lasts to be kept in a file.</summary>
        internal static Org.BouncyCastle.X509.X509Certificate MakeCertificate(string subject, bool timeStamping, out AsymmetricCipherKeyPair pair, bool tls = false)
        {
            SecureRandom random = new SecureRandom();
            RsaKeyPairGenerator keys = new RsaKeyPairGenerator();
            keys.Init(new KeyGenerationParameters(random, 2048));
            pair = keys.GenerateKeyPair();
            X509V3CertificateGenerator generator = new X509V3CertificateGenerator();
            generator.SetSerialNumber(BigInteger.ProbablePrime(64, random));
            generator.SetIssuerDN(new X509Name(subject));
            generator.SetSubjectDN(new X509Name(subject));
            generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            generator.SetNotAfter(DateTime.UtcNow.AddDays(tls ? 3650 : 30));
            generator.SetPublicKey(pair.Public);
            if (timeStamping)
                generator.AddExtension(X509Extensions.ExtendedKeyUsage, true, new ExtendedKeyUsage(KeyPurposeID.IdKPTimeStamping));
            else if (tls)
            {
                generator.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(true));
                generator.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.DigitalSignature | KeyUsage.KeyEncipherment | KeyUsage.KeyCertSign));
                generator.AddExtension(X509Extensions.SubjectAlternativeName, false, new GeneralNames(new GeneralName(GeneralName.IPAddress, "127.0.0.1")));
            }
            else
                generator.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.DigitalSignature | KeyUsage.NonRepudiation | KeyUsage.KeyEncipherment));
            return generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pair.Private, random));
        }

        internal const string PfxPassword = "run";

        internal static X509Certificate2 ToX509Certificate2(Org.BouncyCastle.X509.X509Certificate cert, AsymmetricCipherKeyPair pair)
        {
            return new X509Certificate2(Pfx(cert, pair), PfxPassword, X509KeyStorageFlags.Exportable);
        }

        internal static byte[] Pfx(Org.BouncyCastle.X509.X509Certificate cert, AsymmetricCipherKeyPair pair)
        {
            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry("key", new AsymmetricKeyEntry(pair.Private), new[] { new X509CertificateEntry(cert) });
            using (MemoryStream ms = new MemoryStream())
            {
                store.Save(ms, PfxPassword.ToCharArray(), new SecureRandom());
                return ms.ToArray();
            }
        }

        private byte[] Answer(string verb, string target, Dictionary<string, string> headers, byte[] body, ref int code, ref string type)
        {
            Dictionary<string, object> reply;
            try
            {
                string text = Encoding.UTF8.GetString(body);
                Dictionary<string, object> request = (text.Trim() == "" ? null : new JavaScriptSerializer().DeserializeObject(text) as Dictionary<string, object>) ?? new Dictionary<string, object>();
                string path = target.Split('?')[0].TrimEnd('/');
                string method = path.StartsWith("/csc/v2/") ? path.Substring(8) : path;
                reply = Handle(method, headers.ContainsKey("Authorization") ? headers["Authorization"] : "", request, ref code);
            }
            catch (Exception ex)
            {
                code = 400;
                reply = Error("invalid_request", ex.Message);
            }
            return Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(reply));
        }

        private static Dictionary<string, object> Error(string error, string description)
        {
            return new Dictionary<string, object> { { "error", error }, { "error_description", description } };
        }

        private Dictionary<string, object> Handle(string method, string authorization, Dictionary<string, object> request, ref int code)
        {
            if (method == "info")
            {
                List<string> methods = new List<string> { "auth/login", "credentials/list", "credentials/info", "credentials/authorize", "signatures/signHash" };
                if (OfferTimestamp)
                    methods.Add("signatures/timestamp");
                return new Dictionary<string, object> { { "specs", "2.0.0.0" }, { "name", "CSC stand-in" }, { "region", "EU" }, { "lang", "en-US" }, { "authType", new[] { "basic" } }, { "methods", methods } };
            }
            if (method == "auth/login")
            {
                if (authorization != "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(User + ":" + Password)))
                {
                    code = 401;
                    return Error("invalid_grant", "wrong user name or password");
                }
                string token = Guid.NewGuid().ToString("N");
                lock (tokens)
                    tokens[token] = DateTime.UtcNow.AddHours(1);
                return new Dictionary<string, object> { { "access_token", token }, { "expires_in", 3600 } };
            }
            string bearer = authorization.StartsWith("Bearer ") ? authorization.Substring(7) : "";
            lock (tokens)
            {
                if (!tokens.ContainsKey(bearer) || tokens[bearer] < DateTime.UtcNow)
                {
                    code = 401;
                    return Error("invalid_token", "sign in first (auth/login)");
                }
            }
            if (method != "credentials/list" && method != "signatures/timestamp" && Text(request, "credentialID") != CredentialID)
            {
                code = 400;
                return Error("invalid_request", "unknown credentialID");
            }
            switch (method)
            {
                case "credentials/list":
                    return new Dictionary<string, object> { { "credentialIDs", new[] { CredentialID } } };
                case "credentials/info":
                    return new Dictionary<string, object>
                    {
                        { "key", new Dictionary<string, object> { { "status", "enabled" }, { "algo", new[] { "1.2.840.113549.1.1.1" } }, { "len", 2048 } } },
                        { "cert", new Dictionary<string, object> { { "status", "valid" }, { "certificates", new[] { Convert.ToBase64String(Certificate.RawData) } }, { "subjectDN", Certificate.Subject }, { "serialNumber", Certificate.SerialNumber } } },
                        { "authMode", "implicit" }, { "SCAL", "1" }, { "multisign", 1 }
                    };
                case "credentials/authorize":
                    {
                        string sad = Guid.NewGuid().ToString("N");
                        lock (sads)
                            sads[sad] = string.Join(",", Texts(request, "hashes"));
                        return new Dictionary<string, object> { { "SAD", sad }, { "expiresIn", 300 } };
                    }
                case "signatures/signHash":
                    {
                        string sad = Text(request, "SAD");
                        List<string> hashes = Texts(request, "hashes");
                        lock (sads)
                        {
                            if (!sads.ContainsKey(sad) || sads[sad] != string.Join(",", hashes))
                            {
                                code = 400;
                                return Error("invalid_request", "SAD missing or not for these hashes");
                            }
                            sads.Remove(sad);
                        }
                        // A hash OID not listed in HashName is signed as SHA-256 instead of being
                        // refused. signAlgo, which CSC v2 requires, is not read: every signature
                        // is RSA PKCS#1 v1.5.
                        HashAlgorithmName hash = HashName(Text(request, "hashAlgorithmOID"));
                        List<string> signatures = new List<string>();
                        foreach (string h in hashes)
                            signatures.Add(Convert.ToBase64String(sealKey.SignHash(Convert.FromBase64String(h), hash, RSASignaturePadding.Pkcs1)));
                        return new Dictionary<string, object> { { "signatures", signatures } };
                    }
                case "signatures/timestamp":
                    {
                        if (!OfferTimestamp)
                        {
                            code = 400;
                            return Error("invalid_request", "no time stamps here");
                        }
                        byte[] hash = Convert.FromBase64String(Text(request, "hash"));
                        string hashOid = Text(request, "hashAlgo");
                        // A CSC service's tokens carry the TSA certificate: it is asked for.
                        TimeStampRequestGenerator query = new TimeStampRequestGenerator();
                        query.SetCertReq(true);
                        TimeStampRequest tsq = query.Generate(hashOid, hash);
                        TimeStampToken token = tsa.Generator().Generate(tsq, new BigInteger(64, new SecureRandom()), DateTime.UtcNow);
                        return new Dictionary<string, object> { { "timestamp", Convert.ToBase64String(token.GetEncoded()) } };
                    }
            }
            code = 404;
            return Error("invalid_request", "unknown method " + method);
        }

        private static HashAlgorithmName HashName(string oid)
        {
            switch (oid)
            {
                case "1.3.14.3.2.26": return HashAlgorithmName.SHA1;
                case "2.16.840.1.101.3.4.2.2": return HashAlgorithmName.SHA384;
                case "2.16.840.1.101.3.4.2.3": return HashAlgorithmName.SHA512;
                default: return HashAlgorithmName.SHA256;
            }
        }

        private static string Text(Dictionary<string, object> d, string name)
        {
            return d.ContainsKey(name) && d[name] != null ? Convert.ToString(d[name]) : "";
        }

        private static List<string> Texts(Dictionary<string, object> d, string name)
        {
            List<string> list = new List<string>();
            if (d.ContainsKey(name) && d[name] is IEnumerable && !(d[name] is string))
                foreach (object o in (IEnumerable)d[name])
                    list.Add(Convert.ToString(o));
            return list;
        }

        public void Dispose()
        {
            tls.Stop();
        }
    }
}
