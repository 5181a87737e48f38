/*
 * Evaluates Schematron rule expressions over a Cross Industry Invoice document, and each method
 * returns a sequence built with the RT runtime helpers. The path methods walk child steps from the
 * document root through CrossIndustryInvoice, SupplyChainTradeTransaction and
 * ApplicableHeaderTradeSettlement. They select nodes under the payee party, the receivable
 * accounting account and the header allowance or charge entries. The short methods work on the
 * context node carried by ctx: they read an attribute, count children, return that node, or
 * evaluate true(). Predicate methods are wrapped in XFunc delegates, cached lazily in fields, and
 * passed to RT.Axis to filter a step. Two methods look a variable up in the code list file
 * FACTUR-X_BASIC-WL_codedb.xml, and an empty value counts as passing.
 */
using System;
using System.Collections.Generic;

namespace AlviNia.Validation.Rules {
				// schematron
				partial class FX_BASICWL: CompiledRuleSet {
								internal sealed partial class fp {
												/// <summary>
												/// Predicate on a cl element of the code list file:
												/// true when its id attribute equals the number 5. It
												/// pairs with jhp the same way jhx pairs with jhy,
												/// using list 5 and the variable codeValue5.
												/// </summary>
												internal List<object> jho(EvalContext ctx) {
																return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(new decimal(5L)));
												}

												/// <summary>
												/// Predicate on an enumeration element: true when its
												/// value attribute equals the variable codeValue5. An
												/// enumeration with a different value, or with no
												/// value attribute, is filtered out.
												/// </summary>
												internal List<object> jhp(EvalContext ctx) {
																return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue5"));
												}

												internal List<object> jhq(EvalContext ctx) {
																// Each RT.Axis child step works on the nodes found
																// by the step before it, so a missing element at any
																// level leaves an empty sequence. An invoice without
																// a PayeeTradeParty therefore yields no nodes here.
																List<object> payee = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null);
																// The union with RT.Empty() contributes no nodes, so
																// the result is only the payee's ID children.
																return RT.Union(new List<object>[] { RT.Axis(payee, ctx, "child", "name", "ID", "ram", null), RT.Empty() });
												}

												/// <summary>
												/// Returns the schemeID attribute of the current
												/// context node, as a sequence that is empty when the
												/// attribute is absent.
												/// </summary>
												internal List<object> jhr(EvalContext ctx) {
																return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
												}

												internal List<object> jhs(EvalContext ctx) {
																// Same root-to-payee walk as jhq, ending at the
																// payee's PostalTradeAddress children instead of ID.
																List<object> payee = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null);
																return RT.Union(new List<object>[] { RT.Axis(payee, ctx, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty() });
												}

												/// <summary>
												/// Evaluates the XPath function true(), so this test
												/// holds for every context node it is run against.
												/// </summary>
												internal List<object> jht(EvalContext ctx) {
																return RT.Call(ctx, "true", new List<object>[0]);
												}

												internal List<object> jhu(EvalContext ctx) {
																List<object> payee = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null);
																// Two further steps, SpecifiedLegalOrganization then
																// ID. Both must exist under the payee for anything
																// to be selected.
																return RT.Union(new List<object>[] { RT.Axis(RT.Axis(payee, ctx, "child", "name", "SpecifiedLegalOrganization", "ram", null), ctx, "child", "name", "ID", "ram", null), RT.Empty() });
												}

												internal List<object> jhv(EvalContext ctx) {
																// Same schemeID attribute read as jhr, for whichever
																// node is current when this is evaluated.
																return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
												}

												/// <summary>
												/// Code list membership test for the variable
												/// codeValue6. The result is true when the value is
												/// empty, or when list 6 of the code list file
												/// contains an enumeration with exactly that value.
												/// </summary>
												internal List<object> jhw(EvalContext ctx) {
																bool found;
																// An empty codeValue6 is accepted without a lookup:
																// string-length('') is 0, so the else branch sets
																// found to true and the code list document is never
																// loaded.
																if (!RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[] { RT.Var(ctx, "codeValue6") }), RT.I(decimal.Zero)))) {
																				// Loads the code list file through the XPath
																				// document() function and steps to its codedb root
																				// element.
																				List<object> codedb = RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[] { RT.S("FACTUR-X_BASIC-WL_codedb.xml") }), ctx, null), ctx, "child", "name", "codedb", "", null);
																				// Keeps only the cl children that pass jhx, i.e.
																				// whose id equals 6. The delegate is created on the
																				// first call, stored in the field, and reused
																				// afterwards.
																				List<object> codeList = RT.Axis(codedb, ctx, "child", "name", "cl", "", new XFunc[] { ibl ?? (ibl = new XFunc(hcn.jhx)) });
																				// Effective boolean value of the matching
																				// enumeration nodes: true if at least one remains.
																				// Example: codeValue6 = 'A1' passes only if some
																				// enumeration under list 6 has value 'A1'; no match
																				// gives an empty sequence and false.
																				found = RT.EBV(RT.Axis(codeList, ctx, "child", "name", "enumeration", "", new XFunc[] { ibm ?? (ibm = new XFunc(hcn.jhy)) }));
																} else {
																				found = true;
																}
																return RT.B(found);
												}

												/// <summary>
												/// Step predicate for jhw: true for a cl element
												/// whose id attribute equals 6.
												/// </summary>
												internal List<object> jhx(EvalContext ctx) {
																return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(new decimal(6L)));
												}

												/// <summary>
												/// Step predicate for jhw: true for an enumeration
												/// whose value attribute equals codeValue6.
												/// </summary>
												internal List<object> jhy(EvalContext ctx) {
																return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue6"));
												}

												internal List<object> jhz(EvalContext ctx) {
																// Selects TradingBusinessName under the payee's
																// SpecifiedLegalOrganization; empty if either
																// element is missing.
																List<object> payee = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null);
																return RT.Union(new List<object>[] { RT.Axis(RT.Axis(payee, ctx, "child", "name", "SpecifiedLegalOrganization", "ram", null), ctx, "child", "name", "TradingBusinessName", "ram", null), RT.Empty() });
												}

												internal List<object> jia(EvalContext ctx) {
																// Constant true() test, passing for any context
																// node.
																return RT.Call(ctx, "true", new List<object>[0]);
												}

												internal List<object> jib(EvalContext ctx) {
																// Selects every SpecifiedTaxRegistration child of
																// the payee; if there are several, each one is in
																// the result.
																List<object> payee = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null);
																return RT.Union(new List<object>[] { RT.Axis(payee, ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null), RT.Empty() });
												}

												internal List<object> jic(EvalContext ctx) {
																// Constant true() test, passing for any context
																// node.
																return RT.Call(ctx, "true", new List<object>[0]);
												}

												internal List<object> jid(EvalContext ctx) {
																// Selects the payee's URIUniversalCommunication
																// children.
																List<object> payee = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "PayeeTradeParty", "ram", null);
																return RT.Union(new List<object>[] { RT.Axis(payee, ctx, "child", "name", "URIUniversalCommunication", "ram", null), RT.Empty() });
												}

												internal List<object> jie(EvalContext ctx) {
																// Constant true() test, passing for any context
																// node.
																return RT.Call(ctx, "true", new List<object>[0]);
												}

												internal List<object> jif(EvalContext ctx) {
																// Walks to the settlement's
																// ReceivableSpecifiedTradeAccountingAccount rather
																// than the payee; the union again adds nothing
																// beyond the account's ID children.
																List<object> account = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), ctx, "child", "name", "ReceivableSpecifiedTradeAccountingAccount", "ram", null);
																return RT.Union(new List<object>[] { RT.Axis(account, ctx, "child", "name", "ID", "ram", null), RT.Empty() });
												}

												internal List<object> jig(EvalContext ctx) {
																// Reads the schemeID attribute of the current node;
																// empty when absent.
																return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null);
												}

												/// <summary>
												/// Selects header SpecifiedTradeAllowanceCharge
												/// entries whose indicator is neither 'true' nor
												/// 'false', using jii as the step predicate.
												/// </summary>
												internal List<object> jih(EvalContext ctx) {
																List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
																List<object> charges = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ibw ?? (ibw = new XFunc(hcn.jii)) });
																return RT.Union(new List<object>[] { charges, RT.Empty() });
												}

												internal List<object> jii(EvalContext ctx) {
																// Both not() tests must hold, and && skips the
																// second when the first already fails. Trace:
																// Indicator 'false' makes the first comparison true,
																// so valid is false. Indicator 'true' fails the
																// second the same way. A missing Indicator makes
																// both comparisons false against an empty sequence,
																// so valid is true, as it is for any other text such
																// as '1'.
																bool valid = RT.EBV(RT.Call(ctx, "not", new List<object>[] { RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false")) }))
																				&& RT.EBV(RT.Call(ctx, "not", new List<object>[] { RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("true")) }));
																return RT.B(valid);
												}

												internal List<object> jij(EvalContext ctx) {
																// Constant true() test, passing for any context
																// node.
																return RT.Call(ctx, "true", new List<object>[0]);
												}

												/// <summary>
												/// Selects header SpecifiedTradeAllowanceCharge
												/// entries whose ChargeIndicator/Indicator equals
												/// 'false', filtered by jil.
												/// </summary>
												internal List<object> jik(EvalContext ctx) {
																List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
																List<object> allowances = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ibz ?? (ibz = new XFunc(hcn.jil)) });
																return RT.Union(new List<object>[] { allowances, RT.Empty() });
												}

												internal List<object> jil(EvalContext ctx) {
																// The comparison is true if any Indicator under
																// ChargeIndicator has the text 'false'. An entry
																// with no Indicator compares as false and is not
																// selected.
																return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
												}

												internal List<object> jim(EvalContext ctx) {
																// Cardinality test: exactly one ChargeIndicator
																// child. Example: zero or two children give counts
																// of 0 or 2, and the test fails.
																return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null) }), RT.I(decimal.One));
												}

												internal List<object> jin(EvalContext ctx) {
																// Cardinality test: exactly one ActualAmount child;
																// a count of 0 or of 2 or more fails.
																return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ActualAmount", "ram", null) }), RT.I(decimal.One));
												}

												internal List<object> jio(EvalContext ctx) {
																// Cardinality test: exactly one CategoryTradeTax
																// child; a count of 0 or of 2 or more fails.
																return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryTradeTax", "ram", null) }), RT.I(decimal.One));
												}

												internal List<object> jip(EvalContext ctx) {
																List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
																// Filters the charge entries with jiq, which applies
																// the same Indicator = 'false' test as jil but
																// through its own delegate cached in ice.
																List<object> allowances = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ice ?? (ice = new XFunc(hcn.jiq)) });
																// Takes the ActualAmount children of the filtered
																// entries.
																return RT.Union(new List<object>[] { RT.Axis(allowances, ctx, "child", "name", "ActualAmount", "ram", null), RT.Empty() });
												}

												internal List<object> jiq(EvalContext ctx) {
																// True when the entry's ChargeIndicator/Indicator
																// text equals 'false'.
																return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
												}

												internal List<object> jir(EvalContext ctx) {
																// Returns the currencyID attribute of the current
																// node, or an empty sequence when it has none.
																return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "currencyID", "", null);
												}

												internal List<object> jis(EvalContext ctx) {
																List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
																// Entries whose indicator is 'false', through jit
																// and the field ich; the result is their BasisAmount
																// children.
																List<object> allowances = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ich ?? (ich = new XFunc(hcn.jit)) });
																return RT.Union(new List<object>[] { RT.Axis(allowances, ctx, "child", "name", "BasisAmount", "ram", null), RT.Empty() });
												}

												internal List<object> jit(EvalContext ctx) {
																// True when the entry's ChargeIndicator/Indicator
																// text equals 'false'.
																return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
												}

												internal List<object> jiu(EvalContext ctx) {
																// Returns the currencyID attribute of the current
																// node; empty when absent.
																return RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "currencyID", "", null);
												}

												internal List<object> jiv(EvalContext ctx) {
																List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
																// Entries whose indicator is 'false', through jiw
																// and the field ick; the result is their
																// CategoryTradeTax children.
																List<object> allowances = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ick ?? (ick = new XFunc(hcn.jiw)) });
																return RT.Union(new List<object>[] { RT.Axis(allowances, ctx, "child", "name", "CategoryTradeTax", "ram", null), RT.Empty() });
												}

												internal List<object> jiw(EvalContext ctx) {
																// True when the entry's ChargeIndicator/Indicator
																// text equals 'false'.
																return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
												}

												internal List<object> jix(EvalContext ctx) {
																// Cardinality test: exactly one TypeCode child; a
																// count of 0 or of 2 or more fails.
																return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "TypeCode", "ram", null) }), RT.I(decimal.One));
												}

												internal List<object> jiy(EvalContext ctx) {
																// Cardinality test: exactly one CategoryCode child;
																// a count of 0 or of 2 or more fails.
																return RT.Cmp("=", false, RT.Call(ctx, "count", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null) }), RT.I(decimal.One));
												}

												internal List<object> jiz(EvalContext ctx) {
																List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
																// Entries whose indicator is 'false', through jja
																// and the field ico.
																List<object> allowances = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ico ?? (ico = new XFunc(hcn.jja)) });
																// Two steps below each filtered entry:
																// CategoryTradeTax, then its BasisAmount children.
																return RT.Union(new List<object>[] { RT.Axis(RT.Axis(allowances, ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "BasisAmount", "ram", null), RT.Empty() });
												}

												internal List<object> jja(EvalContext ctx) {
																// True when the entry's ChargeIndicator/Indicator
																// text equals 'false'.
																return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
												}

												internal List<object> jjb(EvalContext ctx) {
																// Constant true() test, passing for any context
																// node.
																return RT.Call(ctx, "true", new List<object>[0]);
												}

												internal List<object> jjc(EvalContext ctx) {
																List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
																// Entries whose indicator is 'false', through jjd
																// and the field icr; the result is
																// CategoryTradeTax/CalculatedAmount.
																List<object> allowances = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { icr ?? (icr = new XFunc(hcn.jjd)) });
																return RT.Union(new List<object>[] { RT.Axis(RT.Axis(allowances, ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CalculatedAmount", "ram", null), RT.Empty() });
												}

												internal List<object> jjd(EvalContext ctx) {
																// True when the entry's ChargeIndicator/Indicator
																// text equals 'false'.
																return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
												}

												internal List<object> jje(EvalContext ctx) {
																// Constant true() test, passing for any context
																// node.
																return RT.Call(ctx, "true", new List<object>[0]);
												}

												internal List<object> jjf(EvalContext ctx) {
																List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
																// Entries whose indicator is 'false', through jjg
																// and the field icu; the result is
																// CategoryTradeTax/CategoryCode.
																List<object> allowances = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { icu ?? (icu = new XFunc(hcn.jjg)) });
																return RT.Union(new List<object>[] { RT.Axis(RT.Axis(allowances, ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "CategoryCode", "ram", null), RT.Empty() });
												}

												internal List<object> jjg(EvalContext ctx) {
																// True when the entry's ChargeIndicator/Indicator
																// text equals 'false'.
																return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
												}

												internal List<object> jjh(EvalContext ctx) {
																// Returns the context item unchanged, as a one-item
																// sequence wherever ctx has a current node.
																return RT.Dot(ctx);
												}

												/// <summary>
												/// Same membership test as jhw, but against list 14
												/// and the variable codeValue14. An empty value
												/// passes without loading the code list file.
												/// </summary>
												internal List<object> jji(EvalContext ctx) {
																bool found;
																if (!RT.EBV(RT.Cmp("=", false, RT.Call(ctx, "string-length", new List<object>[] { RT.Var(ctx, "codeValue14") }), RT.I(decimal.Zero)))) {
																				List<object> codedb = RT.Axis(RT.Filter(RT.Call(ctx, "document", new List<object>[] { RT.S("FACTUR-X_BASIC-WL_codedb.xml") }), ctx, null), ctx, "child", "name", "codedb", "", null);
																				// Keeps only the cl children that pass jjj (id
																				// equals 14); the delegate is cached in icx after
																				// the first call.
																				List<object> codeList = RT.Axis(codedb, ctx, "child", "name", "cl", "", new XFunc[] { icx ?? (icx = new XFunc(hcn.jjj)) });
																				// True when any enumeration under list 14 has a
																				// value equal to codeValue14.
																				found = RT.EBV(RT.Axis(codeList, ctx, "child", "name", "enumeration", "", new XFunc[] { icy ?? (icy = new XFunc(hcn.jjk)) }));
																} else {
																				found = true;
																}
																return RT.B(found);
												}

												internal List<object> jjj(EvalContext ctx) {
																// Step predicate for jji: true for a cl element
																// whose id attribute equals 14.
																return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "id", "", null), RT.I(new decimal(14L)));
												}

												internal List<object> jjk(EvalContext ctx) {
																// Step predicate for jji: true for an enumeration
																// whose value attribute equals codeValue14.
																return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "value", "", null), RT.Var(ctx, "codeValue14"));
												}

												internal List<object> jjl(EvalContext ctx) {
																List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
																// Entries whose indicator is 'false', through jjm
																// and the field ida; the result is
																// CategoryTradeTax/DueDateTypeCode.
																List<object> allowances = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { ida ?? (ida = new XFunc(hcn.jjm)) });
																return RT.Union(new List<object>[] { RT.Axis(RT.Axis(allowances, ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "DueDateTypeCode", "ram", null), RT.Empty() });
												}

												internal List<object> jjm(EvalContext ctx) {
																// True when the entry's ChargeIndicator/Indicator
																// text equals 'false'.
																return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(ctx), ctx, "child", "name", "ChargeIndicator", "ram", null), ctx, "child", "name", "Indicator", "udt", null), RT.S("false"));
												}

												internal List<object> jjn(EvalContext ctx) {
																// Constant true() test, passing for any context
																// node.
																return RT.Call(ctx, "true", new List<object>[0]);
												}

												internal List<object> jjo(EvalContext ctx) {
																List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
																// Filters the header charge entries with jjp,
																// through a delegate built on first use and cached
																// in idd.
																List<object> allowances = RT.Axis(settlement, ctx, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] { idd ?? (idd = new XFunc(hcn.jjp)) });
																// Takes CategoryTradeTax/ExemptionReason below each
																// entry that passed the filter; empty when either
																// step finds nothing.
																return RT.Union(new List<object>[] { RT.Axis(RT.Axis(allowances, ctx, "child", "name", "CategoryTradeTax", "ram", null), ctx, "child", "name", "ExemptionReason", "ram", null), RT.Empty() });
												}
								}
				}
}
