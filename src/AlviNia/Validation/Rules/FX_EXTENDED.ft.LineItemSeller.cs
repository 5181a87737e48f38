/*
 * Evaluates XPath-style expressions over the line-item trade agreement of a CrossIndustryInvoice
 * document. It covers the gross price's allowance/charge entries, basis quantity, charge amount
 * and included tax, and the item seller party with its contact channels, IDs, tax registrations
 * and postal address. The methods fall into three groups: context methods build an absolute path
 * from RT.Root and union it with an empty sequence, predicate methods test the node RT.Dot yields,
 * and value methods return an attribute of that node for a later check. Predicate delegates are
 * created on first use and kept in fields, so repeated evaluations reuse them. Two code-list tests
 * read the variables codeValue15 and codeValue11 and look them up in FACTUR-X_EXTENDED_codedb.xml.
 */
#pragma warning disable 1591

namespace AlviNia.Validation.Rules
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Schema;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;


    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        
        // Functions
        internal sealed partial class ft
        {
            
            // Functions
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aahc(EvalContext c3866)
            {
                // The two slots are the union's operands: the located nodes and an empty sequence.
                List<object>[] p0 = new List<object>[2];
                // Walks from the document root down to AppliedTradeAllowanceCharge, keeping only
                // entries that pass aahd, then takes their ReasonCode children that pass aahe.
                // Each predicate delegate is built the first time it is needed and stored in tkn
                // or tko, so later calls do not allocate it again.
                p0[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3866), c3866, "child", "name", "CrossIndustryInvoice", "rsm", null), c3866, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3866, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3866, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3866, "child", "name", "GrossPriceProductTradePrice", "ram", null), c3866, "child", "name", "AppliedTradeAllowanceCharge", "ram", new XFunc[] {tkn ?? (tkn = new XFunc(nps.aahd))}), c3866, "child", "name", "ReasonCode", "ram", new XFunc[] {tko ?? (tko = new XFunc(nps.aahe))});
                // An empty second operand adds no nodes, so the result holds only the ReasonCode
                // selection as RT.Union combines it.
                p0[1] = RT.Empty();
                return RT.Union(p0);
            }
            
            /// <summary>
            /// Predicate for an allowance/charge entry: its ChargeIndicator/Indicator child is
            /// compared with "=" against the string literal "true", not a boolean value.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aahd(EvalContext c3867)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3867), c3867, "child", "name", "ChargeIndicator", "ram", null), c3867, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }
            
            /// <summary>
            /// Predicate for ReasonCode: by XPath not(), it holds only when the listID attribute is
            /// absent. A ReasonCode that carries listID, even with an empty value, yields a
            /// non-empty attribute set and is filtered out.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aahe(EvalContext c3868)
            {
                return RT.Call(c3868, "not", new List<object>[] {RT.Axis(RT.Dot(c3868), c3868, "attribute", "name", "listID", "", null)});
            }
            
            /// <summary>
            /// Returns the listID attribute of the context node, or an empty sequence when the
            /// attribute is absent.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aahf(EvalContext c3869)
            {
                return RT.Axis(RT.Dot(c3869), c3869, "attribute", "name", "listID", "", null);
            }
            
            /// <summary>
            /// Uses the same path as aahc up to the charge entries filtered by aahh, but without a
            /// ReasonCode filter, and ends at their SequenceNumeric children.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aahg(EvalContext c3870)
            {
                List<object>[] p0 = new List<object>[2];
                p0[0] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3870), c3870, "child", "name", "CrossIndustryInvoice", "rsm", null), c3870, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3870, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3870, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3870, "child", "name", "GrossPriceProductTradePrice", "ram", null), c3870, "child", "name", "AppliedTradeAllowanceCharge", "ram", new XFunc[] {tkr ?? (tkr = new XFunc(nps.aahh))}), c3870, "child", "name", "SequenceNumeric", "ram", null);
                p0[1] = RT.Empty();
                return RT.Union(p0);
            }
            
            /// <summary>
            /// The same test as aahd, but bound to its own cached delegate tkr, so aahc and aahg do
            /// not share a field.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aahh(EvalContext c3871)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3871), c3871, "child", "name", "ChargeIndicator", "ram", null), c3871, "child", "name", "Indicator", "udt", null), RT.S("true"));
            }
            
            /// <summary>
            /// Calls XPath true() with no arguments, so any test built on it holds for every
            /// context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aahi(EvalContext c3872)
            {
                return RT.Call(c3872, "true", new List<object>[0]);
            }
            
            /// <summary>
            /// Selects BasisQuantity under the gross price of every line item. The union with an
            /// empty sequence is written inline here instead of through a staged array.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aahj(EvalContext c3873)
            {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3873), c3873, "child", "name", "CrossIndustryInvoice", "rsm", null), c3873, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3873, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3873, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3873, "child", "name", "GrossPriceProductTradePrice", "ram", null), c3873, "child", "name", "BasisQuantity", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Returns the unitCode attribute of the context node, which is empty when the
            /// attribute is missing.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aahk(EvalContext c3874)
            {
                return RT.Axis(RT.Dot(c3874), c3874, "attribute", "name", "unitCode", "", null);
            }
            
            /// <summary>
            /// Passes when codeValue15 is empty or is listed in code list 15 of the code database.
            /// For example, if codeValue15 is "", string-length gives 0, the first operand is true,
            /// and C# || skips loading the document. Otherwise the code loads
            /// FACTUR-X_EXTENDED_codedb.xml, walks codedb/cl[aahm]/enumeration[aahn], and the
            /// result is true when any matching enumeration exists.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aahl(EvalContext c3875)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c3875, "string-length", new List<object>[] {RT.Var(c3875, "codeValue15")}), RT.I(0))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3875, "document", new List<object>[] {RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c3875, null), c3875, "child", "name", "codedb", "", null), c3875, "child", "name", "cl", "", new XFunc[] {tkw ?? (tkw = new XFunc(nps.aahm))}), c3875, "child", "name", "enumeration", "", new XFunc[] {tkx ?? (tkx = new XFunc(nps.aahn))})));
            }
            
            /// <summary>
            /// Selects the cl element whose id attribute equals the integer 15, so only that list's
            /// enumerations are searched.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aahm(EvalContext c3876)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3876), c3876, "attribute", "name", "id", "", null), RT.I(15));
            }
            
            /// <summary>
            /// Matches an enumeration whose value attribute equals codeValue15. That variable must
            /// be bound in the context where aahl runs, or the lookup has nothing to compare
            /// against.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aahn(EvalContext c3877)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3877), c3877, "attribute", "name", "value", "", null), RT.Var(c3877, "codeValue15"));
            }
            
            /// <summary>
            /// Selects ChargeAmount under the gross price of every line item.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaho(EvalContext c3878)
            {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3878), c3878, "child", "name", "CrossIndustryInvoice", "rsm", null), c3878, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3878, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3878, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3878, "child", "name", "GrossPriceProductTradePrice", "ram", null), c3878, "child", "name", "ChargeAmount", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Returns the currencyID attribute of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aahp(EvalContext c3879)
            {
                return RT.Axis(RT.Dot(c3879), c3879, "attribute", "name", "currencyID", "", null);
            }
            
            /// <summary>
            /// Selects IncludedTradeTax under the gross price of every line item.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aahq(EvalContext c3880)
            {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3880), c3880, "child", "name", "CrossIndustryInvoice", "rsm", null), c3880, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3880, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3880, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3880, "child", "name", "GrossPriceProductTradePrice", "ram", null), c3880, "child", "name", "IncludedTradeTax", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// A constant-true test, identical in effect to aahi.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aahr(EvalContext c3881)
            {
                return RT.Call(c3881, "true", new List<object>[0]);
            }
            
            /// <summary>
            /// Selects ItemSellerTradeParty for every line item. The nodes it returns are the
            /// context for the cardinality tests aaht to aahy.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aahs(EvalContext c3882)
            {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3882), c3882, "child", "name", "CrossIndustryInvoice", "rsm", null), c3882, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3882, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3882, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3882, "child", "name", "ItemSellerTradeParty", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Passes when the party has at most one RoleCode child: a count of 0 or 1 passes, and
            /// 2 fails.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaht(EvalContext c3883)
            {
                return RT.Cmp("<=", false, RT.Call(c3883, "count", new List<object>[] {RT.Axis(RT.Dot(c3883), c3883, "child", "name", "RoleCode", "ram", null)}), RT.I(1));
            }
            
            /// <summary>
            /// Same at-most-one rule, applied to Description children.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aahu(EvalContext c3884)
            {
                return RT.Cmp("<=", false, RT.Call(c3884, "count", new List<object>[] {RT.Axis(RT.Dot(c3884), c3884, "child", "name", "Description", "ram", null)}), RT.I(1));
            }
            
            /// <summary>
            /// Same at-most-one rule, applied to URIUniversalCommunication children.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aahv(EvalContext c3885)
            {
                return RT.Cmp("<=", false, RT.Call(c3885, "count", new List<object>[] {RT.Axis(RT.Dot(c3885), c3885, "child", "name", "URIUniversalCommunication", "ram", null)}), RT.I(1));
            }
            
            /// <summary>
            /// Counts SpecifiedTaxRegistration children that pass aahx and requires a count of 1 or
            /// less. The arguments are staged in locals but evaluate the same as an inline call.
            /// For example, one registration with schemeID "VA" and one with "FC" gives a count of
            /// 1 here and 1 in aahy, so both pass.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aahw(EvalContext c3886)
            {
                string p0 = "<=";
                bool p1 = false;
                EvalContext p2 = c3886;
                string p3 = "count";
                List<object>[] p4 = new List<object>[1];
                p4[0] = RT.Axis(RT.Dot(c3886), c3886, "child", "name", "SpecifiedTaxRegistration", "ram", new XFunc[] {tlh ?? (tlh = new XFunc(nps.aahx))});
                return RT.Cmp(p0, p1, RT.Call(p2, p3, p4), RT.I(1));
            }
            
            /// <summary>
            /// Keeps a registration whose ID child has a schemeID attribute equal to "VA". A
            /// registration without ID or schemeID does not match.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aahx(EvalContext c3887)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3887), c3887, "child", "name", "ID", "ram", null), c3887, "attribute", "name", "schemeID", "", null), RT.S("VA"));
            }
            
            /// <summary>
            /// Same shape as aahw, with its own cached delegate tlj and the aahz predicate.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aahy(EvalContext c3888)
            {
                string p0 = "<=";
                bool p1 = false;
                EvalContext p2 = c3888;
                string p3 = "count";
                List<object>[] p4 = new List<object>[1];
                p4[0] = RT.Axis(RT.Dot(c3888), c3888, "child", "name", "SpecifiedTaxRegistration", "ram", new XFunc[] {tlj ?? (tlj = new XFunc(nps.aahz))});
                return RT.Cmp(p0, p1, RT.Call(p2, p3, p4), RT.I(1));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aahz(EvalContext c3889)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c3889), c3889, "child", "name", "ID", "ram", null), c3889, "attribute", "name", "schemeID", "", null), RT.S("FC"));
            }
            
            /// <summary>
            /// Selects EmailURIUniversalCommunication under the item seller's DefinedTradeContact
            /// on every line.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaia(EvalContext c3890)
            {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3890), c3890, "child", "name", "CrossIndustryInvoice", "rsm", null), c3890, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3890, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3890, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3890, "child", "name", "ItemSellerTradeParty", "ram", null), c3890, "child", "name", "DefinedTradeContact", "ram", null), c3890, "child", "name", "EmailURIUniversalCommunication", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Requires exactly one URIID child, so both a missing URIID and a repeated one fail.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaib(EvalContext c3891)
            {
                return RT.Cmp("=", false, RT.Call(c3891, "count", new List<object>[] {RT.Axis(RT.Dot(c3891), c3891, "child", "name", "URIID", "ram", null)}), RT.I(1));
            }
            
            /// <summary>
            /// Selects CompleteNumber under the seller contact's email communication.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaic(EvalContext c3892)
            {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3892), c3892, "child", "name", "CrossIndustryInvoice", "rsm", null), c3892, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3892, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3892, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3892, "child", "name", "ItemSellerTradeParty", "ram", null), c3892, "child", "name", "DefinedTradeContact", "ram", null), c3892, "child", "name", "EmailURIUniversalCommunication", "ram", null), c3892, "child", "name", "CompleteNumber", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Constant-true test, so any rule that uses it passes for every node aaic returns.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaid(EvalContext c3893)
            {
                return RT.Call(c3893, "true", new List<object>[0]);
            }
            
            /// <summary>
            /// Selects URIID under the seller contact's email communication.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaie(EvalContext c3894)
            {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3894), c3894, "child", "name", "CrossIndustryInvoice", "rsm", null), c3894, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3894, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3894, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3894, "child", "name", "ItemSellerTradeParty", "ram", null), c3894, "child", "name", "DefinedTradeContact", "ram", null), c3894, "child", "name", "EmailURIUniversalCommunication", "ram", null), c3894, "child", "name", "URIID", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Returns the schemeID attribute of the context node, or an empty sequence when it is
            /// absent.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaif(EvalContext c3895)
            {
                return RT.Axis(RT.Dot(c3895), c3895, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects FaxUniversalCommunication under the item seller's DefinedTradeContact.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaig(EvalContext c3896)
            {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3896), c3896, "child", "name", "CrossIndustryInvoice", "rsm", null), c3896, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3896, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3896, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3896, "child", "name", "ItemSellerTradeParty", "ram", null), c3896, "child", "name", "DefinedTradeContact", "ram", null), c3896, "child", "name", "FaxUniversalCommunication", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Requires exactly one CompleteNumber child: a count of 0 or 2 fails.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaih(EvalContext c3897)
            {
                return RT.Cmp("=", false, RT.Call(c3897, "count", new List<object>[] {RT.Axis(RT.Dot(c3897), c3897, "child", "name", "CompleteNumber", "ram", null)}), RT.I(1));
            }
            
            /// <summary>
            /// Selects URIID under the seller contact's fax communication.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaii(EvalContext c3898)
            {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3898), c3898, "child", "name", "CrossIndustryInvoice", "rsm", null), c3898, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3898, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3898, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3898, "child", "name", "ItemSellerTradeParty", "ram", null), c3898, "child", "name", "DefinedTradeContact", "ram", null), c3898, "child", "name", "FaxUniversalCommunication", "ram", null), c3898, "child", "name", "URIID", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Constant-true test, identical in effect to aaid.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaij(EvalContext c3899)
            {
                return RT.Call(c3899, "true", new List<object>[0]);
            }
            
            /// <summary>
            /// Selects TelephoneUniversalCommunication under the item seller's DefinedTradeContact.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaik(EvalContext c3900)
            {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3900), c3900, "child", "name", "CrossIndustryInvoice", "rsm", null), c3900, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3900, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3900, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3900, "child", "name", "ItemSellerTradeParty", "ram", null), c3900, "child", "name", "DefinedTradeContact", "ram", null), c3900, "child", "name", "TelephoneUniversalCommunication", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Same exactly-one CompleteNumber rule as aaih, here applied to telephone nodes.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aail(EvalContext c3901)
            {
                return RT.Cmp("=", false, RT.Call(c3901, "count", new List<object>[] {RT.Axis(RT.Dot(c3901), c3901, "child", "name", "CompleteNumber", "ram", null)}), RT.I(1));
            }
            
            /// <summary>
            /// Selects URIID under the seller contact's telephone communication.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaim(EvalContext c3902)
            {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3902), c3902, "child", "name", "CrossIndustryInvoice", "rsm", null), c3902, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3902, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3902, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3902, "child", "name", "ItemSellerTradeParty", "ram", null), c3902, "child", "name", "DefinedTradeContact", "ram", null), c3902, "child", "name", "TelephoneUniversalCommunication", "ram", null), c3902, "child", "name", "URIID", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Constant-true test, identical in effect to aaij.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aain(EvalContext c3903)
            {
                return RT.Call(c3903, "true", new List<object>[0]);
            }
            
            /// <summary>
            /// Selects GlobalID under the item seller party on every line.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaio(EvalContext c3904)
            {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3904), c3904, "child", "name", "CrossIndustryInvoice", "rsm", null), c3904, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3904, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3904, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3904, "child", "name", "ItemSellerTradeParty", "ram", null), c3904, "child", "name", "GlobalID", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Returns the schemeID attribute of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaip(EvalContext c3905)
            {
                return RT.Axis(RT.Dot(c3905), c3905, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Has the same body as aaip and returns schemeID again. The two are separate methods
            /// and give the same result for the same node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaiq(EvalContext c3906)
            {
                return RT.Axis(RT.Dot(c3906), c3906, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Same shape as aahl, but for codeValue11 and code list 11, with cached delegates tmc
            /// and tmd. It passes when codeValue11 is empty or appears as a value in list 11. In
            /// the empty case the database document is never read.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aair(EvalContext c3907)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c3907, "string-length", new List<object>[] {RT.Var(c3907, "codeValue11")}), RT.I(0))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c3907, "document", new List<object>[] {RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c3907, null), c3907, "child", "name", "codedb", "", null), c3907, "child", "name", "cl", "", new XFunc[] {tmc ?? (tmc = new XFunc(nps.aais))}), c3907, "child", "name", "enumeration", "", new XFunc[] {tmd ?? (tmd = new XFunc(nps.aait))})));
            }
            
            /// <summary>
            /// Selects the cl element whose id attribute equals the integer 11.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aais(EvalContext c3908)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3908), c3908, "attribute", "name", "id", "", null), RT.I(11));
            }
            
            /// <summary>
            /// Matches an enumeration whose value attribute equals codeValue11, which must be bound
            /// where aair runs.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aait(EvalContext c3909)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c3909), c3909, "attribute", "name", "value", "", null), RT.Var(c3909, "codeValue11"));
            }
            
            /// <summary>
            /// Selects the ID children of the item seller party on every line.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaiu(EvalContext c3910)
            {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3910), c3910, "child", "name", "CrossIndustryInvoice", "rsm", null), c3910, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3910, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3910, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3910, "child", "name", "ItemSellerTradeParty", "ram", null), c3910, "child", "name", "ID", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Returns the schemeID attribute of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaiv(EvalContext c3911)
            {
                return RT.Axis(RT.Dot(c3911), c3911, "attribute", "name", "schemeID", "", null);
            }
            
            /// <summary>
            /// Selects PostalTradeAddress under the item seller party. The nodes it returns are the
            /// context for aaix and aaiy.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaiw(EvalContext c3912)
            {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3912), c3912, "child", "name", "CrossIndustryInvoice", "rsm", null), c3912, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3912, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3912, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3912, "child", "name", "ItemSellerTradeParty", "ram", null), c3912, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Requires exactly one CountryID in the address, so an address with no CountryID fails
            /// as well as one with two.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaix(EvalContext c3913)
            {
                return RT.Cmp("=", false, RT.Call(c3913, "count", new List<object>[] {RT.Axis(RT.Dot(c3913), c3913, "child", "name", "CountryID", "ram", null)}), RT.I(1));
            }
            
            /// <summary>
            /// Allows zero or one CountrySubDivisionName in the address.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaiy(EvalContext c3914)
            {
                return RT.Cmp("<=", false, RT.Call(c3914, "count", new List<object>[] {RT.Axis(RT.Dot(c3914), c3914, "child", "name", "CountrySubDivisionName", "ram", null)}), RT.I(1));
            }
            
            /// <summary>
            /// Selects CountryID under the item seller's postal address on every line.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaiz(EvalContext c3915)
            {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c3915), c3915, "child", "name", "CrossIndustryInvoice", "rsm", null), c3915, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c3915, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c3915, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), c3915, "child", "name", "ItemSellerTradeParty", "ram", null), c3915, "child", "name", "PostalTradeAddress", "ram", null), c3915, "child", "name", "CountryID", "ram", null), RT.Empty()});
            }
            
            /// <summary>
            /// Returns the context node itself, so the value checked is the selected node rather
            /// than one of its attributes.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> aaja(EvalContext c3916)
            {
                return RT.Dot(c3916);
            }
        }
    }
}
#pragma warning restore 1591
