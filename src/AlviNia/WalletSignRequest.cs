/*
 * Drives a remote PDF signing service over HTTPS for COM and .NET callers. An agent account signs
 * in first through a backchannel approval: RequestApproval obtains an auth_req_id and a short
 * binding code, and WaitForApproval polls the token endpoint until an access token arrives, which
 * later calls send as a Bearer header. AddInvite and AddSignatureField collect signers and boxes
 * in lists, and CreateRequest posts them as multipart form data together with the PDF. The
 * returned id is kept in RequestID and used by RefreshStatus, DownloadSigned, WaitUntilSigned and
 * Withdraw. All HTTP goes through Send, which returns the status code and body instead of
 * throwing, and public methods report failure through a false or empty result plus LastError.
 */
using System;
using System.Net;
using System.Text;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Web.Script.Serialization;
using System.Net.NetworkInformation;

namespace AlviNia
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated for COM, so COM clients reach
    /// the members only through IWalletSignRequest, and the ProgId lets late-bound clients create
    /// the object by name.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ProgId("AlviNia.WalletSignRequest")]
    [System.Runtime.InteropServices.Guid("a2a251a1-7eff-4fdb-a7bb-2b0a720d573c")]
    [System.Runtime.InteropServices.ComVisible(true)]
    class WalletSignRequest : IWalletSignRequest
    {
        internal const string DefaultServer = "https://signing.example";
        /// <summary>
        /// 40 × 1024 × 1024 bytes, matching the 40 MB in CreateRequest's error text; the file size
        /// is checked against it before the file is read into memory.
        /// </summary>
        internal const long MaxPdfBytes = 41943040;

        private string _ServerURL;
        private string _AgentID;
        private string _AgentSecret;
        private string _UserName;
        private string _AccessToken;
        /// <summary>
        /// DateTime.MinValue means no expiry is known, and HasToken then skips the expiry check
        /// entirely.
        /// </summary>
        private DateTime _TokenExpires;
        private string _Level;
        private string _Note;
        private bool _SignMyself;
        private string _Appearance;
        private int _TimeoutSeconds;
        private string _LicenseKey;
        private string _RequestID;
        private string _Status;
        private string _WalletLink;
        private string _BindingMessage;
        private string _SignersInfo;
        private string _LastError;

        // CIBA poll state
        private string _AuthReqID;
        /// <summary>
        /// Seconds between token polls, taken from the approval reply's interval (default 5) and
        /// raised by 5 on each slow_down answer.
        /// </summary>
        private int _PollInterval;
        /// <summary>
        /// Latest moment the pending approval can still succeed; WaitForApproval never polls past
        /// it even when its MaxSeconds would allow more.
        /// </summary>
        private DateTime _AuthExpires;

        // documents and signature fields to request
        private List<string> _Invites;
        /// <summary>
        /// Each entry is a ready-made JSON object text from AddSignatureField; CreateRequest joins
        /// them with commas inside brackets to send one JSON array.
        /// </summary>
        private List<string> _Fields;
        /// <summary>
        /// Index of the document whose signed copy DownloadSigned fetches; ReadSummary overwrites
        /// it from the first "docs" entry, otherwise it stays 0.
        /// </summary>
        private int _DocN;
        /// <summary>
        /// Status code of the last Send (0 for no connection); RefreshStatus sets it to -1 before
        /// its own checks so WaitUntilSigned can tell a local failure from a network one.
        /// </summary>
        private int _LastHttp;

        /// <summary>
        /// Every string field starts as "" rather than null, so the comparisons with "" throughout
        /// the class work without null checks.
        /// </summary>
        public WalletSignRequest()
        {
            _ServerURL = DefaultServer;
            _AgentID = "";
            _AgentSecret = "";
            _UserName = "";
            _AccessToken = "";
            _TokenExpires = DateTime.MinValue;
            _Level = "aes";
            _Note = "";
            _SignMyself = true;
            _Appearance = "";
            _TimeoutSeconds = 60;
            _LicenseKey = "";
            _RequestID = "";
            _Status = "";
            _WalletLink = "";
            _BindingMessage = "";
            _SignersInfo = "";
            _LastError = "";
            _AuthReqID = "";
            _PollInterval = 5;
            _AuthExpires = DateTime.MinValue;
            _Invites = new List<string>();
            _Fields = new List<string>();
            _DocN = 0;
            _LastHttp = 0;
        }

        public string ServerURL
        {
            get { return _ServerURL; }
            set
            {
                string v = (value ?? "").Trim().TrimEnd('/');
                _ServerURL = v != "" ? v : DefaultServer;
            }
        }

        public string AgentID
        {
            get { return _AgentID; }
            set { _AgentID = (value ?? "").Trim(); }
        }

        public string AgentSecret
        {
            // Reading returns a fixed mask instead of the secret; the setter ignores that exact
            // mask, so writing back a value read from the getter keeps the stored secret instead
            // of replacing it with asterisks.
            get { return (_AgentSecret != "") ? "********" : ""; }
            set { if ((value ?? "") != "********") _AgentSecret = (value ?? ""); }
        }

        public string UserName
        {
            get { return _UserName; }
            set { _UserName = (value ?? "").Trim(); }
        }

        public string AccessToken
        {
            get { return (_AccessToken != "") ? "********" : ""; }
            set
            {
                if ((value ?? "") != "********")
                {
                    _AccessToken = (value ?? "").Trim();
                    // A token set by hand is assumed to be valid for 55 minutes from now; clearing
                    // it also clears the expiry. WaitForApproval sets the expiry from the server
                    // reply instead.
                    _TokenExpires = (_AccessToken != "") ? DateTime.UtcNow.AddMinutes(55) : DateTime.MinValue;
                }
            }
        }

        public string Level
        {
            get { return _Level; }
            set
            {
                string lv = (value ?? "").Trim().ToLower();
                // Only "qes", in any case and with surrounding spaces, selects the qualified
                // level; any other value, including "", becomes "aes".
                _Level = (lv == "qes") ? "qes" : "aes";
            }
        }

        public string Note
        {
            get { return _Note; }
            set { _Note = (value ?? ""); }
        }

        public bool SignMyself
        {
            get { return _SignMyself; }
            set { _SignMyself = value; }
        }

        public string Appearance
        {
            get { return _Appearance; }
            // All spaces are removed, so "x, y" is stored and sent as "x,y".
            set { _Appearance = (value ?? "").Replace(" ", ""); }
        }

        public int TimeoutSeconds
        {
            get { return _TimeoutSeconds; }
            set
            {
                // Values are clamped to 10..300 seconds: 5 becomes 10 and 1000 becomes 300. Send
                // multiplies the value by 1000 for both its connect and read/write timeouts.
                if (value < 10) value = 10;
                if (value > 300) value = 300;
                _TimeoutSeconds = value;
            }
        }

        public string LicenseKey
        {
            // Masked like AgentSecret: the getter never returns the key and the mask written back
            // is ignored.
            get { return (_LicenseKey != "") ? "********" : ""; }
            set { if ((value ?? "") != "********") _LicenseKey = (value ?? ""); }
        }

        public string RequestID
        {
            get { return _RequestID; }
            set { _RequestID = (value ?? "").Trim(); }
        }

        public string Status { get { return _Status; } }
        public string WalletLink { get { return _WalletLink; } }
        public string BindingMessage { get { return _BindingMessage; } }
        /// <summary>
        /// Built from the current ServerURL and also quoted in error texts, so it changes whenever
        /// ServerURL changes.
        /// </summary>
        public string ApprovalURL { get { return _ServerURL + "/agent-approvals.html"; } }
        public string SignersInfo { get { return _SignersInfo; } }
        public string LastError { get { return _LastError; } }

        // ---------------- internals ----------------

        private bool IsLicensed()
        {
            try
            {
                // Spaces are removed and the key upper-cased before checking; an empty key falls
                // back to PlainHelper.DotNetLicenseKey. The result of is_Licensed decides, and any
                // exception while checking counts as not licensed.
                string Lic = ((_LicenseKey ?? "").Trim()).Replace(" ", "").ToUpper();
                if (Lic == "")
                    Lic = PlainHelper.DotNetLicenseKey;
                iXML.ZUGFeRDVersion Level = iXML.ZUGFeRDVersion.xInvoice;
                XML testee = new XML(Lic, ref Level);
                return testee.is_Licensed(Lic);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool BaseOk()
        {
            Uri u;
            // Rejects anything that is not an absolute https URL, so credentials and tokens are
            // never sent over plain http; ServerURL itself accepts any text, so this check runs
            // before every network call.
            if (Uri.TryCreate(_ServerURL, UriKind.Absolute, out u) == false || u.Scheme != Uri.UriSchemeHttps)
            {
                _LastError = "WalletSignRequest: ServerURL must start with https://";
                return false;
            }
            return true;
        }

        private bool HasToken()
        {
            if (_AccessToken == "")
            {
                _LastError = "WalletSignRequest: not signed in - call RequestApproval and WaitForApproval first (or set AccessToken)";
                return false;
            }
            // The token counts as expired only when an expiry is known; a MinValue expiry means
            // the token is always accepted here and only the server can reject it.
            if (_TokenExpires != DateTime.MinValue && DateTime.UtcNow > _TokenExpires)
            {
                _LastError = "WalletSignRequest: access token expired - call RequestApproval and WaitForApproval again";
                return false;
            }
            return true;
        }

        private static void EnsureTls12()
        {
            try
            {
                // A value of 0 is SystemDefault, where the operating system chooses the protocol,
                // so it is left alone; otherwise Tls12 is added to the enabled set. The setting is
                // process-wide and affects other HTTP code in the same process.
                if ((int)ServicePointManager.SecurityProtocol != 0
                    && (ServicePointManager.SecurityProtocol & SecurityProtocolType.Tls12) != SecurityProtocolType.Tls12)
                {
                    ServicePointManager.SecurityProtocol = ServicePointManager.SecurityProtocol | SecurityProtocolType.Tls12;
                }
            }
            catch (Exception)
            {
            }
        }

        private static string Enc(string v)
        {
            // Escapes a value for a URL or form body; null is sent as an empty value.
            return Uri.EscapeDataString(v ?? "");
        }

        // one request with a 4xx/5xx answer is not a network error: the body is returned in Body and the
        // HTTP code through the return value (0 = no connection)
        private int Send(string Method, string PathAndQuery, string ContentType, byte[] Data, string Auth, ref byte[] Body, ref string BodyType, ref string ErrorText)
        {
            // Outputs are reset first, so on every exit path the caller gets a non-null Body and
            // never sees data from an earlier call.
            Body = new byte[0];
            BodyType = "";
            ErrorText = "";
            HttpWebResponse Resp = null;
            try
            {
                EnsureTls12();
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(_ServerURL + PathAndQuery);
                req.Method = Method;
                // Redirects are not followed, so a 3xx answer comes back as its own code and
                // callers treat it as a failure instead of resending credentials to another host.
                req.AllowAutoRedirect = false;
                req.Timeout = _TimeoutSeconds * 1000;
                req.ReadWriteTimeout = _TimeoutSeconds * 1000;
                req.UserAgent = "Selravio-ZUGFeRD-SDK/WalletSignRequest";
                req.Accept = "application/json, application/pdf";
                if (Auth == "basic")
                {
                    req.Headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(_AgentID + ":" + _AgentSecret));
                }
                else if (Auth == "bearer")
                {
                    req.Headers["Authorization"] = "Bearer " + _AccessToken;
                }
                if (Data != null)
                {
                    req.ContentType = ContentType;
                    req.ContentLength = Data.Length;
                    using (Stream s = req.GetRequestStream())
                    {
                        s.Write(Data, 0, Data.Length);
                    }
                }
                try
                {
                    Resp = (HttpWebResponse)req.GetResponse();
                }
                catch (WebException ex)
                {
                    // GetResponse throws on 4xx/5xx, but the exception still carries the response;
                    // only a missing response (DNS, timeout, TLS) is treated as no connection.
                    Resp = ex.Response as HttpWebResponse;
                    if (Resp == null)
                    {
                        ErrorText = ex.Message;
                        _LastHttp = 0;
                        return 0;
                    }
                }
                BodyType = Resp.ContentType ?? "";
                using (Stream rs = Resp.GetResponseStream())
                using (MemoryStream ms = new MemoryStream())
                {
                    // Reads the whole body in 64 KB chunks until Read returns 0, since a single
                    // Read may return fewer bytes than the body holds.
                    byte[] chunk = new byte[65536];
                    int n = rs.Read(chunk, 0, chunk.Length);
                    while (n > 0)
                    {
                        ms.Write(chunk, 0, n);
                        n = rs.Read(chunk, 0, chunk.Length);
                    }
                    Body = ms.ToArray();
                }
                _LastHttp = (int)Resp.StatusCode;
                return _LastHttp;
            }
            catch (Exception ex)
            {
                ErrorText = ex.Message;
                _LastHttp = 0;
                return 0;
            }
            finally
            {
                // Closing the response frees the connection for reuse even when reading the body
                // failed.
                if (Resp != null)
                    Resp.Close();
            }
        }

        private static Dictionary<string, object> ParseJson(byte[] Body)
        {
            try
            {
                JavaScriptSerializer js = new JavaScriptSerializer();
                // Raises the serializer's length limit to 16 MB so larger status replies still
                // parse.
                js.MaxJsonLength = 16 * 1024 * 1024;
                // Returns null for invalid JSON, an empty body or JSON whose top level is not an
                // object (an array, for example), so callers must allow a null reply.
                return js.DeserializeObject(Encoding.UTF8.GetString(Body)) as Dictionary<string, object>;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static string JStr(Dictionary<string, object> d, string Name)
        {
            if (d == null || d.ContainsKey(Name) == false || d[Name] == null)
                return "";
            // Values are converted with the invariant culture: a number 300 becomes "300" and a
            // boolean true becomes "True", which is why ReadSummary compares lower-cased text with
            // "true".
            return Convert.ToString(d[Name], System.Globalization.CultureInfo.InvariantCulture);
        }

        // error description from a JSON answer, e.g. "HTTP 403 invalid_grant (agent inactive)"
        private static string HttpError(int Code, byte[] Body, string NetError)
        {
            // With no HTTP answer, the network error text is the whole description.
            if (Code == 0)
                return NetError;
            Dictionary<string, object> d = ParseJson(Body);
            string err = JStr(d, "error");
            string desc = JStr(d, "error_description");
            // A long server description is cut to 200 characters so LastError stays readable. A
            // 500 answer whose body is not JSON gives just "HTTP 500".
            if (desc.Length > 200)
                desc = desc.Substring(0, 200);
            return "HTTP " + Code.ToString() + (err != "" ? " " + err : "") + (desc != "" ? " (" + desc + ")" : "");
        }

        private static bool IsPdf(byte[] b)
        {
            // Needs more than 5 bytes and the "%PDF-" header; a file of exactly those 5 bytes is
            // rejected, and so is an HTML or JSON error page served with code 200.
            return b != null && b.Length > 5 && Encoding.ASCII.GetString(b, 0, 5) == "%PDF-";
        }

        // ---------------- sign in with an agent account (CIBA) ----------------

        public bool RequestApproval()
        {
            // An earlier pending approval is discarded, so WaitForApproval always polls the newest
            // request.
            _LastError = "";
            _AuthReqID = "";
            _BindingMessage = "";
            try
            {
                if (IsLicensed() == false)
                {
                    _LastError = "License Problem";
                    return false;
                }
                if (BaseOk() == false)
                    return false;
                if (_AgentID == "" || _AgentSecret == "" || _UserName == "")
                {
                    _LastError = "WalletSignRequest: AgentID, AgentSecret and UserName are required (agent from " + ApprovalURL + ")";
                    return false;
                }
                // A four-digit code from 1000 to 9999, sent with the request and shown in the
                // timeout error so the user can match it to the approval they are asked to
                // confirm.
                _BindingMessage = new Random().Next(1000, 10000).ToString();
                string FormBody = "scope=" + Enc("openid sign_requests") + "&login_hint=" + Enc(_UserName) + "&binding_message=" + Enc(_BindingMessage);
                byte[] Body = null;
                string BodyType = "", ErrorText = "";
                // The agent authenticates with Basic credentials, while login_hint names the user
                // whose approval is requested.
                int Code = Send("POST", "/oidc.ashx?action=bc-authorize", "application/x-www-form-urlencoded", Encoding.UTF8.GetBytes(FormBody), "basic", ref Body, ref BodyType, ref ErrorText);
                Dictionary<string, object> Reply = ParseJson(Body);
                // A 200 answer without auth_req_id is treated as a failure too, since
                // WaitForApproval has nothing to poll without it.
                if (Code != 200 || JStr(Reply, "auth_req_id") == "")
                {
                    _LastError = "WalletSignRequest: approval request failed: " + HttpError(Code, Body, ErrorText);
                    return false;
                }
                _AuthReqID = JStr(Reply, "auth_req_id");
                int iv;
                // A missing, non-numeric or non-positive interval falls back to 5 seconds, and
                // expires_in likewise to 300 seconds.
                _PollInterval = (int.TryParse(JStr(Reply, "interval"), out iv) && iv > 0) ? iv : 5;
                _AuthExpires = DateTime.UtcNow.AddSeconds((int.TryParse(JStr(Reply, "expires_in"), out iv) && iv > 0) ? iv : 300);
                return true;
            }
            catch (Exception ex)
            {
                _LastError = "WalletSignRequest: " + ex.Message;
                return false;
            }
        }

        // polls until the user approves the sign-in
        public bool WaitForApproval(int MaxSeconds)
        {
            _LastError = "";
            try
            {
                if (_AuthReqID == "")
                {
                    _LastError = "WalletSignRequest: call RequestApproval first";
                    return false;
                }
                // 0 or a negative value means 300 seconds. A limit too short for one poll is
                // raised to interval + 1: with interval 5 and MaxSeconds 3 it becomes 6.
                if (MaxSeconds <= 0)
                    MaxSeconds = 300;
                if (MaxSeconds < _PollInterval + 1)
                    MaxSeconds = _PollInterval + 1;   // at least one poll
                DateTime Until = DateTime.UtcNow.AddSeconds(MaxSeconds);
                // The wait never outlasts the approval's own expiry, since later polls could only
                // fail.
                if (Until > _AuthExpires)
                    Until = _AuthExpires;
                string FormBody = "grant_type=" + Enc("urn:openid:params:grant-type:ciba") + "&auth_req_id=" + Enc(_AuthReqID);
                // The loop runs only while a full sleep still ends before Until, and each pass
                // sleeps before polling. With MaxSeconds 20 and interval 5, roughly four polls
                // happen, fewer if requests are slow.
                while (DateTime.UtcNow.AddSeconds(_PollInterval) <= Until)
                {
                    Thread.Sleep(_PollInterval * 1000);
                    byte[] Body = null;
                    string BodyType = "", ErrorText = "";
                    int Code = Send("POST", "/oauth2/v1/token", "application/x-www-form-urlencoded", Encoding.UTF8.GetBytes(FormBody), "basic", ref Body, ref BodyType, ref ErrorText);
                    Dictionary<string, object> Reply = ParseJson(Body);
                    if (Code == 200 && JStr(Reply, "access_token") != "")
                    {
                        _AccessToken = JStr(Reply, "access_token");
                        int exp;
                        // The token is treated as expiring 60 seconds early so it is not used
                        // right at the server's limit: expires_in 3600 gives 3540 seconds. A
                        // missing value or one of 60 or less gives 3000 seconds.
                        _TokenExpires = DateTime.UtcNow.AddSeconds((int.TryParse(JStr(Reply, "expires_in"), out exp) && exp > 60) ? exp - 60 : 3000);
                        // Clearing the id prevents another WaitForApproval from polling a request
                        // that is already used up.
                        _AuthReqID = "";
                        return true;
                    }
                    string err = JStr(Reply, "error");
                    if (err == "slow_down")
                    {
                        // The server asked for slower polling; the longer interval also applies to
                        // the loop condition, so fewer polls fit before Until.
                        _PollInterval += 5;
                        continue;
                    }
                    // authorization_pending means the user has not answered yet. A network
                    // failure, 429 or 5xx without an OAuth error code is retried too; any other
                    // answer, such as a denial, ends the wait at once.
                    if (err == "authorization_pending" || (err == "" && IsTransient(Code)))
                        continue;
                    _LastError = "WalletSignRequest: sign-in not approved: " + HttpError(Code, Body, ErrorText);
                    // After a definite refusal the id is dropped, so the caller must start again
                    // with RequestApproval.
                    _AuthReqID = "";
                    return false;
                }
                _LastError = "WalletSignRequest: not approved in time - approve on " + ApprovalURL + " (code " + _BindingMessage + ")";
                return false;
            }
            catch (Exception ex)
            {
                _LastError = "WalletSignRequest: " + ex.Message;
                return false;
            }
        }

        // ---------------- building a request ----------------

        // at most 5 invited signers per request
        public bool AddInvite(string Email)
        {
            _LastError = "";
            Email = (Email ?? "").Trim();
            // A minimal shape check: an '@' that is not the first character and no spaces. "a@b"
            // passes, "@b" and "a b@c" fail.
            if (Email == "" || Email.IndexOf('@') < 1 || Email.IndexOf(' ') >= 0)
            {
                _LastError = "WalletSignRequest: invalid e-mail address";
                return false;
            }
            // The limit of 5 counts addresses stored in this object; the error text also names a
            // lower limit for guest accounts that is not checked here.
            if (_Invites.Count >= 5)
            {
                _LastError = "WalletSignRequest: at most 5 invited signers (guest accounts: 2)";
                return false;
            }
            _Invites.Add(Email);
            return true;
        }

        /// <summary>
        /// Resets only the request being built and the last request's results; the sign-in token,
        /// credentials and settings such as Level and SignMyself stay.
        /// </summary>
        public void ClearRequest()
        {
            _Invites.Clear();
            _Fields.Clear();
            _DocN = 0;
            _RequestID = "";
            _Status = "";
            _WalletLink = "";
            _SignersInfo = "";
            _LastError = "";
        }

        // AddSignatureField(Signer, Page, X1, Y1, X2, Y2): signer k (1-6), page is 1-based (first page = 1),
        // X/Y are points; the box must be at least 60 x 20 points
        public bool AddSignatureField(int Signer, int Page, double X1, double Y1, double X2, double Y2)
        {
            _LastError = "";
            // Signer numbers 1 to 6 leave room for the caller as signer plus the 5 invites, and
            // page numbers start at 1.
            if (Signer < 1 || Signer > 6 || Page < 1)
            {
                _LastError = "WalletSignRequest: Signer must be 1-6 and Page 1-based (first page = 1)";
                return false;
            }
            // Width and height use the absolute difference, so corners may be given in any order;
            // a 59 × 30 box is refused.
            if (Math.Abs(X2 - X1) < 60 || Math.Abs(Y2 - Y1) < 20)
            {
                _LastError = "WalletSignRequest: signature box must be at least 60 x 20 points";
                return false;
            }
            System.Globalization.CultureInfo Inv = System.Globalization.CultureInfo.InvariantCulture;
            // Corners are normalized to lower-left then upper-right and written with at most two
            // decimals in invariant culture. (100.456, 50, 40, 80) becomes
            // "rect":[40,50,100.46,80]. Every field refers to document 0.
            _Fields.Add("{\"doc\":0,\"signer\":" + Signer.ToString(Inv) + ",\"page\":" + Page.ToString(Inv) + ",\"rect\":["
                + Math.Min(X1, X2).ToString("0.##", Inv) + "," + Math.Min(Y1, Y2).ToString("0.##", Inv) + ","
                + Math.Max(X1, X2).ToString("0.##", Inv) + "," + Math.Max(Y1, Y2).ToString("0.##", Inv) + "]}");
            return true;
        }

        public bool CreateRequest(string PDFPath, string Label)
        {
            _LastError = "";
            // Results of any previous request are cleared first, so a failed create leaves
            // RequestID empty instead of pointing at the old request.
            _RequestID = "";
            _Status = "";
            _WalletLink = "";
            try
            {
                if (IsLicensed() == false)
                {
                    _LastError = "License Problem";
                    return false;
                }
                if (BaseOk() == false || HasToken() == false)
                    return false;
                if (PDFPath == null || File.Exists(PDFPath) == false)
                {
                    _LastError = "WalletSignRequest: PDF not found: " + PDFPath;
                    return false;
                }
                // Size is checked before ReadAllBytes so an oversized file is never loaded into
                // memory.
                if (new FileInfo(PDFPath).Length > MaxPdfBytes)
                {
                    _LastError = "WalletSignRequest: PDF larger than 40 MB (limit of the service)";
                    return false;
                }
                byte[] Doc = File.ReadAllBytes(PDFPath);
                if (IsPdf(Doc) == false)
                {
                    _LastError = "WalletSignRequest: file is not a PDF";
                    return false;
                }
                // Checked before any network traffic: a request with no self-signing and no
                // invites would have no signer.
                if (_SignMyself == false && _Invites.Count == 0)
                {
                    _LastError = "WalletSignRequest: nobody would sign - set SignMyself = True or add an invited signer";
                    return false;
                }
                // An empty or blank label falls back to the file name, for example "invoice.pdf".
                if (Label == null || Label.Trim() == "")
                    Label = Path.GetFileName(PDFPath);
                // A random GUID in the boundary makes it practically impossible for the PDF bytes
                // to contain the boundary text and split the body.
                string Boundary = "----AlviNia" + Guid.NewGuid().ToString("N");
                using (MemoryStream ms = new MemoryStream())
                {
                    // UTF-8 without a byte order mark, so no BOM bytes get written in front of the
                    // first boundary line.
                    Encoding U8 = new UTF8Encoding(false);
                    List<string[]> Fields = new List<string[]>();
                    Fields.Add(new string[] { "label", Label.Trim() });
                    Fields.Add(new string[] { "level", _Level });
                    if (_Note != "")
                        Fields.Add(new string[] { "note", _Note });
                    Fields.Add(new string[] { "self", _SignMyself ? "1" : "0" });
                    foreach (string Email in _Invites)
                        Fields.Add(new string[] { "invite", Email });
                    if (_Fields.Count > 0)
                        Fields.Add(new string[] { "fields", "[" + String.Join(",", _Fields.ToArray()) + "]" });
                    if (_Appearance != "")
                        Fields.Add(new string[] { "appearance", _Appearance });

                    // Quotes are stripped because the name sits inside a quoted filename parameter
                    // of the part header.
                    string FileName = Path.GetFileName(PDFPath).Replace("\"", "");
                    string FileHead = "--" + Boundary + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"" + FileName + "\"\r\nContent-Type: application/pdf\r\n\r\n";
                    byte[] Head = U8.GetBytes(FileHead);
                    ms.Write(Head, 0, Head.Length);
                    ms.Write(Doc, 0, Doc.Length);
                    foreach (string[] Pair in Fields)
                    {
                        // Each part after the PDF starts with CRLF and a boundary line; that
                        // leading CRLF also closes the part before it, including the PDF part,
                        // whose bytes are written without a trailing line break.
                        byte[] Part = U8.GetBytes("\r\n--" + Boundary + "\r\nContent-Disposition: form-data; name=\"" + Pair[0] + "\"\r\n\r\n" + Pair[1]);
                        ms.Write(Part, 0, Part.Length);
                    }
                    // The closing boundary with the trailing "--" ends the multipart body.
                    byte[] Tail = U8.GetBytes("\r\n--" + Boundary + "--\r\n");
                    ms.Write(Tail, 0, Tail.Length);

                    byte[] Body = null;
                    string BodyType = "", ErrorText = "";
                    int Code = Send("POST", "/sign-request.ashx?api=create", "multipart/form-data; boundary=" + Boundary, ms.ToArray(), "bearer", ref Body, ref BodyType, ref ErrorText);
                    Dictionary<string, object> Reply = ParseJson(Body);
                    // Both a 200 answer and a non-empty id are needed; if the reply is not JSON,
                    // JStr returns "" and the create counts as failed.
                    if (Code != 200 || JStr(Reply, "id") == "")
                    {
                        _LastError = "WalletSignRequest: request not created: " + HttpError(Code, Body, ErrorText);
                        return false;
                    }
                    _RequestID = JStr(Reply, "id");
                    ReadSummary(Reply);
                    // When the create reply has no link and the caller signs too, one status call
                    // tries to get it. A failure there sets LastError, but CreateRequest still
                    // returns true because the request exists.
                    if (_WalletLink == "" && _SignMyself)
                        RefreshStatus();
                }
                return true;
            }
            catch (Exception ex)
            {
                _LastError = "WalletSignRequest: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Copies status, link, document index and a per-signer summary from a create or status
        /// reply; fields missing from the reply leave "" for status and link and keep the previous
        /// document index.
        /// </summary>
        private void ReadSummary(Dictionary<string, object> d)
        {
            _Status = JStr(d, "status");
            _WalletLink = JStr(d, "link");
            try
            {
                object[] Docs = null;
                if (d.ContainsKey("docs"))
                    Docs = d["docs"] as object[];
                if (Docs != null && Docs.Length > 0)
                {
                    Dictionary<string, object> DocInfo = Docs[0] as Dictionary<string, object>;
                    int n;
                    if (DocInfo != null && int.TryParse(JStr(DocInfo, "n"), out n) && n >= 0)
                        _DocN = n;
                }
            }
            catch (Exception)
            {
            }
            StringBuilder list = new StringBuilder();
            try
            {
                // When "signers" is missing the indexer throws, the catch swallows it, and
                // SignersInfo ends up empty.
                object[] Signers = d["signers"] as object[];
                if (Signers != null)
                {
                    foreach (object o in Signers)
                    {
                        Dictionary<string, object> s = o as Dictionary<string, object>;
                        if (s == null)
                            continue;
                        // The caller's own entry is shown as "me", other signers by their e-mail
                        // address.
                        string who = (JStr(s, "who") == "me") ? "me" : JStr(s, "email");
                        string extra = "";
                        object[] Signed = null;
                        if (s.ContainsKey("signed"))
                            Signed = s["signed"] as object[];
                        if (Signed != null && Signed.Length > 0)
                        {
                            Dictionary<string, object> Sig = Signed[0] as Dictionary<string, object>;
                            if (Sig != null)
                            {
                                // Only the first signature entry is examined. qualified "true" is
                                // reported as qualified; a signature that is neither qualified nor
                                // self-signed is reported as advanced; a self-signed one gets no
                                // note.
                                if (JStr(Sig, "qualified").ToLower() == "true")
                                    extra = " (certificate states a qualified signature)";
                                else if (JStr(Sig, "self_signed").ToLower() != "true")
                                    extra = " (advanced signature)";
                            }
                        }
                        // One line per signer, such as "1 me: signed (advanced signature)"; the
                        // trailing line break is trimmed after the loop.
                        list.Append(JStr(s, "k")).Append(" ").Append(who).Append(": ").Append(JStr(s, "status")).Append(extra).Append("\r\n");
                    }
                }
            }
            catch (Exception)
            {
            }
            _SignersInfo = list.ToString().TrimEnd();
        }

        public string RefreshStatus()
        {
            _LastError = "";
            // -1 marks a result that involved no HTTP answer; it stays set when the checks below
            // return early, and IsTransient does not count it as temporary, so WaitUntilSigned
            // stops at once.
            _LastHttp = -1;
            try
            {
                if (_RequestID == "")
                {
                    _LastError = "WalletSignRequest: no RequestID";
                    return "";
                }
                if (BaseOk() == false || HasToken() == false)
                    return "";
                byte[] Body = null;
                string BodyType = "", ErrorText = "";
                int Code = Send("GET", "/sign-request.ashx?api=status&id=" + Enc(_RequestID), "", null, "bearer", ref Body, ref BodyType, ref ErrorText);
                Dictionary<string, object> d = ParseJson(Body);
                // A reply that is not a JSON object counts as failed even with code 200, so the
                // state read by ReadSummary always comes from a parsed reply.
                if (Code != 200 || d == null)
                {
                    _LastError = "WalletSignRequest: status failed: " + HttpError(Code, Body, ErrorText);
                    return "";
                }
                ReadSummary(d);
                // Returns the server's status text, or "" on any failure, in which case LastError
                // holds the reason.
                return _Status;
            }
            catch (Exception ex)
            {
                _LastError = "WalletSignRequest: " + ex.Message;
                return "";
            }
        }

        public bool DownloadSigned(string OutputPDF)
        {
            _LastError = "";
            try
            {
                if (_RequestID == "")
                {
                    _LastError = "WalletSignRequest: no RequestID";
                    return false;
                }
                if (OutputPDF == null || OutputPDF.Trim() == "")
                {
                    _LastError = "WalletSignRequest: OutputPDF is empty";
                    return false;
                }
                if (BaseOk() == false || HasToken() == false)
                    return false;
                byte[] Body = null;
                string BodyType = "", ErrorText = "";
                // Fetches the signed copy of the document index learned by ReadSummary; without a
                // docs entry this is index 0.
                int Code = Send("GET", "/sign-request.ashx?api=download&id=" + Enc(_RequestID) + "&n=" + _DocN.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&kind=signed", "", null, "bearer", ref Body, ref BodyType, ref ErrorText);
                // A 200 answer must also start with the PDF header, so an error page is never
                // written to the output file.
                if (Code != 200 || IsPdf(Body) == false)
                {
                    _LastError = "WalletSignRequest: download failed: " + HttpError(Code, Body, ErrorText);
                    return false;
                }
                // write to a temp file first so a half-written PDF never replaces the output file
                string Tmp = OutputPDF + ".signing.tmp";
                try
                {
                    File.WriteAllBytes(Tmp, Body);
                    if (File.Exists(OutputPDF))
                    {
                        try
                        {
                            // Replaces the existing output in one step. If the volume or platform
                            // does not support that, the existing file is overwritten by a copy,
                            // and the temp file is removed below.
                            File.Replace(Tmp, OutputPDF, null);
                        }
                        catch (IOException)
                        {
                            File.Copy(Tmp, OutputPDF, true);
                        }
                        catch (PlatformNotSupportedException)
                        {
                            File.Copy(Tmp, OutputPDF, true);
                        }
                    }
                    else
                    {
                        // With no existing output the temp file is simply renamed, which also
                        // removes it.
                        File.Move(Tmp, OutputPDF);
                    }
                }
                finally
                {
                    // Cleanup after success or failure; errors while deleting are ignored so they
                    // cannot hide the real result.
                    try { if (File.Exists(Tmp)) File.Delete(Tmp); } catch (Exception) { }
                }
                return true;
            }
            catch (Exception ex)
            {
                _LastError = "WalletSignRequest: " + ex.Message;
                return false;
            }
        }

        // polls until every signer signed, then downloads the result to OutputPDF
        public bool WaitUntilSigned(string OutputPDF, int MaxSeconds)
        {
            // 0 or a negative value means 600 seconds.
            if (MaxSeconds <= 0)
                MaxSeconds = 600;
            DateTime Until = DateTime.UtcNow.AddSeconds(MaxSeconds);
            int Blips = 0;
            while (true)
            {
                string st = RefreshStatus();
                if (st == "")
                {
                    // Local failures such as a missing RequestID or an expired token report -1 and
                    // stop at once, as do 4xx answers; only no connection, 429 and 5xx are
                    // retried.
                    if (IsTransient(_LastHttp) == false)
                        return false;
                    // a few transient timeouts/50x are tolerated, but not forever
                    if (++Blips >= 6)
                        return false;
                }
                else
                {
                    if (st == "signed")
                        return DownloadSigned(OutputPDF);
                    // Any status other than "signed" or "open", such as "withdrawn", ends the wait
                    // with that status in LastError.
                    if (st != "open")
                    {
                        _LastError = "WalletSignRequest: request " + st;
                        return false;
                    }
                    Blips = 0;
                }
                // Stops when another 10-second sleep would pass the limit: with MaxSeconds 30,
                // status is read about every 10 seconds and the loop leaves near the end,
                // returning false even though the request may still be open.
                if (DateTime.UtcNow.AddSeconds(10) > Until)
                    break;
                Thread.Sleep(10000);
            }
            _LastError = "WalletSignRequest: not signed yet (status open) - call WaitUntilSigned or RefreshStatus again later";
            return false;
        }

        // network error, 429 or 5xx
        private static bool IsTransient(int Code)
        {
            // RefreshStatus's -1 for local failures falls outside these cases.
            return Code == 0 || Code == 429 || Code >= 500;
        }

        public bool Withdraw()
        {
            _LastError = "";
            try
            {
                if (_RequestID == "")
                {
                    _LastError = "WalletSignRequest: no RequestID";
                    return false;
                }
                if (BaseOk() == false || HasToken() == false)
                    return false;
                byte[] Body = null;
                string BodyType = "", ErrorText = "";
                // Double quotes are removed from the id so the hand-built JSON text stays well
                // formed.
                int Code = Send("POST", "/sign-request.ashx?api=withdraw", "application/json", Encoding.UTF8.GetBytes("{\"id\":\"" + _RequestID.Replace("\"", "") + "\"}"), "bearer", ref Body, ref BodyType, ref ErrorText);
                if (Code != 200)
                {
                    _LastError = "WalletSignRequest: withdraw failed: " + HttpError(Code, Body, ErrorText);
                    return false;
                }
                // The status is set locally after the server confirms; SignersInfo and WalletLink
                // keep their last values until RefreshStatus reads them again.
                _Status = "withdrawn";
                return true;
            }
            catch (Exception ex)
            {
                _LastError = "WalletSignRequest: " + ex.Message;
                return false;
            }
        }
    }
}
