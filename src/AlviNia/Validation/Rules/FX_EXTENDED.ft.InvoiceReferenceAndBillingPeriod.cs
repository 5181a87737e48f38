/*
 * Holds compiled expressions for the header settlement part of an invoice document; each method
 * takes an EvalContext and returns a List<object>. Most groups open with a method that starts at
 * RT.Root, passes a chain of child steps to RT.Axis and hands the result to RT.Union with
 * RT.Empty(). The methods after it work on the current node from RT.Dot: they compare child
 * counts, read the format or schemeID attribute, return the node itself, or call the function
 * named true. The code-list checks (yvv, ywb, ywi, ywq, yxd) read a context variable and look its
 * value up in a codedb document, but only when the variable's string-length does not compare equal
 * to zero. The only state these methods share is the filter delegates cached in static fields of
 * ft.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
		internal sealed partial class ft
		{
			/// <summary>
			/// The innermost RT.Axis call applies the first step, CrossIndustryInvoice, to RT.Root.
			/// Each outer call adds one step: SupplyChainTradeTransaction, then
			/// ApplicableHeaderTradeSettlement, then BillingSpecifiedPeriod. The first two steps
			/// carry the prefix rsm and the rest carry ram.
			/// </summary>
			internal List<object> yvo(EvalContext context)
			{
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "BillingSpecifiedPeriod", "ram"), RT.Empty());
			}

			/// <summary>
			/// Compares the count of the current node's ram Description children with one using
			/// "&lt;=". Zero or one Description passes, and two fails.
			/// </summary>
			internal List<object> yvp(EvalContext context)
			{
				return RT.Cmp("<=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "Description", "ram")), RT.I(Decimal.One));
			}

			/// <summary>
			/// Same settlement path as yvo, with CompleteDateTime added as a fifth step under
			/// BillingSpecifiedPeriod.
			/// </summary>
			internal List<object> yvq(EvalContext context)
			{
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "BillingSpecifiedPeriod", "ram"), context, "child", "name", "CompleteDateTime", "ram"), RT.Empty());
			}

			/// <summary>
			/// Calls the function named true with no further arguments; it reads nothing from the
			/// current node or from any variable.
			/// </summary>
			internal List<object> yvr(EvalContext context)
			{
				return RT.Call(context, "true");
			}

			/// <summary>
			/// Goes from EndDateTime down to DateTimeString. That last step switches the prefix
			/// from ram to udt.
			/// </summary>
			internal List<object> yvs(EvalContext context)
			{
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "BillingSpecifiedPeriod", "ram"), context, "child", "name", "EndDateTime", "ram"), context, "child", "name", "DateTimeString", "udt"), RT.Empty());
			}

			/// <summary>
			/// Reads the format attribute of the current node. yvu builds the identical expression.
			/// </summary>
			internal List<object> yvt(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "");
			}

			internal List<object> yvu(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "");
			}

			/// <summary>
			/// Code-list check for the variable codeValue3. It returns RT.B of a bool worked out in
			/// one of the two branches.
			/// </summary>
			internal List<object> yvv(EvalContext context)
			{
				bool result;
				// The lookup runs only when EBV reports as false the comparison of codeValue3's
				// string-length with zero. For a three-character value the length is 3, the
				// comparison is false, the negation is true, and the codedb branch runs.
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", RT.Var(context, "codeValue3")), RT.I(Decimal.Zero))))
				{
					// Loads the codedb document named by the string, passes it through RT.Filter
					// with a null filter, and then takes its codedb child.
					List<Object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), context, null), context, "child", "name", "codedb", "");
					XFunc listFilter;
					// The filter is read from the static field ryo. Only when that field is null
					// is nps.yvw stored there, so later calls reuse the cached delegate.
					if ((listFilter = FX_EXTENDED.ft.ryo) == null)
					{
						FX_EXTENDED.ft.ryo = listFilter = nps.yvw;
					}

					// Keeps only the cl children of codedb that pass listFilter.
					List<Object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { listFilter });
					XFunc valueFilter;
					// Same lazy caching as for listFilter, this time in the field ryp with
					// nps.yvx.
					if ((valueFilter = FX_EXTENDED.ft.ryp) == null)
					{
						FX_EXTENDED.ft.ryp = valueFilter = nps.yvx;
					}

					// The check's outcome is EBV of the enumeration children of the kept cl
					// elements that pass valueFilter.
					result = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { valueFilter }));
				}
				else
				{
					// A codeValue3 whose length compares equal to zero lands here. The check
					// passes without the codedb document ever being loaded.
					result = true;
				}

				return RT.B(result);
			}

			/// <summary>
			/// Filter for cl elements: compares the id attribute of the current node with the
			/// decimal 3.
			/// </summary>
			internal List<object> yvw(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", ""), RT.I(new decimal(3L)));
			}

			/// <summary>
			/// Filter for enumeration elements: compares the value attribute with the variable
			/// codeValue3.
			/// </summary>
			internal List<object> yvx(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", ""), RT.Var(context, "codeValue3"));
			}

			/// <summary>
			/// Same shape as yvs, but the DateTimeString comes from StartDateTime instead of
			/// EndDateTime.
			/// </summary>
			internal List<object> yvy(EvalContext context)
			{
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "BillingSpecifiedPeriod", "ram"), context, "child", "name", "StartDateTime", "ram"), context, "child", "name", "DateTimeString", "udt"), RT.Empty());
			}

			/// <summary>
			/// Reads the format attribute, like yvt; ywa is identical.
			/// </summary>
			internal List<object> yvz(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "");
			}

			internal List<object> ywa(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "");
			}

			/// <summary>
			/// Same steps as yvv, including the variable codeValue3 and the id 3 in its filters. It
			/// caches its delegates in the separate fields ryu and ryv, so its cache does not share
			/// state with yvv's.
			/// </summary>
			internal List<object> ywb(EvalContext context)
			{
				bool result;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", RT.Var(context, "codeValue3")), RT.I(Decimal.Zero))))
				{
					List<Object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), context, null), context, "child", "name", "codedb", "");
					XFunc listFilter;
					// Lazy caching in ryu, the same pattern as ryo in yvv.
					if ((listFilter = FX_EXTENDED.ft.ryu) == null)
					{
						FX_EXTENDED.ft.ryu = listFilter = nps.ywc;
					}

					List<Object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { listFilter });
					XFunc valueFilter;
					if ((valueFilter = FX_EXTENDED.ft.ryv) == null)
					{
						FX_EXTENDED.ft.ryv = valueFilter = nps.ywd;
					}

					result = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { valueFilter }));
				}
				else
				{
					// An empty codeValue3 passes here too, without loading the codedb document.
					result = true;
				}

				return RT.B(result);
			}

			/// <summary>
			/// Compares the cl id attribute with 3, the same test as yvw.
			/// </summary>
			internal List<object> ywc(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", ""), RT.I(new decimal(3L)));
			}

			internal List<object> ywd(EvalContext context)
			{
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", ""), RT.Var(context, "codeValue3"));
			}

			/// <summary>
			/// Path from the settlement element to its CreditorReferenceID child.
			/// </summary>
			internal List<object> ywe(EvalContext context)
			{
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "CreditorReferenceID", "ram"), RT.Empty());
			}

			/// <summary>
			/// Reads the schemeID attribute of the current node.
			/// </summary>
			internal List<object> ywf(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "");
			}

			/// <summary>
			/// Path to InvoiceCurrencyCode under the settlement element.
			/// </summary>
			internal List<object> ywg(EvalContext context)
			{
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "InvoiceCurrencyCode", "ram"), RT.Empty());
			}

			/// <summary>
			/// Returns the current node itself instead of one of its attributes or children.
			/// </summary>
			internal List<object> ywh(EvalContext context)
			{
				return RT.Dot(context);
			}

			/// <summary>
			/// Code-list check for codeValue42. Its filters ywj and ywk are cached in rzb and rzc,
			/// and the cl id it compares against is 42.
			/// </summary>
			internal List<object> ywi(EvalContext context)
			{
				bool result;
				// As in yvv, a value whose length compares equal to zero skips the lookup and
				// passes.
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", RT.Var(context, "codeValue42")), RT.I(Decimal.Zero))))
				{
					List<Object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), context, null), context, "child", "name", "codedb", "");
					XFunc listFilter;
					if ((listFilter = FX_EXTENDED.ft.rzb) == null)
					{
						FX_EXTENDED.ft.rzb = listFilter = nps.ywj;
					}

					List<Object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { listFilter });
					XFunc valueFilter;
					if ((valueFilter = FX_EXTENDED.ft.rzc) == null)
					{
						FX_EXTENDED.ft.rzc = valueFilter = nps.ywk;
					}

					result = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { valueFilter }));
				}
				else
				{
					result = true;
				}

				return RT.B(result);
			}

			internal List<object> ywj(EvalContext context)
			{
				// Compares the cl id attribute with 42, the number matching the variable name
				// codeValue42.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", ""), RT.I(new decimal(42L)));
			}

			internal List<object> ywk(EvalContext context)
			{
				// Compares the enumeration value attribute with codeValue42.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", ""), RT.Var(context, "codeValue42"));
			}

			internal List<object> ywl(EvalContext context)
			{
				// AttachmentBinaryObject under InvoiceReferencedDocument, which adds a fourth ram
				// level below the settlement element.
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "InvoiceReferencedDocument", "ram"), context, "child", "name", "AttachmentBinaryObject", "ram"), RT.Empty());
			}

			internal List<object> ywm(EvalContext context)
			{
				// Same call to the function named true as yvr, with no input from the context.
				return RT.Call(context, "true");
			}

			internal List<object> ywn(EvalContext context)
			{
				// The final DateTimeString step uses the prefix qdt, whereas the billing period
				// dates use udt.
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "InvoiceReferencedDocument", "ram"), context, "child", "name", "FormattedIssueDateTime", "ram"), context, "child", "name", "DateTimeString", "qdt"), RT.Empty());
			}

			internal List<object> ywo(EvalContext context)
			{
				// Reads the format attribute; ywp builds the same expression.
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "");
			}

			internal List<object> ywp(EvalContext context)
			{
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "");
			}

			/// <summary>
			/// Code-list check for codeValue17. Its filters are cached in rzj and rzk, and the cl
			/// id it compares against is 17.
			/// </summary>
			internal List<object> ywq(EvalContext context)
			{
				bool result;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", RT.Var(context, "codeValue17")), RT.I(Decimal.Zero))))
				{
					List<Object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), context, null), context, "child", "name", "codedb", "");
					XFunc listFilter;
					if ((listFilter = FX_EXTENDED.ft.rzj) == null)
					{
						// Lazy caching of nps.ywr in rzj, following the pattern used above.
						FX_EXTENDED.ft.rzj = listFilter = nps.ywr;
					}

					List<Object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { listFilter });
					XFunc valueFilter;
					if ((valueFilter = FX_EXTENDED.ft.rzk) == null)
					{
						FX_EXTENDED.ft.rzk = valueFilter = nps.yws;
					}

					result = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { valueFilter }));
				}
				else
				{
					result = true;
				}

				return RT.B(result);
			}

			internal List<object> ywr(EvalContext context)
			{
				// Compares the cl id attribute with 17.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", ""), RT.I(new decimal(17L)));
			}

			internal List<object> yws(EvalContext context)
			{
				// Compares the enumeration value attribute with codeValue17.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", ""), RT.Var(context, "codeValue17"));
			}

			internal List<object> ywt(EvalContext context)
			{
				// Path to IssuerAssignedID of the referenced document.
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "InvoiceReferencedDocument", "ram"), context, "child", "name", "IssuerAssignedID", "ram"), RT.Empty());
			}

			internal List<object> ywu(EvalContext context)
			{
				// Reads the schemeID attribute of the current node.
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "");
			}

			internal List<object> ywv(EvalContext context)
			{
				// Path to LineID of the referenced document.
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "InvoiceReferencedDocument", "ram"), context, "child", "name", "LineID", "ram"), RT.Empty());
			}

			internal List<object> yww(EvalContext context)
			{
				return RT.Call(context, "true");
			}

			internal List<object> ywx(EvalContext context)
			{
				// Path to Name of the referenced document.
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "InvoiceReferencedDocument", "ram"), context, "child", "name", "Name", "ram"), RT.Empty());
			}

			internal List<object> ywy(EvalContext context)
			{
				return RT.Call(context, "true");
			}

			internal List<object> ywz(EvalContext context)
			{
				// Path to ReferenceTypeCode of the referenced document.
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "InvoiceReferencedDocument", "ram"), context, "child", "name", "ReferenceTypeCode", "ram"), RT.Empty());
			}

			internal List<object> yxa(EvalContext context)
			{
				return RT.Call(context, "true");
			}

			internal List<object> yxb(EvalContext context)
			{
				// Path to TypeCode of the referenced document.
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "InvoiceReferencedDocument", "ram"), context, "child", "name", "TypeCode", "ram"), RT.Empty());
			}

			internal List<object> yxc(EvalContext context)
			{
				// Returns the current node unchanged, as ywh does.
				return RT.Dot(context);
			}

			/// <summary>
			/// Code-list check for codeValue51. Its filters are cached in rzw and rzx, and the cl
			/// id it compares against is 51.
			/// </summary>
			internal List<object> yxd(EvalContext context)
			{
				bool result;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", RT.Var(context, "codeValue51")), RT.I(Decimal.Zero))))
				{
					List<Object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), context, null), context, "child", "name", "codedb", "");
					XFunc listFilter;
					if ((listFilter = FX_EXTENDED.ft.rzw) == null)
					{
						FX_EXTENDED.ft.rzw = listFilter = nps.yxe;
					}

					List<Object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { listFilter });
					XFunc valueFilter;
					if ((valueFilter = FX_EXTENDED.ft.rzx) == null)
					{
						FX_EXTENDED.ft.rzx = valueFilter = nps.yxf;
					}

					result = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { valueFilter }));
				}
				else
				{
					// A codeValue51 whose length compares equal to zero passes here without a
					// lookup.
					result = true;
				}

				return RT.B(result);
			}

			internal List<object> yxe(EvalContext context)
			{
				// Compares the cl id attribute with 51.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", ""), RT.I(new decimal(51L)));
			}

			internal List<object> yxf(EvalContext context)
			{
				// Compares the enumeration value attribute with codeValue51.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", ""), RT.Var(context, "codeValue51"));
			}

			internal List<object> yxg(EvalContext context)
			{
				// Path to URIID of the referenced document.
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "InvoiceReferencedDocument", "ram"), context, "child", "name", "URIID", "ram"), RT.Empty());
			}

			internal List<object> yxh(EvalContext context)
			{
				return RT.Call(context, "true");
			}

			internal List<object> yxi(EvalContext context)
			{
				// Path to InvoiceeTradeParty, directly under the settlement element.
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "InvoiceeTradeParty", "ram"), RT.Empty());
			}

			internal List<object> yxj(EvalContext context)
			{
				// Allows at most one ram ID child on the current node.
				return RT.Cmp("<=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram")), RT.I(Decimal.One));
			}

			internal List<object> yxk(EvalContext context)
			{
				// Uses "=" rather than "<=". A count of exactly one Name passes, while both zero
				// and two Name children fail.
				return RT.Cmp("=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "Name", "ram")), RT.I(Decimal.One));
			}

			internal List<object> yxl(EvalContext context)
			{
				// Allows at most one RoleCode child.
				return RT.Cmp("<=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "RoleCode", "ram")), RT.I(Decimal.One));
			}

			internal List<object> yxm(EvalContext context)
			{
				// Allows at most one URIUniversalCommunication child.
				return RT.Cmp("<=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "URIUniversalCommunication", "ram")), RT.I(Decimal.One));
			}

			internal List<object> yxn(EvalContext context)
			{
				// Allows at most one SpecifiedTaxRegistration child.
				return RT.Cmp("<=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedTaxRegistration", "ram")), RT.I(Decimal.One));
			}

			internal List<object> yxo(EvalContext context)
			{
				// Goes through InvoiceeTradeParty and DefinedTradeContact to
				// EmailURIUniversalCommunication, six child steps from the root.
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "InvoiceeTradeParty", "ram"), context, "child", "name", "DefinedTradeContact", "ram"), context, "child", "name", "EmailURIUniversalCommunication", "ram"), RT.Empty());
			}

			internal List<object> yxp(EvalContext context)
			{
				// Requires exactly one URIID child, using "=" against one like yxk.
				return RT.Cmp("=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "URIID", "ram")), RT.I(Decimal.One));
			}

			internal List<object> yxq(EvalContext context)
			{
				// Adds a CompleteNumber step below EmailURIUniversalCommunication.
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "InvoiceeTradeParty", "ram"), context, "child", "name", "DefinedTradeContact", "ram"), context, "child", "name", "EmailURIUniversalCommunication", "ram"), context, "child", "name", "CompleteNumber", "ram"), RT.Empty());
			}

			internal List<object> yxr(EvalContext context)
			{
				return RT.Call(context, "true");
			}

			internal List<object> yxs(EvalContext context)
			{
				// Adds a URIID step below EmailURIUniversalCommunication, the same element that
				// yxp counts URIID children on.
				return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "InvoiceeTradeParty", "ram"), context, "child", "name", "DefinedTradeContact", "ram"), context, "child", "name", "EmailURIUniversalCommunication", "ram"), context, "child", "name", "URIID", "ram"), RT.Empty());
			}

			internal List<object> yxt(EvalContext context)
			{
				// Reads the schemeID attribute of the current node, as ywf and ywu do.
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "");
			}
		}

	}

}
