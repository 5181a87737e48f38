/*
 * Holds the evaluation pieces for a set of invoice checks. Each method takes an EvalContext and
 * returns a List<object> for one of these: an absolute path from the rsm:CrossIndustryInvoice root
 * to a buyer agent, buyer order reference or buyer tax representative element; an attribute or
 * child lookup on the current node; a count check on child elements; the current node itself; a
 * constant true; or a code-list membership test. The path methods start at the document root,
 * while the relative methods read whatever node is current, so the caller decides which node each
 * check sees. The three code-list tests (xma, xms, xnc) follow one pattern, and each caches its
 * two predicate delegates in fields on first use.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
           internal sealed partial class ft
           {
               /// <summary>
               /// Passes only when the current node has exactly one ram:CountryID child. The count
               /// is compared with 1 using '=', so both a missing CountryID (count 0) and a
               /// repeated one (count 2) fail.
               /// </summary>
               internal List<object> xlw(EvalContext context)
               {
                   return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
                   {
                       RT.Axis(RT.Dot(context), context, "child", "name", "CountryID", "ram", null)
                   }), RT.I(decimal.One));
               }
    
               /// <summary>
               /// Allows the ram:CountrySubDivisionName child to be absent or present once. With
               /// '&lt;=' against 1, counts 0 and 1 pass and 2 or more fail.
               /// </summary>
               internal List<object> xlx(EvalContext context)
               {
                   return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]
                   {
                       RT.Axis(RT.Dot(context), context, "child", "name", "CountrySubDivisionName", "ram", null)
                   }), RT.I(decimal.One));
               }
    
               /// <summary>
               /// Absolute path from the document root, not the context node:
               /// rsm:CrossIndustryInvoice, rsm:SupplyChainTradeTransaction,
               /// ram:ApplicableHeaderTradeAgreement, ram:BuyerAgentTradeParty,
               /// ram:SpecifiedLegalOrganization, ram:PostalTradeAddress, ram:CountryID. Each step
               /// matches on both prefix and local name, so a document with a different root
               /// element yields nothing here. The path is unioned with an empty sequence, so the
               /// result is just the path's nodes.
               /// </summary>
               internal List<object> xly(EvalContext context)
               {
                   return RT.Union(new List<object>[]
                   {
                       RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerAgentTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "CountryID", "ram", null),
                       RT.Empty()
                   });
               }
    
               /// <summary>
               /// Returns the context node itself, like the '.' expression. This lets a check apply
               /// its test directly to the node a path selected.
               /// </summary>
               internal List<object> xlz(EvalContext context)
               {
                   return RT.Dot(context);
               }
    
               /// <summary>
               /// Code-list test for variable codeValue10. An empty value passes. Any other value
               /// must appear as an enumeration value inside the cl entry with id 10 in
               /// FACTUR-X_EXTENDED_codedb.xml.
               /// </summary>
               internal List<object> xma(EvalContext context)
               {
                   // Starts as true so that an empty code value counts as a pass without the code
                   // database ever being opened.
                   bool inCodeList = true;
                   // The lookup runs only when string-length($codeValue10) is not 0. For example,
                   // a value of length 3 makes the '=' comparison false, its negation true, and
                   // the body runs.
                   if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]
                   {
                       RT.Var(context, "codeValue10")
                   }), RT.I(decimal.Zero))))
                   {
                       // Loads FACTUR-X_EXTENDED_codedb.xml through the document function and
                       // steps to its codedb child. The name is given without a prefix, unlike the
                       // invoice paths.
                       List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]
                       {
                           RT.S("FACTUR-X_EXTENDED_codedb.xml")
                       }), context, null), context, "child", "name", "codedb", "", null);
                       // Builds the cl predicate only on the first call and stores it in qoh.
                       // Later evaluations reuse the same XFunc.
                       if (qoh == null)
                       {
                           qoh = new XFunc(nps.xmb);
                       }
                       // Keeps only the cl children of codedb that satisfy xmb, meaning their id
                       // attribute equals 10.
                       List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { qoh });
                       // Same lazy caching as above, for the enumeration predicate stored in qoi.
                       if (qoi == null)
                       {
                           qoi = new XFunc(nps.xmc);
                       }
                       // Takes the effective boolean value of the matching enumeration elements.
                       // One or more matches give true. No matching value, or no cl with id 10 at
                       // all, gives an empty sequence and therefore false.
                       inCodeList = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { qoi }));
                   }
                   // Converts the C# bool back into the list form that all methods here return.
                   return RT.B(inCodeList);
               }
    
               /// <summary>
               /// Predicate used by xma on cl elements. It keeps those whose id attribute compares
               /// equal to the number 10.
               /// </summary>
               internal List<object> xmb(EvalContext context)
               {
                   return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(10m));
               }
    
               /// <summary>
               /// Predicate used by xma on enumeration elements. It compares their value attribute
               /// with codeValue10, the same variable xma checked for emptiness before reaching
               /// this filter.
               /// </summary>
               internal List<object> xmc(EvalContext context)
               {
                   return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue10"));
               }
    
               /// <summary>
               /// Absolute path to ram:PostcodeCode under the buyer agent's legal organization
               /// postal address. It shares every step with xly except the last.
               /// </summary>
               internal List<object> xmd(EvalContext context)
               {
                   return RT.Union(new List<object>[]
                   {
                       RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerAgentTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "PostcodeCode", "ram", null),
                       RT.Empty()
                   });
               }
    
               /// <summary>
               /// Selects the listID attribute of the current node, for checks that look at the
               /// identifier's list attribute.
               /// </summary>
               internal List<object> xme(EvalContext context)
               {
                   return RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null);
               }
    
               /// <summary>
               /// Selects the listVersionID attribute of the current node.
               /// </summary>
               internal List<object> xmf(EvalContext context)
               {
                   return RT.Axis(RT.Dot(context), context, "attribute", "name", "listVersionID", "", null);
               }
    
               /// <summary>
               /// Absolute path ending at ram:SpecifiedTaxRegistration directly under
               /// ram:BuyerAgentTradeParty, five steps from the root.
               /// </summary>
               internal List<object> xmg(EvalContext context)
               {
                   return RT.Union(new List<object>[]
                   {
                       RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerAgentTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null),
                       RT.Empty()
                   });
               }
    
               /// <summary>
               /// Passes only when the current node has exactly one ram:ID child. Zero or two or
               /// more fail.
               /// </summary>
               internal List<object> xmh(EvalContext context)
               {
                   return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
                   {
                       RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null)
                   }), RT.I(decimal.One));
               }
    
               /// <summary>
               /// Extends the xmg path by one step to the ram:ID children of the buyer agent's tax
               /// registration.
               /// </summary>
               internal List<object> xmi(EvalContext context)
               {
                   return RT.Union(new List<object>[]
                   {
                       RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerAgentTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null), context, "child", "name", "ID", "ram", null),
                       RT.Empty()
                   });
               }
    
               /// <summary>
               /// Selects the schemeID attribute of the current node.
               /// </summary>
               internal List<object> xmj(EvalContext context)
               {
                   return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
               }
    
               /// <summary>
               /// Absolute path to ram:URIUniversalCommunication directly under
               /// ram:BuyerAgentTradeParty.
               /// </summary>
               internal List<object> xmk(EvalContext context)
               {
                   return RT.Union(new List<object>[]
                   {
                       RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerAgentTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null),
                       RT.Empty()
                   });
               }
    
               /// <summary>
               /// Requires exactly one ram:URIID child of the current node. The count must equal 1.
               /// </summary>
               internal List<object> xmm(EvalContext context)
               {
                   return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
                   {
                       RT.Axis(RT.Dot(context), context, "child", "name", "URIID", "ram", null)
                   }), RT.I(decimal.One));
               }
    
               /// <summary>
               /// Path to ram:CompleteNumber inside the buyer agent's URIUniversalCommunication,
               /// one step past the xmk path.
               /// </summary>
               internal List<object> xmn(EvalContext context)
               {
                   return RT.Union(new List<object>[]
                   {
                       RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerAgentTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null), context, "child", "name", "CompleteNumber", "ram", null),
                       RT.Empty()
                   });
               }
    
               /// <summary>
               /// Yields the result of the true() function no matter what the context node is. A
               /// check built on it holds for every node its path selects.
               /// </summary>
               internal List<object> xmo(EvalContext context)
               {
                   return RT.Call(context, "true", new List<object>[0]);
               }
    
               /// <summary>
               /// Path to ram:URIID inside the buyer agent's URIUniversalCommunication, a sibling
               /// target of the xmn path.
               /// </summary>
               internal List<object> xmp(EvalContext context)
               {
                   return RT.Union(new List<object>[]
                   {
                       RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerAgentTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null),
                       RT.Empty()
                   });
               }
    
               /// <summary>
               /// Selects the schemeID attribute of the current node. It has the same body as xmj
               /// and xmr.
               /// </summary>
               internal List<object> xmq(EvalContext context)
               {
                   return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
               }
    
               /// <summary>
               /// Selects the schemeID attribute of the current node, like xmq.
               /// </summary>
               internal List<object> xmr(EvalContext context)
               {
                   return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
               }
    
               /// <summary>
               /// Code-list test with the same structure as xma, but for variable codeValue13 and
               /// the cl entry with id 13. An empty value passes without a lookup.
               /// </summary>
               internal List<object> xms(EvalContext context)
               {
                   // Defaults to true, so an empty codeValue13 is accepted.
                   bool inCodeList = true;
                   // Runs the lookup only when codeValue13 has a non-zero string length.
                   if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]
                   {
                       RT.Var(context, "codeValue13")
                   }), RT.I(decimal.Zero))))
                   {
                       // Opens the same code database file as xma and xnc and steps to its codedb
                       // child.
                       List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]
                       {
                           RT.S("FACTUR-X_EXTENDED_codedb.xml")
                       }), context, null), context, "child", "name", "codedb", "", null);
                       // Creates the id-13 predicate on first use and caches it in qoy.
                       if (qoy == null)
                       {
                           qoy = new XFunc(nps.xmt);
                       }
                       // Narrows to cl elements that satisfy xmt, meaning their id attribute
                       // equals 13.
                       List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { qoy });
                       // Caches the value predicate in qoz on first use.
                       if (qoz == null)
                       {
                           qoz = new XFunc(nps.xmu);
                       }
                       // True when at least one enumeration under the selected cl has a value
                       // equal to codeValue13. An empty match set gives false.
                       inCodeList = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { qoz }));
                   }
                   return RT.B(inCodeList);
               }
    
               /// <summary>
               /// Predicate for xms that keeps cl elements whose id attribute equals 13.
               /// </summary>
               internal List<object> xmt(EvalContext context)
               {
                   return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(13m));
               }
    
               /// <summary>
               /// Predicate for xms that keeps enumeration elements whose value attribute equals
               /// codeValue13.
               /// </summary>
               internal List<object> xmu(EvalContext context)
               {
                   return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue13"));
               }
    
               /// <summary>
               /// Absolute path to ram:BuyerOrderReferencedDocument under
               /// ram:ApplicableHeaderTradeAgreement, four steps from the root.
               /// </summary>
               internal List<object> xmv(EvalContext context)
               {
                   return RT.Union(new List<object>[]
                   {
                       RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerOrderReferencedDocument", "ram", null),
                       RT.Empty()
                   });
               }
    
               /// <summary>
               /// Requires exactly one ram:IssuerAssignedID child. An order reference with none, or
               /// with two, fails.
               /// </summary>
               internal List<object> xmw(EvalContext context)
               {
                   return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
                   {
                       RT.Axis(RT.Dot(context), context, "child", "name", "IssuerAssignedID", "ram", null)
                   }), RT.I(decimal.One));
               }
    
               /// <summary>
               /// Path to ram:AttachmentBinaryObject inside the buyer order referenced document.
               /// </summary>
               internal List<object> xmx(EvalContext context)
               {
                   return RT.Union(new List<object>[]
                   {
                       RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerOrderReferencedDocument", "ram", null), context, "child", "name", "AttachmentBinaryObject", "ram", null),
                       RT.Empty()
                   });
               }
    
               /// <summary>
               /// Returns the true() result, so any node selected by the related path is accepted.
               /// </summary>
               internal List<object> xmy(EvalContext context)
               {
                   return RT.Call(context, "true", new List<object>[0]);
               }
    
               /// <summary>
               /// Path to qdt:DateTimeString under ram:FormattedIssueDateTime of the buyer order
               /// referenced document. The last step uses the qdt prefix instead of ram.
               /// </summary>
               internal List<object> xmz(EvalContext context)
               {
                   return RT.Union(new List<object>[]
                   {
                       RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerOrderReferencedDocument", "ram", null), context, "child", "name", "FormattedIssueDateTime", "ram", null), context, "child", "name", "DateTimeString", "qdt", null),
                       RT.Empty()
                   });
               }
    
               /// <summary>
               /// Selects the format attribute of the current node.
               /// </summary>
               internal List<object> xna(EvalContext context)
               {
                   return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
               }
    
               /// <summary>
               /// Selects the format attribute of the current node. It has the same body as xna.
               /// </summary>
               internal List<object> xnb(EvalContext context)
               {
                   return RT.Axis(RT.Dot(context), context, "attribute", "name", "format", "", null);
               }
    
               /// <summary>
               /// Code-list test like xma and xms, keyed on variable codeValue17 and the cl entry
               /// with id 17. An empty value passes without a lookup.
               /// </summary>
               internal List<object> xnc(EvalContext context)
               {
                   // Defaults to true, so an empty codeValue17 needs no lookup.
                   bool inCodeList = true;
                   // Runs the lookup only when string-length($codeValue17) differs from 0.
                   if (!RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[]
                   {
                       RT.Var(context, "codeValue17")
                   }), RT.I(decimal.Zero))))
                   {
                       // Loads the shared code database file and moves to its codedb child.
                       List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[]
                       {
                           RT.S("FACTUR-X_EXTENDED_codedb.xml")
                       }), context, null), context, "child", "name", "codedb", "", null);
                       // Builds the id-17 predicate once and keeps it in qpi.
                       if (qpi == null)
                       {
                           qpi = new XFunc(nps.xnd);
                       }
                       // Selects the cl children whose id attribute satisfies xnd, meaning it
                       // equals 17.
                       List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { qpi });
                       // Builds the value predicate once and keeps it in qpj.
                       if (qpj == null)
                       {
                           qpj = new XFunc(nps.xne);
                       }
                       // True if any enumeration in the selected cl has a value equal to
                       // codeValue17. No match gives false.
                       inCodeList = RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { qpj }));
                   }
                   return RT.B(inCodeList);
               }
    
               /// <summary>
               /// Predicate for xnc that keeps cl elements whose id attribute equals 17.
               /// </summary>
               internal List<object> xnd(EvalContext context)
               {
                   return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(17m));
               }
    
               /// <summary>
               /// Predicate for xnc that keeps enumeration elements whose value attribute equals
               /// codeValue17.
               /// </summary>
               internal List<object> xne(EvalContext context)
               {
                   return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue17"));
               }
    
               /// <summary>
               /// Path to ram:IssuerAssignedID inside the buyer order referenced document. These
               /// are the elements whose count xmw limits to one.
               /// </summary>
               internal List<object> xnf(EvalContext context)
               {
                   return RT.Union(new List<object>[]
                   {
                       RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerOrderReferencedDocument", "ram", null), context, "child", "name", "IssuerAssignedID", "ram", null),
                       RT.Empty()
                   });
               }
    
               /// <summary>
               /// Selects the schemeID attribute of the current node.
               /// </summary>
               internal List<object> xng(EvalContext context)
               {
                   return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
               }
    
               /// <summary>
               /// Path to ram:LineID inside the buyer order referenced document.
               /// </summary>
               internal List<object> xnh(EvalContext context)
               {
                   return RT.Union(new List<object>[]
                   {
                       RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerOrderReferencedDocument", "ram", null), context, "child", "name", "LineID", "ram", null),
                       RT.Empty()
                   });
               }
    
               /// <summary>
               /// Constant true from the true() function.
               /// </summary>
               internal List<object> xni(EvalContext context)
               {
                   return RT.Call(context, "true", new List<object>[0]);
               }
    
               /// <summary>
               /// Path to ram:Name inside the buyer order referenced document.
               /// </summary>
               internal List<object> xnj(EvalContext context)
               {
                   return RT.Union(new List<object>[]
                   {
                       RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerOrderReferencedDocument", "ram", null), context, "child", "name", "Name", "ram", null),
                       RT.Empty()
                   });
               }
    
               /// <summary>
               /// Constant true from the true() function, independent of the context node.
               /// </summary>
               internal List<object> xnk(EvalContext context)
               {
                   return RT.Call(context, "true", new List<object>[0]);
               }
    
               /// <summary>
               /// Path to ram:ReferenceTypeCode inside the buyer order referenced document.
               /// </summary>
               internal List<object> xnl(EvalContext context)
               {
                   return RT.Union(new List<object>[]
                   {
                       RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerOrderReferencedDocument", "ram", null), context, "child", "name", "ReferenceTypeCode", "ram", null),
                       RT.Empty()
                   });
               }
    
               /// <summary>
               /// Constant true from the true() function.
               /// </summary>
               internal List<object> xnm(EvalContext context)
               {
                   return RT.Call(context, "true", new List<object>[0]);
               }
    
               /// <summary>
               /// Path to ram:TypeCode inside the buyer order referenced document.
               /// </summary>
               internal List<object> xnn(EvalContext context)
               {
                   return RT.Union(new List<object>[]
                   {
                       RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerOrderReferencedDocument", "ram", null), context, "child", "name", "TypeCode", "ram", null),
                       RT.Empty()
                   });
               }
    
               /// <summary>
               /// Constant true from the true() function.
               /// </summary>
               internal List<object> xno(EvalContext context)
               {
                   return RT.Call(context, "true", new List<object>[0]);
               }
    
               /// <summary>
               /// Path to ram:URIID inside the buyer order referenced document.
               /// </summary>
               internal List<object> xnp(EvalContext context)
               {
                   return RT.Union(new List<object>[]
                   {
                       RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerOrderReferencedDocument", "ram", null), context, "child", "name", "URIID", "ram", null),
                       RT.Empty()
                   });
               }
    
               /// <summary>
               /// Constant true from the true() function.
               /// </summary>
               internal List<object> xnq(EvalContext context)
               {
                   return RT.Call(context, "true", new List<object>[0]);
               }
    
               /// <summary>
               /// Absolute path to ram:BuyerTaxRepresentativeTradeParty under the header trade
               /// agreement, four steps from the root.
               /// </summary>
               internal List<object> xnr(EvalContext context)
               {
                   return RT.Union(new List<object>[]
                   {
                       RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null),
                       RT.Empty()
                   });
               }
    
               /// <summary>
               /// Allows at most one ram:ID child. Counts 0 and 1 pass under '&lt;=' and 2 fails.
               /// </summary>
               internal List<object> xns(EvalContext context)
               {
                   return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]
                   {
                       RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null)
                   }), RT.I(decimal.One));
               }
    
               /// <summary>
               /// Requires exactly one ram:Name child. Unlike ID, a missing Name fails here.
               /// </summary>
               internal List<object> xnt(EvalContext context)
               {
                   return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
                   {
                       RT.Axis(RT.Dot(context), context, "child", "name", "Name", "ram", null)
                   }), RT.I(decimal.One));
               }
    
               /// <summary>
               /// Allows at most one ram:RoleCode child.
               /// </summary>
               internal List<object> xnu(EvalContext context)
               {
                   return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]
                   {
                       RT.Axis(RT.Dot(context), context, "child", "name", "RoleCode", "ram", null)
                   }), RT.I(decimal.One));
               }
    
               /// <summary>
               /// Allows at most one ram:URIUniversalCommunication child.
               /// </summary>
               internal List<object> xnv(EvalContext context)
               {
                   return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[]
                   {
                       RT.Axis(RT.Dot(context), context, "child", "name", "URIUniversalCommunication", "ram", null)
                   }), RT.I(decimal.One));
               }
    
               /// <summary>
               /// Requires exactly one ram:SpecifiedTaxRegistration child. Both absence and
               /// duplication fail.
               /// </summary>
               internal List<object> xnw(EvalContext context)
               {
                   return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
                   {
                       RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedTaxRegistration", "ram", null)
                   }), RT.I(decimal.One));
               }
    
               /// <summary>
               /// Path to ram:EmailURIUniversalCommunication under the buyer tax representative's
               /// ram:DefinedTradeContact.
               /// </summary>
               internal List<object> xnx(EvalContext context)
               {
                   return RT.Union(new List<object>[]
                   {
                       RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "EmailURIUniversalCommunication", "ram", null),
                       RT.Empty()
                   });
               }
    
               /// <summary>
               /// Requires exactly one ram:URIID child of the current node.
               /// </summary>
               internal List<object> xny(EvalContext context)
               {
                   return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
                   {
                       RT.Axis(RT.Dot(context), context, "child", "name", "URIID", "ram", null)
                   }), RT.I(decimal.One));
               }
    
               /// <summary>
               /// Path to ram:CompleteNumber inside the tax representative contact's email
               /// communication element.
               /// </summary>
               internal List<object> xnz(EvalContext context)
               {
                   return RT.Union(new List<object>[]
                   {
                       RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "EmailURIUniversalCommunication", "ram", null), context, "child", "name", "CompleteNumber", "ram", null),
                       RT.Empty()
                   });
               }
    
               /// <summary>
               /// Constant true from the true() function.
               /// </summary>
               internal List<object> xoa(EvalContext context)
               {
                   return RT.Call(context, "true", new List<object>[0]);
               }
    
               /// <summary>
               /// Path to ram:URIID inside the tax representative contact's email communication
               /// element.
               /// </summary>
               internal List<object> xob(EvalContext context)
               {
                   return RT.Union(new List<object>[]
                   {
                       RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "EmailURIUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null),
                       RT.Empty()
                   });
               }
    
               /// <summary>
               /// Selects the schemeID attribute of the current node.
               /// </summary>
               internal List<object> xoc(EvalContext context)
               {
                   return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
               }
    
               /// <summary>
               /// Path to ram:FaxUniversalCommunication under the buyer tax representative's
               /// ram:DefinedTradeContact.
               /// </summary>
               internal List<object> xod(EvalContext context)
               {
                   return RT.Union(new List<object>[]
                   {
                       RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), context, "child", "name", "BuyerTaxRepresentativeTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "FaxUniversalCommunication", "ram", null),
                       RT.Empty()
                   });
               }
    
               /// <summary>
               /// Requires exactly one ram:CompleteNumber child of the current node. The count must
               /// equal 1, so zero or two fail.
               /// </summary>
               internal List<object> xoe(EvalContext context)
               {
                   return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[]
                   {
                       RT.Axis(RT.Dot(context), context, "child", "name", "CompleteNumber", "ram", null)
                   }), RT.I(decimal.One));
               }
           }
    }
}
