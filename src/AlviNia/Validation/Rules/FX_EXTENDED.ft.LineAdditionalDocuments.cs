/*
 * Builds XPath-style checks for trade line items of a CrossIndustryInvoice. Each path method
 * starts at the document root and walks CrossIndustryInvoice, SupplyChainTradeTransaction and
 * IncludedSupplyChainTradeLineItem, then one or more child elements, to select the nodes a rule
 * applies to. Short methods work on the current node from RT.Dot, returning it, one of its
 * attributes, or a count comparison over its children. Each code-list check reads a variable
 * holding a code value and passes when that value is blank. Otherwise it looks the value up among
 * the enumeration entries of the cl element with a given numeric id in
 * FACTUR-X_EXTENDED_codedb.xml, using id and value filter delegates that are stored in fields on
 * first use and reused afterwards.
 */
namespace AlviNia.Validation.Rules
{
	using System.Collections.Generic;

	internal partial class FX_EXTENDED : CompiledRuleSet
	{
		internal sealed partial class ft
		{
			/// <summary>
			/// Selects every LineStatusReasonCode under the AssociatedDocumentLineDocument of each
			/// trade line item, one child step per element name with its rsm or ram prefix. A line
			/// that lacks any element along the way adds nothing to the result.
			/// </summary>
			internal List<object> aabf(EvalContext context)
			{
				// The path result goes to RT.Union together with RT.Empty(), the same shape every
				// path method in this class uses.
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "LineStatusReasonCode", "ram", null), RT.Empty() });
			}

			internal List<object> aabg(EvalContext context)
			{
				// Returns the current context node unchanged.
				return RT.Dot(context);
			}

			/// <summary>
			/// Passes when codeValue7 is an empty string. Otherwise it passes only if the cl
			/// element with id 7 in the code database has an enumeration whose value attribute
			/// equals codeValue7. For example, a three-character codeValue7 takes the lookup
			/// branch, and if no enumeration matches, the result is false.
			/// </summary>
			internal List<object> aabh(EvalContext context)
			{
				bool valid;
				// The string length is compared with decimal 0, and the negated effective boolean
				// value means the lookup runs only for a non-empty value.
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue7") }), RT.I(0m))))
				{
					// The code database is requested through the document function on every
					// non-blank evaluation, and only the filter delegates are cached. Its codedb,
					// cl and enumeration elements are matched with an empty prefix, unlike the rsm
					// and ram elements of the invoice.
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
					// The id filter is created on the first call and kept in ter, so later
					// evaluations reuse the same delegate.
					if (ter == null)
					{
						ter = new XFunc(nps.aabi);
					}
					// Keeps only the cl elements whose id attribute equals 7, as tested by the
					// delegate in ter.
					List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { ter });
					if (tes == null)
					{
						// The value filter is cached in tes the same way as the id filter.
						tes = new XFunc(nps.aabj);
					}
					// A non-empty set of matching enumeration elements gives true through its
					// effective boolean value, and an empty set gives false.
					valid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { tes }));
				}
				else
				{
					// A blank code skips the lookup and counts as valid, so this check never
					// rejects an empty value.
					valid = true;
				}
				// RT.B wraps the bool into the List<object> form that every method here returns.
				return RT.B(valid);
			}

			/// <summary>
			/// Predicate for cl elements, comparing the id attribute of the current element with 7.
			/// </summary>
			internal List<object> aabi(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(7m));
			}

			/// <summary>
			/// Predicate for enumeration elements: their value attribute must equal the codeValue7
			/// variable.
			/// </summary>
			internal List<object> aabj(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue7"));
			}

			/// <summary>
			/// Returns the listID attribute of the current node, which is an empty set when the
			/// node has none.
			/// </summary>
			internal List<object> aabk(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null);
			}

			/// <summary>
			/// Returns the listVersionID attribute of the current node, which is empty when it is
			/// absent.
			/// </summary>
			internal List<object> aabl(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "listVersionID", "", null);
			}

			/// <summary>
			/// Selects every ParentLineID under the AssociatedDocumentLineDocument of each trade
			/// line item.
			/// </summary>
			internal List<object> aabm(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "AssociatedDocumentLineDocument", "ram", null), context, "child", "name", "ParentLineID", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// Returns the schemeID attribute of the current node.
			/// </summary>
			internal List<object> aabn(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Selects every AdditionalReferencedDocument under the SpecifiedLineTradeAgreement of
			/// each trade line item.
			/// </summary>
			internal List<object> aabo(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), context, "child", "name", "AdditionalReferencedDocument", "ram", null), RT.Empty() });
			}

			/// <summary>
			/// True only when the current node has exactly one IssuerAssignedID child, so zero
			/// children and two children both fail.
			/// </summary>
			internal List<object> aabp(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "IssuerAssignedID", "ram", null) }), RT.I(1m));
			}

			/// <summary>
			/// True only when the current node has exactly one TypeCode child.
			/// </summary>
			internal List<object> aabq(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "TypeCode", "ram", null) }), RT.I(1m));
			}

			/// <summary>
			/// Allows at most one Name child: a count of zero passes and a count of two fails.
			/// </summary>
			internal List<object> aabr(EvalContext context)
			{
				return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "Name", "ram", null) }), RT.I(1m));
			}

			/// <summary>
			/// Allows at most one AttachmentBinaryObject child, and having none also passes.
			/// </summary>
			internal List<object> aabs(EvalContext context)
			{
				return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "AttachmentBinaryObject", "ram", null) }), RT.I(1m));
			}

			/// <summary>
			/// Goes one step below AdditionalReferencedDocument to select every
			/// AttachmentBinaryObject of each trade line item.
			/// </summary>
			internal List<object> aabt(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), context, "child", "name", "AdditionalReferencedDocument", "ram", null), context, "child", "name", "AttachmentBinaryObject", "ram", null), RT.Empty() });
			}

			internal List<object> aabu(EvalContext context)
			{
				// Returns the mimeCode attribute of the current node.
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "mimeCode", "", null);
			}

			/// <summary>
			/// This returns the mimeCode attribute node, the same as aabu. When
			/// it is compared as codeValue19, the string value of the node is used.
			/// </summary>
			internal List<object> aabv(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "mimeCode", "", null);
			}

			/// <summary>
			/// Follows the same pattern as aabh but uses codeValue19 and the cl element with id 19.
			/// A blank value passes; otherwise the value must appear as an enumeration value in
			/// that list. The id and value delegates are cached in tfg and tfh.
			/// </summary>
			internal List<object> aabw(EvalContext context)
			{
				bool valid;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue19") }), RT.I(0m))))
				{
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
					if (tfg == null)
					{
						tfg = new XFunc(nps.aabx);
					}
					// Keeps only the cl elements whose id attribute equals 19, as tested by the
					// delegate in tfg.
					List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { tfg });
					if (tfh == null)
					{
						tfh = new XFunc(nps.aaby);
					}
					valid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { tfh }));
				}
				else
				{
					valid = true;
				}
				return RT.B(valid);
			}

			/// <summary>
			/// Predicate that matches cl elements whose id attribute equals 19.
			/// </summary>
			internal List<object> aabx(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(19m));
			}

			/// <summary>
			/// Predicate that matches enumeration elements whose value attribute equals
			/// codeValue19.
			/// </summary>
			internal List<object> aaby(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue19"));
			}

			internal List<object> aabz(EvalContext context)
			{
				// Returns the filename attribute of the current node.
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "filename", "", null);
			}

			/// <summary>
			/// Selects the DateTimeString inside the FormattedIssueDateTime of each line's
			/// referenced documents. It is the only path here whose last step uses the qdt prefix.
			/// </summary>
			internal List<object> aaca(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), context, "child", "name", "AdditionalReferencedDocument", "ram", null), context, "child", "name", "FormattedIssueDateTime", "ram", null), context, "child", "name", "DateTimeString", "qdt", null), RT.Empty() });
			}

			internal List<object> aacb(EvalContext context)
			{
				// Returns the format attribute of the current node.
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
			}

			/// <summary>
			/// This returns the format attribute node, the same as aacb. A missing
			/// attribute gives an empty set.
			/// </summary>
			internal List<object> aacc(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
			}

			/// <summary>
			/// Code-list check for codeValue17 against the cl element with id 17. A blank value
			/// passes; otherwise the value needs a matching enumeration. Its delegates are cached
			/// in tfn and tfo.
			/// </summary>
			internal List<object> aacd(EvalContext context)
			{
				bool valid;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue17") }), RT.I(0m))))
				{
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
					if (tfn == null)
					{
						tfn = new XFunc(nps.aace);
					}
					List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { tfn });
					if (tfo == null)
					{
						tfo = new XFunc(nps.aacf);
					}
					valid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { tfo }));
				}
				else
				{
					valid = true;
				}
				return RT.B(valid);
			}

			internal List<object> aace(EvalContext context)
			{
				// Predicate that matches cl elements whose id attribute equals 17.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(17m));
			}

			internal List<object> aacf(EvalContext context)
			{
				// Predicate that matches enumeration elements whose value attribute equals
				// codeValue17.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue17"));
			}

			/// <summary>
			/// Selects every IssuerAssignedID of the additional referenced documents on each trade
			/// line item.
			/// </summary>
			internal List<object> aacg(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), context, "child", "name", "AdditionalReferencedDocument", "ram", null), context, "child", "name", "IssuerAssignedID", "ram", null), RT.Empty() });
			}

			internal List<object> aach(EvalContext context)
			{
				// Returns the schemeID attribute of the current node.
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Selects every LineID of the additional referenced documents on each trade line item.
			/// </summary>
			internal List<object> aaci(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), context, "child", "name", "AdditionalReferencedDocument", "ram", null), context, "child", "name", "LineID", "ram", null), RT.Empty() });
			}

			internal List<object> aacj(EvalContext context)
			{
				// Returns the schemeID attribute of the current node.
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}

			/// <summary>
			/// Selects every ReferenceTypeCode of the additional referenced documents on each trade
			/// line item.
			/// </summary>
			internal List<object> aack(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), context, "child", "name", "AdditionalReferencedDocument", "ram", null), context, "child", "name", "ReferenceTypeCode", "ram", null), RT.Empty() });
			}

			internal List<object> aacl(EvalContext context)
			{
				// Returns the current context node unchanged.
				return RT.Dot(context);
			}

			/// <summary>
			/// Code-list check for codeValue20 against the cl element with id 20. A blank value
			/// passes; otherwise the value needs a matching enumeration. Its delegates are cached
			/// in tfw and tfx.
			/// </summary>
			internal List<object> aacm(EvalContext context)
			{
				bool valid;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue20") }), RT.I(0m))))
				{
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
					if (tfw == null)
					{
						tfw = new XFunc(nps.aacn);
					}
					List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { tfw });
					if (tfx == null)
					{
						tfx = new XFunc(nps.aaco);
					}
					valid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { tfx }));
				}
				else
				{
					valid = true;
				}
				return RT.B(valid);
			}

			internal List<object> aacn(EvalContext context)
			{
				// Predicate that matches cl elements whose id attribute equals 20.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(20m));
			}

			internal List<object> aaco(EvalContext context)
			{
				// Predicate that matches enumeration elements whose value attribute equals
				// codeValue20.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue20"));
			}

			/// <summary>
			/// Selects every TypeCode of the additional referenced documents on each trade line
			/// item.
			/// </summary>
			internal List<object> aacp(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), context, "child", "name", "AdditionalReferencedDocument", "ram", null), context, "child", "name", "TypeCode", "ram", null), RT.Empty() });
			}

			internal List<object> aacq(EvalContext context)
			{
				// Returns the current context node unchanged.
				return RT.Dot(context);
			}

			/// <summary>
			/// Code-list check for codeValue18 against the cl element with id 18. A blank value
			/// passes; otherwise the value needs a matching enumeration. Its delegates are cached
			/// in tgb and tgc.
			/// </summary>
			internal List<object> aacr(EvalContext context)
			{
				bool valid;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue18") }), RT.I(0m))))
				{
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
					if (tgb == null)
					{
						tgb = new XFunc(nps.aacs);
					}
					List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { tgb });
					if (tgc == null)
					{
						tgc = new XFunc(nps.aact);
					}
					valid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { tgc }));
				}
				else
				{
					valid = true;
				}
				return RT.B(valid);
			}

			internal List<object> aacs(EvalContext context)
			{
				// Predicate that matches cl elements whose id attribute equals 18.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(18m));
			}

			internal List<object> aact(EvalContext context)
			{
				// Predicate that matches enumeration elements whose value attribute equals
				// codeValue18.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue18"));
			}

			/// <summary>
			/// Selects every URIID of the additional referenced documents on each trade line item.
			/// </summary>
			internal List<object> aacu(EvalContext context)
			{
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), context, "child", "name", "AdditionalReferencedDocument", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty() });
			}

			internal List<object> aacv(EvalContext context)
			{
				// Returns the schemeID attribute of the current node.
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}

			internal List<object> aacw(EvalContext context)
			{
				// Selects every ApplicableTradeDeliveryTerms under the SpecifiedLineTradeAgreement
				// of each trade line item.
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), context, "child", "name", "ApplicableTradeDeliveryTerms", "ram", null), RT.Empty() });
			}

			internal List<object> aacx(EvalContext context)
			{
				// True only when the current node has exactly one DeliveryTypeCode child.
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "DeliveryTypeCode", "ram", null) }), RT.I(1m));
			}

			internal List<object> aacy(EvalContext context)
			{
				// Selects every DeliveryTypeCode inside the delivery terms of each trade line
				// item.
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), context, "child", "name", "ApplicableTradeDeliveryTerms", "ram", null), context, "child", "name", "DeliveryTypeCode", "ram", null), RT.Empty() });
			}

			internal List<object> aacz(EvalContext context)
			{
				// Returns the current context node unchanged.
				return RT.Dot(context);
			}

			/// <summary>
			/// Code-list check for codeValue16 against the cl element with id 16. A blank value
			/// passes; otherwise the value needs a matching enumeration. Its delegates are cached
			/// in tgk and tgl.
			/// </summary>
			internal List<object> aada(EvalContext context)
			{
				bool valid;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue16") }), RT.I(0m))))
				{
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
					if (tgk == null)
					{
						tgk = new XFunc(nps.aadb);
					}
					List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { tgk });
					if (tgl == null)
					{
						tgl = new XFunc(nps.aadc);
					}
					valid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { tgl }));
				}
				else
				{
					valid = true;
				}
				return RT.B(valid);
			}

			internal List<object> aadb(EvalContext context)
			{
				// Predicate that matches cl elements whose id attribute equals 16.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(16m));
			}

			internal List<object> aadc(EvalContext context)
			{
				// Predicate that matches enumeration elements whose value attribute equals
				// codeValue16.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue16"));
			}

			internal List<object> aadd(EvalContext context)
			{
				// Selects every CountryID of the RelevantTradeLocation within each line's delivery
				// terms.
				return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), context, "child", "name", "SpecifiedLineTradeAgreement", "ram", null), context, "child", "name", "ApplicableTradeDeliveryTerms", "ram", null), context, "child", "name", "RelevantTradeLocation", "ram", null), context, "child", "name", "CountryID", "ram", null), RT.Empty() });
			}

			internal List<object> aade(EvalContext context)
			{
				// Returns the current context node unchanged.
				return RT.Dot(context);
			}

			/// <summary>
			/// Code-list check for codeValue10 against the cl element with id 10. A blank value
			/// passes; otherwise the value needs a matching enumeration.
			/// </summary>
			internal List<object> aadf(EvalContext context)
			{
				bool valid;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue10") }), RT.I(0m))))
				{
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
					// The id filter for list 10 is cached in tgp.
					if (tgp == null)
					{
						tgp = new XFunc(nps.aadg);
					}
					List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { tgp });
					// The enumeration filter is built from nps.aadh and cached in tgq, following
					// the same first-use pattern.
					if (tgq == null)
					{
						tgq = new XFunc(nps.aadh);
					}
					valid = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { tgq }));
				}
				else
				{
					valid = true;
				}
				return RT.B(valid);
			}

			/// <summary>
			/// Predicate that matches cl elements whose id attribute equals 10, used through the
			/// tgp delegate.
			/// </summary>
			internal List<object> aadg(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(10m));
			}
		}
	}
}
