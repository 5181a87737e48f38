/*
 * Builds the pieces of rule checks that run over invoice lines in two areas: the IncludedTradeTax
 * entry under each line's NetPriceProductTradePrice, and the QuotationReferencedDocument and
 * SellerOrderReferencedDocument under each line's SpecifiedLineTradeAgreement. Each method takes
 * an EvalContext and returns a List<object> composed from RT calls, whose string arguments give
 * the axis, the node name and the namespace prefix of each step. A few shapes repeat throughout:
 * an absolute path from the CrossIndustryInvoice root inside a two-entry union, a call to true(),
 * the context item itself, an attribute lookup on the context item, a count-equals-one test, and a
 * code-list lookup. The code-list lookups read a variable from the context and search an external
 * code database document with predicate delegates that are cached in fields on first use.
 */
namespace AlviNia.Validation.Rules {
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    
    
    internal partial class FX_EXTENDED : CompiledRuleSet {
        internal sealed partial class ft {
            
            /// <summary>
            /// Looks up the currencyID attribute on the context item, with an empty prefix. aalj
            /// builds the identical expression, so a change to the attribute name here needs the
            /// same change there.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aaky(EvalContext c3966) {
                return RT.Axis(RT.Dot(c3966), c3966, "attribute", "name", "currencyID", "", null);
            }
            
            /// <summary>
            /// Chains six child steps from RT.Root. The first two use the rsm prefix
            /// (CrossIndustryInvoice, SupplyChainTradeTransaction) and the last four use ram
            /// (IncludedSupplyChainTradeLineItem, SpecifiedLineTradeAgreement,
            /// NetPriceProductTradePrice, IncludedTradeTax). The tax selections that follow extend
            /// this chain by exactly one more step.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aakz(EvalContext c3967) {
                // The array passed to RT.Union holds the path and an RT.Empty() entry. Every
                // absolute selection in this file uses this same two-element array, so another
                // path would go in as a further element.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3967), c3967, "child", "name", "CrossIndustryInvoice", "rsm", null), c3967, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3967, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3967, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3967, "child", "name", "NetPriceProductTradePrice", "ram", null), c3967, "child", "name", "IncludedTradeTax", "ram", null), 
                            RT.Empty()});
            }
            
            /// <summary>
            /// Compares count of the ram:CalculatedAmount children of the context item with decimal
            /// one through RT.Cmp with "=". Zero children give 0 = 1 and two children give 2 = 1,
            /// so both cases fail and only exactly one passes.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aala(EvalContext c3968) {
                return RT.Cmp("=", false, RT.Call(c3968, "count", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Dot(c3968), c3968, "child", "name", "CalculatedAmount", "ram", null)}), RT.I(decimal.One));
            }
            
            /// <summary>
            /// Same count-equals-one test as aala, applied to the ram:TypeCode children of the
            /// context item.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aalb(EvalContext c3969) {
                return RT.Cmp("=", false, RT.Call(c3969, "count", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Dot(c3969), c3969, "child", "name", "TypeCode", "ram", null)}), RT.I(decimal.One));
            }
            
            /// <summary>
            /// Same count-equals-one test, applied to ram:CategoryCode children. This is the third
            /// of four such tests declared in a row.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aalc(EvalContext c3970) {
                return RT.Cmp("=", false, RT.Call(c3970, "count", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Dot(c3970), c3970, "child", "name", "CategoryCode", "ram", null)}), RT.I(decimal.One));
            }
            
            /// <summary>
            /// Last count-equals-one test in the run, on ram:RateApplicablePercent children. Each
            /// of the four counts only direct children, because the axis argument is "child".
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aald(EvalContext c3971) {
                return RT.Cmp("=", false, RT.Call(c3971, "count", new System.Collections.Generic.List<object>[] {
                                        RT.Axis(RT.Dot(c3971), c3971, "child", "name", "RateApplicablePercent", "ram", null)}), RT.I(decimal.One));
            }
            
            /// <summary>
            /// Selects AllowanceChargeBasisAmount one step below the IncludedTradeTax path of aakz.
            /// This chain has seven Axis calls, against six in aakz.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aale(EvalContext c3972) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3972), c3972, "child", "name", "CrossIndustryInvoice", "rsm", null), c3972, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3972, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3972, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3972, "child", "name", "NetPriceProductTradePrice", "ram", null), c3972, "child", "name", "IncludedTradeTax", "ram", null), c3972, "child", "name", "AllowanceChargeBasisAmount", "ram", null), 
                            RT.Empty()});
            }
            
            /// <summary>
            /// Returns the result of calling true with an empty argument array. Ten other methods
            /// in this file are identical, and each of them is declared directly after one of the
            /// absolute selection methods.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aalf(EvalContext c3973) {
                return RT.Call(c3973, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Absolute selection of ram:BasisAmount under the line's net-price IncludedTradeTax.
            /// It is built in the same seven-step form as aale.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aalg(EvalContext c3974) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3974), c3974, "child", "name", "CrossIndustryInvoice", "rsm", null), c3974, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3974, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3974, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3974, "child", "name", "NetPriceProductTradePrice", "ram", null), c3974, "child", "name", "IncludedTradeTax", "ram", null), c3974, "child", "name", "BasisAmount", "ram", null), 
                            RT.Empty()});
            }
            
            /// <summary>
            /// The zero-argument true call again, declared right after the BasisAmount selection.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aalh(EvalContext c3975) {
                return RT.Call(c3975, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects CalculatedAmount from the root under the net-price tax path. This differs
            /// from aala, which counts CalculatedAmount children relative to whatever the context
            /// item is.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aali(EvalContext c3976) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3976), c3976, "child", "name", "CrossIndustryInvoice", "rsm", null), c3976, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3976, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3976, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3976, "child", "name", "NetPriceProductTradePrice", "ram", null), c3976, "child", "name", "IncludedTradeTax", "ram", null), c3976, "child", "name", "CalculatedAmount", "ram", null), 
                            RT.Empty()});
            }
            
            /// <summary>
            /// Same unprefixed currencyID attribute lookup as aaky, here declared after the
            /// CalculatedAmount selection.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aalj(EvalContext c3977) {
                return RT.Axis(RT.Dot(c3977), c3977, "attribute", "name", "currencyID", "", null);
            }
            
            /// <summary>
            /// Absolute selection of ram:CategoryCode under the net-price IncludedTradeTax. It is
            /// followed by aall and the codeValue24 lookup in aalm.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aalk(EvalContext c3978) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3978), c3978, "child", "name", "CrossIndustryInvoice", "rsm", null), c3978, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3978, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3978, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3978, "child", "name", "NetPriceProductTradePrice", "ram", null), c3978, "child", "name", "IncludedTradeTax", "ram", null), c3978, "child", "name", "CategoryCode", "ram", null), 
                            RT.Empty()});
            }
            
            /// <summary>
            /// Returns the context item unchanged through RT.Dot. aals and aamd do the same, and
            /// each of these three methods sits just before a code-list lookup (aalm, aalt, aame).
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aall(EvalContext c3979) {
                return RT.Dot(c3979);
            }
            
            /// <summary>
            /// Checks codeValue24 against the code database. When the variable has a non-zero
            /// string length, the method loads the document named by the string literal and steps
            /// to codedb, then to cl filtered by the first delegate, then to enumeration filtered
            /// by the second. The resulting selection is reduced with RT.EBV and wrapped by RT.B.
            /// An empty variable never reaches the lookup and yields RT.B(true), so this method by
            /// itself does not reject an empty code.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aalm(EvalContext c3980) {
                // The condition negates string-length(codeValue24) = 0. For a two-character value
                // such as AB the length is 2, the comparison is false, and the negation sends
                // control into the lookup. For an empty string the length is 0 and control goes to
                // the else branch.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c3980, "string-length", new System.Collections.Generic.List<object>[] {
                                        RT.Var(c3980, "codeValue24")}), RT.I(decimal.Zero)))) {
                    // Each XFunc is built on the first call and stored in tpa or tpb through the
                    // null check, and later calls reuse the stored instance. The delegates are
                    // bound to nps.aaln and nps.aalo. The delegate for the cl step comes first and
                    // the one for the enumeration step second.
                    return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3980, "document", new System.Collections.Generic.List<object>[] {
                                                        RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c3980, null), c3980, "child", "name", "codedb", "", null), c3980, "child", "name", "cl", "", new XFunc[] {
                                    tpa != null ? tpa : (tpa = new XFunc(FX_EXTENDED.ft.nps.aaln))}), c3980, "child", "name", "enumeration", "", new XFunc[] {
                                    tpb != null ? tpb : (tpb = new XFunc(FX_EXTENDED.ft.nps.aalo))})));
                }
                else {
                    // Result when codeValue24 has zero length: the check passes without loading
                    // the code database document.
                    return RT.B(true);
                }
            }
            
            /// <summary>
            /// Compares the unprefixed id attribute of the context item with decimal 24 using "=".
            /// aalu, aamf and aamn repeat this test with 25, 23 and 17, matching the digits in the
            /// variable names their neighbouring lookups read.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aaln(EvalContext c3981) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3981), c3981, "attribute", "name", "id", "", null), RT.I(new decimal(24)));
            }
            
            /// <summary>
            /// Compares the value attribute of the context item with codeValue24, the same variable
            /// whose length aalm checks before it searches.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aalo(EvalContext c3982) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3982), c3982, "attribute", "name", "value", "", null), RT.Var(c3982, "codeValue24"));
            }
            
            /// <summary>
            /// Absolute selection of ram:DueDateTypeCode under the line's net-price
            /// IncludedTradeTax, paired with the true call declared next.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aalp(EvalContext c3983) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3983), c3983, "child", "name", "CrossIndustryInvoice", "rsm", null), c3983, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3983, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3983, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3983, "child", "name", "NetPriceProductTradePrice", "ram", null), c3983, "child", "name", "IncludedTradeTax", "ram", null), c3983, "child", "name", "DueDateTypeCode", "ram", null), 
                            RT.Empty()});
            }
            
            /// <summary>
            /// Zero-argument true call following the DueDateTypeCode selection.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aalq(EvalContext c3984) {
                return RT.Call(c3984, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Absolute selection of ram:ExemptionReasonCode under the net-price tax path. It is
            /// followed by aals and the codeValue25 lookup in aalt.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aalr(EvalContext c3985) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3985), c3985, "child", "name", "CrossIndustryInvoice", "rsm", null), c3985, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3985, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3985, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3985, "child", "name", "NetPriceProductTradePrice", "ram", null), c3985, "child", "name", "IncludedTradeTax", "ram", null), c3985, "child", "name", "ExemptionReasonCode", "ram", null), 
                            RT.Empty()});
            }
            
            /// <summary>
            /// Context item through RT.Dot, in the same position before a lookup as aall.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aals(EvalContext c3986) {
                return RT.Dot(c3986);
            }
            
            /// <summary>
            /// Same lookup shape as aalm, but for codeValue25, with its delegates cached in tph and
            /// tpi. As in aalm, a zero-length value skips the document load and returns RT.B(true).
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aalt(EvalContext c3987) {
                // Zero-length test on codeValue25. Only a non-empty value leads to the code
                // database search.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c3987, "string-length", new System.Collections.Generic.List<object>[] {
                                        RT.Var(c3987, "codeValue25")}), RT.I(decimal.Zero)))) {
                    // tph holds the delegate for the cl step and tpi the one for the enumeration
                    // step. They are bound to nps.aalu and nps.aalv and are created once on first
                    // use.
                    return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3987, "document", new System.Collections.Generic.List<object>[] {
                                                        RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c3987, null), c3987, "child", "name", "codedb", "", null), c3987, "child", "name", "cl", "", new XFunc[] {
                                    tph != null ? tph : (tph = new XFunc(FX_EXTENDED.ft.nps.aalu))}), c3987, "child", "name", "enumeration", "", new XFunc[] {
                                    tpi != null ? tpi : (tpi = new XFunc(FX_EXTENDED.ft.nps.aalv))})));
                }
                else {
                    return RT.B(true);
                }
            }
            
            /// <summary>
            /// id attribute of the context item compared with decimal 25.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aalu(EvalContext c3988) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3988), c3988, "attribute", "name", "id", "", null), RT.I(new decimal(25)));
            }
            
            /// <summary>
            /// value attribute of the context item compared with codeValue25.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aalv(EvalContext c3989) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3989), c3989, "attribute", "name", "value", "", null), RT.Var(c3989, "codeValue25"));
            }
            
            /// <summary>
            /// Looks up the unprefixed listID attribute on the context item.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aalw(EvalContext c3990) {
                return RT.Axis(RT.Dot(c3990), c3990, "attribute", "name", "listID", "", null);
            }
            
            /// <summary>
            /// Looks up the unprefixed listVersionID attribute on the context item, the counterpart
            /// to the listID lookup above it.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aalx(EvalContext c3991) {
                return RT.Axis(RT.Dot(c3991), c3991, "attribute", "name", "listVersionID", "", null);
            }
            
            /// <summary>
            /// Absolute selection of ram:LineTotalBasisAmount under the net-price IncludedTradeTax.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aaly(EvalContext c3992) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3992), c3992, "child", "name", "CrossIndustryInvoice", "rsm", null), c3992, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3992, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3992, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3992, "child", "name", "NetPriceProductTradePrice", "ram", null), c3992, "child", "name", "IncludedTradeTax", "ram", null), c3992, "child", "name", "LineTotalBasisAmount", "ram", null), 
                            RT.Empty()});
            }
            
            /// <summary>
            /// Zero-argument true call following the LineTotalBasisAmount selection.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aalz(EvalContext c3993) {
                return RT.Call(c3993, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Absolute selection of ram:TaxPointDate under the net-price tax path.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aama(EvalContext c3994) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3994), c3994, "child", "name", "CrossIndustryInvoice", "rsm", null), c3994, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3994, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3994, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3994, "child", "name", "NetPriceProductTradePrice", "ram", null), c3994, "child", "name", "IncludedTradeTax", "ram", null), c3994, "child", "name", "TaxPointDate", "ram", null), 
                            RT.Empty()});
            }
            
            /// <summary>
            /// Zero-argument true call following the TaxPointDate selection.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aamb(EvalContext c3995) {
                return RT.Call(c3995, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Absolute selection of ram:TypeCode under IncludedTradeTax. It is distinct from aalb,
            /// which counts TypeCode children of the context item rather than walking from the
            /// root.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aamc(EvalContext c3996) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3996), c3996, "child", "name", "CrossIndustryInvoice", "rsm", null), c3996, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3996, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3996, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3996, "child", "name", "NetPriceProductTradePrice", "ram", null), c3996, "child", "name", "IncludedTradeTax", "ram", null), c3996, "child", "name", "TypeCode", "ram", null), 
                            RT.Empty()});
            }
            
            /// <summary>
            /// Context item through RT.Dot, placed before the codeValue23 lookup.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aamd(EvalContext c3997) {
                return RT.Dot(c3997);
            }
            
            /// <summary>
            /// Lookup of codeValue23 in the code database, with the delegates cached in tps and
            /// tpt. An empty value returns RT.B(true) without loading the document.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aame(EvalContext c3998) {
                // Zero-length test on codeValue23, written the same way as in aalm and aalt.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c3998, "string-length", new System.Collections.Generic.List<object>[] {
                                        RT.Var(c3998, "codeValue23")}), RT.I(decimal.Zero)))) {
                    // tps serves the cl step and tpt the enumeration step. They are bound to
                    // nps.aamf and nps.aamg.
                    return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3998, "document", new System.Collections.Generic.List<object>[] {
                                                        RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c3998, null), c3998, "child", "name", "codedb", "", null), c3998, "child", "name", "cl", "", new XFunc[] {
                                    tps != null ? tps : (tps = new XFunc(FX_EXTENDED.ft.nps.aamf))}), c3998, "child", "name", "enumeration", "", new XFunc[] {
                                    tpt != null ? tpt : (tpt = new XFunc(FX_EXTENDED.ft.nps.aamg))})));
                }
                else {
                    return RT.B(true);
                }
            }
            
            /// <summary>
            /// id attribute of the context item compared with decimal 23.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aamf(EvalContext c3999) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3999), c3999, "attribute", "name", "id", "", null), RT.I(new decimal(23)));
            }
            
            /// <summary>
            /// value attribute of the context item compared with codeValue23.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aamg(EvalContext c4000) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4000), c4000, "attribute", "name", "value", "", null), RT.Var(c4000, "codeValue23"));
            }
            
            /// <summary>
            /// Moves from the net-price tax branch to QuotationReferencedDocument under
            /// SpecifiedLineTradeAgreement. This chain has six Axis calls and ends at
            /// AttachmentBinaryObject.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aamh(EvalContext c4001) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4001), c4001, "child", "name", "CrossIndustryInvoice", "rsm", null), c4001, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4001, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4001, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4001, "child", "name", "QuotationReferencedDocument", "ram", null), c4001, "child", "name", "AttachmentBinaryObject", "ram", null), 
                            RT.Empty()});
            }
            
            /// <summary>
            /// Zero-argument true call following the quotation attachment selection.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aami(EvalContext c4002) {
                return RT.Call(c4002, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Selects qdt:DateTimeString inside the quotation's FormattedIssueDateTime. It is the
            /// only step in this file that uses the qdt prefix rather than ram or rsm.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aamj(EvalContext c4003) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4003), c4003, "child", "name", "CrossIndustryInvoice", "rsm", null), c4003, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4003, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4003, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4003, "child", "name", "QuotationReferencedDocument", "ram", null), c4003, "child", "name", "FormattedIssueDateTime", "ram", null), c4003, "child", "name", "DateTimeString", "qdt", null), 
                            RT.Empty()});
            }
            
            /// <summary>
            /// Looks up the unprefixed format attribute on the context item. aaml builds the same
            /// expression.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aamk(EvalContext c4004) {
                return RT.Axis(RT.Dot(c4004), c4004, "attribute", "name", "format", "", null);
            }
            
            /// <summary>
            /// Second, identical format attribute lookup. It sits directly before the codeValue17
            /// lookup in aamm.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aaml(EvalContext c4005) {
                return RT.Axis(RT.Dot(c4005), c4005, "attribute", "name", "format", "", null);
            }
            
            /// <summary>
            /// Lookup of codeValue17, with delegates cached in tqa and tqb. Unlike the other three
            /// lookups, no RT.Dot method is declared just before it. A zero-length value still
            /// returns RT.B(true).
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aamm(EvalContext c4006) {
                // Zero-length test on codeValue17. A non-empty value goes to the search of codedb,
                // then cl, then enumeration.
                if (!RT.EBV(RT.Cmp("=", false, RT.Call(c4006, "string-length", new System.Collections.Generic.List<object>[] {
                                        RT.Var(c4006, "codeValue17")}), RT.I(decimal.Zero)))) {
                    // tqa is built for the cl step and tqb for the enumeration step. They are
                    // bound to nps.aamn and nps.aamo.
                    return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c4006, "document", new System.Collections.Generic.List<object>[] {
                                                        RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c4006, null), c4006, "child", "name", "codedb", "", null), c4006, "child", "name", "cl", "", new XFunc[] {
                                    tqa != null ? tqa : (tqa = new XFunc(FX_EXTENDED.ft.nps.aamn))}), c4006, "child", "name", "enumeration", "", new XFunc[] {
                                    tqb != null ? tqb : (tqb = new XFunc(FX_EXTENDED.ft.nps.aamo))})));
                }
                else {
                    return RT.B(true);
                }
            }
            
            /// <summary>
            /// id attribute of the context item compared with decimal 17.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aamn(EvalContext c4007) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4007), c4007, "attribute", "name", "id", "", null), RT.I(new decimal(17)));
            }
            
            /// <summary>
            /// value attribute of the context item compared with codeValue17.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aamo(EvalContext c4008) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c4008), c4008, "attribute", "name", "value", "", null), RT.Var(c4008, "codeValue17"));
            }
            
            /// <summary>
            /// Absolute selection of ram:IssuerAssignedID under the line's
            /// QuotationReferencedDocument. It is followed by a schemeID attribute lookup.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aamp(EvalContext c4009) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4009), c4009, "child", "name", "CrossIndustryInvoice", "rsm", null), c4009, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4009, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4009, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4009, "child", "name", "QuotationReferencedDocument", "ram", null), c4009, "child", "name", "IssuerAssignedID", "ram", null), 
                            RT.Empty()});
            }
            
            /// <summary>
            /// Looks up the unprefixed schemeID attribute on the context item.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aamq(EvalContext c4010) {
                return RT.Axis(RT.Dot(c4010), c4010, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Absolute selection of ram:LineID under the quotation reference. Like aamp, it is
            /// followed by a schemeID lookup rather than a true call.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aamr(EvalContext c4011) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4011), c4011, "child", "name", "CrossIndustryInvoice", "rsm", null), c4011, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4011, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4011, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4011, "child", "name", "QuotationReferencedDocument", "ram", null), c4011, "child", "name", "LineID", "ram", null), 
                            RT.Empty()});
            }
            
            /// <summary>
            /// Same schemeID attribute lookup as aamq.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aams(EvalContext c4012) {
                return RT.Axis(RT.Dot(c4012), c4012, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Absolute selection of ram:Name under the quotation reference.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aamt(EvalContext c4013) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4013), c4013, "child", "name", "CrossIndustryInvoice", "rsm", null), c4013, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4013, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4013, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4013, "child", "name", "QuotationReferencedDocument", "ram", null), c4013, "child", "name", "Name", "ram", null), 
                            RT.Empty()});
            }
            
            /// <summary>
            /// Zero-argument true call following the Name selection.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aamu(EvalContext c4014) {
                return RT.Call(c4014, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Absolute selection of ram:ReferenceTypeCode under the quotation reference.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aamv(EvalContext c4015) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4015), c4015, "child", "name", "CrossIndustryInvoice", "rsm", null), c4015, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4015, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4015, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4015, "child", "name", "QuotationReferencedDocument", "ram", null), c4015, "child", "name", "ReferenceTypeCode", "ram", null), 
                            RT.Empty()});
            }
            
            /// <summary>
            /// Zero-argument true call following the ReferenceTypeCode selection.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aamw(EvalContext c4016) {
                return RT.Call(c4016, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Absolute selection of ram:TypeCode under QuotationReferencedDocument. The leaf name
            /// is the same as in aamc, but the branch is different.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aamx(EvalContext c4017) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4017), c4017, "child", "name", "CrossIndustryInvoice", "rsm", null), c4017, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4017, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4017, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4017, "child", "name", "QuotationReferencedDocument", "ram", null), c4017, "child", "name", "TypeCode", "ram", null), 
                            RT.Empty()});
            }
            
            /// <summary>
            /// Zero-argument true call following the quotation TypeCode selection.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aamy(EvalContext c4018) {
                return RT.Call(c4018, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Absolute selection of ram:URIID under the quotation reference.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aamz(EvalContext c4019) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4019), c4019, "child", "name", "CrossIndustryInvoice", "rsm", null), c4019, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4019, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4019, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4019, "child", "name", "QuotationReferencedDocument", "ram", null), c4019, "child", "name", "URIID", "ram", null), 
                            RT.Empty()});
            }
            
            /// <summary>
            /// Zero-argument true call following the URIID selection.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aana(EvalContext c4020) {
                return RT.Call(c4020, "true", new System.Collections.Generic.List<object>[0]);
            }
            
            /// <summary>
            /// Last selection in this file. It switches to SellerOrderReferencedDocument, which the
            /// paths place beside QuotationReferencedDocument under SpecifiedLineTradeAgreement,
            /// and ends at AttachmentBinaryObject.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aanb(EvalContext c4021) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4021), c4021, "child", "name", "CrossIndustryInvoice", "rsm", null), c4021, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4021, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4021, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c4021, "child", "name", "SellerOrderReferencedDocument", "ram", null), c4021, "child", "name", "AttachmentBinaryObject", "ram", null), 
                            RT.Empty()});
            }
            
            /// <summary>
            /// Zero-argument true call following the seller order attachment selection. It is the
            /// last of the eleven identical true methods.
            /// </summary>
            [SpecialNameAttribute()]
            internal System.Collections.Generic.List<object> aanc(EvalContext c4022) {
                return RT.Call(c4022, "true", new System.Collections.Generic.List<object>[0]);
            }
        }
    }
}
