using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.Serialization;
using Microsoft.VisualBasic;

namespace AlviNia
{
	[Serializable]
	[ComClass("0ecc45d8-92cc-4067-a86a-a7b586d13edf", "34662085-f178-4a0f-ab5c-a8efb104c336", "03C040BC-FE37-4fee-A950-B88B0F31D5BF")]
	[ComVisible(true)]
	[ComSourceInterfaces(typeof(PDF.__PDF))]
	[Guid("0ecc45d8-92cc-4067-a86a-a7b586d13edf")]
	[ClassInterface(ClassInterfaceType.None)]
	internal partial class PDF : PDF._PDF, iPDF, ISerializable
	{
		public delegate void LicenseProblemEventHandler();

		public const string ClassId = "0ecc45d8-92cc-4067-a86a-a7b586d13edf";

		public const string InterfaceId = "34662085-f178-4a0f-ab5c-a8efb104c336";

		public const string EventsId = "03C040BC-FE37-4fee-A950-B88B0F31D5BF";

		private string _OwnerPass;

		private string _LicenseKey;

		private bool _Licensed;

		private string _LastError;

		public string TempSignFolder;

		private int _MaxSignFiles;

		private bool _CurrentlySigning;

		private bool StopLoops;

		public string PDF_SignFolder;

		private Thread[] SignThreads;

		private string PDFFileName;

		private SelravioPDF.NET.PDF pdf;

		private SelravioPDF.NET.PDF.File_Attachment[] FileAttachments;

		private int KeyCountBackup;

		private iPDF.SignFolderEventEventHandler SignFolderEventEvent;

		private iPDF.SigningStoppedEventHandler SigningStoppedEvent;

		private LicenseProblemEventHandler LicenseProblemEvent;

		private bool LockSignFolderGet;

		private bool LockSignFolderSet;

		public void MyHandler(object sender, UnhandledExceptionEventArgs args)
		{
			Information.Err().Clear();
		}

		public event iPDF.SignFolderEventEventHandler SignFolderEvent
		{
			add
			{
				// Lock-free add: a handler added on another thread between the read and the swap
				// makes the compare fail, and the loop retries with the new list, so no
				// subscription is lost.
				iPDF.SignFolderEventEventHandler current = SignFolderEventEvent;
				iPDF.SignFolderEventEventHandler previous;
				do
				{
					previous = current;
					iPDF.SignFolderEventEventHandler updated = (iPDF.SignFolderEventEventHandler)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref SignFolderEventEvent, updated, previous);
				}
				while (!ReferenceEquals(current, previous));
			}
			remove
			{
				// The remove loop uses the same compare-and-retry pattern as the add.
				iPDF.SignFolderEventEventHandler current = SignFolderEventEvent;
				iPDF.SignFolderEventEventHandler previous;
				do
				{
					previous = current;
					iPDF.SignFolderEventEventHandler updated = (iPDF.SignFolderEventEventHandler)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref SignFolderEventEvent, updated, previous);
				}
				while (!ReferenceEquals(current, previous));
			}
		}

		public event iPDF.SigningStoppedEventHandler SigningStopped
		{
			add
			{
				iPDF.SigningStoppedEventHandler current = SigningStoppedEvent;
				iPDF.SigningStoppedEventHandler previous;
				do
				{
					previous = current;
					iPDF.SigningStoppedEventHandler updated = (iPDF.SigningStoppedEventHandler)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref SigningStoppedEvent, updated, previous);
				}
				while (!ReferenceEquals(current, previous));
			}
			remove
			{
				iPDF.SigningStoppedEventHandler current = SigningStoppedEvent;
				iPDF.SigningStoppedEventHandler previous;
				do
				{
					previous = current;
					iPDF.SigningStoppedEventHandler updated = (iPDF.SigningStoppedEventHandler)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref SigningStoppedEvent, updated, previous);
				}
				while (!ReferenceEquals(current, previous));
			}
		}

		public event LicenseProblemEventHandler LicenseProblem
		{
			add
			{
				LicenseProblemEventHandler current = LicenseProblemEvent;
				LicenseProblemEventHandler previous;
				do
				{
					previous = current;
					LicenseProblemEventHandler updated = (LicenseProblemEventHandler)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange(ref LicenseProblemEvent, updated, previous);
				}
				while (!ReferenceEquals(current, previous));
			}
			remove
			{
				LicenseProblemEventHandler current = LicenseProblemEvent;
				LicenseProblemEventHandler previous;
				do
				{
					previous = current;
					LicenseProblemEventHandler updated = (LicenseProblemEventHandler)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref LicenseProblemEvent, updated, previous);
				}
				while (!ReferenceEquals(current, previous));
			}
		}

		[SpecialName]
		public string get_LastError()
		{
			// Reading LastError clears the VB Err object but not _LastError, so the message stays
			// until it is overwritten.
			Information.Err().Clear();
			return _LastError;
		}

		/// <summary>
		/// Returns the key with the highest user count from a list split by commas, semicolons or
		/// line breaks. Returns "" only for null input.
		/// </summary>
		private static string PickSingleLicenseKey(string KeysCSV)
		{
			string pickSingleLicenseKey = "";
			try
			{
				if (KeysCSV == null)
				{
					return "";
				}
				// Spaces and dashes are stripped and CR, LF and semicolons become commas, so "A-B;
				// C" gives the keys "AB" and "C". Empty entries are dropped.
				string[] array = KeysCSV.Replace(" ", "").Replace("-", "").Replace("\r", ",").Replace("\n", ",").Replace(";", ",").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				// With fewer than two keys nothing is compared, and the input comes back
				// untouched, spaces and dashes included.
				if (array.Length < 2)
				{
					return KeysCSV;
				}
				int highestUsers = 0;
				foreach (string key in array)
				{
					int users = 0;
					try
					{
						users = LicKey.get_Licensed_User(key, LicKey.Products.unknown);
						// An sdk key counts as at least 25 users, so it beats any key with fewer
						// users.
						if (users < 25 && LicKey.get_License_Type(key) == LicKey.LicenseType.sdk)
						{
							users = 25;
						}
						// An unlimited key counts as 999 users, whatever the sdk rule gave it.
						if (LicKey.get_License_Type(key) == LicKey.LicenseType.unlimited)
						{
							users = 999;
						}
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						// A key that throws counts as zero users, so it can never be picked and
						// one bad key does not stop the search.
						users = 0;
						ProjectData.ClearProjectError();
					}
					// Strictly greater, so among keys with the same count the first one in the
					// list wins.
					if (users > highestUsers)
					{
						highestUsers = users;
						pickSingleLicenseKey = key;
					}
				}
				// If no key scored above zero, the whole original string is returned rather than
				// an empty one.
				if (Operators.CompareString(pickSingleLicenseKey, "", false) == 0)
				{
					pickSingleLicenseKey = KeysCSV;
				}
			}
			catch (Exception ex3)
			{
				ProjectData.SetProjectError(ex3);
				// Any failure in the parsing also falls back to the original string, so callers
				// always get a value and this method never throws.
				pickSingleLicenseKey = KeysCSV;
				ProjectData.ClearProjectError();
			}
			return pickSingleLicenseKey;
		}

		public virtual void CloseAll()
		{
			Information.Err().Clear();
			// Only clears the file name and drops the reader reference. _OwnerPass,
			// FileAttachments and the licence state are kept.
			PDFFileName = "";
			pdf = null;
			Information.Err().Clear();
		}

		void iPDF.CloseAll()
		{
			CloseAll();
		}

		void _PDF.CloseAll()
		{
			CloseAll();
		}

		[SpecialName]
		public int get_AttachmentCount(string InputPDF = "", string OwnwerPass = "", string LicenseKey = "")
		{
			int result = 0;
			if (InputPDF == null)
			{
				InputPDF = "";
			}
			// A blank or whitespace path skips loading, so the count uses the PDF that is already
			// loaded.
			if (Operators.CompareString(Strings.Trim(InputPDF), "", false) != 0)
			{
				LoadPDF2Mem(InputPDF, "", "");
			}
			// With no PDF loaded the result stays 0 and _LastError is not set.
			if (Operators.CompareString(Strings.Trim(PDFFileName), "", false) != 0)
			{
				// A null or empty password keeps the one stored earlier, so it carries over
				// between calls.
				if (OwnwerPass != null && Operators.CompareString(OwnwerPass, "", false) != 0)
				{
					_OwnerPass = OwnwerPass;
				}
				// Non-short-circuit OR, so both licence checks always run, even when an earlier
				// one or _Licensed already passed.
				if (pdf.get_Licensed(_LicenseKey) | this.get_Licensed(LicenseKey) | _Licensed)
				{
					// The LicenseKey passed in goes to the reader, not the stored _LicenseKey.
					FileAttachments = pdf.FileAttachments(PDFFileName, _OwnerPass, false, LicenseKey, true);
					if (FileAttachments == null)
					{
						result = 0;
					}
					else
					{
						result = FileAttachments.Length;
					}
				}
				else
				{
					_LastError = "Not Licensed";
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the first certificate in CurrentUser\My whose public key matches the card's
		/// default key pair, or null.
		/// </summary>
		public virtual X509Certificate2 GetDefaultCertificateStoredOnTheCard()
		{
			try
			{
				// Provider type 1 with no container name opens the card's default key container.
				// The public key read from it is then matched against the user's certificates.
				CspParameters tp = new CspParameters(1, "Microsoft Base Smart Card Crypto Provider");
				RSACryptoServiceProvider rSACryptoServiceProvider = new RSACryptoServiceProvider(tp);
				string xmlString = rSACryptoServiceProvider.ToXmlString(false);
				X509Store x509Store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
				// OpenExistingOnly throws rather than create the store. That is caught below and
				// null is returned.
				x509Store.Open(OpenFlags.OpenExistingOnly);
				X509Certificate2Enumerator enumerator = x509Store.Certificates.GetEnumerator();
				while (enumerator.MoveNext())
				{
					X509Certificate2 current = enumerator.Current;
					// The public key XML must match and the certificate must have a private key,
					// so a copy of the card certificate with no key is skipped.
					if (Operators.CompareString(current.PublicKey.Key.ToXmlString(false), xmlString, false) == 0 && current.HasPrivateKey)
					{
						return current;
					}
				}
			}
			catch (CryptographicException ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			catch (Exception ex3)
			{
				ProjectData.SetProjectError(ex3);
				ProjectData.ClearProjectError();
			}
			return null;
		}

		X509Certificate2 iPDF.GetDefaultCertificateStoredOnTheCard()
		{
			return GetDefaultCertificateStoredOnTheCard();
		}

		X509Certificate2 _PDF.GetDefaultCertificateStoredOnTheCard()
		{
			return GetDefaultCertificateStoredOnTheCard();
		}

		private void PDF_SignFolderEvent(ref string PDFSignFolder)
		{
		}

		/// <summary>
		/// DispIds are part of the COM contract. Changing or reusing them breaks late-bound clients
		/// built against this interface.
		/// </summary>
		[ComVisible(true)]
		[Guid("34662085-f178-4a0f-ab5c-a8efb104c336")]
		public interface _PDF
		{
			[DispId(1)]
			void GetObjectData(SerializationInfo Info, StreamingContext Context);

			[DispId(2)]
			void MyHandler(object sender, UnhandledExceptionEventArgs args);

			[DispId(6)]
			bool IsAnyThing_Licensed([Optional, DefaultParameterValue("")] ref string Licensekey);

			[DispId(7)]
			int Highest_UserCount();

			[DispId(8)]
			bool LoadPDF2Mem(string PDFFilePath, string OwnwerPass = "", string LicenseKey = "");

			[DispId(9)]
			void CloseAll();

			[SpecialName]
			[DispId(10)]
			int get_AttachmentCount(string InputPDF = "", string OwnwerPass = "", string LicenseKey = "");

			[SpecialName]
			[DispId(11)]
			byte[] get_AttachmentBytes(int Index);

			[SpecialName]
			[DispId(12)]
			string get_AttachmentName(int Index);

			[DispId(13)]
			bool SaveAttachment(string TargetPath, int Index, bool DoOverWrite = false);

			[DispId(14)]
			void StopSigning();

			[DispId(15)]
			void StartSigning([Optional, DefaultParameterValue("")] ref string LastErrorSTR);

			[DispId(16)]
			bool SignPDF(string InputPDFPath, string Licensekey,
				[Optional, DefaultParameterValue("")] string CertificateSerialNumber,
				[Optional, DefaultParameterValue(2)] int SignatureHashtype,
				[Optional, DefaultParameterValue("I have seen this document")] string SignReason,
				[Optional, DefaultParameterValue("")] string SignContact,
				[Optional, DefaultParameterValue("")] string SignLocation,
				[Optional, DefaultParameterValue("")] string OutputPDFPath,
				[Optional, DefaultParameterValue("")] string SignatureImagePath,
				[Optional, DefaultParameterValue(0d)] double SignatureLeft,
				[Optional, DefaultParameterValue(0d)] double SignatureTop,
				[Optional, DefaultParameterValue(0d)] double SignatureWidth,
				[Optional, DefaultParameterValue(0d)] double SignatureHeight,
				[Optional, DefaultParameterValue(1)] int SignPage,
				[Optional, DefaultParameterValue("")] string InputPDFPassword,
				[Optional, DefaultParameterValue(true)] bool DoOverWrite,
				[Optional, DefaultParameterValue("")] string TSAURL,
				[Optional, DefaultParameterValue(30000)] int signatureLength,
				[Optional, DefaultParameterValue(false)] bool SizeIsPercent,
				[Optional, DefaultParameterValue(false)] bool ForceSettingsGUI,
				[Optional, DefaultParameterValue(false)] bool StopIfCertNotFound,
				[Optional, DefaultParameterValue("")] ref string LastErrorSTR,
				[Optional, DefaultParameterValue(false)] bool DoCAdES,
				[Optional, DefaultParameterValue(false)] bool IncludeCRL,
				[Optional, DefaultParameterValue("")] string PIN,
				[Optional, DefaultParameterValue("")] ref string CertificateEmailAddress,
				[Optional, DefaultParameterValue("")] string RenderText,
				[Optional, DefaultParameterValue(false)] bool RenderOnImage,
				[Optional, DefaultParameterValue(true)] bool StichOnTopOfEachOther,
				[Optional, DefaultParameterValue(null)] ref X509Certificate2 Usedx509);

			[DispId(17)]
			bool ConvertDOC2PDFA(string InputDOC, string OutputPDF, string Licensekey,
				[Optional, DefaultParameterValue("")] ref string FunctionError,
				[Optional, DefaultParameterValue(false)] bool ConverDecimalDot2Comma);

			[DispId(18)]
			X509Certificate2 GetDefaultCertificateStoredOnTheCard();
		}

		/// <summary>
		/// Event sink for COM clients. The DispIds must match those the clients bind to, and the
		/// names match the events on the class.
		/// </summary>
		[ComVisible(true)]
		[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
		[Guid("03C040BC-FE37-4fee-A950-B88B0F31D5BF")]
		public interface __PDF
		{
			[DispId(1)]
			void SignFolderEvent(ref string PDFSignFolder);

			[DispId(2)]
			void SigningStopped();

			[DispId(3)]
			void LicenseProblem();
		}
	}
}
