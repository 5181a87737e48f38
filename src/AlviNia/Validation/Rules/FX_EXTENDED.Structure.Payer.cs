namespace AlviNia.Validation.Rules
{
    using System.Collections.Generic;

    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        /// <summary>
        /// Registers the P82 rules from the payer's GlobalID to its legal organisation's postal address.
        /// </summary>
        private void Pattern82_Part47()
        {
            // On the payer's GlobalID, '@schemeID' is required and checked against list 11. On the
            // payer's own ID, the same attribute only draws a warning.
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:GlobalID", new XFunc(ft.nps.zgj))
                .AddLet("codeValue11", new XFunc(ft.nps.zgk))
                .AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.zgl))
                .AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", new XFunc(ft.nps.zgm));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:ID", new XFunc(ft.nps.zgp))
                .AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.zgq));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:PostalTradeAddress", new XFunc(ft.nps.zgr))
                .AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", new XFunc(ft.nps.zgs))
                .AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", new XFunc(ft.nps.zgt));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:PostalTradeAddress/ram:CountryID", new XFunc(ft.nps.zgu))
                .AddLet("codeValue10", new XFunc(ft.nps.zgv))
                .AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", new XFunc(ft.nps.zgw));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:PostalTradeAddress/ram:PostcodeCode", new XFunc(ft.nps.zgz))
                .AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", new XFunc(ft.nps.zha))
                .AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", new XFunc(ft.nps.zhb));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:SpecifiedLegalOrganization/ram:ID", new XFunc(ft.nps.zhc))
                .AddLet("codeValue12", new XFunc(ft.nps.zhd))
                .AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", new XFunc(ft.nps.zhe));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress", new XFunc(ft.nps.zhh))
                .AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", new XFunc(ft.nps.zhi))
                .AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", new XFunc(ft.nps.zhj));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:CountryID", new XFunc(ft.nps.zhk))
                .AddLet("codeValue10", new XFunc(ft.nps.zhl))
                .AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", new XFunc(ft.nps.zhm));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:PostcodeCode", new XFunc(ft.nps.zhp))
                .AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", new XFunc(ft.nps.zhq))
                .AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", new XFunc(ft.nps.zhr));
        }

        /// <summary>
        /// Registers the P82 rules from the payer's tax registration to the advance payment's included tax.
        /// </summary>
        private void Pattern82_Part48()
        {
            // The payer's tax registration rules mirror the payee's: exactly one ID, and that ID
            // must carry '@schemeID'.
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:SpecifiedTaxRegistration", new XFunc(ft.nps.zhs))
                .AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", new XFunc(ft.nps.zht));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:SpecifiedTaxRegistration/ram:ID", new XFunc(ft.nps.zhu))
                .AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.zhv));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:URIUniversalCommunication", new XFunc(ft.nps.zhw))
                .AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIID' must occur exactly 1 times.", new XFunc(ft.nps.zhx));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:URIUniversalCommunication/ram:CompleteNumber", new XFunc(ft.nps.zhy))
                .AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CompleteNumber' is marked as not used in the given context.", new XFunc(ft.nps.zhz));
            // On this URIID, '@schemeID' is both required and checked against list 13. A
            // '@schemeID' that is present but empty still yields an attribute node, so the
            // presence test holds. Its length of 0 also makes the code-list test return true, so
            // it passes both checks.
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayerTradeParty/ram:URIUniversalCommunication/ram:URIID", new XFunc(ft.nps.zia))
                .AddLet("codeValue13", new XFunc(ft.nps.zib))
                .AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", new XFunc(ft.nps.zic))
                .AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", new XFunc(ft.nps.zid));
            // This context sits directly under ApplicableHeaderTradeSettlement, outside the payer
            // party.
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ReceivableSpecifiedTradeAccountingAccount/ram:ID", new XFunc(ft.nps.zig))
                .AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.zih));
            // The TypeCode of the receivable account is checked against list 52.
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ReceivableSpecifiedTradeAccountingAccount/ram:TypeCode", new XFunc(ft.nps.zii))
                .AddLet("codeValue52", new XFunc(ft.nps.zij))
                .AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:TypeCode' is not allowed.", new XFunc(ft.nps.zik));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedAdvancePayment", new XFunc(ft.nps.zin))
                .AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:IncludedTradeTax' must occur at least 1 times.", new XFunc(ft.nps.zio))
                .AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:InvoiceSpecifiedReferencedDocument' may occur at maximum 1 times.", new XFunc(ft.nps.zip));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedAdvancePayment/ram:FormattedReceivedDateTime/qdt:DateTimeString", new XFunc(ft.nps.ziq))
                .AddLet("codeValue17", new XFunc(ft.nps.zir))
                .AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", new XFunc(ft.nps.zis))
                .AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", new XFunc(ft.nps.zit));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedAdvancePayment/ram:IncludedTradeTax", new XFunc(ft.nps.ziw))
                .AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CalculatedAmount' must occur exactly 1 times.", new XFunc(ft.nps.zix))
                .AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:TypeCode' must occur exactly 1 times.", new XFunc(ft.nps.ziy))
                .AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CategoryCode' must occur exactly 1 times.", new XFunc(ft.nps.ziz));
            P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedAdvancePayment/ram:IncludedTradeTax/ram:AllowanceChargeBasisAmount", new XFunc(ft.nps.zja))
                .AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:AllowanceChargeBasisAmount' is marked as not used in the given context.", new XFunc(ft.nps.zjb));
        }

        internal sealed partial class ft
        {
            internal List<object> zgo(EvalContext c3177)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3177), c3177, "attribute", "name", "value", "", null), RT.Var(c3177, "codeValue11"));
            }

            /// <summary>
            /// The context is the payer's own ID at this exact path. The union with an empty
            /// sequence adds no nodes.
            /// </summary>
            internal List<object> zgp(EvalContext c3178)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3178), c3178, "child", "name", "CrossIndustryInvoice", "rsm", null), c3178, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3178, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3178, "child", "name", "PayerTradeParty", "ram", null), c3178, "child", "name", "ID", "ram", null), RT.Empty() });
            }

            internal List<object> zgq(EvalContext c3179)
            {
                return RT.Axis(RT.Dot(c3179), c3179, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// This is the payer's direct address. The address under the payer's legal organization
            /// has its own rule, zhh, with the same two occurrence checks.
            /// </summary>
            internal List<object> zgr(EvalContext c3180)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3180), c3180, "child", "name", "CrossIndustryInvoice", "rsm", null), c3180, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3180, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3180, "child", "name", "PayerTradeParty", "ram", null), c3180, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// With count = 1, an address with no CountryID fails, and so does one with two.
            /// </summary>
            internal List<object> zgs(EvalContext c3181)
            {
                return RT.Cmp("=", false, RT.Call(c3181, "count", new List<object>[] { RT.Axis(RT.Dot(c3181), c3181, "child", "name", "CountryID", "ram", null) }), RT.I(1M));
            }

            /// <summary>
            /// With count &lt;= 1, an address with no CountrySubDivisionName passes.
            /// </summary>
            internal List<object> zgt(EvalContext c3182)
            {
                return RT.Cmp("<=", false, RT.Call(c3182, "count", new List<object>[] { RT.Axis(RT.Dot(c3182), c3182, "child", "name", "CountrySubDivisionName", "ram", null) }), RT.I(1M));
            }

            internal List<object> zgu(EvalContext c3183)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3183), c3183, "child", "name", "CrossIndustryInvoice", "rsm", null), c3183, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3183, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3183, "child", "name", "PayerTradeParty", "ram", null), c3183, "child", "name", "PostalTradeAddress", "ram", null), c3183, "child", "name", "CountryID", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// This binds codeValue10 to the CountryID element itself, so the code test compares
            /// its text, not an attribute.
            /// </summary>
            internal List<object> zgv(EvalContext c3184)
            {
                return RT.Dot(c3184);
            }

            internal List<object> zgw(EvalContext c3185)
            {
                // string-length gives 0 both for empty text and for an empty sequence, so a
                // missing value and an empty one take the same early exit.
                if (RT.EBV(RT.Cmp("=", false, RT.Call(c3185, "string-length", new List<object>[] { RT.Var(c3185, "codeValue10") }), RT.I(0M))))
                {
                    return RT.B(true);
                }
                // One code database document serves every list. Lists are told apart by the id
                // attribute of cl, which the predicate below fixes to 10.
                List<object> codeDb = RT.Axis(RT.Filter(RT.Call(c3185, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c3185, null), c3185, "child", "name", "codedb", "", null);
                // The predicate delegate is built on the first call and kept in its field, so
                // later calls reuse the same instance.
                List<object> codeList = RT.Axis(codeDb, c3185, "child", "name", "cl", "", new XFunc[] { sjy ?? (sjy = new XFunc(nps.zgx)) });
                // One matching enumeration is enough to make the result true. If none matches, the
                // result is false.
                return RT.B(RT.EBV(RT.Axis(codeList, c3185, "child", "name", "enumeration", "", new XFunc[] { sjz ?? (sjz = new XFunc(nps.zgy)) })));
            }

            internal List<object> zgx(EvalContext c3186)
            {
                // This selects the cl whose id attribute equals 10. That list serves the CountryID
                // here and the one under the legal organization.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3186), c3186, "attribute", "name", "id", "", null), RT.I(10M));
            }

            internal List<object> zgy(EvalContext c3187)
            {
                // This keeps the enumeration whose @value equals the CountryID text bound in
                // codeValue10.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3187), c3187, "attribute", "name", "value", "", null), RT.Var(c3187, "codeValue10"));
            }

            internal List<object> zgz(EvalContext c3188)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3188), c3188, "child", "name", "CrossIndustryInvoice", "rsm", null), c3188, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3188, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3188, "child", "name", "PayerTradeParty", "ram", null), c3188, "child", "name", "PostalTradeAddress", "ram", null), c3188, "child", "name", "PostcodeCode", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// This is non-empty only when listID is present, which is what the warning tests.
            /// </summary>
            internal List<object> zha(EvalContext c3189)
            {
                return RT.Axis(RT.Dot(c3189), c3189, "attribute", "name", "listID", "", null);
            }

            internal List<object> zhb(EvalContext c3190)
            {
                return RT.Axis(RT.Dot(c3190), c3190, "attribute", "name", "listVersionID", "", null);
            }

            internal List<object> zhc(EvalContext c3191)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3191), c3191, "child", "name", "CrossIndustryInvoice", "rsm", null), c3191, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3191, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3191, "child", "name", "PayerTradeParty", "ram", null), c3191, "child", "name", "SpecifiedLegalOrganization", "ram", null), c3191, "child", "name", "ID", "ram", null), RT.Empty() });
            }

            internal List<object> zhd(EvalContext c3192)
            {
                return RT.Axis(RT.Dot(c3192), c3192, "attribute", "name", "schemeID", "", null);
            }

            internal List<object> zhe(EvalContext c3193)
            {
                if (RT.EBV(RT.Cmp("=", false, RT.Call(c3193, "string-length", new List<object>[] { RT.Var(c3193, "codeValue12") }), RT.I(0M))))
                {
                    return RT.B(true);
                }
                List<object> codeDb = RT.Axis(RT.Filter(RT.Call(c3193, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c3193, null), c3193, "child", "name", "codedb", "", null);
                List<object> codeList = RT.Axis(codeDb, c3193, "child", "name", "cl", "", new XFunc[] { skg ?? (skg = new XFunc(nps.zhf)) });
                return RT.B(RT.EBV(RT.Axis(codeList, c3193, "child", "name", "enumeration", "", new XFunc[] { skh ?? (skh = new XFunc(nps.zhg)) })));
            }

            /// <summary>
            /// This selects list 12 for the legal organization ID's scheme.
            /// </summary>
            internal List<object> zhf(EvalContext c3194)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3194), c3194, "attribute", "name", "id", "", null), RT.I(12M));
            }

            internal List<object> zhg(EvalContext c3195)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3195), c3195, "attribute", "name", "value", "", null), RT.Var(c3195, "codeValue12"));
            }

            /// <summary>
            /// This is the address under the payer's legal organization. The payer's direct address
            /// is zgr.
            /// </summary>
            internal List<object> zhh(EvalContext c3196)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3196), c3196, "child", "name", "CrossIndustryInvoice", "rsm", null), c3196, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3196, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3196, "child", "name", "PayerTradeParty", "ram", null), c3196, "child", "name", "SpecifiedLegalOrganization", "ram", null), c3196, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty() });
            }

            internal List<object> zhi(EvalContext c3197)
            {
                return RT.Cmp("=", false, RT.Call(c3197, "count", new List<object>[] { RT.Axis(RT.Dot(c3197), c3197, "child", "name", "CountryID", "ram", null) }), RT.I(1M));
            }

            internal List<object> zhj(EvalContext c3198)
            {
                return RT.Cmp("<=", false, RT.Call(c3198, "count", new List<object>[] { RT.Axis(RT.Dot(c3198), c3198, "child", "name", "CountrySubDivisionName", "ram", null) }), RT.I(1M));
            }

            internal List<object> zhk(EvalContext c3199)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3199), c3199, "child", "name", "CrossIndustryInvoice", "rsm", null), c3199, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3199, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3199, "child", "name", "PayerTradeParty", "ram", null), c3199, "child", "name", "SpecifiedLegalOrganization", "ram", null), c3199, "child", "name", "PostalTradeAddress", "ram", null), c3199, "child", "name", "CountryID", "ram", null), RT.Empty() });
            }

            internal List<object> zhl(EvalContext c3200)
            {
                return RT.Dot(c3200);
            }

            /// <summary>
            /// This is the same test as zgw, on the CountryID under the legal organization's
            /// address. Empty text passes without a lookup.
            /// </summary>
            internal List<object> zhm(EvalContext c3201)
            {
                if (RT.EBV(RT.Cmp("=", false, RT.Call(c3201, "string-length", new List<object>[] { RT.Var(c3201, "codeValue10") }), RT.I(0M))))
                {
                    return RT.B(true);
                }
                List<object> codeDb = RT.Axis(RT.Filter(RT.Call(c3201, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c3201, null), c3201, "child", "name", "codedb", "", null);
                List<object> codeList = RT.Axis(codeDb, c3201, "child", "name", "cl", "", new XFunc[] { sko ?? (sko = new XFunc(nps.zhn)) });
                return RT.B(RT.EBV(RT.Axis(codeList, c3201, "child", "name", "enumeration", "", new XFunc[] { skp ?? (skp = new XFunc(nps.zho)) })));
            }

            internal List<object> zhn(EvalContext c3202)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3202), c3202, "attribute", "name", "id", "", null), RT.I(10M));
            }

            internal List<object> zho(EvalContext c3203)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3203), c3203, "attribute", "name", "value", "", null), RT.Var(c3203, "codeValue10"));
            }

            internal List<object> zhp(EvalContext c3204)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3204), c3204, "child", "name", "CrossIndustryInvoice", "rsm", null), c3204, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3204, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3204, "child", "name", "PayerTradeParty", "ram", null), c3204, "child", "name", "SpecifiedLegalOrganization", "ram", null), c3204, "child", "name", "PostalTradeAddress", "ram", null), c3204, "child", "name", "PostcodeCode", "ram", null), RT.Empty() });
            }

            internal List<object> zhq(EvalContext c3205)
            {
                return RT.Axis(RT.Dot(c3205), c3205, "attribute", "name", "listID", "", null);
            }

            internal List<object> zhr(EvalContext c3206)
            {
                return RT.Axis(RT.Dot(c3206), c3206, "attribute", "name", "listVersionID", "", null);
            }

            internal List<object> zhs(EvalContext c3207)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3207), c3207, "child", "name", "CrossIndustryInvoice", "rsm", null), c3207, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3207, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3207, "child", "name", "PayerTradeParty", "ram", null), c3207, "child", "name", "SpecifiedTaxRegistration", "ram", null), RT.Empty() });
            }

            internal List<object> zht(EvalContext c3208)
            {
                return RT.Cmp("=", false, RT.Call(c3208, "count", new List<object>[] { RT.Axis(RT.Dot(c3208), c3208, "child", "name", "ID", "ram", null) }), RT.I(1M));
            }

            internal List<object> zhu(EvalContext c3209)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3209), c3209, "child", "name", "CrossIndustryInvoice", "rsm", null), c3209, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3209, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3209, "child", "name", "PayerTradeParty", "ram", null), c3209, "child", "name", "SpecifiedTaxRegistration", "ram", null), c3209, "child", "name", "ID", "ram", null), RT.Empty() });
            }

            internal List<object> zhv(EvalContext c3210)
            {
                return RT.Axis(RT.Dot(c3210), c3210, "attribute", "name", "schemeID", "", null);
            }

            internal List<object> zhw(EvalContext c3211)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3211), c3211, "child", "name", "CrossIndustryInvoice", "rsm", null), c3211, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3211, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3211, "child", "name", "PayerTradeParty", "ram", null), c3211, "child", "name", "URIUniversalCommunication", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// Exactly one URIID passes. Zero or two fail.
            /// </summary>
            internal List<object> zhx(EvalContext c3212)
            {
                return RT.Cmp("=", false, RT.Call(c3212, "count", new List<object>[] { RT.Axis(RT.Dot(c3212), c3212, "child", "name", "URIID", "ram", null) }), RT.I(1M));
            }

            internal List<object> zhy(EvalContext c3213)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3213), c3213, "child", "name", "CrossIndustryInvoice", "rsm", null), c3213, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3213, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3213, "child", "name", "PayerTradeParty", "ram", null), c3213, "child", "name", "URIUniversalCommunication", "ram", null), c3213, "child", "name", "CompleteNumber", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// true() always holds, so any CompleteNumber at this path draws the warning. Its
            /// content is not examined.
            /// </summary>
            internal List<object> zhz(EvalContext c3214)
            {
                return RT.Call(c3214, "true", new List<object>[0]);
            }

            internal List<object> zia(EvalContext c3215)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3215), c3215, "child", "name", "CrossIndustryInvoice", "rsm", null), c3215, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3215, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3215, "child", "name", "PayerTradeParty", "ram", null), c3215, "child", "name", "URIUniversalCommunication", "ram", null), c3215, "child", "name", "URIID", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// zib and zic select the same attribute. zib feeds codeValue13 for the list test, and
            /// zic tests presence for the required check.
            /// </summary>
            internal List<object> zib(EvalContext c3216)
            {
                return RT.Axis(RT.Dot(c3216), c3216, "attribute", "name", "schemeID", "", null);
            }

            internal List<object> zic(EvalContext c3217)
            {
                return RT.Axis(RT.Dot(c3217), c3217, "attribute", "name", "schemeID", "", null);
            }

            internal List<object> zid(EvalContext c3218)
            {
                if (RT.EBV(RT.Cmp("=", false, RT.Call(c3218, "string-length", new List<object>[] { RT.Var(c3218, "codeValue13") }), RT.I(0M))))
                {
                    return RT.B(true);
                }
                List<object> codeDb = RT.Axis(RT.Filter(RT.Call(c3218, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c3218, null), c3218, "child", "name", "codedb", "", null);
                List<object> codeList = RT.Axis(codeDb, c3218, "child", "name", "cl", "", new XFunc[] { slf ?? (slf = new XFunc(nps.zie)) });
                return RT.B(RT.EBV(RT.Axis(codeList, c3218, "child", "name", "enumeration", "", new XFunc[] { slg ?? (slg = new XFunc(nps.zif)) })));
            }

            /// <summary>
            /// This selects list 13 for the URIID scheme.
            /// </summary>
            internal List<object> zie(EvalContext c3219)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3219), c3219, "attribute", "name", "id", "", null), RT.I(13M));
            }

            internal List<object> zif(EvalContext c3220)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3220), c3220, "attribute", "name", "value", "", null), RT.Var(c3220, "codeValue13"));
            }

            internal List<object> zig(EvalContext c3221)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3221), c3221, "child", "name", "CrossIndustryInvoice", "rsm", null), c3221, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3221, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3221, "child", "name", "ReceivableSpecifiedTradeAccountingAccount", "ram", null), c3221, "child", "name", "ID", "ram", null), RT.Empty() });
            }

            internal List<object> zih(EvalContext c3222)
            {
                return RT.Axis(RT.Dot(c3222), c3222, "attribute", "name", "schemeID", "", null);
            }

            internal List<object> zii(EvalContext c3223)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3223), c3223, "child", "name", "CrossIndustryInvoice", "rsm", null), c3223, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3223, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3223, "child", "name", "ReceivableSpecifiedTradeAccountingAccount", "ram", null), c3223, "child", "name", "TypeCode", "ram", null), RT.Empty() });
            }

            internal List<object> zij(EvalContext c3224)
            {
                return RT.Dot(c3224);
            }

            /// <summary>
            /// This follows the same pattern as zgw with list 52. An empty TypeCode passes without
            /// a lookup.
            /// </summary>
            internal List<object> zik(EvalContext c3225)
            {
                if (RT.EBV(RT.Cmp("=", false, RT.Call(c3225, "string-length", new List<object>[] { RT.Var(c3225, "codeValue52") }), RT.I(0M))))
                {
                    return RT.B(true);
                }
                List<object> codeDb = RT.Axis(RT.Filter(RT.Call(c3225, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c3225, null), c3225, "child", "name", "codedb", "", null);
                List<object> codeList = RT.Axis(codeDb, c3225, "child", "name", "cl", "", new XFunc[] { slm ?? (slm = new XFunc(nps.zil)) });
                return RT.B(RT.EBV(RT.Axis(codeList, c3225, "child", "name", "enumeration", "", new XFunc[] { sln ?? (sln = new XFunc(nps.zim)) })));
            }

            internal List<object> zil(EvalContext c3226)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3226), c3226, "attribute", "name", "id", "", null), RT.I(52M));
            }

            internal List<object> zim(EvalContext c3227)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3227), c3227, "attribute", "name", "value", "", null), RT.Var(c3227, "codeValue52"));
            }

            /// <summary>
            /// The context is each advance payment, so several advance payments are each checked on
            /// their own.
            /// </summary>
            internal List<object> zin(EvalContext c3228)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3228), c3228, "child", "name", "CrossIndustryInvoice", "rsm", null), c3228, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3228, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3228, "child", "name", "SpecifiedAdvancePayment", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// With count &gt;= 1, an advance payment with no IncludedTradeTax fails, and two or
            /// more pass.
            /// </summary>
            internal List<object> zio(EvalContext c3229)
            {
                return RT.Cmp(">=", false, RT.Call(c3229, "count", new List<object>[] { RT.Axis(RT.Dot(c3229), c3229, "child", "name", "IncludedTradeTax", "ram", null) }), RT.I(1M));
            }

            /// <summary>
            /// With count &lt;= 1, the referenced invoice document is optional, but a second one
            /// fails.
            /// </summary>
            internal List<object> zip(EvalContext c3230)
            {
                return RT.Cmp("<=", false, RT.Call(c3230, "count", new List<object>[] { RT.Axis(RT.Dot(c3230), c3230, "child", "name", "InvoiceSpecifiedReferencedDocument", "ram", null) }), RT.I(1M));
            }

            /// <summary>
            /// DateTimeString is in the qdt namespace, not ram, under FormattedReceivedDateTime.
            /// </summary>
            internal List<object> ziq(EvalContext c3231)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3231), c3231, "child", "name", "CrossIndustryInvoice", "rsm", null), c3231, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3231, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c3231, "child", "name", "SpecifiedAdvancePayment", "ram", null), c3231, "child", "name", "FormattedReceivedDateTime", "ram", null), c3231, "child", "name", "DateTimeString", "qdt", null), RT.Empty() });
            }

            internal List<object> zir(EvalContext c3232)
            {
                return RT.Axis(RT.Dot(c3232), c3232, "attribute", "name", "format", "", null);
            }

            internal List<object> zis(EvalContext c3233)
            {
                return RT.Axis(RT.Dot(c3233), c3233, "attribute", "name", "format", "", null);
            }
        }
    }
}
