/*
 * Evaluates parts of XPath-style validation rules over the header trade settlement of a
 * cross-industry invoice; every method takes an EvalContext and returns a List<object>. The
 * methods come in groups. A context method selects nodes under
 * rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement. A
 * value method reads the context node or one of its attributes. A test method looks up a
 * codeValueN variable in the code lists of FACTUR-X_BASIC-WL_codedb.xml, filtering cl and
 * enumeration elements through predicate methods wrapped in XFunc delegates cached in fields on
 * first use. The variable must already be bound in the context when a test runs.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.Resources;
using System.Web;
using System.Linq;
using System.Security.Cryptography;
using XPF = AlviNia.Validation;
using sq1 = System.Collections.Generic.IEnumerable<System.Xml.XPath.XPathNavigator>;
using _ = AlviNia.Validation.Rules.FX_BASICWL;

namespace AlviNia.Validation.Rules {
  partial class FX_BASICWL: CompiledRuleSet {
    internal sealed partial class fp {
      /// <summary>
      /// Tests codeValue14 against code list 14. An empty value passes outright; any other value
      /// must appear as an enumeration of that list.
      /// </summary>
      internal List<object> jfn(EvalContext c585) {
          // When string-length is 0 the negated comparison is false, so the ternary returns true
          // and never calls document(). For example, "" yields true, while "X" yields true only if
          // codedb/cl[@id=14]/enumeration[@value='X'] finds at least one node. The hzc and hzd
          // fields keep the predicate delegates, so they are built once and reused on later calls.
          return RT.B(!RT.EBV(RT.Cmp("=",false,RT.Call(c585, "string-length", RT.Var(c585,"codeValue14")),RT.I(0)))?RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c585, "document", RT.S("FACTUR-X_BASIC-WL_codedb.xml")),c585,null),c585, "child", "name", "codedb", ""),c585, "child", "name", "cl", "",(new XFunc[]{(hzc == null? (hzc=new XFunc(_.fp.hcn.jfo)): hzc)})),c585, "child", "name", "enumeration", "",(new XFunc[]{(hzd == null? (hzd=new XFunc(_.fp.hcn.jfp)): hzd)}))):true);
      }
      /// <summary>
      /// Predicate for the cl step of jfn: keeps list elements whose id attribute equals the
      /// integer 14.
      /// </summary>
      internal List<object> jfo(EvalContext c586) {
          return RT.Cmp("=",false,RT.Axis(RT.Dot(c586),c586, "attribute", "name", "id", ""),RT.I(14));
      }
      /// <summary>
      /// Predicate for the enumeration step: keeps entries whose value attribute equals
      /// codeValue14, read from the predicate's own context.
      /// </summary>
      internal List<object> jfp(EvalContext c587) {
          return RT.Cmp("=",false,RT.Axis(RT.Dot(c587),c587, "attribute", "name", "value", ""),RT.Var(c587,"codeValue14"));
      }
      /// <summary>
      /// Selects every ram:DueDateTypeCode under the header's ram:ApplicableTradeTax elements. The
      /// union with the empty sequence just returns the path result as a node sequence, which is
      /// empty when the invoice lacks the path.
      /// </summary>
      internal List<object> jfq(EvalContext c588) {
          return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c588),c588, "child", "name", "CrossIndustryInvoice", "rsm"),c588, "child", "name", "SupplyChainTradeTransaction", "rsm"),c588, "child", "name", "ApplicableHeaderTradeSettlement", "ram"),c588, "child", "name", "ApplicableTradeTax", "ram"),c588, "child", "name", "DueDateTypeCode", "ram"), RT.Empty());
      }
      /// <summary>
      /// Returns the context node as is, so the value of a selected element is what later
      /// comparisons see.
      /// </summary>
      internal List<object> jfr(EvalContext c589) {
          return RT.Dot(c589);
      }
      /// <summary>
      /// Same lookup as jfn for codeValue16 against list id 16. It has its own cached delegates hzh
      /// and hzi, so the predicates of different lists never share a field.
      /// </summary>
      internal List<object> jfs(EvalContext c590) {
          return RT.B(!RT.EBV(RT.Cmp("=",false,RT.Call(c590, "string-length", RT.Var(c590,"codeValue16")),RT.I(0)))?RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c590, "document", RT.S("FACTUR-X_BASIC-WL_codedb.xml")),c590,null),c590, "child", "name", "codedb", ""),c590, "child", "name", "cl", "",(new XFunc[]{(hzh == null? (hzh=new XFunc(_.fp.hcn.jft)): hzh)})),c590, "child", "name", "enumeration", "",(new XFunc[]{(hzi == null? (hzi=new XFunc(_.fp.hcn.jfu)): hzi)}))):true);
      }
      internal List<object> jft(EvalContext c591) {
          return RT.Cmp("=",false,RT.Axis(RT.Dot(c591),c591, "attribute", "name", "id", ""),RT.I(16));
      }
      internal List<object> jfu(EvalContext c592) {
          return RT.Cmp("=",false,RT.Axis(RT.Dot(c592),c592, "attribute", "name", "value", ""),RT.Var(c592,"codeValue16"));
      }
      /// <summary>
      /// Selects the ExemptionReasonCode elements of the header-level ApplicableTradeTax entries.
      /// </summary>
      internal List<object> jfv(EvalContext c593) {
          return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c593),c593, "child", "name", "CrossIndustryInvoice", "rsm"),c593, "child", "name", "SupplyChainTradeTransaction", "rsm"),c593, "child", "name", "ApplicableHeaderTradeSettlement", "ram"),c593, "child", "name", "ApplicableTradeTax", "ram"),c593, "child", "name", "ExemptionReasonCode", "ram"), RT.Empty());
      }
      internal List<object> jfw(EvalContext c594) {
          return RT.Dot(c594);
      }
      /// <summary>
      /// Checks codeValue15 against list id 15; an empty value passes without touching the code
      /// database.
      /// </summary>
      internal List<object> jfx(EvalContext c595) {
          return RT.B(!RT.EBV(RT.Cmp("=",false,RT.Call(c595, "string-length", RT.Var(c595,"codeValue15")),RT.I(0)))?RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c595, "document", RT.S("FACTUR-X_BASIC-WL_codedb.xml")),c595,null),c595, "child", "name", "codedb", ""),c595, "child", "name", "cl", "",(new XFunc[]{(hzm == null? (hzm=new XFunc(_.fp.hcn.jfy)): hzm)})),c595, "child", "name", "enumeration", "",(new XFunc[]{(hzn == null? (hzn=new XFunc(_.fp.hcn.jfz)): hzn)}))):true);
      }
      internal List<object> jfy(EvalContext c596) {
          return RT.Cmp("=",false,RT.Axis(RT.Dot(c596),c596, "attribute", "name", "id", ""),RT.I(15));
      }
      internal List<object> jfz(EvalContext c597) {
          return RT.Cmp("=",false,RT.Axis(RT.Dot(c597),c597, "attribute", "name", "value", ""),RT.Var(c597,"codeValue15"));
      }
      /// <summary>
      /// Selects the TypeCode children of the header ApplicableTradeTax elements.
      /// </summary>
      internal List<object> jga(EvalContext c598) {
          return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c598),c598, "child", "name", "CrossIndustryInvoice", "rsm"),c598, "child", "name", "SupplyChainTradeTransaction", "rsm"),c598, "child", "name", "ApplicableHeaderTradeSettlement", "ram"),c598, "child", "name", "ApplicableTradeTax", "ram"),c598, "child", "name", "TypeCode", "ram"), RT.Empty());
      }
      internal List<object> jgb(EvalContext c599) {
          return RT.Dot(c599);
      }
      /// <summary>
      /// Checks codeValue13 against list id 13, with delegates cached in hzr and hzs.
      /// </summary>
      internal List<object> jgc(EvalContext c600) {
          return RT.B(!RT.EBV(RT.Cmp("=",false,RT.Call(c600, "string-length", RT.Var(c600,"codeValue13")),RT.I(0)))?RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c600, "document", RT.S("FACTUR-X_BASIC-WL_codedb.xml")),c600,null),c600, "child", "name", "codedb", ""),c600, "child", "name", "cl", "",(new XFunc[]{(hzr == null? (hzr=new XFunc(_.fp.hcn.jgd)): hzr)})),c600, "child", "name", "enumeration", "",(new XFunc[]{(hzs == null? (hzs=new XFunc(_.fp.hcn.jge)): hzs)}))):true);
      }
      internal List<object> jgd(EvalContext c601) {
          return RT.Cmp("=",false,RT.Axis(RT.Dot(c601),c601, "attribute", "name", "id", ""),RT.I(13));
      }
      internal List<object> jge(EvalContext c602) {
          return RT.Cmp("=",false,RT.Axis(RT.Dot(c602),c602, "attribute", "name", "value", ""),RT.Var(c602,"codeValue13"));
      }
      /// <summary>
      /// Six-step path to the udt:DateTimeString of the billing period end; the last step uses the
      /// udt prefix, while jgy uses qdt.
      /// </summary>
      internal List<object> jgf(EvalContext c603) {
          return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c603),c603, "child", "name", "CrossIndustryInvoice", "rsm"),c603, "child", "name", "SupplyChainTradeTransaction", "rsm"),c603, "child", "name", "ApplicableHeaderTradeSettlement", "ram"),c603, "child", "name", "BillingSpecifiedPeriod", "ram"),c603, "child", "name", "EndDateTime", "ram"),c603, "child", "name", "DateTimeString", "udt"), RT.Empty());
      }
      /// <summary>
      /// Reads the format attribute of the date string; the result is empty when the attribute is
      /// absent.
      /// </summary>
      internal List<object> jgg(EvalContext c604) {
          return RT.Axis(RT.Dot(c604),c604, "attribute", "name", "format", "");
      }
      /// <summary>
      /// Identical to jgg: it returns the same format attribute sequence for the same context.
      /// </summary>
      internal List<object> jgh(EvalContext c605) {
          return RT.Axis(RT.Dot(c605),c605, "attribute", "name", "format", "");
      }
      /// <summary>
      /// Checks codeValue3 against list id 3, with delegates cached in hzx and hzy.
      /// </summary>
      internal List<object> jgi(EvalContext c606) {
          return RT.B(!RT.EBV(RT.Cmp("=",false,RT.Call(c606, "string-length", RT.Var(c606,"codeValue3")),RT.I(0)))?RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c606, "document", RT.S("FACTUR-X_BASIC-WL_codedb.xml")),c606,null),c606, "child", "name", "codedb", ""),c606, "child", "name", "cl", "",(new XFunc[]{(hzx == null? (hzx=new XFunc(_.fp.hcn.jgj)): hzx)})),c606, "child", "name", "enumeration", "",(new XFunc[]{(hzy == null? (hzy=new XFunc(_.fp.hcn.jgk)): hzy)}))):true);
      }
      internal List<object> jgj(EvalContext c607) {
          return RT.Cmp("=",false,RT.Axis(RT.Dot(c607),c607, "attribute", "name", "id", ""),RT.I(3));
      }
      internal List<object> jgk(EvalContext c608) {
          return RT.Cmp("=",false,RT.Axis(RT.Dot(c608),c608, "attribute", "name", "value", ""),RT.Var(c608,"codeValue3"));
      }
      /// <summary>
      /// Path to the udt:DateTimeString of the billing period start, parallel to jgf.
      /// </summary>
      internal List<object> jgl(EvalContext c609) {
          return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c609),c609, "child", "name", "CrossIndustryInvoice", "rsm"),c609, "child", "name", "SupplyChainTradeTransaction", "rsm"),c609, "child", "name", "ApplicableHeaderTradeSettlement", "ram"),c609, "child", "name", "BillingSpecifiedPeriod", "ram"),c609, "child", "name", "StartDateTime", "ram"),c609, "child", "name", "DateTimeString", "udt"), RT.Empty());
      }
      /// <summary>
      /// Reads the format attribute of the start date string, as jgm and jgn both do.
      /// </summary>
      internal List<object> jgm(EvalContext c610) {
          return RT.Axis(RT.Dot(c610),c610, "attribute", "name", "format", "");
      }
      internal List<object> jgn(EvalContext c611) {
          return RT.Axis(RT.Dot(c611),c611, "attribute", "name", "format", "");
      }
      /// <summary>
      /// Repeats the jgi test on codeValue3 and list 3, but builds its own delegates in iad and
      /// iae.
      /// </summary>
      internal List<object> jgo(EvalContext c612) {
          return RT.B(!RT.EBV(RT.Cmp("=",false,RT.Call(c612, "string-length", RT.Var(c612,"codeValue3")),RT.I(0)))?RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c612, "document", RT.S("FACTUR-X_BASIC-WL_codedb.xml")),c612,null),c612, "child", "name", "codedb", ""),c612, "child", "name", "cl", "",(new XFunc[]{(iad == null? (iad=new XFunc(_.fp.hcn.jgp)): iad)})),c612, "child", "name", "enumeration", "",(new XFunc[]{(iae == null? (iae=new XFunc(_.fp.hcn.jgq)): iae)}))):true);
      }
      internal List<object> jgp(EvalContext c613) {
          return RT.Cmp("=",false,RT.Axis(RT.Dot(c613),c613, "attribute", "name", "id", ""),RT.I(3));
      }
      internal List<object> jgq(EvalContext c614) {
          return RT.Cmp("=",false,RT.Axis(RT.Dot(c614),c614, "attribute", "name", "value", ""),RT.Var(c614,"codeValue3"));
      }
      /// <summary>
      /// Selects ram:CreditorReferenceID directly under the header settlement.
      /// </summary>
      internal List<object> jgr(EvalContext c615) {
          return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c615),c615, "child", "name", "CrossIndustryInvoice", "rsm"),c615, "child", "name", "SupplyChainTradeTransaction", "rsm"),c615, "child", "name", "ApplicableHeaderTradeSettlement", "ram"),c615, "child", "name", "CreditorReferenceID", "ram"), RT.Empty());
      }
      /// <summary>
      /// Returns the schemeID attribute of the creditor reference, or an empty sequence when it has
      /// none.
      /// </summary>
      internal List<object> jgs(EvalContext c616) {
          return RT.Axis(RT.Dot(c616),c616, "attribute", "name", "schemeID", "");
      }
      /// <summary>
      /// Selects the InvoiceCurrencyCode under the header settlement.
      /// </summary>
      internal List<object> jgt(EvalContext c617) {
          return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c617),c617, "child", "name", "CrossIndustryInvoice", "rsm"),c617, "child", "name", "SupplyChainTradeTransaction", "rsm"),c617, "child", "name", "ApplicableHeaderTradeSettlement", "ram"),c617, "child", "name", "InvoiceCurrencyCode", "ram"), RT.Empty());
      }
      internal List<object> jgu(EvalContext c618) {
          return RT.Dot(c618);
      }
      /// <summary>
      /// Checks codeValue11 against list id 11; any non-empty value that is not listed yields
      /// false.
      /// </summary>
      internal List<object> jgv(EvalContext c619) {
          return RT.B(!RT.EBV(RT.Cmp("=",false,RT.Call(c619, "string-length", RT.Var(c619,"codeValue11")),RT.I(0)))?RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c619, "document", RT.S("FACTUR-X_BASIC-WL_codedb.xml")),c619,null),c619, "child", "name", "codedb", ""),c619, "child", "name", "cl", "",(new XFunc[]{(iak == null? (iak=new XFunc(_.fp.hcn.jgw)): iak)})),c619, "child", "name", "enumeration", "",(new XFunc[]{(ial == null? (ial=new XFunc(_.fp.hcn.jgx)): ial)}))):true);
      }
      internal List<object> jgw(EvalContext c620) {
          return RT.Cmp("=",false,RT.Axis(RT.Dot(c620),c620, "attribute", "name", "id", ""),RT.I(11));
      }
      internal List<object> jgx(EvalContext c621) {
          return RT.Cmp("=",false,RT.Axis(RT.Dot(c621),c621, "attribute", "name", "value", ""),RT.Var(c621,"codeValue11"));
      }
      /// <summary>
      /// Path through InvoiceReferencedDocument and FormattedIssueDateTime to the
      /// qdt:DateTimeString element.
      /// </summary>
      internal List<object> jgy(EvalContext c622) {
          return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c622),c622, "child", "name", "CrossIndustryInvoice", "rsm"),c622, "child", "name", "SupplyChainTradeTransaction", "rsm"),c622, "child", "name", "ApplicableHeaderTradeSettlement", "ram"),c622, "child", "name", "InvoiceReferencedDocument", "ram"),c622, "child", "name", "FormattedIssueDateTime", "ram"),c622, "child", "name", "DateTimeString", "qdt"), RT.Empty());
      }
      /// <summary>
      /// Reads the format attribute of the referenced document's issue date; jha performs the same
      /// read.
      /// </summary>
      internal List<object> jgz(EvalContext c623) {
          return RT.Axis(RT.Dot(c623),c623, "attribute", "name", "format", "");
      }
      internal List<object> jha(EvalContext c624) {
          return RT.Axis(RT.Dot(c624),c624, "attribute", "name", "format", "");
      }
      /// <summary>
      /// Checks codeValue21 against list id 21, with delegates cached in iaq and iar.
      /// </summary>
      internal List<object> jhb(EvalContext c625) {
          return RT.B(!RT.EBV(RT.Cmp("=",false,RT.Call(c625, "string-length", RT.Var(c625,"codeValue21")),RT.I(0)))?RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c625, "document", RT.S("FACTUR-X_BASIC-WL_codedb.xml")),c625,null),c625, "child", "name", "codedb", ""),c625, "child", "name", "cl", "",(new XFunc[]{(iaq == null? (iaq=new XFunc(_.fp.hcn.jhc)): iaq)})),c625, "child", "name", "enumeration", "",(new XFunc[]{(iar == null? (iar=new XFunc(_.fp.hcn.jhd)): iar)}))):true);
      }
      internal List<object> jhc(EvalContext c626) {
          return RT.Cmp("=",false,RT.Axis(RT.Dot(c626),c626, "attribute", "name", "id", ""),RT.I(21));
      }
      internal List<object> jhd(EvalContext c627) {
          return RT.Cmp("=",false,RT.Axis(RT.Dot(c627),c627, "attribute", "name", "value", ""),RT.Var(c627,"codeValue21"));
      }
      /// <summary>
      /// Selects the IssuerAssignedID of each InvoiceReferencedDocument under the header
      /// settlement.
      /// </summary>
      internal List<object> jhe(EvalContext c628) {
          return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c628),c628, "child", "name", "CrossIndustryInvoice", "rsm"),c628, "child", "name", "SupplyChainTradeTransaction", "rsm"),c628, "child", "name", "ApplicableHeaderTradeSettlement", "ram"),c628, "child", "name", "InvoiceReferencedDocument", "ram"),c628, "child", "name", "IssuerAssignedID", "ram"), RT.Empty());
      }
      /// <summary>
      /// Returns the schemeID attribute of the referenced document's identifier.
      /// </summary>
      internal List<object> jhf(EvalContext c629) {
          return RT.Axis(RT.Dot(c629),c629, "attribute", "name", "schemeID", "");
      }
      /// <summary>
      /// Selects the PayeeTradeParty elements; the cardinality tests that follow use each one as
      /// their context node.
      /// </summary>
      internal List<object> jhg(EvalContext c630) {
          return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c630),c630, "child", "name", "CrossIndustryInvoice", "rsm"),c630, "child", "name", "SupplyChainTradeTransaction", "rsm"),c630, "child", "name", "ApplicableHeaderTradeSettlement", "ram"),c630, "child", "name", "PayeeTradeParty", "ram"), RT.Empty());
      }
      /// <summary>
      /// Passes when the payee has zero or one ram:ID child: a count of 0 gives 0 &lt;= 1 and is
      /// true, while two IDs give false.
      /// </summary>
      internal List<object> jhh(EvalContext c631) {
          return RT.Cmp("<=",false,RT.Call(c631, "count", RT.Axis(RT.Dot(c631),c631, "child", "name", "ID", "ram")),RT.I(1));
      }
      /// <summary>
      /// Same at-most-one rule for ram:GlobalID children of the payee.
      /// </summary>
      internal List<object> jhi(EvalContext c632) {
          return RT.Cmp("<=",false,RT.Call(c632, "count", RT.Axis(RT.Dot(c632),c632, "child", "name", "GlobalID", "ram")),RT.I(1));
      }
      /// <summary>
      /// Requires exactly one ram:Name, so a payee with no name or with two names both fail.
      /// </summary>
      internal List<object> jhj(EvalContext c633) {
          return RT.Cmp("=",false,RT.Call(c633, "count", RT.Axis(RT.Dot(c633),c633, "child", "name", "Name", "ram")),RT.I(1));
      }
      /// <summary>
      /// Selects each GlobalID of the payee party.
      /// </summary>
      internal List<object> jhk(EvalContext c634) {
          return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c634),c634, "child", "name", "CrossIndustryInvoice", "rsm"),c634, "child", "name", "SupplyChainTradeTransaction", "rsm"),c634, "child", "name", "ApplicableHeaderTradeSettlement", "ram"),c634, "child", "name", "PayeeTradeParty", "ram"),c634, "child", "name", "GlobalID", "ram"), RT.Empty());
      }
      /// <summary>
      /// Returns the schemeID attribute of the payee's GlobalID; jhm reads the same attribute.
      /// </summary>
      internal List<object> jhl(EvalContext c635) {
          return RT.Axis(RT.Dot(c635),c635, "attribute", "name", "schemeID", "");
      }
      internal List<object> jhm(EvalContext c636) {
          return RT.Axis(RT.Dot(c636),c636, "attribute", "name", "schemeID", "");
      }
      /// <summary>
      /// Checks codeValue5 against list id 5, with delegates cached in ibc and ibd; an empty value
      /// again short-circuits to true.
      /// </summary>
      internal List<object> jhn(EvalContext c637) {
          return RT.B(!RT.EBV(RT.Cmp("=",false,RT.Call(c637, "string-length", RT.Var(c637,"codeValue5")),RT.I(0)))?RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c637, "document", RT.S("FACTUR-X_BASIC-WL_codedb.xml")),c637,null),c637, "child", "name", "codedb", ""),c637, "child", "name", "cl", "",(new XFunc[]{(ibc == null? (ibc=new XFunc(_.fp.hcn.jho)): ibc)})),c637, "child", "name", "enumeration", "",(new XFunc[]{(ibd == null? (ibd=new XFunc(_.fp.hcn.jhp)): ibd)}))):true);
      }
    }
  }
}
