/*
 * Holds the XPath-style expressions that check the receiving-advice and ship-to parts of each
 * invoice line in a Factur-X Extended CrossIndustryInvoice document. Each method takes an
 * EvalContext and returns a result list built with the RT helpers. Path methods start at the
 * document root and walk down through SupplyChainTradeTransaction,
 * IncludedSupplyChainTradeLineItem and SpecifiedLineTradeDelivery. Test methods work on the
 * current item (RT.Dot): they count its children, read one of its attributes, or look a code up in
 * FACTUR-X_EXTENDED_codedb.xml. The tests are relative, so they mean something only once the
 * context item has been set to a node that a path method selected, and the three code lookups also
 * need their codeValue variables bound in that context.
 */
#pragma warning disable 0168
using System;
using System.Collections.Generic;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules
{
    using s = System.String;
    
    internal partial class FX_EXTENDED : CompiledRuleSet {
        internal sealed partial class ft {
            internal List<object> aarm(EvalContext c4136){ return RT.Axis(RT.Dot(c4136),c4136,"attribute","name","format","",null);}
            /// <summary>
            /// Code-list test: true when $codeValue17 is empty, otherwise true only if codedb/cl
            /// with id 17 in the code database holds an enumeration whose value equals the
            /// variable. C# || short-circuits, so for an empty code the document is never loaded.
            /// The two predicate delegates are created on first use and kept in their fields for
            /// later calls. Example: codeValue17 = "" gives string-length 0, so the result is true;
            /// a non-empty code with no matching enumeration makes the node set empty, its EBV
            /// false, and the result false.
            /// </summary>
            internal List<object> aarn(EvalContext c4137){ return RT.B(RT.EBV(RT.Cmp("=",false,RT.Call(c4137,"string-length",RT.Var(c4137,"codeValue17")),RT.I(0)))||RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c4137,"document",RT.S("FACTUR-X_EXTENDED_codedb.xml")),c4137,null),c4137,"child","name","codedb","",null),c4137,"child","name","cl","",new XFunc[]{tvd ?? (tvd = new XFunc(nps.aaro))}),c4137,"child","name","enumeration","",new XFunc[]{tve ?? (tve = new XFunc(nps.aarp))})));}
            /// <summary>
            /// Predicate applied to each cl element: compares its id attribute with the integer 17,
            /// picking the code list to search.
            /// </summary>
            internal List<object> aaro(EvalContext c4138){ return RT.Cmp("=",false,RT.Axis(RT.Dot(c4138),c4138,"attribute","name","id","",null),RT.I(17));}
            /// <summary>
            /// Predicate applied to each enumeration: compares its value attribute with
            /// $codeValue17, so the variable must stay bound for the whole lookup.
            /// </summary>
            internal List<object> aarp(EvalContext c4139){ return RT.Cmp("=",false,RT.Axis(RT.Dot(c4139),c4139,"attribute","name","value","",null),RT.Var(c4139,"codeValue17"));}
            /// <summary>
            /// Selects ReceivingAdviceReferencedDocument/IssuerAssignedID under every line item's
            /// delivery; if any step matches nothing the result is empty, and the union with
            /// RT.Empty() adds no nodes.
            /// </summary>
            internal List<object> aarq(EvalContext c4140){ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4140), c4140, "child","name","CrossIndustryInvoice","rsm",null),c4140,"child","name","SupplyChainTradeTransaction","rsm",null),c4140,"child","name","IncludedSupplyChainTradeLineItem","ram",null),c4140,"child","name","SpecifiedLineTradeDelivery","ram",null),c4140,"child","name","ReceivingAdviceReferencedDocument","ram",null),c4140,"child","name","IssuerAssignedID","ram",null),RT.Empty());}
            /// <summary>
            /// Reads the schemeID attribute of the context node; aart, aasm, aasy, aasz and aate
            /// build the same expression.
            /// </summary>
            internal List<object> aarr(EvalContext c4141){ return RT.Axis(RT.Dot(c4141),c4141,"attribute","name","schemeID","",null);}
            /// <summary>
            /// Same receiving-advice path, ending at LineID instead of IssuerAssignedID.
            /// </summary>
            internal List<object> aars(EvalContext c4142){ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4142), c4142, "child","name","CrossIndustryInvoice","rsm",null),c4142,"child","name","SupplyChainTradeTransaction","rsm",null),c4142,"child","name","IncludedSupplyChainTradeLineItem","ram",null),c4142,"child","name","SpecifiedLineTradeDelivery","ram",null),c4142,"child","name","ReceivingAdviceReferencedDocument","ram",null),c4142,"child","name","LineID","ram",null),RT.Empty());}
            internal List<object> aart(EvalContext c4143){ return RT.Axis(RT.Dot(c4143),c4143,"attribute","name","schemeID","",null);}
            /// <summary>
            /// Same receiving-advice path, ending at Name.
            /// </summary>
            internal List<object> aaru(EvalContext c4144){ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4144), c4144, "child","name","CrossIndustryInvoice","rsm",null),c4144,"child","name","SupplyChainTradeTransaction","rsm",null),c4144,"child","name","IncludedSupplyChainTradeLineItem","ram",null),c4144,"child","name","SpecifiedLineTradeDelivery","ram",null),c4144,"child","name","ReceivingAdviceReferencedDocument","ram",null),c4144,"child","name","Name","ram",null),RT.Empty());}
            /// <summary>
            /// Calls the XPath true() function, so this test passes for any context node and never
            /// reports anything.
            /// </summary>
            internal List<object> aarv(EvalContext c4145){ return RT.Call(c4145,"true");}
            /// <summary>
            /// Same receiving-advice path, ending at ReferenceTypeCode.
            /// </summary>
            internal List<object> aarw(EvalContext c4146){ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4146), c4146, "child","name","CrossIndustryInvoice","rsm",null),c4146,"child","name","SupplyChainTradeTransaction","rsm",null),c4146,"child","name","IncludedSupplyChainTradeLineItem","ram",null),c4146,"child","name","SpecifiedLineTradeDelivery","ram",null),c4146,"child","name","ReceivingAdviceReferencedDocument","ram",null),c4146,"child","name","ReferenceTypeCode","ram",null),RT.Empty());}
            internal List<object> aarx(EvalContext c4147){ return RT.Call(c4147,"true");}
            /// <summary>
            /// Same receiving-advice path, ending at TypeCode.
            /// </summary>
            internal List<object> aary(EvalContext c4148){ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4148), c4148, "child","name","CrossIndustryInvoice","rsm",null),c4148,"child","name","SupplyChainTradeTransaction","rsm",null),c4148,"child","name","IncludedSupplyChainTradeLineItem","ram",null),c4148,"child","name","SpecifiedLineTradeDelivery","ram",null),c4148,"child","name","ReceivingAdviceReferencedDocument","ram",null),c4148,"child","name","TypeCode","ram",null),RT.Empty());}
            internal List<object> aarz(EvalContext c4149){ return RT.Call(c4149,"true");}
            /// <summary>
            /// Same receiving-advice path, ending at URIID.
            /// </summary>
            internal List<object> aasa(EvalContext c4150){ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4150), c4150, "child","name","CrossIndustryInvoice","rsm",null),c4150,"child","name","SupplyChainTradeTransaction","rsm",null),c4150,"child","name","IncludedSupplyChainTradeLineItem","ram",null),c4150,"child","name","SpecifiedLineTradeDelivery","ram",null),c4150,"child","name","ReceivingAdviceReferencedDocument","ram",null),c4150,"child","name","URIID","ram",null),RT.Empty());}
            internal List<object> aasb(EvalContext c4151){ return RT.Call(c4151,"true");}
            /// <summary>
            /// Selects ShipToTradeParty directly under each line's SpecifiedLineTradeDelivery, one
            /// step shallower than the receiving-advice paths; lines without a ship-to party
            /// contribute nothing.
            /// </summary>
            internal List<object> aasc(EvalContext c4152){ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4152), c4152, "child","name","CrossIndustryInvoice","rsm",null),c4152,"child","name","SupplyChainTradeTransaction","rsm",null),c4152,"child","name","IncludedSupplyChainTradeLineItem","ram",null),c4152,"child","name","SpecifiedLineTradeDelivery","ram",null),c4152,"child","name","ShipToTradeParty","ram",null),RT.Empty());}
            /// <summary>
            /// Cardinality test on the context party: passes with zero or one ram:ID child.
            /// Example: two ID children give count 2, and 2 &lt;= 1 is false.
            /// </summary>
            internal List<object> aasd(EvalContext c4153){ return RT.Cmp("<=",false,RT.Call(c4153,"count",RT.Axis(RT.Dot(c4153),c4153,"child","name","ID","ram",null)),RT.I(1));}
            /// <summary>
            /// Same at-most-one test for RoleCode children.
            /// </summary>
            internal List<object> aase(EvalContext c4154){ return RT.Cmp("<=",false,RT.Call(c4154,"count",RT.Axis(RT.Dot(c4154),c4154,"child","name","RoleCode","ram",null)),RT.I(1));}
            /// <summary>
            /// Same at-most-one test for URIUniversalCommunication children.
            /// </summary>
            internal List<object> aasf(EvalContext c4155){ return RT.Cmp("<=",false,RT.Call(c4155,"count",RT.Axis(RT.Dot(c4155),c4155,"child","name","URIUniversalCommunication","ram",null)),RT.I(1));}
            /// <summary>
            /// Same at-most-one test for SpecifiedTaxRegistration children.
            /// </summary>
            internal List<object> aasg(EvalContext c4156){ return RT.Cmp("<=",false,RT.Call(c4156,"count",RT.Axis(RT.Dot(c4156),c4156,"child","name","SpecifiedTaxRegistration","ram",null)),RT.I(1));}
            /// <summary>
            /// Goes from the ship-to party through DefinedTradeContact to
            /// EmailURIUniversalCommunication; a party with several contacts yields one node per
            /// contact's email element.
            /// </summary>
            internal List<object> aash(EvalContext c4157){ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4157), c4157, "child","name","CrossIndustryInvoice","rsm",null),c4157,"child","name","SupplyChainTradeTransaction","rsm",null),c4157,"child","name","IncludedSupplyChainTradeLineItem","ram",null),c4157,"child","name","SpecifiedLineTradeDelivery","ram",null),c4157,"child","name","ShipToTradeParty","ram",null),c4157,"child","name","DefinedTradeContact","ram",null),c4157,"child","name","EmailURIUniversalCommunication","ram",null),RT.Empty());}
            /// <summary>
            /// Requires exactly one URIID child; unlike the &lt;= tests, zero children fail as well
            /// as two or more.
            /// </summary>
            internal List<object> aasi(EvalContext c4158){ return RT.Cmp("=",false,RT.Call(c4158,"count",RT.Axis(RT.Dot(c4158),c4158,"child","name","URIID","ram",null)),RT.I(1));}
            /// <summary>
            /// Email path extended to CompleteNumber.
            /// </summary>
            internal List<object> aasj(EvalContext c4159){ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4159), c4159, "child","name","CrossIndustryInvoice","rsm",null),c4159,"child","name","SupplyChainTradeTransaction","rsm",null),c4159,"child","name","IncludedSupplyChainTradeLineItem","ram",null),c4159,"child","name","SpecifiedLineTradeDelivery","ram",null),c4159,"child","name","ShipToTradeParty","ram",null),c4159,"child","name","DefinedTradeContact","ram",null),c4159,"child","name","EmailURIUniversalCommunication","ram",null),c4159,"child","name","CompleteNumber","ram",null),RT.Empty());}
            internal List<object> aask(EvalContext c4160){ return RT.Call(c4160,"true");}
            /// <summary>
            /// Email path extended to URIID.
            /// </summary>
            internal List<object> aasl(EvalContext c4161){ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4161), c4161, "child","name","CrossIndustryInvoice","rsm",null),c4161,"child","name","SupplyChainTradeTransaction","rsm",null),c4161,"child","name","IncludedSupplyChainTradeLineItem","ram",null),c4161,"child","name","SpecifiedLineTradeDelivery","ram",null),c4161,"child","name","ShipToTradeParty","ram",null),c4161,"child","name","DefinedTradeContact","ram",null),c4161,"child","name","EmailURIUniversalCommunication","ram",null),c4161,"child","name","URIID","ram",null),RT.Empty());}
            internal List<object> aasm(EvalContext c4162){ return RT.Axis(RT.Dot(c4162),c4162,"attribute","name","schemeID","",null);}
            /// <summary>
            /// Contact path ending at FaxUniversalCommunication.
            /// </summary>
            internal List<object> aasn(EvalContext c4163){ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4163), c4163, "child","name","CrossIndustryInvoice","rsm",null),c4163,"child","name","SupplyChainTradeTransaction","rsm",null),c4163,"child","name","IncludedSupplyChainTradeLineItem","ram",null),c4163,"child","name","SpecifiedLineTradeDelivery","ram",null),c4163,"child","name","ShipToTradeParty","ram",null),c4163,"child","name","DefinedTradeContact","ram",null),c4163,"child","name","FaxUniversalCommunication","ram",null),RT.Empty());}
            /// <summary>
            /// Requires exactly one CompleteNumber child of the fax element; a missing number fails
            /// just as a repeated one does.
            /// </summary>
            internal List<object> aaso(EvalContext c4164){ return RT.Cmp("=",false,RT.Call(c4164,"count",RT.Axis(RT.Dot(c4164),c4164,"child","name","CompleteNumber","ram",null)),RT.I(1));}
            /// <summary>
            /// Fax path extended to URIID; the true() test that follows accepts any node found
            /// here.
            /// </summary>
            internal List<object> aasp(EvalContext c4165){ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4165), c4165, "child","name","CrossIndustryInvoice","rsm",null),c4165,"child","name","SupplyChainTradeTransaction","rsm",null),c4165,"child","name","IncludedSupplyChainTradeLineItem","ram",null),c4165,"child","name","SpecifiedLineTradeDelivery","ram",null),c4165,"child","name","ShipToTradeParty","ram",null),c4165,"child","name","DefinedTradeContact","ram",null),c4165,"child","name","FaxUniversalCommunication","ram",null),c4165,"child","name","URIID","ram",null),RT.Empty());}
            internal List<object> aasq(EvalContext c4166){ return RT.Call(c4166,"true");}
            /// <summary>
            /// Contact path ending at TelephoneUniversalCommunication.
            /// </summary>
            internal List<object> aasr(EvalContext c4167){ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4167), c4167, "child","name","CrossIndustryInvoice","rsm",null),c4167,"child","name","SupplyChainTradeTransaction","rsm",null),c4167,"child","name","IncludedSupplyChainTradeLineItem","ram",null),c4167,"child","name","SpecifiedLineTradeDelivery","ram",null),c4167,"child","name","ShipToTradeParty","ram",null),c4167,"child","name","DefinedTradeContact","ram",null),c4167,"child","name","TelephoneUniversalCommunication","ram",null),RT.Empty());}
            /// <summary>
            /// Same exactly-one CompleteNumber test, applied to the telephone element.
            /// </summary>
            internal List<object> aass(EvalContext c4168){ return RT.Cmp("=",false,RT.Call(c4168,"count",RT.Axis(RT.Dot(c4168),c4168,"child","name","CompleteNumber","ram",null)),RT.I(1));}
            /// <summary>
            /// Telephone path extended to URIID.
            /// </summary>
            internal List<object> aast(EvalContext c4169){ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4169), c4169, "child","name","CrossIndustryInvoice","rsm",null),c4169,"child","name","SupplyChainTradeTransaction","rsm",null),c4169,"child","name","IncludedSupplyChainTradeLineItem","ram",null),c4169,"child","name","SpecifiedLineTradeDelivery","ram",null),c4169,"child","name","ShipToTradeParty","ram",null),c4169,"child","name","DefinedTradeContact","ram",null),c4169,"child","name","TelephoneUniversalCommunication","ram",null),c4169,"child","name","URIID","ram",null),RT.Empty());}
            internal List<object> aasu(EvalContext c4170){ return RT.Call(c4170,"true");}
            /// <summary>
            /// Ship-to path ending at the party's Description.
            /// </summary>
            internal List<object> aasv(EvalContext c4171){ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4171), c4171, "child","name","CrossIndustryInvoice","rsm",null),c4171,"child","name","SupplyChainTradeTransaction","rsm",null),c4171,"child","name","IncludedSupplyChainTradeLineItem","ram",null),c4171,"child","name","SpecifiedLineTradeDelivery","ram",null),c4171,"child","name","ShipToTradeParty","ram",null),c4171,"child","name","Description","ram",null),RT.Empty());}
            internal List<object> aasw(EvalContext c4172){ return RT.Call(c4172,"true");}
            /// <summary>
            /// Ship-to path ending at GlobalID.
            /// </summary>
            internal List<object> aasx(EvalContext c4173){ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4173), c4173, "child","name","CrossIndustryInvoice","rsm",null),c4173,"child","name","SupplyChainTradeTransaction","rsm",null),c4173,"child","name","IncludedSupplyChainTradeLineItem","ram",null),c4173,"child","name","SpecifiedLineTradeDelivery","ram",null),c4173,"child","name","ShipToTradeParty","ram",null),c4173,"child","name","GlobalID","ram",null),RT.Empty());}
            internal List<object> aasy(EvalContext c4174){ return RT.Axis(RT.Dot(c4174),c4174,"attribute","name","schemeID","",null);}
            internal List<object> aasz(EvalContext c4175){ return RT.Axis(RT.Dot(c4175),c4175,"attribute","name","schemeID","",null);}
            /// <summary>
            /// Same code-list pattern as the codeValue17 test, but searches cl id 11 with
            /// $codeValue11. An empty code passes without opening the code database, and the
            /// predicates are cached in their own fields.
            /// </summary>
            internal List<object> aata(EvalContext c4176){ return RT.B(RT.EBV(RT.Cmp("=",false,RT.Call(c4176,"string-length",RT.Var(c4176,"codeValue11")),RT.I(0)))||RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c4176,"document",RT.S("FACTUR-X_EXTENDED_codedb.xml")),c4176,null),c4176,"child","name","codedb","",null),c4176,"child","name","cl","",new XFunc[]{twr ?? (twr = new XFunc(nps.aatb))}),c4176,"child","name","enumeration","",new XFunc[]{tws ?? (tws = new XFunc(nps.aatc))})));}
            /// <summary>
            /// Predicate selecting the cl element whose id attribute equals 11.
            /// </summary>
            internal List<object> aatb(EvalContext c4177){ return RT.Cmp("=",false,RT.Axis(RT.Dot(c4177),c4177,"attribute","name","id","",null),RT.I(11));}
            /// <summary>
            /// Predicate selecting an enumeration whose value attribute equals $codeValue11.
            /// </summary>
            internal List<object> aatc(EvalContext c4178){ return RT.Cmp("=",false,RT.Axis(RT.Dot(c4178),c4178,"attribute","name","value","",null),RT.Var(c4178,"codeValue11"));}
            /// <summary>
            /// Ship-to path ending at the party's ID elements.
            /// </summary>
            internal List<object> aatd(EvalContext c4179){ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4179), c4179, "child","name","CrossIndustryInvoice","rsm",null),c4179,"child","name","SupplyChainTradeTransaction","rsm",null),c4179,"child","name","IncludedSupplyChainTradeLineItem","ram",null),c4179,"child","name","SpecifiedLineTradeDelivery","ram",null),c4179,"child","name","ShipToTradeParty","ram",null),c4179,"child","name","ID","ram",null),RT.Empty());}
            internal List<object> aate(EvalContext c4180){ return RT.Axis(RT.Dot(c4180),c4180,"attribute","name","schemeID","",null);}
            /// <summary>
            /// Ship-to path ending at PostalTradeAddress, the context for the address tests below.
            /// </summary>
            internal List<object> aatf(EvalContext c4181){ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4181), c4181, "child","name","CrossIndustryInvoice","rsm",null),c4181,"child","name","SupplyChainTradeTransaction","rsm",null),c4181,"child","name","IncludedSupplyChainTradeLineItem","ram",null),c4181,"child","name","SpecifiedLineTradeDelivery","ram",null),c4181,"child","name","ShipToTradeParty","ram",null),c4181,"child","name","PostalTradeAddress","ram",null),RT.Empty());}
            /// <summary>
            /// Requires exactly one CountryID child in the address; an address without a country
            /// fails.
            /// </summary>
            internal List<object> aatg(EvalContext c4182){ return RT.Cmp("=",false,RT.Call(c4182,"count",RT.Axis(RT.Dot(c4182),c4182,"child","name","CountryID","ram",null)),RT.I(1));}
            /// <summary>
            /// Allows at most one CountrySubDivisionName; an address with none passes.
            /// </summary>
            internal List<object> aath(EvalContext c4183){ return RT.Cmp("<=",false,RT.Call(c4183,"count",RT.Axis(RT.Dot(c4183),c4183,"child","name","CountrySubDivisionName","ram",null)),RT.I(1));}
            /// <summary>
            /// Address path extended to CountryID.
            /// </summary>
            internal List<object> aati(EvalContext c4184){ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4184), c4184, "child","name","CrossIndustryInvoice","rsm",null),c4184,"child","name","SupplyChainTradeTransaction","rsm",null),c4184,"child","name","IncludedSupplyChainTradeLineItem","ram",null),c4184,"child","name","SpecifiedLineTradeDelivery","ram",null),c4184,"child","name","ShipToTradeParty","ram",null),c4184,"child","name","PostalTradeAddress","ram",null),c4184,"child","name","CountryID","ram",null),RT.Empty());}
            /// <summary>
            /// Returns the context item unchanged, giving the selected node itself as the value.
            /// </summary>
            internal List<object> aatj(EvalContext c4185){ return RT.Dot(c4185);}
            /// <summary>
            /// Same code-list pattern, searching cl id 10 for $codeValue10; an empty code again
            /// passes without a lookup.
            /// </summary>
            internal List<object> aatk(EvalContext c4186){ return RT.B(RT.EBV(RT.Cmp("=",false,RT.Call(c4186,"string-length",RT.Var(c4186,"codeValue10")),RT.I(0)))||RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c4186,"document",RT.S("FACTUR-X_EXTENDED_codedb.xml")),c4186,null),c4186,"child","name","codedb","",null),c4186,"child","name","cl","",new XFunc[]{txb ?? (txb = new XFunc(nps.aatl))}),c4186,"child","name","enumeration","",new XFunc[]{txc ?? (txc = new XFunc(nps.aatm))})));}
            /// <summary>
            /// Predicate selecting the cl element whose id attribute equals 10.
            /// </summary>
            internal List<object> aatl(EvalContext c4187){ return RT.Cmp("=",false,RT.Axis(RT.Dot(c4187),c4187,"attribute","name","id","",null),RT.I(10));}
            /// <summary>
            /// Predicate selecting an enumeration whose value attribute equals $codeValue10.
            /// </summary>
            internal List<object> aatm(EvalContext c4188){ return RT.Cmp("=",false,RT.Axis(RT.Dot(c4188),c4188,"attribute","name","value","",null),RT.Var(c4188,"codeValue10"));}
            /// <summary>
            /// Address path extended to PostcodeCode.
            /// </summary>
            internal List<object> aatn(EvalContext c4189){ return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c4189), c4189, "child","name","CrossIndustryInvoice","rsm",null),c4189,"child","name","SupplyChainTradeTransaction","rsm",null),c4189,"child","name","IncludedSupplyChainTradeLineItem","ram",null),c4189,"child","name","SpecifiedLineTradeDelivery","ram",null),c4189,"child","name","ShipToTradeParty","ram",null),c4189,"child","name","PostalTradeAddress","ram",null),c4189,"child","name","PostcodeCode","ram",null),RT.Empty());}
            /// <summary>
            /// Reads the listID attribute of the context node, empty when absent.
            /// </summary>
            internal List<object> aato(EvalContext c4190){ return RT.Axis(RT.Dot(c4190),c4190,"attribute","name","listID","",null);}
            /// <summary>
            /// Reads the listVersionID attribute of the context node, empty when absent.
            /// </summary>
            internal List<object> aatp(EvalContext c4191){ return RT.Axis(RT.Dot(c4191),c4191,"attribute","name","listVersionID","",null);}
        }
    }
}
#pragma warning restore 0168
