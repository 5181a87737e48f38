/*
 * Validates an e-invoice held as XML bytes. It parses the data with DTDs prohibited and no
 * resolver, then identifies it as UBL by the root namespace or as CII by the guideline id, and
 * maps that to a scenario string. It runs XSD validation through XsdCollector, stops on any schema
 * error, and otherwise runs the EN16931, XRechnung or Factur-X rule sets. Finally it gives every
 * message a VerdictLevel from per-scenario rule tables, which Accepted reads. Compiled rule sets,
 * schema sets and documents are built lazily into static caches behind locks, and ResourceXsd
 * serves the XSDs and their includes from embedded assembly resources.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;

namespace AlviNia.Validation
{
    /// <summary>
    /// Validates a ZUGFeRD / Factur-X invoice (CII D16B) or a UBL invoice
    /// against its XML schema and the EN16931, XRechnung and Factur-X
    /// business rules.  Documents of any other kind get the scenario "none".
    /// </summary>
    internal class EInvoiceValidator
    {
        /// <summary>
        /// Compared with exact string equality, with no trimming, against the CII guideline id or
        /// the UBL CustomizationID. It selects the "xrechnung" or "ubl-xrechnung" scenario.
        /// </summary>
        public const string CIUS_ID =
            "urn:cen.eu:en16931:2017#compliant#urn:xeinkauf.de:kosit:xrechnung_3.0";
        /// <summary>
        /// Selects "xrechnung-extension" for CII. For UBL it is accepted only when the root is
        /// Invoice; a CreditNote with this id gets "none".
        /// </summary>
        public const string EXT_ID =
            "urn:cen.eu:en16931:2017#compliant#urn:xeinkauf.de:kosit:xrechnung_3.0#conformant" +
            "#urn:xeinkauf.de:kosit:extension:xrechnung_3.0";
        /// <summary>
        /// Selects "xrechnung-cvd" or "ubl-xrechnung-cvd". These scenarios also run the XRechnung
        /// rules, because the code tests them with StartsWith("xrechnung") or
        /// StartsWith("ubl-xrechnung").
        /// </summary>
        public const string CVD_ID =
            "urn:cen.eu:en16931:2017#compliant#urn:xeinkauf.de:kosit:xrechnung_3.0" +
            "#compliant#urn:xeinkauf.de:kosit:xrechnung:cvd_0.9";
        /// <summary>
        /// Plain EN16931 id: only the EN rule set runs, and no XRechnung rules or level overrides
        /// apply.
        /// </summary>
        public const string EN_ID = "urn:cen.eu:en16931:2017";

        /// <summary>
        /// Set only by the constructor that takes Schematron paths. ValidateBytes uses these only
        /// when ENCompiled is null.
        /// </summary>
        private SchematronSchema EN;
        private SchematronSchema XR;
        /// <summary>
        /// When ENCompiled is non-null it takes precedence over the Schematron schemas. XRCompiled
        /// is then called for every xrechnung scenario, so it must not be null if such documents
        /// are validated.
        /// </summary>
        private CompiledRuleSet ENCompiled;
        private CompiledRuleSet XRCompiled;
        /// <summary>
        /// XSD set for CII documents in the xrechnung and en16931 scenarios. Factur-X profile
        /// documents and UBL documents load their own embedded XSD instead.
        /// </summary>
        private XmlSchemaSet Schemas;

        // (GuidelineSpecifiedDocumentContextParameter/ID, profile name) – the
        // Factur-X / ZUGFeRD guideline id selects the rule set and the embedded
        // XSD of the document.
        public static readonly string[] ProfileIds =
        {
            "urn:factur-x.eu:1p0:minimum",                  "minimum",
            "urn:zugferd.de:2p0:minimum",                   "minimum",
            "urn:factur-x.eu:1p0:basicwl",                  "basicwl",
            "urn:zugferd.de:2p0:basicwl",                   "basicwl",
            "urn:cen.eu:en16931:2017#compliant#urn:factur-x.eu:1p0:basic", "basic",
            "urn:cen.eu:en16931:2017#compliant#urn:zugferd.de:2p0:basic",  "basic",
            "urn:cen.eu:en16931:2017#conformant#urn:factur-x.eu:1p0:extended", "extended",
            "urn:cen.eu:en16931:2017#conformant#urn:zugferd.de:2p0:extended",  "extended",
        };

        /// <summary>
        /// Per-profile cache shared by all instances and filled on first use. Keys are the profile
        /// names produced by ProfileFromId.
        /// </summary>
        private static readonly Dictionary<string, CompiledRuleSet> FxSets =
            new Dictionary<string, CompiledRuleSet>();
        /// <summary>
        /// Guards FxSets and also UblSets, because UblRules takes the same lock.
        /// </summary>
        private static readonly object FxLock = new object();

        /// <summary>
        /// Cache keyed by the name passed to UblRules, in practice "en16931" and "xrechnung".
        /// </summary>
        private static readonly Dictionary<string, CompiledRuleSet> UblSets =
            new Dictionary<string, CompiledRuleSet>();

        /// <summary>
        /// Compiles the CII XSD eagerly, so a broken or unreachable schema throws here and not
        /// during validation. XmlUrlResolver lets includes and imports load relative to ciiXsd.
        /// </summary>
        public EInvoiceValidator(CompiledRuleSet enRules, CompiledRuleSet xrRules, string ciiXsd)
        {
            this.ENCompiled = enRules;
            this.XRCompiled = xrRules;
            this.Schemas = new XmlSchemaSet();
            this.Schemas.XmlResolver = new XmlUrlResolver();
            this.Schemas.Add(null, ciiXsd);
            this.Schemas.Compile();
        }

        /// <summary>
        /// Leaves ENCompiled null, which sends ValidateBytes down the SchematronRunner branch.
        /// </summary>
        public EInvoiceValidator(string enSch, string xrSch, string ciiXsd)
        {
            this.EN = SchematronSchema.Load(enSch);
            this.XR = SchematronSchema.Load(xrSch);
            this.Schemas = new XmlSchemaSet();
            this.Schemas.XmlResolver = new XmlUrlResolver();
            this.Schemas.Add(null, ciiXsd);
            this.Schemas.Compile();
        }

        /// <summary>
        /// Uses the embedded main CII XSD. ResourceXsd caches it, so every validator built this way
        /// shares the same XmlSchemaSet instance.
        /// </summary>
        public EInvoiceValidator(CompiledRuleSet enRules, CompiledRuleSet xrRules)
        {
            this.ENCompiled = enRules;
            this.XRCompiled = xrRules;
            this.Schemas = ResourceXsd.Load();
        }

        /// <param name="scenario">Set to the detected scenario, e.g. "xrechnung", "basic", "ubl-en16931" or "none".</param>
        /// <param name="schemaValid">Result of XSD validation.</param>
        public List<ValidationMessage> Validate(string xmlPath, ref string scenario, ref bool schemaValid)
        {
            // Reads the whole file into memory so the bytes can be parsed twice: once for XPath
            // and once for DOM schema validation.
            return ValidateBytes(File.ReadAllBytes(xmlPath), ref scenario, ref schemaValid);
        }

        /// <summary>
        /// Validates an in-memory CII D16B document (used for ZUGFeRD documents
        /// attached inside a PDF).  No URIs are dereferenced during validation.
        /// </summary>
        public List<ValidationMessage> ValidateBytes(byte[] data, ref string scenario, ref bool schemaValid)
        {
            // Both outputs are reset on entry, so values passed in by the caller are ignored. The
            // scenario stays "" only until a branch below sets it.
            List<ValidationMessage> msgs = new List<ValidationMessage>();
            scenario = "";
            schemaValid = true;

            XPathDocument doc;
            try
            {
                // With DTDs prohibited, a document that contains a DOCTYPE fails here and is
                // reported as an XML error.
                XmlReaderSettings rs = new XmlReaderSettings();
                rs.DtdProcessing = DtdProcessing.Prohibit;
                rs.XmlResolver = null;
                using (XmlReader rdr = XmlReader.Create(new MemoryStream(data), rs))
                    doc = new XPathDocument(rdr, XmlSpace.Preserve);
            }
            catch (XmlException x)
            {
                // Malformed input yields exactly one message with RuleId "XML". The scenario is
                // "none" and schemaValid is false, so Accepted rejects it.
                msgs.Add(new ValidationMessage
                {
                    RuleId = "XML",
                    Level = "error",
                    Location = "/",
                    Text = x.Message,
                    Source = "xml"
                });
                schemaValid = false;
                scenario = "none";
                return msgs;
            }
            // Read-only XPath view used for detection and all rule runs. The XmlDocument below is
            // used only for XSD validation.
            XPathNavigator nav = doc.CreateNavigator();

            // UBL Invoice / CreditNote (recognized by namespace, not the
            // CrossIndustry root element)
            string ublKind = UblKind(nav);
            // UBL is tested first. ValidateUbl appends to this same msgs list and sets both
            // outputs itself.
            if (ublKind != "")
                return ValidateUbl(data, nav, ublKind, ref scenario, ref schemaValid, msgs);

            // Only the root is matched by both name and namespace; the child steps match by local
            // name in any namespace.
            XPathNavigator ctx = nav.SelectSingleNode(
                "/*[local-name()='CrossIndustryInvoice' and namespace-uri()='urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100']" +
                "/*[local-name()='ExchangedDocumentContext']" +
                "/*[local-name()='GuidelineSpecifiedDocumentContextParameter']" +
                "/*[local-name()='ID']");
            // A missing ID gives "", which matches no constant, and ProfileFromId("") is "". The
            // result is scenario "none" with an empty list and schemaValid still true.
            string id = ctx != null ? ctx.Value : "";
            // Exact ids are tried in order. For example,
            // "urn:cen.eu:en16931:2017#compliant#urn:factur-x.eu:1p0:basic" misses all four
            // constants and the profile table turns it into "basic".
            if (id == CIUS_ID) scenario = "xrechnung";
            else if (id == EXT_ID) scenario = "xrechnung-extension";
            else if (id == CVD_ID) scenario = "xrechnung-cvd";
            else if (id == EN_ID) scenario = "en16931";
            else if (ProfileFromId(id) != "") scenario = ProfileFromId(id);
            else { scenario = "none"; return msgs; }
            // Factur-X / ZUGFeRD guidelines have their own embedded XSD (they
            // allow a document type other than Invoice, e.g. CreditNote).
            bool fx = (ProfileFromId(id) != "");

            // validate with the schema of the document's own guideline
            XmlDocument xd = new XmlDocument();
            // The data is parsed a second time because XmlDocument.Validate needs a DOM. The
            // resolver is null, so no external resources are fetched while loading.
            xd.PreserveWhitespace = true;
            xd.XmlResolver = null;
            xd.Load(new MemoryStream(data));
            // ResourceXsd caches one compiled set per profile XSD, so repeated documents of a
            // profile reuse it.
            if (fx)
                xd.Schemas = ResourceXsd.Load(FxXsd(scenario));
            else
                xd.Schemas = this.Schemas;
            // Finish is called after Validate and before Messages is read.
            XsdCollector coll = new XsdCollector();
            xd.Validate(coll.Handler);
            coll.Finish();
            // Any XSD message at level "error" makes the document schema-invalid; warnings do not.
            // Profile documents get Source values such as "xsd:basic".
            foreach (ValidationMessage m in coll.Messages)
            {
                if (m.Level == "error") schemaValid = false;
                if (fx) m.Source = "xsd:" + scenario;
            }
            msgs.AddRange(coll.Messages);
            // On schema errors the rules are skipped, and so is ApplyCustomLevels. Accepted then
            // reads these messages' Level unless their VerdictLevel was set elsewhere.
            if (!schemaValid) return msgs;

            // Schematron validation
            if (fx)
            {
                // A profile document is checked only by its profile rule set; the EN and XRechnung
                // sets are not run for it.
                FxRules(scenario).Run(nav, msgs);
            }
            else if (this.ENCompiled != null)
            {
                // EN rules always run first. The XRechnung rules are added for all three xrechnung
                // scenarios.
                this.ENCompiled.Run(nav, msgs);
                if (scenario.StartsWith("xrechnung")) this.XRCompiled.Run(nav, msgs);
            }
            else
            {
                SchematronRunner.Run(this.EN, nav, msgs);
                if (scenario.StartsWith("xrechnung"))
                    SchematronRunner.Run(this.XR, nav, msgs);
            }

            // Also runs for en16931 and profile scenarios. Its table is empty there, so each
            // VerdictLevel simply copies Level.
            ApplyCustomLevels(scenario, msgs);
            return msgs;
        }

        // ---------------- Factur-X / ZUGFeRD profiles ----------------

        /// <summary>Validation profile name of a ZUGFeRD / Factur-X document
        /// ("minimum", "basicwl", "basic", "extended") or "" if the data is not
        /// a ZUGFeRD / Factur-X invoice.</summary>
        public static string ProfileOf(byte[] data)
        {
            // Parses the data again on its own. Unparseable data, non-CII data or an unknown id
            // all yield "".
            return ProfileFromId(GuidelineId(data));
        }

        /// <summary>Validation profile name for a guideline id, or "".</summary>
        public static string ProfileFromId(string gid)
        {
            // ProfileIds is read as pairs: even index is the id, the next one is the profile name.
            // Entries must stay in pairs, or ids and names shift.
            for (int i = 0; i < ProfileIds.Length; i += 2)
                if (ProfileIds[i] == gid) return ProfileIds[i + 1];
            return "";
        }

        /// <summary>The GuidelineSpecifiedDocumentContextParameter/ID of a CII
        /// document, or "" for anything else.</summary>
        public static string GuidelineId(byte[] data)
        {
            // Every exception, not only XmlException, is turned into "".
            try
            {
                XmlReaderSettings rs = new XmlReaderSettings();
                rs.DtdProcessing = DtdProcessing.Prohibit;
                rs.XmlResolver = null;
                using (XmlReader rdr = XmlReader.Create(new MemoryStream(data), rs))
                {
                    XPathNavigator nav = new XPathDocument(rdr).CreateNavigator();
                    XPathNavigator gid = nav.SelectSingleNode(
                        "/*[local-name()='CrossIndustryInvoice' and namespace-uri()='urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100']" +
                        "/*[local-name()='ExchangedDocumentContext']" +
                        "/*[local-name()='GuidelineSpecifiedDocumentContextParameter']" +
                        "/*[local-name()='ID']");
                    // The value is returned untrimmed, so surrounding whitespace makes it miss
                    // exact comparisons later.
                    return gid == null ? "" : gid.Value;
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>Lazily built (and cached) rule set of a Factur-X profile
        /// ("minimum", "basicwl", "basic", "extended").</summary>
        public static CompiledRuleSet FxRules(string profile)
        {
            // Construction happens inside the lock, so concurrent callers get the single cached
            // instance per profile.
            lock (FxLock)
            {
                CompiledRuleSet rs;
                if (FxSets.TryGetValue(profile, out rs))
                    return rs;
                switch (profile)
                {
                    case "minimum": rs = new Rules.FX_MINIMUM(); break;
                    case "basicwl": rs = new Rules.FX_BASICWL(); break;
                    case "basic": rs = new Rules.FX_BASIC(); break;
                    case "extended": rs = new Rules.FX_EXTENDED(); break;
                    // ValidateBytes passes only names that came from ProfileIds, so this throw is
                    // reached only through other callers.
                    default: throw new ArgumentException("unknown profile " + profile);
                }
                FxSets[profile] = rs;
                return rs;
            }
        }

        /// <summary>Name of the embedded guideline XSD of a profile.</summary>
        public static string FxXsd(string profile)
        {
            // Any name other than the three listed, including an unknown one, falls back to the
            // extended XSD.
            switch (profile)
            {
                case "minimum": return ResourceXsd.MinimumXsd;
                case "basicwl": return ResourceXsd.BasicWlXsd;
                case "basic": return ResourceXsd.BasicXsd;
                default: return ResourceXsd.ExtendedXsd;
            }
        }

        // ---------------- identification ----------------

        /// <summary>A short description of what a document is, for the report
        /// of unsupported invoice types. Starts with "ZUGFeRD", "Factur-X",
        /// "XRechnung", "UBL", another root element, or "" if unknown.</summary>
        public static string DescribeDocument(byte[] data)
        {
            // Parse failures of any kind produce "".
            try
            {
                XmlReaderSettings rs = new XmlReaderSettings();
                rs.DtdProcessing = DtdProcessing.Prohibit;
                rs.XmlResolver = null;
                using (XmlReader rdr = XmlReader.Create(new MemoryStream(data), rs))
                {
                    XPathNavigator nav = new XPathDocument(rdr).CreateNavigator();
                    // Moves from the document node to its first child, then skips comments and
                    // processing instructions until the root element.
                    nav.MoveToFirstChild();
                    while (nav.NodeType != XPathNodeType.Element && nav.MoveToNext()) { }
                    // Any UBL document type matches the namespace prefix. For example, the result
                    // is "UBL Invoice" followed by the trimmed CustomizationID when one exists.
                    if (nav.NamespaceURI.StartsWith("urn:oasis:names:specification:ubl:schema:xsd:"))
                    {
                        XPathNavigator cid = nav.SelectSingleNode(
                            "*[local-name()='CustomizationID' and namespace-uri()='" + UblCbcNs + "']");
                        return "UBL " + nav.LocalName +
                            (cid != null ? " " + cid.Value.Trim() : "");
                    }
                    // Recognized by the root's local name alone, in any namespace.
                    if (nav.LocalName == "CrossIndustryDocument") return "ZUGFeRD 1.0";
                    // Any other root except CrossIndustryInvoice is reported as its element name
                    // in angle brackets, for example "<Order>".
                    if (nav.LocalName != "CrossIndustryInvoice") return "<" + nav.LocalName + ">";
                }
                // For a CrossIndustryInvoice root the data is parsed again, and the raw guideline
                // id is returned. That id may be "".
                return GuidelineId(data);
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>True if the scenario is known and no message has the
        /// verdict level "error".</summary>
        public static bool Accepted(string scenario, List<ValidationMessage> msgs)
        {
            // An unknown or undetected scenario is rejected even when there are no messages.
            if (scenario == "none" || scenario == "") return false;
            foreach (ValidationMessage m in msgs)
            {
                // VerdictLevel wins when set, so a rule downgraded to "warning" or "information"
                // does not reject the document.
                string lvl = m.VerdictLevel != null ? m.VerdictLevel : m.Level;
                if (lvl == "error") return false;
            }
            return true;
        }

        // ---------------- UBL Invoice / CreditNote ----------------

        public const string UblInvoiceNs = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";
        public const string UblCreditNoteNs = "urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2";
        public const string UblCbcNs = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

        /// <summary>Kind of UBL document: "Invoice", "CreditNote" or "" for
        /// anything else.</summary>
        public static string UblKind(XPathNavigator nav)
        {
            // Works on a clone, so the caller's navigator keeps its position.
            XPathNavigator root = nav.Clone();
            root.MoveToRoot();
            if (!root.MoveToFirstChild()) return "";
            do
            {
                // Non-element nodes before the root are skipped. The break after the first element
                // means only the root is examined.
                if (root.NodeType != XPathNodeType.Element) continue;
                if (root.LocalName == "Invoice" && root.NamespaceURI == UblInvoiceNs) return "Invoice";
                if (root.LocalName == "CreditNote" && root.NamespaceURI == UblCreditNoteNs) return "CreditNote";
                break;
            } while (root.MoveToNext());
            return "";
        }

        /// <summary>BG-1 CustomizationID of a UBL document.</summary>
        public static string UblCustomizationId(XPathNavigator nav)
        {
            // Only a CustomizationID that is a direct child of the root element counts. The value
            // is not trimmed.
            XPathNavigator cid = nav.SelectSingleNode(
                "/*/*[local-name()='CustomizationID' and namespace-uri()='" + UblCbcNs + "']");
            return cid == null ? "" : cid.Value;
        }

        /// <summary>Rule set key of a UBL document, "none" if not applicable.</summary>
        public static string UblScenario(string kind, string cid)
        {
            // Exact match. Any other value, including an untrimmed known id, yields "none".
            switch (cid)
            {
                case CIUS_ID: return "ubl-xrechnung";
                case CVD_ID: return "ubl-xrechnung-cvd";
                case EN_ID: return "ubl-en16931";
                case EXT_ID: return kind == "Invoice" ? "ubl-xrechnung-extension" : "none";
                default: return "none";
            }
        }

        /// <summary>Lazily built (and cached) UBL rule set.</summary>
        public static CompiledRuleSet UblRules(string name)
        {
            // Every name except "xrechnung" builds the EN16931 UBL set and caches it under that
            // name.
            lock (FxLock)
            {
                CompiledRuleSet rs;
                if (UblSets.TryGetValue(name, out rs))
                    return rs;
                rs = (name == "xrechnung") ? (CompiledRuleSet)new Rules.XRechnung_UBL()
                                           : new Rules.EN16931_UBL();
                UblSets[name] = rs;
                return rs;
            }
        }

        private List<ValidationMessage> ValidateUbl(byte[] data, XPathNavigator nav,
            string kind, ref string scenario, ref bool schemaValid, List<ValidationMessage> msgs)
        {
            // A "none" result returns the list unchanged, with schemaValid still true as set by
            // ValidateBytes.
            scenario = UblScenario(kind, UblCustomizationId(nav));
            if (scenario == "none") return msgs;

            XmlDocument xd = new XmlDocument();
            xd.PreserveWhitespace = true;
            xd.XmlResolver = null;
            xd.Load(new MemoryStream(data));
            // The XSD is chosen by the root kind alone and comes from the shared embedded-schema
            // cache.
            xd.Schemas = ResourceXsd.Load(kind == "CreditNote"
                ? ResourceXsd.UblCreditNoteXsd : ResourceXsd.UblInvoiceXsd);
            XsdCollector coll = new XsdCollector();
            xd.Validate(coll.Handler);
            coll.Finish();
            foreach (ValidationMessage m in coll.Messages)
            {
                if (m.Level == "error") schemaValid = false;
                // UBL schema messages always get the Source "xsd-ubl", whatever the scenario.
                m.Source = "xsd-ubl";
            }
            msgs.AddRange(coll.Messages);
            if (!schemaValid) return msgs;

            // The EN16931 UBL rules run for every UBL scenario. The XRechnung UBL rules are added
            // for the three ubl-xrechnung scenarios.
            UblRules("en16931").Run(nav, msgs);
            if (scenario.StartsWith("ubl-xrechnung")) UblRules("xrechnung").Run(nav, msgs);
            ApplyUblLevels(scenario, kind, msgs);
            return msgs;
        }

        /// <summary>Verdict level of each UBL XRechnung / extension rule,
        /// relevant to the checked invoice type (Invoice vs. CreditNote).</summary>
        private static void ApplyUblLevels(string scenario, string kind, List<ValidationMessage> msgs)
        {
            // The table maps a RuleId to its verdict level. Scenarios not listed here leave it
            // empty, so each verdict copies Level.
            Dictionary<string, string> lv = new Dictionary<string, string>();
            if (scenario == "ubl-xrechnung" || scenario == "ubl-xrechnung-cvd")
            {
                lv["BR-CL-23"] = "warning";
                lv["BR-CL-21"] = "warning";
                // UBL-CR-646 is raised to error for an XRechnung Invoice and for any CVD document,
                // but not for a plain XRechnung CreditNote.
                if (kind == "Invoice" || scenario == "ubl-xrechnung-cvd")
                    lv["UBL-CR-646"] = "error";
                if (scenario == "ubl-xrechnung-cvd")
                    lv["BR-CL-13"] = "information";
            }
            else if (scenario == "ubl-xrechnung-extension")
            {
                lv["BR-CL-21"] = "information";
                lv["BR-CL-23"] = "warning";
                lv["BR-CL-24"] = "information";
                lv["BR-CL-10"] = "information";
                lv["BR-CL-11"] = "information";
                lv["BR-CL-25"] = "information";
                lv["BR-CL-26"] = "information";
                lv["BR-CO-16"] = "information";
                lv["UBL-CR-470"] = "information";
                lv["UBL-CR-646"] = "information";
            }
            // Every message gets a VerdictLevel, XSD ones included. Messages with a null or
            // unmapped RuleId copy their own Level.
            foreach (ValidationMessage m in msgs)
            {
                string v = null;
                if (m.RuleId != null && lv.TryGetValue(m.RuleId, out v))
                    m.VerdictLevel = v;
                else
                    m.VerdictLevel = m.Level;
            }
        }

        /// <summary>
        /// Later blocks override earlier ones. For "xrechnung-extension", BR-CL-21 is first set to
        /// "warning" and then replaced by "information", while BR-CL-23 stays "warning".
        /// </summary>
        private static void ApplyCustomLevels(string scenario, List<ValidationMessage> msgs)
        {
            Dictionary<string, string> lv = new Dictionary<string, string>();
            if (scenario.StartsWith("xrechnung"))
            {
                lv["BR-CL-23"] = "warning";
                lv["BR-CL-21"] = "warning";
                lv["CII-SR-452"] = "error";
                lv["CII-SR-453"] = "error";
                lv["CII-SR-454"] = "error";
                lv["CII-SR-465"] = "error";
                lv["CII-SR-466"] = "error";
                lv["CII-SR-475"] = "information";
                lv["CII-SR-476"] = "information";
            }
            if (scenario == "xrechnung-extension")
            {
                lv["BR-CL-21"] = "information";
                lv["BR-CL-11"] = "information";
                lv["BR-CL-10"] = "information";
                lv["BR-CL-24"] = "information";
                lv["BR-CL-25"] = "information";
                lv["BR-CL-26"] = "information";
            }
            if (scenario == "xrechnung-cvd")
            {
                lv["BR-CL-13"] = "information";
            }
            foreach (ValidationMessage m in msgs)
            {
                string v = null;
                if (m.RuleId != null && lv.TryGetValue(m.RuleId, out v))
                    m.VerdictLevel = v;
                else
                    m.VerdictLevel = m.Level;
            }
        }
    }

    // resolves and caches the XSD schemas embedded as assembly resources
    internal class ResourceXsd : XmlUrlResolver
    {
        /// <summary>
        /// File names of the embedded schemas. Open matches them as the suffix of a manifest
        /// resource name.
        /// </summary>
        public const string MainXsd = "CrossIndustryInvoice_100pD16B.xsd";
        public const string UblInvoiceXsd = "UBL-Invoice-2.1.xsd";
        public const string UblCreditNoteXsd = "UBL-CreditNote-2.1.xsd";
        public const string MinimumXsd = "Factur-X_MINIMUM.xsd";
        public const string BasicWlXsd = "Factur-X_BASICWL.xsd";
        public const string BasicXsd = "Factur-X_BASIC.xsd";
        public const string ExtendedXsd = "Factur-X_EXTENDED.xsd";

        /// <summary>
        /// Keys compare case-insensitively, so differently cased names share one entry.
        /// </summary>
        private static readonly Dictionary<string, XmlSchemaSet> CachedSets =
            new Dictionary<string, XmlSchemaSet>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, XPathNavigator> CachedDocs =
            new Dictionary<string, XPathNavigator>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// One lock guards both caches. Cached objects are handed out to every caller after they
        /// are built.
        /// </summary>
        private static readonly object Lock = new object();

        public static XmlSchemaSet Load()
        {
            return Load(MainXsd);
        }

        public static XmlSchemaSet Load(string mainFile)
        {
            lock (Lock)
            {
                XmlSchemaSet set;
                if (CachedSets.TryGetValue(mainFile, out set))
                    return set;
                set = new XmlSchemaSet();
                // The ResourceXsd instance is the resolver for both the set and the reader, so
                // include and import locations are served by GetEntity from embedded resources.
                ResourceXsd res = new ResourceXsd();
                set.XmlResolver = res;
                XmlReaderSettings rs = new XmlReaderSettings();
                rs.XmlResolver = res;
                rs.DtdProcessing = DtdProcessing.Prohibit;
                using (XmlReader rdr = XmlReader.Create(Open(mainFile), rs, "res://xsd/" + mainFile))
                    set.Add(null, rdr);
                // Compile runs before caching, so a failing schema throws out of the lock and is
                // not stored.
                set.Compile();
                CachedSets[mainFile] = set;
                return set;
            }
        }

        /// <summary>
        /// The same navigator object is returned to every caller, so its current position is shared
        /// among them.
        /// </summary>
        public static XPathNavigator LoadDocument(string fileName)
        {
            lock (Lock)
            {
                XPathNavigator doc;
                if (CachedDocs.TryGetValue(fileName, out doc))
                    return doc;
                XmlReaderSettings rs = new XmlReaderSettings();
                rs.XmlResolver = null;
                rs.DtdProcessing = DtdProcessing.Prohibit;
                using (XmlReader rdr = XmlReader.Create(Open(fileName), rs))
                    doc = new XPathDocument(rdr).CreateNavigator();
                CachedDocs[fileName] = doc;
                return doc;
            }
        }

        /// <summary>
        /// Takes the first resource whose name ends in "." plus the file name or equals it.
        /// Directory parts are not considered, so the order of GetManifestResourceNames decides
        /// between names that collide.
        /// </summary>
        private static System.IO.Stream Open(string fileName)
        {
            System.Reflection.Assembly asm = typeof(ResourceXsd).Assembly;
            string[] names = asm.GetManifestResourceNames();
            foreach (string n in names)
                if (n.EndsWith("." + fileName, StringComparison.OrdinalIgnoreCase) ||
                    n == fileName)
                    return asm.GetManifestResourceStream(n);
            // A missing resource surfaces as FileNotFoundException, both here and through
            // GetEntity during schema compilation.
            throw new FileNotFoundException("embedded schema not found: " + fileName);
        }

        /// <summary>
        /// Ignores role and the requested type and always returns a stream. Only the last path
        /// segment is kept, so included file names must be unique across folders.
        /// </summary>
        public override object GetEntity(Uri absoluteUri, string role, Type ofObjectToReturn)
        {
            string path = absoluteUri.AbsolutePath;
            int i = path.LastIndexOf('/');
            if (i >= 0) path = path.Substring(i + 1);
            return Open(path);
        }
    }
}
