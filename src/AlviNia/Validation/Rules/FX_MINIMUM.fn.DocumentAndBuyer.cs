/*
 * Holds the expression bodies of a validation rule set over a cross-industry invoice XML tree,
 * each method taking the evaluation context and returning a sequence as a List<object>. Most
 * methods spell out an XPath-style path through rsm, ram and udt elements and either return the
 * selected nodes, compare a count with one, or compare the path with the empty string. Four
 * methods test a code variable against an enumeration in FACTUR-X_MINIMUM_codedb.xml, filtering
 * through predicate methods held in delegate fields that are created on first use. Absolute paths
 * start at the document root while relative ones start at the context item, so which node the
 * caller supplies as context decides what the relative checks read.
 */
namespace AlviNia.Validation.Rules {
	using System;
	using System.Collections.Generic;
	using System.Xml.XPath;
	internal partial class FX_MINIMUM : CompiledRuleSet {
		internal sealed partial class fn {
			/// <summary>
			/// Mirrors the XPath test
			/// ExchangedDocumentContext/GuidelineSpecifiedDocumentContextParameter/ID != ''
			/// relative to the context item; under general comparison an absent ID has nothing to
			/// compare and yields false, so an absent element and an empty one both fail.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gxj(EvalContext context) {
				return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ExchangedDocumentContext", "rsm", null), context, "child", "name", "GuidelineSpecifiedDocumentContextParameter", "ram", null), context, "child", "name", "ID", "ram", null), RT.S(""));
			}

			/// <summary>
			/// Mirrors ExchangedDocument/ID != '' under the context item; the comparison is
			/// existential, so two IDs where only one is non-empty still pass, and uniqueness is
			/// left to the count checks such as gxz.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gxk(EvalContext context) {
				return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ExchangedDocument", "rsm", null), context, "child", "name", "ID", "ram", null), RT.S(""));
			}

			/// <summary>
			/// Tests that the issue date string is non-empty, but only DateTimeString children
			/// whose format attribute equals the string '102' take part; one with another format,
			/// or none, is dropped by the predicate and the result is false as if the element were
			/// missing.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gxl(EvalContext context) {
				// Keeps the IssueDateTime nodes so the filtered DateTimeString step below can be
				// applied to them.
				List<object> issueDateTime = RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ExchangedDocument", "rsm", null), context, "child", "name", "IssueDateTime", "ram", null);
				// The predicate delegate is built on the first call and stored in the field fth,
				// so later evaluations reuse it; it wraps gxm as reached through eud.
				if (fth == null) {
					fth = new XFunc(eud.gxm);
				}

				return RT.Cmp("!=", false, RT.Axis(issueDateTime, context, "child", "name", "DateTimeString", "udt", new XFunc[] { fth }), RT.S(""));
			}

			/// <summary>
			/// Predicate for gxl, evaluated with each DateTimeString as context item: compares its
			/// unprefixed format attribute with the string literal '102', so a missing attribute
			/// gives false.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gxm(EvalContext context) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null), RT.S("102"));
			}

			/// <summary>
			/// Mirrors ExchangedDocument/TypeCode != '' under the context item; an absent TypeCode
			/// and an empty one both give false.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gxn(EvalContext context) {
				return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ExchangedDocument", "rsm", null), context, "child", "name", "TypeCode", "ram", null), RT.S(""));
			}

			/// <summary>
			/// Mirrors
			/// SupplyChainTradeTransaction/ApplicableHeaderTradeSettlement/InvoiceCurrencyCode !=
			/// '' relative to the context item; only non-emptiness is tested, not the form of the
			/// code.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gxo(EvalContext context) {
				return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceCurrencyCode", "ram", null), RT.S(""));
			}

			/// <summary>
			/// Same non-empty test for the seller's Name under ApplicableHeaderTradeAgreement; gxq
			/// differs only in the party step.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gxp(EvalContext context) {
				return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "Name", "ram", null), RT.S(""));
			}

			/// <summary>
			/// Buyer counterpart of gxp; a buyer with several Name children passes as soon as one
			/// of them is non-empty.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gxq(EvalContext context) {
				return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "Name", "ram", null), RT.S(""));
			}

			/// <summary>
			/// Selects every SellerTradeParty/PostalTradeAddress anywhere in the document, since
			/// the path starts at the root and steps through descendant-or-self::node(); the
			/// context item does not narrow it.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gxr(EvalContext context) {
				return RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null);
			}

			/// <summary>
			/// Same document-wide path extended to CountryID and compared with ''; one non-empty
			/// CountryID anywhere makes the whole test true, even if other seller addresses lack
			/// one.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gxs(EvalContext context) {
				return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "CountryID", "ram", null), RT.S(""));
			}

			/// <summary>
			/// Selects
			/// /rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement
			/// from the root; the union with an empty sequence adds no nodes, and the result is
			/// empty when the root element has another name.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gxt(EvalContext context) {
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Mirrors not(SellerTradeParty/DefinedTradeContact/PersonName and
			/// SellerTradeParty/DefinedTradeContact/DepartmentName), so it fails only when both
			/// exist; each side is its own path, so the two names may sit in different contacts.
			/// Example: PersonName present and DepartmentName absent gives false inside, which
			/// not() turns into true.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gxu(EvalContext context) {
				// C# && skips the DepartmentName path when no PersonName exists, which cannot
				// change the outcome because the conjunction is already false.
				bool hasPersonAndDepartment = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "PersonName", "ram", null))
					&& RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "DepartmentName", "ram", null));
				// The combined bool is handed to the not function as its single argument sequence,
				// so the inversion happens there rather than with the C# ! operator.
				return RT.Call(context, "not", new List<object>[] { RT.B(hasPersonAndDepartment) });
			}

			/// <summary>
			/// Buyer version of gxu with the same rule: false only when the buyer's contacts hold
			/// both a PersonName and a DepartmentName.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gxv(EvalContext context) {
				bool hasPersonAndDepartment = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "PersonName", "ram", null))
					&& RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "DepartmentName", "ram", null));
				return RT.Call(context, "not", new List<object>[] { RT.B(hasPersonAndDepartment) });
			}

			/// <summary>
			/// Requires exactly one SellerTradeParty child of the context item; the count is
			/// compared with the integer one, so zero and two both fail.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gxw(EvalContext context) {
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "SellerTradeParty", "ram", null) }), RT.I(decimal.One));
			}

			/// <summary>
			/// Buyer counterpart of gxw with the same exactly-one rule.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gxx(EvalContext context) {
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "BuyerTradeParty", "ram", null) }), RT.I(decimal.One));
			}

			/// <summary>
			/// Selects /rsm:CrossIndustryInvoice/rsm:ExchangedDocument from the root; the empty
			/// operand of the union contributes nothing.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gxy(EvalContext context) {
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocument", "rsm", null), RT.Empty() });
			}

			/// <summary>
			/// Exactly one ID child of the context item; unlike gxk this counts nodes, so an empty
			/// ID still counts and two IDs fail.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gxz(EvalContext context) {
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null) }), RT.I(decimal.One));
			}

			/// <summary>
			/// Exactly one TypeCode child of the context item, counted whatever its text.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gya(EvalContext context) {
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null) }), RT.I(decimal.One));
			}

			/// <summary>
			/// Selects the ExchangedDocument/ID node by absolute path; the result is empty when the
			/// document lacks it.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gyb(EvalContext context) {
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocument", "rsm", null), context, "child", "name", "ID", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Returns the unprefixed schemeID attribute of the context item, an empty sequence
			/// when it has none.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gyc(EvalContext context) {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Absolute path down to IssueDateTime/udt:DateTimeString without the format filter gxl
			/// applies, so every DateTimeString there is returned whatever its format.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gyd(EvalContext context) {
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocument", "rsm", null), context, "child", "name", "IssueDateTime", "ram", null), context, "child", "name", "DateTimeString", "udt", null), RT.Empty() });
			}

			/// <summary>
			/// Returns the unprefixed format attribute of the context item.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gye(EvalContext context) {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
			}

			/// <summary>
			/// Same expression as gye; each is a separate entry point, so changing one leaves the
			/// other as it is.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gyf(EvalContext context) {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
			}

			/// <summary>
			/// Code-list check for the variable codeValue3: an empty value passes, otherwise the
			/// value must equal the value attribute of an enumeration inside the cl element with id
			/// 3. Example: codeValue3 = 'X' passes only if such an enumeration with value 'X'
			/// exists.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gyg(EvalContext context) {
				// Starts true so the empty-string case needs no lookup and returns true.
				bool valid = true;
				// string-length of the variable is compared with zero; only a non-empty value
				// leads to opening the code database.
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue3") }), RT.I(decimal.Zero)))) {
					// Opens the code database by file name through the document function and steps
					// to its unprefixed codedb child.
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_MINIMUM_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
					// Both predicates are created once into fuc and fud and reused by later calls;
					// the cl step takes gyh and the enumeration step takes gyi.
					if (fuc == null) {
						fuc = new XFunc(eud.gyh);
					}

					// Keeps only cl elements whose id attribute equals 3, through gyh.
					List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { fuc });
					if (fud == null) {
						fud = new XFunc(eud.gyi);
					}

					// The effective boolean value is true when at least one matching enumeration
					// exists, so duplicates in the code list make no difference.
					valid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { fud }));
				}

				return RT.B(valid);
			}

			/// <summary>
			/// Predicate for gyg: compares the cl element's id attribute with the integer 3 rather
			/// than with a string.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gyh(EvalContext context) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(3L)));
			}

			/// <summary>
			/// Predicate for gyg: the enumeration's value attribute must equal the variable
			/// codeValue3, read from the evaluation context at each call.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gyi(EvalContext context) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue3"));
			}

			/// <summary>
			/// Selects the ExchangedDocument/TypeCode node by absolute path; the union with an
			/// empty sequence adds nothing.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gyj(EvalContext context) {
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocument", "rsm", null), context, "child", "name", "TypeCode", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Returns the context item unchanged; gyy builds the same expression.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gyk(EvalContext context) {
				return RT.Dot(context);
			}

			/// <summary>
			/// Same code-list lookup as gyg, but for codeValue2 and the cl element with id 2, using
			/// fuh and fui with gym and gyn.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gyl(EvalContext context) {
				bool valid = true;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue2") }), RT.I(decimal.Zero)))) {
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_MINIMUM_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
					// Created once; each lookup has its own pair of predicate fields, so gyl never
					// reuses the delegates of gyg.
					if (fuh == null) {
						fuh = new XFunc(eud.gym);
					}

					List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { fuh });
					if (fui == null) {
						fui = new XFunc(eud.gyn);
					}

					valid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { fui }));
				}

				return RT.B(valid);
			}

			/// <summary>
			/// Predicate for gyl: id attribute equal to the integer 2.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gym(EvalContext context) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(2L)));
			}

			/// <summary>
			/// Predicate for gyl: value attribute equal to codeValue2.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gyn(EvalContext context) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue2"));
			}

			/// <summary>
			/// Selects /rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext from the root.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gyo(EvalContext context) {
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocumentContext", "rsm", null), RT.Empty() });
			}

			/// <summary>
			/// At most one BusinessProcessSpecifiedDocumentContextParameter child: the comparison
			/// is &lt;= 1, so this parameter may be absent, unlike the guideline one checked by
			/// gyq.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gyp(EvalContext context) {
				return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "BusinessProcessSpecifiedDocumentContextParameter", "ram", null) }), RT.I(decimal.One));
			}

			/// <summary>
			/// Exactly one GuidelineSpecifiedDocumentContextParameter child of the context item;
			/// absence fails.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gyq(EvalContext context) {
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "GuidelineSpecifiedDocumentContextParameter", "ram", null) }), RT.I(decimal.One));
			}

			/// <summary>
			/// Selects the BusinessProcessSpecifiedDocumentContextParameter element by absolute
			/// path; empty when that optional element is absent.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gyr(EvalContext context) {
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocumentContext", "rsm", null), context, "child", "name", "BusinessProcessSpecifiedDocumentContextParameter", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Exactly one ID child; same expression as gxz, gyw and gzm, each applied to whatever
			/// context item its caller supplies.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gys(EvalContext context) {
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null) }), RT.I(decimal.One));
			}

			/// <summary>
			/// Absolute path to the business-process parameter's ID.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gyt(EvalContext context) {
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocumentContext", "rsm", null), context, "child", "name", "BusinessProcessSpecifiedDocumentContextParameter", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// schemeID attribute of the context item, same expression as gyc.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gyu(EvalContext context) {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Absolute path to the guideline parameter element.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gyv(EvalContext context) {
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocumentContext", "rsm", null), context, "child", "name", "GuidelineSpecifiedDocumentContextParameter", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Exactly one ID child of the context item.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gyw(EvalContext context) {
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null) }), RT.I(decimal.One));
			}

			/// <summary>
			/// Absolute path to the guideline parameter's ID, the node gxj tests for a non-empty
			/// value relative to the context.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gyx(EvalContext context) {
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "ExchangedDocumentContext", "rsm", null), context, "child", "name", "GuidelineSpecifiedDocumentContextParameter", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Returns the context item as it is.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gyy(EvalContext context) {
				return RT.Dot(context);
			}

			/// <summary>
			/// Third copy of the code-list lookup, for codeValue1 and the cl element with id 1,
			/// through fuv and fuw with gza and gzb; an empty codeValue1 passes without opening the
			/// code database.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gyz(EvalContext context) {
				bool valid = true;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue1") }), RT.I(decimal.Zero)))) {
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_MINIMUM_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
					if (fuv == null) {
						fuv = new XFunc(eud.gza);
					}

					List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { fuv });
					if (fuw == null) {
						fuw = new XFunc(eud.gzb);
					}

					valid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { fuw }));
				}

				return RT.B(valid);
			}

			/// <summary>
			/// Predicate for gyz: id attribute equal to the integer 1.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gza(EvalContext context) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(decimal.One));
			}

			/// <summary>
			/// Predicate for gyz: value attribute equal to codeValue1.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gzb(EvalContext context) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue1"));
			}

			/// <summary>
			/// schemeID attribute of the context item.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gzc(EvalContext context) {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Selects BuyerOrderReferencedDocument under the header trade agreement by absolute
			/// path.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gzd(EvalContext context) {
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerOrderReferencedDocument", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Exactly one IssuerAssignedID child of the context item.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gze(EvalContext context) {
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "IssuerAssignedID", "ram", null) }), RT.I(decimal.One));
			}

			/// <summary>
			/// Absolute path to BuyerOrderReferencedDocument/IssuerAssignedID.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gzf(EvalContext context) {
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerOrderReferencedDocument", "ram", null), context, "child", "name", "IssuerAssignedID", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// schemeID attribute of the context item.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gzg(EvalContext context) {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Absolute path to the BuyerTradeParty element.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gzh(EvalContext context) {
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTradeParty", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Exactly one Name child; complements gxq, which only checks that some Name is
			/// non-empty.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gzi(EvalContext context) {
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "Name", "ram", null) }), RT.I(decimal.One));
			}

			/// <summary>
			/// Absolute path to the buyer's PostalTradeAddress; unlike gxr for the seller, it is
			/// anchored at the CrossIndustryInvoice root rather than searched document-wide.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gzj(EvalContext context) {
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Returns the result of the true function called with no arguments, a test that holds
			/// for any context item.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gzk(EvalContext context) {
				return RT.Call(context, "true", new List<object>[] {  });
			}

			/// <summary>
			/// Absolute path to the buyer's SpecifiedLegalOrganization.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gzl(EvalContext context) {
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Exactly one ID child of the context item.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gzm(EvalContext context) {
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null) }), RT.I(decimal.One));
			}

			/// <summary>
			/// Absolute path to the buyer's legal organization ID.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gzn(EvalContext context) {
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// schemeID attribute of the context item.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gzo(EvalContext context) {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Fourth code-list lookup, for codeValue4 against the cl element with id 4 through fvl
			/// and fvm; an empty value is accepted without a lookup, and a non-empty one passes
			/// only when a matching enumeration exists.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gzp(EvalContext context) {
				bool valid = true;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue4") }), RT.I(decimal.Zero)))) {
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_MINIMUM_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
					if (fvl == null) {
						fvl = new XFunc(eud.gzq);
					}

					List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { fvl });
					if (fvm == null) {
						fvm = new XFunc(eud.gzr);
					}

					valid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { fvm }));
				}

				return RT.B(valid);
			}

			/// <summary>
			/// Predicate for gzp: id attribute equal to the integer 4.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gzq(EvalContext context) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(new decimal(4L)));
			}

			/// <summary>
			/// Predicate for gzp: value attribute equal to codeValue4.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialNameAttribute()]
			internal List<object> gzr(EvalContext context) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue4"));
			}
		}
	}
}
