/*
 * Produces detached PKCS#7/CAdES signatures over a byte array and manages a per-thread record of
 * PDF engine objects. SignData either hands signing to Burg.CAdESSign, which drives
 * CadesSignature, or builds a plain SignedCms through SignDataNew. On the SignedCms path with a
 * time-stamp URL, it takes the result apart with the asn helpers, hashes the signature value and
 * sends it to a TSA. It then rebuilds the SignedData with the returned token as an unsigned
 * attribute. PDFLibrary loads its engine through LoadLib, which records COM engines in a
 * thread-static list keyed by weak references to their owners, so engines whose owner has been
 * collected are released on a later load. Small helpers map file extensions to MIME types,
 * recognise e-invoice XML attachment names and unload the last loaded document.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using EldeRia.EldeRia;
using Microsoft.VisualBasic;
namespace EldeRia.EldeRia
{
	internal partial class SelravioPDFNewLib
	{
		/// <summary>
		/// Returns the encoded signature, or an empty array when Data is null or empty, when
		/// signing yields nothing, or when an exception escapes. Only the empty-input case writes
		/// its own message to CadesError; on the Burg path CadesError receives Burg's error text. A
		/// non-empty PIN, DoPAdES or IncludeCRL routes signing through Burg; otherwise SignDataNew
		/// signs and a time stamp is grafted in afterwards when TSAURL is set.
		/// </summary>
		private byte[] SignData(ref byte[] Data, ref System.Security.Cryptography.X509Certificates.X509Certificate2 x509Cert, [Optional, DefaultParameterValue(HashTypes.SHA256)] HashTypes SignatureHashtype, [Optional, DefaultParameterValue("")] string TSAURL, [Optional, DefaultParameterValue(false)] bool DoPAdES, [Optional, DefaultParameterValue(false)] bool UseBouncyCastle, [Optional, DefaultParameterValue(false)] bool IncludeCRL, [Optional, DefaultParameterValue("")] ref string CadesError, [Optional, DefaultParameterValue("")] string PIN, [Optional, DefaultParameterValue(null)] ref global::EldeRia.SelravioBurg.CAdES.CadesSignature cs)
		{
			byte[] resSignedata;
			try
			{
				byte[] p7Sign = new byte[0];
				byte[] ocsp = new byte[0];
				byte[] tstToken = new byte[0];
				byte[] orgTstData = new byte[0];
				byte[] BasicPkcs7Sign = new byte[0];
				bool pkcs7Splitok = false;
				byte[] signHeader = new byte[0];
				byte[] signData = new byte[0];
				bool tstAppendOk = false;
				bool bRetVal = false;
				// Null and zero-length input both set bRetVal, which here marks the rejection
				// case, not success.
				if (Data == null)
				{
					bRetVal = true;
				}
				else if (Data.Length < 1)
				{
					bRetVal = true;
				}
				if (bRetVal)
				{
					CadesError = "Empty bytes to be signed received";
					resSignedata = p7Sign;
				}
				else
				{
					// SignDataNew takes neither a CRL nor a PAdES option, so either flag forces
					// the Burg path, and IncludeCRL also implies the advanced form.
					if (DoPAdES | IncludeCRL)
					{
						UseBouncyCastle = true;
						DoPAdES = true;
					}

					// Null becomes "" so the string tests below and the TSAURL != "" guards
					// further down treat both alike.
					if (TSAURL == null)
					{
						TSAURL = "";
					}
					// Any URL mentioning SelravioTimestamper, in any case, is replaced by the fixed
					// form so it is matched uniformly downstream.
					if (Strings.InStr(Strings.LCase(TSAURL), Strings.LCase("SelravioTimestamper"), CompareMethod.Binary) > 0)
					{
						TSAURL = "http://SelravioTimestamper";
					}

					if (TSAURL != "" && Strings.InStr(Strings.LCase(TSAURL), Strings.LCase("//"), CompareMethod.Binary) == 0)
					{
						TSAURL = "http://" + Strings.Trim(TSAURL);
					}

					Array.Resize(ref ocsp, 0);
					Array.Resize(ref tstToken, 0);
					// SignDataNew has no PIN parameter, so a PIN that is not blank forces the Burg
					// path, which passes it on as TokenPIN.
					if (PIN != null)
					{
						if (Strings.Trim(PIN) != "")
						{
							//ENSURE USING BURG
							UseBouncyCastle = true;
						}
					}
					if (UseBouncyCastle)
					{
						string CadesErr2 = "";

						// Maps the local HashTypes to Burg's algorithm; any unlisted value falls
						// back to SHA-256.
						global::EldeRia.SelravioBurg.HashAlgorithm dHashAlgo = global::EldeRia.SelravioBurg.HashAlgorithm.SHA256;
						switch (SignatureHashtype)
						{
							case HashTypes.SHA1:
								dHashAlgo = global::EldeRia.SelravioBurg.HashAlgorithm.SHA1;
								break;
							case HashTypes.SHA256:
								dHashAlgo = global::EldeRia.SelravioBurg.HashAlgorithm.SHA256;
								break;
							case HashTypes.SHA384:
								dHashAlgo = global::EldeRia.SelravioBurg.HashAlgorithm.SHA384;
								break;
							case HashTypes.SHA512:
								dHashAlgo = global::EldeRia.SelravioBurg.HashAlgorithm.SHA512;
								break;
							default:
								dHashAlgo = global::EldeRia.SelravioBurg.HashAlgorithm.SHA256;
								break;
						}

						if (DoPAdES)
						{
							try
							{
								p7Sign = Burg.CAdESSign(ref x509Cert, // X509Certificate2
								Data,
								TSAURL,
								dHashAlgo,
								global::EldeRia.SelravioBurg.SignatureStandard.AdvancedSignature,
								"",
								"",
								ref CadesErr2,
								IncludeCRL,
								TokenPIN: PIN);
								// An empty result without an exception is retried once with the
								// same arguments; a second empty result is passed on as it is.
								if (p7Sign.Length == 0)
								{
									p7Sign = Burg.CAdESSign(ref x509Cert, // X509Certificate2
									Data,
									TSAURL,
									dHashAlgo,
									global::EldeRia.SelravioBurg.SignatureStandard.AdvancedSignature,
									"",
									"",
									ref CadesErr2,
									IncludeCRL,
									TokenPIN: PIN);
								}
							}
							catch (Exception exc2)
							{
								// On an exception the result is cleared and, only if a PIN was
								// given, one retry is made with an empty TokenPIN; if that throws
								// too, the result stays empty.
								Array.Resize(ref p7Sign, 0);
								if (PIN != null)
								{
									if (Strings.Trim(PIN) != "")
									{
										if (Information.UBound(p7Sign, 1) < 1)
										{
											if (Information.Err().Number == 0)
											{
												//reattempt without pin
												try
												{
													p7Sign = Burg.CAdESSign(ref x509Cert, // X509Certificate2
													Data,
													TSAURL,
													dHashAlgo,
													global::EldeRia.SelravioBurg.SignatureStandard.AdvancedSignature,
													"",
													"",
													ref CadesErr2,
													IncludeCRL,
													TokenPIN: "");
												}
												catch (Exception exc3)
												{
													Array.Resize(ref p7Sign, 0);
												}
											}
										}
									}
								}
							}
						}
						else
						{
							try
							{
								p7Sign = Burg.CAdESSign(ref x509Cert, // X509Certificate2
								Data,
								TSAURL,
								dHashAlgo,
								global::EldeRia.SelravioBurg.SignatureStandard.BasicSignature,
								"",
								"",
								ref CadesErr2,
								IncludeCRL,
								TokenPIN: PIN);
								if (p7Sign.Length == 0)
								{
									p7Sign = Burg.CAdESSign(ref x509Cert, // X509Certificate2
									Data,
									TSAURL,
									dHashAlgo,
									global::EldeRia.SelravioBurg.SignatureStandard.BasicSignature,
									"",
									"",
									ref CadesErr2,
									IncludeCRL,
									TokenPIN: PIN);
								}
							}
							catch (Exception exc4)
							{
								// On an exception the result is cleared and, when a PIN was given,
								// one retry is made with an empty TokenPIN; its failure leaves the
								// result empty.
								Array.Resize(ref p7Sign, 0);
								if (PIN != null)
								{
									if (Strings.Trim(PIN) != "")
									{
										if (Information.UBound(p7Sign, 1) < 1)
										{
											if (Information.Err().Number == 0)
											{
												//reattempt without pin
												try
												{
													p7Sign = Burg.CAdESSign(ref x509Cert, // X509Certificate2
													Data,
													TSAURL,
													dHashAlgo,
													global::EldeRia.SelravioBurg.SignatureStandard.AdvancedSignature,
													"",
													"",
													ref CadesErr2,
													IncludeCRL,
													TokenPIN: "");
												}
												catch (Exception exc5)
												{
													Array.Resize(ref p7Sign, 0);
												}
											}
										}
									}
								}
							}
						}

						// Burg's error text is handed back even when a signature was produced.
						CadesError = CadesErr2;
						resSignedata = p7Sign;
					}
					else
					{
						// No error text is set here; an exception from SignDataNew lands in the
						// outer catch and gives an empty result.
						p7Sign = SignDataNew(ref Data, ref x509Cert, SignatureHashtype);
					}

					resSignedata = p7Sign;

					// Err is cleared so the Err().Number tests below only see errors raised after
					// this point.
					Information.Err().Clear();

					// Grafting runs only for a non-empty SignedCms result with a TSA URL; Burg
					// signatures get their time stamp inside CAdESSign.
					if (p7Sign.Length > 0 & TSAURL != "" & !UseBouncyCastle && Information.Err().Number == 0)
					{

						// Peels the ContentInfo SEQUENCE, drops the contentType OID, opens the [0]
						// wrapper and then the SignedData SEQUENCE. That leaves signHeader as the
						// SignedData body: version, digest algorithms, content, certificates and
						// SignerInfos.
						signHeader = asn.StripOffCapsule(ref p7Sign, asn.Header_Byte.sequence, false);
						signHeader = asn.StripOffCapsule(ref signHeader, asn.Header_Byte.objectIdentifier, false);
						signHeader = asn.StripOffCapsule(ref signHeader, asn.Header_Byte.context, false);
						signHeader = asn.StripOffCapsule(ref signHeader, asn.Header_Byte.sequence, false);
						// signData is the signature value of the first SignerInfo; its digest is
						// what goes to the TSA.
						signData = asn.Get_RSAEncryptionBlock(ref signHeader);

						Information.Err().Clear();
						if (signData.Length > 0 && Information.Err().Number == 0)
						{
							// Splits the body into the part before SignerInfos and the single
							// SignerInfo's inner fields, both needed to rebuild the structure
							// later; with more than one signer this gives false and no time stamp
							// is added.
							pkcs7Splitok = asn.SplitPKCS7(ref signHeader, ref BasicPkcs7Sign, ref orgTstData);
						}
					}

					if (p7Sign.Length > 0 & pkcs7Splitok & TSAURL != "" & !UseBouncyCastle && Information.Err().Number == 0)
					{
						// The signature value is hashed with the signature's own algorithm, and
						// the digest, not the raw value, is sent to the TSA.
						HashTypes ctas = SignatureHashtype;
						switch (ctas)
						{
							case HashTypes.SHA1:
								{
									var sha1_2 = new System.Security.Cryptography.SHA1CryptoServiceProvider();

									//generate the unique identifier required by TSA protocol:
									var Id = new System.Security.Cryptography.Oid("1.3.14.3.2.26");
									signData = sha1_2.ComputeHash(signData);
									break;
								}

							case HashTypes.SHA256:
								{
									var sha256_2 = new System.Security.Cryptography.SHA256CryptoServiceProvider();

									// generate the unique identifier required by TSA protocol:
									var Id = new System.Security.Cryptography.Oid("2.16.840.1.101.3.4.2.1");

									signData = sha256_2.ComputeHash(signData);
									break;
								}
							case HashTypes.SHA384:
								{
									var sha384_2 = new System.Security.Cryptography.SHA384CryptoServiceProvider();

									// generate the unique identifier required by TSA protocol:
									var Id = new System.Security.Cryptography.Oid("2.16.840.1.101.3.4.2.2");

									signData = sha384_2.ComputeHash(signData);

									break;
								}
							case HashTypes.SHA512:
								{
									var sha512_2 = new System.Security.Cryptography.SHA512CryptoServiceProvider();

									// generate the unique identifier required by TSA protocol:
									var Id = new System.Security.Cryptography.Oid("2.16.840.1.101.3.4.2.3");

									signData = sha512_2.ComputeHash(signData);
									break;
								}
							// Values outside the enum fall back to SHA-256, as in the Burg
							// mapping.
							default:
								{
									var sha256_1 = new System.Security.Cryptography.SHA256CryptoServiceProvider();

									// generate the unique identifier required by TSA protocol:
									var Id = new System.Security.Cryptography.Oid("2.16.840.1.101.3.4.2.1");

									signData = sha256_1.ComputeHash(signData);

									break;
								}
						}

						if (signData.Length > 0 && Information.Err().Number == 0)
						{
							var tsa = new TSA();
							// A failed request leaves tstAppendOk false, so the unstamped
							// signature already in resSignedata is returned.
							if (tsa.SendTsaWebRequest(TSAURL, signData))
							{
								tstToken = tsa.rawTsaResponse;

								// Opens the response SEQUENCE and keeps its last element, the part
								// after the status.
								tstToken = asn.StripOffCapsule(ref tstToken, asn.Header_Byte.sequence, false);
								tstToken = asn.GetLoastBlock(ref tstToken);
								if ((tstToken.Length > 0 & Information.Err().Number == 0))
								{
									// Builds the unsigned attribute: SET{token}, prefixed with the
									// timeStampToken OID and wrapped into an Attribute SEQUENCE.
									// That is then wrapped in the [1] tag that marks unsigned
									// attributes in a SignerInfo.
									asn.Encapsule(ref tstToken, 0x31);
									asn.PreAddData(ref tstToken, asn.TimeStampTokenOID);
									asn.Encapsule(ref tstToken, 0x30);
									asn.Encapsule(ref tstToken, 0xA1);
									tstAppendOk = true;
								}
							}

							tsa = null;

						}

					}

					if (tstAppendOk == true & TSAURL != "" & !UseBouncyCastle)
					{
						// Rebuilds outward. The SignerInfo fields plus the new [1] attribute
						// become a SignerInfo SEQUENCE, then the SignerInfos SET. The untouched
						// front of SignedData is prepended, and the result is wrapped in [0] and a
						// ContentInfo SEQUENCE with the signedData OID. Unsigned attributes sit
						// outside what the signature covers, so the existing signature value is
						// kept as is.
						asn.PreAddData(ref tstToken, orgTstData);
						asn.Encapsule(ref tstToken, 0x30);
						asn.Encapsule(ref tstToken, 0x31);
						asn.PreAddData(ref tstToken, BasicPkcs7Sign);
						asn.Encapsule(ref tstToken, 0x30);
						asn.Encapsule(ref tstToken, 0xA0);
						asn.PreAddData(ref tstToken, asn.SignedDataOID);
						asn.Encapsule(ref tstToken, 0x30);
						resSignedata = tstToken;
					}

				}

			}
			catch (Exception exc6)
			{
				// Any exception, including malformed DER met by the asn helpers, returns an empty
				// array.
				resSignedata = new byte[0];
			}

			return resSignedata;

		}

		/// <summary>
		/// Declaration order gives the values 0 to 3; both switches in SignData and SignDataNew
		/// treat any other value as SHA-256.
		/// </summary>
		public enum HashTypes
		{
			SHA1,
			SHA256,
			SHA384,
			SHA512
		}

		/// <summary>
		/// Plain detached PKCS#7 (SignedCms) over Data with the certificate's key and a signing
		/// time, for the path that does not go through Burg.
		/// </summary>
		private byte[] SignDataNew(ref byte[] Data, ref System.Security.Cryptography.X509Certificates.X509Certificate2 x509Cert, HashTypes SignatureHashtype)
		{
			// SHA-1, SHA-384 and SHA-512 get their own OIDs; SHA256 and any other value take the
			// SHA-256 OID in default.
			string digestOid;
			switch (SignatureHashtype)
			{
				case HashTypes.SHA1:
					digestOid = "1.3.14.3.2.26";
					break;
				case HashTypes.SHA384:
					digestOid = "2.16.840.1.101.3.4.2.2";
					break;
				case HashTypes.SHA512:
					digestOid = "2.16.840.1.101.3.4.2.3";
					break;
				default:
					digestOid = "2.16.840.1.101.3.4.2.1";
					break;
			}
			// The true flag makes the SignedCms detached, so Data is hashed but not embedded in
			// the output.
			var signedCms = new System.Security.Cryptography.Pkcs.SignedCms(new System.Security.Cryptography.Pkcs.ContentInfo(Data), true);
			var signer = new System.Security.Cryptography.Pkcs.CmsSigner(x509Cert);
			signer.DigestAlgorithm = new System.Security.Cryptography.Oid(digestOid);
			// Adds a signing-time signed attribute, so two signatures over the same Data still
			// differ.
			signer.SignedAttributes.Add(new System.Security.Cryptography.Pkcs.Pkcs9SigningTime());
			// The true argument is the silent flag: no UI prompt for the key is shown, and an
			// unusable key throws instead.
			signedCms.ComputeSignature(signer, true);
			return signedCms.Encode();
		}

		public string LastError
		{
			get
			{
				return Last_Error;
			}
			set
			{
				Last_Error = value;
			}
		}

		/// <summary>
		/// True only for the bare file names factur-x.xml, zugferd-invoice.xml or xrechnung.xml,
		/// case-insensitive, after any directory part is removed; null gives false.
		/// </summary>
		private static bool QA_IsInvoiceXmlName(string Name)
		{
			bool result;
			try
			{
				if (Name == null)
				{
					result = false;
				}
				else
				{
					// Forward slashes become backslashes so both count as separators. "
					// docs/Factur-X.XML " trims to "docs\Factur-X.XML", then becomes
					// "Factur-X.XML" and finally "factur-x.xml", which matches.
					string trimmed = Name.Trim().Replace("/", "\\");
					if (trimmed.Contains("\\"))
					{
						trimmed = trimmed.Substring(trimmed.LastIndexOf("\\") + 1);
					}

					trimmed = trimmed.ToLowerInvariant();
					result = trimmed == "factur-x.xml" || trimmed == "zugferd-invoice.xml" || trimmed == "xrechnung.xml";
				}
			}
			catch (Exception exc1)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Maps an extension, with or without a leading dot and in any case, to a MIME type: "
		/// .PDF" becomes "pdf" and gives "application/pdf". Null, empty or unknown extensions give
		/// application/octet-stream.
		/// </summary>
		private static string QA_MimeFromExtension(string Extension)
		{
			if (Extension == null)
			{
				Extension = "";
			}

			string result;
			string ext = Extension.Trim().TrimStart('.').ToLowerInvariant();
			switch (ext)
			{
				case "xml":
					result = "text/xml";
					break;
				case "pdf":
					result = "application/pdf";
					break;
				case "txt":
					result = "text/plain";
					break;
				case "csv":
					result = "text/csv";
					break;
				case "htm":
				case "html":
					result = "text/html";
					break;
				case "json":
					result = "application/json";
					break;
				case "png":
					result = "image/png";
					break;
				case "jpg":
				case "jpeg":
					result = "image/jpeg";
					break;
				case "gif":
					result = "image/gif";
					break;
				case "tif":
				case "tiff":
					result = "image/tiff";
					break;
				case "bmp":
					result = "image/bmp";
					break;
				case "doc":
					result = "application/msword";
					break;
				case "docx":
					result = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
					break;
				case "xls":
					result = "application/vnd.ms-excel";
					break;
				case "xlsx":
					result = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
					break;
				case "odt":
					result = "application/vnd.oasis.opendocument.text";
					break;
				case "ods":
					result = "application/vnd.oasis.opendocument.spreadsheet";
					break;
				case "zip":
					result = "application/zip";
					break;
				default:
					result = "application/octet-stream";
					break;
			}

			return result;
		}

		private string Calling_exe
		{
			get
			{
				return LicKey.Calling_exe;
			}
		}

		/// <summary>
		/// Matches the UnhandledExceptionEventHandler shape but only clears the VB Err object.
		/// </summary>
		public void MyHandler(object sender, UnhandledExceptionEventArgs args)
		{
			Information.Err().Clear();
		}

		/// <summary>
		/// Each step has its own try, so a failure while removing the document still lets pdf be
		/// dropped and a collection run. A LastloadedFileID of -1 means there is no document to
		/// remove.
		/// </summary>
		public void UnloadAll()
		{
			try
			{
				if (pdf != null)
				{
					if (LastloadedFileID != -1)
					{
						pdf.RemoveDocument(LastloadedFileID);
					}
				}
			}
			catch (Exception exc7)
			{
			}

			try
			{
				if (pdf != null)
				{
					pdf = null;
				}
			}
			catch (Exception exc8)
			{
			}

			try
			{
				// Forces a garbage collection right after pdf has been dropped.
				GC.Collect();
			}
			catch (Exception exc9)
			{
			}

		}

		private partial class PDFLibrary
		{
			/// <summary>
			/// The four parts are concatenated in order L1 to L4 and passed to UnlockKey in
			/// QA_LoadLibCore.
			/// </summary>
			private const string L1 = "<LICENSE_KEY_PART_1>";

			private const string L2 = "<LICENSE_KEY_PART_2>";

			private const string L3 = "<LICENSE_KEY_PART_3>";

			private const string L4 = "<LICENSE_KEY_PART_4>";

			/// <summary>
			/// The engine instance; comType holds its runtime type and is set with it only while
			/// comObject is still null.
			/// </summary>
			private object comObject;

			private Type comType;

			private string Last_Error;

			/// <summary>
			/// Holds the key last passed to LoadLib; the unlock call itself uses L1 to L4.
			/// </summary>
			private string LicKey;

			/// <summary>
			/// True only when UnlockKey returned 1 during the last LoadLib.
			/// </summary>
			private bool Licensed;

			private object LoadDLLLock;

			public string LastError
			{
				get
				{
					return Last_Error;
				}
				set
				{
					Last_Error = value;
				}
			}

			[DllImport("kernel32.dll", EntryPoint = "LoadLibraryW", CharSet = CharSet.Unicode, SetLastError = true)]
			private static extern IntPtr LoadLibraryW(string lpFileName);

			[DllImport("kernel32.dll", EntryPoint = "GetProcAddress", CharSet = CharSet.Ansi, SetLastError = true)]
			private static extern IntPtr GetProcAddressA(IntPtr hModule, string procName);

			private static bool EngineLoadFailed = false;

			private static string DirectEnginePath = "";

			/// <summary>
			/// Chosen by process bitness in CreateEngineDirect.
			/// </summary>
			private static readonly Guid EngineClsid32 = new Guid("07D8A1AA-D36A-49E8-9887-E7EFA803787B");
			private static readonly Guid EngineClsid64 = new Guid("F0215B7D-3DBC-4081-8F3F-9A21A4115EC5");

			/// <summary>
			/// Loads DLLPath, calls its exported DllGetClassObject for the class matching the
			/// process bitness, asks the factory for an IDispatch instance and returns it. A
			/// missing file, failed load, missing export, failing HRESULT or any exception gives
			/// null. The object comes straight from the DLL, so no registry entry is looked up.
			/// </summary>
			private static object CreateEngineDirect(string DLLPath)
			{
				object result;
				try
				{
					if (DLLPath == null || DLLPath == "" || !File.Exists(DLLPath))
					{
						return null;
					}

					IntPtr hModule = LoadLibraryW(DLLPath);
					if (hModule == IntPtr.Zero)
					{
						return null;
					}

					IntPtr p = GetProcAddressA(hModule, "DllGetClassObject");
					if (p == IntPtr.Zero)
					{
						return null;
					}

					var fn = (DllGetClassObjectDelegate)Marshal.GetDelegateForFunctionPointer(p, typeof(DllGetClassObjectDelegate));
					Guid cls = EngineClsid32;
					// IntPtr.Size 8 means a 64-bit process, which takes the 64-bit class.
					if (IntPtr.Size == 8)
					{
						cls = EngineClsid64;
					}
					// iidCf and iidDispatch are the standard COM interface IDs of IClassFactory
					// and IDispatch.
					Guid iidCf = new Guid("00000001-0000-0000-C000-000000000046");
					object cf = null;
					int hr = fn(ref cls, ref iidCf, out cf);
					if (hr != 0 || cf == null)
					{
						return null;
					}

					var factory = (IClassFactoryDirect)cf;
					Guid iidDispatch = new Guid("00020400-0000-0000-C000-000000000046");
					object inst = null;
					int hr2 = factory.CreateInstance(null, ref iidDispatch, out inst);
					// The factory is released right after use; a failure to release it is ignored.
					try { Marshal.FinalReleaseComObject(factory); } catch (Exception exc1) { }
					if (hr2 != 0)
					{
						return null;
					}
					result = inst;
				}
				catch (Exception exc2)
				{
					result = null;
				}
				return result;
			}

			public void MyHandler(object sender, UnhandledExceptionEventArgs args)
			{
				Information.Err().Clear();
			}

			/// <summary>
			/// Per-thread list pairing a weak reference to the owning PDFLibrary with its engine.
			/// Each thread has its own list, null until first use, so engines are tracked and
			/// released only on the thread that loaded them.
			/// </summary>
			[ThreadStatic]
			private static List<KeyValuePair<WeakReference, object>> QA_ThreadEngines;

			/// <summary>
			/// Sweeps engines whose owners are gone, then loads. If the engine object changed, it
			/// releases the old one and tracks the new one. Because QA_LoadLibCore creates an
			/// engine only while comObject is null, repeat calls keep the same engine and nothing
			/// is released. Tracking errors are swallowed; the result is that of QA_LoadLibCore.
			/// </summary>
			public bool LoadLib(string DLLPath = "", string LicenseKey = "")
			{
				QA_ReleaseUnusedEngines();
				object oldEngine = comObject;
				bool result = QA_LoadLibCore(DLLPath, LicenseKey);
				try
				{
					if (!object.ReferenceEquals(comObject, oldEngine))
					{
						if (oldEngine != null)
						{
							QA_ReleaseEngine(oldEngine);
						}
						QA_TrackEngine(comObject);
					}
				}
				catch (Exception exc1)
				{
				}
				return result;
			}

			/// <summary>
			/// Makes the engine once and unlocks it. The native engine of the embedded DLLs can't be
			/// had (and Mono has no COM), so the engine is the managed stand-in Stubs.PdfEngine, which
			/// answers the same calls by name; DLLPath is not used by it.
			/// </summary>
			private bool QA_LoadLibCore(string DLLPath, string LicenseKey)
			{
				try
				{
					if (comObject == null)
					{
						comObject = new Stubs.PdfEngine();
						comType = comObject.GetType();
					}
					// LicKey is replaced on each call, while Licensed reflects the L1 to L4 key;
					// true is returned even when unlocking fails, so a true result does not imply
					// Licensed.
					LicKey = LicenseKey;
					Licensed = UnlockKey(L1 + L2 + L3 + L4) == 1;
					return true;
				}
				catch (Exception ex)
				{
					// Only an exception gives false, with its message in LastError.
					Last_Error = ex.Message;
					return false;
				}
			}

			private void QA_TrackEngine(object engine)
			{
				try
				{
					// Only COM objects enter the list; any other engine is never released by these
					// helpers.
					if (engine != null && System.Runtime.InteropServices.Marshal.IsComObject(engine))
					{
						if (QA_ThreadEngines == null)
						{
							QA_ThreadEngines = new List<KeyValuePair<WeakReference, object>>();
						}

						QA_ThreadEngines.Add(new KeyValuePair<WeakReference, object>(new WeakReference(this), engine));
					}
				}
				catch (Exception exc2)
				{
				}
			}

			/// <summary>
			/// Removes every entry for engine without releasing it, comparing by reference; walking
			/// backwards keeps the remaining indexes valid during RemoveAt.
			/// </summary>
			private static void QA_UntrackEngine(object engine)
			{
				try
				{
					if (engine != null && QA_ThreadEngines != null)
					{
						for (int i = QA_ThreadEngines.Count - 1; i >= 0; i = i - 1)
						{
							var entry = QA_ThreadEngines[i];
							if (entry.Value == engine)
							{
								QA_ThreadEngines.RemoveAt(i);
							}
						}
					}
				}
				catch (Exception exc3)
				{
				}
			}

			/// <summary>
			/// Releases engine only if this thread had it tracked, after removing all its entries;
			/// an engine never tracked here is left alone.
			/// </summary>
			private static void QA_ReleaseEngine(object engine)
			{
				try
				{
					if (engine != null && QA_ThreadEngines != null)
					{
						var removed = false;
						for (int i = QA_ThreadEngines.Count - 1; i >= 0; i = i - 1)
						{
							var entry = QA_ThreadEngines[i];
							if (entry.Value == engine)
							{
								QA_ThreadEngines.RemoveAt(i);
								removed = true;
							}
						}

						if (removed && System.Runtime.InteropServices.Marshal.IsComObject(engine))
						{
							System.Runtime.InteropServices.Marshal.FinalReleaseComObject(engine);
						}
					}
				}
				catch (Exception exc4)
				{
				}
			}

			/// <summary>
			/// Releases engines whose owning PDFLibrary has been collected, found through dead weak
			/// references. Walking from the end lets RemoveAt run inside the loop, and a failing
			/// release is ignored so the sweep goes on.
			/// </summary>
			private static void QA_ReleaseUnusedEngines()
			{
				try
				{
					if (QA_ThreadEngines != null && QA_ThreadEngines.Count > 0)
					{
						for (int i = QA_ThreadEngines.Count - 1; i >= 0; i = i - 1)
						{
							var entry = QA_ThreadEngines[i];
							if (!entry.Key.IsAlive)
							{
								entry = QA_ThreadEngines[i];
								object engine = entry.Value;
								QA_ThreadEngines.RemoveAt(i);
								try
								{
									if (engine != null && System.Runtime.InteropServices.Marshal.IsComObject(engine))
									{
										System.Runtime.InteropServices.Marshal.FinalReleaseComObject(engine);
									}
								}
								catch (Exception exc5)
								{
								}
							}
						}
					}
				}
				catch (Exception exc6)
				{
				}
			}
		}
	}
	/// <summary>
	/// CAdES signing through SelravioBurg's CadesSignature: a detached signature over Data, with
	/// a time stamp from TSAURL when one is given.
	/// </summary>
	internal static class Burg
	{
		public static byte[] CAdESSign(ref System.Security.Cryptography.X509Certificates.X509Certificate2 x509Cert, byte[] Data, string TSAURL, global::EldeRia.SelravioBurg.HashAlgorithm HashAlgorithm, global::EldeRia.SelravioBurg.SignatureStandard SignatureStandard, string DocumentName, string DocumentDescription, ref string LastError, bool IncludeCRL = false, string TokenPIN = "")
		{
			var cs = new global::EldeRia.SelravioBurg.CAdES.CadesSignature();
			cs.DigitalSignatureCertificate = x509Cert;
			cs.HashAlgorithm = HashAlgorithm;
			cs.SignatureStandard = SignatureStandard;
			// Time stamping is configured only for a non-empty URL, and its hash follows the
			// signature's algorithm.
			if (!string.IsNullOrEmpty(TSAURL))
			{
				cs.TimeStamping.ServerUrl = TSAURL;
				cs.TimeStamping.HashAlgorithm = HashAlgorithm;
			}
			// CadesSignature's error text comes back through LastError.
			return cs.ApplyDigitalSignature(Data, DocumentName, DocumentDescription, ref LastError, IncludeCRL, false, TokenPIN);
		}
	}

	/// <summary>
	/// DER helpers that take a PKCS#7 apart and put it together again around a time-stamp token.
	/// An element is tag, length (short or long form) and contents.
	/// </summary>
	internal static class asn
	{
		/// <summary>
		/// Tags StripOffCapsule can match at the front of its input.
		/// </summary>
		public enum Header_Byte : byte
		{
			objectIdentifier = 0x06,
			sequence = 0x30,
			context = 0xA0
		}

		/// <summary>OID 1.2.840.113549.1.9.16.2.14 (id-aa-timeStampToken), DER encoded.</summary>
		public static readonly byte[] TimeStampTokenOID = { 0x06, 0x0B, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x09, 0x10, 0x02, 0x0E };

		/// <summary>OID 1.2.840.113549.1.7.2 (signedData), DER encoded.</summary>
		public static readonly byte[] SignedDataOID = { 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x07, 0x02 };

		/// <summary>Start of the contents and their length for the element at offset.</summary>
		private static int ReadHeader(byte[] Data, int offset, out int length)
		{
			// Long form: bytes 30 82 01 F4 give lengthByte 0x82, so two length bytes follow,
			// length = 0x01*256 + 0xF4 = 500 and start = offset + 4. Short form: 30 05 gives
			// length 5 and start = offset + 2.
			int lengthByte = Data[offset + 1];
			int start = offset + 2;
			length = lengthByte;
			if (lengthByte > 0x80)
			{
				length = 0;
				for (int i = 0; i < lengthByte - 0x80; i++)
				{
					length = length * 256 + Data[start + i];
				}
				start += lengthByte - 0x80;
			}
			return start;
		}

		/// <summary>
		/// Splits a buffer of consecutive elements into copies of each whole element: 02 01 05 04
		/// 02 AA BB gives [02 01 05] and [04 02 AA BB]. A length running past the buffer makes Sub
		/// throw.
		/// </summary>
		private static List<byte[]> Elements(byte[] Data)
		{
			var elements = new List<byte[]>();
			int offset = 0;
			while (offset < Data.Length)
			{
				int length;
				int end = ReadHeader(Data, offset, out length) + length;
				elements.Add(Sub(Data, offset, end - offset));
				offset = end;
			}
			return elements;
		}

		/// <summary>
		/// Copies count bytes from offset; an out-of-range request throws from Array.Copy.
		/// </summary>
		private static byte[] Sub(byte[] Data, int offset, int count)
		{
			byte[] part = new byte[count];
			Array.Copy(Data, offset, part, 0, count);
			return part;
		}

		/// <summary>
		/// Takes off the first element's capsule when it has the given tag: a SEQUENCE or context
		/// element gives its contents, an OID is dropped with what follows it given back. With
		/// ReturnCapsule the element itself is given. Another tag gives an empty array.
		/// </summary>
		public static byte[] StripOffCapsule(ref byte[] Data, Header_Byte Header, bool ReturnCapsule)
		{
			// Fewer than two bytes or another tag gives an empty array, so every later strip in a
			// chain also gives empty.
			if (Data == null || Data.Length < 2 || Data[0] != (byte)Header)
			{
				return new byte[0];
			}
			int length;
			int start = ReadHeader(Data, 0, out length);
			if (ReturnCapsule)
			{
				return Sub(Data, 0, start + length);
			}
			// For an OID, what follows is returned, as in ContentInfo where the [0] content comes
			// after the contentType OID.
			if (Header == Header_Byte.objectIdentifier)
			{
				return Sub(Data, start + length, Data.Length - start - length);
			}
			return Sub(Data, start, length);
		}

		/// <summary>The last element of a run of elements, capsule included.</summary>
		public static byte[] GetLoastBlock(ref byte[] Data)
		{
			var elements = Elements(Data);
			// Empty input yields no elements and so an empty array.
			return elements.Count == 0 ? new byte[0] : elements[elements.Count - 1];
		}

		/// <summary>
		/// The signature value (encryptedDigest) of the first SignerInfo of a SignedData body.
		/// </summary>
		public static byte[] Get_RSAEncryptionBlock(ref byte[] SignedDataBody)
		{
			// SignerInfos is the last element of the body. Its first SignerInfo is opened, and the
			// first top-level OCTET STRING (tag 04) inside it is the signature value; signed
			// attributes sit under tag A0 and are skipped. An empty SignerInfos set throws at [0].
			byte[] signerInfos = GetLoastBlock(ref SignedDataBody);
			int length;
			byte[] signerInfo = Elements(Sub(signerInfos, ReadHeader(signerInfos, 0, out length), length))[0];
			foreach (byte[] element in Elements(Sub(signerInfo, ReadHeader(signerInfo, 0, out length), length)))
			{
				if (element[0] == 0x04)
				{
					int start = ReadHeader(element, 0, out length);
					return Sub(element, start, length);
				}
			}
			return new byte[0];
		}

		/// <summary>
		/// Splits a SignedData body into everything before its SignerInfos set and the contents of
		/// its one SignerInfo. False unless there is exactly one signer.
		/// </summary>
		public static bool SplitPKCS7(ref byte[] SignedDataBody, ref byte[] BasicPart, ref byte[] SignerInfoContents)
		{
			var elements = Elements(SignedDataBody);
			byte[] signerInfos = elements[elements.Count - 1];
			int length;
			var signers = Elements(Sub(signerInfos, ReadHeader(signerInfos, 0, out length), length));
			if (signerInfos[0] != 0x31 || signers.Count != 1)
			{
				return false;
			}
			// BasicPart is the body minus its trailing SignerInfos element, ready for SignData to
			// prepend when rebuilding.
			BasicPart = Sub(SignedDataBody, 0, SignedDataBody.Length - signerInfos.Length);
			SignerInfoContents = Sub(signers[0], ReadHeader(signers[0], 0, out length), length);
			return true;
		}

		/// <summary>Wraps Data in an element with the given tag.</summary>
		public static void Encapsule(ref byte[] Data, int Tag)
		{
			// Lengths under 128 use the short form; longer ones use big-endian length bytes: 300
			// bytes (0x012C) give the header Tag 82 01 2C, while 5 bytes give Tag 05.
			var header = new List<byte> { (byte)Tag };
			if (Data.Length < 0x80)
			{
				header.Add((byte)Data.Length);
			}
			else
			{
				var lengthBytes = new List<byte>();
				for (int n = Data.Length; n > 0; n >>= 8)
				{
					lengthBytes.Insert(0, (byte)(n & 0xFF));
				}
				header.Add((byte)(0x80 + lengthBytes.Count));
				header.AddRange(lengthBytes);
			}
			PreAddData(ref Data, header.ToArray());
		}

		/// <summary>Puts Prefix in front of Data.</summary>
		public static void PreAddData(ref byte[] Data, byte[] Prefix)
		{
			// Builds a new array, so the caller's ref ends up pointing to a fresh buffer with
			// Prefix in front.
			byte[] joined = new byte[Prefix.Length + Data.Length];
			Array.Copy(Prefix, joined, Prefix.Length);
			Array.Copy(Data, 0, joined, Prefix.Length, Data.Length);
			Data = joined;
		}
	}
}
