/*
 * Evaluates tax-category conditions on document-level allowances in a cross-industry invoice tree,
 * written as chained path steps that read like XPath. For each category letter K, L, M, O and S,
 * one method selects the CategoryTradeTax children of SpecifiedTradeAllowanceCharge elements whose
 * ChargeIndicator/Indicator is "false" and whose CategoryCode is that letter. Companion methods
 * test the seller, seller tax representative and buyer tax registrations, and test
 * RateApplicablePercent relative to the node in context. One-line predicate methods act as the
 * bracketed filters of single steps; each is wrapped in an XFunc on first use and kept in a field.
 * Every method takes an EvalContext and returns a List<object> sequence, with boolean results
 * wrapped back into a sequence.
 */
using System;
using System.Collections.Generic;
using AlviNia.Validation;

namespace AlviNia.Validation.Rules {
    internal partial class FX_BASICWL : CompiledRuleSet
    {
        internal sealed partial class fp {
            /// <summary>
            /// Step filter on an allowance/charge element: the nested Indicator under
            /// ChargeIndicator must compare equal to the string "false", which keeps allowances and
            /// drops charges.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> ime(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false")); }
            /// <summary>
            /// Step filter on a tax element: CategoryCode must equal "G". This is the same pair of
            /// tests as the K to S filters further down.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> imf(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("G")); }
            /// <summary>
            /// True when the seller or its tax representative has a tax registration ID whose
            /// schemeID is "VA". Both parties are found with a descendant-or-self step from the
            /// root, so they match at any depth, not only under the header agreement.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> imh(EvalContext ctx) {
                List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                // The representative path is built and evaluated only when the seller test is
                // false, because C# || short-circuits. Each filter delegate is created on the
                // first call and reused after that through the ??= style field assignment.
                bool hasVatId = RT.EBV(RT.Axis(sellerRegistrations, ctx, "child", "name", "ID", "ram", new XFunc[] { hgd ?? (hgd = new XFunc(hcn.imi)) }))
                    || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null), ctx, "child", "name", "ID", "ram", new XFunc[] { hge ?? (hge = new XFunc(hcn.imj)) }));
                return RT.B(hasVatId);
            }
            /// <summary>
            /// schemeID filter for the seller registration ID. imj does the same for the
            /// representative. Only the exact value "VA" passes, so an ID with schemeID "FC" does
            /// not count here.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> imi(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA")); }
            [System.Runtime.CompilerServices.SpecialName] internal List<object> imj(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA")); }
            /// <summary>
            /// Rate test for the node in context: RateApplicablePercent compared with decimal zero.
            /// Read as XPath, an absent rate element gives an empty left side and the comparison is
            /// false, not an error.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> imk(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null), RT.I(Decimal.Zero)); }
            /// <summary>
            /// Selects the K-category allowance taxes, as
            /// //ram:SpecifiedTradeAllowanceCharge[Indicator =
            /// "false"]/ram:CategoryTradeTax[CategoryCode = "K"].
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> iml(EvalContext ctx) {
                List<object> allNodes = RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null);
                // imm keeps only allowances. Charges carrying the same category are excluded
                // before the tax step runs.
                List<object> allowances = RT.Axis(allNodes, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { hgh ?? (hgh = new XFunc(hcn.imm)) });
                List<object> taxes = RT.Axis(allowances, ctx, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { hgi ?? (hgi = new XFunc(hcn.imn)) });
                // The union with an empty sequence adds no nodes, so the result is just the
                // filtered tax elements. An invoice with no K allowance yields an empty sequence.
                return RT.Union(new List<object>[] { taxes, RT.Empty() });
            }
            [System.Runtime.CompilerServices.SpecialName] internal List<object> imm(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false")); }
            [System.Runtime.CompilerServices.SpecialName] internal List<object> imn(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("K")); }
            /// <summary>
            /// True only when a seller-side VA registration exists (seller or representative, as in
            /// imh) and the buyer also has a VA-scheme registration ID.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> imo(EvalContext ctx) {
                List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                bool sellerHasVatId = RT.EBV(RT.Axis(sellerRegistrations, ctx, "child", "name", "ID", "ram", new XFunc[] { hgk ?? (hgk = new XFunc(hcn.imp)) }))
                    || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null), ctx, "child", "name", "ID", "ram", new XFunc[] { hgl ?? (hgl = new XFunc(hcn.imq)) }));
                // Wrapping the C# bool and taking its effective boolean value again gives back the
                // same bool. The buyer path is evaluated only when the seller side already passed,
                // because && short-circuits.
                bool bothHaveVatId = RT.EBV(RT.B(sellerHasVatId))
                    && RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "BuyerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null), ctx, "child", "name", "ID", "ram", new XFunc[] { hgm ?? (hgm = new XFunc(hcn.imr)) }));
                return RT.B(bothHaveVatId);
            }
            /// <summary>
            /// The three filters imp, imq and imr are identical "VA" schemeID tests, used for the
            /// seller, representative and buyer steps respectively.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> imp(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA")); }
            [System.Runtime.CompilerServices.SpecialName] internal List<object> imq(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA")); }
            [System.Runtime.CompilerServices.SpecialName] internal List<object> imr(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA")); }
            /// <summary>
            /// Zero-rate test used with the L-category checks. It behaves the same as imk.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> ims(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null), RT.I(Decimal.Zero)); }
            /// <summary>
            /// Selects the L-category allowance taxes. It has the same shape as iml, differing only
            /// in the code letter tested by imv.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> imt(EvalContext ctx) {
                List<object> allNodes = RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null);
                List<object> allowances = RT.Axis(allNodes, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { hgp ?? (hgp = new XFunc(hcn.imu)) });
                List<object> taxes = RT.Axis(allowances, ctx, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { hgq ?? (hgq = new XFunc(hcn.imv)) });
                return RT.Union(new List<object>[] { taxes, RT.Empty() });
            }
            [System.Runtime.CompilerServices.SpecialName] internal List<object> imu(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false")); }
            [System.Runtime.CompilerServices.SpecialName] internal List<object> imv(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("L")); }
            /// <summary>
            /// Seller-side tax-ID test rooted at the fixed path
            /// CrossIndustryInvoice/SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement,
            /// unlike imh and imo, which search the whole tree. Parties placed elsewhere are not
            /// seen here.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> imw(EvalContext ctx) {
                List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                // The seller branch accepts two schemes while the representative branch accepts
                // only "VA". A representative registered only with "FC" therefore leaves the
                // result false.
                bool hasTaxId = RT.EBV(RT.Axis(sellerRegistrations, ctx, "child", "name", "ID", "ram", new XFunc[] { hgs ?? (hgs = new XFunc(hcn.imx)) }))
                    || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null), ctx, "child", "name", "ID", "ram", new XFunc[] { hgt ?? (hgt = new XFunc(hcn.imy)) }));
                return RT.B(hasTaxId);
            }
            /// <summary>
            /// General equality against the two-item sequence ("VA", "FC") is existential. A
            /// schemeID of "FC" matches because it equals one member. For example, schemeID "FC"
            /// compared with ("VA", "FC") is true, and "XX" is false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> imx(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[]{RT.S("VA"), RT.S("FC")})); }
            [System.Runtime.CompilerServices.SpecialName] internal List<object> imy(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA")); }
            /// <summary>
            /// Strictly positive rate. A rate of 0 fails and 0.01 passes.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> imz(EvalContext ctx) { return RT.Cmp(">", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null), RT.I(Decimal.Zero)); }
            /// <summary>
            /// Selects the M-category allowance taxes. It is built the same way as iml, with inc
            /// testing for "M".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> ina(EvalContext ctx) {
                List<object> allNodes = RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null);
                List<object> allowances = RT.Axis(allNodes, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { hgw ?? (hgw = new XFunc(hcn.inb)) });
                List<object> taxes = RT.Axis(allowances, ctx, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { hgx ?? (hgx = new XFunc(hcn.inc)) });
                return RT.Union(new List<object>[] { taxes, RT.Empty() });
            }
            [System.Runtime.CompilerServices.SpecialName] internal List<object> inb(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false")); }
            [System.Runtime.CompilerServices.SpecialName] internal List<object> inc(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("M")); }
            /// <summary>
            /// Same seller/representative test as imw, rooted at the header agreement, with its own
            /// cached filters ine and inf.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> ind(EvalContext ctx) {
                List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                bool hasTaxId = RT.EBV(RT.Axis(sellerRegistrations, ctx, "child", "name", "ID", "ram", new XFunc[] { hgz ?? (hgz = new XFunc(hcn.ine)) }))
                    || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null), ctx, "child", "name", "ID", "ram", new XFunc[] { hha ?? (hha = new XFunc(hcn.inf)) }));
                return RT.B(hasTaxId);
            }
            /// <summary>
            /// Like imx, this accepts "VA" or "FC" for the seller registration.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> ine(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[]{RT.S("VA"), RT.S("FC")})); }
            [System.Runtime.CompilerServices.SpecialName] internal List<object> inf(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA")); }
            /// <summary>
            /// Non-negative rate. 0 passes and a negative value fails. Read as XPath, a missing
            /// RateApplicablePercent still makes this false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> ing(EvalContext ctx) { return RT.Cmp(">=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null), RT.I(Decimal.Zero)); }
            /// <summary>
            /// Selects the O-category allowance taxes, with inj testing for "O".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> inh(EvalContext ctx) {
                List<object> allNodes = RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null);
                List<object> allowances = RT.Axis(allNodes, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { hhd ?? (hhd = new XFunc(hcn.ini)) });
                List<object> taxes = RT.Axis(allowances, ctx, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { hhe ?? (hhe = new XFunc(hcn.inj)) });
                return RT.Union(new List<object>[] { taxes, RT.Empty() });
            }
            [System.Runtime.CompilerServices.SpecialName] internal List<object> ini(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false")); }
            [System.Runtime.CompilerServices.SpecialName] internal List<object> inj(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("O")); }
            /// <summary>
            /// True only when no VA-scheme registration exists for the seller, the seller tax
            /// representative or the buyer. The seller and representative are looked up under the
            /// header agreement path, while the buyer is searched anywhere in the tree.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> ink(EvalContext ctx) {
                List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                // The filtered ID sequence is wrapped as the single argument to "not". If there is
                // no matching ID, the empty sequence makes not() true.
                List<object>[] sellerArgs = new List<object>[] { RT.Axis(sellerRegistrations, ctx, "child", "name", "ID", "ram", new XFunc[] { hhg ?? (hhg = new XFunc(hcn.inl)) }) };
                // The representative check runs only if the seller has no VA ID. One VA ID on
                // either party makes the whole result false.
                bool noSellerVatId = RT.EBV(RT.Call(ctx, "not", sellerArgs))
                    && RT.EBV(RT.Call(ctx, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null), ctx, "child", "name", "ID", "ram", new XFunc[] { hhh ?? (hhh = new XFunc(hcn.inm)) }) }));
                // The buyer check is evaluated last and only when both seller-side checks passed.
                bool noVatIds = RT.EBV(RT.B(noSellerVatId))
                    && RT.EBV(RT.Call(ctx, "not", new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "BuyerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null), ctx, "child", "name", "ID", "ram", new XFunc[] { hhi ?? (hhi = new XFunc(hcn.inn)) }) }));
                return RT.B(noVatIds);
            }
            /// <summary>
            /// inl, inm and inn are the same "VA" schemeID test. They are used for the seller,
            /// representative and buyer IDs in ink.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> inl(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA")); }
            [System.Runtime.CompilerServices.SpecialName] internal List<object> inm(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA")); }
            [System.Runtime.CompilerServices.SpecialName] internal List<object> inn(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA")); }
            /// <summary>
            /// Passes when the node in context has no RateApplicablePercent child at all. A present
            /// element with value 0 still fails, since not() is applied to the node sequence and
            /// not to its value.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> ino(EvalContext ctx) { return RT.Call(ctx, "not", new List<object>[]{RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null)}); }
            /// <summary>
            /// Selects the S-category allowance taxes, with inu testing for "S".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> inq(EvalContext ctx) {
                List<object> allNodes = RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null);
                List<object> allowances = RT.Axis(allNodes, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { hhl ?? (hhl = new XFunc(hcn.inr)) });
                List<object> taxes = RT.Axis(allowances, ctx, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { hhm ?? (hhm = new XFunc(hcn.inu)) });
                return RT.Union(new List<object>[] { taxes, RT.Empty() });
            }
            [System.Runtime.CompilerServices.SpecialName] internal List<object> inr(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false")); }
            [System.Runtime.CompilerServices.SpecialName] internal List<object> inu(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("S")); }
            /// <summary>
            /// Same header-rooted seller/representative tax-ID test as imw and ind. Here the seller
            /// filter inw accepts "VA" or "FC".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> inv(EvalContext ctx) {
                List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                bool hasTaxId = RT.EBV(RT.Axis(sellerRegistrations, ctx, "child", "name", "ID", "ram", new XFunc[] { hho ?? (hho = new XFunc(hcn.inw)) }))
                    || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null), ctx, "child", "name", "ID", "ram", new XFunc[] { hhp ?? (hhp = new XFunc(hcn.inx)) }));
                return RT.B(hasTaxId);
            }
            /// <summary>
            /// Existential match of schemeID against ("VA", "FC"), as in imx and ine.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName] internal List<object> inw(EvalContext ctx) { return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[]{RT.S("VA"), RT.S("FC")})); }
        }

    }
}
