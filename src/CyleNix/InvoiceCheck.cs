/*
 * Lets a user pick an e-invoice file (XML or PDF), validates it with the AlviNia XML validator and
 * reports the outcome in message boxes or in a result form. ChooseAndValidate shows a file dialog
 * and hands the chosen path to ValidateFile, which runs the invoice validation and, for PDFs, a
 * second check that compares the page text with the embedded XML through RunPdfTextCheck. The
 * numeric verdict of that second check decides whether a PDF warning is raised: 0 and 2 count as
 * warnings, and -2 means no check result. CheckAfterMerge runs the same check on its own and opens
 * a dialog only on those warning verdicts. No state is shared between calls, and each check builds
 * its own XML instance.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Drawing;
using AlviNia;
using System.IO;

namespace CyleNix
{
    /// <summary>
    /// StandardModule marks the class as a Visual Basic module, so every member is static and
    /// callers use it without an instance.
    /// </summary>
    [StandardModule]
    public sealed class InvoiceCheck
    {
        /// <summary>
        /// Returns without validating when the dialog is cancelled. The finally block disposes the
        /// dialog on both the cancel and the OK path, before ValidateFile runs.
        /// </summary>
        public static void ChooseAndValidate(IWin32Window owner, string startFile, string licenseKey)
        {
            string fileName = "";
            OpenFileDialog openFileDialog = new OpenFileDialog();
            try
            {
                openFileDialog.Title = SignConfig.T("Validate e-invoice", "E-Rechnung prüfen");
                openFileDialog.Filter = SignConfig.T("E-invoices (*.xml;*.pdf)|*.xml;*.pdf|All files (*.*)|*.*", "E-Rechnungen (*.xml;*.pdf)|*.xml;*.pdf|Alle Dateien (*.*)|*.*");
                openFileDialog.FilterIndex = 1;
                openFileDialog.CheckFileExists = true;
                openFileDialog.RestoreDirectory = true;
                try
                {
                    // Preselecting the start file is best effort. Folder and name are set only
                    // when the file exists, and any path error is swallowed so the dialog still
                    // opens.
                    if (startFile != null && Operators.CompareString(startFile, "", TextCompare: false) != 0 && File.Exists(startFile))
                    {
                        openFileDialog.InitialDirectory = Path.GetDirectoryName(Path.GetFullPath(startFile));
                        openFileDialog.FileName = Path.GetFileName(startFile);
                    }
                }
                catch (Exception ex)
                {
                    // SetProjectError followed by ClearProjectError is the Visual Basic runtime
                    // pattern for a caught exception that is deliberately ignored.
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
                if (openFileDialog.ShowDialog(owner) == DialogResult.OK)
                {
                    fileName = openFileDialog.FileName;
                }
                else
                {
                    return;
                }
            }
            finally
            {
                if (openFileDialog != null)
                {
                    openFileDialog.Dispose();
                }
            }
            ValidateFile(owner, fileName, licenseKey);
        }

        /// <summary>
        /// Validates one file and picks one of several report paths: an error box, a box for a
        /// single scenario message, a short OK box, or the full ValidationResultForm through
        /// ShowResult.
        /// </summary>
        public static void ValidateFile(IWin32Window owner, string path, string licenseKey)
        {
            string caption = SignConfig.T("Validate e-invoice", "E-Rechnung prüfen");
            // A null, empty or missing path is reported together with the path text, and no
            // validator is created.
            if (path == null || Operators.CompareString(path, "", TextCompare: false) == 0 || !File.Exists(path))
            {
                Interaction.MsgBox(SignConfig.T("File not found:", "Datei nicht gefunden:") + "\r\n" + path, MsgBoxStyle.Exclamation, caption);
                return;
            }
            // A null key is replaced with an empty string before it is passed to the constructor
            // and to the validate calls.
            if (licenseKey == null)
            {
                licenseKey = "";
            }
            XML validated = null;
            bool valid = false;
            // The previous cursor is saved so that both the catch and the finally blocks can
            // restore it.
            Cursor current = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // DoEvents lets the wait cursor appear before the blocking validation starts.
                Application.DoEvents();
                // The version is passed by reference, but its value is not read again after
                // construction.
                AlviNia.iXML.ZUGFeRDVersion version = AlviNia.iXML.ZUGFeRDVersion.xInvoice;
                XML x = new XML(licenseKey, ref version);
                x.ValidationLanguage = SignConfig.Lang();
                // LCase makes the extension test case-insensitive, so "Invoice.PDF" takes the PDF
                // route. Every other extension, including none, is validated as XML.
                if (Operators.CompareString(Strings.LCase(Path.GetExtension(path)), ".pdf", TextCompare: false) == 0)
                {
                    valid = x.ValidateInvoicePDF(path, licenseKey);
                }
                else
                {
                    valid = x.ValidateInvoiceXML(path, licenseKey);
                }
                // The validator is kept only after validation returned without throwing. On an
                // exception the method has already shown the error and returned, so validated is set
                // whenever the code below runs.
                validated = x;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                // The cursor is restored before the message box, so the box does not show under
                // the wait cursor. The finally block then restores it again, which does no harm.
                Cursor.Current = current;
                Interaction.MsgBox(SignConfig.T("The invoice could not be validated:", "Die Rechnung konnte nicht geprüft werden:") + "\r\n" + ex2.Message, MsgBoxStyle.Exclamation, caption);
                ProjectData.ClearProjectError();
                return;
            }
            finally
            {
                Cursor.Current = current;
            }
            // LastError is read inside its own try block, so a getter that throws leaves an empty
            // text instead of aborting the report.
            string lastError = "";
            try
            {
                lastError = validated.LastError;
            }
            catch (Exception ex3)
            {
                ProjectData.SetProjectError(ex3);
                lastError = "";
                ProjectData.ClearProjectError();
            }
            if (lastError == null)
            {
                lastError = "";
            }
            // -2 stands for "no PDF text check ran". It stays -2 for XML files and for PDFs whose
            // validation failed with an error text. A PDF that is invalid but has an empty
            // LastError is still checked.
            int pdfVerdict = -2;
            string report = "";
            if (Operators.CompareString(Strings.LCase(Path.GetExtension(path)), ".pdf", TextCompare: false) == 0 && (valid || Operators.CompareString(lastError, "", TextCompare: false) == 0))
            {
                Cursor current2 = Cursor.Current;
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    pdfVerdict = RunPdfTextCheck(path, licenseKey, ref report);
                }
                finally
                {
                    Cursor.Current = current2;
                }
            }
            // Only verdicts 0 and 2 count as a PDF warning; -2 and every other value do not.
            bool hadPdfWarning;
            switch (pdfVerdict)
            {
                case 0:
                case 2:
                    hadPdfWarning = true;
                    break;
                default:
                    hadPdfWarning = false;
                    break;
            }
            // An error text takes precedence over all other outcomes. When it contains "License",
            // compared without regard to case, a licensing hint is appended.
            if (!valid && Operators.CompareString(lastError, "", TextCompare: false) != 0)
            {
                string message = SignConfig.T("The invoice could not be validated:", "Die Rechnung konnte nicht geprüft werden:") + "\r\n" + lastError;
                if (Strings.InStr(lastError, "License", CompareMethod.Text) > 0)
                {
                    message = message + "\r\n\r\n" + SignConfig.T("The validation needs a valid licence of the Selravio ZUGFeRD SDK. Please contact info@invoice-sdk.example.", "Für die Prüfung ist eine gültige Lizenz des Selravio ZUGFeRD SDK erforderlich. Bitte wenden Sie sich an info@invoice-sdk.example.");
                }
                Interaction.MsgBox(message, MsgBoxStyle.Exclamation, caption);
            }
            else if (!valid && Operators.CompareString(validated.ValidationScenario, "none", TextCompare: false) == 0 && validated.ValidationMessageCount == 1 && Operators.CompareString(validated.ValidationMessageID(0), "NO-SCENARIO", TextCompare: false) == 0)
            {
                Interaction.MsgBox(validated.ValidationMessageText(0) + "\r\n\r\n" + SignConfig.T("File: ", "Datei: ") + Path.GetFileName(path) + PdfCheckLines(pdfVerdict, report, hadPdfWarning), (MsgBoxStyle)Conversions.ToInteger(Interaction.IIf(hadPdfWarning, MsgBoxStyle.Exclamation, MsgBoxStyle.Information)), caption);
            }
            else if (!valid && Operators.CompareString(validated.ValidationScenario, "none", TextCompare: false) == 0 && validated.ValidationMessageCount == 1 && (Operators.CompareString(validated.ValidationMessageID(0), "INVALID-ZUGFERD-1", TextCompare: false) == 0 || Operators.CompareString(validated.ValidationMessageID(0), "INVALID-XRECHNUNG-VERSION", TextCompare: false) == 0))
            {
                Interaction.MsgBox(SignConfig.T("The invoice is invalid.", "Die Rechnung ist ungültig.") + "\r\n\r\n" + validated.ValidationMessageText(0) + "\r\n\r\n" + SignConfig.T("File: ", "Datei: ") + Path.GetFileName(path) + PdfCheckLines(pdfVerdict, report, hadPdfWarning), MsgBoxStyle.Critical, caption);
            }
            else if (valid && validated.ValidationWarningCount == 0 && !hadPdfWarning)
            {
                int messageCount = validated.ValidationMessageCount;
                string message = SignConfig.T("OK - the invoice is valid.", "OK - die Rechnung ist gültig.") + "\r\n\r\n" + SignConfig.T("Validation: ", "Prüfung: ") + ScenarioName(validated.ValidationScenario) + "\r\n" + SignConfig.T("File: ", "Datei: ") + Path.GetFileName(path) + PdfCheckLines(pdfVerdict, report, full: false) + "\r\n\r\n" + BetaNote();
                // Information messages turn the box into a Yes/No question. Yes opens the full
                // form; No ends the method without showing them.
                if (messageCount > 0)
                {
                    message = message + "\r\n\r\n" + SignConfig.T("Information messages: ", "Hinweise: ") + Conversions.ToString(messageCount) + "\r\n" + SignConfig.T("Show them?", "Anzeigen?");
                    if (Interaction.MsgBox(message, MsgBoxStyle.YesNo | MsgBoxStyle.Information, caption) != MsgBoxResult.Yes)
                    {
                        return;
                    }
                    ShowResult(owner, validated, path, valid, pdfVerdict, report);
                }
                else
                {
                    Interaction.MsgBox(message, MsgBoxStyle.Information, caption);
                }
            }
            else
            {
                ShowResult(owner, validated, path, valid, pdfVerdict, report);
            }
        }

        /// <summary>
        /// Shows the result form modally and disposes it in finally. The owner's icon is copied
        /// only when the owner is a Form, and any failure to copy it is ignored.
        /// </summary>
        private static void ShowResult(IWin32Window owner, XML xml, string path, bool ok, int pdfVerdict = -2, string pdfReport = "")
        {
            ValidationResultForm validationResultForm = new ValidationResultForm(xml, path, ok, pdfVerdict, pdfReport);
            try
            {
                try
                {
                    if (owner is System.Windows.Forms.Form)
                    {
                        validationResultForm.Icon = ((System.Windows.Forms.Form)owner).Icon;
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
                validationResultForm.ShowDialog(owner);
            }
            finally
            {
                if (validationResultForm != null)
                {
                    validationResultForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Compares the text of the PDF pages with the embedded invoice XML. Returns the verdict (-1 to 2)
        /// or -2 on error.
        /// </summary>
        public static int RunPdfTextCheck(string path, string licenseKey, ref string report)
        {
            // The report is cleared first, so callers never keep a stale value, even when -2 is
            // returned.
            report = "";
            int ret;
            try
            {
                if (licenseKey == null)
                {
                    licenseKey = "";
                }
                AlviNia.iXML.ZUGFeRDVersion version = AlviNia.iXML.ZUGFeRDVersion.xInvoice;
                XML x = new XML(licenseKey, ref version);
                int pdfTextCheckAgainstXML = x.CheckPDFTextAgainstXML(path, licenseKey);
                try
                {
                    report = x.PDFTextCheckReport;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    report = "";
                    ProjectData.ClearProjectError();
                }
                if (report == null)
                {
                    report = "";
                }
                // Out-of-range results are clamped to -1. For example, a raw 5 or a raw -2 both
                // become -1, so a -2 from this method always comes from the exception path.
                if (pdfTextCheckAgainstXML < -1 || pdfTextCheckAgainstXML > 2)
                {
                    pdfTextCheckAgainstXML = -1;
                }
                ret = pdfTextCheckAgainstXML;
            }
            catch (Exception ex3)
            {
                ProjectData.SetProjectError(ex3);
                report = "";
                ret = -2;
                ProjectData.ClearProjectError();
            }
            return ret;
        }

        /// <summary>
        /// Same as RunPdfTextCheck, but returns -2 without a check for files without invoice data.
        /// </summary>
        public static int RunPdfTextCheckIfInvoice(string path, string licenseKey, ref string report)
        {
            // The report stays empty unless the final call to RunPdfTextCheck fills it.
            report = "";
            try
            {
                if (licenseKey == null)
                {
                    licenseKey = "";
                }
                AlviNia.iXML.ZUGFeRDVersion version = AlviNia.iXML.ZUGFeRDVersion.xInvoice;
                XML x = new XML(licenseKey, ref version);
                int size = 0;
                // When the PDF has no embedded invoice data, the method returns -2 without running
                // the text check. The size value filled by reference is not used. RunPdfTextCheck
                // later builds its own second XML instance.
                byte[] invoiceData = x.GetZUGFeRD_XMLfromPDF(path, licenseKey, ref size);
                if (invoiceData == null || invoiceData.Length == 0)
                {
                    return -2;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return -2;
            }
            return RunPdfTextCheck(path, licenseKey, ref report);
        }

        /// <summary>
        /// Returns the trimmed first line of the report, after normalising CRLF to LF. For example,
        /// "Mismatch \r\nDetails" gives "Mismatch". A null report gives an empty string, and a lone
        /// CR is not treated as a line break.
        /// </summary>
        public static string PdfCheckHeadline(string report)
        {
            string result;
            if (report == null)
            {
                result = "";
            }
            else
            {
                string line = report.Replace("\r\n", "\n");
                int lineEnd = line.IndexOf("\n");
                if (lineEnd >= 0)
                {
                    line = line.Substring(0, lineEnd);
                }
                result = line.Trim();
            }
            return result;
        }

        /// <summary>
        /// Builds the text that is appended to a message box. It is empty when the verdict is -2 or
        /// the report is blank. With full set, it is a blank line followed by the whole trimmed
        /// report; otherwise it is one line break followed by the headline.
        /// </summary>
        private static string PdfCheckLines(int verdict, string report, bool full)
        {
            string result;
            if (verdict == -2 || report == null || Operators.CompareString(report.Trim(), "", TextCompare: false) == 0)
            {
                result = "";
            }
            else if (full)
            {
                result = "\r\n\r\n" + report.Trim();
            }
            else
            {
                result = "\r\n" + PdfCheckHeadline(report);
            }
            return result;
        }

        /// <summary>
        /// Every exception, including one from the form constructor, is swallowed, so a caller
        /// never fails just because the dialog could not be shown.
        /// </summary>
        public static void ShowPdfTextCheck(IWin32Window owner, string path, int verdict, string report, string intro = "")
        {
            try
            {
                PdfTextCheckForm pdfTextCheckForm = new PdfTextCheckForm(path, verdict, report, intro);
                try
                {
                    try
                    {
                        if (owner is System.Windows.Forms.Form)
                        {
                            pdfTextCheckForm.Icon = ((System.Windows.Forms.Form)owner).Icon;
                        }
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }
                    pdfTextCheckForm.ShowDialog(owner);
                }
                finally
                {
                    if (pdfTextCheckForm != null)
                    {
                        pdfTextCheckForm.Dispose();
                    }
                }
            }
            catch (Exception ex3)
            {
                ProjectData.SetProjectError(ex3);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Returns silently for a null, empty or missing path. Only verdicts 0 and 2 open the
        /// dialog; -1, 1 and -2 show nothing. Any exception is ignored.
        /// </summary>
        public static void CheckAfterMerge(IWin32Window owner, string pdfPath, string licenseKey)
        {
            try
            {
                if (pdfPath == null || Operators.CompareString(pdfPath, "", TextCompare: false) == 0 || !File.Exists(pdfPath))
                {
                    return;
                }
                string report = "";
                int verdict = RunPdfTextCheck(pdfPath, licenseKey, ref report);
                switch (verdict)
                {
                    case 0:
                    case 2:
                        ShowPdfTextCheck(owner, pdfPath, verdict, report, "The PDF was saved. Please check before sending: the values of the embedded XML and the text of the PDF pages differ.");
                        break;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Matches the scenario code exactly and with case sensitivity. Any other code, including
        /// null, falls through to the default text.
        /// </summary>
        public static string ScenarioName(string code)
        {
            string result;
            switch (code)
            {
                case "xrechnung":
                    result = "XRechnung 3.0 (CIUS)";
                    break;
                case "xrechnung-extension":
                    result = "XRechnung 3.0 Extension";
                    break;
                case "xrechnung-cvd":
                    result = "XRechnung 3.0 CVD";
                    break;
                case "en16931":
                    result = "EN 16931 (ZUGFeRD / Factur-X)";
                    break;
                case "minimum":
                    result = "ZUGFeRD / Factur-X MINIMUM";
                    break;
                case "basicwl":
                    result = "ZUGFeRD / Factur-X BASIC WL";
                    break;
                case "basic":
                    result = "ZUGFeRD / Factur-X BASIC";
                    break;
                case "extended":
                    result = "ZUGFeRD / Factur-X EXTENDED";
                    break;
                case "ubl-en16931":
                    result = "EN 16931 (UBL)";
                    break;
                case "ubl-xrechnung":
                    result = "XRechnung 3.0 (CIUS, UBL)";
                    break;
                case "ubl-xrechnung-extension":
                    result = "XRechnung 3.0 Extension (UBL)";
                    break;
                case "ubl-xrechnung-cvd":
                    result = "XRechnung 3.0 CVD (UBL)";
                    break;
                default:
                    result = SignConfig.T("none (profile is not validated)", "keine (Profil wird nicht geprüft)");
                    break;
            }
            return result;
        }

        /// <summary>
        /// The note is appended to the short OK box in ValidateFile.
        /// </summary>
        public static string BetaNote()
        {
            return SignConfig.T("Pre-check with the published rules of CEN, KoSIT and FeRD / FNFE (beta). Only the receiving system decides whether an invoice is accepted.", "Vorabprüfung mit den veröffentlichten Regeln von CEN, KoSIT und FeRD / FNFE (Beta). Ob eine Rechnung angenommen wird, entscheidet das System des Empfängers.");
        }
    }
}
