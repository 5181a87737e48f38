using System;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Tsp;

namespace EldeRia.SelravioBurg.Timestamping
{
    /// <summary>
    /// What a time-stamp token (RFC 3161, DER) says: when, how exactly, under which serial.
    /// A token that does not parse throws.
    /// </summary>
    [Serializable]
    internal class TimestampInfo
    {
        public DateTime Time;
        public TimestampAccuracy Accuracy = new TimestampAccuracy();
        public string SerialNumber;

        public TimestampInfo(byte[] token)
        {
            TimeStampTokenInfo info = new TimeStampToken(new CmsSignedData(token)).TimeStampInfo;
            Time = info.GenTime;
            SerialNumber = info.SerialNumber.ToString();
            if (info.GenTimeAccuracy != null)
            {
                Accuracy.Seconds = info.GenTimeAccuracy.Seconds.ToString();
                Accuracy.Milliseconds = info.GenTimeAccuracy.Millis.ToString();
                Accuracy.Microseconds = info.GenTimeAccuracy.Micros.ToString();
            }
        }
    }
}
