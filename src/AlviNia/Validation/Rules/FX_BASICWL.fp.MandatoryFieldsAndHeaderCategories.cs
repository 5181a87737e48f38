/*
 * Evaluates the pieces of a set of XPath-style validation rules over cross-industry invoice XML.
 * Some methods select the nodes a rule applies to, some compute a rule's test for such a node, and
 * the rest are predicates handed to filtering steps. Every method takes an EvalContext and returns
 * a List<object>, building its expression from chained RT calls whose string arguments spell out
 * axis, node test, local name and namespace prefix. Paths start either at RT.Dot(context) or at
 * RT.Root(context) followed by a descendant-or-self step; the second kind looks across the whole
 * document. Predicate delegates are created on first use and kept in fields such as hog and hpm,
 * so later evaluations reuse the same XFunc instance.
 */
using System;
using System.Collections.Generic;
#pragma warning disable 618 // disable obsolete warning

namespace AlviNia.Validation.Rules {
	internal partial class FX_BASICWL: CompiledRuleSet {
		
        #pragma warning disable 1591
        #pragma warning disable 3001
        #pragma warning disable 3002
        #pragma warning disable 3003
        internal sealed partial class fp {
            
            /// <summary>
            /// Tests whether the ram:CategoryCode child of the current node equals the string "L";
            /// iuw and ius are the same test with "O" and "M".
            /// </summary>
            internal List<object> iuo(EvalContext context)
            {
                return RT.Cmp("=",false, RT.Axis(RT.Dot(context),context,"child","name","CategoryCode","ram",null), RT.S("L"));
            }
            
            
            /// <summary>
            /// Calls the XPath function true() with no arguments, so this test holds for every node
            /// it is applied to; iut is an identical twin.
            /// </summary>
            internal List<object> iup(EvalContext context)
            {
                return RT.Call(context,"true",new List<object>[0]);
            }
            
            
            /// <summary>
            /// Holds only when the node has neither a ram:ExemptionReason nor a
            /// ram:ExemptionReasonCode child; iuy computes exactly the opposite, and iuu is an
            /// identical twin.
            /// </summary>
            internal List<object> iuq(EvalContext context)
            {
                bool bothMissing;
                
                // ExemptionReasonCode is looked up only when ExemptionReason is missing. If
                // ExemptionReason exists, the answer is already false, matching XPath "and".
                if (RT.EBV(RT.Call(context,"not", new List<object>[]{RT.Axis(RT.Dot(context),context,"child","name","ExemptionReason","ram",null)}))) {
                    bothMissing = RT.EBV(RT.Call(context,"not", new List<object>[]{RT.Axis(RT.Dot(context),context,"child","name","ExemptionReasonCode","ram",null)}));
                }
                else {
                    bothMissing = false;
                }
                // Wraps the C# bool back into the List<object> form that every method here
                // returns.
                return RT.B(bothMissing);
            }
            
            
            /// <summary>
            /// Selects the ram:ApplicableTradeTax children of header trade settlements found under
            /// rsm:SupplyChainTradeTransaction, keeping only those that pass the predicate built
            /// from hcn.ius, which shares its name with the CategoryCode "M" test below.
            /// </summary>
            internal List<object> iur(EvalContext context)
            {
                List<object>[] operands = new List<object>[2];
                {
                    List<object>[] target = operands;
                    int slot = 0;
                    // Starting with descendant-or-self from the root lets
                    // rsm:SupplyChainTradeTransaction match at any depth, not only directly under
                    // the document element.
                    List<object> settlements = RT.Axis(RT.Axis(RT.Axis(RT.Root(context),context,"descendant-or-self","kind","node","",null),context,"child","name","SupplyChainTradeTransaction","rsm",null),context,"child","name","ApplicableHeaderTradeSettlement","ram",null);
                    EvalContext axisContext = context;
                    string axisName = "child";
                    string testKind = "name";
                    string localName = "ApplicableTradeTax";
                    string prefix = "ram";
                    XFunc[] predicates = new XFunc[1];
                    XFunc[] predicateTarget = predicates;
                    int predicateSlot = 0;
                    {
                        XFunc predicate;
                        // The predicate delegate is built once and stored in hog; later calls find
                        // it non-null and reuse it instead of allocating a new XFunc.
                        if ((hog != null)) {
                            predicate = hog;
                        }
                        else {
                            predicate = new XFunc(hcn.ius);
                            hog = predicate;
                        }
                        predicateTarget[predicateSlot] = predicate;
                    }
                    // Slot 0 receives the filtered tax nodes; the predicate array is passed into
                    // the step itself, so filtering happens as the step is taken.
                    target[slot] = RT.Axis(settlements,axisContext,axisName,testKind,localName,prefix,predicates);
                }
                // The second union operand is empty, so the union contains exactly the nodes
                // placed in slot 0.
                operands[1] = RT.Empty();
                return RT.Union(operands);
            }
            
            
            /// <summary>
            /// Tests whether the ram:CategoryCode child equals "M"; used as the ApplicableTradeTax
            /// filter in iur.
            /// </summary>
            internal List<object> ius(EvalContext context)
            {
                return RT.Cmp("=",false, RT.Axis(RT.Dot(context),context,"child","name","CategoryCode","ram",null), RT.S("M"));
            }
            
            
            internal List<object> iut(EvalContext context)
            {
                return RT.Call(context,"true",new List<object>[0]);
            }
            
            
            /// <summary>
            /// Same test as iuq: true only when both ram:ExemptionReason and
            /// ram:ExemptionReasonCode are absent.
            /// </summary>
            internal List<object> iuu(EvalContext context)
            {
                bool bothMissing;
                
                if (RT.EBV(RT.Call(context,"not", new List<object>[]{RT.Axis(RT.Dot(context),context,"child","name","ExemptionReason","ram",null)}))) {
                    bothMissing = RT.EBV(RT.Call(context,"not", new List<object>[]{RT.Axis(RT.Dot(context),context,"child","name","ExemptionReasonCode","ram",null)}));
                }
                else {
                    bothMissing = false;
                }
                return RT.B(bothMissing);
            }
            
            
            /// <summary>
            /// Same selection as iur, but the ApplicableTradeTax filter is built from hcn.iuw,
            /// matching the CategoryCode "O" test, and is cached in hok rather than hog.
            /// </summary>
            internal List<object> iuv(EvalContext context)
            {
                List<object>[] operands = new List<object>[2];
                {
                    List<object>[] target = operands;
                    int slot = 0;
                    List<object> settlements = RT.Axis(RT.Axis(RT.Axis(RT.Root(context),context,"descendant-or-self","kind","node","",null),context,"child","name","SupplyChainTradeTransaction","rsm",null),context,"child","name","ApplicableHeaderTradeSettlement","ram",null);
                    EvalContext axisContext = context;
                    string axisName = "child";
                    string testKind = "name";
                    string localName = "ApplicableTradeTax";
                    string prefix = "ram";
                    XFunc[] predicates = new XFunc[1];
                    XFunc[] predicateTarget = predicates;
                    int predicateSlot = 0;
                    {
                        XFunc predicate;
                        // hok is a separate cache from hog, so the "M" and "O" filters never
                        // replace each other.
                        if ((hok != null)) {
                            predicate = hok;
                        }
                        else {
                            predicate = new XFunc(hcn.iuw);
                            hok = predicate;
                        }
                        predicateTarget[predicateSlot] = predicate;
                    }
                    target[slot] = RT.Axis(settlements,axisContext,axisName,testKind,localName,prefix,predicates);
                }
                operands[1] = RT.Empty();
                return RT.Union(operands);
            }
            
            
            internal List<object> iuw(EvalContext context)
            {
                return RT.Cmp("=",false, RT.Axis(RT.Dot(context),context,"child","name","CategoryCode","ram",null), RT.S("O"));
            }
            
            
            /// <summary>
            /// Tests whether the ram:CalculatedAmount child equals the number 0; RT.I builds the
            /// operand from a decimal literal rather than a string.
            /// </summary>
            internal List<object> iux(EvalContext context)
            {
                return RT.Cmp("=",false, RT.Axis(RT.Dot(context),context,"child","name","CalculatedAmount","ram",null), RT.I(0m));
            }
            
            
            /// <summary>
            /// Holds when at least one of ram:ExemptionReason or ram:ExemptionReasonCode is
            /// present, the exact negation of iuq.
            /// </summary>
            internal List<object> iuy(EvalContext context)
            {
                bool anyReason;
                
                // When ExemptionReason exists, the result is true without looking at
                // ExemptionReasonCode, matching XPath "or".
                if (!RT.EBV(RT.Axis(RT.Dot(context),context,"child","name","ExemptionReason","ram",null))) {
                    anyReason = RT.EBV(RT.Axis(RT.Dot(context),context,"child","name","ExemptionReasonCode","ram",null));
                }
                else {
                    anyReason = true;
                }
                return RT.B(anyReason);
            }
            
            
            /// <summary>
            /// Holds when no ram:ApplicableTradeTax anywhere in the document has a CategoryCode
            /// other than "O", using the filter built from hcn.iva and cached in hoo. For example,
            /// two taxes both coded "O" leave the filtered set empty and not() gives true, while
            /// one coded "M" makes the set non-empty and the test false.
            /// </summary>
            internal List<object> iuz(EvalContext context)
            {
                {
                    EvalContext callContext = context;
                    string functionName = "not";
                    List<object>[] arguments = new List<object>[1];
                    {
                        List<object>[] target = arguments;
                        int slot = 0;
                        // The descendant-or-self step from the root makes the search
                        // document-wide, so line-level taxes count as well as header ones.
                        List<object> nodes = RT.Axis(RT.Root(context),context,"descendant-or-self","kind","node","",null);
                        EvalContext axisContext = context;
                        string axisName = "child";
                        string testKind = "name";
                        string localName = "ApplicableTradeTax";
                        string prefix = "ram";
                        XFunc[] predicates = new XFunc[1];
                        XFunc[] predicateTarget = predicates;
                        int predicateSlot = 0;
                        {
                            XFunc predicate;
                            if ((hoo != null)) {
                                predicate = hoo;
                            }
                            else {
                                predicate = new XFunc(hcn.iva);
                                hoo = predicate;
                            }
                            predicateTarget[predicateSlot] = predicate;
                        }
                        target[slot] = RT.Axis(nodes,axisContext,axisName,testKind,localName,prefix,predicates);
                    }
                    // not() receives the filtered node set, so the result depends only on whether
                    // that set is empty.
                    return RT.Call(callContext,functionName,arguments);
                }
            }
            
            
            /// <summary>
            /// Filter for iuz. Under XPath general comparison, a tax with no CategoryCode child
            /// compares false here, so such a tax never makes iuz fail.
            /// </summary>
            internal List<object> iva(EvalContext context)
            {
                return RT.Cmp("!=",false, RT.Axis(RT.Dot(context),context,"child","name","CategoryCode","ram",null), RT.S("O"));
            }
            
            
            /// <summary>
            /// Same shape as iuz, but over ram:CategoryTradeTax anywhere in the document. It holds
            /// when none has a CategoryCode other than "O". The filter comes from hcn.ivc and is
            /// cached in hoq; ivd is an identical twin cached in hos.
            /// </summary>
            internal List<object> ivb(EvalContext context)
            {
                {
                    EvalContext callContext = context;
                    string functionName = "not";
                    List<object>[] arguments = new List<object>[1];
                    {
                        List<object>[] target = arguments;
                        int slot = 0;
                        List<object> nodes = RT.Axis(RT.Root(context),context,"descendant-or-self","kind","node","",null);
                        EvalContext axisContext = context;
                        string axisName = "child";
                        string testKind = "name";
                        string localName = "CategoryTradeTax";
                        string prefix = "ram";
                        XFunc[] predicates = new XFunc[1];
                        XFunc[] predicateTarget = predicates;
                        int predicateSlot = 0;
                        {
                            XFunc predicate;
                            if ((hoq != null)) {
                                predicate = hoq;
                            }
                            else {
                                predicate = new XFunc(hcn.ivc);
                                hoq = predicate;
                            }
                            predicateTarget[predicateSlot] = predicate;
                        }
                        target[slot] = RT.Axis(nodes,axisContext,axisName,testKind,localName,prefix,predicates);
                    }
                    return RT.Call(callContext,functionName,arguments);
                }
            }
            
            
            /// <summary>
            /// Filter for ivb: true for a CategoryTradeTax whose CategoryCode differs from "O".
            /// </summary>
            internal List<object> ivc(EvalContext context)
            {
                return RT.Cmp("!=",false, RT.Axis(RT.Dot(context),context,"child","name","CategoryCode","ram",null), RT.S("O"));
            }
            
            
            internal List<object> ivd(EvalContext context)
            {
                {
                    EvalContext callContext = context;
                    string functionName = "not";
                    List<object>[] arguments = new List<object>[1];
                    {
                        List<object>[] target = arguments;
                        int slot = 0;
                        List<object> nodes = RT.Axis(RT.Root(context),context,"descendant-or-self","kind","node","",null);
                        EvalContext axisContext = context;
                        string axisName = "child";
                        string testKind = "name";
                        string localName = "CategoryTradeTax";
                        string prefix = "ram";
                        XFunc[] predicates = new XFunc[1];
                        XFunc[] predicateTarget = predicates;
                        int predicateSlot = 0;
                        {
                            XFunc predicate;
                            if ((hos != null)) {
                                predicate = hos;
                            }
                            else {
                                predicate = new XFunc(hcn.ive);
                                hos = predicate;
                            }
                            predicateTarget[predicateSlot] = predicate;
                        }
                        target[slot] = RT.Axis(nodes,axisContext,axisName,testKind,localName,prefix,predicates);
                    }
                    return RT.Call(callContext,functionName,arguments);
                }
            }
            
            
            /// <summary>
            /// Filter for ivd, identical to ivc.
            /// </summary>
            internal List<object> ive(EvalContext context)
            {
                return RT.Cmp("!=",false, RT.Axis(RT.Dot(context),context,"child","name","CategoryCode","ram",null), RT.S("O"));
            }
            
            
            /// <summary>
            /// Selects the rsm:CrossIndustryInvoice document element as a rule context; the union
            /// with an empty set adds no nodes. The relative paths in ivg through ivn read
            /// naturally from such a node.
            /// </summary>
            internal List<object> ivf(EvalContext context)
            {
                return RT.Union(new List<object>[]{RT.Axis(RT.Root(context),context,"child","name","CrossIndustryInvoice","rsm",null), RT.Empty()});
            }
            
            
            /// <summary>
            /// Holds when ExchangedDocumentContext/GuidelineSpecifiedDocumentContextParameter/ID
            /// exists with a value other than "". Under general comparison an absent ID yields
            /// false, so the check demands the element's presence as well as content.
            /// </summary>
            internal List<object> ivg(EvalContext context)
            {
                return RT.Cmp("!=",false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context),context,"child","name","ExchangedDocumentContext","rsm",null),context,"child","name","GuidelineSpecifiedDocumentContextParameter","ram",null),context,"child","name","ID","ram",null), RT.S(""));
            }
            
            
            /// <summary>
            /// Same presence-and-content check for rsm:ExchangedDocument/ram:ID.
            /// </summary>
            internal List<object> ivh(EvalContext context)
            {
                return RT.Cmp("!=",false, RT.Axis(RT.Axis(RT.Dot(context),context,"child","name","ExchangedDocument","rsm",null),context,"child","name","ID","ram",null), RT.S(""));
            }
            
            
            /// <summary>
            /// Holds when a udt:DateTimeString under ExchangedDocument/IssueDateTime whose format
            /// attribute is "102" has non-empty content. A DateTimeString with any other format is
            /// filtered out, leaving nothing to compare, so the test fails.
            /// </summary>
            internal List<object> ivi(EvalContext context)
            {
                List<object> issueDateTime = RT.Axis(RT.Axis(RT.Dot(context),context,"child","name","ExchangedDocument","rsm",null),context,"child","name","IssueDateTime","ram",null);
                // hox ?? (hox = ...) creates and caches the ivj predicate on first use; it is the
                // compact form of the if/else caching used above.
                return RT.Cmp("!=",false, RT.Axis(issueDateTime,context,"child","name","DateTimeString","udt",new XFunc[]{hox ?? (hox = new XFunc(hcn.ivj))}), RT.S(""));
            }
            
            
            /// <summary>
            /// Predicate for the DateTimeString step: the unprefixed format attribute must equal
            /// the string "102".
            /// </summary>
            internal List<object> ivj(EvalContext context)
            {
                return RT.Cmp("=",false, RT.Axis(RT.Dot(context),context,"attribute","name","format","",null), RT.S("102"));
            }
            
            
            /// <summary>
            /// Requires ExchangedDocument/TypeCode to be present and not "".
            /// </summary>
            internal List<object> ivk(EvalContext context)
            {
                return RT.Cmp("!=",false, RT.Axis(RT.Axis(RT.Dot(context),context,"child","name","ExchangedDocument","rsm",null),context,"child","name","TypeCode","ram",null), RT.S(""));
            }
            
            
            /// <summary>
            /// Requires the header settlement's ram:InvoiceCurrencyCode to be present and not "".
            /// </summary>
            internal List<object> ivl(EvalContext context)
            {
                return RT.Cmp("!=",false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context),context,"child","name","SupplyChainTradeTransaction","rsm",null),context,"child","name","ApplicableHeaderTradeSettlement","ram",null),context,"child","name","InvoiceCurrencyCode","ram",null), RT.S(""));
            }
            
            
            /// <summary>
            /// Requires the header agreement's SellerTradeParty to have a Name that is present and
            /// not "".
            /// </summary>
            internal List<object> ivm(EvalContext context)
            {
                return RT.Cmp("!=",false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context),context,"child","name","SupplyChainTradeTransaction","rsm",null),context,"child","name","ApplicableHeaderTradeAgreement","ram",null),context,"child","name","SellerTradeParty","ram",null),context,"child","name","Name","ram",null), RT.S(""));
            }
            
            
            /// <summary>
            /// Same check for the BuyerTradeParty Name.
            /// </summary>
            internal List<object> ivn(EvalContext context)
            {
                return RT.Cmp("!=",false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context),context,"child","name","SupplyChainTradeTransaction","rsm",null),context,"child","name","ApplicableHeaderTradeAgreement","ram",null),context,"child","name","BuyerTradeParty","ram",null),context,"child","name","Name","ram",null), RT.S(""));
            }
            
            
            /// <summary>
            /// Selects every SellerTradeParty/PostalTradeAddress anywhere in the document, not only
            /// the header agreement's seller.
            /// </summary>
            internal List<object> ivo(EvalContext context)
            {
                return RT.Axis(RT.Axis(RT.Axis(RT.Root(context),context,"descendant-or-self","kind","node","",null),context,"child","name","SellerTradeParty","ram",null),context,"child","name","PostalTradeAddress","ram",null);
            }
            
            
            /// <summary>
            /// Holds when any seller postal address in the document has a CountryID other than "".
            /// Because the path starts at the root, two addresses, one with a country and one
            /// without, still pass.
            /// </summary>
            internal List<object> ivp(EvalContext context)
            {
                return RT.Cmp("!=",false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context),context,"descendant-or-self","kind","node","",null),context,"child","name","SellerTradeParty","ram",null),context,"child","name","PostalTradeAddress","ram",null),context,"child","name","CountryID","ram",null), RT.S(""));
            }
            
            
            /// <summary>
            /// Selects every BuyerTradeParty/PostalTradeAddress anywhere in the document.
            /// </summary>
            internal List<object> ivq(EvalContext context)
            {
                return RT.Axis(RT.Axis(RT.Axis(RT.Root(context),context,"descendant-or-self","kind","node","",null),context,"child","name","BuyerTradeParty","ram",null),context,"child","name","PostalTradeAddress","ram",null);
            }
            
            
            /// <summary>
            /// Holds when any buyer postal address in the document has a CountryID other than "".
            /// </summary>
            internal List<object> ivr(EvalContext context)
            {
                return RT.Cmp("!=",false, RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context),context,"descendant-or-self","kind","node","",null),context,"child","name","BuyerTradeParty","ram",null),context,"child","name","PostalTradeAddress","ram",null),context,"child","name","CountryID","ram",null), RT.S(""));
            }
            
            
            /// <summary>
            /// Holds when the seller has no ram:URIUniversalCommunication at all, or when the
            /// schemeID of the URIID under its first such element is non-blank after
            /// normalize-space. For example, a schemeID of "  " normalizes to "", so the first
            /// branch fails; the element exists, not() gives false, and the rule fails.
            /// </summary>
            internal List<object> ivs(EvalContext context)
            {
                List<object> sellerParty = RT.Axis(RT.Axis(RT.Axis(RT.Dot(context),context,"child","name","SupplyChainTradeTransaction","rsm",null),context,"child","name","ApplicableHeaderTradeAgreement","ram",null),context,"child","name","SellerTradeParty","ram",null);
                // The hph predicate, built from hcn.ivt, yields 1; in XPath terms a numeric
                // predicate is positional, so only the first URIUniversalCommunication supplies
                // the schemeID.
                List<object> schemeIds = RT.Axis(RT.Axis(RT.Axis(sellerParty,context,"child","name","URIUniversalCommunication","ram",new XFunc[]{hph ?? (hph = new XFunc(hcn.ivt))}),context,"child","name","URIID","ram",null),context,"attribute","name","schemeID","",null);
                bool result;
                // The absence check runs only when the schemeID test fails, matching XPath "or".
                if (!RT.EBV(RT.Cmp("!=",false, RT.Call(context,"normalize-space", new List<object>[]{schemeIds}), RT.S("")))) {
                    result = RT.EBV(RT.Call(context,"not", new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context),context,"child","name","SupplyChainTradeTransaction","rsm",null),context,"child","name","ApplicableHeaderTradeAgreement","ram",null),context,"child","name","SellerTradeParty","ram",null),context,"child","name","URIUniversalCommunication","ram",null)}));
                }
                else {
                    result = true;
                }
                return RT.B(result);
            }
            
            
            /// <summary>
            /// Predicate yielding the number 1, so the step it filters reads as [1].
            /// </summary>
            internal List<object> ivt(EvalContext context)
            {
                return RT.I(1m);
            }
            
            
            /// <summary>
            /// Buyer twin of ivs: no buyer URIUniversalCommunication, or a non-blank schemeID on
            /// the first one.
            /// </summary>
            internal List<object> ivu(EvalContext context)
            {
                List<object> buyerParty = RT.Axis(RT.Axis(RT.Axis(RT.Dot(context),context,"child","name","SupplyChainTradeTransaction","rsm",null),context,"child","name","ApplicableHeaderTradeAgreement","ram",null),context,"child","name","BuyerTradeParty","ram",null);
                List<object> schemeIds = RT.Axis(RT.Axis(RT.Axis(buyerParty,context,"child","name","URIUniversalCommunication","ram",new XFunc[]{hpj ?? (hpj = new XFunc(hcn.ivv))}),context,"child","name","URIID","ram",null),context,"attribute","name","schemeID","",null);
                bool result;
                if (!RT.EBV(RT.Cmp("!=",false, RT.Call(context,"normalize-space", new List<object>[]{schemeIds}), RT.S("")))) {
                    result = RT.EBV(RT.Call(context,"not", new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context),context,"child","name","SupplyChainTradeTransaction","rsm",null),context,"child","name","ApplicableHeaderTradeAgreement","ram",null),context,"child","name","BuyerTradeParty","ram",null),context,"child","name","URIUniversalCommunication","ram",null)}));
                }
                else {
                    result = true;
                }
                return RT.B(result);
            }
            
            
            /// <summary>
            /// Positional [1] predicate for the buyer URIUniversalCommunication step in ivu.
            /// </summary>
            internal List<object> ivv(EvalContext context)
            {
                return RT.I(1m);
            }
            
            
            /// <summary>
            /// Holds when every ram:TypeCode under any payment means in the document, after
            /// normalize-space, equals the normalized first such TypeCode. It counts the codes that
            /// differ, using the filter built from hcn.ivx and cached in hpm, and compares the
            /// count with 0. For codes "A", " A " and "B", only "B" differs, giving 1 and false.
            /// </summary>
            internal List<object> ivw(EvalContext context)
            {
                List<object> paymentMeans = RT.Axis(RT.Axis(RT.Root(context),context,"descendant-or-self","kind","node","",null),context,"child","name","SpecifiedTradeSettlementPaymentMeans","ram",null);
                List<object> typeCodes = RT.Axis(paymentMeans,context,"child","name","TypeCode","ram",new XFunc[]{hpm ?? (hpm = new XFunc(hcn.ivx))});
                return RT.Cmp("=",false, RT.Call(context,"count", new List<object>[]{typeCodes}), RT.I(0m));
            }
            
            
            internal List<object> ivx(EvalContext context)
            {
                // Normalizing the current code means leading, trailing and repeated inner spaces
                // are not counted as a difference.
                List<object> current = RT.Call(context,"normalize-space", new List<object>[]{RT.Dot(context)});
                List<object> typeCodes = RT.Axis(RT.Axis(RT.Axis(RT.Root(context),context,"descendant-or-self","kind","node","",null),context,"child","name","SpecifiedTradeSettlementPaymentMeans","ram",null),context,"child","name","TypeCode","ram",null);
                // RT.Filter with the [1] predicate from ivy picks the first code of the whole
                // document-wide list; that code is the reference every code is measured against.
                return RT.Cmp("!=",false, current, RT.Call(context,"normalize-space", new List<object>[]{RT.Filter(typeCodes,context,new XFunc[]{hpl ?? (hpl = new XFunc(hcn.ivy))})}));
            }
            
            
            /// <summary>
            /// Positional [1] predicate selecting the reference TypeCode in ivx.
            /// </summary>
            internal List<object> ivy(EvalContext context)
            {
                return RT.I(1m);
            }
            
            
            /// <summary>
            /// Same all-equal rule as ivw, applied to ram:Information under payment means: it holds
            /// when no normalized Information differs from the first one.
            /// </summary>
            internal List<object> ivz(EvalContext context)
            {
                List<object> paymentMeans = RT.Axis(RT.Axis(RT.Root(context),context,"descendant-or-self","kind","node","",null),context,"child","name","SpecifiedTradeSettlementPaymentMeans","ram",null);
                List<object> information = RT.Axis(paymentMeans,context,"child","name","Information","ram",new XFunc[]{hpp ?? (hpp = new XFunc(hcn.iwa))});
                return RT.Cmp("=",false, RT.Call(context,"count", new List<object>[]{information}), RT.I(0m));
            }
            
            
            /// <summary>
            /// Filter for ivz: true for an Information whose normalized text differs from the
            /// normalized first Information in the document.
            /// </summary>
            internal List<object> iwa(EvalContext context)
            {
                List<object> current = RT.Call(context,"normalize-space", new List<object>[]{RT.Dot(context)});
                List<object> information = RT.Axis(RT.Axis(RT.Axis(RT.Root(context),context,"descendant-or-self","kind","node","",null),context,"child","name","SpecifiedTradeSettlementPaymentMeans","ram",null),context,"child","name","Information","ram",null);
                return RT.Cmp("!=",false, current, RT.Call(context,"normalize-space", new List<object>[]{RT.Filter(information,context,new XFunc[]{hpo ?? (hpo = new XFunc(hcn.iwb))})}));
            }
            
            
            /// <summary>
            /// Positional [1] predicate selecting the reference Information in iwa.
            /// </summary>
            internal List<object> iwb(EvalContext context)
            {
                return RT.I(1m);
            }
            
            
            /// <summary>
            /// Holds when the whole document has at most one PaymentReference under any
            /// ApplicableHeaderTradeSettlement; having none passes too, since 0 &lt;= 1.
            /// </summary>
            internal List<object> iwc(EvalContext context)
            {
                return RT.Cmp("<=",false, RT.Call(context,"count", new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Root(context),context,"descendant-or-self","kind","node","",null),context,"child","name","ApplicableHeaderTradeSettlement","ram",null),context,"child","name","PaymentReference","ram",null)}), RT.I(1m));
            }
            
            
            /// <summary>
            /// Selects the header trade agreement by an absolute path from the root as a rule
            /// context; the union with an empty set adds nothing.
            /// </summary>
            internal List<object> iwd(EvalContext context)
            {
                return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Root(context),context,"child","name","CrossIndustryInvoice","rsm",null),context,"child","name","SupplyChainTradeTransaction","rsm",null),context,"child","name","ApplicableHeaderTradeAgreement","ram",null), RT.Empty()});
            }
            
            
            /// <summary>
            /// Holds unless the seller's DefinedTradeContact has both a PersonName and a
            /// DepartmentName; either one alone, or neither, passes. For example, a PersonName with
            /// no DepartmentName makes bothPresent false, and not() returns true.
            /// </summary>
            internal List<object> iwe(EvalContext context)
            {
                bool bothPresent;
                
                {
                    EvalContext callContext = context;
                    string functionName = "not";
                    List<object>[] arguments = new List<object>[1];
                    {
                        List<object>[] target = arguments;
                        int slot = 0;
                        // DepartmentName is read only when PersonName exists; otherwise
                        // bothPresent is set to false without the second lookup.
                        if (RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context),context,"child","name","SellerTradeParty","ram",null),context,"child","name","DefinedTradeContact","ram",null),context,"child","name","PersonName","ram",null))) {
                            bothPresent = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context),context,"child","name","SellerTradeParty","ram",null),context,"child","name","DefinedTradeContact","ram",null),context,"child","name","DepartmentName","ram",null));
                        }
                        else {
                            bothPresent = false;
                        }
                        // The bool is wrapped with RT.B so it can be passed as the single argument
                        // of not().
                        target[slot] = RT.B(bothPresent);
                    }
                    return RT.Call(callContext,functionName,arguments);
                }
            }
            
            
            /// <summary>
            /// Buyer twin of iwe: fails only when the buyer's DefinedTradeContact has both
            /// PersonName and DepartmentName.
            /// </summary>
            internal List<object> iwf(EvalContext context)
            {
                bool bothPresent;
                
                {
                    EvalContext callContext = context;
                    string functionName = "not";
                    List<object>[] arguments = new List<object>[1];
                    {
                        List<object>[] target = arguments;
                        int slot = 0;
                        if (RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context),context,"child","name","BuyerTradeParty","ram",null),context,"child","name","DefinedTradeContact","ram",null),context,"child","name","PersonName","ram",null))) {
                            bothPresent = RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(context),context,"child","name","BuyerTradeParty","ram",null),context,"child","name","DefinedTradeContact","ram",null),context,"child","name","DepartmentName","ram",null));
                        }
                        else {
                            bothPresent = false;
                        }
                        target[slot] = RT.B(bothPresent);
                    }
                    return RT.Call(callContext,functionName,arguments);
                }
            }
            
            
            /// <summary>
            /// Holds when the current node has exactly one ram:SellerTradeParty child; zero or two
            /// such children both fail.
            /// </summary>
            internal List<object> iwg(EvalContext context)
            {
                return RT.Cmp("=",false, RT.Call(context,"count", new List<object>[]{RT.Axis(RT.Dot(context),context,"child","name","SellerTradeParty","ram",null)}), RT.I(1m));
            }
            
            
            /// <summary>
            /// Holds when the current node has exactly one ram:BuyerTradeParty child.
            /// </summary>
            internal List<object> iwh(EvalContext context)
            {
                return RT.Cmp("=",false, RT.Call(context,"count", new List<object>[]{RT.Axis(RT.Dot(context),context,"child","name","BuyerTradeParty","ram",null)}), RT.I(1m));
            }
            
            
            /// <summary>
            /// Selects the header trade delivery by an absolute path from the root as a rule
            /// context.
            /// </summary>
            internal List<object> iwi(EvalContext context)
            {
                return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Root(context),context,"child","name","CrossIndustryInvoice","rsm",null),context,"child","name","SupplyChainTradeTransaction","rsm",null),context,"child","name","ApplicableHeaderTradeDelivery","ram",null), RT.Empty()});
            }
            
            
            /// <summary>
            /// Holds when ShipToTradeParty has no PostalTradeAddress, or has one with a CountryID
            /// other than "". For example, an address without a CountryID leaves hasCountry false;
            /// because the address exists, not() returns false and the rule fails.
            /// </summary>
            internal List<object> iwj(EvalContext context)
            {
                bool hasCountry;
                if (RT.EBV(RT.Axis(RT.Axis(RT.Dot(context),context,"child","name","ShipToTradeParty","ram",null),context,"child","name","PostalTradeAddress","ram",null))) {
                    hasCountry = RT.EBV(RT.Cmp("!=",false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(context),context,"child","name","ShipToTradeParty","ram",null),context,"child","name","PostalTradeAddress","ram",null),context,"child","name","CountryID","ram",null), RT.S("")));
                }
                else {
                    hasCountry = false;
                }
                bool result;
                // hasCountry is wrapped with RT.B and read back with RT.EBV, giving the same bool
                // that the branch tests.
                if (!RT.EBV(RT.B(hasCountry))) {
                    result = RT.EBV(RT.Call(context,"not", new List<object>[]{RT.Axis(RT.Axis(RT.Dot(context),context,"child","name","ShipToTradeParty","ram",null),context,"child","name","PostalTradeAddress","ram",null)}));
                }
                else {
                    result = true;
                }
                return RT.B(result);
            }
            
            
            /// <summary>
            /// Selects the InvoiceReferencedDocument elements under the header settlement by an
            /// absolute path as a rule context.
            /// </summary>
            internal List<object> iwk(EvalContext context)
            {
                return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context),context,"child","name","CrossIndustryInvoice","rsm",null),context,"child","name","SupplyChainTradeTransaction","rsm",null),context,"child","name","ApplicableHeaderTradeSettlement","ram",null),context,"child","name","InvoiceReferencedDocument","ram",null), RT.Empty()});
            }
            
            
            /// <summary>
            /// Requires the current node's ram:IssuerAssignedID to be present and not "".
            /// </summary>
            internal List<object> iwl(EvalContext context)
            {
                return RT.Cmp("!=",false, RT.Axis(RT.Dot(context),context,"child","name","IssuerAssignedID","ram",null), RT.S(""));
            }
        }
    }
}
