/*
 * Holds rule expressions for the seller tax representative party of a Cross Industry Invoice. Each
 * method takes an EvalContext and returns a List<object> built from RT calls. Path methods spell
 * out, from RT.Root, element chains under
 * rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTaxRepresentativeTradeParty.
 * Test methods mirror XPath count comparisons, and attribute methods name one attribute of the
 * context node. Four code-list methods check a variable against FACTUR-X_EXTENDED_codedb.xml; they
 * build their predicates as XFunc delegates from nps and keep them in static fields of ft, so
 * later calls reuse them.
 */
namespace AlviNia.Validation.Rules {
    using System.Xml.Schema;
    using System.Collections.Generic;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Linq;
    using System.Resources;
    using System.ComponentModel.Design;
    
    
    internal partial class FX_EXTENDED : CompiledRuleSet {
        
        internal sealed partial class ft {

            /// <summary>
            /// Spells out the chain rsm:CrossIndustryInvoice, rsm:SupplyChainTradeTransaction,
            /// ram:ApplicableHeaderTradeAgreement, ram:SellerTaxRepresentativeTradeParty,
            /// ram:DefinedTradeContact, ram:EmailURIUniversalCommunication, starting from RT.Root.
            /// Each nested RT.Axis call adds one child step by local name and prefix, and null
            /// fills the predicate argument. The innermost call is the first step, so the chain
            /// reads from the inside out.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ybs(EvalContext c2375) {
                // The single path sits in RT.Union beside RT.Empty(), mirroring an XPath union of
                // that path with the empty sequence. The array passed to RT.Union therefore always
                // has exactly two members.
                return RT.Union(new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2375), c2375, "child", "name", "CrossIndustryInvoice", "rsm", null), c2375, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2375, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2375, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c2375, "child", "name", "DefinedTradeContact", "ram", null), c2375, "child", "name", "EmailURIUniversalCommunication", "ram", null),
                        RT.Empty()});
            }

            /// <summary>
            /// Test expression mirroring count(ram:URIID) = 1, evaluated against the context node
            /// that RT.Dot gives. A node with no URIID child counts 0 and one with two counts 2,
            /// and both compare unequal to 1, so only exactly one child passes.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ybt(EvalContext c2376) {
                // RT.I(decimal.One) wraps the literal 1 that the count is compared with. The false
                // flag passed to RT.Cmp is the same in every comparison in this class.
                return RT.Cmp("=", false, RT.Call(c2376, "count", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c2376), c2376, "child", "name", "URIID", "ram", null)}), RT.I(decimal.One));
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ybu(EvalContext c2377) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2377), c2377, "child", "name", "CrossIndustryInvoice", "rsm", null), c2377, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2377, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2377, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c2377, "child", "name", "DefinedTradeContact", "ram", null), c2377, "child", "name", "EmailURIUniversalCommunication", "ram", null), c2377, "child", "name", "CompleteNumber", "ram", null),
                        RT.Empty()});
            }

            /// <summary>
            /// Mirrors the XPath call true() with an empty argument array. The context c2378 is
            /// handed to RT.Call, but no node is read from it.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ybv(EvalContext c2378) {
                return RT.Call(c2378, "true", new System.Collections.Generic.List<object>[] {
                        });
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ybw(EvalContext c2379) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2379), c2379, "child", "name", "CrossIndustryInvoice", "rsm", null), c2379, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2379, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2379, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c2379, "child", "name", "DefinedTradeContact", "ram", null), c2379, "child", "name", "EmailURIUniversalCommunication", "ram", null), c2379, "child", "name", "URIID", "ram", null),
                        RT.Empty()});
            }

            /// <summary>
            /// Names the schemeID attribute of the context node on the attribute axis. The
            /// namespace argument is an empty string, matching an attribute written without a
            /// prefix.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ybx(EvalContext c2380) {
                return RT.Axis(RT.Dot(c2380), c2380, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Same five leading steps as the email chain, ending in ram:FaxUniversalCommunication
            /// instead of ram:EmailURIUniversalCommunication.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @yby(EvalContext c2381) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2381), c2381, "child", "name", "CrossIndustryInvoice", "rsm", null), c2381, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2381, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2381, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c2381, "child", "name", "DefinedTradeContact", "ram", null), c2381, "child", "name", "FaxUniversalCommunication", "ram", null),
                        RT.Empty()});
            }

            /// <summary>
            /// Mirrors count(ram:CompleteNumber) = 1 on the context node. Zero or two
            /// CompleteNumber children both fail.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ybz(EvalContext c2382) {
                return RT.Cmp("=", false, RT.Call(c2382, "count", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c2382), c2382, "child", "name", "CompleteNumber", "ram", null)}), RT.I(decimal.One));
            }

            /// <summary>
            /// Fax chain extended to ram:URIID, seven steps below the root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @yca(EvalContext c2383) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2383), c2383, "child", "name", "CrossIndustryInvoice", "rsm", null), c2383, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2383, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2383, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c2383, "child", "name", "DefinedTradeContact", "ram", null), c2383, "child", "name", "FaxUniversalCommunication", "ram", null), c2383, "child", "name", "URIID", "ram", null),
                        RT.Empty()});
            }

            /// <summary>
            /// Another true() expression with no arguments, independent of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ycb(EvalContext c2384) {
                return RT.Call(c2384, "true", new System.Collections.Generic.List<object>[] {
                        });
            }

            /// <summary>
            /// Telephone branch of the contact, built from the same first five steps as the email
            /// and fax chains.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ycc(EvalContext c2385) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2385), c2385, "child", "name", "CrossIndustryInvoice", "rsm", null), c2385, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2385, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2385, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c2385, "child", "name", "DefinedTradeContact", "ram", null), c2385, "child", "name", "TelephoneUniversalCommunication", "ram", null),
                        RT.Empty()});
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ycd(EvalContext c2386) {
                return RT.Cmp("=", false, RT.Call(c2386, "count", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c2386), c2386, "child", "name", "CompleteNumber", "ram", null)}), RT.I(decimal.One));
            }

            /// <summary>
            /// Telephone chain extended to ram:URIID.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @yce(EvalContext c2387) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2387), c2387, "child", "name", "CrossIndustryInvoice", "rsm", null), c2387, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2387, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2387, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c2387, "child", "name", "DefinedTradeContact", "ram", null), c2387, "child", "name", "TelephoneUniversalCommunication", "ram", null), c2387, "child", "name", "URIID", "ram", null),
                        RT.Empty()});
            }

            /// <summary>
            /// true() again, with an empty argument array.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ycf(EvalContext c2388) {
                return RT.Call(c2388, "true", new System.Collections.Generic.List<object>[] {
                        });
            }

            /// <summary>
            /// Only five steps deep: ram:Description sits directly under
            /// SellerTaxRepresentativeTradeParty, with no DefinedTradeContact step.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ycg(EvalContext c2389) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2389), c2389, "child", "name", "CrossIndustryInvoice", "rsm", null), c2389, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2389, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2389, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c2389, "child", "name", "Description", "ram", null),
                        RT.Empty()});
            }

            /// <summary>
            /// true() with no arguments; the context c2390 is passed but not read.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ych(EvalContext c2390) {
                return RT.Call(c2390, "true", new System.Collections.Generic.List<object>[] {
                        });
            }

            /// <summary>
            /// Five-step chain ending in ram:GlobalID directly under the party element.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @yci(EvalContext c2391) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2391), c2391, "child", "name", "CrossIndustryInvoice", "rsm", null), c2391, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2391, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2391, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c2391, "child", "name", "GlobalID", "ram", null),
                        RT.Empty()});
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ycj(EvalContext c2392) {
                return RT.Axis(RT.Dot(c2392), c2392, "attribute", "name", "schemeID", "", null);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @yck(EvalContext c2393) {
                return RT.Axis(RT.Dot(c2393), c2393, "attribute", "name", "schemeID", "", null);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ycl(EvalContext c2394) {
                // Both branches below assign isValid, so it is always set before RT.B reads it.
                bool isValid;
                // The negated length test sends every non-empty value into the lookup. Only a
                // value of length 0 reaches the else branch.
                if ((!RT.EBV(RT.Cmp("=", false, RT.Call(c2394, "string-length", new System.Collections.Generic.List<object>[] {
                                RT.Var(c2394, "codeValue11")}), RT.I(decimal.Zero))))) {
                    // These locals are filled one by one further down. The cl group describes the
                    // step to cl elements and the enum group describes the step to enumeration
                    // elements, each with its own context, axis, test, name, namespace and
                    // one-slot predicate array.
                    System.Collections.Generic.List<object> codeDb;
                    EvalContext clContext;
                    string clAxis;
                    string clTest;
                    string clName;
                    string clNamespace;
                    XFunc[] clPredicates;
                    XFunc[] clTarget;
                    int clIndex;
                    XFunc clPredicate;
                    System.Collections.Generic.List<object> codeLists;
                    EvalContext enumContext;
                    string enumAxis;
                    string enumTest;
                    string enumName;
                    string enumNamespace;
                    XFunc[] enumPredicates;
                    XFunc[] enumTarget;
                    int enumIndex;
                    XFunc enumPredicate;
                    System.Collections.Generic.List<object> enumerations;
                    // Calls the XPath function document on the code database file name and passes
                    // the result through RT.Filter with a null predicate. It then steps to the
                    // child named codedb with an empty namespace string.
                    codeDb = RT.Axis(RT.Filter(RT.Call(c2394, "document", new System.Collections.Generic.List<object>[] {
                                    RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c2394, null), c2394, "child", "name", "codedb", "", null);
                    clContext = c2394;
                    clAxis = "child";
                    clTest = "name";
                    clName = "cl";
                    clNamespace = "";
                    // One-slot predicate array. clPredicates and clTarget refer to this same
                    // array, so the store into clTarget[clIndex] below fills the array that
                    // RT.Axis receives.
                    XFunc[] clArray = new XFunc[1];
                    clPredicates = clArray;
                    clTarget = clPredicates;
                    clIndex = 0;
                    XFunc clCached;
                    // ft.@rew is read through the type name, so it is static and shared by every
                    // call. The first call builds an XFunc from nps.@ycm and stores it, and later
                    // calls reuse that delegate.
                    if ((ft.@rew != null)) {
                        clCached = ft.@rew;
                    }
                    else {
                        clCached = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.@ycm);
                        ft.@rew = clCached;
                    }
                    clPredicate = clCached;
                    clTarget[clIndex] = clPredicate;
                    // Steps from codeDb to child elements named cl with an empty namespace,
                    // passing the predicate array built above.
                    codeLists = RT.Axis(codeDb, clContext, clAxis, clTest, clName, clNamespace, clPredicates);
                    enumContext = c2394;
                    enumAxis = "child";
                    enumTest = "name";
                    enumName = "enumeration";
                    enumNamespace = "";
                    // Same one-slot pattern as for cl: enumPredicates and enumTarget share this
                    // array, and index 0 receives the value predicate.
                    XFunc[] enumArray = new XFunc[1];
                    enumPredicates = enumArray;
                    enumTarget = enumPredicates;
                    enumIndex = 0;
                    XFunc enumCached;
                    // Lazily created on the first call from nps.@ycn and kept in the static field
                    // ft.@rex, which is separate from the cl cache ft.@rew.
                    if ((ft.@rex != null)) {
                        enumCached = ft.@rex;
                    }
                    else {
                        enumCached = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.@ycn);
                        ft.@rex = enumCached;
                    }
                    enumPredicate = enumCached;
                    enumTarget[enumIndex] = enumPredicate;
                    // Steps from codeLists to enumeration children with the value predicate
                    // attached. RT.EBV then reduces the result to the bool stored in isValid.
                    enumerations = RT.Axis(codeLists, enumContext, enumAxis, enumTest, enumName, enumNamespace, enumPredicates);
                    isValid = RT.EBV(enumerations);
                }
                else {
                    // An empty codeValue11 counts as valid here. This method does not decide
                    // whether the code must be present.
                    isValid = true;
                }
                // RT.B wraps the bool, so this method returns the same List<object> shape as every
                // other expression in the class.
                return RT.B(isValid);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ycm(EvalContext c2395) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2395), c2395, "attribute", "name", "id", "", null), RT.I(new decimal(11L)));
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ycn(EvalContext c2396) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2396), c2396, "attribute", "name", "value", "", null), RT.Var(c2396, "codeValue11"));
            }

            /// <summary>
            /// Five-step chain ending in ram:ID directly under SellerTaxRepresentativeTradeParty.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @yco(EvalContext c2397) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2397), c2397, "child", "name", "CrossIndustryInvoice", "rsm", null), c2397, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2397, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2397, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c2397, "child", "name", "ID", "ram", null),
                        RT.Empty()});
            }

            /// <summary>
            /// Unprefixed schemeID attribute of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ycp(EvalContext c2398) {
                return RT.Axis(RT.Dot(c2398), c2398, "attribute", "name", "schemeID", "", null);
            }

            /// <summary>
            /// Five-step chain ending in ram:PostalTradeAddress of the party.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ycq(EvalContext c2399) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2399), c2399, "child", "name", "CrossIndustryInvoice", "rsm", null), c2399, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2399, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2399, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c2399, "child", "name", "PostalTradeAddress", "ram", null),
                        RT.Empty()});
            }

            /// <summary>
            /// Mirrors count(ram:CountryID) = 1. An address with no country element fails, and so
            /// does one with two.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ycr(EvalContext c2400) {
                return RT.Cmp("=", false, RT.Call(c2400, "count", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c2400), c2400, "child", "name", "CountryID", "ram", null)}), RT.I(decimal.One));
            }

            /// <summary>
            /// Mirrors count(ram:CountrySubDivisionName) &lt;= 1 with the "&lt;=" operator. Counts
            /// 0 and 1 pass and 2 fails, so the element is optional but may not repeat.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ycs(EvalContext c2401) {
                return RT.Cmp("<=", false, RT.Call(c2401, "count", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c2401), c2401, "child", "name", "CountrySubDivisionName", "ram", null)}), RT.I(decimal.One));
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @yct(EvalContext c2402) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2402), c2402, "child", "name", "CrossIndustryInvoice", "rsm", null), c2402, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2402, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2402, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c2402, "child", "name", "PostalTradeAddress", "ram", null), c2402, "child", "name", "CountryID", "ram", null),
                        RT.Empty()});
            }

            /// <summary>
            /// Returns RT.Dot of the context, mirroring the XPath '.'. The context node itself is
            /// the whole result.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ycu(EvalContext c2403) {
                return RT.Dot(c2403);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ycv(EvalContext c2404) {
                bool isValid;
                // The lookup is made only when string-length($codeValue10) is not 0.
                if ((!RT.EBV(RT.Cmp("=", false, RT.Call(c2404, "string-length", new System.Collections.Generic.List<object>[] {
                                RT.Var(c2404, "codeValue10")}), RT.I(decimal.Zero))))) {
                    System.Collections.Generic.List<object> codeDb;
                    EvalContext clContext;
                    string clAxis;
                    string clTest;
                    string clName;
                    string clNamespace;
                    XFunc[] clPredicates;
                    XFunc[] clTarget;
                    int clIndex;
                    XFunc clPredicate;
                    System.Collections.Generic.List<object> codeLists;
                    EvalContext enumContext;
                    string enumAxis;
                    string enumTest;
                    string enumName;
                    string enumNamespace;
                    XFunc[] enumPredicates;
                    XFunc[] enumTarget;
                    int enumIndex;
                    XFunc enumPredicate;
                    System.Collections.Generic.List<object> enumerations;
                    // Opens the same code database file as @ycl and steps to codedb. The document
                    // call is made on every non-empty check; there is no cached result for it.
                    codeDb = RT.Axis(RT.Filter(RT.Call(c2404, "document", new System.Collections.Generic.List<object>[] {
                                    RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c2404, null), c2404, "child", "name", "codedb", "", null);
                    clContext = c2404;
                    clAxis = "child";
                    clTest = "name";
                    clName = "cl";
                    clNamespace = "";
                    XFunc[] clArray = new XFunc[1];
                    clPredicates = clArray;
                    clTarget = clPredicates;
                    clIndex = 0;
                    XFunc clCached;
                    // The first call stores a delegate over nps.@ycw in ft.@rfg, and later calls
                    // reuse it.
                    if ((ft.@rfg != null)) {
                        clCached = ft.@rfg;
                    }
                    else {
                        clCached = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.@ycw);
                        ft.@rfg = clCached;
                    }
                    clPredicate = clCached;
                    clTarget[clIndex] = clPredicate;
                    // cl children of codedb whose predicate passes.
                    codeLists = RT.Axis(codeDb, clContext, clAxis, clTest, clName, clNamespace, clPredicates);
                    enumContext = c2404;
                    enumAxis = "child";
                    enumTest = "name";
                    enumName = "enumeration";
                    enumNamespace = "";
                    XFunc[] enumArray = new XFunc[1];
                    enumPredicates = enumArray;
                    enumTarget = enumPredicates;
                    enumIndex = 0;
                    XFunc enumCached;
                    // Value predicate cache for list 10 in this method: nps.@ycx, kept in ft.@rfh.
                    if ((ft.@rfh != null)) {
                        enumCached = ft.@rfh;
                    }
                    else {
                        enumCached = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.@ycx);
                        ft.@rfh = enumCached;
                    }
                    enumPredicate = enumCached;
                    enumTarget[enumIndex] = enumPredicate;
                    // enumeration children of the chosen cl nodes; RT.EBV reduces the result to
                    // the validity flag.
                    enumerations = RT.Axis(codeLists, enumContext, enumAxis, enumTest, enumName, enumNamespace, enumPredicates);
                    isValid = RT.EBV(enumerations);
                }
                else {
                    // An empty codeValue10 is treated as valid.
                    isValid = true;
                }
                return RT.B(isValid);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ycw(EvalContext c2405) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2405), c2405, "attribute", "name", "id", "", null), RT.I(new decimal(10L)));
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ycx(EvalContext c2406) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2406), c2406, "attribute", "name", "value", "", null), RT.Var(c2406, "codeValue10"));
            }

            /// <summary>
            /// Party address chain extended to ram:PostcodeCode, six steps below the root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ycy(EvalContext c2407) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2407), c2407, "child", "name", "CrossIndustryInvoice", "rsm", null), c2407, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2407, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2407, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c2407, "child", "name", "PostalTradeAddress", "ram", null), c2407, "child", "name", "PostcodeCode", "ram", null),
                        RT.Empty()});
            }

            /// <summary>
            /// listID attribute of the context node, with no namespace.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ycz(EvalContext c2408) {
                return RT.Axis(RT.Dot(c2408), c2408, "attribute", "name", "listID", "", null);
            }

            /// <summary>
            /// listVersionID attribute of the context node, with no namespace.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @yda(EvalContext c2409) {
                return RT.Axis(RT.Dot(c2409), c2409, "attribute", "name", "listVersionID", "", null);
            }

            /// <summary>
            /// Six-step chain through ram:SpecifiedLegalOrganization to its ram:ID.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ydb(EvalContext c2410) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2410), c2410, "child", "name", "CrossIndustryInvoice", "rsm", null), c2410, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2410, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2410, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c2410, "child", "name", "SpecifiedLegalOrganization", "ram", null), c2410, "child", "name", "ID", "ram", null),
                        RT.Empty()});
            }

            /// <summary>
            /// schemeID attribute of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ydc(EvalContext c2411) {
                return RT.Axis(RT.Dot(c2411), c2411, "attribute", "name", "schemeID", "", null);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ydd(EvalContext c2412) {
                bool isValid;
                // The database lookup below runs only for a non-empty codeValue12.
                if ((!RT.EBV(RT.Cmp("=", false, RT.Call(c2412, "string-length", new System.Collections.Generic.List<object>[] {
                                RT.Var(c2412, "codeValue12")}), RT.I(decimal.Zero))))) {
                    System.Collections.Generic.List<object> codeDb;
                    EvalContext clContext;
                    string clAxis;
                    string clTest;
                    string clName;
                    string clNamespace;
                    XFunc[] clPredicates;
                    XFunc[] clTarget;
                    int clIndex;
                    XFunc clPredicate;
                    System.Collections.Generic.List<object> codeLists;
                    EvalContext enumContext;
                    string enumAxis;
                    string enumTest;
                    string enumName;
                    string enumNamespace;
                    XFunc[] enumPredicates;
                    XFunc[] enumTarget;
                    int enumIndex;
                    XFunc enumPredicate;
                    System.Collections.Generic.List<object> enumerations;
                    // Same document call and codedb step as in the other code-list checks.
                    codeDb = RT.Axis(RT.Filter(RT.Call(c2412, "document", new System.Collections.Generic.List<object>[] {
                                    RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c2412, null), c2412, "child", "name", "codedb", "", null);
                    clContext = c2412;
                    clAxis = "child";
                    clTest = "name";
                    clName = "cl";
                    clNamespace = "";
                    XFunc[] clArray = new XFunc[1];
                    clPredicates = clArray;
                    clTarget = clPredicates;
                    clIndex = 0;
                    XFunc clCached;
                    // The static field ft.@rfo holds the id predicate after the first call, so
                    // later calls skip building the XFunc.
                    if ((ft.@rfo != null)) {
                        clCached = ft.@rfo;
                    }
                    else {
                        clCached = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.@yde);
                        ft.@rfo = clCached;
                    }
                    clPredicate = clCached;
                    clTarget[clIndex] = clPredicate;
                    // cl nodes selected with the id predicate.
                    codeLists = RT.Axis(codeDb, clContext, clAxis, clTest, clName, clNamespace, clPredicates);
                    enumContext = c2412;
                    enumAxis = "child";
                    enumTest = "name";
                    enumName = "enumeration";
                    enumNamespace = "";
                    XFunc[] enumArray = new XFunc[1];
                    enumPredicates = enumArray;
                    enumTarget = enumPredicates;
                    enumIndex = 0;
                    XFunc enumCached;
                    // ft.@rfp caches the value predicate built from nps.@ydf.
                    if ((ft.@rfp != null)) {
                        enumCached = ft.@rfp;
                    }
                    else {
                        enumCached = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.@ydf);
                        ft.@rfp = enumCached;
                    }
                    enumPredicate = enumCached;
                    enumTarget[enumIndex] = enumPredicate;
                    // The enumeration matches for codeValue12, reduced by RT.EBV to a bool.
                    enumerations = RT.Axis(codeLists, enumContext, enumAxis, enumTest, enumName, enumNamespace, enumPredicates);
                    isValid = RT.EBV(enumerations);
                }
                else {
                    // An empty codeValue12 passes this check.
                    isValid = true;
                }
                return RT.B(isValid);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @yde(EvalContext c2413) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2413), c2413, "attribute", "name", "id", "", null), RT.I(new decimal(12L)));
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ydf(EvalContext c2414) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2414), c2414, "attribute", "name", "value", "", null), RT.Var(c2414, "codeValue12"));
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ydg(EvalContext c2415) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2415), c2415, "child", "name", "CrossIndustryInvoice", "rsm", null), c2415, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2415, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2415, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c2415, "child", "name", "SpecifiedLegalOrganization", "ram", null), c2415, "child", "name", "PostalTradeAddress", "ram", null),
                        RT.Empty()});
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ydh(EvalContext c2416) {
                return RT.Cmp("=", false, RT.Call(c2416, "count", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c2416), c2416, "child", "name", "CountryID", "ram", null)}), RT.I(decimal.One));
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ydi(EvalContext c2417) {
                return RT.Cmp("<=", false, RT.Call(c2417, "count", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c2417), c2417, "child", "name", "CountrySubDivisionName", "ram", null)}), RT.I(decimal.One));
            }

            /// <summary>
            /// Legal organization address chain extended to ram:CountryID, seven steps deep.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ydj(EvalContext c2418) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2418), c2418, "child", "name", "CrossIndustryInvoice", "rsm", null), c2418, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2418, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2418, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c2418, "child", "name", "SpecifiedLegalOrganization", "ram", null), c2418, "child", "name", "PostalTradeAddress", "ram", null), c2418, "child", "name", "CountryID", "ram", null),
                        RT.Empty()});
            }

            /// <summary>
            /// Returns the context node itself through RT.Dot.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ydk(EvalContext c2419) {
                return RT.Dot(c2419);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ydl(EvalContext c2420) {
                bool isValid;
                // Only a non-empty codeValue10 reaches the lookup.
                if ((!RT.EBV(RT.Cmp("=", false, RT.Call(c2420, "string-length", new System.Collections.Generic.List<object>[] {
                                RT.Var(c2420, "codeValue10")}), RT.I(decimal.Zero))))) {
                    System.Collections.Generic.List<object> codeDb;
                    EvalContext clContext;
                    string clAxis;
                    string clTest;
                    string clName;
                    string clNamespace;
                    XFunc[] clPredicates;
                    XFunc[] clTarget;
                    int clIndex;
                    XFunc clPredicate;
                    System.Collections.Generic.List<object> codeLists;
                    EvalContext enumContext;
                    string enumAxis;
                    string enumTest;
                    string enumName;
                    string enumNamespace;
                    XFunc[] enumPredicates;
                    XFunc[] enumTarget;
                    int enumIndex;
                    XFunc enumPredicate;
                    System.Collections.Generic.List<object> enumerations;
                    // Opens the code database again and steps to codedb.
                    codeDb = RT.Axis(RT.Filter(RT.Call(c2420, "document", new System.Collections.Generic.List<object>[] {
                                    RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c2420, null), c2420, "child", "name", "codedb", "", null);
                    clContext = c2420;
                    clAxis = "child";
                    clTest = "name";
                    clName = "cl";
                    clNamespace = "";
                    XFunc[] clArray = new XFunc[1];
                    clPredicates = clArray;
                    clTarget = clPredicates;
                    clIndex = 0;
                    XFunc clCached;
                    // ft.@rfw is filled on the first call with a delegate over nps.@ydm.
                    if ((ft.@rfw != null)) {
                        clCached = ft.@rfw;
                    }
                    else {
                        clCached = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.@ydm);
                        ft.@rfw = clCached;
                    }
                    clPredicate = clCached;
                    clTarget[clIndex] = clPredicate;
                    // cl children of codedb that pass the id predicate.
                    codeLists = RT.Axis(codeDb, clContext, clAxis, clTest, clName, clNamespace, clPredicates);
                    enumContext = c2420;
                    enumAxis = "child";
                    enumTest = "name";
                    enumName = "enumeration";
                    enumNamespace = "";
                    XFunc[] enumArray = new XFunc[1];
                    enumPredicates = enumArray;
                    enumTarget = enumPredicates;
                    enumIndex = 0;
                    XFunc enumCached;
                    // ft.@rfx is filled on the first call with a delegate over nps.@ydn.
                    if ((ft.@rfx != null)) {
                        enumCached = ft.@rfx;
                    }
                    else {
                        enumCached = new XFunc(AlviNia.Validation.Rules.FX_EXTENDED.ft.nps.@ydn);
                        ft.@rfx = enumCached;
                    }
                    enumPredicate = enumCached;
                    enumTarget[enumIndex] = enumPredicate;
                    // enumeration entries matching codeValue10; RT.EBV turns the result into the
                    // flag.
                    enumerations = RT.Axis(codeLists, enumContext, enumAxis, enumTest, enumName, enumNamespace, enumPredicates);
                    isValid = RT.EBV(enumerations);
                }
                else {
                    // An empty codeValue10 is treated as valid.
                    isValid = true;
                }
                return RT.B(isValid);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ydm(EvalContext c2421) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2421), c2421, "attribute", "name", "id", "", null), RT.I(new decimal(10L)));
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ydn(EvalContext c2422) {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c2422), c2422, "attribute", "name", "value", "", null), RT.Var(c2422, "codeValue10"));
            }

            /// <summary>
            /// Legal organization address chain extended to ram:PostcodeCode.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ydo(EvalContext c2423) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2423), c2423, "child", "name", "CrossIndustryInvoice", "rsm", null), c2423, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2423, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2423, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c2423, "child", "name", "SpecifiedLegalOrganization", "ram", null), c2423, "child", "name", "PostalTradeAddress", "ram", null), c2423, "child", "name", "PostcodeCode", "ram", null),
                        RT.Empty()});
            }

            /// <summary>
            /// listID attribute of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ydp(EvalContext c2424) {
                return RT.Axis(RT.Dot(c2424), c2424, "attribute", "name", "listID", "", null);
            }

            /// <summary>
            /// listVersionID attribute of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ydq(EvalContext c2425) {
                return RT.Axis(RT.Dot(c2425), c2425, "attribute", "name", "listVersionID", "", null);
            }

            /// <summary>
            /// Five-step chain ending in ram:SpecifiedTaxRegistration of the party.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ydr(EvalContext c2426) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2426), c2426, "child", "name", "CrossIndustryInvoice", "rsm", null), c2426, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2426, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2426, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c2426, "child", "name", "SpecifiedTaxRegistration", "ram", null),
                        RT.Empty()});
            }

            /// <summary>
            /// Mirrors count(ram:ID) = 1 under the context node, so a registration with zero or two
            /// ID children fails.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @yds(EvalContext c2427) {
                return RT.Cmp("=", false, RT.Call(c2427, "count", new System.Collections.Generic.List<object>[] {
                            RT.Axis(RT.Dot(c2427), c2427, "child", "name", "ID", "ram", null)}), RT.I(decimal.One));
            }

            /// <summary>
            /// Tax registration chain extended to ram:ID, six steps below the root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ydt(EvalContext c2428) {
                return RT.Union(new System.Collections.Generic.List<object>[] {
                        RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c2428), c2428, "child", "name", "CrossIndustryInvoice", "rsm", null), c2428, "child", "name", "SupplyChainTradeTransaction", "rsm", null), c2428, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), c2428, "child", "name", "SellerTaxRepresentativeTradeParty", "ram", null), c2428, "child", "name", "SpecifiedTaxRegistration", "ram", null), c2428, "child", "name", "ID", "ram", null),
                        RT.Empty()});
            }

            /// <summary>
            /// schemeID attribute of the context node.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ydu(EvalContext c2429) {
                return RT.Axis(RT.Dot(c2429), c2429, "attribute", "name", "schemeID", "", null);
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal System.Collections.Generic.List<object> @ydv(EvalContext c2430) {
                return RT.Axis(RT.Dot(c2430), c2430, "attribute", "name", "schemeID", "", null);
            }
        }
    }
}
