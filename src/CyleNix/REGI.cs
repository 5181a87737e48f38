/*
 * Shared static helpers: temp-folder and temp-file paths, a random hex string made from a GUID,
 * file-name extraction from a path, raw HTTP download and upload through WebClient, speech through
 * the SAPI voice COM object, and a probe for an installed COM PDF library. TempFolder and
 * SelravioLibsInstalled store their result in static string fields, so only the first successful
 * read does the work. Speak works with other threads through the static SpeakLock and AbortSpeak
 * fields and blocks until AbortSpeak becomes true. get_ExtractFilename, get_URL, set_URL and Speak
 * catch exceptions and turn them into fallback values instead of throwing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using SelravioCreateCOMObject;
using System.Reflection;
using System.IO;


namespace CyleNix
{
    [StandardModule]

    internal sealed partial class regi
    {


        public static int SelravioHighestLicenseCount = 0;

        /// <summary>
        /// Win32 call that returns the current user's default language identifier as a 16-bit
        /// value.
        /// </summary>
        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        private static extern ushort GetUserDefaultLangID();

        public static string TempFolder
        {
            get
            {
                string TempFolderULongTempFolder = "";

                // VB string comparison treats null as equal to "", so the initially null cache
                // falls through to Path.GetTempPath on the first read.
                if (Operators.CompareString(TempFolderBackup, "", false) != 0)
                {
                    return TempFolderBackup;
                }
                TempFolderULongTempFolder = Path.GetTempPath();
                // A path such as "C:\Temp" becomes "C:\Temp\"; only a result ending in a backslash
                // is cached, so an empty result is fetched again on the next read.
                if (Operators.CompareString(TempFolderULongTempFolder, "", false) != 0 && Operators.CompareString(Strings.Right(TempFolderULongTempFolder, 1), "\\", false) != 0)
                {
                    TempFolderULongTempFolder += "\\";
                }
                if (Operators.CompareString(Strings.Right(TempFolderULongTempFolder, 1), "\\", false) == 0)
                {
                    TempFolderBackup = TempFolderULongTempFolder;
                }
                return TempFolderULongTempFolder;
            }
        }

        public static string TempFile
        {
            get
            {
                // Path.GetTempFileName creates a new empty file each time it is called, so every
                // read of this property leaves a new file in the temp folder.
                string TF = Path.GetTempFileName();
                if (Operators.CompareString(TF, "", false) != 0 && Operators.CompareString(Strings.Right(TF, 1), "\\", false) == 0)
                {
                    TF = Strings.Left(TF, Strings.Len(TF) - 1);
                }
                return TF;
            }
        }

        public static string RandVal
        {
            get
            {
                // A GUID string has the form of 32 hex digits split by hyphens; removing the
                // hyphens leaves those 32 hex digits.
                string RandomString = "";
                Guid oGenerate = Guid.NewGuid();
                RandomString = oGenerate.ToString();

                if (Operators.CompareString(RandomString, "", false) != 0)
                {
                    RandomString = Strings.Replace(RandomString, " ", "", 1, -1, CompareMethod.Binary);
                    RandomString = Strings.Replace(RandomString, "-", "", 1, -1, CompareMethod.Binary);
                    RandomString = Strings.Replace(RandomString, "_", "", 1, -1, CompareMethod.Binary);
                }
                return RandomString;
            }
        }

        public static string AppFilePath
        {
            get
            {
                return System.Reflection.Assembly.GetExecutingAssembly().Location;
            }
        }
        public static string get_ExtractFilename(string FilePath = "")
        {
            // Picks out everything after the last slash sign of a path
            string result;
            try
            {
                // An empty argument falls back to the running assembly's own path, which gives the
                // executable's file name.
                if (Operators.CompareString(FilePath, "", false) == 0)
                {
                    FilePath = Assembly.GetExecutingAssembly().Location;
                }
                // Backslash is tested before forward slash, so "a/b\c.pdf" gives "c.pdf" while
                // "a\b/c.pdf" gives "b/c.pdf".
                if (Strings.InStr(FilePath, "\\", CompareMethod.Binary) > 0)
                {
                    result = Strings.Trim(FilePath.Substring(FilePath.LastIndexOf("\\") + 1));
                    return result;
                }
                if (Strings.InStr(FilePath, "/", CompareMethod.Binary) > 0)
                {
                    result = Strings.Trim(FilePath.Substring(FilePath.LastIndexOf("/") + 1));
                    return result;
                }
                result = Strings.Trim(FilePath);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                result = Strings.Trim(FilePath);
                ProjectData.ClearProjectError();
            }
            return result;
        }


 
        /// <summary>
        /// Downloads the whole response into memory; on any failure it returns a one-element array
        /// holding 0 rather than null or an empty array.
        /// </summary>
        public static byte[] get_URL(string http_Address)
        {
            byte[] get_URLReturn;

            try
            {
                System.Net.WebClient webC = new System.Net.WebClient();

                get_URLReturn = webC.DownloadData(http_Address);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                get_URLReturn = new byte[1];
                ProjectData.ClearProjectError();
            }
            return get_URLReturn;
        }

        /// <summary>
        /// Uploads the bytes with WebClient's default method; failures are swallowed and nothing is
        /// reported back.
        /// </summary>
        public static void set_URL(string http_Address, byte[] value)
        {
            try
            {
                System.Net.WebClient webC = new System.Net.WebClient();
                webC.UploadData(http_Address, value);
                webC.Dispose();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        public static string SpeakLock = "";
        /// <summary>
        /// SpeakLock is a re-entry guard, so a call made while another is speaking returns
        /// without speaking. Run this on a worker thread, because it blocks until AbortSpeak is
        /// set.
        /// </summary>
        public static void Speak(string Text2Speak, int Language=409)
        {
            object SpVoice = null;

            // The lock is a string flag, and "true" means a call is in progress; a re-entrant call
            // skips straight to clearing Err.
            if(Operators.CompareString(SpeakLock, "true", false) != 0)
            {
                SpeakLock = "true";
                // Line breaks are normalized to LF, and then doubled LFs are collapsed twice, so
                // runs of up to four newlines shrink to one, while a run of five leaves two.
                Text2Speak = Strings.Replace(Text2Speak, "\r\n", "\n", 1, -1, CompareMethod.Binary);
                Text2Speak = Strings.Replace(Text2Speak, "\r", "\n", 1, -1, CompareMethod.Binary);
                Text2Speak = Strings.Replace(Text2Speak, "\n\n", "\n", 1, -1, CompareMethod.Binary);
                Text2Speak = Strings.Replace(Text2Speak, "\n\n", "\n", 1, -1, CompareMethod.Binary);

                // Text that is empty after normalizing skips the voice entirely, but the lock is
                // still released below.
                if (Operators.CompareString(Text2Speak, "", false) != 0)
                {
                    try
                    {
                        // Reset before speaking so that a true value left over from an earlier
                        // call does not end the wait loop at once.
                        AbortSpeak=false;
                        SpVoice = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("SAPI.spvoice", ""));
                        NewLateBinding.LateSet(SpVoice, null, "Volume", new object[]
                        {
                            100
                        }, null, null);
                        object[] args = new object[]
                        {
                            Text2Speak,
                            3
                        };
                        // Marking the first argument as copy-back lets the late-bound call write
                        // it back into args[0], and that value is then copied into Text2Speak.
                        bool[] copyBack = new bool[2];

                        copyBack[0] = true;

                        NewLateBinding.LateCall(SpVoice, null, "Speak", args, null, null, copyBack, true);

                        if (copyBack[0])
                        {
                            Text2Speak = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[0]), typeof(string));
                        }

                        // Polls every 100 ms and ends only when another thread sets AbortSpeak;
                        // until then SpeakLock stays "true" and every other Speak call returns
                        // without speaking.
                        while(AbortSpeak==false)
                        {
                            Thread.Sleep(100);
                        }

                        // After the abort, one more Speak call with a single space is made before
                        // the voice reference is dropped.
                        NewLateBinding.LateCall(SpVoice, null, "Speak", new object[]
                        {
                            " ",
                            2
                        }, null, null, null, true);

                        SpVoice = null;
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);

                        // The same closing call is made on failure, but only if the voice object
                        // was created before the exception.
                        if (SpVoice != null)
                        {
                            NewLateBinding.LateCall(SpVoice, null, "Speak", new object[]
                            {
                                " ",
                                2
                            }, null, null, null, true);
                        }
                        
                        SpVoice = null;
                        ProjectData.ClearProjectError();
                    }
                }
                SpeakLock = "";
            }

            // Err is cleared on every path, including a re-entrant call that did nothing.
            Information.Err().Clear();
        }

        private static bool displaynameset=false;

        /// <summary>
        /// Setting this to true from another thread ends the wait loop in Speak; Speak itself sets
        /// it back to false before each new utterance.
        /// </summary>
        public static bool AbortSpeak=false;

        public static string PageToSpeak = "";

        public static bool SelravioLibsInstalled
        {
            get
            {
                Information.Err().Clear();

                bool SelravioLibsInstalledResult = false;

                // The cache is "" until the first probe and "true" or "false" afterwards; once it
                // is set, this getter returns the stored answer without loading the COM object
                // again.
                if (
                    Operators.CompareString(SelravioLibsInstalledCache, "true", false) == 0
                    |
                    Operators.CompareString(SelravioLibsInstalledCache, "false", false) == 0
                    )
                {
                    if (Operators.CompareString(SelravioLibsInstalledCache, "true", false) == 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                // Loads the edit COM object from the common directory through ComLoader; the
                // outcome is judged by Err.Number rather than by the returned object.
                object selravioObj = RuntimeHelpers.GetObjectValue(ComLoader.get_COMObject("aloahapdf.edit", get_commondir() + "aloahapdf.dll", "edit", false));

                if(Information.Err().Number==0)
                {
                    // The late-bound info value must compare greater than 0, and Err must still be
                    // clear after reading it, for the library to count as installed.
                    if (Operators.ConditionalCompareObjectGreater(NewLateBinding.LateGet(selravioObj, null, "info", new object[] { }, null, null, null), 0, false))
                    {
                        if (Information.Err().Number == 0)
                        {
                            SelravioLibsInstalledResult = true;
                            SelravioLibsInstalledCache = "true";
                        }
                        else
                        {
                            SelravioLibsInstalledCache = "false";
                        }
                    }
                    else
                    {
                        SelravioLibsInstalledCache = "false";
                    }
                }
                else
                {
                    SelravioLibsInstalledCache = "false";
                }

                // Each failure branch above stores "false", so a failed probe is not retried by
                // this getter.
                selravioObj = null;

                Information.Err().Clear();

                return SelravioLibsInstalledResult;

            }
        }

        /// <summary>
        /// The hive handles are the standard Win32 values 0x80000000 upward, shown as signed ints;
        /// they count up by one in the order classes root, current user, local machine, users,
        /// performance data and current config.
        /// </summary>
        public const int HKCR = -2147483648; //HKEY_CLASSES_ROOT
        public const int HKEY_CLASSES_ROOT = -2147483648;
        
        public const int HKCU = -2147483647; //HKEY_CURRENT_USER
        public const int HKEY_CURRENT_USER = -2147483647;
        
        public const int HKLM = -2147483646; //HKEY_LOCAL_MACHINE
        public const int HKEY_LOCAL_MACHINE = -2147483646;

        public const int HKU = -2147483645; //HKEY_USERS
        public const int HKEY_USERS = -2147483645;

        public const int HKCC = -2147483643; //HKEY_CURRENT_CONFIG
        
        public const int HKEY_PERFORMANCE_DATA = -2147483644;

        private static object LicDLL;

        private static string Cache_Key = "";

        private static string LicensedHighestCountLock = "";

        private static bool SetCurrentDirectoryLock=false;

        private static string GetAppPathCache = "";

        private static string get_language_cache = "";
        private static string get_languageID_cache = "";

        private static string comdircache = "";
        private static string PDFASSODone="";

        private static string PDFPathCache = "";

        /// <summary>
        /// Stays null until TempFolder gets a path that ends in a backslash.
        /// </summary>
        private static string TempFolderBackup;
        
        /// <summary>
        /// Holds "", "true" or "false" for SelravioLibsInstalled.
        /// </summary>
        private static string SelravioLibsInstalledCache = "";

    }
}
