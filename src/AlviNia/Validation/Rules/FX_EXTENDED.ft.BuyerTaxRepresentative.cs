/*
 * Evaluates checks on the buyer tax representative party of a cross-industry invoice document.
 * Path methods such as xof, xow and xpx start at the document root and descend a fixed chain of
 * named elements with rsm and ram prefixes. Other methods work on the node held by the EvalContext
 * they receive: they count child elements, read an attribute or return the node itself. Code-list
 * methods compare a context variable with enumeration entries in an external code database
 * document, keyed by a numeric list id. Each method uses only its EvalContext argument and calls
 * on RT.
 */
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.XPath;
using System.ServiceProcess;
using System.Xml.Serialization;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Web;
using System.Web.UI;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_EXTENDED : CompiledRuleSet
	{
		internal sealed partial class ft
		{
			/// <summary>
			/// Selects the fax URIID of the buyer tax representative's DefinedTradeContact. Read
			/// the nested calls from the inside out: root of c2025, then CrossIndustryInvoice and
			/// SupplyChainTradeTransaction (prefix rsm), then ApplicableHeaderTradeAgreement,
			/// BuyerTaxRepresentativeTradeParty, DefinedTradeContact, FaxUniversalCommunication and
			/// URIID (prefix ram).
			/// </summary>
			internal List<object> xof(EvalContext c2025)
			{
				// The path is the first of the two union operands. The second is RT.Empty(), so
				// any node returned comes from this chain.
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2025), c2025, "child", "name", "CrossIndustryInvoice", "rsm", null), c2025, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2025, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2025, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null), c2025, "child", "name", "DefinedTradeContact", "ram", null), c2025, "child", "name", "FaxUniversalCommunication", "ram", null), c2025, "child", "name", "URIID", "ram", null), RT.Empty() });
			}
			
			internal List<object> xog(EvalContext c2026)
			{
				// Returns the result of calling the function named true with no arguments. The
				// context node is never consulted, so this check passes for any node it is given.
				return RT.Call(c2026, "true", new List<object>[0]);
			}
			
			internal List<object> xoh(EvalContext c2027)
			{
				// Uses the same chain as xof but stops one step earlier, at
				// TelephoneUniversalCommunication. It therefore selects the telephone element
				// itself and not its URIID.
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2027), c2027, "child", "name", "CrossIndustryInvoice", "rsm", null), c2027, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2027, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2027, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null), c2027, "child", "name", "DefinedTradeContact", "ram", null), c2027, "child", "name", "TelephoneUniversalCommunication", "ram", null), RT.Empty() });
			}
			
			internal List<object> xoi(EvalContext c2028)
			{
				// Counts the ram:CompleteNumber children of the context node and compares the
				// count with 1 using =. Zero children gives 0 and two gives 2, and both fail, so
				// exactly one is required.
				return RT.Cmp("=", false, RT.Call(c2028, "count", new List<object>[] { RT.Axis(RT.Dot(c2028), c2028, "child", "name", "CompleteNumber", "ram", null) }), RT.I(decimal.One));
			}
			
			internal List<object> xoj(EvalContext c2029)
			{
				// Extends the xoh chain by one step, to the URIID child of the telephone element.
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2029), c2029, "child", "name", "CrossIndustryInvoice", "rsm", null), c2029, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2029, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2029, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null), c2029, "child", "name", "DefinedTradeContact", "ram", null), c2029, "child", "name", "TelephoneUniversalCommunication", "ram", null), c2029, "child", "name", "URIID", "ram", null), RT.Empty() });
			}
			
			internal List<object> xok(EvalContext c2030)
			{
				// Same constant true call as xog.
				return RT.Call(c2030, "true", new List<object>[0]);
			}
			
			internal List<object> xol(EvalContext c2031)
			{
				// Five steps from the root, ending at the Description children of
				// BuyerTaxRepresentativeTradeParty.
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2031), c2031, "child", "name", "CrossIndustryInvoice", "rsm", null), c2031, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2031, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2031, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null), c2031, "child", "name", "Description", "ram", null), RT.Empty() });
			}
			
			internal List<object> xom(EvalContext c2032)
			{
				// Same constant true call as xog, so it holds for every Description node.
				return RT.Call(c2032, "true", new List<object>[0]);
			}
			
			internal List<object> xon(EvalContext c2033)
			{
				// Selects the GlobalID children of the buyer tax representative party.
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2033), c2033, "child", "name", "CrossIndustryInvoice", "rsm", null), c2033, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2033, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2033, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null), c2033, "child", "name", "GlobalID", "ram", null), RT.Empty() });
			}
			
			internal List<object> xoo(EvalContext c2034)
			{
				// Reads the unprefixed schemeID attribute of the context node. xop, xov, xpi, xqa,
				// xqg and xqh pass identical arguments, so each returns the same attribute for
				// whatever node it is given.
				return RT.Axis(RT.Dot(c2034), c2034, "attribute", "name", "schemeID", "", null);
			}
			
			internal List<object> xop(EvalContext c2035)
			{
				return RT.Axis(RT.Dot(c2035), c2035, "attribute", "name", "schemeID", "", null);
			}
			
			internal List<object> xoq(EvalContext c2036)
			{
				// Passes when variable codeValue11 has string length 0, or when the code database
				// holds a matching entry. The second branch needs codedb/cl, filtered by nps.xos,
				// to contain an enumeration that passes nps.xot. Because C# || short-circuits, a
				// zero-length value never loads FACTUR-X_EXTENDED_codedb.xml. Example: codeValue11
				// = "AB" has length 2, so the result depends on finding an enumeration with value
				// "AB".
				return RT.B((RT.EBV(RT.Cmp("=", false, RT.Call(c2036, "string-length", new List<object>[] { RT.Var(c2036, "codeValue11") }), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c2036, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c2036, null), c2036, "child", "name", "codedb", "", null), c2036, "child", "name", "cl", "", new XFunc[] { new XFunc(nps.xos) }), c2036, "child", "name", "enumeration", "", new XFunc[] { new XFunc(nps.xot) }))));
			}
			
			internal List<object> xos(EvalContext c2037)
			{
				// A cl filter that compares the id attribute of the context element with the
				// number 11. Its name is the same as the nps.xos filter that xoq passes.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c2037), c2037, "attribute", "name", "id", "", null), RT.I(new decimal(11L)));
			}
			
			internal List<object> xot(EvalContext c2038)
			{
				// An enumeration filter that requires the value attribute to equal variable
				// codeValue11. A single matching enumeration under the chosen cl makes xoq's
				// second branch true.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c2038), c2038, "attribute", "name", "value", "", null), RT.Var(c2038, "codeValue11"));
			}
			
			internal List<object> xou(EvalContext c2039)
			{
				// Selects the direct ID children of the buyer tax representative party. This is
				// not the ID under SpecifiedLegalOrganization that xph selects.
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2039), c2039, "child", "name", "CrossIndustryInvoice", "rsm", null), c2039, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2039, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2039, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null), c2039, "child", "name", "ID", "ram", null), RT.Empty() });
			}
			
			internal List<object> xov(EvalContext c2040)
			{
				return RT.Axis(RT.Dot(c2040), c2040, "attribute", "name", "schemeID", "", null);
			}
			
			internal List<object> xow(EvalContext c2041)
			{
				// Selects the party's own PostalTradeAddress. xpm reaches a different address, one
				// level deeper, under SpecifiedLegalOrganization.
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2041), c2041, "child", "name", "CrossIndustryInvoice", "rsm", null), c2041, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2041, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2041, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null), c2041, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty() });
			}
			
			internal List<object> xox(EvalContext c2042)
			{
				// Requires exactly one ram:CountryID child of the context node. A count of 0 or 2
				// fails the = comparison with 1.
				return RT.Cmp("=", false, RT.Call(c2042, "count", new List<object>[] { RT.Axis(RT.Dot(c2042), c2042, "child", "name", "CountryID", "ram", null) }), RT.I(decimal.One));
			}
			
			internal List<object> xoy(EvalContext c2043)
			{
				// Uses <= 1, so zero or one CountrySubDivisionName passes and two fails. Unlike
				// CountryID in xox, this element may be absent.
				return RT.Cmp("<=", false, RT.Call(c2043, "count", new List<object>[] { RT.Axis(RT.Dot(c2043), c2043, "child", "name", "CountrySubDivisionName", "ram", null) }), RT.I(decimal.One));
			}
			
			internal List<object> xoz(EvalContext c2044)
			{
				// Extends the xow chain to the CountryID children of the party's address.
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2044), c2044, "child", "name", "CrossIndustryInvoice", "rsm", null), c2044, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2044, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2044, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null), c2044, "child", "name", "PostalTradeAddress", "ram", null), c2044, "child", "name", "CountryID", "ram", null), RT.Empty() });
			}
			
			internal List<object> xpa(EvalContext c2045)
			{
				// Returns the context node itself as the value for the check to work on.
				return RT.Dot(c2045);
			}
			
			internal List<object> xpb(EvalContext c2046)
			{
				// Same shape as xoq, but it reads variable codeValue10 and filters with nps.xpc
				// and nps.xpd. An empty codeValue10 passes without opening the code database.
				return RT.B((RT.EBV(RT.Cmp("=", false, RT.Call(c2046, "string-length", new List<object>[] { RT.Var(c2046, "codeValue10") }), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c2046, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c2046, null), c2046, "child", "name", "codedb", "", null), c2046, "child", "name", "cl", "", new XFunc[] { new XFunc(nps.xpc) }), c2046, "child", "name", "enumeration", "", new XFunc[] { new XFunc(nps.xpd) }))));
			}
			
			internal List<object> xpc(EvalContext c2047)
			{
				// A cl filter that compares the id attribute with the number 10, for the list that
				// xpb and xpr search.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c2047), c2047, "attribute", "name", "id", "", null), RT.I(new decimal(10L)));
			}
			
			internal List<object> xpd(EvalContext c2048)
			{
				// An enumeration filter that requires the value attribute to equal variable
				// codeValue10.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c2048), c2048, "attribute", "name", "value", "", null), RT.Var(c2048, "codeValue10"));
			}
			
			internal List<object> xpe(EvalContext c2049)
			{
				// Selects the PostcodeCode children of the party's own postal address.
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2049), c2049, "child", "name", "CrossIndustryInvoice", "rsm", null), c2049, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2049, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2049, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null), c2049, "child", "name", "PostalTradeAddress", "ram", null), c2049, "child", "name", "PostcodeCode", "ram", null), RT.Empty() });
			}
			
			internal List<object> xpf(EvalContext c2050)
			{
				// Reads the unprefixed listID attribute of the context node. xpv passes identical
				// arguments.
				return RT.Axis(RT.Dot(c2050), c2050, "attribute", "name", "listID", "", null);
			}
			
			internal List<object> xpg(EvalContext c2051)
			{
				// Reads the unprefixed listVersionID attribute of the context node. xpw does the
				// same.
				return RT.Axis(RT.Dot(c2051), c2051, "attribute", "name", "listVersionID", "", null);
			}
			
			internal List<object> xph(EvalContext c2052)
			{
				// Selects ID under SpecifiedLegalOrganization. Its schemeID is read by xpi and
				// checked against codeValue12 in xpj.
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2052), c2052, "child", "name", "CrossIndustryInvoice", "rsm", null), c2052, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2052, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2052, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null), c2052, "child", "name", "SpecifiedLegalOrganization", "ram", null), c2052, "child", "name", "ID", "ram", null), RT.Empty() });
			}
			
			internal List<object> xpi(EvalContext c2053)
			{
				return RT.Axis(RT.Dot(c2053), c2053, "attribute", "name", "schemeID", "", null);
			}
			
			internal List<object> xpj(EvalContext c2054)
			{
				// Same structure as xoq, with variable codeValue12 and filters nps.xpk and
				// nps.xpl. The value passes when its length is 0 or when it appears in the
				// matching code list.
				return RT.B((RT.EBV(RT.Cmp("=", false, RT.Call(c2054, "string-length", new List<object>[] { RT.Var(c2054, "codeValue12") }), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c2054, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c2054, null), c2054, "child", "name", "codedb", "", null), c2054, "child", "name", "cl", "", new XFunc[] { new XFunc(nps.xpk) }), c2054, "child", "name", "enumeration", "", new XFunc[] { new XFunc(nps.xpl) }))));
			}
			
			internal List<object> xpk(EvalContext c2055)
			{
				// A cl filter for list id 12.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c2055), c2055, "attribute", "name", "id", "", null), RT.I(new decimal(12L)));
			}
			
			internal List<object> xpl(EvalContext c2056)
			{
				// An enumeration filter that requires value to equal codeValue12.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c2056), c2056, "attribute", "name", "value", "", null), RT.Var(c2056, "codeValue12"));
			}
			
			internal List<object> xpm(EvalContext c2057)
			{
				// Selects the postal address nested under SpecifiedLegalOrganization. The checks
				// from xpn through xpw repeat those from xox through xpg for this deeper path.
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2057), c2057, "child", "name", "CrossIndustryInvoice", "rsm", null), c2057, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2057, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2057, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null), c2057, "child", "name", "SpecifiedLegalOrganization", "ram", null), c2057, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty() });
			}
			
			internal List<object> xpn(EvalContext c2058)
			{
				// Exactly one CountryID, as in xox.
				return RT.Cmp("=", false, RT.Call(c2058, "count", new List<object>[] { RT.Axis(RT.Dot(c2058), c2058, "child", "name", "CountryID", "ram", null) }), RT.I(decimal.One));
			}
			
			internal List<object> xpo(EvalContext c2059)
			{
				// At most one CountrySubDivisionName, as in xoy.
				return RT.Cmp("<=", false, RT.Call(c2059, "count", new List<object>[] { RT.Axis(RT.Dot(c2059), c2059, "child", "name", "CountrySubDivisionName", "ram", null) }), RT.I(decimal.One));
			}
			
			internal List<object> xpp(EvalContext c2060)
			{
				// Extends the xpm chain to the CountryID children of the legal organization
				// address.
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2060), c2060, "child", "name", "CrossIndustryInvoice", "rsm", null), c2060, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2060, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2060, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null), c2060, "child", "name", "SpecifiedLegalOrganization", "ram", null), c2060, "child", "name", "PostalTradeAddress", "ram", null), c2060, "child", "name", "CountryID", "ram", null), RT.Empty() });
			}
			
			internal List<object> xpq(EvalContext c2061)
			{
				// Returns the context node unchanged, as xpa does.
				return RT.Dot(c2061);
			}
			
			internal List<object> xpr(EvalContext c2062)
			{
				// Also checks codeValue10 against list 10, as xpb does, but through the filters
				// nps.xps and nps.xpt. A change to one of these two copies does not carry over to
				// the other.
				return RT.B((RT.EBV(RT.Cmp("=", false, RT.Call(c2062, "string-length", new List<object>[] { RT.Var(c2062, "codeValue10") }), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c2062, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c2062, null), c2062, "child", "name", "codedb", "", null), c2062, "child", "name", "cl", "", new XFunc[] { new XFunc(nps.xps) }), c2062, "child", "name", "enumeration", "", new XFunc[] { new XFunc(nps.xpt) }))));
			}
			
			internal List<object> xps(EvalContext c2063)
			{
				// A cl filter for list id 10, identical in effect to xpc.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c2063), c2063, "attribute", "name", "id", "", null), RT.I(new decimal(10L)));
			}
			
			internal List<object> xpt(EvalContext c2064)
			{
				// An enumeration filter on codeValue10, identical in effect to xpd.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c2064), c2064, "attribute", "name", "value", "", null), RT.Var(c2064, "codeValue10"));
			}
			
			internal List<object> xpu(EvalContext c2065)
			{
				// Selects the PostcodeCode children of the legal organization address.
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2065), c2065, "child", "name", "CrossIndustryInvoice", "rsm", null), c2065, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2065, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2065, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null), c2065, "child", "name", "SpecifiedLegalOrganization", "ram", null), c2065, "child", "name", "PostalTradeAddress", "ram", null), c2065, "child", "name", "PostcodeCode", "ram", null), RT.Empty() });
			}
			
			internal List<object> xpv(EvalContext c2066)
			{
				return RT.Axis(RT.Dot(c2066), c2066, "attribute", "name", "listID", "", null);
			}
			
			internal List<object> xpw(EvalContext c2067)
			{
				return RT.Axis(RT.Dot(c2067), c2067, "attribute", "name", "listVersionID", "", null);
			}
			
			internal List<object> xpx(EvalContext c2068)
			{
				// Selects the SpecifiedTaxRegistration children of the party.
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2068), c2068, "child", "name", "CrossIndustryInvoice", "rsm", null), c2068, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2068, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2068, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null), c2068, "child", "name", "SpecifiedTaxRegistration", "ram", null), RT.Empty() });
			}
			
			internal List<object> xpy(EvalContext c2069)
			{
				// Requires exactly one ram:ID child under the context node.
				return RT.Cmp("=", false, RT.Call(c2069, "count", new List<object>[] { RT.Axis(RT.Dot(c2069), c2069, "child", "name", "ID", "ram", null) }), RT.I(decimal.One));
			}
			
			internal List<object> xpz(EvalContext c2070)
			{
				// Selects the ID children of the tax registration. Their schemeID is read by xqa.
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2070), c2070, "child", "name", "CrossIndustryInvoice", "rsm", null), c2070, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2070, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2070, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null), c2070, "child", "name", "SpecifiedTaxRegistration", "ram", null), c2070, "child", "name", "ID", "ram", null), RT.Empty() });
			}
			
			internal List<object> xqa(EvalContext c2071)
			{
				return RT.Axis(RT.Dot(c2071), c2071, "attribute", "name", "schemeID", "", null);
			}
			
			internal List<object> xqb(EvalContext c2072)
			{
				// Selects the URIUniversalCommunication children of the party.
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2072), c2072, "child", "name", "CrossIndustryInvoice", "rsm", null), c2072, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2072, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2072, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null), c2072, "child", "name", "URIUniversalCommunication", "ram", null), RT.Empty() });
			}
			
			internal List<object> xqc(EvalContext c2073)
			{
				// Requires exactly one URIID child under the context node. A count of 0 or 2 fails
				// the = comparison with 1.
				return RT.Cmp("=", false, RT.Call(c2073, "count", new List<object>[] { RT.Axis(RT.Dot(c2073), c2073, "child", "name", "URIID", "ram", null) }), RT.I(decimal.One));
			}
			
			internal List<object> xqd(EvalContext c2074)
			{
				// Selects the CompleteNumber children of URIUniversalCommunication.
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2074), c2074, "child", "name", "CrossIndustryInvoice", "rsm", null), c2074, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2074, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2074, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null), c2074, "child", "name", "URIUniversalCommunication", "ram", null), c2074, "child", "name", "CompleteNumber", "ram", null), RT.Empty() });
			}
			
			internal List<object> xqe(EvalContext c2075)
			{
				// Constant true call, as in xog.
				return RT.Call(c2075, "true", new List<object>[0]);
			}
			
			internal List<object> xqf(EvalContext c2076)
			{
				// Selects the URIID children of URIUniversalCommunication. Both xqg and xqh read
				// their schemeID attribute.
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2076), c2076, "child", "name", "CrossIndustryInvoice", "rsm", null), c2076, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2076, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2076, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null), c2076, "child", "name", "URIUniversalCommunication", "ram", null), c2076, "child", "name", "URIID", "ram", null), RT.Empty() });
			}
			
			internal List<object> xqg(EvalContext c2077)
			{
				return RT.Axis(RT.Dot(c2077), c2077, "attribute", "name", "schemeID", "", null);
			}
			
			internal List<object> xqh(EvalContext c2078)
			{
				return RT.Axis(RT.Dot(c2078), c2078, "attribute", "name", "schemeID", "", null);
			}
			
			internal List<object> xqi(EvalContext c2079)
			{
				// Checks variable codeValue13 with the same short-circuit as xoq. A value of
				// length 0 passes at once; otherwise the outcome depends on the filters nps.xqj
				// and nps.xqk, which pick the cl and enumeration entries to match.
				return RT.B((RT.EBV(RT.Cmp("=", false, RT.Call(c2079, "string-length", new List<object>[] { RT.Var(c2079, "codeValue13") }), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c2079, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c2079, null), c2079, "child", "name", "codedb", "", null), c2079, "child", "name", "cl", "", new XFunc[] { new XFunc(nps.xqj) }), c2079, "child", "name", "enumeration", "", new XFunc[] { new XFunc(nps.xqk) }))));
			}
		}
	}
}
