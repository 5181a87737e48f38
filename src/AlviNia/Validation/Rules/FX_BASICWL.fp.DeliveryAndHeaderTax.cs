/*
 * Checks invoice XML whose root is rsm:CrossIndustryInvoice. It covers the header trade delivery
 * part (the actual delivery event, the despatch advice reference and the ship-to party) and the
 * header trade settlement part with its applicable trade taxes. Every method takes an EvalContext
 * and returns a List<object>. Context methods walk from RT.Root through namespaced child steps to
 * pick the nodes a rule applies to, while assertion and attribute methods work on the current node
 * from RT.Dot. Code list checks open FACTUR-X_BASIC-WL_codedb.xml through the document function
 * and filter it with small predicate methods, wrapped in XFunc delegates that are built on first
 * use and kept in fields.
 */
using System; using System.Collections.Generic; using System.Text.RegularExpressions;
namespace AlviNia.Validation.Rules {
	internal partial class FX_BASICWL:CompiledRuleSet {
		
		internal sealed partial class fp {
			/// <summary>
			/// Selects the schemeID attribute of the current context node; the empty string passed
			/// as prefix means the attribute is matched with no namespace prefix.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jdd(EvalContext c523) { return RT.Axis(RT.Dot(c523),c523,"attribute","name","schemeID","",null); }
			/// <summary>
			/// Builds the same schemeID attribute step as jdd, as a separate method, so editing one
			/// does not change the other.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jde(EvalContext c524) { return RT.Axis(RT.Dot(c524),c524,"attribute","name","schemeID","",null); }
			/// <summary>
			/// Code list test that passes when codeValue8 has string length 0, or when the code
			/// database holds a codedb/cl element with id 8 whose enumeration child has a value
			/// equal to codeValue8. The C# || evaluates left to right and stops early, so an empty
			/// value passes without the document being read. The second part counts as true only
			/// when the final step yields at least one node; no matching enumeration gives an empty
			/// list and the rule fails. RT.B turns the bool back into a list result.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jdf(EvalContext c525) { return RT.B((RT.EBV(RT.Cmp("=",false,RT.Call(c525,"string-length",RT.Var(c525,"codeValue8")),RT.I(0)))) || (RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c525,"document",RT.S("FACTUR-X_BASIC-WL_codedb.xml")),c525,null),c525,"child","name","codedb","",null),c525,"child","name","cl","",new XFunc[]{hwu??(hwu=new XFunc(hcn.jdg))}),c525,"child","name","enumeration","",new XFunc[]{hwv??(hwv=new XFunc(hcn.jdh))})))); }
			/// <summary>
			/// Predicate for the cl step of jdf: keeps a cl element whose id attribute compares
			/// equal to the integer 8.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jdg(EvalContext c526) { return RT.Cmp("=",false,RT.Axis(RT.Dot(c526),c526,"attribute","name","id","",null),RT.I(8)); }
			/// <summary>
			/// Predicate for the enumeration step of jdf: keeps an enumeration whose value
			/// attribute equals the variable codeValue8, read from the context on each call.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jdh(EvalContext c527) { return RT.Cmp("=",false,RT.Axis(RT.Dot(c527),c527,"attribute","name","value","",null),RT.Var(c527,"codeValue8")); }
			/// <summary>
			/// Rule context: each ram:ActualDeliverySupplyChainEvent under
			/// rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery.
			/// The union with RT.Empty() adds no nodes, so the selection is empty if any step on
			/// the path is missing.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jdi(EvalContext c528) { return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c528),c528,"child","name","CrossIndustryInvoice","rsm",null),c528,"child","name","SupplyChainTradeTransaction","rsm",null),c528,"child","name","ApplicableHeaderTradeDelivery","ram",null),c528,"child","name","ActualDeliverySupplyChainEvent","ram",null),RT.Empty()); }
			/// <summary>Occurence Date Time Count is 1</summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jdj(EvalContext c529) { return RT.Cmp("=",false,RT.Call(c529,"count",RT.Axis(RT.Dot(c529),c529,"child","name","OccurrenceDateTime","ram",null)),RT.I(1)); }
			/// <summary>
			/// Rule context for udt:DateTimeString under the delivery event's
			/// ram:OccurrenceDateTime; the last step uses the udt prefix rather than ram, so the
			/// two prefixes must stay distinct here.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jdk(EvalContext c530) { return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c530),c530,"child","name","CrossIndustryInvoice","rsm",null),c530,"child","name","SupplyChainTradeTransaction","rsm",null),c530,"child","name","ApplicableHeaderTradeDelivery","ram",null),c530,"child","name","ActualDeliverySupplyChainEvent","ram",null),c530,"child","name","OccurrenceDateTime","ram",null),c530,"child","name","DateTimeString","udt",null),RT.Empty()); }
			/// <summary>
			/// Selects the format attribute of the current node, with no namespace prefix.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jdl(EvalContext c531) { return RT.Axis(RT.Dot(c531),c531,"attribute","name","format","",null); }
			/// <summary>
			/// Builds the same format attribute step as jdl.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jdm(EvalContext c532) { return RT.Axis(RT.Dot(c532),c532,"attribute","name","format","",null); }
			/// <summary>
			/// Same code list pattern as jdf, but for cl id 3 and the variable codeValue3. Its
			/// predicates jdo and jdp are cached in hxc and hxd, so they are created once and
			/// reused on every later evaluation.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jdn(EvalContext c533) { return RT.B((RT.EBV(RT.Cmp("=",false,RT.Call(c533,"string-length",RT.Var(c533,"codeValue3")),RT.I(0)))) || (RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c533,"document",RT.S("FACTUR-X_BASIC-WL_codedb.xml")),c533,null),c533,"child","name","codedb","",null),c533,"child","name","cl","",new XFunc[]{hxc??(hxc=new XFunc(hcn.jdo))}),c533,"child","name","enumeration","",new XFunc[]{hxd??(hxd=new XFunc(hcn.jdp))})))); }
			/// <summary>
			/// Predicate for jdn's cl step: keeps the cl whose id attribute equals 3.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jdo(EvalContext c534) { return RT.Cmp("=",false,RT.Axis(RT.Dot(c534),c534,"attribute","name","id","",null),RT.I(3)); }
			/// <summary>
			/// Predicate for jdn's enumeration step: keeps an enumeration whose value attribute
			/// equals codeValue3.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jdp(EvalContext c535) { return RT.Cmp("=",false,RT.Axis(RT.Dot(c535),c535,"attribute","name","value","",null),RT.Var(c535,"codeValue3")); }
			/// <summary>
			/// Rule context: each ram:DespatchAdviceReferencedDocument under the header trade
			/// delivery, found by the same root path as jdi but ending at a different child.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jdq(EvalContext c536) { return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c536),c536,"child","name","CrossIndustryInvoice","rsm",null),c536,"child","name","SupplyChainTradeTransaction","rsm",null),c536,"child","name","ApplicableHeaderTradeDelivery","ram",null),c536,"child","name","DespatchAdviceReferencedDocument","ram",null),RT.Empty()); }
			/// <summary>Issuer Assigned ID Count is 1</summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jdr(EvalContext c537) { return RT.Cmp("=",false,RT.Call(c537,"count",RT.Axis(RT.Dot(c537),c537,"child","name","IssuerAssignedID","ram",null)),RT.I(1)); }
			/// <summary>
			/// Rule context for ram:FormattedIssueDateTime inside each despatch advice reference.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jds(EvalContext c538) { return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c538),c538,"child","name","CrossIndustryInvoice","rsm",null),c538,"child","name","SupplyChainTradeTransaction","rsm",null),c538,"child","name","ApplicableHeaderTradeDelivery","ram",null),c538,"child","name","DespatchAdviceReferencedDocument","ram",null),c538,"child","name","FormattedIssueDateTime","ram",null),RT.Empty()); }
			/// <summary>
			/// Assertion built on the function true, so it holds for any node it is evaluated
			/// against and never reports a failure.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jdt(EvalContext c539) { return RT.Call(c539,"true"); }
			/// <summary>
			/// Rule context for ram:IssuerAssignedID inside the despatch advice reference; jdr only
			/// counts these children, and this path picks them out one by one.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jdu(EvalContext c540) { return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c540),c540,"child","name","CrossIndustryInvoice","rsm",null),c540,"child","name","SupplyChainTradeTransaction","rsm",null),c540,"child","name","ApplicableHeaderTradeDelivery","ram",null),c540,"child","name","DespatchAdviceReferencedDocument","ram",null),c540,"child","name","IssuerAssignedID","ram",null),RT.Empty()); }
			/// <summary>
			/// Selects the schemeID attribute of the current node, with no prefix.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jdv(EvalContext c541) { return RT.Axis(RT.Dot(c541),c541,"attribute","name","schemeID","",null); }
			/// <summary>
			/// Rule context: each ram:ShipToTradeParty under the header trade delivery.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jdw(EvalContext c542) { return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c542),c542,"child","name","CrossIndustryInvoice","rsm",null),c542,"child","name","SupplyChainTradeTransaction","rsm",null),c542,"child","name","ApplicableHeaderTradeDelivery","ram",null),c542,"child","name","ShipToTradeParty","ram",null),RT.Empty()); }
			/// <summary>Unique ID of the alternative delivery location Count maximum 1</summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jdx(EvalContext c543) { return RT.Cmp("<=",false,RT.Call(c543,"count",RT.Axis(RT.Dot(c543),c543,"child","name","ID","ram",null)),RT.I(1)); }
			/// <summary>GLOBAL ID Count maximum 1</summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jdy(EvalContext c544) { return RT.Cmp("<=",false,RT.Call(c544,"count",RT.Axis(RT.Dot(c544),c544,"child","name","GlobalID","ram",null)),RT.I(1)); }
			/// <summary>
			/// Rule context for the ram:GlobalID children of the ship-to party; jdy limits how many
			/// may occur, and this path visits each one that does.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jdz(EvalContext c545) { return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c545),c545,"child","name","CrossIndustryInvoice","rsm",null),c545,"child","name","SupplyChainTradeTransaction","rsm",null),c545,"child","name","ApplicableHeaderTradeDelivery","ram",null),c545,"child","name","ShipToTradeParty","ram",null),c545,"child","name","GlobalID","ram",null),RT.Empty()); }
			/// <summary>
			/// Selects the schemeID attribute of the current node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jea(EvalContext c546) { return RT.Axis(RT.Dot(c546),c546,"attribute","name","schemeID","",null); }
			/// <summary>
			/// Builds the same schemeID step as jea.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jeb(EvalContext c547) { return RT.Axis(RT.Dot(c547),c547,"attribute","name","schemeID","",null); }
			/// <summary>
			/// Code list test for cl id 5 against codeValue5. An empty codeValue5 passes at once
			/// through the short-circuit. Otherwise the database must hold an enumeration with that
			/// value under cl id 5; its predicates jed and jee are cached in hxr and hxs.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jec(EvalContext c548) { return RT.B((RT.EBV(RT.Cmp("=",false,RT.Call(c548,"string-length",RT.Var(c548,"codeValue5")),RT.I(0)))) || (RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c548,"document",RT.S("FACTUR-X_BASIC-WL_codedb.xml")),c548,null),c548,"child","name","codedb","",null),c548,"child","name","cl","",new XFunc[]{hxr??(hxr=new XFunc(hcn.jed))}),c548,"child","name","enumeration","",new XFunc[]{hxs??(hxs=new XFunc(hcn.jee))})))); }
			/// <summary>
			/// Predicate for jec's cl step: keeps the cl whose id attribute equals 5.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jed(EvalContext c549) { return RT.Cmp("=",false,RT.Axis(RT.Dot(c549),c549,"attribute","name","id","",null),RT.I(5)); }
			/// <summary>
			/// Predicate for jec's enumeration step: keeps an enumeration whose value attribute
			/// equals codeValue5.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jee(EvalContext c550) { return RT.Cmp("=",false,RT.Axis(RT.Dot(c550),c550,"attribute","name","value","",null),RT.Var(c550,"codeValue5")); }
			/// <summary>
			/// Rule context for the ram:ID children of the ship-to party.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jef(EvalContext c551) { return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c551),c551,"child","name","CrossIndustryInvoice","rsm",null),c551,"child","name","SupplyChainTradeTransaction","rsm",null),c551,"child","name","ApplicableHeaderTradeDelivery","ram",null),c551,"child","name","ShipToTradeParty","ram",null),c551,"child","name","ID","ram",null),RT.Empty()); }
			/// <summary>
			/// Selects the schemeID attribute of the current node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jeg(EvalContext c552) { return RT.Axis(RT.Dot(c552),c552,"attribute","name","schemeID","",null); }
			/// <summary>
			/// Rule context: the ram:PostalTradeAddress of each ship-to party.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jeh(EvalContext c553) { return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c553),c553,"child","name","CrossIndustryInvoice","rsm",null),c553,"child","name","SupplyChainTradeTransaction","rsm",null),c553,"child","name","ApplicableHeaderTradeDelivery","ram",null),c553,"child","name","ShipToTradeParty","ram",null),c553,"child","name","PostalTradeAddress","ram",null),RT.Empty()); }
			/// <summary>Country Code Count is 1</summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jei(EvalContext c554) { return RT.Cmp("=",false,RT.Call(c554,"count",RT.Axis(RT.Dot(c554),c554,"child","name","CountryID","ram",null)),RT.I(1)); }
			/// <summary>Country Subdivision Name Count is 0 or 1</summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jej(EvalContext c555) { return RT.Cmp("<=",false,RT.Call(c555,"count",RT.Axis(RT.Dot(c555),c555,"child","name","CountrySubDivisionName","ram",null)),RT.I(1)); }
			/// <summary>
			/// Rule context for ram:CountryID in the ship-to postal address.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jek(EvalContext c556) { return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c556),c556,"child","name","CrossIndustryInvoice","rsm",null),c556,"child","name","SupplyChainTradeTransaction","rsm",null),c556,"child","name","ApplicableHeaderTradeDelivery","ram",null),c556,"child","name","ShipToTradeParty","ram",null),c556,"child","name","PostalTradeAddress","ram",null),c556,"child","name","CountryID","ram",null),RT.Empty()); }
			/// <summary>
			/// Returns the current context node itself, so the value checked is the node the rule
			/// is evaluated on, not a child or an attribute.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jel(EvalContext c557) { return RT.Dot(c557); }
			/// <summary>
			/// Code list test for cl id 7 against codeValue7, built the same way as jdf. An empty
			/// value passes, and a non-empty value must match an enumeration value. The predicates
			/// jen and jeo are cached in hyb and hyc.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jem(EvalContext c558) { return RT.B((RT.EBV(RT.Cmp("=",false,RT.Call(c558,"string-length",RT.Var(c558,"codeValue7")),RT.I(0)))) || (RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c558,"document",RT.S("FACTUR-X_BASIC-WL_codedb.xml")),c558,null),c558,"child","name","codedb","",null),c558,"child","name","cl","",new XFunc[]{hyb??(hyb=new XFunc(hcn.jen))}),c558,"child","name","enumeration","",new XFunc[]{hyc??(hyc=new XFunc(hcn.jeo))})))); }
			/// <summary>
			/// Predicate for jem's cl step: keeps the cl whose id attribute equals 7.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jen(EvalContext c559) { return RT.Cmp("=",false,RT.Axis(RT.Dot(c559),c559,"attribute","name","id","",null),RT.I(7)); }
			/// <summary>
			/// Predicate for jem's enumeration step: keeps an enumeration whose value attribute
			/// equals codeValue7.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jeo(EvalContext c560) { return RT.Cmp("=",false,RT.Axis(RT.Dot(c560),c560,"attribute","name","value","",null),RT.Var(c560,"codeValue7")); }
			/// <summary>
			/// Rule context: ram:SpecifiedLegalOrganization of the ship-to party.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jep(EvalContext c561) { return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c561),c561,"child","name","CrossIndustryInvoice","rsm",null),c561,"child","name","SupplyChainTradeTransaction","rsm",null),c561,"child","name","ApplicableHeaderTradeDelivery","ram",null),c561,"child","name","ShipToTradeParty","ram",null),c561,"child","name","SpecifiedLegalOrganization","ram",null),RT.Empty()); }
			/// <summary>
			/// Always-true assertion via the function true.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jeq(EvalContext c562) { return RT.Call(c562,"true"); }
			/// <summary>
			/// Rule context: ram:SpecifiedTaxRegistration of the ship-to party.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jer(EvalContext c563) { return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c563),c563,"child","name","CrossIndustryInvoice","rsm",null),c563,"child","name","SupplyChainTradeTransaction","rsm",null),c563,"child","name","ApplicableHeaderTradeDelivery","ram",null),c563,"child","name","ShipToTradeParty","ram",null),c563,"child","name","SpecifiedTaxRegistration","ram",null),RT.Empty()); }
			/// <summary>
			/// Always-true assertion via the function true.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jes(EvalContext c564) { return RT.Call(c564,"true"); }
			/// <summary>
			/// Rule context: ram:URIUniversalCommunication of the ship-to party.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jet(EvalContext c565) { return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c565),c565,"child","name","CrossIndustryInvoice","rsm",null),c565,"child","name","SupplyChainTradeTransaction","rsm",null),c565,"child","name","ApplicableHeaderTradeDelivery","ram",null),c565,"child","name","ShipToTradeParty","ram",null),c565,"child","name","URIUniversalCommunication","ram",null),RT.Empty()); }
			/// <summary>
			/// Always-true assertion via the function true.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jeu(EvalContext c566) { return RT.Call(c566,"true"); }
			/// <summary>
			/// Rule context: each ram:ApplicableHeaderTradeSettlement. The count assertions that
			/// follow test children of this node through RT.Dot.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jev(EvalContext c567) { return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Root(c567),c567,"child","name","CrossIndustryInvoice","rsm",null),c567,"child","name","SupplyChainTradeTransaction","rsm",null),c567,"child","name","ApplicableHeaderTradeSettlement","ram",null),RT.Empty()); }
			/// <summary>Payment Reference Count is 0 or 1</summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jew(EvalContext c568) { return RT.Cmp("<=",false,RT.Call(c568,"count",RT.Axis(RT.Dot(c568),c568,"child","name","PaymentReference","ram",null)),RT.I(1)); }
			/// <summary>Invoice Currency Code Count is 1</summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jex(EvalContext c569) { return RT.Cmp("=",false,RT.Call(c569,"count",RT.Axis(RT.Dot(c569),c569,"child","name","InvoiceCurrencyCode","ram",null)),RT.I(1)); }
			/// <summary>Applicable Trade Tax Count min 1</summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jey(EvalContext c570) { return RT.Cmp(">=",false,RT.Call(c570,"count",RT.Axis(RT.Dot(c570),c570,"child","name","ApplicableTradeTax","ram",null)),RT.I(1)); }
			/// <summary>
			/// Allows at most one ram:SpecifiedTradePaymentTerms child: a count of 0 or 1 passes,
			/// while 2 gives 2 &lt;= 1 and fails.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jez(EvalContext c571) { return RT.Cmp("<=",false,RT.Call(c571,"count",RT.Axis(RT.Dot(c571),c571,"child","name","SpecifiedTradePaymentTerms","ram",null)),RT.I(1)); }
			/// <summary>
			/// Requires exactly one ram:SpecifiedTradeSettlementHeaderMonetarySummation child; a
			/// count of 0 or of 2 both fail the equality.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jfa(EvalContext c572) { return RT.Cmp("=",false,RT.Call(c572,"count",RT.Axis(RT.Dot(c572),c572,"child","name","SpecifiedTradeSettlementHeaderMonetarySummation","ram",null)),RT.I(1)); }
			/// <summary>
			/// Allows at most one ram:ReceivableSpecifiedTradeAccountingAccount child; an absent
			/// account passes.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jfb(EvalContext c573) { return RT.Cmp("<=",false,RT.Call(c573,"count",RT.Axis(RT.Dot(c573),c573,"child","name","ReceivableSpecifiedTradeAccountingAccount","ram",null)),RT.I(1)); }
			/// <summary>
			/// Rule context: each ram:ApplicableTradeTax under the header settlement, with each tax
			/// element as its own context node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jfc(EvalContext c574) { return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c574),c574,"child","name","CrossIndustryInvoice","rsm",null),c574,"child","name","SupplyChainTradeTransaction","rsm",null),c574,"child","name","ApplicableHeaderTradeSettlement","ram",null),c574,"child","name","ApplicableTradeTax","ram",null),RT.Empty()); }
			/// <summary>
			/// Requires exactly one ram:CalculatedAmount child of the current node; a tax element
			/// with none gives count 0 and fails.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jfd(EvalContext c575) { return RT.Cmp("=",false,RT.Call(c575,"count",RT.Axis(RT.Dot(c575),c575,"child","name","CalculatedAmount","ram",null)),RT.I(1)); }
			/// <summary>Type Code Count is 1</summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jfe(EvalContext c576) { return RT.Cmp("=",false,RT.Call(c576,"count",RT.Axis(RT.Dot(c576),c576,"child","name","TypeCode","ram",null)),RT.I(1)); }
			/// <summary>Basis Amount Count is 1</summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jff(EvalContext c577) { return RT.Cmp("=",false,RT.Call(c577,"count",RT.Axis(RT.Dot(c577),c577,"child","name","BasisAmount","ram",null)),RT.I(1)); }
			/// <summary>
			/// Requires exactly one ram:CategoryCode child of the current node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jfg(EvalContext c578) { return RT.Cmp("=",false,RT.Call(c578,"count",RT.Axis(RT.Dot(c578),c578,"child","name","CategoryCode","ram",null)),RT.I(1)); }
			/// <summary>
			/// Rule context for ram:BasisAmount inside each header ApplicableTradeTax.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jfh(EvalContext c579) { return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c579),c579,"child","name","CrossIndustryInvoice","rsm",null),c579,"child","name","SupplyChainTradeTransaction","rsm",null),c579,"child","name","ApplicableHeaderTradeSettlement","ram",null),c579,"child","name","ApplicableTradeTax","ram",null),c579,"child","name","BasisAmount","ram",null),RT.Empty()); }
			/// <summary>
			/// Selects the currencyID attribute of the current node, with no prefix.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jfi(EvalContext c580) { return RT.Axis(RT.Dot(c580),c580,"attribute","name","currencyID","",null); }
			/// <summary>
			/// Rule context for ram:CalculatedAmount inside each header ApplicableTradeTax.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jfj(EvalContext c581) { return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c581),c581,"child","name","CrossIndustryInvoice","rsm",null),c581,"child","name","SupplyChainTradeTransaction","rsm",null),c581,"child","name","ApplicableHeaderTradeSettlement","ram",null),c581,"child","name","ApplicableTradeTax","ram",null),c581,"child","name","CalculatedAmount","ram",null),RT.Empty()); }
			/// <summary>
			/// Selects the currencyID attribute of the current node.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jfk(EvalContext c582) { return RT.Axis(RT.Dot(c582),c582,"attribute","name","currencyID","",null); }
			/// <summary>
			/// Rule context for ram:CategoryCode inside each header ApplicableTradeTax.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jfl(EvalContext c583) { return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c583),c583,"child","name","CrossIndustryInvoice","rsm",null),c583,"child","name","SupplyChainTradeTransaction","rsm",null),c583,"child","name","ApplicableHeaderTradeSettlement","ram",null),c583,"child","name","ApplicableTradeTax","ram",null),c583,"child","name","CategoryCode","ram",null),RT.Empty()); }
			/// <summary>
			/// Returns the current context node unchanged, as jel does for the country code.
			/// </summary>
			[System.Runtime.CompilerServices.SpecialName] internal List<object> jfm(EvalContext c584) { return RT.Dot(c584); }
		}
	}
}
