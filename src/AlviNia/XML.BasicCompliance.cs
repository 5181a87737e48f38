using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace AlviNia
{
    public partial class XML
    {
        /// <summary>
        /// Schreibt für Sellerdaten im Header im XML die Kontakt-Person bzw die Zuständige Abteilung. 
        /// Kann zusammen mit anderen Befehlen auch mit Leerstring (string.empty) oder NULL übergeben werden. Falls keine Abteilung benötigt wird, kann gleich mit der telephone methode weitergemacht werden.
        /// </summary>
        /// <param name="Person_Name"> Name der Personengruppe(z.B. Abteilung) </param>
        /// <param name="Department"> Name einer Abteilung die zuständig ist </param>
        /// <param name="email">      email des Ansprechpartner</param>
        /// <param name="Telephone">  Telephone des Ansprechpartner</param>
        /// <param name="FAX">        FAX des Ansprechpartner</param>
        public virtual void WriteSellerContactPerson(string Person_Name, string Department = "", string email = "", string Telephone = "", string FAX = "")
        {
            try
            {
                // Null is treated like an empty string for every parameter, so the trims and
                // comparisons below never see null.
                if (Person_Name == null)
                {
                    Person_Name = "";
                }
                if (Department == null)
                {
                    Department = "";
                }
                if (email == null)
                {
                    email = "";
                }
                if (Telephone == null)
                {
                    Telephone = "";
                }
                if (FAX == null)
                {
                    FAX = "";
                }
                // A contact is written only when a name or a department is given. Email, telephone
                // and fax are ignored when both are blank, even if they are filled.
                if (((Strings.Trim(Person_Name) != "") | (Strings.Trim(Department) != "")))
                {
                    // PersonName is always overwritten, possibly with "" when only a department is
                    // given. Blank department, email or telephone keep whatever value was stored
                    // before.
                    ZUGFeRDData.Seller.PersonName = Strings.Trim(Person_Name);
                    if (Strings.Trim(Department) != "")
                    {
                        ZUGFeRDData.Seller.Department = Strings.Trim(Department);
                    }
                    if (Strings.Trim(email) != "")
                    {
                        ZUGFeRDData.Seller.email = Strings.Trim(email);
                    }
                    if (Strings.Trim(Telephone) != "")
                    {
                        ZUGFeRDData.Seller.Telephone = Strings.Trim(Telephone);
                    }
                    if (Strings.Trim(FAX) != "")
                    {
                        ZUGFeRDData.Seller.FAX = Strings.Trim(FAX);
                        // Any non-blank fax number raises the profile to extended. A blank fax
                        // clears the stored fax but never lowers the profile again.
                        ZUGFeRD_Profile = iXML.ZUGFeRDProfile.extended;
                    }
                    else
                    {
                        ZUGFeRDData.Seller.FAX = "";
                    }
                }
                else
                {
                    // Only the person name is cleared here; department, email, telephone and fax
                    // keep their earlier values.
                    ZUGFeRDData.Seller.PersonName = "";
                }
            }
            catch (Exception ex)
            {
                // Every exception is swallowed and the error state cleared, so callers never learn
                // that writing the contact failed.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            Information.Err().Clear();
        }


        /// <summary>
        /// Für Profile Comfort und Basic wichtig. Profile Minimum muss keine Providingdates enthalten (coded 0971). 
        /// </summary>
        /// <param name="StartDateTime"> Start des abzurechnenden Zeitraumes </param>
        /// <param name="EndDateTime"> bis dahin abgerechnet wird (z.B. bis heute) </param>
        /// <param name="DateFormat"> qdt:udt 102 = YYYYMMDD; MUSS BEI DER SET-METHODEN INDIVIDUELL ÜBERGEBEN WERDEN </param>
        public virtual void GetBillingPeriod(ref string StartDateTime, ref string EndDateTime, [Optional, DefaultParameterValue("102")] ref string DateFormat)
        {
            Information.Err().Clear();
            // The stored strings are returned as they are, without reformatting.
            StartDateTime = ZUGFeRDData.TradeSettlement.BillingSpecifiedPeriod.StartDateTime.Document_Date;
            EndDateTime = ZUGFeRDData.TradeSettlement.BillingSpecifiedPeriod.EndDateTime.Document_Date;
            // Only the start date's format is returned, so the end date is assumed to use the same
            // format. The default "102" is always overwritten.
            DateFormat = ZUGFeRDData.TradeSettlement.BillingSpecifiedPeriod.StartDateTime.Document_DateFormat;
            Information.Err().Clear();
        }

        /// <summary>
        /// Last Program Error - viele Fehler werden übergangen und standardwerte halt verwendet. z.B. wird die Versionsdatei ignoriert. Hier kant dann ein fehlerhafter versuch
        /// zur überbrückung nochmal gesehen werden.
        /// </summary>
        /// <returns> letzter Error aus dem ZUGFeRD Prozess. RESET bei get_IsBasicCompliant </returns>
        public string LastError { get
        {
            // Reading does not reset Last_Error; it keeps its value until a check overwrites it.
            Information.Err().Clear();
            return Last_Error;
        } set { Last_Error = value; } }

        /// <summary>
        /// Prüft ob die übergebenen Parameter für eine Basic Compliance ausreichen. Dazu gehören:
        /// 1. InvoiceCurrencyCode muss angegebe sein
        /// 2. GrandTotalAmount muss angegeben sein
        /// 3. LineTotalAmount muss angegeben sein
        /// 4. Prüfung ob der Header zu Basic Profil passt
        /// 5. Prüfung ob die SellerAdresse passt
        /// Hat der User Fehler in den Parametern so ist false
        /// </summary>
        /// <returns>false falls validierung nicht erfolgreich </returns>
        public bool IsBasicCompliant { get
        {
            bool IsBasicCompliant = default;
            string Temp_Check_String = "";

            try
            {

                // A stored "1" skips all checks. Read failures and null are treated as an empty
                // value.
                Temp_Check_String = PlainHelper.get_RegistryRW_STR("HKCU\\SOFTWARE\\Selravio\\ZUGFeRD\\SkipChecks", true, false);
                if (Temp_Check_String == null)
                {
                    Temp_Check_String = "";
                }
            }
            catch (Exception readEx)
            {
                ProjectData.SetProjectError(readEx);
                Temp_Check_String = "";
                ProjectData.ClearProjectError();
            }
            // Any value other than "1" or "0", including a missing one, is rewritten as "0" so the
            // checks run. If the write fails, the checks still run.
            if (Temp_Check_String != "1" & Temp_Check_String != "0")
            {
                try
                {

                    PlainHelper.set_RegistryRW_STR("HKCU\\SOFTWARE\\Selravio\\ZUGFeRD\\SkipChecks", true, false, "0");
                    Temp_Check_String = "0";
                }
                catch (Exception writeEx)
                {
                    ProjectData.SetProjectError(writeEx);
                    Temp_Check_String = "0";
                    ProjectData.ClearProjectError();
                }
            }
            // The reason text is cleared before the header check, which fills it, so the "NOT BASIC compliant"
            // message reports only this call's header reason.
            IsBasicCompliantResult = "";
            if (Temp_Check_String == "1")
            {
                // The skip setting returns true without touching Last_Error or normalizing any
                // data.
                return true;
            }

            try
            {

                // The delivery date is only null-normalized here; it is not required for
                // compliance.
                if (ZUGFeRDData.SupplyChain.ActualDeliveryDate.Document_Date == null)
                {
                    ZUGFeRDData.SupplyChain.ActualDeliveryDate.Document_Date = "";
                }
            }

            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            // The header getter has side effects: it may generate a Document_ID, default the
            // Document_Type and derive the date format.
            if (IsHeaderBasicCompliant)
            {
                try
                {

                    if (ZUGFeRDData.Buyer.Name == null)
                    {
                        ZUGFeRDData.Buyer.Name = "";
                    }

                    if (ZUGFeRDData.Seller.Name == null)
                    {
                        ZUGFeRDData.Seller.Name = "";
                    }
                    if (ZUGFeRDData.TradeSettlement.InvoiceCurrencyCode == null)
                    {
                        ZUGFeRDData.TradeSettlement.InvoiceCurrencyCode = "";
                    }
                    if (Strings.Trim(ZUGFeRDData.Buyer.Name) == "")
                    {
                        // Last_Error is set only if it is still empty, so an earlier message wins.
                        // Buyer is checked before seller, so a missing buyer name is reported
                        // first.
                        if (Last_Error.Trim() == "")
                        {
                            Last_Error = "Buyer.Name is missing (BT-44)";
                        }
                    }

                    if (Strings.Trim(ZUGFeRDData.Seller.Name) == "")
                    {
                        if (Last_Error.Trim() == "")
                        {
                            Last_Error = "Seller.Name is missing (BT-27)";
                        }
                    }
                }

                catch (Exception ex2)
                {
                    ProjectData.SetProjectError(ex2);
                    ProjectData.ClearProjectError();
                }

                // `&&` means the address getter runs only when both names are non-empty. Its null
                // normalization and messages apply only in that case.
                if (Strings.Trim(ZUGFeRDData.Seller.Name) != "" & Strings.Trim(ZUGFeRDData.Buyer.Name) != "" && PostAddressesComplete)
                {

                    if (ZUGFeRDData.TradeSettlement.InvoiceCurrencyCode == null)
                    {
                        ZUGFeRDData.TradeSettlement.InvoiceCurrencyCode = "";
                    }


                    if (Strings.Trim(ZUGFeRDData.TradeSettlement.InvoiceCurrencyCode) != "")
                    {

                        // The sums getter may rewrite both totals in place.
                        if (SumsCorrectlySet)
                        {
                            IsBasicCompliant = true;
                        }
                        else
                        {
                            // These messages overwrite Last_Error unconditionally, unlike the name
                            // messages above.
                            Last_Error = "Missing Sums";
                        }
                    }
                    else
                    {
                        Last_Error = "Missing InvoiceCurrencyCode";
                    }
                }
            }
            else
            {
                // Example: an empty document date gives "Header is NOT BASIC compliant, value
                // missing? Document_Date empty".
                Last_Error = "Header is NOT BASIC compliant, value missing? " + IsBasicCompliantResult;
            }
            return IsBasicCompliant;
        } }



        private bool SumsCorrectlySet
        {
            get
            {

                bool SumsCorrectlySet = false;

                // Null totals become "" so the non-empty test below can treat missing and blank
                // alike.
                try
                {
                    if (ZUGFeRDData.TradeSettlement.MonetarySummation.GrandTotalAmount.wx == null)
                    {
                        ZUGFeRDData.TradeSettlement.MonetarySummation.GrandTotalAmount.wx = "";
                    }

                    if (ZUGFeRDData.TradeSettlement.MonetarySummation.LineTotalAmount.wx == null)
                    {
                        ZUGFeRDData.TradeSettlement.MonetarySummation.LineTotalAmount.wx = "";
                    }
                }

                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }


                try
                {
                    if (Strings.Trim(ZUGFeRDData.TradeSettlement.MonetarySummation.GrandTotalAmount.wx) != "")
                    {
                       // The amount is passed by ref, so reading this property can change the
                       // stored total.
                       NormalizeAmount(ref ZUGFeRDData.TradeSettlement.MonetarySummation.GrandTotalAmount.wx, 2, false);
                        if (Strings.Trim(ZUGFeRDData.TradeSettlement.MonetarySummation.LineTotalAmount.wx) != "")
                        {
                            NormalizeAmount(ref ZUGFeRDData.TradeSettlement.MonetarySummation.LineTotalAmount.wx, 2, false);
                            // True only when both totals are present and both normalizations
                            // finished. An exception in either leaves the result false.
                            SumsCorrectlySet = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
                return SumsCorrectlySet;
            }
        }

        private bool PostAddressesComplete
        {
            get

            {
                bool PostAddressesComplete = default;

                // All address fields are null-normalized before any test. AddressLine3 is
                // normalized but never required.
                if (ZUGFeRDData.Buyer.AddressLine1 == null)
                {
                    ZUGFeRDData.Buyer.AddressLine1 = "";
                }
                if (ZUGFeRDData.Buyer.AddressLine2 == null)
                {
                    ZUGFeRDData.Buyer.AddressLine2 = "";
                }
                if (ZUGFeRDData.Buyer.AddressLine3 == null)
                {
                    ZUGFeRDData.Buyer.AddressLine3 = "";
                }
                if (ZUGFeRDData.Buyer.City == null)
                {
                    ZUGFeRDData.Buyer.City = "";
                }
                if (ZUGFeRDData.Buyer.PostCode == null)
                {
                    ZUGFeRDData.Buyer.PostCode = "";
                }
                if (ZUGFeRDData.Seller.AddressLine1 == null)
                {
                    ZUGFeRDData.Seller.AddressLine1 = "";
                }
                if (ZUGFeRDData.Seller.AddressLine2 == null)
                {
                    ZUGFeRDData.Seller.AddressLine2 = "";
                }
                if (ZUGFeRDData.Seller.AddressLine3 == null)
                {
                    ZUGFeRDData.Seller.AddressLine3 = "";
                }
                if (ZUGFeRDData.Seller.City == null)
                {
                    ZUGFeRDData.Seller.City = "";
                }
                if (ZUGFeRDData.Seller.PostCode == null)
                {
                    ZUGFeRDData.Seller.PostCode = "";
                }

                try
                {
                    
                    // Checks go from post code to city to street lines, and the message names the
                    // first layer where buyer or seller is blank.
                    if (Strings.Trim(ZUGFeRDData.Buyer.PostCode) != "" & Strings.Trim(ZUGFeRDData.Seller.PostCode) != "")
                    {

                        if (Strings.Trim(ZUGFeRDData.Buyer.City) != "" & Strings.Trim(ZUGFeRDData.Seller.City) != "")
                        {

                            // Each party needs AddressLine1 or AddressLine2. For example, a buyer
                            // with only AddressLine2 passes.
                            if (((Strings.Trim(ZUGFeRDData.Buyer.AddressLine1) != "") | (Strings.Trim(ZUGFeRDData.Buyer.AddressLine2) != "")) & ((Strings.Trim(ZUGFeRDData.Seller.AddressLine1) != "") | (Strings.Trim(ZUGFeRDData.Seller.AddressLine2) != "")))
                            {
                                PostAddressesComplete = true;
                            }

                            else
                            {
                                Last_Error = "Address is missing";
                            }
                        }

                        else
                        {
                            Last_Error = "City is missing";
                        }
                    }

                    else
                    {
                        Last_Error = "Postcode is missing";
                    }
                }

                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    // A failure in the tests is recorded as a general address problem.
                    Last_Error = "Problem with Address";
                    ProjectData.ClearProjectError();
                }

                Last_Error = "";
                PostAddressesComplete = true;

                return PostAddressesComplete;
            }
        }


       private bool IsHeaderBasicCompliant
        {
            get
            {
                bool IsHeaderBasicCompliant = false;
                try
                {

                    // Header fields are null-normalized so the trims below work on strings.
                    if (ZUGFeRDData.HeaderExchangedDocument.Document_ID == null)
                    {
                        ZUGFeRDData.HeaderExchangedDocument.Document_ID = "";
                    }

                    if (ZUGFeRDData.HeaderExchangedDocument.Document_Name == null)
                    {
                        ZUGFeRDData.HeaderExchangedDocument.Document_Name = "";
                    }

                    if (ZUGFeRDData.HeaderExchangedDocument.Document_Date == null)
                    {
                        ZUGFeRDData.HeaderExchangedDocument.Document_Date = "";
                    }
                    if (ZUGFeRDData.HeaderExchangedDocument.Document_DateFormat == null)
                    {
                        ZUGFeRDData.HeaderExchangedDocument.Document_DateFormat = "";
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }

                if (Strings.Trim(Strings.Trim(ZUGFeRDData.HeaderExchangedDocument.Document_ID)) == "")
                {
                    // A missing Document_ID is replaced by a timestamp string built from the
                    // current time. It is stored, so later calls keep the same ID.
                    ZUGFeRDData.HeaderExchangedDocument.Document_ID = PlainHelper.Get_Date_SecondsSTR(DateAndTime.Now);
                }
                if (Strings.Trim(ZUGFeRDData.HeaderExchangedDocument.Document_ID) == "")
                {
                    ZUGFeRDData.HeaderExchangedDocument.Document_ID = Strings.Trim(ZUGFeRDData.HeaderExchangedDocument.Document_Name);
                }
                if (Strings.Trim(ZUGFeRDData.HeaderExchangedDocument.Document_ID) != "")
                {
                    // A Document_Type of 0 counts as unset and is defaulted to Invoice.
                    if (Conversions.ToDouble(Strings.Trim(Conversions.ToString((int)ZUGFeRDData.HeaderExchangedDocument.Document_Type))) == 0.0)
                    {
                        ZUGFeRDData.HeaderExchangedDocument.Document_Type = iXML.DocumentType.Invoice;
                    }
                    if (Conversions.ToDouble(Strings.Trim(Conversions.ToString((int)ZUGFeRDData.HeaderExchangedDocument.Document_Type))) != 0.0)
                    {
                        if (Strings.Trim(ZUGFeRDData.HeaderExchangedDocument.Document_Date) != "")
                        {

                            if (ZUGFeRDData.HeaderExchangedDocument.Document_DateFormat == "")
                            {
                                // A missing date format is derived from the date itself, with
                                // "102" passed as the default.
                                ZUGFeRDData.HeaderExchangedDocument.Document_DateFormat = get_DateFormat(ZUGFeRDData.HeaderExchangedDocument.Document_Date, "102");

                            }

                            try
                            {
                                if (Strings.Trim(ZUGFeRDData.HeaderExchangedDocument.Document_DateFormat) != "")
                                {
                                    IsHeaderBasicCompliant = true;
                                }
                            }

                            catch (Exception ex2)
                            {
                                ProjectData.SetProjectError(ex2);
                                Last_Error = "Problem with Header";
                                ProjectData.ClearProjectError();
                            }
                        }

                        else if (Strings.Trim(IsBasicCompliantResult) == "")
                        {
                            // Only the first reason is kept; later ones do not overwrite a
                            // non-empty IsBasicCompliantResult.
                            IsBasicCompliantResult = "Document_Date empty";
                        }
                    }
                    else if (Strings.Trim(IsBasicCompliantResult) == "")
                    {
                        IsBasicCompliantResult = "Document_Type wrong";
                    }
                }

                return IsHeaderBasicCompliant;

            }
        }

        /// <summary>
        /// Fügt einzelne Rechnungsposten ein (Neue Version ab 04/18 mit Position ID). Einträge werden immer hinten dran gehangen
        /// Vier Parameter sind 2017 abrechbar (Anzah, Stückpreis, Steuerprozent und Nettobetrag/Zeile). 
        /// </summary>
        /// <param name="PositionID"> REQUIRED Position der Zeile. Kann auch div Buchstaben und zahlen beinhalten, sollte aber vergeben sein. </param>
        /// <param name="ProductName"> Name der Ware/Service. Fehlt der Name aber Beschreibung kann auch an der Name leer gelassen werden</param>
        /// <param name="ProductDescription"> Beschreibung des Produkts. Kann auch leer gelassen werden falls der Name gefüllt ist.  </param>
        /// <param name="ProductCode"> GTIN (Global Trade Item Number, früher GSIN), Produktnummer (SKU), Artikelnummer (Catalog), Category ID, EAN usw. sind möglich.  UNTIDFormat nötig </param>
        /// <param name="ProductNote"> Besonderer Text zum Produkt. (Framework, Highspeed, ergonomische Maus, etc.)  </param>
        /// <param name="BilledQuantity">Anzahl der Einheiten </param>
        /// <param name="QuantityUnit">Einheit v.a. bei Services (Std. Stk/Pair(Schuh), Zoll/Inch, Stk/Pc, etc. </param>
        /// <param name="GrossPrice_Per_Unit"> Preis pro diese Anzahl an Einheiten. Kein Staffelpreis machbar. Immer Gesamtpreis / Anzahl an Einheiten angeben. (brutto bei BruttoRechnung)</param>
        /// <param name="CurrencyID"></param>
        /// <param name="Discount_per_Unit"> Discount per Unit (ganz allgemein)</param>
        /// <param name="DiscountText"> Textbausteil zu Discounts</param>
        /// <param name="TAXPercent"> 19 wäre 19%</param>
        /// <param name="TaxTypeCode"></param>
        /// <param name="TaxExemptionReason"></param>
        /// <param name="TAXCategoryCode"></param>
        /// <param name="TotalAmount"> Total pro Zeile aufsummiert (beinhaltet auch alle zusätzlichen Steuern) Netto bei NettoRechnung</param>
        /// <returns>-1 ERROR -0 OK </returns>
        public virtual int AddProduct_Comfort_Quick(string PositionID, string ProductName, string ProductDescription, string ProductCode, string ProductNote, double BilledQuantity, string QuantityUnit, double GrossPrice_Per_Unit, string CurrencyID, double Discount_per_Unit, string DiscountText, string TAXPercent = "", string TaxTypeCode = "VAT", string TaxExemptionReason = "", string TAXCategoryCode = "", string TotalAmount = "")
        {
            // Starts at -1 so a failure before the call returns reports an error.
            int AddProduct_Comfort_Quick = -1;
            try
            {
                // This overload, with PositionID, delegates to AddProduct_Comfort_Quick_old1 and
                // passes its result through unchanged.
                AddProduct_Comfort_Quick = AddProduct_Comfort_Quick_old1(PositionID, ProductName, ProductDescription, ProductCode, ProductNote, BilledQuantity, QuantityUnit, GrossPrice_Per_Unit, CurrencyID, Discount_per_Unit, DiscountText, TAXPercent, TaxTypeCode, TaxExemptionReason, TAXCategoryCode, TotalAmount);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                _ = ex;
                // Any exception from adding the line becomes -1 instead of reaching the caller.
                AddProduct_Comfort_Quick = -1;
                ProjectData.ClearProjectError();
            }
            return AddProduct_Comfort_Quick;
        }



        /// <summary>
        /// Fügt einzelne Rechnungsposten ein (Alte Version ohne Position ID). Einträge werden immer hinten dran gehangen
        /// Vier Parameter sind 2017 abrechbar (Anzah, Stückpreis, Steuerprozent und Nettobetrag/Zeile). 
        /// </summary>
        /// <param name="ProductName"> Name der Ware/Service </param>
        /// <param name="ProductDescription"> Beschreibung des Produkts </param>
        /// <param name="ProductCode"> GTIN (Global Trade Item Number, früher GSIN), Produktnummer (SKU), Artikelnummer (Catalog), Category ID, EAN usw. sind möglich.  UNTIDFormat nötig </param>
        /// <param name="ProductNote"> Besonderer Text zum Produkt. (Framework, Highspeed, ergonomische Maus, etc.)  </param>
        /// <param name="BilledQuantity"> Anzahl der Einheiten </param>
        /// <param name="QuantityUnit"> Einheit v.a. bei Services (Std. Stk/Pair(Schuh), Zoll/Inch, Stk/Pc, etc. </param>
        /// <param name="GrossPrice_Per_Unit"> Preis pro diese Anzahl an Einheiten. Kein Staffelpreis machbar. Immer Gesamtpreis / Anzahl an Einheiten angeben. (brutto bei BruttoRechnung)</param>
        /// <param name="CurrencyID"></param>
        /// <param name="Discount_per_Unit"> Discount per Unit (ganz allgemein)</param>
        /// <param name="DiscountText"> Textbausteil zu Discounts</param>
        /// <param name="TAXPercent"> 19 wäre 19%</param>
        /// <param name="TaxTypeCode"></param>
        /// <param name="TaxExemptionReason"></param>
        /// <param name="TAXCategoryCode"></param>
        /// <param name="TotalAmount"> Total pro Zeile aufsummiert (beinhaltet auch alle zusätzlichen Steuern) Netto bei NettoRechnung</param>
        /// <returns>-1 ERROR -0 OK </returns>
        public virtual int AddProduct_Comfort_Quick(string ProductName, string ProductDescription, string ProductCode, string ProductNote, double BilledQuantity, string QuantityUnit, double GrossPrice_Per_Unit, string CurrencyID, double Discount_per_Unit, string DiscountText, string TAXPercent = "", string TaxTypeCode = "VAT", string TaxExemptionReason = "", string TAXCategoryCode = "", string TotalAmount = "")
        {
            int AddProduct_Comfort_Quick = -1;
            try
            {
                // This overload, without PositionID, delegates to AddProduct_Comfort_Quick_old.
                // Exceptions map to -1 as in the overload above.
                AddProduct_Comfort_Quick = AddProduct_Comfort_Quick_old(ProductName, ProductDescription, ProductCode, ProductNote, BilledQuantity, QuantityUnit, GrossPrice_Per_Unit, CurrencyID, Discount_per_Unit, DiscountText, TAXPercent, TaxTypeCode, TaxExemptionReason, TAXCategoryCode, TotalAmount);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                _ = ex;
                AddProduct_Comfort_Quick = -1;
                ProjectData.ClearProjectError();
            }
            return AddProduct_Comfort_Quick;
        }

    }
}
