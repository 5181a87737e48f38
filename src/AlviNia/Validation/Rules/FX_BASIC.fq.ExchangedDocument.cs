/*
 * Evaluates XPath-style checks over a Cross Industry Invoice XML document. Each path is built from
 * nested RT.Axis steps, whose arguments give the axis, the node test, the local name and the
 * namespace prefix (rsm, ram, udt or none). Methods that start at RT.Root return the nodes a check
 * applies to, each unioned with an empty sequence. Methods that start at RT.Dot test the context
 * node or the context item. Small predicate methods are passed into Axis calls as XFunc delegates,
 * which are created on first use and kept in fields. Several methods write "or", "and" and
 * "implies" as if/else branches over C# booleans, and one check looks values up in an external
 * code-list document.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_BASIC : CompiledRuleSet
    {
        internal sealed partial class fq
        {
            /// <summary>
            /// Builds the path section/party/ram:PostalTradeAddress/ram:CountryID relative to the
            /// context node. Every step uses the ram prefix, and predicate is applied only to the
            /// final CountryID step. mpv calls this helper eight times, with
            /// ApplicableHeaderTradeAgreement or ApplicableHeaderTradeSettlement as section and one
            /// of the four party names, so the four country pairings share one shape. The section
            /// and party strings are used directly as local names in the path.
            /// </summary>
            private static List<object> CountryId(
                EvalContext context,
                string section,
                string party,
                XFunc predicate)
            {
                // The innermost step starts at the context item, so the result depends on which
                // node the caller evaluates against. The single-entry predicate array filters
                // CountryID nodes only, not the party or address elements above them.
                return RT.Axis(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Dot(context),
                                context,
                                "child",
                                "name",
                                section,
                                "ram",
                                null),
                            context,
                            "child",
                            "name",
                            party,
                            "ram",
                            null),
                        context,
                        "child",
                        "name",
                        "PostalTradeAddress",
                        "ram",
                        null),
                    context,
                    "child",
                    "name",
                    "CountryID",
                    "ram",
                    new XFunc[] { predicate });
            }

            /// <summary>
            /// Tests ram:CategoryCode = "M" on the context node's own CategoryCode children. As an
            /// XPath general comparison, this holds when any one of several CategoryCode children
            /// equals "M". It is false when the context node has no CategoryCode child at all.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mpg(EvalContext context)
            {
                return RT.Cmp(
                    "=",
                    false,
                    RT.Axis(
                        RT.Dot(context),
                        context,
                        "child",
                        "name",
                        "CategoryCode",
                        "ram",
                        null),
                    RT.S("M"));
            }

            /// <summary>
            /// Allows a ram:CategoryCode of "B" anywhere in the document only when no ram:CountryID
            /// anywhere in the document differs from "IT". The branches compute italianCategoryB or
            /// not(any CategoryCode = "B"). For example, CountryIDs IT and DE together with a
            /// CategoryCode B fail, CountryIDs IT and IT with a B pass, and any document without a
            /// B passes.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mph(EvalContext context)
            {
                // True only when the document's countries allow B and a B is actually present.
                bool italianCategoryB;
                // The expression not(//CountryID != "IT") is true when every CountryID equals
                // "IT". It is also true when the document has no CountryID at all, because a
                // general != over an empty node set is false, so a document with no country codes
                // moves on to the B test.
                if (RT.EBV(
                    RT.Call(
                        context,
                        "not",
                        new List<object>[] {
                            RT.Cmp(
                            "!=",
                            false,
                            RT.Axis(
                                RT.Axis(
                                    RT.Root(context),
                                    context,
                                    "descendant-or-self",
                                    "kind",
                                    "node",
                                    "",
                                    null),
                                context,
                                "child",
                                "name",
                                "CountryID",
                                "ram",
                                null),
                            RT.S("IT"))})))
                {
                    // Only reached when the country condition holds. Records whether any
                    // CategoryCode, in the header or on a line, equals "B".
                    italianCategoryB = RT.EBV(
                        RT.Cmp(
                            "=",
                            false,
                            RT.Axis(
                                RT.Axis(
                                    RT.Root(context),
                                    context,
                                    "descendant-or-self",
                                    "kind",
                                    "node",
                                    "",
                                    null),
                                context,
                                "child",
                                "name",
                                "CategoryCode",
                                "ram",
                                null),
                            RT.S("B")));
                }
                else
                {
                    // A CountryID other than "IT" makes the first operand of the "or" false, so
                    // the check below makes the decision.
                    italianCategoryB = false;
                }

                // Final outcome of the rule before it is returned.
                bool valid;
                // Short-circuit "or": the fallback runs only when italianCategoryB is false.
                if (!RT.EBV(RT.B(italianCategoryB)))
                {
                    // Passes only if no CategoryCode in the whole document equals "B". So a
                    // document with a non-IT country passes as long as it carries no B code.
                    valid = RT.EBV(
                        RT.Call(
                            context,
                            "not",
                            new List<object>[] {
                                RT.Cmp(
                                "=",
                                false,
                                RT.Axis(
                                    RT.Axis(
                                        RT.Root(context),
                                        context,
                                        "descendant-or-self",
                                        "kind",
                                        "node",
                                        "",
                                        null),
                                    context,
                                    "child",
                                    "name",
                                    "CategoryCode",
                                    "ram",
                                    null),
                                RT.S("B"))}));
                }
                else
                {
                    // Every country is IT (or none is given) and a B is present, so the rule is
                    // met.
                    valid = true;
                }

                return RT.B(valid);
            }

            /// <summary>
            /// Rejects a document only when its CategoryCode elements include both a "B" and an
            /// "S". The branches compute (B and not S) or not B, which reduces to not B or not S.
            /// Codes B and E pass, S and S pass, and codes B and S together fail.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mpi(EvalContext context)
            {
                // True when a B code appears and no S code does.
                bool categoryBWithoutS;
                // This test and the two below search the whole document from the root, not just
                // the context node, so line-level codes count as well as header codes.
                if (RT.EBV(
                    RT.Cmp(
                        "=",
                        false,
                        RT.Axis(
                            RT.Axis(
                                RT.Root(context),
                                context,
                                "descendant-or-self",
                                "kind",
                                "node",
                                "",
                                null),
                            context,
                            "child",
                            "name",
                            "CategoryCode",
                            "ram",
                            null),
                        RT.S("B"))))
                {
                    // Only evaluated when some code is "B"; true when no code is "S".
                    categoryBWithoutS = RT.EBV(
                        RT.Call(
                            context,
                            "not",
                            new List<object>[] {
                                RT.Cmp(
                                "=",
                                false,
                                RT.Axis(
                                    RT.Axis(
                                        RT.Root(context),
                                        context,
                                        "descendant-or-self",
                                        "kind",
                                        "node",
                                        "",
                                        null),
                                    context,
                                    "child",
                                    "name",
                                    "CategoryCode",
                                    "ram",
                                    null),
                                RT.S("S"))}));
                }
                else
                {
                    // With no B code the flag stays false, and the fallback below then passes
                    // because no B exists.
                    categoryBWithoutS = false;
                }

                bool valid;
                // Fallback of the "or": it is reached either when no B exists, which passes, or
                // when both B and S exist, which fails because a B is present.
                if (!RT.EBV(RT.B(categoryBWithoutS)))
                {
                    valid = RT.EBV(
                        RT.Call(
                            context,
                            "not",
                            new List<object>[] {
                                RT.Cmp(
                                "=",
                                false,
                                RT.Axis(
                                    RT.Axis(
                                        RT.Root(context),
                                        context,
                                        "descendant-or-self",
                                        "kind",
                                        "node",
                                        "",
                                        null),
                                    context,
                                    "child",
                                    "name",
                                    "CategoryCode",
                                    "ram",
                                    null),
                                RT.S("B"))}));
                }
                else
                {
                    // A B without any S already meets the rule.
                    valid = true;
                }

                return RT.B(valid);
            }

            /// <summary>
            /// Selects
            /// /rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement
            /// starting from the document root. An invoice that lacks any step on this path yields
            /// an empty result.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mpj(EvalContext context)
            {
                return RT.Union(
                    new List<object>[] {
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Root(context),
                                    context,
                                    "child",
                                    "name",
                                    "CrossIndustryInvoice",
                                    "rsm",
                                    null),
                                context,
                                "child",
                                "name",
                                "SupplyChainTradeTransaction",
                                "rsm",
                                null),
                            context,
                            "child",
                            "name",
                            "ApplicableHeaderTradeAgreement",
                            "ram",
                            null),
                        RT.Empty()});
            }

            /// <summary>
            /// Fails only when the seller's contact carries both a ram:PersonName and a
            /// ram:DepartmentName; one of them alone, or neither, passes. The paths are relative,
            /// so the context node must be the element that holds ram:SellerTradeParty directly.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mpk(EvalContext context)
            {
                // Holds when both a person name and a department name were found.
                bool nameAndDepartment;
                // The two paths are tested independently, so with several contacts, one contact
                // with a PersonName and another with a DepartmentName also trips the check.
                if (RT.EBV(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Dot(context),
                                context,
                                "child",
                                "name",
                                "SellerTradeParty",
                                "ram",
                                null),
                            context,
                            "child",
                            "name",
                            "DefinedTradeContact",
                            "ram",
                            null),
                        context,
                        "child",
                        "name",
                        "PersonName",
                        "ram",
                        null)))
                {
                    // The DepartmentName path is only walked when a PersonName exists; this is the
                    // "and" written as a branch.
                    nameAndDepartment = RT.EBV(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Dot(context),
                                    context,
                                    "child",
                                    "name",
                                    "SellerTradeParty",
                                    "ram",
                                    null),
                                context,
                                "child",
                                "name",
                                "DefinedTradeContact",
                                "ram",
                                null),
                            context,
                            "child",
                            "name",
                            "DepartmentName",
                            "ram",
                            null));
                }
                else
                {
                    // No PersonName means the pair cannot both be present.
                    nameAndDepartment = false;
                }

                // Negates the combined flag, so the check passes unless both names were found.
                return RT.Call(
                    context,
                    "not",
                    new List<object>[] { RT.B(nameAndDepartment) });
            }

            /// <summary>
            /// Applies the same rule as mpk to ram:BuyerTradeParty: the buyer's contact may not
            /// carry both a PersonName and a DepartmentName. As with the seller, the two can come
            /// from different DefinedTradeContact elements and still make the check fail.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mpl(EvalContext context)
            {
                bool nameAndDepartment;
                // Existence of any buyer contact PersonName under the context node.
                if (RT.EBV(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Dot(context),
                                context,
                                "child",
                                "name",
                                "BuyerTradeParty",
                                "ram",
                                null),
                            context,
                            "child",
                            "name",
                            "DefinedTradeContact",
                            "ram",
                            null),
                        context,
                        "child",
                        "name",
                        "PersonName",
                        "ram",
                        null)))
                {
                    // Only reached when a PersonName exists; records whether a DepartmentName
                    // exists as well.
                    nameAndDepartment = RT.EBV(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Dot(context),
                                    context,
                                    "child",
                                    "name",
                                    "BuyerTradeParty",
                                    "ram",
                                    null),
                                context,
                                "child",
                                "name",
                                "DefinedTradeContact",
                                "ram",
                                null),
                            context,
                            "child",
                            "name",
                            "DepartmentName",
                            "ram",
                            null));
                }
                else
                {
                    nameAndDepartment = false;
                }

                // True unless both buyer contact names were found.
                return RT.Call(
                    context,
                    "not",
                    new List<object>[] { RT.B(nameAndDepartment) });
            }

            /// <summary>
            /// Requires exactly one ram:SellerTradeParty child of the context node. Zero sellers
            /// and two sellers both fail, because count() gives a number that is compared with 1.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mpm(EvalContext context)
            {
                return RT.Cmp(
                    "=",
                    false,
                    RT.Call(
                        context,
                        "count",
                        new List<object>[] {
                            RT.Axis(
                                RT.Dot(context),
                                context,
                                "child",
                                "name",
                                "SellerTradeParty",
                                "ram",
                                null)}),
                    RT.I(decimal.One));
            }

            /// <summary>
            /// Requires exactly one ram:BuyerTradeParty child of the context node; a missing or
            /// repeated buyer fails.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mpn(EvalContext context)
            {
                return RT.Cmp(
                    "=",
                    false,
                    RT.Call(
                        context,
                        "count",
                        new List<object>[] {
                            RT.Axis(
                                RT.Dot(context),
                                context,
                                "child",
                                "name",
                                "BuyerTradeParty",
                                "ram",
                                null)}),
                    RT.I(decimal.One));
            }

            /// <summary>
            /// Selects the ram:ApplicableHeaderTradeDelivery nodes under the transaction, starting
            /// from the document root; the result is empty when the invoice has none.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mpo(EvalContext context)
            {
                return RT.Union(
                    new List<object>[] {
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Root(context),
                                    context,
                                    "child",
                                    "name",
                                    "CrossIndustryInvoice",
                                    "rsm",
                                    null),
                                context,
                                "child",
                                "name",
                                "SupplyChainTradeTransaction",
                                "rsm",
                                null),
                            context,
                            "child",
                            "name",
                            "ApplicableHeaderTradeDelivery",
                            "ram",
                            null),
                        RT.Empty()});
            }

            /// <summary>
            /// When ram:ShipToTradeParty has a ram:PostalTradeAddress, requires a ram:CountryID
            /// inside it whose value is not the empty string. Without such an address the check
            /// passes. The branches compute countryGiven or not(address).
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mpp(EvalContext context)
            {
                // True when a ship-to address exists and carries a non-empty country.
                bool countryGiven;
                // Guard: the CountryID comparison only matters once a ship-to address is present.
                if (RT.EBV(
                    RT.Axis(
                        RT.Axis(
                            RT.Dot(context),
                            context,
                            "child",
                            "name",
                            "ShipToTradeParty",
                            "ram",
                            null),
                        context,
                        "child",
                        "name",
                        "PostalTradeAddress",
                        "ram",
                        null)))
                {
                    // General != over the CountryID nodes is false when there is no CountryID, so
                    // an address without a country fails. A CountryID of " " passes, because the
                    // value is not normalized before the comparison.
                    countryGiven = RT.EBV(
                        RT.Cmp(
                            "!=",
                            false,
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Dot(context),
                                        context,
                                        "child",
                                        "name",
                                        "ShipToTradeParty",
                                        "ram",
                                        null),
                                    context,
                                    "child",
                                    "name",
                                    "PostalTradeAddress",
                                    "ram",
                                    null),
                                context,
                                "child",
                                "name",
                                "CountryID",
                                "ram",
                                null),
                            RT.S("")));
                }
                else
                {
                    // No ship-to address: the flag is false and the fallback decides.
                    countryGiven = false;
                }

                bool valid;
                // Fallback of the "or": it passes only when no ship-to address exists at all.
                if (!RT.EBV(RT.B(countryGiven)))
                {
                    // Reached both when there is no address and when an address lacks a usable
                    // country; only the first case passes.
                    valid = RT.EBV(
                        RT.Call(
                            context,
                            "not",
                            new List<object>[] {
                                RT.Axis(
                                    RT.Axis(
                                        RT.Dot(context),
                                        context,
                                        "child",
                                        "name",
                                        "ShipToTradeParty",
                                        "ram",
                                        null),
                                    context,
                                    "child",
                                    "name",
                                    "PostalTradeAddress",
                                    "ram",
                                    null)}));
                }
                else
                {
                    // An address with a non-empty country satisfies the rule.
                    valid = true;
                }

                return RT.B(valid);
            }

            /// <summary>
            /// Selects the ram:InvoiceReferencedDocument nodes under the settlement section of the
            /// transaction, starting from the document root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mpq(EvalContext context)
            {
                return RT.Union(
                    new List<object>[] {
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Root(context),
                                        context,
                                        "child",
                                        "name",
                                        "CrossIndustryInvoice",
                                        "rsm",
                                        null),
                                    context,
                                    "child",
                                    "name",
                                    "SupplyChainTradeTransaction",
                                    "rsm",
                                    null),
                                context,
                                "child",
                                "name",
                                "ApplicableHeaderTradeSettlement",
                                "ram",
                                null),
                            context,
                            "child",
                            "name",
                            "InvoiceReferencedDocument",
                            "ram",
                            null),
                        RT.Empty()});
            }

            /// <summary>
            /// Tests ram:IssuerAssignedID != "" on the context node. The result is false when the
            /// child is missing, and true if any of several IssuerAssignedID children is non-empty.
            /// Values made only of whitespace pass, because nothing trims them.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mpr(EvalContext context)
            {
                return RT.Cmp(
                    "!=",
                    false,
                    RT.Axis(
                        RT.Dot(context),
                        context,
                        "child",
                        "name",
                        "IssuerAssignedID",
                        "ram",
                        null),
                    RT.S(""));
            }

            /// <summary>
            /// Requires exactly one IssuerAssignedID child. Unlike mpr, this ignores the content,
            /// so an empty ID passes here while a missing or duplicated one fails.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mps(EvalContext context)
            {
                return RT.Cmp(
                    "=",
                    false,
                    RT.Call(
                        context,
                        "count",
                        new List<object>[] {
                            RT.Axis(
                                RT.Dot(context),
                                context,
                                "child",
                                "name",
                                "IssuerAssignedID",
                                "ram",
                                null)}),
                    RT.I(decimal.One));
            }

            /// <summary>
            /// Selects SupplyChainTradeTransaction nodes only for invoices that pass two
            /// predicates. The root CrossIndustryInvoice is filtered through the predicate pointing
            /// at mpu, and the transaction is filtered through the one pointing at mpv. If either
            /// predicate fails, the result is empty.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mpt(EvalContext context)
            {
                // The delegate in kpk is created on the first call through ?? with assignment and
                // reused afterwards. Its target tests the invoice element, which fits mpu's
                // relative path that begins at ExchangedDocument.
                List<object> invoice =
                    RT.Axis(
                        RT.Root(context),
                        context,
                        "child",
                        "name",
                        "CrossIndustryInvoice",
                        "rsm",
                        new XFunc[] { kpk ?? (kpk = new XFunc(jpd.mpu)) });

                // Steps only from the filtered invoice set, so a rejected invoice leaves no
                // transaction to test. The kpt predicate then sees each transaction element as its
                // context node.
                List<object> transaction =
                    RT.Axis(
                        invoice,
                        context,
                        "child",
                        "name",
                        "SupplyChainTradeTransaction",
                        "rsm",
                        new XFunc[] { kpt ?? (kpt = new XFunc(jpd.mpv)) });

                // A failure in either predicate produces an empty transaction set here.
                return RT.Union(
                    new List<object>[] { transaction, RT.Empty() });
            }

            /// <summary>
            /// Invoice-level predicate that is true when some ExchangedDocument/TypeCode differs
            /// from "386". A missing TypeCode makes it false, so such an invoice is filtered out.
            /// An invoice carrying two TypeCodes passes if either of them is not "386".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mpu(EvalContext context)
            {
                return RT.Cmp(
                    "!=",
                    false,
                    RT.Axis(
                        RT.Axis(
                            RT.Dot(context),
                            context,
                            "child",
                            "name",
                            "ExchangedDocument",
                            "rsm",
                            null),
                        context,
                        "child",
                        "name",
                        "TypeCode",
                        "ram",
                        null),
                    RT.S("386"));
            }

            /// <summary>
            /// True when at least one of four pairs has a CountryID reading DE on both sides. The
            /// pairs are, in order: agreement seller with agreement buyer, agreement seller with
            /// settlement invoicee, settlement invoicer with agreement buyer, and settlement
            /// invoicer with settlement invoicee. Each later block runs only while domestic is
            /// still false, so evaluation stops at the first pair that matches.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mpv(EvalContext context)
            {
                // The && skips the buyer lookup when the seller has no DE country. Each call gets
                // its own cached predicate field, although all eight predicate methods test the
                // same condition.
                bool domestic =
                    RT.EBV(CountryId(context, "ApplicableHeaderTradeAgreement", "SellerTradeParty", kpl ?? (kpl = new XFunc(jpd.mpw))))
                    && RT.EBV(CountryId(context, "ApplicableHeaderTradeAgreement", "BuyerTradeParty", kpm ?? (kpm = new XFunc(jpd.mpx))));

                // First pair failed; try the invoicee from the settlement section.
                if (!RT.EBV(RT.B(domestic)))
                {
                    // Agreement seller paired with the settlement invoicee.
                    domestic =
                        RT.EBV(CountryId(context, "ApplicableHeaderTradeAgreement", "SellerTradeParty", kpn ?? (kpn = new XFunc(jpd.mpy))))
                        && RT.EBV(CountryId(context, "ApplicableHeaderTradeSettlement", "InvoiceeTradeParty", kpo ?? (kpo = new XFunc(jpd.mpz))));
                }

                // Still no match; switch the seller side to the settlement invoicer.
                if (!RT.EBV(RT.B(domestic)))
                {
                    // Settlement invoicer paired with the agreement buyer.
                    domestic =
                        RT.EBV(CountryId(context, "ApplicableHeaderTradeSettlement", "InvoicerTradeParty", kpp ?? (kpp = new XFunc(jpd.mqa))))
                        && RT.EBV(CountryId(context, "ApplicableHeaderTradeAgreement", "BuyerTradeParty", kpq ?? (kpq = new XFunc(jpd.mqb))));
                }

                // Last pairing, with both parties taken from the settlement section.
                if (!RT.EBV(RT.B(domestic)))
                {
                    // Settlement invoicer paired with the settlement invoicee.
                    domestic =
                        RT.EBV(CountryId(context, "ApplicableHeaderTradeSettlement", "InvoicerTradeParty", kpr ?? (kpr = new XFunc(jpd.mqc))))
                        && RT.EBV(CountryId(context, "ApplicableHeaderTradeSettlement", "InvoiceeTradeParty", kps ?? (kps = new XFunc(jpd.mqd))));
                }

                // False when none of the four pairs matched, which includes the case where the
                // parties or their addresses are absent.
                return RT.B(domestic);
            }

            /// <summary>
            /// Predicate on a CountryID node. It trims the value, collapses inner whitespace and
            /// upper-cases it before comparing with "DE". So " de " and "De" match, while "D E"
            /// (which stays "D E") and "DEU" do not. This method serves as the agreement seller
            /// predicate of the first pair.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mpw(EvalContext context)
            {
                return RT.Cmp(
                    "=",
                    false,
                    RT.Call(
                        context,
                        "upper-case",
                        new List<object>[] {
                            RT.Call(
                                context,
                                "normalize-space",
                                new List<object>[] {
                                    RT.Dot(context)})}),
                    RT.S("DE"));
            }

            /// <summary>
            /// Same test as mpw; used for the agreement buyer in the first pair.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mpx(EvalContext context)
            {
                return RT.Cmp(
                    "=",
                    false,
                    RT.Call(
                        context,
                        "upper-case",
                        new List<object>[] {
                            RT.Call(
                                context,
                                "normalize-space",
                                new List<object>[] {
                                    RT.Dot(context)})}),
                    RT.S("DE"));
            }

            /// <summary>
            /// Same test as mpw; used for the agreement seller in the second pair.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mpy(EvalContext context)
            {
                return RT.Cmp(
                    "=",
                    false,
                    RT.Call(
                        context,
                        "upper-case",
                        new List<object>[] {
                            RT.Call(
                                context,
                                "normalize-space",
                                new List<object>[] {
                                    RT.Dot(context)})}),
                    RT.S("DE"));
            }

            /// <summary>
            /// Same test as mpw; used for the settlement invoicee in the second pair.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mpz(EvalContext context)
            {
                return RT.Cmp(
                    "=",
                    false,
                    RT.Call(
                        context,
                        "upper-case",
                        new List<object>[] {
                            RT.Call(
                                context,
                                "normalize-space",
                                new List<object>[] {
                                    RT.Dot(context)})}),
                    RT.S("DE"));
            }

            /// <summary>
            /// Same test as mpw; used for the settlement invoicer in the third pair.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mqa(EvalContext context)
            {
                return RT.Cmp(
                    "=",
                    false,
                    RT.Call(
                        context,
                        "upper-case",
                        new List<object>[] {
                            RT.Call(
                                context,
                                "normalize-space",
                                new List<object>[] {
                                    RT.Dot(context)})}),
                    RT.S("DE"));
            }

            /// <summary>
            /// Same test as mpw; used for the agreement buyer in the third pair.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mqb(EvalContext context)
            {
                return RT.Cmp(
                    "=",
                    false,
                    RT.Call(
                        context,
                        "upper-case",
                        new List<object>[] {
                            RT.Call(
                                context,
                                "normalize-space",
                                new List<object>[] {
                                    RT.Dot(context)})}),
                    RT.S("DE"));
            }

            /// <summary>
            /// Same test as mpw; used for the settlement invoicer in the fourth pair.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mqc(EvalContext context)
            {
                return RT.Cmp(
                    "=",
                    false,
                    RT.Call(
                        context,
                        "upper-case",
                        new List<object>[] {
                            RT.Call(
                                context,
                                "normalize-space",
                                new List<object>[] {
                                    RT.Dot(context)})}),
                    RT.S("DE"));
            }

            /// <summary>
            /// Same test as mpw; used for the settlement invoicee in the fourth pair.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mqd(EvalContext context)
            {
                return RT.Cmp(
                    "=",
                    false,
                    RT.Call(
                        context,
                        "upper-case",
                        new List<object>[] {
                            RT.Call(
                                context,
                                "normalize-space",
                                new List<object>[] {
                                    RT.Dot(context)})}),
                    RT.S("DE"));
            }

            /// <summary>
            /// Passes when two conditions hold. First, a delivery OccurrenceDateTime exists, or a
            /// header BillingSpecifiedPeriod exists, or the line items carry their own
            /// BillingSpecifiedPeriod. Second, the OccurrenceDateTime exists, or the text inside
            /// ApplicableHeaderTradeDelivery, joined and whitespace-normalized, is non-empty. All
            /// paths are relative, so the context node must hold the header delivery, header
            /// settlement and line item children.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mqe(EvalContext context)
            {
                // True when the header gives either a delivery date or a billing period.
                bool headerDated;
                // Negated test, so the header BillingSpecifiedPeriod is only consulted when the
                // actual delivery OccurrenceDateTime is missing.
                if (!RT.EBV(
                    RT.Axis(
                        RT.Axis(
                            RT.Axis(
                                RT.Dot(context),
                                context,
                                "child",
                                "name",
                                "ApplicableHeaderTradeDelivery",
                                "ram",
                                null),
                            context,
                            "child",
                            "name",
                            "ActualDeliverySupplyChainEvent",
                            "ram",
                            null),
                        context,
                        "child",
                        "name",
                        "OccurrenceDateTime",
                        "ram",
                        null)))
                {
                    // No delivery date: the header counts as dated only if settlement carries a
                    // BillingSpecifiedPeriod.
                    headerDated = RT.EBV(
                        RT.Axis(
                            RT.Axis(
                                RT.Dot(context),
                                context,
                                "child",
                                "name",
                                "ApplicableHeaderTradeSettlement",
                                "ram",
                                null),
                            context,
                            "child",
                            "name",
                            "BillingSpecifiedPeriod",
                            "ram",
                            null));
                }
                else
                {
                    // A delivery occurrence date already meets the date requirement.
                    headerDated = true;
                }

                // Date requirement met at header level or on the line items.
                bool dated;
                // Line-level fallback, reached only when neither header date form exists.
                if (!RT.EBV(RT.B(headerDated)))
                {
                    // Binds each IncludedSupplyChainTradeLineItem to the variable "line" and tests
                    // it with the predicate pointing at mqf, which reads that same variable. The
                    // two name strings must stay identical.
                    dated = RT.EBV(
                        RT.Every(
                            context,
                            "line",
                            RT.Axis(
                                RT.Dot(context),
                                context,
                                "child",
                                "name",
                                "IncludedSupplyChainTradeLineItem",
                                "ram",
                                null),
                            kpv ?? (kpv = new XFunc(jpd.mqf))));
                }
                else
                {
                    // A header date makes the line items irrelevant.
                    dated = true;
                }

                bool valid;
                // Without any date the whole check fails; see the else branch.
                if (RT.EBV(RT.B(dated)))
                {
                    // True when a delivery date exists or the delivery element has some text.
                    bool deliveryFilled;
                    // With an OccurrenceDateTime present, the delivery content is not examined.
                    if (!RT.EBV(
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Dot(context),
                                    context,
                                    "child",
                                    "name",
                                    "ApplicableHeaderTradeDelivery",
                                    "ram",
                                    null),
                                context,
                                "child",
                                "name",
                                "ActualDeliverySupplyChainEvent",
                                "ram",
                                null),
                            context,
                            "child",
                            "name",
                            "OccurrenceDateTime",
                            "ram",
                            null)))
                    {
                        // string-join concatenates every text node at or below
                        // ApplicableHeaderTradeDelivery with no separator, and normalize-space
                        // then trims the result. A delivery holding only whitespace and empty
                        // elements gives "" and fails, while any descendant with real text passes.
                        // With no delivery element at all the joined string is also "".
                        deliveryFilled = RT.EBV(
                            RT.Cmp(
                                "!=",
                                false,
                                RT.Call(
                                    context,
                                    "normalize-space",
                                    new List<object>[] {
                                        RT.Call(
                                            context,
                                            "string-join",
                                            new List<object>[] {
                                                RT.Axis(
                                                    RT.Axis(
                                                        RT.Axis(
                                                            RT.Dot(context),
                                                            context,
                                                            "child",
                                                            "name",
                                                            "ApplicableHeaderTradeDelivery",
                                                            "ram",
                                                            null),
                                                        context,
                                                        "descendant-or-self",
                                                        "kind",
                                                        "node",
                                                        "",
                                                        null),
                                                    context,
                                                    "child",
                                                    "kind",
                                                    "text",
                                                    "",
                                                    null),
                                                RT.S("")})}),
                                RT.S("")));
                    }
                    else
                    {
                        // An occurrence date counts as filled delivery content.
                        deliveryFilled = true;
                    }

                    valid = RT.EBV(RT.B(deliveryFilled));
                }
                else
                {
                    // Neither a delivery date, nor a header period, nor dated lines: the check
                    // fails.
                    valid = false;
                }

                return RT.B(valid);
            }

            /// <summary>
            /// For the line item bound to $line by mqe's RT.Every call, selects its
            /// SpecifiedLineTradeSettlement/BillingSpecifiedPeriod. A non-empty result marks that
            /// line as dated.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mqf(EvalContext context)
            {
                // The filter is given no predicate, so it only turns the variable's value into the
                // start of the path.
                return RT.Axis(
                    RT.Axis(
                        RT.Filter(RT.Var(context, "line"), context, null),
                        context,
                        "child",
                        "name",
                        "SpecifiedLineTradeSettlement",
                        "ram",
                        null),
                    context,
                    "child",
                    "name",
                    "BillingSpecifiedPeriod",
                    "ram",
                    null);
            }

            /// <summary>
            /// Selects /rsm:CrossIndustryInvoice/rsm:ExchangedDocument from the document root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mqg(EvalContext context)
            {
                return RT.Union(
                    new List<object>[] {
                        RT.Axis(
                            RT.Axis(
                                RT.Root(context),
                                context,
                                "child",
                                "name",
                                "CrossIndustryInvoice",
                                "rsm",
                                null),
                            context,
                            "child",
                            "name",
                            "ExchangedDocument",
                            "rsm",
                            null),
                        RT.Empty()});
            }

            /// <summary>
            /// Requires exactly one ram:ID child of the context node; a missing or repeated ID
            /// fails.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mqh(EvalContext context)
            {
                return RT.Cmp(
                    "=",
                    false,
                    RT.Call(
                        context,
                        "count",
                        new List<object>[] {
                            RT.Axis(
                                RT.Dot(context),
                                context,
                                "child",
                                "name",
                                "ID",
                                "ram",
                                null)}),
                    RT.I(decimal.One));
            }

            /// <summary>
            /// Requires exactly one ram:TypeCode child of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mqi(EvalContext context)
            {
                return RT.Cmp(
                    "=",
                    false,
                    RT.Call(
                        context,
                        "count",
                        new List<object>[] {
                            RT.Axis(
                                RT.Dot(context),
                                context,
                                "child",
                                "name",
                                "TypeCode",
                                "ram",
                                null)}),
                    RT.I(decimal.One));
            }

            /// <summary>
            /// Selects the ExchangedDocument's ram:ID nodes from the document root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mqj(EvalContext context)
            {
                return RT.Union(
                    new List<object>[] {
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Root(context),
                                    context,
                                    "child",
                                    "name",
                                    "CrossIndustryInvoice",
                                    "rsm",
                                    null),
                                context,
                                "child",
                                "name",
                                "ExchangedDocument",
                                "rsm",
                                null),
                            context,
                            "child",
                            "name",
                            "ID",
                            "ram",
                            null),
                        RT.Empty()});
            }

            /// <summary>
            /// Returns the schemeID attribute of the context node. The attribute is matched with an
            /// empty prefix, so it takes no namespace.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mqk(EvalContext context)
            {
                return RT.Axis(
                    RT.Dot(context),
                    context,
                    "attribute",
                    "name",
                    "schemeID",
                    "",
                    null);
            }

            /// <summary>
            /// Selects every ram:IncludedNote under ExchangedDocument, starting from the document
            /// root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mql(EvalContext context)
            {
                return RT.Union(
                    new List<object>[] {
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Root(context),
                                    context,
                                    "child",
                                    "name",
                                    "CrossIndustryInvoice",
                                    "rsm",
                                    null),
                                context,
                                "child",
                                "name",
                                "ExchangedDocument",
                                "rsm",
                                null),
                            context,
                            "child",
                            "name",
                            "IncludedNote",
                            "ram",
                            null),
                        RT.Empty()});
            }

            /// <summary>
            /// Requires exactly one ram:Content child in the context note.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mqm(EvalContext context)
            {
                return RT.Cmp(
                    "=",
                    false,
                    RT.Call(
                        context,
                        "count",
                        new List<object>[] {
                            RT.Axis(
                                RT.Dot(context),
                                context,
                                "child",
                                "name",
                                "Content",
                                "ram",
                                null)}),
                    RT.I(decimal.One));
            }

            /// <summary>
            /// Allows at most one ram:SubjectCode per context node; unlike the count = 1 checks,
            /// zero is accepted.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mqn(EvalContext context)
            {
                return RT.Cmp(
                    "<=",
                    false,
                    RT.Call(
                        context,
                        "count",
                        new List<object>[] {
                            RT.Axis(
                                RT.Dot(context),
                                context,
                                "child",
                                "name",
                                "SubjectCode",
                                "ram",
                                null)}),
                    RT.I(decimal.One));
            }

            /// <summary>
            /// Selects the SubjectCode nodes of all included notes, starting from the document
            /// root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mqo(EvalContext context)
            {
                return RT.Union(
                    new List<object>[] {
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Root(context),
                                        context,
                                        "child",
                                        "name",
                                        "CrossIndustryInvoice",
                                        "rsm",
                                        null),
                                    context,
                                    "child",
                                    "name",
                                    "ExchangedDocument",
                                    "rsm",
                                    null),
                                context,
                                "child",
                                "name",
                                "IncludedNote",
                                "ram",
                                null),
                            context,
                            "child",
                            "name",
                            "SubjectCode",
                            "ram",
                            null),
                        RT.Empty()});
            }

            /// <summary>
            /// Returns the context item unchanged.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mqp(EvalContext context)
            {
                return RT.Dot(context);
            }

            /// <summary>
            /// Checks $codeValue4 against an external code list. An empty value passes without
            /// loading anything. Otherwise the check passes when FACTUR-X_BASIC_codedb.xml has a
            /// codedb/cl element with id 4 that contains an enumeration whose value attribute
            /// equals $codeValue4. The variable must be bound in the context passed in.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mqq(EvalContext context)
            {
                bool known;
                // string-length($codeValue4) = 0 short-circuits before the document load.
                if (!RT.EBV(
                    RT.Cmp(
                        "=",
                        false,
                        RT.Call(
                            context,
                            "string-length",
                            new List<object>[] {
                                RT.Var(context, "codeValue4")}),
                        RT.I(decimal.Zero))))
                {
                    // Loads the code-list document by file name. Its codedb, cl and enumeration
                    // steps use an empty prefix, unlike the rsm and ram steps used for the invoice
                    // itself.
                    List<object> codeDb =
                        RT.Axis(
                            RT.Filter(
                                RT.Call(
                                    context,
                                    "document",
                                    new List<object>[] {
                                        RT.S("FACTUR-X_BASIC_codedb.xml")}),
                                context,
                                null),
                            context,
                            "child",
                            "name",
                            "codedb",
                            "",
                            null);

                    // Keeps only the cl elements whose id attribute matches through mqr.
                    List<object> codeList =
                        RT.Axis(
                            codeDb,
                            context,
                            "child",
                            "name",
                            "cl",
                            "",
                            new XFunc[] { kqh ?? (kqh = new XFunc(jpd.mqr)) });

                    // True when at least one enumeration in the selected list matches. No trimming
                    // or case folding is applied to either side, unlike the DE predicates.
                    known =
                        RT.EBV(
                            RT.Axis(
                                codeList,
                                context,
                                "child",
                                "name",
                                "enumeration",
                                "",
                                new XFunc[] { kqi ?? (kqi = new XFunc(jpd.mqs)) }));
                }
                else
                {
                    // An empty value is exempt from the lookup.
                    known = true;
                }

                return RT.B(known);
            }

            /// <summary>
            /// Predicate on a cl element: its id attribute is compared with the number 4 rather
            /// than with a string.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mqr(EvalContext context)
            {
                return RT.Cmp(
                    "=",
                    false,
                    RT.Axis(
                        RT.Dot(context),
                        context,
                        "attribute",
                        "name",
                        "id",
                        "",
                        null),
                    RT.I(new decimal(4L)));
            }

            /// <summary>
            /// Predicate on an enumeration element: its value attribute is compared with
            /// $codeValue4.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mqs(EvalContext context)
            {
                return RT.Cmp(
                    "=",
                    false,
                    RT.Axis(
                        RT.Dot(context),
                        context,
                        "attribute",
                        "name",
                        "value",
                        "",
                        null),
                    RT.Var(context, "codeValue4"));
            }

            /// <summary>
            /// Selects IssueDateTime/udt:DateTimeString under ExchangedDocument; only the last step
            /// uses the udt prefix.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mqt(EvalContext context)
            {
                return RT.Union(
                    new List<object>[] {
                        RT.Axis(
                            RT.Axis(
                                RT.Axis(
                                    RT.Axis(
                                        RT.Root(context),
                                        context,
                                        "child",
                                        "name",
                                        "CrossIndustryInvoice",
                                        "rsm",
                                        null),
                                    context,
                                    "child",
                                    "name",
                                    "ExchangedDocument",
                                    "rsm",
                                    null),
                                context,
                                "child",
                                "name",
                                "IssueDateTime",
                                "ram",
                                null),
                            context,
                            "child",
                            "name",
                            "DateTimeString",
                            "udt",
                            null),
                        RT.Empty()});
            }

            /// <summary>
            /// Returns the format attribute of the context node, matched with no namespace.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mqu(EvalContext context)
            {
                return RT.Axis(
                    RT.Dot(context),
                    context,
                    "attribute",
                    "name",
                    "format",
                    "",
                    null);
            }

            /// <summary>
            /// Identical to mqu: returns the context node's format attribute.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> mqv(EvalContext context)
            {
                return RT.Axis(
                    RT.Dot(context),
                    context,
                    "attribute",
                    "name",
                    "format",
                    "",
                    null);
            }
        }
    }
}
