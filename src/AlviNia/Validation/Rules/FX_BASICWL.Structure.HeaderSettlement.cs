/*
 * Registers validation rules on P47 for the header trade settlement part of a Cross Industry
 * Invoice, plus the last ShipToTradeParty rules. Each AddRule call takes an absolute element path
 * and a context function and returns a CompiledRule. Checks and named values are then attached to
 * that CompiledRule, and the two Part methods only build this structure. Each check carries an
 * identifier, a severity and a message. Occurrence limits and allowed code values are fatal, while
 * elements or attributes marked as not used only produce warnings.
 */
using System;
using System.Collections.Concurrent;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.Security.Cryptography;
namespace AlviNia.Validation.Rules {
internal partial class FX_BASICWL : CompiledRuleSet {
/// <summary>
/// Adds the remaining ShipToTradeParty not-used warnings, then the settlement rules and the
/// ApplicableTradeTax rules up to ExemptionReasonCode. Pattern47_Part8 picks up at TypeCode, so the
/// paths stay in alphabetical order across both methods.
/// </summary>
private void Pattern47_Part7 () {
// The chained form attaches one check to the rule that AddRule returns. In this file the first
// AddCheck argument is true only on these FX-NOT-USED warnings and false on every fatal check.
P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:SpecifiedLegalOrganization", new XFunc (fp.hcn.jep)).AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:SpecifiedLegalOrganization' is marked as not used in the given context.", new XFunc (fp.hcn.jeq));
P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:SpecifiedTaxRegistration", new XFunc (fp.hcn.jer)).AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:SpecifiedTaxRegistration' is marked as not used in the given context.", new XFunc (fp.hcn.jes));
P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:URIUniversalCommunication", new XFunc (fp.hcn.jet)).AddCheck(true, "FX-NOT-USED", "warning", "Element 'ram:URIUniversalCommunication' is marked as not used in the given context.", new XFunc (fp.hcn.jeu));
{
// Each multi-check rule sits in its own brace block, so its local variable such as rule_280 is
// scoped to that block. Every check here tests one child of the settlement element against the
// bound in its message, for example exactly 1 for InvoiceCurrencyCode and at least 1 for
// ApplicableTradeTax.
CompiledRule rule_280 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement", new XFunc (fp.hcn.jev));
rule_280.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:PaymentReference' may occur at maximum 1 times.", new XFunc (fp.hcn.jew));
rule_280.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:InvoiceCurrencyCode' must occur exactly 1 times.", new XFunc (fp.hcn.jex));
rule_280.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ApplicableTradeTax' must occur at least 1 times.", new XFunc (fp.hcn.jey));
rule_280.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:SpecifiedTradePaymentTerms' may occur at maximum 1 times.", new XFunc (fp.hcn.jez));
rule_280.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:SpecifiedTradeSettlementHeaderMonetarySummation' must occur exactly 1 times.", new XFunc (fp.hcn.jfa));
rule_280.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ReceivableSpecifiedTradeAccountingAccount' may occur at maximum 1 times.", new XFunc (fp.hcn.jfb));
}
{
// The context is the ApplicableTradeTax element, and all four children checked here must appear
// exactly once.
CompiledRule rule_283 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax", new XFunc (fp.hcn.jfc));
rule_283.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CalculatedAmount' must occur exactly 1 times.", new XFunc (fp.hcn.jfd));
rule_283.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:TypeCode' must occur exactly 1 times.", new XFunc (fp.hcn.jfe));
rule_283.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:BasisAmount' must occur exactly 1 times.", new XFunc (fp.hcn.jff));
rule_283.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:CategoryCode' must occur exactly 1 times.", new XFunc (fp.hcn.jfg));
}
{
// Only a warning is raised here, about a currencyID attribute on the tax basis amount, and no
// fatal check is attached to this path.
P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:BasisAmount", new XFunc (fp.hcn.jfh)).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", new XFunc (fp.hcn.jfi));
}
{
P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CalculatedAmount", new XFunc (fp.hcn.jfj)).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", new XFunc (fp.hcn.jfk));
}
{
CompiledRule rule_289 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:CategoryCode", new XFunc (fp.hcn.jfl));
// Code-value rules share one shape: AddLet binds a named value on the rule before the fatal
// FX-CODE check is added to that same rule.
rule_289.AddLet("codeValue14", new XFunc (fp.hcn.jfm));
rule_289.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:CategoryCode' is not allowed.", new XFunc (fp.hcn.jfn));
}
{
// The let names do not follow path order: DueDateTypeCode binds codeValue16, while
// ExemptionReasonCode below binds codeValue15.
CompiledRule rule_293 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:DueDateTypeCode", new XFunc (fp.hcn.jfq));
rule_293.AddLet("codeValue16", new XFunc (fp.hcn.jfr));
rule_293.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:DueDateTypeCode' is not allowed.", new XFunc (fp.hcn.jfs));
}
{
CompiledRule rule_295 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:ExemptionReasonCode", new XFunc (fp.hcn.jfv));
rule_295.AddLet("codeValue15", new XFunc (fp.hcn.jfw));
rule_295.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:ExemptionReasonCode' is not allowed.", new XFunc (fp.hcn.jfx));
}
}
/// <summary>
/// Continues the settlement rules from Pattern47_Part7. It starts at the tax TypeCode and ends with
/// the PayeeTradeParty identifiers.
/// </summary>
private void Pattern47_Part8 () {
{
CompiledRule rule_296 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax/ram:TypeCode", new XFunc (fp.hcn.jga));
rule_296.AddLet("codeValue13", new XFunc (fp.hcn.jgb));
rule_296.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:TypeCode' is not allowed.", new XFunc (fp.hcn.jgc));
}
{
// Each date-string rule carries two fatal checks: FX-ATTR-REQUIRED for a missing @format and
// FX-CODE for a @format value that is not allowed. Both BillingSpecifiedPeriod dates bind the same
// let name codeValue3, each on its own rule object.
CompiledRule rule_297 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:BillingSpecifiedPeriod/ram:EndDateTime/udt:DateTimeString", new XFunc (fp.hcn.jgf));
rule_297.AddLet("codeValue3", new XFunc (fp.hcn.jgg));
rule_297.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", new XFunc (fp.hcn.jgh));
rule_297.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", new XFunc (fp.hcn.jgi));
}
{
CompiledRule rule_298 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:BillingSpecifiedPeriod/ram:StartDateTime/udt:DateTimeString", new XFunc (fp.hcn.jgl));
rule_298.AddLet("codeValue3", new XFunc (fp.hcn.jgm));
rule_298.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", new XFunc (fp.hcn.jgn));
rule_298.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", new XFunc (fp.hcn.jgo));
}
{
P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:CreditorReferenceID", new XFunc (fp.hcn.jgr)).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", new XFunc (fp.hcn.jgs));
}
{
// The currency code is checked only for its value here; the exactly-once requirement for it sits
// on the settlement rule in Pattern47_Part7.
CompiledRule rule_299 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceCurrencyCode", new XFunc (fp.hcn.jgt));
rule_299.AddLet("codeValue11", new XFunc (fp.hcn.jgu));
rule_299.AddCheck(false, "FX-CODE", "fatal", "Value of 'ram:InvoiceCurrencyCode' is not allowed.", new XFunc (fp.hcn.jgv));
}
{
// Unlike the billing period dates, this path ends in qdt:DateTimeString rather than
// udt:DateTimeString and binds codeValue21 instead of codeValue3. A change made to one date rule
// therefore has to be repeated by hand on the other.
CompiledRule rule_302 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString", new XFunc (fp.hcn.jgy));
rule_302.AddLet("codeValue21", new XFunc (fp.hcn.jgz));
rule_302.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@format' is required in this context.", new XFunc (fp.hcn.jha));
rule_302.AddCheck(false, "FX-CODE", "fatal", "Value of '@format' is not allowed.", new XFunc (fp.hcn.jhb));
}
{
P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceReferencedDocument/ram:IssuerAssignedID", new XFunc (fp.hcn.jhe)).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", new XFunc (fp.hcn.jhf));
}
{
// For PayeeTradeParty, Name is required exactly once, while ID and GlobalID are optional but
// limited to one occurrence each.
CompiledRule rule_312 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty", new XFunc (fp.hcn.jhg));
rule_312.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:ID' may occur at maximum 1 times.", new XFunc (fp.hcn.jhh));
rule_312.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:GlobalID' may occur at maximum 1 times.", new XFunc (fp.hcn.jhi));
rule_312.AddCheck(false, "FX-OCCURS", "fatal", "Element 'ram:Name' must occur exactly 1 times.", new XFunc (fp.hcn.jhj));
}
{
// GlobalID must carry a @schemeID whose value also passes the FX-CODE check, whereas the plain ID
// rule below only warns when a @schemeID is present.
CompiledRule rule_314 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:GlobalID", new XFunc (fp.hcn.jhk));
rule_314.AddLet("codeValue5", new XFunc (fp.hcn.jhl));
rule_314.AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute '@schemeID' is required in this context.", new XFunc (fp.hcn.jhm));
rule_314.AddCheck(false, "FX-CODE", "fatal", "Value of '@schemeID' is not allowed.", new XFunc (fp.hcn.jhn));
}
{
// This is the last rule registered in this method; it is a single warning-level check on the payee
// ID.
P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:ID", new XFunc (fp.hcn.jhq)).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID' marked as not used in the given context.", new XFunc (fp.hcn.jhr));
}
}
}
}
