/*
 * Holds the expressions for the payment-terms checks of this rule set, each a method that takes an
 * evaluation context and returns a list of objects. Most of them come in groups. One method builds
 * a node path from the document root through CrossIndustryInvoice, SupplyChainTradeTransaction,
 * ApplicableHeaderTradeSettlement and SpecifiedTradePaymentTerms down to one element. The methods
 * after it read an attribute of the current node or count its children. Three methods test the
 * variable codeValue3 against an enumeration in a code-list document, each through a pair of
 * predicate methods wrapped once and kept in fields; those six fields are the only state these
 * methods write.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;


namespace AlviNia.Validation.Rules {
	internal partial class FX_EXTENDED : CompiledRuleSet {
		internal sealed partial class ft {
			/// <summary>
			/// Selects ram:BasisAmount under ApplicableTradePaymentDiscountTerms by naming each
			/// element and its prefix in order, rsm for the first two steps and ram after that. The
			/// second operand of Union is Empty, so what comes back depends on the path alone.
			/// </summary>
			internal List<object> zsu(EvalContext context) => RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradePaymentTerms", "ram"), context, "child", "name", "ApplicableTradePaymentDiscountTerms", "ram"), context, "child", "name", "BasisAmount", "ram"), RT.Empty());
			/// <summary>
			/// Reads the currencyID attribute of the current node, presumably the BasisAmount that
			/// zsu selects. The empty last argument stands where the element steps pass rsm or ram,
			/// because the attribute takes no prefix.
			/// </summary>
			internal List<object> zsv(EvalContext context) => RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "");
			/// <summary>
			/// Follows the same route as zsu, then goes two steps deeper: BasisDateTime, and then
			/// the udt-prefixed DateTimeString. The node it yields is therefore the date string
			/// itself, whose format attribute the next two methods read.
			/// </summary>
			internal List<object> zsw(EvalContext context) => RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradePaymentTerms", "ram"), context, "child", "name", "ApplicableTradePaymentDiscountTerms", "ram"), context, "child", "name", "BasisDateTime", "ram"), context, "child", "name", "DateTimeString", "udt"), RT.Empty());
			/// <summary>
			/// Reads the unprefixed format attribute of the current node, the DateTimeString that
			/// zsw selects.
			/// </summary>
			internal List<object> zsx(EvalContext context) => RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "");
			/// <summary>
			/// Has the same body as zsx, so both return the format attribute of the same current
			/// node.
			/// </summary>
			internal List<object> zsy(EvalContext context) => RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "");
			/// <summary>
			/// Passes when codeValue3 has zero length. Otherwise it passes only if the code-list
			/// document yields at least one matching enumeration element. The C# conditional
			/// evaluates the document branch only after the length test fails, so an empty value
			/// never loads the file. The document lookup runs down through codedb and cl (filtered
			/// by zta) to enumeration (filtered by ztb). Each predicate is wrapped in an XFunc on
			/// the first call, stored in swg or swh, and reused on every later call.
			/// </summary>
			internal List<object> zsz(EvalContext context) => RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", RT.Var(context, "codeValue3")), RT.I(0))) ? true : RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), context, null), context, "child", "name", "codedb", ""), context, "child", "name", "cl", "", swg ?? (swg = new XFunc(nps.zta))), context, "child", "name", "enumeration", "", swh ?? (swh = new XFunc(nps.ztb)))));
			/// <summary>
			/// Acts as the cl predicate for zsz. It keeps code lists whose id attribute compares
			/// equal to the number 3, which is built from the decimal literal 3M.
			/// </summary>
			internal List<object> zta(EvalContext context) => RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", ""), RT.I(3M));
			/// <summary>
			/// Acts as the enumeration predicate for zsz. It keeps entries whose value attribute
			/// equals codeValue3, read from the context at the moment the predicate runs.
			/// </summary>
			internal List<object> ztb(EvalContext context) => RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", ""), RT.Var(context, "codeValue3"));
			/// <summary>
			/// Swaps the discount branch for ApplicableTradePaymentPenaltyTerms and ends at
			/// ActualPenaltyAmount, following the same root-to-terms path as zsu.
			/// </summary>
			internal List<object> ztc(EvalContext context) => RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradePaymentTerms", "ram"), context, "child", "name", "ApplicableTradePaymentPenaltyTerms", "ram"), context, "child", "name", "ActualPenaltyAmount", "ram"), RT.Empty());
			/// <summary>
			/// Reads the currencyID attribute of the ActualPenaltyAmount node.
			/// </summary>
			internal List<object> ztd(EvalContext context) => RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "");
			/// <summary>
			/// Selects BasisAmount under the penalty terms, the counterpart of zsu's BasisAmount
			/// under the discount terms.
			/// </summary>
			internal List<object> zte(EvalContext context) => RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradePaymentTerms", "ram"), context, "child", "name", "ApplicableTradePaymentPenaltyTerms", "ram"), context, "child", "name", "BasisAmount", "ram"), RT.Empty());
			/// <summary>
			/// Reads the currencyID attribute of the penalty BasisAmount node.
			/// </summary>
			internal List<object> ztf(EvalContext context) => RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "");
			/// <summary>
			/// Selects the udt DateTimeString inside the penalty terms' BasisDateTime, seven steps
			/// below the root like zsw.
			/// </summary>
			internal List<object> ztg(EvalContext context) => RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradePaymentTerms", "ram"), context, "child", "name", "ApplicableTradePaymentPenaltyTerms", "ram"), context, "child", "name", "BasisDateTime", "ram"), context, "child", "name", "DateTimeString", "udt"), RT.Empty());
			/// <summary>
			/// Reads the format attribute of the penalty date string.
			/// </summary>
			internal List<object> zth(EvalContext context) => RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "");
			/// <summary>
			/// Has the same body as zth and reads the format attribute again.
			/// </summary>
			internal List<object> zti(EvalContext context) => RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "");
			/// <summary>
			/// Runs the same code-list test as zsz on codeValue3, with its own cached wrappers swq
			/// and swr around ztk and ztl. Its result is therefore independent of the wrappers zsz
			/// fills.
			/// </summary>
			internal List<object> ztj(EvalContext context) => RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", RT.Var(context, "codeValue3")), RT.I(0))) ? true : RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), context, null), context, "child", "name", "codedb", ""), context, "child", "name", "cl", "", swq ?? (swq = new XFunc(nps.ztk))), context, "child", "name", "enumeration", "", swr ?? (swr = new XFunc(nps.ztl)))));
			/// <summary>
			/// Acts as the cl predicate for ztj, keeping lists whose id attribute equals 3.
			/// </summary>
			internal List<object> ztk(EvalContext context) => RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", ""), RT.I(3M));
			/// <summary>
			/// Acts as the enumeration predicate for ztj, matching the value attribute against
			/// codeValue3.
			/// </summary>
			internal List<object> ztl(EvalContext context) => RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", ""), RT.Var(context, "codeValue3"));
			/// <summary>
			/// Selects BasisPeriodMeasure under the penalty terms, a measure node rather than an
			/// amount or a date.
			/// </summary>
			internal List<object> ztm(EvalContext context) => RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradePaymentTerms", "ram"), context, "child", "name", "ApplicableTradePaymentPenaltyTerms", "ram"), context, "child", "name", "BasisPeriodMeasure", "ram"), RT.Empty());
			/// <summary>
			/// Reads the unitCode attribute of the BasisPeriodMeasure node, where the amount nodes
			/// carry currencyID instead.
			/// </summary>
			internal List<object> ztn(EvalContext context) => RT.Axis(RT.Dot(context), context, "attribute", "name", "unitCode", "");
			/// <summary>
			/// Stops directly under SpecifiedTradePaymentTerms at DirectDebitMandateID, so its path
			/// has five element steps, one fewer than the discount and penalty selectors.
			/// </summary>
			internal List<object> zto(EvalContext context) => RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradePaymentTerms", "ram"), context, "child", "name", "DirectDebitMandateID", "ram"), RT.Empty());
			/// <summary>
			/// Reads the schemeID attribute of the DirectDebitMandateID node.
			/// </summary>
			internal List<object> ztp(EvalContext context) => RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "");
			/// <summary>
			/// Selects the udt DateTimeString inside DueDateDateTime, which sits directly under the
			/// payment terms.
			/// </summary>
			internal List<object> ztq(EvalContext context) => RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradePaymentTerms", "ram"), context, "child", "name", "DueDateDateTime", "ram"), context, "child", "name", "DateTimeString", "udt"), RT.Empty());
			/// <summary>
			/// Reads the format attribute of the due-date string.
			/// </summary>
			internal List<object> ztr(EvalContext context) => RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "");
			/// <summary>
			/// Has the same body as ztr.
			/// </summary>
			internal List<object> zts(EvalContext context) => RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "");
			/// <summary>
			/// Runs the third copy of the codeValue3 code-list test, with wrappers sxa and sxb
			/// around ztu and ztv. As in zsz, a zero-length value returns true before the document
			/// is opened.
			/// </summary>
			internal List<object> ztt(EvalContext context) => RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", RT.Var(context, "codeValue3")), RT.I(0))) ? true : RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(context, "document", RT.S("FACTUR-X_EXTENDED_codedb.xml")), context, null), context, "child", "name", "codedb", ""), context, "child", "name", "cl", "", sxa ?? (sxa = new XFunc(nps.ztu))), context, "child", "name", "enumeration", "", sxb ?? (sxb = new XFunc(nps.ztv)))));
			/// <summary>
			/// Acts as the cl predicate for ztt, comparing the id attribute with 3.
			/// </summary>
			internal List<object> ztu(EvalContext context) => RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", ""), RT.I(3M));
			/// <summary>
			/// Acts as the enumeration predicate for ztt, comparing the value attribute with
			/// codeValue3.
			/// </summary>
			internal List<object> ztv(EvalContext context) => RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", ""), RT.Var(context, "codeValue3"));
			/// <summary>
			/// Selects PartialPaymentAmount directly under the payment terms.
			/// </summary>
			internal List<object> ztw(EvalContext context) => RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradePaymentTerms", "ram"), context, "child", "name", "PartialPaymentAmount", "ram"), RT.Empty());
			/// <summary>
			/// Reads the currencyID attribute of the PartialPaymentAmount node.
			/// </summary>
			internal List<object> ztx(EvalContext context) => RT.Axis(RT.Dot(context), context, "attribute", "name", "currencyID", "");
			/// <summary>
			/// Selects the PayeeTradeParty nodes. The five count tests that follow use one of these
			/// as their current node.
			/// </summary>
			internal List<object> zty(EvalContext context) => RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradePaymentTerms", "ram"), context, "child", "name", "PayeeTradeParty", "ram"), RT.Empty());
			/// <summary>
			/// Allows zero or one ram:ID child. For example, two ID elements give a count of 2, so
			/// the comparison with 1 fails.
			/// </summary>
			internal List<object> ztz(EvalContext context) => RT.Cmp("<=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram")), RT.I(1M));
			/// <summary>
			/// Requires exactly one ram:Name child: a count of 0 fails, and so does a count of 2.
			/// </summary>
			internal List<object> zua(EvalContext context) => RT.Cmp("=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "Name", "ram")), RT.I(1M));
			/// <summary>
			/// Allows at most one RoleCode child.
			/// </summary>
			internal List<object> zub(EvalContext context) => RT.Cmp("<=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "RoleCode", "ram")), RT.I(1M));
			/// <summary>
			/// Allows at most one URIUniversalCommunication child.
			/// </summary>
			internal List<object> zuc(EvalContext context) => RT.Cmp("<=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "URIUniversalCommunication", "ram")), RT.I(1M));
			/// <summary>
			/// Allows at most one SpecifiedTaxRegistration child.
			/// </summary>
			internal List<object> zud(EvalContext context) => RT.Cmp("<=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedTaxRegistration", "ram")), RT.I(1M));
			/// <summary>
			/// Selects EmailURIUniversalCommunication under the payee's DefinedTradeContact, seven
			/// element steps below the root.
			/// </summary>
			internal List<object> zue(EvalContext context) => RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradePaymentTerms", "ram"), context, "child", "name", "PayeeTradeParty", "ram"), context, "child", "name", "DefinedTradeContact", "ram"), context, "child", "name", "EmailURIUniversalCommunication", "ram"), RT.Empty());
			/// <summary>
			/// Requires exactly one URIID child of the email node.
			/// </summary>
			internal List<object> zuf(EvalContext context) => RT.Cmp("=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "URIID", "ram")), RT.I(1M));
			/// <summary>
			/// Extends the email path one step further to its CompleteNumber child.
			/// </summary>
			internal List<object> zuh(EvalContext context) => RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradePaymentTerms", "ram"), context, "child", "name", "PayeeTradeParty", "ram"), context, "child", "name", "DefinedTradeContact", "ram"), context, "child", "name", "EmailURIUniversalCommunication", "ram"), context, "child", "name", "CompleteNumber", "ram"), RT.Empty());
			/// <summary>
			/// Names the function true with no arguments. Unlike its neighbours, it reads nothing
			/// from the current node, so its outcome does not vary with the CompleteNumber it is
			/// paired with.
			/// </summary>
			internal List<object> zui(EvalContext context) => RT.Call(context, "true");
			/// <summary>
			/// Selects the URIID under the payee contact's email node.
			/// </summary>
			internal List<object> zuj(EvalContext context) => RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradePaymentTerms", "ram"), context, "child", "name", "PayeeTradeParty", "ram"), context, "child", "name", "DefinedTradeContact", "ram"), context, "child", "name", "EmailURIUniversalCommunication", "ram"), context, "child", "name", "URIID", "ram"), RT.Empty());
			/// <summary>
			/// Reads the schemeID attribute of that email URIID.
			/// </summary>
			internal List<object> zuk(EvalContext context) => RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "");
			/// <summary>
			/// Selects FaxUniversalCommunication under the payee contact.
			/// </summary>
			internal List<object> zul(EvalContext context) => RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradePaymentTerms", "ram"), context, "child", "name", "PayeeTradeParty", "ram"), context, "child", "name", "DefinedTradeContact", "ram"), context, "child", "name", "FaxUniversalCommunication", "ram"), RT.Empty());
			/// <summary>
			/// Requires exactly one CompleteNumber child of the fax node.
			/// </summary>
			internal List<object> zum(EvalContext context) => RT.Cmp("=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "CompleteNumber", "ram")), RT.I(1M));
			/// <summary>
			/// Selects the URIID under the fax node.
			/// </summary>
			internal List<object> zun(EvalContext context) => RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradePaymentTerms", "ram"), context, "child", "name", "PayeeTradeParty", "ram"), context, "child", "name", "DefinedTradeContact", "ram"), context, "child", "name", "FaxUniversalCommunication", "ram"), context, "child", "name", "URIID", "ram"), RT.Empty());
			/// <summary>
			/// Calls true with no arguments, so the result does not depend on the fax URIID it is
			/// paired with.
			/// </summary>
			internal List<object> zuo(EvalContext context) => RT.Call(context, "true");
			/// <summary>
			/// Selects TelephoneUniversalCommunication under the payee contact.
			/// </summary>
			internal List<object> zup(EvalContext context) => RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradePaymentTerms", "ram"), context, "child", "name", "PayeeTradeParty", "ram"), context, "child", "name", "DefinedTradeContact", "ram"), context, "child", "name", "TelephoneUniversalCommunication", "ram"), RT.Empty());
			/// <summary>
			/// Requires exactly one CompleteNumber child of the telephone node, the same test as
			/// zum.
			/// </summary>
			internal List<object> zuq(EvalContext context) => RT.Cmp("=", false, RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "CompleteNumber", "ram")), RT.I(1M));
			/// <summary>
			/// Selects the URIID under the telephone node.
			/// </summary>
			internal List<object> zur(EvalContext context) => RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradePaymentTerms", "ram"), context, "child", "name", "PayeeTradeParty", "ram"), context, "child", "name", "DefinedTradeContact", "ram"), context, "child", "name", "TelephoneUniversalCommunication", "ram"), context, "child", "name", "URIID", "ram"), RT.Empty());
			/// <summary>
			/// Calls true with no arguments and reads nothing from the current node.
			/// </summary>
			internal List<object> zus(EvalContext context) => RT.Call(context, "true");
			/// <summary>
			/// Selects Description directly under PayeeTradeParty.
			/// </summary>
			internal List<object> zut(EvalContext context) => RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradePaymentTerms", "ram"), context, "child", "name", "PayeeTradeParty", "ram"), context, "child", "name", "Description", "ram"), RT.Empty());
			/// <summary>
			/// Calls true with no arguments, so the result is the same whatever the Description
			/// node holds.
			/// </summary>
			internal List<object> zuu(EvalContext context) => RT.Call(context, "true");
			/// <summary>
			/// Selects GlobalID directly under PayeeTradeParty.
			/// </summary>
			internal List<object> zuv(EvalContext context) => RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm"), context, "child", "name", "SupplyChainTradeTransaction", "rsm"), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram"), context, "child", "name", "SpecifiedTradePaymentTerms", "ram"), context, "child", "name", "PayeeTradeParty", "ram"), context, "child", "name", "GlobalID", "ram"), RT.Empty());
			/// <summary>
			/// Reads the schemeID attribute of the GlobalID node.
			/// </summary>
			internal List<object> zuw(EvalContext context) => RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "");
			/// <summary>
			/// Has the same body as zuw and reads schemeID from the current node again.
			/// </summary>
			internal List<object> zux(EvalContext context) => RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "");
		}
	}
}
