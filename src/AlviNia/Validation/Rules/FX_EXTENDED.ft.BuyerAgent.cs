/*
 * Holds evaluation functions for FX_EXTENDED rules, most of them about the BuyerAgentTradeParty
 * element of a CrossIndustryInvoice. Each function takes an EvalContext and returns a
 * List<object>, and three kinds recur. Selector functions start at the document root and walk a
 * fixed chain of rsm and ram child elements to pick the nodes a rule applies to. Test functions
 * check the current node: child counts, an attribute, or a plain true(). Code-list functions
 * accept a variable when it is empty or when it matches an enumeration in
 * FACTUR-X_EXTENDED_codedb.xml, passing sibling functions of this class as filters through XFunc
 * delegates cached in fields on first use.
 */
namespace AlviNia.Validation.Rules
{
    using System.Collections.Generic;
    
    
    
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        
        internal sealed partial class ft
        {
            
            // Methods
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xjt(EvalContext c1910)
            {
                // Passes when codeValue36 has string length zero, or when the codedb root of the
                // code database file holds a cl element kept by xju that has an enumeration child
                // kept by xjv. Because C# || short-circuits, the document lookup is skipped
                // whenever the variable is empty. Example: an empty codeValue36 passes without
                // opening the file; a non-empty value with no equal enumeration value fails. The
                // qma and qmb fields are set on the first call and reused on every later one.
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Call(c1910, "string-length", new List<object>[] {
                                        RT.Var(c1910, "codeValue36")}), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c1910, "document", new List<object>[] {
                                                RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c1910, null), c1910, "child", "name", "codedb"), c1910, "child", "name", "cl", "", new XFunc[] {
                                            qma != null ? qma : (qma = new XFunc(ft.nps.xju))}), c1910, "child", "name", "enumeration", "", new XFunc[] {
                                        qmb != null ? qmb : (qmb = new XFunc(ft.nps.xjv))}))));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xju(EvalContext c1911)
            {
                // Filter for cl elements that keeps the one whose id attribute equals 36; the
                // float literal 36f converts to exactly 36 as a decimal, so the comparison is
                // against a whole number.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1911), c1911, "attribute", "name", "id"), RT.I(((decimal)(36f))));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xjv(EvalContext c1912)
            {
                // Filter for enumeration elements that keeps those whose value attribute equals
                // codeValue36, read from the context handed to the filter.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1912), c1912, "attribute", "name", "value"), RT.Var(c1912, "codeValue36"));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xjw(EvalContext c1913)
            {
                // Selects CountryID under RelevantTradeLocation of ApplicableTradeDeliveryTerms,
                // one child step per level from the root. If any level is absent, the selection
                // has no nodes and a rule built on it has nothing to test.
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1913), c1913, "child", "name", "CrossIndustryInvoice", "rsm"), c1913, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1913, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1913, "child", "name", "ApplicableTradeDeliveryTerms", "ram"), c1913, "child", "name", "RelevantTradeLocation", "ram"), c1913, "child", "name", "CountryID", "ram"), RT.Empty());
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xjx(EvalContext c1914)
            {
                // Returns the context item itself, so the value under test is the current node and
                // not one of its children or attributes.
                return RT.Dot(c1914);
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xjy(EvalContext c1915)
            {
                // Same check as xjt but for codeValue10 against the cl element kept by xjz. An
                // empty codeValue10 passes without the document lookup; otherwise an enumeration
                // kept by xka must exist. Uses its own cached delegates, qmf and qmg.
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Call(c1915, "string-length", new List<object>[] {
                                        RT.Var(c1915, "codeValue10")}), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c1915, "document", new List<object>[] {
                                                RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c1915, null), c1915, "child", "name", "codedb"), c1915, "child", "name", "cl", "", new XFunc[] {
                                            qmf != null ? qmf : (qmf = new XFunc(ft.nps.xjz))}), c1915, "child", "name", "enumeration", "", new XFunc[] {
                                        qmg != null ? qmg : (qmg = new XFunc(ft.nps.xka))}))));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xjz(EvalContext c1916)
            {
                // Keeps the cl element whose id attribute equals 10.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1916), c1916, "attribute", "name", "id"), RT.I(((decimal)(10f))));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xka(EvalContext c1917)
            {
                // Keeps enumeration elements whose value attribute equals codeValue10 from the
                // current context.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1917), c1917, "attribute", "name", "value"), RT.Var(c1917, "codeValue10"));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xkb(EvalContext c1918)
            {
                // Selects every BuyerAgentTradeParty under ApplicableHeaderTradeAgreement. The
                // count tests that follow measure ram children named like those of a trade party
                // (ID, Name, RoleCode and others) of whatever node is the context.
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1918), c1918, "child", "name", "CrossIndustryInvoice", "rsm"), c1918, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1918, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1918, "child", "name", "BuyerAgentTradeParty", "ram"), RT.Empty());
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xkc(EvalContext c1919)
            {
                // Allows at most one ram:ID child. Zero or one passes; two fails.
                return RT.Cmp("<=", false, RT.Call(c1919, "count", new List<object>[] {
                                RT.Axis(RT.Dot(c1919), c1919, "child", "name", "ID", "ram")}), RT.I(decimal.One));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xkd(EvalContext c1920)
            {
                // Requires exactly one ram:Name child. Both a missing Name (count 0) and a
                // repeated one (count 2) fail.
                return RT.Cmp("=", false, RT.Call(c1920, "count", new List<object>[] {
                                RT.Axis(RT.Dot(c1920), c1920, "child", "name", "Name", "ram")}), RT.I(decimal.One));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xke(EvalContext c1921)
            {
                // Allows at most one RoleCode child; an absent RoleCode counts as 0 and passes.
                return RT.Cmp("<=", false, RT.Call(c1921, "count", new List<object>[] {
                                RT.Axis(RT.Dot(c1921), c1921, "child", "name", "RoleCode", "ram")}), RT.I(decimal.One));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xkf(EvalContext c1922)
            {
                // Allows at most one URIUniversalCommunication child; zero passes.
                return RT.Cmp("<=", false, RT.Call(c1922, "count", new List<object>[] {
                                RT.Axis(RT.Dot(c1922), c1922, "child", "name", "URIUniversalCommunication", "ram")}), RT.I(decimal.One));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xkg(EvalContext c1923)
            {
                // Allows at most one SpecifiedTaxRegistration child; a second one fails.
                return RT.Cmp("<=", false, RT.Call(c1923, "count", new List<object>[] {
                                RT.Axis(RT.Dot(c1923), c1923, "child", "name", "SpecifiedTaxRegistration", "ram")}), RT.I(decimal.One));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xkh(EvalContext c1924)
            {
                // Selects EmailURIUniversalCommunication under each DefinedTradeContact of the
                // buyer agent party. When there are several contacts, the email elements of all of
                // them are selected together.
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1924), c1924, "child", "name", "CrossIndustryInvoice", "rsm"), c1924, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1924, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1924, "child", "name", "BuyerAgentTradeParty", "ram"), c1924, "child", "name", "DefinedTradeContact", "ram"), c1924, "child", "name", "EmailURIUniversalCommunication", "ram"), RT.Empty());
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xki(EvalContext c1925)
            {
                // Requires exactly one URIID child of the current node; zero or two fail.
                return RT.Cmp("=", false, RT.Call(c1925, "count", new List<object>[] {
                                RT.Axis(RT.Dot(c1925), c1925, "child", "name", "URIID", "ram")}), RT.I(decimal.One));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xkj(EvalContext c1926)
            {
                // Selects CompleteNumber inside the buyer agent contact's email element, one step
                // deeper than xkh.
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1926), c1926, "child", "name", "CrossIndustryInvoice", "rsm"), c1926, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1926, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1926, "child", "name", "BuyerAgentTradeParty", "ram"), c1926, "child", "name", "DefinedTradeContact", "ram"), c1926, "child", "name", "EmailURIUniversalCommunication", "ram"), c1926, "child", "name", "CompleteNumber", "ram"), RT.Empty());
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xkk(EvalContext c1927)
            {
                // Calls true() with no arguments, so the result does not depend on the context
                // node and any node tested with it passes.
                return RT.Call(c1927, "true", new List<object>[0]);
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xkl(EvalContext c1928)
            {
                // Selects URIID inside the buyer agent contact's email element, the same chain as
                // xkl's parent path plus one step.
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1928), c1928, "child", "name", "CrossIndustryInvoice", "rsm"), c1928, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1928, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1928, "child", "name", "BuyerAgentTradeParty", "ram"), c1928, "child", "name", "DefinedTradeContact", "ram"), c1928, "child", "name", "EmailURIUniversalCommunication", "ram"), c1928, "child", "name", "URIID", "ram"), RT.Empty());
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xkm(EvalContext c1929)
            {
                // Returns the schemeID attribute of the current node; when the attribute is
                // absent, the result holds no nodes.
                return RT.Axis(RT.Dot(c1929), c1929, "attribute", "name", "schemeID");
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xkn(EvalContext c1930)
            {
                // Selects FaxUniversalCommunication under each DefinedTradeContact of the buyer
                // agent party.
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1930), c1930, "child", "name", "CrossIndustryInvoice", "rsm"), c1930, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1930, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1930, "child", "name", "BuyerAgentTradeParty", "ram"), c1930, "child", "name", "DefinedTradeContact", "ram"), c1930, "child", "name", "FaxUniversalCommunication", "ram"), RT.Empty());
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xko(EvalContext c1931)
            {
                // Requires exactly one CompleteNumber child. Example: a fax element with no
                // CompleteNumber gives count 0 and fails.
                return RT.Cmp("=", false, RT.Call(c1931, "count", new List<object>[] {
                                RT.Axis(RT.Dot(c1931), c1931, "child", "name", "CompleteNumber", "ram")}), RT.I(decimal.One));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xkp(EvalContext c1932)
            {
                // Selects URIID inside the buyer agent contact's fax element.
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1932), c1932, "child", "name", "CrossIndustryInvoice", "rsm"), c1932, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1932, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1932, "child", "name", "BuyerAgentTradeParty", "ram"), c1932, "child", "name", "DefinedTradeContact", "ram"), c1932, "child", "name", "FaxUniversalCommunication", "ram"), c1932, "child", "name", "URIID", "ram"), RT.Empty());
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xkq(EvalContext c1933)
            {
                // Another context-free true() test, like xkk.
                return RT.Call(c1933, "true", new List<object>[0]);
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xkr(EvalContext c1934)
            {
                // Selects TelephoneUniversalCommunication under each DefinedTradeContact of the
                // buyer agent party.
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1934), c1934, "child", "name", "CrossIndustryInvoice", "rsm"), c1934, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1934, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1934, "child", "name", "BuyerAgentTradeParty", "ram"), c1934, "child", "name", "DefinedTradeContact", "ram"), c1934, "child", "name", "TelephoneUniversalCommunication", "ram"), RT.Empty());
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xks(EvalContext c1935)
            {
                // Requires exactly one CompleteNumber child of the current node, with the same
                // test as xko.
                return RT.Cmp("=", false, RT.Call(c1935, "count", new List<object>[] {
                                RT.Axis(RT.Dot(c1935), c1935, "child", "name", "CompleteNumber", "ram")}), RT.I(decimal.One));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xkt(EvalContext c1936)
            {
                // Selects URIID inside the buyer agent contact's telephone element.
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1936), c1936, "child", "name", "CrossIndustryInvoice", "rsm"), c1936, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1936, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1936, "child", "name", "BuyerAgentTradeParty", "ram"), c1936, "child", "name", "DefinedTradeContact", "ram"), c1936, "child", "name", "TelephoneUniversalCommunication", "ram"), c1936, "child", "name", "URIID", "ram"), RT.Empty());
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xku(EvalContext c1937)
            {
                // Context-free true() test, with the same result as xkk and xkq.
                return RT.Call(c1937, "true", new List<object>[0]);
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xkv(EvalContext c1938)
            {
                // Selects Description elements directly under BuyerAgentTradeParty.
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1938), c1938, "child", "name", "CrossIndustryInvoice", "rsm"), c1938, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1938, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1938, "child", "name", "BuyerAgentTradeParty", "ram"), c1938, "child", "name", "Description", "ram"), RT.Empty());
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xkw(EvalContext c1939)
            {
                // Context-free true() test.
                return RT.Call(c1939, "true", new List<object>[0]);
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xkx(EvalContext c1940)
            {
                // Selects GlobalID elements directly under BuyerAgentTradeParty; any number of
                // them are selected.
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1940), c1940, "child", "name", "CrossIndustryInvoice", "rsm"), c1940, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1940, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1940, "child", "name", "BuyerAgentTradeParty", "ram"), c1940, "child", "name", "GlobalID", "ram"), RT.Empty());
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xky(EvalContext c1941)
            {
                // Returns the schemeID attribute of the current node, the same expression as xkm.
                return RT.Axis(RT.Dot(c1941), c1941, "attribute", "name", "schemeID");
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xkz(EvalContext c1942)
            {
                // Also returns the schemeID attribute; it is a separate method from xky, so each
                // caller holds its own function.
                return RT.Axis(RT.Dot(c1942), c1942, "attribute", "name", "schemeID");
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xla(EvalContext c1943)
            {
                // Code-list check for codeValue11 against the cl element kept by xlb. The C# ||
                // skips loading the code database when the variable's string length is 0.
                // Otherwise an enumeration kept by xlc must exist. The delegates are cached in qnh
                // and qni.
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Call(c1943, "string-length", new List<object>[] {
                                        RT.Var(c1943, "codeValue11")}), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c1943, "document", new List<object>[] {
                                                RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c1943, null), c1943, "child", "name", "codedb"), c1943, "child", "name", "cl", "", new XFunc[] {
                                            qnh != null ? qnh : (qnh = new XFunc(ft.nps.xlb))}), c1943, "child", "name", "enumeration", "", new XFunc[] {
                                        qni != null ? qni : (qni = new XFunc(ft.nps.xlc))}))));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xlb(EvalContext c1944)
            {
                // Keeps the cl element whose id attribute equals 11.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1944), c1944, "attribute", "name", "id"), RT.I(((decimal)(11f))));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xlc(EvalContext c1945)
            {
                // Keeps enumeration elements whose value attribute equals codeValue11 from the
                // current context.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1945), c1945, "attribute", "name", "value"), RT.Var(c1945, "codeValue11"));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xld(EvalContext c1946)
            {
                // Selects every ID directly under BuyerAgentTradeParty; xkc separately caps how
                // many an individual party may have.
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1946), c1946, "child", "name", "CrossIndustryInvoice", "rsm"), c1946, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1946, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1946, "child", "name", "BuyerAgentTradeParty", "ram"), c1946, "child", "name", "ID", "ram"), RT.Empty());
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xle(EvalContext c1947)
            {
                // Returns the schemeID attribute of the current node; an ID without one yields an
                // empty result.
                return RT.Axis(RT.Dot(c1947), c1947, "attribute", "name", "schemeID");
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xlf(EvalContext c1948)
            {
                // Selects the PostalTradeAddress directly under BuyerAgentTradeParty.
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1948), c1948, "child", "name", "CrossIndustryInvoice", "rsm"), c1948, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1948, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1948, "child", "name", "BuyerAgentTradeParty", "ram"), c1948, "child", "name", "PostalTradeAddress", "ram"), RT.Empty());
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xlg(EvalContext c1949)
            {
                // Requires exactly one CountryID child; an address with none or with two fails.
                return RT.Cmp("=", false, RT.Call(c1949, "count", new List<object>[] {
                                RT.Axis(RT.Dot(c1949), c1949, "child", "name", "CountryID", "ram")}), RT.I(decimal.One));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xlh(EvalContext c1950)
            {
                // Allows at most one CountrySubDivisionName child; omitting it passes.
                return RT.Cmp("<=", false, RT.Call(c1950, "count", new List<object>[] {
                                RT.Axis(RT.Dot(c1950), c1950, "child", "name", "CountrySubDivisionName", "ram")}), RT.I(decimal.One));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xli(EvalContext c1951)
            {
                // Selects CountryID inside the buyer agent's PostalTradeAddress, the element whose
                // count xlg checks per address.
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1951), c1951, "child", "name", "CrossIndustryInvoice", "rsm"), c1951, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1951, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1951, "child", "name", "BuyerAgentTradeParty", "ram"), c1951, "child", "name", "PostalTradeAddress", "ram"), c1951, "child", "name", "CountryID", "ram"), RT.Empty());
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xlj(EvalContext c1952)
            {
                // Returns the context item unchanged, as xjx does.
                return RT.Dot(c1952);
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xlk(EvalContext c1953)
            {
                // Same codeValue10 check as xjy, with its own cached delegates qnr and qns and its
                // own filter methods xll and xlm, which apply the same conditions as xjz and xka.
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Call(c1953, "string-length", new List<object>[] {
                                        RT.Var(c1953, "codeValue10")}), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c1953, "document", new List<object>[] {
                                                RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c1953, null), c1953, "child", "name", "codedb"), c1953, "child", "name", "cl", "", new XFunc[] {
                                            qnr != null ? qnr : (qnr = new XFunc(ft.nps.xll))}), c1953, "child", "name", "enumeration", "", new XFunc[] {
                                        qns != null ? qns : (qns = new XFunc(ft.nps.xlm))}))));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xll(EvalContext c1954)
            {
                // Keeps the cl element whose id attribute equals 10, the same condition as xjz.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1954), c1954, "attribute", "name", "id"), RT.I(((decimal)(10f))));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xlm(EvalContext c1955)
            {
                // Keeps enumeration elements whose value attribute equals codeValue10 from the
                // current context.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1955), c1955, "attribute", "name", "value"), RT.Var(c1955, "codeValue10"));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xln(EvalContext c1956)
            {
                // Selects PostcodeCode inside the buyer agent's PostalTradeAddress.
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1956), c1956, "child", "name", "CrossIndustryInvoice", "rsm"), c1956, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1956, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1956, "child", "name", "BuyerAgentTradeParty", "ram"), c1956, "child", "name", "PostalTradeAddress", "ram"), c1956, "child", "name", "PostcodeCode", "ram"), RT.Empty());
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xlo(EvalContext c1957)
            {
                // Returns the listID attribute of the current node; empty when the attribute is
                // not present.
                return RT.Axis(RT.Dot(c1957), c1957, "attribute", "name", "listID");
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xlp(EvalContext c1958)
            {
                // Returns the listVersionID attribute of the current node; empty when the
                // attribute is not present.
                return RT.Axis(RT.Dot(c1958), c1958, "attribute", "name", "listVersionID");
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xlq(EvalContext c1959)
            {
                // Selects ID under SpecifiedLegalOrganization of the buyer agent party, which is a
                // different path from the party's own ID selected by xld.
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1959), c1959, "child", "name", "CrossIndustryInvoice", "rsm"), c1959, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1959, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1959, "child", "name", "BuyerAgentTradeParty", "ram"), c1959, "child", "name", "SpecifiedLegalOrganization", "ram"), c1959, "child", "name", "ID", "ram"), RT.Empty());
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xlr(EvalContext c1960)
            {
                // Returns the schemeID attribute of the current node, for example on a legal
                // organization ID.
                return RT.Axis(RT.Dot(c1960), c1960, "attribute", "name", "schemeID");
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xls(EvalContext c1961)
            {
                // Code-list check for codeValue12 against the cl element kept by xlt. An empty
                // variable passes before the document call is reached; otherwise an enumeration
                // kept by xlu must exist. The delegates are cached in qnz and qoa.
                return RT.B((RT.EBV(RT.Cmp("=", false, RT.Call(c1961, "string-length", new List<object>[] {
                                        RT.Var(c1961, "codeValue12")}), RT.I(decimal.Zero))) || RT.EBV(RT.Axis(RT.Axis(RT.Axis(RT.Filter(RT.Call(c1961, "document", new List<object>[] {
                                                RT.S("FACTUR-X_EXTENDED_codedb.xml")}), c1961, null), c1961, "child", "name", "codedb"), c1961, "child", "name", "cl", "", new XFunc[] {
                                            qnz != null ? qnz : (qnz = new XFunc(ft.nps.xlt))}), c1961, "child", "name", "enumeration", "", new XFunc[] {
                                        qoa != null ? qoa : (qoa = new XFunc(ft.nps.xlu))}))));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xlt(EvalContext c1962)
            {
                // Keeps the cl element whose id attribute equals 12.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1962), c1962, "attribute", "name", "id"), RT.I(((decimal)(12f))));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xlu(EvalContext c1963)
            {
                // Keeps enumeration elements whose value attribute equals codeValue12 from the
                // current context.
                return RT.Cmp("=", false, RT.Axis(RT.Dot(c1963), c1963, "attribute", "name", "value"), RT.Var(c1963, "codeValue12"));
            }
            
            [System.Runtime.CompilerServices.SpecialName()]
            internal List<object> xlv(EvalContext c1964)
            {
                // Selects PostalTradeAddress under SpecifiedLegalOrganization, a separate address
                // from the party's own PostalTradeAddress selected by xlf.
                return RT.Union(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Axis(RT.Root(c1964), c1964, "child", "name", "CrossIndustryInvoice", "rsm"), c1964, "child", "name", "SupplyChainTradeTransaction", "rsm"), c1964, "child", "name", "ApplicableHeaderTradeAgreement", "ram"), c1964, "child", "name", "BuyerAgentTradeParty", "ram"), c1964, "child", "name", "SpecifiedLegalOrganization", "ram"), c1964, "child", "name", "PostalTradeAddress", "ram"), RT.Empty());
            }
        }
    }
}
