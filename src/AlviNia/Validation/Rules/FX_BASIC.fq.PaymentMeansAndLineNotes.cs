/*
 * Evaluates XPath-style expressions over a CrossIndustryInvoice document; each method takes an
 * EvalContext and returns its result as a List<object>. Selector methods walk fixed child paths
 * from the document root to pick target elements, such as tax and prepaid totals, payment means
 * and their accounts, the tax currency code, and line items with their notes, prices and
 * allowances or charges. Count and comparison methods work relative to the context node, so their
 * results mean something only while the context sits on an element of the kind they inspect. Value
 * methods return an attribute or the node itself. Code-list methods check a variable's value
 * against FACTUR-X_BASIC_codedb.xml.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_BASIC : CompiledRuleSet
    {
        internal sealed partial class fq
        {
        /// <summary>
        /// Selects TaxTotalAmount elements under the header monetary summation whose currencyID
        /// equals the TaxCurrencyCode two levels up. The first parent step reaches the summation
        /// and the second reaches ApplicableHeaderTradeSettlement, which holds TaxCurrencyCode. For
        /// example, an amount with currencyID "EUR" is kept when TaxCurrencyCode is "EUR". If
        /// TaxCurrencyCode is absent, the comparison has nothing to match, so no amount is
        /// selected. Unioning with the empty sequence leaves the selection unchanged.
        /// </summary>
        internal List<object> nhy(EvalContext c1149){ return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1149), c1149, "child", "name", "CrossIndustryInvoice", "rsm", null), c1149, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1149, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c1149, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c1149, "child", "name", "TaxTotalAmount", "ram", new XFunc[] { (c2 => RT.Cmp("=", false, RT.Axis(RT.Dot(c2), c2, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(c2), c2, "parent", "kind", "node", "", null), c2, "parent", "kind", "node", "", null), c2, "child", "name", "TaxCurrencyCode", "ram", null))) }), RT.Empty()}); }
        /// <summary>
        /// Holds the same currency-match test as the inline predicate above, as a standalone
        /// method. It is true when the context amount's currencyID equals its grandparent's
        /// TaxCurrencyCode child, and false when either one is missing.
        /// </summary>
        internal List<object> nhz(EvalContext c1150){ return RT.Cmp("=", false, RT.Axis(RT.Dot(c1150), c1150, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(c1150), c1150, "parent", "kind", "node", "", null), c1150, "parent", "kind", "node", "", null), c1150, "child", "name", "TaxCurrencyCode", "ram", null)); }
        /// <summary>
        /// Returns the currencyID attribute of the context node. When the attribute is absent, the
        /// result is an empty sequence rather than an empty string.
        /// </summary>
        internal List<object> nia(EvalContext c1151){ return RT.Axis(RT.Dot(c1151), c1151, "attribute", "name", "currencyID", "", null); }

        /// <summary>
        /// Passes when the variable codeValue24 has zero string length, or when the code database
        /// contains a cl element with id 24 that has an enumeration whose value attribute equals
        /// the variable. Because C# || short-circuits, the code document is not read at all for an
        /// empty value. A value with no matching enumeration makes both sides false.
        /// </summary>
        internal List<object> nib(EvalContext c1152){ return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c1152, "string-length", new System.Collections.Generic.List<object>[]{RT.Var(c1152, "codeValue24")}), RT.I((decimal)0))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c1152, "document", new System.Collections.Generic.List<object>[]{RT.S("FACTUR-X_BASIC_codedb.xml")}), c1152, null), c1152, "child", "name", "codedb", "", null), c1152, "child", "name", "cl", "", new XFunc[] { (c1153 => RT.Cmp("=", false, RT.Axis(RT.Dot(c1153), c1153, "attribute", "name", "id", "", null), RT.I((decimal)24))) }), c1152, "child", "name", "enumeration", "", new XFunc[] { (c1154 => RT.Cmp("=", false, RT.Axis(RT.Dot(c1154), c1154, "attribute", "name", "value", "", null), RT.Var(c1154, "codeValue24"))) }))); }
        /// <summary>
        /// Predicate on a cl element: its id attribute must equal the integer 24, so a list with id
        /// 18 is filtered out here.
        /// </summary>
        internal List<object> nic(EvalContext c1153){ return RT.Cmp("=", false, RT.Axis(RT.Dot(c1153), c1153, "attribute", "name", "id", "", null), RT.I((decimal)24)); }
        /// <summary>
        /// Predicate on an enumeration element: its value attribute must equal the variable
        /// codeValue24, which is read from this predicate's own context.
        /// </summary>
        internal List<object> nid(EvalContext c1154){ return RT.Cmp("=", false, RT.Axis(RT.Dot(c1154), c1154, "attribute", "name", "value", "", null), RT.Var(c1154, "codeValue24")); }

        /// <summary>
        /// Selects the TotalPrepaidAmount elements of the header monetary summation. Unlike the
        /// tax-total selection, no currency filter is applied, so every such element is included.
        /// </summary>
        internal List<object> nie(EvalContext c1155){ return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1155), c1155, "child", "name", "CrossIndustryInvoice", "rsm", null), c1155, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1155, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c1155, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c1155, "child", "name", "TotalPrepaidAmount", "ram", null), RT.Empty()}); }
        /// <summary>
        /// Returns the currencyID attribute of the context node, or an empty sequence when the
        /// attribute is absent.
        /// </summary>
        internal List<object> nif(EvalContext c1156){ return RT.Axis(RT.Dot(c1156), c1156, "attribute", "name", "currencyID", "", null); }

        /// <summary>
        /// Selects every SpecifiedTradeSettlementPaymentMeans element under the header settlement.
        /// The count tests that follow read their children.
        /// </summary>
        internal List<object> nig(EvalContext c1157){ return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1157), c1157, "child", "name", "CrossIndustryInvoice", "rsm", null), c1157, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1157, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c1157, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), RT.Empty()}); }
        /// <summary>
        /// True only when the context has exactly one TypeCode child. Zero children give a count of
        /// 0 and two give 2, and both fail.
        /// </summary>
        internal List<object> nih(EvalContext c1158){ return RT.Cmp("=", false, RT.Call(c1158, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c1158), c1158, "child", "name", "TypeCode", "ram", null)}), RT.I((decimal)1)); }
        /// <summary>
        /// Allows at most one PayeePartyCreditorFinancialAccount child. Zero passes, so the account
        /// is optional, but two or more fail.
        /// </summary>
        internal List<object> nii(EvalContext c1159){ return RT.Cmp("<=", false, RT.Call(c1159, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c1159), c1159, "child", "name", "PayeePartyCreditorFinancialAccount", "ram", null)}), RT.I((decimal)1)); }
        /// <summary>
        /// Selects the IBANID of each payee account across all payment means, without filtering.
        /// </summary>
        internal List<object> nij(EvalContext c1160){ return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1160), c1160, "child", "name", "CrossIndustryInvoice", "rsm", null), c1160, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1160, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c1160, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), c1160, "child", "name", "PayeePartyCreditorFinancialAccount", "ram", null), c1160, "child", "name", "IBANID", "ram", null), RT.Empty()}); }
        /// <summary>
        /// Returns the schemeID attribute of the context node, or an empty sequence if it is
        /// missing.
        /// </summary>
        internal List<object> nik(EvalContext c1161){ return RT.Axis(RT.Dot(c1161), c1161, "attribute", "name", "schemeID", "", null); }
        /// <summary>
        /// Selects the ProprietaryID of each payee account under every payment means.
        /// </summary>
        internal List<object> nil(EvalContext c1162){ return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1162), c1162, "child", "name", "CrossIndustryInvoice", "rsm", null), c1162, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1162, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c1162, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), c1162, "child", "name", "PayeePartyCreditorFinancialAccount", "ram", null), c1162, "child", "name", "ProprietaryID", "ram", null), RT.Empty()}); }
        /// <summary>
        /// Returns the schemeID attribute of the context ProprietaryID.
        /// </summary>
        internal List<object> nim(EvalContext c1163){ return RT.Axis(RT.Dot(c1163), c1163, "attribute", "name", "schemeID", "", null); }
        /// <summary>
        /// Selects the PayerPartyDebtorFinancialAccount elements of all payment means.
        /// </summary>
        internal List<object> nin(EvalContext c1164){ return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1164), c1164, "child", "name", "CrossIndustryInvoice", "rsm", null), c1164, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1164, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c1164, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), c1164, "child", "name", "PayerPartyDebtorFinancialAccount", "ram", null), RT.Empty()}); }
        /// <summary>
        /// Requires exactly one IBANID child of the context node. An account with none or with two
        /// fails.
        /// </summary>
        internal List<object> nio(EvalContext c1165){ return RT.Cmp("=", false, RT.Call(c1165, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c1165), c1165, "child", "name", "IBANID", "ram", null)}), RT.I((decimal)1)); }
        /// <summary>
        /// Selects the IBANID elements inside payer debtor accounts.
        /// </summary>
        internal List<object> nip(EvalContext c1166){ return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1166), c1166, "child", "name", "CrossIndustryInvoice", "rsm", null), c1166, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1166, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c1166, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), c1166, "child", "name", "PayerPartyDebtorFinancialAccount", "ram", null), c1166, "child", "name", "IBANID", "ram", null), RT.Empty()}); }
        /// <summary>
        /// Returns the schemeID attribute of the context IBANID.
        /// </summary>
        internal List<object> niq(EvalContext c1167){ return RT.Axis(RT.Dot(c1167), c1167, "attribute", "name", "schemeID", "", null); }
        /// <summary>
        /// Selects the TypeCode elements of every payment means.
        /// </summary>
        internal List<object> nir(EvalContext c1168){ return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1168), c1168, "child", "name", "CrossIndustryInvoice", "rsm", null), c1168, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1168, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c1168, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), c1168, "child", "name", "TypeCode", "ram", null), RT.Empty()}); }
        /// <summary>
        /// Returns the context node itself, so the selected TypeCode is the value checked.
        /// </summary>
        internal List<object> nis(EvalContext c1169){ return RT.Dot(c1169); }

        /// <summary>
        /// Same pattern as the id-24 check, but it tests the variable codeValue18 against the cl
        /// element whose id is 18. An empty value passes without loading the document. A non-empty
        /// value passes only if a matching enumeration exists.
        /// </summary>
        internal List<object> nit(EvalContext c1170){ return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c1170, "string-length", new System.Collections.Generic.List<object>[]{RT.Var(c1170, "codeValue18")}), RT.I((decimal)0))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c1170, "document", new System.Collections.Generic.List<object>[]{RT.S("FACTUR-X_BASIC_codedb.xml")}), c1170, null), c1170, "child", "name", "codedb", "", null), c1170, "child", "name", "cl", "", new XFunc[] { (c1171 => RT.Cmp("=", false, RT.Axis(RT.Dot(c1171), c1171, "attribute", "name", "id", "", null), RT.I((decimal)18))) }), c1170, "child", "name", "enumeration", "", new XFunc[] { (c1172 => RT.Cmp("=", false, RT.Axis(RT.Dot(c1172), c1172, "attribute", "name", "value", "", null), RT.Var(c1172, "codeValue18"))) }))); }
        /// <summary>
        /// Keeps only the cl element whose id attribute equals 18.
        /// </summary>
        internal List<object> niu(EvalContext c1171){ return RT.Cmp("=", false, RT.Axis(RT.Dot(c1171), c1171, "attribute", "name", "id", "", null), RT.I((decimal)18)); }
        /// <summary>
        /// Keeps an enumeration whose value attribute equals the variable codeValue18.
        /// </summary>
        internal List<object> niv(EvalContext c1172){ return RT.Cmp("=", false, RT.Axis(RT.Dot(c1172), c1172, "attribute", "name", "value", "", null), RT.Var(c1172, "codeValue18")); }
        /// <summary>
        /// Selects the TaxCurrencyCode elements directly under ApplicableHeaderTradeSettlement.
        /// </summary>
        internal List<object> niw(EvalContext c1173){ return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1173), c1173, "child", "name", "CrossIndustryInvoice", "rsm", null), c1173, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1173, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c1173, "child", "name", "TaxCurrencyCode", "ram", null), RT.Empty()}); }
        /// <summary>
        /// Returns the context TaxCurrencyCode node itself as the value to check.
        /// </summary>
        internal List<object> nix(EvalContext c1174){ return RT.Dot(c1174); }

        /// <summary>
        /// Code-list test for the variable codeValue17 against the cl element with id 17. It uses
        /// the same empty-value shortcut and enumeration lookup as the other code-list checks.
        /// </summary>
        internal List<object> niy(EvalContext c1175){ return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c1175, "string-length", new System.Collections.Generic.List<object>[]{RT.Var(c1175, "codeValue17")}), RT.I((decimal)0))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c1175, "document", new System.Collections.Generic.List<object>[]{RT.S("FACTUR-X_BASIC_codedb.xml")}), c1175, null), c1175, "child", "name", "codedb", "", null), c1175, "child", "name", "cl", "", new XFunc[] { (c1176 => RT.Cmp("=", false, RT.Axis(RT.Dot(c1176), c1176, "attribute", "name", "id", "", null), RT.I((decimal)17))) }), c1175, "child", "name", "enumeration", "", new XFunc[] { (c1177 => RT.Cmp("=", false, RT.Axis(RT.Dot(c1177), c1177, "attribute", "name", "value", "", null), RT.Var(c1177, "codeValue17"))) }))); }
        /// <summary>
        /// Filters cl elements down to those whose id equals 17.
        /// </summary>
        internal List<object> niz(EvalContext c1176){ return RT.Cmp("=", false, RT.Axis(RT.Dot(c1176), c1176, "attribute", "name", "id", "", null), RT.I((decimal)17)); }
        /// <summary>
        /// Matches an enumeration whose value attribute equals the variable codeValue17.
        /// </summary>
        internal List<object> nja(EvalContext c1177){ return RT.Cmp("=", false, RT.Axis(RT.Dot(c1177), c1177, "attribute", "name", "value", "", null), RT.Var(c1177, "codeValue17")); }
        /// <summary>
        /// Selects every IncludedSupplyChainTradeLineItem of the transaction. The next four counts
        /// each apply to one line item.
        /// </summary>
        internal List<object> njb(EvalContext c1178){ return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Root(c1178), c1178, "child", "name", "CrossIndustryInvoice", "rsm", null), c1178, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1178, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), RT.Empty()}); }
        /// <summary>
        /// A line needs exactly one AssociatedDocumentLineDocument child.
        /// </summary>
        internal List<object> njc(EvalContext c1179){ return RT.Cmp("=", false, RT.Call(c1179, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c1179), c1179, "child", "name", "AssociatedDocumentLineDocument", "ram", null)}), RT.I((decimal)1)); }
        /// <summary>
        /// A line needs exactly one SpecifiedTradeProduct child.
        /// </summary>
        internal List<object> njd(EvalContext c1180){ return RT.Cmp("=", false, RT.Call(c1180, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c1180), c1180, "child", "name", "SpecifiedTradeProduct", "ram", null)}), RT.I((decimal)1)); }
        /// <summary>
        /// A line needs exactly one SpecifiedLineTradeAgreement child.
        /// </summary>
        internal List<object> nje(EvalContext c1181){ return RT.Cmp("=", false, RT.Call(c1181, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c1181), c1181, "child", "name", "SpecifiedLineTradeAgreement", "ram", null)}), RT.I((decimal)1)); }
        /// <summary>
        /// A line needs exactly one SpecifiedLineTradeDelivery child.
        /// </summary>
        internal List<object> njf(EvalContext c1182){ return RT.Cmp("=", false, RT.Call(c1182, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c1182), c1182, "child", "name", "SpecifiedLineTradeDelivery", "ram", null)}), RT.I((decimal)1)); }
        /// <summary>
        /// Selects the AssociatedDocumentLineDocument of every line item.
        /// </summary>
        internal List<object> njg(EvalContext c1183){ return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1183), c1183, "child", "name", "CrossIndustryInvoice", "rsm", null), c1183, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1183, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1183, "child", "name", "AssociatedDocumentLineDocument", "ram", null), RT.Empty()}); }
        /// <summary>
        /// The line document must carry exactly one LineID.
        /// </summary>
        internal List<object> njh(EvalContext c1184){ return RT.Cmp("=", false, RT.Call(c1184, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c1184), c1184, "child", "name", "LineID", "ram", null)}), RT.I((decimal)1)); }
        /// <summary>
        /// The line document may carry at most one IncludedNote. Zero notes pass and two fail.
        /// </summary>
        internal List<object> nji(EvalContext c1185){ return RT.Cmp("<=", false, RT.Call(c1185, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c1185), c1185, "child", "name", "IncludedNote", "ram", null)}), RT.I((decimal)1)); }
        /// <summary>
        /// Selects the IncludedNote elements within line documents.
        /// </summary>
        internal List<object> njj(EvalContext c1186){ return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1186), c1186, "child", "name", "CrossIndustryInvoice", "rsm", null), c1186, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1186, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1186, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c1186, "child", "name", "IncludedNote", "ram", null), RT.Empty()}); }
        /// <summary>
        /// A note must have exactly one Content child. An empty note gives a count of 0 and fails.
        /// </summary>
        internal List<object> njk(EvalContext c1187){ return RT.Cmp("=", false, RT.Call(c1187, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c1187), c1187, "child", "name", "Content", "ram", null)}), RT.I((decimal)1)); }
        /// <summary>
        /// Selects the SubjectCode elements of line notes.
        /// </summary>
        internal List<object> njl(EvalContext c1188){ return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1188), c1188, "child", "name", "CrossIndustryInvoice", "rsm", null), c1188, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1188, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1188, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c1188, "child", "name", "IncludedNote", "ram", null), c1188, "child", "name", "SubjectCode", "ram", null), RT.Empty()}); }
        /// <summary>
        /// Calls the true function with no arguments, so the result holds for any selected node.
        /// </summary>
        internal List<object> njm(EvalContext c1189){ return RT.Call(c1189, "true", new System.Collections.Generic.List<object>[0]); }
        /// <summary>
        /// Selects the LineID elements of the line documents.
        /// </summary>
        internal List<object> njn(EvalContext c1190){ return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1190), c1190, "child", "name", "CrossIndustryInvoice", "rsm", null), c1190, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1190, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1190, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c1190, "child", "name", "LineID", "ram", null), RT.Empty()}); }
        /// <summary>
        /// Returns the schemeID attribute of the context LineID.
        /// </summary>
        internal List<object> njo(EvalContext c1191){ return RT.Axis(RT.Dot(c1191), c1191, "attribute", "name", "schemeID", "", null); }
        /// <summary>
        /// Selects the SpecifiedLineTradeAgreement of each line item.
        /// </summary>
        internal List<object> njp(EvalContext c1192){ return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1192), c1192, "child", "name", "CrossIndustryInvoice", "rsm", null), c1192, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1192, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1192, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), RT.Empty()}); }
        /// <summary>
        /// The agreement needs exactly one NetPriceProductTradePrice child.
        /// </summary>
        internal List<object> njq(EvalContext c1193){ return RT.Cmp("=", false, RT.Call(c1193, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c1193), c1193, "child", "name", "NetPriceProductTradePrice", "ram", null)}), RT.I((decimal)1)); }
        /// <summary>
        /// Selects the GrossPriceProductTradePrice elements under line agreements.
        /// </summary>
        internal List<object> njr(EvalContext c1194){ return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1194), c1194, "child", "name", "CrossIndustryInvoice", "rsm", null), c1194, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1194, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1194, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c1194, "child", "name", "GrossPriceProductTradePrice", "ram", null), RT.Empty()}); }
        /// <summary>
        /// The gross price must contain exactly one ChargeAmount.
        /// </summary>
        internal List<object> njs(EvalContext c1195){ return RT.Cmp("=", false, RT.Call(c1195, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c1195), c1195, "child", "name", "ChargeAmount", "ram", null)}), RT.I((decimal)1)); }

        /// <summary>
        /// Counts only the AppliedTradeAllowanceCharge children whose ChargeIndicator/Indicator
        /// equals the string "false", and allows at most one. For example, one "false" entry plus
        /// any number of "true" entries passes, while two "false" entries give a count of 2 and
        /// fail.
        /// </summary>
        internal List<object> njt(EvalContext c1196){ return RT.Cmp("<=", false, RT.Call(c1196, "count", new System.Collections.Generic.List<object>[]{RT.Axis(RT.Dot(c1196), c1196, "child", "name", "AppliedTradeAllowanceCharge", "ram", new XFunc[] { (c1197 => RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1197), c1197, "child", "name", "ChargeIndicator", "ram", null), c1197, "child", "name", "Indicator", "udt", null), RT.S("false"))) })}), RT.I((decimal)1)); }
        /// <summary>
        /// True when the context's ChargeIndicator/Indicator equals "false". An entry with no
        /// Indicator has nothing to compare and is false.
        /// </summary>
        internal List<object> nju(EvalContext c1197){ return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1197), c1197, "child", "name", "ChargeIndicator", "ram", null), c1197, "child", "name", "Indicator", "udt", null), RT.S("false")); }

        /// <summary>
        /// Selects gross-price AppliedTradeAllowanceCharge elements that pass njw. The filter
        /// delegate is created on first use and cached in ljm, so later calls reuse it.
        /// </summary>
        internal List<object> njv(EvalContext c1198){ return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1198), c1198, "child", "name", "CrossIndustryInvoice", "rsm", null), c1198, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1198, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1198, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c1198, "child", "name", "GrossPriceProductTradePrice", "ram", null), c1198, "child", "name", "AppliedTradeAllowanceCharge", "ram", new XFunc[] { ljm ?? (ljm = new XFunc(jpd.njw)) }), RT.Empty()}); }
        /// <summary>
        /// True only when the indicator equals neither "false" nor "true", so it picks out entries
        /// whose indicator is some other value or is missing. For example, "TRUE" in upper case
        /// passes both not checks, because the comparison is against the exact strings.
        /// </summary>
        internal List<object> njw(EvalContext c1199){ return RT.B(RT.EBV(RT.Call(c1199, "not", new System.Collections.Generic.List<object>[]{RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1199), c1199, "child", "name", "ChargeIndicator", "ram", null), c1199, "child", "name", "Indicator", "udt", null), RT.S("false"))})) && RT.EBV(RT.Call(c1199, "not", new System.Collections.Generic.List<object>[]{RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1199), c1199, "child", "name", "ChargeIndicator", "ram", null), c1199, "child", "name", "Indicator", "udt", null), RT.S("true"))}))); }

        /// <summary>
        /// Constant true result for the selection above.
        /// </summary>
        internal List<object> njx(EvalContext c1200){ return RT.Call(c1200, "true", new System.Collections.Generic.List<object>[0]); }
        /// <summary>
        /// Selects gross-price AppliedTradeAllowanceCharge elements whose indicator is "false",
        /// using njz as the filter. The delegate is cached in ljp after its first creation.
        /// </summary>
        internal List<object> njy(EvalContext c1201){ return RT.Union(new System.Collections.Generic.List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1201), c1201, "child", "name", "CrossIndustryInvoice", "rsm", null), c1201, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c1201, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1201, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c1201, "child", "name", "GrossPriceProductTradePrice", "ram", null), c1201, "child", "name", "AppliedTradeAllowanceCharge", "ram", new XFunc[] { ljp ?? (ljp = new XFunc(jpd.njz)) }), RT.Empty()}); }
        /// <summary>
        /// Filter used by the selection above: the indicator text must equal "false". An entry with
        /// "true" or with no indicator is excluded.
        /// </summary>
        internal List<object> njz(EvalContext c1202){ return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1202), c1202, "child", "name", "ChargeIndicator", "ram", null), c1202, "child", "name", "Indicator", "udt", null), RT.S("false")); }
        }
    }
}
