/*
 * Three Windows Forms pieces present invoice check results. ValidationResultForm shows the XML
 * validation verdict, the message counts and each rule message, and can put the PDF text-check
 * report in front of them. PdfTextCheckForm shows that PDF/XML comparison on its own, and its
 * static VerdictColor and AddReport are reused by the other form and by the badge.
 * PdfTextCheckBadge adds a hidden button to a tool strip. Schedule restarts a 700 ms timer, and
 * the timer tick runs InvoiceCheck.RunPdfTextCheckIfInvoice synchronously on a PDF file that
 * exists and is small enough, then shows the verdict on the button. A click reopens the stored
 * report. Verdicts 0, 1 and 2 mean differ, match and please check, and -2 is the default for no
 * PDF result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace CyleNix
{
    /// <summary>
    /// Shows the ZUGFeRD/XRechnung validation verdict and the messages of the rule validator.
    /// </summary>
    public class ValidationResultForm : Form
    {
        /// <summary>
        /// Plain-text form of everything shown, used by Copy and Save and as the fallback content
        /// when rich rendering fails; when a PDF report is merged it comes first.
        /// </summary>
        private string ReportText = "";
        /// <summary>
        /// Only used to propose the report's file name and starting folder in the save dialog.
        /// </summary>
        private string SourcePath = "";
        private RichTextBox Box;
        private Button BtnCopy;
        private Button BtnSave;
        private Button BtnClose;
        /// <summary>
        /// Shared by the verdict label, the message tags and the Close button, so one severity
        /// reads in the same colour everywhere.
        /// </summary>
        private readonly Color ErrColor = Color.FromArgb(180, 35, 24);
        private readonly Color WarnColor = Color.FromArgb(166, 94, 0);
        private readonly Color InfoColor = Color.FromArgb(29, 63, 132);
        private readonly Color OkColor = Color.FromArgb(22, 120, 60);
        private readonly Color Muted = Color.FromArgb(95, 104, 118);
        /// <summary>
        /// Stays -2 unless the caller passes a PDF verdict; together with a non-empty PdfReport it
        /// decides whether the PDF section is merged into the text and the view.
        /// </summary>
        private readonly int PdfVerdict = -2;
        private readonly string PdfReport = "";
        // XML verdict, PDF text check and the messages in one window.
        public ValidationResultForm(AlviNia.XML xml, string path, bool accepted, int pdfCheckVerdict = -2, string pdfCheckReport = "")
        {
            SourcePath = path;
            try
            {
                // If reading the report throws, the text stays empty, so Copy does nothing and
                // Save writes an empty file.
                ReportText = xml.ValidationReport;
            }
            catch (Exception Ex)
            {
                ReportText = "";
            }
            // Normalised so the Trim below cannot throw on a null report.
            if (pdfCheckReport == null) pdfCheckReport = "";
            PdfVerdict = pdfCheckVerdict;
            PdfReport = pdfCheckReport.Trim();

            // Same condition FillMessages uses, so the copied or saved text has the same sections,
            // in the same order, as the on-screen view.
            if (PdfVerdict != -2 && PdfReport != "")
                ReportText = PdfReport + "\r\n\r\n" + ReportText;

            int errors = xml.ValidationErrorCount;
            int warnings = xml.ValidationWarningCount;
            int total = xml.ValidationMessageCount;
            // Information messages are whatever is neither error nor warning: total 7, errors 2,
            // warnings 3 gives 2. If the counts don't add up, e.g. total 3, errors 2, warnings 2,
            // the result -1 is clamped to 0.
            int infos = total - errors - warnings;
            if (infos < 0) infos = 0;

            Text = SignConfig.T("Validation result", "Prüfergebnis") + " - " + Path.GetFileName(path);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = true;
            FormBorderStyle = FormBorderStyle.Sizable;
            Font = System.Drawing.SystemFonts.MessageBoxFont;
            Size = new Size(760, 520);
            MinimumSize = new Size(560, 380);
            BackColor = Color.FromArgb(244, 246, 250);

            var Top = new Panel();
            Top.Dock = DockStyle.Top;
            Top.Height = 64;
            Top.Padding = new System.Windows.Forms.Padding(14, 10, 14, 6);
            var LblVerdict = new Label();
            LblVerdict.AutoSize = false;
            LblVerdict.Dock = DockStyle.Top;
            LblVerdict.Height = 26;
            // Headline is three points larger than the dialog font and bold.
            LblVerdict.Font = new System.Drawing.Font(Font.FontFamily, Font.Size + 3f, System.Drawing.FontStyle.Bold);
            string counts = SignConfig.T("errors: ", "Fehler: ") + errors + ", " + SignConfig.T("warnings: ", "Warnungen: ") + warnings + ", " + SignConfig.T("information: ", "Hinweise: ") + infos;
            // Not accepted always gives the red "Rejected" text, whatever the warning count. Only
            // accepted results look at warnings: accepted with 1 warning is amber, accepted with 0
            // is green.
            if (!accepted)
            {
                LblVerdict.Text = SignConfig.T("Rejected", "Abgelehnt") + " - " + counts;
                LblVerdict.ForeColor = ErrColor;
            }
            else if (warnings > 0)
            {
                LblVerdict.Text = SignConfig.T("Valid with warnings", "Gültig mit Warnungen") + " - " + counts;
                LblVerdict.ForeColor = WarnColor;
            }
            else
            {
                LblVerdict.Text = SignConfig.T("Valid", "Gültig") + " - " + counts;
                LblVerdict.ForeColor = OkColor;
            }
            // PDF verdict 0 prefixes the label and forces red even when the XML was accepted.
            // Verdict 2 adds its prefix only on an accepted result, so a rejection keeps its red
            // colour. Verdicts 1 and -2 leave the label unchanged.
            if (PdfVerdict == 0)
            {
                LblVerdict.Text = "PDF and XML differ - " + LblVerdict.Text;
                LblVerdict.ForeColor = ErrColor;
            }
            else if (PdfVerdict == 2 && accepted)
            {
                LblVerdict.Text = "PDF/XML warning - " + LblVerdict.Text;
                LblVerdict.ForeColor = WarnColor;
            }
            LblVerdict.AutoEllipsis = true;
            var LblPath = new Label();
            LblPath.AutoSize = false;
            LblPath.Dock = DockStyle.Top;
            LblPath.Height = 20;
            LblPath.ForeColor = Muted;
            LblPath.AutoEllipsis = true;
            LblPath.Text = SignConfig.T("Validation: ", "Prüfung: ") + InvoiceCheck.ScenarioName(xml.ValidationScenario) + "   |   " + path;
            // Docking places the last-added control first, so LblVerdict takes the top edge and
            // LblPath sits below it.
            Top.Controls.Add(LblPath);
            Top.Controls.Add(LblVerdict);

            var Bottom = new Panel();
            Bottom.Dock = DockStyle.Bottom;
            Bottom.Height = 92;
            Bottom.Padding = new System.Windows.Forms.Padding(14, 4, 14, 10);
            var LblNote = new Label();
            LblNote.AutoSize = false;
            LblNote.Dock = DockStyle.Top;
            LblNote.Height = 44;
            LblNote.ForeColor = Muted;
            LblNote.Text = InvoiceCheck.BetaNote();
            var BtnPanel = new FlowLayoutPanel();
            BtnPanel.Dock = DockStyle.Bottom;
            BtnPanel.Height = 34;
            // Right-to-left flow puts the first added button at the right edge, giving Close, then
            // Save, then Copy leftwards.
            BtnPanel.FlowDirection = FlowDirection.RightToLeft;
            BtnPanel.WrapContents = false;
            BtnClose = MakeButton(SignConfig.T("Close", "Schließen"));
            BtnSave = MakeButton(SignConfig.T("Save report...", "Bericht speichern..."));
            BtnCopy = MakeButton(SignConfig.T("Copy report", "Bericht kopieren"));
            BtnClose.Click += BtnClose_Click;
            BtnSave.Click += BtnSave_Click;
            BtnCopy.Click += BtnCopy_Click;
            BtnClose.BackColor = InfoColor;
            BtnClose.ForeColor = Color.White;
            BtnClose.FlatAppearance.BorderColor = InfoColor;
            BtnPanel.Controls.Add(BtnClose);
            BtnPanel.Controls.Add(BtnSave);
            BtnPanel.Controls.Add(BtnCopy);
            // Inside the bottom panel the note is docked to the top and the buttons to the bottom,
            // both within the fixed 92-pixel height.
            Bottom.Controls.Add(LblNote);
            Bottom.Controls.Add(BtnPanel);

            var Center = new Panel();
            Center.Dock = DockStyle.Fill;
            Center.Padding = new System.Windows.Forms.Padding(14, 0, 14, 0);
            Box = new RichTextBox();
            Box.Dock = DockStyle.Fill;
            Box.ReadOnly = true;
            Box.BackColor = Color.White;
            Box.BorderStyle = BorderStyle.FixedSingle;
            Box.ScrollBars = RichTextBoxScrollBars.Vertical;
            Box.WordWrap = true;
            Box.DetectUrls = false;
            Box.Font = Font;
            Center.Controls.Add(Box);

            // The Fill panel goes in first so that Bottom and Top, added later, are docked first
            // and Center gets the remaining space.
            Controls.Add(Center);
            Controls.Add(Bottom);
            Controls.Add(Top);
            // Enter and Escape both close the dialog.
            AcceptButton = BtnClose;
            CancelButton = BtnClose;

            // Runs last because it needs Box created and the form Font already set.
            FillMessages(xml, total);
        }

        /// <summary>
        /// Builds a flat white button that grows with its text but never below 100×28; the 8-pixel
        /// left margin spaces buttons in the right-to-left panel.
        /// </summary>
        private Button MakeButton(string text)
        {
            var B = new Button();
            B.Text = text;
            B.AutoSize = true;
            B.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            B.MinimumSize = new Size(100, 28);
            B.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            B.Margin = new System.Windows.Forms.Padding(8, 2, 0, 2);
            B.FlatStyle = FlatStyle.Flat;
            B.FlatAppearance.BorderColor = Color.FromArgb(201, 206, 214);
            B.BackColor = Color.White;
            B.UseVisualStyleBackColor = false;
            return B;
        }

        /// <summary>
        /// Renders into Box the PDF section first, if there is one, and then every message with
        /// index 0 to total-1. Any exception replaces the whole content with the plain ReportText.
        /// </summary>
        private void FillMessages(AlviNia.XML xml, int total)
        {
            var BoldFont = new System.Drawing.Font(Font, FontStyle.Bold);
            // One point smaller than the form font but never below 7: size 9 gives 8, and 7.5
            // gives 7.
            var SmallFont = new System.Drawing.Font(Font.FontFamily, Math.Max(Font.Size - 1f, 7f), FontStyle.Regular);
            Box.SuspendLayout();
            try
            {
                // Mirrors the constructor's condition for prefixing ReportText, so the rich view
                // and the plain text agree.
                if (PdfVerdict != -2 && PdfReport != "")
                {
                    // A blank line follows the PDF section to separate it from the XML messages.
                    PdfTextCheckForm.AddReport(Box, PdfReport, PdfVerdict, this.Font, BoldFont, SmallFont);
                    AddText("\n", Font, Muted);
                }
                // With total 0, loopTo is -1 and the loop body never runs, so this line is the
                // only XML content.
                if (total == 0)
                {
                    AddText(SignConfig.T("No messages.", "Keine Meldungen."), Font, Muted);
                }
                int i = 0;
                int loopTo = total - 1;
                for (i = 0; i <= loopTo; i++)
                {
                    string level = xml.ValidationMessageLevel(i);
                    string tag;
                    Color c;
                    // Matching is exact and case-sensitive. A null level, or any level other than
                    // "error" and "warning", is shown as information.
                    switch (level ?? "")
                    {
                        case "error":
                            {
                                tag = SignConfig.T("ERROR", "FEHLER");
                                c = ErrColor;
                                break;
                            }
                        case "warning":
                            {
                                tag = SignConfig.T("WARNING", "WARNUNG");
                                c = WarnColor;
                                break;
                            }

                        default:
                            {
                                tag = SignConfig.T("INFORMATION", "HINWEIS");
                                c = InfoColor;
                                break;
                            }
                    }
                    // Blank line between messages only, so nothing stands before the first one.
                    if (i > 0)
                        AddText("\n", Font, Muted);
                    AddText(tag + "   " + xml.ValidationMessageID(i) + "\n", BoldFont, c);
                    AddText(xml.ValidationMessageText(i) + "\n", Font, Color.FromArgb(33, 37, 45));
                    string location = xml.ValidationMessageLocation(i);
                    // A location that is empty or just "/" is left out.
                    if (!string.IsNullOrEmpty(location) && location != "/")
                    {
                        AddText(SignConfig.T("Location: ", "Stelle: ") + location + "\n", SmallFont, Muted);
                    }
                    string ruleText = xml.ValidationMessageRuleText(i);
                    // Rule text is left out for messages whose ID is "NO-SCENARIO", even when the
                    // validator supplies one.
                    if (!string.IsNullOrEmpty(ruleText) && xml.ValidationMessageID(i) != "NO-SCENARIO")
                    {
                        AddText(SignConfig.T("Rule text: ", "Regeltext: ") + ruleText + "\n", SmallFont, Muted);
                    }
                }
                // Appending leaves the caret at the end; resetting it and scrolling makes the
                // dialog open at the top of the report.
                Box.SelectionStart = 0;
                Box.SelectionLength = 0;
                Box.ScrollToCaret();
            }
            catch (Exception Ex)
            {
                // Fallback: show the raw report text.
                Box.Text = ReportText;
            }
            finally
            {
                // In finally, so layout resumes even when the fallback path ran.
                Box.ResumeLayout();
            }
        }

        /// <summary>
        /// Appended text takes the current selection formatting, so the selection is first
        /// collapsed at the end and its font and colour set. Each call repeats this, or the text
        /// would inherit the previous piece's style.
        /// </summary>
        private void AddText(string s, System.Drawing.Font f, Color c)
        {
            Box.SelectionStart = Box.TextLength;
            Box.SelectionLength = 0;
            Box.SelectionFont = f;
            Box.SelectionColor = c;
            Box.AppendText(s);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Clipboard.SetText throws on an empty string, so an empty report is simply not
                // copied.
                if (!string.IsNullOrEmpty(ReportText))
                    Clipboard.SetText(ReportText);
            }
            catch (Exception Ex)
            {
                // Clipboard failures, such as the clipboard being held by another process, are
                // reported instead of crashing the dialog.
                Interaction.MsgBox(Ex.Message, MsgBoxStyle.Exclamation, Text);
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                using (var Dialog = new SaveFileDialog())
                {
                    Dialog.Title = SignConfig.T("Save report", "Bericht speichern");
                    Dialog.Filter = SignConfig.T("Text files (*.txt)|*.txt", "Textdateien (*.txt)|*.txt");
                    // Proposed name is the source file's name without extension plus the localised
                    // suffix; a source named invoice.xml gives invoice followed by that suffix.
                    Dialog.FileName = Path.GetFileNameWithoutExtension(SourcePath) + SignConfig.T("_validation.txt", "_pruefbericht.txt");
                    try
                    {
                        // Path.GetDirectoryName can throw on a malformed path; the exception is
                        // swallowed so the dialog just opens in its default folder.
                        Dialog.InitialDirectory = Path.GetDirectoryName(SourcePath);
                    }
                    catch (Exception Ex)
                    {
                    }
                    if (Dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // UTF8Encoding(true) writes a byte order mark, so editors detect UTF-8 and
                        // show umlauts in the report correctly.
                        File.WriteAllText(Dialog.FileName, ReportText, new UTF8Encoding(true));
                    }
                }
            }
            catch (Exception Ex)
            {
                Interaction.MsgBox(Ex.Message, MsgBoxStyle.Exclamation, Text);
            }
        }
    }

    /// <summary>
    /// Shows the result of the simple text comparison between the PDF page text and the XML values.
    /// </summary>
    public class PdfTextCheckForm : Form
    {
        /// <summary>
        /// Trimmed report used for Copy and as the fallback content.
        /// </summary>
        private string ReportText = "";
        private string SourcePath = "";
        private RichTextBox Box;
        private Button BtnCopy;
        private Button BtnClose;
        /// <summary>
        /// Static because the static VerdictColor and AddReport use them without a form instance.
        /// </summary>
        private static readonly Color ErrColor = Color.FromArgb(180, 35, 24);
        private static readonly Color WarnColor = Color.FromArgb(166, 94, 0);
        private static readonly Color InfoColor = Color.FromArgb(29, 63, 132);
        private static readonly Color OkColor = Color.FromArgb(22, 120, 60);
        private static readonly Color Muted = Color.FromArgb(95, 104, 118);
        private static readonly Color TextColor = Color.FromArgb(33, 37, 45);

        /// <summary>
        /// Maps the verdict code to a colour: 0 red, 1 green, 2 amber, and any other value,
        /// including -2, the muted grey.
        /// </summary>
        public static Color VerdictColor(int verdict)
        {
            switch (verdict)
            {
                case 0:
                    {
                        return ErrColor;
                    }
                case 1:
                    {
                        return OkColor;
                    }
                case 2:
                    {
                        return WarnColor;
                    }

                default:
                    {
                        return Muted;
                    }
            }
        }

        // Writes the report lines into a RichTextBox, markers coloured.
        public static void AddReport(RichTextBox box, string report, int verdict, System.Drawing.Font normal, System.Drawing.Font bold, System.Drawing.Font small)
        {
            // CRLF is normalised to LF before splitting, so both line endings give the same lines.
            // Blank or whitespace-only lines are skipped. The first remaining line is the headline
            // in bold and the verdict colour. Later lines are coloured by a case-sensitive prefix
            // that includes its trailing space, so "MISSING invoice number" is red in the normal
            // font. Lines without a known prefix use the small muted font.
            if (report == null) report = "";
            string[] lines = report.Replace("\r\n", "\n").Split(new char[] { '\n' });
            bool first = true;
            foreach (string raw in lines)
            {
                if (raw.Trim() == "") continue;
                Font f = normal;
                Color c = TextColor;
                if (first)
                {
                    f = bold;
                    c = VerdictColor(verdict);
                    first = false;
                }
                else if (raw.StartsWith("OK "))
                    c = OkColor;
                else if (raw.StartsWith("MISSING "))
                    c = ErrColor;
                else if (raw.StartsWith("WARNING "))
                    c = WarnColor;
                else if (raw.StartsWith("NOTE "))
                    c = InfoColor;
                else
                {
                    f = small;
                    c = Muted;
                }
                // Same append-with-formatting technique as ValidationResultForm.AddText; the box's
                // existing content is kept and extended.
                box.SelectionStart = box.TextLength;
                box.SelectionLength = 0;
                box.SelectionFont = f;
                box.SelectionColor = c;
                box.AppendText(raw + "\n");
            }
        }

        public PdfTextCheckForm(string path, int verdict, string report, string intro)
        {
            // Nulls become empty strings so Trim, GetFileName and the intro check below cannot
            // fail on them.
            if (report == null) report = "";
            if (intro == null) intro = "";
            if (path == null) path = "";
            ReportText = report.Trim();
            SourcePath = path;
            string name = "";
            try
            {
                // GetFileName can throw on illegal path characters; the fallback shows the whole
                // path in the caption.
                name = Path.GetFileName(path);
            }
            catch (Exception Ex)
            {
                name = path;
            }
            Text = "PDF text check - " + name;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = true;
            FormBorderStyle = FormBorderStyle.Sizable;
            Font = System.Drawing.SystemFonts.MessageBoxFont;
            Size = new Size(720, 400);
            MinimumSize = new Size(520, 300);
            BackColor = Color.FromArgb(244, 246, 250);

            var Top = new Panel();
            Top.Dock = DockStyle.Top;
            // 76 pixels fits the 26-pixel verdict line, the 36-pixel intro and the 16 pixels of
            // vertical padding.
            Top.Height = 76;
            Top.Padding = new System.Windows.Forms.Padding(14, 10, 14, 6);
            var LblVerdict = new Label();
            LblVerdict.AutoSize = false;
            LblVerdict.Dock = DockStyle.Top;
            LblVerdict.Height = 26;
            LblVerdict.AutoEllipsis = true;
            LblVerdict.Font = new System.Drawing.Font(Font.FontFamily, Font.Size + 3f, FontStyle.Bold);
            LblVerdict.ForeColor = VerdictColor(verdict);
            // Same codes as VerdictColor; every value outside 0 to 2 gets the "not possible" text.
            switch (verdict)
            {
                case 0:
                    {
                        LblVerdict.Text = "PDF and XML differ";
                        break;
                    }
                case 1:
                    {
                        LblVerdict.Text = "PDF and XML match";
                        break;
                    }
                case 2:
                    {
                        LblVerdict.Text = "PDF and XML: please check";
                        break;
                    }

                default:
                    {
                        LblVerdict.Text = "PDF text check not possible";
                        break;
                    }
            }
            var LblIntro = new Label();
            LblIntro.AutoSize = false;
            LblIntro.Dock = DockStyle.Top;
            LblIntro.Height = 36;
            LblIntro.ForeColor = Muted;
            // A caller-supplied intro replaces the default explanation; an empty or null intro
            // keeps the default.
            if (intro != "")
                LblIntro.Text = intro;
            else
                LblIntro.Text = "The XML embedded in a ZUGFeRD / Factur-X / XRechnung PDF is the legally relevant part. This check looks for its key values in the text of the PDF pages.";
            Top.Controls.Add(LblIntro);
            Top.Controls.Add(LblVerdict);

            var Bottom = new Panel();
            Bottom.Dock = DockStyle.Bottom;
            Bottom.Height = 50;
            Bottom.Padding = new System.Windows.Forms.Padding(14, 6, 14, 10);
            var BtnPanel = new FlowLayoutPanel();
            BtnPanel.Dock = DockStyle.Fill;
            BtnPanel.FlowDirection = FlowDirection.RightToLeft;
            BtnPanel.WrapContents = false;
            // Close is added first and so appears rightmost in the right-to-left panel.
            BtnClose = MakeButton("Close");
            BtnCopy = MakeButton("Copy report");
            BtnClose.Click += BtnClose_Click;
            BtnCopy.Click += BtnCopy_Click;
            BtnClose.BackColor = InfoColor;
            BtnClose.ForeColor = Color.White;
            BtnClose.FlatAppearance.BorderColor = InfoColor;
            BtnPanel.Controls.Add(BtnClose);
            BtnPanel.Controls.Add(BtnCopy);
            Bottom.Controls.Add(BtnPanel);

            var Center = new Panel();
            Center.Dock = DockStyle.Fill;
            Center.Padding = new System.Windows.Forms.Padding(14, 0, 14, 0);
            Box = new RichTextBox();
            Box.Dock = DockStyle.Fill;
            Box.ReadOnly = true;
            Box.BackColor = Color.White;
            Box.BorderStyle = BorderStyle.FixedSingle;
            Box.ScrollBars = RichTextBoxScrollBars.Vertical;
            Box.WordWrap = true;
            Box.DetectUrls = false;
            Box.Font = Font;
            Center.Controls.Add(Box);

            Controls.Add(Center);
            Controls.Add(Bottom);
            Controls.Add(Top);
            AcceptButton = BtnClose;
            CancelButton = BtnClose;

            try
            {
                var BoldFont = new System.Drawing.Font(Font, FontStyle.Bold);
                var SmallFont = new System.Drawing.Font(Font.FontFamily, Math.Max(Font.Size - 1f, 7f), FontStyle.Regular);
                // An empty or whitespace-only report shows a placeholder instead of calling
                // AddReport.
                if (ReportText == "")
                {
                    Box.Text = "No report.";
                }
                else
                {
                    AddReport(Box, ReportText, verdict, Font, BoldFont, SmallFont);
                }
                // Collapses the selection at the start; unlike FillMessages there is no
                // ScrollToCaret.
                Box.SelectionStart = 0;
                Box.SelectionLength = 0;
            }
            catch (Exception Ex)
            {
                // Fallback to the plain report if building the fonts or rendering throws.
                Box.Text = ReportText;
            }
        }

        private Button MakeButton(string text)
        {
            var B = new Button();
            B.Text = text;
            B.AutoSize = true;
            B.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            B.MinimumSize = new Size(100, 28);
            B.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            B.Margin = new System.Windows.Forms.Padding(8, 2, 0, 2);
            B.FlatStyle = FlatStyle.Flat;
            B.FlatAppearance.BorderColor = Color.FromArgb(201, 206, 214);
            B.BackColor = Color.White;
            B.UseVisualStyleBackColor = false;
            return B;
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (ReportText != "")
                    Clipboard.SetText(ReportText);
            }
            catch (Exception Ex)
            {
                Interaction.MsgBox(Ex.Message, MsgBoxStyle.Exclamation, Text);
            }
        }
    }

    /// <summary>
    /// Small PDF/XML badge in a tool strip, right after a given item.
    /// Shown once the delayed check has found an invoice and answered.
    /// A click reopens the report.
    /// </summary>
    public class PdfTextCheckBadge
    {
        // The check runs synchronously, so very big files are skipped.
        private const long MaxBytes = 31457280L;
        /// <summary>
        /// Parent window passed on when a click reopens the report.
        /// </summary>
        private readonly Form Owner;
        private readonly ToolStripButton Item;
        /// <summary>
        /// One-shot debounce timer: Schedule restarts it, and the tick stops it before doing any
        /// work.
        /// </summary>
        private readonly System.Windows.Forms.Timer Delay;
        /// <summary>
        /// Latest scheduled request. The tick reads it, and after the check compares the path again
        /// to drop a result that no longer matches.
        /// </summary>
        private string PendingPath = "";
        private string PendingKey = "";
        /// <summary>
        /// What the visible badge shows. Hide clears it, and a click reopens exactly these values.
        /// </summary>
        private string ShownPath = "";
        private int ShownVerdict = -2;
        private string ShownReport = "";
        /// <summary>
        /// Set while the check runs. A tick that arrives then returns without restarting the timer,
        /// so that request is dropped.
        /// </summary>
        private bool Busy = false;

        public PdfTextCheckBadge(Form ownerForm, ToolStrip strip, ToolStripItem afterItem)
        {
            Owner = ownerForm;
            Item = new ToolStripButton("");
            Item.Name = "PdfTextCheckBadge";
            Item.DisplayStyle = ToolStripItemDisplayStyle.Text;
            Item.AutoToolTip = false;
            Item.Visible = false;
            Item.Margin = new System.Windows.Forms.Padding(6, 1, 0, 2);
            Item.Click += Item_Click;
            // The badge goes right after afterItem; if afterItem is null or not in the strip, it
            // is appended at the end.
            int at = -1;
            if (afterItem != null)
                at = strip.Items.IndexOf(afterItem);
            if (at >= 0)
                strip.Items.Insert(at + 1, Item);
            else
                strip.Items.Add(Item);
            Delay = new System.Windows.Forms.Timer();
            // Schedule calls less than 700 ms apart keep restarting the timer, so only the last
            // path is checked.
            Delay.Interval = 700;
            Delay.Tick += Delay_Tick;
        }

        /// <summary>
        /// Each call replaces the pending request and hides any current badge, so an old verdict
        /// never stays next to a new file. Errors are swallowed.
        /// </summary>
        public void Schedule(string path, string licenseKey)
        {
            try
            {
                if (path == null) path = "";
                if (licenseKey == null) licenseKey = "";
                PendingPath = path;
                PendingKey = licenseKey;
                Delay.Stop();
                Hide();
                // An empty path, or "mem" in any letter case, leaves the badge hidden and starts
                // no check.
                if (path == "" || Strings.LCase(path) == "mem")
                    return;
                Delay.Start();
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Clears the shown state along with visibility, so a later click on a stale badge does
        /// nothing.
        /// </summary>
        private void Hide()
        {
            try
            {
                Item.Visible = false;
                ShownPath = "";
                ShownVerdict = -2;
                ShownReport = "";
            }
            catch (Exception Ex)
            {
            }
        }

        private void Delay_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopped first so the check runs once per Schedule, not every 700 ms.
                Delay.Stop();
                if (Busy)
                    return;
                string path = PendingPath;
                if (path == "")
                    return;
                // Extension comparison is lower-cased, so "A.PDF" passes; files with other
                // extensions are skipped.
                if (Strings.LCase(Path.GetExtension(path)) != ".pdf")
                    return;
                if (!File.Exists(path))
                    return;
                var fi = new FileInfo(path);
                // MaxBytes is 31457280 bytes, 30 × 1024 × 1024; larger files are skipped and the
                // badge stays hidden.
                if (fi.Length > MaxBytes)
                    return;
                Busy = true;
                try
                {
                    string report = "";
                    // The report text comes back through the ref parameter, the verdict code as
                    // the return value.
                    int verdict = InvoiceCheck.RunPdfTextCheckIfInvoice(path, PendingKey, ref report);
                    // If a different path was scheduled meanwhile, this result belongs to the old
                    // file and is discarded.
                    if (path != PendingPath) return;
                    Show(path, verdict, report);
                }
                finally
                {
                    // Reset in finally so an exception from the check cannot leave later ticks
                    // blocked.
                    Busy = false;
                }
            }
            catch (Exception Ex)
            {
                // Also reset here because exceptions are swallowed at this level.
                Busy = false;
            }
        }

        private void Show(string path, int verdict, string report)
        {
            // Only verdicts 0 to 2 produce a badge; any other value hides it. So the default
            // branch below handles verdict 0 only.
            if (verdict < 0 || verdict > 2)
            {
                Hide();
                return;
            }
            ShownPath = path;
            ShownVerdict = verdict;
            ShownReport = report;
            switch (verdict)
            {
                case 1:
                    {
                        Item.Text = "XML matches PDF";
                        Item.ForeColor = PdfTextCheckForm.VerdictColor(1);
                        Item.BackColor = System.Drawing.Color.Empty;
                        // A new font is built from the item's current one each time; match is
                        // regular, while warning and difference are bold on a tinted background.
                        Item.Font = new System.Drawing.Font(Item.Font, FontStyle.Regular);
                        break;
                    }
                case 2:
                    {
                        Item.Text = "XML / PDF: please check";
                        Item.ForeColor = PdfTextCheckForm.VerdictColor(2);
                        Item.BackColor = System.Drawing.Color.FromArgb(255, 236, 179);
                        Item.Font = new System.Drawing.Font(Item.Font, FontStyle.Bold);
                        break;
                    }

                default:
                    {
                        Item.Text = "XML differs from PDF";
                        Item.ForeColor = PdfTextCheckForm.VerdictColor(0);
                        Item.BackColor = System.Drawing.Color.FromArgb(255, 214, 210);
                        Item.Font = new System.Drawing.Font(Item.Font, FontStyle.Bold);
                        break;
                    }
            }
            // Tooltip is the headline InvoiceCheck extracts from the report, plus a hint to click.
            Item.ToolTipText = InvoiceCheck.PdfCheckHeadline(report) +
                "\r\nClick for details.";
            Item.Visible = true;
        }

        /// <summary>
        /// Reopens the stored result with an empty intro; does nothing while no badge is shown.
        /// </summary>
        private void Item_Click(object sender, EventArgs e)
        {
            try
            {
                if (ShownPath == "")
                    return;
                InvoiceCheck.ShowPdfTextCheck(Owner, ShownPath, ShownVerdict, ShownReport, "");
            }
            catch (Exception Ex)
            {
            }
        }
    }
}
