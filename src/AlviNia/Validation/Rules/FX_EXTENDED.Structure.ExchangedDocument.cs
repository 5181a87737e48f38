/*
 * Registers validation rules on the rule collection P82 for parts of a CrossIndustryInvoice: the
 * exchanged-document header, its context parameters and the trade transaction. Each AddRule call
 * names an XPath context and wraps a delegate. The AddLet and AddCheck calls chained after it
 * attach to that rule a named value, or a check with an identifier, a severity of fatal or
 * warning, a message and its own delegate. Pattern82_Part1 and Pattern82_Part2 only split the list
 * of registrations in two.
 */
namespace AlviNia.Validation.Rules
{
using System;
using System.Xml.Xsl;
using System.Xml.XPath;

  internal partial class FX_EXTENDED : CompiledRuleSet
  {
/// <summary>
/// Adds the rules for ExchangedDocument itself, its EffectiveSpecifiedPeriod and its included
/// notes. Cardinality checks (FX-OCCURS) sit on the parent element's rule, while checks on values
/// and attributes sit on the rule whose context is the element itself.
/// </summary>
void Pattern82_Part1()
{
// Going by the messages, ram:ID and ram:TypeCode are required exactly once, while ram:Name and
// ram:LanguageID are optional with at most one each. So an ExchangedDocument without a Name is
// allowed, but one without an ID is reported as fatal.
P82.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument", new XFunc(ft.nps.xco))
.AddCheck(false, "FX-OCCURS", "fatal","Element 'ram:ID' must occur exactly 1 times.", new XFunc(ft.nps.xcp))
.AddCheck(false, "FX-OCCURS", "fatal","Element 'ram:Name' may occur at maximum 1 times.", new XFunc(ft.nps.xcq))
.AddCheck(false, "FX-OCCURS", "fatal","Element 'ram:TypeCode' must occur exactly 1 times.", new XFunc(ft.nps.xcr))
.AddCheck(false, "FX-OCCURS", "fatal","Element 'ram:LanguageID' may occur at maximum 1 times.", new XFunc(ft.nps.xcs))
; // Rule
P82.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:EffectiveSpecifiedPeriod", new XFunc(ft.nps.xct))
.AddCheck(false, "FX-OCCURS", "fatal","Element 'ram:CompleteDateTime' must occur exactly 1 times.", new XFunc(ft.nps.xcu))
; // Rule
// The binding named codeValue3 is declared in the chain ahead of the two checks on @format. The
// same name is bound again for IssueDateTime in Pattern82_Part2, with a different delegate.
P82.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:EffectiveSpecifiedPeriod/ram:CompleteDateTime/udt:DateTimeString", new XFunc(ft.nps.xcv))
.AddLet("codeValue3",new XFunc(ft.nps.xcw))
.AddCheck(false, "FX-ATTR-REQUIRED", "fatal","Attribute '@format' is required in this context.", new XFunc(ft.nps.xcx))
.AddCheck(false,"FX-CODE","fatal","Value of '@format' is not allowed.",new XFunc(ft.nps.xcy))
; // Rule
// Every not-used check passes true as its first argument with severity "warning", while every
// fatal check passes false. For Description, EndDateTime and StartDateTime the message reports the
// whole element rather than an attribute.
P82.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:EffectiveSpecifiedPeriod/ram:Description", new XFunc(ft.nps.xdb))
.AddCheck(true, "FX-NOT-USED", "warning","Element 'ram:Description' is marked as not used in the given context.", new XFunc(ft.nps.xdc))
; // Rule
P82.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:EffectiveSpecifiedPeriod/ram:EndDateTime", new XFunc(ft.nps.xdd))
.AddCheck(true, "FX-NOT-USED", "warning","Element 'ram:EndDateTime' is marked as not used in the given context.", new XFunc(ft.nps.xde))
; // Rule
P82.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:EffectiveSpecifiedPeriod/ram:StartDateTime", new XFunc(ft.nps.xdf))
.AddCheck(true, "FX-NOT-USED", "warning","Element 'ram:StartDateTime' is marked as not used in the given context.", new XFunc(ft.nps.xdg))
; // Rule
P82.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:ID", new XFunc(ft.nps.xdh))
.AddCheck(true, "FX-NOT-USED", "warning","Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.xdi))
; // Rule
P82.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:IncludedNote", new XFunc(ft.nps.xdj))
.AddCheck(false, "FX-OCCURS", "fatal","Element 'ram:Content' may occur at maximum 1 times.", new XFunc(ft.nps.xdk))
.AddCheck(false, "FX-OCCURS", "fatal","Element 'ram:SubjectCode' may occur at maximum 1 times.", new XFunc(ft.nps.xdl))
; // Rule
P82.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:IncludedNote/ram:ContentCode", new XFunc(ft.nps.xdm))
.AddCheck(true, "FX-NOT-USED", "warning","Attribute @listID' marked as not used in the given context.", new XFunc(ft.nps.xdn))
.AddCheck(true, "FX-NOT-USED", "warning","Attribute @listVersionID' marked as not used in the given context.", new XFunc(ft.nps.xdo))
; // Rule
// SubjectCode gets a code-list check through codeValue5 in addition to the two not-used attribute
// checks, whereas ContentCode above gets only the attribute checks.
P82.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:IncludedNote/ram:SubjectCode", new XFunc(ft.nps.xdp))
.AddLet("codeValue5",new XFunc(ft.nps.xdq))
.AddCheck(false,"FX-CODE","fatal","Value of 'ram:SubjectCode' is not allowed.",new XFunc(ft.nps.xdr))
.AddCheck(true, "FX-NOT-USED", "warning","Attribute @listID' marked as not used in the given context.", new XFunc(ft.nps.xdu))
.AddCheck(true, "FX-NOT-USED", "warning","Attribute @listVersionID' marked as not used in the given context.", new XFunc(ft.nps.xdv))
; // Rule
}
/// <summary>
/// Continues the same rule collection with the issue date, language and type code of
/// ExchangedDocument, then the ExchangedDocumentContext parameters and the
/// SupplyChainTradeTransaction.
/// </summary>
void Pattern82_Part2()
{
P82.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:IssueDateTime/udt:DateTimeString", new XFunc(ft.nps.xdw))
.AddLet("codeValue3",new XFunc(ft.nps.xdx))
.AddCheck(false, "FX-ATTR-REQUIRED", "fatal","Attribute '@format' is required in this context.", new XFunc(ft.nps.xdy))
.AddCheck(false,"FX-CODE","fatal","Value of '@format' is not allowed.",new XFunc(ft.nps.xdz))
; // Rule
P82.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:LanguageID", new XFunc(ft.nps.xec))
.AddLet("codeValue4",new XFunc(ft.nps.xed))
.AddCheck(false,"FX-CODE","fatal","Value of 'ram:LanguageID' is not allowed.",new XFunc(ft.nps.xee))
.AddCheck(true, "FX-NOT-USED", "warning","Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.xeh))
; // Rule
P82.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:TypeCode", new XFunc(ft.nps.xei))
.AddLet("codeValue2",new XFunc(ft.nps.xej))
.AddCheck(false,"FX-CODE","fatal","Value of 'ram:TypeCode' is not allowed.",new XFunc(ft.nps.xek))
; // Rule
// Going by the messages, BusinessProcessSpecifiedDocumentContextParameter is optional with at most
// one, but GuidelineSpecifiedDocumentContextParameter must appear exactly once. Both nested rules
// then require exactly one ram:ID, and only the guideline ID also gets a code-value check through
// codeValue1.
P82.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext", new XFunc(ft.nps.xen))
.AddCheck(false, "FX-OCCURS", "fatal","Element 'ram:BusinessProcessSpecifiedDocumentContextParameter' may occur at maximum 1 times.", new XFunc(ft.nps.xeo))
.AddCheck(false, "FX-OCCURS", "fatal","Element 'ram:GuidelineSpecifiedDocumentContextParameter' must occur exactly 1 times.", new XFunc(ft.nps.xep))
; // Rule
P82.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:BusinessProcessSpecifiedDocumentContextParameter", new XFunc(ft.nps.xeq))
.AddCheck(false, "FX-OCCURS", "fatal","Element 'ram:ID' must occur exactly 1 times.", new XFunc(ft.nps.xer))
; // Rule
P82.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:BusinessProcessSpecifiedDocumentContextParameter/ram:ID", new XFunc(ft.nps.xes))
.AddCheck(true, "FX-NOT-USED", "warning","Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.xet))
; // Rule
P82.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:GuidelineSpecifiedDocumentContextParameter", new XFunc(ft.nps.xeu))
.AddCheck(false, "FX-OCCURS", "fatal","Element 'ram:ID' must occur exactly 1 times.", new XFunc(ft.nps.xev))
; // Rule
P82.AddRule("/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:GuidelineSpecifiedDocumentContextParameter/ram:ID", new XFunc(ft.nps.xew))
.AddLet("codeValue1",new XFunc(ft.nps.xex))
.AddCheck(false,"FX-CODE","fatal","Value of 'ram:ID' is not allowed.",new XFunc(ft.nps.xey))
.AddCheck(true, "FX-NOT-USED", "warning","Attribute @schemeID' marked as not used in the given context.", new XFunc(ft.nps.xfb))
; // Rule
// Going by its message, the line-item check is the only one here stated as "at least 1 times". It
// therefore sets no upper limit on the number of ram:IncludedSupplyChainTradeLineItem elements.
P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction", new XFunc(ft.nps.xfc))
.AddCheck(false, "FX-OCCURS", "fatal","Element 'ram:IncludedSupplyChainTradeLineItem' must occur at least 1 times.", new XFunc(ft.nps.xfd))
; // Rule
// The predicate selects only AdditionalReferencedDocument elements whose TypeCode equals none of
// 916, 50 and 130. Under XPath comparison, a document with TypeCode 130 is excluded and one with
// TypeCode 1 matches. One with no TypeCode child also matches, because ram:TypeCode="916" is then
// false and not() makes it true.
P82.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:AdditionalReferencedDocument[ not(ram:TypeCode=\"916\") and  not(ram:TypeCode=\"50\") and  not(ram:TypeCode=\"130\")]", new XFunc(ft.nps.xfe))
.AddCheck(true, "FX-NOT-USED", "warning","Element variant 'ram:AdditionalReferencedDocument[ not(ram:TypeCode=\"916\") and not(ram:TypeCode=\"50\") and not(ram:TypeCode=\"130\")]' is marked as not used in the given context.", new XFunc(ft.nps.xfg))
; // Rule
}
  }
}
