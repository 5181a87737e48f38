/*
 * Wraps one PDF engine instance in the pdf field and offers document tasks on top of it, next to
 * byte and string helpers that do not touch the engine. The constructor loads the engine with a
 * licence key and can open a document; text extraction, image-to-PDF copying, page selection and
 * form field lookup then act on the engine's current document and page, so GetTextBlockHeight
 * reads whichever page SelectPage chose last. ApplySignature2PreparedPDF ties the helpers
 * together: it reads placeholder offsets from an INI file beside a prepared PDF and turns the
 * signature into hex through IsBase64String and ByteArrayToHexString. It can add a time stamp
 * through ApplyTimeStamp2SignatureHEX, then writes the hex into a copy of the PDF. Most failures
 * are caught and cleared, leaving false, empty or default results rather than exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using EldeRia.SelravioBurg;
using EldeRia.SelravioBurg.CAdES;
using EldeRia.SelravioOwnInternal;
using SelravioCrypto.Helper;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using QRCoder;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EldeRia.EldeRia
{
    [Serializable]
    internal partial class SelravioPDFNewLib
    {
        /// <summary>
        /// Set from the constructor argument of the same name.
        /// </summary>
        private bool IsPDFA;

        private string _OriginalXMPMetaData;

        public string Last_Error;

        public int Last_Error_Code;

        /// <summary>
        /// The single engine object that every engine-based method here drives; its selected
        /// document and page carry over from one call to the next.
        /// </summary>
        private PDFLibrary pdf;

        private bool licensed;

        /// <summary>
        /// Path and password of the file the constructor opened, kept only when that file existed.
        /// </summary>
        private string LastDocumentPath;

        private string LastPassword;

        private string LastFingerPrint;

        /// <summary>
        /// True only when the constructor's load call returned 1; false when no file was given or
        /// found.
        /// </summary>
        private bool DocumentLoaded;

        public string LastXMPMetaData;

        /// <summary>
        /// Holds the whole file when the constructor loads into memory; as a field, the bytes stay
        /// alive as long as this instance.
        /// </summary>
        private byte[] TempPDFData;

        private Microsoft.VisualBasic.Collection AddedFonts;

        private int DefaultFontID;

        private Microsoft.VisualBasic.Collection SystemFonts;

        private Microsoft.VisualBasic.Collection ContentStreams;

        private object NewLock;

        private Dictionary<int, int> ff_fonts;

        private CadesSignature BackupCS;

        private Dictionary<string, int> AddedImages;

        private int AddedImageDocumentID;

        /// <summary>
        /// -1 until the constructor opens a document, then the ID the engine reports as selected
        /// right after that load.
        /// </summary>
        private int LastloadedFileID;

        /// <summary>
        /// Static, so one lock object is shared by every instance in the process rather than one
        /// per instance.
        /// </summary>
        private static readonly object SignLicenseLock = RuntimeHelpers.GetObjectValue(new object());

        private static readonly object NormalizeLock = RuntimeHelpers.GetObjectValue(new object());

        /// <summary>
        /// Loads the engine with the licence key and, when a PDF is named, opens it (read into
        /// TempPDFData first with LoadIntoMemory); LastloadedFileID is its document, else -1.
        /// </summary>
        public SelravioPDFNewLib(string PDFFile, string Password, string LicenseKey, bool IsPDFA, bool LoadIntoMemory)
        {
            this.IsPDFA = IsPDFA;
            LastloadedFileID = -1;
            pdf = new PDFLibrary();
            // The engine is licensed before any document call; this happens even when no PDF file
            // is passed.
            pdf.LoadLib("", LicenseKey);
            // A missing or empty path skips loading entirely, leaving DocumentLoaded false and
            // LastloadedFileID at -1.
            if (!string.IsNullOrEmpty(PDFFile) && DoesFileExist(PDFFile))
            {
                LastDocumentPath = PDFFile;
                LastPassword = Password;
                if (LoadIntoMemory)
                {
                    TempPDFData = File.ReadAllBytes(PDFFile);
                    // The engine signals success with 1; any other value leaves DocumentLoaded
                    // false and no ID is recorded.
                    DocumentLoaded = pdf.LoadFromVariant(TempPDFData, Password) == 1;
                }
                else
                {
                    DocumentLoaded = pdf.LoadFromFile(PDFFile, Password) == 1;
                }
                if (DocumentLoaded)
                {
                    // Read right after the load, so it names the document just opened.
                    LastloadedFileID = pdf.SelectedDocument();
                }
            }
        }

        /// <summary>
        /// Result shapes for GetDocumentContent: a document holds one page per PDF page in order,
        /// and a page holds its text blocks in the order the engine lists them.
        /// </summary>
        public class PDFTextBlock
        {
            public string TextContent;
        }

        public class PDFPage
        {
            public PDFTextBlock[] TextBlocks;
        }

        public class PDFDocument
        {
            public PDFPage[] PDFPages;
        }

        /// <summary>
        /// The text blocks of every page of a PDF. When the PDF can't be opened, PDFPages stays
        /// null and LastError tells why.
        /// </summary>
        public PDFDocument GetDocumentContent(ref string PDFPath, ref string Password)
        {
            PDFDocument document = new PDFDocument();
            // Opens a further document in the shared engine, next to whatever the constructor
            // loaded; the ref parameters are read but never written back.
            if (pdf.LoadFromFile(PDFPath, Password) != 1)
            {
                // The message combines the path with the engine's own error text, so callers can
                // read both from Last_Error.
                Last_Error = "Could not open " + PDFPath + " " + pdf.LastError;
                return document;
            }
            // Kept so that exactly this document can be removed from the engine once its text is
            // read.
            int documentID = pdf.SelectedDocument();
            int pageCount = pdf.PageCount();
            document.PDFPages = new PDFPage[pageCount];
            // Engine pages and blocks count from 1 while the arrays count from 0, so page 3 lands
            // in PDFPages[2] and block 1 in blocks[0].
            for (int pageNo = 1; pageNo <= pageCount; pageNo++)
            {
                pdf.SelectPage(pageNo);
                // Returns a handle to a block list that lives in the engine until
                // ReleaseTextBlocks is called for it below.
                int textBlocksID = pdf.ExtractPageTextBlocks(3);
                PDFTextBlock[] blocks = new PDFTextBlock[pdf.GetTextBlockCount(textBlocksID)];
                for (int blockIndex = 1; blockIndex <= blocks.Length; blockIndex++)
                {
                    blocks[blockIndex - 1] = new PDFTextBlock { TextContent = pdf.GetTextBlockText(textBlocksID, blockIndex) };
                }
                pdf.ReleaseTextBlocks(textBlocksID);
                document.PDFPages[pageNo - 1] = new PDFPage { TextBlocks = blocks };
            }
            // Removes the document opened above so repeated calls do not pile documents up in the
            // engine.
            pdf.RemoveDocument(documentID);
            return document;
        }

        /// <summary>
        /// PageNo is only read; a null engine or an engine exception both leave the selection as it
        /// was, with no error reported.
        /// </summary>
        public void SelectPage(ref int PageNo)
        {
            try
            {
                if (pdf != null)
                {
                    pdf.SelectPage(PageNo);
                }
            }
            catch (Exception ex)
            {
                // Records the exception in the VB Err object and clears it at once, so it is
                // dropped silently; the same pair recurs throughout.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Builds a new PDF with one page per usable image found in InputPDF, each page sized to
        /// its image. Returns true only when OutputPDF exists after the save; every failure is
        /// swallowed and returns false.
        /// </summary>
        public bool ExtractImages2NewPDF(string InputPDF, string OutputPDF, string OwnerPass = "", string LicenseKey = "")
        {
            bool result = false;
            try
            {
                // The input path must be non-empty, contain a backslash and point to an existing
                // file; otherwise nothing happens and the result is false.
                if (InputPDF != null && Operators.CompareString(InputPDF, "", false) != 0 && InputPDF.Contains("\\") && File.Exists(InputPDF))
                {
                    try
                    {
                        // An existing output is removed first; if removal fails, the check below
                        // stops the method so an old file is never reported as success.
                        if (File.Exists(OutputPDF))
                        {
                            File.Delete(OutputPDF);
                        }
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }
                    if (!File.Exists(OutputPDF))
                    {
                        // Direct-access open; 0 means the file could not be opened and the method
                        // returns false.
                        int sourceFileID = pdf.DAOpenFileReadOnly(InputPDF, OwnerPass);
                        if (sourceFileID != 0)
                        {
                            int pageCount = pdf.DAGetPageCount(sourceFileID);
                            if (pageCount > 0)
                            {
                                // Document metadata entries are copied from the source by name;
                                // entry 6 is the one that gets a fixed text instead of a source
                                // value.
                                int newDocumentID = pdf.NewDocument();
                                if (newDocumentID != 0)
                                {
                                    pdf.SelectDocument(newDocumentID);
                                    pdf.SetInformation(1, pdf.DAGetInformation(sourceFileID, "Author"));
                                    pdf.SetInformation(2, pdf.DAGetInformation(sourceFileID, "Title"));
                                    pdf.SetInformation(3, pdf.DAGetInformation(sourceFileID, "Subject"));
                                    pdf.SetInformation(4, pdf.DAGetInformation(sourceFileID, "Keywords"));
                                    pdf.SetInformation(5, pdf.DAGetInformation(sourceFileID, "Creator"));
                                    pdf.SetInformation(6, "Selravio PDF");
                                    pdf.SetInformation(7, pdf.DAGetInformation(sourceFileID, "CreationDate"));
                                    pdf.SetInformation(8, pdf.DAGetInformation(sourceFileID, "ModDate"));
                                }
                                // Counts pages already used in the new document. The first image
                                // goes on the page the new document starts with; each later one
                                // adds a page. With three images: page 1, then NewPage and page 2,
                                // then page 3.
                                int outputPageNo = 0;
                                for (int pageNo = 1; pageNo <= pageCount; pageNo = checked(pageNo + 1))
                                {
                                    int pageID = pdf.DAFindPage(sourceFileID, pageNo);
                                    if (pageID != 0)
                                    {
                                        int imageListID = pdf.DAGetPageImageList(sourceFileID, pageID);
                                        if (imageListID != 0)
                                        {
                                            int imageCount = pdf.DAGetImageListCount(sourceFileID, imageListID);
                                            if (imageCount > 0)
                                            {
                                                checked
                                                {
                                                    for (int imageIndex = 1; imageIndex <= imageCount; imageIndex++)
                                                    {
                                                        try
                                                        {
                                                            byte[] imageData = pdf.DAGetImageDataToVariant(sourceFileID, imageListID, imageIndex);
                                                            if (imageData != null)
                                                            {
                                                                // Image data of 100 bytes or fewer is skipped, as is
                                                                // any image whose width or height read below is not
                                                                // positive.
                                                                if (imageData.Length > 100)
                                                                {
                                                                    pdf.DAGetImageIntProperty(sourceFileID, imageListID, imageIndex, 400);
                                                                    // Properties 401 and 402 are read into width and
                                                                    // height and become both the page size and the drawn
                                                                    // size.
                                                                    int width = pdf.DAGetImageIntProperty(sourceFileID, imageListID, imageIndex, 401);
                                                                    int height = pdf.DAGetImageIntProperty(sourceFileID, imageListID, imageIndex, 402);
                                                                    checked
                                                                    {
                                                                        if (height > 0 & width > 0)
                                                                        {
                                                                            try
                                                                            {
                                                                                if (outputPageNo == 0)
                                                                                {
                                                                                    outputPageNo = 1;
                                                                                }
                                                                                else
                                                                                {
                                                                                    int newPageID = pdf.NewPage();
                                                                                    if (newPageID != 0)
                                                                                    {
                                                                                        pdf.SelectPage(newPageID);
                                                                                    }

                                                                                    outputPageNo = checked(outputPageNo + 1);
                                                                                }
                                                                                pdf.SelectPage(outputPageNo);
                                                                                // The page takes the image's own dimensions, so each
                                                                                // image fills its page exactly.
                                                                                pdf.SetPageDimensions(width, height);
                                                                                pdf.CompressImages(1);

                                                                                if (pdf.AddImageFromVariant(imageData, 0) != 0)
                                                                                {
                                                                                    // The image is drawn only when the engine accepted
                                                                                    // it; it is placed at x 0 and y equal to its height,
                                                                                    // at full width and height.
                                                                                    pdf.DrawImage(0.0, height, width, height);
                                                                                }
                                                                            }
                                                                            catch (Exception ex)
                                                                            {
                                                                                ProjectData.SetProjectError(ex);
                                                                                ProjectData.ClearProjectError();
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            ProjectData.SetProjectError(ex);
                                                            ProjectData.ClearProjectError();
                                                        }
                                                    }
                                                }
                                            }
                                            // Each page's image list is released once its images
                                            // are handled, whatever happened to them.
                                            pdf.DAReleaseImageList(sourceFileID, imageListID);
                                        }
                                    }
                                }
                                try
                                {
                                    // Save, document removal and source close each sit in their
                                    // own try, so one failing step does not skip the others.
                                    pdf.SaveToFile(OutputPDF);
                                    // Success is judged by whether the file now exists, not by
                                    // anything SaveToFile returns.
                                    result = File.Exists(OutputPDF);
                                }
                                catch (Exception ex)
                                {
                                    ProjectData.SetProjectError(ex);
                                    ProjectData.ClearProjectError();
                                }
                                try
                                {
                                    pdf.RemoveDocument(newDocumentID);
                                }
                                catch (Exception ex)
                                {
                                    ProjectData.SetProjectError(ex);
                                    ProjectData.ClearProjectError();
                                }
                                try
                                {
                                    pdf.DACloseFile(sourceFileID);
                                }
                                catch (Exception ex)
                                {
                                    ProjectData.SetProjectError(ex);
                                    ProjectData.ClearProjectError();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return result;
        }

        /// <summary>
        /// Normalizes TextContent, then scans the text blocks of the currently selected page and
        /// stops at the first block whose normalized text equals it; TextBlockY is not read.
        /// </summary>
        public double GetTextBlockHeight(double TextBlockY, string TextContent)
        {
            double result = 0.0;
            // Longer markers are replaced before their shorter forms: replacing "@vblf@" first
            // would turn "@@vblf@@" into "@ @" instead of a single space.
            string normalizedText = Strings.Replace(TextContent, "@@vblf@@", " ");
            normalizedText = Strings.Replace(normalizedText, "@vblf@", " ");
            normalizedText = Strings.Replace(normalizedText, "@@vbcr@@", " ");
            normalizedText = Strings.Replace(normalizedText, "@vbcr@", " ");
            normalizedText = Strings.Replace(normalizedText, "@@vbcrlf@@", " ");
            normalizedText = Strings.Replace(normalizedText, "@vbcrlf@", " ");
            normalizedText = Strings.Replace(normalizedText, "\n", " ");
            normalizedText = Strings.Replace(normalizedText, "\r", " ");
            // Each pass halves runs of spaces, so three passes turn up to eight spaces into one: 8
            // becomes 4, 2, then 1, while 9 becomes 5, 3, then 2.
            normalizedText = Strings.Replace(normalizedText, "  ", " ");
            normalizedText = Strings.Replace(normalizedText, "  ", " ");
            normalizedText = Strings.Replace(normalizedText, "  ", " ");
            // Works on whichever page was selected last, for example through SelectPage.
            int textBlocksID = pdf.ExtractPageTextBlocks(3);
            if (textBlocksID > 0)
            {
                checked
                {
                    int blockCount = pdf.GetTextBlockCount(textBlocksID);
                    if (blockCount > 0)
                    {
                        for (int blockIndex = 1; blockIndex <= blockCount; blockIndex++)
                        {
                            pdf.GetTextBlockBound(textBlocksID, blockIndex, 1);
                            pdf.GetTextBlockBound(textBlocksID, blockIndex, 2);
                            pdf.GetTextBlockBound(textBlocksID, blockIndex, 3);
                            pdf.GetTextBlockBound(textBlocksID, blockIndex, 4);
                            pdf.GetTextBlockBound(textBlocksID, blockIndex, 5);
                            pdf.GetTextBlockBound(textBlocksID, blockIndex, 6);
                            pdf.GetTextBlockBound(textBlocksID, blockIndex, 7);
                            pdf.GetTextBlockBound(textBlocksID, blockIndex, 8);
                            // Block text gets the same line-break and space collapsing, without
                            // the marker replacements, and both sides are trimmed; the comparison
                            // is binary, so case must match.
                            if (Operators.CompareString(Strings.Trim(Strings.Replace(Strings.Replace(Strings.Replace(Strings.Replace(Strings.Replace(Strings.Replace(Strings.Replace(Strings.Replace(pdf.GetTextBlockText(textBlocksID, blockIndex), "\r\n", " "), "\r", " "), "\n", " "), "\n", " "), "\r", " "), "  ", " "), "  ", " "), "  ", " ")), Strings.Trim(normalizedText), false) == 0)
                            {
                                Information.Err().Clear();
                                break;
                            }
                        }
                    }
                }
            }
            // Clears the VB Err object so no engine error lingers for the caller.
            Information.Err().Clear();
            return result;
        }

        public int get_FormFieldID(string title)
        {
            // Returns whatever ID the engine gives for the title in its current document.
            return pdf.FindFormFieldByTitle(title);
        }

        public int get_Form_Field_ID_by_Title(string title)
        {
            int formFieldID = get_FormFieldID(title);
            // Same lookup as get_FormFieldID, but leaves the VB Err object cleared.
            Information.Err().Clear();
            return formFieldID;
        }

        private byte[] gen_qr_file(string content, int image_size)
        {
            // An empty array is what callers get when QR generation fails.
            byte[] result = new byte[0];
            try
            {
                // The requested size is always overridden, so every QR code is rendered up to 4096
                // pixels square (whole pixels per module) with no quiet zone, at error correction level H.
                image_size = 4096;
                QRCodeData qrCode = new QRCodeGenerator().CreateQrCode(content, QRCodeGenerator.ECCLevel.H);
                // The module matrix holds a quiet zone of four modules on each side.
                int pixelsPerModule = Math.Max(1, image_size / (qrCode.ModuleMatrix.Count - 8));
                // With the quiet zone off, a version 1 code (21 modules, matrix 29) gets 4096 / 21
                // = 195 pixels per module, a 4095 pixel image.
                result = new PngByteQRCode(qrCode).GetGraphic(pixelsPerModule, false);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            Information.Err().Clear();
            return result;
        }

        /// <summary>
        /// Returns true only for a non-empty string that, after cleanup, holds an even number of
        /// hex digits, and only then writes the decoded bytes to DataBytes; on false DataBytes is
        /// untouched.
        /// </summary>
        public bool IsHexString(string s, [Optional][DefaultParameterValue(null)] ref byte[] DataBytes)
        {
            bool result;
            if (string.IsNullOrEmpty(s))
            {
                result = false;
            }
            else
            {
                // Line feeds, the U+0017 control character and spaces are removed, so "0a 1B"
                // becomes "0A1B" and decodes to 0x0A, 0x1B. Carriage returns are not removed, so
                // CRLF-separated input fails the digit check.
                s = Strings.Replace(s, "\n", "").Trim();
                s = Strings.Replace(s, "\u0017", "").Trim();
                s = Strings.Replace(s, " ", "").Trim().ToUpper();
                int index = 0;
                checked
                {
                    while (index < s.Length)
                    {
                        // An odd number of digits passes this check, but is rejected below before
                        // HexStringToByteArray is called.
                        if (!Uri.IsHexDigit(s[index]))
                        {
                            return false;
                        }
                        index++;
                    }
                    if (s.Length % 2 != 0)
                    {
                        return false;
                    }
                    DataBytes = HexStringToByteArray(s);
                    return true;
                }
            }
            return result;
        }

        /// <summary>
        /// s must not be null, since Trim is called on it first. Spaces, line feeds and the U+0017
        /// control character are stripped before the check; carriage returns are not, so they fail
        /// the pattern.
        /// </summary>
        public bool IsBase64String(string s, [Optional][DefaultParameterValue(null)] ref byte[] DataBytes)
        {
            s = s.Trim();
            s = Strings.Replace(s, " ", "").Trim();
            s = Strings.Replace(s, "\n", "").Trim();
            s = Strings.Replace(s, "\u0017", "").Trim();
            bool result;
            // Length must be a multiple of 4 and the text must be letters, digits, plus and slash
            // followed by up to three '=' signs; "TWFu" passes, "TWF" fails on length. A failure
            // here leaves DataBytes untouched.
            if (s.Length % 4 != 0 || !Regex.IsMatch(s, "^[a-zA-Z0-9\\+/]*={0,3}$", RegexOptions.None))
            {
                result = false;
            }
            else
            {
                try
                {
                    DataBytes = Convert.FromBase64String(s);
                    result = true;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    // Text that passes the pattern but still fails to decode, such as "====", sets
                    // DataBytes to null.
                    DataBytes = null;
                    result = false;
                    ProjectData.ClearProjectError();
                }
            }
            return result;
        }

        /// <summary>
        /// Writes a signature into a PDF whose placeholder offsets sit in an INI file (section
        /// "Sigobject", keys "start" and "end"). Returns true only when the hex signature fits
        /// between those offsets and was written.
        /// </summary>
        public bool ApplySignature2PreparedPDF(string InputPDFFile, string SignatureBase64, [Optional][DefaultParameterValue("")] string OutputPDFFile, [Optional][DefaultParameterValue("")] string HashINI, [Optional][DefaultParameterValue("")] string TSA_PFX_Path, [Optional][DefaultParameterValue("")] string TSA_PFX_password, [Optional][DefaultParameterValue(256)] ref int HashBytes)
        {
            bool result = false;
            bool hasHashIni = false;
            long signatureStart = 0L;
            long signatureEnd = 0L;
            // Spaces and line breaks are removed so Base64 or hex split across lines is accepted.
            SignatureBase64 = SignatureBase64.Replace(" ", "").Trim();
            SignatureBase64 = SignatureBase64.Replace("\r", "").Trim();
            SignatureBase64 = SignatureBase64.Replace("\n", "").Trim();
            if (OutputPDFFile == null)
            {
                OutputPDFFile = "";
            }
            if (InputPDFFile != null)
            {
                if (HashINI == null)
                {
                    HashINI = "";
                }
                if (Operators.CompareString(InputPDFFile, "", false) != 0 && DoesFileExist(InputPDFFile))
                {
                    if (Operators.CompareString(HashINI, "", false) != 0)
                    {
                        if (!DoesFileExist(HashINI))
                        {
                            // The fallback INI sits next to the PDF: the last four characters of
                            // the path are swapped, so "C:\x\doc.pdf" looks for "C:\x\doc.ini".
                            HashINI = Strings.Left(InputPDFFile, Strings.Len(InputPDFFile) - 4) + ".ini";
                            if (!DoesFileExist(HashINI))
                            {
                                HashINI = "";
                            }
                        }
                    }
                    else
                    {
                        HashINI = Strings.Left(InputPDFFile, Strings.Len(InputPDFFile) - 4) + ".ini";
                        if (!DoesFileExist(HashINI))
                        {
                            HashINI = "";
                        }
                    }
                    // Without a readable INI both offsets stay 0 and the write below is skipped,
                    // so the result is false.
                    if (Operators.CompareString(HashINI, "", false) != 0 && DoesFileExist(HashINI))
                    {
                        hasHashIni = true;
                    }
                }
            }
            if (Operators.CompareString(OutputPDFFile, "", false) == 0)
            {
                // The default output is the input name with "_signed.pdf" in place of its last
                // four characters; an existing file of that name is deleted first.
                OutputPDFFile = Strings.Left(InputPDFFile, Strings.Len(InputPDFFile) - 4) + "_signed.pdf";
                if (DoesFileExist(OutputPDFFile))
                {
                    File.Delete(OutputPDFFile);
                }
            }
            checked
            {
                if (hasHashIni)
                {
                    string iniFilePath = HashINI;
                    bool WriteLockInsteadOfReadLockIfPossible = false;
                    bool Read_IniFile = false;
                    INIDatei.IniFile pIniFile = null;
                    // Missing keys fall back to "0", which, like a missing INI, prevents any
                    // write.
                    INIDatei iniFile = new INIDatei(iniFilePath, WriteLockInsteadOfReadLockIfPossible, Read_IniFile, ref pIniFile);
                    iniFile.UseUniCode = true;
                    string Section = "Sigobject";
                    string Key = "start";
                    string DefaultValue = "0";
                    int Max_Return_Length = 10240;
                    StreamReader pStreamReader = null;
                    string pLock = "";
                    signatureStart = Conversions.ToLong(iniFile.WertLesen(Section, Key, DefaultValue, Max_Return_Length, ref pStreamReader, ref pLock));
                    Section = "Sigobject";
                    Key = "end";
                    DefaultValue = "0";
                    Max_Return_Length = 10240;
                    pStreamReader = null;
                    pLock = "";
                    signatureEnd = Conversions.ToLong(iniFile.WertLesen(Section, Key, DefaultValue, Max_Return_Length, ref pStreamReader, ref pLock));
                }
                // Both offsets must be positive and the input must exist before anything is copied
                // or written.
                if (Operators.CompareString(InputPDFFile, "", false) != 0 && DoesFileExist(InputPDFFile) && (signatureStart > 0L) & (signatureEnd > 0L))
                {
                    try
                    {
                        // An existing output is replaced; signed in place, the signature goes into the
                        // input file, so nothing is copied.
                        if (Operators.CompareString(Path.GetFullPath(InputPDFFile), Path.GetFullPath(OutputPDFFile), true) != 0)
                            File.Copy(InputPDFFile, OutputPDFFile, true);
                    }
                    catch (Exception copyError)
                    {
                        ProjectData.SetProjectError(copyError);
                        try
                        {
                            // Win32 copy is tried only when File.Copy throws; if it fails too, the
                            // error is dropped and the write below still runs.
                            Win32Functions.CopyFile(InputPDFFile, OutputPDFFile, true);
                        }
                        catch (Exception fallbackError)
                        {
                            ProjectData.SetProjectError(fallbackError);
                            ProjectData.ClearProjectError();
                        }
                        ProjectData.ClearProjectError();
                    }
                    byte[] signatureData = new byte[0];
                    string signatureHex = "";
                    // Base64 input is turned into uppercase hex; anything else is taken as already
                    // being hex and used unchanged.
                    if (IsBase64String(SignatureBase64, ref signatureData))
                    {
                        signatureHex = ByteArrayToHexString(signatureData);
                    }
                    else
                    {
                        signatureHex = SignatureBase64;
                    }
                    // The VB string comparison treats a null path as empty, so a null TSA path
                    // also skips time-stamping.
                    if (Operators.CompareString(TSA_PFX_Path, "", false) != 0)
                    {
                        bool useTimeStamp = false;
                        try
                        {
                            useTimeStamp = File.Exists(TSA_PFX_Path);
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            useTimeStamp = false;
                            ProjectData.ClearProjectError();
                        }
                        try
                        {
                            // A value containing "://" counts as a TSA address and enables
                            // time-stamping even though it is not a file.
                            if (TSA_PFX_Path.Contains("://"))
                            {
                                useTimeStamp = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }
                        if (useTimeStamp)
                        {
                            byte[] timeStampedSignature = new byte[0];
                            // Values other than 1, 256, 384 and 512 become 256, and since
                            // HashBytes is by ref, the caller sees the new value: 128 comes back
                            // as 256.
                            if (HashBytes != 1 && HashBytes != 256 && HashBytes != 384 && HashBytes != 512)
                            {
                                HashBytes = 256;
                            }
                            timeStampedSignature = ApplyTimeStamp2SignatureHEX(signatureHex, TSA_PFX_Path, TSA_PFX_password, HashBytes);
                            // The stamped signature replaces the original only when it is longer
                            // than 300 bytes; otherwise the unstamped hex is written.
                            if (timeStampedSignature != null && timeStampedSignature.Length > 300)
                            {
                                signatureHex = ByteArrayToHexString(timeStampedSignature);
                            }
                        }
                    }
                    // The hex is written as ASCII text, two characters per signature byte.
                    byte[] signatureAscii = Encoding.ASCII.GetBytes(signatureHex);
                    // FileMode.Open opens the existing output copy without truncating it, so every
                    // byte outside the written range stays as copied.
                    BinaryWriter binaryWriter = new BinaryWriter(new FileStream(OutputPDFFile, FileMode.Open));
                    try
                    {
                        // Writes one byte past the "start" offset from the INI, so the hex lands
                        // just inside the placeholder and its opening delimiter stays intact. Only
                        // the signature's own length is written; any rest of the prepared
                        // placeholder keeps its old bytes, and text that would run past the
                        // "end" offset is not written.
                        if (signatureStart + 1 + signatureAscii.Length <= signatureEnd)
                        {
                            // With start 1000, end 9000 and 4000 hex characters, 1000 + 1 + 4000 =
                            // 5001 is within 9000, so bytes 1001 to 5000 are overwritten.
                            binaryWriter.BaseStream.Seek(signatureStart + 1, SeekOrigin.Begin);
                            binaryWriter.BaseStream.Write(signatureAscii, 0, signatureAscii.Length);
                            result = true;
                        }
                    }
                    finally
                    {
                        if (binaryWriter != null)
                        {
                            binaryWriter.Dispose();
                        }
                    }
                }
                // True only when the signature was actually written into the output file.
                return result;
            }
        }

        /// <summary>
        /// Returns true only for an existing file, never a directory; any failure yields false.
        /// </summary>
        public bool DoesFileExist(string fullpath)
        {
            bool result = false;
            try
            {
                result = File.Exists(fullpath);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                try
                {
                    // Reached only when File.Exists throws. -1 means the attributes could not be
                    // read; bit 0x10 marks a directory, so an attribute value of 0x20 gives true
                    // and 0x10 gives false.
                    int fileAttributes = Win32Functions.GetFileAttributes(fullpath);
                    if (fileAttributes == -1)
                    {
                        result = false;
                    }
                    else
                    {
                        result = !((fileAttributes & 0x10) == 16);
                    }
                }
                catch (Exception attributeError)
                {
                    ProjectData.SetProjectError(attributeError);
                    ProjectData.ClearProjectError();
                }
                ProjectData.ClearProjectError();
            }
            return result;
        }

        /// <summary>
        /// Two uppercase digits per byte, so 0x0A, 0xFF becomes "0AFF" and an empty array gives "".
        /// </summary>
        public string ByteArrayToHexString(byte[] bytes)
        {
            StringBuilder stringBuilder = new StringBuilder(checked(bytes.Length * 2));
            checked
            {
                foreach (byte b in bytes)
                {
                    stringBuilder.AppendFormat("{0:X2}", b);
                }
                return stringBuilder.ToString();
            }
        }

        /// <summary>
        /// Expects an even count of hex digits once spaces are removed, as IsHexString ensures
        /// before calling it.
        /// </summary>
        public byte[] HexStringToByteArray(string hex)
        {
            hex = Strings.Replace(hex, " ", "").Trim().ToUpper();
            checked
            {
                int length = hex.Length;
                // For even lengths this is exactly half: length 6 gives Round(2) + 1 = 3 bytes,
                // and length 0 gives Round(-1) + 1 = 0, an empty array.
                byte[] bytes = new byte[unchecked((int)Math.Round((double)length / 2.0 - 1.0) + 1)];
                int lastIndex = length - 1;
                for (int i = 0; i <= lastIndex; i += 2)
                {
                    // Each pair of digits at even offset i goes to index i / 2: "0A1B" puts 0x0A
                    // in bytes[0] and 0x1B in bytes[1].
                    bytes[unchecked((int)Math.Round((double)i / 2.0))] = Convert.ToByte(hex.Substring(i, 2), 16);
                }
                return bytes;
            }
        }

        public enum HashType
        {
            SHA1,
            SHA256,
            SHA384,
            SHA512
        }

        /// <summary>
        /// Returns the digest as uppercase hex: 40 characters for SHA1, 64 for SHA256, 96 for
        /// SHA384 and 128 for SHA512.
        /// </summary>
        public string ByteArrayToHash(byte[] input, HashType hashType)
        {
            byte[] hashBytes;
            switch (hashType)
            {
                case HashType.SHA1:
                    using (System.Security.Cryptography.SHA1 SHA1 = System.Security.Cryptography.SHA1.Create())
                    {
                        hashBytes = SHA1.ComputeHash(input);
                    }

                    break;
                case HashType.SHA256:
                    using (System.Security.Cryptography.SHA256 SHA256 = System.Security.Cryptography.SHA256.Create())
                    {
                        hashBytes = SHA256.ComputeHash(input);
                    }

                    break;
                case HashType.SHA384:
                    using (System.Security.Cryptography.SHA384 SHA384 = System.Security.Cryptography.SHA384.Create())
                    {
                        hashBytes = SHA384.ComputeHash(input);
                    }

                    break;
                case HashType.SHA512:
                    using (System.Security.Cryptography.SHA512 SHA512 = System.Security.Cryptography.SHA512.Create())
                    {
                        hashBytes = SHA512.ComputeHash(input);
                    }

                    break;
                default:
                    // Reached only by values cast to HashType that lie outside its four members.
                    throw new ArgumentException("Invalid hash type");
            }
            StringBuilder stringBuilder = new StringBuilder();
            checked
            {
                foreach (byte item in hashBytes)
                {
                    stringBuilder.Append(item.ToString("X2"));
                }
                return stringBuilder.ToString();
            }
        }

        /// <summary>
        /// Parses the hex CMS data, time-stamps it with a new CadesSignature and returns the
        /// stamped bytes. An empty array is returned when the input is empty, fails to parse, is
        /// 300 bytes or shorter, or when the stamped result is not longer than 300 bytes.
        /// </summary>
        public byte[] ApplyTimeStamp2SignatureHEX(string PKCS7_CMS_HEX, string TSA_PFX_Path = "", string TSA_PFX_password = "", int HashBytes = 256)
        {
            byte[] result = new byte[0];
            byte[] cmsData = new byte[0];
            byte[] stampedData = new byte[0];
            if (PKCS7_CMS_HEX == null)
            {
                PKCS7_CMS_HEX = "";
            }
            if (Operators.CompareString(PKCS7_CMS_HEX, "", false) != 0)
            {
                try
                {
                    // A parse failure is swallowed and leaves cmsData empty, which the length
                    // check below then rejects.
                    cmsData = PlainHelper.HEXToByteArray(PKCS7_CMS_HEX.Replace(" ", "").Trim());
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
                if (cmsData.Length > 300)
                {
                    CadesSignature cadesSignature = new CadesSignature();
                    // The same mapping as in ApplySignature2PreparedPDF: 1 selects SHA1, 256, 384
                    // and 512 select the SHA-2 sizes, and any other value falls back to 256. Here
                    // the change stays local.
                    if (HashBytes != 1 && HashBytes != 256 && HashBytes != 384 && HashBytes != 512)
                    {
                        HashBytes = 256;
                    }
                    switch (HashBytes)
                    {
                        case 1:
                        {
                            string loginLog = "";
                            // The log text filled by the call is discarded; only the returned
                            // bytes are used.
                            stampedData = cadesSignature.TimeStampExistingPKCS7_CMS(cmsData, TSA_PFX_Path, HashAlgorithm.SHA1, "", TSA_PFX_password, ref loginLog);
                            break;
                        }
                        case 256:
                        {
                            string loginLog = "";
                            stampedData = cadesSignature.TimeStampExistingPKCS7_CMS(cmsData, TSA_PFX_Path, HashAlgorithm.SHA256, "", TSA_PFX_password, ref loginLog);
                            break;
                        }
                        case 384:
                        {
                            string loginLog = "";
                            stampedData = cadesSignature.TimeStampExistingPKCS7_CMS(cmsData, TSA_PFX_Path, HashAlgorithm.SHA384, "", TSA_PFX_password, ref loginLog);
                            break;
                        }
                        case 512:
                        {
                            string loginLog = "";
                            stampedData = cadesSignature.TimeStampExistingPKCS7_CMS(cmsData, TSA_PFX_Path, HashAlgorithm.SHA512, "", TSA_PFX_password, ref loginLog);
                            break;
                        }
                        default:
                        {
                            string loginLog = "";
                            stampedData = cadesSignature.TimeStampExistingPKCS7_CMS(cmsData, TSA_PFX_Path, HashAlgorithm.SHA256, "", TSA_PFX_password, ref loginLog);
                            break;
                        }
                    }
                    // A null or short result leaves the empty array, which callers treat as "no
                    // time stamp".
                    if (stampedData != null)
                    {
                        if (stampedData.Length > 300)
                        {
                            result = stampedData;
                        }
                    }
                }
            }
            return result;
        }
    }
}
