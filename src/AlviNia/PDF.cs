/*
 * Exposes a COM-visible object that checks licence keys, reads files embedded in a PDF, and adds
 * PAdES digital signatures to PDFs, either on request or by watching a folder. SignPDF checks the
 * licence and the paths and resolves a certificate through FindCertificate. SignPDFBytes then
 * builds a CMS callback, and WriteSigned appends an incremental update whose byte range that
 * callback signs; WriteThroughTemp puts the result on disk. Licence state is shared through
 * _Licensed, _LicenseKey and the ZUGFeRDCache statics, which get_Licensed sets on success. The
 * attachment getters depend on LoadPDF2Mem having set PDFFileName first, and StartSigning runs a
 * background thread that signs folder contents until StopSigning sets StopLoops.
 */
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
using System.IO;
using System.Threading.Tasks;
using EldeRia;
using EldeRia.EldeRia;
using PdfSharp.Drawing;
using PdfSharp.Pdf.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using PdfSharp.Pdf.Annotations;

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
		/// <summary>
		/// Raised with no arguments when SignPDF or StartSigning refuses to work because no licence
		/// is known.
		/// </summary>
		public delegate void LicenseProblemEventHandler();

		/// <summary>
		/// These three constants repeat the values in the ComClass and Guid attributes; they must
		/// stay equal so the class, its dispatch interface and its event interface keep one COM
		/// identity.
		/// </summary>
		public const string ClassId = "0ecc45d8-92cc-4067-a86a-a7b586d13edf";

		public const string InterfaceId = "34662085-f178-4a0f-ab5c-a8efb104c336";

		public const string EventsId = "03C040BC-FE37-4fee-A950-B88B0F31D5BF";

		/// <summary>
		/// Password for opening the loaded PDF's attachments; only a non-empty argument replaces
		/// it, so an earlier password stays in effect across loads.
		/// </summary>
		private string _OwnerPass;

		private string _LicenseKey;

		/// <summary>
		/// Once true it stays true for this object: get_Licensed only ever sets it, never clears
		/// it.
		/// </summary>
		private bool _Licensed;

		/// <summary>
		/// Message of the latest failure; SignPDF clears it at the start, while the other methods
		/// only overwrite it when they fail.
		/// </summary>
		private string _LastError;

		/// <summary>
		/// Each PDF the folder watch picks up is moved here under a new name before signing, so it
		/// is handled once.
		/// </summary>
		public string TempSignFolder;

		/// <summary>
		/// Upper bound of files signed in one pass of the watch; the constructor sets it to 10.
		/// </summary>
		private int _MaxSignFiles;

		/// <summary>
		/// True while the watch thread runs; StartSigning returns at once while it is set.
		/// </summary>
		private bool _CurrentlySigning;

		/// <summary>
		/// Polled by the watch thread between passes, between files and during its sleeps;
		/// StopSigning sets it.
		/// </summary>
		private bool StopLoops;

		/// <summary>
		/// Folder the watch signs from; a SignFolderEvent handler may replace it on each pass with
		/// any non-blank path.
		/// </summary>
		public string PDF_SignFolder;

		private Thread[] SignThreads;

		private string PDFFileName;

		/// <summary>
		/// Created once by LoadPDF2Mem and dropped by CloseAll; get_AttachmentCount uses it
		/// whenever PDFFileName is not blank.
		/// </summary>
		private SelravioPDF.NET.PDF pdf;

		private SelravioPDF.NET.PDF.File_Attachment[] FileAttachments;

		/// <summary>
		/// The count Highest_UserCount found for this object alone, before it is merged with the
		/// process-wide cache.
		/// </summary>
		private int KeyCountBackup;

		private iPDF.SignFolderEventEventHandler SignFolderEventEvent;

		private iPDF.SigningStoppedEventHandler SigningStoppedEvent;

		private LicenseProblemEventHandler LicenseProblemEvent;

		private bool LockSignFolderGet;

		private bool LockSignFolderSet;

		/// <summary>
		/// Matches the UnhandledExceptionEventHandler signature but records nothing: it only clears
		/// the Visual Basic Err object.
		/// </summary>
		public void MyHandler(object sender, UnhandledExceptionEventArgs args)
		{
			Information.Err().Clear();
		}

		public event iPDF.SignFolderEventEventHandler SignFolderEvent
		{
			// Lock-free subscribe: combine the handler with the current list and store it only if
			// the field still holds that list; otherwise retry with the newer list, so concurrent
			// subscribers never overwrite each other.
			add
			{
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
			// Same retry loop with Delegate.Remove; removing a handler that was never added leaves
			// the list as it was.
			remove
			{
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
			// Same compare-exchange pattern as SignFolderEvent, applied to the SigningStopped
			// list.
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
			// Same compare-exchange pattern, for LicenseProblem.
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
			Information.Err().Clear();
			return _LastError;
		}

		/// <summary>
		/// Picks the key with the most users from a list, for example "AB-C1; XYZ" becomes "ABC1"
		/// and "XYZ", each rated by its user count. SDK keys count at least 25 and unlimited keys
		/// count 999. The first key with the highest count wins, because later keys replace it only
		/// when strictly greater. When no key rates above 0, the input comes back unchanged.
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
				// Spaces and dashes go; line breaks and semicolons become commas, so keys on
				// separate lines or in a semicolon list split the same way as a comma list.
				string[] array = KeysCSV.Replace(" ", "").Replace("-", "").Replace("\r", ",").Replace("\n", ",").Replace(";", ",").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				// With a single key the input is returned as given, spaces and dashes included,
				// not the normalized entry.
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
						// An SDK licence with fewer than 25 users is rated as 25, so it beats
						// small per-user keys in the list.
						if (users < 25 && LicKey.get_License_Type(key) == LicKey.LicenseType.sdk)
						{
							users = 25;
						}
						// Checked after the SDK rule, so an unlimited key always rates 999
						// whatever its user count.
						if (LicKey.get_License_Type(key) == LicKey.LicenseType.unlimited)
						{
							users = 999;
						}
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						users = 0;
						ProjectData.ClearProjectError();
					}
					if (users > highestUsers)
					{
						highestUsers = users;
						pickSingleLicenseKey = key;
					}
				}
				// No key rated above 0, so the whole original list is returned for the caller's
				// own checks.
				if (Operators.CompareString(pickSingleLicenseKey, "", false) == 0)
				{
					pickSingleLicenseKey = KeysCSV;
				}
			}
			catch (Exception ex3)
			{
				ProjectData.SetProjectError(ex3);
				pickSingleLicenseKey = KeysCSV;
				ProjectData.ClearProjectError();
			}
			return pickSingleLicenseKey;
		}

		/// <summary>
		/// Forgets the loaded file and the helper object; _OwnerPass and FileAttachments stay, and
		/// the attachment getters answer "No PDF loaded" until LoadPDF2Mem runs again.
		/// </summary>
		public virtual void CloseAll()
		{
			Information.Err().Clear();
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
			// A blank or whitespace-only path means "use the PDF already loaded".
			if (Operators.CompareString(Strings.Trim(InputPDF), "", false) != 0)
			{
				LoadPDF2Mem(InputPDF, "", "");
			}
			if (Operators.CompareString(Strings.Trim(PDFFileName), "", false) != 0)
			{
				if (OwnwerPass != null && Operators.CompareString(OwnwerPass, "", false) != 0)
				{
					_OwnerPass = OwnwerPass;
				}
				// The non-short-circuit | runs every check, so get_Licensed(LicenseKey) may record
				// a new key even when _Licensed is already true.
				if (pdf.get_Licensed(_LicenseKey) | this.get_Licensed(LicenseKey) | _Licensed)
				{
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
		/// Finds the certificate whose key sits on a smart card. It opens the named card provider
		/// (provider type 1), takes the public key it exposes, and returns the first certificate in
		/// CurrentUser\My with the same public key and a private key. It returns null when nothing
		/// matches or when anything throws.
		/// </summary>
		public virtual X509Certificate2 GetDefaultCertificateStoredOnTheCard()
		{
			try
			{
				CspParameters tp = new CspParameters(1, "Microsoft Base Smart Card Crypto Provider");
				RSACryptoServiceProvider rSACryptoServiceProvider = new RSACryptoServiceProvider(tp);
				// Only the public part is exported, so the match below compares modulus and
				// exponent, not any private data.
				string xmlString = rSACryptoServiceProvider.ToXmlString(false);
				X509Store x509Store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
				x509Store.Open(OpenFlags.OpenExistingOnly);
				X509Certificate2Enumerator enumerator = x509Store.Certificates.GetEnumerator();
				while (enumerator.MoveNext())
				{
					X509Certificate2 current = enumerator.Current;
					// Binary string comparison of the two public-key XML texts; the first matching
					// certificate in store order is returned.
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

			/// <summary>
			/// The defaults here are what COM callers get when they omit arguments: hash type 2
			/// maps to SHA-256 in HashOf, zero width or height gives an invisible signature, and
			/// 30000 bytes are reserved for the CMS.
			/// </summary>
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

	/// <summary>
	/// The members of PDF that the COM interface _PDF declares: licence state, attachments, the
	/// PAdES signature (EldeRia's CAdES code makes the CMS, PDFsharp writes it into the PDF) and
	/// the sign-folder watch that signs every PDF dropped into PDF_SignFolder.
	/// </summary>
	internal partial class PDF
	{
		/// <summary>
		/// The key is trimmed before use, and get_Licensed may replace _LicenseKey with the best
		/// single key picked from a list.
		/// </summary>
		public PDF(string LicenseKey)
		{
			_LicenseKey = (LicenseKey ?? "").Trim();
			_OwnerPass = "";
			_LastError = "";
			PDFFileName = "";
			PDF_SignFolder = "";
			TempSignFolder = Path.Combine(Path.GetTempPath(), "AlviNiaSignFolder");
			_MaxSignFiles = 10;
			// A licence found earlier in this process (ZUGFeRDCache) counts for every new object.
			_Licensed = get_Licensed(_LicenseKey) | ZUGFeRDCache.SomethingIsLicensed;
		}

		/// <summary>
		/// COM activation calls this public parameterless constructor; with no key, the object
		/// starts licensed only if the process cache already says so.
		/// </summary>
		public PDF() : this("")
		{
		}

		/// <summary>
		/// Deserialization restores only the licence key; the loaded file, password and folder
		/// start empty.
		/// </summary>
		protected PDF(SerializationInfo Info, StreamingContext Context) : this(Info.GetString("LicenseKey"))
		{
		}

		public void GetObjectData(SerializationInfo Info, StreamingContext Context)
		{
			// The name "LicenseKey" must match the one the serialization constructor reads.
			Info.AddValue("LicenseKey", _LicenseKey);
		}

		/// <summary>True when the key (or the best key of a list) licenses the SDK or the ZUGFeRD product.</summary>
		public bool get_Licensed(string LicenseKey = "")
		{
			string key = PickSingleLicenseKey(LicenseKey ?? "");
			if (Operators.CompareString(Strings.Trim(key), "", false) == 0)
			{
				return false;
			}
			// || stops at the first product with users, so the second product is queried only when
			// the first gives 0.
			bool licensed = LicKey.get_Licensed_User(key, LicKey.Products.ZUGFeRDsdk) > 0 || LicKey.get_Licensed_User(key, LicKey.Products.ZUGFeRD) > 0;
			if (licensed)
			{
				_LicenseKey = key;
				_Licensed = true;
				ZUGFeRDCache.SomethingIsLicensed = true;
			}
			return licensed;
		}

		/// <summary>Looks for a valid key: the one given, then the keys stored in the registry; a key found comes back in Licensekey.</summary>
		public bool IsAnyThing_Licensed([Optional, DefaultParameterValue("")] ref string Licensekey)
		{
			if (Licensekey != null && get_Licensed(Licensekey))
			{
				return true;
			}
			foreach (LicKey.Products product in new LicKey.Products[] { LicKey.Products.ZUGFeRDsdk, LicKey.Products.ZUGFeRD })
			{
				foreach (bool machine in new bool[] { false, true })
				{
					string stored = LicKey.get_Registry_LicenseCSV(product, "", machine);
					if (get_Licensed(stored))
					{
						// Hands back the single key get_Licensed kept, not the raw stored list.
						Licensekey = _LicenseKey;
						return true;
					}
				}
			}
			return _Licensed | ZUGFeRDCache.SomethingIsLicensed;
		}

		/// <summary>The highest user count of the key and the registry licences, kept in ZUGFeRDCache.</summary>
		public int Highest_UserCount()
		{
			int highest = 0;
			foreach (LicKey.Products product in new LicKey.Products[] { LicKey.Products.ZUGFeRDsdk, LicKey.Products.ZUGFeRD })
			{
				highest = Math.Max(highest, LicKey.get_Licensed_User(_LicenseKey, product));
				highest = (int)Math.Max(highest, LicKey.get_LicensedUserFromRegistry(product));
			}
			KeyCountBackup = highest;
			ZUGFeRDCache.HighestUserCount = Math.Max(ZUGFeRDCache.HighestUserCount, highest);
			return ZUGFeRDCache.HighestUserCount;
		}

		/// <summary>
		/// Does not parse the PDF: it checks that the file exists, records the path, keeps a
		/// non-empty password and tries a non-empty key. It returns true even when that key
		/// licenses nothing. A missing file leaves the previous path loaded.
		/// </summary>
		public bool LoadPDF2Mem(string PDFFilePath, string OwnwerPass = "", string LicenseKey = "")
		{
			if (PDFFilePath == null || !File.Exists(PDFFilePath))
			{
				_LastError = "File not found: " + PDFFilePath;
				return false;
			}
			PDFFileName = PDFFilePath;
			if (OwnwerPass != null && Operators.CompareString(OwnwerPass, "", false) != 0)
			{
				_OwnerPass = OwnwerPass;
			}
			if (LicenseKey != null && Operators.CompareString(LicenseKey, "", false) != 0)
			{
				get_Licensed(LicenseKey);
			}
			// The helper object is created once and reused for every later load.
			if (pdf == null)
			{
				pdf = new SelravioPDF.NET.PDF(false, "");
			}
			return true;
		}

		/// <summary>The embedded files of the loaded PDF (PdfPig), in file order; Index counts from 0 as get_AttachmentCount's array does.</summary>
		private byte[] GetAttachment(int Index, ref string Name)
		{
			if (Operators.CompareString(Strings.Trim(PDFFileName), "", false) == 0)
			{
				_LastError = "No PDF loaded";
				return null;
			}
			// The | always runs get_Licensed(_LicenseKey), which may still find a licence the
			// cache did not have when the object was built.
			if (!(_Licensed | get_Licensed(_LicenseKey)))
			{
				_LastError = "Not Licensed";
				return null;
			}
			using (var doc = UglyToad.PdfPig.PdfDocument.Open(File.ReadAllBytes(PDFFileName), new UglyToad.PdfPig.ParsingOptions { Password = _OwnerPass ?? "" }))
			{
				IReadOnlyList<UglyToad.PdfPig.Content.EmbeddedFile> files;
				if (!doc.Advanced.TryGetEmbeddedFiles(out files) || Index < 0 || Index >= files.Count)
				{
					_LastError = "No attachment " + Index.ToString();
					return null;
				}
				// Name is assigned only on success; callers that passed "" still hold "" after any
				// failure.
				Name = files[Index].FileSpecification ?? files[Index].Name;
				return files[Index].Bytes.ToArray();
			}
		}

		/// <summary>
		/// Failure gives an empty array rather than null, so callers tell an empty attachment from
		/// an error only through get_LastError.
		/// </summary>
		public byte[] get_AttachmentBytes(int Index)
		{
			string name = "";
			return GetAttachment(Index, ref name) ?? new byte[0];
		}

		/// <summary>
		/// Opens and parses the PDF again, so reading both the name and the bytes of one attachment
		/// parses the file twice.
		/// </summary>
		public string get_AttachmentName(int Index)
		{
			string name = "";
			GetAttachment(Index, ref name);
			return name;
		}

		public bool SaveAttachment(string TargetPath, int Index, bool DoOverWrite = false)
		{
			try
			{
				// The existence check comes first, so an existing target with DoOverWrite false
				// fails without reading the PDF at all.
				if (File.Exists(TargetPath) && !DoOverWrite)
				{
					_LastError = "File exists: " + TargetPath;
					return false;
				}
				string name = "";
				byte[] data = GetAttachment(Index, ref name);
				if (data == null)
				{
					return false;
				}
				File.WriteAllBytes(TargetPath, data);
				return true;
			}
			catch (Exception ex)
			{
				// Errors from reading or parsing the PDF and from writing the target both end here
				// as false, with their message in _LastError.
				_LastError = ex.Message;
				return false;
			}
		}

		/// <summary>Hands the conversion on to the XML class, which turns a DOCX into a PDF/A.</summary>
		public bool ConvertDOC2PDFA(string InputDOC, string OutputPDF, string Licensekey, [Optional, DefaultParameterValue("")] ref string FunctionError, [Optional, DefaultParameterValue(false)] bool ConverDecimalDot2Comma)
		{
			// The XML object gets the xInvoice version and the key; on failure its LastError is
			// copied both into FunctionError and into this object's _LastError.
			FunctionError = "";
			iXML.ZUGFeRDVersion version = iXML.ZUGFeRDVersion.xInvoice;
			XML xml = new XML(Licensekey, ref version);
			bool done = xml.ConvertDOCX2PDF(InputDOC, ref OutputPDF, true, Licensekey, ConverDecimalDot2Comma);
			if (!done)
			{
				FunctionError = xml.LastError;
				_LastError = FunctionError;
			}
			return done;
		}

		// ---------------- signing ----------------

		/// <summary>SignPDF without the appearance text options, for callers that need no object.</summary>
		public static bool Sign_PDF(string InputPDFPath, string Licensekey, string CertificateSerialNumber, int SignatureHashtype, string SignReason, string SignContact, string SignLocation, string OutputPDFPath, string SignatureImagePath, double SignatureLeft, double SignatureTop, double SignatureWidth, double SignatureHeight, int SignPage, string InputPDFPassword, bool DoOverWrite, string TSAURL, int signatureLength, bool SizeIsPercent, bool ForceSettingsGUI, bool StopIfCertNotFound, ref string LastErrorSTR, bool DoCAdES, bool IncludeCRL, string PIN, ref string CertificateEmailAddress, ref X509Certificate2 Usedx509)
		{
			PDF signer = new PDF(Licensekey);
			return signer.SignPDF(InputPDFPath, Licensekey, CertificateSerialNumber, SignatureHashtype, SignReason, SignContact, SignLocation, OutputPDFPath, SignatureImagePath, SignatureLeft, SignatureTop, SignatureWidth, SignatureHeight, SignPage, InputPDFPassword, DoOverWrite, TSAURL, signatureLength, SizeIsPercent, ForceSettingsGUI, StopIfCertNotFound, ref LastErrorSTR, DoCAdES, IncludeCRL, PIN, ref CertificateEmailAddress, "", false, true, ref Usedx509);
		}

		/// <summary>
		/// Checks licence, input and output, picks the certificate, signs entirely in memory and
		/// writes only after success. A failed run therefore leaves the output file as it was.
		/// Errors go to _LastError and LastErrorSTR, and the chosen certificate and its e-mail name
		/// are returned through the ref parameters.
		/// </summary>
		public bool SignPDF(string InputPDFPath, string Licensekey, [Optional, DefaultParameterValue("")] string CertificateSerialNumber, [Optional, DefaultParameterValue(2)] int SignatureHashtype, [Optional, DefaultParameterValue("I have seen this document")] string SignReason, [Optional, DefaultParameterValue("")] string SignContact, [Optional, DefaultParameterValue("")] string SignLocation, [Optional, DefaultParameterValue("")] string OutputPDFPath, [Optional, DefaultParameterValue("")] string SignatureImagePath, [Optional, DefaultParameterValue(0d)] double SignatureLeft, [Optional, DefaultParameterValue(0d)] double SignatureTop, [Optional, DefaultParameterValue(0d)] double SignatureWidth, [Optional, DefaultParameterValue(0d)] double SignatureHeight, [Optional, DefaultParameterValue(1)] int SignPage, [Optional, DefaultParameterValue("")] string InputPDFPassword, [Optional, DefaultParameterValue(true)] bool DoOverWrite, [Optional, DefaultParameterValue("")] string TSAURL, [Optional, DefaultParameterValue(30000)] int signatureLength, [Optional, DefaultParameterValue(false)] bool SizeIsPercent, [Optional, DefaultParameterValue(false)] bool ForceSettingsGUI, [Optional, DefaultParameterValue(false)] bool StopIfCertNotFound, [Optional, DefaultParameterValue("")] ref string LastErrorSTR, [Optional, DefaultParameterValue(false)] bool DoCAdES, [Optional, DefaultParameterValue(false)] bool IncludeCRL, [Optional, DefaultParameterValue("")] string PIN, [Optional, DefaultParameterValue("")] ref string CertificateEmailAddress, [Optional, DefaultParameterValue("")] string RenderText, [Optional, DefaultParameterValue(false)] bool RenderOnImage, [Optional, DefaultParameterValue(true)] bool StichOnTopOfEachOther, [Optional, DefaultParameterValue(null)] ref X509Certificate2 Usedx509)
		{
			_LastError = "";
			LastErrorSTR = "";
			try
			{
				// The | runs get_Licensed even when already licensed, so a better key passed here
				// can replace _LicenseKey.
				if (!(_Licensed | get_Licensed(Licensekey)))
				{
					_LastError = "Not Licensed";
					LastErrorSTR = _LastError;
					LicenseProblemEvent?.Invoke();
					return false;
				}
				if (InputPDFPath == null || !File.Exists(InputPDFPath))
				{
					_LastError = "File not found: " + InputPDFPath;
					LastErrorSTR = _LastError;
					return false;
				}
				// With no output path the input is signed in place; with DoOverWrite false that
				// always fails, because the input exists.
				if (OutputPDFPath == null || Operators.CompareString(Strings.Trim(OutputPDFPath), "", false) == 0)
				{
					OutputPDFPath = InputPDFPath;
				}
				if (File.Exists(OutputPDFPath) && !DoOverWrite)
				{
					_LastError = "File exists: " + OutputPDFPath;
					LastErrorSTR = _LastError;
					return false;
				}
				// A certificate passed in through Usedx509 skips the search entirely.
				X509Certificate2 cert = Usedx509 ?? FindCertificate(CertificateSerialNumber, PIN, ForceSettingsGUI, StopIfCertNotFound);
				if (cert != null)
				{
					Usedx509 = cert;
					// false reads the e-mail from the subject, not the issuer.
					CertificateEmailAddress = cert.GetNameInfo(X509NameType.EmailName, false);
				}
				// The whole input is read first, so signing in place is possible: the file is not
				// open while WriteThroughTemp replaces it.
				byte[] signed = SignPDFBytes(File.ReadAllBytes(InputPDFPath), InputPDFPassword, cert, SignatureHashtype, SignReason, SignContact, SignLocation, SignatureImagePath, SignatureLeft, SignatureTop, SignatureWidth, SignatureHeight, SignPage, TSAURL, signatureLength, SizeIsPercent, DoCAdES, IncludeCRL, PIN, RenderText, RenderOnImage, StichOnTopOfEachOther);
				WriteThroughTemp(OutputPDFPath, signed);
				return true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				_LastError = InnerMessage(ex);
				LastErrorSTR = _LastError;
				ProjectData.ClearProjectError();
				return false;
			}
		}

		/// <summary>
		/// Unwraps only AggregateException and TargetInvocationException. For example,
		/// Aggregate(TargetInvocation(IOException)) yields the IOException's message, while an
		/// IOException wrapping another exception keeps its own message.
		/// </summary>
		internal static string InnerMessage(Exception ex)
		{
			while ((ex is AggregateException || ex is System.Reflection.TargetInvocationException) && ex.InnerException != null)
			{
				ex = ex.InnerException;
			}
			return ex.Message;
		}

		/// <summary>Writes to a side file first, so a failed write leaves the target untouched.</summary>
		internal static void WriteThroughTemp(string TargetPath, byte[] Data)
		{
			// The side file sits next to the target with ".signing.tmp" appended, and a leftover
			// one from an earlier run is overwritten.
			string tmp = TargetPath + ".signing.tmp";
			File.WriteAllBytes(tmp, Data);
			if (File.Exists(TargetPath))
			{
				// File.Move without an overwrite flag throws when the destination exists, so an
				// existing target is replaced by copying and the side file is deleted afterwards.
				File.Copy(tmp, TargetPath, true);
				File.Delete(tmp);
			}
			else
			{
				File.Move(tmp, TargetPath);
			}
		}

		/// <summary>
		/// The signing certificate: a PFX/P12 file (CertificateSerialNumber is its path, PIN its
		/// password), else a certificate with private key in CurrentUser\My or LocalMachine\My by
		/// serial number or thumbprint, else (no serial) the card's default certificate, else the
		/// user's choice when asked for. Null when none is found.
		/// </summary>
		internal static X509Certificate2 FindCertificate(string CertificateSerialNumber, string PIN, bool ForceSettingsGUI, bool StopIfCertNotFound)
		{
			string wanted = (CertificateSerialNumber ?? "").Trim();
			if (wanted != "" && File.Exists(wanted))
			{
				// A file path wins over the stores; the file is loaded with PIN as its password,
				// and its private key is not checked here.
				return new X509Certificate2(File.ReadAllBytes(wanted), PIN ?? "", X509KeyStorageFlags.Exportable);
			}
			string normalized = wanted.Replace(" ", "").Replace(":", "").ToUpperInvariant();
			X509Certificate2Collection candidates = new X509Certificate2Collection();
			foreach (StoreLocation location in new StoreLocation[] { StoreLocation.CurrentUser, StoreLocation.LocalMachine })
			{
				try
				{
					X509Store store = new X509Store(StoreName.My, location);
					store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
					foreach (X509Certificate2 cert in store.Certificates)
					{
						if (!cert.HasPrivateKey)
						{
							continue;
						}
						// Leading zeros are trimmed only for the serial; the thumbprint must match
						// the normalized text exactly.
						if (normalized != "" && (cert.SerialNumber.TrimStart('0') == normalized.TrimStart('0') || cert.Thumbprint == normalized))
						{
							store.Close();
							return cert;
						}
						candidates.Add(cert);
					}
					store.Close();
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					ProjectData.ClearProjectError();
				}
			}
			// A serial was asked for and not found: with StopIfCertNotFound no dialog is shown.
			if (normalized != "" && StopIfCertNotFound)
			{
				return null;
			}
			// With no serial and no forced dialog, the card certificate is tried. If it is found,
			// or the caller asked to stop, that result, possibly null, is returned.
			if (normalized == "" && !ForceSettingsGUI)
			{
				X509Certificate2 card = new PDF("").GetDefaultCertificateStoredOnTheCard();
				if (card != null || StopIfCertNotFound)
				{
					return card;
				}
			}
			// The dialog only appears for an interactive process with at least one candidate; a
			// service or other non-interactive process gets null here.
			if (candidates.Count > 0 && Environment.UserInteractive)
			{
				try
				{
					// Modal single-selection dialog; cancelling leaves chosen empty and the method
					// returns null.
					X509Certificate2Collection chosen = X509Certificate2UI.SelectFromCollection(candidates, "Certificate", "Choose the signing certificate", X509SelectionFlag.SingleSelection);
					if (chosen.Count > 0)
					{
						return chosen[0];
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					ProjectData.ClearProjectError();
				}
			}
			return null;
		}

		/// <summary>SignatureHashtype counts from 1: SHA-1, SHA-256, SHA-384, SHA-512 (as the signature settings dialog).</summary>
		internal static global::EldeRia.SelravioBurg.HashAlgorithm HashOf(int SignatureHashtype)
		{
			switch (SignatureHashtype)
			{
				case 1:
					return global::EldeRia.SelravioBurg.HashAlgorithm.SHA1;
				case 3:
					return global::EldeRia.SelravioBurg.HashAlgorithm.SHA384;
				case 4:
					return global::EldeRia.SelravioBurg.HashAlgorithm.SHA512;
				default:
					return global::EldeRia.SelravioBurg.HashAlgorithm.SHA256;
			}
		}

		/// <summary>
		/// The PAdES signature of a PDF in memory: EldeRia's CAdES code signs the byte range
		/// (detached CMS, optional time stamp and CRL), WriteSigned appends the signature
		/// dictionary, the byte range and an optional visible appearance. Throws with the reason on failure.
		/// </summary>
		internal static byte[] SignPDFBytes(byte[] InputPDF, string InputPDFPassword, X509Certificate2 cert, int SignatureHashtype, string SignReason, string SignContact, string SignLocation, string SignatureImagePath, double SignatureLeft, double SignatureTop, double SignatureWidth, double SignatureHeight, int SignPage, string TSAURL, int signatureLength, bool SizeIsPercent, bool DoCAdES, bool IncludeCRL, string PIN, string RenderText, bool RenderOnImage, bool StichOnTopOfEachOther)
		{
			global::EldeRia.SelravioBurg.HashAlgorithm hash = HashOf(SignatureHashtype);
			// A CRL only goes into a CAdES signature (as in EldeRia's SignData).
			global::EldeRia.SelravioBurg.SignatureStandard standard = (DoCAdES | IncludeCRL) ? global::EldeRia.SelravioBurg.SignatureStandard.AdvancedSignature : global::EldeRia.SelravioBurg.SignatureStandard.BasicSignature;
			// Called once by WriteSigned with the bytes outside /Contents; an empty or null result
			// becomes a CryptographicException carrying the CAdES error text.
			Func<byte[], byte[]> makeCms = delegate (byte[] rangeData)
			{
				string cadesError = "";
				X509Certificate2 signingCert = cert;
				// signingCert is a local copy, so any certificate the CAdES call returns through
				// ref stays inside this callback.
				byte[] cms = Burg.CAdESSign(ref signingCert, rangeData, (TSAURL ?? "").Trim(), hash, standard, "", "", ref cadesError, IncludeCRL, PIN ?? "");
				if (cms == null || cms.Length == 0)
				{
					throw new CryptographicException(cadesError);
				}
				return cms;
			};
			// Subject simple name, or empty when no certificate is known; it goes into /Name and
			// the default appearance text.
			string signerName = cert == null ? "" : cert.GetNameInfo(X509NameType.SimpleName, false);
			SignatureAppearance appearance = null;
			if (SignatureWidth > 0 && SignatureHeight > 0)
			{
				appearance = new SignatureAppearance
				{
					ImagePath = SignatureImagePath ?? "",
					Text = (RenderText ?? "") != "" ? RenderText : "Digitally signed by " + signerName + "\n" + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + ((SignReason ?? "") != "" ? "\n" + SignReason : ""),
					TextOnImage = RenderOnImage,
					Stacked = StichOnTopOfEachOther
				};
			}
			return WriteSigned(InputPDF, InputPDFPassword, makeCms, signatureLength, signerName, SignReason, SignContact, SignLocation, SignPage, SignatureLeft, SignatureTop, SignatureWidth, SignatureHeight, SizeIsPercent, appearance, standard == global::EldeRia.SelravioBurg.SignatureStandard.AdvancedSignature ? "ETSI.CAdES.detached" : "adbe.pkcs7.detached");
		}

		/// <summary>Bytes as text and back, one character a byte.</summary>
		private static readonly Encoding Latin = Encoding.GetEncoding("ISO-8859-1");

		/// <summary>
		/// Appends the signature to the PDF as an incremental update, so the bytes of the PDF and
		/// any signature it holds stay as they are: a signature field with a name not yet used
		/// (visible when an appearance is given: left/top/width/height in points from the page's top
		/// left corner, or in percent of the page), its page and a new AcroForm with the field, the
		/// catalog pointing at it, a cross-reference section with /Prev and the trailer. makeCms
		/// returns the CMS for the signed byte range; SubFilter names its format.
		/// </summary>
		internal static byte[] WriteSigned(byte[] InputPDF, string InputPDFPassword, Func<byte[], byte[]> makeCms, int signatureLength, string signerName, string SignReason, string SignContact, string SignLocation, int SignPage, double SignatureLeft, double SignatureTop, double SignatureWidth, double SignatureHeight, bool SizeIsPercent, IAnnotationAppearanceHandler appearance, string SubFilter)
		{
			EnsureFonts();
			// A zero or negative length falls back to 30000 bytes, reserved as 60000 hex zeros in
			// /Contents.
			int size = signatureLength > 0 ? signatureLength : 30000;
			string original = Latin.GetString(InputPDF);
			// RightToLeft finds the last startxref, the one of the latest update, which the new
			// trailer names as /Prev.
			string prev = Regex.Match(original, @"startxref\s+(\d+)", RegexOptions.RightToLeft).Groups[1].Value;
			// The last trailer (or cross-reference stream dictionary) gives /Size, /Info and /ID.
			string trailer = original.Substring(int.Parse("0" + prev));
			// A cross-reference stream keeps its dictionary before "stream"; cutting there keeps
			// compressed stream bytes out of the regex searches.
			trailer = trailer.IndexOf("stream") > 0 ? trailer.Substring(0, trailer.IndexOf("stream")) : trailer;
			// The update would be written unencrypted, and the pages of an encrypted PDF would no longer decode.
			if (Regex.IsMatch(trailer, @"/Encrypt\b"))
			{
				throw new NotSupportedException("The PDF is encrypted and can't be signed: save it without password protection first.");
			}
			// Sorted by object number, so cross-reference entries and objects are written in
			// ascending order; a number written twice keeps the last text.
			SortedDictionary<int, string> update = new SortedDictionary<int, string>();
			string root;
			int next;
			using (MemoryStream input = new MemoryStream(InputPDF))
			using (PdfSharp.Pdf.PdfDocument document = PdfReader.Open(input, InputPDFPassword ?? "", PdfDocumentOpenMode.Import))
			{
				PdfSharp.Pdf.PdfDictionary catalog = document.Internals.Catalog;
				// Reference text such as "1 0 R", written unchanged into the new trailer's /Root.
				root = catalog.Reference.ToString();
				// New numbers start above both /Size and the highest number in use; for example,
				// /Size 20 with object 23 present gives 24.
				next = Math.Max(int.Parse("0" + Regex.Match(trailer, @"/Size\s*(\d+)").Groups[1].Value), document.Internals.GetAllObjects().Max(o => o.Reference == null ? 0 : o.Reference.ObjectNumber) + 1);
				// The pages as the file's page tree holds them (PDFsharp's Pages would flatten the tree).
				List<PdfSharp.Pdf.PdfDictionary> pages = new List<PdfSharp.Pdf.PdfDictionary>();
				CollectPages(catalog.Elements.GetDictionary("/Pages"), pages);
				// SignPage is clamped to the pages there are: 0 or less picks the first page, 5 in
				// a three-page file picks the third.
				PdfSharp.Pdf.PdfDictionary page = pages[Math.Max(0, Math.Min(pages.Count - 1, SignPage - 1))];
				PdfSharp.Pdf.PdfRectangle box = null;
				// /MediaBox may be inherited, so the walk goes up through /Parent until a node
				// carries one.
				for (PdfSharp.Pdf.PdfDictionary node = page; node != null && box == null; node = node.Elements.GetDictionary("/Parent"))
					box = node.Elements.ContainsKey("/MediaBox") ? node.Elements.GetRectangle("/MediaBox") : null;
				// Without an appearance the rectangle stays zero-sized, giving an invisible field
				// with /Rect [0 0 0 0].
				XRect rect = new XRect();
				if (appearance != null)
				{
					if (SizeIsPercent)
					{
						SignatureLeft = box.Width * SignatureLeft / 100d;
						SignatureTop = box.Height * SignatureTop / 100d;
						SignatureWidth = box.Width * SignatureWidth / 100d;
						SignatureHeight = box.Height * SignatureHeight / 100d;
					}
					// The box in PDF space (origin bottom left).
					rect = new XRect(box.X1 + SignatureLeft, box.Y2 - SignatureTop - SignatureHeight, SignatureWidth, SignatureHeight);
				}
				// The existing AcroForm's entries are copied into a new object, or an empty form
				// is started when there is none.
				PdfSharp.Pdf.PdfDictionary form = catalog.Elements.GetDictionary("/AcroForm") ?? new PdfSharp.Pdf.PdfDictionary();
				PdfSharp.Pdf.PdfArray fields = form.Elements.GetArray("/Fields") ?? new PdfSharp.Pdf.PdfArray();
				// Only top-level entries of /Fields are read; entries that are not dictionaries
				// are skipped.
				HashSet<string> names = new HashSet<string>(Enumerable.Range(0, fields.Elements.Count).Select(i => fields.Elements.GetDictionary(i)).Where(f => f != null).Select(f => f.Elements.GetString("/T")));
				int n = 1;
				// If "Signature1" and "Signature2" exist, the new field is "Signature3".
				while (names.Contains("Signature" + n))
				{
					n++;
				}
				// Consecutive numbers, for example 24 for the signature, 25 for the widget and 26
				// for the form; the appearance objects follow from 27.
				int sig = next++, widget = next++, acroForm = next++;
				string normal = "";
				if (appearance != null)
				{
					// next still holds the number AddAppearance gives its form XObject first, so
					// /N points at it.
					normal = " /AP << /N " + next + " 0 R >>";
					next = AddAppearance(update, appearance, rect.Width, rect.Height, next);
				}
				// The /ByteRange placeholder is exactly 36 characters and /Contents holds 2 × size
				// zeros, so both are later overwritten in place without moving any offset.
				update[sig] = "<< /Type /Sig /Filter /Adobe.PPKLite /SubFilter /" + SubFilter + " /Name " + PdfText(signerName) + " /M " + PdfText("D:" + DateTime.UtcNow.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture) + "Z") + " /Reason " + PdfText(SignReason) + " /Location " + PdfText(SignLocation) + " /ContactInfo " + PdfText(SignContact) + " /Prop_Build << /App << /Name /AlviNia >> >> /ByteRange [0 0000000000 0000000000 0000000000] /Contents <" + new string('0', 2 * size) + "> >>";
				// /F 132 sets the Print (4) and Locked (128) annotation flags; /V ties the field
				// to the signature dictionary, /P to its page.
				update[widget] = "<< /Type /Annot /Subtype /Widget /FT /Sig /T " + PdfText("Signature" + n) + " /F 132 /Rect [" + Numbers(rect.X, rect.Y, rect.X + rect.Width, rect.Y + rect.Height) + "] /P " + page.Reference + " /V " + sig + " 0 R" + normal + " >>";
				// The page is rewritten under its own number with the widget appended; a page
				// without /Annots gives "" and becomes "[ 25 0 R]".
				update[page.Reference.ObjectNumber] = With(page, "/Annots", "[" + PdfText(page.Elements.GetArray("/Annots")).Trim('[', ']') + " " + widget + " 0 R]");
				// /SigFlags 3 sets SignaturesExist (1) and AppendOnly (2).
				update[acroForm] = With(form, "/Fields", "[" + PdfText(fields).Trim('[', ']') + " " + widget + " 0 R]", "/SigFlags", "3");
				// The catalog is rewritten under its own number so that /AcroForm points at the
				// new form object.
				update[catalog.Reference.ObjectNumber] = With(catalog, "/AcroForm", acroForm + " 0 R");
			}
			// A newline is added only when the file does not already end with one, and the offsets
			// below count it.
			StringBuilder tail = new StringBuilder(original.EndsWith("\n") ? "" : "\n");
			StringBuilder xref = new StringBuilder("xref\n");
			foreach (KeyValuePair<int, string> item in update)
			{
				// Each object gets its own one-entry subsection. Its offset is the input length
				// plus the tail written so far; for example, a 1000-byte input ending in a newline
				// puts the first object at 1000. Each entry is exactly 20 bytes.
				xref.Append(item.Key + " 1\n" + (InputPDF.Length + tail.Length).ToString("D10") + " 00000 n \n");
				tail.Append(item.Key + " 0 obj\n" + item.Value + "\nendobj\n");
			}
			// /Info and /ID are carried over from the previous trailer; either one missing gives
			// empty text.
			string info = Regex.Match(trailer, @"/Info\s*\d+\s+\d+\s+R").Value + Regex.Match(trailer, @"/ID\s*\[[^\]]*\]").Value;
			// At this point the tail holds every object, so input length plus tail length is the
			// offset of the "xref" keyword.
			tail.Append(xref + "trailer\n<< /Size " + next + " /Root " + root + " /Prev " + prev + " " + info + " >>\nstartxref\n" + (InputPDF.Length + tail.Length) + "\n%%EOF\n");
			// The byte range leaves out the hex string of /Contents; the CMS over it goes in there.
			string all = original + tail;
			// "/Contents <" is 11 characters, so +10 lands on "<"; contentsEnd is just past ">".
			// For example, 5000 and size 30000 give 65002. The search starts at the old file's
			// end, so earlier signatures' /Contents are never hit.
			int contentsAt = all.IndexOf("/Contents <", InputPDF.Length) + 10, contentsEnd = contentsAt + 2 * size + 2;
			int rangeAt = all.IndexOf("[0 0000000000 0000000000 0000000000]", InputPDF.Length);
			// The range is [0, contentsAt, contentsEnd, bytes after]; padding to 36 keeps the file
			// length and every computed offset unchanged.
			string range = ("[0 " + contentsAt + " " + contentsEnd + " " + (all.Length - contentsEnd) + "]").PadRight(36);
			byte[] data = Latin.GetBytes(all.Substring(0, rangeAt) + range + all.Substring(rangeAt + range.Length));
			// The signed bytes are everything except the hex string and its angle brackets, copied
			// as the two parts around it.
			byte[] signedRange = new byte[data.Length - (contentsEnd - contentsAt)];
			Buffer.BlockCopy(data, 0, signedRange, 0, contentsAt);
			Buffer.BlockCopy(data, contentsEnd, signedRange, contentsAt, data.Length - contentsEnd);
			byte[] cms = makeCms(signedRange);
			// A larger signature, for example with a time stamp or CRL, needs a higher
			// signatureLength.
			if (cms.Length > size)
			{
				throw new InvalidOperationException("The signature needs " + cms.Length + " bytes, only " + size + " are reserved (signatureLength)");
			}
			// Two uppercase hex digits per byte are written just after "<"; the remaining zeros
			// stay as padding, for example 8000 bytes fill 16000 of 60000 digits.
			byte[] hex = Latin.GetBytes(BitConverter.ToString(cms).Replace("-", ""));
			Buffer.BlockCopy(hex, 0, data, contentsAt + 1, hex.Length);
			return data;
		}

		/// <summary>PDFsharp finds no system fonts outside Windows; its fail-safe resolver serves the appearance text then.</summary>
		internal static void EnsureFonts()
		{
			if (PdfSharp.Fonts.GlobalFontSettings.FontResolver == null && PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver == null)
			{
				PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
			}
		}

		/// <summary>
		/// Depth-first in /Kids order, giving document page order; a node without /Kids is taken as
		/// a page.
		/// </summary>
		private static void CollectPages(PdfSharp.Pdf.PdfDictionary node, List<PdfSharp.Pdf.PdfDictionary> pages)
		{
			PdfSharp.Pdf.PdfArray kids = node.Elements.GetArray("/Kids");
			if (kids == null)
			{
				pages.Add(node);
				return;
			}
			for (int i = 0; i < kids.Elements.Count; i++)
			{
				CollectPages(kids.Elements.GetDictionary(i), pages);
			}
		}

		/// <summary>The dictionary as PDF text with the given keys set to the given values.</summary>
		private static string With(PdfSharp.Pdf.PdfDictionary dictionary, params string[] keyValues)
		{
			for (int i = 0; i < keyValues.Length; i += 2)
			{
				dictionary.Elements.Remove(keyValues[i]);
			}
			string text = PdfText(dictionary);
			return text.Substring(0, text.Length - 2) + " " + string.Join(" ", keyValues) + " >>";
		}

		/// <summary>A text string as a PDF string (UTF-16 where PDFDocEncoding has no room for it).</summary>
		private static string PdfText(string text)
		{
			// Null becomes an empty string; any character above 255 switches the whole string to
			// UTF-16.
			text = text ?? "";
			return new PdfSharp.Pdf.PdfString(text, text.Any(c => c > 255) ? PdfSharp.Pdf.PdfStringEncoding.Unicode : PdfSharp.Pdf.PdfStringEncoding.PDFDocEncoding).ToString();
		}

		/// <summary>A PDFsharp object as PDF text, a stream with its data; references keep their numbers, or take new ones from map.</summary>
		private static string PdfText(PdfSharp.Pdf.PdfItem item, Dictionary<int, int> map = null)
		{
			PdfSharp.Pdf.Advanced.PdfReference reference = item as PdfSharp.Pdf.Advanced.PdfReference;
			PdfSharp.Pdf.PdfDictionary dictionary = item as PdfSharp.Pdf.PdfDictionary;
			PdfSharp.Pdf.PdfArray array = item as PdfSharp.Pdf.PdfArray;
			if (reference != null)
			{
				return map == null ? reference.ToString() : map[reference.ObjectNumber] + " 0 R";
			}
			if (array != null)
			{
				return "[" + string.Join(" ", array.Elements.Select(e => PdfText(e, map))) + "]";
			}
			if (item is PdfSharp.Pdf.PdfName)
			{
				return PdfName(item.ToString());
			}
			if (item is PdfSharp.Pdf.PdfBoolean)
			{
				// Booleans are written explicitly as the PDF keywords true and false.
				return ((PdfSharp.Pdf.PdfBoolean)item).Value ? "true" : "false";
			}
			if (dictionary == null)
			{
				return item == null ? "" : item.ToString();
			}
			// For a stream dictionary the old /Length is skipped and rewritten from the actual
			// data length.
			string text = "<<" + string.Concat(dictionary.Elements.Keys.Where(k => dictionary.Stream == null || k != "/Length").Select(k => PdfName(k) + " " + PdfText(dictionary.Elements[k], map) + " "));
			if (dictionary.Stream == null)
			{
				return text + ">>";
			}
			return text + "/Length " + dictionary.Stream.Value.Length + ">>\nstream\n" + Latin.GetString(dictionary.Stream.Value) + "\nendstream";
		}

		private static string Numbers(params double[] values)
		{
			// Invariant culture with at most three decimals: 59.5 stays "59.5", 10.12345 becomes
			// "10.123" and 0 becomes "0".
			return string.Join(" ", values.Select(v => v.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture)));
		}

		/// <summary>A name as PDF text: a space, a delimiter or '#' in it (as in "/ABCDEF+Segoe WP") as #xx.</summary>
		private static string PdfName(string name)
		{
			// Anything outside the printable range "!" to "~", and every delimiter, becomes #xx;
			// for example "/a(b" becomes "/a#28b".
			return "/" + Regex.Replace(name.Substring(1), @"[^!-~]|[#()<>\[\]{}/%]", m => "#" + ((int)m.Value[0]).ToString("X2"));
		}

		/// <summary>
		/// The visible signature as a form XObject numbered next: PDFsharp draws the appearance on
		/// a page of the box's size, from the box's own origin; the page's content and the objects
		/// its resources use (fonts, images) go into the update under new numbers. Returns the next
		/// free number.
		/// </summary>
		private static int AddAppearance(SortedDictionary<int, string> update, IAnnotationAppearanceHandler appearance, double width, double height, int next)
		{
			// PDFsharp can only draw on a page, so the appearance is drawn into a one-page
			// document, saved, read back, and its page content and resources moved into the
			// update. For example, next 27 gives form 27 and resources 28 onwards.
			using (MemoryStream drawn = new MemoryStream())
			{
				using (PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument())
				{
					PdfSharp.Pdf.PdfPage page = document.AddPage();
					page.Width = XUnit.FromPoint(width);
					page.Height = XUnit.FromPoint(height);
					using (XGraphics gfx = XGraphics.FromPdfPage(page))
					{
						// XGraphics measures from the top-left corner, matching the layout
						// SignatureAppearance computes.
						appearance.DrawAppearance(gfx, new XRect(0, 0, width, height));
					}
					// false keeps the stream open so the same bytes can be read back below.
					document.Save(drawn, false);
				}
				using (PdfSharp.Pdf.PdfDocument document = PdfReader.Open(drawn, PdfDocumentOpenMode.Import))
				{
					PdfSharp.Pdf.PdfPage page = document.Pages[0];
					// Only objects with references need new numbers; direct objects are written
					// inline by PdfText.
					PdfSharp.Pdf.PdfObject[] used = document.Internals.GetClosure(page.Elements.GetDictionary("/Resources")).Where(o => o.Reference != null).ToArray();
					int form = next++;
					// Numbers are handed out in closure order, each after the form's number.
					Dictionary<int, int> map = used.ToDictionary(o => o.Reference.ObjectNumber, o => next++);
					foreach (PdfSharp.Pdf.PdfObject o in used)
					{
						update[map[o.Reference.ObjectNumber]] = PdfText(o, map);
					}
					// Content streams merged into one and decoded, so the form needs no /Filter
					// and /Length is the plain byte count.
					byte[] content = page.Contents.CreateSingleContent().Stream.UnfilteredValue;
					update[form] = "<< /Type /XObject /Subtype /Form /BBox [" + Numbers(0, 0, width, height) + "] /Resources " + PdfText(page.Elements["/Resources"], map) + " /Length " + content.Length + " >>\nstream\n" + Latin.GetString(content) + "\nendstream";
				}
			}
			return next;
		}

		/// <summary>The visible signature: an image, a text, or both (text on the image, or image above text / beside it).</summary>
		internal sealed class SignatureAppearance : IAnnotationAppearanceHandler
		{
			public string ImagePath = "";
			public string Text = "";
			public bool TextOnImage;
			public bool Stacked = true;

			public void DrawAppearance(XGraphics gfx, XRect rect)
			{
				XRect textRect = rect;
				if (ImagePath != "" && File.Exists(ImagePath))
				{
					XRect imageRect = rect;
					if (!TextOnImage && Text != "")
					{
						if (Stacked)
						{
							imageRect = new XRect(rect.X, rect.Y, rect.Width, rect.Height / 2);
							textRect = new XRect(rect.X, rect.Y + rect.Height / 2, rect.Width, rect.Height / 2);
						}
						else
						{
							imageRect = new XRect(rect.X, rect.Y, rect.Width / 2, rect.Height);
							textRect = new XRect(rect.X + rect.Width / 2, rect.Y, rect.Width / 2, rect.Height);
						}
					}
					using (XImage image = XImage.FromFile(ImagePath))
					{
						gfx.DrawImage(image, imageRect);
					}
				}
				if (Text == "")
				{
					return;
				}
				string[] lines = Text.Replace("\r", "").Split('\n');
				// Font size is the row height for all lines, clamped to 4–10 points; 60 points for
				// 3 lines gives 60 / 3.9 ≈ 15.4, so 10.
				double size = Math.Max(4d, Math.Min(10d, textRect.Height / (lines.Length * 1.3)));
				// Arial is looked up through PDFsharp's font resolvers, falling back to the one
				// EnsureFonts installs.
				XFont font = new XFont("Arial", size);
				for (int i = 0; i < lines.Length; i++)
				{
					// One row of 1.3 × size per line with a 2-point inset on each side; lines are
					// not wrapped.
					gfx.DrawString(lines[i], font, XBrushes.Black, new XRect(textRect.X + 2, textRect.Y + i * size * 1.3, textRect.Width - 4, size * 1.3), XStringFormats.TopLeft);
				}
			}
		}

		// ---------------- sign-folder watch ----------------

		/// <summary>
		/// Starts the watch: every second the host may hand a new folder through SignFolderEvent,
		/// then each PDF in PDF_SignFolder is signed with the signature settings (EldeRia's
		/// SigsettingsVariables) into the subfolder "signed"; a PDF that can't be signed goes to
		/// "error". SigningStopped is raised when the watch ends.
		/// </summary>
		public void StartSigning([Optional, DefaultParameterValue("")] ref string LastErrorSTR)
		{
			LastErrorSTR = "";
			// Only the stored flag is checked, so a key must be made known (constructor,
			// get_Licensed, IsAnyThing_Licensed) before starting.
			if (!_Licensed)
			{
				_LastError = "Not Licensed";
				LastErrorSTR = _LastError;
				LicenseProblemEvent?.Invoke();
				return;
			}
			if (_CurrentlySigning)
			{
				return;
			}
			StopLoops = false;
			_CurrentlySigning = true;
			// A single background thread, which does not keep the process alive on its own.
			SignThreads = new Thread[] { new Thread(SignFolderLoop) { IsBackground = true, Name = "SignFolder" } };
			SignThreads[0].Start();
		}

		/// <summary>
		/// Only sets the flag and does not wait: the loop ends after the current file or within a
		/// 100 ms sleep, then raises SigningStopped on the watch thread.
		/// </summary>
		public void StopSigning()
		{
			StopLoops = true;
		}

		/// <summary>
		/// Each pass lets the host change the folder, signs it if it exists, then sleeps about a
		/// second. An exception ends the watch with its message in _LastError, and SigningStopped
		/// is still raised. All events come from this thread.
		/// </summary>
		private void SignFolderLoop()
		{
			try
			{
				while (!StopLoops)
				{
					string folder = PDF_SignFolder ?? "";
					SignFolderEventEvent?.Invoke(ref folder);
					if (Operators.CompareString(Strings.Trim(folder ?? ""), "", false) != 0)
					{
						PDF_SignFolder = folder;
					}
					if (Directory.Exists(PDF_SignFolder))
					{
						SignFolderOnce(PDF_SignFolder);
					}
					// Ten 100 ms sleeps instead of one second, so a stop request is noticed
					// quickly.
					for (int i = 0; i < 10 && !StopLoops; i++)
					{
						Thread.Sleep(100);
					}
				}
			}
			catch (Exception ex)
			{
				_LastError = ex.Message;
			}
			_CurrentlySigning = false;
			SigningStoppedEvent?.Invoke();
		}

		/// <summary>
		/// Each PDF is first moved into TempSignFolder under a new name, so no later pass sees it
		/// again. At most _MaxSignFiles files are handled per pass. The copy is signed into
		/// "signed" under its own name, or moved into "error" with a .txt holding the reason.
		/// </summary>
		private void SignFolderOnce(string folder)
		{
			string[] files = Directory.GetFiles(folder, "*.pdf");
			for (int i = 0; i < files.Length && i < _MaxSignFiles && !StopLoops; i++)
			{
				string file = files[i];
				string name = Path.GetFileName(file);
				string work = Path.Combine(TempSignFolder, Guid.NewGuid().ToString("N") + ".pdf");
				try
				{
					Directory.CreateDirectory(TempSignFolder);
					// A file the system won't move yet (on Windows, one still being written) is taken on a later pass.
					File.Move(file, work);
				}
				catch (IOException)
				{
					continue;
				}
				string signedFolder = Path.Combine(folder, "signed");
				Directory.CreateDirectory(signedFolder);
				string error = "";
				string mail = "";
				X509Certificate2 used = null;
				// The time stamp server is used only when enabled, and the appearance text only
				// when its flag is 1.
				string tsa = SigsettingsVariables.dEnableTS ? SigsettingsVariables.dTSA_URL : "";
				string text = SigsettingsVariables.textSettings_Flag == 1 ? SigsettingsVariables.SignatureText : "";
				// Invisible signature on page 1 that overwrites, with StopIfCertNotFound true so
				// no dialog appears; CAdES is used when dSigFormat is 1.
				bool signed = SignPDF(work, _LicenseKey, SigsettingsVariables.dSignCertSerial, SigsettingsVariables.dHashAlgo, SigsettingsVariables.dReason, SigsettingsVariables.dContact, SigsettingsVariables.dLocation, Path.Combine(signedFolder, name), SigsettingsVariables.dSignatureImagePath, 0d, 0d, 0d, 0d, 1, "", true, tsa, 30000, false, false, true, ref error, SigsettingsVariables.dSigFormat == 1, SigsettingsVariables.dIncludeCRL, "", ref mail, text, false, true, ref used);
				if (signed)
				{
					File.Delete(work);
				}
				else
				{
					string errorFolder = Path.Combine(folder, "error");
					Directory.CreateDirectory(errorFolder);
					// Deleting a missing file does not throw, so this just clears an earlier
					// failure with the same name before the move.
					File.Delete(Path.Combine(errorFolder, name));
					File.Move(work, Path.Combine(errorFolder, name));
					// The text file sits next to the failed PDF, named after it with ".txt"
					// appended.
					File.WriteAllText(Path.Combine(errorFolder, name + ".txt"), error);
				}
			}
		}
	}
}
