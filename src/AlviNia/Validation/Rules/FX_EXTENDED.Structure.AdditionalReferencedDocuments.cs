#pragma warning disable 0162, 0219, 1591

namespace AlviNia.Validation.Rules
{
  using System;
  using System.Xml.XPath;
  using System.Xml.Schema;
  
  
  internal partial class FX_EXTENDED : CompiledRuleSet {
    
    /// <summary>
    /// Adds every rule for documents with type code 130, then the parent rule for type code 50,
    /// whose child rules Part4 adds.
    /// </summary>
    private void Pattern82_Part3()
    {
      // Before each AddRule, pattern is set again to this.P82, so each rule in both methods is
      // added to that one pattern.
      CompiledPattern pattern = this.P82;
      // The predicate [ram:TypeCode="130"] selects a document if any of its TypeCode children has
      // the string value 130. An element with a 130 TypeCode and a second TypeCode is therefore
      // still selected, and it then fails the exactly-once check below. The ?? expression builds
      // the delegate only while the static field is null; once set, the stored delegate is
      // returned as is.
      CompiledRule r = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Ap" +
          "plicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"130\"" +
          "]", ((XFunc)(FX_EXTENDED.ft.qhp??(FX_EXTENDED.ft.qhp=new XFunc(FX_EXTENDED.ft.nps.xfh)))));
      // The fatal checks in this file pass false as the first argument, while the not-used
      // warnings pass true. Together, the two checks here require exactly one IssuerAssignedID and
      // exactly one TypeCode in each selected document.
      r.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:IssuerAssignedID\' must occur exactly 1 times.", ((XFunc)(FX_EXTENDED.ft.qhq??(FX_EXTENDED.ft.qhq=new XFunc(FX_EXTENDED.ft.nps.xfj)))));
      r.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:TypeCode\' must occur exactly 1 times.", ((XFunc)(FX_EXTENDED.ft.qhr??(FX_EXTENDED.ft.qhr=new XFunc(FX_EXTENDED.ft.nps.xfk)))));
      pattern = this.P82;
      r = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Ap" +
          "plicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"130\"" +
          "]/ram:AttachmentBinaryObject", ((XFunc)(FX_EXTENDED.ft.qht??(FX_EXTENDED.ft.qht=new XFunc(FX_EXTENDED.ft.nps.xfl)))));
      // Under type code 130 an attachment only raises a warning. Under type code 916 in Part4, the
      // attachment is allowed, and its attributes are checked instead.
      r.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:AttachmentBinaryObject\' is marked as not used in the given con" +
          "text.", ((XFunc)(FX_EXTENDED.ft.qhu??(FX_EXTENDED.ft.qhu=new XFunc(FX_EXTENDED.ft.nps.xfn)))));
      pattern = this.P82;
      // r_2 is a second rule variable used for several of the rules that bind a value with AddLet.
      // Like r, it just holds the rule most recently added to the pattern.
      CompiledRule r_2;
      r_2 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Ap" +
          "plicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"130\"" +
          "]/ram:FormattedIssueDateTime/qdt:DateTimeString", ((XFunc)(FX_EXTENDED.ft.qhw??(FX_EXTENDED.ft.qhw=new XFunc(FX_EXTENDED.ft.nps.xfo)))));
      // The named value is added to the rule before its checks. The name codeValue17 is bound
      // again for the type code 50 date string in Part4, each time through its own compiled
      // function.
      r_2.AddLet("codeValue17", ((XFunc)(FX_EXTENDED.ft.qhx??(FX_EXTENDED.ft.qhx=new XFunc(FX_EXTENDED.ft.nps.xfq)))));
      r_2.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@format\' is required in this context.", ((XFunc)(FX_EXTENDED.ft.qhy??(FX_EXTENDED.ft.qhy=new XFunc(FX_EXTENDED.ft.nps.xfr)))));
      // Presence of @format and whether its value is allowed are two separate fatal checks, so
      // each problem reports its own message.
      r_2.AddCheck(false, "FX-CODE", "fatal", "Value of \'@format\' is not allowed.", ((XFunc)(FX_EXTENDED.ft.qib??(FX_EXTENDED.ft.qib=new XFunc(FX_EXTENDED.ft.nps.xfs)))));
      pattern = this.P82;
      r = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Ap" +
          "plicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"130\"" +
          "]/ram:IssuerAssignedID", ((XFunc)(FX_EXTENDED.ft.qid??(FX_EXTENDED.ft.qid=new XFunc(FX_EXTENDED.ft.nps.xfv)))));
      // This rule warns about the schemeID attribute on IssuerAssignedID, not about the element
      // itself, which the parent rule requires exactly once.
      r.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", ((XFunc)(FX_EXTENDED.ft.qie??(FX_EXTENDED.ft.qie=new XFunc(FX_EXTENDED.ft.nps.xfx)))));
      pattern = this.P82;
      r = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Ap" +
          "plicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"130\"" +
          "]/ram:LineID", ((XFunc)(FX_EXTENDED.ft.qig??(FX_EXTENDED.ft.qig=new XFunc(FX_EXTENDED.ft.nps.xfy)))));
      r.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:LineID\' is marked as not used in the given context.", ((XFunc)(FX_EXTENDED.ft.qih??(FX_EXTENDED.ft.qih=new XFunc(FX_EXTENDED.ft.nps.xga)))));
      pattern = this.P82;
      r = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Ap" +
          "plicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"130\"" +
          "]/ram:Name", ((XFunc)(FX_EXTENDED.ft.qij??(FX_EXTENDED.ft.qij=new XFunc(FX_EXTENDED.ft.nps.xgb)))));
      r.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:Name\' is marked as not used in the given context.", ((XFunc)(FX_EXTENDED.ft.qik??(FX_EXTENDED.ft.qik=new XFunc(FX_EXTENDED.ft.nps.xgd)))));
      pattern = this.P82;
      r = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Ap" +
          "plicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"130\"" +
          "]/ram:ReferenceTypeCode", ((XFunc)(FX_EXTENDED.ft.qim??(FX_EXTENDED.ft.qim=new XFunc(FX_EXTENDED.ft.nps.xge)))));
      // Under type code 130, ReferenceTypeCode is bound to codeValue20 and its value is checked
      // against the allowed codes. Under type code 50, the same element is only flagged as not
      // used.
      r.AddLet("codeValue20", ((XFunc)(FX_EXTENDED.ft.qin??(FX_EXTENDED.ft.qin=new XFunc(FX_EXTENDED.ft.nps.xgg)))));
      r.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:ReferenceTypeCode\' is not allowed.", ((XFunc)(FX_EXTENDED.ft.qiq??(FX_EXTENDED.ft.qiq=new XFunc(FX_EXTENDED.ft.nps.xgh)))));
      pattern = this.P82;
      r_2 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Ap" +
          "plicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"130\"" +
          "]/ram:TypeCode", ((XFunc)(FX_EXTENDED.ft.qis??(FX_EXTENDED.ft.qis=new XFunc(FX_EXTENDED.ft.nps.xgk)))));
      // The TypeCode value check uses a different named value for each document kind: type code
      // 130 binds codeValue40, while type code 50 in Part4 binds codeValue39.
      r_2.AddLet("codeValue40", ((XFunc)(FX_EXTENDED.ft.qit??(FX_EXTENDED.ft.qit=new XFunc(FX_EXTENDED.ft.nps.xgm)))));
      r_2.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:TypeCode\' is not allowed.", ((XFunc)(FX_EXTENDED.ft.qiw??(FX_EXTENDED.ft.qiw=new XFunc(FX_EXTENDED.ft.nps.xgn)))));
      pattern = this.P82;
      r = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Ap" +
          "plicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"130\"" +
          "]/ram:URIID", ((XFunc)(FX_EXTENDED.ft.qiy??(FX_EXTENDED.ft.qiy=new XFunc(FX_EXTENDED.ft.nps.xgq)))));
      r.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:URIID\' is marked as not used in the given context.", ((XFunc)(FX_EXTENDED.ft.qiz??(FX_EXTENDED.ft.qiz=new XFunc(FX_EXTENDED.ft.nps.xgs)))));
      pattern = this.P82;
      // This starts the type code 50 group. Only the parent rule and its two exactly-once
      // occurrence checks are added here; the child rules for the same context follow at the start
      // of Part4.
      r = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Ap" +
          "plicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"50\"]", ((XFunc)(FX_EXTENDED.ft.qjb??(FX_EXTENDED.ft.qjb=new XFunc(FX_EXTENDED.ft.nps.xgt)))));
      r.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:IssuerAssignedID\' must occur exactly 1 times.", ((XFunc)(FX_EXTENDED.ft.qjc??(FX_EXTENDED.ft.qjc=new XFunc(FX_EXTENDED.ft.nps.xgv)))));
      r.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:TypeCode\' must occur exactly 1 times.", ((XFunc)(FX_EXTENDED.ft.qjd??(FX_EXTENDED.ft.qjd=new XFunc(FX_EXTENDED.ft.nps.xgw)))));
    }
    
    /// <summary>
    /// Adds the child rules for type code 50, then the whole type code 916 group. It follows the
    /// same layout as Part3, but every rule and check uses its own static delegate field, from qjf
    /// through qkw.
    /// </summary>
    private void Pattern82_Part4()
    {
      CompiledPattern pattern = this.P82;
      // Each code group has its own context string and its own cached delegate, even where the
      // check and message text match the 130 group exactly.
      CompiledRule r = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Ap" +
          "plicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"50\"]/" +
          "ram:AttachmentBinaryObject", ((XFunc)(FX_EXTENDED.ft.qjf??(FX_EXTENDED.ft.qjf=new XFunc(FX_EXTENDED.ft.nps.xgx)))));
      r.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:AttachmentBinaryObject\' is marked as not used in the given con" +
          "text.", ((XFunc)(FX_EXTENDED.ft.qjg??(FX_EXTENDED.ft.qjg=new XFunc(FX_EXTENDED.ft.nps.xgz)))));
      pattern = this.P82;
      CompiledRule r_2;
      r_2 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Ap" +
          "plicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"50\"]/" +
          "ram:FormattedIssueDateTime/qdt:DateTimeString", ((XFunc)(FX_EXTENDED.ft.qji??(FX_EXTENDED.ft.qji=new XFunc(FX_EXTENDED.ft.nps.xha)))));
      // The name codeValue17 is reused from the 130 group, but this binding is built from nps.xhc
      // rather than nps.xfq.
      r_2.AddLet("codeValue17", ((XFunc)(FX_EXTENDED.ft.qjj??(FX_EXTENDED.ft.qjj=new XFunc(FX_EXTENDED.ft.nps.xhc)))));
      r_2.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@format\' is required in this context.", ((XFunc)(FX_EXTENDED.ft.qjk??(FX_EXTENDED.ft.qjk=new XFunc(FX_EXTENDED.ft.nps.xhd)))));
      r_2.AddCheck(false, "FX-CODE", "fatal", "Value of \'@format\' is not allowed.", ((XFunc)(FX_EXTENDED.ft.qjn??(FX_EXTENDED.ft.qjn=new XFunc(FX_EXTENDED.ft.nps.xhe)))));
      pattern = this.P82;
      r = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Ap" +
          "plicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"50\"]/" +
          "ram:IssuerAssignedID", ((XFunc)(FX_EXTENDED.ft.qjp??(FX_EXTENDED.ft.qjp=new XFunc(FX_EXTENDED.ft.nps.xhh)))));
      r.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", ((XFunc)(FX_EXTENDED.ft.qjq??(FX_EXTENDED.ft.qjq=new XFunc(FX_EXTENDED.ft.nps.xhj)))));
      pattern = this.P82;
      r = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Ap" +
          "plicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"50\"]/" +
          "ram:LineID", ((XFunc)(FX_EXTENDED.ft.qjs??(FX_EXTENDED.ft.qjs=new XFunc(FX_EXTENDED.ft.nps.xhk)))));
      r.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:LineID\' is marked as not used in the given context.", ((XFunc)(FX_EXTENDED.ft.qjt??(FX_EXTENDED.ft.qjt=new XFunc(FX_EXTENDED.ft.nps.xhm)))));
      pattern = this.P82;
      r = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Ap" +
          "plicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"50\"]/" +
          "ram:Name", ((XFunc)(FX_EXTENDED.ft.qjv??(FX_EXTENDED.ft.qjv=new XFunc(FX_EXTENDED.ft.nps.xhn)))));
      r.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:Name\' is marked as not used in the given context.", ((XFunc)(FX_EXTENDED.ft.qjw??(FX_EXTENDED.ft.qjw=new XFunc(FX_EXTENDED.ft.nps.xhp)))));
      pattern = this.P82;
      r = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Ap" +
          "plicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"50\"]/" +
          "ram:ReferenceTypeCode", ((XFunc)(FX_EXTENDED.ft.qjy??(FX_EXTENDED.ft.qjy=new XFunc(FX_EXTENDED.ft.nps.xhq)))));
      // For type code 50, ReferenceTypeCode only gets this not-used warning. There is no value
      // check on it, unlike the 130 group.
      r.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:ReferenceTypeCode\' is marked as not used in the given context" +
          ".", ((XFunc)(FX_EXTENDED.ft.qjz??(FX_EXTENDED.ft.qjz=new XFunc(FX_EXTENDED.ft.nps.xhs)))));
      pattern = this.P82;
      r_2 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Ap" +
          "plicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"50\"]/" +
          "ram:TypeCode", ((XFunc)(FX_EXTENDED.ft.qkb??(FX_EXTENDED.ft.qkb=new XFunc(FX_EXTENDED.ft.nps.xht)))));
      // codeValue39 is bound here, whereas the 130 group binds codeValue40 for its TypeCode check.
      r_2.AddLet("codeValue39", ((XFunc)(FX_EXTENDED.ft.qkc??(FX_EXTENDED.ft.qkc=new XFunc(FX_EXTENDED.ft.nps.xhv)))));
      r_2.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:TypeCode\' is not allowed.", ((XFunc)(FX_EXTENDED.ft.qkf??(FX_EXTENDED.ft.qkf=new XFunc(FX_EXTENDED.ft.nps.xhw)))));
      pattern = this.P82;
      r = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Ap" +
          "plicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"50\"]/" +
          "ram:URIID", ((XFunc)(FX_EXTENDED.ft.qkh??(FX_EXTENDED.ft.qkh=new XFunc(FX_EXTENDED.ft.nps.xhz)))));
      r.AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:URIID\' is marked as not used in the given context.", ((XFunc)(FX_EXTENDED.ft.qki??(FX_EXTENDED.ft.qki=new XFunc(FX_EXTENDED.ft.nps.xib)))));
      pattern = this.P82;
      // The type code 916 parent rule carries four fatal occurrence checks: the same two
      // exactly-once checks as codes 130 and 50, plus at-most-once limits on Name and
      // AttachmentBinaryObject.
      r = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Ap" +
          "plicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"916\"]", ((XFunc)(FX_EXTENDED.ft.qkk??(FX_EXTENDED.ft.qkk=new XFunc(FX_EXTENDED.ft.nps.xic)))));
      r.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:IssuerAssignedID\' must occur exactly 1 times.", ((XFunc)(FX_EXTENDED.ft.qkl??(FX_EXTENDED.ft.qkl=new XFunc(FX_EXTENDED.ft.nps.xie)))));
      r.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:TypeCode\' must occur exactly 1 times.", ((XFunc)(FX_EXTENDED.ft.qkm??(FX_EXTENDED.ft.qkm=new XFunc(FX_EXTENDED.ft.nps.xif)))));
      // An at-most-once limit accepts zero or one occurrence. A document with no Name passes,
      // while one with two Name children fails.
      r.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:Name\' may occur at maximum 1 times.", ((XFunc)(FX_EXTENDED.ft.qkn??(FX_EXTENDED.ft.qkn=new XFunc(FX_EXTENDED.ft.nps.xig)))));
      r.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:AttachmentBinaryObject\' may occur at maximum 1 times.", ((XFunc)(FX_EXTENDED.ft.qko??(FX_EXTENDED.ft.qko=new XFunc(FX_EXTENDED.ft.nps.xih)))));
      pattern = this.P82;
      r_2 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:Ap" +
          "plicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"916\"]" +
          "/ram:AttachmentBinaryObject", ((XFunc)(FX_EXTENDED.ft.qkq??(FX_EXTENDED.ft.qkq=new XFunc(FX_EXTENDED.ft.nps.xii)))));
      // For type code 916 the attachment is expected rather than warned about. codeValue19 is
      // bound first, then @mimeCode must be present and hold an allowed value.
      r_2.AddLet("codeValue19", ((XFunc)(FX_EXTENDED.ft.qkr??(FX_EXTENDED.ft.qkr=new XFunc(FX_EXTENDED.ft.nps.xik)))));
      r_2.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@mimeCode\' is required in this context.", ((XFunc)(FX_EXTENDED.ft.qks??(FX_EXTENDED.ft.qks=new XFunc(FX_EXTENDED.ft.nps.xil)))));
      r_2.AddCheck(false, "FX-CODE", "fatal", "Value of \'@mimeCode\' is not allowed.", ((XFunc)(FX_EXTENDED.ft.qkv??(FX_EXTENDED.ft.qkv=new XFunc(FX_EXTENDED.ft.nps.xim)))));
      // @filename only gets a presence check, with no check on its value, unlike @mimeCode above.
      r_2.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@filename\' is required in this context.", ((XFunc)(FX_EXTENDED.ft.qkw??(FX_EXTENDED.ft.qkw=new XFunc(FX_EXTENDED.ft.nps.xip)))));
    }
  }
}
