/*
 * Holds compiled XPath pieces for invoice rules: context selectors that pick nodes from the
 * document root, assertion tests evaluated with each picked node as the context, and name() calls
 * that report the current node. Selectors gate their matches with predicate delegates that read
 * the isExtension or isCVD variables. These delegates are built on first use and cached in fields.
 * When a flag is false, nothing is selected for the tests to check. Tests compare attribute or
 * text values against code-list variables or fixed strings, and each returns a single boolean
 * through RT.B. Every step goes through RT helpers, with the EvalContext passed along.
 */
using System;
using System.Collections.Generic;

namespace AlviNia.Validation.Rules {
    internal partial class XRechnung_CII : CompiledRuleSet {
        internal sealed partial class fm {
            /// <summary>
            /// Returns the context node's qualified name through the XPath name() function with no
            /// arguments; the other one-line name() methods below work the same way.
            /// </summary>
            internal List<object> esc(EvalContext context) {
                return RT.Call(context, "name", new List<object>[0]);
            }
            internal List<object> esd(EvalContext context) {
                // Walks descendant-or-self::node() from the root, then child
                // ram:URIUniversalCommunication, so communication elements at any depth are found,
                // not only ones under a fixed path.
                List<object> communications = RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "URIUniversalCommunication", "ram", null);
                // The ese predicate decides which URIID elements are kept; its delegate is created
                // on first use and stored in the field, so later evaluations reuse it.
                List<object> uriIds = RT.Axis(communications, context, "child", "name", "URIID", "ram", new XFunc[] { ehw ?? (ehw = new XFunc(dzs.ese)) });
                // A union with an empty sequence adds no nodes, so the result is the filtered
                // URIID set, which may be empty.
                return RT.Union(new List<object>[] { uriIds, RT.Empty() });
            }
            internal List<object> ese(EvalContext context) {
                // An absent schemeID gives an empty sequence whose effective boolean value is
                // false, so only URIIDs carrying the attribute pass, and only while isExtension is
                // true.
                bool matches = RT.EBV(RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null))
                    && RT.EBV(RT.Var(context, "isExtension"));
                return RT.B(matches);
            }
            internal List<object> esf(EvalContext context) {
                // Checks that the normalized schemeID is one whole token of CEF-EAS-EXT-CODES.
                // Padding it with spaces makes ' AB ' match a listed AB but not ABC. The no-space
                // test rejects values like 'A B', whose padded form ' A B ' could otherwise match
                // two adjacent list entries. A code at the very start or end of the list matches
                // only if the list text also has a space there.
                bool valid = RT.EBV(RT.Call(context, "not", new List<object>[] { RT.Call(context, "contains", new List<object>[] { RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null) }), RT.S(" ") }) }))
                    && RT.EBV(RT.Call(context, "contains", new List<object>[] { RT.Var(context, "CEF-EAS-EXT-CODES"), RT.Call(context, "concat", new List<object>[] { RT.S(" "), RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null) }), RT.S(" ") }) }));
                return RT.B(valid);
            }
            internal List<object> esg(EvalContext context) {
                return RT.Call(context, "name", new List<object>[0]);
            }
            internal List<object> esh(EvalContext context) {
                // Only ShipToTradeParty elements under an ApplicableHeaderTradeDelivery, found at
                // any depth, are considered.
                List<object> shipToParties = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ShipToTradeParty", "ram", null);
                // Applies the same schemeID-plus-isExtension gate as for URIID, through esi.
                List<object> globalIds = RT.Axis(shipToParties, context, "child", "name", "GlobalID", "ram", new XFunc[] { eia ?? (eia = new XFunc(dzs.esi)) });
                return RT.Union(new List<object>[] { globalIds, RT.Empty() });
            }
            internal List<object> esi(EvalContext context) {
                bool matches = RT.EBV(RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null))
                    && RT.EBV(RT.Var(context, "isExtension"));
                return RT.B(matches);
            }
            internal List<object> esj(EvalContext context) {
                // Uses the same whole-token membership test as esf, against
                // ISO-6523-ICD-EXT-CODES; a schemeID of ' X1 ' normalizes to 'X1' and passes only
                // if ' X1 ' occurs in the list.
                bool valid = RT.EBV(RT.Call(context, "not", new List<object>[] { RT.Call(context, "contains", new List<object>[] { RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null) }), RT.S(" ") }) }))
                    && RT.EBV(RT.Call(context, "contains", new List<object>[] { RT.Var(context, "ISO-6523-ICD-EXT-CODES"), RT.Call(context, "concat", new List<object>[] { RT.S(" "), RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null) }), RT.S(" ") }) }));
                return RT.B(valid);
            }
            internal List<object> esk(EvalContext context) {
                return RT.Call(context, "name", new List<object>[0]);
            }
            internal List<object> esl(EvalContext context) {
                // Collects every node of the document so that AttachmentBinaryObject is matched at
                // any depth.
                List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                // esm keeps attachments only while isExtension is true; the variable is read per
                // node, so when it is false the result is empty.
                List<object> attachments = RT.Axis(allNodes, context, "child", "name", "AttachmentBinaryObject", "ram", new XFunc[] { eif ?? (eif = new XFunc(dzs.esm)) });
                return RT.Union(new List<object>[] { attachments, RT.Empty() });
            }
            internal List<object> esm(EvalContext context) {
                return RT.Var(context, "isExtension");
            }
            internal List<object> esn(EvalContext context) {
                // Returns the context node itself when eso accepts its mimeCode, otherwise an
                // empty sequence, so an allowed attachment shows up as a non-empty result.
                return RT.Filter(RT.Dot(context), context, new XFunc[] { eih ?? (eih = new XFunc(dzs.eso)) });
            }
            internal List<object> eso(EvalContext context) {
                // Each '=' is a general comparison. A missing mimeCode is an empty sequence, which
                // compares false with every literal, so such an attachment is not allowed. No
                // space normalization is applied, so a value with surrounding spaces fails.
                bool allowed = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "mimeCode", "", null), RT.S("application/pdf")))
                    || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "mimeCode", "", null), RT.S("image/png")))
                    || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "mimeCode", "", null), RT.S("image/jpeg")))
                    || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "mimeCode", "", null), RT.S("text/csv")))
                    || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "mimeCode", "", null), RT.S("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet")))
                    || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "mimeCode", "", null), RT.S("application/vnd.oasis.opendocument.spreadsheet")))
                    || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "mimeCode", "", null), RT.S("application/xml")));
                return RT.B(allowed);
            }
            internal List<object> esp(EvalContext context) {
                return RT.Call(context, "name", new List<object>[0]);
            }
            internal List<object> esq(EvalContext context) {
                // Returns the raw mimeCode attribute, which is empty when the attribute is absent.
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "mimeCode", "", null);
            }
            internal List<object> esr(EvalContext context) {
                // The isCVD predicate on the root CrossIndustryInvoice gates the whole path: when
                // it is false, no transaction is selected.
                List<object> invoice = RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", new XFunc[] { eil ?? (eil = new XFunc(dzs.ess)) });
                List<object> transaction = RT.Axis(invoice, context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                return RT.Union(new List<object>[] { transaction, RT.Empty() });
            }
            internal List<object> ess(EvalContext context) {
                return RT.Var(context, "isCVD");
            }
            internal List<object> est(EvalContext context) {
                // Runs with a SupplyChainTradeTransaction as the context and reaches products
                // through its line items; esu picks the marked ones.
                List<object> lineItems = RT.Axis(RT.Dot(context), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
                return RT.Axis(lineItems, context, "child", "name", "SpecifiedTradeProduct", "ram", new XFunc[] { ein ?? (ein = new XFunc(dzs.esu)) });
            }
            internal List<object> esu(EvalContext context) {
                // General comparisons are existential. A product passes if any ClassCode has
                // listID 'CVD' and any characteristic Description is 'cva', even when these sit in
                // different classification or characteristic elements.
                bool matches = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "DesignatedProductClassification", "ram", null), context, "child", "name", "ClassCode", "ram", null), context, "attribute", "name", "listID", "", null), RT.S("CVD")))
                    && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableProductCharacteristic", "ram", null), context, "child", "name", "Description", "ram", null), RT.S("cva")));
                return RT.B(matches);
            }
            internal List<object> esv(EvalContext context) {
                return RT.Call(context, "name", new List<object>[0]);
            }
            internal List<object> esw(EvalContext context) {
                return RT.Call(context, "name", new List<object>[0]);
            }
            internal List<object> esx(EvalContext context) {
                return RT.Call(context, "name", new List<object>[0]);
            }
            internal List<object> esy(EvalContext context) {
                // Selects every line-item product while isCVD holds, so eta and ete run on each
                // product, marked or not.
                List<object> invoice = RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", new XFunc[] { eis ?? (eis = new XFunc(dzs.esz)) });
                List<object> transaction = RT.Axis(invoice, context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                List<object> lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
                List<object> products = RT.Axis(lineItems, context, "child", "name", "SpecifiedTradeProduct", "ram", null);
                return RT.Union(new List<object>[] { products, RT.Empty() });
            }
            internal List<object> esz(EvalContext context) {
                return RT.Var(context, "isCVD");
            }
            internal List<object> eta(EvalContext context) {
                // Works as an implication. Products without a characteristic Description 'cva'
                // pass at once; otherwise exactly one ClassCode must carry listID 'CVD'. For
                // example, Description 'cva' with two CVD ClassCodes counts 2 and fails, and with
                // none it counts 0 and also fails.
                bool valid = RT.EBV(RT.Call(context, "not", new List<object>[] { RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableProductCharacteristic", "ram", null), context, "child", "name", "Description", "ram", null), RT.S("cva")) }))
                    || RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] {
                        RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "DesignatedProductClassification", "ram", null), context, "child", "name", "ClassCode", "ram", new XFunc[] { eiu ?? (eiu = new XFunc(dzs.etb)) })
                    }), RT.I(decimal.One)));
                return RT.B(valid);
            }
            internal List<object> etb(EvalContext context) {
                // Serves as the predicate for the count in eta and compares listID as it stands,
                // without space normalization.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null), RT.S("CVD"));
            }
            internal List<object> etc(EvalContext context) {
                return RT.Call(context, "name", new List<object>[0]);
            }
            internal List<object> etd(EvalContext context) {
                return RT.Call(context, "name", new List<object>[0]);
            }
            internal List<object> ete(EvalContext context) {
                // Is the converse of eta: if any ClassCode has listID 'CVD', exactly one
                // ApplicableProductCharacteristic may have Description 'cva', so two such
                // characteristics count 2 and fail.
                bool valid = RT.EBV(RT.Call(context, "not", new List<object>[] { RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "DesignatedProductClassification", "ram", null), context, "child", "name", "ClassCode", "ram", null), context, "attribute", "name", "listID", "", null), RT.S("CVD")) }))
                    || RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] {
                        RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableProductCharacteristic", "ram", new XFunc[] { eiy ?? (eiy = new XFunc(dzs.etf)) })
                    }), RT.I(decimal.One)));
                return RT.B(valid);
            }
            internal List<object> etf(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "Description", "ram", null), RT.S("cva"));
            }
            internal List<object> etg(EvalContext context) {
                return RT.Call(context, "name", new List<object>[0]);
            }
            internal List<object> eth(EvalContext context) {
                return RT.Call(context, "name", new List<object>[0]);
            }
            internal List<object> eti(EvalContext context) {
                // While isCVD is true, selects every ClassCode under every product, whatever its
                // listID, for etk and etm.
                List<object> invoice = RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", new XFunc[] { ejc ?? (ejc = new XFunc(dzs.etj)) });
                List<object> transaction = RT.Axis(invoice, context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                List<object> lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
                List<object> products = RT.Axis(lineItems, context, "child", "name", "SpecifiedTradeProduct", "ram", null);
                List<object> classifications = RT.Axis(products, context, "child", "name", "DesignatedProductClassification", "ram", null);
                List<object> classCodes = RT.Axis(classifications, context, "child", "name", "ClassCode", "ram", null);
                return RT.Union(new List<object>[] { classCodes, RT.Empty() });
            }
            internal List<object> etj(EvalContext context) {
                return RT.Var(context, "isCVD");
            }
            internal List<object> etk(EvalContext context) {
                // Checks the normalized listID as a whole token against UNTDID-7143-CVD-CODES,
                // built like esf: padded with spaces and rejected when it holds an inner space.
                bool valid = RT.EBV(RT.Call(context, "not", new List<object>[] { RT.Call(context, "contains", new List<object>[] { RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null) }), RT.S(" ") }) }))
                    && RT.EBV(RT.Call(context, "contains", new List<object>[] { RT.Var(context, "UNTDID-7143-CVD-CODES"), RT.Call(context, "concat", new List<object>[] { RT.S(" "), RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null) }), RT.S(" ") }) }));
                return RT.B(valid);
            }
            internal List<object> etl(EvalContext context) {
                return RT.Call(context, "name", new List<object>[0]);
            }
            internal List<object> etm(EvalContext context) {
                // Only ClassCodes whose normalized listID is 'CVD' are constrained; all others
                // pass. Unlike etb, listID is normalized here, so ' CVD ' also triggers the check.
                // The code text is trimmed and must then equal CVD-VEHICLE-CATEGORY.
                bool valid = RT.EBV(RT.Call(context, "not", new List<object>[] { RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null) }), RT.S("CVD")) }))
                    || RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Dot(context) }), RT.Var(context, "CVD-VEHICLE-CATEGORY")));
                return RT.B(valid);
            }
            internal List<object> etn(EvalContext context) {
                return RT.Call(context, "name", new List<object>[0]);
            }
            internal List<object> eto(EvalContext context) {
                List<object> invoice = RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", new XFunc[] { eji ?? (eji = new XFunc(dzs.etp)) });
                List<object> transaction = RT.Axis(invoice, context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                List<object> lineItems = RT.Axis(transaction, context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
                List<object> products = RT.Axis(lineItems, context, "child", "name", "SpecifiedTradeProduct", "ram", null);
                // Keeps only characteristics whose Description is 'cva', so that etr checks their
                // Value.
                List<object> characteristics = RT.Axis(products, context, "child", "name", "ApplicableProductCharacteristic", "ram", new XFunc[] { ejj ?? (ejj = new XFunc(dzs.etq)) });
                return RT.Union(new List<object>[] { characteristics, RT.Empty() });
            }
            internal List<object> etp(EvalContext context) {
                return RT.Var(context, "isCVD");
            }
            internal List<object> etq(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "Description", "ram", null), RT.S("cva"));
            }
            internal List<object> etr(EvalContext context) {
                // Uses a general comparison against CVA-CODES, so if the variable holds several
                // strings, a Value equal to any of them passes. A missing Value normalizes to an
                // empty string.
                return RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "Value", "ram", null) }), RT.Var(context, "CVA-CODES"));
            }
            internal List<object> ets(EvalContext context) {
                return RT.Call(context, "name", new List<object>[0]);
            }
            internal List<object> ett(EvalContext context) {
                return RT.Call(context, "name", new List<object>[0]);
            }
            internal List<object> etu(EvalContext context) {
                return RT.Call(context, "name", new List<object>[0]);
            }
            internal List<object> etv(EvalContext context) {
                // Selects the header agreement only while isCVD is true, as the context for etx
                // and eua.
                List<object> invoice = RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", new XFunc[] { ejp ?? (ejp = new XFunc(dzs.etw)) });
                List<object> transaction = RT.Axis(invoice, context, "child", "name", "SupplyChainTradeTransaction", "rsm", null);
                List<object> agreement = RT.Axis(transaction, context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null);
                return RT.Union(new List<object>[] { agreement, RT.Empty() });
            }
            internal List<object> etw(EvalContext context) {
                return RT.Var(context, "isCVD");
            }
            internal List<object> etx(EvalContext context) {
                List<object> contracts = RT.Axis(RT.Dot(context), context, "child", "name", "ContractReferencedDocument", "ram", null);
                // ety keeps contract IDs whose text is not blank, so a whitespace-only ID is not
                // counted.
                return RT.Axis(contracts, context, "child", "name", "IssuerAssignedID", "ram", new XFunc[] { ejr ?? (ejr = new XFunc(dzs.ety)) });
            }
            internal List<object> ety(EvalContext context) {
                // boolean() of a string is true only when the string is non-empty; for example, '
                // ' normalizes to '' and gives false.
                return RT.Call(context, "boolean", new List<object>[] { RT.Call(context, "normalize-space", new List<object>[] { RT.Dot(context) }) });
            }
            internal List<object> etz(EvalContext context) {
                return RT.Call(context, "name", new List<object>[0]);
            }
            internal List<object> eua(EvalContext context) {
                // eub keeps additional referenced documents that have TypeCode '50' and a
                // non-blank IssuerAssignedID.
                return RT.Axis(RT.Dot(context), context, "child", "name", "AdditionalReferencedDocument", "ram", new XFunc[] { eju ?? (eju = new XFunc(dzs.eub)) });
            }
            internal List<object> eub(EvalContext context) {
                // TypeCode is normalized first, so ' 50 ' also matches. The second operand's
                // effective boolean value is false for an empty string, which rejects blank IDs.
                bool matches = RT.EBV(RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null) }), RT.S("50")))
                    && RT.EBV(RT.Call(context, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "IssuerAssignedID", "ram", null) }));
                return RT.B(matches);
            }
            internal List<object> euc(EvalContext context) {
                return RT.Call(context, "name", new List<object>[0]);
            }
        }
    }
}
