using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using System.Xml.Schema;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_EXTENDED : CompiledRuleSet
	{
		/// <summary>
		/// Registers rules on P82 for the buyer's order reference URI and the buyer's tax
		/// representative party. Each AddRule pairs an absolute path with a selector for the same
		/// path, so a rule's checks run once per matching node. If a path is edited, its selector
		/// must be edited with it, or the checks run against other nodes.
		/// </summary>
		private void Pattern82_Part9()
		{
			CompiledRule rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument/ram:URIID", (context, xsd, nsmgr) => context.Select("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerOrderReferencedDocument/ram:URIID", nsmgr));
			// The second argument is true here but false on the occurrence and code checks. Every
			// not-used check in this file uses true with the "warning" level.
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:URIID' is marked as not used in the given context.", (context, xsd, nsmgr) => {
				// The first list comes from the document context and the second from the schema
				// context. Item1 is the key that picks which usage dictionary applies.
				Tuple<string, List<string>> ctx = GetCrossContext(context, "ApplicableHeaderTradeAgreement", "BuyerOrderReferencedDocument", "URIID");
				Tuple<string, List<string>> xsdctx = GetCrossContextXsd("ApplicableHeaderTradeAgreement", "BuyerOrderReferencedDocument", "URIID");
				// AddRange extends the list that GetCrossContext returned rather than a copy made
				// here.
				ctx.Item2.AddRange(xsdctx.Item2);
				// Distinct stops a key found in both sources from being counted twice. For
				// example, [a, b] plus [b, c] gives [a, b, c], so all is 3, not 4.
				ctx = new Tuple<string, List<string>>(ctx.Item1, ctx.Item2.Distinct().ToList());
				// XsdUsageDict(ctx.Item1) is looked up up to three times per key. Only keys
				// present in the dictionary with the value "notused" are counted.
				var matcho = (from r in ctx.Item2 where XsdUsageDict(ctx.Item1).ContainsKey(r) && XsdUsageDict(ctx.Item1)[r] == "notused" select XsdUsageDict(ctx.Item1)[r]).ToList().Count;
				var all = (from r in ctx.Item2 where XsdUsageDict(ctx.Item1).ContainsKey(r) select r).ToList().Count;
				// && binds tighter than ||, so this passes in two cases: every known key is
				// "notused", or no key is known at all. For example, all=3 and matcho=3 passes,
				// all=3 and matcho=1 fails, and all=0 and matcho=0 passes.
				return matcho > 0 && all == matcho || all == 0 && matcho == 0;
			});
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty", (context, xsd, nsmgr) => context.Select("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty", nsmgr));
			// With <= 1, zero occurrences pass. With == 1, as on the Name check, a missing element
			// fails just as a repeated one does.
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' may occur at maximum 1 times.", (context, xsd, nsmgr) => context.Select("ram:ID", nsmgr).Count <= 1);
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Name' must occur exactly 1 times.", (context, xsd, nsmgr) => context.Select("ram:Name", nsmgr).Count == 1);
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:RoleCode' may occur at maximum 1 times.", (context, xsd, nsmgr) => context.Select("ram:RoleCode", nsmgr).Count <= 1);
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIUniversalCommunication' may occur at maximum 1 times.", (context, xsd, nsmgr) => context.Select("ram:URIUniversalCommunication", nsmgr).Count <= 1);
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:SpecifiedTaxRegistration' must occur exactly 1 times.", (context, xsd, nsmgr) => context.Select("ram:SpecifiedTaxRegistration", nsmgr).Count == 1);
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication", (context, xsd, nsmgr) => context.Select("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication", nsmgr));
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:URIID' must occur exactly 1 times.", (context, xsd, nsmgr) => context.Select("ram:URIID", nsmgr).Count == 1);
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber", (context, xsd, nsmgr) => context.Select("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber", nsmgr));
			// This uses the same merge-and-count test as the URIID check above. The path segments
			// passed to both context calls end at CompleteNumber.
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:CompleteNumber' is marked as not used in the given context.", (context, xsd, nsmgr) => {
				Tuple<string, List<string>> ctx = GetCrossContext(context, "ApplicableHeaderTradeAgreement", "BuyerTaxRepresentativeTradeParty", "DefinedTradeContact", "EmailURIUniversalCommunication", "CompleteNumber");
				Tuple<string, List<string>> xsdctx = GetCrossContextXsd("ApplicableHeaderTradeAgreement", "BuyerTaxRepresentativeTradeParty", "DefinedTradeContact", "EmailURIUniversalCommunication", "CompleteNumber");
				ctx.Item2.AddRange(xsdctx.Item2);
				ctx = new Tuple<string, List<string>>(ctx.Item1, ctx.Item2.Distinct().ToList());
				var matcho = (from r in ctx.Item2 where XsdUsageDict(ctx.Item1).ContainsKey(r) && XsdUsageDict(ctx.Item1)[r] == "notused" select XsdUsageDict(ctx.Item1)[r]).ToList().Count;
				var all = (from r in ctx.Item2 where XsdUsageDict(ctx.Item1).ContainsKey(r) select r).ToList().Count;
				return matcho > 0 && all == matcho || all == 0 && matcho == 0;
			});
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID", (context, xsd, nsmgr) => context.Select("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID", nsmgr));
			// These path segments stop at EmailURIUniversalCommunication, one level above the
			// element this rule selects. The lookup therefore runs on the parent's keys.
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", (context, xsd, nsmgr) => {
				// The document and schema calls must receive the same segments. Otherwise the
				// merged list mixes keys from different contexts.
				Tuple<string, List<string>> ctx = GetCrossContext(context, "ApplicableHeaderTradeAgreement", "BuyerTaxRepresentativeTradeParty", "DefinedTradeContact", "EmailURIUniversalCommunication");
				Tuple<string, List<string>> xsdctx = GetCrossContextXsd("ApplicableHeaderTradeAgreement", "BuyerTaxRepresentativeTradeParty", "DefinedTradeContact", "EmailURIUniversalCommunication");
				ctx.Item2.AddRange(xsdctx.Item2);
				ctx = new Tuple<string, List<string>>(ctx.Item1, ctx.Item2.Distinct().ToList());
				var matcho = (from r in ctx.Item2 where XsdUsageDict(ctx.Item1).ContainsKey(r) && XsdUsageDict(ctx.Item1)[r] == "notused" select XsdUsageDict(ctx.Item1)[r]).ToList().Count;
				var all = (from r in ctx.Item2 where XsdUsageDict(ctx.Item1).ContainsKey(r) select r).ToList().Count;
				return matcho > 0 && all == matcho || all == 0 && matcho == 0;
			});
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication", (context, xsd, nsmgr) => context.Select("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication", nsmgr));
			// A fax entry without CompleteNumber fails this check, and so does one with two.
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CompleteNumber' must occur exactly 1 times.", (context, xsd, nsmgr) => context.Select("ram:CompleteNumber", nsmgr).Count == 1);
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication/ram:URIID", (context, xsd, nsmgr) => context.Select("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication/ram:URIID", nsmgr));
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:URIID' is marked as not used in the given context.", (context, xsd, nsmgr) => {
				Tuple<string, List<string>> ctx = GetCrossContext(context, "ApplicableHeaderTradeAgreement", "BuyerTaxRepresentativeTradeParty", "DefinedTradeContact", "FaxUniversalCommunication", "URIID");
				Tuple<string, List<string>> xsdctx = GetCrossContextXsd("ApplicableHeaderTradeAgreement", "BuyerTaxRepresentativeTradeParty", "DefinedTradeContact", "FaxUniversalCommunication", "URIID");
				ctx.Item2.AddRange(xsdctx.Item2);
				ctx = new Tuple<string, List<string>>(ctx.Item1, ctx.Item2.Distinct().ToList());
				var matcho = (from r in ctx.Item2 where XsdUsageDict(ctx.Item1).ContainsKey(r) && XsdUsageDict(ctx.Item1)[r] == "notused" select XsdUsageDict(ctx.Item1)[r]).ToList().Count;
				var all = (from r in ctx.Item2 where XsdUsageDict(ctx.Item1).ContainsKey(r) select r).ToList().Count;
				return matcho > 0 && all == matcho || all == 0 && matcho == 0;
			});
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication", (context, xsd, nsmgr) => context.Select("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication", nsmgr));
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CompleteNumber' must occur exactly 1 times.", (context, xsd, nsmgr) => context.Select("ram:CompleteNumber", nsmgr).Count == 1);
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID", (context, xsd, nsmgr) => context.Select("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID", nsmgr));
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:URIID' is marked as not used in the given context.", (context, xsd, nsmgr) => {
				Tuple<string, List<string>> ctx = GetCrossContext(context, "ApplicableHeaderTradeAgreement", "BuyerTaxRepresentativeTradeParty", "DefinedTradeContact", "TelephoneUniversalCommunication", "URIID");
				Tuple<string, List<string>> xsdctx = GetCrossContextXsd("ApplicableHeaderTradeAgreement", "BuyerTaxRepresentativeTradeParty", "DefinedTradeContact", "TelephoneUniversalCommunication", "URIID");
				ctx.Item2.AddRange(xsdctx.Item2);
				ctx = new Tuple<string, List<string>>(ctx.Item1, ctx.Item2.Distinct().ToList());
				var matcho = (from r in ctx.Item2 where XsdUsageDict(ctx.Item1).ContainsKey(r) && XsdUsageDict(ctx.Item1)[r] == "notused" select XsdUsageDict(ctx.Item1)[r]).ToList().Count;
				var all = (from r in ctx.Item2 where XsdUsageDict(ctx.Item1).ContainsKey(r) select r).ToList().Count;
				return matcho > 0 && all == matcho || all == 0 && matcho == 0;
			});
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:Description", (context, xsd, nsmgr) => context.Select("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:Description", nsmgr));
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:Description' is marked as not used in the given context.", (context, xsd, nsmgr) => {
				Tuple<string, List<string>> ctx = GetCrossContext(context, "ApplicableHeaderTradeAgreement", "BuyerTaxRepresentativeTradeParty", "Description");
				Tuple<string, List<string>> xsdctx = GetCrossContextXsd("ApplicableHeaderTradeAgreement", "BuyerTaxRepresentativeTradeParty", "Description");
				ctx.Item2.AddRange(xsdctx.Item2);
				ctx = new Tuple<string, List<string>>(ctx.Item1, ctx.Item2.Distinct().ToList());
				var matcho = (from r in ctx.Item2 where XsdUsageDict(ctx.Item1).ContainsKey(r) && XsdUsageDict(ctx.Item1)[r] == "notused" select XsdUsageDict(ctx.Item1)[r]).ToList().Count;
				var all = (from r in ctx.Item2 where XsdUsageDict(ctx.Item1).ContainsKey(r) select r).ToList().Count;
				return matcho > 0 && all == matcho || all == 0 && matcho == 0;
			});
		}

		/// <summary>
		/// Registers rules on P82 for the tax representative's global ID, ID, postal addresses,
		/// legal organization and tax registration. The code checks compare values against lists
		/// taken from xsd and fail whenever xsd is null.
		/// </summary>
		private void Pattern82_Part10()
		{
			CompiledRule rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:GlobalID", (context, xsd, nsmgr) => context.Select("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:GlobalID", nsmgr));
			// The let binds codeValue11, but the check below reads the attribute again itself.
			// Both expressions must be changed together.
			rule.AddLet("codeValue11", (context, xsd, nsmgr) => context.SelectSingleNode("@schemeID", nsmgr)?.Value);
			// A missing @schemeID is reported here as its own fatal result, separate from the code
			// check that follows.
			rule.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", (context, xsd, nsmgr) => context.Select("@schemeID", nsmgr).Count > 0);
			rule.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", (context, xsd, nsmgr) => {
				// SelectSingleNode returns null when the attribute is absent, and ?. turns that
				// into a null value before Contains is called.
				string codeValue11 = context.SelectSingleNode("@schemeID", nsmgr)?.Value;
				// Four keys address the list here, while the CountryID lookups below use three or
				// four. The key count must match the path as the indexer expects it.
				return xsd != null && xsd["BuyerTaxRepresentativeTradeParty", "GlobalID", "schemeID"].Codes.Contains(codeValue11);
			});
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:ID", (context, xsd, nsmgr) => context.Select("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:ID", nsmgr));
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", (context, xsd, nsmgr) => {
				Tuple<string, List<string>> ctx = GetCrossContext(context, "ApplicableHeaderTradeAgreement", "BuyerTaxRepresentativeTradeParty", "ID");
				Tuple<string, List<string>> xsdctx = GetCrossContextXsd("ApplicableHeaderTradeAgreement", "BuyerTaxRepresentativeTradeParty", "ID");
				ctx.Item2.AddRange(xsdctx.Item2);
				ctx = new Tuple<string, List<string>>(ctx.Item1, ctx.Item2.Distinct().ToList());
				var matcho = (from r in ctx.Item2 where XsdUsageDict(ctx.Item1).ContainsKey(r) && XsdUsageDict(ctx.Item1)[r] == "notused" select XsdUsageDict(ctx.Item1)[r]).ToList().Count;
				var all = (from r in ctx.Item2 where XsdUsageDict(ctx.Item1).ContainsKey(r) select r).ToList().Count;
				return matcho > 0 && all == matcho || all == 0 && matcho == 0;
			});
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:PostalTradeAddress", (context, xsd, nsmgr) => context.Select("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:PostalTradeAddress", nsmgr));
			// Exactly one CountryID is required, and the code check on that element then runs once
			// per address.
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", (context, xsd, nsmgr) => context.Select("ram:CountryID", nsmgr).Count == 1);
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", (context, xsd, nsmgr) => context.Select("ram:CountrySubDivisionName", nsmgr).Count <= 1);
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:PostalTradeAddress/ram:CountryID", (context, xsd, nsmgr) => context.Select("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:PostalTradeAddress/ram:CountryID", nsmgr));
			// context.Value is the node's string value. Surrounding whitespace is not trimmed
			// here, so a padded country code is compared as written.
			rule.AddLet("codeValue10", (context, xsd, nsmgr) => context.Value);
			rule.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", (context, xsd, nsmgr) => {
				string codeValue10 = context.Value;
				// A null xsd short-circuits the check to false and reports the code as not
				// allowed, even for a valid value.
				return xsd != null && xsd["BuyerTaxRepresentativeTradeParty", "PostalTradeAddress", "CountryID"].Codes.Contains(codeValue10);
			});
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:PostalTradeAddress/ram:PostcodeCode", (context, xsd, nsmgr) => context.Select("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:PostalTradeAddress/ram:PostcodeCode", nsmgr));
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", (context, xsd, nsmgr) => {
				Tuple<string, List<string>> ctx = GetCrossContext(context, "ApplicableHeaderTradeAgreement", "BuyerTaxRepresentativeTradeParty", "PostalTradeAddress", "PostcodeCode");
				Tuple<string, List<string>> xsdctx = GetCrossContextXsd("ApplicableHeaderTradeAgreement", "BuyerTaxRepresentativeTradeParty", "PostalTradeAddress", "PostcodeCode");
				ctx.Item2.AddRange(xsdctx.Item2);
				ctx = new Tuple<string, List<string>>(ctx.Item1, ctx.Item2.Distinct().ToList());
				// Attribute keys are formed as the element key plus "@listID". all still counts
				// the plain element keys, so the check passes only when every known element key
				// has a matching "notused" attribute entry. For example, all=2 with one attribute
				// entry gives matcho=1 and fails.
				var matcho = (from r in ctx.Item2 where XsdUsageDict(ctx.Item1).ContainsKey(r + "@listID") && XsdUsageDict(ctx.Item1)[r + "@listID"] == "notused" select XsdUsageDict(ctx.Item1)[r + "@listID"]).ToList().Count;
				// If no plain element key is known but attribute keys are "notused", then all=0
				// and matcho>0, and neither branch of the return holds.
				var all = (from r in ctx.Item2 where XsdUsageDict(ctx.Item1).ContainsKey(r) select r).ToList().Count;
				return matcho > 0 && all == matcho || all == 0 && matcho == 0;
			});
			// This repeats the @listID test on the same rule with "@listVersionID". The two checks
			// run independently, so each can warn on its own.
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", (context, xsd, nsmgr) => {
				Tuple<string, List<string>> ctx = GetCrossContext(context, "ApplicableHeaderTradeAgreement", "BuyerTaxRepresentativeTradeParty", "PostalTradeAddress", "PostcodeCode");
				Tuple<string, List<string>> xsdctx = GetCrossContextXsd("ApplicableHeaderTradeAgreement", "BuyerTaxRepresentativeTradeParty", "PostalTradeAddress", "PostcodeCode");
				ctx.Item2.AddRange(xsdctx.Item2);
				ctx = new Tuple<string, List<string>>(ctx.Item1, ctx.Item2.Distinct().ToList());
				// Here all is computed before the attribute count. The order has no effect because
				// neither query changes the list.
				var all = (from r in ctx.Item2 where XsdUsageDict(ctx.Item1).ContainsKey(r) select r).ToList().Count;
				var matchv = (from r in ctx.Item2 where XsdUsageDict(ctx.Item1).ContainsKey(r + "@listVersionID") && XsdUsageDict(ctx.Item1)[r + "@listVersionID"] == "notused" select XsdUsageDict(ctx.Item1)[r + "@listVersionID"]).ToList().Count;
				return matchv > 0 && all == matchv || all == 0 && matchv == 0;
			});
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:SpecifiedLegalOrganization/ram:ID", (context, xsd, nsmgr) => context.Select("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:SpecifiedLegalOrganization/ram:ID", nsmgr));
			// The name codeValue12 is bound on this rule only. The same pattern of a let plus a
			// re-read of the attribute applies as for codeValue11.
			rule.AddLet("codeValue12", (context, xsd, nsmgr) => context.SelectSingleNode("@schemeID", nsmgr)?.Value);
			// Unlike GlobalID, this rule has no separate required-attribute check, so a missing
			// @schemeID reaches Contains as null.
			rule.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", (context, xsd, nsmgr) => {
				string codeValue12 = context.SelectSingleNode("@schemeID", nsmgr)?.Value;
				return xsd != null && xsd["BuyerTaxRepresentativeTradeParty", "SpecifiedLegalOrganization", "ID", "schemeID"].Codes.Contains(codeValue12);
			});
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress", (context, xsd, nsmgr) => context.Select("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress", nsmgr));
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountryID' must occur exactly 1 times.", (context, xsd, nsmgr) => context.Select("ram:CountryID", nsmgr).Count == 1);
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.", (context, xsd, nsmgr) => context.Select("ram:CountrySubDivisionName", nsmgr).Count <= 1);
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:CountryID", (context, xsd, nsmgr) => context.Select("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:CountryID", nsmgr));
			// The name codeValue10 is reused from the earlier CountryID rule. The two rules are
			// registered separately, and each check reads context.Value directly.
			rule.AddLet("codeValue10", (context, xsd, nsmgr) => context.Value);
			rule.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CountryID' is not allowed.", (context, xsd, nsmgr) => {
				string codeValue10 = context.Value;
				// This four-key path includes SpecifiedLegalOrganization, so this list is looked
				// up separately from the representative's own address list.
				return xsd != null && xsd["BuyerTaxRepresentativeTradeParty", "SpecifiedLegalOrganization", "PostalTradeAddress", "CountryID"].Codes.Contains(codeValue10);
			});
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:PostcodeCode", (context, xsd, nsmgr) => context.Select("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:PostcodeCode", nsmgr));
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID' marked as not used in the given context.", (context, xsd, nsmgr) => {
				// The segments add SpecifiedLegalOrganization. The keys therefore differ from the
				// earlier PostcodeCode rule, even though the counting is the same.
				Tuple<string, List<string>> ctx = GetCrossContext(context, "ApplicableHeaderTradeAgreement", "BuyerTaxRepresentativeTradeParty", "SpecifiedLegalOrganization", "PostalTradeAddress", "PostcodeCode");
				Tuple<string, List<string>> xsdctx = GetCrossContextXsd("ApplicableHeaderTradeAgreement", "BuyerTaxRepresentativeTradeParty", "SpecifiedLegalOrganization", "PostalTradeAddress", "PostcodeCode");
				ctx.Item2.AddRange(xsdctx.Item2);
				ctx = new Tuple<string, List<string>>(ctx.Item1, ctx.Item2.Distinct().ToList());
				var matcho = (from r in ctx.Item2 where XsdUsageDict(ctx.Item1).ContainsKey(r + "@listID") && XsdUsageDict(ctx.Item1)[r + "@listID"] == "notused" select XsdUsageDict(ctx.Item1)[r + "@listID"]).ToList().Count;
				var all = (from r in ctx.Item2 where XsdUsageDict(ctx.Item1).ContainsKey(r) select r).ToList().Count;
				return matcho > 0 && all == matcho || all == 0 && matcho == 0;
			});
			rule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID' marked as not used in the given context.", (context, xsd, nsmgr) => {
				Tuple<string, List<string>> ctx = GetCrossContext(context, "ApplicableHeaderTradeAgreement", "BuyerTaxRepresentativeTradeParty", "SpecifiedLegalOrganization", "PostalTradeAddress", "PostcodeCode");
				Tuple<string, List<string>> xsdctx = GetCrossContextXsd("ApplicableHeaderTradeAgreement", "BuyerTaxRepresentativeTradeParty", "SpecifiedLegalOrganization", "PostalTradeAddress", "PostcodeCode");
				ctx.Item2.AddRange(xsdctx.Item2);
				ctx = new Tuple<string, List<string>>(ctx.Item1, ctx.Item2.Distinct().ToList());
				var all = (from r in ctx.Item2 where XsdUsageDict(ctx.Item1).ContainsKey(r) select r).ToList().Count;
				var matchv = (from r in ctx.Item2 where XsdUsageDict(ctx.Item1).ContainsKey(r + "@listVersionID") && XsdUsageDict(ctx.Item1)[r + "@listVersionID"] == "notused" select XsdUsageDict(ctx.Item1)[r + "@listVersionID"]).ToList().Count;
				return matchv > 0 && all == matchv || all == 0 && matchv == 0;
			});
			rule = P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:SpecifiedTaxRegistration", (context, xsd, nsmgr) => context.Select("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTaxRepresentativeTradeParty/ram:SpecifiedTaxRegistration", nsmgr));
			// A tax registration must have exactly one ID. Line 32 already requires exactly one
			// SpecifiedTaxRegistration per representative.
			rule.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' must occur exactly 1 times.", (context, xsd, nsmgr) => context.Select("ram:ID", nsmgr).Count == 1);
		}
	}
}
