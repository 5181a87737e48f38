/*
 * Evaluates the XPath-style parts of validation rules over the ApplicableHeaderTradeSettlement of
 * a CrossIndustryInvoice document. The parts are node selectors that pick the elements a rule
 * applies to, boolean tests run against each picked node, and value readers that return one
 * attribute or the node itself. The TaxTotalAmount selectors attach a predicate method as a
 * filter; each predicate delegate is created on first use and kept in a field for later calls. The
 * code-list tests read a variable named codeValueNN from the evaluation context and look it up in
 * FACTUR-X_BASIC-WL_codedb.xml, so that variable must be bound before the test runs. Every method
 * takes the EvalContext and returns its result as a List<object> sequence.
 */
#pragma warning disable 1591

namespace AlviNia.Validation.Rules
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Xml.XPath;

    internal partial class FX_BASICWL : CompiledRuleSet
    {

        internal sealed partial class fp
        {

            /// <summary>
            /// Selects the TaxTotalAmount elements under the header monetary summation whose
            /// currencyID matches neither the invoice currency code nor the tax currency code. The
            /// jnr predicate does the matching.
            /// </summary>
            [SpecialName()]
            internal List<object> jnq(EvalContext context)
            {
                // The predicate delegate is built once and stored in ihh, so later evaluations
                // reuse it and don't allocate a new XFunc each time.
                return RT.Union(new List<object>[] {
                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), context, "child", "name", "TaxTotalAmount", "ram", new XFunc[] {
                                ihh ?? (ihh = new XFunc(hcn.jnr))
                }), 
                RT.Empty() });
            }

            /// <summary>
            /// Predicate for jnq, evaluated with a TaxTotalAmount as the current node. The two
            /// parent steps climb from TaxTotalAmount through
            /// SpecifiedTradeSettlementHeaderMonetarySummation to ApplicableHeaderTradeSettlement,
            /// which holds the currency code elements.
            /// </summary>
            [SpecialName()]
            internal List<object> jnr(EvalContext context)
            {
                // Built as not(@currencyID = ../../InvoiceCurrencyCode) and not(@currencyID =
                // ../../TaxCurrencyCode). The C# && skips the second comparison once the first is
                // false. Example: currencyID USD, InvoiceCurrencyCode EUR and TaxCurrencyCode USD
                // give true and then false, so that amount is not selected.
                return RT.B(RT.EBV(RT.Call(context, "not", new List<object>[] {
                                RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "parent", "kind", "node", "", null), context, "child", "name", "InvoiceCurrencyCode", "ram", null))
                })) && RT.EBV(RT.Call(context, "not", new List<object>[] {
                                RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "parent", "kind", "node", "", null), context, "child", "name", "TaxCurrencyCode", "ram", null))
                })));
            }

            /// <summary>
            /// Test that holds for any node it is applied to. It is built from the XPath true()
            /// function called with no arguments.
            /// </summary>
            [SpecialName()]
            internal List<object> jns(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects the TaxTotalAmount elements whose currencyID equals InvoiceCurrencyCode in
            /// the enclosing settlement. It uses jnu as the filter, cached in ihk.
            /// </summary>
            [SpecialName()]
            internal List<object> jnt(EvalContext context)
            {
                return RT.Union(new List<object>[] {
                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), context, "child", "name", "TaxTotalAmount", "ram", new XFunc[] {
                                ihk ?? (ihk = new XFunc(hcn.jnu))
                }), 
                RT.Empty() });
            }

            /// <summary>
            /// Filter for jnt, with a TaxTotalAmount as the current node. Example: currencyID EUR
            /// with InvoiceCurrencyCode EUR makes it true. USD against EUR makes it false, and the
            /// amount is left out.
            /// </summary>
            [SpecialName()]
            internal List<object> jnu(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "parent", "kind", "node", "", null), context, "child", "name", "InvoiceCurrencyCode", "ram", null));
            }

            /// <summary>
            /// Reads the currencyID attribute of the current node, for the amounts that jnt
            /// selects.
            /// </summary>
            [SpecialName()]
            internal List<object> jnv(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null);
            }

            /// <summary>
            /// Code-list test for the value in variable codeValue19. It is true when that value is
            /// empty, or when it appears as the value attribute of an enumeration in the cl element
            /// with id 19 inside FACTUR-X_BASIC-WL_codedb.xml.
            /// </summary>
            [SpecialName()]
            internal List<object> jnw(EvalContext context)
            {
                // The string-length check comes first and || short-circuits, so an empty value
                // passes without the code document being read. Example: a codeValue19 of length 0
                // equals zero and returns true at once. Otherwise the lookup decides, as a node
                // sequence that is true only if it holds at least one enumeration.
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] {
                                RT.Var(context, "codeValue19")
                    }), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] {
                                    RT.S("FACTUR-X_BASIC-WL_codedb.xml")
                        }), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[] {
                                ihn ?? (ihn = new XFunc(hcn.jnx))
                    }), context, "child", "name", "enumeration", "", new XFunc[] {
                                iho ?? (iho = new XFunc(hcn.jny))
                    })));
            }

            /// <summary>
            /// Filter on the cl elements: keeps the list whose id attribute equals 19.
            /// </summary>
            [SpecialName()]
            internal List<object> jnx(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(19m));
            }

            /// <summary>
            /// Filter on the enumeration elements: keeps the entries whose value attribute equals
            /// codeValue19.
            /// </summary>
            [SpecialName()]
            internal List<object> jny(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue19"));
            }

            /// <summary>
            /// Selects the TaxTotalAmount elements whose currencyID equals ../../TaxCurrencyCode.
            /// It is the tax-currency counterpart of jnt, with joa as the filter, cached in ihq.
            /// </summary>
            [SpecialName()]
            internal List<object> jnz(EvalContext context)
            {
                return RT.Union(new List<object>[] {
                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), context, "child", "name", "TaxTotalAmount", "ram", new XFunc[] {
                                ihq ?? (ihq = new XFunc(hcn.joa))
                }), 
                RT.Empty() });
            }

            /// <summary>
            /// Filter for jnz. Example: a TaxTotalAmount with currencyID USD passes when the
            /// TaxCurrencyCode two levels up is also USD.
            /// </summary>
            [SpecialName()]
            internal List<object> joa(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "parent", "kind", "node", "", null), context, "child", "name", "TaxCurrencyCode", "ram", null));
            }

            /// <summary>
            /// Reads currencyID from the amounts that jnz selects.
            /// </summary>
            [SpecialName()]
            internal List<object> joc(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null);
            }

            /// <summary>
            /// Same code-list test as jnw, but for variable codeValue20 against the cl with id 20.
            /// An empty value again passes without the code document being read.
            /// </summary>
            [SpecialName()]
            internal List<object> jod(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] {
                                RT.Var(context, "codeValue20")
                    }), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] {
                                    RT.S("FACTUR-X_BASIC-WL_codedb.xml")
                        }), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[] {
                                iht ?? (iht = new XFunc(hcn.joe))
                    }), context, "child", "name", "enumeration", "", new XFunc[] {
                                ihu ?? (ihu = new XFunc(hcn.jof))
                    })));
            }

            /// <summary>
            /// Filter on the cl elements: keeps the list whose id is 20.
            /// </summary>
            [SpecialName()]
            internal List<object> joe(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(20m));
            }

            /// <summary>
            /// Filter on the enumeration entries: keeps the one whose value attribute equals
            /// codeValue20.
            /// </summary>
            [SpecialName()]
            internal List<object> jof(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue20"));
            }

            /// <summary>
            /// Selects TotalPrepaidAmount under the header monetary summation. There is no filter,
            /// so each such element becomes a rule target.
            /// </summary>
            [SpecialName()]
            internal List<object> jog(EvalContext context)
            {
                return RT.Union(new List<object>[] {
                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), context, "child", "name", "TotalPrepaidAmount", "ram", null), 
                RT.Empty()});
            }

            /// <summary>
            /// Reads the currencyID attribute of the selected TotalPrepaidAmount.
            /// </summary>
            [SpecialName()]
            internal List<object> joh(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "", null);
            }

            /// <summary>
            /// Selects each SpecifiedTradeSettlementPaymentMeans in the header settlement, the
            /// nodes that the counting tests joj and jok are written against.
            /// </summary>
            [SpecialName()]
            internal List<object> joi(EvalContext context)
            {
                return RT.Union(new List<object>[] {
                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), 
                RT.Empty()});
            }

            [SpecialName()]
            internal List<object> joj(EvalContext context)
            {
                // Requires exactly one TypeCode child. Example: zero or two TypeCode elements give
                // counts of 0 or 2, neither equals 1, so the test is false.
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null)
                    }), RT.I(decimal.One));
            }

            [SpecialName()]
            internal List<object> jok(EvalContext context)
            {
                // Allows at most one PayeePartyCreditorFinancialAccount: a count of 0 or 1 passes,
                // and 2 fails.
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "PayeePartyCreditorFinancialAccount", "ram", null)
                    }), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects IBANID under the payee creditor account of each payment means. The reader
            /// that follows takes its schemeID.
            /// </summary>
            [SpecialName()]
            internal List<object> jol(EvalContext context)
            {
                return RT.Union(new List<object>[] {
                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), context, "child", "name", "PayeePartyCreditorFinancialAccount", "ram", null), context, "child", "name", "IBANID", "ram", null), 
                RT.Empty()});
            }

            [SpecialName()]
            internal List<object> jom(EvalContext context)
            {
                // Reads the schemeID attribute of the current node.
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Selects ProprietaryID under the payee creditor account, the second identifier form
            /// beside IBANID.
            /// </summary>
            [SpecialName()]
            internal List<object> jon(EvalContext context)
            {
                return RT.Union(new List<object>[] {
                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), context, "child", "name", "PayeePartyCreditorFinancialAccount", "ram", null), context, "child", "name", "ProprietaryID", "ram", null), 
                RT.Empty()});
            }

            [SpecialName()]
            internal List<object> joo(EvalContext context)
            {
                // Reads schemeID from the selected ProprietaryID.
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Selects the PayerPartyDebtorFinancialAccount of each payment means. The count test
            /// that follows is written against it.
            /// </summary>
            [SpecialName()]
            internal List<object> jop(EvalContext context)
            {
                return RT.Union(new List<object>[] {
                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), context, "child", "name", "PayerPartyDebtorFinancialAccount", "ram", null), 
                RT.Empty()});
            }

            [SpecialName()]
            internal List<object> joq(EvalContext context)
            {
                // Requires exactly one IBANID child in the debtor account. Example: an account
                // with no IBANID gives a count of 0, and the test is false.
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] {
                                RT.Axis(RT.Dot(context), context, "child", "name", "IBANID", "ram", null)
                    }), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects IBANID under the payer debtor account, the node whose schemeID is read next.
            /// </summary>
            [SpecialName()]
            internal List<object> jor(EvalContext context)
            {
                return RT.Union(new List<object>[] {
                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), context, "child", "name", "PayerPartyDebtorFinancialAccount", "ram", null), context, "child", "name", "IBANID", "ram", null), 
                RT.Empty()});
            }

            [SpecialName()]
            internal List<object> jos(EvalContext context)
            {
                // Reads schemeID from the debtor account's IBANID.
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Selects the TypeCode of each payment means as the node to check against a code list.
            /// </summary>
            [SpecialName()]
            internal List<object> jot(EvalContext context)
            {
                return RT.Union(new List<object>[] {
                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", null), context, "child", "name", "TypeCode", "ram", null), 
                RT.Empty()});
            }

            [SpecialName()]
            internal List<object> jou(EvalContext context)
            {
                // Returns the current node itself, so the selected element's own content is the
                // value that gets checked.
                return RT.Dot(context);
            }

            [SpecialName()]
            internal List<object> jov(EvalContext context)
            {
                // Code-list test for codeValue12 against the cl with id 12. An empty value passes
                // before the document lookup runs.
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] {
                                RT.Var(context, "codeValue12")
                    }), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] {
                                    RT.S("FACTUR-X_BASIC-WL_codedb.xml")
                        }), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[] {
                                iil ?? (iil = new XFunc(hcn.jow))
                    }), context, "child", "name", "enumeration", "", new XFunc[] {
                                iim ?? (iim = new XFunc(hcn.jox))
                    })));
            }

            [SpecialName()]
            internal List<object> jow(EvalContext context)
            {
                // Filter on the cl elements: keeps the list whose id is 12.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(12m));
            }

            [SpecialName()]
            internal List<object> jox(EvalContext context)
            {
                // Filter on the enumeration entries: keeps the one whose value attribute equals
                // codeValue12.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue12"));
            }

            [SpecialName()]
            internal List<object> joy(EvalContext context)
            {
                // Selects the TaxCurrencyCode directly under ApplicableHeaderTradeSettlement, the
                // same element the tax-amount filters compare against.
                return RT.Union(new List<object>[] {
                RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "TaxCurrencyCode", "ram", null), 
                RT.Empty()});
            }

            [SpecialName()]
            internal List<object> joz(EvalContext context)
            {
                // Returns the selected TaxCurrencyCode node itself as the value to check.
                return RT.Dot(context);
            }

            [SpecialName()]
            internal List<object> jpa(EvalContext context)
            {
                // Code-list test for codeValue11 against the cl with id 11. It follows the same
                // empty-passes-first order as the other lookups.
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] {
                                RT.Var(context, "codeValue11")
                    }), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] {
                                    RT.S("FACTUR-X_BASIC-WL_codedb.xml")
                        }), context, null), context, "child", "name", "codedb", "", null), context, "child", "name", "cl", "", new XFunc[] {
                                iiq ?? (iiq = new XFunc(hcn.jpb))
                    }), context, "child", "name", "enumeration", "", new XFunc[] {
                                iir ?? (iir = new XFunc(hcn.jpc))
                    })));
            }

            [SpecialName()]
            internal List<object> jpb(EvalContext context)
            {
                // Filter on the cl elements: keeps the list whose id is 11.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(11m));
            }

            [SpecialName()]
            internal List<object> jpc(EvalContext context)
            {
                // Filter on the enumeration entries: keeps the one whose value attribute equals
                // codeValue11.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue11"));
            }
        }

    }

}

#pragma warning restore 1591
