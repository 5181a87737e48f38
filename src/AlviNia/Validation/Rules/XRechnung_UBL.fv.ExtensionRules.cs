/*
 * Each method here evaluates one XPath-style expression for the extension and CVD rules over a UBL
 * invoice against the node held by the EvalContext, and returns the result as a List<object>.
 * Selector methods such as aipz, aiqh, airb and airl start from the document root and filter with
 * a predicate method. Each predicate is wrapped in an XFunc that is created on first use, stored
 * in a field and reused on later calls. Test methods check schemeID values against space-padded
 * code lists, compare amounts, or return the context element's name(). aiqb and aiqc turn absent
 * amounts into 0, and aiqg reads amounts from context variables.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
    internal partial class XRechnung_UBL : CompiledRuleSet
    {
        internal sealed partial class fv
        {
            /// <summary>
            /// Converts the context node's cbc:LineExtensionAmount child to xs:decimal; the result
            /// is the value itself, not a boolean.
            /// </summary>
            internal List<object> aipv(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "LineExtensionAmount", "cbc", null)});
            }

            /// <summary>
            /// True when the context node has at least one cac:SubInvoiceLine child (count &gt; 0);
            /// with zero sub-lines it yields false.
            /// </summary>
            internal List<object> aipw(EvalContext context)
            {
                return RT.Cmp(">", false, RT.Call(context, "count", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "SubInvoiceLine", "cac", null)}), RT.I(0M));
            }

            /// <summary>
            /// Evaluates not(exists(//cac:SubInvoiceLine/cac:Item[aipy])), which is true when no
            /// sub-line item anywhere fails the one-tax-category test, and also true when the
            /// document has no sub-lines at all.
            /// </summary>
            internal List<object> aipx(EvalContext context)
            {
                List<object> subInvoiceLines = RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SubInvoiceLine", "cac", null);
                // The predicate delegate is built once and kept in aidy, so later evaluations
                // reuse the same XFunc instead of allocating a new one.
                XFunc predicate = aidy ?? (aidy = new XFunc(ahvf.aipy));
                // Only items for which aipy holds are kept; for example, an item with two
                // cac:ClassifiedTaxCategory children is kept and makes the outer result false.
                List<object> items = RT.Axis(subInvoiceLines, context, "child", "name", "Item", "cac", new XFunc[] { predicate });
                return RT.Call(context, "not", new List<object>[] { RT.Call(context, "exists", new List<object>[] { items }) });
            }

            /// <summary>
            /// Predicate for aipx: count(cac:ClassifiedTaxCategory) != 1, so both zero and two or
            /// more categories count as a violation.
            /// </summary>
            internal List<object> aipy(EvalContext context)
            {
                return RT.Cmp("!=", false, RT.Call(context, "count", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ClassifiedTaxCategory", "cac", null)}), RT.I(1M));
            }

            /// <summary>
            /// Selects every cac:LegalMonetaryTotal at any depth when $isExtension is true; when it
            /// is false the predicate rejects every candidate.
            /// </summary>
            internal List<object> aipz(EvalContext context)
            {
                List<object> nodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                XFunc predicate = aiea ?? (aiea = new XFunc(ahvf.aiqa));
                return RT.Union(new List<object>[] { RT.Axis(nodes, context, "child", "name", "LegalMonetaryTotal", "cac", new XFunc[] { predicate }), RT.Empty() });
            }

            /// <summary>
            /// Predicate for aipz that ignores the context node and returns $isExtension, so it
            /// keeps either all candidates or none.
            /// </summary>
            internal List<object> aiqa(EvalContext context)
            {
                return RT.Var(context, "isExtension");
            }

            /// <summary>
            /// Yields cbc:PrepaidAmount as xs:decimal, or 0 when that child is absent, so later
            /// arithmetic has a number to work with; a document without PrepaidAmount gives 0.
            /// </summary>
            internal List<object> aiqb(EvalContext context)
            {
                if (!RT.EBV(RT.Call(context, "exists", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "PrepaidAmount", "cbc", null)})))
                {
                    return RT.I(0M);
                }

                return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "PrepaidAmount", "cbc", null)});
            }

            /// <summary>
            /// Uses the same defaulting as aiqb, for cbc:PayableRoundingAmount: an absent element
            /// gives 0 and a present one is converted to xs:decimal.
            /// </summary>
            internal List<object> aiqc(EvalContext context)
            {
                if (!RT.EBV(RT.Call(context, "exists", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "PayableRoundingAmount", "cbc", null)})))
                {
                    return RT.I(0M);
                }

                return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "PayableRoundingAmount", "cbc", null)});
            }

            /// <summary>
            /// Sums the PaidAmount values of the cac:PrepaidPayment children of the context node's
            /// parent, and returns 0 when none of them carries a non-blank PaidAmount.
            /// </summary>
            internal List<object> aiqd(EvalContext context)
            {
                List<object> prepaidPayments = RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "PrepaidPayment", "cac", null);
                XFunc hasValue = aiee ?? (aiee = new XFunc(ahvf.aiqe));
                // The hasValue predicate (aiqe) drops PaidAmount elements that are empty or hold
                // only whitespace, so a lone <cbc:PaidAmount> </cbc:PaidAmount> still leads to the
                // 0 branch.
                List<object> paidAmounts = RT.Axis(prepaidPayments, context, "child", "name", "PaidAmount", "cbc", new XFunc[] { hasValue });
                if (!RT.EBV(RT.Call(context, "exists", new List<object>[] { paidAmounts })))
                {
                    return RT.I(0M);
                }

                // The payments are selected again here without the blank filter; aiqf converts
                // each payment's PaidAmount to decimal and sum adds them, so 10.00 and 5.50 give
                // 15.50.
                List<object> payments = RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "PrepaidPayment", "cac", null);
                XFunc amount = aief ?? (aief = new XFunc(ahvf.aiqf));
                return RT.Call(context, "sum", new List<object>[] { RT.FilterStep(payments, context, amount, null) });
            }

            /// <summary>
            /// Non-blank test: the string value with its whitespace collapsed is true only if at
            /// least one non-space character remains.
            /// </summary>
            internal List<object> aiqe(EvalContext context)
            {
                return RT.Call(context, "boolean", new List<object>[]{RT.Call(context, "normalize-space", new List<object>[]{RT.Call(context, "xs:string", new List<object>[]{RT.Dot(context)})})});
            }

            /// <summary>
            /// Per-payment step for aiqd: the PaidAmount child of the current cac:PrepaidPayment,
            /// converted to xs:decimal.
            /// </summary>
            internal List<object> aiqf(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "PaidAmount", "cbc", null)});
            }

            /// <summary>
            /// Compares PayableAmount − $payableroundingamount with TaxInclusiveAmount −
            /// $prepaidamount + $thirdpartyprepaidamount, each side rounded to two decimals first.
            /// </summary>
            internal List<object> aiqg(EvalContext context)
            {
                // Each side is multiplied by 10 twice, rounded and divided by 100. For example,
                // PayableAmount 100.004 with rounding 0 gives 10000.4 → 10000 → 100.00, which
                // equals TaxInclusiveAmount 120.00 minus prepaid 20.00 plus a third-party amount
                // of 0.
                return RT.Cmp("=", false, RT.Arith("div", RT.Call(context, "round", new List<object>[]{RT.Arith("*", RT.Arith("*", RT.Arith("-", RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "PayableAmount", "cbc", null)}), RT.Var(context, "payableroundingamount")), RT.I(10M)), RT.I(10M))}), RT.I(100M)), RT.Arith("div", RT.Call(context, "round", new List<object>[]{RT.Arith("*", RT.Arith("*", RT.Arith("+", RT.Arith("-", RT.Call(context, "xs:decimal", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "TaxInclusiveAmount", "cbc", null)}), RT.Var(context, "prepaidamount")), RT.Var(context, "thirdpartyprepaidamount")), RT.I(10M)), RT.I(10M))}), RT.I(100M)));
            }

            /// <summary>
            /// Selects every cbc:ID under any cac:PartyIdentification that carries a schemeID
            /// attribute, but only while $isExtension is true.
            /// </summary>
            internal List<object> aiqh(EvalContext context)
            {
                List<object> identifications = RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "PartyIdentification", "cac", null);
                XFunc predicate = aiei ?? (aiei = new XFunc(ahvf.aiqi));
                return RT.Union(new List<object>[] { RT.Axis(identifications, context, "child", "name", "ID", "cbc", new XFunc[] { predicate }), RT.Empty() });
            }

            /// <summary>
            /// Predicate for aiqh: schemeID must be present and $isExtension true. The if/else
            /// means a missing attribute gives false without reading the variable.
            /// </summary>
            internal List<object> aiqi(EvalContext context)
            {
                bool result;
                if (RT.EBV(RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null)))
                {
                    result = RT.EBV(RT.Var(context, "isExtension"));
                }
                else
                {
                    result = false;
                }

                return RT.B(result);
            }

            /// <summary>
            /// Accepts a schemeID that is a single code listed in $ISO-6523-ICD-EXT-CODES. It also
            /// accepts one that is exactly SEPA when the element sits inside
            /// cac:AccountingSupplierParty or cac:PayeeParty.
            /// </summary>
            internal List<object> aiqj(EvalContext context)
            {
                bool isListedCode;
                // A normalized schemeID that contains a space is rejected outright, because it
                // could otherwise match two neighbouring codes of the list at once.
                if (RT.EBV(RT.Call(context, "not", new List<object>[]{RT.Call(context, "contains", new List<object>[]{RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null)}), RT.S(" ")})})))
                {
                    // Padding with spaces on both sides makes the lookup whole-word. With a list
                    // holding 0088 but not 08, schemeID "0088" matches, while "08" does not
                    // because " 08 " is not a substring.
                    isListedCode = RT.EBV(RT.Call(context, "contains", new List<object>[]{RT.Var(context, "ISO-6523-ICD-EXT-CODES"), RT.Call(context, "concat", new List<object>[]{RT.S(" "), RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null)}), RT.S(" ")})}));
                }
                else
                {
                    isListedCode = false;
                }

                bool result;
                // The SEPA exception is tried only when the code-list test fails; a listed code
                // leads straight to true.
                if (!RT.EBV(RT.B(isListedCode)))
                {
                    bool isSepa;
                    if (RT.EBV(RT.Call(context, "not", new List<object>[]{RT.Call(context, "contains", new List<object>[]{RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null)}), RT.S(" ")})})))
                    {
                        // The containment is reversed here: " SEPA " must contain the padded
                        // schemeID. That holds only for the value SEPA itself, since any other
                        // value adds characters or leaves a gap that does not occur in " SEPA ".
                        isSepa = RT.EBV(RT.Call(context, "contains", new List<object>[]{RT.S(" SEPA "), RT.Call(context, "concat", new List<object>[]{RT.S(" "), RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null)}), RT.S(" ")})}));
                    }
                    else
                    {
                        isSepa = false;
                    }

                    bool sepaAllowed;
                    if (RT.EBV(RT.B(isSepa)))
                    {
                        bool inSupplierOrPayee;
                        // The supplier ancestor is tested first, and cac:PayeeParty only when it
                        // is absent, so either ancestor is enough.
                        if (!RT.EBV(RT.Axis(RT.Dot(context), context, "ancestor", "name", "AccountingSupplierParty", "cac", null)))
                        {
                            inSupplierOrPayee = RT.EBV(RT.Axis(RT.Dot(context), context, "ancestor", "name", "PayeeParty", "cac", null));
                        }
                        else
                        {
                            inSupplierOrPayee = true;
                        }

                        sepaAllowed = RT.EBV(RT.B(inSupplierOrPayee));
                    }
                    else
                    {
                        sepaAllowed = false;
                    }

                    result = RT.EBV(RT.B(sepaAllowed));
                }
                else
                {
                    result = true;
                }

                return RT.B(result);
            }

            /// <summary>
            /// Returns name() of the context node, its qualified element name as written.
            /// </summary>
            internal List<object> aiqk(EvalContext context)
            {
                return RT.Call(context, "name", new List<object>[0]);
            }

            /// <summary>
            /// Uses the same selection as aiqh, for cbc:CompanyID under cac:PartyLegalEntity: only
            /// elements with a schemeID, and only while $isExtension holds.
            /// </summary>
            internal List<object> aiql(EvalContext context)
            {
                List<object> legalEntities = RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "PartyLegalEntity", "cac", null);
                XFunc predicate = aiem ?? (aiem = new XFunc(ahvf.aiqm));
                return RT.Union(new List<object>[] { RT.Axis(legalEntities, context, "child", "name", "CompanyID", "cbc", new XFunc[] { predicate }), RT.Empty() });
            }

            /// <summary>
            /// Predicate for aiql, with the same logic as aiqi.
            /// </summary>
            internal List<object> aiqm(EvalContext context)
            {
                bool result;
                if (RT.EBV(RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null)))
                {
                    result = RT.EBV(RT.Var(context, "isExtension"));
                }
                else
                {
                    result = false;
                }

                return RT.B(result);
            }

            /// <summary>
            /// Code-list test without the SEPA alternative: true only when the normalized schemeID
            /// has no space and appears as a whole word in $ISO-6523-ICD-EXT-CODES.
            /// </summary>
            internal List<object> aiqn(EvalContext context)
            {
                bool result;
                if (RT.EBV(RT.Call(context, "not", new List<object>[]{RT.Call(context, "contains", new List<object>[]{RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null)}), RT.S(" ")})})))
                {
                    result = RT.EBV(RT.Call(context, "contains", new List<object>[]{RT.Var(context, "ISO-6523-ICD-EXT-CODES"), RT.Call(context, "concat", new List<object>[]{RT.S(" "), RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null)}), RT.S(" ")})}));
                }
                else
                {
                    result = false;
                }

                return RT.B(result);
            }

            /// <summary>
            /// name() of the context node, as in aiqk.
            /// </summary>
            internal List<object> aiqo(EvalContext context)
            {
                return RT.Call(context, "name", new List<object>[0]);
            }

            /// <summary>
            /// Selects cac:StandardItemIdentification/cbc:ID elements that have a schemeID, while
            /// $isExtension is true.
            /// </summary>
            internal List<object> aiqp(EvalContext context)
            {
                List<object> identifications = RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "StandardItemIdentification", "cac", null);
                XFunc predicate = aieq ?? (aieq = new XFunc(ahvf.aiqq));
                return RT.Union(new List<object>[] { RT.Axis(identifications, context, "child", "name", "ID", "cbc", new XFunc[] { predicate }), RT.Empty() });
            }

            /// <summary>
            /// Predicate for aiqp: schemeID present and $isExtension true.
            /// </summary>
            internal List<object> aiqq(EvalContext context)
            {
                bool result;
                if (RT.EBV(RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null)))
                {
                    result = RT.EBV(RT.Var(context, "isExtension"));
                }
                else
                {
                    result = false;
                }

                return RT.B(result);
            }

            /// <summary>
            /// Applies the same whole-word ISO 6523 code-list check as aiqn, here to an item
            /// identification scheme.
            /// </summary>
            internal List<object> aiqr(EvalContext context)
            {
                bool result;
                if (RT.EBV(RT.Call(context, "not", new List<object>[]{RT.Call(context, "contains", new List<object>[]{RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null)}), RT.S(" ")})})))
                {
                    result = RT.EBV(RT.Call(context, "contains", new List<object>[]{RT.Var(context, "ISO-6523-ICD-EXT-CODES"), RT.Call(context, "concat", new List<object>[]{RT.S(" "), RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null)}), RT.S(" ")})}));
                }
                else
                {
                    result = false;
                }

                return RT.B(result);
            }

            /// <summary>
            /// name() of the context node.
            /// </summary>
            internal List<object> aiqs(EvalContext context)
            {
                return RT.Call(context, "name", new List<object>[0]);
            }

            /// <summary>
            /// Selects every cbc:EndpointID at any depth that has a schemeID, while $isExtension
            /// holds.
            /// </summary>
            internal List<object> aiqt(EvalContext context)
            {
                List<object> nodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                XFunc predicate = aieu ?? (aieu = new XFunc(ahvf.aiqu));
                return RT.Union(new List<object>[] { RT.Axis(nodes, context, "child", "name", "EndpointID", "cbc", new XFunc[] { predicate }), RT.Empty() });
            }

            /// <summary>
            /// Predicate for aiqt: schemeID present and $isExtension true.
            /// </summary>
            internal List<object> aiqu(EvalContext context)
            {
                bool result;
                if (RT.EBV(RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null)))
                {
                    result = RT.EBV(RT.Var(context, "isExtension"));
                }
                else
                {
                    result = false;
                }

                return RT.B(result);
            }

            /// <summary>
            /// Does a whole-word lookup like aiqn but against $CEF-EAS-EXT-CODES, so endpoint
            /// schemes are checked against a different list than party identifier schemes.
            /// </summary>
            internal List<object> aiqv(EvalContext context)
            {
                bool result;
                if (RT.EBV(RT.Call(context, "not", new List<object>[]{RT.Call(context, "contains", new List<object>[]{RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null)}), RT.S(" ")})})))
                {
                    result = RT.EBV(RT.Call(context, "contains", new List<object>[]{RT.Var(context, "CEF-EAS-EXT-CODES"), RT.Call(context, "concat", new List<object>[]{RT.S(" "), RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null)}), RT.S(" ")})}));
                }
                else
                {
                    result = false;
                }

                return RT.B(result);
            }

            /// <summary>
            /// name() of the context node.
            /// </summary>
            internal List<object> aiqw(EvalContext context)
            {
                return RT.Call(context, "name", new List<object>[0]);
            }

            /// <summary>
            /// Selects cac:DeliveryLocation/cbc:ID elements with a schemeID, while $isExtension
            /// holds.
            /// </summary>
            internal List<object> aiqx(EvalContext context)
            {
                List<object> locations = RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "DeliveryLocation", "cac", null);
                XFunc predicate = aiey ?? (aiey = new XFunc(ahvf.aiqy));
                return RT.Union(new List<object>[] { RT.Axis(locations, context, "child", "name", "ID", "cbc", new XFunc[] { predicate }), RT.Empty() });
            }

            /// <summary>
            /// Predicate for aiqx: schemeID present and $isExtension true.
            /// </summary>
            internal List<object> aiqy(EvalContext context)
            {
                bool result;
                if (RT.EBV(RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null)))
                {
                    result = RT.EBV(RT.Var(context, "isExtension"));
                }
                else
                {
                    result = false;
                }

                return RT.B(result);
            }

            /// <summary>
            /// Applies the ISO 6523 whole-word code-list check to delivery location scheme IDs,
            /// with the same rejection of values that contain spaces.
            /// </summary>
            internal List<object> aiqz(EvalContext context)
            {
                bool result;
                if (RT.EBV(RT.Call(context, "not", new List<object>[]{RT.Call(context, "contains", new List<object>[]{RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null)}), RT.S(" ")})})))
                {
                    result = RT.EBV(RT.Call(context, "contains", new List<object>[]{RT.Var(context, "ISO-6523-ICD-EXT-CODES"), RT.Call(context, "concat", new List<object>[]{RT.S(" "), RT.Call(context, "normalize-space", new List<object>[]{RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null)}), RT.S(" ")})}));
                }
                else
                {
                    result = false;
                }

                return RT.B(result);
            }

            /// <summary>
            /// name() of the context node.
            /// </summary>
            internal List<object> aira(EvalContext context)
            {
                return RT.Call(context, "name", new List<object>[0]);
            }

            /// <summary>
            /// Unlike the descendant-based selectors, this one steps only from the root to a
            /// ubl:Invoice element and then to its direct cac:PrepaidPayment children, filtered by
            /// $isExtension.
            /// </summary>
            internal List<object> airb(EvalContext context)
            {
                List<object> invoices = RT.Axis(RT.Root(context), context, "child", "name", "Invoice", "ubl", null);
                XFunc predicate = aifc ?? (aifc = new XFunc(ahvf.airc));
                return RT.Union(new List<object>[] { RT.Axis(invoices, context, "child", "name", "PrepaidPayment", "cac", new XFunc[] { predicate }), RT.Empty() });
            }

            /// <summary>
            /// Predicate for airb that returns $isExtension unchanged.
            /// </summary>
            internal List<object> airc(EvalContext context)
            {
                return RT.Var(context, "isExtension");
            }

            /// <summary>
            /// Selects the cbc:ID children of the context node whose text is not blank, so an ID
            /// made only of spaces is left out.
            /// </summary>
            internal List<object> aird(EvalContext context)
            {
                List<object> current = RT.Dot(context);
                XFunc hasValue = aife ?? (aife = new XFunc(ahvf.aire));
                return RT.Axis(current, context, "child", "name", "ID", "cbc", new XFunc[] { hasValue });
            }

            /// <summary>
            /// Non-blank test for aird: the normalized string value must keep at least one
            /// character.
            /// </summary>
            internal List<object> aire(EvalContext context)
            {
                return RT.Call(context, "boolean", new List<object>[]{RT.Call(context, "normalize-space", new List<object>[]{RT.Call(context, "xs:string", new List<object>[]{RT.Dot(context)})})});
            }

            /// <summary>
            /// Non-blank cbc:PaidAmount children of the context node.
            /// </summary>
            internal List<object> airf(EvalContext context)
            {
                List<object> current = RT.Dot(context);
                XFunc hasValue = aifg ?? (aifg = new XFunc(ahvf.airg));
                return RT.Axis(current, context, "child", "name", "PaidAmount", "cbc", new XFunc[] { hasValue });
            }

            /// <summary>
            /// Non-blank test for airf, the same as aire.
            /// </summary>
            internal List<object> airg(EvalContext context)
            {
                return RT.Call(context, "boolean", new List<object>[]{RT.Call(context, "normalize-space", new List<object>[]{RT.Call(context, "xs:string", new List<object>[]{RT.Dot(context)})})});
            }

            /// <summary>
            /// Non-blank cbc:InstructionID children of the context node.
            /// </summary>
            internal List<object> airh(EvalContext context)
            {
                List<object> current = RT.Dot(context);
                XFunc hasValue = aifi ?? (aifi = new XFunc(ahvf.airi));
                return RT.Axis(current, context, "child", "name", "InstructionID", "cbc", new XFunc[] { hasValue });
            }

            /// <summary>
            /// Non-blank test for airh, the same as aire.
            /// </summary>
            internal List<object> airi(EvalContext context)
            {
                return RT.Call(context, "boolean", new List<object>[]{RT.Call(context, "normalize-space", new List<object>[]{RT.Call(context, "xs:string", new List<object>[]{RT.Dot(context)})})});
            }

            /// <summary>
            /// Allows at most two digits after the decimal point in PaidAmount. "12.345" leaves
            /// "345" (length 3) and fails, while "12" has no point, so substring-after yields "" of
            /// length 0 and passes.
            /// </summary>
            internal List<object> airj(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "string-length", new List<object>[]{RT.Call(context, "substring-after", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "PaidAmount", "cbc", null), RT.S(".")})}), RT.I(2M));
            }

            /// <summary>
            /// Compares PaidAmount's currencyID attribute with cbc:DocumentCurrencyCode found under
            /// the context node's parent; for example, EUR matches EUR.
            /// </summary>
            internal List<object> airk(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "PaidAmount", "cbc", null), context, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "DocumentCurrencyCode", "cbc", null));
            }

            /// <summary>
            /// Selects the root ubl:Invoice or cn:CreditNote when $isCVD holds. airm starts from
            /// the root rather than the context node, so the element it yields does not depend on
            /// which document node it is evaluated for.
            /// </summary>
            internal List<object> airl(EvalContext context)
            {
                List<object> nodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                XFunc documents = aifm ?? (aifm = new XFunc(ahvf.airm));
                XFunc isCvd = aifn ?? (aifn = new XFunc(ahvf.airn));
                return RT.Union(new List<object>[] { RT.FilterStep(nodes, context, documents, new XFunc[] { isCvd }), RT.Empty() });
            }

            /// <summary>
            /// Union of the two root-level candidates; only one of them can be present, since a
            /// document has a single root element.
            /// </summary>
            internal List<object> airm(EvalContext context)
            {
                return RT.Union(new List<object>[]{RT.Axis(RT.Root(context), context, "child", "name", "Invoice", "ubl", null), RT.Axis(RT.Root(context), context, "child", "name", "CreditNote", "cn", null)});
            }

            /// <summary>
            /// Predicate for airl that returns $isCVD.
            /// </summary>
            internal List<object> airn(EvalContext context)
            {
                return RT.Var(context, "isCVD");
            }

            /// <summary>
            /// Non-blank cbc:ID children of the cac:OriginatorDocumentReference elements under the
            /// context node.
            /// </summary>
            internal List<object> airo(EvalContext context)
            {
                List<object> references = RT.Axis(RT.Dot(context), context, "child", "name", "OriginatorDocumentReference", "cac", null);
                XFunc hasValue = aifp ?? (aifp = new XFunc(ahvf.airp));
                return RT.Axis(references, context, "child", "name", "ID", "cbc", new XFunc[] { hasValue });
            }

            /// <summary>
            /// Unlike aiqe and aire, this passes the node to normalize-space directly, without an
            /// xs:string conversion first.
            /// </summary>
            internal List<object> airp(EvalContext context)
            {
                return RT.Call(context, "boolean", new List<object>[]{RT.Call(context, "normalize-space", new List<object>[]{RT.Dot(context)})});
            }
        }
    }
}
