/*
 * A window that drives an AlviNia PDF object to sign PDFs placed in a chosen folder. The folder
 * can be typed or browsed; it is checked and saved as the LastFolder setting, and the PDF object
 * reads it back through SignFolderEvent. Start and stop go through PDF.StartSigning and
 * StopSigning. The PDF object's events and the start result only set the flags IsSigning,
 * RunningEvents, Licensed and LicensedUser. A one-second timer turns those flags into button
 * states and label texts. Load reads the settings and the licence and may start signing at once;
 * closing stops signing and saves the settings, and disposal closes the PDF object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AlviNia;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace CyleNix
{
    [DesignerGenerated()]
    public partial class SelravioBatchSigner : Form
    {
        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // components is only assigned in InitializeComponent, so the null check covers a
                // form whose construction failed before that point; disposing the container also
                // disposes Timer1, which was created with it.
                if (disposing && components is not null)
                    components.Dispose();
            }
            finally
            {
                // Runs in finally so the base form is disposed even if disposing the container
                // throws.
                base.Dispose(disposing);
            }
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(SelravioBatchSigner));
            StartButton = new Button();
            StopButton = new Button();
            Timer1 = new Timer(components);
            Label1 = new Label();
            SignFolder = new TextBox();
            SetFolder = new Button();
            CheckBox1 = new CheckBox();
            StatusStrip1 = new StatusStrip();
            StatusLicenseProblem = new ToolStripStatusLabel();
            LicenseLabel = new ToolStripStatusLabel();
            Label2 = new Label();
            Button1 = new Button();
            Button2 = new Button();
            StatusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // StartButton
            // 
            StartButton.Location = new Point(434, 214);
            StartButton.Margin = new Padding(4, 5, 4, 5);
            StartButton.Name = "StartButton";
            StartButton.Size = new Size(150, 35);
            StartButton.TabIndex = 0;
            StartButton.Text = "Start Signing";
            StartButton.UseVisualStyleBackColor = true;
            // 
            // StopButton
            // 
            StopButton.Location = new Point(261, 214);
            StopButton.Margin = new Padding(4, 5, 4, 5);
            StopButton.Name = "StopButton";
            StopButton.Size = new Size(150, 35);
            StopButton.TabIndex = 1;
            StopButton.Text = "Stop Signing";
            StopButton.UseVisualStyleBackColor = true;
            // 
            // Timer1
            // 
            Timer1.Interval = 1000;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(12, 9);
            Label1.Name = "Label1";
            Label1.Size = new Size(90, 20);
            Label1.TabIndex = 2;
            Label1.Text = "SignFolder:";
            // 
            // SignFolder
            // 
            SignFolder.Location = new Point(16, 32);
            SignFolder.Name = "SignFolder";
            SignFolder.Size = new Size(526, 26);
            SignFolder.TabIndex = 3;
            // 
            // SetFolder
            // 
            SetFolder.Location = new Point(434, 66);
            SetFolder.Margin = new Padding(4, 5, 4, 5);
            SetFolder.Name = "SetFolder";
            SetFolder.Size = new Size(150, 35);
            SetFolder.TabIndex = 4;
            SetFolder.Text = "Set";
            SetFolder.UseVisualStyleBackColor = true;
            // 
            // CheckBox1
            // 
            CheckBox1.AutoSize = true;
            CheckBox1.Location = new Point(16, 77);
            CheckBox1.Name = "CheckBox1";
            CheckBox1.Size = new Size(101, 24);
            CheckBox1.TabIndex = 5;
            CheckBox1.Text = "Auto Start";
            CheckBox1.UseVisualStyleBackColor = true;
            // 
            // StatusStrip1
            // 
            StatusStrip1.Items.AddRange(new ToolStripItem[] { StatusLicenseProblem, LicenseLabel });
            StatusStrip1.Location = new Point(0, 268);
            StatusStrip1.Name = "StatusStrip1";
            StatusStrip1.Size = new Size(602, 22);
            StatusStrip1.TabIndex = 6;
            StatusStrip1.Text = "StatusStrip1";
            // 
            // StatusLicenseProblem
            // 
            StatusLicenseProblem.Name = "StatusLicenseProblem";
            StatusLicenseProblem.Size = new Size(0, 17);
            // 
            // LicenseLabel
            // 
            LicenseLabel.Name = "LicenseLabel";
            LicenseLabel.Size = new Size(106, 17);
            LicenseLabel.Text = "Licensed User: 0     ";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new Point(12, 119);
            Label2.Name = "Label2";
            Label2.Size = new Size(94, 20);
            Label2.TabIndex = 7;
            Label2.Text = "LicenseText";
            // 
            // Button1
            // 
            Button1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            Button1.Location = new Point(549, 32);
            Button1.Margin = new Padding(4, 5, 4, 5);
            Button1.Name = "Button1";
            Button1.Size = new Size(35, 26);
            Button1.TabIndex = 8;
            Button1.Text = "...";
            Button1.UseVisualStyleBackColor = true;
            // 
            // Button2
            // 
            Button2.Location = new Point(172, 66);
            Button2.Margin = new Padding(4, 5, 4, 5);
            Button2.Name = "Button2";
            Button2.Size = new Size(239, 35);
            Button2.TabIndex = 9;
            Button2.Text = "Signature Appearance";
            Button2.UseVisualStyleBackColor = true;
            // 
            // SelravioBatchSigner
            // 
            AutoScaleDimensions = new SizeF(9f, 20f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(602, 290);
            Controls.Add(Button2);
            Controls.Add(Button1);
            Controls.Add(Label2);
            Controls.Add(StatusStrip1);
            Controls.Add(CheckBox1);
            Controls.Add(SetFolder);
            Controls.Add(SignFolder);
            Controls.Add(Label1);
            Controls.Add(StopButton);
            Controls.Add(StartButton);
            Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(4, 5, 4, 5);
            MaximizeBox = false;
            Name = "SelravioBatchSigner";
            Text = "Selravio Batch Signer";
            StatusStrip1.ResumeLayout(false);
            StatusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual Button StartButton
        {
            get
            {
                return _StartButton;
            }

            // Synchronized locks on the form instance, so two assignments of the same control
            // cannot interleave their unhook and hook steps.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Unhooks the click handler from the previous button before storing the new one
                // and then hooks it to the new one. Replacing the button therefore never leaves
                // the handler on both, and assigning null only unhooks it.
                EventHandler handler = StartButton_Click;
                var oldValue = _StartButton;
                if (oldValue is not null)
                    oldValue.Click -= handler;
                _StartButton = value;
                oldValue = _StartButton;
                if (oldValue is not null)
                    oldValue.Click += handler;
            }
        }

        internal virtual Button StopButton
        {
            get
            {
                return _StopButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = StopButton_Click;
                var oldValue = _StopButton;
                if (oldValue is not null)
                    oldValue.Click -= handler;
                _StopButton = value;
                oldValue = _StopButton;
                if (oldValue is not null)
                    oldValue.Click += handler;
            }
        }

        /// <summary>
        /// Every tick of this timer runs Timer1_Tick, which refreshes the buttons and labels from
        /// the state fields.
        /// </summary>
        internal virtual Timer Timer1
        {
            get
            {
                return _Timer1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Timer1_Tick;
                var oldValue = _Timer1;
                if (oldValue is not null)
                    oldValue.Tick -= handler;
                _Timer1 = value;
                oldValue = _Timer1;
                if (oldValue is not null)
                    oldValue.Tick += handler;
            }
        }

        internal virtual Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual TextBox SignFolder
        {
            get
            {
                return _SignFolder;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _SignFolder = value;
            }
        }

        internal virtual Button SetFolder
        {
            get
            {
                return _SetFolder;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = SetFolder_Click;
                var oldValue = _SetFolder;
                if (oldValue is not null)
                    oldValue.Click -= handler;
                _SetFolder = value;
                oldValue = _SetFolder;
                if (oldValue is not null)
                    oldValue.Click += handler;
            }
        }

        internal virtual CheckBox CheckBox1
        {
            get
            {
                return _CheckBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The handler is attached here, so setting Checked during Load raises it;
                // FormStarting is what keeps that first change from being written back.
                EventHandler handler = CheckBox1_CheckedChanged;
                var oldValue = _CheckBox1;
                if (oldValue is not null)
                    oldValue.CheckedChanged -= handler;
                _CheckBox1 = value;
                oldValue = _CheckBox1;
                if (oldValue is not null)
                    oldValue.CheckedChanged += handler;
            }
        }

        internal virtual StatusStrip StatusStrip1
        {
            get
            {
                return _StatusStrip1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _StatusStrip1 = value;
            }
        }

        internal virtual ToolStripStatusLabel StatusLicenseProblem
        {
            get
            {
                return _StatusLicenseProblem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _StatusLicenseProblem = value;
            }
        }

        internal virtual Label Label2
        {
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        internal virtual ToolStripStatusLabel LicenseLabel
        {
            get
            {
                return _LicenseLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LicenseLabel = value;
            }
        }

        internal virtual Button Button1
        {
            get
            {
                return _Button1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Button1_Click;
                var oldValue = _Button1;
                if (oldValue is not null)
                    oldValue.Click -= handler;
                _Button1 = value;
                oldValue = _Button1;
                if (oldValue is not null)
                    oldValue.Click += handler;
            }
        }

        internal virtual Button Button2
        {
            get
            {
                return _Button2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Button2_Click;
                var oldValue = _Button2;
                if (oldValue is not null)
                    oldValue.Click -= handler;
                _Button2 = value;
                oldValue = _Button2;
                if (oldValue is not null)
                    oldValue.Click += handler;
            }
        }

        /// <summary>
        /// Subscribed to the process-wide UnhandledException event in the constructor and removed
        /// again in Disposed; it only clears the Visual Basic Err object.
        /// </summary>
        public void MyHandler(object sender, UnhandledExceptionEventArgs args)
        {
            Information.Err().Clear();
        }

        public SelravioBatchSigner() : base()
        {
            // The handlers are hooked before InitializeComponent. InitializeComponent then assigns
            // each control through its property, which is what attaches the click, tick and check
            // handlers.
            Disposed += SelravioBatchSigner_Disposed;
            FormClosed += SelravioBatchSigner_FormClosed;
            FormClosing += SelravioBatchSigner_FormClosing;
            Load += SelravioBatchSigner_Load;
            // Assigning through the PDF property hooks LicenseProblem, SignFolderEvent and
            // SigningStopped before any call can raise them.
            PDF = new PDF("");
            FormStarting = false;
            RunningEvents = false;
            IsSigning = false;
            Licensed = false;
            LicensedUser = 0;

            // This call is required by the designer.
            InitializeComponent();

            AppDomain.CurrentDomain.UnhandledException += MyHandler;
        }

        private PDF PDF
        {
            get
            {
                return _PDF;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same unhook-then-hook pattern as the control properties, applied to all three
                // events of the PDF object together.
                PDF.LicenseProblemEventHandler handler = PDF_LicenseProblem;
                iPDF.SignFolderEventEventHandler handler1 = PDF_SignFolderEvent;
                iPDF.SigningStoppedEventHandler handler2 = PDF_SigningStopped;
                var oldValue = _PDF;
                if (oldValue is not null)
                {
                    oldValue.LicenseProblem -= handler;
                    oldValue.SignFolderEvent -= handler1;
                    oldValue.SigningStopped -= handler2;
                }

                _PDF = value;
                oldValue = _PDF;
                if (oldValue is not null)
                {
                    oldValue.LicenseProblem += handler;
                    oldValue.SignFolderEvent += handler1;
                    oldValue.SigningStopped += handler2;
                }
            }
        }

        private IContainer components;
        [AccessedThroughProperty("StartButton")]
        private Button _StartButton;

        [AccessedThroughProperty("StopButton")]
        private Button _StopButton;

        [AccessedThroughProperty("Timer1")]
        private Timer _Timer1;

        [AccessedThroughProperty("Label1")]
        private Label _Label1;

        [AccessedThroughProperty("SignFolder")]
        private TextBox _SignFolder;

        [AccessedThroughProperty("SetFolder")]
        private Button _SetFolder;

        [AccessedThroughProperty("CheckBox1")]
        private CheckBox _CheckBox1;

        [AccessedThroughProperty("StatusStrip1")]
        private StatusStrip _StatusStrip1;

        [AccessedThroughProperty("StatusLicenseProblem")]
        private ToolStripStatusLabel _StatusLicenseProblem;

        [AccessedThroughProperty("Label2")]
        private Label _Label2;

        [AccessedThroughProperty("LicenseLabel")]
        private ToolStripStatusLabel _LicenseLabel;

        [AccessedThroughProperty("Button1")]
        private Button _Button1;

        [AccessedThroughProperty("Button2")]
        private Button _Button2;

        [AccessedThroughProperty("PDF")]
        private PDF _PDF;

        /// <summary>
        /// True only while Load fills the controls, so CheckBox1_CheckedChanged does not save
        /// AutoStart during that time.
        /// </summary>
        private bool FormStarting;
        /// <summary>
        /// Set once the PDF object asks for the folder and cleared on SigningStopped. Until then,
        /// Label2 shows "stopped" even after a successful start.
        /// </summary>
        private bool RunningEvents;
        private bool IsSigning;
        private bool Licensed;
        /// <summary>
        /// Filled once in Load from PDF.Highest_UserCount and shown in the status strip on every
        /// tick.
        /// </summary>
        private int LicensedUser;

        // The folder, the auto start and the licence key are kept in My.Settings (LastFolder,
        // AutoStart, LicenseKey). AlviNia.PDF raises its events on its own watch thread, so they
        // only set the fields above; Timer1 shows them once a second on the window.
        private void SelravioBatchSigner_Load(object sender, EventArgs e)
        {
            FormStarting = true;
            SignFolder.Text = My.MySettingsProperty.Settings.LastFolder;
            CheckBox1.Checked = My.MySettingsProperty.Settings.AutoStart;
            string Key = My.MySettingsProperty.Settings.LicenseKey;
            // Key is a local copy of the setting because the call takes it by ref.
            Licensed = PDF.IsAnyThing_Licensed(ref Key);
            LicensedUser = PDF.Highest_UserCount();
            // Called directly so the buttons and labels are correct before the first tick, which
            // comes 1000 ms after the timer is enabled.
            Timer1_Tick(Timer1, EventArgs.Empty);
            Timer1.Enabled = true;
            FormStarting = false;
            // Auto start runs after FormStarting is cleared; it fails quietly into a message box
            // if the saved folder no longer exists.
            if (CheckBox1.Checked)
                StartButton_Click(StartButton, EventArgs.Empty);
        }

        private void SelravioBatchSigner_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped first so no tick touches the controls while the form closes.
            Timer1.Enabled = false;
            if (IsSigning)
                PDF.StopSigning();
        }

        private void SelravioBatchSigner_FormClosed(object sender, FormClosedEventArgs e)
        {
            My.MySettingsProperty.Settings.Save();
        }

        private void SelravioBatchSigner_Disposed(object sender, EventArgs e)
        {
            // Removing the handler stops the process-wide event from keeping a reference to this
            // disposed form.
            AppDomain.CurrentDomain.UnhandledException -= MyHandler;
            PDF.CloseAll();
        }

        // Takes the folder typed into SignFolder; false (with a message) when it does not exist.
        private bool ApplyFolder()
        {
            string Folder = Strings.Trim(SignFolder.Text);
            // CompareString treats null as "", and Strings.Trim of null returns "", so an empty or
            // null text takes this branch. For example, "   " trims to "" and fails.
            if (Operators.CompareString(Folder, "", false) == 0 || !System.IO.Directory.Exists(Folder))
            {
                Interaction.MsgBox(SignConfig.T("Please choose an existing folder to watch.", "Bitte einen vorhandenen Ordner zum Überwachen wählen."), MsgBoxStyle.Exclamation, Text);
                return false;
            }
            // Writes the trimmed text back to the box. Because PDF_SignFolderEvent reads
            // LastFolder, a folder applied while signing is the one returned at the next request.
            SignFolder.Text = Folder;
            My.MySettingsProperty.Settings.LastFolder = Folder;
            My.MySettingsProperty.Settings.Save();
            return true;
        }

        private void SetFolder_Click(object sender, EventArgs e)
        {
            ApplyFolder();
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog Dlg = new FolderBrowserDialog())
            {
                // Starts the dialog at the current text; the choice goes through ApplyFolder, so
                // it is checked and saved like a typed folder.
                Dlg.SelectedPath = Strings.Trim(SignFolder.Text);
                if (Dlg.ShowDialog(this) == DialogResult.OK)
                {
                    SignFolder.Text = Dlg.SelectedPath;
                    ApplyFolder();
                }
            }
        }

        // The signature the watch applies (certificate, appearance, time stamp) is EldeRia's
        // signature settings dialog.
        private void Button2_Click(object sender, EventArgs e)
        {
            using (EldeRia.SignatureSettings Dlg = new EldeRia.SignatureSettings())
            {
                Dlg.ShowDialog(this);
            }
        }

        private void StartButton_Click(object sender, EventArgs e)
        {
            // A second start while signing does nothing, and an invalid folder stops here after
            // ApplyFolder has shown its message.
            if (IsSigning || !ApplyFolder())
                return;
            string Err = "";
            PDF.StartSigning(ref Err);
            // A refused start raises LicenseProblem as well.
            IsSigning = Operators.CompareString(Err, "", false) == 0;
            Timer1_Tick(Timer1, EventArgs.Empty);
        }

        private void StopButton_Click(object sender, EventArgs e)
        {
            PDF.StopSigning();
            // IsSigning stays true until PDF raises SigningStopped, and the next tick sets
            // StopButton.Enabled from IsSigning again.
            StopButton.Enabled = false;
        }

        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The new value is skipped during Load, where the box is only being filled from the
            // saved setting.
            if (FormStarting)
                return;
            My.MySettingsProperty.Settings.AutoStart = CheckBox1.Checked;
            My.MySettingsProperty.Settings.Save();
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            StartButton.Enabled = !IsSigning;
            StopButton.Enabled = IsSigning;
            LicenseLabel.Text = "Licensed User: " + LicensedUser.ToString() + "     ";
            if (Licensed)
            {
                // Each text passes an English and a German wording to SignConfig.T. The running
                // text needs both a successful start and a folder request from the PDF object.
                Label2.Text = IsSigning && RunningEvents
                    ? SignConfig.T("Signing every PDF put into the folder (into its subfolder \"signed\").", "Jedes PDF im Ordner wird signiert (in den Unterordner \"signed\").")
                    : SignConfig.T("Signing is stopped.", "Das Signieren ist angehalten.");
            }
            else
            {
                Label2.Text = SignConfig.T("No valid licence installed.", "Keine gültige Lizenz installiert.");
                StatusLicenseProblem.Text = SignConfig.T("Licence problem", "Lizenzproblem");
            }
        }

        private void PDF_LicenseProblem()
        {
            // Only clears the flag; the next tick switches Label2 and the status strip to the
            // licence texts.
            Licensed = false;
        }

        // Asked by the watch before each pass: the folder to watch.
        private void PDF_SignFolderEvent(ref string PDFSignFolder)
        {
            // Returns the saved LastFolder, not the text box, so a typed folder that was never
            // applied is not used.
            PDFSignFolder = My.MySettingsProperty.Settings.LastFolder;
            RunningEvents = true;
        }

        private void PDF_SigningStopped()
        {
            // Clearing both flags makes the next tick enable Start, disable Stop and show the
            // stopped text.
            RunningEvents = false;
            IsSigning = false;
        }
    }

    public class Dialogs
    {

    }
}
