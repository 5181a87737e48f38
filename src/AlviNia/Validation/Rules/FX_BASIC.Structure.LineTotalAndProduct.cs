/*
 * Registers further rules on P66 for invoice line items: reason codes on line-level charges, the
 * line monetary summation, and the traded product's name and global ID. Each AddRule call takes an
 * XPath context and returns a CompiledRule, and checks and named lets are then attached to that
 * same context.
 */
using System;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_BASIC : CompiledRuleSet
	{
		private void Pattern66_Part19()
		{
			// Matches only charge reason codes whose listID is present and not 5153, and reports
			// them as a warning rather than a fatal error.
			this.P66.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ReasonCode[ not(not (@listID)) and  not(@listID=\"5153\")]", fq.jpd.nov).AddCheck(
				true, 
				"FX-NOT-USED", 
				"warning", 
				"Element variant \'ram:ReasonCode[ not(not (@listID)) and not(@listID=\"5153\")]\' is marked as not used in " +
				"the given context.", fq.jpd.noy);
			// This rule covers reason codes that have no listID, so it never matches the same
			// element as the rule above.
			CompiledRule reasonCodeRule = this.P66.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ReasonCode[not (@listID)]", fq.jpd.noz);
			reasonCodeRule.AddLet(
				"codeValue10", fq.jpd.npc);
			reasonCodeRule.AddCheck(
				false, 
				"FX-CODE", 
				"fatal", 
				"Value of \'ram:ReasonCode[not (@listID)]\' is not allowed.", fq.jpd.npd);
			// The rule's context is the summation element, while the message names its
			// LineTotalAmount child.
			this.P66.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeSettlementLineMonetarySummation", fq.jpd.npg).AddCheck(
				false, 
				"FX-OCCURS", 
				"fatal", 
				"Element \'ram:LineTotalAmount\' must occur exactly 1 times.", fq.jpd.nph);
			this.P66.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeSettlementLineMonetarySummation/ram:LineTotalAmount", fq.jpd.npi).AddCheck(
				true, 
				"FX-NOT-USED", 
				"warning", 
				"Attribute @currencyID\' marked as not used in the given context.", fq.jpd.npj);
			this.P66.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct", fq.jpd.npk).AddCheck(
				false, 
				"FX-OCCURS", 
				"fatal", 
				"Element \'ram:Name\' must occur exactly 1 times.", fq.jpd.npl);
			// Kept in a variable so that both schemeID checks below attach to the one GlobalID
			// context.
			CompiledRule globalIdRule = this.P66.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:GlobalID", fq.jpd.npm);
			globalIdRule.AddLet(
				"codeValue5", fq.jpd.npn);
			globalIdRule.AddCheck(
				false, 
				"FX-ATTR-REQUIRED", 
				"fatal", 
				"Attribute \'@schemeID\' is required in this context.", fq.jpd.npo);
			globalIdRule.AddCheck(
				false, 
				"FX-CODE", 
				"fatal", 
				"Value of \'@schemeID\' is not allowed.", fq.jpd.npp);
		}
	}
}
