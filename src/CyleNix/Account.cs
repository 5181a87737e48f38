using System;
using System.Windows.Forms;

namespace CyleNix
{
	/// <summary>
	/// The other half of the bank account panel: the fields are kept in step with the
	/// FinancialAccount it shows (BG-17 / BG-19).
	/// </summary>
	public partial class Account
	{
		public void ShowAccount(AlviNia.iXML.FinancialAccount value)
		{
			// acc is set before the fields, because each Text assignment fires its TextChanged
			// handler, which writes back into acc. Those writes then land in the new account, and
			// an IBAN shown with spaces is stored without them.
			acc = value;
			Accountname.Text = value.AccountName ?? "";
			iban.Text = value.IBANID ?? "";
			prop.Text = value.ProprietaryID ?? "";
			bic.Text = value.FinancialInstitution.BICID ?? "";
			BLZ.Text = value.FinancialInstitution.GermanBankleitzahlID ?? "";
			bankname.Text = value.FinancialInstitution.Name ?? "";
		}

		public AlviNia.iXML.FinancialAccount GetAccount()
		{
			return acc;
		}

		/// <summary>The panel's heading (creditor or debtor account).</summary>
		public string Title
		{
			get { return PLabel.Text; }
			set { PLabel.Text = value; }
		}

		private void Accountname_TextChanged(object sender, EventArgs e)
		{
			acc.AccountName = Accountname.Text;
		}

		private void iban_TextChanged(object sender, EventArgs e)
		{
			// Only the stored IBAN loses its spaces; the field keeps them as typed. For example,
			// "DE12 3456" is stored as "DE123456".
			acc.IBANID = iban.Text.Replace(" ", "");
		}

		private void prop_TextChanged(object sender, EventArgs e)
		{
			acc.ProprietaryID = prop.Text;
		}

		private void bic_TextChanged(object sender, EventArgs e)
		{
			acc.FinancialInstitution.BICID = bic.Text;
		}

		private void BLZ_TextChanged(object sender, EventArgs e)
		{
			acc.FinancialInstitution.GermanBankleitzahlID = BLZ.Text;
		}

		private void bankname_TextChanged(object sender, EventArgs e)
		{
			acc.FinancialInstitution.Name = bankname.Text;
		}

		private void Account_Resize(object sender, EventArgs e)
		{
			// bankname is null until the controls exist, so a Resize during construction does
			// nothing.
			if (DoResizeLock || bankname is null)
				return;
			lock (ResizeLock)
			{
				DoResizeLock = true;
				try
				{
					MyWidth = ClientSize.Width;
					foreach (Control c in Controls)
					{
						// Text boxes starting within 60 px of the right edge keep their width. The
						// others stretch to 12 px short of it: width 400 and Left 100 give 288.
						if (c is TextBox && c.Left + 60 < MyWidth)
							c.Width = MyWidth - c.Left - 12;
					}
				}
				finally
				{
					DoResizeLock = false;
				}
			}
		}
	}
}
