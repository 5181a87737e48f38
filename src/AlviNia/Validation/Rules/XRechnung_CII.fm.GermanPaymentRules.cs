/*
 * Rule expressions over a CII invoice tree, written as methods of the nested class fm. Each method
 * takes an EvalContext and returns an F, which the alias makes a List<object>. Some methods build
 * node selections by walking child steps from RT.Root under the rsm and ram prefixes and passing
 * them to RT.Union. Others test the node given by RT.Dot and wrap a bool through RT.B. Selections
 * hand their filter methods over as X instances kept in lazily filled fields, so each filter
 * object is made on first use and then reused. Some tests read the context variables isExtension,
 * line and ISO-6523-ICD-EXT-CODES.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Resources;
using System.Xml.Xsl;

    namespace AlviNia.Validation.Rules
    {
        using F = global::System.Collections.Generic.List<global::System.Object>;
        using X = XFunc;

        internal partial class XRechnung_CII : CompiledRuleSet
        {
            internal sealed partial class fm
            {
                /// <summary>
                /// Tests the current node. When its TypeCode child, trimmed by normalize-space,
                /// equals "58", the result is the xr:checkIBAN call on the string value of
                /// PayeePartyCreditorFinancialAccount/IBANID. For any other code the result is
                /// true. The not around the comparison turns the ternary into an implication. For
                /// example, " 58 " trims to "58" and reaches the IBAN check, while "59" skips it
                /// and passes.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F eqs(EvalContext c174)
                {
                    return RT.B(!RT.EBV(RT.Call(c174, "not", new F[] {
                                RT.Cmp("=", false, RT.Call(c174, "normalize-space", new F[] {
                                        RT.Axis(RT.Dot(c174), c174, "child", "name", "TypeCode", "ram", null)}), RT.S("58"))})) ?
                            RT.EBV(RT.Call(c174, "xr:checkIBAN", new F[] {
                                    RT.Call(c174, "string", new F[] {
                                        RT.Axis(RT.Axis(RT.Dot(c174), c174, "child", "name", "PayeePartyCreditorFinancialAccount", "ram", null), c174, "child", "name", "IBANID", "ram", null)})})) : true);
                }

                /// <summary>
                /// Returns the PayeePartyCreditorFinancialAccount children of the current node, for
                /// use as a selection by itself.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F eqt(EvalContext c175)
                {
                    return RT.Axis(RT.Dot(c175), c175, "child", "name", "PayeePartyCreditorFinancialAccount", "ram", null);
                }

                /// <summary>
                /// True only when two things hold. The current node must have no
                /// ApplicableTradeSettlementFinancialCard child. There must also be no
                /// DirectDebitMandateID under the header payment terms, no CreditorReferenceID
                /// under the header settlement, and no PayerPartyDebtorFinancialAccount/IBANID
                /// under the current node. The first two paths start from the document root, so
                /// they give the same answer for every payment-means node.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F equ(EvalContext c176)
                {
                    // The false start value stays when a card child is present, so a card makes
                    // the test fail without any debit data being read.
                    bool result = false;
                    if (RT.EBV(RT.Call(c176, "not", new F[] {
                                RT.Axis(RT.Dot(c176), c176, "child", "name", "ApplicableTradeSettlementFinancialCard", "ram", null)})))
                    {
                        // An or written as a ternary: the CreditorReferenceID path is walked only
                        // when no DirectDebitMandateID is found.
                        bool mandateOrCreditor = !RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c176), c176, "child", "name", "CrossIndustryInvoice", "rsm", null), c176, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c176, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c176, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), c176, "child", "name", "DirectDebitMandateID", "ram", null)) ?
                                RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c176), c176, "child", "name", "CrossIndustryInvoice", "rsm", null), c176, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c176, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c176, "child", "name", "CreditorReferenceID", "ram", null)) : true;
                        // Extends the or-chain with the debtor IBANID. For example, with no
                        // mandate and no creditor reference but an IBANID present, this is true
                        // and the method returns false.
                        bool anyDebitData = !RT.EBV(RT.B(mandateOrCreditor)) ?
                                RT.EBV(RT.Axis(RT.Axis(RT.Dot(c176), c176, "child", "name", "PayerPartyDebtorFinancialAccount", "ram", null), c176, "child", "name", "IBANID", "ram", null)) : true;
                        // Negates the whole chain, so any one of the three markers is enough to
                        // fail.
                        result = RT.EBV(RT.Call(c176, "not", new F[] { RT.B(anyDebitData) }));
                    }
                    return RT.B(result);
                }

                /// <summary>
                /// Selects the header SpecifiedTradeSettlementPaymentMeans elements and passes eqw
                /// as the filter for that step. The X wrapping eqw is cached in ego.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F eqv(EvalContext c177)
                {
                    return RT.Union(new F[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c177), c177, "child", "name", "CrossIndustryInvoice", "rsm", null), c177, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c177, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c177, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", new X[] {
                                ego ?? (ego = new X(dzs.eqw))}), RT.Empty()});
                }

                /// <summary>
                /// Holds when the trimmed TypeCode equals any of "48", "54" or "55". The "="
                /// comparison against the three-item sequence matches on any member, so "54" passes
                /// and "58" does not.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F eqw(EvalContext c178)
                {
                    return RT.Cmp("=", false, RT.Call(c178, "normalize-space", new F[] {
                                RT.Axis(RT.Dot(c178), c178, "child", "name", "TypeCode", "ram", null)}), RT.Seq(new F[] {
                            RT.S("48"),
                                RT.S("54"),
                                RT.S("55")}));
                }

                /// <summary>
                /// Returns the ApplicableTradeSettlementFinancialCard children of the current node.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F eqx(EvalContext c179)
                {
                    return RT.Axis(RT.Dot(c179), c179, "child", "name", "ApplicableTradeSettlementFinancialCard", "ram", null);
                }

                /// <summary>
                /// Same logic as equ, but the guard is the absence of a
                /// PayeePartyCreditorFinancialAccount child. The test is true only when that child
                /// and all three direct-debit markers are missing. If the account child exists, the
                /// test is false.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F eqy(EvalContext c180)
                {
                    bool result = false;
                    if (RT.EBV(RT.Call(c180, "not", new F[] {
                                RT.Axis(RT.Dot(c180), c180, "child", "name", "PayeePartyCreditorFinancialAccount", "ram", null)})))
                    {
                        bool mandateOrCreditor = !RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c180), c180, "child", "name", "CrossIndustryInvoice", "rsm", null), c180, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c180, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c180, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), c180, "child", "name", "DirectDebitMandateID", "ram", null)) ?
                                RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c180), c180, "child", "name", "CrossIndustryInvoice", "rsm", null), c180, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c180, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c180, "child", "name", "CreditorReferenceID", "ram", null)) : true;
                        bool anyDebitData = !RT.EBV(RT.B(mandateOrCreditor)) ?
                                RT.EBV(RT.Axis(RT.Axis(RT.Dot(c180), c180, "child", "name", "PayerPartyDebtorFinancialAccount", "ram", null), c180, "child", "name", "IBANID", "ram", null)) : true;
                        result = RT.EBV(RT.Call(c180, "not", new F[] { RT.B(anyDebitData) }));
                    }
                    return RT.B(result);
                }

                /// <summary>
                /// Selects the header payment means elements with era as the filter. The filter
                /// object is cached in egs.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F eqz(EvalContext c181)
                {
                    return RT.Union(new F[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c181), c181, "child", "name", "CrossIndustryInvoice", "rsm", null), c181, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c181, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c181, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", new X[] {
                                egs ?? (egs = new X(dzs.era))}), RT.Empty()});
                }

                /// <summary>
                /// Holds when the trimmed TypeCode equals "59", whatever the surrounding
                /// whitespace.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F era(EvalContext c182)
                {
                    return RT.Cmp("=", false, RT.Call(c182, "normalize-space", new F[] {
                                RT.Axis(RT.Dot(c182), c182, "child", "name", "TypeCode", "ram", null)}), RT.S("59"));
                }

                /// <summary>
                /// Debtor-side counterpart of eqs. When the trimmed TypeCode is "59", the result is
                /// xr:checkIBAN on the string of PayerPartyDebtorFinancialAccount/IBANID; for any
                /// other code it is true.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F erb(EvalContext c183)
                {
                    return RT.B(!RT.EBV(RT.Call(c183, "not", new F[] {
                                RT.Cmp("=", false, RT.Call(c183, "normalize-space", new F[] {
                                        RT.Axis(RT.Dot(c183), c183, "child", "name", "TypeCode", "ram", null)}), RT.S("59"))})) ?
                            RT.EBV(RT.Call(c183, "xr:checkIBAN", new F[] {
                                    RT.Call(c183, "string", new F[] {
                                        RT.Axis(RT.Axis(RT.Dot(c183), c183, "child", "name", "PayerPartyDebtorFinancialAccount", "ram", null), c183, "child", "name", "IBANID", "ram", null)})})) : true);
                }

                /// <summary>
                /// True when any direct-debit marker exists: DirectDebitMandateID under the header
                /// payment terms, CreditorReferenceID under the header settlement, or the debtor
                /// IBANID under the current node. It is the same chain that equ and eqy negate,
                /// here without a guard. Each ternary stops at the first marker found.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F erc(EvalContext c184)
                {
                    bool mandateOrCreditor = !RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c184), c184, "child", "name", "CrossIndustryInvoice", "rsm", null), c184, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c184, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c184, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), c184, "child", "name", "DirectDebitMandateID", "ram", null)) ?
                            RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c184), c184, "child", "name", "CrossIndustryInvoice", "rsm", null), c184, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c184, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c184, "child", "name", "CreditorReferenceID", "ram", null)) : true;
                    return RT.B(!RT.EBV(RT.B(mandateOrCreditor)) ?
                            RT.EBV(RT.Axis(RT.Axis(RT.Dot(c184), c184, "child", "name", "PayerPartyDebtorFinancialAccount", "ram", null), c184, "child", "name", "IBANID", "ram", null)) : true);
                }

                /// <summary>
                /// True only when the current node lacks all four of
                /// PayeePartyCreditorFinancialAccount, PayeeSpecifiedCreditorFinancialInstitution,
                /// PayerSpecifiedDebtorFinancialInstitution and
                /// ApplicableTradeSettlementFinancialCard.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F erd(EvalContext c185)
                {
                    // Each step is an and written as a ternary with false as the else branch. Once
                    // one of the children is found, the rest are not looked up and the result
                    // stays false.
                    bool noCreditorData = RT.EBV(RT.Call(c185, "not", new F[] {
                                RT.Axis(RT.Dot(c185), c185, "child", "name", "PayeePartyCreditorFinancialAccount", "ram", null)})) ?
                            RT.EBV(RT.Call(c185, "not", new F[] {
                                RT.Axis(RT.Dot(c185), c185, "child", "name", "PayeeSpecifiedCreditorFinancialInstitution", "ram", null)})) : false;
                    bool noDebtorInstitution = RT.EBV(RT.B(noCreditorData)) ?
                            RT.EBV(RT.Call(c185, "not", new F[] {
                                RT.Axis(RT.Dot(c185), c185, "child", "name", "PayerSpecifiedDebtorFinancialInstitution", "ram", null)})) : false;
                    return RT.B(RT.EBV(RT.B(noDebtorInstitution)) ?
                            RT.EBV(RT.Call(c185, "not", new F[] {
                                RT.Axis(RT.Dot(c185), c185, "child", "name", "ApplicableTradeSettlementFinancialCard", "ram", null)})) : false);
                }

                /// <summary>
                /// Selects the ApplicableTradeTax elements under the header trade settlement.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F ere(EvalContext c186)
                {
                    return RT.Union(new F[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c186), c186, "child", "name", "CrossIndustryInvoice", "rsm", null), c186, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c186, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c186, "child", "name", "ApplicableTradeTax", "ram", null), RT.Empty()});
                }

                /// <summary>
                /// Returns the RateApplicablePercent children of the current node, keeping those
                /// that erg accepts. The filter object is cached in egy.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F erf(EvalContext c187)
                {
                    return RT.Axis(RT.Dot(c187), c187, "child", "name", "RateApplicablePercent", "ram", new X[] {
                            egy ?? (egy = new X(dzs.erg))});
                }

                /// <summary>
                /// True when the current node has text other than whitespace. For example, " 19 "
                /// trims to "19" and passes, while "   " trims to an empty string, whose boolean
                /// value is false.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F erg(EvalContext c188)
                {
                    return RT.Call(c188, "boolean", new F[] {
                            RT.Call(c188, "normalize-space", new F[] {
                                RT.Dot(c188)})});
                }

                /// <summary>
                /// Selects the SupplyChainTradeTransaction element under the root
                /// CrossIndustryInvoice.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F erh(EvalContext c189)
                {
                    return RT.Union(new F[] {
                            RT.Axis(RT.Axis(RT.Root(c189), c189, "child", "name", "CrossIndustryInvoice", "rsm", null), c189, "child", "name", "SupplyChainTradeTransaction", "rsm", null), RT.Empty()});
                }

                /// <summary>
                /// Tests a transaction node for a delivery date or billing period. The test is true
                /// when the header delivery has an
                /// ActualDeliverySupplyChainEvent/OccurrenceDateTime, or when the header settlement
                /// has a BillingSpecifiedPeriod. Otherwise every IncludedSupplyChainTradeLineItem
                /// has to carry its own period.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F eri(EvalContext c190)
                {
                    bool headerDateOrPeriod = !RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c190), c190, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), c190, "child", "name", "ActualDeliverySupplyChainEvent", "ram", null), c190, "child", "name", "OccurrenceDateTime", "ram", null)) ?
                            RT.EBV(RT.Axis(RT.Axis(RT.Dot(c190), c190, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c190, "child", "name", "BillingSpecifiedPeriod", "ram", null)) : true;
                    // The per-line check runs only when neither header value exists. RT.Every
                    // binds each line item to the variable "line" and applies erj, which is cached
                    // in ehb.
                    return RT.B(!RT.EBV(RT.B(headerDateOrPeriod)) ?
                            RT.EBV(RT.Every(c190, "line", RT.Axis(RT.Dot(c190), c190, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null),
                                ehb ?? (ehb = new X(dzs.erj)))) : true);
                }

                /// <summary>
                /// Reads the "line" variable bound in eri and returns that line's
                /// SpecifiedLineTradeSettlement/BillingSpecifiedPeriod. A non-empty result lets the
                /// line pass.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F erj(EvalContext c191)
                {
                    return RT.Axis(RT.Axis(RT.Filter(RT.Var(c191, "line"), c191, null), c191, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c191, "child", "name", "BillingSpecifiedPeriod", "ram", null);
                }

                /// <summary>
                /// Selects every IncludedSupplyChainTradeLineItem under the transaction.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F erk(EvalContext c192)
                {
                    return RT.Union(new F[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Root(c192), c192, "child", "name", "CrossIndustryInvoice", "rsm", null), c192, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c192, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), RT.Empty()});
                }

                /// <summary>
                /// For a line item, compares the BasisQuantity of the gross price and the net price
                /// under SpecifiedLineTradeAgreement. When either quantity is missing, the test
                /// passes. When both exist, their values must compare equal, and the unit codes
                /// must match as well if both quantities carry one. For example, gross 1 against
                /// net 10 fails, while gross 1 with a unitCode against net 1 without one passes.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F erl(EvalContext c193)
                {
                    bool bothBasisQuantities = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c193), c193, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c193, "child", "name", "GrossPriceProductTradePrice", "ram", null), c193, "child", "name", "BasisQuantity", "ram", null)) ?
                            RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c193), c193, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c193, "child", "name", "NetPriceProductTradePrice", "ram", null), c193, "child", "name", "BasisQuantity", "ram", null)) : false;
                    bool result;
                    // The double negation of bothBasisQuantities means this branch runs only when
                    // both quantities exist.
                    if (!RT.EBV(RT.Call(c193, "not", new F[] { RT.B(bothBasisQuantities) })))
                    {
                        bool sameBasis;
                        // Compares the two quantity values. A mismatch sets sameBasis to false
                        // without reading the unit codes.
                        if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c193), c193, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c193, "child", "name", "GrossPriceProductTradePrice", "ram", null), c193, "child", "name", "BasisQuantity", "ram", null),
                                    RT.Axis(RT.Axis(RT.Axis(RT.Dot(c193), c193, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c193, "child", "name", "NetPriceProductTradePrice", "ram", null), c193, "child", "name", "BasisQuantity", "ram", null))))
                        {
                            // The codes are compared only when the net and the gross quantity each
                            // have a unitCode attribute. One missing code leaves sameUnits true.
                            bool bothUnitCodes = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c193), c193, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c193, "child", "name", "NetPriceProductTradePrice", "ram", null), c193, "child", "name", "BasisQuantity", "ram", null), c193, "attribute", "name", "unitCode", "", null)) ?
                                    RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c193), c193, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c193, "child", "name", "GrossPriceProductTradePrice", "ram", null), c193, "child", "name", "BasisQuantity", "ram", null), c193, "attribute", "name", "unitCode", "", null)) : false;
                            bool sameUnits = !RT.EBV(RT.Call(c193, "not", new F[] { RT.B(bothUnitCodes) })) ?
                                    RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c193), c193, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c193, "child", "name", "GrossPriceProductTradePrice", "ram", null), c193, "child", "name", "BasisQuantity", "ram", null), c193, "attribute", "name", "unitCode", "", null),
                                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c193), c193, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c193, "child", "name", "NetPriceProductTradePrice", "ram", null), c193, "child", "name", "BasisQuantity", "ram", null), c193, "attribute", "name", "unitCode", "", null))) : true;
                            sameBasis = RT.EBV(RT.B(sameUnits));
                        }
                        else
                        {
                            sameBasis = false;
                        }
                        result = RT.EBV(RT.B(sameBasis));
                    }
                    else
                    {
                        result = true;
                    }
                    return RT.B(result);
                }

                /// <summary>
                /// Selects AssociatedDocumentLineDocument under every line item, filtered by ern.
                /// Because ern returns isExtension whatever the node is, the filter gives the same
                /// outcome for each element.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F erm(EvalContext c194)
                {
                    return RT.Union(new F[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c194), c194, "child", "name", "CrossIndustryInvoice", "rsm", null), c194, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c194, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c194, "child", "name", "AssociatedDocumentLineDocument", "ram", new X[] {
                                ehf ?? (ehf = new X(dzs.ern))}), RT.Empty()});
                }

                /// <summary>
                /// Returns the context variable isExtension unchanged, for use as a filter.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F ern(EvalContext c195)
                {
                    return RT.Var(c195, "isExtension");
                }

                /// <summary>
                /// True when no ram:ParentLineID element exists anywhere in the document. The
                /// descendant-or-self step from the root reaches every node.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F ero(EvalContext c196)
                {
                    return RT.Call(c196, "not", new F[] {
                            RT.Call(c196, "exists", new F[] {
                                RT.Axis(RT.Axis(RT.Root(c196), c196, "descendant-or-self", "kind", "node", "", null), c196, "child", "name", "ParentLineID", "ram", null)})});
                }

                /// <summary>
                /// Selects every ram:GlobalID in the document, with erq and err given as filters
                /// for that step. The filter objects are cached in ehi and ehj.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F erp(EvalContext c197)
                {
                    return RT.Union(new F[] {
                            RT.Axis(RT.Axis(RT.Root(c197), c197, "descendant-or-self", "kind", "node", "", null), c197, "child", "name", "GlobalID", "ram", new X[] {
                                ehi ?? (ehi = new X(dzs.erq)), ehj ?? (ehj = new X(dzs.err))}), RT.Empty()});
                }

                /// <summary>
                /// True when the current node has a schemeID attribute and the isExtension variable
                /// holds. The variable is read only when the attribute exists.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F erq(EvalContext c198)
                {
                    return RT.B(RT.EBV(RT.Axis(RT.Dot(c198), c198, "attribute", "name", "schemeID", "", null)) ?
                            RT.EBV(RT.Var(c198, "isExtension")) : false);
                }

                /// <summary>
                /// True when the current node has neither a SpecifiedTradeProduct nor a
                /// ShipToTradeParty ancestor. The second lookup happens only after the first finds
                /// none.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F err(EvalContext c199)
                {
                    return RT.B(RT.EBV(RT.Call(c199, "not", new F[] {
                                RT.Axis(RT.Dot(c199), c199, "ancestor", "name", "SpecifiedTradeProduct", "ram", null)})) ?
                            RT.EBV(RT.Call(c199, "not", new F[] {
                                RT.Axis(RT.Dot(c199), c199, "ancestor", "name", "ShipToTradeParty", "ram", null)})) : false);
                }

                /// <summary>
                /// Checks the schemeID of the current node against the space-separated list in
                /// ISO-6523-ICD-EXT-CODES. The trimmed value is padded with a space on each side
                /// before the contains call, so it matches only a whole list entry. With a list "
                /// AB CD ", "AB" matches and "A" does not. The first condition rejects values with
                /// an inner space, such as "AB CD", which would otherwise match two adjacent
                /// entries at once.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F ers(EvalContext c201)
                {
                    return RT.B(RT.EBV(RT.Call(c201, "not", new F[] {
                                RT.Call(c201, "contains", new F[] {
                                    RT.Call(c201, "normalize-space", new F[] {
                                        RT.Axis(RT.Dot(c201), c201, "attribute", "name", "schemeID", "", null)}), RT.S(" ")})})) ?
                            RT.EBV(RT.Call(c201, "contains", new F[] {
                                    RT.Var(c201, "ISO-6523-ICD-EXT-CODES"), RT.Call(c201, "concat", new F[] {
                                            RT.S(" "), RT.Call(c201, "normalize-space", new F[] {
                                                    RT.Axis(RT.Dot(c201), c201, "attribute", "name", "schemeID", "", null)}), RT.S(" ")})})) : false);
                }

                /// <summary>
                /// Returns the result of the name call on the current node.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F ert(EvalContext c200)
                {
                    return RT.Call(c200, "name", new F[0]);
                }

                /// <summary>
                /// Selects every ram:ID in the document, with erv and erw given as filters. The
                /// filter objects are cached in ehn and eho.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F eru(EvalContext c202)
                {
                    return RT.Union(new F[] {
                            RT.Axis(RT.Axis(RT.Root(c202), c202, "descendant-or-self", "kind", "node", "", null), c202, "child", "name", "ID", "ram", new X[] {
                                ehn ?? (ehn = new X(dzs.erv)), eho ?? (eho = new X(dzs.erw))}), RT.Empty()});
                }

                /// <summary>
                /// Same test as erq: a schemeID attribute is present and isExtension holds.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F erv(EvalContext c203)
                {
                    return RT.B(RT.EBV(RT.Axis(RT.Dot(c203), c203, "attribute", "name", "schemeID", "", null)) ?
                            RT.EBV(RT.Var(c203, "isExtension")) : false);
                }

                /// <summary>
                /// True when the current node has no SpecifiedTaxRegistration ancestor, which
                /// leaves IDs inside tax registrations out of the selection in eru.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F erw(EvalContext c204)
                {
                    return RT.Call(c204, "not", new F[] {
                            RT.Axis(RT.Dot(c204), c204, "ancestor", "name", "SpecifiedTaxRegistration", "ram", null)});
                }

                /// <summary>
                /// Same padded lookup of the trimmed schemeID in ISO-6523-ICD-EXT-CODES as ers,
                /// including the rejection of values with an inner space.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F erx(EvalContext c206)
                {
                    return RT.B(RT.EBV(RT.Call(c206, "not", new F[] {
                                RT.Call(c206, "contains", new F[] {
                                    RT.Call(c206, "normalize-space", new F[] {
                                        RT.Axis(RT.Dot(c206), c206, "attribute", "name", "schemeID", "", null)}), RT.S(" ")})})) ?
                            RT.EBV(RT.Call(c206, "contains", new F[] {
                                    RT.Var(c206, "ISO-6523-ICD-EXT-CODES"), RT.Call(c206, "concat", new F[] {
                                            RT.S(" "), RT.Call(c206, "normalize-space", new F[] {
                                                    RT.Axis(RT.Dot(c206), c206, "attribute", "name", "schemeID", "", null)}), RT.S(" ")})})) : false);
                }

                /// <summary>
                /// Returns the result of the name call on the current node, as ert does.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F ery(EvalContext c205)
                {
                    return RT.Call(c205, "name", new F[0]);
                }

                /// <summary>
                /// Selects the GlobalID children of SpecifiedTradeProduct anywhere in the document,
                /// keeping those that esa accepts. These are the GlobalIDs that err removes from
                /// the selection in erp.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F erz(EvalContext c207)
                {
                    return RT.Union(new F[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Root(c207), c207, "descendant-or-self", "kind", "node", "", null), c207, "child", "name", "SpecifiedTradeProduct", "ram", null), c207, "child", "name", "GlobalID", "ram", new X[] {
                                ehs ?? (ehs = new X(dzs.esa))}), RT.Empty()});
                }

                /// <summary>
                /// Same test as erq and erv: a schemeID attribute is present and isExtension holds.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F esa(EvalContext c208)
                {
                    return RT.B(RT.EBV(RT.Axis(RT.Dot(c208), c208, "attribute", "name", "schemeID", "", null)) ?
                            RT.EBV(RT.Var(c208, "isExtension")) : false);
                }

                /// <summary>
                /// Same padded schemeID lookup in ISO-6523-ICD-EXT-CODES as ers and erx, applied
                /// here to product GlobalIDs. A value with an inner space fails before the list is
                /// read.
                /// </summary>
                [System.Runtime.CompilerServices.SpecialNameAttribute()]
                internal F esb(EvalContext c210)
                {
                    return RT.B(RT.EBV(RT.Call(c210, "not", new F[] {
                                RT.Call(c210, "contains", new F[] {
                                    RT.Call(c210, "normalize-space", new F[] {
                                        RT.Axis(RT.Dot(c210), c210, "attribute", "name", "schemeID", "", null)}), RT.S(" ")})})) ?
                            RT.EBV(RT.Call(c210, "contains", new F[] {
                                    RT.Var(c210, "ISO-6523-ICD-EXT-CODES"), RT.Call(c210, "concat", new F[] {
                                            RT.S(" "), RT.Call(c210, "normalize-space", new F[] {
                                                    RT.Axis(RT.Dot(c210), c210, "attribute", "name", "schemeID", "", null)}), RT.S(" ")})})) : false);
                }
            }
        }
    }
