using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;

namespace AlviNia
{
    /// <summary>
    /// The members of XML that work on PDF files: attachments, the invoice XML inside a PDF,
    /// streams, conversion and signing. Reading the invoice XML out of a PDF is done here with
    /// PdfPig; SignPDF hands on to the PDF class (the invoice PDF itself: XML.InvoicePdf.cs);
    /// SignXML writes an XML signature; PDF/A conversion is the PDF library's renderer work and
    /// reports "not available" through Last_Error.
    /// </summary>
    public partial class XML : XML._XML, iXML, ISerializable, IDisposable
    {
        /// <summary>
        /// PdfNotAvailable appends this to the member name, so Last_Error reads, for example,
        /// "ConvertPDF2PDFA: not available ...".
        /// </summary>
        private const string NotAvailable = ": not available in this build (PDF library / signing part)";

        /// <summary>
        /// This always returns false, so a member can return its result directly. It replaces any
        /// earlier Last_Error text.
        /// </summary>
        private bool PdfNotAvailable(string member)
        {
            Last_Error = member + NotAvailable;
            return false;
        }

        /// <summary>The file names e-invoices are embedded under, best first.</summary>
        private static readonly string[] InvoiceXmlNames = new string[] { "factur-x.xml", "zugferd-invoice.xml", "xrechnung.xml", "zugferd.xml", "ZUGFeRD-invoice.xml" };

        /// <summary>Returns the embedded invoice XML of a PDF (Factur-X, ZUGFeRD or XRechnung), or an empty array.</summary>
        private byte[] GetZUGFeRD_XMLfromPDF_old(string InputPDF, string Licensekey)
        {
            // This starts as an empty array, so every path, the catch included, returns a non-null
            // array.
            byte[] found = new byte[0];
            try
            {
                // The whole file is read into memory and opened without a password, unlike in
                // get_PDFAttachments.
                using (var doc = UglyToad.PdfPig.PdfDocument.Open(File.ReadAllBytes(InputPDF)))
                {
                    System.Collections.Generic.IReadOnlyList<UglyToad.PdfPig.Content.EmbeddedFile> files;
                    if (doc.Advanced.TryGetEmbeddedFiles(out files) && files != null)
                    {
                        // A lower rank is better, and this start value lets any ranked file win
                        // the first comparison.
                        int best = int.MaxValue;
                        foreach (var f in files)
                        {
                            // A rank of -1 means the file is no invoice candidate. Both
                            // FileSpecification and Name are tested, and the lower rank of the two
                            // is kept.
                            int rank = -1;
                            foreach (string candidate in new[] { f.FileSpecification, f.Name })
                            {
                                string name = (candidate ?? "").Trim();
                                // Only the file part of the name is compared, ignoring case. For
                                // example, "ZUGFeRD-invoice.xml" ranks 1, because FindIndex stops
                                // at the first case-insensitive match, "zugferd-invoice.xml".
                                int r = Array.FindIndex(InvoiceXmlNames, n => string.Equals(n, Path.GetFileName(name), StringComparison.OrdinalIgnoreCase));
                                // Any other .xml name ranks just after the known names, at
                                // InvoiceXmlNames.Length (5). So "zugferd.xml" (3) beats
                                // "invoice.xml" (5), and a PDF whose only attachment is "data.xml"
                                // still yields that file.
                                if (r < 0 && name.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)) r = InvoiceXmlNames.Length;
                                if (r >= 0 && (rank < 0 || r < rank)) rank = r;
                            }
                            // The test is strictly less than, so among files of the same rank the
                            // first in PdfPig's order is kept.
                            if (rank >= 0 && rank < best)
                            {
                                best = rank;
                                // ToArray copies the bytes, so the result stays valid after the
                                // document is disposed.
                                found = f.Memory.ToArray();
                            }
                        }
                    }
                }
                // An earlier Last_Error is kept, and only a blank one gets this message.
                if (found.Length == 0 && (Last_Error ?? "").Trim() == "") Last_Error = "No invoice XML found in " + InputPDF;
            }
            catch (Exception ex)
            {
                // Any bytes found before the failure are dropped.
                Last_Error = "GetZUGFeRD_XMLfromPDF: " + ex.Message;
                found = new byte[0];
            }
            // This is recorded on every path, and it is 0 when nothing was found or reading
            // failed.
            LastGetZUGFeRD_XMLfromPDFLength = found.Length;
            return found;
        }

        public virtual bool ExportZUGFeRDXML2Disk(string InputPDFPath, string OutputXMLPath, string Licensekey = "", bool DoOverwrite = false)
        {
            try
            {
                // This is checked before the PDF is read, so a refused overwrite costs no parsing.
                if (File.Exists(OutputXMLPath) && !DoOverwrite) { Last_Error = "File exists: " + OutputXMLPath; return false; }
                int len = 0;
                byte[] x = GetZUGFeRD_XMLfromPDF(InputPDFPath, Licensekey, ref len);
                // Nothing is written when no XML came back, so an existing target stays as it was.
                if (x == null || x.Length == 0) return false;
                File.WriteAllBytes(OutputXMLPath, x);
                // Success means the file exists after the write.
                return File.Exists(OutputXMLPath);
            }
            catch (Exception ex)
            {
                Last_Error = "ExportZUGFeRDXML2Disk: " + ex.Message;
                return false;
            }
        }

        public virtual MemoryStream GetFileAsMemoryStream(ref string FileName)
        {
            // The file is read completely, and the caller owns and disposes the stream. The ref
            // argument is not changed.
            return new MemoryStream(File.ReadAllBytes(FileName));
        }

        public virtual byte[] GetStreamAsByteArray(ref Stream InputStream)
        {
            using (var ms = new MemoryStream())
            {
                // A seekable stream is rewound so that its whole content is copied, whatever its
                // position. A non-seekable stream is copied from where it stands. The input is
                // left open and at its end.
                if (InputStream.CanSeek) InputStream.Position = 0;
                InputStream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        public virtual byte[] GetZUGFeRD_XMLfromPDFStream(Stream InputPDFStream, string Licensekey = "")
        {
            // A fresh name for each call keeps parallel calls from sharing a file.
            string tmp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            // There is no catch, so exceptions from writing or reading reach the caller, and the
            // finally still removes the file.
            try
            {
                File.WriteAllBytes(tmp, GetStreamAsByteArray(ref InputPDFStream));
                int len = 0;
                return GetZUGFeRD_XMLfromPDF(tmp, Licensekey, ref len);
            }
            finally
            {
                // A failed delete is ignored so that it cannot replace the result or a pending
                // exception.
                try { File.Delete(tmp); } catch (Exception) { }
            }
        }

        public virtual Stream GetZUGFeRD_XMLStreamfromPDFStream(Stream InputPDFStream, string Licensekey = "")
        {
            // The new stream starts at position 0, and an empty result gives an empty stream.
            return new MemoryStream(GetZUGFeRD_XMLfromPDFStream(InputPDFStream, Licensekey));
        }

        public virtual bool MergeXMLStreamIntoPDFStream(Stream XMLData, Stream PDFInputStream, ref Stream PDFOutputStream, string AdditionalFile = "", string LicenseKey = "", string Author = "", string Title = "", string Subject = "", string Keywords = "")
        {
            // Each call works in its own directory, so the fixed file names below cannot collide
            // across calls.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            try
            {
                Directory.CreateDirectory(dir);
                string x = Path.Combine(dir, "factur-x.xml"), i = Path.Combine(dir, "in.pdf"), o = Path.Combine(dir, "out.pdf");
                File.WriteAllBytes(x, GetStreamAsByteArray(ref XMLData));
                File.WriteAllBytes(i, GetStreamAsByteArray(ref PDFInputStream));
                // On failure PDFOutputStream is left untouched, and the finally still removes the
                // temporary files.
                if (!MergeXMLIntoPDF(x, i, o, true, AdditionalFile, LicenseKey, Author, Title, Subject, Keywords)) return false;
                byte[] r = File.ReadAllBytes(o);
                // This writes at the output stream's current position without rewinding,
                // truncating or flushing it. A caller that reads the stream back must set Position
                // first.
                PDFOutputStream.Write(r, 0, r.Length);
                return true;
            }
            catch (Exception ex)
            {
                Last_Error = "MergeXMLStreamIntoPDFStream: " + ex.Message;
                return false;
            }
            finally
            {
                // The recursive delete removes the XML, the input copy and the output copy
                // together.
                try { Directory.Delete(dir, true); } catch (Exception) { }
            }
        }

        /// <summary>Remembers a file to attach with the next merge.</summary>
        public virtual void AddFile2Attach(string FilePath)
        {
            // Null and blank paths are ignored, and the stored path is trimmed.
            if (FilePath == null || FilePath.Trim() == "") return;
            AdditionalFiles = AppendItem(AdditionalFiles, FilePath.Trim());
        }

        public virtual bool LoadPDF2Mem(string PDFFilePath, string OwnwerPass = "", string LicenseKey = "")
        {
            try
            {
                // These are stored before the read, so they stay set even when the read fails.
                // get_AttachmentBytes and get_AttachmentName read the PDF through them.
                PDFFileName = PDFFilePath;
                _OwnerPass = OwnwerPass ?? "";
                // The PDF instance is created once and reused by later calls.
                if (pdf == null) pdf = new SelravioPDF.NET.PDF(false, "");
                PDFFileAttachments = pdf.FileAttachments(PDFFileName, _OwnerPass, false, LicenseKey, true);
                return true;
            }
            catch (Exception ex)
            {
                Last_Error = "LoadPDF2Mem: " + ex.Message;
                return false;
            }
        }

        public virtual void CloseAll()
        {
            UnloadEverything();
        }

        public virtual SelravioPDF.NET.PDF.File_Attachment[] FileAttachments(string InputPDF, string OwnwerPass = "", bool ForceLiveCycleMode = false, string Licensekey = "")
        {
            try
            {
                if (pdf == null) pdf = new SelravioPDF.NET.PDF(false, "");
                return pdf.FileAttachments(InputPDF, OwnwerPass ?? "", ForceLiveCycleMode, Licensekey, true);
            }
            catch (Exception ex)
            {
                Last_Error = "FileAttachments: " + ex.Message;
                // A failure gives an empty array, not null.
                return new SelravioPDF.NET.PDF.File_Attachment[0];
            }
        }

        /// <summary>The attachments of a PDF with their bytes, read with PdfPig.</summary>
        public iXML.PDFAttachment[] get_PDFAttachments(string InputPDFPath, string OwnwerPass = "", string Licensekey = "")
        {
            var list = new System.Collections.Generic.List<iXML.PDFAttachment>();
            try
            {
                // The owner password is passed to PdfPig as the open password, with null turned
                // into "".
                using (var doc = UglyToad.PdfPig.PdfDocument.Open(File.ReadAllBytes(InputPDFPath), new UglyToad.PdfPig.ParsingOptions { Password = OwnwerPass ?? "" }))
                {
                    System.Collections.Generic.IReadOnlyList<UglyToad.PdfPig.Content.EmbeddedFile> files;
                    // FileName prefers FileSpecification over Name, and Description always holds
                    // Name.
                    if (doc.Advanced.TryGetEmbeddedFiles(out files) && files != null)
                        foreach (var f in files)
                            list.Add(new iXML.PDFAttachment { FileName = f.FileSpecification ?? f.Name, Description = f.Name, MimeType = MimeOf(f.FileSpecification ?? f.Name), Data = f.Memory.ToArray() });
                }
            }
            catch (Exception ex)
            {
                // Attachments added before the failure are still returned.
                Last_Error = "PDFAttachments: " + ex.Message;
            }
            return list.ToArray();
        }

        public byte[] get_AttachmentBytes(int Index)
        {
            // Each call reads and parses the whole PDF again, using the path and password stored
            // by LoadPDF2Mem.
            var a = get_PDFAttachments(PDFFileName, _OwnerPass, LicenseString);
            // An index out of range gives an empty array, and SaveAttachment cannot tell that
            // apart from an empty attachment.
            return Index >= 0 && Index < a.Length ? a[Index].Data : new byte[0];
        }

        public string get_AttachmentName(int Index)
        {
            var a = get_PDFAttachments(PDFFileName, _OwnerPass, LicenseString);
            return Index >= 0 && Index < a.Length ? (a[Index].FileName ?? "") : "";
        }

        public virtual bool SaveAttachment(string TargetPath, int Index, bool DoOverWrite = false)
        {
            try
            {
                if (File.Exists(TargetPath) && !DoOverWrite) { Last_Error = "File exists: " + TargetPath; return false; }
                byte[] b = get_AttachmentBytes(Index);
                // A zero-byte attachment is also reported as missing.
                if (b.Length == 0) { Last_Error = "No attachment " + Index.ToString(); return false; }
                File.WriteAllBytes(TargetPath, b);
                return true;
            }
            catch (Exception ex)
            {
                Last_Error = "SaveAttachment: " + ex.Message;
                return false;
            }
        }

        /// <summary>The XMP metadata packet of a PDF as text ("" when it has none).</summary>
        public string get_PDFMetaData_STR(string InputPDF, string Licensekey = "")
        {
            try
            {
                // The PDF is opened without a password, so an encrypted file ends in the catch and
                // returns "".
                using (var doc = UglyToad.PdfPig.PdfDocument.Open(File.ReadAllBytes(InputPDF)))
                {
                    UglyToad.PdfPig.Content.XmpMetadata xmp;
                    // The packet is decoded as UTF-8, and a leading byte order mark stays in the
                    // text as U+FEFF.
                    if (doc.TryGetXmpMetadata(out xmp) && xmp != null) return Encoding.UTF8.GetString(xmp.GetXmlMemory().ToArray());
                }
            }
            catch (Exception ex)
            {
                Last_Error = "PDFMetaData: " + ex.Message;
            }
            return "";
        }

        public XmlDocument get_PDFMetaData_XML(string InputPDF, string Licensekey = "")
        {
            var d = new XmlDocument();
            string s = get_PDFMetaData_STR(InputPDF, Licensekey);
            // A blank packet gives an empty document with no DocumentElement.
            if (s.Trim() == "") return d;
            // The whitespace trim runs before the U+FEFF trim, so a mark at either end is gone
            // before LoadXml sees the text.
            try { d.LoadXml(s.Trim().Trim('\uFEFF')); }
            catch (Exception ex) { Last_Error = "PDFMetaData: " + ex.Message; }
            return d;
        }

        /// <summary>Reads the Factur-X / ZUGFeRD extension schema values from the XMP metadata.</summary>
        public virtual bool PDFAMetaProperties(string InputPDF, ref string ZUGFeRD_Version, ref string ZUGFeRD_Level, ref string ZUGFeRD_FileName, [Optional, DefaultParameterValue("")] string Licensekey, [Optional, DefaultParameterValue("")] ref string ZUGFeRD_DocumentType, [Optional, DefaultParameterValue("")] ref string XMLMetaDataSTR)
        {
            // The PDF is read and parsed twice here, once for the text and once inside
            // get_PDFMetaData_XML.
            XMLMetaDataSTR = get_PDFMetaData_STR(InputPDF, Licensekey);
            var d = get_PDFMetaData_XML(InputPDF, Licensekey);
            // Only XMLMetaDataSTR has been set at this point, and the other ref values stay as the
            // caller passed them.
            if (d.DocumentElement == null) return false;
            Func<string, string> find = local =>
            {
                // Elements are searched before attributes, since XMP can store a property either
                // way. Matching uses the local name and a case-sensitive substring of the
                // namespace URI, and "ferd" also covers "zugferd".
                foreach (XmlNode n in d.GetElementsByTagName("*"))
                    if (n.LocalName == local && (n.NamespaceURI.Contains("factur-x") || n.NamespaceURI.Contains("zugferd") || n.NamespaceURI.Contains("ferd"))) return n.InnerText.Trim();
                foreach (XmlNode n in d.GetElementsByTagName("*"))
                    if (n.Attributes != null)
                        foreach (XmlAttribute at in n.Attributes)
                            if (at.LocalName == local && (at.NamespaceURI.Contains("factur-x") || at.NamespaceURI.Contains("zugferd") || at.NamespaceURI.Contains("ferd"))) return at.Value.Trim();
                return "";
            };
            ZUGFeRD_Version = find("Version"); ZUGFeRD_Level = find("ConformanceLevel"); ZUGFeRD_FileName = find("DocumentFileName"); ZUGFeRD_DocumentType = find("DocumentType");
            // Success rests on DocumentFileName alone, so Version, ConformanceLevel or
            // DocumentType may still be "".
            return ZUGFeRD_FileName != "";
        }

        /// <summary>
        /// This always returns false with the not-available message, and no argument is read.
        /// </summary>
        public virtual bool ConvertPDF2PDFA(string InputPDF, string OutputPDF, string Licensekey, bool ConverDecimalDot2Comma = false) { return PdfNotAvailable("ConvertPDF2PDFA"); }

        public virtual bool SignPDF(string InputPDFPath, string Licensekey, [Optional, DefaultParameterValue("")] string CertificateSerialNumber, [Optional, DefaultParameterValue(2)] int SignatureHashtype, [Optional, DefaultParameterValue("I have seen this document")] string SignReason, [Optional, DefaultParameterValue("")] string SignContact, [Optional, DefaultParameterValue("")] string SignLocation, [Optional, DefaultParameterValue("")] string OutputPDFPath, [Optional, DefaultParameterValue("")] string SignatureImagePath, [Optional, DefaultParameterValue(0.0)] double SignatureLeft, [Optional, DefaultParameterValue(0.0)] double SignatureTop, [Optional, DefaultParameterValue(0.0)] double SignatureWidth, [Optional, DefaultParameterValue(0.0)] double SignatureHeight, [Optional, DefaultParameterValue(1)] int SignPage, [Optional, DefaultParameterValue("")] string InputPDFPassword, [Optional, DefaultParameterValue(true)] bool DoOverWrite, [Optional, DefaultParameterValue("")] string TSAURL, [Optional, DefaultParameterValue(30000)] int signatureLength, [Optional, DefaultParameterValue(false)] bool SizeIsPercent, [Optional, DefaultParameterValue(false)] bool ForceSettingsGUI, [Optional, DefaultParameterValue(false)] bool StopIfCertNotFound, [Optional, DefaultParameterValue("")] ref string LastErrorSTR, [Optional, DefaultParameterValue(false)] bool DoCAdES, [Optional, DefaultParameterValue(false)] bool IncludeCRL, [Optional, DefaultParameterValue("")] string PIN, [Optional, DefaultParameterValue("")] ref string CertificateEmailAddress, [Optional, DefaultParameterValue("")] string RenderText, [Optional, DefaultParameterValue(false)] bool RenderOnImage, [Optional, DefaultParameterValue(true)] bool StichOnTopOfEachOther, [Optional, DefaultParameterValue(null)] ref X509Certificate2 Usedx509)
        {
            // The PAdES signature is the PDF class's work; its error comes back here as well.
            var signer = new PDF(Licensekey);
            bool r = signer.SignPDF(InputPDFPath, Licensekey, CertificateSerialNumber, SignatureHashtype, SignReason, SignContact, SignLocation, OutputPDFPath, SignatureImagePath, SignatureLeft, SignatureTop, SignatureWidth, SignatureHeight, SignPage, InputPDFPassword, DoOverWrite, TSAURL, signatureLength, SizeIsPercent, ForceSettingsGUI, StopIfCertNotFound, ref LastErrorSTR, DoCAdES, IncludeCRL, PIN, ref CertificateEmailAddress, RenderText, RenderOnImage, StichOnTopOfEachOther, ref Usedx509);
            // LastErrorSTR is copied only on failure. A null becomes "", which then replaces any
            // earlier message.
            if (!r) Last_Error = LastErrorSTR ?? "";
            return r;
        }

        /// <summary>
        /// Signs an XML file (or XMLData when no path is given) with an enveloped XML signature
        /// (RSA-SHA256, the certificate in KeyInfo). CertHash is the thumbprint of a certificate with
        /// its private key in the user's or the machine's store, found as EldeRia's SelravioCrypto
        /// finds it. Returns the signed document's bytes and hands the signed root back in XMLData.
        /// </summary>
        public virtual byte[] SignXML(string XMLPath, string CertHash, [Optional, DefaultParameterValue(null)] ref XmlElement XMLData, string Licensekey = "")
        {
            try
            {
                if (!PdfWorkLicensed(Licensekey)) return new byte[0];
                var cert = new EldeRia.SelravioCrypto().get_CertObj("", CertHash ?? "");
                // The signature cannot be computed without a private key, so such a certificate
                // stops here.
                if (cert == null || !cert.HasPrivateKey) { Last_Error = "SignXML: no certificate with a private key for " + CertHash; return new byte[0]; }
                // Whitespace must be kept as loaded, because the digest covers the text as it
                // stands and reformatting it would break the signature.
                var doc = new XmlDocument { PreserveWhitespace = true };
                // A path takes precedence over XMLData when both are given. ReadAllText decodes by
                // its own detection (a byte order mark, else UTF-8), not by the XML declaration.
                if ((XMLPath ?? "").Trim() != "") doc.Load(new StringReader(File.ReadAllText(XMLPath)));
                else if (XMLData != null) doc.AppendChild(doc.ImportNode(XMLData, true));
                else { Last_Error = "SignXML: no XML given"; return new byte[0]; }
                // GetRSAPrivateKey gives null for a key that is not RSA. ComputeSignature then
                // throws, and the catch returns an empty array.
                var signed = new System.Security.Cryptography.Xml.SignedXml(doc) { SigningKey = cert.GetRSAPrivateKey() };
                signed.SignedInfo.SignatureMethod = System.Security.Cryptography.Xml.SignedXml.XmlDsigRSASHA256Url;
                // The empty URI makes the reference cover the whole document.
                var reference = new System.Security.Cryptography.Xml.Reference("") { DigestMethod = System.Security.Cryptography.Xml.SignedXml.XmlDsigSHA256Url };
                // The enveloped transform leaves the Signature element out of the digest. Without
                // it, appending the signature to the root would change what was signed.
                reference.AddTransform(new System.Security.Cryptography.Xml.XmlDsigEnvelopedSignatureTransform());
                signed.AddReference(reference);
                var keyInfo = new System.Security.Cryptography.Xml.KeyInfo();
                // Only this certificate goes into KeyInfo, not its chain.
                keyInfo.AddClause(new System.Security.Cryptography.Xml.KeyInfoX509Data(cert));
                signed.KeyInfo = keyInfo;
                signed.ComputeSignature();
                // This must run after ComputeSignature, and the signature becomes the last child
                // of the root.
                doc.DocumentElement.AppendChild(doc.ImportNode(signed.GetXml(), true));
                // XMLData now refers to the root of the new document. The element the caller
                // passed is unchanged, because ImportNode copied it.
                XMLData = doc.DocumentElement;
                using (var ms = new MemoryStream())
                {
                    doc.Save(ms);
                    return ms.ToArray();
                }
            }
            catch (Exception ex)
            {
                Last_Error = "SignXML: " + ex.Message;
                return new byte[0];
            }
        }

        public virtual bool Sign_XML(string XMLInputPath, string XMLOutPutPath, string CertHash, bool DoOverWrite = false, string LicenseKey = "")
        {
            try
            {
                // This is checked before signing, so a refused overwrite does no signing.
                if (File.Exists(XMLOutPutPath) && !DoOverWrite) { Last_Error = "Sign_XML: " + XMLOutPutPath + " exists"; return false; }
                XmlElement signedRoot = null;
                byte[] signed = SignXML(XMLInputPath, CertHash, ref signedRoot, LicenseKey);
                // No file is written when signing returns nothing.
                if (signed.Length == 0) return false;
                File.WriteAllBytes(XMLOutPutPath, signed);
                return true;
            }
            catch (Exception ex)
            {
                Last_Error = "Sign_XML: " + ex.Message;
                return false;
            }
        }
    }
}
