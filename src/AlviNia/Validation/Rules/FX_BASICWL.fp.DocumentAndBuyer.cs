/*
 * Evaluates rule expressions over an invoice tree rooted at rsm CrossIndustryInvoice, one small
 * method per expression, each taking an EvalContext and returning the List<object> built by nested
 * RT calls. The methods come in runs. One method passes RT.Root and a fixed chain of rsm and ram
 * child names, such as ExchangedDocument or BuyerTradeParty, to RT.Union together with RT.Empty().
 * The methods after it work from RT.Dot, mostly comparing a count of one named child with 1 by =
 * or <=. Five methods check a variable, codeValue1 to codeValue5, against
 * FACTUR-X_BASIC-WL_codedb.xml, each through two predicate methods handed over as XFunc delegates
 * that are stored in fields on first use.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_BASICWL : CompiledRuleSet
    {
        internal sealed partial class fp
        {
            /// <summary>
            /// Compares, with =, the count of ram IssuerAssignedID children of the current node
            /// against 1, so exactly one such child passes while none or two fail; iyb builds the
            /// identical expression.
            /// </summary>
            [SpecialName]
            internal List<object> iwm(EvalContext c350)
            {
                List<object> FX_BASICWL_fp_0 = default;
                FX_BASICWL_fp_0 = RT.Cmp("=", false, RT.Call(c350, "count", RT.Axis(RT.Dot(c350), c350, "child", "name", "IssuerAssignedID", "ram", null)), RT.I(decimal.One));
                return FX_BASICWL_fp_0;
            }

            /// <summary>
            /// Path method for the header tests after it: from RT.Root through the rsm
            /// CrossIndustryInvoice child to its rsm ExchangedDocument child, combined by RT.Union
            /// with RT.Empty(). Every path method in this class ends in that same Union-with-Empty
            /// form, so a change to the form belongs in all of them.
            /// </summary>
            [SpecialName]
            internal List<object> iwn(EvalContext c351)
            {
                List<object> FX_BASICWL_fp_1 = default;
                FX_BASICWL_fp_1 = RT.Union(RT.Axis(RT.Axis(RT.Root(c351), c351, "child", "name", "CrossIndustryInvoice", "rsm", null), c351, "child", "name", "ExchangedDocument", "rsm", null), RT.Empty());
                return FX_BASICWL_fp_1;
            }

            /// <summary>
            /// Sits with iwp after iwn and requires exactly one ram ID child of the current node.
            /// </summary>
            [SpecialName]
            internal List<object> iwo(EvalContext c352)
            {
                List<object> FX_BASICWL_fp_2 = default;
                FX_BASICWL_fp_2 = RT.Cmp("=", false, RT.Call(c352, "count", RT.Axis(RT.Dot(c352), c352, "child", "name", "ID", "ram", null)), RT.I(decimal.One));
                return FX_BASICWL_fp_2;
            }

            /// <summary>
            /// Requires exactly one ram TypeCode child: two TypeCode children give a count of 2,
            /// and 2 = 1 fails.
            /// </summary>
            [SpecialName]
            internal List<object> iwp(EvalContext c353)
            {
                List<object> FX_BASICWL_fp_3 = default;
                FX_BASICWL_fp_3 = RT.Cmp("=", false, RT.Call(c353, "count", RT.Axis(RT.Dot(c353), c353, "child", "name", "TypeCode", "ram", null)), RT.I(decimal.One));
                return FX_BASICWL_fp_3;
            }

            /// <summary>
            /// Extends the ExchangedDocument path by one child step to ram ID, which iwr then
            /// inspects.
            /// </summary>
            [SpecialName]
            internal List<object> iwq(EvalContext c354)
            {
                List<object> FX_BASICWL_fp_4 = default;
                FX_BASICWL_fp_4 = RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Root(c354), c354, "child", "name", "CrossIndustryInvoice", "rsm", null), c354, "child", "name", "ExchangedDocument", "rsm", null), c354, "child", "name", "ID", "ram", null), RT.Empty());
                return FX_BASICWL_fp_4;
            }

            /// <summary>
            /// Takes the schemeID attribute of the current node, with an empty namespace string
            /// rather than a prefix. No count or comparison is applied; the RT.Axis result is
            /// returned as it is.
            /// </summary>
            [SpecialName]
            internal List<object> iwr(EvalContext c355)
            {
                List<object> FX_BASICWL_fp_5 = default;
                FX_BASICWL_fp_5 = RT.Axis(RT.Dot(c355), c355, "attribute", "name", "schemeID", "", null);
                return FX_BASICWL_fp_5;
            }

            /// <summary>
            /// Path to the ram IncludedNote children of ExchangedDocument; iwt and iwu test each
            /// note.
            /// </summary>
            [SpecialName]
            internal List<object> iws(EvalContext c356)
            {
                List<object> FX_BASICWL_fp_6 = default;
                FX_BASICWL_fp_6 = RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Root(c356), c356, "child", "name", "CrossIndustryInvoice", "rsm", null), c356, "child", "name", "ExchangedDocument", "rsm", null), c356, "child", "name", "IncludedNote", "ram", null), RT.Empty());
                return FX_BASICWL_fp_6;
            }

            /// <summary>
            /// Requires exactly one ram Content child under the current node.
            /// </summary>
            [SpecialName]
            internal List<object> iwt(EvalContext c357)
            {
                List<object> FX_BASICWL_fp_7 = default;
                FX_BASICWL_fp_7 = RT.Cmp("=", false, RT.Call(c357, "count", RT.Axis(RT.Dot(c357), c357, "child", "name", "Content", "ram", null)), RT.I(decimal.One));
                return FX_BASICWL_fp_7;
            }

            /// <summary>
            /// Uses &lt;= instead of =, so SubjectCode is optional: counts 0 and 1 pass, while 2
            /// &lt;= 1 fails.
            /// </summary>
            [SpecialName]
            internal List<object> iwu(EvalContext c358)
            {
                List<object> FX_BASICWL_fp_8 = default;
                FX_BASICWL_fp_8 = RT.Cmp("<=", false, RT.Call(c358, "count", RT.Axis(RT.Dot(c358), c358, "child", "name", "SubjectCode", "ram", null)), RT.I(decimal.One));
                return FX_BASICWL_fp_8;
            }

            /// <summary>
            /// Four child steps down to IncludedNote/SubjectCode, the nodes whose codes iwx checks
            /// against the code list.
            /// </summary>
            [SpecialName]
            internal List<object> iwv(EvalContext c359)
            {
                List<object> FX_BASICWL_fp_9 = default;
                FX_BASICWL_fp_9 = RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c359), c359, "child", "name", "CrossIndustryInvoice", "rsm", null), c359, "child", "name", "ExchangedDocument", "rsm", null), c359, "child", "name", "IncludedNote", "ram", null), c359, "child", "name", "SubjectCode", "ram", null), RT.Empty());
                return FX_BASICWL_fp_9;
            }

            /// <summary>
            /// Returns RT.Dot of the context and nothing else. It directly precedes the code-list
            /// method iwx, in the same way ixh precedes ixi and ixv precedes ixw.
            /// </summary>
            [SpecialName]
            internal List<object> iww(EvalContext c360)
            {
                List<object> FX_BASICWL_fp_10 = default;
                FX_BASICWL_fp_10 = RT.Dot(c360);
                return FX_BASICWL_fp_10;
            }

            /// <summary>
            /// Code-list test for the variable codeValue4. The result is RT.B of a C# || between
            /// two RT.EBV operands. The first compares the string-length of codeValue4 with 0. The
            /// second selects codedb from the document call on FACTUR-X_BASIC-WL_codedb.xml, then
            /// its cl children filtered by iwy, then their enumeration children filtered by iwz.
            /// </summary>
            [SpecialName]
            internal List<object> iwx(EvalContext c361)
            {
                List<object> FX_BASICWL_fp_11 = default;
                // Because || short-circuits, a codeValue4 of length 0 settles the result before
                // the document call is evaluated, so the code-list file is read only for non-empty
                // values. The hqm and hqn delegates are created on the first such read and reused
                // afterwards. For a non-empty value, the outcome rests on the EBV of the cl and
                // enumeration selection.
                FX_BASICWL_fp_11 = RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c361, "string-length", RT.Var(c361, "codeValue4")), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c361, "document", RT.S("FACTUR-X_BASIC-WL_codedb.xml")), c361, null), c361, "child", "name", "codedb", "", null), c361, "child", "name", "cl", "", new XFunc[] { hqm ?? (hqm = new XFunc(hcn.iwy)) }), c361, "child", "name", "enumeration", "", new XFunc[] { hqn ?? (hqn = new XFunc(hcn.iwz)) })));
                return FX_BASICWL_fp_11;
            }

            /// <summary>
            /// Predicate given to iwx for cl elements: compares their id attribute with the integer
            /// 4. Each codeValueN method pairs with an id predicate on N (codeValue3 with 3 in ixe,
            /// codeValue2 with 2 in ixj, codeValue1 with 1 in ixx, codeValue5 with 5 in iyr), so
            /// renumbering one side means changing the other.
            /// </summary>
            [SpecialName]
            internal List<object> iwy(EvalContext c362)
            {
                List<object> FX_BASICWL_fp_12 = default;
                FX_BASICWL_fp_12 = RT.Cmp("=", false, RT.Axis(RT.Dot(c362), c362, "attribute", "name", "id", "", null), RT.I((decimal)4));
                return FX_BASICWL_fp_12;
            }

            /// <summary>
            /// Second predicate for iwx, applied to enumeration elements: their value attribute
            /// must equal codeValue4, read through RT.Var from the context at each evaluation.
            /// </summary>
            [SpecialName]
            internal List<object> iwz(EvalContext c363)
            {
                List<object> FX_BASICWL_fp_13 = default;
                FX_BASICWL_fp_13 = RT.Cmp("=", false, RT.Axis(RT.Dot(c363), c363, "attribute", "name", "value", "", null), RT.Var(c363, "codeValue4"));
                return FX_BASICWL_fp_13;
            }

            /// <summary>
            /// Path to the DateTimeString of IssueDateTime. The last step uses the udt prefix where
            /// the earlier steps use rsm and ram, so that prefix has to resolve in the context as
            /// well.
            /// </summary>
            [SpecialName]
            internal List<object> ixa(EvalContext c364)
            {
                List<object> FX_BASICWL_fp_14 = default;
                FX_BASICWL_fp_14 = RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c364), c364, "child", "name", "CrossIndustryInvoice", "rsm", null), c364, "child", "name", "ExchangedDocument", "rsm", null), c364, "child", "name", "IssueDateTime", "ram", null), c364, "child", "name", "DateTimeString", "udt", null), RT.Empty());
                return FX_BASICWL_fp_14;
            }

            /// <summary>
            /// Reads the format attribute of the current node, with no namespace.
            /// </summary>
            [SpecialName]
            internal List<object> ixb(EvalContext c365)
            {
                List<object> FX_BASICWL_fp_15 = default;
                FX_BASICWL_fp_15 = RT.Axis(RT.Dot(c365), c365, "attribute", "name", "format", "", null);
                return FX_BASICWL_fp_15;
            }

            /// <summary>
            /// Builds exactly the same expression as ixb; each is reached through its own method
            /// name, so the two are edited separately.
            /// </summary>
            [SpecialName]
            internal List<object> ixc(EvalContext c366)
            {
                List<object> FX_BASICWL_fp_16 = default;
                FX_BASICWL_fp_16 = RT.Axis(RT.Dot(c366), c366, "attribute", "name", "format", "", null);
                return FX_BASICWL_fp_16;
            }

            /// <summary>
            /// Same shape as iwx for codeValue3, with ixe and ixf as the predicates and hqs and hqt
            /// holding their delegates. An empty codeValue3 passes without reading the code-list
            /// file.
            /// </summary>
            [SpecialName]
            internal List<object> ixd(EvalContext c367)
            {
                List<object> FX_BASICWL_fp_17 = default;
                FX_BASICWL_fp_17 = RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c367, "string-length", RT.Var(c367, "codeValue3")), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c367, "document", RT.S("FACTUR-X_BASIC-WL_codedb.xml")), c367, null), c367, "child", "name", "codedb", "", null), c367, "child", "name", "cl", "", new XFunc[] { hqs ?? (hqs = new XFunc(hcn.ixe)) }), c367, "child", "name", "enumeration", "", new XFunc[] { hqt ?? (hqt = new XFunc(hcn.ixf)) })));
                return FX_BASICWL_fp_17;
            }

            /// <summary>
            /// Matches cl elements whose id equals 3. The literal is written 3m, where iwy writes
            /// (decimal)4; both hand RT.I a decimal constant.
            /// </summary>
            [SpecialName]
            internal List<object> ixe(EvalContext c368)
            {
                List<object> FX_BASICWL_fp_18 = default;
                FX_BASICWL_fp_18 = RT.Cmp("=", false, RT.Axis(RT.Dot(c368), c368, "attribute", "name", "id", "", null), RT.I(3m));
                return FX_BASICWL_fp_18;
            }

            /// <summary>
            /// Matches enumeration entries whose value attribute equals codeValue3, for use inside
            /// ixd.
            /// </summary>
            [SpecialName]
            internal List<object> ixf(EvalContext c369)
            {
                List<object> FX_BASICWL_fp_19 = default;
                FX_BASICWL_fp_19 = RT.Cmp("=", false, RT.Axis(RT.Dot(c369), c369, "attribute", "name", "value", "", null), RT.Var(c369, "codeValue3"));
                return FX_BASICWL_fp_19;
            }

            /// <summary>
            /// Path to ExchangedDocument/TypeCode, followed by ixh and the code-list check in ixi.
            /// </summary>
            [SpecialName]
            internal List<object> ixg(EvalContext c370)
            {
                List<object> FX_BASICWL_fp_20 = default;
                FX_BASICWL_fp_20 = RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Root(c370), c370, "child", "name", "CrossIndustryInvoice", "rsm", null), c370, "child", "name", "ExchangedDocument", "rsm", null), c370, "child", "name", "TypeCode", "ram", null), RT.Empty());
                return FX_BASICWL_fp_20;
            }

            /// <summary>
            /// Returns RT.Dot of the context unchanged, like iww and ixv.
            /// </summary>
            [SpecialName]
            internal List<object> ixh(EvalContext c371)
            {
                List<object> FX_BASICWL_fp_21 = default;
                FX_BASICWL_fp_21 = RT.Dot(c371);
                return FX_BASICWL_fp_21;
            }

            /// <summary>
            /// Code-list check for codeValue2 through ixj and ixk, with delegates cached in hqx and
            /// hqy. It has the same || order as iwx, so an empty value skips the document call.
            /// </summary>
            [SpecialName]
            internal List<object> ixi(EvalContext c372)
            {
                List<object> FX_BASICWL_fp_22 = default;
                FX_BASICWL_fp_22 = RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c372, "string-length", RT.Var(c372, "codeValue2")), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c372, "document", RT.S("FACTUR-X_BASIC-WL_codedb.xml")), c372, null), c372, "child", "name", "codedb", "", null), c372, "child", "name", "cl", "", new XFunc[] { hqx ?? (hqx = new XFunc(hcn.ixj)) }), c372, "child", "name", "enumeration", "", new XFunc[] { hqy ?? (hqy = new XFunc(hcn.ixk)) })));
                return FX_BASICWL_fp_22;
            }

            /// <summary>
            /// Keeps only cl elements whose id equals 2.
            /// </summary>
            [SpecialName]
            internal List<object> ixj(EvalContext c373)
            {
                List<object> FX_BASICWL_fp_23 = default;
                FX_BASICWL_fp_23 = RT.Cmp("=", false, RT.Axis(RT.Dot(c373), c373, "attribute", "name", "id", "", null), RT.I((decimal)2));
                return FX_BASICWL_fp_23;
            }

            /// <summary>
            /// Compares an enumeration's value attribute with codeValue2.
            /// </summary>
            [SpecialName]
            internal List<object> ixk(EvalContext c374)
            {
                List<object> FX_BASICWL_fp_24 = default;
                FX_BASICWL_fp_24 = RT.Cmp("=", false, RT.Axis(RT.Dot(c374), c374, "attribute", "name", "value", "", null), RT.Var(c374, "codeValue2"));
                return FX_BASICWL_fp_24;
            }

            /// <summary>
            /// Path to the rsm ExchangedDocumentContext under the root element, which ixm and ixn
            /// test.
            /// </summary>
            [SpecialName]
            internal List<object> ixl(EvalContext c375)
            {
                List<object> FX_BASICWL_fp_25 = default;
                FX_BASICWL_fp_25 = RT.Union(RT.Axis(RT.Axis(RT.Root(c375), c375, "child", "name", "CrossIndustryInvoice", "rsm", null), c375, "child", "name", "ExchangedDocumentContext", "rsm", null), RT.Empty());
                return FX_BASICWL_fp_25;
            }

            /// <summary>
            /// BusinessProcessSpecifiedDocumentContextParameter may be missing (count 0 &lt;= 1
            /// passes) but not repeated.
            /// </summary>
            [SpecialName]
            internal List<object> ixm(EvalContext c376)
            {
                List<object> FX_BASICWL_fp_26 = default;
                FX_BASICWL_fp_26 = RT.Cmp("<=", false, RT.Call(c376, "count", RT.Axis(RT.Dot(c376), c376, "child", "name", "BusinessProcessSpecifiedDocumentContextParameter", "ram", null)), RT.I(decimal.One));
                return FX_BASICWL_fp_26;
            }

            /// <summary>
            /// GuidelineSpecifiedDocumentContextParameter, unlike the business-process parameter in
            /// ixm, is tested with =, so a count of 0 fails as well as a count of 2.
            /// </summary>
            [SpecialName]
            internal List<object> ixn(EvalContext c377)
            {
                List<object> FX_BASICWL_fp_27 = default;
                FX_BASICWL_fp_27 = RT.Cmp("=", false, RT.Call(c377, "count", RT.Axis(RT.Dot(c377), c377, "child", "name", "GuidelineSpecifiedDocumentContextParameter", "ram", null)), RT.I(decimal.One));
                return FX_BASICWL_fp_27;
            }

            /// <summary>
            /// Path to the business-process context parameter; ixp requires one ram ID in it.
            /// </summary>
            [SpecialName]
            internal List<object> ixo(EvalContext c378)
            {
                List<object> FX_BASICWL_fp_28 = default;
                FX_BASICWL_fp_28 = RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Root(c378), c378, "child", "name", "CrossIndustryInvoice", "rsm", null), c378, "child", "name", "ExchangedDocumentContext", "rsm", null), c378, "child", "name", "BusinessProcessSpecifiedDocumentContextParameter", "ram", null), RT.Empty());
                return FX_BASICWL_fp_28;
            }

            /// <summary>
            /// Requires exactly one ram ID child.
            /// </summary>
            [SpecialName]
            internal List<object> ixp(EvalContext c379)
            {
                List<object> FX_BASICWL_fp_29 = default;
                FX_BASICWL_fp_29 = RT.Cmp("=", false, RT.Call(c379, "count", RT.Axis(RT.Dot(c379), c379, "child", "name", "ID", "ram", null)), RT.I(decimal.One));
                return FX_BASICWL_fp_29;
            }

            /// <summary>
            /// Goes one step deeper than ixo, to the ram ID of the business-process parameter; ixr
            /// reads its schemeID.
            /// </summary>
            [SpecialName]
            internal List<object> ixq(EvalContext c380)
            {
                List<object> FX_BASICWL_fp_30 = default;
                FX_BASICWL_fp_30 = RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c380), c380, "child", "name", "CrossIndustryInvoice", "rsm", null), c380, "child", "name", "ExchangedDocumentContext", "rsm", null), c380, "child", "name", "BusinessProcessSpecifiedDocumentContextParameter", "ram", null), c380, "child", "name", "ID", "ram", null), RT.Empty());
                return FX_BASICWL_fp_30;
            }

            /// <summary>
            /// Returns the schemeID attribute of the current node, like iwr, iyf and the other
            /// schemeID readers.
            /// </summary>
            [SpecialName]
            internal List<object> ixr(EvalContext c381)
            {
                List<object> FX_BASICWL_fp_31 = default;
                FX_BASICWL_fp_31 = RT.Axis(RT.Dot(c381), c381, "attribute", "name", "schemeID", "", null);
                return FX_BASICWL_fp_31;
            }

            /// <summary>
            /// Path to the guideline context parameter, which ixt checks and whose ID ixu selects.
            /// </summary>
            [SpecialName]
            internal List<object> ixs(EvalContext c382)
            {
                List<object> FX_BASICWL_fp_32 = default;
                FX_BASICWL_fp_32 = RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Root(c382), c382, "child", "name", "CrossIndustryInvoice", "rsm", null), c382, "child", "name", "ExchangedDocumentContext", "rsm", null), c382, "child", "name", "GuidelineSpecifiedDocumentContextParameter", "ram", null), RT.Empty());
                return FX_BASICWL_fp_32;
            }

            /// <summary>
            /// Requires exactly one ram ID child, the same expression as ixp.
            /// </summary>
            [SpecialName]
            internal List<object> ixt(EvalContext c383)
            {
                List<object> FX_BASICWL_fp_33 = default;
                FX_BASICWL_fp_33 = RT.Cmp("=", false, RT.Call(c383, "count", RT.Axis(RT.Dot(c383), c383, "child", "name", "ID", "ram", null)), RT.I(decimal.One));
                return FX_BASICWL_fp_33;
            }

            /// <summary>
            /// Path to the guideline parameter's ram ID, the last node run before the code-list
            /// check on codeValue1.
            /// </summary>
            [SpecialName]
            internal List<object> ixu(EvalContext c384)
            {
                List<object> FX_BASICWL_fp_34 = default;
                FX_BASICWL_fp_34 = RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c384), c384, "child", "name", "CrossIndustryInvoice", "rsm", null), c384, "child", "name", "ExchangedDocumentContext", "rsm", null), c384, "child", "name", "GuidelineSpecifiedDocumentContextParameter", "ram", null), c384, "child", "name", "ID", "ram", null), RT.Empty());
                return FX_BASICWL_fp_34;
            }

            /// <summary>
            /// Returns RT.Dot of the context unchanged, ahead of ixw.
            /// </summary>
            [SpecialName]
            internal List<object> ixv(EvalContext c385)
            {
                List<object> FX_BASICWL_fp_35 = default;
                FX_BASICWL_fp_35 = RT.Dot(c385);
                return FX_BASICWL_fp_35;
            }

            /// <summary>
            /// Code-list check for codeValue1 through ixx and ixy, with delegates cached in hrl and
            /// hrm. A string-length of 0 settles the result before the file is opened.
            /// </summary>
            [SpecialName]
            internal List<object> ixw(EvalContext c386)
            {
                List<object> FX_BASICWL_fp_36 = default;
                FX_BASICWL_fp_36 = RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c386, "string-length", RT.Var(c386, "codeValue1")), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c386, "document", RT.S("FACTUR-X_BASIC-WL_codedb.xml")), c386, null), c386, "child", "name", "codedb", "", null), c386, "child", "name", "cl", "", new XFunc[] { hrl ?? (hrl = new XFunc(hcn.ixx)) }), c386, "child", "name", "enumeration", "", new XFunc[] { hrm ?? (hrm = new XFunc(hcn.ixy)) })));
                return FX_BASICWL_fp_36;
            }

            /// <summary>
            /// Keeps only cl elements whose id equals 1.
            /// </summary>
            [SpecialName]
            internal List<object> ixx(EvalContext c387)
            {
                List<object> FX_BASICWL_fp_37 = default;
                FX_BASICWL_fp_37 = RT.Cmp("=", false, RT.Axis(RT.Dot(c387), c387, "attribute", "name", "id", "", null), RT.I(1m));
                return FX_BASICWL_fp_37;
            }

            /// <summary>
            /// Compares an enumeration's value attribute with codeValue1.
            /// </summary>
            [SpecialName]
            internal List<object> ixy(EvalContext c388)
            {
                List<object> FX_BASICWL_fp_38 = default;
                FX_BASICWL_fp_38 = RT.Cmp("=", false, RT.Axis(RT.Dot(c388), c388, "attribute", "name", "value", "", null), RT.Var(c388, "codeValue1"));
                return FX_BASICWL_fp_38;
            }

            /// <summary>
            /// Reads schemeID from the current node. It follows ixy directly, with no path method
            /// between them.
            /// </summary>
            [SpecialName]
            internal List<object> ixz(EvalContext c389)
            {
                List<object> FX_BASICWL_fp_39 = default;
                FX_BASICWL_fp_39 = RT.Axis(RT.Dot(c389), c389, "attribute", "name", "schemeID", "", null);
                return FX_BASICWL_fp_39;
            }

            /// <summary>
            /// Path into SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement down to ram
            /// BuyerOrderReferencedDocument, five child steps from the root.
            /// </summary>
            [SpecialName]
            internal List<object> iya(EvalContext c390)
            {
                List<object> FX_BASICWL_fp_40 = default;
                FX_BASICWL_fp_40 = RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c390), c390, "child", "name", "CrossIndustryInvoice", "rsm", null), c390, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c390, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c390, "child", "name", "BuyerOrderReferencedDocument", "ram", null), RT.Empty());
                return FX_BASICWL_fp_40;
            }

            /// <summary>
            /// Requires exactly one ram IssuerAssignedID, the same expression as iwm.
            /// </summary>
            [SpecialName]
            internal List<object> iyb(EvalContext c391)
            {
                List<object> FX_BASICWL_fp_41 = default;
                FX_BASICWL_fp_41 = RT.Cmp("=", false, RT.Call(c391, "count", RT.Axis(RT.Dot(c391), c391, "child", "name", "IssuerAssignedID", "ram", null)), RT.I(decimal.One));
                return FX_BASICWL_fp_41;
            }

            /// <summary>
            /// Path to FormattedIssueDateTime under BuyerOrderReferencedDocument, followed by iyd.
            /// </summary>
            [SpecialName]
            internal List<object> iyc(EvalContext c392)
            {
                List<object> FX_BASICWL_fp_42 = default;
                FX_BASICWL_fp_42 = RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c392), c392, "child", "name", "CrossIndustryInvoice", "rsm", null), c392, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c392, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c392, "child", "name", "BuyerOrderReferencedDocument", "ram", null), c392, "child", "name", "FormattedIssueDateTime", "ram", null), RT.Empty());
                return FX_BASICWL_fp_42;
            }

            /// <summary>
            /// The only call is to true, with an empty argument array, so the result doesn't depend
            /// on which node is current.
            /// </summary>
            [SpecialName]
            internal List<object> iyd(EvalContext c393)
            {
                List<object> FX_BASICWL_fp_43 = default;
                FX_BASICWL_fp_43 = RT.Call(c393, "true", new List<object>[0]);
                return FX_BASICWL_fp_43;
            }

            /// <summary>
            /// Path to IssuerAssignedID of the referenced buyer order, whose schemeID iyf reads.
            /// </summary>
            [SpecialName]
            internal List<object> iye(EvalContext c394)
            {
                List<object> FX_BASICWL_fp_44 = default;
                FX_BASICWL_fp_44 = RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c394), c394, "child", "name", "CrossIndustryInvoice", "rsm", null), c394, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c394, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c394, "child", "name", "BuyerOrderReferencedDocument", "ram", null), c394, "child", "name", "IssuerAssignedID", "ram", null), RT.Empty());
                return FX_BASICWL_fp_44;
            }

            /// <summary>
            /// Returns the schemeID attribute of the current node without testing it.
            /// </summary>
            [SpecialName]
            internal List<object> iyf(EvalContext c395)
            {
                List<object> FX_BASICWL_fp_45 = default;
                FX_BASICWL_fp_45 = RT.Axis(RT.Dot(c395), c395, "attribute", "name", "schemeID", "", null);
                return FX_BASICWL_fp_45;
            }

            /// <summary>
            /// Path to BuyerTradeParty, the node the count checks iyh to iym run after. Of those
            /// six, only Name and PostalTradeAddress use = and so must appear exactly once; the
            /// other four accept 0 or 1.
            /// </summary>
            [SpecialName]
            internal List<object> iyg(EvalContext c396)
            {
                List<object> FX_BASICWL_fp_46 = default;
                FX_BASICWL_fp_46 = RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c396), c396, "child", "name", "CrossIndustryInvoice", "rsm", null), c396, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c396, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c396, "child", "name", "BuyerTradeParty", "ram", null), RT.Empty());
                return FX_BASICWL_fp_46;
            }

            /// <summary>
            /// Buyer ram ID is optional but may not repeat: counts 0 and 1 pass, 2 fails.
            /// </summary>
            [SpecialName]
            internal List<object> iyh(EvalContext c397)
            {
                List<object> FX_BASICWL_fp_47 = default;
                FX_BASICWL_fp_47 = RT.Cmp("<=", false, RT.Call(c397, "count", RT.Axis(RT.Dot(c397), c397, "child", "name", "ID", "ram", null)), RT.I(decimal.One));
                return FX_BASICWL_fp_47;
            }

            /// <summary>
            /// GlobalID is optional and single, like ID.
            /// </summary>
            [SpecialName]
            internal List<object> iyi(EvalContext c398)
            {
                List<object> FX_BASICWL_fp_48 = default;
                FX_BASICWL_fp_48 = RT.Cmp("<=", false, RT.Call(c398, "count", RT.Axis(RT.Dot(c398), c398, "child", "name", "GlobalID", "ram", null)), RT.I(decimal.One));
                return FX_BASICWL_fp_48;
            }

            /// <summary>
            /// Requires exactly one ram Name child.
            /// </summary>
            [SpecialName]
            internal List<object> iyj(EvalContext c399)
            {
                List<object> FX_BASICWL_fp_49 = default;
                FX_BASICWL_fp_49 = RT.Cmp("=", false, RT.Call(c399, "count", RT.Axis(RT.Dot(c399), c399, "child", "name", "Name", "ram", null)), RT.I(decimal.One));
                return FX_BASICWL_fp_49;
            }

            /// <summary>
            /// Requires exactly one ram PostalTradeAddress; iyv builds the path to that address for
            /// its own checks.
            /// </summary>
            [SpecialName]
            internal List<object> iyk(EvalContext c400)
            {
                List<object> FX_BASICWL_fp_50 = default;
                FX_BASICWL_fp_50 = RT.Cmp("=", false, RT.Call(c400, "count", RT.Axis(RT.Dot(c400), c400, "child", "name", "PostalTradeAddress", "ram", null)), RT.I(decimal.One));
                return FX_BASICWL_fp_50;
            }

            /// <summary>
            /// URIUniversalCommunication may be absent or appear once.
            /// </summary>
            [SpecialName]
            internal List<object> iyl(EvalContext c401)
            {
                List<object> FX_BASICWL_fp_51 = default;
                FX_BASICWL_fp_51 = RT.Cmp("<=", false, RT.Call(c401, "count", RT.Axis(RT.Dot(c401), c401, "child", "name", "URIUniversalCommunication", "ram", null)), RT.I(decimal.One));
                return FX_BASICWL_fp_51;
            }

            /// <summary>
            /// SpecifiedTaxRegistration may be absent or appear once.
            /// </summary>
            [SpecialName]
            internal List<object> iym(EvalContext c402)
            {
                List<object> FX_BASICWL_fp_52 = default;
                FX_BASICWL_fp_52 = RT.Cmp("<=", false, RT.Call(c402, "count", RT.Axis(RT.Dot(c402), c402, "child", "name", "SpecifiedTaxRegistration", "ram", null)), RT.I(decimal.One));
                return FX_BASICWL_fp_52;
            }

            /// <summary>
            /// Path to the buyer's GlobalID, followed by two schemeID readers and the code-list
            /// check on codeValue5.
            /// </summary>
            [SpecialName]
            internal List<object> iyn(EvalContext c403)
            {
                List<object> FX_BASICWL_fp_53 = default;
                FX_BASICWL_fp_53 = RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c403), c403, "child", "name", "CrossIndustryInvoice", "rsm", null), c403, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c403, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c403, "child", "name", "BuyerTradeParty", "ram", null), c403, "child", "name", "GlobalID", "ram", null), RT.Empty());
                return FX_BASICWL_fp_53;
            }

            /// <summary>
            /// Reads the schemeID attribute; iyp builds the same expression.
            /// </summary>
            [SpecialName]
            internal List<object> iyo(EvalContext c404)
            {
                List<object> FX_BASICWL_fp_54 = default;
                FX_BASICWL_fp_54 = RT.Axis(RT.Dot(c404), c404, "attribute", "name", "schemeID", "", null);
                return FX_BASICWL_fp_54;
            }

            /// <summary>
            /// Builds the same expression as iyo.
            /// </summary>
            [SpecialName]
            internal List<object> iyp(EvalContext c405)
            {
                List<object> FX_BASICWL_fp_55 = default;
                FX_BASICWL_fp_55 = RT.Axis(RT.Dot(c405), c405, "attribute", "name", "schemeID", "", null);
                return FX_BASICWL_fp_55;
            }

            /// <summary>
            /// Code-list check for codeValue5 through iyr and iys, with delegates stored in hsf and
            /// hsg on first use. An empty value passes without the document call.
            /// </summary>
            [SpecialName]
            internal List<object> iyq(EvalContext c406)
            {
                List<object> FX_BASICWL_fp_56 = default;
                FX_BASICWL_fp_56 = RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(c406, "string-length", RT.Var(c406, "codeValue5")), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c406, "document", RT.S("FACTUR-X_BASIC-WL_codedb.xml")), c406, null), c406, "child", "name", "codedb", "", null), c406, "child", "name", "cl", "", new XFunc[] { hsf ?? (hsf = new XFunc(hcn.iyr)) }), c406, "child", "name", "enumeration", "", new XFunc[] { hsg ?? (hsg = new XFunc(hcn.iys)) })));
                return FX_BASICWL_fp_56;
            }

            /// <summary>
            /// Keeps only cl elements whose id equals 5, the id that matches the 5 in codeValue5.
            /// </summary>
            [SpecialName]
            internal List<object> iyr(EvalContext c407)
            {
                List<object> FX_BASICWL_fp_57 = default;
                FX_BASICWL_fp_57 = RT.Cmp("=", false, RT.Axis(RT.Dot(c407), c407, "attribute", "name", "id", "", null), RT.I(5m));
                return FX_BASICWL_fp_57;
            }

            /// <summary>
            /// Compares an enumeration's value attribute with codeValue5, completing the pair used
            /// by iyq.
            /// </summary>
            [SpecialName]
            internal List<object> iys(EvalContext c408)
            {
                List<object> FX_BASICWL_fp_58 = default;
                FX_BASICWL_fp_58 = RT.Cmp("=", false, RT.Axis(RT.Dot(c408), c408, "attribute", "name", "value", "", null), RT.Var(c408, "codeValue5"));
                return FX_BASICWL_fp_58;
            }

            /// <summary>
            /// Path to the buyer's ram ID, whose schemeID iyu reads.
            /// </summary>
            [SpecialName]
            internal List<object> iyt(EvalContext c409)
            {
                List<object> FX_BASICWL_fp_59 = default;
                FX_BASICWL_fp_59 = RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c409), c409, "child", "name", "CrossIndustryInvoice", "rsm", null), c409, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c409, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c409, "child", "name", "BuyerTradeParty", "ram", null), c409, "child", "name", "ID", "ram", null), RT.Empty());
                return FX_BASICWL_fp_59;
            }

            /// <summary>
            /// Returns the schemeID attribute of the current node.
            /// </summary>
            [SpecialName]
            internal List<object> iyu(EvalContext c410)
            {
                List<object> FX_BASICWL_fp_60 = default;
                FX_BASICWL_fp_60 = RT.Axis(RT.Dot(c410), c410, "attribute", "name", "schemeID", "", null);
                return FX_BASICWL_fp_60;
            }

            /// <summary>
            /// Path to the buyer's PostalTradeAddress; the last two methods test its children.
            /// </summary>
            [SpecialName]
            internal List<object> iyv(EvalContext c411)
            {
                List<object> FX_BASICWL_fp_61 = default;
                FX_BASICWL_fp_61 = RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c411), c411, "child", "name", "CrossIndustryInvoice", "rsm", null), c411, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c411, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c411, "child", "name", "BuyerTradeParty", "ram", null), c411, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty());
                return FX_BASICWL_fp_61;
            }

            /// <summary>
            /// CountryID is required exactly once in the address: a count of 0 fails, as does a
            /// count of 2.
            /// </summary>
            [SpecialName]
            internal List<object> iyw(EvalContext c412)
            {
                List<object> FX_BASICWL_fp_62 = default;
                FX_BASICWL_fp_62 = RT.Cmp("=", false, RT.Call(c412, "count", RT.Axis(RT.Dot(c412), c412, "child", "name", "CountryID", "ram", null)), RT.I(decimal.One));
                return FX_BASICWL_fp_62;
            }

            /// <summary>
            /// CountrySubDivisionName may be missing or present once; two occurrences fail 2 &lt;=
            /// 1.
            /// </summary>
            [SpecialName]
            internal List<object> iyx(EvalContext c413)
            {
                List<object> FX_BASICWL_fp_63 = default;
                FX_BASICWL_fp_63 = RT.Cmp("<=", false, RT.Call(c413, "count", RT.Axis(RT.Dot(c413), c413, "child", "name", "CountrySubDivisionName", "ram", null)), RT.I(decimal.One));
                return FX_BASICWL_fp_63;
            }
        }
    }
}
