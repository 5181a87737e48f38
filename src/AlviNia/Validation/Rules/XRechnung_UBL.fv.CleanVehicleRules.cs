/*
 * Defines expression functions over UBL-style Invoice and CreditNote documents. Each takes an
 * EvalContext and returns a List<object>, and together they select and test line items whose
 * classification code has listID "CVD" or whose additional property Name is "cva". airz, aisn and
 * aisv pick nodes from the document root, gated by the isCVD variable: items, their classification
 * codes, or their "cva" properties. The other methods test those nodes against the variables
 * UNTDID-7143-CVD-CODES, CVD-VEHICLE-CATEGORY and CVA-CODES, or call name() on the current node.
 * Predicates are wrapped in XFunc objects and cached in fields of the enclosing instance, so each
 * is built on first use and reused by later evaluations.
 */
namespace AlviNia.Validation.Rules {
    using System.Collections.Generic;
    internal partial class XRechnung_UBL : CompiledRuleSet {
        internal sealed partial class fv {
            /// <summary>
            /// In XPath terms this is name() with no argument, so the result depends only on the
            /// node c270 is positioned on. airt, airw, airx, airy, aisg, aish, aisl, aism, aiss,
            /// aisu, aitb, aitc and aitd have this same body.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> airq(EvalContext c270) {
                return RT.Call(c270, "name", new List<object>[] {});}
            /// <summary>
            /// Selects cac:ContractDocumentReference/cbc:ID under the current node and keeps only
            /// the IDs airs accepts. The XFunc for airs is stored in aifs on the first call and
            /// reused afterwards.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> airr(EvalContext c274) {
                return RT.Axis(RT.Axis(RT.Dot(c274), c274, "child", "name", "ContractDocumentReference", "cac"), 
                    c274, "child", "name", "ID", "cbc", 
                        aifs!=null?aifs:aifs = new XFunc(ahvf.airs));}
            /// <summary>
            /// Keeps an ID only if normalize-space leaves a non-empty string. An ID of "   " gives
            /// false, while " X1 " gives true.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> airs(EvalContext c275) {
                return RT.Call(c275, "boolean", new List<object>[] {
                    RT.Call(c275, "normalize-space", new List<object>[] {RT.Dot(c275)})});}
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> airt(EvalContext c273) {
                return RT.Call(c273, "name", new List<object>[] {});}
            /// <summary>
            /// Gathers the Item of every InvoiceLine and CreditNoteLine, relative to the current
            /// node rather than the root, and keeps the items airv accepts. The union lets one
            /// expression cover both document types.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> airu(EvalContext c279) {
                return RT.Filter(RT.Union(new List<object>[] {
                    RT.Axis(RT.Axis(RT.Dot(c279), c279, "child", "name", "InvoiceLine", "cac"), 
                        c279, "child", "name", "Item", "cac"), 
                    RT.Axis(RT.Axis(RT.Dot(c279), c279, "child", "name", "CreditNoteLine", "cac"), 
                        c279, "child", "name", "Item", "cac")}), 
                    c279, 
                        aifv!=null?aifv:aifv = new XFunc(ahvf.airv));}
            /// <summary>
            /// Both conditions must hold: some ItemClassificationCode carries listID "CVD", and
            /// some AdditionalItemProperty has Name "cva". In XPath terms "=" against a sequence is
            /// true when any member matches, so an item with two codes, one of them listed as CVD,
            /// passes the first test. An item with the CVD code but no "cva" property fails.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> airv(EvalContext c280) {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Axis(RT.Dot(c280), c280, "child", "name", "CommodityClassification", "cac"), 
                    c280, "child", "name", "ItemClassificationCode", "cbc"), c280, "attribute", "name", "listID", ""), RT.S("CVD"))) &&
                        RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(c280), c280, "child", "name", "AdditionalItemProperty", "cac"), c280, "child", "name", "Name", "cbc"), RT.S("cva"))));}
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> airw(EvalContext c276) {
                return RT.Call(c276, "name", new List<object>[] {});}
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> airx(EvalContext c277) {
                return RT.Call(c277, "name", new List<object>[] {});}
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> airy(EvalContext c278) {
                return RT.Call(c278, "name", new List<object>[] {});}
            /// <summary>
            /// Selects every Item under the lines aisa picks. aisa is supplied to the step over all
            /// nodes reached from the root by descendant-or-self. Because aisa starts from the root
            /// itself, its result does not vary with that node, and the trailing empty operand of
            /// the union adds nothing.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> airz(EvalContext c281) {
                return RT.Union(new List<object>[] {RT.Axis(RT.FilterStep(RT.Axis(RT.Root(c281), 
                    c281, "descendant-or-self", "kind", "node", ""), 
                        c281, 
                        aigc!=null?aigc:aigc = new XFunc(ahvf.aisa)), 
                    c281, "child", "name", "Item", "cac"), RT.Empty()});}
            /// <summary>
            /// Lines are reached only when the root element passes the isCVD test: ubl:Invoice
            /// yields its cac:InvoiceLine children, and cn:CreditNote yields its cac:CreditNoteLine
            /// children. When isCVD does not hold, the selection is empty.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aisa(EvalContext c282) {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Root(c282), 
                    c282, "child", "name", "Invoice", "ubl", 
                        aiga!=null?aiga:aiga = new XFunc(ahvf.aisb)), 
                    c282, "child", "name", "InvoiceLine", "cac"), 
                    RT.Axis(RT.Axis(RT.Root(c282), 
                    c282, "child", "name", "CreditNote", "cn", 
                        aigb!=null?aigb:aigb = new XFunc(ahvf.aisc)), 
                    c282, "child", "name", "CreditNoteLine", "cac")});}
            /// <summary>
            /// Predicate on the Invoice root: the variable isCVD, read through the context, decides
            /// whether the root is kept. aisc does the same for CreditNote.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aisb(EvalContext c283) {
                return RT.Var(c283, "isCVD");}
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aisc(EvalContext c284) {
                return RT.Var(c284, "isCVD");}
            /// <summary>
            /// Passes when the item has no classification code listed as "CVD", or when it has
            /// exactly one AdditionalItemProperty named "cva". An item with a CVD code and two cva
            /// properties gives count 2 and fails, while one without any CVD code passes whatever
            /// its properties.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aisd(EvalContext c287) {
                return RT.B(RT.EBV(RT.Call(c287, "not", new List<object>[] {
                        RT.Axis(RT.Axis(RT.Dot(c287), 
                            c287, "child", "name", "CommodityClassification", "cac"), 
                            c287, "child", "name", "ItemClassificationCode", "cbc", 
                                aige!=null?aige:aige = new XFunc(ahvf.aise))})) 
                        ||
                        RT.EBV(RT.Cmp("=", false, RT.Call(c287, "count", new List<object>[] {
                            RT.Axis(RT.Dot(c287), 
                                c287, "child", "name", "AdditionalItemProperty", "cac", 
                                    aigf!=null?aigf:aigf = new XFunc(ahvf.aisf))}), RT.I(1m))));}
            /// <summary>
            /// Filter for aisd: matches a classification code whose listID equals "CVD" exactly,
            /// with no whitespace normalization, so " CVD " is not matched here.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aise(EvalContext c288) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c288), c288, "attribute", "name", "listID", ""), RT.S("CVD"));}
            /// <summary>
            /// Filter for aisd: keeps an AdditionalItemProperty whose cbc:Name child equals "cva".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aisf(EvalContext c289) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c289), c289, "child", "name", "Name", "cbc"), RT.S("cva"));}
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aisg(EvalContext c285) {
                return RT.Call(c285, "name", new List<object>[] {});}
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aish(EvalContext c286) {
                return RT.Call(c286, "name", new List<object>[] {});}
            /// <summary>
            /// Mirror of aisd: passes when no AdditionalItemProperty is named "cva", or when
            /// exactly one classification code is listed as "CVD". An item with a cva property and
            /// no CVD code gives count 0 and fails.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aisi(EvalContext c292) {
                return RT.B(RT.EBV(RT.Call(c292, "not", new List<object>[] {
                        RT.Axis(RT.Dot(c292), 
                            c292, "child", "name", "AdditionalItemProperty", "cac", 
                                aigj!=null?aigj:aigj = new XFunc(ahvf.aisj))})) 
                        ||
                        RT.EBV(RT.Cmp("=", false, RT.Call(c292, "count", new List<object>[] {
                            RT.Axis(RT.Axis(RT.Dot(c292), 
                                c292, "child", "name", "CommodityClassification", "cac"), 
                                c292, "child", "name", "ItemClassificationCode", "cbc", 
                                    aigk!=null?aigk:aigk = new XFunc(ahvf.aisk))}), RT.I(1m))));}
            /// <summary>
            /// aisj and aisk are the filters for aisi and apply the same tests as aisf and aise.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aisj(EvalContext c293) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c293), c293, "child", "name", "Name", "cbc"), RT.S("cva"));}
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aisk(EvalContext c294) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c294), c294, "attribute", "name", "listID", ""), RT.S("CVD"));}
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aisl(EvalContext c290) {
                return RT.Call(c290, "name", new List<object>[] {});}
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aism(EvalContext c291) {
                return RT.Call(c291, "name", new List<object>[] {});}
            /// <summary>
            /// Like airz, but goes on from each Item to
            /// CommodityClassification/ItemClassificationCode. The result is therefore the
            /// classification codes of items under isCVD-gated lines, chosen through aiso.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aisn(EvalContext c295) {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Axis(RT.FilterStep(RT.Axis(RT.Root(c295), 
                    c295, "descendant-or-self", "kind", "node", ""), 
                        c295, 
                        aigq!=null?aigq:aigq = new XFunc(ahvf.aiso)), 
                    c295, "child", "name", "Item", "cac"), 
                    c295, "child", "name", "CommodityClassification", "cac"), 
                    c295, "child", "name", "ItemClassificationCode", "cbc"), RT.Empty()});}
            /// <summary>
            /// Same line selection as aisa, with its own cached predicate fields aigo and aigp.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aiso(EvalContext c296) {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Root(c296), 
                    c296, "child", "name", "Invoice", "ubl", 
                        aigo!=null?aigo:aigo = new XFunc(ahvf.aisp)), 
                    c296, "child", "name", "InvoiceLine", "cac"), 
                    RT.Axis(RT.Axis(RT.Root(c296), 
                    c296, "child", "name", "CreditNote", "cn", 
                        aigp!=null?aigp:aigp = new XFunc(ahvf.aisq)), 
                    c296, "child", "name", "CreditNoteLine", "cac")});}
            /// <summary>
            /// Same isCVD predicate as aisb, used for the Invoice branch of aiso.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aisp(EvalContext c297) {
                return RT.Var(c297, "isCVD");}
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aisq(EvalContext c298) {
                return RT.Var(c298, "isCVD");}
            /// <summary>
            /// Checks the normalized listID twice: it must contain no space, and
            /// UNTDID-7143-CVD-CODES must contain it wrapped in single spaces. The padding means a
            /// listID "A" is found only where the listed text has a space on both sides, not inside
            /// a longer code such as "AB". A listID "A B" keeps its inner space after
            /// normalize-space and fails the first check.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aisr(EvalContext c300) {
                return RT.B(RT.EBV(RT.Call(c300, "not", new List<object>[] {
                    RT.Call(c300, "contains", new List<object>[] {
                        RT.Call(c300, "normalize-space", new List<object>[] {
                            RT.Axis(RT.Dot(c300), c300, "attribute", "name", "listID", "")}), 
                        RT.S(" ")})})) 
                        &&
                        RT.EBV(RT.Call(c300, "contains", new List<object>[] {
                            RT.Var(c300, "UNTDID-7143-CVD-CODES"), 
                            RT.Call(c300, "concat", new List<object>[] {
                                RT.S(" "), 
                                RT.Call(c300, "normalize-space", new List<object>[] {
                                    RT.Axis(RT.Dot(c300), c300, "attribute", "name", "listID", "")}), 
                                RT.S(" ")})})));}
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aiss(EvalContext c299) {
                return RT.Call(c299, "name", new List<object>[] {});}
            /// <summary>
            /// Codes whose normalized listID is not "CVD" pass untouched. For those that are, the
            /// normalized code text must equal CVD-VEHICLE-CATEGORY. Unlike aise, a listID of " CVD
            /// " normalizes to "CVD" and is checked here.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aist(EvalContext c302) {
                return RT.B(RT.EBV(RT.Call(c302, "not", new List<object>[] {
                    RT.Cmp("=", false, RT.Call(c302, "normalize-space", new List<object>[] {
                        RT.Axis(RT.Dot(c302), c302, "attribute", "name", "listID", "")}), RT.S("CVD"))})) 
                        ||
                        RT.EBV(RT.Cmp("=", false, RT.Call(c302, "normalize-space", new List<object>[] {
                            RT.Dot(c302)}), RT.Var(c302, "CVD-VEHICLE-CATEGORY"))));}
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aisu(EvalContext c301) {
                return RT.Call(c301, "name", new List<object>[] {});}
            /// <summary>
            /// Like airz, but steps from each Item to the AdditionalItemProperty children aisz
            /// accepts, i.e. those named "cva". Lines are gated by isCVD through aisw.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aisv(EvalContext c303) {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.FilterStep(RT.Axis(RT.Root(c303), 
                    c303, "descendant-or-self", "kind", "node", ""), 
                        c303, 
                        aigy!=null?aigy:aigy = new XFunc(ahvf.aisw)), 
                    c303, "child", "name", "Item", "cac"), 
                    c303, "child", "name", "AdditionalItemProperty", "cac", 
                        aigz!=null?aigz:aigz = new XFunc(ahvf.aisz)), RT.Empty()});}
            /// <summary>
            /// Same line selection as aisa, caching its predicates in aigw and aigx.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aisw(EvalContext c304) {
                return RT.Union(new List<object>[] {RT.Axis(RT.Axis(RT.Root(c304), 
                    c304, "child", "name", "Invoice", "ubl", 
                        aigw!=null?aigw:aigw = new XFunc(ahvf.aisx)), 
                    c304, "child", "name", "InvoiceLine", "cac"), 
                    RT.Axis(RT.Axis(RT.Root(c304), 
                    c304, "child", "name", "CreditNote", "cn", 
                        aigx!=null?aigx:aigx = new XFunc(ahvf.aisy)), 
                    c304, "child", "name", "CreditNoteLine", "cac")});}
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aisx(EvalContext c305) {
                return RT.Var(c305, "isCVD");}
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aisy(EvalContext c306) {
                return RT.Var(c306, "isCVD");}
            /// <summary>
            /// Same "cva" name test as aisf, here narrowing the properties aisv selects.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aisz(EvalContext c307) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c307), c307, "child", "name", "Name", "cbc"), RT.S("cva"));}
            /// <summary>
            /// Compares the whitespace-normalized cbc:Value of the current node with CVA-CODES. In
            /// XPath terms the comparison holds if the value equals any member of that variable.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aita(EvalContext c311) {
                return RT.Cmp("=", false, RT.Call(c311, "normalize-space", new List<object>[] {
                    RT.Axis(RT.Dot(c311), c311, "child", "name", "Value", "cbc")}), RT.Var(c311, "CVA-CODES"));}
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aitb(EvalContext c308) {
                return RT.Call(c308, "name", new List<object>[] {});}
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aitc(EvalContext c309) {
                return RT.Call(c309, "name", new List<object>[] {});}
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> aitd(EvalContext c310) {
                return RT.Call(c310, "name", new List<object>[] {});}
        }
    }
}
