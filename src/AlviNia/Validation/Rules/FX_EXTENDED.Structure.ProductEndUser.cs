#pragma warning disable 1591

namespace AlviNia.Validation.Rules
{
    using System;
    using System.Xml.XPath;
    using System.Xml.Schema;
    using System.Xml.Xsl;
    using System.Linq;
    
    internal partial class FX_EXTENDED : CompiledRuleSet
    {
        
        
        /// <summary>
        /// Adds rules to P82 in source order for the end user's contact fax and telephone
        /// communication, Description, GlobalID, ID, PostalTradeAddress and its CountryID and
        /// PostcodeCode, and the legal organization ID. Rules whose value checks depend on a code
        /// list (GlobalID, CountryID, legal organization ID) register an AddLet binding such as
        /// codeValue11 before their checks, so the named value is set up on the rule ahead of the
        /// checks that follow it. The flag passed to AddCheck is true on every FX-NOT-USED warning
        /// here and false on every FX-OCCURS, FX-ATTR-REQUIRED and FX-CODE fatal check.
        /// </summary>
        private void Pattern82_Part15()
        {
            // SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement/ProductEndUserTradeParty/DefinedTradeContact/FaxUniversalCommunication/URIID
            this.P82.AddRule(string.Concat("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/",
                        "ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty/ram:DefinedTradeCo",
                        "ntact/ram:FaxUniversalCommunication/ram:URIID"), ft.qxa ?? (ft.qxa = new global::AlviNia.Validation.XFunc(ft.nps.xuv))).AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:URIID\' is marked as not used in the given context.", ft.qxb ?? (ft.qxb = new global::AlviNia.Validation.XFunc(ft.nps.xuw)));
            // SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement/ProductEndUserTradeParty/DefinedTradeContact/TelephoneUniversalCommunication
            this.P82.AddRule(string.Concat("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/",
                        "ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty/ram:DefinedTradeCo",
                        "ntact/ram:TelephoneUniversalCommunication"), ft.qxc ?? (ft.qxc = new global::AlviNia.Validation.XFunc(ft.nps.xux))).AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CompleteNumber\' must occur exactly 1 times.", ft.qxd ?? (ft.qxd = new global::AlviNia.Validation.XFunc(ft.nps.xuy)));
            // SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement/ProductEndUserTradeParty/DefinedTradeContact/TelephoneUniversalCommunication/URIID
            this.P82.AddRule(string.Concat("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/",
                        "ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty/ram:DefinedTradeCo",
                        "ntact/ram:TelephoneUniversalCommunication/ram:URIID"), ft.qxe ?? (ft.qxe = new global::AlviNia.Validation.XFunc(ft.nps.xuz))).AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:URIID\' is marked as not used in the given context.", ft.qxf ?? (ft.qxf = new global::AlviNia.Validation.XFunc(ft.nps.xva)));
            // SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement/ProductEndUserTradeParty/Description
            this.P82.AddRule(string.Concat("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/",
                        "ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty/ram:Description"), ft.qxg ?? (ft.qxg = new global::AlviNia.Validation.XFunc(ft.nps.xvb))).AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:Description\' is marked as not used in the given context.", ft.qxh ?? (ft.qxh = new global::AlviNia.Validation.XFunc(ft.nps.xvc)));
            // SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement/ProductEndUserTradeParty/GlobalID
            this.P82.AddRule(string.Concat("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/",
                        "ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty/ram:GlobalID"), ft.qxi ?? (ft.qxi = new global::AlviNia.Validation.XFunc(ft.nps.xvd))).AddLet("codeValue11", ft.qxj ?? (ft.qxj = new global::AlviNia.Validation.XFunc(ft.nps.xve))).AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@schemeID\' is required in this context.", ft.qxk ?? (ft.qxk = new global::AlviNia.Validation.XFunc(ft.nps.xvf))).AddCheck(false, "FX-CODE", "fatal", "Value of \'@schemeID\' is not allowed.", ft.qxn ?? (ft.qxn = new global::AlviNia.Validation.XFunc(ft.nps.xvg)));
            // SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement/ProductEndUserTradeParty/ID
            this.P82.AddRule(string.Concat("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/",
                        "ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty/ram:ID"), ft.qxo ?? (ft.qxo = new global::AlviNia.Validation.XFunc(ft.nps.xvj))).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @schemeID\' marked as not used in the given context.", ft.qxp ?? (ft.qxp = new global::AlviNia.Validation.XFunc(ft.nps.xvk)));
            // SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement/ProductEndUserTradeParty/PostalTradeAddress
            this.P82.AddRule(string.Concat("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/",
                        "ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty/ram:PostalTradeAdd"+
                        "ress"), ft.qxq ?? (ft.qxq = new global::AlviNia.Validation.XFunc(ft.nps.xvl))).AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CountryID\' must occur exactly 1 times.", ft.qxr ?? (ft.qxr = new global::AlviNia.Validation.XFunc(ft.nps.xvm))).AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CountrySubDivisionName\' may occur at maximum 1 times.", ft.qxs ?? (ft.qxs = new global::AlviNia.Validation.XFunc(ft.nps.xvn)));
            // SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement/ProductEndUserTradeParty/PostalTradeAddress/CountryID
            this.P82.AddRule(string.Concat("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/",
                        "ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty/ram:PostalTradeAdd",
                        "ress/ram:CountryID"), ft.qxt ?? (ft.qxt = new global::AlviNia.Validation.XFunc(ft.nps.xvo))).AddLet("codeValue10", ft.qxu ?? (ft.qxu = new global::AlviNia.Validation.XFunc(ft.nps.xvp))).AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:CountryID\' is not allowed.", ft.qxx ?? (ft.qxx = new global::AlviNia.Validation.XFunc(ft.nps.xvq)));
            // SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement/ProductEndUserTradeParty/PostalTradeAddress/PostcodeCode
            this.P82.AddRule(string.Concat("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/",
                        "ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty/ram:PostalTradeAdd"+
                        "ress/ram:PostcodeCode"), ft.qxy ?? (ft.qxy = new global::AlviNia.Validation.XFunc(ft.nps.xvt))).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID\' marked as not used in the given context.", ft.qxz ?? (ft.qxz = new global::AlviNia.Validation.XFunc(ft.nps.xvu))).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID\' marked as not used in the given context.", ft.qya ?? (ft.qya = new global::AlviNia.Validation.XFunc(ft.nps.xvv)));
            // SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement/ProductEndUserTradeParty/SpecifiedLegalOrganization/ID
            this.P82.AddRule(string.Concat("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/",
                        "ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty/ram:SpecifiedLegal"+
                        "Organization/ram:ID"), ft.qyb ?? (ft.qyb = new global::AlviNia.Validation.XFunc(ft.nps.xvw))).AddLet("codeValue12", ft.qyc ?? (ft.qyc = new global::AlviNia.Validation.XFunc(ft.nps.xvx))).AddCheck(false, "FX-CODE", "fatal", "Value of \'@schemeID\' is not allowed.", ft.qyf ?? (ft.qyf = new global::AlviNia.Validation.XFunc(ft.nps.xvy)));
        }
        
        /// <summary>
        /// Continues the P82 rules with the legal organization's PostalTradeAddress, the tax
        /// registration and its ID, URI communication with its CompleteNumber and URIID, and the
        /// quotation referenced document with its attachment. The CountryID rule reuses the let
        /// name codeValue10 that the previous part binds for the party's own address, but each
        /// binding is chained to its own rule with its own cached function (qyk here, qxu there).
        /// As in the previous part, rules with several checks chain them in order on the object
        /// returned by AddRule, for example the PostalTradeAddress rule's exactly-one CountryID
        /// check followed by its at-most-one CountrySubDivisionName check.
        /// </summary>
        private void Pattern82_Part16()
        {
            // SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement/ProductEndUserTradeParty/SpecifiedLegalOrganization/PostalTradeAddress
            this.P82.AddRule(string.Concat("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/",
                        "ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty/ram:SpecifiedLegal"+
                        "Organization/ram:PostalTradeAddress"), ft.qyg ?? (ft.qyg = new global::AlviNia.Validation.XFunc(ft.nps.xwb))).AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CountryID\' must occur exactly 1 times.", ft.qyh ?? (ft.qyh = new global::AlviNia.Validation.XFunc(ft.nps.xwc))).AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:CountrySubDivisionName\' may occur at maximum 1 times.", ft.qyi ?? (ft.qyi = new global::AlviNia.Validation.XFunc(ft.nps.xwd)));
            // SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement/ProductEndUserTradeParty/SpecifiedLegalOrganization/PostalTradeAddress/CountryID
            this.P82.AddRule(string.Concat("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/",
                        "ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty/ram:SpecifiedLegal"+
                        "Organization/ram:PostalTradeAddress/ram:CountryID"), ft.qyj ?? (ft.qyj = new global::AlviNia.Validation.XFunc(ft.nps.xwe))).AddLet("codeValue10", ft.qyk ?? (ft.qyk = new global::AlviNia.Validation.XFunc(ft.nps.xwf))).AddCheck(false, "FX-CODE", "fatal", "Value of \'ram:CountryID\' is not allowed.", ft.qyn ?? (ft.qyn = new global::AlviNia.Validation.XFunc(ft.nps.xwg)));
            // SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement/ProductEndUserTradeParty/SpecifiedLegalOrganization/PostalTradeAddress/PostcodeCode
            this.P82.AddRule(string.Concat("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/",
                        "ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty/ram:SpecifiedLegal"+
                        "Organization/ram:PostalTradeAddress/ram:PostcodeCode"), ft.qyo ?? (ft.qyo = new global::AlviNia.Validation.XFunc(ft.nps.xwj))).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listID\' marked as not used in the given context.", ft.qyp ?? (ft.qyp = new global::AlviNia.Validation.XFunc(ft.nps.xwk))).AddCheck(true, "FX-NOT-USED", "warning", "Attribute @listVersionID\' marked as not used in the given context.", ft.qyq ?? (ft.qyq = new global::AlviNia.Validation.XFunc(ft.nps.xwl)));
            // SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement/ProductEndUserTradeParty/SpecifiedTaxRegistration
            this.P82.AddRule(string.Concat("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/",
                        "ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty/ram:SpecifiedTaxRe"+
                        "gistration"), ft.qyr ?? (ft.qyr = new global::AlviNia.Validation.XFunc(ft.nps.xwm))).AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:ID\' must occur exactly 1 times.", ft.qys ?? (ft.qys = new global::AlviNia.Validation.XFunc(ft.nps.xwn)));
            // SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement/ProductEndUserTradeParty/SpecifiedTaxRegistration/ID
            this.P82.AddRule(string.Concat("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/",
                        "ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty/ram:SpecifiedTaxRe"+
                        "gistration/ram:ID"), ft.qyt ?? (ft.qyt = new global::AlviNia.Validation.XFunc(ft.nps.xwo))).AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@schemeID\' is required in this context.", ft.qyu ?? (ft.qyu = new global::AlviNia.Validation.XFunc(ft.nps.xwp)));
            // SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement/ProductEndUserTradeParty/URIUniversalCommunication
            this.P82.AddRule(string.Concat("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/",
                        "ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty/ram:URIUniversalCo"+
                        "mmunication"), ft.qyv ?? (ft.qyv = new global::AlviNia.Validation.XFunc(ft.nps.xwq))).AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:URIID\' must occur exactly 1 times.", ft.qyw ?? (ft.qyw = new global::AlviNia.Validation.XFunc(ft.nps.xwr)));
            // SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement/ProductEndUserTradeParty/URIUniversalCommunication/CompleteNumber
            this.P82.AddRule(string.Concat("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/",
                        "ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty/ram:URIUniversalCo"+
                        "mmunication/ram:CompleteNumber"), ft.qyx ?? (ft.qyx = new global::AlviNia.Validation.XFunc(ft.nps.xws))).AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:CompleteNumber\' is marked as not used in the given context.", ft.qyy ?? (ft.qyy = new global::AlviNia.Validation.XFunc(ft.nps.xwt)));
            // SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement/ProductEndUserTradeParty/URIUniversalCommunication/URIID
            this.P82.AddRule(string.Concat("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/",
                        "ram:ApplicableHeaderTradeAgreement/ram:ProductEndUserTradeParty/ram:URIUniversalCo"+
                        "mmunication/ram:URIID"), ft.qyz ?? (ft.qyz = new global::AlviNia.Validation.XFunc(ft.nps.xwu))).AddLet("codeValue13", ft.qza ?? (ft.qza = new global::AlviNia.Validation.XFunc(ft.nps.xwv))).AddCheck(false, "FX-ATTR-REQUIRED", "fatal", "Attribute \'@schemeID\' is required in this context.", ft.qzb ?? (ft.qzb = new global::AlviNia.Validation.XFunc(ft.nps.xww))).AddCheck(false, "FX-CODE", "fatal", "Value of \'@schemeID\' is not allowed.", ft.qze ?? (ft.qze = new global::AlviNia.Validation.XFunc(ft.nps.xwx)));
            // SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement/QuotationReferencedDocument
            this.P82.AddRule(string.Concat("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/",
                        "ram:ApplicableHeaderTradeAgreement/ram:QuotationReferencedDo"+
                        "cument"), ft.qzf ?? (ft.qzf = new global::AlviNia.Validation.XFunc(ft.nps.xxa))).AddCheck(false, "FX-OCCURS", "fatal", "Element \'ram:IssuerAssignedID\' must occur exactly 1 times.", ft.qzg ?? (ft.qzg = new global::AlviNia.Validation.XFunc(ft.nps.xxb)));
            // SupplyChainTradeTransaction/ApplicableHeaderTradeAgreement/QuotationReferencedDocument/AttachmentBinaryObject
            this.P82.AddRule(string.Concat("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/",
                        "ram:ApplicableHeaderTradeAgreement/ram:QuotationReferencedDo"+
                        "cument/ram:AttachmentBinaryObject"), ft.qzh ?? (ft.qzh = new global::AlviNia.Validation.XFunc(ft.nps.xxc))).AddCheck(true, "FX-NOT-USED", "warning", "Element \'ram:AttachmentBinaryObject\' is marked as not used in the given context.", ft.qzi ?? (ft.qzi = new global::AlviNia.Validation.XFunc(ft.nps.xxd)));
        }
    }
}

#pragma warning restore 1591
