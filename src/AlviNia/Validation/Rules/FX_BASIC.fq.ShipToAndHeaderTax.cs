/*
 * Runs XPath-style checks on a CrossIndustryInvoice document, covering the despatch advice
 * reference, the ship-to party and the header settlement and tax data. Each method takes an
 * EvalContext and returns a List<object>. Some methods select a node set by a fixed chain of child
 * steps from the root. Others count the context node's children, read one of its attributes, or
 * return the context item itself. Five code-list checks (mxz, myj, mzk, mzp, mzu) load
 * FACTUR-X_BASIC_codedb.xml, pick a cl element by a fixed id, and then look for an enumeration
 * whose value equals a variable bound in ctx; their filter delegates are stored in fields on first
 * use. These checks only work if ctx already binds variables such as codeValue11.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_BASIC : CompiledRuleSet
    {
        internal sealed partial class fq
        {
            /// <summary>
            /// Selects DespatchAdviceReferencedDocument by walking down from the root through
            /// CrossIndustryInvoice, SupplyChainTradeTransaction and ApplicableHeaderTradeDelivery.
            /// The first two steps use the rsm prefix and the later ones use ram.
            /// </summary>
            [SpecialName]
            internal List<object> mxn(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), ctx, "child", "name", "DespatchAdviceReferencedDocument", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Requires exactly one ram IssuerAssignedID child of the context node. The count is
            /// compared with "=" against 1, so a node with no IssuerAssignedID fails just as one
            /// with two does (2 = 1 is false).
            /// </summary>
            [SpecialName]
            internal List<object> mxo(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "IssuerAssignedID", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects FormattedIssueDateTime one step below the despatch-advice path that mxn
            /// builds; every earlier step must match for anything to be selected.
            /// </summary>
            [SpecialName]
            internal List<object> mxp(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), ctx, "child", "name", "DespatchAdviceReferencedDocument", "ram", null), ctx, "child", "name", "FormattedIssueDateTime", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Returns the zero-argument "true" call and never looks at the context, so it holds
            /// for every node it is evaluated on.
            /// </summary>
            [SpecialName]
            internal List<object> mxq(EvalContext ctx)
            {
                return RT.Call(ctx, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects IssuerAssignedID under the despatch-advice reference, using the same
            /// five-step chain shape as mxp but with a different last step.
            /// </summary>
            [SpecialName]
            internal List<object> mxr(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), ctx, "child", "name", "DespatchAdviceReferencedDocument", "ram", null), ctx, "child", "name", "IssuerAssignedID", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Reads the schemeID attribute of the context node. mxx, mxy and myd repeat this exact
            /// step with the same arguments.
            /// </summary>
            [SpecialName]
            internal List<object> mxs(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Selects ShipToTradeParty under the header trade delivery. The ID, GlobalID,
            /// PostalTradeAddress, SpecifiedLegalOrganization, SpecifiedTaxRegistration and
            /// URIUniversalCommunication paths further down all extend this chain.
            /// </summary>
            [SpecialName]
            internal List<object> mxt(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), ctx, "child", "name", "ShipToTradeParty", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Allows at most one ram ID child. The "&lt;=" against 1 accepts counts 0 and 1 and
            /// rejects 2 or more, whereas the "=" tests elsewhere also reject absence.
            /// </summary>
            [SpecialName]
            internal List<object> mxu(EvalContext ctx)
            {
                return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ID", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Applies the same at-most-one rule to GlobalID children. A party with no GlobalID
            /// passes because 0 &lt;= 1.
            /// </summary>
            [SpecialName]
            internal List<object> mxv(EvalContext ctx)
            {
                return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "GlobalID", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects GlobalID under ShipToTradeParty; it is six steps from the root when the
            /// final GlobalID step is counted.
            /// </summary>
            [SpecialName]
            internal List<object> mxw(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), ctx, "child", "name", "ShipToTradeParty", "ram", null), ctx, "child", "name", "GlobalID", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Reads schemeID from the context node in the same way as mxs.
            /// </summary>
            [SpecialName]
            internal List<object> mxx(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Has the same body as mxx; because they are separate methods, changing one leaves the
            /// other as it is.
            /// </summary>
            [SpecialName]
            internal List<object> mxy(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Code-list check for codeValue11. It yields true when the variable is empty, or when
            /// the codedb cl element with id 11 holds an enumeration whose value equals the
            /// variable; otherwise it yields false.
            /// </summary>
            [SpecialName]
            internal List<object> mxz(EvalContext ctx)
            {
                // flag is assigned in exactly one of the two branches and is the only input to the
                // returned value.
                bool flag;
                // The lookup is gated on string-length of codeValue11 being 0. A zero-length value
                // skips the code document entirely and sets flag true, while any non-empty value,
                // even one character long, goes through the lookup.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[]
                {
                    RT.Var(ctx, "codeValue11")
                }), RT.I(decimal.Zero))))
                {
                    // Loads FACTUR-X_BASIC_codedb.xml through the "document" function on every
                    // call that reaches this branch, then steps to its codedb child.
                    List<object> codedb = RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[]
                    {
                        RT.S("FACTUR-X_BASIC_codedb.xml")
                    }), ctx, null), ctx, "child", "name", "codedb", "", null);
                    // The delegate around jpd.mya is created on the first evaluation and stored in
                    // kxo. Later calls reuse that instance instead of allocating a new one.
                    XFunc listFilter = kxo ?? (kxo = new XFunc(jpd.mya));
                    // Narrows the cl children of codedb with the mya predicate, so only the list
                    // whose id attribute equals 11 takes part in the value match.
                    List<object> codeList = RT.Axis(codedb, ctx, "child", "name", "cl", "", new XFunc[] { listFilter });
                    // A second cached delegate, kept in kxp, wraps myb and tests each
                    // enumeration's value attribute against codeValue11.
                    XFunc valueFilter = kxp ?? (kxp = new XFunc(jpd.myb));
                    // The effective boolean value of the matched enumerations becomes flag. One or
                    // more matches give true; no match, or no list with id 11, gives false.
                    flag = RT.EBV(RT.Axis(codeList, ctx, "child", "name", "enumeration", "", new XFunc[] { valueFilter }));
                }
                else
                {
                    // An empty codeValue11 is accepted here without any lookup.
                    flag = true;
                }
                return RT.B(flag);
            }

            /// <summary>
            /// Predicate reached through jpd.mya in mxz: it compares the id attribute of the
            /// current cl element with the number 11.
            /// </summary>
            [SpecialName]
            internal List<object> mya(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(11m));
            }

            /// <summary>
            /// Predicate reached through jpd.myb in mxz: it compares the current enumeration's
            /// value attribute with the codeValue11 variable read from ctx.
            /// </summary>
            [SpecialName]
            internal List<object> myb(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue11"));
            }

            /// <summary>
            /// Selects ID under ShipToTradeParty; mxu only lets the context node have one such
            /// child.
            /// </summary>
            [SpecialName]
            internal List<object> myc(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), ctx, "child", "name", "ShipToTradeParty", "ram", null), ctx, "child", "name", "ID", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Reads the schemeID attribute of the context node, the fourth method in this file
            /// with this body.
            /// </summary>
            [SpecialName]
            internal List<object> myd(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Selects PostalTradeAddress under ShipToTradeParty; myh extends this chain by one
            /// more step.
            /// </summary>
            [SpecialName]
            internal List<object> mye(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), ctx, "child", "name", "ShipToTradeParty", "ram", null), ctx, "child", "name", "PostalTradeAddress", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Requires exactly one CountryID child, so a missing country fails as surely as a
            /// doubled one.
            /// </summary>
            [SpecialName]
            internal List<object> myf(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CountryID", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Allows zero or one CountrySubDivisionName child; two or more fail.
            /// </summary>
            [SpecialName]
            internal List<object> myg(EvalContext ctx)
            {
                return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CountrySubDivisionName", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects CountryID under the ship-to PostalTradeAddress, which is seven steps from
            /// the root with the final CountryID step.
            /// </summary>
            [SpecialName]
            internal List<object> myh(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), ctx, "child", "name", "ShipToTradeParty", "ram", null), ctx, "child", "name", "PostalTradeAddress", "ram", null), ctx, "child", "name", "CountryID", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Returns the context item unchanged, in the same List&lt;object&gt; shape as the
            /// other methods.
            /// </summary>
            [SpecialName]
            internal List<object> myi(EvalContext ctx)
            {
                return RT.Dot(ctx);
            }

            /// <summary>
            /// Same code-list check as mxz, but it reads codeValue13, picks the cl element with id
            /// 13, and caches its delegates in kxy and kxz.
            /// </summary>
            [SpecialName]
            internal List<object> myj(EvalContext ctx)
            {
                bool flag;
                // A zero-length codeValue13 skips the lookup and sets flag true.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[]
                {
                    RT.Var(ctx, "codeValue13")
                }), RT.I(decimal.Zero))))
                {
                    // Loads the codedb root of FACTUR-X_BASIC_codedb.xml again on each non-empty
                    // evaluation; no loaded document is kept between calls.
                    List<object> codedb = RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[]
                    {
                        RT.S("FACTUR-X_BASIC_codedb.xml")
                    }), ctx, null), ctx, "child", "name", "codedb", "", null);
                    // The list predicate is built once from jpd.myk and reused through kxy.
                    XFunc listFilter = kxy ?? (kxy = new XFunc(jpd.myk));
                    List<object> codeList = RT.Axis(codedb, ctx, "child", "name", "cl", "", new XFunc[] { listFilter });
                    // The value predicate is built once from jpd.myl and reused through kxz.
                    XFunc valueFilter = kxz ?? (kxz = new XFunc(jpd.myl));
                    // Gives true only when some enumeration in list 13 has a value equal to
                    // codeValue13.
                    flag = RT.EBV(RT.Axis(codeList, ctx, "child", "name", "enumeration", "", new XFunc[] { valueFilter }));
                }
                else
                {
                    flag = true;
                }
                return RT.B(flag);
            }

            /// <summary>
            /// Predicate for myj's cl step: it matches the list whose id attribute equals 13.
            /// </summary>
            [SpecialName]
            internal List<object> myk(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(13m));
            }

            /// <summary>
            /// Predicate for myj's enumeration step: it compares the value attribute with
            /// codeValue13.
            /// </summary>
            [SpecialName]
            internal List<object> myl(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue13"));
            }

            /// <summary>
            /// Selects SpecifiedLegalOrganization under ShipToTradeParty.
            /// </summary>
            [SpecialName]
            internal List<object> mym(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), ctx, "child", "name", "ShipToTradeParty", "ram", null), ctx, "child", "name", "SpecifiedLegalOrganization", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Constant "true" call, with the same body as mxq, myp and myr.
            /// </summary>
            [SpecialName]
            internal List<object> myn(EvalContext ctx)
            {
                return RT.Call(ctx, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects SpecifiedTaxRegistration under ShipToTradeParty; a party may have several,
            /// since no count limit on them appears in this file.
            /// </summary>
            [SpecialName]
            internal List<object> myo(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), ctx, "child", "name", "ShipToTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Always-true result, independent of ctx.
            /// </summary>
            [SpecialName]
            internal List<object> myp(EvalContext ctx)
            {
                return RT.Call(ctx, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects URIUniversalCommunication under ShipToTradeParty.
            /// </summary>
            [SpecialName]
            internal List<object> myq(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), ctx, "child", "name", "ShipToTradeParty", "ram", null), ctx, "child", "name", "URIUniversalCommunication", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Always-true result, independent of ctx.
            /// </summary>
            [SpecialName]
            internal List<object> myr(EvalContext ctx)
            {
                return RT.Call(ctx, "true", new List<object>[0]);
            }

            /// <summary>
            /// Selects ApplicableHeaderTradeSettlement, three steps from the root. myt through myy
            /// count children of whatever context node they are given.
            /// </summary>
            [SpecialName]
            internal List<object> mys(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Allows at most one PaymentReference child of the context node.
            /// </summary>
            [SpecialName]
            internal List<object> myt(EvalContext ctx)
            {
                return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "PaymentReference", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Requires exactly one InvoiceCurrencyCode child.
            /// </summary>
            [SpecialName]
            internal List<object> myu(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "InvoiceCurrencyCode", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Requires at least one ApplicableTradeTax child. Comparing with "&gt;=" against 1
            /// rejects 0 and accepts any higher count, so this is the only test here with no upper
            /// limit.
            /// </summary>
            [SpecialName]
            internal List<object> myv(EvalContext ctx)
            {
                return RT.Cmp(">=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ApplicableTradeTax", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Allows at most one SpecifiedTradePaymentTerms child.
            /// </summary>
            [SpecialName]
            internal List<object> myw(EvalContext ctx)
            {
                return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedTradePaymentTerms", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Requires exactly one SpecifiedTradeSettlementHeaderMonetarySummation child.
            /// </summary>
            [SpecialName]
            internal List<object> myx(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Allows at most one ReceivableSpecifiedTradeAccountingAccount child.
            /// </summary>
            [SpecialName]
            internal List<object> myy(EvalContext ctx)
            {
                return RT.Cmp("<=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ReceivableSpecifiedTradeAccountingAccount", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects every header-level ApplicableTradeTax. There can be several, because myv
            /// only sets a lower bound on their count.
            /// </summary>
            [SpecialName]
            internal List<object> myz(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "ApplicableTradeTax", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Requires exactly one CalculatedAmount in the context node.
            /// </summary>
            [SpecialName]
            internal List<object> mza(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CalculatedAmount", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Requires exactly one TypeCode child.
            /// </summary>
            [SpecialName]
            internal List<object> mzb(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TypeCode", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Requires exactly one BasisAmount child.
            /// </summary>
            [SpecialName]
            internal List<object> mzc(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "BasisAmount", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Requires exactly one CategoryCode child.
            /// </summary>
            [SpecialName]
            internal List<object> mzd(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[]
                {
                    RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null)
                }), RT.I(decimal.One));
            }

            /// <summary>
            /// Selects BasisAmount across all header ApplicableTradeTax elements at once; with two
            /// tax elements, both of their BasisAmount children are selected.
            /// </summary>
            [SpecialName]
            internal List<object> mze(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "BasisAmount", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Reads the currencyID attribute of the context node.
            /// </summary>
            [SpecialName]
            internal List<object> mzf(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "currencyID", "", null);
            }

            /// <summary>
            /// Selects CalculatedAmount under every header ApplicableTradeTax.
            /// </summary>
            [SpecialName]
            internal List<object> mzg(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "CalculatedAmount", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Reads currencyID from the context node, with the same body as mzf.
            /// </summary>
            [SpecialName]
            internal List<object> mzh(EvalContext ctx)
            {
                return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "currencyID", "", null);
            }

            /// <summary>
            /// Selects CategoryCode under every header ApplicableTradeTax.
            /// </summary>
            [SpecialName]
            internal List<object> mzi(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Returns the context item unchanged.
            /// </summary>
            [SpecialName]
            internal List<object> mzj(EvalContext ctx)
            {
                return RT.Dot(ctx);
            }

            /// <summary>
            /// Code-list check for codeValue8 against the cl element with id 8; its delegates are
            /// cached in kyz and kza.
            /// </summary>
            [SpecialName]
            internal List<object> mzk(EvalContext ctx)
            {
                bool flag;
                // A zero-length codeValue8 takes the else branch and passes.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[]
                {
                    RT.Var(ctx, "codeValue8")
                }), RT.I(decimal.Zero))))
                {
                    // Reaches the codedb element of FACTUR-X_BASIC_codedb.xml, where the list
                    // search starts.
                    List<object> codedb = RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[]
                    {
                        RT.S("FACTUR-X_BASIC_codedb.xml")
                    }), ctx, null), ctx, "child", "name", "codedb", "", null);
                    // The list predicate from jpd.mzl is built once and kept in kyz.
                    XFunc listFilter = kyz ?? (kyz = new XFunc(jpd.mzl));
                    List<object> codeList = RT.Axis(codedb, ctx, "child", "name", "cl", "", new XFunc[] { listFilter });
                    // The value predicate from jpd.mzm is built once and kept in kza.
                    XFunc valueFilter = kza ?? (kza = new XFunc(jpd.mzm));
                    // flag is true only when list 8 contains an enumeration whose value equals
                    // codeValue8.
                    flag = RT.EBV(RT.Axis(codeList, ctx, "child", "name", "enumeration", "", new XFunc[] { valueFilter }));
                }
                else
                {
                    flag = true;
                }
                return RT.B(flag);
            }

            /// <summary>
            /// Predicate for mzk's cl step: it compares the id attribute with 8.
            /// </summary>
            [SpecialName]
            internal List<object> mzl(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(8m));
            }

            /// <summary>
            /// Predicate for mzk's enumeration step: it compares the value attribute with
            /// codeValue8.
            /// </summary>
            [SpecialName]
            internal List<object> mzm(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue8"));
            }

            /// <summary>
            /// Selects DueDateTypeCode under every header ApplicableTradeTax; a tax element without
            /// one adds nothing.
            /// </summary>
            [SpecialName]
            internal List<object> mzn(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "DueDateTypeCode", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Returns the context item unchanged.
            /// </summary>
            [SpecialName]
            internal List<object> mzo(EvalContext ctx)
            {
                return RT.Dot(ctx);
            }

            /// <summary>
            /// Code-list check for codeValue20 against the cl element with id 20, caching its
            /// delegates in kze and kzf.
            /// </summary>
            [SpecialName]
            internal List<object> mzp(EvalContext ctx)
            {
                bool flag;
                // A zero-length codeValue20 skips the document lookup and passes.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[]
                {
                    RT.Var(ctx, "codeValue20")
                }), RT.I(decimal.Zero))))
                {
                    List<object> codedb = RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[]
                    {
                        RT.S("FACTUR-X_BASIC_codedb.xml")
                    }), ctx, null), ctx, "child", "name", "codedb", "", null);
                    // The list predicate from jpd.mzq is created on first use and kept in kze.
                    XFunc listFilter = kze ?? (kze = new XFunc(jpd.mzq));
                    List<object> codeList = RT.Axis(codedb, ctx, "child", "name", "cl", "", new XFunc[] { listFilter });
                    // The value predicate from jpd.mzr is created on first use and kept in kzf.
                    XFunc valueFilter = kzf ?? (kzf = new XFunc(jpd.mzr));
                    // True when list 20 holds an enumeration whose value equals codeValue20, false
                    // otherwise.
                    flag = RT.EBV(RT.Axis(codeList, ctx, "child", "name", "enumeration", "", new XFunc[] { valueFilter }));
                }
                else
                {
                    flag = true;
                }
                return RT.B(flag);
            }

            /// <summary>
            /// Predicate for mzp's cl step: it compares the id attribute with 20.
            /// </summary>
            [SpecialName]
            internal List<object> mzq(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(20m));
            }

            /// <summary>
            /// Predicate for mzp's enumeration step: it compares the value attribute with
            /// codeValue20.
            /// </summary>
            [SpecialName]
            internal List<object> mzr(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue20"));
            }

            /// <summary>
            /// Selects ExemptionReasonCode under every header ApplicableTradeTax.
            /// </summary>
            [SpecialName]
            internal List<object> mzs(EvalContext ctx)
            {
                return RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "ApplicableTradeTax", "ram", null), ctx, "child", "name", "ExemptionReasonCode", "ram", null),
                    RT.Empty()
                });
            }

            /// <summary>
            /// Returns the context item unchanged.
            /// </summary>
            [SpecialName]
            internal List<object> mzt(EvalContext ctx)
            {
                return RT.Dot(ctx);
            }

            /// <summary>
            /// Code-list check for codeValue19 against the cl element with id 19. Its list
            /// predicate comes from jpd.mzv and is cached in kzj, and its value predicate comes
            /// from jpd.mzw and is cached in kzk.
            /// </summary>
            [SpecialName]
            internal List<object> mzu(EvalContext ctx)
            {
                bool flag;
                // A zero-length codeValue19 skips the lookup and sets flag true.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[]
                {
                    RT.Var(ctx, "codeValue19")
                }), RT.I(decimal.Zero))))
                {
                    List<object> codedb = RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[]
                    {
                        RT.S("FACTUR-X_BASIC_codedb.xml")
                    }), ctx, null), ctx, "child", "name", "codedb", "", null);
                    XFunc listFilter = kzj ?? (kzj = new XFunc(jpd.mzv));
                    List<object> codeList = RT.Axis(codedb, ctx, "child", "name", "cl", "", new XFunc[] { listFilter });
                    XFunc valueFilter = kzk ?? (kzk = new XFunc(jpd.mzw));
                    // flag is true only when list 19 contains an enumeration whose value matches
                    // codeValue19.
                    flag = RT.EBV(RT.Axis(codeList, ctx, "child", "name", "enumeration", "", new XFunc[] { valueFilter }));
                }
                else
                {
                    flag = true;
                }
                return RT.B(flag);
            }

            /// <summary>
            /// Predicate for mzu's cl step: it compares the id attribute of the current list with
            /// 19.
            /// </summary>
            [SpecialName]
            internal List<object> mzv(EvalContext ctx)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(19m));
            }
        }
    }
}
