/*
 * Evaluates path expressions over an invoice document for this rule set. It walks from the
 * document root through CrossIndustryInvoice, SupplyChainTradeTransaction and
 * ApplicableHeaderTradeSettlement to the SpecifiedTradeSettlementHeaderMonetarySummation element,
 * selects its amount children and reads each amount's currencyID attribute. Some TaxTotalAmount
 * selections are filtered by predicates that compare currencyID with the settlement's
 * InvoiceCurrencyCode or TaxCurrencyCode, reached by climbing two parents from the amount.
 * Code-value checks look up the context variables codeValue7 and codeValue8 among the enumerations
 * of an external code database document. Predicate delegates are built on first use and kept in
 * instance fields, so later calls reuse them.
 */
using System.Collections.Generic;
using System.Linq;
using IO = System.IO;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_MINIMUM : CompiledRuleSet
    {
        internal sealed partial class fn
        {
            private static List<object> SummationNode(EvalContext context)
            {
                // Starts from RT.Root rather than the context node, so the same summation elements
                // are selected wherever the caller currently stands in the document.
                return RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null);
            }

            private static List<object> CurrencyIdOf(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null);
            }

            /// <summary>
            /// Climbs two parent steps before taking the named child, so it reaches the settlement
            /// element only when the context is an element two levels beneath it, such as a
            /// TaxTotalAmount inside the monetary summation.
            /// </summary>
            private static List<object> SettlementChild(EvalContext context, string name)
            {
                return RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "parent", "kind", "node", "", null), context, "child", "name", name, "ram", null);
            }

            internal List<object> hbs(EvalContext context)
            {
                // The union with an empty sequence adds no nodes, so the result consists of the
                // DuePayableAmount children of the summation.
                return RT.Union(new List<object>[] { RT.Axis(SummationNode(context), context, "child", "name", "DuePayableAmount", "ram", null), RT.Empty() });
            }

            internal List<object> hbt(EvalContext context)
            {
                return CurrencyIdOf(context);
            }

            internal List<object> hbu(EvalContext context)
            {
                return RT.Union(new List<object>[] { RT.Axis(SummationNode(context), context, "child", "name", "GrandTotalAmount", "ram", null), RT.Empty() });
            }

            internal List<object> hbv(EvalContext context)
            {
                return CurrencyIdOf(context);
            }

            internal List<object> hbw(EvalContext context)
            {
                return RT.Union(new List<object>[] { RT.Axis(SummationNode(context), context, "child", "name", "TaxBasisTotalAmount", "ram", null), RT.Empty() });
            }

            internal List<object> hbx(EvalContext context)
            {
                return CurrencyIdOf(context);
            }

            internal List<object> hby(EvalContext context)
            {
                // The predicate is created once and cached in fxu; every later call reuses the
                // same delegate instead of allocating a new one.
                XFunc predicate = fxu ?? (fxu = new XFunc(eud.hbz));
                // Only TaxTotalAmount elements accepted by the predicate are kept.
                List<object> taxTotals = RT.Axis(SummationNode(context), context, "child", "name", "TaxTotalAmount", "ram", new XFunc[] { predicate });
                return RT.Union(new List<object>[] { taxTotals, RT.Empty() });
            }

            internal List<object> hbz(EvalContext context)
            {
                // Both tests must hold: the currencyID must match neither the invoice currency nor
                // the tax currency, and when it equals the invoice currency the && skips the
                // second comparison. Example: currencyID USD with invoice currency EUR and tax
                // currency EUR gives true.
                bool differs = RT.EBV(RT.Call(context, "not", new List<object>[] { RT.Cmp("=", false, CurrencyIdOf(context), SettlementChild(context, "InvoiceCurrencyCode")) }))
                    && RT.EBV(RT.Call(context, "not", new List<object>[] { RT.Cmp("=", false, CurrencyIdOf(context), SettlementChild(context, "TaxCurrencyCode")) }));
                return RT.B(differs);
            }

            internal List<object> hca(EvalContext context)
            {
                // Calls the true function with no arguments, so the result is constant whatever
                // the context.
                return RT.Call(context, "true", new List<object>[0]);
            }

            internal List<object> hcb(EvalContext context)
            {
                // Same caching pattern as hby, this time storing the delegate in fxx.
                XFunc predicate = fxx ?? (fxx = new XFunc(eud.hcc));
                List<object> taxTotals = RT.Axis(SummationNode(context), context, "child", "name", "TaxTotalAmount", "ram", new XFunc[] { predicate });
                return RT.Union(new List<object>[] { taxTotals, RT.Empty() });
            }

            internal List<object> hcc(EvalContext context)
            {
                // Used as a predicate: keeps a tax total whose currencyID equals the invoice
                // currency code of the enclosing settlement.
                return RT.Cmp("=", false, CurrencyIdOf(context), SettlementChild(context, "InvoiceCurrencyCode"));
            }

            internal List<object> hcd(EvalContext context)
            {
                return CurrencyIdOf(context);
            }

            internal List<object> hce(EvalContext context)
            {
                bool valid;
                // An empty codeValue7 (string length zero) counts as valid without consulting the
                // code database; otherwise the value must appear in code list 7.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue7") }), RT.I(decimal.Zero))))
                {
                    XFunc listFilter = fya ?? (fya = new XFunc(eud.hcf));
                    XFunc valueFilter = fyb ?? (fyb = new XFunc(eud.hcg));
                    // The result is RT.EBV of the enumeration nodes that pass both filters, so the
                    // check depends on whether any enumeration matches.
                    valid = RT.EBV(CodeListEntries(context, listFilter, valueFilter));
                }
                else
                {
                    valid = true;
                }
                return RT.B(valid);
            }

            internal List<object> hcf(EvalContext context)
            {
                // Selects code list 7 by comparing the id attribute with the integer 7.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(7L)));
            }

            internal List<object> hcg(EvalContext context)
            {
                // Matches an enumeration whose value attribute equals codeValue7.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue7"));
            }

            internal List<object> hch(EvalContext context)
            {
                XFunc predicate = fyd ?? (fyd = new XFunc(eud.hci));
                List<object> taxTotals = RT.Axis(SummationNode(context), context, "child", "name", "TaxTotalAmount", "ram", new XFunc[] { predicate });
                return RT.Union(new List<object>[] { taxTotals, RT.Empty() });
            }

            internal List<object> hci(EvalContext context)
            {
                // Predicate counterpart of hcc for the tax currency code of the enclosing
                // settlement.
                return RT.Cmp("=", false, CurrencyIdOf(context), SettlementChild(context, "TaxCurrencyCode"));
            }

            internal List<object> hcj(EvalContext context)
            {
                return CurrencyIdOf(context);
            }

            internal List<object> hck(EvalContext context)
            {
                bool valid;
                // Same rule as hce but for codeValue8 checked against code list 8; an empty value
                // passes.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue8") }), RT.I(decimal.Zero))))
                {
                    XFunc listFilter = fyg ?? (fyg = new XFunc(eud.hcl));
                    XFunc valueFilter = fyh ?? (fyh = new XFunc(eud.hcm));
                    valid = RT.EBV(CodeListEntries(context, listFilter, valueFilter));
                }
                else
                {
                    valid = true;
                }
                return RT.B(valid);
            }

            internal List<object> hcl(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(8L)));
            }

            internal List<object> hcm(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue8"));
            }

            private static List<object> CodeListEntries(EvalContext context, XFunc listFilter, XFunc valueFilter)
            {
                // Reads the codedb root element of FACTUR-X_MINIMUM_codedb.xml through the
                // document function; RT.Filter is given no predicate here.
                List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_MINIMUM_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
                // Narrows to the cl lists accepted by listFilter, then returns their enumeration
                // children accepted by valueFilter, which callers pass to RT.EBV.
                List<object> codeLists = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { listFilter });
                return RT.Axis(codeLists, context, "child", "name", "enumeration", "", new XFunc[] { valueFilter });
            }
        }
    }
}
