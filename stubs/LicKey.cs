// Stand-in for the maker's licence-key library (LicKey), which can't be had here.
// It always refuses: no key is valid, there is no evaluation version, the registry
// key lists are empty, every product is Err and no user is licensed.
using System;

public class LicKey
{
    public enum Products { ZUGFeRD, ZUGFeRDsdk, PDFViewer, unknown, Err }

    public enum LicenseType { none, sdk, unlimited }

    public LicKey(string secret)
    {
    }

    public static string Calling_exe
    {
        get { return System.IO.Path.GetFileName(Environment.GetCommandLineArgs()[0]); }
    }

    public bool IsEvalVersion
    {
        get { return false; }
    }

    public string AppFirstValidKey(string keyCsv, bool allowPDFViewerKey = false)
    {
        return "";
    }

    public Products get_LicenseProduct(string key, bool checkOnly)
    {
        return Products.Err;
    }

    public static string get_Registry_LicenseCSV(Products product, string subKey, bool machine)
    {
        return "";
    }

    public static void set_Registry_LicenseCSV(Products product, string subKey, bool machine, string value)
    {
    }

    public static int get_Licensed_User(string key, Products product)
    {
        return 0;
    }

    public static LicenseType get_License_Type(string key)
    {
        return LicenseType.none;
    }

    public static long get_LicensedUserFromRegistry(Products product)
    {
        return 0;
    }

    public static void RemoveKey(string key)
    {
    }
}
