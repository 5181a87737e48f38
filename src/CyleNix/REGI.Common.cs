using System;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace CyleNix
{
    internal sealed partial class regi
    {
        /// <summary>
        /// The folder of the shared libraries (aloahapdf.dll), with a trailing backslash like
        /// TempFolder: the system's common program files folder, or the program's own folder where
        /// the system has none. Cached in comdircache.
        /// </summary>
        public static string get_commondir()
        {
            if (Operators.CompareString(comdircache, "", false) != 0)
            {
                return comdircache;
            }
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
            if (Operators.CompareString(dir, "", false) == 0)
            {
                dir = AppDomain.CurrentDomain.BaseDirectory;
            }
            if (Operators.CompareString(Strings.Right(dir, 1), "\\", false) != 0)
            {
                dir += "\\";
            }
            comdircache = dir;
            return dir;
        }
    }
}
