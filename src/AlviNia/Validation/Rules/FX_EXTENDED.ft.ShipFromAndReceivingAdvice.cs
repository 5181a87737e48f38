/*
 * Holds small evaluators over a CrossIndustryInvoice XML document, covering its header delivery
 * section: despatch and receiving advice references, the transport movement, and the ship-from
 * trade party with its contact channels. Most methods select a node set by walking child steps
 * from RT.Root(context). Others start from RT.Dot(context) and either count children, read an
 * attribute such as schemeID or format, or return the constant true(). Three code-list checks
 * (yku, yln, ymo) look up a variable's value under the cl element with a given id in
 * FACTUR-X_EXTENDED_codedb.xml, using XFunc predicates created on first use. Every method takes
 * only an EvalContext and returns an Sc list, so the nodes, variables and documents it sees all
 * come from that argument.
 */
namespace AlviNia.Validation.Rules
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Sc = global::System.Collections.Generic.List<object>;

    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Walks child steps from RT.Root(context): CrossIndustryInvoice and
            /// SupplyChainTradeTransaction with the rsm prefix, then ApplicableHeaderTradeDelivery,
            /// DespatchAdviceReferencedDocument and URIID with the ram prefix. The result is that
            /// selection unioned with RT.Empty().
            /// </summary>
            internal Sc ykl(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "DespatchAdviceReferencedDocument", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty());
            }

            /// <summary>
            /// Returns the XPath function true() through RT.Call, so the result does not depend on
            /// the context node. The same constant appears in ykq, yla, ylc, yle, ylg, yli, yly,
            /// yme, ymi and ymk.
            /// </summary>
            internal Sc ykm(EvalContext context)
            {
                return RT.Call(context, "true");
            }

            /// <summary>
            /// Stops at ReceivingAdviceReferencedDocument itself, four child steps below the root,
            /// instead of going on to one of its children. The methods that follow select the
            /// children of this element.
            /// </summary>
            internal Sc ykn(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ReceivingAdviceReferencedDocument", "ram", null), RT.Empty());
            }

            /// <summary>
            /// Starts from RT.Dot(context), counts its ram:IssuerAssignedID children and compares
            /// the count with 1 using '='. Only exactly one child gives true: a count of 0 gives 0
            /// = 1, which is false, and a count of 2 is false as well.
            /// </summary>
            internal Sc yko(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "IssuerAssignedID", "ram", null)), RT.I(1m));
            }

            /// <summary>
            /// Selects AttachmentBinaryObject children of ReceivingAdviceReferencedDocument, five
            /// child steps below the root.
            /// </summary>
            internal Sc ykp(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ReceivingAdviceReferencedDocument", "ram", null), context, "child", "name", "AttachmentBinaryObject", "ram", null), RT.Empty());
            }

            internal Sc ykq(EvalContext context)
            {
                return RT.Call(context, "true");
            }

            /// <summary>
            /// At six steps this is the deepest path in this group. It ends at
            /// FormattedIssueDateTime/DateTimeString, and its last step is the only one in this
            /// code that uses the qdt prefix rather than rsm or ram.
            /// </summary>
            internal Sc ykr(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ReceivingAdviceReferencedDocument", "ram", null), context, "child", "name", "FormattedIssueDateTime", "ram", null), context, "child", "name", "DateTimeString", "qdt", null), RT.Empty());
            }

            /// <summary>
            /// Reads the format attribute of the current node. The prefix argument is empty, unlike
            /// the element steps, which pass rsm, ram or qdt. ykt has the same body.
            /// </summary>
            internal Sc yks(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
            }

            internal Sc ykt(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
            }

            /// <summary>
            /// Checks the value held in the variable codeValue17 against a code list. If
            /// string-length(codeValue17) = 0, nothing is looked up and the result is true.
            /// Otherwise the code loads FACTUR-X_EXTENDED_codedb.xml through document(), steps to
            /// its codedb child, and keeps the cl children that pass ykv (id = 17). Among their
            /// enumeration children it keeps those that pass ykw (value = codeValue17). The
            /// effective boolean value of that last selection is returned, so at least one matching
            /// enumeration gives true and none gives false.
            /// </summary>
            internal Sc yku(EvalContext context)
            {
                bool result;
                // The empty-value case comes first, so an absent or empty value is accepted
                // without opening the code database.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", RT.Var(context, "codeValue17")), RT.I(0)))) {
                    Sc codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), context, null), context, "child", "name", "codedb", "", null);
                    // rni is built from nps.ykv only when it is still null. Later evaluations
                    // reuse the same delegate instead of allocating a new one.
                    if (rni == null) {
                        rni = new XFunc(nps.ykv);
                    }
                    // The XFunc array acts as a predicate on the cl step, so only cl elements for
                    // which ykv holds go on to the enumeration step.
                    Sc codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { rni });
                    if (rnj == null) {
                        rnj = new XFunc(nps.ykw);
                    }
                    // EBV turns the node list into a boolean: a non-empty list is true and an
                    // empty list is false.
                    result = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { rnj }));
                }
                else {
                    result = true;
                }
                return RT.B(result);
            }

            /// <summary>
            /// Predicate for cl elements. It compares the element's unprefixed id attribute with 17
            /// using general '=', so an element with id 17 passes and one with id 18 does not.
            /// </summary>
            internal Sc ykv(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(17L));
            }

            /// <summary>
            /// Predicate for enumeration elements. It compares the value attribute with the
            /// variable codeValue17, the same variable whose length yku tests before it uses this
            /// predicate.
            /// </summary>
            internal Sc ykw(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue17"));
            }

            /// <summary>
            /// Selects the IssuerAssignedID children of ReceivingAdviceReferencedDocument, the same
            /// element that yko counts from the current node.
            /// </summary>
            internal Sc ykx(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ReceivingAdviceReferencedDocument", "ram", null), context, "child", "name", "IssuerAssignedID", "ram", null), RT.Empty());
            }

            /// <summary>
            /// Returns the schemeID attribute of the current node. yma, ymm, ymn and yms have the
            /// same body.
            /// </summary>
            internal Sc yky(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Selects LineID under ReceivingAdviceReferencedDocument, five child steps below the
            /// root.
            /// </summary>
            internal Sc ykz(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ReceivingAdviceReferencedDocument", "ram", null), context, "child", "name", "LineID", "ram", null), RT.Empty());
            }

            internal Sc yla(EvalContext context)
            {
                return RT.Call(context, "true");
            }

            /// <summary>
            /// Selects Name under ReceivingAdviceReferencedDocument.
            /// </summary>
            internal Sc ylb(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ReceivingAdviceReferencedDocument", "ram", null), context, "child", "name", "Name", "ram", null), RT.Empty());
            }

            internal Sc ylc(EvalContext context)
            {
                return RT.Call(context, "true");
            }

            /// <summary>
            /// Selects ReferenceTypeCode under ReceivingAdviceReferencedDocument.
            /// </summary>
            internal Sc yld(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ReceivingAdviceReferencedDocument", "ram", null), context, "child", "name", "ReferenceTypeCode", "ram", null), RT.Empty());
            }

            internal Sc yle(EvalContext context)
            {
                return RT.Call(context, "true");
            }

            /// <summary>
            /// Selects TypeCode under ReceivingAdviceReferencedDocument. This is a different
            /// element from ReferenceTypeCode, selected by yld.
            /// </summary>
            internal Sc ylf(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ReceivingAdviceReferencedDocument", "ram", null), context, "child", "name", "TypeCode", "ram", null), RT.Empty());
            }

            internal Sc ylg(EvalContext context)
            {
                return RT.Call(context, "true");
            }

            /// <summary>
            /// Same shape as ykl, but ends in ReceivingAdviceReferencedDocument/URIID instead of
            /// DespatchAdviceReferencedDocument/URIID.
            /// </summary>
            internal Sc ylh(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ReceivingAdviceReferencedDocument", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty());
            }

            internal Sc yli(EvalContext context)
            {
                return RT.Call(context, "true");
            }

            /// <summary>
            /// Goes through RelatedSupplyChainConsignment to SpecifiedLogisticsTransportMovement.
            /// This is the first path here that leaves the referenced-document elements.
            /// </summary>
            internal Sc ylj(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "RelatedSupplyChainConsignment", "ram", null), context, "child", "name", "SpecifiedLogisticsTransportMovement", "ram", null), RT.Empty());
            }

            /// <summary>
            /// Counts ModeCode children of the current node and requires exactly one. Both an
            /// absent and a repeated ModeCode give false.
            /// </summary>
            internal Sc ylk(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "ModeCode", "ram", null)), RT.I(1m));
            }

            /// <summary>
            /// Selects ModeCode itself, one step deeper than ylj, so the element counted by ylk can
            /// also be selected directly.
            /// </summary>
            internal Sc yll(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "RelatedSupplyChainConsignment", "ram", null), context, "child", "name", "SpecifiedLogisticsTransportMovement", "ram", null), context, "child", "name", "ModeCode", "ram", null), RT.Empty());
            }

            /// <summary>
            /// Returns RT.Dot(context) unchanged, without taking any step or applying any test.
            /// </summary>
            internal Sc ylm(EvalContext context)
            {
                return RT.Dot(context);
            }

            /// <summary>
            /// Same procedure as yku, applied to the variable codeValue41, the cl id 41 and the
            /// cached predicates rob and roc. An empty codeValue41 gives true with no lookup. A
            /// non-empty value gives true only when a cl with id 41 has an enumeration whose value
            /// attribute equals it.
            /// </summary>
            internal Sc yln(EvalContext context)
            {
                bool result;
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", RT.Var(context, "codeValue41")), RT.I(0)))) {
                    Sc codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), context, null), context, "child", "name", "codedb", "", null);
                    // rob is created from nps.ylo once and then reused, in the same way as rni in
                    // yku.
                    if (rob == null) {
                        rob = new XFunc(nps.ylo);
                    }
                    Sc codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { rob });
                    // roc wraps nps.ylp, which compares the enumeration's value attribute with
                    // codeValue41.
                    if (roc == null) {
                        roc = new XFunc(nps.ylp);
                    }
                    result = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { roc }));
                }
                else {
                    result = true;
                }
                return RT.B(result);
            }

            /// <summary>
            /// Predicate for cl elements: the id attribute must equal 41.
            /// </summary>
            internal Sc ylo(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(41L));
            }

            /// <summary>
            /// Predicate for enumeration elements: the value attribute must equal codeValue41.
            /// </summary>
            internal Sc ylp(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue41"));
            }

            /// <summary>
            /// Selects ShipFromTradeParty directly under ApplicableHeaderTradeDelivery. The count
            /// checks that follow are evaluated from a current node.
            /// </summary>
            internal Sc ylq(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipFromTradeParty", "ram", null), RT.Empty());
            }

            /// <summary>
            /// Uses '&lt;=' instead of '=', so the ID child is optional but may not repeat. A count
            /// of 0 gives 0 &lt;= 1, which is true, a count of 1 is true, and a count of 2 is
            /// false.
            /// </summary>
            internal Sc ylr(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null)), RT.I(1m));
            }

            /// <summary>
            /// Same at-most-one rule as ylr, applied to RoleCode children.
            /// </summary>
            internal Sc yls(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "RoleCode", "ram", null)), RT.I(1m));
            }

            /// <summary>
            /// Same at-most-one rule, applied to URIUniversalCommunication children.
            /// </summary>
            internal Sc ylt(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "URIUniversalCommunication", "ram", null)), RT.I(1m));
            }

            /// <summary>
            /// Same at-most-one rule, applied to SpecifiedTaxRegistration children.
            /// </summary>
            internal Sc ylu(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedTaxRegistration", "ram", null)), RT.I(1m));
            }

            /// <summary>
            /// Goes down through ShipFromTradeParty and DefinedTradeContact to
            /// EmailURIUniversalCommunication, six child steps below the root.
            /// </summary>
            internal Sc ylv(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipFromTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "EmailURIUniversalCommunication", "ram", null), RT.Empty());
            }

            /// <summary>
            /// Requires exactly one URIID child of the current node, with '=' rather than the
            /// '&lt;=' used in ylr to ylu.
            /// </summary>
            internal Sc ylw(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "URIID", "ram", null)), RT.I(1m));
            }

            /// <summary>
            /// Selects CompleteNumber under the email communication element, seven child steps
            /// below the root.
            /// </summary>
            internal Sc ylx(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipFromTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "EmailURIUniversalCommunication", "ram", null), context, "child", "name", "CompleteNumber", "ram", null), RT.Empty());
            }

            internal Sc yly(EvalContext context)
            {
                return RT.Call(context, "true");
            }

            /// <summary>
            /// Selects URIID under the email communication element. ylw counts the same children
            /// from the current node.
            /// </summary>
            internal Sc ylz(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipFromTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "EmailURIUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty());
            }

            internal Sc yma(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Selects FaxUniversalCommunication under the ship-from contact.
            /// </summary>
            internal Sc ymb(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipFromTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "FaxUniversalCommunication", "ram", null), RT.Empty());
            }

            /// <summary>
            /// Requires exactly one CompleteNumber child of the current node. ymg applies the same
            /// count test.
            /// </summary>
            internal Sc ymc(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "CompleteNumber", "ram", null)), RT.I(1m));
            }

            /// <summary>
            /// Selects URIID under the fax communication element.
            /// </summary>
            internal Sc ymd(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipFromTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "FaxUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty());
            }

            internal Sc yme(EvalContext context)
            {
                return RT.Call(context, "true");
            }

            /// <summary>
            /// Selects TelephoneUniversalCommunication under the ship-from contact.
            /// </summary>
            internal Sc ymf(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipFromTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "TelephoneUniversalCommunication", "ram", null), RT.Empty());
            }

            internal Sc ymg(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "CompleteNumber", "ram", null)), RT.I(1m));
            }

            /// <summary>
            /// Selects URIID under the telephone communication element, the last of the three
            /// contact-channel paths.
            /// </summary>
            internal Sc ymh(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipFromTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "TelephoneUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty());
            }

            internal Sc ymi(EvalContext context)
            {
                return RT.Call(context, "true");
            }

            /// <summary>
            /// Selects Description directly under ShipFromTradeParty.
            /// </summary>
            internal Sc ymj(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipFromTradeParty", "ram", null), context, "child", "name", "Description", "ram", null), RT.Empty());
            }

            internal Sc ymk(EvalContext context)
            {
                return RT.Call(context, "true");
            }

            /// <summary>
            /// Selects GlobalID directly under ShipFromTradeParty.
            /// </summary>
            internal Sc yml(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipFromTradeParty", "ram", null), context, "child", "name", "GlobalID", "ram", null), RT.Empty());
            }

            internal Sc ymm(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            internal Sc ymn(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Third code-list check, with the same shape as yku and yln, using the variable
            /// codeValue11, cl id 11 and the cached predicates rpe and rpf. An empty codeValue11
            /// gives true at once. Otherwise the result is true only when some enumeration under a
            /// cl with id 11 has a value attribute equal to codeValue11.
            /// </summary>
            internal Sc ymo(EvalContext context)
            {
                bool result;
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", RT.Var(context, "codeValue11")), RT.I(0)))) {
                    Sc codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), context, null), context, "child", "name", "codedb", "", null);
                    // rpe is built from nps.ymp on first use and kept for later evaluations.
                    if (rpe == null) {
                        rpe = new XFunc(nps.ymp);
                    }
                    Sc codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { rpe });
                    // rpf is built from nps.ymq in the same way and filters the enumeration step.
                    if (rpf == null) {
                        rpf = new XFunc(nps.ymq);
                    }
                    result = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { rpf }));
                }
                else {
                    result = true;
                }
                return RT.B(result);
            }

            /// <summary>
            /// Predicate for cl elements: the id attribute must equal 11.
            /// </summary>
            internal Sc ymp(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(11L));
            }

            /// <summary>
            /// Predicate for enumeration elements: the value attribute must equal codeValue11.
            /// </summary>
            internal Sc ymq(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue11"));
            }

            /// <summary>
            /// Selects ID directly under ShipFromTradeParty, the element that ylr limits to at most
            /// one occurrence.
            /// </summary>
            internal Sc ymr(EvalContext context)
            {
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipFromTradeParty", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty());
            }

            internal Sc yms(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }
        }
    }
}
