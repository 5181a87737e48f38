/*
 * Evaluates a chain of nested variable bindings over an invoice XML tree. Each method binds one
 * variable with RT.ForEach and passes control to the next method through a lazily cached XFunc
 * delegate. The chain reads rate, exemption reason text and code from the node in context, then
 * sums line totals, allowances and charges whose tax category is "K" and whose rate, code and
 * reason match, counts matching lines and allowance/charge entries, and sums logistics service
 * charges. Filter predicates read earlier bindings back by name through RT.Var, so they depend on
 * running inside that scope.
 */
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        internal sealed partial class ft
        {
            /// <summary>
            /// Entry of the chain: binds "rate" to the decimal RateApplicablePercent of the node in
            /// context, then continues in vhd for each bound value.
            /// </summary>
            internal List<object> vhc(EvalContext c156 )
            {
                EvalContext isc156 = c156;
                string rate = "rate";
                // Casting to xs:decimal makes later rate comparisons numeric, so "20" and "20.00"
                // compare equal in vhi, vhm, vhq, vhu and vhx.
                List<object> c157 = RT.Call( c156, "xs:decimal", new List<object>[]{ RT.Axis( RT.Dot( c156 ),  c156, "child", "name", "RateApplicablePercent", "ram", null ) } );
                // The delegate is created on first use and stored in ojw, so later evaluations
                // reuse the same XFunc instead of allocating a new one.
                XFunc ixf158 = ojw ?? (ojw = new XFunc( nps.vhd ));
                // The string passed here is the variable name that RT.Var looks up in the filter
                // predicates further down; renaming it here without renaming those lookups breaks
                // the matching.
                return RT.ForEach(  isc156, rate,  c157, ixf158 );
            }
            
            /// <summary>
            /// Second step: binds "exempReasonText" to the whitespace-normalized ExemptionReason of
            /// the node in context, with "rate" already in scope, then continues in vhe.
            /// </summary>
            internal List<object> vhd(EvalContext c157 )
            {
                EvalContext isc157 = c157;
                string exempReasonText = "exempReasonText";
                // normalize-space trims and collapses internal whitespace, so "  Exempt   supply "
                // and "Exempt supply" bind the same value and compare equal to the normalized
                // reasons read from lines, allowances and charges.
                List<object> c158 = RT.Call( c157, "normalize-space", new List<object>[]{ RT.Axis( RT.Dot( c157 ),  c157, "child", "name", "ExemptionReason", "ram", null ) } );
                XFunc ixf159 = ojv ?? (ojv = new XFunc( nps.vhe ));
                return RT.ForEach(  isc157, exempReasonText,  c158, ixf159 );
            }
            
            /// <summary>
            /// Third step: binds "exempReasonCode" to the normalized ExemptionReasonCode of the
            /// node in context, then continues in vhf.
            /// </summary>
            internal List<object> vhe(EvalContext c158 )
            {
                EvalContext isc158 = c158;
                string exempReasonCode = "exempReasonCode";
                List<object> c159 = RT.Call( c158, "normalize-space", new List<object>[]{ RT.Axis( RT.Dot( c158 ),  c158, "child", "name", "ExemptionReasonCode", "ram", null ) } );
                XFunc ixf160 = oju ?? (oju = new XFunc( nps.vhf ));
                return RT.ForEach(  isc158, exempReasonCode,  c159, ixf160 );
            }
            
            /// <summary>
            /// Fourth step: binds "basisAmount" to the decimal BasisAmount of the node in context
            /// and continues in vhg, which needs rate, exempReasonText and exempReasonCode all in
            /// scope.
            /// </summary>
            internal List<object> vhf(EvalContext c159 )
            {
                EvalContext isc159 = c159;
                string basisAmount = "basisAmount";
                List<object> c160 = RT.Call( c159, "xs:decimal", new List<object>[]{ RT.Axis( RT.Dot( c159 ),  c159, "child", "name", "BasisAmount", "ram", null ) } );
                XFunc ixf161 = ojt ?? (ojt = new XFunc( nps.vhg ));
                return RT.ForEach(  isc159, basisAmount,  c160, ixf161 );
            }
            
            /// <summary>
            /// Binds "calculatedAmountBT131" to the rounded sum of LineTotalAmount over invoice
            /// lines that pass vhh and whose line settlement passes vhi, then continues in vhl.
            /// </summary>
            internal List<object> vhg(EvalContext c160 )
            {
                EvalContext isc160 = c160;
                string calculatedAmountBT131 = "calculatedAmountBT131";
                string div = "div";
                string round = "round";
                // The path starts at the document root and goes through CrossIndustryInvoice and
                // SupplyChainTradeTransaction. vhh filters line items, vhi filters each
                // SpecifiedLineTradeSettlement, and vhk maps each monetary summation to its
                // decimal LineTotalAmount before the sum. Rounding example: a sum of 123.456
                // becomes 12345.6 after * 100, 12346 after round, and 123.46 after div 100.
                List<object> c161 = RT.Call( c160, "xs:decimal", new List<object>[]{ RT.Arith( div,  RT.Call( c160, round, new List<object>[]{ RT.Arith( "*",  RT.Call( c160, "sum", new List<object>[]{ RT.FilterStep( RT.Axis( RT.Axis( RT.Axis( RT.Axis( RT.Axis( RT.Root( c160 ),  c160, "child", "name", "CrossIndustryInvoice", "rsm", null ),  c160, "child", "name", "SupplyChainTradeTransaction", "rsm", null ),  c160, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[]{ oit ?? (oit = new XFunc( nps.vhh )) } ), c160, "child", "name", "SpecifiedLineTradeSettlement", "ram", new XFunc[]{ oiv ?? (oiv = new XFunc( nps.vhi )) } ), c160, "child", "name", "SpecifiedTradeSettlementLineMonetarySummation", "ram", null ), c160, oiw ?? (oiw = new XFunc( nps.vhk )), null ) } ), RT.I( 100m ) ) } ), RT.I( 100m ) ) } );
                // The continuation vhl runs inside this binding, so the allowance, charge and
                // count steps still see rate, code and text.
                XFunc ixf162 = ojs ?? (ojs = new XFunc( nps.vhl ));
                return RT.ForEach(  isc160,  calculatedAmountBT131,  c161, ixf162 );
            }
            
            /// <summary>
            /// Line-item predicate used by vhg: keeps a line when its
            /// AssociatedDocumentLineDocument has no LineStatusReasonCode, or when that code equals
            /// "DETAIL".
            /// </summary>
            internal List<object> vhh(EvalContext c167 )
            {
                // The not(...) branch covers lines with no status code at all. The "=" branch is a
                // general comparison, true if any LineStatusReasonCode equals "DETAIL". Lines with
                // any other status code drop out of the sum.
                bool activeLine = RT.EBV( RT.Call( c167, "not", new List<object>[]{ RT.Axis( RT.Axis( RT.Dot( c167 ), c167, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c167, "child", "name", "LineStatusReasonCode", "ram", null ) } ) ) ||
                    RT.EBV( RT.Cmp( "=",  false, RT.Axis( RT.Axis( RT.Dot( c167 ), c167, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c167, "child", "name", "LineStatusReasonCode", "ram", null ), RT.S( "DETAIL" ) ) );
                return RT.B( activeLine );
            }
            
            /// <summary>
            /// Settlement predicate used by vhg: true only when the line's ApplicableTradeTax has
            /// category "K" and the same rate, normalized reason code and normalized reason text as
            /// the bindings made in vhc, vhd and vhe.
            /// </summary>
            internal List<object> vhi(EvalContext c168 )
            {
                // vhj turns each ApplicableTradeTax into its decimal rate so it is compared
                // numerically with $rate; RT.Var only finds "rate" because vhi is evaluated inside
                // the vhc binding.
                bool matchesRate = RT.EBV( RT.Cmp( "=",  false, RT.Axis( RT.Axis( RT.Dot( c168 ), c168, "child", "name", "ApplicableTradeTax", "ram", null), c168, "child", "name", "CategoryCode", "ram", null ), RT.S( "K" ) ) ) &&
                    RT.EBV( RT.Cmp( "=",  false, RT.FilterStep( RT.Axis( RT.Dot( c168 ), c168, "child", "name", "ApplicableTradeTax", "ram", null), c168,  oiu ?? (oiu = new XFunc( nps.vhj )), null ), RT.Var( c168, "rate" ) ) );
                // The tests are joined with &&, so once an earlier one fails the remaining
                // comparisons are not evaluated and the result stays false.
                bool matchesCode = RT.EBV( RT.B( matchesRate ) ) &&
                    RT.EBV( RT.Cmp( "=",  false, RT.Call( c168, "normalize-space", new List<object>[]{ RT.Axis( RT.Axis( RT.Dot( c168 ), c168, "child", "name", "ApplicableTradeTax", "ram", null), c168, "child", "name", "ExemptionReasonCode", "ram", null) } ), RT.Var( c168, "exempReasonCode" ) ) );
                // Both sides of this comparison are normalized, so whitespace differences in the
                // reason text do not prevent a match.
                bool matchesText = RT.EBV( RT.B( matchesCode ) ) &&
                    RT.EBV( RT.Cmp( "=",  false, RT.Call( c168, "normalize-space", new List<object>[]{ RT.Axis( RT.Axis( RT.Dot( c168 ), c168, "child", "name", "ApplicableTradeTax", "ram", null), c168, "child", "name", "ExemptionReason", "ram", null) } ), RT.Var( c168, "exempReasonText" ) ) );
                return RT.B( matchesText );
            }
            
            /// <summary>
            /// Maps an ApplicableTradeTax node to its decimal RateApplicablePercent for the rate
            /// comparison in vhi.
            /// </summary>
            internal List<object> vhj(EvalContext c169 )
            {
                return
                    RT.Call( c169, "xs:decimal", new List<object>[]{ RT.Axis( RT.Dot( c169 ),  c169, "child", "name", "RateApplicablePercent", "ram", null ) } )
                ;
            }
            
            /// <summary>
            /// Maps a line's monetary summation to its decimal LineTotalAmount, the value summed in
            /// vhg.
            /// </summary>
            internal List<object> vhk(EvalContext c170 )
            {
                return
                    RT.Call( c170, "xs:decimal", new List<object>[]{ RT.Axis( RT.Dot( c170 ),  c170, "child", "name", "LineTotalAmount", "ram", null ) } )
                ;
            }
            
            /// <summary>
            /// Binds "allowancesAmountBT92" to the rounded sum of ActualAmount over header-level
            /// SpecifiedTradeAllowanceCharge entries passing vhm, then continues in vhp.
            /// </summary>
            internal List<object> vhl(EvalContext c161 )
            {
                EvalContext isc161 = c161;
                string allowancesAmountBT92 = "allowancesAmountBT92";
                string div = "div";
                string round = "round";
                // Same root path and two-decimal rounding as vhg, but read under
                // ApplicableHeaderTradeSettlement; vho supplies each entry's decimal ActualAmount.
                List<object> c162 = RT.Call( c161, "xs:decimal", new List<object>[]{ RT.Arith( div,  RT.Call( c161, round, new List<object>[]{ RT.Arith( "*",  RT.Call( c161, "sum", new List<object>[]{ RT.FilterStep( RT.Axis( RT.Axis( RT.Axis( RT.Axis( RT.Root( c161 ),  c161, "child", "name", "CrossIndustryInvoice", "rsm", null ),  c161, "child", "name", "SupplyChainTradeTransaction", "rsm", null ),  c161, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null ), c161, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{ oiy ?? (oiy = new XFunc( nps.vhm )) } ), c161, oiz ?? (oiz = new XFunc( nps.vho )), null ) } ), RT.I( 100m ) ) } ), RT.I( 100m ) ) } );
                XFunc ixf163 = ojr ?? (ojr = new XFunc( nps.vhp ));
                return RT.ForEach(  isc161,  allowancesAmountBT92,  c162, ixf163 );
            }
            
            /// <summary>
            /// Allowance predicate: requires ChargeIndicator/Indicator equal to false(), category
            /// "K", and rate, code and text matching the bindings, tested in that order.
            /// </summary>
            internal List<object> vhm(EvalContext c162 )
            {
                // Entries whose Indicator equals true() fail here and are summed by vhp through
                // vhq instead.
                bool matchesCategory = RT.EBV( RT.Cmp( "=",  false, RT.Axis( RT.Axis( RT.Dot( c162 ), c162, "child", "name", "ChargeIndicator", "ram", null), c162, "child", "name", "Indicator", "udt", null ), RT.Call( c162, "false", new List<object>[0] ) ) ) &&
                    RT.EBV( RT.Cmp( "=",  false, RT.Axis( RT.Axis( RT.Dot( c162 ), c162, "child", "name", "CategoryTradeTax", "ram", null), c162, "child", "name", "CategoryCode", "ram", null ), RT.S( "K" ) ) );
                // vhn reads each CategoryTradeTax rate as a decimal so the comparison with $rate
                // is numeric.
                bool matchesRate = RT.EBV( RT.B( matchesCategory ) ) &&
                    RT.EBV( RT.Cmp( "=",  false, RT.FilterStep( RT.Axis( RT.Dot( c162 ), c162, "child", "name", "CategoryTradeTax", "ram", null), c162,  oix ?? (oix = new XFunc( nps.vhn )), null ), RT.Var( c162, "rate" ) ) );
                bool matchesCode = RT.EBV( RT.B( matchesRate ) ) &&
                    RT.EBV( RT.Cmp( "=",  false, RT.Call( c162, "normalize-space", new List<object>[]{ RT.Axis( RT.Axis( RT.Dot( c162 ), c162, "child", "name", "CategoryTradeTax", "ram", null), c162, "child", "name", "ExemptionReasonCode", "ram", null) } ), RT.Var( c162, "exempReasonCode" ) ) );
                bool matchesText = RT.EBV( RT.B( matchesCode ) ) &&
                    RT.EBV( RT.Cmp( "=",  false, RT.Call( c162, "normalize-space", new List<object>[]{ RT.Axis( RT.Axis( RT.Dot( c162 ), c162, "child", "name", "CategoryTradeTax", "ram", null), c162, "child", "name", "ExemptionReason", "ram", null) } ), RT.Var( c162, "exempReasonText" ) ) );
                return RT.B( matchesText );
            }
            
            /// <summary>
            /// Decimal rate of an allowance's CategoryTradeTax, compared with $rate in vhm.
            /// </summary>
            internal List<object> vhn(EvalContext c172 )
            {
                return
                    RT.Call( c172, "xs:decimal", new List<object>[]{ RT.Axis( RT.Dot( c172 ),  c172, "child", "name", "RateApplicablePercent", "ram", null ) } )
                ;
            }
            
            /// <summary>
            /// Decimal ActualAmount of an allowance that passed vhm, summed in vhl.
            /// </summary>
            internal List<object> vho(EvalContext c173 )
            {
                return
                    RT.Call( c173, "xs:decimal", new List<object>[]{ RT.Axis( RT.Dot( c173 ),  c173, "child", "name", "ActualAmount", "ram", null ) } )
                ;
            }
            
            /// <summary>
            /// Binds "chargesAmountBT99" to the rounded sum of ActualAmount over header
            /// SpecifiedTradeAllowanceCharge entries passing vhq, then continues in vht.
            /// </summary>
            internal List<object> vhp(EvalContext c163 )
            {
                EvalContext isc163 = c163;
                string chargesAmountBT99 = "chargesAmountBT99";
                string div = "div";
                string round = "round";
                // Same shape as the allowance sum in vhl; only the predicate differs, so the
                // indicator value decides which of the two sums an entry feeds.
                List<object> c164 = RT.Call( c163, "xs:decimal", new List<object>[]{ RT.Arith( div,  RT.Call( c163, round, new List<object>[]{ RT.Arith( "*",  RT.Call( c163, "sum", new List<object>[]{ RT.FilterStep( RT.Axis( RT.Axis( RT.Axis( RT.Axis( RT.Root( c163 ),  c163, "child", "name", "CrossIndustryInvoice", "rsm", null ),  c163, "child", "name", "SupplyChainTradeTransaction", "rsm", null ),  c163, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null ), c163, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{ ojb ?? (ojb = new XFunc( nps.vhq )) } ), c163, ojc ?? (ojc = new XFunc( nps.vhs )), null ) } ), RT.I( 100m ) ) } ), RT.I( 100m ) ) } );
                XFunc ixf165 = ojq ?? (ojq = new XFunc( nps.vht ));
                return RT.ForEach(  isc163,  chargesAmountBT99,  c164, ixf165 );
            }
            
            /// <summary>
            /// Charge predicate: applies the same tests as vhm, except that the indicator must
            /// equal true().
            /// </summary>
            internal List<object> vhq(EvalContext c164 )
            {
                bool matchesCategory = RT.EBV( RT.Cmp( "=",  false, RT.Axis( RT.Axis( RT.Dot( c164 ), c164, "child", "name", "ChargeIndicator", "ram", null), c164, "child", "name", "Indicator", "udt", null ), RT.Call( c164, "true", new List<object>[0] ) ) ) &&
                    RT.EBV( RT.Cmp( "=",  false, RT.Axis( RT.Axis( RT.Dot( c164 ), c164, "child", "name", "CategoryTradeTax", "ram", null), c164, "child", "name", "CategoryCode", "ram", null ), RT.S( "K" ) ) );
                bool matchesRate = RT.EBV( RT.B( matchesCategory ) ) &&
                    RT.EBV( RT.Cmp( "=",  false, RT.FilterStep( RT.Axis( RT.Dot( c164 ), c164, "child", "name", "CategoryTradeTax", "ram", null), c164,  oja ?? (oja = new XFunc( nps.vhr )), null ), RT.Var( c164, "rate" ) ) );
                bool matchesCode = RT.EBV( RT.B( matchesRate ) ) &&
                    RT.EBV( RT.Cmp( "=",  false, RT.Call( c164, "normalize-space", new List<object>[]{ RT.Axis( RT.Axis( RT.Dot( c164 ), c164, "child", "name", "CategoryTradeTax", "ram", null), c164, "child", "name", "ExemptionReasonCode", "ram", null) } ), RT.Var( c164, "exempReasonCode" ) ) );
                bool matchesText = RT.EBV( RT.B( matchesCode ) ) &&
                    RT.EBV( RT.Cmp( "=",  false, RT.Call( c164, "normalize-space", new List<object>[]{ RT.Axis( RT.Axis( RT.Dot( c164 ), c164, "child", "name", "CategoryTradeTax", "ram", null), c164, "child", "name", "ExemptionReason", "ram", null) } ), RT.Var( c164, "exempReasonText" ) ) );
                return RT.B( matchesText );
            }
            
            /// <summary>
            /// Decimal rate of a charge's CategoryTradeTax, compared with $rate in vhq.
            /// </summary>
            internal List<object> vhr(EvalContext c174 )
            {
                return
                    RT.Call( c174, "xs:decimal", new List<object>[]{ RT.Axis( RT.Dot( c174 ),  c174, "child", "name", "RateApplicablePercent", "ram", null ) } )
                ;
            }
            
            /// <summary>
            /// Decimal ActualAmount of a charge that passed vhq, summed in vhp.
            /// </summary>
            internal List<object> vhs(EvalContext c175 )
            {
                return
                    RT.Call( c175, "xs:decimal", new List<object>[]{ RT.Axis( RT.Dot( c175 ),  c175, "child", "name", "ActualAmount", "ram", null ) } )
                ;
            }
            
            /// <summary>
            /// Binds "nbLineItems" to the number of invoice lines passing vhu, cast to decimal,
            /// then continues in vhw.
            /// </summary>
            internal List<object> vht(EvalContext c165 )
            {
                EvalContext isc165 = c165;
                string nbLineItems = "nbLineItems";
                string count = "count";
                // Unlike vhg, the whole test sits in one predicate on the line item, which walks
                // SpecifiedLineTradeSettlement itself. count yields an integer, and the xs:decimal
                // cast gives the binding a decimal type.
                List<object> c166 = RT.Call( c165, "xs:decimal", new List<object>[]{ RT.Call( c165, count, new List<object>[]{ RT.Axis( RT.Axis( RT.Axis( RT.Root( c165 ),  c165, "child", "name", "CrossIndustryInvoice", "rsm", null ),  c165, "child", "name", "SupplyChainTradeTransaction", "rsm", null ),  c165, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", new XFunc[]{ oje ?? (oje = new XFunc( nps.vhu )) } ) } ) } );
                XFunc ixf167 = ojp ?? (ojp = new XFunc( nps.vhw ));
                return RT.ForEach(  isc165,  nbLineItems,  c166, ixf167 );
            }
            
            /// <summary>
            /// Line-count predicate: combines the active-line test from vhh with the category,
            /// rate, code and text tests that vhi applies to the settlement.
            /// </summary>
            internal List<object> vhu(EvalContext c169 )
            {
                // Same rule as vhh: a line is kept when it has no LineStatusReasonCode or has one
                // equal to "DETAIL".
                bool activeLine = RT.EBV( RT.Call( c169, "not", new List<object>[]{ RT.Axis( RT.Axis( RT.Dot( c169 ), c169, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c169, "child", "name", "LineStatusReasonCode", "ram", null ) } ) ) ||
                    RT.EBV( RT.Cmp( "=",  false, RT.Axis( RT.Axis( RT.Dot( c169 ), c169, "child", "name", "AssociatedDocumentLineDocument", "ram", null), c169, "child", "name", "LineStatusReasonCode", "ram", null ), RT.S( "DETAIL" ) ) );
                // From here each test reaches SpecifiedLineTradeSettlement/ApplicableTradeTax from
                // the line item, because the context here is the line itself.
                bool matchesCategory = RT.EBV( RT.B( activeLine ) ) &&
                    RT.EBV( RT.Cmp( "=",  false, RT.Axis( RT.Axis( RT.Axis( RT.Dot( c169 ), c169, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c169, "child", "name", "ApplicableTradeTax", "ram", null), c169, "child", "name", "CategoryCode", "ram", null ), RT.S( "K" ) ) );
                bool matchesRate = RT.EBV( RT.B( matchesCategory ) ) &&
                    RT.EBV( RT.Cmp( "=",  false, RT.FilterStep( RT.Axis( RT.Axis( RT.Dot( c169 ), c169, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c169, "child", "name", "ApplicableTradeTax", "ram", null), c169,  ojd ?? (ojd = new XFunc( nps.vhv )), null ), RT.Var( c169, "rate" ) ) );
                bool matchesCode = RT.EBV( RT.B( matchesRate ) ) &&
                    RT.EBV( RT.Cmp( "=",  false, RT.Call( c169, "normalize-space", new List<object>[]{ RT.Axis( RT.Axis( RT.Axis( RT.Dot( c169 ), c169, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c169, "child", "name", "ApplicableTradeTax", "ram", null), c169, "child", "name", "ExemptionReasonCode", "ram", null) } ), RT.Var( c169, "exempReasonCode" ) ) );
                bool matchesText = RT.EBV( RT.B( matchesCode ) ) &&
                    RT.EBV( RT.Cmp( "=",  false, RT.Call( c169, "normalize-space", new List<object>[]{ RT.Axis( RT.Axis( RT.Axis( RT.Dot( c169 ), c169, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c169, "child", "name", "ApplicableTradeTax", "ram", null), c169, "child", "name", "ExemptionReason", "ram", null) } ), RT.Var( c169, "exempReasonText" ) ) );
                return RT.B( matchesText );
            }
            
            /// <summary>
            /// Decimal rate of a line's ApplicableTradeTax, compared with $rate in vhu.
            /// </summary>
            internal List<object> vhv(EvalContext c170 )
            {
                return
                    RT.Call( c170, "xs:decimal", new List<object>[]{ RT.Axis( RT.Dot( c170 ),  c170, "child", "name", "RateApplicablePercent", "ram", null ) } )
                ;
            }
            
            /// <summary>
            /// Binds "nbAllowancesOrCharges" to the number of header allowance/charge entries
            /// passing vhx, then continues in vhz.
            /// </summary>
            internal List<object> vhw(EvalContext c166 )
            {
                EvalContext isc166 = c166;
                string nbAllowancesOrCharges = "nbAllowancesOrCharges";
                string count = "count";
                // Walks the same header path as vhl and vhp, but counts entries instead of summing
                // amounts.
                List<object> c167 = RT.Call( c166, "xs:decimal", new List<object>[]{ RT.Call( c166, count, new List<object>[]{ RT.Axis( RT.Axis( RT.Axis( RT.Axis( RT.Root( c166 ),  c166, "child", "name", "CrossIndustryInvoice", "rsm", null ),  c166, "child", "name", "SupplyChainTradeTransaction", "rsm", null ),  c166, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null ),  c166, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", new XFunc[]{ ojg ?? (ojg = new XFunc( nps.vhx )) } ) } ) } );
                XFunc ixf168 = ojo ?? (ojo = new XFunc( nps.vhz ));
                return RT.ForEach(  isc166,  nbAllowancesOrCharges,  c167, ixf168 );
            }
            
            /// <summary>
            /// Count predicate: applies the same category, rate, code and text tests as vhm and
            /// vhq, but has no ChargeIndicator test, so allowances and charges are both counted.
            /// </summary>
            internal List<object> vhx(EvalContext c175 )
            {
                // The variable matchesRate also carries the category test, because both conditions
                // are joined here.
                bool matchesRate = RT.EBV( RT.Cmp( "=",  false, RT.Axis( RT.Axis( RT.Dot( c175 ), c175, "child", "name", "CategoryTradeTax", "ram", null), c175, "child", "name", "CategoryCode", "ram", null ), RT.S( "K" ) ) ) &&
                    RT.EBV( RT.Cmp( "=",  false, RT.FilterStep( RT.Axis( RT.Dot( c175 ), c175, "child", "name", "CategoryTradeTax", "ram", null), c175,  ojf ?? (ojf = new XFunc( nps.vhy )), null ), RT.Var( c175, "rate" ) ) );
                bool matchesCode = RT.EBV( RT.B( matchesRate ) ) &&
                    RT.EBV( RT.Cmp( "=",  false, RT.Call( c175, "normalize-space", new List<object>[]{ RT.Axis( RT.Axis( RT.Dot( c175 ), c175, "child", "name", "CategoryTradeTax", "ram", null), c175, "child", "name", "ExemptionReasonCode", "ram", null) } ), RT.Var( c175, "exempReasonCode" ) ) );
                bool matchesText = RT.EBV( RT.B( matchesCode ) ) &&
                    RT.EBV( RT.Cmp( "=",  false, RT.Call( c175, "normalize-space", new List<object>[]{ RT.Axis( RT.Axis( RT.Dot( c175 ), c175, "child", "name", "CategoryTradeTax", "ram", null), c175, "child", "name", "ExemptionReason", "ram", null) } ), RT.Var( c175, "exempReasonText" ) ) );
                return RT.B( matchesText );
            }
            
            /// <summary>
            /// Decimal rate of an entry's CategoryTradeTax, compared with $rate in vhx.
            /// </summary>
            internal List<object> vhy(EvalContext c176 )
            {
                return
                    RT.Call( c176, "xs:decimal", new List<object>[]{ RT.Axis( RT.Dot( c176 ),  c176, "child", "name", "RateApplicablePercent", "ram", null ) } )
                ;
            }
            
            /// <summary>
            /// Binds "logisticChargeAmount" to the rounded sum over header
            /// SpecifiedLogisticsServiceCharge entries filtered by via and mapped by vic, then
            /// continues in vid.
            /// </summary>
            internal List<object> vhz(EvalContext c170 )
            {
                EvalContext isc170 = c170;
                string logisticChargeAmount = "logisticChargeAmount";
                string div = "div";
                string round = "round";
                // Follows the same root path and round(x * 100) div 100 pattern as the other sums,
                // reading logistics service charges instead of allowance/charge entries.
                List<object> c171 = RT.Call( c170, "xs:decimal", new List<object>[]{ RT.Arith( div,  RT.Call( c170, round, new List<object>[]{ RT.Arith( "*",  RT.Call( c170, "sum", new List<object>[]{ RT.FilterStep( RT.Axis( RT.Axis( RT.Axis( RT.Axis( RT.Root( c170 ),  c170, "child", "name", "CrossIndustryInvoice", "rsm", null ),  c170, "child", "name", "SupplyChainTradeTransaction", "rsm", null ),  c170, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null ), c170, "child", "name", "SpecifiedLogisticsServiceCharge", "ram", new XFunc[]{ oji ?? (oji = new XFunc( nps.via )) } ), c170, ojj ?? (ojj = new XFunc( nps.vic )), null ) } ), RT.I( 100m ) ) } ), RT.I( 100m ) ) } );
                // Like every continuation in the chain, vid runs inside all bindings made so far,
                // from rate through logisticChargeAmount.
                XFunc ixf172 = ojn ?? (ojn = new XFunc( nps.vid ));
                return RT.ForEach(  isc170,  logisticChargeAmount,  c171, ixf172 );
            }
        }
    }
}
