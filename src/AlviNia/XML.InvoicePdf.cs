using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Linq;
using Microsoft.VisualBasic.CompilerServices;

namespace AlviNia
{
    /// <summary>
    /// The invoice PDF: an invoice XML fills a Word template (CreateDocFromXML), the document
    /// becomes a PDF (ConvertDOCX2PDF, the PDF library's converter), and the XML is embedded into
    /// the PDF as its Factur-X / ZUGFeRD attachment (MergeXMLIntoPDF).
    /// </summary>
    public partial class XML : XML._XML, iXML, ISerializable, IDisposable
    {
        private static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        public virtual bool ConvertDOCX2PDF(string Input_DOCX_Path, [Optional, DefaultParameterValue("")] ref string Output_PDF_Path, bool DoOverWrite = true, string Licensekey = "", bool ConverDecimalDot2Comma = false)
        {
            try
            {
                if (!File.Exists(Input_DOCX_Path)) { Last_Error = "ConvertDOCX2PDF: " + Input_DOCX_Path + " not found"; return false; }
                // A blank output path becomes the input name with .pdf, returned through the ref
                // parameter.
                if ((Output_PDF_Path ?? "").Trim() == "") Output_PDF_Path = Path.ChangeExtension(Input_DOCX_Path, ".pdf");
                if (File.Exists(Output_PDF_Path) && !DoOverWrite) { Last_Error = "ConvertDOCX2PDF: " + Output_PDF_Path + " exists"; return false; }
                string error = "";
                if (!SelravioPDF.NET.DocxToPdf.Convert(Input_DOCX_Path, Output_PDF_Path, ref error))
                {
                    Last_Error = "ConvertDOCX2PDF: " + error;
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Last_Error = "ConvertDOCX2PDF: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Fills a Word template with an invoice XML (CII or UBL). Text placeholders such as
        /// {InvoiceID}, {SellerName}, {GrandTotal} are replaced; a table row holding {Item...}
        /// placeholders is repeated for every line item. A template without placeholders (a
        /// letterhead) gets the invoice appended as plain paragraphs; without a template a blank
        /// document is used. Dates read dd.MM.yyyy; ConverDecimalDot2Comma writes amounts with a
        /// decimal comma.
        /// </summary>
        public virtual bool CreateDocFromXML(string XMLPath, string OutputDocPath, [Optional, DefaultParameterValue("")] ref string DocxTemplatePath, string Licensekey = "", bool DoOverWrite = true, string AdditionalAttachment = "", bool ConverDecimalDot2Comma = false)
        {
            try
            {
                if ((OutputDocPath ?? "").Trim() == "") OutputDocPath = Path.ChangeExtension(XMLPath, ".docx");
                if (File.Exists(OutputDocPath) && !DoOverWrite) { Last_Error = "CreateDocFromXML: " + OutputDocPath + " exists"; return false; }
                var version = ZUGFeRD_Version;
                // The invoice is read into a separate object with the same version and licence
                // state; that object fills the document.
                var reader = new XML(Licensekey, ref version);
                reader._licensed = _licensed;
                if (!reader.FillZUGFeRD_Structure(XMLPath, Licensekey)) { Last_Error = "CreateDocFromXML: " + reader.Last_Error; return false; }
                if ((AdditionalAttachment ?? "").Trim() != "") AddFile2Attach(AdditionalAttachment);

                if ((DocxTemplatePath ?? "").Trim() == "" || !File.Exists(DocxTemplatePath))
                {
                    // A template that was named but is missing is an error. Only a blank path gets
                    // a generated blank template, whose path goes back through the ref parameter.
                    if ((DocxTemplatePath ?? "").Trim() != "") { Last_Error = "CreateDocFromXML: template " + DocxTemplatePath + " not found"; return false; }
                    DocxTemplatePath = Path.Combine(TempFolder, "invoice-template-" + Guid.NewGuid().ToString("N") + ".docx");
                    WriteBlankDocx(DocxTemplatePath);
                }
                // The output is a copy, so the template file stays as it was. Overwriting is fine
                // because DoOverWrite was checked above.
                File.Copy(DocxTemplatePath, OutputDocPath, true);
                using (var zip = ZipFile.Open(OutputDocPath, ZipArchiveMode.Update))
                {
                    var entry = zip.GetEntry("word/document.xml");
                    if (entry == null) { Last_Error = "CreateDocFromXML: no word/document.xml in the template"; return false; }
                    XDocument doc;
                    // The part is read completely and its stream closed before the entry is
                    // deleted.
                    using (var s = entry.Open()) doc = XDocument.Load(s);
                    reader.FillDocx(doc, ConverDecimalDot2Comma);
                    entry.Delete();
                    // A new entry replaces the old part as a whole instead of writing into the
                    // opened stream.
                    var fresh = zip.CreateEntry("word/document.xml");
                    using (var s = fresh.Open()) doc.Save(s);
                }
                return true;
            }
            catch (Exception ex)
            {
                Last_Error = "CreateDocFromXML: " + ex.Message;
                return false;
            }
        }

        private static void WriteBlankDocx(string path)
        {
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                Action<string, string> put = (name, text) => { using (var w = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false))) w.Write(text); };
                put("[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>");
                put("_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>");
                put("word/document.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body/></w:document>");
            }
        }

        /// <summary>The header placeholders and their values from the model.</summary>
        private Dictionary<string, string> DocxValues(bool comma)
        {
            // Only the decimal point is swapped: "1234.50" becomes "1234,50".
            Func<string, string> amt = a => { string s = AmountText(a); return comma ? s.Replace(".", ",") : s; };
            var h = ZUGFeRDData.HeaderExchangedDocument;
            var st = ZUGFeRDData.TradeSettlement;
            var m = st.MonetarySummation;
            string vat = "";
            // Only the first tax entry's rate is shown; the same holds for payment means and terms
            // below.
            if (st.TradeTAX != null && st.TradeTAX.Length > 0) vat = amt(st.TradeTAX[0].RateApplicablePercent);
            string iban = "", bic = "", bank = "";
            if (st.PaymentMeans != null && st.PaymentMeans.Length > 0) { iban = st.PaymentMeans[0].CreditorFinancialAccount.IBANID; bic = st.PaymentMeans[0].CreditorFinancialAccount.FinancialInstitution.BICID; bank = st.PaymentMeans[0].CreditorFinancialAccount.FinancialInstitution.Name; }
            string terms = "", due = "";
            if (st.TradePaymentTerms != null && st.TradePaymentTerms.Length > 0) { terms = st.TradePaymentTerms[0].Description; due = Docx_FormatDate(st.TradePaymentTerms[0].DueDate.Document_Date); }
            string notes = h.Document_Note == null ? "" : string.Join(" ", h.Document_Note.Select(n => n.Content ?? ""));
            // Ignoring case lets a template write {invoiceid} as well.
            var v = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "InvoiceID", h.Document_ID }, { "InvoiceDate", Docx_FormatDate(h.Document_Date) }, { "InvoiceType", ((int)(h.Document_Type == 0 ? iXML.DocumentType.Invoice : h.Document_Type)).ToString(CultureInfo.InvariantCulture) },
                { "InvoiceName", h.Document_Name }, { "Note", notes }, { "Currency", st.InvoiceCurrencyCode },
                { "SellerName", ZUGFeRDData.Seller.Name }, { "SellerStreet", ZUGFeRDData.Seller.AddressLine1 }, { "SellerPostCode", ZUGFeRDData.Seller.PostCode }, { "SellerCity", ZUGFeRDData.Seller.City },
                { "SellerCountry", ZUGFeRDData.Seller.Country }, { "SellerVAT", get_VATNumber(false) }, { "SellerEmail", ZUGFeRDData.Seller.email }, { "SellerPhone", ZUGFeRDData.Seller.Telephone }, { "SellerContact", ZUGFeRDData.Seller.PersonName },
                { "BuyerName", ZUGFeRDData.Buyer.Name }, { "BuyerStreet", ZUGFeRDData.Buyer.AddressLine1 }, { "BuyerPostCode", ZUGFeRDData.Buyer.PostCode }, { "BuyerCity", ZUGFeRDData.Buyer.City },
                { "BuyerCountry", ZUGFeRDData.Buyer.Country }, { "BuyerVAT", get_VATNumber(true) }, { "BuyerID", ZUGFeRDData.Buyer.ID }, { "BuyerReference", ZUGFeRDData.Buyer.BuyerReference },
                { "OrderReference", ZUGFeRDData.Buyer.OrderReferencedDocument.IssuerAssignedID }, { "DeliveryDate", Docx_FormatDate(ZUGFeRDData.SupplyChain.ActualDeliveryDate.Document_Date) },
                { "PaymentTerms", terms }, { "DueDate", due }, { "PaymentReference", st.PaymentReference }, { "IBAN", iban }, { "BIC", bic }, { "BankName", bank },
                { "TaxPercent", vat }, { "LineTotal", amt(m.LineTotalAmount.wx) }, { "AllowanceTotal", amt(m.AllowanceTotalAmount.wx) }, { "ChargeTotal", amt(m.ChargeTotalAmount.wx) },
                { "TaxBasis", amt(m.TaxBasisTotalAmount.wx) }, { "TaxTotal", amt(m.TaxTotalAmount.wx) }, { "GrandTotal", amt(m.GrandTotalAmount.wx) }, { "Prepaid", amt(m.TotalPrepaidAmount.wx) }, { "DuePayable", amt(m.DuePayableAmount.wx) },
            };
            return v;
        }

        private Dictionary<string, string> DocxItemValues(int i, bool comma)
        {
            Func<string, string> amt = a => { string s = AmountText(a); return comma ? s.Replace(".", ",") : s; };
            var it = ZUGFeRDData.TradeItems[i];
            // The quantity is raw text and does not pass through AmountText, so the comma is
            // applied separately.
            string qty = it.TradeDelivery.BilledQuantity.BasisQuantity ?? "";
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "ItemNo", (it.PositionNumber_LineID ?? "").Trim() == "" ? (i + 1).ToString(CultureInfo.InvariantCulture) : it.PositionNumber_LineID },
                { "ItemID", it.TradeProduct.SellerAssignedID }, { "ItemName", it.TradeProduct.Name.Value }, { "ItemDescription", it.TradeProduct.Description.Value },
                { "ItemQuantity", comma ? qty.Replace(".", ",") : qty }, { "ItemUnit", it.TradeDelivery.BilledQuantity.UnitCode },
                { "ItemPrice", amt(it.TradeAgreement.NetPriceProductTradePrice.ChargeAmount.wx) }, { "ItemTaxPercent", amt(it.TradeSettlement.TradeTax.RateApplicablePercent) },
                { "ItemTotal", amt(it.TradeSettlement.Monetary_Summation.LineTotalAmount.wx) },
            };
        }

        /// <summary>Replaces {Name} placeholders in one paragraph; the text ends up in its first run.</summary>
        private static bool ReplaceInParagraph(XElement p, Dictionary<string, string> values)
        {
            // Word often splits one placeholder such as {InvoiceID} over several runs. Joining all
            // w:t texts finds it anyway. The whole paragraph then takes the formatting of its
            // first run.
            var texts = p.Descendants(W + "t").ToList();
            if (texts.Count == 0) return false;
            string all = string.Concat(texts.Select(t => t.Value));
            if (!all.Contains("{")) return false;
            bool any = false;
            string result = System.Text.RegularExpressions.Regex.Replace(all, @"\{(\w+)\}", mt =>
            {
                string val;
                // Unknown names stay as written. During the header pass, {Item...} names therefore
                // survive, and a paragraph holding only unknown names is left untouched.
                if (!values.TryGetValue(mt.Groups[1].Value, out val)) return mt.Value;
                any = true;
                return val ?? "";
            });
            if (!any) return false;
            texts[0].Value = result;
            // preserve keeps leading and trailing spaces of the joined text.
            texts[0].SetAttributeValue(XNamespace.Xml + "space", "preserve");
            foreach (var t in texts.Skip(1)) t.Value = "";
            return true;
        }

        private static XElement Paragraph(string text, bool bold = false)
        {
            var r = new XElement(W + "r");
            if (bold) r.Add(new XElement(W + "rPr", new XElement(W + "b")));
            r.Add(new XElement(W + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), text ?? ""));
            return new XElement(W + "p", r);
        }

        private void FillDocx(XDocument doc, bool comma)
        {
            var body = doc.Root.Element(W + "body");
            if (body == null) { body = new XElement(W + "body"); doc.Root.Add(body); }
            var values = DocxValues(comma);
            int items = TradeItemsCount;
            bool used = false;

            // The list is a snapshot, because rows are added and removed during the loop.
            foreach (var row in body.Descendants(W + "tr").ToList())
            {
                string text = string.Concat(row.Descendants(W + "t").Select(t => t.Value));
                // A row counts as an item template when its text holds any {Item...} placeholder.
                // A copy per line item goes before it, then the template is removed. With zero
                // items the row simply disappears.
                if (!System.Text.RegularExpressions.Regex.IsMatch(text, @"\{Item\w*\}")) continue;
                for (int i = 0; i < items; i++)
                {
                    var copy = new XElement(row);
                    var iv = DocxItemValues(i, comma);
                    // Only item names are filled here. Header placeholders in the same row are
                    // filled by the paragraph pass below, since the copies are already in the
                    // body.
                    foreach (var p in copy.Descendants(W + "p").ToList()) ReplaceInParagraph(p, iv);
                    row.AddBeforeSelf(copy);
                }
                row.Remove();
                // An item row marks the template as used even with zero items, so no plain block
                // is appended.
                used = true;
            }
            foreach (var p in body.Descendants(W + "p").ToList())
                used |= ReplaceInParagraph(p, values);
            if (used) return;

            // A template without placeholders: the invoice follows its text.
            var block = new List<XElement>();
            // Every key read below is defined in DocxValues; an unknown key would throw.
            Func<string, string> v = k => values[k] ?? "";
            block.Add(Paragraph(((v("InvoiceName") != "" ? v("InvoiceName") : "Rechnung / Invoice") + " " + v("InvoiceID")).Trim(), true));
            block.Add(Paragraph("Datum / Date: " + v("InvoiceDate") + (v("DeliveryDate") != "" ? "   Lieferdatum / Delivery: " + v("DeliveryDate") : "")));
            block.Add(Paragraph(string.Join(", ", new[] { v("SellerName"), v("SellerStreet"), (v("SellerPostCode") + " " + v("SellerCity")).Trim(), v("SellerCountry") }.Where(s => s.Trim() != "")) + (v("SellerVAT") != "" ? "  USt-ID / VAT: " + v("SellerVAT") : "")));
            block.Add(Paragraph(""));
            block.Add(Paragraph(v("BuyerName"), true));
            foreach (string line in new[] { v("BuyerStreet"), (v("BuyerPostCode") + " " + v("BuyerCity")).Trim(), v("BuyerCountry") })
                if (line.Trim() != "") block.Add(Paragraph(line));
            if (v("BuyerReference") != "") block.Add(Paragraph("Käuferreferenz / Buyer reference: " + v("BuyerReference")));
            if (v("OrderReference") != "") block.Add(Paragraph("Bestellung / Order: " + v("OrderReference")));
            block.Add(Paragraph(""));
            block.Add(Paragraph("Pos\tMenge / Qty\tBezeichnung / Item\tPreis / Price\tUSt / VAT %\tBetrag / Amount", true));
            for (int i = 0; i < items; i++)
            {
                var iv = DocxItemValues(i, comma);
                block.Add(Paragraph(iv["ItemNo"] + "\t" + (iv["ItemQuantity"] + " " + iv["ItemUnit"]).Trim() + "\t" + iv["ItemName"] + "\t" + iv["ItemPrice"] + "\t" + iv["ItemTaxPercent"] + "\t" + iv["ItemTotal"]));
            }
            block.Add(Paragraph(""));
            block.Add(Paragraph("Netto / Net: " + v("TaxBasis") + " " + v("Currency")));
            block.Add(Paragraph("USt / VAT: " + v("TaxTotal") + " " + v("Currency")));
            block.Add(Paragraph("Gesamt / Total: " + v("GrandTotal") + " " + v("Currency"), true));
            // Compares the dot form of the amount, since the displayed value may use a comma
            // ("0,00"). The line appears only for a nonzero prepaid amount.
            if (v("Prepaid") != "" && AmountText(ZUGFeRDData.TradeSettlement.MonetarySummation.TotalPrepaidAmount.wx) != "0.00") block.Add(Paragraph("Bereits bezahlt / Prepaid: " + v("Prepaid") + " " + v("Currency")));
            block.Add(Paragraph("Zahlbetrag / Amount due: " + v("DuePayable") + " " + v("Currency"), true));
            if (v("PaymentTerms") != "" || v("DueDate") != "") block.Add(Paragraph((v("PaymentTerms") + (v("DueDate") != "" ? "  Fällig / Due: " + v("DueDate") : "")).Trim()));
            if (v("IBAN") != "") block.Add(Paragraph("IBAN: " + v("IBAN") + (v("BIC") != "" ? "  BIC: " + v("BIC") : "") + (v("BankName") != "" ? "  " + v("BankName") : "")));
            if (v("Note") != "") block.Add(Paragraph(v("Note")));
            // sectPr has to stay the last child of the body, so the block goes before it.
            var sect = body.Elements(W + "sectPr").LastOrDefault();
            if (sect != null) sect.AddBeforeSelf(block); else body.Add(block);
        }

        // ------------------------------------------------------------------ embedding

        /// <summary>
        /// Embeds the invoice XML into a copy of the PDF as its Factur-X / ZUGFeRD attachment:
        /// the file factur-x.xml (xrechnung.xml for an XRechnung) with its relationship
        /// (Alternative, Data for MINIMUM and BASIC WL) in the catalog's /AF, the PDF/A-3 and
        /// Factur-X XMP metadata, the document info; the additional file and those given to
        /// AddFile2Attach go along as Supplement. A blank output path writes
        /// name_zugferd.pdf next to the input.
        /// </summary>
        private bool MergeXMLIntoPDF_old(string XMLPath, string PDFInputPath, string PDFOutputPath, bool DoOverWrite, string AdditionalFile, string LicenseKey, string Author, string Title, string Subject, string Keywords, string a, string b)
        {
            try
            {
                if (!PdfWorkLicensed(LicenseKey)) return false;
                // GetFullPath gives a directory even for a bare file name.
                if (Strings_Trim(PDFOutputPath) == "")
                    PDFOutputPath = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(PDFInputPath)), Path.GetFileNameWithoutExtension(PDFInputPath) + "_zugferd.pdf");
                if (File.Exists(PDFOutputPath) && !DoOverWrite) { Last_Error = "PDFOutputPath exists: " + PDFOutputPath; return false; }

                byte[] xml = File.ReadAllBytes(XMLPath);
                // The profile and the file name come from the XML itself.
                var probe = new XML();
                // The licence was already checked by PdfWorkLicensed; the probe only reads the
                // profile.
                probe._licensed = true;
                var xdoc = new System.Xml.XmlDocument();
                // A leading byte order mark would otherwise be a character before the root
                // element.
                xdoc.LoadXml(Encoding.UTF8.GetString(xml).TrimStart('\uFEFF'));
                probe.FillFromDocument(xdoc);
                string guideline = probe.ZUGFeRDData.SpecifiedExchangedDocumentContext.GuidelineSpecifiedDocumentContextParameterSTR ?? "";
                var profile = probe.ZUGFeRD_Profile;
                bool xrechnung = profile == iXML.ZUGFeRDProfile.xrechnung;
                string level = profile == iXML.ZUGFeRDProfile.minimum ? "MINIMUM" : profile == iXML.ZUGFeRDProfile.basicwl ? "BASIC WL" : profile == iXML.ZUGFeRDProfile.basic ? "BASIC" : profile == iXML.ZUGFeRDProfile.extended ? "EXTENDED" : xrechnung ? "XRECHNUNG" : "EN 16931";
                // MINIMUM and BASIC WL carry no full invoice, so their XML is Data rather than
                // Alternative.
                string relation = profile == iXML.ZUGFeRDProfile.minimum || profile == iXML.ZUGFeRDProfile.basicwl ? "Data" : "Alternative";
                string fileName = xrechnung ? "xrechnung.xml" : "factur-x.xml";

                using (var pdf = PdfSharp.Pdf.IO.PdfReader.Open(PDFInputPath, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify))
                {
                    // A fresh array: any /AF the input had is replaced at the assignment below,
                    // whereas AddAttachments2PDF extends it.
                    var af = new PdfSharp.Pdf.PdfArray(pdf);
                    EmbedFile(pdf, af, fileName, xml, "text/xml", relation, "Factur-X/ZUGFeRD invoice");
                    var extra = new List<string>();
                    if (Strings_Trim(AdditionalFile) != "") extra.Add(AdditionalFile.Trim());
                    if (AdditionalFiles != null) extra.AddRange(AdditionalFiles.Where(f => Strings_Trim(f) != ""));
                    // Distinct compares path strings ordinally, so two spellings of one file are
                    // both embedded.
                    foreach (string f in extra.Distinct())
                        EmbedFile(pdf, af, Path.GetFileName(f), File.ReadAllBytes(f), MimeOf(f), "Supplement", Path.GetFileName(f));
                    pdf.Internals.Catalog.Elements["/AF"] = af;

                    if (Strings_Trim(Author) != "") pdf.Info.Author = Author;
                    if (Strings_Trim(Title) != "") pdf.Info.Title = Title;
                    if (Strings_Trim(Subject) != "") pdf.Info.Subject = Subject;
                    if (Strings_Trim(Keywords) != "") pdf.Info.Keywords = Keywords;

                    // Built after the Info fields are set so title, author and subject match the
                    // document info.
                    string xmp = FacturXMetadata(pdf.Info.Title, pdf.Info.Author, pdf.Info.Subject, pdf.Info.Producer, fileName, level, xrechnung ? "3.0" : "1.0");
                    pdf.Save(PDFOutputPath);
                    // PDFsharp writes its own XMP on every save; the Factur-X packet replaces it in an
                    // incremental update.
                    File.WriteAllBytes(PDFOutputPath, AppendMetadata(File.ReadAllBytes(PDFOutputPath), Encoding.UTF8.GetBytes(xmp)));
                }
                return File.Exists(PDFOutputPath);
            }
            catch (Exception ex)
            {
                Last_Error = "MergeXMLIntoPDF: " + ex.Message;
                return false;
            }
        }

        private static string Strings_Trim(string s) { return (s ?? "").Trim(); }

        /// <summary>
        /// The licence check of the PDF work, as PrintPDFDocument makes it: the object's own state,
        /// a licence found earlier in the process, or the key; otherwise "License Problem".
        /// </summary>
        private bool PdfWorkLicensed(string LicenseKey)
        {
            if (Strings_Trim(LicenseKey) == "") LicenseKey = LicenseString;
            // The key is only checked when nothing is licensed yet; a blank key falls back to
            // LicenseString.
            if (!_licensed && !ZUGFeRDCache.SomethingIsLicensed && Strings_Trim(LicenseKey) != "") get_Licensed(LicenseKey);
            if (_licensed || ZUGFeRDCache.SomethingIsLicensed) return true;
            // An existing error text is kept rather than overwritten.
            if (Strings_Trim(Last_Error) == "") { Last_Error = "License Problem"; Last_Error_Code = 2; }
            return false;
        }

        /// <summary>
        /// Writes text as a PDF: A4 pages, lines wrapped at the margins, tabs as four spaces, the
        /// font and size given (Courier New 10 pt when blank) and the line distance (1.2 times the
        /// size when 0). A letterhead PDF's first page is drawn under every page, or under the
        /// first only.
        /// </summary>
        public virtual bool Ascii2PDF(string AsciiText, string OutputFile = "", string Font_name = "", double Font_Size = 0.0, double Line_Distance = 0.0, string LetterHeadPath = "", bool LetterheadOnFirstPageOnly = false)
        {
            try
            {
                if (!PdfWorkLicensed("")) return false;
                if (Strings_Trim(OutputFile) == "") { Last_Error = "Ascii2PDF: OutputFile not specified"; return false; }
                // A fallback resolver is set only when none exists, so a resolver the application
                // installed is kept.
                if (PdfSharp.Fonts.GlobalFontSettings.FontResolver == null && PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver == null)
                    PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
                if (Font_Size <= 0) Font_Size = 10;
                if (Line_Distance <= 0) Line_Distance = Font_Size * 1.2;
                var font = new PdfSharp.Drawing.XFont(Strings_Trim(Font_name) == "" ? "Courier New" : Font_name.Trim(), Font_Size);
                PdfSharp.Drawing.XPdfForm letterhead = Strings_Trim(LetterHeadPath) != "" ? PdfSharp.Drawing.XPdfForm.FromFile(LetterHeadPath) : null;
                // 56 pt is about 2 cm. On A4 (595 pt wide) that leaves 483 pt for text.
                const double margin = 56;
                using (var pdf = new PdfSharp.Pdf.PdfDocument())
                {
                    PdfSharp.Drawing.XGraphics gfx = null;
                    PdfSharp.Pdf.PdfPage page = null;
                    double y = 0;
                    Action newPage = () =>
                    {
                        if (gfx != null) gfx.Dispose();
                        page = pdf.AddPage();
                        page.Size = PdfSharp.PageSize.A4;
                        gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page);
                        // PageCount is 1 right after the first page is added.
                        if (letterhead != null && (!LetterheadOnFirstPageOnly || pdf.PageCount == 1))
                            gfx.DrawImage(letterhead, 0, 0, page.Width.Point, page.Height.Point);
                        y = margin;
                    };
                    newPage();
                    double width = page.Width.Point - 2 * margin;
                    foreach (string raw in (AsciiText ?? "").Replace("\r\n", "\n").Replace("\r", "\n").Split('\n'))
                    {
                        string rest = raw.Replace("\t", "    ");
                        do
                        {
                            // The longest part that fits; a word too long for a line is cut.
                            int take = rest.Length;
                            // Shrinks to the last space before the cut, else by one character.
                            // take stays at least 1, so every pass draws something and the loop
                            // ends even when one character is wider than the line.
                            while (take > 1 && gfx.MeasureString(rest.Substring(0, take), font).Width > width)
                            {
                                // Searches positions 1 to take-1; a space at position 0 is ignored
                                // so take never becomes 0.
                                int space = rest.LastIndexOf(' ', take - 1, take - 1);
                                take = space > 0 ? space : take - 1;
                            }
                            if (y + Line_Distance > page.Height.Point - margin) newPage();
                            // DrawString places the baseline at y, so adding the size puts the
                            // line's top near y.
                            gfx.DrawString(rest.Substring(0, take), font, PdfSharp.Drawing.XBrushes.Black, margin, y + Font_Size);
                            y += Line_Distance;
                            // An empty input line still runs the loop once, so blank lines keep
                            // their height.
                            rest = rest.Substring(take).TrimStart(' ');
                        } while (rest.Length > 0);
                    }
                    gfx.Dispose();
                    pdf.Save(OutputFile);
                }
                return true;
            }
            catch (Exception ex)
            {
                Last_Error = "Ascii2PDF: " + ex.Message;
                return false;
            }
        }

        /// <summary>Embeds the listed files into a copy of the PDF (relationship Supplement, listed in /AF).</summary>
        public virtual bool AddAttachments2PDF(string InputPDF, string[] AttachmentFileList, string OutPutPDF, bool DoOverWrite, string Licensekey)
        {
            try
            {
                if (!PdfWorkLicensed(Licensekey)) return false;
                if (!File.Exists(InputPDF)) { Last_Error = "AddAttachments2PDF: " + InputPDF + " not found"; return false; }
                if (File.Exists(OutPutPDF) && !DoOverWrite) { Last_Error = "AddAttachments2PDF: " + OutPutPDF + " exists"; return false; }
                using (var pdf = PdfSharp.Pdf.IO.PdfReader.Open(InputPDF, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify))
                {
                    var af = pdf.Internals.Catalog.Elements.GetArray("/AF") ?? new PdfSharp.Pdf.PdfArray(pdf);
                    foreach (string f in AttachmentFileList ?? new string[0])
                    {
                        if (Strings_Trim(f) == "") continue;
                        if (!File.Exists(f)) { Last_Error = "AddAttachments2PDF: " + f + " not found"; return false; }
                        EmbedFile(pdf, af, Path.GetFileName(f), File.ReadAllBytes(f), MimeOf(f), "Supplement", Path.GetFileName(f));
                    }
                    pdf.Internals.Catalog.Elements["/AF"] = af;
                    pdf.Save(OutPutPDF);
                }
                return true;
            }
            catch (Exception ex)
            {
                Last_Error = "AddAttachments2PDF: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Gives a PDF a new fingerprint: saved again with a new document ID and modification date,
        /// its content unchanged, so its bytes (and hash) differ from the input.
        /// </summary>
        public virtual byte[] ChangePDF_hashFingerPrint(byte[] InputBytes, string PDFPassword = "", string Licensekey = "")
        {
            try
            {
                // An empty array signals failure here and in the catch.
                if (!PdfWorkLicensed(Licensekey)) return new byte[0];
                using (var input = new MemoryStream(InputBytes))
                using (var pdf = Strings_Trim(PDFPassword) == "" ? PdfSharp.Pdf.IO.PdfReader.Open(input, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify) : PdfSharp.Pdf.IO.PdfReader.Open(input, PDFPassword, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify))
                using (var output = new MemoryStream())
                {
                    // PDFsharp writes a fresh document ID on every save; the date changes as well.
                    pdf.Info.ModificationDate = DateTime.Now;
                    pdf.Save(output);
                    return output.ToArray();
                }
            }
            catch (Exception ex)
            {
                Last_Error = "ChangePDF_hashFingerPrint: " + ex.Message;
                return new byte[0];
            }
        }

        /// <summary>Adds one embedded file with its file specification (name, MIME type, relationship) and lists it in /AF.</summary>
        private static void EmbedFile(PdfSharp.Pdf.PdfDocument pdf, PdfSharp.Pdf.PdfArray af, string name, byte[] data, string mime, string relation, string description)
        {
            pdf.AddEmbeddedFile(name, new MemoryStream(data));
            var names = pdf.Internals.Catalog.Elements.GetDictionary("/Names");
            var files = names?.Elements.GetDictionary("/EmbeddedFiles");
            var arr = files?.Elements.GetArray("/Names");
            // Without a name tree the file is still embedded, but gets no relationship and no /AF
            // entry.
            if (arr == null) return;
            // The /Names array alternates key and value, hence the step of two.
            for (int i = 0; i + 1 < arr.Elements.Count; i += 2)
            {
                var key = arr.Elements[i] as PdfSharp.Pdf.PdfString;
                if (key == null || key.Value != name) continue;
                // A name tree value may be an indirect reference or a direct dictionary.
                var spec = (arr.Elements[i + 1] as PdfSharp.Pdf.Advanced.PdfReference)?.Value as PdfSharp.Pdf.PdfDictionary ?? arr.Elements[i + 1] as PdfSharp.Pdf.PdfDictionary;
                if (spec == null) return;
                spec.Elements["/F"] = new PdfSharp.Pdf.PdfString(name);
                spec.Elements["/UF"] = new PdfSharp.Pdf.PdfString(name);
                spec.Elements["/Desc"] = new PdfSharp.Pdf.PdfString(description);
                spec.Elements["/AFRelationship"] = new PdfSharp.Pdf.PdfName("/" + relation);
                var ef = spec.Elements.GetDictionary("/EF");
                var stream = (ef?.Elements["/F"] as PdfSharp.Pdf.Advanced.PdfReference)?.Value as PdfSharp.Pdf.PdfDictionary;
                if (stream != null)
                {
                    stream.Elements["/Subtype"] = new PdfSharp.Pdf.PdfName("/" + mime);
                    var parms = new PdfSharp.Pdf.PdfDictionary(pdf);
                    parms.Elements["/ModDate"] = new PdfSharp.Pdf.PdfDate(DateTime.Now);
                    parms.Elements["/Size"] = new PdfSharp.Pdf.PdfInteger(data.Length);
                    stream.Elements["/Params"] = parms;
                }
                // /AF lists the same object the name tree holds, so both refer to one file
                // specification.
                af.Elements.Add(arr.Elements[i + 1]);
                return;
            }
        }

        /// <summary>
        /// Appends an incremental update to a PDF with a classic cross-reference table: a new
        /// metadata stream and a new revision of the catalog that points to it (also PDFForms' XMP).
        /// </summary>
        internal static byte[] AppendMetadata(byte[] pdf, byte[] xmp)
        {
            // ISO-8859-1 maps every byte to exactly one char and back, so string indices are byte
            // offsets and the original bytes survive the round trip unchanged.
            var latin = Encoding.GetEncoding(28591);
            string text = latin.GetString(pdf);
            // Singleline lets the dictionary span lines. Incremental updates are appended, so the
            // last match is the newest trailer. A file with only a cross-reference stream has no
            // trailer keyword and throws here.
            var trailers = System.Text.RegularExpressions.Regex.Matches(text, @"trailer\s*<<(.*?)>>[^\n]*\n\s*startxref\s*(\d+)", System.Text.RegularExpressions.RegexOptions.Singleline);
            if (trailers.Count == 0) throw new InvalidDataException("no trailer to update");
            var t = trailers[trailers.Count - 1];
            string dict = t.Groups[1].Value;
            string prev = t.Groups[2].Value;
            int root = int.Parse(System.Text.RegularExpressions.Regex.Match(dict, @"/Root\s*(\d+)\s+0\s+R").Groups[1].Value, CultureInfo.InvariantCulture);
            // /Size is one more than the highest object number, so it is the free number for the
            // new metadata object. With /Size 20 the metadata becomes object 20 and the new
            // trailer says /Size 21.
            int size = int.Parse(System.Text.RegularExpressions.Regex.Match(dict, @"/Size\s*(\d+)").Groups[1].Value, CultureInfo.InvariantCulture);
            // The lookbehind requires the object header at the start of a line. The last match is
            // the catalog's latest revision.
            var objs = System.Text.RegularExpressions.Regex.Matches(text, @"(?<=[\r\n])" + root.ToString(CultureInfo.InvariantCulture) + @"\s+0\s+obj\s*<<");
            if (objs.Count == 0) throw new InvalidDataException("no catalog to update");
            // The catalog dictionary up to its own closing >>, nested dictionaries included.
            int start = objs[objs.Count - 1].Index + objs[objs.Count - 1].Length - 2, depth = 0, end = start;
            for (int i = start; i < text.Length - 1; i++)
            {
                if (text[i] == '<' && text[i + 1] == '<') { depth++; i++; }
                else if (text[i] == '>' && text[i + 1] == '>') { depth--; i++; if (depth == 0) { end = i + 1; break; } }
            }
            // Any old /Metadata reference is dropped so the new catalog holds exactly one.
            string catalog = System.Text.RegularExpressions.Regex.Replace(text.Substring(start, end - start), @"/Metadata\s*\d+\s+0\s+R", "");
            // Substring(2) drops the old opening "<<", and the new reference goes first.
            catalog = "<</Metadata " + size.ToString(CultureInfo.InvariantCulture) + " 0 R" + catalog.Substring(2);
            using (var o = new MemoryStream())
            {
                Action<string> w = x => { byte[] b = latin.GetBytes(x); o.Write(b, 0, b.Length); };
                o.Write(pdf, 0, pdf.Length);
                // The newline makes the new object start on its own line even if the file does not
                // end with one.
                w("\n");
                // Each offset is taken before its object is written, because the cross-reference
                // entries point at the "N 0 obj" line.
                long metaAt = o.Position;
                // Length is the byte count of the uncompressed packet; the stream has no filter.
                w(size.ToString(CultureInfo.InvariantCulture) + " 0 obj\n<</Type/Metadata/Subtype/XML/Length " + xmp.Length.ToString(CultureInfo.InvariantCulture) + ">>\nstream\n");
                o.Write(xmp, 0, xmp.Length);
                w("\nendstream\nendobj\n");
                long catalogAt = o.Position;
                w(root.ToString(CultureInfo.InvariantCulture) + " 0 obj\n" + catalog + "\nendobj\n");
                long xrefAt = o.Position;
                // Subsection 0 1 is the head of the free list. Then come one-entry subsections for
                // the catalog and the metadata object. Each entry is 20 bytes, for example
                // "0000012345 00000 n\r\n".
                w("xref\n0 1\n0000000000 65535 f\r\n" + root.ToString(CultureInfo.InvariantCulture) + " 1\n" + catalogAt.ToString("D10", CultureInfo.InvariantCulture) + " 00000 n\r\n" + size.ToString(CultureInfo.InvariantCulture) + " 1\n" + metaAt.ToString("D10", CultureInfo.InvariantCulture) + " 00000 n\r\n");
                string newDict = System.Text.RegularExpressions.Regex.Replace(dict, @"/Prev\s*\d+", "");
                // /Prev must point to the previous cross-reference section (the old startxref
                // value), and /Size must cover the new object.
                newDict = System.Text.RegularExpressions.Regex.Replace(newDict, @"/Size\s*\d+", "/Size " + (size + 1).ToString(CultureInfo.InvariantCulture)) + "/Prev " + prev;
                // startxref gives the byte offset of the section just written.
                w("trailer\n<<" + newDict + ">>\nstartxref\n" + xrefAt.ToString(CultureInfo.InvariantCulture) + "\n%%EOF\n");
                return o.ToArray();
            }
        }

        /// <summary>
        /// Escapes &lt;, &gt;, &amp;, " and ' so that values cannot break the XMP.
        /// </summary>
        private static string Xe(string s) { return System.Security.SecurityElement.Escape(s ?? ""); }

        /// <summary>The XMP packet: PDF/A-3B identification, Dublin Core title/creator, and the Factur-X extension schema with its values.</summary>
        private static string FacturXMetadata(string title, string author, string subject, string producer, string fileName, string level, string version)
        {
            // zzz writes the UTC offset, for example +01:00.
            string now = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture);
            var sb = new StringBuilder();
            // The packet header carries U+FEFF in begin, as the XMP packet wrapper requires.
            sb.Append("<?xpacket begin=\"\uFEFF\" id=\"W5M0MpCehiHzreSzNTczkc9d\"?>\n");
            sb.Append("<x:xmpmeta xmlns:x=\"adobe:ns:meta/\"><rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">\n");
            sb.Append("<rdf:Description rdf:about=\"\" xmlns:pdfaid=\"http://www.aiim.org/pdfa/ns/id/\"><pdfaid:part>3</pdfaid:part><pdfaid:conformance>B</pdfaid:conformance></rdf:Description>\n");
            sb.Append("<rdf:Description rdf:about=\"\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\"><dc:format>application/pdf</dc:format>");
            if ((title ?? "") != "") sb.Append("<dc:title><rdf:Alt><rdf:li xml:lang=\"x-default\">" + Xe(title) + "</rdf:li></rdf:Alt></dc:title>");
            if ((author ?? "") != "") sb.Append("<dc:creator><rdf:Seq><rdf:li>" + Xe(author) + "</rdf:li></rdf:Seq></dc:creator>");
            if ((subject ?? "") != "") sb.Append("<dc:description><rdf:Alt><rdf:li xml:lang=\"x-default\">" + Xe(subject) + "</rdf:li></rdf:Alt></dc:description>");
            sb.Append("</rdf:Description>\n");
            if ((producer ?? "") != "") sb.Append("<rdf:Description rdf:about=\"\" xmlns:pdf=\"http://ns.adobe.com/pdf/1.3/\"><pdf:Producer>" + Xe(producer) + "</pdf:Producer></rdf:Description>\n");
            sb.Append("<rdf:Description rdf:about=\"\" xmlns:xmp=\"http://ns.adobe.com/xap/1.0/\"><xmp:ModifyDate>" + now + "</xmp:ModifyDate><xmp:MetadataDate>" + now + "</xmp:MetadataDate></rdf:Description>\n");
            sb.Append("<rdf:Description rdf:about=\"\" xmlns:fx=\"urn:factur-x:pdfa:CrossIndustryDocument:invoice:1p0#\"><fx:DocumentType>INVOICE</fx:DocumentType><fx:DocumentFileName>" + Xe(fileName) + "</fx:DocumentFileName><fx:Version>" + Xe(version) + "</fx:Version><fx:ConformanceLevel>" + Xe(level) + "</fx:ConformanceLevel></rdf:Description>\n");
            sb.Append("<rdf:Description rdf:about=\"\" xmlns:pdfaExtension=\"http://www.aiim.org/pdfa/ns/extension/\" xmlns:pdfaSchema=\"http://www.aiim.org/pdfa/ns/schema#\" xmlns:pdfaProperty=\"http://www.aiim.org/pdfa/ns/property#\"><pdfaExtension:schemas><rdf:Bag><rdf:li rdf:parseType=\"Resource\">");
            sb.Append("<pdfaSchema:schema>Factur-X PDFA Extension Schema</pdfaSchema:schema><pdfaSchema:namespaceURI>urn:factur-x:pdfa:CrossIndustryDocument:invoice:1p0#</pdfaSchema:namespaceURI><pdfaSchema:prefix>fx</pdfaSchema:prefix><pdfaSchema:property><rdf:Seq>");
            foreach (var p in new[] { new[] { "DocumentFileName", "name of the embedded XML invoice file" }, new[] { "DocumentType", "INVOICE" }, new[] { "Version", "The actual version of the Factur-X XML schema" }, new[] { "ConformanceLevel", "The conformance level of the embedded Factur-X data" } })
                sb.Append("<rdf:li rdf:parseType=\"Resource\"><pdfaProperty:name>" + p[0] + "</pdfaProperty:name><pdfaProperty:valueType>Text</pdfaProperty:valueType><pdfaProperty:category>external</pdfaProperty:category><pdfaProperty:description>" + p[1] + "</pdfaProperty:description></rdf:li>");
            sb.Append("</rdf:Seq></pdfaSchema:property></rdf:li></rdf:Bag></pdfaExtension:schemas></rdf:Description>\n");
            sb.Append("</rdf:RDF></x:xmpmeta>\n<?xpacket end=\"w\"?>");
            return sb.ToString();
        }
    }
}
