using System;
using System.IO;
using System.IO.Compression;

namespace DorvoNo
{
    /// <summary>
    /// GZip packing of the serialized PDF container. Input that is not GZip data unpacks to an
    /// empty array, so the caller can fall back to reading it as it is.
    /// </summary>
    internal static class Compress
    {
        public static byte[] CompressByte(byte[] Source)
        {
            MemoryStream output = new MemoryStream();
            using (GZipStream zip = new GZipStream(output, CompressionMode.Compress))
            {
                zip.Write(Source, 0, Source.Length);
            }
            return output.ToArray();
        }

        public static byte[] DecompressByte(byte[] Source)
        {
            MemoryStream output = new MemoryStream();
            try
            {
                using (GZipStream zip = new GZipStream(new MemoryStream(Source), CompressionMode.Decompress))
                {
                    zip.CopyTo(output);
                }
            }
            catch (Exception ex) when (ex is InvalidDataException || ex is IOException)
            {
                return new byte[0];
            }
            return output.ToArray();
        }
    }
}
