using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using CyleNix;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The invoice editor (ZUGFeRD_Form) and the validation windows, driven through their own
    /// handlers. The SDK object of the editor is put into its licensed state through its own field
    /// (LicKey refuses every key); file dialogs and message boxes are answered by ModalDriver.
    /// </summary>
    public class EditorTests
    {
        /// <summary>
        /// Reaches private handlers and fields of the forms as well as public and static members.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// A Type as target calls a static method. The first method with the name and argument
        /// count is taken, so overloads of equal length are not told apart. The handler's own
        /// exception is thrown instead of its reflection wrapper, so tests see it.
        /// </summary>
        internal static object Call(object target, string name, params object[] args)
        {
            Type t = target as Type ?? target.GetType();
            MethodInfo m = t.GetMethods(Any).First(x => x.Name == name && x.GetParameters().Length == args.Length);
            try
            {
                return m.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// A private field declared in a base class is not found, and a name that matches no field
        /// throws NullReferenceException.
        /// </summary>
        internal static object Field(object target, string name)
        {
            return target.GetType().GetField(name, Any).GetValue(target);
        }

        /// <summary>
        /// A new directory under the temp path on each call, so tests never see each other's files;
        /// it is not removed afterwards.
        /// </summary>
        internal static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "editor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Opens the editor (its Load runs) with its SDK object licensed.</summary>
        internal static ZUGFeRD_Form OpenEditor()
        {
            ZUGFeRD_Form f = NewEditor();
            object sdk = Field(f, "alo");
            // Set before Show, because Show runs the form's Load, which then already finds the SDK
            // licensed.
            sdk.GetType().GetField("_licensed", Any).SetValue(sdk, true);
            f.Show();
            Application.DoEvents();
            return f;
        }

        // the editor takes its language from the settings: the tests read the English texts
        internal static ZUGFeRD_Form NewEditor()
        {
            // Set before the form is built, and on every editor, since the settings outlive a
            // single test.
            CyleNix.My.MySettingsProperty.Settings.GUILanguageID = "en";
            return new ZUGFeRD_Form();
        }

        private static void SetCell(ZUGFeRD_Form f, int row, string column, string value)
        {
            // Setting Value from code raises no CellEndEdit, so the handler is called by hand to
            // run what follows an edit.
            f.ItemGrid.Rows[row].Cells[column].Value = value;
            Call(f, "ItemGrid_CellEndEdit", f.ItemGrid, new DataGridViewCellEventArgs(f.ItemGrid.Columns[column].Index, row));
        }

        private static void AddItem(ZUGFeRD_Form f, string name, string quantity, string price)
        {
            Call(f, "AddItem_Click", f.AddItem, EventArgs.Empty);
            // The row added by AddItem_Click is taken to be the last one.
            int row = f.ItemGrid.Rows.Count - 1;
            SetCell(f, row, "Name", name);
            SetCell(f, row, "Quantity", quantity);
            SetCell(f, row, "Price", price);
        }

        /// <summary>Fills header, parties, account and two items (a third is added and deleted again).</summary>
        internal static void FillInvoice(ZUGFeRD_Form f)
        {
            f.ID.Text = "RE-2024-001";
            // Entered as day.month.year; after a load it reads 20240115.
            f.invdate.Text = "15.01.2024";
            f.pref.Text = "RE-2024-001";
            Postal s = f.Postal1;
            s.cname.Text = "Muster Software GmbH";
            s.street1.Text = "Hauptstr. 1";
            s.postcode.Text = "10115";
            s.city.Text = "Berlin";
            s.country.Text = "DE";
            s.vat.Text = "DE123456789";
            s.email.Text = "billing@seller.example";
            s.breference.Text = "HRB 12345, Amtsgericht Berlin";
            Postal b = f.Postal2;
            b.cname.Text = "Kunde AG";
            b.street1.Text = "Ringweg 5";
            b.postcode.Text = "80331";
            b.city.Text = "München";
            b.country.Text = "DE";
            b.breference.Text = "04011000-12345-03";
            f.Account1.iban.Text = "DE02120300000000202051";
            f.Account1.Accountname.Text = "Muster Software GmbH";
            AddItem(f, "Consulting", "2", "10.00");
            AddItem(f, "Licence", "3", "5.00");
            // The third row, index 2, is right-clicked and deleted, so two rows remain and its
            // 99.00 counts in no total.
            AddItem(f, "Discarded line", "1", "99.00");
            // a right click picks the row, the context menu deletes it
            Call(f, "ItemGrid_CellMouseClick", f.ItemGrid, new DataGridViewCellMouseEventArgs(0, 2, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)));
            Call(f, "DeleteRowToolStripMenuItem_Click", f.DeleteRowToolStripMenuItem, EventArgs.Empty);
        }

        [Fact]
        public void EditorSavesAnInvoiceOfTwoItemsAndLoadsItBackIntoAnEmptyEditor()
        {
            string xml = Path.Combine(TempDir(), "RE-2024-001.xml");
            UiThread.Run(() =>
            {
                using (ZUGFeRD_Form f = OpenEditor())
                using (ModalDriver d = new ModalDriver(f))
                {
                    FillInvoice(f);
                    // two header notes, one with a subject code, and a payment means text apart from the reference
                    FieldInfo data = typeof(ZUGFeRD_Form).GetField("invoiceData", Any);
                    // The notes and the payment means text are set on the invoice object, and the
                    // object is put back into the field before the save.
                    var z = (AlviNia.iXML.ZUGFeRD)data.GetValue(f);
                    z.HeaderExchangedDocument.Document_Note = new[] { new AlviNia.iXML.DocumentNote { Content = "Danke für Ihren Auftrag." }, new AlviNia.iXML.DocumentNote { Content = "Lieferung frei Haus", SubjectCode = "AAI" } };
                    z.TradeSettlement.PaymentMeans[0].Information = "Überweisung";
                    data.SetValue(f, z);
                    Assert.Equal(2, f.ItemGrid.Rows.Count);
                    // 2 x 10.00 + 3 x 5.00 = 35.00; 19 % of that is 6.65; 35.00 + 6.65 = 41.65,
                    // all of it due.
                    Assert.Equal("35.00", f.LineTotalAmount.Text);
                    Assert.Equal("6.65", f.TaxTotalAmount.Text);
                    Assert.Equal("41.65", f.GrandTotalAmount.Text);
                    Assert.Equal("41.65", f.DuePayableAmount.Text);
                    d.Paths.Enqueue(xml);
                    Call(f, "save1_Click", f.save1, EventArgs.Empty);
                    // On failure the assertion shows every message the driver answered.
                    Assert.True(File.Exists(xml), string.Join(" | ", d.Messages));
                    Assert.Contains("RE-2024-001", f.TextBox1.Text);
                    // The saved path is kept in the settings.
                    Assert.Equal(xml, CyleNix.My.MySettingsProperty.Settings.LastDataFile);
                }
                using (ZUGFeRD_Form g = OpenEditor())
                using (ModalDriver d = new ModalDriver(g))
                {
                    // A new editor starts empty; only the settings carry over.
                    Assert.Equal("", g.ID.Text);
                    d.Paths.Enqueue(xml);
                    Call(g, "Load1_Click", g.Load1, EventArgs.Empty);
                    Assert.Empty(d.Messages);
                    Assert.Equal("RE-2024-001", g.ID.Text);
                    Assert.Equal("20240115", g.invdate.Text);
                    // EUR is never typed in FillInvoice, yet it is saved and loaded back.
                    Assert.Equal("EUR", g.curr.Text);
                    Assert.Equal("Muster Software GmbH", g.Postal1.cname.Text);
                    Assert.Equal("DE123456789", g.Postal1.vat.Text);
                    Assert.Equal("HRB 12345, Amtsgericht Berlin", g.Postal1.breference.Text);
                    Assert.Equal("Kunde AG", g.Postal2.cname.Text);
                    Assert.Equal("04011000-12345-03", g.Postal2.breference.Text);
                    Assert.Equal("DE02120300000000202051", g.Account1.iban.Text);
                    Assert.Equal(2, g.ItemGrid.Rows.Count);
                    Assert.Equal("Consulting", g.ItemGrid.Rows[0].Cells["Name"].Value);
                    Assert.Equal("EUR", g.ItemGrid.Rows[0].Cells["Currency"].Value);
                    Assert.Equal("Licence", g.ItemGrid.Rows[1].Cells["Name"].Value);
                    // Parsed with the invariant culture, so the checks hold whatever the thread's
                    // culture: 3 x 5.00 = 15.
                    Assert.Equal(15.0, double.Parse(Convert.ToString(g.ItemGrid.Rows[1].Cells["Total"].Value), System.Globalization.CultureInfo.InvariantCulture));
                    Assert.Equal(35.0, double.Parse(g.LineTotalAmount.Text, System.Globalization.CultureInfo.InvariantCulture));
                    Assert.Equal(41.65, double.Parse(g.GrandTotalAmount.Text, System.Globalization.CultureInfo.InvariantCulture));
                    // saved again without an edit it keeps its notes, payment means text and reference; a typed note replaces the notes, a typed reference only the reference
                    Assert.Equal(":Danke für Ihren Auftrag.|AAI:Lieferung frei Haus|Überweisung|RE-2024-001", SaveNotes(g, d, Path.ChangeExtension(xml, ".again.xml")));
                    g.inote.Text = "Bitte pünktlich zahlen.";
                    g.pref.Text = "RF47 0815 2026 NEU";
                    // the save dialog opens the same window again: d knows it, a new driver answers it
                    using (ModalDriver e = new ModalDriver(g))
                        Assert.Equal(":Bitte pünktlich zahlen.|Überweisung|RF47 0815 2026 NEU", SaveNotes(g, e, Path.ChangeExtension(xml, ".typed.xml")));
                }
            });
        }

        // saves the editor's invoice and answers its header notes (subject code:text), its payment means text and its payment reference
        private static string SaveNotes(ZUGFeRD_Form f, ModalDriver d, string xml)
        {
            // Namespace of the note, payment means and reference elements in the saved XML.
            XNamespace ram = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100";
            d.Paths.Enqueue(xml);
            Call(f, "save1_Click", f.save1, EventArgs.Empty);
            Assert.Empty(d.Messages);
            XDocument x = XDocument.Load(xml);
            // A note without SubjectCode yields ":" and its text, since a missing element casts to
            // null. Information texts follow, then PaymentReference values, each in document
            // order.
            return string.Join("|", x.Descendants(ram + "IncludedNote").Select(n => (string)n.Element(ram + "SubjectCode") + ":" + (string)n.Element(ram + "Content")).Concat(x.Descendants(ram + "Information").Select(i => i.Value)).Concat(x.Descendants(ram + "PaymentReference").Select(r => r.Value)));
        }

        [Fact]
        public void SaveWithoutAnInvoiceNumberIsRefusedByBasicFieldsOK()
        {
            string dir = TempDir();
            UiThread.Run(() =>
            {
                using (ZUGFeRD_Form f = OpenEditor())
                using (ModalDriver d = new ModalDriver(f))
                {
                    FillInvoice(f);
                    // Only the invoice number is left empty, so the refusal falls on BT-1 alone.
                    f.ID.Text = "";
                    d.Paths.Enqueue(Path.Combine(dir, "x.xml"));
                    Call(f, "save1_Click", f.save1, EventArgs.Empty);
                    Assert.Equal(new[] { "Please fill in the highlighted fields." }, d.Messages);
                    // No window opens after the message: the save dialog is never reached.
                    Assert.Empty(d.Windows);
                    Assert.Equal("Invoice number (BT-1) is required", ((ErrorProvider)Field(f, "uxErrors")).GetError(f.ID));
                    // Nothing is written to the directory.
                    Assert.Empty(Directory.GetFiles(dir));
                }
            });
        }

        private static byte[] EmbeddedXml(ZUGFeRD_Form f, string pdf)
        {
            int length = 0;
            // The SDK reads back the XML embedded in the PDF; length is passed by reference.
            return ((AlviNia.XML)Field(f, "alo")).GetZUGFeRD_XMLfromPDF(pdf, "", ref length);
        }

        [Fact]
        public void TabPage5EmbedsTheXmlIntoAPdf()
        {
            string dir = TempDir();
            string xml = Path.Combine(dir, "RE-2024-001.xml");
            string plain = Path.Combine(dir, "letter.pdf");
            string output = Path.Combine(dir, "RE-2024-001_zugferd.pdf");
            UiThread.Run(() =>
            {
                SaveInvoice(xml);
                // The plain PDF carries no XML; the editor adds it.
                MakeInvoicePdf(plain, null, InvoiceLines);
                using (ZUGFeRD_Form f = OpenEditor())
                using (ModalDriver d = new ModalDriver(f))
                {
                    f.mpdf.Text = plain;
                    f.mxml.Text = xml;
                    // The embed button is enabled once both paths are filled.
                    Assert.True(f.Button3.Enabled);
                    d.Paths.Enqueue(output);
                    Call(f, "Button3_Click", f.Button3, EventArgs.Empty);
                    Assert.True(File.Exists(output), string.Join(" | ", d.Messages));
                    // The embedded XML is the saved file byte for byte, and the editor keeps the
                    // output path.
                    Assert.Equal(File.ReadAllBytes(xml), EmbeddedXml(f, output));
                    Assert.Equal(output, Field(f, "PDFAFileName"));
                }
            });
        }

        /// <summary>A DOCX of two paragraphs, the first bold.</summary>
        internal static void MakeTemplate(string docx)
        {
            // The template has three parts: the content types, the root relationship to
            // word/document.xml and the document itself.
            const string w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
            using (var zip = System.IO.Compression.ZipFile.Open(docx, System.IO.Compression.ZipArchiveMode.Create))
            {
                Action<string, string> add = (name, text) =>
                {
                    using (var s = new StreamWriter(zip.CreateEntry(name).Open()))
                        s.Write(text);
                };
                add("[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>");
                add("_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>");
                // The first paragraph's run is bold through w:b; the second is plain.
                add("word/document.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><w:document xmlns:w=\"" + w + "\"><w:body><w:p><w:r><w:rPr><w:b/></w:rPr><w:t>Muster Software GmbH</w:t></w:r></w:p><w:p><w:r><w:t>Thank you for your order.</w:t></w:r></w:p></w:body></w:document>");
            }
        }

        [Fact]
        public void TabPage8MakesAPdfFromADocxTemplate()
        {
            string dir = TempDir();
            string xml = Path.Combine(dir, "RE-2024-001.xml");
            string docx = Path.Combine(dir, "template.docx");
            string output = Path.Combine(dir, "RE-2024-001.pdf");
            UiThread.Run(() =>
            {
                SaveInvoice(xml);
                MakeTemplate(docx);
                using (ZUGFeRD_Form f = OpenEditor())
                using (ModalDriver d = new ModalDriver(f))
                {
                    f.xml2pdf_xml.Text = xml;
                    f.xml2pdf_docx.Text = docx;
                    // Unchecked, so the PDF is made without signing.
                    f.Sign1.Checked = false;
                    d.Paths.Enqueue(output);
                    Call(f, "Button9_Click", f.Button9, EventArgs.Empty);
                    Assert.True(File.Exists(output), string.Join(" | ", d.Messages));
                    Assert.Equal(File.ReadAllBytes(xml), EmbeddedXml(f, output));
                    using (var pdf = UglyToad.PdfPig.PdfDocument.Open(output))
                        Assert.Contains("Thank you for your order.", string.Join("\n", pdf.GetPages().Select(p => p.Text)));
                }
            });
        }

        [Fact]
        public void WithoutALicenceAMadeUpKeyIsRefusedAndNothingIsSaved()
        {
            string xml = Path.Combine(TempDir(), "RE-2024-001.xml");
            UiThread.Run(() =>
            {
                // NewEditor, not OpenEditor: the SDK object stays unlicensed.
                using (ZUGFeRD_Form f = NewEditor())
                using (ModalDriver d = new ModalDriver(f))
                {
                    f.Show();
                    Application.DoEvents();
                    // Unlicensed, the editor offers to enter a key.
                    Assert.True(f.EnterLicense.Visible);
                    // Answers the key window: types a key and presses its accept button.
                    d.OnWindow = w =>
                    {
                        TextBox key = ModalDriver.AllControls(w).OfType<TextBox>().Single();
                        key.Text = "ABCD-1234-EFGH-5678";
                        ((Button)w.AcceptButton).PerformClick();
                        return true;
                    };
                    Call(f, "EnterLicense_Click", f.EnterLicense, EventArgs.Empty);
                    Assert.Equal(new[] { "The license key is not valid." }, d.Messages);
                    // A refused key leaves the licence button visible.
                    Assert.True(f.EnterLicense.Visible);

                    FillInvoice(f);
                    d.Paths.Enqueue(xml);
                    Call(f, "save1_Click", f.save1, EventArgs.Empty);
                    // Messages[0] is the key refusal; the save's refusal comes second.
                    Assert.Equal("The XML was not saved:\r\nNO License", d.Messages[1]);
                    Assert.False(File.Exists(xml));
                }
            });
        }

        [Fact]
        public void LanguageMenuSwitchesTheEditorBetweenEnglishAndGerman()
        {
            UiThread.Run(() =>
            {
                using (ZUGFeRD_Form f = OpenEditor())
                {
                    // German is stored in the settings as "de" as soon as it is chosen.
                    Call(f, "GLang_Click", f.GLang, EventArgs.Empty);
                    Assert.Equal("Positionen", f.TabPage7.Text);
                    Assert.Equal("Firma:", f.Postal1.PLabel3.Text);
                    Assert.Equal("Käufer", f.Postal2.PLabel234.Text);
                    Assert.Equal("Positionssumme:", f.Label13.Text);
                    Assert.Equal("de", CyleNix.My.MySettingsProperty.Settings.GUILanguageID);
                    Call(f, "ELang_Click", f.ELang, EventArgs.Empty);
                    Assert.Equal("Items", f.TabPage7.Text);
                    Assert.Equal("Company:", f.Postal1.PLabel3.Text);
                    Assert.Equal("Line total:", f.Label13.Text);
                }
            });
        }

        [Fact]
        public void UnderDeutschTheEditorOpensAllGerman()
        {
            UiThread.Run(() =>
            {
                // Set before the editor is built, so it opens in German; the finally block puts
                // English back even when a check fails.
                CyleNix.My.MySettingsProperty.Settings.GUILanguageID = "de";
                try
                {
                    using (ZUGFeRD_Form f = new ZUGFeRD_Form())
                    {
                        f.Show();
                        Application.DoEvents();
                        Assert.Equal("Rechnungsdaten|Vorauszahlung:|Befreiungsgrund (BT-120):|Zahlbarer Betrag:", f.TabPage2.Text + "|" + f.Label19.Text + "|" + f.Label25.Text + "|" + f.Label20.Text);
                        Assert.True(f.GLang.Checked);
                        Assert.False(f.ELang.Checked);
                        // Formatting in a specific culture: under Mono PDFsharp's pages need its region.
                        Assert.False(System.Threading.Thread.CurrentThread.CurrentCulture.IsNeutralCulture);
                        // The item grid builds its columns again when its tab is first shown.
                        f.xmltab.SelectedTab = f.TabPage7;
                        Application.DoEvents();
                        Assert.Equal("Pos.|Menge|Einheit|Bezeichnung|Beschreibung|Preis|Währung|Summe|GTIN", string.Join("|", f.ItemGrid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText)));
                        Assert.True(f.ItemGrid.Columns["Total"].ReadOnly);
                    }
                }
                finally
                {
                    // The editor saved the language: the next windows open in English again.
                    SignConfig.LangOverride = "";
                    CyleNix.My.MySettingsProperty.Settings.GUILanguageID = "";
                    CyleNix.My.MySettingsProperty.Settings.Save();
                }
            });
        }

        [Fact]
        public void OwnSellerAndBuyerAreKeptInTheSettingsAndLoadedAgain()
        {
            UiThread.Run(() =>
            {
                using (ZUGFeRD_Form f = OpenEditor())
                using (ModalDriver d = new ModalDriver(f))
                {
                    FillInvoice(f);
                    // Each party control saves its own party into the settings.
                    Call(f.Postal1, "save_Click", f.Postal1.psave, EventArgs.Empty);
                    Call(f.Postal2, "save_Click", f.Postal2.psave, EventArgs.Empty);
                    Assert.Empty(d.Messages);
                    Assert.Equal("Muster Software GmbH", CyleNix.My.MySettingsProperty.Settings.s_cname);
                }
                using (ZUGFeRD_Form g = OpenEditor())
                {
                    // The new editor does not fill the seller by itself; only pload reads it back.
                    Assert.Equal("", g.Postal1.cname.Text);
                    Call(g.Postal1, "pload_Click", g.Postal1.pload, EventArgs.Empty);
                    Call(g.Postal2, "pload_Click", g.Postal2.pload, EventArgs.Empty);
                    Assert.Equal("Muster Software GmbH", g.Postal1.GetSeller().Name);
                    Assert.Equal("DE123456789", g.Postal1.vat.Text);
                    Assert.Equal("Kunde AG", g.Postal2.cname.Text);
                    Assert.Equal("04011000-12345-03", g.Postal2.GetBuyer().BuyerReference);
                }
            });
        }

        /// <summary>A one-page PDF showing the invoice's values, with the XML attached as factur-x.xml.</summary>
        internal static void MakeInvoicePdf(string pdf, string xml, string[] lines)
        {
            // The fallback resolver is installed only when no resolver is set, so one set earlier
            // stays in place.
            if (PdfSharp.Fonts.GlobalFontSettings.FontResolver == null && PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver == null)
                PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            using (PdfDocument doc = new PdfDocument())
            {
                PdfPage page = doc.AddPage();
                using (XGraphics g = XGraphics.FromPdfPage(page))
                {
                    XFont font = new XFont("DejaVu Sans", 11);
                    // Lines go 18 points apart from y 60: the eighth line sits at 60 + 7 x 18 =
                    // 186.
                    for (int i = 0; i < lines.Length; i++)
                        g.DrawString(lines[i], font, XBrushes.Black, 50, 60 + 18 * i);
                }
                // Null leaves the PDF without an attachment, as for the plain letter.
                if (xml != null)
                    doc.AddEmbeddedFile("factur-x.xml", xml);
                doc.Save(pdf);
            }
        }

        /// <summary>
        /// The values FillInvoice types in, written as lines of text.
        /// </summary>
        internal static readonly string[] InvoiceLines = new string[] { "Invoice RE-2024-001", "Date 15.01.2024", "Muster Software GmbH, Hauptstr. 1, 10115 Berlin", "Kunde AG", "Consulting 2 x 10.00 = 20.00", "Licence 3 x 5.00 = 15.00", "Net 35.00  VAT 19 % 6.65  Total 41.65 EUR", "IBAN DE02120300000000202051" };

        // Saves the filled editor's invoice through its handler (used by the tests of the other jobs).
        internal static void SaveInvoice(string xml)
        {
            // Opens its own editor and closes it again before the caller's editor opens.
            using (ZUGFeRD_Form f = OpenEditor())
            using (ModalDriver d = new ModalDriver(f))
            {
                FillInvoice(f);
                d.Paths.Enqueue(xml);
                Call(f, "save1_Click", f.save1, EventArgs.Empty);
                Assert.True(File.Exists(xml), string.Join(" | ", d.Messages));
            }
        }
    }
}
