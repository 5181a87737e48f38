/*
 * Reads a PDF through PdfInspector and turns problems with its embedded invoice attachment and its
 * XMP metadata into ValidationMessage entries tagged with source "pdf". Check loads the catalog
 * and stops with a single warning if the catalog cannot be read or the file is encrypted. It then
 * picks the invoice attachment and checks its name, relationship, /AF listing and MIME type. Next
 * it parses the XMP packet and checks the PDF/A part, the Factur-X properties and the extension
 * schema. XmpValue is the shared property lookup, and ExpectedLevel and NormLevel drive the
 * conformance-level comparison.
 */
using AlviNia.Validation;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace AlviNia.Validation
{
    internal sealed class PdfInvoiceChecks
    {
		// Checks PDF level of a Factur-X / ZUGFeRD / XRechnung PDF/A-3 file: file relationship (AF), associated-file markup in the
		// XMP metadata (Factur-X extension schema) and consistency with the embedded XML document.
		private const string RdfNs = "http://www.w3.org/1999/02/22-rdf-syntax-ns#";
		private const string PdfaIdNs = "http://www.aiim.org/pdfa/ns/id/";
		private const string PdfaSchemaNs = "http://www.aiim.org/pdfa/ns/schema#";

		private static readonly string[] FxNamespaces = new string[] {
			"urn:factur-x:pdfa:CrossIndustryDocument:invoice:1p0#",
			"urn:zugferd:pdfa:CrossIndustryDocument:invoice:2p0#"
		};

		private static readonly string[] StandardNames = new string[] { "factur-x.xml", "zugferd-invoice.xml", "xrechnung.xml" };

		/// <summary>
		/// Level and VerdictLevel are set to the same value, and a null value is stored as an empty
		/// string.
		/// </summary>
		private static void Add(List<ValidationMessage> list, string id, string level, string text, string value, string location)
		{
			ValidationMessage r = new ValidationMessage();
			r.RuleId = id;
			r.Level = level;
			r.VerdictLevel = level;
			r.Text = text;
			r.Value = value ?? "";
			r.Location = location;
			r.ContextPath = "";
			r.Source = "pdf";
			list.Add(r);
		}

		// Conformance level that the Factur-X extension labels within the XMP metadata must state for a given scenario.
		public static string ExpectedLevel(string scenario)
		{
			switch (scenario)
			{
				case "minimum":
					return "MINIMUM";
				case "basicwl":
					return "BASIC WL";
				case "basic":
					return "BASIC";
				case "en16931":
					return "EN 16931";
				case "extended":
					return "EXTENDED";
				case "xrechnung":
				case "xrechnung-extension":
				case "xrechnung-cvd":
					return "XRECHNUNG";
				default:
					return "";
			}
		}

		/// <summary>
		/// Null becomes empty, then the text is trimmed and uppercased, and each run of whitespace,
		/// underscores or hyphens becomes one space, e.g. "en_16931" gives "EN 16931" and
		/// "basic-wl" gives "BASIC WL", matching ExpectedLevel's spelling.
		/// </summary>
		private static string NormLevel(string s)
		{
			string value = s;
			if (s == null)
			{
				value = "";
			}
			return Regex.Replace(value.Trim().ToUpperInvariant(), "[\\s_-]+", " ");
		}

		public static List<ValidationMessage> Check(byte[] pdf, string scenario)
		{
			List<ValidationMessage> list = new List<ValidationMessage>();
			// Any exception from loading or reading the catalog is handled the same way as a load
			// that returns false.
			PdfInspector pdfInspector = new PdfInspector();
			Dictionary<string, object> catalog = null;
			try
			{
				if (pdfInspector.Load(pdf))
				{
					catalog = pdfInspector.Catalog();
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				catalog = null;
				ProjectData.ClearProjectError();
			}
			if (catalog == null)
			{
				Add(list, "PDF-STRUCTURE", "warning", "The PDF structure could not be read; XMP metadata and attachments were not checked.", "", "PDF");
				return list;
			}
			// Encryption is only tested once a catalog was read; either case returns one warning
			// and skips all later checks.
			if (pdfInspector.Encrypted)
			{
				Add(list, "PDF-STRUCTURE", "warning", "The PDF is encrypted; XMP metadata and attachments were not checked. PDF/A does not allow encryption.", "", "PDF");
				return list;
			}
			List<PdfInspector.FileSpec> embeddedFiles = pdfInspector.EmbeddedFiles(catalog);
			PdfInspector.FileSpec fileSpec = null;
			// First pass prefers an attachment with a standard name, wherever it sits in the list;
			// the name is compared case-insensitively.
			foreach (PdfInspector.FileSpec spec in embeddedFiles)
			{
				if (Array.IndexOf(StandardNames, spec.Name.ToLowerInvariant()) >= 0)
				{
					fileSpec = spec;
					break;
				}
			}
			// Fallback takes the first attachment ending in ".xml". If there is none, the
			// attachment checks are skipped but the XMP checks still run, and PDF-XMP-07 reports
			// the absence later.
			if (fileSpec == null)
			{
				foreach (PdfInspector.FileSpec spec in embeddedFiles)
				{
					if (spec.Name.ToLowerInvariant().EndsWith(".xml"))
					{
						fileSpec = spec;
						break;
					}
				}
			}
			if (fileSpec != null)
			{
				string location = "PDF: " + fileSpec.Name;
				// The three XRechnung scenarios accept only xrechnung.xml; the others accept any
				// standard name, e.g. scenario "xrechnung" with factur-x.xml gives PDF-AF-04.
				bool adaptedXRechnung = Operators.CompareString(scenario, "xrechnung", false) == 0 || Operators.CompareString(scenario, "xrechnung-cvd", false) == 0 || Operators.CompareString(scenario, "xrechnung-extension", false) == 0;
				bool ok04 = false;
				if (adaptedXRechnung)
				{
					ok04 = Operators.CompareString(fileSpec.Name.ToLowerInvariant(), "xrechnung.xml", false) == 0;
				}
				else
				{
					ok04 = Array.IndexOf(StandardNames, fileSpec.Name.ToLowerInvariant()) >= 0;
				}
				if (!ok04)
				{
					if (adaptedXRechnung)
					{
						Add(list, "PDF-AF-04", "error", "The embedded XRechnung invoice file must be named xrechnung.xml (PEPPOL XRechnung PDF/A-3 specifies this file name).", fileSpec.Name, location);
					}
					else
					{
						Add(list, "PDF-AF-04", "error", "The embedded invoice file must be named factur-x.xml (Factur-X / ZUGFeRD 2.1 and later), zugferd-invoice.xml (ZUGFeRD 2.0) or xrechnung.xml (XRechnung).", fileSpec.Name, location);
					}
				}
				string afRelationship = PdfInspector.NameEntry(fileSpec.Dict, "AFRelationship");
				// The three accepted relationship names are compared case-sensitively.
				if (Operators.CompareString(afRelationship, "Data", false) != 0 && Operators.CompareString(afRelationship, "Source", false) != 0 && Operators.CompareString(afRelationship, "Alternative", false) != 0)
				{
					Add(list, "PDF-AF-01", "error", "The file specification of the embedded invoice must have /AFRelationship /Data, /Source or /Alternative.", afRelationship, location);
				}
				if (!fileSpec.InAF)
				{
					Add(list, "PDF-AF-02", "error", "The embedded invoice file must be listed in the /AF array of the PDF catalog (associated file, PDF/A-3).", "", location);
				}
				string mimeType = pdfInspector.MimeOf(fileSpec);
				if (Operators.CompareString(mimeType, "text/xml", false) != 0)
				{
					Add(list, "PDF-AF-03", "error", "The embedded invoice file stream must have the MIME type text/xml (/Subtype /text#2Fxml).", mimeType, location);
				}
			}
			// Without XMP text nothing below can be checked, so the method returns here.
			string xmpText = pdfInspector.XmpText(catalog);
			if (xmpText == null || Operators.CompareString(xmpText.Trim(), "", false) == 0)
			{
				Add(list, "PDF-XMP-01", "error", "The PDF has no XMP metadata stream (/Metadata in the catalog). PDF/A-3 and Factur-X / ZUGFeRD require XMP metadata.", "", "PDF: XMP");
				return list;
			}
			XmlDocument xmlDocument = new XmlDocument();
			try
			{
				// The packet is cut from "<x:xmpmeta" (or "<rdf:RDF" if that is absent) to the end
				// of the last closing tag, dropping any wrapper text around it.
				int start = xmpText.IndexOf("<x:xmpmeta", StringComparison.Ordinal);
				if (start < 0)
				{
					start = xmpText.IndexOf("<rdf:RDF", StringComparison.Ordinal);
				}
				int end = xmpText.LastIndexOf("</x:xmpmeta>", StringComparison.Ordinal);
				string xml;
				if (start >= 0 && end > start)
				{
					// 12 is the length of "</x:xmpmeta>", so the closing tag is kept in the
					// substring.
					xml = xmpText.Substring(start, end - start + 12);
				}
				else if (start >= 0)
				{
					int rdfEnd = xmpText.LastIndexOf("</rdf:RDF>", StringComparison.Ordinal);
					if (rdfEnd <= start)
					{
						xml = xmpText.Substring(start);
					}
					else
					{
						// 10 is the length of "</rdf:RDF>"; with no closing tag after the start,
						// the rest of the text is parsed as it is.
						xml = xmpText.Substring(start, rdfEnd - start + 10);
					}
				}
				else
				{
					xml = xmpText;
				}
				// With DTD processing prohibited, a DOCTYPE in the packet makes the load throw,
				// and the catch below reports it as not well-formed.
				XmlReaderSettings settings = new XmlReaderSettings
				{
					DtdProcessing = DtdProcessing.Prohibit,
					XmlResolver = null
				};
				using (XmlReader reader = XmlReader.Create(new StringReader(xml), settings))
				{
					xmlDocument.Load(reader);
				}
			}
			catch (Exception ex3)
			{
				ProjectData.SetProjectError(ex3);
				Exception ex4 = ex3;
				Add(list, "PDF-XMP-01", "error", "The XMP metadata of the PDF is not well-formed XML: " + ex4.Message, "", "PDF: XMP");
				ProjectData.ClearProjectError();
				return list;
			}
			// XmpValue returns "" when the property is absent, so a missing pdfaid:part is
			// reported with an empty value.
			string pdfaPart = XmpValue(xmlDocument, PdfaIdNs, "part");
			if (Operators.CompareString(pdfaPart, "3", false) != 0)
			{
				Add(list, "PDF-XMP-02", "error", "The XMP metadata must declare PDF/A-3 (pdfaid:part = 3). ZUGFeRD 2.x, Factur-X and XRechnung PDFs are PDF/A-3 files.", pdfaPart, "PDF: XMP pdfaid:part");
			}
			string fxNamespace = "";
			int nsIndex = 0;
			// The first namespace in FxNamespaces that carries DocumentType, ConformanceLevel or
			// DocumentFileName wins, so the factur-x 1p0 namespace is preferred when both are
			// present; Version plays no part in detection.
			while (nsIndex < FxNamespaces.Length)
			{
				string candidate = FxNamespaces[nsIndex];
				if (Operators.CompareString(XmpValue(xmlDocument, candidate, "DocumentType"), "", false) != 0 || Operators.CompareString(XmpValue(xmlDocument, candidate, "ConformanceLevel"), "", false) != 0 || Operators.CompareString(XmpValue(xmlDocument, candidate, "DocumentFileName"), "", false) != 0)
				{
					fxNamespace = candidate;
					break;
				}
				nsIndex = checked(nsIndex + 1);
			}
			if (Operators.CompareString(fxNamespace, "", false) == 0)
			{
				Add(list, "PDF-XMP-03", "error", "The XMP metadata has no Factur-X / ZUGFeRD extension properties (fx:DocumentType, fx:DocumentFileName, fx:Version, fx:ConformanceLevel in namespace urn:factur-x:pdfa:CrossIndustryDocument:invoice:1p0#).", "", "PDF: XMP");
				return list;
			}
			string[] requiredProperties = new string[]
			{
				"DocumentType",
				"DocumentFileName",
				"Version",
				"ConformanceLevel"
			};
			int propertyIndex = 0;
			// Each missing or blank property produces its own PDF-XMP-04 message.
			while (propertyIndex < requiredProperties.Length)
			{
				string property = requiredProperties[propertyIndex];
				if (Operators.CompareString(XmpValue(xmlDocument, fxNamespace, property), "", false) == 0)
				{
					Add(list, "PDF-XMP-04", "error", "The XMP property fx:" + property + " is missing or empty.", property, "PDF: XMP fx:" + property);
				}
				propertyIndex = checked(propertyIndex + 1);
			}
			string documentType = XmpValue(xmlDocument, fxNamespace, "DocumentType");
			// An empty DocumentType is skipped here because PDF-XMP-04 already reported it;
			// otherwise the comparison ignores case.
			if (Operators.CompareString(documentType, "", false) != 0 && Operators.CompareString(documentType.ToUpperInvariant(), "INVOICE", false) != 0)
			{
				Add(list, "PDF-XMP-05", "error", "fx:DocumentType must be INVOICE.", documentType, "PDF: XMP fx:DocumentType");
			}
			string conformanceLevel = XmpValue(xmlDocument, fxNamespace, "ConformanceLevel");
			string expectedLevel = ExpectedLevel(scenario);
			// Only checked when both levels are non-empty, so an unknown scenario skips it. For
			// example, scenario "en16931" with "basic" is an error, while scenario "xrechnung"
			// with "en 16931" is downgraded to a warning.
			if (Operators.CompareString(conformanceLevel, "", false) != 0 && Operators.CompareString(expectedLevel, "", false) != 0 && Operators.CompareString(NormLevel(conformanceLevel), expectedLevel, false) != 0)
			{
				string level = "error";
				if (Operators.CompareString(expectedLevel, "XRECHNUNG", false) == 0 && Operators.CompareString(NormLevel(conformanceLevel), "EN 16931", false) == 0)
				{
					level = "warning";
				}
				Add(list, "PDF-XMP-06", level, "fx:ConformanceLevel in the XMP metadata (" + conformanceLevel + ") does not match the profile of the embedded XML (" + expectedLevel + ").", conformanceLevel + " / " + expectedLevel, "PDF: XMP fx:ConformanceLevel");
			}
			string documentFileName = XmpValue(xmlDocument, fxNamespace, "DocumentFileName");
			if (Operators.CompareString(documentFileName, "", false) != 0)
			{
				if (fileSpec == null)
				{
					Add(list, "PDF-XMP-07", "error", "fx:DocumentFileName names " + documentFileName + ", but the PDF has no embedded invoice file with that name.", documentFileName, "PDF: XMP fx:DocumentFileName");
				}
				else if (!string.Equals(documentFileName.Trim(), fileSpec.Name, StringComparison.Ordinal))
				{
					Add(list, "PDF-XMP-07", "error", "fx:DocumentFileName (" + documentFileName + ") does not match the name of the embedded invoice file (" + fileSpec.Name + ").", documentFileName + " / " + fileSpec.Name, "PDF: XMP fx:DocumentFileName");
				}
			}
			bool schemaDescribed = false;
			// The extension schema counts as described if a pdfaSchema:namespaceURI element's
			// trimmed text equals the detected namespace.
			IEnumerator enumerator = xmlDocument.GetElementsByTagName("namespaceURI", PdfaSchemaNs).GetEnumerator();
			while (enumerator.MoveNext())
			{
				if (Operators.CompareString(((XmlNode)enumerator.Current).InnerText.Trim(), fxNamespace, false) == 0)
				{
					schemaDescribed = true;
				}
			}
			// Second pass, only when the first finds nothing, accepts the attribute form by
			// scanning every attribute of every element.
			if (!schemaDescribed)
			{
				IEnumerator enumerator2 = xmlDocument.GetElementsByTagName("*").GetEnumerator();
				while (enumerator2.MoveNext())
				{
					XmlElement xmlElement = (XmlElement)enumerator2.Current;
					IEnumerator enumerator3 = xmlElement.Attributes.GetEnumerator();
					while (enumerator3.MoveNext())
					{
						XmlAttribute xmlAttribute = (XmlAttribute)enumerator3.Current;
						if (Operators.CompareString(xmlAttribute.NamespaceURI, PdfaSchemaNs, false) == 0 && Operators.CompareString(xmlAttribute.LocalName, "namespaceURI", false) == 0 && Operators.CompareString(xmlAttribute.Value.Trim(), fxNamespace, false) == 0)
						{
							schemaDescribed = true;
						}
					}
				}
			}
			if (!schemaDescribed)
			{
				Add(list, "PDF-XMP-08", "error", "The XMP metadata has no PDF/A extension schema description (pdfaExtension:schemas) for the namespace " + fxNamespace + ".", fxNamespace, "PDF: XMP pdfaExtension:schemas");
			}
			return list;
		}

		/// <summary>
		/// Looks first for the property as an attribute on any rdf:Description, then as an element
		/// anywhere in the document. The first non-empty trimmed value found is returned, and ""
		/// means absent to every caller.
		/// </summary>
		private static string XmpValue(XmlDocument doc, string ns, string local)
		{
			foreach (object description in doc.GetElementsByTagName("Description", RdfNs))
			{
				XmlAttribute xmlAttribute = ((XmlElement)description).Attributes[local, ns];
				if (xmlAttribute != null && Operators.CompareString(xmlAttribute.Value.Trim(), "", false) != 0)
				{
					return xmlAttribute.Value.Trim();
				}
			}
			foreach (object node in doc.GetElementsByTagName(local, ns))
			{
				string value = ((XmlNode)node).InnerText.Trim();
				if (Operators.CompareString(value, "", false) != 0)
				{
					return value;
				}
			}
			return "";
		}
	}
}
