using System;
using System.IO;
using EldeRia;
using Xunit;

namespace Tests
{
    [Collection("EldeRiaSign")]
    public class IniTests
    {
        // The object cache writes only to Windows paths (drive and backslash); on Linux such a
        // name is one file in the folder, or, under MONO_IOMAP, the file sig.ini in a folder "C:".
        private static string NewIni(string content)
        {
            string folder = Path.Combine(TestCertificates.Folder, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "C:"));
            // On Windows the plain name is used; elsewhere the backslash name reproduces a Windows
            // path, as described above.
            string path = Path.Combine(folder, Path.DirectorySeparatorChar == '\\' ? "sig.ini" : @"C:\sig.ini");
            File.WriteAllText(path, content);
            return path;
        }

        private static string Read(string path, string section, string key)
        {
            // Each read uses a new object with a null cache, so the value comes from the file
            // rather than the writer's cache.
            INIDatei.IniFile cache = null;
            StreamReader reader = null;
            string unicode = "";
            return new INIDatei(path, false, false, ref cache).WertLesen(section, key, "none", 1024, ref reader, ref unicode);
        }

        [Fact]
        public void WritesReadsAndDeletesKeysAndSections()
        {
            string path = NewIni("[Sigobject]\r\nstart=1234\r\nend=5678\r\n");
            Assert.Equal("1234", Read(path, "Sigobject", "start"));

            INIDatei.IniFile cache = null;
            // Passing ref cache lets the constructor fill it; the NotNull check below depends on
            // that.
            var ini = new INIDatei(path, true, true, ref cache);
            Assert.NotNull(cache);
            string unicode = "";
            ini.WertSchreiben("Signer", "name", "Max \"M\" Muster", ref unicode);
            ini.WertSchreiben("Sigobject", "end", "9999", ref unicode);
            Assert.Equal("Max \"M\" Muster", Read(path, "Signer", "name"));
            // Section and key names are matched without regard to case.
            Assert.Equal("9999", Read(path, "sigobject", "END"));
            // Double quotes are stored as @@chr34@@ and turned back into quotes on read.
            Assert.Contains("name=Max @@chr34@@M@@chr34@@ Muster", File.ReadAllText(path));

            ini.SchlüsselLöschen("Sigobject", "start");
            Assert.Equal("none", Read(path, "Sigobject", "start"));
            Assert.Equal("9999", Read(path, "Sigobject", "end"));

            ini.SektionLöschen("Signer");
            Assert.Equal("none", Read(path, "Signer", "name"));
            Assert.DoesNotContain("[Signer]", File.ReadAllText(path));
            // Writing and deleting must release the .lock file each time.
            Assert.False(File.Exists(path + ".lock"));
        }

        [Fact]
        public void EmptiedFileIsRestoredFromTheBackupOfItsLastSave()
        {
            string path = NewIni("[Sigobject]\r\nstart=1234\r\n");
            INIDatei.IniFile cache = null;
            var ini = new INIDatei(path, true, true, ref cache);
            string unicode = "";
            ini.WertSchreiben("Sigobject", "end", "5678", ref unicode);
            // Each save leaves a .backup copy of what it wrote.
            Assert.True(File.Exists(path + ".backup"));

            // A backup onto an existing file is refused, and the lock it took is let go.
            ini.BackupAnlegen(path + ".backup");
            Assert.NotEqual("", ini.LastError);
            Assert.False(File.Exists(path + ".lock"));

            // An empty file is read from the backup, so the value written last still comes back.
            File.WriteAllText(path, "");
            Assert.Equal("5678", Read(path, "Sigobject", "end"));
        }

        [Fact]
        public void MissingFileReadsDefault()
        {
            string path = NewIni("");
            File.Delete(path);
            // A missing file gives the default, not an error.
            Assert.Equal("none", Read(path, "Sigobject", "start"));
        }
    }
}
