/*
 * Evaluates path expressions and predicates against the document tree reached through
 * RT.Root(ctx), using the RT runtime. The code has three kinds of method: selectors, condition
 * methods and small comparisons. Each selector walks to line-level ApplicableTradeTax elements and
 * keeps those whose CategoryCode equals one letter. Each condition method checks schemeID
 * attributes on tax registration IDs of the seller, the seller tax representative or the buyer.
 * The remaining methods compare RateApplicablePercent with zero, or select the root
 * CrossIndustryInvoice element or the line items. Predicates are wrapped in XFunc delegates bound
 * to fq.jpd, created on first use, stored in fields and handed to RT.Axis.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ServiceProcess;
using System.Windows;

namespace AlviNia.Validation.Rules {
internal partial class FX_BASIC : CompiledRuleSet {
  internal sealed partial class fq {
    
    /// <summary>
    /// Selects the ApplicableTradeTax nodes of every line settlement whose CategoryCode is "K". It
    /// returns them as a union with an empty set, so the result is a node list and never null here.
    /// </summary>
    internal List<object> mku(EvalContext ctx) {
      // Slot 0 receives the filtered tax nodes and slot 1 receives the empty set; RT.Union merges
      // both.
      List<object>[] parts = new List<object>[2];
      // target and index only alias parts[0]; writing through them fills the first slot of parts.
      List<object>[] target = parts;
      int index = 0;
      // Each RT.Axis call takes the previous result as its context nodes. The first step,
      // descendant-or-self with kind node and no name, makes the next child step match
      // SupplyChainTradeTransaction at any depth. The path then continues to
      // IncludedSupplyChainTradeLineItem and SpecifiedLineTradeSettlement.
      List<object> settlements = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
      EvalContext context = ctx;
      string axis = "child";
      string test = "name";
      string localName = "ApplicableTradeTax";
      string prefix = "ram";
      // Holds exactly one predicate, which RT.Axis applies to each ApplicableTradeTax candidate.
      XFunc[] predicates = new XFunc[1];
      XFunc[] predicateTarget = predicates;
      int predicateIndex = 0;
      // The delegate is created lazily: the first call stores it in kkl, and later calls reuse
      // whatever that field already holds.
      XFunc predicate = kkl;
      if (predicate == null) {
        predicate = new XFunc(fq.jpd.mkv);
        kkl = predicate;
      }
      predicateTarget[predicateIndex] = predicate;
      // Applies the child step and the predicate to the settlements. Only tax nodes for which the
      // predicate holds reach parts[0].
      target[index] = RT.Axis(settlements, context, axis, test, localName, prefix, predicates);
      parts[1] = RT.Empty();
      return RT.Union(parts);
    }
    
    /// <summary>
    /// Predicate for the "K" selector. It compares the CategoryCode child of the context node,
    /// taken from RT.Dot, with the string "K". With no CategoryCode child, the comparison receives
    /// an empty sequence.
    /// </summary>
    internal System.Collections.Generic.List<object> mkv(EvalContext ctx) {
      return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("K"));
    }
    
    /// <summary>
    /// Returns true only if the seller side has a registration ID whose schemeID is "VA" and the
    /// buyer also has one. The seller side counts as met if either the seller or the seller tax
    /// representative carries such an ID. Later checks run only when they can still change the
    /// result. Example: seller with "VA" and a buyer with "VA" gives true without ever reading the
    /// representative.
    /// </summary>
    internal System.Collections.Generic.List<object> mkw(EvalContext ctx) {
      // This path starts with descendant-or-self, so SellerTradeParty is found at any depth, not
      // only under a fixed header path as in mld.
      List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
      EvalContext sellerContext = ctx;
      string sellerAxis = "child";
      string sellerTest = "name";
      string sellerName = "ID";
      string sellerPrefix = "ram";
      XFunc[] sellerPredicates = new XFunc[1];
      XFunc[] sellerTarget = sellerPredicates;
      int sellerIndex = 0;
      // Lazily caches the schemeID predicate mkx in kkn.
      XFunc sellerPredicate = kkn;
      if (sellerPredicate == null) {
        sellerPredicate = new XFunc(fq.jpd.mkx);
        kkn = sellerPredicate;
      }
      sellerTarget[sellerIndex] = sellerPredicate;
      bool sellerHasVatId;
      // The representative is consulted only when no seller registration ID passes the predicate;
      // the result of RT.Axis is turned into a bool by RT.EBV.
      if (!RT.EBV(RT.Axis(sellerRegistrations, sellerContext, sellerAxis, sellerTest, sellerName, sellerPrefix, sellerPredicates))) {
        // Same shape as the seller path, but through SellerTaxRepresentativeTradeParty at any
        // depth.
        List<object> representativeRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
        EvalContext representativeContext = ctx;
        string representativeAxis = "child";
        string representativeTest = "name";
        string representativeName = "ID";
        string representativePrefix = "ram";
        XFunc[] representativePredicates = new XFunc[1];
        XFunc[] representativeTarget = representativePredicates;
        int representativeIndex = 0;
        XFunc representativePredicate = kko;
        if (representativePredicate == null) {
          representativePredicate = new XFunc(fq.jpd.mky);
          kko = representativePredicate;
        }
        representativeTarget[representativeIndex] = representativePredicate;
        // With no matching seller ID, the representative's result alone decides the seller side.
        sellerHasVatId = RT.EBV(RT.Axis(representativeRegistrations, representativeContext, representativeAxis, representativeTest, representativeName, representativePrefix, representativePredicates));
      }
      else {
        sellerHasVatId = true;
      }
      bool bothHaveVatId;
      // The bool is wrapped by RT.B and unwrapped again by RT.EBV. If the seller side failed, the
      // buyer path is never evaluated and the method returns false.
      if (RT.EBV(RT.B(sellerHasVatId))) {
        // Buyer registrations are also located through a descendant-or-self step, so
        // BuyerTradeParty may sit at any depth.
        List<object> buyerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "BuyerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
        EvalContext buyerContext = ctx;
        string buyerAxis = "child";
        string buyerTest = "name";
        string buyerName = "ID";
        string buyerPrefix = "ram";
        XFunc[] buyerPredicates = new XFunc[1];
        XFunc[] buyerTarget = buyerPredicates;
        int buyerIndex = 0;
        XFunc buyerPredicate = kkp;
        if (buyerPredicate == null) {
          buyerPredicate = new XFunc(fq.jpd.mkz);
          kkp = buyerPredicate;
        }
        buyerTarget[buyerIndex] = buyerPredicate;
        // With the seller side met, the result equals whether some buyer registration ID has
        // schemeID "VA", checked by mkz.
        bothHaveVatId = RT.EBV(RT.Axis(buyerRegistrations, buyerContext, buyerAxis, buyerTest, buyerName, buyerPrefix, buyerPredicates));
      }
      else {
        bothHaveVatId = false;
      }
      // Converts the bool back into the runtime's List<object> form expected by callers.
      return RT.B(bothHaveVatId);
    }
    
    /// <summary>
    /// Seller predicate for mkw. It reads the unprefixed schemeID attribute of the ID node and
    /// compares it with "VA".
    /// </summary>
    internal System.Collections.Generic.List<object> mkx(EvalContext ctx) {
      return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
    }
    
    /// <summary>
    /// Representative predicate for mkw, with the same comparison as mkx: schemeID against "VA".
    /// </summary>
    internal System.Collections.Generic.List<object> mky(EvalContext ctx) {
      return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
    }
    
    /// <summary>
    /// Buyer predicate for mkw; again schemeID against "VA".
    /// </summary>
    internal System.Collections.Generic.List<object> mkz(EvalContext ctx) {
      return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
    }
    
    /// <summary>
    /// Compares the RateApplicablePercent child with the decimal literal 0 using "=". The argument
    /// RT.I(0m) is passed a decimal zero.
    /// </summary>
    internal System.Collections.Generic.List<object> mla(EvalContext ctx) {
      return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
    }
    
    /// <summary>
    /// Same construction as mku, but the cached predicate mlc keeps tax nodes whose CategoryCode is
    /// "L". The delegate is cached in kks.
    /// </summary>
    internal System.Collections.Generic.List<object> mlb(EvalContext ctx) {
      List<object>[] parts = new List<object>[2];
      List<object>[] target = parts;
      int index = 0;
      List<object> settlements = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
      EvalContext context = ctx;
      string axis = "child";
      string test = "name";
      string localName = "ApplicableTradeTax";
      string prefix = "ram";
      XFunc[] predicates = new XFunc[1];
      XFunc[] predicateTarget = predicates;
      int predicateIndex = 0;
      XFunc predicate = kks;
      if (predicate == null) {
        predicate = new XFunc(fq.jpd.mlc);
        kks = predicate;
      }
      predicateTarget[predicateIndex] = predicate;
      target[index] = RT.Axis(settlements, context, axis, test, localName, prefix, predicates);
      parts[1] = RT.Empty();
      return RT.Union(parts);
    }
    
    /// <summary>
    /// CategoryCode predicate for the "L" selector.
    /// </summary>
    internal System.Collections.Generic.List<object> mlc(EvalContext ctx) {
      return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("L"));
    }
    
    /// <summary>
    /// Returns true when a seller registration ID has schemeID "VA" or "FC". Failing that, it
    /// returns true when a seller tax representative registration ID has schemeID "VA". Unlike mkw,
    /// there is no buyer check. Example: seller ID with schemeID "FC" yields true here but fails
    /// mkx in mkw.
    /// </summary>
    internal System.Collections.Generic.List<object> mld(EvalContext ctx) {
      // This path is anchored at the root: CrossIndustryInvoice, then SupplyChainTradeTransaction,
      // ApplicableHeaderTradeAgreement and SellerTradeParty. No descendant step is used, so
      // parties elsewhere in the tree are not seen.
      List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
      EvalContext sellerContext = ctx;
      string sellerAxis = "child";
      string sellerTest = "name";
      string sellerName = "ID";
      string sellerPrefix = "ram";
      XFunc[] sellerPredicates = new XFunc[1];
      XFunc[] sellerTarget = sellerPredicates;
      int sellerIndex = 0;
      XFunc sellerPredicate = kku;
      if (sellerPredicate == null) {
        sellerPredicate = new XFunc(fq.jpd.mle);
        kku = sellerPredicate;
      }
      sellerTarget[sellerIndex] = sellerPredicate;
      bool hasRegistration;
      // The representative path is only built and evaluated when the seller check yields nothing.
      if (!RT.EBV(RT.Axis(sellerRegistrations, sellerContext, sellerAxis, sellerTest, sellerName, sellerPrefix, sellerPredicates))) {
        // Same fixed header path, ending at SellerTaxRepresentativeTradeParty instead of
        // SellerTradeParty.
        List<object> representativeRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
        EvalContext representativeContext = ctx;
        string representativeAxis = "child";
        string representativeTest = "name";
        string representativeName = "ID";
        string representativePrefix = "ram";
        XFunc[] representativePredicates = new XFunc[1];
        XFunc[] representativeTarget = representativePredicates;
        int representativeIndex = 0;
        XFunc representativePredicate = kkv;
        if (representativePredicate == null) {
          representativePredicate = new XFunc(fq.jpd.mlf);
          kkv = representativePredicate;
        }
        representativeTarget[representativeIndex] = representativePredicate;
        hasRegistration = RT.EBV(RT.Axis(representativeRegistrations, representativeContext, representativeAxis, representativeTest, representativeName, representativePrefix, representativePredicates));
      }
      else {
        // A matching seller registration alone is enough, so the representative is skipped.
        hasRegistration = true;
      }
      return RT.B(hasRegistration);
    }
    
    /// <summary>
    /// Compares schemeID with the two-item sequence "VA", "FC" built by RT.Seq, rather than with a
    /// single string.
    /// </summary>
    internal System.Collections.Generic.List<object> mle(EvalContext ctx) {
      return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[] { RT.S("VA"), RT.S("FC") }));
    }
    
    /// <summary>
    /// The representative predicate accepts only "VA", not "FC".
    /// </summary>
    internal System.Collections.Generic.List<object> mlf(EvalContext ctx) {
      return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
    }
    
    /// <summary>
    /// Strict comparison: a RateApplicablePercent of 0 does not satisfy "&gt;" against the decimal
    /// 0.
    /// </summary>
    internal System.Collections.Generic.List<object> mlg(EvalContext ctx) {
      return RT.Cmp(">", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
    }
    
    /// <summary>
    /// Selector for tax nodes whose CategoryCode is "M", built the same way as mku, with its
    /// predicate cached in kky.
    /// </summary>
    internal System.Collections.Generic.List<object> mlh(EvalContext ctx) {
      List<object>[] parts = new List<object>[2];
      List<object>[] target = parts;
      int index = 0;
      List<object> settlements = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
      EvalContext context = ctx;
      string axis = "child";
      string test = "name";
      string localName = "ApplicableTradeTax";
      string prefix = "ram";
      XFunc[] predicates = new XFunc[1];
      XFunc[] predicateTarget = predicates;
      int predicateIndex = 0;
      XFunc predicate = kky;
      if (predicate == null) {
        predicate = new XFunc(fq.jpd.mli);
        kky = predicate;
      }
      predicateTarget[predicateIndex] = predicate;
      target[index] = RT.Axis(settlements, context, axis, test, localName, prefix, predicates);
      parts[1] = RT.Empty();
      return RT.Union(parts);
    }
    
    /// <summary>
    /// CategoryCode predicate for the "M" selector.
    /// </summary>
    internal System.Collections.Generic.List<object> mli(EvalContext ctx) {
      return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("M"));
    }
    
    /// <summary>
    /// Same logic as mld: a seller ID with schemeID "VA" or "FC", otherwise a representative ID
    /// with "VA". It uses its own cached delegates in kla and klb.
    /// </summary>
    internal System.Collections.Generic.List<object> mlj(EvalContext ctx) {
      List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
      EvalContext sellerContext = ctx;
      string sellerAxis = "child";
      string sellerTest = "name";
      string sellerName = "ID";
      string sellerPrefix = "ram";
      XFunc[] sellerPredicates = new XFunc[1];
      XFunc[] sellerTarget = sellerPredicates;
      int sellerIndex = 0;
      XFunc sellerPredicate = kla;
      if (sellerPredicate == null) {
        sellerPredicate = new XFunc(fq.jpd.mlk);
        kla = sellerPredicate;
      }
      sellerTarget[sellerIndex] = sellerPredicate;
      bool hasRegistration;
      if (!RT.EBV(RT.Axis(sellerRegistrations, sellerContext, sellerAxis, sellerTest, sellerName, sellerPrefix, sellerPredicates))) {
        List<object> representativeRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
        EvalContext representativeContext = ctx;
        string representativeAxis = "child";
        string representativeTest = "name";
        string representativeName = "ID";
        string representativePrefix = "ram";
        XFunc[] representativePredicates = new XFunc[1];
        XFunc[] representativeTarget = representativePredicates;
        int representativeIndex = 0;
        XFunc representativePredicate = klb;
        if (representativePredicate == null) {
          representativePredicate = new XFunc(fq.jpd.mll);
          klb = representativePredicate;
        }
        representativeTarget[representativeIndex] = representativePredicate;
        hasRegistration = RT.EBV(RT.Axis(representativeRegistrations, representativeContext, representativeAxis, representativeTest, representativeName, representativePrefix, representativePredicates));
      }
      else {
        hasRegistration = true;
      }
      return RT.B(hasRegistration);
    }
    
    /// <summary>
    /// Seller predicate for mlj, comparing schemeID with the sequence "VA", "FC".
    /// </summary>
    internal System.Collections.Generic.List<object> mlk(EvalContext ctx) {
      return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[] { RT.S("VA"), RT.S("FC") }));
    }
    
    /// <summary>
    /// Representative predicate for mlj, accepting "VA" only.
    /// </summary>
    internal System.Collections.Generic.List<object> mll(EvalContext ctx) {
      return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
    }
    
    /// <summary>
    /// Non-strict comparison, so a RateApplicablePercent of exactly 0 passes, unlike with mlg and
    /// mlz.
    /// </summary>
    internal System.Collections.Generic.List<object> mlm(EvalContext ctx) {
      return RT.Cmp(">=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
    }
    
    /// <summary>
    /// Selector for tax nodes whose CategoryCode is "O", with its predicate cached in kle.
    /// </summary>
    internal System.Collections.Generic.List<object> mln(EvalContext ctx) {
      List<object>[] parts = new List<object>[2];
      List<object>[] target = parts;
      int index = 0;
      List<object> settlements = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
      EvalContext context = ctx;
      string axis = "child";
      string test = "name";
      string localName = "ApplicableTradeTax";
      string prefix = "ram";
      XFunc[] predicates = new XFunc[1];
      XFunc[] predicateTarget = predicates;
      int predicateIndex = 0;
      XFunc predicate = kle;
      if (predicate == null) {
        predicate = new XFunc(fq.jpd.mlo);
        kle = predicate;
      }
      predicateTarget[predicateIndex] = predicate;
      target[index] = RT.Axis(settlements, context, axis, test, localName, prefix, predicates);
      parts[1] = RT.Empty();
      return RT.Union(parts);
    }
    
    /// <summary>
    /// CategoryCode predicate for the "O" selector.
    /// </summary>
    internal System.Collections.Generic.List<object> mlo(EvalContext ctx) {
      return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("O"));
    }
    
    /// <summary>
    /// Returns true only when none of the seller, the seller tax representative and the buyer has a
    /// registration ID with schemeID "VA". Each side is tested by calling the runtime function
    /// "not" on the filtered ID nodes. Example: a seller with only an "FC" ID, no representative
    /// and a buyer with no registrations makes all three "not" calls true, so the result is true.
    /// </summary>
    internal System.Collections.Generic.List<object> mlp(EvalContext ctx) {
      EvalContext sellerCallContext = ctx;
      string sellerFunction = "not";
      // The one-slot argument array is filled through the sellerArgumentTarget alias before
      // RT.Call reads it.
      List<object>[] sellerArguments = new List<object>[1];
      List<object>[] sellerArgumentTarget = sellerArguments;
      int sellerArgumentIndex = 0;
      // The seller and representative paths use the fixed header path from the root, as in mld.
      List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
      EvalContext sellerContext = ctx;
      string sellerAxis = "child";
      string sellerTest = "name";
      string sellerName = "ID";
      string sellerPrefix = "ram";
      XFunc[] sellerPredicates = new XFunc[1];
      XFunc[] sellerTarget = sellerPredicates;
      int sellerIndex = 0;
      XFunc sellerPredicate = klg;
      if (sellerPredicate == null) {
        sellerPredicate = new XFunc(fq.jpd.mlq);
        klg = sellerPredicate;
      }
      sellerTarget[sellerIndex] = sellerPredicate;
      sellerArgumentTarget[sellerArgumentIndex] = RT.Axis(sellerRegistrations, sellerContext, sellerAxis, sellerTest, sellerName, sellerPrefix, sellerPredicates);
      bool sellerSideWithoutVatId;
      // Only when the seller has no matching ID is the representative checked; otherwise the
      // result is false at once.
      if (RT.EBV(RT.Call(sellerCallContext, sellerFunction, sellerArguments))) {
        EvalContext representativeCallContext = ctx;
        string representativeFunction = "not";
        List<object>[] representativeArguments = new List<object>[1];
        List<object>[] representativeArgumentTarget = representativeArguments;
        int representativeArgumentIndex = 0;
        List<object> representativeRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
        EvalContext representativeContext = ctx;
        string representativeAxis = "child";
        string representativeTest = "name";
        string representativeName = "ID";
        string representativePrefix = "ram";
        XFunc[] representativePredicates = new XFunc[1];
        XFunc[] representativeTarget = representativePredicates;
        int representativeIndex = 0;
        XFunc representativePredicate = klh;
        if (representativePredicate == null) {
          representativePredicate = new XFunc(fq.jpd.mlr);
          klh = representativePredicate;
        }
        representativeTarget[representativeIndex] = representativePredicate;
        representativeArgumentTarget[representativeArgumentIndex] = RT.Axis(representativeRegistrations, representativeContext, representativeAxis, representativeTest, representativeName, representativePrefix, representativePredicates);
        // The seller side counts as free of a "VA" ID only if the representative also has none.
        sellerSideWithoutVatId = RT.EBV(RT.Call(representativeCallContext, representativeFunction, representativeArguments));
      }
      else {
        sellerSideWithoutVatId = false;
      }
      bool noneWithVatId;
      // The buyer path runs only after both seller-side checks have passed.
      if (RT.EBV(RT.B(sellerSideWithoutVatId))) {
        EvalContext buyerCallContext = ctx;
        string buyerFunction = "not";
        List<object>[] buyerArguments = new List<object>[1];
        List<object>[] buyerArgumentTarget = buyerArguments;
        int buyerArgumentIndex = 0;
        // Unlike the seller paths in this method, the buyer is found through a descendant-or-self
        // step, at any depth.
        List<object> buyerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "BuyerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
        EvalContext buyerContext = ctx;
        string buyerAxis = "child";
        string buyerTest = "name";
        string buyerName = "ID";
        string buyerPrefix = "ram";
        XFunc[] buyerPredicates = new XFunc[1];
        XFunc[] buyerTarget = buyerPredicates;
        int buyerIndex = 0;
        XFunc buyerPredicate = kli;
        if (buyerPredicate == null) {
          buyerPredicate = new XFunc(fq.jpd.mls);
          kli = buyerPredicate;
        }
        buyerTarget[buyerIndex] = buyerPredicate;
        buyerArgumentTarget[buyerArgumentIndex] = RT.Axis(buyerRegistrations, buyerContext, buyerAxis, buyerTest, buyerName, buyerPrefix, buyerPredicates);
        // The final result is the "not" of the buyer's matching IDs, so any buyer ID with schemeID
        // "VA" makes the method return false.
        noneWithVatId = RT.EBV(RT.Call(buyerCallContext, buyerFunction, buyerArguments));
      }
      else {
        noneWithVatId = false;
      }
      return RT.B(noneWithVatId);
    }
    
    /// <summary>
    /// Seller predicate for mlp. Only "VA" is excluded here, so an "FC" seller ID does not stop the
    /// result from being true.
    /// </summary>
    internal System.Collections.Generic.List<object> mlq(EvalContext ctx) {
      return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
    }
    
    /// <summary>
    /// Representative predicate for mlp, comparing schemeID with "VA".
    /// </summary>
    internal System.Collections.Generic.List<object> mlr(EvalContext ctx) {
      return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
    }
    
    /// <summary>
    /// Buyer predicate for mlp, comparing schemeID with "VA".
    /// </summary>
    internal System.Collections.Generic.List<object> mls(EvalContext ctx) {
      return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
    }
    
    /// <summary>
    /// Calls the runtime function "not" with the RateApplicablePercent children of the context
    /// node. The method does not compare the rate with zero.
    /// </summary>
    internal System.Collections.Generic.List<object> mlt(EvalContext ctx) {
      return RT.Call(ctx, "not", new List<object>[] { RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null) });
    }
    
    /// <summary>
    /// Selector for tax nodes whose CategoryCode is "S". It reads and fills the kll field, which
    /// mku also uses for its predicate. Whichever delegate is stored there first is the one reused
    /// by both methods.
    /// </summary>
    internal System.Collections.Generic.List<object> mlu(EvalContext ctx) {
      List<object>[] parts = new List<object>[2];
      List<object>[] target = parts;
      int index = 0;
      List<object> settlements = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
      EvalContext context = ctx;
      string axis = "child";
      string test = "name";
      string localName = "ApplicableTradeTax";
      string prefix = "ram";
      XFunc[] predicates = new XFunc[1];
      XFunc[] predicateTarget = predicates;
      int predicateIndex = 0;
      XFunc predicate = kll;
      if (predicate == null) {
        predicate = new XFunc(fq.jpd.mlv);
        kll = predicate;
      }
      predicateTarget[predicateIndex] = predicate;
      target[index] = RT.Axis(settlements, context, axis, test, localName, prefix, predicates);
      parts[1] = RT.Empty();
      return RT.Union(parts);
    }
    
    /// <summary>
    /// CategoryCode predicate written for the "S" selector.
    /// </summary>
    internal System.Collections.Generic.List<object> mlv(EvalContext ctx) {
      return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("S"));
    }
    
    /// <summary>
    /// Same logic as mld: a seller ID with schemeID "VA" or "FC", otherwise a representative ID
    /// with "VA". Its delegates are cached in kln and klo.
    /// </summary>
    internal System.Collections.Generic.List<object> mlw(EvalContext ctx) {
      List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
      EvalContext sellerContext = ctx;
      string sellerAxis = "child";
      string sellerTest = "name";
      string sellerName = "ID";
      string sellerPrefix = "ram";
      XFunc[] sellerPredicates = new XFunc[1];
      XFunc[] sellerTarget = sellerPredicates;
      int sellerIndex = 0;
      XFunc sellerPredicate = kln;
      if (sellerPredicate == null) {
        sellerPredicate = new XFunc(fq.jpd.mlx);
        kln = sellerPredicate;
      }
      sellerTarget[sellerIndex] = sellerPredicate;
      bool hasRegistration;
      if (!RT.EBV(RT.Axis(sellerRegistrations, sellerContext, sellerAxis, sellerTest, sellerName, sellerPrefix, sellerPredicates))) {
        List<object> representativeRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
        EvalContext representativeContext = ctx;
        string representativeAxis = "child";
        string representativeTest = "name";
        string representativeName = "ID";
        string representativePrefix = "ram";
        XFunc[] representativePredicates = new XFunc[1];
        XFunc[] representativeTarget = representativePredicates;
        int representativeIndex = 0;
        XFunc representativePredicate = klo;
        if (representativePredicate == null) {
          representativePredicate = new XFunc(fq.jpd.mly);
          klo = representativePredicate;
        }
        representativeTarget[representativeIndex] = representativePredicate;
        hasRegistration = RT.EBV(RT.Axis(representativeRegistrations, representativeContext, representativeAxis, representativeTest, representativeName, representativePrefix, representativePredicates));
      }
      else {
        hasRegistration = true;
      }
      return RT.B(hasRegistration);
    }
    
    /// <summary>
    /// Seller predicate for mlw, accepting either value of the sequence "VA", "FC".
    /// </summary>
    internal System.Collections.Generic.List<object> mlx(EvalContext ctx) {
      return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[] { RT.S("VA"), RT.S("FC") }));
    }
    
    /// <summary>
    /// Representative predicate for mlw, accepting "VA".
    /// </summary>
    internal System.Collections.Generic.List<object> mly(EvalContext ctx) {
      return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
    }
    
    /// <summary>
    /// Strict check that RateApplicablePercent is greater than the decimal 0, as in mlg.
    /// </summary>
    internal System.Collections.Generic.List<object> mlz(EvalContext ctx) {
      return RT.Cmp(">", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
    }
    
    /// <summary>
    /// Selector for tax nodes whose CategoryCode is "Z", with its predicate cached in klr.
    /// </summary>
    internal System.Collections.Generic.List<object> mma(EvalContext ctx) {
      List<object>[] parts = new List<object>[2];
      List<object>[] target = parts;
      int index = 0;
      List<object> settlements = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null), ctx, "child", "name", "SpecifiedLineTradeSettlement", "ram", null);
      EvalContext context = ctx;
      string axis = "child";
      string test = "name";
      string localName = "ApplicableTradeTax";
      string prefix = "ram";
      XFunc[] predicates = new XFunc[1];
      XFunc[] predicateTarget = predicates;
      int predicateIndex = 0;
      XFunc predicate = klr;
      if (predicate == null) {
        predicate = new XFunc(fq.jpd.mmb);
        klr = predicate;
      }
      predicateTarget[predicateIndex] = predicate;
      target[index] = RT.Axis(settlements, context, axis, test, localName, prefix, predicates);
      parts[1] = RT.Empty();
      return RT.Union(parts);
    }
    
    /// <summary>
    /// CategoryCode predicate for the "Z" selector.
    /// </summary>
    internal System.Collections.Generic.List<object> mmb(EvalContext ctx) {
      return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "CategoryCode", "ram", null), RT.S("Z"));
    }
    
    /// <summary>
    /// Same logic as mld: a seller ID with schemeID "VA" or "FC", otherwise a representative ID
    /// with "VA". Its delegates are cached in klt and klu.
    /// </summary>
    internal System.Collections.Generic.List<object> mmc(EvalContext ctx) {
      List<object> sellerRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
      EvalContext sellerContext = ctx;
      string sellerAxis = "child";
      string sellerTest = "name";
      string sellerName = "ID";
      string sellerPrefix = "ram";
      XFunc[] sellerPredicates = new XFunc[1];
      XFunc[] sellerTarget = sellerPredicates;
      int sellerIndex = 0;
      XFunc sellerPredicate = klt;
      if (sellerPredicate == null) {
        sellerPredicate = new XFunc(fq.jpd.mmd);
        klt = sellerPredicate;
      }
      sellerTarget[sellerIndex] = sellerPredicate;
      bool hasRegistration;
      if (!RT.EBV(RT.Axis(sellerRegistrations, sellerContext, sellerAxis, sellerTest, sellerName, sellerPrefix, sellerPredicates))) {
        List<object> representativeRegistrations = RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), ctx, "child", "name", "SupplyChainTradeTransaction", "rsm", null), ctx, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), ctx, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), ctx, "child", "name", "SpecifiedTaxRegistration", "ram", null);
        EvalContext representativeContext = ctx;
        string representativeAxis = "child";
        string representativeTest = "name";
        string representativeName = "ID";
        string representativePrefix = "ram";
        XFunc[] representativePredicates = new XFunc[1];
        XFunc[] representativeTarget = representativePredicates;
        int representativeIndex = 0;
        XFunc representativePredicate = klu;
        if (representativePredicate == null) {
          representativePredicate = new XFunc(fq.jpd.mme);
          klu = representativePredicate;
        }
        representativeTarget[representativeIndex] = representativePredicate;
        hasRegistration = RT.EBV(RT.Axis(representativeRegistrations, representativeContext, representativeAxis, representativeTest, representativeName, representativePrefix, representativePredicates));
      }
      else {
        hasRegistration = true;
      }
      return RT.B(hasRegistration);
    }
    
    /// <summary>
    /// Seller predicate for mmc, comparing schemeID with the sequence "VA", "FC".
    /// </summary>
    internal System.Collections.Generic.List<object> mmd(EvalContext ctx) {
      return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.Seq(new List<object>[] { RT.S("VA"), RT.S("FC") }));
    }
    
    /// <summary>
    /// Representative predicate for mmc, accepting "VA" only.
    /// </summary>
    internal System.Collections.Generic.List<object> mme(EvalContext ctx) {
      return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "attribute", "name", "schemeID", "", null), RT.S("VA"));
    }
    
    /// <summary>
    /// Equality check of RateApplicablePercent against the decimal 0, the same as mla.
    /// </summary>
    internal System.Collections.Generic.List<object> mmf(EvalContext ctx) {
      return RT.Cmp("=", false, RT.Axis(RT.Dot(ctx), ctx, "child", "name", "RateApplicablePercent", "ram", null), RT.I(0m));
    }
    
    /// <summary>
    /// Selects the CrossIndustryInvoice element directly under the root and unions it with an empty
    /// set. If the root element has another name, the result is the empty union.
    /// </summary>
    internal System.Collections.Generic.List<object> mmg(EvalContext ctx) {
      return RT.Union(new List<object>[] { RT.Axis(RT.Root(ctx), ctx, "child", "name", "CrossIndustryInvoice", "rsm", null), RT.Empty() });
    }
    
    /// <summary>
    /// Selects every IncludedSupplyChainTradeLineItem at any depth through a descendant-or-self
    /// step. It applies no predicate and does not require SupplyChainTradeTransaction as the
    /// parent.
    /// </summary>
    internal System.Collections.Generic.List<object> mmh(EvalContext ctx) {
      return RT.Axis(RT.Axis(RT.Root(ctx), ctx, "descendant-or-self", "kind", "node", "", null), ctx, "child", "name", "IncludedSupplyChainTradeLineItem", "ram", null);
    }
  }
}
}
