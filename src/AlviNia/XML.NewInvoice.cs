/*
 * Builds and edits the invoice data held in ZUGFeRDData. It starts a new invoice, adds header
 * notes and per-product characteristics, and fills in missing party and payment data. Repeatable
 * items such as notes and product characteristics live in arrays. Each add grows its array by one
 * with Array.Resize and writes the new last slot. Each public method is virtual, and the two
 * explicit interface implementations beside it forward to it, so an override also applies to
 * callers that go through iXML or XML._XML. Errors are caught and dropped through the Visual Basic
 * ProjectData error calls, so callers see a default result, never an exception.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace AlviNia
{
    public partial class XML : XML._XML, iXML, ISerializable, IDisposable
    {
        /// <summary>
        /// Reports success only when CreateInvoice returns data whose header document date is set.
        /// A null date, or any exception thrown while creating the invoice, gives false. The
        /// empty-string defaults are passed through unchanged, so CreateInvoice decides what a
        /// blank date, format, language or currency means.
        /// </summary>
        public virtual bool CreateNewInvoice(string InvoiceID, string InvoiceNote = "", string InvoiceDate = "", string InvoiceDateFormat = "", string InvoiceName_FreeText = "", string InvoiceLanguageID_2Letter_ISO = "", string CurrencyID = "")
        {
            bool created = false;
            try {
                // The returned data is used only for this check; the result depends on the
                // Document_Date field alone.
                if (this.CreateInvoice(InvoiceID, InvoiceNote, InvoiceDate, InvoiceDateFormat, InvoiceName_FreeText, InvoiceLanguageID_2Letter_ISO, CurrencyID).HeaderExchangedDocument.Document_Date != null) {
                    created = true;
                }
            } catch (Exception ex) {
                // Setting and then at once clearing the Visual Basic project error leaves Err
                // clear, so the exception is dropped without a trace and the method falls through
                // to return false.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return created;
        }

        /// <summary>
        /// The explicit interface implementations forward to the public virtual method, so an
        /// override in a derived class is also reached through the interface.
        /// </summary>
        bool iXML.CreateNewInvoice(string InvoiceID, string InvoiceNote, string InvoiceDate, string InvoiceDateFormat, string InvoiceName_FreeText, string InvoiceLanguageID_2Letter_ISO, string CurrencyID)
        {
            return this.CreateNewInvoice(InvoiceID, InvoiceNote, InvoiceDate, InvoiceDateFormat, InvoiceName_FreeText, InvoiceLanguageID_2Letter_ISO, CurrencyID);
        }

        bool XML._XML.CreateNewInvoice(string InvoiceID, string InvoiceNote, string InvoiceDate, string InvoiceDateFormat, string InvoiceName_FreeText, string InvoiceLanguageID_2Letter_ISO, string CurrencyID)
        {
            return this.CreateNewInvoice(InvoiceID, InvoiceNote, InvoiceDate, InvoiceDateFormat, InvoiceName_FreeText, InvoiceLanguageID_2Letter_ISO, CurrencyID);
        }

        /// <summary>
        /// Appends one header note to Document_Note and leaves existing notes in place, unlike
        /// SetIncludedNote, which replaces the whole array. A null or all-whitespace Content adds
        /// nothing. Null codes are treated as empty.
        /// </summary>
        public virtual void Add_Invoice_Document_Note(string Content, string SubjectCode)
        {
            if (Content == null) {
                Content = "";
            }
            if (SubjectCode == null) {
                SubjectCode = "";
            }
            try {
                // The content is trimmed before the blank test, so "  " counts as empty and no
                // slot is added.
                if (Operators.CompareString(Content.Trim(), "", false) != 0) {
                    int noteIndex = 0;
                    if (this.ZUGFeRDData.HeaderExchangedDocument.Document_Note == null) {
                        // The first note creates a one-element array and writes index 0.
                        Array.Resize<iXML.DocumentNote>(ref this.ZUGFeRDData.HeaderExchangedDocument.Document_Note, 1);
                        noteIndex = 0;
                    } else {
                        // A later note grows the array by one, and the new last index becomes the
                        // write target. For example, with 2 notes the length becomes 3 and index 2
                        // is filled. The checked addition would throw OverflowException at
                        // int.MaxValue, and the catch below drops it.
                        Array.Resize<iXML.DocumentNote>(ref this.ZUGFeRDData.HeaderExchangedDocument.Document_Note, checked(unchecked(this.ZUGFeRDData.HeaderExchangedDocument.Document_Note.Length) + 1));
                        noteIndex = checked(unchecked(this.ZUGFeRDData.HeaderExchangedDocument.Document_Note.Length) - 1);
                    }
                    this.ZUGFeRDData.HeaderExchangedDocument.Document_Note[noteIndex].Content = Content.Trim();
                    // ContentCode is always left empty here; only SetIncludedNote can set it.
                    this.ZUGFeRDData.HeaderExchangedDocument.Document_Note[noteIndex].ContentCode = "";
                    this.ZUGFeRDData.HeaderExchangedDocument.Document_Note[noteIndex].SubjectCode = SubjectCode.Trim();
                }
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        void iXML.Add_Invoice_Document_Note(string Content, string SubjectCode)
        {
            this.Add_Invoice_Document_Note(Content, SubjectCode);
        }

        void XML._XML.Add_Invoice_Document_Note(string Content, string SubjectCode)
        {
            this.Add_Invoice_Document_Note(Content, SubjectCode);
        }

        [SpecialName]
        public int get_ApplicableProductCharacteristicsCount(int ProductIndex)
        {
            int count = 0;
            try {
                // Only the upper bound is checked. A negative index makes the array access throw,
                // and the catch turns that into 0.
                if (this.ZUGFeRDData.TradeItems != null && ProductIndex < this.ZUGFeRDData.TradeItems.Length && this.ZUGFeRDData.TradeItems[ProductIndex].TradeProduct.ApplicableProductCharacteristics != null) {
                    count = this.ZUGFeRDData.TradeItems[ProductIndex].TradeProduct.ApplicableProductCharacteristics.Length;
                }
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                count = 0;
                ProjectData.ClearProjectError();
            }
            return count;
        }

        /// <summary>
        /// Copies one characteristic of one product into the ref arguments and turns null fields
        /// into "". When either index is out of range, or the product has no characteristics, the
        /// ref arguments keep whatever the caller passed in. That makes it wise to initialise them
        /// before the call.
        /// </summary>
        public virtual void getApplicableProductCharacteristics(int ProductIndex, int CharacteristicsIndex, ref string Description, ref string Value, [Optional] [DefaultParameterValue("")] ref string TypeCode, [Optional] [DefaultParameterValue("")] ref string ValueMeasure, [Optional] [DefaultParameterValue("")] ref string ValueMeasureUnitCode)
        {
            try {
                // Both indices are checked against the upper bound only. A negative value throws
                // inside the try and is dropped, which again leaves the ref arguments unchanged.
                if (this.ZUGFeRDData.TradeItems != null && ProductIndex < this.ZUGFeRDData.TradeItems.Length && this.ZUGFeRDData.TradeItems[ProductIndex].TradeProduct.ApplicableProductCharacteristics != null && CharacteristicsIndex < this.ZUGFeRDData.TradeItems[ProductIndex].TradeProduct.ApplicableProductCharacteristics.Length) {
                    Description = this.ZUGFeRDData.TradeItems[ProductIndex].TradeProduct.ApplicableProductCharacteristics[CharacteristicsIndex].Description;
                    if (Description == null) {
                        Description = "";
                    }
                    Value = this.ZUGFeRDData.TradeItems[ProductIndex].TradeProduct.ApplicableProductCharacteristics[CharacteristicsIndex].CharacteristicsValue;
                    if (Value == null) {
                        Value = "";
                    }
                    TypeCode = this.ZUGFeRDData.TradeItems[ProductIndex].TradeProduct.ApplicableProductCharacteristics[CharacteristicsIndex].TypeCode;
                    if (TypeCode == null) {
                        TypeCode = "";
                    }
                    ValueMeasure = this.ZUGFeRDData.TradeItems[ProductIndex].TradeProduct.ApplicableProductCharacteristics[CharacteristicsIndex].ValueMeasure;
                    if (ValueMeasure == null) {
                        ValueMeasure = "";
                    }
                    ValueMeasureUnitCode = this.ZUGFeRDData.TradeItems[ProductIndex].TradeProduct.ApplicableProductCharacteristics[CharacteristicsIndex].ValueMeasureUnitCode;
                    if (ValueMeasureUnitCode == null) {
                        ValueMeasureUnitCode = "";
                    }
                }
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        void iXML.getApplicableProductCharacteristics(int ProductIndex, int CharacteristicsIndex, ref string Description, ref string Value, ref string TypeCode, ref string ValueMeasure, ref string ValueMeasureUnitCode)
        {
            this.getApplicableProductCharacteristics(ProductIndex, CharacteristicsIndex, ref Description, ref Value, ref TypeCode, ref ValueMeasure, ref ValueMeasureUnitCode);
        }

        void XML._XML.getApplicableProductCharacteristics(int ProductIndex, int CharacteristicsIndex, ref string Description, ref string Value, ref string TypeCode, ref string ValueMeasure, ref string ValueMeasureUnitCode)
        {
            this.getApplicableProductCharacteristics(ProductIndex, CharacteristicsIndex, ref Description, ref Value, ref TypeCode, ref ValueMeasure, ref ValueMeasureUnitCode);
        }

        /// <summary>
        /// Appends a characteristic to the product at ProductIndex and returns the product's new
        /// characteristic count, which is the new item's index plus one. It returns 0 when the
        /// product index is out of range, when trade items are missing, or when an exception is
        /// caught.
        /// </summary>
        public virtual int addApplicableProductCharacteristics(int ProductIndex, string Description, string Value, string TypeCode = "", string ValueMeasure = "", string ValueMeasureUnitCode = "")
        {
            int count = 0;
            int newIndex = 0;
            try {
                // No product is created here; the trade item must already exist at ProductIndex.
                if (this.ZUGFeRDData.TradeItems != null && ProductIndex < this.ZUGFeRDData.TradeItems.Length) {
                    if (this.ZUGFeRDData.TradeItems[ProductIndex].TradeProduct.ApplicableProductCharacteristics == null) {
                        Array.Resize<iXML.TradeProductCharacteristic>(ref this.ZUGFeRDData.TradeItems[ProductIndex].TradeProduct.ApplicableProductCharacteristics, 1);
                    } else {
                        Array.Resize<iXML.TradeProductCharacteristic>(ref this.ZUGFeRDData.TradeItems[ProductIndex].TradeProduct.ApplicableProductCharacteristics, checked(unchecked(this.ZUGFeRDData.TradeItems[ProductIndex].TradeProduct.ApplicableProductCharacteristics.Length) + 1));
                    }
                    // After either resize branch the new item is the last slot. For example,
                    // growing from 3 to 4 gives newIndex 3 and a return value of 4.
                    newIndex = checked(unchecked(this.ZUGFeRDData.TradeItems[ProductIndex].TradeProduct.ApplicableProductCharacteristics.Length) - 1);
                    // The count is taken before the fields are written. If a later write failed,
                    // the caught exception would still return this count, with the slot partly
                    // empty.
                    count = this.ZUGFeRDData.TradeItems[ProductIndex].TradeProduct.ApplicableProductCharacteristics.Length;
                    // Unlike Add_Invoice_Document_Note, the values are stored untrimmed, and an
                    // empty description and value still add an entry.
                    if (Description == null) {
                        Description = "";
                    }
                    this.ZUGFeRDData.TradeItems[ProductIndex].TradeProduct.ApplicableProductCharacteristics[newIndex].Description = Description;
                    if (Value == null) {
                        Value = "";
                    }
                    this.ZUGFeRDData.TradeItems[ProductIndex].TradeProduct.ApplicableProductCharacteristics[newIndex].CharacteristicsValue = Value;
                    if (TypeCode == null) {
                        TypeCode = "";
                    }
                    this.ZUGFeRDData.TradeItems[ProductIndex].TradeProduct.ApplicableProductCharacteristics[newIndex].TypeCode = TypeCode;
                    if (ValueMeasure == null) {
                        ValueMeasure = "";
                    }
                    this.ZUGFeRDData.TradeItems[ProductIndex].TradeProduct.ApplicableProductCharacteristics[newIndex].ValueMeasure = ValueMeasure;
                    if (ValueMeasureUnitCode == null) {
                        ValueMeasureUnitCode = "";
                    }
                    this.ZUGFeRDData.TradeItems[ProductIndex].TradeProduct.ApplicableProductCharacteristics[newIndex].ValueMeasureUnitCode = ValueMeasureUnitCode;
                }
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return count;
        }

        int iXML.addApplicableProductCharacteristics(int ProductIndex, string Description, string Value, string TypeCode, string ValueMeasure, string ValueMeasureUnitCode)
        {
            return this.addApplicableProductCharacteristics(ProductIndex, Description, Value, TypeCode, ValueMeasure, ValueMeasureUnitCode);
        }

        int XML._XML.addApplicableProductCharacteristics(int ProductIndex, string Description, string Value, string TypeCode, string ValueMeasure, string ValueMeasureUnitCode)
        {
            return this.addApplicableProductCharacteristics(ProductIndex, Description, Value, TypeCode, ValueMeasure, ValueMeasureUnitCode);
        }

        /// <summary>
        /// Replaces all header notes with a single note. When Content is blank, the note reuses the
        /// trimmed content of the current first note. Only non-blank codes are copied in. When no
        /// content is found, the existing notes are left untouched.
        /// </summary>
        public virtual void SetIncludedNote(string Content, string SubjectCode = "", string ContentCode = "")
        {
            // The replacement array starts with all three fields set to "", so codes not supplied
            // are written as empty strings, not null.
            iXML.DocumentNote[] array = new iXML.DocumentNote[1];
            array[0].Content = "";
            array[0].ContentCode = "";
            array[0].SubjectCode = "";
            if (Content == null) {
                Content = "";
            }
            if (SubjectCode == null) {
                SubjectCode = "";
            }
            if (ContentCode == null) {
                ContentCode = "";
            }
            // A blank Content means "keep the first existing note's text". Its subject and content
            // codes are not carried over; only the codes passed to this call are used.
            if (Operators.CompareString(Content.Trim(), "", false) == 0) {
                try {
                    // With no notes array, or an empty one, or a null first Content, this line
                    // throws, and the catch sets Content to "". The method then leaves the notes
                    // untouched.
                    Content = this.ZUGFeRDData.HeaderExchangedDocument.Document_Note[0].Content.Trim();
                    if (Content == null) {
                        Content = "";
                    }
                } catch (Exception ex) {
                    ProjectData.SetProjectError(ex);
                    Content = "";
                    ProjectData.ClearProjectError();
                }
            }
            // The codes are tested trimmed but stored as given, so leading and trailing spaces in
            // a non-blank code are kept.
            if (Operators.CompareString(Content.Trim(), "", false) != 0) {
                array[0].Content = Content;
                if (Operators.CompareString(SubjectCode.Trim(), "", false) != 0) {
                    array[0].SubjectCode = SubjectCode;
                }
                if (Operators.CompareString(ContentCode.Trim(), "", false) != 0) {
                    array[0].ContentCode = ContentCode;
                }
                // Assigning the new array drops every earlier note, including any added through
                // Add_Invoice_Document_Note.
                this.ZUGFeRDData.HeaderExchangedDocument.Document_Note = array;
                // A non-blank ContentCode switches the invoice profile to extended. Calling this
                // method can therefore raise the profile, and nothing here ever lowers it.
                if (Operators.CompareString(ContentCode.Trim(), "", false) != 0 && this.ZUGFeRD_Profile != iXML.ZUGFeRDProfile.extended) {
                    this.ZUGFeRD_Profile = iXML.ZUGFeRDProfile.extended;
                }
            }
        }

        void iXML.SetIncludedNote(string Content, string SubjectCode, string ContentCode)
        {
            this.SetIncludedNote(Content, SubjectCode, ContentCode);
        }

        void XML._XML.SetIncludedNote(string Content, string SubjectCode, string ContentCode)
        {
            this.SetIncludedNote(Content, SubjectCode, ContentCode);
        }

        /// <summary>
        /// Makes sure at least one payment means exists by adding a NotDefined entry with empty
        /// details when InvoicePaymentMeansCount is below 1. Any failure is dropped.
        /// </summary>
        private void FixPaymentMeans()
        {
            try {
                if (this.InvoicePaymentMeansCount < 1) {
                    this.AddPaymentMeans(iXML.Payment_Means.NotDefined, "", "", "", "", "", "", "", false, "", "");
                }
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Normalises and completes party data in a fixed order. It first turns null countries into
        /// "" so the later Trim and ToLower calls work. Next it derives blank countries from VAT
        /// numbers and maps known country names to codes. Then it fills electronic addresses from
        /// e-mail or VAT number, and finally fixes amounts, payment means and the buyer reference.
        /// Each step sits in its own try, so a failure in one does not stop the later steps.
        /// </summary>
        private void FillMissingData()
        {
            try {
                // This null-to-empty pass has to run first; every later country step calls Trim or
                // ToLower and would otherwise throw on a null and be skipped.
                if (this.ZUGFeRDData.Buyer.Country == null) {
                    this.ZUGFeRDData.Buyer.Country = "";
                }
                if (this.ZUGFeRDData.Seller.Country == null) {
                    this.ZUGFeRDData.Seller.Country = "";
                }
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            try {
                // A blank buyer country is taken from the first two letters of the number
                // get_VATNumber(true) returns, upper-cased. For example, a number beginning "de"
                // gives "DE".
                if (Operators.CompareString(this.ZUGFeRDData.Buyer.Country.Trim(), "", false) == 0) {
                    string buyerVatNumber = this.get_VATNumber(true);
                    if (buyerVatNumber != null && Operators.CompareString(buyerVatNumber.Trim(), "", false) != 0) {
                        // Strings.Left returns the whole string when it is shorter than two
                        // characters, so a one-character number gives a one-character country.
                        this.ZUGFeRDData.Buyer.Country = Strings.Left(buyerVatNumber, 2).ToUpper();
                    }
                }
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            try {
                if (Operators.CompareString(this.ZUGFeRDData.Seller.Country.Trim(), "", false) == 0) {
                    string sellerVatNumber = this.get_VATNumber(false);
                    if (sellerVatNumber != null && Operators.CompareString(sellerVatNumber.Trim(), "", false) != 0) {
                        this.ZUGFeRDData.Seller.Country = Strings.Left(sellerVatNumber, 2).ToUpper();
                    }
                }
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            try {
                // Names are compared lower-cased but untrimmed, so "Germany" and "DEUTSCHLAND"
                // become "DE", while " germany" with a leading space does not match. Only these
                // three names are mapped.
                if (Operators.CompareString(this.ZUGFeRDData.Buyer.Country.ToLower(), "germany", false) == 0) {
                    this.ZUGFeRDData.Buyer.Country = "DE";
                }
                if (Operators.CompareString(this.ZUGFeRDData.Buyer.Country.ToLower(), "deutschland", false) == 0) {
                    this.ZUGFeRDData.Buyer.Country = "DE";
                }
                if (Operators.CompareString(this.ZUGFeRDData.Buyer.Country.ToLower(), "malta", false) == 0) {
                    this.ZUGFeRDData.Buyer.Country = "MT";
                }
                // Whatever remains is upper-cased and trimmed, so a value such as " at " ends as
                // "AT", and an unmapped name such as "austria" ends as "AUSTRIA".
                this.ZUGFeRDData.Buyer.Country = this.ZUGFeRDData.Buyer.Country.ToUpper().Trim();
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            try {
                if (Operators.CompareString(this.ZUGFeRDData.Seller.Country.ToLower(), "germany", false) == 0) {
                    this.ZUGFeRDData.Seller.Country = "DE";
                }
                if (Operators.CompareString(this.ZUGFeRDData.Seller.Country.ToLower(), "deutschland", false) == 0) {
                    this.ZUGFeRDData.Seller.Country = "DE";
                }
                if (Operators.CompareString(this.ZUGFeRDData.Seller.Country.ToLower(), "malta", false) == 0) {
                    this.ZUGFeRDData.Seller.Country = "MT";
                }
                this.ZUGFeRDData.Seller.Country = this.ZUGFeRDData.Seller.Country.ToUpper().Trim();
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            // Fills a blank buyer electronic address. An e-mail containing "@" wins, with scheme
            // "EM". Otherwise a VAT number starting with "de" or "mt" is used with the matching
            // scheme. Any other value leaves the address blank.
            try {
                if (this.ZUGFeRDData.Buyer.email == null) {
                    this.ZUGFeRDData.Buyer.email = "";
                }
                if (this.ZUGFeRDData.Buyer.URIUniversalCommunication.URIID == null) {
                    this.ZUGFeRDData.Buyer.URIUniversalCommunication.URIID = "";
                }
                if (this.ZUGFeRDData.Buyer.URIUniversalCommunication.schemeID == null) {
                    this.ZUGFeRDData.Buyer.URIUniversalCommunication.schemeID = "";
                }
                // An address already set is never overwritten, even when the e-mail or VAT number
                // differs.
                if (Operators.CompareString(this.ZUGFeRDData.Buyer.URIUniversalCommunication.URIID.Trim(), "", false) == 0) {
                    if (this.ZUGFeRDData.Buyer.email.Contains("@")) {
                        this.ZUGFeRDData.Buyer.URIUniversalCommunication.URIID = this.ZUGFeRDData.Buyer.email;
                        this.ZUGFeRDData.Buyer.URIUniversalCommunication.schemeID = "EM";
                    } else {
                        string buyerVatNumber = this.get_VATNumber(true);
                        if (buyerVatNumber != null) {
                            // The prefix test is case-insensitive. The stored URIID keeps the VAT
                            // number exactly as get_VATNumber returned it.
                            if (buyerVatNumber.ToLower().StartsWith("de")) {
                                this.ZUGFeRDData.Buyer.URIUniversalCommunication.URIID = buyerVatNumber;
                                this.ZUGFeRDData.Buyer.URIUniversalCommunication.schemeID = this.ElectronicAddressSchemeToString(iXML.ElectronicAddressSchemes.GermanyVatNumber);
                                // This sets the country only when it is still blank after the
                                // earlier steps.
                                if (Operators.CompareString(this.ZUGFeRDData.Buyer.Country.Trim(), "", false) == 0) {
                                    this.ZUGFeRDData.Buyer.Country = "DE";
                                }
                            }
                            if (buyerVatNumber.ToLower().StartsWith("mt")) {
                                this.ZUGFeRDData.Buyer.URIUniversalCommunication.URIID = buyerVatNumber;
                                this.ZUGFeRDData.Buyer.URIUniversalCommunication.schemeID = this.ElectronicAddressSchemeToString(iXML.ElectronicAddressSchemes.MaltaVatNumber);
                                if (Operators.CompareString(this.ZUGFeRDData.Buyer.Country.Trim(), "", false) == 0) {
                                    this.ZUGFeRDData.Buyer.Country = "MT";
                                }
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            try {
                if (this.ZUGFeRDData.Seller.email == null) {
                    this.ZUGFeRDData.Seller.email = "";
                }
                if (this.ZUGFeRDData.Seller.URIUniversalCommunication.URIID == null) {
                    this.ZUGFeRDData.Seller.URIUniversalCommunication.URIID = "";
                }
                if (this.ZUGFeRDData.Seller.URIUniversalCommunication.schemeID == null) {
                    this.ZUGFeRDData.Seller.URIUniversalCommunication.schemeID = "";
                }
                if (Operators.CompareString(this.ZUGFeRDData.Seller.URIUniversalCommunication.URIID.Trim(), "", false) == 0) {
                    if (this.ZUGFeRDData.Seller.email.Contains("@")) {
                        this.ZUGFeRDData.Seller.URIUniversalCommunication.URIID = this.ZUGFeRDData.Seller.email;
                        this.ZUGFeRDData.Seller.URIUniversalCommunication.schemeID = "EM";
                    } else {
                        string sellerVatNumber = this.get_VATNumber(false);
                        if (sellerVatNumber != null) {
                            if (sellerVatNumber.ToLower().StartsWith("de")) {
                                this.ZUGFeRDData.Seller.URIUniversalCommunication.URIID = sellerVatNumber;
                                this.ZUGFeRDData.Seller.URIUniversalCommunication.schemeID = this.ElectronicAddressSchemeToString(iXML.ElectronicAddressSchemes.GermanyVatNumber);
                                if (Operators.CompareString(this.ZUGFeRDData.Seller.Country.Trim(), "", false) == 0) {
                                    this.ZUGFeRDData.Seller.Country = "DE";
                                }
                            }
                            if (sellerVatNumber.ToLower().StartsWith("mt")) {
                                this.ZUGFeRDData.Seller.URIUniversalCommunication.URIID = sellerVatNumber;
                                this.ZUGFeRDData.Seller.URIUniversalCommunication.schemeID = this.ElectronicAddressSchemeToString(iXML.ElectronicAddressSchemes.MaltaVatNumber);
                                if (Operators.CompareString(this.ZUGFeRDData.Seller.Country.Trim(), "", false) == 0) {
                                    this.ZUGFeRDData.Seller.Country = "MT";
                                }
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            // The ship-from and ship-to parties get only the e-mail fallback; no VAT number is
            // tried for them.
            try {
                if (this.ZUGFeRDData.SupplyChain.ShipFromTradeParty.email == null) {
                    this.ZUGFeRDData.SupplyChain.ShipFromTradeParty.email = "";
                }
                if (this.ZUGFeRDData.SupplyChain.ShipFromTradeParty.URIUniversalCommunication.URIID == null) {
                    this.ZUGFeRDData.SupplyChain.ShipFromTradeParty.URIUniversalCommunication.URIID = "";
                }
                if (this.ZUGFeRDData.SupplyChain.ShipFromTradeParty.URIUniversalCommunication.schemeID == null) {
                    this.ZUGFeRDData.SupplyChain.ShipFromTradeParty.URIUniversalCommunication.schemeID = "";
                }
                // Both conditions are needed: a blank address, and an e-mail that contains "@".
                // Otherwise the fields stay as the null-to-empty pass left them.
                if (Operators.CompareString(this.ZUGFeRDData.SupplyChain.ShipFromTradeParty.URIUniversalCommunication.URIID.Trim(), "", false) == 0 && this.ZUGFeRDData.SupplyChain.ShipFromTradeParty.email.Contains("@")) {
                    this.ZUGFeRDData.SupplyChain.ShipFromTradeParty.URIUniversalCommunication.URIID = this.ZUGFeRDData.SupplyChain.ShipFromTradeParty.email;
                    this.ZUGFeRDData.SupplyChain.ShipFromTradeParty.URIUniversalCommunication.schemeID = "EM";
                }
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            try {
                if (this.ZUGFeRDData.SupplyChain.ShipToTradeParty.email == null) {
                    this.ZUGFeRDData.SupplyChain.ShipToTradeParty.email = "";
                }
                if (this.ZUGFeRDData.SupplyChain.ShipToTradeParty.URIUniversalCommunication.URIID == null) {
                    this.ZUGFeRDData.SupplyChain.ShipToTradeParty.URIUniversalCommunication.URIID = "";
                }
                if (this.ZUGFeRDData.SupplyChain.ShipToTradeParty.URIUniversalCommunication.schemeID == null) {
                    this.ZUGFeRDData.SupplyChain.ShipToTradeParty.URIUniversalCommunication.schemeID = "";
                }
                if (Operators.CompareString(this.ZUGFeRDData.SupplyChain.ShipToTradeParty.URIUniversalCommunication.URIID.Trim(), "", false) == 0 && this.ZUGFeRDData.SupplyChain.ShipToTradeParty.email.Contains("@")) {
                    this.ZUGFeRDData.SupplyChain.ShipToTradeParty.URIUniversalCommunication.URIID = this.ZUGFeRDData.SupplyChain.ShipToTradeParty.email;
                    this.ZUGFeRDData.SupplyChain.ShipToTradeParty.URIUniversalCommunication.schemeID = "EM";
                }
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            // FixDuePayable and FixPaymentMeans run after the party fixes. Each catches its own
            // errors, so these outer tries only guard the calls themselves.
            try {
                this.FixDuePayable();
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            try {
                this.FixPaymentMeans();
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            // A blank BuyerReference is filled from the procuring project: the trimmed project ID
            // when it is non-blank, else the trimmed project name. When both are blank, the
            // reference stays as it was.
            try {
                string buyerReference = "";
                buyerReference = this.BuyerReference;
                if (buyerReference == null) {
                    buyerReference = "";
                }
                if (Operators.CompareString(buyerReference.Trim(), "", false) == 0) {
                    string projectID = "";
                    string projectName = "";
                    // The ref arguments start as "" and are reset to "" if the call leaves them
                    // null, so the Trim calls below are always on non-null strings.
                    this.GetSpecifiedProcuringProject(ref projectID, ref projectName);
                    if (projectID == null) {
                        projectID = "";
                    }
                    if (projectName == null) {
                        projectName = "";
                    }
                    if (Operators.CompareString(projectID.Trim(), "", false) != 0) {
                        this.BuyerReference = projectID.Trim();
                    } else if (Operators.CompareString(projectName.Trim(), "", false) != 0) {
                        this.BuyerReference = projectName.Trim();
                    }
                }
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Sets missing monetary totals to "0.00". When the grand total is non-zero and both the
        /// prepaid and due amounts are zero, it copies the grand total into the due amount.
        /// </summary>
        private void FixDuePayable()
        {
            try {
                // The amounts are strings in the wx field, so null is the only missing state
                // handled; an empty string is left as it is.
                if (this.ZUGFeRDData.TradeSettlement.MonetarySummation.GrandTotalAmount.wx == null) {
                    this.ZUGFeRDData.TradeSettlement.MonetarySummation.GrandTotalAmount.wx = "0.00";
                }
                if (this.ZUGFeRDData.TradeSettlement.MonetarySummation.TotalPrepaidAmount.wx == null) {
                    this.ZUGFeRDData.TradeSettlement.MonetarySummation.TotalPrepaidAmount.wx = "0.00";
                }
                if (this.ZUGFeRDData.TradeSettlement.MonetarySummation.DuePayableAmount.wx == null) {
                    this.ZUGFeRDData.TradeSettlement.MonetarySummation.DuePayableAmount.wx = "0.00";
                }
                // A value counts as zero when it is empty after removing every "0" and "." and
                // trimming. For example, "0.00", "000" and "" are zero, while "119.00" leaves
                // "119" and is non-zero. A comma decimal such as "0,00" keeps its comma and counts
                // as non-zero.
                if (Operators.CompareString(this.ZUGFeRDData.TradeSettlement.MonetarySummation.GrandTotalAmount.wx.Replace("0", "").Replace(".", "").Trim(), "", false) != 0 && Operators.CompareString(this.ZUGFeRDData.TradeSettlement.MonetarySummation.TotalPrepaidAmount.wx.Replace("0", "").Replace(".", "").Trim(), "", false) == 0 && Operators.CompareString(this.ZUGFeRDData.TradeSettlement.MonetarySummation.DuePayableAmount.wx.Replace("0", "").Replace(".", "").Trim(), "", false) == 0) {
                    this.ZUGFeRDData.TradeSettlement.MonetarySummation.TotalPrepaidAmount.wx = "0.00";
                    // For example, grand "119.00", prepaid "0" and due "0.00" become prepaid
                    // "0.00" and due "119.00". The grand total string is copied as written, not
                    // reformatted.
                    this.ZUGFeRDData.TradeSettlement.MonetarySummation.DuePayableAmount.wx = this.ZUGFeRDData.TradeSettlement.MonetarySummation.GrandTotalAmount.wx;
                }
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Creates the trace switch named "XmlSerialization.Compile" and sets its level. Any
        /// negative Level, including the default -1, means Verbose. Values 0 to 4 are cast to
        /// TraceLevel, from Off up to Verbose.
        /// </summary>
        public void EnableXmlSerializationCompileSwitch(int Level = -1)
        {
            try {
                TraceSwitch traceSwitch = new TraceSwitch("XmlSerialization.Compile", "Control XML serialization behavior");
                // A value above 4 is not a defined TraceLevel. The TraceSwitch.Level setter
                // rejects it with an ArgumentException, which the catch drops, so the level is not
                // changed.
                if (Level > -1) {
                    traceSwitch.Level = (TraceLevel)Level;
                } else {
                    traceSwitch.Level = TraceLevel.Verbose;
                }
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
    }
}
