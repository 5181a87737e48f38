/*
 * Evaluates XPath-style expressions over a UBL Invoice or CreditNote. Each method takes an
 * EvalContext and returns its result as a List<object> sequence. Some methods start from RT.Root
 * and pick the nodes to check: the customer postal address, the delivery address, PaymentMeans
 * with chosen codes, tax subtotals, embedded binary objects and the Invoice element. The rest
 * start from RT.Dot, the current context item, and either select child nodes or return a boolean
 * built with RT.B over RT.EBV. Predicates reach RT.Axis as XFunc delegates, created on first use
 * and kept in fields of the fv instance so later calls reuse them.
 */
#pragma warning disable 1591
namespace AlviNia.Validation.Rules
{
    
    
    internal partial class XRechnung_UBL : CompiledRuleSet
    {
        internal sealed partial class fv
        {
            /// <summary>
            /// Unions cac:PostalAddress under AccountingCustomerParty/Party, reached from an
            /// Invoice root (prefix ubl) and from a CreditNote root (prefix cn). A document has one
            /// root element, so at most one branch finds nodes.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aiod(EvalContext c181)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c181), c181, "child", "name", "Invoice", "ubl", null), c181, "child", "name", "AccountingCustomerParty", "cac", null), c181, "child", "name", "Party", "cac", null), c181, "child", "name", "PostalAddress", "cac", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c181), c181, "child", "name", "CreditNote", "cn", null), c181, "child", "name", "AccountingCustomerParty", "cac", null), c181, "child", "name", "Party", "cac", null), c181, "child", "name", "PostalAddress", "cac", null));
            }
            
            /// <summary>
            /// Selects the context node's cbc:CityName children, keeping only those that pass
            /// predicate aiof. The result is empty when no CityName has any non-whitespace text.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aioe(EvalContext c182)
            {
                // Locals a to f are the RT.Axis arguments in call order. g and h refer to the same
                // one-slot array, so the store into h[0] fills the array later passed as g.
                System.Collections.Generic.List<object> a = RT.Dot(c182);
                EvalContext b = c182;
                string c = "child";
                string d = "name";
                string e = "CityName";
                string f = "cbc";
                XFunc[] g = new XFunc[1];
                XFunc[] h = g;
                int i = ((int)(0));
                XFunc j;
                // The first call binds a new XFunc to ahvf.aiof and stores it in aicf. Every later
                // call reuses that stored delegate.
                if ((aicf != null))
                {
                    j = aicf;
                }
                else
                {
                    j = new XFunc(ahvf.aiof);
                    aicf = j;
                }
                h[i] = j;
                return RT.Axis(a, b, c, d, e, f, g);
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aiof(EvalContext c183)
            {
                // normalize-space trims and collapses whitespace, and boolean of a string is true
                // only when it is non-empty. For example, "  " gives "" and so false, while "
                // Berlin " gives "Berlin" and so true.
                return RT.Call(c183, "boolean", RT.Call(c183, "normalize-space", RT.Dot(c183)));
            }
            
            /// <summary>
            /// Does the same as aioe, but for cbc:PostalZone, with predicate aioh cached in aich.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aiog(EvalContext c184)
            {
                System.Collections.Generic.List<object> a = RT.Dot(c184);
                EvalContext b = c184;
                string c = "child";
                string d = "name";
                string e = "PostalZone";
                string f = "cbc";
                XFunc[] g = new XFunc[1];
                XFunc[] h = g;
                int i = ((int)(0));
                XFunc j;
                // aich is filled on first use and reused afterwards, in the same way as aicf in
                // aioe.
                if ((aich != null))
                {
                    j = aich;
                }
                else
                {
                    j = new XFunc(ahvf.aioh);
                    aich = j;
                }
                h[i] = j;
                return RT.Axis(a, b, c, d, e, f, g);
            }
            
            /// <summary>
            /// Same non-blank test as aiof, applied to the PostalZone node under test.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aioh(EvalContext c185)
            {
                return RT.Call(c185, "boolean", RT.Call(c185, "normalize-space", RT.Dot(c185)));
            }
            
            /// <summary>
            /// Unions cac:Address under Delivery/DeliveryLocation, reached from an Invoice root or
            /// a CreditNote root, in the same shape as aiod.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aioi(EvalContext c186)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c186), c186, "child", "name", "Invoice", "ubl", null), c186, "child", "name", "Delivery", "cac", null), c186, "child", "name", "DeliveryLocation", "cac", null), c186, "child", "name", "Address", "cac", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c186), c186, "child", "name", "CreditNote", "cn", null), c186, "child", "name", "Delivery", "cac", null), c186, "child", "name", "DeliveryLocation", "cac", null), c186, "child", "name", "Address", "cac", null));
            }
            
            /// <summary>
            /// Selects CityName children of the context node that pass aiok. The delegate is cached
            /// in aick.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aioj(EvalContext c187)
            {
                System.Collections.Generic.List<object> a = RT.Dot(c187);
                EvalContext b = c187;
                string c = "child";
                string d = "name";
                string e = "CityName";
                string f = "cbc";
                XFunc[] g = new XFunc[1];
                XFunc[] h = g;
                int i = ((int)(0));
                XFunc j;
                // The delegate is created on first use only. From then on, aick supplies it.
                if ((aick != null))
                {
                    j = aick;
                }
                else
                {
                    j = new XFunc(ahvf.aiok);
                    aick = j;
                }
                h[i] = j;
                return RT.Axis(a, b, c, d, e, f, g);
            }
            
            /// <summary>
            /// True when the CityName text still contains a character after whitespace
            /// normalization.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aiok(EvalContext c188)
            {
                return RT.Call(c188, "boolean", RT.Call(c188, "normalize-space", RT.Dot(c188)));
            }
            
            /// <summary>
            /// Selects PostalZone children of the context node that pass aiom. The delegate is
            /// cached in aicm.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aiol(EvalContext c189)
            {
                System.Collections.Generic.List<object> a = RT.Dot(c189);
                EvalContext b = c189;
                string c = "child";
                string d = "name";
                string e = "PostalZone";
                string f = "cbc";
                XFunc[] g = new XFunc[1];
                XFunc[] h = g;
                int i = ((int)(0));
                XFunc j;
                // The delegate is cached in aicm after the first call.
                if ((aicm != null))
                {
                    j = aicm;
                }
                else
                {
                    j = new XFunc(ahvf.aiom);
                    aicm = j;
                }
                h[i] = j;
                return RT.Axis(a, b, c, d, e, f, g);
            }
            
            /// <summary>
            /// Same non-blank test for the delivery PostalZone.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aiom(EvalContext c190)
            {
                return RT.Call(c190, "boolean", RT.Call(c190, "normalize-space", RT.Dot(c190)));
            }
            
            /// <summary>
            /// Selects PaymentMeans under Invoice or CreditNote whose code passes aioo or aiop.
            /// Each root branch has its own cached delegate, aico or aicp.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aion(EvalContext c191)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Root(c191), c191, "child", "name", "Invoice", "ubl", null), c191, "child", "name", "PaymentMeans", "cac", new XFunc[] {
                                ((aico != null) ? aico : aico = new XFunc(ahvf.aioo))}), RT.Axis(RT.Axis(RT.Root(c191), c191, "child", "name", "CreditNote", "cn", null), c191, "child", "name", "PaymentMeans", "cac", new XFunc[] {
                                ((aicp != null) ? aicp : aicp = new XFunc(ahvf.aiop))}));
            }
            
            /// <summary>
            /// Normalizes the PaymentMeansCode child and compares it with the two strings "30" and
            /// "58". Because of normalization, " 58 " matches "58".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aioo(EvalContext c192)
            {
                return RT.Cmp("=", false, RT.Call(c192, "normalize-space", RT.Axis(RT.Dot(c192), c192, "child", "name", "PaymentMeansCode", "cbc", null)), RT.Seq(RT.S("30"), RT.S("58")));
            }
            
            /// <summary>
            /// Identical test, used for the CreditNote branch.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aiop(EvalContext c193)
            {
                return RT.Cmp("=", false, RT.Call(c193, "normalize-space", RT.Axis(RT.Dot(c193), c193, "child", "name", "PaymentMeansCode", "cbc", null)), RT.Seq(RT.S("30"), RT.S("58")));
            }
            
            /// <summary>
            /// Returns true unless the code is "58". When it is "58", the result comes from
            /// xr:checkIBAN, called on the string value of PayeeFinancialAccount/ID. C# ||
            /// short-circuits, so xr:checkIBAN is called only when the code is "58". If the ID is
            /// missing, string() gives an empty string, and that empty string is what gets passed.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aioq(EvalContext c194)
            {
                return RT.B(((RT.EBV(RT.Call(c194, "not", RT.Cmp("=", false, RT.Call(c194, "normalize-space", RT.Axis(RT.Dot(c194), c194, "child", "name", "PaymentMeansCode", "cbc", null)), RT.S("58")))) 
                            || RT.EBV(RT.Call(c194, "xr:checkIBAN", RT.Call(c194, "string", RT.Axis(RT.Axis(RT.Dot(c194), c194, "child", "name", "PayeeFinancialAccount", "cac", null), c194, "child", "name", "ID", "cbc", null)))))));
            }
            
            /// <summary>
            /// Selects the PayeeFinancialAccount child of the current PaymentMeans.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aior(EvalContext c195)
            {
                return RT.Axis(RT.Dot(c195), c195, "child", "name", "PayeeFinancialAccount", "cac", null);
            }
            
            /// <summary>
            /// True only when the context node has neither a CardAccount child nor a PaymentMandate
            /// child. An empty node sequence has a false effective boolean value, so not() of it is
            /// true.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aios(EvalContext c196)
            {
                return RT.B(((RT.EBV(RT.Call(c196, "not", RT.Axis(RT.Dot(c196), c196, "child", "name", "CardAccount", "cac", null))) 
                            && RT.EBV(RT.Call(c196, "not", RT.Axis(RT.Dot(c196), c196, "child", "name", "PaymentMandate", "cac", null))))));
            }
            
            /// <summary>
            /// Selects PaymentMeans under either root whose code passes aiou or aiov. These
            /// delegates are cached in aicu and aicv.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aiot(EvalContext c197)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Root(c197), c197, "child", "name", "Invoice", "ubl", null), c197, "child", "name", "PaymentMeans", "cac", new XFunc[] {
                                ((aicu != null) ? aicu : aicu = new XFunc(ahvf.aiou))}), RT.Axis(RT.Axis(RT.Root(c197), c197, "child", "name", "CreditNote", "cn", null), c197, "child", "name", "PaymentMeans", "cac", new XFunc[] {
                                ((aicv != null) ? aicv : aicv = new XFunc(ahvf.aiov))}));
            }
            
            /// <summary>
            /// Tests whether the normalized PaymentMeansCode equals one of "48", "54" or "55".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aiou(EvalContext c198)
            {
                return RT.Cmp("=", false, RT.Call(c198, "normalize-space", RT.Axis(RT.Dot(c198), c198, "child", "name", "PaymentMeansCode", "cbc", null)), RT.Seq(RT.S("48"), RT.S("54"), RT.S("55")));
            }
            
            /// <summary>
            /// Same three-value code test, used for the CreditNote branch.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aiov(EvalContext c199)
            {
                return RT.Cmp("=", false, RT.Call(c199, "normalize-space", RT.Axis(RT.Dot(c199), c199, "child", "name", "PaymentMeansCode", "cbc", null)), RT.Seq(RT.S("48"), RT.S("54"), RT.S("55")));
            }
            
            /// <summary>
            /// Selects the CardAccount child of the current PaymentMeans.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aiow(EvalContext c200)
            {
                return RT.Axis(RT.Dot(c200), c200, "child", "name", "CardAccount", "cac", null);
            }
            
            /// <summary>
            /// True only when the node has neither a PayeeFinancialAccount child nor a
            /// PaymentMandate child.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aiox(EvalContext c201)
            {
                return RT.B(((RT.EBV(RT.Call(c201, "not", RT.Axis(RT.Dot(c201), c201, "child", "name", "PayeeFinancialAccount", "cac", null))) 
                            && RT.EBV(RT.Call(c201, "not", RT.Axis(RT.Dot(c201), c201, "child", "name", "PaymentMandate", "cac", null))))));
            }
            
            /// <summary>
            /// Selects PaymentMeans under either root whose code is "59". The predicates aioz and
            /// aipa are cached in aicz and aida.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aioy(EvalContext c202)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Root(c202), c202, "child", "name", "Invoice", "ubl", null), c202, "child", "name", "PaymentMeans", "cac", new XFunc[] {
                                ((aicz != null) ? aicz : aicz = new XFunc(ahvf.aioz))}), RT.Axis(RT.Axis(RT.Root(c202), c202, "child", "name", "CreditNote", "cn", null), c202, "child", "name", "PaymentMeans", "cac", new XFunc[] {
                                ((aida != null) ? aida : aida = new XFunc(ahvf.aipa))}));
            }
            
            /// <summary>
            /// Compares the normalized PaymentMeansCode with the single string "59".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aioz(EvalContext c203)
            {
                return RT.Cmp("=", false, RT.Call(c203, "normalize-space", RT.Axis(RT.Dot(c203), c203, "child", "name", "PaymentMeansCode", "cbc", null)), RT.S("59"));
            }
            
            /// <summary>
            /// Same "59" test, used for the CreditNote branch.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aipa(EvalContext c204)
            {
                return RT.Cmp("=", false, RT.Call(c204, "normalize-space", RT.Axis(RT.Dot(c204), c204, "child", "name", "PaymentMeansCode", "cbc", null)), RT.S("59"));
            }
            
            /// <summary>
            /// Returns true unless the code is "59". In that case, the string value of
            /// PaymentMandate/PayerFinancialAccount/ID is passed to xr:checkIBAN. Evaluation
            /// short-circuits, as in aioq.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aipb(EvalContext c205)
            {
                return RT.B(((RT.EBV(RT.Call(c205, "not", RT.Cmp("=", false, RT.Call(c205, "normalize-space", RT.Axis(RT.Dot(c205), c205, "child", "name", "PaymentMeansCode", "cbc", null)), RT.S("59")))) 
                            || RT.EBV(RT.Call(c205, "xr:checkIBAN", RT.Call(c205, "string", RT.Axis(RT.Axis(RT.Axis(RT.Dot(c205), c205, "child", "name", "PaymentMandate", "cac", null), c205, "child", "name", "PayerFinancialAccount", "cac", null), c205, "child", "name", "ID", "cbc", null)))))));
            }
            
            /// <summary>
            /// Selects the PaymentMandate child of the current PaymentMeans.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aipc(EvalContext c206)
            {
                return RT.Axis(RT.Dot(c206), c206, "child", "name", "PaymentMandate", "cac", null);
            }
            
            /// <summary>
            /// True only when the node has neither a PayeeFinancialAccount child nor a CardAccount
            /// child.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aipd(EvalContext c207)
            {
                return RT.B(((RT.EBV(RT.Call(c207, "not", RT.Axis(RT.Dot(c207), c207, "child", "name", "PayeeFinancialAccount", "cac", null))) 
                            && RT.EBV(RT.Call(c207, "not", RT.Axis(RT.Dot(c207), c207, "child", "name", "CardAccount", "cac", null))))));
            }
            
            /// <summary>
            /// Unions TaxTotal/TaxSubtotal elements under an Invoice root or a CreditNote root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aipe(EvalContext c208)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Root(c208), c208, "child", "name", "Invoice", "ubl", null), c208, "child", "name", "TaxTotal", "cac", null), c208, "child", "name", "TaxSubtotal", "cac", null), RT.Axis(RT.Axis(RT.Axis(RT.Root(c208), c208, "child", "name", "CreditNote", "cn", null), c208, "child", "name", "TaxTotal", "cac", null), c208, "child", "name", "TaxSubtotal", "cac", null));
            }
            
            /// <summary>
            /// Selects cbc:Percent under the context node's TaxCategory children, keeping only
            /// values that are not blank under aipg.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aipf(EvalContext c209)
            {
                // The TaxCategory step runs first. The Percent step then starts from those nodes
                // rather than from the subtotal itself.
                System.Collections.Generic.List<object> a = RT.Axis(RT.Dot(c209), c209, "child", "name", "TaxCategory", "cac", null);
                EvalContext b = c209;
                string c = "child";
                string d = "name";
                string e = "Percent";
                string f = "cbc";
                XFunc[] g = new XFunc[1];
                XFunc[] h = g;
                int i = ((int)(0));
                XFunc j;
                // The cache field aidg holds the aipg delegate once it has been created.
                if ((aidg != null))
                {
                    j = aidg;
                }
                else
                {
                    j = new XFunc(ahvf.aipg);
                    aidg = j;
                }
                h[i] = j;
                return RT.Axis(a, b, c, d, e, f, g);
            }
            
            /// <summary>
            /// A Percent containing only whitespace fails this test and drops out of the selection.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aipg(EvalContext c210)
            {
                return RT.Call(c210, "boolean", RT.Call(c210, "normalize-space", RT.Dot(c210)));
            }
            
            /// <summary>
            /// Walks descendant-or-self::node() from the root, then takes
            /// EmbeddedDocumentBinaryObject children. This reaches every such element at any depth,
            /// filtered by aipi. A union with RT.Empty() adds no nodes.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aiph(EvalContext c211)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Root(c211), c211, "descendant-or-self", "kind", "node", "", null), c211, "child", "name", "EmbeddedDocumentBinaryObject", "cbc", new XFunc[] {
                                ((aidi != null) ? aidi : aidi = new XFunc(ahvf.aipi))}), RT.Empty());
            }
            
            /// <summary>
            /// The predicate is the variable isExtension, read from the evaluation context.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aipi(EvalContext c212)
            {
                return RT.Var(c212, "isExtension");
            }
            
            /// <summary>
            /// Keeps the context item only if it passes aipk. The delegate is cached in aidk.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aipj(EvalContext c215)
            {
                return RT.Filter(RT.Dot(c215), c215, new XFunc[] {
                        ((aidk != null) ? aidk : aidk = new XFunc(ahvf.aipk))});
            }
            
            /// <summary>
            /// Compares the mimeCode attribute with seven allowed media type strings, one at a
            /// time. || stops at the first match. An element without mimeCode yields an empty
            /// attribute sequence, every comparison is false, and so is the result.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aipk(EvalContext c216)
            {
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(c216), c216, "attribute", "name", "mimeCode", "", null), RT.S("application/pdf"))) 
                            || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(c216), c216, "attribute", "name", "mimeCode", "", null), RT.S("image/png"))) 
                            || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(c216), c216, "attribute", "name", "mimeCode", "", null), RT.S("image/jpeg"))) 
                            || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(c216), c216, "attribute", "name", "mimeCode", "", null), RT.S("text/csv"))) 
                            || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(c216), c216, "attribute", "name", "mimeCode", "", null), RT.S("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet"))) 
                            || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(c216), c216, "attribute", "name", "mimeCode", "", null), RT.S("application/vnd.oasis.opendocument.spreadsheet"))) 
                            || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(c216), c216, "attribute", "name", "mimeCode", "", null), RT.S("application/xml")))));
            }
            
            /// <summary>
            /// Returns name() of the context node, which is its qualified name as it appears in the
            /// document.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aipl(EvalContext c213)
            {
                return RT.Call(c213, "name");
            }
            
            /// <summary>
            /// Selects the mimeCode attribute of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aipm(EvalContext c214)
            {
                return RT.Axis(RT.Dot(c214), c214, "attribute", "name", "mimeCode", "", null);
            }
            
            /// <summary>
            /// Selects the Invoice root, filtered by isExtension through aipo. No CreditNote branch
            /// exists, so a CreditNote root yields an empty result.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aipn(EvalContext c217)
            {
                return RT.Union(RT.Axis(RT.Root(c217), c217, "child", "name", "Invoice", "ubl", new XFunc[] {
                                ((aido != null) ? aido : aido = new XFunc(ahvf.aipo))}), RT.Empty());
            }
            
            /// <summary>
            /// The predicate reads the isExtension variable, as aipi does.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aipo(EvalContext c218)
            {
                return RT.Var(c218, "isExtension");
            }
            
            /// <summary>
            /// Binds invoiceline to each Invoice/InvoiceLine that has SubInvoiceLine children
            /// (aipq) and requires every binding to satisfy aipr. It also requires that
            /// SubInvoiceLine elements anywhere that pass aipu equal, in count, those that pass
            /// aipw. Both parts must hold. With no qualifying InvoiceLine, the every-part is true.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aipp(EvalContext c219)
            {
                return RT.B((RT.EBV(RT.Every(c219, "invoiceline", RT.Axis(RT.Axis(RT.Root(c219), c219, "child", "name", "Invoice", "ubl", null), c219, "child", "name", "InvoiceLine", "cac", new XFunc[] {
                                    ((aidq != null) ? aidq : aidq = new XFunc(ahvf.aipq))}), ((aidt != null) ? aidt : aidt = new XFunc(ahvf.aipr)))) 
                            && RT.EBV(RT.Cmp("=", false, RT.Call(c219, "count", RT.Axis(RT.Axis(RT.Root(c219), c219, "descendant-or-self", "kind", "node", "", null), c219, "child", "name", "SubInvoiceLine", "cac", new XFunc[] {
                                    ((aidv != null) ? aidv : aidv = new XFunc(ahvf.aipu))})), RT.Call(c219, "count", RT.Axis(RT.Axis(RT.Root(c219), c219, "descendant-or-self", "kind", "node", "", null), c219, "child", "name", "SubInvoiceLine", "cac", new XFunc[] {
                                    ((aidw != null) ? aidw : aidw = new XFunc(ahvf.aipw))}))))));
            }
            
            /// <summary>
            /// Tests whether the context item, filtered with no predicates, has at least one
            /// SubInvoiceLine child.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aipq(EvalContext c223)
            {
                return RT.Call(c223, "exists", RT.Axis(RT.Filter(RT.Dot(c223), c223, null), c223, "child", "name", "SubInvoiceLine", "cac", null));
            }
            
            /// <summary>
            /// Compares the invoiceline's own LineExtensionAmount, taken through aips, with the sum
            /// of its direct SubInvoiceLine amounts, taken through aipt. For example, 100.00
            /// against sub-lines of 60.00 and 40.00 sums to 100.00 and matches.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aipr(EvalContext c220)
            {
                return RT.Cmp("=", false, RT.FilterStep(RT.Filter(RT.Var(c220, "invoiceline"), c220, null), c220, ((aidr != null) ? aidr : aidr = new XFunc(ahvf.aips)), null), RT.Call(c220, "sum", RT.FilterStep(RT.Axis(RT.Filter(RT.Var(c220, "invoiceline"), c220, null), c220, "child", "name", "SubInvoiceLine", "cac", null), c220, ((aids != null) ? aids : aids = new XFunc(ahvf.aipt)), null)));
            }
            
            /// <summary>
            /// Converts the context node's LineExtensionAmount to xs:decimal, so the comparison in
            /// aipr is numeric.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aips(EvalContext c221)
            {
                return RT.Call(c221, "xs:decimal", RT.Axis(RT.Dot(c221), c221, "child", "name", "LineExtensionAmount", "cbc", null));
            }
            
            /// <summary>
            /// Does the same decimal conversion for each SubInvoiceLine before sum adds them up.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aipt(EvalContext c222)
            {
                return RT.Call(c222, "xs:decimal", RT.Axis(RT.Dot(c222), c222, "child", "name", "LineExtensionAmount", "cbc", null));
            }
            
            /// <summary>
            /// True for a SubInvoiceLine that has at least one SubInvoiceLine child and whose
            /// decimal LineExtensionAmount equals the sum over those children, mapped through aipv.
            /// A sub-line with no children fails the first test, so the sum is not checked for it.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aipu(EvalContext c224)
            {
                return RT.B(((RT.EBV(RT.Cmp(">", false, RT.Call(c224, "count", RT.Axis(RT.Dot(c224), c224, "child", "name", "SubInvoiceLine", "cac", null)), RT.I(0))) 
                            && RT.EBV(RT.Cmp("=", false, RT.Call(c224, "xs:decimal", RT.Axis(RT.Dot(c224), c224, "child", "name", "LineExtensionAmount", "cbc", null)), RT.Call(c224, "sum", RT.FilterStep(RT.Axis(RT.Dot(c224), c224, "child", "name", "SubInvoiceLine", "cac", null), c224, ((aidu != null) ? aidu : aidu = new XFunc(ahvf.aipv)), null)))))));
            }
        }
    }
}
#pragma warning restore 1591
