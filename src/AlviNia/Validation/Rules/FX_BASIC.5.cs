#pragma warning disable 1591

namespace AlviNia.Validation.Rules
{
	using System;
	using System.Globalization;
	using System.Xml.XPath;
	using System.Xml.Schema;
	using System.Linq;
	
	internal partial class FX_BASIC : CompiledRuleSet
	{
		/// <summary>
		/// Registers the checks for VAT breakdowns (header-level ApplicableTradeTax) whose category
		/// code is 'L'. Every check here runs once for each matching breakdown, and that breakdown
		/// is passed as the context node.
		/// </summary>
		private void Pattern49_Part1()
		{
			CompiledPattern ruleSetGroup = this.P49;
			// The filter always returns true, so every node the XPath selects is checked.
			// Narrowing the selection has to happen in the XPath itself.
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'L']", node => {
				return true;
			});
			r.AddCheck(false, "BR-AF-08", "fatal", "[BR-AF-08]-For each different value of VAT category rate (BT-119) where the VAT category code (BT-118) is \"IGIC\", the VAT category taxable amount (BT-116) in a VAT breakdown (BG-23) shall equal the sum of Invoice line net amounts (BT-131) plus the sum of document level charge amounts (BT-99) minus the sum of document level allowance amounts (BT-92) where the VAT category code (BT-151, BT-102, BT-95) is \"IGIC\" and the VAT rate (BT-152, BT-103, BT-96) equals the VAT category rate (BT-119).", node => {
				// The rate is formatted with the invariant culture and no grouping so it can be
				// spliced into XPath as a number literal. For example, 7.0 becomes "7" and 6.5
				// becomes "6.5", never "6,5". Up to twelve decimals are kept, so a rate like 7.125
				// still matches exactly. The three sums below depend on this literal, so it must
				// be computed first.
				string rate = Convert.ToDouble(node.Evaluate("number(ram:RateApplicablePercent)", node)).ToString("0.############", CultureInfo.InvariantCulture);
				double lines = Convert.ToDouble(node.Evaluate("sum(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'L'][number(ram:RateApplicablePercent) = " + rate + "]/ram:LineTotalBasisAmount)", node));
				// sum() over an empty node-set yields 0, so a category with no charges adds
				// nothing, and the check doesn't fail for that reason.
				double charges = Convert.ToDouble(node.Evaluate("sum(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator = 'true'][ram:CategoryTradeTax/ram:CategoryCode = 'L'][number(ram:CategoryTradeTax/ram:RateApplicablePercent) = " + rate + "]/ram:ActualAmount)", node));
				// Allowances are every allowance/charge whose indicator is not 'true'. This
				// includes entries with no indicator at all, so a missing indicator counts as an
				// allowance.
				double allowances = Convert.ToDouble(node.Evaluate("sum(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[not(ram:ChargeIndicator/udt:Indicator = 'true')][ram:CategoryTradeTax/ram:CategoryCode = 'L'][number(ram:CategoryTradeTax/ram:RateApplicablePercent) = " + rate + "]/ram:ActualAmount)", node));
				// Both sides are rounded to 2 decimals and compared by absolute value, so a sign
				// difference alone passes. For example, a basis of -150.00 matches a computed
				// 150.00. A missing BasisAmount gives NaN, and NaN never compares equal, so the
				// check then fails.
				return Math.Abs(Math.Round(Convert.ToDouble(node.Evaluate("number(ram:BasisAmount)", node)), 2)) == Math.Abs(Math.Round(lines + charges - allowances, 2));
			}, "[BR-AF-08]-For each different value of VAT category rate (BT-119) where the VAT category code (BT-118) is \"IGIC\", the VAT category taxable amount (BT-116) in a VAT breakdown (BG-23) shall equal the sum of Invoice line net amounts (BT-131) plus the sum of document level charge amounts (BT-99) minus the sum of document level allowance amounts (BT-92) where the VAT category code (BT-151, BT-102, BT-95) is \"IGIC\" and the VAT rate (BT-152, BT-103, BT-96) equals the VAT category rate (BT-119).");
			// The tax amount is recomputed from the taxable amount and the rate and then compared.
			r.AddCheck(false, "BR-AF-09", "fatal", "[BR-AF-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where VAT category code (BT-118) is \"IGIC\" shall equal the VAT category taxable amount (BT-116) multiplied by the VAT category rate (BT-119).", node => {
				// The basis is rounded before it is multiplied, so the product is built from the
				// 2-decimal value. For example, 200.004 becomes 200.00, and at a rate of 7 the
				// expected tax is 14.00.
				double basis = Math.Round(Convert.ToDouble(node.Evaluate("number(ram:BasisAmount)", node)), 2);
				double rate = Convert.ToDouble(node.Evaluate("number(ram:RateApplicablePercent)", node));
				// Math.Round uses banker's rounding by default, so midpoints go to the even cent:
				// 0.125 gives 0.12 and 0.135 gives 0.14. A missing rate or amount yields NaN, and
				// the check fails.
				return Math.Abs(Math.Round(Convert.ToDouble(node.Evaluate("number(ram:CalculatedAmount)", node)), 2)) == Math.Abs(Math.Round(basis * rate / 100, 2));
			}, "[BR-AF-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where VAT category code (BT-118) is \"IGIC\" shall equal the VAT category taxable amount (BT-116) multiplied by the VAT category rate (BT-119).");
			r.AddCheck(false, "BR-AF-10", "fatal", "[BR-AF-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \"IGIC\" shall not have a VAT exemption reason code (BT-121) or VAT exemption reason text (BT-120).", node => {
				// The check passes only when both elements are absent. An element that is present
				// but empty still fails.
				return node.SelectSingleNode("ram:ExemptionReasonCode", node) == null && node.SelectSingleNode("ram:ExemptionReason", node) == null;
			}, "[BR-AF-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \"IGIC\" shall not have a VAT exemption reason code (BT-121) or VAT exemption reason text (BT-120).");
		}
		
		/// <summary>
		/// Creates pattern P50 under the id "M54" and fills it. The field has to be assigned before
		/// the part method runs, because that method reads it back.
		/// </summary>
		private void DefinePattern50()
		{
			this.P50 = this.AddPattern("M54");
			this.Pattern50_Part1();
		}
		
		/// <summary>
		/// Registers the checks for VAT breakdowns with category code 'M'. They use the same
		/// arithmetic as the 'L' checks above, with the rate literal formatted the same way.
		/// </summary>
		private void Pattern50_Part1()
		{
			CompiledPattern ruleSetGroup = this.P50;
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'M']", node => {
				return true;
			});
			r.AddCheck(false, "BR-AG-08", "fatal", "[BR-AG-08]-For each different value of VAT category rate (BT-119) where the VAT category code (BT-118) is \"IPSI\", the VAT category taxable amount (BT-116) in a VAT breakdown (BG-23) shall equal the sum of Invoice line net amounts (BT-131) plus the sum of document level charge amounts (BT-99) minus the sum of document level allowance amounts (BT-92) where the VAT category code (BT-151, BT-102, BT-95) is \"IPSI\" and the VAT rate (BT-152, BT-103, BT-96) equals the VAT category rate (BT-119).", node => {
				// The invariant culture keeps a decimal point in the literal, so the XPath below
				// parses on machines with any regional settings.
				string rate = Convert.ToDouble(node.Evaluate("number(ram:RateApplicablePercent)", node)).ToString("0.############", CultureInfo.InvariantCulture);
				double lines = Convert.ToDouble(node.Evaluate("sum(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'M'][number(ram:RateApplicablePercent) = " + rate + "]/ram:LineTotalBasisAmount)", node));
				double charges = Convert.ToDouble(node.Evaluate("sum(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator = 'true'][ram:CategoryTradeTax/ram:CategoryCode = 'M'][number(ram:CategoryTradeTax/ram:RateApplicablePercent) = " + rate + "]/ram:ActualAmount)", node));
				double allowances = Convert.ToDouble(node.Evaluate("sum(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[not(ram:ChargeIndicator/udt:Indicator = 'true')][ram:CategoryTradeTax/ram:CategoryCode = 'M'][number(ram:CategoryTradeTax/ram:RateApplicablePercent) = " + rate + "]/ram:ActualAmount)", node));
				// The comparison is on absolute values after rounding to cents, so -80.00 against
				// 80.00 passes.
				return Math.Abs(Math.Round(Convert.ToDouble(node.Evaluate("number(ram:BasisAmount)", node)), 2)) == Math.Abs(Math.Round(lines + charges - allowances, 2));
			}, "[BR-AG-08]-For each different value of VAT category rate (BT-119) where the VAT category code (BT-118) is \"IPSI\", the VAT category taxable amount (BT-116) in a VAT breakdown (BG-23) shall equal the sum of Invoice line net amounts (BT-131) plus the sum of document level charge amounts (BT-99) minus the sum of document level allowance amounts (BT-92) where the VAT category code (BT-151, BT-102, BT-95) is \"IPSI\" and the VAT rate (BT-152, BT-103, BT-96) equals the VAT category rate (BT-119).");
			r.AddCheck(false, "BR-AG-09", "fatal", "[BR-AG-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where VAT category code (BT-118) is \"IPSI\" shall equal the VAT category taxable amount (BT-116) multiplied by the VAT category rate (BT-119).", node => {
				// As in the 'L' tax-amount check, the basis is rounded to cents first, then
				// multiplied by the rate and divided by 100.
				double basis = Math.Round(Convert.ToDouble(node.Evaluate("number(ram:BasisAmount)", node)), 2);
				double rate = Convert.ToDouble(node.Evaluate("number(ram:RateApplicablePercent)", node));
				return Math.Abs(Math.Round(Convert.ToDouble(node.Evaluate("number(ram:CalculatedAmount)", node)), 2)) == Math.Abs(Math.Round(basis * rate / 100, 2));
			}, "[BR-AG-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where VAT category code (BT-118) is \"IPSI\" shall equal the VAT category taxable amount (BT-116) multiplied by the VAT category rate (BT-119).");
			r.AddCheck(false, "BR-AG-10", "fatal", "[BR-AG-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \"IPSI\" shall not have a VAT exemption reason code (BT-121) or VAT exemption reason text (BT-120).", node => {
				return node.SelectSingleNode("ram:ExemptionReasonCode", node) == null && node.SelectSingleNode("ram:ExemptionReason", node) == null;
			}, "[BR-AG-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \"IPSI\" shall not have a VAT exemption reason code (BT-121) or VAT exemption reason text (BT-120).");
		}
		
		/// <summary>
		/// Creates pattern P51 under the id "M55" and fills it.
		/// </summary>
		private void DefinePattern51()
		{
			this.P51 = this.AddPattern("M55");
			this.Pattern51_Part1();
		}
		
		/// <summary>
		/// Registers the checks for 'O' VAT breakdowns. Apart from the amount checks, these checks
		/// constrain the whole invoice: its other breakdowns, its lines and its document-level
		/// allowances and charges.
		/// </summary>
		private void Pattern51_Part1()
		{
			CompiledPattern ruleSetGroup = this.P51;
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'O']", node => {
				return true;
			});
			r.AddCheck(false, "BR-O-08", "fatal", "[BR-O-08]-In a VAT breakdown (BG-23) where the VAT category code (BT-118) is \" Not subject to VAT\" the VAT category taxable amount (BT-116) shall equal the sum of Invoice line net amounts (BT-131) minus the sum of Document level allowance amounts (BT-92) plus the sum of Document level charge amounts (BT-99) where the VAT category codes (BT-151, BT-95, BT-102) are \"Not subject to VAT\".", node => {
				string rate = Convert.ToDouble(node.Evaluate("number(ram:RateApplicablePercent)", node)).ToString("0.############", CultureInfo.InvariantCulture);
				double lines = Convert.ToDouble(node.Evaluate("sum(//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'O'][number(ram:RateApplicablePercent) = " + rate + "]/ram:LineTotalBasisAmount)", node));
				// The allowance and charge sums use the same rate literal as the line sum. Only
				// entries whose number() rate equals that literal are added.
				double allowances = Convert.ToDouble(node.Evaluate("sum(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[not(ram:ChargeIndicator/udt:Indicator = 'true')][ram:CategoryTradeTax/ram:CategoryCode = 'O'][number(ram:CategoryTradeTax/ram:RateApplicablePercent) = " + rate + "]/ram:ActualAmount)", node));
				double charges = Convert.ToDouble(node.Evaluate("sum(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator = 'true'][ram:CategoryTradeTax/ram:CategoryCode = 'O'][number(ram:CategoryTradeTax/ram:RateApplicablePercent) = " + rate + "]/ram:ActualAmount)", node));
				// The result is lines minus allowances plus charges, rounded to cents and compared
				// by absolute value. For example, lines 300.00, allowance 20.00 and charge 5.00
				// give 285.00.
				return Math.Abs(Math.Round(Convert.ToDouble(node.Evaluate("number(ram:BasisAmount)", node)), 2)) == Math.Abs(Math.Round(lines - allowances + charges, 2));
			}, "[BR-O-08]-In a VAT breakdown (BG-23) where the VAT category code (BT-118) is \" Not subject to VAT\" the VAT category taxable amount (BT-116) shall equal the sum of Invoice line net amounts (BT-131) minus the sum of Document level allowance amounts (BT-92) plus the sum of Document level charge amounts (BT-99) where the VAT category codes (BT-151, BT-95, BT-102) are \"Not subject to VAT\".");
			r.AddCheck(false, "BR-O-09", "fatal", "[BR-O-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Not subject to VAT\" shall be 0 (zero).", node => {
				// The tax amount must round to 0.00, so any amount below half a cent is accepted,
				// such as 0.004. An absent CalculatedAmount is NaN and fails.
				return Math.Abs(Math.Round(Convert.ToDouble(node.Evaluate("number(ram:CalculatedAmount)", node)), 2)) == 0;
			}, "[BR-O-09]-The VAT category tax amount (BT-117) in a VAT breakdown (BG-23) where the VAT category code (BT-118) is \"Not subject to VAT\" shall be 0 (zero).");
			r.AddCheck(false, "BR-O-10", "fatal", "[BR-O-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \" Not subject to VAT\" shall have a VAT exemption reason code (BT-121), meaning \" Not subject to VAT\" or a VAT exemption reason text (BT-120) \" Not subject to VAT\" (or the equivalent standard text in another language).", node => {
				// normalize-space trims the value and collapses inner whitespace, so " Not
				// subject to VAT " matches the exact text compared below. An absent element gives
				// "".
				string reason = Convert.ToString(node.Evaluate("normalize-space(ram:ExemptionReason)", node));
				string reasonCode = Convert.ToString(node.Evaluate("normalize-space(ram:ExemptionReasonCode)", node));
				// Either the exact English text or the code 'O' satisfies this check. The text
				// comparison is case-sensitive.
				return reason == "Not subject to VAT" || reasonCode == "O";
			}, "[BR-O-10]-A VAT Breakdown (BG-23) with VAT Category code (BT-118) \" Not subject to VAT\" shall have a VAT exemption reason code (BT-121), meaning \" Not subject to VAT\" or a VAT exemption reason text (BT-120) \" Not subject to VAT\" (or the equivalent standard text in another language).");
			r.AddCheck(false, "BR-O-11", "fatal", "[BR-O-11]-An Invoice that contains a VAT breakdown group (BG-23) with a VAT category code (BT-118) \"Not subject to VAT\" shall not contain other VAT breakdown groups (BG-23).", node => {
				// The invoice must contain exactly one breakdown in total. Since this node is an
				// 'O' breakdown, any second breakdown of any category fails, including a second
				// 'O' one.
				return Convert.ToDouble(node.Evaluate("count(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:ApplicableTradeTax)", node)) == 1;
			}, "[BR-O-11]-An Invoice that contains a VAT breakdown group (BG-23) with a VAT category code (BT-118) \"Not subject to VAT\" shall not contain other VAT breakdown groups (BG-23).");
			r.AddCheck(false, "BR-O-12", "fatal", "[BR-O-12]-An Invoice that contains a VAT breakdown group (BG-23) with a VAT category code (BT-118) \"Not subject to VAT\" shall not contain an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is not \"Not subject to VAT\".", node => {
				// The path starts with "//", so it counts across the whole document, not just
				// below the context node. The invoice fails if any line tax has a category other
				// than 'O'. A line tax with no CategoryCode is not counted, because != against an
				// empty node-set is false.
				return Convert.ToDouble(node.Evaluate("count(//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode != 'O'])", node)) == 0;
			}, "[BR-O-12]-An Invoice that contains a VAT breakdown group (BG-23) with a VAT category code (BT-118) \"Not subject to VAT\" shall not contain an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is not \"Not subject to VAT\".");
			r.AddCheck(false, "BR-O-13", "fatal", "[BR-O-13]-An Invoice that contains a VAT breakdown group (BG-23) with a VAT category code (BT-118) \"Not subject to VAT\" shall not contain Document level allowances (BG-20) where Document level allowance VAT category code (BT-95) is not \"Not subject to VAT\".", node => {
				// Allowance entries are the same ones selected by the not-'true' indicator test
				// used above. The != test skips entries that have no category code.
				return Convert.ToDouble(node.Evaluate("count(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[not(ram:ChargeIndicator/udt:Indicator = 'true')][ram:CategoryTradeTax/ram:CategoryCode != 'O'])", node)) == 0;
			}, "[BR-O-13]-An Invoice that contains a VAT breakdown group (BG-23) with a VAT category code (BT-118) \"Not subject to VAT\" shall not contain Document level allowances (BG-20) where Document level allowance VAT category code (BT-95) is not \"Not subject to VAT\".");
			r.AddCheck(false, "BR-O-14", "fatal", "[BR-O-14]-An Invoice that contains a VAT breakdown group (BG-23) with a VAT category code (BT-118) \"Not subject to VAT\" shall not contain Document level charges (BG-21) where Document level charge VAT category code (BT-102) is not \"Not subject to VAT\".", node => {
				// Charges are only the entries whose indicator is exactly 'true'.
				return Convert.ToDouble(node.Evaluate("count(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator = 'true'][ram:CategoryTradeTax/ram:CategoryCode != 'O'])", node)) == 0;
			}, "[BR-O-14]-An Invoice that contains a VAT breakdown group (BG-23) with a VAT category code (BT-118) \"Not subject to VAT\" shall not contain Document level charges (BG-21) where Document level charge VAT category code (BT-102) is not \"Not subject to VAT\".");
		}
		
		/// <summary>
		/// Creates pattern P52 under the id "M56" and fills it.
		/// </summary>
		private void DefinePattern52()
		{
			this.P52 = this.AddPattern("M56");
			this.Pattern52_Part1();
		}
		
		/// <summary>
		/// From here on, rules match line-level ApplicableTradeTax nodes, one per invoice line with
		/// the given category. An invoice-wide condition is therefore reported once for each
		/// matching line.
		/// </summary>
		private void Pattern52_Part1()
		{
			CompiledPattern ruleSetGroup = this.P52;
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'AE']", node => {
				return true;
			});
			r.AddCheck(false, "BR-AE-02", "fatal", "[BR-AE-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Reverse charge\" shall contain the Seller VAT Identifier (BT-31), the Seller Tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48) and/or the Buyer legal registration identifier (BT-47).", node => {
				string buyerVat = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'VA'])", node));
				// With several registrations, normalize-space reads only the first 'VA' ID in
				// document order. A non-blank value counts as present, and a whitespace-only value
				// counts as absent.
				string sellerVat = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'VA'])", node));
				string sellerTaxNumber = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'FC'])", node));
				string representativeVat = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'VA'])", node));
				return buyerVat != "" || sellerVat != "" || sellerTaxNumber != "" || representativeVat != "";
			}, "[BR-AE-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Reverse charge\" shall contain the Seller VAT Identifier (BT-31), the Seller Tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48) and/or the Buyer legal registration identifier (BT-47).");
			r.AddCheck(false, "BR-AE-05", "fatal", "[BR-AE-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Reverse charge\" the Invoiced item VAT rate (BT-152) shall be 0 (zero).", node => {
				// The rate is rounded to 2 decimals before the comparison, so 0.004 passes as
				// zero. A missing rate is NaN and fails.
				return Math.Round(Convert.ToDouble(node.Evaluate("number(ram:RateApplicablePercent)", node)), 2) == 0;
			}, "[BR-AE-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Reverse charge\" the Invoiced item VAT rate (BT-152) shall be 0 (zero).");
		}
		
		/// <summary>
		/// Creates pattern P53 under the id "M57" and fills it.
		/// </summary>
		private void DefinePattern53()
		{
			this.P53 = this.AddPattern("M57");
			this.Pattern53_Part1();
		}
		
		/// <summary>
		/// Registers the line-level checks for category 'E'.
		/// </summary>
		private void Pattern53_Part1()
		{
			CompiledPattern ruleSetGroup = this.P53;
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'E']", node => {
				return true;
			});
			r.AddCheck(false, "BR-E-02", "fatal", "[BR-E-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Exempt from VAT\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", node => {
				string sellerTaxNumber = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'FC'])", node));
				string sellerVat = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'VA'])", node));
				string representativeVat = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'VA'])", node));
				// The check passes if any one of the three seller-side identifiers is non-blank.
				// No buyer identifier is consulted.
				return sellerTaxNumber != "" || sellerVat != "" || representativeVat != "";
			}, "[BR-E-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Exempt from VAT\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).");
			r.AddCheck(false, "BR-E-05", "fatal", "[BR-E-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Exempt from VAT\", the Invoiced item VAT rate (BT-152) shall be 0 (zero).", node => {
				// Any rate that rounds to 0.00 passes. A missing rate element fails.
				return Math.Round(Convert.ToDouble(node.Evaluate("number(ram:RateApplicablePercent)", node)), 2) == 0;
			}, "[BR-E-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Exempt from VAT\", the Invoiced item VAT rate (BT-152) shall be 0 (zero).");
		}
		
		/// <summary>
		/// Creates pattern P54 under the id "M58" and fills it.
		/// </summary>
		private void DefinePattern54()
		{
			this.P54 = this.AddPattern("M58");
			this.Pattern54_Part1();
		}
		
		/// <summary>
		/// Registers the line-level checks for category 'G'.
		/// </summary>
		private void Pattern54_Part1()
		{
			CompiledPattern ruleSetGroup = this.P54;
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'G']", node => {
				return true;
			});
			r.AddCheck(false, "BR-G-02", "fatal", "[BR-G-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Export outside the EU\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63).", node => {
				string sellerVat = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'VA'])", node));
				string sellerTaxNumber = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'FC'])", node));
				string representativeVat = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'VA'])", node));
				return sellerVat != "" || sellerTaxNumber != "" || representativeVat != "";
			}, "[BR-G-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Export outside the EU\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63).");
			r.AddCheck(false, "BR-G-05", "fatal", "[BR-G-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Export outside the EU\" the Invoiced item VAT rate (BT-152) shall be 0 (zero).", node => {
				// As with the other zero-rate checks, the rate is rounded to cents and must be 0,
				// and an absent rate fails.
				return Math.Round(Convert.ToDouble(node.Evaluate("number(ram:RateApplicablePercent)", node)), 2) == 0;
			}, "[BR-G-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Export outside the EU\" the Invoiced item VAT rate (BT-152) shall be 0 (zero).");
		}
		
		/// <summary>
		/// Creates pattern P55 under the id "M59" and fills it.
		/// </summary>
		private void DefinePattern55()
		{
			this.P55 = this.AddPattern("M59");
			this.Pattern55_Part1();
		}
		
		/// <summary>
		/// Registers the line-level checks for category 'K'.
		/// </summary>
		private void Pattern55_Part1()
		{
			CompiledPattern ruleSetGroup = this.P55;
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'K']", node => {
				return true;
			});
			r.AddCheck(false, "BR-IC-02", "fatal", "[BR-IC-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Intra-community supply\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48).", node => {
				string buyerVat = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'VA'])", node));
				string sellerVat = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'VA'])", node));
				string representativeVat = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'VA'])", node));
				// The buyer VAT ID is required in both branches, so the check passes only when the
				// buyer ID is present together with the seller's own VAT ID or the
				// representative's VAT ID.
				return (buyerVat != "" && sellerVat != "") || (buyerVat != "" && representativeVat != "");
			}, "[BR-IC-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Intra-community supply\" shall contain the Seller VAT Identifier (BT-31) or the Seller tax representative VAT identifier (BT-63) and the Buyer VAT identifier (BT-48).");
			r.AddCheck(false, "BR-IC-05", "fatal", "[BR-IC-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Intracommunity supply\" the Invoiced item VAT rate (BT-152) shall be 0 (zero).", node => {
				return Math.Round(Convert.ToDouble(node.Evaluate("number(ram:RateApplicablePercent)", node)), 2) == 0;
			}, "[BR-IC-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Intracommunity supply\" the Invoiced item VAT rate (BT-152) shall be 0 (zero).");
		}
		
		/// <summary>
		/// Creates pattern P56 under the id "M60" and fills it.
		/// </summary>
		private void DefinePattern56()
		{
			this.P56 = this.AddPattern("M60");
			this.Pattern56_Part1();
		}
		
		/// <summary>
		/// Registers the line-level checks for category 'L'.
		/// </summary>
		private void Pattern56_Part1()
		{
			CompiledPattern ruleSetGroup = this.P56;
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'L']", node => {
				return true;
			});
			r.AddCheck(false, "BR-AF-02", "fatal", "[BR-AF-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"IGIC\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", node => {
				string sellerTaxNumber = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'FC'])", node));
				string sellerVat = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'VA'])", node));
				string representativeVat = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'VA'])", node));
				return sellerTaxNumber != "" || sellerVat != "" || representativeVat != "";
			}, "[BR-AF-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"IGIC\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).");
			r.AddCheck(false, "BR-AF-05", "fatal", "[BR-AF-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"IGIC\" the invoiced item VAT rate (BT-152) shall be greater than 0 (zero).", node => {
				// The rate must be strictly positive after rounding to cents. For example, 0.004
				// rounds to 0 and fails, and an absent rate (NaN) also fails.
				return Math.Round(Convert.ToDouble(node.Evaluate("number(ram:RateApplicablePercent)", node)), 2) > 0;
			}, "[BR-AF-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"IGIC\" the invoiced item VAT rate (BT-152) shall be greater than 0 (zero).");
		}
		
		/// <summary>
		/// Creates pattern P57 under the id "M61" and fills it.
		/// </summary>
		private void DefinePattern57()
		{
			this.P57 = this.AddPattern("M61");
			this.Pattern57_Part1();
		}
		
		/// <summary>
		/// Registers the line-level checks for category 'M'.
		/// </summary>
		private void Pattern57_Part1()
		{
			CompiledPattern ruleSetGroup = this.P57;
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'M']", node => {
				return true;
			});
			r.AddCheck(false, "BR-AG-02", "fatal", "[BR-AG-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"IPSI\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", node => {
				string sellerTaxNumber = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'FC'])", node));
				string sellerVat = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'VA'])", node));
				string representativeVat = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'VA'])", node));
				return sellerTaxNumber != "" || sellerVat != "" || representativeVat != "";
			}, "[BR-AG-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"IPSI\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).");
			r.AddCheck(false, "BR-AG-05", "fatal", "[BR-AG-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"IPSI\" the Invoiced item VAT rate (BT-152) shall be 0 (zero) or greater than zero.", node => {
				return true;
			}, "[BR-AG-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"IPSI\" the Invoiced item VAT rate (BT-152) shall be 0 (zero) or greater than zero.");
		}
		
		/// <summary>
		/// Creates pattern P58 under the id "M62" and fills it.
		/// </summary>
		private void DefinePattern58()
		{
			this.P58 = this.AddPattern("M62");
			this.Pattern58_Part1();
		}
		
		/// <summary>
		/// Registers the line-level checks for category 'O'.
		/// </summary>
		private void Pattern58_Part1()
		{
			CompiledPattern ruleSetGroup = this.P58;
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'O']", node => {
				return true;
			});
			r.AddCheck(false, "BR-O-02", "fatal", "[BR-O-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Not subject to VAT\" shall not contain the Seller VAT identifier (BT-31), the Seller tax representative VAT identifier (BT-63) or the Buyer VAT identifier (BT-46).", node => {
				// The check passes only if no 'VA' ID exists anywhere for the seller, the
				// representative or the buyer. Even an empty ID element counts as present, because
				// this tests node existence rather than text. A seller 'FC' registration is not
				// affected.
				return node.SelectSingleNode("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'VA']", node) == null
					&& node.SelectSingleNode("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'VA']", node) == null
					&& node.SelectSingleNode("//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'VA']", node) == null;
			}, "[BR-O-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Not subject to VAT\" shall not contain the Seller VAT identifier (BT-31), the Seller tax representative VAT identifier (BT-63) or the Buyer VAT identifier (BT-46).");
			r.AddCheck(false, "BR-O-05", "fatal", "[BR-O-05]-An Invoice line (BG-25) where the VAT category code (BT-151) is \"Not subject to VAT\" shall not contain an Invoiced item VAT rate (BT-152).", node => {
				// The rate element must be absent. An element holding 0 still fails.
				return node.SelectSingleNode("ram:RateApplicablePercent", node) == null;
			}, "[BR-O-05]-An Invoice line (BG-25) where the VAT category code (BT-151) is \"Not subject to VAT\" shall not contain an Invoiced item VAT rate (BT-152).");
		}
		
		/// <summary>
		/// Creates pattern P59 under the id "M63" and fills it.
		/// </summary>
		private void DefinePattern59()
		{
			this.P59 = this.AddPattern("M63");
			this.Pattern59_Part1();
		}
		
		/// <summary>
		/// Registers the line-level checks for category 'S'.
		/// </summary>
		private void Pattern59_Part1()
		{
			CompiledPattern ruleSetGroup = this.P59;
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'S']", node => {
				return true;
			});
			r.AddCheck(false, "BR-S-02", "fatal", "[BR-S-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Standard rated\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", node => {
				string sellerTaxNumber = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'FC'])", node));
				string sellerVat = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'VA'])", node));
				string representativeVat = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'VA'])", node));
				return sellerTaxNumber != "" || sellerVat != "" || representativeVat != "";
			}, "[BR-S-02]-An Invoice that contains an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Standard rated\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).");
			r.AddCheck(false, "BR-S-05", "fatal", "[BR-S-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Standard rated\" the Invoiced item VAT rate (BT-152) shall be greater than zero.", node => {
				// The rate must round to more than 0.00. A negative or absent rate fails.
				return Math.Round(Convert.ToDouble(node.Evaluate("number(ram:RateApplicablePercent)", node)), 2) > 0;
			}, "[BR-S-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Standard rated\" the Invoiced item VAT rate (BT-152) shall be greater than zero.");
		}
		
		/// <summary>
		/// Creates pattern P60 under the id "M64" and fills it.
		/// </summary>
		private void DefinePattern60()
		{
			this.P60 = this.AddPattern("M64");
			this.Pattern60_Part1();
		}
		
		/// <summary>
		/// Registers the line-level checks for category 'Z'.
		/// </summary>
		private void Pattern60_Part1()
		{
			CompiledPattern ruleSetGroup = this.P60;
			CompiledRule r = ruleSetGroup.AddRule("//rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax[ram:CategoryCode = 'Z']", node => {
				return true;
			});
			r.AddCheck(false, "BR-Z-02", "fatal", "[BR-Z-02]-An Invoice that contains an Invoice line where the Invoiced item VAT category code (BT-151) is \"Zero rated\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).", node => {
				string sellerTaxNumber = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'FC'])", node));
				string sellerVat = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'VA'])", node));
				string representativeVat = Convert.ToString(node.Evaluate("normalize-space(//rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID = 'VA'])", node));
				return sellerTaxNumber != "" || sellerVat != "" || representativeVat != "";
			}, "[BR-Z-02]-An Invoice that contains an Invoice line where the Invoiced item VAT category code (BT-151) is \"Zero rated\" shall contain the Seller VAT Identifier (BT-31), the Seller tax registration identifier (BT-32) and/or the Seller tax representative VAT identifier (BT-63).");
			r.AddCheck(false, "BR-Z-05", "fatal", "[BR-Z-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Zero rated\" the Invoiced item VAT rate (BT-152) shall be 0 (zero).", node => {
				// The rate must round to exactly 0.00. An absent rate yields NaN and fails.
				return Math.Round(Convert.ToDouble(node.Evaluate("number(ram:RateApplicablePercent)", node)), 2) == 0;
			}, "[BR-Z-05]-In an Invoice line (BG-25) where the Invoiced item VAT category code (BT-151) is \"Zero rated\" the Invoiced item VAT rate (BT-152) shall be 0 (zero).");
		}
		
		/// <summary>
		/// Creates pattern P61 under the id "M65" and fills it.
		/// </summary>
		private void DefinePattern61()
		{
			this.P61 = this.AddPattern("M65");
			this.Pattern61_Part1();
		}
	}
}

#pragma warning restore 1591
