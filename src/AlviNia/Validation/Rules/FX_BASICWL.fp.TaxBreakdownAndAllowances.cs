/*
 * Evaluates the tests and node selections of a set of XPath-style validation rules over invoice
 * XML. Each method takes an EvalContext whose current item is reached through RT.Dot, and returns
 * a sequence as List<object>. Test methods such as iiz, ijs and ijv work out a boolean and wrap it
 * with RT.B, while ijm, ijq, iju and ijz select nodes starting from the document root. Predicates
 * and projections go into RT.Filter, RT.FilterStep and RT.Axis as XFunc delegates that are built
 * on first use and kept in fields, so later evaluations reuse them. Many tests step to the parent
 * node first, so they expect the current item to be a child of the element that holds the amounts
 * and codes.
 */
using System;
using System.Collections.Generic;


namespace AlviNia.Validation.Rules
{
    internal partial class FX_BASICWL : CompiledRuleSet
    {
        internal sealed partial class fp {
            
            /// <summary>
            /// Holds when one of three cases fits the current tax element, tried in this order.
            /// First, a VAT rate that rounds to zero with a calculated amount that rounds to zero.
            /// Second, a nonzero rate with the calculated amount within one unit of the amount
            /// expected from the basis. Third, no VAT rate at all with a calculated amount that
            /// rounds to zero. Each later case is tried only when the earlier ones failed, and the
            /// nested if/else chains stand for XPath 'or' and 'and' with short-circuiting.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> iiz(EvalContext context) {
                // The rate is taken only if the current element passes the VAT type test in ija,
                // and is then projected through ijb to a decimal. If the type differs or the
                // percent is absent, the sequence is empty.
                List<object> vatRate = RT.FilterStep(RT.Filter(RT.Dot(context), context, new XFunc[] {hcu != null ? hcu : (hcu = new XFunc(hcn.ija))}), context, hcv != null ? hcv : (hcv = new XFunc(hcn.ijb)), null);
                bool zeroRateZeroAmount;
                // Under XPath comparison rules an empty rate gives an empty round result, so this
                // test fails and a missing rate never counts as zero here.
                if (RT.EBV(RT.Cmp("=", false, RT.Call(context, "round", new List<object>[] {vatRate}), RT.I(decimal.Zero)))) {
                    zeroRateZeroAmount = RT.EBV(RT.Cmp("=", false, RT.Call(context, "round", new List<object>[] {RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "CalculatedAmount", "ram", null)})}), RT.I(decimal.Zero)));
                }
                else {
                    zeroRateZeroAmount = false;
                }
                bool rateMatches;
                if (!RT.EBV(RT.B(zeroRateZeroAmount))) {
                    List<object> nonZeroRate = RT.FilterStep(RT.Filter(RT.Dot(context), context, new XFunc[] {hcw != null ? hcw : (hcw = new XFunc(hcn.ijc))}), context, hcx != null ? hcx : (hcx = new XFunc(hcn.ijd)), null);
                    bool nonZeroRateWithinTolerance;
                    // The '!=' test also fails on an empty rate, so that case falls through to the
                    // last branch of the method.
                    if (RT.EBV(RT.Cmp("!=", false, RT.Call(context, "round", new List<object>[] {nonZeroRate}), RT.I(decimal.Zero)))) {
                        List<object> lowerAmount = RT.Arith("-", RT.Call(context, "abs", new List<object>[] {RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "CalculatedAmount", "ram", null)})}), RT.I(decimal.One));
                        List<object> lowerBasis = RT.Call(context, "abs", new List<object>[] {RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null)})});
                        List<object> lowerRate = RT.FilterStep(RT.Filter(RT.Dot(context), context, new XFunc[] {hcy != null ? hcy : (hcy = new XFunc(hcn.ije))}), context, hcz != null ? hcz : (hcz = new XFunc(hcn.ijf)), null);
                        // Expected amount is round(basis * rate/100 * 10 * 10) div 100, which is
                        // basis times rate percent rounded to two decimal places. For basis 100.37
                        // and rate 19: 100.37 * 0.19 * 100 = 1907.03, round gives 1907, and div
                        // 100 gives 19.07.
                        List<object> lowerExpected = RT.Arith("div", RT.Call(context, "round", new List<object>[] {RT.Arith("*", RT.Arith("*", RT.Arith("*", lowerBasis, RT.Arith("div", lowerRate, RT.I(new decimal(100L)))), RT.I(new decimal(10L))), RT.I(new decimal(10L)))}), RT.I(new decimal(100L)));
                        bool withinTolerance;
                        // The calculated amount passes when abs(amount) - 1 <= expected <=
                        // abs(amount) + 1. With expected 19.07, any amount from 18.07 to 20.07
                        // passes, and a negative amount is judged by its absolute value. The upper
                        // bound re-reads the basis and rate from the document rather than reusing
                        // the lower one.
                        if (RT.EBV(RT.Cmp("<=", false, lowerAmount, lowerExpected))) {
                            List<object> upperAmount = RT.Arith("+", RT.Call(context, "abs", new List<object>[] {RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "CalculatedAmount", "ram", null)})}), RT.I(decimal.One));
                            List<object> upperBasis = RT.Call(context, "abs", new List<object>[] {RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null)})});
                            List<object> upperRate = RT.FilterStep(RT.Filter(RT.Dot(context), context, new XFunc[] {hda != null ? hda : (hda = new XFunc(hcn.ijg))}), context, hdb != null ? hdb : (hdb = new XFunc(hcn.ijh)), null);
                            List<object> upperExpected = RT.Arith("div", RT.Call(context, "round", new List<object>[] {RT.Arith("*", RT.Arith("*", RT.Arith("*", upperBasis, RT.Arith("div", upperRate, RT.I(new decimal(100L)))), RT.I(new decimal(10L))), RT.I(new decimal(10L)))}), RT.I(new decimal(100L)));
                            withinTolerance = RT.EBV(RT.Cmp(">=", false, upperAmount, upperExpected));
                        }
                        else {
                            withinTolerance = false;
                        }
                        nonZeroRateWithinTolerance = RT.EBV(RT.B(withinTolerance));
                    }
                    else {
                        nonZeroRateWithinTolerance = false;
                    }
                    rateMatches = RT.EBV(RT.B(nonZeroRateWithinTolerance));
                }
                else {
                    rateMatches = true;
                }
                bool result;
                // Reached only when neither rate case held. It requires that no VAT rate is found
                // at all and that the calculated amount rounds to zero, so a rate that is present
                // but out of tolerance makes the method return false.
                if (!RT.EBV(RT.B(rateMatches))) {
                    List<object> anyRate = RT.FilterStep(RT.Filter(RT.Dot(context), context, new XFunc[] {hdd != null ? hdd : (hdd = new XFunc(hcn.iji))}), context, hde != null ? hde : (hde = new XFunc(hcn.ijj)), null);
                    bool noRateZeroAmount;
                    if (RT.EBV(RT.Call(context, "not", new List<object>[] {RT.Call(context, "exists", new List<object>[] {anyRate})}))) {
                        noRateZeroAmount = RT.EBV(RT.Cmp("=", false, RT.Call(context, "round", new List<object>[] {RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "CalculatedAmount", "ram", null)})}), RT.I(decimal.Zero)));
                    }
                    else {
                        noRateZeroAmount = false;
                    }
                    result = RT.EBV(RT.B(noRateZeroAmount));
                }
                else {
                    result = true;
                }
                return RT.B(result);
            }

            /// <summary>
            /// ija, ijc, ije, ijg and iji are the same predicate: the TypeCode child, upper-cased
            /// and then space-normalized, must equal 'VAT', so ' vat ' passes. ijb, ijd, ijf, ijh
            /// and ijj each pair with one of them to cast RateApplicablePercent to xs:decimal, one
            /// pair per read of the rate in iiz.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ija(EvalContext context) {
                return RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Call(context, "upper-case", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null)})}), RT.S("VAT"));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ijb(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Serves the nonzero-rate test in iiz.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ijc(EvalContext context) {
                return RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Call(context, "upper-case", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null)})}), RT.S("VAT"));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ijd(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Serves the lower tolerance bound in iiz.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ije(EvalContext context) {
                return RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Call(context, "upper-case", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null)})}), RT.S("VAT"));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ijf(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Serves the upper tolerance bound in iiz.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ijg(EvalContext context) {
                return RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Call(context, "upper-case", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null)})}), RT.S("VAT"));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ijh(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Serves the no-rate case in iiz, where the projected rate is only tested for
            /// existence.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> iji(EvalContext context) {
                return RT.Cmp("=", false, RT.Call(context, "normalize-space", new List<object>[] {RT.Call(context, "upper-case", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null)})}), RT.S("VAT"));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ijj(EvalContext context) {
                return RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null)});
            }
            
            /// <summary>
            /// Counts the characters after the first '.' of BasisAmount and allows at most two.
            /// '100.5' gives 1 and passes, '100.123' gives 3 and fails, and a value with no '.'
            /// gives an empty string of length 0 and passes.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ijk(EvalContext context) {
                return RT.Cmp("<=", false, RT.Call(context, "string-length", new List<object>[] {RT.Call(context, "substring-after", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "BasisAmount", "ram", null), RT.S(".")})}), RT.I(new decimal(2L)));
            }
            
            /// <summary>
            /// Same two-decimal limit, applied to CalculatedAmount.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ijl(EvalContext context) {
                return RT.Cmp("<=", false, RT.Call(context, "string-length", new List<object>[] {RT.Call(context, "substring-after", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "CalculatedAmount", "ram", null), RT.S(".")})}), RT.I(new decimal(2L)));
            }
            
            /// <summary>
            /// Selects every CategoryCode equal to 'Z' under an ApplicableTradeTax of an
            /// ApplicableHeaderTradeSettlement anywhere in the document; the descendant-or-self
            /// step from the root makes this the XPath '//' path. The union with an empty sequence
            /// keeps the same nodes and, by XPath union rules, puts them in document order without
            /// duplicates.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ijm(EvalContext context) {
                List<object> taxes = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null);
                List<object> categoryCodes = RT.Axis(taxes, context, "child", "name", "CategoryCode", "ram", new XFunc[] {hdi != null ? hdi : (hdi = new XFunc(hcn.ijn))});
                return RT.Union(new List<object>[] {categoryCodes, RT.Empty()});
            }
            
            /// <summary>
            /// Compares the whole string value of the code, so 'z' or ' Z' do not match.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ijn(EvalContext context) {
                return RT.Cmp("=", false, RT.Dot(context), RT.S("Z"));
            }
            
            /// <summary>
            /// Run on a CategoryCode, this steps to the parent tax element and requires its
            /// CalculatedAmount to equal 0. As a general comparison it holds if any such child
            /// equals zero, and is false when none exists.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ijo(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "CalculatedAmount", "ram", null), RT.I(decimal.Zero));
            }
            
            /// <summary>
            /// Holds only when the parent tax element has neither an ExemptionReason nor an
            /// ExemptionReasonCode child. The second lookup runs only after the first is found
            /// absent.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ijp(EvalContext context) {
                bool result;
                if (RT.EBV(RT.Call(context, "not", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "ExemptionReason", "ram", null)}))) {
                    result = RT.EBV(RT.Call(context, "not", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}));
                }
                else {
                    result = false;
                }
                return RT.B(result);
            }
            
            /// <summary>
            /// Same selection as ijm, but for CategoryCode 'S'.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ijq(EvalContext context) {
                List<object> taxes = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", null);
                List<object> categoryCodes = RT.Axis(taxes, context, "child", "name", "CategoryCode", "ram", new XFunc[] {hdm != null ? hdm : (hdm = new XFunc(hcn.ijr))});
                return RT.Union(new List<object>[] {categoryCodes, RT.Empty()});
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ijr(EvalContext context) {
                return RT.Cmp("=", false, RT.Dot(context), RT.S("S"));
            }
            
            /// <summary>
            /// Checks the parent's CalculatedAmount against round(abs(BasisAmount) *
            /// RateApplicablePercent) div 100 with strict bounds: abs(amount) - 1 &lt; expected
            /// &lt; abs(amount) + 1. Basis 200 and rate 7 give round(1400) div 100 = 14, so 14.30
            /// passes but 15.00 fails, unlike the inclusive bounds in iiz. The rate is used as
            /// found and is not cast to decimal or made absolute.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ijs(EvalContext context) {
                bool result;
                if (RT.EBV(RT.Cmp("<", false, RT.Arith("-", RT.Call(context, "abs", new List<object>[] {RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "CalculatedAmount", "ram", null)})}), RT.I(decimal.One)), RT.Arith("div", RT.Call(context, "round", new List<object>[] {RT.Arith("*", RT.Call(context, "abs", new List<object>[] {RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "BasisAmount", "ram", null)})}), RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "RateApplicablePercent", "ram", null))}), RT.I(new decimal(100L)))))) {
                    result = RT.EBV(RT.Cmp(">", false, RT.Arith("+", RT.Call(context, "abs", new List<object>[] {RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "CalculatedAmount", "ram", null)})}), RT.I(decimal.One)), RT.Arith("div", RT.Call(context, "round", new List<object>[] {RT.Arith("*", RT.Call(context, "abs", new List<object>[] {RT.Call(context, "xs:decimal", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "BasisAmount", "ram", null)})}), RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "RateApplicablePercent", "ram", null))}), RT.I(new decimal(100L)))));
                }
                else {
                    result = false;
                }
                return RT.B(result);
            }
            
            /// <summary>
            /// Same test as ijp, repeated for the 'S' category selection.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ijt(EvalContext context) {
                bool result;
                if (RT.EBV(RT.Call(context, "not", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "ExemptionReason", "ram", null)}))) {
                    result = RT.EBV(RT.Call(context, "not", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "ExemptionReasonCode", "ram", null)}));
                }
                else {
                    result = false;
                }
                return RT.B(result);
            }
            
            /// <summary>
            /// Selects every BillingSpecifiedPeriod under an ApplicableHeaderTradeSettlement
            /// anywhere in the document, with the same empty union as ijm.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> iju(EvalContext context) {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "BillingSpecifiedPeriod", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Holds unless both dates exist and the end comes before the start. It passes if the
            /// end DateTimeString is at least the start one, else if EndDateTime is absent, else if
            /// StartDateTime is absent. Only DateTimeString values whose format attribute is '102'
            /// take part, so another format on either side leaves the comparison an empty sequence
            /// that fails, and the result then rests on the absence tests.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ijv(EvalContext context) {
                List<object> endDate = RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "EndDateTime", "ram", null), context, "child", "name", "DateTimeString", "udt", new XFunc[] {hdr != null ? hdr : (hdr = new XFunc(hcn.ijw))});
                List<object> startDate = RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "StartDateTime", "ram", null), context, "child", "name", "DateTimeString", "udt", new XFunc[] {hds != null ? hds : (hds = new XFunc(hcn.ijx))});
                bool endValid;
                if (!RT.EBV(RT.Cmp(">=", false, endDate, startDate))) {
                    endValid = RT.EBV(RT.Call(context, "not", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "EndDateTime", "ram", null)}));
                }
                else {
                    endValid = true;
                }
                bool result;
                if (!RT.EBV(RT.B(endValid))) {
                    result = RT.EBV(RT.Call(context, "not", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "StartDateTime", "ram", null)}));
                }
                else {
                    result = true;
                }
                return RT.B(result);
            }
            
            /// <summary>
            /// ijw and ijx keep a DateTimeString only when its format attribute equals '102'.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ijw(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null), RT.S("102"));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ijx(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null), RT.S("102"));
            }
            
            /// <summary>
            /// Requires at least one of StartDateTime or EndDateTime on the current element; the
            /// end is looked up only when the start is missing.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ijy(EvalContext context) {
                bool result;
                if (!RT.EBV(RT.Axis(RT.Dot(context), context, "child", "name", "StartDateTime", "ram", null))) {
                    result = RT.EBV(RT.Axis(RT.Dot(context), context, "child", "name", "EndDateTime", "ram", null));
                }
                else {
                    result = true;
                }
                return RT.B(result);
            }
            
            /// <summary>
            /// Selects the ChargeIndicator of every header-level SpecifiedTradeAllowanceCharge
            /// whose udt:Indicator text is 'false'. Entries flagged 'true', or with no Indicator,
            /// are left out.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ijz(EvalContext context) {
                List<object> allowanceCharges = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", null);
                List<object> chargeIndicators = RT.Axis(allowanceCharges, context, "child", "name", "ChargeIndicator", "ram", new XFunc[] {hdv != null ? hdv : (hdv = new XFunc(hcn.ika))});
                return RT.Union(new List<object>[] {chargeIndicators, RT.Empty()});
            }
            
            /// <summary>
            /// Compares text, so only the exact string 'false' matches; '0' or 'FALSE' do not.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ika(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            
            /// <summary>
            /// Returns the parent's ActualAmount nodes rather than a boolean; used as a test, its
            /// effective value is whether one exists.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ikb(EvalContext context) {
                return RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "ActualAmount", "ram", null);
            }
            
            /// <summary>
            /// Returns the CategoryCode of each VAT CategoryTradeTax that shares the current node's
            /// parent; an empty result means none was found.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ikc(EvalContext context) {
                List<object> parent = RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null);
                List<object> vatTaxes = RT.Axis(parent, context, "child", "name", "CategoryTradeTax", "ram", new XFunc[] {hdy != null ? hdy : (hdy = new XFunc(hcn.ikd))});
                return RT.Axis(vatTaxes, context, "child", "name", "CategoryCode", "ram", null);
            }
            
            /// <summary>
            /// Unlike ija, TypeCode is upper-cased without normalize-space, so a value with
            /// surrounding spaces does not match.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ikd(EvalContext context) {
                return RT.Cmp("=", false, RT.Call(context, "upper-case", new List<object>[] {RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null)}), RT.S("VAT"));
            }
            
            /// <summary>
            /// Holds if the parent has a Reason child, or failing that a ReasonCode child.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ike(EvalContext context) {
                bool result;
                if (!RT.EBV(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "Reason", "ram", null))) {
                    result = RT.EBV(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "ReasonCode", "ram", null));
                }
                else {
                    result = true;
                }
                return RT.B(result);
            }
            
            /// <summary>
            /// A test that always holds.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ikf(EvalContext context) {
                return RT.Call(context, "true", new List<object>[] {});
            }
            
            /// <summary>
            /// Same test as ike.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ikg(EvalContext context) {
                bool result;
                if (!RT.EBV(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "Reason", "ram", null))) {
                    result = RT.EBV(RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "ReasonCode", "ram", null));
                }
                else {
                    result = true;
                }
                return RT.B(result);
            }
            
            /// <summary>
            /// Applies the two-decimal limit only to the parent's first ActualAmount. Under XPath
            /// rules the numeric predicate from iki selects by position, so later ActualAmount
            /// siblings are not checked.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ikh(EvalContext context) {
                List<object> parent = RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null);
                List<object> firstAmount = RT.Axis(parent, context, "child", "name", "ActualAmount", "ram", new XFunc[] {hed != null ? hed : (hed = new XFunc(hcn.iki))});
                List<object> decimals = RT.Call(context, "substring-after", new List<object>[] {firstAmount, RT.S(".")});
                return RT.Cmp("<=", false, RT.Call(context, "string-length", new List<object>[] {decimals}), RT.I(new decimal(2L)));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> iki(EvalContext context) {
                return RT.I(decimal.One);
            }
            
            /// <summary>
            /// Two-decimal limit for the parent's BasisAmount, counted as in ijk.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> ikj(EvalContext context) {
                return RT.Cmp("<=", false, RT.Call(context, "string-length", new List<object>[] {RT.Call(context, "substring-after", new List<object>[] {RT.Axis(RT.Axis(RT.Dot(context), context, "parent", "kind", "node", "", null), context, "child", "name", "BasisAmount", "ram", null), RT.S(".")})}), RT.I(new decimal(2L)));
            }
        }
    }
}
