/*
 * Evaluates XPath-style checks over a Cross Industry Invoice tree (rsm and ram namespaces) about
 * tax category codes such as "O", "AE", "E" and "G" and about seller and buyer tax registrations.
 * mjh is the main calculation: it compares the context node's BasisAmount with a document-wide
 * total built from line items, charges and allowances. Most small methods are predicates or
 * per-item steps: they are wrapped in an XFunc the first time they're needed, cached in a field,
 * and evaluated with each candidate node as the context item. The rest return standalone boolean
 * results, such as whether no tax element has a code other than "O", whether a rate is zero, or
 * whether VAT registrations are present. The only shared state is the set of cached delegate
 * fields, which are created on first use and reused on later calls.
 */
#pragma warning disable 1591

namespace AlviNia.Validation.Rules
{

    internal partial class FX_BASIC : CompiledRuleSet
    {
        
        internal sealed partial class fq
        {
            
            /// <summary>
            /// Gets its result by rebuilding the expected basis from the whole document and
            /// comparing it with BasisAmount. The expected basis is the sum of line totals whose
            /// line settlement has an "O" tax, plus the "O" charges, minus the "O" allowances, with
            /// each of the three sums rounded to two decimals on its own. For example, line totals
            /// 100.00 and 50.00, a charge of 5.00 and an allowance of 2.50 give 152.50, so the
            /// result is true only if BasisAmount equals 152.50.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mjh(EvalContext context)
            {
                // BasisAmount is read relative to the context item, but every total below starts
                // from the document root, so every context node is compared against the same
                // document-wide figure.
                global::System.Collections.Generic.List<object> basisAmount = RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null);

                // This is an absolute path from the root. If the root element is not
                // rsm:CrossIndustryInvoice, the path selects nothing, and the line sum later
                // evaluates to 0 because XPath sum of an empty sequence is 0.
                global::System.Collections.Generic.List<object> lineItems = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
                // The null check creates the delegate on the first evaluation only, and later
                // calls reuse the cached field. This pattern is repeated before each predicate
                // below.
                if (kiz == null)
                {
                    kiz = new XFunc(jpd.mji);
                }
                // The mji predicate is attached to the SpecifiedLineTradeSettlement step, so it
                // filters settlements rather than amounts. A line counts in full if any of its
                // ApplicableTradeTax elements has category "O", even if it also carries other
                // categories.
                global::System.Collections.Generic.List<object> lineSummations = RT.Axis(RT.Axis(lineItems, context, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[] { kiz }), context, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null);
                if (kja == null)
                {
                    kja = new XFunc(jpd.mjj);
                }
                // mjj turns each summation's LineTotalAmount into an xs:decimal, so the values can
                // be summed numerically instead of as untyped text.
                global::System.Collections.Generic.List<object> lineTotals = RT.FilterStep(lineSummations, context, kja, null);
                // Multiplying by 10 twice scales the sum by 100 before rounding. For example,
                // 12.345 becomes 1234.5.
                global::System.Collections.Generic.List<object> scaledLineTotalSum = RT.Arith("*", RT.Arith("*", RT.Call(context, "sum", new global::System.Collections.Generic.List<object>[] { lineTotals }), RT.I(10m)), RT.I(10m));
                // Rounding the scaled value and dividing by 100 keeps two decimal places. XPath
                // round takes .5 toward positive infinity, so 1234.5 becomes 1235, which gives
                // 12.35.
                global::System.Collections.Generic.List<object> roundedLineTotalSum = RT.Arith("div", RT.Call(context, "round", new global::System.Collections.Generic.List<object>[] { scaledLineTotalSum }), RT.I(100m));

                global::System.Collections.Generic.List<object> chargeSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                if (kjb == null)
                {
                    kjb = new XFunc(jpd.mjk);
                }
                // The mjk predicate keeps only allowance/charge elements whose indicator is true
                // and whose CategoryTradeTax code is "O".
                global::System.Collections.Generic.List<object> charges = RT.Axis(chargeSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { kjb });
                if (kjd == null)
                {
                    kjd = new XFunc(jpd.mjl);
                }
                // mjl contributes the first ActualAmount of each kept charge as a decimal.
                global::System.Collections.Generic.List<object> chargeAmounts = RT.FilterStep(charges, context, kjd, null);
                global::System.Collections.Generic.List<object> scaledChargeSum = RT.Arith("*", RT.Arith("*", RT.Call(context, "sum", new global::System.Collections.Generic.List<object>[] { chargeAmounts }), RT.I(10m)), RT.I(10m));
                // The charge sum is rounded on its own before it is added to the rounded line sum.
                // Rounding each part and then adding can differ from rounding the total by one
                // cent. For example, 0.005 + 0.005 gives 0.02 this way, but the combined total
                // 0.010 would round to 0.01.
                global::System.Collections.Generic.List<object> totalWithCharges = RT.Arith("+", roundedLineTotalSum, RT.Arith("div", RT.Call(context, "round", new global::System.Collections.Generic.List<object>[] { scaledChargeSum }), RT.I(100m)));

                global::System.Collections.Generic.List<object> allowanceSettlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
                if (kje == null)
                {
                    kje = new XFunc(jpd.mjn);
                }
                // The mjn predicate is the mirror of mjk: it keeps elements whose indicator casts
                // to false, which are the allowances.
                global::System.Collections.Generic.List<object> allowances = RT.Axis(allowanceSettlement, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { kje });
                if (kjg == null)
                {
                    kjg = new XFunc(jpd.mjo);
                }
                global::System.Collections.Generic.List<object> allowanceAmounts = RT.FilterStep(allowances, context, kjg, null);
                // The allowance sum uses the same ×100, round, div 100 steps, and the result is
                // subtracted from the running total at the return.
                global::System.Collections.Generic.List<object> scaledAllowanceSum = RT.Arith("*", RT.Arith("*", RT.Call(context, "sum", new global::System.Collections.Generic.List<object>[] { allowanceAmounts }), RT.I(10m)), RT.I(10m));

                // The "=" is a general comparison: it is true if any BasisAmount equals the
                // computed total. If there is no BasisAmount, the comparison has nothing to match
                // and yields false.
                return RT.Cmp("=", false, basisAmount, RT.Arith("-", totalWithCharges, RT.Arith("div", RT.Call(context, "round", new global::System.Collections.Generic.List<object>[] { scaledAllowanceSum }), RT.I(100m))));
            }
            
            /// <summary>
            /// Predicate for line settlements. It is true when any ApplicableTradeTax/CategoryCode
            /// child of the settlement equals "O". A settlement with no tax element or no code
            /// compares as false.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mji(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ApplicableTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }
            
            /// <summary>
            /// Per-summation step that converts LineTotalAmount to xs:decimal. A value that is not
            /// a decimal lexical form cannot be cast under XPath rules.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mjj(EvalContext context)
            {
                return RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(context), context, "child", "name", "LineTotalAmount", "ram", null)});
            }
            
            /// <summary>
            /// Predicate for header allowance/charge elements. The CategoryTradeTax code is
            /// examined only after the ChargeIndicator/Indicator value, cast to xs:boolean, equals
            /// true(). Otherwise the result is false without looking at the tax.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mjk(EvalContext context)
            {
                bool isOutOfScopeCharge;
                // Under xs:boolean casting rules, the strings "true" and "1" cast to true, so
                // either form marks a charge.
                if (RT.EBV(RT.Cmp("=", false, RT.Cast(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), "xs:boolean", false, false), RT.Call(context, "true", new global::System.Collections.Generic.List<object>[0]))))
                {
                    isOutOfScopeCharge = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O")));
                }
                else
                {
                    isOutOfScopeCharge = false;
                }
                return RT.B(isOutOfScopeCharge);
            }
            
            /// <summary>
            /// Per-charge step that yields ActualAmount as xs:decimal, restricted by the mjm
            /// predicate to the first ActualAmount child.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mjl(EvalContext context)
            {
                global::System.Collections.Generic.List<object> current = RT.Dot(context);
                if (kjc == null)
                {
                    kjc = new XFunc(jpd.mjm);
                }
                return RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(current, context, "child", "name", "ActualAmount", "ram", new XFunc[] { kjc })});
            }
            
            /// <summary>
            /// A predicate whose value is the number 1 is positional in XPath. It keeps only the
            /// first node of the step, so a charge with several ActualAmount elements contributes
            /// one value.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mjm(EvalContext context)
            {
                return RT.I(1m);
            }
            
            /// <summary>
            /// Same structure as mjk, but it requires the indicator to equal false(), so it selects
            /// allowances with tax category "O".
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mjn(EvalContext context)
            {
                bool isOutOfScopeAllowance;
                if (RT.EBV(RT.Cmp("=", false, RT.Cast(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), "xs:boolean", false, false), RT.Call(context, "false", new global::System.Collections.Generic.List<object>[0]))))
                {
                    isOutOfScopeAllowance = RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "CategoryTradeTax", "ram", null), context, "child", "name", "CategoryCode", "ram", null), RT.S("O")));
                }
                else
                {
                    isOutOfScopeAllowance = false;
                }
                return RT.B(isOutOfScopeAllowance);
            }
            
            /// <summary>
            /// Allowance counterpart of mjl. It takes the first ActualAmount, via mjp, and casts it
            /// to xs:decimal for summing in mjh.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mjo(EvalContext context)
            {
                global::System.Collections.Generic.List<object> current = RT.Dot(context);
                if (kjf == null)
                {
                    kjf = new XFunc(jpd.mjp);
                }
                return RT.Call(context, "xs:decimal", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(current, context, "child", "name", "ActualAmount", "ram", new XFunc[] { kjf })});
            }
            
            /// <summary>
            /// Positional predicate 1, used by mjo to keep the first ActualAmount only.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mjp(EvalContext context)
            {
                return RT.I(1m);
            }
            
            /// <summary>
            /// True when any CalculatedAmount child equals 0. Untyped text such as "0.00" is
            /// compared numerically, so it also matches.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mjq(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CalculatedAmount", "ram", null), RT.I(0m));
            }
            
            /// <summary>
            /// True if the context node has an ExemptionReason or an ExemptionReasonCode child. A
            /// non-empty node sequence has effective boolean value true, and its text content
            /// doesn't matter.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mjr(EvalContext context)
            {
                bool hasExemptionReason;
                // ExemptionReasonCode is looked up only when ExemptionReason is absent. This gives
                // "or" its short-circuit order, and the result is the same either way.
                if (!RT.EBV(RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReason", "ram", null)))
                {
                    hasExemptionReason = RT.EBV(RT.Axis(RT.Dot(context), context, "child", "name", "ExemptionReasonCode", "ram", null));
                }
                else
                {
                    hasExemptionReason = true;
                }
                return RT.B(hasExemptionReason);
            }
            
            /// <summary>
            /// Document-wide check equal to not(//ram:ApplicableTradeTax[ram:CategoryCode != 'O']).
            /// It returns true when no ApplicableTradeTax anywhere has a code other than "O", which
            /// includes documents with no such element at all.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mjs(EvalContext context)
            {
                // descendant-or-self over the root, followed by a child step, matches
                // ApplicableTradeTax at any depth, not just under a fixed path.
                global::System.Collections.Generic.List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                if (kjk == null)
                {
                    kjk = new XFunc(jpd.mjt);
                }
                return RT.Call(context, "not", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(allNodes, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { kjk })});
            }
            
            /// <summary>
            /// The "!=" is a general comparison, so a tax element with no CategoryCode yields false
            /// and is not counted as a mismatch. An element with two codes, one of them not "O",
            /// yields true.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mjt(EvalContext context)
            {
                return RT.Cmp("!=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }
            
            /// <summary>
            /// Repeats mjs over ApplicableTradeTax, using its own cached delegate and predicate
            /// mjv.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mju(EvalContext context)
            {
                global::System.Collections.Generic.List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                if (kjm == null)
                {
                    kjm = new XFunc(jpd.mjv);
                }
                return RT.Call(context, "not", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(allNodes, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { kjm })});
            }
            
            /// <summary>
            /// Same "!=" test as mjt. Missing codes don't count as a mismatch.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mjv(EvalContext context)
            {
                return RT.Cmp("!=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }
            
            /// <summary>
            /// Like mjs, but it checks CategoryTradeTax elements anywhere in the document, the
            /// elements that mjk and mjn read on header allowances and charges.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mjw(EvalContext context)
            {
                global::System.Collections.Generic.List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                if (kjo == null)
                {
                    kjo = new XFunc(jpd.mjx);
                }
                return RT.Call(context, "not", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(allNodes, context, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { kjo })});
            }
            
            /// <summary>
            /// Predicate for mjw. It is true for a CategoryTradeTax whose CategoryCode differs from
            /// "O". An absent code gives false.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mjx(EvalContext context)
            {
                return RT.Cmp("!=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }
            
            /// <summary>
            /// Repeats mjw's CategoryTradeTax check with its own cached delegate kjq and predicate
            /// mjz.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mjy(EvalContext context)
            {
                global::System.Collections.Generic.List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                if (kjq == null)
                {
                    kjq = new XFunc(jpd.mjz);
                }
                return RT.Call(context, "not", new global::System.Collections.Generic.List<object>[] {
                            RT.Axis(allNodes, context, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { kjq })});
            }
            
            /// <summary>
            /// Predicate for mjy, with the same "!=" semantics as mjx.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mjz(EvalContext context)
            {
                return RT.Cmp("!=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
            }
            
            /// <summary>
            /// Returns the line-level ApplicableTradeTax elements whose CategoryCode is "AE",
            /// reached through any SupplyChainTradeTransaction in the document.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mka(EvalContext context)
            {
                // The path starts with descendant-or-self from the root, so
                // SupplyChainTradeTransaction is found at any depth rather than only under
                // CrossIndustryInvoice, as it is in mjh.
                global::System.Collections.Generic.List<object> lineSettlements = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
                if (kjs == null)
                {
                    kjs = new XFunc(jpd.mkb);
                }
                global::System.Collections.Generic.List<object>[] sequences = new global::System.Collections.Generic.List<object>[2];
                sequences[0] = RT.Axis(lineSettlements, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { kjs });
                sequences[1] = RT.Empty();
                // Union with an empty sequence adds no nodes. The result is the filtered tax
                // elements in document order with duplicates removed.
                return RT.Union(sequences);
            }
            
            /// <summary>
            /// Predicate that keeps a tax element when any of its CategoryCode children equals
            /// "AE".
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mkb(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("AE"));
            }
            
            /// <summary>
            /// The result is true only if both parties are identified. The seller needs an ID with
            /// a matching schemeID on either the seller or the seller's tax representative, and the
            /// buyer needs either a VA-scheme tax ID or a legal organization ID.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mkc(EvalContext context)
            {
                global::System.Collections.Generic.List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                if (kju == null)
                {
                    kju = new XFunc(jpd.mkd);
                }
                bool sellerHasTaxId;
                // The seller's own registration accepts schemeID "VA" or "FC" through mkd. The
                // representative, checked only when the seller has no match, accepts "VA" alone
                // through mke.
                if (!RT.EBV(RT.Axis(sellerRegistrations, context, "child", "name", "ID", "ram", new XFunc[] { kju })))
                {
                    global::System.Collections.Generic.List<object> representativeRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                    if (kjv == null)
                    {
                        kjv = new XFunc(jpd.mke);
                    }
                    sellerHasTaxId = RT.EBV(RT.Axis(representativeRegistrations, context, "child", "name", "ID", "ram", new XFunc[] { kjv }));
                }
                else
                {
                    sellerHasTaxId = true;
                }
                bool result;
                // When the seller test fails, the buyer paths are never built and the result is
                // false straight away.
                if (RT.EBV(RT.B(sellerHasTaxId)))
                {
                    global::System.Collections.Generic.List<object> buyerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                    if (kjw == null)
                    {
                        kjw = new XFunc(jpd.mkf);
                    }
                    bool buyerIdentified;
                    if (!RT.EBV(RT.Axis(buyerRegistrations, context, "child", "name", "ID", "ram", new XFunc[] { kjw })))
                    {
                        // This is the buyer's fallback: any SpecifiedLegalOrganization/ID counts,
                        // whatever its scheme or value, because only the presence of the node is
                        // tested.
                        buyerIdentified = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "ID", "ram", null));
                    }
                    else
                    {
                        buyerIdentified = true;
                    }
                    result = RT.EBV(RT.B(buyerIdentified));
                }
                else
                {
                    result = false;
                }
                return RT.B(result);
            }
            
            /// <summary>
            /// Attribute predicate comparing schemeID with the sequence ("VA", "FC"). A general "="
            /// is true if the attribute equals either value, and it is false when the attribute is
            /// absent.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mkd(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.Seq(new global::System.Collections.Generic.List<object>[] {
                                RT.S("VA"),
                                RT.S("FC")}));
            }
            
            /// <summary>
            /// Attribute predicate for the seller's tax representative. Only schemeID "VA" matches.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mke(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Attribute predicate for the buyer's tax registration ID. Only schemeID "VA" matches.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mkf(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// True when any RateApplicablePercent child equals 0. Untyped values are compared
            /// numerically, so "0", "0.0" and "0.00" all match.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mkg(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
            }
            
            /// <summary>
            /// Same shape as mka, but it keeps line-level ApplicableTradeTax elements whose
            /// CategoryCode is "E".
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mkh(EvalContext context)
            {
                global::System.Collections.Generic.List<object> lineSettlements = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
                if (kjz == null)
                {
                    kjz = new XFunc(jpd.mkj);
                }
                global::System.Collections.Generic.List<object>[] sequences = new global::System.Collections.Generic.List<object>[2];
                sequences[0] = RT.Axis(lineSettlements, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { kjz });
                sequences[1] = RT.Empty();
                // Union with the empty sequence leaves the node set unchanged apart from ordering
                // it and removing duplicates.
                return RT.Union(sequences);
            }
            
            /// <summary>
            /// Predicate that keeps a tax element when any CategoryCode child equals "E".
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mkj(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("E"));
            }
            
            /// <summary>
            /// Seller-side test only: true if the seller has a tax ID with schemeID "VA" or "FC",
            /// or else if the tax representative has a "VA" ID.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mkk(EvalContext context)
            {
                // Unlike mkc and mkq, this path is anchored at the root element through
                // ApplicableHeaderTradeAgreement, so parties placed elsewhere in the tree are not
                // found.
                global::System.Collections.Generic.List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                if (kkb == null)
                {
                    kkb = new XFunc(jpd.mkl);
                }
                bool sellerHasTaxId;
                if (!RT.EBV(RT.Axis(sellerRegistrations, context, "child", "name", "ID", "ram", new XFunc[] { kkb })))
                {
                    global::System.Collections.Generic.List<object> representativeRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                    if (kkc == null)
                    {
                        kkc = new XFunc(jpd.mkm);
                    }
                    sellerHasTaxId = RT.EBV(RT.Axis(representativeRegistrations, context, "child", "name", "ID", "ram", new XFunc[] { kkc }));
                }
                else
                {
                    sellerHasTaxId = true;
                }
                return RT.B(sellerHasTaxId);
            }
            
            /// <summary>
            /// Predicate for mkk's seller registrations. schemeID must equal "VA" or "FC".
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mkl(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.Seq(new global::System.Collections.Generic.List<object>[] {
                                RT.S("VA"),
                                RT.S("FC")}));
            }
            
            /// <summary>
            /// Predicate for mkk's tax representative registrations. Only schemeID "VA" matches.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mkm(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Zero-rate check with the same numeric comparison as mkg.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mkn(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
            }
            
            /// <summary>
            /// Returns the line-level ApplicableTradeTax elements whose CategoryCode is "G", found
            /// through any SupplyChainTradeTransaction in the document.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mko(EvalContext context)
            {
                global::System.Collections.Generic.List<object> lineSettlements = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
                if (kkf == null)
                {
                    kkf = new XFunc(jpd.mkp);
                }
                global::System.Collections.Generic.List<object>[] sequences = new global::System.Collections.Generic.List<object>[2];
                sequences[0] = RT.Axis(lineSettlements, context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[] { kkf });
                sequences[1] = RT.Empty();
                return RT.Union(sequences);
            }
            
            /// <summary>
            /// Predicate that keeps a tax element when any CategoryCode child equals "G".
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mkp(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
            }
            
            /// <summary>
            /// Seller-side registration test that searches the whole document for SellerTradeParty.
            /// Its seller predicate mkr accepts only "VA", whereas mkk also accepts "FC".
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mkq(EvalContext context)
            {
                global::System.Collections.Generic.List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                if (kkh == null)
                {
                    kkh = new XFunc(jpd.mkr);
                }
                bool sellerHasTaxId;
                // The representative's registrations are searched only when the seller itself has
                // no "VA" ID. If the seller has one, the result is true without that search.
                if (!RT.EBV(RT.Axis(sellerRegistrations, context, "child", "name", "ID", "ram", new XFunc[] { kkh })))
                {
                    global::System.Collections.Generic.List<object> representativeRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                    if (kki == null)
                    {
                        kki = new XFunc(jpd.mks);
                    }
                    sellerHasTaxId = RT.EBV(RT.Axis(representativeRegistrations, context, "child", "name", "ID", "ram", new XFunc[] { kki }));
                }
                else
                {
                    sellerHasTaxId = true;
                }
                return RT.B(sellerHasTaxId);
            }
            
            /// <summary>
            /// Predicate for mkq's seller registrations. Only schemeID "VA" matches.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mkr(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Predicate for mkq's tax representative registrations. Only schemeID "VA" matches.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mks(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Zero-rate check identical to mkg and mkn. It is true when any RateApplicablePercent
            /// equals 0 numerically.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName()]
            internal global::System.Collections.Generic.List<object> mkt(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
            }
        }
    }
}
#pragma warning restore 1591
