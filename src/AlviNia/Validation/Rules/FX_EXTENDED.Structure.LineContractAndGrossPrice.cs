/*
 * Registers validation rules on the compiled pattern P82. Each rule is tied to an XPath context
 * under a trade line's SpecifiedLineTradeAgreement in a CrossIndustryInvoice. Each rule is created
 * with AddRule and then given one or more checks with AddCheck. Two rules also get an AddLet
 * first, which attaches a named value to that rule. Every XFunc delegate is built on first use and
 * kept in a field, so later evaluations reuse the same instance; apart from those fields and P82,
 * the two methods share no state.
 */
using System;
using System.Xml.XPath;
using System.Xml.Schema;
namespace AlviNia.Validation.Rules
{
    #region

    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        /// <summary>
        /// Covers buyer-order document elements, which get only not-used warnings, then
        /// contract-document elements, where only the issue date string gets fatal checks.
        /// </summary>
        private void Pattern82_Part64()
        {
            // P is set to P82 again before each rule, so every rule in this method goes to the
            // same pattern. R always holds the rule AddRule just returned, and the AddCheck calls
            // after it attach to that rule.
            CompiledPattern P = P82;
            CompiledRule R;
            // This conditional is the caching step used on every line: if the field is null, a new
            // XFunc wrapping the named method is stored and returned, otherwise the stored one is
            // returned. Each field is therefore filled at most once.
            R = P.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:BuyerOrderReferencedDocument/ram:Name", ((XFunc)((ft.the == null) ? (ft.the = new XFunc(ft.nps.aadu)) : ft.the)));
            // The leading boolean is true for every FX-NOT-USED warning and false for every fatal
            // check in both methods. The other arguments are the check identifier, the severity
            // string and the message text.
            R.AddCheck( true , @"FX-NOT-USED", @"warning", @"Element 'ram:Name' is marked as not used in the given context.", ((XFunc)((ft.thf == null) ? (ft.thf = new XFunc(ft.nps.aadv)) : ft.thf)));
            P = P82;
            R = P.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:BuyerOrderReferencedDocument/ram:ReferenceTypeCode", ((XFunc)((ft.thg == null) ? (ft.thg = new XFunc(ft.nps.aadw)) : ft.thg)));
            R.AddCheck( true , @"FX-NOT-USED", @"warning", @"Element 'ram:ReferenceTypeCode' is marked as not used in the given context.", ((XFunc)((ft.thh == null) ? (ft.thh = new XFunc(ft.nps.aadx)) : ft.thh)));
            P = P82;
            R = P.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:BuyerOrderReferencedDocument/ram:TypeCode", ((XFunc)((ft.thi == null) ? (ft.thi = new XFunc(ft.nps.aady)) : ft.thi)));
            R.AddCheck( true , @"FX-NOT-USED", @"warning", @"Element 'ram:TypeCode' is marked as not used in the given context.", ((XFunc)((ft.thj == null) ? (ft.thj = new XFunc(ft.nps.aadz)) : ft.thj)));
            P = P82;
            R = P.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:BuyerOrderReferencedDocument/ram:URIID", ((XFunc)((ft.thk == null) ? (ft.thk = new XFunc(ft.nps.aaea)) : ft.thk)));
            R.AddCheck( true , @"FX-NOT-USED", @"warning", @"Element 'ram:URIID' is marked as not used in the given context.", ((XFunc)((ft.thl == null) ? (ft.thl = new XFunc(ft.nps.aaeb)) : ft.thl)));
            P = P82;
            // From here the paths switch parent from BuyerOrderReferencedDocument to
            // ContractReferencedDocument, and element names such as Name, ReferenceTypeCode,
            // TypeCode and URIID appear again under the new parent.
            R = P.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ContractReferencedDocument/ram:AttachmentBinaryObject", ((XFunc)((ft.thm == null) ? (ft.thm = new XFunc(ft.nps.aaec)) : ft.thm)));
            R.AddCheck( true , @"FX-NOT-USED", @"warning", @"Element 'ram:AttachmentBinaryObject' is marked as not used in the given context.", ((XFunc)((ft.thn == null) ? (ft.thn = new XFunc(ft.nps.aaed)) : ft.thn)));
            P = P82;
            R = P.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ContractReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString", ((XFunc)((ft.tho == null) ? (ft.tho = new XFunc(ft.nps.aaee)) : ft.tho)));
            // The named value codeValue17 is attached to this rule before either of its checks is
            // added.
            R.AddLet( "codeValue17", ((XFunc)((ft.thp == null) ? (ft.thp = new XFunc(ft.nps.aaef)) : ft.thp)));
            // Two separate fatal checks cover @format, one for its presence and one for its value.
            // A missing attribute and a disallowed value therefore report under different
            // identifiers, FX-ATTR-REQUIRED and FX-CODE.
            R.AddCheck( false , @"FX-ATTR-REQUIRED", @"fatal", @"Attribute '@format' is required in this context.", ((XFunc)((ft.thq == null) ? (ft.thq = new XFunc(ft.nps.aaeg)) : ft.thq)));
            R.AddCheck( false , @"FX-CODE", @"fatal", @"Value of '@format' is not allowed.", ((XFunc)((ft.tht == null) ? (ft.tht = new XFunc(ft.nps.aaeh)) : ft.tht)));
            P = P82;
            R = P.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ContractReferencedDocument/ram:IssuerAssignedID", ((XFunc)((ft.thu == null) ? (ft.thu = new XFunc(ft.nps.aaek)) : ft.thu)));
            // IssuerAssignedID and LineID each get a warning about their @schemeID attribute, not
            // about the element itself.
            R.AddCheck( true , @"FX-NOT-USED", @"warning", @"Attribute @schemeID' marked as not used in the given context.", ((XFunc)((ft.thv == null) ? (ft.thv = new XFunc(ft.nps.aael)) : ft.thv)));
            P = P82;
            R = P.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ContractReferencedDocument/ram:LineID", ((XFunc)((ft.thw == null) ? (ft.thw = new XFunc(ft.nps.aaem)) : ft.thw)));
            R.AddCheck( true , @"FX-NOT-USED", @"warning", @"Attribute @schemeID' marked as not used in the given context.", ((XFunc)((ft.thx == null) ? (ft.thx = new XFunc(ft.nps.aaen)) : ft.thx)));
            P = P82;
            R = P.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ContractReferencedDocument/ram:Name", ((XFunc)((ft.thy == null) ? (ft.thy = new XFunc(ft.nps.aaeo)) : ft.thy)));
            R.AddCheck( true , @"FX-NOT-USED", @"warning", @"Element 'ram:Name' is marked as not used in the given context.", ((XFunc)((ft.thz == null) ? (ft.thz = new XFunc(ft.nps.aaep)) : ft.thz)));
            P = P82;
            R = P.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ContractReferencedDocument/ram:ReferenceTypeCode", ((XFunc)((ft.tia == null) ? (ft.tia = new XFunc(ft.nps.aaeq)) : ft.tia)));
            R.AddCheck( true , @"FX-NOT-USED", @"warning", @"Element 'ram:ReferenceTypeCode' is marked as not used in the given context.", ((XFunc)((ft.tib == null) ? (ft.tib = new XFunc(ft.nps.aaer)) : ft.tib)));
        }
        /// <summary>
        /// Continues the same pattern with the last contract-document elements, then the gross
        /// price and its allowance/charge entries, split by the value of their charge indicator.
        /// </summary>
        private void Pattern82_Part65()
        {
            CompiledPattern P = P82;
            CompiledRule R;
            R = P.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ContractReferencedDocument/ram:TypeCode", ((XFunc)((ft.tic == null) ? (ft.tic = new XFunc(ft.nps.aaes)) : ft.tic)));
            R.AddCheck( true , @"FX-NOT-USED", @"warning", @"Element 'ram:TypeCode' is marked as not used in the given context.", ((XFunc)((ft.tie == null) ? (ft.tie = new XFunc(ft.nps.aaet)) : ft.tie)));
            P = P82;
            R = P.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:ContractReferencedDocument/ram:URIID", ((XFunc)((ft.tif == null) ? (ft.tif = new XFunc(ft.nps.aaeu)) : ft.tif)));
            R.AddCheck( true , @"FX-NOT-USED", @"warning", @"Element 'ram:URIID' is marked as not used in the given context.", ((XFunc)((ft.tig == null) ? (ft.tig = new XFunc(ft.nps.aaev)) : ft.tig)));
            P = P82;
            // The rule's context is the parent GrossPriceProductTradePrice, while the fatal
            // check's message concerns its ram:ChargeAmount child.
            R = P.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice", ((XFunc)((ft.tih == null) ? (ft.tih = new XFunc(ft.nps.aaew)) : ft.tih)));
            R.AddCheck( false , @"FX-OCCURS", @"fatal", @"Element 'ram:ChargeAmount' must occur exactly 1 times.", ((XFunc)((ft.tii == null) ? (ft.tii = new XFunc(ft.nps.aaex)) : ft.tii)));
            P = P82;
            // The predicate matches entries whose indicator is neither "false" nor "true". In
            // XPath this also includes entries with no ChargeIndicator/udt:Indicator at all: an
            // equality test against an empty node-set is false, and not() turns it into true. For
            // example, an indicator of "1" or a missing indicator falls under this rule and not
            // under the "false" rule below.
            R = P.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowanceCharge[ not(ram:ChargeIndicator/udt:Indicator=\"false\") and  not(ram:ChargeIndicator/udt:Indicator=\"true\")]", ((XFunc)((ft.tik == null) ? (ft.tik = new XFunc(ft.nps.aaey)) : ft.tik)));
            // The context string is a regular literal, so its quotes are escaped with backslashes.
            // The message is a verbatim literal, so the same quotes are written doubled, and both
            // produce the text "false".
            R.AddCheck( true , @"FX-NOT-USED", @"warning", @"Element variant 'ram:AppliedTradeAllowanceCharge[ not(ram:ChargeIndicator/udt:Indicator=""false"") and not(ram:ChargeIndicator/udt:Indicator=""true"")]' is marked as not used in the given context.", ((XFunc)((ft.til == null) ? (ft.til = new XFunc(ft.nps.aafa)) : ft.til)));
            P = P82;
            // Entries with indicator "false" get their own rule. The child rules below repeat this
            // same predicate in their paths, so they apply only under such entries.
            R = P.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]", ((XFunc)((ft.tin == null) ? (ft.tin = new XFunc(ft.nps.aafb)) : ft.tin)));
            // Two independent occurrence checks share this rule, one for each child named in its
            // message. Both use the FX-OCCURS identifier, so only the message text tells them
            // apart.
            R.AddCheck( false , @"FX-OCCURS", @"fatal", @"Element 'ram:ChargeIndicator' must occur exactly 1 times.", ((XFunc)((ft.tio == null) ? (ft.tio = new XFunc(ft.nps.aafd)) : ft.tio)));
            R.AddCheck( false , @"FX-OCCURS", @"fatal", @"Element 'ram:ActualAmount' must occur exactly 1 times.", ((XFunc)((ft.tip == null) ? (ft.tip = new XFunc(ft.nps.aafe)) : ft.tip)));
            P = P82;
            // ActualAmount and BasisAmount each get a warning on @currencyID. BasisQuantity and
            // CategoryTradeTax below are warned about as whole elements.
            R = P.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:ActualAmount", ((XFunc)((ft.tir == null) ? (ft.tir = new XFunc(ft.nps.aaff)) : ft.tir)));
            R.AddCheck( true , @"FX-NOT-USED", @"warning", @"Attribute @currencyID' marked as not used in the given context.", ((XFunc)((ft.tis == null) ? (ft.tis = new XFunc(ft.nps.aafh)) : ft.tis)));
            P = P82;
            R = P.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:BasisAmount", ((XFunc)((ft.tiu == null) ? (ft.tiu = new XFunc(ft.nps.aafi)) : ft.tiu)));
            R.AddCheck( true , @"FX-NOT-USED", @"warning", @"Attribute @currencyID' marked as not used in the given context.", ((XFunc)((ft.tiv == null) ? (ft.tiv = new XFunc(ft.nps.aafk)) : ft.tiv)));
            P = P82;
            R = P.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:BasisQuantity", ((XFunc)((ft.tix == null) ? (ft.tix = new XFunc(ft.nps.aafl)) : ft.tix)));
            R.AddCheck( true , @"FX-NOT-USED", @"warning", @"Element 'ram:BasisQuantity' is marked as not used in the given context.", ((XFunc)((ft.tiy == null) ? (ft.tiy = new XFunc(ft.nps.aafn)) : ft.tiy)));
            P = P82;
            R = P.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:CategoryTradeTax", ((XFunc)((ft.tja == null) ? (ft.tja = new XFunc(ft.nps.aafo)) : ft.tja)));
            R.AddCheck( true , @"FX-NOT-USED", @"warning", @"Element 'ram:CategoryTradeTax' is marked as not used in the given context.", ((XFunc)((ft.tjb == null) ? (ft.tjb = new XFunc(ft.nps.aafq)) : ft.tjb)));
            P = P82;
            R = P.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:GrossPriceProductTradePrice/ram:AppliedTradeAllowanceCharge[ram:ChargeIndicator/udt:Indicator=\"false\"]/ram:ReasonCode", ((XFunc)((ft.tjd == null) ? (ft.tjd = new XFunc(ft.nps.aafr)) : ft.tjd)));
            // ReasonCode follows the date string rule: the named value codeValue21 is attached
            // first, then a fatal FX-CODE check on the element's value is added.
            R.AddLet( "codeValue21", ((XFunc)((ft.tje == null) ? (ft.tje = new XFunc(ft.nps.aaft)) : ft.tje)));
            R.AddCheck( false , @"FX-CODE", @"fatal", @"Value of 'ram:ReasonCode' is not allowed.", ((XFunc)((ft.tjh == null) ? (ft.tjh = new XFunc(ft.nps.aafu)) : ft.tjh)));
            // The same rule also carries a warning on the @listID attribute, so one ReasonCode
            // element can be reported at both fatal and warning severity.
            R.AddCheck( true , @"FX-NOT-USED", @"warning", @"Attribute @listID' marked as not used in the given context.", ((XFunc)((ft.tji == null) ? (ft.tji = new XFunc(ft.nps.aafx)) : ft.tji)));
        }
    }
    #endregion
}
