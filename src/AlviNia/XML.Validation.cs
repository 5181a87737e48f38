/*
 * Validates invoice XML and signs PDFs for the partial XML class, and keeps the error, warning and
 * result state that later getters read back. XSD checks gather their messages in _errors, and the
 * invoice checks put theirs in one shared InvoiceValidation object that the Validation* members
 * query. License keys are settled the same way in SignPDFRemoteBytes and QA_ValidateInvoice: use
 * the key passed in, else LicenseString, else PlainHelper.DotNetLicenseKey, and store an accepted
 * key back in both places. Date helpers turn format-102 dates into YYYYMMDD and record each change
 * as a warning through QA_AddWarning. Each explicit interface member forwards to its virtual
 * public method, so an override applies to all three ways of calling it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Linq;
using System.Reflection;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace AlviNia
{
	public partial class XML : XML._XML, iXML, ISerializable, IDisposable
	{
		private bool ValidateXml_AgainstXsd(string xmlPath, string xsdPath, string schemaNamespace)
		{
			// The list is replaced on every call, so the errors from the previous run are gone
			// before the new file is read.
			this._errors = new List<string>();
			try
			{
				XmlReaderSettings settings = new XmlReaderSettings();
				settings.ValidationType = ValidationType.Schema;
				// A null target namespace makes the schema set take the namespace from the XSD
				// itself.
				if (string.IsNullOrEmpty(schemaNamespace))
				{
					settings.Schemas.Add(null, xsdPath);
				}
				else
				{
					settings.Schemas.Add(schemaNamespace, xsdPath);
				}
				// The handler collects each validation event instead of letting it throw, so a
				// single run reports every problem it finds.
				settings.ValidationEventHandler += new ValidationEventHandler(this.ValidationCallback);
				XmlReader reader = XmlReader.Create(xmlPath, settings);
				try
				{
					// The loop body is empty on purpose: reading each node to the end is what
					// triggers the schema checks and the callbacks.
					while (reader.Read())
					{
					}
				}
				finally
				{
					if (reader != null)
					{
						((IDisposable)reader).Dispose();
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				// A missing file, malformed XML or an unloadable schema lands here and is stored
				// as one more error, so the method returns false and does not throw.
				this._errors.Add("Exception: " + ex2.Message);
				ProjectData.ClearProjectError();
			}
			// Any entry, whatever its severity, makes the result false.
			return this._errors.Count == 0;
		}
		private void ValidationCallback(object sender, ValidationEventArgs e)
		{
			// Each entry has the form "Error: message" or "Warning: message".
			this._errors.Add(e.Severity.ToString() + ": " + e.Message);
		}

		public virtual List<string> GetXSDValidationErrors()
		{
			List<string> result;
			// Before any XSD validation has run, callers get a new empty list instead of null.
			// After a run they get the live _errors list itself.
			if (this._errors == null)
			{
				result = new List<string>();
			}
			else
			{
				result = this._errors;
			}
			return result;
		}

		List<string> iXML.GetXSDValidationErrors()
		{
			return this.GetXSDValidationErrors();
		}

		List<string> _XML.GetXSDValidationErrors()
		{
			return this.GetXSDValidationErrors();
		}

		public virtual void Dispose()
		{
			// Passing true tells Dispose(bool) to release the managed resources too.
			// SuppressFinalize then stops a finalizer from doing the work a second time.
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		void IDisposable.Dispose()
		{
			this.Dispose();
		}

		void _XML.Dispose()
		{
			this.Dispose();
		}

		protected virtual void Dispose(bool disposing)
		{
			// The disposed flag makes repeat calls do nothing.
			if (!this.disposed)
			{
				if (disposing)
				{
					// Each cleanup step has its own try block, so if one step fails the steps
					// after it still run.
					try
					{
						this.RestorLocale();
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						ProjectData.ClearProjectError();
					}
					try
					{
						GCSettings.LatencyMode = GCLatencyMode.Interactive;
					}
					catch (Exception ex3)
					{
						ProjectData.SetProjectError(ex3);
						ProjectData.ClearProjectError();
					}
					try
					{
						// Removing the handler keeps the AppDomain from holding a reference to
						// this instance after it is disposed.
						AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(this.MyHandler);
					}
					catch (Exception ex5)
					{
						ProjectData.SetProjectError(ex5);
						ProjectData.ClearProjectError();
					}
					try
					{
						if (this.pdf != null)
						{
							// pdf is set to null after UnloadAll, so a later dispose cannot unload
							// it again.
							this.pdf.UnloadAll();
							this.pdf = null;
						}
					}
					catch (Exception ex6)
					{
						ProjectData.SetProjectError(ex6);
						ProjectData.ClearProjectError();
					}
				}
				this.disposed = true;
			}
		}

		public virtual bool AddDeliveryNoteItem(int ItemIndex, string DocumentID, string DocumentDate = "", string DocumentDateFormat = "", string DeliveryNoteLineID = "")
		{
			bool result;
			try
			{
				// A null or blank DocumentID rejects the call before any item is touched.
				if (DocumentID == null || Operators.CompareString(DocumentID.Trim(), "", false) == 0)
				{
					result = false;
				}
				else if (this.ZUGFeRDData.TradeItems == null)
				{
					result = false;
				}
				else if (ItemIndex < 0 || ItemIndex > Information.UBound(this.ZUGFeRDData.TradeItems, 1))
				{
					result = false;
				}
				else
				{
					// Null optional arguments become empty strings, so the Trim calls below cannot
					// throw.
					if (DocumentDate == null)
					{
						DocumentDate = "";
					}
					if (DocumentDateFormat == null)
					{
						DocumentDateFormat = "";
					}
					if (DeliveryNoteLineID == null)
					{
						DeliveryNoteLineID = "";
					}
					// A format is looked up only when a date is given without a format. Otherwise
					// the caller's format is stored as given.
					if (Operators.CompareString(DocumentDate.Trim(), "", false) != 0 && Operators.CompareString(DocumentDateFormat.Trim(), "", false) == 0)
					{
						DocumentDateFormat = this.get_DateFormat(Strings.Trim(this.get_DateFormat(Strings.Trim(DocumentDate), Strings.Trim(DocumentDateFormat))), "102");
					}
					// The ID and line ID are trimmed, but the date is stored exactly as it was
					// passed.
					this.ZUGFeRDData.TradeItems[ItemIndex].DeliveryDocument.IssuerAssignedID = DocumentID.Trim();
					this.ZUGFeRDData.TradeItems[ItemIndex].DeliveryDocument.LineID = DeliveryNoteLineID.Trim();
					this.ZUGFeRDData.TradeItems[ItemIndex].DeliveryDocument.Document_Date = DocumentDate;
					this.ZUGFeRDData.TradeItems[ItemIndex].DeliveryDocument.Document_DateFormat = DocumentDateFormat;
					// Every successful call switches the whole document to the extended profile.
					this.ZUGFeRD_Profile = iXML.ZUGFeRDProfile.extended;
					result = true;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				// Any exception, such as an item whose DeliveryDocument is null, makes the method
				// return false.
				result = false;
				ProjectData.ClearProjectError();
			}
			return result;
		}

		bool iXML.AddDeliveryNoteItem(int ItemIndex, string DocumentID, string DocumentDate, string DocumentDateFormat, string DeliveryNoteLineID)
		{
			return this.AddDeliveryNoteItem(ItemIndex, DocumentID, DocumentDate, DocumentDateFormat, DeliveryNoteLineID);
		}

		bool _XML.AddDeliveryNoteItem(int ItemIndex, string DocumentID, string DocumentDate, string DocumentDateFormat, string DeliveryNoteLineID)
		{
			return this.AddDeliveryNoteItem(ItemIndex, DocumentID, DocumentDate, DocumentDateFormat, DeliveryNoteLineID);
		}

		public virtual bool SignPDFRemote(string InputPDFPath, string OutputPDFPath, string ServerURL, string UserName, string Password, [Optional, DefaultParameterValue("B-LTA")] string Level, [Optional, DefaultParameterValue("")] string Reason, [Optional, DefaultParameterValue("")] string Location, [Optional, DefaultParameterValue("")] string ContactInfo, [Optional, DefaultParameterValue(true)] bool DoOverWrite, [Optional, DefaultParameterValue("")] string LicenseKey, [Optional, DefaultParameterValue("")] ref string EffectiveLevel, int TimeoutSeconds = 120)
		{
			// EffectiveLevel is cleared first, so callers never see a value left over from an
			// earlier call.
			EffectiveLevel = "";
			bool result;
			try
			{
				if (InputPDFPath == null || Operators.CompareString(InputPDFPath.Trim(), "", false) == 0)
				{
					this.Last_Error = "SignPDFRemote: InputPDFPath is empty";
					result = false;
				}
				else if (!File.Exists(InputPDFPath))
				{
					this.Last_Error = "SignPDFRemote: input PDF not found: " + InputPDFPath;
					result = false;
				}
				else
				{
					if (OutputPDFPath == null || Operators.CompareString(OutputPDFPath.Trim(), "", false) == 0)
					{
						// With no output path the input file is signed in place. In that case
						// DoOverWrite=False always fails, because the input file exists.
						OutputPDFPath = InputPDFPath;
					}
					if (File.Exists(OutputPDFPath) && !DoOverWrite)
					{
						this.Last_Error = "SignPDFRemote: output PDF exists and DoOverWrite is False: " + OutputPDFPath;
						result = false;
					}
					else
					{
						byte[] signedBytes = this.SignPDFRemoteBytes(File.ReadAllBytes(InputPDFPath), ServerURL, UserName, Password, Level, Reason, Location, ContactInfo, LicenseKey, ref EffectiveLevel, TimeoutSeconds);
						// SignPDFRemoteBytes has already set Last_Error when it returns null.
						if (signedBytes == null)
						{
							result = false;
						}
						else
						{
							// The signed bytes go to a temporary file first, so a failed write
							// leaves the existing output untouched. Only then is the old output
							// deleted and the temporary file moved into its place.
							string tempPath = OutputPDFPath + ".signing.tmp";
							File.WriteAllBytes(tempPath, signedBytes);
							if (File.Exists(OutputPDFPath))
							{
								File.Delete(OutputPDFPath);
							}
							File.Move(tempPath, OutputPDFPath);
							result = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				this.Last_Error = "SignPDFRemote: " + ex2.Message;
				result = false;
				ProjectData.ClearProjectError();
			}
			return result;
		}

		bool iXML.SignPDFRemote(string InputPDFPath, string OutputPDFPath, string ServerURL, string UserName, string Password, string Level, string Reason, string Location, string ContactInfo, bool DoOverWrite, string LicenseKey, ref string EffectiveLevel, int TimeoutSeconds)
		{
			return this.SignPDFRemote(InputPDFPath, OutputPDFPath, ServerURL, UserName, Password, Level, Reason, Location, ContactInfo, DoOverWrite, LicenseKey, ref EffectiveLevel, TimeoutSeconds);
		}

		bool _XML.SignPDFRemote(string InputPDFPath, string OutputPDFPath, string ServerURL, string UserName, string Password, string Level, string Reason, string Location, string ContactInfo, bool DoOverWrite, string LicenseKey, ref string EffectiveLevel, int TimeoutSeconds)
		{
			return this.SignPDFRemote(InputPDFPath, OutputPDFPath, ServerURL, UserName, Password, Level, Reason, Location, ContactInfo, DoOverWrite, LicenseKey, ref EffectiveLevel, TimeoutSeconds);
		}

		public virtual byte[] SignPDFRemoteBytes(byte[] PDFData, string ServerURL, string UserName, string Password, [Optional, DefaultParameterValue("B-LTA")] string Level, [Optional, DefaultParameterValue("")] string Reason, [Optional, DefaultParameterValue("")] string Location, [Optional, DefaultParameterValue("")] string ContactInfo, [Optional, DefaultParameterValue("")] string LicenseKey, [Optional, DefaultParameterValue("")] ref string EffectiveLevel, int TimeoutSeconds = 120)
		{
			EffectiveLevel = "";
			byte[] result;
			try
			{
				if (LicenseKey == null)
				{
					LicenseKey = "";
				}
				// Spaces are removed and the key is uppercased. For example, "ab cd" becomes
				// "ABCD" before the fallbacks are tried.
				LicenseKey = Strings.Trim(Strings.Replace(LicenseKey, " ", "", 1, -1, CompareMethod.Binary)).ToUpper();
				if (Operators.CompareString(LicenseKey, "", false) == 0)
				{
					LicenseKey = this.LicenseString;
				}
				if (Operators.CompareString(LicenseKey, "", false) == 0)
				{
					LicenseKey = PlainHelper.DotNetLicenseKey;
				}
				// An accepted key is stored both on this instance and in PlainHelper, so later
				// calls without a key reuse it.
				if (Operators.CompareString(LicenseKey, "", false) != 0 && this.get_Licensed(LicenseKey))
				{
					this.LicenseString = LicenseKey;
					PlainHelper.DotNetLicenseKey = LicenseKey;
				}
				// The check reads the _licensed field, not the result of the get_Licensed call
				// above.
				if (!this._licensed)
				{
					this.Last_Error = "License Problem";
					result = null;
				}
				else
				{
					string sealTimestampServer = "";
					string sealMessage = "";
					string sealError = "";
					// Seal reports problems through sealError and returns null on failure. The
					// timestamp server and message outputs are not used here.
					byte[] sealedBytes = CscRemoteCore.Seal(PDFData, ServerURL, UserName, Password, Level, "", Reason, Location, ContactInfo, TimeoutSeconds, 0, ref sealTimestampServer, ref EffectiveLevel, ref sealMessage, ref sealError);
					if (sealedBytes == null)
					{
						// A null result is passed back to the caller, and the cause is kept in
						// Last_Error.
						this.Last_Error = "SignPDFRemote: " + sealError;
					}
					result = sealedBytes;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				this.Last_Error = "SignPDFRemote: " + ex2.Message;
				result = null;
				ProjectData.ClearProjectError();
			}
			return result;
		}

		byte[] iXML.SignPDFRemoteBytes(byte[] PDFData, string ServerURL, string UserName, string Password, string Level, string Reason, string Location, string ContactInfo, string LicenseKey, ref string EffectiveLevel, int TimeoutSeconds)
		{
			return this.SignPDFRemoteBytes(PDFData, ServerURL, UserName, Password, Level, Reason, Location, ContactInfo, LicenseKey, ref EffectiveLevel, TimeoutSeconds);
		}

		byte[] _XML.SignPDFRemoteBytes(byte[] PDFData, string ServerURL, string UserName, string Password, string Level, string Reason, string Location, string ContactInfo, string LicenseKey, ref string EffectiveLevel, int TimeoutSeconds)
		{
			return this.SignPDFRemoteBytes(PDFData, ServerURL, UserName, Password, Level, Reason, Location, ContactInfo, LicenseKey, ref EffectiveLevel, TimeoutSeconds);
		}

		private static byte[] QA_ReadAll(Stream s)
		{
			byte[] result;
			// A null stream gives null, while an empty stream gives an empty array.
			if (s == null)
			{
				result = null;
			}
			else
			{
				MemoryStream rootMs = new MemoryStream();
				try
				{
					byte[] buffer = new byte[81920];
					int read;
					// The stream is copied in 81920-byte chunks until Read returns 0, so a partial
					// read only adds another pass through the loop.
					for (read = s.Read(buffer, 0, buffer.Length); read > 0; read = s.Read(buffer, 0, buffer.Length))
					{
						rootMs.Write(buffer, 0, read);
					}
					result = rootMs.ToArray();
				}
				finally
				{
					if (rootMs != null)
					{
						((IDisposable)rootMs).Dispose();
					}
				}
			}
			return result;
		}

		private static string NormalizeDate102(string Value, ref bool Changed)
		{
			// Changed is true only when a parse actually rewrote the value.
			Changed = false;
			string result;
			if (Value == null)
			{
				result = "";
			}
			else
			{
				string trimmed = Value.Trim();
				if (Operators.CompareString(trimmed, "", false) == 0)
				{
					// A blank value is returned untouched, including its whitespace, and Changed
					// stays false.
					result = Value;
				}
				else
				{
					// Eight digits are taken as YYYYMMDD already and returned trimmed, with
					// Changed false. The digits are not checked as a real date, so "20241399"
					// passes unchanged.
					if (trimmed.Length == 8)
					{
						bool allDigits = true;
						foreach (char dc in trimmed) { if (!char.IsDigit(dc)) { allDigits = false; break; } }
						if (allDigits) { return trimmed; }
					}
					try
					{
						CultureInfo ci = (CultureInfo)CultureInfo.InvariantCulture.Clone();
						DateTime dt;
						// With TwoDigitYearMax at 2079, two-digit years map into 1980–2079: 79
						// becomes 2079 and 80 becomes 1980. The clone is what makes the culture
						// writable.
						try { ci.DateTimeFormat.Calendar.TwoDigitYearMax = 2079; } catch { }
						if (DateTime.TryParseExact(trimmed, XML.Date102InputFormats, ci, System.Globalization.DateTimeStyles.AllowWhiteSpaces, out dt))
						{
							Changed = true;
							// A date that parses is written as yyyyMMdd, so the 15 March 2024
							// becomes "20240315".
							return dt.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
						}
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						ProjectData.ClearProjectError();
					}
					// A value that cannot be parsed comes back exactly as passed, not trimmed.
					result = Value;
				}
			}
			return result;
		}

		private static string Docx_FormatDate(string Value)
		{
			string result;
			if (Value == null)
			{
				result = "";
			}
			else
			{
				try
				{
					bool fdChanged = false;
					// The first attempt removes every space, so a date typed with gaps can still
					// match. If that does not convert, the trimmed original is tried next.
					string compactValue = NormalizeDate102(Value.Replace(" ", "").Trim(), ref fdChanged);
					if (!fdChanged) { compactValue = NormalizeDate102(Value.Trim(), ref fdChanged); }
					DateTime dtInvar;
					// Only an eight-digit yyyyMMdd result is shown as dd.MM.yyyy. For example,
					// "20240315" becomes "15.03.2024". Anything else falls through to the trimmed
					// input.
					if (DateTime.TryParseExact(compactValue.Trim(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtInvar))
					{
						return dtInvar.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					ProjectData.ClearProjectError();
				}
				result = Value.Trim();
			}
			return result;
		}

		private void NormalizeDateTimeStrings(XmlDocument Doc)
		{
			try
			{
				if (Doc != null)
				{
					// The wildcard tag name returns every element, and matching on LocalName finds
					// DateTimeString whatever its namespace prefix.
					XmlNodeList nodes = Doc.GetElementsByTagName("*");
					foreach (object obj in nodes)
					{
						XmlNode node = (XmlNode)obj;
						if (Operators.CompareString(node.LocalName, "DateTimeString", false) == 0 && node.Attributes != null)
						{
							XmlAttribute formatAttr = node.Attributes["format"];
							// Only elements whose format attribute is "102", after trimming, are
							// checked.
							if (formatAttr != null && formatAttr.Value != null && Operators.CompareString(formatAttr.Value.Trim(), "102", false) == 0)
							{
								string innerText = node.InnerText;
								if (innerText != null && Operators.CompareString(innerText.Trim(), "", false) != 0)
								{
									bool normChanged = false;
									string normalized = XML.NormalizeDate102(innerText, ref normChanged);
									if (normChanged)
									{
										// A converted value replaces the element text and a
										// warning is added, so the caller learns the input was
										// changed.
										node.InnerText = normalized;
										this.QA_AddWarning("Date '" + innerText.Trim() + "' was converted to format 102 (YYYYMMDD): " + normalized + " - please pass dates as YYYYMMDD");
									}
									else if (normalized.Trim().Length != 8)
									{
										this.QA_AddWarning("Date '" + innerText.Trim() + "' is not in format 102 (YYYYMMDD) and could not be converted - the invoice will not pass validation");
									}
								}
							}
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

		private void QA_AddWarning(string Text)
		{
			try
			{
				if (Text != null && Operators.CompareString(Text.Trim(), "", false) != 0)
				{
					if (this.QA_LastWarning == null) { this.QA_LastWarning = ""; }
					// The check is a substring test, so a text already contained in
					// QA_LastWarning, even inside a longer warning, is not added a second time.
					if (!this.QA_LastWarning.Contains(Text))
					{
						// Warnings are joined with CRLF, and there is no separator before the
						// first one.
						if (Operators.CompareString(this.QA_LastWarning, "", false) != 0) { this.QA_LastWarning = this.QA_LastWarning + "\r\n"; }
						this.QA_LastWarning = this.QA_LastWarning + Text;
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		// Caller name for diagnostics.
		private static string QA_CallerName(int Depth)
		{
			string result;
			try
			{
				// Depth 0 is this method itself and Depth 1 is its direct caller.
				MethodBase method = new StackFrame(Depth).GetMethod();
				if (method == null)
				{
					// When no method can be found, or an exception occurs, the result is an empty
					// string.
					result = "";
				}
				else
				{
					result = method.Name;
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

		public string get_LastWarning()
		{
			string result;
			// Callers always get a string, never null.
			if (this.QA_LastWarning == null)
			{
				result = "";
			}
			else
			{
				result = this.QA_LastWarning;
			}
			return result;
		}

		private AlviNia.Validation.InvoiceValidation QA_ValidationResult()
		{
			// The validation object is created the first time it is needed and then reused. Every
			// Validation* member reads from it, so they show the result of the most recent
			// QA_ValidateInvoice run.
			if (this.QA_Validation == null)
			{
				this.QA_Validation = new AlviNia.Validation.InvoiceValidation();
			}
			return this.QA_Validation;
		}

		private bool QA_ValidationLicensed(string LicenseKey)
		{
			try
			{
				List<string> candidates = new List<string>();
				string[] sources = new string[] { LicenseKey, this.LicenseString, PlainHelper.DotNetLicenseKey };
				foreach (string source in sources)
				{
					if (source != null)
					{
						// Spaces and single and double quotes are removed and the key is
						// uppercased. Keys that are empty or already seen are skipped, so each
						// distinct key is checked once.
						string key = Strings.Trim(Strings.Replace(Strings.Replace(Strings.Replace(source, " ", "", 1, -1, CompareMethod.Binary), "'", "", 1, -1, CompareMethod.Binary), "\"", "", 1, -1, CompareMethod.Binary)).ToUpper();
						if (Operators.CompareString(key, "", false) != 0 && !candidates.Contains(key))
						{
							candidates.Add(key);
						}
					}
				}
				foreach (string candidate in candidates)
				{
					LicKey.Products product = this.LK.get_LicenseProduct(candidate, false);
					// Any of these three products allows validation.
					if (product == LicKey.Products.ZUGFeRD || product == LicKey.Products.ZUGFeRDsdk || product == LicKey.Products.PDFViewer)
					{
						return true;
					}
				}
				// If no key matches, a registry licence for any of the same products with a count
				// above zero also allows validation.
				LicKey.Products[] registryProducts = new LicKey.Products[] { LicKey.Products.ZUGFeRDsdk, LicKey.Products.ZUGFeRD, LicKey.Products.PDFViewer };
				foreach (LicKey.Products registryProduct in registryProducts)
				{
					if (LicKey.get_LicensedUserFromRegistry(registryProduct) > 0L)
					{
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				ProjectData.ClearProjectError();
			}
			// An exception while checking counts as not licensed.
			return false;
		}

		private bool QA_ValidateInvoice(int Kind, string Source, string LicenseKey, string Caller)
		{
			bool result;
			AlviNia.Validation.InvoiceValidation validation = this.QA_ValidationResult();
			// The previous results are reset before any check, so an early return never leaves old
			// messages visible.
			validation.Reset();
			this.Last_Error = "";
			try
			{
				if (LicenseKey == null)
				{
					LicenseKey = "";
				}
				LicenseKey = Strings.Trim(Strings.Replace(LicenseKey, " ", "", 1, -1, CompareMethod.Binary)).ToUpper();
				if (Operators.CompareString(LicenseKey, "", false) == 0)
				{
					LicenseKey = this.LicenseString;
				}
				if (Operators.CompareString(LicenseKey, "", false) == 0)
				{
					LicenseKey = PlainHelper.DotNetLicenseKey;
				}
				// The key is settled and stored as in SignPDFRemoteBytes, but access is decided by
				// QA_ValidationLicensed, which accepts more products and sources.
				if (Operators.CompareString(LicenseKey, "", false) != 0 && this.get_Licensed(LicenseKey))
				{
					this.LicenseString = LicenseKey;
					PlainHelper.DotNetLicenseKey = LicenseKey;
				}
				if (!this.QA_ValidationLicensed(LicenseKey))
				{
					this.Last_Error = "License Problem";
					return false;
				}
				if (Source == null)
				{
					Source = "";
				}
				byte[] xmlData = null;
				// Kind 0 reads an XML file and Kind 1 pulls the XML out of a PDF. Any other value
				// treats Source as the XML text itself.
				switch (Kind)
				{
					case 0:
						if (Operators.CompareString(Source.Trim(), "", false) == 0 || !File.Exists(Source))
						{
							this.Last_Error = Caller + ": XML file not found: " + Source;
							return false;
						}
						xmlData = File.ReadAllBytes(Source);
						break;
					case 1:
						{
							if (Operators.CompareString(Source.Trim(), "", false) == 0 || !File.Exists(Source))
							{
								this.Last_Error = Caller + ": PDF file not found: " + Source;
								return false;
							}
							int extractResult = 0;
							xmlData = this.GetZUGFeRD_XMLfromPDF(Source, LicenseKey, ref extractResult);
							if (xmlData == null || xmlData.Length == 0)
							{
								// If the extraction has already set Last_Error, that more specific
								// message is kept. Otherwise a general message is added.
								if (Operators.CompareString(Strings.Trim(this.Last_Error), "", false) == 0)
								{
									this.Last_Error = Caller + ": no ZUGFeRD / Factur-X / XRechnung XML found in the PDF";
								}
								return false;
							}
							// Last_Error is cleared after a successful extraction, so a leftover
							// message cannot mix into the result.
							this.Last_Error = "";
							break;
						}
					default:
						if (Operators.CompareString(Source.Trim(), "", false) == 0)
						{
							this.Last_Error = Caller + ": XMLText is empty";
							return false;
						}
						// The XML text is encoded as UTF-8 without a byte-order mark.
						xmlData = new UTF8Encoding(false).GetBytes(Source);
						break;
				}
				if (Kind == 1)
				{
					// The PDF check reads the file again and gets the PDF bytes together with the
					// extracted XML.
					result = validation.RunPdf(File.ReadAllBytes(Source), xmlData);
				}
				else
				{
					result = validation.Run(xmlData);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				// The results are reset again, so a run that failed partway does not leave partial
				// messages for the getters.
				validation.Reset();
				this.Last_Error = Caller + ": " + ex2.Message;
				result = false;
				ProjectData.ClearProjectError();
			}
			return result;
		}

		public virtual bool ValidateInvoiceXML(string XMLPath, string LicenseKey = "")
		{
			// The caller name is used as the prefix of every Last_Error message from this run.
			return this.QA_ValidateInvoice(0, XMLPath, LicenseKey, "ValidateInvoiceXML");
		}

		bool iXML.ValidateInvoiceXML(string XMLPath, string LicenseKey)
		{
			return this.ValidateInvoiceXML(XMLPath, LicenseKey);
		}

		bool _XML.ValidateInvoiceXML(string XMLPath, string LicenseKey)
		{
			return this.ValidateInvoiceXML(XMLPath, LicenseKey);
		}

		public virtual bool ValidateInvoicePDF(string PDFPath, string LicenseKey = "")
		{
			// Kind 1 selects the PDF path: the XML is extracted first, and then the PDF and XML
			// are validated together.
			return this.QA_ValidateInvoice(1, PDFPath, LicenseKey, "ValidateInvoicePDF");
		}

		bool iXML.ValidateInvoicePDF(string PDFPath, string LicenseKey)
		{
			return this.ValidateInvoicePDF(PDFPath, LicenseKey);
		}

		bool _XML.ValidateInvoicePDF(string PDFPath, string LicenseKey)
		{
			return this.ValidateInvoicePDF(PDFPath, LicenseKey);
		}

		public virtual bool ValidateInvoiceXMLString(string XMLText, string LicenseKey = "")
		{
			// Kind 2 falls into the default branch, which validates the string itself rather than
			// a path.
			return this.QA_ValidateInvoice(2, XMLText, LicenseKey, "ValidateInvoiceXMLString");
		}

		bool iXML.ValidateInvoiceXMLString(string XMLText, string LicenseKey)
		{
			return this.ValidateInvoiceXMLString(XMLText, LicenseKey);
		}

		bool _XML.ValidateInvoiceXMLString(string XMLText, string LicenseKey)
		{
			return this.ValidateInvoiceXMLString(XMLText, LicenseKey);
		}

		public string ValidationScenario { get
		{
			return this.QA_ValidationResult().Scenario;
		} }

		public int ValidationErrorCount { get
		{
			// Only messages at the "error" level are counted here. Warnings are counted by the
			// next property.
			return this.QA_ValidationResult().Count("error");
		} }

		public int ValidationWarningCount { get
		{
			return this.QA_ValidationResult().Count("warning");
		} }

		public int ValidationMessageCount { get
		{
			// This count covers every message, whatever its level, so it also sets the index range
			// for the message getters.
			return this.QA_ValidationResult().Messages.Count;
		} }

		public virtual string ValidationMessageID(int Index)
		{
			string result;
			AlviNia.Validation.ValidationMessage message = this.QA_ValidationResult().MessageAt(Index);
			// If MessageAt gives null, the result is an empty string.
			if (message == null)
			{
				result = "";
			}
			else
			{
				result = message.RuleId;
			}
			return result;
		}

		string iXML.ValidationMessageID(int Index)
		{
			return this.ValidationMessageID(Index);
		}

		string _XML.ValidationMessageID(int Index)
		{
			return this.ValidationMessageID(Index);
		}

		public virtual string ValidationMessageLevel(int Index)
		{
			string result;
			AlviNia.Validation.ValidationMessage message = this.QA_ValidationResult().MessageAt(Index);
			// If MessageAt gives null, the level is an empty string as well.
			if (message == null)
			{
				result = "";
			}
			else
			{
				result = message.VerdictLevel;
			}
			return result;
		}

		string iXML.ValidationMessageLevel(int Index)
		{
			return this.ValidationMessageLevel(Index);
		}

		string _XML.ValidationMessageLevel(int Index)
		{
			return this.ValidationMessageLevel(Index);
		}
	}
}
