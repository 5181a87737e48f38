/*
 * Holds the compiled path selections and tests of validation rules for delivery-related references
 * in a CrossIndustryInvoice. It covers the ultimate customer order reference under
 * ApplicableHeaderTradeAgreement, and the actual delivery event, delivery note and despatch advice
 * under ApplicableHeaderTradeDelivery. Most methods either select nodes along a fixed path from
 * the document root, or evaluate a test against the context node taken from RT.Dot. Three methods
 * check a code value against an external code database file. Those checks read the variables
 * codeValue3 or codeValue17 from the EvalContext and share lazily created XFunc predicate fields
 * with each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlviNia.Validation;

namespace AlviNia.Validation.Rules {
	internal partial class FX_EXTENDED : CompiledRuleSet {
		#pragma warning disable 109
		internal sealed partial class ft {
			/// <summary>
			/// Compares the value attribute of the context node with the variable codeValue17. It
			/// has the same shape as yje and yka, the enumeration predicates used by the code-list
			/// checks, so it fits a code-database enumeration element as its context.
			/// </summary>
			internal List<object> yia(EvalContext context) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue17"));
			}
			/// <summary>
			/// Walks from the document root one child step at a time, matching both local name and
			/// prefix, down to the customer order reference's IssuerAssignedID. If an element is
			/// absent at any level, every later step gets no input and the result is empty. The
			/// union with RT.Empty adds no nodes.
			/// </summary>
			internal List<object> yib(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "UltimateCustomerOrderReferencedDocument", "ram", null), context, "child", "name", "IssuerAssignedID", "ram", null), RT.Empty());
			}
			/// <summary>
			/// Returns the schemeID attribute of the context node. When the element has no such
			/// attribute, the result is an empty list rather than an empty string.
			/// </summary>
			internal List<object> yic(EvalContext context) {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}
			/// <summary>
			/// Selects the LineID children of the ultimate customer order reference. It uses the
			/// same five-step path as yib, with only the last name changed.
			/// </summary>
			internal List<object> yid(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "UltimateCustomerOrderReferencedDocument", "ram", null), context, "child", "name", "LineID", "ram", null), RT.Empty());
			}
			/// <summary>
			/// Calls true() with no arguments, so any node tested here passes regardless of its
			/// content. Every other true() method in this file behaves the same way.
			/// </summary>
			internal List<object> yie(EvalContext context) {
				return RT.Call(context, "true", new List<object>[0]);
			}
			/// <summary>
			/// Selects the Name children of the ultimate customer order reference.
			/// </summary>
			internal List<object> yif(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "UltimateCustomerOrderReferencedDocument", "ram", null), context, "child", "name", "Name", "ram", null), RT.Empty());
			}
			internal List<object> yig(EvalContext context) {
				return RT.Call(context, "true", new List<object>[0]);
			}
			/// <summary>
			/// Selects the ReferenceTypeCode children of the ultimate customer order reference.
			/// </summary>
			internal List<object> yih(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "UltimateCustomerOrderReferencedDocument", "ram", null), context, "child", "name", "ReferenceTypeCode", "ram", null), RT.Empty());
			}
			internal List<object> yii(EvalContext context) {
				return RT.Call(context, "true", new List<object>[0]);
			}
			/// <summary>
			/// Selects the TypeCode children of the ultimate customer order reference. The name
			/// must match exactly, so ReferenceTypeCode elements are not picked up here.
			/// </summary>
			internal List<object> yij(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "UltimateCustomerOrderReferencedDocument", "ram", null), context, "child", "name", "TypeCode", "ram", null), RT.Empty());
			}
			internal List<object> yik(EvalContext context) {
				return RT.Call(context, "true", new List<object>[0]);
			}
			/// <summary>
			/// Selects the URIID children of the ultimate customer order reference. This is the
			/// last element checked under ApplicableHeaderTradeAgreement.
			/// </summary>
			internal List<object> yil(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "UltimateCustomerOrderReferencedDocument", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty());
			}
			internal List<object> yim(EvalContext context) {
				return RT.Call(context, "true", new List<object>[0]);
			}
			/// <summary>
			/// Selects the ActualDeliverySupplyChainEvent element itself. The path has only four
			/// steps because the event, not one of its children, is the context for the test in
			/// yio.
			/// </summary>
			internal List<object> yin(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ActualDeliverySupplyChainEvent", "ram", null), RT.Empty());
			}
			/// <summary>
			/// Requires exactly one OccurrenceDateTime child of the context node. For example, an
			/// event with none gives a count of 0 and fails, and one with two gives 2 and also
			/// fails.
			/// </summary>
			internal List<object> yio(EvalContext context) {
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "OccurrenceDateTime", "ram", null) }), RT.I(1));
			}
			/// <summary>
			/// Goes two levels below the event, through OccurrenceDateTime, to a DateTimeString in
			/// the udt prefix. The delivery note and despatch advice dates at yiz and yjv use the
			/// qdt prefix instead, so the two kinds of dates are not interchangeable here.
			/// </summary>
			internal List<object> yip(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ActualDeliverySupplyChainEvent", "ram", null), context, "child", "name", "OccurrenceDateTime", "ram", null), context, "child", "name", "DateTimeString", "udt", null), RT.Empty());
			}
			/// <summary>
			/// Returns the format attribute of the context node. yir is identical, and so are yja,
			/// yjb, yjw and yjx.
			/// </summary>
			internal List<object> yiq(EvalContext context) {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
			}
			internal List<object> yir(EvalContext context) {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
			}
			/// <summary>
			/// Checks a code against code list 3 of the code database. An empty value passes, while
			/// a non-empty value passes only if the list contains it. The result is wrapped by RT.B
			/// into the same List&lt;object&gt; shape that the other methods return.
			/// </summary>
			internal List<object> yis(EvalContext context) {
				bool isValid;
				// Tests for an empty string with string-length = 0. If codeValue3 is empty, the
				// branch below is skipped, the document is never loaded, and the check succeeds.
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue3") }), RT.I(0)))) {
					// Loads FACTUR-X_EXTENDED_codedb.xml through the document() call and steps to
					// its codedb child. The file name is resolved by the runtime, not by this
					// method.
					List<object> codedb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
					// Creates the predicate delegate only once and keeps it in rlf, so later calls
					// reuse the same XFunc instead of allocating a new one.
					if (rlf == null) {
						rlf = new XFunc(nps.yit);
					}
					// Keeps only the cl elements that satisfy yit, meaning those whose id
					// attribute equals 3.
					List<object> codeLists = RT.Axis(codedb, context, "child", "name", "cl", "", new XFunc[] { rlf });
					if (rlg == null) {
						rlg = new XFunc(nps.yiu);
					}
					// The check succeeds when at least one enumeration under the chosen list has a
					// value equal to codeValue3. For example, with codeValue3 = "ABC", a list
					// holding an enumeration with value "ABC" gives a non-empty selection, so EBV
					// is true. A list without it gives an empty selection and false.
					isValid = RT.EBV(RT.Axis(codeLists, context, "child", "name", "enumeration", "", new XFunc[] { rlg }));
				} else {
					isValid = true;
				}
				return RT.B(isValid);
			}
			/// <summary>
			/// Compares the id attribute with the integer 3. An element without an id attribute
			/// supplies an empty operand to the comparison.
			/// </summary>
			internal List<object> yit(EvalContext context) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(3));
			}
			/// <summary>
			/// Compares the enumeration's value attribute with codeValue3. This must stay in step
			/// with the variable tested for emptiness in yis.
			/// </summary>
			internal List<object> yiu(EvalContext context) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue3"));
			}
			/// <summary>
			/// Selects the DeliveryNoteReferencedDocument element, which is the context for the
			/// count test in yiw.
			/// </summary>
			internal List<object> yiv(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "DeliveryNoteReferencedDocument", "ram", null), RT.Empty());
			}
			/// <summary>
			/// Requires exactly one IssuerAssignedID child under each delivery note reference. Zero
			/// children and duplicate children both fail.
			/// </summary>
			internal List<object> yiw(EvalContext context) {
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "IssuerAssignedID", "ram", null) }), RT.I(1));
			}
			/// <summary>
			/// Selects the AttachmentBinaryObject children of the delivery note reference.
			/// </summary>
			internal List<object> yix(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "DeliveryNoteReferencedDocument", "ram", null), context, "child", "name", "AttachmentBinaryObject", "ram", null), RT.Empty());
			}
			internal List<object> yiy(EvalContext context) {
				return RT.Call(context, "true", new List<object>[0]);
			}
			/// <summary>
			/// Selects the DateTimeString of the delivery note's FormattedIssueDateTime. The last
			/// step matches the qdt prefix.
			/// </summary>
			internal List<object> yiz(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "DeliveryNoteReferencedDocument", "ram", null), context, "child", "name", "FormattedIssueDateTime", "ram", null), context, "child", "name", "DateTimeString", "qdt", null), RT.Empty());
			}
			internal List<object> yja(EvalContext context) {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
			}
			internal List<object> yjb(EvalContext context) {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
			}
			/// <summary>
			/// Uses the same logic as yis, but checks code list 17 against codeValue17 and caches
			/// its predicates in rlp and rlq. An empty codeValue17 returns true without loading the
			/// database.
			/// </summary>
			internal List<object> yjc(EvalContext context) {
				bool isValid;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue17") }), RT.I(0)))) {
					List<object> codedb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
					// Creates the delegate lazily and caches it in rlp, mirroring rlf in yis. Each
					// check keeps its own pair of fields.
					if (rlp == null) {
						rlp = new XFunc(nps.yjd);
					}
					List<object> codeLists = RT.Axis(codedb, context, "child", "name", "cl", "", new XFunc[] { rlp });
					if (rlq == null) {
						rlq = new XFunc(nps.yje);
					}
					// EBV of the filtered enumeration selection, so one matching entry in list 17
					// is enough to pass.
					isValid = RT.EBV(RT.Axis(codeLists, context, "child", "name", "enumeration", "", new XFunc[] { rlq }));
				} else {
					isValid = true;
				}
				return RT.B(isValid);
			}
			/// <summary>
			/// Accepts only the cl element whose id equals 17.
			/// </summary>
			internal List<object> yjd(EvalContext context) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(17));
			}
			/// <summary>
			/// Matches an enumeration whose value equals codeValue17. It is identical to yia and
			/// yka.
			/// </summary>
			internal List<object> yje(EvalContext context) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue17"));
			}
			/// <summary>
			/// Selects the IssuerAssignedID of the delivery note reference. yjg then reads its
			/// schemeID attribute.
			/// </summary>
			internal List<object> yjf(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "DeliveryNoteReferencedDocument", "ram", null), context, "child", "name", "IssuerAssignedID", "ram", null), RT.Empty());
			}
			internal List<object> yjg(EvalContext context) {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}
			/// <summary>
			/// Selects the LineID children of the delivery note reference.
			/// </summary>
			internal List<object> yjh(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "DeliveryNoteReferencedDocument", "ram", null), context, "child", "name", "LineID", "ram", null), RT.Empty());
			}
			internal List<object> yji(EvalContext context) {
				return RT.Call(context, "true", new List<object>[0]);
			}
			/// <summary>
			/// Selects the Name children of the delivery note reference.
			/// </summary>
			internal List<object> yjj(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "DeliveryNoteReferencedDocument", "ram", null), context, "child", "name", "Name", "ram", null), RT.Empty());
			}
			internal List<object> yjk(EvalContext context) {
				return RT.Call(context, "true", new List<object>[0]);
			}
			/// <summary>
			/// Selects the ReferenceTypeCode children of the delivery note reference.
			/// </summary>
			internal List<object> yjl(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "DeliveryNoteReferencedDocument", "ram", null), context, "child", "name", "ReferenceTypeCode", "ram", null), RT.Empty());
			}
			internal List<object> yjm(EvalContext context) {
				return RT.Call(context, "true", new List<object>[0]);
			}
			/// <summary>
			/// Selects the TypeCode children of the delivery note reference.
			/// </summary>
			internal List<object> yjn(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "DeliveryNoteReferencedDocument", "ram", null), context, "child", "name", "TypeCode", "ram", null), RT.Empty());
			}
			internal List<object> yjo(EvalContext context) {
				return RT.Call(context, "true", new List<object>[0]);
			}
			/// <summary>
			/// Selects the URIID children of the delivery note reference.
			/// </summary>
			internal List<object> yjp(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "DeliveryNoteReferencedDocument", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty());
			}
			internal List<object> yjq(EvalContext context) {
				return RT.Call(context, "true", new List<object>[0]);
			}
			/// <summary>
			/// Selects the DespatchAdviceReferencedDocument element. From here on, the delivery
			/// note checks are repeated with this element name in the fourth step.
			/// </summary>
			internal List<object> yjr(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "DespatchAdviceReferencedDocument", "ram", null), RT.Empty());
			}
			/// <summary>
			/// Requires exactly one IssuerAssignedID child under each despatch advice reference,
			/// using the same count = 1 rule as yiw.
			/// </summary>
			internal List<object> yjs(EvalContext context) {
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "IssuerAssignedID", "ram", null) }), RT.I(1));
			}
			/// <summary>
			/// Selects the AttachmentBinaryObject children of the despatch advice reference.
			/// </summary>
			internal List<object> yjt(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "DespatchAdviceReferencedDocument", "ram", null), context, "child", "name", "AttachmentBinaryObject", "ram", null), RT.Empty());
			}
			internal List<object> yju(EvalContext context) {
				return RT.Call(context, "true", new List<object>[0]);
			}
			/// <summary>
			/// Selects the qdt DateTimeString of the despatch advice's FormattedIssueDateTime.
			/// </summary>
			internal List<object> yjv(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "DespatchAdviceReferencedDocument", "ram", null), context, "child", "name", "FormattedIssueDateTime", "ram", null), context, "child", "name", "DateTimeString", "qdt", null), RT.Empty());
			}
			internal List<object> yjw(EvalContext context) {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
			}
			internal List<object> yjx(EvalContext context) {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
			}
			/// <summary>
			/// Repeats yjc for the despatch advice date, using list 17 and codeValue17 with the
			/// cache fields rml and rmm. Because it reads the same variable, a value accepted by
			/// yjc is accepted here as well.
			/// </summary>
			internal List<object> yjy(EvalContext context) {
				bool isValid;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue17") }), RT.I(0)))) {
					List<object> codedb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
					if (rml == null) {
						rml = new XFunc(nps.yjz);
					}
					// Narrows the code lists to the one whose id is 17, using the predicate cached
					// in rml.
					List<object> codeLists = RT.Axis(codedb, context, "child", "name", "cl", "", new XFunc[] { rml });
					if (rmm == null) {
						rmm = new XFunc(nps.yka);
					}
					// Is true only when list 17 contains an enumeration whose value equals
					// codeValue17.
					isValid = RT.EBV(RT.Axis(codeLists, context, "child", "name", "enumeration", "", new XFunc[] { rmm }));
				} else {
					isValid = true;
				}
				return RT.B(isValid);
			}
			/// <summary>
			/// Compares the cl element's id with 17, as yjd does.
			/// </summary>
			internal List<object> yjz(EvalContext context) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(17));
			}
			/// <summary>
			/// Compares the enumeration value with codeValue17, as yje does.
			/// </summary>
			internal List<object> yka(EvalContext context) {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue17"));
			}
			/// <summary>
			/// Selects the IssuerAssignedID of the despatch advice reference. ykc then reads its
			/// schemeID.
			/// </summary>
			internal List<object> ykb(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "DespatchAdviceReferencedDocument", "ram", null), context, "child", "name", "IssuerAssignedID", "ram", null), RT.Empty());
			}
			/// <summary>
			/// Returns the schemeID attribute, which is empty when the attribute is absent.
			/// </summary>
			internal List<object> ykc(EvalContext context) {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}
			/// <summary>
			/// Selects the LineID children of the despatch advice reference.
			/// </summary>
			internal List<object> ykd(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "DespatchAdviceReferencedDocument", "ram", null), context, "child", "name", "LineID", "ram", null), RT.Empty());
			}
			internal List<object> yke(EvalContext context) {
				return RT.Call(context, "true", new List<object>[0]);
			}
			/// <summary>
			/// Selects the Name children of the despatch advice reference.
			/// </summary>
			internal List<object> ykf(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "DespatchAdviceReferencedDocument", "ram", null), context, "child", "name", "Name", "ram", null), RT.Empty());
			}
			internal List<object> ykg(EvalContext context) {
				return RT.Call(context, "true", new List<object>[0]);
			}
			/// <summary>
			/// Selects the ReferenceTypeCode children of the despatch advice reference.
			/// </summary>
			internal List<object> ykh(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "DespatchAdviceReferencedDocument", "ram", null), context, "child", "name", "ReferenceTypeCode", "ram", null), RT.Empty());
			}
			internal List<object> yki(EvalContext context) {
				return RT.Call(context, "true", new List<object>[0]);
			}
			/// <summary>
			/// Selects the TypeCode children of the despatch advice reference. This is the last
			/// path in the file.
			/// </summary>
			internal List<object> ykj(EvalContext context) {
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "DespatchAdviceReferencedDocument", "ram", null), context, "child", "name", "TypeCode", "ram", null), RT.Empty());
			}
			/// <summary>
			/// Passes every selected node unconditionally through true().
			/// </summary>
			internal List<object> ykk(EvalContext context) {
				return RT.Call(context, "true", new List<object>[0]);
			}
		}
		#pragma warning restore 109
	}
}
