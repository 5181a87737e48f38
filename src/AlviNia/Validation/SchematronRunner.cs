/*
 * Loads a Schematron schema into patterns, rules and checks, following include references relative
 * to each file's folder, then runs it against a document through XPathEngine. Message text is
 * stored with numbered placeholders for value-of and name children, and these are filled in when a
 * check fires. Run binds global lets against the document root and selects each rule's context
 * nodes in document order. It skips nodes that an earlier rule in the same pattern already
 * matched, then evaluates each assert or report test. Messages are collected privately and
 * appended only if no XPathError occurs; otherwise one processing error takes their place and Run
 * returns 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.XPath;

namespace AlviNia.Validation
{
	// A minimal Schematron interpreter on top of the XPath engine.

	internal class ValidationMessage
	{
		public string RuleId;
		public string Level;      // "error", "warning", "information"
		public string VerdictLevel;
		public string Value;
		public string ContextPath;
		public string Location;   // XPath-like node path
		public string Text;
		public string Source;     // which schema/schematron produced it
	}

	internal class SchematronRule
	{
		public string Context;
		/// <summary>
		/// The list keeps source order, and Run evaluates the lets in that order so each can see
		/// the ones before it.
		/// </summary>
		public List<KeyValuePair<string, string>> Lets = new List<KeyValuePair<string, string>>();
		public List<SchematronCheck> Checks = new List<SchematronCheck>();
	}

	internal class SchematronCheck
	{
		public bool IsReport;
		public string Id;
		public string Flag;
		public string Test;
		public string Text;
		/// <summary>
		/// Holds the XPath expressions, indexed by the placeholder number embedded in Text.
		/// </summary>
		public List<string> Params = new List<string>();
	}

	internal class SchematronPattern
	{
		public string Id;
		public List<SchematronRule> Rules = new List<SchematronRule>();
	}

	internal class SchematronSchema
	{
		public const string SCH = "http://purl.oclc.org/dsdl/schematron";

		public Dictionary<string, string> Namespaces = new Dictionary<string, string>();
		/// <summary>
		/// Both schema-level lets and pattern-level lets (added by ReadPattern) land here, so a
		/// pattern's let is visible to every pattern.
		/// </summary>
		public List<KeyValuePair<string, string>> GlobalLets = new List<KeyValuePair<string, string>>();
		public List<SchematronPattern> Patterns = new List<SchematronPattern>();
		public string Title;

		public static SchematronSchema Load(string path)
		{
			var s = new SchematronSchema();
			var doc = new XmlDocument();
			doc.PreserveWhitespace = true;
			doc.Load(path);
			// The path serves as the Source of every message this schema produces.
			s.Title = path;
			s.ReadContainer(doc.DocumentElement, System.IO.Path.GetDirectoryName(path));
			return s;
		}

		void ReadContainer(XmlElement el, string baseDir)
		{
			// the pattern may be the document element itself
			if (el.LocalName == "pattern" && el.NamespaceURI == SCH)
			{
				ReadPattern(el);
				return;
			}
			foreach (XmlNode n in el.ChildNodes)
			{
				XmlElement ce = n as XmlElement;
				if (ce == null || ce.NamespaceURI != SCH)
					continue;
				switch (ce.LocalName)
				{
					case "ns":
						// A later ns element with the same prefix overwrites the earlier one.
						Namespaces[ce.GetAttribute("prefix")] = ce.GetAttribute("uri");
						break;
					case "let":
						GlobalLets.Add(new KeyValuePair<string, string>(ce.GetAttribute("name"), LetValue(ce)));
						break;
					case "pattern":
						ReadPattern(ce);
						break;
					case "include":
					{
						var inc = new XmlDocument();
						inc.PreserveWhitespace = true;
						// The href resolves against the including file's folder, and the recursive
						// call passes the included file's own folder for its nested includes.
						string p = System.IO.Path.Combine(baseDir, ce.GetAttribute("href"));
						inc.Load(p);
						ReadContainer(inc.DocumentElement, System.IO.Path.GetDirectoryName(p));
						break;
					}
				}
			}
		}

		static string LetValue(XmlElement c)
		{
			// Element content becomes an XPath string literal with doubled apostrophes, e.g. text
			// It's becomes 'It''s'.
			return c.HasAttribute("value") ? c.GetAttribute("value") : "'" + c.InnerText.Replace("'", "''") + "'";
		}

		void ReadPattern(XmlElement p)
		{
			var pat = new SchematronPattern();
			pat.Id = p.GetAttribute("id");
			foreach (XmlNode n in p.ChildNodes)
			{
				XmlElement ce = n as XmlElement;
				if (ce == null || ce.NamespaceURI != SCH)
					continue;
				if (ce.LocalName == "let")
				{
					GlobalLets.Add(new KeyValuePair<string, string>(ce.GetAttribute("name"), LetValue(ce)));
				}
				else if (ce.LocalName == "rule")
				{
					var rule = new SchematronRule();
					rule.Context = ce.GetAttribute("context");
					foreach (XmlNode rn in ce.ChildNodes)
					{
						XmlElement re = rn as XmlElement;
						if (re == null || re.NamespaceURI != SCH)
							continue;
						if (re.LocalName == "let")
						{
							rule.Lets.Add(new KeyValuePair<string, string>(re.GetAttribute("name"), LetValue(re)));
						}
						else if (re.LocalName == "assert" || re.LocalName == "report")
						{
							var c = new SchematronCheck();
							c.IsReport = re.LocalName == "report";
							c.Id = re.GetAttribute("id");
							c.Flag = re.GetAttribute("flag");
							c.Test = re.GetAttribute("test");
							var sb = new StringBuilder();
							foreach (XmlNode cn in re.ChildNodes)
							{
								var ch = cn as XmlElement;
								if (ch == null)
								{
									// Whitespace is kept here because PreserveWhitespace is set,
									// and is collapsed once the whole text is built.
									if (cn.NodeType == XmlNodeType.Text || cn.NodeType == XmlNodeType.CDATA || cn.NodeType == XmlNodeType.Whitespace || cn.NodeType == XmlNodeType.SignificantWhitespace)
										sb.Append(cn.Value);
									continue;
								}
								if (ch.NamespaceURI == SCH && ch.LocalName == "value-of")
								{
									sb.Append("\u0001" + c.Params.Count + "\u0001");
									c.Params.Add(ch.GetAttribute("select"));
								}
								else if (ch.NamespaceURI == SCH && ch.LocalName == "name")
								{
									sb.Append("\u0001" + c.Params.Count + "\u0001");
									// Without a path attribute, the name of the context node is
									// used.
									c.Params.Add(ch.HasAttribute("path") ? "name(" + ch.GetAttribute("path") + ")" : "name()");
								}
								else
								{
									// Any other element contributes only its text content.
									sb.Append(ch.InnerText);
								}
							}
							c.Text = System.Text.RegularExpressions.Regex.Replace(sb.ToString(), @"\s+", " ").Trim();
							rule.Checks.Add(c);
						}
					}
					pat.Rules.Add(rule);
				}
			}
			// Patterns with no rules are dropped.
			if (pat.Rules.Count > 0)
				Patterns.Add(pat);
		}
	}

	class SchematronRunner
	{
		public static int Run(SchematronSchema schema, XPathNavigator doc, List<ValidationMessage> messages)
		{
			var eng = new XPathEngine();
			foreach (var kv in schema.Namespaces)
				eng.Namespaces[kv.Key] = kv.Value;
			// xs is bound by default unless the schema declares its own xs prefix.
			if (!eng.Namespaces.ContainsKey("xs"))
				eng.Namespaces["xs"] = "http://www.w3.org/2001/XMLSchema";

			var root = doc.Clone();
			root.MoveToRoot();
			var own = new List<ValidationMessage>();
			string loc = "/", ctxt = "";
			try
			{
				foreach (var kv in schema.GlobalLets)
					eng.Globals[kv.Key] = eng.Lazy(kv.Value, root, eng.Globals);

				foreach (var pattern in schema.Patterns)
				{
					// The seen set is per pattern and is keyed by location string, so a node
					// matched by one rule is skipped by later rules of the same pattern but still
					// checked by other patterns.
					var seen = new Dictionary<string, bool>();
					foreach (var rule in pattern.Rules)
					{
						ctxt = "context " + rule.Context;
						var nodes = SelectContext(eng, rule.Context, root);
						foreach (var nv in nodes)
						{
							var node = (XPathNavigator)nv;
							string nloc = LocationOf(node);
							if (seen.ContainsKey(nloc))
								continue;
							seen[nloc] = true;
							loc = nloc;
							// A fresh copy per node keeps rule lets from leaking into the globals
							// or into other nodes.
							var letEnv = new Dictionary<string, object>(eng.Globals);
							foreach (var l in rule.Lets)
								letEnv[l.Key] = eng.Lazy(l.Value, node, new Dictionary<string, object>(letEnv));
							foreach (var check in rule.Checks)
							{
								// ctxt and loc record the last check and node reached, and appear
								// in the processing error if evaluation fails.
								ctxt = check.Id;
								bool ok = XV.EBV(eng.Evaluate(check.Test, node, letEnv));
								// An assert fires when its test is false and a report when it is
								// true.
								if (check.IsReport ? ok : !ok)
								{
									string text = check.Text;
									for (int k = 0; k < check.Params.Count; k++)
										text = text.Replace("\u0001" + k + "\u0001", ParamText(eng, check.Params[k], node, letEnv));
									own.Add(new ValidationMessage { RuleId = check.Id, Level = LevelOf(check.Flag), Location = nloc, Text = text, Source = schema.Title });
								}
							}
						}
					}
				}
			}
			catch (XPathError ex)
			{
				// Messages collected so far in own are discarded; only this single
				// PROCESSING-ERROR is added.
				AddError(messages, ctxt, loc, ex.Message, schema.Title);
				return 1;
			}
			messages.AddRange(own);
			return 0;
		}

		// A value-of or name result as CompiledText writes it: the atomized values joined with
		// single spaces, and "" where the expression fails.
		static string ParamText(XPathEngine eng, string expr, XPathNavigator node, Dictionary<string, object> vars)
		{
			try
			{
				return string.Join(" ", XV.Atomize(eng.Evaluate(expr, node, vars)).Select(XV.StringOf).ToArray());
			}
			catch (XPathError)
			{
				return "";
			}
		}

		static void AddError(List<ValidationMessage> messages, string what, string loc, string text, string src)
		{
			messages.Add(new ValidationMessage { RuleId = "PROCESSING-ERROR", Level = "error", Location = loc, Text = what + ": " + text, Source = src });
		}

		public static string LevelOf(string flag)
		{
			// A missing flag reads as "" from GetAttribute and, like any unknown value, maps to
			// error.
			switch (flag)
			{
				case "warning":
					return "warning";
				case "information":
				case "info":
					return "information";
				default:
					return "error";
			}
		}

		static List<object> SelectContext(XPathEngine eng, string context, XPathNavigator root)
		{
			var parts = SplitUnion(context);
			var nodes = new List<object>();
			foreach (var p in parts)
			{
				string path = p.Trim();
				// Relative context paths get a // prefix so they match anywhere; e.g. "a | /b"
				// evaluates "//a" and "/b".
				if (!path.StartsWith("/"))
					path = "//" + path;
				nodes.AddRange((IEnumerable<object>)eng.Evaluate(path, root, eng.Globals));
			}
			return XV.DocOrder(nodes);
		}

		static List<string> SplitUnion(string s)
		{
			var parts = new List<string>();
			int depth = 0;
			char q = '\0';
			int start = 0;
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				// Inside a quoted literal, characters are skipped until the same quote character
				// closes it.
				if (q != '\0')
				{
					if (c == q) q = '\0';
					continue;
				}
				if (c == '\'' || c == '"') { q = c; continue; }
				if (c == '(' || c == '[') depth++;
				else if (c == ')' || c == ']') depth--;
				else if (c == '|' && depth == 0)
				{
					parts.Add(s.Substring(start, i - start));
					start = i + 1;
				}
			}
			parts.Add(s.Substring(start));
			return parts;
		}

		// emits an XPath-like location
		public static string LocationOf(XPathNavigator nav)
		{
			var steps = new List<string>();
			var n = nav.Clone();
			do
			{
				if (n.NodeType == XPathNodeType.Root)
					break;
				switch (n.NodeType)
				{
					case XPathNodeType.Element:
						// Counts preceding siblings with the same local name and namespace, e.g.
						// the third c sibling becomes Q{}c[3].
						int i = 1;
						var p = n.Clone();
						while (p.MoveToPrevious())
							if (p.NodeType == XPathNodeType.Element && p.LocalName == n.LocalName && p.NamespaceURI == n.NamespaceURI)
								i++;
						steps.Insert(0, "Q{" + n.NamespaceURI + "}" + n.LocalName + "[" + i.ToString(System.Globalization.CultureInfo.InvariantCulture) + "]");
						break;
					case XPathNodeType.Attribute:
						steps.Insert(0, n.NamespaceURI == "" ? "@" + n.LocalName : "@Q{" + n.NamespaceURI + "}" + n.LocalName);
						break;
					default:
						// Other node kinds count preceding siblings of the same node type.
						int j = 1;
						var p2 = n.Clone();
						while (p2.MoveToPrevious())
							if (p2.NodeType == n.NodeType)
								j++;
						steps.Insert(0, "text()[" + j.ToString(System.Globalization.CultureInfo.InvariantCulture) + "]");
						break;
				}
			}
			while (n.MoveToParent());
			// E.g. attribute id on the second item under doc gives "/Q{}doc[1]/Q{}item[2]/@id".
			return "/" + string.Join("/", steps.ToArray());
		}
	}
}
