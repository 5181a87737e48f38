/*
 * Evaluates XPath-shaped expressions for the validation rules of a Cross Industry Invoice.
 * Selector methods return node sets found under the header trade agreement: the buyer party, the
 * contract reference and the seller tax representative party. The other methods work relative to
 * the context item held in the EvalContext. Most of them either count child elements against a
 * limit or accept a codeValueN variable when it is empty or listed in the external code database
 * under the list whose id is N. Each code-list test lazily stores its two predicate delegates in
 * fields, so later evaluations reuse them. Every method takes the EvalContext and returns a
 * List<object> sequence.
 */
namespace AlviNia.Validation.Rules
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Schema;
    using System.Xml.Xsl;
    using System.Xml.XPath;


    partial class FX_BASICWL : CompiledRuleSet
      {

        sealed partial class fp
        {

          /// <summary>
          /// Selects the country code of the buyer's postal address. The path is
          /// /rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:CountryID.
          /// Each step matches child elements by local name under the given prefix. If any step
          /// finds nothing, the later steps start from an empty set, so the method returns an empty
          /// selection rather than failing.
          /// </summary>
          internal System.Collections.Generic.List<object> iyy(AlviNia.Validation.EvalContext context)
          {
            // The path is one operand of a union whose other operand is the empty sequence, so the
            // union holds the same nodes as the path alone.
            return RT.Union(new System.Collections.Generic.List<object>[]{
                RT.Axis(
                  RT.Axis(
                    RT.Axis(
                      RT.Axis(
                        RT.Axis(
                          RT.Axis(
                            RT.Root(context),
                            context, "child", "name", "CrossIndustryInvoice", "rsm", null),
                          context, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                      context, "child", "name", "BuyerTradeParty", "ram", null),
                    context, "child", "name", "PostalTradeAddress", "ram", null),
                  context, "child", "name", "CountryID", "ram", null),
                RT.Empty()});
          }


          /// <summary>
          /// Returns the context item itself, which is the node currently being checked. No
          /// navigation or conversion is applied to it.
          /// </summary>
          internal System.Collections.Generic.List<object> iyz(AlviNia.Validation.EvalContext context)
          {
            return RT.Dot(context);
          }


          internal System.Collections.Generic.List<object> iza(AlviNia.Validation.EvalContext context)
          {
            return RT.B
            (
              RT.EBV
              (
                RT.Cmp
                (
                  "=", false, RT.Call(context, "string-length", RT.Var(context, "codeValue7")),
                  RT.I(decimal.Zero)
                )
              ) ||
              RT.EBV
              (
                RT.Axis
                (
                  RT.Axis
                  (
                    RT.Axis(RT.Filter
                    (
                      RT.Call(context, "document", RT.S("FACTUR-X_BASIC-WL_codedb.xml")),
                      context, null
                    ),
                    context, "child", "name", "codedb", "", null
                  ),
                  context, "child", "name", "cl", "",
                  hsp ??
                  (hsp = new XFunc(fp.hcn.izb))
                ),
                context, "child", "name", "enumeration", "",
                hsq ??
                (hsq = new XFunc(fp.hcn.izc)))
              )
            );
          }


          /// <summary>
          /// Predicate for cl elements. It keeps a list whose id attribute equals the number 7. The
          /// right operand is numeric, so this is a number comparison under XPath
          /// general-comparison rules rather than a text match.
          /// </summary>
          internal System.Collections.Generic.List<object> izb(AlviNia.Validation.EvalContext context)
          {
            return RT.Cmp
            (
              "=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null),
              RT.I(new decimal(7L))
            );
          }


          /// <summary>
          /// Predicate for enumeration elements. It keeps those whose value attribute equals the
          /// codeValue7 variable. Under general-comparison rules this is true if any item on either
          /// side matches, and false when the attribute is absent.
          /// </summary>
          internal System.Collections.Generic.List<object> izc(AlviNia.Validation.EvalContext context)
          {
            return RT.Cmp
            (
              "=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null),
              RT.Var(context, "codeValue7")
            );
          }


          /// <summary>
          /// Selects the ID element of the buyer's SpecifiedLegalOrganization, six child steps down
          /// from the document root. It yields an empty set when the buyer has no legal
          /// organization.
          /// </summary>
          internal System.Collections.Generic.List<object> izd(AlviNia.Validation.EvalContext context)
          {
            return RT.Union(new System.Collections.Generic.List<object>[]{
                RT.Axis(
                  RT.Axis(
                    RT.Axis(
                      RT.Axis(
                        RT.Axis(
                          RT.Axis(
                            RT.Root(context),
                            context, "child", "name", "CrossIndustryInvoice", "rsm", null),
                          context, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                      context, "child", "name", "BuyerTradeParty", "ram", null),
                    context, "child", "name", "SpecifiedLegalOrganization", "ram", null),
                  context, "child", "name", "ID", "ram", null),
                RT.Empty()});
          }


          /// <summary>
          /// Returns the schemeID attribute of the context node. The result is empty when the
          /// attribute is absent, and no error is raised in that case.
          /// </summary>
          internal System.Collections.Generic.List<object> ize(AlviNia.Validation.EvalContext context)
          {
            return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
          }


          /// <summary>
          /// Same code-list test as iza, but for codeValue6 against the list with id 6. It uses its
          /// own pair of cached delegate fields, hsu and hsv. An empty codeValue6 passes without
          /// loading the code database.
          /// </summary>
          internal System.Collections.Generic.List<object> izf(AlviNia.Validation.EvalContext context)
          {
            return RT.B
            (
              RT.EBV
              (
                RT.Cmp
                (
                  "=", false, RT.Call(context, "string-length", RT.Var(context, "codeValue6")),
                  RT.I(decimal.Zero)
                )
              ) ||
              RT.EBV
              (
                RT.Axis
                (
                  RT.Axis
                  (
                    RT.Axis(RT.Filter
                    (
                      RT.Call(context, "document", RT.S("FACTUR-X_BASIC-WL_codedb.xml")),
                      context, null
                    ),
                    context, "child", "name", "codedb", "", null
                  ),
                  context, "child", "name", "cl", "",
                  hsu ??
                  (hsu = new XFunc(fp.hcn.izg))
                ),
                context, "child", "name", "enumeration", "",
                hsv ??
                (hsv = new XFunc(fp.hcn.izh)))
              )
            );
          }


          /// <summary>
          /// Predicate keeping only the cl element whose id attribute equals 6 when compared as a
          /// number.
          /// </summary>
          internal System.Collections.Generic.List<object> izg(AlviNia.Validation.EvalContext context)
          {
            return RT.Cmp
            (
              "=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null),
              RT.I(new decimal(6L))
            );
          }


          /// <summary>
          /// Predicate keeping enumeration elements whose value attribute equals the codeValue6
          /// variable.
          /// </summary>
          internal System.Collections.Generic.List<object> izh(AlviNia.Validation.EvalContext context)
          {
            return RT.Cmp
            (
              "=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null),
              RT.Var(context, "codeValue6")
            );
          }


          /// <summary>
          /// Selects the TradingBusinessName element under the buyer's SpecifiedLegalOrganization.
          /// </summary>
          internal System.Collections.Generic.List<object> izi(AlviNia.Validation.EvalContext context)
          {
            return RT.Union(new System.Collections.Generic.List<object>[]{
                RT.Axis(
                  RT.Axis(
                    RT.Axis(
                      RT.Axis(
                        RT.Axis(
                          RT.Axis(
                            RT.Root(context),
                            context, "child", "name", "CrossIndustryInvoice", "rsm", null),
                          context, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                      context, "child", "name", "BuyerTradeParty", "ram", null),
                    context, "child", "name", "SpecifiedLegalOrganization", "ram", null),
                  context, "child", "name", "TradingBusinessName", "ram", null),
                RT.Empty()});
          }


          /// <summary>
          /// Evaluates the XPath call true(). It has no dependency on the context, so it holds for
          /// every node it is applied to.
          /// </summary>
          internal System.Collections.Generic.List<object> izj(AlviNia.Validation.EvalContext context)
          {
            return RT.Call(context, "true");
          }


          /// <summary>
          /// Selects every SpecifiedTaxRegistration element of the buyer party. When there are
          /// several, each one is part of the set.
          /// </summary>
          internal System.Collections.Generic.List<object> izk(AlviNia.Validation.EvalContext context)
          {
            return RT.Union(new System.Collections.Generic.List<object>[]{
                RT.Axis(
                  RT.Axis(
                    RT.Axis(
                      RT.Axis(
                        RT.Axis(
                          RT.Root(context),
                          context, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        context, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                      context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                    context, "child", "name", "BuyerTradeParty", "ram", null),
                  context, "child", "name", "SpecifiedTaxRegistration", "ram", null),
                RT.Empty()});
          }


          /// <summary>
          /// Holds only when the context node has exactly one ram:ID child. For example, a
          /// registration with zero IDs fails, and so does one with two IDs.
          /// </summary>
          internal System.Collections.Generic.List<object> izl(AlviNia.Validation.EvalContext context)
          {
            return RT.Cmp
            (
              "=", false,
              RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null)),
              RT.I(decimal.One)
            );
          }


          /// <summary>
          /// Selects the ID elements inside the buyer's SpecifiedTaxRegistration elements, across
          /// all registrations.
          /// </summary>
          internal System.Collections.Generic.List<object> izm(AlviNia.Validation.EvalContext context)
          {
            return RT.Union(new System.Collections.Generic.List<object>[]{
                RT.Axis(
                  RT.Axis(
                    RT.Axis(
                      RT.Axis(
                        RT.Axis(
                          RT.Axis(
                            RT.Root(context),
                            context, "child", "name", "CrossIndustryInvoice", "rsm", null),
                          context, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                      context, "child", "name", "BuyerTradeParty", "ram", null),
                    context, "child", "name", "SpecifiedTaxRegistration", "ram", null),
                  context, "child", "name", "ID", "ram", null),
                RT.Empty()});
          }


          /// <summary>
          /// Returns the schemeID attribute of the context node. Its code is identical to izo.
          /// </summary>
          internal System.Collections.Generic.List<object> izn(AlviNia.Validation.EvalContext context)
          {
            return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
          }


          /// <summary>
          /// Returns the schemeID attribute of the context node, built in the same way as izn.
          /// </summary>
          internal System.Collections.Generic.List<object> izo(AlviNia.Validation.EvalContext context)
          {
            return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
          }


          /// <summary>
          /// Code-list test for codeValue9 against the list with id 9, using its own cached
          /// delegates hte and htf. It passes when the value is empty or when it is listed.
          /// </summary>
          internal System.Collections.Generic.List<object> izp(AlviNia.Validation.EvalContext context)
          {
            return RT.B
            (
              RT.EBV
              (
                RT.Cmp
                (
                  "=", false, RT.Call(context, "string-length", RT.Var(context, "codeValue9")),
                  RT.I(decimal.Zero)
                )
              ) ||
              RT.EBV
              (
                RT.Axis
                (
                  RT.Axis
                  (
                    RT.Axis(RT.Filter
                    (
                      RT.Call(context, "document", RT.S("FACTUR-X_BASIC-WL_codedb.xml")),
                      context, null
                    ),
                    context, "child", "name", "codedb", "", null
                  ),
                  context, "child", "name", "cl", "",
                  hte ??
                  (hte = new XFunc(fp.hcn.izq))
                ),
                context, "child", "name", "enumeration", "",
                htf ??
                (htf = new XFunc(fp.hcn.izr)))
              )
            );
          }


          /// <summary>
          /// Predicate keeping the cl element whose id attribute numerically equals 9.
          /// </summary>
          internal System.Collections.Generic.List<object> izq(AlviNia.Validation.EvalContext context)
          {
            return RT.Cmp
            (
              "=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null),
              RT.I(new decimal(9L))
            );
          }


          /// <summary>
          /// Predicate keeping enumeration elements whose value attribute equals the codeValue9
          /// variable.
          /// </summary>
          internal System.Collections.Generic.List<object> izr(AlviNia.Validation.EvalContext context)
          {
            return RT.Cmp
            (
              "=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null),
              RT.Var(context, "codeValue9")
            );
          }


          /// <summary>
          /// Selects the URIUniversalCommunication elements of the buyer party.
          /// </summary>
          internal System.Collections.Generic.List<object> izs(AlviNia.Validation.EvalContext context)
          {
            return RT.Union(new System.Collections.Generic.List<object>[]{
                RT.Axis(
                  RT.Axis(
                    RT.Axis(
                      RT.Axis(
                        RT.Axis(
                          RT.Root(context),
                          context, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        context, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                      context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                    context, "child", "name", "BuyerTradeParty", "ram", null),
                  context, "child", "name", "URIUniversalCommunication", "ram", null),
                RT.Empty()});
          }


          /// <summary>
          /// Holds only when the context node has exactly one ram:URIID child. A count of zero
          /// fails, and so does a count of two.
          /// </summary>
          internal System.Collections.Generic.List<object> izt(AlviNia.Validation.EvalContext context)
          {
            return RT.Cmp
            (
              "=", false,
              RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "URIID", "ram", null)),
              RT.I(decimal.One)
            );
          }


          /// <summary>
          /// Selects the URIID elements under the buyer's URIUniversalCommunication elements.
          /// </summary>
          internal System.Collections.Generic.List<object> izu(AlviNia.Validation.EvalContext context)
          {
            return RT.Union(new System.Collections.Generic.List<object>[]{
                RT.Axis(
                  RT.Axis(
                    RT.Axis(
                      RT.Axis(
                        RT.Axis(
                          RT.Axis(
                            RT.Root(context),
                            context, "child", "name", "CrossIndustryInvoice", "rsm", null),
                          context, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                      context, "child", "name", "BuyerTradeParty", "ram", null),
                    context, "child", "name", "URIUniversalCommunication", "ram", null),
                  context, "child", "name", "URIID", "ram", null),
                RT.Empty()});
          }


          /// <summary>
          /// Returns the schemeID attribute of the context node. Its code is identical to izw.
          /// </summary>
          internal System.Collections.Generic.List<object> izv(AlviNia.Validation.EvalContext context)
          {
            return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
          }


          /// <summary>
          /// Returns the schemeID attribute of the context node, in the same way as izv.
          /// </summary>
          internal System.Collections.Generic.List<object> izw(AlviNia.Validation.EvalContext context)
          {
            return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
          }


          /// <summary>
          /// Code-list test for codeValue8 against the list with id 8, using the cached delegates
          /// htm and htn. An empty value passes. Otherwise at least one matching enumeration is
          /// needed.
          /// </summary>
          internal System.Collections.Generic.List<object> izx(AlviNia.Validation.EvalContext context)
          {
            return RT.B
            (
              RT.EBV
              (
                RT.Cmp
                (
                  "=", false, RT.Call(context, "string-length", RT.Var(context, "codeValue8")),
                  RT.I(decimal.Zero)
                )
              ) ||
              RT.EBV
              (
                RT.Axis
                (
                  RT.Axis
                  (
                    RT.Axis(RT.Filter
                    (
                      RT.Call(context, "document", RT.S("FACTUR-X_BASIC-WL_codedb.xml")),
                      context, null
                    ),
                    context, "child", "name", "codedb", "", null
                  ),
                  context, "child", "name", "cl", "",
                  htm ??
                  (htm = new XFunc(fp.hcn.izy))
                ),
                context, "child", "name", "enumeration", "",
                htn ??
                (htn = new XFunc(fp.hcn.izz)))
              )
            );
          }


          /// <summary>
          /// Predicate keeping the cl element whose id attribute numerically equals 8.
          /// </summary>
          internal System.Collections.Generic.List<object> izy(AlviNia.Validation.EvalContext context)
          {
            return RT.Cmp
            (
              "=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null),
              RT.I(new decimal(8L))
            );
          }


          /// <summary>
          /// Predicate keeping enumeration elements whose value attribute equals the codeValue8
          /// variable.
          /// </summary>
          internal System.Collections.Generic.List<object> izz(AlviNia.Validation.EvalContext context)
          {
            return RT.Cmp
            (
              "=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null),
              RT.Var(context, "codeValue8")
            );
          }


          /// <summary>
          /// Selects ContractReferencedDocument directly under the header trade agreement. It takes
          /// four child steps from the root, one fewer than the party-level selectors.
          /// </summary>
          internal System.Collections.Generic.List<object> jaa(AlviNia.Validation.EvalContext context)
          {
            return RT.Union(new System.Collections.Generic.List<object>[]{
                RT.Axis(
                  RT.Axis(
                    RT.Axis(
                      RT.Axis(
                        RT.Root(context),
                        context, "child", "name", "CrossIndustryInvoice", "rsm", null),
                      context, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                    context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                  context, "child", "name", "ContractReferencedDocument", "ram", null),
                RT.Empty()});
          }


          /// <summary>
          /// Holds only when the context node has exactly one ram:IssuerAssignedID child.
          /// </summary>
          internal System.Collections.Generic.List<object> jab(AlviNia.Validation.EvalContext context)
          {
            return RT.Cmp
            (
              "=", false,
              RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "IssuerAssignedID", "ram", null)),
              RT.I(decimal.One)
            );
          }


          /// <summary>
          /// Selects the FormattedIssueDateTime element of the contract reference.
          /// </summary>
          internal System.Collections.Generic.List<object> jac(AlviNia.Validation.EvalContext context)
          {
            return RT.Union(new System.Collections.Generic.List<object>[]{
                RT.Axis(
                  RT.Axis(
                    RT.Axis(
                      RT.Axis(
                        RT.Axis(
                          RT.Root(context),
                          context, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        context, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                      context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                    context, "child", "name", "ContractReferencedDocument", "ram", null),
                  context, "child", "name", "FormattedIssueDateTime", "ram", null),
                RT.Empty()});
          }


          /// <summary>
          /// Evaluates true(), which gives the same result for every context node.
          /// </summary>
          internal System.Collections.Generic.List<object> jad(AlviNia.Validation.EvalContext context)
          {
            return RT.Call(context, "true");
          }


          /// <summary>
          /// Selects the IssuerAssignedID element of the contract reference.
          /// </summary>
          internal System.Collections.Generic.List<object> jae(AlviNia.Validation.EvalContext context)
          {
            return RT.Union(new System.Collections.Generic.List<object>[]{
                RT.Axis(
                  RT.Axis(
                    RT.Axis(
                      RT.Axis(
                        RT.Axis(
                          RT.Root(context),
                          context, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        context, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                      context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                    context, "child", "name", "ContractReferencedDocument", "ram", null),
                  context, "child", "name", "IssuerAssignedID", "ram", null),
                RT.Empty()});
          }


          /// <summary>
          /// Returns the schemeID attribute of the context node, or an empty sequence when that
          /// attribute is absent.
          /// </summary>
          internal System.Collections.Generic.List<object> jaf(AlviNia.Validation.EvalContext context)
          {
            return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
          }


          /// <summary>
          /// Selects the SellerTaxRepresentativeTradeParty element of the header trade agreement.
          /// The tests below, jah to jaj, count its children.
          /// </summary>
          internal System.Collections.Generic.List<object> jag(AlviNia.Validation.EvalContext context)
          {
            return RT.Union(new System.Collections.Generic.List<object>[]{
                RT.Axis(
                  RT.Axis(
                    RT.Axis(
                      RT.Axis(
                        RT.Root(context),
                        context, "child", "name", "CrossIndustryInvoice", "rsm", null),
                      context, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                    context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                  context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null),
                RT.Empty()});
          }


          /// <summary>
          /// Holds only when the context node has exactly one ram:Name child.
          /// </summary>
          internal System.Collections.Generic.List<object> jah(AlviNia.Validation.EvalContext context)
          {
            return RT.Cmp
            (
              "=", false,
              RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "Name", "ram", null)),
              RT.I(decimal.One)
            );
          }


          /// <summary>
          /// Holds only when the context node has exactly one ram:PostalTradeAddress child. For
          /// example, two addresses give a count of 2, which fails the equality.
          /// </summary>
          internal System.Collections.Generic.List<object> jai(AlviNia.Validation.EvalContext context)
          {
            return RT.Cmp
            (
              "=", false,
              RT.Call
              (
                context, "count",
                RT.Axis(RT.Dot(context), context, "child", "name", "PostalTradeAddress", "ram", null)
              ),
              RT.I(decimal.One)
            );
          }


          /// <summary>
          /// Holds only when the context node has exactly one ram:SpecifiedTaxRegistration child.
          /// </summary>
          internal System.Collections.Generic.List<object> jaj(AlviNia.Validation.EvalContext context)
          {
            return RT.Cmp
            (
              "=", false,
              RT.Call
              (
                context, "count",
                RT.Axis(
                  RT.Dot(context), context, "child", "name", "SpecifiedTaxRegistration", "ram", null
                )
              ),
              RT.I(decimal.One)
            );
          }


          /// <summary>
          /// Selects the GlobalID elements of the seller tax representative party.
          /// </summary>
          internal System.Collections.Generic.List<object> jak(AlviNia.Validation.EvalContext context)
          {
            return RT.Union(new System.Collections.Generic.List<object>[]{
                RT.Axis(
                  RT.Axis(
                    RT.Axis(
                      RT.Axis(
                        RT.Axis(
                          RT.Root(context),
                          context, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        context, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                      context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                    context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null),
                  context, "child", "name", "GlobalID", "ram", null),
                RT.Empty()});
          }


          /// <summary>
          /// Evaluates true(), with no dependency on the context node.
          /// </summary>
          internal System.Collections.Generic.List<object> jal(AlviNia.Validation.EvalContext context)
          {
            return RT.Call(context, "true");
          }


          /// <summary>
          /// Selects the ID elements that sit directly under the seller tax representative party.
          /// </summary>
          internal System.Collections.Generic.List<object> jam(AlviNia.Validation.EvalContext context)
          {
            return RT.Union(new System.Collections.Generic.List<object>[]{
                RT.Axis(
                  RT.Axis(
                    RT.Axis(
                      RT.Axis(
                        RT.Axis(
                          RT.Root(context),
                          context, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        context, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                      context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                    context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null),
                  context, "child", "name", "ID", "ram", null),
                RT.Empty()});
          }


          /// <summary>
          /// Evaluates true(), with no dependency on the context node.
          /// </summary>
          internal System.Collections.Generic.List<object> jan(AlviNia.Validation.EvalContext context)
          {
            return RT.Call(context, "true");
          }


          /// <summary>
          /// Selects the postal address of the seller tax representative party, which jap and jaq
          /// then count into.
          /// </summary>
          internal System.Collections.Generic.List<object> jao(AlviNia.Validation.EvalContext context)
          {
            return RT.Union(new System.Collections.Generic.List<object>[]{
                RT.Axis(
                  RT.Axis(
                    RT.Axis(
                      RT.Axis(
                        RT.Axis(
                          RT.Root(context),
                          context, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        context, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                      context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                    context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null),
                  context, "child", "name", "PostalTradeAddress", "ram", null),
                RT.Empty()});
          }


          /// <summary>
          /// Holds only when the context node has exactly one ram:CountryID child.
          /// </summary>
          internal System.Collections.Generic.List<object> jap(AlviNia.Validation.EvalContext context)
          {
            return RT.Cmp
            (
              "=", false,
              RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "CountryID", "ram", null)),
              RT.I(decimal.One)
            );
          }


          /// <summary>
          /// Uses &lt;= instead of =, so the element is optional but may not repeat. A count of 0
          /// or 1 passes, while 2 fails.
          /// </summary>
          internal System.Collections.Generic.List<object> jaq(AlviNia.Validation.EvalContext context)
          {
            return RT.Cmp
            (
              "<=", false,
              RT.Call
              (
                context, "count",
                RT.Axis(
                  RT.Dot(context), context, "child", "name", "CountrySubDivisionName", "ram", null
                )
              ),
              RT.I(decimal.One)
            );
          }


          /// <summary>
          /// Selects the CountryID element of the seller tax representative's postal address. This
          /// is the same path as iyy, with the tax representative party in place of the buyer
          /// party.
          /// </summary>
          internal System.Collections.Generic.List<object> jar(AlviNia.Validation.EvalContext context)
          {
            return RT.Union(new System.Collections.Generic.List<object>[]{
                RT.Axis(
                  RT.Axis(
                    RT.Axis(
                      RT.Axis(
                        RT.Axis(
                          RT.Axis(
                            RT.Root(context),
                            context, "child", "name", "CrossIndustryInvoice", "rsm", null),
                          context, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                      context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null),
                    context, "child", "name", "PostalTradeAddress", "ram", null),
                  context, "child", "name", "CountryID", "ram", null),
                RT.Empty()});
          }


          /// <summary>
          /// Returns the context item unchanged, in the same way as iyz.
          /// </summary>
          internal System.Collections.Generic.List<object> jas(AlviNia.Validation.EvalContext context)
          {
            return RT.Dot(context);
          }


          /// <summary>
          /// Repeats the code-list 7 test of iza for codeValue7. It keeps a separate pair of cached
          /// delegates, hui and huj, which are bound to jau and jav.
          /// </summary>
          internal System.Collections.Generic.List<object> jat(AlviNia.Validation.EvalContext context)
          {
            return RT.B
            (
              RT.EBV
              (
                RT.Cmp
                (
                  "=", false, RT.Call(context, "string-length", RT.Var(context, "codeValue7")),
                  RT.I(decimal.Zero)
                )
              ) ||
              RT.EBV
              (
                RT.Axis
                (
                  RT.Axis
                  (
                    RT.Axis(RT.Filter
                    (
                      RT.Call(context, "document", RT.S("FACTUR-X_BASIC-WL_codedb.xml")),
                      context, null
                    ),
                    context, "child", "name", "codedb", "", null
                  ),
                  context, "child", "name", "cl", "",
                  hui ??
                  (hui = new XFunc(fp.hcn.jau))
                ),
                context, "child", "name", "enumeration", "",
                huj ??
                (huj = new XFunc(fp.hcn.jav)))
              )
            );
          }


          /// <summary>
          /// Predicate keeping the cl element whose id attribute numerically equals 7. It matches
          /// the same lists as izb.
          /// </summary>
          internal System.Collections.Generic.List<object> jau(AlviNia.Validation.EvalContext context)
          {
            return RT.Cmp
            (
              "=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "id", "", null),
              RT.I(new decimal(7L))
            );
          }


          /// <summary>
          /// Predicate keeping enumeration elements whose value attribute equals the codeValue7
          /// variable.
          /// </summary>
          internal System.Collections.Generic.List<object> jav(AlviNia.Validation.EvalContext context)
          {
            return RT.Cmp
            (
              "=", false, RT.Axis(RT.Dot(context), context, "attribute", "name", "value", "", null),
              RT.Var(context, "codeValue7")
            );
          }


          /// <summary>
          /// Selects the SpecifiedLegalOrganization element of the seller tax representative party.
          /// </summary>
          internal System.Collections.Generic.List<object> jaw(AlviNia.Validation.EvalContext context)
          {
            return RT.Union(new System.Collections.Generic.List<object>[]{
                RT.Axis(
                  RT.Axis(
                    RT.Axis(
                      RT.Axis(
                        RT.Axis(
                          RT.Root(context),
                          context, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        context, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                      context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                    context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null),
                  context, "child", "name", "SpecifiedLegalOrganization", "ram", null),
                RT.Empty()});
          }


          /// <summary>
          /// Evaluates true(), with no dependency on the context node.
          /// </summary>
          internal System.Collections.Generic.List<object> jax(AlviNia.Validation.EvalContext context)
          {
            return RT.Call(context, "true");
          }


          /// <summary>
          /// Selects the SpecifiedTaxRegistration elements of the seller tax representative party.
          /// </summary>
          internal System.Collections.Generic.List<object> jay(AlviNia.Validation.EvalContext context)
          {
            return RT.Union(new System.Collections.Generic.List<object>[]{
                RT.Axis(
                  RT.Axis(
                    RT.Axis(
                      RT.Axis(
                        RT.Axis(
                          RT.Root(context),
                          context, "child", "name", "CrossIndustryInvoice", "rsm", null),
                        context, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                      context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                    context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null),
                  context, "child", "name", "SpecifiedTaxRegistration", "ram", null),
                RT.Empty()});
          }


          /// <summary>
          /// Holds only when the context node has exactly one ram:ID child. It is the same test as
          /// izl, applied to the tax representative's registrations.
          /// </summary>
          internal System.Collections.Generic.List<object> jaz(AlviNia.Validation.EvalContext context)
          {
            return RT.Cmp
            (
              "=", false,
              RT.Call(context, "count", RT.Axis(RT.Dot(context), context, "child", "name", "ID", "ram", null)),
              RT.I(decimal.One)
            );
          }


          /// <summary>
          /// Selects the ID elements inside the seller tax representative's
          /// SpecifiedTaxRegistration.
          /// </summary>
          internal System.Collections.Generic.List<object> jba(AlviNia.Validation.EvalContext context)
          {
            return RT.Union(new System.Collections.Generic.List<object>[]{
                RT.Axis(
                  RT.Axis(
                    RT.Axis(
                      RT.Axis(
                        RT.Axis(
                          RT.Axis(
                            RT.Root(context),
                            context, "child", "name", "CrossIndustryInvoice", "rsm", null),
                          context, "child", "name", "SupplyChainTradeTransaction", "rsm", null),
                        context, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null),
                      context, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null),
                    context, "child", "name", "SpecifiedTaxRegistration", "ram", null),
                  context, "child", "name", "ID", "ram", null),
                RT.Empty()});
          }


          /// <summary>
          /// Returns the schemeID attribute of the context node. Its code is identical to jbc.
          /// </summary>
          internal System.Collections.Generic.List<object> jbb(AlviNia.Validation.EvalContext context)
          {
            return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
          }


          /// <summary>
          /// Returns the schemeID attribute of the context node, or an empty sequence when that
          /// attribute is absent.
          /// </summary>
          internal System.Collections.Generic.List<object> jbc(AlviNia.Validation.EvalContext context)
          {
            return RT.Axis(RT.Dot(context), context, "attribute", "name", "schemeID", "", null);
          }
        }
      }
}
