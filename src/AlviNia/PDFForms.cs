/*
 * Holds a COM-visible PDF form object and three helpers: a normalizer for decimal numbers limited
 * to 18 digits, an in-place prefix normalizer for CrossIndustryInvoice XML, and a static licensing
 * cache. PDFForms keeps one PDFsharp document in formDoc. LoadPDF2Mem loads it, or PDFLoaded loads
 * it lazily from _InputPDF, and OpenFromBytes parses the XMP metadata and field names on every
 * open. Field and XMP writes change only that in-memory document. Save, SealAndFlatten and
 * SignAndSave turn it into bytes through SaveToBytes, which puts the edited XMP back in and
 * reopens the bytes, and then write those bytes with WriteOutput. The write, save and sign methods
 * catch exceptions and report them through _LastErrorString.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceProcess;
using System.Text;
using System.Xml;
using EldeRia.EldeRia;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace AlviNia
{
    [ComClass("7044ada6-6a06-40d7-b57b-a1691f4375a9", "c8186d03-a333-41ae-a16a-d71494aaa82e", "b3c1c495-17db-4227-97e0-2aca8743c3da")]
    [Guid("7044ada6-6a06-40d7-b57b-a1691f4375a9")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    internal partial class PDFForms : PDFForms._PDFForms, iPDFForms, ISerializable
    {
        /// <summary>
        /// Late-bound COM clients dispatch through this interface by DispId. A caller bound by
        /// number reaches whichever member carries that number, so the numbers have to stay with
        /// their members.
        /// </summary>
        [Guid("c8186d03-a333-41ae-a16a-d71494aaa82e")]
[ComVisible(true)]
public interface _PDFForms
        {
            [DispId(17)]
            string get_DataFromXMPField(string XMLFieldName);

            [DispId(7)]
            int info();

            [DispId(12)]
            void LoadPDF2Mem([Optional] [DefaultParameterValue("")] string InputPDFPath, [Optional] [DefaultParameterValue("")] string LicenseKey);

            [DispId(10)]
            void MyHandler(object sender, UnhandledExceptionEventArgs args);

            [DispId(20)]
            bool Save([Optional] [DefaultParameterValue("")] string OutputPDF, [Optional] [DefaultParameterValue(false)] bool DoOverWrite, [Optional] [DefaultParameterValue("")] string LibraryLicense, [Optional] [DefaultParameterValue(false)] bool CheckFormFieldFonts);

            /// <summary>
            /// The typed signing entry takes the hash as an enum and the certificates as
            /// X509Certificate2 by ref, so they can come back to the caller.
            /// </summary>
            [DispId(22)]
            bool SignAndSave([Optional] [DefaultParameterValue("")] string CertificateSerialNumber, [Optional] [DefaultParameterValue("")] string OutputPDF, [Optional] [DefaultParameterValue(false)] bool DoOverWrite, [Optional] [DefaultParameterValue(1)] int SignPage, [Optional] [DefaultParameterValue("I have seen this document")] string SignReason, [Optional] [DefaultParameterValue("")] string SignContact, [Optional] [DefaultParameterValue("")] string SignLocation, [Optional] [DefaultParameterValue(SelravioPDFNewLib.HashTypes.SHA256)] SelravioPDFNewLib.HashTypes SignatureHashtype, [Optional] [DefaultParameterValue("")] string SignatureImagePath, [Optional] [DefaultParameterValue(0d)] double SignatureLeft, [Optional] [DefaultParameterValue(0d)] double SignatureTop, [Optional] [DefaultParameterValue(0d)] double SignatureWidth, [Optional] [DefaultParameterValue(0d)] double SignatureHeight, [Optional] [DefaultParameterValue("")] string InputPDFPassword, [Optional] [DefaultParameterValue("")] string TSAURL, [Optional] [DefaultParameterValue(30000)] int signatureLength, [Optional] [DefaultParameterValue(false)] bool SizeIsPercent, [Optional] [DefaultParameterValue(false)] bool ForceSettingsGUI, [Optional] [DefaultParameterValue(false)] bool StopIfCertNotFound, [Optional] [DefaultParameterValue(null)] ref X509Certificate2 Sign_x509, [Optional] [DefaultParameterValue("")] ref string LastSignError, [Optional] [DefaultParameterValue(false)] bool DoCAdES, [Optional] [DefaultParameterValue(false)] bool IncludeCRL, [Optional] [DefaultParameterValue("")] string PIN, [Optional] [DefaultParameterValue("")] ref string CertficateEMailAddress, [Optional] [DefaultParameterValue("")] string RenderText, [Optional] [DefaultParameterValue(false)] bool RenderOnImage, [Optional] [DefaultParameterValue(true)] bool StichOnTopOfEachOther, [Optional] [DefaultParameterValue(null)] ref X509Certificate2 Usedx509, string LibraryLicense = "", bool CheckFormFieldFonts = false, string UseExistingSignatureField = "");

            /// <summary>
            /// Same parameter list as SignAndSave, but the hash is an int and the certificates are
            /// object refs, for clients that cannot pass the typed forms.
            /// </summary>
            [DispId(21)]
            bool Sign_And_Save([Optional] [DefaultParameterValue("")] string CertificateSerialNumber, [Optional] [DefaultParameterValue("")] string OutputPDF, [Optional] [DefaultParameterValue(false)] bool DoOverWrite, [Optional] [DefaultParameterValue(1)] int SignPage, [Optional] [DefaultParameterValue("")] string SignReason, [Optional] [DefaultParameterValue("")] string SignContact, [Optional] [DefaultParameterValue("")] string SignLocation, [Optional] [DefaultParameterValue(2)] int SignatureHashtype, [Optional] [DefaultParameterValue("")] string SignatureImagePath, [Optional] [DefaultParameterValue(0d)] double SignatureLeft, [Optional] [DefaultParameterValue(0d)] double SignatureTop, [Optional] [DefaultParameterValue(0d)] double SignatureWidth, [Optional] [DefaultParameterValue(0d)] double SignatureHeight, [Optional] [DefaultParameterValue("")] string InputPDFPassword, [Optional] [DefaultParameterValue("")] string TSAURL, [Optional] [DefaultParameterValue(30000)] int signatureLength, [Optional] [DefaultParameterValue(false)] bool SizeIsPercent, [Optional] [DefaultParameterValue(false)] bool ForceSettingsGUI, [Optional] [DefaultParameterValue(false)] bool StopIfCertNotFound, [Optional] [DefaultParameterValue(null)] ref object Sign_x509, [Optional] [DefaultParameterValue("")] ref string LastSignError, [Optional] [DefaultParameterValue(false)] bool DoCAdES, [Optional] [DefaultParameterValue(false)] bool IncludeCRL, [Optional] [DefaultParameterValue("")] string PIN, [Optional] [DefaultParameterValue("")] ref string CertficateEMailAddress, [Optional] [DefaultParameterValue("")] string RenderText, [Optional] [DefaultParameterValue(false)] bool RenderOnImage, [Optional] [DefaultParameterValue(true)] bool StichOnTopOfEachOther, [Optional] [DefaultParameterValue(null)] ref object Usedx509, string LibraryLicense = "", bool CheckFormFieldFonts = false, string UseExistingSignatureField = "");

            [DispId(8)]
            void GetObjectData(SerializationInfo info, StreamingContext context);

            /// <summary>
            /// FormFieldType is by ref so the call can hand back the kind of field alongside its
            /// value.
            /// </summary>
            [DispId(18)]
            string ReadDataFromFormField(string FormFieldName, [Optional] [DefaultParameterValue(-1)] ref int FormFieldType);

            [DispId(9)]
            bool SealAndFlatten(string OutputPDF, [Optional] [DefaultParameterValue(false)] bool OverWriteTarget, [Optional] [DefaultParameterValue("")] string InputPDF, [Optional] [DefaultParameterValue("")] string LicenseKey);

            [DispId(16)]
            string WriteData2XMPField(string XMLFieldName, string FormFieldData);

            [DispId(19)]
            string WriteData2FormField(string FormFieldName, string FormFieldData, [Optional] [DefaultParameterValue(false)] bool SetFormFieldAsReadOnly, [Optional] [DefaultParameterValue(-1d)] ref double FontSize, [Optional] [DefaultParameterValue(true)] ref bool IncludeFonts, bool ReUseExistingFont = false);
        }
        /// <summary>
        /// These three strings repeat the GUIDs given in the ComClass and Guid attributes above.
        /// </summary>
        public const string ClassId = "7044ada6-6a06-40d7-b57b-a1691f4375a9";
public const string InterfaceId = "c8186d03-a333-41ae-a16a-d71494aaa82e";
public const string EventsId = "b3c1c495-17db-4227-97e0-2aca8743c3da";
        /// <summary>
        /// Set to the certificate only after SignAndSave has written its output; uX509 holds the
        /// same object for get_Used_X509Cert.
        /// </summary>
        private X509Certificate2 _lastSignCert;
        /// <summary>
        /// WriteData2XMPField sets this to true and OpenFromBytes resets it, so it also resets
        /// after each save reopens the document.
        /// </summary>
        private bool _XMPEdited;
        /// <summary>
        /// Holds the full names of all descendant fields, collected each time a document opens; it
        /// is empty when the PDF has no /AcroForm.
        /// </summary>
        private string[] _FieldNames;
        /// <summary>
        /// The raw metadata text as read from the stream, replaced by the serialized DOM after each
        /// XMP write.
        /// </summary>
        private string _XMP;
        private XmlNode _ControlDataNode;
        private XmlNodeList _ControlData;
        /// <summary>
        /// The parsed XMP. It stays null when the PDF has no metadata stream, until
        /// WriteData2XMPField builds a skeleton.
        /// </summary>
        private XmlDocument _XMPXML;
        /// <summary>
        /// Stored only after CheckLicense has accepted a key, and reused by the field and XMP calls
        /// for lazy loads.
        /// </summary>
        private string _LicenseKey;
        /// <summary>
        /// Seeded from ZUGFeRDCache.SomethingIsLicensed. Once it is true, CheckLicense stops
        /// testing keys.
        /// </summary>
        private bool _Licensed;
        private string _InputPDF;
        private string _OutPutPDF;
        private bool _ForcePDFA;
        private bool _UpdateAppearanceStreams;
        /// <summary>
        /// Used whenever a document is opened, including the reopen inside every SaveToBytes.
        /// SignAndSave replaces it when an InputPDFPassword is given, and the new value then
        /// persists.
        /// </summary>
        private string _Password;
        /// <summary>
        /// Most public calls clear this first, so it describes only the latest failure.
        /// </summary>
        private string _LastErrorString;
        private bool _CheckBoxAsBox;
        private SelravioPDFNewLib pdf;
        private object uX509;
        private string _LastSignatureSerial;

        /// <summary>
        /// Returns null until a SignAndSave call has completed.
        /// </summary>
        public object get_Used_X509Cert()
        {
            // Resets the VB Err object, so a COM caller that inspects Err after the call sees no
            // leftover error from earlier work.
            Information.Err().Clear();
            return uX509;
        }

        public string get_InputPDF()
        {
            Information.Err().Clear();
            return _InputPDF;
        }

        /// <summary>
        /// Only stores the path. The file is read later, by LoadPDF2Mem or by PDFLoaded when no
        /// document is in memory yet.
        /// </summary>
        public void set_InputPDF(string value)
        {
            Information.Err().Clear();
            pdf = null;
            _InputPDF = value;
            Information.Err().Clear();
        }

        public string get_OutputPDF()
        {
            Information.Err().Clear();
            return _OutPutPDF;
        }

        /// <summary>
        /// WriteOutput falls back to this target when a save call passes no OutputPDF.
        /// </summary>
        public void set_OutputPDF(string value)
        {
            Information.Err().Clear();
            _OutPutPDF = value;
            Information.Err().Clear();
        }

        public bool get_CheckBoxAsBox()
        {
            Information.Err().Clear();
            return _CheckBoxAsBox;
        }

        public void set_CheckBoxAsBox(bool value)
        {
            Information.Err().Clear();
            _CheckBoxAsBox = value;
        }

        public string get_LastErrorString()
        {
            Information.Err().Clear();
            return _LastErrorString;
        }

        /// <summary>
        /// Returns the constant 1. The two explicit implementations below forward here, so an
        /// override changes the value seen through all three routes.
        /// </summary>
        public virtual int info()
        {
            Information.Err().Clear();
            return 1;
        }

        int iPDFForms.info()
        {
            return info();
        }

        int _PDFForms.info()
        {
            return info();
        }

        /// <summary>
        /// Matches the UnhandledExceptionEventHandler signature, but only clears Err and does
        /// nothing with the exception.
        /// </summary>
        public void MyHandler(object sender, UnhandledExceptionEventArgs args)
        {
            Information.Err().Clear();
        }

        private string XMP
        {
            get
            {
                // Reading this can load _InputPDF through PDFLoaded with an empty license key. It
                // yields "" when nothing can be loaded.
                return PDFLoaded("") ? _XMP : "";
            }
        }

        public XmlDocument get_XMPXML()
        {
            // Can also trigger a lazy load. It returns null when no document loads, or when the
            // PDF had no metadata and no XMP field has been written yet.
            return PDFLoaded("") ? _XMPXML : null;
        }
    }

    internal class Simple
    {
        public Simple()
        {
        }
    }

    /// <summary>
    /// Canonicalizes a typed number. The last '.' or ',' found is taken as the decimal mark,
    /// grouping characters are dropped, and the result keeps at most 18 digits across integer and
    /// fraction, rounding the fraction half-up when needed.
    /// </summary>
    static class Number18Normalizer
    {
        /// <summary>
        /// Any exception from the strict version (null input, bad characters, overflow) becomes
        /// false with normalized set to null. The ProjectData calls keep the VB Err state in step.
        /// </summary>
        public static bool TryNormalize18DigitNumber(string input, ref string normalized)
        {
            bool result;
            try
            {
                normalized = Normalize18DigitNumberOrThrow(input);
                result = true;
            }
            catch (Exception ex)
            {
                {
                    ProjectData.SetProjectError(ex);
                    normalized = null;
                    result = false;
                    ProjectData.ClearProjectError();
                }
            }

            return result;
        }
        

        /// <summary>
        /// Example: "1.234.567,891" has its last comma after its last dot, so ',' is the mark and
        /// the dots are dropped, giving "1234567,891". That is 7+3 digits, so it comes back as
        /// "1234567,891" with the input's own mark kept.
        /// </summary>
        public static string Normalize18DigitNumberOrThrow(string input)
        {
            if (input == null)
                throw new ArgumentNullException("input");
            string s;
            string sign;
            string intPart;
            string fracPart;
            char decChar;
            int maxInt;
            string intRounded;
            string fracRounded;
            s = input.Trim();
            decChar = '\0';
            // InStrRev gives a 1-based position and 0 when the character is absent, so the tests
            // below check "> 0" for presence.
            int lastDotPos = Strings.InStrRev(s, ".", -1, CompareMethod.Binary);
            int lastCommaPos = Strings.InStrRev(s, ",", -1, CompareMethod.Binary);
            // When both characters occur, the later one is the decimal mark and every copy of the
            // other is removed as grouping. For example, "1,234.50" becomes "1234.50" with '.' as
            // the mark.
            if (lastDotPos > 0 && lastCommaPos > 0)
            {
                if (lastDotPos > lastCommaPos)
                {
                    decChar = '.';
                    s = RemoveAll(s, ",");
                }
                else
                {
                    decChar = ',';
                    s = RemoveAll(s, ".");
                }
            }
            else if (lastDotPos > 0)
            {
                decChar = '.';
            }
            else if (lastCommaPos > 0)
            {
                decChar = ',';
            }
            else
            {
                decChar = '\0';
            }

            // Runs after the mark is chosen, so spaces, tabs, apostrophes and no-break spaces can
            // group digits freely: "1 234'5" becomes "12345".
            s = RemoveAllSpacesAndApostrophes(s);
            sign = "";
            // The sign is read after the spaces are removed, so "- 5" gives "-5". Only one leading
            // sign is stripped; "+-5" leaves "-5", which fails the digit check.
            if (s.StartsWith("+"))
            {
                s = s.Substring(1);
            }
            else if (s.StartsWith("-"))
            {
                sign = "-";
                s = s.Substring(1);
            }

            // For example, "", "  " or a lone "-" end up here.
            if (s.Length == 0)
                throw new FormatException("Empty number after cleanup.");
            intPart = s;
            fracPart = "";
            if (decChar != '\0')
            {
                int decPos = s.LastIndexOf(decChar);
                if (decPos >= 0)
                {
                    intPart = s.Substring(0, decPos);
                    fracPart = s.Substring(decPos + 1);
                }
            }

            // IsAllDigits accepts an empty string, so ".5" (empty integer part) and "5." (empty
            // fraction) both pass.
            if (!IsAllDigits(intPart))
                throw new FormatException("Invalid characters in integer part.");
            if (!IsAllDigits(fracPart))
                throw new FormatException("Invalid characters in fractional part.");
            // An all-zero integer part trims to "" and is restored as "0", so ".5" becomes "0.5".
            intPart = TrimLeadingZeros(intPart);
            if (intPart.Length == 0)
                intPart = "0";
            // A fraction of zeros disappears together with its mark: "12,000", with a comma only,
            // gives "12".
            fracPart = TrimTrailingZeros(fracPart);
            if (fracPart.Length == 0)
                decChar = '\0';
            // Numbers that already fit are returned without any rounding.
            if (intPart.Length + fracPart.Length <= 18)
            {
                return BuildResult(sign, intPart, fracPart, decChar);
            }

            // This is the number of fraction digits still allowed. A 15-digit integer leaves 3, so
            // a fraction of "12345" is rounded to 3 places. A 19-digit integer makes this negative
            // and throws.
            maxInt = 18 - intPart.Length;
            if (maxInt < 0)
                throw new OverflowException("Integer part exceeds 18 digits and cannot be shortened safely.");
            intRounded = intPart;
            fracRounded = fracPart;
            // Rounding can carry into the integer part. "999999999999999999.5" has maxInt 0,
            // rounds up to "1000000000000000000" (19 digits), and the check below throws.
            RoundFraction(ref intRounded, ref fracRounded, maxInt);
            if (fracRounded.Length == 0)
                decChar = '\0';
            if (intRounded.Length + fracRounded.Length > 18)
                throw new OverflowException("Rounding could not enforce the 18-digit limit.");
            return BuildResult(sign, intRounded, fracRounded, decChar);
        }

        private static string RemoveAll(string s, string token)
        {
            if (string.IsNullOrEmpty(token))
                return s;
            return s.Replace(token, "");
        }

        /// <summary>
        /// Only space, tab, apostrophe and U+00A0 are removed. Any other stray character stays and
        /// is rejected later by IsAllDigits.
        /// </summary>
        private static string RemoveAllSpacesAndApostrophes(string s)
        {
            var sb = new StringBuilder(s.Length);
            int i;
            var loopTo = s.Length - 1;
            for (i = 0; i <= loopTo; i++)
            {
                char ch = s[i];
                if (!(ch == ' ' || Operators.CompareString(Conversions.ToString(ch), "\t", false) == 0 || ch == '\'' || ch == (char)160))
                    sb.Append(ch);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Only ASCII '0' to '9' count, so other Unicode digits fail. Empty is true and null is
        /// false.
        /// </summary>
        private static bool IsAllDigits(string s)
        {
            if (s is null)
                return false;
            int i;
            var loopTo = s.Length - 1;
            for (i = 0; i <= loopTo; i++)
            {
                char ch = s[i];
                if (ch < '0' || ch > '9')
                    return false;
            }

            return true;
        }

        private static string TrimLeadingZeros(string s)
        {
            // i stops at the first non-zero character, or at Length when every character is '0',
            // so Substring(i) returns "" for "000".
            int i;
            var loopTo = s.Length - 1;
            for (i = 0; i <= loopTo; i++)
            {
                if (s[i] != '0')
                    break;
            }

            return s.Substring(i);
        }

        private static string TrimTrailingZeros(string s)
        {
            {
                int i;
                var loopTo = s.Length - 1;
                // i ends at the last non-zero index, or at -1 for an all-zero or empty string,
                // which returns "".
                for (i = loopTo; i >= 0; i -= 1)
                {
                    if (s[i] != '0')
                        break;
                }

                if (i < 0)
                    return "";
                return s.Substring(0, i + 1);
            }
        }

        private static string BuildResult(string sign, string intPart, string fracPart, char decChar)
        {
            // A bare zero is returned without its sign, so "-0" and "-0,000" give "0". "-0,5"
            // keeps its sign because its fraction survives.
            if (decChar == '\0' || fracPart.Length == 0)
            {
                if (Operators.CompareString(intPart, "0", false) == 0)
                    return "0";
                return sign + intPart;
            }

            return sign + intPart + Conversions.ToString(decChar) + fracPart;
        }

        /// <summary>
        /// Half-up rounding that looks only at the digit just past the cut. With maxFrac 3, "12345"
        /// looks at '4' and gives "123", "12396" looks at '9' and gives "124", and "9996" carries
        /// into the integer part and leaves an empty fraction.
        /// </summary>
        private static void RoundFraction(ref string intPart, ref string fracPart, int maxFrac)
        {
            if (maxFrac < 0)
                maxFrac = 0;
            if (fracPart.Length > maxFrac)
            {
                string head;
                string inc;
                if (maxFrac <= 0)
                {
                    head = "";
                }
                else
                {
                    head = fracPart.Substring(0, maxFrac);
                }

                // Truncation can expose trailing zeros: "1204" cut to 3 places is "120", which
                // trims to "12".
                if (fracPart[maxFrac] < '5')
                {
                    fracPart = head;
                    fracPart = TrimTrailingZeros(fracPart);
                    return;
                }

                // No fraction digits are allowed, so a round-up goes straight into the integer
                // part.
                if (maxFrac == 0)
                {
                    intPart = AddOneToNonNegativeIntegerString(intPart);
                    fracPart = "";
                    return;
                }

                inc = AddOneToFixedLengthFraction(head);
                // A result longer than the head means the fraction rolled over, as "999" becomes
                // "1000". The integer part gets the carry, and the fraction becomes zeros, which
                // trim to "".
                if (inc.Length > maxFrac)
                {
                    intPart = AddOneToNonNegativeIntegerString(intPart);
                    fracPart = new string('0', maxFrac);
                    fracPart = TrimTrailingZeros(fracPart);
                }
                else
                {
                    fracPart = inc;
                    fracPart = TrimTrailingZeros(fracPart);
                }
            }
        }

        private static string AddOneToNonNegativeIntegerString(string s)
        {
            // Increments a decimal digit string from the right with a carry. "199" becomes "200",
            // "999" becomes "1000", and an empty string becomes "1". The input is expected to hold
            // only '0' to '9'.
            if (s == null || s.Length == 0)
                return "1";
            int carry = 1;
            var arr = s.ToCharArray();
            {
                int i;
                var loopTo = arr.Length - 1;
                for (i = loopTo; i >= 0; i -= 1)
                {
                    // d is the digit value plus the carry. A 10 means this position wraps to '0'
                    // and the carry moves left.
                    int d = (char)checked(arr[i] - (char)48 + carry);
                    if (d >= 10)
                    {
                        arr[i] = '0';
                        carry = 1;
                    }
                    else
                    {
                        arr[i] = Strings.ChrW(checked((int)(48 + (short)d)));
                        carry = 0;
                        break;
                    }
                }

                // A carry left over after the first digit means every digit was 9, so a leading
                // "1" lengthens the string.
                if (carry == 1)
                    return "1" + new string(arr);
                return new string(arr);
            }
        }

        private static string AddOneToFixedLengthFraction(string s)
        {
            // Same carry algorithm as the integer increment. A longer result is the signal
            // RoundFraction checks to move the carry into the integer part.
            if (s == null || s.Length == 0)
                return "1";
            int carry = 1;
            var arr = s.ToCharArray();
            {
                int i;
                var loopTo = arr.Length - 1;
                for (i = loopTo; i >= 0; i -= 1)
                {
                    int d = (char)checked(arr[i] - (char)48 + carry);
                    if (d >= 10)
                    {
                        arr[i] = '0';
                        carry = 1;
                    }
                    else
                    {
                        arr[i] = Strings.ChrW(checked((int)(48 + (short)d)));
                        carry = 0;
                        break;
                    }
                }

                if (carry == 1)
                    return "1" + new string(arr);
                return new string(arr);
            }
        }
    }

    static class ZUGFeRDCache
    {
        /// <summary>
        /// Process-wide static state shared by every PDFForms instance. Each new instance copies
        /// SomethingIsLicensed into its own _Licensed in the constructor.
        /// </summary>
        public static int HighestUserCount = 0;
        public static bool SomethingIsLicensed = false;
    }
}

namespace AlviNia
{
    /// <summary>
    /// Rewrites a CrossIndustryInvoice document in place so its four namespaces use the prefixes
    /// rsm, ram, udt and qdt. Their declarations, and those of proxy-prefixed URIs, are gathered on
    /// the root. Namespace URIs never change, only prefixes and declarations.
    /// </summary>
    sealed class ZugferdInPlacePatch
    {
        public const string NS_RSM = "urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100";
        public const string NS_QDT = "urn:un:unece:uncefact:data:standard:QualifiedDataType:100";
        public const string NS_RAM = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100";
        public const string NS_UDT = "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100";

        /// <summary>
        /// The DOM places every xmlns attribute in this namespace, so comparing against it
        /// identifies namespace declarations.
        /// </summary>
        private const string NS_XMLNS = "http://www.w3.org/2000/xmlns/";
        /// <summary>
        /// Declarations whose URI starts with this, ignoring case, are counted as needing a patch
        /// and are removed.
        /// </summary>
        private const string SAP_PROXY_PREFIX = "urn:sap.com:proxy:";

        private ZugferdInPlacePatch()
        {
        }

        /// <summary>
        /// Only documents whose root element is in the rsm namespace are considered. Anything else
        /// returns false without a scan.
        /// </summary>
        public static bool NeedsPatch(System.Xml.XmlDocument xmlDoc)
        {
            if (xmlDoc == null || xmlDoc.DocumentElement == null)
                return false;
            var rootEl = xmlDoc.DocumentElement;
            if (Operators.CompareString(rootEl.NamespaceURI, NS_RSM, false) != 0)
                return false;
            return ScanNeedsPatch(rootEl);
        }

        private static bool ScanNeedsPatch(System.Xml.XmlElement el)
        {
            // Depth-first scan that stops at the first mismatch. It catches an element whose
            // prefix is not the canonical one, including a default-namespace root with prefix "".
            string canonical = CanonicalPrefix(el.NamespaceURI);
            if (canonical != null && Operators.CompareString(el.Prefix, canonical, false) != 0)
                return true;
            if (el.HasAttributes)
            {
                foreach (System.Xml.XmlAttribute attr in el.Attributes)
                {
                    if (Operators.CompareString(attr.NamespaceURI, NS_XMLNS, false) == 0)
                    {
                        // A proxy-prefixed declaration anywhere forces a patch, even when every
                        // prefix is already canonical.
                        if (attr.Value.StartsWith(SAP_PROXY_PREFIX, StringComparison.OrdinalIgnoreCase))
                            return true;
                        string c = CanonicalPrefix(attr.Value);
                        // Catches a known URI bound to another name, such as xmlns:n0 set to
                        // NS_RAM. A default declaration has LocalName "xmlns", so it also counts
                        // as a mismatch.
                        if (c != null && Operators.CompareString(attr.LocalName, c, false) != 0)
                            return true;
                    }
                    else if (!string.IsNullOrEmpty(attr.NamespaceURI))
                    {
                        // Unqualified attributes have an empty NamespaceURI and are never looked
                        // at.
                        string attrCanon = CanonicalPrefix(attr.NamespaceURI);
                        if (attrCanon != null && Operators.CompareString(attr.Prefix, attrCanon, false) != 0)
                            return true;
                    }
                }
            }
            foreach (var child in el.ChildNodes)
            {
                var childEl = child as System.Xml.XmlElement;
                if (childEl != null && ScanNeedsPatch(childEl))
                    return true;
            }
            return false;
        }

        public static bool Normalize(System.Xml.XmlDocument xmlDoc)
        {
            // Returns false and leaves the document untouched when the scan finds nothing to
            // change.
            if (!NeedsPatch(xmlDoc))
                return false;
            var rootEl = xmlDoc.DocumentElement;
            // Prefixes across the whole tree are changed first. The root's old declarations are
            // removed only after that, and the canonical ones are added last.
            RetagElement(rootEl);
            // The attributes are collected first and removed afterwards, because removing them
            // while enumerating the same collection would disturb the loop.
            var toRemove = new System.Collections.Generic.List<System.Xml.XmlAttribute>();
            foreach (System.Xml.XmlAttribute attr in rootEl.Attributes)
            {
                if (Operators.CompareString(attr.NamespaceURI, NS_XMLNS, false) == 0)
                {
                    if (CanonicalPrefix(attr.Value) != null || attr.Value.StartsWith(SAP_PROXY_PREFIX, StringComparison.OrdinalIgnoreCase))
                        toRemove.Add(attr);
                }
            }
            foreach (var a in toRemove)
                rootEl.Attributes.Remove(a);
            // SetAttributeNode replaces an attribute of the same name, so after these four calls
            // each canonical prefix is declared once on the root.
            SetNamespaceDeclaration(rootEl, "rsm", NS_RSM);
            SetNamespaceDeclaration(rootEl, "ram", NS_RAM);
            SetNamespaceDeclaration(rootEl, "udt", NS_UDT);
            SetNamespaceDeclaration(rootEl, "qdt", NS_QDT);
            return true;
        }

        private static void SetNamespaceDeclaration(System.Xml.XmlElement el, string prefix, string ns)
        {
            // Creates an xmlns:prefix attribute in the xmlns namespace, which the DOM writes out
            // as a namespace declaration.
            var a = el.OwnerDocument.CreateAttribute("xmlns", prefix, NS_XMLNS);
            a.Value = ns;
            el.SetAttributeNode(a);
        }

        private static void RetagElement(System.Xml.XmlElement el)
        {
            // Setting Prefix keeps the element's namespace URI, so only the serialized tag name
            // changes.
            string canonical = CanonicalPrefix(el.NamespaceURI);
            if (canonical != null && Operators.CompareString(el.Prefix, canonical, false) != 0)
                el.Prefix = canonical;
            if (el.HasAttributes)
            {
                // The attributes are copied to an array first, because the loop may remove
                // attributes from el.Attributes.
                var attrs = new System.Xml.XmlAttribute[el.Attributes.Count];
                el.Attributes.CopyTo(attrs, 0);
                foreach (var attr in attrs)
                {
                    if (Operators.CompareString(attr.NamespaceURI, NS_XMLNS, false) == 0)
                    {
                        // The root's declarations are left for Normalize to replace. Nested
                        // declarations of known or proxy URIs are dropped, because the root will
                        // declare the known ones.
                        if (!ReferenceEquals(el, el.OwnerDocument.DocumentElement))
                        {
                            if (CanonicalPrefix(attr.Value) != null || attr.Value.StartsWith(SAP_PROXY_PREFIX, StringComparison.OrdinalIgnoreCase))
                                el.Attributes.Remove(attr);
                        }
                    }
                    else if (!string.IsNullOrEmpty(attr.NamespaceURI))
                    {
                        string ac = CanonicalPrefix(attr.NamespaceURI);
                        if (ac != null && Operators.CompareString(attr.Prefix, ac, false) != 0)
                            attr.Prefix = ac;
                    }
                }
            }
            foreach (var child in el.ChildNodes)
            {
                var childEl = child as System.Xml.XmlElement;
                if (childEl != null)
                    RetagElement(childEl);
            }
        }

        private static string CanonicalPrefix(string ns)
        {
            // A null URI is treated as "". Unknown URIs return null, which every caller takes to
            // mean the element or attribute is left alone.
            switch (ns ?? "")
            {
                case NS_RSM: return "rsm";
                case NS_RAM: return "ram";
                case NS_UDT: return "udt";
                case NS_QDT: return "qdt";
                default: return null;
            }
        }
    }
}

namespace AlviNia
{
    /// <summary>
    /// The members of PDFForms that _PDFForms declares: a PDF held in memory (PDFsharp), its form
    /// fields and XMP metadata read and written, saved, flattened, or signed with PDF's PAdES
    /// signature.
    /// </summary>
    internal partial class PDFForms
    {
        /// <summary>
        /// Null when no document is loaded or the last load failed. PDFLoaded treats null as a cue
        /// to try loading _InputPDF.
        /// </summary>
        private PdfSharp.Pdf.PdfDocument formDoc;

        /// <summary>
        /// Elements created by WriteData2XMPField are placed in this namespace with the prefix
        /// pdfx.
        /// </summary>
        private const string PdfxNamespace = "http://ns.adobe.com/pdfx/1.3/";

        public PDFForms()
        {
            // Empty strings rather than nulls, so the IsNullOrEmpty tests and the string
            // concatenations in error messages work before anything is set.
            _LicenseKey = "";
            _InputPDF = "";
            _OutPutPDF = "";
            _Password = "";
            _LastErrorString = "";
            _LastSignatureSerial = "";
            _Licensed = ZUGFeRDCache.SomethingIsLicensed;
        }

        protected PDFForms(SerializationInfo info, StreamingContext context) : this()
        {
            // Only the two paths survive serialization. The document is reloaded lazily from
            // InputPDF, and edits that were never saved are lost.
            _InputPDF = info.GetString("InputPDF");
            _OutPutPDF = info.GetString("OutputPDF");
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("InputPDF", _InputPDF);
            info.AddValue("OutputPDF", _OutPutPDF);
        }

        private bool CheckLicense(string LicenseKey)
        {
            // A key is tested only while the instance is unlicensed. After one success, later
            // keys, empty ones included, are ignored.
            if (!_Licensed && !string.IsNullOrEmpty(LicenseKey))
            {
                _Licensed = new PDF(LicenseKey).get_Licensed(LicenseKey);
                if (_Licensed)
                    _LicenseKey = LicenseKey;
            }
            // An unlicensed instance leaves "Not Licensed" in _LastErrorString as well as
            // returning false.
            if (!_Licensed)
                _LastErrorString = "Not Licensed";
            return _Licensed;
        }

        /// <summary>True when a PDF is in memory; loads InputPDF first when it is set but not loaded yet.</summary>
        private bool PDFLoaded(string LicenseKey)
        {
            // The load is attempted again on every call while formDoc stays null, so a missing
            // file is checked for again each time.
            if (formDoc == null && !string.IsNullOrEmpty(_InputPDF))
                LoadPDF2Mem(_InputPDF, LicenseKey);
            return formDoc != null;
        }

        public void LoadPDF2Mem([Optional] [DefaultParameterValue("")] string InputPDFPath, [Optional] [DefaultParameterValue("")] string LicenseKey)
        {
            _LastErrorString = "";
            try
            {
                // An empty path keeps the current _InputPDF, so a call with no arguments reloads
                // the same file.
                if (!string.IsNullOrEmpty(InputPDFPath))
                    _InputPDF = InputPDFPath;
                // The result is not tested here. The call still records an accepted key for later
                // lazy loads.
                CheckLicense(LicenseKey);
                if (!File.Exists(_InputPDF))
                {
                    _LastErrorString = "File not found: " + _InputPDF;
                    formDoc = null;
                    return;
                }
                // A failed open leaves formDoc null through the catch below, and the exception
                // message becomes the error text.
                OpenFromBytes(File.ReadAllBytes(_InputPDF));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                _LastErrorString = ex.Message;
                formDoc = null;
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Resets all XMP state before parsing, so metadata from a previous document or an earlier
        /// save does not carry over.
        /// </summary>
        private void OpenFromBytes(byte[] Data)
        {
            PDF.EnsureFonts();
            // Modify mode is required for writing fields and saving. An empty password opens
            // unencrypted files.
            formDoc = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(Data), _Password ?? "", PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify);
            _XMPEdited = false;
            _XMP = "";
            _XMPXML = null;
            PdfSharp.Pdf.PdfDictionary meta = formDoc.Internals.Catalog.Elements.GetDictionary("/Metadata");
            if (meta != null && meta.Stream != null)
            {
                // UnfilteredValue removes any stream compression. The packet is decoded as UTF-8.
                _XMP = Encoding.UTF8.GetString(meta.Stream.UnfilteredValue);
                _XMPXML = new XmlDocument();
                // Parsing starts at the first '<', skipping anything before the markup. A stream
                // with no '<' makes Substring throw, and the load fails.
                _XMPXML.LoadXml(_XMP.Substring(_XMP.IndexOf('<')));
            }
            var names = new List<string>();
            // PDFsharp's AcroForm throws where the PDF has no form.
            if (formDoc.Internals.Catalog.Elements.ContainsKey("/AcroForm"))
                names.AddRange(formDoc.AcroForm.Fields.DescendantNames);
            // The names come from PDFsharp's descendant list, so nested fields appear with their
            // full names.
            _FieldNames = names.ToArray();
        }

        private PdfSharp.Pdf.AcroForms.PdfAcroField FindField(string FormFieldName)
        {
            // A lookup can trigger a lazy load with the stored license key. Each null return sets
            // an error message naming the cause.
            if (!PDFLoaded(_LicenseKey))
            {
                _LastErrorString = "No PDF loaded";
                return null;
            }
            // The /AcroForm check comes first, because PDFsharp's AcroForm property is only read
            // when the catalog has a form.
            PdfSharp.Pdf.AcroForms.PdfAcroField field = formDoc.Internals.Catalog.Elements.ContainsKey("/AcroForm") ? formDoc.AcroForm.Fields[FormFieldName] : null;
            if (field == null)
                _LastErrorString = "Form field not found: " + FormFieldName;
            return field;
        }

        /// <summary>The field's value as text; FormFieldType comes back as 1 text, 2 push button, 3 check box, 4 radio button, 5 choice, 6 signature, 0 other.</summary>
        public string ReadDataFromFormField(string FormFieldName, [Optional] [DefaultParameterValue(-1)] ref int FormFieldType)
        {
            // When the field is missing, the type comes back as 0, the same code an unrecognized
            // kind gets.
            _LastErrorString = "";
            PdfSharp.Pdf.AcroForms.PdfAcroField field = FindField(FormFieldName);
            if (field == null)
            {
                FormFieldType = 0;
                return "";
            }
            FormFieldType = field is PdfSharp.Pdf.AcroForms.PdfTextField ? 1 : field is PdfSharp.Pdf.AcroForms.PdfPushButtonField ? 2 : field is PdfSharp.Pdf.AcroForms.PdfCheckBoxField ? 3 : field is PdfSharp.Pdf.AcroForms.PdfRadioButtonField ? 4 : field is PdfSharp.Pdf.AcroForms.PdfChoiceField ? 5 : field is PdfSharp.Pdf.AcroForms.PdfSignatureField ? 6 : 0;
            // Text and check box fields have dedicated accessors. Every other kind reads the raw
            // /V entry: a string as is, a name without its leading slash (so /Yes gives "Yes"),
            // and anything else through ToString.
            if (field is PdfSharp.Pdf.AcroForms.PdfTextField)
                return ((PdfSharp.Pdf.AcroForms.PdfTextField)field).Text;
            if (field is PdfSharp.Pdf.AcroForms.PdfCheckBoxField)
                return ((PdfSharp.Pdf.AcroForms.PdfCheckBoxField)field).Checked ? "true" : "false";
            PdfSharp.Pdf.PdfItem value = field.Value;
            if (value is PdfSharp.Pdf.PdfString)
                return ((PdfSharp.Pdf.PdfString)value).Value;
            if (value is PdfSharp.Pdf.PdfName)
                return ((PdfSharp.Pdf.PdfName)value).Value.TrimStart('/');
            return value == null ? "" : value.ToString();
        }

        /// <summary>Writes a field (text, check box, choice) and returns the value it now holds, or "" with LastErrorString set.</summary>
        public string WriteData2FormField(string FormFieldName, string FormFieldData, [Optional] [DefaultParameterValue(false)] bool SetFormFieldAsReadOnly, [Optional] [DefaultParameterValue(-1d)] ref double FontSize, [Optional] [DefaultParameterValue(true)] ref bool IncludeFonts, bool ReUseExistingFont = false)
        {
            // The value is read back through ReadDataFromFormField so the caller sees what the
            // field now holds. Writing "yes" to a check box returns "true".
            _LastErrorString = "";
            try
            {
                PdfSharp.Pdf.AcroForms.PdfAcroField field = FindField(FormFieldName);
                if (field == null)
                    return "";
                FormFieldData = FormFieldData ?? "";
                if (field is PdfSharp.Pdf.AcroForms.PdfTextField)
                {
                    PdfSharp.Pdf.AcroForms.PdfTextField text = (PdfSharp.Pdf.AcroForms.PdfTextField)field;
                    // The font changes only for a positive size without ReUseExistingFont. The
                    // default of -1 keeps the field's own font.
                    if (FontSize > 0 && !ReUseExistingFont)
                    {
                        text.Font = new PdfSharp.Drawing.XFont("Arial", FontSize);
                    }
                    text.Text = FormFieldData;
                }
                else if (field is PdfSharp.Pdf.AcroForms.PdfCheckBoxField)
                {
                    // The comparison is trimmed and case-insensitive. Any other value, ""
                    // included, unchecks the box, so "Ja" clears it.
                    string v = FormFieldData.Trim().ToLowerInvariant();
                    ((PdfSharp.Pdf.AcroForms.PdfCheckBoxField)field).Checked = v == "true" || v == "1" || v == "yes" || v == "on" || v == "x";
                }
                else if (field is PdfSharp.Pdf.AcroForms.PdfRadioButtonField)
                {
                    // The data is written as a name, so it should be the export value without the
                    // slash: "Yes" becomes /Yes.
                    field.Elements.SetName("/V", "/" + FormFieldData);
                }
                else
                {
                    // Choice and any other remaining kinds get /V as a string.
                    field.Elements.SetString("/V", FormFieldData);
                    // A choice field gets the written value drawn as its appearance, as PDFsharp does for a text field.
                    PdfSharp.Pdf.PdfRectangle rect = field.Elements.GetRectangle("/Rect");
                    // An empty /Rect leaves the choice field with only its new /V and no drawn
                    // appearance.
                    if (field is PdfSharp.Pdf.AcroForms.PdfChoiceField && !rect.IsEmpty)
                    {
                        // Drawn on a page of the box's size that is never added; its content and resources become the appearance.
                        PdfSharp.Pdf.PdfPage box = new PdfSharp.Pdf.PdfPage(formDoc) { Width = PdfSharp.Drawing.XUnit.FromPoint(rect.Width), Height = PdfSharp.Drawing.XUnit.FromPoint(rect.Height) };
                        // The text is inset 2 points from the left and centred vertically, in
                        // Arial at the requested size or 10 when none is given.
                        using (PdfSharp.Drawing.XGraphics gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(box))
                            gfx.DrawString(FormFieldData, new PdfSharp.Drawing.XFont("Arial", FontSize > 0 ? FontSize : 10), PdfSharp.Drawing.XBrushes.Black, new PdfSharp.Drawing.XRect(2, 0, rect.Width - 2, rect.Height), PdfSharp.Drawing.XStringFormats.CenterLeft);
                        // The box page's content becomes the form XObject. AddObject gives it an
                        // indirect reference so that /AP /N can point at it.
                        PdfSharp.Pdf.PdfDictionary normal = box.Contents.CreateSingleContent(), appearance = new PdfSharp.Pdf.PdfDictionary(formDoc);
                        formDoc.Internals.AddObject(normal);
                        normal.Elements.SetName("/Subtype", "/Form");
                        // The BBox starts at the origin with the field's size, matching the page
                        // the text was drawn on.
                        normal.Elements["/BBox"] = new PdfSharp.Pdf.PdfRectangle(new PdfSharp.Drawing.XRect(0, 0, rect.Width, rect.Height));
                        normal.Elements["/Resources"] = box.Resources;
                        appearance.Elements["/N"] = normal.Reference;
                        field.Elements["/AP"] = appearance;
                    }
                }
                if (SetFormFieldAsReadOnly)
                    field.ReadOnly = true;
                // Set after every successful write, so viewers are asked to rebuild field
                // appearances. The field was found, so /AcroForm exists here.
                formDoc.AcroForm.Elements.SetBoolean("/NeedAppearances", true);
                int type = -1;
                return ReadDataFromFormField(FormFieldName, ref type);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                _LastErrorString = ex.Message;
                ProjectData.ClearProjectError();
                return "";
            }
        }

        /// <summary>Value of the first XMP element with this local name, "" when there is none.</summary>
        public string get_DataFromXMPField(string XMLFieldName)
        {
            // Can trigger a lazy load through get_XMPXML.
            XmlDocument xmp = get_XMPXML();
            if (xmp == null)
                return "";
            // Apostrophes are removed so the name cannot close the XPath string literal. Matching
            // by local name ignores prefixes and is case-sensitive, and InnerText joins the text
            // of all descendants, such as the entries of an rdf:Alt.
            XmlNodeList nodes = xmp.SelectNodes("//*[local-name()='" + (XMLFieldName ?? "").Replace("'", "") + "']");
            return nodes.Count == 0 ? "" : nodes[0].InnerText;
        }

        /// <summary>Sets an XMP element (a new one goes into the pdfx schema of the first rdf:Description); returns the value read back.</summary>
        public string WriteData2XMPField(string XMLFieldName, string FormFieldData)
        {
            _LastErrorString = "";
            try
            {
                // A document has to be in memory, because the edited XMP only reaches a file
                // through a later SaveToBytes.
                if (!PDFLoaded(_LicenseKey))
                {
                    _LastErrorString = "No PDF loaded";
                    return "";
                }
                if (_XMPXML == null)
                {
                    // Builds a minimal packet with one empty rdf:Description, so that a new
                    // element has somewhere to go.
                    _XMPXML = new XmlDocument();
                    _XMPXML.LoadXml("<x:xmpmeta xmlns:x=\"adobe:ns:meta/\"><rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\"><rdf:Description rdf:about=\"\"/></rdf:RDF></x:xmpmeta>");
                }
                // Unlike the read, a null XMLFieldName is not guarded, and the exception ends in
                // the catch with "" returned.
                XmlNodeList nodes = _XMPXML.SelectNodes("//*[local-name()='" + XMLFieldName.Replace("'", "") + "']");
                if (nodes.Count > 0)
                {
                    // The first element with that local name in any namespace is overwritten, and
                    // setting InnerText replaces all of its children.
                    nodes[0].InnerText = FormFieldData ?? "";
                }
                else
                {
                    // If the packet has no Description element, AppendChild is called on null and
                    // the write fails through the catch. A name that is not a valid XML name fails
                    // in CreateElement the same way.
                    XmlNode description = _XMPXML.SelectSingleNode("//*[local-name()='Description']");
                    XmlElement element = _XMPXML.CreateElement("pdfx", XMLFieldName, PdfxNamespace);
                    element.InnerText = FormFieldData ?? "";
                    description.AppendChild(element);
                }
                // Keeps the raw text in step with the DOM. Neither reaches a file until the next
                // save.
                _XMP = _XMPXML.OuterXml;
                _XMPEdited = true;
                return get_DataFromXMPField(XMLFieldName);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                _LastErrorString = ex.Message;
                ProjectData.ClearProjectError();
                return "";
            }
        }

        /// <summary>The PDF in memory with its edits (fields, XMP) as bytes; the document is opened again from them, as PDFsharp saves a document once.</summary>
        private byte[] SaveToBytes()
        {
            // Any field objects held before this call belong to the old document afterwards,
            // because formDoc is replaced by the reopened one.
            byte[] data;
            using (MemoryStream ms = new MemoryStream())
            {
                // Passing false leaves the MemoryStream open, so ToArray can still read it.
                formDoc.Save(ms, false);
                data = ms.ToArray();
            }
            // PDFsharp writes metadata of its own on every save: the document's XMP, with the edits, goes back in.
            if (_XMPXML != null)
                data = XML.AppendMetadata(data, Encoding.UTF8.GetBytes("<?xpacket begin=\"\uFEFF\" id=\"W5M0MpCehiHzreSzNTczkc9d\"?>" + _XMPXML.DocumentElement.OuterXml + "<?xpacket end=\"w\"?>"));
            // Reopening also re-reads the XMP from the new bytes and resets _XMPEdited.
            OpenFromBytes(data);
            return data;
        }

        private bool WriteOutput(string OutputPDF, bool DoOverWrite, byte[] Data)
        {
            // An explicit target is remembered in _OutPutPDF and becomes the default for later
            // saves.
            if (!string.IsNullOrEmpty(OutputPDF))
                _OutPutPDF = OutputPDF;
            // With no output path at all, the input file itself is the target.
            string target = string.IsNullOrEmpty(_OutPutPDF) ? _InputPDF : _OutPutPDF;
            // Writing over the input path is never refused, even without DoOverWrite. Any other
            // existing file needs DoOverWrite to be true.
            if (File.Exists(target) && !DoOverWrite && target != _InputPDF)
            {
                _LastErrorString = "File exists: " + target;
                return false;
            }
            PDF.WriteThroughTemp(target, Data);
            return true;
        }

        public bool Save([Optional] [DefaultParameterValue("")] string OutputPDF, [Optional] [DefaultParameterValue(false)] bool DoOverWrite, [Optional] [DefaultParameterValue("")] string LibraryLicense, [Optional] [DefaultParameterValue(false)] bool CheckFormFieldFonts)
        {
            _LastErrorString = "";
            try
            {
                // Saving needs a license, unlike loading and field writes.
                if (!CheckLicense(LibraryLicense))
                    return false;
                if (!PDFLoaded(LibraryLicense))
                {
                    _LastErrorString = "No PDF loaded";
                    return false;
                }
                return WriteOutput(OutputPDF, DoOverWrite, SaveToBytes());
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                _LastErrorString = PDF.InnerMessage(ex);
                ProjectData.ClearProjectError();
                return false;
            }
        }

        /// <summary>Turns every form field into page content, so nothing can be changed any more, and saves.</summary>
        public bool SealAndFlatten(string OutputPDF, [Optional] [DefaultParameterValue(false)] bool OverWriteTarget, [Optional] [DefaultParameterValue("")] string InputPDF, [Optional] [DefaultParameterValue("")] string LicenseKey)
        {
            // The license check runs before any load, so an unlicensed call changes nothing.
            _LastErrorString = "";
            try
            {
                if (!CheckLicense(LicenseKey))
                    return false;
                // A given InputPDF replaces the document in memory, discarding its unsaved edits.
                // If the load fails, its message is kept rather than replaced below.
                if (!string.IsNullOrEmpty(InputPDF))
                    LoadPDF2Mem(InputPDF, LicenseKey);
                if (!PDFLoaded(LicenseKey))
                {
                    if (_LastErrorString == "")
                        _LastErrorString = "No PDF loaded";
                    return false;
                }
                PDF.EnsureFonts();
                // Flattening comes before SaveToBytes, so the saved bytes no longer contain a
                // form.
                FlattenFields();
                return WriteOutput(OutputPDF, OverWriteTarget, SaveToBytes());
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                _LastErrorString = PDF.InnerMessage(ex);
                ProjectData.ClearProjectError();
                return false;
            }
        }

        /// <summary>
        /// Draws the normal appearance of each widget (a check box's in its current state) into its
        /// page on the widget's box, then removes the widgets and the form.
        /// </summary>
        private void FlattenFields()
        {
            for (int i = 0; i < formDoc.PageCount; i++)
            {
                PdfSharp.Pdf.PdfPage page = formDoc.Pages[i];
                PdfSharp.Pdf.PdfArray annots = page.Elements.GetArray("/Annots");
                StringBuilder content = new StringBuilder();
                // Annotations are walked backwards so that RemoveAt does not shift entries not yet
                // visited. A page without /Annots starts at -1 and skips the loop.
                for (int k = annots == null ? -1 : annots.Elements.Count - 1; k >= 0; k--)
                {
                    PdfSharp.Pdf.PdfDictionary widget = annots.Elements.GetDictionary(k);
                    // Annotations other than widgets, such as links and comments, stay on the
                    // page.
                    if (widget == null || widget.Elements.GetName("/Subtype") != "/Widget")
                        continue;
                    // The widget is removed before the appearance checks, so hidden widgets and
                    // widgets without an appearance also disappear.
                    annots.Elements.RemoveAt(k);
                    // /N is either a stream holding one appearance or a dictionary of states. In
                    // the second case the entry named by /AS is used, so a check box with /AS /Off
                    // draws its Off look.
                    PdfSharp.Pdf.PdfDictionary normal = widget.Elements.GetDictionary("/AP") == null ? null : widget.Elements.GetDictionary("/AP").Elements.GetDictionary("/N");
                    if (normal != null && normal.Stream == null)
                        normal = normal.Elements.GetDictionary(widget.Elements.GetName("/AS"));
                    // A widget without appearance, or a hidden one, leaves nothing on the page.
                    if (normal == null || normal.Reference == null || (widget.Elements.GetInteger("/F") & 2) != 0)
                        continue;
                    // The cm translation moves the form's BBox origin onto the widget's lower-left
                    // corner. A /Rect at (100, 700) with a BBox from (0, 0) gives "1 0 0 1 100 700
                    // cm".
                    PdfSharp.Pdf.PdfRectangle rect = widget.Elements.GetRectangle("/Rect"), box = normal.Elements.GetRectangle("/BBox");
                    PdfSharp.Pdf.PdfDictionary xobjects = page.Resources.Elements.GetDictionary("/XObject");
                    if (xobjects == null)
                    {
                        xobjects = new PdfSharp.Pdf.PdfDictionary(formDoc);
                        page.Resources.Elements["/XObject"] = xobjects;
                    }
                    // Named by its object number: pages may share one /Resources, so a name must be unique in the document.
                    xobjects.Elements["/FlatField" + normal.Reference.ObjectNumber] = normal.Reference;
                    // InvariantCulture keeps '.' as the decimal point in the content stream, so
                    // 100.5 is not written as "100,5" under a locale that uses commas.
                    content.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "q 1 0 0 1 {0} {1} cm /FlatField{2} Do Q\n", rect.X1 - box.X1, rect.Y1 - box.Y1, normal.Reference.ObjectNumber);
                }
                if (content.Length > 0)
                {
                    // The existing content is wrapped in q and Q, so graphics state it leaves
                    // behind does not affect the fields drawn after it.
                    page.Contents.PrependContent().CreateStream(Encoding.ASCII.GetBytes("q\n"));
                    page.Contents.AppendContent().CreateStream(Encoding.ASCII.GetBytes("Q\n" + content));
                }
            }
            // The form is removed only after every page has been processed, because its widgets
            // were reached through each page's /Annots.
            formDoc.Internals.Catalog.Elements.Remove("/AcroForm");
        }

        /// <summary>Saves the PDF with its edits and signs it (PAdES, PDF's signature core); the certificate used comes back in Sign_x509 and Usedx509.</summary>
        public bool SignAndSave([Optional] [DefaultParameterValue("")] string CertificateSerialNumber, [Optional] [DefaultParameterValue("")] string OutputPDF, [Optional] [DefaultParameterValue(false)] bool DoOverWrite, [Optional] [DefaultParameterValue(1)] int SignPage, [Optional] [DefaultParameterValue("I have seen this document")] string SignReason, [Optional] [DefaultParameterValue("")] string SignContact, [Optional] [DefaultParameterValue("")] string SignLocation, [Optional] [DefaultParameterValue(SelravioPDFNewLib.HashTypes.SHA256)] SelravioPDFNewLib.HashTypes SignatureHashtype, [Optional] [DefaultParameterValue("")] string SignatureImagePath, [Optional] [DefaultParameterValue(0d)] double SignatureLeft, [Optional] [DefaultParameterValue(0d)] double SignatureTop, [Optional] [DefaultParameterValue(0d)] double SignatureWidth, [Optional] [DefaultParameterValue(0d)] double SignatureHeight, [Optional] [DefaultParameterValue("")] string InputPDFPassword, [Optional] [DefaultParameterValue("")] string TSAURL, [Optional] [DefaultParameterValue(30000)] int signatureLength, [Optional] [DefaultParameterValue(false)] bool SizeIsPercent, [Optional] [DefaultParameterValue(false)] bool ForceSettingsGUI, [Optional] [DefaultParameterValue(false)] bool StopIfCertNotFound, [Optional] [DefaultParameterValue(null)] ref X509Certificate2 Sign_x509, [Optional] [DefaultParameterValue("")] ref string LastSignError, [Optional] [DefaultParameterValue(false)] bool DoCAdES, [Optional] [DefaultParameterValue(false)] bool IncludeCRL, [Optional] [DefaultParameterValue("")] string PIN, [Optional] [DefaultParameterValue("")] ref string CertficateEMailAddress, [Optional] [DefaultParameterValue("")] string RenderText, [Optional] [DefaultParameterValue(false)] bool RenderOnImage, [Optional] [DefaultParameterValue(true)] bool StichOnTopOfEachOther, [Optional] [DefaultParameterValue(null)] ref X509Certificate2 Usedx509, string LibraryLicense = "", bool CheckFormFieldFonts = false, string UseExistingSignatureField = "")
        {
            // The out parameters are assigned only after the output has been written. Every
            // failure path copies the error into LastSignError.
            _LastErrorString = "";
            LastSignError = "";
            try
            {
                if (!CheckLicense(LibraryLicense))
                {
                    LastSignError = _LastErrorString;
                    return false;
                }
                // The password persists in _Password and is also used for the reopen inside
                // SaveToBytes.
                if (!string.IsNullOrEmpty(InputPDFPassword))
                    _Password = InputPDFPassword;
                if (!PDFLoaded(LibraryLicense))
                {
                    if (_LastErrorString == "")
                        _LastErrorString = "No PDF loaded";
                    LastSignError = _LastErrorString;
                    return false;
                }
                // A certificate passed in takes precedence. Otherwise PDF.FindCertificate is asked
                // by serial number, and a null result is still passed on to the signing call.
                X509Certificate2 cert = Sign_x509 ?? PDF.FindCertificate(CertificateSerialNumber, PIN, ForceSettingsGUI, StopIfCertNotFound);
                if (cert != null)
                {
                    // Reads the email name from the subject (false selects the subject, not the
                    // issuer).
                    CertficateEMailAddress = cert.GetNameInfo(X509NameType.EmailName, false);
                    _LastSignatureSerial = cert.SerialNumber;
                }
                // A named field overrides the given page and box. If that field cannot be used,
                // the signing stops with its error.
                if (!string.IsNullOrEmpty(UseExistingSignatureField) && !TakeSignatureField(UseExistingSignatureField, ref SignPage, ref SignatureLeft, ref SignatureTop, ref SignatureWidth, ref SignatureHeight))
                {
                    LastSignError = _LastErrorString;
                    return false;
                }
                // A field's box comes back in points, so percentage sizing is switched off.
                if (!string.IsNullOrEmpty(UseExistingSignatureField))
                    SizeIsPercent = false;
                // SaveToBytes runs inside this argument list, so pending field and XMP edits are
                // in the signed bytes, while formDoc is reopened unsigned. Sign_And_Save turns its
                // int h into enum h−1, so adding 1 hands PDF.SignPDFBytes the same 1-based number
                // a late-bound caller passes.
                byte[] signed = PDF.SignPDFBytes(SaveToBytes(), _Password, cert, (int)SignatureHashtype + 1, SignReason, SignContact, SignLocation, SignatureImagePath, SignatureLeft, SignatureTop, SignatureWidth, SignatureHeight, SignPage, TSAURL, signatureLength, SizeIsPercent, DoCAdES, IncludeCRL, PIN, RenderText, RenderOnImage, StichOnTopOfEachOther);
                if (!WriteOutput(OutputPDF, DoOverWrite, signed))
                {
                    LastSignError = _LastErrorString;
                    return false;
                }
                _lastSignCert = cert;
                uX509 = cert;
                Sign_x509 = cert;
                Usedx509 = cert;
                return true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                _LastErrorString = PDF.InnerMessage(ex);
                LastSignError = _LastErrorString;
                ProjectData.ClearProjectError();
                return false;
            }
        }

        /// <summary>
        /// An empty signature field prepared in the form gives the place of the signature: its page
        /// and box (as left/top/width/height from the page's top left corner); the field itself
        /// makes way for the signed one.
        /// </summary>
        private bool TakeSignatureField(string FieldName, ref int SignPage, ref double SignatureLeft, ref double SignatureTop, ref double SignatureWidth, ref double SignatureHeight)
        {
            PdfSharp.Pdf.AcroForms.PdfAcroField field = FindField(FieldName);
            if (field == null)
                return false;
            // The field must be a signature field with a four-number /Rect; its /P names the page
            // it claims to sit on.
            PdfSharp.Pdf.PdfArray rect = field.Elements.GetArray("/Rect");
            PdfSharp.Pdf.PdfDictionary pageDict = field.Elements.GetDictionary("/P");
            if (!(field is PdfSharp.Pdf.AcroForms.PdfSignatureField) || rect == null || rect.Elements.Count != 4)
            {
                _LastErrorString = "Not an empty signature field: " + FieldName;
                return false;
            }
            int pageIndex = 0;
            for (int i = 0; i < formDoc.PageCount; i++)
            {
                // Both checks run on every page. A page holding the widget in its /Annots wins
                // over /P, and the last match found decides.
                if (pageDict != null && ReferenceEquals(formDoc.Pages[i], pageDict))
                    pageIndex = i;
                PdfSharp.Pdf.PdfArray annots = formDoc.Pages[i].Elements.GetArray("/Annots");
                if (annots != null)
                {
                    for (int k = annots.Elements.Count - 1; k >= 0; k--)
                    {
                        // Field and widget are the same object here, so identity finds its entry
                        // in the page's /Annots, and that entry is removed so the signed field can
                        // take its place.
                        if (ReferenceEquals(annots.Elements.GetObject(k), field))
                        {
                            pageIndex = i;
                            annots.Elements.RemoveAt(k);
                        }
                    }
                }
            }
            PdfSharp.Pdf.PdfArray fields = formDoc.AcroForm.Elements.GetArray("/Fields");
            // The field is also removed from the form's /Fields, so it no longer appears among the
            // form's fields.
            for (int k = fields.Elements.Count - 1; k >= 0; k--)
            {
                if (ReferenceEquals(fields.Elements.GetObject(k), field))
                    fields.Elements.RemoveAt(k);
            }
            // PDF coordinates start at the bottom left with y pointing up. On a page 842 points
            // high, a /Rect of [50 100 250 160] gives left 50, top 842−160=682, width 200 and
            // height 60.
            double x1 = rect.Elements.GetReal(0), y1 = rect.Elements.GetReal(1), x2 = rect.Elements.GetReal(2), y2 = rect.Elements.GetReal(3);
            SignPage = pageIndex + 1;
            SignatureLeft = Math.Min(x1, x2);
            SignatureTop = formDoc.Pages[pageIndex].Height.Point - Math.Max(y1, y2);
            SignatureWidth = Math.Abs(x2 - x1);
            SignatureHeight = Math.Abs(y2 - y1);
            return true;
        }

        /// <summary>SignAndSave for late-bound callers: the hash type as int (1 SHA-1, 2 SHA-256, 3 SHA-384, 4 SHA-512), certificates as objects.</summary>
        public bool Sign_And_Save([Optional] [DefaultParameterValue("")] string CertificateSerialNumber, [Optional] [DefaultParameterValue("")] string OutputPDF, [Optional] [DefaultParameterValue(false)] bool DoOverWrite, [Optional] [DefaultParameterValue(1)] int SignPage, [Optional] [DefaultParameterValue("")] string SignReason, [Optional] [DefaultParameterValue("")] string SignContact, [Optional] [DefaultParameterValue("")] string SignLocation, [Optional] [DefaultParameterValue(2)] int SignatureHashtype, [Optional] [DefaultParameterValue("")] string SignatureImagePath, [Optional] [DefaultParameterValue(0d)] double SignatureLeft, [Optional] [DefaultParameterValue(0d)] double SignatureTop, [Optional] [DefaultParameterValue(0d)] double SignatureWidth, [Optional] [DefaultParameterValue(0d)] double SignatureHeight, [Optional] [DefaultParameterValue("")] string InputPDFPassword, [Optional] [DefaultParameterValue("")] string TSAURL, [Optional] [DefaultParameterValue(30000)] int signatureLength, [Optional] [DefaultParameterValue(false)] bool SizeIsPercent, [Optional] [DefaultParameterValue(false)] bool ForceSettingsGUI, [Optional] [DefaultParameterValue(false)] bool StopIfCertNotFound, [Optional] [DefaultParameterValue(null)] ref object Sign_x509, [Optional] [DefaultParameterValue("")] ref string LastSignError, [Optional] [DefaultParameterValue(false)] bool DoCAdES, [Optional] [DefaultParameterValue(false)] bool IncludeCRL, [Optional] [DefaultParameterValue("")] string PIN, [Optional] [DefaultParameterValue("")] ref string CertficateEMailAddress, [Optional] [DefaultParameterValue("")] string RenderText, [Optional] [DefaultParameterValue(false)] bool RenderOnImage, [Optional] [DefaultParameterValue(true)] bool StichOnTopOfEachOther, [Optional] [DefaultParameterValue(null)] ref object Usedx509, string LibraryLicense = "", bool CheckFormFieldFonts = false, string UseExistingSignatureField = "")
        {
            // A value that is not an X509Certificate2 becomes null, so SignAndSave falls back to
            // the lookup by serial number.
            X509Certificate2 signCert = Sign_x509 as X509Certificate2;
            X509Certificate2 usedCert = Usedx509 as X509Certificate2;
            // Ints 1 to 4 map to enum values 0 to 3, and anything outside that range, 0 for
            // instance, becomes SHA256.
            SelravioPDFNewLib.HashTypes hash = SignatureHashtype >= 1 && SignatureHashtype <= 4 ? (SelravioPDFNewLib.HashTypes)(SignatureHashtype - 1) : SelravioPDFNewLib.HashTypes.SHA256;
            bool done = SignAndSave(CertificateSerialNumber, OutputPDF, DoOverWrite, SignPage, SignReason, SignContact, SignLocation, hash, SignatureImagePath, SignatureLeft, SignatureTop, SignatureWidth, SignatureHeight, InputPDFPassword, TSAURL, signatureLength, SizeIsPercent, ForceSettingsGUI, StopIfCertNotFound, ref signCert, ref LastSignError, DoCAdES, IncludeCRL, PIN, ref CertficateEMailAddress, RenderText, RenderOnImage, StichOnTopOfEachOther, ref usedCert, LibraryLicense, CheckFormFieldFonts, UseExistingSignatureField);
            // The possibly updated certificates are copied back into the object refs after the
            // typed call.
            Sign_x509 = signCert;
            Usedx509 = usedCert;
            return done;
        }
    }
}
