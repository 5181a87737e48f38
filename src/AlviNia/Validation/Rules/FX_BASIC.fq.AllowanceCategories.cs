/*
 * Holds compiled XPath-style rule expressions over one invoice document, laid out in runs in
 * declaration order: a selector for ram:CategoryTradeTax elements under allowance entries with a
 * given CategoryCode (G, K, L, M, O, S), a test on the registration IDs of the seller, seller tax
 * representative and buyer, and a check on RateApplicablePercent. Each method takes an EvalContext
 * and returns a List<object> sequence built from nested RT calls, starting either at RT.Root or at
 * the context item from RT.Dot. Predicate methods are wrapped in XFunc delegates, cached in static
 * fields of fq, and passed to RT.Axis as step filters.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_BASIC : CompiledRuleSet
    {
	internal sealed partial class fq
	{
	    /// <summary>
	    /// Selector for category "G". The argument chain mirrors
	    /// //ram:SpecifiedTradeAllowanceCharge[lxb]/ram:CategoryTradeTax[lxc], starting from the
	    /// root with a descendant-or-self step, so allowance entries are matched at any depth.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxa(EvalContext c200)
	    {
		// Slot 0 receives the path result and slot 1 receives RT.Empty(). Both are handed to
		// RT.Union as one array.
		List<object>[] operands = new List<object>[2];
		List<object>[] array = operands;
		int num = 0;
		// Each predicate delegate is created on the first call and stored in the static fields jwv
		// and jww. Later calls reuse that XFunc, which stays bound to whatever FX_BASIC.fq.jpd
		// held at that first call.
		array[num] = RT.Axis(RT.Axis(RT.Axis(RT.Root(c200), c200, "descendant-or-self", "kind", "node", "", null), c200, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
		{
		    FX_BASIC.fq.jwv ?? (FX_BASIC.fq.jwv = new XFunc(FX_BASIC.fq.jpd.lxb))
		}), c200, "child", "name", "CategoryTradeTax", "ram", new XFunc[]
		{
		    FX_BASIC.fq.jww ?? (FX_BASIC.fq.jww = new XFunc(FX_BASIC.fq.jpd.lxc))
		});
		operands[1] = RT.Empty();
		return RT.Union(operands);
	    }

	    /// <summary>
	    /// Predicate for the allowance step. Compares the context node's
	    /// ram:ChargeIndicator/udt:Indicator with the string "false", so entries whose indicator
	    /// reads "true" do not pass.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxb(EvalContext c201)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c201), c201, "child", "name", "ChargeIndicator", "ram", null), c201, "child", "name", "Indicator", "udt", null), RT.S("false"));
	    }

	    /// <summary>
	    /// Predicate for the CategoryTradeTax step. Keeps nodes whose ram:CategoryCode child equals
	    /// "G".
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxc(EvalContext c202)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Dot(c202), c202, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
	    }

	    /// <summary>
	    /// Test for the G group. It is true when a ram:SpecifiedTaxRegistration/ram:ID under a
	    /// SellerTradeParty at any depth passes lxe, or when one under a
	    /// SellerTaxRepresentativeTradeParty passes lxf. Because of the C# ||, the representative
	    /// path is only walked when the seller side is false. The bool is returned as a sequence
	    /// through RT.B.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxd(EvalContext c203)
	    {
		// registrations holds the seller's registration elements. The ID step is applied to them
		// on the return line, with the locals below as its arguments.
		List<object> registrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(c203), c203, "descendant-or-self", "kind", "node", "", null), c203, "child", "name", "SellerTradeParty", "ram", null), c203, "child", "name", "SpecifiedTaxRegistration", "ram", null);
		EvalContext context = c203;
		string axis = "child";
		string test = "name";
		string localName = "ID";
		string prefix = "ram";
		XFunc[] predicates = new XFunc[1];
		XFunc[] array = predicates;
		int num = 0;
		// Cached the same way as in lxa, here in jwy; the representative branch uses jwz.
		array[num] = (FX_BASIC.fq.jwy ?? (FX_BASIC.fq.jwy = new XFunc(FX_BASIC.fq.jpd.lxe)));
		// Example: a seller ID with schemeID "VA" makes the left RT.EBV true and the right-hand
		// chain is never evaluated. A seller ID with schemeID "FC" leaves the outcome to the
		// representative branch.
		return RT.B(RT.EBV(RT.Axis(registrations, context, axis, test, localName, prefix, predicates)) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c203), c203, "descendant-or-self", "kind", "node", "", null), c203, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c203, "child", "name", "SpecifiedTaxRegistration", "ram", null), c203, "child", "name", "ID", "ram", new XFunc[]
		{
		    FX_BASIC.fq.jwz ?? (FX_BASIC.fq.jwz = new XFunc(FX_BASIC.fq.jpd.lxf))
		})));
	    }

	    /// <summary>
	    /// Keeps an ID whose schemeID attribute equals "VA"; the empty prefix argument means the
	    /// attribute is looked up without a prefix. Serves the seller branch of lxd.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxe(EvalContext c204)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Dot(c204), c204, "attribute", "name", "schemeID", "", null), RT.S("VA"));
	    }

	    /// <summary>
	    /// Same schemeID test as lxe, kept as a separate method for the representative branch of
	    /// lxd.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxf(EvalContext c205)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Dot(c205), c205, "attribute", "name", "schemeID", "", null), RT.S("VA"));
	    }

	    /// <summary>
	    /// Compares the context node's ram:RateApplicablePercent with RT.I(0m), a decimal zero,
	    /// rather than with a string as the other comparisons do.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxg(EvalContext c206)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Dot(c206), c206, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
	    }

	    /// <summary>
	    /// Selector for category "K", built like lxa, with predicates lxi and lxj cached in jxc and
	    /// jxd.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxh(EvalContext c207)
	    {
		List<object>[] operands = new List<object>[2];
		List<object>[] array = operands;
		int num = 0;
		array[num] = RT.Axis(RT.Axis(RT.Axis(RT.Root(c207), c207, "descendant-or-self", "kind", "node", "", null), c207, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
		{
		    FX_BASIC.fq.jxc ?? (FX_BASIC.fq.jxc = new XFunc(FX_BASIC.fq.jpd.lxi))
		}), c207, "child", "name", "CategoryTradeTax", "ram", new XFunc[]
		{
		    FX_BASIC.fq.jxd ?? (FX_BASIC.fq.jxd = new XFunc(FX_BASIC.fq.jpd.lxj))
		});
		operands[1] = RT.Empty();
		return RT.Union(operands);
	    }

	    /// <summary>
	    /// Allowance filter, identical to lxb.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxi(EvalContext c208)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c208), c208, "child", "name", "ChargeIndicator", "ram", null), c208, "child", "name", "Indicator", "udt", null), RT.S("false"));
	    }

	    /// <summary>
	    /// Keeps CategoryTradeTax nodes with CategoryCode "K".
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxj(EvalContext c209)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Dot(c209), c209, "child", "name", "CategoryCode", "ram", null), RT.S("K"));
	    }

	    /// <summary>
	    /// Test for the K group. It needs the seller-or-representative "VA" condition of lxd and,
	    /// in addition, a buyer registration ID with schemeID "VA" (via lxn). The inner pair is
	    /// folded through RT.B and RT.EBV before the &amp;&amp;, so the buyer path is walked only
	    /// when that pair is true. Example: a seller "VA" ID with no buyer ID gives false.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxk(EvalContext c210)
	    {
		List<object> registrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(c210), c210, "descendant-or-self", "kind", "node", "", null), c210, "child", "name", "SellerTradeParty", "ram", null), c210, "child", "name", "SpecifiedTaxRegistration", "ram", null);
		EvalContext context = c210;
		string axis = "child";
		string test = "name";
		string localName = "ID";
		string prefix = "ram";
		XFunc[] predicates = new XFunc[1];
		XFunc[] array = predicates;
		int num = 0;
		// The first predicate is cached in jxf; the representative and buyer steps use jxg and
		// jxh.
		array[num] = (FX_BASIC.fq.jxf ?? (FX_BASIC.fq.jxf = new XFunc(FX_BASIC.fq.jpd.lxl)));
		// All three party paths start at RT.Root with a descendant-or-self step, so parties are
		// matched at any depth.
		return RT.B(RT.EBV(RT.B(RT.EBV(RT.Axis(registrations, context, axis, test, localName, prefix, predicates)) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c210), c210, "descendant-or-self", "kind", "node", "", null), c210, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c210, "child", "name", "SpecifiedTaxRegistration", "ram", null), c210, "child", "name", "ID", "ram", new XFunc[]
		{
		    FX_BASIC.fq.jxg ?? (FX_BASIC.fq.jxg = new XFunc(FX_BASIC.fq.jpd.lxm))
		})))) && RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c210), c210, "descendant-or-self", "kind", "node", "", null), c210, "child", "name", "BuyerTradeParty", "ram", null), c210, "child", "name", "SpecifiedTaxRegistration", "ram", null), c210, "child", "name", "ID", "ram", new XFunc[]
		{
		    FX_BASIC.fq.jxh ?? (FX_BASIC.fq.jxh = new XFunc(FX_BASIC.fq.jpd.lxn))
		})));
	    }

	    /// <summary>
	    /// schemeID "VA" test for the seller branch of lxk.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxl(EvalContext c211)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Dot(c211), c211, "attribute", "name", "schemeID", "", null), RT.S("VA"));
	    }

	    /// <summary>
	    /// schemeID "VA" test for the representative branch of lxk.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxm(EvalContext c212)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Dot(c212), c212, "attribute", "name", "schemeID", "", null), RT.S("VA"));
	    }

	    /// <summary>
	    /// schemeID "VA" test for the buyer branch of lxk.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxn(EvalContext c213)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Dot(c213), c213, "attribute", "name", "schemeID", "", null), RT.S("VA"));
	    }

	    /// <summary>
	    /// Same zero-rate comparison as lxg, used in the K run.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxo(EvalContext c214)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Dot(c214), c214, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
	    }

	    /// <summary>
	    /// Selector for category "L", built like lxa, with predicates lxq and lxr cached in jxk and
	    /// jxl.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxp(EvalContext c215)
	    {
		List<object>[] operands = new List<object>[2];
		List<object>[] array = operands;
		int num = 0;
		array[num] = RT.Axis(RT.Axis(RT.Axis(RT.Root(c215), c215, "descendant-or-self", "kind", "node", "", null), c215, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
		{
		    FX_BASIC.fq.jxk ?? (FX_BASIC.fq.jxk = new XFunc(FX_BASIC.fq.jpd.lxq))
		}), c215, "child", "name", "CategoryTradeTax", "ram", new XFunc[]
		{
		    FX_BASIC.fq.jxl ?? (FX_BASIC.fq.jxl = new XFunc(FX_BASIC.fq.jpd.lxr))
		});
		operands[1] = RT.Empty();
		return RT.Union(operands);
	    }

	    /// <summary>
	    /// Allowance filter, as in lxb.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxq(EvalContext c216)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c216), c216, "child", "name", "ChargeIndicator", "ram", null), c216, "child", "name", "Indicator", "udt", null), RT.S("false"));
	    }

	    /// <summary>
	    /// Keeps CategoryTradeTax nodes with CategoryCode "L".
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxr(EvalContext c217)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Dot(c217), c217, "child", "name", "CategoryCode", "ram", null), RT.S("L"));
	    }

	    /// <summary>
	    /// Test for the L group. Unlike lxd, both paths are anchored at the root element:
	    /// rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement,
	    /// then the seller or representative registration ID. A seller party placed anywhere else
	    /// in the tree is not reached. The seller ID may carry "VA" or "FC" (lxt); the
	    /// representative ID only "VA" (lxu).
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxs(EvalContext c218)
	    {
		return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c218), c218, "child", "name", "CrossIndustryInvoice", "rsm", null), c218, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c218, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c218, "child", "name", "SellerTradeParty", "ram", null), c218, "child", "name", "SpecifiedTaxRegistration", "ram", null), c218, "child", "name", "ID", "ram", new XFunc[]
		{
		    FX_BASIC.fq.jxn ?? (FX_BASIC.fq.jxn = new XFunc(FX_BASIC.fq.jpd.lxt))
		})) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c218), c218, "child", "name", "CrossIndustryInvoice", "rsm", null), c218, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c218, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c218, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c218, "child", "name", "SpecifiedTaxRegistration", "ram", null), c218, "child", "name", "ID", "ram", new XFunc[]
		{
		    FX_BASIC.fq.jxo ?? (FX_BASIC.fq.jxo = new XFunc(FX_BASIC.fq.jpd.lxu))
		})));
	    }

	    /// <summary>
	    /// The right operand is the two-item sequence "VA", "FC" built by RT.Seq rather than a
	    /// single string, so the seller branch of lxs is compared against both values.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxt(EvalContext c219)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Dot(c219), c219, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[]
		{
		    RT.S("VA"),
		    RT.S("FC")
		}));
	    }

	    /// <summary>
	    /// Representative ID test for lxs, accepting schemeID "VA" only.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxu(EvalContext c220)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Dot(c220), c220, "attribute", "name", "schemeID", "", null), RT.S("VA"));
	    }

	    /// <summary>
	    /// Requires RateApplicablePercent to be greater than 0 in the L run, so a rate of exactly 0
	    /// does not pass.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxv(EvalContext c221)
	    {
		return RT.Cmp(">", false, RT.Axis(RT.Dot(c221), c221, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
	    }

	    /// <summary>
	    /// Selector for category "M", with predicates lxx and lxy cached in jxr and jxs.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxw(EvalContext c222)
	    {
		List<object>[] operands = new List<object>[2];
		List<object>[] array = operands;
		int num = 0;
		array[num] = RT.Axis(RT.Axis(RT.Axis(RT.Root(c222), c222, "descendant-or-self", "kind", "node", "", null), c222, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
		{
		    FX_BASIC.fq.jxr ?? (FX_BASIC.fq.jxr = new XFunc(FX_BASIC.fq.jpd.lxx))
		}), c222, "child", "name", "CategoryTradeTax", "ram", new XFunc[]
		{
		    FX_BASIC.fq.jxs ?? (FX_BASIC.fq.jxs = new XFunc(FX_BASIC.fq.jpd.lxy))
		});
		operands[1] = RT.Empty();
		return RT.Union(operands);
	    }

	    /// <summary>
	    /// Allowance filter, as in lxb.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxx(EvalContext c223)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c223), c223, "child", "name", "ChargeIndicator", "ram", null), c223, "child", "name", "Indicator", "udt", null), RT.S("false"));
	    }

	    /// <summary>
	    /// Keeps CategoryTradeTax nodes with CategoryCode "M".
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxy(EvalContext c224)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Dot(c224), c224, "child", "name", "CategoryCode", "ram", null), RT.S("M"));
	    }

	    /// <summary>
	    /// Test for the M group, with the same shape as lxs. It checks a root-anchored seller ID
	    /// with schemeID "VA" or "FC" (lya), or a representative ID with "VA" (lyb).
	    /// </summary>
	    [SpecialName]
	    internal List<object> lxz(EvalContext c225)
	    {
		return RT.B(RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c225), c225, "child", "name", "CrossIndustryInvoice", "rsm", null), c225, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c225, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c225, "child", "name", "SellerTradeParty", "ram", null), c225, "child", "name", "SpecifiedTaxRegistration", "ram", null), c225, "child", "name", "ID", "ram", new XFunc[]
		{
		    FX_BASIC.fq.jxu ?? (FX_BASIC.fq.jxu = new XFunc(FX_BASIC.fq.jpd.lya))
		})) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c225), c225, "child", "name", "CrossIndustryInvoice", "rsm", null), c225, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c225, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c225, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c225, "child", "name", "SpecifiedTaxRegistration", "ram", null), c225, "child", "name", "ID", "ram", new XFunc[]
		{
		    FX_BASIC.fq.jxv ?? (FX_BASIC.fq.jxv = new XFunc(FX_BASIC.fq.jpd.lyb))
		})));
	    }

	    /// <summary>
	    /// Seller scheme test against the "VA", "FC" sequence, as in lxt.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lya(EvalContext c226)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Dot(c226), c226, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[]
		{
		    RT.S("VA"),
		    RT.S("FC")
		}));
	    }

	    /// <summary>
	    /// Representative scheme test, accepting "VA" only.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lyb(EvalContext c227)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Dot(c227), c227, "attribute", "name", "schemeID", "", null), RT.S("VA"));
	    }

	    /// <summary>
	    /// Unlike lxv, this uses &gt;=, so a rate of 0 passes in the M run.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lyc(EvalContext c228)
	    {
		return RT.Cmp(">=", false, RT.Axis(RT.Dot(c228), c228, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
	    }

	    /// <summary>
	    /// Selector for category "O", with predicates lye and lyf cached in jxy and jxz.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lyd(EvalContext c229)
	    {
		List<object>[] operands = new List<object>[2];
		List<object>[] array = operands;
		int num = 0;
		array[num] = RT.Axis(RT.Axis(RT.Axis(RT.Root(c229), c229, "descendant-or-self", "kind", "node", "", null), c229, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
		{
		    FX_BASIC.fq.jxy ?? (FX_BASIC.fq.jxy = new XFunc(FX_BASIC.fq.jpd.lye))
		}), c229, "child", "name", "CategoryTradeTax", "ram", new XFunc[]
		{
		    FX_BASIC.fq.jxz ?? (FX_BASIC.fq.jxz = new XFunc(FX_BASIC.fq.jpd.lyf))
		});
		operands[1] = RT.Empty();
		return RT.Union(operands);
	    }

	    /// <summary>
	    /// Allowance filter, as in lxb.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lye(EvalContext c230)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c230), c230, "child", "name", "ChargeIndicator", "ram", null), c230, "child", "name", "Indicator", "udt", null), RT.S("false"));
	    }

	    /// <summary>
	    /// Keeps CategoryTradeTax nodes with CategoryCode "O".
	    /// </summary>
	    [SpecialName]
	    internal List<object> lyf(EvalContext c231)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Dot(c231), c231, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
	    }

	    /// <summary>
	    /// Test for the O group. It is true only when three ID sets are all absent, each one
	    /// wrapped in a "not" call through RT.Call: root-anchored seller IDs with "VA",
	    /// root-anchored representative IDs with "VA", and buyer IDs with "VA" found at any depth.
	    /// The &amp;&amp; chain stops at the first false conjunct, so a seller "VA" ID skips the
	    /// other two lookups.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lyg(EvalContext c232)
	    {
		// These locals spell out the first RT.Call: the function name "not" and a one-element
		// argument array holding the seller ID path.
		EvalContext context = c232;
		string function = "not";
		List<object>[] arguments = new List<object>[1];
		List<object>[] array = arguments;
		int num = 0;
		array[num] = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c232), c232, "child", "name", "CrossIndustryInvoice", "rsm", null), c232, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c232, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c232, "child", "name", "SellerTradeParty", "ram", null), c232, "child", "name", "SpecifiedTaxRegistration", "ram", null), c232, "child", "name", "ID", "ram", new XFunc[]
		{
		    FX_BASIC.fq.jyb ?? (FX_BASIC.fq.jyb = new XFunc(FX_BASIC.fq.jpd.lyh))
		});
		return RT.B(RT.EBV(RT.Call(context, function, arguments)) && RT.EBV(RT.Call(c232, "not", new List<object>[]
		{
		    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c232), c232, "child", "name", "CrossIndustryInvoice", "rsm", null), c232, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c232, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c232, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c232, "child", "name", "SpecifiedTaxRegistration", "ram", null), c232, "child", "name", "ID", "ram", new XFunc[]
		    {
			FX_BASIC.fq.jyc ?? (FX_BASIC.fq.jyc = new XFunc(FX_BASIC.fq.jpd.lyi))
		    })
		})) && RT.EBV(RT.Call(c232, "not", new List<object>[]
		{
		    RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c232), c232, "descendant-or-self", "kind", "node", "", null), c232, "child", "name", "BuyerTradeParty", "ram", null), c232, "child", "name", "SpecifiedTaxRegistration", "ram", null), c232, "child", "name", "ID", "ram", new XFunc[]
		    {
			FX_BASIC.fq.jyd ?? (FX_BASIC.fq.jyd = new XFunc(FX_BASIC.fq.jpd.lyj))
		    })
		})));
	    }

	    /// <summary>
	    /// Seller scheme test for lyg.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lyh(EvalContext c233)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Dot(c233), c233, "attribute", "name", "schemeID", "", null), RT.S("VA"));
	    }

	    /// <summary>
	    /// Representative scheme test for lyg.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lyi(EvalContext c234)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Dot(c234), c234, "attribute", "name", "schemeID", "", null), RT.S("VA"));
	    }

	    /// <summary>
	    /// Buyer scheme test for lyg.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lyj(EvalContext c235)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Dot(c235), c235, "attribute", "name", "schemeID", "", null), RT.S("VA"));
	    }

	    /// <summary>
	    /// Passes the context node's RateApplicablePercent children to "not" through RT.Call. The
	    /// check therefore turns on whether the rate element is present, not on its value.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lyk(EvalContext c236)
	    {
		return RT.Call(c236, "not", new List<object>[]
		{
		    RT.Axis(RT.Dot(c236), c236, "child", "name", "RateApplicablePercent", "ram", null)
		});
	    }

	    /// <summary>
	    /// Selector for category "S", built like lxa, with predicates lym and lyn cached in jyg and
	    /// jyh.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lyl(EvalContext c237)
	    {
		List<object>[] operands = new List<object>[2];
		List<object>[] array = operands;
		int num = 0;
		array[num] = RT.Axis(RT.Axis(RT.Axis(RT.Root(c237), c237, "descendant-or-self", "kind", "node", "", null), c237, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]
		{
		    FX_BASIC.fq.jyg ?? (FX_BASIC.fq.jyg = new XFunc(FX_BASIC.fq.jpd.lym))
		}), c237, "child", "name", "CategoryTradeTax", "ram", new XFunc[]
		{
		    FX_BASIC.fq.jyh ?? (FX_BASIC.fq.jyh = new XFunc(FX_BASIC.fq.jpd.lyn))
		});
		operands[1] = RT.Empty();
		return RT.Union(operands);
	    }

	    /// <summary>
	    /// Allowance filter, as in lxb.
	    /// </summary>
	    [SpecialName]
	    internal List<object> lym(EvalContext c238)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c238), c238, "child", "name", "ChargeIndicator", "ram", null), c238, "child", "name", "Indicator", "udt", null), RT.S("false"));
	    }

	    /// <summary>
	    /// Keeps CategoryTradeTax nodes with CategoryCode "S".
	    /// </summary>
	    [SpecialName]
	    internal List<object> lyn(EvalContext c239)
	    {
		return RT.Cmp("=", false, RT.Axis(RT.Dot(c239), c239, "child", "name", "CategoryCode", "ram", null), RT.S("S"));
	    }
	}
    }
}
