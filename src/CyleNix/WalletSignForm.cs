/*
 * Shows a modal dialog that runs a wallet signing job for a PDF on a background thread and reports
 * the result to the caller. RunSign and RunSignInBox build the form, show it, and return whether a
 * signed file path was set, passing back the error text. OnShown fills a WalletJob from the form's
 * fields and SignConfig settings and starts its Run method on a background thread. A 400 ms timer
 * then polls the job's locked state (stage, live text, done flag) to update the labels and, once
 * the job is done, to choose the result or the error message. Closing the dialog while the job is
 * still running calls RequestCancel, which Run checks between its steps, and can optionally
 * withdraw the request on the server.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyleNix
{
	public class WalletSignForm : Form
	{
		private Label lblIntro;
		private Label lblStatus;
		private LinkLabel lnkApprovals;
		private LinkLabel lnkRequests;
		private Button btnClose;
		private Timer tmr;
		private string Src;
		private string Dst;
		private string LicKeyValue;
		private WalletJob Job;
		private Label lblLive;
		/// <summary>
		/// BoxPage above zero also puts OnShown into request mode: nobody is invited, the level is
		/// "aes", and the caller signs.
		/// </summary>
		private int BoxPage;
		private bool IsBoxSign;
		private double BoxX1;
		private double BoxY1;
		private double BoxX2;
		private double BoxY2;
		/// <summary>
		/// Holds the stage already shown, so that label changes and opened pages happen once per
		/// stage change and not on every 400 ms tick.
		/// </summary>
		private string LastStage;
		/// <summary>
		/// An empty string means no signed file. RunSign and RunSignInBox turn a non-empty value
		/// into a true return.
		/// </summary>
		private string _SignedFile;
		private string _ErrorText;

		public string SignedFile
		{
			get { return this._SignedFile; }
		}

		/// <summary>
		/// Returns true only if tmr_Tick stored the output path, which it does only when the job
		/// succeeded and the file exists. Otherwise ErrorText carries the job's message, or
		/// "Cancelled." from OnFormClosing.
		/// </summary>
		public static bool RunSign(IWin32Window owner, string InputPDF, string OutputPDF, string LicenseKey, ref string ErrorText)
		{
			ErrorText = "";
			using (WalletSignForm f = new WalletSignForm(InputPDF, OutputPDF, LicenseKey))
			{
				// Without an owner the constructor's CenterParent has no parent to center on, so
				// the dialog is centered on the screen.
				if (owner is null)
				{
					f.StartPosition = FormStartPosition.CenterScreen;
				}
				f.ShowDialog(owner);
				ErrorText = f._ErrorText;
				return Operators.CompareString(f.SignedFile, "", false) != 0;
			}
		}

		/// <summary>
		/// The box is normalised before the dialog opens so that the field is at least 60 wide and
		/// 20 high. For example, X1=100, X2=120, Y1=50, Y2=55 gives x 100..160 and y 35..55: the
		/// width is widened to the right and the height is extended downward.
		/// </summary>
		public static bool RunSignInBox(IWin32Window owner, string InputPDF, string OutputPDF, string LicenseKey, int Page, double X1, double Y1, double X2, double Y2, ref string ErrorText)
		{
			ErrorText = "";
			using (WalletSignForm f = new WalletSignForm(InputPDF, OutputPDF, LicenseKey))
			{
				f.IsBoxSign = true;
				// Forcing the page to at least 1 keeps BoxPage above zero, so the job always adds
				// a signature field in this mode.
				f.BoxPage = (Page >= 1 ? Page : 1);
				f.BoxX1 = X1;
				f.BoxY1 = Y1;
				f.BoxX2 = X2;
				f.BoxY2 = Y2;
				double x1 = Math.Min(X1, X2), x2 = Math.Max(X1, X2);
				double y1 = Math.Min(Y1, Y2), y2 = Math.Max(Y1, Y2);
				if (x2 - x1 < 60.0)
				{
					x2 = x1 + 60.0;
				}
				if (y2 - y1 < 20.0)
				{
					y1 = y2 - 20.0;
				}
				// When extending the height pushed the bottom below zero, the box is pinned to the
				// bottom edge. For example, Y1=5, Y2=10 gives y1=-10, which becomes 0, and
				// y2=max(10,20)=20.
				if (y1 < 0.0)
				{
					y1 = 0.0;
					y2 = Math.Max(y2, 20.0);
				}
				f.BoxX1 = x1;
				f.BoxY1 = y1;
				f.BoxX2 = x2;
				f.BoxY2 = y2;
				// Replaces the intro text that the constructor set from SignConfig.Describe with a
				// box-signing description.
				f.lblIntro.Text = System.IO.Path.GetFileName(Operators.CompareString(OutputPDF, "", false) == 0 ? InputPDF : OutputPDF)
					+ "\r\n" + SignConfig.T(
						"CodeB Wallet – only you sign, into the drawn box; choose signature card (qualified if its certificate states it) " +
						"or CodeB signing service (advanced) in the app",
						"CodeB Wallet – nur Sie unterschreiben, im gezeichneten Feld; Signaturkarte (qualifiziert, wenn das Zertifikat es ausweist) " +
						"oder CodeB-Signaturdienst (fortgeschritten) wählen Sie in der App");
				if (owner is null)
				{
					f.StartPosition = FormStartPosition.CenterScreen;
				}
				f.ShowDialog(owner);
				ErrorText = f._ErrorText;
				return Operators.CompareString(f.SignedFile, "", false) != 0;
			}
		}

		/// <summary>
		/// Only builds the controls and stores the inputs. The job is created in OnShown and the
		/// timer is started there. A null license key is stored as an empty string.
		/// </summary>
		public WalletSignForm(string InputPDF, string OutputPDF, string LicenseKey)
		{
			this.lblIntro = new Label();
			this.lblStatus = new Label();
			this.lnkApprovals = new LinkLabel();
			this.lnkRequests = new LinkLabel();
			this.btnClose = new Button();
			this.tmr = new Timer();
			this.Src = "";
			this.Dst = "";
			this.LicKeyValue = "";
			this.Job = null;
			this.lblLive = new Label();
			this.BoxPage = 0;
			this.IsBoxSign = false;
			this.BoxX1 = 0.0;
			this.BoxY1 = 0.0;
			this.BoxX2 = 0.0;
			this.BoxY2 = 0.0;
			this.LastStage = "";
			this._SignedFile = "";
			this._ErrorText = "";
			this.Src = InputPDF;
			this.Dst = OutputPDF;
			this.LicKeyValue = LicenseKey ?? "";
			// Called before the first SignConfig text lookup, because the title and every label
			// below are filled from SignConfig.
			SignConfig.EnsureLoaded();

			// Dialog setup
			this.Text = SignConfig.T("Signing with CodeB Wallet", "Signieren mit CodeB Wallet");
			this.StartPosition = FormStartPosition.CenterParent;
			this.ShowInTaskbar = false;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Font = SystemFonts.MessageBoxFont;
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.Padding = new Padding(14);

			// Layout: labels on top, link row and close button below.
			TableLayoutPanel layout = new TableLayoutPanel();
			layout.AutoSize = true;
			layout.ColumnCount = 1;

			this.lblIntro.AutoSize = true;
			// A maximum width of 520 with height 0 makes the auto-sized label wrap at 520 pixels
			// and grow downward instead of widening the dialog.
			this.lblIntro.MaximumSize = new System.Drawing.Size(520, 0);
			this.lblIntro.Text = System.IO.Path.GetFileName(Operators.CompareString(Dst, "", false) == 0 ? Src : Dst)
				+ "\r\n" + SignConfig.Describe();
			layout.Controls.Add(this.lblIntro);

			this.lblStatus.AutoSize = true;
			this.lblStatus.MaximumSize = new System.Drawing.Size(520, 0);
			// Fixing the minimum width as well keeps the status label 520 wide, so the auto-sizing
			// dialog does not change width as status texts of different lengths replace each
			// other.
			this.lblStatus.MinimumSize = new System.Drawing.Size(520, 0);
			this.lblStatus.Padding = new Padding(0, 10, 0, 10);
			this.lblStatus.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.lblStatus.Text = SignConfig.T("Asking CodeB to approve this program …",
				"CodeB wird um Freigabe für dieses Programm gebeten …");
			layout.Controls.Add(this.lblStatus);

			this.lblLive.AutoSize = true;
			this.lblLive.MaximumSize = new System.Drawing.Size(520, 0);
			this.lblLive.ForeColor = System.Drawing.SystemColors.GrayText;
			layout.Controls.Add(this.lblLive);

			FlowLayoutPanel links = new FlowLayoutPanel();
			links.AutoSize = true;
			this.lnkApprovals.AutoSize = true;
			this.lnkRequests.AutoSize = true;
			this.lnkApprovals.Text = SignConfig.T("Open the approval page", "Freigabeseite öffnen");
			this.lnkRequests.Text = SignConfig.T("Open the signing requests", "Signaturanfragen öffnen");
			links.Controls.Add(this.lnkApprovals);
			links.Controls.Add(this.lnkRequests);
			layout.Controls.Add(links);

			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.AutoSize = true;
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Dock = DockStyle.Fill;
			this.btnClose.AutoSize = true;
			this.btnClose.Text = SignConfig.T("Cancel", "Abbrechen");
			buttons.Controls.Add(this.btnClose);
			layout.Controls.Add(buttons);

			this.Controls.Add(layout);
			// Escape presses btnClose, which closes the form, so every way of cancelling goes
			// through OnFormClosing.
			this.CancelButton = this.btnClose;
			this.btnClose.Click += btnClose_Click;
			this.lnkApprovals.LinkClicked += lnkApprovals_Click;
			this.lnkRequests.LinkClicked += lnkRequests_Click;

			// The timer only polls the job's state. The job itself runs on its own thread.
			this.tmr.Interval = 400;
			this.tmr.Tick += tmr_Tick;
		}

		private static void OpenURL(string url)
		{
			SignConfig.OpenWebPage(url);
		}

		private void lnkApprovals_Click(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OpenURL(SignConfig.WalletURL + "/agent-approvals.html");
		}

		private void lnkRequests_Click(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OpenURL(SignConfig.WalletURL + "/sign-request.html");
		}

		/// <summary>
		/// Runs once the dialog is visible, so the job starts only after the user can see the
		/// dialog and cancel it.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			// People to sign in addition to the inviting person: comma or space separated
			string[] invites = SignConfig.WalletInvites.Split(new char[] { ',', ';', ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
			// Box signing, or any page set, is a request that only the caller signs. Invites and
			// the configured level and self-sign setting are ignored.
			bool IsRequest = IsBoxSign || (BoxPage > 0);
			if (IsRequest)
			{
				invites = new string[] { }; // nobody else signs.
			}
			// Closes with an error before any job exists. Job stays null, so tmr_Tick and
			// OnFormClosing skip all job handling.
			if (!IsRequest && !SignConfig.WalletSelf && invites.Length == 0)
			{
				this._ErrorText = SignConfig.T("Nobody would sign: tick \"I sign first\" or invite somebody in the signature settings.",
					"Niemand würde unterschreiben: In den Signatur-Einstellungen 'Ich unterschreibe zuerst' wählen oder jemanden einladen.");
				this.Close();
				return;
			}
			this.Job = new WalletJob();
			this.Job.Src = this.Src;
			this.Job.Dst = this.Dst;
			this.Job.LicenseKey = this.LicKeyValue;
			this.Job.User = SignConfig.WalletUser;
			this.Job.Agent = SignConfig.WalletAgent;
			this.Job.Secret = SignConfig.GetWalletSecret();
			this.Job.Level = (IsRequest ? "aes" : SignConfig.WalletLevel);
			this.Job.SignSelf = (IsRequest ? true : SignConfig.WalletSelf);
			this.Job.Invites = invites;
			this.Job.FieldPage = this.BoxPage;
			this.Job.FieldX1 = this.BoxX1;
			this.Job.FieldY1 = this.BoxY1;
			this.Job.FieldX2 = this.BoxX2;
			this.Job.FieldY2 = this.BoxY2;
			this.LastStage = "";
			// A background thread does not keep the process alive if the application exits while
			// the job is still waiting on the server.
			System.Threading.Thread t = new System.Threading.Thread(this.Job.Run);
			t.IsBackground = true;
			t.Start();
			this.tmr.Start();
		}

		private void tmr_Tick(object sender, EventArgs e)
		{
			// Guards the short window before OnShown creates the job.
			if (this.Job is null)
			{
				return;
			}
			string s = this.Job.Stage();
			if (Operators.CompareString(s, this.LastStage, false) != 0)
			{
				this.LastStage = s;
				// On the approval stage the status shows the job's comparison code, and the
				// approval page is opened once.
				if (Operators.CompareString(s, "approval", false) == 0)
				{
					this.lblStatus.Text = SignConfig.T("Step 1: approve this program on phone.codeb.io/agent-approvals.html under \"Waiting for your approval\". Code to compare: ",
						"Schritt 1: Geben Sie dieses Programm auf phone.codeb.io/agent-approvals.html unter \"Waiting for your approval\" frei. Code zum Vergleichen: ") + this.Job.Code();
					OpenURL(SignConfig.WalletURL + "/agent-approvals.html");
				}
				else if (Operators.CompareString(s, "approved", false) == 0)
				{
					this.lblStatus.Text = SignConfig.T("Approved. The PDF is being uploaded …", "Freigegeben. Das PDF wird hochgeladen …");
				}
				else if (Operators.CompareString(s, "waiting-others", false) == 0)
				{
					// NextSigner is filled by Run from the signer list. When it is empty, a
					// generic wording is used instead of a name.
					string nxt = this.Job.NextSigner();
					this.lblStatus.Text = SignConfig.T(
						"You have signed. Now it is the turn of " + (Operators.CompareString(nxt, "", false) == 0 ? "the invited people" : nxt) +
						" (e-mail sent). This window waits until everybody has signed and then saves the PDF. You can also close it: the request stays open and you download the signed PDF later on phone.codeb.io/sign-request.html.",
						"Sie haben unterschrieben. Jetzt ist " + (Operators.CompareString(nxt, "", false) == 0 ? "die eingeladene Person" : nxt) +
						" an der Reihe (E-Mail verschickt). Dieses Fenster wartet, bis alle unterschrieben haben, und speichert dann das PDF. Sie können es auch schließen: Die Anfrage bleibt offen, das signierte PDF laden Sie später auf phone.codeb.io/sign-request.html herunter.");
				}
				else if (Operators.CompareString(s, "created", false) == 0)
				{
					// The created-stage wording depends on who signs first: box requests and
					// self-signing jobs open the request page; invite-only jobs just report that
					// mails went out.
					if (this.IsBoxSign)
					{
						this.lblStatus.Text = SignConfig.T(
							"Step 2: sign in CodeB Wallet. Scan the QR code on phone.codeb.io/sign-request.html with the app. This window waits for the signed PDF (up to 30 minutes).",
							"Schritt 2: Unterschreiben Sie in CodeB Wallet. Scannen Sie dazu den QR-Code auf phone.codeb.io/sign-request.html mit der App. Dieses Fenster wartet auf das signierte PDF (bis zu 30 Minuten).");
						OpenURL(SignConfig.WalletURL + "/sign-request.html");
					}
					else if (this.Job.SignSelf)
					{
						this.lblStatus.Text = SignConfig.T(
							"Step 2: sign in CodeB Wallet. Scan the QR code on phone.codeb.io/sign-request.html with the app. Invited people get an e-mail afterwards. This window waits for the signed PDF (up to 30 minutes).",
							"Schritt 2: Unterschreiben Sie in CodeB Wallet. Scannen Sie dazu den QR-Code auf phone.codeb.io/sign-request.html mit der App. Eingeladene Personen erhalten danach eine E-Mail. Dieses Fenster wartet auf das signierte PDF (bis zu 30 Minuten).");
						OpenURL(SignConfig.WalletURL + "/sign-request.html");
					}
					else
					{
						this.lblStatus.Text = SignConfig.T(
							"Signing request sent. The invited people got an e-mail and sign in their CodeB Wallet. This window waits for the signed PDF (up to 30 minutes).",
							"Signaturanfrage gesendet. Die eingeladenen Personen haben eine E-Mail erhalten und unterschreiben in ihrer CodeB Wallet. Dieses Fenster wartet auf das signierte PDF (bis zu 30 Minuten).");
					}
				}
			}

			// Live status from phone.codeb.io
			string live = this.Job.Live();
			// Assigns only on change, so the label is not reset every tick.
			if (Operators.CompareString(live, this.lblLive.Text, false) != 0)
			{
				this.lblLive.Text = live;
			}
			if (this.Job.Done())
			{
				// The timer stops before Close, so the result is decided once even though Close
				// re-enters OnFormClosing.
				this.tmr.Stop();
				// Success needs both the job's result and the output file existing on disk.
				if (this.Job.Result() && System.IO.File.Exists(this.Dst))
				{
					this._SignedFile = this.Dst;
				}
				else if (Operators.CompareString(this.Job.Stage(), "signed-notsaved", false) == 0)
				{
					this._ErrorText = SignConfig.T("The PDF was signed, but it could not be saved: ",
						"Das PDF wurde signiert, konnte aber nicht gespeichert werden: ") + this.Job.ErrorText()
						+ "\r\n" + SignConfig.T("Download the signed PDF on phone.codeb.io/sign-request.html.",
						"Laden Sie das signierte PDF auf phone.codeb.io/sign-request.html herunter.");
					OpenURL(SignConfig.WalletURL + "/sign-request.html");
				}
				else if (Operators.CompareString(this.Job.RequestID(), "", false) != 0
					&& Operators.CompareString(this.Job.Stage(), "withdrawn", false) != 0)
				{
					// A request on the server but no signed PDF here: tell the person
					// how to get the PDF instead of just an error about the transport.
					this._ErrorText = SignConfig.T(
						"The signing request is still open on phone.codeb.io/sign-request.html (not everybody has signed yet, or the connection failed). " +
						"Download the signed PDF there later. ",
						"Die Signaturanfrage ist auf phone.codeb.io/sign-request.html noch offen (noch nicht alle haben unterschrieben, oder die Verbindung ist fehlgeschlagen). " +
						"Laden Sie das signierte PDF später dort herunter. ") + this.Job.ErrorText();
				}
				else
				{
					// Jobs that failed before creating a request fall through to here. Their own
					// error is used, or a fallback text if they set none.
					this._ErrorText = this.Job.ErrorText();
					if (Operators.CompareString(this._ErrorText, "", false) == 0)
					{
						this._ErrorText = SignConfig.T("Unknown problem", "Unbekannter Fehler");
					}
				}
				this.Close();
			}
		}

		// phone.codeb.io keeps its words in English; translate them for the
		// German installation when displaying.
		private string LocalSigners(string Info)
		{
			// Returns the text unchanged unless SignConfig.Lang returns "de".
			if (Operators.CompareString(SignConfig.Lang(), "de", false) != 0)
			{
				return Info;
			}
			// Each Replace swaps every occurrence of its phrase, applied in order, in the signer
			// text.
			return Info
				.Replace(" (certificate states a qualified signature)", " (Zertifikat weist eine qualifizierte Signatur aus)")
				.Replace(" (advanced signature)", " (fortgeschrittene Signatur)")
				.Replace(": signed", ": signiert")
				.Replace("1 me:", "1 ich:");
		}

		/// <summary>
		/// Blocks the closing handler while still pumping messages through DoEvents, checking Done
		/// every 100 ms until the deadline. With 75 seconds, that is up to about 750 checks. The
		/// final Done call counts a job that finishes right at the deadline. The finally block
		/// restores the cursor even if the loop throws.
		/// </summary>
		private bool WaitForJob(int MaxSeconds)
		{
			DateTime due = DateTime.Now.AddSeconds(MaxSeconds);
			this.Cursor = Cursors.WaitCursor;
			try
			{
				while ((!this.Job.Done()) && (DateTime.Compare(DateTime.Now, due) < 0))
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(100);
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			return this.Job.Done();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// With a job still running, the stage decides what happens: while uploading, closing is
		/// refused; with a request on the server, the user chooses to withdraw, leave it open or
		/// stay; earlier, the job is simply told to stop.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (!(this.Job is null) && (!this.Job.Done()))
			{
				if (Operators.CompareString(this.Job.Stage(), "approved", false) == 0)
				{
					// Upload is running.
					Interaction.MsgBox(SignConfig.T("The PDF is being uploaded - please wait until the upload has finished.", "Das PDF wird gerade hochgeladen – bitte warten Sie, bis das Hochladen abgeschlossen ist."), MsgBoxStyle.Information, this.Text);
					e.Cancel = true;
				}
				else if (Operators.CompareString(this.Job.Stage(), "created", false) == 0 || Operators.CompareString(this.Job.Stage(), "waiting-others", false) == 0)
				{
					// The request is on the server: cancelling must not leave an
					// open request behind without giving the person a choice.
					MsgBoxResult choice = Interaction.MsgBox(SignConfig.T(
						"The signing request is still open.\r\n\r\nYes = withdraw it (the signers are told)\r\nNo = leave it open on phone.codeb.io/sign-request.html (download the signed PDF there later)\r\nCancel = keep this window open",
						"Die Signaturanfrage ist noch offen.\r\n\r\nJa = zurückziehen (die Unterzeichner werden informiert)\r\nNein = auf phone.codeb.io/sign-request.html offen lassen (signiertes PDF dort später herunterladen)\r\nAbbrechen = Fenster offen lassen"),
						MsgBoxStyle.YesNoCancel | MsgBoxStyle.Question, this.Text);
					if (choice == MsgBoxResult.Cancel)
					{
						e.Cancel = true;
					}
					else
					{
						// Yes also sets the withdraw flag. No only cancels, so Run's loop returns
						// and leaves the server request open.
						this.Job.RequestCancel(choice == MsgBoxResult.Yes);
						// WaitForJob runs only for Yes, because of short-circuiting. 75 seconds
						// covers Run's quarter-second cancel checks plus one 30-second connection
						// timeout. A timeout, or any stage other than withdrawn, triggers the
						// warning, but the dialog still closes.
						if ((choice == MsgBoxResult.Yes) && ((!this.WaitForJob(75)) || Operators.CompareString(this.Job.Stage(), "withdrawn", false) != 0))
						{
							// Not withdrawn (the job is still running on the server or the
							// approval is still open): say so instead of closing silently.
							Interaction.MsgBox(SignConfig.T(
								"The withdrawal could not be confirmed. Please check the request on phone.codeb.io/sign-request.html.",
								"Das Zurückziehen konnte nicht bestätigt werden. Bitte prüfen Sie die Anfrage auf phone.codeb.io/sign-request.html.")
								+ (Operators.CompareString(this.Job.ErrorText(), "", false) == 0 ? "" : ("\r\n" + this.Job.ErrorText())),
								MsgBoxStyle.Exclamation, this.Text);
						}
					}
				}
				else
				{
					// Not requested yet (approval step): just mark for cancel -
					// the worker will stop – and let the dialog close.
					this.Job.RequestCancel(false);
				}
			}
			// A signed file keeps its empty error. Any other close without an error message
			// becomes "Cancelled.", which RunSign returns as ErrorText.
			if (!e.Cancel)
			{
				this.tmr.Stop();
				if (Operators.CompareString(this._SignedFile, "", false) == 0)
				{
					if (Operators.CompareString(this._ErrorText, "", false) == 0)
					{
						this._ErrorText = SignConfig.T("Cancelled.", "Abgebrochen.");
					}
				}
			}
			base.OnFormClosing(e);
		}

		/// <summary>
		/// Public fields are inputs copied in by OnShown before Run starts. The underscore fields
		/// are output state written by Run and read by the UI thread under StateLock.
		/// </summary>
		private class WalletJob
		{
			public string Src;
			public string Dst;
			public string LicenseKey;
			public string User;
			public string Agent;
			public string Secret;
			public string Level;
			public bool SignSelf;
			public string[] Invites;
			public int FieldPage;
			public double FieldX1;
			public double FieldY1;
			public double FieldX2;
			public double FieldY2;
			/// <summary>
			/// StateLock guards every underscore field shared with the UI thread. The public fields are
			/// set before Run starts and are only read afterwards.
			/// </summary>
			private readonly object StateLock;
			/// <summary>
			/// Run sets the stage to approval, approved, created, waiting-others, signed,
			/// signed-notsaved, withdrawn or open. It stays empty when Run fails before approval.
			/// </summary>
			private string _Stage;
			private string _Code;
			private string _RequestID;
			private string _Info;
			private string _ErrorText;
			private bool _Result;
			private bool _Done;
			private bool _Cancel;
			private bool _WithdrawOnCancel;
			private string _Live;
			private string _Next;

			/// <summary>
			/// Defaults are an "aes" level and self-signing. OnShown overwrites every input field
			/// before starting Run.
			/// </summary>
			public WalletJob()
			{
				this.Src = "";
				this.Dst = "";
				this.LicenseKey = "";
				this.User = "";
				this.Agent = "";
				this.Secret = "";
				this.Level = "aes";
				this.SignSelf = true;
				this.Invites = new string[] { };
				this.FieldPage = 0;
				this.FieldX1 = 0.0;
				this.FieldY1 = 0.0;
				this.FieldX2 = 0.0;
				this.FieldY2 = 0.0;
				this.StateLock = new object();
				this._Stage = "";
				this._Code = "";
				this._RequestID = "";
				this._Info = "";
				this._ErrorText = "";
				this._Result = false;
				this._Done = false;
				this._Cancel = false;
				this._WithdrawOnCancel = false;
				this._Live = "";
				this._Next = "";
			}

			/// <summary>
			/// Each getter takes StateLock, so the UI thread never reads a value while Run is
			/// writing it.
			/// </summary>
			public string Stage()
			{
				lock (this.StateLock)
				{
					return this._Stage;
				}
			}

			public string Code()
			{
				lock (this.StateLock)
				{
					return this._Code;
				}
			}

			public string RequestID()
			{
				lock (this.StateLock)
				{
					return this._RequestID;
				}
			}

			public string Info()
			{
				lock (this.StateLock)
				{
					return this._Info;
				}
			}

			public string NextSigner()
			{
				lock (this.StateLock)
				{
					return this._Next;
				}
			}

			public string Live()
			{
				lock (this.StateLock)
				{
					return this._Live;
				}
			}

			public string ErrorText()
			{
				lock (this.StateLock)
				{
					return this._ErrorText;
				}
			}

			public bool Result()
			{
				lock (this.StateLock)
				{
					return this._Result;
				}
			}

			public bool Done()
			{
				lock (this.StateLock)
				{
					return this._Done;
				}
			}

			/// <summary>
			/// The withdraw flag is only ever set, never cleared, so a later call with false cannot
			/// undo an earlier request to withdraw.
			/// </summary>
			public void RequestCancel(bool WithdrawRequest)
			{
				lock (this.StateLock)
				{
					this._Cancel = true;
					if (WithdrawRequest)
					{
						this._WithdrawOnCancel = true;
					}
				}
			}

			private bool Cancelled()
			{
				lock (this.StateLock)
				{
					return this._Cancel;
				}
			}

			private bool WithdrawWanted()
			{
				lock (this.StateLock)
				{
					return this._WithdrawOnCancel;
				}
			}

			private void SetStage(string v)
			{
				lock (this.StateLock)
				{
					this._Stage = v;
				}
			}

			private void SetError(string v)
			{
				lock (this.StateLock)
				{
					this._ErrorText = v;
				}
			}

			/// <summary>
			/// Sleeps in quarter-second steps and checks for cancellation before each step.
			/// Pause(10) is 40 steps, so a cancel ends the wait within about 250 ms. Multiplying
			/// under checked throws on overflow instead of wrapping.
			/// </summary>
			private void Pause(int Seconds)
			{
				int n = checked(Seconds * 4);
				for (int i = 1; i <= n; i = checked(i + 1))
				{
					if (this.Cancelled())
					{
						break;
					}
					System.Threading.Thread.Sleep(250);
				}
			}

			// Everything below runs in a background thread.
			public void Run()
			{
				// The steps are: add invites and the field, ask for approval of this program,
				// create the request with the PDF, then poll its status every 10 seconds for up to
				// 30 minutes. Every early return goes through the finally block, which sets Done.
				AlviNia.WalletSignRequest w = null;
				try
				{
					w = new AlviNia.WalletSignRequest();
					w.LicenseKey = this.LicenseKey;
					w.ServerURL = SignConfig.WalletURL;
					w.UserName = this.User;
					w.AgentID = this.Agent;
					w.AgentSecret = this.Secret;
					w.Level = this.Level;
					w.SignMyself = this.SignSelf;
					// The 300-second timeout applies to the approval and upload steps. It is
					// lowered to 30 once the request exists.
					w.TimeoutSeconds = 300;
					// Other people to sign
					foreach (string invite in this.Invites)
					{
						// Blank entries are skipped. Any invite the WalletSignRequest object
						// rejects ends the job with its LastError before anything is sent for
						// approval.
						if (Operators.CompareString(invite.Trim(), "", false) != 0)
						{
							if (!w.AddInvite(invite.Trim()))
							{
								this.SetError(w.LastError);
								return;
							}
						}
					}
					// Signature field: drawn in the viewer
					if (this.FieldPage > 0)
					{
						if (!w.AddSignatureField(1, this.FieldPage, this.FieldX1, this.FieldY1, this.FieldX2, this.FieldY2))
						{
							this.SetError(w.LastError);
							return;
						}
					}
					// 1. approval for this program
					if (!w.RequestApproval())
					{
						this.SetError(w.LastError);
						return;
					}
					// The code and the stage are set together, so tmr_Tick never shows the
					// approval stage without its comparison code.
					lock (this.StateLock)
					{
						this._Code = w.BindingMessage;
						this._Stage = "approval";
					}
					if (!w.WaitForApproval(300))
					{
						this.SetError(w.LastError);
						return;
					}
					// A cancel during approval stops the job here, before any request exists on
					// the server.
					if (this.Cancelled())
					{
						return;
					}
					this.SetStage("approved");

					// The PDF and the request
					if (!w.CreateRequest(this.Src,
						System.IO.Path.GetFileName((Operators.CompareString(this.Dst, "", false) == 0 ? this.Src : this.Dst))))
					{
						this.SetError(w.LastError);
						return;
					}
					// The RequestID is published together with the "created" stage. From then on,
					// tmr_Tick and OnFormClosing treat the request as open on the server.
					lock (this.StateLock)
					{
						this._RequestID = w.RequestID;
						this._Stage = "created";
					}
					w.TimeoutSeconds = 30; // every connection has its own short timeout

					// Cancelled while the upload was running? Nobody gets an open
					// request that nobody signs.
					if (this.Cancelled())
					{
						if (w.Withdraw())
						{
							this.SetStage("withdrawn");
						}
						else
						{
							this.SetError(w.LastError);
						}
						return;
					}

					DateTime end = DateTime.UtcNow.AddMinutes(30); // up to 30 minutes
					int failures = 0;
					while (true)
					{
						// A cancel without the withdraw flag returns at once and leaves the
						// request open on the server.
						if (this.Cancelled())
						{
							if (this.WithdrawWanted())
							{
								if (w.Withdraw())
								{
									this.SetStage("withdrawn");
								}
								else
								{
									this.SetError(w.LastError);
								}
							}
							return;
						}
						// An empty status is treated as no answer, with the reason in LastError.
						string Status = w.RefreshStatus();
						lock (this.StateLock)
						{
							if (Operators.CompareString(Status, "", false) != 0)
							{
								this._Live = "phone.codeb.io: " + Status
									+ (Operators.CompareString(w.SignersInfo, "", false) == 0 ? "" : ("\r\n" + w.SignersInfo))
									+ "\r\n" + SignConfig.T("checked ", "geprüft ") + DateTime.Now.ToString("HH:mm:ss");
							}
							else
							{
								this._Live = SignConfig.T("No answer from phone.codeb.io (", "Keine Antwort von phone.codeb.io (")
									+ DateTime.Now.ToString("HH:mm:ss") + "): " + w.LastError;
							}
						}
						// Whose turn it is (first active signer of the recipients)
						if ((Operators.CompareString(Status, "open", false) == 0) && this.SignSelf)
						{
							bool meSigned = false;
							string nextSigner = "";
							string[] signerLines = w.SignersInfo.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
							foreach (string signerLine in signerLines)
							{
								string Info = signerLine.Trim();
								int sp = Info.IndexOf(' ');
								int tp = Info.IndexOf(": ");
								if (sp >= 0 && tp >= sp)
								{
									string Name = Info.Substring(sp + 1, tp - sp - 1);
									string State = Info.Substring(tp + 2);
									if (Operators.CompareString(Name, "me", false) == 0 && State.StartsWith("signed"))
									{
										meSigned = true;
									}
									if (Operators.CompareString(Name, "me", false) != 0 && Operators.CompareString(nextSigner, "", false) == 0 && State.StartsWith("active"))
									{
										nextSigner = Name;
									}
								}
							}
							if (meSigned)
							{
								lock (this.StateLock)
								{
									this._Next = nextSigner;
									// The stage moves only from "created", so it never overwrites
									// a later stage.
									if (Operators.CompareString(this._Stage, "created", false) == 0)
									{
										this._Stage = "waiting-others";
									}
								}
							}
						}
						if (Operators.CompareString(Status, "signed", false) == 0)
						{
							if (this.Cancelled())
							{
								return; // the signed PDF is on the server; nothing to clean up
							}
							// Downloading the signed PDF ends the job either way. A failed save
							// keeps the request open and stores the error.
							bool saved = w.DownloadSigned(this.Dst);
							lock (this.StateLock)
							{
								this._Result = saved;
								this._Info = w.SignersInfo;
								if (saved)
								{
									this._Stage = "signed";
								}
								else
								{
									// The PDF is signed but could not be saved: keep the request
									// open (no withdrawal on close) and point at the request page.
									this._Stage = "signed-notsaved";
									this._ErrorText = w.LastError;
								}
							}
							return;
						}
						else if (Operators.CompareString(Status, "open", false) == 0)
						{
							// Only consecutive failures count. Any open answer resets the count.
							failures = 0; // still reachable
						}
						else if (Operators.CompareString(Status, "", false) == 0)
						{
							// Unreachable or faulted: exit after a few rounds.
							// A real HTTP error is final. 429 is throttling, not a
							// definitive answer, and the failure count stays active.
							if ((w.LastError.IndexOf("HTTP 4", StringComparison.Ordinal) >= 0
								&& w.LastError.IndexOf("HTTP 429", StringComparison.Ordinal) < 0))
							{
								this.SetError(w.LastError);
								return;
							}
							failures = checked(failures + 1);
							// Six empty answers in a row, about a minute with the 10-second
							// pauses, end the job as "open". tmr_Tick then reports the request as
							// still open, because RequestID is set.
							if (failures >= 6)
							{
								lock (this.StateLock)
								{
									// Request could exist: keep the status page open
									this._ErrorText = w.LastError;
									this._Stage = "open";
								}
								return;
							}
						}
						else
						{
							// Any status other than signed, open or empty ends the job with that
							// status in the error text.
							this.SetError("WalletSignRequest: request " + Status);
							return;
						}
						// After 30 minutes the job ends as "open", leaving the request on the
						// server.
						if (DateTime.Compare(DateTime.UtcNow, end) > 0)
						{
							this.SetStage("open");
							return;
						}
						this.Pause(10);
					}
				}
				catch (Exception fex)
				{
					// Any exception ends the job with its message as the error.
					ProjectData.SetProjectError(fex);
					Exception ex = fex;
					this.SetError(ex.Message);
					ProjectData.ClearProjectError();
				}
				finally
				{
					// Setting Done in finally makes every exit path, including the early returns,
					// end the timer's polling and WaitForJob.
					lock (this.StateLock)
					{
						this._Done = true;
					}
				}
			}
		}
	}
}
