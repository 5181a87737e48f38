/*
 * A Windows Forms panel that edits one invoice party, either the seller or the buyer, and writes
 * each typed value straight back into the party object it was given. ShowSeller or ShowBuyer sets
 * the role flag and the party first, then fills the boxes, so every TextChanged handler already
 * knows which party to update. VAT numbers and GLNs are merged into the party's TAX and GlobalID
 * arrays, with the matching scheme entry replaced or removed. The GLN and ship-to rows are created
 * in code the first time a party is shown, and are laid out relative to the VAT row. Two buttons
 * copy the shown party to or from the application settings.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace CyleNix
{
	[DesignerGenerated()]
	[Serializable()]
	public partial class Postal : UserControl
	{
		// UserControl overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The finally block makes sure the base control is disposed even if disposing the
			// component container throws.
			try
			{
				if (disposing && (components != null))
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Designer container for non-control components; Dispose releases it only when it is not
		/// null.
		/// </summary>
		private IContainer components;

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(Postal));
			this.PLabel1 = new Label();
			this.PLabel3 = new Label();
			this.PLabel4 = new Label();
			this.PLabel5 = new Label();
			this.PLabel6 = new Label();
			this.PLabel7 = new Label();
			this.PLabel8 = new Label();
			this.PLabel9 = new Label();
			this.PLabel11 = new Label();
			this.PLabel12 = new Label();
			this.IDBox = new TextBox();
			this.cname = new TextBox();
			this.personname = new TextBox();
			this.department = new TextBox();
			this.telephone = new TextBox();
			this.fax = new TextBox();
			this.email = new TextBox();
			this.street1 = new TextBox();
			this.street2 = new TextBox();
			this.city = new TextBox();
			this.postcode = new TextBox();
			this.PLabel = new Label();
			this.country = new TextBox();
			this.PLabel234 = new Label();
			this.PLabel10 = new Label();
			this.breference = new TextBox();
			this.PLabel13 = new Label();
			this.vat = new TextBox();
			this.pload = new Button();
			this.psave = new Button();
			this.SuspendLayout();
			// 
			// PLabel1
			// 
			this.PLabel1.AccessibleDescription = null;
			this.PLabel1.AccessibleName = null;
			resources.ApplyResources(this.PLabel1, "PLabel1");
			this.PLabel1.Font = null;
			this.PLabel1.Name = "PLabel1";
			// 
			// PLabel3
			// 
			this.PLabel3.AccessibleDescription = null;
			this.PLabel3.AccessibleName = null;
			resources.ApplyResources(this.PLabel3, "PLabel3");
			this.PLabel3.Name = "PLabel3";
			// 
			// PLabel4
			// 
			this.PLabel4.AccessibleDescription = null;
			this.PLabel4.AccessibleName = null;
			resources.ApplyResources(this.PLabel4, "PLabel4");
			this.PLabel4.Name = "PLabel4";
			// 
			// PLabel5
			// 
			this.PLabel5.AccessibleDescription = null;
			this.PLabel5.AccessibleName = null;
			resources.ApplyResources(this.PLabel5, "PLabel5");
			this.PLabel5.Font = null;
			this.PLabel5.Name = "PLabel5";
			// 
			// PLabel6
			// 
			this.PLabel6.AccessibleDescription = null;
			this.PLabel6.AccessibleName = null;
			resources.ApplyResources(this.PLabel6, "PLabel6");
			this.PLabel6.Name = "PLabel6";
			// 
			// PLabel7
			// 
			this.PLabel7.AccessibleDescription = null;
			this.PLabel7.AccessibleName = null;
			resources.ApplyResources(this.PLabel7, "PLabel7");
			this.PLabel7.Font = null;
			this.PLabel7.Name = "PLabel7";
			// 
			// PLabel8
			// 
			this.PLabel8.AccessibleDescription = null;
			this.PLabel8.AccessibleName = null;
			resources.ApplyResources(this.PLabel8, "PLabel8");
			this.PLabel8.Font = null;
			this.PLabel8.Name = "PLabel8";
			// 
			// PLabel9
			// 
			this.PLabel9.AccessibleDescription = null;
			this.PLabel9.AccessibleName = null;
			resources.ApplyResources(this.PLabel9, "PLabel9");
			this.PLabel9.Name = "PLabel9";
			// 
			// PLabel11
			// 
			this.PLabel11.AccessibleDescription = null;
			this.PLabel11.AccessibleName = null;
			resources.ApplyResources(this.PLabel11, "PLabel11");
			this.PLabel11.Name = "PLabel11";
			// 
			// PLabel12
			// 
			this.PLabel12.AccessibleDescription = null;
			this.PLabel12.AccessibleName = null;
			resources.ApplyResources(this.PLabel12, "PLabel12");
			this.PLabel12.Font = null;
			this.PLabel12.Name = "PLabel12";
			// 
			// IDBox
			// 
			this.IDBox.AccessibleDescription = null;
			this.IDBox.AccessibleName = null;
			resources.ApplyResources(this.IDBox, "IDBox");
			this.IDBox.BackgroundImage = null;
			this.IDBox.Font = null;
			this.IDBox.Name = "IDBox";
			// 
			// cname
			// 
			this.cname.AccessibleDescription = null;
			this.cname.AccessibleName = null;
			resources.ApplyResources(this.cname, "cname");
			this.cname.BackgroundImage = null;
			this.cname.Font = null;
			this.cname.Name = "cname";
			// 
			// personname
			// 
			this.personname.AccessibleDescription = null;
			this.personname.AccessibleName = null;
			resources.ApplyResources(this.personname, "personname");
			this.personname.BackgroundImage = null;
			this.personname.Font = null;
			this.personname.Name = "personname";
			// 
			// department
			// 
			this.department.AccessibleDescription = null;
			this.department.AccessibleName = null;
			resources.ApplyResources(this.department, "department");
			this.department.BackgroundImage = null;
			this.department.Font = null;
			this.department.Name = "department";
			// 
			// telephone
			// 
			this.telephone.AccessibleDescription = null;
			this.telephone.AccessibleName = null;
			resources.ApplyResources(this.telephone, "telephone");
			this.telephone.BackgroundImage = null;
			this.telephone.Font = null;
			this.telephone.Name = "telephone";
			// 
			// fax
			// 
			this.fax.AccessibleDescription = null;
			this.fax.AccessibleName = null;
			resources.ApplyResources(this.fax, "fax");
			this.fax.BackgroundImage = null;
			this.fax.Font = null;
			this.fax.Name = "fax";
			// 
			// email
			// 
			this.email.AccessibleDescription = null;
			this.email.AccessibleName = null;
			resources.ApplyResources(this.email, "email");
			this.email.BackgroundImage = null;
			this.email.Font = null;
			this.email.Name = "email";
			// 
			// street1
			// 
			this.street1.AccessibleDescription = null;
			this.street1.AccessibleName = null;
			resources.ApplyResources(this.street1, "street1");
			this.street1.BackgroundImage = null;
			this.street1.Font = null;
			this.street1.Name = "street1";
			// 
			// street2
			// 
			this.street2.AccessibleDescription = null;
			this.street2.AccessibleName = null;
			resources.ApplyResources(this.street2, "street2");
			this.street2.BackgroundImage = null;
			this.street2.Font = null;
			this.street2.Name = "street2";
			// 
			// city
			// 
			this.city.AccessibleDescription = null;
			this.city.AccessibleName = null;
			resources.ApplyResources(this.city, "city");
			this.city.BackgroundImage = null;
			this.city.Font = null;
			this.city.Name = "city";
			// 
			// postcode
			// 
			this.postcode.AccessibleDescription = null;
			this.postcode.AccessibleName = null;
			resources.ApplyResources(this.postcode, "postcode");
			this.postcode.BackgroundImage = null;
			this.postcode.Font = null;
			this.postcode.Name = "postcode";
			// 
			// PLabel
			// 
			this.PLabel.AccessibleDescription = null;
			this.PLabel.AccessibleName = null;
			resources.ApplyResources(this.PLabel, "PLabel");
			this.PLabel.Name = "PLabel";
			// 
			// country
			// 
			this.country.AccessibleDescription = null;
			this.country.AccessibleName = null;
			resources.ApplyResources(this.country, "country");
			this.country.BackgroundImage = null;
			this.country.Font = null;
			this.country.Name = "country";
			// 
			// PLabel234
			// 
			this.PLabel234.AccessibleDescription = null;
			this.PLabel234.AccessibleName = null;
			resources.ApplyResources(this.PLabel234, "PLabel234");
			this.PLabel234.Name = "PLabel234";
			// 
			// PLabel10
			// 
			this.PLabel10.AccessibleDescription = null;
			this.PLabel10.AccessibleName = null;
			resources.ApplyResources(this.PLabel10, "PLabel10");
			this.PLabel10.Font = null;
			this.PLabel10.Name = "PLabel10";
			// 
			// breference
			// 
			this.breference.AccessibleDescription = null;
			this.breference.AccessibleName = null;
			resources.ApplyResources(this.breference, "breference");
			this.breference.BackgroundImage = null;
			this.breference.Font = null;
			this.breference.Name = "breference";
			// 
			// PLabel13
			// 
			this.PLabel13.AccessibleDescription = null;
			this.PLabel13.AccessibleName = null;
			resources.ApplyResources(this.PLabel13, "PLabel13");
			this.PLabel13.Name = "PLabel13";
			// 
			// vat
			// 
			this.vat.AccessibleDescription = null;
			this.vat.AccessibleName = null;
			resources.ApplyResources(this.vat, "vat");
			this.vat.BackgroundImage = null;
			this.vat.Font = null;
			this.vat.Name = "vat";
			// 
			// pload
			// 
			this.pload.AccessibleDescription = null;
			this.pload.AccessibleName = null;
			resources.ApplyResources(this.pload, "pload");
			this.pload.BackgroundImage = null;
			this.pload.Font = null;
			this.pload.Name = "pload";
			this.pload.UseVisualStyleBackColor = true;
			// 
			// psave
			// 
			this.psave.AccessibleDescription = null;
			this.psave.AccessibleName = null;
			resources.ApplyResources(this.psave, "psave");
			this.psave.BackgroundImage = null;
			this.psave.Font = null;
			this.psave.Name = "psave";
			this.psave.UseVisualStyleBackColor = true;
			// 
			// Postal
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.psave);
			this.Controls.Add(this.pload);
			this.Controls.Add(this.vat);
			this.Controls.Add(this.PLabel13);
			this.Controls.Add(this.breference);
			this.Controls.Add(this.PLabel10);
			this.Controls.Add(this.PLabel234);
			this.Controls.Add(this.country);
			this.Controls.Add(this.PLabel);
			this.Controls.Add(this.postcode);
			this.Controls.Add(this.city);
			this.Controls.Add(this.street2);
			this.Controls.Add(this.street1);
			this.Controls.Add(this.email);
			this.Controls.Add(this.fax);
			this.Controls.Add(this.telephone);
			this.Controls.Add(this.department);
			this.Controls.Add(this.personname);
			this.Controls.Add(this.cname);
			this.Controls.Add(this.IDBox);
			this.Controls.Add(this.PLabel12);
			this.Controls.Add(this.PLabel11);
			this.Controls.Add(this.PLabel9);
			this.Controls.Add(this.PLabel8);
			this.Controls.Add(this.PLabel7);
			this.Controls.Add(this.PLabel6);
			this.Controls.Add(this.PLabel5);
			this.Controls.Add(this.PLabel4);
			this.Controls.Add(this.PLabel3);
			this.Controls.Add(this.PLabel1);
			this.DoubleBuffered = true;
			this.Name = "Postal";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Each designer field is exposed through a synchronized property, so assigning one takes a
		/// lock on the instance. Label properties only store the value.
		/// </summary>
		internal virtual Label PLabel1
		{
			get
			{
				return _PLabel1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PLabel1 = value;
			}
		}

		private Label _PLabel1;

		internal virtual Label PLabel3
		{
			get
			{
				return _PLabel3;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PLabel3 = value;
			}
		}

		private Label _PLabel3;

		internal virtual Label PLabel4
		{
			get
			{
				return _PLabel4;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PLabel4 = value;
			}
		}

		private Label _PLabel4;

		internal virtual Label PLabel5
		{
			get
			{
				return _PLabel5;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PLabel5 = value;
			}
		}

		private Label _PLabel5;

		internal virtual Label PLabel6
		{
			get
			{
				return _PLabel6;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PLabel6 = value;
			}
		}

		private Label _PLabel6;

		internal virtual Label PLabel7
		{
			get
			{
				return _PLabel7;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PLabel7 = value;
			}
		}

		private Label _PLabel7;

		internal virtual Label PLabel8
		{
			get
			{
				return _PLabel8;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PLabel8 = value;
			}
		}

		private Label _PLabel8;

		internal virtual Label PLabel9
		{
			get
			{
				return _PLabel9;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PLabel9 = value;
			}
		}

		private Label _PLabel9;

		internal virtual Label PLabel11
		{
			get
			{
				return _PLabel11;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PLabel11 = value;
			}
		}

		private Label _PLabel11;

		internal virtual Label PLabel12
		{
			get
			{
				return _PLabel12;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PLabel12 = value;
			}
		}

		private Label _PLabel12;

		internal virtual TextBox IDBox
		{
			get
			{
				return _IDBox;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Every TextBox and Button property unhooks its handler from the old control
				// before storing the new one and hooking the same handler to it. Replacing a
				// control therefore moves the subscription instead of duplicating it. The
				// assignments in InitializeComponent are what first wire the handlers.
				EventHandler value_TextChanged = IDBox_TextChanged;
				if (_IDBox != null)
				{
					_IDBox.TextChanged -= value_TextChanged;
				}

				_IDBox = value;
				if (_IDBox != null)
				{
					_IDBox.TextChanged += value_TextChanged;
				}
			}
		}

		private TextBox _IDBox;

		internal virtual TextBox cname
		{
			get
			{
				return _cname;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_TextChanged = cname_TextChanged;
				if (_cname != null)
				{
					_cname.TextChanged -= value_TextChanged;
				}

				_cname = value;
				if (_cname != null)
				{
					_cname.TextChanged += value_TextChanged;
				}
			}
		}

		private TextBox _cname;

		internal virtual TextBox personname
		{
			get
			{
				return _personname;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_TextChanged = personname_TextChanged;
				if (_personname != null)
				{
					_personname.TextChanged -= value_TextChanged;
				}

				_personname = value;
				if (_personname != null)
				{
					_personname.TextChanged += value_TextChanged;
				}
			}
		}

		private TextBox _personname;

		internal virtual TextBox department
		{
			get
			{
				return _department;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_TextChanged = department_TextChanged;
				if (_department != null)
				{
					_department.TextChanged -= value_TextChanged;
				}

				_department = value;
				if (_department != null)
				{
					_department.TextChanged += value_TextChanged;
				}
			}
		}

		private TextBox _department;

		internal virtual TextBox telephone
		{
			get
			{
				return _telephone;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_TextChanged = telephone_TextChanged;
				if (_telephone != null)
				{
					_telephone.TextChanged -= value_TextChanged;
				}

				_telephone = value;
				if (_telephone != null)
				{
					_telephone.TextChanged += value_TextChanged;
				}
			}
		}

		private TextBox _telephone;

		internal virtual TextBox fax
		{
			get
			{
				return _fax;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_TextChanged = fax_TextChanged;
				if (_fax != null)
				{
					_fax.TextChanged -= value_TextChanged;
				}

				_fax = value;
				if (_fax != null)
				{
					_fax.TextChanged += value_TextChanged;
				}
			}
		}

		private TextBox _fax;

		internal virtual TextBox email
		{
			get
			{
				return _email;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_TextChanged = email_TextChanged;
				if (_email != null)
				{
					_email.TextChanged -= value_TextChanged;
				}

				_email = value;
				if (_email != null)
				{
					_email.TextChanged += value_TextChanged;
				}
			}
		}

		private TextBox _email;

		internal virtual TextBox street1
		{
			get
			{
				return _street1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_TextChanged = street1_TextChanged;
				if (_street1 != null)
				{
					_street1.TextChanged -= value_TextChanged;
				}

				_street1 = value;
				if (_street1 != null)
				{
					_street1.TextChanged += value_TextChanged;
				}
			}
		}

		private TextBox _street1;

		internal virtual TextBox street2
		{
			get
			{
				return _street2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_TextChanged = street2_TextChanged;
				if (_street2 != null)
				{
					_street2.TextChanged -= value_TextChanged;
				}

				_street2 = value;
				if (_street2 != null)
				{
					_street2.TextChanged += value_TextChanged;
				}
			}
		}

		private TextBox _street2;

		internal virtual TextBox city
		{
			get
			{
				return _city;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_TextChanged = city_TextChanged;
				if (_city != null)
				{
					_city.TextChanged -= value_TextChanged;
				}

				_city = value;
				if (_city != null)
				{
					_city.TextChanged += value_TextChanged;
				}
			}
		}

		private TextBox _city;

		internal virtual TextBox postcode
		{
			get
			{
				return _postcode;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_TextChanged = postcode_TextChanged;
				if (_postcode != null)
				{
					_postcode.TextChanged -= value_TextChanged;
				}

				_postcode = value;
				if (_postcode != null)
				{
					_postcode.TextChanged += value_TextChanged;
				}
			}
		}

		private TextBox _postcode;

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

		private Label _PLabel;

		internal virtual TextBox country
		{
			get
			{
				return _country;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_TextChanged = country_TextChanged;
				if (_country != null)
				{
					_country.TextChanged -= value_TextChanged;
				}

				_country = value;
				if (_country != null)
				{
					_country.TextChanged += value_TextChanged;
				}
			}
		}

		private TextBox _country;

		internal virtual Label PLabel234
		{
			get
			{
				return _PLabel234;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PLabel234 = value;
			}
		}

		private Label _PLabel234;

		internal virtual Label PLabel10
		{
			get
			{
				return _PLabel10;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PLabel10 = value;
			}
		}

		private Label _PLabel10;

		internal virtual TextBox breference
		{
			get
			{
				return _breference;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_TextChanged = breference_TextChanged;
				if (_breference != null)
				{
					_breference.TextChanged -= value_TextChanged;
				}

				_breference = value;
				if (_breference != null)
				{
					_breference.TextChanged += value_TextChanged;
				}
			}
		}

		private TextBox _breference;

		internal virtual Label PLabel13
		{
			get
			{
				return _PLabel13;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PLabel13 = value;
			}
		}

		private Label _PLabel13;

		internal virtual TextBox vat
		{
			get
			{
				return _vat;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_TextChanged = vat_TextChanged;
				if (_vat != null)
				{
					_vat.TextChanged -= value_TextChanged;
				}

				_vat = value;
				if (_vat != null)
				{
					_vat.TextChanged += value_TextChanged;
				}
			}
		}

		private TextBox _vat;

		internal virtual Button pload
		{
			get
			{
				return _pload;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The load button is wired through this setter, like the text boxes.
				EventHandler value_Click = pload_Click;
				if (_pload != null)
				{
					_pload.Click -= value_Click;
				}

				_pload = value;
				if (_pload != null)
				{
					_pload.Click += value_Click;
				}
			}
		}

		private Button _pload;

		internal virtual Button psave
		{
			get
			{
				return _psave;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The save button's handler is save_Click, which does not follow the control-name
				// pattern used by the other handlers.
				EventHandler value_Click = save_Click;
				if (_psave != null)
				{
					_psave.Click -= value_Click;
				}

				_psave = value;
				if (_psave != null)
				{
					_psave.Click += value_Click;
				}
			}
		}

		private Button _psave;
		private long OrgHeight;
		/// <summary>
		/// The party being edited. The TextChanged handlers write into it, and GetBuyer or
		/// GetSeller hand it back.
		/// </summary>
		private AlviNia.iXML.Buyer Buyer;
		private AlviNia.iXML.Seller Seller;
		/// <summary>
		/// Selects which of Buyer or Seller the handlers update, and whether the ship-to row is
		/// visible. It must be set before any box text changes.
		/// </summary>
		private bool isBuyer;
		/// <summary>
		/// Re-entry guard for DoResize. It is true only while a resize pass is running.
		/// </summary>
		private bool DoResizeLock;
		/// <summary>
		/// Client width recorded by the last DoResize pass, which CurrentWidth exposes.
		/// </summary>
		private int MyWidth;
		// BT-29/BT-46 additions — Global Location Number rows below the VAT field.
		private Label glnLabel;
		/// <summary>
		/// These four controls and the tooltip stay null until EnsureGlnControls first runs. Code
		/// that touches them checks glnBox or shipBox for null.
		/// </summary>
		private TextBox glnBox;
		private Label shipLabel;
		private TextBox shipBox;
		private ToolTip glnTip;
		/// <summary>
		/// While true, GlnBox_TextChanged ignores text changes, so showing a GLN from data does not
		/// rebuild the party's GlobalID array.
		/// </summary>
		private bool glnLoading;




		public Postal()
		{
			// Resize is hooked before InitializeComponent runs, so DoResize must tolerate controls
			// that do not exist yet; its null check on vat covers this.
			Resize += new System.EventHandler(Postal_Resize);
			OrgHeight = 0L;
			Buyer = default;
			Seller = default;
			isBuyer = false;
			DoResizeLock = false;
			MyWidth = 0;
			glnLabel = null;
			glnBox = null;
			shipLabel = null;
			shipBox = null;
			glnTip = null;
			glnLoading = false;
			// InitializeComponent runs last. Its property assignments hook the TextChanged
			// handlers, and those handlers read the fields set above.
			InitializeComponent();
		}

		private void EnsureGlnControls()
		{
			try
			{
				// The controls are created only once; later calls return at this point.
				if (glnBox != null)
					return;
				// GLN row just below VAT.
				int step = vat.Top - breference.Top;
				// This guards against overlapping rows. If the gap is smaller than the box height
				// plus 4, for example 10 with a height of 20, the step becomes 28.
				if (step < vat.Height + 4)
					step = vat.Height + 8;
				glnLabel = new Label { AutoSize = true, Font = PLabel13.Font, Left = PLabel13.Left, Top = PLabel13.Top + step, Text = "GLN:" };
				// The tab order continues after VAT: the GLN box comes at vat.TabIndex + 1 and the
				// ship-to box at + 2.
				glnBox = new TextBox { Font = vat.Font, Left = vat.Left, Top = vat.Top + step, Width = vat.Width, TabIndex = vat.TabIndex + 1 };
				shipLabel = new Label { AutoSize = true, Font = PLabel13.Font, Left = PLabel13.Left, Top = PLabel13.Top + 2 * step, Text = SignConfig.T("GLN ship-to:", "GLN Lieferort:") };
				shipBox = new TextBox { Font = vat.Font, Left = vat.Left, Top = vat.Top + 2 * step, Width = vat.Width, TabIndex = vat.TabIndex + 2 };
				// Only the buyer sees the ship-to row. GlnLayout reapplies this each time, because
				// the role can change after the controls exist.
				shipLabel.Visible = isBuyer;
				shipBox.Visible = isBuyer;
				Controls.Add(glnLabel);
				Controls.Add(glnBox);
				Controls.Add(shipLabel);
				Controls.Add(shipBox);
				glnTip = new ToolTip();
				glnTip.SetToolTip(glnBox, SignConfig.T("Global Location Number of this party (seller BT-29 / buyer BT-46), 13 digits. With a buyer GLN the ID field may stay empty.", "Global Location Number dieser Partei (Verkäufer BT-29 / Käufer BT-46), 13 Ziffern. Mit einer Käufer-GLN darf das Feld ID leer bleiben."));
				glnTip.SetToolTip(shipBox, SignConfig.T("GLN of the deliver-to location (BT-71), 13 digits", "GLN des Lieferorts bzw. Warenempfängers (BT-71), 13 Ziffern"));
				// Only the GLN box writes back into the party. The ship-to value stays in shipBox
				// and is read through ShipToGLN.
				glnBox.TextChanged += new System.EventHandler(GlnBox_TextChanged);
			}
			catch (Exception ex)
			{
				// The exception is recorded in the Visual Basic Err state and cleared right away,
				// so any failure is swallowed and the method returns normally.
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		private void GlnLayout()
		{
			try
			{
				// Nothing is laid out before EnsureGlnControls has created the rows.
				if (glnBox is null)
					return;
				// Track VAT and match fonts, so a resize or a font change keeps the rows aligned.
				int step = vat.Top - breference.Top;
				if (step < vat.Height + 4)
					step = vat.Height + 8;
				glnLabel.Font = PLabel13.Font;
				shipLabel.Font = PLabel13.Font;
				glnLabel.ForeColor = PLabel13.ForeColor;
				shipLabel.ForeColor = PLabel13.ForeColor;
				glnBox.Font = vat.Font;
				shipBox.Font = vat.Font;
				glnLabel.Left = PLabel13.Left;
				glnLabel.Top = PLabel13.Top + step;
				shipLabel.Left = PLabel13.Left;
				shipLabel.Top = PLabel13.Top + 2 * step;
				// The boxes take vat's left edge, width and height. This also overrides the width
				// that DoResize gave them on its pass over Controls.
				glnBox.SetBounds(vat.Left, vat.Top + step, vat.Width, vat.Height);
				shipBox.SetBounds(vat.Left, vat.Top + 2 * step, vat.Width, vat.Height);
				// The ship-to row only exists for the buyer (BT-71 is buyer data).
				shipLabel.Text = SignConfig.T("GLN ship-to:", "GLN Lieferort:");
				shipLabel.Visible = isBuyer;
				shipBox.Visible = isBuyer;
				// Controls added in code sit behind the designer controls in the z-order. Bringing
				// them to the front keeps them from being hidden beneath overlapping designer
				// controls.
				glnLabel.BringToFront();
				glnBox.BringToFront();
				shipLabel.BringToFront();
				shipBox.BringToFront();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		private string GlnText(AlviNia.iXML.GlobalID g)
		{
			try
			{
				// A missing value is shown as an empty box rather than failing; any other value is
				// shown trimmed.
				if (g.Value is null)
					return "";
				return g.Value.Trim();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
				return "";
			}
		}

		private void GlnShow(string value)
		{
			try
			{
				// This creates the rows on the first call, so showing any party brings the GLN row
				// into existence.
				EnsureGlnControls();
				if (glnBox is null)
					return;
				if (value is null)
					value = "";
				// The flag suppresses GlnBox_TextChanged, so the party's GlobalID array keeps its
				// order and content while the GLN is displayed.
				glnLoading = true;
				glnBox.Text = value;
				glnLoading = false;
				GlnLayout();
				// A resize pass follows the layout so the new boxes are handled along with the
				// other text boxes.
				DoResize();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				// The flag is reset on failure as well, or later user edits to the GLN would never
				// reach the party.
				glnLoading = false;
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>Ship-to GLN (BT-71), trimmed, "" when empty.</summary>
		public string ShipToGLN
		{
			get
			{
				try
				{
					// Before the rows exist this returns "" instead of failing.
					if (shipBox is null)
						return "";
					return shipBox.Text.Trim();
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					ProjectData.ClearProjectError();
					return "";
				}
			}

			set
			{
				try
				{
					// Setting the value creates the rows if needed, so a caller can set the
					// ship-to GLN before any party is shown.
					EnsureGlnControls();
					if (value is null)
						value = "";
					if (shipBox != null)
						shipBox.Text = value.Trim();
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					ProjectData.ClearProjectError();
				}
			}
		}

		public int CurrentWidth
		{
			get
			{
				// The value is refreshed to ClientSize.Width by every DoResize pass.
				return MyWidth;
			}

			set
			{
				MyWidth = value;
			}
		}

		private string GenerateRandom8DigitNumber()
		{
			var random = new Random();
			// Random.Next treats the upper bound as exclusive, so results run from 10000000 to
			// 99999998, always eight digits.
			int randomValue = random.Next(10000000, 99999999); // Range for 8-digit numbers
			return randomValue.ToString(); // Converts the number to a string
		}

		/// <summary>Shows a seller (BG-4) in the fields; the typed values go back into it.</summary>
		public void ShowSeller(AlviNia.iXML.Seller value)
		{
			// The role and the party are set before ShowParty changes any text. The TextChanged
			// handlers fired by those changes therefore write the same values back into this
			// seller, not into the previous party.
			isBuyer = false;
			Seller = value;
			glnLoading = true;
			try
			{
				// Description is shown in the reference row for the seller. breference_TextChanged
				// writes it back to Description.
				ShowParty(value.ID, value.Name, value.PersonName, value.Department, value.Telephone, value.FAX, value.email, value.AddressLine1, value.AddressLine2, value.City, value.PostCode, value.Country, value.Description, value.TAX);
			}
			finally
			{
				glnLoading = false;
			}
			// The GLN is shown after the flag is cleared, because GlnShow sets and clears the flag
			// itself.
			GlnShow(FirstGln(value.GlobalID));
		}

		/// <summary>Shows a buyer (BG-7) in the fields; the typed values go back into it.</summary>
		public void ShowBuyer(AlviNia.iXML.Buyer value)
		{
			isBuyer = true;
			Buyer = value;
			glnLoading = true;
			try
			{
				// BuyerReference takes the reference row here, which is the only field where the
				// buyer and seller mappings differ.
				ShowParty(value.ID, value.Name, value.PersonName, value.Department, value.Telephone, value.FAX, value.email, value.AddressLine1, value.AddressLine2, value.City, value.PostCode, value.Country, value.BuyerReference, value.TAX);
			}
			finally
			{
				glnLoading = false;
			}
			GlnShow(FirstGln(value.GlobalID));
		}

		public AlviNia.iXML.Seller GetSeller()
		{
			return Seller;
		}

		public AlviNia.iXML.Buyer GetBuyer()
		{
			return Buyer;
		}

		/// <summary>
		/// Returns the trimmed value of the first entry with scheme 0088, or "" when the array is
		/// null or has no such entry.
		/// </summary>
		private string FirstGln(AlviNia.iXML.GlobalID[] ids)
		{
			if (ids != null)
			{
				foreach (AlviNia.iXML.GlobalID g in ids)
				{
					if (g.schemeID == "0088")
						return GlnText(g);
				}
			}
			return "";
		}

		private void ShowParty(string id, string name, string person, string dept, string phone, string faxNo, string mail, string line1, string line2, string town, string zip, string land, string reference, AlviNia.iXML.TAX[] tax)
		{
			// the heading and the reference row follow the role: the buyer reference (BT-10) is buyer data,
			// the seller's row holds its additional legal information (BT-33)
			PLabel234.Text = isBuyer ? SignConfig.T("Buyer", "Käufer") : SignConfig.T("Seller", "Verkäufer");
			PLabel10.Text = isBuyer ? SignConfig.T("Buyer reference:", "Käuferreferenz:") : SignConfig.T("Legal information:", "Rechtliche Angaben:");
			// A null value is shown as "". The handler then writes "" back only if the box text
			// actually changes, because TextBox raises TextChanged only on a change.
			IDBox.Text = id ?? "";
			cname.Text = name ?? "";
			personname.Text = person ?? "";
			department.Text = dept ?? "";
			telephone.Text = phone ?? "";
			fax.Text = faxNo ?? "";
			email.Text = mail ?? "";
			street1.Text = line1 ?? "";
			street2.Text = line2 ?? "";
			city.Text = town ?? "";
			postcode.Text = zip ?? "";
			country.Text = land ?? "";
			breference.Text = reference ?? "";
			string vatId = "";
			if (tax != null)
			{
				foreach (AlviNia.iXML.TAX t in tax)
				{
					// If several VA entries exist, the loop keeps the last one. For example,
					// [VA:A, FC:X, VA:B] shows B.
					if (t.TAXType == "VA")
						vatId = t.TAXNumber;
				}
			}
			// A VA entry with a null number still gives an empty box.
			vat.Text = vatId ?? "";
		}

		// the party's tax numbers with the VAT ID (scheme VA) replaced or removed
		private AlviNia.iXML.TAX[] WithVat(AlviNia.iXML.TAX[] tax, string number)
		{
			// Every VA entry is dropped, and the other tax entries keep their order.
			var list = new System.Collections.Generic.List<AlviNia.iXML.TAX>();
			if (tax != null)
			{
				foreach (AlviNia.iXML.TAX t in tax)
				{
					if (t.TAXType != "VA")
						list.Add(t);
				}
			}
			// A non-blank number goes in front, trimmed. For example, [FC:1, VA:old] with " DE2 "
			// becomes [VA:DE2, FC:1], while a blank number leaves just [FC:1]. The number must not
			// be null, so callers pass box text or use ?? "".
			if (number.Trim() != "")
				list.Insert(0, new AlviNia.iXML.TAX { TAXType = "VA", TAXNumber = number.Trim() });
			return list.ToArray();
		}

		// the party's global ids with the GLN (ICD 0088) replaced or removed
		private AlviNia.iXML.GlobalID[] WithGln(AlviNia.iXML.GlobalID[] ids, string gln)
		{
			// Same scheme as WithVat: all 0088 entries are dropped and a non-blank GLN is put
			// first. This is why FirstGln then finds the typed GLN.
			var list = new System.Collections.Generic.List<AlviNia.iXML.GlobalID>();
			if (ids != null)
			{
				foreach (AlviNia.iXML.GlobalID g in ids)
				{
					if (g.schemeID != "0088")
						list.Add(g);
				}
			}
			if (gln.Trim() != "")
				list.Insert(0, new AlviNia.iXML.GlobalID { Value = gln.Trim(), schemeID = "0088" });
			return list.ToArray();
		}

		private void IDBox_TextChanged(object sender, EventArgs e)
		{
			// Each of these handlers copies its box straight into the party that isBuyer selects,
			// one field per box.
			if (isBuyer) Buyer.ID = IDBox.Text; else Seller.ID = IDBox.Text;
		}

		private void cname_TextChanged(object sender, EventArgs e)
		{
			if (isBuyer) Buyer.Name = cname.Text; else Seller.Name = cname.Text;
		}

		private void personname_TextChanged(object sender, EventArgs e)
		{
			if (isBuyer) Buyer.PersonName = personname.Text; else Seller.PersonName = personname.Text;
		}

		private void department_TextChanged(object sender, EventArgs e)
		{
			if (isBuyer) Buyer.Department = department.Text; else Seller.Department = department.Text;
		}

		private void telephone_TextChanged(object sender, EventArgs e)
		{
			if (isBuyer) Buyer.Telephone = telephone.Text; else Seller.Telephone = telephone.Text;
		}

		private void fax_TextChanged(object sender, EventArgs e)
		{
			if (isBuyer) Buyer.FAX = fax.Text; else Seller.FAX = fax.Text;
		}

		private void email_TextChanged(object sender, EventArgs e)
		{
			if (isBuyer) Buyer.email = email.Text; else Seller.email = email.Text;
		}

		private void street1_TextChanged(object sender, EventArgs e)
		{
			if (isBuyer) Buyer.AddressLine1 = street1.Text; else Seller.AddressLine1 = street1.Text;
		}

		private void street2_TextChanged(object sender, EventArgs e)
		{
			if (isBuyer) Buyer.AddressLine2 = street2.Text; else Seller.AddressLine2 = street2.Text;
		}

		private void city_TextChanged(object sender, EventArgs e)
		{
			if (isBuyer) Buyer.City = city.Text; else Seller.City = city.Text;
		}

		private void postcode_TextChanged(object sender, EventArgs e)
		{
			if (isBuyer) Buyer.PostCode = postcode.Text; else Seller.PostCode = postcode.Text;
		}

		private void country_TextChanged(object sender, EventArgs e)
		{
			if (isBuyer) Buyer.Country = country.Text; else Seller.Country = country.Text;
		}

		private void breference_TextChanged(object sender, EventArgs e)
		{
			if (isBuyer) Buyer.BuyerReference = breference.Text; else Seller.Description = breference.Text;
		}

		private void vat_TextChanged(object sender, EventArgs e)
		{
			// Every keystroke rebuilds the TAX array, so the VA entry always mirrors the box and
			// vanishes when the box is cleared.
			if (isBuyer) Buyer.TAX = WithVat(Buyer.TAX, vat.Text); else Seller.TAX = WithVat(Seller.TAX, vat.Text);
		}

		private void GlnBox_TextChanged(object sender, EventArgs e)
		{
			// a GLN shown from data is already in the party
			if (glnLoading)
				return;
			// Typed GLNs rebuild GlobalID through WithGln. Text set during GlnShow is skipped by
			// the check above.
			if (isBuyer) Buyer.GlobalID = WithGln(Buyer.GlobalID, glnBox.Text); else Seller.GlobalID = WithGln(Seller.GlobalID, glnBox.Text);
		}

		/// <summary>
		/// Loads the own data: the seller from the s_* settings, the buyer from its fields kept
		/// serialized in the Buyer setting.
		/// </summary>
		private void pload_Click(object sender, EventArgs e)
		{
			try
			{
				My.MySettings s = My.MySettingsProperty.Settings;
				if (isBuyer)
				{
					// A blank setting means nothing has been saved yet, so the party is left
					// unchanged.
					if (Strings.Trim(s.Buyer) == "")
						return;
					// The array is read by position 0 to 13, matching the order save_Click writes.
					// A shorter array throws and ends in the message box below.
					string[] f = (string[])helper.DeSerialize(s.Buyer, typeof(string[]));
					AlviNia.iXML.Buyer b = Buyer;
					b.ID = f[0];
					b.Name = f[1];
					b.PersonName = f[2];
					b.Department = f[3];
					b.Telephone = f[4];
					b.FAX = f[5];
					b.email = f[6];
					b.AddressLine1 = f[7];
					b.AddressLine2 = f[8];
					b.City = f[9];
					b.PostCode = f[10];
					b.Country = f[11];
					b.BuyerReference = f[12];
					b.TAX = WithVat(b.TAX, f[13] ?? "");
					// Showing the party rewrites every box, and the handlers write the values back
					// into Buyer.
					ShowBuyer(b);
					return;
				}
				// The seller is filled from individual settings. Its VAT comes from s_vat through
				// WithVat, so the other tax entries are kept.
				AlviNia.iXML.Seller own = Seller;
				own.ID = s.s_ID;
				own.Name = s.s_cname;
				own.PersonName = s.s_personname;
				own.Department = s.s_departmentname;
				own.Telephone = s.s_telephone;
				own.FAX = s.s_fax;
				own.email = s.s_email;
				own.PostCode = s.s_postcode;
				own.AddressLine1 = s.s_street1;
				own.AddressLine2 = s.s_street2;
				own.City = s.s_city;
				own.Country = s.s_country;
				own.TAX = WithVat(own.TAX, s.s_vat ?? "");
				ShowSeller(own);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				// A load failure is reported to the user instead of propagating from the click
				// handler.
				Interaction.MsgBox(ex.Message, MsgBoxStyle.Exclamation);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>Keeps the shown party as the own data for the next invoice.</summary>
		private void save_Click(object sender, EventArgs e)
		{
			try
			{
				My.MySettings s = My.MySettingsProperty.Settings;
				if (isBuyer)
				{
					// the model's types nest in the iXML interface, which XmlSerializer refuses: the fields are kept as a list
					object b = new string[] { IDBox.Text, cname.Text, personname.Text, department.Text, telephone.Text, fax.Text, email.Text, street1.Text, street2.Text, city.Text, postcode.Text, country.Text, breference.Text, vat.Text };
					s.Buyer = helper.Serialize(ref b, typeof(string[]));
				}
				else
				{
					// The seller is stored field by field in the s_* settings that pload_Click
					// reads back.
					s.s_ID = IDBox.Text;
					s.s_cname = cname.Text;
					s.s_personname = personname.Text;
					s.s_departmentname = department.Text;
					s.s_telephone = telephone.Text;
					s.s_fax = fax.Text;
					s.s_email = email.Text;
					s.s_postcode = postcode.Text;
					s.s_street1 = street1.Text;
					s.s_street2 = street2.Text;
					s.s_city = city.Text;
					s.s_country = country.Text;
					s.s_vat = vat.Text;
				}
				// Both branches persist with one Save call; nothing is written if an exception is
				// thrown first.
				s.Save();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Interaction.MsgBox(ex.Message, MsgBoxStyle.Exclamation);
				ProjectData.ClearProjectError();
			}
		}

		private void Postal_Resize(object sender, EventArgs e)
		{
			DoResize();
		}

		/// <summary>Stretches the entry fields to the width of the panel and lays out the GLN rows.</summary>
		private void DoResize()
		{
			// This stops a nested call while a pass is running, and returns while the controls do
			// not exist yet.
			if (DoResizeLock || vat is null)
				return;
			DoResizeLock = true;
			try
			{
				MyWidth = ClientSize.Width;
				foreach (Control c in Controls)
				{
					// Only text boxes whose left edge is more than 60 pixels inside the width are
					// stretched, keeping a 12-pixel right margin. At a width of 400, a box at Left
					// 120 becomes 268 wide, while a box at Left 350 keeps its width.
					if (c is TextBox && c.Left + 60 < MyWidth)
						c.Width = MyWidth - c.Left - 12;
				}
				// The GLN rows are realigned after the stretch so they take vat's new width.
				GlnLayout();
			}
			finally
			{
				// The lock is released in finally, so an exception cannot block later resizes.
				DoResizeLock = false;
			}
		}

	}
}
