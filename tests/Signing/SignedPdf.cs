using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using EldeRia.SelravioBurg.CAdES;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Cms;

namespace Tests
{
    /// <summary>
    /// Test PDFs for the signing tests, and the check of a signed one: the CMS from /Contents
    /// gets the bytes of /ByteRange as its content and goes to EldeRia's CadesVerify.
    /// </summary>
    internal static class SignedPdf
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "Signing-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>A one-page PDF with an AcroForm text field "Name" and an empty signature field "Sig1" (offsets computed, so any reader takes it).</summary>
        public static string Make(string path)
        {
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R /AcroForm << /Fields [5 0 R 7 0 R] /DA (/Helv 0 Tf 0 g) /DR << /Font << /Helv 6 0 R >> >> >> >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Annots [5 0 R 7 0 R] /Resources << /Font << /Helv 6 0 R >> >> >>",
                "<< /Length 42 >>\nstream\nBT /Helv 12 Tf 72 760 Td (Invoice 1) Tj ET\nendstream",
                "<< /Type /Annot /Subtype /Widget /FT /Tx /T (Name) /Rect [72 700 300 720] /P 3 0 R /DA (/Helv 10 Tf 0 g) /F 4 >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Type /Annot /Subtype /Widget /FT /Sig /T (Sig1) /Rect [350 50 550 110] /P 3 0 R /F 4 >>"
            };
            StringBuilder pdf = new StringBuilder("%PDF-1.7\n");
            int[] offsets = new int[objects.Length];
            for (int i = 0; i < objects.Length; i++)
            {
                offsets[i] = pdf.Length;
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
                pdf.Append(offset.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllBytes(path, Encoding.ASCII.GetBytes(pdf.ToString()));
            return path;
        }

        /// <summary>CadesVerify's reading of the last signature of a signed PDF, verified over its byte range.</summary>
        public static CadesSignatureInfo Verify(string path)
        {
            return Verify(File.ReadAllBytes(path));
        }

        public static CadesSignatureInfo Verify(byte[] data)
        {
            return VerifyAll(data).Last();
        }

        /// <summary>Each signature of the PDF, verified over its own byte range.</summary>
        public static CadesSignatureInfo[] VerifyAll(byte[] data)
        {
            string text = Encoding.GetEncoding("ISO-8859-1").GetString(data);
            return Regex.Matches(text, @"/ByteRange\s*\[\s*(\d+)\s+(\d+)\s+(\d+)\s+(\d+)\s*\]").Cast<Match>().Select(range => Verify(data, text, range)).ToArray();
        }

        private static CadesSignatureInfo Verify(byte[] data, string text, Match range)
        {
            int[] r = Enumerable.Range(1, 4).Select(i => int.Parse(range.Groups[i].Value, CultureInfo.InvariantCulture)).ToArray();
            byte[] content = data.Skip(r[0]).Take(r[1]).Concat(data.Skip(r[2]).Take(r[3])).ToArray();
            string hex = text.Substring(r[0] + r[1], r[2] - r[0] - r[1]).Trim('<', '>', ' ');
            byte[] contents = Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
            Asn1Object cmsObject = new Asn1InputStream(contents).ReadObject();
            // The detached CMS with the byte range put in as its content, so that CadesVerify checks the signature over it.
            ContentInfo outer = ContentInfo.GetInstance(cmsObject);
            SignedData signedData = SignedData.GetInstance(outer.Content);
            SignedData attached = new SignedData(signedData.DigestAlgorithms, new ContentInfo(CmsObjectIdentifiers.Data, new DerOctetString(content)), signedData.Certificates, signedData.CRLs, signedData.SignerInfos);
            var verify = new CadesVerify(new ContentInfo(CmsObjectIdentifiers.SignedData, attached).GetEncoded());
            return verify.Signatures.Last();
        }
    }
}
