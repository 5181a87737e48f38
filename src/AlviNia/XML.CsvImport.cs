/*
 * Builds an electronic invoice in this XML object from a set of CSV files, and also provides
 * version, licence and document-context helpers. ImportCSV defaults its path and option arguments
 * and wraps them in a csvimporter. It reads header values from the importer's totals data
 * (language, currency, id, date, type, routing references, context parameters and free-text notes)
 * and creates the invoice through CreateInvoice. It then hands the same importer to the party,
 * delivery, totals, allowance and AddItems steps in that fixed order, and AddItems adds one
 * product per CSV row with its allowances, buyer id, delivery note and referenced documents.
 * Nearly every step catches and discards its own exceptions, so a failing value is skipped rather
 * than reported. The licence methods share the cached flag llcach, and the explicit iXML and _XML
 * members forward to the public ones.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace AlviNia
{
    public partial class XML : XML._XML, iXML, ISerializable, IDisposable
    {

        /// <summary>
        /// Adds one line item per CSV item row of importer, with its allowance, buyer,
        /// delivery-note and referenced-document data. A null importer adds nothing. An exception
        /// ends the import of the remaining rows without any error reaching the caller, and items
        /// already added stay in the document.
        /// </summary>
        private void AddItems(ref csvimporter importer)
        {
            try
            {
                if (importer != null)
                {

                    // A missing or blank totals currency falls back to EUR, the same rule
                    // ImportCSV uses, so the gross price, net price and total amount of every item
                    // carry one currency code.
                    string currency = importer.get_TotalsItem("currency");
                    currency = (currency is null) ? "" : currency;
                    if (Operators.CompareString(currency.Trim(), "", false) == 0)
                    {
                        currency = "EUR";
                    }

                    // Rows are numbered from 1 to LineItemCount inclusive; with zero rows nothing
                    // is added.
                    if (importer.LineItemCount > 0)
                    {
                        // The row count is read once, so the number of rows is fixed before the
                        // loop starts.
                        int num = importer.LineItemCount;
                        int i = 1;
                        while (i <= num)
                        {
                            // HasVALUES records whether the row carries any of the fields tested
                            // below, and it decides whether the row is imported at all.
                            bool HasVALUES = false;
                            // Each field is read from row i by its column key. A missing column or
                            // cell can come back null, so the values are replaced by empty strings
                            // below before Trim is ever called on them.
                            string ItemNote = importer["ItemNote", i];
                            string AssignedID = importer["AssignedID", i];
                            string BuyerID = importer["BuyerID", i];
                            string quantity = importer["quantity", i];
                            string unit = importer["unit", i];
                            string basisquantity = importer["basisquantity", i];
                            string basisunit = importer["basisunit", i];
                            string netbasisquantity = importer["netbasisquantity", i];
                            string netbasisunit = importer["netbasisunit", i];
                            string productname = importer["productname", i];
                            string description = importer["description", i];
                            string grossprice = importer["grossprice", i];
                            string netprice = importer["netprice", i];
                            string taxtypecode = importer["taxtypecode", i];
                            string taxcategorycode = importer["taxcategorycode", i];
                            string taxpercent = importer["taxpercent", i];
                            string taxexcemptionreason = importer["taxexcemptionreason", i];
                            string allowanceamount = importer["allowanceamount", i];
                            string allowancebasisamount = importer["allowancebasisamount", i];
                            string allowancepercent = importer["allowancepercent", i];
                            string allowancecurrency = importer["allowancecurrency", i];
                            string allowancereason = importer["allowancereason", i];
                            string totalamount = importer["totalamount", i];
                            string DeliveryNote = importer["DeliveryNote", i];
                            string DeliveryNoteDate = importer["DeliveryNoteDate", i];
                            string GlobalID = importer["GlobalID", i];
                            string GlobalIDScheme = importer["GlobalIDScheme", i];
                            string itemorderdoc = importer["itemorderdoc", i];
                            string itemorderdocdate = importer["itemorderdocdate", i];
                            string itemcontractdoc = importer["itemcontractdoc", i];
                            string itemcontractdocdate = importer["itemcontractdocdate", i];
                            string itemquotationdoc = importer["itemquotationdoc", i];
                            string itemquotationdocdate = importer["itemquotationdocdate", i];


                            // DeliveryNote and DeliveryNoteDate are not defaulted here; they are
                            // handled where the delivery note is added.
                            if ((itemorderdoc is null))
                            {
                                itemorderdoc = "";
                            }
                            if ((itemorderdocdate is null))
                            {
                                itemorderdocdate = "";
                            }
                            if ((itemcontractdoc is null))
                            {
                                itemcontractdoc = "";
                            }
                            if ((itemcontractdocdate is null))
                            {
                                itemcontractdocdate = "";
                            }
                            if ((itemquotationdoc is null))
                            {
                                itemquotationdoc = "";
                            }
                            if ((itemquotationdocdate is null))
                            {
                                itemquotationdocdate = "";
                            }


                            if ((description is null))
                            {
                                description = "";
                            }
                            if ((ItemNote is null))
                            {
                                ItemNote = "";
                            }
                            if ((AssignedID is null))
                            {
                                AssignedID = "";
                            }
                            if ((BuyerID is null))
                            {
                                BuyerID = "";
                            }
                            if ((quantity is null))
                            {
                                quantity = "";
                            }
                            if ((unit is null))
                            {
                                unit = "";
                            }
                            if ((basisquantity is null))
                            {
                                basisquantity = "";
                            }
                            if ((basisunit is null))
                            {
                                basisunit = "";
                            }
                            if ((netbasisquantity is null))
                            {
                                netbasisquantity = "";
                            }
                            if ((netbasisunit is null))
                            {
                                netbasisunit = "";
                            }
                            if ((productname is null))
                            {
                                productname = "";
                            }
                            if ((grossprice is null))
                            {
                                grossprice = "";
                            }
                            if ((netprice is null))
                            {
                                netprice = "";
                            }
                            if ((taxtypecode is null))
                            {
                                taxtypecode = "";
                            }
                            if ((taxcategorycode is null))
                            {
                                taxcategorycode = "";
                            }
                            if ((taxpercent is null))
                            {
                                taxpercent = "";
                            }
                            if ((taxexcemptionreason is null))
                            {
                                taxexcemptionreason = "";
                            }
                            if ((allowanceamount is null))
                            {
                                allowanceamount = "";
                            }
                            if ((allowancebasisamount is null))
                            {
                                allowancebasisamount = "";
                            }
                            if ((allowancepercent is null))
                            {
                                allowancepercent = "";
                            }
                            if ((allowancecurrency is null))
                            {
                                allowancecurrency = "";
                            }
                            if ((allowancereason is null))
                            {
                                allowancereason = "";
                            }
                            if ((totalamount is null))
                            {
                                totalamount = "";
                            }
                            if ((GlobalID is null))
                            {
                                GlobalID = "";
                            }
                            if ((GlobalIDScheme is null))
                            {
                                GlobalIDScheme = "";
                            }
                            if ((productname is null))
                            {
                                productname = "";
                            }

                            // A row counts as filled when any of these is non-blank: product name,
                            // description, item note, tax category, tax type, tax percent, buyer
                            // id, assigned id, gross price or total amount. Quantity, unit, net
                            // price, allowance, delivery and document-reference fields do not
                            // count on their own.
                            if (Operators.CompareString(productname.Trim(), "", false) != 0)
                            {
                                HasVALUES = true;
                            }
                            if (Operators.CompareString(description.Trim(), "", false) != 0)
                            {
                                HasVALUES = true;
                            }
                            if (Operators.CompareString(ItemNote.Trim(), "", false) != 0)
                            {
                                HasVALUES = true;
                            }
                            if (Operators.CompareString(taxcategorycode.Trim(), "", false) != 0)
                            {
                                HasVALUES = true;
                            }
                            if (Operators.CompareString(taxtypecode.Trim(), "", false) != 0)
                            {
                                HasVALUES = true;
                            }
                            if (Operators.CompareString(taxpercent.Trim(), "", false) != 0)
                            {
                                HasVALUES = true;
                            }
                            if (Operators.CompareString(BuyerID.Trim(), "", false) != 0)
                            {
                                HasVALUES = true;
                            }

                            if (Operators.CompareString(AssignedID.Trim(), "", false) != 0)
                            {
                                HasVALUES = true;
                            }

                            // Non-blank amounts are rewritten in place by NormalizeAmount before
                            // they are passed on. The net price is normalized too, but it does not
                            // mark the row as filled.
                            if (Operators.CompareString(grossprice.Trim(), "", false) != 0)
                            {
                                NormalizeAmount(ref grossprice, 4, false);
                                HasVALUES = true;
                            }
                            if (Operators.CompareString(netprice.Trim(), "", false) != 0)
                            {
                                NormalizeAmount(ref netprice, 4, false);
                            }
                   
                            // The tax percent uses 2 instead of 4 as NormalizeAmount's second
                            // argument. It was already counted as a value above, so setting
                            // HasVALUES again changes nothing.
                            if (Operators.CompareString(taxpercent.Trim(), "", false) != 0)
                            {
                                NormalizeAmount(ref taxpercent, 2, false);
                                HasVALUES = true;
                            }

             
                            if (Operators.CompareString(totalamount.Trim(), "", false) != 0)
                            {
                                NormalizeAmount(ref totalamount, 4, false);
                                HasVALUES = true;
                            }




                            // The first row without any counted field ends the whole loop, not
                            // just that row. With rows 1 to 3 filled, row 4 holding only a
                            // quantity and row 5 filled again, only rows 1 to 3 become items.
                            if (HasVALUES == false)
                            {
                                break;
                            }

                            // The row number i is passed as the item's line id, and currency is
                            // passed for the gross price, the net price and the total amount. The
                            // text fields are trimmed, while the remaining values go on as read or
                            // in their normalized form. The returned index is what the following
                            // calls use to reach the new item.
                            int ItemIndex = AddProduct_Comfort(Conversions.ToString(i), ItemNote.Trim(), AssignedID.Trim(), quantity.Trim(), unit.Trim(), productname.Trim(), description.Trim(), grossprice, currency, basisquantity.Trim(), basisunit, false, allowanceamount, allowancecurrency, allowancereason, netprice.Trim(), currency, netbasisquantity, netbasisunit, taxtypecode, taxcategorycode, taxpercent, taxexcemptionreason, totalamount, currency, GlobalID, GlobalIDScheme);

                            // A negative index leaves nothing to attach to, so the allowance
                            // percent, allowance basis and buyer id are set only for a valid
                            // index.
                            if (ItemIndex > -1)
                            {

                                if (Operators.CompareString(allowancepercent.Trim(), "", false) != 0)
                                {
                                    AddItemAllowancePercent(ItemIndex, allowancepercent);
                                }

                                if (Operators.CompareString(allowancebasisamount.Trim(), "", false) != 0)
                                {
                                    AddItemAllowanceBasisAmount(ItemIndex, allowancebasisamount);
                                }
                                // The buyer id is set even when it is blank, since only the index
                                // is checked here.
                                set_ItemBuyerID(ItemIndex, BuyerID);
                            }



                            // DeliveryNote was not defaulted above, so it is tested for null here.
                            // A note without a date is added with both the date and the format
                            // code empty; otherwise the date goes with format code 102.
                            if ((DeliveryNote is object) && Operators.CompareString(DeliveryNote.Trim(), "", false) != 0)
                            {
                                if ((DeliveryNoteDate is null))
                                {
                                    DeliveryNoteDate = "";
                                }
                                string Date102 = "102";
                                if ((DeliveryNoteDate is null))
                                {
                                    DeliveryNoteDate = "";
                                }
                                if (Operators.CompareString(DeliveryNoteDate.Trim(), "", false) == 0)
                                {
                                    DeliveryNoteDate = "";
                                    Date102 = "";
                                }

                                // The delivery note is linked to the item through its index as a
                                // string, so it is skipped when AddProduct_Comfort returned a
                                // negative index.
                                if (ItemIndex > -1)
                                {
                                    AddDeliveryNote(DeliveryNote, DeliveryNoteDate, Date102, Conversions.ToString(ItemIndex));
                                }
                            }

                            // Each referenced document is added only when its number is non-blank.
                            // It is positioned by the zero-based row index i - 1 and labelled with
                            // the row number i, not with ItemIndex, so it is added even when the
                            // product call returned a negative index. Format code 102 is sent only
                            // together with a non-empty date.
                            if (Operators.CompareString(itemorderdoc.Trim(), "", false) != 0)
                            {
                                string Date102 = itemorderdocdate;
                                string Date2read = "";
                                if (Operators.CompareString(Date102, "", false) != 0)
                                {
                                    Date2read = "102";
                                }


                                {
                                    var withBlock = this;
                                    withBlock.Add_ReferencedDocument(iXML.WhichReferencedDocument.BuyerOrderReferencedDocument, i - 1, itemorderdoc.Trim(), Conversions.ToString(i), Date102, Date2read);

                                }

                            }

                            // Contract references follow the same rules as the order reference
                            // above, using their own date column.
                            if (Operators.CompareString(itemcontractdoc.Trim(), "", false) != 0)
                            {
                                string Date102 = itemcontractdocdate;
                                string Date2read = "";
                                if (Operators.CompareString(Date102, "", false) != 0)
                                {
                                    Date2read = "102";
                                }


                                {
                                    var withBlock1 = this;
                                    withBlock1.Add_ReferencedDocument(iXML.WhichReferencedDocument.ContractReferencedDocument, i - 1, itemcontractdoc.Trim(), Conversions.ToString(i), Date102, Date2read);

                                }

                            }

                            // Quotation references follow the same rules again.
                            if (Operators.CompareString(itemquotationdoc.Trim(), "", false) != 0)
                            {
                                string Date102 = itemquotationdocdate;
                                string Date2read = "";
                                if (Operators.CompareString(Date102, "", false) != 0)
                                {
                                    Date2read = "102";
                                }


                                {
                                    var withBlock2 = this;
                                    withBlock2.Add_ReferencedDocument(iXML.WhichReferencedDocument.QuotationReferencedDocument, i - 1, itemquotationdoc.Trim(), Conversions.ToString(i), Date102, Date2read);

                                }

                            }


                            // Moves to the next row; checked makes an int overflow of the counter
                            // throw instead of wrapping around.
                            i = checked(i + 1);
                            continue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // SetProjectError followed by ClearProjectError records and at once clears the
                // Visual Basic error state, so the exception is swallowed and the caller sees no
                // sign that rows were skipped.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Returns the version of the assembly that holds XML as a dotted string, or an empty
        /// string if reading it throws.
        /// </summary>
        public virtual string AssemblyVersion()
        {
            string result;
            try
            {
                result = typeof(XML).Assembly.GetName().Version.ToString();

            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                    result = "";
                
                ProjectData.ClearProjectError();
            }

            return result;

        }

        /// <summary>
        /// The explicit interface members call the public virtual method, so an override in a
        /// subclass also answers calls made through iXML or _XML.
        /// </summary>
        string iXML.AssemblyVersion()
        {
            return AssemblyVersion();
        }

        string _XML.AssemblyVersion()
        {
            return AssemblyVersion();
        }

        /// <summary>
        /// Returns the file version of the assembly that holds XML, trimmed and never null. The
        /// AssemblyFileVersion attribute is preferred, and the file's version info is read from
        /// disk only when that attribute is missing or blank and the assembly has a non-empty
        /// location. Any exception gives an empty string.
        /// </summary>
        private string SDKFileVersion()
        {
            string result;
            string fileVersion = "";
            try
            {
                {
                    Assembly executingAssembly = typeof(XML).Assembly;
                    object[] customAttributes = executingAssembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), inherit: false);
                    // Only the first AssemblyFileVersion attribute found is used.
                    if (customAttributes != null && customAttributes.Length != 0)
                    {
                        fileVersion = ((AssemblyFileVersionAttribute)customAttributes[0]).Version;
                    }

                    if (fileVersion is null)
                    {
                        fileVersion = "";
                    }

                    if (Operators.CompareString(fileVersion.Trim(), "", false) == 0 && Operators.CompareString(executingAssembly.Location, "", false) != 0)
                    {
                        fileVersion = FileVersionInfo.GetVersionInfo(executingAssembly.Location).FileVersion;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                    fileVersion = "";
                
                ProjectData.ClearProjectError();
            }
            // FileVersionInfo.FileVersion can be null when the file carries no version resource,
            // so the value is defaulted again before Trim.
            if (fileVersion is null)
            {
                fileVersion = "";
            }

            result = fileVersion.Trim();
            return result;
        }


        /// <summary>
        /// Rewrites inputnumber in place when it is 18 or more characters long, counted before
        /// trimming. Shorter values are left as they are and are not trimmed, and null becomes an
        /// empty string.
        /// </summary>
        public void Check18Digits(ref string inputnumber)
        {

            if (inputnumber is null)
            {
                inputnumber = "";
            }

            if (inputnumber.Length > 17)
            {

                // temp holds the trimmed original, which is the fallback on every failure path
                // below.
                string temp = inputnumber.Trim();
                try
                {
                    string ReturnValue = "";

                    // The normalizer receives the untrimmed value. A null or blank result, or an
                    // exception, leaves the trimmed input instead, so the method does not throw in
                    // these cases.
                    ReturnValue = Number18Normalizer.Normalize18DigitNumberOrThrow(inputnumber);
                    if (ReturnValue is null)
                    {
                        ReturnValue = temp.Trim();
                    }

                    if (Operators.CompareString(ReturnValue.Trim(), "", false) == 0)
                    {
                        ReturnValue = temp.Trim();
                    }

                    inputnumber = ReturnValue;

                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                        inputnumber = temp.Trim();
                    
                    ProjectData.ClearProjectError();
                }

            }
        }


        /// <summary>
        /// Imports an invoice from up to five CSV sources and returns true once the csvimporter has
        /// been constructed, even if later steps fail and are skipped. It returns false only when
        /// the argument handling or the importer's construction throws. Paths given as null come
        /// back to the caller as empty strings, because they are passed by reference.
        /// </summary>
        public virtual bool ImportCSV([Optional, DefaultParameterValue("")] ref string SellerPath, [Optional, DefaultParameterValue("")] ref string BuyerPath, [Optional, DefaultParameterValue("")] ref string ItemsPath, [Optional, DefaultParameterValue("")] ref string TotalsPath, [Optional, DefaultParameterValue("")] ref string AllowancesPath, string SeperatorChar = ",", string ImportCharacterSet = "", string deliverto = "", string deliverfrom = "")
        {
            bool is_OK = false;
            string TheBusinessProcessSpecifiedDocumentContextParameter = "";
            string TheBusinessProfileSpecifiedDocumentContextParameter = "";
            // The forced guideline parameter is cleared on every import, so a value from an
            // earlier import does not remain unless the new totals data sets it again.
            forecedGuidelineSpecifiedDocumentContextParameter = "";

            try
            {
                // The standard and the KOSIT flags are set before any data is read; the block
                // after the import sets them again from the resulting profile.
                ZUGfeRDStandard = iXML.ZUGFeRDVersion.xInvoice;
                is_KOSIT = true;
                isKOSIT = true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            try
            {
                // Null arguments become empty strings; for the ref paths this change is visible to
                // the caller.
                if ((SellerPath is null))
                {
                    SellerPath = "";
                }

                if ((BuyerPath is null))
                {
                    BuyerPath = "";
                }

                if ((ItemsPath is null))
                {
                    ItemsPath = "";
                }

                if ((TotalsPath is null))
                {
                    TotalsPath = "";
                }

                if ((AllowancesPath is null))
                {
                    AllowancesPath = "";
                }

                if ((deliverto is null))
                {
                    deliverto = "";
                }

                if ((deliverfrom is null))
                {
                    deliverfrom = "";
                }


                if ((ImportCharacterSet is null))
                {
                    ImportCharacterSet = "";
                }

                // A blank character set defaults to utf8 before it reaches the importer.
                if (Operators.CompareString(ImportCharacterSet.Trim(), "", false) == 0)
                {
                    ImportCharacterSet = "utf8";
                }



                var CSVImporter = new csvimporter(ref SellerPath, ref BuyerPath, ref ItemsPath, ref TotalsPath, ref AllowancesPath, SeperatorChar, ImportCharacterSet, deliverto, deliverfrom);

                // is_OK is set as soon as the importer exists; later failures are caught and do
                // not clear it.
                if (CSVImporter is object)
                {
                    is_OK = true;

                    Document_Language = CSVImporter.get_TotalsItem("LanguageID");
                    if (Document_Language is null)
                    {
                        Document_Language = "";
                    }

                    if (Operators.CompareString(Document_Language.Trim(), "", false) == 0)
                    {
                        Document_Language = "";
                    }

                    // A blank currency falls back to EUR and becomes both the currency given to
                    // CreateInvoice and InvoiceCurrencyCode.
                    string currency = CSVImporter.get_TotalsItem("currency");
                    if (currency is null)
                    {
                        currency = "";
                    }

                    if (Operators.CompareString(currency.Trim(), "", false) == 0)
                    {
                        currency = "EUR";
                    }


                    string InvoiceID = CSVImporter.get_TotalsItem("invoiceid");
                    if (InvoiceID is null)
                    {
                        InvoiceID = "";
                    }

                    string InvoiceNote = CSVImporter.get_TotalsItem("InvoiceNote");
                    if (InvoiceNote is null)
                    {
                        InvoiceNote = "";
                    }

                    string InvoiceDate = CSVImporter.get_TotalsItem("invoicedate");
                    if (InvoiceDate is null)
                    {
                        InvoiceDate = "";
                    }

                    // A missing date, or the word today in any letter case and with surrounding
                    // spaces, becomes the current local date as an eight-digit yyyyMMdd string.
                    // That value is written back into the importer's totals, so later steps that
                    // read invoicedate see the same date. Any other text is passed on unchanged.
                    DateTime ndate;
                    if (Operators.CompareString(InvoiceDate, "", false) != 0)
                    {
                        if (Operators.CompareString(InvoiceDate.ToLower().Trim(), "today", false) == 0)
                        {
                            ndate = DateTime.Now;
                            InvoiceDate = ndate.ToString("yyyyMMdd");
                            CSVImporter.set_TotalsItem("invoicedate", InvoiceDate);
                        }

                    }
                    else
                    {
                        ndate = DateTime.Now;
                        InvoiceDate = ndate.ToString("yyyyMMdd");
                        CSVImporter.set_TotalsItem("invoicedate", InvoiceDate);
                    }

                    // CreateInvoice runs before the header steps below, which write into the
                    // document it sets up. The date format comes from
                    // TodayDate.Document_DateFormat whatever the CSV date looks like.
                    CreateInvoice(InvoiceID, InvoiceNote, InvoiceDate, TodayDate.Document_DateFormat, "", Document_Language, currency);
                    InvoiceCurrencyCode = currency;
                    // Document_ID gets the raw invoice id, which is empty when the CSV has none.
                    Document_ID = InvoiceID;
                    try
                    {
                        // The document type is read as a number and defaults to 380 when missing
                        // or blank. Text that is not numeric, or a number outside the int range,
                        // throws, and the catch sets DocumentType.Invoice. A numeric code with no
                        // matching enum member is still cast and stored.
                        string doctype = CSVImporter.get_TotalsItem("type");
                        if (doctype is null)
                        {
                            doctype = "380";
                        }

                        if (Operators.CompareString(doctype.Trim(), "", false) == 0)
                        {
                            doctype = "380";
                        }

                        Document_Type = (iXML.DocumentType)checked((int)Conversions.ToLong(doctype));
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                            Document_Type = iXML.DocumentType.Invoice;
                        
                        ProjectData.ClearProjectError();
                    }


                    try
                    {
                        // Both routing values are read from lowercase keys, trimmed, and assigned
                        // only when non-blank, so a blank CSV cell keeps whatever LeitwegID or
                        // BuyerReference the object already had.
                        string LeitwegID = CSVImporter.get_TotalsItem("leitwegid");
                        string BuyerReference = CSVImporter.get_TotalsItem("BuyerReference".ToLower());
                        if (LeitwegID is null)
                        {
                            LeitwegID = "";
                        }

                        if (BuyerReference is null)
                        {
                            BuyerReference = "";
                        }

                        if (Operators.CompareString(LeitwegID.Trim(), "", false) == 0)
                        {
                            LeitwegID = "";
                        }

                        if (Operators.CompareString(BuyerReference.Trim(), "", false) == 0)
                        {
                            BuyerReference = "";
                        }

                        if (Operators.CompareString(BuyerReference, "", false) != 0)
                        {
                            this.BuyerReference = BuyerReference.Trim();
                        }

                        if (Operators.CompareString(LeitwegID, "", false) != 0)
                        {
                            this.LeitwegID = LeitwegID.Trim();
                        }

                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                            Document_Type = iXML.DocumentType.Invoice;
                        
                        ProjectData.ClearProjectError();
                    }

                    TheBusinessProcessSpecifiedDocumentContextParameter = CSVImporter.get_TotalsItem("BusinessProcessSpecifiedDocumentContextParameter");
                    if (TheBusinessProcessSpecifiedDocumentContextParameter is null)
                    {
                        TheBusinessProcessSpecifiedDocumentContextParameter = "";
                    }

                    // A process parameter shorter than 5 characters is ignored. A longer one takes
                    // effect only if it contains a colon, and then it also switches to the
                    // xInvoice standard with KOSIT on and sets the comfort profile if none is
                    // known yet. A value of 5 or more characters without a colon is left unused.
                    if (TheBusinessProcessSpecifiedDocumentContextParameter.Length < 5)
                    {
                        TheBusinessProcessSpecifiedDocumentContextParameter = "";
                    }
                    else if (TheBusinessProcessSpecifiedDocumentContextParameter.Contains(":"))
                    {
                        {
                            var withBlock = this;
                            withBlock.BusinessProcessSpecifiedDocumentContextParameter = TheBusinessProcessSpecifiedDocumentContextParameter;
                            withBlock.isKOSIT = true;
                            withBlock.ZUGfeRDStandard = iXML.ZUGFeRDVersion.xInvoice;
                            if (withBlock.ZUGFeRD_Profile == iXML.ZUGFeRDProfile.unknow)
                            {
                                withBlock.ZUGFeRD_Profile = iXML.ZUGFeRDProfile.comfort;
                            }
                        }
                    }

                    // The guideline parameter needs more than 5 characters and a colon, so a
                    // 5-character value is ignored here although it would pass the length test
                    // above. An accepted value is kept in
                    // forecedGuidelineSpecifiedDocumentContextParameter and written straight into
                    // the document context.
                    TheBusinessProfileSpecifiedDocumentContextParameter = CSVImporter.get_TotalsItem("GuidelineSpecifiedDocumentContextParameter");
                    if (TheBusinessProfileSpecifiedDocumentContextParameter is null)
                    {
                        TheBusinessProfileSpecifiedDocumentContextParameter = "";
                    }

                    if (TheBusinessProfileSpecifiedDocumentContextParameter.Length > 5)
                    {
                        if (TheBusinessProfileSpecifiedDocumentContextParameter.Contains(":"))
                        {
                            forecedGuidelineSpecifiedDocumentContextParameter = TheBusinessProfileSpecifiedDocumentContextParameter;
                            ZUGFeRDData.SpecifiedExchangedDocumentContext.GuidelineSpecifiedDocumentContextParameterSTR = forecedGuidelineSpecifiedDocumentContextParameter;


                        }

                    }

                    // If no process parameter has been set by this point and KOSIT is on, the
                    // fixed Peppol billing URN is used as the default.
                    if (Operators.CompareString(BusinessProcessSpecifiedDocumentContextParameter.Trim(), "", false) == 0 && isKOSIT == true)
                    {
                        BusinessProcessSpecifiedDocumentContextParameter = "urn:fdc:peppol.eu:2017:poacc:billing:01:1.0";
                    }

                    // The note code is written to the first document note, so it is tried only
                    // when a non-empty InvoiceNote was given to CreateInvoice. An exception here
                    // is not caught locally and skips every later step, while is_OK stays true.
                    if (Operators.CompareString(InvoiceNote, "", false) != 0)
                    {
                        string InvoiceNoteCode = CSVImporter.get_TotalsItem("InvoiceNoteCode");
                        if (InvoiceNoteCode is null)
                        {
                            InvoiceNoteCode = "";
                        }

                        if (Operators.CompareString(InvoiceNoteCode.Trim(), "", false) != 0)
                        {
                            ZUGFeRDData.HeaderExchangedDocument.Document_Note[0].SubjectCode = InvoiceNoteCode;
                        }
                    }

                    // Each optional free-text field below becomes a document note with its own
                    // fixed subject code. Each has its own try block, so a failure in one note
                    // does not stop the others or the party and item steps.
                    try
                    {
                        string GenericInfo = CSVImporter.get_TotalsItem("GenericInfo");
                        if (GenericInfo is null)
                        {
                            GenericInfo = "";
                        }

                        if (Operators.CompareString(GenericInfo.Trim(), "", false) != 0)
                        {
                            {
                                var withBlock1 = this;
                                withBlock1.Add_Invoice_Document_Note(GenericInfo.Trim(), "AAI");

                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }

                    try
                    {
                        string PriceConditions = CSVImporter.get_TotalsItem("PriceConditions");
                        if (PriceConditions is null)
                        {
                            PriceConditions = "";
                        }

                        if (Operators.CompareString(PriceConditions.Trim(), "", false) != 0)
                        {
                            {
                                var withBlock2 = this;
                                withBlock2.Add_Invoice_Document_Note(PriceConditions.Trim(), "AAK");

                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }

                    try
                    {
                        string GenericComment = CSVImporter.get_TotalsItem("GenericComment");
                        if (GenericComment is null)
                        {
                            GenericComment = "";
                        }

                        if (Operators.CompareString(GenericComment.Trim(), "", false) != 0)
                        {
                            {
                                var withBlock3 = this;
                                withBlock3.Add_Invoice_Document_Note(GenericComment.Trim(), "SUR");

                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }

                    try
                    {
                        string RegulatoryInformation = CSVImporter.get_TotalsItem("RegulatoryInformation");
                        if (RegulatoryInformation is null)
                        {
                            RegulatoryInformation = "";
                        }

                        if (Operators.CompareString(RegulatoryInformation.Trim(), "", false) != 0)
                        {
                            {
                                var withBlock4 = this;
                                withBlock4.Add_Invoice_Document_Note(RegulatoryInformation.Trim(), "REG");

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }

                    try
                    {
                        string LegalInformation = CSVImporter.get_TotalsItem("LegalInformation");
                        if (LegalInformation is null)
                        {
                            LegalInformation = "";
                        }

                        if (Operators.CompareString(LegalInformation.Trim(), "", false) != 0)
                        {
                            {
                                var withBlock5 = this;
                                withBlock5.Add_Invoice_Document_Note(LegalInformation.Trim(), "ABL");

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }

                    try
                    {
                        string TAXInformation = CSVImporter.get_TotalsItem("TAXInformation");
                        if (TAXInformation is null)
                        {
                            TAXInformation = "";
                        }

                        if (Operators.CompareString(TAXInformation.Trim(), "", false) != 0)
                        {
                            {
                                var withBlock6 = this;
                                withBlock6.Add_Invoice_Document_Note(TAXInformation.Trim(), "TXD");

                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }

                    try
                    {
                        string CustomsInformation = CSVImporter.get_TotalsItem("CustomsInformation");
                        if (CustomsInformation is null)
                        {
                            CustomsInformation = "";
                        }

                        if (Operators.CompareString(CustomsInformation.Trim(), "", false) != 0)
                        {
                            {
                                var withBlock7 = this;
                                withBlock7.Add_Invoice_Document_Note(CustomsInformation.Trim(), "CUS");

                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }

                    // Parties, delivery addresses, totals, allowances and items are added in this
                    // order, all from the same importer. AddItems runs last and reads its currency
                    // from the same totals data as the header.
                    addbuyerseller(ref CSVImporter, true);
                    addbuyerseller(ref CSVImporter, false);
                    adddelivertofrom(ref CSVImporter, true);
                    adddelivertofrom(ref CSVImporter, false);
                    AddTotals(ref CSVImporter);
                    AddAllowances(ref CSVImporter);
                    AddItems(ref CSVImporter);



                }

            }
            catch (Exception ex)
            {
                // An exception from the importer's construction or from any unguarded step lands
                // here; whatever was added before it stays in the document.
                ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                
            }

            // This block runs whether or not the import succeeded. The standard stays xInvoice,
            // KOSIT is turned off only for the extended profile, UseASIIOnSave is cleared and
            // SaveWithoutUTF8Header is set.
            try
            {
                ZUGfeRDStandard = iXML.ZUGFeRDVersion.xInvoice;
                if (ZUGFeRD_Profile == iXML.ZUGFeRDProfile.extended)
                {
                    isKOSIT = false;
                }
                else
                {
                    isKOSIT = true;
                }

                UseASIIOnSave = false;
                SaveWithoutUTF8Header = true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            return is_OK;
        }

        /// <summary>
        /// The interface forwarders pass every argument through, including the ref paths, so null
        /// paths given through iXML or _XML also come back as empty strings.
        /// </summary>
        bool iXML.ImportCSV(ref string SellerPath, ref string BuyerPath, ref string ItemsPath, ref string TotalsPath, ref string AllowancesPath, string SeperatorChar, string ImportCharacterSet, string deliverto, string deliverfrom)
        {
            return ImportCSV(ref SellerPath, ref BuyerPath, ref ItemsPath, ref TotalsPath, ref AllowancesPath, SeperatorChar, ImportCharacterSet, deliverto, deliverfrom);
        }

        bool _XML.ImportCSV(ref string SellerPath, ref string BuyerPath, ref string ItemsPath, ref string TotalsPath, ref string AllowancesPath, string SeperatorChar, string ImportCharacterSet, string deliverto, string deliverfrom)
        {
            return ImportCSV(ref SellerPath, ref BuyerPath, ref ItemsPath, ref TotalsPath, ref AllowancesPath, SeperatorChar, ImportCharacterSet, deliverto, deliverfrom);
        }



        /// <summary>
        /// Returns the document context held in ZUGFeRDData; the test-indicator accessors below
        /// read and write its TestIndicator field directly.
        /// </summary>
        public iXML.ExchangedDocumentContext get_Exchanged_Document_Context()
        {
            return ZUGFeRDData.SpecifiedExchangedDocumentContext;
        }

        public bool get_ZUGFeRD_TestIndikator()
        {
            return ZUGFeRDData.SpecifiedExchangedDocumentContext.TestIndicator;
        }

        public void set_ZUGFeRD_TestIndikator(bool value)
        {
            ZUGFeRDData.SpecifiedExchangedDocumentContext.TestIndicator = value;
        }


        /// <summary>
        /// Arrays are reference types, so the setter stores the caller's own array, and later
        /// changes made to it are seen through the getter.
        /// </summary>
        public string[] get_Files2Attach()
        {
            return AdditionalFiles;
        }

        public void set_Files2Attach(string[] value)
        {
            AdditionalFiles = value;
        }

        /// <summary>
        /// Stores only a non-empty key in Licensekey_old; null or an empty string leaves the stored
        /// key unchanged. Whitespace-only text counts as non-empty, because it is not trimmed.
        /// </summary>
        public void set_Licensekey(string value)
        {
            try
            {
                if ((value is null))
                {
                    value = "";
                }

                if (Operators.CompareString(value, "", false) != 0)
                {
                    Licensekey_old = value;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Returns true at once when the cached llcach flag is already true, with no further check
        /// or ping. Otherwise it checks the key through get_Licensed_old, calls SendPing and caches
        /// the result, so a false result is checked again on the next call.
        /// </summary>
        public bool get_Licensed(string LicenseKey = "")
        {
            bool islicensed;
            islicensed = llcach;
            if (!islicensed)
            {
                try
                {
                    if ((LicenseKey is null))
                    {
                        LicenseKey = "";
                    }

                    islicensed = get_Licensed_old(LicenseKey);

                    // After a failed check, PlainHelper.DotNetLicenseKey is cleared and a
                    // non-blank key is removed from LicKey in its trimmed form.
                    if (!islicensed)
                    {
                        PlainHelper.DotNetLicenseKey = "";
                        if (LicenseKey is object)
                        {
                            if (Operators.CompareString(LicenseKey.Trim(), "", false) != 0)
                            {

                                LicKey.RemoveKey(LicenseKey.Trim());

                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    // An exception from the check leaves islicensed false, and that false is
                    // cached like any other failed result.
                    ProjectData.SetProjectError(ex);
                    Exception ex2 = ex;
                    ProjectData.ClearProjectError();
                }

                // SendPing runs after the check whatever its outcome, and its failures are
                // discarded.
                try
                {
                    SendPing(LicenseKey);

                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception ex2 = ex;
                    ProjectData.ClearProjectError();
                }
            }

            llcach = islicensed;

            return islicensed;
        }

        /// <summary>
        /// Checks the key without reading or updating llcach, so each call repeats the check and
        /// the ping. Unlike get_Licensed, it does not clear PlainHelper.DotNetLicenseKey, and it
        /// removes the key from LicKey untrimmed.
        /// </summary>
        public virtual bool is_Licensed(string LicenseKey)
        {
            bool islicensed = false;

            try
            {
                if ((LicenseKey is null))
                {
                    LicenseKey = "";
                }

                islicensed = get_Licensed_old(LicenseKey);

                if (!islicensed)
                {
                    if (Operators.CompareString(LicenseKey.Trim(), "", false) != 0)
                    {

                        LicKey.RemoveKey(LicenseKey);

                    }

                  
                }

            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                ProjectData.ClearProjectError();
            }

            try
            {
                SendPing(LicenseKey);

            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                ProjectData.ClearProjectError();
            }
            return islicensed;
        }

        bool iXML.is_Licensed(string LicenseKey)
        {
            return is_Licensed(LicenseKey);
        }

        bool _XML.is_Licensed(string LicenseKey)
        {
            return is_Licensed(LicenseKey);
        }



        /// <summary>
        /// Wraps CreateInvoice and returns its result, or null when it throws, so callers need to
        /// test for null rather than catch an exception.
        /// </summary>
        public virtual object CreateInvoiceObject(string InvoiceID, string InvoiceNote = "", string InvoiceDate = "", string InvoiceDateFormat = "", string InvoiceName_FreeText = "", string InvoiceLanguageID_2Letter_ISO = "", string CurrencyID = "")
        {
            object result;
            try
            {
                result = CreateInvoice(InvoiceID, InvoiceNote, InvoiceDate, InvoiceDateFormat, InvoiceName_FreeText, InvoiceLanguageID_2Letter_ISO, CurrencyID);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                    result = null;
                
                ProjectData.ClearProjectError();
            }

            return result;

        }

        object iXML.CreateInvoiceObject(string InvoiceID, string InvoiceNote, string InvoiceDate, string InvoiceDateFormat, string InvoiceName_FreeText, string InvoiceLanguageID_2Letter_ISO, string CurrencyID)
        {
            return CreateInvoiceObject(InvoiceID, InvoiceNote, InvoiceDate, InvoiceDateFormat, InvoiceName_FreeText, InvoiceLanguageID_2Letter_ISO, CurrencyID);
        }

        object _XML.CreateInvoiceObject(string InvoiceID, string InvoiceNote, string InvoiceDate, string InvoiceDateFormat, string InvoiceName_FreeText, string InvoiceLanguageID_2Letter_ISO, string CurrencyID)
        {
            return CreateInvoiceObject(InvoiceID, InvoiceNote, InvoiceDate, InvoiceDateFormat, InvoiceName_FreeText, InvoiceLanguageID_2Letter_ISO, CurrencyID);
        }
    }
}
