using System;

namespace EldeRia
{
    [Serializable]
    internal class TSA
    {
        /// <summary>
        /// Defaults to asking for the authority certificate.
        /// </summary>
        private bool requestTsaCertificate = true;
        /// <summary>
        /// Empty array rather than null until a response is stored.
        /// </summary>
        public byte[] rawTsaResponse = new byte[0];
    }
}
