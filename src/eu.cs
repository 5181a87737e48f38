// Diverse Funktionen

internal sealed class eu
{
    // FNV-1a hash of a string

    internal static uint ComputeStringHash(string s)
    {
        // FNV-1a with the 32-bit offset basis and prime; null hashes to the basis, the same as an
        // empty string.
        uint hash = 2166136261;
        if (s != null)
            for (int i = 0, len = s.Length; i < len; ++i)
                hash = (s[i] ^ hash) * 16777619;
        return hash;
    }

}
