/*
 * Loads an invoice XML file into an XmlDocument after a chain of license checks. If the normal
 * load throws, it retries from the raw bytes with German umlauts and ß rewritten. The other
 * members read from or write to the shared ZUGFeRDData model, which FillZUGFeRD_Structure fills by
 * delegating to FillZUGFeRD_Structure_old. Each public entry point also has explicit iXML and _XML
 * implementations that forward to it. Most methods swallow exceptions and return "", 0, false or
 * an empty array, so callers have to inspect results rather than catch errors.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using System.IO;
using SelravioPDF.NET;
using System.Globalization;
using Microsoft.VisualBasic;

namespace AlviNia
{
    public partial class XML : XML._XML, iXML
    {
        /// <summary>
        /// The license state is decided step by step, and each later step runs only while the state
        /// is still false: the cached _licensed, then get_Licensed with the resolved key, then
        /// PlainHelper.TimeLicensed, then LicensedHighestCount or get_SimpleLicenseValid. Only
        /// after that does the file get loaded.
        /// </summary>
        public virtual XmlDocument LoadXML(string XMLPath, string LicenseKey = "")
        {
            // This fresh empty document is what the caller gets back when the license checks fail
            // or the file is missing.
            XmlDocument functionReturnValue = new XmlDocument();
            bool licensed = _licensed;
            try
            {
                // A blank or whitespace-only key argument falls back to the key already stored in
                // LicenseString.
                if (Strings.Trim(LicenseKey) == "")
                {
                    LicenseKey = LicenseString;
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                // The first non-blank key seen is kept in LicenseString when none is stored yet,
                // so later calls that pass no key can reuse it.
                if (Strings.Trim(LicenseKey) != "" && Strings.Trim(LicenseString) == "")
                {
                    LicenseString = LicenseKey;
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                // SendPing receives the key as resolved at this point, which is before the
                // PlainHelper.DotNetLicenseKey fallback below.
                SendPing(LicenseKey);
            }
            catch (Exception ex)
            {
            } // catch Exception ex

            try
            {
                if (Strings.Trim(LicenseKey) == "")
                {
                    LicenseKey = PlainHelper.DotNetLicenseKey;
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                // get_Licensed is only consulted when the cached flag is false and a key exists; a
                // key that passes is stored in LicenseString for later calls.
                if (licensed == false & Strings.Trim(LicenseKey) != "")
                {
                    licensed = get_Licensed(LicenseKey);
                    if (licensed) LicenseString = LicenseKey;
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                if (licensed == false)
                {
                    licensed = PlainHelper.TimeLicensed;
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                if (licensed == false)
                {
                    if (PlainHelper.LicensedHighestCount > 0) licensed = true;
                    // This test uses the stored LicenseString, not the local LicenseKey, so it
                    // only covers a key that was stored by an earlier step or an earlier call.
                    if (PlainHelper.get_SimpleLicenseValid(LicenseString)) licensed = true;
                }
            }
            catch (Exception ex)
            {
            }


            try
            {
                if (licensed == false)
                {
                    // When unlicensed, no exception is raised; the caller gets an empty document
                    // and can read the reason from Last_Error.
                    Last_Error = "NO License";
                }
                else
                {
                    // XmlDocumentWalkerLocker is reset to 0 before every load.
                    XmlDocumentWalkerLocker = 0;
                    // A missing path yields an empty document without setting Last_Error.
                    if (File.Exists(XMLPath)) functionReturnValue.Load(XMLPath);
                }
            }
            catch (Exception ex)
            {
                // Any exception from Load, such as a parse error on characters that don't match
                // the declared encoding, leads to a second attempt built from the raw bytes.
                string tmp = ex.Message;

                // Begin Replace Umlauts
                byte[] rawdata = new byte[0];
                string tmpstr = "";
                try
                {
                    // The bytes are decoded as UTF-8, umlauts and ß are spelled out, and the
                    // string is parsed with LoadXml. For example, "Müller" becomes "Mueller" and
                    // "Straße" becomes "Strasse".
                    rawdata = File.ReadAllBytes(XMLPath);
                    tmpstr = System.Text.Encoding.UTF8.GetString(rawdata);
                    tmpstr = tmpstr.Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue");
                    tmpstr = tmpstr.Replace("Ä", "Ae").Replace("Ö", "Oe").Replace("Ü", "Ue");
                    tmpstr = tmpstr.Replace("ß", "ss");
                    functionReturnValue.LoadXml(tmpstr);
                }
                catch (Exception ex2)
                {
                    tmp = ex2.Message;

                    // This third attempt decodes the same bytes with Encoding.ASCII, which maps
                    // every byte above 0x7F to '?'. The parser therefore sees only 7-bit text.
                    tmpstr = System.Text.Encoding.ASCII.GetString(rawdata);
                    try
                    {
                        tmpstr = tmpstr.Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue");
                        tmpstr = tmpstr.Replace("Ä", "Ae").Replace("Ö", "Oe").Replace("Ü", "Ue");
                        tmpstr = tmpstr.Replace("ß", "ss");
                        functionReturnValue.LoadXml(tmpstr);
                    }
                    catch (Exception ex3)
                    {
                        // If all three attempts fail, the error text is only kept in a local
                        // variable. Last_Error is not set, and the document is returned as it
                        // stands.
                        tmp = ex3.Message;


                    } // catch Exception ex

                } // catch Excepion ex
                // EndReplace Umlauts
            } // catch
            return functionReturnValue;
        }

        /// <summary>
        /// Explicit interface implementations carry no default value, so callers going through iXML
        /// or _XML must pass LicenseKey themselves.
        /// </summary>
        XmlDocument iXML.LoadXML(string XMLPath, string LicenseKey)
        {
            return LoadXML(XMLPath, LicenseKey);
        }

        XmlDocument _XML.LoadXML(string XMLPath, string LicenseKey)
        {
            return LoadXML(XMLPath, LicenseKey);
        }


        /// <summary>
        /// Replaces German umlauts with their ASCII equivalents and ß with ss.
        /// </summary>
        /// <param name="input">The input string containing German umlauts and ß.</param>
        /// <returns>A string with umlauts and ß replaced by ASCII equivalents.</returns>
        public string ReplaceUmlautsWithAscii(string input)
        {
            // Normalisieren, um Akzente zu trennen
            string normalizedString = input.Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue").Replace("Ä", "Ae").Replace("Ö", "Oe").Replace("Ü", "Ue").Normalize(System.Text.NormalizationForm.FormD);

            // Akzente replace!
            StringBuilder sb = new StringBuilder();

            // Umlauts are replaced before the FormD decomposition. Otherwise "ä" would decompose
            // into "a" plus a combining diaeresis, and this loop would drop the mark, giving "a"
            // instead of "ae".
            foreach (var c in normalizedString)
            {
                // Only NonSpacingMark characters are dropped. For example, "é" decomposes to "e"
                // plus U+0301 and leaves "e", so "Señor" becomes "Senor".
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c) != System.Globalization.UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            }

            // ß has no canonical decomposition, so it survives FormD and is replaced only here.
            // "Straße" becomes "Strasse".
            return sb.ToString().Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue").Replace("Ä", "Ae").Replace("Ö", "Oe").Replace("Ü", "Ue").Replace("ß", "ss");

        } // ReplaceUmlautsWithAscii




        /// <summary>
        /// The CSV is written only when the switch resolves to "1". The switch is resolved in this
        /// order: the XeroCache field, then the HKCU value, then the HKLM value, and finally a
        /// default of "0". Every failure is swallowed.
        /// </summary>
        private void CreateXero(string Outputpath)
        {
            //Get XeroCache
            try
            {
                // XeroCache acts as a cache across calls. Once it holds "1" or "0", the registry
                // is not read again.
                string tmpXeroCache = XeroCache;
                // Any value other than exactly "1" or "0", including "" or null, counts as
                // unresolved and triggers the registry lookup.
                if (tmpXeroCache != "1" & tmpXeroCache != "0")
                {
                    // get XeroCache
                    try
                    {
                        // The per-user hive is read first. The machine-wide hive below is read
                        // only when the user value is absent or invalid.
                        tmpXeroCache = PlainHelper.get_RegistryRW_STR(@"HKCU\Software\Selravio\ZUGFeRD\EnableXero", false, false);
                        if (tmpXeroCache == null) tmpXeroCache = "";
                        if (tmpXeroCache != "1" & tmpXeroCache != "0")
                        {
                            tmpXeroCache = PlainHelper.get_RegistryRW_STR(@"HKLM\Software\Selravio\ZUGFeRD\EnableXero", true, false);
                        } // invalid, read again
                        if (tmpXeroCache == null) tmpXeroCache = "";
                        // When neither hive holds a valid value, "0" is written to both, so later
                        // runs find a valid value and CSV export stays off.
                        if (tmpXeroCache != "1" & tmpXeroCache != "0")
                        {
                            // gar nicht exitent oder ungueltig
                            // set invalid: 0
                            tmpXeroCache = "0";
                            PlainHelper.set_RegistryRW_STR(@"HKLM\Software\Selravio\ZUGFeRD\EnableXero", true, false, tmpXeroCache);
                            PlainHelper.set_RegistryRW_STR(@"HKCU\Software\Selravio\ZUGFeRD\EnableXero", false, false, tmpXeroCache);
                        }
                        // set global
                        if (tmpXeroCache == "1" | tmpXeroCache == "0") XeroCache = tmpXeroCache;  // set global
                    }
                    catch (Exception ex)
                    {
                        // A registry error leaves tmpXeroCache as whatever was read so far. Unless
                        // that is "1", no CSV is written.
                        string tmp = ex.Message;
                    } // catch Exception ex
                } // empty read

                if (tmpXeroCache == "1")
                {  // caching on


                    // create outputfilename
                    if (Outputpath == null) Outputpath = "";
                    // A path with leading or trailing whitespace is skipped entirely rather than
                    // trimmed, and so is an empty path.
                    if (Outputpath == Outputpath.Trim() && Outputpath != "")
                    {
                        if (!Outputpath.ToLower().EndsWith(".csv") & !Outputpath.ToLower().EndsWith(".txt"))
                        {
                            // The whole path is lower-cased, and ".xml" and ".pdf" are removed
                            // wherever they occur before ".xero.csv" is appended. For example,
                            // "C:\Data\Inv.PDF" becomes "c:\data\inv.xero.csv". Paths already
                            // ending in .csv or .txt are used as given.
                            Outputpath = Outputpath.ToLower().Replace(".xml", "").Replace(".pdf", "") + ".xero.csv";
                        }
                        SaveAsXeroCSV(Outputpath, true);
                    }
                }
            }
            catch (Exception ex)
            {
                string tmp = ex.Message;
            } // catch Exception ex
        } // CreateXero


        /// <summary>
        /// Parsing itself happens in FillZUGFeRD_Structure_old. This wrapper clears the KOSIT flags
        /// first, so a previous document's state doesn't carry over. An exception from the parser
        /// turns into false.
        /// </summary>
        public virtual bool FillZUGFeRD_Structure(string XMLPath, string Licensekey = "")
        {
            bool functionReturnValue = false;
            try
            {
                // Both is_KOSIT and isKOSIT are cleared. The
                // BusinessProcessSpecifiedDocumentContextParameter accessors further down set
                // isKOSIT to true again when the parsed data carries a process parameter.
                is_KOSIT = false;
                isKOSIT = false;
            }
            catch (Exception ex)
            {
            }

            try
            {
                SendPing(Licensekey);
            }
            catch (Exception ex)
            {
            }

            try
            {
                functionReturnValue = FillZUGFeRD_Structure_old(XMLPath, Licensekey);
            }
            catch (Exception ex)
            {
            }

            try
            {
                // A full garbage collection runs after every fill, whether the parse succeeded or
                // not.
                GC.Collect();
            }
            catch (Exception ex)
            {
            }
            return functionReturnValue;
        } // FillZUGFeRD_Structure

        bool iXML.FillZUGFeRD_Structure(string XMLPath, string Licensekey)
        {
            return FillZUGFeRD_Structure(XMLPath, Licensekey);
        }

        bool _XML.FillZUGFeRD_Structure(string XMLPath, string Licensekey)
        {
            return FillZUGFeRD_Structure(XMLPath, Licensekey);
        }

        /// <summary>
        /// Checks if the invoice is a copy.
        /// </summary>
        /// <returns></returns>
        [SpecialName()]
        public bool get_InvoiceIsCopy()
        {
            // Unlike most readers in this class, this one has no exception guard, so any failure
            // reaching the header surfaces to the caller.
            return ZUGFeRDData.HeaderExchangedDocument.Document_IsCopy;
        } // InvoiceIsCopy


        /// <summary>
        /// The setter writes straight into ZUGFeRDData's header, so the value takes effect for
        /// whatever later reads or writes that model.
        /// </summary>
        [SpecialName()]
        public void set_InvoiceIsCopy(bool value)
        {
            ZUGFeRDData.HeaderExchangedDocument.Document_IsCopy = value;
        } // InvoiceIsCopy


        /// <summary>
        /// The XPath matches a SpecifiedLegalOrganization descendant at any depth. It compares on
        /// local-name() only, so namespace prefixes don't matter. A null node or an XPath error
        /// gives false.
        /// </summary>
        private bool PartyHasLegalOrganization(XmlNode Node)
        {
            bool partyHasLegalOrganization;
            try
            {
                if (Node == null)
                {
                    partyHasLegalOrganization = false;
                    return partyHasLegalOrganization;
                }
                partyHasLegalOrganization = Node.SelectNodes(".//*[local-name()='SpecifiedLegalOrganization']").Count > 0;
            }
            catch (Exception ex)
            {
                partyHasLegalOrganization = false;
            }
            return partyHasLegalOrganization;
        } // PartyHasLegalOrganization


        /// <summary>
        /// Searches for an Attribute in an XML-String.
        /// </summary>
        /// <param name="OuterXML"></param>
        /// <param name="attribname"></param>
        /// <returns></returns>
        private string findAttribute(string OuterXML, string attribname)
        {
            // The XML is streamed element by element. The search stops at the first element that
            // has a matching attribute with a non-blank value, and the value is returned trimmed.
            string functionReturnValue = "";
            if (OuterXML == null) OuterXML = "";
            if (attribname == null) attribname = "";
            // A null or empty input returns "" without creating a reader. Malformed XML is not
            // caught, so XmlException from Read reaches the caller.
            if (OuterXML != "" & attribname != "")
            {
                using (XmlReader reader = XmlReader.Create(new StringReader(OuterXML)))
                {
                    // The loop condition checks the result before each Read, so scanning ends at
                    // the first element that yields a value; later elements are never examined.
                    while (functionReturnValue.Trim() == "" & reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            if (reader.AttributeCount > 0)
                            {
                                var loopTo = reader.AttributeCount - 1;
                                for (int i = 0; i <= loopTo; i++)
                                {
                                    reader.MoveToAttribute(i);
                                    string tmpattrname = reader.Name;
                                    if (tmpattrname == null) tmpattrname = "";
                                    // Names are compared trimmed and case-insensitively against
                                    // reader.Name, which includes any prefix. "xsi:type" must
                                    // therefore be requested with its prefix. If several
                                    // attributes of one element match, for example "ID" and "id",
                                    // the last non-blank one wins.
                                    if (tmpattrname.Trim() != "" && tmpattrname.Trim().ToLower() == attribname.Trim().ToLower())
                                    {
                                        string tmpattrvalue = reader.Value;
                                        if (tmpattrvalue != null && tmpattrvalue.Trim() != "")
                                        {
                                            functionReturnValue = tmpattrvalue.Trim();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            } // empty params
            return functionReturnValue;
        } // findAttribute


        /// <summary>
        /// Retrieves the count of additionally referenced files in the document.
        /// </summary>
        /// <returns></returns>
        [SpecialName()]
        public int get_AdditionalReferencedFile()
        {
            // This gives the same result as AdditionalReferencedFileCount: the length of
            // Buyer.AdditionalReferencedDocument, or 0 when the array is null or reading it
            // throws.
            int functionReturnValue = 0;
            try
            {
                if (ZUGFeRDData.Buyer.AdditionalReferencedDocument != null)
                {
                    functionReturnValue = ZUGFeRDData.Buyer.AdditionalReferencedDocument.Length;
                }
            }
            catch (Exception ex)
            {
            } // catch Exception ex
            return functionReturnValue;
        } // get_AdditionalReferencedFile


        /// <summary>
        /// Retrieves the number of additional attached documents.
        /// </summary>
        /// <returns>The count. If an exception is encountered while executing the function, it returns 0.</returns>
        public virtual int AdditionalReferencedFileCount()
        {
            // The count is the length of the array at
            // ZUGFeRDData.Buyer.AdditionalReferencedDocument. Indexes 0 to count-1 are the valid
            // Index values for GetAdditionalReferencedFile.
            int functionReturnValue = 0;
            try
            {
                if (ZUGFeRDData.Buyer.AdditionalReferencedDocument != null)
                {
                    functionReturnValue = ZUGFeRDData.Buyer.AdditionalReferencedDocument.Length;
                }
            }
            catch (Exception ex)
            {
            } // catch Exception ex
            return functionReturnValue;
        } // AdditionalReferencedFileCount


        int _XML.AdditionalReferencedFileCount()
        {
            return AdditionalReferencedFileCount();
        }

        int iXML.AdditionalReferencedFileCount()
        {
            return AdditionalReferencedFileCount();
        }

        // add on 2022-05-28
        // add TypeCode: the entry in the XML is preferred over the information for each embedded file

        /// <summary>
        /// Retrieves the byte array representation of an AdditionalReferencedFile
        /// </summary>
        /// <param name="Index"></param>
        /// <param name="ID"></param>
        /// <param name="FileName"></param>
        /// <param name="MimeType"></param>
        /// <param name="IssuerAssignedID"></param>
        /// <param name="LineID"></param>
        /// <param name="TypeCode"></param>
        /// <param name="ReferenceTypeCode"></param>
        /// <param name="Document_Date"></param>
        /// <param name="Name"></param>
        /// <returns>A byte array representing the AdditionalReferencedFile. If an exception occurs during the retrieval process, an empty byte array  is returned.</returns>
        public virtual byte[] GetAdditionalReferencedFile(int Index, ref string ID, ref string FileName, ref string MimeType, ref string IssuerAssignedID, [Optional, DefaultParameterValue("")] ref string LineID, [Optional, DefaultParameterValue("")] ref string TypeCode, [Optional, DefaultParameterValue("")] ref string ReferenceTypeCode, [Optional, DefaultParameterValue("")] ref string Document_Date, [Optional, DefaultParameterValue("")] ref string Name)
        {
            // The payload bytes are decoded from the attachment's mimeCode field, and the entry's
            // metadata is copied into the ref parameters, with "" in place of null. When the index
            // is past the end or the array is null, an empty array is returned and the ref
            // parameters keep the caller's values.
            var returnBytes = new byte[0];
            try
            {
                // Only the upper bound is checked. A negative Index throws, which the catch below
                // turns into an empty array with the ref parameters untouched.
                if (ZUGFeRDData.Buyer.AdditionalReferencedDocument != null && Index < ZUGFeRDData.Buyer.AdditionalReferencedDocument.Length)
                {
                    // A null mimeCode becomes "", so the metadata block below runs for every
                    // in-range index, even one without a payload.
                    if (ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].AttachmentBinaryObject.mimeCode == null) ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].AttachmentBinaryObject.mimeCode = "";
                    if (ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].AttachmentBinaryObject.mimeCode != null)
                    {
                        string tmpstr = ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].AttachmentBinaryObject.mimeCode;
                        // Values of 10 characters or fewer are not decoded. An 8-character
                        // mimeCode, for example, still returns an empty array, while the metadata
                        // is filled.
                        if (tmpstr != null && tmpstr.Length > 10)
                        {
                            // Text that is not valid Base64 throws FormatException here. Because
                            // this comes before any assignments, the caller gets an empty array
                            // and unchanged ref parameters.
                            returnBytes = System.Convert.FromBase64String(tmpstr);
                        }

                        if (ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].LineID != null)
                        {
                            LineID = ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].LineID;
                        }
                        else
                        {
                            LineID = "";
                        }

                        if (ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].TypeCode != null)
                        {
                            TypeCode = ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].TypeCode;
                        }
                        else
                        {
                            TypeCode = "";
                        }

                        if (ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].ReferenceTypeCode != null)
                        {
                            ReferenceTypeCode = ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].ReferenceTypeCode;
                        }
                        else
                        {
                            ReferenceTypeCode = "";
                        }

                        if (ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].ID != null)
                        {
                            ID = ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].ID;
                        }
                        else
                        {
                            ID = "";
                        }

                        if (ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].IssuerAssignedID != null)
                        {
                            IssuerAssignedID = ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].IssuerAssignedID;
                        }
                        else
                        {
                            IssuerAssignedID = "";
                        }

                        if (ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].Name != null)
                        {
                            Name = ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].Name;
                        }
                        else
                        {
                            Name = "";
                        }

                        if (ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].AttachmentBinaryObject.FileName != null)
                        {
                            FileName = ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].AttachmentBinaryObject.FileName;
                        }
                        else
                        {
                            FileName = "";
                        }

                        if (ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].AttachmentBinaryObject.MimeType != null)
                        {
                            MimeType = ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].AttachmentBinaryObject.MimeType;
                        }
                        else
                        {
                            MimeType = "";
                        }

                        if (ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].AttachmentBinaryObject.MimeType != null)
                        {
                            MimeType = ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].AttachmentBinaryObject.MimeType;
                        }
                        else
                        {
                            MimeType = "";
                        }

                        if (ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].Document_Date != null)
                        {
                            Document_Date = ZUGFeRDData.Buyer.AdditionalReferencedDocument[Index].Document_Date;
                        }
                        else
                        {
                            Document_Date = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                returnBytes = new byte[0];
            }
            return returnBytes;
        } // GetAdditionalReferencedFile

        /// <summary>
        /// The explicit interface forms take every ref argument and forward them unchanged to the
        /// public overload.
        /// </summary>
        byte[] _XML.GetAdditionalReferencedFile(int Index, ref string ID, ref string FileName, ref string MimeType, ref string IssuerAssignedID, ref string LineID, ref string TypeCode, ref string ReferenceTypeCode, ref string Document_Date, ref string Name)
        {
            return GetAdditionalReferencedFile(Index, ref ID, ref FileName, ref MimeType, ref IssuerAssignedID, ref LineID, ref TypeCode, ref ReferenceTypeCode, ref Document_Date, ref Name);
        }

        byte[] iXML.GetAdditionalReferencedFile(int Index, ref string ID, ref string FileName, ref string MimeType, ref string IssuerAssignedID, ref string LineID, ref string TypeCode, ref string ReferenceTypeCode, ref string Document_Date, ref string Name)
        {
            return GetAdditionalReferencedFile(Index, ref ID, ref FileName, ref MimeType, ref IssuerAssignedID, ref LineID, ref TypeCode, ref ReferenceTypeCode, ref Document_Date, ref Name);
        }

        /// <summary>
        /// Retrieves the attached data for the specified line item.
        /// </summary>
        /// <param name="LineIndex"></param>
        /// <param name="URIID"></param>
        /// <param name="FileName"></param>
        /// <param name="MimeType"></param>
        /// <param name="IssuerAssignedID"></param>
        /// <param name="LineID"></param>
        /// <param name="TypeCode"></param>
        /// <param name="ReferenceTypeCode"></param>
        /// <param name="Document_Date"></param>
        /// <returns>An array of bytes representing the attached file for the line item. If no attachment was found, an empty array is returned.</returns>
        // add on 2022-05-28
        // add TypeCode: the entry in the XML is preferred over the information for each embedded file
        public virtual byte[] GetLineItemReferencedDocument(int LineIndex, ref string URIID, ref string FileName, ref string MimeType, ref string IssuerAssignedID, [Optional, DefaultParameterValue("")] ref string LineID, [Optional, DefaultParameterValue("")] ref string TypeCode, [Optional, DefaultParameterValue("")] ref string ReferenceTypeCode, [Optional, DefaultParameterValue("")] ref string Document_Date)
        {
            // Unlike GetAdditionalReferencedFile, this method does no bounds check. A null
            // TradeItems, an index out of range or a missing ReferencedDocument throws, and the
            // catch returns an empty array.
            var returnBytes = new byte[0];
            try
            {
                if (ZUGFeRDData.TradeItems[LineIndex].ReferencedDocument.AttachmentBinaryObject.mimeCode != null)
                {
                    string tmpstr = ZUGFeRDData.TradeItems[LineIndex].ReferencedDocument.AttachmentBinaryObject.mimeCode;
                    // Metadata is copied only when a payload longer than 10 characters decodes
                    // successfully. Otherwise every ref parameter keeps the value the caller
                    // passed in.
                    if (tmpstr != null && tmpstr.Length > 10)
                    {
                        returnBytes = System.Convert.FromBase64String(tmpstr);

                        if (ZUGFeRDData.TradeItems[LineIndex].ReferencedDocument.LineID != null)
                        {
                            LineID = ZUGFeRDData.TradeItems[LineIndex].ReferencedDocument.LineID;
                        }
                        else
                        {
                            LineID = "";
                        }

                        if (ZUGFeRDData.TradeItems[LineIndex].ReferencedDocument.TypeCode != null)
                        {
                            TypeCode = ZUGFeRDData.TradeItems[LineIndex].ReferencedDocument.TypeCode;
                        }
                        else
                        {
                            TypeCode = "";
                        }

                        if (ZUGFeRDData.TradeItems[LineIndex].ReferencedDocument.ReferenceTypeCode != null)
                        {
                            ReferenceTypeCode = ZUGFeRDData.TradeItems[LineIndex].ReferencedDocument.ReferenceTypeCode;
                        }
                        else
                        {
                            ReferenceTypeCode = "";
                        }

                        if (ZUGFeRDData.TradeItems[LineIndex].ReferencedDocument.URIID != null)
                        {
                            URIID = ZUGFeRDData.TradeItems[LineIndex].ReferencedDocument.URIID;
                        }
                        else
                        {
                            URIID = "";
                        }

                        if (ZUGFeRDData.TradeItems[LineIndex].ReferencedDocument.IssuerAssignedID != null)
                        {
                            IssuerAssignedID = ZUGFeRDData.TradeItems[LineIndex].ReferencedDocument.IssuerAssignedID;
                        }
                        else
                        {
                            IssuerAssignedID = "";
                        }

                        if (ZUGFeRDData.TradeItems[LineIndex].ReferencedDocument.AttachmentBinaryObject.FileName != null)
                        {
                            FileName = ZUGFeRDData.TradeItems[LineIndex].ReferencedDocument.AttachmentBinaryObject.FileName;
                        }
                        else
                        {
                            FileName = "";
                        }

                        if (ZUGFeRDData.TradeItems[LineIndex].ReferencedDocument.AttachmentBinaryObject.MimeType != null)
                        {
                            MimeType = ZUGFeRDData.TradeItems[LineIndex].ReferencedDocument.AttachmentBinaryObject.MimeType;
                        }
                        else
                        {
                            MimeType = "";
                        }

                        if (ZUGFeRDData.TradeItems[LineIndex].ReferencedDocument.AttachmentBinaryObject.MimeType != null)
                        {
                            MimeType = ZUGFeRDData.TradeItems[LineIndex].ReferencedDocument.AttachmentBinaryObject.MimeType;
                        }
                        else
                        {
                            MimeType = "";
                        }

                        // The date comes from ReferencedDocument.FormattedIssueDateTime, not from
                        // a field on the document itself as in the header-level method.
                        if (ZUGFeRDData.TradeItems[LineIndex].ReferencedDocument.FormattedIssueDateTime.Document_Date != null)
                        {
                            Document_Date = ZUGFeRDData.TradeItems[LineIndex].ReferencedDocument.FormattedIssueDateTime.Document_Date;
                        }
                        else
                        {
                            Document_Date = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                returnBytes = new byte[0];
            }
            return returnBytes;
        } // GetLineItemREferencedDocument

        /// <summary>
        /// This explicit interface form passes all nine arguments straight to the public method.
        /// </summary>
        byte[] _XML.GetLineItemReferencedDocument(int LineIndex, ref string URIID, ref string FileName, ref string MimeType, ref string IssuerAssignedID, ref string LineID, ref string TypeCode, ref string ReferenceTypeCode, ref string Document_Date)
        {
            return GetLineItemReferencedDocument(LineIndex, ref URIID, ref FileName, ref MimeType, ref IssuerAssignedID, ref LineID, ref TypeCode, ref ReferenceTypeCode, ref Document_Date);
        }

        byte[] iXML.GetLineItemReferencedDocument(int LineIndex, ref string URIID, ref string FileName, ref string MimeType, ref string IssuerAssignedID, ref string LineID, ref string TypeCode, ref string ReferenceTypeCode, ref string Document_Date)
        {
            return GetLineItemReferencedDocument(LineIndex, ref URIID, ref FileName, ref MimeType, ref IssuerAssignedID, ref LineID, ref TypeCode, ref ReferenceTypeCode, ref Document_Date);
        }

        /// <summary>
        /// Retrieves the business process specified document context parameter for a given invoice context.
        /// </summary>
        /// <returns>The business process specified document context parameter for the given invoice context.</returns>
        [SpecialName()]
        public string BusinessProcessSpecifiedDocumentContextParameter { get
        {
            // Reading the parameter has side effects. A non-blank value sets isKOSIT, switches
            // ZUGfeRDStandard to xInvoice, and raises ZUGFeRD_Profile to comfort, but only when it
            // is still not_assigned.
            string functionReturnValue = "";
            try
            {
                functionReturnValue = ZUGFeRDData.SpecifiedExchangedDocumentContext.BusinessProcessSpecifiedDocumentContextParameter;
                if (functionReturnValue == null) functionReturnValue = "";
                if (functionReturnValue.Trim() != "")
                {
                    isKOSIT = true;
                    ZUGfeRDStandard = iXML.ZUGFeRDVersion.xInvoice;
                    if (ZUGFeRD_Profile == iXML.ZUGFeRDProfile.not_assigned) ZUGFeRD_Profile = iXML.ZUGFeRDProfile.comfort;
                }
            }
            catch (Exception ex)
            {
                // A failure reaching the context object yields "" and leaves the standard and
                // profile fields unchanged.
                functionReturnValue = "";
            } // catch Exception ex
            return functionReturnValue;
        } // BusinessProcessSpecifiedDocumentContextParameter


        // The setter stores the trimmed value, with null treated as "", and applies the same
        // standard and profile switch as the getter. Setting a blank value does not undo an
        // earlier switch or clear isKOSIT.
        [SpecialName()]
        set
        {
            if (value == null) value = "";
            ZUGFeRDData.SpecifiedExchangedDocumentContext.BusinessProcessSpecifiedDocumentContextParameter = value.Trim();
            if (value.Trim() != "")
            {
                isKOSIT = true;
                ZUGfeRDStandard = iXML.ZUGFeRDVersion.xInvoice;
                if (ZUGFeRD_Profile == iXML.ZUGFeRDProfile.not_assigned) ZUGFeRD_Profile = iXML.ZUGFeRDProfile.comfort;
            }
        } } // BusinessProcessSpecifiedDocumentContextParameter


        /// <summary>
        /// Retrieves the issuer assigned ID, type code, issue date time, and document date format of a specified referenced document in a specified line trade settlement of a specified position number.
        /// </summary>
        /// <param name="PositionNO"></param>
        /// <param name="IssuerAssignedID"></param>
        /// <param name="TypeCode"></param>
        /// <param name="IssueDateTime"></param>
        /// <param name="Document_DateFormat"></param>
        public virtual void get_SpecifiedLineTradeSettlement_InvoiceReferencedDocument(int PositionNO, ref string IssuerAssignedID, ref string TypeCode, [Optional, DefaultParameterValue("")] ref string IssueDateTime, [Optional, DefaultParameterValue("")] ref string Document_DateFormat)
        {
            try
            {
                // The ref values are normalised before the lookup so that an out-of-range
                // PositionNO still returns "" instead of null. The second pass below covers null
                // fields in the stored reference.
                if (IssueDateTime == null) IssueDateTime = "";
                if (Document_DateFormat == null) Document_DateFormat = "";
                if (TypeCode == null) TypeCode = "";
                if (IssuerAssignedID == null) IssuerAssignedID = "";
                // Only the upper bound is checked. A negative PositionNO throws inside the try,
                // and the outputs keep their already-normalised values.
                if (ZUGFeRDData.TradeItems != null && ZUGFeRDData.TradeItems.Length > PositionNO)
                {
                    IssuerAssignedID = ZUGFeRDData.TradeItems[PositionNO].TradeSettlement.InvoiceReferencedDocument.IssuerAssignedID;
                    TypeCode = ZUGFeRDData.TradeItems[PositionNO].TradeSettlement.InvoiceReferencedDocument.TypeCode;
                    IssueDateTime = ZUGFeRDData.TradeItems[PositionNO].TradeSettlement.InvoiceReferencedDocument.Document_Date;
                    Document_DateFormat = ZUGFeRDData.TradeItems[PositionNO].TradeSettlement.InvoiceReferencedDocument.Document_DateFormat;
                }
                if (IssueDateTime == null) IssueDateTime = "";
                if (Document_DateFormat == null) Document_DateFormat = "";
                if (TypeCode == null) TypeCode = "";
                if (IssuerAssignedID == null) IssuerAssignedID = "";
            }
            catch (Exception ex)
            {
                string tmp = ex.Message;
            } // catch Exception ex
        } // get_SpecifiedLineTradeSettlement_InvoiceReferencedDocument

        /// <summary>
        /// Both explicit interface forms forward all arguments to the public method, so the three
        /// entry points behave the same.
        /// </summary>
        void _XML.get_SpecifiedLineTradeSettlement_InvoiceReferencedDocument(int PositionNO, ref string IssuerAssignedID, ref string TypeCode, ref string IssueDateTime, ref string Document_DateFormat)
        {
            get_SpecifiedLineTradeSettlement_InvoiceReferencedDocument(PositionNO, ref IssuerAssignedID, ref TypeCode, ref IssueDateTime, ref Document_DateFormat);
        }

        void iXML.get_SpecifiedLineTradeSettlement_InvoiceReferencedDocument(int PositionNO, ref string IssuerAssignedID, ref string TypeCode, ref string IssueDateTime, ref string Document_DateFormat)
        {
            get_SpecifiedLineTradeSettlement_InvoiceReferencedDocument(PositionNO, ref IssuerAssignedID, ref TypeCode, ref IssueDateTime, ref Document_DateFormat);
        }




    } // XML
} // namespace AlviNia
