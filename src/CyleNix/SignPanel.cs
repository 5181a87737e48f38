/*
 * A WinForms user control that lets the user pick or drop one finished PDF, shows what it
 * contains, and has SignConfig sign it into a chosen output file. SetInput is the common entry for
 * a new input: it fills the input box, proposes a "_signed.pdf" output next to it, disables the
 * open button and calls CheckInput, which reads the file and writes its findings into the info
 * label. btnSign_Click checks the paths, makes sure the signing method is configured and licensed,
 * lets the host veto through BeforeSign, then calls SignConfig.SignFileUI and records the output
 * in LastSigned so btnOpen can launch it. Every visible text is an English/German pair passed to
 * SignConfig.T, so ApplyLanguage must be called again after the host changes language.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;

namespace CyleNix
{
	// Sign one PDF:
	//   - choose or drop a finished ZUGFeRD PDF into the input box
	//   - the PDF with its embedded XML is signed without reconversion
	public class SignPanel : UserControl
	{
		/// <summary>
		/// Host callback for the license key, read anew on each CurrentKey call, so a changed key
		/// takes effect at the next check or signing without rebuilding the panel.
		/// </summary>
		public Func<string> LicenseKeyProvider = null;
		/// <summary>
		/// Passed unchanged as a flag to SignConfig.SignFileUI on every signing.
		/// </summary>
		public bool UseStaticPDFSign = false;
		/// <summary>
		/// Reason text handed to SignConfig.SignFileUI with each signing.
		/// </summary>
		public string DefaultReason = "I have seen this document";
		/// <summary>
		/// Optional host veto, called after the license check and just before signing; returning
		/// false or throwing cancels the signing without a message from this panel.
		/// </summary>
		public Func<bool> BeforeSign = null;

		private System.Windows.Forms.Label lblIn;
		private System.Windows.Forms.TextBox txtIn;
		private System.Windows.Forms.Button btnIn;
		private System.Windows.Forms.Label lblOut;
		private System.Windows.Forms.TextBox txtOut;
		private System.Windows.Forms.Button btnOut;
		private System.Windows.Forms.Label lblMethodCaption;
		private System.Windows.Forms.Label lblMethod;
		private System.Windows.Forms.Button btnSettings;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Button btnSign;
		private System.Windows.Forms.Button btnOpen;
		/// <summary>
		/// Output path of the last signing that SignFileUI reported as successful and whose file
		/// existed afterwards; empty until then, and the only file btnOpen will open.
		/// </summary>
		private string LastSigned = "";

		// build the panel
		public SignPanel()
		{
			lblIn = new System.Windows.Forms.Label();
			txtIn = new System.Windows.Forms.TextBox();
			btnIn = new System.Windows.Forms.Button();
			lblOut = new System.Windows.Forms.Label();
			txtOut = new System.Windows.Forms.TextBox();
			btnOut = new System.Windows.Forms.Button();
			lblMethodCaption = new System.Windows.Forms.Label();
			lblMethod = new System.Windows.Forms.Label();
			btnSettings = new System.Windows.Forms.Button();
			lblInfo = new System.Windows.Forms.Label();
			btnSign = new System.Windows.Forms.Button();
			btnOpen = new System.Windows.Forms.Button();
			this.Padding = new System.Windows.Forms.Padding(12);
			// Three columns: an autosized label column, a middle column that takes all remaining
			// width, and an autosized button column; rows 0 to 2 hold the input rows, row 3 the
			// info label and row 4 the action buttons.
			System.Windows.Forms.TableLayoutPanel tbl = new System.Windows.Forms.TableLayoutPanel();
			tbl.Dock = DockStyle.Top;
			tbl.AutoSize = true;
			tbl.ColumnCount = 3;
			tbl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.AutoSize));
			tbl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 100F));
			tbl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.AutoSize));
			tbl.RowCount = 5;
			Row(tbl, 0, lblIn, txtIn, btnIn);
			Row(tbl, 1, lblOut, txtOut, btnOut);
			Row(tbl, 2, lblMethodCaption, lblMethod, btnSettings);
			lblMethod.AutoSize = true;
			lblInfo.AutoSize = true;
			// Width 640 with height 0 makes the label wrap at 640 pixels while growing in height
			// as needed.
			lblInfo.MaximumSize = new System.Drawing.Size(640, 0);
			lblInfo.Padding = new System.Windows.Forms.Padding(0, 8, 0, 8);
			tbl.Controls.Add(lblInfo, 1, 3);
			System.Windows.Forms.FlowLayoutPanel fl = new System.Windows.Forms.FlowLayoutPanel();
			fl.AutoSize = true;
			// Right-to-left flow puts btnSign, added first, at the right edge and btnOpen to its
			// left.
			fl.FlowDirection = FlowDirection.RightToLeft;
			fl.Dock = DockStyle.Fill;
			btnSign.AutoSize = true;
			btnOpen.AutoSize = true;
			// Stays disabled until a signing succeeds, because only then is there a file in
			// LastSigned.
			btnOpen.Enabled = false;
			fl.Controls.Add(btnSign);
			fl.Controls.Add(btnOpen);
			tbl.Controls.Add(fl, 1, 4);
			tbl.SetColumnSpan(fl, 2);
			this.Controls.Add(tbl);
			// Without AllowDrop the DragEnter and DragDrop handlers below would never fire.
			txtIn.AllowDrop = true;
			btnIn.Click += new System.EventHandler(btnIn_Click);
			btnOut.Click += new System.EventHandler(btnOut_Click);
			btnSettings.Click += new System.EventHandler(btnSettings_Click);
			btnSign.Click += new System.EventHandler(btnSign_Click);
			btnOpen.Click += new System.EventHandler(btnOpen_Click);
			txtIn.DragEnter += new System.Windows.Forms.DragEventHandler(txtIn_DragEnter);
			txtIn.DragDrop += new System.Windows.Forms.DragEventHandler(txtIn_DragDrop);
			// Leave picks up a path typed by hand, which bypasses SetInput otherwise.
			txtIn.Leave += new System.EventHandler(txtIn_Leave);
			// finish
			ApplyLanguage();
		}

		// one labelled input row
		private void Row(System.Windows.Forms.TableLayoutPanel g, int r, System.Windows.Forms.Label lbl, System.Windows.Forms.Control ctl, System.Windows.Forms.Button btn)
		{
			// Each call adds one autosized row style, so the call order must match the row
			// indexes.
			g.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.AutoSize));
			lbl.AutoSize = true;
			lbl.Anchor = AnchorStyles.Left;
			ctl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			btn.AutoSize = true;
			g.Controls.Add(lbl, 0, r);
			g.Controls.Add(ctl, 1, r);
			g.Controls.Add(btn, 2, r);
		}

		// texts from the host language setting
		public void ApplyLanguage()
		{
			lblIn.Text = SignConfig.T("ZUGFeRD / PDF file:", "ZUGFeRD- / PDF-Datei:");
			btnIn.Text = SignConfig.T("Choose PDF", "PDF auswählen");
			lblOut.Text = SignConfig.T("Save signed PDF as:", "Signiertes PDF speichern als:");
			btnOut.Text = SignConfig.T("Choose...", "Auswählen...");
			lblMethodCaption.Text = SignConfig.T("Signing method:", "Signaturverfahren:");
			btnSettings.Text = SignConfig.T("Settings...", "Einstellungen...");
			btnSign.Text = SignConfig.T("Sign PDF", "PDF signieren");
			btnOpen.Text = SignConfig.T("Open signed PDF", "Signiertes PDF öffnen");
			// The method line is rebuilt as well, so a language switch reaches all labels.
			RefreshMethod();
			// With no input only the usage hint is shown; otherwise CheckInput rebuilds the
			// findings so they appear in the new language.
			if (Operators.CompareString(txtIn.Text, "", false) == 0)
			{
				lblInfo.Text = SignConfig.T("Choose a finished ZUGFeRD / Factur-X / XRechnung PDF. The embedded XML stays unchanged; the signature is added last.", "Wählen Sie ein fertiges ZUGFeRD- / Factur-X- / XRechnung-PDF. Das eingebettete XML bleibt unverändert; die Signatur wird zuletzt angebracht.");
			}
			else
			{
				CheckInput();
			}
		}

		// refresh the method line from the settings
		public void RefreshMethod()
		{
			lblMethod.Text = SignConfig.Describe();
		}

		// current host license key
		private string CurrentKey()
		{
			string result;
			try
			{
				// A missing provider and a provider that throws both end with an empty key.
				if (LicenseKeyProvider != null)
				{
					result = LicenseKeyProvider();
					return result;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				ProjectData.ClearProjectError();
			}
			result = "";
			return result;
		}

		// take over the chosen or dropped input file
		private void SetInput(string path)
		{
			txtIn.Text = path;
			try
			{
				// Example: input C:\inv\a.pdf proposes C:\inv\a_signed.pdf; if the path cannot be
				// parsed, the error is swallowed and the output box keeps its previous value.
				FileInfo info = new FileInfo(path);
				txtOut.Text = System.IO.Path.Combine(info.DirectoryName, System.IO.Path.GetFileNameWithoutExtension(info.Name) + "_signed.pdf");
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			// A new input means the earlier result is no longer the one shown, so opening is
			// disabled until the next successful signing.
			btnOpen.Enabled = false;
			CheckInput();
		}

		// what the chosen PDF contains - embedded e-invoice XML, existing signature, size limits
		private void CheckInput()
		{
			string path = Strings.Trim(txtIn.Text);
			if (Operators.CompareString(path, "", false) == 0 || !File.Exists(path))
			{
				lblInfo.Text = SignConfig.T("File not found.", "Datei nicht gefunden.");
			}
			else
			{
				StringBuilder info = new StringBuilder();
				try
				{
					// The whole file is read into memory; a read error lands in the outer catch,
					// and its message becomes the info text.
					byte[] data = File.ReadAllBytes(path);
					// Only the first five bytes are checked for the PDF header; shorter files or
					// any other start end the check with "not a PDF" and skip the findings below.
					if (data.Length < 5 || Operators.CompareString(Encoding.ASCII.GetString(data, 0, 5), "%PDF-", false) != 0)
					{
						lblInfo.Text = SignConfig.T("This file is not a PDF.", "Diese Datei ist kein PDF.");
						return;
					}
					else
					{
						string xml = "";
						try
						{
							string key = CurrentKey();
							// The version is passed by reference to the AlviNia.XML constructor;
							// any failure while creating it or extracting counts as "no embedded
							// XML".
							AlviNia.iXML.ZUGFeRDVersion version = AlviNia.iXML.ZUGFeRDVersion.xInvoice;
							AlviNia.XML zugferd = new AlviNia.XML(key, ref version);
							xml = zugferd.ExtractXML(path);
						}
						catch (Exception ex)
						{
							ProjectData.SetProjectError(ex);
							xml = "";
							ProjectData.ClearProjectError();
						}
						if (Operators.CompareString(xml, "", false) != 0)
						{
							// Captures the text of the first element ending in "ID>" that directly
							// follows the guideline parameter tag, e.g.
							// <ram:GuidelineSpecifiedDocumentContextParameter><ram:ID>urn:example</ram:ID>
							// yields "urn:example", shown in parentheses.
							System.Text.RegularExpressions.Match gm = System.Text.RegularExpressions.Regex.Match(xml, "GuidelineSpecifiedDocumentContextParameter>\\s*<[^>]*ID>([^<]+)<");
							info.Append(SignConfig.T("Embedded e-invoice XML found", "Eingebettetes E-Rechnungs-XML gefunden"));
							if (gm.Success)
							{
								info.Append(" (" + gm.Groups[1].Value.Trim() + ")");
							}
							info.Append(".");
						}
						else
						{
							info.Append(SignConfig.T("No embedded ZUGFeRD / Factur-X XML found - the PDF can still be signed.", "Kein eingebettetes ZUGFeRD- / Factur-X-XML gefunden - das PDF kann trotzdem signiert werden."));
						}
						// Decodes the whole file as ASCII and looks for /ByteRange, the key PDF
						// signature dictionaries carry; this is only reported and does not stop
						// signing.
						if (Encoding.ASCII.GetString(data).Contains("/ByteRange"))
						{
							info.Append("\r\n" + SignConfig.T("The PDF already contains a signature.", "Das PDF enthält bereits eine Signatur."));
						}
						// MaxPdfBytes (40 × 1024 × 1024) is the 40 MB wallet limit; the file is
						// only reported, signing is not blocked.
						if (SignConfig.IsWallet() && data.Length > AlviNia.WalletSignRequest.MaxPdfBytes)
						{
							info.Append("\r\n" + SignConfig.T("The PDF is larger than 40 MB - the CodeB signing request does not accept it.", "Das PDF ist größer als 40 MB - die CodeB-Signaturanfrage nimmt es nicht an."));
						}
						// 10485760 is 10 × 1024 × 1024, the remote service limit; like the wallet
						// limit it is only reported.
						if (SignConfig.IsRemote() && data.Length > 10485760)
						{
							info.Append("\r\n" + SignConfig.T("The PDF is larger than 10 MB - the remote signing service does not accept it.", "Das PDF ist größer als 10 MB - die Fernsignatur nimmt es nicht an."));
						}
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception ex2 = ex;
					info.Append(ex2.Message);
					ProjectData.ClearProjectError();
				}
				// After an exception the label shows what was appended so far followed by the
				// exception message.
				lblInfo.Text = info.ToString();
			}
		}

		private void btnIn_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = "PDF (*.pdf)|*.pdf";
				dlg.Title = SignConfig.T("Choose the PDF to sign", "Zu signierendes PDF auswählen");
				// Starts the dialog in the folder of the current input; a path that cannot be
				// parsed is ignored and the dialog uses its default folder.
				if (Operators.CompareString(txtIn.Text, "", false) != 0)
				{
					try
					{
						dlg.InitialDirectory = System.IO.Path.GetDirectoryName(txtIn.Text);
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						ProjectData.ClearProjectError();
					}
				}
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					SetInput(dlg.FileName);
				}
			}
		}

		private void btnOut_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = "PDF (*.pdf)|*.pdf";
				dlg.Title = SignConfig.T("Save signed PDF as", "Signiertes PDF speichern als");
				// The dialog itself asks before choosing an existing file; btnSign_Click asks
				// again before writing.
				dlg.OverwritePrompt = true;
				if (Operators.CompareString(txtOut.Text, "", false) != 0)
				{
					try
					{
						// Prefills folder and file name from the current output box, e.g. the
						// proposed "_signed.pdf" name.
						dlg.InitialDirectory = System.IO.Path.GetDirectoryName(txtOut.Text);
						dlg.FileName = System.IO.Path.GetFileName(txtOut.Text);
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						ProjectData.ClearProjectError();
					}
				}
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					txtOut.Text = dlg.FileName;
				}
			}
		}

		private void btnSettings_Click(object sender, EventArgs e)
		{
			// Only when ShowSettings returns true is the method line refreshed and the input
			// rechecked, since the size warnings in CheckInput depend on whether the wallet or
			// remote method is chosen.
			if (SignSettingsForm.ShowSettings(FindForm(), CurrentKey()))
			{
				RefreshMethod();
				if (Operators.CompareString(txtIn.Text, "", false) != 0)
				{
					CheckInput();
				}
			}
		}

		private void btnOpen_Click(object sender, EventArgs e)
		{
			try
			{
				if (Operators.CompareString(this.LastSigned, "", false) != 0 && File.Exists(this.LastSigned))
				{
					// Hands the path to Process.Start; any error is shown in a critical message
					// box instead of being thrown.
					Process.Start(this.LastSigned);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				Interaction.MsgBox(ex2.Message, MsgBoxStyle.Critical, null);
				ProjectData.ClearProjectError();
			}
		}

		// drop a file onto the input box
		private void txtIn_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				// Only file drops get the Copy effect; other data keeps the default, so the drop
				// is refused.
				e.Effect = DragDropEffects.Copy;
			}
		}

		private void txtIn_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
				if (files != null && files.Length > 0)
				{
					// Of several dropped files only the first is taken.
					SetInput(files[0]);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		private void txtIn_Leave(object sender, EventArgs e)
		{
			// Runs only while the output box is empty, so a typed input never overwrites an output
			// the user already chose.
			if (Operators.CompareString(Strings.Trim(txtIn.Text), "", false) != 0 && Operators.CompareString(Strings.Trim(txtOut.Text), "", false) == 0)
			{
				SetInput(Strings.Trim(txtIn.Text));
			}
		}

		// preselect an input PDF (host hook)
		public void SetFile(string path)
		{
			// Host preselection; a null, empty or nonexistent path is ignored silently and the
			// panel keeps its state.
			if (path != null && Operators.CompareString(path, "", false) != 0 && File.Exists(path))
			{
				SetInput(path);
			}
		}

		private void btnSign_Click(object sender, EventArgs e)
		{
			string inPath = Strings.Trim(txtIn.Text);
			string outPath = Strings.Trim(txtOut.Text);
			if (Operators.CompareString(inPath, "", false) == 0 || !File.Exists(inPath))
			{
				Interaction.MsgBox(SignConfig.T("Please choose the PDF to sign.", "Bitte das zu signierende PDF auswählen."), MsgBoxStyle.Information, null);
			}
			else
			{
				// An empty output means signing in place, which triggers the replace prompt below.
				if (Operators.CompareString(outPath, "", false) == 0)
				{
					outPath = inPath;
				}
				// Case-insensitive: "out" becomes "out.pdf", while "x.PDF" stays unchanged.
				if (!outPath.ToLowerInvariant().EndsWith(".pdf"))
				{
					outPath += ".pdf";
				}
				string missing = "";
				// Ready fills missing with what is lacking; the settings dialog is then opened
				// once, and if the method is still incomplete the click ends without another
				// message.
				if (!SignConfig.Ready(ref missing))
				{
					Interaction.MsgBox(SignConfig.T("The signing method is not configured completely - missing: ", "Das Signaturverfahren ist nicht vollständig eingerichtet - es fehlt: ") + missing, MsgBoxStyle.Information, null);
					btnSettings_Click(RuntimeHelpers.GetObjectValue(sender), e);
					if (!SignConfig.Ready(ref missing))
					{
						return;
					}
				}
				// Full paths are compared ignoring case, so "a.pdf" and ".\A.PDF" in the same
				// folder count as the same file and get the replace prompt rather than the
				// overwrite prompt.
				if (string.Compare(Path.GetFullPath(inPath), Path.GetFullPath(outPath), true) == 0)
				{
					if (Interaction.MsgBox(SignConfig.T("The original file will be replaced by the signed file. Continue?", "Die Originaldatei wird durch die signierte Datei ersetzt. Fortfahren?"), MsgBoxStyle.Question | MsgBoxStyle.YesNo, null) != MsgBoxResult.Yes)
					{
						return;
					}
				}
				else if (File.Exists(outPath) && Interaction.MsgBox(SignConfig.T("The file already exists and will be overwritten:", "Die Datei existiert bereits und wird überschrieben:") + "\r\n" + outPath, MsgBoxStyle.Question | MsgBoxStyle.YesNo, null) != MsgBoxResult.Yes)
				{
					return;
				}
				// When CheckSigningLicense returns false nothing further happens in this handler.
				if (SignConfig.CheckSigningLicense(CurrentKey()))
				{
					if (this.BeforeSign != null)
					{
						bool okBefore = false;
						try
						{
							okBefore = this.BeforeSign();
						}
						catch (Exception ex)
						{
							ProjectData.SetProjectError(ex);
							okBefore = false;
							ProjectData.ClearProjectError();
						}
						if (!okBefore)
						{
							return;
						}
					}
					// Both buttons are disabled during the call to SignFileUI; only btnSign is
					// re-enabled afterwards, btnOpen only on success.
					btnSign.Enabled = false;
					btnOpen.Enabled = false;
					string message = "";
					string usedLevel = "";
					bool ok = SignConfig.SignFileUI(inPath, outPath, CurrentKey(), this.DefaultReason, this.UseStaticPDFSign, ref message, ref usedLevel);
					btnSign.Enabled = true;
					// Success needs both the returned flag and the output file actually existing.
					if (ok && File.Exists(outPath))
					{
						this.LastSigned = outPath;
						btnOpen.Enabled = true;
						string show = SignConfig.T("The PDF was signed:", "Das PDF wurde signiert:") + "\r\n" + outPath;
						// usedLevel is the level reported by the signing; an empty value leaves
						// out the level line and the comparison below.
						if (Operators.CompareString(usedLevel, "", false) != 0)
						{
							show = show + "\r\n" + SignConfig.T("Signature level: PAdES ", "Signaturstufe: PAdES ") + SignConfig.NormLevel(usedLevel);
							// the service may lower the requested level and report the achieved one
							if (Operators.CompareString(SignConfig.NormLevel(usedLevel), SignConfig.NormLevel(SignConfig.RemoteLevel), false) != 0)
							{
								show = show + "\r\n" + SignConfig.T("Note: the service lowered the requested level ", "Hinweis: Der Dienst hat die angeforderte Stufe ") + SignConfig.RemoteLevel + SignConfig.T(".", " herabgesetzt.");
								if (Operators.CompareString(SignConfig.LastLevelNote, "", false) != 0)
								{
									show = show + " (" + SignConfig.LastLevelNote + ")";
								}
							}
						}
						// The test server warning is added only for the remote method with a URL
						// that IsTestServer flags.
						if (SignConfig.IsRemote() && SignConfig.IsTestServer(SignConfig.RemoteURL))
						{
							show = show + "\r\n\r\n" + SignConfig.TestServerWarning();
						}
						lblInfo.Text = show;
						Interaction.MsgBox(show, MsgBoxStyle.Information, null);
					}
					else
					{
						// A failure without a message still gets a text, so the label never ends
						// with a bare "Signing failed: ".
						if (Operators.CompareString(message, "", false) == 0)
						{
							message = SignConfig.T("Unknown problem", "Unbekannter Fehler");
						}
						lblInfo.Text = SignConfig.T("Signing failed: ", "Signieren fehlgeschlagen: ") + message;
						Interaction.MsgBox(lblInfo.Text, MsgBoxStyle.Critical, null);
					}
				}
			}
		}
	}
}
