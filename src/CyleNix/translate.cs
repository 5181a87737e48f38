/*
 * Holds static state for translation and nothing else: a maximum iteration count, a can-translate
 * flag, a language ID with its read flag, a public maximum language ID, a translator object with
 * its loaded flag, and strings that keep the last input and result.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace CyleNix
{
    [StandardModule]
    internal sealed class translate
    {
        private static int MaxIteration = 0;

        private static bool CanTranslate = true;

        private static long langid;

        private static bool langidread;

        public static long maxlangid;

        private static object translator;

        private static bool translatorloaded;

        private static string translateit_cache;

        private static string translateit_orig;

        private static string LastTransLate = "";

        private static string LastTransLateResult = "";

        private static string unload_translatorLock;
    }
}
