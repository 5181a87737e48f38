using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
    internal partial class XRechnung_UBL : CompiledRuleSet
    {
        internal sealed partial class fv
        {
            internal List<object> aimi(EvalContext c134)
            {
                // Tax category codes of the invoice lines and of the credit note lines (BT-151).
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c134), c134, "child", "name", "InvoiceLine", "cac"), c134, "child", "name", "Item", "cac"), c134, "child", "name", "ClassifiedTaxCategory", "cac"), c134, "child", "name", "ID", "cbc"), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c134), c134, "child", "name", "CreditNoteLine", "cac"), c134, "child", "name", "Item", "cac"), c134, "child", "name", "ClassifiedTaxCategory", "cac"), c134, "child", "name", "ID", "cbc") });
            }

            internal List<object> aimj(EvalContext c135)
            {
                // The codes are strings built with RT.S, so comparisons against them match text,
                // not numeric value.
                return RT.Seq(new List<object>[] { RT.S("326"), RT.S("380"), RT.S("384"), RT.S("389"), RT.S("381"), RT.S("875"), RT.S("876"), RT.S("877") });
            }

            /// <summary>
            /// Returns nodes, not a boolean; as a test, an empty sequence is false.
            /// </summary>
            internal List<object> aimk(EvalContext c136)
            {
                // BR-DE-1: at least one PaymentMeans.
                return RT.Axis(RT.Dot(c136), c136, "child", "name", "PaymentMeans", "cac");
            }

            internal List<object> aiml(EvalContext c137)
            {
                // The predicate keeps only BuyerReference elements with non-blank text, so one
                // holding only whitespace does not satisfy the rule. The delegate is built on
                // first use, kept in aiam and reused afterwards.
                return RT.Axis(RT.Dot(c137), c137, "child", "name", "BuyerReference", "cbc", new XFunc[] { aiam ?? (aiam = new XFunc(ahvf.aimm)) });
            }

            internal List<object> aimm(EvalContext c138)
            {
                return RT.Call(c138, "boolean", new List<object>[] { RT.Call(c138, "normalize-space", new List<object>[] { RT.Dot(c138) }) });
            }

            internal List<object> aimn(EvalContext c139)
            {
                // BR-DE-16: when any allowance, charge or line uses one of the supported VAT codes, the seller VAT or
                // tax registration identifier or a tax representative must be present.
                bool vatCodeUsed = RT.EBV(RT.Cmp("=", false, RT.Seq(new List<object>[] { RT.Var(c139, "BT-95-UBL-Inv"), RT.Var(c139, "BT-95-UBL-CN"), RT.Var(c139, "BT-102"), RT.Var(c139, "BT-151") }), RT.Var(c139, "supportedVATCodes")));
                // The general = is true when any of the four values equals any supported code. If
                // all four are empty, vatCodeUsed is false and the rule holds without looking for
                // an identifier or a representative.
                return RT.B(!vatCodeUsed || RT.EBV(RT.Call(c139, "exists", new List<object>[] { RT.Var(c139, "BT-31orBT-32Path") })) || RT.EBV(RT.Call(c139, "exists", new List<object>[] { RT.Axis(RT.Dot(c139), c139, "child", "name", "TaxRepresentativeParty", "cac") })));
            }

            internal List<object> aimo(EvalContext c140)
            {
                // True when either type code equals a supported code. A document with neither
                // element gives an empty left side and false.
                return RT.Cmp("=", false, RT.Union(new List<object>[] { RT.Axis(RT.Dot(c140), c140, "child", "name", "InvoiceTypeCode", "cbc"), RT.Axis(RT.Dot(c140), c140, "child", "name", "CreditNoteTypeCode", "cbc") }), RT.Var(c140, "supportedInvAndCNTypeCodes"));
            }

            internal List<object> aimp(EvalContext c141)
            {
                // BR-DE-18: every payment terms line that starts with # must match the Skonto expression, and the
                // last Skonto entry must be followed by a line break.
                List<object> notes = RT.Axis(RT.Axis(RT.Dot(c141), c141, "child", "name", "PaymentTerms", "cac"), c141, "child", "name", "Note", "cbc", new XFunc[] { aiaq ?? (aiaq = new XFunc(ahvf.aimq)) });
                // Each first Note is split into lines, and only lines starting with # after
                // trimming are kept; every one of them must pass aimt. A note with no # line gives
                // an empty sequence, and Every over nothing is true, so it passes.
                return RT.Every(c141, "line", RT.FilterStep(notes, c141, aiar ?? (aiar = new XFunc(ahvf.aimr)), new XFunc[] { aias ?? (aias = new XFunc(ahvf.aims)) }), aiat ?? (aiat = new XFunc(ahvf.aimt)));
            }

            internal List<object> aimq(EvalContext c142)
            {
                // As a predicate, the number 1 selects by position, so only the first Note of each
                // PaymentTerms is read.
                return RT.I(decimal.One);
            }

            internal List<object> aimr(EvalContext c143)
            {
                // Splits on \n or \r\n; the separators themselves are not returned.
                return RT.Call(c143, "tokenize", new List<object>[] { RT.Dot(c143), RT.S("(\\r?\\n)") });
            }

            internal List<object> aims(EvalContext c144)
            {
                // normalize-space strips leading blanks first, so a line with spaces before its #
                // still counts as a # line.
                return RT.Call(c144, "starts-with", new List<object>[] { RT.Call(c144, "normalize-space", new List<object>[] { RT.Dot(c144) }), RT.S("#") });
            }

            internal List<object> aimt(EvalContext c145)
            {
                // Two tests per # line: the line, with whitespace collapsed, must match
                // XR-SKONTO-REGEX, and the last piece of the first Note left after cutting out
                // each #...# run must start with optional whitespace and a line break. For
                // example, "#X#\n" leaves "" and "\n", and the final "\n" passes. "#X#" with
                // nothing after it leaves a final "", which fails.
                return RT.B(RT.EBV(RT.Call(c145, "matches", new List<object>[] { RT.Call(c145, "normalize-space", new List<object>[] { RT.Var(c145, "line") }), RT.Var(c145, "XR-SKONTO-REGEX") })) && RT.EBV(RT.Call(c145, "matches", new List<object>[] { RT.FilterStep(RT.Axis(RT.Axis(RT.Dot(c145), c145, "child", "name", "PaymentTerms", "cac"), c145, "child", "name", "Note", "cbc", new XFunc[] { aiau ?? (aiau = new XFunc(ahvf.aimu)) }), c145, aiav ?? (aiav = new XFunc(ahvf.aimv)), new XFunc[] { aiaw ?? (aiaw = new XFunc(ahvf.aimw)) }), RT.S("^\\s*\\n") })));
            }

            internal List<object> aimu(EvalContext c146)
            {
                // Same positional 1: the line-break test in aimt also reads only the first Note.
                return RT.I(decimal.One);
            }

            internal List<object> aimv(EvalContext c147)
            {
                // Splitting on #.+# drops each marked run. Because . does not match a line break,
                // a run never crosses lines, and a text ending in # yields a final empty token.
                return RT.Call(c147, "tokenize", new List<object>[] { RT.Dot(c147), RT.S("#.+#") });
            }

            internal List<object> aimw(EvalContext c148)
            {
                // As a predicate, last() keeps only the final token.
                return RT.Call(c148, "last", new List<object>[0]);
            }

            internal List<object> aimx(EvalContext c149)
            {
                return RT.Call(c149, "name", new List<object>[0]);
            }

            internal List<object> aimy(EvalContext c150)
            {
                return RT.Var(c150, "XR-SKONTO-REGEX");
            }

            internal List<object> aimz(EvalContext c151)
            {
                // CustomizationID must equal one of the three ids exactly; the string = does no
                // trimming, so surrounding whitespace fails.
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(c151), c151, "child", "name", "CustomizationID", "cbc"), RT.Var(c151, "XR-CIUS-ID"))) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(c151), c151, "child", "name", "CustomizationID", "cbc"), RT.Var(c151, "XR-EXTENSION-ID"))) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(c151), c151, "child", "name", "CustomizationID", "cbc"), RT.Var(c151, "XR-CVD-ID"))));
            }

            /// <summary>
            /// Counts every AdditionalDocumentReference in the document and compares that with the
            /// count of those whose filename appears on no preceding sibling. Each repeated
            /// filename lowers the second count by one. For example, filenames a, b, a give 3
            /// against 2 and fail. References under different parents are never compared with each
            /// other.
            /// </summary>
            internal List<object> aina(EvalContext c152)
            {
                // BR-DE-22: no attachment repeats the filename of an earlier one.
                return RT.Cmp("=", false, RT.Call(c152, "count", new List<object>[] { RT.Axis(RT.Axis(RT.Root(c152), c152, "descendant-or-self", "kind", "node", ""), c152, "child", "name", "AdditionalDocumentReference", "cac") }), RT.Call(c152, "count", new List<object>[] { RT.Axis(RT.Axis(RT.Root(c152), c152, "descendant-or-self", "kind", "node", ""), c152, "child", "name", "AdditionalDocumentReference", "cac", new XFunc[] { aibb ?? (aibb = new XFunc(ahvf.ainb)) }) }));
            }

            internal List<object> ainb(EvalContext c153)
            {
                // An = against an empty set of sibling filenames is false, so the first reference
                // and any reference without a filename are always kept.
                return RT.Call(c153, "not", new List<object>[] { RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c153), c153, "child", "name", "Attachment", "cac"), c153, "child", "name", "EmbeddedDocumentBinaryObject", "cbc"), c153, "attribute", "name", "filename", ""), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c153), c153, "preceding-sibling", "name", "AdditionalDocumentReference", "cac"), c153, "child", "name", "Attachment", "cac"), c153, "child", "name", "EmbeddedDocumentBinaryObject", "cbc"), c153, "attribute", "name", "filename", "")) });
            }

            /// <summary>
            /// Only a type code whose trimmed text is 384 needs the reference. Any other code, or
            /// none at all, passes.
            /// </summary>
            internal List<object> ainc(EvalContext c154)
            {
                // BR-DE-26: a corrected invoice (384) should refer to the preceding invoice.
                return RT.B(RT.EBV(RT.Call(c154, "not", new List<object>[] { RT.Cmp("=", false, RT.Call(c154, "normalize-space", new List<object>[] { RT.Union(new List<object>[] { RT.Axis(RT.Dot(c154), c154, "child", "name", "InvoiceTypeCode", "cbc"), RT.Axis(RT.Dot(c154), c154, "child", "name", "CreditNoteTypeCode", "cbc") }) }), RT.S("384")) })) || RT.EBV(RT.Axis(RT.Axis(RT.Dot(c154), c154, "child", "name", "BillingReference", "cac"), c154, "child", "name", "InvoiceDocumentReference", "cac")));
            }

            /// <summary>
            /// Only a schemeID of exactly SEPA counts, on either the seller's or the payee's
            /// identifiers. Without a PaymentMandate the rule always holds.
            /// </summary>
            internal List<object> aind(EvalContext c155)
            {
                // BR-DE-30: with a direct debit mandate the creditor identifier (SEPA scheme) of the seller or the
                // payee must be present.
                return RT.B(RT.EBV(RT.Call(c155, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c155), c155, "child", "name", "PaymentMeans", "cac"), c155, "child", "name", "PaymentMandate", "cac") })) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c155), c155, "child", "name", "AccountingSupplierParty", "cac"), c155, "child", "name", "Party", "cac"), c155, "child", "name", "PartyIdentification", "cac"), c155, "child", "name", "ID", "cbc", new XFunc[] { aibe ?? (aibe = new XFunc(ahvf.aine)) })) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c155), c155, "child", "name", "PayeeParty", "cac"), c155, "child", "name", "PartyIdentification", "cac"), c155, "child", "name", "ID", "cbc", new XFunc[] { aibf ?? (aibf = new XFunc(ahvf.ainf)) })));
            }

            internal List<object> aine(EvalContext c156)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c156), c156, "attribute", "name", "schemeID", ""), RT.S("SEPA"));
            }

            internal List<object> ainf(EvalContext c157)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c157), c157, "attribute", "name", "schemeID", ""), RT.S("SEPA"));
            }

            /// <summary>
            /// With several mandates, one debited account ID on any of them is enough.
            /// </summary>
            internal List<object> aing(EvalContext c158)
            {
                // BR-DE-31: with a direct debit mandate the debited account must be present.
                return RT.B(RT.EBV(RT.Call(c158, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Dot(c158), c158, "child", "name", "PaymentMeans", "cac"), c158, "child", "name", "PaymentMandate", "cac") })) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(c158), c158, "child", "name", "PaymentMeans", "cac"), c158, "child", "name", "PaymentMandate", "cac"), c158, "child", "name", "PayerFinancialAccount", "cac"), c158, "child", "name", "ID", "cbc")));
            }

            internal List<object> ainh(EvalContext c159)
            {
                // BR-DE-TMP-32: a delivery date, an invoicing period, or a period on every line.
                bool headerDateOrPeriod = RT.EBV(RT.Axis(RT.Axis(RT.Dot(c159), c159, "child", "name", "Delivery", "cac"), c159, "child", "name", "ActualDeliveryDate", "cbc")) || RT.EBV(RT.Axis(RT.Dot(c159), c159, "child", "name", "InvoicePeriod", "cac"));
                // Every is true over an empty sequence, so a document with no lines passes.
                // Otherwise each line needs its own InvoicePeriod.
                return RT.B(headerDateOrPeriod || RT.EBV(RT.Every(c159, "line", RT.Union(new List<object>[] { RT.Axis(RT.Dot(c159), c159, "child", "name", "InvoiceLine", "cac"), RT.Axis(RT.Dot(c159), c159, "child", "name", "CreditNoteLine", "cac") }), aibi ?? (aibi = new XFunc(ahvf.aini)))));
            }

            internal List<object> aini(EvalContext c160)
            {
                // line is the variable bound by Every in ainh.
                return RT.Axis(RT.Var(c160, "line"), c160, "child", "name", "InvoicePeriod", "cac");
            }

            internal List<object> ainj(EvalContext c161)
            {
                // Covers both root elements under their own prefixes; for any one document only
                // one branch can match.
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c161), c161, "child", "name", "Invoice", "ubl"), c161, "child", "name", "AdditionalDocumentReference", "cac"), c161, "child", "name", "Attachment", "cac"), c161, "child", "name", "ExternalReference", "cac"), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c161), c161, "child", "name", "CreditNote", "cn"), c161, "child", "name", "AdditionalDocumentReference", "cac"), c161, "child", "name", "Attachment", "cac"), c161, "child", "name", "ExternalReference", "cac") });
            }

            internal List<object> aink(EvalContext c162)
            {
                // The URI is trimmed before matching, so the regex never sees leading or trailing
                // blanks.
                return RT.Call(c162, "matches", new List<object>[] { RT.Call(c162, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(c162), c162, "child", "name", "URI", "cbc") }), RT.Var(c162, "XR-URL-REGEX") });
            }

            internal List<object> ainl(EvalContext c163)
            {
                // Every date element of the document, wherever it stands.
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Root(c163), c163, "descendant-or-self", "kind", "node", ""), c163, "child", "name", "IssueDate", "cbc"), RT.Axis(RT.Axis(RT.Root(c163), c163, "descendant-or-self", "kind", "node", ""), c163, "child", "name", "DueDate", "cbc"), RT.Axis(RT.Axis(RT.Root(c163), c163, "descendant-or-self", "kind", "node", ""), c163, "child", "name", "StartDate", "cbc"), RT.Axis(RT.Axis(RT.Root(c163), c163, "descendant-or-self", "kind", "node", ""), c163, "child", "name", "EndDate", "cbc"), RT.Axis(RT.Axis(RT.Root(c163), c163, "descendant-or-self", "kind", "node", ""), c163, "child", "name", "ActualDeliveryDate", "cbc"), RT.Axis(RT.Axis(RT.Root(c163), c163, "descendant-or-self", "kind", "node", ""), c163, "child", "name", "IssueDate", "cbc"), RT.Axis(RT.Axis(RT.Root(c163), c163, "descendant-or-self", "kind", "node", ""), c163, "child", "name", "TaxPointDate", "cbc"), RT.Axis(RT.Axis(RT.Root(c163), c163, "descendant-or-self", "kind", "node", ""), c163, "child", "name", "PaymentDueDate", "cbc") });
            }

            /// <summary>
            /// The length test reads the text node as written. A timezone suffix (Z adds 1
            /// character, +01:00 adds 6) or surrounding whitespace makes it longer than 10, so the
            /// value fails even where the xs:date cast would accept it.
            /// </summary>
            internal List<object> ainm(EvalContext c164)
            {
                // BR-TMP-6: YYYY-MM-DD, ten characters that make a valid xs:date.
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c164, "string-length", new List<object>[] { RT.Axis(RT.Dot(c164), c164, "child", "kind", "text", "") }), RT.I(new decimal(10)))) && RT.EBV(RT.Cast(RT.Call(c164, "string", new List<object>[] { RT.Dot(c164) }), "xs:date", false, true)));
            }

            internal List<object> ainn(EvalContext c165)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Root(c165), c165, "child", "name", "Invoice", "ubl"), c165, "child", "name", "AccountingSupplierParty", "cac"), RT.Axis(RT.Axis(RT.Root(c165), c165, "child", "name", "CreditNote", "cn"), c165, "child", "name", "AccountingSupplierParty", "cac") });
            }

            internal List<object> aino(EvalContext c166)
            {
                return RT.Axis(RT.Axis(RT.Dot(c166), c166, "child", "name", "Party", "cac"), c166, "child", "name", "Contact", "cac");
            }

            internal List<object> ainp(EvalContext c167)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c167), c167, "child", "name", "Invoice", "ubl"), c167, "child", "name", "AccountingSupplierParty", "cac"), c167, "child", "name", "Party", "cac"), c167, "child", "name", "PostalAddress", "cac"), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c167), c167, "child", "name", "CreditNote", "cn"), c167, "child", "name", "AccountingSupplierParty", "cac"), c167, "child", "name", "Party", "cac"), c167, "child", "name", "PostalAddress", "cac") });
            }

            internal List<object> ainq(EvalContext c168)
            {
                // Same non-blank filter as BuyerReference: a whitespace-only CityName counts as
                // absent, and PostalZone, Name, Telephone and ElectronicMail below are filtered
                // the same way.
                return RT.Axis(RT.Dot(c168), c168, "child", "name", "CityName", "cbc", new XFunc[] { aibr ?? (aibr = new XFunc(ahvf.ainr)) });
            }

            internal List<object> ainr(EvalContext c169)
            {
                return RT.Call(c169, "boolean", new List<object>[] { RT.Call(c169, "normalize-space", new List<object>[] { RT.Dot(c169) }) });
            }

            internal List<object> ains(EvalContext c170)
            {
                return RT.Axis(RT.Dot(c170), c170, "child", "name", "PostalZone", "cbc", new XFunc[] { aibt ?? (aibt = new XFunc(ahvf.aint)) });
            }

            internal List<object> aint(EvalContext c171)
            {
                return RT.Call(c171, "boolean", new List<object>[] { RT.Call(c171, "normalize-space", new List<object>[] { RT.Dot(c171) }) });
            }

            internal List<object> ainu(EvalContext c172)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c172), c172, "child", "name", "Invoice", "ubl"), c172, "child", "name", "AccountingSupplierParty", "cac"), c172, "child", "name", "Party", "cac"), c172, "child", "name", "Contact", "cac"), RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c172), c172, "child", "name", "CreditNote", "cn"), c172, "child", "name", "AccountingSupplierParty", "cac"), c172, "child", "name", "Party", "cac"), c172, "child", "name", "Contact", "cac") });
            }

            internal List<object> ainv(EvalContext c173)
            {
                return RT.Axis(RT.Dot(c173), c173, "child", "name", "Name", "cbc", new XFunc[] { aibw ?? (aibw = new XFunc(ahvf.ainw)) });
            }

            internal List<object> ainw(EvalContext c174)
            {
                return RT.Call(c174, "boolean", new List<object>[] { RT.Call(c174, "normalize-space", new List<object>[] { RT.Dot(c174) }) });
            }

            internal List<object> ainx(EvalContext c175)
            {
                return RT.Axis(RT.Dot(c175), c175, "child", "name", "Telephone", "cbc", new XFunc[] { aiby ?? (aiby = new XFunc(ahvf.ainy)) });
            }

            internal List<object> ainy(EvalContext c176)
            {
                return RT.Call(c176, "boolean", new List<object>[] { RT.Call(c176, "normalize-space", new List<object>[] { RT.Dot(c176) }) });
            }

            internal List<object> ainz(EvalContext c177)
            {
                return RT.Axis(RT.Dot(c177), c177, "child", "name", "ElectronicMail", "cbc", new XFunc[] { aica ?? (aica = new XFunc(ahvf.aioa)) });
            }

            internal List<object> aioa(EvalContext c178)
            {
                return RT.Call(c178, "boolean", new List<object>[] { RT.Call(c178, "normalize-space", new List<object>[] { RT.Dot(c178) }) });
            }

            internal List<object> aiob(EvalContext c179)
            {
                // The Telephone value is trimmed before matching. Without a Telephone, an empty
                // string is tested against XR-TELEPHONE-REGEX.
                return RT.Call(c179, "matches", new List<object>[] { RT.Call(c179, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(c179), c179, "child", "name", "Telephone", "cbc") }), RT.Var(c179, "XR-TELEPHONE-REGEX") });
            }

            internal List<object> aioc(EvalContext c180)
            {
                // Same for ElectronicMail and XR-EMAIL-REGEX.
                return RT.Call(c180, "matches", new List<object>[] { RT.Call(c180, "normalize-space", new List<object>[] { RT.Axis(RT.Dot(c180), c180, "child", "name", "ElectronicMail", "cbc") }), RT.Var(c180, "XR-EMAIL-REGEX") });
            }
        }
    }
}
