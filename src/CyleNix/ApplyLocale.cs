/*
 * Gates the application behind a licence key and translates WinForms UIs at run time. Ensure first
 * tries the caller's key together with keys stored in the registry. It then accepts an
 * other-licence or evaluation state with an empty key, and otherwise repeats a modal key dialog
 * until a key is accepted or the user exits; an accepted dialog key is saved back to the registry.
 * ResourceTranslator walks a form or control tree, sets Text and ToolTipText from the type's
 * resources, and switches the thread's UI and formatting cultures. IsGerman reads that UI culture,
 * so later dialogs follow the last applied locale.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace CyleNix
{
	/// <summary>
	/// Holds only static helpers; the private constructor below keeps it from being instantiated.
	/// </summary>
	internal sealed class AppLicenseGate
	{
		// Opens the buy-licence link in German or English depending on the UI language.
		private const string BuyUrlDe = "https://shop.vendor.example/de/preise/";
		private const string BuyUrlEn = "https://shop.vendor.example/en/pricing/";

		private const string LicKeySecret = "YOUR_LICKEY_SECRET";

		// Static only - no instances.
		private AppLicenseGate()
		{
		}

		/// <summary>
		/// Returns true only when the current UI culture's two-letter language is "de". Any
		/// exception while reading the culture yields false, so English is the fallback.
		/// </summary>
		private static bool IsGerman()
		{
			bool result;
			try
			{
				result = Operators.CompareString(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToLowerInvariant(), "de", false) == 0;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = false;
				ProjectData.ClearProjectError();
			}
			return result;
		}

		/// <summary>
		/// Chooses between two ready-made strings by checking the culture again on every call. Both
		/// arguments are always evaluated, even though only one is returned.
		/// </summary>
		private static string T(string en, string de)
		{
			string result;
			if (AppLicenseGate.IsGerman())
			{
				result = de;
			}
			else
			{
				result = en;
			}
			return result;
		}

		/// <summary>
		/// Checks / requests the licence key for this app: passed-in or registry-stored key -&gt; check;
		/// other licence -> key left empty; evaluation -> key left empty; otherwise the key dialog is shown
		/// until a valid key is entered. Returns False if the user cancels.
		/// </summary>
		public static bool Ensure(string ProgramName, ref string Key, bool AllowPDFViewerKey, bool OtherLicence)
		{
			// The outcome is decided in two phases. The silent check returns early on success.
			// Otherwise the evaluation flag chooses between an empty-key success and the dialog
			// loop.
			bool result;
			string server_check_results = "";
			bool evalVersion = false;
			try
			{
				LicKey licKey = new LicKey(LicKeySecret);
				string keyList = "";
				if (Key != null)
				{
					keyList = Key;
				}
				// Builds a comma-separated candidate list of the passed key followed by the
				// registry keys. When Key is null or a registry read fails, the list holds empty
				// entries, for example ",,ABC,".
				keyList = keyList + "," + AppLicenseGate.RegistryKeys(AllowPDFViewerKey);
				server_check_results = licKey.AppFirstValidKey(keyList, AllowPDFViewerKey);
				// A non-empty result is treated as the accepted key and written back through the
				// ref parameter.
				if (Operators.CompareString(server_check_results, "", false) != 0)
				{
					Key = server_check_results;
					result = true;
					return result;
				}
				if (OtherLicence)
				{
					Key = "";
					result = true;
					return result;
				}
				evalVersion = licKey.IsEvalVersion;
			}
			catch (Exception ex)
			{
				// Any exception in the silent phase clears the evaluation flag. Because of that
				// the method falls through to the dialog, even when OtherLicence was set.
				ProjectData.SetProjectError(ex);
				server_check_results = "";
				evalVersion = false;
				ProjectData.ClearProjectError();
			}
			if (evalVersion)
			{
				Key = "";
				result = true;
			}
			else
			{
				string errorText = "";
				// Runs until AskForKey returns null, which happens on Exit, on closing the dialog,
				// or on a dialog failure. Each rejected attempt reopens the dialog showing the
				// error text.
				while (true)
				{
					string enteredKey = AppLicenseGate.AskForKey(ProgramName, AllowPDFViewerKey, errorText);
					if (enteredKey == null)
					{
						break;
					}
					try
					{
						// Uses a fresh LicKey for every attempt. The same instance is then passed
						// to RememberKey so it can look up the key's product.
						LicKey licKey = new LicKey(LicKeySecret);
						server_check_results = licKey.AppFirstValidKey(enteredKey, AllowPDFViewerKey);
						if (Operators.CompareString(server_check_results, "", false) != 0)
						{
							AppLicenseGate.RememberKey(licKey, server_check_results);
							Key = server_check_results;
							result = true;
							return result;
						}
					}
					catch (Exception ex2)
					{
						ProjectData.SetProjectError(ex2);
						server_check_results = "";
						ProjectData.ClearProjectError();
					}
					// Reached both when the key is rejected and when the check throws, so the user
					// sees the same message in either case.
					errorText = AppLicenseGate.T("This licence key is not valid for this program (or it has expired or was blocked).", "Dieser Lizenzschlüssel ist für dieses Programm nicht gültig (oder abgelaufen bzw. gesperrt).");
				}
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Reads the stored key CSV for each product separately, so a failure reading one product
		/// does not drop the others. The PDF viewer entry is included only when the caller allows
		/// that key. The result starts with a comma, for example ",A,B".
		/// </summary>
		private static string RegistryKeys(bool AllowPDFViewerKey)
		{
			string text = "";
			try
			{
				text = text + "," + LicKey.get_Registry_LicenseCSV(LicKey.Products.ZUGFeRD, "", false);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			try
			{
				text = text + "," + LicKey.get_Registry_LicenseCSV(LicKey.Products.ZUGFeRDsdk, "", false);
			}
			catch (Exception ex2)
			{
				ProjectData.SetProjectError(ex2);
				ProjectData.ClearProjectError();
			}
			if (AllowPDFViewerKey)
			{
				try
				{
					text = text + "," + LicKey.get_Registry_LicenseCSV(LicKey.Products.PDFViewer, "", false);
				}
				catch (Exception ex3)
				{
					ProjectData.SetProjectError(ex3);
					ProjectData.ClearProjectError();
				}
			}
			return text;
		}

		/// <summary>
		/// Stores the key under the product it belongs to, and only when that lookup does not
		/// return the Err product. Storage failures are ignored, so the key stays accepted for this
		/// run even if it was not saved.
		/// </summary>
		private static void RememberKey(LicKey lk, string Key)
		{
			try
			{
				LicKey.Products licenseProduct = lk.get_LicenseProduct(Key, true);
				if (licenseProduct != LicKey.Products.Err)
				{
					LicKey.set_Registry_LicenseCSV(licenseProduct, "", false, Key);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Builds the dialog in code and returns the entered key, or null for cancel or error. The
		/// form is disposed in the finally block, so each call creates a new window.
		/// </summary>
		private static string AskForKey(string ProgramName, bool AllowPDFViewerKey, string ErrorText)
		{
			string result;
			Form form = new Form();
			try
			{
				form.Text = ProgramName + " - " + AppLicenseGate.T("Licence", "Lizenz");
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterScreen;
				form.MaximizeBox = false;
				form.MinimizeBox = false;
				form.ShowInTaskbar = true;
				form.TopMost = true;
				form.Font = SystemFonts.MessageBoxFont;
				form.ClientSize = new Size(520, 260);
				Label label = new Label();
				label.AutoSize = false;
				label.SetBounds(16, 14, 488, 100);
				string text;
				if (AllowPDFViewerKey)
				{
					text = AppLicenseGate.T("a valid licence key for the PDF Editor, ZUGFeRD or the ZUGFeRD SDK", "einen gültigen Lizenzschlüssel für den PDF Editor, ZUGFeRD oder das ZUGFeRD SDK");
				}
				else
				{
					text = AppLicenseGate.T("a valid licence key for ZUGFeRD or the ZUGFeRD SDK", "einen gültigen Lizenzschlüssel für ZUGFeRD oder das ZUGFeRD SDK");
				}
				label.Text = AppLicenseGate.T(ProgramName + " needs " + text + ". The evaluation period has ended.\r\n\r\nA free trial licence is available by e-mail to info@vendor.example.\r\n\r\nPlease enter your licence key:", ProgramName + " benötigt " + text + ". Der Testzeitraum ist abgelaufen.\r\n\r\nEine kostenlose Testlizenz erhalten Sie per E-Mail an info@vendor.example.\r\n\r\nBitte geben Sie Ihren Lizenzschlüssel ein:");
				form.Controls.Add(label);
				TextBox textBox = new TextBox();
				textBox.SetBounds(16, 120, 488, 24);
				// Upper-casing happens while the user types, so the returned key is always upper
				// case.
				textBox.CharacterCasing = CharacterCasing.Upper;
				form.Controls.Add(textBox);
				Label label2 = new Label();
				label2.AutoSize = false;
				label2.SetBounds(16, 150, 488, 36);
				label2.ForeColor = Color.Firebrick;
				// A null error text is turned into an empty label, which is how the first prompt
				// shows no error.
				if (ErrorText == null)
				{
					ErrorText = "";
				}
				label2.Text = ErrorText;
				form.Controls.Add(label2);
				LinkLabel linkLabel = new LinkLabel();
				linkLabel.AutoSize = true;
				linkLabel.Location = new Point(16, 202);
				linkLabel.Text = AppLicenseGate.T("Buy a licence", "Lizenz kaufen");
				// The localized purchase URL is stored in the link's Tag, and BuyClicked reads it
				// back from there.
				linkLabel.Tag = AppLicenseGate.T(BuyUrlEn, BuyUrlDe);
				linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(AppLicenseGate.BuyClicked);
				form.Controls.Add(linkLabel);
				Button button = new Button();
				button.Text = "OK";
				button.DialogResult = DialogResult.OK;
				button.SetBounds(320, 216, 88, 28);
				form.Controls.Add(button);
				Button button2 = new Button();
				button2.Text = AppLicenseGate.T("Exit", "Beenden");
				button2.DialogResult = DialogResult.Cancel;
				button2.SetBounds(416, 216, 88, 28);
				form.Controls.Add(button2);
				// Enter triggers OK and Escape triggers Exit; both close the dialog through their
				// DialogResult.
				form.AcceptButton = button;
				form.CancelButton = button2;
				if (form.ShowDialog() != DialogResult.OK)
				{
					result = null;
				}
				else
				{
					// Removes surrounding whitespace and then every space inside the text. For
					// example " AB CD " becomes "ABCD".
					result = Strings.Replace(Strings.Trim(textBox.Text), " ", "", 1, -1, CompareMethod.Binary);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = null;
				ProjectData.ClearProjectError();
			}
			finally
			{
				form.Dispose();
			}
			return result;
		}

		/// <summary>
		/// Opens the URL held in the sender's Tag. Any failure to start it is swallowed, so the
		/// dialog stays open.
		/// </summary>
		private static void BuyClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Process.Start(Conversions.ToString(((LinkLabel)sender).Tag));
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}
	}

	[StandardModule]
	internal sealed class ResourceTranslator
	{
		/// <summary>
		/// Does nothing when the form is null or the locale name can't be turned into a culture. In
		/// that case the thread cultures are left unchanged.
		/// </summary>
		public static void ApplyLocale(string locale_name, ref Form TheForm)
		{
			if (TheForm != null)
			{
				CultureInfo cultureInfo = ResourceTranslator.MakeCulture(locale_name);
				if (cultureInfo != null)
				{
					SingleAssemblyComponentResourceManager component_resource_manager = new SingleAssemblyComponentResourceManager(TheForm.GetType());
					// Both thread cultures stay changed after the call returns, which also affects
					// T and IsGerman on this thread.
					Thread.CurrentThread.CurrentUICulture = cultureInfo;
					// Formatting takes the specific culture ("de" as de-DE): Mono has no region for a neutral one, which PDFsharp asks for.
					Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(cultureInfo.Name);
					// Layout is suspended while texts change, and ResumeLayout runs in finally so
					// a failure can't leave the form suspended.
					TheForm.SuspendLayout();
					try
					{
						// "$this" is the resource prefix for the root component itself, so its own
						// Text is set before its children.
						ResourceTranslator.ApplyTexts(component_resource_manager, TheForm, "$this", cultureInfo);
						foreach (Control control in TheForm.Controls)
						{
							ResourceTranslator.ApplyLocaleToControl(control, component_resource_manager, cultureInfo);
						}
					}
					finally
					{
						TheForm.ResumeLayout(true);
					}
				}
			}
		}

		/// <summary>
		/// Works the same way as ApplyLocale, but the resources come from the control's own type,
		/// so it suits user controls that carry their own resource file.
		/// </summary>
		public static void ApplyControl(string locale_name, ref Control TheControl)
		{
			if (TheControl != null)
			{
				CultureInfo cultureInfo = ResourceTranslator.MakeCulture(locale_name);
				if (cultureInfo != null)
				{
					SingleAssemblyComponentResourceManager component_resource_manager = new SingleAssemblyComponentResourceManager(TheControl.GetType());
					Thread.CurrentThread.CurrentUICulture = cultureInfo;
					Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(cultureInfo.Name);
					TheControl.SuspendLayout();
					try
					{
						ResourceTranslator.ApplyTexts(component_resource_manager, TheControl, "$this", cultureInfo);
						foreach (Control control in TheControl.Controls)
						{
							ResourceTranslator.ApplyLocaleToControl(control, component_resource_manager, cultureInfo);
						}
					}
					finally
					{
						TheControl.ResumeLayout(true);
					}
				}
			}
		}

		/// <summary>
		/// Returns null for a null, unknown or invalid locale name instead of throwing.
		/// </summary>
		private static CultureInfo MakeCulture(string locale_name)
		{
			CultureInfo result;
			try
			{
				result = new CultureInfo(locale_name);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = null;
				ProjectData.ClearProjectError();
			}
			return result;
		}

		/// <summary>
		/// Recurses depth-first through child controls using each control's Name as the resource
		/// prefix. For a MenuStrip it recurses into its menu items instead and returns without
		/// visiting its child controls.
		/// </summary>
		private static void ApplyLocaleToControl(Control ctl, SingleAssemblyComponentResourceManager component_resource_manager, CultureInfo culture_info)
		{
			if (ctl != null)
			{
				ResourceTranslator.ApplyTexts(component_resource_manager, ctl, ctl.Name, culture_info);
				if (ctl is MenuStrip)
				{
					MenuStrip menuStrip = (MenuStrip)ctl;
					foreach (ToolStripItem item in menuStrip.Items)
					{
						ResourceTranslator.ApplyLocaleToToolStripItem(item, component_resource_manager, culture_info);
					}
					return;
				}
				foreach (Control child in ctl.Controls)
				{
					ResourceTranslator.ApplyLocaleToControl(child, component_resource_manager, culture_info);
				}
			}
		}

		/// <summary>
		/// Recurses through drop-down items only for ToolStripMenuItem; other item types are
		/// translated but not descended into.
		/// </summary>
		private static void ApplyLocaleToToolStripItem(ToolStripItem item, SingleAssemblyComponentResourceManager component_resource_manager, CultureInfo culture_info)
		{
			if (item != null)
			{
				ResourceTranslator.ApplyTexts(component_resource_manager, item, item.Name, culture_info);
				if (item is ToolStripMenuItem)
				{
					ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)item;
					foreach (ToolStripItem subItem in toolStripMenuItem.DropDownItems)
					{
						ResourceTranslator.ApplyLocaleToToolStripItem(subItem, component_resource_manager, culture_info);
					}
				}
			}
		}

		/// <summary>
		/// Skips unnamed targets and input controls such as text boxes, combo boxes, lists, up-down
		/// controls and date pickers, so values the user entered are not overwritten. For a control
		/// named "btnOk" the key looked up is "btnOk.Text".
		/// </summary>
		private static void ApplyTexts(SingleAssemblyComponentResourceManager rm, object target, string name, CultureInfo culture_info)
		{
			if (target != null && name != null && Operators.CompareString(name, "", false) != 0 && !(target is TextBoxBase) && !(target is ComboBox) && !(target is ListBox) && !(target is UpDownBase) && !(target is DateTimePicker))
			{
				string resString = ResourceTranslator.GetResString(rm, name + ".Text", culture_info);
				// A missing resource returns null and leaves the current text in place, so
				// untranslated entries keep their designer text.
				if (resString != null)
				{
					if (target is ToolStripItem)
					{
						((ToolStripItem)target).Text = resString;
					}
					else if (target is Control)
					{
						((Control)target).Text = resString;
					}
				}
				if (target is ToolStripItem)
				{
					resString = ResourceTranslator.GetResString(rm, name + ".ToolTipText", culture_info);
					if (resString != null)
					{
						((ToolStripItem)target).ToolTipText = resString;
					}
				}
			}
		}

		/// <summary>
		/// Turns a failed resource lookup into null, so one bad resource entry does not stop
		/// translation of the remaining controls.
		/// </summary>
		private static string GetResString(SingleAssemblyComponentResourceManager rm, string key, CultureInfo culture_info)
		{
			string result;
			try
			{
				result = rm.GetString(key, culture_info);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = null;
				ProjectData.ClearProjectError();
			}
			return result;
		}
	}
}
