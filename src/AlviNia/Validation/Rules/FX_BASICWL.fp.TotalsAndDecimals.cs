/*
 * Evaluates compiled XPath-style rule expressions over a CrossIndustryInvoice XML document through
 * the RT runtime helpers. Each method takes an EvalContext and returns its result sequence as a
 * List<object>. Some methods check that the monetary totals agree with each other or are rounded
 * to two decimals. Others limit the written form of an amount to two fraction digits. The small
 * methods are predicates handed as XFunc delegates to RT.Axis and RT.Filter; each delegate is
 * created on first use, stored in a field of fp and then reused. XPath "or" and "and" chains are
 * written as nested if/else blocks, so a later test runs only when the earlier ones leave the
 * result open.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Xsl;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_BASICWL : CompiledRuleSet
    {
        internal sealed partial class fp
        {
            /// <summary>
            /// Returns true when the header grand total equals the tax basis total plus the tax
            /// total, rounded to two decimals, provided exactly one TaxTotalAmount carries the
            /// currency held in the Currency variable. Otherwise it returns true only when the
            /// grand total equals the tax basis total. Example: basis 100.00 and tax 19.00 give
            /// round(11900)/100 = 119.00, so a GrandTotalAmount of 119.00 passes. With no matching
            /// tax element, 100.00 must equal the grand total.
            /// </summary>
            internal List<object> iru(EvalContext c231)
            {
                // Walks from the document root through the rsm and ram elements to the monetary
                // summation. It keeps only the TaxTotalAmount children whose currencyID matches
                // Currency, as decided by irv.
                List<object> taxTotalAmounts = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c231), c231, "child", "name", "CrossIndustryInvoice", "rsm", null), c231, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c231, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c231, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c231, "child", "name", "TaxTotalAmount", "ram", new XFunc[]
                {
                    fp.hll ?? (fp.hll = new XFunc(fp.hcn.irv))
                });
                bool totalWithTaxMatches;
                // The sum branch is tried only when exactly one matching tax amount exists. Zero
                // matching elements, or two of them, make this branch false and leave the decision
                // to the fallback below.
                if (RT.EBV(RT.Cmp("=", false, RT.Call(c231, "count", new List<object>[] { taxTotalAmounts }), RT.I(1m))))
                {
                    // Predicate irw returns the constant 1, which under XPath's numeric-predicate
                    // rule keeps only the first GrandTotalAmount, so xs:decimal receives at most
                    // one item.
                    List<object> grandTotal = RT.Call(c231, "xs:decimal", new List<object>[]
                    {
                        RT.Filter(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c231), c231, "child", "name", "CrossIndustryInvoice", "rsm", null), c231, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c231, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c231, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c231, "child", "name", "GrandTotalAmount", "ram", null), c231, new XFunc[]
                        {
                            fp.hlm ?? (fp.hlm = new XFunc(fp.hcn.irw))
                        })
                    });
                    List<object> taxBasisTotal = RT.Call(c231, "xs:decimal", new List<object>[]
                    {
                        RT.Filter(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c231), c231, "child", "name", "CrossIndustryInvoice", "rsm", null), c231, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c231, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c231, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c231, "child", "name", "TaxBasisTotalAmount", "ram", null), c231, new XFunc[]
                        {
                            fp.hln ?? (fp.hln = new XFunc(fp.hcn.irx))
                        })
                    });
                    // The currency filter runs on the axis first and the positional filter second.
                    // This takes the first TaxTotalAmount in the Currency currency, not the first
                    // TaxTotalAmount overall.
                    List<object> taxTotal = RT.Call(c231, "xs:decimal", new List<object>[]
                    {
                        RT.Filter(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c231), c231, "child", "name", "CrossIndustryInvoice", "rsm", null), c231, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c231, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c231, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c231, "child", "name", "TaxTotalAmount", "ram", new XFunc[]
                        {
                            fp.hlo ?? (fp.hlo = new XFunc(fp.hcn.iry))
                        }), c231, new XFunc[]
                        {
                            fp.hlp ?? (fp.hlp = new XFunc(fp.hcn.irz))
                        })
                    });
                    // Multiplying by 100, rounding and dividing back rounds the sum to two
                    // decimals before the comparison. For example, 99.995 + 0 gives 9999.5, XPath
                    // round turns this into 10000, and the result is 100.00.
                    totalWithTaxMatches = RT.EBV(RT.Cmp("=", false, grandTotal, RT.Arith("div", RT.Call(c231, "round", new List<object>[]
                    {
                        RT.Arith("*", RT.Arith("+", taxBasisTotal, taxTotal), RT.I(100m))
                    }), RT.I(100m))));
                }
                else
                {
                    totalWithTaxMatches = false;
                }
                bool result;
                // Acts as the right side of an XPath "or": the plain grand-equals-basis test runs
                // only when the tax-inclusive test failed.
                if (!RT.EBV(RT.B(totalWithTaxMatches)))
                {
                    List<object> grandTotal = RT.Call(c231, "xs:decimal", new List<object>[]
                    {
                        RT.Filter(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c231), c231, "child", "name", "CrossIndustryInvoice", "rsm", null), c231, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c231, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c231, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c231, "child", "name", "GrandTotalAmount", "ram", null), c231, new XFunc[]
                        {
                            fp.hlq ?? (fp.hlq = new XFunc(fp.hcn.isa))
                        })
                    });
                    // Fallback comparison of the first GrandTotalAmount with the first
                    // TaxBasisTotalAmount, for invoices whose grand total carries no tax.
                    result = RT.EBV(RT.Cmp("=", false, grandTotal, RT.Call(c231, "xs:decimal", new List<object>[]
                    {
                        RT.Filter(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c231), c231, "child", "name", "CrossIndustryInvoice", "rsm", null), c231, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c231, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c231, "child", "name", "SpecifiedTradeSettlementHeaderMonetarySummation", "ram", null), c231, "child", "name", "TaxBasisTotalAmount", "ram", null), c231, new XFunc[]
                        {
                            fp.hlr ?? (fp.hlr = new XFunc(fp.hcn.isb))
                        })
                    })));
                }
                else
                {
                    result = true;
                }
                // RT.B wraps the C# bool back into a result sequence for the caller.
                return RT.B(result);
            }

            /// <summary>
            /// Predicate for the tax-amount axis in iru: keeps a node when its unprefixed
            /// currencyID attribute equals the Currency variable. A node without that attribute
            /// yields an empty sequence and so fails the comparison.
            /// </summary>
            internal List<object> irv(EvalContext c232)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c232), c232, "attribute", "name", "currencyID", "", null), RT.Var(c232, "Currency"));
            }

            /// <summary>
            /// Returns the constant 1; used as a filter predicate, it keeps only the first node of
            /// the sequence. The other methods here that return RT.I(1m) play the same part for
            /// their own paths.
            /// </summary>
            internal List<object> irw(EvalContext c233)
            {
                return RT.I(1m);
            }

            internal List<object> irx(EvalContext c234)
            {
                return RT.I(1m);
            }

            /// <summary>
            /// Same currency test as irv, applied to the tax total that iru adds to the basis.
            /// </summary>
            internal List<object> iry(EvalContext c235)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c235), c235, "attribute", "name", "currencyID", "", null), RT.Var(c235, "Currency"));
            }

            internal List<object> irz(EvalContext c236)
            {
                return RT.I(1m);
            }

            internal List<object> isa(EvalContext c237)
            {
                return RT.I(1m);
            }

            internal List<object> isb(EvalContext c238)
            {
                return RT.I(1m);
            }

            /// <summary>
            /// Checks the DuePayableAmount child of the context node and passes if any of four
            /// combinations holds. These are due = grand - prepaid + rounding; due = grand +
            /// rounding with no TotalPrepaidAmount; due = grand - prepaid with no RoundingAmount;
            /// or due = grand with neither element present. Example: grand 100.00, prepaid 20.00,
            /// rounding 0.01 and due 80.01 pass the first test.
            /// </summary>
            internal List<object> isc(EvalContext c239)
            {
                List<object> duePayable = RT.Call(c239, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(c239), c239, "child", "name", "DuePayableAmount", "ram", new XFunc[]
                    {
                        fp.hlu ?? (fp.hlu = new XFunc(fp.hcn.isd))
                    })
                });
                List<object> grandTotal = RT.Call(c239, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(c239), c239, "child", "name", "GrandTotalAmount", "ram", new XFunc[]
                    {
                        fp.hlv ?? (fp.hlv = new XFunc(fp.hcn.ise))
                    })
                });
                // Holds the grand total minus the prepaid amount. Under XPath arithmetic, if
                // either element is absent this is an empty sequence, so the first comparison
                // below fails instead of treating the missing amount as zero.
                List<object> remaining = RT.Arith("-", grandTotal, RT.Call(c239, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(c239), c239, "child", "name", "TotalPrepaidAmount", "ram", new XFunc[]
                    {
                        fp.hlw ?? (fp.hlw = new XFunc(fp.hcn.isf))
                    })
                }));
                bool prepaidCase;
                // First alternative; when it holds, prepaidCase becomes true and all later
                // alternatives are skipped.
                if (!RT.EBV(RT.Cmp("=", false, duePayable, RT.Arith("+", remaining, RT.Call(c239, "xs:decimal", new List<object>[]
                {
                    RT.Axis(RT.Dot(c239), c239, "child", "name", "RoundingAmount", "ram", new XFunc[]
                    {
                        fp.hlx ?? (fp.hlx = new XFunc(fp.hcn.isg))
                    })
                })))))
                {
                    List<object> due = RT.Call(c239, "xs:decimal", new List<object>[]
                    {
                        RT.Axis(RT.Dot(c239), c239, "child", "name", "DuePayableAmount", "ram", new XFunc[]
                        {
                            fp.hly ?? (fp.hly = new XFunc(fp.hcn.ish))
                        })
                    });
                    List<object> grand = RT.Call(c239, "xs:decimal", new List<object>[]
                    {
                        RT.Axis(RT.Dot(c239), c239, "child", "name", "GrandTotalAmount", "ram", new XFunc[]
                        {
                            fp.hlz ?? (fp.hlz = new XFunc(fp.hcn.isi))
                        })
                    });
                    bool sumMatches;
                    if (RT.EBV(RT.Cmp("=", false, due, RT.Arith("+", grand, RT.Call(c239, "xs:decimal", new List<object>[]
                    {
                        RT.Axis(RT.Dot(c239), c239, "child", "name", "RoundingAmount", "ram", new XFunc[]
                        {
                            fp.hma ?? (fp.hma = new XFunc(fp.hcn.isj))
                        })
                    })))))
                    {
                        // This alternative counts only when TotalPrepaidAmount is absent, so an
                        // invoice that has a prepayment cannot pass by leaving it out of the sum.
                        sumMatches = RT.EBV(RT.Call(c239, "not", new List<object>[]
                        {
                            RT.Axis(RT.Dot(c239), c239, "child", "name", "TotalPrepaidAmount", "ram", null)
                        }));
                    }
                    else
                    {
                        sumMatches = false;
                    }
                    prepaidCase = RT.EBV(RT.B(sumMatches));
                }
                else
                {
                    prepaidCase = true;
                }
                bool roundingCase;
                // Third alternative, tried only when the first two have failed.
                if (!RT.EBV(RT.B(prepaidCase)))
                {
                    List<object> due = RT.Call(c239, "xs:decimal", new List<object>[]
                    {
                        RT.Axis(RT.Dot(c239), c239, "child", "name", "DuePayableAmount", "ram", new XFunc[]
                        {
                            fp.hmb ?? (fp.hmb = new XFunc(fp.hcn.isk))
                        })
                    });
                    List<object> grand = RT.Call(c239, "xs:decimal", new List<object>[]
                    {
                        RT.Axis(RT.Dot(c239), c239, "child", "name", "GrandTotalAmount", "ram", new XFunc[]
                        {
                            fp.hmc ?? (fp.hmc = new XFunc(fp.hcn.isl))
                        })
                    });
                    bool differenceMatches;
                    if (RT.EBV(RT.Cmp("=", false, due, RT.Arith("-", grand, RT.Call(c239, "xs:decimal", new List<object>[]
                    {
                        RT.Axis(RT.Dot(c239), c239, "child", "name", "TotalPrepaidAmount", "ram", new XFunc[]
                        {
                            fp.hmd ?? (fp.hmd = new XFunc(fp.hcn.ism))
                        })
                    })))))
                    {
                        // Requires RoundingAmount to be absent, mirroring the prepaid check in the
                        // second alternative.
                        differenceMatches = RT.EBV(RT.Call(c239, "not", new List<object>[]
                        {
                            RT.Axis(RT.Dot(c239), c239, "child", "name", "RoundingAmount", "ram", null)
                        }));
                    }
                    else
                    {
                        differenceMatches = false;
                    }
                    roundingCase = RT.EBV(RT.B(differenceMatches));
                }
                else
                {
                    roundingCase = true;
                }
                bool result;
                // Last alternative: due must equal the grand total, and both TotalPrepaidAmount
                // and RoundingAmount must be absent. For example, grand 50.00 and due 50.00 with
                // neither of the other elements passes.
                if (!RT.EBV(RT.B(roundingCase)))
                {
                    List<object> due = RT.Call(c239, "xs:decimal", new List<object>[]
                    {
                        RT.Axis(RT.Dot(c239), c239, "child", "name", "DuePayableAmount", "ram", new XFunc[]
                        {
                            fp.hme ?? (fp.hme = new XFunc(fp.hcn.isn))
                        })
                    });
                    bool grandMatches;
                    if (RT.EBV(RT.Cmp("=", false, due, RT.Call(c239, "xs:decimal", new List<object>[]
                    {
                        RT.Axis(RT.Dot(c239), c239, "child", "name", "GrandTotalAmount", "ram", new XFunc[]
                        {
                            fp.hmf ?? (fp.hmf = new XFunc(fp.hcn.isp))
                        })
                    }))))
                    {
                        grandMatches = RT.EBV(RT.Call(c239, "not", new List<object>[]
                        {
                            RT.Axis(RT.Dot(c239), c239, "child", "name", "TotalPrepaidAmount", "ram", null)
                        }));
                    }
                    else
                    {
                        grandMatches = false;
                    }
                    bool noRounding;
                    // noRounding is evaluated only after the grand total matched and no prepaid
                    // amount was found, which gives the short-circuit of an XPath "and".
                    if (RT.EBV(RT.B(grandMatches)))
                    {
                        noRounding = RT.EBV(RT.Call(c239, "not", new List<object>[]
                        {
                            RT.Axis(RT.Dot(c239), c239, "child", "name", "RoundingAmount", "ram", null)
                        }));
                    }
                    else
                    {
                        noRounding = false;
                    }
                    result = RT.EBV(RT.B(noRounding));
                }
                else
                {
                    result = true;
                }
                return RT.B(result);
            }

            internal List<object> isd(EvalContext c240)
            {
                return RT.I(1m);
            }

            internal List<object> ise(EvalContext c241)
            {
                return RT.I(1m);
            }

            internal List<object> isf(EvalContext c242)
            {
                return RT.I(1m);
            }

            internal List<object> isg(EvalContext c243)
            {
                return RT.I(1m);
            }

            internal List<object> ish(EvalContext c244)
            {
                return RT.I(1m);
            }

            internal List<object> isi(EvalContext c245)
            {
                return RT.I(1m);
            }

            internal List<object> isj(EvalContext c246)
            {
                return RT.I(1m);
            }

            internal List<object> isk(EvalContext c247)
            {
                return RT.I(1m);
            }

            internal List<object> isl(EvalContext c248)
            {
                return RT.I(1m);
            }

            internal List<object> ism(EvalContext c249)
            {
                return RT.I(1m);
            }

            internal List<object> isn(EvalContext c250)
            {
                return RT.I(1m);
            }

            internal List<object> isp(EvalContext c251)
            {
                return RT.I(1m);
            }

            /// <summary>
            /// Text check that LineTotalAmount has at most two characters after the first ".".
            /// "12.345" leaves "345", of length 3, and fails, while "12.30" passes. A value without
            /// a dot, or a missing element, yields an empty string of length 0 and passes.
            /// </summary>
            internal List<object> isq(EvalContext c252)
            {
                return RT.Cmp("<=", false, RT.Call(c252, "string-length", new List<object>[]
                {
                    RT.Call(c252, "substring-after", new List<object>[]
                    {
                        RT.Axis(RT.Dot(c252), c252, "child", "name", "LineTotalAmount", "ram", null),
                        RT.S(".")
                    })
                }), RT.I(2m));
            }

            /// <summary>
            /// Same two-fraction-digit text check, applied to AllowanceTotalAmount.
            /// </summary>
            internal List<object> isr(EvalContext c253)
            {
                return RT.Cmp("<=", false, RT.Call(c253, "string-length", new List<object>[]
                {
                    RT.Call(c253, "substring-after", new List<object>[]
                    {
                        RT.Axis(RT.Dot(c253), c253, "child", "name", "AllowanceTotalAmount", "ram", null),
                        RT.S(".")
                    })
                }), RT.I(2m));
            }

            /// <summary>
            /// Same two-fraction-digit text check, applied to ChargeTotalAmount.
            /// </summary>
            internal List<object> iss(EvalContext c254)
            {
                return RT.Cmp("<=", false, RT.Call(c254, "string-length", new List<object>[]
                {
                    RT.Call(c254, "substring-after", new List<object>[]
                    {
                        RT.Axis(RT.Dot(c254), c254, "child", "name", "ChargeTotalAmount", "ram", null),
                        RT.S(".")
                    })
                }), RT.I(2m));
            }

            /// <summary>
            /// Same two-fraction-digit text check, applied to TaxBasisTotalAmount.
            /// </summary>
            internal List<object> ist(EvalContext c255)
            {
                return RT.Cmp("<=", false, RT.Call(c255, "string-length", new List<object>[]
                {
                    RT.Call(c255, "substring-after", new List<object>[]
                    {
                        RT.Axis(RT.Dot(c255), c255, "child", "name", "TaxBasisTotalAmount", "ram", null),
                        RT.S(".")
                    })
                }), RT.I(2m));
            }

            /// <summary>
            /// Passes when the context node has no TaxTotalAmount child. Otherwise the filtered
            /// sequence counts as true when at least one TaxTotalAmount satisfies isv, so one
            /// passing element is enough even if others fail.
            /// </summary>
            internal List<object> isu(EvalContext c256)
            {
                bool v;
                if (!RT.EBV(RT.Call(c256, "not", new List<object>[]
                {
                    RT.Axis(RT.Dot(c256), c256, "child", "name", "TaxTotalAmount", "ram", null)
                })))
                {
                    v = RT.EBV(RT.Axis(RT.Dot(c256), c256, "child", "name", "TaxTotalAmount", "ram", new XFunc[]
                    {
                        fp.hml ?? (fp.hml = new XFunc(fp.hcn.isv))
                    }));
                }
                else
                {
                    v = true;
                }
                return RT.B(v);
            }

            /// <summary>
            /// Checks one TaxTotalAmount node. If its currencyID equals the document's
            /// InvoiceCurrencyCode, its numeric value must already be rounded to two decimals;
            /// nodes in another currency pass. Example: 19.005 times 100 is 1900.5, which rounds to
            /// 1901 and divides back to 19.01, not the original value, so it fails, while 19.00
            /// passes.
            /// </summary>
            internal List<object> isv(EvalContext c257)
            {
                bool flag;
                if (RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(c257), c257, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c257), c257, "child", "name", "CrossIndustryInvoice", "rsm", null), c257, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c257, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c257, "child", "name", "InvoiceCurrencyCode", "ram", null))))
                {
                    flag = RT.EBV(RT.Cmp("=", false, RT.Dot(c257), RT.Arith("div", RT.Call(c257, "round", new List<object>[]
                    {
                        RT.Arith("*", RT.Dot(c257), RT.I(100m))
                    }), RT.I(100m))));
                }
                else
                {
                    flag = false;
                }
                bool v;
                // Second half of an "or": reached when the value is not rounded or the currency
                // differs, and true only in the second case, so unrounded amounts in the invoice
                // currency fail.
                if (!RT.EBV(RT.B(flag)))
                {
                    v = RT.EBV(RT.Call(c257, "not", new List<object>[]
                    {
                        RT.Cmp("=", false, RT.Axis(RT.Dot(c257), c257, "attribute", "name", "currencyID", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c257), c257, "child", "name", "CrossIndustryInvoice", "rsm", null), c257, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c257, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c257, "child", "name", "InvoiceCurrencyCode", "ram", null))
                    }));
                }
                else
                {
                    v = true;
                }
                return RT.B(v);
            }

            /// <summary>
            /// Two-fraction-digit text check for GrandTotalAmount. Because it counts characters
            /// rather than comparing numbers, trailing zeros count too, so "10.500" fails.
            /// </summary>
            internal List<object> isw(EvalContext c258)
            {
                return RT.Cmp("<=", false, RT.Call(c258, "string-length", new List<object>[]
                {
                    RT.Call(c258, "substring-after", new List<object>[]
                    {
                        RT.Axis(RT.Dot(c258), c258, "child", "name", "GrandTotalAmount", "ram", null),
                        RT.S(".")
                    })
                }), RT.I(2m));
            }
        }
    }
}
