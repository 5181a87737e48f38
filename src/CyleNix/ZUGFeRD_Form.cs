/*
 * Drives an invoice editing window in which the header fields, the party and account panels and
 * the item grid all edit one invoice object held in invoiceData. The SDK object alo writes that
 * object to XML, reads XML back, embeds XML into a PDF/A, or builds a PDF from a DOCX template.
 * Load fills the choice lists, builds the parts made in code (status label, tooltips, painted
 * field groups, signing and validation menus), applies the language and then starts a blank
 * invoice through NewInvoice and ShowInvoice. Each change handler writes its field straight into
 * invoiceData, while IsLoading stops ShowInvoice's own field updates from recalculating totals.
 * Amount edits run through CalcSums and StoreTotals, and item edits re-sum the lines in
 * RecalcTotalsAfterDelete, which feeds LineTotalAmount and so CalcSums again. Before saving,
 * CollectInvoice pulls in the panel data and copies the header VAT category and rate onto every
 * line.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace CyleNix
{
    public partial class ZUGFeRD_Form
    {
        /// <summary>
        /// The one SDK object used for all file work. The constructor creates it with the stored
        /// license key, and it is reused for saving, loading, embedding, template PDF creation and
        /// license checks. Failures are reported through its Last_Error text.
        /// </summary>
        private AlviNia.XML alo;

        /// <summary>
        /// The invoice being edited. ShowInvoice sets it, and every field handler writes into it in
        /// place without a null check. ShowInvoice must therefore have run before any of those
        /// handlers fire.
        /// </summary>
        private AlviNia.iXML.ZUGFeRD invoiceData;
        /// <summary>
        /// The last PDF created by this window, or the signed copy when signing succeeded.
        /// ValidateMenu_Click weighs it against the last dialog file names.
        /// </summary>
        private string PDFAFileName;
        private string CurrentFolder;
        /// <summary>
        /// The last invoice XML saved or loaded, and its folder. The folder is the starting
        /// directory of the invoice save and load dialogs, and both values are written back to the
        /// settings.
        /// </summary>
        private string LastDataFile;
        private string LastDataFolder;
        /// <summary>
        /// True only while ShowInvoice fills the fields. During that time CalcSums, the note and
        /// payment reference handlers, and the StoreTotals call in the currency handler all leave
        /// the loaded values as they are.
        /// </summary>
        private bool IsLoading;
        /// <summary>
        /// Holds the DataTable last built by FillDataGrid, which is the same table bound to
        /// ItemGrid.
        /// </summary>
        private object ItemList;
        /// <summary>
        /// The grid row that the context menu's delete entry removes, with -1 meaning none. It is
        /// set by the current cell change and by a right click.
        /// </summary>
        private int DeleteRow;
        /// <summary>
        /// The entered key. It stays empty until CurrentLicenseKeyForSigning copies the stored key
        /// into it or EnterLicense_Click accepts a new one.
        /// </summary>
        private string LicenseKey;
        private bool DoresizeLock;
        /// <summary>
        /// The UI language code, such as "en" or "de", that is handed to the translation helpers
        /// and to SignConfig.
        /// </summary>
        private string Current_Culture;

        private bool rlock;
        private bool vatplock;
        private bool calcvatlock;
        private bool rechne;
        /// <summary>
        /// Re-entrance guard for CalcSums while it rewrites the result fields.
        /// </summary>
        private bool CalcSumsLock;
        private string CommandlineFile;
        private bool DoKosit;

        /// <summary>
        /// Set and cleared together with IsLoading by ShowInvoice.
        /// </summary>
        private bool InvoiceIsLoading;
        /// <summary>
        /// True when no key is known or alo rejects the key. It drives whether the EnterLicense
        /// button is shown.
        /// </summary>
        private bool IsEvaluation;

        /// <summary>
        /// The signing tab and panel and the added menus are created in code, not by the designer.
        /// Their null state is what SetupSigningUI and SetupValidationUI check so that each runs
        /// only once.
        /// </summary>
        private System.Windows.Forms.TabPage SignTab;
        private SignPanel SignPanel1;
        private System.Windows.Forms.ToolStripMenuItem SettingsMenu;
        private System.Windows.Forms.ToolStripMenuItem SignSettingsMenu;
        private System.Windows.Forms.ToolStripMenuItem InfoMenu;
        private System.Windows.Forms.ToolStripMenuItem AboutMenu;
        private System.Windows.Forms.ToolStripMenuItem WalletMenu;
        private System.Windows.Forms.ToolStripMenuItem ValidateMenu;
        /// <summary>
        /// Created on first use by SetupUxTooltips and reused on every language switch, which only
        /// replaces the texts.
        /// </summary>
        private System.Windows.Forms.ToolTip uxTip;
        /// <summary>
        /// Created lazily by BasicFieldsOK together with its TextChanged hooks, so the hooks are
        /// attached once only.
        /// </summary>
        private System.Windows.Forms.ErrorProvider uxErrors;
        // normal (non-maximized) bounds, captured while the form is still open
        private System.Drawing.Rectangle uxCloseBounds;
        private bool uxGroupsReady;          // the painted field groups have been set up
        private System.Windows.Forms.ToolStripStatusLabel uxStatus;   // status / OK messages in the status bar

        /// <summary>
        /// One flag per thread, so a resolve running on one thread does not make another thread's
        /// resolve return null.
        /// </summary>
        [System.ThreadStatic]
        static bool InAssemblyResolve  ;         // Variable to track whether we already are in the handler


        /// <summary>
        /// Handles AssemblyResolve by retrying a plain Assembly.Load of the requested name. When
        /// that load fails it returns null, leaving the runtime to report the missing assembly in
        /// the usual way.
        /// </summary>
        private static System.Reflection.Assembly MyResolveEventHandler(object sender, System.ResolveEventArgs args)
        {
            // Is it an EXE or DLL we're attempting to load?
            Information.Err().Clear();
            var requested = "AssemblyLoadingAndReflection." + new System.Reflection.AssemblyName(args.Name).Name + ".dll";

            // On error, we skip this event handler, trap the error and return nothing
            Information.Err().Clear();

            // Assembly.Load below can raise AssemblyResolve again for the same name. The flag
            // makes that nested call return null at once instead of recursing without end.
            if (InAssemblyResolve)
            {
                // We didn't find it, return nothing
                return null;
            }
            else
            {
                // We're *not* already in this handler, so set the variable
                InAssemblyResolve = true;

                // Send our flag off to load the string as an assembly
                // since this is recursive, the variable will avoid infinite recursion
                try
                {
                    return System.Reflection.Assembly.Load(args.Name);
                }
                catch (Exception ex)
                {
                    // The exception is recorded in the VB error state and cleared again; nothing
                    // else is done with it.
                    ProjectData.SetProjectError(ex);
                    var exc = ex;
                    ProjectData.ClearProjectError();
                    return null;
                }
                finally
                {
                    // Make sure the variable is reset before you leave here!!!
                    InAssemblyResolve = false;
                }
            }
        }
        /// <summary>
        /// Registered for the AppDomain's unhandled exceptions. It only clears the VB Err object
        /// and does not log or act on the exception.
        /// </summary>
        public void MyHandler(object sender, UnhandledExceptionEventArgs args)
        {
            // Compiled in release mode when Option Strict off
            // if we cannot load the assembly, we will trap all errors
            // and just return nothing.
            Information.Err().Clear();
        }

        // a non-empty delete row marked by the cancelled UserDeletingRow event
        private int uxPendingDeleteRow;

        /// <summary>
        /// Cancelling keeps the grid from removing the row from the bound DataTable only. That
        /// would leave invoiceData.TradeItems with an item that the grid no longer shows.
        /// </summary>
        private void ItemGrid_UserDeletingRow(System.Object sender, DataGridViewRowCancelEventArgs e)
        {
            // never let the DataGridView remove rows behind the binding;
            // the deletion is carried out after the edit has finished instead.
            e.Cancel = true;
            try
            {
                // Only a real row is queued. The placeholder row for new entries has no item
                // behind it.
                if (e.Row is not null && !e.Row.IsNewRow)
                {
                    uxPendingDeleteRow = e.Row.Index;
                    // BeginInvoke queues the deletion on the form's message loop, so it runs after
                    // the grid has finished handling the current delete key. Rebuilding the
                    // DataSource inside this event would replace the rows the grid is still
                    // processing.
                    BeginInvoke(new System.Windows.Forms.MethodInvoker(DeletePendingItemRow));
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        // carries out a marked item row deletion once the grid has left edit mode
        private void DeletePendingItemRow()
        {
            try
            {
                // The index is read and reset first, so a second queued call for the same request
                // finds -1 and does nothing.
                int index = uxPendingDeleteRow;
                uxPendingDeleteRow = -1;
                // The index may have gone stale between queueing and running, so anything outside
                // the current rows is dropped.
                if (index > -1 && index < ItemGrid.RowCount)
                {
                    // FillDataGrid removes the item at that index from TradeItems and rebinds the
                    // grid. RecalcTotalsAfterDelete then brings the header totals in line with the
                    // remaining items.
                    FillDataGrid(index);
                    RecalcTotalsAfterDelete();
                    ShowUxStatus(SignConfig.T("Row deleted.", "Zeile gelöscht."), false);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        // ----- Status / OK messages (no popups) -----
        // creates the status label once and puts it at the start of the status bar
        private void SetupUxStatus()
        {
            try
            {
                // Runs once; later calls keep the label that is already in the strip.
                if (uxStatus is not null)
                    return;
                uxStatus = new System.Windows.Forms.ToolStripStatusLabel();
                uxStatus.Name = "uxStatus";
                uxStatus.Spring = true;                                       // takes the leftover width of the status bar
                uxStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                uxStatus.Text = "";
                // Index 0 puts the label before the language drop-down that the designer adds.
                StatusStrip1.Items.Insert(0, uxStatus);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        // shows a message in the status bar instead of a popup (green for "OK", red for errors)
        private void ShowUxStatus(string message, bool isError = false)
        {
            try
            {
                // A call may come before Load has run SetupUxStatus, so the label is created on
                // demand. If creating it failed, the message is dropped without notice.
                if (uxStatus is null)
                    SetupUxStatus();
                if (uxStatus is null)
                    return;
                uxStatus.Text = message;
                if (isError)
                    uxStatus.ForeColor = System.Drawing.Color.Firebrick;
                else
                    uxStatus.ForeColor = System.Drawing.Color.ForestGreen;
                // Refresh paints the strip at once, so the text shows even while the UI thread is
                // still busy with the step that reported it.
                StatusStrip1.Refresh();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Creates the tooltip component once and then assigns the texts through SignConfig.T.
        /// Calling it again after a language switch therefore only replaces the texts with the new
        /// language.
        /// </summary>
        private void SetupUxTooltips()
        {
            try
            {
                if (uxTip is null)
                {
                    uxTip = new System.Windows.Forms.ToolTip();
                    // Tooltips stay up for 15 seconds, appear after 0.4 seconds and switch between
                    // fields after 0.1 seconds. ShowAlways keeps them working when the form is not
                    // active.
                    uxTip.AutoPopDelay = 15000;
                    uxTip.InitialDelay = 400;
                    uxTip.ReshowDelay = 100;
                    uxTip.ShowAlways = true;
                }

                // app specific help (language-dependent)
                uxTip.SetToolTip(ID, SignConfig.T("Invoice number (BT-1)", "Rechnungsnummer (BT-1)"));
                uxTip.SetToolTip(invdate, SignConfig.T("Invoice issue date (BT-2)", "Rechnungsdatum (BT-2)"));
                uxTip.SetToolTip(doctype, SignConfig.T("Invoice type code (BT-3)", "Rechnungsart (BT-3)"));
                uxTip.SetToolTip(curr, SignConfig.T("Invoice currency (BT-5)", "Währung (BT-5)"));
                uxTip.SetToolTip(pref, SignConfig.T("Remittance information / payment reference (BT-83)", "Verwendungszweck / Zahlungsreferenz (BT-83)"));
                uxTip.SetToolTip(inote, SignConfig.T("Invoice note (BT-22)", "Hinweis / Bemerkung (BT-22)"));
                uxTip.SetToolTip(paytype, SignConfig.T("Payment means type code (BT-81)", "Zahlungsart (BT-81)"));
                uxTip.SetToolTip(ddate, SignConfig.T("Actual delivery date (BT-72)", "Liefer-/Leistungsdatum (BT-72)"));
                uxTip.SetToolTip(vatcategory, SignConfig.T("VAT breakdown category code (BT-118)", "Umsatzsteuerkategorie der Aufschlüsselung (BT-118)"));
                uxTip.SetToolTip(vatp, SignConfig.T("VAT breakdown rate in percent (BT-119)", "Umsatzsteuersatz der Aufschlüsselung in Prozent (BT-119)"));
                uxTip.SetToolTip(exemptionreason, SignConfig.T("VAT exemption reason (BT-120)", "Grund der Steuerbefreiung (BT-120)"));
                uxTip.SetToolTip(LineTotalAmount, SignConfig.T("Sum of line net amounts (BT-106)", "Summe der Positionsnettobeträge (BT-106)"));
                uxTip.SetToolTip(AllowanceTotalAmount, SignConfig.T("Sum of document-level allowances (BT-107)", "Summe der Abschläge (BT-107)"));
                uxTip.SetToolTip(ChargeTotalAmount, SignConfig.T("Sum of document-level charges (BT-108)", "Summe der Zuschläge (BT-108)"));
                uxTip.SetToolTip(TaxBasisTotalAmount, SignConfig.T("Invoice total without VAT (BT-109)", "Gesamtbetrag ohne USt (BT-109)"));
                uxTip.SetToolTip(TaxTotalAmount, SignConfig.T("Total VAT amount (BT-110)", "Gesamtbetrag USt (BT-110)"));
                uxTip.SetToolTip(GrandTotalAmount, SignConfig.T("Invoice total with VAT (BT-112)", "Gesamtbetrag mit USt (BT-112)"));
                uxTip.SetToolTip(TotalPrepaidAmount, SignConfig.T("Prepaid amount (BT-113)", "Vorausgezahlter Betrag (BT-113)"));
                uxTip.SetToolTip(DuePayableAmount, SignConfig.T("Amount due for payment (BT-115)", "Fälliger Zahlbetrag (BT-115)"));
                uxTip.SetToolTip(mpdf, SignConfig.T("PDF/A file the XML is embedded into", "PDF/A-Datei, in die die XML eingebettet wird"));
                uxTip.SetToolTip(mxml, SignConfig.T("ZUGFeRD XML file to embed", "Einzubettende ZUGFeRD-XML-Datei"));
                uxTip.SetToolTip(xml2pdf_xml, SignConfig.T("ZUGFeRD XML the PDF/A is created from", "ZUGFeRD-XML, aus der das PDF/A erzeugt wird"));
                uxTip.SetToolTip(EnterLicense, SignConfig.T("Enter your license key", "Lizenzschlüssel eingeben"));
                uxTip.SetToolTip(AddItem, SignConfig.T("Add an invoice line", "Rechnungsposition hinzufügen"));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Runs at Load after the designer has given the alternating rows a wrapping style. It
        /// turns that wrapping off again and fixes row heights, because item cells hold single
        /// values.
        /// </summary>
        private void SetupItemGrid()
        {
            try
            {
                if (ItemGrid is not null)
                {
                    // values are single entry fields: never wrap or stretch rows
                    ItemGrid.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                    ItemGrid.AlternatingRowsDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                    ItemGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.None;
                    // Whole-row selection matches the right-click handler, which selects the full
                    // row that the context menu then deletes.
                    ItemGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
                    // The grid's own clipboard copy is off. ItemGrid_KeyDown copies only the
                    // current cell instead.
                    ItemGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
                    ItemGrid.AllowUserToResizeRows = false;
                    ItemGrid.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(245, 247, 250);
                    ItemGrid.AlternatingRowsDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.NotSet;
                    ApplyItemGridColumns();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        // Unit cell hint (BT-150 value range)
        private string UnitHint()
        {
            // Shared text for the Unit column tooltip and for the status bar hint shown when a
            // Unit cell is entered. Its language follows SignConfig.T.
            return SignConfig.T("Unit code: C62 = piece, HUR = hour, DAY = day, KGM = kg, MTR = m, MTK = m², LTR = litre, LS = lump sum", "Einheiten-Code: C62 = Stück, HUR = Stunde, DAY = Tag, KGM = kg, MTR = m, MTK = m², LTR = Liter, LS = pauschal");
        }

        private void ItemGrid_CellEnter(System.Object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The bounds check keeps an out-of-range column index from throwing. Only the
                // column named Unit shows the hint, and for other columns the status text is left
                // as it is.
                if (e.ColumnIndex >= 0 && e.ColumnIndex < ItemGrid.Columns.Count && Operators.CompareString(ItemGrid.Columns[e.ColumnIndex].Name, "Unit", false) == 0)
                    ShowUxStatus(UnitHint(), false);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        // sums the remaining items after a row has been removed from the item list
        private void RecalcTotalsAfterDelete()
        {
            try
            {
                var ci = System.Globalization.CultureInfo.InvariantCulture;
                int itemCount = 0;
                // Runs after deletes and also after every cell edit. It adds up the line totals of
                // all items still in invoiceData.TradeItems; with a null array, the count stays 0.
                if (invoiceData.TradeItems is not null)
                    itemCount = invoiceData.TradeItems.Length;
                double tot = 0;
                for (int i = 0, cI = itemCount - 1; i <= cI; i++)
                {
                    // A comma in each item's line total text is taken as a decimal point, and
                    // Conversion.Val reads the leading number. An empty or non-numeric value
                    // therefore adds 0. For example, "12.50" and "7,25" sum to 19.75.
                    string s = invoiceData.TradeItems[i].TradeSettlement.Monetary_Summation.LineTotalAmount.wx;
                    if (s is not null)
                        tot = tot + Conversion.Val(s.Replace(",", "."));
                }

                // The sum is rounded and formatted with the invariant culture, so 19.75 becomes
                // "19.75" whatever the Windows number format is.
                double tt = Math.Round(tot, 2);
                string ts = tt.ToString("0.00", ci);
                if (itemCount > 0)
                {                    // item tabs always feed LineTotalAmount, so its change event re-sums the totals
                    // The text is set only when it differs. When it does change,
                    // LineTotalAmount_TextChanged runs CalcSums, which refreshes the basis, tax,
                    // grand total and due amount. An edit that leaves the sum unchanged triggers
                    // no recalculation.
                    if (Operators.CompareString(LineTotalAmount.Text, ts, false) != 0)
                        LineTotalAmount.Text = ts;
                }
                else
                {                    // last item line removed: reset the item-dependent totals, keep document level charges/allowances
                    // With no items left, the figures are worked out here directly. For example,
                    // charges 10 and allowances 4 at a rate of 19 give a basis of 6.00, tax of
                    // 1.14 and a grand total of 7.14. With 2.00 prepaid, the due amount is 5.14.
                    LineTotalAmount.Text = "0.00";
                    double tb = Conversion.Val(ChargeTotalAmount.Text.Replace(",", ".")) - Conversion.Val(AllowanceTotalAmount.Text.Replace(",", "."));
                    double tax = tb * Conversion.Val(vatp.Text.Replace(",", ".")) / 100.0d;
                    TaxBasisTotalAmount.Text = Math.Round(tb, 2).ToString("0.00", ci);
                    TaxTotalAmount.Text = Math.Round(tax, 2).ToString("0.00", ci);
                    GrandTotalAmount.Text = Math.Round(tb + tax, 2).ToString("0.00", ci);
                    DuePayableAmount.Text = Math.Round(tb + tax - Conversion.Val(TotalPrepaidAmount.Text.Replace(",", ".")), 2).ToString("0.00", ci);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        // standard grid shortcuts: Ctrl+C / Ctrl+Insert copies the active cell,
        // Ctrl+V / Shift+Insert pastes into an editable cell (single entry fields => tab and row breaks removed)
        private void ItemGrid_KeyDown(System.Object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl without Alt: both C and Insert copy, matching the usual Windows shortcuts.
                if (e.Control && !e.Alt)
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.C || e.KeyCode == System.Windows.Forms.Keys.Insert)
                    {
                        // Only outside edit mode. While a cell is being edited, its editing text
                        // box handles copy itself.
                        if (!ItemGrid.IsCurrentCellInEditMode && ItemGrid.CurrentCell is not null)
                        {
                            // FormattedValue is the text the cell shows. An empty cell clears the
                            // clipboard, so an older value cannot be pasted later by mistake.
                            string val = Conversions.ToString(ItemGrid.CurrentCell.FormattedValue) ?? "";
                            if (Operators.CompareString(val, "", false) != 0)
                                Clipboard.SetText(val);
                            else
                                Clipboard.Clear();
                            // SuppressKeyPress keeps the grid from also acting on the key.
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                        }
                    }
                }

                // Paste is Ctrl+V or Shift+Insert. Shift+Insert requires Control to be up, so it
                // cannot collide with the Ctrl+Insert copy above.
                if ((e.Control && !e.Alt && e.KeyCode == System.Windows.Forms.Keys.V) || (e.Shift && !e.Control && e.KeyCode == System.Windows.Forms.Keys.Insert))
                {
                    // Paste goes only into a cell that is not read-only, so the computed Total
                    // column cannot be pasted over.
                    if (!ItemGrid.IsCurrentCellInEditMode && ItemGrid.CurrentCell is not null && !ItemGrid.CurrentCell.ReadOnly && Clipboard.ContainsText())
                    {
                        string txt = Clipboard.GetText() ?? "";
                        // Cells hold single values, so line breaks and tabs become spaces and the
                        // ends are trimmed. For example, "a\tb\r\nc " becomes "a b c".
                        txt = txt.Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ").Replace("\t", " ").Trim();
                        // The paste goes through a real edit. BeginEdit opens the editing text box
                        // and EndEdit commits it, so CellEndEdit stores the value in the item and
                        // recalculates the totals just as after typing.
                        if (ItemGrid.BeginEdit(false))
                        {
                            if (ItemGrid.EditingControl is TextBox tb)
                            {
                                tb.Text = txt;
                                ItemGrid.EndEdit();
                            }
                            else
                            {
                                // A cell whose editor is not a text box gets no paste; its edit is
                                // cancelled and closed.
                                ItemGrid.CancelEdit();
                                ItemGrid.EndEdit();
                            }
                        }

                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        // sets the default extension of SaveFileDialog1 and switches an existing file name to it
        private void UxPresetSaveName(string Ext)
        {
            try
            {
                // DefaultExt together with AddExtension makes the dialog append the extension to a
                // name typed without one.
                SaveFileDialog1.DefaultExt = Ext;
                SaveFileDialog1.AddExtension = true;
                string cur = SaveFileDialog1.FileName ?? "";
                // An empty file name stays empty. Otherwise the extension is swapped:
                // "C:\inv\R-1.pdf" with Ext "xml" becomes "C:\inv\R-1.xml". A name already ending
                // in ".XML" is left as is, because the compare is done in lower case.
                if (Operators.CompareString(cur.Trim(), "", false) != 0)
                {
                    string curExt = Path.GetExtension(cur) ?? "";
                    if (Operators.CompareString(curExt.ToLower(), "." + Ext.ToLower(), false) != 0)
                        SaveFileDialog1.FileName = Path.ChangeExtension(cur, Ext);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        // number columns right aligned, currency centered, column weights, translated header texts
        private void ApplyItemGridColumns()
        {
            try
            {
                // Runs at setup, on every DataSource change and binding completion, and after each
                // language switch. Each step first looks the column up by name, so calls made
                // before the grid has columns do nothing.
                if (ItemGrid is null || ItemGrid.Columns is null)
                    return;

                // numbers end at a single right edge, headers aligned the same way
                string[] rightCols = { "Position", "Quantity", "Price", "Total" };
                for (int i = 0, cI = rightCols.Length - 1; i <= cI; i++)
                {
                    var rc = rightCols[i];
                    if (ItemGrid.Columns.Contains(rc))
                    {
                        ItemGrid.Columns[rc].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                        ItemGrid.Columns[rc].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    }
                }

                if (ItemGrid.Columns.Contains("Currency"))
                    ItemGrid.Columns["Currency"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

                // column weights (right aligned amount columns need a bit more width)
                if (ItemGrid.Columns.Contains("Position"))
                    ItemGrid.Columns["Position"].FillWeight = 25.0f;
                // FillWeight values are relative shares of the width left over under
                // AutoSizeColumnsMode.Fill. Description's 260 against Position's 25 gives it about
                // ten times the width.
                if (ItemGrid.Columns.Contains("Quantity"))
                    ItemGrid.Columns["Quantity"].FillWeight = 45.0f;
                if (ItemGrid.Columns.Contains("Currency"))
                    ItemGrid.Columns["Currency"].FillWeight = 38.0f;
                if (ItemGrid.Columns.Contains("Price"))
                    ItemGrid.Columns["Price"].FillWeight = 45.0f;
                if (ItemGrid.Columns.Contains("Total"))
                    ItemGrid.Columns["Total"].FillWeight = 50.0f;
                if (ItemGrid.Columns.Contains("GTIN"))
                    ItemGrid.Columns["GTIN"].FillWeight = 70.0f;
                if (ItemGrid.Columns.Contains("Name"))
                    ItemGrid.Columns["Name"].FillWeight = 60.0f;
                if (ItemGrid.Columns.Contains("Description"))
                    ItemGrid.Columns["Description"].FillWeight = 260.0f;
                // Unit: a compact short code column right of Quantity, centered, with a hint for the value range
                if (ItemGrid.Columns.Contains("Unit"))
                {
                    ItemGrid.Columns["Unit"].FillWeight = 34.0f;
                    ItemGrid.Columns["Unit"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                    ItemGrid.Columns["Unit"].ToolTipText = UnitHint();
                    // Unit is moved right after Quantity in display order, and only if that slot
                    // exists. Its index in the data table stays the same.
                    if (ItemGrid.Columns.Contains("Quantity") && ItemGrid.Columns["Quantity"].DisplayIndex + 1 < ItemGrid.Columns.Count)
                        ItemGrid.Columns["Unit"].DisplayIndex = ItemGrid.Columns["Quantity"].DisplayIndex + 1;
                }

                // Each row holds the column name, the English header and the German header.
                // SignConfig.T picks the one for the current language.
                string[,] names = new string[,] { { "Position", "Position", "Pos." }, { "Quantity", "Quantity", "Menge" }, { "Unit", "Unit", "Einheit" }, { "Name", "Name", "Bezeichnung" }, { "Description", "Description", "Beschreibung" }, { "Price", "Price", "Preis" }, { "Currency", "Currency", "Währung" }, { "Total", "Total", "Summe" }, { "GTIN", "GTIN", "GTIN" } };
                for (int i2 = 0, cI2 = names.GetLength(0) - 1; i2 <= cI2; i2++)
                {
                    if (ItemGrid.Columns.Contains(names[i2, 0]))
                        ItemGrid.Columns[names[i2, 0]].HeaderText = SignConfig.T(names[i2, 1], names[i2, 2]);
                }

                // widen a column as much as its translated header text needs, so no header is cut off
                // (6px horizontal padding) — after the headers were set
                foreach (DataGridViewColumn col in ItemGrid.Columns)
                {
                    if (Operators.CompareString(col.Name, "Description", false) == 0)
                        continue;                       // the long description never widens a column
                    // The minimum width is the header text width plus 6 pixels, so a 52-pixel
                    // header gives at least 58.
                    int want = col.HeaderCell.PreferredSize.Width + 6;
                    if (Operators.CompareString(col.Name, "GTIN", false) == 0)
                    {
                        // GTIN needs room for 13 digits in the grid font
                        Size ts = TextRenderer.MeasureText("0000000000000", ItemGrid.Font);
                        // The GTIN width is thirteen zeros measured in the grid font plus 14
                        // pixels, so 91 pixels of text ask for 105.
                        int digits = ts.Width + 14;
                        if (digits > want)
                            want = digits;
                    }

                    // MinimumWidth only grows here. After a switch to a language with shorter
                    // headers, the wider minimum from before remains.
                    if (want > col.MinimumWidth) col.MinimumWidth = want;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Marks a field that is blank or whitespace with msg, and returns the first bad control
        /// seen so far. An earlier firstBad is passed through unchanged. If ID is filled and
        /// invdate and curr are empty, both get the icon but invdate is returned.
        /// </summary>
        private Control CheckField(Control ctrl, string msg, Control firstBad)
        {
            if (ctrl is not null && Operators.CompareString(Strings.Trim(ctrl.Text), "", false) == 0)
            {
                uxErrors.SetError(ctrl, msg);
                if (firstBad is null)
                    firstBad = ctrl;
            }

            return firstBad;
        }

        /// <summary>
        /// Hooked to the checked fields' TextChanged, so the error icon disappears as soon as the
        /// user types in the field.
        /// </summary>
        private void ClearFieldError(object sender, EventArgs e)
        {
            try
            {
                if (uxErrors is not null && sender is Control)
                    uxErrors.SetError((Control)sender, "");
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Checks the precondition for writing invoice XML: ID, invdate and curr must not be blank.
        /// It returns false after marking all blank fields and focusing the first one in that
        /// order.
        /// </summary>
        private bool BasicFieldsOK()
        {
            try
            {
                // The provider and its three TextChanged hooks are set up only on the first call,
                // so later checks do not attach the hooks twice.
                if (uxErrors is null)
                {
                    uxErrors = new System.Windows.Forms.ErrorProvider();
                    uxErrors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
                    uxErrors.SetIconAlignment(ID, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
                    uxErrors.SetIconPadding(ID, 2);
                    uxErrors.SetIconAlignment(curr, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
                    uxErrors.SetIconPadding(curr, 2);
                    ID.TextChanged += ClearFieldError;
                    invdate.TextChanged += ClearFieldError;
                    curr.TextChanged += ClearFieldError;
                }

                // Old marks are cleared before each check, so a field fixed since the last attempt
                // loses its icon.
                uxErrors.Clear();
                Control bad = null;
                bad = CheckField(ID, SignConfig.T("Invoice number (BT-1) is required", "Rechnungsnummer (BT-1) ist erforderlich"), bad);
                bad = CheckField(invdate, SignConfig.T("Invoice date (BT-2) is required", "Rechnungsdatum (BT-2) ist erforderlich"), bad);
                bad = CheckField(curr, SignConfig.T("Currency (BT-5) is required", "Währung (BT-5) ist erforderlich"), bad);
                if (bad is not null)
                {
                    try            // jump to the tab that contains the field
                    {
                        // Walks up from the field to the nearest TabPage and selects that page in
                        // the TabControl that holds it, so the field can be seen before it gets
                        // focus.
                        Control c = bad.Parent;
                        while (c is not null && !(c is TabPage))
                            c = c.Parent;
                        if (c is not null && c.Parent is TabControl)
                            ((TabControl)c.Parent).SelectedTab = (TabPage)c;
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }

                    bad.Focus();
                    Interaction.MsgBox(SignConfig.T("Please fill in the highlighted fields.", "Bitte füllen Sie die markierten Felder aus."), MsgBoxStyle.Exclamation, SignConfig.T("Missing information", "Fehlende Angaben"));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // never block the save path due to a validation problem
                ProjectData.ClearProjectError();
                // An exception inside the check returns true, so the save goes on.
                return true;
            }
        }

        /// <summary>
        /// Makes letter the Alt access key of the button. Existing ampersands are removed first, so
        /// repeated calls do not pile them up. The first case-insensitive match gets the ampersand:
        /// "Save XML" with "X" becomes "Save &amp;XML". A text without the letter gets it appended:
        /// "Load" with "Z" becomes "Load (&amp;Z)".
        /// </summary>
        private void SetMnemonic(System.Windows.Forms.Button b, string letter)
        {
            try
            {
                if (b is null || b.Text is null)
                    return;
                string t = b.Text.Replace("&", "");
                int i = t.ToLower().IndexOf(letter.ToLower());
                if (i >= 0)
                    b.Text = t.Substring(0, i) + "&" + t.Substring(i);
                else
                    b.Text = t + " (&" + letter.ToUpper() + ")";
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Re-run after each translation, since translated button texts come without access keys.
        /// Letters that repeat, such as X, L, E, T and D, do so only on different tab pages, so
        /// each key is unique within its page.
        /// </summary>
        private void ApplyButtonMnemonics()
        {
            try
            {
                SetMnemonic(save1, "X");
                SetMnemonic(Load1, "L");
                SetMnemonic(EnterLicense, "E");
                SetMnemonic(AddItem, "T");
                SetMnemonic(Button9, "P");
                SetMnemonic(Button11, "T");
                SetMnemonic(Button12, "D");
                SetMnemonic(Button7, "Z");
                SetMnemonic(Button8, "O");
                SetMnemonic(Button5, "A");
                SetMnemonic(Button6, "X");
                SetMnemonic(Button3, "G");
                SetMnemonic(Button1, "C");
                SetMnemonic(Button2, "L");
                SetMnemonic(Button4, "E");
                SetMnemonic(save, "D");
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        // ----- Remember size/position and keep the window on a visible screen -----

        // normal (non-minimized, non-maximized) bounds of the form
        private Rectangle GetNormalBounds()
        {
            // When the window is maximized or minimized, Bounds describes that state.
            // RestoreBounds gives the size and place the window returns to, and that is the
            // rectangle worth storing.
            return WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
        }

        private void ZUGFeRD_Form_FormClosing(System.Object sender, FormClosingEventArgs e)
        {
            try
            {
                // Captured in FormClosing while the window still has its bounds.
                // ZUGFeRD_Form_FormClosed writes them to the settings.
                uxCloseBounds = GetNormalBounds();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Moves the window back onto a visible screen if its saved position is off every monitor.
        /// </summary>
        private void EnsureOnScreen()
        {
            try
            {
                Rectangle b = Bounds;
                bool onAnyScreen = false;
                foreach (Screen scr in Screen.AllScreens)
                {
                    // The overlap of the window with each screen's working area, which is the
                    // screen minus taskbars.
                    Rectangle inter = Rectangle.Intersect(scr.WorkingArea, b);
                    // at least a title bar worth of the window must be reachable
                    if (inter.Width >= 120 && inter.Height >= 60)
                    {
                        onAnyScreen = true;
                        break;
                    }
                }

                bool moved = false;
                if (!onAnyScreen)
                {
                    Rectangle wa = Screen.PrimaryScreen.WorkingArea;
                    int w = Math.Min(Width, wa.Width), h = Math.Min(Height, wa.Height);
                    // Centers the window on the primary screen, shrunk to fit if needed. An
                    // 800x600 window on a 1920x1040 working area at 0,0 is placed at 560,220.
                    Bounds = new Rectangle(wa.Left + (wa.Width - w) / 2, wa.Top + (wa.Height - h) / 2, w, h);
                    moved = true;
                }

                // keep the title bar grabbable below the top edge of the working area
                Rectangle wa2 = Screen.FromRectangle(Bounds).WorkingArea;
                // Even on a visible screen the top edge can sit above the working area. It is
                // pulled down so the title bar can be grabbed.
                if (Top < wa2.Top)
                {
                    Top = wa2.Top;
                    moved = true;
                }

                if (moved)
                {
                    // A corrected position is stored at once, so the next start does not restore
                    // the off-screen place.
                    My.MySettingsProperty.Settings.wPosi = new Point(Left, Top);
                    My.MySettingsProperty.Settings.Save();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
        // ================= PAINTED FIELD GROUPS =================

        // painted group separators, compact layout and a consistent tab order for the invoice
        // data panel so the visually separate field groups match the keyboard walk
        private void SetupFieldGroups()
        {
            try
            {
                if (uxGroupsReady)
                    return; // setup only once
                uxGroupsReady = true;

                // currency sits in the row above the VAT rate
                if (curr.Top < vatp.Top)
                {
                    // When curr lies above vatp, the two rows are swapped together with their
                    // labels, so the currency row ends up below the VAT rate. Running this a
                    // second time would swap them back, and uxGroupsReady prevents that.
                    int t1 = curr.Top, t2 = vatp.Top, l1 = Label10.Top, l2 = Label21.Top;
                    vatp.Top = t1;
                    Label21.Top = l1;
                    curr.Top = t2;
                    Label10.Top = l2;
                }

                // An ID height of 23 gives 7, so the 8-pixel minimum applies. A taller 36-pixel
                // field would give 12.
                int gap = Math.Max(8, ID.Height / 3);   // minimum gap between the board groups

                // the lower boards follow their rows down
                OpenGroupGap(MaxBottom(ddate, Label12), MinTop(LineTotalAmount, Label13), gap, new System.Windows.Forms.Control[] {
                    LineTotalAmount, Label13, ChargeTotalAmount, Label15, AllowanceTotalAmount, Label16,
                    TaxBasisTotalAmount, Label14, TaxTotalAmount, Label17,
                    GrandTotalAmount, Label18, TotalPrepaidAmount, Label19, DuePayableAmount, Label20 });
                // The three calls run in this order and each measures the current positions. The
                // second call can move curr, pref and the note down. The third then measures the
                // note against the moved curr and pref rows and moves only the note further if
                // needed.
                OpenGroupGap(MaxBottom(vatcategory, Label4, exemptionreason, Label25, vatp, Label21), MinTop(curr, Label10, pref, Label9), gap, new System.Windows.Forms.Control[] {
                    curr, Label10, pref, Label9, Label6, inote });
                OpenGroupGap(MaxBottom(curr, Label10, pref, Label9), MinTop(Label6, inote), gap, new System.Windows.Forms.Control[] {
                    Label6, inote });

                // panel tab order follows the layout
                System.Windows.Forms.Control[] ordered = new System.Windows.Forms.Control[] { ID, IsCopy, doctype, invdate,
                    paytype, ddate, vatcategory, exemptionreason, vatp, curr, pref, inote,
                    LineTotalAmount, ChargeTotalAmount, AllowanceTotalAmount, TaxBasisTotalAmount,
                    TaxTotalAmount, GrandTotalAmount, TotalPrepaidAmount, DuePayableAmount,
                    Load1, save1, EnterLicense };
                // TabIndex follows the list order from 0 to 22. The keyboard walk goes through the
                // header and date fields, the VAT and payment fields, the note, the eight totals
                // and then the three buttons.
                for (int i = 0, cI = ordered.Length - 1; i <= cI; i++)
                {
                    if (ordered[i] is not null)
                        ordered[i].TabIndex = i;
                }

                // The separators are drawn in TabPage3's Paint, not made of controls. Resizing the
                // page or showing or hiding EnterLicense changes the geometry, so both trigger a
                // repaint.
                TabPage3.Paint += PaintFieldGroups;
                TabPage3.Resize += InvalidateFieldGroups;
                EnterLicense.VisibleChanged += InvalidateFieldGroups;
                TabPage3.Invalidate();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        // shifts the given boards down so their top edge has at least minGap below aboveBottom
        private void OpenGroupGap(int aboveBottom, int belowTop, int minGap, System.Windows.Forms.Control[] below)
        {
            // Example: aboveBottom 100, belowTop 104 and minGap 8 give a gap of 4, so every
            // control in below moves down 4 pixels. A negative gap, meaning overlapping groups,
            // and a gap already at least minGap are left alone.
            int gap = belowTop - aboveBottom;
            if (gap < 0 || gap >= minGap)
                return;
            foreach (System.Windows.Forms.Control c in below)
            {
                if (c is not null)
                    c.Top += minGap - gap;
            }
        }

        private void InvalidateFieldGroups(object sender, EventArgs e)
        {
            try
            {
                TabPage3.Invalidate();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// These four helpers skip null controls. With no non-null control they return the
        /// int.MinValue or int.MaxValue start value.
        /// </summary>
        private int MaxBottom(params System.Windows.Forms.Control[] c)
        {
            int m = int.MinValue;
            foreach (System.Windows.Forms.Control x in c)
            {
                if (x is not null && x.Bottom > m)
                    m = x.Bottom;
            }
            return m;
        }
        private int MinTop(params System.Windows.Forms.Control[] c)
        {
            int m = int.MaxValue;
            foreach (System.Windows.Forms.Control x in c)
            {
                if (x is not null && x.Top < m)
                    m = x.Top;
            }
            return m;
        }
        private int MaxRight(params System.Windows.Forms.Control[] c)
        {
            int m = int.MinValue;
            foreach (System.Windows.Forms.Control x in c)
            {
                if (x is not null && x.Right > m)
                    m = x.Right;
            }
            return m;
        }
        private int MinLeft(params System.Windows.Forms.Control[] c)
        {
            int m = int.MaxValue;
            foreach (System.Windows.Forms.Control x in c)
            {
                if (x is not null && x.Left < m)
                    m = x.Left;
            }
            return m;
        }

        // a thin separator in the gap between two groups (skipped when the gap is too small)
        private void DrawGapLine(System.Drawing.Graphics g, System.Drawing.Pen p, int aboveBottom, int belowTop, int x1, int x2)
        {
            // Nothing is drawn for a gap under 6 pixels or an empty horizontal span. Otherwise the
            // line sits at the midpoint, so a gap between 100 and 110 puts it at y 105.
            if (belowTop - aboveBottom < 6 || x2 <= x1)
                return;
            int y = (aboveBottom + belowTop) / 2;
            g.DrawLine(p, x1, y, x2, y);
        }

        // painted group separators: a vertical line between the left and the right column
        // and horizontal lines in the gaps between the field groups, all measured from the
        // live control bounds
        private void PaintFieldGroups(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                // The using block disposes the pen after each paint. Its colour comes from
                // GuiTheme.Border.
                using (System.Drawing.Pen p = new System.Drawing.Pen(GuiTheme.Border, 1.0F))
                {
                    System.Drawing.Graphics g = e.Graphics;

                    // The left column spans from its leftmost label to its rightmost field. The
                    // right column spans from its leftmost label or note box to its rightmost
                    // field.
                    int leftL = MinLeft(Label2, Label3, Label5, Label11, Label12, Label13);
                    int rightE = MaxRight(ID, doctype, invdate, paytype, ddate, LineTotalAmount, DuePayableAmount);
                    int leftR = MinLeft(Label4, Label25, Label21, Label10, Label9, Label6, inote);
                    int rightR = MaxRight(vatcategory, exemptionreason, pref, inote);

                    // Vertical limits of the groups: the header rows down to ddate, the totals
                    // starting at LineTotalAmount, the VAT group, the currency and reference
                    // group, and the note.
                    int bottomT = MaxBottom(ddate, Label12);
                    int topL = MinTop(LineTotalAmount, Label13);
                    int bottomVat = MaxBottom(vatcategory, Label4, exemptionreason, Label25, vatp, Label21);
                    int topIdent = MinTop(curr, Label10, pref, Label9);
                    int bottomIdent = MaxBottom(curr, Label10, pref, Label9);
                    int topNote = MinTop(Label6, inote);

                    // skip painting when the layout is empty / not measurable yet
                    if (leftR - rightE < 12 || topL - bottomT < 6 || topIdent - bottomVat < 6 || topNote - bottomIdent < 6)
                        return;

                    // The vertical divider sits halfway between the columns, so a right edge of
                    // 300 and a left edge of 340 put it at x 320.
                    int cx = (rightE + leftR) / 2;
                    // The divider starts at the top of the first row. When IsCopy reaches within 3
                    // pixels of the divider, it starts 3 pixels below that box instead, so it does
                    // not cross the check box.
                    int top = MinTop(ID, vatcategory, Label2, Label4);
                    // the copy check box sits between ID and the center line
                    if (IsCopy.Visible && IsCopy.Right >= cx - 3)
                        top = Math.Max(top, IsCopy.Bottom + 3);
                    g.DrawLine(p, cx, top, cx, MaxBottom(DuePayableAmount, Label20, inote));

                    DrawGapLine(g, p, bottomT, topL, leftL, rightE);

                    // keep the separator out of the EnterLicense button
                    int rightRL = rightR;
                    int midVat = (bottomVat + topIdent) / 2;
                    // When EnterLicense is visible and straddles the height of the VAT separator,
                    // that line ends 8 pixels left of the button. The last condition keeps the
                    // shortened end to the right of the line's own start.
                    if (EnterLicense.Visible && EnterLicense.Top <= midVat && EnterLicense.Bottom >= midVat && EnterLicense.Left - 8 > leftR)
                        rightRL = Math.Min(rightRL, EnterLicense.Left - 8);
                    DrawGapLine(g, p, bottomVat, topIdent, leftR, rightRL);

                    DrawGapLine(g, p, bottomIdent, topNote, leftR, rightR);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        // language-dependent strings that live in controls the translator does not touch
        private void ApplyFieldLabels()
        {
            try
            {
                // Runs after each translation pass and overwrites the texts of these seven
                // controls. It then repaints the groups, since the new label widths move the
                // separators.
                IsCopy.Text = SignConfig.T("Copy", "Kopie");
                Label13.Text = SignConfig.T("Line total:", "Positionssumme:");
                Label15.Text = SignConfig.T("Charges:", "Zuschläge:");
                Label16.Text = SignConfig.T("Allowances:", "Abschläge:");
                Label14.Text = SignConfig.T("Taxable Amount:", "Nettobetrag:");
                Label18.Text = SignConfig.T("Grand Total:", "Bruttobetrag:");
                Label20.Text = SignConfig.T("Amount due:", "Zahlbarer Betrag:");
                TabPage3.Invalidate();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        // ================= SIGNING =================

        /// <summary>
        /// Adds the signing feature: a "Settings" menu entry for the signature
        /// settings, an "Info" menu and a "Sign PDF" tab.
        /// </summary>
        private void SetupSigningUI()
        {
            try
            {
                // SignPanel1 doubles as the done flag. Once it exists, later calls return at once,
                // so the menus and the tab are not added twice.
                if (SignPanel1 is not null)
                    return; // already set up

                // menu entry
                SettingsMenu = new System.Windows.Forms.ToolStripMenuItem();
                SettingsMenu.Name = "SettingsMenu";
                SignSettingsMenu = new System.Windows.Forms.ToolStripMenuItem();
                SignSettingsMenu.Name = "SignSettingsMenu";
                SignSettingsMenu.Click += SignSettingsMenu_Click;
                SettingsMenu.DropDownItems.Add(SignSettingsMenu);
                // Settings is appended to the end of the menu strip. SetupValidationUI later
                // inserts its entry just in front of it.
                MenuStrip1.Items.Add(SettingsMenu);

                // Info menu with the wallet entry, a separator and About below it
                InfoMenu = new System.Windows.Forms.ToolStripMenuItem();
                InfoMenu.Name = "InfoMenu";
                WalletMenu = new System.Windows.Forms.ToolStripMenuItem();
                WalletMenu.Name = "WalletMenu";
                WalletMenu.Click += WalletMenu_Click;
                InfoMenu.DropDownItems.Add(WalletMenu);
                InfoMenu.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
                AboutMenu = new System.Windows.Forms.ToolStripMenuItem();
                AboutMenu.Name = "AboutMenu";
                AboutMenu.Click += AboutMenu_Click;
                InfoMenu.DropDownItems.Add(AboutMenu);
                MenuStrip1.Items.Add(InfoMenu);

                // sign panel
                SignPanel1 = new SignPanel();
                SignPanel1.Name = "SignPanel1";
                SignPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
                SignPanel1.DefaultReason = "I created this documents";
                // The panel gets the method CurrentLicenseKeyForSigning itself rather than a key
                // string. It can therefore ask for the key that is current at the time it needs
                // one.
                SignPanel1.UseStaticPDFSign = false;
                SignPanel1.LicenseKeyProvider = CurrentLicenseKeyForSigning;

                SignTab = new System.Windows.Forms.TabPage();
                SignTab.Name = "SignTab";
                SignTab.UseVisualStyleBackColor = true;
                SignTab.Controls.Add(SignPanel1);

                // place the tab right after TabPage5
                int idx = TabControl1.TabPages.IndexOf(TabPage5);
                if (idx >= 0)
                    TabControl1.TabPages.Insert(idx + 1, SignTab);
                else
                    TabControl1.TabPages.Add(SignTab);

                // The texts are set through the same routine that a language switch uses.
                ApplySigningLanguage(Current_Culture);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var exc = ex;
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Translates the added menus, the sign tab and the field texts, following the chosen UI language.
        /// </summary>
        private void ApplySigningLanguage(string Culture)
        {

            try
            {
                // follow the chosen UI language (works for a language switch, not only at startup)
                SignConfig.LangOverride = Strings.LCase(Strings.Trim(Culture));
                // Each item is checked, because not all exist at every call. At the first call
                // from SetupSigningUI, ValidateMenu has not been created yet.
                if (SettingsMenu is not null)
                    SettingsMenu.Text = SignConfig.T("Settings", "Einstellungen");
                if (InfoMenu is not null)
                    InfoMenu.Text = "Info";
                if (WalletMenu is not null)
                    WalletMenu.Text = SignConfig.T("MiteTia Wallet - wallet.example", "MiteTia Wallet - wallet.example");
                if (AboutMenu is not null)
                    AboutMenu.Text = SignConfig.T("About Selravio ZUGFeRD GUI...", "Über Selravio ZUGFeRD GUI...");
                if (SignSettingsMenu is not null)
                    SignSettingsMenu.Text = SignConfig.T("Signature settings...", "Signatur-Einstellungen...");
                if (SignTab is not null)
                    SignTab.Text = SignConfig.T("Sign PDF", "PDF signieren");
                // a later language switch must not leave the validation menu half translated
                if (ValidateMenu is not null)
                    ValidateMenu.Text = SignConfig.T("Validate e-invoice...", "E-Rechnung prüfen...");
                if (SignPanel1 is not null)
                    SignPanel1.ApplyLanguage();
                // The tooltips, access keys, field labels and grid headers are rebuilt in the new
                // language. GuiTheme.FitLabels is run on the whole form last, once all texts are
                // in place.
                SetupUxTooltips();
                ApplyButtonMnemonics();
                ApplyFieldLabels();
                ApplyItemGridColumns();
                GuiTheme.FitLabels(this);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var exc = ex;
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Menu entry that opens InvoiceCheck for the last generated or loaded invoice.
        /// </summary>
        private void SetupValidationUI()
        {
            try
            {
                // Runs once; a non-null ValidateMenu means the entry is already on the menu.
                if (ValidateMenu is not null)
                    return; // already set up

                ValidateMenu = new System.Windows.Forms.ToolStripMenuItem();
                ValidateMenu.Name = "ValidateMenu";
                ValidateMenu.Text = SignConfig.T("Validate e-invoice...", "E-Rechnung prüfen...");
                ValidateMenu.Click += ValidateMenu_Click;

                int at = -1;
                if (SettingsMenu is not null)
                    at = MenuStrip1.Items.IndexOf(SettingsMenu);
                // Inserting at the Settings index places the entry just to its left. Without a
                // Settings menu, it goes at the end.
                if (at >= 0)
                    MenuStrip1.Items.Insert(at, ValidateMenu);   // left of "Settings"
                else
                    MenuStrip1.Items.Add(ValidateMenu);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var exc = ex;
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Picks the newest existing file among the last save target, the last opened
        /// file and the last PDF/A, and hands it to the invoice check.
        /// </summary>
        private void ValidateMenu_Click(object sender, EventArgs e)
        {
            try
            {
                string target = "";
                var newest = default(DateTime);

                // The candidates are the last save dialog name, the last open dialog name and the
                // last created PDF. Only existing .xml or .pdf files count, and the one written
                // most recently wins. For example, a created PDF newer than the saved XML is the
                // one checked. With no candidate, an empty target is passed on.
                foreach (string f in new string[] { SaveFileDialog1.FileName, OpenFileDialog1.FileName, PDFAFileName })
                {
                    if (f is null || Operators.CompareString(f, "", false) == 0)
                        continue;
                    string ext = Strings.LCase(Path.GetExtension(f));
                    if (Operators.CompareString(ext, ".xml", false) != 0 && Operators.CompareString(ext, ".pdf", false) != 0)
                        continue;
                    if (File.Exists(f) && DateTime.Compare(File.GetLastWriteTime(f), newest) > 0)
                    {
                        newest = File.GetLastWriteTime(f);
                        target = f;
                    }
                }

                InvoiceCheck.ChooseAndValidate(this, target, CurrentLicenseKeyForSigning());
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var exc = ex;
                Interaction.MsgBox(exc.Message, MsgBoxStyle.Exclamation, SignConfig.T("Validate e-invoice", "E-Rechnung prüfen"));
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Returns the entered license key, falling back to the key stored in the settings.
        /// </summary>
        private string CurrentLicenseKeyForSigning()
        {
            // Strings.Trim treats null as empty, so a null or blank key is replaced by the stored
            // one and kept in LicenseKey. The stored value may itself be empty.
            if (Operators.CompareString(Strings.Trim(LicenseKey), "", false) == 0)
                LicenseKey = My.MySettingsProperty.Settings.LicenseKey;
            return LicenseKey;
        }

        private void WalletMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the page through SignConfig.OpenWebPage. A failure shows the page address
                // together with the error text.
                SignConfig.OpenWebPage("https://wallet.example");
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var exc = ex;
                Interaction.MsgBox("https://wallet.example\r\n" + exc.Message, MsgBoxStyle.Exclamation, "MiteTia Wallet");
                ProjectData.ClearProjectError();
            }
        }

        private void AboutMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // modal About window with the application icon
                using (var dlg = new AboutForm(this.Icon, "Selravio ZUGFeRD GUI", SignConfig.T("Create, read, sign and convert ZUGFeRD,", "ZUGFeRD-, Factur-X- und XRechnung-Rechnungen"), SignConfig.T("Factur-X and XRechnung e-invoices.", "erstellen, lesen, signieren und konvertieren.")))
                {
                    // Shown modally. The using block disposes the About window once it closes.
                    dlg.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var exc = ex;
                Interaction.MsgBox(exc.Message, MsgBoxStyle.Exclamation, "Selravio ZUGFeRD GUI");
                ProjectData.ClearProjectError();
            }
        }

        private void SignSettingsMenu_Click(object sender, EventArgs e)
        {
            // The panel reloads its signing method only when ShowSettings returns true.
            if (SignSettingsForm.ShowSettings(this, CurrentLicenseKeyForSigning()) && SignPanel1 is not null)
                SignPanel1.RefreshMethod();
        }
            // ================= CONSTRUCTOR, LOAD, CLOSE =================

        public ZUGFeRD_Form()
        {
            // The resolve and exception handlers are added before InitializeComponent and removed
            // again in ZUGFeRD_Form_FormClosed.
            AppDomain.CurrentDomain.AssemblyResolve += MyResolveEventHandler;
            AppDomain.CurrentDomain.UnhandledException += MyHandler;
            InitializeComponent();
            // -1 is the "no row" value for both delete markers.
            uxPendingDeleteRow = -1;
            DeleteRow = -1;
            // LicenseKey starts empty, so the CurrentLicenseKeyForSigning call below falls back to
            // the stored key. From then on the field holds that key, which Load uses to set
            // IsEvaluation.
            LicenseKey = "";
            // one SDK object holds the invoice that the fields edit
            var version = AlviNia.iXML.ZUGFeRDVersion.xInvoice;
            // version is passed by reference because the SDK constructor takes it as ref.
            alo = new AlviNia.XML(CurrentLicenseKeyForSigning(), ref version);
            // Load, FormClosing and FormClosed are wired here in code rather than by the designer.
            Load += ZUGFeRD_Form_Load;
            FormClosing += ZUGFeRD_Form_FormClosing;
            FormClosed += ZUGFeRD_Form_FormClosed;
        }

        private void ZUGFeRD_Form_Load(object sender, EventArgs e)
        {
            My.MySettings s = My.MySettingsProperty.Settings;
            // The saved UI language wins. With none saved, the two-letter code of the Windows UI
            // culture is used, such as "de".
            Current_Culture = Strings.Trim(s.GUILanguageID);
            if (Operators.CompareString(Current_Culture, "", false) == 0)
                Current_Culture = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            // Evaluation mode applies when the key is blank or alo rejects it. Only then is the
            // EnterLicense button shown.
            IsEvaluation = Operators.CompareString(Strings.Trim(LicenseKey), "", false) == 0 || !alo.get_Licensed(LicenseKey);
            EnterLicense.Visible = IsEvaluation;

            // The choice lists must be filled before NewInvoice, because ShowCode selects entries
            // by code from these items.
            FillChoices();
            // Both split panels start at half their width.
            SplitContainer1.SplitterDistance = SplitContainer1.Width / 2;
            SplitContainer2.SplitterDistance = SplitContainer2.Width / 2;
            // Without the row for new entries, grid row indexes match TradeItems indexes one to
            // one. The cell edit and delete handlers rely on that.
            ItemGrid.AllowUserToAddRows = false;
            ItemGrid.ContextMenuStrip = ContextMenuStrip1;
            SetupItemGrid();
            SetupFieldGroups();
            SetupUxStatus();
            SetupUxTooltips();
            // The signing UI comes before the validation UI, so the validation entry can be placed
            // left of the Settings menu.
            SetupSigningUI();
            SetupValidationUI();
            // SetLanguage runs after all the parts built in code exist, so they are translated as
            // well.
            SetLanguage(Current_Culture);
            GuiTheme.Apply(this);
            // The saved size and position are restored only when a size was stored, with both
            // sides above 0. EnsureOnScreen then corrects a place that is no longer on any
            // monitor.
            if (s.wSize.Width > 0 && s.wSize.Height > 0)
            {
                Size = s.wSize;
                Location = s.wPosi;
            }
            EnsureOnScreen();

            // the paths of the last session
            LastDataFile = s.LastDataFile;
            LastDataFolder = s.LastDataFolder;
            // Setting these texts fires their TextChanged handlers. They write the same paths back
            // into the settings and enable the generate buttons when the files exist.
            mpdf.Text = s.LastPDFAFile;
            mxml.Text = s.LastXMLFile;
            xml2pdf_xml.Text = s.LastXMLPath;
            xml2pdf_docx.Text = s.LastDocXFile;
            Sign1.Checked = s.sign;
            enablegermannotation.Checked = s.enablegermannotation;

            // The form starts on a blank invoice; the last session's invoice is not reloaded.
            NewInvoice();
        }

        private void ZUGFeRD_Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The AppDomain handlers added in the constructor are removed first, so they do not
            // outlive the form.
            AppDomain.CurrentDomain.AssemblyResolve -= MyResolveEventHandler;
            AppDomain.CurrentDomain.UnhandledException -= MyHandler;
            try
            {
                My.MySettings s = My.MySettingsProperty.Settings;
                // A width of 0 means FormClosing never captured bounds, so the stored ones are
                // kept.
                if (uxCloseBounds.Width > 0)
                {
                    s.wPosi = uxCloseBounds.Location;
                    s.wSize = uxCloseBounds.Size;
                }
                // Saves the whole settings object, including values the field handlers changed
                // during the session.
                s.Save();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        // the code lists of the choice boxes: "code - name"
        private void FillChoices()
        {
            // Each enum value becomes an entry of the form "<number> - <name>", so a member with
            // value 5 named X reads "5 - X". CodeOf later takes the number back out.
            doctype.Items.Clear();
            foreach (AlviNia.iXML.DocumentType t in Enum.GetValues(typeof(AlviNia.iXML.DocumentType)))
                doctype.Items.Add(((int)t).ToString() + " - " + t.ToString());
            paytype.Items.Clear();
            foreach (AlviNia.iXML.Payment_Means p in Enum.GetValues(typeof(AlviNia.iXML.Payment_Means)))
                paytype.Items.Add(((int)p).ToString() + " - " + p.ToString());
            vatcategory.Items.Clear();
            // VAT categories are a fixed list in the same "code - name" form. Only the code before
            // " - " goes into the invoice.
            vatcategory.Items.AddRange(new object[] { "S - Standard rate", "Z - Zero rated goods", "E - Exempt from tax", "AE - VAT reverse charge", "K - Intra-community supply", "G - Free export item", "O - Outside scope of tax", "L - Canary Islands", "M - Ceuta and Melilla" });
        }

        // the code in front of " - " of a choice box entry (a typed code stays as it is)
        private static string CodeOf(string entry)
        {
            // Null becomes "". "S - Standard rate" gives "S", and a typed "AE" without the
            // separator is returned as "AE".
            entry = Strings.Trim(entry ?? "");
            int i = entry.IndexOf(" - ");
            return i > 0 ? entry.Substring(0, i).Trim() : entry;
        }

        private static void ShowCode(ComboBox box, string code)
        {
            // Selects the entry whose code matches. An unknown code is put in as the box text
            // instead, so a loaded value outside the list stays visible. Selecting an item raises
            // the box's SelectedIndexChanged handler, which writes the code back into invoiceData.
            foreach (object item in box.Items)
            {
                if (Operators.CompareString(CodeOf(Conversions.ToString(item)), code, false) == 0)
                {
                    box.SelectedItem = item;
                    return;
                }
            }
            box.Text = code;
        }

        /// <summary>An empty invoice with the usual defaults (invoice, today, EUR, 19 % standard rate, SEPA transfer).</summary>
        private void NewInvoice()
        {
            // Defaults: comfort profile, document type Invoice, today's date, EUR, one SEPA credit
            // transfer payment means, one VAT breakdown with category S at 19, no items and all
            // totals at zero.
            var z = new AlviNia.iXML.ZUGFeRD();
            z.SpecifiedExchangedDocumentContext.GuidelineSpecifiedDocumentContextParameter = AlviNia.iXML.ZUGFeRDProfile.comfort;
            z.HeaderExchangedDocument.Document_Type = AlviNia.iXML.DocumentType.Invoice;
            // The date is written as yyyyMMdd with date format code "102", the same form that
            // Date102 makes from typed dates.
            z.HeaderExchangedDocument.Document_Date = DateTime.Today.ToString("yyyyMMdd");
            z.HeaderExchangedDocument.Document_DateFormat = "102";
            z.TradeSettlement.InvoiceCurrencyCode = "EUR";
            z.TradeSettlement.PaymentMeans = new AlviNia.iXML.PaymentMeans[] { new AlviNia.iXML.PaymentMeans { TypeCode = AlviNia.iXML.Payment_Means.SEPACreditTransfer } };
            z.TradeSettlement.TradeTAX = new AlviNia.iXML.TradeTax[] { new AlviNia.iXML.TradeTax { TypeCode = "VAT", CategoryCode = "S", RateApplicablePercent = "19" } };
            // An empty item array rather than null, so FillDataGrid and AddItem_Click can build
            // their lists from it.
            z.TradeItems = new AlviNia.iXML.TradeItem[0];
            // All eight totals start as "0.00" in EUR.
            var zero = new AlviNia.iXML.Amount { wx = "0.00", CurrencyID = "EUR" };
            z.TradeSettlement.MonetarySummation = new AlviNia.iXML.MonetarySummation { LineTotalAmount = zero, ChargeTotalAmount = zero, AllowanceTotalAmount = zero, TaxBasisTotalAmount = zero, TaxTotalAmount = zero, GrandTotalAmount = zero, TotalPrepaidAmount = zero, DuePayableAmount = zero };
            ShowInvoice(z);
        }

        /// <summary>Puts an invoice into the fields, the party and account panels and the item grid.</summary>
        private void ShowInvoice(AlviNia.iXML.ZUGFeRD z)
        {
            var ci = System.Globalization.CultureInfo.InvariantCulture;
            // Both flags stay set for the whole fill. Every TextChanged raised by the assignments
            // below sees them and skips recalculation.
            IsLoading = true;
            InvoiceIsLoading = true;
            try
            {
                invoiceData = z;
                // Missing parts get the same defaults NewInvoice uses. CollectInvoice and the
                // account panels index PaymentMeans[0] and TradeTAX[0] without further checks.
                if (invoiceData.TradeItems is null)
                    invoiceData.TradeItems = new AlviNia.iXML.TradeItem[0];
                if (invoiceData.TradeSettlement.PaymentMeans is null || invoiceData.TradeSettlement.PaymentMeans.Length == 0)
                    invoiceData.TradeSettlement.PaymentMeans = new AlviNia.iXML.PaymentMeans[] { new AlviNia.iXML.PaymentMeans { TypeCode = AlviNia.iXML.Payment_Means.SEPACreditTransfer } };
                if (invoiceData.TradeSettlement.TradeTAX is null || invoiceData.TradeSettlement.TradeTAX.Length == 0)
                    invoiceData.TradeSettlement.TradeTAX = new AlviNia.iXML.TradeTax[] { new AlviNia.iXML.TradeTax { TypeCode = "VAT", CategoryCode = "S", RateApplicablePercent = "19" } };

                AlviNia.iXML.HeaderExchangedDocument h = invoiceData.HeaderExchangedDocument;
                ID.Text = h.Document_ID ?? "";
                IsCopy.Checked = h.Document_IsCopy;
                ShowCode(doctype, ((int)h.Document_Type).ToString());
                invdate.Text = h.Document_Date ?? "";
                // Only the first note, the first payment means and the first tax breakdown are
                // shown and edited.
                inote.Text = h.Document_Note is not null && h.Document_Note.Length > 0 ? h.Document_Note[0].Content ?? "" : "";
                ddate.Text = invoiceData.SupplyChain.ActualDeliveryDate.Document_Date ?? "";
                curr.Text = invoiceData.TradeSettlement.InvoiceCurrencyCode ?? "";
                pref.Text = invoiceData.TradeSettlement.PaymentReference ?? "";
                ShowCode(paytype, ((int)invoiceData.TradeSettlement.PaymentMeans[0].TypeCode).ToString());
                AlviNia.iXML.TradeTax tax = invoiceData.TradeSettlement.TradeTAX[0];
                ShowCode(vatcategory, tax.CategoryCode ?? "");
                // The rate comes from RateApplicablePercent, falling back to ApplicablePercent
                // when that is empty.
                vatp.Text = Operators.CompareString(tax.RateApplicablePercent ?? "", "", false) != 0 ? tax.RateApplicablePercent : tax.ApplicablePercent ?? "";
                exemptionreason.Text = tax.ExemptionReason ?? "";

                AlviNia.iXML.MonetarySummation m = invoiceData.TradeSettlement.MonetarySummation;
                LineTotalAmount.Text = m.LineTotalAmount.wx ?? "";
                ChargeTotalAmount.Text = m.ChargeTotalAmount.wx ?? "";
                AllowanceTotalAmount.Text = m.AllowanceTotalAmount.wx ?? "";
                TaxBasisTotalAmount.Text = m.TaxBasisTotalAmount.wx ?? "";
                TaxTotalAmount.Text = m.TaxTotalAmount.wx ?? "";
                GrandTotalAmount.Text = m.GrandTotalAmount.wx ?? "";
                TotalPrepaidAmount.Text = m.TotalPrepaidAmount.wx ?? "";
                DuePayableAmount.Text = m.DuePayableAmount.wx ?? "";

                Postal1.ShowSeller(invoiceData.Seller);
                Postal2.ShowBuyer(invoiceData.Buyer);
                // The buyer panel holds the ship-to GLN. Only the first global ID of the ship-to
                // party is shown.
                Postal2.ShipToGLN = FirstGlobalID(invoiceData.SupplyChain.ShipToTradeParty.GlobalID);
                Account1.Title = SignConfig.T("Payee account (creditor)", "Konto des Zahlungsempfängers");
                Account2.Title = SignConfig.T("Debited account (buyer)", "Belastetes Konto (Käufer)");
                Account1.ShowAccount(invoiceData.TradeSettlement.PaymentMeans[0].CreditorFinancialAccount);
                Account2.ShowAccount(invoiceData.TradeSettlement.PaymentMeans[0].DebtorFinancialAccount);
                // -1 rebuilds the grid without deleting an item.
                FillDataGrid(-1);
            }
            finally
            {
                // The flags are reset in finally, so an exception while filling does not leave
                // total recalculation switched off.
                IsLoading = false;
                InvoiceIsLoading = false;
            }
        }

        private static string FirstGlobalID(AlviNia.iXML.GlobalID[] ids)
        {
            return ids is not null && ids.Length > 0 ? ids[0].Value ?? "" : "";
        }

        /// <summary>Takes the panels' parties and accounts and the header's tax into the invoice.</summary>
        private AlviNia.iXML.ZUGFeRD CollectInvoice()
        {
            // Requires ShowInvoice to have run, because PaymentMeans[0] and TradeTAX[0] are used
            // without checks. It changes invoiceData in place and returns that same object.
            invoiceData.Seller = Postal1.GetSeller();
            invoiceData.Buyer = Postal2.GetBuyer();
            string shipTo = Postal2.ShipToGLN;
            // An empty GLN sets the ship-to ID to null. Otherwise one ID with scheme "0088" is
            // written.
            invoiceData.SupplyChain.ShipToTradeParty.GlobalID = Operators.CompareString(shipTo, "", false) != 0 ? new AlviNia.iXML.GlobalID[] { new AlviNia.iXML.GlobalID { Value = shipTo, schemeID = "0088" } } : null;
            invoiceData.TradeSettlement.PaymentMeans[0].CreditorFinancialAccount = Account1.GetAccount();
            invoiceData.TradeSettlement.PaymentMeans[0].DebtorFinancialAccount = Account2.GetAccount();
            // the header's VAT breakdown (BG-23) follows the totals; every line takes its category and rate
            invoiceData.TradeSettlement.TradeTAX[0].TypeCode = "VAT";
            // The header breakdown's basis and tax amounts take the TaxBasisTotalAmount and
            // TaxTotalAmount texts in the curr currency.
            invoiceData.TradeSettlement.TradeTAX[0].BasisAmount = new AlviNia.iXML.Amount { wx = TaxBasisTotalAmount.Text, CurrencyID = curr.Text };
            invoiceData.TradeSettlement.TradeTAX[0].CalculatedAmount = new AlviNia.iXML.Amount { wx = TaxTotalAmount.Text, CurrencyID = curr.Text };
            // Every line gets the header breakdown's category code and the vatp text in both rate
            // fields. With category S and 19 in vatp, each line is written as S at 19.
            for (int i = 0; i < invoiceData.TradeItems.Length; i++)
            {
                invoiceData.TradeItems[i].TradeSettlement.TradeTax.TypeCode = "VAT";
                invoiceData.TradeItems[i].TradeSettlement.TradeTax.CategoryCode = invoiceData.TradeSettlement.TradeTAX[0].CategoryCode;
                invoiceData.TradeItems[i].TradeSettlement.TradeTax.RateApplicablePercent = vatp.Text;
                invoiceData.TradeItems[i].TradeSettlement.TradeTax.ApplicablePercent = vatp.Text;
            }
            return invoiceData;
        }

        // ================= INVOICE XML: SAVE AND LOAD =================

        private void save1_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank ID, date or currency stops the save here.
                if (!BasicFieldsOK())
                    return;
                SaveFileDialog1.Filter = SignConfig.T("Invoice XML (*.xml)|*.xml", "Rechnungs-XML (*.xml)|*.xml");
                if (Operators.CompareString(LastDataFolder ?? "", "", false) != 0 && Directory.Exists(LastDataFolder))
                    SaveFileDialog1.InitialDirectory = LastDataFolder;
                // The first save proposes "<ID>.xml", so ID R-17 gives "R-17.xml". After that the
                // previous name is kept and only its extension is forced to .xml.
                if (Operators.CompareString(SaveFileDialog1.FileName ?? "", "", false) == 0)
                    SaveFileDialog1.FileName = ID.Text + ".xml";
                UxPresetSaveName("xml");
                if (SaveFileDialog1.ShowDialog(this) == DialogResult.OK)
                    SaveInvoiceXML(SaveFileDialog1.FileName);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox(ex.Message, MsgBoxStyle.Exclamation, Text);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>Writes the invoice of the fields as CII XML; the raw XML tab shows what was written.</summary>
        private bool SaveInvoiceXML(string path)
        {
            // CollectInvoice must run first, so that the party, account and tax data are in the
            // object alo writes.
            alo.ZUGFeRDData = CollectInvoice();
            var version = AlviNia.iXML.ZUGFeRDVersion.xInvoice;
            // SdkPath adapts the path for the SDK. A failure leaves the settings and the
            // remembered paths as they were.
            if (!alo.SaveXML(SdkPath(path), CurrentLicenseKeyForSigning(), ref version))
            {
                ShowUxStatus(alo.Last_Error, true);
                Interaction.MsgBox(SignConfig.T("The XML was not saved:", "Die XML wurde nicht gespeichert:") + "\r\n" + alo.Last_Error, MsgBoxStyle.Exclamation, Text);
                return false;
            }
            // The remembered file and folder change only after a successful save, and they go into
            // the settings together with the save path.
            LastDataFile = path;
            LastDataFolder = Path.GetDirectoryName(Path.GetFullPath(path));
            My.MySettings s = My.MySettingsProperty.Settings;
            s.LastDataFile = LastDataFile;
            s.LastDataFolder = LastDataFolder;
            s.LastSavePath = path;
            s.Save();
            // The file is read back from disk, so the raw XML tab shows exactly what was written.
            TextBox1.Text = File.ReadAllText(path);
            // the saved XML is the one the other tabs go on with
            mxml.Text = path;
            xml2pdf_xml.Text = path;
            ShowUxStatus(SignConfig.T("Saved: ", "Gespeichert: ") + path, false);
            return true;
        }

        // SaveXML takes only a path with backslashes; on Unix (run with MONO_IOMAP=all) the same
        // file is named that way
        private static string SdkPath(string path)
        {
            return Path.DirectorySeparatorChar == '/' ? Path.GetFullPath(path).Replace('/', '\\') : path;
        }

        private void Load1_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog1.Filter = SignConfig.T("Invoice XML (*.xml)|*.xml|All files (*.*)|*.*", "Rechnungs-XML (*.xml)|*.xml|Alle Dateien (*.*)|*.*");
                // The open dialog is shared by many buttons. Clearing the name stops it from
                // proposing a file from an earlier use.
                OpenFileDialog1.FileName = "";
                if (Operators.CompareString(LastDataFolder ?? "", "", false) != 0 && Directory.Exists(LastDataFolder))
                    OpenFileDialog1.InitialDirectory = LastDataFolder;
                if (OpenFileDialog1.ShowDialog(this) == DialogResult.OK)
                    LoadInvoiceXML(OpenFileDialog1.FileName);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox(ex.Message, MsgBoxStyle.Exclamation, Text);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>Reads an invoice XML (CII or UBL) into the fields.</summary>
        private bool LoadInvoiceXML(string path)
        {
            // alo parses the file into its ZUGFeRDData. On failure the form keeps the invoice it
            // already shows.
            if (!alo.FillZUGFeRD_Structure(path, CurrentLicenseKeyForSigning()))
            {
                ShowUxStatus(alo.Last_Error, true);
                Interaction.MsgBox(SignConfig.T("The XML could not be read:", "Die XML konnte nicht gelesen werden:") + "\r\n" + alo.Last_Error, MsgBoxStyle.Exclamation, Text);
                return false;
            }
            // ShowInvoice makes the parsed object the edited invoice. The totals come from the
            // file, because IsLoading blocks recalculation during the fill.
            ShowInvoice(alo.ZUGFeRDData);
            LastDataFile = path;
            LastDataFolder = Path.GetDirectoryName(Path.GetFullPath(path));
            My.MySettings s = My.MySettingsProperty.Settings;
            s.LastDataFile = LastDataFile;
            s.LastDataFolder = LastDataFolder;
            s.LastLoadPath = path;
            s.Save();
            TextBox1.Text = File.ReadAllText(path);
            ShowUxStatus(SignConfig.T("Loaded: ", "Geladen: ") + path, false);
            return true;
        }

        // ================= HEADER FIELDS =================

        private void ID_TextChanged_1(object sender, EventArgs e)
        {
            // Runs during ShowInvoice too, since it has no IsLoading check, and then writes back
            // the value just loaded.
            invoiceData.HeaderExchangedDocument.Document_ID = ID.Text;
        }

        private void IsCopy_CheckedChanged_1(object sender, EventArgs e)
        {
            invoiceData.HeaderExchangedDocument.Document_IsCopy = IsCopy.Checked;
        }

        private void doctype_SelectedIndexChanged1(object sender, EventArgs e)
        {
            int code;
            // The leading number of the entry becomes the document type, so "5 - X" gives 5. Text
            // without a leading number leaves the type unchanged.
            if (int.TryParse(CodeOf(doctype.Text), out code))
                invoiceData.HeaderExchangedDocument.Document_Type = (AlviNia.iXML.DocumentType)code;
        }

        private void invdate_TextChanged_1(object sender, EventArgs e)
        {
            // The typed date is normalized by Date102, and the format code is set to "102".
            invoiceData.HeaderExchangedDocument.Document_Date = Date102(invdate.Text);
            invoiceData.HeaderExchangedDocument.Document_DateFormat = "102";
        }

        private void ddate_TextChanged(object sender, EventArgs e)
        {
            invoiceData.SupplyChain.ActualDeliveryDate.Document_Date = Date102(ddate.Text);
            // An empty delivery date also clears its format code.
            invoiceData.SupplyChain.ActualDeliveryDate.Document_DateFormat = Operators.CompareString(ddate.Text.Trim(), "", false) != 0 ? "102" : null;
        }

        // a date as typed (yyyyMMdd, dd.MM.yyyy, yyyy-MM-dd) in format 102
        private static string Date102(string text)
        {
            DateTime d;
            text = Strings.Trim(text ?? "");
            // Four patterns are tried with the invariant culture: yyyyMMdd, dd.MM.yyyy, d.M.yyyy
            // and yyyy-MM-dd. A match is written back as yyyyMMdd. Text matching none of them,
            // including a date that is only partly typed, is stored as typed.
            if (DateTime.TryParseExact(text, new string[] { "yyyyMMdd", "dd.MM.yyyy", "d.M.yyyy", "yyyy-MM-dd" }, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out d))
                return d.ToString("yyyyMMdd");
            return text;
        }

        private void inote_TextChanged(object sender, EventArgs e)
        {
            // Skipped while loading, so a loaded note is not rebuilt from the text box. A blank
            // box sets Document_Note to null; otherwise one note holds the whole text.
            if (!IsLoading)
                invoiceData.HeaderExchangedDocument.Document_Note = Operators.CompareString(inote.Text.Trim(), "", false) != 0 ? new AlviNia.iXML.DocumentNote[] { new AlviNia.iXML.DocumentNote { Content = inote.Text } } : null;
        }

        private void pref_TextChanged(object sender, EventArgs e)
        {
            if (!IsLoading)
                invoiceData.TradeSettlement.PaymentReference = pref.Text;
        }

        private void curr_TextChanged(object sender, EventArgs e)
        {
            // The code is stored trimmed and upper-cased. Outside loading, StoreTotals then
            // rebuilds all eight total amounts so that they carry the new currency.
            invoiceData.TradeSettlement.InvoiceCurrencyCode = curr.Text.Trim().ToUpper();
            if (!IsLoading)
                StoreTotals();
        }

        private void paytype_SelectedIndexChanged(object sender, EventArgs e)
        {
            int code;
            // Only the first payment means changes, and only when the entry starts with a number.
            if (int.TryParse(CodeOf(paytype.Text), out code) && invoiceData.TradeSettlement.PaymentMeans is not null && invoiceData.TradeSettlement.PaymentMeans.Length > 0)
                invoiceData.TradeSettlement.PaymentMeans[0].TypeCode = (AlviNia.iXML.Payment_Means)code;
        }

        private void vatcategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the code part of the entry is stored, so "E - Exempt from tax" stores "E".
            if (invoiceData.TradeSettlement.TradeTAX is not null && invoiceData.TradeSettlement.TradeTAX.Length > 0)
                invoiceData.TradeSettlement.TradeTAX[0].CategoryCode = CodeOf(vatcategory.Text);
        }

        private void exemptionreason_TextChanged(object sender, EventArgs e)
        {
            // A blank reason is stored as null rather than as an empty string.
            if (invoiceData.TradeSettlement.TradeTAX is not null && invoiceData.TradeSettlement.TradeTAX.Length > 0)
                invoiceData.TradeSettlement.TradeTAX[0].ExemptionReason = Operators.CompareString(exemptionreason.Text.Trim(), "", false) != 0 ? exemptionreason.Text : null;
        }

        private void vatp_TextChanged(object sender, EventArgs e)
        {
            // The rate text goes into the breakdown as typed. CalcSums then recomputes tax and
            // totals, returning at once while loading.
            if (invoiceData.TradeSettlement.TradeTAX is not null && invoiceData.TradeSettlement.TradeTAX.Length > 0)
                invoiceData.TradeSettlement.TradeTAX[0].RateApplicablePercent = vatp.Text;
            CalcSums();
        }

        // ================= TOTALS =================

        private static double Num(TextBox box)
        {
            // A comma counts as a decimal point and Val reads the leading number. "12,5" gives
            // 12.5, while "abc" or an empty box gives 0.
            return Conversion.Val(Strings.Trim(box.Text).Replace(",", "."));
        }

        /// <summary>
        /// Works the totals out from the line total, charges, allowances, the VAT rate and the prepaid
        /// amount: basis = lines + charges - allowances, VAT = basis * rate, grand total = basis + VAT,
        /// due = grand total - prepaid. A loaded invoice keeps its own totals.
        /// </summary>
        private void CalcSums()
        {
            // Nothing is recalculated while loading or while an earlier CalcSums is still running.
            if (IsLoading || CalcSumsLock)
                return;
            CalcSumsLock = true;
            try
            {
                var ci = System.Globalization.CultureInfo.InvariantCulture;
                double basis = Math.Round(Num(LineTotalAmount) + Num(ChargeTotalAmount) - Num(AllowanceTotalAmount), 2);
                double tax = Math.Round(basis * Num(vatp) / 100.0d, 2);
                TaxBasisTotalAmount.Text = basis.ToString("0.00", ci);
                TaxTotalAmount.Text = tax.ToString("0.00", ci);
                // The grand total is the sum of the two values already rounded, so it equals basis
                // plus tax to the cent.
                GrandTotalAmount.Text = (basis + tax).ToString("0.00", ci);
                DuePayableAmount.Text = Math.Round(basis + tax - Num(TotalPrepaidAmount), 2).ToString("0.00", ci);
            }
            finally
            {
                CalcSumsLock = false;
            }
            // StoreTotals runs after the lock is released and writes all eight fields into the
            // invoice.
            StoreTotals();
        }

        // the totals of the fields into the invoice (BG-22)
        private void StoreTotals()
        {
            // Each total is stored as a new amount, with the field text as it stands and the
            // upper-cased currency.
            string c = curr.Text.Trim().ToUpper();
            invoiceData.TradeSettlement.MonetarySummation.LineTotalAmount = new AlviNia.iXML.Amount { wx = LineTotalAmount.Text, CurrencyID = c };
            invoiceData.TradeSettlement.MonetarySummation.ChargeTotalAmount = new AlviNia.iXML.Amount { wx = ChargeTotalAmount.Text, CurrencyID = c };
            invoiceData.TradeSettlement.MonetarySummation.AllowanceTotalAmount = new AlviNia.iXML.Amount { wx = AllowanceTotalAmount.Text, CurrencyID = c };
            invoiceData.TradeSettlement.MonetarySummation.TaxBasisTotalAmount = new AlviNia.iXML.Amount { wx = TaxBasisTotalAmount.Text, CurrencyID = c };
            invoiceData.TradeSettlement.MonetarySummation.TaxTotalAmount = new AlviNia.iXML.Amount { wx = TaxTotalAmount.Text, CurrencyID = c };
            invoiceData.TradeSettlement.MonetarySummation.GrandTotalAmount = new AlviNia.iXML.Amount { wx = GrandTotalAmount.Text, CurrencyID = c };
            invoiceData.TradeSettlement.MonetarySummation.TotalPrepaidAmount = new AlviNia.iXML.Amount { wx = TotalPrepaidAmount.Text, CurrencyID = c };
            invoiceData.TradeSettlement.MonetarySummation.DuePayableAmount = new AlviNia.iXML.Amount { wx = DuePayableAmount.Text, CurrencyID = c };
        }

        /// <summary>
        /// Changes to the four input amounts run CalcSums. The four result fields below only write
        /// their text into the invoice, so CalcSums setting them does not start another
        /// recalculation.
        /// </summary>
        private void LineTotalAmount_TextChanged(object sender, EventArgs e)
        {
            CalcSums();
        }

        private void ChargeTotalAmount_TextChanged(object sender, EventArgs e)
        {
            CalcSums();
        }

        private void AllowanceTotalAmount_TextChanged(object sender, EventArgs e)
        {
            CalcSums();
        }

        private void TotalPrepaidAmount_TextChanged(object sender, EventArgs e)
        {
            CalcSums();
        }

        private void TaxBasisTotalAmount_TextChanged(object sender, EventArgs e)
        {
            // Writes into the amount object that already exists. StoreTotals later replaces these
            // objects.
            invoiceData.TradeSettlement.MonetarySummation.TaxBasisTotalAmount.wx = TaxBasisTotalAmount.Text;
        }

        private void TaxTotalAmount_TextChanged(object sender, EventArgs e)
        {
            invoiceData.TradeSettlement.MonetarySummation.TaxTotalAmount.wx = TaxTotalAmount.Text;
        }

        private void GrandTotalAmount_TextChanged(object sender, EventArgs e)
        {
            invoiceData.TradeSettlement.MonetarySummation.GrandTotalAmount.wx = GrandTotalAmount.Text;
        }

        private void DuePayableAmount_TextChanged(object sender, EventArgs e)
        {
            invoiceData.TradeSettlement.MonetarySummation.DuePayableAmount.wx = DuePayableAmount.Text;
        }

        // ================= ITEMS =================

        private static readonly string[] ItemColumns = new string[] { "Position", "Quantity", "Unit", "Name", "Description", "Price", "Currency", "Total", "GTIN" };

        /// <summary>
        /// Shows the items of the invoice in the grid; a DeleteRow of 0 or more drops that item
        /// from the invoice first.
        /// </summary>
        private void FillDataGrid(int DeleteRow)
        {
            // Works on a copy list: it drops the item at DeleteRow when that index is in range and
            // writes the list back as the new TradeItems array. An out-of-range index just
            // rebuilds the grid.
            var items = new System.Collections.Generic.List<AlviNia.iXML.TradeItem>(invoiceData.TradeItems ?? new AlviNia.iXML.TradeItem[0]);
            if (DeleteRow > -1 && DeleteRow < items.Count)
                items.RemoveAt(DeleteRow);
            invoiceData.TradeItems = items.ToArray();
            var table = new System.Data.DataTable("Items");
            // All columns are strings in ItemColumns order, and the Rows.Add values below follow
            // the same order.
            foreach (string c in ItemColumns)
                table.Columns.Add(c, typeof(string));
            foreach (AlviNia.iXML.TradeItem it in items)
            {
                // CII 2 carries no currency on an item's price: the invoice currency (BT-5) stands for it
                string c = it.TradeAgreement.NetPriceProductTradePrice.ChargeAmount.CurrencyID;
                table.Rows.Add(it.PositionNumber_LineID, it.TradeDelivery.BilledQuantity.BasisQuantity, it.TradeDelivery.BilledQuantity.UnitCode, it.TradeProduct.Name.Value, it.TradeProduct.Description.Value, it.TradeAgreement.NetPriceProductTradePrice.ChargeAmount.wx, string.IsNullOrEmpty(c) ? invoiceData.TradeSettlement.InvoiceCurrencyCode : c, it.TradeSettlement.Monetary_Summation.LineTotalAmount.wx, it.TradeProduct.GlobalID.GlobalID);
            }
            ItemList = table;
            // Assigning the new table raises DataSourceChanged, which reapplies the column layout
            // and makes Total read-only.
            ItemGrid.DataSource = table;
        }

        // also on DataBindingComplete: a grid on a tab page not shown yet builds its columns again when the tab is shown
        private void ItemGrid_DataSourceChanged(object sender, EventArgs e)
        {
            ApplyItemGridColumns();
            // Total is computed in ItemGrid_CellEndEdit, so the user cannot edit it.
            if (ItemGrid.Columns.Contains("Total"))
                ItemGrid.Columns["Total"].ReadOnly = true;
        }

        private void AddItem_Click(object sender, EventArgs e)
        {
            try
            {
                var it = new AlviNia.iXML.TradeItem();
                string c = curr.Text.Trim().ToUpper();
                // The line number is the current count plus one, so with two items the new one
                // gets "3".
                it.PositionNumber_LineID = (invoiceData.TradeItems.Length + 1).ToString();
                // A new line has quantity 1 in unit C62, and its net price, gross price and line
                // total are 0.00 in the invoice currency.
                it.TradeDelivery.BilledQuantity = new AlviNia.iXML.Quantity { BasisQuantity = "1", UnitCode = "C62" };
                it.TradeAgreement.NetPriceProductTradePrice.ChargeAmount = new AlviNia.iXML.Amount { wx = "0.00", CurrencyID = c };
                it.TradeAgreement.GrossPriceProductTradePrice.ChargeAmount = new AlviNia.iXML.Amount { wx = "0.00", CurrencyID = c };
                it.TradeSettlement.Monetary_Summation.LineTotalAmount = new AlviNia.iXML.Amount { wx = "0.00", CurrencyID = c };
                var items = new System.Collections.Generic.List<AlviNia.iXML.TradeItem>(invoiceData.TradeItems);
                items.Add(it);
                invoiceData.TradeItems = items.ToArray();
                FillDataGrid(-1);
                // The cursor moves to the Name cell of the new last row, and the items tab is
                // brought forward.
                int last = ItemGrid.Rows.Count - 1;
                if (last >= 0 && ItemGrid.Columns.Contains("Name"))
                    ItemGrid.CurrentCell = ItemGrid.Rows[last].Cells["Name"];
                xmltab.SelectedTab = TabPage7;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ShowUxStatus(ex.Message, true);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>Takes an edited cell into its item; quantity times price gives the line total, and the totals follow.</summary>
        private void ItemGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The row index doubles as the index into TradeItems, and rows beyond the items
                // are ignored.
                if (e.RowIndex < 0 || e.RowIndex >= invoiceData.TradeItems.Length)
                    return;
                DataGridViewRow row = ItemGrid.Rows[e.RowIndex];
                // DBNull from the DataTable counts as empty.
                string v = row.Cells[e.ColumnIndex].Value is DBNull ? "" : Conversions.ToString(row.Cells[e.ColumnIndex].Value) ?? "";
                v = v.Trim();
                AlviNia.iXML.TradeItem it = invoiceData.TradeItems[e.RowIndex];
                switch (ItemGrid.Columns[e.ColumnIndex].Name)
                {
                    case "Position": it.PositionNumber_LineID = v; break;
                    // Numbers are stored with a point as decimal separator, and codes are
                    // upper-cased.
                    case "Quantity": it.TradeDelivery.BilledQuantity.BasisQuantity = v.Replace(",", "."); break;
                    case "Unit": it.TradeDelivery.BilledQuantity.UnitCode = v.ToUpper(); break;
                    case "Name": it.TradeProduct.Name.Value = v; break;
                    case "Description": it.TradeProduct.Description.Value = v; break;
                    case "Price":
                        it.TradeAgreement.NetPriceProductTradePrice.ChargeAmount.wx = v.Replace(",", ".");
                        // Net price and gross price are kept equal.
                        it.TradeAgreement.GrossPriceProductTradePrice.ChargeAmount.wx = v.Replace(",", ".");
                        break;
                    case "Currency":
                        it.TradeAgreement.NetPriceProductTradePrice.ChargeAmount.CurrencyID = v.ToUpper();
                        it.TradeAgreement.GrossPriceProductTradePrice.ChargeAmount.CurrencyID = v.ToUpper();
                        it.TradeSettlement.Monetary_Summation.LineTotalAmount.CurrencyID = v.ToUpper();
                        break;
                    case "GTIN":
                        it.TradeProduct.GlobalID.GlobalID = v;
                        // A GTIN gets scheme "0160", and clearing the GTIN removes the scheme too.
                        it.TradeProduct.GlobalID.GlobalID_schemeID = Operators.CompareString(v, "", false) != 0 ? "0160" : null;
                        break;
                }
                // The line total is quantity times net price, rounded to cents. Quantity "2,5" is
                // stored as "2.5"; with price "4.20" the total is 10.50.
                double total = Math.Round(Conversion.Val(it.TradeDelivery.BilledQuantity.BasisQuantity ?? "") * Conversion.Val(it.TradeAgreement.NetPriceProductTradePrice.ChargeAmount.wx ?? ""), 2);
                it.TradeSettlement.Monetary_Summation.LineTotalAmount.wx = total.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                invoiceData.TradeItems[e.RowIndex] = it;
                // The Total cell is updated directly without rebuilding the grid, so the editing
                // position is kept. RecalcTotalsAfterDelete then re-sums all lines into the header
                // totals.
                row.Cells["Total"].Value = it.TradeSettlement.Monetary_Summation.LineTotalAmount.wx;
                RecalcTotalsAfterDelete();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ShowUxStatus(ex.Message, true);
                ProjectData.ClearProjectError();
            }
        }

        private void ItemGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Follows the current cell, so the context menu deletes the row the user last worked
            // in.
            DeleteRow = ItemGrid.CurrentCell is not null ? ItemGrid.CurrentCell.RowIndex : -1;
        }

        // a right click picks the row the context menu deletes
        private void ItemGrid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click selects the clicked row and makes it the one the delete entry removes.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                DeleteRow = e.RowIndex;
                ItemGrid.ClearSelection();
                ItemGrid.Rows[e.RowIndex].Selected = true;
            }
        }

        private void DeleteRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only a row inside the grid is deleted, and DeleteRow goes back to -1 afterwards.
            if (DeleteRow > -1 && DeleteRow < ItemGrid.RowCount)
            {
                FillDataGrid(DeleteRow);
                DeleteRow = -1;
                RecalcTotalsAfterDelete();
                ShowUxStatus(SignConfig.T("Row deleted.", "Zeile gelöscht."), false);
            }
        }

        // ================= RAW XML TAB =================

        // Load XML... into the text box
        private void Button2_Click(object sender, EventArgs e)
        {
            OpenFileDialog1.Filter = SignConfig.T("XML (*.xml)|*.xml|All files (*.*)|*.*", "XML (*.xml)|*.xml|Alle Dateien (*.*)|*.*");
            OpenFileDialog1.FileName = "";
            if (OpenFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                TextBox1.Text = File.ReadAllText(OpenFileDialog1.FileName);
                // The path is stored as LastXMLPath, the same setting that the PDF template tab's
                // XML field writes.
                My.MySettingsProperty.Settings.LastXMLPath = OpenFileDialog1.FileName;
            }
        }

        // Save to disk...: the text box as UTF-8 XML
        private void save_Click(object sender, EventArgs e)
        {
            SaveFileDialog1.Filter = SignConfig.T("XML (*.xml)|*.xml", "XML (*.xml)|*.xml");
            UxPresetSaveName("xml");
            if (SaveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // Written as UTF-8 without a byte order mark.
                File.WriteAllText(SaveFileDialog1.FileName, TextBox1.Text, new System.Text.UTF8Encoding(false));
                ShowUxStatus(SignConfig.T("Saved: ", "Gespeichert: ") + SaveFileDialog1.FileName, false);
            }
        }

        // Change font... of the XML text
        private void Button1_Click(object sender, EventArgs e)
        {
            FontDialog1.Font = TextBox1.Font;
            if (FontDialog1.ShowDialog(this) == DialogResult.OK)
                TextBox1.Font = FontDialog1.Font;
        }

        // Extract XML from PDF...: the invoice XML embedded in a PDF
        private void Button4_Click(object sender, EventArgs e)
        {
            OpenFileDialog1.Filter = SignConfig.T("PDF (*.pdf)|*.pdf", "PDF (*.pdf)|*.pdf");
            OpenFileDialog1.FileName = "";
            if (OpenFileDialog1.ShowDialog(this) != DialogResult.OK)
                return;
            int length = 0;
            // length is passed by reference to the SDK. The returned bytes are decoded as UTF-8
            // for the text box.
            byte[] x = alo.GetZUGFeRD_XMLfromPDF(OpenFileDialog1.FileName, CurrentLicenseKeyForSigning(), ref length);
            if (x is null || x.Length == 0)
            {
                Interaction.MsgBox(SignConfig.T("No invoice XML found in the PDF.", "Keine Rechnungs-XML in der PDF gefunden.") + "\r\n" + alo.Last_Error, MsgBoxStyle.Exclamation, Text);
                return;
            }
            TextBox1.Text = System.Text.Encoding.UTF8.GetString(x);
        }

        // Find: selects the next place of the text in the XML
        private void TextBox2_TextChanged(object sender, EventArgs e)
        {
            if (Operators.CompareString(TextBox2.Text, "", false) == 0)
                return;
            // Searches from the start on every change, ignoring case, and selects the first match.
            int at = TextBox1.Text.IndexOf(TextBox2.Text, StringComparison.OrdinalIgnoreCase);
            if (at >= 0)
            {
                TextBox1.Select(at, TextBox2.Text.Length);
                TextBox1.ScrollToCaret();
            }
        }

        // Word wrap
        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            TextBox1.WordWrap = CheckBox1.Checked;
        }

        // ================= EMBED XML INTO PDF (TabPage5) =================

        private void Button5_Click(object sender, EventArgs e)
        {
            // Picking a file only fills the text box. Its TextChanged handler then stores the path
            // and updates Button3.
            OpenFileDialog1.Filter = SignConfig.T("PDF/A (*.pdf)|*.pdf", "PDF/A (*.pdf)|*.pdf");
            OpenFileDialog1.FileName = "";
            if (OpenFileDialog1.ShowDialog(this) == DialogResult.OK)
                mpdf.Text = OpenFileDialog1.FileName;
        }

        private void Button6_Click(object sender, EventArgs e)
        {
            OpenFileDialog1.Filter = SignConfig.T("ZUGFeRD XML (*.xml)|*.xml", "ZUGFeRD-XML (*.xml)|*.xml");
            OpenFileDialog1.FileName = "";
            if (OpenFileDialog1.ShowDialog(this) == DialogResult.OK)
                mxml.Text = OpenFileDialog1.FileName;
        }

        private void OptFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog1.Filter = SignConfig.T("All files (*.*)|*.*", "Alle Dateien (*.*)|*.*");
            OpenFileDialog1.FileName = "";
            if (OpenFileDialog1.ShowDialog(this) == DialogResult.OK)
                OptionFIle.Text = OpenFileDialog1.FileName;
        }

        private void mpdf_TextChanged(object sender, EventArgs e)
        {
            My.MySettingsProperty.Settings.LastPDFAFile = mpdf.Text;
            // Generate is enabled only when both the PDF/A path and the XML path point to existing
            // files.
            Button3.Enabled = File.Exists(mpdf.Text) && File.Exists(mxml.Text);
        }

        private void mxml_TextChanged(object sender, EventArgs e)
        {
            My.MySettingsProperty.Settings.LastXMLFile = mxml.Text;
            Button3.Enabled = File.Exists(mpdf.Text) && File.Exists(mxml.Text);
        }

        // Generate ZUGFeRD PDF: asks where to write it
        private void Button3_Click(object sender, EventArgs e)
        {
            try
            {
                // Proposes the PDF's name with "_zugferd" added, so "inv.pdf" gives
                // "inv_zugferd.pdf". A cancelled dialog ends here.
                string target = AskPdfTarget(Path.GetFileNameWithoutExtension(mpdf.Text) + "_zugferd.pdf");
                if (target != null)
                    MergeIntoPDF(target);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox(ex.Message, MsgBoxStyle.Exclamation, Text);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>Asks where to write a PDF, proposing the name in the last PDF folder; null when cancelled.</summary>
        private string AskPdfTarget(string proposedName)
        {
            SaveFileDialog1.Filter = SignConfig.T("PDF (*.pdf)|*.pdf", "PDF (*.pdf)|*.pdf");
            SaveFileDialog1.FileName = proposedName;
            string folder = My.MySettingsProperty.Settings.LastPDFSaveFolder;
            if (Operators.CompareString(folder ?? "", "", false) != 0 && Directory.Exists(folder))
                SaveFileDialog1.InitialDirectory = folder;
            // Starts in the last folder a PDF was written to, if that folder still exists. Returns
            // null when the dialog is cancelled.
            return SaveFileDialog1.ShowDialog(this) == DialogResult.OK ? SaveFileDialog1.FileName : null;
        }

        /// <summary>Embeds the XML (and the optional file) into the PDF/A, then compares the PDF text with the XML.</summary>
        private bool MergeIntoPDF(string outputPdf)
        {
            // The wait cursor is restored in finally, even if the SDK throws.
            Cursor = Cursors.WaitCursor;
            bool ok;
            try
            {
                // The optional extra file from OptionFIle is passed trimmed, and the last four
                // arguments are empty strings.
                ok = alo.MergeXMLIntoPDF(mxml.Text, mpdf.Text, outputPdf, true, OptionFIle.Text.Trim(), CurrentLicenseKeyForSigning(), "", "", "", "");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            if (!ok)
            {
                ShowUxStatus(alo.Last_Error, true);
                Interaction.MsgBox(SignConfig.T("The PDF was not created:", "Die PDF wurde nicht erstellt:") + "\r\n" + alo.Last_Error, MsgBoxStyle.Exclamation, Text);
                return false;
            }
            // The created file becomes PDFAFileName, a candidate for the validation menu, and its
            // folder becomes the next default PDF folder.
            PDFAFileName = outputPdf;
            My.MySettingsProperty.Settings.LastPDFSaveFolder = Path.GetDirectoryName(Path.GetFullPath(outputPdf));
            My.MySettingsProperty.Settings.Save();
            ShowUxStatus(SignConfig.T("Created: ", "Erstellt: ") + outputPdf, false);
            // The new PDF is then checked by InvoiceCheck.
            InvoiceCheck.CheckAfterMerge(this, outputPdf, CurrentLicenseKeyForSigning());
            return true;
        }

        // ================= PDF/A FROM XML AND DOCX TEMPLATE (TabPage8) =================

        private void Button7_Click(object sender, EventArgs e)
        {
            OpenFileDialog1.Filter = SignConfig.T("ZUGFeRD XML (*.xml)|*.xml", "ZUGFeRD-XML (*.xml)|*.xml");
            OpenFileDialog1.FileName = "";
            if (OpenFileDialog1.ShowDialog(this) == DialogResult.OK)
                xml2pdf_xml.Text = OpenFileDialog1.FileName;
        }

        private void Button8_Click(object sender, EventArgs e)
        {
            OpenFileDialog1.Filter = SignConfig.T("Word template (*.docx)|*.docx", "Word-Vorlage (*.docx)|*.docx");
            OpenFileDialog1.FileName = "";
            if (OpenFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                xml2pdf_docx.Text = OpenFileDialog1.FileName;
                My.MySettingsProperty.Settings.LastDocXFile = OpenFileDialog1.FileName;
                // The template's file and folder are remembered for the next session.
                My.MySettingsProperty.Settings.LastDocXPath = Path.GetDirectoryName(OpenFileDialog1.FileName);
            }
        }

        // Attachment...: a file embedded beside the XML
        private void Button11_Click(object sender, EventArgs e)
        {
            OpenFileDialog1.Filter = SignConfig.T("All files (*.*)|*.*", "Alle Dateien (*.*)|*.*");
            OpenFileDialog1.FileName = "";
            if (OpenFileDialog1.ShowDialog(this) == DialogResult.OK)
                xml2pdf_opt.Text = OpenFileDialog1.FileName;
        }

        // Edit template: opens the DOCX in its program
        private void Button12_Click(object sender, EventArgs e)
        {
            // Opens the template through SignConfig.OpenWebPage, and only when the file exists.
            if (File.Exists(xml2pdf_docx.Text))
                SignConfig.OpenWebPage(xml2pdf_docx.Text);
        }

        private void xml2pdf_xml_TextChanged(object sender, EventArgs e)
        {
            My.MySettingsProperty.Settings.LastXMLPath = xml2pdf_xml.Text;
            // Create PDF is enabled only while the XML path points to an existing file.
            Button9.Enabled = File.Exists(xml2pdf_xml.Text);
        }

        private void Sign1_CheckedChanged(object sender, EventArgs e)
        {
            // Only the settings object changes here. ZUGFeRD_Form_FormClosed saves it to disk.
            My.MySettingsProperty.Settings.sign = Sign1.Checked;
        }

        private void enablegermannotation_CheckedChanged(object sender, EventArgs e)
        {
            My.MySettingsProperty.Settings.enablegermannotation = enablegermannotation.Checked;
        }

        // Create PDF: asks where to write it
        private void Button9_Click(object sender, EventArgs e)
        {
            try
            {
                // The PDF is named after the XML, so "inv.xml" gives "inv.pdf".
                string target = AskPdfTarget(Path.GetFileNameWithoutExtension(xml2pdf_xml.Text) + ".pdf");
                if (target != null)
                    CreatePDFFromTemplate(target);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox(ex.Message, MsgBoxStyle.Exclamation, Text);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Fills the DOCX template with the invoice values, turns it into a PDF/A, embeds the XML
        /// (and the optional attachment), signs it when asked, and compares its text with the XML.
        /// </summary>
        private bool CreatePDFFromTemplate(string outputPdf)
        {
            string key = CurrentLicenseKeyForSigning();
            string template = xml2pdf_docx.Text.Trim();
            // The temporary DOCX and PDF go in the temp folder, made unique with a GUID so earlier
            // runs' files cannot collide. Both share one name and differ only in extension.
            string filled = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(outputPdf) + "_" + Guid.NewGuid().ToString("N") + ".docx");
            string plain = Path.ChangeExtension(filled, ".pdf");
            bool ok = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                // Three steps are chained with &&: fill the template from the XML, convert the
                // filled DOCX to PDF, then embed the XML and the attachment into that PDF. The
                // first failing step ends the chain, and the later steps do not run.
                ok = alo.CreateDocFromXML(xml2pdf_xml.Text, filled, ref template, key, true, "", enablegermannotation.Checked)
                    && alo.ConvertDOCX2PDF(filled, ref plain, true, key, enablegermannotation.Checked)
                    && alo.MergeXMLIntoPDF(xml2pdf_xml.Text, plain, outputPdf, true, xml2pdf_opt.Text.Trim(), key, "", "", "", "");
            }
            finally
            {
                Cursor = Cursors.Default;
                // Both temporary files are deleted whatever the outcome, and a delete that fails
                // is ignored.
                foreach (string f in new string[] { filled, plain })
                {
                    try
                    {
                        if (File.Exists(f))
                            File.Delete(f);
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }
                }
            }
            if (!ok)
            {
                ShowUxStatus(alo.Last_Error, true);
                Interaction.MsgBox(SignConfig.T("The PDF was not created:", "Die PDF wurde nicht erstellt:") + "\r\n" + alo.Last_Error, MsgBoxStyle.Exclamation, Text);
                return false;
            }
            PDFAFileName = outputPdf;
            My.MySettingsProperty.Settings.LastPDFSaveFolder = Path.GetDirectoryName(Path.GetFullPath(outputPdf));
            My.MySettingsProperty.Settings.Save();
            ShowUxStatus(SignConfig.T("Created: ", "Erstellt: ") + outputPdf, false);
            if (Sign1.Checked)
            {
                // the signed copy sits beside the PDF as <name>_signed.pdf
                string signedPdf = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(outputPdf)), Path.GetFileNameWithoutExtension(outputPdf) + "_signed.pdf");
                string error = "", level = "";
                // A successful signature makes the signed copy the PDF that is checked and offered
                // for validation. A failure shows its error text, and a failure with an empty text
                // shows nothing.
                if (SignConfig.SignFileUI(outputPdf, signedPdf, key, "I created this documents", false, ref error, ref level))
                    PDFAFileName = signedPdf;
                else if (Operators.CompareString(error, "", false) != 0)
                    Interaction.MsgBox(error, MsgBoxStyle.Exclamation, Text);
            }
            // Checks the signed copy when signing succeeded, and the unsigned PDF otherwise.
            InvoiceCheck.CheckAfterMerge(this, PDFAFileName, key);
            return true;
        }

        // ================= LICENCE AND LANGUAGE =================

        private void EnterLicense_Click(object sender, EventArgs e)
        {
            // The input box starts with the current key. An empty answer, which is also what
            // Cancel returns, changes nothing.
            string key = Strings.Trim(Interaction.InputBox(SignConfig.T("Please enter your license key:", "Bitte geben Sie Ihren Lizenzschlüssel ein:"), Text, LicenseKey));
            if (Operators.CompareString(key, "", false) == 0)
                return;
            // Only a key that alo accepts is stored. It then hides EnterLicense and leaves
            // evaluation mode.
            if (!alo.get_Licensed(key))
            {
                Interaction.MsgBox(SignConfig.T("The license key is not valid.", "Der Lizenzschlüssel ist ungültig."), MsgBoxStyle.Exclamation, Text);
                return;
            }
            LicenseKey = key;
            IsEvaluation = false;
            EnterLicense.Visible = false;
            My.MySettingsProperty.Settings.LicenseKey = key;
            My.MySettingsProperty.Settings.Save();
        }

        private void ELang_Click(object sender, EventArgs e)
        {
            SetLanguage("en");
        }

        private void GLang_Click(object sender, EventArgs e)
        {
            SetLanguage("de");
        }

        private void SetLanguage(string lang)
        {
            // The language is set for SignConfig first, so every SignConfig.T call below already
            // uses it.
            Current_Culture = lang;
            SignConfig.LangOverride = lang;
            Form me = this;
            // Applies the resource texts to the form. The four panels are then translated one by
            // one, as separate controls.
            ResourceTranslator.ApplyLocale(lang, ref me);
            foreach (Control panel in new Control[] { Postal1, Postal2, Account1, Account2 })
            {
                Control c = panel;
                ResourceTranslator.ApplyControl(lang, ref c);
            }
            // Each party panel is filled again with the data read back from it. This refreshes the
            // panel after the translation pass and keeps the entered values.
            Postal1.ShowSeller(Postal1.GetSeller());
            Postal2.ShowBuyer(Postal2.GetBuyer());
            Account1.Title = SignConfig.T("Payee account (creditor)", "Konto des Zahlungsempfängers");
            Account2.Title = SignConfig.T("Debited account (buyer)", "Belastetes Konto (Käufer)");
            languageDrop.Text = SignConfig.T("Language", "Sprache");
            DeleteRowToolStripMenuItem.Text = SignConfig.T("Delete row", "Zeile löschen");
            // ApplySigningLanguage redoes the texts built in code: menus, the sign tab, tooltips,
            // access keys, field labels and grid headers.
            ApplySigningLanguage(lang);
            // Only the menu entry of the chosen language is checked.
            ELang.Checked = Operators.CompareString(lang, "en", false) == 0;
            GLang.Checked = Operators.CompareString(lang, "de", false) == 0;
            // The choice is saved at once, so the next start uses it even if the window is not
            // closed normally.
            My.MySettingsProperty.Settings.GUILanguageID = lang;
            My.MySettingsProperty.Settings.Save();
        }
    }
}
