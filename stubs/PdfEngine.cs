// Stand-in for the native PDF engine (an in-process COM library, loaded from the DLLs embedded
// in EldeRia's resources) that EldeRia's PDFLibrary and DorvoNo's pdf call by member name
// (InvokeMember / late binding). Only the members the code calls, handing on to PDFsharp
// (new documents, pages, images, information, saving) and PdfPig (reading: pages, text blocks,
// images, information, outlines). Page rendering is in PdfEngine.Viewer.cs.
// Ids of documents, files, lists and images come from one counter; 0 means failure.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf.IO;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.DocumentLayoutAnalysis;
using UglyToad.PdfPig.DocumentLayoutAnalysis.PageSegmenter;
using UglyToad.PdfPig.DocumentLayoutAnalysis.WordExtractor;
using UglyToad.PdfPig.Outline;
using PigDocument = UglyToad.PdfPig.PdfDocument;
using SharpDocument = PdfSharp.Pdf.PdfDocument;

namespace Stubs
{
    public partial class PdfEngine
    {
        // A document: its bytes, opened for writing (PDFsharp) or reading (PdfPig) when needed.
        private class Doc
        {
            public byte[] Source;
            public string Password = "";
            public SharpDocument Edit;
            public PigDocument Read;
            public int SelectedPage = 1;
            public readonly Dictionary<int, XImage> Images = new Dictionary<int, XImage>();
            public int SelectedImage;
            public List<KeyValuePair<BookmarkNode, int>> Outlines; // node, parent id
        }

        private readonly Dictionary<int, Doc> docs = new Dictionary<int, Doc>();
        private readonly Dictionary<int, PigDocument> files = new Dictionary<int, PigDocument>();
        private readonly Dictionary<int, List<IPdfImage>> imageLists = new Dictionary<int, List<IPdfImage>>();
        private readonly Dictionary<int, List<TextBlock>> textBlockLists = new Dictionary<int, List<TextBlock>>();
        private int nextId;
        private int selectedDocument;

        public PdfEngine()
        {
        }

        private int NewId()
        {
            nextId++;
            return nextId;
        }

        private Doc Current
        {
            get
            {
                Doc d;
                return docs.TryGetValue(selectedDocument, out d) ? d : null;
            }
        }

        private static PigDocument OpenRead(byte[] bytes, string password)
        {
            var options = new ParsingOptions();
            if (!string.IsNullOrEmpty(password))
            {
                options.Password = password;
            }
            return PigDocument.Open(bytes, options);
        }

        private static SharpDocument EditOf(Doc d)
        {
            if (d.Edit == null)
            {
                if (d.Read != null)
                {
                    d.Read.Dispose();
                    d.Read = null;
                }
                d.Outlines = null;
                d.Edit = PdfReader.Open(new MemoryStream(d.Source), d.Password, PdfDocumentOpenMode.Modify);
            }
            return d.Edit;
        }

        private static byte[] BytesOf(Doc d)
        {
            if (d.Edit != null)
            {
                var ms = new MemoryStream();
                d.Edit.Save(ms, false);
                d.Source = ms.ToArray();
                d.Edit = null;
                d.Images.Clear();
                d.SelectedImage = 0;
            }
            return d.Source;
        }

        private static PigDocument ReadOf(Doc d)
        {
            if (d.Read == null)
            {
                d.Read = OpenRead(BytesOf(d), d.Password);
            }
            return d.Read;
        }

        private int AddDocument(Doc d)
        {
            int id = NewId();
            docs[id] = d;
            selectedDocument = id;
            return id;
        }

        // ---- Licensing: the stand-in has nothing to unlock.

        public int UnlockKey(string LicenseKey)
        {
            return 1;
        }

        // ---- Documents

        public int NewDocument()
        {
            var d = new Doc { Edit = new SharpDocument() };
            d.Edit.AddPage();
            return AddDocument(d);
        }

        public int LoadFromFile(string FileName, string Password)
        {
            if (!File.Exists(FileName))
            {
                return 0;
            }
            return LoadFromVariant(File.ReadAllBytes(FileName), Password);
        }

        public int LoadFromVariant(byte[] Source, string Password)
        {
            var d = new Doc { Source = Source, Password = Password ?? "" };
            try
            {
                ReadOf(d);
            }
            catch (Exception)
            {
                return 0;
            }
            AddDocument(d);
            return 1;
        }

        public int SelectDocument(int DocumentID)
        {
            if (!docs.ContainsKey(DocumentID))
            {
                return 0;
            }
            selectedDocument = DocumentID;
            return 1;
        }

        public int SelectedDocument()
        {
            return selectedDocument;
        }

        public int RemoveDocument(int DocumentID)
        {
            Doc d;
            if (!docs.TryGetValue(DocumentID, out d))
            {
                return 0;
            }
            if (d.Read != null)
            {
                d.Read.Dispose();
            }
            docs.Remove(DocumentID);
            if (selectedDocument == DocumentID)
            {
                selectedDocument = docs.Count > 0 ? docs.Keys.Max() : 0;
            }
            return 1;
        }

        public int PageCount()
        {
            Doc d = Current;
            if (d == null)
            {
                return 0;
            }
            return d.Edit != null ? d.Edit.PageCount : ReadOf(d).NumberOfPages;
        }

        public int SelectPage(int PageNumber)
        {
            Doc d = Current;
            if (d == null || PageNumber < 1 || PageNumber > PageCount())
            {
                return 0;
            }
            d.SelectedPage = PageNumber;
            return 1;
        }

        public int SelectedPage()
        {
            Doc d = Current;
            return d == null ? 0 : d.SelectedPage;
        }

        public int NewPage()
        {
            Doc d = Current;
            if (d == null)
            {
                return 0;
            }
            SharpDocument doc = EditOf(d);
            var last = doc.PageCount > 0 ? doc.Pages[doc.PageCount - 1] : null;
            var page = doc.AddPage();
            if (last != null)
            {
                page.Width = last.Width;
                page.Height = last.Height;
            }
            d.SelectedPage = doc.PageCount;
            return d.SelectedPage;
        }

        public int SetPageDimensions(double NewPageWidth, double NewPageHeight)
        {
            Doc d = Current;
            if (d == null)
            {
                return 0;
            }
            var page = EditOf(d).Pages[d.SelectedPage - 1];
            page.Width = XUnit.FromPoint(NewPageWidth);
            page.Height = XUnit.FromPoint(NewPageHeight);
            return 1;
        }

        // Key: 1 Author, 2 Title, 3 Subject, 4 Keywords, 5 Creator, 6 Producer, 7 CreationDate, 8 ModDate.
        private static readonly string[] InfoKeys = { "", "/Author", "/Title", "/Subject", "/Keywords", "/Creator", "/Producer", "/CreationDate", "/ModDate" };

        public int SetInformation(int Key, string NewValue)
        {
            Doc d = Current;
            if (d == null || Key < 1 || Key >= InfoKeys.Length)
            {
                return 0;
            }
            EditOf(d).Info.Elements.SetString(InfoKeys[Key], NewValue ?? "");
            return 1;
        }

        public int CompressImages(int Compress)
        {
            return 1;
        }

        public int AddImageFromVariant(byte[] Source, int Options)
        {
            Doc d = Current;
            if (d == null || Source == null)
            {
                return 0;
            }
            XImage image;
            try
            {
                image = XImage.FromStream(new MemoryStream(Source));
            }
            catch (Exception)
            {
                return 0;
            }
            int id = NewId();
            d.Images[id] = image;
            d.SelectedImage = id;
            return id;
        }

        // Left and Top in points from the page's bottom-left corner, as the engine measures.
        public int DrawImage(double Left, double Top, double Width, double Height)
        {
            Doc d = Current;
            XImage image;
            if (d == null || !d.Images.TryGetValue(d.SelectedImage, out image))
            {
                return 0;
            }
            var page = EditOf(d).Pages[d.SelectedPage - 1];
            using (var gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append))
            {
                gfx.DrawImage(image, Left, page.Height.Point - Top, Width, Height);
            }
            return 1;
        }

        public int SaveToFile(string OutputFileName)
        {
            Doc d = Current;
            if (d == null)
            {
                return 0;
            }
            File.WriteAllBytes(OutputFileName, BytesOf(d));
            return 1;
        }

        public byte[] SaveToVariant()
        {
            Doc d = Current;
            return d == null ? new byte[0] : BytesOf(d);
        }

        // BoxType 1 MediaBox, 2 CropBox (others read as the CropBox);
        // Dimension 0 left, 1 top, 2 width, 3 height, 4 right, 5 bottom.
        public double GetPageBox(int BoxType, int Dimension)
        {
            Doc d = Current;
            if (d == null)
            {
                return 0;
            }
            Page page = ReadOf(d).GetPage(d.SelectedPage);
            var box = BoxType == 1 ? page.MediaBox.Bounds : page.CropBox.Bounds;
            switch (Dimension)
            {
                case 0: return box.Left;
                case 1: return box.Top;
                case 2: return box.Width;
                case 3: return box.Height;
                case 4: return box.Right;
                case 5: return box.Bottom;
                default: return 0;
            }
        }

        // ---- Form fields (fully qualified names of the AcroForm, numbered from 1)

        public int FindFormFieldByTitle(string Title)
        {
            Doc d = Current;
            if (d == null)
            {
                return 0;
            }
            UglyToad.PdfPig.AcroForms.AcroForm form;
            if (!ReadOf(d).TryGetForm(out form))
            {
                return 0;
            }
            int index = 0;
            foreach (var field in form.Fields)
            {
                index++;
                if (string.Equals(field.Information.PartialName, Title, StringComparison.Ordinal))
                {
                    return index;
                }
            }
            return 0;
        }

        // ---- Text blocks of the selected page

        public int ExtractPageTextBlocks(int ExtractOptions)
        {
            Doc d = Current;
            if (d == null)
            {
                return 0;
            }
            Page page = ReadOf(d).GetPage(d.SelectedPage);
            var words = page.GetWords(NearestNeighbourWordExtractor.Instance);
            var blocks = DocstrumBoundingBoxes.Instance.GetBlocks(words).ToList();
            int id = NewId();
            textBlockLists[id] = blocks;
            return id;
        }

        public int GetTextBlockCount(int TextBlockListID)
        {
            List<TextBlock> list;
            return textBlockLists.TryGetValue(TextBlockListID, out list) ? list.Count : 0;
        }

        public string GetTextBlockText(int TextBlockListID, int Index)
        {
            List<TextBlock> list;
            if (!textBlockLists.TryGetValue(TextBlockListID, out list) || Index < 1 || Index > list.Count)
            {
                return "";
            }
            return list[Index - 1].Text;
        }

        // Corners 1-4 as x,y pairs: top-left, top-right, bottom-right, bottom-left.
        public double GetTextBlockBound(int TextBlockListID, int Index, int BoundIndex)
        {
            List<TextBlock> list;
            if (!textBlockLists.TryGetValue(TextBlockListID, out list) || Index < 1 || Index > list.Count)
            {
                return 0;
            }
            var b = list[Index - 1].BoundingBox;
            var corners = new[] { b.TopLeft, b.TopRight, b.BottomRight, b.BottomLeft };
            if (BoundIndex < 1 || BoundIndex > 8)
            {
                return 0;
            }
            var p = corners[(BoundIndex - 1) / 2];
            return BoundIndex % 2 == 1 ? p.X : p.Y;
        }

        public int ReleaseTextBlocks(int TextBlockListID)
        {
            return textBlockLists.Remove(TextBlockListID) ? 1 : 0;
        }

        // ---- Outlines of the selected document, numbered depth first from 1

        private List<KeyValuePair<BookmarkNode, int>> OutlinesOf(Doc d)
        {
            if (d.Outlines == null)
            {
                d.Outlines = new List<KeyValuePair<BookmarkNode, int>>();
                Bookmarks bookmarks;
                if (ReadOf(d).TryGetBookmarks(out bookmarks))
                {
                    foreach (var root in bookmarks.Roots)
                    {
                        AddOutline(d.Outlines, root, 0);
                    }
                }
            }
            return d.Outlines;
        }

        private static void AddOutline(List<KeyValuePair<BookmarkNode, int>> list, BookmarkNode node, int parent)
        {
            list.Add(new KeyValuePair<BookmarkNode, int>(node, parent));
            int id = list.Count;
            foreach (var child in node.Children)
            {
                AddOutline(list, child, id);
            }
        }

        private KeyValuePair<BookmarkNode, int> Outline(int OutlineID)
        {
            Doc d = Current;
            var list = d == null ? null : OutlinesOf(d);
            if (list == null || OutlineID < 1 || OutlineID > list.Count)
            {
                return new KeyValuePair<BookmarkNode, int>(null, 0);
            }
            return list[OutlineID - 1];
        }

        public int OutlineCount()
        {
            Doc d = Current;
            return d == null ? 0 : OutlinesOf(d).Count;
        }

        public int GetFirstOutline()
        {
            return OutlineCount() > 0 ? 1 : 0;
        }

        public int GetFirstChildOutline(int OutlineID)
        {
            var o = Outline(OutlineID);
            return o.Key != null && o.Key.Children.Count > 0 ? OutlineID + 1 : 0;
        }

        public int GetNextOutline(int OutlineID)
        {
            var o = Outline(OutlineID);
            if (o.Key == null)
            {
                return 0;
            }
            var list = OutlinesOf(Current);
            // Depth first: skip the outline's own descendants; the next entry is its sibling
            // when it has the same parent.
            for (int next = OutlineID + 1; next <= list.Count; next++)
            {
                if (!IsInside(list, next, OutlineID))
                {
                    return list[next - 1].Value == o.Value ? next : 0;
                }
            }
            return 0;
        }

        private static bool IsInside(List<KeyValuePair<BookmarkNode, int>> list, int id, int ancestor)
        {
            while (id > 0)
            {
                if (id == ancestor)
                {
                    return true;
                }
                id = list[id - 1].Value;
            }
            return false;
        }

        public string OutlineTitle(int OutlineID)
        {
            var o = Outline(OutlineID);
            return o.Key == null ? "" : o.Key.Title;
        }

        public int GetOutlinePage(int OutlineID)
        {
            var node = Outline(OutlineID).Key as DocumentBookmarkNode;
            return node == null ? 0 : node.PageNumber;
        }

        // ---- Direct access: a file opened read-only, its pages by number, its images

        public int DAOpenFileReadOnly(string InputFileName, string Password)
        {
            try
            {
                var doc = OpenRead(File.ReadAllBytes(InputFileName), Password);
                int id = NewId();
                files[id] = doc;
                return id;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        private PigDocument File_(int FileHandle)
        {
            PigDocument doc;
            return files.TryGetValue(FileHandle, out doc) ? doc : null;
        }

        public int DACloseFile(int FileHandle)
        {
            var doc = File_(FileHandle);
            if (doc == null)
            {
                return 0;
            }
            doc.Dispose();
            files.Remove(FileHandle);
            return 1;
        }

        public int DAGetPageCount(int FileHandle)
        {
            var doc = File_(FileHandle);
            return doc == null ? 0 : doc.NumberOfPages;
        }

        public int DAFindPage(int FileHandle, int Page)
        {
            var doc = File_(FileHandle);
            return doc != null && Page >= 1 && Page <= doc.NumberOfPages ? Page : 0;
        }

        public string DAGetInformation(int FileHandle, string Key)
        {
            var doc = File_(FileHandle);
            if (doc == null || Key == null)
            {
                return "";
            }
            UglyToad.PdfPig.Tokens.IToken token;
            var dict = doc.Information.DocumentInformationDictionary;
            if (dict == null || !dict.Data.TryGetValue(Key, out token))
            {
                return "";
            }
            var s = token as UglyToad.PdfPig.Tokens.StringToken;
            if (s != null)
            {
                return s.Data;
            }
            var h = token as UglyToad.PdfPig.Tokens.HexToken;
            return h != null ? h.Data : token.ToString();
        }

        public int DAGetPageImageList(int FileHandle, int PageRef)
        {
            var doc = File_(FileHandle);
            if (doc == null || PageRef < 1 || PageRef > doc.NumberOfPages)
            {
                return 0;
            }
            int id = NewId();
            imageLists[id] = doc.GetPage(PageRef).GetImages().ToList();
            return id;
        }

        private IPdfImage Image(int ImageListID, int ImageIndex)
        {
            List<IPdfImage> list;
            if (!imageLists.TryGetValue(ImageListID, out list) || ImageIndex < 1 || ImageIndex > list.Count)
            {
                return null;
            }
            return list[ImageIndex - 1];
        }

        public int DAGetImageListCount(int FileHandle, int ImageListID)
        {
            List<IPdfImage> list;
            return imageLists.TryGetValue(ImageListID, out list) ? list.Count : 0;
        }

        private static bool IsJpeg(IPdfImage image)
        {
            var raw = image.RawMemory.Span;
            return raw.Length > 2 && raw[0] == 0xFF && raw[1] == 0xD8;
        }

        // The image as a file: a JPEG as it is stored, anything else as PNG.
        public byte[] DAGetImageDataToVariant(int FileHandle, int ImageListID, int ImageIndex)
        {
            var image = Image(ImageListID, ImageIndex);
            if (image == null)
            {
                return new byte[0];
            }
            if (IsJpeg(image))
            {
                return image.RawMemory.ToArray();
            }
            byte[] png;
            return image.TryGetPng(out png) ? png : new byte[0];
        }

        // PropertyID 400 image type (1 JPEG, 2 other), 401 width, 402 height.
        public int DAGetImageIntProperty(int FileHandle, int ImageListID, int ImageIndex, int PropertyID)
        {
            var image = Image(ImageListID, ImageIndex);
            if (image == null)
            {
                return 0;
            }
            switch (PropertyID)
            {
                case 400: return IsJpeg(image) ? 1 : 2;
                case 401: return image.WidthInSamples;
                case 402: return image.HeightInSamples;
                default: return 0;
            }
        }

        public int DAReleaseImageList(int FileHandle, int ImageListID)
        {
            return imageLists.Remove(ImageListID) ? 1 : 0;
        }
    }
}
