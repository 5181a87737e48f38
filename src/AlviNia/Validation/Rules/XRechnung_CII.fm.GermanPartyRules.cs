/*
 * Evaluates the compiled XPath expressions of an invoice rule set over a CII document using the
 * rsm, ram, udt and qdt prefixes. Some methods select nodes from the document root, such as the
 * seller, buyer and ship-to addresses, contacts, referenced documents, payment means and date
 * elements. Other methods test the current node and return a boolean or a node sequence whose
 * effective boolean value decides the outcome. Each method reads its focus node, variables and
 * position from the EvalContext it is given and returns its result as a list. Nested predicates
 * and per-item expressions are passed as XFunc delegates, each built on first use and kept in a
 * field of fm for later calls.
 */
using System;
using System.Collections.Generic;

namespace AlviNia.Validation.Rules
{
    internal partial class XRechnung_CII : CompiledRuleSet
    {
        internal sealed partial class fm
        {
            /// <summary>
            /// Is true when the context node's string value still has characters after
            /// normalize-space trims it and collapses inner runs of whitespace, so an element that
            /// holds only spaces or line breaks counts as empty.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eos(EvalContext @c122)
            {
                return RT.Call(@c122, "boolean", new List<Object>[]{RT.Call(@c122, "normalize-space", new List<Object>[]{RT.Dot(@c122)})});
            }

            /// <summary>
            /// Is true when the normalized text of ExchangedDocument/TypeCode equals any one of the
            /// eight listed codes, because a general "=" against a sequence succeeds on any single
            /// match. A missing TypeCode normalizes to the empty string and so fails.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eot(EvalContext @c123)
            {
                return RT.Cmp("=", false, RT.Call(@c123, "normalize-space", new List<Object>[]{RT.Axis(RT.Axis(RT.Dot(@c123), @c123, "child", "name", "ExchangedDocument", "rsm", null), @c123, "child", "name", "TypeCode", "ram", null)}), RT.Seq(new List<Object>[]{RT.S("326"), RT.S("380"), RT.S("384"), RT.S("389"), RT.S("381"), RT.S("875"), RT.S("876"), RT.S("877")}));
            }

            /// <summary>
            /// Is an every-satisfies test: every payment-terms line that starts with "#" must pass
            /// the check in eoy. If no such line exists, the quantifier is vacuously true.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eou(EvalContext @c126)
            {
                // Holds the path to every SpecifiedTradePaymentTerms under the header trade
                // settlement; the next step reads from it.
                List<Object> @terms = RT.Axis(RT.Axis(RT.Axis(RT.Dot(@c126), @c126, "child", "name", "SupplyChainTradeTransaction", "rsm", null), @c126, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), @c126, "child", "name", "SpecifiedTradePaymentTerms", "ram", null);
                // The predicate from eov is the number 1, which XPath reads as position() = 1, so
                // only the first Description child of each payment-terms element is kept.
                List<Object> @descriptions = RT.Axis(@terms, @c126, "child", "name", "Description", "ram", new XFunc[]{
                    fm.een ?? (fm.een = new XFunc(fm.dzs.@eov))
                });
                // For each kept Description, eow splits the text at line breaks and eox keeps only
                // the lines whose trimmed text begins with "#". Each surviving line is bound to
                // the variable "line" and tested by eoy.
                return RT.Every(@c126, "line", RT.FilterStep(@descriptions, @c126, fm.eeo ?? (fm.eeo = new XFunc(fm.dzs.@eow)), new XFunc[]{
                    fm.eep ?? (fm.eep = new XFunc(fm.dzs.@eox))
                }), fm.eet ?? (fm.eet = new XFunc(fm.dzs.@eoy)));
            }

            /// <summary>
            /// Returns the numeric predicate 1 that selects the first Description.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eov(EvalContext @c131)
            {
                return RT.I(Decimal.One);
            }

            /// <summary>
            /// Splits the context string at each LF or CRLF, so "#A#\r\nfoo" gives "#A#" and "foo".
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eow(EvalContext @c132)
            {
                return RT.Call(@c132, "tokenize", new List<Object>[]{RT.Dot(@c132), RT.S("(\\r?\\n)")});
            }

            /// <summary>
            /// The text is normalized first, so a line with leading spaces before its "#" is still
            /// kept.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eox(EvalContext @c133)
            {
                return RT.Call(@c133, "starts-with", new List<Object>[]{RT.Call(@c133, "normalize-space", new List<Object>[]{RT.Dot(@c133)}), RT.S("#")});
            }

            /// <summary>
            /// Checks one "line" in two parts. First, the normalized line must match the regular
            /// expression held in the variable XR-SKONTO-REGEX. Second, the first Description is
            /// re-read from the outer context node and split on "#...#" runs. The last piece must
            /// then start with optional whitespace followed by a newline, which means a line break
            /// has to follow the final hash group.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eoy(EvalContext @c127)
            {
                // Example for the second test: "#A#B#\n" tokenizes to "" and "\n", and the last
                // piece "\n" matches. "#A#B#" with nothing after it ends in a separator, so its
                // last token is "", and that fails. Because "." does not match a newline here, the
                // greedy "#.+#" runs only from the first to the last "#" on one line.
                return RT.B(RT.EBV(RT.Call(@c127, "matches", new List<Object>[]{RT.Call(@c127, "normalize-space", new List<Object>[]{RT.Var(@c127, "line")}), RT.Var(@c127, "XR-SKONTO-REGEX")})) && RT.EBV(RT.Call(@c127, "matches", new List<Object>[]{RT.FilterStep(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Dot(@c127), @c127, "child", "name", "SupplyChainTradeTransaction", "rsm", null), @c127, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), @c127, "child", "name", "SpecifiedTradePaymentTerms", "ram", null), @c127, "child", "name", "Description", "ram", new XFunc[]{
                    fm.eeq ?? (fm.eeq = new XFunc(fm.dzs.@eoz))
                }), @c127, fm.eer ?? (fm.eer = new XFunc(fm.dzs.@epa)), new XFunc[]{
                    fm.ees ?? (fm.ees = new XFunc(fm.dzs.@epb))
                }), RT.S("^\\s*\\n")})));
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eoz(EvalContext @c128)
            {
                return RT.I(Decimal.One);
            }

            /// <summary>
            /// Splits the context string at every match of "#.+#" and keeps the text between and
            /// around the matches, including empty strings at the ends.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epa(EvalContext @c129)
            {
                return RT.Call(@c129, "tokenize", new List<Object>[]{RT.Dot(@c129), RT.S("#.+#")});
            }

            /// <summary>
            /// As a predicate, last() keeps only the final token of each split.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epb(EvalContext @c130)
            {
                return RT.Call(@c130, "last", new List<Object>[]{});
            }

            /// <summary>
            /// Returns the qualified name of the context node as a string.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epc(EvalContext @c124)
            {
                return RT.Call(@c124, "name", new List<Object>[]{});
            }

            /// <summary>
            /// Returns the current value of the variable XR-SKONTO-REGEX without changing it.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epd(EvalContext @c125)
            {
                return RT.Var(@c125, "XR-SKONTO-REGEX");
            }

            /// <summary>
            /// Is true when no AdditionalReferencedDocument carries an attachment filename already
            /// used by an earlier sibling of the same name. It counts all such documents in the
            /// tree and compares that with the count of those that pass epf.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epe(EvalContext @c134)
            {
                // Example: three sibling documents with filenames a, b and a give counts of 3 and
                // 2, so the rule fails. Only preceding siblings are compared, so documents under
                // different parents are never matched against each other.
                return RT.Cmp("=", false, RT.Call(@c134, "count", new List<Object>[]{RT.Axis(RT.Axis(RT.Root(@c134), @c134, "descendant-or-self", "kind", "node", "", null), @c134, "child", "name", "AdditionalReferencedDocument", "ram", null)}), RT.Call(@c134, "count", new List<Object>[]{RT.Axis(RT.Axis(RT.Root(@c134), @c134, "descendant-or-self", "kind", "node", "", null), @c134, "child", "name", "AdditionalReferencedDocument", "ram", new XFunc[]{
                    fm.eex ?? (fm.eex = new XFunc(fm.dzs.@epf))
                })}));
            }

            /// <summary>
            /// Keeps the context document unless any of its attachment filenames equals a filename
            /// on a preceding sibling AdditionalReferencedDocument. A document without an
            /// attachment compares against an empty sequence, which gives false, so it is kept.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epf(EvalContext @c135)
            {
                return RT.Call(@c135, "not", new List<Object>[]{RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Filter(RT.Dot(@c135), @c135, null), @c135, "child", "name", "AttachmentBinaryObject", "ram", null), @c135, "attribute", "name", "filename", "", null), RT.Axis(RT.Axis(RT.Axis(RT.Dot(@c135), @c135, "preceding-sibling", "name", "AdditionalReferencedDocument", "ram", null), @c135, "child", "name", "AttachmentBinaryObject", "ram", null), @c135, "attribute", "name", "filename", "", null))});
            }

            /// <summary>
            /// Written as not(A) or B: when the normalized document TypeCode is "384", an
            /// InvoiceReferencedDocument must exist under the header trade settlement. Any other
            /// type code passes at once.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epg(EvalContext @c136)
            {
                return RT.B(RT.EBV(RT.Call(@c136, "not", new List<Object>[]{RT.Cmp("=", false, RT.Call(@c136, "normalize-space", new List<Object>[]{RT.Axis(RT.Axis(RT.Dot(@c136), @c136, "child", "name", "ExchangedDocument", "rsm", null), @c136, "child", "name", "TypeCode", "ram", null)}), RT.S("384"))})) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Dot(@c136), @c136, "child", "name", "SupplyChainTradeTransaction", "rsm", null), @c136, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), @c136, "child", "name", "InvoiceReferencedDocument", "ram", null)));
            }

            /// <summary>
            /// Selects the ExchangedDocumentContext of the root CrossIndustryInvoice. Taking the
            /// union with an empty sequence leaves the same nodes, in document order and without
            /// duplicates.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eph(EvalContext @c137)
            {
                return RT.Union(new List<Object>[]{RT.Axis(RT.Axis(RT.Root(@c137), @c137, "child", "name", "CrossIndustryInvoice", "rsm", null), @c137, "child", "name", "ExchangedDocumentContext", "rsm", null), RT.Empty()});
            }

            /// <summary>
            /// Is true when any GuidelineSpecifiedDocumentContextParameter/ID equals the value of
            /// XR-CIUS-ID, XR-EXTENSION-ID or XR-CVD-ID. The three comparisons are tried in order,
            /// and the first match ends the test.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epi(EvalContext @c138)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(@c138), @c138, "child", "name", "GuidelineSpecifiedDocumentContextParameter", "ram", null), @c138, "child", "name", "ID", "ram", null), RT.Var(@c138, "XR-CIUS-ID"))) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(@c138), @c138, "child", "name", "GuidelineSpecifiedDocumentContextParameter", "ram", null), @c138, "child", "name", "ID", "ram", null), RT.Var(@c138, "XR-EXTENSION-ID"))) || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Axis(RT.Dot(@c138), @c138, "child", "name", "GuidelineSpecifiedDocumentContextParameter", "ram", null), @c138, "child", "name", "ID", "ram", null), RT.Var(@c138, "XR-CVD-ID"))));
            }

            /// <summary>
            /// Selects the SellerTradeParty of the header trade agreement, starting from the
            /// document root.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epj(EvalContext @c139)
            {
                return RT.Union(new List<Object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(@c139), @c139, "child", "name", "CrossIndustryInvoice", "rsm", null), @c139, "child", "name", "SupplyChainTradeTransaction", "rsm", null), @c139, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), @c139, "child", "name", "SellerTradeParty", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Returns every DefinedTradeContact child. As a test, the result is true only when at
            /// least one exists.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epk(EvalContext @c140)
            {
                return RT.Axis(RT.Dot(@c140), @c140, "child", "name", "DefinedTradeContact", "ram", null);
            }

            /// <summary>
            /// Selects the seller's PostalTradeAddress.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epl(EvalContext @c141)
            {
                return RT.Union(new List<Object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(@c141), @c141, "child", "name", "CrossIndustryInvoice", "rsm", null), @c141, "child", "name", "SupplyChainTradeTransaction", "rsm", null), @c141, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), @c141, "child", "name", "SellerTradeParty", "ram", null), @c141, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Returns CityName children whose text is not blank, so a city element holding only
            /// whitespace does not count.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epm(EvalContext @c142)
            {
                return RT.Axis(RT.Dot(@c142), @c142, "child", "name", "CityName", "ram", new XFunc[]{
                    fm.eff ?? (fm.eff = new XFunc(fm.dzs.@epn))
                });
            }

            /// <summary>
            /// Is the non-blank test used as the CityName predicate.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epn(EvalContext @c143)
            {
                return RT.Call(@c143, "boolean", new List<Object>[]{RT.Call(@c143, "normalize-space", new List<Object>[]{RT.Dot(@c143)})});
            }

            /// <summary>
            /// Returns PostcodeCode children whose text is not blank.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epo(EvalContext @c144)
            {
                return RT.Axis(RT.Dot(@c144), @c144, "child", "name", "PostcodeCode", "ram", new XFunc[]{
                    fm.efh ?? (fm.efh = new XFunc(fm.dzs.@epp))
                });
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epp(EvalContext @c145)
            {
                return RT.Call(@c145, "boolean", new List<Object>[]{RT.Call(@c145, "normalize-space", new List<Object>[]{RT.Dot(@c145)})});
            }

            /// <summary>
            /// Selects every DefinedTradeContact of the seller.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epq(EvalContext @c146)
            {
                return RT.Union(new List<Object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(@c146), @c146, "child", "name", "CrossIndustryInvoice", "rsm", null), @c146, "child", "name", "SupplyChainTradeTransaction", "rsm", null), @c146, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), @c146, "child", "name", "SellerTradeParty", "ram", null), @c146, "child", "name", "DefinedTradeContact", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Puts PersonName and DepartmentName into one sequence and keeps the non-blank items.
            /// The result is non-empty if either name has text, so one of the two is enough.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epr(EvalContext @c147)
            {
                return RT.Filter(RT.Seq(new List<Object>[]{RT.Axis(RT.Dot(@c147), @c147, "child", "name", "PersonName", "ram", null), RT.Axis(RT.Dot(@c147), @c147, "child", "name", "DepartmentName", "ram", null)}), @c147, new XFunc[]{
                    fm.efk ?? (fm.efk = new XFunc(fm.dzs.@eps))
                });
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eps(EvalContext @c148)
            {
                return RT.Call(@c148, "boolean", new List<Object>[]{RT.Call(@c148, "normalize-space", new List<Object>[]{RT.Dot(@c148)})});
            }

            /// <summary>
            /// Returns the telephone CompleteNumber elements with non-blank text. A number that is
            /// present but empty does not count.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @ept(EvalContext @c149)
            {
                return RT.Axis(RT.Axis(RT.Dot(@c149), @c149, "child", "name", "TelephoneUniversalCommunication", "ram", null), @c149, "child", "name", "CompleteNumber", "ram", new XFunc[]{
                    fm.efm ?? (fm.efm = new XFunc(fm.dzs.@epu))
                });
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epu(EvalContext @c150)
            {
                return RT.Call(@c150, "boolean", new List<Object>[]{RT.Call(@c150, "normalize-space", new List<Object>[]{RT.Dot(@c150)})});
            }

            /// <summary>
            /// Returns the e-mail URIID elements with non-blank text.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epv(EvalContext @c151)
            {
                return RT.Axis(RT.Axis(RT.Dot(@c151), @c151, "child", "name", "EmailURIUniversalCommunication", "ram", null), @c151, "child", "name", "URIID", "ram", new XFunc[]{
                    fm.efo ?? (fm.efo = new XFunc(fm.dzs.@epw))
                });
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epw(EvalContext @c152)
            {
                return RT.Call(@c152, "boolean", new List<Object>[]{RT.Call(@c152, "normalize-space", new List<Object>[]{RT.Dot(@c152)})});
            }

            /// <summary>
            /// Matches the normalized telephone number against the pattern held in
            /// XR-TELEPHONE-REGEX.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epx(EvalContext @c153)
            {
                return RT.Call(@c153, "matches", new List<Object>[]{RT.Call(@c153, "normalize-space", new List<Object>[]{RT.Axis(RT.Axis(RT.Dot(@c153), @c153, "child", "name", "TelephoneUniversalCommunication", "ram", null), @c153, "child", "name", "CompleteNumber", "ram", null)}), RT.Var(@c153, "XR-TELEPHONE-REGEX")});
            }

            /// <summary>
            /// Matches the normalized e-mail URIID against the pattern held in XR-EMAIL-REGEX.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epy(EvalContext @c154)
            {
                return RT.Call(@c154, "matches", new List<Object>[]{RT.Call(@c154, "normalize-space", new List<Object>[]{RT.Axis(RT.Axis(RT.Dot(@c154), @c154, "child", "name", "EmailURIUniversalCommunication", "ram", null), @c154, "child", "name", "URIID", "ram", null)}), RT.Var(@c154, "XR-EMAIL-REGEX")});
            }

            /// <summary>
            /// Selects the buyer's PostalTradeAddress, which is then checked with the same CityName
            /// and PostcodeCode tests as the seller's.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @epz(EvalContext @c155)
            {
                return RT.Union(new List<Object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(@c155), @c155, "child", "name", "CrossIndustryInvoice", "rsm", null), @c155, "child", "name", "SupplyChainTradeTransaction", "rsm", null), @c155, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), @c155, "child", "name", "BuyerTradeParty", "ram", null), @c155, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Returns the buyer's CityName children that have non-blank text.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eqa(EvalContext @c156)
            {
                return RT.Axis(RT.Dot(@c156), @c156, "child", "name", "CityName", "ram", new XFunc[]{
                    fm.eft ?? (fm.eft = new XFunc(fm.dzs.@eqb))
                });
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eqb(EvalContext @c157)
            {
                return RT.Call(@c157, "boolean", new List<Object>[]{RT.Call(@c157, "normalize-space", new List<Object>[]{RT.Dot(@c157)})});
            }

            /// <summary>
            /// Returns the buyer's PostcodeCode children that have non-blank text.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eqc(EvalContext @c158)
            {
                return RT.Axis(RT.Dot(@c158), @c158, "child", "name", "PostcodeCode", "ram", new XFunc[]{
                    fm.efv ?? (fm.efv = new XFunc(fm.dzs.@eqd))
                });
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eqd(EvalContext @c159)
            {
                return RT.Call(@c159, "boolean", new List<Object>[]{RT.Call(@c159, "normalize-space", new List<Object>[]{RT.Dot(@c159)})});
            }

            /// <summary>
            /// Selects header AdditionalReferencedDocument elements whose TypeCode passes eqf.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eqe(EvalContext @c160)
            {
                return RT.Union(new List<Object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(@c160), @c160, "child", "name", "CrossIndustryInvoice", "rsm", null), @c160, "child", "name", "SupplyChainTradeTransaction", "rsm", null), @c160, "child", "name", "ApplicableHeaderTradeAgreement", "ram", null), @c160, "child", "name", "AdditionalReferencedDocument", "ram", new XFunc[]{
                    fm.efx ?? (fm.efx = new XFunc(fm.dzs.@eqf))
                }), RT.Empty()});
            }

            /// <summary>
            /// Compares TypeCode with "916" as it stands, without whitespace normalization, so the
            /// element text must be exactly those three characters.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eqf(EvalContext @c161)
            {
                return RT.Cmp("=", false, RT.Axis(RT.Dot(@c161), @c161, "child", "name", "TypeCode", "ram", null), RT.S("916"));
            }

            /// <summary>
            /// An absent URIID passes. A URIID that is present must match the pattern held in
            /// XR-URL-REGEX.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eqg(EvalContext @c162)
            {
                return RT.B(RT.EBV(RT.Call(@c162, "not", new List<Object>[]{RT.Call(@c162, "exists", new List<Object>[]{RT.Axis(RT.Dot(@c162), @c162, "child", "name", "URIID", "ram", null)})})) || RT.EBV(RT.Call(@c162, "matches", new List<Object>[]{RT.Axis(RT.Dot(@c162), @c162, "child", "name", "URIID", "ram", null), RT.Var(@c162, "XR-URL-REGEX")})));
            }

            /// <summary>
            /// Allows at most one Name child: two Name elements give 2 &lt;= 1, which fails, and
            /// none gives 0, which passes.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eqh(EvalContext @c163)
            {
                return RT.Cmp("<=", false, RT.Call(@c163, "count", new List<Object>[]{RT.Axis(RT.Dot(@c163), @c163, "child", "name", "Name", "ram", null)}), RT.I(Decimal.One));
            }

            /// <summary>
            /// Allows at most one AttachmentBinaryObject per context node, and zero also passes.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eqi(EvalContext @c164)
            {
                return RT.Cmp("<=", false, RT.Call(@c164, "count", new List<Object>[]{RT.Axis(RT.Dot(@c164), @c164, "child", "name", "AttachmentBinaryObject", "ram", null)}), RT.I(Decimal.One));
            }

            /// <summary>
            /// Selects, anywhere in the document, the udt and qdt DateTimeString elements and the
            /// udt DateString elements. These are merged into a single node set in document order.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eqj(EvalContext @c165)
            {
                return RT.Union(new List<Object>[]{RT.Union(new List<Object>[]{RT.Axis(RT.Axis(RT.Root(@c165), @c165, "descendant-or-self", "kind", "node", "", null), @c165, "child", "name", "DateTimeString", "udt", null), RT.Axis(RT.Axis(RT.Root(@c165), @c165, "descendant-or-self", "kind", "node", "", null), @c165, "child", "name", "DateTimeString", "qdt", null)}), RT.Axis(RT.Axis(RT.Root(@c165), @c165, "descendant-or-self", "kind", "node", "", null), @c165, "child", "name", "DateString", "udt", null)});
            }

            /// <summary>
            /// The format attribute must normalize to "102", and the element's own text must be
            /// exactly eight digits after trimming. For example, "12345678" passes and "1234-56-78"
            /// fails, whatever the attribute says. Only direct text children are read.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eqk(EvalContext @c166)
            {
                return RT.B(RT.EBV(RT.Cmp("=", false, RT.Call(@c166, "normalize-space", new List<Object>[]{RT.Axis(RT.Dot(@c166), @c166, "attribute", "name", "format", "", null)}), RT.S("102"))) && RT.EBV(RT.Call(@c166, "matches", new List<Object>[]{RT.Call(@c166, "normalize-space", new List<Object>[]{RT.Axis(RT.Dot(@c166), @c166, "child", "kind", "text", "", null)}), RT.S("^\\d{8}$")})));
            }

            /// <summary>
            /// Selects the PostalTradeAddress of the ShipToTradeParty under the header trade
            /// delivery.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eql(EvalContext @c167)
            {
                return RT.Union(new List<Object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(@c167), @c167, "child", "name", "CrossIndustryInvoice", "rsm", null), @c167, "child", "name", "SupplyChainTradeTransaction", "rsm", null), @c167, "child", "name", "ApplicableHeaderTradeDelivery", "ram", null), @c167, "child", "name", "ShipToTradeParty", "ram", null), @c167, "child", "name", "PostalTradeAddress", "ram", null), RT.Empty()});
            }

            /// <summary>
            /// Returns the ship-to CityName children that have non-blank text.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eqm(EvalContext @c168)
            {
                return RT.Axis(RT.Dot(@c168), @c168, "child", "name", "CityName", "ram", new XFunc[]{
                    fm.egf ?? (fm.egf = new XFunc(fm.dzs.@eqn))
                });
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eqn(EvalContext @c169)
            {
                return RT.Call(@c169, "boolean", new List<Object>[]{RT.Call(@c169, "normalize-space", new List<Object>[]{RT.Dot(@c169)})});
            }

            /// <summary>
            /// Returns the ship-to PostcodeCode children that have non-blank text.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eqo(EvalContext @c170)
            {
                return RT.Axis(RT.Dot(@c170), @c170, "child", "name", "PostcodeCode", "ram", new XFunc[]{
                    fm.egh ?? (fm.egh = new XFunc(fm.dzs.@eqp))
                });
            }

            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eqp(EvalContext @c171)
            {
                return RT.Call(@c171, "boolean", new List<Object>[]{RT.Call(@c171, "normalize-space", new List<Object>[]{RT.Dot(@c171)})});
            }

            /// <summary>
            /// Selects header SpecifiedTradeSettlementPaymentMeans elements whose TypeCode passes
            /// eqr.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eqq(EvalContext @c172)
            {
                return RT.Union(new List<Object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(@c172), @c172, "child", "name", "CrossIndustryInvoice", "rsm", null), @c172, "child", "name", "SupplyChainTradeTransaction", "rsm", null), @c172, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), @c172, "child", "name", "SpecifiedTradeSettlementPaymentMeans", "ram", new XFunc[]{
                    fm.egj ?? (fm.egj = new XFunc(fm.dzs.@eqr))
                }), RT.Empty()});
            }

            /// <summary>
            /// Is true when the normalized TypeCode equals "30" or "58". A missing TypeCode
            /// normalizes to "" and is excluded.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> @eqr(EvalContext @c173)
            {
                return RT.Cmp("=", false, RT.Call(@c173, "normalize-space", new List<Object>[]{RT.Axis(RT.Dot(@c173), @c173, "child", "name", "TypeCode", "ram", null)}), RT.Seq(new List<Object>[]{RT.S("30"), RT.S("58")}));
            }
        }
    }
}
