/*
 * Builds the path selectors and tests that a rule set evaluates over each invoice line's ship-to
 * and ultimate-ship-to parties, with one small method per expression. Selector methods start at
 * RT.Root(context) and name a fixed chain of rsm and ram elements, from CrossIndustryInvoice down
 * to a part of ShipToTradeParty or UltimateShipToTradeParty, then hand that chain to RT.Union
 * together with RT.Empty(). Test methods start at RT.Dot(context) and either compare a child count
 * with one or read the schemeID attribute. Three code-list tests read a context variable, return
 * true when its string-length is zero, and otherwise search FACTUR-X_EXTENDED_codedb.xml for a
 * matching enumeration value. Each code-list test stores its two filter delegates in fields of the
 * class the first time it runs.
 */
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Runtime.CompilerServices;


namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Selects the ID under the ship-to party's SpecifiedLegalOrganization for each
            /// IncludedSupplyChainTradeLineItem. The nested calls read inside out: the innermost
            /// RT.Root(context) is the start, the two rsm steps (CrossIndustryInvoice,
            /// SupplyChainTradeTransaction) come next, and five ram steps follow, ending at ID.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aatq(EvalContext context)
            {
                return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Picks the schemeID attribute of the current node. The empty string is the namespace
            /// argument, so the attribute is named without the rsm or ram prefixes used for
            /// elements.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aatr(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Has the same body as aatr, but it is a separate method, so editing one does not
            /// change the other.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aats(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Code-list test for the context variable codeValue12, checked against the cl entry
            /// whose id is 12. The variable must be bound in the context before this runs, because
            /// both this method and aatv read it by name.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aatt(EvalContext context)
            {
                // Returns at once when codeValue12 has string-length zero, so an empty code passes
                // without the code database being opened. For example, a value of "" gives length
                // 0 and therefore true, while any non-empty value continues to the lookup below.
                if (RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new System.Collections.Generic.List<object>[]{RT.Var(context, "codeValue12")}), RT.I(decimal.Zero))))
                {
                    return RT.B(true);
                }

                // Opens FACTUR-X_EXTENDED_codedb.xml through the document function and passes it
                // to RT.Filter with a null third argument. It then takes the codedb child
                // elements, which are the starting point for the cl step.
                System.Collections.Generic.List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new System.Collections.Generic.List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null);
                // The delegate for aatu is created on the first call and kept in txk, so later
                // calls reuse it instead of building a new XFunc every time.
                if (txk == null)
                {
                    txk = new XFunc(nps.aatu);
                }
                // Supplies aatu, the test that id equals 12, as the filter for the cl step, so
                // only that list's entries are searched.
                System.Collections.Generic.List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[]{txk});
                // txl follows the same create-once pattern as txk, here wrapping aatv for the
                // enumeration step.
                if (txl == null)
                {
                    txl = new XFunc(nps.aatv);
                }
                // The enumeration step, filtered by aatv, is reduced by RT.EBV and wrapped by
                // RT.B, the same wrapper that the early return uses for its literal true.
                return RT.B(RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[]{txl})));
            }

            /// <summary>
            /// Filter for the cl step in aatt. It compares the current node's id attribute with 12,
            /// which is built as a decimal in the same way RT.I receives zero and one elsewhere in
            /// the file.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aatu(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(12L)));
            }

            /// <summary>
            /// Filter for the enumeration step in aatt. It compares the value attribute of the
            /// current node with codeValue12, so a match depends on that variable being bound in
            /// the context.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aatv(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue12"));
            }

            /// <summary>
            /// Selects PostalTradeAddress under the ship-to party's SpecifiedLegalOrganization. The
            /// path has the same first six steps as aatq, and only the last step differs.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aatw(EvalContext context)
            {
                return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Calls the function named true with an empty argument array. The same body appears
            /// again in aauf, aauu, aava, aave and aavg.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aatx(EvalContext context)
            {
                return RT.Call(context, "true", new System.Collections.Generic.List<object>[0]);
            }

            /// <summary>
            /// Selects SpecifiedTaxRegistration directly under ShipToTradeParty, which makes it one
            /// step shorter than the legal-organization selectors.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aaty(EvalContext context)
            {
                return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Counts the ram:ID children of the current node and compares the count with exactly
            /// one. Both zero and two give false; for example, a registration with two ID children
            /// counts 2, which is not equal to 1.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aatz(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null)}), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects the ID under the ship-to party's SpecifiedTaxRegistration, which is the node
            /// aatz counts when the registration is the current node.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aaua(EvalContext context)
            {
                return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Reads schemeID from the current node, with the same body as aatr.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aaub(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Selects URIUniversalCommunication under ShipToTradeParty for every line item's
            /// delivery.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aauc(EvalContext context)
            {
                return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Requires exactly one URIID child under the current node, so a communication element
            /// with no URIID gives false, just as one with two does.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aaud(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "URIID", "ram", null)}), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects CompleteNumber under the ship-to party's URIUniversalCommunication; it
            /// shares its first six steps with aauc.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aaue(EvalContext context)
            {
                return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null), context, "child", "name", "CompleteNumber", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Calls the function named true with no arguments, the same body as aatx.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aauf(EvalContext context)
            {
                return RT.Call(context, "true", new System.Collections.Generic.List<object>[0]);
            }

            /// <summary>
            /// Selects URIID under the ship-to party's URIUniversalCommunication, the element whose
            /// count aaud checks.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aaug(EvalContext context)
            {
                return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Reads the schemeID attribute of the current node; the body matches aatr.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aauh(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Has the same body as aauh but is kept as a separate method.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aaui(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Code-list test for codeValue13 against the cl entry with id 13, following the same
            /// steps as aatt. An empty value returns true before the document is opened, and
            /// codeValue13 must be bound in the context.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aauj(EvalContext context)
            {
                // The zero-length check comes first, so a code of "" never reaches the lookup in
                // FACTUR-X_EXTENDED_codedb.xml.
                if (RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new System.Collections.Generic.List<object>[]{RT.Var(context, "codeValue13")}), RT.I(decimal.Zero))))
                {
                    return RT.B(true);
                }

                // Loads the code database and steps to codedb, in the same way as aatt.
                System.Collections.Generic.List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new System.Collections.Generic.List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null);
                // tya holds the delegate for aauk; it is built only while the field is null and is
                // reused on later calls.
                if (tya == null)
                {
                    tya = new XFunc(nps.aauk);
                }
                // Passes aauk, the test that id equals 13, as the filter, so only list 13 is
                // searched.
                System.Collections.Generic.List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[]{tya});
                // tyb caches the delegate for aaul in the same create-once way.
                if (tyb == null)
                {
                    tyb = new XFunc(nps.aaul);
                }
                // The enumeration children matching codeValue13 through aaul are reduced by RT.EBV
                // and wrapped by RT.B.
                return RT.B(RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[]{tyb})));
            }

            /// <summary>
            /// Filter for the cl step in aauj; it compares the id attribute with the decimal 13.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aauk(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(13L)));
            }

            /// <summary>
            /// Filter for the enumeration step in aauj; it compares the value attribute with
            /// codeValue13.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aaul(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue13"));
            }

            /// <summary>
            /// Selects UltimateShipToTradeParty under SpecifiedLineTradeDelivery. The path stops at
            /// the party element itself, so it has five steps after the root instead of reaching a
            /// child.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aaum(EvalContext context)
            {
                return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Allows at most one ID child, so a party with no ID gives true; only two or more IDs
            /// give false. This differs from aatz, which needs exactly one.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aaun(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null)}), RT.I(decimal.One));
            }

            /// <summary>
            /// Allows zero or one RoleCode child on the current node; a count of 2 makes the
            /// comparison with 1 false.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aauo(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "RoleCode", "ram", null)}), RT.I(decimal.One));
            }

            /// <summary>
            /// Allows zero or one URIUniversalCommunication child, using the same at-most-one
            /// comparison as aaun.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aaup(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "URIUniversalCommunication", "ram", null)}), RT.I(decimal.One));
            }

            /// <summary>
            /// Allows zero or one SpecifiedTaxRegistration child on the current node.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aauq(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedTaxRegistration", "ram", null)}), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects EmailURIUniversalCommunication under the ultimate ship-to party's
            /// DefinedTradeContact, seven steps below the root.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aaur(EvalContext context)
            {
                return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "EmailURIUniversalCommunication", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Requires exactly one URIID child under the current node, so zero or several give
            /// false.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aaus(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "URIID", "ram", null)}), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects CompleteNumber under the contact's email communication. At eight steps, this
            /// is one of the longest paths in the file.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aaut(EvalContext context)
            {
                return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "EmailURIUniversalCommunication", "ram", null), context, "child", "name", "CompleteNumber", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Calls the function named true with no arguments, the same body as aatx.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aauu(EvalContext context)
            {
                return RT.Call(context, "true", new System.Collections.Generic.List<object>[0]);
            }

            /// <summary>
            /// Selects URIID under the ultimate ship-to contact's EmailURIUniversalCommunication,
            /// the element that aaus counts.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aauv(EvalContext context)
            {
                return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "EmailURIUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Reads schemeID from the current node, with the same body as aatr.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aauw(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Selects FaxUniversalCommunication under the ultimate ship-to party's
            /// DefinedTradeContact.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aaux(EvalContext context)
            {
                return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "FaxUniversalCommunication", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Requires exactly one CompleteNumber child under the current node; a fax element with
            /// none gives false.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aauy(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "CompleteNumber", "ram", null)}), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects URIID under the contact's FaxUniversalCommunication. It follows the same
            /// eight-step shape as aauv, with Fax in place of Email.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aauz(EvalContext context)
            {
                return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "FaxUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Calls the function named true with no arguments, the same body as aatx.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aava(EvalContext context)
            {
                return RT.Call(context, "true", new System.Collections.Generic.List<object>[0]);
            }

            /// <summary>
            /// Selects TelephoneUniversalCommunication under the ultimate ship-to party's
            /// DefinedTradeContact.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aavb(EvalContext context)
            {
                return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "TelephoneUniversalCommunication", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Requires exactly one CompleteNumber child under the current node, the same test as
            /// aauy.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aavc(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "CompleteNumber", "ram", null)}), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects URIID under the contact's TelephoneUniversalCommunication.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aavd(EvalContext context)
            {
                return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "TelephoneUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Calls the function named true with no arguments, the same body as aatx.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aave(EvalContext context)
            {
                return RT.Call(context, "true", new System.Collections.Generic.List<object>[0]);
            }

            /// <summary>
            /// Selects the Description children of UltimateShipToTradeParty for each line item's
            /// delivery.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aavf(EvalContext context)
            {
                return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "Description", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Calls the function named true with no arguments, the same body as aatx.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aavg(EvalContext context)
            {
                return RT.Call(context, "true", new System.Collections.Generic.List<object>[0]);
            }

            /// <summary>
            /// Selects GlobalID directly under UltimateShipToTradeParty, six steps below the root.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aavh(EvalContext context)
            {
                return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "GlobalID", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Reads the schemeID attribute of the current node.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aavi(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Has the same body as aavi but is kept as a separate method.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aavj(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Code-list test for codeValue11 against the cl entry with id 11, built like aatt and
            /// aauj. An empty value returns true without the document being read.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aavk(EvalContext context)
            {
                // The empty-string check comes first, so a blank codeValue11 never reaches the
                // code database.
                if (RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new System.Collections.Generic.List<object>[]{RT.Var(context, "codeValue11")}), RT.I(decimal.Zero))))
                {
                    return RT.B(true);
                }

                // Loads FACTUR-X_EXTENDED_codedb.xml and steps to codedb, as the other two
                // code-list tests do.
                System.Collections.Generic.List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new System.Collections.Generic.List<object>[]{RT.S("FACTUR-X_EXTENDED_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null);
                // tzb caches the delegate for aavl; it is built on the first call and reused
                // afterwards.
                if (tzb == null)
                {
                    tzb = new XFunc(nps.aavl);
                }
                // Passes aavl, the test that id equals 11, as the filter for the cl step.
                System.Collections.Generic.List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[]{tzb});
                // tzc caches the delegate for aavm in the same way as tzb.
                if (tzc == null)
                {
                    tzc = new XFunc(nps.aavm);
                }
                // The result is the enumeration step filtered by aavm, reduced by RT.EBV and
                // wrapped by RT.B.
                return RT.B(RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[]{tzc})));
            }

            /// <summary>
            /// Filter for the cl step in aavk; it compares the id attribute with the decimal 11.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aavl(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(11L)));
            }

            /// <summary>
            /// Filter for the enumeration step in aavk; it compares the value attribute with
            /// codeValue11, which must be bound in the context.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aavm(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue11"));
            }

            /// <summary>
            /// Selects the ID directly under UltimateShipToTradeParty; this is the element that
            /// aaun allows at most once.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aavn(EvalContext context)
            {
                return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Reads schemeID from the current node.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aavo(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Selects PostalTradeAddress directly under UltimateShipToTradeParty.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aavp(EvalContext context)
            {
                return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeDelivery", "ram", null), context, "child", "name", "UltimateShipToTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Requires exactly one CountryID child under the current node, so an address without a
            /// CountryID gives false.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aavq(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "CountryID", "ram", null)}), RT.I(decimal.One));
            }

            /// <summary>
            /// Allows zero or one CountrySubDivisionName under the current node; unlike CountryID
            /// in aavq, leaving it out gives true.
            /// </summary>
            [SpecialName]
            internal System.Collections.Generic.List<object> aavr(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "CountrySubDivisionName", "ram", null)}), RT.I(decimal.One));
            }
        }
    }
}
