/*
 * Evaluates the parts of a set of checks on the Payee and Payer trade parties in the header trade
 * settlement of a CrossIndustryInvoice document. Each method takes an EvalContext and returns a
 * List<object>. Some methods build a path from the document root to a node, such as
 * PayeeTradeParty/SpecifiedLegalOrganization/ID. Others start at the current node and count
 * children with a given name, read one of its attributes, or look up a code value. Four methods
 * look up a code variable in FACTUR-X_EXTENDED_codedb.xml: they first narrow to a cl element by
 * its id, then to an enumeration by its value. The two predicate delegates each of these uses are
 * stored in fields on the first call and reused on later calls.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlviNia.Validation.Rules
{
    internal partial class FX_EXTENDED : CompiledRuleSet
    {

        internal sealed partial class ft
        {

            /// <summary>
            /// Builds a path from the root: rsm:CrossIndustryInvoice, then
            /// rsm:SupplyChainTradeTransaction, ram:ApplicableHeaderTradeSettlement,
            /// ram:PayeeTradeParty, ram:SpecifiedLegalOrganization, and finally ram:ID. The path is
            /// joined in a union whose only other branch is RT.Empty().
            /// </summary>
            internal List<object> zej(EvalContext context)
            {
                // Each RT.Axis call wraps the previous one. So the innermost call takes the first
                // step from RT.Root(context), and the outermost call takes the last step, to ID.
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "PayeeTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// Reads the schemeID attribute of the current node. Attributes are named with an empty
            /// namespace argument, whereas elements use rsm or ram.
            /// </summary>
            internal List<object> zek(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Checks the variable codeValue12 against code list 12 of
            /// FACTUR-X_EXTENDED_codedb.xml. Both branches produce a boolean result.
            /// </summary>
            internal List<object> zel(EvalContext context)
            {
                // An empty codeValue12 counts as valid. When its string-length is 0, the method
                // returns RT.B(true) before the code database is read, so an absent code never
                // fails this check.
                if (RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue12") }), RT.I(0M))))
                {
                    return RT.B(true);
                }
                // Reaches the codedb element of the loaded FACTUR-X_EXTENDED_codedb.xml. Names
                // inside this file use an empty namespace argument, not rsm or ram.
                List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
                // The predicate delegate is built once, on the first call, and kept in shk for
                // every later call. It must exist before the cl step below passes it in.
                if (shk == null)
                {
                    shk = new XFunc(nps.zem);
                }
                // Keeps only the cl children whose id attribute equals 12, as tested by zem. If
                // more than one cl matched, enumerations under each of them would be searched.
                List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { shk });
                // The value predicate zen is created lazily in the same way and kept in shl.
                if (shl == null)
                {
                    shl = new XFunc(nps.zen);
                }
                // True when at least one enumeration under the chosen cl has a value attribute
                // equal to codeValue12. For example, with codeValue12 = X, list 12 holding an
                // enumeration with value X gives true, and a list without one gives false.
                return RT.B(RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { shl })));
            }

            /// <summary>
            /// Predicate for the cl step in zel: compares the id attribute of the current cl
            /// element with the numeric literal 12 using "=".
            /// </summary>
            internal List<object> zem(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(12M));
            }

            /// <summary>
            /// Predicate for the enumeration step in zel: compares the value attribute of the
            /// current enumeration with codeValue12, which is read from the context on each test.
            /// </summary>
            internal List<object> zen(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue12"));
            }

            /// <summary>
            /// Same root path as zej, but ending at ram:PostalTradeAddress of the payee's legal
            /// organization instead of at ram:ID.
            /// </summary>
            internal List<object> zeo(EvalContext context)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "PayeeTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// In XPath terms, count(ram:CountryID) = 1: the current node needs exactly one
            /// CountryID child. Zero or two children both make the comparison false.
            /// </summary>
            internal List<object> zep(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "CountryID", "ram", null) }), RT.I(1M));
            }

            /// <summary>
            /// count(ram:CountrySubDivisionName) &lt;= 1: zero or one such child passes, and two or
            /// more fail.
            /// </summary>
            internal List<object> zeq(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "CountrySubDivisionName", "ram", null) }), RT.I(1M));
            }

            /// <summary>
            /// Extends the zeo path by one step, to ram:CountryID under the payee legal
            /// organization's address.
            /// </summary>
            internal List<object> zer(EvalContext context)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "PayeeTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "CountryID", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// Returns the current node as it is, with no step, attribute or test applied.
            /// </summary>
            internal List<object> zes(EvalContext context)
            {
                return RT.Dot(context);
            }

            /// <summary>
            /// Same code list check as zel, here for the variable codeValue10 and the cl whose id
            /// is 10. An empty codeValue10 returns RT.B(true) before the file is read.
            /// </summary>
            internal List<object> zet(EvalContext context)
            {
                if (RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue10") }), RT.I(0M))))
                {
                    return RT.B(true);
                }
                List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
                // shs and sht are created on first use, like shk and shl in zel, and hold zeu and
                // zev.
                if (shs == null)
                {
                    shs = new XFunc(nps.zeu);
                }
                List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { shs });
                if (sht == null)
                {
                    sht = new XFunc(nps.zev);
                }
                // One matching enumeration or more makes the result true; none makes it false.
                return RT.B(RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { sht })));
            }

            /// <summary>
            /// Predicate for the cl step in zet: the id attribute equals 10.
            /// </summary>
            internal List<object> zeu(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(10M));
            }

            /// <summary>
            /// Predicate for the enumeration step in zet: the value attribute equals codeValue10.
            /// </summary>
            internal List<object> zev(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue10"));
            }

            /// <summary>
            /// Path to ram:PostcodeCode inside ram:PostalTradeAddress of the payee's legal
            /// organization.
            /// </summary>
            internal List<object> zew(EvalContext context)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "PayeeTradeParty", "ram", null), context, "child", "name", "SpecifiedLegalOrganization", "ram", null), context, "child", "name", "PostalTradeAddress", "ram", null), context, "child", "name", "PostcodeCode", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// Reads the listID attribute of the current node.
            /// </summary>
            internal List<object> zex(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "listID", "", null);
            }

            /// <summary>
            /// Reads the listVersionID attribute of the current node.
            /// </summary>
            internal List<object> zey(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "listVersionID", "", null);
            }

            /// <summary>
            /// Path to ram:SpecifiedTaxRegistration directly under ram:PayeeTradeParty, without the
            /// legal organization step used in the paths above.
            /// </summary>
            internal List<object> zez(EvalContext context)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "PayeeTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// count(ram:ID) = 1: the current node needs exactly one ID child.
            /// </summary>
            internal List<object> zfa(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null) }), RT.I(1M));
            }

            /// <summary>
            /// Path to ram:ID under the payee's ram:SpecifiedTaxRegistration.
            /// </summary>
            internal List<object> zfb(EvalContext context)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "PayeeTradeParty", "ram", null), context, "child", "name", "SpecifiedTaxRegistration", "ram", null), context, "child", "name", "ID", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// Reads schemeID of the current node; the body is the same as zek.
            /// </summary>
            internal List<object> zfc(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Path to ram:URIUniversalCommunication directly under ram:PayeeTradeParty.
            /// </summary>
            internal List<object> zfd(EvalContext context)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "PayeeTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// count(ram:URIID) = 1: exactly one URIID child is required.
            /// </summary>
            internal List<object> zfe(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "URIID", "ram", null) }), RT.I(1M));
            }

            /// <summary>
            /// Path to ram:CompleteNumber under the payee's ram:URIUniversalCommunication.
            /// </summary>
            internal List<object> zff(EvalContext context)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "PayeeTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null), context, "child", "name", "CompleteNumber", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// The test is the argument-free call true(), so its outcome does not depend on the
            /// node under test.
            /// </summary>
            internal List<object> zfg(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[0]);
            }

            /// <summary>
            /// Path to ram:URIID under the payee's ram:URIUniversalCommunication.
            /// </summary>
            internal List<object> zfh(EvalContext context)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "PayeeTradeParty", "ram", null), context, "child", "name", "URIUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// Reads schemeID of the current node; zfi and zfj have identical bodies.
            /// </summary>
            internal List<object> zfi(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            internal List<object> zfj(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Third code list check, for codeValue13 against the cl with id 13, using the cached
            /// delegates sil and sim. Like zel, it returns RT.B(true) for an empty value and
            /// otherwise asks whether a matching enumeration exists.
            /// </summary>
            internal List<object> zfk(EvalContext context)
            {
                if (RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue13") }), RT.I(0M))))
                {
                    return RT.B(true);
                }
                List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
                if (sil == null)
                {
                    sil = new XFunc(nps.zfl);
                }
                List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { sil });
                if (sim == null)
                {
                    sim = new XFunc(nps.zfm);
                }
                return RT.B(RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { sim })));
            }

            /// <summary>
            /// Predicate for the cl step in zfk: the id attribute equals 13.
            /// </summary>
            internal List<object> zfl(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(13M));
            }

            /// <summary>
            /// Predicate for the enumeration step in zfk: the value attribute equals codeValue13.
            /// </summary>
            internal List<object> zfm(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null), RT.Var(context, "codeValue13"));
            }

            /// <summary>
            /// Moves from the payee to ram:PayerTradeParty. The path ends at the party element
            /// itself, so the count tests that follow look at its direct children.
            /// </summary>
            internal List<object> zfn(EvalContext context)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "PayerTradeParty", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// count(ram:ID) &lt;= 1: an ID child may be absent but may not repeat.
            /// </summary>
            internal List<object> zfo(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null) }), RT.I(1M));
            }

            /// <summary>
            /// count(ram:Name) = 1: Name must appear exactly once, unlike the children counted with
            /// &lt;= 1 around it.
            /// </summary>
            internal List<object> zfp(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "Name", "ram", null) }), RT.I(1M));
            }

            /// <summary>
            /// count(ram:RoleCode) &lt;= 1: zero or one RoleCode child passes.
            /// </summary>
            internal List<object> zfq(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "RoleCode", "ram", null) }), RT.I(1M));
            }

            /// <summary>
            /// count(ram:URIUniversalCommunication) &lt;= 1: zero or one such child passes.
            /// </summary>
            internal List<object> zfr(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "URIUniversalCommunication", "ram", null) }), RT.I(1M));
            }

            /// <summary>
            /// count(ram:SpecifiedTaxRegistration) &lt;= 1. For example, a node with two such
            /// children gives 2 &lt;= 1, which is false.
            /// </summary>
            internal List<object> zfs(EvalContext context)
            {
                return RT.Cmp("<=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "SpecifiedTaxRegistration", "ram", null) }), RT.I(1M));
            }

            /// <summary>
            /// Path to ram:EmailURIUniversalCommunication inside the payer's
            /// ram:DefinedTradeContact.
            /// </summary>
            internal List<object> zft(EvalContext context)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "PayerTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "EmailURIUniversalCommunication", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// count(ram:URIID) = 1 on the current node.
            /// </summary>
            internal List<object> zfu(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "URIID", "ram", null) }), RT.I(1M));
            }

            /// <summary>
            /// Path to ram:CompleteNumber under the payer contact's e-mail communication.
            /// </summary>
            internal List<object> zfv(EvalContext context)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "PayerTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "EmailURIUniversalCommunication", "ram", null), context, "child", "name", "CompleteNumber", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// Constant test true(), which does not read the node.
            /// </summary>
            internal List<object> zfw(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[0]);
            }

            /// <summary>
            /// Path to ram:URIID under the payer contact's e-mail communication.
            /// </summary>
            internal List<object> zfx(EvalContext context)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "PayerTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "EmailURIUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// Reads schemeID of the current node.
            /// </summary>
            internal List<object> zfy(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Path to ram:FaxUniversalCommunication of the payer's ram:DefinedTradeContact.
            /// </summary>
            internal List<object> zfz(EvalContext context)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "PayerTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "FaxUniversalCommunication", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// count(ram:CompleteNumber) = 1: the current node needs exactly one CompleteNumber
            /// child.
            /// </summary>
            internal List<object> zga(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "CompleteNumber", "ram", null) }), RT.I(1M));
            }

            /// <summary>
            /// Path to ram:URIID under the payer contact's fax communication.
            /// </summary>
            internal List<object> zgb(EvalContext context)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "PayerTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "FaxUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// Constant test true(), with no input from the node.
            /// </summary>
            internal List<object> zgc(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[0]);
            }

            /// <summary>
            /// Path to ram:TelephoneUniversalCommunication of the payer's ram:DefinedTradeContact.
            /// </summary>
            internal List<object> zgd(EvalContext context)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "PayerTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "TelephoneUniversalCommunication", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// count(ram:CompleteNumber) = 1, the same test as zga.
            /// </summary>
            internal List<object> zge(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Call(context, "count", new List<object>[] { RT.Axis(RT.Dot(context), context, "child", "name", "CompleteNumber", "ram", null) }), RT.I(1M));
            }

            /// <summary>
            /// Path to ram:URIID under the payer contact's telephone communication.
            /// </summary>
            internal List<object> zgf(EvalContext context)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "PayerTradeParty", "ram", null), context, "child", "name", "DefinedTradeContact", "ram", null), context, "child", "name", "TelephoneUniversalCommunication", "ram", null), context, "child", "name", "URIID", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// Constant test true(), with no input from the node.
            /// </summary>
            internal List<object> zgg(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[0]);
            }

            /// <summary>
            /// Path to ram:Description directly under ram:PayerTradeParty.
            /// </summary>
            internal List<object> zgh(EvalContext context)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "PayerTradeParty", "ram", null), context, "child", "name", "Description", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// Constant test true(), with no input from the node.
            /// </summary>
            internal List<object> zgi(EvalContext context)
            {
                return RT.Call(context, "true", new List<object>[0]);
            }

            /// <summary>
            /// Path to ram:GlobalID directly under ram:PayerTradeParty.
            /// </summary>
            internal List<object> zgj(EvalContext context)
            {
                return RT.Union(new List<object>[] { RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(context), context, "child", "name", "CrossIndustryInvoice", "rsm", null), context, "child", "name", "SupplyChainTradeTransaction", "rsm", null), context, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), context, "child", "name", "PayerTradeParty", "ram", null), context, "child", "name", "GlobalID", "ram", null), RT.Empty() });
            }

            /// <summary>
            /// Reads schemeID of the current node; zgk and zgl have identical bodies.
            /// </summary>
            internal List<object> zgk(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            internal List<object> zgl(EvalContext context)
            {
                return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Fourth code list check, for codeValue11 and the cl with id 11. The cl predicate zgn
            /// is cached in sjo and the enumeration predicate in sjp, and an empty codeValue11
            /// returns RT.B(true) before the file is read.
            /// </summary>
            internal List<object> zgm(EvalContext context)
            {
                if (RT.EBV(RT.Cmp("=", false, RT.Call(context, "string-length", new List<object>[] { RT.Var(context, "codeValue11") }), RT.I(0M))))
                {
                    return RT.B(true);
                }
                List<object> codeDb = RT.Axis(RT.Filter(RT.Call(context, "document", new List<object>[] { RT.S("FACTUR-X_EXTENDED_codedb.xml") }), context, null), context, "child", "name", "codedb", "", null);
                if (sjo == null)
                {
                    sjo = new XFunc(nps.zgn);
                }
                List<object> codeList = RT.Axis(codeDb, context, "child", "name", "cl", "", new XFunc[] { sjo });
                if (sjp == null)
                {
                    sjp = new XFunc(nps.zgo);
                }
                return RT.B(RT.EBV(RT.Axis(codeList, context, "child", "name", "enumeration", "", new XFunc[] { sjp })));
            }

            /// <summary>
            /// Predicate for the cl step in zgm: the id attribute equals 11.
            /// </summary>
            internal List<object> zgn(EvalContext context)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null), RT.I(11M));
            }
        }
    }
}
