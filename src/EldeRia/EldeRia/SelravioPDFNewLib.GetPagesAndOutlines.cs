using System;
using System.Reflection;
using Microsoft.VisualBasic.CompilerServices;

namespace EldeRia.EldeRia
{
    internal partial class SelravioPDFNewLib
    {
        private partial class PDFLibrary
        {
            public double GetImageListItemDblProperty(int ImageListID, int ImageIndex, int PropertyID)
            {
                return Conversions.ToDouble(comType.InvokeMember("GetImageListItemDblProperty", BindingFlags.InvokeMethod, null, comObject, new object[] { ImageListID, ImageIndex, PropertyID }));
            }

            /// <summary>
            /// Options is passed through unchanged, and Convert.ToString turns a null COM result
            /// into an empty string, not null.
            /// </summary>
            public string GetImageListItemFormatDesc(int ImageListID, int ImageIndex, int Options)
            {
                return Convert.ToString(comType.InvokeMember("GetImageListItemFormatDesc", BindingFlags.InvokeMethod, null, comObject, new object[] { ImageListID, ImageIndex, Options }));
            }

            /// <summary>
            /// Conversions.ToInteger uses Visual Basic rounding when the COM side returns a
            /// floating value, so 2.5 becomes 2 and 3.5 becomes 4, rounding half to even. It also
            /// parses numeric strings, and an unparsable string throws InvalidCastException.
            /// </summary>
            public int GetImageListItemIntProperty(int ImageListID, int ImageIndex, int PropertyID)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetImageListItemIntProperty", BindingFlags.InvokeMethod, null, comObject, new object[] { ImageListID, ImageIndex, PropertyID }));
            }

            /// <summary>
            /// Takes no arguments, so an empty object array is passed; the returned int is a
            /// dictionary handle for the GetMeasureDict methods below.
            /// </summary>
            public int GetImageMeasureDict()
            {
                return Conversions.ToInteger(comType.InvokeMember("GetImageMeasureDict", BindingFlags.InvokeMethod, null, comObject, new object[0]));
            }

            /// <summary>
            /// FileName goes to the COM side as a plain string, so it is resolved there and not
            /// against any .NET current directory.
            /// </summary>
            public int GetImagePageCount(string FileName)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetImagePageCount", BindingFlags.InvokeMethod, null, comObject, new object[] { FileName }));
            }

            public int GetImagePtDataDict()
            {
                return Conversions.ToInteger(comType.InvokeMember("GetImagePtDataDict", BindingFlags.InvokeMethod, null, comObject, new object[0]));
            }

            /// <summary>
            /// Unlike its neighbours, this wrapper never throws from the COM call: any exception is
            /// swallowed, an empty string is returned, and the failure is recorded in Last_Error.
            /// </summary>
            public string GetInformation(int Key)
            {
                // Assigned on both the success and the catch path, so the single return covers
                // both.
                string result;
                try
                {
                    result = Convert.ToString(comType.InvokeMember("GetInformation", BindingFlags.InvokeMethod, null, comObject, new object[] { Key }));
                }
                catch (Exception ex)
                {
                    // Only the message is kept; the exception type and inner exception are
                    // discarded.
                    string message = ex.Message;
                    // Normalises null to empty so the ordinal comparison below treats "never set"
                    // and "cleared" alike.
                    if (Last_Error == null)
                    {
                        Last_Error = "";
                    }
                    // Keeps the first error: an existing non-empty Last_Error is not overwritten,
                    // so callers see the earliest failure until they clear the field themselves.
                    if (string.CompareOrdinal(Last_Error, "") == 0)
                    {
                        Last_Error = message;
                    }
                    // A failed call and a key whose value is genuinely empty both yield "", so
                    // callers must check Last_Error to tell them apart.
                    result = "";
                }
                return result;
            }

            /// <summary>
            /// CharsetIndex and Options are forwarded unchanged; the returned font list is one
            /// string whose layout is set by the COM side.
            /// </summary>
            public string GetInstalledFontsByCharset(int CharsetIndex, int Options)
            {
                return Convert.ToString(comType.InvokeMember("GetInstalledFontsByCharset", BindingFlags.InvokeMethod, null, comObject, new object[] { CharsetIndex, Options }));
            }

            /// <summary>
            /// Same shape as the charset variant above, but it selects fonts by a Windows code page
            /// number instead.
            /// </summary>
            public string GetInstalledFontsByCodePage(int CodePage, int Options)
            {
                return Convert.ToString(comType.InvokeMember("GetInstalledFontsByCodePage", BindingFlags.InvokeMethod, null, comObject, new object[] { CodePage, Options }));
            }

            /// <summary>
            /// CharPair is sent as a string, so its length and content are checked only by the COM
            /// side.
            /// </summary>
            public int GetKerning(string CharPair)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetKerning", BindingFlags.InvokeMethod, null, comObject, new object[] { CharPair }));
            }

            /// <summary>
            /// The printer list arrives as one string; any splitting into names is left to callers.
            /// </summary>
            public string GetLatestPrinterNames()
            {
                return Convert.ToString(comType.InvokeMember("GetLatestPrinterNames", BindingFlags.InvokeMethod, null, comObject, new object[0]));
            }

            /// <summary>
            /// The count and maximum object number can be fed to GetObjectDecodeError and
            /// GetObjectToVariant as the ObjectNumber range.
            /// </summary>
            public int GetMaxObjectNumber()
            {
                return Conversions.ToInteger(comType.InvokeMember("GetMaxObjectNumber", BindingFlags.InvokeMethod, null, comObject, new object[0]));
            }

            /// <summary>
            /// Pairs with GetMeasureDictBoundsItem: read the count first, then request each
            /// ItemIndex below it. The index base is decided by the COM side.
            /// </summary>
            public int GetMeasureDictBoundsCount(int MeasureDictID)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetMeasureDictBoundsCount", BindingFlags.InvokeMethod, null, comObject, new object[] { MeasureDictID }));
            }

            /// <summary>
            /// Each call crosses the COM boundary once, so reading N bounds values costs N separate
            /// late-bound invocations.
            /// </summary>
            public double GetMeasureDictBoundsItem(int MeasureDictID, int ItemIndex)
            {
                return Conversions.ToDouble(comType.InvokeMember("GetMeasureDictBoundsItem", BindingFlags.InvokeMethod, null, comObject, new object[] { MeasureDictID, ItemIndex }));
            }

            /// <summary>
            /// All the MeasureDict methods take the same MeasureDictID handle, for example the one
            /// returned by GetImageMeasureDict.
            /// </summary>
            public int GetMeasureDictCoordinateSystem(int MeasureDictID)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetMeasureDictCoordinateSystem", BindingFlags.InvokeMethod, null, comObject, new object[] { MeasureDictID }));
            }

            /// <summary>
            /// Returns another int handle, not the dictionary content itself.
            /// </summary>
            public int GetMeasureDictDCSDict(int MeasureDictID)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetMeasureDictDCSDict", BindingFlags.InvokeMethod, null, comObject, new object[] { MeasureDictID }));
            }

            public int GetMeasureDictGCSDict(int MeasureDictID)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetMeasureDictGCSDict", BindingFlags.InvokeMethod, null, comObject, new object[] { MeasureDictID }));
            }

            /// <summary>
            /// Count and item follow the same count-then-index pattern as the bounds pair.
            /// </summary>
            public int GetMeasureDictGPTSCount(int MeasureDictID)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetMeasureDictGPTSCount", BindingFlags.InvokeMethod, null, comObject, new object[] { MeasureDictID }));
            }

            public double GetMeasureDictGPTSItem(int MeasureDictID, int ItemIndex)
            {
                return Conversions.ToDouble(comType.InvokeMember("GetMeasureDictGPTSItem", BindingFlags.InvokeMethod, null, comObject, new object[] { MeasureDictID, ItemIndex }));
            }

            /// <summary>
            /// Also count-then-index, through GetMeasureDictLPTSItem.
            /// </summary>
            public int GetMeasureDictLPTSCount(int MeasureDictID)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetMeasureDictLPTSCount", BindingFlags.InvokeMethod, null, comObject, new object[] { MeasureDictID }));
            }

            public double GetMeasureDictLPTSItem(int MeasureDictID, int ItemIndex)
            {
                return Conversions.ToDouble(comType.InvokeMember("GetMeasureDictLPTSItem", BindingFlags.InvokeMethod, null, comObject, new object[] { MeasureDictID, ItemIndex }));
            }

            /// <summary>
            /// UnitIndex picks one unit entry; the returned int is again a handle.
            /// </summary>
            public int GetMeasureDictPDU(int MeasureDictID, int UnitIndex)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetMeasureDictPDU", BindingFlags.InvokeMethod, null, comObject, new object[] { MeasureDictID, UnitIndex }));
            }

            /// <summary>
            /// DestName is matched by the COM side; the int result identifies the destination.
            /// </summary>
            public int GetNamedDestination(string DestName)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetNamedDestination", BindingFlags.InvokeMethod, null, comObject, new object[] { DestName }));
            }

            /// <summary>
            /// Outline navigation is a chain of handle lookups: GetOutlineID gives a starting ID,
            /// and this, GetPrevOutline and GetParentOutline each take an ID and return the next
            /// one. Callers walking the tree need to stop on whatever end value the COM side
            /// returns, or they will loop.
            /// </summary>
            public int GetNextOutline(int OutlineID)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetNextOutline", BindingFlags.InvokeMethod, null, comObject, new object[] { OutlineID }));
            }

            /// <summary>
            /// Counts objects as the COM side sees them; this can differ from GetMaxObjectNumber
            /// when numbering has gaps.
            /// </summary>
            public int GetObjectCount()
            {
                return Conversions.ToInteger(comType.InvokeMember("GetObjectCount", BindingFlags.InvokeMethod, null, comObject, new object[0]));
            }

            public int GetObjectDecodeError(int ObjectNumber)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetObjectDecodeError", BindingFlags.InvokeMethod, null, comObject, new object[] { ObjectNumber }));
            }

            public byte[] GetObjectToString(int ObjectNumber)
            {
                return (byte[])comType.InvokeMember("GetObjectToVariant", BindingFlags.InvokeMethod, null, comObject, new object[] { ObjectNumber });
            }

            /// <summary>
            /// The cast succeeds only when the COM result is exactly a byte array. A null result
            /// passes through as null, and any other type, such as a string or an object array,
            /// throws InvalidCastException.
            /// </summary>
            public byte[] GetObjectToVariant(int ObjectNumber)
            {
                return (byte[])comType.InvokeMember("GetObjectToVariant", BindingFlags.InvokeMethod, null, comObject, new object[] { ObjectNumber });
            }

            public int GetOpenActionDestination()
            {
                return Conversions.ToInteger(comType.InvokeMember("GetOpenActionDestination", BindingFlags.InvokeMethod, null, comObject, new object[0]));
            }

            /// <summary>
            /// Returns script text as a string; the wrapper does not parse or run it.
            /// </summary>
            public string GetOpenActionJavaScript()
            {
                return Convert.ToString(comType.InvokeMember("GetOpenActionJavaScript", BindingFlags.InvokeMethod, null, comObject, new object[0]));
            }

            /// <summary>
            /// Configurations are addressed by OptionalContentConfigID in the methods below, while
            /// groups come from GetOptionalContentGroupID, which maps a plain index to an ID.
            /// </summary>
            public int GetOptionalContentConfigCount()
            {
                return Conversions.ToInteger(comType.InvokeMember("GetOptionalContentConfigCount", BindingFlags.InvokeMethod, null, comObject, new object[0]));
            }

            public int GetOptionalContentConfigLocked(int OptionalContentConfigID, int OptionalContentGroupID)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetOptionalContentConfigLocked", BindingFlags.InvokeMethod, null, comObject, new object[] { OptionalContentConfigID, OptionalContentGroupID }));
            }

            public int GetOptionalContentConfigOrderCount(int OptionalContentConfigID)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetOptionalContentConfigOrderCount", BindingFlags.InvokeMethod, null, comObject, new object[] { OptionalContentConfigID }));
            }

            /// <summary>
            /// Walk the order list by taking its size from GetOptionalContentConfigOrderCount and
            /// then reading ID, label, level and type for each ItemIndex.
            /// </summary>
            public int GetOptionalContentConfigOrderItemID(int OptionalContentConfigID, int ItemIndex)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetOptionalContentConfigOrderItemID", BindingFlags.InvokeMethod, null, comObject, new object[] { OptionalContentConfigID, ItemIndex }));
            }

            public string GetOptionalContentConfigOrderItemLabel(int OptionalContentConfigID, int ItemIndex)
            {
                return Convert.ToString(comType.InvokeMember("GetOptionalContentConfigOrderItemLabel", BindingFlags.InvokeMethod, null, comObject, new object[] { OptionalContentConfigID, ItemIndex }));
            }

            /// <summary>
            /// The level lets callers rebuild the nested order tree from the flat list of items.
            /// </summary>
            public int GetOptionalContentConfigOrderItemLevel(int OptionalContentConfigID, int ItemIndex)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetOptionalContentConfigOrderItemLevel", BindingFlags.InvokeMethod, null, comObject, new object[] { OptionalContentConfigID, ItemIndex }));
            }

            public int GetOptionalContentConfigOrderItemType(int OptionalContentConfigID, int ItemIndex)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetOptionalContentConfigOrderItemType", BindingFlags.InvokeMethod, null, comObject, new object[] { OptionalContentConfigID, ItemIndex }));
            }

            /// <summary>
            /// Takes both a configuration ID and a group ID, so the state returned is specific to
            /// that pair.
            /// </summary>
            public int GetOptionalContentConfigState(int OptionalContentConfigID, int OptionalContentGroupID)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetOptionalContentConfigState", BindingFlags.InvokeMethod, null, comObject, new object[] { OptionalContentConfigID, OptionalContentGroupID }));
            }

            public int GetOptionalContentGroupID(int Index)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetOptionalContentGroupID", BindingFlags.InvokeMethod, null, comObject, new object[] { Index }));
            }

            public string GetOptionalContentGroupName(int OptionalContentGroupID)
            {
                return Convert.ToString(comType.InvokeMember("GetOptionalContentGroupName", BindingFlags.InvokeMethod, null, comObject, new object[] { OptionalContentGroupID }));
            }

            public int GetOptionalContentGroupPrintable(int OptionalContentGroupID)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetOptionalContentGroupPrintable", BindingFlags.InvokeMethod, null, comObject, new object[] { OptionalContentGroupID }));
            }

            public int GetOptionalContentGroupVisible(int OptionalContentGroupID)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetOptionalContentGroupVisible", BindingFlags.InvokeMethod, null, comObject, new object[] { OptionalContentGroupID }));
            }

            public int GetOrigin()
            {
                return Conversions.ToInteger(comType.InvokeMember("GetOrigin", BindingFlags.InvokeMethod, null, comObject, new object[0]));
            }

            /// <summary>
            /// The outline accessors all take the OutlineID handle from the navigation methods
            /// above, and each one reads a single attribute per COM call.
            /// </summary>
            public int GetOutlineActionID(int OutlineID)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetOutlineActionID", BindingFlags.InvokeMethod, null, comObject, new object[] { OutlineID }));
            }

            /// <summary>
            /// ColorComponent selects one channel per call, so reading a full colour takes one
            /// invocation per component.
            /// </summary>
            public double GetOutlineColor(int OutlineID, int ColorComponent)
            {
                return Conversions.ToDouble(comType.InvokeMember("GetOutlineColor", BindingFlags.InvokeMethod, null, comObject, new object[] { OutlineID, ColorComponent }));
            }

            public int GetOutlineDest(int OutlineID)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetOutlineDest", BindingFlags.InvokeMethod, null, comObject, new object[] { OutlineID }));
            }

            /// <summary>
            /// Index is positional; the returned ID is the handle that the other outline methods
            /// expect.
            /// </summary>
            public int GetOutlineID(int Index)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetOutlineID", BindingFlags.InvokeMethod, null, comObject, new object[] { Index }));
            }

            public string GetOutlineJavaScript(int OutlineID)
            {
                return Convert.ToString(comType.InvokeMember("GetOutlineJavaScript", BindingFlags.InvokeMethod, null, comObject, new object[] { OutlineID }));
            }

            public int GetOutlineObjectNumber(int OutlineID)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetOutlineObjectNumber", BindingFlags.InvokeMethod, null, comObject, new object[] { OutlineID }));
            }

            public string GetOutlineOpenFile(int OutlineID)
            {
                return Convert.ToString(comType.InvokeMember("GetOutlineOpenFile", BindingFlags.InvokeMethod, null, comObject, new object[] { OutlineID }));
            }

            /// <summary>
            /// Returns an integer page number; its meaning when the outline targets a file or web
            /// link instead of a page is defined by the COM side.
            /// </summary>
            public int GetOutlinePage(int OutlineID)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetOutlinePage", BindingFlags.InvokeMethod, null, comObject, new object[] { OutlineID }));
            }

            public int GetOutlineStyle(int OutlineID)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetOutlineStyle", BindingFlags.InvokeMethod, null, comObject, new object[] { OutlineID }));
            }

            public string GetOutlineWebLink(int OutlineID)
            {
                return Convert.ToString(comType.InvokeMember("GetOutlineWebLink", BindingFlags.InvokeMethod, null, comObject, new object[] { OutlineID }));
            }

            /// <summary>
            /// BoxType and Dimension select a single number, so a full rectangle needs one call per
            /// edge or size.
            /// </summary>
            public double GetPageBox(int BoxType, int Dimension)
            {
                return Conversions.ToDouble(comType.InvokeMember("GetPageBox", BindingFlags.InvokeMethod, null, comObject, new object[] { BoxType, Dimension }));
            }

            public string GetPageColorSpaces(int Options)
            {
                return Convert.ToString(comType.InvokeMember("GetPageColorSpaces", BindingFlags.InvokeMethod, null, comObject, new object[] { Options }));
            }

            /// <summary>
            /// Acts on whichever page the COM side currently has selected, since no page argument
            /// is passed. The same byte-array cast rules as GetObjectToVariant apply.
            /// </summary>
            public byte[] GetPageContentToVariant()
            {
                return (byte[])comType.InvokeMember("GetPageContentToVariant", BindingFlags.InvokeMethod, null, comObject, new object[0]);
            }

            /// <summary>
            /// Returns an image-list handle for the GetImageListItem methods at the top.
            /// </summary>
            public int GetPageImageList(int Options)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetPageImageList", BindingFlags.InvokeMethod, null, comObject, new object[] { Options }));
            }

            public string GetPageJavaScript(string ActionType)
            {
                return Convert.ToString(comType.InvokeMember("GetPageJavaScript", BindingFlags.InvokeMethod, null, comObject, new object[] { ActionType }));
            }

            /// <summary>
            /// Pairs with GetPageLGIDictCount: valid DictIndex values come from that count.
            /// </summary>
            public string GetPageLGIDictContent(int DictIndex)
            {
                return Convert.ToString(comType.InvokeMember("GetPageLGIDictContent", BindingFlags.InvokeMethod, null, comObject, new object[] { DictIndex }));
            }

            public int GetPageLGIDictCount()
            {
                return Conversions.ToInteger(comType.InvokeMember("GetPageLGIDictCount", BindingFlags.InvokeMethod, null, comObject, new object[0]));
            }

            /// <summary>
            /// Unlike most page methods, this takes an explicit Page argument rather than using the
            /// current page.
            /// </summary>
            public string GetPageLabel(int Page)
            {
                return Convert.ToString(comType.InvokeMember("GetPageLabel", BindingFlags.InvokeMethod, null, comObject, new object[] { Page }));
            }

            public int GetPageLayout()
            {
                return Conversions.ToInteger(comType.InvokeMember("GetPageLayout", BindingFlags.InvokeMethod, null, comObject, new object[0]));
            }

            public int GetPageMode()
            {
                return Conversions.ToInteger(comType.InvokeMember("GetPageMode", BindingFlags.InvokeMethod, null, comObject, new object[0]));
            }

            /// <summary>
            /// ExtractOptions is forwarded as is; the format of the extracted text depends on it
            /// and is set by the COM side.
            /// </summary>
            public string GetPageText(int ExtractOptions)
            {
                return Convert.ToString(comType.InvokeMember("GetPageText", BindingFlags.InvokeMethod, null, comObject, new object[] { ExtractOptions }));
            }

            public double GetPageUserUnit()
            {
                return Conversions.ToDouble(comType.InvokeMember("GetPageUserUnit", BindingFlags.InvokeMethod, null, comObject, new object[0]));
            }

            /// <summary>
            /// Count-then-index again: pass Index values below this count to GetPageViewPortID.
            /// </summary>
            public int GetPageViewPortCount()
            {
                return Conversions.ToInteger(comType.InvokeMember("GetPageViewPortCount", BindingFlags.InvokeMethod, null, comObject, new object[0]));
            }

            public int GetPageViewPortID(int Index)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetPageViewPortID", BindingFlags.InvokeMethod, null, comObject, new object[] { Index }));
            }

            public int GetParentOutline(int OutlineID)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetParentOutline", BindingFlags.InvokeMethod, null, comObject, new object[] { OutlineID }));
            }

            public int GetPrevOutline(int OutlineID)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetPrevOutline", BindingFlags.InvokeMethod, null, comObject, new object[] { OutlineID }));
            }

            /// <summary>
            /// All five arguments pass through in order; a null or non-byte-array result behaves as
            /// in the other byte-array wrappers.
            /// </summary>
            public byte[] GetPrintPreviewBitmapToVariant(string PrinterName, int PreviewPage, int PrintOptions, int MaxDimension, int PreviewOptions)
            {
                return (byte[])comType.InvokeMember("GetPrintPreviewBitmapToVariant", BindingFlags.InvokeMethod, null, comObject, new object[] { PrinterName, PreviewPage, PrintOptions, MaxDimension, PreviewOptions });
            }

            public string GetPrinterBins(string PrinterName)
            {
                return Convert.ToString(comType.InvokeMember("GetPrinterBins", BindingFlags.InvokeMethod, null, comObject, new object[] { PrinterName }));
            }

            /// <summary>
            /// The returned bytes are the printer settings blob; this wrapper neither interprets
            /// nor validates them.
            /// </summary>
            public byte[] GetPrinterDevModeToVariant(string PrinterName)
            {
                return (byte[])comType.InvokeMember("GetPrinterDevModeToVariant", BindingFlags.InvokeMethod, null, comObject, new object[] { PrinterName });
            }

            public string GetPrinterMediaTypes(string PrinterName)
            {
                return Convert.ToString(comType.InvokeMember("GetPrinterMediaTypes", BindingFlags.InvokeMethod, null, comObject, new object[] { PrinterName }));
            }

            /// <summary>
            /// Compare GetLatestPrinterNames above, which is a separate COM member with its own
            /// result.
            /// </summary>
            public string GetPrinterNames()
            {
                return Convert.ToString(comType.InvokeMember("GetPrinterNames", BindingFlags.InvokeMethod, null, comObject, new object[0]));
            }

            public double GetRenderScale()
            {
                return Conversions.ToDouble(comType.InvokeMember("GetRenderScale", BindingFlags.InvokeMethod, null, comObject, new object[0]));
            }

            /// <summary>
            /// ArrayPosition picks one integer from the signing process's byte range, so reading
            /// the whole range takes one call per position.
            /// </summary>
            public int GetSignProcessByteRange(int SignProcessID, int ArrayPosition)
            {
                return Conversions.ToInteger(comType.InvokeMember("GetSignProcessByteRange", BindingFlags.InvokeMethod, null, comObject, new object[] { SignProcessID, ArrayPosition }));
            }
        }
    }
}
