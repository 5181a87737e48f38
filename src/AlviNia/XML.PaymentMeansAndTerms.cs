/*
 * Part of the XML class that reads and edits the invoice data held in the shared ZUGFeRDData
 * structure: buyer and seller tax numbers, payment means with their bank accounts, payment terms,
 * logistics service charges, tax included in an item's net price, and the advance payment count.
 * Every method works directly on ZUGFeRDData. The two writers that add discount terms or included
 * item tax also raise the shared ZUGFeRD_Profile to extended. Most members catch any exception,
 * record it through the VB runtime error object, clear it again and return an empty or default
 * value, so a failure gives the caller no exception. Members that appear as explicit iXML and
 * XML._XML implementations pass the call on to one public virtual method, so an override in a
 * subclass applies to every entry point.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace AlviNia
{
	///<summary>
	/// Objekt zum Schreiben und Lesen von ZUGFeRD-Daten
	///</summary>
	public partial class XML : XML._XML, iXML
	{
		///<summary>
		///Gibt das oder die Umsatzsteuer-Identifikationsnummer(n) des Verkäufers oder Käufers zurück.
		///Beim Verkäufer kann auch eine Steue-Identifizierungsnummer aufgeführt sein, die aber ignoriert wird.
		///
		///Buyer = TRUE gibt das/die Käufer-Tax-Element(e) zurück, bei FALSE wird das/die Tax-Element(e) des Verkäufers zurück gegeben
		///
		/// </summary>
		/// <param name="Buyer"></param>
		/// <returns></returns>
		public string get_VATNumber(bool Buyer)
		{
			// An empty string is returned when the party has no TAX entries or no matching entry
			// has a non-blank number.
			string result = "";
			try
			{
				// Each branch scans one party's TAX array in order and keeps the trimmed number of
				// the first VAT or VA entry that is not blank. For example, [{FC, "12/345"}, {va,
				// " DE1 "}] yields "DE1", because the type is upper-cased and trimmed before the
				// comparison.
				if (Buyer == true)
				{
					if (ZUGFeRDData.Buyer.TAX != null && ZUGFeRDData.Buyer.TAX.Length > 0)
					{
						var localArray = ZUGFeRDData.Buyer.TAX;
						for (int i = 0, loopTo = checked(localArray.Length - 1); i <= loopTo; i += 1)
						{
							iXML.TAX TAX = localArray[i];
							// Because | binds tighter than &&, the null check guards both
							// comparisons. The non-short-circuit | evaluates both Compare calls.
							if (TAX.TAXType != null && string.Compare(TAX.TAXType.ToUpper().Trim(), "VAT", false) == 0 | string.Compare(TAX.TAXType.ToUpper().Trim(), "VA", false) == 0)
							{
								// A null TAXNumber throws here. The catch below then turns the
								// whole call into an empty result.
								result = TAX.TAXNumber.Trim();
								if (result == null)
								{
									result = "";
								}

								// A matching entry with a blank number does not stop the loop, so
								// a later VAT or VA entry can still supply the value.
								if (string.Compare(result.Trim(), "", false) != 0)
								{
									break;
								}
							}
						}
					}
				}
				else
				{
					// The seller branch uses the same search as the buyer branch, applied to
					// Seller.TAX.
					if (ZUGFeRDData.Seller.TAX != null && ZUGFeRDData.Seller.TAX.Length > 0)
					{
						var localArray1 = ZUGFeRDData.Seller.TAX;
						for (int i = 0, loopTo1 = checked(localArray1.Length - 1); i <= loopTo1; i += 1)
						{
							iXML.TAX TAX = localArray1[i];
							if (TAX.TAXType != null && string.Compare(TAX.TAXType.ToUpper().Trim(), "VAT", false) == 0 | string.Compare(TAX.TAXType.ToUpper().Trim(), "VA", false) == 0)
							{
								result = TAX.TAXNumber.Trim();
								if (result == null)
								{
									result = "";
								}

								if (string.Compare(result.Trim(), "", false) != 0)
								{
									break;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// SetProjectError followed at once by ClearProjectError records the exception in
				// the VB Err object and resets it. The exception is swallowed, and only the
				// fallback value set in between reaches the caller.
				ProjectData.SetProjectError(ex);
				result = "";
				ProjectData.ClearProjectError();
			}

			return result;
		}

		/// <summary>
		/// Returns sales-tax number of seller or buyer
		/// </summary>
		/// <param name="Buyer">TRUE returns buyer TAX element, FALSE return seller TAX element</param>
		/// <returns></returns>
		public string get_TAXNumber(bool Buyer)
		{
			// The search is the same as in get_VATNumber, but it matches only TAX entries whose
			// trimmed, upper-cased type is FC.
			string result = "";
			try
			{
				if (Buyer == true)
				{
					if (ZUGFeRDData.Buyer.TAX != null && ZUGFeRDData.Buyer.TAX.Length > 0)
					{
						var localArray = ZUGFeRDData.Buyer.TAX;
						for (int i = 0, loopTo = checked(localArray.Length - 1); i <= loopTo; i += 1)
						{
							iXML.TAX TAX = localArray[i];
							// Entries with any other type, including VAT, are skipped, so this
							// returns "" for a party that has only a VAT identifier.
							if (TAX.TAXType != null && string.Compare(TAX.TAXType.ToUpper().Trim(), "FC", false) == 0)
							{
								result = TAX.TAXNumber.Trim();
								if (result == null)
								{
									result = "";
								}

								if (string.Compare(result.Trim(), "", false) != 0)
								{
									break;
								}
							}
						}
					}
				}
				else
				{
					if (ZUGFeRDData.Seller.TAX != null && ZUGFeRDData.Seller.TAX.Length > 0)
					{
						var localArray1 = ZUGFeRDData.Seller.TAX;
						for (int i = 0, loopTo1 = checked(localArray1.Length - 1); i <= loopTo1; i += 1)
						{
							iXML.TAX TAX = localArray1[i];
							if (TAX.TAXType != null && string.Compare(TAX.TAXType.ToUpper().Trim(), "FC", false) == 0)
							{
								result = TAX.TAXNumber.Trim();
								if (result == null)
								{
									result = "";
								}

								if (string.Compare(result.Trim(), "", false) != 0)
								{
									break;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = "";
				ProjectData.ClearProjectError();
			}

			return result;
		}

		#region Invoice Payment Means

		/// <summary>
		/// Returns inner count of invoice payment means nodes
		/// </summary>
		/// <returns></returns>
		public int InvoicePaymentMeansCount { get
		{
			// Returns 0 both when PaymentMeans is null and when reading it throws. Valid indexes
			// for the get_InvoicePaymentMeans* getters are 0 to this count minus 1.
			int result = 0;
			try
			{
				if (ZUGFeRDData.TradeSettlement.PaymentMeans != null)
				{
					result = ZUGFeRDData.TradeSettlement.PaymentMeans.Length;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = 0;
				ProjectData.ClearProjectError();
			}

			return result;
		} }

		/// <summary>
		/// Returns a specific payment means structure
		/// </summary>
		/// <param name="Index"></param>
		/// <returns></returns>
		public iXML.PaymentMeans get_InvoicePaymentMeans(int Index)
		{
			// An out-of-range index or missing data throws inside the try and leaves the default
			// value of iXML.PaymentMeans as the result.
			iXML.PaymentMeans result = default;
			try
			{
				result = ZUGFeRDData.TradeSettlement.PaymentMeans[Index];
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}

			return result;
		}

		/// <summary>
		/// Returns payment means code as text (SEPACreditTransfer for example)
		/// </summary>
		/// <param name="Index"></param>
		/// <returns></returns>
		public iXML.Payment_Means get_InvoicePaymentMeansCode(int Index)
		{
			// Any failure, such as an index outside PaymentMeans or a null array, returns
			// NotDefined instead of throwing.
			iXML.Payment_Means result = iXML.Payment_Means.NotDefined;
			try
			{
				result = ZUGFeRDData.TradeSettlement.PaymentMeans[Index].TypeCode;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = iXML.Payment_Means.NotDefined;
				ProjectData.ClearProjectError();
			}

			return result;
		}

		/// <summary>
		/// Returns payment means code as integer or -1 if failed
		/// </summary>
		/// <param name="Index"></param>
		/// <returns></returns>
		public int get_InvoicePaymentMeansCodeINT(int Index)
		{
			// Returns the numeric value of the TypeCode enum. A failed lookup returns -1, which
			// callers check to tell a failure apart from a read code.
			int result = -1;
			try
			{
				result = (int)ZUGFeRDData.TradeSettlement.PaymentMeans[Index].TypeCode;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = -1;
				ProjectData.ClearProjectError();
			}

			return result;
		}

		/// <summary>
		/// Returns IBAN
		/// Creditor = TRUE | IBAN will be read from creditor node else form debitor node
		/// </summary>
		/// <param name="Index"></param>
		/// <returns></returns>
		public string get_InvoicePaymentMeansIBAN(int Index, bool UseCreditor)
		{
			// UseCreditor picks the CreditorFinancialAccount or the DebtorFinancialAccount of the
			// chosen payment means. The remaining account getters in this region follow the same
			// pattern.
			string result = "";
			try
			{
				if (UseCreditor == true)
				{
					result = ZUGFeRDData.TradeSettlement.PaymentMeans[Index].CreditorFinancialAccount.IBANID;
					// A null IBAN is written back as an empty string, so calling this getter
					// changes the stored ZUGFeRDData, and later reads see "" instead of null.
					if (result == null)
					{
						result = "";
						ZUGFeRDData.TradeSettlement.PaymentMeans[Index].CreditorFinancialAccount.IBANID = "";
					}
				}
				else
				{
					result = ZUGFeRDData.TradeSettlement.PaymentMeans[Index].DebtorFinancialAccount.IBANID;
					if (result == null)
					{
						result = "";
						ZUGFeRDData.TradeSettlement.PaymentMeans[Index].DebtorFinancialAccount.IBANID = "";
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = "";
				ProjectData.ClearProjectError();
			}

			return result;
		}

		/// <summary>
		/// Returns BIC
		/// Creditor = TRUE | BIC will be read from creditor node else from debitor node
		/// </summary>
		/// <param name="Index"></param>
		/// <returns></returns>
		public string get_InvoicePaymentMeansBIC(int Index, bool UseCreditor)
		{
			// Reads BICID through FinancialInstitution. If that sub-structure cannot be reached,
			// the exception is swallowed and "" is returned.
			string result = "";
			try
			{
				if (UseCreditor == true)
				{
					result = ZUGFeRDData.TradeSettlement.PaymentMeans[Index].CreditorFinancialAccount.FinancialInstitution.BICID;
					// As with the IBAN, a null BIC is replaced by "" in the stored account as well
					// as in the result.
					if (result == null)
					{
						result = "";
						ZUGFeRDData.TradeSettlement.PaymentMeans[Index].CreditorFinancialAccount.FinancialInstitution.BICID = "";
					}
				}
				else
				{
					result = ZUGFeRDData.TradeSettlement.PaymentMeans[Index].DebtorFinancialAccount.FinancialInstitution.BICID;
					if (result == null)
					{
						result = "";
						ZUGFeRDData.TradeSettlement.PaymentMeans[Index].DebtorFinancialAccount.FinancialInstitution.BICID = "";
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = "";
				ProjectData.ClearProjectError();
			}

			return result;
		}

		/// <summary>
		/// Returns bank name
		/// Creditor = TRUE | BankName will be read from creditor node else from deitor node
		/// </summary>
		/// <param name="Index"></param>
		/// <returns></returns>
		public string get_InvoicePaymentMeansBankName(int Index, bool UseCreditor)
		{
			// Reads the institution's Name from the creditor or debtor account and writes "" back
			// when the name is null.
			string result = "";
			try
			{
				if (UseCreditor == true)
				{
					result = ZUGFeRDData.TradeSettlement.PaymentMeans[Index].CreditorFinancialAccount.FinancialInstitution.Name;
					if (result == null)
					{
						result = "";
						ZUGFeRDData.TradeSettlement.PaymentMeans[Index].CreditorFinancialAccount.FinancialInstitution.Name = "";
					}
				}
				else
				{
					result = ZUGFeRDData.TradeSettlement.PaymentMeans[Index].DebtorFinancialAccount.FinancialInstitution.Name;
					if (result == null)
					{
						result = "";
						ZUGFeRDData.TradeSettlement.PaymentMeans[Index].DebtorFinancialAccount.FinancialInstitution.Name = "";
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = "";
				ProjectData.ClearProjectError();
			}

			return result;
		}

		/// <summary>
		/// Return account name
		/// Creditor = true | Account name will be read from CreditorfinancialAccount else from DebitorFinancialAccount
		/// </summary>
		/// <param name="Index"></param>
		/// <returns></returns>
		public string get_InvoicePaymentMeansAccountName(int Index, bool UseCreditor)
		{
			// Reads AccountName from the chosen account. A null name is normalized to "" both in
			// the result and in ZUGFeRDData.
			string result = "";
			try
			{
				if (UseCreditor == true)
				{
					result = ZUGFeRDData.TradeSettlement.PaymentMeans[Index].CreditorFinancialAccount.AccountName;
					if (result == null)
					{
						result = "";
						ZUGFeRDData.TradeSettlement.PaymentMeans[Index].CreditorFinancialAccount.AccountName = "";
					}
				}
				else
				{
					result = ZUGFeRDData.TradeSettlement.PaymentMeans[Index].DebtorFinancialAccount.AccountName;
					if (result == null)
					{
						result = "";
						ZUGFeRDData.TradeSettlement.PaymentMeans[Index].DebtorFinancialAccount.AccountName = "";
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = "";
				ProjectData.ClearProjectError();
			}

			return result;
		}

		/// <summary>
		/// Exposes the TradeSettlement part of ZUGFeRDData typed as object. The caller must cast it
		/// to use it, and gets null only if the read throws.
		/// </summary>
		public object get_TradeSettlement_Structure()
		{
			object result = null;
			try
			{
				result = ZUGFeRDData.TradeSettlement;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}

			return result;
		}

		/// <summary>
		/// Gibt ZUGFeRD-Structure als Objekt zurück
		/// </summary>
		/// <returns></returns>
		public object get_getZUGFeRD_StructureOBJ()
		{
			// Returns the entire ZUGFeRDData typed as object, for callers that work on the
			// structure directly instead of through the accessors.
			object result = null;
			try
			{
				result = ZUGFeRDData;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}

			return result;
		}

		#endregion Invoice Payment Means

		#region Payment Terms

		/// <summary>
		/// Explicit iXML implementation that only forwards to the public virtual PaymentTermsCount.
		/// </summary>
		int iXML.PaymentTermsCount()
		{
			return PaymentTermsCount();
		}

		/// <summary>
		/// Explicit XML._XML implementation that forwards to the same virtual method, so both
		/// interfaces report the same count.
		/// </summary>
		int XML._XML.PaymentTermsCount()
		{
			return PaymentTermsCount();
		}

		/// <summary>
		/// Returns the length of TradePaymentTerms, or 0 when the array is null or reading it
		/// throws.
		/// </summary>
		public virtual int PaymentTermsCount()
		{
			int result = 0;
			try
			{
				if (ZUGFeRDData.TradeSettlement.TradePaymentTerms != null)
				{
					result = ZUGFeRDData.TradeSettlement.TradePaymentTerms.Length;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = 0;
				ProjectData.ClearProjectError();
			}

			return result;
		}

		/// <summary>
		/// Forwards the iXML call to the virtual removeTradePaymentTerms.
		/// </summary>
		void iXML.removeTradePaymentTerms()
		{
			removeTradePaymentTerms();
		}

		/// <summary>
		/// Forwards the XML._XML call to the virtual removeTradePaymentTerms.
		/// </summary>
		void XML._XML.removeTradePaymentTerms()
		{
			removeTradePaymentTerms();
		}

		public virtual void removeTradePaymentTerms()
		{
			// Count decides whether anything is removed. When the terms are null or already empty,
			// the method leaves TradePaymentTerms exactly as it is, so a null array stays null.
			int Count = 0;
			try
			{
				if (ZUGFeRDData.TradeSettlement.TradePaymentTerms != null)
				{
					Count = ZUGFeRDData.TradeSettlement.TradePaymentTerms.Length;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Count = 0;
				ProjectData.ClearProjectError();
			}

			// When terms exist, the array ends as a new zero-length array, not null. Array.Resize
			// on a null reference creates a new array of the requested size.
			if (Count > 0)
			{
				try
				{
					// Each of the two clearing steps has its own try, so a failure in this resize
					// still lets the second step set null and create the empty array.
					System.Array.Resize(ref ZUGFeRDData.TradeSettlement.TradePaymentTerms, 0);
				}
				catch (Exception ex2)
				{
					ProjectData.SetProjectError(ex2);
					ProjectData.ClearProjectError();
				}

				try
				{
					ZUGFeRDData.TradeSettlement.TradePaymentTerms = null;
					System.Array.Resize(ref ZUGFeRDData.TradeSettlement.TradePaymentTerms, 0);
				}
				catch (Exception ex3)
				{
					ProjectData.SetProjectError(ex3);
					ProjectData.ClearProjectError();
				}
			}
		}

		/// <summary>
		/// Forwards all nine arguments of the iXML call unchanged to the virtual
		/// AddTradePaymentTerms.
		/// </summary>
		void iXML.AddTradePaymentTerms(string Description, string DueDate, string DueDateFormat, string DirectDebitMandateID, string PeriodUnit, string Period, string DiscountPercent, string DiscountAmount, string BasisOfDiscountAmount)
		{
			AddTradePaymentTerms(Description, DueDate, DueDateFormat, DirectDebitMandateID, PeriodUnit, Period, DiscountPercent, DiscountAmount, BasisOfDiscountAmount);
		}

		/// <summary>
		/// Forwards all nine arguments of the XML._XML call unchanged to the virtual
		/// AddTradePaymentTerms.
		/// </summary>
		void XML._XML.AddTradePaymentTerms(string Description, string DueDate, string DueDateFormat, string DirectDebitMandateID, string PeriodUnit, string Period, string DiscountPercent, string DiscountAmount, string BasisOfDiscountAmount)
		{
			AddTradePaymentTerms(Description, DueDate, DueDateFormat, DirectDebitMandateID, PeriodUnit, Period, DiscountPercent, DiscountAmount, BasisOfDiscountAmount);
		}

		/// <summary>
		/// Adds a trade payment term to existing (optional)
		/// </summary>
		/// <param name="Description"></param>
		/// <param name="DueDate"></param>
		/// <param name="DueDateFormat"></param>
		/// <param name="DirectDebitMandateID"></param>
		/// <param name="PeriodUnit"></param>
		/// <param name="Period"></param>
		/// <param name="DiscountPercent"></param>
		/// <param name="DiscountAmount"></param>
		/// <param name="BasisOfDiscountAmount"></param>
		public virtual void AddTradePaymentTerms(string Description, string DueDate = "", string DueDateFormat = "", string DirectDebitMandateID = "", string PeriodUnit = "", string Period = "", string DiscountPercent = "", string DiscountAmount = "", string BasisOfDiscountAmount = "")
		{
			// myCount becomes the old length of TradePaymentTerms and so the index of the new
			// entry. Each call appends exactly one term after the existing ones.
			int myCount = 0;
			// Null arguments are turned into empty strings before the Trim calls below, which
			// would throw on null.
			if (DueDate == null)
			{
				DueDate = "";
			}

			if (DirectDebitMandateID == null)
			{
				DirectDebitMandateID = "";
			}

			if (Description == null)
			{
				Description = "";
			}

			if (PeriodUnit == null)
			{
				PeriodUnit = "";
			}

			if (DiscountPercent == null)
			{
				DiscountPercent = "";
			}

			if (DiscountAmount == null)
			{
				DiscountAmount = "";
			}

			if (BasisOfDiscountAmount == null)
			{
				BasisOfDiscountAmount = "";
			}

			try
			{
				// When both the due date and the description are blank, the due date defaults to
				// today's date in yyyyMMdd form, with "102" as its format code. A term with only a
				// description keeps an empty due date.
				if (string.Compare(DueDate.Trim(), "", false) == 0 & string.Compare(Description.Trim(), "", false) == 0)
				{
					DueDate = DateAndTime.Now.ToString("yyyyMMdd");
					DueDateFormat = "102";
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}

			try
			{
				// A null array counts as zero terms, so the first added term goes to index 0.
				if (ZUGFeRDData.TradeSettlement.TradePaymentTerms != null)
				{
					myCount = ZUGFeRDData.TradeSettlement.TradePaymentTerms.Length;
				}
			}
			catch (Exception ex2)
			{
				ProjectData.SetProjectError(ex2);
				myCount = 0;
				ProjectData.ClearProjectError();
			}

			try
			{
				// DueDateFormat is checked for null only here, after the default-date step, which
				// may already have set it to "102".
				if (Description == null)
				{
					Description = "";
				}

				if (DueDate == null)
				{
					DueDate = "";
				}

				if (DueDateFormat == null)
				{
					DueDateFormat = "";
				}

				if (DirectDebitMandateID == null)
				{
					DirectDebitMandateID = "";
				}
			}
			catch (Exception ex3)
			{
				ProjectData.SetProjectError(ex3);
				ProjectData.ClearProjectError();
			}

			try
			{
				// Utils.CopyArray copies the existing terms into a new array one element longer.
				// The last slot, at myCount, is then filled. For example, two existing terms give
				// a three-element array and the new entry goes into index 2.
				ZUGFeRDData.TradeSettlement.TradePaymentTerms = (iXML.TradePaymentTerms[])Utils.CopyArray(ZUGFeRDData.TradeSettlement.TradePaymentTerms, new iXML.TradePaymentTerms[checked(myCount + 1)]);
				ZUGFeRDData.TradeSettlement.TradePaymentTerms[myCount].Description = Description;
				ZUGFeRDData.TradeSettlement.TradePaymentTerms[myCount].DueDate.Document_Date = Strings.Trim(DueDate);
				ZUGFeRDData.TradeSettlement.TradePaymentTerms[myCount].DueDate.Document_DateFormat = Strings.Trim(DueDateFormat);
				ZUGFeRDData.TradeSettlement.TradePaymentTerms[myCount].DirectDebitMandateID = Strings.Trim(DirectDebitMandateID);

				// A discount-terms object is attached to every new term, even when all discount
				// arguments are empty. Its BasisDateTime is always left blank.
				iXML.ApplicableTradePaymentDiscountTerms DiscountTerms = new iXML.ApplicableTradePaymentDiscountTerms();
				
				// Period and PeriodUnit are checked for null only here, since the first null pass
				// did not cover Period.
				if(Period == null) { Period = ""; }
				if(PeriodUnit == null) { PeriodUnit = ""; }
				if (DiscountAmount == null) { DiscountAmount = ""; }
				if (DiscountPercent == null) { DiscountPercent = ""; }

				// Amount, basis amount and period are trimmed and the unit code is upper-cased.
				// DiscountPercent is stored exactly as passed.
				DiscountTerms.ActualDiscountAmount = DiscountAmount.Trim();
				DiscountTerms.BasisAmount = BasisOfDiscountAmount.Trim();
				DiscountTerms.BasisDateTime.Document_Date = "";
				DiscountTerms.BasisDateTime.Document_DateFormat = "";
				DiscountTerms.BasisPeriod = Period.Trim();
				DiscountTerms.CalculationPercent = DiscountPercent;
				DiscountTerms.UnitCode = PeriodUnit.Trim().ToUpper();

				// Any non-empty discount value switches the document to the extended profile. For
				// example, DiscountPercent "2" alone is enough. DiscountPercent and
				// BasisOfDiscountAmount are compared untrimmed, so a whitespace-only value also
				// counts as present.
				if (string.Compare(DiscountAmount.Trim(), "", false) != 0 |
					string.Compare(Period.Trim(), "", false) != 0 |
					string.Compare(DiscountPercent, "", false) != 0 |
					string.Compare(BasisOfDiscountAmount, "", false) != 0)
				{
					ZUGFeRD_Profile = iXML.ZUGFeRDProfile.extended;
				}

				ZUGFeRDData.TradeSettlement.TradePaymentTerms[myCount].ApplicableTradePaymentDiscountTerms = DiscountTerms;

			}
			catch (Exception ex4)
			{
				// Any exception while building the entry is swallowed, so the caller gets no
				// signal that the term was not fully written.
				ProjectData.SetProjectError(ex4);
				ProjectData.ClearProjectError();
			}
		}

		#endregion Payment Terms

		#region Traderate-Logistics-Services-Charge

		/// <summary>
		/// Forwards the iXML call to the virtual LogisticsServiceChargesCount.
		/// </summary>
		int iXML.LogisticsServiceChargesCount()
		{
			return LogisticsServiceChargesCount();
		}

		/// <summary>
		/// Forwards the XML._XML call to the virtual LogisticsServiceChargesCount.
		/// </summary>
		int XML._XML.LogisticsServiceChargesCount()
		{
			return LogisticsServiceChargesCount();
		}

		/// <summary>
		/// Returns the count of ServiceCharges in ZUGFeRD-File
		/// </summary>
		/// <returns></returns>
		public virtual int LogisticsServiceChargesCount()
		{
			// Returns 0 for a null LogisticsServiceCharge array or on any read exception.
			// GetLogisticsServiceCharge uses this value for its bounds check.
			int result = 0;
			try
			{
				if (ZUGFeRDData.TradeSettlement.LogisticsServiceCharge != null)
				{
					result = ZUGFeRDData.TradeSettlement.LogisticsServiceCharge.Length;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = 0;
				ProjectData.ClearProjectError();
			}

			return result;
		}

		/// <summary>
		/// Forwards the iXML call with its ref outputs to the virtual GetLogisticsServiceCharge.
		/// </summary>
		void iXML.GetLogisticsServiceCharge(int Index, ref string Description, ref string AppliedAmount, ref string AppliedAmountCurrencyID, ref string TypeCode, ref string CategoryCode, ref string ApplicablePercent)
		{
			GetLogisticsServiceCharge(Index, ref Description, ref AppliedAmount, ref AppliedAmountCurrencyID, ref TypeCode, ref CategoryCode, ref ApplicablePercent);
		}

		/// <summary>
		/// Forwards the XML._XML call with its ref outputs to the virtual
		/// GetLogisticsServiceCharge.
		/// </summary>
		void XML._XML.GetLogisticsServiceCharge(int Index, ref string Description, ref string AppliedAmount, ref string AppliedAmountCurrencyID, ref string TypeCode, ref string CategoryCode, ref string ApplicablePercent)
		{
			GetLogisticsServiceCharge(Index, ref Description, ref AppliedAmount, ref AppliedAmountCurrencyID, ref TypeCode, ref CategoryCode, ref ApplicablePercent);
		}

		/// <summary>
		/// Returns ServiceCharge
		/// </summary>
		/// <param name="Index"></param>
		/// <param name="Description"></param>
		/// <param name="AppliedAmount"></param>
		/// <param name="TypeCode"></param>
		/// <param name="CategoryCode"></param>
		/// <param name="ApplicablePercent"></param>
		public virtual void GetLogisticsServiceCharge(int Index, ref string Description, ref string AppliedAmount, ref string AppliedAmountCurrencyID, ref string TypeCode, ref string CategoryCode, ref string ApplicablePercent)
		{
			// Results come back through the ref parameters. If Index is not below the count, none
			// of them is assigned and each keeps the caller's value.
			try
			{
				if (LogisticsServiceChargesCount() > 0)
				{
					// Only the upper bound is checked. A negative Index throws on the array
					// access, is caught, and likewise leaves the outputs untouched.
					if (Index < LogisticsServiceChargesCount())
					{
						// Each null field is first set to "" in the stored charge and then copied
						// out, so reading a charge also normalizes ZUGFeRDData.
						if (ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].Description == null)
						{
							ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].Description = "";
						}
						Description = ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].Description;
						if (Description == null)
						{
							Description = "";
						}

						if (ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedAmount.wx == null)
						{
							ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedAmount.wx = "";
						}
						AppliedAmount = ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedAmount.wx;
						if (AppliedAmount == null)
						{
							AppliedAmount = "";
						}

						if (ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedAmount.CurrencyID == null)
						{
							ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedAmount.CurrencyID = "";
						}
						AppliedAmountCurrencyID = ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedAmount.CurrencyID;
						if (AppliedAmountCurrencyID == null)
						{
							AppliedAmountCurrencyID = "";
						}

						// Only the first AppliedTradeTax entry is read. If that array is null or
						// empty, the exception stops the method here, after Description,
						// AppliedAmount and AppliedAmountCurrencyID have already been assigned.
						if (ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedTradeTax[0].TypeCode == null)
						{
							ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedTradeTax[0].TypeCode = "";
						}
						TypeCode = ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedTradeTax[0].TypeCode;
						if (TypeCode == null)
						{
							TypeCode = "";
						}

						if (ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedTradeTax[0].CategoryCode == null)
						{
							ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedTradeTax[0].CategoryCode = "";
						}
						CategoryCode = ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedTradeTax[0].CategoryCode;
						if (CategoryCode == null)
						{
							CategoryCode = "";
						}

						if (ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedTradeTax[0].ApplicablePercent == null)
						{
							ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedTradeTax[0].ApplicablePercent = "";
						}
						ApplicablePercent = ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedTradeTax[0].ApplicablePercent;
						if (ApplicablePercent == null)
						{
							ApplicablePercent = "";
						}

						if (ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedTradeTax[0].RateApplicablePercent == null)
						{
							ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedTradeTax[0].RateApplicablePercent = "";
						}
						// A non-blank RateApplicablePercent overrides ApplicablePercent in the
						// output. For example, ApplicablePercent "19" with RateApplicablePercent "
						// 7 " returns "7".
						if (string.Compare(ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedTradeTax[0].RateApplicablePercent.Trim(), "", false) != 0)
						{
							ApplicablePercent = ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedTradeTax[0].RateApplicablePercent.Trim();
						}
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		#endregion Traderate-Logistics-Services-Charge

		#region Item Included Tax

		/// <summary>
		/// Forwards the iXML call to the virtual AddItemIncludedTradeTax.
		/// </summary>
		void iXML.AddItemIncludedTradeTax(int ItemIndex, string CalculatedAmount, string TypeCode, string CategoryCode, string RateApplicablePercent, string ExemptionReason, string ExemptionReasonCode)
		{
			AddItemIncludedTradeTax(ItemIndex, CalculatedAmount, TypeCode, CategoryCode, RateApplicablePercent, ExemptionReason, ExemptionReasonCode);
		}

		/// <summary>
		/// Forwards the XML._XML call to the virtual AddItemIncludedTradeTax.
		/// </summary>
		void XML._XML.AddItemIncludedTradeTax(int ItemIndex, string CalculatedAmount, string TypeCode, string CategoryCode, string RateApplicablePercent, string ExemptionReason, string ExemptionReasonCode)
		{
			AddItemIncludedTradeTax(ItemIndex, CalculatedAmount, TypeCode, CategoryCode, RateApplicablePercent, ExemptionReason, ExemptionReasonCode);
		}

		/// <summary>
		/// Adds an artikle-specified TAX 
		/// description of error-Codes
		/// 
		/// VATEX-EU-131
		/// Description: Invoice line with too many reason codes.
		/// Item: Maximum number of occurences = 1.
		/// Path: rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:ExemptionReason
		/// 
		/// VATEX-EU-131-1
		///  For invoices in profile EN 16931 the attribute code name CategoryCode shall be reported if no rate has been reported.
		/// Item: Option code.
		/// Path: rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode ram:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode
		///   
		/// VATEX-EU-133-1
		/// Description: For invoices in profile EN 16931 a Value added tax exemption reason code or a Value added tax exemption reason text shall be reported in addition to the VAT category code and VAT exemption reason code or VAT exemption reason text
		/// Item: Option code.
		/// Path: rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:ExemptionReason rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:ExemptionReasonCode rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:ExemptionReasonCode rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:ExemptionReason
		/// 
		/// VATEX-EU-132
		/// Description: VAT category code present without a VAT rate information.
		/// Item: Code = AE, E, Z
		/// Path: rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:RateApplicablePercent rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:RateApplicablePercent
		///   
		/// 
		/// VATEX-EU-Art52-1
		/// Description: Invoice line for the respective VAT category with the currency code different from document currency code.
		/// Item: Must be document currency.
		/// Path: rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TaxTotalAmount[@currencyID!=/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceCurrencyCode]
		///   
		/// VATEX-EU-143-1
		/// Action: For invoices in profile EN 16931 one of the following shall not be blank Value added tax exemption reason text (VAT-EX-002) Value added tax exemption reason code (VAT-EX-002)
		/// 
		/// VATEX-EU-143
		/// Action: For invoices in profile EN 16931 one of the following shall not be blank Value added tax exemption reason text (VAT-EX-002) Value added tax exemption reason code (VAT-EX-002)
		/// </summary>
		/// <param name="ItemIndex"></param>
		/// <param name="CalculatedAmount"></param>
		/// <param name="TypeCode"></param>
		/// <param name="CategoryCode"></param>
		/// <param name="RateApplicablePercent"></param>
		/// <param name="ExemptionReason"></param>
		/// <param name="ExemptionReasonCode"></param>
		public virtual void AddItemIncludedTradeTax(int ItemIndex, string CalculatedAmount, string TypeCode, string CategoryCode, string RateApplicablePercent, string ExemptionReason = "", string ExemptionReasonCode = "")
		{
			// Null arguments become empty strings, so the Trim-based checks below can run. The two
			// exemption arguments are optional and may remain empty.
			if (CalculatedAmount == null) { CalculatedAmount = ""; }
			if (TypeCode == null) { TypeCode = ""; }
			if (CategoryCode == null) { CategoryCode = ""; }
			if (RateApplicablePercent == null) { RateApplicablePercent = ""; }
			if (ExemptionReason == null) { ExemptionReason = ""; }
			if (ExemptionReasonCode == null) { ExemptionReasonCode = ""; }

			// Nothing is written unless ItemIndex addresses an existing trade item and the amount,
			// type, category and rate are all non-blank. A call that fails any of these checks
			// returns silently.
			if (ItemIndex > -1 &&
				ZUGFeRDData.TradeItems != null &&
				ZUGFeRDData.TradeItems.Length > ItemIndex &&
				string.Compare(CalculatedAmount.Trim(), "", false) != 0 &&
				string.Compare(TypeCode.Trim(), "", false) != 0 &&
				string.Compare(CategoryCode.Trim(), "", false) != 0 &&
				string.Compare(RateApplicablePercent.Trim(), "", false) != 0)
			{

				// Before storing, NormalizeAmount rewrites the amount with 4 and the rate with 2
				// as its numeric argument. Unlike the methods above, this method has no try/catch,
				// so an exception from here on reaches the caller.
				NormalizeAmount(ref CalculatedAmount, 4, true);
				NormalizeAmount(ref RateApplicablePercent, 2, true);

				// The tax is stored on the item's net price, under
				// TradeAgreement.NetPriceProductTradePrice.IncludedTradeTax. Each call replaces
				// all six values already stored there.
				ZUGFeRDData.TradeItems[ItemIndex].TradeAgreement.NetPriceProductTradePrice.IncludedTradeTax.CalculatedAmount.wx = CalculatedAmount;
				ZUGFeRDData.TradeItems[ItemIndex].TradeAgreement.NetPriceProductTradePrice.IncludedTradeTax.TypeCode = TypeCode;
				ZUGFeRDData.TradeItems[ItemIndex].TradeAgreement.NetPriceProductTradePrice.IncludedTradeTax.CategoryCode = CategoryCode;
				ZUGFeRDData.TradeItems[ItemIndex].TradeAgreement.NetPriceProductTradePrice.IncludedTradeTax.RateApplicablePercent = RateApplicablePercent;
				ZUGFeRDData.TradeItems[ItemIndex].TradeAgreement.NetPriceProductTradePrice.IncludedTradeTax.ExemptionReason = ExemptionReason;
				ZUGFeRDData.TradeItems[ItemIndex].TradeAgreement.NetPriceProductTradePrice.IncludedTradeTax.ExemptionReasonCode = ExemptionReasonCode;

				// Any stored included item tax sets the profile to extended, as discount terms do
				// in AddTradePaymentTerms.
				if (ZUGFeRD_Profile != iXML.ZUGFeRDProfile.extended)
				{
					ZUGFeRD_Profile = iXML.ZUGFeRDProfile.extended;
				}
			}
		}

		#endregion Item Included Tax

		#region Advanced Payments

		/// <summary>
		/// Forwards the iXML call to the virtual SpecifiedAdvancePaymentCount.
		/// </summary>
		int iXML.SpecifiedAdvancePaymentCount()
		{
			return SpecifiedAdvancePaymentCount();
		}

		/// <summary>
		/// Forwards the XML._XML call to the virtual SpecifiedAdvancePaymentCount.
		/// </summary>
		int XML._XML.SpecifiedAdvancePaymentCount()
		{
			return SpecifiedAdvancePaymentCount();
		}

		public virtual int SpecifiedAdvancePaymentCount()
		{
			// Returns the length of SpecifiedAdvancePayment, or 0 when the array is null or
			// reading it throws, in the same way as the other count members.
			int result = 0;
			try
			{
				if (ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment != null)
				{
					result = ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment.Length;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = 0;
				ProjectData.ClearProjectError();
			}

			return result;
		}

		#endregion Advanced Payments
	}
}
