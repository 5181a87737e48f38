// Stand-in for the maker's Win32Functions helper (kernel32 CopyFile and GetFileAttributes),
// which can't be had here. Only the members the project calls, done with managed file calls.
using System;
using System.IO;

namespace EldeRia.SelravioOwnInternal
{
    public static class Win32Functions
    {
        /// <summary>Copies a file; like kernel32 CopyFile, failIfExists keeps an existing target.</summary>
        public static bool CopyFile(string existingFileName, string newFileName, bool failIfExists)
        {
            try
            {
                File.Copy(existingFileName, newFileName, !failIfExists);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>The file's attribute bits as kernel32 GetFileAttributes gives them, or -1 when it can't be read.</summary>
        public static int GetFileAttributes(string fileName)
        {
            try
            {
                if (!File.Exists(fileName) && !Directory.Exists(fileName))
                    return -1;
                return (int)File.GetAttributes(fileName);
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
