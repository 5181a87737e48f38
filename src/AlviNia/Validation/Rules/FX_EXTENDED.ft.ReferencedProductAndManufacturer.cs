/*
 * Supplies expression bodies for a rule set that checks an invoice tree rooted at
 * rsm:CrossIndustryInvoice, each method taking an EvalContext and returning a List<object>. Most
 * come in groups: a selector spells out an absolute path to one element below a line item's
 * ram:SpecifiedTradeProduct, and expressions written relative to the context node follow it, such
 * as count() limits on child elements or reads of a schemeID or unitCode attribute. Code checks
 * test a variable such as codeValue14 against enumeration entries in the code-list document named
 * in a document() call. They filter those entries with predicate methods whose delegates are kept
 * in fields once created.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlviNia.Validation.Rules
{
  internal partial class FX_EXTENDED : CompiledRuleSet
  {
    internal sealed partial class ft
    {
      /// <summary>
      /// Predicate expression that is true when the context node's id attribute equals the number
      /// 8; abgg and abgs have the same shape with 14 and 15.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abfq(EvalContext c4504) => RT.Cmp("=", false, RT.Axis(RT.Dot(c4504), c4504, "attribute", "name", "id", "", null), RT.I(8m));
      /// <summary>
      /// Companion predicate to abfq: compares the context node's value attribute with the variable
      /// codeValue8 named in the call, so it depends on that variable being available in c4505.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abfr(EvalContext c4505) => RT.Cmp("=", false, RT.Axis(RT.Dot(c4505), c4505, "attribute", "name", "value", "", null), RT.Var(c4505, "codeValue8"));
      /// <summary>
      /// Selector for
      /// /rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:ID,
      /// united with an empty sequence as in path | (), so the path's nodes are the whole result.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abfs(EvalContext c4506) => RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4506), c4506, "child", "name", "CrossIndustryInvoice", "rsm", null), c4506, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4506, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4506, "child", "name", "SpecifiedTradeProduct", "ram", null), c4506, "child", "name", "ID", "ram", null), RT.Empty() });
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abft(EvalContext c4507) => RT.Axis(RT.Dot(c4507), c4507, "attribute", "name", "schemeID", "", null);

      /// <summary>
      /// Has the same four leading steps as abfs, with IncludedReferencedProduct as the last step
      /// instead of ID; the six-step selectors further down add one more step below this element.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abfu(EvalContext c4508) => RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4508), c4508, "child", "name", "CrossIndustryInvoice", "rsm", null), c4508, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4508, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4508, "child", "name", "SpecifiedTradeProduct", "ram", null), c4508, "child", "name", "IncludedReferencedProduct", "ram", null), RT.Empty() });

      /// <summary>
      /// count(ram:ID) &lt;= 1 on the context node: zero or one ID child passes, and two give 2
      /// &lt;= 1, which is false.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abfv(EvalContext c4509) => RT.Cmp("<=", false, RT.Call(c4509, "count", new List<object>[] { RT.Axis(RT.Dot(c4509), c4509, "child", "name", "ID", "ram", null) }), RT.I(1m));

      /// <summary>
      /// Same at-most-one limit for ram:IndustryAssignedID; absence, a count of 0, passes.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abfw(EvalContext c4510) => RT.Cmp("<=", false, RT.Call(c4510, "count", new List<object>[] { RT.Axis(RT.Dot(c4510), c4510, "child", "name", "IndustryAssignedID", "ram", null) }), RT.I(1m));

      /// <summary>
      /// Uses = rather than &lt;=, so ram:Name is mandatory: a count of 0 fails just as a count of
      /// 2 does, and only exactly one passes.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abfx(EvalContext c4511) => RT.Cmp("=", false, RT.Call(c4511, "count", new List<object>[] { RT.Axis(RT.Dot(c4511), c4511, "child", "name", "Name", "ram", null) }), RT.I(1m));

      /// <summary>
      /// At most one ram:Description; a context node with none passes.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abfy(EvalContext c4512) => RT.Cmp("<=", false, RT.Call(c4512, "count", new List<object>[] { RT.Axis(RT.Dot(c4512), c4512, "child", "name", "Description", "ram", null) }), RT.I(1m));

      /// <summary>
      /// At most one ram:UnitQuantity; the unitCode attribute of UnitQuantity elements is read
      /// separately by abgp and abgq.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abfz(EvalContext c4513) => RT.Cmp("<=", false, RT.Call(c4513, "count", new List<object>[] { RT.Axis(RT.Dot(c4513), c4513, "child", "name", "UnitQuantity", "ram", null) }), RT.I(1m));

      /// <summary>
      /// Six-step selector for BuyerAssignedID under IncludedReferencedProduct, so a
      /// BuyerAssignedID placed directly under SpecifiedTradeProduct is not matched by this path.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abga(EvalContext c4514) => RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4514), c4514, "child", "name", "CrossIndustryInvoice", "rsm", null), c4514, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4514, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4514, "child", "name", "SpecifiedTradeProduct", "ram", null), c4514, "child", "name", "IncludedReferencedProduct", "ram", null), c4514, "child", "name", "BuyerAssignedID", "ram", null), RT.Empty() });
      /// <summary>
      /// Reads the schemeID attribute of the context node; the body is identical to abft.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgb(EvalContext c4515) => RT.Axis(RT.Dot(c4515), c4515, "attribute", "name", "schemeID", "", null);

      /// <summary>
      /// Selects GlobalID elements under IncludedReferencedProduct, six steps deep like the other
      /// referenced-product identifiers.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgc(EvalContext c4516) => RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4516), c4516, "child", "name", "CrossIndustryInvoice", "rsm", null), c4516, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4516, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4516, "child", "name", "SpecifiedTradeProduct", "ram", null), c4516, "child", "name", "IncludedReferencedProduct", "ram", null), c4516, "child", "name", "GlobalID", "ram", null), RT.Empty() });
      /// <summary>
      /// schemeID of the context node, the same expression as abgb.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgd(EvalContext c4517) => RT.Axis(RT.Dot(c4517), c4517, "attribute", "name", "schemeID", "", null);
      /// <summary>
      /// Repeats the schemeID read of abgd as its own member, so each can be changed without
      /// touching the other.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abge(EvalContext c4518) => RT.Axis(RT.Dot(c4518), c4518, "attribute", "name", "schemeID", "", null);
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgf(EvalContext c4519) => RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c4519, "string-length", new List<object>[] { RT.Var(c4519, "codeValue14") }), RT.I(0m)))
        || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c4519, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c4519, null), c4519, "child", "name", "codedb", "", null), c4519, "child", "name", "cl", "", new XFunc[] { ujy ?? (ujy = new XFunc(nps.abgg)) }), c4519, "child", "name", "enumeration", "", new XFunc[] { ujz ?? (ujz = new XFunc(nps.abgh)) })));

      /// <summary>
      /// cl predicate used by abgf through nps.abgg: the id attribute must equal the number 14.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgg(EvalContext c4520) => RT.Cmp("=", false, RT.Axis(RT.Dot(c4520), c4520, "attribute", "name", "id", "", null), RT.I(14m));

      /// <summary>
      /// enumeration predicate used by abgf: the value attribute must equal codeValue14; entries in
      /// other cl lists are already excluded by the cl step before this test applies.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgh(EvalContext c4521) => RT.Cmp("=", false, RT.Axis(RT.Dot(c4521), c4521, "attribute", "name", "value", "", null), RT.Var(c4521, "codeValue14"));
      /// <summary>
      /// Selects ram:ID under IncludedReferencedProduct, unlike abfs, which stops at
      /// SpecifiedTradeProduct/ram:ID without passing through the referenced product.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgi(EvalContext c4522) => RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4522), c4522, "child", "name", "CrossIndustryInvoice", "rsm", null), c4522, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4522, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4522, "child", "name", "SpecifiedTradeProduct", "ram", null), c4522, "child", "name", "IncludedReferencedProduct", "ram", null), c4522, "child", "name", "ID", "ram", null), RT.Empty() });
      /// <summary>
      /// schemeID attribute of the context node.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgj(EvalContext c4523) => RT.Axis(RT.Dot(c4523), c4523, "attribute", "name", "schemeID", "", null);

      /// <summary>
      /// IndustryAssignedID under IncludedReferencedProduct; abgy selects the IndustryAssignedID
      /// placed directly under SpecifiedTradeProduct instead.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgk(EvalContext c4524) => RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4524), c4524, "child", "name", "CrossIndustryInvoice", "rsm", null), c4524, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4524, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4524, "child", "name", "SpecifiedTradeProduct", "ram", null), c4524, "child", "name", "IncludedReferencedProduct", "ram", null), c4524, "child", "name", "IndustryAssignedID", "ram", null), RT.Empty() });
      /// <summary>
      /// schemeID attribute of the context node.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgl(EvalContext c4525) => RT.Axis(RT.Dot(c4525), c4525, "attribute", "name", "schemeID", "", null);

      /// <summary>
      /// SellerAssignedID under IncludedReferencedProduct, with the same first five steps as abgi
      /// and abgk.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgm(EvalContext c4526) => RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4526), c4526, "child", "name", "CrossIndustryInvoice", "rsm", null), c4526, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4526, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4526, "child", "name", "SpecifiedTradeProduct", "ram", null), c4526, "child", "name", "IncludedReferencedProduct", "ram", null), c4526, "child", "name", "SellerAssignedID", "ram", null), RT.Empty() });
      /// <summary>
      /// schemeID attribute of the context node.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgn(EvalContext c4527) => RT.Axis(RT.Dot(c4527), c4527, "attribute", "name", "schemeID", "", null);

      /// <summary>
      /// UnitQuantity under IncludedReferencedProduct; its unit is carried in a unitCode attribute
      /// rather than schemeID.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgo(EvalContext c4528) => RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4528), c4528, "child", "name", "CrossIndustryInvoice", "rsm", null), c4528, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4528, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4528, "child", "name", "SpecifiedTradeProduct", "ram", null), c4528, "child", "name", "IncludedReferencedProduct", "ram", null), c4528, "child", "name", "UnitQuantity", "ram", null), RT.Empty() });
      /// <summary>
      /// Reads the unitCode attribute of the context node, which is empty when the attribute is
      /// absent.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgp(EvalContext c4529) => RT.Axis(RT.Dot(c4529), c4529, "attribute", "name", "unitCode", "", null);
      /// <summary>
      /// Same unitCode read as abgp, kept as a separate member.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgq(EvalContext c4530) => RT.Axis(RT.Dot(c4530), c4530, "attribute", "name", "unitCode", "", null);
      /// <summary>
      /// Same pattern as abgf, using codeValue15 and the cl whose id is 15: an empty codeValue15
      /// passes without loading the document, and otherwise a matching enumeration entry must
      /// exist. The delegates are kept in ukk and ukl once created.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgr(EvalContext c4531) => RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c4531, "string-length", new List<object>[] { RT.Var(c4531, "codeValue15") }), RT.I(0m)))
        || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c4531, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), c4531, null), c4531, "child", "name", "codedb", "", null), c4531, "child", "name", "cl", "", new XFunc[] { ukk ?? (ukk = new XFunc(nps.abgs)) }), c4531, "child", "name", "enumeration", "", new XFunc[] { ukl ?? (ukl = new XFunc(nps.abgt)) })));

      /// <summary>
      /// cl predicate for abgr: the id attribute must equal the number 15.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgs(EvalContext c4532) => RT.Cmp("=", false, RT.Axis(RT.Dot(c4532), c4532, "attribute", "name", "id", "", null), RT.I(15m));

      /// <summary>
      /// enumeration predicate for abgr: the value attribute must equal codeValue15.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgt(EvalContext c4533) => RT.Cmp("=", false, RT.Axis(RT.Dot(c4533), c4533, "attribute", "name", "value", "", null), RT.Var(c4533, "codeValue15"));
      /// <summary>
      /// BatchID under ram:IndividualTradeProductInstance, a branch below SpecifiedTradeProduct
      /// that lies beside IncludedReferencedProduct rather than under it.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgu(EvalContext c4534) => RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4534), c4534, "child", "name", "CrossIndustryInvoice", "rsm", null), c4534, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4534, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4534, "child", "name", "SpecifiedTradeProduct", "ram", null), c4534, "child", "name", "IndividualTradeProductInstance", "ram", null), c4534, "child", "name", "BatchID", "ram", null), RT.Empty() });
      /// <summary>
      /// schemeID attribute of the context node.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgv(EvalContext c4535) => RT.Axis(RT.Dot(c4535), c4535, "attribute", "name", "schemeID", "", null);

      /// <summary>
      /// SupplierAssignedSerialID under the same IndividualTradeProductInstance branch as abgu.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgw(EvalContext c4536) => RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4536), c4536, "child", "name", "CrossIndustryInvoice", "rsm", null), c4536, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4536, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4536, "child", "name", "SpecifiedTradeProduct", "ram", null), c4536, "child", "name", "IndividualTradeProductInstance", "ram", null), c4536, "child", "name", "SupplierAssignedSerialID", "ram", null), RT.Empty() });
      /// <summary>
      /// schemeID attribute of the context node.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgx(EvalContext c4537) => RT.Axis(RT.Dot(c4537), c4537, "attribute", "name", "schemeID", "", null);

      /// <summary>
      /// Five-step selector for IndustryAssignedID directly under SpecifiedTradeProduct, separate
      /// from the six-step path through IncludedReferencedProduct in abgk.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgy(EvalContext c4538) => RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4538), c4538, "child", "name", "CrossIndustryInvoice", "rsm", null), c4538, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4538, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4538, "child", "name", "SpecifiedTradeProduct", "ram", null), c4538, "child", "name", "IndustryAssignedID", "ram", null), RT.Empty() });
      /// <summary>
      /// schemeID attribute of the context node.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abgz(EvalContext c4539) => RT.Axis(RT.Dot(c4539), c4539, "attribute", "name", "schemeID", "", null);

      /// <summary>
      /// Selects ram:ManufacturerTradeParty; the contact selectors further down extend this same
      /// path through DefinedTradeContact.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abha(EvalContext c4540) => RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4540), c4540, "child", "name", "CrossIndustryInvoice", "rsm", null), c4540, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4540, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4540, "child", "name", "SpecifiedTradeProduct", "ram", null), c4540, "child", "name", "ManufacturerTradeParty", "ram", null), RT.Empty() });

      /// <summary>
      /// At most one RoleCode child on the context node.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abhb(EvalContext c4541) => RT.Cmp("<=", false, RT.Call(c4541, "count", new List<object>[] { RT.Axis(RT.Dot(c4541), c4541, "child", "name", "RoleCode", "ram", null) }), RT.I(1m));

      /// <summary>
      /// At most one Description child; none also passes.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abhc(EvalContext c4542) => RT.Cmp("<=", false, RT.Call(c4542, "count", new List<object>[] { RT.Axis(RT.Dot(c4542), c4542, "child", "name", "Description", "ram", null) }), RT.I(1m));

      /// <summary>
      /// At most one URIUniversalCommunication child; the email, fax and telephone elements are
      /// reached separately through DefinedTradeContact in the paths below.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abhd(EvalContext c4543) => RT.Cmp("<=", false, RT.Call(c4543, "count", new List<object>[] { RT.Axis(RT.Dot(c4543), c4543, "child", "name", "URIUniversalCommunication", "ram", null) }), RT.I(1m));

      /// <summary>
      /// Predicate for abhe: keeps a registration whose ram:ID child has schemeID equal to "VA"; a
      /// registration with no ID child or with another schemeID gives a false comparison and is not
      /// counted.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abhf(EvalContext c4545) => RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c4545), c4545, "child", "name", "ID", "ram", null), c4545, "attribute", "name", "schemeID", "", null), RT.S("VA"));
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abhe(EvalContext c4544) => RT.Cmp("<=", false, RT.Call(c4544, "count", new List<object>[] { RT.Axis(RT.Dot(c4544), c4544, "child", "name", "SpecifiedTaxRegistration", "ram", new XFunc[] { uky ?? (uky = new XFunc(nps.abhf)) }) }), RT.I(2m));

      /// <summary>
      /// Predicate for abhg, the same shape as abhf but matching "FC".
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abhh(EvalContext c4547) => RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c4547), c4547, "child", "name", "ID", "ram", null), c4547, "attribute", "name", "schemeID", "", null), RT.S("FC"));
      /// <summary>
      /// Same limit of two as abhe, counting only FC-scheme registrations through the delegate in
      /// ula; VA and FC registrations are counted independently, so two of each passes both checks.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abhg(EvalContext c4546) => RT.Cmp("<=", false, RT.Call(c4546, "count", new List<object>[] { RT.Axis(RT.Dot(c4546), c4546, "child", "name", "SpecifiedTaxRegistration", "ram", new XFunc[] { ula ?? (ula = new XFunc(nps.abhh)) }) }), RT.I(2m));

      /// <summary>
      /// Seven-step selector for EmailURIUniversalCommunication under the manufacturer's
      /// DefinedTradeContact.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abhi(EvalContext c4548) => RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4548), c4548, "child", "name", "CrossIndustryInvoice", "rsm", null), c4548, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4548, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4548, "child", "name", "SpecifiedTradeProduct", "ram", null), c4548, "child", "name", "ManufacturerTradeParty", "ram", null), c4548, "child", "name", "DefinedTradeContact", "ram", null), c4548, "child", "name", "EmailURIUniversalCommunication", "ram", null), RT.Empty() });

      /// <summary>
      /// Exactly one URIID child: an email element with none, or with two, fails.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abhj(EvalContext c4549) => RT.Cmp("=", false, RT.Call(c4549, "count", new List<object>[] { RT.Axis(RT.Dot(c4549), c4549, "child", "name", "URIID", "ram", null) }), RT.I(1m));

      /// <summary>
      /// Eight-step selector for CompleteNumber below the email element.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abhk(EvalContext c4550) => RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4550), c4550, "child", "name", "CrossIndustryInvoice", "rsm", null), c4550, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4550, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4550, "child", "name", "SpecifiedTradeProduct", "ram", null), c4550, "child", "name", "ManufacturerTradeParty", "ram", null), c4550, "child", "name", "DefinedTradeContact", "ram", null), c4550, "child", "name", "EmailURIUniversalCommunication", "ram", null), c4550, "child", "name", "CompleteNumber", "ram", null), RT.Empty() });
      /// <summary>
      /// Calls XPath true() with no arguments, so the result is true whatever the content of the
      /// node it is applied to.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abhl(EvalContext c4551) => RT.Call(c4551, "true", new List<object>[] { });

      /// <summary>
      /// URIID below the email element, the child that abhj requires exactly once.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abhm(EvalContext c4552) => RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4552), c4552, "child", "name", "CrossIndustryInvoice", "rsm", null), c4552, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4552, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4552, "child", "name", "SpecifiedTradeProduct", "ram", null), c4552, "child", "name", "ManufacturerTradeParty", "ram", null), c4552, "child", "name", "DefinedTradeContact", "ram", null), c4552, "child", "name", "EmailURIUniversalCommunication", "ram", null), c4552, "child", "name", "URIID", "ram", null), RT.Empty() });
      /// <summary>
      /// schemeID attribute of the context node.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abhn(EvalContext c4553) => RT.Axis(RT.Dot(c4553), c4553, "attribute", "name", "schemeID", "", null);

      /// <summary>
      /// FaxUniversalCommunication under the manufacturer's DefinedTradeContact.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abho(EvalContext c4554) => RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4554), c4554, "child", "name", "CrossIndustryInvoice", "rsm", null), c4554, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4554, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4554, "child", "name", "SpecifiedTradeProduct", "ram", null), c4554, "child", "name", "ManufacturerTradeParty", "ram", null), c4554, "child", "name", "DefinedTradeContact", "ram", null), c4554, "child", "name", "FaxUniversalCommunication", "ram", null), RT.Empty() });

      /// <summary>
      /// Exactly one CompleteNumber child, the reverse of the email case, where URIID is the
      /// required child.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abhp(EvalContext c4555) => RT.Cmp("=", false, RT.Call(c4555, "count", new List<object>[] { RT.Axis(RT.Dot(c4555), c4555, "child", "name", "CompleteNumber", "ram", null) }), RT.I(1m));

      /// <summary>
      /// URIID below the fax element.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abhq(EvalContext c4556) => RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4556), c4556, "child", "name", "CrossIndustryInvoice", "rsm", null), c4556, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4556, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4556, "child", "name", "SpecifiedTradeProduct", "ram", null), c4556, "child", "name", "ManufacturerTradeParty", "ram", null), c4556, "child", "name", "DefinedTradeContact", "ram", null), c4556, "child", "name", "FaxUniversalCommunication", "ram", null), c4556, "child", "name", "URIID", "ram", null), RT.Empty() });
      /// <summary>
      /// Constant true(), as in abhl.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abhr(EvalContext c4557) => RT.Call(c4557, "true", new List<object>[] { });

      /// <summary>
      /// TelephoneUniversalCommunication under the manufacturer's DefinedTradeContact.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abhs(EvalContext c4558) => RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4558), c4558, "child", "name", "CrossIndustryInvoice", "rsm", null), c4558, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4558, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4558, "child", "name", "SpecifiedTradeProduct", "ram", null), c4558, "child", "name", "ManufacturerTradeParty", "ram", null), c4558, "child", "name", "DefinedTradeContact", "ram", null), c4558, "child", "name", "TelephoneUniversalCommunication", "ram", null), RT.Empty() });

      /// <summary>
      /// Exactly one CompleteNumber child, the same test as abhp.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abht(EvalContext c4559) => RT.Cmp("=", false, RT.Call(c4559, "count", new List<object>[] { RT.Axis(RT.Dot(c4559), c4559, "child", "name", "CompleteNumber", "ram", null) }), RT.I(1m));

      /// <summary>
      /// URIID below the telephone element.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abhu(EvalContext c4560) => RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4560), c4560, "child", "name", "CrossIndustryInvoice", "rsm", null), c4560, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c4560, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c4560, "child", "name", "SpecifiedTradeProduct", "ram", null), c4560, "child", "name", "ManufacturerTradeParty", "ram", null), c4560, "child", "name", "DefinedTradeContact", "ram", null), c4560, "child", "name", "TelephoneUniversalCommunication", "ram", null), c4560, "child", "name", "URIID", "ram", null), RT.Empty() });
      /// <summary>
      /// Constant true(), the same as abhl and abhr.
      /// </summary>
      [System.Runtime.CompilerServices.SpecialName]
      internal List<object> abhv(EvalContext c4561) => RT.Call(c4561, "true", new List<object>[] { });
    }
  }
}
