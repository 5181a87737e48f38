/*
 * Registers validation rules on the pattern P47 for the header trade settlement of a
 * cross-industry invoice: the payee party, the receivable accounting account, and document-level
 * allowances and charges. Each AddRule call pairs an absolute XPath context with a rule, and the
 * returned rule then receives one or more checks, each with a code, a severity, a message and a
 * final argument taken from fp.hcn. Some rules first bind a named variable with AddLet before
 * their check is added. Pattern47_Part9 and Pattern47_Part10 both add to the same P47, so its
 * rules accumulate across the two methods in call order.
 */
namespace AlviNia.Validation.Rules
{
	using L = System.Text.RegularExpressions.RegexOptions;
	using X = System.Xml;
	using N = System.Xml.XmlNodeType;

	internal partial class FX_BASICWL : CompiledRuleSet
	{

		/// <summary>
		/// Adds the payee party rules, the accounting account rule and the first allowance rules;
		/// in both methods, FX-NOT-USED checks pass true with severity warning, while FX-CODE and
		/// FX-OCCURS checks pass false with severity fatal.
		/// </summary>
		private void Pattern47_Part9()
		{
			// Each local holds the rule returned by AddRule only long enough to attach its checks;
			// none is read again afterwards.
			CompiledRule _rule844;
			CompiledRule _rule845;
			CompiledRule _rule846;
			CompiledRule _rule847;
			CompiledRule _rule848;
			CompiledRule _rule849;
			CompiledRule _rule850;
			CompiledRule _rule851;
			CompiledRule _rule852;
			CompiledRule _rule853;
			_rule844 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:PostalTradeAddress", fp.hcn.jhs);
			_rule844.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:PostalTradeAddress' is marked as not used in the given context.", fp.hcn.jht);
			_rule845 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:SpecifiedLegalOrganization/ram:ID", fp.hcn.jhu);
			// The variable codeValue6 is attached to this rule before the FX-CODE check is added
			// to the same rule.
			_rule845.AddLet("codeValue6", fp.hcn.jhv);
			_rule845.AddCheck(false, "FX-CODE", "fatal", @"Value of '@schemeID' is not allowed.", fp.hcn.jhw);
			_rule846 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:SpecifiedLegalOrganization/ram:TradingBusinessName", fp.hcn.jhz);
			_rule846.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:TradingBusinessName' is marked as not used in the given context.", fp.hcn.jia);
			_rule847 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:SpecifiedTaxRegistration", fp.hcn.jib);
			_rule847.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:SpecifiedTaxRegistration' is marked as not used in the given context.", fp.hcn.jic);
			_rule848 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:PayeeTradeParty/ram:URIUniversalCommunication", fp.hcn.jid);
			_rule848.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:URIUniversalCommunication' is marked as not used in the given context.", fp.hcn.jie);
			_rule849 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ReceivableSpecifiedTradeAccountingAccount/ram:ID", fp.hcn.jif);
			_rule849.AddCheck(true, "FX-NOT-USED", "warning", @"Attribute @schemeID' marked as not used in the given context.", fp.hcn.jig);
			// This context catches allowance or charge elements whose indicator is neither exactly
			// "false" nor exactly "true", because XPath = compares string values. For example, an
			// Indicator of "1", "TRUE", or no ChargeIndicator at all makes both equality tests
			// false, so both not() calls are true and the element matches only here, not the
			// "false" rule or the "true" rule that follow. An element carrying two Indicator
			// nodes, one "false" and one "true", fails this predicate but matches both of the
			// other two, since = is true when any node matches.
			_rule850 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ not(ram:ChargeIndicator/udt:Indicator=\"false\") and  not(ram:ChargeIndicator/udt:Indicator=\"true\")]", fp.hcn.jih);
			_rule850.AddCheck(true, "FX-NOT-USED", "warning", @"Element variant 'ram:SpecifiedTradeAllowanceCharge[ not(ram:ChargeIndicator/udt:Indicator=""false"") and not(ram:ChargeIndicator/udt:Indicator=""true"")]' is marked as not used in the given context.", fp.hcn.jij);
			// The allowance branch is selected by an Indicator of exactly "false"; its three
			// occurrence checks all share this one context.
			_rule851 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]", fp.hcn.jik);
			_rule851.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:ChargeIndicator' must occur exactly 1 times.", fp.hcn.jim);
			_rule851.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:ActualAmount' must occur exactly 1 times.", fp.hcn.jin);
			_rule851.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:CategoryTradeTax' must occur exactly 1 times.", fp.hcn.jio);
			// Child rules repeat the full "false" predicate in their path, so they fire only
			// beneath allowance elements and never beneath charges or the unmatched variant above.
			_rule852 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:ActualAmount", fp.hcn.jip);
			_rule852.AddCheck(true, "FX-NOT-USED", "warning", @"Attribute @currencyID' marked as not used in the given context.", fp.hcn.jir);
			_rule853 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:BasisAmount", fp.hcn.jis);
			_rule853.AddCheck(true, "FX-NOT-USED", "warning", @"Attribute @currencyID' marked as not used in the given context.", fp.hcn.jiu);
		}

		/// <summary>
		/// Continues the allowance branch with its tax category and reason code rules, then opens
		/// the charge branch selected by an Indicator of exactly "true".
		/// </summary>
		private void Pattern47_Part10()
		{
			CompiledRule _rule854;
			CompiledRule _rule855;
			CompiledRule _rule856;
			CompiledRule _rule857;
			CompiledRule _rule858;
			CompiledRule _rule859;
			CompiledRule _rule860;
			CompiledRule _rule861;
			CompiledRule _rule862;
			CompiledRule _rule863;
			// Both occurrence checks on the allowance's CategoryTradeTax are registered on this
			// single rule, one for TypeCode and one for CategoryCode.
			_rule854 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax", fp.hcn.jiv);
			_rule854.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:TypeCode' must occur exactly 1 times.", fp.hcn.jix);
			_rule854.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:CategoryCode' must occur exactly 1 times.", fp.hcn.jiy);
			_rule855 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:BasisAmount", fp.hcn.jiz);
			_rule855.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:BasisAmount' is marked as not used in the given context.", fp.hcn.jjb);
			_rule856 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:CalculatedAmount", fp.hcn.jjc);
			_rule856.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:CalculatedAmount' is marked as not used in the given context.", fp.hcn.jje);
			_rule857 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:CategoryCode", fp.hcn.jjf);
			// The variable codeValue14 is attached before this rule's FX-CODE check on
			// CategoryCode, following the same order used for the other code rules.
			_rule857.AddLet("codeValue14", fp.hcn.jjh);
			_rule857.AddCheck(false, "FX-CODE", "fatal", @"Value of 'ram:CategoryCode' is not allowed.", fp.hcn.jji);
			_rule858 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:DueDateTypeCode", fp.hcn.jjl);
			_rule858.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:DueDateTypeCode' is marked as not used in the given context.", fp.hcn.jjn);
			_rule859 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:ExemptionReason", fp.hcn.jjo);
			_rule859.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:ExemptionReason' is marked as not used in the given context.", fp.hcn.jjq);
			_rule860 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:ExemptionReasonCode", fp.hcn.jjr);
			_rule860.AddCheck(true, "FX-NOT-USED", "warning", @"Element 'ram:ExemptionReasonCode' is marked as not used in the given context.", fp.hcn.jjt);
			_rule861 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax/ram:TypeCode", fp.hcn.jju);
			// The variable codeValue13 is bound on the TypeCode rule, so the CategoryCode and
			// TypeCode code checks each get their own variable on their own rule.
			_rule861.AddLet("codeValue13", fp.hcn.jjw);
			_rule861.AddCheck(false, "FX-CODE", "fatal", @"Value of 'ram:TypeCode' is not allowed.", fp.hcn.jjx);
			_rule862 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:ReasonCode", fp.hcn.jka);
			// The variable codeValue17 is bound here for the reason code of allowances only,
			// because this path keeps the "false" predicate.
			_rule862.AddLet("codeValue17", fp.hcn.jkc);
			_rule862.AddCheck(false, "FX-CODE", "fatal", @"Value of 'ram:ReasonCode' is not allowed.", fp.hcn.jkd);
			// The charge branch mirrors the allowance rule at the Pattern47_Part9 boundary with
			// the predicate "true" and the same three occurrence checks. None of the rules
			// registered in either method has a path that goes below a charge element.
			_rule863 = P47.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]", fp.hcn.jkg);
			_rule863.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:ChargeIndicator' must occur exactly 1 times.", fp.hcn.jki);
			_rule863.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:ActualAmount' must occur exactly 1 times.", fp.hcn.jkj);
			_rule863.AddCheck(false, "FX-OCCURS", "fatal", @"Element 'ram:CategoryTradeTax' must occur exactly 1 times.", fp.hcn.jkk);
		}
	}
}
