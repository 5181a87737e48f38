using System;
using System.Runtime.CompilerServices;

namespace EldeRia
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    partial class SignatureSettings : System.Windows.Forms.Form
    {

        private string SignCertSerial;
        private string SignCertDetails;
        private string SignatureImagePath;

        private bool TextHasFocus;
        public SignatureSettings()
        {
            Load += SignatureSettings_Load;
            SignCertSerial = "";
            SignCertDetails = "";
            SignatureImagePath = "";
            TextHasFocus = false;
            InitializeComponent();
        }

        //Form overrides dispose to clean up the component list.

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer

        private System.ComponentModel.IContainer components;


        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            OK_Button = new System.Windows.Forms.Button();
            Cancel_Button = new System.Windows.Forms.Button();
            PictureBox1 = new System.Windows.Forms.PictureBox();
            signimage = new System.Windows.Forms.Label();
            ChooseImage = new System.Windows.Forms.Button();
            tsa = new System.Windows.Forms.TextBox();
            Label1 = new System.Windows.Forms.Label();
            enabletsa = new System.Windows.Forms.CheckBox();
            certserial = new System.Windows.Forms.TextBox();
            Label2 = new System.Windows.Forms.Label();
            choosecert = new System.Windows.Forms.Button();
            certdetail = new System.Windows.Forms.TextBox();
            Label3 = new System.Windows.Forms.Label();
            siglocation = new System.Windows.Forms.TextBox();
            Label4 = new System.Windows.Forms.Label();
            contact = new System.Windows.Forms.TextBox();
            Label5 = new System.Windows.Forms.Label();
            hashalgo = new System.Windows.Forms.ComboBox();
            Label6 = new System.Windows.Forms.Label();
            Label7 = new System.Windows.Forms.Label();
            reason = new System.Windows.Forms.ComboBox();
            CRL = new System.Windows.Forms.CheckBox();
            Label8 = new System.Windows.Forms.Label();
            SigFormat = new System.Windows.Forms.ComboBox();
            Label9 = new System.Windows.Forms.Label();
            SignatureText = new System.Windows.Forms.TextBox();
            TextSettings = new System.Windows.Forms.ComboBox();
            Label10 = new System.Windows.Forms.Label();
            TableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // TableLayoutPanel1
            // 
            TableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            TableLayoutPanel1.ColumnCount = 2;
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
            TableLayoutPanel1.Controls.Add(OK_Button, 0, 0);
            TableLayoutPanel1.Controls.Add(Cancel_Button, 1, 0);
            TableLayoutPanel1.Location = new System.Drawing.Point(453, 403);
            TableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.RowCount = 1;
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
            TableLayoutPanel1.Size = new System.Drawing.Size(195, 36);
            TableLayoutPanel1.TabIndex = 0;
            // 
            // OK_Button
            // 
            OK_Button.Anchor = System.Windows.Forms.AnchorStyles.None;
            OK_Button.Location = new System.Drawing.Point(4, 4);
            OK_Button.Margin = new System.Windows.Forms.Padding(4);
            OK_Button.Name = "OK_Button";
            OK_Button.Size = new System.Drawing.Size(89, 28);
            OK_Button.TabIndex = 0;
            OK_Button.Text = "OK";
            // 
            // Cancel_Button
            // 
            Cancel_Button.Anchor = System.Windows.Forms.AnchorStyles.None;
            Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Cancel_Button.Location = new System.Drawing.Point(101, 4);
            Cancel_Button.Margin = new System.Windows.Forms.Padding(4);
            Cancel_Button.Name = "Cancel_Button";
            Cancel_Button.Size = new System.Drawing.Size(89, 28);
            Cancel_Button.TabIndex = 1;
            Cancel_Button.Text = "Cancel";
            // 
            // PictureBox1
            // 
            PictureBox1.BackColor = System.Drawing.Color.White;
            PictureBox1.Location = new System.Drawing.Point(449, 38);
            PictureBox1.Margin = new System.Windows.Forms.Padding(4);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(194, 110);
            PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            PictureBox1.TabIndex = 1;
            PictureBox1.TabStop = false;
            // 
            // signimage
            // 
            signimage.AutoSize = true;
            signimage.Location = new System.Drawing.Point(446, 18);
            signimage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            signimage.Name = "signimage";
            signimage.Size = new System.Drawing.Size(179, 20);
            signimage.TabIndex = 2;
            signimage.Text = "Signature Appearance:";
            // 
            // ChooseImage
            // 
            ChooseImage.Location = new System.Drawing.Point(449, 156);
            ChooseImage.Margin = new System.Windows.Forms.Padding(4);
            ChooseImage.Name = "ChooseImage";
            ChooseImage.Size = new System.Drawing.Size(194, 31);
            ChooseImage.TabIndex = 3;
            ChooseImage.Text = "Choose Image";
            ChooseImage.UseVisualStyleBackColor = true;
            // 
            // tsa
            // 
            tsa.Location = new System.Drawing.Point(21, 364);
            tsa.Margin = new System.Windows.Forms.Padding(4);
            tsa.Name = "tsa";
            tsa.Size = new System.Drawing.Size(408, 26);
            tsa.TabIndex = 4;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(18, 344);
            Label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(197, 20);
            Label1.TabIndex = 5;
            Label1.Text = "Time Stamping Authority:";
            // 
            // enabletsa
            // 
            enabletsa.AutoSize = true;
            enabletsa.Location = new System.Drawing.Point(21, 308);
            enabletsa.Margin = new System.Windows.Forms.Padding(4);
            enabletsa.Name = "enabletsa";
            enabletsa.Size = new System.Drawing.Size(199, 24);
            enabletsa.TabIndex = 6;
            enabletsa.Text = "Enable Time Stamping";
            enabletsa.UseVisualStyleBackColor = true;
            // 
            // certserial
            // 
            certserial.Location = new System.Drawing.Point(231, 136);
            certserial.Margin = new System.Windows.Forms.Padding(4);
            certserial.Name = "certserial";
            certserial.Size = new System.Drawing.Size(193, 26);
            certserial.TabIndex = 7;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new System.Drawing.Point(228, 115);
            Label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(255, 20);
            Label2.TabIndex = 8;
            Label2.Text = "Signing Certificate Serialnumber:";
            // 
            // choosecert
            // 
            choosecert.Location = new System.Drawing.Point(21, 68);
            choosecert.Margin = new System.Windows.Forms.Padding(4);
            choosecert.Name = "choosecert";
            choosecert.Size = new System.Drawing.Size(408, 31);
            choosecert.TabIndex = 9;
            choosecert.Text = "Choose signing certificate";
            choosecert.UseVisualStyleBackColor = true;
            // 
            // certdetail
            // 
            certdetail.Location = new System.Drawing.Point(21, 38);
            certdetail.Margin = new System.Windows.Forms.Padding(4);
            certdetail.Name = "certdetail";
            certdetail.Size = new System.Drawing.Size(408, 26);
            certdetail.TabIndex = 10;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(228, 171);
            Label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(147, 20);
            Label3.TabIndex = 11;
            Label3.Text = "Signature Reason:";
            // 
            // siglocation
            // 
            siglocation.Location = new System.Drawing.Point(231, 244);
            siglocation.Margin = new System.Windows.Forms.Padding(4);
            siglocation.Name = "siglocation";
            siglocation.Size = new System.Drawing.Size(193, 26);
            siglocation.TabIndex = 14;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new System.Drawing.Point(228, 224);
            Label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(154, 20);
            Label4.TabIndex = 13;
            Label4.Text = "Signature Location:";
            // 
            // contact
            // 
            contact.Location = new System.Drawing.Point(231, 306);
            contact.Margin = new System.Windows.Forms.Padding(4);
            contact.Name = "contact";
            contact.Size = new System.Drawing.Size(193, 26);
            contact.TabIndex = 16;
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new System.Drawing.Point(228, 286);
            Label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(148, 20);
            Label5.TabIndex = 15;
            Label5.Text = "Signature Contact:";
            // 
            // hashalgo
            // 
            hashalgo.FormattingEnabled = true;
            hashalgo.Location = new System.Drawing.Point(21, 136);
            hashalgo.Name = "hashalgo";
            hashalgo.Size = new System.Drawing.Size(193, 28);
            hashalgo.TabIndex = 17;
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Location = new System.Drawing.Point(18, 115);
            Label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(206, 20);
            Label6.TabIndex = 18;
            Label6.Text = "Signature Hash Algorithm:";
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.Location = new System.Drawing.Point(18, 18);
            Label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(212, 20);
            Label7.TabIndex = 19;
            Label7.Text = "Signing Certificate Subject:";
            // 
            // reason
            // 
            reason.FormattingEnabled = true;
            reason.Location = new System.Drawing.Point(231, 191);
            reason.Name = "reason";
            reason.Size = new System.Drawing.Size(193, 28);
            reason.TabIndex = 20;
            // 
            // CRL
            // 
            CRL.AutoSize = true;
            CRL.Location = new System.Drawing.Point(21, 226);
            CRL.Margin = new System.Windows.Forms.Padding(4);
            CRL.Name = "CRL";
            CRL.Size = new System.Drawing.Size(217, 24);
            CRL.TabIndex = 21;
            CRL.Text = "Include CRL in Signature";
            CRL.UseVisualStyleBackColor = true;
            // 
            // Label8
            // 
            Label8.AutoSize = true;
            Label8.Location = new System.Drawing.Point(18, 171);
            Label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            Label8.Name = "Label8";
            Label8.Size = new System.Drawing.Size(203, 20);
            Label8.TabIndex = 22;
            Label8.Text = "Internal Signature Format:";
            // 
            // SigFormat
            // 
            SigFormat.FormattingEnabled = true;
            SigFormat.Location = new System.Drawing.Point(21, 191);
            SigFormat.Name = "SigFormat";
            SigFormat.Size = new System.Drawing.Size(193, 28);
            SigFormat.TabIndex = 23;
            // 
            // Label9
            // 
            Label9.AutoSize = true;
            Label9.Location = new System.Drawing.Point(446, 198);
            Label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            Label9.Name = "Label9";
            Label9.Size = new System.Drawing.Size(96, 20);
            Label9.TabIndex = 24;
            Label9.Text = "Image Text:";
            // 
            // SignatureText
            // 
            SignatureText.Location = new System.Drawing.Point(449, 218);
            SignatureText.Margin = new System.Windows.Forms.Padding(4);
            SignatureText.Multiline = true;
            SignatureText.Name = "SignatureText";
            SignatureText.Size = new System.Drawing.Size(194, 113);
            SignatureText.TabIndex = 25;
            // 
            // TextSettings
            // 
            TextSettings.FormattingEnabled = true;
            TextSettings.Location = new System.Drawing.Point(449, 364);
            TextSettings.Name = "TextSettings";
            TextSettings.Size = new System.Drawing.Size(194, 28);
            TextSettings.TabIndex = 26;
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(446, 344);
            this.Label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(102, 20);
            this.Label10.TabIndex = 27;
            this.Label10.Text = "TextSettings";
            // 
            // SignatureSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9.0f, 20.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = Cancel_Button;
            this.ClientSize = new System.Drawing.Size(663, 453);
            this.Controls.Add(this.Label10);
            this.Controls.Add(this.TextSettings);
            this.Controls.Add(this.SignatureText);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.SigFormat);
            this.Controls.Add(this.Label8);
            this.Controls.Add(this.CRL);
            this.Controls.Add(this.reason);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.hashalgo);
            this.Controls.Add(this.contact);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.siglocation);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.certdetail);
            this.Controls.Add(this.choosecert);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.certserial);
            this.Controls.Add(this.enabletsa);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.tsa);
            this.Controls.Add(this.ChooseImage);
            this.Controls.Add(this.signimage);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.TableLayoutPanel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SignatureSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Digital PAdES Signature Settings";
            this.TopMost = true;
            TableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel1
        {
            get
            {
                return _TableLayoutPanel1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel1 = value;
            }
        }

        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel1;

        internal virtual System.Windows.Forms.Button OK_Button
        {
            get
            {
                return _OK_Button;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = OK_Button_Click;
                if (_OK_Button != null)
                {
                    _OK_Button.Click -= eventHandler;
                }

                _OK_Button = value;
                if (_OK_Button != null)
                {
                    _OK_Button.Click += eventHandler;
                }
            }
        }

        private System.Windows.Forms.Button _OK_Button;

        internal virtual System.Windows.Forms.Button Cancel_Button
        {
            get
            {
                return _Cancel_Button;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = Cancel_Button_Click;
                if (_Cancel_Button != null)
                {
                    _Cancel_Button.Click -= eventHandler;
                }

                _Cancel_Button = value;
                if (_Cancel_Button != null)
                {
                    _Cancel_Button.Click += eventHandler;
                }
            }
        }

        private System.Windows.Forms.Button _Cancel_Button;

        internal virtual System.Windows.Forms.PictureBox PictureBox1
        {
            get
            {
                return _PictureBox1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }

        private System.Windows.Forms.PictureBox _PictureBox1;
        internal virtual System.Windows.Forms.Label signimage
        {
            get
            {
                return _signimage;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _signimage = value;
            }
        }

        private System.Windows.Forms.Label _signimage;
        internal virtual System.Windows.Forms.Button ChooseImage
        {
            get
            {
                return _ChooseImage;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = ChooseImage_Click;
                if (_ChooseImage != null)
                {
                    _ChooseImage.Click -= eventHandler;
                }

                _ChooseImage = value;
                if (_ChooseImage != null)
                {
                    _ChooseImage.Click += eventHandler;
                }
            }
        }

        private System.Windows.Forms.Button _ChooseImage;

        internal virtual System.Windows.Forms.TextBox tsa
        {
            get
            {
                return _tsa;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _tsa = value;
            }
        }

        private System.Windows.Forms.TextBox _tsa;
        internal virtual System.Windows.Forms.Label Label1
        {
            get
            {
                return _Label1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        private System.Windows.Forms.Label _Label1;
        internal virtual System.Windows.Forms.CheckBox enabletsa
        {
            get
            {
                return _enabletsa;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _enabletsa = value;
            }
        }

        private System.Windows.Forms.CheckBox _enabletsa;
        internal virtual System.Windows.Forms.TextBox certserial
        {
            get
            {
                return _certserial;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _certserial = value;
            }
        }

        private System.Windows.Forms.TextBox _certserial;
        internal virtual System.Windows.Forms.Label Label2
        {
            get
            {
                return _Label2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        private System.Windows.Forms.Label _Label2;

        internal virtual System.Windows.Forms.Button choosecert
        {
            get
            {
                return _choosecert;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = choosecert_Click;
                if (_choosecert != null)
                {
                    _choosecert.Click -= eventHandler;
                }

                _choosecert = value;
                if (_choosecert != null)
                {
                    _choosecert.Click += eventHandler;
                }
            }
        }

        private System.Windows.Forms.Button _choosecert;
        internal virtual System.Windows.Forms.TextBox certdetail
        {
            get
            {
                return _certdetail;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _certdetail = value;
            }
        }

        private System.Windows.Forms.TextBox _certdetail;
        internal virtual System.Windows.Forms.Label Label3
        {
            get
            {
                return _Label3;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        private System.Windows.Forms.Label _Label3;
        internal virtual System.Windows.Forms.TextBox siglocation
        {
            get
            {
                return _siglocation;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _siglocation = value;
            }
        }

        private System.Windows.Forms.TextBox _siglocation;
        internal virtual System.Windows.Forms.Label Label4
        {
            get
            {
                return _Label4;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }

        private System.Windows.Forms.Label _Label4;
        internal virtual System.Windows.Forms.TextBox contact
        {
            get
            {
                return _contact;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _contact = value;
            }
        }

        private System.Windows.Forms.TextBox _contact;
        internal virtual System.Windows.Forms.Label Label5
        {
            get
            {
                return _Label5;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label5 = value;
            }
        }

        private System.Windows.Forms.Label _Label5;
        internal virtual System.Windows.Forms.ComboBox hashalgo
        {
            get
            {
                return _hashalgo;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _hashalgo = value;
            }
        }

        private System.Windows.Forms.ComboBox _hashalgo;
        internal virtual System.Windows.Forms.Label Label6
        {
            get
            {
                return _Label6;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label6 = value;
            }
        }

        private System.Windows.Forms.Label _Label6;
        internal virtual System.Windows.Forms.Label Label7
        {
            get
            {
                return _Label7;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label7 = value;
            }
        }

        private System.Windows.Forms.Label _Label7;
        internal virtual System.Windows.Forms.ComboBox reason
        {
            get
            {
                return _reason;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = reason_SelectedIndexChanged;
                if (_reason != null)
                {
                    _reason.SelectedIndexChanged -= eventHandler;
                }

                _reason = value;
                if (_reason != null)
                {
                    _reason.SelectedIndexChanged += eventHandler;
                }
            }
        }

        private System.Windows.Forms.ComboBox _reason;

        internal virtual System.Windows.Forms.CheckBox CRL
        {
            get
            {
                return _CRL;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = CRL_CheckedChanged;
                if (_CRL != null)
                {
                    _CRL.CheckedChanged -= eventHandler;
                }

                _CRL = value;
                if (_CRL != null)
                {
                    _CRL.CheckedChanged += eventHandler;
                }
            }
        }

        private System.Windows.Forms.CheckBox _CRL;
        internal virtual System.Windows.Forms.Label Label8
        {
            get
            {
                return _Label8;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label8 = value;
            }
        }

        private System.Windows.Forms.Label _Label8;
        internal virtual System.Windows.Forms.ComboBox SigFormat
        {
            get
            {
                return _SigFormat;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = SigFormat_SelectedIndexChanged;
                if (_SigFormat != null)
                {
                    _SigFormat.SelectedIndexChanged -= eventHandler;
                }

                _SigFormat = value;
                if (_SigFormat != null)
                {
                    _SigFormat.SelectedIndexChanged += eventHandler;
                }
            }
        }

        private System.Windows.Forms.ComboBox _SigFormat;
        internal virtual System.Windows.Forms.Label Label9
        {
            get
            {
                return _Label9;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label9 = value;
            }
        }

        private System.Windows.Forms.Label _Label9;

        internal virtual System.Windows.Forms.TextBox SignatureText
        {
            get
            {
                return _SignatureText;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = SignatureText_TextChanged;
                if (_SignatureText != null)
                {
                    _SignatureText.TextChanged -= eventHandler;
                }

                _SignatureText = value;
                if (_SignatureText != null)
                {
                    _SignatureText.TextChanged += eventHandler;
                }
            }
        }

        private System.Windows.Forms.TextBox _SignatureText;

        internal virtual System.Windows.Forms.ComboBox TextSettings
        {
            get
            {
                return _TextSettings;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = TextSettings_SelectedIndexChanged;
                if (_TextSettings != null)
                {
                    _TextSettings.SelectedIndexChanged -= eventHandler;
                }

                _TextSettings = value;
                if (_TextSettings != null)
                {
                    _TextSettings.SelectedIndexChanged += eventHandler;
                }
            }
        }

        private System.Windows.Forms.ComboBox _TextSettings;
        internal virtual System.Windows.Forms.Label Label10
        {
            get
            {
                return _Label10;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label10 = value;
            }
        }

        private System.Windows.Forms.Label _Label10;
    }
}
