/*
 * Evaluates the node selections and tests of a rule set over a cross-industry invoice XML tree.
 * Each method takes an EvalContext and returns a List<object> built from RT helpers. Selector
 * methods walk child steps from the root down to one element under a line item's
 * SpecifiedLineTradeAgreement, and union that path with an empty sequence. The test methods after
 * them read the context node's attributes, count its children, or return true. Filter methods are
 * wrapped in XFunc delegates, stored in static fields on first use and reused. Two date-format
 * tests look codeValue17 up in a separate code document and pass when that variable is empty.
 */
namespace AlviNia.Validation.Rules {
    using System;
    using System.Collections.Generic;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using AlviNia.Validation.Rules;
    
    
    internal partial class FX_EXTENDED : CompiledRuleSet {
        internal sealed partial class ft {
            
            /// <summary>
            /// Filter test with no path comment, so its context node is whatever it is applied to.
            /// It yields true when that node carries an unqualified value attribute equal to the
            /// variable codeValue10.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aadh(EvalContext c3767) {
                // RT.Dot supplies the context node, and the attribute step with an empty prefix
                // picks the value attribute in no namespace. RT.Var reads codeValue10 from the
                // context, so that variable must be bound before this runs. A node without the
                // attribute leaves the left side empty, and XPath's = then finds no match.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3767), c3767, "attribute", "name", "value", "", null), RT.Var(c3767, "codeValue10"));
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/BuyerOrderReferencedDocument/AttachmentBinaryObject
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aadi(EvalContext c3768) {
                // Selects every AttachmentBinaryObject under BuyerOrderReferencedDocument, across
                // all line items. Each step matches on local name and prefix: rsm for the first
                // two levels and ram below. The RT.Empty() operand contributes no nodes, so the
                // result is the path's nodes alone, and an invoice lacking any step gives an empty
                // list.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3768), c3768, "child", "name", "CrossIndustryInvoice", "rsm", null), c3768, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3768, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3768, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3768, "child", "name", "BuyerOrderReferencedDocument", "ram", null), c3768, "child", "name", "AttachmentBinaryObject", "ram", null), RT.Empty()});
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/BuyerOrderReferencedDocument/AttachmentBinaryObject
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aadj(EvalContext c3769) {
                // Calls the true function with no arguments, so any node this test is applied to
                // passes. Nothing about the element's content or attributes is checked here.
                return RT.Call(c3769, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/BuyerOrderReferencedDocument/FormattedIssueDateTime/DateTimeString
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aadk(EvalContext c3770) {
                // Same walk as the buyer-order attachment selector, but it goes through
                // FormattedIssueDateTime in ram and then DateTimeString in qdt. Because the last
                // step must carry the qdt prefix, a DateTimeString written under another prefix is
                // not selected.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3770), c3770, "child", "name", "CrossIndustryInvoice", "rsm", null), c3770, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3770, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3770, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3770, "child", "name", "BuyerOrderReferencedDocument", "ram", null), c3770, "child", "name", "FormattedIssueDateTime", "ram", null), c3770, "child", "name", "DateTimeString", "qdt", null), RT.Empty()});
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/BuyerOrderReferencedDocument/FormattedIssueDateTime/DateTimeString
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aadl(EvalContext c3771) {
                // Returns the unqualified format attribute of the context DateTimeString. It
                // returns an empty list when the attribute is missing; a format in a namespace
                // does not count.
                return RT.Axis(RT.Dot(c3771), c3771, "attribute", "name", "format", "", null);
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/BuyerOrderReferencedDocument/FormattedIssueDateTime/DateTimeString
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aadm(EvalContext c3772) {
                // Same expression as aadl, reading the context node's format attribute. Any change
                // to how format is located has to be made in both methods to keep them in step.
                return RT.Axis(RT.Dot(c3772), c3772, "attribute", "name", "format", "", null);
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/BuyerOrderReferencedDocument/FormattedIssueDateTime/DateTimeString
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aadn(EvalContext c3773) {
                // Passes when codeValue17 is the empty string. Otherwise it passes when the code
                // document has a codedb/cl with id 17 holding an enumeration whose value equals
                // codeValue17. The C# || short-circuits, so the document is loaded only for a
                // non-empty variable. Example: codeValue17 = '' has string-length 0, 0 = 0 holds,
                // and the result is true at once. For a non-empty value, EBV of the enumeration
                // selection is true only if at least one matching node exists.
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Call(c3773, "string-length", new System.Collections.Generic.List<object>[] {
                                    RT.Var(c3773, "codeValue17")}), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3773, "document", new System.Collections.Generic.List<object>[] {
                                                RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c3773, null), c3773, "child", "name", "codedb", "", null), c3773, "child", "name", "cl", "", new XFunc[] {
                                        FX_EXTENDED.ft.tgx ?? (FX_EXTENDED.ft.tgx = new XFunc(FX_EXTENDED.ft.nps.aado))}), c3773, "child", "name", "enumeration", "", new XFunc[] {
                                        FX_EXTENDED.ft.tgy ?? (FX_EXTENDED.ft.tgy = new XFunc(FX_EXTENDED.ft.nps.aadp))}))));
            }
            
            /// <summary>
            /// Predicate on cl elements of the code document, passed into aadn through the delegate
            /// cached in tgx. It keeps each cl whose id attribute equals 17.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aado(EvalContext c3774) {
                // RT.I(17m) makes the right side a number, so under XPath's = the id text is
                // converted to a number first. An id of 17 matches, while an id that does not
                // parse as a number becomes NaN and never matches.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3774), c3774, "attribute", "name", "id", "", null), RT.I(17m));
            }
            
            //.../../enumeration/@value
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aadp(EvalContext c3775) {
                // Predicate on enumeration elements, reached through the delegate cached in tgy.
                // It keeps those whose unqualified value attribute equals the variable
                // codeValue17, the same name aadn tests for emptiness before the lookup.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3775), c3775, "attribute", "name", "value", "", null), RT.Var(c3775, "codeValue17"));
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/BuyerOrderReferencedDocument/IssuerAssignedID
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aadq(EvalContext c3776) {
                // Selects IssuerAssignedID directly under BuyerOrderReferencedDocument in every
                // line item. The walk is six child steps from the root, unioned with an empty
                // list, so absence anywhere on the path yields an empty result.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3776), c3776, "child", "name", "CrossIndustryInvoice", "rsm", null), c3776, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3776, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3776, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3776, "child", "name", "BuyerOrderReferencedDocument", "ram", null), c3776, "child", "name", "IssuerAssignedID", "ram", null), RT.Empty()});
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/BuyerOrderReferencedDocument/IssuerAssignedID
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aadr(EvalContext c3777) {
                // Returns the context node's schemeID attribute. An identifier element without one
                // yields an empty list, which a caller's effective boolean value would read as
                // false.
                return RT.Axis(RT.Dot(c3777), c3777, "attribute", "name", "schemeID", "", null);
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/BuyerOrderReferencedDocument/LineID
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aads(EvalContext c3778) {
                // Selects LineID under BuyerOrderReferencedDocument, using the same six-step walk
                // as the IssuerAssignedID selector with only the last name changed.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3778), c3778, "child", "name", "CrossIndustryInvoice", "rsm", null), c3778, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3778, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3778, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3778, "child", "name", "BuyerOrderReferencedDocument", "ram", null), c3778, "child", "name", "LineID", "ram", null), RT.Empty()});
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/BuyerOrderReferencedDocument/LineID
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aadt(EvalContext c3779) {
                // Same expression as aadr: the unqualified schemeID attribute of whatever node is
                // the context, here under the LineID path comment.
                return RT.Axis(RT.Dot(c3779), c3779, "attribute", "name", "schemeID", "", null);
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/BuyerOrderReferencedDocument/Name
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aadu(EvalContext c3780) {
                // Selects Name elements under BuyerOrderReferencedDocument. The last step is
                // ram:Name, so elements called Name under other prefixes are skipped.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3780), c3780, "child", "name", "CrossIndustryInvoice", "rsm", null), c3780, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3780, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3780, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3780, "child", "name", "BuyerOrderReferencedDocument", "ram", null), c3780, "child", "name", "Name", "ram", null), RT.Empty()});
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/BuyerOrderReferencedDocument/Name
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aadv(EvalContext c3781) {
                // Returns true() for any node, so every selected Name passes this test regardless
                // of its text.
                return RT.Call(c3781, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/BuyerOrderReferencedDocument/ReferenceTypeCode
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aadw(EvalContext c3782) {
                // Selects ReferenceTypeCode under BuyerOrderReferencedDocument in every line
                // item's trade agreement.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3782), c3782, "child", "name", "CrossIndustryInvoice", "rsm", null), c3782, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3782, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3782, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3782, "child", "name", "BuyerOrderReferencedDocument", "ram", null), c3782, "child", "name", "ReferenceTypeCode", "ram", null), RT.Empty()});
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/BuyerOrderReferencedDocument/ReferenceTypeCode
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aadx(EvalContext c3783) {
                // Constant true test; no value of ReferenceTypeCode is checked against a code list
                // here.
                return RT.Call(c3783, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/BuyerOrderReferencedDocument/TypeCode
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aady(EvalContext c3784) {
                // Selects TypeCode under BuyerOrderReferencedDocument. TypeCode and
                // ReferenceTypeCode are distinct local names, so neither selector picks up the
                // other element.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3784), c3784, "child", "name", "CrossIndustryInvoice", "rsm", null), c3784, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3784, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3784, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3784, "child", "name", "BuyerOrderReferencedDocument", "ram", null), c3784, "child", "name", "TypeCode", "ram", null), RT.Empty()});
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/BuyerOrderReferencedDocument/TypeCode
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aadz(EvalContext c3785) {
                // Constant true test for the TypeCode nodes; every node passes.
                return RT.Call(c3785, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/BuyerOrderReferencedDocument/URIID
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaea(EvalContext c3786) {
                // Selects URIID under BuyerOrderReferencedDocument, following the same pattern as
                // the other reference-document child selectors.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3786), c3786, "child", "name", "CrossIndustryInvoice", "rsm", null), c3786, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3786, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3786, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3786, "child", "name", "BuyerOrderReferencedDocument", "ram", null), c3786, "child", "name", "URIID", "ram", null), RT.Empty()});
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/BuyerOrderReferencedDocument/URIID
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaeb(EvalContext c3787) {
                // Returns true() without looking at the node, so a URIID of any form passes.
                return RT.Call(c3787, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/ContractReferencedDocument/AttachmentBinaryObject
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaec(EvalContext c3788) {
                // Mirrors the buyer-order attachment selector, but steps into
                // ContractReferencedDocument instead. Buyer-order attachments are therefore not
                // included in this result.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3788), c3788, "child", "name", "CrossIndustryInvoice", "rsm", null), c3788, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3788, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3788, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3788, "child", "name", "ContractReferencedDocument", "ram", null), c3788, "child", "name", "AttachmentBinaryObject", "ram", null), RT.Empty()});
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/ContractReferencedDocument/AttachmentBinaryObject
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaed(EvalContext c3789) {
                // Constant true test for contract-reference attachments; neither attributes nor
                // content are examined.
                return RT.Call(c3789, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/ContractReferencedDocument/FormattedIssueDateTime/DateTimeString
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaee(EvalContext c3790) {
                // Seven-step walk to qdt:DateTimeString inside
                // ContractReferencedDocument/FormattedIssueDateTime. It matches the buyer-order
                // date selector except for the fifth step.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3790), c3790, "child", "name", "CrossIndustryInvoice", "rsm", null), c3790, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3790, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3790, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3790, "child", "name", "ContractReferencedDocument", "ram", null), c3790, "child", "name", "FormattedIssueDateTime", "ram", null), c3790, "child", "name", "DateTimeString", "qdt", null), RT.Empty()});
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/ContractReferencedDocument/FormattedIssueDateTime/DateTimeString
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaef(EvalContext c3791) {
                // Reads the context node's unqualified format attribute. The result is empty when
                // the attribute is missing.
                return RT.Axis(RT.Dot(c3791), c3791, "attribute", "name", "format", "", null);
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/ContractReferencedDocument/FormattedIssueDateTime/DateTimeString
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaeg(EvalContext c3792) {
                // Identical to aaef and to the two buyer-order format readers, so all four return
                // the same selection for the same context node.
                return RT.Axis(RT.Dot(c3792), c3792, "attribute", "name", "format", "", null);
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/ContractReferencedDocument/FormattedIssueDateTime/DateTimeString
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaeh(EvalContext c3793) {
                // Same logic as aadn, with its own delegate fields thr and ths and predicates aaei
                // and aaej. It also reads codeValue17, so contract and buyer-order date formats
                // are checked against the same variable and the same cl id. An empty codeValue17
                // makes it true before the document is loaded.
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Call(c3793, "string-length", new System.Collections.Generic.List<object>[] {
                                    RT.Var(c3793, "codeValue17")}), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3793, "document", new System.Collections.Generic.List<object>[] {
                                                RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c3793, null), c3793, "child", "name", "codedb", "", null), c3793, "child", "name", "cl", "", new XFunc[] {
                                        FX_EXTENDED.ft.thr ?? (FX_EXTENDED.ft.thr = new XFunc(FX_EXTENDED.ft.nps.aaei))}), c3793, "child", "name", "enumeration", "", new XFunc[] {
                                        FX_EXTENDED.ft.ths ?? (FX_EXTENDED.ft.ths = new XFunc(FX_EXTENDED.ft.nps.aaej))}))));
            }
            
            /// <summary>
            /// Predicate for cl elements, cached in thr. Its body is identical to aado, keeping a
            /// cl whose id equals the number 17.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaei(EvalContext c3794) {
                // The numeric comparison converts the id text before comparing. An id of 17 with
                // surrounding whitespace still converts to 17 under XPath number rules, while text
                // that is not a number never matches.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3794), c3794, "attribute", "name", "id", "", null), RT.I(17m));
            }
            
            //.../../enumeration/@value
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaej(EvalContext c3795) {
                // Keeps enumeration elements whose value attribute equals codeValue17. It is the
                // contract-side twin of aadp and is reached through the delegate cached in ths.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3795), c3795, "attribute", "name", "value", "", null), RT.Var(c3795, "codeValue17"));
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/ContractReferencedDocument/IssuerAssignedID
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaek(EvalContext c3796) {
                // Selects IssuerAssignedID under ContractReferencedDocument. These nodes are
                // disjoint from the buyer-order IssuerAssignedID selection because the fifth step
                // differs.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3796), c3796, "child", "name", "CrossIndustryInvoice", "rsm", null), c3796, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3796, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3796, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3796, "child", "name", "ContractReferencedDocument", "ram", null), c3796, "child", "name", "IssuerAssignedID", "ram", null), RT.Empty()});
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/ContractReferencedDocument/IssuerAssignedID
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aael(EvalContext c3797) {
                // Returns the schemeID attribute of the context node, giving an empty list when it
                // is absent.
                return RT.Axis(RT.Dot(c3797), c3797, "attribute", "name", "schemeID", "", null);
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/ContractReferencedDocument/LineID
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaem(EvalContext c3798) {
                // Selects LineID under ContractReferencedDocument in every line item's trade
                // agreement.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3798), c3798, "child", "name", "CrossIndustryInvoice", "rsm", null), c3798, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3798, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3798, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3798, "child", "name", "ContractReferencedDocument", "ram", null), c3798, "child", "name", "LineID", "ram", null), RT.Empty()});
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/ContractReferencedDocument/LineID
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaen(EvalContext c3799) {
                // Same schemeID read as aael, applied under the contract LineID path comment.
                return RT.Axis(RT.Dot(c3799), c3799, "attribute", "name", "schemeID", "", null);
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/ContractReferencedDocument/Name
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaeo(EvalContext c3800) {
                // Selects ram:Name under ContractReferencedDocument.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3800), c3800, "child", "name", "CrossIndustryInvoice", "rsm", null), c3800, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3800, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3800, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3800, "child", "name", "ContractReferencedDocument", "ram", null), c3800, "child", "name", "Name", "ram", null), RT.Empty()});
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/ContractReferencedDocument/Name
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaep(EvalContext c3801) {
                // Constant true test; any selected Name passes.
                return RT.Call(c3801, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/ContractReferencedDocument/ReferenceTypeCode
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaeq(EvalContext c3802) {
                // Selects ReferenceTypeCode under ContractReferencedDocument.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3802), c3802, "child", "name", "CrossIndustryInvoice", "rsm", null), c3802, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3802, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3802, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3802, "child", "name", "ContractReferencedDocument", "ram", null), c3802, "child", "name", "ReferenceTypeCode", "ram", null), RT.Empty()});
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/ContractReferencedDocument/ReferenceTypeCode
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaer(EvalContext c3803) {
                // Returns true() for every node it is given.
                return RT.Call(c3803, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/ContractReferencedDocument/TypeCode
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaes(EvalContext c3804) {
                // Selects TypeCode under ContractReferencedDocument.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3804), c3804, "child", "name", "CrossIndustryInvoice", "rsm", null), c3804, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3804, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3804, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3804, "child", "name", "ContractReferencedDocument", "ram", null), c3804, "child", "name", "TypeCode", "ram", null), RT.Empty()});
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/ContractReferencedDocument/TypeCode
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaet(EvalContext c3805) {
                // Constant true test for contract TypeCode nodes.
                return RT.Call(c3805, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/ContractReferencedDocument/URIID
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaeu(EvalContext c3806) {
                // Selects URIID under ContractReferencedDocument, the last of the contract
                // reference children handled here.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3806), c3806, "child", "name", "CrossIndustryInvoice", "rsm", null), c3806, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3806, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3806, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3806, "child", "name", "ContractReferencedDocument", "ram", null), c3806, "child", "name", "URIID", "ram", null), RT.Empty()});
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/ContractReferencedDocument/URIID
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaev(EvalContext c3807) {
                // Returns true() without inspecting the node.
                return RT.Call(c3807, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/GrossPriceProductTradePrice
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaew(EvalContext c3808) {
                // Selects GrossPriceProductTradePrice directly under SpecifiedLineTradeAgreement.
                // This walk is five steps, one fewer than the reference-document selectors, so the
                // count tests below run once per gross price element.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3808), c3808, "child", "name", "CrossIndustryInvoice", "rsm", null), c3808, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3808, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3808, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3808, "child", "name", "GrossPriceProductTradePrice", "ram", null), RT.Empty()});
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/GrossPriceProductTradePrice
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaex(EvalContext c3809) {
                // True when the context node has exactly one ram:ChargeAmount child. Example: one
                // child gives count 1 and 1 = 1 is true; none gives 0 and two give 2, and both
                // fail. Grandchildren are not counted, since only the child axis is used.
                return RT.Cmp("=", false, RT.Call(c3809, "count", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(c3809), c3809, "child", "name", "ChargeAmount", "ram", null)}), RT.I(1m));
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/GrossPriceProductTradePrice
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaey(EvalContext c3810) {
                // Selects each AppliedTradeAllowanceCharge under a gross price that the aaez
                // predicate keeps. The XFunc for aaez is created on the first call, stored in tij,
                // and reused on later calls.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3810), c3810, "child", "name", "CrossIndustryInvoice", "rsm", null), c3810, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3810, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3810, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3810, "child", "name", "GrossPriceProductTradePrice", "ram", null), c3810, "child", "name", "AppliedTradeAllowanceCharge", "ram", new XFunc[] {
                                            FX_EXTENDED.ft.tij ?? (FX_EXTENDED.ft.tij = new XFunc(FX_EXTENDED.ft.nps.aaez))}), RT.Empty()});
            }
            
            //*[not(./ChargeIndicator/Indicator = 'false')][not(./ChargeIndicator/Indicator = 'true')]
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaez(EvalContext c3811) {
                // Keeps a charge only when its ChargeIndicator/Indicator equals neither 'false'
                // nor 'true'. Example: Indicator 'false' fails the first not() and is dropped, and
                // 'true' fails the second. A missing Indicator makes both comparisons false, so
                // both not() calls are true and the charge is kept. The && short-circuit skips the
                // second test once the first fails.
                return RT.B((RT.EBV(RT.Call(c3811, "not", new System.Collections.Generic.List<object>[] {
                                    RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3811), c3811, "child", "name", "ChargeIndicator", "ram", null), c3811, "child", "name", "Indicator", "udt", null), RT.S("false"))})) && RT.EBV(RT.Call(c3811, "not", new System.Collections.Generic.List<object>[] {
                                    RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3811), c3811, "child", "name", "ChargeIndicator", "ram", null), c3811, "child", "name", "Indicator", "udt", null), RT.S("true"))}))));
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/GrossPriceProductTradePrice
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aafa(EvalContext c3812) {
                // Constant true test under the gross price path comment; every node it is applied
                // to passes.
                return RT.Call(c3812, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/GrossPriceProductTradePrice
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aafb(EvalContext c3813) {
                // Selects the gross price's AppliedTradeAllowanceCharge elements whose indicator
                // is 'false', using aafc through the delegate cached in tim.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3813), c3813, "child", "name", "CrossIndustryInvoice", "rsm", null), c3813, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3813, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3813, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3813, "child", "name", "GrossPriceProductTradePrice", "ram", null), c3813, "child", "name", "AppliedTradeAllowanceCharge", "ram", new XFunc[] {
                                            FX_EXTENDED.ft.tim ?? (FX_EXTENDED.ft.tim = new XFunc(FX_EXTENDED.ft.nps.aafc))}), RT.Empty()});
            }
            
            //*[./ChargeIndicator/Indicator = 'false']
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aafc(EvalContext c3814) {
                // Compares the Indicator text, udt prefix under ram:ChargeIndicator, with the
                // string 'false'. XPath's = on a node list is satisfied by any one node, so among
                // several Indicator children a single 'false' is enough. The match is
                // case-sensitive, so 'False' is not kept.
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3814), c3814, "child", "name", "ChargeIndicator", "ram", null), c3814, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/GrossPriceProductTradePrice
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aafd(EvalContext c3815) {
                // True when the context node has exactly one ram:ChargeIndicator child. Zero or
                // duplicate indicators both give a count other than 1 and fail.
                return RT.Cmp("=", false, RT.Call(c3815, "count", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(c3815), c3815, "child", "name", "ChargeIndicator", "ram", null)}), RT.I(1m));
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/GrossPriceProductTradePrice
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aafe(EvalContext c3816) {
                // True when the context node has exactly one ram:ActualAmount child. Example: a
                // charge carrying two ActualAmount elements gives count 2, and 2 = 1 is false.
                return RT.Cmp("=", false, RT.Call(c3816, "count", new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Dot(c3816), c3816, "child", "name", "ActualAmount", "ram", null)}), RT.I(1m));
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/GrossPriceProductTradePrice
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaff(EvalContext c3817) {
                // Selects ActualAmount children of gross-price charges whose indicator is 'false'.
                // The filter runs at the charge step through aafg, cached in tiq, and ActualAmount
                // is taken only from charges that pass it.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3817), c3817, "child", "name", "CrossIndustryInvoice", "rsm", null), c3817, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3817, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3817, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3817, "child", "name", "GrossPriceProductTradePrice", "ram", null), c3817, "child", "name", "AppliedTradeAllowanceCharge", "ram", new XFunc[] {
                                            FX_EXTENDED.ft.tiq ?? (FX_EXTENDED.ft.tiq = new XFunc(FX_EXTENDED.ft.nps.aafg))}), c3817, "child", "name", "ActualAmount", "ram", null), RT.Empty()});
            }
            
            //*[./ChargeIndicator/Indicator = 'false']
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aafg(EvalContext c3818) {
                // Same test as aafc, kept in its own method with its own cached delegate. Editing
                // one does not change the other.
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3818), c3818, "child", "name", "ChargeIndicator", "ram", null), c3818, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            
            /// <summary>
            /// Attribute reader with no path comment. It applies to whatever node is the current
            /// context.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aafh(EvalContext c3819) {
                // Selects the unqualified currencyID attribute of the context node. The result is
                // empty when the attribute is missing or sits in a namespace.
                return RT.Axis(RT.Dot(c3819), c3819, "attribute", "name", "currencyID", "", null);
            }
            
            //Root/CrossIndustryInvoice/SupplyChainTradeTransaction/IncludedSupplyChainTradeLineItem/SpecifiedLineTradeAgreement/GrossPriceProductTradePrice
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aafi(EvalContext c3820) {
                // Selects BasisAmount children of gross-price charges kept by aafj, through the
                // delegate cached in tit. The walk is eight steps ending in ram:BasisAmount, so a
                // charge without that child contributes nothing.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3820), c3820, "child", "name", "CrossIndustryInvoice", "rsm", null), c3820, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3820, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3820, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3820, "child", "name", "GrossPriceProductTradePrice", "ram", null), c3820, "child", "name", "AppliedTradeAllowanceCharge", "ram", new XFunc[] {
                                            FX_EXTENDED.ft.tit ?? (FX_EXTENDED.ft.tit = new XFunc(FX_EXTENDED.ft.nps.aafj))}), c3820, "child", "name", "BasisAmount", "ram", null), RT.Empty()});
            }
        }
    }
}
