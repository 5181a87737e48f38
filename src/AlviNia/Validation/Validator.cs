/*
 * XsdCollector gathers XML schema validation events through Handler and keeps them with the node
 * they concern. Finish then drops errors that disappear once white space is collapsed in
 * token-like values, and gives the rest a path to their node instead of a line number.
 * InvoiceValidation runs one shared engine over the invoice bytes and adds a NO-SCENARIO or
 * outdated-version message when no scenario matched and nothing was reported. It fills
 * VerdictLevel from Level, works out the verdict, and can append PDF checks for the matched
 * scenario. Report and Count read the state that Run or RunPdf leaves behind, so a run has to come
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.IO;
using System.Text.RegularExpressions;
using System.Globalization;

namespace AlviNia.Validation
{
    /// <summary>
    /// Messages stays empty until Finish runs, because Handler only queues events in Pending.
    /// </summary>
    internal class XsdCollector
    {
        public List<ValidationMessage> Messages;
        /// <summary>
        /// Each queued message paired with the node it concerns, or with null when the event names
        /// none.
        /// </summary>
        private List<KeyValuePair<XmlNode, ValidationMessage>> Pending;

        public XsdCollector()
        {
            Messages = new List<ValidationMessage>();
            Pending = new List<KeyValuePair<XmlNode, ValidationMessage>>();
        }

        public void Handler(object sender, ValidationEventArgs e)
        {
            ValidationMessage m = new ValidationMessage();
            m.RuleId = "XSD";
            // Any severity other than Warning is recorded as an error.
            m.Level = (e.Severity == XmlSeverityType.Warning) ? "warning" : "error";
            // The line number is only a fallback, because Finish replaces it whenever a node path
            // can be built.
            m.Location = "line " + e.Exception.LineNumber.ToString(CultureInfo.InvariantCulture);
            m.Text = e.Message;
            m.Source = "xsd";
            XmlNode node = null;
            // Only schema validation exceptions carry a SourceObject. Any other event keeps a null
            // node, so it keeps its line location and is never dropped as a white-space case.
            if (e.Exception is XmlSchemaValidationException)
            {
                node = ((XmlSchemaValidationException)e.Exception).SourceObject as XmlNode;
            }
            Pending.Add(new KeyValuePair<XmlNode, ValidationMessage>(node, m));
        }

        /// <summary>
        /// Moves the queued messages into Messages and then clears the queue, so calling it again
        /// adds no duplicates.
        /// </summary>
        public void Finish()
        {
            foreach (KeyValuePair<XmlNode, ValidationMessage> p in Pending)
            {
                // An error that only concerns surrounding white space of a token value is left out
                bool whitespaceOnly = p.Value.Level == "error" && IsTokenWhitespaceOnly(p.Key);
                // Warnings are always kept, because only errors are tested for the white-space
                // case.
                if (!whitespaceOnly)
                {
                    string p2 = NodePath(p.Key);
                    // An empty path, from a null node, a node outside an element chain or a
                    // failure while walking, leaves the line-number location in place.
                    if (!string.Equals(p2, "", StringComparison.Ordinal)) p.Value.Location = p2;
                    Messages.Add(p.Value);
                }
            }
            Pending.Clear();
        }

        // Path of a node with the position among equally named siblings
        // (e.g. /rsm:CrossIndustryInvoice[1]/rsm:ExchangedDocument[1]/ram:Name[1])
        private static string NodePath(XmlNode node)
        {
            // Any exception during the walk yields "", so the message keeps its line location.
            try
            {
                if (node == null) return "";
                List<string> parts = new List<string>();
                XmlNode current = node;
                // An attribute has no parent node in the DOM. The walk therefore goes on from its
                // owner element, and the attribute becomes the last step, "@name", without an
                // index.
                if (current.NodeType == XmlNodeType.Attribute)
                {
                    parts.Insert(0, "@" + current.Name);
                    current = ((XmlAttribute)current).OwnerElement;
                }
                // The walk ends at the first non-element ancestor, normally the document node, so
                // the root element becomes the first step.
                while (current != null && current.NodeType == XmlNodeType.Element)
                {
                    // Sibling elements are matched by local name and namespace, not by prefix, and
                    // text or comment nodes are skipped. The third ram:Name under one parent has
                    // two matching earlier siblings, so count reaches 3.
                    int count = 1;
                    XmlNode sibling = current.PreviousSibling;
                    while (sibling != null)
                    {
                        if (sibling.NodeType == XmlNodeType.Element
                            && string.Equals(sibling.LocalName, current.LocalName, StringComparison.Ordinal)
                            && string.Equals(sibling.NamespaceURI, current.NamespaceURI, StringComparison.Ordinal))
                        {
                            count++;
                        }
                        sibling = sibling.PreviousSibling;
                    }
                    // The step shows the prefixed name, while the index counts by local name and
                    // namespace.
                    parts.Insert(0, current.Name + "[" + count.ToString(CultureInfo.InvariantCulture) + "]");
                    current = current.ParentNode;
                }
                // A node that is neither an element nor an attribute, such as a text node under no
                // element, gives no parts and so "".
                if (parts.Count == 0) return "";
                return "/" + string.Join("/", parts.ToArray());
            }
            catch (Exception)
            {
                return "";
            }
        }

        // True when the schema data type of the node is a token type and its value becomes
        // valid once the surrounding and repeated white space is collapsed
        private static bool IsTokenWhitespaceOnly(XmlNode node)
        {
            // Without schema information there is no data type to test, so the error is kept.
            if (node == null || node.SchemaInfo == null) return false;
            XmlSchemaDatatype t = null;
            // Looks for the data type first on the node's own schema type, then on the element's
            // declared type, then on the attribute's, and uses the first one found.
            if (node.SchemaInfo.SchemaType != null) t = node.SchemaInfo.SchemaType.Datatype;
            if (t == null && node.SchemaInfo.SchemaElement != null && node.SchemaInfo.SchemaElement.ElementSchemaType != null) t = node.SchemaInfo.SchemaElement.ElementSchemaType.Datatype;
            if (t == null && node.SchemaInfo.SchemaAttribute != null && node.SchemaInfo.SchemaAttribute.AttributeSchemaType != null) t = node.SchemaInfo.SchemaAttribute.AttributeSchemaType.Datatype;
            // List and union types never count as white-space cases.
            if (t == null || t.Variety != XmlSchemaDatatypeVariety.Atomic) return false;
            XmlTypeCode tc = t.TypeCode;
            // Only these six collapsing string types qualify. Errors on plain string or
            // normalizedString values are kept.
            if (!(tc == XmlTypeCode.Token || tc == XmlTypeCode.Language || tc == XmlTypeCode.NmToken || tc == XmlTypeCode.Name || tc == XmlTypeCode.NCName || tc == XmlTypeCode.Id)) return false;
            // Attributes give their value, elements their text
            string raw = node.NodeType == XmlNodeType.Attribute ? node.Value : node.InnerText;
            // Runs of space, tab, LF and CR become one space, and then outer spaces are trimmed.
            // For example, " de " becomes "de", and "A \n B" becomes "A B".
            string compressed = Regex.Replace(raw, "[ \\t\\n\\r]+", " ").Trim(' ');
            // If the value is already collapsed, the error has some other cause, so it is kept.
            if (string.Equals(compressed, raw, StringComparison.Ordinal)) return false;
            try
            {
                // ParseValue throws for a value the type rejects. Success means the collapsed
                // value is valid, for example "de" as a language, so Finish leaves the error out.
                t.ParseValue(compressed, new NameTable(), null);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    internal class InvoiceValidation
    {
        /// <summary>
        /// Results of the last run, replaced as a whole by Run.
        /// </summary>
        public List<ValidationMessage> Messages;
        /// <summary>
        /// "" before a run, "none" when no scenario matched, otherwise one of the keys that
        /// ScenarioName translates.
        /// </summary>
        public string Scenario;
        public bool SchemaValid;
        public bool Accepted;
        /// <summary>
        /// Set only at the end of Run. Report returns "" while it is false.
        /// </summary>
        public bool HasResult;
        /// <summary>
        /// Chooses the report language. Only values starting with "en", in any case, give English.
        /// </summary>
        public string Language;

        /// <summary>
        /// Printed after "Rules:" at the end of every form of the report.
        /// </summary>
        public const string RulesVersion = "beta: EN 16931 CII and UBL validation artefacts 1.3.16 (CEN/TC 434); XRechnung 3.0.2 Schematron 2.6.0 (KoSIT); scenarios as KoSIT configuration 2026-08-31; Factur-X 1.09.2 / ZUGFeRD 2.5.2 MINIMUM, BASIC WL, BASIC, EXTENDED (FNFE-MPE / FeRD); UBL 2.1 XSD (OASIS); PDF: XMP metadata and invoice attachment (no PDF/A check)";

        public InvoiceValidation()
        {
            Messages = new List<ValidationMessage>();
            Scenario = "";
            Language = "de";
        }

        /// <summary>
        /// Null and every language not starting with "en" count as German. For example, "EN-us"
        /// gives English and "fr" gives German.
        /// </summary>
        public bool IsGerman
        {
            get
            {
                return Language == null || !Language.ToLowerInvariant().StartsWith("en");
            }
        }

        /// <summary>
        /// An index out of range gives "" rather than an exception.
        /// </summary>
        public string Readable(int index)
        {
            ValidationMessage m = MessageAt(index);
            if (m == null) return "";
            return ReadableMessages.Explain(m, Language);
        }

        // Validation engine, created when it is first needed
        private static EInvoiceValidator Core;
        /// <summary>
        /// The lock is taken on every call, so two threads arriving together before the first
        /// creation cannot each build an engine.
        /// </summary>
        private static readonly object CoreLock = new object();

        private static EInvoiceValidator GetCore()
        {
            lock (CoreLock)
            {
                if (Core == null)
                {
                    // A single engine, holding these two rule sets in this order, serves every
                    // instance.
                    Core = new EInvoiceValidator(
                        new AlviNia.Validation.Rules.EN16931_CII(),
                        new AlviNia.Validation.Rules.XRechnung_CII());
                }
                return Core;
            }
        }

        /// <summary>
        /// Language is left untouched, so the caller's choice carries over to the next run.
        /// </summary>
        public void Reset()
        {
            Messages = new List<ValidationMessage>();
            Scenario = "";
            SchemaValid = false;
            Accepted = false;
            HasResult = false;
        }

        // Rule ids for format versions that are no longer valid
        public const string RuleZugferd1 = "INVALID-ZUGFERD-1";
        public const string RuleXRechnungOld = "INVALID-XRECHNUNG-VERSION";
        /// <summary>
        /// True for exactly the two outdated-version rule ids. Report uses this to pick its
        /// rejection form.
        /// </summary>
        public static bool IsInvalidVersion(string ruleId)
        {
            return ruleId == RuleZugferd1 || ruleId == RuleXRechnungOld;
        }

        // Rule id of a version that is no longer valid (ZUGFeRD 1.0, XRechnung before 3.0),
        // or "" for any other version
        public static string InvalidVersionId(string found)
        {
            if (found == null) return "";
            // Comparison ignores case and outer spaces.
            string version = found.Trim().ToLowerInvariant();
            if (version == "zugferd 1.0") return RuleZugferd1;
            // For a "ubl " value, everything up to the second space is dropped and only the rest
            // is tested. For example, "ubl invoice x" leaves "x", and "ubl invoice" with no second
            // space leaves "", which gives "".
            if (version.StartsWith("ubl "))
            {
                int space2 = version.IndexOf(' ', 4);
                version = space2 >= 0 ? version.Substring(space2 + 1).Trim() : "";
            }
            // An empty remainder, or one starting with "<", is never reported as outdated.
            if (version == "" || version.StartsWith("<")) return "";
            // This is a substring test, so "…xrechnung_2.3" matches through "xrechnung_2", while
            // "xrechnung_3.0" matches none of the three.
            if (version.Contains("xrechnung_1") || version.Contains("xrechnung_2") || version.Contains("xoev-de:kosit"))
                return RuleXRechnungOld;
            return "";
        }

        public bool Run(byte[] data)
        {
            // Clears the results of any earlier run before the engine fills them again.
            Reset();
            string scenario = "";
            bool schemaValid = false;
            // The engine sets the scenario and schema flag through ref and returns the message
            // list, which replaces Messages.
            this.Messages = GetCore().ValidateBytes(data, ref scenario, ref schemaValid);
            this.Scenario = scenario;
            this.SchemaValid = schemaValid;
            // A message is added only when no scenario matched and the engine reported nothing. If
            // the engine did report something, its messages stand alone.
            if (string.Equals(scenario, "none", StringComparison.Ordinal) && this.Messages.Count == 0)
            {
                ValidationMessage m = new ValidationMessage();
                m.RuleId = "NO-SCENARIO";
                m.Level = "error";
                m.VerdictLevel = "error";
                m.Location = "/";
                m.Text = "No validation scenario for this document. Checked are CII invoices (ZUGFeRD / Factur-X MINIMUM, BASIC WL, BASIC, EN 16931, EXTENDED and XRechnung 3.0 CIUS, Extension, CVD) and UBL 2.1 invoices and credit notes (EN 16931, XRechnung 3.0 CIUS, Extension, CVD) by their specification identifier (BT-24).";
                m.Value = EInvoiceValidator.DescribeDocument(data);
                m.Source = "scenario";
                // When the document description points to an outdated format, the message becomes
                // the version rejection, with that rule id and text.
                string bad = InvalidVersionId(m.Value);
                if (!string.Equals(bad, "", StringComparison.Ordinal))
                {
                    m.RuleId = bad;
                    m.Text = string.Equals(bad, RuleZugferd1, StringComparison.Ordinal)
                        ? "ZUGFeRD 1.0 does not conform to EN 16931 and is not an e-invoice under section 14 UStG (Germany)."
                        : "XRechnung versions before 3.0 are no longer permitted since 1 February 2024.";
                }
                Messages.Add(m);
            }
            foreach (ValidationMessage k in Messages)
            {
                // Count and Report read VerdictLevel, so a message without one falls back to its
                // Level.
                if (k.VerdictLevel == null) k.VerdictLevel = k.Level;
            }
            // The engine decides the verdict from the scenario and all messages, including any
            // added here.
            Accepted = EInvoiceValidator.Accepted(scenario, Messages);
            HasResult = true;
            return Accepted;
        }

        public bool RunPdf(byte[] pdf, byte[] data)
        {
            // The XML is always checked first. PDF checks follow only when a scenario matched and
            // PDF bytes were given, and otherwise Run's verdict is returned.
            Run(data);
            if (string.Equals(Scenario, "none", StringComparison.Ordinal) || string.Equals(Scenario, "", StringComparison.Ordinal) || pdf == null) return Accepted;
            List<ValidationMessage> extra = PdfInvoiceChecks.Check(pdf, Scenario);
            foreach (ValidationMessage m in extra)
            {
                this.Messages.Add(m);
            }
            // The verdict is worked out again so that the added PDF messages count toward it.
            Accepted = EInvoiceValidator.Accepted(Scenario, Messages);
            return Accepted;
        }

        /// <summary>
        /// Counts messages whose VerdictLevel equals level exactly. A null VerdictLevel never
        /// matches.
        /// </summary>
        public int Count(string level)
        {
            int n = 0;
            foreach (ValidationMessage m in Messages)
            {
                if (string.Equals(m.VerdictLevel, level, StringComparison.Ordinal)) n++;
            }
            return n;
        }

        public ValidationMessage MessageAt(int index)
        {
            // Returns null instead of throwing for an index outside the list.
            if (index < 0 || index >= Messages.Count) return null;
            return Messages[index];
        }

        // The profile the file was checked against, with format and version
        // (e.g. "ZUGFeRD / Factur-X EXTENDED", "XRechnung 3.0 Extension")
        public string ScenarioName()
        {
            // Unknown keys, and "" before a run, give "". Only "none" is translated.
            string s = Scenario;

            if (string.Equals(s, "xrechnung", StringComparison.Ordinal)) return "XRechnung 3.0 (CIUS)";
            if (string.Equals(s, "xrechnung-extension", StringComparison.Ordinal)) return "XRechnung 3.0 Extension";
            if (string.Equals(s, "xrechnung-cvd", StringComparison.Ordinal)) return "XRechnung 3.0 CVD";
            if (string.Equals(s, "en16931", StringComparison.Ordinal)) return "EN 16931";
            if (string.Equals(s, "minimum", StringComparison.Ordinal)) return "ZUGFeRD / Factur-X MINIMUM";
            if (string.Equals(s, "basicwl", StringComparison.Ordinal)) return "ZUGFeRD / Factur-X BASIC WL";
            if (string.Equals(s, "basic", StringComparison.Ordinal)) return "ZUGFeRD / Factur-X BASIC";
            if (string.Equals(s, "extended", StringComparison.Ordinal)) return "ZUGFeRD / Factur-X EXTENDED";
            if (string.Equals(s, "ubl-en16931", StringComparison.Ordinal)) return "EN 16931 (UBL)";
            if (string.Equals(s, "ubl-xrechnung", StringComparison.Ordinal)) return "XRechnung 3.0 (CIUS, UBL)";
            if (string.Equals(s, "ubl-xrechnung-extension", StringComparison.Ordinal)) return "XRechnung 3.0 Extension (UBL)";
            if (string.Equals(s, "ubl-xrechnung-cvd", StringComparison.Ordinal)) return "XRechnung 3.0 CVD (UBL)";
            if (string.Equals(s, "none", StringComparison.Ordinal)) return this.IsGerman ? "keine" : "none";
            return "";
        }

        public string Report()
        {
            // Nothing is reported until a run has finished.
            if (!this.HasResult) return "";
            bool de = this.IsGerman;
            StringBuilder sb = new StringBuilder();
            // A lone outdated-version message gives the short rejection form. With further
            // messages, the full form is used instead.
            if (string.Equals(this.Scenario, "none", StringComparison.Ordinal) && this.Messages.Count == 1 && IsInvalidVersion(this.Messages[0].RuleId))
            {
                // Format version that is no longer valid
                sb.AppendLine(de ? "Ergebnis: ungültig (abgelehnt)" : "Result: invalid (rejected)");
                sb.AppendLine(ReadableMessages.Explain(this.Messages[0], this.Language));
                sb.AppendLine();
                sb.AppendLine((de ? "Regeln: " : "Rules: ") + InvoiceValidation.RulesVersion);
                return sb.ToString();
            }
            // A lone NO-SCENARIO message gives the short "not checked" form.
            if (string.Equals(this.Scenario, "none", StringComparison.Ordinal) && this.Messages.Count == 1 && string.Equals(this.Messages[0].RuleId, "NO-SCENARIO", StringComparison.Ordinal))
            {
                // Document that the tool does not check
                sb.AppendLine(de ? "Ergebnis: nicht geprüft" : "Result: not checked");
                sb.AppendLine(ReadableMessages.Explain(this.Messages[0], this.Language));
                sb.AppendLine();
                sb.AppendLine((de ? "Regeln: " : "Rules: ") + InvoiceValidation.RulesVersion);
                return sb.ToString();
            }
            sb.AppendLine((de ? "Ergebnis: " : "Result: ") + (this.Accepted ? (de ? "angenommen" : "accepted") : (de ? "abgelehnt" : "rejected")));
            sb.AppendLine((de ? "Prüfung: " : "Scenario: ") + this.ScenarioName());
            sb.AppendLine((de ? "XML-Schema: " : "XML schema: ") + (this.SchemaValid ? (de ? "gültig" : "valid") : (de ? "ungültig" : "invalid")));
            // The counts cover only error, warning and information, all read from VerdictLevel.
            // Messages with any other level are still listed below.
            sb.AppendLine((de ? "Fehler: " : "Errors: ") + this.Count("error") + (de ? ", Warnungen: " : ", warnings: ") + this.Count("warning") + (de ? ", Hinweise: " : ", information: ") + this.Count("information"));
            for (int i = 0; i <= this.Messages.Count - 1; i++)
            {
                ValidationMessage m = this.Messages[i];
                sb.AppendLine();
                // Any level other than error or warning, including null, is labelled as a note.
                sb.AppendLine(InvoiceValidation.LevelLabel(m.VerdictLevel, de) + " " + m.RuleId);
                sb.AppendLine("  " + ReadableMessages.Explain(m, this.Language));
                // An empty location and the root "/" are not printed.
                if (!string.Equals(m.Location, "", StringComparison.Ordinal) && !string.Equals(m.Location, "/", StringComparison.Ordinal)) sb.AppendLine((de ? "  Stelle: " : "  Location: ") + InvoiceValidation.ShortLocation(m.Location));
                // For NO-SCENARIO only the explanation is printed, without its rule text.
                if (!string.Equals(m.RuleId, "NO-SCENARIO", StringComparison.Ordinal)) sb.AppendLine((de ? "  Regeltext: " : "  Rule text: ") + m.Text);
            }
            sb.AppendLine();
            sb.AppendLine((de ? "Regeln: " : "Rules: ") + InvoiceValidation.RulesVersion);
            sb.AppendLine(de ? "Hinweis: Vorabprüfung mit den veröffentlichten Regeln (Beta). Ob eine Rechnung angenommen wird, entscheidet das System des Empfängers." : "Note: pre-check with the published rules (beta). Only the receiving system decides whether an invoice is accepted.");
            return sb.ToString();
        }

        private static string LevelLabel(string level, bool de)
        {
            // A null level is treated as "" and so falls to the note label.
            switch (level ?? "")
            {
                case "error":
                    return de ? "[FEHLER]" : "[ERROR]";

                case "warning":
                    return de ? "[WARNUNG]" : "[WARNING]";

                default:
                    return de ? "[HINWEIS]" : "[INFO]";

            }
        }

        // Replaces the namespace-qualified names in a location by their usual prefixes
        public static string ShortLocation(string loc)
        {
            // Rewrites EQName-style "Q{namespace}" parts into prefixes. For example,
            // "/Q{urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100}CrossIndustryInvoice[1]"
            // becomes "/rsm:CrossIndustryInvoice[1]". The UBL Invoice and CreditNote root
            // namespaces are removed without a prefix, and namespaces not listed stay as they are.
            if (loc == null) return "";
            return loc.Replace("Q{urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100}", "rsm:").
                Replace("Q{urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100}", "ram:").
                Replace("Q{urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100}", "udt:").
                Replace("Q{urn:un:unece:uncefact:data:standard:QualifiedDataType:100}", "qdt:").
                Replace("Q{urn:oasis:names:specification:ubl:schema:xsd:Invoice-2}", "").
                Replace("Q{urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2}", "").
                Replace("Q{urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2}", "cac:").
                Replace("Q{urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2}", "cbc:").
                Replace("Q{urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2}", "ext:");
        }
    }
}
