/*
 * A modal dialog for choosing and configuring how documents are signed: with a local certificate,
 * a remote signing service, or a phone wallet with one or more signers. InitializeComponent builds
 * the layout, copies the current values from the static SignConfig into the controls, and only
 * then attaches the event handlers. UpdateEnabled keeps the three sections in step with the
 * selected radio button. The OK handler checks the input, writes every field back to SignConfig
 * and saves it. ShowSettings opens the dialog and passes LicenseKey, which the connection test
 * needs.
 */
using System;
using System.Windows.Forms;

namespace CyleNix {
  public class SignSettingsForm : Form {
    public SignSettingsForm() {
      InitializeComponent();
      // Runs after InitializeComponent so the theme reaches every control it created.
      GuiTheme.Apply(this);
    }

    /// <summary>
    /// EnsureLoaded must come first, because both the translated captions from T and the initial
    /// field values are read from SignConfig.
    /// </summary>
    private void InitializeComponent() {
      SignConfig.EnsureLoaded();
      Text = SignConfig.T("Signature settings", "Signatur-Einstellungen");
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false; MinimizeBox = false; ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      AutoScaleMode = AutoScaleMode.Font;
      Font = System.Drawing.SystemFonts.MessageBoxFont;
      AutoSize = true; AutoSizeMode = AutoSizeMode.GrowAndShrink; Padding = new Padding(10);

      TableLayoutPanel root = new TableLayoutPanel();
      root.AutoSize = true; root.ColumnCount = 1; root.Dock = DockStyle.Fill;

      rbLocal = new RadioButton();
      rbLocal.Text = SignConfig.T("Local certificate (Windows certificate store or smart card)", "Lokales Zertifikat (Windows-Zertifikatsspeicher oder Smartcard)");
      rbRemote = new RadioButton();
      rbRemote.Text = SignConfig.T("CodeB remote signing service (PAdES, no local certificate needed)", "CodeB-Fernsignatur (PAdES, kein lokales Zertifikat nötig)");
      rbWallet = new RadioButton();
      rbWallet.Text = SignConfig.T("CodeB Wallet – signed on the phone (signature card or CodeB signing service, also several signers)", "CodeB Wallet – Signatur am Telefon (Signaturkarte oder CodeB-Signaturdienst, auch mehrere Unterzeichner)");
      rbLocal.AutoSize = rbRemote.AutoSize = rbWallet.AutoSize = true;
      root.Controls.Add(rbLocal); root.Controls.Add(rbRemote); root.Controls.Add(rbWallet);

      // the client's own (local) certificate
      grpLocal = new GroupBox();
      grpLocal.Text = SignConfig.T("Local certificate", "Lokales Zertifikat");
      TableLayoutPanel gLocal = NewGrid();
      lblSerial = new Label(); lblSerial.Text = SignConfig.T("Certificate serial number:", "Seriennummer des Zertifikats:");
      txtSerial = new TextBox(); btnCert = new Button();
      btnCert.Text = SignConfig.T("Choose...", "Auswählen..."); btnCert.AutoSize = true;
      AddRow(gLocal, lblSerial, txtSerial, btnCert);
      lblSerialHint = new Label();
      lblSerialHint.Text = SignConfig.T("Empty = the certificate is chosen when signing.",
                                        "Leer = Zertifikat wird beim Signieren ausgewählt.");
      lblSerialHint.AutoSize = true; lblSerialHint.ForeColor = System.Drawing.SystemColors.GrayText;
      AddRow(gLocal, null, lblSerialHint, null);
      lblTSA = new Label();
      lblTSA.Text = SignConfig.T("Time stamp server URL (optional):", "Zeitstempel-Server-URL (optional):");
      txtTSA = new TextBox();
      AddRow(gLocal, lblTSA, txtTSA, null);
      grpLocal.Controls.Add(gLocal);
      FitGroup(grpLocal, gLocal);
      root.Controls.Add(grpLocal);

      // PAdES remote signing (CodeB remote signing service)
      grpRemote = new GroupBox();
      grpRemote.Text = SignConfig.T("CodeB remote signing service", "CodeB-Fernsignatur");
      TableLayoutPanel gRemote = NewGrid();
      lblURL = new Label(); lblURL.Text = SignConfig.T("Server URL:", "Server-URL:");
      txtURL = new TextBox();
      AddRow(gRemote, lblURL, txtURL, null);
      Label lblHint = new Label();
      lblHint.Text = SignConfig.T("URL of the CodeB service: https://phone.codeb.io or your own CodeB server.",
                                  "URL des CodeB-Dienstes: https://phone.codeb.io oder Ihr eigener CodeB-Server.");
      lblHint.AutoSize = true; lblHint.MaximumSize = new System.Drawing.Size(340, 0);
      lblHint.ForeColor = System.Drawing.SystemColors.GrayText;
      AddRow(gRemote, null, lblHint, null);
      lblUser = new Label(); lblUser.Text = SignConfig.T("User name:", "Benutzername:");
      txtUser = new TextBox();
      AddRow(gRemote, lblUser, txtUser, null);
      lblPassword = new Label(); lblPassword.Text = SignConfig.T("Password:", "Passwort:");
      txtPassword = new TextBox(); txtPassword.UseSystemPasswordChar = true;
      AddRow(gRemote, lblPassword, txtPassword, null);
      chkSavePW = new CheckBox();
      chkSavePW.Text = SignConfig.T("Save password (encrypted for this Windows user)",
                                    "Passwort speichern (verschlüsselt für diesen Windows-Benutzer)");
      chkSavePW.AutoSize = true;
      AddRow(gRemote, null, chkSavePW, null);
      lblLevel = new Label(); lblLevel.Text = SignConfig.T("Signature level:", "Signaturstufe:");
      cboLevel = new ComboBox(); cboLevel.DropDownStyle = ComboBoxStyle.DropDownList;
      cboLevel.Items.AddRange(new object[] { "B-B", "B-T", "B-LT", "B-LTA" });
      btnTest = new Button();
      btnTest.Text = SignConfig.T("Test connection", "Verbindung testen"); btnTest.AutoSize = true;
      AddRow(gRemote, lblLevel, cboLevel, btnTest);
      lblMinLevel = new Label(); lblMinLevel.Text = SignConfig.T("Minimum level:", "Mindeststufe:");
      cboMinLevel = new ComboBox(); cboMinLevel.DropDownStyle = ComboBoxStyle.DropDownList;
      cboMinLevel.Items.AddRange(new object[] { "B-B", "B-T", "B-LT", "B-LTA" });
      AddRow(gRemote, lblMinLevel, cboMinLevel, null);
      lnkInfo = new LinkLabel();
      lnkInfo.Text = SignConfig.T("How remote signing works (einvoice-guide.example)", "So funktioniert die Fernsignatur (einvoice-guide.example)");
      lnkInfo.AutoSize = true;
      AddRow(gRemote, null, lnkInfo, null);
      grpRemote.Controls.Add(gRemote);
      FitGroup(grpRemote, gRemote);
      root.Controls.Add(grpRemote);

      // CodeB Wallet
      grpWallet = new GroupBox();
      grpWallet.Text = SignConfig.T("CodeB Wallet (signing on the phone)", "CodeB Wallet (Signatur am Telefon)");
      TableLayoutPanel gWallet = NewGrid();
      lblWUser = new Label(); lblWUser.Text = SignConfig.T("CodeB user name (login_hint):", "CodeB-Benutzername (login_hint):");
      txtWUser = new TextBox();
      AddRow(gWallet, lblWUser, txtWUser, null);
      lblWAgent = new Label(); lblWAgent.Text = SignConfig.T("Agent ID (client_id):", "Agent-ID (client_id):");
      txtWAgent = new TextBox();
      AddRow(gWallet, lblWAgent, txtWAgent, null);
      lblWSecret = new Label(); lblWSecret.Text = SignConfig.T("Agent secret (client_secret):", "Agent-Geheimnis (client_secret):");
      txtWSecret = new TextBox(); txtWSecret.UseSystemPasswordChar = true;
      AddRow(gWallet, lblWSecret, txtWSecret, null);
      chkWSave = new CheckBox();
      chkWSave.Text = SignConfig.T("Save agent secret (encrypted for this Windows user)", "Agent-Geheimnis speichern (verschlüsselt für diesen Windows-Benutzer)");
      chkWSave.AutoSize = true;
      AddRow(gWallet, null, chkWSave, null);
      LinkLabel lblWHint = new LinkLabel();
      lblWHint.Text = SignConfig.T(
        "This is the program's own login, not your CodeB password. Once per PC: on phone.codeb.io/agent-approvals.html under \"Agents you added\" enter a name (e.g. \"ZUGFeRD GUI - office PC\") and click \"Add agent\". Copy client_id, client_secret and login_hint into the fields above. The secret is shown only once.",
        "Das ist die eigene Anmeldung des Programms, nicht Ihr CodeB-Passwort. Einmal je PC: auf phone.codeb.io/agent-approvals.html unter \"Agents you added\" einen Namen eingeben (z. B. \"ZUGFeRD GUI – Büro-PC\") und \"Add agent\" klicken. client_id, client_secret und login_hint in die Felder oben übernehmen. Das Secret wird nur einmal angezeigt.");
      lblWHint.AutoSize = true; lblWHint.MaximumSize = new System.Drawing.Size(420, 0);
      lblWHint.ForeColor = System.Drawing.SystemColors.GrayText;
      int hIdx = lblWHint.Text.IndexOf("phone.codeb.io/agent-approvals.html");
      if (hIdx >= 0) lblWHint.LinkArea = new LinkArea(hIdx, "phone.codeb.io/agent-approvals.html".Length);
      else lblWHint.LinkArea = new LinkArea(0, 0);
      lblWHint.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkWAgent_LinkClicked);
      AddRow(gWallet, null, lblWHint, null);
      lnkWAgent = new LinkLabel();
      lnkWAgent.Text = SignConfig.T("Create agent (once per PC)…", "Agent anlegen (einmal je PC)…");
      lnkWAgent.AutoSize = true;
      AddRow(gWallet, null, lnkWAgent, null);
      lblWLevel = new Label(); lblWLevel.Text = SignConfig.T("Signature:", "Signatur:");
      cboWLevel = new ComboBox(); cboWLevel.DropDownStyle = ComboBoxStyle.DropDownList;
      cboWLevel.Items.AddRange(new object[] {
        SignConfig.T("Advanced (card or CodeB signing service)", "Fortgeschritten (Karte oder CodeB-Signaturdienst)"),
        SignConfig.T("Qualified (only a signature card whose certificate states it)", "Qualifiziert (nur Signaturkarte, deren Zertifikat eine qualifizierte Signatur ausweist)") });
      AddRow(gWallet, lblWLevel, cboWLevel, null);
      chkWSelf = new CheckBox();
      chkWSelf.Text = SignConfig.T("I sign first in my own CodeB Wallet", "Ich unterschreibe zuerst in meiner CodeB Wallet");
      chkWSelf.AutoSize = true;
      AddRow(gWallet, null, chkWSelf, null);
      lblWInvite = new Label(); lblWInvite.Text = SignConfig.T("Invite (e-mails, in order):", "Einladen (E-Mails, Reihenfolge):");
      txtWInvite = new TextBox();
      AddRow(gWallet, lblWInvite, txtWInvite, null);
      lnkWGuide = new LinkLabel();
      lnkWGuide.Text = SignConfig.T("How signing with CodeB Wallet works (einvoice-guide.example)", "So funktioniert die Signatur mit CodeB Wallet (einvoice-guide.example)");
      lnkWGuide.AutoSize = true;
      AddRow(gWallet, null, lnkWGuide, null);
      grpWallet.Controls.Add(gWallet);
      FitGroup(grpWallet, gWallet);
      root.Controls.Add(grpWallet);

      // signing details (optional)
      grpDetails = new GroupBox();
      grpDetails.Text = SignConfig.T("Signature details (optional)", "Angaben in der Signatur (optional)");
      TableLayoutPanel gDet = NewGrid();
      lblReason = new Label(); lblReason.Text = SignConfig.T("Reason:", "Grund:");
      txtReason = new TextBox();
      AddRow(gDet, lblReason, txtReason, null);
      lblLocation = new Label(); lblLocation.Text = SignConfig.T("Location:", "Ort:");
      txtLocation = new TextBox();
      AddRow(gDet, lblLocation, txtLocation, null);
      lblContact = new Label(); lblContact.Text = SignConfig.T("Contact:", "Kontakt:");
      txtContact = new TextBox();
      AddRow(gDet, lblContact, txtContact, null);
      grpDetails.Controls.Add(gDet);
      FitGroup(grpDetails, gDet);
      root.Controls.Add(grpDetails);

      FlowLayoutPanel buttons = new FlowLayoutPanel();
      buttons.FlowDirection = FlowDirection.RightToLeft;
      buttons.AutoSize = true; buttons.Dock = DockStyle.Fill;
      btnCancel = new Button(); btnCancel.Text = SignConfig.T("Cancel", "Abbrechen");
      btnOK = new Button(); btnOK.Text = "OK";
      btnCancel.AutoSize = btnOK.AutoSize = true;
      btnCancel.DialogResult = DialogResult.Cancel;
      buttons.Controls.Add(btnCancel); buttons.Controls.Add(btnOK);
      root.Controls.Add(buttons);

      this.Controls.Add(root);
      AcceptButton = btnOK; CancelButton = btnCancel;

      // load current values
      rbRemote.Checked = SignConfig.IsRemote();
      rbWallet.Checked = SignConfig.IsWallet();
      rbLocal.Checked = !rbRemote.Checked && !rbWallet.Checked;
      txtWUser.Text = SignConfig.WalletUser; txtWAgent.Text = SignConfig.WalletAgent;
      txtWSecret.Text = SignConfig.GetWalletSecret();
      chkWSave.Checked = SignConfig.WalletSaveSecret;
      cboWLevel.SelectedIndex = (SignConfig.WalletLevel == "qes") ? 1 : 0;
      chkWSelf.Checked = SignConfig.WalletSelf; txtWInvite.Text = SignConfig.WalletInvites;
      txtSerial.Text = SignConfig.CertSerial;
      txtTSA.Text = SignConfig.TSAURL;
      txtURL.Text = SignConfig.RemoteURL;
      txtUser.Text = SignConfig.RemoteUser;
      txtPassword.Text = SignConfig.GetPassword();
      chkSavePW.Checked = SignConfig.SavePassword;
      cboLevel.SelectedItem = SignConfig.RemoteLevel;
      if (cboLevel.SelectedIndex < 0) cboLevel.SelectedItem = "B-LTA";
      cboMinLevel.SelectedItem = SignConfig.RemoteMinLevel;
      if (cboMinLevel.SelectedIndex < 0) cboMinLevel.SelectedItem = "B-B";
      txtReason.Text = SignConfig.Reason;
      txtLocation.Text = SignConfig.Location;
      txtContact.Text = SignConfig.Contact;
      UpdateEnabled();

      rbLocal.CheckedChanged += new EventHandler(Method_Changed);
      rbRemote.CheckedChanged += new EventHandler(Method_Changed);
      rbWallet.CheckedChanged += new EventHandler(Method_Changed);
      lnkWAgent.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkWAgent_LinkClicked);
      lnkWGuide.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkWGuide_LinkClicked);
      btnCert.Click += new EventHandler(btnCert_Click);
      btnTest.Click += new EventHandler(btnTest_Click);
      btnOK.Click += new EventHandler(btnOK_Click);
      lnkInfo.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkInfo_LinkClicked);
    }

    // ----- layout helpers ---------------------------------------------------

    private TableLayoutPanel NewGrid() {
      // A three-column grid: an auto-sized label column, a fixed 340-pixel field column so all
      // groups line up, and an auto-sized column for an optional button.
      TableLayoutPanel g = new TableLayoutPanel();
      g.ColumnCount = 3; g.AutoSize = true;
      g.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      g.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 340));
      g.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      g.Location = new System.Drawing.Point(8, 20);
      return g;
    }

    private void AddRow(TableLayoutPanel g, Label lbl, Control ctl, Control extra) {
      // Appends a new row at index RowCount, so rows appear in the order AddRow is called. A null
      // label or extra control leaves that cell empty.
      int r = g.RowCount; g.RowCount = r + 1;
      g.RowStyles.Add(new RowStyle(SizeType.AutoSize));
      if (lbl != null) { lbl.AutoSize = true; lbl.Anchor = AnchorStyles.Left; g.Controls.Add(lbl, 0, r); }
      // Anchoring left and right stretches the field across the full 340-pixel column.
      ctl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      g.Controls.Add(ctl, 1, r);
      if (extra != null) g.Controls.Add(extra, 2, r);
    }

    /// <summary>
    /// The group grows to fit its grid, and the grid sits at its top (a filling grid lets Mono's
    /// layout stretch each group far beyond its rows).
    /// </summary>
    private void FitGroup(GroupBox grp, TableLayoutPanel g) {
      // Docking the grid to the top, with the group growing and shrinking to fit it, keeps each
      // group only as tall as its rows.
      grp.AutoSize = true; grp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      grp.Dock = DockStyle.Fill; grp.Padding = new Padding(8, 4, 8, 8);
      g.Dock = DockStyle.Top;
    }

    /// <summary>
    /// Called once after the values are loaded and again on every radio change.
    /// </summary>
    private void UpdateEnabled() {
      // The local and remote groups are disabled as a whole. The wallet controls are disabled one
      // by one, so the wallet group itself stays enabled and its hint and guide links stay
      // clickable. The signature details do not apply to the wallet, so that group is disabled
      // while the wallet is selected.
      grpLocal.Enabled = rbLocal.Checked;
      grpRemote.Enabled = rbRemote.Checked;
      Control[] wallet = { txtWUser, txtWAgent, txtWSecret, chkWSave, cboWLevel, chkWSelf,
                           txtWInvite, lblWUser, lblWAgent, lblWSecret, lblWLevel, lblWInvite };
      foreach (Control c in wallet) c.Enabled = rbWallet.Checked;
      grpDetails.Enabled = !rbWallet.Checked;
    }

    private void lnkWAgent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      // Shared by the "create agent" link and the linked part of the agent hint label.
      SignConfig.OpenWebPage(SignConfig.WalletURL + "/agent-approvals.html");
    }

    private void lnkWGuide_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      SignConfig.OpenWebPage(SignConfig.WalletGuideURL());
    }

    private void Method_Changed(object sender, EventArgs e) {
      UpdateEnabled();
    }

    private void lnkInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      SignConfig.OpenInfoPage(); // how remote signing works
    }

    /// <summary>
    /// Lists only certificates from the current user's personal store that have a private key and
    /// whose NotAfter is still in the future. The user picks one in the system selection dialog,
    /// and its serial number is put into the serial field. Any failure is shown in a message box
    /// instead of being thrown.
    /// </summary>
    private void btnCert_Click(object sender, EventArgs e) {
      try {
        var store = new System.Security.Cryptography.X509Certificates.X509Store(
          System.Security.Cryptography.X509Certificates.StoreName.My,
          System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser);
        store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.ReadOnly);
        var coll = new System.Security.Cryptography.X509Certificates.X509Certificate2Collection();
        foreach (System.Security.Cryptography.X509Certificates.X509Certificate2 c in store.Certificates)
          if (c.HasPrivateKey && c.NotAfter > DateTime.Now) coll.Add(c);
        store.Close();
        // With no usable certificate the selection dialog would be empty, so the user gets a
        // message and the field stays unchanged.
        if (coll.Count == 0) {
          Microsoft.VisualBasic.Interaction.MsgBox(SignConfig.T(
            "No valid certificate with private key found in your certificate store.", "Im Zertifikatsspeicher wurde kein gültiges Zertifikat mit privatem Schlüssel gefunden."),
            Microsoft.VisualBasic.MsgBoxStyle.Information, this.Text);
          return;
        }
        var sel = System.Security.Cryptography.X509Certificates.X509Certificate2UI.SelectFromCollection(
          coll, this.Text, SignConfig.T("Choose the signing certificate", "Signaturzertifikat auswählen"),
          System.Security.Cryptography.X509Certificates.X509SelectionFlag.SingleSelection,
          this.Handle);
        // Cancelling the selection leaves the serial field as it was.
        if (sel != null && sel.Count > 0) txtSerial.Text = sel[0].SerialNumber;
      } catch (Exception ex) {
        Microsoft.VisualBasic.Interaction.MsgBox(ex.Message, Microsoft.VisualBasic.MsgBoxStyle.Critical, this.Text);
      }
    }

    /// <summary>
    /// Runs a test signature with the values currently typed in, not the saved ones, and passes the
    /// form's LicenseKey.
    /// </summary>
    private void btnTest_Click(object sender, EventArgs e) {
      if (Microsoft.VisualBasic.Strings.Trim(txtURL.Text) == "" ||
          Microsoft.VisualBasic.Strings.Trim(txtUser.Text) == "" ||
          txtPassword.Text == "") {
        Microsoft.VisualBasic.Interaction.MsgBox(SignConfig.T(
          "Please enter server URL, user name and password.", "Bitte Server-URL, Benutzername und Passwort eingeben."), Microsoft.VisualBasic.MsgBoxStyle.Information, this.Text);
        return;
      }
      // TestRemote is called synchronously. The button is disabled during the call and enabled
      // again afterwards.
      btnTest.Enabled = false;
      // TestRemote fills why with the failure text and sivoOut with the level the service
      // delivered. An empty sivoOut means no level was reported, and the level notes below are
      // then skipped.
      string why = "", sivoOut = "";
      bool ok = SignConfig.TestRemote(Microsoft.VisualBasic.Strings.Trim(txtURL.Text),
                                      Microsoft.VisualBasic.Strings.Trim(txtUser.Text),
                                      txtPassword.Text,
                                      Microsoft.VisualBasic.CompilerServices.Conversions.ToString(cboLevel.SelectedItem),
                                      LicenseKey, ref why, ref sivoOut);
      btnTest.Enabled = true;
      if (ok) {
        string msg = SignConfig.T("Connection OK - the service signed a test PDF.", "Verbindung OK - der Dienst hat ein Test-PDF signiert.");
        if (sivoOut != "")
          msg += "\r\n" + SignConfig.T("Signature level delivered: PAdES ", "Gelieferte Signaturstufe: PAdES ") + SignConfig.NormLevel(sivoOut);
        // Both levels are normalized before comparing. For example, if B-LTA was requested and the
        // delivered level normalizes to B-T, the note about the lowered level is added, followed
        // by the service's own reason if SignConfig.LastLevelNote holds one.
        if (sivoOut != "" && SignConfig.NormLevel(sivoOut) !=
            SignConfig.NormLevel(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(cboLevel.SelectedItem))) {
          msg += "\r\n" + SignConfig.T("Note: the service lowered the requested level ", "Hinweis: Der Dienst hat die angeforderte Stufe ") +
                 Microsoft.VisualBasic.CompilerServices.Conversions.ToString(cboLevel.SelectedItem) +
                 SignConfig.T(" (e.g. no time stamp server available).", " herabgesetzt (z. B. kein Zeitstempeldienst verfügbar).");
          if (SignConfig.LastLevelNote != "")
            msg += "\r\n" + SignConfig.T("Reason given by the service: ", "Begründung des Dienstes: ") + SignConfig.LastLevelNote;
        }
        // Compared by rank, not by text. A delivered level ranked below the chosen minimum is
        // flagged, because real signatures at that level would be refused.
        if (sivoOut != "" && SignConfig.LevelRank(sivoOut) <
            SignConfig.LevelRank(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(cboMinLevel.SelectedItem)))
          msg += "\r\n" + SignConfig.T("Below the minimum level ", "Unter der Mindeststufe ") +
                 Microsoft.VisualBasic.CompilerServices.Conversions.ToString(cboMinLevel.SelectedItem) +
                 SignConfig.T(" - real signatures would currently be refused.", " - echte Signaturen würden derzeit abgelehnt.");
        if (SignConfig.IsTestServer(txtURL.Text))
          msg += "\r\n\r\n" + SignConfig.TestServerWarning();
        Microsoft.VisualBasic.Interaction.MsgBox(msg,
          Microsoft.VisualBasic.MsgBoxStyle.Information, this.Text);
      } else {
        Microsoft.VisualBasic.Interaction.MsgBox(
          SignConfig.T("Connection test failed:", "Verbindungstest fehlgeschlagen:") + "\r\n" + why,
          Microsoft.VisualBasic.MsgBoxStyle.Critical, this.Text);
      }
    }

    private void btnOK_Click(object sender, EventArgs e) {
      string url = Microsoft.VisualBasic.Strings.Trim(txtURL.Text);
      if (rbRemote.Checked && !url.ToLowerInvariant().StartsWith("https://")) {
        Microsoft.VisualBasic.Interaction.MsgBox(SignConfig.T(
          "Please enter the server URL of your CodeB server (starting with https://).", "Bitte die Server-URL Ihres CodeB-Servers eingeben (beginnt mit https://)."),
          Microsoft.VisualBasic.MsgBoxStyle.Exclamation, this.Text);
        return;
      }
      if (rbRemote.Checked && SignConfig.LevelRank(
            Microsoft.VisualBasic.CompilerServices.Conversions.ToString(cboMinLevel.SelectedItem)) >
          SignConfig.LevelRank(
            Microsoft.VisualBasic.CompilerServices.Conversions.ToString(cboLevel.SelectedItem))) {
        Microsoft.VisualBasic.Interaction.MsgBox(SignConfig.T(
          "The minimum level cannot be higher than the signature level.", "Die Mindeststufe darf nicht höher sein als die Signaturstufe."),
          Microsoft.VisualBasic.MsgBoxStyle.Exclamation, this.Text);
        return;
      }
      // Continues only on Yes. Any other answer returns without saving.
      if (rbRemote.Checked && SignConfig.IsTestServer(url) &&
          Microsoft.VisualBasic.Interaction.MsgBox(SignConfig.TestServerWarning() +
             "\r\n\r\n" + SignConfig.T("Save anyway (for tests)?", "Trotzdem speichern (für Tests)?"),
          Microsoft.VisualBasic.MsgBoxStyle.YesNo | Microsoft.VisualBasic.MsgBoxStyle.Critical | Microsoft.VisualBasic.MsgBoxStyle.Question, this.Text)
        != Microsoft.VisualBasic.MsgBoxResult.Yes) return;
      if (rbWallet.Checked) {
        if (Microsoft.VisualBasic.Strings.Trim(txtWUser.Text) == "" ||
            Microsoft.VisualBasic.Strings.Trim(txtWAgent.Text) == "" || txtWSecret.Text == "") {
          Microsoft.VisualBasic.Interaction.MsgBox(SignConfig.T(
            "Please enter your CodeB user name, the agent ID and the agent secret.", "Bitte CodeB-Benutzername, Agent-ID und Agent-Geheimnis eintragen."),
            Microsoft.VisualBasic.MsgBoxStyle.Exclamation, this.Text);
          return;
        }
        if (!chkWSelf.Checked && Microsoft.VisualBasic.Strings.Trim(txtWInvite.Text) == "") {
          Microsoft.VisualBasic.Interaction.MsgBox(SignConfig.T(
            "Nobody would sign: tick \"I sign first\" or invite somebody.", "Niemand würde unterschreiben: 'Ich unterschreibe zuerst' wählen oder jemanden einladen."),
            Microsoft.VisualBasic.MsgBoxStyle.Exclamation, this.Text);
          return;
        }
        SignConfig.Method = "wallet";
      } else {
        SignConfig.Method = rbRemote.Checked ? "remote" : "local";
      }
      // The fields of every method are written back, whichever one is selected, so switching
      // methods keeps the other sections' entries. Passwords and secrets are stored untrimmed,
      // unlike the text fields.
      SignConfig.WalletUser = Microsoft.VisualBasic.Strings.Trim(txtWUser.Text);
      SignConfig.WalletAgent = Microsoft.VisualBasic.Strings.Trim(txtWAgent.Text);
      // Index 1 of the wallet signature list is the qualified option, stored as "qes". Any other
      // index is stored as "aes", the reverse of the mapping used when the values are loaded.
      SignConfig.WalletLevel = (cboWLevel.SelectedIndex == 1) ? "qes" : "aes";
      SignConfig.WalletSelf = chkWSelf.Checked;
      SignConfig.WalletInvites = Microsoft.VisualBasic.Strings.Trim(txtWInvite.Text);
      SignConfig.SetWalletSecret(txtWSecret.Text, chkWSave.Checked);
      SignConfig.CertSerial = Microsoft.VisualBasic.Strings.Trim(txtSerial.Text);
      SignConfig.TSAURL = Microsoft.VisualBasic.Strings.Trim(txtTSA.Text);
      SignConfig.RemoteURL = url;
      SignConfig.RemoteUser = Microsoft.VisualBasic.Strings.Trim(txtUser.Text);
      SignConfig.RemoteLevel = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(cboLevel.SelectedItem);
      SignConfig.RemoteMinLevel = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(cboMinLevel.SelectedItem);
      SignConfig.Reason = Microsoft.VisualBasic.Strings.Trim(txtReason.Text);
      SignConfig.Location = Microsoft.VisualBasic.Strings.Trim(txtLocation.Text);
      SignConfig.Contact = Microsoft.VisualBasic.Strings.Trim(txtContact.Text);
      SignConfig.SetPassword(txtPassword.Text, chkSavePW.Checked);
      string why = "";
      // If saving fails, the dialog stays open with the reason shown, and DialogResult is not set
      // to OK.
      if (!SignConfig.Save(ref why)) {
        Microsoft.VisualBasic.Interaction.MsgBox(SignConfig.T("The settings could not be saved: ", "Die Einstellungen konnten nicht gespeichert werden: ") + why, Microsoft.VisualBasic.MsgBoxStyle.Critical, this.Text);
        return;
      }
      // Only this path closes with OK. The Cancel button closes through its own DialogResult
      // without writing anything.
      DialogResult = DialogResult.OK;
      Close();
    }

    // ----- static entry point -----------------------------------------------

    public static bool ShowSettings(System.Windows.Forms.IWin32Window Owner, string LicenseKey) {
      // The using block disposes the form once the modal dialog returns.
      using (SignSettingsForm f = new SignSettingsForm()) {
        f.LicenseKey = LicenseKey;
        // Returns true only after the settings were saved successfully.
        return (f.ShowDialog(Owner) == DialogResult.OK);
      }
    }

    /// <summary>
    /// Set by ShowSettings before the dialog is shown. This form only uses it when running the
    /// connection test.
    /// </summary>
    public string LicenseKey = "";

    /// <summary>
    /// The three method radio buttons sit in the same root panel, so checking one clears the
    /// others. Local is checked when neither remote nor wallet is configured.
    /// </summary>
    private RadioButton rbLocal;
    private RadioButton rbRemote;
    private RadioButton rbWallet;
    private GroupBox grpWallet;
    private Label lblWUser;
    private TextBox txtWUser;
    private Label lblWAgent;
    private TextBox txtWAgent;
    private Label lblWSecret;
    private TextBox txtWSecret;
    private CheckBox chkWSave;
    private LinkLabel lnkWAgent;
    private Label lblWLevel;
    private ComboBox cboWLevel;
    private CheckBox chkWSelf;
    private Label lblWInvite;
    private TextBox txtWInvite;
    private LinkLabel lnkWGuide;
    private GroupBox grpLocal;
    private GroupBox grpRemote;
    private GroupBox grpDetails;
    private TextBox txtSerial;
    private Button btnCert;
    private Label lblSerial;
    private Label lblSerialHint;
    private TextBox txtTSA;
    private Label lblTSA;
    private TextBox txtURL;
    private Label lblURL;
    private TextBox txtUser;
    private Label lblUser;
    private TextBox txtPassword;
    private Label lblPassword;
    private CheckBox chkSavePW;
    private ComboBox cboLevel;
    private Label lblLevel;
    private ComboBox cboMinLevel;
    private Label lblMinLevel;
    private Button btnTest;
    private LinkLabel lnkInfo;
    private TextBox txtReason;
    private Label lblReason;
    private TextBox txtLocation;
    private Label lblLocation;
    private TextBox txtContact;
    private Label lblContact;
    private Button btnOK;
    private Button btnCancel;
  }
}
