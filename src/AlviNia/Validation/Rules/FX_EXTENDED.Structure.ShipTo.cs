#pragma warning disable 1591

namespace AlviNia.Validation.Rules
{
	using System;
	using System.Xml.Schema;

	internal partial class FX_EXTENDED : CompiledRuleSet
	{
		/// <summary>
		/// Adds the P82 rules for the ship-to party's GlobalID, ID, postal address, legal
		/// organization and tax registration, all onto the one pattern object read from P82 at the
		/// start.
		/// </summary>
		private void Pattern82_Part33()
		{
			CompiledPattern pattern = this.P82;
			// Each context is an absolute path from the document root and is handed to AddRule
			// together with the XFunc cached beside it, so keep the two paired when a block is
			// edited or moved.
			string pattern_context = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:GlobalID";
			XFunc pattern_service;
			// The XFunc is built only while ft.rrt is still null and is then stored there, so a
			// second run reuses that instance. The ft field and the ft.nps member must stay
			// matched per block, because swapping them would give one rule another rule's
			// function.
			if (ft.rrt!=null)
				pattern_service = ft.rrt;
			else
			{
				pattern_service = new XFunc(ft.nps.ypd);
				ft.rrt = pattern_service;
			}
			// AddRule returns the rule object that the following AddLet and AddCheck calls extend;
			// a let or check reaches a rule only through this returned reference or an alias of
			// it.
			CompiledRule rule = pattern.AddRule(pattern_context, pattern_service);
			// The codeValue11 binding is added to this rule before either of its checks is added.
			string let_name = "codeValue11";
			XFunc let_service;
			if (ft.rru!=null)
				let_service = ft.rru;
			else
			{
				let_service = new XFunc(ft.nps.ype);
				ft.rru = let_service;
			}
			rule.AddLet(let_name, let_service);
      // In both methods the negated flag is true and the role is warning for each FX-NOT-USED
      // check, while every FX-ATTR-REQUIRED, FX-OCCURS and FX-CODE check has the flag false and
      // the role fatal; keep that pairing when adding a check.
      bool check_negated = false;
			string check_id = "FX-ATTR-REQUIRED";
			string check_role = "fatal";
			string check_message = "Attribute '@schemeID' is required in this context.";
      XFunc check_test;
			if (ft.rrv!=null)
				check_test = ft.rrv;
			else
			{
				check_test = new XFunc(ft.nps.ypf);
				ft.rrv = check_test;
			}
			rule.AddCheck(check_negated, check_id, check_role, check_message, check_test);
			// Reassigning these locals does not change the check already added, because the
			// strings and bool were passed by value and the earlier XFunc reference was already
			// handed over.
			check_negated = false;
			check_id = "FX-CODE";
			check_role = "fatal";
			check_message = "Value of '@schemeID' is not allowed.";
			if (ft.rry!=null)
				check_test = ft.rry;
			else
			{
				check_test = new XFunc(ft.nps.ypg);
				ft.rry = check_test;
			}
			rule.AddCheck(check_negated, check_id, check_role, check_message, check_test);
			// The rule variable now points to a new rule for the ID element, while the GlobalID
			// rule keeps its let and its two checks.
			pattern_context = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:ID";
			if (ft.rrz!=null)
				pattern_service = ft.rrz;
			else
			{
				pattern_service = new XFunc(ft.nps.ypj);
				ft.rrz = pattern_service;
			}
			rule = pattern.AddRule(pattern_context, pattern_service);
			// Unlike the GlobalID rule above, this ID rule has no let and no FX-CODE check, only
			// the negated @schemeID warning.
			check_negated = true;
			check_id = "FX-NOT-USED";
			check_role = "warning";
			check_message = "Attribute @schemeID' marked as not used in the given context.";
			if (ft.rsb!=null)
				check_test = ft.rsb;
			else
			{
				check_test = new XFunc(ft.nps.ypk);
				ft.rsb = check_test;
			}
			rule.AddCheck(check_negated, check_id, check_role, check_message, check_test);
			pattern_context = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:PostalTradeAddress";
			if (ft.rsc!=null)
				pattern_service = ft.rsc;
			else
			{
				pattern_service = new XFunc(ft.nps.ypl);
				ft.rsc = pattern_service;
			}
			CompiledRule rule2 = pattern.AddRule(pattern_context, pattern_service);
			// rule3 is an alias of rule2, not a separate rule. Both address checks below, one
			// added through rule3 and one through rule2, therefore belong to the same
			// PostalTradeAddress rule.
			CompiledRule rule3 = rule2;
      bool rule3_check_negated = false;
			string rule3_check_id = "FX-OCCURS";
			string rule3_check_role = "fatal";
			// Both address checks share the FX-OCCURS id and the fatal role, so only the message
			// and the test tell the exactly-one case apart from the at-most-one case.
			string rule3_check_message = "Element 'ram:CountryID' must occur exactly 1 times.";
      XFunc rule3_check_test;
			if (ft.rsd!=null)
				rule3_check_test = ft.rsd;
			else
			{
				rule3_check_test = new XFunc(ft.nps.ypm);
				ft.rsd = rule3_check_test;
			}
			rule3.AddCheck(rule3_check_negated, rule3_check_id, rule3_check_role, rule3_check_message, rule3_check_test);
			rule3_check_negated = false;
			rule3_check_id = "FX-OCCURS";
			rule3_check_role = "fatal";
			rule3_check_message = "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.";
			if (ft.rse!=null)
				rule3_check_test = ft.rse;
			else
			{
				rule3_check_test = new XFunc(ft.nps.ypn);
				ft.rse = rule3_check_test;
			}
			rule2.AddCheck(rule3_check_negated, rule3_check_id, rule3_check_role, rule3_check_message, rule3_check_test);
			pattern_context = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:PostalTradeAddress/ram:CountryID";
			if (ft.rsf!=null)
				pattern_service = ft.rsf;
			else
			{
				pattern_service = new XFunc(ft.nps.ypo);
				ft.rsf = pattern_service;
			}
			// rule2 and rule3 both move to the new CountryID rule, so neither local reaches the
			// address rule above any more.
			rule2 = pattern.AddRule(pattern_context, pattern_service);
			rule3 = rule2;
			// codeValue10 is bound again on the legal organization CountryID rule further down,
			// there through ft.rsw instead of ft.rsg. The same name is therefore bound separately
			// on each rule rather than shared.
			string rule3_let_name = "codeValue10";
			XFunc rule3_let_service;
			if (ft.rsg!=null)
				rule3_let_service = ft.rsg;
			else
			{
				rule3_let_service = new XFunc(ft.nps.ypp);
				ft.rsg = rule3_let_service;
			}
			rule3.AddLet(rule3_let_name, rule3_let_service);
			rule3_check_negated = false;
			rule3_check_id = "FX-CODE";
			rule3_check_role = "fatal";
			rule3_check_message = "Value of 'ram:CountryID' is not allowed.";
			if (ft.rsj!=null)
				rule3_check_test = ft.rsj;
			else
			{
				rule3_check_test = new XFunc(ft.nps.ypq);
				ft.rsj = rule3_check_test;
			}
			rule2.AddCheck(rule3_check_negated, rule3_check_id, rule3_check_role, rule3_check_message, rule3_check_test);
			pattern_context = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:PostalTradeAddress/ram:PostcodeCode";
			if (ft.rsk!=null)
				pattern_service = ft.rsk;
			else
			{
				pattern_service = new XFunc(ft.nps.ypt);
				ft.rsk = pattern_service;
			}
			CompiledRule rule4 = pattern.AddRule(pattern_context, pattern_service);
			// rule4 and rule5 alias the same PostcodeCode rule, so both @listID and @listVersionID
			// warnings go to it.
			CompiledRule rule5 = rule4;
      bool rule5_check_negated = true;
			string rule5_check_id = "FX-NOT-USED";
			string rule5_check_role = "warning";
			// The two PostcodeCode checks share their id, role and negated flag and differ only in
			// message and test.
			string rule5_check_message = "Attribute @listID' marked as not used in the given context.";
      XFunc rule5_check_test;
			if (ft.rsl!=null)
				rule5_check_test = ft.rsl;
			else
			{
				rule5_check_test = new XFunc(ft.nps.ypu);
				ft.rsl = rule5_check_test;
			}
			rule5.AddCheck(rule5_check_negated, rule5_check_id, rule5_check_role, rule5_check_message, rule5_check_test);
			rule5_check_negated = true;
			rule5_check_id = "FX-NOT-USED";
			rule5_check_role = "warning";
			rule5_check_message = "Attribute @listVersionID' marked as not used in the given context.";
			if (ft.rsm!=null)
				rule5_check_test = ft.rsm;
			else
			{
				rule5_check_test = new XFunc(ft.nps.ypv);
				ft.rsm = rule5_check_test;
			}
			rule4.AddCheck(rule5_check_negated, rule5_check_id, rule5_check_role, rule5_check_message, rule5_check_test);
			pattern_context = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:SpecifiedLegalOrganization/ram:ID";
			if (ft.rsn!=null)
				pattern_service = ft.rsn;
			else
			{
				pattern_service = new XFunc(ft.nps.ypw);
				ft.rsn = pattern_service;
			}
			CompiledRule rule6 = pattern.AddRule(pattern_context, pattern_service);
			// A second pair of locals, rule6 and rule7, refers to the one legal organization ID
			// rule, in the same way that rule2 and rule3 alias each other.
			CompiledRule rule7 = rule6;
			// codeValue12 is bound on this rule before its FX-CODE check is added.
			string rule7_let_name = "codeValue12";
			XFunc rule7_let_service;
			if (ft.rso!=null)
				rule7_let_service = ft.rso;
			else
			{
				rule7_let_service = new XFunc(ft.nps.ypx);
				ft.rso = rule7_let_service;
			}
			rule7.AddLet(rule7_let_name, rule7_let_service);
			bool rule7_check_negated = false;
			string rule7_check_id = "FX-CODE";
			string rule7_check_role = "fatal";
			string rule7_check_message = "Value of '@schemeID' is not allowed.";
			XFunc rule7_check_test;
			if (ft.rsr!=null)
				rule7_check_test = ft.rsr;
			else
			{
				rule7_check_test = new XFunc(ft.nps.ypy);
				ft.rsr = rule7_check_test;
			}
			rule6.AddCheck(rule7_check_negated, rule7_check_id, rule7_check_role, rule7_check_message, rule7_check_test);
			pattern_context = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress";
			if (ft.rss!=null)
				pattern_service = ft.rss;
			else
			{
				pattern_service = new XFunc(ft.nps.yqb);
				ft.rss = pattern_service;
			}
			// The legal organization address, CountryID and PostcodeCode blocks repeat the ship-to
			// blocks with the same ids, roles and messages but with their own contexts and cached
			// functions, so editing one set does not change the other.
			rule2 = pattern.AddRule(pattern_context, pattern_service);
			rule3 = rule2;
			rule3_check_negated = false;
			rule3_check_id = "FX-OCCURS";
			rule3_check_role = "fatal";
			rule3_check_message = "Element 'ram:CountryID' must occur exactly 1 times.";
			if (ft.rst!=null)
				rule3_check_test = ft.rst;
			else
			{
				rule3_check_test = new XFunc(ft.nps.yqc);
				ft.rst = rule3_check_test;
			}
			rule3.AddCheck(rule3_check_negated, rule3_check_id, rule3_check_role, rule3_check_message, rule3_check_test);
			rule3_check_negated = false;
			rule3_check_id = "FX-OCCURS";
			rule3_check_role = "fatal";
			rule3_check_message = "Element 'ram:CountrySubDivisionName' may occur at maximum 1 times.";
			if (ft.rsu!=null)
				rule3_check_test = ft.rsu;
			else
			{
				rule3_check_test = new XFunc(ft.nps.yqd);
				ft.rsu = rule3_check_test;
			}
			rule2.AddCheck(rule3_check_negated, rule3_check_id, rule3_check_role, rule3_check_message, rule3_check_test);
			pattern_context = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:CountryID";
			if (ft.rsv!=null)
				pattern_service = ft.rsv;
			else
			{
				pattern_service = new XFunc(ft.nps.yqe);
				ft.rsv = pattern_service;
			}
			// As in the ship-to CountryID block, the let comes before the FX-CODE check, and rule2
			// and rule3 are moved together.
			rule2 = pattern.AddRule(pattern_context, pattern_service);
			rule3 = rule2;
			rule3_let_name = "codeValue10";
			if (ft.rsw!=null)
				rule3_let_service = ft.rsw;
			else
			{
				rule3_let_service = new XFunc(ft.nps.yqf);
				ft.rsw = rule3_let_service;
			}
			rule3.AddLet(rule3_let_name, rule3_let_service);
			rule3_check_negated = false;
			rule3_check_id = "FX-CODE";
			rule3_check_role = "fatal";
			rule3_check_message = "Value of 'ram:CountryID' is not allowed.";
			if (ft.rsz!=null)
				rule3_check_test = ft.rsz;
			else
			{
				rule3_check_test = new XFunc(ft.nps.yqg);
				ft.rsz = rule3_check_test;
			}
			rule2.AddCheck(rule3_check_negated, rule3_check_id, rule3_check_role, rule3_check_message, rule3_check_test);
			pattern_context = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:SpecifiedLegalOrganization/ram:PostalTradeAddress/ram:PostcodeCode";
			if (ft.rta!=null)
				pattern_service = ft.rta;
			else
			{
				pattern_service = new XFunc(ft.nps.yqj);
				ft.rta = pattern_service;
			}
			// rule4 and rule5 are moved together to the legal organization PostcodeCode rule, so
			// the earlier PostcodeCode rule is no longer reachable through them.
			rule4 = pattern.AddRule(pattern_context, pattern_service);
			rule5 = rule4;
			rule5_check_negated = true;
			rule5_check_id = "FX-NOT-USED";
			rule5_check_role = "warning";
			rule5_check_message = "Attribute @listID' marked as not used in the given context.";
			if (ft.rtc!=null)
				rule5_check_test = ft.rtc;
			else
			{
				rule5_check_test = new XFunc(ft.nps.yqk);
				ft.rtc = rule5_check_test;
			}
			rule5.AddCheck(rule5_check_negated, rule5_check_id, rule5_check_role, rule5_check_message, rule5_check_test);
			rule5_check_negated = true;
			rule5_check_id = "FX-NOT-USED";
			rule5_check_role = "warning";
			rule5_check_message = "Attribute @listVersionID' marked as not used in the given context.";
			if (ft.rtd!=null)
				rule5_check_test = ft.rtd;
			else
			{
				rule5_check_test = new XFunc(ft.nps.yql);
				ft.rtd = rule5_check_test;
			}
			rule4.AddCheck(rule5_check_negated, rule5_check_id, rule5_check_role, rule5_check_message, rule5_check_test);
			pattern_context = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:SpecifiedTaxRegistration";
			if (ft.rte!=null)
				pattern_service = ft.rte;
			else
			{
				pattern_service = new XFunc(ft.nps.yqm);
				ft.rte = pattern_service;
			}
			// Only rule2 moves to the SpecifiedTaxRegistration rule, and rule3 still refers to the
			// previous CountryID rule. Any further check for this rule must therefore go through
			// rule2.
			rule2 = pattern.AddRule(pattern_context, pattern_service);
			rule3_check_negated = false;
			rule3_check_id = "FX-OCCURS";
			rule3_check_role = "fatal";
			// This occurrence check is the only check on the tax registration rule; the ID's own
			// @schemeID check is added at the start of Pattern82_Part34.
			rule3_check_message = "Element 'ram:ID' must occur exactly 1 times.";
			if (ft.rtf!=null)
				rule3_check_test = ft.rtf;
			else
			{
				rule3_check_test = new XFunc(ft.nps.yqn);
				ft.rtf = rule3_check_test;
			}
			rule2.AddCheck(rule3_check_negated, rule3_check_id, rule3_check_role, rule3_check_message, rule3_check_test);
		}
		
		/// <summary>
		/// Continues filling the same P82 pattern with tax registration, URI communication and
		/// UltimateShipToTradeParty rules. Its locals start fresh, so no rule reference carries
		/// over from Pattern82_Part33.
		/// </summary>
		private void Pattern82_Part34()
		{
			CompiledPattern pattern = this.P82;
			string pattern_context = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:SpecifiedTaxRegistration/ram:ID";
			XFunc pattern_service;
			if (ft.rtg!=null)
				pattern_service = ft.rtg;
			else
			{
				pattern_service = new XFunc(ft.nps.yqo);
				ft.rtg = pattern_service;
			}
			// Unlike the GlobalID rule, this rule has no let and no FX-CODE check, only the
			// required-attribute test.
			CompiledRule rule = pattern.AddRule(pattern_context, pattern_service);
      bool check_negated = false;
			string check_id = "FX-ATTR-REQUIRED";
			string check_role = "fatal";
			string check_message = "Attribute '@schemeID' is required in this context.";
      XFunc check_test;
			if (ft.rth!=null)
				check_test = ft.rth;
			else
			{
				check_test = new XFunc(ft.nps.yqp);
				ft.rth = check_test;
			}
			rule.AddCheck(check_negated, check_id, check_role, check_message, check_test);
			pattern_context = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:URIUniversalCommunication";
			if (ft.rti!=null)
				pattern_service = ft.rti;
			else
			{
				pattern_service = new XFunc(ft.nps.yqq);
				ft.rti = pattern_service;
			}
			// The rule variable is reused for the URIUniversalCommunication rule, and the check2
			// locals hold its single occurrence check.
			rule = pattern.AddRule(pattern_context, pattern_service);
			bool check2_negated = false;
			string check2_id = "FX-OCCURS";
			string check2_role = "fatal";
			string check2_message = "Element 'ram:URIID' must occur exactly 1 times.";
      XFunc check2_test;
			if (ft.rtj!=null)
				check2_test = ft.rtj;
			else
			{
				check2_test = new XFunc(ft.nps.yqr);
				ft.rtj = check2_test;
			}
			rule.AddCheck(check2_negated, check2_id, check2_role, check2_message, check2_test);
			pattern_context = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:URIUniversalCommunication/ram:CompleteNumber";
			if (ft.rtk!=null)
				pattern_service = ft.rtk;
			else
			{
				pattern_service = new XFunc(ft.nps.yqs);
				ft.rtk = pattern_service;
			}
			CompiledRule rule2 = pattern.AddRule(pattern_context, pattern_service);
			// rule3 aliases the CompleteNumber rule, which receives only the negated not-used
			// warning.
			CompiledRule rule3 = rule2;
      bool rule3_check_negated = true;
			string rule3_check_id = "FX-NOT-USED";
			string rule3_check_role = "warning";
			string rule3_check_message = "Element 'ram:CompleteNumber' is marked as not used in the given context.";
      XFunc rule3_check_test;
			if (ft.rtl!=null)
				rule3_check_test = ft.rtl;
			else
			{
				rule3_check_test = new XFunc(ft.nps.yqt);
				ft.rtl = rule3_check_test;
			}
			rule3.AddCheck(rule3_check_negated, rule3_check_id, rule3_check_role, rule3_check_message, rule3_check_test);
			pattern_context = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:ShipToTradeParty/ram:URIUniversalCommunication/ram:URIID";
			if (ft.rtm!=null)
				pattern_service = ft.rtm;
			else
			{
				pattern_service = new XFunc(ft.nps.yqu);
				ft.rtm = pattern_service;
			}
			// From here rule2, rule3 and then rule4 all refer to the URIID rule, so the let and
			// both @schemeID checks end up on that one rule.
			rule2 = pattern.AddRule(pattern_context, pattern_service);
			rule3 = rule2;
			// codeValue13 is bound on the URIID rule before its required-attribute and FX-CODE
			// checks are added.
			string rule3_let_name = "codeValue13";
			XFunc rule3_let_service;
			if (ft.rtn!=null)
				rule3_let_service = ft.rtn;
			else
			{
				rule3_let_service = new XFunc(ft.nps.yqv);
				ft.rtn = rule3_let_service;
			}
			rule3.AddLet(rule3_let_name, rule3_let_service);
			CompiledRule rule4 = rule2;
      bool check3_check_negated = false;
			string check3_check_id = "FX-ATTR-REQUIRED";
			string check3_check_role = "fatal";
			string check3_check_message = "Attribute '@schemeID' is required in this context.";
      XFunc check3_check_test;
			if (ft.rto!=null)
				check3_check_test = ft.rto;
			else
			{
				check3_check_test = new XFunc(ft.nps.yqw);
				ft.rto = check3_check_test;
			}
			rule4.AddCheck(check3_check_negated, check3_check_id, check3_check_role, check3_check_message, check3_check_test);
			check3_check_negated = false;
			check3_check_id = "FX-CODE";
			check3_check_role = "fatal";
			check3_check_message = "Value of '@schemeID' is not allowed.";
			if (ft.rtr!=null)
				check3_check_test = ft.rtr;
			else
			{
				check3_check_test = new XFunc(ft.nps.yqx);
				ft.rtr = check3_check_test;
			}
			rule2.AddCheck(check3_check_negated, check3_check_id, check3_check_role, check3_check_message, check3_check_test);
			pattern_context = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty";
			if (ft.rts!=null)
				pattern_service = ft.rts;
			else
			{
				pattern_service = new XFunc(ft.nps.yra);
				ft.rts = pattern_service;
			}
			// rule2, rule3 and later rule4 and rule5 are all set to the UltimateShipToTradeParty
			// rule. The four occurrence checks below therefore belong to it, even though they are
			// added through different variables.
			rule2 = pattern.AddRule(pattern_context, pattern_service);
			rule3 = rule2;
			rule3_check_negated = false;
			rule3_check_id = "FX-OCCURS";
			rule3_check_role = "fatal";
			// Judging by their messages, these four checks only cap a child element at one
			// occurrence, and none of them makes the element mandatory.
			rule3_check_message = "Element 'ram:ID' may occur at maximum 1 times.";
			if (ft.rtt!=null)
				rule3_check_test = ft.rtt;
			else
			{
				rule3_check_test = new XFunc(ft.nps.yrb);
				ft.rtt = rule3_check_test;
			}
			rule2.AddCheck(rule3_check_negated, rule3_check_id, rule3_check_role, rule3_check_message, rule3_check_test);
			rule4 = rule2;
			rule3_check_negated = false;
			rule3_check_id = "FX-OCCURS";
			rule3_check_role = "fatal";
			rule3_check_message = "Element 'ram:RoleCode' may occur at maximum 1 times.";
			if (ft.rtu!=null)
				rule3_check_test = ft.rtu;
			else
			{
				rule3_check_test = new XFunc(ft.nps.yrc);
				ft.rtu = rule3_check_test;
			}
			rule4.AddCheck(rule3_check_negated, rule3_check_id, rule3_check_role, rule3_check_message, rule3_check_test);
			CompiledRule rule5 = rule2;
			rule3_check_negated = false;
			rule3_check_id = "FX-OCCURS";
			rule3_check_role = "fatal";
			rule3_check_message = "Element 'ram:URIUniversalCommunication' may occur at maximum 1 times.";
			if (ft.rtv!=null)
				rule3_check_test = ft.rtv;
			else
			{
				rule3_check_test = new XFunc(ft.nps.yrd);
				ft.rtv = rule3_check_test;
			}
			rule5.AddCheck(rule3_check_negated, rule3_check_id, rule3_check_role, rule3_check_message, rule3_check_test);
			rule3_check_negated = false;
			rule3_check_id = "FX-OCCURS";
			rule3_check_role = "fatal";
			rule3_check_message = "Element 'ram:SpecifiedTaxRegistration' may occur at maximum 1 times.";
			if (ft.rtw!=null)
				rule3_check_test = ft.rtw;
			else
			{
				rule3_check_test = new XFunc(ft.nps.yre);
				ft.rtw = rule3_check_test;
			}
			rule2.AddCheck(rule3_check_negated, rule3_check_id, rule3_check_role, rule3_check_message, rule3_check_test);
			pattern_context = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication";
			if (ft.rtx!=null)
				pattern_service = ft.rtx;
			else
			{
				pattern_service = new XFunc(ft.nps.yrf);
				ft.rtx = pattern_service;
			}
			// Only rule2 moves to the email rule, while rule3, rule4 and rule5 stay on the
			// UltimateShipToTradeParty rule.
			rule2 = pattern.AddRule(pattern_context, pattern_service);
			rule3_check_negated = false;
			rule3_check_id = "FX-OCCURS";
			rule3_check_role = "fatal";
			rule3_check_message = "Element 'ram:URIID' must occur exactly 1 times.";
			if (ft.rty!=null)
				rule3_check_test = ft.rty;
			else
			{
				rule3_check_test = new XFunc(ft.nps.yrg);
				ft.rty = rule3_check_test;
			}
			rule2.AddCheck(rule3_check_negated, rule3_check_id, rule3_check_role, rule3_check_message, rule3_check_test);
			pattern_context = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:CompleteNumber";
			if (ft.rtz!=null)
				pattern_service = ft.rtz;
			else
			{
				pattern_service = new XFunc(ft.nps.yrh);
				ft.rtz = pattern_service;
			}
			// From here the plain rule variable is reused for each remaining context, and the
			// check3 locals supply each rule's id, role, message and test.
			rule = pattern.AddRule(pattern_context, pattern_service);
			check3_check_negated = true;
			check3_check_id = "FX-NOT-USED";
			check3_check_role = "warning";
			check3_check_message = "Element 'ram:CompleteNumber' is marked as not used in the given context.";
			if (ft.rua!=null)
				check3_check_test = ft.rua;
			else
			{
				check3_check_test = new XFunc(ft.nps.yri);
				ft.rua = check3_check_test;
			}
			rule.AddCheck(check3_check_negated, check3_check_id, check3_check_role, check3_check_message, check3_check_test);
			pattern_context = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:DefinedTradeContact/ram:EmailURIUniversalCommunication/ram:URIID";
			if (ft.rub!=null)
				pattern_service = ft.rub;
			else
			{
				pattern_service = new XFunc(ft.nps.yrj);
				ft.rub = pattern_service;
			}
			rule = pattern.AddRule(pattern_context, pattern_service);
			check3_check_negated = true;
			check3_check_id = "FX-NOT-USED";
			check3_check_role = "warning";
			check3_check_message = "Attribute @schemeID' marked as not used in the given context.";
			if (ft.ruc!=null)
				check3_check_test = ft.ruc;
			else
			{
				check3_check_test = new XFunc(ft.nps.yrk);
				ft.ruc = check3_check_test;
			}
			rule.AddCheck(check3_check_negated, check3_check_id, check3_check_role, check3_check_message, check3_check_test);
			pattern_context = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication";
			if (ft.rud!=null)
				pattern_service = ft.rud;
			else
			{
				pattern_service = new XFunc(ft.nps.yrl);
				ft.rud = pattern_service;
			}
			// The fax channel requires exactly one CompleteNumber, the reverse of the email
			// channel, where CompleteNumber is flagged as not used.
			rule = pattern.AddRule(pattern_context, pattern_service);
			check3_check_negated = false;
			check3_check_id = "FX-OCCURS";
			check3_check_role = "fatal";
			check3_check_message = "Element 'ram:CompleteNumber' must occur exactly 1 times.";
			if (ft.rue!=null)
				check3_check_test = ft.rue;
			else
			{
				check3_check_test = new XFunc(ft.nps.yrm);
				ft.rue = check3_check_test;
			}
			rule.AddCheck(check3_check_negated, check3_check_id, check3_check_role, check3_check_message, check3_check_test);
			pattern_context = "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeDelivery/ram:UltimateShipToTradeParty/ram:DefinedTradeContact/ram:FaxUniversalCommunication/ram:URIID";
			if (ft.ruf!=null)
				pattern_service = ft.ruf;
			else
			{
				pattern_service = new XFunc(ft.nps.yrn);
				ft.ruf = pattern_service;
			}
			rule = pattern.AddRule(pattern_context, pattern_service);
			// For fax the URIID element itself is flagged as not used, whereas for email only its
			// @schemeID attribute is flagged.
			check3_check_negated = true;
			check3_check_id = "FX-NOT-USED";
			check3_check_role = "warning";
			check3_check_message = "Element 'ram:URIID' is marked as not used in the given context.";
			if (ft.rug!=null)
				check3_check_test = ft.rug;
			else
			{
				check3_check_test = new XFunc(ft.nps.yro);
				ft.rug = check3_check_test;
			}
			rule.AddCheck(check3_check_negated, check3_check_id, check3_check_role, check3_check_message, check3_check_test);
		}
	}
}
