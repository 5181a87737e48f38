/*
 * Evaluates XPath-style expressions over cross-industry invoice line items, covering the item
 * seller party, its legal organization, postal address, tax registrations and URI communication,
 * plus the net price with its charge, allowance, tax and basis quantity. One group of methods
 * builds root-anchored node selections, one reads attributes from the node they run on, and one
 * builds boolean tests over that node. Each method takes an EvalContext and returns its result as
 * a List<object> sequence. The four code-list tests pass on an empty variable and otherwise search
 * a codedb document for a matching enumeration. Predicate methods are wrapped in XFunc delegates
 * that are cached in fields and passed as filters to path steps.
 */
namespace AlviNia.Validation.Rules {
    using System.Collections.Generic;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Schema;
    using System.Runtime.CompilerServices;
    using System.Linq;
    
    
    internal partial class FX_EXTENDED : CompiledRuleSet {
        
        internal sealed partial class ft {
            
            internal List<object> aajb(EvalContext c3917) {
                // The cl and enumeration filters are built as XFunc delegates on the first call
                // and stored in tmm and tmn through ??=-style assignment, so later evaluations
                // reuse them instead of allocating new ones.
                return RT.B(((RT.EBV(RT.Cmp("=", false, RT.Call(c3917, "string-length", new List<object>[] {
                        RT.Var(c3917, "codeValue10")}), RT.I(0M))) 
                            || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3917, "document", new List<object>[] {
                                RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c3917, null), c3917, "child", "name", "codedb", "", null), c3917, "child", "name", "cl", "", new XFunc[] {
                                tmm ?? (tmm = new XFunc(nps.aajc))}), c3917, "child", "name", "enumeration", "", new XFunc[] {
                                tmn ?? (tmn = new XFunc(nps.aajd))})))));
            }
            
            /// <summary>
            /// Filter for the cl step of aajb, run once per cl element as the context item. It
            /// keeps the element whose id attribute equals the number 10, so only that one list is
            /// searched.
            /// </summary>
            internal List<object> aajc(EvalContext c3918) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3918), c3918, "attribute", "name", "id", "", null), RT.I(10M));
            }
            
            /// <summary>
            /// Filter for the enumeration step of aajb. It compares the value attribute with
            /// $codeValue10, the same variable whose length aajb checks, so both parts must see the
            /// same binding in the context.
            /// </summary>
            internal List<object> aajd(EvalContext c3919) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3919), c3919, "attribute", "name", "value", "", null), RT.Var(c3919, "codeValue10"));
            }
            
            /// <summary>
            /// Selects the PostcodeCode of the postal address of every line item's seller party.
            /// Each path starts at the document root whatever the context node is. The union with
            /// an empty sequence selects the same nodes as the path alone, and an invoice lacking
            /// any step yields an empty selection.
            /// </summary>
            internal List<object> aaje(EvalContext c3920) {
                return RT.Union(new List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3920), 
                                            c3920, "child", "name", "CrossIndustryInvoice", "rsm", null), 
                                            c3920, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                                            c3920, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), 
                                            c3920, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), 
                                            c3920, "child", "name", "ItemSellerTradeParty", "ram", null), 
                                            c3920, "child", "name", "PostalTradeAddress", "ram", null), 
                                            c3920, "child", "name", "PostcodeCode", "ram", null), 
                        RT.Empty()});
            }
            
            internal List<object> aajf(EvalContext c3921) {
                return RT.Axis(RT.Dot(c3921), c3921, "attribute", "name", "listID", "", null);
            }
            
            internal List<object> aajg(EvalContext c3922) {
                return RT.Axis(RT.Dot(c3922), c3922, "attribute", "name", "listVersionID", "", null);
            }
            
            /// <summary>
            /// Selects the ID of the seller party's legal organization on every line item, using
            /// the same root-anchored chain as aaje with a different last two steps.
            /// </summary>
            internal List<object> aajh(EvalContext c3923) {
                return RT.Union(new List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3923), 
                                            c3923, "child", "name", "CrossIndustryInvoice", "rsm", null), 
                                            c3923, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                                            c3923, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), 
                                            c3923, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), 
                                            c3923, "child", "name", "ItemSellerTradeParty", "ram", null), 
                                            c3923, "child", "name", "SpecifiedLegalOrganization", "ram", null), 
                                            c3923, "child", "name", "ID", "ram", null), 
                        RT.Empty()});
            }
            
            internal List<object> aaji(EvalContext c3924) {
                return RT.Axis(RT.Dot(c3924), c3924, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Same shape as aajb, but it uses $codeValue12 and the list whose id is 12. The
            /// filters are cached in tmw and tmx. An empty value passes, and a non-empty value
            /// needs a matching enumeration value in that list.
            /// </summary>
            internal List<object> aajj(EvalContext c3925) {
                return RT.B(((RT.EBV(RT.Cmp("=", false, RT.Call(c3925, "string-length", new List<object>[] {
                        RT.Var(c3925, "codeValue12")}), RT.I(0M))) 
                            || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3925, "document", new List<object>[] {
                                RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c3925, null), c3925, "child", "name", "codedb", "", null), c3925, "child", "name", "cl", "", new XFunc[] {
                                tmw ?? (tmw = new XFunc(nps.aajk))}), c3925, "child", "name", "enumeration", "", new XFunc[] {
                                tmx ?? (tmx = new XFunc(nps.aajl))})))));
            }
            
            /// <summary>
            /// Filter for the cl step of aajj; it keeps the list whose id attribute equals 12.
            /// </summary>
            internal List<object> aajk(EvalContext c3926) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3926), c3926, "attribute", "name", "id", "", null), RT.I(12M));
            }
            
            /// <summary>
            /// Filter for the enumeration step of aajj. It matches the value attribute against
            /// $codeValue12, the variable aajj tests for emptiness.
            /// </summary>
            internal List<object> aajl(EvalContext c3927) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3927), c3927, "attribute", "name", "value", "", null), RT.Var(c3927, "codeValue12"));
            }
            
            /// <summary>
            /// Selects the PostalTradeAddress of the seller's legal organization on every line
            /// item. This is a seven-step child path from the root, unioned with an empty sequence.
            /// </summary>
            internal List<object> aajm(EvalContext c3928) {
                return RT.Union(new List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3928), 
                                            c3928, "child", "name", "CrossIndustryInvoice", "rsm", null), 
                                            c3928, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                                            c3928, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), 
                                            c3928, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), 
                                            c3928, "child", "name", "ItemSellerTradeParty", "ram", null), 
                                            c3928, "child", "name", "SpecifiedLegalOrganization", "ram", null), 
                                            c3928, "child", "name", "PostalTradeAddress", "ram", null), 
                        RT.Empty()});
            }
            
            /// <summary>
            /// Encodes the constant true(), so the test it stands for holds for every context node.
            /// </summary>
            internal List<object> aajn(EvalContext c3929) {
                return RT.Call(c3929, "true", new List<object>[0]);
            }
            
            /// <summary>
            /// Stops the seller chain at SpecifiedTaxRegistration and keeps only the registrations
            /// that aajp accepts; that filter's delegate is cached in tnb. Slot 0 holds the path
            /// and slot 1 an empty sequence, and the two are joined by union.
            /// </summary>
            internal List<object> aajo(EvalContext c3930) {
                List<object>[] array = new List<object>[2];
                array[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3930), c3930, "child", "name", "CrossIndustryInvoice", "rsm", null), c3930, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3930, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3930, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3930, "child", "name", "ItemSellerTradeParty", "ram", null), c3930, "child", "name", "SpecifiedTaxRegistration", "ram", new XFunc[] {
                            tnb ?? (tnb = new XFunc(nps.aajp))});
                array[1] = RT.Empty();
                return RT.Union(array);
            }
            
            /// <summary>
            /// Keeps a registration whose ID schemeID is neither VA nor FC. Each half is not(... =
            /// ...) rather than !=, so a registration with no ID or no schemeID makes both
            /// equalities false and passes. For example, schemeID VA makes the first not() false,
            /// and the &amp;&amp; then skips the second half and returns false.
            /// </summary>
            internal List<object> aajp(EvalContext c3931) {
                return RT.B(((RT.EBV(RT.Call(c3931, "not", new List<object>[] {
                        RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3931), c3931, "child", "name", "ID", "ram", null), c3931, "attribute", "name", "schemeID", "", null), RT.S("VA"))}))) 
                            && RT.EBV(RT.Call(c3931, "not", new List<object>[] {
                                RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3931), c3931, "child", "name", "ID", "ram", null), c3931, "attribute", "name", "schemeID", "", null), RT.S("FC"))}))));
            }
            
            /// <summary>
            /// Another constant true() test, with the same body as aajn.
            /// </summary>
            internal List<object> aajq(EvalContext c3932) {
                return RT.Call(c3932, "true", new List<object>[0]);
            }
            
            /// <summary>
            /// Selects the seller tax registrations that aajs accepts, with the filter delegate
            /// cached in tne. Slot 1 is an empty sequence joined by union, as in aajo.
            /// </summary>
            internal List<object> aajr(EvalContext c3933) {
                List<object>[] array = new List<object>[2];
                array[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3933), c3933, "child", "name", "CrossIndustryInvoice", "rsm", null), c3933, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3933, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3933, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3933, "child", "name", "ItemSellerTradeParty", "ram", null), c3933, "child", "name", "SpecifiedTaxRegistration", "ram", new XFunc[] {
                            tne ?? (tne = new XFunc(nps.aajs))});
                array[1] = RT.Empty();
                return RT.Union(array);
            }
            
            /// <summary>
            /// Keeps a registration where some ram:ID child has schemeID equal to FC. Under general
            /// = comparison, one matching ID among several is enough.
            /// </summary>
            internal List<object> aajs(EvalContext c3934) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3934), c3934, "child", "name", "ID", "ram", null), c3934, "attribute", "name", "schemeID", "", null), RT.S("FC"));
            }
            
            /// <summary>
            /// Encodes count(ram:ID) = 1 on the context node. No ID gives false, and two ID
            /// children also give false. When the context is a registration, this requires exactly
            /// one ID.
            /// </summary>
            internal List<object> aajt(EvalContext c3935) {
                return RT.Cmp("=", false, RT.Call(c3935, "count", new List<object>[] {
                        RT.Axis(RT.Dot(c3935), c3935, "child", "name", "ID", "ram", null)}), RT.I(1M));
            }
            
            /// <summary>
            /// Like aajr, but it steps one level further, to the ID children of the FC
            /// registrations. The result is therefore ID elements, not registrations.
            /// </summary>
            internal List<object> aaju(EvalContext c3936) {
                List<object>[] array = new List<object>[2];
                array[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3936), c3936, "child", "name", "CrossIndustryInvoice", "rsm", null), c3936, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3936, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3936, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3936, "child", "name", "ItemSellerTradeParty", "ram", null), c3936, "child", "name", "SpecifiedTaxRegistration", "ram", new XFunc[] {
                            tnh ?? (tnh = new XFunc(nps.aajv))}), c3936, "child", "name", "ID", "ram", null);
                array[1] = RT.Empty();
                return RT.Union(array);
            }
            
            /// <summary>
            /// Holds the same FC schemeID test as aajs but is bound to its own cached delegate,
            /// tnh, for use by aaju.
            /// </summary>
            internal List<object> aajv(EvalContext c3937) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3937), c3937, "child", "name", "ID", "ram", null), c3937, "attribute", "name", "schemeID", "", null), RT.S("FC"));
            }
            
            internal List<object> aajw(EvalContext c3938) {
                return RT.Axis(RT.Dot(c3938), c3938, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects the seller tax registrations whose ID schemeID is VA, using the filter aajy
            /// cached in tnk. Otherwise it mirrors aajr.
            /// </summary>
            internal List<object> aajx(EvalContext c3939) {
                List<object>[] array = new List<object>[2];
                array[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3939), c3939, "child", "name", "CrossIndustryInvoice", "rsm", null), c3939, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3939, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3939, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3939, "child", "name", "ItemSellerTradeParty", "ram", null), c3939, "child", "name", "SpecifiedTaxRegistration", "ram", new XFunc[] {
                            tnk ?? (tnk = new XFunc(nps.aajy))});
                array[1] = RT.Empty();
                return RT.Union(array);
            }
            
            /// <summary>
            /// Keeps a registration where some ram:ID child has schemeID equal to VA; a
            /// registration without an ID or without schemeID is dropped.
            /// </summary>
            internal List<object> aajy(EvalContext c3940) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3940), c3940, "child", "name", "ID", "ram", null), c3940, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Encodes count(ram:ID) = 1, the same exactly-one rule as aajt, applied to whatever
            /// node it runs on.
            /// </summary>
            internal List<object> aajz(EvalContext c3941) {
                return RT.Cmp("=", false, RT.Call(c3941, "count", new List<object>[] {
                        RT.Axis(RT.Dot(c3941), c3941, "child", "name", "ID", "ram", null)}), RT.I(1M));
            }
            
            /// <summary>
            /// Selects the ID children of the VA registrations, with the filter aakb cached in tnn.
            /// It mirrors aaju for the other scheme.
            /// </summary>
            internal List<object> aaka(EvalContext c3942) {
                List<object>[] array = new List<object>[2];
                array[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3942), c3942, "child", "name", "CrossIndustryInvoice", "rsm", null), c3942, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3942, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3942, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3942, "child", "name", "ItemSellerTradeParty", "ram", null), c3942, "child", "name", "SpecifiedTaxRegistration", "ram", new XFunc[] {
                            tnn ?? (tnn = new XFunc(nps.aakb))}), c3942, "child", "name", "ID", "ram", null);
                array[1] = RT.Empty();
                return RT.Union(array);
            }
            
            /// <summary>
            /// Holds the same VA test as aajy, kept as a separate method behind the tnn delegate.
            /// </summary>
            internal List<object> aakb(EvalContext c3943) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3943), c3943, "child", "name", "ID", "ram", null), c3943, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            internal List<object> aakc(EvalContext c3944) {
                return RT.Axis(RT.Dot(c3944), c3944, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects the seller party's URIUniversalCommunication elements on every line item,
            /// through a six-step child path from the root.
            /// </summary>
            internal List<object> aakd(EvalContext c3945) {
                return RT.Union(new List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3945), 
                                            c3945, "child", "name", "CrossIndustryInvoice", "rsm", null), 
                                            c3945, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                                            c3945, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), 
                                            c3945, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), 
                                            c3945, "child", "name", "ItemSellerTradeParty", "ram", null), 
                                            c3945, "child", "name", "URIUniversalCommunication", "ram", null), 
                        RT.Empty()});
            }
            
            /// <summary>
            /// Encodes count(ram:URIID) = 1, so a communication element with no URIID or with
            /// several fails.
            /// </summary>
            internal List<object> aake(EvalContext c3946) {
                return RT.Cmp("=", false, RT.Call(c3946, "count", new List<object>[] {
                        RT.Axis(RT.Dot(c3946), c3946, "child", "name", "URIID", "ram", null)}), RT.I(1M));
            }
            
            /// <summary>
            /// Selects the CompleteNumber children of the seller's URIUniversalCommunication
            /// elements.
            /// </summary>
            internal List<object> aakf(EvalContext c3947) {
                return RT.Union(new List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3947), 
                                            c3947, "child", "name", "CrossIndustryInvoice", "rsm", null), 
                                            c3947, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                                            c3947, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), 
                                            c3947, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), 
                                            c3947, "child", "name", "ItemSellerTradeParty", "ram", null), 
                                            c3947, "child", "name", "URIUniversalCommunication", "ram", null), 
                                            c3947, "child", "name", "CompleteNumber", "ram", null), 
                        RT.Empty()});
            }
            
            /// <summary>
            /// Another constant true() test; it cannot fail for any context node.
            /// </summary>
            internal List<object> aakg(EvalContext c3948) {
                return RT.Call(c3948, "true", new List<object>[0]);
            }
            
            /// <summary>
            /// Selects the URIID children of the seller's URIUniversalCommunication elements, the
            /// elements whose count aake constrains.
            /// </summary>
            internal List<object> aakh(EvalContext c3949) {
                return RT.Union(new List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3949), 
                                            c3949, "child", "name", "CrossIndustryInvoice", "rsm", null), 
                                            c3949, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                                            c3949, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), 
                                            c3949, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), 
                                            c3949, "child", "name", "ItemSellerTradeParty", "ram", null), 
                                            c3949, "child", "name", "URIUniversalCommunication", "ram", null), 
                                            c3949, "child", "name", "URIID", "ram", null), 
                        RT.Empty()});
            }
            
            internal List<object> aaki(EvalContext c3950) {
                return RT.Axis(RT.Dot(c3950), c3950, "attribute", "name", "schemeID", "", null);
            }
            
            internal List<object> aakj(EvalContext c3951) {
                return RT.Axis(RT.Dot(c3951), c3951, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Code-list test with $codeValue13 and the list whose id is 13, with filters cached in
            /// tnx and tny. An empty value passes without reading the database; otherwise an
            /// enumeration with that exact value must exist.
            /// </summary>
            internal List<object> aakk(EvalContext c3952) {
                return RT.B(((RT.EBV(RT.Cmp("=", false, RT.Call(c3952, "string-length", new List<object>[] {
                        RT.Var(c3952, "codeValue13")}), RT.I(0M))) 
                            || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3952, "document", new List<object>[] {
                                RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c3952, null), c3952, "child", "name", "codedb", "", null), c3952, "child", "name", "cl", "", new XFunc[] {
                                tnx ?? (tnx = new XFunc(nps.aakl))}), c3952, "child", "name", "enumeration", "", new XFunc[] {
                                tny ?? (tny = new XFunc(nps.aakm))})))));
            }
            
            /// <summary>
            /// Filter for the cl step of aakk; it keeps the list whose id attribute equals 13.
            /// </summary>
            internal List<object> aakl(EvalContext c3953) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3953), c3953, "attribute", "name", "id", "", null), RT.I(13M));
            }
            
            /// <summary>
            /// Filter for the enumeration step of aakk. It compares the value attribute with
            /// $codeValue13.
            /// </summary>
            internal List<object> aakm(EvalContext c3954) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3954), c3954, "attribute", "name", "value", "", null), RT.Var(c3954, "codeValue13"));
            }
            
            /// <summary>
            /// Selects the NetPriceProductTradePrice of every line item's trade agreement. This
            /// path is five steps deep, stopping at the agreement level instead of going through
            /// the seller party.
            /// </summary>
            internal List<object> aakn(EvalContext c3955) {
                return RT.Union(new List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3955), c3955, "child", "name", "CrossIndustryInvoice", "rsm", null), c3955, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3955, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3955, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3955, "child", "name", "NetPriceProductTradePrice", "ram", null), 
                        RT.Empty()});
            }
            
            /// <summary>
            /// Encodes count(ram:ChargeAmount) = 1: a net price with no ChargeAmount fails, and so
            /// does one with two.
            /// </summary>
            internal List<object> aako(EvalContext c3956) {
                return RT.Cmp("=", false, RT.Call(c3956, "count", new List<object>[] {
                        RT.Axis(RT.Dot(c3956), c3956, "child", "name", "ChargeAmount", "ram", null)}), RT.I(1M));
            }
            
            /// <summary>
            /// Encodes count(ram:IncludedTradeTax) &lt;= 1, so zero or one passes and two fails.
            /// Unlike aako, absence is allowed.
            /// </summary>
            internal List<object> aakp(EvalContext c3957) {
                return RT.Cmp("<=", false, RT.Call(c3957, "count", new List<object>[] {
                        RT.Axis(RT.Dot(c3957), c3957, "child", "name", "IncludedTradeTax", "ram", null)}), RT.I(1M));
            }
            
            /// <summary>
            /// Selects the AppliedTradeAllowanceCharge children of every line item's net price.
            /// </summary>
            internal List<object> aakq(EvalContext c3958) {
                return RT.Union(new List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3958), c3958, "child", "name", "CrossIndustryInvoice", "rsm", null), c3958, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3958, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3958, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3958, "child", "name", "NetPriceProductTradePrice", "ram", null), c3958, "child", "name", "AppliedTradeAllowanceCharge", "ram", null), 
                        RT.Empty()});
            }
            
            /// <summary>
            /// Constant true() test; it holds for every context node.
            /// </summary>
            internal List<object> aakr(EvalContext c3959) {
                return RT.Call(c3959, "true", new List<object>[0]);
            }
            
            /// <summary>
            /// Selects the BasisQuantity children of every line item's net price.
            /// </summary>
            internal List<object> aaks(EvalContext c3960) {
                return RT.Union(new List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3960), c3960, "child", "name", "CrossIndustryInvoice", "rsm", null), c3960, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3960, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3960, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3960, "child", "name", "NetPriceProductTradePrice", "ram", null), c3960, "child", "name", "BasisQuantity", "ram", null), 
                        RT.Empty()});
            }
            
            internal List<object> aakt(EvalContext c3961) {
                return RT.Axis(RT.Dot(c3961), c3961, "attribute", "name", "unitCode", "", null);
            }
            
            /// <summary>
            /// Code-list test with $codeValue15 and the list whose id is 15, with filters cached in
            /// toh and toi. As in aajb, an empty value passes and a non-empty one must match an
            /// enumeration value exactly.
            /// </summary>
            internal List<object> aaku(EvalContext c3962) {
                return RT.B(((RT.EBV(RT.Cmp("=", false, RT.Call(c3962, "string-length", new List<object>[] {
                        RT.Var(c3962, "codeValue15")}), RT.I(0M))) 
                            || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3962, "document", new List<object>[] {
                                RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c3962, null), c3962, "child", "name", "codedb", "", null), c3962, "child", "name", "cl", "", new XFunc[] {
                                toh ?? (toh = new XFunc(nps.aakv))}), c3962, "child", "name", "enumeration", "", new XFunc[] {
                                toi ?? (toi = new XFunc(nps.aakw))})))));
            }
            
            /// <summary>
            /// Filter for the cl step of aaku; it keeps the list whose id attribute equals 15.
            /// </summary>
            internal List<object> aakv(EvalContext c3963) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3963), c3963, "attribute", "name", "id", "", null), RT.I(15M));
            }
            
            /// <summary>
            /// Filter for the enumeration step of aaku. It matches the value attribute against
            /// $codeValue15.
            /// </summary>
            internal List<object> aakw(EvalContext c3964) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3964), c3964, "attribute", "name", "value", "", null), RT.Var(c3964, "codeValue15"));
            }
            
            /// <summary>
            /// Selects the ChargeAmount children of every line item's net price, the elements whose
            /// count aako requires to be exactly one.
            /// </summary>
            internal List<object> aakx(EvalContext c3965) {
                return RT.Union(new List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3965), 
                                            c3965, "child", "name", "CrossIndustryInvoice", "rsm", null), 
                                            c3965, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                                            c3965, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), 
                                            c3965, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), 
                                            c3965, "child", "name", "NetPriceProductTradePrice", "ram", null), 
                                            c3965, "child", "name", "ChargeAmount", "ram", null), 
                        RT.Empty()});
            }
        }
    }
}
