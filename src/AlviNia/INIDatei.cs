/*
 * Reads and writes INI-style settings files through one of three paths, chosen by instance flags.
 * The direct path makes Win32 profile-string calls bracketed by WaitForLock and RemoveLockFile.
 * The stream path keeps a reader in LastStream and writes it back in DoWriteCacheFlush. The object
 * path holds an IniFile in memory and saves it through the FlushObject2Disk chain. IniFile parses
 * a file into a Hashtable of IniSection objects, each holding a Hashtable of IniKey objects; it
 * recovers too-short files from a .backup copy and saves through a temporary file. Win32Cache lets
 * processes share serialized values through named page-file mappings, each guarded by a named
 * Win32Mutex, and LoadOld and SaveOld use it to pass whole file texts between processes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace AlviNia
{
    [Serializable()]
    internal partial class INIDatei
    {

        /// <summary>
        /// Shared-memory cache created on first use by Add2Memcache or GetFromMemCache; that one
        /// instance is reused for every later cache call on this object.
        /// </summary>
        private Win32Cache MemCache;
        /// <summary>
        /// When true, the direct write path in WertSchreiben turns every comma in a non-Unicode
        /// value into a dot before writing, so "1,5" is stored as "1.5".
        /// </summary>
        private bool ReplaceCommaWithDot;

        /// <summary>
        /// Target file for every write, delete and backup method; an empty string makes them stop
        /// and set LastError instead of touching the disk.
        /// </summary>
        public string Pfad; //als String
        /// <summary>
        /// Receives the message of the latest failure, because most methods here catch exceptions
        /// instead of passing them on; none of them reset it on success.
        /// </summary>
        public string LastError;
        public string Filename;
        /// <summary>
        /// Set when the stream cache holds edits not yet on disk; DoWriteCacheFlush writes
        /// LastStream only while this is true and clears it after a flush that completes.
        /// </summary>
        bool LastStreamChanged;
        /// <summary>
        /// Read by FlushObject2Disk and Flush_Object2Disk to decide whether the in-memory IniFile
        /// needs saving; nothing is written while it is false.
        /// </summary>
        bool DataChanged;
        /// <summary>
        /// Reader kept between calls in stream cache mode; the *STREAM helpers return its
        /// replacement, and the direct write and direct section delete paths drop the reference.
        /// </summary>
        System.IO.StreamReader LastStream;
        /// <summary>
        /// Selects stream cache mode in WertSchreiben, SchlüsselLöschen, SektionLöschen and
        /// DoWriteCacheFlush; UseObjectCache is tested first in each, so it wins when both are set.
        /// </summary>
        bool UseStreamWriteCache;
        bool UseStreamReadCache;
        /// <summary>
        /// ANSI profile read; VBByRefStr passes each string as a writable buffer, so
        /// lpReturnedString must already hold at least nSize characters for the result to fit.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileStringA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        extern private static int GetPrivateProfileStringA([MarshalAs(UnmanagedType.VBByRefStr)]ref string lpApplicationName, [MarshalAs(UnmanagedType.VBByRefStr)]ref string lpSchlüsselName, [MarshalAs(UnmanagedType.VBByRefStr)]ref string lpDefault, [MarshalAs(UnmanagedType.VBByRefStr)]ref string lpReturnedString, int nSize, [MarshalAs(UnmanagedType.VBByRefStr)]ref string lpFileName);



        /// <summary>
        /// Unicode counterpart of GetPrivateProfileStringA with the same buffer rule.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileStringW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
        extern private static int GetPrivateProfileStringW([MarshalAs(UnmanagedType.VBByRefStr)]ref string lpApplicationName, [MarshalAs(UnmanagedType.VBByRefStr)]ref string lpSchlüsselName, [MarshalAs(UnmanagedType.VBByRefStr)]ref string lpDefault, [MarshalAs(UnmanagedType.VBByRefStr)]ref string lpReturnedString, int nSize, [MarshalAs(UnmanagedType.VBByRefStr)]ref string lpFileName);



        /// <summary>
        /// Writes one key; under the Win32 contract a null key name deletes the whole section and a
        /// null value deletes just that key.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileStringA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        extern private static int WritePrivateProfileStringA([MarshalAs(UnmanagedType.VBByRefStr)]ref string lpApplicationName, [MarshalAs(UnmanagedType.VBByRefStr)]ref string lpKeyName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpString, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);


        [DllImport("kernel32", EntryPoint = "WritePrivateProfileStringW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
        extern private static int WritePrivateProfileStringW([MarshalAs(UnmanagedType.VBByRefStr)]ref string lpApplicationName, [MarshalAs(UnmanagedType.VBByRefStr)]ref string lpKeyName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpString, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);


        /// <summary>
        /// Bound to the same WritePrivateProfileStringA entry point, but with key and value
        /// declared as int, so passing 0 sends null pointers and the call deletes the named section
        /// together with all its keys.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileStringA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        extern private static int DeletePrivateProfileSection([MarshalAs(UnmanagedType.VBByRefStr)] ref string Section, int NoKey, int NoSetting, [MarshalAs(UnmanagedType.VBByRefStr)] ref string FileName);



        /// <summary>
        /// Fills the byte buffer with section names, each ending in a zero byte, with one more zero
        /// byte closing the list; the return value counts the bytes copied.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileSectionNamesA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        extern private static int GetPrivateProfileSectionNames(byte[] lpszReturnBuffer, int nSize, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);


        /// <summary>
        /// Returns all key=value lines of one section into the byte buffer in the same
        /// zero-separated layout; GetPrivateProfileSectionStringA binds the same entry point under
        /// a second name.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileSectionA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        extern private static int GetPrivateProfileSectionString([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpApplicationName, byte[] lpszReturnBuffer, int nSize, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);



        [DllImport("kernel32", EntryPoint = "GetPrivateProfileSectionA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        extern private static int GetPrivateProfileSectionStringA([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpApplicationName, byte[] lpszReturnBuffer, int nSize, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);

        /// <summary>
        /// Unicode form of the section read; the buffer still arrives as bytes, two per character.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileSectionW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
        extern private static int GetPrivateProfileSectionStringW([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpApplicationName, byte[] lpszReturnBuffer, int nSize, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);


        private string LastWertLesenResult;
        private string LastWertLesenSection;
        private string LastWertLesenValue;
        private string LastWertLesenPfad;

        private long ConstMaxLockWaitTimeMilliSEC;
        public bool NoAutoFlush;

        private IniFile _LastIniFileObject;

        /// <summary>
        /// Last IniFile used by object cache mode; Flush_Object2Disk saves it and FlushObject2Disk
        /// returns it. Only the setter is synchronized, which on an instance member locks on this
        /// INIDatei object.
        /// </summary>
        private IniFile LastIniFileObject
        {
            get
            {
                return _LastIniFileObject;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _LastIniFileObject = value;
            }
        }

        /// <summary>
        /// Selects object cache mode: writes and deletes go to the *OBJ helpers and
        /// DoWriteCacheFlush saves through FlushObject2Disk.
        /// </summary>
        private bool UseObjectCache;
        /// <summary>
        /// Once Add2Memcache or GetFromMemCache sees the availability check succeed, this stays
        /// true and the check is skipped; while it is false, every such call repeats it.
        /// </summary>
        private bool CacheServiceRunning;
        private bool DoNotUseMemCache;
        public bool DoNotRetryWhenRead;
        /// <summary>
        /// WertSchreiben only ever sets this to true, so a single call with ForceUnicode "1" also
        /// makes later direct writes on this instance Unicode.
        /// </summary>
        public bool UseUniCode;


        /// <summary>
        /// Stores one value in the shared cross-process cache under a cache name, normalising
        /// section and key first. Nothing is stored when both are empty. Any exception is swallowed
        /// and the VB Err state cleared, so the caller cannot tell whether the value arrived.
        /// </summary>
        public void Add2Memcache(string sSection, string sKey, string sValue, string CacheName = "")
        {
            try
            {

                if (MemCache == null)
                {
                    MemCache = new Win32Cache("Selravio.ini.Cache_");
                }

                if (MemCache != null)
                {


                    // The availability check reruns only while it has failed so far; each rerun
                    // also turns the memory cache back on by clearing DoNotUseMemCache.
                    if (CacheServiceRunning == false)
                    {
                        DoNotUseMemCache = false;
                        CacheServiceRunning = CheckPrinolio();
                    }





                    if (CacheServiceRunning)
                    {
                        IniFile objIniFile;
                        objIniFile = new IniFile(ref MemCache);
                        if (objIniFile != null)
                        {
                            // An empty cache name falls back to "MemCache". An empty section or
                            // key copies the other, so ("", " Port ") is stored as ("port",
                            // "port") after trimming and lowercasing; GetFromMemCache applies the
                            // same rules, so the entry is found again.
                            if (CacheName == "")
                            {
                                CacheName = "MemCache";
                            }
                            if (sSection == "" & sKey != "")
                            {
                                sSection = sKey;
                            }
                            if (sKey == "" & sSection != "")
                            {
                                sKey = sSection;
                            }
                            if (sSection != "" & sKey != "")
                            {
                                objIniFile.Add2Memcache(Strings.LCase(Strings.Trim(sSection)), Strings.LCase(Strings.Trim(sKey)), sValue, CacheName);
                            }


                            if (objIniFile != null)
                                objIniFile = null;

                        }

                    }
                }
            }
            catch (Exception ex2)
            {
                string tmpString = ex2.Message;
                Microsoft.VisualBasic.Information.Err().Clear();
            }
        }


        /// <summary>
        /// Reads a value from the shared cache using the same addressing rules as Add2Memcache. It
        /// returns "" when the availability check fails or anything throws, so an empty result does
        /// not tell a missing entry apart from an empty value.
        /// </summary>
        public string GetFromMemCache(string sSection, string sKey, string CacheName = "")
        {
            string functionReturnValue = null;

            try
            {

                if (MemCache == null)
                {
                    MemCache = new Win32Cache("Selravio.ini.Cache_");
                }

                if (MemCache == null)
                {
                    return "";
                }



                if (CacheServiceRunning == false)
                {
                    DoNotUseMemCache = false;
                    CacheServiceRunning = CheckPrinolio();

                }


                if (CacheServiceRunning == false)
                {
                    return "";
                }



                IniFile objIniFile;
                objIniFile = new IniFile(ref MemCache);
                string sRet = "";
                functionReturnValue = "";
                if (objIniFile != null)
                {
                    if (CacheName == "")
                    {
                        CacheName = "MemCache";
                    }
                    if (sSection == "" & sKey != "")
                    {
                        sSection = sKey;
                    }
                    if (sKey == "" & sSection != "")
                    {
                        sKey = sSection;
                    }
                    sRet = objIniFile.GetFromMemCache(Strings.LCase(Strings.Trim(sSection)), Strings.LCase(Strings.Trim(sKey)), CacheName);
                }

                functionReturnValue = sRet;





                if (objIniFile != null)
                    objIniFile = null;





            }
            catch (Exception ex2)
            {
                string tmpString = ex2.Message;
                functionReturnValue = "";
                Microsoft.VisualBasic.Information.Err().Clear();

            }

            return functionReturnValue;
        }
        /// <summary>
        /// Writes pending cached changes to disk in whichever cache mode is active; in direct mode
        /// it does nothing. BackupAnlegen and DateiLöschen call it first, so the file on disk is
        /// complete before it is copied or deleted.
        /// </summary>
        public void DoWriteCacheFlush()
        {
            string sDataPath = "";
            string sBack = "";
            try
            {




                if (UseObjectCache)
                {
                    FlushObject2Disk();

                }
                else if (UseStreamWriteCache)
                {

                    // In stream mode the current file is first moved aside to Pfad.backup,
                    // deleting any older backup, and FlushStream2Disk then writes LastStream to
                    // the original name.
                    if (LastStreamChanged)
                    {
                        // sDataPath starts empty, so these two checks reduce to using Pfad as the
                        // target.
                        if (sDataPath == "")
                        {
                            sDataPath = Pfad;
                        }

                        if (sDataPath != "")
                        {
                            Pfad = sDataPath;
                        }

                        if (LastStream != null)
                        {
                            if (System.IO.File.Exists(sDataPath))
                            {
                                sBack = sDataPath + ".backup";
                                if (System.IO.File.Exists(sBack))
                                    System.IO.File.Delete(sBack);
                                System.IO.File.Move(sDataPath, sBack);
                            }



                            FlushStream2Disk(ref LastStream, sDataPath);

                            // If the flush left no file at Pfad, the backup is moved back, so a
                            // failed write keeps the previous content under the original name.
                            if (sBack != "")
                            {
                                if (!System.IO.File.Exists(sDataPath))
                                {
                                    if (System.IO.File.Exists(sBack))
                                    {
                                        System.IO.File.Move(sBack, sDataPath);
                                    }
                                }
                            }
                            // The reader is closed and dropped after the flush, so the next
                            // stream-mode call starts from the written file; the changed flag is
                            // cleared only on this success path.
                            LastStream.Close();
                            LastStream = null;
                            LastStreamChanged = false;


                        }

                    }
                }
            }

            catch (Exception excepx2)
            {
                // On failure the message goes to LastError; if the original file is gone but its
                // backup exists, the backup is renamed back, and a failure of that restore is
                // ignored.
                string tmpstr = excepx2.Message;
                LastError = tmpstr;
                try
                {
                    if (sBack != "" && !System.IO.File.Exists(sDataPath) && System.IO.File.Exists(sBack))
                        System.IO.File.Move(sBack, sDataPath);
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Writes one value in whichever mode is active. In direct mode the file is written only
        /// when the value differs from the one already stored, with the write bracketed by
        /// WaitForLock and RemoveLockFile. A missing path or folder sets LastError and returns;
        /// other exceptions also end up in LastError.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        public void WertSchreiben(string Sektion, string Schlüssel, string Wert, [Optional, DefaultParameterValue("")] ref string ForceUnicode)
        {


            // ForceUnicode "1" switches UseUniCode on for this write and all later direct writes
            // on the instance.
            if (ForceUnicode == "1")
            {
                UseUniCode = true;
            }

            // Every double quote in the value becomes the placeholder token before any mode sees
            // it, so all three modes store the same text.
            Wert = Microsoft.VisualBasic.Strings.Replace(Wert, "\"", "@@chr34@@", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);

            if (UseObjectCache)
            {
                WertSchreibenOBJ(Sektion, Schlüssel, Wert);
            }
            else if (UseStreamWriteCache)
            {
                LastStream = WertSchreibenSTREAM(Sektion, Schlüssel, Wert, ref LastStream, Pfad);
            }
            else
            {
                try
                {
                    // LastStream is set to null before the comparison read, which receives it by
                    // ref.
                    if (!(LastStream == null))
                    {
                        LastStream = null;
                    }

                    // The result of WertLesen for the same section and key, read with a
                    // 1024-character limit, is compared with the new value; when they are equal
                    // all disk work is skipped, so repeating a write leaves the file untouched.
                    string OldVal = WertLesen(Sektion, Schlüssel, "", 1024, ref LastStream, ref ForceUnicode);

                    if (!(OldVal == Wert))
                    {
                        if (UseUniCode)
                        {
                            // A missing Unicode target is created holding only the bytes 255 and
                            // 254, the UTF-16 little-endian byte order mark; Windows keeps writing
                            // profile files that begin with this mark as Unicode.
                            if (Pfad != "" & !System.IO.File.Exists(Pfad))
                            {
                                byte[] bytes = new byte[0];
                                Array.Resize(ref bytes, 2);
                                bytes[0] = 255;
                                bytes[1] = 254;
                                System.IO.File.WriteAllBytes(Pfad, bytes);
                            }
                        }
                        else
                        {
                            // In ANSI mode a missing file is only noted in LastError here; the
                            // FileOpen below creates it.
                            if (!System.IO.File.Exists(Pfad))
                            {
                                LastError = "Die Datei " + Pfad + "existiert nicht und wird neu angelegt";
                            }
                            int filenr = Microsoft.VisualBasic.FileSystem.FreeFile();

                            // Only this ANSI branch applies the comma rule; Unicode writes keep
                            // their commas.
                            if (ReplaceCommaWithDot)
                            {
                                if (Strings.InStr(Wert, ",") > 0)
                                {
                                    Wert = Strings.Replace(Wert, ",", ".", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                                }
                            }



                            // Opening in binary read-write mode and closing at once creates an
                            // empty file when none exists; the exclusive share mode makes the open
                            // throw if the file is held elsewhere, and that exception ends in
                            // LastError.
                            Microsoft.VisualBasic.FileSystem.FileOpen(filenr, Pfad, Microsoft.VisualBasic.OpenMode.Binary, Microsoft.VisualBasic.OpenAccess.ReadWrite, Microsoft.VisualBasic.OpenShare.LockReadWrite);

                            Microsoft.VisualBasic.FileSystem.FileClose(filenr);


                        }
                        if (Pfad == "")
                        {

                            LastError = "Pfad zur INI-Datei fehlt";

                            return;
                        }

                        if (Pfad != "")
                        {
                            // The folder of Pfad must already exist; only the file itself is
                            // created on demand.
                            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(Pfad)))
                            {
                                LastError = "Pfad zur INI-Datei existiet nicht";

                                return;
                            }

                            // The profile write runs between WaitForLock and RemoveLockFile on the
                            // same path; every direct write, delete and backup method here uses
                            // this same pairing.
                            WaitForLock(Pfad);

                            WritePrivateProfileString(Sektion, Schlüssel, Wert, Pfad, ref ForceUnicode);

                            RemoveLockFile(Pfad);

                        }



                    }
                }

                catch (Exception excep)
                {
                    LastError = excep.Message;
                }
            }

            // The VB Err state is cleared on every exit that reaches the end; the early returns
            // for a missing path or folder skip it.
            Microsoft.VisualBasic.Information.Err().Clear();
        }

        /// <summary>
        /// Removes one key. Failures in object mode are swallowed silently. Stream mode hands
        /// LastStream to SchlüsselLöschenSTREAM and keeps the reader it returns. Direct mode needs
        /// Pfad and its folder to exist.
        /// </summary>
        public void SchlüsselLöschen(string Sektion, string Schlüssel)
        {

            if (UseObjectCache)
            {
                try
                {
                    SchlüsselLöschenOBJ(Sektion, Schlüssel);
                }
                catch (Exception)
                {
                }
                return;
            }
            else if (UseStreamWriteCache)
            {
                LastStream = SchlüsselLöschenSTREAM(Sektion, Schlüssel, ref LastStream, Pfad);
                return;
            }


            try
            {
                if (Pfad == "")
                {
                    LastError = "Pfad zur INI-Datei fehlt";

                    return;
                }


                if (Pfad != "")
                {
                    if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(Pfad)))
                    {
                        LastError = "Pfad zur INI-Datei existiert nicht";

                        return;
                    }

                    WaitForLock(Pfad);

                    string tstr = "";
                    this.WritePrivateProfileString(Sektion, Schlüssel, null, Pfad, ref tstr);

                    RemoveLockFile(Pfad);

                }


            }

            catch (Exception excep)
            {
                LastError = excep.Message;
            }
        }
        /// <summary>
        /// Removes a whole section. Errors in object mode go only to the event log, and stream mode
        /// hands the work to SektionLöschenSTREAM. Direct mode requires the file itself to exist,
        /// not just its folder, and reports a missing path and a missing file with the same
        /// LastError text.
        /// </summary>
        public void SektionLöschen(string Sektion)
        {
            if (UseObjectCache)
            {
                try
                {
                    SektionLöschenObj(Sektion);
                }
                catch (Exception excepx2)
                {
                    PlainHelperThreadSafe.WriteEventLog("Problem 1 in Sektion Loeschen: " + excepx2.Message, "Selravio", EventLogEntryType.Information, 0);
                }
                return;
            }
            else if (UseStreamWriteCache)
            {
                LastStream = SektionLöschenSTREAM(Sektion, ref LastStream, Pfad);
                return;
            }


            try
            {

                if (Pfad == "")
                {
                    LastError = "Pfad zur INI-Datei fehlt";

                    return;
                }

                if (!System.IO.File.Exists(Pfad))
                {
                    LastError = "Pfad zur INI-Datei fehlt";

                    return;
                }

                if (Pfad != "")
                {
                    WaitForLock(Pfad);

                    // Section and path are passed by ref because of the VBByRefStr marshalling;
                    // with key and value both 0 the call removes the section and every key in it.
                    DeletePrivateProfileSection(ref Sektion, 0, 0, ref Pfad);

                    RemoveLockFile(Pfad);

                }
                // After the direct delete the cached reader is dropped, since it was opened before
                // the section was removed.
                if (!(LastStream == null))
                {
                    LastStream = null;
                }


            }

            catch (Exception excep)
            {
                LastError = excep.Message;
                PlainHelperThreadSafe.WriteEventLog("Problem 2 in Sektion Loeschen: " + excep.Message, "Selravio", EventLogEntryType.Information, 0);

            }
        }

        /// <summary>
        /// Copies the settings file to Zielpfad under the file lock. Pending cache writes are
        /// flushed first, so the copy includes them. File.Copy is called without overwrite, so an
        /// existing target throws and the message lands in LastError; the lock is released in
        /// finally either way.
        /// </summary>
        public void BackupAnlegen(string Zielpfad)
        {
            DoWriteCacheFlush();




            try
            {
                if (Pfad == "")
                {
                    LastError = "Pfad zur INI-Datei fehlt";

                    return;
                }

                if (Pfad != "")
                {
                    // The folder checked here is the one holding Pfad, not the folder of Zielpfad.
                    if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(Pfad)))
                    {
                        LastError = "Zielordner existiert nicht";

                        return;
                    }

                    WaitForLock(Pfad);

                    try
                    {
                        System.IO.File.Copy(Pfad, Zielpfad);
                    }
                    finally
                    {
                        RemoveLockFile(Pfad);
                    }

                }


            }

            catch (Exception excep)
            {
                LastError = excep.Message;
            }
        }


        /// <summary>
        /// Deletes the settings file. The cache flush runs first, which in stream mode with pending
        /// changes also closes LastStream so the reader no longer holds the file open. A file that
        /// is already gone sets LastError and returns without taking the lock.
        /// </summary>
        public void DateiLöschen()
        {

            if (Pfad == "")
            {
                LastError = "Pfad zur INI-Datei fehlt";

                return;
            }

            if (Pfad != "")
            {
                DoWriteCacheFlush();
                try
                {

                    if (!System.IO.File.Exists(Pfad))
                    {
                        LastError = "Datei existiert nicht mehr";

                        return;
                    }

                    WaitForLock(Pfad);

                    if (System.IO.File.Exists(Pfad))
                        System.IO.File.Delete(Pfad);

                    RemoveLockFile(Pfad);

                }

                catch (Exception excep)
                {
                    LastError = excep.Message;
                }
            }
        }




        /// <summary>
        /// Saves the object cache and returns LastIniFileObject, or null if something outside the
        /// retry loop throws. It polls DataChanged for up to 100 rounds; on the first round where
        /// it is true it runs FlushObject2DiskTHREAD and stops, and an exception there waits 99 ms
        /// before the next round. When nothing changed, the loop counts through its rounds without
        /// writing.
        /// </summary>
        public IniFile FlushObject2Disk()
        {

            try
            {
                int tryi = 0;


                if (Pfad != "")
                {

                    bool foo = false;
                    tryi = 1;

                    do
                    {


                        try
                        {
                            foo = DataChanged;


                        }
                        catch (Exception e)
                        {
                            string tmpStr = e.Message;
                            foo = false;
                            tmpStr = "";
                        }

                        if (foo)
                        {
                            try
                            {
                                FlushObject2DiskTHREAD();

                                break;
                            }
                            catch (Exception excepx2)
                            {
                                string tmpString = excepx2.Message;
                                System.Threading.Thread.Sleep(99);
                            }



                        }
                        tryi += 1;

                    } while (!(tryi > 100));
                }





                return LastIniFileObject;
            }
            catch (Exception ex2)
            {
                string tmpString = ex2.Message;

                return null;
            }

        }

        /// <summary>
        /// Runs on the calling thread. It calls Flush_Object2Disk up to 50 times, sleeping 19 ms
        /// after each false result or exception, so a save blocked by FlushObject2Disk_Lock is
        /// retried for about 50 × 19 = 950 ms before the method gives up silently.
        /// </summary>
        private void FlushObject2DiskTHREAD()
        {


            int tryi = 0;
            try
            {

                bool foo = false;

                bool fooPathAlive = false;



                try
                {

                    // Only a non-empty Pfad lets the retry loop start.
                    if (Pfad != "")
                    {
                        string lpath = Pfad;
                        fooPathAlive = true;
                    }


                }
                catch (Exception ex0)
                {
                    string tmpString = ex0.Message;
                }




                if (fooPathAlive)
                {
                    tryi = 1;


                    do
                    {

                        try
                        {
                            foo = Flush_Object2Disk();


                        }
                        catch (Exception e3)
                        {
                            string tmpStr = e3.Message;
                            foo = false;
                        }

                        if (foo)
                        {
                            break;
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(19);
                        }
                        tryi += 1;

                    } while (!(tryi > 50));
                }
            }
            catch (Exception ex2)
            {
                string tmpString = ex2.Message;
            }
        }


        /// <summary>
        /// Re-entry flag for Flush_Object2Disk: while one save runs, other calls return false
        /// instead of saving again.
        /// </summary>
        bool FlushObject2Disk_Lock;

        /// <summary>
        /// Makes one save attempt and reports whether the caller may stop retrying. The result
        /// starts as true and turns false when the flag is already taken or when the backup or Save
        /// step throws. Example: flag clear, DataChanged true, object mode, Pfad C:\data\a.ini with
        /// text and no backup: the text is copied to a.ini.backup, LastIniFileObject.Save writes
        /// a.ini, and the result is true.
        /// </summary>
        private bool Flush_Object2Disk()
        {
            bool functionReturnValue = false;
            functionReturnValue = true;

            if (DataChanged == false)
                functionReturnValue = true;


            if (FlushObject2Disk_Lock == true)
            {
                functionReturnValue = false;
            }


            // Only a caller that finds the flag clear and the data changed takes the flag; it is
            // released after the work whether or not Save succeeded, because the exception is
            // caught inside.
            if (FlushObject2Disk_Lock == false & DataChanged == true)
            {
                FlushObject2Disk_Lock = true;

                if (DataChanged == true)
                {

                    string sRet = "";
                    string s2 = "";
                    if (UseObjectCache)
                    {
                        if (!(LastIniFileObject == null))
                        {
                            // Pfad must contain both a backslash and a colon, which excludes bare
                            // file names; SaveOld applies the same test.
                            if (Pfad != "" & Strings.InStr(Pfad, @"\", Microsoft.VisualBasic.CompareMethod.Binary) > 0 & Strings.InStr(Pfad, ":", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                            {

                                try
                                {
                                    s2 = Pfad + ".backup";
                                    // A missing backup is created from the current file only when
                                    // that file is non-empty and its text is not all whitespace,
                                    // so a blank file is never copied into a new backup.
                                    if (!System.IO.File.Exists(s2))
                                    {
                                        if (System.IO.File.Exists(Pfad) && (new System.IO.FileInfo(Pfad)).Length > 0L & !System.IO.File.Exists(s2))
                                        {
                                            sRet = System.IO.File.ReadAllText(Pfad);
                                            if (Strings.Trim(sRet) != "")
                                                System.IO.File.WriteAllText(s2, sRet);
                                        }
                                    }
                                    else
                                    {
                                        // An existing but empty backup is refreshed from a
                                        // non-empty current file; a non-empty backup is left as it
                                        // is.
                                        Microsoft.VisualBasic.Information.Err().Clear();
                                        if ((new System.IO.FileInfo(s2)).Length == 0L && Microsoft.VisualBasic.Information.Err().Number == 0 && System.IO.File.Exists(Pfad) && (new System.IO.FileInfo(Pfad)).Length > 0L)
                                        {
                                            System.IO.File.Copy(Pfad, s2, true);
                                        }
                                    }

                                    // The save runs after the backup step, so the previous content
                                    // still has a copy in Pfad.backup if the save fails.
                                    LastIniFileObject.Save(Pfad);
                                }
                                catch (Exception excepx66)
                                {
                                    string tmpstr = excepx66.Message;
                                    functionReturnValue = false;
                                }



                            }
                        }
                    }
                }


                FlushObject2Disk_Lock = false;

            }


            return functionReturnValue;
        }



        public partial class IniFile
        {


            Win32Cache Memcache;

            bool IsLoadingSaving;
            /// <summary>
            /// Text last pushed to the shared cache by LoadOld or SaveOld; each compares its new
            /// text with this, ignoring case and outer spaces, and pushes only when this is empty
            /// or different.
            /// </summary>
            private string LastAddedMemcache = "";

            /// <summary>
            /// Handlers receive the saved file name by ref, so a subscriber can change the variable
            /// SaveOld passes in.
            /// </summary>
            public delegate void FileSavedEventHandler(ref string IniFileName);
            private FileSavedEventHandler FileSavedEvent;
            private const bool Debuggging = false;


            /// <summary>
            /// Section table keyed by section name with IniSection values; IniSection.SetName edits
            /// it directly when renaming.
            /// </summary>
            private System.Collections.Hashtable m_sections;


            /// <summary>
            /// Fallback file name for LoadOld and SaveOld when they receive an empty name; Save
            /// fills it from its argument while it is still empty.
            /// </summary>
            private string LastFileName;
            private bool DataChanged;


            /// <summary>
            /// LoadOld sets this to true on every load from disk, even when it had to create the
            /// file.
            /// </summary>
            private bool FileExistedOnOpen;

            private int DebugSectionCount;


            private bool FileLoaded;

            private bool FolderCleanUpDone;
            private bool DoNotUseMemCache;
            /// <summary>
            /// Remembered section and key references that ClearCaches resets; RemoveSection calls
            /// ClearCaches, so neither is left pointing at a removed section.
            /// </summary>
            private IniSection lastSection;
            private IniSection.IniKey lastKey;


            /// <summary>
            /// Forgets lastSection and lastKey, clearing the VB Err state before and after.
            /// </summary>
            public void ClearCaches()
            {
                Microsoft.VisualBasic.Information.Err().Clear();
                lastSection = null;

                lastKey = null;
                Microsoft.VisualBasic.Information.Err().Clear();
            }




            /// <summary>
            /// Add and remove are synchronized, which locks on the IniFile instance, so concurrent
            /// subscribe and unsubscribe calls do not lose each other's change to the delegate
            /// list.
            /// </summary>
            public event FileSavedEventHandler FileSaved
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add
                {
                    FileSavedEvent = (FileSavedEventHandler)System.Delegate.Combine(FileSavedEvent, value);
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove
                {


                    FileSavedEvent = (FileSavedEventHandler)System.Delegate.Remove(FileSavedEvent, value);
                }
            }

            bool SaveLock;


            bool LoadLock;


            /// <summary>
            /// Loads sections and keys into m_sections, preferring a copy from the shared cache
            /// over the file. Without bMerge the existing sections are removed first; with it,
            /// loaded keys are added to what is already there. It returns true when at least one
            /// section ends up loaded. Any exception is caught and logged, and the method returns
            /// whatever foo holds at that point.
            /// </summary>
            private bool LoadOld(string sFileName, bool bMerge = false, bool AllowNewFile = false)
            {
                bool foo = false;

                bool fileiscorrupted = false;

                foo = false;
                string sFirstLine = "";
                string decryptfile = "";
                string sTmp = "";
                string sAllNewFile = "";
                string sVersion = "";
                string linewo;
                try
                {

                    string s2 = "";
                    string skvp;

                    IniSection objSection = null;

                    // Comment lines start with optional whitespace and a #. The section pattern
                    // needs a name of at least two characters inside the brackets, so "[A]" fails
                    // it and is handled by the manual bracket-stripping branch. The key/value
                    // pattern is relied on only for lines with a single =.
                    Regex objRegexComment = new Regex(@"^([\s]*#.*)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    Regex objRegexSection = new Regex(@"^[\s]*\[[\s]*([^\[\s].*[^\s\]])[\s]*\][\s]*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    Regex objRegexKeyValuePair = new Regex(@"^\s*([^=]*[^\s])[^=]*=(.*)", RegexOptions.IgnoreCase | RegexOptions.Singleline);

                    bool datawasloaded = false;




                    // An empty file name falls back to LastFileName, which also serves as the
                    // cache name for the memory copy.
                    if (sFileName == "")
                    {
                        sFileName = LastFileName;
                    }

                    // The cached copy is looked up under section "MemFile", key "Cache", with the
                    // file name as cache name, so each file has its own slot.
                    if (!DoNotUseMemCache)
                    {
                        sAllNewFile = GetFromMemCache("MemFile", "Cache", sFileName);
                    }
                    else
                    {
                        sAllNewFile = "";
                    }



                    // Cached text has the form seconds|process name|file text, and the first two
                    // fields are cut off in turn: "3600|app|[S]\r\nk=v" leaves "[S]\r\nk=v". The
                    // copy is used only when both fields are non-empty and the rest contains a
                    // CRLF line break.
                    if (sAllNewFile != "" && Strings.InStr(sAllNewFile, "|") > 0)
                    {
                        sTmp = Strings.Split(sAllNewFile, "|")[0];
                        if (sTmp != "")
                        {
                            sAllNewFile = Strings.Right(sAllNewFile, Strings.Len(sAllNewFile) - Strings.Len(sTmp) - 1);

                            if (Strings.InStr(sAllNewFile, "|") > 0)
                            {
                                sVersion = Strings.Split(sAllNewFile, "|")[0];

                                if (sVersion != "")
                                {
                                    sAllNewFile = Strings.Right(sAllNewFile, Strings.Len(sAllNewFile) - Strings.Len(sVersion) - 1);

                                    if (Strings.InStr(sAllNewFile, "\r\n") > 0)
                                    {
                                        string[] sAllNewFile2 = Strings.Split(sAllNewFile, "\r\n", -1, Microsoft.VisualBasic.CompareMethod.Binary);
                                        if (sAllNewFile2.Length > 0)
                                        {

                                            // Existing sections are cleared only after the cached
                                            // copy passes these checks; a rejected copy falls
                                            // through to the disk load, which clears them itself.
                                            if (!bMerge)
                                            {
                                                DebugSectionCount = 0;
                                                RemoveAllSections();
                                            }
                                            string line;
                                            foreach (string linew in sAllNewFile2)
                                            {
                                                line = linew;
                                                DataChanged = false;
                                                line = Strings.Replace(line, "\0", "");
                                                line = Strings.Replace(line, "\n", "");
                                                line = Strings.Replace(line, "\r", "");

                                                // sFirstLine ends up holding the first line that is
                                                // not blank.
                                                if (Strings.Trim(sFirstLine) == "")
                                                {
                                                    sFirstLine = line;
                                                }

                                                if (line != string.Empty)
                                                {
                                                    Match matchResults;
                                                    //if Comment
                                                    if ((objRegexComment.Match(line)).Success)
                                                    {
                                                        // Comment lines are matched but not stored, so they
                                                        // are absent from the file after the next save.
                                                        matchResults = objRegexComment.Match(line);

                                                        s2 = ((objRegexComment.Match(line)).Groups)[0].Value;
                                                    }
                                                    else
                                                    {
                                                        //if section
                                                        if ((objRegexSection.Match(line)).Success)
                                                        {
                                                            matchResults = objRegexSection.Match(line);

                                                            s2 = Strings.Trim((matchResults.Groups)[1].Value);
                                                            objSection = AddSection(s2);
                                                        }
                                                        else
                                                        {



                                                            skvp = "";
                                                            skvp = Strings.Trim(line);
                                                            if (skvp != "")
                                                            {
                                                                // Fallback for bracketed lines the section pattern
                                                                // rejects, such as "[A]": one bracket is removed
                                                                // from each end and the rest trimmed, giving section
                                                                // "A".
                                                                if (Strings.Left(skvp, 1) == "[" & Strings.Right(skvp, 1) == "]")
                                                                {
                                                                    if (skvp != "")
                                                                    {
                                                                        if (Strings.Left(skvp, 1) == "[")
                                                                        {
                                                                            skvp = Strings.Trim(Strings.Right(skvp, Strings.Len(skvp) - 1));
                                                                        }

                                                                        if (Strings.Right(skvp, 1) == "]")
                                                                        {
                                                                            skvp = Strings.Trim(Strings.Left(skvp, Strings.Len(skvp) - 1));
                                                                        }
                                                                        s2 = skvp;

                                                                        objSection = AddSection(skvp);
                                                                    }
                                                                }




                                                                //if key/value pair
                                                                else if ((objRegexKeyValuePair.Match(line).Success) && objSection != null)
                                                                {


                                                                    string skey = "";
                                                                    string svalue = "";

                                                                    // With exactly one = the regex groups give key and
                                                                    // value; otherwise the key is everything before the
                                                                    // first = and the value everything after it, so
                                                                    // "a=b=c" gives key "a" and value "b=c". Key lines
                                                                    // before the first section header are skipped,
                                                                    // because objSection is still null.
                                                                    if (Strings.Split(line, "=").Length == 2)
                                                                    {
                                                                        matchResults = objRegexKeyValuePair.Match(line);
                                                                        skey = Strings.Trim((matchResults.Groups)[1].Value);
                                                                        svalue = Strings.Trim((matchResults.Groups)[2].Value);

                                                                    }
                                                                    else
                                                                    {
                                                                        skey = Strings.Trim(Strings.Split(line, "=")[0]);
                                                                        svalue = Strings.Trim(Strings.Right(line, Strings.Len(line) - Strings.InStr(line, "=")));


                                                                    }


                                                                    objSection.AddKey(skey).Value = svalue;
                                                                    decryptfile += line + "\r\n";
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // The cached copy counts as loaded only if it produced
                                            // at least one section; LastSecond in the fixed marker
                                            // section is then stamped with
                                            // PlainHelper.SecondsFromMidnight and the disk read is
                                            // skipped.
                                            if (m_sections.Count > 0)
                                            {
                                                datawasloaded = true;
                                                foo = true;
                                                DataChanged = false;

                                                SetKeyValue("Selravio", "LastSecond", Conversions.ToString(PlainHelper.SecondsFromMidnight));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }


                    // Disk path, taken when the shared cache gave no usable copy.
                    if (!datawasloaded)
                    {
                        if (sFileName == "")
                        {
                            sFileName = LastFileName;
                        }

                        if (!bMerge)
                        {
                            DebugSectionCount = 0;
                            RemoveAllSections();
                        }






                        s2 = "";

                        // A missing file, or one of 10 bytes or less, is treated as corrupted.
                        if (System.IO.File.Exists(sFileName))
                        {

                            if (new System.IO.FileInfo(sFileName).Length > 10L)
                            {
                                fileiscorrupted = false;
                            }

                            else
                            {
                                fileiscorrupted = true;
                            }
                        }

                        else
                        {
                            fileiscorrupted = true;
                        }




                        System.IO.StreamReader objTextStream = null;


                        FileExistedOnOpen = true;
                        Microsoft.VisualBasic.Information.Err().Clear();

                        // Recovery: a corrupted file is replaced from its .backup only if the
                        // backup contains the marker section header and a LastSecond= line,
                        // compared without case. When a backup exists but fails that test and
                        // AllowNewFile is set, a stub holding just the marker section is written
                        // instead.
                        if (fileiscorrupted)
                        {
                            string backupstream = "";
                            if (System.IO.File.Exists(sFileName + ".backup"))
                            {
                                backupstream = System.IO.File.ReadAllText(sFileName + ".backup");

                                if (backupstream == null)
                                {
                                    backupstream = "";
                                }

                                if (backupstream != "")
                                {
                                    if (Strings.InStr(Strings.LCase(backupstream), Strings.LCase("[Selravio]"), Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                                    {
                                        if (Strings.InStr(Strings.LCase(backupstream), Strings.LCase("LastSecond="), Microsoft.VisualBasic.CompareMethod.Binary) <= 0)
                                            backupstream = "";
                                    }
                                    else
                                    {
                                        backupstream = "";
                                    }
                                }




                                if (backupstream != "")
                                {
                                    System.IO.File.WriteAllText(sFileName, backupstream);
                                }
                                else if (AllowNewFile)
                                {
                                    System.IO.File.WriteAllText(sFileName, "[Selravio]\r\nLastSecond=" + Conversions.ToString(PlainHelper.SecondsFromMidnight) + "\r\n");
                                }
                            }


                        }





                        // Whatever the recovery did, a file that is still missing or 10 bytes or
                        // shorter is overwritten with the marker section and a fresh LastSecond
                        // line, so the read below always finds more than 10 bytes.
                        if (System.IO.File.Exists(sFileName))
                        {

                            if (new System.IO.FileInfo(sFileName).Length > 10L)
                            {
                                fileiscorrupted = false;
                            }

                            else
                            {
                                System.IO.File.WriteAllText(sFileName, "[Selravio]\r\nLastSecond=" + Conversions.ToString(PlainHelper.SecondsFromMidnight) + "\r\n");

                            }

                        }
                        else
                        {
                            System.IO.File.WriteAllText(sFileName, "[Selravio]\r\nLastSecond=" + Conversions.ToString(PlainHelper.SecondsFromMidnight) + "\r\n");
                        }
                        bool tFileExist = System.IO.File.Exists(sFileName);





                        if ((new System.IO.FileInfo(sFileName)).Length > 10L)
                        {


                            int i = 1;
                            // Opening the reader is tried up to 5 times, 19 ms apart; an
                            // IOException on the fifth try is rethrown to the outer catch, while
                            // earlier ones just lead to the next try.
                            do
                            {
                                if (objTextStream != null)
                                    objTextStream = null;
                                Microsoft.VisualBasic.Information.Err().Clear();
                                try
                                {
                                    // Encoding.Default reads the file in the system ANSI code
                                    // page, the same encoding SaveOld writes with.
                                    objTextStream = new System.IO.StreamReader(sFileName, System.Text.Encoding.Default);
                                }
                                catch (System.IO.IOException)
                                {
                                    objTextStream = null;
                                    if (i >= 5)
                                        throw;
                                }
                                if (objTextStream != null && Microsoft.VisualBasic.Information.Err().Number == 0)
                                {
                                    break;
                                }
                                else
                                {
                                    System.Threading.Thread.Sleep(19);
                                }
                                i += 1;
                            } while (!(i > 5));

                            if (objTextStream != null)
                            {

                                string line;
                                while (!objTextStream.EndOfStream)
                                {
                                    DataChanged = false;


                                    // Unlike the cache path, disk lines are trimmed before
                                    // matching; NUL, CR and LF characters are then removed.
                                    line = Strings.Trim(objTextStream.ReadLine());


                                    line = Strings.Replace(line, "\0", "");
                                    line = Strings.Replace(line, "\n", "");
                                    line = Strings.Replace(line, "\r", "");

                                    if (Strings.Trim(sFirstLine) == "")
                                    {
                                        sFirstLine = line;
                                    }

                                    if (line != string.Empty)
                                    {
                                        Match matchResults;
                                        //if Comment
                                        if ((objRegexComment.Match(line)).Success)
                                        {
                                            matchResults = objRegexComment.Match(line);

                                            s2 = ((objRegexComment.Match(line)).Groups)[0].Value;
                                        }
                                        else if ((objRegexSection.Match(line)).Success)
                                        {

                                            matchResults = objRegexSection.Match(line);

                                            s2 = Strings.Trim((matchResults.Groups)[1].Value);
                                            objSection = AddSection(s2);

                                            // Section and key lines, but not comments, are
                                            // collected in decryptfile in file order; that text
                                            // becomes the shared cache copy below.
                                            sTmp = line + "\r\n";
                                            decryptfile += sTmp;
                                        }

                                        else if (Strings.Left(Strings.Trim(line), 1) == "[" & Strings.Right(Strings.Trim(line), 1) == "]")
                                        {
                                            linewo = "";
                                            linewo = Strings.Trim(line);
                                            if (linewo != "")
                                            {
                                                if (Strings.Left(linewo, 1) == "[")
                                                {
                                                    linewo = Strings.Trim(Strings.Right(linewo, Strings.Len(linewo) - 1));
                                                }

                                                if (Strings.Right(linewo, 1) == "]")
                                                {
                                                    linewo = Strings.Trim(Strings.Left(linewo, Strings.Len(linewo) - 1));
                                                }
                                                s2 = linewo;

                                                objSection = AddSection(linewo);


                                                sTmp = line + "\r\n";


                                                decryptfile += sTmp;
                                            }
                                        }

                                        else if ((objRegexKeyValuePair.Match(line).Success) && objSection != null)
                                        {

                                            string skey = "";
                                            string svalue = "";
                                            if (Strings.Split(line, "=").Length == 2)
                                            {
                                                matchResults = objRegexKeyValuePair.Match(line);

                                                skey = Strings.Trim((matchResults.Groups)[1].Value);
                                                svalue = Strings.Trim((matchResults.Groups)[2].Value);

                                            }
                                            else
                                            {
                                                skey = Strings.Trim(Strings.Split(line, "=")[0]);
                                                svalue = Strings.Trim(Strings.Right(line, Strings.Len(line) - Strings.InStr(line, "=")));


                                            }
                                            objSection.AddKey(skey).Value = svalue;

                                            sTmp = line + "\r\n";
                                            decryptfile += sTmp;
                                        }
                                    }

                                }
                                objTextStream.Close();


                                // With the memory cache enabled, the collected text is pushed as
                                // seconds|process name|text when it differs from
                                // LastAddedMemcache, ignoring case and outer spaces; | binds
                                // tighter than &&, so a set DoNotUseMemCache always blocks the
                                // push.
                                if (!DoNotUseMemCache && Strings.Trim(Strings.LCase(LastAddedMemcache)) == "" | Strings.Trim(Strings.LCase(LastAddedMemcache)) != Strings.Trim(Strings.LCase(decryptfile)))
                                {
                                    Add2Memcache("MemFile", "Cache", Conversions.ToString(PlainHelper.SecondsFromMidnight) + "|" + Process.GetCurrentProcess().ProcessName + "|" + decryptfile);
                                    LastAddedMemcache = decryptfile;
                                }


                                // DebugSectionCount records how many sections the disk read
                                // produced.
                                DebugSectionCount = m_sections.Count;



                            }

                            objTextStream = null;
                            Microsoft.VisualBasic.Information.Err().Clear();
                            // As on the cache path, a successful load stamps LastSecond;
                            // DataChanged is reset afterwards, so the stamp alone does not mark
                            // the object as needing a save.
                            if (m_sections.Count > 0)
                            {

                                SetKeyValue("Selravio", "LastSecond", Conversions.ToString(PlainHelper.SecondsFromMidnight));

                                foo = true;
                                DataChanged = false;
                            }
                        }

                    }

                }
                catch (Exception excep)
                {
                    // Any failure writes "1" to a registry value through
                    // PlainHelper.set_RegistryRW_STR and writes the message to the event log.
                    PlainHelper.set_RegistryRW_STR("HKLM\\Software\\Selravio\\Solar\\restart", true, true, "1");
                    sVersion = excep.Message;
                    PlainHelperThreadSafe.WriteEventLog4Solar("loadold: " + sVersion, 324);
                }

                Microsoft.VisualBasic.Information.Err().Clear();

                return foo;
            }


            /// <summary>
            /// Saves only when the file is loaded and DataChanged is set; an object not yet loaded
            /// calls Load first. An empty name means LastFileName, and a LastFileName that is still
            /// empty takes the given name. Exceptions from SaveTHREAD are swallowed.
            /// </summary>
            public void Save(string sFileName = "")
            {




                if (!FileLoaded)
                    Load();

                if (FileLoaded & DataChanged)
                {
                    if (sFileName == "")
                    {
                        sFileName = LastFileName;
                    }

                    if (LastFileName == "")
                    {
                        LastFileName = sFileName;
                    }


                    try
                    {
                        SaveTHREAD(sFileName);
                    }
                    catch (Exception excepx2)

                    {
                        string tmpString = excepx2.Message;
                    }
                }
            }



            /// <summary>
            /// Writes all sections to a temporary file next to the target, copies it over the
            /// target, refreshes the .backup copy from the result and deletes the temporary file.
            /// It returns true when there was nothing to save, or when the target holds more than 5
            /// bytes afterwards; only in that second case does it clear DataChanged and raise
            /// FileSaved.
            /// </summary>
            private bool SaveOld(string sFileName = "")
            {
                bool functionReturnValue = false;

                string sNewFile;
                string sLine = "";
                Microsoft.VisualBasic.Information.Err().Clear();
                functionReturnValue = false;

                // No sections, nothing loaded, or no changes all count as success without touching
                // the disk.
                if (Sections.Count == 0 | FileLoaded == false | DataChanged == false)
                {
                    functionReturnValue = true;
                }


                if (Sections.Count > 0 & FileLoaded == true & DataChanged == true)
                {

                    if (Microsoft.VisualBasic.Information.Err().Number == 0)
                    {

                        // LastSecond is stamped before writing, so every saved file records the
                        // save time in the marker section.
                        SetKeyValue("Selravio", "LastSecond", Conversions.ToString(PlainHelper.SecondsFromMidnight));



                        string sFILENAMESTR;
                        if (sFileName == "")
                        {
                            sFileName = LastFileName;

                        }
                        int i = 0;

                        if (!DataChanged)
                        {
                            functionReturnValue = true;
                        }
                        else
                        {
                            // The temporary name is the target name plus a dot and a GUID string
                            // with spaces and dashes removed, so each save gets its own temp file.
                            sFILENAMESTR = PlainHelper.GUIDstr;
                            sFILENAMESTR = Strings.Replace(sFILENAMESTR, " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                            sFILENAMESTR = Strings.Replace(sFILENAMESTR, "-", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                            string sFILENAMESTRO = sFileName + "." + sFILENAMESTR;

                            try
                            {
                                System.IO.StreamWriter objWriter = null;




                                CleanupFolder(ref sFILENAMESTRO);



                                //Open the file for read/write

                                if (Strings.InStr(sFileName, ":", Microsoft.VisualBasic.CompareMethod.Binary) > 0 & Strings.InStr(sFileName, @"\", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                                {
                                    // Only names containing both a colon and a backslash are
                                    // written; any other name ends the method with false. Creating
                                    // the writer is tried up to 5 times, 199 ms apart.
                                    i = 1;
                                    do
                                    {
                                        if (objWriter != null)
                                            objWriter = null;
                                        Microsoft.VisualBasic.Information.Err().Clear();
                                        objWriter = new System.IO.StreamWriter(sFILENAMESTRO, false, System.Text.Encoding.Default);
                                        if (objWriter != null && Microsoft.VisualBasic.Information.Err().Number == 0)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            System.Threading.Thread.Sleep(199);
                                        }
                                        i += 1;
                                    } while (!(i > 5));
                                    if (objWriter == null)
                                    {
                                        Microsoft.VisualBasic.Information.Err().Clear();
                                    }
                                    else
                                    {
                                        objWriter.BaseStream.Seek(0L, System.IO.SeekOrigin.Begin);
                                        Microsoft.VisualBasic.Information.Err().Clear();
                                        foreach (IniSection objSection in Sections)
                                        {

                                            sNewFile = "";
                                            sNewFile = string.Format("[{0}]", objSection.Name);
                                            if (sNewFile != "")
                                            {
                                                sLine = sLine + sNewFile + "\r\n";
                                                objWriter.WriteLine(sNewFile);
                                            }

                                            foreach (IniSection.IniKey objKey in objSection.Keys)
                                            {



                                                // Keys with an empty value are not written, so a
                                                // save drops them from the file.
                                                if (objKey.Value != string.Empty)
                                                {
                                                    sNewFile = "";

                                                    sNewFile = string.Format("{0}={1}", objKey.Name, objKey.Value);
                                                    if (sNewFile != "")
                                                    {

                                                        // Key lines go into the cache text only while the
                                                        // memory cache is enabled; section headers are
                                                        // always collected.
                                                        if (!DoNotUseMemCache)
                                                            sLine = sLine + sNewFile + "\r\n";
                                                        objWriter.WriteLine(sNewFile);



                                                    }
                                                }

                                            }
                                        }

                                        objWriter.Flush();


                                        objWriter.Close();


                                        objWriter = null;



                                        if (!DoNotUseMemCache && Strings.Trim(Strings.LCase(LastAddedMemcache)) == "" | Strings.Trim(Strings.LCase(LastAddedMemcache)) != Strings.Trim(Strings.LCase(sLine)))
                                        {
                                            Add2Memcache("MemFile", "Cache", Conversions.ToString(PlainHelper.SecondsFromMidnight) + "|" + Process.GetCurrentProcess().ProcessName + "|" + sLine);
                                            LastAddedMemcache = sLine;
                                        }
                                        // The target is overwritten from the temp file and then
                                        // copied to .backup, keeping the recovery copy LoadOld
                                        // falls back to in step with the last successful save.
                                        if (System.IO.File.Exists(sFILENAMESTRO))
                                        {
                                            System.IO.File.Copy(sFILENAMESTRO, sFileName, true);
                                            System.IO.File.Copy(sFileName, sFileName + ".backup", true);
                                            if (System.IO.File.Exists(sFILENAMESTRO))
                                                System.IO.File.Delete(sFILENAMESTRO);
                                            // A target of 5 bytes or less after the copy does not
                                            // count as saved: DataChanged stays set and the result
                                            // stays false.
                                            if (System.IO.File.Exists(sFileName) && new System.IO.FileInfo(sFileName).Length > 5L)
                                            {
                                                DataChanged = false;
                                                functionReturnValue = true;
                                                if (FileSavedEvent != null)
                                                {
                                                    FileSavedEvent(ref sFileName);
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
                            catch (Exception excep)
                            {
                                string sExceptionString = excep.Message;




                                PlainHelperThreadSafe.WriteEventLog4Solar("Write exception" + sExceptionString, 1000);


                                // A failed write is logged, the temp file is cleaned up and
                                // deleted, and the result is false.
                                CleanupFolder(ref sFILENAMESTRO);
                                if (System.IO.File.Exists(sFILENAMESTRO))
                                    System.IO.File.Delete(sFILENAMESTRO);

                                functionReturnValue = false;
                            }
                        }
                    }
                    else
                    {
                        Microsoft.VisualBasic.Information.Err().Clear();
                    }
                }
                else
                {
                    Microsoft.VisualBasic.Information.Err().Clear();
                }
                Microsoft.VisualBasic.Information.Err().Clear();
                return functionReturnValue;
            }



            /// <summary>
            /// Removes a section by its name, calling Load first when the table does not exist yet.
            /// DataChanged is set before the removal, and because Hashtable.Remove ignores missing
            /// keys, the result is true even for a section that was not there. A null argument
            /// returns false.
            /// </summary>
            public bool RemoveSection(IniSection Section)
            {
                bool functionReturnValue = false;

                if ((Section != null))
                {
                    if ((m_sections == null))
                    {
                        Load();

                    }

                    DataChanged = true;
                    try
                    {
                        m_sections.Remove(Section.Name);
                        ClearCaches();
                        functionReturnValue = true;

                        return functionReturnValue;

                    }
                    catch (Exception ex)
                    {
                        string tmpString = ex.Message;
                    }
                }

                functionReturnValue = false;


                return functionReturnValue;
            }



            public partial class IniSection
            {


                /// <summary>
                /// Owning file; SetName uses it to check for name clashes and to re-key m_sections.
                /// </summary>
                private IniFile m_pIniFile;


                private string m_sSection;


                /// <summary>
                /// Keys of this section, keyed by key name; IniKey.SetName re-keys entries here
                /// directly.
                /// </summary>
                public System.Collections.Hashtable m_keys;


                /// <summary>
                /// Removes a key by its name and returns true even when no such key was present,
                /// since Hashtable.Remove ignores missing keys; a null argument returns false.
                /// </summary>
                public bool RemoveKey(IniKey Key)
                {
                    bool functionReturnValue = false;

                    if ((Key != null))
                    {
                        try
                        {
                            m_keys.Remove(Key.Name);
                            functionReturnValue = true;

                            return functionReturnValue;

                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex.Message);
                        }
                    }

                    functionReturnValue = false;


                    return functionReturnValue;
                }

                /// <summary>
                /// Renames the section after trimming, so " Main " becomes "Main". An empty name,
                /// or one already used by a different section, returns false and changes nothing;
                /// otherwise the old table entry is removed and this object stored under the new
                /// name.
                /// </summary>
                public bool SetName(string sSection)
                {
                    bool functionReturnValue = false;

                    sSection = sSection.Trim();

                    if (sSection.Length != 0)
                    {
                        IniSection objSection = m_pIniFile.GetSection(sSection);
                        // GetSection returning this same object, for example when the name is
                        // unchanged, does not count as a clash.
                        if (!ReferenceEquals(objSection, this) && objSection != null)
                            return false;

                        try
                        {
                            m_pIniFile.m_sections.Remove(m_sSection);

                            m_pIniFile.m_sections[sSection] = this;

                            m_sSection = sSection;
                            functionReturnValue = true;

                            return functionReturnValue;
                        }
                        catch (Exception ex)
                        {
                            string tmpstr = ex.Message;
                        }
                    }

                    functionReturnValue = false;

                    return functionReturnValue;
                }


                public partial class IniKey
                {



                    private string m_sKey;


                    private string m_sValue;


                    private IniSection m_section;


                    /// <summary>
                    /// Renames a key within its section by the same rules as IniSection.SetName:
                    /// trimmed, non-empty and not taken by another key; on success the section's
                    /// m_keys entry moves to the new name.
                    /// </summary>
                    public bool SetName(string sKey)
                    {
                        bool functionReturnValue = false;



                        sKey = sKey.Trim();


                        if (sKey.Length != 0)
                        {
                            IniKey objKey = m_section.GetKey(sKey);
                            if (!ReferenceEquals(objKey, this) && objKey != null)
                            {

                                return false;

                            }
                            try
                            {
                                m_section.m_keys.Remove(m_sKey);

                                m_section.m_keys[sKey] = this;

                                m_sKey = sKey;
                                functionReturnValue = true;

                                return functionReturnValue;

                            }
                            catch (Exception ex)
                            {
                                Trace.WriteLine(ex.Message);
                            }
                        }

                        functionReturnValue = false;


                        return functionReturnValue;
                    }
                }
            }
        }


        /// <summary>
        /// Win32 constants, structures and P/Invoke declarations used by Win32Mutex and Win32Cache,
        /// plus helpers for object addresses and error texts.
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
            /// <summary>
            /// MUTEX_ALL_ACCESS is the sum of STANDARD_RIGHTS_REQUIRED, SYNCHRONIZE and
            /// MUTANT_QUERY_STATE: 983040 + 1048576 + 1 = 2031617.
            /// </summary>
            internal const int MUTEX_ALL_ACCESS = 2031617;
            internal const int MUTEX_MODIFY_STATE = 1;

            internal const int STATUS_ABANDONED_WAIT_0 = 128;
            internal const int STATUS_WAIT_0 = 0;

            /// <summary>
            /// Return codes of WaitForSingleObject that Win32Mutex.Wait tells apart; INFINITE (-1)
            /// makes the wait unbounded.
            /// </summary>
            internal const int WAIT_TIMEOUT = 258;
            internal const int WAIT_ABANDONED = 128;
            internal const int WAIT_OBJECT_0 = 0;
            internal const int INFINITE = -1;

            private const int FORMAT_MESSAGE_FROM_SYSTEM = 4096;

            #region API Declarations

            #region Structures

            /// <summary>
            /// Attributes handed to CreateMutex and CreateFileMapping; lpSecurityDescriptor holds
            /// the descriptor address as an int, filled from a pinned GCHandle.
            /// </summary>
            internal struct SECURITY_ATTRIBUTES
            {
                internal int nLength;
                internal int lpSecurityDescriptor;
                internal int bInheritHandle;
            }

            /// <summary>
            /// Filled by InitializeSecurityDescriptor rather than by hand; the callers only provide
            /// its storage.
            /// </summary>
            internal struct SECURITY_DESCRIPTOR
            {
                internal byte Revision;
                internal byte Sbz1;
                internal int Control;
                internal int Owner;
                internal int Group;
                internal ACL Sacl;
                internal ACL Dacl;
            }

            internal struct SID_IDENTIFIER_AUTHORITY
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
                internal byte[] Value;
            }

            internal struct ACE_HEADER
            {
                internal byte AceStructure;
                internal byte AceFlags;
                internal short AceSize;
            }

            internal struct ACCESS_ALLOWED_ACE
            {
                internal ACE_HEADER Header;
                internal int Mask;
                internal int SidStart;
            }

            internal struct ACCESS_DENIED_ACE
            {
                internal ACE_HEADER Header;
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
            #endregion
            #region Security

            [DllImport("advapi32.dll", SetLastError = true)]
            internal static extern int InitializeSecurityDescriptor(ref SECURITY_DESCRIPTOR pSecurityDescriptor, int dwRevision);

            [DllImport("advapi32.dll", SetLastError = true)]
            internal static extern int SetSecurityDescriptorDacl(ref SECURITY_DESCRIPTOR pSecurityDescriptor, int bDaclPresent, IntPtr pDacl, int bDaclDefaulted);

            [DllImport("advapi32.dll", SetLastError = true)]
            internal static extern int AllocateAndInitializeSid(ref SID_IDENTIFIER_AUTHORITY pIdentifierAuthority, byte nSubAuthorityCount, int nSubAuthority0, int nSubAuthority1, int nSubAuthority2, int nSubAuthority3, int nSubAuthority4, int nSubAuthority5, int nSubAuthority6, int nSubAuthority7, ref IntPtr lpPSid);

            [DllImport("advapi32.dll", SetLastError = true)]
            internal static extern int GetLengthSid(ref IntPtr pSid);

            [DllImport("advapi32.dll", SetLastError = true)]
            internal static extern int IsValidSid(IntPtr pSid);

            [DllImport("advapi32.dll", SetLastError = true)]
            internal static extern int InitializeAcl(ref byte pAcl, int nAclLength, int dwAclRevision);

            [DllImport("advapi32.dll", SetLastError = true)]
            internal static extern int AddAccessDeniedAce(ref byte pAcl, int dwAceRevision, int AccessMask, IntPtr pSid);

            [DllImport("advapi32.dll", SetLastError = true)]
            internal static extern int AddAccessAllowedAce(ref byte pAcl, int dwAceRevision, int AccessMask, IntPtr pSid);
            #endregion
            #region MUTEX

            /// <summary>
            /// Returns the mutex handle as an int, 0 on failure; when the name already exists the
            /// existing mutex is opened, which is how separate processes share one lock.
            /// </summary>
            [DllImport("kernel32", SetLastError = true)]
            internal static extern int CreateMutex(ref SECURITY_ATTRIBUTES lpMutexAttributes, int bInitialOwner, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpName);

            [DllImport("advapi32.dll", SetLastError = true)]
            internal static extern void FreeSid(ref IntPtr pSid);

            [DllImport("advapi32.dll", SetLastError = true)]
            internal static extern IntPtr GetSidIdentifierAuthority(ref IntPtr pSid);

            [DllImport("kernel32", SetLastError = true)]
            internal static extern int ReleaseMutex(int hMutex);

            [DllImport("kernel32", SetLastError = true)]
            internal static extern int OpenMutex(int dwDesiredAccess, int bInheritHandle, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpName);

            [DllImport("kernel32", SetLastError = true)]
            internal static extern int WaitForSingleObject(int hHandle, int dwMilliseconds);
            #endregion
            #region File Mapping

            /// <summary>
            /// An hFile of -1 makes the mapping live in the paging file rather than a disk file;
            /// the size is given as high and low 32-bit halves.
            /// </summary>
            [DllImport("kernel32", SetLastError = true)]
            public static extern int CreateFileMapping(IntPtr hFile, ref SECURITY_ATTRIBUTES lpFileMappigAttributes, int flProtect, int dwMaximumSizeHigh, int dwMaximumSizeLow, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpName);

            [DllImport("kernel32", SetLastError = true)]
            public static extern int OpenFileMapping(int dwDesiredAccess, int bInheritHandle, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpName);

            [DllImport("kernel32", SetLastError = true)]
            public static extern IntPtr MapViewOfFile(int hFileMappingObject, int dwDesiredAccess, int dwFileOffsetHigh, int dwFileOffsetLow, int dwNumberOfBytesToMap);

            [DllImport("kernel32")]
            internal static extern bool UnmapViewOfFile(IntPtr lpBaseAddress);
            #endregion
            #region Miscellaneous

            [DllImport("kernel32", SetLastError = true)]
            internal static extern bool CloseHandle(IntPtr hFile);

            [DllImport("kernel32")]
            private static extern int FormatMessage(int dwFlags, IntPtr lpSource, int dwMessageId, int dwLanguageId, System.Text.StringBuilder lpBuffer, int nSize, IntPtr Arguments);
            #endregion
            #endregion
            #region Helper Functions

            /// <summary>
            /// Pins the object just long enough to read its address, returned as a 32-bit int.
            /// </summary>
            internal static int VarPtr(object o)

            {

                GCHandle h = GCHandle.Alloc(o, GCHandleType.Pinned);
                IntPtr addr = h.AddrOfPinnedObject();
                int val = addr.ToInt32();
                h.Free();
                return val;

            }
            /// <summary>
            /// Looks up the system text for a Win32 error code in a 1024-character buffer; when
            /// FormatMessage finds none it returns 0 and the result is an empty string.
            /// </summary>
            internal static string GetWin32ErrorMessage(int lcError)

            {

                System.Text.StringBuilder fmtMsg = new System.Text.StringBuilder(1024);
                int iChars = FormatMessage(FORMAT_MESSAGE_FROM_SYSTEM, IntPtr.Zero, lcError, 0, fmtMsg, 1024, IntPtr.Zero);

                return fmtMsg.ToString(0, iChars);

            }
            #endregion

        }

        /// <summary>
        /// Named cross-process mutex. Each Wait creates or opens the mutex by name and blocks until
        /// it is owned; Release gives up ownership and closes the handle. Win32Cache uses one
        /// instance per operation: construct, Wait, Release, Close.
        /// </summary>
        internal sealed class Win32Mutex : IDisposable
        {

            /// <summary>
            /// Handle as int; 0 means no handle is open, which Release and Dispose check before
            /// closing.
            /// </summary>
            private int mMutex;

            private string mName;

            #region Constructors

            /// <summary>
            /// Only stores the name; the kernel mutex is created or opened later, on each Wait.
            /// </summary>
            public Win32Mutex(string lcName)
            {

                mMutex = 0;
                mName = "";


                mName = lcName;

            }
            #endregion

            #region Private Methods

            /// <summary>
            /// Builds a security descriptor, points the attributes at a pinned copy and creates or
            /// opens the named mutex without taking ownership; the pin is freed once CreateMutex
            /// has returned.
            /// </summary>
            private void Create()
            {


                ApiHelper.SECURITY_DESCRIPTOR sd = default;

                if (ApiHelper.InitializeSecurityDescriptor(ref sd, 1) == 0)
                    throw new Exception("InitializeSecurityDescriptor failed: " + ApiHelper.GetWin32ErrorMessage(Marshal.GetLastWin32Error()));

                // Without a DACL in the descriptor the object gets the default DACL of the creator's token.
                if (ApiHelper.SetSecurityDescriptorDacl(ref sd, 0, new IntPtr(0), 0) == 0)
                    throw new Exception("SetSecurityDescriptorDacl failed: " + ApiHelper.GetWin32ErrorMessage(Marshal.GetLastWin32Error()));

                ApiHelper.SECURITY_ATTRIBUTES sa;
                sa = new ApiHelper.SECURITY_ATTRIBUTES();
                sa.nLength = Marshal.SizeOf(sa);
                sa.bInheritHandle = 0;
                GCHandle hSd = GCHandle.Alloc(sd, GCHandleType.Pinned);
                sa.lpSecurityDescriptor = hSd.AddrOfPinnedObject().ToInt32();

                mMutex = ApiHelper.CreateMutex(ref sa, 0, ref mName);
                hSd.Free();




                if (mMutex == 0)
                {
                    throw new Exception("CreateMutex failed: " + Marshal.GetLastWin32Error());
                }


            }
            #endregion

            #region Public Methods

            /// <summary>
            /// Blocks without a time limit until the mutex is owned. An abandoned mutex, left by an
            /// owner that ended without releasing it, throws instead of counting as acquired.
            /// </summary>
            public void Wait()
            {

                Create();

                int liResult = ApiHelper.WaitForSingleObject(mMutex, ApiHelper.INFINITE);

                switch (liResult)
                {

                    case 0:
                        //Successfully aquired mutex
                        break;
                    case ApiHelper.WAIT_ABANDONED:
                        throw new Exception("WAIT_ABANDONED returned by WaitForSingleObject");
                    case ApiHelper.WAIT_TIMEOUT:
                        throw new Exception("Timed out waiting for mutex-ownership.");

                    default:
                        throw new Exception("Unexpected result returned by WaitForSingleObject");

                }
            }

            /// <summary>
            /// Gives up ownership and closes the handle, and does nothing when no handle is open; a
            /// failed ReleaseMutex throws before the handle is closed.
            /// </summary>
            public void Release()
            {

                if (mMutex != 0)
                {

                    if (ApiHelper.ReleaseMutex(mMutex) == 0)
                        throw new Exception("ReleaseMutex failed: " + Marshal.GetLastWin32Error());

                    ApiHelper.CloseHandle(new IntPtr(mMutex));
                    mMutex = 0;

                }
            }


            /// <summary>
            /// Closes the handle without releasing ownership; after Release, mMutex is already 0
            /// and nothing happens.
            /// </summary>
            private void Dispose(bool lcDisposing)
            {


                lock (this)
                {
                    if (mMutex != 0)
                    {
                        ApiHelper.CloseHandle(new IntPtr(mMutex));

                        mMutex = 0;

                    }



                }

            }
            public void Dispose()
            {


                GC.SuppressFinalize(this);
                Dispose(true);

            }
            /// <summary>
            /// Close is an alias for Dispose.
            /// </summary>
            public void Close()
            {
                Dispose();
            }
            #endregion
        }

        /// <summary>
        /// Stores serialized objects in named shared-memory mappings that other processes can read
        /// by key. Each entry holds a 4-byte length followed by the BinaryFormatter bytes. The
        /// instance keeps each mapping it creates open in m_objCache, which keeps the named mapping
        /// alive for readers until Remove closes it.
        /// </summary>
        public sealed class Win32Cache : IDisposable
        {


            /// <summary>
            /// Maps each full mapping name to its handle, stored as an int.
            /// </summary>
            private System.Collections.Hashtable m_objCache;


            /// <summary>
            /// Prefix for every mapping and mutex name this instance builds.
            /// </summary>
            private string m_strCacheName;


            /// <summary>
            /// Only stores the prefix and an empty handle table; no Win32 object exists until
            /// Assign.
            /// </summary>
            public Win32Cache(string lcCacheName)
            {
                m_strCacheName = "";

                m_objCache = new System.Collections.Hashtable();


                m_strCacheName = lcCacheName;

            }

            /// <summary>
            /// Normalises a key by removing every @, =, backslash and colon and trimming, so "
            /// C:\a=b " becomes "Cab"; keys that differ only in those characters share one entry.
            /// Null or empty input throws ArgumentNullException.
            /// </summary>
            private void FormatLKEY(ref string lcKey)
            {

                if (object.Equals(lcKey, null) || lcKey.Length == 0)
                    throw new ArgumentNullException("lcKey is null or empty.");

                lcKey = Strings.Trim(Strings.Replace(lcKey, "@", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                lcKey = Strings.Replace(lcKey, "=", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                lcKey = Strings.Replace(lcKey, @"\", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                lcKey = Strings.Trim(Strings.Replace(lcKey, ":", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
                lcKey = lcKey.Trim();

            }
            /// <summary>
            /// Rejects null or empty keys and keys longer than 100 characters after trimming; the
            /// trimmed copy stays local.
            /// </summary>
            private void ValidateKey(string lcKey)
            {

                if (object.Equals(lcKey, null) || lcKey.Length == 0)
                    throw new ArgumentNullException("lcKey is null or empty.");

                lcKey = lcKey.Trim();
                if (lcKey.Length > 100)
                    throw new ArgumentException("lcKey is too long.");

            }

            /// <summary>
            /// Serializes lcData and stores it under the key, replacing this instance's earlier
            /// mapping for that key while holding the key's named mutex. Any failure after the
            /// argument checks is swallowed, so the caller gets no sign that nothing was stored;
            /// finally unmaps the view and releases the mutex.
            /// </summary>
            public void Assign(string lcKey, object lcData)
            {

                IntPtr lpview = default;
                ApiHelper.SECURITY_DESCRIPTOR sd = default;
                System.IO.MemoryStream objStream = null;
                Win32Mutex objMutex = null;
                int liHandle = 0;

                FormatLKEY(ref lcKey);
                ValidateKey(lcKey);


                if (object.Equals(lcData, null))
                    throw new ArgumentNullException("lcData is null.");
                try
                {
                    objStream = new System.IO.MemoryStream();


                    // BinaryFormatter writes the whole object graph; the stream is rewound so the
                    // copy loop starts at the first byte.
                    new BinaryFormatter().Serialize(objStream, lcData);







                    objStream.Seek(0L, System.IO.SeekOrigin.Begin);



                    // The mutex name comes from the same formatted key as the mapping name, so
                    // Contents waits on the same lock.
                    objMutex = new Win32Mutex(GetMutexHandleName(lcKey));

                    objMutex.Wait();


                    string sName = GetFileMappingName(lcKey);


                    // An older mapping this instance holds under the same name is closed first;
                    // Remove takes the same mutex again, which a Windows mutex allows for the
                    // thread that already owns it.
                    if (m_objCache.ContainsKey(sName))
                        Remove(lcKey);


                    if (ApiHelper.InitializeSecurityDescriptor(ref sd, 1) == 0)
                        throw new Exception("InitializeSecurityDescriptor failed: " + ApiHelper.GetWin32ErrorMessage(Marshal.GetLastWin32Error()));

                    // Without a DACL in the descriptor the object gets the default DACL of the creator's token.
                    if (ApiHelper.SetSecurityDescriptorDacl(ref sd, 0, new IntPtr(0), 0) == 0)
                        throw new Exception("SetSecurityDescriptorDacl failed: " + ApiHelper.GetWin32ErrorMessage(Marshal.GetLastWin32Error()));

                    ApiHelper.SECURITY_ATTRIBUTES sa;
                    sa = new ApiHelper.SECURITY_ATTRIBUTES();
                    sa.nLength = Marshal.SizeOf(sa);
                    sa.bInheritHandle = 0;
                    GCHandle hSd = GCHandle.Alloc(sd, GCHandleType.Pinned);
                    sa.lpSecurityDescriptor = hSd.AddrOfPinnedObject().ToInt32();


                    // The mapping is sized for the serialized bytes plus the 4-byte length header:
                    // 2500 serialized bytes give a 2504-byte mapping.
                    liHandle = ApiHelper.CreateFileMapping(new IntPtr(-1), ref sa, ApiHelper.PAGE_READWRITE, 0, (int)(objStream.Length + 4L), ref sName);
                    hSd.Free();
                    if (liHandle == 0)
                        throw new System.IO.IOException("CreateFileMapping failed: " + ApiHelper.GetWin32ErrorMessage(Marshal.GetLastWin32Error()));


                    // The handle is recorded before the view is mapped, so even a failed map
                    // leaves an entry that Remove can close.
                    m_objCache[sName] = liHandle;


                    lpview = ApiHelper.MapViewOfFile(liHandle, (int)Win32FileMapAccess.FILE_MAP_ALL_ACCESS, 0, 0, (int)objStream.Length + 4);


                    if (object.Equals(lpview, IntPtr.Zero))
                        throw new System.IO.IOException("MapViewOfFile failed: " + ApiHelper.GetWin32ErrorMessage(Marshal.GetLastWin32Error()));



                    // Offset 0 holds the payload length, which Contents reads before mapping the
                    // full view.
                    Marshal.WriteInt32(lpview, 0, (int)objStream.Length);


                    int liBytesRead;
                    int li = 4;
                    byte[] bBuffer = new byte[1024];
                    // Copies in 1024-byte chunks starting at offset 4 and stops after the first
                    // chunk shorter than the buffer: 2500 bytes go as 1024, 1024 and 452, and
                    // exactly 2048 bytes end with an empty third read.
                    do
                    {
                        liBytesRead = objStream.Read(bBuffer, 0, bBuffer.Length);

                        if (liBytesRead > 0)
                        {

                            Marshal.Copy(bBuffer, 0, new IntPtr(lpview.ToInt32() + li), liBytesRead);
                            li += liBytesRead;

                        }
                    } while (!(liBytesRead < bBuffer.Length));
                }
                catch (Exception ex2)
                {
                    string tmpString = ex2.Message;
                }
                finally
                {
                    // Cleanup unmaps the view, releases and closes the mutex and closes the
                    // stream; the mapping handle stays open in m_objCache.
                    if (!object.Equals(lpview, IntPtr.Zero))
                        ApiHelper.UnmapViewOfFile(lpview);

                    if (!object.Equals(objMutex, null))
                    {
                        objMutex.Release();
                        objMutex.Close();
                    }

                    if (!object.Equals(objStream, null))
                        objStream.Close();

                }
            }





            /// <summary>
            /// Reads the object stored under the key, holding the key's mutex for the whole read.
            /// It first maps only the 4-byte header to learn the payload size, then reopens the
            /// mapping and maps header plus payload. A missing mapping or a failed view throws
            /// IOException to the caller; a stored length of 0 returns null.
            /// </summary>
            public object Contents(string lcKey)
            {

                IntPtr lpview = default;
                object objRetVal;
                int liHandle;
                Win32Mutex objMutex = null;

                FormatLKEY(ref lcKey);
                ValidateKey(lcKey);

                objMutex = new Win32Mutex(GetMutexHandleName(lcKey));
                try
                {
                    objMutex.Wait();

                    string sName = GetFileMappingName(lcKey);
                    liHandle = ApiHelper.OpenFileMapping((int)Win32FileMapAccess.FILE_MAP_READ, 0, ref sName);
                    // OpenFileMapping returns 0 when no process holds a mapping of that name.
                    if (liHandle <= 0)
                        throw new System.IO.IOException("No cache named " + lcKey + " was found: " + ApiHelper.GetWin32ErrorMessage(Marshal.GetLastWin32Error()));

                    System.IO.BinaryReader objReader = null;
                    var liSize = 0;
                    try
                    {

                        // The first view covers only the length header; its handle and view are
                        // closed before the second open.
                        lpview = ApiHelper.MapViewOfFile(liHandle, (int)Win32FileMapAccess.FILE_MAP_READ, 0, 0, 4);

                        if (object.Equals(lpview, IntPtr.Zero))
                            throw new System.IO.IOException("MapViewOfFailed failed: " + ApiHelper.GetWin32ErrorMessage(Marshal.GetLastWin32Error()));

                        liSize = Marshal.ReadInt32(lpview);

                    }
                    finally
                    {

                        if (!object.Equals(objReader, null))
                            objReader.Close();

                        ApiHelper.CloseHandle(new IntPtr(liHandle));

                        if (!object.Equals(lpview, IntPtr.Zero))
                            ApiHelper.UnmapViewOfFile(lpview);
                    }

                    if (liSize == 0)
                    {
                        return null;
                    }

                    sName = GetFileMappingName(lcKey);
                    liHandle = ApiHelper.OpenFileMapping((int)Win32FileMapAccess.FILE_MAP_READ, 0, ref sName);
                    if (liHandle <= 0)
                        throw new System.IO.IOException("OpenFileMapping failed: " + ApiHelper.GetWin32ErrorMessage(Marshal.GetLastWin32Error()));



                    try
                    {
                        // The second view spans header and payload, 2504 bytes for a 2500-byte
                        // payload.
                        lpview = ApiHelper.MapViewOfFile(liHandle, (int)Win32FileMapAccess.FILE_MAP_READ, 0, 0, liSize + 4);

                        if (object.Equals(lpview, IntPtr.Zero))
                        {

                            int err = Marshal.GetLastWin32Error();
                            throw new System.IO.IOException(err.ToString());
                        }

                        System.IO.MemoryStream objStream;

                        // The buffer is one byte longer than the payload; the copy fills the first
                        // liSize bytes and the last stays 0.
                        byte[] bBuffer = new byte[liSize + 1];

                        Marshal.Copy(new IntPtr(lpview.ToInt32() + 4), bBuffer, 0, liSize);

                        objStream = new System.IO.MemoryStream(bBuffer);
                        objStream.Seek(0L, System.IO.SeekOrigin.Begin);



                        // Deserialization goes through CacheContentBinder, so a stream naming any
                        // type outside its allowed set throws SerializationException instead of
                        // creating that object.
                        objRetVal = new BinaryFormatter { Binder = new CacheContentBinder() }.Deserialize(objStream);

                        objStream.Close();
                    }
                    finally
                    {
                        ApiHelper.CloseHandle(new IntPtr(liHandle));
                        if (!object.Equals(lpview, IntPtr.Zero))
                            ApiHelper.UnmapViewOfFile(lpview);
                    }
                }
                finally
                {
                    // The mutex is released and closed on every path, including the exceptions
                    // above, which still reach the caller.
                    objMutex.Release();
                    objMutex.Close();

                }
                return objRetVal;

            }


            /// <summary>
            /// Closes this instance's handle for the key's mapping and forgets it; the shared
            /// mapping itself disappears only once no process holds a handle to it. Unlike Assign
            /// and Contents, it does not run ValidateKey.
            /// </summary>
            public void Remove(string lcKey)
            {

                string sKey;
                Win32Mutex objMutex = null;
                FormatLKEY(ref lcKey);
                objMutex = new Win32Mutex(GetMutexHandleName(lcKey));
                try
                {
                    objMutex.Wait();

                    sKey = GetFileMappingName(lcKey);

                    if (m_objCache.ContainsKey(sKey))
                    {
                        ApiHelper.CloseHandle(new IntPtr(Conversions.ToInteger(m_objCache[sKey])));

                        m_objCache.Remove(sKey);

                    }
                }
                finally
                {
                    objMutex.Release();
                    objMutex.Close();
                }
            }


            public void Dispose()
            {

                GC.SuppressFinalize(this);


            }


            /// <summary>
            /// When disposing, calls Remove for each name in m_objCache; the names are copied to an
            /// array first because Remove deletes entries from the table being walked.
            /// </summary>
            private void Dispose(bool lcDisposing)
            {

                lock (this)
                {

                    if (lcDisposing)
                    {
                        if (m_objCache.Count > 0)
                        {

                            string[] strKeys = new string[m_objCache.Count];
                            m_objCache.Keys.CopyTo(strKeys, 0);

                            int i;
                            int loopTo = strKeys.GetUpperBound(0);
                            for (i = 0; i <= loopTo; i++)
                                Remove(strKeys[i]);

                        }
                    }
                }
            }



            /// <summary>
            /// Mapping name is the cache prefix, then "mmf_", then the formatted key: prefix "P_"
            /// and key "a:b" give "P_mmf_ab".
            /// </summary>
            private string GetFileMappingName(string lcKey)
            {

                FormatLKEY(ref lcKey);

                return m_strCacheName + "mmf_" + lcKey;

            }



            /// <summary>
            /// Mutex name built the same way with "mutex_"; the different infix matters because
            /// mutexes and file mappings share one kernel namespace, where a name can belong to
            /// only one object type.
            /// </summary>
            private string GetMutexHandleName(string lcKey)
            {

                FormatLKEY(ref lcKey);

                return m_strCacheName + "mutex_" + lcKey;

            }


            /// <summary>
            /// Type filter for Contents: BinaryFormatter asks it for each type named in the stream
            /// and gets a Type back only when IsAllowedType accepts it.
            /// </summary>
            private sealed class CacheContentBinder : SerializationBinder
            {
                /// <summary>
                /// Resolves the type by its assembly-qualified name without throwing; an unknown or
                /// disallowed type raises SerializationException naming it.
                /// </summary>
                public override Type BindToType(string assemblyName, string typeName)
                {
                    Type objType = Type.GetType(typeName + ", " + assemblyName, false);
                    if (objType == null || !IsAllowedType(objType))
                        throw new SerializationException("Type not allowed in cache: " + typeName);
                    return objType;
                }

                /// <summary>
                /// Allows primitives, string, decimal and DateTime, arrays of allowed types at any
                /// depth, and collection types from the core library's System.Collections and
                /// System.Collections.Generic namespaces whose generic arguments are allowed.
                /// List&lt;string&gt;[] passes; Dictionary&lt;string, Uri&gt; fails on Uri.
                /// </summary>
                private static bool IsAllowedType(Type objType)
                {
                    // A jagged array such as int[][] is reduced to int before the checks.
                    while (objType.IsArray)
                        objType = objType.GetElementType();

                    if (objType.IsPrimitive || objType == typeof(string) || objType == typeof(decimal) || objType == typeof(DateTime))
                        return true;

                    // Everything else must come from the same assembly as object and sit directly
                    // in one of the two collection namespaces; a matching namespace in another
                    // assembly is refused.
                    if (objType.Assembly != typeof(object).Assembly
                        || !(objType.Namespace == "System.Collections" || objType.Namespace == "System.Collections.Generic"))
                        return false;

                    // Generic arguments are checked recursively, so List<List<decimal>> passes
                    // through two levels.
                    if (objType.IsGenericType)
                    {
                        foreach (Type objArgType in objType.GetGenericArguments())
                        {
                            if (!IsAllowedType(objArgType))
                                return false;
                        }
                    }

                    return true;
                }
            }

        }


        /// <summary>
        /// Access rights for MapViewOfFile and OpenFileMapping; Assign maps with
        /// FILE_MAP_ALL_ACCESS and Contents reads with FILE_MAP_READ.
        /// </summary>
        [Flags()]
        internal enum Win32FileMapAccess : int
        {

            FILE_MAP_COPY = 0x1,
            FILE_MAP_WRITE = 0x2,
            FILE_MAP_READ = 0x4,
            FILE_MAP_ALL_ACCESS = 0xF001F
        }

    }
}
