/*
 * Static wrappers read and write values in the in-memory cache of INIDatei by section and key,
 * next to a dictionary paired with a lock object and a static Unicode flag. Each wrapper call
 * creates a fresh INIDatei. Any exception becomes an empty string on read and a silent no-op on
 * write.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SelravioCrypto.Cryptography;
using SelravioCrypto.Helper;
using EldeRia;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.IO.Compression;

namespace EldeRia
{
    [Serializable]
    internal class EasyIniDatei
    {
        public EasyIniDatei()
        {
        }

        /// <summary>
        /// Returns the cached value for section and key, passing "" as the last argument; any
        /// exception gives "" and clears the Visual Basic Err state.
        /// </summary>
        public static string get_MemProperty(string sSection, string sKey = "")
        {
            string result;
            try
            {
                var ini = new INIDatei();
                result = "";
                if (ini != null)
                {
                    result = ini.GetFromMemCache(sSection, sKey, "");
                    ini = null;
                }
            }
            catch (Exception)
            {
                result = "";
                Information.Err().Clear();
            }

            return result;
        }

        /// <summary>
        /// Stores value under section and key through Add2Memcache; exceptions are swallowed, so
        /// the caller is not told when a write fails.
        /// </summary>
        public static void set_MemProperty(string sSection, [Optional] [DefaultParameterValue("")] string sKey, string value)
        {
            try
            {
                var ini = new INIDatei();
                if (ini != null)
                {
                    ini.Add2Memcache(sSection, sKey, value, "");
                    ini = null;
                }
            }
            catch (Exception)
            {
            }
        }
    }
    [Serializable]
    internal class SafeDictionary<TKey, TValue>
    {

        /// <summary>
        /// Lock object kept next to the dictionary; both are created once in the constructor and
        /// are readonly.
        /// </summary>
        private readonly object _Padlock;

        private readonly Dictionary<TKey, TValue> _Dictionary;

        public SafeDictionary()
        {
            _Padlock = new object();
            _Dictionary = new Dictionary<TKey, TValue>();
        }
    }

    [Serializable()]
    [Microsoft.VisualBasic.CompilerServices.StandardModule()]
    sealed class IniFileCache
    {
        /// <summary>
        /// Static flag, false until set; the StandardModule attribute lets Visual Basic code read
        /// it without the class name.
        /// </summary>
        public static bool DoForceUniCode = false;
    }
}
