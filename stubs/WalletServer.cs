// Stands in for the wallet signing server that AlviNia's WalletSignRequest (and CyleNix's
// WalletSignForm) talk to. It can't be had here. HTTPS on 127.0.0.1 (TLS certificate made for
// the run; Start makes this process trust exactly that certificate), the endpoints the client
// calls, each doing the real work: oidc.ashx?action=bc-authorize (agent Basic auth, a back-channel
// sign-in request), oauth2/v1/token (the access token for it), sign-request.ashx?api=create
// (multipart upload; the PDF is signed PAdES with the wallet user's test certificate made for the
// run, in the requested signature boxes), api=status, api=download and api=withdraw. The user's
// approval in the wallet app and the signing there are plain stand-ins: approved and signed at
// once. Start(port) from a test, or TryServers for a try.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.X509.Store;
using PdfSharp.Drawing;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf.Signatures;

namespace Stubs
{
    public sealed class WalletServer : IDisposable
    {
        private readonly TlsServer tls;
        private readonly AsymmetricCipherKeyPair userKey;
        private readonly Org.BouncyCastle.X509.X509Certificate userCert;
        private readonly Dictionary<string, string> pendingSignIns = new Dictionary<string, string>();
        private readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        private readonly Dictionary<string, Request> requests = new Dictionary<string, Request>();

        public string ServerURL { get; private set; }
        public string AgentID { get; set; }
        public string AgentSecret { get; set; }
        /// <summary>The wallet user's signing certificate made for this run.</summary>
        public X509Certificate2 UserCertificate { get; private set; }

        private sealed class Request
        {
            public string Id;
            public string Label;
            public string Level;
            public string Status;
            public string Owner;
            public List<string> Invites = new List<string>();
            public bool Self;
            public byte[] Original;
            public byte[] Signed;
        }

        public static WalletServer Start(int port, string agentID = "agent-1", string agentSecret = "agent-secret")
        {
            return new WalletServer(port, agentID, agentSecret);
        }

        private WalletServer(int port, string agentID, string agentSecret)
        {
            AgentID = agentID;
            AgentSecret = agentSecret;
            userCert = CscServer.MakeCertificate("CN=Wallet Stand-in User, O=Test", false, out userKey);
            UserCertificate = CscServer.ToX509Certificate2(userCert, userKey);
            tls = new TlsServer(port, "WalletServer", Handle);
            ServerURL = tls.URL;
        }

        private static byte[] Json(object o)
        {
            return Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(o));
        }

        private static byte[] Error(ref int code, int status, string error, string description)
        {
            code = status;
            return Json(new Dictionary<string, object> { { "error", error }, { "error_description", description } });
        }

        private static Dictionary<string, string> Query(string text)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            foreach (string pair in text.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                    d[Uri.UnescapeDataString(pair.Substring(0, eq).Replace('+', ' '))] = Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
            }
            return d;
        }

        private byte[] Handle(string method, string target, Dictionary<string, string> headers, byte[] body, ref int code, ref string type)
        {
            int q = target.IndexOf('?');
            string path = q < 0 ? target : target.Substring(0, q);
            Dictionary<string, string> query = Query(q < 0 ? "" : target.Substring(q + 1));
            string authorization = headers.ContainsKey("Authorization") ? headers["Authorization"] : "";
            bool agent = authorization == "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(AgentID + ":" + AgentSecret));

            if (path == "/oidc.ashx" && query.ContainsKey("action") && query["action"] == "bc-authorize")
            {
                if (!agent)
                    return Error(ref code, 401, "invalid_client", "unknown agent or wrong secret");
                Dictionary<string, string> form = Query(Encoding.UTF8.GetString(body));
                // Any non-empty login_hint is taken as a user; a CIBA server answers
                // unknown_user_id for one it does not know.
                if (!form.ContainsKey("login_hint") || form["login_hint"] == "")
                    return Error(ref code, 400, "invalid_request", "login_hint missing");
                string id = Guid.NewGuid().ToString("N");
                lock (pendingSignIns)
                    pendingSignIns[id] = form["login_hint"];
                // expires_in is only reported: an unused auth_req_id stays valid for the whole
                // run, where CIBA answers expired_token after it.
                return Json(new Dictionary<string, object> { { "auth_req_id", id }, { "interval", 1 }, { "expires_in", 120 } });
            }
            if (path == "/oauth2/v1/token")
            {
                if (!agent)
                    return Error(ref code, 401, "invalid_client", "unknown agent or wrong secret");
                Dictionary<string, string> form = Query(Encoding.UTF8.GetString(body));
                // grant_type is not checked, unlike the CIBA token endpoint, which requires
                // urn:openid:params:grant-type:ciba.
                string id = form.ContainsKey("auth_req_id") ? form["auth_req_id"] : "";
                string user;
                lock (pendingSignIns)
                {
                    // The token comes on the first poll because the sign-in counts as approved at
                    // once; a CIBA server answers authorization_pending until the user approves.
                    if (!pendingSignIns.TryGetValue(id, out user))
                        return Error(ref code, 400, "invalid_grant", "unknown or used auth_req_id");
                    pendingSignIns.Remove(id);
                }
                string token = Guid.NewGuid().ToString("N");
                lock (tokens)
                    tokens[token] = user;
                // Tokens never expire here, though expires_in reports 3600 seconds.
                return Json(new Dictionary<string, object> { { "access_token", token }, { "token_type", "Bearer" }, { "expires_in", 3600 } });
            }
            if (path != "/sign-request.ashx")
                return Error(ref code, 404, "not_found", path);
            string owner;
            lock (tokens)
            {
                if (!authorization.StartsWith("Bearer ") || !tokens.TryGetValue(authorization.Substring(7), out owner))
                    return Error(ref code, 401, "invalid_token", "sign in first");
            }
            string api = query.ContainsKey("api") ? query["api"] : "";
            if (api == "create")
                return Create(owner, headers.ContainsKey("Content-Type") ? headers["Content-Type"] : "", body, ref code);
            string requestId = query.ContainsKey("id") ? query["id"] : "";
            if (api == "withdraw")
            {
                Dictionary<string, object> j = new JavaScriptSerializer().DeserializeObject(Encoding.UTF8.GetString(body)) as Dictionary<string, object>;
                requestId = j != null && j.ContainsKey("id") ? Convert.ToString(j["id"]) : "";
            }
            Request r;
            lock (requests)
            {
                if (!requests.TryGetValue(requestId, out r) || r.Owner != owner)
                    return Error(ref code, 404, "not_found", "no request " + requestId);
            }
            switch (api)
            {
                case "status":
                    return Json(Summary(r));
                case "download":
                    if (r.Status != "signed" || (query.ContainsKey("kind") && query["kind"] != "signed"))
                        return Error(ref code, 409, "not_signed", "request is " + r.Status);
                    type = "application/pdf";
                    return r.Signed;
                case "withdraw":
                    r.Status = "withdrawn";
                    return Json(Summary(r));
            }
            return Error(ref code, 400, "invalid_request", "unknown api " + api);
        }

        private Dictionary<string, object> Summary(Request r)
        {
            List<object> signers = new List<object>();
            int k = 1;
            string state = r.Status == "signed" ? "signed" : r.Status;
            object[] signature = new object[] { new Dictionary<string, object> { { "qualified", false }, { "self_signed", true } } };
            if (r.Self)
                signers.Add(new Dictionary<string, object> { { "k", k++ }, { "who", "me" }, { "status", state }, { "signed", signature } });
            foreach (string mail in r.Invites)
                signers.Add(new Dictionary<string, object> { { "k", k++ }, { "email", mail }, { "status", state }, { "signed", signature } });
            return new Dictionary<string, object>
            {
                { "id", r.Id }, { "status", r.Status }, { "label", r.Label }, { "level", r.Level },
                { "link", ServerURL + "/sign-request.html?id=" + r.Id },
                { "docs", new object[] { new Dictionary<string, object> { { "n", 0 }, { "name", r.Label } } } },
                { "signers", signers }
            };
        }

        /// <summary>multipart/form-data: file, label, level, note, self, invite (repeated), fields (JSON), appearance.</summary>
        private byte[] Create(string owner, string contentType, byte[] body, ref int code)
        {
            int at = contentType.IndexOf("boundary=");
            if (at < 0)
                return Error(ref code, 400, "invalid_request", "multipart/form-data expected");
            byte[] boundary = Encoding.ASCII.GetBytes("--" + contentType.Substring(at + 9).Trim('"'));
            Request r = new Request { Id = Guid.NewGuid().ToString("N"), Owner = owner, Status = "open" };
            object[] fields = null;
            int pos = IndexOf(body, boundary, 0);
            while (pos >= 0)
            {
                int start = pos + boundary.Length;
                if (start + 2 <= body.Length && body[start] == '-' && body[start + 1] == '-')
                    break;
                int headerEnd = IndexOf(body, new byte[] { 13, 10, 13, 10 }, start);
                int next = IndexOf(body, boundary, headerEnd);
                if (headerEnd < 0 || next < 0)
                    break;
                string partHead = Encoding.UTF8.GetString(body, start, headerEnd - start);
                int dataStart = headerEnd + 4;
                int dataEnd = next - 2;
                byte[] data = new byte[Math.Max(0, dataEnd - dataStart)];
                Array.Copy(body, dataStart, data, 0, data.Length);
                int n1 = partHead.IndexOf("name=\"") + 6;
                string name = partHead.Substring(n1, partHead.IndexOf('"', n1) - n1);
                string value = Encoding.UTF8.GetString(data);
                switch (name)
                {
                    case "file": r.Original = data; break;
                    case "label": r.Label = value; break;
                    case "level": r.Level = value; break;
                    case "self": r.Self = value == "1"; break;
                    case "invite": r.Invites.Add(value); break;
                    case "fields": fields = new JavaScriptSerializer().DeserializeObject(value) as object[]; break;
                }
                pos = next;
            }
            if (r.Original == null || r.Original.Length < 5 || Encoding.ASCII.GetString(r.Original, 0, 5) != "%PDF-")
                return Error(ref code, 400, "invalid_request", "file is not a PDF");
            if (!r.Self && r.Invites.Count == 0)
                return Error(ref code, 400, "invalid_request", "nobody would sign");
            try
            {
                r.Signed = Sign(r.Original, fields);
            }
            catch (Exception ex)
            {
                return Error(ref code, 422, "unprocessable", ex.Message);
            }
            r.Status = "signed";
            lock (requests)
                requests[r.Id] = r;
            return Json(Summary(r));
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = Math.Max(0, from); i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                    j++;
                if (j == pattern.Length)
                    return i;
            }
            return -1;
        }

        /// <summary>PAdES signature of the user (detached CMS, SHA-256) with PDFsharp; the first requested box (PDF points, origin bottom left) makes it visible.</summary>
        private byte[] Sign(byte[] pdf, object[] fields)
        {
            using (PdfSharp.Pdf.PdfDocument document = PdfReader.Open(new MemoryStream(pdf), PdfDocumentOpenMode.Modify))
            {
                int pageIndex = 0;
                XRect rect = new XRect();
                Dictionary<string, object> field = fields != null && fields.Length > 0 ? fields[0] as Dictionary<string, object> : null;
                if (field != null)
                {
                    object[] box = (object[])field["rect"];
                    pageIndex = Math.Max(0, Math.Min(document.PageCount - 1, Convert.ToInt32(field["page"]) - 1));
                    double x1 = Convert.ToDouble(box[0], CultureInfo.InvariantCulture), y1 = Convert.ToDouble(box[1], CultureInfo.InvariantCulture);
                    double x2 = Convert.ToDouble(box[2], CultureInfo.InvariantCulture), y2 = Convert.ToDouble(box[3], CultureInfo.InvariantCulture);
                    rect = new XRect(x1, y1, x2 - x1, y2 - y1);
                }
                // The visible box is drawn with a font: PDFsharp's failsafe resolver where none is set.
                if (PdfSharp.Fonts.GlobalFontSettings.FontResolver == null && PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver == null)
                    PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
                DigitalSignatureOptions options = new DigitalSignatureOptions { Reason = "Signed in the wallet", AppName = "Wallet stand-in", PageIndex = pageIndex, Rectangle = rect };
                DigitalSignatureHandler.ForDocument(document, new Signer(this), options);
                using (MemoryStream output = new MemoryStream())
                {
                    document.Save(output, false);
                    return output.ToArray();
                }
            }
        }

        private sealed class Signer : IDigitalSigner
        {
            private readonly WalletServer server;

            public Signer(WalletServer Server)
            {
                server = Server;
            }

            public string CertificateName
            {
                get { return server.UserCertificate.GetNameInfo(X509NameType.SimpleName, false); }
            }

            public Task<int> GetSignatureSizeAsync()
            {
                return Task.FromResult(16000);
            }

            public Task<byte[]> GetSignatureAsync(Stream stream)
            {
                MemoryStream range = new MemoryStream();
                stream.Position = 0;
                byte[] buffer = new byte[65536];
                int n;
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                    range.Write(buffer, 0, n);
                CmsSignedDataGenerator generator = new CmsSignedDataGenerator();
                generator.AddSigner(server.userKey.Private, server.userCert, CmsSignedGenerator.DigestSha256);
                generator.AddCertificates(X509StoreFactory.Create("Certificate/Collection", new X509CollectionStoreParameters(new System.Collections.ArrayList { server.userCert })));
                return Task.FromResult(generator.Generate(new CmsProcessableByteArray(range.ToArray()), false).GetEncoded());
            }
        }

        public void Dispose()
        {
            tls.Stop();
        }
    }
}
