/*
 * Compiled XPath-style expressions that check the settlement block of each invoice line in a Cross
 * Industry Invoice document. Each method takes an EvalContext and returns a sequence as
 * List<object>. Selector methods start at the document root and step through CrossIndustryInvoice,
 * SupplyChainTradeTransaction, IncludedSupplyChainTradeLineItem and SpecifiedLineTradeSettlement
 * to pick the nodes under test. Shorter methods are then evaluated with one of those nodes as the
 * context item. Code-list checks look up a context variable named codeValueN in
 * FACTUR-X_BASIC_codedb.xml. The predicates passed to RT.Axis are wrapped in XFunc delegates that
 * are created on first use and kept in fields for reuse.
 */
using System;
using System.Collections.Generic;


namespace AlviNia.Validation.Rules {

internal partial class FX_BASIC : CompiledRuleSet {

    internal sealed partial class fq {
        /// <summary>
        /// Selects every BasisAmount under ApplicableTradeTax in the settlement of every line item,
        /// across all lines at once because the path starts at the root. Each step matches by local
        /// name and namespace prefix and has no predicate (null). The union with an empty sequence
        /// leaves the selected nodes as the result, and the result is empty when the invoice has no
        /// such element.
        /// </summary>
        internal List<object> nlz(EvalContext c1254) {
            return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1254), c1254,
                "child", "name", "CrossIndustryInvoice", "rsm", null), c1254, "child", "name", "SupplyChainTradeTransaction"
                , "rsm", null), c1254, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1254, "child", 
                "name", "SpecifiedLineTradeSettlement", "ram", null), c1254, "child", "name", "ApplicableTradeTax", "ram", 
                null), c1254, "child", "name", "BasisAmount", "ram", null), RT.Empty()});
        }

        /// <summary>
        /// The assertion paired with the selector above calls the XPath function true(), so any
        /// selected node passes. The check only fixes which nodes are visited.
        /// </summary>
        internal List<object> nma(EvalContext c1255) {
            return RT.Call(c1255, "true", new List<object>[0]);
        }

        internal List<object> nmb(EvalContext c1256) {
            return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1256), c1256,
                "child", "name", "CrossIndustryInvoice", "rsm", null), c1256, "child", "name", "SupplyChainTradeTransaction"
                , "rsm", null), c1256, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1256, "child", 
                "name", "SpecifiedLineTradeSettlement", "ram", null), c1256, "child", "name", "ApplicableTradeTax", "ram", 
                null), c1256, "child", "name", "CalculatedAmount", "ram", null), RT.Empty()});
        }

        internal List<object> nmc(EvalContext c1257) {
            return RT.Call(c1257, "true", new List<object>[0]);
        }

        /// <summary>
        /// Selects the line-level tax CategoryCode elements. Their value reaches the code-list
        /// check below through the variable codeValue8.
        /// </summary>
        internal List<object> nmd(EvalContext c1258) {
            return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1258), c1258,
                "child", "name", "CrossIndustryInvoice", "rsm", null), c1258, "child", "name", "SupplyChainTradeTransaction"
                , "rsm", null), c1258, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1258, "child", 
                "name", "SpecifiedLineTradeSettlement", "ram", null), c1258, "child", "name", "ApplicableTradeTax", "ram", 
                null), c1258, "child", "name", "CategoryCode", "ram", null), RT.Empty()});
        }

        /// <summary>
        /// Yields the current context item unchanged. It is the value expression that supplies a
        /// node's own content, which is presumably how codeValue8 is filled.
        /// </summary>
        internal List<object> nme(EvalContext c1259) {
            return RT.Dot(c1259);
        }

        /// <summary>
        /// Code-list membership test for codeValue8. An empty value passes. Otherwise the test
        /// passes only if the code database has a cl element with id 8 that contains an enumeration
        /// whose value attribute equals the variable.
        /// </summary>
        internal List<object> nmf(EvalContext c1260) {
            bool result = true;
            // string-length(codeValue8) = 0 short-circuits to true, so absent or blank codes are
            // not checked here and the code database is never loaded for them.
            if (!RT.EBV(RT.Cmp("=", false, RT.Call(c1260, "string-length", new List<object>[] {RT.Var(c1260, "codeValue8"
                )}), RT.I(0m)))) {
                // document() loads the code database by relative name. The codedb root is reached
                // through a child step with an empty prefix, meaning an element with no namespace.
                List<object> codeDb = RT.Axis(RT.Filter(RT.Call(c1260, "document", new List<object>[] {RT.S(
                    "FACTUR-X_BASIC_codedb.xml")}), c1260, null), c1260, "child", "name", "codedb", "", null);
                // The predicate delegate is built on first call and cached, so repeated
                // evaluations across many line items reuse one XFunc instance.
                if (llw == null) {
                    llw = new XFunc(jpd.nmg);
                }
                // Keeps only the cl elements whose id attribute equals 8 (nmg). A database with no
                // matching list yields an empty sequence here, so the check below fails.
                List<object> codeList = RT.Axis(codeDb, c1260, "child", "name", "cl", "", new XFunc[] {llw});
                if (llx == null) {
                    llx = new XFunc(jpd.nmh);
                }
                // The effective boolean value of a node sequence is true when at least one node
                // exists. For example, a code "X" passes only if some matching cl holds
                // <enumeration value="X">.
                result = RT.EBV(RT.Axis(codeList, c1260, "child", "name", "enumeration", "", new XFunc[] {llx}));
            }
            return RT.B(result);
        }

        /// <summary>
        /// Predicate for cl elements: compares the id attribute with the integer 8. An element
        /// without id gives an empty sequence and does not match.
        /// </summary>
        internal List<object> nmg(EvalContext c1261) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c1261), c1261, "attribute", "name", "id", "", null), RT.I(8m));
        }

        /// <summary>
        /// Predicate for enumeration elements: compares the value attribute with the string held in
        /// codeValue8, so the variable must be bound in the context.
        /// </summary>
        internal List<object> nmh(EvalContext c1262) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c1262), c1262, "attribute", "name", "value", "", null), RT.Var(
                c1262, "codeValue8"));
        }

        internal List<object> nmi(EvalContext c1263) {
            return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1263), c1263,
                "child", "name", "CrossIndustryInvoice", "rsm", null), c1263, "child", "name", "SupplyChainTradeTransaction"
                , "rsm", null), c1263, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1263, "child", 
                "name", "SpecifiedLineTradeSettlement", "ram", null), c1263, "child", "name", "ApplicableTradeTax", "ram", 
                null), c1263, "child", "name", "DueDateTypeCode", "ram", null), RT.Empty()});
        }

        internal List<object> nmj(EvalContext c1264) {
            return RT.Call(c1264, "true", new List<object>[0]);
        }

        internal List<object> nmk(EvalContext c1265) {
            return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1265), c1265,
                "child", "name", "CrossIndustryInvoice", "rsm", null), c1265, "child", "name", "SupplyChainTradeTransaction"
                , "rsm", null), c1265, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1265, "child", 
                "name", "SpecifiedLineTradeSettlement", "ram", null), c1265, "child", "name", "ApplicableTradeTax", "ram", 
                null), c1265, "child", "name", "ExemptionReason", "ram", null), RT.Empty()});
        }

        internal List<object> nml(EvalContext c1266) {
            return RT.Call(c1266, "true", new List<object>[0]);
        }

        internal List<object> nmm(EvalContext c1267) {
            return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1267), c1267,
                "child", "name", "CrossIndustryInvoice", "rsm", null), c1267, "child", "name", "SupplyChainTradeTransaction"
                , "rsm", null), c1267, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1267, "child", 
                "name", "SpecifiedLineTradeSettlement", "ram", null), c1267, "child", "name", "ApplicableTradeTax", "ram", 
                null), c1267, "child", "name", "ExemptionReasonCode", "ram", null), RT.Empty()});
        }

        internal List<object> nmn(EvalContext c1268) {
            return RT.Call(c1268, "true", new List<object>[0]);
        }

        /// <summary>
        /// Selects the line-level tax TypeCode elements. They feed the code-list check against list
        /// 7 through codeValue7.
        /// </summary>
        internal List<object> nmo(EvalContext c1269) {
            return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1269), c1269,
                "child", "name", "CrossIndustryInvoice", "rsm", null), c1269, "child", "name", "SupplyChainTradeTransaction"
                , "rsm", null), c1269, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1269, "child", 
                "name", "SpecifiedLineTradeSettlement", "ram", null), c1269, "child", "name", "ApplicableTradeTax", "ram", 
                null), c1269, "child", "name", "TypeCode", "ram", null), RT.Empty()});
        }

        /// <summary>
        /// Returns the context item itself as the value checked for TypeCode.
        /// </summary>
        internal List<object> nmp(EvalContext c1270) {
            return RT.Dot(c1270);
        }

        /// <summary>
        /// Same membership logic as the codeValue8 check, but for codeValue7 against the cl element
        /// with id 7. An empty string passes, and a non-empty one needs a matching enumeration.
        /// </summary>
        internal List<object> nmq(EvalContext c1271) {
            bool result = true;
            if (!RT.EBV(RT.Cmp("=", false, RT.Call(c1271, "string-length", new List<object>[] {RT.Var(c1271, "codeValue7"
                )}), RT.I(0m)))) {
                List<object> codeDb = RT.Axis(RT.Filter(RT.Call(c1271, "document", new List<object>[] {RT.S(
                    "FACTUR-X_BASIC_codedb.xml")}), c1271, null), c1271, "child", "name", "codedb", "", null);
                if (lmh == null) {
                    lmh = new XFunc(jpd.nmr);
                }
                List<object> codeList = RT.Axis(codeDb, c1271, "child", "name", "cl", "", new XFunc[] {lmh});
                if (lmi == null) {
                    lmi = new XFunc(jpd.nms);
                }
                result = RT.EBV(RT.Axis(codeList, c1271, "child", "name", "enumeration", "", new XFunc[] {lmi}));
            }
            return RT.B(result);
        }

        /// <summary>
        /// Matches cl elements whose id attribute equals 7.
        /// </summary>
        internal List<object> nmr(EvalContext c1272) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c1272), c1272, "attribute", "name", "id", "", null), RT.I(7m));
        }

        /// <summary>
        /// Matches enumeration entries whose value attribute equals codeValue7.
        /// </summary>
        internal List<object> nms(EvalContext c1273) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c1273), c1273, "attribute", "name", "value", "", null), RT.Var(
                c1273, "codeValue7"));
        }

        /// <summary>
        /// Selects the DateTimeString under the line billing period's EndDateTime. This step uses
        /// the udt prefix, unlike the ram steps before it.
        /// </summary>
        internal List<object> nmt(EvalContext c1274) {
            return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1274), 
                c1274, "child", "name", "CrossIndustryInvoice", "rsm", null), c1274, "child", "name", 
                "SupplyChainTradeTransaction", "rsm", null), c1274, "child", "name", "IncludedSupplyChainTradeLineItem", 
                "ram", null), c1274, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c1274, "child", "name", 
                "BillingSpecifiedPeriod", "ram", null), c1274, "child", "name", "EndDateTime", "ram", null), c1274, "child", 
                "name", "DateTimeString", "udt", null), RT.Empty()});
        }

        /// <summary>
        /// Reads the format attribute of the date string. It yields an empty sequence when the
        /// attribute is absent.
        /// </summary>
        internal List<object> nmu(EvalContext c1275) {
            return RT.Axis(RT.Dot(c1275), c1275, "attribute", "name", "format", "", null);
        }

        internal List<object> nmv(EvalContext c1276) {
            return RT.Axis(RT.Dot(c1276), c1276, "attribute", "name", "format", "", null);
        }

        /// <summary>
        /// Validates codeValue3, the date format, against code list 3. With an empty value it
        /// returns true without opening the code database.
        /// </summary>
        internal List<object> nmw(EvalContext c1277) {
            bool result = true;
            if (!RT.EBV(RT.Cmp("=", false, RT.Call(c1277, "string-length", new List<object>[] {RT.Var(c1277, "codeValue3"
                )}), RT.I(0m)))) {
                List<object> codeDb = RT.Axis(RT.Filter(RT.Call(c1277, "document", new List<object>[] {RT.S(
                    "FACTUR-X_BASIC_codedb.xml")}), c1277, null), c1277, "child", "name", "codedb", "", null);
                if (lmn == null) {
                    lmn = new XFunc(jpd.nmx);
                }
                List<object> codeList = RT.Axis(codeDb, c1277, "child", "name", "cl", "", new XFunc[] {lmn});
                if (lmo == null) {
                    lmo = new XFunc(jpd.nmy);
                }
                result = RT.EBV(RT.Axis(codeList, c1277, "child", "name", "enumeration", "", new XFunc[] {lmo}));
            }
            return RT.B(result);
        }

        /// <summary>
        /// Matches cl elements whose id is 3, the list used by both date-format checks.
        /// </summary>
        internal List<object> nmx(EvalContext c1278) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c1278), c1278, "attribute", "name", "id", "", null), RT.I(3m));
        }

        internal List<object> nmy(EvalContext c1279) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c1279), c1279, "attribute", "name", "value", "", null), RT.Var(
                c1279, "codeValue3"));
        }

        /// <summary>
        /// Counterpart of the end-date selector for
        /// BillingSpecifiedPeriod/StartDateTime/DateTimeString.
        /// </summary>
        internal List<object> nmz(EvalContext c1280) {
            return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1280), 
                c1280, "child", "name", "CrossIndustryInvoice", "rsm", null), c1280, "child", "name", 
                "SupplyChainTradeTransaction", "rsm", null), c1280, "child", "name", "IncludedSupplyChainTradeLineItem", 
                "ram", null), c1280, "child", "name", "SpecifiedLineTradeSettlement", "ram", null), c1280, "child", "name", 
                "BillingSpecifiedPeriod", "ram", null), c1280, "child", "name", "StartDateTime", "ram", null), c1280, "child", 
                "name", "DateTimeString", "udt", null), RT.Empty()});
        }

        /// <summary>
        /// Returns the start date's format attribute, in the same way as for the end date.
        /// </summary>
        internal List<object> nna(EvalContext c1281) {
            return RT.Axis(RT.Dot(c1281), c1281, "attribute", "name", "format", "", null);
        }

        internal List<object> nnb(EvalContext c1282) {
            return RT.Axis(RT.Dot(c1282), c1282, "attribute", "name", "format", "", null);
        }

        /// <summary>
        /// Repeats the code list 3 lookup for the start date. It has its own cached delegates (lmt,
        /// lmu), separate from the end-date check.
        /// </summary>
        internal List<object> nnc(EvalContext c1283) {
            bool result = true;
            if (!RT.EBV(RT.Cmp("=", false, RT.Call(c1283, "string-length", new List<object>[] {RT.Var(c1283, "codeValue3"
                )}), RT.I(0m)))) {
                List<object> codeDb = RT.Axis(RT.Filter(RT.Call(c1283, "document", new List<object>[] {RT.S(
                    "FACTUR-X_BASIC_codedb.xml")}), c1283, null), c1283, "child", "name", "codedb", "", null);
                if (lmt == null) {
                    lmt = new XFunc(jpd.nnd);
                }
                List<object> codeList = RT.Axis(codeDb, c1283, "child", "name", "cl", "", new XFunc[] {lmt});
                if (lmu == null) {
                    lmu = new XFunc(jpd.nne);
                }
                result = RT.EBV(RT.Axis(codeList, c1283, "child", "name", "enumeration", "", new XFunc[] {lmu}));
            }
            return RT.B(result);
        }

        internal List<object> nnd(EvalContext c1284) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c1284), c1284, "attribute", "name", "id", "", null), RT.I(3m));
        }

        internal List<object> nne(EvalContext c1285) {
            return RT.Cmp("=", false, RT.Axis(RT.Dot(c1285), c1285, "attribute", "name", "value", "", null), RT.Var(
                c1285, "codeValue3"));
        }

        /// <summary>
        /// Selects line-level SpecifiedTradeAllowanceCharge elements whose
        /// ChargeIndicator/Indicator is neither "false" nor "true" (nng). These are the malformed
        /// entries that the paired check reports.
        /// </summary>
        internal List<object> nnf(EvalContext c1286) {
            List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1286), c1286, "child", "name", 
                "CrossIndustryInvoice", "rsm", null), c1286, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                c1286, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1286, "child", "name", 
                "SpecifiedLineTradeSettlement", "ram", null);
            // The predicate is bound once and reused for every later evaluation.
            if (lmw == null) {
                lmw = new XFunc(jpd.nng);
            }
            return RT.Union(new List<object>[] {RT.Axis(settlement, c1286, "child", "name", 
                "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {lmw}), RT.Empty()});
        }

        /// <summary>
        /// True when Indicator is neither "false" nor "true". For example, an Indicator of "1"
        /// gives not(false) and not(false), which selects the element. Under XPath general
        /// comparison, an element with no Indicator compares false on both sides and is also
        /// selected.
        /// </summary>
        internal List<object> nng(EvalContext c1287) {
            bool result = RT.EBV(RT.Call(c1287, "not", new List<object>[] {RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1287), 
                c1287, "child", "name", "ChargeIndicator", "ram", null), c1287, "child", "name", "Indicator", "udt", null), 
                RT.S("false"))}))
                && RT.EBV(RT.Call(c1287, "not", new List<object>[] {RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1287), 
                c1287, "child", "name", "ChargeIndicator", "ram", null), c1287, "child", "name", "Indicator", "udt", null), 
                RT.S("true"))}));
            return RT.B(result);
        }

        /// <summary>
        /// Always-true assertion over the allowance/charge selection above.
        /// </summary>
        internal List<object> nnh(EvalContext c1288) {
            return RT.Call(c1288, "true", new List<object>[0]);
        }

        /// <summary>
        /// Selects only the allowances, meaning the SpecifiedTradeAllowanceCharge elements whose
        /// indicator equals "false".
        /// </summary>
        internal List<object> nni(EvalContext c1289) {
            List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1289), c1289, "child", "name", 
                "CrossIndustryInvoice", "rsm", null), c1289, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                c1289, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1289, "child", "name", 
                "SpecifiedLineTradeSettlement", "ram", null);
            if (lmz == null) {
                lmz = new XFunc(jpd.nnj);
            }
            return RT.Union(new List<object>[] {RT.Axis(settlement, c1289, "child", "name", 
                "SpecifiedTradeAllowanceCharge", "ram", new XFunc[] {lmz}), RT.Empty()});
        }

        /// <summary>
        /// Allowance filter: Indicator = "false". Elements marked "true" or lacking the indicator
        /// are excluded.
        /// </summary>
        internal List<object> nnj(EvalContext c1290) {
            return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1290), c1290, "child", "name", "ChargeIndicator", "ram", null)
                , c1290, "child", "name", "Indicator", "udt", null), RT.S("false"));
        }

        /// <summary>
        /// Requires exactly one ChargeIndicator child in the context allowance/charge element. Zero
        /// or two children both fail.
        /// </summary>
        internal List<object> nnk(EvalContext c1291) {
            return RT.Cmp("=", false, RT.Call(c1291, "count", new List<object>[] {RT.Axis(RT.Dot(c1291), c1291, "child", 
                "name", "ChargeIndicator", "ram", null)}), RT.I(1m));
        }

        /// <summary>
        /// Requires exactly one ActualAmount child, counted the same way as the indicator.
        /// </summary>
        internal List<object> nnl(EvalContext c1292) {
            return RT.Cmp("=", false, RT.Call(c1292, "count", new List<object>[] {RT.Axis(RT.Dot(c1292), c1292, "child", 
                "name", "ActualAmount", "ram", null)}), RT.I(1m));
        }

        /// <summary>
        /// Selects the ActualAmount of each line-level allowance. Charges are left out by the
        /// "false" filter before the child step.
        /// </summary>
        internal List<object> nnm(EvalContext c1293) {
            List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1293), c1293, "child", "name", 
                "CrossIndustryInvoice", "rsm", null), c1293, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                c1293, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1293, "child", "name", 
                "SpecifiedLineTradeSettlement", "ram", null);
            if (lnd == null) {
                lnd = new XFunc(jpd.nnn);
            }
            // The filter runs on SpecifiedTradeAllowanceCharge before ActualAmount is taken, so
            // the amount of a charge is never selected.
            List<object> allowances = RT.Axis(settlement, c1293, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", 
                new XFunc[] {lnd});
            return RT.Union(new List<object>[] {RT.Axis(allowances, c1293, "child", "name", "ActualAmount", "ram", null), 
                RT.Empty()});
        }

        internal List<object> nnn(EvalContext c1294) {
            return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1294), c1294, "child", "name", "ChargeIndicator", "ram", null)
                , c1294, "child", "name", "Indicator", "udt", null), RT.S("false"));
        }

        /// <summary>
        /// Reads currencyID from the context amount. A missing attribute yields an empty sequence.
        /// </summary>
        internal List<object> nno(EvalContext c1295) {
            return RT.Axis(RT.Dot(c1295), c1295, "attribute", "name", "currencyID", "", null);
        }

        /// <summary>
        /// Selects the BasisAmount of each line-level allowance, using the same "false" filter as
        /// the ActualAmount selector.
        /// </summary>
        internal List<object> nnp(EvalContext c1296) {
            List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1296), c1296, "child", "name", 
                "CrossIndustryInvoice", "rsm", null), c1296, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                c1296, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1296, "child", "name", 
                "SpecifiedLineTradeSettlement", "ram", null);
            if (lng == null) {
                lng = new XFunc(jpd.nnq);
            }
            List<object> allowances = RT.Axis(settlement, c1296, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", 
                new XFunc[] {lng});
            return RT.Union(new List<object>[] {RT.Axis(allowances, c1296, "child", "name", "BasisAmount", "ram", null), 
                RT.Empty()});
        }

        internal List<object> nnq(EvalContext c1297) {
            return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1297), c1297, "child", "name", "ChargeIndicator", "ram", null)
                , c1297, "child", "name", "Indicator", "udt", null), RT.S("false"));
        }

        internal List<object> nnr(EvalContext c1298) {
            return RT.Call(c1298, "true", new List<object>[0]);
        }

        /// <summary>
        /// Selects CalculationPercent from line-level allowances only.
        /// </summary>
        internal List<object> nns(EvalContext c1299) {
            List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1299), c1299, "child", "name", 
                "CrossIndustryInvoice", "rsm", null), c1299, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                c1299, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1299, "child", "name", 
                "SpecifiedLineTradeSettlement", "ram", null);
            if (lnj == null) {
                lnj = new XFunc(jpd.nnt);
            }
            List<object> allowances = RT.Axis(settlement, c1299, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", 
                new XFunc[] {lnj});
            return RT.Union(new List<object>[] {RT.Axis(allowances, c1299, "child", "name", "CalculationPercent", "ram", 
                null), RT.Empty()});
        }

        internal List<object> nnt(EvalContext c1300) {
            return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1300), c1300, "child", "name", "ChargeIndicator", "ram", null)
                , c1300, "child", "name", "Indicator", "udt", null), RT.S("false"));
        }

        internal List<object> nnu(EvalContext c1301) {
            return RT.Call(c1301, "true", new List<object>[0]);
        }

        /// <summary>
        /// Selects CategoryTradeTax from line-level allowances only. An invoice without allowances
        /// yields an empty sequence, so the paired check visits nothing.
        /// </summary>
        internal List<object> nnv(EvalContext c1302) {
            List<object> settlement = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1302), c1302, "child", "name", 
                "CrossIndustryInvoice", "rsm", null), c1302, "child", "name", "SupplyChainTradeTransaction", "rsm", null), 
                c1302, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), c1302, "child", "name", 
                "SpecifiedLineTradeSettlement", "ram", null);
            if (lnm == null) {
                lnm = new XFunc(jpd.nnw);
            }
            List<object> allowances = RT.Axis(settlement, c1302, "child", "name", "SpecifiedTradeAllowanceCharge", "ram", 
                new XFunc[] {lnm});
            return RT.Union(new List<object>[] {RT.Axis(allowances, c1302, "child", "name", "CategoryTradeTax", "ram", 
                null), RT.Empty()});
        }

        internal List<object> nnw(EvalContext c1303) {
            return RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c1303), c1303, "child", "name", "ChargeIndicator", "ram", null)
                , c1303, "child", "name", "Indicator", "udt", null), RT.S("false"));
        }

        /// <summary>
        /// Always-true assertion for the allowance CategoryTradeTax selection.
        /// </summary>
        internal List<object> nnx(EvalContext c1304) {
            return RT.Call(c1304, "true", new List<object>[0]);
        }
    }

}
}
