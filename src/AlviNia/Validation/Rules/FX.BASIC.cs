using System;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_BASIC : CompiledRuleSet
	{
		/// <summary>
		/// Adds line-level rules to P66 for charge reason codes, line totals, product names and
		/// product global identifiers.
		/// </summary>
		private void Pattern66_Part19()
		{
			// Matches charge reason codes whose listID is present but not 5153, since
			// not(not(@listID)) just tests that the attribute exists. The rule at line 33 covers
			// codes with no listID, so the two paths never overlap.
			this.P66.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ReasonCode[ not(not (@listID)) and  not(@listID=\"5153\")]", 
				new XFunc(
					(ctx__) =>
					{
						Context ctx = new Context(ctx__);
						return help.xsequence(ctx_root(ctx));
					})
			).AddCheck(
				true, 
				"FX-NOT-USED", 
				"warning", 
				"Element variant \'ram:ReasonCode[ not(not (@listID)) and not(@listID=\"5153\")]\' is marked as not used in " +
				"the given context.", 
				new XFunc(
					(ctx__) =>
					{
						// Returns true for every match, so each node the path selects is reported
						// as a warning.
						return ValBoolean.True;
					})
			);
			// Reason codes on charge lines (ChargeIndicator true) that have no listID must appear
			// in the UNTDID 4451 code list.
			CompiledRule reasonCodeRule = this.P66.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"true\"]/ram:ReasonCode[not (@listID)]", 
				new XFunc(
					(ctx__) =>
					{
						Context ctx = new Context(ctx__);
						return help.xsequence(ctx_root(ctx));
					})
			);
			reasonCodeRule.AddLet(
				"codeValue10", 
				new XFunc(
					(ctx__) =>
					{
						Context ctx = new Context(ctx__);
						return help.xsequence(ctx_root(ctx));
					})
			);
			reasonCodeRule.AddCheck(
				false, 
				"FX-CODE", 
				"fatal", 
				"Value of \'ram:ReasonCode[not (@listID)]\' is not allowed.", 
				new XFunc(
					(ctx__) =>
					{
						Context ctx = new Context(ctx__);
						// A null string value falls back to the empty string, so an empty code is
						// looked up like any other value.
						return builtin.fn_contains(
							ctx, this.codelist_UNTDID_4451, ctx_string(ctx) ?? ctx_emptyString(ctx)
						);
					})
			);
			this.P66.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeSettlementLineMonetarySummation", 
				new XFunc(
					(ctx__) =>
					{
						Context ctx = new Context(ctx__);
						return help.xsequence(ctx_root(ctx));
					})
			).AddCheck(
				false, 
				"FX-OCCURS", 
				"fatal", 
				"Element \'ram:LineTotalAmount\' must occur exactly 1 times.", 
				new XFunc(
					(ctx__) =>
					{
						Context ctx = new Context(ctx__);
						// Requires exactly one LineTotalAmount, so a missing element and a
						// duplicate both fail.
						return builtin.op_eq(
							builtin.fn_count(
								ctx, builtin.op_slash(ctx, ctx_node(ctx), "ram:LineTotalAmount")
							),
							1
						);
					})
			);
			this.P66.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeSettlementLineMonetarySummation/ram:LineTotalAmount", 
				new XFunc(
					(ctx__) =>
					{
						Context ctx = new Context(ctx__);
						return help.xsequence(ctx_root(ctx));
					})
			).AddCheck(
				true, 
				"FX-NOT-USED", 
				"warning", 
				"Attribute @currencyID\' marked as not used in the given context.", 
				new XFunc(
					(ctx__) =>
					{
						// Any currencyID on a line total is reported, whatever its value.
						return ValBoolean.True;
					})
			);
			this.P66.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct", 
				new XFunc(
					(ctx__) =>
					{
						Context ctx = new Context(ctx__);
						return help.xsequence(ctx_root(ctx));
					})
			).AddCheck(
				false, 
				"FX-OCCURS", 
				"fatal", 
				"Element \'ram:Name\' must occur exactly 1 times.", 
				new XFunc(
					(ctx__) =>
					{
						Context ctx = new Context(ctx__);
						// Requires exactly one product Name, so both zero and two or more fail.
						return builtin.op_eq(
							builtin.fn_count(
								ctx, builtin.op_slash(ctx, ctx_node(ctx), "ram:Name")
							),
							1
						);
					})
			);
			CompiledRule globalIdRule = this.P66.AddRule(
				"/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:GlobalID", 
				new XFunc(
					(ctx__) =>
					{
						Context ctx = new Context(ctx__);
						return help.xsequence(ctx_root(ctx));
					})
			);
			globalIdRule.AddLet(
				"codeValue5", 
				new XFunc(
					(ctx__) =>
					{
						Context ctx = new Context(ctx__);
						return help.xsequence(ctx_root(ctx));
					})
			);
			// Presence of schemeID is a separate check from its value, so a missing attribute is
			// reported here as well as by the code check.
			globalIdRule.AddCheck(
				false, 
				"FX-ATTR-REQUIRED", 
				"fatal", 
				"Attribute \'@schemeID\' is required in this context.", 
				new XFunc(
					(ctx__) =>
					{
						Context ctx = new Context(ctx__);
						return builtin.op_eq(
							builtin.fn_count(
								ctx, builtin.op_slash(ctx, ctx_node(ctx), "@schemeID")
							),
							1
						);
					})
			);
			globalIdRule.AddCheck(
				false, 
				"FX-CODE", 
				"fatal", 
				"Value of \'@schemeID\' is not allowed.", 
				new XFunc(
					(ctx__) =>
					{
						Context ctx = new Context(ctx__);
						// When schemeID is missing, the value looked up in the UNTDID 1153 list is
						// the empty string.
						return builtin.fn_contains(
							ctx, this.codelist_UNTDID_1153, ctx_string(ctx) ?? ctx_emptyString(ctx)
						);
					})
			);
		}
	}
}
