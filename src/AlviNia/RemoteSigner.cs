/*
 * Exposes a COM-visible object that holds signing-server settings, seals PDF data through
 * CscRemoteCore.Seal after a license check, and reports the outcome through read-only result and
 * error properties. Settings come either from the property setters, which trim, normalize or clamp
 * values, or from LoadSettings, which reads the 32-bit HKLM registry view and assigns through
 * those same setters. SealFile reads a file, hands its bytes to SealBytes and writes the result
 * through a temporary file. SealBytes clears the result fields, checks the license, then lets the
 * core call fill them by reference. Most failures return null, false or "" and leave the reason in
 * LastError.
 */
using AlviNia;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace AlviNia
{
    // ---------------------------------------------------------------------
    // RemoteSigner - COM-visible wrapper for sealing PDFs on a remote
    // signing server. The settings may come from the machine registry
    // (HKLM\Software\Selravio\ZUGFeRD\CSC, values BaseURL/User/Password or
    // PasswordProtected = DPAPI LocalMachine blob) via LoadSettings().
    // ---------------------------------------------------------------------
    [Guid("447C3B93-4523-4C75-AE76-E3808818D5C9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgIdAttribute("AlviNia.RemoteSigner")]
    [ComVisibleAttribute(true)]
    internal class RemoteSigner : IRemoteSigner
    {
        // HKLM registry path
        private const string RegPath = "Software" + @"\" + "Selravio" + @"\" +
                       "ZUGFeRD" + @"\" + "CSC";

        // --- properties ---
        private string _ServerURL;
        private string _UserName;
        /// <summary>
        /// Stored exactly as given; only the masked form leaves through the Password getter, while
        /// SealBytes passes the real value to the core.
        /// </summary>
        private string _Password;
        private string _Level;
        private string _MinLevel;
        private string _Reason;
        private string _Location;
        private string _ContactInfo;
        private int _TimeoutSeconds;
        private int _MaxRetries;
        /// <summary>
        /// Blank after trimming and space removal means IsLicensed falls back to
        /// PlainHelper.DotNetLicenseKey.
        /// </summary>
        private string _LicenseKey;

        // --- read-only result info after a seal ---
        private string _EffectiveLevel;
        /// <summary>
        /// These three are written by reference inside CscRemoteCore.Seal, so they only hold values
        /// after a seal call returns.
        /// </summary>
        private string _RequestedLevel;
        private string _LevelNote;

        /// <summary>
        /// Set by the public operations; SealFile, SealBytes and LoadSettings reset it at their
        /// start, so it describes only the latest of those calls.
        /// </summary>
        private string _LastError;

        /// <summary>
        /// Fields are set directly here, bypassing the setters; the defaults already sit inside the
        /// ranges the setters enforce, for example a timeout of 60 within 10..300.
        /// </summary>
        public RemoteSigner()
        {
            _ServerURL = "";
            _UserName = "";
            _Password = "";
            _Level = "B-LTA";
            _MinLevel = "B-B";
            _Reason = "";
            _Location = "";
            _ContactInfo = "";
            _TimeoutSeconds = 60;
            _MaxRetries = 0;
            _LicenseKey = "";
            _EffectiveLevel = "";
            _RequestedLevel = "";
            _LevelNote = "";
            _LastError = "";
        }

        // Base URL of the signing server
        public string ServerURL
        {
            get { return _ServerURL; }
            set { _ServerURL = (value ?? "").Trim(); }
        }

        // Account user name
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = (value ?? "").Trim(); }
        }

        // Returns "********" when a password is set, "" otherwise (never the secret)
        public string Password
        {
            get { return Operators.CompareString(_Password, "", false) != 0 ? "********" : ""; }
            set { _Password = value ?? ""; }
        }

        // Default signature level, e.g. "B-LTA"
        public string Level
        {
            get { return _Level; }
            // The setter hands CscRemoteCore.NormLevel a fallback of "B-LTA", the same value the
            // constructor uses.
            set { _Level = CscRemoteCore.NormLevel(value, "B-LTA"); }
        }

        // Minimum tolerated level, e.g. "B-B"
        public string MinLevel
        {
            get { return _MinLevel; }
            // Same pattern as Level, with "B-B" as the fallback.
            set { _MinLevel = CscRemoteCore.NormLevel(value, "B-B"); }
        }

        // Signature reason / location / contact
        public string Reason
        {
            get { return _Reason; }
            set { _Reason = value ?? ""; }
        }

        public string Location
        {
            get { return _Location; }
            set { _Location = value ?? ""; }
        }

        public string ContactInfo
        {
            get { return _ContactInfo; }
            set { _ContactInfo = value ?? ""; }
        }

        // HTTP timeout in seconds, clamped to 10..300
        public int TimeoutSeconds
        {
            get { return _TimeoutSeconds; }
            set
            {
                // Out-of-range input is clamped, not rejected: 5 becomes 10 and 500 becomes 300.
                if (value < 10) value = 10;
                if (value > 300) value = 300;
                _TimeoutSeconds = value;
            }
        }

        // Number of retries, clamped to 0..5
        public int MaxRetries
        {
            get { return _MaxRetries; }
            set
            {
                // For example, -1 becomes 0 and 9 becomes 5.
                if (value < 0) value = 0;
                if (value > 5) value = 5;
                _MaxRetries = value;
            }
        }

        // License key used for the license check. Secret: get returns
        // "********" when set
        public string LicenseKey
        {
            get { return Operators.CompareString(_LicenseKey, "", false) != 0 ? "********" : ""; }
            set { _LicenseKey = value ?? ""; }
        }

        // Result info after a seal
        public string EffectiveLevel { get { return _EffectiveLevel; } }
        public string RequestedLevel { get { return _RequestedLevel; } }
        public string LevelNote { get { return _LevelNote; } }
        public string LastError { get { return _LastError; } }

        /// <summary>
        /// Returns false instead of throwing, so any fault in building the XML object or in the
        /// check reads as "not licensed".
        /// </summary>
        private bool IsLicensed()
        {
            try
            {
                // Removes every space, trims and upper-cases, so " ab 12 " becomes "AB12" before
                // the check.
                string key = Strings.Trim(Strings.Replace(_LicenseKey, " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary)).ToUpper();
                if (Operators.CompareString(key, "", false) == 0)
                    key = PlainHelper.DotNetLicenseKey;

                iXML.ZUGFeRDVersion pVersion = iXML.ZUGFeRDVersion.xInvoice;
                // The XML object is built with the same key it is then asked to validate.
                XML xml = new XML(key, ref pVersion);
                return xml.is_Licensed(key);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return false;
            }
        }

        // Seal an in-memory PDF via the signing server; returns null on failure
        public byte[] SealBytes(byte[] PDFData)
        {
            // Cleared before the license check so values from an earlier seal cannot survive a
            // failed one.
            _EffectiveLevel = "";
            _RequestedLevel = "";
            _LevelNote = "";
            _LastError = "";

            if (!IsLicensed())
            {
                _LastError = "License Problem";
                return null;
            }

            string message = "";
            // Passes the real password field, not the masked property; the last four arguments are
            // ref outputs for the result properties and the error text.
            byte[] signed = CscRemoteCore.Seal(
                PDFData, _ServerURL, _UserName, _Password, _Level, _MinLevel,
                _Reason, _Location, _ContactInfo, _TimeoutSeconds, _MaxRetries,
                ref _RequestedLevel, ref _EffectiveLevel, ref _LevelNote, ref message);
            // A null result is the only failure signal from the core; its message is prefixed and
            // kept in LastError.
            if (signed == null)
                _LastError = "RemoteSigner: " + message;
            return signed;
        }

        // Seal PDF file InputPDF into OutputPDF (OutputPDF may equal InputPDF);
        // true on success. Writes via a temp file, then replaces the target.
        public bool SealFile(string InputPDF, string OutputPDF)
        {
            // SealBytes clears LastError again, so an error set here comes only from this method's
            // own checks or from the catch below.
            _LastError = "";
            try
            {
                if (InputPDF == null || !System.IO.File.Exists(InputPDF))
                {
                    _LastError = "RemoteSigner: input PDF not found: " + InputPDF;
                    return false;
                }
                // Null, empty or whitespace output means sealing in place over the input file.
                if (OutputPDF == null || Operators.CompareString(OutputPDF.Trim(), "", false) == 0)
                    OutputPDF = InputPDF;

                // The signing service rejects PDFs above 10 MiB
                if (new System.IO.FileInfo(InputPDF).Length > 10485760L)
                {
                    // The limit is 10485760 bytes (10 × 1024 × 1024); a file of exactly that size
                    // still passes.
                    _LastError = "RemoteSigner: PDF larger than 10 MiB (limit of the signing service)";
                    return false;
                }

                byte[] signed = SealBytes(System.IO.File.ReadAllBytes(InputPDF));
                if (signed == null)
                    return false;

                // For "a.pdf" the temporary file is "a.pdf.signing.tmp", so the target is only
                // touched after the signed bytes are fully on disk.
                string tmp = OutputPDF + ".signing.tmp";
                System.IO.File.WriteAllBytes(tmp, signed);
                if (System.IO.File.Exists(OutputPDF))
                {
                    // File.Move fails when the destination exists, so an existing target is
                    // overwritten by copying and the temporary file is removed afterwards.
                    System.IO.File.Copy(tmp, OutputPDF, true);
                    System.IO.File.Delete(tmp);
                }
                else
                {
                    System.IO.File.Move(tmp, OutputPDF);
                }
                return true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Any I/O or other exception becomes a false return with its message in LastError.
                _LastError = "RemoteSigner: " + ex.Message;
                ProjectData.ClearProjectError();
                return false;
            }
        }

        // Reads one named registry value as a trimmed string; returns ""
        // when the value is missing or cannot be read
        private static string RegValue(
            RegistryKey k,
            string Name)
        {
            try
            {
                // GetObjectValue unboxes the registry value; numeric values such as a DWORD then
                // convert to their decimal text, so "TimeoutSeconds" can be stored either as a
                // number or as a string.
                object REFObject = RuntimeHelpers.GetObjectValue(k.GetValue(Name));
                if (REFObject == null)
                    return "";

                return Conversions.ToString(REFObject).Trim();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return "";
            }
        }

        // Read BaseURL / User / Password(Protected) / Level / MinLevel /
        // Reason / Location / Contact / TimeoutSeconds / MaxRetries from
        // HKLM\Software\...CSC; true if all three required values are present
        public bool LoadSettings()
        {
            _LastError = "";
            try
            {
                // The 32-bit view is opened explicitly, so on 64-bit Windows the key is looked up
                // where 32-bit processes see it, whatever the bitness of the calling process.
                RegistryKey localMachine = RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, RegistryView.Registry32);
                try
                {
                    RegistryKey registryKey = localMachine.OpenSubKey(RegPath, false);
                    try
                    {
                        if (registryKey == null)
                        {
                            _LastError = "RemoteSigner: registry key HKLM\\Software\\Selravio\\ZUGFeRD\\CSC not found";
                            return false;
                        }

                        // Each value is read once for the test and again for the assignment; only
                        // non-empty values overwrite, so properties set before this call stay when
                        // the registry lacks them.
                        if (Operators.CompareString(RegValue(registryKey, "BaseURL"), "", false) != 0)
                            ServerURL = RegValue(registryKey, "BaseURL");
                        if (Operators.CompareString(RegValue(registryKey, "User"), "", false) != 0)
                            UserName = RegValue(registryKey, "User");

                        // The encrypted value takes precedence; plain "Password" is only read when
                        // "PasswordProtected" is empty.
                        string protectedValue = RegValue(registryKey, "PasswordProtected");
                        if (Operators.CompareString(protectedValue, "", false) != 0)
                        {
                            try
                            {
                                // Reverses ProtectPassword: Base64 decode, DPAPI unprotect with
                                // machine scope, then UTF-8 decode, written straight to the field.
                                _Password = Encoding.UTF8.GetString(
                                    ProtectedData.Unprotect(
                                        Convert.FromBase64String(protectedValue), null,
                                        DataProtectionScope.LocalMachine));
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                _LastError = "RemoteSigner: PasswordProtected could not be decrypted on this computer";
                                ProjectData.ClearProjectError();
                                // Returns before the later values are read; values already
                                // assigned above stay in place, and the finally blocks still
                                // dispose both keys.
                                return false;
                            }
                        }
                        else if (Operators.CompareString(RegValue(registryKey, "Password"), "", false) != 0)
                        {
                            _Password = RegValue(registryKey, "Password");
                        }

                        if (Operators.CompareString(RegValue(registryKey, "Level"), "", false) != 0)
                            Level = RegValue(registryKey, "Level");
                        if (Operators.CompareString(RegValue(registryKey, "MinLevel"), "", false) != 0)
                            MinLevel = RegValue(registryKey, "MinLevel");
                        if (Operators.CompareString(RegValue(registryKey, "Reason"), "", false) != 0)
                            Reason = RegValue(registryKey, "Reason");
                        if (Operators.CompareString(RegValue(registryKey, "Location"), "", false) != 0)
                            Location = RegValue(registryKey, "Location");
                        if (Operators.CompareString(RegValue(registryKey, "Contact"), "", false) != 0)
                            ContactInfo = RegValue(registryKey, "Contact");

                        int n;
                        // Unparseable or missing numbers leave the current value; parsed ones go
                        // through the setters and are clamped.
                        if (int.TryParse(RegValue(registryKey, "TimeoutSeconds"), out n))
                            TimeoutSeconds = n;
                        if (int.TryParse(RegValue(registryKey, "MaxRetries"), out n))
                            MaxRetries = n;
                    }
                    finally
                    {
                        if (registryKey != null)
                            registryKey.Dispose();
                    }
                }
                finally
                {
                    if (localMachine != null)
                        localMachine.Dispose();
                }

                // Checks the combined state, so a ServerURL, user or password set before this call
                // satisfies the requirement even when the registry lacks it.
                if (Operators.CompareString(_ServerURL, "", false) == 0 ||
                    Operators.CompareString(_UserName, "", false) == 0 ||
                    Operators.CompareString(_Password, "", false) == 0)
                {
                    _LastError = "RemoteSigner: BaseURL, User and Password(Protected) are required in HKLM\\Software\\Selravio\\ZUGFeRD\\CSC";
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                _LastError = "RemoteSigner: " + ex.Message;
                ProjectData.ClearProjectError();
                return false;
            }
        }

        // Helper for setup tooling: encrypt a password with DPAPI
        // (LocalMachine scope) for the registry value "PasswordProtected"
        public string ProtectPassword(string PlainPassword)
        {
            try
            {
                // Produces the Base64 text LoadSettings expects in "PasswordProtected"; because of
                // machine scope it decrypts only on the computer where it was made.
                return Convert.ToBase64String(
                    ProtectedData.Protect(
                        Encoding.UTF8.GetBytes(PlainPassword ?? ""), null,
                        DataProtectionScope.LocalMachine));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // LastError is only written on failure here and is not cleared on success.
                _LastError = "RemoteSigner: " + ex.Message;
                ProjectData.ClearProjectError();
                return "";
            }
        }
    }
}
