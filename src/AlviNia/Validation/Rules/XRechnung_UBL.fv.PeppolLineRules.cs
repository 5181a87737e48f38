/*
 * Evaluates line-level selections and checks over UBL invoices and credit notes; every method
 * takes an EvalContext and returns a List<object>. Some methods select nodes: lines, line period
 * dates, price allowances, base quantities and tax category IDs. Others test each selected node,
 * and some are predicates passed as XFunc filters, built on first use and then reused from a
 * field. Date tests climb from a line's period date to the document element and compare it with
 * the document-level period. The amount methods each yield a value with a default, and one method
 * combines named variables into a slack call.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
    internal partial class XRechnung_UBL : CompiledRuleSet
    {
        internal sealed partial class fv
        {
            /// <summary>
            /// Path ./cac:PaymentMandate/cbc:ID from the context node; it yields an empty result
            /// when there is no mandate.
            /// </summary>
            internal List<object> aikr(EvalContext c91)
            {
                return RT.Axis(RT.Axis(RT.Dot(c91), c91, "child", "name", "PaymentMandate", "cac"), c91, "child", "name", "ID", "cbc");
            }

            /// <summary>
            /// Selects line-level InvoicePeriod/StartDate nodes in both invoices and credit notes.
            /// The Invoice or CreditNote step carries a predicate (aikt or aiku), so it keeps only
            /// lines of documents that have their own InvoicePeriod/StartDate. That keeps the
            /// header date used by aikv from being empty. Each predicate delegate is created once
            /// and then cached in its field.
            /// </summary>
            internal List<object> aiks(EvalContext c92)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c92), c92, "descendant-or-self", "kind", "node", ""), c92, "child", "name", "Invoice", "ubl-invoice", new XFunc[] { ahyt ?? (ahyt = new XFunc(ahvf.aikt)) }), c92, "child", "name", "InvoiceLine", "cac"), c92, "child", "name", "InvoicePeriod", "cac"), c92, "child", "name", "StartDate", "cbc"), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c92), c92, "descendant-or-self", "kind", "node", ""), c92, "child", "name", "CreditNote", "ubl-creditnote", new XFunc[] { ahyu ?? (ahyu = new XFunc(ahvf.aiku)) }), c92, "child", "name", "CreditNoteLine", "cac"), c92, "child", "name", "InvoicePeriod", "cac"), c92, "child", "name", "StartDate", "cbc") });
            }

            /// <summary>
            /// Predicate for aiks: true when the document element has an InvoicePeriod/StartDate
            /// child.
            /// </summary>
            internal List<object> aikt(EvalContext c93)
            {
                return RT.Axis(RT.Axis(RT.Dot(c93), c93, "child", "name", "InvoicePeriod", "cac"), c93, "child", "name", "StartDate", "cbc");
            }

            /// <summary>
            /// Same path as aikt, used as the CreditNote predicate in aiks.
            /// </summary>
            internal List<object> aiku(EvalContext c94)
            {
                return RT.Axis(RT.Axis(RT.Dot(c94), c94, "child", "name", "InvoicePeriod", "cac"), c94, "child", "name", "StartDate", "cbc");
            }

            /// <summary>
            /// Test for a line StartDate: its text as xs:date must be on or after the document
            /// StartDate. From a node chosen by aiks, three parent steps pass InvoicePeriod and the
            /// line and reach the Invoice or CreditNote element. For example, a line start of 2
            /// March against a header start of 1 March passes.
            /// </summary>
            internal List<object> aikv(EvalContext c95)
            {
                return RT.Cmp(">=", false, RT.Call(c95, "xs:date", new List<object>[] { RT.Axis(RT.Dot(c95), c95, "child", "kind", "text", "") }), RT.Call(c95, "xs:date", new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c95), c95, "parent", "kind", "node", ""), c95, "parent", "kind", "node", ""), c95, "parent", "kind", "node", ""), c95, "child", "name", "InvoicePeriod", "cac"), c95, "child", "name", "StartDate", "cbc") }));
            }

            /// <summary>
            /// Counterpart of aiks for EndDate: line-level InvoicePeriod/EndDate in invoices and
            /// credit notes, kept only where the document has its own InvoicePeriod/EndDate
            /// (predicates aikx and aiky).
            /// </summary>
            internal List<object> aikw(EvalContext c96)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c96), c96, "descendant-or-self", "kind", "node", ""), c96, "child", "name", "Invoice", "ubl-invoice", new XFunc[] { ahyx ?? (ahyx = new XFunc(ahvf.aikx)) }), c96, "child", "name", "InvoiceLine", "cac"), c96, "child", "name", "InvoicePeriod", "cac"), c96, "child", "name", "EndDate", "cbc"), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c96), c96, "descendant-or-self", "kind", "node", ""), c96, "child", "name", "CreditNote", "ubl-creditnote", new XFunc[] { ahyy ?? (ahyy = new XFunc(ahvf.aiky)) }), c96, "child", "name", "CreditNoteLine", "cac"), c96, "child", "name", "InvoicePeriod", "cac"), c96, "child", "name", "EndDate", "cbc") });
            }

            /// <summary>
            /// Predicate for aikw on Invoice: the document has InvoicePeriod/EndDate.
            /// </summary>
            internal List<object> aikx(EvalContext c97)
            {
                return RT.Axis(RT.Axis(RT.Dot(c97), c97, "child", "name", "InvoicePeriod", "cac"), c97, "child", "name", "EndDate", "cbc");
            }

            /// <summary>
            /// Same path as aikx, used as the CreditNote predicate in aikw.
            /// </summary>
            internal List<object> aiky(EvalContext c98)
            {
                return RT.Axis(RT.Axis(RT.Dot(c98), c98, "child", "name", "InvoicePeriod", "cac"), c98, "child", "name", "EndDate", "cbc");
            }

            /// <summary>
            /// Mirror of aikv: the line EndDate must be on or before the document EndDate, which is
            /// reached by the same three parent steps.
            /// </summary>
            internal List<object> aikz(EvalContext c99)
            {
                return RT.Cmp("<=", false, RT.Call(c99, "xs:date", new List<object>[] { RT.Axis(RT.Dot(c99), c99, "child", "kind", "text", "") }), RT.Call(c99, "xs:date", new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c99), c99, "parent", "kind", "node", ""), c99, "parent", "kind", "node", ""), c99, "parent", "kind", "node", ""), c99, "child", "name", "InvoicePeriod", "cac"), c99, "child", "name", "EndDate", "cbc") }));
            }

            /// <summary>
            /// Selects every InvoiceLine and CreditNoteLine at any depth. Nested sub-lines with
            /// those names are included too.
            /// </summary>
            internal List<object> aila(EvalContext c100)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Root(c100), c100, "descendant-or-self", "kind", "node", ""), c100, "child", "name", "InvoiceLine", "cac"), RT.Axis(RT.Axis(RT.Root(c100), c100, "descendant-or-self", "kind", "node", ""), c100, "child", "name", "CreditNoteLine", "cac") });
            }

            /// <summary>
            /// Line net amount as xs:decimal, or 0 when cbc:LineExtensionAmount is absent.
            /// </summary>
            internal List<object> ailb(EvalContext c101)
            {
                return (RT.EBV(RT.Axis(RT.Dot(c101), c101, "child", "name", "LineExtensionAmount", "cbc")) ? RT.Call(c101, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c101), c101, "child", "name", "LineExtensionAmount", "cbc") }) : RT.I(0m));
            }

            /// <summary>
            /// Line quantity, chosen by document type. When the root's child is Invoice it uses
            /// InvoicedQuantity, otherwise CreditedQuantity. A missing quantity defaults to 1, so a
            /// line without one counts as a single unit.
            /// </summary>
            internal List<object> ailc(EvalContext c102)
            {
                return RT.EBV(RT.Axis(RT.Root(c102), c102, "child", "name", "Invoice", "ubl-invoice")) ? (RT.EBV(RT.Axis(RT.Dot(c102), c102, "child", "name", "InvoicedQuantity", "cbc")) ? RT.Call(c102, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c102), c102, "child", "name", "InvoicedQuantity", "cbc") }) : RT.I(1m)) : (RT.EBV(RT.Axis(RT.Dot(c102), c102, "child", "name", "CreditedQuantity", "cbc")) ? RT.Call(c102, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c102), c102, "child", "name", "CreditedQuantity", "cbc") }) : RT.I(1m));
            }

            /// <summary>
            /// Price amount from cac:Price/cbc:PriceAmount, or 0 when absent.
            /// </summary>
            internal List<object> aild(EvalContext c103)
            {
                return (RT.EBV(RT.Axis(RT.Axis(RT.Dot(c103), c103, "child", "name", "Price", "cac"), c103, "child", "name", "PriceAmount", "cbc")) ? RT.Call(c103, "xs:decimal", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c103), c103, "child", "name", "Price", "cac"), c103, "child", "name", "PriceAmount", "cbc") }) : RT.I(0m));
            }

            /// <summary>
            /// Base quantity, used as a divisor. It is taken only when present and not equal to 0,
            /// otherwise 1. For example, a BaseQuantity of 0 yields 1 rather than a zero divisor.
            /// </summary>
            internal List<object> aile(EvalContext c104)
            {
                return (RT.EBV(RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Dot(c104), c104, "child", "name", "Price", "cac"), c104, "child", "name", "BaseQuantity", "cbc")) && RT.EBV(RT.Cmp("!=", false, RT.Call(c104, "xs:decimal", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c104), c104, "child", "name", "Price", "cac"), c104, "child", "name", "BaseQuantity", "cbc") }), RT.I(0m))))) ? RT.Call(c104, "xs:decimal", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c104), c104, "child", "name", "Price", "cac"), c104, "child", "name", "BaseQuantity", "cbc") }) : RT.I(1m));
            }

            /// <summary>
            /// Sum of allowance amounts, rounded to two decimals. Only AllowanceCharge children
            /// with ChargeIndicator 'false' count. The sum is multiplied by 10 twice, rounded and
            /// divided by 100. For example, 1.005 + 2.333 = 3.338 becomes 333.8, then 334, then
            /// 3.34. With no allowance, the result is 0.
            /// </summary>
            internal List<object> ailf(EvalContext c105)
            {
                return (RT.EBV(RT.Axis(RT.Dot(c105), c105, "child", "name", "AllowanceCharge", "cac", new XFunc[] { ahzg ?? (ahzg = new XFunc(ahvf.ailg)) })) ? RT.Arith("div", RT.Call(c105, "round", new List<object>[] { RT.Arith("*", RT.Arith("*", RT.Call(c105, "sum", new List<object>[] { RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(c105), c105, "child", "name", "AllowanceCharge", "cac", new XFunc[] { ahzh ?? (ahzh = new XFunc(ahvf.ailh)) }), c105, "child", "name", "Amount", "cbc"), c105, ahzi ?? (ahzi = new XFunc(ahvf.aili)), null) }), RT.I(10m)), RT.I(10m)) }), RT.I(100m)) : RT.I(0m));
            }

            /// <summary>
            /// Outer predicate for ailf: at least one allowance exists. normalize-space lets '
            /// false ' match.
            /// </summary>
            internal List<object> ailg(EvalContext c106)
            {
                return RT.Cmp("=", false, RT.Call(c106, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(c106), c106, "child", "name", "ChargeIndicator", "cbc") }), RT.S("false"));
            }

            /// <summary>
            /// Inner predicate for ailf: the same allowance filter, applied to the nodes whose
            /// Amount is summed.
            /// </summary>
            internal List<object> ailh(EvalContext c107)
            {
                return RT.Cmp("=", false, RT.Call(c107, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(c107), c107, "child", "name", "ChargeIndicator", "cbc") }), RT.S("false"));
            }

            /// <summary>
            /// Converts each Amount node to xs:decimal before it is summed.
            /// </summary>
            internal List<object> aili(EvalContext c108)
            {
                return RT.Call(c108, "xs:decimal", new List<object>[] { RT.Dot(c108) });
            }

            /// <summary>
            /// Same rounding as ailf, applied to charges, meaning ChargeIndicator 'true'.
            /// </summary>
            internal List<object> ailj(EvalContext c109)
            {
                return (RT.EBV(RT.Axis(RT.Dot(c109), c109, "child", "name", "AllowanceCharge", "cac", new XFunc[] { ahzk ?? (ahzk = new XFunc(ahvf.ailk)) })) ? RT.Arith("div", RT.Call(c109, "round", new List<object>[] { RT.Arith("*", RT.Arith("*", RT.Call(c109, "sum", new List<object>[] { RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(c109), c109, "child", "name", "AllowanceCharge", "cac", new XFunc[] { ahzl ?? (ahzl = new XFunc(ahvf.aill)) }), c109, "child", "name", "Amount", "cbc"), c109, ahzm ?? (ahzm = new XFunc(ahvf.ailm)), null) }), RT.I(10m)), RT.I(10m)) }), RT.I(100m)) : RT.I(0m));
            }

            /// <summary>
            /// Outer predicate for ailj: at least one charge exists.
            /// </summary>
            internal List<object> ailk(EvalContext c110)
            {
                return RT.Cmp("=", false, RT.Call(c110, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(c110), c110, "child", "name", "ChargeIndicator", "cbc") }), RT.S("true"));
            }

            /// <summary>
            /// Inner predicate for ailj, selecting the charges whose Amount is summed.
            /// </summary>
            internal List<object> aill(EvalContext c111)
            {
                return RT.Cmp("=", false, RT.Call(c111, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(c111), c111, "child", "name", "ChargeIndicator", "cbc") }), RT.S("true"));
            }

            /// <summary>
            /// Decimal conversion of each charge Amount.
            /// </summary>
            internal List<object> ailm(EvalContext c112)
            {
                return RT.Call(c112, "xs:decimal", new List<object>[] { RT.Dot(c112) });
            }

            /// <summary>
            /// Passes lineExtensionAmount, the value quantity × (priceAmount div baseQuantity) +
            /// chargesTotal − allowancesTotal, and slackValue to u:slack. Division binds before the
            /// sums. For example, quantity 3, price 10, base 2, charges 1 and allowances 0.5 give 3
            /// × 5 + 1 − 0.5 = 15.5.
            /// </summary>
            internal List<object> ailn(EvalContext c113)
            {
                return RT.Call(c113, "u:slack", new List<object>[] { RT.Var(c113, "lineExtensionAmount"), RT.Arith("-", RT.Arith("+", RT.Arith("*", RT.Var(c113, "quantity"), RT.Arith("div", RT.Var(c113, "priceAmount"), RT.Var(c113, "baseQuantity"))), RT.Var(c113, "chargesTotal")), RT.Var(c113, "allowancesTotal")), RT.Var(c113, "slackValue") });
            }

            /// <summary>
            /// Passes when there is no Price/BaseQuantity or when it is greater than 0.
            /// </summary>
            internal List<object> ailo(EvalContext c114)
            {
                return RT.B(RT.EBV(RT.Call(c114, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c114), c114, "child", "name", "Price", "cac"), c114, "child", "name", "BaseQuantity", "cbc") })) || RT.EBV(RT.Cmp(">", false, RT.Call(c114, "xs:decimal", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c114), c114, "child", "name", "Price", "cac"), c114, "child", "name", "BaseQuantity", "cbc") }), RT.I(0m))));
            }

            /// <summary>
            /// Passes when the line has no DocumentReference, or when its DocumentTypeCode equals
            /// the string '130'.
            /// </summary>
            internal List<object> ailp(EvalContext c115)
            {
                return RT.B(RT.EBV(RT.Call(c115, "not", new List<object>[] { RT.Axis(RT.Dot(c115), c115, "child", "name", "DocumentReference", "cac") })) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c115), c115, "child", "name", "DocumentReference", "cac"), c115, "child", "name", "DocumentTypeCode", "cbc"), RT.S("130"))));
            }

            /// <summary>
            /// Selects allowance or charge elements nested inside any cac:Price.
            /// </summary>
            internal List<object> ailq(EvalContext c116)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Root(c116), c116, "descendant-or-self", "kind", "node", ""), c116, "child", "name", "Price", "cac"), c116, "child", "name", "AllowanceCharge", "cac"), RT.Empty() });
            }

            /// <summary>
            /// Filter for price-level allowances (ChargeIndicator 'false').
            /// </summary>
            internal List<object> ailr(EvalContext c117)
            {
                return RT.Cmp("=", false, RT.Call(c117, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(c117), c117, "child", "name", "ChargeIndicator", "cbc") }), RT.S("false"));
            }

            /// <summary>
            /// Passes when BaseAmount is absent. Otherwise the parent Price's PriceAmount must
            /// equal BaseAmount minus Amount. For example, a BaseAmount of 12 and an Amount of 2
            /// require a PriceAmount of 10.
            /// </summary>
            internal List<object> ails(EvalContext c118)
            {
                return RT.B(RT.EBV(RT.Call(c118, "not", new List<object>[] { RT.Axis(RT.Dot(c118), c118, "child", "name", "BaseAmount", "cbc") })) || RT.EBV(RT.Cmp("=", false, RT.Call(c118, "xs:decimal", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c118), c118, "parent", "kind", "node", ""), c118, "child", "name", "PriceAmount", "cbc") }), RT.Arith("-", RT.Call(c118, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c118), c118, "child", "name", "BaseAmount", "cbc") }), RT.Call(c118, "xs:decimal", new List<object>[] { RT.Axis(RT.Dot(c118), c118, "child", "name", "Amount", "cbc") })))));
            }

            /// <summary>
            /// Selects every Price/BaseQuantity that carries a unitCode attribute (predicate ailu).
            /// </summary>
            internal List<object> ailt(EvalContext c119)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Root(c119), c119, "descendant-or-self", "kind", "node", ""), c119, "child", "name", "Price", "cac"), c119, "child", "name", "BaseQuantity", "cbc", new XFunc[] { ahzu ?? (ahzu = new XFunc(ahvf.ailu)) }), RT.Empty() });
            }

            /// <summary>
            /// Predicate for ailt: the unitCode attribute exists.
            /// </summary>
            internal List<object> ailu(EvalContext c120)
            {
                return RT.Axis(RT.Dot(c120), c120, "attribute", "name", "unitCode", "");
            }

            /// <summary>
            /// From a BaseQuantity, two parent steps reach the line. The test passes when the line
            /// has an InvoicedQuantity or a CreditedQuantity.
            /// </summary>
            internal List<object> ailv(EvalContext c121)
            {
                return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c121), c121, "parent", "kind", "node", ""), c121, "parent", "kind", "node", ""), c121, "child", "name", "InvoicedQuantity", "cbc")) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c121), c121, "parent", "kind", "node", ""), c121, "parent", "kind", "node", ""), c121, "child", "name", "CreditedQuantity", "cbc")));
            }

            /// <summary>
            /// Picks the line's quantity node for the BaseQuantity context. It uses
            /// InvoicedQuantity when the root's child is Invoice, otherwise CreditedQuantity.
            /// </summary>
            internal List<object> ailw(EvalContext c122)
            {
                return RT.EBV(RT.Axis(RT.Root(c122), c122, "child", "name", "Invoice", "ubl-invoice")) ? RT.Axis(RT.Axis(RT.Axis(RT.Dot(c122), c122, "parent", "kind", "node", ""), c122, "parent", "kind", "node", ""), c122, "child", "name", "InvoicedQuantity", "cbc") : RT.Axis(RT.Axis(RT.Axis(RT.Dot(c122), c122, "parent", "kind", "node", ""), c122, "parent", "kind", "node", ""), c122, "child", "name", "CreditedQuantity", "cbc");
            }

            /// <summary>
            /// Passes when hasQuantity is false, or when the BaseQuantity unitCode equals the
            /// unitCode of the node held in quantity.
            /// </summary>
            internal List<object> ailx(EvalContext c123)
            {
                return RT.B(RT.EBV(RT.Call(c123, "not", new List<object>[] { RT.Var(c123, "hasQuantity") })) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(c123), c123, "attribute", "name", "unitCode", ""), RT.Axis(RT.Filter(RT.Var(c123, "quantity"), c123, null), c123, "attribute", "name", "unitCode", ""))));
            }

            /// <summary>
            /// Selects the document element, whether Invoice or CreditNote.
            /// </summary>
            internal List<object> aily(EvalContext c124)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Root(c124), c124, "child", "name", "Invoice", "ubl"), RT.Axis(RT.Root(c124), c124, "child", "name", "CreditNote", "cn") });
            }

            /// <summary>
            /// Fixed sequence of eight category code strings.
            /// </summary>
            internal List<object> ailz(EvalContext c125)
            {
                return RT.Seq(new List<object>[] { RT.S("S"), RT.S("Z"), RT.S("E"), RT.S("AE"), RT.S("K"), RT.S("G"), RT.S("L"), RT.S("M") });
            }

            /// <summary>
            /// Supplier PartyTaxScheme/CompanyID values that contain non-whitespace (predicate
            /// aimb).
            /// </summary>
            internal List<object> aima(EvalContext c126)
            {
                return RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c126), c126, "child", "name", "AccountingSupplierParty", "cac"), c126, "child", "name", "Party", "cac"), c126, "child", "name", "PartyTaxScheme", "cac"), c126, "child", "name", "CompanyID", "cbc", new XFunc[] { aiab ?? (aiab = new XFunc(ahvf.aimb)) });
            }

            /// <summary>
            /// True when the value is not empty after whitespace is normalized.
            /// </summary>
            internal List<object> aimb(EvalContext c127)
            {
                return RT.Call(c127, "boolean", new List<object>[] { RT.Call(c127, "normalize-space", new List<object>[] { RT.Dot(c127) }) });
            }

            /// <summary>
            /// Tax category IDs of allowances under a VAT scheme, filtered by aimd.
            /// </summary>
            internal List<object> aimc(EvalContext c128)
            {
                return RT.Axis(RT.Axis(RT.Axis(RT.Dot(c128), c128, "child", "name", "AllowanceCharge", "cac"), c128, "child", "name", "TaxCategory", "cac"), c128, "child", "name", "ID", "cbc", new XFunc[] { aiad ?? (aiad = new XFunc(ahvf.aimd)) });
            }

            /// <summary>
            /// Requires both conditions: the enclosing AllowanceCharge has ChargeIndicator 'false',
            /// and a following sibling TaxScheme has the ID 'VAT'.
            /// </summary>
            internal List<object> aimd(EvalContext c129)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c129), c129, "ancestor", "name", "AllowanceCharge", "cac"), c129, "child", "name", "ChargeIndicator", "cbc"), RT.S("false"))) && RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c129), c129, "following-sibling", "name", "TaxScheme", "cac"), c129, "child", "name", "ID", "cbc"), RT.S("VAT"))));
            }

            /// <summary>
            /// Tax category IDs of allowances, with no tax-scheme condition.
            /// </summary>
            internal List<object> aime(EvalContext c130)
            {
                return RT.Axis(RT.Axis(RT.Axis(RT.Dot(c130), c130, "child", "name", "AllowanceCharge", "cac"), c130, "child", "name", "TaxCategory", "cac"), c130, "child", "name", "ID", "cbc", new XFunc[] { aiaf ?? (aiaf = new XFunc(ahvf.aimf)) });
            }

            /// <summary>
            /// Predicate for aime: the enclosing AllowanceCharge is an allowance.
            /// </summary>
            internal List<object> aimf(EvalContext c131)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c131), c131, "ancestor", "name", "AllowanceCharge", "cac"), c131, "child", "name", "ChargeIndicator", "cbc"), RT.S("false"));
            }

            /// <summary>
            /// Tax category IDs of charges, filtered by aimh.
            /// </summary>
            internal List<object> aimg(EvalContext c132)
            {
                return RT.Axis(RT.Axis(RT.Axis(RT.Dot(c132), c132, "child", "name", "AllowanceCharge", "cac"), c132, "child", "name", "TaxCategory", "cac"), c132, "child", "name", "ID", "cbc", new XFunc[] { aiah ?? (aiah = new XFunc(ahvf.aimh)) });
            }

            /// <summary>
            /// Predicate for aimg: the enclosing AllowanceCharge has ChargeIndicator 'true'.
            /// </summary>
            internal List<object> aimh(EvalContext c133)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c133), c133, "ancestor", "name", "AllowanceCharge", "cac"), c133, "child", "name", "ChargeIndicator", "cbc"), RT.S("true"));
            }
        }
    }
}
