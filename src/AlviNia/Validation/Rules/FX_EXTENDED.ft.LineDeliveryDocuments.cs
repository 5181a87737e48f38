/*
 * Provides the expression bodies for validation checks on line-level delivery data in a
 * CrossIndustryInvoice XML document; each method takes an EvalContext and returns a List<object>
 * sequence. The path methods start at the document root and walk child elements through
 * SupplyChainTradeTransaction, IncludedSupplyChainTradeLineItem and SpecifiedLineTradeDelivery.
 * They end at a delivery note, despatch advice or receiving advice reference, or at a package
 * quantity element, and so select the nodes a check applies to. The attribute methods read format,
 * schemeID or unitCode from the current context node, and the tests paired with some paths are
 * simply the XPath true() call. The code-list methods look a variable up in an external code
 * database XML file by filtering cl elements on id and enumeration elements on value, passing
 * small predicate methods as lazily cached XFunc delegates.
 */
namespace AlviNia.Validation.Rules
{
    using System;
    using System.Collections.Generic;
    
    
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Predicate for a cl element in the code database. It is true when the id attribute of
            /// the context node compares equal to the integer 15, and it has the same shape as aara
            /// and aarg.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aapg(EvalContext c4078)
            {
                return RT.Cmp("=", false, RT.Axis((RT.Dot(c4078)), c4078, "attribute", "name", "id", "", null), RT.I(15));
            }
            
            /// <summary>
            /// Predicate for an enumeration element. It compares the value attribute of the context
            /// node with the variable codeValue15 read from the same context, so for a variable
            /// holding "X" only enumeration elements with value="X" pass.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaph(EvalContext c4079)
            {
                // The variable is resolved through the context passed in, so this predicate
                // depends on codeValue15 being visible wherever the filter runs.
                return RT.Cmp("=", false, RT.Axis((RT.Dot(c4079)), c4079, "attribute", "name", "value", "", null), RT.Var(c4079, "codeValue15"));
            }
            
            /// <summary>
            /// Selects AttachmentBinaryObject in the delivery note reference of every invoice line.
            /// The calls are nested, so RT.Root runs first and each outer Axis takes the previous
            /// step's result; the steps are CrossIndustryInvoice and SupplyChainTradeTransaction
            /// (rsm), then IncludedSupplyChainTradeLineItem, SpecifiedLineTradeDelivery,
            /// DeliveryNoteReferencedDocument and AttachmentBinaryObject (ram). If an element is
            /// absent at any level, the later steps start from an empty sequence and nothing is
            /// selected.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aapi(EvalContext c4080)
            {
                // Uniting with RT.Empty() adds no nodes of its own, so the selected set comes from
                // the path alone.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4080), c4080, "child", "name", "CrossIndustryInvoice", "rsm", null), c4080, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4080, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4080, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4080, "child", "name", "DeliveryNoteReferencedDocument", "ram", null), c4080, "child", "name", "AttachmentBinaryObject", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Test paired with the attachment path. It is the XPath true() function called with an
            /// empty argument array, so it holds for every selected node regardless of content.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aapj(EvalContext c4081)
            {
                return RT.Call(c4081, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects DateTimeString under FormattedIssueDateTime of the delivery note reference.
            /// This path is one step deeper than the sibling paths, and its last step uses the qdt
            /// prefix instead of ram.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aapk(EvalContext c4082)
            {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4082), c4082, "child", "name", "CrossIndustryInvoice", "rsm", null), c4082, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4082, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4082, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4082, "child", "name", "DeliveryNoteReferencedDocument", "ram", null), c4082, "child", "name", "FormattedIssueDateTime", "ram", null), c4082, "child", "name", "DateTimeString", "qdt", null), RT.Empty()});
            }
            
            /// <summary>
            /// Reads the format attribute of the current context node. The result is an empty
            /// sequence when the node has no such attribute.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aapl(EvalContext c4083)
            {
                return RT.Axis((RT.Dot(c4083)), c4083, "attribute", "name", "format", "", null);
            }
            
            /// <summary>
            /// Evaluates the same format attribute step as aapl against the current context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aapm(EvalContext c4084)
            {
                return RT.Axis((RT.Dot(c4084)), c4084, "attribute", "name", "format", "", null);
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aapn(EvalContext c4085)
            {
                // C# || short-circuits, so for an empty value the code database document is never
                // requested. The document is loaded only when there is something to look up.
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Call(c4085, "string-length", new System.Collections.Generic.List<object>[] {
                                            RT.Var(c4085, "codeValue17")}), RT.I(0)))) 
                            || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c4085, "document", new System.Collections.Generic.List<object>[] {
                                                                    RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c4085, null), c4085, "child", "name", "codedb", "", null), c4085, "child", "name", "cl", "", new XFunc[] {
                                        (ttd ?? (ttd = new XFunc(nps.aapo)))}), c4085, "child", "name", "enumeration", "", new XFunc[] {
                                        (tte ?? (tte = new XFunc(nps.aapp)))})));
            }
            
            /// <summary>
            /// cl predicate used by aapn. It is true when the id attribute compares equal to the
            /// integer 17.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aapo(EvalContext c4086)
            {
                return RT.Cmp("=", false, RT.Axis((RT.Dot(c4086)), c4086, "attribute", "name", "id", "", null), RT.I(17));
            }
            
            /// <summary>
            /// enumeration predicate used by aapn. It compares the value attribute with the
            /// variable codeValue17.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aapp(EvalContext c4087)
            {
                return RT.Cmp("=", false, RT.Axis((RT.Dot(c4087)), c4087, "attribute", "name", "value", "", null), RT.Var(c4087, "codeValue17"));
            }
            
            /// <summary>
            /// Selects IssuerAssignedID in each line's delivery note reference; the path has six
            /// steps below the root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aapq(EvalContext c4088)
            {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4088), c4088, "child", "name", "CrossIndustryInvoice", "rsm", null), c4088, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4088, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4088, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4088, "child", "name", "DeliveryNoteReferencedDocument", "ram", null), c4088, "child", "name", "IssuerAssignedID", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Reads the schemeID attribute of the current node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aapr(EvalContext c4089)
            {
                return RT.Axis((RT.Dot(c4089)), c4089, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects LineID in each line's delivery note reference.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaps(EvalContext c4090)
            {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4090), c4090, "child", "name", "CrossIndustryInvoice", "rsm", null), c4090, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4090, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4090, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4090, "child", "name", "DeliveryNoteReferencedDocument", "ram", null), c4090, "child", "name", "LineID", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Reads the schemeID attribute of the current node, the same step as aapr.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aapt(EvalContext c4091)
            {
                return RT.Axis((RT.Dot(c4091)), c4091, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects Name in each line's delivery note reference.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aapu(EvalContext c4092)
            {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4092), c4092, "child", "name", "CrossIndustryInvoice", "rsm", null), c4092, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4092, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4092, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4092, "child", "name", "DeliveryNoteReferencedDocument", "ram", null), c4092, "child", "name", "Name", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Test paired with the Name path; true() holds for every selected node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aapv(EvalContext c4093)
            {
                return RT.Call(c4093, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects ReferenceTypeCode in each line's delivery note reference.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aapw(EvalContext c4094)
            {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4094), c4094, "child", "name", "CrossIndustryInvoice", "rsm", null), c4094, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4094, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4094, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4094, "child", "name", "DeliveryNoteReferencedDocument", "ram", null), c4094, "child", "name", "ReferenceTypeCode", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Test paired with the ReferenceTypeCode path; it always evaluates to true.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aapx(EvalContext c4095)
            {
                return RT.Call(c4095, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects TypeCode in each line's delivery note reference.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aapy(EvalContext c4096)
            {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4096), c4096, "child", "name", "CrossIndustryInvoice", "rsm", null), c4096, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4096, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4096, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4096, "child", "name", "DeliveryNoteReferencedDocument", "ram", null), c4096, "child", "name", "TypeCode", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Test paired with the TypeCode path; the argument array is empty because true() takes
            /// no arguments.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aapz(EvalContext c4097)
            {
                return RT.Call(c4097, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects URIID in each line's delivery note reference.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqa(EvalContext c4098)
            {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4098), c4098, "child", "name", "CrossIndustryInvoice", "rsm", null), c4098, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4098, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4098, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4098, "child", "name", "DeliveryNoteReferencedDocument", "ram", null), c4098, "child", "name", "URIID", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Test paired with the URIID path; it always evaluates to true.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqb(EvalContext c4099)
            {
                return RT.Call(c4099, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Starts the despatch advice group, which repeats the delivery note paths step for
            /// step with DespatchAdviceReferencedDocument in place of
            /// DeliveryNoteReferencedDocument. Here it selects AttachmentBinaryObject.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqc(EvalContext c4100)
            {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4100), c4100, "child", "name", "CrossIndustryInvoice", "rsm", null), c4100, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4100, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4100, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4100, "child", "name", "DespatchAdviceReferencedDocument", "ram", null), c4100, "child", "name", "AttachmentBinaryObject", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Test paired with the despatch advice attachment path; it always evaluates to true.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqd(EvalContext c4101)
            {
                return RT.Call(c4101, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects DateTimeString under FormattedIssueDateTime of the despatch advice
            /// reference. It is seven steps deep, and its last step uses the qdt prefix.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqe(EvalContext c4102)
            {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4102), c4102, "child", "name", "CrossIndustryInvoice", "rsm", null), c4102, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4102, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4102, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4102, "child", "name", "DespatchAdviceReferencedDocument", "ram", null), c4102, "child", "name", "FormattedIssueDateTime", "ram", null), c4102, "child", "name", "DateTimeString", "qdt", null), RT.Empty()});
            }
            
            /// <summary>
            /// Reads the format attribute of the current node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqf(EvalContext c4103)
            {
                return RT.Axis((RT.Dot(c4103)), c4103, "attribute", "name", "format", "", null);
            }
            
            /// <summary>
            /// Same format attribute step as aaqf.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqg(EvalContext c4104)
            {
                return RT.Axis((RT.Dot(c4104)), c4104, "attribute", "name", "format", "", null);
            }
            
            /// <summary>
            /// Same code-list check as aapn, again against cl id 17 and codeValue17, but through
            /// its own cached delegates ttx and tty. An empty codeValue17 passes without the
            /// document being opened.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqh(EvalContext c4105)
            {
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Call(c4105, "string-length", new System.Collections.Generic.List<object>[] {
                                            RT.Var(c4105, "codeValue17")}), RT.I(0)))) 
                            || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c4105, "document", new System.Collections.Generic.List<object>[] {
                                                                    RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c4105, null), c4105, "child", "name", "codedb", "", null), c4105, "child", "name", "cl", "", new XFunc[] {
                                        (ttx ?? (ttx = new XFunc(nps.aaqi)))}), c4105, "child", "name", "enumeration", "", new XFunc[] {
                                        (tty ?? (tty = new XFunc(nps.aaqj)))})));
            }
            
            /// <summary>
            /// cl predicate for aaqh. It is true when the id attribute equals 17.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqi(EvalContext c4106)
            {
                return RT.Cmp("=", false, RT.Axis((RT.Dot(c4106)), c4106, "attribute", "name", "id", "", null), RT.I(17));
            }
            
            /// <summary>
            /// enumeration predicate for aaqh. It matches when the value attribute equals
            /// codeValue17.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqj(EvalContext c4107)
            {
                return RT.Cmp("=", false, RT.Axis((RT.Dot(c4107)), c4107, "attribute", "name", "value", "", null), RT.Var(c4107, "codeValue17"));
            }
            
            /// <summary>
            /// Selects IssuerAssignedID in each line's despatch advice reference.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqk(EvalContext c4108)
            {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4108), c4108, "child", "name", "CrossIndustryInvoice", "rsm", null), c4108, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4108, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4108, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4108, "child", "name", "DespatchAdviceReferencedDocument", "ram", null), c4108, "child", "name", "IssuerAssignedID", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Reads the schemeID attribute of the current node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaql(EvalContext c4109)
            {
                return RT.Axis((RT.Dot(c4109)), c4109, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects LineID in each line's despatch advice reference.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqm(EvalContext c4110)
            {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4110), c4110, "child", "name", "CrossIndustryInvoice", "rsm", null), c4110, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4110, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4110, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4110, "child", "name", "DespatchAdviceReferencedDocument", "ram", null), c4110, "child", "name", "LineID", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Reads the schemeID attribute of the current node, the same step as aaql.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqn(EvalContext c4111)
            {
                return RT.Axis((RT.Dot(c4111)), c4111, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects Name in each line's despatch advice reference.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqo(EvalContext c4112)
            {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4112), c4112, "child", "name", "CrossIndustryInvoice", "rsm", null), c4112, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4112, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4112, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4112, "child", "name", "DespatchAdviceReferencedDocument", "ram", null), c4112, "child", "name", "Name", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Test paired with the despatch advice Name path; it always evaluates to true.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqp(EvalContext c4113)
            {
                return RT.Call(c4113, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects ReferenceTypeCode in each line's despatch advice reference.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqq(EvalContext c4114)
            {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4114), c4114, "child", "name", "CrossIndustryInvoice", "rsm", null), c4114, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4114, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4114, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4114, "child", "name", "DespatchAdviceReferencedDocument", "ram", null), c4114, "child", "name", "ReferenceTypeCode", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Test paired with the despatch advice ReferenceTypeCode path; it always evaluates to
            /// true.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqr(EvalContext c4115)
            {
                return RT.Call(c4115, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects TypeCode in each line's despatch advice reference.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqs(EvalContext c4116)
            {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4116), c4116, "child", "name", "CrossIndustryInvoice", "rsm", null), c4116, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4116, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4116, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4116, "child", "name", "DespatchAdviceReferencedDocument", "ram", null), c4116, "child", "name", "TypeCode", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Test paired with the despatch advice TypeCode path; it always evaluates to true.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqt(EvalContext c4117)
            {
                return RT.Call(c4117, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects URIID in each line's despatch advice reference.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqu(EvalContext c4118)
            {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4118), c4118, "child", "name", "CrossIndustryInvoice", "rsm", null), c4118, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4118, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4118, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4118, "child", "name", "DespatchAdviceReferencedDocument", "ram", null), c4118, "child", "name", "URIID", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Test paired with the despatch advice URIID path; it always evaluates to true.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqv(EvalContext c4119)
            {
                return RT.Call(c4119, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects PackageQuantity directly under SpecifiedLineTradeDelivery. At five steps
            /// below the root it is one level shallower than the referenced-document paths.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqw(EvalContext c4120)
            {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4120), c4120, "child", "name", "CrossIndustryInvoice", "rsm", null), c4120, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4120, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4120, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4120, "child", "name", "PackageQuantity", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Reads the unitCode attribute of the current node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqx(EvalContext c4121)
            {
                return RT.Axis((RT.Dot(c4121)), c4121, "attribute", "name", "unitCode", "", null);
            }
            
            /// <summary>
            /// Same unitCode attribute step as aaqx.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqy(EvalContext c4122)
            {
                return RT.Axis((RT.Dot(c4122)), c4122, "attribute", "name", "unitCode", "", null);
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aaqz(EvalContext c4123)
            {
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Call(c4123, "string-length", new System.Collections.Generic.List<object>[] {
                                            RT.Var(c4123, "codeValue15")}), RT.I(0)))) 
                            || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c4123, "document", new System.Collections.Generic.List<object>[] {
                                                                    RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c4123, null), c4123, "child", "name", "codedb", "", null), c4123, "child", "name", "cl", "", new XFunc[] {
                                        (tup ?? (tup = new XFunc(nps.aara)))}), c4123, "child", "name", "enumeration", "", new XFunc[] {
                                        (tuq ?? (tuq = new XFunc(nps.aarb)))})));
            }
            
            /// <summary>
            /// cl predicate for aaqz. It is true when the id attribute equals 15.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aara(EvalContext c4124)
            {
                return RT.Cmp("=", false, RT.Axis((RT.Dot(c4124)), c4124, "attribute", "name", "id", "", null), RT.I(15));
            }
            
            /// <summary>
            /// enumeration predicate for aaqz. It compares the value attribute with codeValue15.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aarb(EvalContext c4125)
            {
                return RT.Cmp("=", false, RT.Axis((RT.Dot(c4125)), c4125, "attribute", "name", "value", "", null), RT.Var(c4125, "codeValue15"));
            }
            
            /// <summary>
            /// Selects PerPackageUnitQuantity directly under SpecifiedLineTradeDelivery, in the
            /// same five-step form as the PackageQuantity path.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aarc(EvalContext c4126)
            {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4126), c4126, "child", "name", "CrossIndustryInvoice", "rsm", null), c4126, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4126, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4126, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4126, "child", "name", "PerPackageUnitQuantity", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Reads the unitCode attribute of the current node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aard(EvalContext c4127)
            {
                return RT.Axis((RT.Dot(c4127)), c4127, "attribute", "name", "unitCode", "", null);
            }
            
            /// <summary>
            /// Same unitCode attribute step as aard.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aare(EvalContext c4128)
            {
                return RT.Axis((RT.Dot(c4128)), c4128, "attribute", "name", "unitCode", "", null);
            }
            
            /// <summary>
            /// Same id 15 and codeValue15 lookup as aaqz, through its own cached delegates tuv and
            /// tuw. Its result is true for an empty value or for a value that matches an
            /// enumeration.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aarf(EvalContext c4129)
            {
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Call(c4129, "string-length", new System.Collections.Generic.List<object>[] {
                                            RT.Var(c4129, "codeValue15")}), RT.I(0)))) 
                            || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c4129, "document", new System.Collections.Generic.List<object>[] {
                                                                    RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c4129, null), c4129, "child", "name", "codedb", "", null), c4129, "child", "name", "cl", "", new XFunc[] {
                                        (tuv ?? (tuv = new XFunc(nps.aarg)))}), c4129, "child", "name", "enumeration", "", new XFunc[] {
                                        (tuw ?? (tuw = new XFunc(nps.aarh)))})));
            }
            
            /// <summary>
            /// cl predicate for aarf. It is true when the id attribute equals 15.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aarg(EvalContext c4130)
            {
                return RT.Cmp("=", false, RT.Axis((RT.Dot(c4130)), c4130, "attribute", "name", "id", "", null), RT.I(15));
            }
            
            /// <summary>
            /// enumeration predicate for aarf. It matches when the value attribute equals
            /// codeValue15.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aarh(EvalContext c4131)
            {
                return RT.Cmp("=", false, RT.Axis((RT.Dot(c4131)), c4131, "attribute", "name", "value", "", null), RT.Var(c4131, "codeValue15"));
            }
            
            /// <summary>
            /// Starts the receiving advice group, with ReceivingAdviceReferencedDocument at the
            /// reference level. Here it selects AttachmentBinaryObject.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aari(EvalContext c4132)
            {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4132), c4132, "child", "name", "CrossIndustryInvoice", "rsm", null), c4132, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4132, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4132, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4132, "child", "name", "ReceivingAdviceReferencedDocument", "ram", null), c4132, "child", "name", "AttachmentBinaryObject", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Test paired with the receiving advice attachment path; it always evaluates to true.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aarj(EvalContext c4133)
            {
                return RT.Call(c4133, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects DateTimeString under FormattedIssueDateTime of the receiving advice
            /// reference, with the qdt prefix on the last step.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aark(EvalContext c4134)
            {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4134), c4134, "child", "name", "CrossIndustryInvoice", "rsm", null), c4134, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4134, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4134, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), c4134, "child", "name", "ReceivingAdviceReferencedDocument", "ram", null), c4134, "child", "name", "FormattedIssueDateTime", "ram", null), c4134, "child", "name", "DateTimeString", "qdt", null), RT.Empty()});
            }
            
            /// <summary>
            /// Reads the format attribute of the current node, in the same form as the other format
            /// steps above.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> aarl(EvalContext c4135)
            {
                return RT.Axis((RT.Dot(c4135)), c4135, "attribute", "name", "format", "", null);
            }
        }
    }
}
