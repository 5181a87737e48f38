// Stand-in for the speech COM host ("SAPI.spvoice"), a device that can't be had here. regi.Speak
// creates it late-bound through CreateObject, which under Mono finds this class by its ProgId.
// It keeps the volume regi.Speak sets and records each text it is given, with its flags, in
// SpVoice.Spoken instead of speaking.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SpeechLib
{
    [ComVisible(true)]
    [ProgId("SAPI.spvoice")]
    public class SpVoice
    {
        /// <summary>The texts given to Speak so far, newest last, each with its flags.</summary>
        public static readonly List<KeyValuePair<string, int>> Spoken = new List<KeyValuePair<string, int>>();

        public int Volume { get; set; } = 100;

        // Flags 1 (asynchronous) and 2 (purge what is queued) are what regi.Speak passes.
        public int Speak(string Text, int Flags)
        {
            lock (Spoken)
                Spoken.Add(new KeyValuePair<string, int>(Text, Flags));
            return 1;
        }
    }
}
