/*
 * Holds a compiled Schematron-style rule set and runs it over an XML document. A subclass fills
 * the set in through AddDocument, AddGlobal and AddPattern, then adds rules to each pattern and
 * lets and checks to each rule through the chained AddRule, AddLet and AddCheck calls. Run builds
 * a new XPathEngine with the set's namespaces and named documents, binds the globals lazily, and
 * walks patterns, rules, matched context nodes and checks in the order they were added. A check
 * that fires becomes a ValidationMessage. Run returns 0 and appends those messages on success; on
 * the first XPathError that reaches the outer handler it appends one PROCESSING-ERROR message
 * instead and returns 1.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Xml.XPath;
using System.Text.RegularExpressions;

namespace AlviNia.Validation
{
    internal class CompiledCheck
    {
        /// <summary>
        /// When true, the check fires while its test holds; when false, it works as an assertion
        /// and fires while its test fails.
        /// </summary>
        public bool IsReport;

        public string Id;
        public string Flag;
        public string Text;
        public XFunc Test;
        /// <summary>
        /// Run does not read Params itself; it passes the check to CompiledText.MessageText, which
        /// builds the message text.
        /// </summary>
        public XFunc[] Params;
    }

    internal class CompiledRule
    {
        public string ContextText;
        public XFunc Context;

        /// <summary>
        /// LetNames and LetFuncs are parallel lists, kept in step by AddLet, and are bound in their
        /// list order.
        /// </summary>
        public List<string> LetNames;
        public List<XFunc> LetFuncs;
        public List<CompiledCheck> Checks;

        public CompiledRule()
        {
            LetNames = new List<string>();
            LetFuncs = new List<XFunc>();
            Checks = new List<CompiledCheck>();
        }

        public CompiledRule AddLet(string name, XFunc f)
        {
            LetNames.Add(name);
            LetFuncs.Add(f);
            return this;
        }

        public CompiledRule AddCheck(bool isReport, string id, string flag, string text, XFunc test, params XFunc[] parms)
        {
            CompiledCheck c = new CompiledCheck();
            c.IsReport = isReport;
            c.Id = id;
            c.Flag = flag;
            c.Text = text;
            c.Test = test;
            c.Params = parms;
            Checks.Add(c);
            return this;
        }
    }

    internal class CompiledPattern
    {
        public string Id;

        public List<CompiledRule> Rules;

        public CompiledPattern()
        {
            this.Rules = new List<CompiledRule>();
        }

        public CompiledRule AddRule(string contextText, XFunc context)
        {
            CompiledRule r = new CompiledRule();
            r.ContextText = contextText;
            r.Context = context;
            this.Rules.Add(r);
            return r;
        }
    }

    internal abstract class CompiledRuleSet
    {
        public string Title;

        public Dictionary<string, string> Namespaces;
        /// <summary>
        /// GlobalNames and GlobalFuncs are parallel lists, kept in step by AddGlobal.
        /// </summary>
        public List<string> GlobalNames;
        public List<XFunc> GlobalFuncs;
        public List<CompiledPattern> Patterns;
        public List<string> DocumentNames;

        protected CompiledRuleSet()
        {
            Namespaces = new Dictionary<string, string>();
            GlobalNames = new List<string>();
            GlobalFuncs = new List<XFunc>();
            Patterns = new List<CompiledPattern>();
            DocumentNames = new List<string>();
        }

        protected void AddDocument(string fileName)
        {
            DocumentNames.Add(fileName);
        }

        protected void AddGlobal(string name, XFunc f)
        {
            GlobalNames.Add(name);
            GlobalFuncs.Add(f);
        }

        protected CompiledPattern AddPattern(string id)
        {
            CompiledPattern p = new CompiledPattern();
            p.Id = id;
            Patterns.Add(p);
            return p;
        }

        /// <summary>
        /// Run sets up an evaluation environment and evaluates every pattern/rule/check.
        /// </summary>
        public int Run(XPathNavigator doc, List<ValidationMessage> messages)
        {
            // A fresh engine is built on each call, so globals and loaded documents never carry
            // over between runs.
            XPathEngine engine = new XPathEngine();
            var enumerator = Namespaces.GetEnumerator();
            while (enumerator.MoveNext())
            {
                KeyValuePair<string, string> pair = enumerator.Current;
                engine.Namespaces[pair.Key] = pair.Value;
            }

            var enumerator2 = DocumentNames.GetEnumerator();
            while (enumerator2.MoveNext())
            {
                string name = enumerator2.Current;
                // Each named document is loaded through ResourceXsd.LoadDocument and stored in
                // engine.Documents under its name.
                engine.Documents[name] = ResourceXsd.LoadDocument(name);
            }

            // A clone moved to the root serves as the context item for the globals and for every
            // rule context, whatever node doc was positioned on.
            XPathNavigator documentNode = doc.Clone();
            documentNode.MoveToRoot();
            EvalContext ctx = new EvalContext();
            ctx.Item = documentNode;
            ctx.Engine = engine;
            // ctx.Vars is the same dictionary object as engine.Globals, so globals added after
            // this line are still visible through ctx.
            ctx.Vars = engine.Globals;
            List<ValidationMessage> found = new List<ValidationMessage>();
            string currentLoc = "/";
            string currentAssert = "";
            try
            {
                int globalIndex = 0;
                int globalEnd = checked(GlobalNames.Count - 1);
                for (; globalIndex <= globalEnd; globalIndex += 1)
                {
                    // Globals are stored as LazyVar objects and evaluated only when RT.Var reads
                    // them. Because they share ctx's dictionary, a global expression can refer to
                    // any other global.
                    engine.Globals[GlobalNames[globalIndex]] = new LazyVar(new FuncExpr(GlobalFuncs[globalIndex]), ctx);
                }

                var patternEnumerator = Patterns.GetEnumerator();
                while (patternEnumerator.MoveNext())
                {
                    CompiledPattern p = patternEnumerator.Current;
                    // Nodes are tracked by location string for the whole pattern, so the first
                    // rule in a pattern that matches a node claims it and later rules in that
                    // pattern skip it. Separate patterns do not share this set.
                    Dictionary<string, bool> patternSeen = new Dictionary<string, bool>();
                    var ruleEnumerator = p.Rules.GetEnumerator();
                    while (ruleEnumerator.MoveNext())
                    {
                        CompiledRule r = ruleEnumerator.Current;
                        // currentAssert and currentLoc are updated as Run goes, so a fatal message
                        // can name the context or check that was running.
                        currentAssert = "context " + r.ContextText;
                        List<object> matchedNodes;
                        try
                        {
                            // When the context expression raises an XPathError,
                            // PatternMatcher.MatchRemaining supplies the matched nodes instead,
                            // using the rule text, the root, the seen set and the error.
                            matchedNodes = r.Context(ctx);
                        }
                        catch (XPathError ex)
                        {
                            ProjectData.SetProjectError(ex);
                            XPathError xpe2 = ex;
                            matchedNodes = PatternMatcher.MatchRemaining(r.ContextText, documentNode, patternSeen, ctx, xpe2);
                            ProjectData.ClearProjectError();
                        }

                        var matchEnumerator = matchedNodes.GetEnumerator();
                        while (matchEnumerator.MoveNext())
                        {
                            // Each context item is cast to XPathNavigator.
                            XPathNavigator node = (XPathNavigator)matchEnumerator.Current;
                            string loc = SchematronRunner.LocationOf(node);
                            if (patternSeen.ContainsKey(loc))
                            {
                                continue;
                            }

                            patternSeen[loc] = true;
                            currentLoc = loc;
                            // letVars starts as a copy of the globals. Each let's context copies
                            // letVars at that moment, so a let sees the globals and earlier lets
                            // but not itself or later lets.
                            Dictionary<string, object> letVars = new Dictionary<string, object>(engine.Globals);
                            int letIndex = 0;
                            int letEnd = checked(r.LetNames.Count - 1);
                            for (; letIndex <= letEnd; letIndex += 1)
                            {
                                EvalContext letCtx = new EvalContext();
                                letCtx.Item = node;
                                letCtx.Engine = engine;
                                letCtx.Vars = new Dictionary<string, object>(letVars);
                                letVars[r.LetNames[letIndex]] = new LazyVar(new FuncExpr(r.LetFuncs[letIndex]), letCtx);
                            }

                            EvalContext inner = new EvalContext();
                            inner.Item = node;
                            inner.Engine = engine;
                            inner.Vars = letVars;
                            var checkEnumerator = r.Checks.GetEnumerator();
                            while (checkEnumerator.MoveNext())
                            {
                                CompiledCheck ch = checkEnumerator.Current;
                                currentAssert = ch.Id;
                                // Whether a check fires depends on the EBV of its test and on
                                // IsReport: a report fires on true and an assertion fires on
                                // false.
                                bool pass = XV.EBV(ch.Test(inner));
                                bool fired = (ch.IsReport && pass) || (!ch.IsReport && !pass);
                                if (fired)
                                {
                                    ValidationMessage msg = new ValidationMessage();
                                    msg.RuleId = ch.Id;
                                    msg.Level = SchematronRunner.LevelOf(ch.Flag);
                                    msg.Location = loc;
                                    msg.Text = CompiledText.MessageText(ch, inner);
                                    msg.Source = Title;
                                    // Bracketed positions are removed from the shortened location,
                                    // so a path such as a[2]/b[10] becomes a/b.
                                    msg.ContextPath = Regex.Replace(InvoiceValidation.ShortLocation(loc), "\\[\\d+\\]", "");
                                    // A value is recorded for attributes, for nodes without
                                    // children, and for nodes whose children include no elements.
                                    if (node.NodeType == XPathNodeType.Attribute || !node.HasChildren || node.SelectChildren(XPathNodeType.Element).Count == 0)
                                    {
                                        msg.Value = node.Value;
                                    }

                                    // For element nodes with an FX- rule id, a quoted @name in the
                                    // message text, such as '@currency', replaces the value with
                                    // that attribute's value, which GetAttribute returns as empty
                                    // when the attribute is absent.
                                    if (ch.Id.StartsWith("FX-") && node.NodeType == XPathNodeType.Element)
                                    {
                                        Match mm = Regex.Match(msg.Text, "'?@([A-Za-z]+)'");
                                        if (mm.Success)
                                            msg.Value = node.GetAttribute(mm.Groups[1].Value, "");
                                    }

                                    found.Add(msg);
                                }
                            }
                        }
                    }
                }
            }
            catch (XPathError ex2)
            {
                // Any XPathError that reaches here discards the messages already found and leaves
                // one error message built from the current location and assertion.
                ProjectData.SetProjectError(ex2);
                XPathError xpe = ex2;
                ValidationMessage fatal = new ValidationMessage();
                fatal.RuleId = "PROCESSING-ERROR";
                fatal.Level = "error";
                fatal.Location = currentLoc;
                fatal.Text = currentAssert + ": " + xpe.Message;
                fatal.Source = Title;
                messages.Add(fatal);
                ProjectData.ClearProjectError();
                return 1;
            }

            // Messages that fired are appended only after every pattern has finished without
            // error.
            messages.AddRange(found);
            return 0;
        }
    }
}
