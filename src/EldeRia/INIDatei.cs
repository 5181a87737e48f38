/*
 * Reads and writes INI files by one of three paths, chosen per INIDatei instance. The object cache
 * keeps an in-memory IniFile tree that is saved back whole. The stream cache keeps an in-memory
 * copy of the text, edits it line by line and writes it on DoWriteCacheFlush. Otherwise each key
 * goes through the Windows profile string functions. Writers hold a sibling '.lock' file around
 * disk changes, and the object and stream paths keep a '.backup' copy that loading falls back to
 * when the file is missing or nearly empty. Parsed file text can also go into Win32Cache, a
 * cross-process store of named file mappings guarded by named mutexes.
 */
#pragma warning disable
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Diagnostics;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using SelravioCrypto.Helper;
namespace EldeRia
{
    [Serializable]
    partial class INIDatei
    {
        /// <summary>
        /// Shared memory cache, created on first use with a fixed name prefix. The same instance is
        /// passed to every IniFile this object creates, so they all address the same named
        /// mappings.
        /// </summary>
        private Win32Cache MemCache;
        /// <summary>
        /// When true, the direct ANSI write path turns every comma in the value into a dot before
        /// writing, so '3,5' is stored as '3.5'.
        /// </summary>
        private bool ReplaceCommaWithDot = false;
        /// <summary>
        /// Full path of the INI file, read at call time by every mode. The lock and backup files
        /// are named by appending '.lock' and '.backup' to it.
        /// </summary>
        public string Pfad;
        /// <summary>
        /// Holds the message of the latest failure. Methods catch their exceptions and put the text
        /// here instead of throwing, and a later success does not reset it.
        /// </summary>
        public string LastError;
        public string Filename;
        /// <summary>
        /// Profile API imports in ANSI (A) and Unicode (W) pairs, picked by UseUniCode. With
        /// VBByRefStr the strings go by reference, so the native side can write the value into the
        /// buffer passed as lpReturnedString.
        /// </summary>
        [DllImport("kernel32", SetLastError=true, CharSet=CharSet.Ansi, ExactSpelling=true, EntryPoint="GetPrivateProfileStringA")]
        private static extern int GetPrivateProfileStringA([MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpApplicationName, [MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpSchlüsselName, [MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpDefault, [MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpReturnedString, [In] int nSize, [MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpFileName);
        [DllImport("kernel32", SetLastError=true, CharSet=CharSet.Unicode, ExactSpelling=true, EntryPoint="GetPrivateProfileStringW")]
        	private static extern int GetPrivateProfileStringW([MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpApplicationName, [MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpSchlüsselName, [MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpDefault, [MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpReturnedString, [In] int nSize, [MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpFileName);
        [DllImport("kernel32", SetLastError=true, CharSet=CharSet.Ansi, ExactSpelling=true, EntryPoint="WritePrivateProfileStringA")]
        	private static extern int WritePrivateProfileStringA([MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpApplicationName, [MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpKeyName, [MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpString, [MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpFileName);
        [DllImport("kernel32", SetLastError=true, CharSet=CharSet.Unicode, ExactSpelling=true, EntryPoint="WritePrivateProfileStringW")]
        	private static extern int WritePrivateProfileStringW([MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpApplicationName, [MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpKeyName, [MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpString, [MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpFileName);
        /// <summary>
        /// Bound to WritePrivateProfileStringA with the key and value slots typed as int. Passing 0
        /// for both sends null pointers, which the profile API takes as deleting the whole section.
        /// </summary>
        [DllImport("kernel32", SetLastError=true, CharSet=CharSet.Ansi, ExactSpelling=true, EntryPoint="WritePrivateProfileStringA")]
        	private static extern int DeletePrivateProfileSection([MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string Section, [In] int NoKey, [In] int NoSetting, [MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string FileName);
        [DllImport("kernel32", SetLastError=true, CharSet=CharSet.Ansi, ExactSpelling=true, EntryPoint="GetPrivateProfileSectionNamesA")]
        	private static extern int GetPrivateProfileSectionNames(byte[] lpszReturnBuffer, int nSize, [MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpFileName);
        [DllImport("kernel32", SetLastError=true, CharSet=CharSet.Ansi, ExactSpelling=true, EntryPoint="GetPrivateProfileSectionA")]
        	private static extern int GetPrivateProfileSectionString([MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpApplicationName, byte[] lpszReturnBuffer, int nSize, [MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpFileName);
        [DllImport("kernel32", SetLastError=true, CharSet=CharSet.Ansi, ExactSpelling=true, EntryPoint="GetPrivateProfileSectionA")]
        	private static extern int GetPrivateProfileSectionStringA([MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpApplicationName, byte[] lpszReturnBuffer, int nSize, [MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpFileName);
        [DllImport("kernel32", SetLastError=true, CharSet=CharSet.Unicode, ExactSpelling=true, EntryPoint="GetPrivateProfileSectionW")]
        	private static extern int GetPrivateProfileSectionStringW([MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpApplicationName, byte[] lpszReturnBuffer, int nSize, [MarshalAs(UnmanagedType.VBByRefStr)] [In] [Out] ref string lpFileName);
        /// <summary>
        /// WertLesen sets these four at the end of every call, after the placeholder replacement
        /// and the length cap.
        /// </summary>
        private string LastWertLesenResult;
        private string LastWertLesenSection;
        private string LastWertLesenValue;
        private string LastWertLesenPfad;
        /// <summary>
        /// Set by each STREAM edit. DoWriteCacheFlush writes the text only while this is true, and
        /// clears it after writing.
        /// </summary>
        private bool LastStreamChanged;
        /// <summary>
        /// Set by FlushAfterChange after every object-cache edit. FlushObject2Disk and
        /// Flush_Object2Disk save only while it is true. It is a separate flag from the IniFile's
        /// own DataChanged.
        /// </summary>
        private bool DataChanged = false;
        /// <summary>
        /// When true, object-cache edits stay in memory until DoWriteCacheFlush saves them, either
        /// called directly or through BackupAnlegen or DateiLöschen.
        /// </summary>
        public bool NoAutoFlush = false;
        /// <summary>
        /// The IniFile that all object-cache calls work on. The property setter is synchronized on
        /// this instance; the getter is not.
        /// </summary>
        [AccessedThroughProperty("LastIniFileObject")]
        private IniFile _LastIniFileObject;
        /// <summary>
        /// Set only by the constructor that takes an IniFile. When true, every read, write and
        /// delete goes to that object instead of the file.
        /// </summary>
        private bool UseObjectCache;
        /// <summary>
        /// Remembers a successful cache probe so it is not repeated. While it is false, every
        /// Add2Memcache and GetFromMemCache call on this object probes again.
        /// </summary>
        private bool CacheServiceRunning;
        /// <summary>
        /// How long WaitForLock keeps retrying before it takes over an existing lock file. The
        /// parameterless constructor sets 5000.
        /// </summary>
        private long ConstMaxLockWaitTimeMilliSEC;
        /// <summary>
        /// In-memory reader over the current INI text in stream mode. Each STREAM edit replaces it
        /// with a reader over the edited text, and DoWriteCacheFlush closes and clears it.
        /// </summary>
        private StreamReader LastStream;
        /// <summary>
        /// UseStreamWriteCache sends writes and deletes to the in-memory text. UseStreamReadCache,
        /// or the write flag, makes WertLesen read from that text.
        /// </summary>
        private bool UseStreamWriteCache;
        private bool UseStreamReadCache;
        /// <summary>
        /// Set to true by a failed cache probe. The two cache methods reset it to false just before
        /// probing, so its value reflects only the latest probe.
        /// </summary>
        private bool DoNotUseMemCache = false;
        /// <summary>
        /// Re-entry guard for Flush_Object2Disk. While a save runs, another call returns false
        /// instead of writing, and FlushObject2DiskTHREAD then waits and retries.
        /// </summary>
        private bool FlushObject2Disk_Lock = false;
        private IniFile LastIniFileObject
        {
            get { return this._LastIniFileObject; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {

                this._LastIniFileObject = value;

            }
        }

        public bool DoNotRetryWhenRead;
        /// <summary>
        /// Chooses the W profile functions and UTF-16 file encoding. A ForceUnicode argument of '1'
        /// to WertLesen or WertSchreiben turns it on for the rest of this object's life, and
        /// nothing turns it back off.
        /// </summary>
        public bool UseUniCode = false;
        /// <summary>
        /// Stores a value in the shared cache under lower-cased, trimmed section and key names. An
        /// empty section takes the key's name and an empty key takes the section's, so
        /// Add2Memcache('', 'Port', v) stores under 'port'/'port'. When both are empty nothing is
        /// stored. Every failure is swallowed.
        /// </summary>
        public void Add2Memcache(string sSection, string sKey, string sValue, string CacheName = "")
        {
            try
            {
                if (MemCache == null)
                    MemCache = new Win32Cache("Selravio.ini.Cache_");
                if ((MemCache != null))
                {
                    // The probe runs on each call until it succeeds once. After that the result is
                    // reused and the cache is assumed to be working.
                    if (!CacheServiceRunning)
                    {
                        DoNotUseMemCache = false;
                        CacheServiceRunning = CheckEnecsys();
                    }
                    if (CacheServiceRunning)
                    {
                        // A short-lived IniFile sharing MemCache does the actual store. It adds
                        // the hashing of the cache name done in IniFile.MemCacheKey.
                        var MyPlainHelper = new IniFile(ref MemCache);
                        if ((MyPlainHelper != null))
                        {
                            // An empty cache name defaults to 'MemCache', so calls with and
                            // without that name reach the same entries.
                            if (Operators.CompareString(CacheName, "", false) == 0)
                                CacheName = "MemCache";
                            if (Operators.CompareString(sSection, "", false) == 0 & Operators.CompareString(sKey, "", false) != 0)
                            {
                                sSection = sKey;
                            }
                            if (Operators.CompareString(sKey, "", false) == 0 & Operators.CompareString(sSection, "", false) != 0)
                            {
                                sKey = sSection;
                            }
                            if (Operators.CompareString(sSection, "", false) != 0 & Operators.CompareString(sKey, "", false) != 0)
                            {
                                MyPlainHelper.Add2Memcache(Strings.LCase(Strings.Trim(sSection)), Strings.LCase(Strings.Trim(sKey)), sValue, CacheName);
                            }
                            if (MyPlainHelper != null)
                                MyPlainHelper = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex6 = ex;
                var projectError = "Error: " + ex6.Message;
                Information.Err().Clear();
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Reads a value stored by Add2Memcache, with the same defaulting and lower-casing of
        /// names, so a lookup with matching arguments finds what the store put in. It returns ''
        /// when the probe fails, when the entry is missing, or when anything throws.
        /// </summary>
        public string GetFromMemCache(string sSection, string sKey, string CacheName = "")
        {
            string empty;
            try
            {
                if (MemCache == null)
                    MemCache = new Win32Cache("Selravio.ini.Cache_");
                if ((MemCache == null))
                {
                    empty = "";
                }
                else
                {
                    if (!CacheServiceRunning)
                    {
                        DoNotUseMemCache = false;
                        CacheServiceRunning = CheckEnecsys();
                    }
                    if (!CacheServiceRunning)
                    {
                        empty = "";
                    }
                    else
                    {
                        // The helper's GetFromMemCache already turns a missing mapping into '', so
                        // a cache miss returns '' without reaching the catch below.
                        var MyPlainHelper = new IniFile(ref MemCache);
                        string result = "";
                        empty = "";
                        if ((MyPlainHelper != null))
                        {
                            if (Operators.CompareString(CacheName, "", false) == 0)
                                CacheName = "MemCache";
                            if (Operators.CompareString(sSection, "", false) == 0 & Operators.CompareString(sKey, "", false) != 0)
                            {
                                sSection = sKey;
                            }
                            if (Operators.CompareString(sKey, "", false) == 0 & Operators.CompareString(sSection, "", false) != 0)
                            {
                                sKey = sSection;
                            }
                            result = MyPlainHelper.GetFromMemCache(Strings.LCase(Strings.Trim(sSection)), Strings.LCase(Strings.Trim(sKey)), CacheName);
                        }
                        empty = result;
                        if (MyPlainHelper != null)
                            MyPlainHelper = null;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex6 = ex;
                string projectError = "Error: " + ex6.Message;
                empty = "";
                Information.Err().Clear();
                ProjectData.ClearProjectError();
            }
            return empty;
        }

        /// <summary>
        /// Writes out whatever the active cache holds. The object cache goes through
        /// FlushObject2Disk. The stream cache's text is written only when it has unsaved edits.
        /// With neither cache on, nothing happens.
        /// </summary>
        public void DoWriteCacheFlush()
        {
            string filename = "";
            string backName = "";
            try
            {
                if (this.UseObjectCache)
                {
                    this.FlushObject2Disk();
                }
                else if (this.UseStreamWriteCache && this.LastStreamChanged)
                {
                    // filename starts out empty, so here it always takes Pfad; the next check then
                    // writes that same value back to Pfad.
                    if (Operators.CompareString(filename, "", false) == 0)
                    {
                        filename = Pfad;
                    }
                    if (Operators.CompareString(filename, "", false) != 0)
                    {
                        Pfad = filename;
                    }
                    if ((LastStream != null))
                    {
                        // The current file is moved aside rather than copied. After a successful
                        // write, a.ini.backup holds the previous contents and a.ini the new text.
                        // If the write leaves no a.ini at all, the backup is moved back under the
                        // original name.
                        if (File.Exists(filename))
                        {
                            backName = filename + ".backup";
                            if (File.Exists(backName))
                                File.Delete(backName);
                            File.Move(filename, backName);
                        }
                        FlushStream2Disk(ref LastStream, filename);
                        if ((Operators.CompareString(backName, "", false) != 0) && (!File.Exists(filename) && File.Exists(backName)))
                        {
                            File.Move(backName, filename);
                        }
                        // The reader is dropped after writing, so the next stream-mode call reads
                        // the file that was just written.
                        LastStream.Close();
                        LastStream = null;
                        LastStreamChanged = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                LastError = ex2.Message;
                // On failure the same restore is tried once more. Its own errors are ignored, so
                // LastError keeps the first message.
                try
                {
                    if ((Operators.CompareString(backName, "", false) != 0) && (!File.Exists(filename) && File.Exists(backName)))
                    {
                        File.Move(backName, filename);
                    }
                }
                catch (Exception)
                {
                }
                ProjectData.ClearProjectError();
            }
        }
        #pragma warning disable
        [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        public void WertSchreiben(string Sektion, string Schlüssel, string Wert, [Optional, DefaultParameterValue("")] ref string ForceUnicode)
        {
            if (Operators.CompareString(ForceUnicode, "1", false) == 0)
                this.UseUniCode=true;
            Wert = Strings.Replace(Wert, "\"", "@@chr34@@", 1, -1, CompareMethod.Binary);
            if (UseObjectCache)
            {
                this.WertSchreibenOBJ(Sektion, Schlüssel, Wert);
            }
            else if (UseStreamWriteCache)
            {
                // The returned reader over the edited text becomes the working copy. The file
                // itself changes only on DoWriteCacheFlush.
                this.LastStream = this.WertSchreibenSTREAM(Sektion, Schlüssel, Wert, ref LastStream, Pfad);
            }
            else
            {
                try
                {
                    if (LastStream != null)
                        LastStream = null;

                    StreamReader reader = null;
                    // The direct path writes only when the stored value differs. WertLesen is
                    // given an empty default, so writing '' to a missing key writes nothing.
                    // LastStream was cleared just above, so a stream-reading WertLesen loads the
                    // file afresh.
                    if (Operators.CompareString(WertLesen(Sektion, Schlüssel, "", 1024, ref reader, ref ForceUnicode), Wert, false) != 0)
                    {
                        if (this.UseUniCode)
                        {
                            // A new Unicode file first gets only the bytes FF FE, the UTF-16
                            // little-endian byte order mark, so the file is taken as UTF-16 text
                            // from its first write.
                            if ((Operators.CompareString(Pfad, "", false) != 0) && !File.Exists(Pfad))
                            {
                                byte[] unicodeByteOrderMark = new byte[0];
                                Array.Resize(ref unicodeByteOrderMark, 2);
                                unicodeByteOrderMark[0] = 255;
                                unicodeByteOrderMark[1] = 254;
                                File.WriteAllBytes(Pfad, unicodeByteOrderMark);
                            }
                        }
                        else
                        {
                            if (!File.Exists(Pfad))
                                LastError = "Die Datei " + Pfad + "existiert nicht und wird neu angelegt";
                            // Opening in Binary mode creates a missing file, so the profile call
                            // below finds an existing file. With LockReadWrite the open fails into
                            // the catch when the file cannot be opened exclusively.
                            int FileNumber;
                            FileNumber = FileSystem.FreeFile();
                            if (ReplaceCommaWithDot == true)
                            {
                                if (Strings.InStr(Wert, ",", CompareMethod.Binary) > 0)
                                {
                                    Wert = Strings.Replace(Wert, ",", ".", 1, -1, CompareMethod.Binary);
                                }
                            }

                            FileSystem.FileOpen(FileNumber, Pfad, OpenMode.Binary, OpenAccess.ReadWrite, OpenShare.LockReadWrite, -1);
                            FileSystem.FileClose(FileNumber);
                        }
                        if (Operators.CompareString(Pfad, "", false) == 0)
                        {
                            LastError = "Pfad zur INI-Datei fehlt";
                            return;
                        }
                        else if (Operators.CompareString(Pfad, "", false) != 0)
                        {
                            if (!Directory.Exists(Path.GetDirectoryName(Pfad)))
                            {
                                LastError = "Pfad zur INI-Datei existiet nicht";
                                return;
                            }
                            else
                            {
                                // WaitForLock returns even when it could not take the lock, so the
                                // write goes ahead after at most ConstMaxLockWaitTimeMilliSEC.
                                WaitForLock(Pfad);
                                WritePrivateProfileString(Sektion, Schlüssel, Wert, Pfad, ref ForceUnicode);
                                RemoveLockFile(Pfad);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception ex2 = ex;
                    LastError = ex2.Message;
                    ProjectData.ClearProjectError();
                }
            }
            Information.Err().Clear();
        }
        #pragma warning restore
        /// <summary>
        /// Removes one key by the active mode. The direct path passes null as the value, which the
        /// profile API takes as deleting the key. A missing path or folder only sets LastError.
        /// </summary>
        public void SchlüsselLöschen(string Sektion, string Schlüssel)
        {
            if (UseObjectCache)
            {
                try
                {
                    this.SchlüsselLöschenOBJ(Sektion, Schlüssel);
                }
                catch (Exception ex) { ProjectData.SetProjectError(ex); ProjectData.ClearProjectError(); }

            }
            else if (UseStreamWriteCache)
            {
                // The edited text replaces LastStream; the file changes only on DoWriteCacheFlush.
                LastStream = this.SchlüsselLöschenSTREAM(Sektion, Schlüssel, ref LastStream, Pfad);
            }
            else
            {
                try
                {
                    string ForceUnicode = "";
                    if (Operators.CompareString(Pfad, "", false) == 0)
                    {
                        LastError = "Pfad zur INI-Datei fehlt";
                    }
                    else if (Operators.CompareString(Pfad, "", false) != 0)
                    {
                        if (!Directory.Exists(Path.GetDirectoryName(Pfad)))
                        {
                            LastError = "Pfad zur INI-Datei existiert nicht";
                        }
                        else
                        {
                            WaitForLock(Pfad);
                            WritePrivateProfileString(Sektion, Schlüssel, null, Pfad, ref ForceUnicode);
                            RemoveLockFile(Pfad);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception ex2 = ex;
                    LastError = ex2.Message;
                    ProjectData.ClearProjectError();
                }
            }
        }

        /// <summary>
        /// Removes a whole section by the active mode. Failures in object mode and in direct mode
        /// are also written to the event log. In direct mode the file must already exist.
        /// </summary>
        public void SektionLöschen(string Sektion)
        {
            if (UseObjectCache)
            {
                try
                {
                    this.SektionLöschenObj(Sektion);
                }
                catch (Exception ex) { ProjectData.SetProjectError(ex); PlainHelperThreadSafe.WriteEventLog("Problem 1 in Sektion Loeschen: " + ex.Message, "Selravio", EventLogEntryType.Information, 0); ProjectData.ClearProjectError(); }

            }
            else if (UseStreamWriteCache)
            {
                LastStream = this.SektionLöschenSTREAM(Sektion, ref LastStream, Pfad);
            }
            else
            {
                try
                {
                    if (Operators.CompareString(Pfad, "", false) == 0)
                    {
                        LastError = "Pfad zur INI-Datei fehlt";
                    }
                    else if (!File.Exists(Pfad))
                    {
                        LastError = "Pfad zur INI-Datei fehlt";
                    }
                    else if (Operators.CompareString(Pfad, "", false) != 0)
                    {
                        WaitForLock(Pfad);
                        DeletePrivateProfileSection(ref Sektion, 0, 0, ref Pfad);
                        RemoveLockFile(Pfad);
                    }
                    // Any in-memory stream is dropped, so a later stream read sees the file
                    // without the section.
                    if (LastStream != null)
                        LastStream = null;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception ex2 = ex;
                    LastError = ex2.Message;
                    PlainHelperThreadSafe.WriteEventLog("Problem 2 in Sektion Loeschen: " + ex2.Message, "Selravio", EventLogEntryType.Information, 0);
                    ProjectData.ClearProjectError();
                }

            }
        }

        /// <summary>
        /// Copies the INI file to Zielpfad after flushing pending cache changes, so the copy
        /// includes them. File.Copy does not overwrite, so an existing target ends in LastError.
        /// The lock file is removed even when the copy throws.
        /// </summary>
        public void BackupAnlegen(string Zielpfad)
        {
            DoWriteCacheFlush();
            try
            {
                if (Operators.CompareString(Pfad, "", false) == 0)
                {
                    LastError = "Pfad zur INI-Datei fehlt";
                }
                else if (Operators.CompareString(Pfad, "", false) != 0)
                {
                    if (!Directory.Exists(Path.GetDirectoryName(Pfad)))
                    {
                        LastError = "Zielordner existiert nicht";
                    }
                    else
                    {
                        WaitForLock(Pfad);
                        try
                        {
                            File.Copy(Pfad, Zielpfad);
                        }
                        finally
                        {
                            RemoveLockFile(Pfad);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                LastError = ex2.Message;
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Deletes the INI file under the lock. Pending cache changes are flushed first, so in
        /// object mode the file may be written just before it is deleted. The '.backup' file is
        /// left in place, and a later IniFile load of the same path restores the file from it.
        /// </summary>
        public void DateiLöschen()
        {
            if (Operators.CompareString(Pfad, "", false) == 0)
            {
                LastError = "Pfad zur INI-Datei fehlt";
                return;
            }
            if (Operators.CompareString(Pfad, "", false) != 0)
            {
                DoWriteCacheFlush();
                // Upto here is writing to disk if needed
                try
                {
                    if (!File.Exists(Pfad))
                    {
                        LastError = "Datei existiert nicht mehr";
                    }
                    else
                    {
                        WaitForLock(Pfad);
                        if (File.Exists(Pfad))
                            File.Delete(Pfad);
                        RemoveLockFile(Pfad);
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception ex2 = ex;
                    LastError = ex2.Message;
                    ProjectData.ClearProjectError();
                }
            }
        }
        /// <summary>
        /// Saves the object cache when DataChanged is set and returns the IniFile, or null if
        /// something throws outside the inner handlers. The loop allows 100 passes, but
        /// FlushObject2DiskTHREAD swallows its own errors, so the first pass with DataChanged set
        /// ends it. With DataChanged false, every pass runs without sleeping and nothing is saved.
        /// </summary>
        public IniFile FlushObject2Disk()
        {
            IniFile result;

            try
            {
                if (Operators.CompareString(Pfad, "", false) != 0)
                {
                    int numTryFlush = 0;
                    bool dc = false;
                    numTryFlush = 1;
                    do
                    {
                        try
                        {
                            dc = this.DataChanged;
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            dc = false;
                            ProjectData.ClearProjectError();
                        }
                        // This object's DataChanged is not reset after a save. Later flushes
                        // repeat the backup check, and the IniFile's own flag is what keeps Save
                        // from rewriting unchanged data.
                        if (dc)
                        {
                            try
                            {
                                this.FlushObject2DiskTHREAD();
                                break;
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                Thread.Sleep(99);
                                ProjectData.ClearProjectError();
                            }
                        }
                        checked { ++numTryFlush; }
                    } while (numTryFlush <= 100);
                }
                result = this.LastIniFileObject;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                result = null;
                ProjectData.ClearProjectError();
            }
            return result;
        }
        /// <summary>
        /// Calls Flush_Object2Disk until it reports success, up to 50 times with 19 ms between
        /// tries. A save blocked by FlushObject2Disk_Lock is waited for about 50 × 19 = 950 ms
        /// before the method gives up without a message. Everything runs on the caller's thread.
        /// </summary>
        private void FlushObject2DiskTHREAD()
        {
            int numTryFlush = 0;

            try
            {
                bool DidIt = false;
                bool IsOk = false;
                try
                {
                    if (Operators.CompareString(this.Pfad, "", false) != 0)
                    {
                        IsOk = true;
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
                if (IsOk)
                {
                    numTryFlush = 1;
                    do
                    {
                        try
                        {
                            DidIt = this.Flush_Object2Disk();
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            DidIt = false;
                            ProjectData.ClearProjectError();
                        }
                        if (DidIt)
                        {
                            break;
                        }
                        Thread.Sleep(19);
                        checked { ++numTryFlush; }
                    } while (numTryFlush <= 50);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Makes sure a '.backup' exists, then saves LastIniFileObject to Pfad. It returns false
        /// when another flush holds the lock or when the backup step or the save throws. With no
        /// change pending it returns true without writing.
        /// </summary>
        private bool Flush_Object2Disk()
        {
            bool result = true;

            string BackData = "";
            result = true;
            if (this.DataChanged == false)
            {
                result = true;
            }

            if (this.FlushObject2Disk_Lock == true)
            { result = false; }

            if (FlushObject2Disk_Lock == false & DataChanged == true)
            {
                this.FlushObject2Disk_Lock = true;
                if (DataChanged)
                {
                    string backNamePath = "";
                    // The save runs only for a path containing both ':' and a backslash, such as
                    // C:\data\a.ini. A UNC path like \\srv\share\a.ini has no colon, so it is
                    // skipped while the method still returns true.
                    if ((this.UseObjectCache) && LastIniFileObject != null && (Operators.CompareString(Pfad, "", false) != 0)
                        & (Strings.InStr(this.Pfad, @"\", CompareMethod.Binary) > 0 & Strings.InStr(this.Pfad, ":", CompareMethod.Binary) > 0))
                    {
                        try
                        {
                            backNamePath = this.Pfad + ".backup";
                            // With no backup yet, the current file's text is copied only when the
                            // file is non-empty and not just whitespace, so a blank file never
                            // becomes the backup.
                            if (!File.Exists(backNamePath))
                            {
                                if (System.IO.File.Exists(this.Pfad) && new System.IO.FileInfo(this.Pfad).Length > 0)
                                {
                                    if (!File.Exists(backNamePath))
                                    {
                                        BackData = File.ReadAllText(this.Pfad);
                                        if (Operators.CompareString(Strings.Trim(BackData), "", false) != 0)
                                        {
                                            File.WriteAllText(backNamePath, BackData);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // An existing backup is refreshed only when it is empty and the
                                // INI file is not, so a non-empty backup is kept as it is.
                                Information.Err().Clear();
                                if (new System.IO.FileInfo(backNamePath).Length == 0 && Information.Err().Number == 0 && System.IO.File.Exists(Pfad) && new System.IO.FileInfo(Pfad).Length > 0)
                                {
                                    File.Copy(this.Pfad, backNamePath, true);
                                }
                            }
                            // IniFile.Save loads the object first if needed and writes only when
                            // the object itself has changes.
                            this.LastIniFileObject.Save(this.Pfad);
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            result = false;
                            ProjectData.ClearProjectError();
                        }
                    }
                }

                // The lock is released on every path that took it, because errors from the backup
                // step and the save are caught above.
                this.FlushObject2Disk_Lock = false;

            }
            return result;
        }

        public partial class IniFile
        {
            /// <summary>
            /// The shared cache passed in by the constructor. Add2Memcache and GetFromMemCache do
            /// nothing when it is null.
            /// </summary>
            private Win32Cache Memcache;
            private bool IsLoadingSaving = false;
            /// <summary>
            /// Text this object last put in the memory cache. It starts as ',', which never equals
            /// the trimmed section and key text that is collected, so the first load or save always
            /// stores. After that, text is stored only when it differs, compared trimmed and
            /// lower-cased.
            /// </summary>
            private string LastAddedMemcache = ",";
            public partial class IniSection

            {
                /// <summary>
                /// The owning IniFile. Key and section edits set its DataChanged through this
                /// reference.
                /// </summary>
                private IniFile m_pIniFile;
                private string m_sSection;
                /// <summary>
                /// Keys by name, compared case-insensitively, so 'Port' and 'port' are the same
                /// key.
                /// </summary>
                public Hashtable m_keys;

                public partial class IniKey
                {
                    private string m_sKey;
                    private string m_sValue;
                    /// <summary>
                    /// The owning section. SetName uses it to find clashes and move the entry, and
                    /// Value uses it to mark the file as changed.
                    /// </summary>
                    private IniSection m_section;

                    /// Changes the name of the key to the given name.
                    /// <param name="sKey">The new name.</param>
                    /// <returns>True if the rename succeeded, False if not.</returns>
                    /// <remarks>A rename fails if there is already a key with the given name.</remarks>
                    public bool SetName(string sKey)
                    {
                        sKey = sKey.Trim();

                        // Names compare case-insensitively, so renaming 'port' to 'Port' finds
                        // this key itself and is allowed, storing it again under the new spelling.
                        // Blank names return false.
                        if (sKey.Length != 0)
                        {
                            IniKey pKey = m_section.GetKey(sKey);
                            if (object.ReferenceEquals(pKey, this) || pKey == null)
                            {
                                try
                                {
                                    // The entry is removed under the old name and added under the
                                    // new one, and only then is m_sKey changed, so the table and
                                    // the name stay in step.
                                    m_section.m_keys.Remove(m_sKey);
                                    m_section.m_keys[sKey] = this;

                                    m_sKey = sKey;
                                    return true;
                                }
                                catch (Exception ex)
                                {
                                    ProjectData.SetProjectError(ex);
                                    Exception e = ex;
                                    System.Diagnostics.Trace.WriteLine(e.Message);
                                    ProjectData.ClearProjectError();
                                }
                            }
                        }
                        return false;
                    }
                }
                /// Removes the specified key from the section.
                /// <param name="Key">The key to remove.</param>
                /// <returns>True if the key was removed; False if not.</returns>
                public bool RemoveKey(IniKey Key)
                {

                    // A null key, which GetKey returns for a missing name, gives false. Otherwise
                    // the entry is removed by name, the file is marked changed, and true is
                    // returned even if the name was already gone from the table.
                    if (Key != null)
                    {
                        try
                        {
                            m_keys.Remove(Key.Name);
                            m_pIniFile.DataChanged = true;
                            return true;
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            Exception e = ex;
                            System.Diagnostics.Trace.WriteLine(e.Message);
                            ProjectData.ClearProjectError();
                        }
                    }
                    return false;
                }

                /// Changes the name of the section to the given name.
                /// <param name="sSection">The new name.</param>
                /// <returns>True if the rename succeeded, False if not.</returns>
                /// <remarks>A rename fails if there is already a section with the given name.</remarks>
                public bool SetName(string sSection)
                {
                    sSection = sSection.Trim();

                    // Follows the key rename rules. A blank name fails, and a clash with another
                    // section (ignoring case) fails, while a new spelling of the section's own
                    // name succeeds.
                    if (sSection.Length != 0)
                    {
                        INIDatei.IniFile.IniSection pSection = m_pIniFile.GetSection(sSection);
                        if (object.ReferenceEquals(pSection, this) || pSection == null)
                        {
                            try
                            {
                                m_pIniFile.m_sections.Remove(m_sSection);
                                m_pIniFile.m_sections[sSection] = this;

                                m_sSection = sSection;
                                return true;
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                ProjectData.ClearProjectError();
                            }
                        }
                    }
                    return false;
                }
            }

            /// <summary>
            /// SaveOld raises FileSaved after a complete write, passing the path written; the
            /// handler receives it by ref.
            /// </summary>
            public delegate void FileSavedEventHandler(ref string IniFileName);

            public event FileSavedEventHandler FileSaved;

            /// <summary>
            /// Sections by name, compared case-insensitively; the table is created in the
            /// constructor.
            /// </summary>
            private Hashtable m_sections;
            /// <summary>
            /// Path of the last Load. Load and Save use it when called with ''.
            /// </summary>
            private string LastFileName;
            /// <summary>
            /// Set by any added section or key, changed value or removal. SaveOld writes only while
            /// it is true and clears it after a complete write; LoadOld clears it after parsing.
            /// </summary>
            private bool DataChanged;
            private bool FileExistedOnOpen;
            private int DebugSectionCount = 0;
            /// <summary>
            /// True after a Load whose LoadOld returned true. Load skips reloading the same file
            /// while it is set, and Save loads first when it is not.
            /// </summary>
            private bool FileLoaded = false;
            private const bool Debuggging = false;
            /// <summary>
            /// Re-entry guards for SaveTHREAD and Load: a call made while the flag is set returns
            /// at once.
            /// </summary>
            private bool SaveLock = false;
            private bool LoadLock = false;
            /// <summary>
            /// Lets CleanupFolder scan the folder only once per IniFile.
            /// </summary>
            private bool FolderCleanUpDone = false;
            /// <summary>
            /// Set after any cache failure in this object and never cleared, so this IniFile stops
            /// using the memory cache for good.
            /// </summary>
            private bool DoNotUseMemCache;
            /// <summary>
            /// Memo of the last section found by GetSection and the last key set by SetKeyValue.
            /// ClearCaches and Load reset them, so a removed or reloaded section is not handed out.
            /// </summary>
            private INIDatei.IniFile.IniSection lastSection;
            private INIDatei.IniFile.IniSection.IniKey lastKey;
            public void ClearCaches()
            {
                try
                {
                    Information.Err().Clear();
                    this.lastSection = null;
                    this.lastKey = null;
                    Information.Err().Clear();
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }

            /// <summary>
            /// Fills the section table from the memory cache or from the file. The cache entry is
            /// used when it has two leading '|'-separated fields followed by text with CRLF line
            /// breaks. Otherwise the file is read, after first restoring it from '.backup' or
            /// creating it when it is missing or at most 10 bytes. Returns true when at least one
            /// section results. Any exception is logged and a restart flag is written to the
            /// registry.
            /// </summary>
            private bool LoadOld(string sFileName, bool bMerge = false, bool AllowNewFile = false)
            {
                bool result;
                string currentLine = "";
                bool MemCacheUpdateNeeded = false;
                bool DataReadFromFile = false;

                result = false;

                string oldIni = "";
                string OldIniFromMemCache = "";
                string FileFromCache = "";
                string SecondsFromMemCache = "";
                try
                {
                    string Section = "";
                    INIDatei.IniFile.IniSection pSection = null;

                    // CommentRegEx matches lines whose first non-blank character is '#'.
                    // SectionRegEx needs at least two characters between the brackets: '[ Main ]'
                    // gives 'Main', but '[A]' fails and goes to the bracket fallback below.
                    // KeyRegEx takes the key up to its last non-blank character before the first
                    // '=', and the rest of the line as the value.
                    Regex CommentRegEx = new Regex(@"^([\s]*#.*)",
                        RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    Regex SectionRegEx = new Regex(@"^[\s]*\[[\s]*([^\[\s].*[^\s\]])[\s]*\][\s]*$",
                        RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    Regex KeyRegEx = new Regex(@"^\s*([^=]*[^\s])[^=]*=(.*)",
                        RegexOptions.IgnoreCase | RegexOptions.Singleline);

                    int i = 0;
                    // An empty name means the file of the previous load.
                    if (Operators.CompareString(sFileName, "", false) == 0)
                    {
                        sFileName = LastFileName;
                    }

                    // The cached copy is looked up with the file name as the cache name.
                    if (!DoNotUseMemCache)
                    {
                        OldIniFromMemCache = GetFromMemCache("MemFile", "Cache", sFileName);
                    }
                    else
                    {
                        OldIniFromMemCache = "";
                    }


                    // A cached entry 'f1|f2|[A]\r\nx=1\r\n' is cut to '[A]\r\nx=1\r\n' here: the
                    // first field is dropped, then the second, and only text containing a CRLF is
                    // parsed.
                    if (!string.IsNullOrEmpty(OldIniFromMemCache) && OldIniFromMemCache.IndexOf("|") >= 0)
                    {
                        FileFromCache = OldIniFromMemCache.Split('|')[0];
                        if (FileFromCache != "")
                        {
                            OldIniFromMemCache = Strings.Right(OldIniFromMemCache, Strings.Len(OldIniFromMemCache) - Strings.Len(FileFromCache) - 1);
                            if (OldIniFromMemCache.IndexOf("|") >= 0)
                            {
                                SecondsFromMemCache = OldIniFromMemCache.Split('|')[0];
                                if (SecondsFromMemCache != "")
                                {
                                    OldIniFromMemCache = Strings.Right(OldIniFromMemCache, Strings.Len(OldIniFromMemCache) - Strings.Len(SecondsFromMemCache) - 1);
                                    if (Strings.InStr(OldIniFromMemCache, "\r\n", CompareMethod.Binary) > 0)
                                    {
                                        string[] MemLines = Strings.Split(OldIniFromMemCache, "\r\n", -1, CompareMethod.Binary);
                                        if (MemLines.Length > 0)
                                        {
                                            // Without bMerge the table is emptied first. With
                                            // bMerge, cached sections join those already present,
                                            // and a key that already exists takes the new value.
                                            if (!bMerge)
                                            {
                                                DebugSectionCount = 0;
                                                RemoveAllSections();
                                            }


                                            foreach (string CurLine in MemLines)
                                            {

                                                // Reset on every line and again after the loop, so
                                                // parsing alone does not leave the object marked as
                                                // changed.
                                                DataChanged = false;

                                                // NULs and stray line-break characters are removed,
                                                // and lines left empty are skipped.
                                                currentLine = CurLine.Replace("\0", "");
                                                currentLine = currentLine.Replace("\n", "");
                                                currentLine = currentLine.Replace("\r", "");

                                                if (Operators.CompareString(currentLine, string.Empty, false) != 0)
                                                {
                                                    Match m = null;
                                                    if ((CommentRegEx.Match(currentLine).Success))
                                                    {
                                                        m = CommentRegEx.Match(currentLine);
                                                        // Comment lines only update Section and add nothing
                                                        // to the table.
                                                        Section = m.Groups[0].Value;
                                                    }
                                                    else if ((SectionRegEx.Match(currentLine).Success))
                                                    {
                                                        m = SectionRegEx.Match(currentLine);
                                                        Section = Strings.Trim(m.Groups[1].Value);
                                                        pSection = AddSection(Section);
                                                    }
                                                    else if (Strings.Left(Strings.Trim(currentLine), 1) == "[" & Strings.Right(Strings.Trim(currentLine), 1) == "]")
                                                    {
                                                        string sTemp = "";
                                                        sTemp = Strings.Trim(currentLine);
                                                        if (Operators.CompareString(sTemp, "", false) != 0)
                                                        {
                                                            if (Operators.CompareString(Strings.Left(sTemp, 1), "[", false) == 0)
                                                            {
                                                                sTemp = Strings.Trim(Strings.Right(sTemp, Strings.Len(sTemp) - 1));
                                                            }
                                                            if (Operators.CompareString(Strings.Right(sTemp, 1), "]", false) == 0)
                                                            {
                                                                sTemp = Strings.Trim(Strings.Left(sTemp, Strings.Len(sTemp) - 1));
                                                            }
                                                            Section = sTemp;
                                                            pSection = AddSection(sTemp);
                                                        }
                                                    }

                                                    else if (KeyRegEx.Match(currentLine).Success && pSection != null)
                                                    {
                                                        string sKey;
                                                        string sValue;
                                                        // With exactly one '=', the regex groups give key
                                                        // and value. With more, the key is the text before
                                                        // the first '=' and the value is everything after
                                                        // it: 'url=a=b' has length 7 with '=' at 4, so the
                                                        // value is the right 3 characters, 'a=b'.
                                                        if (Strings.Split(currentLine, "=", -1, CompareMethod.Binary).Length == 2)
                                                        {
                                                            m = KeyRegEx.Match(currentLine);
                                                            sKey = Strings.Trim(m.Groups[1].Value);
                                                            sValue = Strings.Trim(m.Groups[2].Value);
                                                        }
                                                        else
                                                        {
                                                            sKey = Strings.Trim(Strings.Split(currentLine, "=", -1, CompareMethod.Binary)[0]);
                                                            sValue = Strings.Trim(Strings.Right(currentLine, Strings.Len(currentLine) - Strings.InStr(currentLine, "=", CompareMethod.Binary)));
                                                        }
                                                        // AddKey returns the existing key for a repeated
                                                        // name, so a later line with the same key overwrites
                                                        // the earlier value.
                                                        pSection.AddKey(sKey).Value = sValue;
                                                        oldIni = oldIni + currentLine + "\r\n";
                                                    }
                                                }
                                            }

                                            // A successful cache parse refreshes LastSecond and
                                            // skips the file. DataChanged is cleared before that
                                            // call, so it ends up true whenever the stored
                                            // LastSecond differs from the current value.
                                            if (m_sections.Count > 0)
                                            {
                                                DataReadFromFile = true;
                                                result = true;
                                                DataChanged = false;
                                                SetKeyValue("Selravio", "LastSecond", Conversions.ToString(PlainHelper.SecondsFromMidnight));

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (DataReadFromFile == false)
                    {
                        if (Operators.CompareString(sFileName, "", false) == 0)
                        {
                            sFileName = LastFileName;
                        }
                        if (!bMerge)
                        {
                            DebugSectionCount = 0;
                            RemoveAllSections();
                        }
                        Section = "";
                        // A file that is missing or at most 10 bytes long is treated as needing
                        // recovery from the backup.
                        if (System.IO.File.Exists(sFileName))
                        {
                            if ((new System.IO.FileInfo(sFileName).Length) <= 10)
                            {
                                MemCacheUpdateNeeded = true;
                            }
                        }
                        else
                        {
                            MemCacheUpdateNeeded = true;
                        }

                        StreamReader sr = null;

                        FileExistedOnOpen = true;
                        Information.Err().Clear();

                        if (MemCacheUpdateNeeded)
                        {
                            // When loadin file we check if the the backup file available if so the local file will be overwitten with the backupfile
                            // because the backup-file is written when an ini object is bejing flushed
                            string BackupINIContent = "";

                            if (System.IO.File.Exists(sFileName + ".backup"))
                            {
                                BackupINIContent = System.IO.File.ReadAllText(sFileName + ".backup");
                                if (BackupINIContent == null)
                                    BackupINIContent = "";
                                if (Operators.CompareString(BackupINIContent, "", false) != 0)
                                {
                                    // The backup is accepted only when it contains the marker
                                    // section header and a 'LastSecond=' line, both compared
                                    // case-insensitively. Otherwise it counts as empty.
                                    if (Strings.InStr(Strings.LCase(BackupINIContent), Strings.LCase("[Selravio]"), CompareMethod.Binary) > 0)
                                    {
                                        if (Strings.InStr(Strings.LCase(BackupINIContent), Strings.LCase("LastSecond="), CompareMethod.Binary) <= 0)
                                        {
                                            BackupINIContent = "";
                                        }
                                    }
                                    else
                                    {
                                        BackupINIContent = "";
                                    }
                                }
                                if (Operators.CompareString(BackupINIContent, "", false) != 0)
                                {
                                    System.IO.File.WriteAllText(sFileName, BackupINIContent);
                                }
                                else
                                {
                                    // AllowNewFile matters only when a backup file exists but is
                                    // unusable. A missing or tiny file is rewritten with the
                                    // marker text further down in every case.
                                    if (AllowNewFile)
                                    {
                                        System.IO.File.WriteAllText(sFileName, "[Selravio]\r\nLastSecond=" + PlainHelper.SecondsFromMidnight + "\r\n");
                                    }
                                }
                            }

                        }



                        if (System.IO.File.Exists(sFileName))
                        {
                            if ((new System.IO.FileInfo(sFileName).Length) > 10)
                            {
                                MemCacheUpdateNeeded = false;
                            }
                            else
                            {
                                // The marker text is a section header plus a LastSecond line
                                // holding PlainHelper.SecondsFromMidnight, always longer than 10
                                // bytes, so the parse below runs and finds one section.
                                System.IO.File.WriteAllText(sFileName, "[Selravio]\r\nLastSecond=" + PlainHelper.SecondsFromMidnight + "\r\n");
                            }
                        }
                        else
                        {
                            System.IO.File.WriteAllText(sFileName, "[Selravio]\r\nLastSecond=" + PlainHelper.SecondsFromMidnight + "\r\n");
                        }
                        bool Exists = System.IO.File.Exists(sFileName);


                        if ((new System.IO.FileInfo(sFileName).Length) > 10)
                        {
                            // Opening is tried up to five times, 19 ms apart. An IOException while
                            // opening leaves sr null and leads to the next try.
                            i = 1;
                            do
                            {
                                if (sr != null)
                                    sr = null;
                                Information.Err().Clear();
                                try
                                {
                                    sr = new StreamReader(sFileName, System.Text.Encoding.Default);
                                }
                                catch (IOException)
                                {
                                    sr = null;
                                }
                                if (((!(sr == null)) & Information.Err().Number == 0))
                                {
                                    break;
                                }
                                Thread.Sleep(19);
                                checked { i = i + 1; }
                            } while (i <= 5);
                            if (sr != null)
                            {
                                while (!sr.EndOfStream)
                                {
                                    DataChanged = false;
                                    // Each line is trimmed as a whole before the NULs are removed
                                    // and the line is parsed.
                                    currentLine = Strings.Replace(Strings.Trim(sr.ReadLine()), "\0", "", 1, -1, CompareMethod.Binary);
                                    currentLine = currentLine.Replace("\n", "");
                                    currentLine = currentLine.Replace("\r", "");

                                    if (Operators.CompareString(currentLine, string.Empty, false) != 0)
                                    {
                                        Match m = null;
                                        if ((CommentRegEx.Match(currentLine).Success))
                                        {
                                            m = CommentRegEx.Match(currentLine);
                                            Section = m.Groups[0].Value;
                                        }
                                        else if ((SectionRegEx.Match(currentLine).Success))
                                        {
                                            m = SectionRegEx.Match(currentLine);
                                            Section = Strings.Trim(m.Groups[1].Value);
                                            pSection = AddSection(Section);
                                            // Section and key lines are collected in oldIni, the
                                            // text that goes to the memory cache. Comments and
                                            // lines that are not parsed are left out.
                                            oldIni = oldIni + currentLine + "\r\n";

                                        }
                                        else if (Strings.Left(Strings.Trim(currentLine), 1) == "[" & Strings.Right(Strings.Trim(currentLine), 1) == "]")
                                        {
                                            string sTemp = "";
                                            sTemp = Strings.Trim(currentLine);
                                            if (Operators.CompareString(sTemp, "", false) != 0)
                                            {
                                                if (Operators.CompareString(Strings.Left(sTemp, 1), "[", false) == 0)
                                                {
                                                    sTemp = Strings.Trim(Strings.Right(sTemp, Strings.Len(sTemp) - 1));
                                                }
                                                if (Operators.CompareString(Strings.Right(sTemp, 1), "]", false) == 0)
                                                {
                                                    sTemp = Strings.Trim(Strings.Left(sTemp, Strings.Len(sTemp) - 1));
                                                }
                                                Section = sTemp;
                                                pSection = AddSection(sTemp);
                                                oldIni = oldIni + currentLine + "\r\n";
                                            }

                                        }

                                        else if (KeyRegEx.Match(currentLine).Success && (pSection != null))
                                        {
                                            string sKey;
                                            string sValue;
                                            if (Strings.Split(currentLine, "=", -1, CompareMethod.Binary).Length == 2)
                                            {
                                                m = KeyRegEx.Match(currentLine);

                                                sKey = Strings.Trim(m.Groups[1].Value);
                                                sValue = Strings.Trim(m.Groups[2].Value);
                                            }
                                            else
                                            {
                                                sKey = Strings.Trim(Strings.Split(currentLine, "=", -1, CompareMethod.Binary)[0]);
                                                sValue = Strings.Trim(Strings.Right(currentLine, Strings.Len(currentLine) - Strings.InStr(currentLine, "=", CompareMethod.Binary)));
                                            }
                                            pSection.AddKey(sKey).Value = sValue;
                                            oldIni = oldIni + currentLine + "\r\n";
                                        }
                                    }
                                }


                                sr.Close();
                                if (!DoNotUseMemCache)
                                {
                                    // The parsed text goes to the cache only when it differs from
                                    // what this object last stored, compared trimmed and
                                    // lower-cased. The entry has the form 'seconds|process
                                    // name|text'.
                                    if ((Operators.CompareString(Strings.Trim(Strings.LCase(LastAddedMemcache)), "", false) == 0) | (Operators.CompareString(Strings.Trim(Strings.LCase(LastAddedMemcache)), Strings.Trim(Strings.LCase(oldIni)), false) != 0))
                                    {
                                        Add2Memcache("MemFile", "Cache", PlainHelper.SecondsFromMidnight + "|" + Process.GetCurrentProcess().ProcessName + "|" + oldIni);
                                        LastAddedMemcache = oldIni;
                                    }
                                }


                                DebugSectionCount = m_sections.Count;

                            }
                            sr = null;
                            Information.Err().Clear();
                            // Refreshing LastSecond can mark the object as changed. DataChanged is
                            // cleared after it, so a plain load does not by itself lead to a save.
                            if (m_sections.Count > 0)
                            {
                                SetKeyValue("Selravio", "LastSecond", Conversions.ToString(PlainHelper.SecondsFromMidnight));
                                result = true;
                                DataChanged = false;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception ex2 = ex;
                    // Any failure while loading sets a restart flag in the registry and writes the
                    // message to the event log, then the result reached so far is returned.
                    PlainHelper.set_RegistryRW_STR("HKLM\\Software\\Selravio\\Solar\\restart", true, true, "1");
                    string sWrite = ex2.Message;
                    PlainHelperThreadSafe.WriteEventLog4Solar("loadold: " + sWrite, 324);
                    ProjectData.ClearProjectError();
                }
                Information.Err().Clear();
                return result;
            }
            /// <summary>
            /// Writes the sections to sFileName, or to the last loaded file when given ''. It loads
            /// first when nothing is loaded, writes only when something changed, and swallows all
            /// errors, so the outcome shows only in DataChanged and the FileSaved event.
            /// </summary>
            public void Save(string sFileName = "")
            {
                if (this.FileLoaded == false)
                {
                    this.Load();
                }
                if (this.FileLoaded == true & this.DataChanged == true)
                {
                    if (Operators.CompareString(sFileName, "", false) == 0)
                    {
                        sFileName = this.LastFileName;
                    }
                    // A first save sets LastFileName, so later calls with '' go to the same file.
                    if (Operators.CompareString(this.LastFileName, "", false) == 0)
                    {
                        this.LastFileName = sFileName;
                    }

                    try
                    {
                        this.SaveTHREAD(sFileName);
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }

                }
            }
            /// <summary>
            /// Writes all sections to a temporary 'name.&lt;guid&gt;' file, copies it over the
            /// target, copies the target to '.backup', then deletes the temporary file. It returns
            /// true when there is nothing to write. After a write it returns true only once the
            /// target exists with more than 5 bytes, which also clears DataChanged and raises
            /// FileSaved.
            /// </summary>
            private bool SaveOld(string sFileName = "")
            {
                bool result;
                string data = "";
                string oldIni = "";
                Information.Err().Clear();

                result = false;

                if ((Sections.Count == 0 | FileLoaded == false | DataChanged == false))
                {
                    result = true;
                }

                if ((Sections.Count > 0 & FileLoaded == true & DataChanged == true))
                {
                    if (Information.Err().Number == 0)
                    {
                        // LastSecond is refreshed before writing, so every saved file carries the
                        // PlainHelper.SecondsFromMidnight value at save time.
                        SetKeyValue("Selravio", "LastSecond", Conversions.ToString(PlainHelper.SecondsFromMidnight));
                        if (Operators.CompareString(sFileName, "", false) == 0)
                        {
                            sFileName = LastFileName;
                        }

                        int sw = 0;

                        if (DataChanged == false)
                        {
                            result = true;
                            Information.Err().Clear();
                            return result;
                        }

                        string guidstr = PlainHelper.GUIDstr;
                        guidstr = Strings.Replace(guidstr, " ", "", 1, -1, CompareMethod.Binary);
                        guidstr = Strings.Replace(guidstr, "-", "", 1, -1, CompareMethod.Binary);
                        // For C:\data\a.ini the temporary name is C:\data\a.ini.<guid>, where
                        // spaces and dashes have been removed from the GUID text.
                        string SaveFilename = sFileName + "." + guidstr;
                        try
                        {

                            // Temporary copies of this file left from earlier saves are removed
                            // before writing; see CleanupFolder.
                            CleanupFolder(ref SaveFilename);

                            // Only a path with a drive colon and a backslash is written. Any other
                            // name is skipped and the method returns false.
                            if (Strings.InStr(sFileName, ":", CompareMethod.Binary) > 0 & Strings.InStr(sFileName, @"\", CompareMethod.Binary) > 0)
                            {
                                StreamWriter sw1 = null;
                                sw = 1;
                                do
                                {
                                    if (sw1 != null)
                                        sw1 = null;
                                    Information.Err().Clear();
                                    // Up to five tries, 199 ms apart, each truncating the
                                    // temporary file because append is false. If the constructor
                                    // throws, control leaves this loop for the catch below.
                                    sw1 =new StreamWriter(SaveFilename, false, System.Text.Encoding.Default);
                                    if (((sw1 != null) & Information.Err().Number == 0))
                                    {
                                        break;
                                    }
                                    System.Threading.Thread.Sleep(199);
                                    checked { ++sw; }
                                } while (sw <= 5);
                                if (sw1 == null)
                                {
                                    Information.Err().Clear();
                                }
                                else
                                {
                                    sw1.BaseStream.Seek(0L, System.IO.SeekOrigin.Begin);
                                    Information.Err().Clear();

                                    // Sections and keys come from Hashtables, so their order in
                                    // the written file is the table's order, not the order they
                                    // were loaded in. Keys with an empty value are not written, so
                                    // setting a value to '' drops the key from the file.
                                    foreach (INIDatei.IniFile.IniSection ss in Sections)
                                    {
                                        data = "";
                                        data = string.Format("[{0}]", ss.Name);
                                        if (Operators.CompareString(data, "", false) != 0)
                                        {
                                            oldIni = oldIni + data + "\r\n";
                                            sw1.WriteLine(data);
                                        }
                                        foreach (INIDatei.IniFile.IniSection.IniKey KeyAndValue in ss.Keys)
                                        {
                                            if (Operators.CompareString(KeyAndValue.Value, string.Empty, false) != 0)
                                            {
                                                data = "";
                                                data = string.Format("{0}={1}", KeyAndValue.Name, KeyAndValue.Value);
                                                if (Operators.CompareString(data, "", false) != 0)
                                                {
                                                    // Key lines are added to oldIni only while the
                                                    // memory cache is in use; section headers are always
                                                    // added.
                                                    if (DoNotUseMemCache is false)
                                                    {
                                                        oldIni = oldIni + data + "\r\n";
                                                    }
                                                    sw1.WriteLine(data);
                                                }
                                            }
                                        }

                                    }
                                    sw1.Flush();
                                    sw1.Close();
                                    sw1 = null;
                                    if (!DoNotUseMemCache)
                                    {
                                        if ((Operators.CompareString(Strings.Trim(Strings.LCase(LastAddedMemcache)), "", false) == 0) | (Operators.CompareString(Strings.Trim(Strings.LCase(LastAddedMemcache)), Strings.Trim(Strings.LCase(oldIni)), false) != 0))
                                        {
                                            Add2Memcache("MemFile", "Cache", PlainHelper.SecondsFromMidnight + "|" + Process.GetCurrentProcess().ProcessName + "|" + oldIni);
                                            LastAddedMemcache = oldIni;
                                        }
                                    }

                                    if (File.Exists(SaveFilename))
                                    {
                                        // The target is overwritten from the finished temporary
                                        // copy and then copied to '.backup', so after this step
                                        // the backup matches the file just saved.
                                        File.Copy(SaveFilename, sFileName, true);
                                        File.Copy(sFileName, sFileName + ".backup", true);

                                        if (File.Exists(SaveFilename))
                                        {
                                            File.Delete(SaveFilename);
                                        }
                                        if (File.Exists(sFileName))
                                        {
                                            // A target longer than 5 bytes counts as written. Only
                                            // then is DataChanged cleared, so a failed save is
                                            // tried again on the next Save.
                                            if (new System.IO.FileInfo(sFileName).Length > 5)
                                            {
                                                DataChanged = false;
                                                result = true;

                                                // The handler is copied to a local first, so the
                                                // null check and the call use the same delegate.
                                                FileSavedEventHandler fse = FileSaved;

                                                if (fse != null)
                                                    fse(ref sFileName);


                                            }

                                        }

                                    }
                                    else
                                    {
                                        PlainHelperThreadSafe.WriteEventLog4Solar("File Does not exist :" + sFileName, 6000);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            Exception ex2 = ex;

                            PlainHelperThreadSafe.WriteEventLog4Solar("Write exception" + ex2.Message , 1000);
                            // CleanupFolder has already run once for this object and returns at
                            // once here, so the explicit delete is what removes the temporary
                            // file.
                            CleanupFolder(ref SaveFilename);
                            if (File.Exists(SaveFilename))
                            {
                                File.Delete(SaveFilename);
                            }

                            result = false;
                            ProjectData.ClearProjectError();
                        }

                    }
                }
                Information.Err().Clear();

                Information.Err().Clear();
                return result;
            }
            /// <summary>
            /// Removes the section by its name and clears the lookup memos. A null section gives
            /// false. Otherwise DataChanged is set and true is returned, even when the name was
            /// already gone from the table.
            /// </summary>
            public bool RemoveSection(INIDatei.IniFile.IniSection Section)
            {
                bool result;
                if (Section != null)
                {
                    if (this.m_sections == null)
                    {
                        this.Load();
                    }
                    this.DataChanged = true;
                    try
                    {
                        this.m_sections.Remove(Section.Name);
                        this.ClearCaches();
                        result = true;
                        return result;
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }
                }
                result = false;
                return result;
            }


        }

        /// <summary>
        /// Access flags used by Win32Cache: it maps views for writing with FILE_MAP_ALL_ACCESS and
        /// opens and maps for reading with FILE_MAP_READ.
        /// </summary>
        [Flags]
        internal enum Win32FileMapAccess
        {
            FILE_MAP_COPY = 1,
            FILE_MAP_WRITE = 2,
            FILE_MAP_READ = 4,
            FILE_MAP_ALL_ACCESS = 983071
        }


        /// <summary>
        /// Win32 imports, constants and structs used by Win32Mutex and Win32Cache. Handles and
        /// pointers in these signatures and structs are held as int.
        /// </summary>
        internal class ApiHelper
        {
            internal const int PAGE_READWRITE = 4;
            internal const int SECURITY_WORLD_RID = 0;
            internal const byte ACL_REVISION = 2;
            internal const int WRITE_DAC = 262144;
            internal const int WRITE_OWNER = 524288;
            internal const int GENERIC_ALL = 268435456;
            internal const int SECURITY_DESCRIPTOR_REVISION = 1;
            internal const int SYNCHRONIZE = 1048576;
            internal const int STANDARD_RIGHTS_REQUIRED = 983040;
            internal const int MUTANT_QUERY_STATE = 1;
            internal const int MUTEX_ALL_ACCESS = 2031617;
            internal const int MUTEX_MODIFY_STATE = 1;
            internal const int STATUS_ABANDONED_WAIT_0 = 128;
            internal const int STATUS_WAIT_0 = 0;
            internal const int WAIT_TIMEOUT = 258;
            internal const int WAIT_ABANDONED = 128;
            internal const int WAIT_OBJECT_0 = 0;
            internal const int INFINITE = -1;
            private const int FORMAT_MESSAGE_FROM_SYSTEM = 4096;
            [DllImport("advapi32.dll", EntryPoint = "InitializeSecurityDescriptor", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int InitializeSecurityDescriptor(ref INIDatei.ApiHelper.SECURITY_DESCRIPTOR pSecurityDescriptor, int dwRevision);
            [DllImport("advapi32.dll", EntryPoint = "SetSecurityDescriptorDacl", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int SetSecurityDescriptorDacl(ref INIDatei.ApiHelper.SECURITY_DESCRIPTOR pSecurityDescriptor, int bDaclPresent, IntPtr pDacl, int bDaclDefaulted);
            [DllImport("advapi32.dll", EntryPoint = "AllocateAndInitializeSid", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int AllocateAndInitializeSid(ref INIDatei.ApiHelper.SID_IDENTIFIER_AUTHORITY pIdentifierAuthority, byte nSubAuthorityCount, int nSubAuthority0, int nSubAuthority1, int nSubAuthority2, int nSubAuthority3, int nSubAuthority4, int nSubAuthority5, int nSubAuthority6, int nSubAuthority7, ref IntPtr lpPSid);
            [DllImport("advapi32.dll", EntryPoint = "GetLengthSid", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int GetLengthSid(ref IntPtr pSid);
            [DllImport("advapi32.dll", EntryPoint = "IsValidSid", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int IsValidSid(IntPtr pSid);
            [DllImport("advapi32.dll", EntryPoint = "InitializeAcl", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int InitializeAcl(ref byte pAcl, int nAclLength, int dwAclRevision);
            [DllImport("advapi32.dll", EntryPoint = "AddAccessDeniedAce", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int AddAccessDeniedAce(ref byte pAcl, int dwAceRevision, int AccessMask, IntPtr pSid);
            [DllImport("advapi32.dll", EntryPoint = "AddAccessAllowedAce", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int AddAccessAllowedAce(ref byte pAcl, int dwAceRevision, int AccessMask, IntPtr pSid);
            [DllImport("kernel32", EntryPoint = "CreateMutexA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int CreateMutex(ref INIDatei.ApiHelper.SECURITY_ATTRIBUTES lpMutexAttributes, int bInitialOwner, [MarshalAs(UnmanagedType.VBByRefStr), In, Out] ref string lpName);
            [DllImport("advapi32.dll", EntryPoint = "FreeSid", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern void FreeSid(ref IntPtr pSid);
            [DllImport("advapi32.dll", EntryPoint = "GetSidIdentifierAuthority", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern IntPtr GetSidIdentifierAuthority(ref IntPtr pSid);
            [DllImport("kernel32", EntryPoint = "ReleaseMutex", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int ReleaseMutex(int hMutex);
            [DllImport("kernel32", EntryPoint = "OpenMutexA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int OpenMutex(int dwDesiredAccess, int bInheritHandle, [MarshalAs(UnmanagedType.VBByRefStr), In, Out] ref string lpName);
            [DllImport("kernel32", EntryPoint = "WaitForSingleObject", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int WaitForSingleObject(int hHandle, int dwMilliseconds);
            [DllImport("kernel32", EntryPoint = "CreateFileMappingA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            public static extern int CreateFileMapping(IntPtr hFile, ref INIDatei.ApiHelper.SECURITY_ATTRIBUTES lpFileMappigAttributes, int flProtect, int dwMaximumSizeHigh, int dwMaximumSizeLow, [MarshalAs(UnmanagedType.VBByRefStr), In, Out] ref string lpName);
            [DllImport("kernel32", EntryPoint = "OpenFileMappingA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            public static extern int OpenFileMapping(int dwDesiredAccess, int bInheritHandle, [MarshalAs(UnmanagedType.VBByRefStr), In, Out] ref string lpName);
            [DllImport("kernel32", EntryPoint = "MapViewOfFile", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern IntPtr MapViewOfFile(int hFileMappingObject, int dwDesiredAccess, int dwFileOffsetHigh, int dwFileOffsetLow, int dwNumberOfBytesToMap);
            [DllImport("kernel32", EntryPoint = "UnmapViewOfFile")]
            internal static extern bool UnmapViewOfFile(IntPtr lpBaseAddress);
            [DllImport("kernel32", EntryPoint = "CloseHandle", SetLastError = true)]
            internal static extern bool CloseHandle(IntPtr hFile);
            [DllImport("kernel32", EntryPoint = "FormatMessage")]
            private static extern int FormatMessage(int dwFlags, IntPtr lpSource, int dwMessageId, int dwLanguageId, StringBuilder lpBuffer, int nSize, IntPtr Arguments);
            public ApiHelper()
            {
            }
            internal static int VarPtr(object o)
            {
                GCHandle pinnedHandle = GCHandle.Alloc(RuntimeHelpers.GetObjectValue(o), GCHandleType.Pinned);
                IntPtr iptr = pinnedHandle.AddrOfPinnedObject();
                int address = iptr.ToInt32();
                pinnedHandle.Free();
                return address;
            }
            /// <summary>
            /// Turns a Win32 error code into the system's message text. FormatMessage returns the
            /// number of characters written, or 0 on failure, which gives ''.
            /// </summary>
            internal static string GetWin32ErrorMessage(int lcError)
            {
                StringBuilder stringBuilder = new StringBuilder(1024);
                int length = FormatMessage(FORMAT_MESSAGE_FROM_SYSTEM, IntPtr.Zero, lcError, 0, stringBuilder, 1024, IntPtr.Zero);
                return stringBuilder.ToString(0, length);
            }
            internal struct ACE_HEADER
            {
                internal byte AceStructure;
                internal byte AceFlags;
                internal short AceSize;
            }
            internal struct ACCESS_ALLOWED_ACE
            {
                internal INIDatei.ApiHelper.ACE_HEADER Header;
                internal int Mask;
                internal int SidStart;
            }
            internal struct ACCESS_DENIED_ACE
            {
                internal INIDatei.ApiHelper.ACE_HEADER Header;
                internal int Mask;
                internal int SidStart;
            }
            internal struct ACL
            {
                internal byte AclRevision;
                internal byte Sbz1;
                internal short AclSize;
                internal short AceCount;
                internal short Sbz2;
            }
            /// <summary>
            /// Win32Mutex and Win32Cache fill this with lpSecurityDescriptor 0 and bInheritHandle
            /// 0, so their objects get default security and their handles are not inherited.
            /// </summary>
            internal struct SECURITY_ATTRIBUTES
            {
                internal int nLength;
                internal int lpSecurityDescriptor;
                internal int bInheritHandle;
            }
            internal struct SECURITY_DESCRIPTOR
            {
                internal byte Revision;
                internal byte Sbz1;
                internal int Control;
                internal int Owner;
                internal int Group;
                internal INIDatei.ApiHelper.ACL Sacl;
                internal INIDatei.ApiHelper.ACL Dacl;
            }
            internal struct SID_IDENTIFIER_AUTHORITY
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
                internal byte[] Value;
            }
        }
        /// <summary>
        /// Wraps a named system mutex, so Win32Cache calls in any process take turns on the same
        /// key. Wait opens or creates the mutex and blocks until it is owned. Release gives up
        /// ownership and closes the handle, so Wait and Release must be paired, and each Wait opens
        /// a fresh handle.
        /// </summary>
        internal sealed class Win32Mutex : IDisposable
        {
            private int mMutex;
            private string mName;
            public Win32Mutex(string lcName)
            {
                this.mMutex = 0;
                this.mName = "";
                this.mName = lcName;
            }
            /// <summary>
            /// CreateMutex returns a handle to the existing mutex when the name is already in use,
            /// so every process using the same cache name and key shares one mutex. It is created
            /// unowned, since bInitialOwner is 0.
            /// </summary>
            private void Create()
            {
                INIDatei.ApiHelper.SECURITY_ATTRIBUTES securityAttributes = default(INIDatei.ApiHelper.SECURITY_ATTRIBUTES);
                securityAttributes.nLength = Marshal.SizeOf<INIDatei.ApiHelper.SECURITY_ATTRIBUTES>(securityAttributes);
                securityAttributes.bInheritHandle = 0;
                securityAttributes.lpSecurityDescriptor = 0;
                this.mMutex = INIDatei.ApiHelper.CreateMutex(ref securityAttributes, 0, ref this.mName);
                if (this.mMutex == 0)
                {
                    throw new Exception("CreateMutex failed: " + Marshal.GetLastWin32Error().ToString());
                }
            }
            public void Wait()
            {
                this.Create();
                // With INFINITE the wait returns only once the mutex is owned, abandoned or the
                // call fails; anything other than WAIT_OBJECT_0 ends in an exception.
                int waitResult = INIDatei.ApiHelper.WaitForSingleObject(this.mMutex, INIDatei.ApiHelper.INFINITE);
                switch (waitResult)
                {
                case INIDatei.ApiHelper.WAIT_OBJECT_0:
                    return;
                case INIDatei.ApiHelper.WAIT_ABANDONED:
                    throw new Exception("WAIT_ABANDONED returned by WaitForSingleObject");
                }
                if (waitResult == INIDatei.ApiHelper.WAIT_TIMEOUT)
                {
                    throw new Exception("Timed out waiting for mutex-ownership.");
                }
                throw new Exception("Unexpected result returned by WaitForSingleObject");
            }
            /// <summary>
            /// Does nothing when no handle is held. A failing ReleaseMutex throws before the handle
            /// is closed.
            /// </summary>
            public void Release()
            {
                if (this.mMutex != 0)
                {
                    if (INIDatei.ApiHelper.ReleaseMutex(this.mMutex) == 0)
                    {
                        throw new Exception("ReleaseMutex failed: " + Marshal.GetLastWin32Error().ToString());
                    }
                    INIDatei.ApiHelper.CloseHandle(new IntPtr(this.mMutex));
                    this.mMutex = 0;
                }
            }
            /// <summary>
            /// Closes the handle without releasing ownership. Close and Dispose both end here.
            /// </summary>
            private void Dispose(bool lcDisposing)
            {
                Monitor.Enter(this);
                try
                {
                    if (this.mMutex != 0)
                    {
                        INIDatei.ApiHelper.CloseHandle(new IntPtr(this.mMutex));
                        this.mMutex = 0;
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            public void Dispose()
            {
                GC.SuppressFinalize(this);
                this.Dispose(true);
            }
            public void Close()
            {
                this.Dispose();
            }
        }
        /// <summary>
        /// Keeps named values in shared memory. Each key gets a file mapping backed by the paging
        /// file, named from the cache prefix and the key, holding a 4-byte length followed by
        /// BinaryFormatter bytes. A mutex with a matching name guards it. Other processes can open
        /// the mapping by name while the creating process keeps its handle in m_objCache.
        /// </summary>
        public sealed class Win32Cache : IDisposable
        {
            private string m_strCacheName;
            /// <summary>
            /// Maps each mapping name to the handle of a mapping this instance created. Holding
            /// that handle is what keeps the named mapping alive after Assign returns.
            /// </summary>
            private Hashtable m_objCache;
            public Win32Cache(string lcCacheName)
            {
                this.m_strCacheName = "";
                this.m_objCache = new Hashtable();
                this.m_strCacheName = lcCacheName;
            }
            /// <summary>
            /// Normalises a key for use in object names by removing '@', '=', '\' and ':' and
            /// trimming, so 'C:\a=b' becomes 'Cab'. A backslash would otherwise be read as a
            /// namespace separator in the object name. A null or empty key throws
            /// ArgumentNullException.
            /// </summary>
            private void FormatLKEY(ref string lcKey)
            {
                if (object.Equals(lcKey, null) || lcKey.Length == 0)
                {
                    throw new ArgumentNullException("lcKey is null or empty.");
                }
                lcKey = Strings.Trim(Strings.Replace(lcKey, "@", "", 1, -1, CompareMethod.Binary));
                lcKey = Strings.Replace(lcKey, "=", "", 1, -1, CompareMethod.Binary);
                lcKey = Strings.Replace(lcKey, @"\", "", 1, -1, CompareMethod.Binary);
                lcKey = Strings.Trim(Strings.Replace(lcKey, ":", "", 1, -1, CompareMethod.Binary));
                lcKey = lcKey.Trim();
            }
            /// <summary>
            /// Rejects null, empty, or trimmed keys longer than 100 characters. Assign and Contents
            /// call it after FormatLKEY, so the limit applies to the normalised key.
            /// </summary>
            private void ValidateKey(string lcKey)
            {
                if (object.Equals(lcKey, null) || lcKey.Length == 0)
                {
                    throw new ArgumentNullException("lcKey is null or empty.");
                }
                lcKey = lcKey.Trim();
                if (lcKey.Length > 100)
                {
                    throw new ArgumentException("lcKey is too long.");
                }
            }
            /// <summary>
            /// Serialises lcData and writes it to a fresh mapping while holding the key's mutex,
            /// replacing any mapping this instance made earlier for that key. A 300-byte payload
            /// needs a 304-byte mapping: bytes 0-3 hold the length and bytes 4-303 the data. A null
            /// lcData throws; errors after that are caught here and not reported.
            /// </summary>
            public void Assign(string lcKey, object lcData)
            {
                IntPtr viewPointer = default(IntPtr);
                MemoryStream memoryStream = null;
                INIDatei.Win32Mutex win32Mutex = null;
                int mappingHandle = 0;
                this.FormatLKEY(ref lcKey);
                this.ValidateKey(lcKey);
                if (object.Equals(RuntimeHelpers.GetObjectValue(lcData), null))
                {
                    throw new ArgumentNullException("lcData is null.");
                }
                try
                {
                    memoryStream = new MemoryStream();
                    new BinaryFormatter().Serialize(memoryStream, RuntimeHelpers.GetObjectValue(lcData));
                    memoryStream.Seek(0L, SeekOrigin.Begin);
                    win32Mutex = new INIDatei.Win32Mutex(this.GetMutexHandleName(lcKey));
                    win32Mutex.Wait();
                    string lcName = this.GetFileMappingName(lcKey);
                    // Closing the earlier handle lets the name be created afresh instead of
                    // reopening the old mapping, as long as no other process still holds it.
                    // Remove waits on the same named mutex, which this thread already owns, and a
                    // Win32 mutex lets its owner wait on it again.
                    if (this.m_objCache.ContainsKey(lcName))
                    {
                        this.Remove(lcKey);
                    }
                    INIDatei.ApiHelper.SECURITY_ATTRIBUTES securityAttributes = default(INIDatei.ApiHelper.SECURITY_ATTRIBUTES);
                    securityAttributes.nLength = Marshal.SizeOf<INIDatei.ApiHelper.SECURITY_ATTRIBUTES>(securityAttributes);
                    securityAttributes.bInheritHandle = 0;
                    securityAttributes.lpSecurityDescriptor = 0;
                    // A file handle of -1 asks for a mapping backed by the paging file rather than
                    // a disk file. The size is the payload plus 4 bytes for the length prefix.
                    mappingHandle = INIDatei.ApiHelper.CreateFileMapping(new IntPtr(-1), ref securityAttributes, INIDatei.ApiHelper.PAGE_READWRITE, 0, checked((int)(unchecked(memoryStream.Length + 4L))), ref lcName);
                    if (mappingHandle == 0)
                    {
                        throw new IOException("CreateFileMapping failed: " + INIDatei.ApiHelper.GetWin32ErrorMessage(Marshal.GetLastWin32Error()));
                    }
                    this.m_objCache[lcName] = mappingHandle;
                    viewPointer = INIDatei.ApiHelper.MapViewOfFile(mappingHandle, (int)INIDatei.Win32FileMapAccess.FILE_MAP_ALL_ACCESS, 0, 0, checked((int)memoryStream.Length + 4));
                    if (object.Equals(viewPointer, IntPtr.Zero))
                    {
                        throw new IOException("MapViewOfFile failed: " + INIDatei.ApiHelper.GetWin32ErrorMessage(Marshal.GetLastWin32Error()));
                    }
                    Marshal.WriteInt32(viewPointer, 0, checked((int)memoryStream.Length));
                    int offset = 4;
                    byte[] buffer = new byte[1024];
                    int bytesRead;
                    // The data is copied in 1 KB chunks after the 4-byte prefix, and the loop
                    // stops on the first short read: 2500 bytes go as 1024, 1024 and 452.
                    do
                    {
                        bytesRead = memoryStream.Read(buffer, 0, buffer.Length);
                        if (bytesRead > 0)
                        {
                            Marshal.Copy(buffer, 0, new IntPtr(checked(viewPointer.ToInt32() + offset)), bytesRead);
                            offset = checked(offset + bytesRead);
                        }
                    }
                    while (bytesRead == buffer.Length);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
                finally
                {
                    // The mapping handle stays open in m_objCache, so the data outlives this call.
                    // Only the view, the mutex and the stream are released.
                    if (!object.Equals(viewPointer, IntPtr.Zero))
                    {
                        INIDatei.ApiHelper.UnmapViewOfFile(viewPointer);
                    }
                    if (!object.Equals(win32Mutex, null))
                    {
                        win32Mutex.Release();
                        win32Mutex.Close();
                    }
                    if (!object.Equals(memoryStream, null))
                    {
                        memoryStream.Close();
                    }
                }
            }
            /// <summary>
            /// Returns the object stored under the key, or null when its length prefix is 0. It
            /// maps the first 4 bytes to read the length, then maps length + 4 bytes to copy the
            /// data, all while holding the key's mutex. A missing mapping raises IOException, which
            /// the IniFile callers catch.
            /// </summary>
            public object Contents(string lcKey)
            {
                IntPtr ptr = default(IntPtr);
                object result;
                int mappingHandle;
                INIDatei.Win32Mutex win32Mutex = null;
                this.FormatLKEY(ref lcKey);
                this.ValidateKey(lcKey);
                win32Mutex = new INIDatei.Win32Mutex(this.GetMutexHandleName(lcKey));
                try
                {
                    win32Mutex.Wait();
                    string lcName = this.GetFileMappingName(lcKey);
                    mappingHandle = INIDatei.ApiHelper.OpenFileMapping((int)INIDatei.Win32FileMapAccess.FILE_MAP_READ, 0, ref lcName);
                    if (mappingHandle <= 0)
                    {
                        throw new IOException(string.Concat(new string[]
                        {
                            "No cache named ",
                            lcKey,
                            " was found: ",INIDatei.ApiHelper.GetWin32ErrorMessage(
                            Marshal.GetLastWin32Error())
                        }));
                    }
                    BinaryReader binaryReader = null;
                    int dataLength = 0;
                    try
                    {
                        ptr = INIDatei.ApiHelper.MapViewOfFile(mappingHandle, (int)INIDatei.Win32FileMapAccess.FILE_MAP_READ, 0, 0, 4);
                        if (object.Equals(ptr, IntPtr.Zero))
                        {
                            throw new IOException("MapViewOfFailed failed: " + INIDatei.ApiHelper.GetWin32ErrorMessage(Marshal.GetLastWin32Error()));
                        }
                        // The first view is closed before the second mapping is opened, so the
                        // length is read and the data is copied in two separate steps under the
                        // same mutex ownership.
                        dataLength = Marshal.ReadInt32(ptr);
                    }
                    finally
                    {
                        if (!object.Equals(binaryReader, null))
                        {
                            binaryReader.Close();
                        }
                        INIDatei.ApiHelper.CloseHandle(new IntPtr(mappingHandle));
                        if (!object.Equals(ptr, IntPtr.Zero))
                        {
                            INIDatei.ApiHelper.UnmapViewOfFile(ptr);
                        }
                    }
                    if (dataLength == 0)
                    {
                        result = null;
                        return result;
                    }
                    lcName = this.GetFileMappingName(lcKey);
                    mappingHandle = INIDatei.ApiHelper.OpenFileMapping((int)INIDatei.Win32FileMapAccess.FILE_MAP_READ, 0, ref lcName);
                    if (mappingHandle <= 0)
                    {
                        throw new IOException("OpenFileMapping failed: " + INIDatei.ApiHelper.GetWin32ErrorMessage(Marshal.GetLastWin32Error()));
                    }
                    try
                    {
                        ptr = INIDatei.ApiHelper.MapViewOfFile(mappingHandle, (int)INIDatei.Win32FileMapAccess.FILE_MAP_READ, 0, 0, checked(dataLength + 4));
                        if (object.Equals(ptr, IntPtr.Zero))
                        {
                            int lastWin32Error = Marshal.GetLastWin32Error();
                            throw new IOException(lastWin32Error.ToString());
                        }
                        byte[] cacheBytes = new byte[checked(dataLength + 1)];
                        Marshal.Copy(new IntPtr(checked(ptr.ToInt32() + 4)), cacheBytes, 0, dataLength);
                        MemoryStream memoryStream = new MemoryStream(cacheBytes);
                        memoryStream.Seek(0L, SeekOrigin.Begin);
                        BinaryFormatter formatter = new BinaryFormatter();
                        // The binder accepts only string and primitive types, so stored data of
                        // any other type makes Deserialize throw SerializationException.
                        formatter.Binder = new PrimitiveTypesBinder();
                        object objectValue = RuntimeHelpers.GetObjectValue(formatter.Deserialize(memoryStream));
                        memoryStream.Close();
                        result = objectValue;
                        return result;
                    }
                    finally
                    {
                        INIDatei.ApiHelper.CloseHandle(new IntPtr(mappingHandle));
                        if (!object.Equals(ptr, IntPtr.Zero))
                        {
                            INIDatei.ApiHelper.UnmapViewOfFile(ptr);
                        }
                    }
                }
                finally
                {
                    win32Mutex.Release();
                    win32Mutex.Close();
                }
            }
            /// <summary>
            /// Closes this instance's handle for the key and forgets it. Once no process holds a
            /// handle, the named mapping is gone and Contents fails for that key in every process.
            /// Keys this instance never assigned are ignored.
            /// </summary>
            public void Remove(string lcKey)
            {
                INIDatei.Win32Mutex win32Mutex = null;
                this.FormatLKEY(ref lcKey);
                win32Mutex = new INIDatei.Win32Mutex(this.GetMutexHandleName(lcKey));
                try
                {
                    win32Mutex.Wait();
                    string key = this.GetFileMappingName(lcKey);
                    if (this.m_objCache.ContainsKey(key))
                    {
                        INIDatei.ApiHelper.CloseHandle(new IntPtr(Conversions.ToInteger(this.m_objCache[key])));
                        this.m_objCache.Remove(key);
                    }
                }
                finally
                {
                    win32Mutex.Release();
                    win32Mutex.Close();
                }
            }
            public void Dispose()
            {
                GC.SuppressFinalize(this);
            }
            private void Dispose(bool lcDisposing)
            {
                Monitor.Enter(this);
                try
                {
                    if (lcDisposing && this.m_objCache.Count > 0)
                    {
                        string[] cacheKeys = new string[checked(this.m_objCache.Count - 1 + 1)];
                        this.m_objCache.Keys.CopyTo(cacheKeys, 0);
                        int upperBound = Information.UBound(cacheKeys, 1);
                        for (int index = 0; index <= upperBound; index = checked(index + 1))
                        {
                            this.Remove(cacheKeys[index]);
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            /// <summary>
            /// Mapping and mutex names share the cache prefix and the normalised key and differ
            /// only in 'mmf_' versus 'mutex_', so each key has its own lock.
            /// </summary>
            private string GetFileMappingName(string lcKey)
            {
                this.FormatLKEY(ref lcKey);
                return this.m_strCacheName + "mmf_" + lcKey;
            }
            private string GetMutexHandleName(string lcKey)
            {
                this.FormatLKEY(ref lcKey);
                return this.m_strCacheName + "mutex_" + lcKey;
            }

            private sealed class PrimitiveTypesBinder : SerializationBinder
            {
                public override Type BindToType(string assemblyName, string typeName)
                {
                    // Type.GetType with false returns null for a type it cannot resolve, and that
                    // also ends in the exception below.
                    Type type = Type.GetType(typeName + ", " + assemblyName, false);
                    if (type != null && (type == typeof(string) || type.IsPrimitive))
                    {
                        return type;
                    }
                    throw new SerializationException("Type not allowed in cache: " + typeName);
                }
            }
        }

    }

    partial class INIDatei
    {
        /// <summary>
        /// Set from the constructor argument. When true, FlushAfterChange holds the lock file while
        /// the object is saved.
        /// </summary>
        private bool WriteLockOnFlush;

        /// <summary>
        /// Leaves every mode flag off, so an instance built only this way uses the profile API
        /// directly.
        /// </summary>
        public INIDatei()
        {
            ConstMaxLockWaitTimeMilliSEC = 5000;
            Pfad = "";
            LastError = "";
            Filename = "";
        }

        /// <summary>
        /// Opens the INI file at IniPath through an IniFile object (the object cache): reads go
        /// to the object, writes change it and are flushed to disk unless NoAutoFlush is set.
        /// A given IniFile object is used as it is, else a new one is made and handed back.
        /// Read_IniFile loads the file now instead of on first use; WriteLockInsteadOfReadLockIfPossible
        /// takes the lock file while the object is written to disk.
        /// </summary>
        public INIDatei(string IniPath, bool WriteLockInsteadOfReadLockIfPossible, bool Read_IniFile, ref IniFile pIniFile) : this()
        {
            // A null path becomes '', so the checks elsewhere that compare against '' treat it as
            // a missing path.
            Pfad = IniPath ?? "";
            Filename = Path.GetFileName(Pfad);
            UseObjectCache = true;
            WriteLockOnFlush = WriteLockInsteadOfReadLockIfPossible;
            if (pIniFile == null)
            {
                if (MemCache == null)
                    MemCache = new Win32Cache("Selravio.ini.Cache_");
                // Passing the same IniFile to several INIDatei objects makes them share one
                // in-memory copy of the file.
                pIniFile = new IniFile(ref MemCache);
            }
            LastIniFileObject = pIniFile;
            // Without Read_IniFile, the first read or write loads the file through OpenObject.
            if (Read_IniFile)
                LastIniFileObject.Load(Pfad);
        }

        /// <summary>
        /// True when the shared memory cache (named file mappings) answers: a value put in can be
        /// read back.
        /// </summary>
        private bool CheckEnecsys()
        {
            try
            {
                if (MemCache == null)
                    MemCache = new Win32Cache("Selravio.ini.Cache_");
                // The probe value is the current PlainHelper.SecondsFromMidnight, so the read-back
                // is checked against what this call stored. Any exception, such as a mapping that
                // cannot be opened, sets DoNotUseMemCache and reports false.
                string probe = Conversions.ToString(PlainHelper.SecondsFromMidnight);
                MemCache.Assign("enecsys", probe);
                return Operators.CompareString(Conversions.ToString(MemCache.Contents("enecsys")), probe, false) == 0;
            }
            catch (Exception)
            {
                DoNotUseMemCache = true;
                return false;
            }
        }

        /// <summary>
        /// Returns LastIniFileObject, creating it on first use. Load runs on every call but returns
        /// at once once the same path is loaded, so repeated calls are cheap. A load that found no
        /// sections is tried again on each call.
        /// </summary>
        private IniFile OpenObject()
        {
            if (LastIniFileObject == null)
            {
                if (MemCache == null)
                    MemCache = new Win32Cache("Selravio.ini.Cache_");
                LastIniFileObject = new IniFile(ref MemCache);
            }
            LastIniFileObject.Load(Pfad);
            return LastIniFileObject;
        }

        /// <summary>
        /// Marks this object as changed and, unless NoAutoFlush is set, saves at once. With
        /// WriteLockOnFlush the lock file is held around the save.
        /// </summary>
        private void FlushAfterChange()
        {
            DataChanged = true;
            if (NoAutoFlush)
                return;
            if (WriteLockOnFlush)
                WaitForLock(Pfad);
            FlushObject2Disk();
            if (WriteLockOnFlush)
                RemoveLockFile(Pfad);
        }

        /// <summary>
        /// The value of Schlüssel in Sektion, or Standardwert when there is none. Quotes written
        /// as @@chr34@@ come back as quotes; at most MaxLänge characters are returned.
        /// ForceUnicode "1" reads the file as Unicode.
        /// </summary>
        public string WertLesen(string Sektion, string Schlüssel, string Standardwert, int MaxLänge, ref StreamReader pStream, [Optional, DefaultParameterValue("")] ref string ForceUnicode)
        {
            string result = Standardwert;
            if (Operators.CompareString(ForceUnicode, "1", false) == 0)
                UseUniCode = true;
            try
            {
                // Object mode: a missing section or key, or an empty value, gives Standardwert.
                if (UseObjectCache)
                {
                    IniFile.IniSection section = OpenObject().GetSection(Sektion);
                    IniFile.IniSection.IniKey key = section?.GetKey(Schlüssel);
                    if (key != null && !string.IsNullOrEmpty(key.Value))
                        result = key.Value;
                }
                else if (UseStreamReadCache || UseStreamWriteCache)
                {
                    // Stream mode reuses LastStream when the caller passes none and stores the
                    // reader back, so the file is read from disk once until DoWriteCacheFlush
                    // clears it. FindValue returns the first matching key line, and '' counts as
                    // not found.
                    if (pStream == null)
                        pStream = LastStream;
                    string text = ReadStream(ref pStream, Pfad);
                    LastStream = pStream;
                    string found = FindValue(text, Sektion, Schlüssel);
                    if (found != null && found != "")
                        result = found;
                }
                else
                {
                    // Direct mode: the call fills the buffer of MaxLänge blanks and returns the
                    // number of characters copied. A stored 'abc' read with MaxLänge 1024 returns
                    // 3, and Left yields 'abc'. MaxLänge 0 leaves no room and gives ''; a negative
                    // MaxLänge throws when the buffer is built and ends in Standardwert.
                    string buffer = new string(' ', MaxLänge);
                    string file = Pfad;
                    int length = UseUniCode
                        ? GetPrivateProfileStringW(ref Sektion, ref Schlüssel, ref Standardwert, ref buffer, MaxLänge, ref file)
                        : GetPrivateProfileStringA(ref Sektion, ref Schlüssel, ref Standardwert, ref buffer, MaxLänge, ref file);
                    result = Strings.Left(buffer, length);
                }
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                result = Standardwert;
            }
            // The placeholder is turned back for every mode, and the length cap applies to object
            // and stream results too: MaxLänge 3 turns 'abcdef' into 'abc'.
            result = Strings.Replace(result, "@@chr34@@", "\"", 1, -1, CompareMethod.Binary) ?? "";
            if (MaxLänge > 0 && result.Length > MaxLänge)
                result = result.Substring(0, MaxLänge);
            LastWertLesenResult = result;
            LastWertLesenSection = Sektion;
            LastWertLesenValue = Schlüssel;
            LastWertLesenPfad = Pfad;
            return result;
        }

        /// <summary>
        /// SetKeyValue creates the section and key as needed. FlushAfterChange is called even when
        /// the value was already the same, and the IniFile's own flag then keeps Save from writing.
        /// </summary>
        private void WertSchreibenOBJ(string Sektion, string Schlüssel, string Wert)
        {
            OpenObject().SetKeyValue(Sektion, Schlüssel, Wert);
            FlushAfterChange();
        }

        /// <summary>
        /// GetKey returns null for a missing key, RemoveKey then returns false, and nothing is
        /// flushed.
        /// </summary>
        private void SchlüsselLöschenOBJ(string Sektion, string Schlüssel)
        {
            IniFile.IniSection section = OpenObject().GetSection(Sektion);
            if (section != null && section.RemoveKey(section.GetKey(Schlüssel)))
                FlushAfterChange();
        }

        private void SektionLöschenObj(string Sektion)
        {
            IniFile ini = OpenObject();
            if (ini.RemoveSection(ini.GetSection(Sektion)))
                FlushAfterChange();
        }

        /// <summary>
        /// Each STREAM edit reads the full current text, applies EditText and returns a reader over
        /// the result. The caller stores that reader in LastStream, which holds the working copy in
        /// memory until DoWriteCacheFlush.
        /// </summary>
        private StreamReader WertSchreibenSTREAM(string Sektion, string Schlüssel, string Wert, ref StreamReader pStream, string IniPath)
        {
            string text = ReadStream(ref pStream, IniPath);
            LastStreamChanged = true;
            return TextStream(EditText(text, Sektion, Schlüssel, Wert, false));
        }

        /// <summary>
        /// A null Wert makes EditText remove the key line instead of setting it.
        /// </summary>
        private StreamReader SchlüsselLöschenSTREAM(string Sektion, string Schlüssel, ref StreamReader pStream, string IniPath)
        {
            string text = ReadStream(ref pStream, IniPath);
            LastStreamChanged = true;
            return TextStream(EditText(text, Sektion, Schlüssel, null, false));
        }

        /// <summary>
        /// With removeSection, EditText cuts from the matching header up to the next header.
        /// </summary>
        private StreamReader SektionLöschenSTREAM(string Sektion, ref StreamReader pStream, string IniPath)
        {
            string text = ReadStream(ref pStream, IniPath);
            LastStreamChanged = true;
            return TextStream(EditText(text, Sektion, null, null, true));
        }

        /// <summary>Writes the whole cached text of the stream to the file.</summary>
        private void FlushStream2Disk(ref StreamReader pStream, string IniPath)
        {
            // The text is written as UTF-16 when UseUniCode is set and with Encoding.Default
            // otherwise, whatever encoding the in-memory copy uses.
            string text = ReadStream(ref pStream, IniPath);
            File.WriteAllText(IniPath, text, UseUniCode ? Encoding.Unicode : Encoding.Default);
        }

        /// <summary>
        /// Returns the whole text of pStream, first building it from the file when it is null; a
        /// missing file gives ''. The position is reset and the reader's buffer discarded before
        /// and after reading, because StreamReader reads ahead and a second read would otherwise
        /// return nothing.
        /// </summary>
        private string ReadStream(ref StreamReader pStream, string IniPath)
        {
            if (pStream == null)
            {
                string text = File.Exists(IniPath) ? File.ReadAllText(IniPath, UseUniCode ? Encoding.Unicode : Encoding.Default) : "";
                pStream = TextStream(text);
            }
            pStream.BaseStream.Position = 0;
            pStream.DiscardBufferedData();
            string content = pStream.ReadToEnd();
            pStream.BaseStream.Position = 0;
            pStream.DiscardBufferedData();
            return content;
        }

        /// <summary>
        /// The in-memory copy is always UTF-16, independent of the file's encoding.
        /// </summary>
        private static StreamReader TextStream(string text)
        {
            return new StreamReader(new MemoryStream(Encoding.Unicode.GetBytes(text)), Encoding.Unicode);
        }

        /// <summary>
        /// Scans line by line, tracking whether the last header names Sektion (ignoring case and
        /// outer blanks), and returns the trimmed text after the first '=' of the first matching
        /// key, or null. In '[A]\r\nKey = v\r\n', a search for 'a'/'key' gives 'v'.
        /// </summary>
        private static string FindValue(string text, string Sektion, string Schlüssel)
        {
            bool inSection = false;
            foreach (string raw in Strings.Split(text.Replace("\r\n", "\n"), "\n", -1, CompareMethod.Binary))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), Sektion.Trim(), StringComparison.OrdinalIgnoreCase);
                else if (inSection && line.Contains("=") && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), Schlüssel.Trim(), StringComparison.OrdinalIgnoreCase))
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return null;
        }

        /// <summary>
        /// The INI text with Schlüssel in Sektion set to Wert, or removed (Wert null), or the
        /// whole section removed.
        /// </summary>
        private static string EditText(string text, string Sektion, string Schlüssel, string Wert, bool removeSection)
        {
            // CRLFs are turned into LFs and trailing newlines removed before splitting. An empty
            // text then becomes no lines rather than one empty line.
            var lines = new System.Collections.Generic.List<string>(Strings.Split(text.Replace("\r\n", "\n").TrimEnd('\n'), "\n", -1, CompareMethod.Binary));
            if (lines.Count == 1 && lines[0] == "")
                lines.Clear();
            // sectionStart is the first header matching Sektion, and sectionEnd the next header
            // after it or the end of the list. For '[A]', 'x=1', '[B]', 'y=2' with Sektion 'a',
            // start is 0 and end is 2.
            int sectionStart = -1;
            int sectionEnd = lines.Count;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (!(line.StartsWith("[") && line.EndsWith("]")))
                    continue;
                if (sectionStart >= 0)
                {
                    sectionEnd = i;
                    break;
                }
                if (string.Equals(line.Substring(1, line.Length - 2).Trim(), Sektion.Trim(), StringComparison.OrdinalIgnoreCase))
                    sectionStart = i;
            }
            if (removeSection)
            {
                if (sectionStart >= 0)
                    lines.RemoveRange(sectionStart, sectionEnd - sectionStart);
            }
            else if (sectionStart < 0)
            {
                // A missing section is added at the end together with the key. Deleting from a
                // missing section changes nothing.
                if (Wert != null)
                {
                    lines.Add("[" + Sektion + "]");
                    lines.Add(Schlüssel + "=" + Wert);
                }
            }
            else
            {
                // keyLine ends on the last matching key in the section, so with duplicate keys the
                // last one is changed or removed.
                int keyLine = -1;
                for (int i = sectionStart + 1; i < sectionEnd; i++)
                {
                    string line = lines[i];
                    if (line.Contains("=") && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), Schlüssel.Trim(), StringComparison.OrdinalIgnoreCase))
                        keyLine = i;
                }
                // A new key goes just before the next header. Setting z=3 in section A of the
                // example gives '[A]', 'x=1', 'z=3', '[B]', 'y=2'.
                if (Wert == null)
                {
                    if (keyLine >= 0)
                        lines.RemoveAt(keyLine);
                }
                else if (keyLine >= 0)
                    lines[keyLine] = Schlüssel + "=" + Wert;
                else
                    lines.Insert(sectionEnd, Schlüssel + "=" + Wert);
            }
            // The result always ends with one CRLF; an empty list gives just CRLF.
            return string.Join("\r\n", lines) + "\r\n";
        }

        /// <summary>
        /// Waits until no other writer holds the lock file (IniPath + ".lock"), at most
        /// ConstMaxLockWaitTimeMilliSEC, then takes it. A lock older than that is taken over.
        /// </summary>
        private void WaitForLock(string IniPath)
        {
            string lockFile = IniPath + ".lock";
            DateTime until = DateTime.Now.AddMilliseconds(ConstMaxLockWaitTimeMilliSEC);
            while (true)
            {
                try
                {
                    // FileMode.CreateNew fails when the file exists, so creating the lock file
                    // tests for the lock and takes it in one step. The empty file is closed at
                    // once; its presence alone is the lock.
                    using (new FileStream(lockFile, FileMode.CreateNew, FileAccess.Write, FileShare.None))
                    {
                    }
                    return;
                }
                catch (IOException)
                {
                    // After the deadline the lock file's time is refreshed and the method returns
                    // as if it held the lock. With 5000 ms and 19 ms sleeps that is roughly 260
                    // tries.
                    if (DateTime.Now > until)
                    {
                        try
                        {
                            File.SetLastWriteTime(lockFile, DateTime.Now);
                        }
                        catch (Exception)
                        {
                        }
                        return;
                    }
                    Thread.Sleep(19);
                }
                catch (Exception)
                {
                    // Other errors, such as a missing folder or denied access, end the wait
                    // without a lock.
                    return;
                }
            }
        }

        /// <summary>
        /// Deletes the lock file and ignores any error, so it can also be called after a
        /// WaitForLock that did not create it.
        /// </summary>
        private void RemoveLockFile(string IniPath)
        {
            try
            {
                if (File.Exists(IniPath + ".lock"))
                    File.Delete(IniPath + ".lock");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes (or with a null value deletes) a key through the system's profile functions,
        /// as Unicode when UseUniCode is set or ForceUnicode is "1".
        /// </summary>
        private void WritePrivateProfileString(string Sektion, string Schlüssel, string Wert, string IniPath, [Optional, DefaultParameterValue("")] ref string ForceUnicode)
        {
            if (UseUniCode || Operators.CompareString(ForceUnicode, "1", false) == 0)
                WritePrivateProfileStringW(ref Sektion, ref Schlüssel, ref Wert, ref IniPath);
            else
                WritePrivateProfileStringA(ref Sektion, ref Schlüssel, ref Wert, ref IniPath);
        }

        public partial class IniFile
        {
            /// <summary>
            /// Section names compare case-insensitively; the cache reference is only stored.
            /// </summary>
            public IniFile(ref Win32Cache Cache)
            {
                Memcache = Cache;
                m_sections = new Hashtable(StringComparer.OrdinalIgnoreCase);
            }

            /// <summary>
            /// A live view of the section table. Adding or removing sections while it is being
            /// enumerated makes the enumerator throw.
            /// </summary>
            public ICollection Sections
            {
                get { return m_sections.Values; }
            }

            /// <summary>
            /// Loads the file (or the copy in the memory cache) once; later calls keep what is
            /// loaded unless another file is named. A missing file is made with a [Selravio] section.
            /// </summary>
            public bool Load(string sFileName = "")
            {
                if (Operators.CompareString(sFileName, "", false) == 0)
                    sFileName = LastFileName;
                // The path comparison ignores case, so 'C:\A.ini' after 'c:\a.ini' counts as
                // already loaded.
                if (FileLoaded && string.Equals(sFileName, LastFileName, StringComparison.OrdinalIgnoreCase))
                    return true;
                if (LoadLock || string.IsNullOrEmpty(sFileName))
                    return false;
                LoadLock = true;
                try
                {
                    LastFileName = sFileName;
                    FileLoaded = LoadOld(sFileName, false, true);
                    // The memos are cleared because LoadOld replaces the section objects.
                    lastSection = null;
                    lastKey = null;
                    return FileLoaded;
                }
                finally
                {
                    LoadLock = false;
                }
            }

            /// <summary>
            /// Runs SaveOld on the calling thread. A call made while SaveLock is set returns at
            /// once without saving, and the flag is cleared even when SaveOld throws.
            /// </summary>
            public void SaveTHREAD(string sFileName)
            {
                if (SaveLock)
                    return;
                SaveLock = true;
                try
                {
                    SaveOld(sFileName);
                }
                finally
                {
                    SaveLock = false;
                }
            }

            /// <summary>
            /// Returns the section of that name in any case, or a new one. A blank name gives null.
            /// Only a new section marks the file as changed.
            /// </summary>
            public IniSection AddSection(string sSection)
            {
                sSection = sSection.Trim();
                IniSection s = GetSection(sSection);
                if (s == null && sSection.Length != 0)
                {
                    s = new IniSection(this, sSection);
                    m_sections[sSection] = s;
                    DataChanged = true;
                }
                return s;
            }

            /// <summary>
            /// The memo is used only while the table still holds the name, so a removed section is
            /// not returned. A miss stores null as the memo and returns it.
            /// </summary>
            public IniSection GetSection(string sSection)
            {
                sSection = sSection.Trim();
                if (lastSection != null && string.Equals(lastSection.Name, sSection, StringComparison.OrdinalIgnoreCase) && m_sections.ContainsKey(sSection))
                    return lastSection;
                lastSection = (IniSection)m_sections[sSection];
                return lastSection;
            }

            /// <summary>
            /// Empties the table without setting DataChanged, so clearing it before a reload does
            /// not count as a change.
            /// </summary>
            public void RemoveAllSections()
            {
                m_sections.Clear();
                ClearCaches();
            }

            /// <summary>
            /// Creates the section and key as needed and sets the value. It returns false when
            /// either name is blank, as in SetKeyValue('', 'k', 'v'). The Value setter marks a
            /// change only when the text differs.
            /// </summary>
            public bool SetKeyValue(string sSection, string sKey, string sValue)
            {
                IniSection s = AddSection(sSection);
                IniSection.IniKey k = s?.AddKey(sKey);
                if (k == null)
                    return false;
                k.Value = sValue;
                lastKey = k;
                return true;
            }

            /// <summary>Puts a value into the shared memory cache (named file mappings) under cache, section and key.</summary>
            public void Add2Memcache(string sSection, string sKey, string sValue, string CacheName = "")
            {
                if (DoNotUseMemCache || Memcache == null)
                    return;
                try
                {
                    Memcache.Assign(MemCacheKey(sSection, sKey, CacheName), sValue);
                }
                catch (Exception)
                {
                    DoNotUseMemCache = true;
                }
            }

            /// <summary>
            /// Returns '' for a missing entry, because Contents throws when no mapping has that
            /// name. That same throw also turns the cache off for this object.
            /// </summary>
            public string GetFromMemCache(string sSection, string sKey, string CacheName = "")
            {
                if (DoNotUseMemCache || Memcache == null)
                    return "";
                try
                {
                    return Conversions.ToString(Memcache.Contents(MemCacheKey(sSection, sKey, CacheName))) ?? "";
                }
                catch (Exception)
                {
                    DoNotUseMemCache = true;
                    return "";
                }
            }

            private static string MemCacheKey(string sSection, string sKey, string CacheName)
            {
                // Mapping names are limited in length, so a file path as cache name goes in as its MD5.
                return PlainHelper.GenerateMD5_ASciiHEX(Strings.LCase(CacheName ?? "")) + "_" + Strings.Left(sSection + "_" + sKey, 60);
            }

            /// <summary>
            /// Deletes temporary save copies (name.GUID) that an interrupted save left beside the file.
            /// </summary>
            private void CleanupFolder(ref string SaveFilename)
            {
                try
                {
                    if (FolderCleanUpDone)
                        return;
                    FolderCleanUpDone = true;
                    string folder = Path.GetDirectoryName(SaveFilename);
                    string baseName = Path.GetFileName(SaveFilename);
                    int dot = baseName.LastIndexOf('.');
                    if (dot < 0 || !Directory.Exists(folder))
                        return;
                    // prefix is the name up to and including its last dot; for 'a.ini.<guid>' it
                    // is 'a.ini.'. Files named 'a.ini.' plus exactly 32 hex digits are deleted,
                    // except SaveFilename itself.
                    string prefix = baseName.Substring(0, dot + 1);
                    foreach (string file in Directory.GetFiles(folder))
                    {
                        string name = Path.GetFileName(file);
                        if (name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) && Regex.IsMatch(name.Substring(prefix.Length), "^[0-9A-Fa-f]{32}$") && !string.Equals(file, SaveFilename, StringComparison.OrdinalIgnoreCase))
                            File.Delete(file);
                    }
                }
                catch (Exception)
                {
                }
            }

            public partial class IniSection
            {
                /// <summary>
                /// Keys compare case-insensitively.
                /// </summary>
                protected internal IniSection(IniFile parent, string sSection)
                {
                    m_pIniFile = parent;
                    m_sSection = sSection;
                    m_keys = new Hashtable(StringComparer.OrdinalIgnoreCase);
                }

                public string Name
                {
                    get { return m_sSection; }
                }

                public ICollection Keys
                {
                    get { return m_keys.Values; }
                }

                /// <summary>
                /// Returns the key of that name in any case, or a new one with value ''. A blank
                /// name gives null. Only a new key marks the file as changed.
                /// </summary>
                public IniKey AddKey(string sKey)
                {
                    sKey = sKey.Trim();
                    IniKey k = null;
                    if (sKey.Length != 0)
                    {
                        k = GetKey(sKey);
                        if (k == null)
                        {
                            k = new IniKey(this, sKey);
                            m_keys[sKey] = k;
                            m_pIniFile.DataChanged = true;
                        }
                    }
                    return k;
                }

                public IniKey GetKey(string sKey)
                {
                    // Trimmed, case-insensitive lookup that returns null when the key is absent.
                    return (IniKey)m_keys[sKey.Trim()];
                }

                public partial class IniKey
                {
                    protected internal IniKey(IniSection parent, string sKey)
                    {
                        m_section = parent;
                        m_sKey = sKey;
                        m_sValue = "";
                    }

                    public string Name
                    {
                        get { return m_sKey; }
                    }

                    public string Value
                    {
                        get { return m_sValue; }
                        set
                        {
                            // The comparison is case-sensitive: changing 'a' to 'A' marks the file
                            // as changed, while setting the same text does not.
                            if (Operators.CompareString(m_sValue, value, false) != 0)
                                m_section.m_pIniFile.DataChanged = true;
                            m_sValue = value;
                        }
                    }
                }
            }
        }
    }
}
#pragma warning restore
