/*
 * Derives the values a set of invoice validation rules reads: the supplier's and customer's
 * country codes, a tolerance that depends on the currency, the strings expected in the document's
 * CustomizationID, regular expressions, space-delimited code lists and a search for empty
 * elements. Each method takes an EvalContext and returns a List<object> sequence, built by nesting
 * calls whose string arguments name XPath axes, functions such as substring, normalize-space,
 * upper-case and concat, and general = comparisons. Several methods read named variables such as
 * documentCurrencyCode, supplierCountry, XR-MAJOR-MINOR-VERSION or DIGA-CODES, so those names must
 * be bound in the context before these methods run. Predicate delegates are created on first use,
 * cached in fields and reused on later calls.
 */
namespace AlviNia.Validation.Rules
{
    using System.Collections.Generic;

    internal partial class XRechnung_UBL : CompiledRuleSet
    {
        internal sealed partial class fv
        {
            /// <summary>
            /// Takes the first two characters of the context node's cbc:CompanyID child, counting
            /// from one as XPath substring does; DE123456789 gives DE, and a one-character
            /// CompanyID gives just that character.
            /// </summary>
            internal List<object> aihk(EvalContext context)
            {
                return RT.Call(context, "substring", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "CompanyID", "cbc", null),
                    RT.I(decimal.One),
                    RT.I(new decimal(2))
                });
            }

            /// <summary>
            /// True when any cac:TaxScheme/cbc:ID under the context node equals VAT; with several
            /// IDs one match is enough, and with no ID the result is false.
            /// </summary>
            internal List<object> aihl(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "TaxScheme", "cac", null), context, "child", "name", "ID", "cbc", null), RT.S("VAT"));
            }

            /// <summary>
            /// Same two-character CompanyID prefix as aihk, evaluated against whatever context node
            /// the caller supplies.
            /// </summary>
            internal List<object> aihm(EvalContext context)
            {
                return RT.Call(context, "substring", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "CompanyID", "cbc", null),
                    RT.I(decimal.One),
                    RT.I(new decimal(2))
                });
            }

            /// <summary>
            /// Same VAT tax-scheme test as aihl.
            /// </summary>
            internal List<object> aihn(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "TaxScheme", "cac", null), context, "child", "name", "ID", "cbc", null), RT.S("VAT"));
            }

            /// <summary>
            /// Same two-character CompanyID prefix as aihk.
            /// </summary>
            internal List<object> aiho(EvalContext context)
            {
                return RT.Call(context, "substring", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "CompanyID", "cbc", null),
                    RT.I(decimal.One),
                    RT.I(new decimal(2))
                });
            }

            internal List<object> aihp(EvalContext context)
            {
                // The wildcard first step matches the root element whatever its name, so this path
                // to AccountingCustomerParty/Party works for any root element.
                List<object> customerParty = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "*", "*", null), context, "child", "name", "AccountingCustomerParty", "cac", null), context, "child", "name", "Party", "cac", null);
                // Keeps only the PartyTaxScheme children that pass aihq, the VAT test; the
                // delegate is stored in ahvq on the first call.
                List<object> vatTaxSchemes = RT.Axis(customerParty, context, "child", "name", "PartyTaxScheme", "cac", new XFunc[] { ahvq ?? (ahvq = new XFunc(ahvf.aihq)) });
                // Takes the VAT-ID branch only if at least one of those schemes has a CompanyID
                // whose two-character prefix, from aihr, is non-empty.
                if (RT.EBV(RT.FilterStep(vatTaxSchemes, context, ahvr ?? (ahvr = new XFunc(ahvf.aihr)), null)))
                {
                    // Builds the same filtered schemes again with aihs and aiht instead of reusing
                    // vatTaxSchemes, so each pair of predicates must stay identical for the branch
                    // test and the returned value to agree.
                    List<object> vatIdPrefix = RT.FilterStep(
                        RT.Axis(customerParty, context, "child", "name", "PartyTaxScheme", "cac", new XFunc[] { ahvs ?? (ahvs = new XFunc(ahvf.aihs)) }),
                        context,
                        ahvt ?? (ahvt = new XFunc(ahvf.aiht)),
                        null);
                    // Normalization runs after the prefix is cut, so CompanyID de123456789 yields
                    // DE, while a CompanyID with a leading space, such as ' de12', yields only D.
                    return RT.Call(context, "upper-case", new List<object>[] { RT.Call(context, "normalize-space", new List<object>[] { vatIdPrefix }) });
                }
                // Used when no VAT CompanyID is present: the customer's postal country code.
                List<object> countryCode = RT.Axis(RT.Axis(RT.Axis(customerParty, context, "child", "name", "PostalAddress", "cac", null), context, "child", "name", "Country", "cac", null), context, "child", "name", "IdentificationCode", "cbc", null);
                // A missing country code yields the placeholder XX instead of an empty sequence,
                // so comparisons against a country code still receive a string.
                if (!RT.EBV(countryCode))
                    return RT.S("XX");
                // Trims and upper-cases the code, so ' de ' becomes DE.
                return RT.Call(context, "upper-case", new List<object>[] { RT.Call(context, "normalize-space", new List<object>[] { countryCode }) });
            }

            /// <summary>
            /// Predicate for the first PartyTaxScheme step in aihp: the scheme's TaxScheme ID must
            /// be VAT.
            /// </summary>
            internal List<object> aihq(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "TaxScheme", "cac", null), context, "child", "name", "ID", "cbc", null), RT.S("VAT"));
            }

            /// <summary>
            /// Predicate for the branch test in aihp; a scheme passes when its CompanyID prefix is
            /// non-empty.
            /// </summary>
            internal List<object> aihr(EvalContext context)
            {
                return RT.Call(context, "substring", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "CompanyID", "cbc", null),
                    RT.I(decimal.One),
                    RT.I(new decimal(2))
                });
            }

            /// <summary>
            /// Predicate for the second PartyTaxScheme step in aihp, and must match aihq.
            /// </summary>
            internal List<object> aihs(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "TaxScheme", "cac", null), context, "child", "name", "ID", "cbc", null), RT.S("VAT"));
            }

            /// <summary>
            /// Produces the CompanyID prefix that aihp normalizes and returns, and must match aihr.
            /// </summary>
            internal List<object> aiht(EvalContext context)
            {
                return RT.Call(context, "substring", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "CompanyID", "cbc", null),
                    RT.I(decimal.One),
                    RT.I(new decimal(2))
                });
            }

            /// <summary>
            /// True only when the supplier's postal country code is DE after trimming and
            /// upper-casing, so ' de' also passes; a missing code becomes an empty string and
            /// compares false.
            /// </summary>
            internal List<object> aihu(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "upper-case", new List<object>[]
                {
                    RT.Call(context, "normalize-space", new List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "*", "*", null), context, "child", "name", "AccountingSupplierParty", "cac", null), context, "child", "name", "Party", "cac", null), context, "child", "name", "PostalAddress", "cac", null), context, "child", "name", "Country", "cac", null), context, "child", "name", "IdentificationCode", "cbc", null)
                    })
                }), RT.S("DE"));
            }

            /// <summary>
            /// Same DE test as aihu, but for the customer's postal address.
            /// </summary>
            internal List<object> aihv(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "upper-case", new List<object>[]
                {
                    RT.Call(context, "normalize-space", new List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "*", "*", null), context, "child", "name", "AccountingCustomerParty", "cac", null), context, "child", "name", "Party", "cac", null), context, "child", "name", "PostalAddress", "cac", null), context, "child", "name", "Country", "cac", null), context, "child", "name", "IdentificationCode", "cbc", null)
                    })
                }), RT.S("DE"));
            }

            /// <summary>
            /// Returns the cbc:DocumentCurrencyCode child of the root element, or an empty sequence
            /// when the element is absent.
            /// </summary>
            internal List<object> aihw(EvalContext context)
            {
                return RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "*", "*", null), context, "child", "name", "DocumentCurrencyCode", "cbc", null);
            }

            /// <summary>
            /// Yields 0.5 when the documentCurrencyCode variable equals HUF, and 0.02 for any other
            /// currency or an empty value.
            /// </summary>
            internal List<object> aihx(EvalContext context)
            {
                if (RT.EBV(RT.Cmp("=", false, RT.Var(context, "documentCurrencyCode"), RT.S("HUF"))))
                    return RT.D(0.5m);
                else
                    return RT.D(0.02m);
            }

            /// <summary>
            /// True if the supplierCountry variable is GR or EL; the second comparison runs only
            /// when the first fails.
            /// </summary>
            internal List<object> aihy(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Var(context, "supplierCountry"), RT.S("GR")))
                    || RT.EBV(RT.Cmp("=", false, RT.Var(context, "supplierCountry"), RT.S("EL"))));
            }

            /// <summary>
            /// Same GR-or-EL test as aihy, applied to the customerCountry variable.
            /// </summary>
            internal List<object> aihz(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Var(context, "customerCountry"), RT.S("GR")))
                    || RT.EBV(RT.Cmp("=", false, RT.Var(context, "customerCountry"), RT.S("EL"))));
            }

            /// <summary>
            /// True only when both isGreekSender and isGreekReceiver are true; if the first is
            /// false, the second is not read.
            /// </summary>
            internal List<object> aiia(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Var(context, "isGreekSender")) && RT.EBV(RT.Var(context, "isGreekReceiver")));
            }

            /// <summary>
            /// Mirrors aihp for AccountingSupplierParty, with its own cached predicates aiic to
            /// aiif, so supplier and customer codes are derived alike only while the two methods
            /// change together.
            /// </summary>
            internal List<object> aiib(EvalContext context)
            {
                List<object> supplierParty = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "*", "*", null), context, "child", "name", "AccountingSupplierParty", "cac", null), context, "child", "name", "Party", "cac", null);
                List<object> vatTaxSchemes = RT.Axis(supplierParty, context, "child", "name", "PartyTaxScheme", "cac", new XFunc[] { ahwc ?? (ahwc = new XFunc(ahvf.aiic)) });
                // Chooses the VAT-ID branch under the same non-empty-prefix condition as aihp.
                if (RT.EBV(RT.FilterStep(vatTaxSchemes, context, ahwd ?? (ahwd = new XFunc(ahvf.aiid)), null)))
                {
                    List<object> vatIdPrefix = RT.FilterStep(
                        RT.Axis(supplierParty, context, "child", "name", "PartyTaxScheme", "cac", new XFunc[] { ahwe ?? (ahwe = new XFunc(ahvf.aiie)) }),
                        context,
                        ahwf ?? (ahwf = new XFunc(ahvf.aiif)),
                        null);
                    return RT.Call(context, "upper-case", new List<object>[] { RT.Call(context, "normalize-space", new List<object>[] { vatIdPrefix }) });
                }
                List<object> countryCode = RT.Axis(RT.Axis(RT.Axis(supplierParty, context, "child", "name", "PostalAddress", "cac", null), context, "child", "name", "Country", "cac", null), context, "child", "name", "IdentificationCode", "cbc", null);
                if (!RT.EBV(countryCode))
                    return RT.S("XX");
                return RT.Call(context, "upper-case", new List<object>[] { RT.Call(context, "normalize-space", new List<object>[] { countryCode }) });
            }

            /// <summary>
            /// VAT tax-scheme predicate for the first supplier PartyTaxScheme step.
            /// </summary>
            internal List<object> aiic(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "TaxScheme", "cac", null), context, "child", "name", "ID", "cbc", null), RT.S("VAT"));
            }

            /// <summary>
            /// Prefix predicate for the supplier branch test.
            /// </summary>
            internal List<object> aiid(EvalContext context)
            {
                return RT.Call(context, "substring", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "CompanyID", "cbc", null),
                    RT.I(decimal.One),
                    RT.I(new decimal(2))
                });
            }

            /// <summary>
            /// VAT predicate for the second supplier step; must match aiic.
            /// </summary>
            internal List<object> aiie(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "TaxScheme", "cac", null), context, "child", "name", "ID", "cbc", null), RT.S("VAT"));
            }

            /// <summary>
            /// Supplies the supplier prefix that is normalized and returned; must match aiid.
            /// </summary>
            internal List<object> aiif(EvalContext context)
            {
                return RT.Call(context, "substring", new List<object>[]
                {
                    RT.Axis(RT.Dot(context), context, "child", "name", "CompanyID", "cbc", null),
                    RT.I(decimal.One),
                    RT.I(new decimal(2))
                });
            }

            internal List<object> aiig(EvalContext context)
            {
                return RT.S("3.0");
            }

            internal List<object> aiih(EvalContext context)
            {
                return RT.S("0.9");
            }

            /// <summary>
            /// Appends the version variable to a fixed URN prefix; if XR-MAJOR-MINOR-VERSION holds
            /// 3.0, the result ends in xrechnung_3.0.
            /// </summary>
            internal List<object> aiii(EvalContext context)
            {
                return RT.Call(context, "concat", new List<object>[]
                {
                    RT.S("urn:cen.eu:en16931:2017#compliant#urn:xeinkauf.de:kosit:xrechnung_"),
                    RT.Var(context, "XR-MAJOR-MINOR-VERSION")
                });
            }

            /// <summary>
            /// Builds the extension identifier from XR-CIUS-ID, a fixed conformant URN part and the
            /// version, in that order.
            /// </summary>
            internal List<object> aiij(EvalContext context)
            {
                return RT.Call(context, "concat", new List<object>[]
                {
                    RT.Var(context, "XR-CIUS-ID"),
                    RT.S("#conformant#urn:xeinkauf.de:kosit:extension:xrechnung_"),
                    RT.Var(context, "XR-MAJOR-MINOR-VERSION")
                });
            }

            /// <summary>
            /// Like aiij, but appends CVD-MAJOR-MINOR-VERSION after a compliant URN part.
            /// </summary>
            internal List<object> aiik(EvalContext context)
            {
                return RT.Call(context, "concat", new List<object>[]
                {
                    RT.Var(context, "XR-CIUS-ID"),
                    RT.S("#compliant#urn:xeinkauf.de:kosit:xrechnung:cvd_"),
                    RT.Var(context, "CVD-MAJOR-MINOR-VERSION")
                });
            }

            /// <summary>
            /// Matches a line such as #SKONTO#TAGE=14#PROZENT=2.00#, optionally with
            /// #BASISBETRAG=-10.00 before the final #; the percentage and the base amount both need
            /// exactly two decimal places.
            /// </summary>
            internal List<object> aiil(EvalContext context)
            {
                return RT.S("(^|\\r?\\n)#(SKONTO)#TAGE=([0-9]+#PROZENT=[0-9]+\\.[0-9]{2})(#BASISBETRAG=-?[0-9]+\\.[0-9]{2})?#$");
            }

            internal List<object> aiim(EvalContext context)
            {
                return RT.S("^[^@\\s]+@([^@.\\s]+\\.)+[^@.\\s]+$");
            }

            /// <summary>
            /// Matches a value containing at least three digits anywhere, so ab1c2d3 matches and 12
            /// does not.
            /// </summary>
            internal List<object> aiin(EvalContext context)
            {
                return RT.S(".*([0-9].*){3,}.*");
            }

            /// <summary>
            /// Needs a letter, then at least one letter, digit, plus, dot or hyphen before the
            /// colon: https:x matches but a:x does not.
            /// </summary>
            internal List<object> aiio(EvalContext context)
            {
                return RT.S("^([a-zA-Z])([a-zA-Z0-9+.-])+:.*");
            }

            /// <summary>
            /// Two upper-case letters, two digits, then up to thirty letters or digits, so at most
            /// 34 characters; DE12 matches and de12 does not.
            /// </summary>
            internal List<object> aiip(EvalContext context)
            {
                return RT.S("^[A-Z]{2}[0-9]{2}[a-zA-Z0-9]{0,30}$");
            }

            /// <summary>
            /// Codes are space-separated, with a space at each end, so a search for a code wrapped
            /// in spaces hits only whole entries.
            /// </summary>
            internal List<object> aiiq(EvalContext context)
            {
                return RT.S(" XR01 XR02 XR03 ");
            }

            /// <summary>
            /// Same space-padded format as aiiq; gaps in the run, such as 0092, 0103, 0181 and
            /// 0182, mean those codes are absent.
            /// </summary>
            internal List<object> aiir(EvalContext context)
            {
                return RT.S(" 0002 0003 0004 0005 0006 0007 0008 0009 0010 0011 0012 0013 0014 0015 0016 0017 0018 0019 0020 0021 0022 0023 0024 0025 0026 0027 0028 0029 0030 0031 0032 0033 0034 0035 0036 0037 0038 0039 0040 0041 0042 0043 0044 0045 0046 0047 0048 0049 0050 0051 0052 0053 0054 0055 0056 0057 0058 0059 0060 0061 0062 0063 0064 0065 0066 0067 0068 0069 0070 0071 0072 0073 0074 0075 0076 0077 0078 0079 0080 0081 0082 0083 0084 0085 0086 0087 0088 0089 0090 0091 0093 0094 0095 0096 0097 0098 0099 0100 0101 0102 0104 0105 0106 0107 0108 0109 0110 0111 0112 0113 0114 0115 0116 0117 0118 0119 0120 0121 0122 0123 0124 0125 0126 0127 0128 0129 0130 0131 0132 0133 0134 0135 0136 0137 0138 0139 0140 0141 0142 0143 0144 0145 0146 0147 0148 0149 0150 0151 0152 0153 0154 0155 0156 0157 0158 0159 0160 0161 0162 0163 0164 0165 0166 0167 0168 0169 0170 0171 0172 0173 0174 0175 0176 0177 0178 0179 0180 0183 0184 0185 0186 0187 0188 0189 0190 0191 0192 0193 0194 0195 0196 0197 0198 0199 0200 0201 0202 0203 0204 0205 0206 0207 0208 0209 0210 0211 0212 0213 0214 0215 0216 0217 0218 0219 0220 0221 0222 0223 0224 0225 0226 0227 0228 0229 0230 0231 0232 0233 0234 0235 0236 0237 0238 0239 0240 0241 0242 0243 0244 0245 0246 0247 0248 ");
            }

            /// <summary>
            /// Joins two code lists into one string; if both are space-padded, the join keeps a
            /// space on each side of every code.
            /// </summary>
            internal List<object> aiis(EvalContext context)
            {
                return RT.Call(context, "concat", new List<object>[]
                {
                    RT.Var(context, "DIGA-CODES"),
                    RT.Var(context, "ISO-6523-ICD-CODES")
                });
            }

            internal List<object> aiit(EvalContext context)
            {
                return RT.S("");
            }

            /// <summary>
            /// Joins DIGA-CODES with CEF-EAS-CODES in the same way as aiis.
            /// </summary>
            internal List<object> aiiu(EvalContext context)
            {
                return RT.Call(context, "concat", new List<object>[]
                {
                    RT.Var(context, "DIGA-CODES"),
                    RT.Var(context, "CEF-EAS-CODES")
                });
            }

            /// <summary>
            /// A single space-padded code, usable in the same joined lists as the others.
            /// </summary>
            internal List<object> aiiv(EvalContext context)
            {
                return RT.S(" CVD ");
            }

            /// <summary>
            /// Space-padded list of codes two or three characters long.
            /// </summary>
            internal List<object> aiiw(EvalContext context)
            {
                return RT.S(" AA AB AC AD AE AF AG AH AI AJ AK AL AM AN AO AP AQ AR AS AT AU AV AW AX AY AZ BA BB BC BD BE BF BG BH BI BJ BK BL BM BN BO BP BQ BR BS BT BU BV BW BX BY BZ CC CG CL CR CV DR DW EC EF EMD EN FS GB GN GMN GS HS IB IN IS IT IZ MA MF MN MP NB ON PD PL PO PPI PV QS RC RN RU RY SA SG SK SN SRS SRT SRU SRV SRW SRX SRY SRZ SS SSA SSB SSC SSD SSE SSF SSG SSH SSI SSJ SSK SSL SSM SSN SSO SSP SSQ SSR SSS SST SSU SSV SSW SSX SSY SSZ ST STA STB STC STD STE STF STG STH STI STJ STK STL STM STN STO STP STQ STR STS STT STU STV STW STX STY STZ SUA SUB SUC SUD SUE SUF SUG SUH SUI SUJ SUK SUL SUM TG TSN TSO TSP TSQ TSR TSS TST TSU UA UP VN VP VS VX ZZZ ");
            }

            /// <summary>
            /// Puts CVD-CODE in front of UNTDID-7143-CODES, so the combined list holds that code as
            /// well.
            /// </summary>
            internal List<object> aiix(EvalContext context)
            {
                return RT.Call(context, "concat", new List<object>[]
                {
                    RT.Var(context, "CVD-CODE"),
                    RT.Var(context, "UNTDID-7143-CODES")
                });
            }

            /// <summary>
            /// Returned as a six-item sequence rather than as one delimited string, so each code is
            /// a separate item for a general = comparison.
            /// </summary>
            internal List<object> aiiy(EvalContext context)
            {
                return RT.Seq(new List<object>[]
                {
                    RT.S("M1"), RT.S("M2"), RT.S("M3"), RT.S("N1"), RT.S("N2"), RT.S("N3")
                });
            }

            /// <summary>
            /// Three separate string items, in the same sequence form as aiiy.
            /// </summary>
            internal List<object> aiiz(EvalContext context)
            {
                return RT.Seq(new List<object>[]
                {
                    RT.S("clean"), RT.S("zero-emission"), RT.S("other")
                });
            }

            /// <summary>
            /// True if either an ubl:Invoice or a cn:CreditNote root has a CustomizationID that
            /// passes its predicate; a document with neither root gives false.
            /// </summary>
            internal List<object> aija(EvalContext context)
            {
                List<object> invoiceIds = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "Invoice", "ubl", null), context, "child", "name", "CustomizationID", "cbc",
                    new XFunc[] { ahxb ?? (ahxb = new XFunc(ahvf.aijb)) });
                List<object> creditNoteIds = RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CreditNote", "cn", null), context, "child", "name", "CustomizationID", "cbc",
                    new XFunc[] { ahxc ?? (ahxc = new XFunc(ahvf.aijc)) });
                // Joins the two node sets, so a match under either root is enough for exists to
                // return true.
                return RT.Call(context, "exists", new List<object>[] { RT.Union(new List<object>[] { invoiceIds, creditNoteIds }) });
            }

            /// <summary>
            /// Compares the CustomizationID text with the base URN, the version, the extension URN
            /// and the version again; the comparison is exact, so extra whitespace in the text
            /// prevents a match.
            /// </summary>
            internal List<object> aijb(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "kind", "text", "", null), RT.Call(context, "concat", new List<object>[]
                {
                    RT.S("urn:cen.eu:en16931:2017#compliant#urn:xeinkauf.de:kosit:xrechnung_"),
                    RT.Var(context, "XR-MAJOR-MINOR-VERSION"),
                    RT.S("#conformant#urn:xeinkauf.de:kosit:extension:xrechnung_"),
                    RT.Var(context, "XR-MAJOR-MINOR-VERSION")
                }));
            }

            /// <summary>
            /// Same identifier test as aijb, used for the CreditNote root.
            /// </summary>
            internal List<object> aijc(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "kind", "text", "", null), RT.Call(context, "concat", new List<object>[]
                {
                    RT.S("urn:cen.eu:en16931:2017#compliant#urn:xeinkauf.de:kosit:xrechnung_"),
                    RT.Var(context, "XR-MAJOR-MINOR-VERSION"),
                    RT.S("#conformant#urn:xeinkauf.de:kosit:extension:xrechnung_"),
                    RT.Var(context, "XR-MAJOR-MINOR-VERSION")
                }));
            }

            /// <summary>
            /// Collects whichever of the Invoice or CreditNote roots is present, so a single
            /// CustomizationID test covers both.
            /// </summary>
            internal List<object> aijd(EvalContext context)
            {
                List<object> documents = RT.Union(new List<object>[]
                {
                    RT.Axis(RT.Root(context), context, "child", "name", "Invoice", "ubl", null),
                    RT.Axis(RT.Root(context), context, "child", "name", "CreditNote", "cn", null)
                });
                // True if any CustomizationID text node under those roots equals XR-CVD-ID.
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Filter(documents, context, null), context, "child", "name", "CustomizationID", "cbc", null), context, "child", "kind", "text", "", null), RT.Var(context, "XR-CVD-ID"));
            }

            /// <summary>
            /// Finds every element in the document that passes aijf, that is, every element with
            /// neither child elements nor non-blank text.
            /// </summary>
            internal List<object> aije(EvalContext context)
            {
                // descendant-or-self::node() followed by child::* reaches every element, including
                // the root element.
                List<object> elements = RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "*", "*",
                    new XFunc[] { ahxf ?? (ahxf = new XFunc(ahvf.aijf)) });
                // Uniting with the empty sequence changes no members; union returns them in
                // document order without duplicates.
                return RT.Union(new List<object>[] { elements, RT.Empty() });
            }

            /// <summary>
            /// An element whose text is only whitespace, such as a Note holding spaces, counts as
            /// empty; attributes are not child elements, so an element with only a schemeID
            /// attribute still matches.
            /// </summary>
            internal List<object> aijf(EvalContext context)
            {
                return RT.B(RT.EBV(RT.Call(context, "not", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "*", "*", null) }))
                    && RT.EBV(RT.Call(context, "not", new List<object>[] { RT.Call(context, "normalize-space", new List<object>[0]) })));
            }

            /// <summary>
            /// Returns the context node only if it is a cbc:ID whose parent is a
            /// cac:OrderReference; otherwise the result is an empty sequence.
            /// </summary>
            internal List<object> aijg(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "self", "name", "ID", "cbc",
                    new XFunc[] { ahxh ?? (ahxh = new XFunc(ahvf.aijh)) });
            }

            /// <summary>
            /// Predicate for aijg: selects the context node's parent when that parent is
            /// cac:OrderReference.
            /// </summary>
            internal List<object> aijh(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "parent", "name", "OrderReference", "cac", null);
            }
        }
    }
}
