/*
 * Holds the compiled checks for a rule set over a cross-industry invoice tree. Each method takes
 * an EvalContext and returns a List<object> built by RT calls, not a plain bool. Node selection
 * goes through RT.Axis, which takes a start sequence, the axis, a name test with its prefix, and
 * optional predicate delegates that filter that step. The predicates are the small comparison
 * methods, bound through XFunc fields that are filled on first use and then reused. The larger
 * methods have two shapes: selectors that collect CategoryTradeTax nodes of allowance or charge
 * entries by category code, and conditions that test seller, tax representative and buyer
 * registrations, using branches in place of "or" and "and".
 */
#pragma warning disable 1591

namespace AlviNia.Validation.Rules {
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    
    
    internal partial class FX_BASICWL : CompiledRuleSet {
        
        internal sealed partial class fp {
            
            /// <summary>
            /// True when the context node's unqualified schemeID attribute equals "VA". The empty
            /// prefix is passed because the attribute carries no namespace, unlike the ram and udt
            /// elements used elsewhere.
            /// </summary>
            [SpecialName()]
            internal List<object> inx(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Compares the context node's ram:RateApplicablePercent child with decimal zero using
            /// "&gt;", so a rate of 19 passes and a rate of 0 fails. It differs from the later
            /// zero-rate checks only in the operator.
            /// </summary>
            [SpecialName()]
            internal List<object> iny(EvalContext context) {
                return RT.Cmp(">", false, RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
            }
            
            /// <summary>
            /// Selector that starts from every node in the document (descendant-or-self from the
            /// root). It keeps the ram:SpecifiedTradeAllowanceCharge children whose indicator is
            /// "false" (ioa), then their ram:CategoryTradeTax children whose CategoryCode is "Z"
            /// (iob). Example: an entry with Indicator "false" and code "Z" contributes its
            /// CategoryTradeTax node; the same entry with Indicator "true" contributes nothing.
            /// </summary>
            [SpecialName()]
            internal List<object> inz(EvalContext context) {
                List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                // The predicate array filters this step. The XFunc is created on the first call
                // and stored in hhs, so later calls reuse the same delegate.
                List<object> allowanceCharges = RT.Axis(allNodes, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { hhs ?? (hhs = new XFunc(hcn.ioa)) });
                List<object> categoryTaxes = RT.Axis(allowanceCharges, context, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { hht ?? (hht = new XFunc(hcn.iob)) });
                // Only categoryTaxes supplies items to the union; the empty operand adds none.
                return RT.Union(new List<object>[] { categoryTaxes, RT.Empty() });
            }
            
            /// <summary>
            /// Predicate for inz's first step: reads ChargeIndicator/udt:Indicator below the
            /// allowance-charge node and requires the text "false". It is the only indicator
            /// predicate in the file that selects "false" entries; the others require "true".
            /// </summary>
            [SpecialName()]
            internal List<object> ioa(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("false"));
            }
            
            /// <summary>
            /// Predicate for inz's second step: keeps tax nodes whose ram:CategoryCode child equals
            /// "Z".
            /// </summary>
            [SpecialName()]
            internal List<object> iob(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
            }
            
            /// <summary>
            /// Seller registration condition anchored at a fixed path:
            /// rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement
            /// from the root. Only parties directly under that agreement count, unlike ioj, ioy and
            /// ipf, which search the whole tree.
            /// </summary>
            [SpecialName()]
            internal List<object> ioc(EvalContext context) {
                List<object> agreement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null);
                List<object> sellerRegistrations = RT.Axis(RT.Axis(agreement, context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                // The seller's registration ID passes when its schemeID is "VA" or "FC" (iod).
                bool registered = RT.EBV(RT.Axis(sellerRegistrations, context, "child", "name", "ID", "ram", new XFunc[] { hhv ?? (hhv = new XFunc(hcn.iod)) }));
                // Takes the place of an "or": the representative path is evaluated only when the
                // seller check failed. It reuses the agreement sequence above rather than walking
                // from the root again.
                if (!registered) {
                    List<object> representativeRegistrations = RT.Axis(RT.Axis(agreement, context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                    // The representative accepts only "VA" (ioe). Example: a seller with an FC ID
                    // gives true above; no seller ID plus a representative with only an FC ID
                    // gives false.
                    registered = RT.EBV(RT.Axis(representativeRegistrations, context, "child", "name", "ID", "ram", new XFunc[] { hhw ?? (hhw = new XFunc(hcn.ioe)) }));
                }
                return RT.B(registered);
            }
            
            /// <summary>
            /// The right-hand side is a two-item sequence built with RT.Seq, so the attribute may
            /// equal either "VA" or "FC".
            /// </summary>
            [SpecialName()]
            internal List<object> iod(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[] {
                                RT.S("VA"),
                                RT.S("FC")}));
            }
            
            /// <summary>
            /// "VA"-only variant, used as the representative's predicate in ioc.
            /// </summary>
            [SpecialName()]
            internal List<object> ioe(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Same shape as iny with "=" in place of "&gt;": a rate of 0 passes, 19 fails.
            /// </summary>
            [SpecialName()]
            internal List<object> iof(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
            }
            
            /// <summary>
            /// Same selector shape as inz, but for charges: Indicator must be "true" (ioh) and
            /// CategoryCode "AE" (ioi). The delegates are cached in hhz and hia.
            /// </summary>
            [SpecialName()]
            internal List<object> iog(EvalContext context) {
                List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                List<object> allowanceCharges = RT.Axis(allNodes, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { hhz ?? (hhz = new XFunc(hcn.ioh)) });
                List<object> categoryTaxes = RT.Axis(allowanceCharges, context, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { hia ?? (hia = new XFunc(hcn.ioi)) });
                return RT.Union(new List<object>[] { categoryTaxes, RT.Empty() });
            }
            
            /// <summary>
            /// Predicate for iog's first step: ChargeIndicator/udt:Indicator must be "true".
            /// </summary>
            [SpecialName()]
            internal List<object> ioh(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }
            
            /// <summary>
            /// Predicate for iog's second step: CategoryCode must be "AE".
            /// </summary>
            [SpecialName()]
            internal List<object> ioi(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("AE"));
            }
            
            /// <summary>
            /// Two-stage condition that searches the whole document rather than a fixed root path.
            /// Stage one: some SellerTradeParty registration ID has schemeID "VA" or "FC", or else
            /// a SellerTaxRepresentativeTradeParty has a "VA" registration. Stage two: some
            /// BuyerTradeParty has a "VA" registration ID, or else any ram:ID under the buyer's
            /// SpecifiedLegalOrganization.
            /// </summary>
            [SpecialName()]
            internal List<object> ioj(EvalContext context) {
                List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                List<object> sellerRegistrations = RT.Axis(RT.Axis(allNodes, context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                bool sellerRegistered = RT.EBV(RT.Axis(sellerRegistrations, context, "child", "name", "ID", "ram", new XFunc[] { hic ?? (hic = new XFunc(hcn.iok)) }));
                if (!sellerRegistered) {
                    // Walks descendant-or-self from the root again for the representative. This
                    // reaches the same start nodes as allNodes.
                    List<object> representativeRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                    sellerRegistered = RT.EBV(RT.Axis(representativeRegistrations, context, "child", "name", "ID", "ram", new XFunc[] { hid ?? (hid = new XFunc(hcn.iol)) }));
                }
                bool result;
                // Takes the place of an "and": when stage one found no registration, the buyer is
                // never examined and the result is false.
                if (RT.EBV(RT.B(sellerRegistered))) {
                    List<object> buyerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                    bool buyerIdentified = RT.EBV(RT.Axis(buyerRegistrations, context, "child", "name", "ID", "ram", new XFunc[] { hie ?? (hie = new XFunc(hcn.iom)) }));
                    if (!buyerIdentified) {
                        // This step has no predicate, so a legal-organization ID counts whatever
                        // its scheme. Example: a seller with a VA ID and a buyer with only a legal
                        // ID gives true; a seller with no ID and no representative gives false.
                        buyerIdentified = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "ID", "ram", null));
                    }
                    result = RT.EBV(RT.B(buyerIdentified));
                }
                else {
                    result = false;
                }
                return RT.B(result);
            }
            
            /// <summary>
            /// Seller-ID predicate for ioj, accepting "VA" or "FC", like iod.
            /// </summary>
            [SpecialName()]
            internal List<object> iok(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[] {
                                RT.S("VA"),
                                RT.S("FC")}));
            }
            
            /// <summary>
            /// Representative predicate for ioj, "VA" only.
            /// </summary>
            [SpecialName()]
            internal List<object> iol(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Buyer-registration predicate for ioj, "VA" only. The legal-organization fallback
            /// carries no scheme test at all.
            /// </summary>
            [SpecialName()]
            internal List<object> iom(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Zero-rate check, identical to iof.
            /// </summary>
            [SpecialName()]
            internal List<object> ion(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
            }
            
            /// <summary>
            /// Charge selector: Indicator "true" (iop) and CategoryCode "E" (ioq), with delegates
            /// cached in hih and hii.
            /// </summary>
            [SpecialName()]
            internal List<object> ioo(EvalContext context) {
                List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                List<object> allowanceCharges = RT.Axis(allNodes, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { hih ?? (hih = new XFunc(hcn.iop)) });
                List<object> categoryTaxes = RT.Axis(allowanceCharges, context, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { hii ?? (hii = new XFunc(hcn.ioq)) });
                return RT.Union(new List<object>[] { categoryTaxes, RT.Empty() });
            }
            
            /// <summary>
            /// Predicate for ioo's first step: the indicator must be "true".
            /// </summary>
            [SpecialName()]
            internal List<object> iop(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }
            
            /// <summary>
            /// Predicate for ioo's second step: CategoryCode must be "E".
            /// </summary>
            [SpecialName()]
            internal List<object> ioq(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("E"));
            }
            
            /// <summary>
            /// Same logic as ioc: a rooted path, "VA" or "FC" for the seller, and "VA" for the
            /// representative. It has its own cached delegates hik and hil, bound to ios and iot.
            /// </summary>
            [SpecialName()]
            internal List<object> ior(EvalContext context) {
                List<object> agreement = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null);
                List<object> sellerRegistrations = RT.Axis(RT.Axis(agreement, context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                bool registered = RT.EBV(RT.Axis(sellerRegistrations, context, "child", "name", "ID", "ram", new XFunc[] { hik ?? (hik = new XFunc(hcn.ios)) }));
                if (!registered) {
                    List<object> representativeRegistrations = RT.Axis(RT.Axis(agreement, context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                    registered = RT.EBV(RT.Axis(representativeRegistrations, context, "child", "name", "ID", "ram", new XFunc[] { hil ?? (hil = new XFunc(hcn.iot)) }));
                }
                return RT.B(registered);
            }
            
            /// <summary>
            /// Seller predicate for ior, accepting "VA" or "FC".
            /// </summary>
            [SpecialName()]
            internal List<object> ios(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[] {
                                RT.S("VA"),
                                RT.S("FC")}));
            }
            
            /// <summary>
            /// Representative predicate for ior, "VA" only.
            /// </summary>
            [SpecialName()]
            internal List<object> iot(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Zero-rate check, same as iof.
            /// </summary>
            [SpecialName()]
            internal List<object> iou(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
            }
            
            /// <summary>
            /// Charge selector: Indicator "true" (iow) and CategoryCode "G" (iox), cached in hio
            /// and hip.
            /// </summary>
            [SpecialName()]
            internal List<object> iov(EvalContext context) {
                List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                List<object> allowanceCharges = RT.Axis(allNodes, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { hio ?? (hio = new XFunc(hcn.iow)) });
                List<object> categoryTaxes = RT.Axis(allowanceCharges, context, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { hip ?? (hip = new XFunc(hcn.iox)) });
                return RT.Union(new List<object>[] { categoryTaxes, RT.Empty() });
            }
            
            [SpecialName()]
            internal List<object> iow(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }
            
            /// <summary>
            /// Predicate for iov's second step: CategoryCode must be "G".
            /// </summary>
            [SpecialName()]
            internal List<object> iox(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
            }
            
            /// <summary>
            /// Like ioj's first stage, searched over the whole document. Here the seller's ID must
            /// have schemeID "VA" (ioz); "FC" is not accepted, unlike ioc, ior and ioj. Example: a
            /// seller with only an FC ID and no representative gives false.
            /// </summary>
            [SpecialName()]
            internal List<object> ioy(EvalContext context) {
                List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                bool registered = RT.EBV(RT.Axis(sellerRegistrations, context, "child", "name", "ID", "ram", new XFunc[] { hir ?? (hir = new XFunc(hcn.ioz)) }));
                // The representative is consulted only when no seller "VA" registration was found.
                if (!registered) {
                    List<object> representativeRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                    registered = RT.EBV(RT.Axis(representativeRegistrations, context, "child", "name", "ID", "ram", new XFunc[] { his ?? (his = new XFunc(hcn.ipa)) }));
                }
                return RT.B(registered);
            }
            
            /// <summary>
            /// Seller predicate for ioy, "VA" only.
            /// </summary>
            [SpecialName()]
            internal List<object> ioz(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Representative predicate for ioy, "VA" only.
            /// </summary>
            [SpecialName()]
            internal List<object> ipa(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Zero-rate check, same as iof.
            /// </summary>
            [SpecialName()]
            internal List<object> ipb(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
            }
            
            /// <summary>
            /// Charge selector: Indicator "true" (ipd) and CategoryCode "K" (ipe), cached in hiv
            /// and hiw.
            /// </summary>
            [SpecialName()]
            internal List<object> ipc(EvalContext context) {
                List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                List<object> allowanceCharges = RT.Axis(allNodes, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { hiv ?? (hiv = new XFunc(hcn.ipd)) });
                List<object> categoryTaxes = RT.Axis(allowanceCharges, context, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { hiw ?? (hiw = new XFunc(hcn.ipe)) });
                return RT.Union(new List<object>[] { categoryTaxes, RT.Empty() });
            }
            
            [SpecialName()]
            internal List<object> ipd(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }
            
            /// <summary>
            /// Predicate for ipc's second step: CategoryCode must be "K".
            /// </summary>
            [SpecialName()]
            internal List<object> ipe(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("K"));
            }
            
            /// <summary>
            /// Like ioj, but the seller and the representative both accept only "VA". The buyer
            /// must have a "VA" tax registration, with no fallback to a legal-organization ID.
            /// Example: a seller with a VA ID and a buyer with only a legal ID gives false, where
            /// ioj would give true.
            /// </summary>
            [SpecialName()]
            internal List<object> ipf(EvalContext context) {
                List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                bool sellerRegistered = RT.EBV(RT.Axis(sellerRegistrations, context, "child", "name", "ID", "ram", new XFunc[] { hiy ?? (hiy = new XFunc(hcn.ipg)) }));
                if (!sellerRegistered) {
                    List<object> representativeRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                    sellerRegistered = RT.EBV(RT.Axis(representativeRegistrations, context, "child", "name", "ID", "ram", new XFunc[] { hiz ?? (hiz = new XFunc(hcn.iph)) }));
                }
                bool result;
                // The buyer registration is examined only after the seller side passed; otherwise
                // the result is false.
                if (RT.EBV(RT.B(sellerRegistered))) {
                    List<object> buyerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null);
                    result = RT.EBV(RT.Axis(buyerRegistrations, context, "child", "name", "ID", "ram", new XFunc[] { hja ?? (hja = new XFunc(hcn.ipi)) }));
                }
                else {
                    result = false;
                }
                return RT.B(result);
            }
            
            /// <summary>
            /// Seller predicate for ipf, "VA" only.
            /// </summary>
            [SpecialName()]
            internal List<object> ipg(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Representative predicate for ipf, "VA" only.
            /// </summary>
            [SpecialName()]
            internal List<object> iph(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Buyer predicate for ipf, "VA" only.
            /// </summary>
            [SpecialName()]
            internal List<object> ipi(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Zero-rate check, same as iof.
            /// </summary>
            [SpecialName()]
            internal List<object> ipj(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
            }
            
            /// <summary>
            /// Charge selector: Indicator "true" (ipl) and CategoryCode "L" (ipm), cached in hjd
            /// and hje.
            /// </summary>
            [SpecialName()]
            internal List<object> ipk(EvalContext context) {
                List<object> allNodes = RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null);
                List<object> allowanceCharges = RT.Axis(allNodes, context, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { hjd ?? (hjd = new XFunc(hcn.ipl)) });
                List<object> categoryTaxes = RT.Axis(allowanceCharges, context, "child", "name", "CategoryTradeTax", "ram", new XFunc[] { hje ?? (hje = new XFunc(hcn.ipm)) });
                return RT.Union(new List<object>[] { categoryTaxes, RT.Empty() });
            }
            
            /// <summary>
            /// Predicate for ipk's first step: the indicator must be "true".
            /// </summary>
            [SpecialName()]
            internal List<object> ipl(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ChargeIndicator", "ram", null), context, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }
            
            /// <summary>
            /// Predicate for ipk's second step: CategoryCode must be "L".
            /// </summary>
            [SpecialName()]
            internal List<object> ipm(EvalContext context) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("L"));
            }
        }
    }
}

#pragma warning restore 1591
