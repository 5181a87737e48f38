/*
 * Holds the signing settings as static fields, stores them in an XML file under the user's roaming
 * application data, and signs PDFs with a local certificate, a remote signing service or a phone
 * wallet. Getters first call EnsureLoaded, which re-reads the file whenever its last write time
 * differs from the one seen at the last Load or Save. SignFileUI checks the licence and then picks
 * a path. The wallet path goes to a separate form, the local path signs directly, and the remote
 * path runs SignFile on a worker thread while WaitFor shows a progress dialog and disables the
 * open windows. Passwords and wallet secrets are kept twice: in plain text for the session, and as
 * user-bound DPAPI blobs that are written only when saving them was chosen. OpenWebPage tries
 * several ways to launch a browser in turn and falls back to the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using static Microsoft.VisualBasic.Interaction;
using static Microsoft.VisualBasic.Information;

namespace CyleNix
{
    // Signatur-Einstellungen (Fernsignatur / Wallet / lokales Zertifikat).
    // Das Klartext-Passwort liegt AUSSCHLIESSLICH verschluesselt (Windows Data Protection API, gebunden an
    // den Windows-Benutzer) in signing.xml. ACHTUNG: SetPassword/Save nur aufrufen, wenn der eingegebene
    // Wert (ggf. nach Trim) nicht leer ist - sonst waere ein vorhandenes gespeichertes Passwort ueber die
    // Einstellungen nicht mehr aenderbar.
    public static class SignConfig
    {
        public const string DefaultRemoteURL = "https://phone.codeb.io";

        public const string TestServerHost = "phone.codeb.io";

        public const string InfoURL = "https://www.vendor.example/pdf-remote-signieren-signpdfremote/";

        public const string WalletServer = "https://phone.codeb.io";

        public const string WalletApprovalsURL = "https://phone.codeb.io/agent-approvals.html";

        public const string WalletRequestsURL = "https://phone.codeb.io/sign-request.html";

        public const string LicenseBuyURL = "https://www.vendor.example/zugferd-pro-sdk-preise/";

        // Mail-Adresse fuer die kostenlose Testlizenz (Schluessel danach in den Einstellungen eintragen).
        public const string LicenseEvalMail = "mailto:info@vendor.example?subject=Evaluation%20key%20Selravio%20ZUGFeRD%20%2F%20PDF%20Editor";

        // Oberflaechensprache: leer = Systemsprache (Deutsch sonst Englisch), "en"/"de" = erzwingen.
        // Kein UI-Kulturbegriff noetig - die Texte waehlt T() aus.
        public static string LangOverride = "";

        /// <summary>
        /// Ordered from weakest to strongest; LevelRank uses this order, so B-B ranks 1 and B-LTA
        /// ranks 4.
        /// </summary>
        public static readonly string[] Levels = new string[] { "B-B", "B-T", "B-LT", "B-LTA" };

        /// <summary>
        /// Only "local", "remote" and "wallet" survive Load; any other value read from the file
        /// becomes "local".
        /// </summary>
        public static string Method = "local";
        public static string CertSerial = "";
        public static string TSAURL = "";
        public static string RemoteURL = "https://phone.codeb.io";
        public static string RemoteUser = "";
        /// <summary>
        /// Requested remote level; Load resets it to B-LTA when it is not an exact entry of Levels.
        /// </summary>
        public static string RemoteLevel = "B-LTA";
        /// <summary>
        /// Lowest level the remote result may fall to; Load resets it to B-B when it is unknown or
        /// ranks above RemoteLevel.
        /// </summary>
        public static string RemoteMinLevel = "B-B";
        /// <summary>
        /// Set from RemoteSigner.LevelNote after each remote seal or connection test, including
        /// failed ones, and cleared before each attempt.
        /// </summary>
        public static string LastLevelNote = "";
        public static string Reason = "";
        public static string Location = "";
        public static string Contact = "";
        public static bool SavePassword = false;
        /// <summary>
        /// Base64 of a DPAPI blob, never plain text; only GetPassword decrypts it.
        /// </summary>
        private static string StoredPassword = "";
        public static string WalletURL = WalletServer;
        public static string WalletUser = "";
        public static string WalletAgent = "";
        /// <summary>
        /// Load maps anything other than "qes" to "aes", so only these two values occur after
        /// loading.
        /// </summary>
        public static string WalletLevel = "aes";
        /// <summary>
        /// Load treats every value except "0" as true, so a missing or odd entry keeps it on.
        /// </summary>
        public static bool WalletSelf = true;
        public static string WalletInvites = "";
        public static bool WalletSaveSecret = false;
        private static string WalletStoredSecret = "";
        /// <summary>
        /// Plain-text secret for this process only; it is never written to disk and takes priority
        /// over the stored blob.
        /// </summary>
        private static string WalletSessionSecret = "";
        private static string SessionPassword = "";
        /// <summary>
        /// Loaded and LoadedStamp together decide in EnsureLoaded whether the file must be read
        /// again.
        /// </summary>
        private static bool Loaded = false;
        private static DateTime LoadedStamp = DateTime.MinValue;
        /// <summary>
        /// Extra DPAPI entropy; blobs only decrypt with exactly these bytes, so changing the string
        /// makes every stored password and secret unreadable.
        /// </summary>
        private static readonly byte[] Entropy = Encoding.UTF8.GetBytes("Selravio.ZUGFeRD.SignConfig");

        /// <summary>
        /// When set, SigningLicensed calls this with the space-stripped key instead of asking the
        /// signing library.
        /// </summary>
        public static Func<string, bool> LicenseCheck = null;

        public static string Lang()
        {
            // The override is trimmed and lower-cased, so "DE " still forces German.
            string L = Strings.LCase(Strings.Trim(LangOverride));
            if (string.IsNullOrEmpty(L))
            {
                try
                {
                    // With no override, the UI culture decides; for example, French yields "fr",
                    // which the return below maps to "en".
                    L = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
                }
                catch (Exception)
                {
                    L = "en";
                }
            }
            // Only "de" selects German; every other code, including a failed culture lookup, gives
            // English.
            return L == "de" ? "de" : "en";
        }

        public static string T(string en, string de)
        {
            return Lang() == "de" ? de : en;
        }

        public static string ConfigPath()
        {
            // Each user gets their own file under the roaming application data folder, which
            // matches the CurrentUser scope used for the DPAPI blobs.
            return Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Selravio"), "ZUGFeRD"), "signing.xml");
        }

        public static void EnsureLoaded()
        {
            // A changed or deleted file also triggers Load. If the file was deleted, the stamp
            // becomes MinValue, and Load then returns early and keeps the values in memory.
            if (!Loaded || DateTime.Compare(FileStamp(), LoadedStamp) != 0)
                Load();
        }

        /// <summary>
        /// Returns the UTC last write time, or MinValue when the file is missing or cannot be
        /// queried.
        /// </summary>
        private static DateTime FileStamp()
        {
            try
            {
                string FilePath = ConfigPath();
                if (File.Exists(FilePath))
                    return File.GetLastWriteTimeUtc(FilePath);
            }
            catch (Exception)
            {
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Fields without an entry in the file keep their current in-memory values, so a partial
        /// file does not reset them to defaults.
        /// </summary>
        public static void Load()
        {
            // The flag and stamp are set before reading, so an unreadable file is not parsed again
            // on every call until its stamp changes.
            Loaded = true;
            LoadedStamp = FileStamp();
            try
            {
                string FilePath = ConfigPath();
                if (!File.Exists(FilePath)) return;
                // Both encrypted values are cleared only when a file exists; an entry removed from
                // the file then also disappears from memory.
                StoredPassword = "";
                WalletStoredSecret = "";
                XmlDocument Doc = new XmlDocument();
                // A null resolver stops the parser from fetching external DTDs or entities
                // referenced by the file.
                Doc.XmlResolver = null;
                Doc.Load(FilePath);
                foreach (XmlNode Node in Doc.SelectNodes("/signing/setting"))
                {
                    // Entries without a name attribute are skipped, and unknown names fall through
                    // the switch unchanged.
                    if (Node.Attributes == null || Node.Attributes["name"] == null) continue;
                    string Value = Node.InnerText;
                    switch (Node.Attributes["name"].Value)
                    {
                        case "method": Method = Value; break;
                        case "certserial": CertSerial = Value; break;
                        case "tsaurl": TSAURL = Value; break;
                        case "remoteurl": RemoteURL = Value; break;
                        case "remoteuser": RemoteUser = Value; break;
                        case "remotelevel": RemoteLevel = Value; break;
                        case "remoteminlevel": RemoteMinLevel = Value; break;
                        case "reason": Reason = Value; break;
                        case "location": Location = Value; break;
                        case "contact": Contact = Value; break;
                        case "savepassword": SavePassword = Value == "1"; break;
                        case "password": StoredPassword = Value; break;
                        case "walleturl": WalletURL = Value; break;
                        case "walletuser": WalletUser = Value; break;
                        case "walletagent": WalletAgent = Value; break;
                        case "walletlevel": WalletLevel = Value == "qes" ? "qes" : "aes"; break;
                        case "walletself": WalletSelf = Value != "0"; break;
                        case "walletinvites": WalletInvites = Value; break;
                        case "walletsavesecret": WalletSaveSecret = Value == "1"; break;
                        case "walletsecret": WalletStoredSecret = Value; break;
                    }
                }
                // IndexOf needs an exact match, so "b-lt" is reset even though LevelRank would
                // accept it after normalising.
                if (Array.IndexOf(Levels, RemoteLevel) < 0)
                    RemoteLevel = "B-LTA";
                // Example: RemoteLevel B-T has rank 2 and RemoteMinLevel B-LT has rank 3, so the
                // minimum falls back to B-B.
                if (Array.IndexOf(Levels, RemoteMinLevel) < 0 || LevelRank(RemoteMinLevel) > LevelRank(RemoteLevel))
                    RemoteMinLevel = "B-B";
                if (Method != "remote" && Method != "wallet")
                    Method = "local";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes every field in a fixed order, with the encrypted values last in their group.
        /// Failures are returned in ErrorText instead of being thrown.
        /// </summary>
        public static bool Save(ref string ErrorText)
        {
            ErrorText = "";
            try
            {
                string FilePath = ConfigPath();
                string Dir = Path.GetDirectoryName(FilePath);
                if (!Directory.Exists(Dir))
                    Directory.CreateDirectory(Dir);
                XmlDocument Doc = new XmlDocument();
                Doc.AppendChild(Doc.CreateXmlDeclaration("1.0", "utf-8", null));
                XmlElement Root = Doc.CreateElement("signing");
                Doc.AppendChild(Root);
                AddSetting(Doc, Root, "method", Method);
                AddSetting(Doc, Root, "certserial", CertSerial);
                AddSetting(Doc, Root, "tsaurl", TSAURL);
                AddSetting(Doc, Root, "remoteurl", RemoteURL);
                AddSetting(Doc, Root, "remoteuser", RemoteUser);
                AddSetting(Doc, Root, "remotelevel", RemoteLevel);
                AddSetting(Doc, Root, "remoteminlevel", RemoteMinLevel);
                AddSetting(Doc, Root, "reason", Reason);
                AddSetting(Doc, Root, "location", Location);
                AddSetting(Doc, Root, "contact", Contact);
                AddSetting(Doc, Root, "savepassword", SavePassword ? "1" : "0");
                // The password entry is written only when saving was chosen and a blob exists;
                // otherwise the file holds only savepassword.
                if (SavePassword && !string.IsNullOrEmpty(StoredPassword))
                    AddSetting(Doc, Root, "password", StoredPassword);
                AddSetting(Doc, Root, "walleturl", WalletURL);
                AddSetting(Doc, Root, "walletuser", WalletUser);
                AddSetting(Doc, Root, "walletagent", WalletAgent);
                AddSetting(Doc, Root, "walletlevel", WalletLevel);
                AddSetting(Doc, Root, "walletself", WalletSelf ? "1" : "0");
                AddSetting(Doc, Root, "walletinvites", WalletInvites);
                AddSetting(Doc, Root, "walletsavesecret", WalletSaveSecret ? "1" : "0");
                // The same rule applies to the wallet secret: no blob is written unless
                // WalletSaveSecret is set and one exists.
                if (WalletSaveSecret && !string.IsNullOrEmpty(WalletStoredSecret))
                    AddSetting(Doc, Root, "walletsecret", WalletStoredSecret);
                Doc.Save(FilePath);
                // The new write time is recorded so that EnsureLoaded treats this file as current
                // and does not re-read what was just written.
                LoadedStamp = FileStamp();
                return true;
            }
            catch (Exception ex)
            {
                ErrorText = ex.Message;
                return false;
            }
        }

        private static void AddSetting(XmlDocument doc, XmlElement root, string name, string value)
        {
            XmlElement Setting = doc.CreateElement("setting");
            Setting.SetAttribute("name", name);
            // A null field is written as an empty element, so Load reads it back as an empty
            // string.
            if (value == null) value = "";
            Setting.InnerText = value;
            root.AppendChild(Setting);
        }

        public static string GetPassword()
        {
            EnsureLoaded();
            // A password entered in this session wins over the stored blob.
            if (!string.IsNullOrEmpty(SessionPassword))
                return SessionPassword;
            if (!string.IsNullOrEmpty(StoredPassword))
            {
                try
                {
                    // Decrypting fails for another Windows user, a changed entropy or broken
                    // Base64; each of these ends in "" instead of an exception.
                    byte[] Plain = ProtectedData.Unprotect(Convert.FromBase64String(StoredPassword), Entropy, DataProtectionScope.CurrentUser);
                    return Encoding.UTF8.GetString(Plain);
                }
                catch (Exception)
                {
                    return "";
                }
            }
            return "";
        }

        /// <summary>
        /// Always discards the old blob first. SetPassword("", true) therefore removes a stored
        /// password, which is why the class comment warns against calling it with an empty value.
        /// </summary>
        public static void SetPassword(string Password, bool DoSave)
        {
            if (Password == null) Password = "";
            SessionPassword = Password;
            SavePassword = DoSave;
            StoredPassword = "";
            if (DoSave && Password != "")
            {
                try
                {
                    // Without DoSave, StoredPassword stays empty, so the next Save writes no
                    // password entry.
                    StoredPassword = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(Password), Entropy, DataProtectionScope.CurrentUser));
                }
                catch (Exception)
                {
                    StoredPassword = "";
                }
            }
        }

        /// <summary>
        /// Mirrors GetPassword: the session secret comes first, then the decrypted blob, and ""
        /// when neither works.
        /// </summary>
        public static string GetWalletSecret()
        {
            EnsureLoaded();
            if (!string.IsNullOrEmpty(WalletSessionSecret))
                return WalletSessionSecret;
            if (!string.IsNullOrEmpty(WalletStoredSecret))
            {
                try
                {
                    byte[] Plain = ProtectedData.Unprotect(Convert.FromBase64String(WalletStoredSecret), Entropy, DataProtectionScope.CurrentUser);
                    return Encoding.UTF8.GetString(Plain);
                }
                catch (Exception)
                {
                    return "";
                }
            }
            return "";
        }

        /// <summary>
        /// Mirrors SetPassword: an empty secret with DoSave set clears the stored blob.
        /// </summary>
        public static void SetWalletSecret(string Secret, bool DoSave)
        {
            if (Secret == null) Secret = "";
            WalletSessionSecret = Secret;
            WalletSaveSecret = DoSave;
            WalletStoredSecret = "";
            if (DoSave && Secret != "")
            {
                try
                {
                    WalletStoredSecret = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(Secret), Entropy, DataProtectionScope.CurrentUser));
                }
                catch (Exception)
                {
                    WalletStoredSecret = "";
                }
            }
        }

        public static string WalletAccountURL()
        {
            return T("https://myeudi.app/en/free-account.html", "https://myeudi.app/de/free-account.html");
        }

        public static string WalletGuideURL()
        {
            return T("https://www.vendor.example/en/sign-zugferd-invoices-with-codeb-wallet/", "https://www.vendor.example/zugferd-rechnung-mit-codeb-wallet-signieren/");
        }

        public static bool IsTestServer(string URL)
        {
            return false;
        }

        public static string TestServerWarning()
        {
            return T("https://phone.codeb.io is only the CodeB test server - use it for tests, not in production. Enter the URL of your production CodeB server.",
                     "https://phone.codeb.io ist nur der Testserver von CodeB - für Tests geeignet, nicht für den produktiven Einsatz. Tragen Sie die URL Ihres produktiven CodeB-Servers ein.");
        }

        public static string NormLevel(string Level)
        {
            if (Level == null) return "";
            // Example: " PAdES-B-LT " becomes "PADES-B-LT" after trim and upper-casing, then
            // "B-LT"; "AdES-B-T" becomes "B-T".
            string L = Strings.Trim(Level).ToUpperInvariant();
            if (L.StartsWith("PADES-")) L = L.Substring(6);
            if (L.StartsWith("ADES-")) L = L.Substring(5);
            return L;
        }

        public static int LevelRank(string Level)
        {
            // IndexOf returns -1 for unknown levels, so they rank 0 and known ones rank 1 to 4.
            return Array.IndexOf(Levels, NormLevel(Level)) + 1;
        }

        public static bool IsRemote()
        {
            EnsureLoaded();
            return Method == "remote";
        }

        public static bool IsWallet()
        {
            EnsureLoaded();
            return Method == "wallet";
        }

        public static string Describe()
        {
            EnsureLoaded();
            if (IsWallet())
            {
                string User = WalletUser;
                if (string.IsNullOrEmpty(User))
                    User = T("no user set", "kein Benutzer eingetragen");
                // Every wallet level except "qes" is described as advanced or qualified.
                string Kind = WalletLevel != "qes"
                    ? T("advanced or qualified", "fortgeschritten oder qualifiziert")
                    : T("qualified, signature card", "qualifiziert, Signaturkarte");
                return T("CodeB Wallet – signed on the phone (", "CodeB Wallet – Signatur am Telefon (") + Kind + ", " + User + ")";
            }
            if (IsRemote())
            {
                string User = RemoteUser;
                if (string.IsNullOrEmpty(User))
                    User = T("no user set", "kein Benutzer eingetragen");
                string Text = T("CodeB remote signing service, PAdES ", "CodeB-Fernsignatur, PAdES ") + RemoteLevel + " (" + User + ")";
                if (IsTestServer(RemoteURL))
                    Text = Text + T(" - TEST SERVER, not for production", " - TESTSERVER, nicht für den Produktivbetrieb");
                return Text;
            }
            // Without a serial, the certificate is picked while signing rather than taken from the
            // settings.
            if (Strings.Trim(CertSerial) != "")
                return T("Local certificate, serial number ", "Lokales Zertifikat, Seriennummer ") + CertSerial;
            return T("Local certificate (chosen when signing)", "Lokales Zertifikat (Auswahl beim Signieren)");
        }

        /// <summary>
        /// Only the wallet and remote methods need checks, so local signing is always ready. Each
        /// failed check overwrites Missing, so when several items are absent the text names the
        /// last one checked.
        /// </summary>
        public static bool Ready(ref string Missing)
        {
            EnsureLoaded();
            Missing = "";
            if (IsWallet())
            {
                if (Strings.Trim(WalletUser) == "")
                    Missing = T("CodeB user name", "CodeB-Benutzername");
                if (Strings.Trim(WalletAgent) == "")
                    Missing = T("agent ID", "Agent-ID");
                if (GetWalletSecret() == "")
                    Missing = T("agent secret", "Agent-Geheimnis");
            }
            if (IsRemote())
            {
                if (Strings.Trim(RemoteURL) == "")
                    Missing = T("server URL", "Server-URL");
                if (Strings.Trim(RemoteUser) == "")
                    Missing = T("user name", "Benutzername");
                if (GetPassword() == "")
                    Missing = T("password", "Passwort");
            }
            return Missing == "";
        }

        /// <summary>
        /// Runs synchronously on the calling thread; SignFileUI calls it through SignJob on a
        /// worker for remote signing and directly for local signing.
        /// </summary>
        public static bool SignFile(string InputPDF, string OutputPDF, string LicenseKey, string DefaultReason, bool UseStaticPDFSign, ref string ErrorText, ref string EffectiveLevel)
        {
            EnsureLoaded();
            ErrorText = "";
            EffectiveLevel = "";
            if (LicenseKey == null) LicenseKey = "";
            string SignReason = Reason;
            // The configured reason wins; DefaultReason is used only when it is blank after
            // trimming.
            if (Strings.Trim(SignReason) == "")
                SignReason = DefaultReason;
            try
            {
                // Wallet signing cannot run here because it needs a window, so this method refuses
                // it and SignFileUI handles it instead.
                if (IsWallet())
                {
                    ErrorText = T("CodeB Wallet signing needs the program window (SignFileUI).", "Die Signatur mit CodeB Wallet braucht das Programmfenster (SignFileUI).");
                    return false;
                }

                if (IsRemote())
                {
                    string Missing = "";
                    if (!Ready(ref Missing))
                    {
                        ErrorText = T("Remote signing is not configured completely - missing: ", "Fernsignatur ist nicht vollständig eingerichtet - es fehlt: ") + Missing;
                        return false;
                    }
                    LastLevelNote = "";
                    AlviNia.RemoteSigner Signer = new AlviNia.RemoteSigner();
                    Signer.LicenseKey = LicenseKey;
                    Signer.ServerURL = RemoteURL;
                    Signer.UserName = RemoteUser;
                    Signer.Password = GetPassword();
                    Signer.Level = RemoteLevel;
                    Signer.MinLevel = RemoteMinLevel;
                    Signer.Reason = SignReason;
                    Signer.Location = Location;
                    Signer.ContactInfo = Contact;
                    // Remote seals may take up to 120 seconds before the signer gives up.
                    Signer.TimeoutSeconds = 120;
                    bool Sealed = Signer.SealFile(InputPDF, OutputPDF);
                    // The effective level and note are copied even on failure, so callers can see
                    // a level lower than requested.
                    EffectiveLevel = Signer.EffectiveLevel;
                    LastLevelNote = Signer.LevelNote;
                    if (!Sealed)
                        ErrorText = Signer.LastError;
                    return Sealed;
                }

                string SignError = "";
                // Whether a serial is configured is passed on separately from the trimmed serial
                // itself.
                bool HasSerial = Strings.Trim(CertSerial) != "";
                string Unused = "";
                X509Certificate2 UsedCert = null;
                bool Signed;
                // Two library entry points take the same settings: a static one, and one on an XML
                // instance created for the licence key.
                if (UseStaticPDFSign)
                {
                    Signed = AlviNia.PDF.Sign_PDF(InputPDF, LicenseKey, Strings.Trim(CertSerial), 2, SignReason, Contact, Location, OutputPDF, "",
                        0d, 0d, 0d, 0d, 1, "", true, Strings.Trim(TSAURL), 30000, false, false, HasSerial,
                        ref SignError, false, false, "", ref Unused, ref UsedCert);
                }
                else
                {
                    AlviNia.iXML.ZUGFeRDVersion Version = AlviNia.iXML.ZUGFeRDVersion.xInvoice;
                    AlviNia.XML Xml = new AlviNia.XML(LicenseKey, ref Version);
                    Signed = Xml.SignPDF(InputPDF, LicenseKey, Strings.Trim(CertSerial), 2, SignReason, Contact, Location, OutputPDF, "",
                        0d, 0d, 0d, 0d, 1, "", true, Strings.Trim(TSAURL), 30000, false, false, HasSerial,
                        ref SignError, false, false, "", ref Unused, "", false, true, ref UsedCert);
                    // The instance method may fail without filling SignError, so its LastError is
                    // used as a fallback message.
                    if (!Signed && string.IsNullOrEmpty(SignError))
                        SignError = Xml.LastError;
                }
                if (!Signed)
                    ErrorText = SignError;
                return Signed;
            }
            catch (Exception ex)
            {
                ErrorText = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Blocks the caller while job.Run executes on a background thread, but keeps the UI
        /// painting through DoEvents. Input is held off by disabling every window that was enabled
        /// when the call began.
        /// </summary>
        private static void WaitFor(SignJob job, string Message)
        {
            List<Form> EnabledForms = new List<Form>();
            Form Owner = null;
            try
            {
                // Forms are collected before the progress form exists, so the progress form is
                // never disabled or re-enabled by the loops below.
                Owner = Form.ActiveForm;
                foreach (Form OpenForm in Application.OpenForms)
                {
                    if (OpenForm.Enabled)
                        EnabledForms.Add(OpenForm);
                }
            }
            catch (Exception)
            {
            }

            ProgressForm Progress = null;
            try
            {
                Progress = new ProgressForm(Message);
                // If the progress form cannot be created or shown, the job still runs without one.
                Progress.ShowOver(Owner);
            }
            catch (Exception)
            {
                Progress = null;
            }

            foreach (Form DisableForm in EnabledForms)
            {
                try
                {
                    DisableForm.Enabled = false;
                }
                catch (Exception)
                {
                }
            }

            Application.UseWaitCursor = true;
            DateTime Start = DateTime.Now;
            try
            {
                // A background thread does not keep the process alive if the application exits
                // while the job is running.
                Thread Worker = new Thread(new ThreadStart(job.Run));
                Worker.IsBackground = true;
                Worker.Start();
                while (Worker.IsAlive)
                {
                    // Each pass pumps messages and then waits up to 50 ms, so the elapsed label
                    // updates about twenty times a second.
                    Application.DoEvents();
                    Worker.Join(50);
                    if (Progress != null)
                        Progress.SetElapsed(checked((int)Math.Round((DateTime.Now - Start).TotalSeconds)));
                }
            }
            finally
            {
                Application.UseWaitCursor = false;
                if (Progress != null)
                {
                    try
                    {
                        // AllowClose is set first, so OnFormClosing does not cancel this close.
                        Progress.AllowClose = true;
                        Progress.Close();
                        Progress.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                }
                foreach (Form EnableForm in EnabledForms)
                {
                    try
                    {
                        // Only forms that still exist are re-enabled, since one may have been
                        // closed while messages were pumped.
                        if (!EnableForm.IsDisposed)
                            EnableForm.Enabled = true;
                    }
                    catch (Exception)
                    {
                    }
                }
                try
                {
                    if (Owner != null && !Owner.IsDisposed)
                        Owner.Activate();
                }
                catch (Exception)
                {
                }
            }
        }

        public static bool SigningLicensed(string LicenseKey)
        {
            try
            {
                if (LicenseKey == null) LicenseKey = "";
                // Spaces are stripped and the key trimmed, so "AB CD " is checked as "ABCD".
                LicenseKey = LicenseKey.Replace(" ", "").Trim();
                if (LicenseCheck != null)
                    return LicenseCheck(LicenseKey);
                AlviNia.iXML.ZUGFeRDVersion Version = AlviNia.iXML.ZUGFeRDVersion.xInvoice;
                // Any exception from the licence check counts as unlicensed.
                return new AlviNia.XML(LicenseKey, ref Version).is_Licensed(LicenseKey);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false after any prompt, even if the user chose to buy or request a key, so the
        /// current signing attempt always stops.
        /// </summary>
        public static bool CheckSigningLicense(string LicenseKey)
        {
            if (SigningLicensed(LicenseKey))
                return true;
            MsgBoxResult Answer = MsgBox(
                T("Digital signatures need a valid licence.\r\n\r\nYes = buy a licence (vendor.example)\r\nNo = request a free evaluation key (e-mail to info@vendor.example)\r\nCancel = close\r\n\r\nEnter the key afterwards in the program's licence settings.",
                  "Digitale Signaturen benötigen eine gültige Lizenz.\r\n\r\nJa = Lizenz kaufen (vendor.example)\r\nNein = kostenlose Testlizenz anfordern (E-Mail an info@vendor.example)\r\nAbbrechen = schließen\r\n\r\nDen Schlüssel tragen Sie danach in den Lizenzeinstellungen des Programms ein."),
                MsgBoxStyle.YesNoCancel | MsgBoxStyle.Exclamation,
                T("Licence required", "Lizenz erforderlich"));
            // Yes opens the purchase page and No opens a mail draft through OpenWebPage; Cancel
            // does nothing.
            if (Answer == MsgBoxResult.Yes)
                OpenWebPage(LicenseBuyURL);
            else if (Answer == MsgBoxResult.No)
                OpenWebPage(LicenseEvalMail);
            return false;
        }

        public static bool SignFileUI(string InputPDF, string OutputPDF, string LicenseKey, string DefaultReason, bool UseStaticPDFSign, ref string ErrorText, ref string EffectiveLevel)
        {
            // The licence is checked before any method-specific work, so an unlicensed user sees
            // the prompt for every method.
            if (!CheckSigningLicense(LicenseKey))
            {
                EffectiveLevel = "";
                ErrorText = T("No valid licence installed.", "Keine gültige Lizenz installiert.");
                return false;
            }
            if (IsWallet())
            {
                EffectiveLevel = "";
                string Missing = "";
                if (!Ready(ref Missing))
                {
                    ErrorText = T("CodeB Wallet signing is not configured completely - missing: ", "Die Signatur mit CodeB Wallet ist nicht vollständig eingerichtet - es fehlt: ") + Missing;
                    return false;
                }
                // The wallet form is owned by the active window and receives neither DefaultReason
                // nor the static-sign flag.
                return WalletSignForm.RunSign(Form.ActiveForm, InputPDF, OutputPDF, LicenseKey, ref ErrorText);
            }
            if (!IsRemote())
                return SignFile(InputPDF, OutputPDF, LicenseKey, DefaultReason, UseStaticPDFSign, ref ErrorText, ref EffectiveLevel);

            SignJob Job = new SignJob();
            Job.InputPDF = InputPDF;
            Job.OutputPDF = OutputPDF;
            Job.LicenseKey = LicenseKey;
            Job.DefaultReason = DefaultReason;
            Job.UseStatic = UseStaticPDFSign;
            // The job's result fields are read only after WaitFor returns, when the worker thread
            // has finished.
            WaitFor(Job, T("The PDF is being signed by the CodeB remote signing service.\r\nThis can take up to a minute.", "Das PDF wird über die CodeB-Fernsignatur signiert.\r\nDas kann bis zu einer Minute dauern."));
            ErrorText = Job.ErrorText;
            EffectiveLevel = Job.EffectiveLevel;
            return Job.Result;
        }

        /// <summary>
        /// Uses the values passed in rather than the saved settings, so a connection can be tried
        /// before the settings are saved. No file is written.
        /// </summary>
        public static bool TestRemote(string URL, string User, string Password, string Level, string LicenseKey, ref string ErrorText, ref string EffectiveLevel)
        {
            SignJob Job = new SignJob();
            Job.TestOnly = true;
            Job.TestURL = URL;
            Job.TestUser = User;
            Job.TestPassword = Password;
            Job.TestLevel = Level;
            Job.LicenseKey = LicenseKey;
            WaitFor(Job, T("Testing the connection to the CodeB remote signing service …", "Verbindung zur CodeB-Fernsignatur wird getestet …"));
            ErrorText = Job.ErrorText;
            EffectiveLevel = Job.EffectiveLevel;
            return Job.Result;
        }

        /// <summary>
        /// Builds a one-page PDF in memory for the connection test. The text is pure ASCII, so
        /// character counts equal byte counts, and both the offsets and the stream Length are
        /// correct byte values.
        /// </summary>
        public static byte[] MakeTestPDF()
        {
            string Content = "BT /F1 16 Tf 72 760 Td (Selravio ZUGFeRD - signature connection test) Tj ET";
            string[] Objects = new string[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + Content.Length.ToString() + " >>\nstream\n" + Content + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            StringBuilder Pdf = new StringBuilder();
            Pdf.Append("%PDF-1.4\n");
            int[] Offsets = new int[Objects.Length];
            for (int i = 0; i < Objects.Length; i++)
            {
                // Records where object i+1 starts; for example, the first object begins at offset
                // 9, right after "%PDF-1.4\n".
                Offsets[i] = Pdf.Length;
                Pdf.Append((i + 1).ToString() + " 0 obj\n" + Objects[i] + "\nendobj\n");
            }
            int XrefPos = Pdf.Length;
            // The section counts one more entry than there are objects (6 here), because entry 0
            // is the free-list head.
            Pdf.Append("xref\n0 " + (Objects.Length + 1).ToString() + "\n");
            Pdf.Append("0000000000 65535 f\r\n");
            for (int i = 0; i < Objects.Length; i++)
                Pdf.Append(Offsets[i].ToString("0000000000") + " 00000 n\r\n");
            Pdf.Append("trailer\n<< /Size " + (Objects.Length + 1).ToString() + " /Root 1 0 R >>\n");
            Pdf.Append("startxref\n" + XrefPos.ToString() + "\n%%EOF\n");
            return Encoding.ASCII.GetBytes(Pdf.ToString());
        }

        /// <summary>
        /// Runs the job on a single-threaded apartment thread, which clipboard and shell-execute
        /// calls need, and waits at most 15 seconds. A job still running after that returns its
        /// current Ok, which is false until Run succeeds.
        /// </summary>
        private static bool OnSta(StaShell job)
        {
            Thread Worker = new Thread(new ThreadStart(job.Run));
            Worker.SetApartmentState(ApartmentState.STA);
            Worker.IsBackground = true;
            Worker.Start();
            Worker.Join(15000);
            return job.Ok;
        }

        private static bool StartDirect(string exe, string url, ref string ErrorText)
        {
            try
            {
                // The URL is quoted, and embedded quotes become %22, so it reaches the browser as
                // one argument.
                ProcessStartInfo Info = new ProcessStartInfo(exe, "\"" + url.Replace("\"", "%22") + "\"");
                // With shell execute off, the exe is started directly instead of going through
                // file associations.
                Info.UseShellExecute = false;
                Process.Start(Info);
                return true;
            }
            catch (Exception ex)
            {
                ErrorText = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Tries in order: shell-execute the URL, the registered default browser, the Edge
        /// executable, and explorer.exe with the URL. If all of these fail, it copies the URL to
        /// the clipboard and shows the collected error log.
        /// </summary>
        public static void OpenWebPage(string url)
        {
            if (url == null || url.Trim() == "") return;
            url = url.Trim();
            StringBuilder Log = new StringBuilder();

            StaShell ShellJob = new StaShell();
            ShellJob.FileName = url;
            if (OnSta(ShellJob)) return;
            Log.Append("1 shell: ").Append(ShellJob.ErrText).Append("\r\n");

            string Err = "";
            string Browser = DefaultBrowserExe();
            if (Browser != "")
            {
                if (StartDirect(Browser, url, ref Err)) return;
                Log.Append("2 ").Append(Path.GetFileName(Browser)).Append(": ").Append(Err).Append("\r\n");
            }
            else
            {
                Log.Append("2 default browser: not found in the registry").Append("\r\n");
            }

            bool EdgeFound = false;
            // A 32-bit process gets the x86 folder for ProgramFiles, so ProgramW6432 adds the
            // 64-bit folder. It is empty where the variable is unset and skipped below.
            string[] Roots = new string[]
            {
                Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86),
                Environment.GetEnvironmentVariable("ProgramW6432") ?? "",
                Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles)
            };
            foreach (string Root in Roots)
            {
                if (Root == "") continue;
                string Edge = Path.Combine(Root, "Microsoft\\Edge\\Application\\msedge.exe");
                if (File.Exists(Edge))
                {
                    EdgeFound = true;
                    Err = "";
                    if (StartDirect(Edge, url, ref Err)) return;
                    Log.Append("3 msedge.exe: ").Append(Err).Append("\r\n");
                    // Only the first Edge found is tried, even if starting it fails.
                    break;
                }
            }
            if (!EdgeFound)
                Log.Append("3 msedge.exe: not found").Append("\r\n");

            StaShell Explorer = new StaShell();
            Explorer.FileName = "explorer.exe";
            Explorer.Args = "\"" + url.Replace("\"", "%22") + "\"";
            if (OnSta(Explorer)) return;
            Log.Append("4 explorer.exe: ").Append(Explorer.ErrText).Append("\r\n");

            StaShell Clip = new StaShell();
            Clip.ClipText = url;
            bool Copied = OnSta(Clip);
            MsgBox(T("No web browser could be opened.", "Es konnte kein Webbrowser geöffnet werden.") + "\r\n" + url + "\r\n" +
                   (Copied ? T("The address was copied to the clipboard.", "Die Adresse wurde in die Zwischenablage kopiert.") : "") +
                   "\r\n\r\n" + T("Details: ", "Details: ") + "\r\n" + Log.ToString(),
                   MsgBoxStyle.Information, "CodeB Wallet");
        }

        /// <summary>
        /// Reads the user's https ProgId and then its open command, falling back to the generic
        /// https command. It returns the exe path only if that file exists, and "" on any failure.
        /// </summary>
        private static string DefaultBrowserExe()
        {
            try
            {
                string ProgId = "";
                using (RegistryKey Key = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\Shell\\Associations\\UrlAssociations\\https\\UserChoice", false))
                {
                    if (Key != null)
                        ProgId = Convert.ToString(Key.GetValue("ProgId") ?? "");
                }

                string CommandLine = "";
                if (ProgId != "")
                {
                    using (RegistryKey Key = Registry.ClassesRoot.OpenSubKey(ProgId + "\\shell\\open\\command", false))
                    {
                        if (Key != null)
                            CommandLine = Convert.ToString(Key.GetValue("") ?? "");
                    }
                }
                if (CommandLine == "")
                {
                    using (RegistryKey Key = Registry.ClassesRoot.OpenSubKey("https\\shell\\open\\command", false))
                    {
                        if (Key != null)
                            CommandLine = Convert.ToString(Key.GetValue("") ?? "");
                    }
                }

                CommandLine = CommandLine.Trim();
                if (CommandLine == "") return "";

                string Exe;
                // Example: "\"C:\\B\\b.exe\" --single-argument %1" yields C:\B\b.exe, the text
                // between the first pair of quotes.
                if (CommandLine.StartsWith("\""))
                {
                    int End = CommandLine.IndexOf('"', 1);
                    if (End < 0) return "";
                    Exe = CommandLine.Substring(1, End - 1);
                }
                else
                {
                    // Unquoted commands are cut after the first ".exe" in any case; "C:\B\b.EXE
                    // %1" yields "C:\B\b.EXE".
                    int Pos = CommandLine.ToLowerInvariant().IndexOf(".exe");
                    if (Pos < 0) return "";
                    Exe = CommandLine.Substring(0, Pos + 4);
                }
                // Variables such as %ProgramFiles% in the registered command are expanded before
                // the existence check.
                Exe = Environment.ExpandEnvironmentVariables(Exe);
                if (File.Exists(Exe))
                    return Exe;
            }
            catch (Exception)
            {
            }
            return "";
        }

        public static void OpenInfoPage()
        {
            OpenWebPage(InfoURL);
        }

        /// <summary>
        /// Carries inputs to the worker thread and results back. Its fields are written by Run on
        /// the worker and read by the UI thread only after WaitFor has finished.
        /// </summary>
        private class SignJob
        {
            public string InputPDF = "";
            public string OutputPDF = "";
            public string LicenseKey = "";
            public string DefaultReason = "";
            public bool UseStatic = false;
            public string ErrorText = "";
            public string EffectiveLevel = "";
            public bool Result = false;
            public bool TestOnly = false;
            public string TestURL = "";
            public string TestUser = "";
            public string TestPassword = "";
            public string TestLevel = "";

            public void Run()
            {
                try
                {
                    // The test mode seals the generated PDF in memory with the given credentials;
                    // otherwise the saved settings are used through SignFile.
                    if (TestOnly)
                    {
                        SignConfig.LastLevelNote = "";
                        AlviNia.RemoteSigner Signer = new AlviNia.RemoteSigner();
                        Signer.LicenseKey = LicenseKey;
                        Signer.ServerURL = TestURL;
                        Signer.UserName = TestUser;
                        Signer.Password = TestPassword;
                        Signer.Level = TestLevel;
                        // A minimum of B-B accepts whatever level the server delivers, so the test
                        // reports the effective level instead of failing.
                        Signer.MinLevel = "B-B";
                        Signer.Reason = "Connection test";
                        Signer.TimeoutSeconds = 120;
                        byte[] Sealed = Signer.SealBytes(SignConfig.MakeTestPDF());
                        EffectiveLevel = Signer.EffectiveLevel;
                        SignConfig.LastLevelNote = Signer.LevelNote;
                        Result = Sealed != null;
                        if (!Result)
                            ErrorText = Signer.LastError;
                    }
                    else
                    {
                        Result = SignConfig.SignFile(InputPDF, OutputPDF, LicenseKey, DefaultReason, UseStatic, ref ErrorText, ref EffectiveLevel);
                    }
                }
                catch (Exception ex)
                {
                    Result = false;
                    ErrorText = ex.Message;
                }
            }
        }

        /// <summary>
        /// A dialog without a close box, showing a marquee bar and the elapsed seconds while
        /// WaitFor runs a job.
        /// </summary>
        private class ProgressForm : Form
        {
            private Label lblMsg = new Label();
            private Label lblTime = new Label();
            private ProgressBar bar = new ProgressBar();
            private int lastSec = -1;
            public bool AllowClose = false;

            protected override void OnFormClosing(FormClosingEventArgs e)
            {
                // Only user-initiated closes are refused while AllowClose is false.
                if (!AllowClose && e.CloseReason == CloseReason.UserClosing)
                    e.Cancel = true;
                base.OnFormClosing(e);
            }

            public ProgressForm(string Message)
            {
                this.Text = SignConfig.T("Signing", "Signieren");
                FormBorderStyle = FormBorderStyle.FixedDialog;
                ControlBox = false;
                MaximizeBox = false;
                MinimizeBox = false;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                this.Font = SystemFonts.MessageBoxFont;
                this.AutoScaleMode = AutoScaleMode.Font;
                AutoSize = true;
                AutoSizeMode = AutoSizeMode.GrowAndShrink;
                this.Padding = new Padding(16, 14, 16, 14);

                TableLayoutPanel Layout = new TableLayoutPanel();
                Layout.AutoSize = true;
                Layout.ColumnCount = 1;
                Layout.Dock = DockStyle.Fill;

                lblMsg.Text = Message;
                lblMsg.AutoSize = true;
                // The width limit makes a long message wrap at 420 pixels instead of widening the
                // dialog.
                lblMsg.MaximumSize = new Size(420, 0);

                bar.Style = ProgressBarStyle.Marquee;
                bar.MarqueeAnimationSpeed = 30;
                bar.Size = new Size(380, 18);
                bar.Margin = new Padding(3, 10, 3, 6);

                lblTime.AutoSize = true;
                lblTime.ForeColor = SystemColors.GrayText;
                lblTime.Text = SignConfig.T("Please wait …", "Bitte warten …");

                Layout.Controls.Add(lblMsg);
                Layout.Controls.Add(bar);
                Layout.Controls.Add(lblTime);
                this.Controls.Add(Layout);
            }

            /// <summary>
            /// With a visible owner, the dialog is shown owned and centred on it; otherwise it is
            /// centred on the screen and kept on top.
            /// </summary>
            public void ShowOver(Form owner)
            {
                if (owner != null && !owner.IsDisposed && owner.Visible)
                {
                    Show(owner);
                    // Example: an owner 800 wide and a dialog 420 wide give Left + 190; a dialog
                    // wider than its owner aligns with the owner's left edge.
                    this.Location = new Point(owner.Left + Math.Max(0, (owner.Width - this.Width) / 2),
                                              owner.Top + Math.Max(0, (owner.Height - this.Height) / 2));
                }
                else
                {
                    StartPosition = FormStartPosition.CenterScreen;
                    TopMost = true;
                    Show();
                }
                // Paints the dialog at once, before the caller disables windows and starts the
                // worker.
                this.Refresh();
            }

            public void SetElapsed(int seconds)
            {
                // The label changes only when the whole second changes, although WaitFor calls
                // this about twenty times a second.
                if (!this.IsDisposed && seconds != lastSec)
                {
                    lastSec = seconds;
                    lblTime.Text = SignConfig.T("Please wait … ", "Bitte warten … ") + seconds.ToString() + " s";
                }
            }
        }

        /// <summary>
        /// One job per instance: a non-empty ClipText copies text to the clipboard; otherwise
        /// FileName is started with Args through the shell.
        /// </summary>
        private class StaShell
        {
            public string FileName = "";
            public string Args = "";
            public string ClipText = "";
            public bool Ok = false;
            public string ErrText = "";

            public void Run()
            {
                try
                {
                    if (!string.IsNullOrEmpty(ClipText))
                    {
                        Clipboard.SetText(ClipText);
                    }
                    else
                    {
                        ProcessStartInfo Info = new ProcessStartInfo(FileName, Args);
                        Info.UseShellExecute = true;
                        Process.Start(Info);
                    }
                    // Ok is set only when no exception occurred, and ErrText holds the message
                    // otherwise.
                    Ok = true;
                }
                catch (Exception ex)
                {
                    ErrText = ex.Message;
                }
            }
        }
    }
}
