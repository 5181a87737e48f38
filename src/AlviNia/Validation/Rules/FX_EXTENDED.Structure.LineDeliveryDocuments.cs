/*
 * Registers validation rules on the shared pattern P82. The rules cover the delivery-note,
 * despatch-advice and receiving-advice references under each invoice line's
 * SpecifiedLineTradeDelivery, plus that block's PackageQuantity and PerPackageUnitQuantity. Each
 * rule pairs an absolute XPath context with an XFunc, and each check on a rule carries an ID, a
 * severity, a message and another XFunc. Every XFunc is built once from a method on ft.nps and
 * cached in a field of ft, so later calls reuse the same instances. Pattern82_Part74 and
 * Pattern82_Part75 both add to P82, so whoever calls them sets the order of the two batches.
 */
using System;
using System.Xml.XPath;

namespace AlviNia.Validation.Rules
{
	internal partial class FX_EXTENDED: CompiledRuleSet
	{
		/// <summary>
		/// Adds the delivery-note reference rules and the first despatch-advice reference rules to
		/// P82.
		/// </summary>
		private void Pattern82_Part74()
		{
			// All the activeP locals in both methods hold the same object, P82, so every rule here
			// goes to one pattern despite the differing local names.
			CompiledPattern activeP79 = P82;
			// The ternary reads the cached XFunc from ft.ttg, or creates it from ft.nps.aapq and
			// stores it there in the same expression. AddCheck is chained on the rule that AddRule
			// returns, so this rule gets exactly one check. In this file the first AddCheck
			// argument is true for every "warning" check and false for every "fatal" one.
			activeP79.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:DeliveryNoteReferencedDocument/ram:IssuerAssignedID",
				ft.ttg != null ? ft.ttg : (ft.ttg = new XFunc(ft.nps.aapq))).AddCheck
				(true
				, "FX-NOT-USED"
				, "warning"
				, "Attribute @schemeID' marked as not used in the given context."
				, ft.tth != null ? ft.tth : (ft.tth = new XFunc(ft.nps.aapr))
			);
			
			// Same single not-used check as the IssuerAssignedID rule, applied to LineID; it
			// reuses the same message text about @schemeID.
			CompiledPattern activeP80 = P82;
			activeP80.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:DeliveryNoteReferencedDocument/ram:LineID",
				ft.tti != null ? ft.tti : (ft.tti = new XFunc(ft.nps.aaps))).AddCheck
				(true
				, "FX-NOT-USED"
				, "warning"
				, "Attribute @schemeID' marked as not used in the given context."
				, ft.ttj != null ? ft.ttj : (ft.ttj = new XFunc(ft.nps.aapt))
			);
			
			// From here to URIID, each rule flags a child of DeliveryNoteReferencedDocument as not
			// used, and the message names that element.
			CompiledPattern activeP77 = P82;
			activeP77.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:DeliveryNoteReferencedDocument/ram:Name",
				ft.ttk != null ? ft.ttk : (ft.ttk = new XFunc(ft.nps.aapu))).AddCheck
				(true
				, "FX-NOT-USED"
				, "warning"
				, "Element 'ram:Name' is marked as not used in the given context."
				, ft.ttl != null ? ft.ttl : (ft.ttl = new XFunc(ft.nps.aapv))
			);
			
			CompiledPattern activeP78 = P82;
			activeP78.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:DeliveryNoteReferencedDocument/ram:ReferenceTypeCode",
				ft.ttm != null ? ft.ttm : (ft.ttm = new XFunc(ft.nps.aapw))).AddCheck
				(true
				, "FX-NOT-USED"
				, "warning"
				, "Element 'ram:ReferenceTypeCode' is marked as not used in the given context."
				, ft.ttn != null ? ft.ttn : (ft.ttn = new XFunc(ft.nps.aapx))
			);
			
			CompiledPattern activeP76 = P82;
			activeP76.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:DeliveryNoteReferencedDocument/ram:TypeCode",
				ft.tto != null ? ft.tto : (ft.tto = new XFunc(ft.nps.aapy))).AddCheck
				(true
				, "FX-NOT-USED"
				, "warning"
				, "Element 'ram:TypeCode' is marked as not used in the given context."
				, ft.ttp != null ? ft.ttp : (ft.ttp = new XFunc(ft.nps.aapz))
			);
			
			// URIID is the last delivery-note rule; the rules that follow move to
			// DespatchAdviceReferencedDocument.
			CompiledPattern activeP81 = P82;
			activeP81.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:DeliveryNoteReferencedDocument/ram:URIID",
				ft.ttq != null ? ft.ttq : (ft.ttq = new XFunc(ft.nps.aaqa))).AddCheck
				(true
				, "FX-NOT-USED"
				, "warning"
				, "Element 'ram:URIID' is marked as not used in the given context."
				, ft.ttr != null ? ft.ttr : (ft.ttr = new XFunc(ft.nps.aaqb))
			);
			
			// Each rule and each check has its own cached XFunc field, so rules on different paths
			// never share an XFunc instance.
			CompiledPattern activeP74 = P82;
			activeP74.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:AttachmentBinaryObject",
				ft.tts != null ? ft.tts : (ft.tts = new XFunc(ft.nps.aaqc))).AddCheck
				(true
				, "FX-NOT-USED"
				, "warning"
				, "Element 'ram:AttachmentBinaryObject' is marked as not used in the given context."
				, ft.ttt != null ? ft.ttt : (ft.ttt = new XFunc(ft.nps.aaqd))
			);
			
			// This rule gets two checks and a let, so the returned CompiledRule is kept in ruleP71
			// instead of being chained.
			CompiledPattern activeP71 = P82;
			CompiledRule ruleP71 = activeP71.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString",
				ft.ttu != null ? ft.ttu : (ft.ttu = new XFunc(ft.nps.aaqe)));
			// Binds the name codeValue17 on this rule before any of its checks are added.
			ruleP71.AddLet("codeValue17", ft.ttv != null ? ft.ttv : (ft.ttv = new XFunc(ft.nps.aaqf)));
			// A fatal check with ID FX-ATTR-REQUIRED, aimed at a missing @format on the
			// DateTimeString.
			ruleP71.AddCheck
				(false
				, "FX-ATTR-REQUIRED"
				, "fatal"
				, "Attribute '@format' is required in this context."
				, ft.ttw != null ? ft.ttw : (ft.ttw = new XFunc(ft.nps.aaqg))
			);
			// A second fatal check on the same rule, with ID FX-CODE, aimed at a @format value
			// that is not allowed. The two checks keep separate IDs and XFunc fields, so each is
			// reported under its own ID.
			ruleP71.AddCheck
				(false
				, "FX-CODE"
				, "fatal"
				, "Value of '@format' is not allowed."
				, ft.ttz != null ? ft.ttz : (ft.ttz = new XFunc(ft.nps.aaqh))
			);
			
			// IssuerAssignedID and LineID under DespatchAdviceReferencedDocument get the same
			// not-used warning as their delivery-note counterparts.
			CompiledPattern activeP70 = P82;
			activeP70.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:IssuerAssignedID",
				ft.tua != null ? ft.tua : (ft.tua = new XFunc(ft.nps.aaqk))).AddCheck
				(true
				, "FX-NOT-USED"
				, "warning"
				, "Attribute @schemeID' marked as not used in the given context."
				, ft.tub != null ? ft.tub : (ft.tub = new XFunc(ft.nps.aaql))
			);
			
			CompiledPattern activeP67 = P82;
			activeP67.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:LineID",
				ft.tuc != null ? ft.tuc : (ft.tuc = new XFunc(ft.nps.aaqm))).AddCheck
				(true
				, "FX-NOT-USED"
				, "warning"
				, "Attribute @schemeID' marked as not used in the given context."
				, ft.tud != null ? ft.tud : (ft.tud = new XFunc(ft.nps.aaqn))
			);
		}
		
		/// <summary>
		/// Finishes the despatch-advice rules, then adds the package-quantity rules and the first
		/// receiving-advice rules to P82.
		/// </summary>
		private void Pattern82_Part75()
		{
			// Name, ReferenceTypeCode, TypeCode and URIID under DespatchAdviceReferencedDocument
			// each get one not-used warning.
			CompiledPattern activeP69 = P82;
			activeP69.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:Name",
				ft.tue != null ? ft.tue : (ft.tue = new XFunc(ft.nps.aaqo))).AddCheck
				(true
				, "FX-NOT-USED"
				, "warning"
				, "Element 'ram:Name' is marked as not used in the given context."
				, ft.tuf != null ? ft.tuf : (ft.tuf = new XFunc(ft.nps.aaqp))
			);
			
			CompiledPattern activeP66 = P82;
			activeP66.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:ReferenceTypeCode",
				ft.tug != null ? ft.tug : (ft.tug = new XFunc(ft.nps.aaqq))).AddCheck
				(true
				, "FX-NOT-USED"
				, "warning"
				, "Element 'ram:ReferenceTypeCode' is marked as not used in the given context."
				, ft.tuh != null ? ft.tuh : (ft.tuh = new XFunc(ft.nps.aaqr))
			);
			
			CompiledPattern activeP65 = P82;
			activeP65.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:TypeCode",
				ft.tui != null ? ft.tui : (ft.tui = new XFunc(ft.nps.aaqs))).AddCheck
				(true
				, "FX-NOT-USED"
				, "warning"
				, "Element 'ram:TypeCode' is marked as not used in the given context."
				, ft.tuj != null ? ft.tuj : (ft.tuj = new XFunc(ft.nps.aaqt))
			);
			
			CompiledPattern activeP61 = P82;
			activeP61.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:DespatchAdviceReferencedDocument/ram:URIID",
				ft.tuk != null ? ft.tuk : (ft.tuk = new XFunc(ft.nps.aaqu))).AddCheck
				(true
				, "FX-NOT-USED"
				, "warning"
				, "Element 'ram:URIID' is marked as not used in the given context."
				, ft.tul != null ? ft.tul : (ft.tul = new XFunc(ft.nps.aaqv))
			);
			
			// The quantity rules follow the same let-then-two-checks shape as the date rules, but
			// they target @unitCode.
			CompiledPattern activeP60 = P82;
			CompiledRule ruleP60 = activeP60.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:PackageQuantity",
				ft.tum != null ? ft.tum : (ft.tum = new XFunc(ft.nps.aaqw)));
			// Binds codeValue15 on this rule before its checks are added.
			ruleP60.AddLet("codeValue15", ft.tun != null ? ft.tun : (ft.tun = new XFunc(ft.nps.aaqx)));
			// A fatal check with ID FX-ATTR-REQUIRED for a missing @unitCode on PackageQuantity.
			ruleP60.AddCheck
				(false
				, "FX-ATTR-REQUIRED"
				, "fatal"
				, "Attribute '@unitCode' is required in this context."
				, ft.tuo != null ? ft.tuo : (ft.tuo = new XFunc(ft.nps.aaqy))
			);
			// A fatal check with ID FX-CODE for a @unitCode value that is not allowed.
			ruleP60.AddCheck
				(false
				, "FX-CODE"
				, "fatal"
				, "Value of '@unitCode' is not allowed."
				, ft.tur != null ? ft.tur : (ft.tur = new XFunc(ft.nps.aaqz))
			);
			
			// PerPackageUnitQuantity gets the same structure as PackageQuantity under its own
			// rule; the let name codeValue15 repeats, but it is bound on a different rule.
			CompiledPattern activeP59 = P82;
			CompiledRule ruleP59 = activeP59.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:PerPackageUnitQuantity",
				ft.tus != null ? ft.tus : (ft.tus = new XFunc(ft.nps.aarc)));
			// Bound before this rule's two checks.
			ruleP59.AddLet("codeValue15", ft.tut != null ? ft.tut : (ft.tut = new XFunc(ft.nps.aard)));
			ruleP59.AddCheck
				(false
				, "FX-ATTR-REQUIRED"
				, "fatal"
				, "Attribute '@unitCode' is required in this context."
				, ft.tuu != null ? ft.tuu : (ft.tuu = new XFunc(ft.nps.aare))
			);
			// Like the PackageQuantity FX-CODE check, but with its own cached XFunc field, tux.
			ruleP59.AddCheck
				(false
				, "FX-CODE"
				, "fatal"
				, "Value of '@unitCode' is not allowed."
				, ft.tux != null ? ft.tux : (ft.tux = new XFunc(ft.nps.aarf))
			);
			
			// The receiving-advice rules start here and repeat the despatch-advice set for
			// ReceivingAdviceReferencedDocument.
			CompiledPattern activeP57 = P82;
			activeP57.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ReceivingAdviceReferencedDocument/ram:AttachmentBinaryObject",
				ft.tuy != null ? ft.tuy : (ft.tuy = new XFunc(ft.nps.aari))).AddCheck
				(true
				, "FX-NOT-USED"
				, "warning"
				, "Element 'ram:AttachmentBinaryObject' is marked as not used in the given context."
				, ft.tuz != null ? ft.tuz : (ft.tuz = new XFunc(ft.nps.aarj))
			);
			
			// The same date-format rule as the despatch-advice one: a codeValue17 let, then a
			// required-attribute check and an allowed-value check on @format.
			CompiledPattern activeP56 = P82;
			CompiledRule ruleP56 = activeP56.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ReceivingAdviceReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString",
				ft.tva != null ? ft.tva : (ft.tva = new XFunc(ft.nps.aark)));
			// Bound before the two @format checks on this rule.
			ruleP56.AddLet("codeValue17", ft.tvb != null ? ft.tvb : (ft.tvb = new XFunc(ft.nps.aarl)));
			// Fatal if the DateTimeString has no @format.
			ruleP56.AddCheck
				(false
				, "FX-ATTR-REQUIRED"
				, "fatal"
				, "Attribute '@format' is required in this context."
				, ft.tvc != null ? ft.tvc : (ft.tvc = new XFunc(ft.nps.aarm))
			);
			// Fatal if the @format value is not allowed.
			ruleP56.AddCheck
				(false
				, "FX-CODE"
				, "fatal"
				, "Value of '@format' is not allowed."
				, ft.tvf != null ? ft.tvf : (ft.tvf = new XFunc(ft.nps.aarn))
			);
			
			// IssuerAssignedID gets the not-used warning that names @schemeID.
			CompiledPattern activeP54 = P82;
			activeP54.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ReceivingAdviceReferencedDocument/ram:IssuerAssignedID",
				ft.tvg != null ? ft.tvg : (ft.tvg = new XFunc(ft.nps.aarq))).AddCheck
				(true
				, "FX-NOT-USED"
				, "warning"
				, "Attribute @schemeID' marked as not used in the given context."
				, ft.tvh != null ? ft.tvh : (ft.tvh = new XFunc(ft.nps.aarr))
			);
			
			// LineID is the last rule added by this method.
			CompiledPattern activeP51 = P82;
			activeP51.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:ReceivingAdviceReferencedDocument/ram:LineID",
				ft.tvi != null ? ft.tvi : (ft.tvi = new XFunc(ft.nps.aars))).AddCheck
				(true
				, "FX-NOT-USED"
				, "warning"
				, "Attribute @schemeID' marked as not used in the given context."
				, ft.tvj != null ? ft.tvj : (ft.tvj = new XFunc(ft.nps.aart))
			);
		}
	}
}
