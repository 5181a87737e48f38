/*
 * Evaluates cardinality, code-list and node-selection conditions over an XML document with the
 * root rsm:CrossIndustryInvoice, for the QuotationReferencedDocument and SalesAgentTradeParty
 * elements under ram:ApplicableHeaderTradeAgreement. The path methods build an absolute child-step
 * chain from the root and pass it to RT.Union together with RT.Empty(). The count methods, given a
 * context node, compare the number of named ram children with one, using either "=" or "<=". The
 * methods xxh, xyv and xzf read the variables codeValue17, codeValue11 and codeValue10 and look
 * them up in the codedb document. Their predicate delegates are created on first use and kept in
 * static fields of ft, so later calls share them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Encodes count(ram:IssuerAssignedID) = 1 relative to the context node, so the result
            /// is true only for exactly one such child; zero children or two children both give
            /// false.
            /// </summary>
            internal List<object> xxb(EvalContext ctx)
            {
                // RT.I(decimal.One) is the right-hand operand, so the count is compared with the
                // decimal number one rather than with a string.
                return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "IssuerAssignedID", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Encodes
            /// /rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:QuotationReferencedDocument/ram:AttachmentBinaryObject.
            /// The innermost RT.Axis call starts from RT.Root(ctx), so the result does not depend
            /// on the current context node.
            /// </summary>
            internal List<object> xxc(EvalContext ctx)
            {
                // The second union operand is RT.Empty(), so the union adds no nodes beyond those
                // the path itself selects. The same two-operand shape is used by every path method
                // in this class.
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "QuotationReferencedDocument", "ram", null), ctx, "child", "name", "AttachmentBinaryObject", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Encodes the XPath call true() with an empty argument array, a condition that holds
            /// for any context node the caller passes in.
            /// </summary>
            internal List<object> xxd(EvalContext ctx)
            {
                return RT.Call(ctx, "true", new List<object>[0]);
            }

            /// <summary>
            /// Unlike its neighbours, this path goes one level below the quotation document's
            /// child: it passes ram:FormattedIssueDateTime and ends at DateTimeString with the qdt
            /// prefix instead of ram.
            /// </summary>
            internal List<object> xxe(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "QuotationReferencedDocument", "ram", null), ctx, "child", "name", "FormattedIssueDateTime", "ram", null), ctx, "child", "name", "DateTimeString", "qdt", null),
                    RT.Empty()
                });
            }

            internal List<object> xxf(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "format", "", null);
            }

            internal List<object> xxg(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "format", "", null);
            }

            internal List<object> xxh(EvalContext ctx)
            {
                // isValid is set on both branches before RT.B receives it.
                bool isValid;
                // The lookup branch runs when string-length($codeValue17) is not equal to zero.
                // Because of the negation, an empty code value skips the document access entirely.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[]
                {
                    RT.Var(ctx, "codeValue17")
                }), RT.I(decimal.Zero))))
                {
                    // Passes the file name FACTUR-X_EXTENDED_codedb.xml to the XPath document()
                    // call, then filters the result and takes its codedb children. This happens
                    // again on every call that reaches this branch.
                    List<object> codedbNodes = RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[]
                    {
                        RT.S("FACTUR-X_EXTENDED_codedb.xml")
                    }), ctx, null), ctx, "child", "name", "codedb", "", null);
                    // The next locals spell out the arguments of one RT.Axis call: the child axis,
                    // a name test for the unprefixed element cl, and a predicate array with a
                    // single slot.
                    EvalContext clContext = ctx;
                    string clAxis = "child";
                    string clTest = "name";
                    string clName = "cl";
                    string clPrefix = "";
                    XFunc[] clPredicates = new XFunc[1];
                    // clPredicateSlots refers to the same array object as clPredicates. Storing
                    // into slot 0 therefore fills the array that is later handed to RT.Axis.
                    XFunc[] clPredicateSlots = clPredicates;
                    int clIndex = 0;
                    XFunc clFilter;
                    // On the first call ft.qzm is null, so a delegate bound to ft.nps.xxi is
                    // created and stored. Later calls reuse the stored delegate instead of
                    // allocating a new one.
                    if ((clFilter = ft.qzm) == null)
                    {
                        clFilter = (ft.qzm = new XFunc(ft.nps.xxi));
                    }
                    clPredicateSlots[clIndex] = clFilter;
                    // codeListNodes holds the cl children of codedb that pass the xxi predicate,
                    // that is, those whose id attribute compares equal to 17.
                    List<object> codeListNodes = RT.Axis(codedbNodes, clContext, clAxis, clTest, clName, clPrefix, clPredicates);
                    // The second step starts from codeListNodes rather than the root, so only
                    // enumeration elements inside the matching cl are considered.
                    EvalContext enumerationContext = ctx;
                    string enumerationAxis = "child";
                    string enumerationTest = "name";
                    string enumerationName = "enumeration";
                    string enumerationPrefix = "";
                    XFunc[] enumerationPredicates = new XFunc[1];
                    XFunc[] enumerationPredicateSlots = enumerationPredicates;
                    int enumerationIndex = 0;
                    XFunc enumerationFilter;
                    // Same lazy caching as above, with ft.qzn and the value predicate xxj.
                    if ((enumerationFilter = ft.qzn) == null)
                    {
                        enumerationFilter = (ft.qzn = new XFunc(ft.nps.xxj));
                    }
                    enumerationPredicateSlots[enumerationIndex] = enumerationFilter;
                    // The enumeration selection is reduced through RT.EBV. A selection with at
                    // least one node makes isValid true, and an empty one makes it false.
                    isValid = RT.EBV(RT.Axis(codeListNodes, enumerationContext, enumerationAxis, enumerationTest, enumerationName, enumerationPrefix, enumerationPredicates));
                }
                else
                {
                    // An empty code value is accepted here without consulting the code list.
                    isValid = true;
                }
                return RT.B(isValid);
            }

            /// <summary>
            /// Predicate for the cl step: compares the id attribute of the context node with 17,
            /// built as a decimal so that the comparison is numeric.
            /// </summary>
            internal List<object> xxi(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(new decimal(17L)));
            }

            /// <summary>
            /// Predicate for the enumeration step: compares the value attribute with the variable
            /// codeValue17. This is the same variable whose length xxh checks first, so both steps
            /// see one value.
            /// </summary>
            internal List<object> xxj(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue17"));
            }

            /// <summary>
            /// Encodes the path to ram:IssuerAssignedID under the quotation document. xxl reads the
            /// schemeID attribute of a node in that position.
            /// </summary>
            internal List<object> xxk(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "QuotationReferencedDocument", "ram", null), ctx, "child", "name", "IssuerAssignedID", "ram", null),
                    RT.Empty()
                });
            }

            internal List<object> xxl(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Encodes the path to ram:LineID under ram:QuotationReferencedDocument, with five
            /// child steps below the root.
            /// </summary>
            internal List<object> xxm(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "QuotationReferencedDocument", "ram", null), ctx, "child", "name", "LineID", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Encodes true(); it does not look at the node it is given.
            /// </summary>
            internal List<object> xxn(EvalContext ctx)
            {
                return RT.Call(ctx, "true", new List<object>[0]);
            }

            /// <summary>
            /// Encodes the path to ram:Name under ram:QuotationReferencedDocument.
            /// </summary>
            internal List<object> xxo(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "QuotationReferencedDocument", "ram", null), ctx, "child", "name", "Name", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Encodes true() with no arguments.
            /// </summary>
            internal List<object> xxp(EvalContext ctx)
            {
                return RT.Call(ctx, "true", new List<object>[0]);
            }

            /// <summary>
            /// Encodes the path to ram:ReferenceTypeCode under ram:QuotationReferencedDocument.
            /// </summary>
            internal List<object> xxq(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "QuotationReferencedDocument", "ram", null), ctx, "child", "name", "ReferenceTypeCode", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Encodes true(), independent of the context.
            /// </summary>
            internal List<object> xxr(EvalContext ctx)
            {
                return RT.Call(ctx, "true", new List<object>[0]);
            }

            /// <summary>
            /// Encodes the path to ram:TypeCode under ram:QuotationReferencedDocument. This is a
            /// different element name from ReferenceTypeCode in xxq.
            /// </summary>
            internal List<object> xxs(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "QuotationReferencedDocument", "ram", null), ctx, "child", "name", "TypeCode", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Encodes true() with an empty argument array.
            /// </summary>
            internal List<object> xxt(EvalContext ctx)
            {
                return RT.Call(ctx, "true", new List<object>[0]);
            }

            /// <summary>
            /// Encodes the path to ram:URIID directly under ram:QuotationReferencedDocument. Later
            /// methods reach other URIID elements through DefinedTradeContact.
            /// </summary>
            internal List<object> xxu(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "QuotationReferencedDocument", "ram", null), ctx, "child", "name", "URIID", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Encodes true(), so it holds for any node.
            /// </summary>
            internal List<object> xxv(EvalContext ctx)
            {
                return RT.Call(ctx, "true", new List<object>[0]);
            }

            /// <summary>
            /// Encodes the path to ram:SalesAgentTradeParty. It has four child steps, one fewer
            /// than the quotation paths, because the party sits directly under the agreement.
            /// </summary>
            internal List<object> xxw(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SalesAgentTradeParty", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Encodes count(ram:ID) &lt;= 1, so zero or one ID child passes and two fail. Compare
            /// the "=" form in xxy, where a missing child fails.
            /// </summary>
            internal List<object> xxx(EvalContext ctx)
            {
                return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ID", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Encodes count(ram:Name) = 1: exactly one Name child is required, and its absence
            /// fails as much as a duplicate does.
            /// </summary>
            internal List<object> xxy(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "Name", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Encodes count(ram:RoleCode) &lt;= 1; RoleCode may be absent but not repeated.
            /// </summary>
            internal List<object> xxz(EvalContext ctx)
            {
                return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RoleCode", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Encodes count(ram:URIUniversalCommunication) &lt;= 1 on the context node.
            /// </summary>
            internal List<object> xya(EvalContext ctx)
            {
                return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "URIUniversalCommunication", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Encodes count(ram:SpecifiedTaxRegistration) &lt;= 1; for example, a node with two
            /// such children fails.
            /// </summary>
            internal List<object> xyb(EvalContext ctx)
            {
                return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Encodes the path through ram:DefinedTradeContact to
            /// ram:EmailURIUniversalCommunication under the sales agent party.
            /// </summary>
            internal List<object> xyc(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SalesAgentTradeParty", "ram", null), ctx, "child", "name", "DefinedTradeContact", "ram", null), ctx, "child", "name", "EmailURIUniversalCommunication", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Encodes count(ram:URIID) = 1 for the context node, so one URIID child is required.
            /// </summary>
            internal List<object> xyd(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "URIID", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Encodes the path to ram:CompleteNumber under the email communication element.
            /// </summary>
            internal List<object> xye(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SalesAgentTradeParty", "ram", null), ctx, "child", "name", "DefinedTradeContact", "ram", null), ctx, "child", "name", "EmailURIUniversalCommunication", "ram", null), ctx, "child", "name", "CompleteNumber", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Encodes true(), a condition that holds for any context.
            /// </summary>
            internal List<object> xyf(EvalContext ctx)
            {
                return RT.Call(ctx, "true", new List<object>[0]);
            }

            /// <summary>
            /// Encodes the path to ram:URIID under the email communication element, seven child
            /// steps below the root.
            /// </summary>
            internal List<object> xyg(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SalesAgentTradeParty", "ram", null), ctx, "child", "name", "DefinedTradeContact", "ram", null), ctx, "child", "name", "EmailURIUniversalCommunication", "ram", null), ctx, "child", "name", "URIID", "ram", null),
                    RT.Empty()
                });
            }

            internal List<object> xyh(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Encodes the path to ram:FaxUniversalCommunication under ram:DefinedTradeContact.
            /// </summary>
            internal List<object> xyi(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SalesAgentTradeParty", "ram", null), ctx, "child", "name", "DefinedTradeContact", "ram", null), ctx, "child", "name", "FaxUniversalCommunication", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Encodes count(ram:CompleteNumber) = 1 on the context node: exactly one child passes,
            /// and none or two fail.
            /// </summary>
            internal List<object> xyj(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CompleteNumber", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Encodes the path to ram:URIID under the fax communication element.
            /// </summary>
            internal List<object> xyk(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SalesAgentTradeParty", "ram", null), ctx, "child", "name", "DefinedTradeContact", "ram", null), ctx, "child", "name", "FaxUniversalCommunication", "ram", null), ctx, "child", "name", "URIID", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Encodes true() with no arguments.
            /// </summary>
            internal List<object> xyl(EvalContext ctx)
            {
                return RT.Call(ctx, "true", new List<object>[0]);
            }

            /// <summary>
            /// Encodes the path to ram:TelephoneUniversalCommunication under
            /// ram:DefinedTradeContact.
            /// </summary>
            internal List<object> xym(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SalesAgentTradeParty", "ram", null), ctx, "child", "name", "DefinedTradeContact", "ram", null), ctx, "child", "name", "TelephoneUniversalCommunication", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Encodes the same count(ram:CompleteNumber) = 1 test as xyj, as a separate method.
            /// </summary>
            internal List<object> xyn(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CompleteNumber", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Encodes the path to ram:URIID under the telephone communication element.
            /// </summary>
            internal List<object> xyo(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SalesAgentTradeParty", "ram", null), ctx, "child", "name", "DefinedTradeContact", "ram", null), ctx, "child", "name", "TelephoneUniversalCommunication", "ram", null), ctx, "child", "name", "URIID", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Encodes true(); no input can make it false.
            /// </summary>
            internal List<object> xyp(EvalContext ctx)
            {
                return RT.Call(ctx, "true", new List<object>[0]);
            }

            /// <summary>
            /// Encodes the path to ram:Description directly under ram:SalesAgentTradeParty.
            /// </summary>
            internal List<object> xyq(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SalesAgentTradeParty", "ram", null), ctx, "child", "name", "Description", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Encodes true() and ignores ctx apart from passing it on.
            /// </summary>
            internal List<object> xyr(EvalContext ctx)
            {
                return RT.Call(ctx, "true", new List<object>[0]);
            }

            /// <summary>
            /// Encodes the path to ram:GlobalID under ram:SalesAgentTradeParty.
            /// </summary>
            internal List<object> xys(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SalesAgentTradeParty", "ram", null), ctx, "child", "name", "GlobalID", "ram", null),
                    RT.Empty()
                });
            }

            internal List<object> xyt(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
            }

            internal List<object> xyu(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Same code-list check as xxh, but with the variable codeValue11 and the cl element
            /// whose id is 11. Its predicates are cached in ft.rbb and ft.rbc. An empty codeValue11
            /// gives true, and otherwise at least one matching enumeration value is needed.
            /// </summary>
            internal List<object> xyv(EvalContext ctx)
            {
                bool isValid;
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[]
                {
                    RT.Var(ctx, "codeValue11")
                }), RT.I(decimal.Zero))))
                {
                    // Passes the same codedb file name to document() as xxh does, then takes its
                    // codedb children.
                    List<object> codedbNodes = RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[]
                    {
                        RT.S("FACTUR-X_EXTENDED_codedb.xml")
                    }), ctx, null), ctx, "child", "name", "codedb", "", null);
                    EvalContext clContext = ctx;
                    string clAxis = "child";
                    string clTest = "name";
                    string clName = "cl";
                    string clPrefix = "";
                    XFunc[] clPredicates = new XFunc[1];
                    XFunc[] clPredicateSlots = clPredicates;
                    int clIndex = 0;
                    XFunc clFilter;
                    // On first use, creates the delegate for xyw (the id = 11 test) and stores it
                    // in ft.rbb for reuse.
                    if ((clFilter = ft.rbb) == null)
                    {
                        clFilter = (ft.rbb = new XFunc(ft.nps.xyw));
                    }
                    clPredicateSlots[clIndex] = clFilter;
                    // Keeps only the cl children of codedb whose id attribute compares equal to
                    // 11.
                    List<object> codeListNodes = RT.Axis(codedbNodes, clContext, clAxis, clTest, clName, clPrefix, clPredicates);
                    EvalContext enumerationContext = ctx;
                    string enumerationAxis = "child";
                    string enumerationTest = "name";
                    string enumerationName = "enumeration";
                    string enumerationPrefix = "";
                    XFunc[] enumerationPredicates = new XFunc[1];
                    XFunc[] enumerationPredicateSlots = enumerationPredicates;
                    int enumerationIndex = 0;
                    XFunc enumerationFilter;
                    // On first use, creates the delegate for xyx (the value test) and stores it in
                    // ft.rbc.
                    if ((enumerationFilter = ft.rbc) == null)
                    {
                        enumerationFilter = (ft.rbc = new XFunc(ft.nps.xyx));
                    }
                    enumerationPredicateSlots[enumerationIndex] = enumerationFilter;
                    // The result is true only when at least one enumeration in the selected cl has
                    // a value equal to $codeValue11.
                    isValid = RT.EBV(RT.Axis(codeListNodes, enumerationContext, enumerationAxis, enumerationTest, enumerationName, enumerationPrefix, enumerationPredicates));
                }
                else
                {
                    // An empty codeValue11 passes without reading the code document.
                    isValid = true;
                }
                return RT.B(isValid);
            }

            /// <summary>
            /// Predicate for the cl step in xyv: the id attribute must compare equal to the decimal
            /// number 11.
            /// </summary>
            internal List<object> xyw(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(new decimal(11L)));
            }

            /// <summary>
            /// Predicate for the enumeration step in xyv: the value attribute must equal the
            /// variable codeValue11.
            /// </summary>
            internal List<object> xyx(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue11"));
            }

            /// <summary>
            /// Encodes the path to ram:ID under ram:SalesAgentTradeParty. xyz reads the schemeID
            /// attribute at that position.
            /// </summary>
            internal List<object> xyy(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SalesAgentTradeParty", "ram", null), ctx, "child", "name", "ID", "ram", null),
                    RT.Empty()
                });
            }

            internal List<object> xyz(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Encodes the path to ram:PostalTradeAddress under ram:SalesAgentTradeParty.
            /// </summary>
            internal List<object> xza(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SalesAgentTradeParty", "ram", null), ctx, "child", "name", "PostalTradeAddress", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Encodes count(ram:CountryID) = 1, so an address node without CountryID fails, and so
            /// does one with two.
            /// </summary>
            internal List<object> xzb(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CountryID", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Encodes count(ram:CountrySubDivisionName) &lt;= 1; the element is optional but may
            /// appear at most once.
            /// </summary>
            internal List<object> xzc(EvalContext ctx)
            {
                return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CountrySubDivisionName", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Encodes the path to ram:CountryID under the sales agent's postal address.
            /// </summary>
            internal List<object> xzd(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SalesAgentTradeParty", "ram", null), ctx, "child", "name", "PostalTradeAddress", "ram", null), ctx, "child", "name", "CountryID", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Returns RT.Dot(ctx), the context item itself, with no step and no filter applied.
            /// </summary>
            internal List<object> xze(EvalContext ctx)
            {
                return RT.Dot(ctx);
            }

            /// <summary>
            /// Same code-list check as xxh, but with codeValue10 and the cl element whose id is 10.
            /// Its predicates are cached in ft.rbl and ft.rbm. For example, an empty codeValue10
            /// gives true, while a value absent from that list gives false.
            /// </summary>
            internal List<object> xzf(EvalContext ctx)
            {
                bool isValid;
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[]
                {
                    RT.Var(ctx, "codeValue10")
                }), RT.I(decimal.Zero))))
                {
                    // Passes the same codedb file name to document() as the other two lookups,
                    // then takes its codedb children.
                    List<object> codedbNodes = RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[]
                    {
                        RT.S("FACTUR-X_EXTENDED_codedb.xml")
                    }), ctx, null), ctx, "child", "name", "codedb", "", null);
                    EvalContext clContext = ctx;
                    string clAxis = "child";
                    string clTest = "name";
                    string clName = "cl";
                    string clPrefix = "";
                    XFunc[] clPredicates = new XFunc[1];
                    XFunc[] clPredicateSlots = clPredicates;
                    int clIndex = 0;
                    XFunc clFilter;
                    // On first use, creates the delegate for xzg (the id = 10 test) and stores it
                    // in ft.rbl.
                    if ((clFilter = ft.rbl) == null)
                    {
                        clFilter = (ft.rbl = new XFunc(ft.nps.xzg));
                    }
                    clPredicateSlots[clIndex] = clFilter;
                    // Keeps only the cl children of codedb whose id attribute compares equal to
                    // 10.
                    List<object> codeListNodes = RT.Axis(codedbNodes, clContext, clAxis, clTest, clName, clPrefix, clPredicates);
                    EvalContext enumerationContext = ctx;
                    string enumerationAxis = "child";
                    string enumerationTest = "name";
                    string enumerationName = "enumeration";
                    string enumerationPrefix = "";
                    XFunc[] enumerationPredicates = new XFunc[1];
                    XFunc[] enumerationPredicateSlots = enumerationPredicates;
                    int enumerationIndex = 0;
                    XFunc enumerationFilter;
                    // On first use, creates the delegate for xzh and stores it in ft.rbm, so later
                    // calls reuse it.
                    if ((enumerationFilter = ft.rbm) == null)
                    {
                        enumerationFilter = (ft.rbm = new XFunc(ft.nps.xzh));
                    }
                    enumerationPredicateSlots[enumerationIndex] = enumerationFilter;
                    // A non-empty enumeration selection makes isValid true, and an empty one makes
                    // it false.
                    isValid = RT.EBV(RT.Axis(codeListNodes, enumerationContext, enumerationAxis, enumerationTest, enumerationName, enumerationPrefix, enumerationPredicates));
                }
                else
                {
                    // An empty codeValue10 is accepted here and the code list is not consulted.
                    isValid = true;
                }
                return RT.B(isValid);
            }

            /// <summary>
            /// Predicate for the cl step in xzf: the id attribute must compare equal to the decimal
            /// number 10.
            /// </summary>
            internal List<object> xzg(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(new decimal(10L)));
            }

            /// <summary>
            /// Predicate for the enumeration step in xzf: the value attribute must equal the
            /// variable codeValue10.
            /// </summary>
            internal List<object> xzh(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue10"));
            }

            /// <summary>
            /// Encodes the path to ram:PostcodeCode under the sales agent's ram:PostalTradeAddress,
            /// six child steps below the root.
            /// </summary>
            internal List<object> xzi(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SalesAgentTradeParty", "ram", null), ctx, "child", "name", "PostalTradeAddress", "ram", null), ctx, "child", "name", "PostcodeCode", "ram", null),
                    RT.Empty()
                });
            }
        }
    }
}
