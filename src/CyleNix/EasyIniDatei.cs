using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceProcess;
using System.Windows.Forms;

namespace CyleNix
{
    [Serializable()]
    public static class IniFileCache
    {
        public static bool DoForceUniCode = false;
    }

    [Serializable()]
    public class SafeDictionary<TKey, TValue>
    {
        private readonly object _Padlock = new object();
        private readonly Dictionary<TKey, TValue> _Dictionary = new Dictionary<TKey, TValue>();
    }

    [Serializable()]
    public class EasyIniDatei
    {
        /// <summary>
        /// Builds a fresh INIDatei on each call and reads the cached value for the section and key,
        /// passing "" as the third argument. Any exception makes it return "", so callers cannot
        /// tell a failed read from an empty value.
        /// </summary>
        public static string get_MemProperty(string sSection, string sKey = "")
        {
            try
            {
                INIDatei objIniIn = new INIDatei();
                string tmpString = "";
                if (objIniIn != null)
                {
                    tmpString = objIniIn.GetFromMemCache(sSection, sKey, "");
                    objIniIn = null;
                }
                return tmpString;
            }
            catch (Exception e1)
            {
                // The message is captured but not rethrown or logged.
                string Message = e1.Message;
                return "";
            }
        }

        /// <summary>
        /// Stores the value through a fresh INIDatei's Add2Memcache, passing "" as the last
        /// argument.
        /// </summary>
        public static void set_MemProperty(string sSection, [Optional, DefaultParameterValue("")] string sKey, string value)
        {
            try
            {
                INIDatei objIniIn = new INIDatei();
                if (objIniIn != null)
                {
                    objIniIn.Add2Memcache(sSection, sKey, value, "");
                    objIniIn = null;
                }
            }
            catch (Exception e)
            {
                // The exception is swallowed, so a failed write gives the caller no signal.
                string Message = e.Message;
            }
        }
    }
}
