/*
 * Registers validation rules for the header trade agreement of a cross-industry invoice on pattern
 * P82. They cover additional referenced documents whose TypeCode is "916", delivery terms, and the
 * buyer agent party with its contact channels. Each rule pairs an XPath context with a value
 * cached on FX_EXTENDED.ft, then receives checks made of an FX-* id, a severity string and a
 * message. Some rules also get a named let before their checks. Both methods add their rules to
 * the same P82 object.
 */
using System;

namespace AlviNia.Validation.Rules
{
  internal partial class FX_EXTENDED : CompiledRuleSet
  {
    #region Methods
    #region Pattern82_Part5

    /// <summary>INITIALIZE/ADD <c>Part 5</c> OF <c>Pattern 82</c>.</summary>
    private void Pattern82_Part5()
    {
      // P82 is read once into a local, so every rule in this part goes into the object P82 holds
      // when the method runs.
      CompiledPattern pattern = this.P82;
      // The second argument follows a pattern used on every call here. If ft.qky is null, it is
      // set from ft.nps.xiq and that value is passed; otherwise the stored value is reused. This
      // way nps is read at most once per field while the field stays non-null.
      CompiledRule cr_3_3 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"916\"]/ram:FormattedIssueDateTime/qdt:DateTimeString", FX_EXTENDED.ft.qky ?? (FX_EXTENDED.ft.qky = FX_EXTENDED.ft.nps.xiq));
      // The let named codeValue17 is attached to this rule before its two checks, and it uses the
      // same null-check-then-store caching as the context argument.
      cr_3_3.AddLet(
                                 "codeValue17", FX_EXTENDED.ft.qkz ?? (FX_EXTENDED.ft.qkz = FX_EXTENDED.ft.nps.xis));
      // Presence of @format and its allowed value are registered as two separate fatal checks with
      // distinct ids (FX-ATTR-REQUIRED, then FX-CODE).
      cr_3_3.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", FX_EXTENDED.ft.qla ?? (FX_EXTENDED.ft.qla = FX_EXTENDED.ft.nps.xit));
      cr_3_3.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", FX_EXTENDED.ft.qld ?? (FX_EXTENDED.ft.qld = FX_EXTENDED.ft.nps.xiu));
      // AddRule returns the new rule, so a rule with a single check is chained directly without a
      // local. Every not-used check in both methods passes true as the first argument with
      // severity "warning", while every fatal check passes false.
      pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"916\"]/ram:IssuerAssignedID", FX_EXTENDED.ft.qlf ?? (FX_EXTENDED.ft.qlf = FX_EXTENDED.ft.nps.xix)).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", FX_EXTENDED.ft.qlg ?? (FX_EXTENDED.ft.qlg = FX_EXTENDED.ft.nps.xiz));
      // The "916" filter in the path means LineID under documents with any other TypeCode is not
      // matched by this rule.
      pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"916\"]/ram:LineID", FX_EXTENDED.ft.qli ?? (FX_EXTENDED.ft.qli = FX_EXTENDED.ft.nps.xja)).AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:LineID\' is marked as not used in the given context.", FX_EXTENDED.ft.qlj ?? (FX_EXTENDED.ft.qlj = FX_EXTENDED.ft.nps.xjc));
      pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"916\"]/ram:ReferenceTypeCode", FX_EXTENDED.ft.qll ?? (FX_EXTENDED.ft.qll = FX_EXTENDED.ft.nps.xjd)).AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:ReferenceTypeCode\' is marked as not used in the given context.", FX_EXTENDED.ft.qlm ?? (FX_EXTENDED.ft.qlm = FX_EXTENDED.ft.nps.xjf));
      // This context selects the TypeCode element inside documents already filtered to TypeCode
      // "916". Its let codeValue38 and its FX-CODE check are added to the same rule in that order.
      CompiledRule cr_4_3 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"916\"]/ram:TypeCode", FX_EXTENDED.ft.qlo ?? (FX_EXTENDED.ft.qlo = FX_EXTENDED.ft.nps.xjg));
      cr_4_3.AddLet(
                                 "codeValue38", FX_EXTENDED.ft.qlp ?? (FX_EXTENDED.ft.qlp = FX_EXTENDED.ft.nps.xji));
      cr_4_3.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:TypeCode\' is not allowed.", FX_EXTENDED.ft.qls ?? (FX_EXTENDED.ft.qls = FX_EXTENDED.ft.nps.xjj));
      pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ram:TypeCode=\"916\"]/ram:URIID", FX_EXTENDED.ft.qlu ?? (FX_EXTENDED.ft.qlu = FX_EXTENDED.ft.nps.xjm)).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", FX_EXTENDED.ft.qlv ?? (FX_EXTENDED.ft.qlv = FX_EXTENDED.ft.nps.xjo));
      // The rule sits on the delivery terms element itself, so the count of its DeliveryTypeCode
      // child is checked from the parent. Its message requires exactly one.
      pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ApplicableTradeDeliveryTerms", FX_EXTENDED.ft.qlw ?? (FX_EXTENDED.ft.qlw = FX_EXTENDED.ft.nps.xjp)).AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:DeliveryTypeCode\' must occur exactly 1 times.", FX_EXTENDED.ft.qlx ?? (FX_EXTENDED.ft.qlx = FX_EXTENDED.ft.nps.xjq));
      // DeliveryTypeCode gets its own rule so that its value can be checked against a let,
      // codeValue36, separately from the occurrence check on the parent.
      CompiledRule cr_5_3 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ApplicableTradeDeliveryTerms/ram:DeliveryTypeCode", FX_EXTENDED.ft.qly ?? (FX_EXTENDED.ft.qly = FX_EXTENDED.ft.nps.xjr));
      cr_5_3.AddLet(
                                 "codeValue36", FX_EXTENDED.ft.qlz ?? (FX_EXTENDED.ft.qlz = FX_EXTENDED.ft.nps.xjs));
      cr_5_3.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:DeliveryTypeCode\' is not allowed.", FX_EXTENDED.ft.qmc ?? (FX_EXTENDED.ft.qmc = FX_EXTENDED.ft.nps.xjt));
      // CountryID of the delivery location follows the same let-then-value-check shape, with let
      // codeValue10 and a fatal FX-CODE check.
      CompiledRule cr_5_4 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:ApplicableTradeDeliveryTerms/ram:RelevantTradeLocation/ram:CountryID", FX_EXTENDED.ft.qmd ?? (FX_EXTENDED.ft.qmd = FX_EXTENDED.ft.nps.xjw));
      cr_5_4.AddLet(
                                 "codeValue10", FX_EXTENDED.ft.qme ?? (FX_EXTENDED.ft.qme = FX_EXTENDED.ft.nps.xjx));
      cr_5_4.AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:CountryID\' is not allowed.", FX_EXTENDED.ft.qmh ?? (FX_EXTENDED.ft.qmh = FX_EXTENDED.ft.nps.xjy));
      // Five occurrence checks are added in sequence to one rule on the buyer agent party. By
      // their messages, Name must appear exactly once, while ID, RoleCode,
      // URIUniversalCommunication and SpecifiedTaxRegistration may each appear at most once.
      CompiledRule cr_7_3 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty", FX_EXTENDED.ft.qmi ?? (FX_EXTENDED.ft.qmi = FX_EXTENDED.ft.nps.xkb));
      cr_7_3.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ID\' may occur at maximum 1 times.", FX_EXTENDED.ft.qmj ?? (FX_EXTENDED.ft.qmj = FX_EXTENDED.ft.nps.xkc));
      cr_7_3.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:Name\' must occur exactly 1 times.", FX_EXTENDED.ft.qmk ?? (FX_EXTENDED.ft.qmk = FX_EXTENDED.ft.nps.xkd));
      cr_7_3.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:RoleCode\' may occur at maximum 1 times.", FX_EXTENDED.ft.qml ?? (FX_EXTENDED.ft.qml = FX_EXTENDED.ft.nps.xke));
      cr_7_3.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:URIUniversalCommunication\' may occur at maximum 1 times.", FX_EXTENDED.ft.qmm ?? (FX_EXTENDED.ft.qmm = FX_EXTENDED.ft.nps.xkf));
      cr_7_3.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:SpecifiedTaxRegistration\' may occur at maximum 1 times.", FX_EXTENDED.ft.qmn ?? (FX_EXTENDED.ft.qmn = FX_EXTENDED.ft.nps.xkg));
    }
    #endregion
    #region Pattern82_Part6

    /// <summary>INITIALIZE/ADD <c>Part 6</c> OF <c>Pattern 82</c>.</summary>
    private void Pattern82_Part6()
    {
      // Reads the same P82 as the previous part, so the rules added here join those already
      // registered there.
      CompiledPattern pattern = this.P82;
      // The three contact channels below share one shape. A rule on the channel element requires
      // its main child exactly once as a fatal check, and separate rules on the children raise
      // not-used warnings. For email, the required child is URIID, and CompleteNumber is flagged.
      CompiledRule cr_8_3 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication", FX_EXTENDED.ft.qmo ?? (FX_EXTENDED.ft.qmo = FX_EXTENDED.ft.nps.xkh));
      cr_8_3.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:URIID\' must occur exactly 1 times.", FX_EXTENDED.ft.qmp ?? (FX_EXTENDED.ft.qmp = FX_EXTENDED.ft.nps.xki));
      pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber", FX_EXTENDED.ft.qmq ?? (FX_EXTENDED.ft.qmq = FX_EXTENDED.ft.nps.xkj)).AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:CompleteNumber\' is marked as not used in the given context.", FX_EXTENDED.ft.qmr ?? (FX_EXTENDED.ft.qmr = FX_EXTENDED.ft.nps.xkk));
      // URIID is the required email child, so the warning on this rule concerns its @schemeID
      // attribute rather than the element.
      pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID", FX_EXTENDED.ft.qms ?? (FX_EXTENDED.ft.qms = FX_EXTENDED.ft.nps.xkl)).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", FX_EXTENDED.ft.qmt ?? (FX_EXTENDED.ft.qmt = FX_EXTENDED.ft.nps.xkm));
      // For fax, CompleteNumber is the required child, and URIID is flagged by the rule that
      // follows.
      CompiledRule cr_9_3 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication", FX_EXTENDED.ft.qmu ?? (FX_EXTENDED.ft.qmu = FX_EXTENDED.ft.nps.xkn));
      cr_9_3.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CompleteNumber\' must occur exactly 1 times.", FX_EXTENDED.ft.qmv ?? (FX_EXTENDED.ft.qmv = FX_EXTENDED.ft.nps.xko));
      pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication/ram:URIID", FX_EXTENDED.ft.qmw ?? (FX_EXTENDED.ft.qmw = FX_EXTENDED.ft.nps.xkp)).AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:URIID\' is marked as not used in the given context.", FX_EXTENDED.ft.qmx ?? (FX_EXTENDED.ft.qmx = FX_EXTENDED.ft.nps.xkq));
      // Telephone mirrors fax: CompleteNumber is required exactly once, and URIID under it draws
      // only a warning.
      CompiledRule cr_10_3 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication", FX_EXTENDED.ft.qmy ?? (FX_EXTENDED.ft.qmy = FX_EXTENDED.ft.nps.xkr));
      cr_10_3.AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CompleteNumber\' must occur exactly 1 times.", FX_EXTENDED.ft.qmz ?? (FX_EXTENDED.ft.qmz = FX_EXTENDED.ft.nps.xks));
      pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty/ram:DefinedTradeContact/ram:TelephoneUniversalCommunication/ram:URIID", FX_EXTENDED.ft.qna ?? (FX_EXTENDED.ft.qna = FX_EXTENDED.ft.nps.xkt)).AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:URIID\' is marked as not used in the given context.", FX_EXTENDED.ft.qnb ?? (FX_EXTENDED.ft.qnb = FX_EXTENDED.ft.nps.xku));
      // Description directly under the buyer agent party is flagged as not used and raises a
      // warning rather than failing.
      pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty/ram:Description", FX_EXTENDED.ft.qnc ?? (FX_EXTENDED.ft.qnc = FX_EXTENDED.ft.nps.xkv)).AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:Description\' is marked as not used in the given context.", FX_EXTENDED.ft.qnd ?? (FX_EXTENDED.ft.qnd = FX_EXTENDED.ft.nps.xkw));
      // GlobalID gets the let codeValue11 and then two fatal checks: one that @schemeID is present
      // and one on its value.
      CompiledRule cr_14_3 = pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty/ram:GlobalID", FX_EXTENDED.ft.qne ?? (FX_EXTENDED.ft.qne = FX_EXTENDED.ft.nps.xkx));
      cr_14_3.AddLet(
                                 "codeValue11", FX_EXTENDED.ft.qnf ?? (FX_EXTENDED.ft.qnf = FX_EXTENDED.ft.nps.xky));
      cr_14_3.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@schemeID\' is required in this context.", FX_EXTENDED.ft.qng ?? (FX_EXTENDED.ft.qng = FX_EXTENDED.ft.nps.xkz));
      cr_14_3.AddCheck(false, "FX-CODE", "fatal", "Value of \'@schemeID\' is not allowed.", FX_EXTENDED.ft.qnj ?? (FX_EXTENDED.ft.qnj = FX_EXTENDED.ft.nps.xla));
      // On the plain ID element, @schemeID only raises a warning, whereas on GlobalID it is
      // mandatory and value-checked.
      pattern.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerAgentTradeParty/ram:ID", FX_EXTENDED.ft.qnk ?? (FX_EXTENDED.ft.qnk = FX_EXTENDED.ft.nps.xld)).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", FX_EXTENDED.ft.qnl ?? (FX_EXTENDED.ft.qnl = FX_EXTENDED.ft.nps.xle));
    }
    #endregion
    #endregion
  }
}
