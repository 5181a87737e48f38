/*
 * Holds process-wide static state: a struct pairing a string cache with a per-key DateTime table,
 * three path strings, license values starting at zero and none, and a separate lock object.
 */
using System;

namespace EldeRia
{
    [Serializable]
    internal static class ThreadCache
    {
        private struct vCache
        {
            public Safe_Dictionary<string, string> Cache;

            public Safe_Dictionary<string, DateTime> CacheAge;
        }

        private static vCache Cache;

        public static string _pathCache = "";
        public static string _FormTempDir = "";
        public static string _UserTempDir = "";

        public static int HighestLicenseNumber = 0;
        public static LicKey.LicenseType HighestLicenseType = LicKey.LicenseType.none;

        private static readonly object CacheLock = new object();
    }
}
