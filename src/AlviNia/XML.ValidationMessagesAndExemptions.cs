/*
 * Exposes validation results, language and rules-version text, and records tax exemption reasons
 * on document-level allowances/charges, logistics service charges and advance payments of the
 * invoice data held in ZUGFeRDData. It can also pin the guideline identifier written to the
 * document context, and compare a PDF's visible text with the invoice XML embedded in it. Message
 * accessors all read the object returned by QA_ValidationResult, so they show whatever result that
 * call holds. Setters report failure by returning false or -1 and leaving a message in Last_Error
 * instead of throwing. The nested InvoiceTradeItems and InvoiceTradeItem types give COM clients
 * indexed access to a TradeItem array and to the fields of one item.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace AlviNia
{
	public partial class XML : XML._XML, iXML, ISerializable, IDisposable
	{
		/// <summary>
		/// Returns the readable form of the message at Index from the current validation result;
		/// the explicit iXML and _XML implementations below forward here so that an override also
		/// applies to calls made through either interface.
		/// </summary>
		public virtual string ValidationMessageText(int Index)
		{
			return QA_ValidationResult().Readable(Index);
		}

		string iXML.ValidationMessageText(int Index)
		{
			return ValidationMessageText(Index);
		}

		string _XML.ValidationMessageText(int Index)
		{
			return ValidationMessageText(Index);
		}

		/// <summary>
		/// Returns only the rule text of one message, or an empty string when MessageAt yields null
		/// for Index, so callers never receive null.
		/// </summary>
		public virtual string ValidationMessageRuleText(int Index)
		{
			AlviNia.Validation.ValidationMessage msg = QA_ValidationResult().MessageAt(Index);
			return msg == null ? "" : msg.Text;
		}

		string iXML.ValidationMessageRuleText(int Index)
		{
			return ValidationMessageRuleText(Index);
		}

		string _XML.ValidationMessageRuleText(int Index)
		{
			return ValidationMessageRuleText(Index);
		}

		/// <summary>
		/// Returns the message location shortened by InvoiceValidation.ShortLocation, or an empty
		/// string when there is no message at Index.
		/// </summary>
		public virtual string ValidationMessageLocation(int Index)
		{
			AlviNia.Validation.ValidationMessage msg = QA_ValidationResult().MessageAt(Index);
			return msg == null ? "" : AlviNia.Validation.InvoiceValidation.ShortLocation(msg.Location);
		}

		string iXML.ValidationMessageLocation(int Index)
		{
			return ValidationMessageLocation(Index);
		}

		string _XML.ValidationMessageLocation(int Index)
		{
			return ValidationMessageLocation(Index);
		}

		public string ValidationReport { get
		{
			return QA_ValidationResult().Report();
		} }

		/// <summary>
		/// Fixed description text; it is not read from the validation result and does not change
		/// with ValidationLanguage.
		/// </summary>
		public string ValidationRulesVersion { get
		{
			return "beta: EN 16931 CII and UBL validation artefacts 1.3.16 (CEN/TC 434); XRechnung 3.0.2 Schematron 2.6.0 (KoSIT); scenarios as KoSIT configuration 2026-08-31; Factur-X 1.09.2 / ZUGFeRD 2.5.2 MINIMUM, BASIC WL, BASIC, EXTENDED (FNFE-MPE / FeRD); UBL 2.1 XSD (OASIS); PDF: XMP metadata and invoice attachment (no PDF/A check)";
		} }

		public string ValidationLanguage { get
		{
			return QA_ValidationResult().Language;
		}

		// Normalises the language before storing it: null becomes empty, and after trimming and
		// lower-casing anything other than "en" falls back to "de". For example " EN " is stored
		// as "en", while "fr" or "" is stored as "de".
		set
		{
			if (value == null)
			{
				value = "";
			}
			value = value.Trim().ToLowerInvariant();
			if (value != "en")
			{
				value = "de";
			}
			QA_ValidationResult().Language = value;
		} }

		/// <summary>
		/// Writes an exemption reason and code onto the first category tax of one document-level
		/// allowance/charge. Index -1 selects the last entry; with three entries it becomes 2, and
		/// with none it becomes -1 and fails the range check. Returns false with Last_Error set
		/// when Index is out of range or an exception occurs.
		/// </summary>
		public virtual bool SetTradeAllowanceChargeExemption(int Index, string ExemptionReason, string ExemptionReasonCode = "")
		{
			bool result;
			try
			{
				if (ExemptionReason == null)
				{
					ExemptionReason = "";
				}
				if (ExemptionReasonCode == null)
				{
					ExemptionReasonCode = "";
				}
				// Last_Error is made non-null here so that the Trim call in the catch block cannot
				// fail on it.
				if (Last_Error == null)
				{
					Last_Error = "";
				}
				int count = 0;
				if (ZUGFeRDData.TradeSettlement.TradeAllowanceCharge != null)
				{
					count = ZUGFeRDData.TradeSettlement.TradeAllowanceCharge.Length;
				}
				if (Index == -1)
				{
					Index = count - 1;
				}
				if (Index < 0 || Index >= count)
				{
					Last_Error = "SetTradeAllowanceChargeExemption: no document level allowance/charge with index " + Convert.ToString(Index) + " (count " + Convert.ToString(count) + ")";
					result = false;
				}
				else
				{
					// With no tax entry, a one-element array is created so that the reason and
					// code can be stored in element 0. Any further tax entries are left untouched.
					if (ZUGFeRDData.TradeSettlement.TradeAllowanceCharge[Index].CategoryTradeTax == null || ZUGFeRDData.TradeSettlement.TradeAllowanceCharge[Index].CategoryTradeTax.Length < 1)
					{
						ZUGFeRDData.TradeSettlement.TradeAllowanceCharge[Index].CategoryTradeTax = new iXML.Trade_Tax[1];
					}
					ZUGFeRDData.TradeSettlement.TradeAllowanceCharge[Index].CategoryTradeTax[0].Reason = ExemptionReason.Trim();
					ZUGFeRDData.TradeSettlement.TradeAllowanceCharge[Index].CategoryTradeTax[0].ExemptionReasonCode = ExemptionReasonCode.Trim();
					// A non-blank reason or code switches the document profile to extended.
					// Passing two blanks clears the values but never lowers the profile again.
					if (ExemptionReason.Trim() != "" || ExemptionReasonCode.Trim() != "")
					{
						if (ZUGFeRD_Profile != iXML.ZUGFeRDProfile.extended)
						{
							ZUGFeRD_Profile = iXML.ZUGFeRDProfile.extended;
						}
					}
					result = true;
				}
			}
			catch (Exception ex)
			{
				// An existing non-empty Last_Error is kept, so the exception message is recorded
				// only when no earlier error text is present.
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				if (Last_Error == null)
				{
					Last_Error = "";
				}
				if (Last_Error.Trim() == "")
				{
					Last_Error = "SetTradeAllowanceChargeExemption: " + ex2.Message;
				}
				result = false;
				ProjectData.ClearProjectError();
			}
			return result;
		}

		bool iXML.SetTradeAllowanceChargeExemption(int Index, string ExemptionReason, string ExemptionReasonCode)
		{
			return SetTradeAllowanceChargeExemption(Index, ExemptionReason, ExemptionReasonCode);
		}

		bool _XML.SetTradeAllowanceChargeExemption(int Index, string ExemptionReason, string ExemptionReasonCode)
		{
			return SetTradeAllowanceChargeExemption(Index, ExemptionReason, ExemptionReasonCode);
		}

		/// <summary>
		/// Same steps as SetTradeAllowanceChargeExemption, applied to AppliedTradeTax[0] of a
		/// logistics service charge, including the -1 index rule and the switch to the extended
		/// profile.
		/// </summary>
		public virtual bool SetLogisticsServiceChargeExemption(int Index, string ExemptionReason, string ExemptionReasonCode = "")
		{
			bool result;
			try
			{
				if (ExemptionReason == null)
				{
					ExemptionReason = "";
				}
				if (ExemptionReasonCode == null)
				{
					ExemptionReasonCode = "";
				}
				if (Last_Error == null)
				{
					Last_Error = "";
				}
				int count = 0;
				if (ZUGFeRDData.TradeSettlement.LogisticsServiceCharge != null)
				{
					count = ZUGFeRDData.TradeSettlement.LogisticsServiceCharge.Length;
				}
				if (Index == -1)
				{
					Index = count - 1;
				}
				if (Index < 0 || Index >= count)
				{
					Last_Error = "SetLogisticsServiceChargeExemption: no logistics service charge with index " + Convert.ToString(Index) + " (count " + Convert.ToString(count) + ")";
					result = false;
				}
				else
				{
					if (ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedTradeTax == null || ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedTradeTax.Length < 1)
					{
						ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedTradeTax = new iXML.Trade_Tax[1];
					}
					ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedTradeTax[0].Reason = ExemptionReason.Trim();
					ZUGFeRDData.TradeSettlement.LogisticsServiceCharge[Index].AppliedTradeTax[0].ExemptionReasonCode = ExemptionReasonCode.Trim();
					if (ExemptionReason.Trim() != "" || ExemptionReasonCode.Trim() != "")
					{
						if (ZUGFeRD_Profile != iXML.ZUGFeRDProfile.extended)
						{
							ZUGFeRD_Profile = iXML.ZUGFeRDProfile.extended;
						}
					}
					result = true;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				if (Last_Error == null)
				{
					Last_Error = "";
				}
				if (Last_Error.Trim() == "")
				{
					Last_Error = "SetLogisticsServiceChargeExemption: " + ex2.Message;
				}
				result = false;
				ProjectData.ClearProjectError();
			}
			return result;
		}

		bool iXML.SetLogisticsServiceChargeExemption(int Index, string ExemptionReason, string ExemptionReasonCode)
		{
			return SetLogisticsServiceChargeExemption(Index, ExemptionReason, ExemptionReasonCode);
		}

		bool _XML.SetLogisticsServiceChargeExemption(int Index, string ExemptionReason, string ExemptionReasonCode)
		{
			return SetLogisticsServiceChargeExemption(Index, ExemptionReason, ExemptionReasonCode);
		}

		/// <summary>
		/// Sets the guideline identifier written to the document context. The switch tests Mode +
		/// 1: Mode -1 keeps the current KoSIT choice, 0 clears the forced value and returns at
		/// once, 1 forces plain EN 16931 and 2 forces XRechnung. For example Mode 1 gives case 2.
		/// Any other Mode fails with Last_Error set.
		/// </summary>
		public virtual bool ForceEN16931Guideline(int Mode = -1)
		{
			bool result;
			try
			{
				bool useXRechnung = false;
				switch (Mode - -1)
				{
					case 0:
						useXRechnung = (is_KOSIT || ZUGFeRDData.VersionProperties.IsKosit);
						break;
					case 1:
						forecedGuidelineSpecifiedDocumentContextParameter = "";
						result = true;
						return result;
					case 2:
						useXRechnung = false;
						break;
					case 3:
						useXRechnung = true;
						break;
					default:
						Last_Error = "ForceEN16931Guideline: unknown Mode " + Convert.ToString(Mode) + " (use -1, 0, 1 or 2)";
						result = false;
						return result;
				}
				// The XRechnung branch also sets both KoSIT flags and, only when the business
				// process parameter is blank, fills in a default value. An existing business
				// process parameter is kept.
				if (useXRechnung)
				{
					forecedGuidelineSpecifiedDocumentContextParameter = "urn:cen.eu:en16931:2017#compliant#urn:xeinkauf.de:kosit:xrechnung_3.0";
					is_KOSIT = true;
					ZUGFeRDData.VersionProperties.IsKosit = true;
					ZUGFeRDData.VersionProperties.IsXRechnung = true;
					if (ZUGFeRDData.SpecifiedExchangedDocumentContext.BusinessProcessSpecifiedDocumentContextParameter == null || ZUGFeRDData.SpecifiedExchangedDocumentContext.BusinessProcessSpecifiedDocumentContextParameter.Trim() == "")
					{
						ZUGFeRDData.SpecifiedExchangedDocumentContext.BusinessProcessSpecifiedDocumentContextParameter = "urn:fdc:peppol.eu:2017:poacc:billing:01:1.0";
					}
				}
				else
				{
					forecedGuidelineSpecifiedDocumentContextParameter = "urn:cen.eu:en16931:2017";
				}
				// The forced value is also copied into the string form of the guideline parameter,
				// so it takes effect here as well as through the stored field.
				ZUGFeRDData.SpecifiedExchangedDocumentContext.GuidelineSpecifiedDocumentContextParameterSTR = forecedGuidelineSpecifiedDocumentContextParameter;
				// When the context parameter equals the extended profile, a warning is added but
				// the call still succeeds and returns true.
				if (ZUGFeRDData.SpecifiedExchangedDocumentContext.GuidelineSpecifiedDocumentContextParameter == iXML.ZUGFeRDProfile.extended)
				{
					QA_AddWarning("ForceEN16931Guideline: BT-24 is written as " + (useXRechnung ? "XRechnung 3.0" : "EN 16931") + " although the invoice contains Factur-X EXTENDED fields. KoSIT-based validators report them as warnings; validators that use the Factur-X EN 16931 schema (e.g. Mustang) reject the file.");
				}
				result = true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				Last_Error = "ForceEN16931Guideline: " + ex2.Message;
				result = false;
				ProjectData.ClearProjectError();
			}
			return result;
		}

		bool iXML.ForceEN16931Guideline(int Mode)
		{
			return ForceEN16931Guideline(Mode);
		}

		bool _XML.ForceEN16931Guideline(int Mode)
		{
			return ForceEN16931Guideline(Mode);
		}

		/// <summary>
		/// Returns -1 when the check cannot run: no licence, missing file, no embedded invoice XML
		/// or an exception. Otherwise it returns the Verdict of PdfTextCheck.Compare. The report
		/// text for every outcome is left in QA_PdfTextCheckReportText and read through
		/// PDFTextCheckReport.
		/// </summary>
		public virtual int CheckPDFTextAgainstXML(string PDFPath, string LicenseKey = "")
		{
			// Both outputs are reset first so that no text from a previous run survives an early
			// return.
			QA_PdfTextCheckReportText = "";
			Last_Error = "";
			int result;
			try
			{
				if (LicenseKey == null)
				{
					LicenseKey = "";
				}
				// The key is normalised by removing spaces, trimming and upper-casing. A blank key
				// falls back first to LicenseString and then to PlainHelper.DotNetLicenseKey. A
				// key accepted by get_Licensed is stored in both places for later calls.
				LicenseKey = Strings.Trim(Strings.Replace(LicenseKey, " ", "", 1, -1, CompareMethod.Binary)).ToUpper();
				if (LicenseKey == "")
				{
					LicenseKey = LicenseString;
				}
				if (LicenseKey == "")
				{
					LicenseKey = PlainHelper.DotNetLicenseKey;
				}
				if (LicenseKey != "" && get_Licensed(LicenseKey))
				{
					LicenseString = LicenseKey;
					PlainHelper.DotNetLicenseKey = LicenseKey;
				}
				// QA_ValidationLicensed is the gate that decides whether the check runs. It is
				// called even when the key is blank or was rejected just above.
				if (!QA_ValidationLicensed(LicenseKey))
				{
					Last_Error = "License Problem";
					QA_PdfTextCheckReportText = "PDF text check: NOT CHECKABLE - License Problem";
					result = -1;
				}
				else
				{
					if (PDFPath == null)
					{
						PDFPath = "";
					}
					if (PDFPath.Trim() == "" || !File.Exists(PDFPath))
					{
						Last_Error = "CheckPDFTextAgainstXML: PDF file not found: " + PDFPath;
						QA_PdfTextCheckReportText = "PDF text check: NOT CHECKABLE - PDF file not found";
						result = -1;
					}
					else
					{
						string PDFPath2 = PDFPath;
						string LicenseKey2 = LicenseKey;
						int count = 0;
						// GetZUGFeRD_XMLfromPDF returns the raw XML bytes; count is passed by
						// reference and is not used afterwards.
						byte[] array = GetZUGFeRD_XMLfromPDF(PDFPath2, LicenseKey2, ref count);
						if (array == null || array.Length == 0)
						{
							// Any error text set by the extraction call is kept; the generic
							// message is used only when that call left Last_Error blank.
							if (Strings.Trim(Last_Error) == "")
							{
								Last_Error = "CheckPDFTextAgainstXML: no ZUGFeRD / Factur-X / XRechnung XML found in the PDF";
							}
							QA_PdfTextCheckReportText = "PDF text check: NOT CHECKABLE - no invoice XML found in the PDF";
							result = -1;
						}
						else
						{
							// Clears whatever the extraction call left in Last_Error once the XML
							// was found, so a successful comparison ends with no error text.
							Last_Error = "";
							string pageText = QA_ExtractPdfText(PDFPath);
							AlviNia.Validation.PdfTextCheckResult pdfTextCheckResult = AlviNia.Validation.PdfTextCheck.Compare(array, pageText);
							QA_PdfTextCheckReportText = pdfTextCheckResult.Report;
							result = pdfTextCheckResult.Verdict;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				Last_Error = "CheckPDFTextAgainstXML: " + ex2.Message;
				QA_PdfTextCheckReportText = "PDF text check: NOT CHECKABLE - " + ex2.Message;
				result = -1;
				ProjectData.ClearProjectError();
			}
			return result;
		}

		int iXML.CheckPDFTextAgainstXML(string PDFPath, string LicenseKey)
		{
			return CheckPDFTextAgainstXML(PDFPath, LicenseKey);
		}

		int _XML.CheckPDFTextAgainstXML(string PDFPath, string LicenseKey)
		{
			return CheckPDFTextAgainstXML(PDFPath, LicenseKey);
		}

		/// <summary>
		/// Never returns null, even before CheckPDFTextAgainstXML has been called.
		/// </summary>
		public string PDFTextCheckReport { get
		{
			return (QA_PdfTextCheckReportText == null) ? "" : QA_PdfTextCheckReportText;
		} }

		/// <summary>
		/// Builds one string of all page text: each non-empty text block is followed by a space and
		/// each page ends with CRLF. Any exception is swallowed and the text gathered up to that
		/// point is returned, so a failing library call can yield partial or empty text.
		/// </summary>
		private string QA_ExtractPdfText(string PDFPath)
		{
			StringBuilder stringBuilder = new StringBuilder();
			try
			{
				EldeRia.EldeRia.SelravioPDFNewLib selravioPDFNewLib = new EldeRia.EldeRia.SelravioPDFNewLib("", "", "", false, false);
				string pdfPassword = "";
				EldeRia.EldeRia.SelravioPDFNewLib.PDFDocument documentContent = selravioPDFNewLib.GetDocumentContent(ref PDFPath, ref pdfPassword);
				if (documentContent.PDFPages != null)
				{
					EldeRia.EldeRia.SelravioPDFNewLib.PDFPage[] pDFPages = documentContent.PDFPages;
					foreach (EldeRia.EldeRia.SelravioPDFNewLib.PDFPage pDFPage in pDFPages)
					{
						if (pDFPage.TextBlocks != null)
						{
							EldeRia.EldeRia.SelravioPDFNewLib.PDFTextBlock[] textBlocks = pDFPage.TextBlocks;
							foreach (EldeRia.EldeRia.SelravioPDFNewLib.PDFTextBlock pDFTextBlock in textBlocks)
							{
								string blockText = pDFTextBlock.TextContent;
								if (blockText != null)
								{
									blockText = blockText.Trim();
									// Blocks wrapped in quotes are unwrapped, and doubled quotes
									// are then collapsed. For example "Total ""net""" first loses
									// its outer pair to give Total ""net"", which then becomes
									// Total "net". A lone quote of length 1 is not unwrapped.
									if (blockText.Length > 1 && blockText.StartsWith("\"") && blockText.EndsWith("\""))
									{
										blockText = blockText.Substring(1, blockText.Length - 2);
									}
									blockText = blockText.Replace("\"\"", "\"");
									if (blockText != "")
									{
										stringBuilder.Append(blockText);
										stringBuilder.Append(" ");
									}
								}
							}
						}
						stringBuilder.Append("\r\n");
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Records an exemption reason and code on IncludedTradeTax[0] of one advance payment, with
		/// -1 meaning the last one. Unlike the two charge setters above, it does not change the
		/// profile. It refuses payments whose first included tax has a blank calculated amount.
		/// </summary>
		public virtual bool SetSpecifiedAdvancePaymentExemption(int Index, string ExemptionReason, string ExemptionReasonCode = "")
		{
			bool flag;
			try
			{
				if (ExemptionReason == null)
				{
					ExemptionReason = "";
				}
				if (ExemptionReasonCode == null)
				{
					ExemptionReasonCode = "";
				}
				if (Last_Error == null)
				{
					Last_Error = "";
				}
				int num = SpecifiedAdvancePaymentCount();
				if (Index == -1)
				{
					Index = num - 1;
				}
				if (Index < 0 || Index >= num)
				{
					Last_Error = "SetSpecifiedAdvancePaymentExemption: no advance payment with index " + Conversions.ToString(Index) + " (count " + Conversions.ToString(num) + ")";
					flag = false;
				}
				else
				{
					bool flag2 = false;
					// The payment qualifies only when an included tax exists and its calculated
					// amount text is non-blank; as the error text says, an exempt payment is
					// expected to carry 0.00 rather than an empty amount.
					if (ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Index].IncludedTradeTax != null && ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Index].IncludedTradeTax.Length > 0 && ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Index].IncludedTradeTax[0].CalculatedAmount.wx != null && Operators.CompareString(ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Index].IncludedTradeTax[0].CalculatedAmount.wx.Trim(), "", false) != 0)
					{
						flag2 = true;
					}
					if (!flag2)
					{
						Last_Error = "SetSpecifiedAdvancePaymentExemption: advance payment " + Conversions.ToString(Index) + " has no included tax (CalculatedTAXAmount of AddSpecifiedAdvancePayment was empty, use 0.00 for an exempt payment)";
						flag = false;
					}
					else
					{
						// This writes ExemptionReason, a different field from the Reason field
						// that the charge setters fill.
						ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Index].IncludedTradeTax[0].ExemptionReason = ExemptionReason.Trim();
						ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[Index].IncludedTradeTax[0].ExemptionReasonCode = ExemptionReasonCode.Trim();
						flag = true;
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				if (Last_Error == null)
				{
					Last_Error = "";
				}
				if (Operators.CompareString(Last_Error.Trim(), "", false) == 0)
				{
					Last_Error = "SetSpecifiedAdvancePaymentExemption: " + ex2.Message;
				}
				flag = false;
				ProjectData.ClearProjectError();
			}
			return flag;
		}

		bool iXML.SetSpecifiedAdvancePaymentExemption(int Index, string ExemptionReason, string ExemptionReasonCode)
		{
			return SetSpecifiedAdvancePaymentExemption(Index, ExemptionReason, ExemptionReasonCode);
		}

		bool _XML.SetSpecifiedAdvancePaymentExemption(int Index, string ExemptionReason, string ExemptionReasonCode)
		{
			return SetSpecifiedAdvancePaymentExemption(Index, ExemptionReason, ExemptionReasonCode);
		}

		/// <summary>
		/// Reads the exemption reason code of one included tax of one advance payment. Every
		/// negative or too-large index, a missing tax array, a null code or an exception yields an
		/// empty string instead of an error, so a blank result does not tell "no code" apart from
		/// "no such entry".
		/// </summary>
		public virtual string GetSpecifiedAdvancePaymentTaxExemptionReasonCode(int index, int TaxIndex)
		{
			string result;
			try
			{
				if (index < 0 || TaxIndex < 0)
				{
					result = "";
				}
				else if (index >= SpecifiedAdvancePaymentCount())
				{
					result = "";
				}
				else
				{
					if (ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[index].IncludedTradeTax == null)
					{
						result = "";
					}
					else if (TaxIndex >= ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[index].IncludedTradeTax.Length)
					{
						result = "";
					}
					else
					{
						string exemptionReasonCode = ZUGFeRDData.TradeSettlement.SpecifiedAdvancePayment[index].IncludedTradeTax[TaxIndex].ExemptionReasonCode;
						result = ((exemptionReasonCode == null) ? "" : exemptionReasonCode);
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

		string iXML.GetSpecifiedAdvancePaymentTaxExemptionReasonCode(int index, int TaxIndex)
		{
			return GetSpecifiedAdvancePaymentTaxExemptionReasonCode(index, TaxIndex);
		}

		string _XML.GetSpecifiedAdvancePaymentTaxExemptionReasonCode(int index, int TaxIndex)
		{
			return GetSpecifiedAdvancePaymentTaxExemptionReasonCode(index, TaxIndex);
		}

		[Serializable]
		[ComClass(InvoiceTradeItems.ClassId, InvoiceTradeItems.InterfaceId, InvoiceTradeItems.EventsId)]
		[ComVisible(true)]
		[ClassInterface(ClassInterfaceType.None)]
		[Guid(InvoiceTradeItems.ClassId)]
		public partial class InvoiceTradeItems : InvoiceTradeItems._InvoiceTradeItems, ISerializable
		{
			/// <summary>
			/// Fixed COM identities used by the ComClass and Guid attributes; changing any of them
			/// gives the class a new COM identity, so clients registered against the old one no
			/// longer find it.
			/// </summary>
			public const string ClassId = "47917691-C8E3-45F1-8959-74BD19400BD0";

			public const string InterfaceId = "43DBB408-837F-4EBA-89DA-7F13EDE42599";

			public const string EventsId = "4D250546-0022-406A-A676-8B1922B0D117";

			/// <summary>
			/// The array passed to the constructor; Items returns this same array reference, and
			/// set_Item writes into it.
			/// </summary>
			private iXML.TradeItem[] _TradeItems;

			/// <summary>
			/// Holds the wrapper most recently returned by get_Item or passed to set_Item.
			/// </summary>
			private InvoiceTradeItem _WorkItem;

			public InvoiceTradeItems(ref iXML.TradeItem[] TradeItems)
			{
				Information.Err().Clear();
				_TradeItems = TradeItems;
			}

			public iXML.TradeItem[] Items
			{
				get
				{
					Information.Err().Clear();
					return _TradeItems;
				}
			}

			/// <summary>
			/// Creates a new InvoiceTradeItem on every call, so two calls with the same Index
			/// return different wrapper objects. An out-of-range Index throws from the array
			/// access.
			/// </summary>
			public InvoiceTradeItem get_Item(int Index)
			{
				_WorkItem = new InvoiceTradeItem(ref _TradeItems[Index]);
				return _WorkItem;
			}

			/// <summary>
			/// Stores value.Item into the array slot, so an item edited through a wrapper is
			/// written back to the array here.
			/// </summary>
			public void set_Item(int Index, InvoiceTradeItem value)
			{
				_WorkItem = value;
				_TradeItems[Index] = value.Item;
			}

			[Serializable]
			[ComClass(InvoiceTradeItem.ClassId, InvoiceTradeItem.InterfaceId, InvoiceTradeItem.EventsId)]
			[ComVisible(true)]
			[ClassInterface(ClassInterfaceType.None)]
			[Guid(InvoiceTradeItem.ClassId)]
			public partial class InvoiceTradeItem : InvoiceTradeItem._InvoiceTradeItem, ISerializable
			{
				/// <summary>
				/// COM identities of the item wrapper, used by its ComClass and Guid attributes in
				/// the same way as the ones above.
				/// </summary>
				public const string ClassId = "B842D0CE-9998-473C-90FB-615341966032";

				public const string InterfaceId = "0E1625C3-C589-4833-8688-111BAE3D8574";

				public const string EventsId = "D939DA30-AE5E-48B3-8E69-EB539CA438C7";

				/// <summary>
				/// The trade item that every property below reads and writes.
				/// </summary>
				private iXML.TradeItem _T_Item;

				public InvoiceTradeItem(ref iXML.TradeItem T_Item)
				{
					Information.Err().Clear();
					_T_Item = T_Item;
				}

				public iXML.TradeItem Item
				{
					get
					{
						Information.Err().Clear();
						return _T_Item;
					}
				}

				public iXML.TradeItemNote[] TradeItemNotes
				{
					get
					{
						return _T_Item.Note;
					}
					set
					{
						_T_Item.Note = value;
					}
				}

				/// <summary>
				/// Indexes straight into Note, so a null note array or an out-of-range Index throws
				/// to the caller.
				/// </summary>
				public iXML.TradeItemNote get_TradeItemNote(int Index)
				{
					return _T_Item.Note[Index];
				}

				public void set_TradeItemNote(int Index, iXML.TradeItemNote value)
				{
					_T_Item.Note[Index] = value;
				}

				public iXML.TradeAgreement TradeAgreement
				{
					get
					{
						return _T_Item.TradeAgreement;
					}
					set
					{
						_T_Item.TradeAgreement = value;
					}
				}

				public iXML.TradeDelivery TradeDelivery
				{
					get
					{
						return _T_Item.TradeDelivery;
					}
					set
					{
						_T_Item.TradeDelivery = value;
					}
				}

				public iXML.TradeItemSettlement TradeSettlement
				{
					get
					{
						return _T_Item.TradeSettlement;
					}
					set
					{
						_T_Item.TradeSettlement = value;
					}
				}

				public iXML.TradeProduct TradeProduct
				{
					get
					{
						return _T_Item.TradeProduct;
					}
					set
					{
						_T_Item.TradeProduct = value;
					}
				}

				/// <summary>
				/// These flattened product properties go through TradeProduct and its nested
				/// members without checks, so each one needs those members to be present.
				/// </summary>
				public string TradeProductSellerAssignedID
				{
					get
					{
						return _T_Item.TradeProduct.SellerAssignedID;
					}
					set
					{
						_T_Item.TradeProduct.SellerAssignedID = value;
					}
				}

				public string TradeProductBuyerAssignedID
				{
					get
					{
						return _T_Item.TradeProduct.BuyerAssignedID;
					}
					set
					{
						_T_Item.TradeProduct.BuyerAssignedID = value;
					}
				}

				public string TradeProductGlobalID
				{
					get
					{
						return _T_Item.TradeProduct.GlobalID.GlobalID;
					}
					set
					{
						_T_Item.TradeProduct.GlobalID.GlobalID = value;
					}
				}

				public string TradeProductGlobalIDschemeID
				{
					get
					{
						return _T_Item.TradeProduct.GlobalID.GlobalID_schemeID;
					}
					set
					{
						_T_Item.TradeProduct.GlobalID.GlobalID_schemeID = value;
					}
				}

				public string TradeProductName
				{
					get
					{
						return _T_Item.TradeProduct.Name.Value;
					}
					set
					{
						_T_Item.TradeProduct.Name.Value = value;
					}
				}

				public string TradeProductNameLanguageID
				{
					get
					{
						return _T_Item.TradeProduct.Name.LanguageID;
					}
					set
					{
						_T_Item.TradeProduct.Name.LanguageID = value;
					}
				}

				public string TradeProductDescriptionLanguageID
				{
					get
					{
						return _T_Item.TradeProduct.Description.LanguageID;
					}
					set
					{
						_T_Item.TradeProduct.Description.LanguageID = value;
					}
				}

				/// <summary>
				/// Unlike the other setters, this one clears the Visual Basic Err object before
				/// assigning.
				/// </summary>
				public string PositionNumber_LineID
				{
					get
					{
						return _T_Item.PositionNumber_LineID;
					}
					set
					{
						Information.Err().Clear();
						_T_Item.PositionNumber_LineID = value;
					}
				}
			}
		}
	}
}
