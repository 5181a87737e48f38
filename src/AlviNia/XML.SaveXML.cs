/*
 * Builds an electronic invoice XML document from the data held by this object, writes it to a .xml
 * path, and returns whether a file of more than 100 bytes could be confirmed on disk. Before
 * building, the method prepares the object's state, then looks for a license key through a chain
 * of fallbacks and decides whether the caller is licensed. Only a licensed call with a nonblank,
 * basically compliant path assembles the document: a declaration, a banner of comment nodes, a
 * root element with namespace declarations, and three child sections from the get_ builders. After
 * building, it dates-normalizes the document, saves it, verifies the saved file, decodes it into
 * LastSavedXML, and rewrites the file from that text. Nearly every step sits in its own try block,
 * and most catches write Last_Error only while it is blank, so the first recorded failure is kept
 * unless a later successful save clears it.
 */
using Microsoft.VisualBasic.CompilerServices;

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using Microsoft.VisualBasic;

namespace AlviNia
{
    public partial class XML : XML._XML, iXML
    {
 
        /// <summary>
        /// Returns IsXMLSaved, and the reason for a false result is left in Last_Error.
        /// ZUGFeRDInvoiceStandard is passed by ref but is only read here: a zero enum value keeps
        /// the stored standard, and any other value replaces ZUGfeRDStandard. LicenseKey may be
        /// blank, because the fallback chain below fills it in. SaveDebugStr is read once as an
        /// on/off flag and then reused as the debug log for this call.
        /// </summary>
        public virtual bool SaveXML(string XMLPath, [Optional, DefaultParameterValue("")] string LicenseKey, [Optional, DefaultParameterValue(iXML.ZUGFeRDVersion.xInvoice)] ref iXML.ZUGFeRDVersion ZUGFeRDInvoiceStandard)
        {
            XmlDocument xmlDoc = null;
            // Last_Error is cleared first because most later catches write it only while it is
            // blank. Clearing it makes this call's first failure the message that sticks.
            Last_Error = "";
            XmlDeclaration xmldecl = null;
            XmlElement root = null;
            var XmlBytes = new byte[] { };
            string XMLASCII = "";
            var StrWtr = default(System.IO.StreamWriter);
            // Starts from the cached _licensed value, so get_Licensed below is consulted only when
            // this object is not already licensed. The key lookups still run either way.
            bool myLicensed = _licensed;
            // IsXMLSaved is the return value. It stays false unless the verification loop finds
            // the file with more than 100 bytes, or a later rewrite confirms that the file exists.
            bool IsXMLSaved = default;
            try
            {
                // GCSettings.LatencyMode is a process-wide setting, so this affects the whole
                // process, not only this call. A failure to set it is ignored.
                System.Runtime.GCSettings.LatencyMode = System.Runtime.GCLatencyMode.LowLatency;
            }
            catch (Exception ex)
            {
            }

            try
            {
                // Receives the key exactly as the caller passed it, before any fallback below
                // fills a blank one in, so a blank argument reaches SendPing blank.
                SendPing(LicenseKey);
            }
            catch (Exception ex)
            {
                Exception excep = ex;
            }

            try
            {
                // Runs before the compliance check and before any builder reads the data, so the
                // values it supplies are seen by both. Its failures are ignored.
                FillMissingData();
            }
            catch (Exception ex)
            {
            }

            try
            {
                // Example: a caller passing the enum member whose value is 0 leaves
                // ZUGfeRDStandard untouched. Any nonzero member overwrites it for this and later
                // calls.
                if ((int)ZUGFeRDInvoiceStandard != 0)
                {
                    ZUGfeRDStandard = ZUGFeRDInvoiceStandard;
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                // Each save starts with a fresh LineIDs collection and a counter at zero, so
                // nothing from a previous SaveXML call carries over into this document.
                LineIDs = new Microsoft.VisualBasic.Collection();
                LineIDCounter = 0;
            }
            catch (Exception ex)
            {
            }

            try
            {
                // Trim and lowercase make the flag tolerant of case and spacing. For example, "
                // TRUE " becomes "true" and turns debugging on, "1" also turns it on, and "yes" or
                // an empty string turns it off. Both comparisons use the non-short-circuit |
                // operator, so both always run.
                if (string.CompareOrdinal(Strings.LCase(Strings.Trim(SaveDebugStr)), "1") == 0 | string.CompareOrdinal(Strings.LCase(Strings.Trim(SaveDebugStr)), "true") == 0)
                {
                    DoSaveDebug = true;
                }
                else
                {
                    DoSaveDebug = false;
                }

                // Cleared after reading, so the debug log starts empty. Every entry appended below
                // begins with a CR LF line break.
                SaveDebugStr = "";
            }
            catch (Exception ex)
            {
            }

            try
            {
                // Start of the key fallback chain: the argument, then LicenseString, then
                // PlainHelper.DotNetLicenseKey, then three registry lookups. Each stage runs only
                // while the key is still blank after trimming, so a whitespace-only argument
                // counts as missing.
                if (string.CompareOrdinal(Strings.Trim(LicenseKey), "") == 0)
                {
                    LicenseKey = LicenseString;
                }
            }
            catch (Exception ex)
            {
                Exception excep = ex;
            }

            try
            {
                if (string.CompareOrdinal(Strings.Trim(LicenseKey), "") == 0)
                {
                    LicenseKey = PlainHelper.DotNetLicenseKey;
                }
            }
            catch (Exception ex)
            {
                Exception excep = ex;
            }

            try
            {
                if (string.CompareOrdinal(Strings.Trim(LicenseKey), "") == 0)
                {
                    // A key found in the registry is also cached in LicenseString and
                    // PlainHelper.DotNetLicenseKey, so a later call finds it at an earlier stage
                    // of the chain without reading the registry.
                    LicenseKey = LicKey.get_Registry_LicenseCSV(LicKey.Products.ZUGFeRD, "", false);
                    if (string.CompareOrdinal(Strings.Trim(LicenseKey), "") != 0)
                    {
                        LicenseString = LicenseKey;
                        PlainHelper.DotNetLicenseKey = LicenseKey;
                    }
                }
            }
            catch (Exception ex)
            {
                Exception excep = ex;
            }

            try
            {
                if (string.CompareOrdinal(Strings.Trim(LicenseKey), "") == 0)
                {
                    // Second registry product, tried only when the first lookup gave a blank
                    // result. It is cached the same way when found.
                    LicenseKey = LicKey.get_Registry_LicenseCSV(LicKey.Products.ZUGFeRDsdk, "", false);
                    if (string.CompareOrdinal(Strings.Trim(LicenseKey), "") != 0)
                    {
                        LicenseString = LicenseKey;
                        PlainHelper.DotNetLicenseKey = LicenseKey;
                    }
                }
            }
            catch (Exception ex)
            {
                Exception excep = ex;
            }

            try
            {
                if (string.CompareOrdinal(Strings.Trim(LicenseKey), "") == 0)
                {
                    // Third and last registry product in the chain. If it is also blank,
                    // LicenseKey stays blank and get_Licensed below is skipped.
                    LicenseKey = LicKey.get_Registry_LicenseCSV(LicKey.Products.PDFViewer, "", false);
                    if (string.CompareOrdinal(Strings.Trim(LicenseKey), "") != 0)
                    {
                        LicenseString = LicenseKey;
                        PlainHelper.DotNetLicenseKey = LicenseKey;
                    }
                }
            }
            catch (Exception ex)
            {
                Exception excep = ex;
            }

            try
            {
                // Validates the key only when not already licensed and the key is nonblank. The &
                // operator evaluates both sides. On success the key is remembered in
                // LicenseString; an exception is recorded with the "Islicensed: " prefix if no
                // earlier error exists.
                if (!myLicensed & string.CompareOrdinal(Strings.Trim(LicenseKey), "") != 0)
                {
                    myLicensed = get_Licensed(LicenseKey);
                    if (myLicensed)
                    {
                        LicenseString = LicenseKey;
                    }
                }
            }
            catch (Exception ex)
            {
                Exception excep = ex;
                if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                {
                    Last_Error = "Islicensed: " + excep.Message;
                }
            }

            try
            {
                if (!myLicensed)
                {
                    // First fallback when the key did not validate: PlainHelper.TimeLicensed alone
                    // can mark this call as licensed.
                    myLicensed = PlainHelper.TimeLicensed;
                }
            }
            catch (Exception ex)
            {
                Exception excep = ex;
                if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                {
                    Last_Error = "Islicensed1: " + excep.Message;
                }
            }

            try
            {
                // Last fallbacks, reached only if still unlicensed. Any one of these sets
                // myLicensed true: TimeLicensed, a positive LicensedHighestCount, or
                // get_SimpleLicenseValid. Note that the last check reads LicenseString, not the
                // local LicenseKey.
                if (!myLicensed)
                {
                    if (PlainHelper.TimeLicensed)
                    {
                        myLicensed = true;
                    }
                    else
                    {
                        if (PlainHelper.LicensedHighestCount > 0)
                        {
                            myLicensed = true;
                        }

                        if (PlainHelper.get_SimpleLicenseValid(LicenseString))
                        {
                            myLicensed = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Exception excep = ex;
                if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                {
                    Last_Error = "Islicensed2: " + excep.Message;
                }
            }

            // Records the licensing outcome in the debug log, for example "Licensed: True".
            if (DoSaveDebug)
            {
                SaveDebugStr = SaveDebugStr + "\r\n" + "Licensed: " + Conversions.ToString(myLicensed);
            }

            // Unlicensed calls build nothing and return false with Last_Error "NO License", which
            // overwrites any earlier message. The cleanup block at the end still runs, and
            // CreateXero is skipped because IsXMLSaved stays false.
            if (myLicensed == false)
            {
                Last_Error = "NO License";
                if (DoSaveDebug)
                {
                    SaveDebugStr = SaveDebugStr + "\r\n" + Last_Error;
                }
            }
            else
            {
                try
                {
                    // Non-compliance is only recorded here. It is the check before building that actually
                    // skips building.
                    if (!IsBasicCompliant)
                        if (string.CompareOrdinal(Strings.Trim(Last_Error), "") == 0)
                        {
                            Last_Error = "Data is not even basic compliant";
                            if (DoSaveDebug)
                            {
                                SaveDebugStr = SaveDebugStr + "\r\n" + Last_Error;
                            }
                        }
                }
                catch (Exception ex)
                {
                    Exception excep = ex;
                    if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                    {
                        Last_Error = "IsBasicCompliant: " + excep.Message;
                    }
                }

                try
                {
                    // An empty path is only recorded here as an error. The gate before building
                    // tests the path again, so nothing is built for it.
                    if (Operators.CompareString(XMLPath, "", false) == 0)
                        if (string.CompareOrdinal(Strings.Trim(Last_Error), "") == 0)
                        {
                            Last_Error = "XML Path not specified";
                            if (DoSaveDebug)
                            {
                                SaveDebugStr = SaveDebugStr + "\r\n" + Last_Error;
                            }
                        }
                }
                catch (Exception ex)
                {
                    if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                    {
                        Last_Error = "XML Path not specified";
                    }
                }

                try
                {
                    // For the xInvoice version with the extended profile, the BusinessProcess
                    // context parameter is cleared and the flags switch from KOSIT to XRechnung.
                    // These assignments change the object's data and remain after the call.
                    if (ZUGFeRD_Version == iXML.ZUGFeRDVersion.xInvoice)
                    {
                        if (ZUGFeRD_Profile == iXML.ZUGFeRDProfile.extended)
                        {
                            ZUGFeRDData.SpecifiedExchangedDocumentContext.BusinessProcessSpecifiedDocumentContextParameter = "";
                            ZUGFeRDData.VersionProperties.IsKosit = false;
                            ZUGFeRDData.VersionProperties.IsXRechnung = true;
                            is_KOSIT = false;
                            isKOSIT = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Exception excep = ex;
                    if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                    {
                        Last_Error = "ZUGFeRD_Version: " + excep.Message;
                    }
                }

                try
                {
                    // Runs for compliant and noncompliant data alike, before the gate below
                    // decides whether anything is built. A failure is recorded and the method
                    // continues.
                    SetXMLAttributeValues(ZUGFeRD_Version);
                }
                catch (Exception ex)
                {
                    Exception excep = ex;
                    if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                    {
                        Last_Error = "SetXMLAttributeValues: " + excep.Message;
                    }
                }

                // Building happens only for a nonblank path on basically compliant data. Inside,
                // the path must end in ".xml" (case-insensitive) and contain a backslash. For
                // example, "C:\out\inv.XML" passes, while "inv.xml" and "/tmp/inv.xml" fail. A
                // failing path overwrites Last_Error even if an earlier message was recorded.
                if (Operators.CompareString(XMLPath, "", false) != 0 & IsBasicCompliant)
                {
                    if (!(Operators.CompareString(Strings.Right(Strings.LCase(XMLPath), 4), ".xml", false) == 0 & Strings.InStr(XMLPath, @"\") > 0))
                    {
                        Last_Error = "Invalid XML Path specified";
                        if (DoSaveDebug)
                        {
                            SaveDebugStr = SaveDebugStr + "\r\n" + Last_Error;
                        }
                    }

                    if (Operators.CompareString(Strings.Right(Strings.LCase(XMLPath), 4), ".xml", false) == 0 & Strings.InStr(XMLPath, @"\") > 0)
                    {
                        // The whole document is assembled in memory. Nothing touches the target
                        // file until the deletion step after NormalizeDateTimeStrings.
                        xmlDoc = new XmlDocument();
                        try
                        {
                            // Declares version 1.0 with UTF-8 encoding. Passing an empty
                            // standalone value leaves the standalone attribute out of the
                            // declaration.
                            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", string.Empty);
                            xmldecl.Encoding = "UTF-8";
                            _ = xmlDoc.AppendChild(xmldecl);
                        }
                        catch (Exception ex)
                        {
                            Exception excep = ex;
                            if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                            {
                                Last_Error = "xmldecl: " + excep.Message;
                            }
                        }

                        try
                        {
                            // The banner is a series of comment nodes appended to the document
                            // before the root element, so in the saved file they appear between
                            // the declaration and the root.
                            string abc = "******************************************************************************";
                            var comm = xmlDoc.CreateComment(abc);
                            _ = xmlDoc.AppendChild(comm);
                            string abc1 = "*                                                                            *";
                            var comm1 = xmlDoc.CreateComment(abc1);
                            _ = xmlDoc.AppendChild(comm1);
                            string abc2 = "*   Dieses ZUGFeRD XML wurde vom Selravio ZUGFeRD SDK erstellt                 *";
                            var comm2 = xmlDoc.CreateComment(abc2);
                            _ = xmlDoc.AppendChild(comm2);
                            // The version, file-version and token lines are written only when
                            // AssemblyVersion returns a nonblank value. A null result is treated
                            // as blank.
                            string av = AssemblyVersion();
                            if (av is null)
                                av = "";
                            if (string.CompareOrdinal(av, "") != 0)
                            {
                                string abc3 = "*   AssemblyVersion: " + av;
                                // Pads the line to the width of abc2. It adds abc2.Length -
                                // abc3.Length - 1 spaces and then the closing star. For example, a
                                // 30-character line in a 79-character frame gets 48 spaces plus
                                // "*", giving 79. If the line were too long, the negative count
                                // would throw, and the catch would record "xmlDoc: ..." and skip
                                // the remaining banner lines.
                                abc3 = abc3 + new string(' ', checked(abc2.Length - abc3.Length - 1)) + "*";
                                string abc4 = abc3;
                                var comm3 = xmlDoc.CreateComment(abc4);
                                _ = xmlDoc.AppendChild(comm3);
                                string AssemblyFileVersion = SDKFileVersion();
                                if (Operators.CompareString(AssemblyFileVersion, "", false) != 0)
                                {
                                    string abc10 = "*   AssemblyFileVersion: " + AssemblyFileVersion;
                                    // Unlike the version and token lines, the file-version line
                                    // has a length guard: when it is already as wide as the frame,
                                    // it is written unpadded instead of throwing.
                                    if (abc10.Length < abc2.Length)
                                    {
                                        abc10 = abc10 + new string(' ', checked(abc2.Length - abc10.Length - 1)) + "*";
                                    }

                                    var comm10 = xmlDoc.CreateComment(abc10);
                                    _ = xmlDoc.AppendChild(comm10);
                                }

                                string AssemblyToken = "";
                                if (LicenseKey != null && string.CompareOrdinal(LicenseKey, "") != 0)
                                {
                                    // The key is trimmed, lowercased and stripped of spaces before
                                    // hashing, so "AB CD " and "abcd" produce the same token line.
                                    // The line is padded to the frame width with no length guard.
                                    AssemblyToken = "*   AssemblyToken: " + PlainHelper.GenerateMD5_ASciiHEX(LicenseKey.Trim().ToLower().Replace(" ", ""));
                                    abc3 = AssemblyToken + new string(' ', checked(abc2.Length - AssemblyToken.Length - 1)) + "*";
                                    string abc11 = abc3;
                                    var comm11 = xmlDoc.CreateComment(abc11);
                                    _ = xmlDoc.AppendChild(comm11);
                                }
                            }

                            string abc5 = "*   Erstellen und Auslesen per .NET, COM, CSV, Commandline oder Webservice   *";
                            var comm5 = xmlDoc.CreateComment(abc5);
                            _ = xmlDoc.AppendChild(comm5);
                            string abc6 = "*   Mehr Informationen auf https://www.einvoice-info.example                 *";
                            var comm6 = xmlDoc.CreateComment(abc6);
                            _ = xmlDoc.AppendChild(comm6);
                            string abc7 = "*                                                                            *";
                            var comm7 = xmlDoc.CreateComment(abc7);
                            _ = xmlDoc.AppendChild(comm7);
                            string abc8 = "******************************************************************************";
                            var comm8 = xmlDoc.CreateComment(abc8);
                            _ = xmlDoc.AppendChild(comm8);
                        }
                        catch (Exception ex)
                        {
                            Exception excep = ex;
                            if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                            {
                                Last_Error = "xmlDoc: " + excep.Message;
                            }
                        }

                        try
                        {
                            // The root element name depends on the version: CrossIndustryInvoice
                            // for xInvoice, and CrossIndustryDocument for every other version.
                            // Both use Prefix and PrefixURI.
                            if (ZUGFeRD_Version == iXML.ZUGFeRDVersion.xInvoice)
                                root = xmlDoc.CreateElement(Prefix, "CrossIndustryInvoice", PrefixURI);
                            else
                                root = xmlDoc.CreateElement(Prefix, "CrossIndustryDocument", PrefixURI);
                        }
                        catch (Exception ex)
                        {
                            Exception excep = ex;
                            if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                            {
                                Last_Error = "CreateElement1: " + excep.Message;
                            }
                        }

                        try
                        {
                            if (ZUGFeRD_Version == iXML.ZUGFeRDVersion.xInvoice)
                            {
                                // Namespace declarations are added as plain attributes on the
                                // root. The xInvoice branch binds both xmlns:a and xmlns:qdt to
                                // the same qualified-data-type URI. If creating the root failed,
                                // root is null here and the NullReferenceException is recorded as
                                // "SetAttribute: ...".
                                root.SetAttribute("xmlns:a", "urn:un:unece:uncefact:data:standard:QualifiedDataType:100");
                                root.SetAttribute("xmlns:rsm", PrefixURI2);
                                root.SetAttribute("xmlns:qdt", "urn:un:unece:uncefact:data:standard:QualifiedDataType:100");
                                root.SetAttribute("xmlns:ram", PrefixRAMURI2);
                                root.SetAttribute("xmlns:xs", PrefixxsURI2);
                                root.SetAttribute("xmlns:udt", PrefixUDTURI2);
                            }
                            else
                            {
                                root.SetAttribute("xmlns:xsi", PrefixxsURI1);
                                root.SetAttribute("xmlns:rsm", PrefixURI1);
                                root.SetAttribute("xmlns:ram", PrefixRAMURI1);
                                root.SetAttribute("xmlns:udt", PrefixUDTURI1);
                            }
                        }
                        catch (Exception ex)
                        {
                            Exception excep = ex;
                            if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                            {
                                Last_Error = "SetAttribute: " + excep.Message;
                            }
                        }

                        try
                        {
                            // Null seller names are replaced with empty strings on the data object
                            // itself, which also makes the concatenation safe. The counter is
                            // increased only when the combined name is nonblank.
                            if (ZUGFeRDData.Seller.TradingBusinessName == null)
                                ZUGFeRDData.Seller.TradingBusinessName = "";
                            if (ZUGFeRDData.Seller.Name == null)
                                ZUGFeRDData.Seller.Name = "";
                            string temp_hash = ZUGFeRDData.Seller.Name + ZUGFeRDData.Seller.TradingBusinessName;
                            if (string.CompareOrdinal(temp_hash, "") != 0)
                                IncreaseSellerHashCounter(temp_hash);
                        }
                        catch (Exception ex)
                        {
                            Exception excep = ex;
                            if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                            {
                                Last_Error = "IncreaseSellerHashCounter: " + excep.Message;
                            }
                        }

                        if (DoSaveDebug)
                        {
                            SaveDebugStr = SaveDebugStr + "\r\n" + "Going to create: SpecifiedExchangedDocumentContext";
                        }

                        // This builder call sits outside any try block, so an exception from it
                        // leaves SaveXML. A null result is skipped, and the document is built
                        // without that section.
                        var cnode = get_SpecifiedExchangedDocumentContext(xmlDoc);
                        try
                        {
                            if (cnode != null)
                            {
                                _ = root.AppendChild(cnode);
                            }
                        }
                        catch (Exception ex)
                        {
                            Exception excep = ex;
                            if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                            {
                                Last_Error = "SpecifiedExchangedDocumentContext: " + excep.Message;
                            }
                        }

                        if (DoSaveDebug)
                        {
                            SaveDebugStr = SaveDebugStr + "\r\n" + "Going to create: HeaderExchangedDocument";
                        }

                        try
                        {
                            // Children are appended in the order context, header, then trade
                            // transaction, which fixes their order under the root. A builder that
                            // throws leaves its section out, but saving still goes ahead.
                            _ = root.AppendChild(get_HeaderExchangedDocument(xmlDoc));
                        }
                        catch (Exception ex)
                        {
                            Exception excep = ex;
                            if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                            {
                                Last_Error = "HeaderExchangedDocument: " + excep.Message;
                            }
                        }

                        if (DoSaveDebug)
                        {
                            SaveDebugStr = SaveDebugStr + "\r\n" + "Going to create: SpecifiedSupplyChainTradeTransaction";
                        }

                        try
                        {
                            _ = root.AppendChild(get_SpecifiedSupplyChainTradeTransaction(xmlDoc));
                        }
                        catch (Exception ex)
                        {
                            Exception excep = ex;
                            if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                            {
                                Last_Error = "SpecifiedSupplyChainTradeTransaction: " + excep.Message;
                            }
                        }

                        try
                        {
                            // The root joins the document only after its children are attached, so
                            // it follows the declaration and the banner comments.
                            _ = xmlDoc.AppendChild(root);
                        }
                        catch (Exception ex)
                        {
                            Exception excep = ex;
                            if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                            {
                                Last_Error = "root: " + excep.Message;
                            }
                        }

                        // Runs on the complete tree before saving and, like the context builder,
                        // outside any try block.
                        NormalizeDateTimeStrings(xmlDoc);
                        try
                        {
                            // Removes an existing file first, so the existence check in the loop
                            // below cannot be satisfied by a stale file. A failed delete is
                            // retried once in the catch, and only that second failure is recorded.
                            if (XMLPath != null && string.CompareOrdinal(XMLPath.Trim(), "") != 0 &&
                                XMLPath.ToLower().EndsWith(".xml"))
                                if (System.IO.File.Exists(XMLPath))
                                {
                                    System.IO.File.Delete(XMLPath);
                                }
                        }
                        catch (Exception ex)
                        {
                            try
                            {
                                if (XMLPath != null && string.CompareOrdinal(XMLPath.Trim(), "") != 0 &&
                                    XMLPath.ToLower().EndsWith(".xml"))
                                    if (System.IO.File.Exists(XMLPath))
                                    {
                                        System.IO.File.Delete(XMLPath);
                                    }
                            }
                            catch (Exception ex2)
                            {
                                Exception excep2 = ex2;
                                if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                                {
                                    Last_Error = "System.IO.File.Delete(XMLPath): " + excep2.Message;
                                }
                            }
                        }

                        try
                        {
                            // After Save, the loop checks the file at most 10 times: numns2 runs
                            // from 1, and the loop ends once it passes 10. A file of more than 100
                            // bytes ends the loop with success and clears Last_Error. A missing
                            // file waits 111 ms before the next check, so an always-missing file
                            // costs about 1.1 s. If Save itself throws, the loop is skipped and
                            // the outer catch records the failure.
                            xmlDoc.Save(XMLPath);
                            int numns2 = 1;
                            do
                            {
                                try
                                {
                                    IsXMLSaved = System.IO.File.Exists(XMLPath);
                                    if (IsXMLSaved)
                                    {
                                        var empt = new byte[] { };
                                        XmlBytes = System.IO.File.ReadAllBytes(XMLPath);
                                        if (XmlBytes is null)
                                        {
                                            XmlBytes = empt;
                                        }

                                        if (XmlBytes.Length > 100)
                                        {
                                            IsXMLSaved = true;
                                            Last_Error = "";
                                            break;
                                        }
                                        else
                                        {
                                            // A file of 100 bytes or fewer counts as not saved.
                                            // This branch retries without sleeping.
                                            XmlBytes = empt;
                                            IsXMLSaved = false;
                                        }
                                    }
                                    else
                                    {
                                        LastSavedXML = "";
                                        XmlBytes = new byte[] { };
                                        IsXMLSaved = false;
                                        System.Threading.Thread.Sleep(111);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Exception excep = ex;
                                    XmlBytes = new byte[] { };
                                    IsXMLSaved = false;
                                    System.Threading.Thread.Sleep(111);
                                    if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                                    {
                                        Last_Error = "xmlDoc.Save(" + XMLPath + "): " + excep.Message;
                                    }
                                }

                                numns2 = checked(numns2 + 1);
                            }
                            while (numns2 <= 10);
                            // A confirmed save clears every earlier message, including failures
                            // from individual sections. A successful return therefore comes with
                            // an empty Last_Error even if the document is missing parts.
                            if (IsXMLSaved) { Last_Error = ""; }
                        }
                        catch (Exception ex)
                        {
                            XmlBytes = new byte[] { };
                            IsXMLSaved = false;
                            if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                            {
                                Last_Error = "XML " + XMLPath + " could not be created";
                            }
                        }

                        // The generic message appears only when nothing more specific was recorded
                        // earlier.
                        if (IsXMLSaved == false)
                        {
                            {
                                if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                                {
                                    Last_Error = "XML was not created or is locked";
                                }
                            }
                        }
                        else
                        {
                            bool IsXML_Saved;
                            try
                            {
                                // In ASCII mode, bytes above 127 decode to '?', so a UTF-8 byte
                                // order mark becomes "???". The text is then trimmed and cut to
                                // start at its first '<'. For example, "???<?xml ..." has '<' at
                                // position 4, and Right keeps length minus 3 characters. The
                                // thread culture is switched to de-DE and set back afterwards.
                                if (UseASIIOnSave)
                                {
                                    var c = System.Globalization.CultureInfo.GetCultureInfo("de-DE");
                                    var cc = System.Threading.Thread.CurrentThread.CurrentCulture;
                                    System.Threading.Thread.CurrentThread.CurrentCulture = c;
                                    XMLASCII = Encoding.ASCII.GetString(XmlBytes);
                                    XMLASCII = XMLASCII.Trim();
                                    int tpos = Strings.InStr(XMLASCII, "<");
                                    if (tpos > 0)
                                        XMLASCII = Strings.Right(XMLASCII, checked(Strings.Len(XMLASCII) - tpos + 1)).Trim();
                                    System.Threading.Thread.CurrentThread.CurrentCulture = cc;
                                }
                                else
                                {
                                    // UTF8.GetString keeps a leading byte order mark as the
                                    // character U+FEFF. The NoUTF8 step below relies on this.
                                    XMLASCII = Encoding.UTF8.GetString(XmlBytes);
                                }
                            }
                            catch (Exception ex)
                            {
                                Exception excep = ex;
                                if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                                {
                                    Last_Error = "XML_UTF8_String " + excep.Message;
                                }
                            }

                            try
                            {
                                // LastSavedXML gets the decoded text even if the NoUTF8 rewrite
                                // below later replaces it.
                                LastSavedXML = XMLASCII;
                            }
                            catch (Exception ex)
                            {
                                Exception excep = ex;
                                if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                                {
                                    Last_Error = "LastSavedXML = XML_UTF8_String " + excep.Message;
                                }
                            }

                            try
                            {
                                LastSavedXML = XMLASCII;
                            }
                            catch (Exception ex)
                            {
                                Exception excep = ex;
                                if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                                {
                                    Last_Error = "LastSavedXML = XML_UTF8_String " + excep.Message;
                                }
                            }

                            IsXML_Saved = false;
                            try
                            {
                                // Re-encoding U+FEFF gives three leading bytes, so bsave[3] being
                                // 60 ('<') means a mark sits directly before the first tag. Those
                                // three bytes are dropped and the rest is written back. In ASCII
                                // mode the mark is already gone, bsave[3] is not '<', and this
                                // rewrite does not happen.
                                if (NoUTF8)
                                {
                                    var bsave = Encoding.UTF8.GetBytes(XMLASCII);
                                    if (bsave[3] == 60)
                                    {
                                        var newbArr = new byte[] { };
                                        Array.Resize(ref newbArr, checked(bsave.Length - 3));
                                        Array.Copy(bsave, 3, newbArr, 0, newbArr.Length);
                                        if (System.IO.File.Exists(XMLPath))
                                        {
                                            System.IO.File.Delete(XMLPath);
                                        }

                                        System.IO.File.WriteAllBytes(XMLPath, newbArr);
                                        IsXML_Saved = System.IO.File.Exists(XMLPath);
                                        IsXMLSaved = IsXML_Saved;
                                        try
                                        {
                                            if (IsXMLSaved)
                                            {
                                                Last_Error = "";
                                                // After a rewrite without the mark, LastSavedXML is
                                                // read back from the file rather than taken from
                                                // XMLASCII.
                                                LastSavedXML = System.IO.File.ReadAllText(XMLPath);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Exception excep = ex;
                                            if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                                            {
                                                Last_Error = "NoUTF8 " + excep.Message;
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Exception excep = ex;
                                if (Last_Error is null)
                                    Last_Error = "";
                                if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                                {
                                    Last_Error = "Problem saving without BOM: " + excep.Message;
                                }

                                IsXML_Saved = false;
                            }

                            // Both flags clear Last_Error. IsXMLSaved was true on entry to this
                            // branch and changes only if the NoUTF8 rewrite ran.
                            if (IsXML_Saved) { Last_Error = ""; }
                            if (IsXMLSaved) { Last_Error = ""; }
                            try
                            {
                                // Reached when the NoUTF8 rewrite did not happen or did not
                                // confirm. The file is deleted and written again from XMLASCII
                                // with File.WriteAllText, which writes UTF-8 without a byte order
                                // mark. The file on disk therefore ends up as the decoded text,
                                // including any '?' replacements from ASCII mode, rather than the
                                // bytes Save produced.
                                if (IsXML_Saved == false)
                                {
                                    if (System.IO.File.Exists(XMLPath))
                                    {
                                        System.IO.File.Delete(XMLPath);
                                    }

                                    System.IO.File.WriteAllText(XMLPath, XMLASCII);
                                    IsXML_Saved = System.IO.File.Exists(XMLPath);
                                    IsXMLSaved = IsXML_Saved;
                                    try
                                    {
                                        if (IsXMLSaved)
                                        {
                                            Last_Error = "";
                                            LastSavedXML = XMLASCII;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Exception excep = ex;
                                if (Last_Error is null)
                                    Last_Error = "";
                                if (string.CompareOrdinal(Last_Error.Trim(), "") == 0)
                                {
                                    Last_Error = "Problem saving with BOM: " + excep.Message;
                                }
                            }
                        }
                    }
                }
            }

            try
            {
                // The cleanup steps from here on run for every outcome, licensed or not, saved or
                // not. Each one is wrapped so that it cannot change the return value.
                if (xmlDoc != null)
                {
                    xmlDoc = null;
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                if (StrWtr != null)
                {
                    StrWtr.Close();
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                if (StrWtr != null)
                {
                    StrWtr = null;
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                if (xmldecl != null)
                {
                    xmldecl = null;
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                if (root != null)
                {
                    root = null;
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                if (IsXMLSaved)
                {
                    // CreateXero runs only after a confirmed save and receives the same path. Its
                    // failures are ignored and do not change the result.
                    CreateXero(XMLPath);
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                // Forces a full collection after the local references above have been released.
                GC.Collect();
            }
            catch (Exception ex)
            {
            }

            // Returns IsXMLSaved. Callers should read Last_Error for the reason when it is false;
            // a true result comes with Last_Error cleared.
            return IsXMLSaved;
        }

        /// <summary>
        /// Both explicit interface implementations forward to the public virtual method, so
        /// overrides in derived classes also apply to calls made through either interface.
        /// </summary>
        bool iXML.SaveXML(string XMLPath, string LicenseKey, ref iXML.ZUGFeRDVersion ZUGFeRDInvoiceStandard)
        {
            return SaveXML(XMLPath, LicenseKey, ref ZUGFeRDInvoiceStandard);
        }

        bool _XML.SaveXML(string XMLPath, string LicenseKey, ref iXML.ZUGFeRDVersion ZUGFeRDInvoiceStandard)
        {
            return SaveXML(XMLPath, LicenseKey, ref ZUGFeRDInvoiceStandard);
        }
    }
}
