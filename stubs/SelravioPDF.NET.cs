// Stand-in for the maker's managed PDF library SelravioPDF.NET (class PDF), which can't be had here.
// Only the members the project calls: the attachment list is read with PdfPig; the licence check
// refuses, like LicKey; printing is a plain stand-in (a printer is a device: there is none here).
using System;
using System.Collections.Generic;
using System.IO;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;

namespace SelravioPDF.NET
{
    public class PDF
    {
        /// <summary>One file embedded in a PDF.</summary>
        public class File_Attachment
        {
            public string FileName = "";
            public byte[] Data = new byte[0];
        }

        public PDF(bool loadEngine, string licenseKey)
        {
        }

        public bool get_Licensed(string licenseKey)
        {
            return false;
        }

        /// <summary>The files embedded in a PDF, in document order; none when it has none.</summary>
        public File_Attachment[] FileAttachments(string inputPDF, string ownerPass, bool forceLiveCycleMode, string licenseKey, bool withData)
        {
            var result = new List<File_Attachment>();
            using (PdfDocument doc = string.IsNullOrEmpty(ownerPass)
                ? PdfDocument.Open(File.ReadAllBytes(inputPDF))
                : PdfDocument.Open(File.ReadAllBytes(inputPDF), new ParsingOptions { Password = ownerPass }))
            {
                if (doc.Advanced.TryGetEmbeddedFiles(out IReadOnlyList<EmbeddedFile> files) && files != null)
                {
                    foreach (EmbeddedFile f in files)
                    {
                        result.Add(new File_Attachment { FileName = f.FileSpecification ?? f.Name, Data = withData ? f.Memory.ToArray() : new byte[0] });
                    }
                }
            }
            return result.ToArray();
        }

        public void UnloadAll()
        {
        }

        /// <summary>There is no printer here: nothing is printed and the answer is false.</summary>
        public bool PrintPDFDocument(string fileName, string licenseKey, ref string printerName, bool autoRotate, bool autoScaling, ref string printTitle, string password, int startPage, int endPage)
        {
            return false;
        }
    }
}
