/*
 * Evaluates the XPath pieces of a set of invoice validation rules over a CrossIndustryInvoice
 * tree, and each method returns its result as a List<object> sequence built with RT helpers. There
 * are three kinds of method. Context selectors find CategoryTradeTax elements under
 * SpecifiedTradeAllowanceCharge entries with a given charge indicator and category code.
 * Conditions test seller, tax-representative and buyer tax registrations, and rate tests compare
 * RateApplicablePercent with zero. Paths are built by nesting RT.Axis calls outward from RT.Root,
 * so the innermost call is the first step. Filters are XFunc predicates that wrap sibling methods
 * reached through jpd; each is created on first use, stored in a field and reused on later
 * evaluations.
 */
namespace AlviNia.Validation.Rules {
    using System.Linq;
    using System.Xml.XPath;
    using System.Collections.Generic;
    
    
    internal partial class FX_BASIC : CompiledRuleSet {
        
        internal sealed partial class fq {
            
            /// <summary>
            /// Walks the absolute path
            /// CrossIndustryInvoice/SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement/SellerTradeParty/SpecifiedTaxRegistration/ID
            /// with lyp filtering the ID step, and the same path through
            /// SellerTaxRepresentativeTradeParty filtered by lyq. RT.EBV turns each node sequence
            /// into true when it is non-empty, and RT.B wraps the combined bool back into a result
            /// sequence. Example: a seller ID with schemeID "FC" makes this true, while a
            /// representative ID with schemeID "FC" and no matching seller ID leaves it false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lyo(EvalContext c240) {
                // C# || short-circuits, so the representative path is walked only when no seller
                // ID passed lyp. Each RT.Axis takes the previous step's nodes as its input.
                return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c240), c240, "child", "name", "CrossIndustryInvoice", "rsm", null), c240, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c240, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c240, "child", "name", "SellerTradeParty", "ram", null), c240, "child", "name", "SpecifiedTaxRegistration", "ram", null), c240, "child", "name", "ID", "ram", jyj ?? (jyj = new XFunc(jpd.lyp)))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c240), c240, "child", "name", "CrossIndustryInvoice", "rsm", null), c240, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c240, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c240, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c240, "child", "name", "SpecifiedTaxRegistration", "ram", null), c240, "child", "name", "ID", "ram", jyk ?? (jyk = new XFunc(jpd.lyq)))));
            }
            
            /// <summary>
            /// Runs once per candidate ID, with that ID as the context item through RT.Dot. The
            /// schemeID attribute is compared with a two-string sequence, so the test holds when
            /// the attribute equals either string. An ID without schemeID gives an empty attribute
            /// sequence and fails.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lyp(EvalContext c241) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c241), c241, "attribute", "name", "schemeID", "", null), RT.Seq(new System.Collections.Generic.List<object>[] {
                            RT.S("VA"),
                            RT.S("FC")}));
            }
            
            /// <summary>
            /// Accepts only "VA" for the representative, so an ID with schemeID "FC" is rejected
            /// here even though lyp accepts it for the seller.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lyq(EvalContext c242) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c242), c242, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// True when a RateApplicablePercent child of the context node compares greater than
            /// decimal zero. A rate of 0, or a missing element, gives false; 19 gives true.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lyr(EvalContext c243) {
                return RT.Cmp(">", false, RT.Axis(RT.Dot(c243), c243, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
            }
            
            /// <summary>
            /// Selects //SpecifiedTradeAllowanceCharge[lyt]/CategoryTradeTax[lyu]. The
            /// descendant-or-self step from the root reaches allowance/charge entries at any depth.
            /// The second union operand is the empty sequence, so the result holds just the nodes
            /// the path found.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lys(EvalContext c244) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Root(c244), c244, "descendant-or-self", "kind", "node", "", null), c244, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", jyn ?? (jyn = new XFunc(jpd.lyt))), c244, "child", "name", "CategoryTradeTax", "ram", jyo ?? (jyo = new XFunc(jpd.lyu))),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Keeps an allowance/charge entry only when its ChargeIndicator/Indicator equals the
            /// string "false". Every other selector in this set uses "true" instead.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lyt(EvalContext c245) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c245), c245, "child", "name", "ChargeIndicator", "ram", null), c245, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            
            /// <summary>
            /// Keeps a CategoryTradeTax whose CategoryCode child equals "Z". An entry with no
            /// CategoryCode child drops out because the comparison has nothing to match.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lyu(EvalContext c246) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c246), c246, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
            }
            
            /// <summary>
            /// Same seller-or-representative test as lyo, with its own predicates lyw and lyx and
            /// its own cached fields jyq and jyr. A change to the accepted scheme codes must be
            /// made in every copy of this test.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lyv(EvalContext c247) {
                return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c247), c247, "child", "name", "CrossIndustryInvoice", "rsm", null), c247, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c247, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c247, "child", "name", "SellerTradeParty", "ram", null), c247, "child", "name", "SpecifiedTaxRegistration", "ram", null), c247, "child", "name", "ID", "ram", jyq ?? (jyq = new XFunc(jpd.lyw)))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c247), c247, "child", "name", "CrossIndustryInvoice", "rsm", null), c247, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c247, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c247, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c247, "child", "name", "SpecifiedTaxRegistration", "ram", null), c247, "child", "name", "ID", "ram", jyr ?? (jyr = new XFunc(jpd.lyx)))));
            }
            
            /// <summary>
            /// Same check as lyp: schemeID "VA" or "FC" accepted for a seller ID.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lyw(EvalContext c248) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c248), c248, "attribute", "name", "schemeID", "", null), RT.Seq(new System.Collections.Generic.List<object>[] {
                            RT.S("VA"),
                            RT.S("FC")}));
            }
            
            /// <summary>
            /// Same check as lyq: the representative ID must carry schemeID "VA".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lyx(EvalContext c249) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c249), c249, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Tests RateApplicablePercent for equality with decimal zero, where lyr tests for
            /// greater than zero. A missing rate element gives false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lyy(EvalContext c250) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c250), c250, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
            }
            
            /// <summary>
            /// Same shape as lys, but lza keeps entries whose indicator is "true" and lzb keeps
            /// category "AE".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lyz(EvalContext c251) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Root(c251), c251, "descendant-or-self", "kind", "node", "", null), c251, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", jyu ?? (jyu = new XFunc(jpd.lza))), c251, "child", "name", "CategoryTradeTax", "ram", jyv ?? (jyv = new XFunc(jpd.lzb))),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Indicator filter for lyz: only entries whose ChargeIndicator/Indicator equals "true"
            /// pass.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lza(EvalContext c252) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c252), c252, "child", "name", "ChargeIndicator", "ram", null), c252, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }
            
            /// <summary>
            /// Category filter for lyz: CategoryCode must equal "AE".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzb(EvalContext c253) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c253), c253, "child", "name", "CategoryCode", "ram", null), RT.S("AE"));
            }
            
            /// <summary>
            /// Two conditions joined by &amp;&amp;. The seller side needs a seller ID with schemeID
            /// VA or FC, or a representative ID with VA. The buyer side needs a buyer
            /// tax-registration ID with VA, or any BuyerTradeParty/SpecifiedLegalOrganization/ID.
            /// Unlike lyo, the paths start with descendant-or-self from the root, so the party
            /// elements match wherever they occur. The legal-organization step has no predicate, so
            /// any such ID satisfies the buyer side whatever its attributes.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzc(EvalContext c254) {
                // Because && short-circuits, the buyer paths are walked only when the seller side
                // holds. Example: a seller with VA and a buyer with only a legal-organization ID
                // gives true; the same seller with a buyer that has neither ID gives false.
                return RT.B((RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c254), c254, "descendant-or-self", "kind", "node", "", null), c254, "child", "name", "SellerTradeParty", "ram", null), c254, "child", "name", "SpecifiedTaxRegistration", "ram", null), c254, "child", "name", "ID", "ram", jyx ?? (jyx = new XFunc(jpd.lzd)))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c254), c254, "descendant-or-self", "kind", "node", "", null), c254, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c254, "child", "name", "SpecifiedTaxRegistration", "ram", null), c254, "child", "name", "ID", "ram", jyy ?? (jyy = new XFunc(jpd.lze))))) && (RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c254), c254, "descendant-or-self", "kind", "node", "", null), c254, "child", "name", "BuyerTradeParty", "ram", null), c254, "child", "name", "SpecifiedTaxRegistration", "ram", null), c254, "child", "name", "ID", "ram", jyz ?? (jyz = new XFunc(jpd.lzf)))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c254), c254, "descendant-or-self", "kind", "node", "", null), c254, "child", "name", "BuyerTradeParty", "ram", null), c254, "child", "name", "SpecifiedLegalOrganization", "ram", null), c254, "child", "name", "ID", "ram", null))));
            }
            
            /// <summary>
            /// Seller predicate for lzc: schemeID "VA" or "FC".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzd(EvalContext c255) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c255), c255, "attribute", "name", "schemeID", "", null), RT.Seq(new System.Collections.Generic.List<object>[] {
                            RT.S("VA"),
                            RT.S("FC")}));
            }
            
            /// <summary>
            /// Representative predicate for lzc: schemeID "VA" only.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lze(EvalContext c256) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c256), c256, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Buyer predicate for lzc: only "VA" counts. A buyer ID with schemeID "FC" fails here,
            /// and the buyer side then rests on the legal-organization branch.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzf(EvalContext c257) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c257), c257, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Rate equality with decimal zero; an absent RateApplicablePercent gives false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzg(EvalContext c258) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c258), c258, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
            }
            
            /// <summary>
            /// Selects CategoryTradeTax elements with CategoryCode "E" under entries whose
            /// indicator is "true", anywhere in the document.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzh(EvalContext c259) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Root(c259), c259, "descendant-or-self", "kind", "node", "", null), c259, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", jzc ?? (jzc = new XFunc(jpd.lzi))), c259, "child", "name", "CategoryTradeTax", "ram", jzd ?? (jzd = new XFunc(jpd.lzj))),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Indicator filter for lzh: "true" only.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzi(EvalContext c260) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c260), c260, "child", "name", "ChargeIndicator", "ram", null), c260, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }
            
            /// <summary>
            /// Category filter for lzh: "E" only.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzj(EvalContext c261) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c261), c261, "child", "name", "CategoryCode", "ram", null), RT.S("E"));
            }
            
            /// <summary>
            /// Another copy of the absolute-path seller-or-representative test, filtered by lzl and
            /// lzm and cached in jzf and jzg.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzk(EvalContext c262) {
                return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c262), c262, "child", "name", "CrossIndustryInvoice", "rsm", null), c262, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c262, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c262, "child", "name", "SellerTradeParty", "ram", null), c262, "child", "name", "SpecifiedTaxRegistration", "ram", null), c262, "child", "name", "ID", "ram", jzf ?? (jzf = new XFunc(jpd.lzl)))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c262), c262, "child", "name", "CrossIndustryInvoice", "rsm", null), c262, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c262, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c262, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c262, "child", "name", "SpecifiedTaxRegistration", "ram", null), c262, "child", "name", "ID", "ram", jzg ?? (jzg = new XFunc(jpd.lzm)))));
            }
            
            /// <summary>
            /// Seller ID scheme check for lzk: "VA" or "FC".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzl(EvalContext c263) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c263), c263, "attribute", "name", "schemeID", "", null), RT.Seq(new System.Collections.Generic.List<object>[] {
                            RT.S("VA"),
                            RT.S("FC")}));
            }
            
            /// <summary>
            /// Representative ID scheme check for lzk: "VA" only.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzm(EvalContext c264) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c264), c264, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// RateApplicablePercent must equal zero; a missing element fails.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzn(EvalContext c265) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c265), c265, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
            }
            
            /// <summary>
            /// Selects CategoryTradeTax elements with CategoryCode "G" under entries whose
            /// indicator is "true".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzo(EvalContext c266) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Root(c266), c266, "descendant-or-self", "kind", "node", "", null), c266, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", jzj ?? (jzj = new XFunc(jpd.lzp))), c266, "child", "name", "CategoryTradeTax", "ram", jzk ?? (jzk = new XFunc(jpd.lzq))),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Indicator filter for lzo: "true" only.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzp(EvalContext c267) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c267), c267, "child", "name", "ChargeIndicator", "ram", null), c267, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }
            
            /// <summary>
            /// Category filter for lzo: "G" only.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzq(EvalContext c268) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c268), c268, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
            }
            
            /// <summary>
            /// Seller-or-representative test over descendant-or-self paths. Both predicates, lzs
            /// and lzt, accept only "VA", so a seller ID with schemeID "FC" does not satisfy it,
            /// unlike lyo, lyv and lzk.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzr(EvalContext c269) {
                return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c269), c269, "descendant-or-self", "kind", "node", "", null), c269, "child", "name", "SellerTradeParty", "ram", null), c269, "child", "name", "SpecifiedTaxRegistration", "ram", null), c269, "child", "name", "ID", "ram", jzm ?? (jzm = new XFunc(jpd.lzs)))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c269), c269, "descendant-or-self", "kind", "node", "", null), c269, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c269, "child", "name", "SpecifiedTaxRegistration", "ram", null), c269, "child", "name", "ID", "ram", jzn ?? (jzn = new XFunc(jpd.lzt)))));
            }
            
            /// <summary>
            /// Seller ID must carry schemeID "VA"; "FC" is not accepted in this rule.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzs(EvalContext c270) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c270), c270, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Representative ID must carry schemeID "VA".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzt(EvalContext c271) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c271), c271, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Rate equality with decimal zero; an absent element gives false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzu(EvalContext c272) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c272), c272, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
            }
            
            /// <summary>
            /// Selects CategoryTradeTax elements with CategoryCode "K" under entries whose
            /// indicator is "true".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzv(EvalContext c273) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Axis(RT.Axis(RT.Root(c273), c273, "descendant-or-self", "kind", "node", "", null), c273, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", jzq ?? (jzq = new XFunc(jpd.lzw))), c273, "child", "name", "CategoryTradeTax", "ram", jzr ?? (jzr = new XFunc(jpd.lzx))),
                            RT.Empty()});
            }
            
            /// <summary>
            /// Indicator filter for lzv: "true" only.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzw(EvalContext c274) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c274), c274, "child", "name", "ChargeIndicator", "ram", null), c274, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }
            
            /// <summary>
            /// Category filter for lzv: "K" only.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzx(EvalContext c275) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c275), c275, "child", "name", "CategoryCode", "ram", null), RT.S("K"));
            }
            
            /// <summary>
            /// Seller (or representative) with a VA-scheme ID, &amp;&amp; a buyer with a VA-scheme
            /// tax registration ID. There is no legal-organization alternative as in lzc. Example:
            /// a seller with VA and a buyer with only a SpecifiedLegalOrganization/ID gives false
            /// here but true in lzc.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzy(EvalContext c276) {
                return RT.B((RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c276), c276, "descendant-or-self", "kind", "node", "", null), c276, "child", "name", "SellerTradeParty", "ram", null), c276, "child", "name", "SpecifiedTaxRegistration", "ram", null), c276, "child", "name", "ID", "ram", jzt ?? (jzt = new XFunc(jpd.lzz)))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c276), c276, "descendant-or-self", "kind", "node", "", null), c276, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c276, "child", "name", "SpecifiedTaxRegistration", "ram", null), c276, "child", "name", "ID", "ram", jzu ?? (jzu = new XFunc(jpd.maa))))) && RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c276), c276, "descendant-or-self", "kind", "node", "", null), c276, "child", "name", "BuyerTradeParty", "ram", null), c276, "child", "name", "SpecifiedTaxRegistration", "ram", null), c276, "child", "name", "ID", "ram", jzv ?? (jzv = new XFunc(jpd.mab)))));
            }
            
            /// <summary>
            /// Seller predicate for lzy: schemeID "VA" only.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> lzz(EvalContext c277) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c277), c277, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Representative predicate for lzy: schemeID "VA" only.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> maa(EvalContext c278) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c278), c278, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Buyer predicate for lzy: schemeID "VA" only, so a buyer ID with "FC" leaves the
            /// whole condition false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> mab(EvalContext c279) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c279), c279, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// True only when a RateApplicablePercent child equals decimal zero; a missing rate
            /// element yields false.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> mad(EvalContext c280) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c280), c280, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
            }
        }
    }
}
