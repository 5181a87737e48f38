using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace CyleNix
{
	[DesignerGenerated()]
	public partial class Account : UserControl
	{
		private System.ComponentModel.IContainer components;
		[AccessedThroughProperty("PLabel")]
		private Label _PLabel;
		[AccessedThroughProperty("ALabel1")]
		private Label _ALabel1;
		[AccessedThroughProperty("Accountname")]
		private TextBox _Accountname;
		[AccessedThroughProperty("iban")]
		private TextBox _iban;
		[AccessedThroughProperty("prop")]
		private TextBox _prop;
		[AccessedThroughProperty("bic")]
		private TextBox _bic;
		[AccessedThroughProperty("BLZ")]
		private TextBox _BLZ;
		[AccessedThroughProperty("bankname")]
		private TextBox _bankname;
		[AccessedThroughProperty("ALabel2")]
		private Label _ALabel2;
		[AccessedThroughProperty("ALabel3")]
		private Label _ALabel3;
		[AccessedThroughProperty("ALabel4")]
		private Label _ALabel4;
		[AccessedThroughProperty("ALabel5")]
		private Label _ALabel5;
		[AccessedThroughProperty("ALabel6")]
		private Label _ALabel6;
		private long OrgHeight;
		private AlviNia.iXML.FinancialAccount acc;
		private bool DoResizeLock;
		private int MyWidth;
		public object ResizeLock;

		//UserControl overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Account));
			this.PLabel = new System.Windows.Forms.Label();
			this.ALabel1 = new System.Windows.Forms.Label();
			this.Accountname = new System.Windows.Forms.TextBox();
			this.iban = new System.Windows.Forms.TextBox();
			this.prop = new System.Windows.Forms.TextBox();
			this.bic = new System.Windows.Forms.TextBox();
			this.BLZ = new System.Windows.Forms.TextBox();
			this.bankname = new System.Windows.Forms.TextBox();
			this.ALabel2 = new System.Windows.Forms.Label();
			this.ALabel3 = new System.Windows.Forms.Label();
			this.ALabel4 = new System.Windows.Forms.Label();
			this.ALabel5 = new System.Windows.Forms.Label();
			this.ALabel6 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// PLabel
			// 
			this.PLabel.AccessibleDescription = null;
			this.PLabel.AccessibleName = null;
			resources.ApplyResources(this.PLabel, "PLabel");
			this.PLabel.Name = "PLabel";
			// 
			// ALabel1
			// 
			this.ALabel1.AccessibleDescription = null;
			this.ALabel1.AccessibleName = null;
			resources.ApplyResources(this.ALabel1, "ALabel1");
			this.ALabel1.Font = null;
			this.ALabel1.Name = "ALabel1";
			// 
			// Accountname
			// 
			this.Accountname.AccessibleDescription = null;
			this.Accountname.AccessibleName = null;
			resources.ApplyResources(this.Accountname, "Accountname");
			this.Accountname.BackgroundImage = null;
			this.Accountname.Font = null;
			this.Accountname.Name = "Accountname";
			// 
			// iban
			// 
			this.iban.AccessibleDescription = null;
			this.iban.AccessibleName = null;
			resources.ApplyResources(this.iban, "iban");
			this.iban.BackgroundImage = null;
			this.iban.Font = null;
			this.iban.Name = "iban";
			// 
			// prop
			// 
			this.prop.AccessibleDescription = null;
			this.prop.AccessibleName = null;
			resources.ApplyResources(this.prop, "prop");
			this.prop.BackgroundImage = null;
			this.prop.Font = null;
			this.prop.Name = "prop";
			// 
			// bic
			// 
			this.bic.AccessibleDescription = null;
			this.bic.AccessibleName = null;
			resources.ApplyResources(this.bic, "bic");
			this.bic.BackgroundImage = null;
			this.bic.Font = null;
			this.bic.Name = "bic";
			// 
			// BLZ
			// 
			this.BLZ.AccessibleDescription = null;
			this.BLZ.AccessibleName = null;
			resources.ApplyResources(this.BLZ, "BLZ");
			this.BLZ.BackgroundImage = null;
			this.BLZ.Font = null;
			this.BLZ.Name = "BLZ";
			// 
			// bankname
			// 
			this.bankname.AccessibleDescription = null;
			this.bankname.AccessibleName = null;
			resources.ApplyResources(this.bankname, "bankname");
			this.bankname.BackgroundImage = null;
			this.bankname.Font = null;
			this.bankname.Name = "bankname";
			// 
			// ALabel2
			// 
			this.ALabel2.AccessibleDescription = null;
			this.ALabel2.AccessibleName = null;
			resources.ApplyResources(this.ALabel2, "ALabel2");
			this.ALabel2.Font = null;
			this.ALabel2.Name = "ALabel2";
			// 
			// ALabel3
			// 
			this.ALabel3.AccessibleDescription = null;
			this.ALabel3.AccessibleName = null;
			resources.ApplyResources(this.ALabel3, "ALabel3");
			this.ALabel3.Font = null;
			this.ALabel3.Name = "ALabel3";
			// 
			// ALabel4
			// 
			this.ALabel4.AccessibleDescription = null;
			this.ALabel4.AccessibleName = null;
			resources.ApplyResources(this.ALabel4, "ALabel4");
			this.ALabel4.Font = null;
			this.ALabel4.Name = "ALabel4";
			// 
			// ALabel5
			// 
			this.ALabel5.AccessibleDescription = null;
			this.ALabel5.AccessibleName = null;
			resources.ApplyResources(this.ALabel5, "ALabel5");
			this.ALabel5.Font = null;
			this.ALabel5.Name = "ALabel5";
			// 
			// ALabel6
			// 
			this.ALabel6.AccessibleDescription = null;
			this.ALabel6.AccessibleName = null;
			resources.ApplyResources(this.ALabel6, "ALabel6");
			this.ALabel6.Font = null;
			this.ALabel6.Name = "ALabel6";
			// 
			// Account
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.ALabel6);
			this.Controls.Add(this.ALabel5);
			this.Controls.Add(this.ALabel4);
			this.Controls.Add(this.ALabel3);
			this.Controls.Add(this.ALabel2);
			this.Controls.Add(this.bankname);
			this.Controls.Add(this.BLZ);
			this.Controls.Add(this.bic);
			this.Controls.Add(this.prop);
			this.Controls.Add(this.iban);
			this.Controls.Add(this.Accountname);
			this.Controls.Add(this.ALabel1);
			this.Controls.Add(this.PLabel);
			this.DoubleBuffered = true;
			this.Name = "Account";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		internal virtual Label PLabel
		{
			get
			{
				return _PLabel;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PLabel = value;
			}
		}
		internal virtual Label ALabel1
		{
			get
			{
				return _ALabel1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ALabel1 = value;
			}
		}
		internal virtual TextBox Accountname
		{
			get
			{
				return _Accountname;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = Accountname_TextChanged;
				var textBox = _Accountname;
				if (textBox != null)
				{
					textBox.TextChanged -= eventHandler;
				}

				_Accountname = value;
				textBox = _Accountname;
				if (textBox != null)
				{
					textBox.TextChanged += eventHandler;
				}
			}
		}
		internal virtual TextBox iban
		{
			get
			{
				return _iban;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = iban_TextChanged;
				var textBox = _iban;
				if (textBox != null)
				{
					textBox.TextChanged -= eventHandler;
				}

				_iban = value;
				textBox = _iban;
				if (textBox != null)
				{
					textBox.TextChanged += eventHandler;
				}
			}
		}
		internal virtual TextBox prop
		{
			get
			{
				return _prop;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = prop_TextChanged;
				var textBox = _prop;
				if (textBox != null)
				{
					textBox.TextChanged -= eventHandler;
				}

				_prop = value;
				textBox = _prop;
				if (textBox != null)
				{
					textBox.TextChanged += eventHandler;
				}
			}
		}
		internal virtual TextBox bic
		{
			get
			{
				return _bic;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = bic_TextChanged;
				var textBox = _bic;
				if (textBox != null)
				{
					textBox.TextChanged -= eventHandler;
				}

				_bic = value;
				textBox = _bic;
				if (textBox != null)
				{
					textBox.TextChanged += eventHandler;
				}
			}
		}
		internal virtual TextBox BLZ
		{
			get
			{
				return _BLZ;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = BLZ_TextChanged;
				var textBox = _BLZ;
				if (textBox != null)
				{
					textBox.TextChanged -= eventHandler;
				}

				_BLZ = value;
				textBox = _BLZ;
				if (textBox != null)
				{
					textBox.TextChanged += eventHandler;
				}
			}
		}
		internal virtual TextBox bankname
		{
			get
			{
				return _bankname;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = bankname_TextChanged;
				var textBox = _bankname;
				if (textBox != null)
				{
					textBox.TextChanged -= eventHandler;
				}

				_bankname = value;
				textBox = _bankname;
				if (textBox != null)
				{
					textBox.TextChanged += eventHandler;
				}
			}
		}
		internal virtual Label ALabel2
		{
			get
			{
				return _ALabel2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ALabel2 = value;
			}
		}
		internal virtual Label ALabel3
		{
			get
			{
				return _ALabel3;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ALabel3 = value;
			}
		}
		internal virtual Label ALabel4
		{
			get
			{
				return _ALabel4;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ALabel4 = value;
			}
		}
		internal virtual Label ALabel5
		{
			get
			{
				return _ALabel5;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ALabel5 = value;
			}
		}
		internal virtual Label ALabel6
		{
			get
			{
				return _ALabel6;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ALabel6 = value;
			}
		}

		public Account()
		{
			Resize += Account_Resize;
			OrgHeight = 0L;
			acc = default(AlviNia.iXML.FinancialAccount);
			DoResizeLock = false;
			MyWidth = 0;


			ResizeLock = RuntimeHelpers.GetObjectValue(new object());
			InitializeComponent();
		}

		public int CurrentWidth
		{
			get
			{
				return MyWidth;
			}

			set
			{
				MyWidth = value;
			}
		}
	}
}
