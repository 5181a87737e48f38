namespace AlviNia.Validation.Rules
{
    /// <summary>
    /// EN 16931 rules on CII documents. The Factur-X BASIC rule set (EN 16931 compliant) carries them
    /// already with their CII contexts, tests and texts: this set takes its namespaces, code lists,
    /// globals, patterns, rules and lets as they are, and of the checks those of EN 16931 (BR-*,
    /// BR-CO-*, BR-DEC-*, the VAT category rules, CII-SR/CII-DT) and the code-list checks (FX-CODE);
    /// the Factur-X profile checks (element not used, occurrence, BR-FX*, the profile's own guideline
    /// id) stay out.
    /// </summary>
    internal class EN16931_CII : CompiledRuleSet
    {
        public EN16931_CII()
        {
            this.Title = "EN16931_CII";
            CompiledRuleSet fx = new FX_BASIC();
            foreach (var ns in fx.Namespaces)
                this.Namespaces[ns.Key] = ns.Value;
            foreach (string doc in fx.DocumentNames)
                this.AddDocument(doc);
            for (int i = 0; i < fx.GlobalNames.Count; i++)
                this.AddGlobal(fx.GlobalNames[i], fx.GlobalFuncs[i]);
            foreach (CompiledPattern p in fx.Patterns)
            {
                CompiledPattern q = this.AddPattern(p.Id);
                // Every rule is kept, also one left without checks: it still claims its nodes
                // in the pattern, as in the source set.
                foreach (CompiledRule r in p.Rules)
                {
                    CompiledRule s = q.AddRule(r.ContextText, r.Context);
                    for (int j = 0; j < r.LetNames.Count; j++)
                        s.AddLet(r.LetNames[j], r.LetFuncs[j]);
                    foreach (CompiledCheck c in r.Checks)
                        if (IsEN16931(c.Id) && !r.ContextText.EndsWith("GuidelineSpecifiedDocumentContextParameter/ram:ID"))
                            s.Checks.Add(c);
                }
            }
        }

        internal static bool IsEN16931(string id)
        {
            return id == "FX-CODE" || id.StartsWith("CII-") ||
                (id.StartsWith("BR-") && !id.StartsWith("BR-FX"));
        }
    }
}
