/*
 * Reads and writes the parts of single invoice line items held in ZUGFeRDData.TradeItems, each
 * addressed by a zero-based item index. It also reads the invoice's monetary totals, two
 * save-encoding flags and the buyer contact person. Almost every item accessor works the same way:
 * check that TradeItems exists and that the index is below its length, then read or replace one
 * member, with any exception swallowed. An out-of-range index therefore gives a default or empty
 * result, or no change, and never an error. Setters never grow TradeItems itself; only the
 * allowance and note writers grow arrays nested inside an item that already exists. A note code or
 * a buyer fax raises ZUGFeRD_Profile to extended, and the iXML and _XML interface members forward
 * to the public virtual methods, so overrides apply through either interface.
 */
using Microsoft.VisualBasic;
using System;
using System.Resources;
using System.Runtime.InteropServices;
namespace AlviNia
{
        public partial class XML : XML._XML, iXML, System.Runtime.Serialization.ISerializable, System.IDisposable
        {
            /// <summary>
            /// Returns the tax block of the settlement of the item at Index. Only the upper bound
            /// is tested. A negative Index makes the array access throw, and the empty catch turns
            /// that, like a missing TradeItems array, into the default value.
            /// </summary>
            public iXML.Trade_Tax get_Trade_ItemTradeTax(int Index)
            {
                iXML.Trade_Tax functionReturnValue = default;
                try
                {
                    if (ZUGFeRDData.TradeItems != null)
                    {
                        if (Index < ZUGFeRDData.TradeItems.Length)
                        {
                            functionReturnValue = ZUGFeRDData.TradeItems[Index].TradeSettlement.TradeTax;
                        }
                    }
                }
                catch (Exception ex)
                {
                }

                return functionReturnValue;
            }


            /// <summary>
            /// Replaces the settlement tax of an existing item. An index at or past the end, a
            /// negative index or a missing TradeItems array leaves the data unchanged, and nothing
            /// is reported to the caller.
            /// </summary>
            public void set_Trade_ItemTradeTax(int Index, iXML.Trade_Tax value)
            {
                try
                {
                    if (ZUGFeRDData.TradeItems != null)
                    {
                        if (Index < ZUGFeRDData.TradeItems.Length)
                        {
                            ZUGFeRDData.TradeItems[Index].TradeSettlement.TradeTax = value;
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }

            /// <summary>
            /// Returns the allowance or charge at AllowanceIndex on the gross price of item
            /// ItemIndex. When the item, its allowance array or that slot does not exist, the
            /// result stays at its default.
            /// </summary>
            public iXML.AppliedTradeAllowanceCharge get_Trade_ItemAllowance(int ItemIndex, int AllowanceIndex)
            {
                iXML.AppliedTradeAllowanceCharge functionReturnValue = default;
                try
                {
                    if (ZUGFeRDData.TradeItems != null)
                    {
                        if (ItemIndex < ZUGFeRDData.TradeItems.Length)
                        {
                            if (ZUGFeRDData.TradeItems[ItemIndex].TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge is object)
                            {
                                if (AllowanceIndex < ZUGFeRDData.TradeItems[ItemIndex].TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge.Length)
                                {
                                    functionReturnValue = ZUGFeRDData.TradeItems[ItemIndex].TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge[AllowanceIndex];
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }

                // Null text fields are replaced with "" before returning, so callers get "" rather
                // than null in the amount, basis quantity, percent and reason fields.
                if (functionReturnValue.ActualAmount.wx is null)
                    functionReturnValue.ActualAmount.wx = "";
                if (functionReturnValue.BasisAmount.wx is null)
                    functionReturnValue.BasisAmount.wx = "";
                if (functionReturnValue.BasisQuantity.BasisQuantity is null)
                    functionReturnValue.BasisQuantity.BasisQuantity = "";
                if (functionReturnValue.CalculationPercent is null)
                    functionReturnValue.CalculationPercent = "";
                if (functionReturnValue.Reason is null)
                    functionReturnValue.Reason = "";
                if (functionReturnValue.ReasonCode is null)
                    functionReturnValue.ReasonCode = "";
                return functionReturnValue;
            }


            /// <summary>
            /// Stores an allowance or charge at AllowanceIndex on the gross price of item
            /// ItemIndex. It grows the allowance array when needed, but the item itself must
            /// already exist.
            /// </summary>
            public void set_Trade_ItemAllowance(int ItemIndex, int AllowanceIndex, iXML.AppliedTradeAllowanceCharge value)
            {
                try
                {
                    // The text fields of value are turned from null into "" before storing. The
                    // getter applies the same rule on reading.
                    if (value.ActualAmount.wx is null)
                        value.ActualAmount.wx = "";
                    if (value.BasisAmount.wx is null)
                        value.BasisAmount.wx = "";
                    if (value.BasisQuantity.BasisQuantity is null)
                        value.BasisQuantity.BasisQuantity = "";
                    if (value.CalculationPercent is null)
                        value.CalculationPercent = "";
                    if (value.Reason is null)
                        value.Reason = "";
                    if (value.ReasonCode is null)
                        value.ReasonCode = "";
                    if (ZUGFeRDData.TradeItems != null)
                    {
                        if (ItemIndex < ZUGFeRDData.TradeItems.Length)
                        {
                            // A missing allowance array is created empty for any non-negative
                            // index, so the length test below has an array to work on. For a
                            // negative index the array stays null, reading its Length throws, the
                            // catch swallows it, and nothing is stored.
                            if (AllowanceIndex > -1 & ZUGFeRDData.TradeItems[ItemIndex].TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge is null)
                            {
                                ZUGFeRDData.TradeItems[ItemIndex].TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge = new iXML.AppliedTradeAllowanceCharge[] { };
                            }

                            // Growing to AllowanceIndex + 1 makes the slot addressable. With two
                            // allowances and AllowanceIndex 4, the array becomes five long: slots
                            // 2 and 3 keep default values and the new entry lands in slot 4. An
                            // index inside the current length overwrites that entry instead.
                            if (AllowanceIndex >= ZUGFeRDData.TradeItems[ItemIndex].TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge.Length)
                            {
                                Array.Resize(ref ZUGFeRDData.TradeItems[ItemIndex].TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge, AllowanceIndex + 1);
                            }

                            // After the resize, this test holds for every non-negative index. A
                            // negative index also passes when the array exists, but then the
                            // assignment throws and the array is left unchanged.
                            if (AllowanceIndex < ZUGFeRDData.TradeItems[ItemIndex].TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge.Length)
                            {
                                ZUGFeRDData.TradeItems[ItemIndex].TradeAgreement.GrossPriceProductTradePrice.AppliedTradeAllowanceCharge[AllowanceIndex] = value;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }

            /// <summary>
            /// Returns the product description of the item at Index, or the default value when the
            /// item does not exist. get_TradeItemTradeProduct reads the same member with the same
            /// checks.
            /// </summary>
            public iXML.TradeProduct get_Trade_ItemTradeProduct(int Index)
            {
                iXML.TradeProduct functionReturnValue = default;
                try
                {
                    if (ZUGFeRDData.TradeItems != null)
                    {
                        if (Index < ZUGFeRDData.TradeItems.Length)
                        {
                            functionReturnValue = ZUGFeRDData.TradeItems[Index].TradeProduct;
                        }
                    }
                }
                catch (Exception ex)
                {
                }

                return functionReturnValue;
            }


            /// <summary>
            /// Replaces the product description of an existing item. Out-of-range indexes change
            /// nothing.
            /// </summary>
            public void set_Trade_ItemTradeProduct(int Index, iXML.TradeProduct value)
            {
                try
                {
                    if (ZUGFeRDData.TradeItems != null)
                    {
                        if (Index < ZUGFeRDData.TradeItems.Length)
                        {
                            ZUGFeRDData.TradeItems[Index].TradeProduct = value;
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }

            /// <summary>
            /// Returns the referenced document of item Index, or the default when the item is
            /// absent. get_TradeItemReferencedDocument reads the same member with identical checks.
            /// </summary>
            public iXML.Attachment get_Trade_ItemTradeReferencedDocument(int Index)
            {
                iXML.Attachment functionReturnValue = default;
                try
                {
                    if (ZUGFeRDData.TradeItems != null)
                    {
                        if (Index < ZUGFeRDData.TradeItems.Length)
                        {
                            functionReturnValue = ZUGFeRDData.TradeItems[Index].ReferencedDocument;
                        }
                    }
                }
                catch (Exception ex)
                {
                }

                return functionReturnValue;
            }


            /// <summary>
            /// Replaces the referenced document of an existing item. No item is created for an
            /// index past the end.
            /// </summary>
            public void set_Trade_ItemTradeReferencedDocument(int Index, iXML.Attachment value)
            {
                try
                {
                    if (ZUGFeRDData.TradeItems != null)
                    {
                        if (Index < ZUGFeRDData.TradeItems.Length)
                        {
                            ZUGFeRDData.TradeItems[Index].ReferencedDocument = value;
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }

            /// <summary>
            /// Returns the delivery note reference of item Index, or the default when the item is
            /// absent. get_TradeItemDeliveryDocument is an identical reader.
            /// </summary>
            public iXML.DeliveryNoteReferencedDocument get_Trade_ItemTradeDeliveryDocument(int Index)
            {
                iXML.DeliveryNoteReferencedDocument functionReturnValue = default;
                try
                {
                    if (ZUGFeRDData.TradeItems != null)
                    {
                        if (Index < ZUGFeRDData.TradeItems.Length)
                        {
                            functionReturnValue = ZUGFeRDData.TradeItems[Index].DeliveryDocument;
                        }
                    }
                }
                catch (Exception ex)
                {
                }

                return functionReturnValue;
            }


            /// <summary>
            /// Replaces the delivery note reference of an existing item. It does nothing for an
            /// invalid index.
            /// </summary>
            public void set_Trade_ItemTradeDeliveryDocument(int Index, iXML.DeliveryNoteReferencedDocument value)
            {
                try
                {
                    if (ZUGFeRDData.TradeItems != null)
                    {
                        if (Index < ZUGFeRDData.TradeItems.Length)
                        {
                            ZUGFeRDData.TradeItems[Index].DeliveryDocument = value;
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }

            /// <summary>
            /// Returns the billing period of item Index. get_TradeItemBillingPeriod returns the
            /// same member.
            /// </summary>
            public iXML.BillingPeriod get_Trade_ItemTradeBillingPeriod(int Index)
            {
                iXML.BillingPeriod functionReturnValue = default;
                try
                {
                    if (ZUGFeRDData.TradeItems != null)
                    {
                        if (Index < ZUGFeRDData.TradeItems.Length)
                        {
                            functionReturnValue = ZUGFeRDData.TradeItems[Index].BillingSpecifiedPeriod;
                        }
                    }
                }
                catch (Exception ex)
                {
                }

                return functionReturnValue;
            }


            /// <summary>
            /// Replaces the billing period of an existing item. Invalid indexes are ignored.
            /// </summary>
            public void set_Trade_ItemTradeBillingPeriod(int Index, iXML.BillingPeriod value)
            {
                try
                {
                    if (ZUGFeRDData.TradeItems != null)
                    {
                        if (Index < ZUGFeRDData.TradeItems.Length)
                        {
                            ZUGFeRDData.TradeItems[Index].BillingSpecifiedPeriod = value;
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }

            /// <summary>
            /// Appends a note to item ItemIndex and returns the position it was stored at. It
            /// returns -1 when the index is negative or past the end, when TradeItems is missing,
            /// or when the append throws. The note holds Content as the single entry of its Content
            /// array, plus the two codes.
            /// </summary>
            public virtual int Add_Trade_ItemTradeNote(int ItemIndex, string Content, string ContentCode = "", string SubjectCode = "")
            {
                int functionReturnValue = -1;
                if (ItemIndex > -1)
                {
                    if (ZUGFeRDData.TradeItems != null)
                    {
                        if (ItemIndex < ZUGFeRDData.TradeItems.Length)
                        {
                            // Null arguments become "", so the note never stores null and the Trim
                            // calls further down always have a string to work on.
                            if (Content is null)
                                Content = "";
                            if (ContentCode is null)
                                ContentCode = "";
                            if (SubjectCode is null)
                                SubjectCode = "";
                            var aItem = new iXML.TradeItemNote();
                            Array.Resize(ref aItem.Content, 1);
                            aItem.Content[0] = Content;
                            aItem.ContentCode = ContentCode;
                            aItem.SubjectCode = SubjectCode;
                            try
                            {
                                // A missing note array starts empty, so the first note for an item
                                // lands at position 0.
                                if (ZUGFeRDData.TradeItems[ItemIndex].Note is null)
                                {
                                    ZUGFeRDData.TradeItems[ItemIndex].Note = new iXML.TradeItemNote[] { };
                                }

                                // The old length is both the slot of the new note and the return
                                // value. An item with two notes grows to three, the note goes to
                                // slot 2, and 2 is returned.
                                int lngCount = ZUGFeRDData.TradeItems[ItemIndex].Note.Length;
                                Array.Resize(ref ZUGFeRDData.TradeItems[ItemIndex].Note, lngCount + 1);
                                ZUGFeRDData.TradeItems[ItemIndex].Note[lngCount] = aItem;
                                functionReturnValue = lngCount;
                            }
                            catch (Exception ex)
                            {
                            }

                            // The | operator binds tighter than &&, so this reads (either code is
                            // non-blank) && (profile is not yet extended). A ContentCode or
                            // SubjectCode switches the document to the extended profile, and this
                            // step runs even when the append above threw. A note with only Content
                            // leaves the profile alone.
                            if (ContentCode.Trim() != "" | SubjectCode.Trim() != "" && ZUGFeRD_Profile != iXML.ZUGFeRDProfile.extended)
                            {
                                ZUGFeRD_Profile = iXML.ZUGFeRDProfile.extended;
                            }
                        }
                    }
                }

                return functionReturnValue;
            }

            /// <summary>
            /// Forwards to the public virtual method, so an override in a derived class also
            /// answers calls made through iXML.
            /// </summary>
            int iXML.Add_Trade_ItemTradeNote(int ItemIndex, string Content, string ContentCode, string SubjectCode)
            {
                return Add_Trade_ItemTradeNote(ItemIndex, Content, ContentCode, SubjectCode);
            }

            /// <summary>
            /// Same forwarding for calls made through _XML.
            /// </summary>
            int _XML.Add_Trade_ItemTradeNote(int ItemIndex, string Content, string ContentCode, string SubjectCode)
            {
                return Add_Trade_ItemTradeNote(ItemIndex, Content, ContentCode, SubjectCode);
            }

            /// <summary>
            /// Returns the notes of item Index and never returns null. A missing note array, an
            /// index past the end or an exception all give an empty array.
            /// </summary>
            public iXML.TradeItemNote[] get_Trade_ItemTradeNotes(int Index)
            {
                var aResult = new iXML.TradeItemNote[] { };
                var aNullResult = new iXML.TradeItemNote[] { };
                try
                {
                    if (ZUGFeRDData.TradeItems != null)
                    {
                        if (Index < ZUGFeRDData.TradeItems.Length)
                        {
                            // aResult refers to the item's own note array rather than a new one.
                            // The Content fix-up below therefore changes the stored notes as well
                            // as the returned ones.
                            aResult = ZUGFeRDData.TradeItems[Index].Note;
                            if (aResult is null)
                                aResult = aNullResult;
                            try
                            {
                                if (aResult is object)
                                {
                                    if (aResult.Length > 0)
                                    {
                                        int lngStop = aResult.Length - 1;
                                        for (int lngC = 0, loopTo = lngStop; lngC <= loopTo; lngC++)
                                        {
                                            // A null Content becomes an empty string array, so
                                            // callers can read Content.Length without testing for
                                            // null.
                                            if (aResult[lngC].Content is null)
                                            {
                                                var aNewString = new string[] { };
                                                aResult[lngC].Content = aNewString;
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any failure in the outer block, such as the throw caused by a negative
                    // Index, falls back to the empty array.
                    aResult = aNullResult;
                }

                return aResult;
            }


            /// <summary>
            /// Replaces the whole note array of an existing item with value as given. A null value
            /// removes all notes. Null Content entries are only filled in later, when
            /// get_Trade_ItemTradeNotes reads them.
            /// </summary>
            public void set_Trade_ItemTradeNotes(int Index, iXML.TradeItemNote[] value)
            {
                try
                {
                    if (ZUGFeRDData.TradeItems != null)
                    {
                        if (Index < ZUGFeRDData.TradeItems.Length)
                        {
                            ZUGFeRDData.TradeItems[Index].Note = value;
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }

            /// <summary>
            /// Returns the trade agreement of item Index, or the default when the item does not
            /// exist. The agreement holds the gross price whose allowances get_Trade_ItemAllowance
            /// reads.
            /// </summary>
            public iXML.TradeAgreement get_ItemTradeAgreement(int Index)
            {
                iXML.TradeAgreement functionReturnValue = default;
                try
                {
                    if (ZUGFeRDData.TradeItems != null)
                    {
                        if (Index < ZUGFeRDData.TradeItems.Length)
                        {
                            functionReturnValue = ZUGFeRDData.TradeItems[Index].TradeAgreement;
                        }
                    }
                }
                catch (Exception ex)
                {
                }

                return functionReturnValue;
            }

            /// <summary>
            /// Returns the whole settlement block of item Index. get_Trade_ItemTradeTax exposes
            /// only the tax part of it.
            /// </summary>
            public iXML.TradeItemSettlement get_ItemTradeItemSettlement(int Index)
            {
                iXML.TradeItemSettlement functionReturnValue = default;
                try
                {
                    if (ZUGFeRDData.TradeItems != null)
                    {
                        if (Index < ZUGFeRDData.TradeItems.Length)
                        {
                            functionReturnValue = ZUGFeRDData.TradeItems[Index].TradeSettlement;
                        }
                    }
                }
                catch (Exception ex)
                {
                }

                return functionReturnValue;
            }

            /// <summary>
            /// Read-only reader of the same TradeProduct member as get_Trade_ItemTradeProduct, with
            /// the same index checks and default result.
            /// </summary>
            public iXML.TradeProduct get_TradeItemTradeProduct(int Index)
            {
                iXML.TradeProduct functionReturnValue = default;
                try
                {
                    if (ZUGFeRDData.TradeItems != null)
                    {
                        if (Index < ZUGFeRDData.TradeItems.Length)
                        {
                            functionReturnValue = ZUGFeRDData.TradeItems[Index].TradeProduct;
                        }
                    }
                }
                catch (Exception ex)
                {
                }

                return functionReturnValue;
            }

            /// <summary>
            /// Reads ReferencedDocument exactly as get_Trade_ItemTradeReferencedDocument does.
            /// </summary>
            public iXML.Attachment get_TradeItemReferencedDocument(int Index)
            {
                iXML.Attachment functionReturnValue = default;
                try
                {
                    if (ZUGFeRDData.TradeItems != null)
                    {
                        if (Index < ZUGFeRDData.TradeItems.Length)
                        {
                            functionReturnValue = ZUGFeRDData.TradeItems[Index].ReferencedDocument;
                        }
                    }
                }
                catch (Exception ex)
                {
                }

                return functionReturnValue;
            }

            /// <summary>
            /// Reads DeliveryDocument exactly as get_Trade_ItemTradeDeliveryDocument does.
            /// </summary>
            public iXML.DeliveryNoteReferencedDocument get_TradeItemDeliveryDocument(int Index)
            {
                iXML.DeliveryNoteReferencedDocument functionReturnValue = default;
                try
                {
                    if (ZUGFeRDData.TradeItems != null)
                    {
                        if (Index < ZUGFeRDData.TradeItems.Length)
                        {
                            functionReturnValue = ZUGFeRDData.TradeItems[Index].DeliveryDocument;
                        }
                    }
                }
                catch (Exception ex)
                {
                }

                return functionReturnValue;
            }

            /// <summary>
            /// Reads BillingSpecifiedPeriod exactly as get_Trade_ItemTradeBillingPeriod does.
            /// </summary>
            public iXML.BillingPeriod get_TradeItemBillingPeriod(int Index)
            {
                iXML.BillingPeriod functionReturnValue = default;
                try
                {
                    if (ZUGFeRDData.TradeItems != null)
                    {
                        if (Index < ZUGFeRDData.TradeItems.Length)
                        {
                            functionReturnValue = ZUGFeRDData.TradeItems[Index].BillingSpecifiedPeriod;
                        }
                    }
                }
                catch (Exception ex)
                {
                }

                return functionReturnValue;
            }

            /// <summary>
            /// Returns whatever get_Trade_Item yields for index, typed as object. Because it is
            /// virtual, the two interface members below reach any override.
            /// </summary>
            public virtual object GetTradeItemAsObject(int index)
            {
                return get_Trade_Item(index);
            }

            object iXML.GetTradeItemAsObject(int index)
            {
                return GetTradeItemAsObject(index);
            }

            object _XML.GetTradeItemAsObject(int index)
            {
                return GetTradeItemAsObject(index);
            }

            /// <summary>
            /// Wraps the ASIIOnSave flag. Each access first clears the Visual Basic Err object, so
            /// a caller checking Err afterwards sees no error left over from earlier calls.
            /// </summary>
            public bool UseASIIOnSave { get
            {
                Information.Err().Clear();
                return ASIIOnSave;
            }

            set
            {
                Information.Err().Clear();
                ASIIOnSave = value;
                Information.Err().Clear();
            } }

            /// <summary>
            /// Wraps the NoUTF8 flag. get_SaveWithoutBOM and set_SaveWithoutBOM use the same field,
            /// so setting either name changes both.
            /// </summary>
            public bool SaveWithoutUTF8Header { get
            {
                Information.Err().Clear();
                return NoUTF8;
            }

            set
            {
                Information.Err().Clear();
                NoUTF8 = value;
            } }

            /// <summary>
            /// Method form of SaveWithoutUTF8Header that reads the same NoUTF8 field.
            /// </summary>
            public bool get_SaveWithoutBOM()
            {
                Information.Err().Clear();
                return NoUTF8;
            }

            /// <summary>
            /// Method form of the SaveWithoutUTF8Header setter that writes the same NoUTF8 field.
            /// </summary>
            public void set_SaveWithoutBOM(bool value)
            {
                Information.Err().Clear();
                NoUTF8 = value;
            }

            /// <summary>
            /// Fills the ref parameters with the invoice's monetary summation as strings, after
            /// FixDuePayable has run. The outputs are assigned one after another inside one try. If
            /// a read throws, the parameters already assigned keep their new values and the rest
            /// keep what the caller passed in.
            /// </summary>
            public virtual void getTotals(ref string NettoTotal, [Optional, DefaultParameterValue("0.00")] ref string Total, [Optional, DefaultParameterValue("0.00")] ref string DuePayable, [Optional, DefaultParameterValue("0.00")] ref string TaxableTotal, [Optional, DefaultParameterValue("0.00")] ref string TaxTotal, [Optional, DefaultParameterValue("0.00")] ref string DiscountTotal, [Optional, DefaultParameterValue("0.00")] ref string Prepaid, [Optional, DefaultParameterValue("0.00")] ref string RoundingAmount, [Optional, DefaultParameterValue("0.00")] ref string ChargeTotal, [Optional, DefaultParameterValue("")] ref string Currency)
            {
                try
                {
                    // FixDuePayable runs first and any exception from it is ignored, so the totals
                    // are still read when it fails.
                    FixDuePayable();
                }
                catch (Exception ex)
                {
                }

                try
                {
                    // DiscountTotal comes from the allowance total. Both null and "" map to
                    // "0.00", so an empty allowance total is reported as "0.00" and callers never
                    // receive an empty amount. Every amount below follows the same rule.
                    DiscountTotal = ZUGFeRDData.TradeSettlement.MonetarySummation.AllowanceTotalAmount.wx;
                    if (DiscountTotal is null)
                        DiscountTotal = "0.00";
                    if (DiscountTotal == "")
                        DiscountTotal = "0.00";
                    ChargeTotal = ZUGFeRDData.TradeSettlement.MonetarySummation.ChargeTotalAmount.wx;
                    if (ChargeTotal is null)
                        ChargeTotal = "0.00";
                    if (ChargeTotal == "")
                        ChargeTotal = "0.00";
                    DuePayable = ZUGFeRDData.TradeSettlement.MonetarySummation.DuePayableAmount.wx;
                    if (DuePayable is null)
                        DuePayable = "0.00";
                    if (DuePayable == "")
                        DuePayable = "0.00";
                    Total = ZUGFeRDData.TradeSettlement.MonetarySummation.GrandTotalAmount.wx;
                    if (Total is null)
                        Total = "0.00";
                    if (Total == "")
                        Total = "0.00";
                    NettoTotal = ZUGFeRDData.TradeSettlement.MonetarySummation.LineTotalAmount.wx;
                    if (NettoTotal is null)
                        NettoTotal = "0.00";
                    if (NettoTotal == "")
                        NettoTotal = "0.00";
                    TaxableTotal = ZUGFeRDData.TradeSettlement.MonetarySummation.TaxBasisTotalAmount.wx;
                    if (TaxableTotal is null)
                        TaxableTotal = "0.00";
                    if (TaxableTotal == "")
                        TaxableTotal = "0.00";
                    TaxTotal = ZUGFeRDData.TradeSettlement.MonetarySummation.TaxTotalAmount.wx;
                    if (TaxTotal is null)
                        TaxTotal = "0.00";
                    if (TaxTotal == "")
                        TaxTotal = "0.00";
                    Prepaid = ZUGFeRDData.TradeSettlement.MonetarySummation.TotalPrepaidAmount.wx;
                    if (Prepaid is null)
                        Prepaid = "0.00";
                    if (Prepaid == "")
                        Prepaid = "0.00";
                    RoundingAmount = ZUGFeRDData.TradeSettlement.MonetarySummation.RoundingAmount.wx;
                    if (RoundingAmount is null)
                        RoundingAmount = "0.00";
                    if (RoundingAmount == "")
                        RoundingAmount = "0.00";
                    // Currency is taken from the first non-empty CurrencyID among the grand total,
                    // line total, tax total and due payable amounts, in that order. For example, a
                    // grand total without a currency and a line total in EUR gives EUR. If none is
                    // set, Currency is "", unlike the amounts, which default to "0.00".
                    Currency = ZUGFeRDData.TradeSettlement.MonetarySummation.GrandTotalAmount.CurrencyID;
                    if (Currency is null)
                        Currency = "";
                    if (Currency == "")
                    {
                        Currency = ZUGFeRDData.TradeSettlement.MonetarySummation.LineTotalAmount.CurrencyID;
                        if (Currency is null)
                            Currency = "";
                    }
                    if (Currency == "")
                    {
                        Currency = ZUGFeRDData.TradeSettlement.MonetarySummation.TaxTotalAmount.CurrencyID;
                        if (Currency is null)
                            Currency = "";
                    }
                    if (Currency == "")
                    {
                        Currency = ZUGFeRDData.TradeSettlement.MonetarySummation.DuePayableAmount.CurrencyID;
                        if (Currency is null)
                            Currency = "";
                    }
                }
                catch (Exception ex)
                {
                }
            }

            /// <summary>
            /// Forwards to the virtual getTotals and passes each ref argument through, so the
            /// results reach the caller using iXML.
            /// </summary>
            void iXML.getTotals(ref string NettoTotal, ref string Total, ref string DuePayable, ref string TaxableTotal, ref string TaxTotal, ref string DiscountTotal, ref string Prepaid, ref string RoundingAmount, ref string ChargeTotal, ref string Currency)
            {
                getTotals(ref NettoTotal, ref Total, ref DuePayable, ref TaxableTotal, ref TaxTotal, ref DiscountTotal, ref Prepaid, ref RoundingAmount, ref ChargeTotal, ref Currency);
            }

            /// <summary>
            /// Same forwarding for calls made through _XML.
            /// </summary>
            void _XML.getTotals(ref string NettoTotal, ref string Total, ref string DuePayable, ref string TaxableTotal, ref string TaxTotal, ref string DiscountTotal, ref string Prepaid, ref string RoundingAmount, ref string ChargeTotal, ref string Currency)
            {
                getTotals(ref NettoTotal, ref Total, ref DuePayable, ref TaxableTotal, ref TaxTotal, ref DiscountTotal, ref Prepaid, ref RoundingAmount, ref ChargeTotal, ref Currency);
            }

            /// <summary>
            /// Writes the buyer's contact details into ZUGFeRDData.Buyer. A non-blank name or
            /// department is needed for any field other than the name to change.
            /// </summary>
            public virtual void WriteBuyerContactPerson(string Person_Name, string Department = "", string email = "", string Telephone = "", string FAX = "")
            {
                try
                {
                    // Nulls become "", so the Trim calls below work on every argument.
                    if (Person_Name is null)
                        Person_Name = "";
                    if (Department is null)
                        Department = "";
                    if (email is null)
                        email = "";
                    if (Telephone is null)
                        Telephone = "";
                    if (FAX is null)
                        FAX = "";
                    if (Strings.Trim(Person_Name) != "" | Strings.Trim(Department) != "")
                    {
                        // PersonName is set from the trimmed name even when only Department is
                        // given, in which case it becomes "".
                        ZUGFeRDData.Buyer.PersonName = Strings.Trim(Person_Name);
                        // Department, email and telephone are written only when non-blank. Blank
                        // arguments keep whatever was stored before rather than clearing it.
                        if (Strings.Trim(Department) != "")
                        {
                            ZUGFeRDData.Buyer.Department = Strings.Trim(Department);
                        }

                        if (Strings.Trim(email) != "")
                        {
                            ZUGFeRDData.Buyer.email = Strings.Trim(email);
                        }

                        if (Strings.Trim(Telephone) != "")
                        {
                            ZUGFeRDData.Buyer.Telephone = Strings.Trim(Telephone);
                        }

                        // FAX is handled differently. A non-blank value is stored and switches the
                        // document to the extended profile, while a blank one clears the stored
                        // fax. The profile is only raised here and is not lowered when the fax is
                        // removed.
                        if (Strings.Trim(FAX) != "")
                        {
                            ZUGFeRDData.Buyer.FAX = Strings.Trim(FAX);
                            ZUGFeRD_Profile = iXML.ZUGFeRDProfile.extended;
                        }
                        else
                        {
                            ZUGFeRDData.Buyer.FAX = "";
                        }
                    }
                    else
                    {
                        // With neither a name nor a department, only the name is cleared.
                        // Department, email, telephone and fax are left untouched.
                        ZUGFeRDData.Buyer.PersonName = "";
                    }
                }
                catch (Exception ex)
                {
                }

                // Clears the Visual Basic Err object before returning, as the flag accessors above
                // do.
                Information.Err().Clear();
            }

            /// <summary>
            /// Forwards to the public virtual method, so an override also answers calls made
            /// through iXML.
            /// </summary>
            void iXML.WriteBuyerContactPerson(string Person_Name, string Department, string email, string Telephone, string FAX)
            {
                WriteBuyerContactPerson(Person_Name, Department, email, Telephone, FAX);
            }

            /// <summary>
            /// Same forwarding for calls made through _XML.
            /// </summary>
            void _XML.WriteBuyerContactPerson(string Person_Name, string Department, string email, string Telephone, string FAX)
            {
                WriteBuyerContactPerson(Person_Name, Department, email, Telephone, FAX);
            }
        }
}
