// Stand-in for the maker's runtime helper library (SelravioCrypto.Helper.PlainHelper and
// PlainHelperThreadSafe), which can't be had here. Only the members the project calls, doing
// the real work: log file, registry through Microsoft.Win32, GUID text, seconds since midnight,
// number text, MD5 and hex, a memory cache. Its licence members refuse, like LicKey.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace SelravioCrypto.Helper
{
    public static class PlainHelper
    {
        private static readonly ConcurrentDictionary<string, string> memCache = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private static readonly ConcurrentDictionary<string, string> permCache = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private static readonly object logLock = new object();

        public static string LogFileName { get; set; } = "Selravio.log";

        public static string DotNetLicenseKey { get; set; } = "";

        // Licence members: nothing is licensed here.
        public static bool TimeLicensed => false;

        public static long LicensedHighestCount => 0;

        public static bool get_SimpleLicenseValid(string key) => false;

        public static long SecondsFromMidnight => (long)DateTime.Now.TimeOfDay.TotalSeconds;

        public static string GUIDstr => Guid.NewGuid().ToString("N").ToUpperInvariant();

        /// <summary>A date as yyyyMMdd followed by the seconds since its midnight.</summary>
        public static string Get_Date_SecondsSTR(DateTime value)
        {
            return value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ((long)value.TimeOfDay.TotalSeconds).ToString("00000", CultureInfo.InvariantCulture);
        }

        /// <summary>Appends a time-stamped line to the log file in the temp folder.</summary>
        public static void Logge(string text, bool withDate = false, string fileName = "")
        {
            try
            {
                string name = string.IsNullOrEmpty(fileName) ? LogFileName : fileName;
                string path = Path.IsPathRooted(name) ? name : Path.Combine(Path.GetTempPath(), name);
                lock (logLock)
                    File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + text + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Reads a number written with a dot or a comma; ok tells whether it was one.</summary>
        public static double Str2Double(string text, ref bool ok)
        {
            string t = (text ?? "").Trim().Replace(" ", "");
            if (t.Contains(",") && t.Contains("."))
                t = t.LastIndexOf(',') > t.LastIndexOf('.') ? t.Replace(".", "").Replace(",", ".") : t.Replace(",", "");
            else
                t = t.Replace(",", ".");
            ok = double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out double value);
            return ok ? value : 0.0;
        }

        public static string Double2Str(double value, int decimals)
        {
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero).ToString("0." + new string('0', decimals), CultureInfo.InvariantCulture);
        }

        public static string GenerateMD5_ASciiHEX(string text)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.ASCII.GetBytes(text ?? ""));
                var sb = new StringBuilder();
                foreach (byte b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        public static byte[] HEXToByteArray(string hex)
        {
            hex = hex ?? "";
            byte[] result = new byte[hex.Length / 2];
            for (int i = 0; i < result.Length; i++)
                result[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return result;
        }

        public static void Add2Memcache(string section, string key, string value, string cacheName = "")
        {
            memCache[cacheName + "\u0001" + section + "\u0001" + key] = value;
        }

        public static string GetFromMemCache(string section, string key, string cacheName = "")
        {
            return memCache.TryGetValue(cacheName + "\u0001" + section + "\u0001" + key, out string value) ? value : "";
        }

        public static void set_PermCache(string key, string value)
        {
            permCache[key ?? ""] = value;
        }

        public static string get_PermCache(string key)
        {
            return permCache.TryGetValue(key ?? "", out string value) ? value : "";
        }

        /// <summary>Reads a registry value given as "HKCU\Path\Name" or "HKLM\Path\Name".</summary>
        public static string get_RegistryRW_STR(string path, bool machine, bool wow64)
        {
            try
            {
                SplitRegistryPath(path, out RegistryKey root, out string subKey, out string name);
                using (RegistryKey key = root.OpenSubKey(subKey))
                    return Convert.ToString(key?.GetValue(name, "") ?? "");
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static void set_RegistryRW_STR(string path, bool machine, bool wow64, string value)
        {
            try
            {
                SplitRegistryPath(path, out RegistryKey root, out string subKey, out string name);
                using (RegistryKey key = root.CreateSubKey(subKey))
                    key?.SetValue(name, value ?? "");
            }
            catch (Exception)
            {
            }
        }

        private static void SplitRegistryPath(string path, out RegistryKey root, out string subKey, out string name)
        {
            string p = (path ?? "").Replace('/', '\\');
            int first = p.IndexOf('\\');
            string hive = first < 0 ? p : p.Substring(0, first);
            string rest = first < 0 ? "" : p.Substring(first + 1);
            root = hive.ToUpperInvariant().StartsWith("HKLM") || hive.ToUpperInvariant().StartsWith("HKEY_LOCAL_MACHINE") ? Registry.LocalMachine : Registry.CurrentUser;
            int last = rest.LastIndexOf('\\');
            subKey = last < 0 ? "" : rest.Substring(0, last);
            name = last < 0 ? rest : rest.Substring(last + 1);
        }
    }

    public static class PlainHelperThreadSafe
    {
        private static readonly object eventLock = new object();

        /// <summary>Writes to the system event log where there is one, else to the log file.</summary>
        public static void WriteEventLog(string message, string source, EventLogEntryType type, int eventId)
        {
            lock (eventLock)
            {
                try
                {
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    {
                        EventLog.WriteEntry(source, message, type, eventId);
                        return;
                    }
                }
                catch (Exception)
                {
                }
                PlainHelper.Logge(source + " [" + type + " " + eventId + "] " + message);
            }
        }

        public static void WriteEventLog4Solar(string message, int eventId)
        {
            WriteEventLog(message, "Selravio", EventLogEntryType.Information, eventId);
        }
    }
}
