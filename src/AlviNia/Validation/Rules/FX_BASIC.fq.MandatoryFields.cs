/*
 * Checks an invoice XML tree for mandatory fields and for consistent tax categories, using rsm,
 * ram and udt element prefixes. Each method builds an XPath-style path by chaining RT.Axis steps
 * from either the current context node (RT.Dot) or the document root (RT.Root). It returns a
 * List<object> that holds either a node selection (mmq, mms) or a boolean. Step filters are
 * separate methods wrapped in XFunc delegates, which are created on first use, cached in fields
 * and passed to RT.Axis. The methods share no other state and can be called in any order. The two
 * tax rules count ApplicableTradeTax and CategoryTradeTax entries by CategoryCode across the whole
 * document.
 */
using AlviNia.Validation;
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Schema;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_BASIC : CompiledRuleSet
	{
		internal sealed partial class fq
		{
			[SpecialName]
			internal List<object> mmi(EvalContext context)
			{
				// The general "!=" comparison against "" holds only when some selected ID has
				// non-empty text. A missing element gives an empty selection and fails the check,
				// just as an empty ID does.
				return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ExchangedDocumentContext", "rsm", null), context, "child", "name", "GuidelineSpecifiedDocumentContextParameter", "ram", null), context, "child", "name", "ID", "ram", null), RT.S(""));
			}

			[SpecialName]
			internal List<object> mmj(EvalContext context)
			{
				// Every step starts at the context node, not the root, so the result depends on
				// where the caller positions the context before evaluating.
				return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ExchangedDocument", "rsm", null), context, "child", "name", "ID", "ram", null), RT.S(""));
			}

			[SpecialName]
			internal List<object> mmk(EvalContext context)
			{
				// IssueDateTime is selected first so that the format filter applies only to its
				// DateTimeString children.
				List<object> issueDateTime = RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ExchangedDocument", "rsm", null), context, "child", "name", "IssueDateTime", "ram", null);
				// The filter drops any DateTimeString whose format is not "102" before the
				// emptiness test. A value with format "203" therefore leaves the selection empty
				// and the rule fails. The ?? assignment creates the delegate once and reuses it on
				// later calls.
				List<object> dateTimeString = RT.Axis(issueDateTime, context, "child", "name", "DateTimeString", "udt", new XFunc[]
				{
					kmb ?? (kmb = new XFunc(jpd.HasFormat102))
				});
				return RT.Cmp("!=", false, dateTimeString, RT.S(""));
			}

			[SpecialName]
			internal List<object> HasFormat102(EvalContext context)
			{
				// Runs with each candidate DateTimeString as context. It reads the unprefixed
				// format attribute and matches the literal "102"; a missing attribute gives false.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null), RT.S("102"));
			}

			[SpecialName]
			internal List<object> mmm(EvalContext context)
			{
				// TypeCode passes only when at least one such element exists with non-empty text.
				return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ExchangedDocument", "rsm", null), context, "child", "name", "TypeCode", "ram", null), RT.S(""));
			}

			[SpecialName]
			internal List<object> mmn(EvalContext context)
			{
				// InvoiceCurrencyCode is read under the header settlement only, so a currency
				// stated elsewhere does not satisfy this check.
				return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "InvoiceCurrencyCode", "ram", null), RT.S(""));
			}

			[SpecialName]
			internal List<object> mmo(EvalContext context)
			{
				// Seller Name must exist under the header agreement with non-empty text.
				return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "Name", "ram", null), RT.S(""));
			}

			[SpecialName]
			internal List<object> mmp(EvalContext context)
			{
				// Buyer counterpart of mmo, following the same path through
				// ApplicableHeaderTradeAgreement.
				return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "Name", "ram", null), RT.S(""));
			}

			[SpecialName]
			internal List<object> mmq(EvalContext context)
			{
				// Returns a node selection, not a boolean: every seller PostalTradeAddress
				// anywhere in the document, found through descendant-or-self from the root
				// whatever the current context node is.
				return RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null);
			}

			[SpecialName]
			internal List<object> mmr(EvalContext context)
			{
				// Also starts at the root rather than at a node picked by mmq. It is true when any
				// seller address in the document has a non-empty CountryID, so two seller
				// addresses, one with CountryID "DE" and one without, still give true.
				return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "CountryID", "ram", null), RT.S(""));
			}

			[SpecialName]
			internal List<object> mms(EvalContext context)
			{
				// Buyer counterpart of mmq, again searched from the root.
				return RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null);
			}

			[SpecialName]
			internal List<object> mmt(EvalContext context)
			{
				// Buyer counterpart of mmr. Any buyer address with a non-empty CountryID satisfies
				// it.
				return RT.Cmp("!=", false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "CountryID", "ram", null), RT.S(""));
			}

			[SpecialName]
			internal List<object> mmu(EvalContext context)
			{
				List<object> seller = RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTradeParty", "ram", null);
				// The numeric predicate from FirstSellerCommunication keeps only the first
				// URIUniversalCommunication, so later entries are never inspected.
				List<object> firstCommunication = RT.Axis(seller, context, "child", "name", "URIUniversalCommunication", "ram", new XFunc[]
				{
					kml ?? (kml = new XFunc(jpd.FirstSellerCommunication))
				});
				List<object> schemeId = RT.Axis(RT.Axis(firstCommunication, context, "child", "name", "URIID", "ram", null), context, "attribute", "name", "schemeID", "", null);
				// normalize-space makes a whitespace-only schemeID count as empty. The second
				// operand lets the rule pass when the seller has no URIUniversalCommunication at
				// all, and C# || skips it whenever the schemeID test already holds. With no
				// communication element, the first test is false and not(...) is true, giving
				// true. With one whose schemeID is "  ", both are false.
				bool valid = RT.EBV(RT.Cmp("!=", false, RT.Call(context, "normalize-space", new List<object>[] { schemeId }), RT.S("")))
					|| RT.EBV(RT.Call(context, "not", new List<object>[]
					{
						RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null)
					}));
				return RT.B(valid);
			}

			[SpecialName]
			internal List<object> FirstSellerCommunication(EvalContext context)
			{
				// The number 1 used as a step predicate acts as a position filter, as XPath [1]
				// does, so it does not depend on the context node.
				return RT.I(decimal.One);
			}

			[SpecialName]
			internal List<object> mmw(EvalContext context)
			{
				List<object> buyer = RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTradeParty", "ram", null);
				// Mirrors mmu for the buyer: only the first URIUniversalCommunication is kept.
				List<object> firstCommunication = RT.Axis(buyer, context, "child", "name", "URIUniversalCommunication", "ram", new XFunc[]
				{
					kmn ?? (kmn = new XFunc(jpd.FirstBuyerCommunication))
				});
				List<object> schemeId = RT.Axis(RT.Axis(firstCommunication, context, "child", "name", "URIID", "ram", null), context, "attribute", "name", "schemeID", "", null);
				// A whitespace-only buyer schemeID fails, unless the buyer has no
				// URIUniversalCommunication.
				bool valid = RT.EBV(RT.Cmp("!=", false, RT.Call(context, "normalize-space", new List<object>[] { schemeId }), RT.S("")))
					|| RT.EBV(RT.Call(context, "not", new List<object>[]
					{
						RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null)
					}));
				return RT.B(valid);
			}

			[SpecialName]
			internal List<object> FirstBuyerCommunication(EvalContext context)
			{
				return RT.I(decimal.One);
			}

			[SpecialName]
			internal List<object> mmy(EvalContext context)
			{
				// Collects standard-rated ("S") tax entries on line settlements anywhere in the
				// document.
				List<object> lineStandardTaxes = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[]
				{
					kmp ?? (kmp = new XFunc(jpd.IsStandardRatedLineTax))
				});
				List<object> lineCount = RT.Call(context, "count", new List<object>[] { lineStandardTaxes });
				List<object> headerStandardTaxes = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[]
				{
					kmq ?? (kmq = new XFunc(jpd.IsStandardRatedHeaderTax))
				});
				// The line and header "S" counts together must reach 2, or there must be no line
				// "S" tax at all. One line S plus one header S gives 1+1=2 and passes. A line S
				// with no header S gives 1 and fails. Two line S and no header S gives 2 and also
				// passes. The not() selects the same line taxes again through its own cached
				// delegate.
				bool lineCheck = RT.EBV(RT.Cmp(">=", false, RT.Arith("+", lineCount, RT.Call(context, "count", new List<object>[] { headerStandardTaxes })), RT.I(new decimal(2L))))
					|| RT.EBV(RT.Call(context, "not", new List<object>[]
					{
						RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[]
						{
							kmr ?? (kmr = new XFunc(jpd.IsStandardRatedLineTaxForAbsence))
						})
					}));
				bool valid;
				// If the line condition fails, the category condition is never evaluated and the
				// rule returns false.
				if (RT.EBV(RT.B(lineCheck)))
				{
					List<object> categoryStandardTaxes = RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "CategoryTradeTax", "ram", new XFunc[]
					{
						kms ?? (kms = new XFunc(jpd.IsStandardRatedCategoryTax))
					});
					List<object> categoryCount = RT.Call(context, "count", new List<object>[] { categoryStandardTaxes });
					List<object> headerStandardTaxesForCategory = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[]
					{
						kmt ?? (kmt = new XFunc(jpd.IsStandardRatedHeaderTaxForCategory))
					});
					// Same shape for CategoryTradeTax: the category "S" count plus the header "S"
					// count must reach 2, or there must be no category "S" entry. One category S
					// with one header S passes.
					bool categoryCheck = RT.EBV(RT.Cmp(">=", false, RT.Arith("+", categoryCount, RT.Call(context, "count", new List<object>[] { headerStandardTaxesForCategory })), RT.I(new decimal(2L))))
						|| RT.EBV(RT.Call(context, "not", new List<object>[]
						{
							RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "CategoryTradeTax", "ram", new XFunc[]
							{
								kmu ?? (kmu = new XFunc(jpd.IsStandardRatedCategoryTaxForAbsence))
							})
						}));
					// RT.B followed by RT.EBV round-trips the C# bool unchanged.
					valid = RT.EBV(RT.B(categoryCheck));
				}
				else
				{
					valid = false;
				}
				return RT.B(valid);
			}

			/// <summary>
			/// Six predicates share this body: true when any CategoryCode child of the candidate
			/// tax element equals "S". Each is bound to its own delegate field at one filter site
			/// in mmy, so editing one changes only that site.
			/// </summary>
			[SpecialName]
			internal List<object> IsStandardRatedLineTax(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("S"));
			}

			[SpecialName]
			internal List<object> IsStandardRatedHeaderTax(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("S"));
			}

			[SpecialName]
			internal List<object> IsStandardRatedLineTaxForAbsence(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("S"));
			}

			[SpecialName]
			internal List<object> IsStandardRatedCategoryTax(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("S"));
			}

			[SpecialName]
			internal List<object> IsStandardRatedHeaderTaxForCategory(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("S"));
			}

			[SpecialName]
			internal List<object> IsStandardRatedCategoryTaxForAbsence(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("S"));
			}

			[SpecialName]
			internal List<object> mnf(EvalContext context)
			{
				List<object> headerZeroTaxes = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[]
				{
					kmw ?? (kmw = new XFunc(jpd.IsZeroRatedHeaderTax))
				});
				// This flag is true only when both the header and the line "Z" counts are zero. &&
				// skips counting line taxes when the header already has a "Z" tax.
				bool noLineZeroTaxes = RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { headerZeroTaxes }), RT.I(decimal.Zero)))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
					{
						RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[]
						{
							kmx ?? (kmx = new XFunc(jpd.IsZeroRatedLineTax))
						})
					}), RT.I(decimal.Zero)));
				// Adding the category count makes noZeroTaxes mean that there is no "Z" tax among
				// header, line or category entries.
				bool noZeroTaxes = RT.EBV(RT.B(noLineZeroTaxes))
					&& RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
					{
						RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "CategoryTradeTax", "ram", new XFunc[]
						{
							kmy ?? (kmy = new XFunc(jpd.IsZeroRatedCategoryTax))
						})
					}), RT.I(decimal.Zero)));
				bool valid;
				// A document with no "Z" tax anywhere skips every further check and passes.
				if (!RT.EBV(RT.B(noZeroTaxes)))
				{
					List<object> headerZeroTaxesForCount = RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[]
					{
						kmz ?? (kmz = new XFunc(jpd.IsZeroRatedHeaderTaxForCount))
					});
					bool consistent;
					// When "Z" taxes are present, exactly one header "Z" tax is required, so zero
					// or two header entries fail.
					if (RT.EBV(RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { headerZeroTaxesForCount }), RT.I(decimal.One))))
					{
						// The single header "Z" also needs a line "Z" tax or a category "Z" tax.
						// The category set is read only when no line match exists. One header Z
						// with one CategoryTradeTax Z and no line Z gives true. One header Z alone
						// gives false.
						bool anyZeroTax = RT.EBV(RT.Call(context, "exists", new List<object>[]
							{
								RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), context, "child", "name", "ApplicableTradeTax", "ram", new XFunc[]
								{
									kna ?? (kna = new XFunc(jpd.IsZeroRatedLineTaxForExistence))
								})
							}))
							|| RT.EBV(RT.Call(context, "exists", new List<object>[]
							{
								RT.Axis(RT.Axis(RT.Root(context), context, "descendant-or-self", "kind", "node", "", null), context, "child", "name", "CategoryTradeTax", "ram", new XFunc[]
								{
									knb ?? (knb = new XFunc(jpd.IsZeroRatedCategoryTaxForExistence))
								})
							}));
						consistent = RT.EBV(RT.B(anyZeroTax));
					}
					else
					{
						consistent = false;
					}
					valid = RT.EBV(RT.B(consistent));
				}
				else
				{
					valid = true;
				}
				return RT.B(valid);
			}

			[SpecialName]
			internal List<object> IsZeroRatedHeaderTax(EvalContext context)
			{
				// Six predicates for mnf share this body: true when any CategoryCode child equals
				// "Z". Each feeds one filter site through its own cached delegate field.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
			}

			[SpecialName]
			internal List<object> IsZeroRatedLineTax(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
			}

			[SpecialName]
			internal List<object> IsZeroRatedCategoryTax(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
			}

			[SpecialName]
			internal List<object> IsZeroRatedHeaderTaxForCount(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
			}

			[SpecialName]
			internal List<object> IsZeroRatedLineTaxForExistence(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
			}

			[SpecialName]
			internal List<object> IsZeroRatedCategoryTaxForExistence(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
			}
		}
	}
}
