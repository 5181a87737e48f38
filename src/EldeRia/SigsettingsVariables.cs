/*
 * Keeps signing settings as mutable static fields, so all code in the process reads and writes one
 * shared copy with no locking; strings start empty and both switches start off.
 */
namespace EldeRia
{
    internal static class SigsettingsVariables
    {
        public static string dSignCertSerial = "";
        public static string dSignCertDetails = "";
        public static string dSignatureImagePath = "";
        public static bool dEnableTS = false;
        public static bool dIncludeCRL = false;
        public static string dTSA_URL = "";
        public static string dLocation = "";
        public static string dReason = "";
        public static string dContact = "";
        public static int dHashAlgo = 2;
        public static int dSigFormat = 1;

        public static int textSettings_Flag = 0;
        public static string SignatureText = "";
    }
}
