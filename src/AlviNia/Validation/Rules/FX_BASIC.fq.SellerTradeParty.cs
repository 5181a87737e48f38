/*
 * Evaluates the XPath-style expressions used by the FX_BASIC rule set's checks on the seller trade
 * party and on the actual delivery event; each method takes an EvalContext and returns a
 * List<object>. Path methods start at RT.Root and chain child steps through
 * rsm:CrossIndustryInvoice and rsm:SupplyChainTradeTransaction into ram elements. Small methods
 * work on the node from RT.Dot: they read a schemeID or format attribute, count children, or
 * compare attributes. The code-list methods check a codeValue variable against
 * FACTUR-X_BASIC_codedb.xml, and an empty variable passes without a lookup. Their predicate XFunc
 * objects are built from jpd on first use and cached in static fields of fq, so later evaluations
 * reuse them.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_BASIC : CompiledRuleSet
    {
        internal sealed partial class fq
        {
			/// <summary>
			/// Builds the GlobalID selection under the seller: the nested calls pass child steps
			/// rsm:CrossIndustryInvoice, rsm:SupplyChainTradeTransaction,
			/// ram:ApplicableHeaderTradeAgreement, ram:SellerTradeParty and ram:GlobalID, each with
			/// a null predicate list. That result and RT.Empty() are handed to RT.Union as a
			/// two-element array.
			/// </summary>
			internal List<object> mvn(EvalContext context)
            {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "GlobalID", "ram", null), RT.Empty()});
			}
			/// <summary>
			/// Reads the schemeID attribute, with an empty prefix, from the node returned by
			/// RT.Dot. mvp, mvu, mwe, mwq, mww, mxa and mxb pass exactly the same arguments.
			/// </summary>
			internal List<object> mvo(EvalContext context)
            {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}
			internal List<object> mvp(EvalContext context)
            {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}
			/// <summary>
			/// Checks the variable codeValue11 against code list 11 in the code database. The list
			/// is found through mvr and the entry through mvs, and their XFunc wrappers are cached
			/// in kvf and kvg.
			/// </summary>
			internal List<object> mvq(EvalContext context)
            {
				bool isValid;
				// A codeValue11 whose string-length equals 0 skips the database lookup and sets
				// isValid to true, so an empty code never fails this check. Any other length goes
				// through the lookup below.
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]{RT.Var(context, "codeValue11")}), RT.I(0m))))
                {
					// The document function is called with FACTUR-X_BASIC_codedb.xml, and the
					// codedb child step is taken with an empty prefix, because the code database
					// elements have no ram or rsm prefix.
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]{RT.S("FACTUR-X_BASIC_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null);
					EvalContext listContext = context;
					string listAxis = "child";
					string listTest = "name";
					string listName = "cl";
					string listPrefix = "";
					XFunc[] listPredicates = new XFunc[1];
					// listSlots refers to the same array as listPredicates, so writing slot
					// listIndex (0) fills the single predicate that is passed to the cl step.
					XFunc[] listSlots = listPredicates;
					int listIndex = 0;
					XFunc idFilter;
					// The first call wraps jpd.mvr in a new XFunc and stores it in kvf. Later
					// calls find kvf already set and reuse that object instead of allocating
					// another one.
					if ((idFilter = FX_BASIC.fq.kvf) == null)
                    {
						idFilter = new XFunc(FX_BASIC.fq.jpd.mvr);
						FX_BASIC.fq.kvf = idFilter;
					}
					listSlots[listIndex] = idFilter;
					// Takes the cl children of codedb with the mvr predicate, which compares their
					// id attribute with 11.
					List<object> codeLists = RT.Axis(codeDb, listContext, listAxis, listTest, listName, listPrefix, listPredicates);
					EvalContext enumContext = context;
					string enumAxis = "child";
					string enumTest = "name";
					string enumName = "enumeration";
					string enumPrefix = "";
					XFunc[] enumPredicates = new XFunc[1];
					// enumSlots aliases enumPredicates in the same way, so the predicate cached
					// below becomes the only filter on the enumeration step.
					XFunc[] enumSlots = enumPredicates;
					int enumIndex = 0;
					XFunc valueFilter;
					// Same lazy caching as kvf: jpd.mvs is wrapped once and kept in kvg.
					if ((valueFilter = FX_BASIC.fq.kvg) == null)
                    {
						valueFilter = new XFunc(FX_BASIC.fq.jpd.mvs);
						FX_BASIC.fq.kvg = valueFilter;
					}
					enumSlots[enumIndex] = valueFilter;
					// isValid is RT.EBV over the enumeration children of the chosen cl whose value
					// attribute equals codeValue11. For example, a non-empty codeValue11 that
					// matches no entry is judged only by that selection.
					isValid = RT.EBV(RT.Axis(codeLists, enumContext, enumAxis, enumTest, enumName, enumPrefix, enumPredicates));
				}
				else
                {
					isValid = true;
				}
				// Both branches end here, so the empty-code pass and the lookup result share one
				// return path through RT.B.
				return RT.B(isValid);
			}
			/// <summary>
			/// Predicate for the cl step in mvq: it compares the id attribute of the current node
			/// with the decimal literal 11 using the operator "=".
			/// </summary>
			internal List<object> mvr(EvalContext context)
            {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(11m));
			}
			/// <summary>
			/// Predicate for the enumeration step in mvq. It compares the value attribute with
			/// codeValue11, so the same variable drives both the empty test and the match.
			/// </summary>
			internal List<object> mvs(EvalContext context)
            {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue11"));
			}
			/// <summary>
			/// Same seller path as mvn, but the last child step is ram:ID instead of ram:GlobalID.
			/// </summary>
			internal List<object> mvt(EvalContext context)
            {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty()});
			}
			internal List<object> mvu(EvalContext context)
            {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}
			internal List<object> mvv(EvalContext context)
            {
				// Selects the seller's ram:PostalTradeAddress through the same agreement path,
				// combined with RT.Empty() in RT.Union.
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty()});
			}
			/// <summary>
			/// Compares count(ram:CountryID) of the current node with 1 using "=". For example, an
			/// address with no CountryID (count 0) or with two of them (count 2) both make the
			/// comparison false.
			/// </summary>
			internal List<object> mvw(EvalContext context)
            {
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "CountryID", "ram", null)}), RT.I(1m));
			}
			/// <summary>
			/// Uses "&lt;=" against 1, so zero or one ram:CountrySubDivisionName passes and two or
			/// more fails.
			/// </summary>
			internal List<object> mvx(EvalContext context)
            {
				return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "CountrySubDivisionName", "ram", null)}), RT.I(1m));
			}
			/// <summary>
			/// Extends the PostalTradeAddress path by one more child step, ram:CountryID, giving
			/// six steps from the root.
			/// </summary>
			internal List<object> mvy(EvalContext context)
            {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "CountryID", "ram", null), RT.Empty()});
			}
			/// <summary>
			/// Returns the current node from RT.Dot itself, with no attribute or child step, unlike
			/// the schemeID readers.
			/// </summary>
			internal List<object> mvz(EvalContext context)
            {
				return RT.Dot(context);
			}
			/// <summary>
			/// Same code-list check as mvq, but for codeValue13 and list id 13. It uses the
			/// predicates mwb and mwc, cached in kvp and kvq.
			/// </summary>
			internal List<object> mwa(EvalContext context)
            {
				bool isValid;
				// An empty codeValue13 sets isValid to true without opening the code database.
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]{RT.Var(context, "codeValue13")}), RT.I(0m))))
                {
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]{RT.S("FACTUR-X_BASIC_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null);
					EvalContext listContext = context;
					string listAxis = "child";
					string listTest = "name";
					string listName = "cl";
					string listPrefix = "";
					XFunc[] listPredicates = new XFunc[1];
					XFunc[] listSlots = listPredicates;
					int listIndex = 0;
					XFunc idFilter;
					// jpd.mwb is wrapped once and kept in kvp; later calls reuse the cached XFunc.
					if ((idFilter = FX_BASIC.fq.kvp) == null)
                    {
						idFilter = new XFunc(FX_BASIC.fq.jpd.mwb);
						FX_BASIC.fq.kvp = idFilter;
					}
					listSlots[listIndex] = idFilter;
					List<object> codeLists = RT.Axis(codeDb, listContext, listAxis, listTest, listName, listPrefix, listPredicates);
					EvalContext enumContext = context;
					string enumAxis = "child";
					string enumTest = "name";
					string enumName = "enumeration";
					string enumPrefix = "";
					XFunc[] enumPredicates = new XFunc[1];
					XFunc[] enumSlots = enumPredicates;
					int enumIndex = 0;
					XFunc valueFilter;
					// jpd.mwc is cached in kvq on first use, in the same way.
					if ((valueFilter = FX_BASIC.fq.kvq) == null)
                    {
						valueFilter = new XFunc(FX_BASIC.fq.jpd.mwc);
						FX_BASIC.fq.kvq = valueFilter;
					}
					enumSlots[enumIndex] = valueFilter;
					// isValid depends on the enumeration entries under cl id 13 whose value equals
					// codeValue13.
					isValid = RT.EBV(RT.Axis(codeLists, enumContext, enumAxis, enumTest, enumName, enumPrefix, enumPredicates));
				}
				else
                {
					isValid = true;
				}
				return RT.B(isValid);
			}
			/// <summary>
			/// Predicate for mwa's cl step: the id attribute must compare equal to 13.
			/// </summary>
			internal List<object> mwb(EvalContext context)
            {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(13m));
			}
			/// <summary>
			/// Predicate for mwa's enumeration step: the value attribute must equal codeValue13.
			/// </summary>
			internal List<object> mwc(EvalContext context)
            {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue13"));
			}
			/// <summary>
			/// Selects ram:ID under the seller's ram:SpecifiedLegalOrganization, which is six child
			/// steps from the root.
			/// </summary>
			internal List<object> mwd(EvalContext context)
            {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty()});
			}
			internal List<object> mwe(EvalContext context)
            {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}
			/// <summary>
			/// Code-list check for codeValue12 against cl id 12. It uses mwg and mwh through the
			/// caches kvu and kvv, and an empty variable passes.
			/// </summary>
			internal List<object> mwf(EvalContext context)
            {
				bool isValid;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]{RT.Var(context, "codeValue12")}), RT.I(0m))))
                {
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]{RT.S("FACTUR-X_BASIC_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null);
					EvalContext listContext = context;
					string listAxis = "child";
					string listTest = "name";
					string listName = "cl";
					string listPrefix = "";
					XFunc[] listPredicates = new XFunc[1];
					XFunc[] listSlots = listPredicates;
					int listIndex = 0;
					XFunc idFilter;
					// kvu holds the XFunc for jpd.mwg after the first call.
					if ((idFilter = FX_BASIC.fq.kvu) == null)
                    {
						idFilter = new XFunc(FX_BASIC.fq.jpd.mwg);
						FX_BASIC.fq.kvu = idFilter;
					}
					listSlots[listIndex] = idFilter;
					List<object> codeLists = RT.Axis(codeDb, listContext, listAxis, listTest, listName, listPrefix, listPredicates);
					EvalContext enumContext = context;
					string enumAxis = "child";
					string enumTest = "name";
					string enumName = "enumeration";
					string enumPrefix = "";
					XFunc[] enumPredicates = new XFunc[1];
					XFunc[] enumSlots = enumPredicates;
					int enumIndex = 0;
					XFunc valueFilter;
					// kvv holds the XFunc for jpd.mwh after the first call.
					if ((valueFilter = FX_BASIC.fq.kvv) == null)
                    {
						valueFilter = new XFunc(FX_BASIC.fq.jpd.mwh);
						FX_BASIC.fq.kvv = valueFilter;
					}
					enumSlots[enumIndex] = valueFilter;
					isValid = RT.EBV(RT.Axis(codeLists, enumContext, enumAxis, enumTest, enumName, enumPrefix, enumPredicates));
				}
				else
                {
					isValid = true;
				}
				return RT.B(isValid);
			}
			/// <summary>
			/// Predicate for mwf's cl step: the id attribute must compare equal to 12.
			/// </summary>
			internal List<object> mwg(EvalContext context)
            {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(12m));
			}
			/// <summary>
			/// Predicate for mwf's enumeration step: the value attribute must equal codeValue12.
			/// </summary>
			internal List<object> mwh(EvalContext context)
            {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue12"));
			}
			/// <summary>
			/// Selects the seller's ram:SpecifiedTaxRegistration children that pass mwj, meaning
			/// those whose ID schemeID is neither VA nor FC.
			/// </summary>
			internal List<object> mwi(EvalContext context)
            {
				List<object>[] operands = new List<object>[2];
				// operandSlots and operands are the same array. Index 0 receives the filtered
				// registrations and index 1 is set to RT.Empty() directly, before both go to
				// RT.Union.
				List<object>[] operandSlots = operands;
				int operandIndex = 0;
				List<object> sellerParty = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTradeParty", "ram", null);
				EvalContext axisContext = context;
				string axisName = "child";
				string nodeTest = "name";
				string localName = "SpecifiedTaxRegistration";
				string prefix = "ram";
				XFunc[] predicates = new XFunc[1];
				XFunc[] predicateSlots = predicates;
				int predicateIndex = 0;
				XFunc schemeFilter;
				// The mwj predicate is cached in kvx after the first evaluation.
				if ((schemeFilter = FX_BASIC.fq.kvx) == null)
                {
					schemeFilter = new XFunc(FX_BASIC.fq.jpd.mwj);
					FX_BASIC.fq.kvx = schemeFilter;
				}
				predicateSlots[predicateIndex] = schemeFilter;
				operandSlots[operandIndex] = RT.Axis(sellerParty, axisContext, axisName, nodeTest, localName, prefix, predicates);
				operands[1] = RT.Empty();
				return RT.Union(operands);
			}
			internal List<object> mwj(EvalContext context)
            {
				bool isOtherScheme;
				// The FC test runs only when the VA test passes; otherwise isOtherScheme is false
				// immediately. Example: schemeID "VA" makes the first not false, giving false.
				// "FC" passes the first not and fails the second, giving false. A value such as
				// "XY" passes both, giving true.
				if (RT.EBV(RT.Call(context, "not", new List<object>[]{RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null), context, "attribute", "name", "schemeID", "", null), RT.S("VA"))})))
                {
					isOtherScheme = RT.EBV(RT.Call(context, "not", new List<object>[]{RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null), context, "attribute", "name", "schemeID", "", null), RT.S("FC"))}));
				}
				else
                {
					isOtherScheme = false;
				}
				return RT.B(isOtherScheme);
			}
			/// <summary>
			/// Calls true with an empty argument array, so the result does not depend on the
			/// context node.
			/// </summary>
			internal List<object> mwk(EvalContext context)
            {
				return RT.Call(context, "true", new List<object>[0]);
			}
			/// <summary>
			/// Selects the seller's SpecifiedTaxRegistration children whose ID schemeID equals
			/// "FC", using mwm cached in kwa. The union shape is the same as in mwi.
			/// </summary>
			internal List<object> mwl(EvalContext context)
            {
				List<object>[] operands = new List<object>[2];
				List<object>[] operandSlots = operands;
				int operandIndex = 0;
				List<object> sellerParty = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTradeParty", "ram", null);
				EvalContext axisContext = context;
				string axisName = "child";
				string nodeTest = "name";
				string localName = "SpecifiedTaxRegistration";
				string prefix = "ram";
				XFunc[] predicates = new XFunc[1];
				XFunc[] predicateSlots = predicates;
				int predicateIndex = 0;
				XFunc schemeFilter;
				// kwa is filled with the jpd.mwm wrapper on first use.
				if ((schemeFilter = FX_BASIC.fq.kwa) == null)
                {
					schemeFilter = new XFunc(FX_BASIC.fq.jpd.mwm);
					FX_BASIC.fq.kwa = schemeFilter;
				}
				predicateSlots[predicateIndex] = schemeFilter;
				operandSlots[operandIndex] = RT.Axis(sellerParty, axisContext, axisName, nodeTest, localName, prefix, predicates);
				operands[1] = RT.Empty();
				return RT.Union(operands);
			}
			internal List<object> mwm(EvalContext context)
            {
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null), context, "attribute", "name", "schemeID", "", null), RT.S("FC"));
			}
			/// <summary>
			/// Requires exactly one ram:ID child of the current node; mwt performs the same count
			/// comparison.
			/// </summary>
			internal List<object> mwn(EvalContext context)
            {
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null)}), RT.I(1m));
			}
			/// <summary>
			/// Works like mwl, but adds a ram:ID child step after the FC filter, so the result is
			/// the ID elements of FC registrations rather than the registrations themselves.
			/// </summary>
			internal List<object> mwo(EvalContext context)
            {
				List<object>[] operands = new List<object>[2];
				List<object>[] operandSlots = operands;
				int operandIndex = 0;
				List<object> sellerParty = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTradeParty", "ram", null);
				EvalContext axisContext = context;
				string axisName = "child";
				string nodeTest = "name";
				string localName = "SpecifiedTaxRegistration";
				string prefix = "ram";
				XFunc[] predicates = new XFunc[1];
				XFunc[] predicateSlots = predicates;
				int predicateIndex = 0;
				XFunc schemeFilter;
				if ((schemeFilter = FX_BASIC.fq.kwd) == null)
                {
					schemeFilter = new XFunc(FX_BASIC.fq.jpd.mwp);
					FX_BASIC.fq.kwd = schemeFilter;
				}
				predicateSlots[predicateIndex] = schemeFilter;
				// The FC predicate filters registrations before the ID step. A registration
				// holding one FC ID and one VA ID therefore still contributes both of its ram:ID
				// children.
				operandSlots[operandIndex] = RT.Axis(RT.Axis(sellerParty, axisContext, axisName, nodeTest, localName, prefix, predicates), context, "child", "name", "ID", "ram", null);
				operands[1] = RT.Empty();
				return RT.Union(operands);
			}
			/// <summary>
			/// Predicate for mwo; it has the same FC comparison as mwm and is cached separately in
			/// kwd.
			/// </summary>
			internal List<object> mwp(EvalContext context)
            {
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null), context, "attribute", "name", "schemeID", "", null), RT.S("FC"));
			}
			internal List<object> mwq(EvalContext context)
            {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}
			/// <summary>
			/// Selects the seller's SpecifiedTaxRegistration children whose ID schemeID equals
			/// "VA", using mws cached in kwg.
			/// </summary>
			internal List<object> mwr(EvalContext context)
            {
				List<object>[] operands = new List<object>[2];
				List<object>[] operandSlots = operands;
				int operandIndex = 0;
				List<object> sellerParty = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTradeParty", "ram", null);
				EvalContext axisContext = context;
				string axisName = "child";
				string nodeTest = "name";
				string localName = "SpecifiedTaxRegistration";
				string prefix = "ram";
				XFunc[] predicates = new XFunc[1];
				XFunc[] predicateSlots = predicates;
				int predicateIndex = 0;
				XFunc schemeFilter;
				if ((schemeFilter = FX_BASIC.fq.kwg) == null)
                {
					schemeFilter = new XFunc(FX_BASIC.fq.jpd.mws);
					FX_BASIC.fq.kwg = schemeFilter;
				}
				predicateSlots[predicateIndex] = schemeFilter;
				operandSlots[operandIndex] = RT.Axis(sellerParty, axisContext, axisName, nodeTest, localName, prefix, predicates);
				operands[1] = RT.Empty();
				return RT.Union(operands);
			}
			internal List<object> mws(EvalContext context)
            {
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}
			/// <summary>
			/// Count check on ram:ID equal to 1, with the same arguments as mwn.
			/// </summary>
			internal List<object> mwt(EvalContext context)
            {
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null)}), RT.I(1m));
			}
			/// <summary>
			/// VA counterpart of mwo: it filters registrations by mwv, cached in kwj, and then
			/// steps to their ram:ID children.
			/// </summary>
			internal List<object> mwu(EvalContext context)
            {
				List<object>[] operands = new List<object>[2];
				List<object>[] operandSlots = operands;
				int operandIndex = 0;
				List<object> sellerParty = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTradeParty", "ram", null);
				EvalContext axisContext = context;
				string axisName = "child";
				string nodeTest = "name";
				string localName = "SpecifiedTaxRegistration";
				string prefix = "ram";
				XFunc[] predicates = new XFunc[1];
				XFunc[] predicateSlots = predicates;
				int predicateIndex = 0;
				XFunc schemeFilter;
				if ((schemeFilter = FX_BASIC.fq.kwj) == null)
                {
					schemeFilter = new XFunc(FX_BASIC.fq.jpd.mwv);
					FX_BASIC.fq.kwj = schemeFilter;
				}
				predicateSlots[predicateIndex] = schemeFilter;
				operandSlots[operandIndex] = RT.Axis(RT.Axis(sellerParty, axisContext, axisName, nodeTest, localName, prefix, predicates), context, "child", "name", "ID", "ram", null);
				operands[1] = RT.Empty();
				return RT.Union(operands);
			}
			internal List<object> mwv(EvalContext context)
            {
				return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null), context, "attribute", "name", "schemeID", "", null), RT.S("VA"));
			}
			internal List<object> mww(EvalContext context)
            {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}
			/// <summary>
			/// Selects the seller's ram:URIUniversalCommunication elements under the header
			/// agreement.
			/// </summary>
			internal List<object> mwx(EvalContext context)
            {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null), RT.Empty()});
			}
			/// <summary>
			/// Requires exactly one ram:URIID child of the current communication node; a count of 0
			/// or 2 makes the comparison false.
			/// </summary>
			internal List<object> mwy(EvalContext context)
            {
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "URIID", "ram", null)}), RT.I(1m));
			}
			/// <summary>
			/// Selects the ram:URIID children themselves, one step below the mwx path.
			/// </summary>
			internal List<object> mwz(EvalContext context)
            {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "SellerTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty()});
			}
			internal List<object> mxa(EvalContext context)
            {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}
			internal List<object> mxb(EvalContext context)
            {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
			}
			/// <summary>
			/// Code-list check for codeValue14 against cl id 14. It uses mxd and mxe through the
			/// caches kwr and kws, and an empty variable passes.
			/// </summary>
			internal List<object> mxc(EvalContext context)
            {
				bool isValid;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]{RT.Var(context, "codeValue14")}), RT.I(0m))))
                {
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]{RT.S("FACTUR-X_BASIC_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null);
					EvalContext listContext = context;
					string listAxis = "child";
					string listTest = "name";
					string listName = "cl";
					string listPrefix = "";
					XFunc[] listPredicates = new XFunc[1];
					XFunc[] listSlots = listPredicates;
					int listIndex = 0;
					XFunc idFilter;
					// kwr keeps the XFunc for jpd.mxd after the first call.
					if ((idFilter = FX_BASIC.fq.kwr) == null)
                    {
						idFilter = new XFunc(FX_BASIC.fq.jpd.mxd);
						FX_BASIC.fq.kwr = idFilter;
					}
					listSlots[listIndex] = idFilter;
					List<object> codeLists = RT.Axis(codeDb, listContext, listAxis, listTest, listName, listPrefix, listPredicates);
					EvalContext enumContext = context;
					string enumAxis = "child";
					string enumTest = "name";
					string enumName = "enumeration";
					string enumPrefix = "";
					XFunc[] enumPredicates = new XFunc[1];
					XFunc[] enumSlots = enumPredicates;
					int enumIndex = 0;
					XFunc valueFilter;
					// kws keeps the XFunc for jpd.mxe after the first call.
					if ((valueFilter = FX_BASIC.fq.kws) == null)
                    {
						valueFilter = new XFunc(FX_BASIC.fq.jpd.mxe);
						FX_BASIC.fq.kws = valueFilter;
					}
					enumSlots[enumIndex] = valueFilter;
					isValid = RT.EBV(RT.Axis(codeLists, enumContext, enumAxis, enumTest, enumName, enumPrefix, enumPredicates));
				}
				else
                {
					isValid = true;
				}
				return RT.B(isValid);
			}
			/// <summary>
			/// Predicate for mxc's cl step: the id attribute must compare equal to 14.
			/// </summary>
			internal List<object> mxd(EvalContext context)
            {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(14m));
			}
			/// <summary>
			/// Predicate for mxc's enumeration step: the value attribute must equal codeValue14.
			/// </summary>
			internal List<object> mxe(EvalContext context)
            {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue14"));
			}
			/// <summary>
			/// Follows ram:ApplicableHeaderTradeDelivery instead of the agreement to reach
			/// ram:ActualDeliverySupplyChainEvent, four child steps from the root.
			/// </summary>
			internal List<object> mxf(EvalContext context)
            {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ActualDeliverySupplyChainEvent", "ram", null), RT.Empty()});
			}
			/// <summary>
			/// Requires exactly one ram:OccurrenceDateTime child of the delivery event.
			/// </summary>
			internal List<object> mxg(EvalContext context)
            {
				return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]{RT.Axis(RT.Dot(context), context, "child", "name", "OccurrenceDateTime", "ram", null)}), RT.I(1m));
			}
			/// <summary>
			/// Selects udt:DateTimeString under the event's OccurrenceDateTime; this is the only
			/// step in this part that uses the udt prefix.
			/// </summary>
			internal List<object> mxh(EvalContext context)
            {
				return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), context, "child", "name", "ActualDeliverySupplyChainEvent", "ram", null), context, "child", "name", "OccurrenceDateTime", "ram", null), context, "child", "name", "DateTimeString", "udt", null), RT.Empty()});
			}
			/// <summary>
			/// Reads the format attribute, with an empty prefix, from the current node; mxj passes
			/// the same arguments.
			/// </summary>
			internal List<object> mxi(EvalContext context)
            {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
			}
			internal List<object> mxj(EvalContext context)
            {
				return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
			}
			/// <summary>
			/// Code-list check for codeValue3 against cl id 3. It uses mxl and mxm through the
			/// caches kwz and kxa, and an empty codeValue3 sets isValid to true.
			/// </summary>
			internal List<object> mxk(EvalContext context)
            {
				bool isValid;
				if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]{RT.Var(context, "codeValue3")}), RT.I(0m))))
                {
					List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]{RT.S("FACTUR-X_BASIC_codedb.xml")}), context, null), context, "child", "name", "codedb", "", null);
					EvalContext listContext = context;
					string listAxis = "child";
					string listTest = "name";
					string listName = "cl";
					string listPrefix = "";
					XFunc[] listPredicates = new XFunc[1];
					XFunc[] listSlots = listPredicates;
					int listIndex = 0;
					XFunc idFilter;
					// kwz is filled with the jpd.mxl wrapper on first use.
					if ((idFilter = FX_BASIC.fq.kwz) == null)
                    {
						idFilter = new XFunc(FX_BASIC.fq.jpd.mxl);
						FX_BASIC.fq.kwz = idFilter;
					}
					listSlots[listIndex] = idFilter;
					List<object> codeLists = RT.Axis(codeDb, listContext, listAxis, listTest, listName, listPrefix, listPredicates);
					EvalContext enumContext = context;
					string enumAxis = "child";
					string enumTest = "name";
					string enumName = "enumeration";
					string enumPrefix = "";
					XFunc[] enumPredicates = new XFunc[1];
					XFunc[] enumSlots = enumPredicates;
					int enumIndex = 0;
					XFunc valueFilter;
					// kxa is filled with the jpd.mxm wrapper on first use.
					if ((valueFilter = FX_BASIC.fq.kxa) == null)
                    {
						valueFilter = new XFunc(FX_BASIC.fq.jpd.mxm);
						FX_BASIC.fq.kxa = valueFilter;
					}
					enumSlots[enumIndex] = valueFilter;
					isValid = RT.EBV(RT.Axis(codeLists, enumContext, enumAxis, enumTest, enumName, enumPrefix, enumPredicates));
				}
				else
                {
					isValid = true;
				}
				return RT.B(isValid);
			}
			/// <summary>
			/// Predicate for mxk's cl step: the id attribute must compare equal to 3.
			/// </summary>
			internal List<object> mxl(EvalContext context)
            {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(3m));
			}
			/// <summary>
			/// Predicate for mxk's enumeration step: the value attribute must equal codeValue3.
			/// </summary>
			internal List<object> mxm(EvalContext context)
            {
				return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue3"));
			}
		}
	}
}
