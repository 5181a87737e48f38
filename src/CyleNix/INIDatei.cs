/*
 * Reads and writes INI files at the path in Pfad, with every error caught and recorded instead of
 * thrown. Writes go one of three ways, checked in this order: an in-memory IniFile object saved by
 * FlushObject2Disk, a buffered StreamReader written by DoWriteCacheFlush, or direct Win32 profile
 * calls bracketed by WaitForLock and RemoveLockFile. IniFile parses text with regular expressions
 * into IniSection objects, each holding IniKey objects, and saves through a uniquely named
 * temporary file that is copied over the target and its .backup. A cross-process cache
 * (Win32Cache) stores binary-serialized values in named file mappings, guarded by named mutexes
 * (Win32Mutex over ApiHelper imports). IniFile uses that cache to share a file's parsed text
 * between processes, so a later load can skip the disk.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Collections;
using System.Text.RegularExpressions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace CyleNix
{
    /// <summary>
    /// Diese Klasse dient dem Lesen und Schreiben von INI-Dateien.
    /// </summary>
    [Serializable]
    public partial class INIDatei
    {
        /// <summary>
        /// Created on the first Add2Memcache or GetFromMemCache call. Its fixed prefix goes into
        /// every file-mapping and mutex name Win32Cache builds, so every instance and process that
        /// uses the same prefix reaches the same named kernel objects.
        /// </summary>
        private Win32Cache MemCache;

        /// <summary>
        /// Used only in WertSchreiben's direct, non-Unicode branch, after the value has been
        /// compared with the file. Every comma then becomes a dot, so "3,5" is written as "3.5".
        /// </summary>
        private bool ReplaceCommaWithDot = true;
        /// <summary>
        /// Every operation works on this single path. When it is empty, the write, delete, backup
        /// and file-delete methods set LastError and return without touching disk.
        /// </summary>
        public string Pfad = "";
        /// <summary>
        /// Holds either the message of the last caught exception or a German status text. The
        /// methods shown never reset it, so it shows the most recent failure, not the state of the
        /// last call.
        /// </summary>
        public string LastError = "";
        public string Filename = "";

        private bool LastStreamChanged = false; //Wenn der Stream-Mode verwendet wird, dann wird hier True festgelegt, damit am Ende ein Flush auf die Datei geschrieben wird.
        /// <summary>
        /// Flush_Object2Disk and FlushObject2Disk only try a save while this is true. It is a
        /// separate field from IniFile's own DataChanged.
        /// </summary>
        private bool DataChanged = false;
        /// <summary>
        /// Buffered content for stream mode. The ...STREAM methods receive it by ref and return its
        /// replacement. DoWriteCacheFlush writes it to disk, closes it and sets it to null.
        /// </summary>
        private StreamReader LastStream;
        /// <summary>
        /// Chooses stream mode for writes and deletes, but only when UseObjectCache is false,
        /// because UseObjectCache is tested first everywhere.
        /// </summary>
        private bool UseStreamWriteCache = false;
        private bool UseStreamReadCache = false;                                        //Flag, ob ein Lesecache verwendet werden soll

        /// <summary>
        /// Set by Flush_Object2Disk while a save is running. A second call that sees it returns
        /// false without saving, which makes FlushObject2DiskTHREAD wait 19 ms and retry.
        /// </summary>
        private bool FlushObject2Disk_Lock = false;
        private string LastWertLesenResult = "";
        private string LastWertLesenSection = "";
        private string LastWertLesenValue = "";
        private string LastWertLesenPfad = "";
        private long ConstMaxLockWaitTimeMilliSEC = 5999;                          //Maximale Wartezeit beim Lesen/Schreiben von/auf INI-Dateien

        public bool NoAutoFlush = false;           //Verhindern des automatischen Speicherns des Caches bei INIDatei beenden

        /// <summary>
        /// Backing field for LastIniFileObject, the IniFile that object mode saves and that
        /// FlushObject2Disk returns.
        /// </summary>
        private IniFile _LastIniFileObject = null;
        /// <summary>
        /// Only the setter carries MethodImplOptions.Synchronized, so assignment locks this
        /// instance while reading does not.
        /// </summary>
        private IniFile LastIniFileObject
        {
            get
            {
                return this._LastIniFileObject;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LastIniFileObject = value;
            }
        }

        /// <summary>
        /// The first mode WertSchreiben, SchlüsselLöschen, SektionLöschen and DoWriteCacheFlush
        /// test. When true, the other cache flags are ignored.
        /// </summary>
        private bool UseObjectCache = false;

        /// <summary>
        /// Once the service check has returned true, it is not repeated on this instance. While it
        /// is false, each cache call runs the check again and also resets DoNotUseMemCache to
        /// false.
        /// </summary>
        private bool CacheServiceRunning = false;
        private bool DoNotUseMemCache = false;
        public bool DoNotRetryWhenRead = false;
        /// <summary>
        /// WertSchreiben sets this to true when ForceUnicode is "1" but never sets it back to
        /// false. A direct write on a missing file then creates the file with a UTF-16 byte order
        /// mark.
        /// </summary>
        public bool UseUniCode = false;

        /// <summary>
        /// ANSI form of the profile reader. VBByRefStr passes each string as a writable
        /// by-reference buffer, so the native side can fill lpReturnedString up to nSize
        /// characters.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileStringA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int GetPrivateProfileStringA([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpApplicationName,
                                                           [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpSchlüsselName,
                                                           [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpDefault,
                                                           [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpReturnedString,
                                                           int nSize,
                                                           [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);

        /// <summary>
        /// Unicode (UTF-16) counterpart of the ANSI reader above, with the same parameter layout.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileStringW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int GetPrivateProfileStringW([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpApplicationName,
                                                           [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpSchlüsselName,
                                                           [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpDefault,
                                                           [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpReturnedString,
                                                           int nSize,
                                                           [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);

        /// <summary>
        /// ANSI profile writer. In the Win32 API a null lpKeyName removes the whole section and a
        /// null lpString removes only the key.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileStringA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int WritePrivateProfileStringA([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpApplicationName,
                                                            [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpKeyName,
                                                            [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpString,
                                                            [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);

        /// <summary>
        /// Unicode writer. The Win32 W profile functions write UTF-16 text only when the file
        /// already starts with a Unicode byte order mark, which is why WertSchreiben creates the
        /// file with FF FE first.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileStringW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int WritePrivateProfileStringW([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpApplicationName,
                                                             [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpKeyName,
                                                             [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpString,
                                                             [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);

        // Löschen einer Sektion über WritePrivateProfileStringA mit leerem Schlüssel und Wert
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileStringA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int DeletePrivateProfileSection([MarshalAs(UnmanagedType.VBByRefStr)] ref string Section,
                                                              int NoKey,
                                                              int NoSetting,
                                                              [MarshalAs(UnmanagedType.VBByRefStr)] ref string FileName);

        /// <summary>
        /// Fills the byte buffer with section names, each ending in a NUL, with a second NUL at the
        /// end of the list. Returns the number of characters copied, not counting the final NUL.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileSectionNamesA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int GetPrivateProfileSectionNames(byte[] lpszReturnBuffer,
                                                                int nSize,
                                                                [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);

        /// <summary>
        /// Returns every key=value line of one section as NUL-separated ANSI text in the byte
        /// buffer.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileSectionA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int GetPrivateProfileSectionString([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpApplicationName,
                                                                 byte[] lpszReturnBuffer,
                                                                 int nSize,
                                                                 [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);

        /// <summary>
        /// Same ANSI entry point as the import above, under a second managed name.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileSectionA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int GetPrivateProfileSectionStringA([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpApplicationName,
                                                                byte[] lpszReturnBuffer,
                                                                int nSize,
                                                                [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);

        /// <summary>
        /// Unicode section reader. nSize counts characters, so the byte buffer must hold two bytes
        /// per character.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileSectionW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int GetPrivateProfileSectionStringW([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpApplicationName,
                                                                byte[] lpszReturnBuffer,
                                                                int nSize,
                                                                [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);

        /// <summary>
        /// Sets nothing. Pfad and the mode flags must be assigned before any read or write.
        /// </summary>
        public INIDatei()
        {
        }

        #region QUERY ADDON TO CACHE

        /// <summary>
        /// Stores a string in the shared cache under a normalized section and key. An empty section
        /// takes the key and an empty key takes the section, both are trimmed and lower-cased, and
        /// an empty CacheName becomes "MemCache". For example, ("", " Foo ", "x") is stored under
        /// section "foo" and key "foo". When both are empty, nothing is stored. Every exception is
        /// swallowed, so a failed store leaves no trace, not even in LastError.
        /// </summary>
        public void Add2Memcache(string sSection, string sKey, string sValue, string CacheName = "")
        {
            try
            {
                if (MemCache == null)
                    MemCache = new Win32Cache("Selravio.ini.Cache_");                  //Objektcache aufbauen, falls dieser nicht initialisiert ist

                if (MemCache != null)
                {
                    // Runs the service check again only while it has not yet returned true, and
                    // resets DoNotUseMemCache before each such check.
                    if (!CacheServiceRunning)
                    {
                        DoNotUseMemCache = false;        //Rückstellen, wegen neuem Start des Services
                        CacheServiceRunning = CheckEnecsys();
                    }
                    if (CacheServiceRunning)
                    {
                        // A fresh IniFile is built around the shared MemCache for every call; it
                        // is what actually writes the entry.
                        IniFile objMemFile = new IniFile(ref MemCache);
                        if (objMemFile != null)
                        {
                            if (Operators.CompareString(CacheName, "", false) == 0)
                                CacheName = "MemCache";

                            // These two copy steps make a single non-empty name serve as both
                            // section and key, matching GetFromMemCache so the same pair is used
                            // on read.
                            if (Operators.CompareString(sSection, "", false) == 0 & Operators.CompareString(sKey, "", false) != 0)
                                sSection = sKey;

                            if (Operators.CompareString(sKey, "", false) == 0 & Operators.CompareString(sSection, "", false) != 0)
                                sKey = sSection;

                            if (Operators.CompareString(sSection, "", false) != 0 & Operators.CompareString(sKey, "", false) != 0)
                                objMemFile.Add2Memcache(Strings.LCase((Strings.Trim(sSection))), Strings.LCase((Strings.Trim(sKey))), sValue, CacheName);

                            if (objMemFile != null)
                                objMemFile = null;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Records and then clears the VB error state, so the swallowed exception does not
                // show up in later Information.Err().Number checks.
                ProjectData.SetProjectError(exp);
                Information.Err().Clear();
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Fetches a cached string using the same normalization as Add2Memcache. An empty string
        /// comes back when the cache cannot be created, when the service check fails, or on any
        /// exception, so callers cannot tell "no entry" from a stored empty value.
        /// </summary>
        public string GetFromMemCache(string sSection, string sKey, string CacheName = "")
        {
            string GetFromMemCache;
            try
            {
                if (MemCache == null)
                    MemCache = new Win32Cache("Selravio.ini.Cache_");                  //Objektcache aufbauen, falls dieser nicht initialisiert ist

                if (MemCache == null)
                { GetFromMemCache = ""; return GetFromMemCache; }
                if (!CacheServiceRunning)
                {
                    DoNotUseMemCache = false;        //Rückstellen, wegen neuem Start des Services
                    CacheServiceRunning = CheckEnecsys();
                }
                if (!CacheServiceRunning)
                { GetFromMemCache = ""; return GetFromMemCache; }

                // As in Add2Memcache, the lookup goes through a new IniFile wrapping the shared
                // MemCache.
                IniFile objMemFile = new IniFile(ref MemCache);
                string sValue = "";
                GetFromMemCache = "";
                if (objMemFile != null)
                {

                    if (Operators.CompareString(CacheName, "", false) == 0)
                        CacheName = "MemCache";

                    if (Operators.CompareString(sSection, "", false) == 0 & Operators.CompareString(sKey, "", false) != 0)
                        sSection = sKey;

                    if (Operators.CompareString(sKey, "", false) == 0 & Operators.CompareString(sSection, "", false) != 0)
                        sKey = sSection;

                    // Section and key are trimmed and lower-cased exactly as on store, so " Foo "
                    // and "foo" find the same entry.
                    sValue = objMemFile.GetFromMemCache(Strings.LCase((Strings.Trim(sSection))), Strings.LCase((Strings.Trim(sKey))), CacheName);

                }
                GetFromMemCache = sValue;
                if (objMemFile != null)
                    objMemFile = null;
            }
            catch (Exception exp)
            {
                ProjectData.SetProjectError(exp);
                // An exception turns the result into an empty string rather than propagating.
                GetFromMemCache = "";
                Information.Err().Clear();
                ProjectData.ClearProjectError();
            }
            return GetFromMemCache;
        }

        #endregion

        /// <summary>
        /// In object mode, delegates to FlushObject2Disk. In stream mode, acts only when
        /// LastStreamChanged is set and LastStream exists. It renames the current file to Pfad +
        /// ".backup" (deleting an older backup first), writes the stream with FlushStream2Disk,
        /// then closes and clears the stream. If no file exists afterwards, the backup is renamed
        /// back. For Pfad "C:\d\a.ini" the old content therefore ends up in "C:\d\a.ini.backup"
        /// after a successful flush.
        /// </summary>
        public void DoWriteCacheFlush()         //Erzwingt die Ausführung des gepufferten Schreibvorgangs und leert anschliessend den Puffer
        {

            string sIniFile = "";
            string backupname = "";
            try
            {
                if (UseObjectCache)
                {
                    FlushObject2Disk();
                }

                else if (UseStreamWriteCache && LastStreamChanged)
                {
                    // sIniFile starts empty, so it always takes Pfad here. With Pfad empty,
                    // File.Exists("") is false and no rename happens.
                    if (Operators.CompareString(sIniFile, "", false) == 0)
                        sIniFile = Pfad;
                    if (Operators.CompareString(sIniFile, "", false) != 0)
                        Pfad = sIniFile;

                    if (LastStream != null)
                    {
                        if (File.Exists(sIniFile))
                        {
                            backupname = sIniFile + ".backup";
                            // File.Move throws when the destination exists, so an older backup has
                            // to be deleted first.
                            if (File.Exists(backupname))
                                File.Delete(backupname);
                            File.Move(sIniFile, backupname);
                        }
                        FlushStream2Disk(ref LastStream, sIniFile);
                        // Restores the previous file when the stream write left no file at the
                        // target path.
                        if (Operators.CompareString(backupname, "", false) != 0 && !File.Exists(sIniFile) && File.Exists(backupname))
                            File.Move(backupname, sIniFile);
                        // Closing and clearing the stream makes the next stream-mode write start
                        // from a new stream.
                        LastStream.Close();
                        LastStream = null;
                        LastStreamChanged = false;
                    }
                }

            }
            catch (Exception exp)
            {
                ProjectData.SetProjectError(exp);
                // The catch keeps only the message; the caller learns of the failure through
                // LastError.
                LastError = exp.Message;
                try
                {
                    // Same restore as in the normal path, so a write that throws between the
                    // rename and the new file does not leave the INI missing. A failure of this
                    // restore is ignored.
                    if (Operators.CompareString(backupname, "", false) != 0 && !File.Exists(sIniFile) && File.Exists(backupname))
                        File.Move(backupname, sIniFile);
                }
                catch (Exception)
                {
                }
                ProjectData.ClearProjectError();
            }

        }

        /// <summary>
        /// Keeps the method out of JIT inlining and optimization. The mode flags choose where the
        /// write goes; only the direct branch reads the current value first and writes only when it
        /// differs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void WertSchreiben(string Sektion, string Schlüssel, string Wert, [Optional, DefaultParameterValue("")] ref string ForceUnicode)
        {

            // Turns on Unicode handling for this and every later call on the instance.
            if (Operators.CompareString(ForceUnicode, "1", false) == 0)
                UseUniCode = true;

            // Applies in every mode before dispatch. For example, the value say "hi" is passed on
            // as say @@chr34@@hi@@chr34@@.
            Wert = Strings.Replace(Wert, "\"", "@@chr34@@", 1, -1, CompareMethod.Binary);                        //Anführungszeichen maskieren

            if (UseObjectCache)
            {
                WertSchreibenOBJ(Sektion, Schlüssel, Wert);
            }

            else if (UseStreamWriteCache)
            {
                // The stream method returns the stream that replaces LastStream for the next call.
                LastStream = WertSchreibenSTREAM(Sektion, Schlüssel, Wert, ref LastStream, Pfad);

            }

            else
            {

                try
                {
                    // Direct mode drops any buffered stream reference, so a later
                    // DoWriteCacheFlush has nothing to write.
                    if (LastStream != null)
                        LastStream = null;

                    StreamReader dummyStream = null;
                    // Reads the current value (1024-character buffer) into a throwaway stream
                    // variable so LastStream is untouched. The binary, case-sensitive comparison
                    // means an identical value causes no write at all, while a value differing
                    // only in case is rewritten.
                    if (Operators.CompareString(WertLesen(Sektion, Schlüssel, "", 1024, ref dummyStream, ref ForceUnicode), Wert, false) != 0)
                    {  //Tritt ein, falls der Wert in der INI anders ist als im Programmcode

                        if (UseUniCode)
                        {
                            // Creates the missing file containing only the UTF-16 little-endian
                            // byte order mark, so the Unicode profile writer keeps writing UTF-16
                            // to it.
                            if (Operators.CompareString(Pfad, "", false) != 0 && !File.Exists(Pfad))           //Datei neu anlegen, mit Unicode-Kennung FFFE
                            {
                                Byte[] bomBytes = new byte[0];
                                // Resizes the empty array to exactly two bytes for the two mark
                                // bytes.
                                Array.Resize(ref bomBytes, 2);
                                bomBytes[0] = 0xFF;
                                bomBytes[1] = 0xFE;
                                File.WriteAllBytes(Pfad, bomBytes);
                            }

                        }
                        else
                        {
                            // A missing file is only reported here; opening it in binary mode
                            // below creates it.
                            if (!File.Exists(Pfad))
                            {
                                LastError = "Die Datei " + Pfad + "existiert nicht und wird neu angelegt";
                            }
                            // FreeFile gives an unused VB file number for the open/close check
                            // below.
                            int ff = FileSystem.FreeFile();

                            if (ReplaceCommaWithDot && Strings.InStr(Wert, ",", CompareMethod.Binary) > 0)
                            {
                                Wert = Strings.Replace(Wert, ",", ".", 1, -1, CompareMethod.Binary);
                            }

                            // Opening in Binary mode creates the file when it is missing. The
                            // LockReadWrite share mode makes the open throw while another process
                            // holds the file, and the catch below stores that message in
                            // LastError. The handle is closed at once.
                            FileSystem.FileOpen(ff, Pfad, OpenMode.Binary, OpenAccess.ReadWrite, OpenShare.LockReadWrite);
                            FileSystem.FileClose(ff);
                        }


                        // For an empty Pfad, this sets LastError and skips the write.
                        if (Operators.CompareString(Pfad, "", false) == 0)
                        {
                            LastError = "Pfad zur INI-Datei fehlt";
                            return;
                        }

                        if (Operators.CompareString(Pfad, "", false) != 0)               //prüft, ob ein Pfad vorhanden ist
                        {

                            // Path.GetDirectoryName("a.ini") returns an empty string and
                            // Directory.Exists("") is false, so a bare file name without a folder
                            // is rejected here.
                            if (!Directory.Exists(Path.GetDirectoryName(Pfad)))      //prüft, ob der übergeordnete Pfad existiert, sonst kann die INI-Datei garnicht gespeichert werden
                            {
                                LastError = "Pfad zur INI-Datei existiet nicht";
                                return;
                            }

                            // The profile write sits between WaitForLock and RemoveLockFile on the
                            // same path, and the caller's ForceUnicode value is passed on by ref.
                            WaitForLock(Pfad);
                            WritePrivateProfileString(Sektion, Schlüssel, Wert, Pfad, ref ForceUnicode);
                            RemoveLockFile(Pfad);


                        }                                        //Ende Pfad ist vorhanden

                    }
                }         //End Wert ist schon korrekt in INI Datei, daher kein Schreibvorgang notwendig
                catch (Exception exp)
                {
                    ProjectData.SetProjectError(exp);
                    var ex2 = exp;
                    // Every failure in direct mode ends here, as a message in LastError.
                    LastError = ex2.Message;
                    ProjectData.ClearProjectError();
                }
            }
            // Clears any VB error state left by the calls above before returning.
            Information.Err().Clear();
        }

        /// <summary>
        /// Removes one key, using the same three-way mode choice as WertSchreiben. In object mode,
        /// exceptions are discarded without updating LastError. Direct mode needs a non-empty Pfad
        /// whose folder exists, but not an existing file.
        /// </summary>
        public void SchlüsselLöschen(string Sektion, string Schlüssel)
        {

            if (UseObjectCache)
            {
                try
                {
                    SchlüsselLöschenOBJ(Sektion, Schlüssel);
                }
                catch (Exception exp)
                {
                    ProjectData.SetProjectError(exp);
                    ProjectData.ClearProjectError();
                }
            }

            else if (UseStreamWriteCache)
            {
                // Stream mode hands LastStream in by ref and stores the returned stream.
                LastStream = SchlüsselLöschenSTREAM(Sektion, Schlüssel, ref LastStream, Pfad);
            }
            else
            {

                try
                {
                    if (Operators.CompareString(Pfad, "", false) == 0)
                    {
                        LastError = "Pfad zur INI-Datei fehlt";
                        return;
                    }

                    if (Operators.CompareString(Pfad, "", false) != 0)               //prüft, ob ein Pfad vorhanden ist
                    {

                        if (!Directory.Exists(Path.GetDirectoryName(Pfad)))      //prüft, ob der übergeordnete Pfad existiert, sonst kann die INI-Datei garnicht gespeichert werden
                        {
                            LastError = "Pfad zur INI-Datei existiert nicht";
                            return;
                        }

                        WaitForLock(Pfad);
                        // An empty string is passed as the Unicode flag, unlike WertSchreiben,
                        // which forwards the caller's value.
                        string noUnicode = "";
                        // Passes null as the value. In the Win32 profile writer, a null string
                        // deletes the key instead of writing it.
                        WritePrivateProfileString(Sektion, Schlüssel, null, Pfad, ref noUnicode);
                        RemoveLockFile(Pfad);

                    }                                        //Ende Pfad ist vorhanden

                }
                catch (Exception exp)
                {
                    ProjectData.SetProjectError(exp);
                    var ex2 = exp;
                    LastError = ex2.Message;
                    ProjectData.ClearProjectError();
                }
            }
        }

        /// <summary>
        /// Removes a whole section. Object-mode failures go to the Windows event log. Direct mode
        /// requires the file to exist, and reports a missing file with the same text as an empty
        /// path. It then calls the ANSI writer with a null key and value (the two zeros), which
        /// makes Win32 delete the section. Both Sektion and Pfad are passed by ref through
        /// VBByRefStr.
        /// </summary>
        public void SektionLöschen(string Sektion)
        {

            if (UseObjectCache)
            {
                // Nutze Objektcache
                try
                {
                    SektionLöschenObj(Sektion);
                }
                catch (Exception exp)
                {
                    ProjectData.SetProjectError(exp);
                    var ex = exp;
                    // Logged with entry type Information and id 0 through PlainHelperThreadSafe;
                    // LastError stays unchanged in this branch.
                    PlainHelperThreadSafe.WriteEventLog("Problem 1 in Sektion Loeschen: " + ex.Message, "Selravio", EventLogEntryType.Information, 0);
                    ProjectData.ClearProjectError();
                }
            }

            else if (UseStreamWriteCache)
            {
                LastStream = SektionLöschenSTREAM(Sektion, ref LastStream, Pfad);
            }
            else
            {

                try
                {
                    if (Operators.CompareString(Pfad, "", false) == 0)
                    {
                        LastError = "Pfad zur INI-Datei fehlt";
                        return;
                    }

                    if (!File.Exists(Pfad))
                    {
                        LastError = "Pfad zur INI-Datei fehlt";
                        return;
                    }

                    if (Operators.CompareString(Pfad, "", false) != 0)               //prüft, ob ein Pfad vorhanden ist
                    {
                        WaitForLock(Pfad);
                        // The two zero arguments reach WritePrivateProfileStringA as null pointers
                        // for key and value.
                        DeletePrivateProfileSection(ref Sektion, 0, 0, ref Pfad);
                        RemoveLockFile(Pfad);
                    }                                        //Ende Pfad ist vorhanden

                    // After a direct delete, any buffered stream reference is dropped.
                    if (LastStream != null)
                        LastStream = null;
                }
                catch (Exception exp2)
                {
                    ProjectData.SetProjectError(exp2);
                    var ex = exp2;
                    LastError = ex.Message;
                    // Direct-mode failures go both to LastError and to the event log.
                    PlainHelperThreadSafe.WriteEventLog("Problem 2 in Sektion Loeschen: " + ex.Message, "Selravio", EventLogEntryType.Information, 0);
                    ProjectData.ClearProjectError();
                }
            }
        }

        /// <summary>
        /// Flushes pending cached writes first, so the copy holds them, then copies Pfad to
        /// Zielpfad. File.Copy without the overwrite flag throws when Zielpfad already exists,
        /// which ends up in LastError. The folder checked is that of Pfad.
        /// </summary>
        public void BackupAnlegen(string Zielpfad)   //Datei-Kopie
        {
            DoWriteCacheFlush();

            try
            {
                if (Operators.CompareString(Pfad, "", false) == 0)
                {
                    LastError = "Pfad zur INI-Datei fehlt";
                    return;
                }

                if (Operators.CompareString(Pfad, "", false) != 0)               //prüft, ob ein Pfad vorhanden ist
                {

                    if (!Directory.Exists(Path.GetDirectoryName(Pfad)))
                    {
                        LastError = "Zielordner existiert nicht";
                        return;
                    }
                    // The finally makes sure RemoveLockFile runs even when the copy throws.
                    WaitForLock(Pfad);
                    try
                    {
                        System.IO.File.Copy(Pfad, Zielpfad);
                    }
                    finally
                    {
                        RemoveLockFile(Pfad);
                    }

                }                                        //Ende Pfad ist vorhanden

            }
            catch (Exception exp)
            {
                ProjectData.SetProjectError(exp);
                var ex = exp;
                LastError = ex.Message;
                ProjectData.ClearProjectError();
            }

        }

        /// <summary>
        /// Writes pending cached data and then deletes the file. A missing file sets LastError and
        /// returns before WaitForLock is reached.
        /// </summary>
        public void DateiLöschen()
        {

            if (Operators.CompareString(Pfad, "", false) == 0)
            {
                LastError = "Pfad zur INI-Datei fehlt";
                return;
            }

            if (Operators.CompareString(Pfad, "", false) != 0)               //prüft, ob ein Pfad vorhanden ist
            {
                // The flush runs before the existence check, so in stream mode it can recreate the
                // file that is then deleted.
                DoWriteCacheFlush();

                try
                {
                    if (!File.Exists(Pfad))
                    {
                        LastError = "Datei existiert nicht mehr";
                        return;
                    }
                    WaitForLock(Pfad);

                    // Checked again after the wait, because the file may have gone while the lock
                    // was awaited.
                    if (File.Exists(Pfad))
                    {
                        File.Delete(Pfad);
                    }
                    RemoveLockFile(Pfad);
                }
                catch (Exception exp)
                {
                    ProjectData.SetProjectError(exp);
                    var ex = exp;
                    LastError = ex.Message;
                    ProjectData.ClearProjectError();
                }

            }

        }


        /// <summary>
        /// Makes up to 100 passes. Each pass that finds DataChanged set calls
        /// FlushObject2DiskTHREAD once and leaves the loop; if that throws, it sleeps 99 ms and
        /// tries again. When DataChanged is false, all 100 passes run at once without sleeping or
        /// writing. The return value is LastIniFileObject whether or not anything was saved; it is
        /// null only when an exception escapes.
        /// </summary>
        public IniFile FlushObject2Disk()
        {
            IniFile FlushObject2Disk;

            try
            {
                int endoflowProzent = 0;

                if (Operators.CompareString(Pfad, "", false) != 0)
                {
                    endoflowProzent = 1;

                    do
                    {
                        bool isChanged = false;
                        try
                        {
                            // The flag is read inside its own try, so any failure counts as "not
                            // changed".
                            isChanged = DataChanged;
                        }
                        catch (Exception exp)
                        {
                            ProjectData.SetProjectError(exp);
                            isChanged = false;
                            ProjectData.ClearProjectError();
                        }

                        if (isChanged)
                        {
                            try
                            {
                                FlushObject2DiskTHREAD();
                                // Leaves the loop after one completed call, even if that call
                                // saved nothing, because FlushObject2DiskTHREAD swallows its own
                                // errors.
                                break;
                            }
                            catch (Exception exp)
                            {
                                ProjectData.SetProjectError(exp);
                                Thread.Sleep(99);
                                ProjectData.ClearProjectError();
                            }
                        }
                        // checked arithmetic makes an overflow throw instead of wrapping; the
                        // bound of 100 keeps the value far from it.
                        endoflowProzent = checked(endoflowProzent + 1);
                    }
                    while (endoflowProzent <= 100);
                }

                FlushObject2Disk = LastIniFileObject;
            }

            catch (Exception exp)
            {
                ProjectData.SetProjectError(exp);
                FlushObject2Disk = null;
                ProjectData.ClearProjectError();
            }
            return FlushObject2Disk;
        }

        /// <summary>
        /// Runs on the calling thread and calls Flush_Object2Disk up to 50 times, 19 ms apart,
        /// until it returns true. The worst case is about 50 × 19 = 950 ms of sleeping. Nothing is
        /// thrown to the caller.
        /// </summary>
        private void FlushObject2DiskTHREAD()
        {
            int endoflowProzent = 0;
            try
            {

                bool dummypfad = false;
                bool dummyflush = false;

                try
                {
                    if (Operators.CompareString(Pfad, "", false) != 0)
                    {
                        // The copy only confirms Pfad can be read; dummypfad becomes true only for
                        // a non-empty path.
                        string dummy = Pfad;
                        dummypfad = true;
                    }
                }
                catch (Exception exp)
                {
                    ProjectData.SetProjectError(exp);
                    ProjectData.ClearProjectError();
                }

                if (dummypfad)
                {

                    endoflowProzent = 1;
                    do
                    {

                        try
                        {
                            dummyflush = Flush_Object2Disk();
                        }
                        catch (Exception exp)
                        {
                            ProjectData.SetProjectError(exp);
                            dummyflush = false;
                            ProjectData.ClearProjectError();
                        }

                        // True means nothing was left to do or the save succeeded. False means the
                        // flush lock was held or Save threw, and a retry follows.
                        if (dummyflush)
                            break;
                        Thread.Sleep(19);
                        endoflowProzent = checked(endoflowProzent + 1);
                    }
                    while (endoflowProzent <= 50);
                }

            }


            catch (Exception exp)
            {
                ProjectData.SetProjectError(exp);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Returns true when no save is needed or the save completed, and false when another flush
        /// holds FlushObject2Disk_Lock or Save throws. A save happens only in object mode, with a
        /// LastIniFileObject, and with a Pfad containing both "\" and ":". So "C:\d\a.ini" is
        /// saved, while "\\srv\s\a.ini" and "a.ini" are skipped and still return true. The lock is
        /// set before and cleared after the work.
        /// </summary>
        private bool Flush_Object2Disk()
        {

            bool Flush_Object2Disk;
            string tmpfile = "";

            Flush_Object2Disk = true;

            if (!DataChanged)
                Flush_Object2Disk = true;

            if (FlushObject2Disk_Lock)
                Flush_Object2Disk = false;

            // The non-short-circuit & evaluates both operands; a flush in progress or an unchanged
            // state skips the whole block.
            if (!FlushObject2Disk_Lock & DataChanged)
            {
                FlushObject2Disk_Lock = true;

                if (DataChanged)
                {
                    string fnname = "";
                    if (UseObjectCache)
                    {
                        if (LastIniFileObject != null && Operators.CompareString(Pfad, "", false) != 0 && Strings.InStr(Pfad, "\\", CompareMethod.Binary) > 0 & Strings.InStr(Pfad, ":", CompareMethod.Binary) > 0)
                        {

                            try
                            {
                                // Before every save this makes sure a non-empty backup exists. A
                                // missing backup is written from the current file, but only when
                                // that file's text is not blank.
                                fnname = Pfad + ".backup";
                                if (!File.Exists(fnname))
                                {
                                    if (File.Exists(Pfad) && new FileInfo(Pfad).Length > 0L)
                                    {
                                        if (!File.Exists(fnname))
                                        {
                                            tmpfile = File.ReadAllText(Pfad);
                                            if (Strings.Trim(tmpfile) != "")
                                            {
                                                File.WriteAllText(fnname, tmpfile);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    Information.Err().Clear();

                                    // An existing backup of zero length is overwritten with a full
                                    // copy of the current non-empty file.
                                    if (new FileInfo(fnname).Length == 0L && Information.Err().Number == 0 && File.Exists(Pfad) && new FileInfo(Pfad).Length > 0L)
                                    {
                                        File.Copy(Pfad, fnname, true);
                                    }
                                }

                                // IniFile.Save writes only when that object's own DataChanged is
                                // set.
                                LastIniFileObject.Save(Pfad);

                            }
                            catch (Exception exp)
                            {
                                ProjectData.SetProjectError(exp);
                                // A failed save makes this call return false, so
                                // FlushObject2DiskTHREAD tries again.
                                Flush_Object2Disk = false;
                                ProjectData.ClearProjectError();
                            }

                        }
                    }
                }
                // Reached on every path through the block, because all exceptions inside are
                // caught, so the lock never stays set.
                FlushObject2Disk_Lock = false;
            }

            return Flush_Object2Disk;
        }


        public partial class IniFile
        {

            /// <summary>
            /// Raised by SaveOld after a successful write, with the file name passed by ref.
            /// </summary>
            public delegate void FileSavedEventHandler(ref string IniFileName);


            /// <summary>
            /// Backing delegate for FileSaved; the add and remove accessors combine into and remove
            /// from it.
            /// </summary>
            private FileSavedEventHandler FileSavedEvent;

            private Win32Cache Memcache;
            private bool IsLoadingSaving;

            /// <summary>
            /// Text last pushed to the shared cache. It is compared trimmed and lower-cased with
            /// new content, so an identical text is not pushed again.
            /// </summary>
            private string LastAddedMemcache;
            private const bool Debuggging = false;
            /// <summary>
            /// Maps section name to IniSection. IniSection.SetName re-keys entries here directly.
            /// </summary>
            private System.Collections.Hashtable m_sections;
            /// <summary>
            /// Used as the file name whenever LoadOld or Save receives an empty one; Save fills it
            /// from the first explicit name.
            /// </summary>
            private string LastFileName;
            /// <summary>
            /// Cleared after a load and after a successful SaveOld. Save writes only while it is
            /// true.
            /// </summary>
            private bool DataChanged;
            private bool FileExistedOnOpen;
            private int DebugSectionCount = 0;
            /// <summary>
            /// Save calls Load first whenever this is false.
            /// </summary>
            private bool FileLoaded;
            private bool SaveLock;
            private bool LoadLock;
            private bool FolderCleanUpDone;
            private bool DoNotUseMemCache;
            /// <summary>
            /// Remembered section and key objects; ClearCaches drops them after structural changes.
            /// </summary>
            private IniFile.IniSection lastSection;
            private IniFile.IniSection.IniKey lastKey;

            public event FileSavedEventHandler FileSaved
            {
                add { FileSavedEvent += value; }
                remove { FileSavedEvent -= value; }
            }


            /// <summary>
            /// Drops the remembered section and key. RemoveSection calls this after taking a
            /// section out of m_sections, so those references do not outlive the removal.
            /// </summary>
            public void ClearCaches()
            {
                Information.Err().Clear();
                lastSection = null;
                lastKey = null;
                Information.Err().Clear();
            }

            /// <summary>
            /// Loads the sections, first from the shared cache under sFileName and otherwise from
            /// disk. Without bMerge, existing sections are removed first. Keys before the first
            /// section header are dropped. It returns true only if at least one section exists
            /// afterwards, and then stamps the LastSecond key with PlainHelper.SecondsFromMidnight.
            /// On any exception it writes "1" to a registry value through PlainHelper, logs id 324,
            /// and returns whatever Load held at that point.
            /// </summary>
            private bool LoadOld(string sFileName, bool bMerge = false, bool AllowNewFile = false)
            {
                bool Load;
                string sDummyLine = "";

                int thrid = Thread.CurrentThread.ManagedThreadId;
                bool DontWrite;

                Load = false;
                string dumpstr = "";
                string sInput;
                string mccontent = "";
                string lastsec = "";
                string fileSecond = "";

                try
                {
                    string sCurrSection = "";
                    string sSection;
                    IniFile.IniSection cs = null;

                    // Only a line whose first non-blank character is "#" is a comment. A line such
                    // as ";x=1" is instead read as key ";x" with value "1".
                    Regex c = new Regex("^([\\s]*#.*)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    // The name group needs at least two characters: the first may not be "[" or
                    // blank, the last may not be "]" or blank. "[A]" and "[[x]]" therefore fail
                    // here and go to the plain bracket branch.
                    Regex s = new Regex("^[\\s]*\\[[\\s]*([^\\[\\s].*[^\\s\\]])[\\s]*\\][\\s]*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    // Group 1 is the key name before the first "=" and group 2 is everything after
                    // it. Both are trimmed before use.
                    Regex k = new Regex("^\\s*([^=]*[^\\s])[^=]*=(.*)", RegexOptions.IgnoreCase | RegexOptions.Singleline);


                    bool CacheUsed = false;

                    //Versuch ein Memcache-Element zu laden

                    if (Operators.CompareString(sFileName, "", false) == 0)
                        sFileName = LastFileName;

                    // The file name is the cache name, so each file has its own cache entry.
                    if (!DoNotUseMemCache)
                        mccontent = GetFromMemCache("MemFile", "Cache", sFileName);          //lese Inhalt im MemCache
                    else
                        mccontent = "";

                    // Cached content must have the form seconds|process|text. For
                    // "43200|app|[a]\r\nk=v\r\n" (20 characters), the first cut keeps 20 − 5 − 1 =
                    // 14 characters, "app|[a]\r\nk=v\r\n". The second cut keeps 14 − 3 − 1 = 10,
                    // "[a]\r\nk=v\r\n".
                    if (Operators.CompareString(mccontent, "", false) != 0 && Strings.InStr(mccontent, "|", CompareMethod.Binary) > 0)
                    {
                        sInput = Strings.Split(mccontent, "|")[0];
                        fileSecond = sInput;

                        if (Operators.CompareString(fileSecond, "", false) != 0)
                        {

                            // Cutting by length rather than by splitting keeps any "|" inside the
                            // INI text intact.
                            mccontent = Strings.Right(mccontent, checked(Strings.Len(mccontent) - Strings.Len(fileSecond) - 1));

                            if (Strings.InStr(mccontent, "|", CompareMethod.Binary) > 0)
                            {
                                sInput = (Strings.Split(mccontent, "|")[0]);
                                lastsec = sInput;
                                if (Operators.CompareString(lastsec, "", false) != 0)
                                {

                                    mccontent = Strings.Right(mccontent, checked(Strings.Len(mccontent) - Strings.Len(lastsec) - 1));

                                    //Cacheinhalt nach Zeilen splitten
                                    if (Strings.InStr(mccontent, "\r\n", CompareMethod.Binary) > 0)
                                    {
                                        var lines = Strings.Split(mccontent, "\r\n");

                                        if (lines.Length > 0)
                                        {
                                            // Without merge, sections are cleared only once valid
                                            // cached lines exist, so an unusable cache entry
                                            // leaves the current sections in place until the disk
                                            // branch clears them.
                                            if (!bMerge)
                                            {
                                                DebugSectionCount = 0;
                                                RemoveAllSections();
                                            }

                                            foreach (var line in lines)
                                            {
                                                // Reset on each line, so the parsed content does not
                                                // count as an unsaved edit.
                                                DataChanged = false;
                                                sInput = (line);
                                                // NUL, LF and CR characters are stripped from the
                                                // line.
                                                sInput = Strings.Replace(sInput, "\0", "", 1, -1, CompareMethod.Binary);
                                                sInput = Strings.Replace(sInput, "\n", "", 1, -1, CompareMethod.Binary);
                                                sInput = Strings.Replace(sInput, "\r", "", 1, -1, CompareMethod.Binary);

                                                if (Operators.CompareString(Strings.Trim(sDummyLine), "", false) == 0)
                                                    sDummyLine = sInput;

                                                if (Operators.CompareString(sInput, string.Empty, false) != 0)
                                                {

                                                    Match objCmt;
                                                    // A comment replaces sCurrSection but not cs, so key
                                                    // lines after a comment still go to the previous
                                                    // section.
                                                    if (c.Match(sInput).Success)                // Comment?
                                                    {
                                                        objCmt = c.Match(sInput);
                                                        sCurrSection = objCmt.Groups[0].Value;
                                                    }
                                                    else if (s.Match(sInput).Success)           // Section ?
                                                    {
                                                        //neuer Abschnitt
                                                        objCmt = s.Match(sInput);
                                                        sCurrSection = Strings.Trim(objCmt.Groups[1].Value);
                                                        // cs becomes the target for the key lines that
                                                        // follow.
                                                        cs = AddSection(sCurrSection);  // Create section before field
                                                    }
                                                    else if (Operators.CompareString(Strings.Left(Strings.Trim(sInput), 1), "[", false) == 0 & Operators.CompareString(Strings.Right(Strings.Trim(sInput), 1), "]", false) == 0)  // Sektion ohne RegEx
                                                    {
                                                        // Strips one bracket on each side and trims, so
                                                        // "[A]" gives "A" and "[[x]]" gives "[x]".
                                                        sSection = "";
                                                        sSection = Strings.Trim(sInput);
                                                        if (Operators.CompareString(sSection, "", false) != 0)
                                                        {
                                                            if (Operators.CompareString(Strings.Left(sSection, 1), "[", false) == 0)
                                                                sSection = Strings.Trim(Strings.Right(sSection, checked(Strings.Len(sSection) - 1)));
                                                            if (Operators.CompareString(Strings.Right(sSection, 1), "]", false) == 0)
                                                                sSection = Strings.Trim(Strings.Left(sSection, checked(Strings.Len(sSection) - 1)));
                                                            sCurrSection = sSection;
                                                            cs = AddSection(sSection);  // Create section before field
                                                        }
                                                    }
                                                    else if (k.Match(sInput).Success)           // Field ?
                                                    {
                                                        // A key line before any section header has no target
                                                        // and is skipped.
                                                        if (cs != null)
                                                        {
                                                            string sFieldName = "";
                                                            string sFieldValue = "";

                                                            // With exactly one "=", the regex groups are used.
                                                            // With more, the name is the text before the first
                                                            // "=" and the value is the rest. For "url=a=b", Len
                                                            // 7 − InStr 4 = 3, giving value "a=b".
                                                            if (Strings.Split(sInput, "=", -1, CompareMethod.Binary).Length == 2)
                                                            {
                                                                objCmt = k.Match(sInput);
                                                                sFieldName = Strings.Trim(objCmt.Groups[1].Value);
                                                                sFieldValue = Strings.Trim(objCmt.Groups[2].Value);
                                                            }
                                                            else
                                                            {
                                                                sFieldName = Strings.Trim(Strings.Split(sInput, "=", -1, CompareMethod.Binary)[0]);
                                                                sFieldValue = Strings.Trim(Strings.Right(sInput, checked(Strings.Len(sInput) - Strings.InStr(sInput, "=", CompareMethod.Binary))));
                                                            }
                                                            cs.AddKey(sFieldName).Value = sFieldValue;

                                                            // In this branch only key lines are collected, not
                                                            // section headers; dumpstr is not pushed back to the
                                                            // cache from here.
                                                            dumpstr = dumpstr + sInput + "\r\n";

                                                        }
                                                    }
                                                }    //End if sInput nicht leer ist

                                            }       //End foreach
                                            // The cache counts as used only when it produced at
                                            // least one section; otherwise the disk is read.
                                            if (m_sections.Count > 0)
                                            {
                                                CacheUsed = true;
                                                Load = true;
                                                DataChanged = false;
                                                SetKeyValue("Selravio", "LastSecond", Conversions.ToString(PlainHelper.SecondsFromMidnight));

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    } // If CacheUsed=false then HDD


                    // Disk branch, reached when the cache was disabled, empty, malformed or
                    // produced no sections.
                    if (!CacheUsed)
                    {

                        if (Operators.CompareString(sFileName, "", false) == 0)
                            sFileName = LastFileName;

                        if (!bMerge)
                        {
                            DebugSectionCount = 0;
                            RemoveAllSections();
                        }


                        sCurrSection = "";

                        // DontWrite marks a file that is missing or at most 10 bytes long, which
                        // triggers the recovery steps below.
                        if (File.Exists(sFileName))
                        {
                            if (new FileInfo(sFileName).Length > 10L)
                                DontWrite = false;
                            else
                                DontWrite = true;
                        }
                        else
                            DontWrite = true;

                        StreamReader objReader = null;
                        FileExistedOnOpen = true;

                        Information.Err().Clear();              //alte Fehlerbedingungen löschen

                        string backofile = "";
                        // The .backup is restored only if its text contains the stamp section
                        // header and "LastSecond=" (case-insensitive); otherwise it is ignored.
                        // When the backup is unusable, AllowNewFile writes a minimal two-line
                        // file, and this applies only when a backup file exists at all.
                        if (DontWrite)
                        {
                            if (File.Exists(sFileName + ".backup"))
                            {
                                backofile = File.ReadAllText(sFileName + ".backup");
                                if (backofile == null)
                                    backofile = "";
                                if (Operators.CompareString(backofile, "", false) != 0)
                                {
                                    if (Strings.InStr(Strings.LCase(backofile), Strings.LCase("[Selravio]"), CompareMethod.Binary) > 0)
                                    {
                                        if (Strings.InStr(Strings.LCase(backofile), Strings.LCase("LastSecond="), CompareMethod.Binary) <= 0)
                                        {
                                            backofile = "";
                                        }
                                    }
                                    else
                                    {
                                        backofile = "";
                                    }
                                }

                                if (Operators.CompareString(backofile, "", false) != 0)
                                {
                                    File.WriteAllText(sFileName, backofile);
                                }
                                else if (AllowNewFile)
                                {
                                    File.WriteAllText(sFileName, "[Selravio]\r\nLastSecond=" + Conversions.ToString(PlainHelper.SecondsFromMidnight) + "\r\n");
                                }
                            }
                        }

                        // Whatever happened above, a still-missing or tiny file is overwritten
                        // with the minimal stamp text. That text is longer than 10 bytes, so the
                        // size checks below pass.
                        if (File.Exists(sFileName))
                        {
                            if (new FileInfo(sFileName).Length > 10L)
                                DontWrite = false;
                            else
                                File.WriteAllText(sFileName, "[Selravio]\r\nLastSecond=" + Conversions.ToString(PlainHelper.SecondsFromMidnight) + "\r\n");
                        }
                        else
                            File.WriteAllText(sFileName, "[Selravio]\r\nLastSecond=" + Conversions.ToString(PlainHelper.SecondsFromMidnight) + "\r\n");


                        if (File.Exists(sFileName))
                            if (new FileInfo(sFileName).Length > 10L)
                                DontWrite = false;

                        if (new FileInfo(sFileName).Length > 10L)
                        {
                            // Up to 5 attempts, 19 ms apart. An IOException, such as a sharing
                            // violation, leaves the reader null for a retry; any other exception
                            // goes to the outer catch.
                            int LoadRetry = 1;


                            do
                            {
                                if (objReader != null)
                                    objReader = null;
                                Information.Err().Clear();              //alte Fehlerbedingungen löschen
                                try
                                {
                                    // Encoding.Default is the system ANSI code page on .NET
                                    // Framework, which matches files written by the ANSI profile
                                    // functions.
                                    objReader = new StreamReader(sFileName, System.Text.Encoding.Default);
                                }
                                catch (IOException)
                                {
                                    objReader = null;
                                }
                                // The non-short-circuit & evaluates both parts; success needs a
                                // reader and no VB error.
                                if (objReader != null & Information.Err().Number == 0)
                                    break;
                                Thread.Sleep(19);
                                LoadRetry = checked(LoadRetry + 1);
                            }
                            while (LoadRetry <= 5);

                            // If all five attempts failed, nothing is parsed.
                            if (objReader != null)
                            {
                                while (!objReader.EndOfStream)
                                {
                                    DataChanged = false;
                                    // ReadLine already removes line endings; the line is trimmed
                                    // and NUL characters are removed.
                                    sInput = Strings.Replace(Strings.Trim(objReader.ReadLine()), "\0", "", 1, -1, CompareMethod.Binary);
                                    sInput = Strings.Replace(sInput, "\n", "", 1, -1, CompareMethod.Binary);
                                    sInput = Strings.Replace(sInput, "\r", "", 1, -1, CompareMethod.Binary);

                                    if (Operators.CompareString(Strings.Trim(sDummyLine), "", false) == 0)
                                        sDummyLine = sInput;

                                    if (Operators.CompareString(sInput, string.Empty, false) != 0)
                                    {

                                        Match objCmt;
                                        if (c.Match(sInput).Success)                // Comment?
                                        {
                                            objCmt = c.Match(sInput);
                                            sCurrSection = objCmt.Groups[0].Value;
                                        }
                                        else if (s.Match(sInput).Success)           // Section ?
                                        {
                                            //neuer Abschnitt
                                            objCmt = s.Match(sInput);
                                            sCurrSection = Strings.Trim(objCmt.Groups[1].Value);
                                            cs = AddSection(sCurrSection);  // Create section before field
                                            // Here section headers go into dumpstr too, so the
                                            // cached text can be parsed back into sections by the
                                            // cache branch above.
                                            dumpstr = dumpstr + sInput + "\r\n";
                                        }
                                        else if (Operators.CompareString(Strings.Left(Strings.Trim(sInput), 1), "[", false) == 0 & Operators.CompareString(Strings.Right(Strings.Trim(sInput), 1), "]", false) == 0)  // Sektion ohne RegEx
                                        {
                                            sSection = "";
                                            sSection = Strings.Trim(sInput);
                                            if (Operators.CompareString(sSection, "", false) != 0)
                                            {
                                                if (Operators.CompareString(Strings.Left(sSection, 1), "[", false) == 0)
                                                    sSection = Strings.Trim(Strings.Right(sSection, checked(Strings.Len(sSection) - 1)));
                                                if (Operators.CompareString(Strings.Right(sSection, 1), "]", false) == 0)
                                                    sSection = Strings.Trim(Strings.Left(sSection, checked(Strings.Len(sSection) - 1)));
                                                sCurrSection = sSection;
                                                cs = AddSection(sSection);  // Create section before field

                                                dumpstr = dumpstr + sInput + "\r\n";

                                            }
                                        }
                                        else if (k.Match(sInput).Success)           // Field ?
                                        {
                                            if (cs != null)
                                            {
                                                string sFieldName = "";
                                                string sFieldValue = "";

                                                if (Strings.Split(sInput, "=", -1, CompareMethod.Binary).Length == 2)
                                                {
                                                    objCmt = k.Match(sInput);
                                                    sFieldName = Strings.Trim(objCmt.Groups[1].Value);
                                                    sFieldValue = Strings.Trim(objCmt.Groups[2].Value);
                                                }
                                                else
                                                {
                                                    sFieldName = Strings.Trim(Strings.Split(sInput, "=", -1, CompareMethod.Binary)[0]);
                                                    sFieldValue = Strings.Trim(Strings.Right(sInput, checked(Strings.Len(sInput) - Strings.InStr(sInput, "=", CompareMethod.Binary))));
                                                }
                                                cs.AddKey(sFieldName).Value = sFieldValue;

                                                dumpstr = dumpstr + sInput + "\r\n";

                                            }
                                        }

                                    }    //End if sInput nicht leer ist

                                }           //End objReader.EndOfStream

                                // Closed before the cache push and the stamp.
                                objReader.Close();

                                //Ins Memcache stellen, nur falls unterschiedlich
                                if (!DoNotUseMemCache && Operators.CompareString(Strings.Trim(Strings.LCase(LastAddedMemcache)), "", false) == 0 | Operators.CompareString(Strings.Trim(Strings.LCase(LastAddedMemcache)), Strings.Trim(Strings.LCase(dumpstr)), false) != 0)
                                {

                                    // C# ranks | above &&, so the push runs when DoNotUseMemCache
                                    // is false and the last pushed text was empty or differs. The
                                    // payload uses the seconds|process|text layout that the cache
                                    // branch above parses.
                                    Add2Memcache("MemFile", "Cache", Conversions.ToString(PlainHelper.SecondsFromMidnight) + "|" + Process.GetCurrentProcess().ProcessName + "|" + dumpstr, "");
                                    LastAddedMemcache = dumpstr;
                                }
                                // Records the section count after a disk load.
                                DebugSectionCount = m_sections.Count;
                            }

                            objReader = null;
                            Information.Err().Clear();              //alte Fehlerbedingungen löschen

                            if (m_sections.Count > 0)
                            {
                                // Stamps LastSecond only when at least one section was loaded;
                                // only then does LoadOld report success.
                                SetKeyValue("Selravio", "LastSecond", Conversions.ToString(PlainHelper.SecondsFromMidnight));
                                Load = true;
                                DataChanged = false;
                            }


                        }


                    }  //EndIf only load if memcache fails

                }
                catch (Exception exp)
                {
                    ProjectData.SetProjectError(exp);
                    var ex = exp;
                    // Any failure sets this registry value and writes the message to the event log
                    // with id 324.
                    PlainHelper.set_RegistryRW_STR("HKLM\\Software\\Selravio\\Solar\\restart", true, true, "1");
                    var S = ex.Message;
                    PlainHelperThreadSafe.WriteEventLog4Solar("loadold: " + S, 324);
                    ProjectData.ClearProjectError();
                }

                Information.Err().Clear();
                return Load;
            }  //End old Load


            /// <summary>
            /// Loads first if nothing is loaded yet, then writes only if the content changed. An
            /// empty name becomes LastFileName, and an empty LastFileName takes the given name, so
            /// the first explicit name becomes the default. SaveTHREAD does the work; its
            /// exceptions are caught and discarded.
            /// </summary>
            public void Save(string sFileName = "")
            {

                if (!FileLoaded)
                    Load();

                if (FileLoaded & DataChanged)
                {
                    if (Operators.CompareString(sFileName, "", false) == 0)
                        sFileName = LastFileName;

                    if (Operators.CompareString(LastFileName, "", false) == 0)
                        LastFileName = sFileName;

                    try
                    {
                        SaveTHREAD(sFileName);

                    }
                    catch (Exception exp)
                    {
                        ProjectData.SetProjectError(exp);
                        var ex = exp;
                        string S = ex.Message;
                        ProjectData.ClearProjectError();
                    }
                }
            }

            /// <summary>
            /// Returns true when there is nothing to do (no sections, not loaded, or unchanged).
            /// Otherwise it stamps LastSecond and writes all sections to sFileName + "." + a GUID
            /// without spaces or hyphens. It then copies that file over sFileName, copies the
            /// result to sFileName + ".backup", and deletes the temporary file. Success (true,
            /// DataChanged cleared, FileSaved raised) needs the final file to be larger than 5
            /// bytes. Only paths containing both ":" and "\" are written.
            /// </summary>
            private bool SaveOld(string sFileName = "")
            {
                bool Save;
                string MemcachefileContent = "";
                string Record = "";


                Information.Err().Clear();

                Save = false;

                if (Sections.Count == 0 || !FileLoaded || !DataChanged)
                    Save = true;

                if (Sections.Count > 0 & FileLoaded & DataChanged)
                {
                    if (Information.Err().Number == 0)
                    {

                        // The stamp is set before writing, so every saved file carries the stamp
                        // section that LoadOld looks for when restoring a backup.
                        SetKeyValue("Selravio", "LastSecond", Conversions.ToString(PlainHelper.SecondsFromMidnight));

                        if (Operators.CompareString(sFileName, "", false) == 0)
                            sFileName = LastFileName;


                        int attemptCounter = 0;

                        if (!DataChanged)
                        {
                            Save = true;
                            Information.Err().Clear();
                            return Save;
                        }

                        string expguid = PlainHelper.GUIDstr;
                        expguid = Strings.Replace(expguid, " ", "", 1, -1, CompareMethod.Binary);
                        expguid = Strings.Replace(expguid, "-", "", 1, -1, CompareMethod.Binary);

                        // A unique temporary name next to the target, for example "C:\d\a.ini."
                        // followed by the GUID text.
                        string filenameTMPfn = sFileName + "." + expguid;   //Eindeutige Datei ermitteln

                        try
                        {

                            // CleanupFolder receives the temporary name before the write, and
                            // again in the catch below.
                            CleanupFolder(ref filenameTMPfn);

                            if (Strings.InStr(sFileName, ":", CompareMethod.Binary) > 0 & Strings.InStr(sFileName, "\\", CompareMethod.Binary) > 0)
                            {


                                StreamWriter objWriter = null;
                                attemptCounter = 1;
                                // A failing StreamWriter constructor throws, which jumps to the
                                // catch below rather than repeating the loop.
                                do
                                {
                                    if (objWriter != null)
                                        objWriter = null;
                                    Information.Err().Clear();              //alte Fehlerbedingungen löschen
                                    objWriter = new StreamWriter(filenameTMPfn, false, System.Text.Encoding.Default);
                                    if (objWriter != null & Information.Err().Number == 0)
                                        break;
                                    Thread.Sleep(199);
                                    attemptCounter = checked(attemptCounter + 1);
                                }
                                while (attemptCounter <= 5);

                                if (objWriter == null)
                                    Information.Err().Clear();              //alte Fehlerbedingungen löschen
                                else
                                {
                                    // The writer was opened with append set to false, so the file
                                    // is empty and writing starts at offset 0.
                                    objWriter.BaseStream.Seek(0L, SeekOrigin.Begin);
                                    Information.Err().Clear();              //alte Fehlerbedingungen löschen

                                    // Every section header is written even when none of its keys
                                    // has a value. Keys with an empty value are left out, so they
                                    // are gone after the next load.
                                    foreach (IniFile.IniSection objSection in Sections)
                                    {
                                        Record = "";
                                        Record = string.Format("[{0}]", objSection.Name);
                                        if (Operators.CompareString(Record, "", false) != 0)
                                        {
                                            // Section headers go into the cache text whatever
                                            // DoNotUseMemCache says; key lines only when it is
                                            // false.
                                            MemcachefileContent = (string)(MemcachefileContent + (Record) + "\r\n");
                                            objWriter.WriteLine(Record);
                                        }
                                        foreach (IniFile.IniSection.IniKey objfield in objSection.Keys)
                                        {
                                            if (Operators.CompareString(objfield.Value, string.Empty, false) != 0)
                                            {
                                                Record = "";
                                                Record = string.Format("{0}={1}", objfield.Name, objfield.Value);
                                                if (Operators.CompareString(Record, "", false) != 0)
                                                {
                                                    if (!DoNotUseMemCache)
                                                        MemcachefileContent = (string)(MemcachefileContent + Record + "\r\n");
                                                    objWriter.WriteLine(Record);
                                                }
                                            }
                                        }
                                    }




                                    // Flushes and closes the writer before the copies, so the
                                    // temporary file is complete on disk.
                                    objWriter.Flush();                  //Schreibbuffer in Datei schieben

                                    objWriter.Close();
                                    objWriter = null;

                                    // As in LoadOld, | binds tighter than &&. The push needs
                                    // DoNotUseMemCache false and a last pushed text that is empty
                                    // or different.
                                    if (!DoNotUseMemCache && Operators.CompareString(Strings.Trim(Strings.LCase(LastAddedMemcache)), "", false) == 0 | Operators.CompareString(Strings.Trim(Strings.LCase(LastAddedMemcache)), Strings.Trim(Strings.LCase(MemcachefileContent)), false) != 0)  // nur Cache aktualisieren, falls unterschiedlich
                                    {
                                        Add2Memcache("MemFile", "Cache", Conversions.ToString(PlainHelper.SecondsFromMidnight) + "|" + Process.GetCurrentProcess().ProcessName + "|" + MemcachefileContent, "");
                                        LastAddedMemcache = MemcachefileContent;
                                    }

                                    if (File.Exists(filenameTMPfn))
                                    {
                                        // The copy overwrites the target; the finished file is
                                        // then copied over the backup as well.
                                        File.Copy(filenameTMPfn, sFileName, true);
                                        File.Copy(sFileName, sFileName + ".backup", true);

                                        if (File.Exists(filenameTMPfn))
                                        {
                                            File.Delete(filenameTMPfn);
                                        }

                                        if (File.Exists(sFileName))
                                        {
                                            // A result of 5 bytes or less is not treated as a
                                            // successful save, and DataChanged stays set.
                                            if (new FileInfo(sFileName).Length > 5L)  //Datei Existiert UND hat die Mindestgröße
                                            {
                                                DataChanged = false;
                                                Save = true;

                                                // The delegate is copied to a local before the null
                                                // check, so a handler removed in between is not
                                                // invoked through a null reference.
                                                FileSavedEventHandler FileSavedHandler = FileSavedEvent;
                                                if (FileSavedHandler != null)
                                                    FileSavedHandler(ref sFileName);


                                            }
                                        }


                                    }
                                    else
                                    {
                                        // A missing temporary file is logged with id 6000 and Save
                                        // stays false.
                                        PlainHelperThreadSafe.WriteEventLog4Solar("File Does not exist :" + sFileName, 6000);
                                    }

                                }
                            }

                        }
                        catch (Exception exp)
                        {
                            ProjectData.SetProjectError(exp);
                            var ex = exp;
                            var S = ex.Message;
                            // Failures are logged, the temporary file is cleaned up and deleted,
                            // and the method returns false.
                            PlainHelperThreadSafe.WriteEventLog4Solar("Write exception" + S, 1000);

                            CleanupFolder(ref filenameTMPfn);

                            if (File.Exists(filenameTMPfn))
                                File.Delete(filenameTMPfn);

                            Save = false;
                            ProjectData.ClearProjectError();

                        }
                    }
                    else
                    {
                        Information.Err().Clear();
                    }

                }
                else
                {
                    Information.Err().Clear();
                }

                Information.Err().Clear();

                return Save;
            }         //End Function Save

            // Remove a given section from the file's list of sections
            public bool RemoveSection(IniFile.IniSection Section)
            {
                bool RemoveSection;// Function return value

                // A null Section returns false. Otherwise DataChanged is set before removal.
                // Hashtable.Remove does nothing for a name that is not present, so the method
                // returns true in that case too. False comes only from a null Section or an
                // exception, such as a null Name.
                if (Section != null)
                {
                    // A null section table triggers a load first.
                    if (m_sections == null)
                        Load();
                    DataChanged = true;
                    try
                    {
                        m_sections.Remove(Section.Name);
                        ClearCaches();
                        RemoveSection = true;
                        return RemoveSection;
                    }
                    catch (Exception exp)
                    {
                        ProjectData.SetProjectError(exp);
                        ProjectData.ClearProjectError();
                    }               // Key not found in collection - just return false
                }
                RemoveSection = false;

                return RemoveSection;
            }

            public partial class IniSection
            {
                /// <summary>
                /// Owning file, used to look up name clashes and to re-key this section in its
                /// m_sections table.
                /// </summary>
                private IniFile m_pIniFile;
                /// <summary>
                /// Current name; it is also this section's key in the owner's m_sections.
                /// </summary>
                private string m_sSection;

                /// <summary>
                /// Maps key name to IniKey. IniKey.SetName re-keys entries here directly.
                /// </summary>
                public System.Collections.Hashtable m_keys;


                /// <summary>
                /// Hashtable.Remove ignores an absent name, so true comes back for any non-null Key
                /// whose Name is not null. The owner's DataChanged is not set here.
                /// </summary>
                public bool RemoveKey(IniFile.IniSection.IniKey Key)
                {
                    bool RemoveKey;// Function return value

                    if (Key != null)
                    {
                        try
                        {
                            m_keys.Remove(Key.Name);
                            RemoveKey = true;
                            return RemoveKey;
                        }
                        catch (Exception exp)
                        {
                            ProjectData.SetProjectError(exp);
                            var ex = exp;
                            Trace.WriteLine(ex.Message);
                            ProjectData.ClearProjectError();
                        } // Key not found in section collection - return false
                    }
                    RemoveKey = false;
                    return RemoveKey;
                }

                /// <summary>
                /// Trims the new name. An empty name, or one used by another section (found through
                /// GetSection), returns false. Renaming to the current name finds this same object
                /// and goes ahead. For example, " b " renames section "a" to "b": the "a" entry is
                /// removed and the section is stored under "b".
                /// </summary>
                public bool SetName(string sSection)
                {
                    sSection = sSection.Trim();
                    bool setName;

                    if (sSection.Length != 0)
                    {
                        IniFile.IniSection objSection = m_pIniFile.GetSection(sSection);

                        if (!ReferenceEquals(objSection, this) && objSection != null)
                        {
                            setName = false;                            // -- name already in use
                            return setName;
                        }

                        try
                        {
                            // The old entry is removed before the indexer assignment, and the
                            // indexer replaces rather than adds, so no duplicate-key exception can
                            // occur.
                            m_pIniFile.m_sections.Remove(m_sSection);
                            // -- remove current section reference from the collection
                            m_pIniFile.m_sections[sSection] = this;
                            // -- create a new section reference in the collection
                            m_sSection = sSection;
                            // -- rename current section

                            setName = true;  // -- successful rename of section

                            return setName;

                        }
                        catch (Exception exp)
                        {
                            ProjectData.SetProjectError(exp);
                            ProjectData.ClearProjectError();
                        }
                    }

                    setName = false;
                    return setName;
                }

                public partial class IniKey
                {
                    /// <summary>
                    /// Current key name; it is also this key's entry name in the section's m_keys.
                    /// </summary>
                    private string m_sKey;
                    private string m_sValue;
                    /// <summary>
                    /// Owning section, whose m_keys table SetName updates.
                    /// </summary>
                    private IniFile.IniSection m_section;


                    /// <summary>
                    /// Same rules as IniSection.SetName, applied within one section: trim, reject
                    /// empty or taken names, then remove the old entry and store under the new one.
                    /// </summary>
                    public bool SetName(string sKey)
                    {
                        sKey = sKey.Trim();
                        bool setName;

                        if (sKey.Length != 0)
                        {

                            IniFile.IniSection.IniKey objKey = m_section.GetKey(sKey);

                            // The same key returned for its own name does not count as a clash.
                            if (!ReferenceEquals(objKey, this) && objKey != null)
                            {
                                setName = false;                            // -- name already in use
                                return setName;
                            }

                            try
                            {
                                m_section.m_keys.Remove(m_sKey);
                                // -- remove current key reference from the collection
                                m_section.m_keys[sKey] = this;
                                // -- create a new key reference in the collection
                                m_sKey = sKey;
                                // -- rename current key

                                setName = true;  // -- successful rename of key

                                return setName;

                            }
                            catch (Exception exp)
                            {
                                ProjectData.SetProjectError(exp);
                                var ex = exp;
                                Trace.WriteLine(ex.Message);
                                ProjectData.ClearProjectError();
                            }
                        }

                        setName = false;
                        return setName;
                    }

                }
            }      //End INISection
        }      //End INIFILE

        /// <summary>
        /// Wrapper class for the mutex-API's.
        /// Makes it handy working with mutex handles without the need to know the ins and outs
        /// of their API's.
        /// </summary>
        internal class ApiHelper
        {
            /// <summary>
            /// Managed layouts of Win32 access-control structures, declared as sequential value
            /// types with int or short fields.
            /// </summary>
            internal struct ACCESS_ALLOWED_ACE
            {
                internal ACE_HEADER Header;
                internal int Mask;
                internal int SidStart;
            }       //ACCESS_ALLOWED_ACE structure

            internal struct ACCESS_DENIED_ACE
            {
                internal ACE_HEADER Header;
                internal int Mask;
                internal int SidStart;
            }       //ACCESS_DENIED_ACE structure

            internal struct ACE_HEADER
            {
                internal byte AceStructure;
                internal byte AceFlags;
                internal short AceSize;
            }       //ACE structure

            internal struct ACL
            {
                internal byte AclRevision;
                internal byte Sbz1;
                internal short AclSize;
                internal short AceCount;
                internal short Sbz2;
            }       //ACL structure

            /// <summary>
            /// Win32Mutex.Create and Win32Cache.Assign fill this with nLength from Marshal.SizeOf
            /// and a zero descriptor, which gives the caller's default security.
            /// </summary>
            internal struct SECURITY_ATTRIBUTES
            {
                internal int nLength;
                internal int lpSecurityDescriptor;
                internal int bInheritHandle;
            }       //SECURITY_ATTRIBUTES structure

            internal struct SECURITY_DESCRIPTOR
            {
                internal byte Revision;
                internal byte Sbz1;
                internal int Control;
                internal int Owner;
                internal int Group;
                internal ACL Sacl;
                internal ACL Dacl;
            }       //SECURITY_DESCRIPTOR structure

            /// <summary>
            /// The authority is a fixed 6-byte array, marshaled inline through ByValArray.
            /// </summary>
            internal struct SID_IDENTIFIER_AUTHORITY
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
                internal byte[] Value;
            }       //SID_IDENTIFIER_AUTHORITY structure

            [DllImport("advapi32.dll", EntryPoint = "InitializeSecurityDescriptor", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int InitializeSecurityDescriptor(ref SECURITY_DESCRIPTOR pSecurityDescriptor, int dwRevision);
            [DllImport("advapi32.dll", EntryPoint = "SetSecurityDescriptorDacl", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int SetSecurityDescriptorDacl(ref SECURITY_DESCRIPTOR pSecurityDescriptor, int bDaclPresent, System.IntPtr pDacl, int bDaclDefaulted);
            [DllImport("advapi32.dll", EntryPoint = "AllocateAndInitializeSid", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int AllocateAndInitializeSid(ref SID_IDENTIFIER_AUTHORITY pIdentifierAuthority, byte nSubAuthorityCount, int nSubAuthority0, int nSubAuthority1, int nSubAuthority2, int nSubAuthority3, int nSubAuthority4, int nSubAuthority5, int nSubAuthority6, int nSubAuthority7, ref System.IntPtr lpPSid);
            [DllImport("advapi32.dll", EntryPoint = "GetLengthSid", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int GetLengthSid(ref System.IntPtr pSid);
            [DllImport("advapi32.dll", EntryPoint = "IsValidSid", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int IsValidSid(System.IntPtr pSid);
            [DllImport("advapi32.dll", EntryPoint = "InitializeAcl", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int InitializeAcl(ref byte pAcl, int nAclLength, int dwAclRevision);
            [DllImport("advapi32.dll", EntryPoint = "AddAccessDeniedAce", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int AddAccessDeniedAce(ref byte pAcl, int dwAceRevision, int AccessMask, System.IntPtr pSid);
            [DllImport("advapi32.dll", EntryPoint = "AddAccessAllowedAce", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int AddAccessAllowedAce(ref byte pAcl, int dwAceRevision, int AccessMask, System.IntPtr pSid);
            /// <summary>
            /// Returns the mutex handle as an int, or 0 on failure. If a mutex with that name
            /// already exists, it is opened instead, which is how separate processes share one
            /// lock. bInitialOwner 0 means ownership comes only from WaitForSingleObject.
            /// </summary>
            [DllImport("kernel32", EntryPoint = "CreateMutexA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int CreateMutex(ref SECURITY_ATTRIBUTES lpMutexAttributes, int bInitialOwner, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpName);
            [DllImport("advapi32.dll", EntryPoint = "FreeSid", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern void FreeSid(ref System.IntPtr pSid);
            [DllImport("advapi32.dll", EntryPoint = "GetSidIdentifierAuthority", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern System.IntPtr GetSidIdentifierAuthority(ref System.IntPtr pSid);
            /// <summary>
            /// Returns 0 on failure, for example when the calling thread does not own the mutex.
            /// </summary>
            [DllImport("kernel32", EntryPoint = "ReleaseMutex", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int ReleaseMutex(int hMutex);
            [DllImport("kernel32", EntryPoint = "OpenMutexA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int OpenMutex(int dwDesiredAccess, int bInheritHandle, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpName);
            /// <summary>
            /// Returns WAIT_OBJECT_0, WAIT_ABANDONED or WAIT_TIMEOUT, compared against the
            /// constants below.
            /// </summary>
            [DllImport("kernel32", EntryPoint = "WaitForSingleObject", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            internal static extern int WaitForSingleObject(int hHandle, int dwMilliseconds);
            /// <summary>
            /// Passing an hFile of −1 backs the mapping with the paging file. An existing mapping
            /// of that name is opened instead of created. The handle comes back as an int, and 0
            /// means failure.
            /// </summary>
            [DllImport("kernel32", EntryPoint = "CreateFileMappingA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            public static extern int CreateFileMapping(System.IntPtr hFile, ref SECURITY_ATTRIBUTES lpFileMappigAttributes, int flProtect, int dwMaximumSizeHigh, int dwMaximumSizeLow, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpName);
            [DllImport("kernel32", EntryPoint = "OpenFileMappingA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            public static extern int OpenFileMapping(int dwDesiredAccess, int bInheritHandle, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpName);
            /// <summary>
            /// Maps dwNumberOfBytesToMap bytes from the start of the mapping and returns the view
            /// address, or IntPtr.Zero on failure.
            /// </summary>
            [DllImport("kernel32", EntryPoint = "MapViewOfFile", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern System.IntPtr MapViewOfFile(int hFileMappingObject, int dwDesiredAccess, int dwFileOffsetHigh, int dwFileOffsetLow, int dwNumberOfBytesToMap);
            [DllImport("kernel32", EntryPoint = "UnmapViewOfFile")]
            internal static extern bool UnmapViewOfFile(System.IntPtr lpBaseAddress);
            [DllImport("kernel32", EntryPoint = "CloseHandle", SetLastError = true)]
            internal static extern bool CloseHandle(System.IntPtr hFile);
            /// <summary>
            /// With FORMAT_MESSAGE_FROM_SYSTEM, writes the system text for an error code into the
            /// StringBuilder and returns its length, or 0 on failure.
            /// </summary>
            [DllImport("kernel32", EntryPoint = "FormatMessage")]
            private static extern int FormatMessage(int dwFlags, System.IntPtr lpSource, int dwMessageId, int dwLanguageId, System.Text.StringBuilder lpBuffer, int nSize, System.IntPtr Arguments);

            internal const int PAGE_READWRITE = 0x4;
            internal const int SECURITY_WORLD_RID = 0x0;
            internal const byte ACL_REVISION = (2);
            internal const int WRITE_DAC = 0x40000;
            internal const int WRITE_OWNER = 0x80000;
            internal const int GENERIC_ALL = 0x10000000;
            internal const int SECURITY_DESCRIPTOR_REVISION = (1);
            internal const int SYNCHRONIZE = 0x100000;
            internal const int STANDARD_RIGHTS_REQUIRED = 0xF0000;
            internal const int MUTANT_QUERY_STATE = 0x0001;
            /// <summary>
            /// Combines three rights: 0xF0000 | 0x100000 | 0x1 = 0x1F0001.
            /// </summary>
            internal const int MUTEX_ALL_ACCESS = (STANDARD_RIGHTS_REQUIRED | SYNCHRONIZE | MUTANT_QUERY_STATE);
            internal const int MUTEX_MODIFY_STATE = 0x0001;
            internal const int STATUS_ABANDONED_WAIT_0 = 0x00000080;
            internal const int STATUS_WAIT_0 = 0x00000000;
            internal const int WAIT_TIMEOUT = 258;
            internal const int WAIT_ABANDONED = 0x80;
            internal const int WAIT_OBJECT_0 = 0x0;
            /// <summary>
            /// −1 reads as 0xFFFFFFFF in the DWORD parameter, which makes WaitForSingleObject wait
            /// without a time limit.
            /// </summary>
            internal const int INFINITE = -1;
            private const int FORMAT_MESSAGE_FROM_SYSTEM = 0x1000;

            /// <summary>
            /// Pins o with a GCHandle, reads the pinned address as a 32-bit int, frees the pin, and
            /// returns that number.
            /// </summary>
            internal static int VarPtr(object o)
            {
                var dummyhandle = GCHandle.Alloc(RuntimeHelpers.GetObjectValue(o), GCHandleType.Pinned);
                IntPtr pinnedAddress = dummyhandle.AddrOfPinnedObject();
                int VARPTR = pinnedAddress.ToInt32();
                dummyhandle.Free();
                return VARPTR;
            }
            /// <summary>
            /// Uses a 1024-character buffer and language 0. If FormatMessage fails it returns 0,
            /// and the result is an empty string.
            /// </summary>
            internal static string GetWin32ErrorMessage(int lcError)
            {
                var stb = new StringBuilder(1024);
                int length = FormatMessage(FORMAT_MESSAGE_FROM_SYSTEM, IntPtr.Zero, lcError, 0, stb, 1024, IntPtr.Zero);
                return stb.ToString(0, length);
            }
        }

        /// <summary>
        /// Summary description for MutexClass.
        /// </summary>
        internal sealed class Win32Mutex : IDisposable
        {
            /// <summary>Mutex-Handle</summary>
            private int mMutex;
            /// <summary>Name of mutex</summary>
            private string mName;

            /// <summary>
            /// Public Constructor
            /// </summary>
            /// <param name="lcName">Name of mutex</param>
            public Win32Mutex(string lcName)
            {
                // No OS object is created here; Wait creates or opens the named mutex.
                mMutex = 0;
                mName = "";

                mName = lcName;
            }


            /// <summary>
            /// Creates or opens the mutex named mName without taking ownership. On failure it
            /// throws with the Win32 error code.
            /// </summary>
            private void Create()
            {

                ApiHelper.SECURITY_ATTRIBUTES a;
                a = new ApiHelper.SECURITY_ATTRIBUTES();
                a.nLength = Marshal.SizeOf(typeof(ApiHelper.SECURITY_ATTRIBUTES));
                a.bInheritHandle = 0;
                a.lpSecurityDescriptor = 0;     // Standard-Sicherheitsbeschreibung des aufrufenden Prozesses

                mMutex = ApiHelper.CreateMutex(ref a, 0, ref mName);

                if (mMutex == 0)
                {
                    throw new Exception("CreateMutex failed: " + Marshal.GetLastWin32Error().ToString());
                }
            }

            /// <summary>
            /// Each call opens a new handle through Create and then waits without a time limit.
            /// Abandonment, a timeout, or any result other than WAIT_OBJECT_0 throws. Each Wait
            /// must be paired with one Release, because Release closes the handle Create stored.
            /// </summary>
            public void Wait()
            {

                Create();
                int retval = ApiHelper.WaitForSingleObject(mMutex, ApiHelper.INFINITE);
                switch (retval)
                {
                    case (ApiHelper.WAIT_ABANDONED):
                        throw (new Exception("WAIT_ABANDONED returned by WaitForSingleObject"));
                    case (ApiHelper.WAIT_TIMEOUT):
                        throw (new Exception("Timed out waiting for mutex-ownership."));
                }

                if (retval != ApiHelper.WAIT_OBJECT_0)
                {
                    throw (new Exception("Unexpected result returned by WaitForSingleObject"));
                }
            }

            /// <summary>
            /// Releases ownership and closes the handle, then sets mMutex to 0, so a second Release
            /// or a following Close does nothing. If ReleaseMutex fails, it throws and the handle
            /// stays open.
            /// </summary>
            public void Release()
            {
                if (mMutex != 0)
                {
                    if (ApiHelper.ReleaseMutex(mMutex) == 0)
                    {
                        throw new Exception("ReleaseMutex failed: " + Marshal.GetLastWin32Error().ToString());
                    }
                    ApiHelper.CloseHandle(new IntPtr(mMutex));
                    mMutex = 0;
                }
            }

            /// <summary>
            /// Closes the handle under a lock on this instance without releasing ownership first,
            /// so it is for handles that are not held.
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
            /// Close and Dispose do the same thing; Assign, Contents and Remove call Release before
            /// Close.
            /// </summary>
            public void Close()
            {
                Dispose();
            }
        }

        /// <summary>
        /// Summary description for Win32_Cache.
        /// </summary>
        public sealed class Win32Cache : IDisposable
        {
            /// <summary>Prefix to use when creating file-mapping and mutex.</summary>
            private string m_strCacheName;
            /// <summary>Used to keep track of cached items.</summary>
            private Hashtable m_objCache;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="lcCacheName">Prefix of the cache</param>
            public Win32Cache(string lcCacheName)
            {

                // m_objCache records the mapping handles this instance created, keyed by mapping
                // name.
                m_strCacheName = "";
                m_objCache = new Hashtable();
                m_strCacheName = lcCacheName;
            }      //Constructor


            /// <summary>
            /// Rejects a null or empty key, then removes "@", "=", "\" and ":" and trims. For
            /// example, " C:\a@b=c " becomes "Cabc". A key made only of these characters becomes
            /// empty here and is rejected later by ValidateKey or by the next FormatLKEY call.
            /// Removing "\" matters because in a kernel object name it separates a namespace prefix
            /// from the name.
            /// </summary>
            private void FormatLKEY(ref string lcKey)
            {
                // Ensure key is okay
                if ((ReferenceEquals(lcKey, null)) || (lcKey.Length == 0))
                {
                    throw (new ArgumentNullException("lcKey is null or empty."));
                }
                lcKey = Strings.Trim(Strings.Replace(lcKey, "@", "", 1, -1, CompareMethod.Binary));
                lcKey = Strings.Replace(lcKey, "=", "", 1, -1, CompareMethod.Binary);
                lcKey = Strings.Replace(lcKey, @"\", "", 1, -1, CompareMethod.Binary);
                lcKey = Strings.Trim(Strings.Replace(lcKey, ":", "", 1, -1, CompareMethod.Binary));
                lcKey = lcKey.Trim();
            }             // FormatLKEY

            /// <summary>
            /// Rejects empty keys and keys longer than 100 characters after trimming. The trim
            /// affects only this check, not the caller's string.
            /// </summary>
            private void ValidateKey(string lcKey)
            {
                // Ensure key is okay
                if ((ReferenceEquals(lcKey, null)) || (lcKey.Length == 0))
                {
                    throw (new ArgumentNullException("lcKey is null or empty."));
                }
                lcKey = lcKey.Trim();
                if (lcKey.Length > 100)
                {
                    throw (new ArgumentException("lcKey is too long."));
                }
            }              //ValidateKey

            /// <summary>
            /// Serializes lcData with BinaryFormatter and stores it in a named paging-file mapping,
            /// as a 4-byte length followed by the bytes. Access is serialized by the mutex named
            /// after the same key. A null lcData throws before anything is locked. Every later
            /// exception is swallowed, so a failed store is silent. The mapping handle stays open
            /// in m_objCache; the named data exists only while some process holds such a handle.
            /// </summary>
            public void Assign(string lcKey, object lcData)
            {
                System.IntPtr viewHandle = default;
                MemoryStream objStream = null;
                Win32Mutex Mutex = null;
                int cacheLen = 0;

                FormatLKEY(ref lcKey);
                ValidateKey(lcKey);


                // Ensure data is not empty
                if (ReferenceEquals(RuntimeHelpers.GetObjectValue(lcData), null))
                {
                    throw (new ArgumentNullException("lcData is null."));
                }
                try
                {
                    objStream = new MemoryStream();

                    // Serialize
                    var lcSerializer = new BinaryFormatter();
                    lcSerializer.Serialize(objStream, RuntimeHelpers.GetObjectValue(lcData));
                    objStream.Seek(0, SeekOrigin.Begin);

                    // Lock mutex
                    Mutex = new Win32Mutex(GetMutexHandleName(lcKey));
                    // The wait has no time limit, so a holder that never releases blocks this
                    // call.
                    Mutex.Wait();
                    // Create/open a cache:
                    // 1. Remove/Release any existing FileMapping

                    string cacheNAME = GetFileMappingName(lcKey);
                    // Remove opens a second Win32Mutex of the same name on this thread. Win32
                    // mutexes can be re-acquired by the owning thread, so this does not deadlock.
                    if (m_objCache.ContainsKey(cacheNAME))
                        Remove(lcKey);

                    ApiHelper.SECURITY_ATTRIBUTES a;
                    a = new ApiHelper.SECURITY_ATTRIBUTES();
                    a.nLength = Marshal.SizeOf(typeof(ApiHelper.SECURITY_ATTRIBUTES));
                    a.bInheritHandle = 0;
                    a.lpSecurityDescriptor = 0;     // Standard-Sicherheitsbeschreibung des aufrufenden Prozesses

                    // Size is data length plus the 4-byte prefix. For example, 300 serialized
                    // bytes need a 304-byte mapping.
                    cacheLen = ApiHelper.CreateFileMapping(new IntPtr(-1), ref a, ApiHelper.PAGE_READWRITE, 0, checked((int)(objStream.Length + 4L)), ref cacheNAME);
                    if (cacheLen == 0)
                    {
                        throw (new IOException("CreateFileMapping failed: " + ApiHelper.GetWin32ErrorMessage(Marshal.GetLastWin32Error())));
                    }

                    // The handle is kept so the mapping stays alive and Remove can close it later.
                    m_objCache[cacheNAME] = cacheLen;

                    // The view covers the whole mapping, prefix included.
                    viewHandle = ApiHelper.MapViewOfFile(cacheLen, (int)Win32FileMapAccess.FILE_MAP_ALL_ACCESS, 0, 0, checked((int)objStream.Length + 4));
                    if (viewHandle == IntPtr.Zero)
                    {
                        throw (new IOException("MapViewOfFile failed: " + ApiHelper.GetWin32ErrorMessage(Marshal.GetLastWin32Error())));
                    }

                    // Write data length
                    Marshal.WriteInt32(viewHandle, 0, checked((int)objStream.Length));

                    int bytesRead;                  // Bytes read
                    // Data starts after the 4-byte length prefix written at offset 0.
                    int position = 4;            // Position to write to within the view
                    var lcBuffer = new byte[1024];
                    do
                    {

                        // Read bytes from serialized stream
                        bytesRead = objStream.Read(lcBuffer, 0, lcBuffer.Length);

                        // Copy into the mapped view
                        if (bytesRead > 0)
                        {

                            // Copies each chunk to the view's base address plus the running
                            // offset.
                            Marshal.Copy(lcBuffer, 0, new IntPtr(checked(viewHandle.ToInt32() + position)), bytesRead);

                            // Update position
                            position = checked(position + bytesRead);
                        }
                    }
                    // -- if bytesRead returned equals the length of the buffer, there may be more data
                    while ((bytesRead == lcBuffer.Length));

                }
                catch (Exception exp)
                {
                    // Errors are cleared, not rethrown, so callers cannot tell whether the value
                    // was stored.
                    ProjectData.SetProjectError(exp);
                    ProjectData.ClearProjectError();
                }
                finally
                {
                    // Unmap the view
                    if (viewHandle != IntPtr.Zero)
                        ApiHelper.UnmapViewOfFile(viewHandle);

                    // Runs even after a failure, releasing the mutex and closing its handle.
                    if (!ReferenceEquals(Mutex, null))
                    {
                        Mutex.Release();
                        Mutex.Close();
                    }

                    // Close stream
                    if (!ReferenceEquals(objStream, null))
                    {
                        // Closes the serialization stream whether or not the store succeeded.
                        objStream.Close();
                    }
                }

            }        // Assign

            /// <summary>
            /// Reads a value in two passes under the key's mutex. First it maps only 4 bytes to
            /// read the length, then it maps length + 4 bytes and deserializes the data. A stored
            /// value of 300 bytes means a 304-byte view and a 301-byte array. A length of 0 returns
            /// null. A missing mapping throws IOException, which the caller has to handle.
            /// Deserialization accepts only the types that PrimitiveTypesBinder allows.
            /// </summary>
            public object Contents(string lcKey)
            {
                object objrst;
                System.IntPtr viewHandle = default;
                int cacheLen;
                Win32Mutex Mutex = null;
                FormatLKEY(ref lcKey);
                ValidateKey(lcKey);

                Mutex = new Win32Mutex(GetMutexHandleName(lcKey));
                try
                {
                    Mutex.Wait();

                    int ipAccess = (int)Win32FileMapAccess.FILE_MAP_READ;
                    int ipInherit = 0;
                    int dataLength = 0;
                    BinaryReader objReader = null;

                    string cacheNAME = GetFileMappingName(lcKey);
                    // Opens read-only. OpenFileMapping returns 0 when no mapping of this name
                    // exists.
                    cacheLen = ApiHelper.OpenFileMapping(ipAccess, ipInherit, ref cacheNAME);

                    if (cacheLen <= 0)
                    {
                        // No cached data
                        throw (new IOException("No cache named " + lcKey + " was found: " + ApiHelper.GetWin32ErrorMessage(Marshal.GetLastWin32Error())));
                    }
                    else
                    {
                        // Cache exists
                        try
                        {
                            // Get a view
                            viewHandle = (ApiHelper.MapViewOfFile(cacheLen, (int)Win32FileMapAccess.FILE_MAP_READ, 0, 0, 4));
                            if (viewHandle == IntPtr.Zero)
                            {
                                throw (new IOException("MapViewOfFailed failed: " + ApiHelper.GetWin32ErrorMessage(Marshal.GetLastWin32Error())));
                            }

                            // Read length
                            dataLength = Marshal.ReadInt32(viewHandle);
                        }
                        finally
                        {
                            // Close reader
                            if (!ReferenceEquals(objReader, null))
                            {
                                objReader.Close();
                            }
                            // Destroy cache
                            ApiHelper.CloseHandle(new IntPtr(cacheLen));

                            // Destroy view
                            if (viewHandle != IntPtr.Zero)
                            {
                                ApiHelper.UnmapViewOfFile(viewHandle);
                            }
                        }
                        // Returning here still runs the outer finally, so the mutex is released.
                        if (dataLength == 0)
                        {
                            // No data in cache
                            return null;
                        }
                        else
                        {
                            // Open the cache for real this time
                            int ipAccess2 = (int)Win32FileMapAccess.FILE_MAP_READ;
                            int ipInherit2 = 0;
                            cacheNAME = GetFileMappingName(lcKey);
                            cacheLen = ApiHelper.OpenFileMapping(ipAccess2, ipInherit2, ref cacheNAME);
                            if (cacheLen <= 0)
                            {
                                throw (new IOException("OpenFileMapping failed: " + ApiHelper.GetWin32ErrorMessage(Marshal.GetLastWin32Error())));
                            }
                            else
                            {
                                try
                                {
                                    // Get the view, including the length prefix
                                    viewHandle = (ApiHelper.MapViewOfFile(cacheLen, (int)Win32FileMapAccess.FILE_MAP_READ, 0, 0, checked(dataLength + 4)));
                                    if (viewHandle == IntPtr.Zero)
                                        throw (new IOException(Marshal.GetLastWin32Error().ToString()));


                                    // Read data
                                    var Binaryarray = new byte[checked(dataLength + 1)];
                                    // Skips the 4-byte length prefix.
                                    Marshal.Copy(new IntPtr(checked(viewHandle.ToInt32() + 4)), Binaryarray, 0, dataLength);
                                    var objStream = new MemoryStream(Binaryarray);
                                    objStream.Seek(0, SeekOrigin.Begin);

                                    // Deserialize
                                    var lcFormatter = new BinaryFormatter();
                                    // Restricts the types that deserialization may create to those
                                    // allowed by PrimitiveTypesBinder.
                                    lcFormatter.Binder = new PrimitiveTypesBinder();
                                    var lcRtn = lcFormatter.Deserialize(objStream);

                                    // Close stream
                                    objStream.Close();
                                    objrst = RuntimeHelpers.GetObjectValue(lcRtn);
                                }
                                finally
                                {
                                    // Close cache
                                    ApiHelper.CloseHandle(new IntPtr(cacheLen));

                                    // Unmap the view
                                    if (viewHandle != IntPtr.Zero)
                                    {
                                        ApiHelper.UnmapViewOfFile(viewHandle);
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // Unlock & dispose mutex
                    Mutex.Release();
                    Mutex.Close();
                }
                return objrst;
            }       //Contents

            /// <summary>
            /// Closes only the mapping handle this instance holds for the key. Mappings opened by
            /// other instances or processes stay until their own handles close. A key this instance
            /// never stored causes no change.
            /// </summary>
            public void Remove(string lcKey)
            {
                string cacheNAME;
                Win32Mutex Mutex = null;
                FormatLKEY(ref lcKey);
                Mutex = new Win32Mutex(GetMutexHandleName(lcKey));
                try
                {
                    Mutex.Wait();
                    cacheNAME = GetFileMappingName(lcKey);
                    // Check whether data exists
                    if (m_objCache.ContainsKey(cacheNAME))
                    {
                        // Destroy cache
                        ApiHelper.CloseHandle(new IntPtr(Conversions.ToInteger(m_objCache[cacheNAME])));
                        // After this the entry is forgotten, and a later Assign for the key
                        // creates the mapping again.
                        m_objCache.Remove(cacheNAME);
                    }
                }
                finally
                {
                    // Unlock & close mutex
                    Mutex.Release();
                    Mutex.Close();
                }
            }           //Remove

            public void Dispose()
            {
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// Copies the names into an array first, because Remove changes m_objCache and a
            /// Hashtable cannot be modified while it is being enumerated.
            /// </summary>
            private void Dispose(bool lcDisposing)
            {

                lock (this)
                {

                    if (lcDisposing)
                    {
                        // -- ensure all memory is released
                        if (m_objCache.Count > 0)
                        {
                            // Count − 1 + 1 equals Count, one slot per stored name.
                            var cacheNAME = new string[m_objCache.Count - 1 + 1];
                            m_objCache.Keys.CopyTo(cacheNAME, 0);
                            int cacheRemoval;
                            int loopTo = cacheNAME.GetUpperBound(0);
                            for (cacheRemoval = 0; cacheRemoval <= loopTo; cacheRemoval++)
                            {
                                Remove(cacheNAME[cacheRemoval]);
                            }
                        }
                    }

                }
            }

            /// <summary>Returns the name used when creating a file-mapping object in the Win32API</summary>
            /// <param name="lcKey">The key for the object</param>
            /// <returns>string having the form {name}mmf_{key}</returns>
            private string GetFileMappingName(string lcKey)
            {
                // The key is formatted again and joined with the prefix. With prefix "Cache_" and
                // key "x@y", the result is "Cache_mmf_xy".
                FormatLKEY(ref lcKey);
                return string.Concat(m_strCacheName, "mmf_", lcKey);

            }         // GetFileMappingName

            /// <summary>Returns the name used when creating a mutex object in the Win32API</summary>
            /// <param name="lcKey">The key for the object</param>
            /// <returns>string having the form {name}mutex_{key}</returns>
            private string GetMutexHandleName(string lcKey)
            {
                // Gives "Cache_mutex_xy" for the same example. Mutexes and mappings share one
                // kernel namespace, so the different infixes keep the two names from colliding.
                FormatLKEY(ref lcKey);
                return string.Concat(m_strCacheName, "mutex_", lcKey);
            }                 // GetMutexName

            /// <summary>
            /// Resolves "typeName, assemblyName" and allows only string and primitive types such as
            /// int, double, bool and char. decimal, DateTime, arrays and any other type throw
            /// SerializationException, which Contents passes on to its caller.
            /// </summary>
            private sealed class PrimitiveTypesBinder : SerializationBinder
            {
                public override Type BindToType(string assemblyName, string typeName)
                {
                    Type type = Type.GetType(typeName + ", " + assemblyName, false);
                    if (type != null && (type == typeof(string) || type.IsPrimitive))
                        return type;
                    throw new SerializationException("Type not allowed in cache: " + typeName);
                }
            }



        }                                // Class Win32_Cache
        /// <summary>
        /// Access rights passed to MapViewOfFile: Assign maps with FILE_MAP_ALL_ACCESS and Contents
        /// with FILE_MAP_READ.
        /// </summary>
        [Flags]
        internal enum Win32FileMapAccess : int
        {
            FILE_MAP_COPY = 1,
            FILE_MAP_WRITE = 2,
            FILE_MAP_READ = 4,
            FILE_MAP_ALL_ACCESS = 983071,
        }
    }   //End of INIDatei Klasse
}
