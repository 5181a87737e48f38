/*
 * Evaluates the rule expressions of a Factur-X MINIMUM check set, with each method taking an
 * EvalContext and returning a List<object> result. Some methods build an absolute path from the
 * document root down through rsm:CrossIndustryInvoice and rsm:SupplyChainTradeTransaction, which
 * selects the nodes that a group of rules applies to. Others are tests run against the current
 * node: child counts, schemeID comparisons, currency matches, and code-list lookups in the
 * external FACTUR-X_MINIMUM_codedb.xml. Filter tests are stored in fields with the `x ?? (x =
 * eud.y)` pattern, so each field is assigned on its first use and reused on later calls. The
 * covered areas are the buyer's tax registration, the seller party, and the header settlement
 * totals.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Schema;

namespace AlviNia.Validation.Rules {
	partial class FX_MINIMUM : CompiledRuleSet {
		internal sealed partial class fn {
			/// <summary>
			/// Selects BuyerTradeParty/ram:SpecifiedTaxRegistration under
			/// ram:ApplicableHeaderTradeAgreement. The union with RT.Empty() keeps the result a
			/// node list even when the path matches nothing.
			/// </summary>
			internal List<object> gzs(EvalContext c708) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c708), c708, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c708, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c708, @"child", @"name", @"ApplicableHeaderTradeAgreement", @"ram", null), c708, @"child", @"name", @"BuyerTradeParty", @"ram", null), c708, @"child", @"name", @"SpecifiedTaxRegistration", @"ram", null), RT.Empty());
			}
			
			/// <summary>
			/// Test for the buyer tax-registration context that always yields the result of true().
			/// </summary>
			internal List<object> gzt(EvalContext c709) {
				return RT.Call(c709, @"true");
			}
			
			/// <summary>
			/// Selects the seller party element,
			/// ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty, which is the context for
			/// the count tests that follow.
			/// </summary>
			internal List<object> gzu(EvalContext c710) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c710), c710, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c710, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c710, @"child", @"name", @"ApplicableHeaderTradeAgreement", @"ram", null), c710, @"child", @"name", @"SellerTradeParty", @"ram", null), RT.Empty());
			}
			
			/// <summary>
			/// Passes only when the seller has exactly one ram:Name child; zero or two names both
			/// fail.
			/// </summary>
			internal List<object> gzv(EvalContext c711) {
				return RT.Cmp(@"=", false, RT.Call(c711, @"count", RT.Axis(RT.Dot(c711), c711, @"child", @"name", @"Name", @"ram", null)), RT.I(1m));
			}
			
			/// <summary>
			/// Exactly one ram:PostalTradeAddress child is required, compared through count(...) =
			/// 1.
			/// </summary>
			internal List<object> gzw(EvalContext c712) {
				return RT.Cmp(@"=", false, RT.Call(c712, @"count", RT.Axis(RT.Dot(c712), c712, @"child", @"name", @"PostalTradeAddress", @"ram", null)), RT.I(1m));
			}
			
			internal List<object> gzx(EvalContext c713) {
				return RT.Cmp(@"<=", false, RT.Call(c713, @"count", RT.Axis(RT.Dot(c713), c713, @"child", @"name", @"SpecifiedTaxRegistration", @"ram", fvt ?? (fvt = eud.gzy))), RT.I(1m));
			}
			
			/// <summary>
			/// Filter for a tax registration whose ram:ID child has schemeID 'VA'. If the ID or the
			/// attribute is absent, the comparison has nothing to match.
			/// </summary>
			internal List<object> gzy(EvalContext c714) {
				return RT.Cmp(@"=", false, RT.Axis(RT.Axis(RT.Dot(c714), c714, @"child", @"name", @"ID", @"ram", null), c714, @"attribute", @"name", @"schemeID", @"", null), RT.S(@"VA"));
			}
			
			/// <summary>
			/// Same count limit as gzx, but counts registrations that match the 'FC' filter cached
			/// in fvv.
			/// </summary>
			internal List<object> gzz(EvalContext c715) {
				return RT.Cmp(@"<=", false, RT.Call(c715, @"count", RT.Axis(RT.Dot(c715), c715, @"child", @"name", @"SpecifiedTaxRegistration", @"ram", fvv ?? (fvv = eud.haa))), RT.I(1m));
			}
			
			internal List<object> haa(EvalContext c716) {
				return RT.Cmp(@"=", false, RT.Axis(RT.Axis(RT.Dot(c716), c716, @"child", @"name", @"ID", @"ram", null), c716, @"attribute", @"name", @"schemeID", @"", null), RT.S(@"FC"));
			}
			
			/// <summary>
			/// Selects the seller's PostalTradeAddress as the context for the country-count test.
			/// </summary>
			internal List<object> hab(EvalContext c717) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c717), c717, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c717, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c717, @"child", @"name", @"ApplicableHeaderTradeAgreement", @"ram", null), c717, @"child", @"name", @"SellerTradeParty", @"ram", null), c717, @"child", @"name", @"PostalTradeAddress", @"ram", null), RT.Empty());
			}
			
			/// <summary>
			/// Requires exactly one ram:CountryID inside the seller address.
			/// </summary>
			internal List<object> hac(EvalContext c718) {
				return RT.Cmp(@"=", false, RT.Call(c718, @"count", RT.Axis(RT.Dot(c718), c718, @"child", @"name", @"CountryID", @"ram", null)), RT.I(1m));
			}
			
			/// <summary>
			/// Selects the seller address CountryID element itself, so the code-list test can read
			/// its value.
			/// </summary>
			internal List<object> had(EvalContext c719) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c719), c719, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c719, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c719, @"child", @"name", @"ApplicableHeaderTradeAgreement", @"ram", null), c719, @"child", @"name", @"SellerTradeParty", @"ram", null), c719, @"child", @"name", @"PostalTradeAddress", @"ram", null), c719, @"child", @"name", @"CountryID", @"ram", null), RT.Empty());
			}
			
			/// <summary>
			/// Returns the context node unchanged, i.e. the CountryID element; this is the value
			/// the code-list test compares.
			/// </summary>
			internal List<object> hae(EvalContext c720) {
				return RT.Dot(c720);
			}
			
			/// <summary>
			/// Code-list membership test for the variable codeValue5.
			/// </summary>
			internal List<object> haf(EvalContext c721) {
				bool u;
				// An empty codeValue5 (string-length 0) skips the lookup and passes, so the empty
				// case is handled by the presence rules rather than here.
				if (!RT.EBV(RT.Cmp(@"=", false, RT.Call(c721, @"string-length", RT.Var(c721, @"codeValue5")), RT.I(0m)))) {
					// Walks codedb/cl in FACTUR-X_MINIMUM_codedb.xml, keeps the cl whose id is 5,
					// then its enumeration entries whose value equals codeValue5. Any surviving
					// node makes the result true; no match gives false.
					u = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c721, @"document", RT.S(@"FACTUR-X_MINIMUM_codedb.xml")), c721, null), c721, @"child", @"name", @"codedb", @"", null), c721, @"child", @"name", @"cl", @"", fwb ?? (fwb = eud.hag)), c721, @"child", @"name", @"enumeration", @"", fwc ?? (fwc = eud.hah)));
				} else {
					u = true;
				}
				return RT.B(u);
			}
			
			/// <summary>
			/// Selects the code list with id 5 (numeric comparison against the id attribute).
			/// </summary>
			internal List<object> hag(EvalContext c722) {
				return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c722), c722, @"attribute", @"name", @"id", @"", null), RT.I(5m));
			}
			
			/// <summary>
			/// Matches an enumeration entry whose value attribute equals codeValue5.
			/// </summary>
			internal List<object> hah(EvalContext c723) {
				return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c723), c723, @"attribute", @"name", @"value", @"", null), RT.Var(c723, @"codeValue5"));
			}
			
			/// <summary>
			/// Selects the seller's SpecifiedLegalOrganization/ram:ID element.
			/// </summary>
			internal List<object> hai(EvalContext c724) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c724), c724, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c724, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c724, @"child", @"name", @"ApplicableHeaderTradeAgreement", @"ram", null), c724, @"child", @"name", @"SellerTradeParty", @"ram", null), c724, @"child", @"name", @"SpecifiedLegalOrganization", @"ram", null), c724, @"child", @"name", @"ID", @"ram", null), RT.Empty());
			}
			
			/// <summary>
			/// Returns the schemeID attribute of the legal-organization ID; hak checks this value
			/// against code list 4 through codeValue4.
			/// </summary>
			internal List<object> haj(EvalContext c725) {
				return RT.Axis(RT.Dot(c725), c725, @"attribute", @"name", @"schemeID", @"", null);
			}
			
			/// <summary>
			/// Same lookup shape as haf, using codeValue4 and list id 4. An empty value passes
			/// without opening the code database.
			/// </summary>
			internal List<object> hak(EvalContext c726) {
				bool u;
				if (!RT.EBV(RT.Cmp(@"=", false, RT.Call(c726, @"string-length", RT.Var(c726, @"codeValue4")), RT.I(0m)))) {
					u = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c726, @"document", RT.S(@"FACTUR-X_MINIMUM_codedb.xml")), c726, null), c726, @"child", @"name", @"codedb", @"", null), c726, @"child", @"name", @"cl", @"", fwg ?? (fwg = eud.hal)), c726, @"child", @"name", @"enumeration", @"", fwh ?? (fwh = eud.ham)));
				} else {
					u = true;
				}
				return RT.B(u);
			}
			
			internal List<object> hal(EvalContext c727) {
				return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c727), c727, @"attribute", @"name", @"id", @"", null), RT.I(4m));
			}
			
			internal List<object> ham(EvalContext c728) {
				return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c728), c728, @"attribute", @"name", @"value", @"", null), RT.Var(c728, @"codeValue4"));
			}
			
			/// <summary>
			/// Selects seller tax registrations that pass the hao filter in fwj, i.e. those whose
			/// scheme is neither 'VA' nor 'FC'.
			/// </summary>
			internal List<object> han(EvalContext c729) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c729), c729, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c729, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c729, @"child", @"name", @"ApplicableHeaderTradeAgreement", @"ram", null), c729, @"child", @"name", @"SellerTradeParty", @"ram", null), c729, @"child", @"name", @"SpecifiedTaxRegistration", @"ram", fwj ?? (fwj = eud.hao)), RT.Empty());
			}
			
			/// <summary>
			/// Filter that is true only when the ID's schemeID is neither 'VA' nor 'FC'.
			/// </summary>
			internal List<object> hao(EvalContext c730) {
				bool a;
				// The 'FC' check runs only after the 'VA' check has failed to match. Example:
				// schemeID 'VA' goes straight to false; 'XY' passes both not() tests and gives
				// true.
				if (RT.EBV(RT.Call(c730, @"not", RT.Cmp(@"=", false, RT.Axis(RT.Axis(RT.Dot(c730), c730, @"child", @"name", @"ID", @"ram", null), c730, @"attribute", @"name", @"schemeID", @"", null), RT.S(@"VA"))))) {
					a = RT.EBV(RT.Call(c730, @"not", RT.Cmp(@"=", false, RT.Axis(RT.Axis(RT.Dot(c730), c730, @"child", @"name", @"ID", @"ram", null), c730, @"attribute", @"name", @"schemeID", @"", null), RT.S(@"FC"))));
				} else {
					a = false;
				}
				return RT.B(a);
			}
			
			/// <summary>
			/// Test for the other-scheme registrations selected by han; it always yields true().
			/// </summary>
			internal List<object> hap(EvalContext c731) {
				return RT.Call(c731, @"true");
			}
			
			internal List<object> haq(EvalContext c732) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c732), c732, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c732, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c732, @"child", @"name", @"ApplicableHeaderTradeAgreement", @"ram", null), c732, @"child", @"name", @"SellerTradeParty", @"ram", null), c732, @"child", @"name", @"SpecifiedTaxRegistration", @"ram", fwm ?? (fwm = eud.har)), RT.Empty());
			}
			
			/// <summary>
			/// Same 'FC' scheme comparison as haa, kept under its own field and method.
			/// </summary>
			internal List<object> har(EvalContext c733) {
				return RT.Cmp(@"=", false, RT.Axis(RT.Axis(RT.Dot(c733), c733, @"child", @"name", @"ID", @"ram", null), c733, @"attribute", @"name", @"schemeID", @"", null), RT.S(@"FC"));
			}
			
			/// <summary>
			/// Each 'FC' registration must carry exactly one ram:ID.
			/// </summary>
			internal List<object> has(EvalContext c734) {
				return RT.Cmp(@"=", false, RT.Call(c734, @"count", RT.Axis(RT.Dot(c734), c734, @"child", @"name", @"ID", @"ram", null)), RT.I(1m));
			}
			
			/// <summary>
			/// Goes one step further than haq and selects the ram:ID elements of the 'FC'
			/// registrations.
			/// </summary>
			internal List<object> hat(EvalContext c735) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c735), c735, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c735, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c735, @"child", @"name", @"ApplicableHeaderTradeAgreement", @"ram", null), c735, @"child", @"name", @"SellerTradeParty", @"ram", null), c735, @"child", @"name", @"SpecifiedTaxRegistration", @"ram", fwp ?? (fwp = eud.hau)), c735, @"child", @"name", @"ID", @"ram", null), RT.Empty());
			}
			
			internal List<object> hau(EvalContext c736) {
				return RT.Cmp(@"=", false, RT.Axis(RT.Axis(RT.Dot(c736), c736, @"child", @"name", @"ID", @"ram", null), c736, @"attribute", @"name", @"schemeID", @"", null), RT.S(@"FC"));
			}
			
			/// <summary>
			/// Returns the schemeID attribute of the selected ID for reporting or comparison.
			/// </summary>
			internal List<object> hav(EvalContext c737) {
				return RT.Axis(RT.Dot(c737), c737, @"attribute", @"name", @"schemeID", @"", null);
			}
			
			/// <summary>
			/// Selects seller tax registrations whose scheme is 'VA', using the filter cached in
			/// fws.
			/// </summary>
			internal List<object> haw(EvalContext c738) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c738), c738, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c738, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c738, @"child", @"name", @"ApplicableHeaderTradeAgreement", @"ram", null), c738, @"child", @"name", @"SellerTradeParty", @"ram", null), c738, @"child", @"name", @"SpecifiedTaxRegistration", @"ram", fws ?? (fws = eud.hax)), RT.Empty());
			}
			
			internal List<object> hax(EvalContext c739) {
				return RT.Cmp(@"=", false, RT.Axis(RT.Axis(RT.Dot(c739), c739, @"child", @"name", @"ID", @"ram", null), c739, @"attribute", @"name", @"schemeID", @"", null), RT.S(@"VA"));
			}
			
			/// <summary>
			/// Each 'VA' registration must have exactly one ram:ID child.
			/// </summary>
			internal List<object> hay(EvalContext c740) {
				return RT.Cmp(@"=", false, RT.Call(c740, @"count", RT.Axis(RT.Dot(c740), c740, @"child", @"name", @"ID", @"ram", null)), RT.I(1m));
			}
			
			/// <summary>
			/// Selects the ID elements of the 'VA' registrations, mirroring hat.
			/// </summary>
			internal List<object> haz(EvalContext c741) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c741), c741, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c741, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c741, @"child", @"name", @"ApplicableHeaderTradeAgreement", @"ram", null), c741, @"child", @"name", @"SellerTradeParty", @"ram", null), c741, @"child", @"name", @"SpecifiedTaxRegistration", @"ram", fwv ?? (fwv = eud.hba)), c741, @"child", @"name", @"ID", @"ram", null), RT.Empty());
			}
			
			internal List<object> hba(EvalContext c742) {
				return RT.Cmp(@"=", false, RT.Axis(RT.Axis(RT.Dot(c742), c742, @"child", @"name", @"ID", @"ram", null), c742, @"attribute", @"name", @"schemeID", @"", null), RT.S(@"VA"));
			}
			
			/// <summary>
			/// Returns the schemeID attribute of the 'VA' registration ID.
			/// </summary>
			internal List<object> hbb(EvalContext c743) {
				return RT.Axis(RT.Dot(c743), c743, @"attribute", @"name", @"schemeID", @"", null);
			}
			
			/// <summary>
			/// Selects ram:ApplicableHeaderTradeSettlement, which is the context for the currency
			/// and summation count tests.
			/// </summary>
			internal List<object> hbc(EvalContext c744) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Root(c744), c744, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c744, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c744, @"child", @"name", @"ApplicableHeaderTradeSettlement", @"ram", null), RT.Empty());
			}
			
			/// <summary>
			/// Requires exactly one ram:InvoiceCurrencyCode in the header settlement.
			/// </summary>
			internal List<object> hbd(EvalContext c745) {
				return RT.Cmp(@"=", false, RT.Call(c745, @"count", RT.Axis(RT.Dot(c745), c745, @"child", @"name", @"InvoiceCurrencyCode", @"ram", null)), RT.I(1m));
			}
			
			/// <summary>
			/// Requires exactly one SpecifiedTradeSettlementHeaderMonetarySummation block.
			/// </summary>
			internal List<object> hbe(EvalContext c746) {
				return RT.Cmp(@"=", false, RT.Call(c746, @"count", RT.Axis(RT.Dot(c746), c746, @"child", @"name", @"SpecifiedTradeSettlementHeaderMonetarySummation", @"ram", null)), RT.I(1m));
			}
			
			/// <summary>
			/// Selects the InvoiceCurrencyCode element so its value can be checked against code
			/// list 6.
			/// </summary>
			internal List<object> hbf(EvalContext c747) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c747), c747, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c747, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c747, @"child", @"name", @"ApplicableHeaderTradeSettlement", @"ram", null), c747, @"child", @"name", @"InvoiceCurrencyCode", @"ram", null), RT.Empty());
			}
			
			/// <summary>
			/// Yields the InvoiceCurrencyCode node itself as the value under test.
			/// </summary>
			internal List<object> hbg(EvalContext c748) {
				return RT.Dot(c748);
			}
			
			/// <summary>
			/// Same lookup as haf, using codeValue6 and list id 6. An empty value passes without
			/// the lookup.
			/// </summary>
			internal List<object> hbh(EvalContext c749) {
				bool u;
				if (!RT.EBV(RT.Cmp(@"=", false, RT.Call(c749, @"string-length", RT.Var(c749, @"codeValue6")), RT.I(0m)))) {
					u = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c749, @"document", RT.S(@"FACTUR-X_MINIMUM_codedb.xml")), c749, null), c749, @"child", @"name", @"codedb", @"", null), c749, @"child", @"name", @"cl", @"", fxd ?? (fxd = eud.hbi)), c749, @"child", @"name", @"enumeration", @"", fxe ?? (fxe = eud.hbj)));
				} else {
					u = true;
				}
				return RT.B(u);
			}
			
			internal List<object> hbi(EvalContext c750) {
				return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c750), c750, @"attribute", @"name", @"id", @"", null), RT.I(6m));
			}
			
			internal List<object> hbj(EvalContext c751) {
				return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c751), c751, @"attribute", @"name", @"value", @"", null), RT.Var(c751, @"codeValue6"));
			}
			
			/// <summary>
			/// Selects the header monetary summation as the context for the total-amount tests.
			/// </summary>
			internal List<object> hbk(EvalContext c752) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c752), c752, @"child", @"name", @"CrossIndustryInvoice", @"rsm", null), c752, @"child", @"name", @"SupplyChainTradeTransaction", @"rsm", null), c752, @"child", @"name", @"ApplicableHeaderTradeSettlement", @"ram", null), c752, @"child", @"name", @"SpecifiedTradeSettlementHeaderMonetarySummation", @"ram", null), RT.Empty());
			}
			
			/// <summary>
			/// Exactly one TaxBasisTotalAmount is required.
			/// </summary>
			internal List<object> hbl(EvalContext c753) {
				return RT.Cmp(@"=", false, RT.Call(c753, @"count", RT.Axis(RT.Dot(c753), c753, @"child", @"name", @"TaxBasisTotalAmount", @"ram", null)), RT.I(1m));
			}
			
			/// <summary>
			/// At most one TaxTotalAmount may have a currencyID that matches the invoice currency;
			/// amounts in other currencies are not counted here.
			/// </summary>
			internal List<object> hbm(EvalContext c754) {
				return RT.Cmp(@"<=", false, RT.Call(c754, @"count", RT.Axis(RT.Dot(c754), c754, @"child", @"name", @"TaxTotalAmount", @"ram", fxi ?? (fxi = eud.hbn))), RT.I(1m));
			}
			
			/// <summary>
			/// Goes up two parents, from the amount to the summation and then to the settlement,
			/// and reads InvoiceCurrencyCode there. Example: with InvoiceCurrencyCode 'EUR', an
			/// amount with currencyID='EUR' matches and one with 'USD' does not.
			/// </summary>
			internal List<object> hbn(EvalContext c755) {
				return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c755), c755, @"attribute", @"name", @"currencyID", @"", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(c755), c755, @"parent", @"kind", @"node", @"", null), c755, @"parent", @"kind", @"node", @"", null), c755, @"child", @"name", @"InvoiceCurrencyCode", @"ram", null));
			}
			
			/// <summary>
			/// Same limit as hbm, but counts TaxTotalAmount elements in the tax currency, using the
			/// filter cached in fxk.
			/// </summary>
			internal List<object> hbo(EvalContext c756) {
				return RT.Cmp(@"<=", false, RT.Call(c756, @"count", RT.Axis(RT.Dot(c756), c756, @"child", @"name", @"TaxTotalAmount", @"ram", fxk ?? (fxk = eud.hbp))), RT.I(1m));
			}
			
			/// <summary>
			/// Same two-parent climb as hbn, but compares currencyID with the settlement's
			/// ram:TaxCurrencyCode. If that element is absent, nothing matches and the count in hbo
			/// is 0.
			/// </summary>
			internal List<object> hbp(EvalContext c757) {
				return RT.Cmp(@"=", false, RT.Axis(RT.Dot(c757), c757, @"attribute", @"name", @"currencyID", @"", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(c757), c757, @"parent", @"kind", @"node", @"", null), c757, @"parent", @"kind", @"node", @"", null), c757, @"child", @"name", @"TaxCurrencyCode", @"ram", null));
			}
			
			/// <summary>
			/// Exactly one GrandTotalAmount is required in the summation.
			/// </summary>
			internal List<object> hbq(EvalContext c758) {
				return RT.Cmp(@"=", false, RT.Call(c758, @"count", RT.Axis(RT.Dot(c758), c758, @"child", @"name", @"GrandTotalAmount", @"ram", null)), RT.I(1m));
			}
			
			/// <summary>
			/// Exactly one DuePayableAmount is required in the summation.
			/// </summary>
			internal List<object> hbr(EvalContext c759) {
				return RT.Cmp(@"=", false, RT.Call(c759, @"count", RT.Axis(RT.Dot(c759), c759, @"child", @"name", @"DuePayableAmount", @"ram", null)), RT.I(1m));
			}
			
		}
		
	}
}
