/*
 * Forwards drawing, image, page, outline, measurement, optional-content and rendering settings to
 * a late-bound COM object. Each method packs its arguments, in order, into an object array and
 * calls a COM member by name through comType.InvokeMember on comObject. It then converts whatever
 * comes back with Conversions.ToInteger. comType and comObject belong to the rest of the partial
 * PDFLibrary class and must be set before any of these methods runs, since none of them checks
 * them. Only SetInformation and SetPDFAMode catch failures: they keep the first error message in
 * the shared Last_Error field and return -1 or false, while every other method lets the exception
 * reach its caller.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace EldeRia
{
    namespace EldeRia
    {
        partial class SelravioPDFNewLib
        {
            partial class PDFLibrary
            {
                /// <summary>
                /// Index and Visible go through unchanged as boxed ints. The array order must match
                /// the COM member's parameter order, because InvokeMember binds arguments by
                /// position when no names are given.
                /// </summary>
                public int SetFormFieldVisible(int Index, int Visible)
                {
                    // RuntimeHelpers.GetObjectValue passes a boxed copy if comObject holds a boxed
                    // value type, and the same reference otherwise. Conversions.ToInteger then
                    // turns the returned object into an int: a null result gives 0 and an
                    // unconvertible value throws InvalidCastException.
                    return Conversions.ToInteger(comType.InvokeMember("SetFormFieldVisible", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { Index, Visible }));
                }
                /// <summary>
                /// The file name string is forwarded as is, with no null or path check on this
                /// side; any validation happens in the COM member, and its failure surfaces as an
                /// exception from InvokeMember.
                /// </summary>
                public int SetGDIPlusFileName(string DLLFileName)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetGDIPlusFileName", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { DLLFileName }));
                }
                /// <summary>
                /// OptionID and NewValue are plain ints with no range enforced here, so which
                /// options exist and what values they accept are decided entirely by the COM
                /// member.
                /// </summary>
                public int SetGDIPlusOptions(int OptionID, int NewValue)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetGDIPlusOptions", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { OptionID, NewValue }));
                }
                /// <summary>
                /// This method and the three HTML font setters after it share one shape: the
                /// FontSet string first, then the FontID int, in exactly that order in the argument
                /// array.
                /// </summary>
                public int SetHTMLBoldFont(string FontSet, int FontID)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetHTMLBoldFont", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { FontSet, FontID }));
                }
                public int SetHTMLBoldItalicFont(string FontSet, int FontID)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetHTMLBoldItalicFont", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { FontSet, FontID }));
                }
                public int SetHTMLItalicFont(string FontSet, int FontID)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetHTMLItalicFont", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { FontSet, FontID }));
                }
                public int SetHTMLNormalFont(string FontSet, int FontID)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetHTMLNormalFont", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { FontSet, FontID }));
                }
                /// <summary>
                /// The byte array travels as a single argument; COM interop marshals a managed
                /// byte[] inside a variant as a SAFEARRAY of unsigned bytes, so the whole buffer is
                /// handed over in one call.
                /// </summary>
                public int SetHeaderCommentsFromVariant(byte[] Source)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetHeaderCommentsFromVariant", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { Source }));
                }
                /// <summary>
                /// MaskType is forwarded untouched and the COM member's integer result is returned
                /// without being interpreted or checked.
                /// </summary>
                public int SetImageAsMask(int MaskType)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetImageAsMask", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { MaskType }));
                }
                /// <summary>
                /// The six doubles go across as all three From components first, then the three To
                /// components, matching the parameter list rather than interleaving each channel's
                /// pair.
                /// </summary>
                public int SetImageMask(double FromRed, double FromGreen, double FromBlue, double ToRed, double ToGreen, double ToBlue)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetImageMask", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { FromRed, FromGreen, FromBlue, ToRed, ToGreen, ToBlue }));
                }
                /// <summary>
                /// Same layout as SetImageMask but with four channels: FromC, FromM, FromY, FromK,
                /// then ToC, ToM, ToY, ToK, eight boxed doubles in total.
                /// </summary>
                public int SetImageMaskCMYK(double FromC, double FromM, double FromY, double FromK, double ToC, double ToM, double ToY, double ToK)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetImageMaskCMYK", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { FromC, FromM, FromY, FromK, ToC, ToM, ToY, ToK }));
                }
                /// <summary>
                /// ImageID is passed as a plain int; nothing here checks that it refers to an
                /// existing image.
                /// </summary>
                public int SetImageMaskFromImage(int ImageID)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetImageMaskFromImage", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { ImageID }));
                }
                public int SetImageOptional(int OptionalContentGroupID)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetImageOptional", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { OptionalContentGroupID }));
                }
                /// <summary>
                /// Horizontal, Vertical and Units are three ints passed in that order, with no
                /// conversion between units performed on the managed side.
                /// </summary>
                public int SetImageResolution(int Horizontal, int Vertical, int Units)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetImageResolution", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { Horizontal, Vertical, Units }));
                }
                /// <summary>
                /// Unlike most methods here, a failing call does not throw: the exception is
                /// caught, its message may be stored in Last_Error, and -1 is returned instead.
                /// </summary>
                public int SetInformation(int Key, string NewValue)
                {
                    // Assigned on both the success and the failure path so that the single return
                    // below always has a value.
                    int result;
                    try
                    {
                        result = Conversions.ToInteger(comType.InvokeMember("SetInformation", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { Key, NewValue }));
                    }
                    catch (Exception ex)
                    {
                        // SetProjectError records the exception in the Visual Basic Err object
                        // while the handler runs; ClearProjectError further down resets it, so the
                        // two calls belong together.
                        ProjectData.SetProjectError(ex);
                        Exception ex2 = ex;
                        string s = ex2.Message;
                        // A null Last_Error is turned into an empty string first, so the
                        // comparison below treats a field that was never set the same as one that
                        // is empty.
                        if (Last_Error == null) { Last_Error = ""; }
                        // CompareString with false does a binary comparison, and 0 means
                        // Last_Error is empty. Only the first failure's message is therefore kept.
                        // For example, if Last_Error is null and the call fails with message A, it
                        // becomes A; a later failure with message B leaves it at A until something
                        // resets the field.
                        if (Operators.CompareString(Last_Error, "", false) == 0)
                        {
                            Last_Error = s;
                        }
                        // -1 is the value callers get on failure; a COM member that itself returns
                        // -1 looks the same to the caller, and only Last_Error can tell the two
                        // cases apart.
                        result = -1;
                        ProjectData.ClearProjectError();
                    }
                    return result;
                }
                /// <summary>
                /// Quality is passed as given, without any clamping on this side, so out-of-range
                /// values reach the COM member unchanged.
                /// </summary>
                public int SetJPEGQuality(int Quality)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetJPEGQuality", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { Quality }));
                }
                public int SetJavaScriptMode(int JSMode)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetJavaScriptMode", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { JSMode }));
                }
                /// <summary>
                /// CharPair is a string and Adjustment an int; the wrapper does not check the
                /// string's length or contents.
                /// </summary>
                public int SetKerning(string CharPair, int Adjustment)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetKerning", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { CharPair, Adjustment }));
                }
                public int SetLineCap(int LineCap)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetLineCap", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { LineCap }));
                }
                /// <summary>
                /// Red, Green and Blue are passed as doubles without scaling, so the caller must
                /// already use whatever scale the COM member expects.
                /// </summary>
                public int SetLineColor(double Red, double Green, double Blue)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetLineColor", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { Red, Green, Blue }));
                }
                /// <summary>
                /// Four doubles are sent in C, M, Y, K order, again without any conversion.
                /// </summary>
                public int SetLineColorCMYK(double C, double M, double Y, double K)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetLineColorCMYK", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { C, M, Y, K }));
                }
                /// <summary>
                /// The colour name string comes first and the Tint double second; the name is not
                /// looked up or checked here.
                /// </summary>
                public int SetLineColorSep(string ColorName, double Tint)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetLineColorSep", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { ColorName, Tint }));
                }
                /// <summary>
                /// DashOn and DashOff are two doubles; SetLineDashEx below takes the dash pattern
                /// as one string instead.
                /// </summary>
                public int SetLineDash(double DashOn, double DashOff)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetLineDash", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { DashOn, DashOff }));
                }
                /// <summary>
                /// The whole dash pattern goes over as a single string, and all parsing of it
                /// happens in the COM member.
                /// </summary>
                public int SetLineDashEx(string DashValues)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetLineDashEx", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { DashValues }));
                }
                public int SetLineJoin(int LineJoin)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetLineJoin", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { LineJoin }));
                }
                public int SetLineShader(string ShaderName)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetLineShader", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { ShaderName }));
                }
                public int SetLineWidth(double LineWidth)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetLineWidth", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { LineWidth }));
                }
                /// <summary>
                /// Five arguments: the Index int followed by Red, Green, Blue and Transparency as
                /// doubles, in that order.
                /// </summary>
                public int SetMarkupAnnotStyle(int Index, double Red, double Green, double Blue, double Transparency)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetMarkupAnnotStyle", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { Index, Red, Green, Blue, Transparency }));
                }
                /// <summary>
                /// Every MeasureDict setter takes MeasureDictID as its first argument. The Count
                /// setters pass a NewCount int, and the Item setters pass an ItemIndex and a
                /// double.
                /// </summary>
                public int SetMeasureDictBoundsCount(int MeasureDictID, int NewCount)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetMeasureDictBoundsCount", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { MeasureDictID, NewCount }));
                }
                /// <summary>
                /// ItemIndex is not checked against any count set through
                /// SetMeasureDictBoundsCount, so keeping the index in range is up to the caller and
                /// the COM member.
                /// </summary>
                public int SetMeasureDictBoundsItem(int MeasureDictID, int ItemIndex, double NewValue)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetMeasureDictBoundsItem", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { MeasureDictID, ItemIndex, NewValue }));
                }
                public int SetMeasureDictCoordinateSystem(int MeasureDictID, int CoordinateSystemID)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetMeasureDictCoordinateSystem", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { MeasureDictID, CoordinateSystemID }));
                }
                public int SetMeasureDictGPTSCount(int MeasureDictID, int NewCount)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetMeasureDictGPTSCount", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { MeasureDictID, NewCount }));
                }
                /// <summary>
                /// Same shape as SetMeasureDictBoundsItem: MeasureDictID, then ItemIndex, then the
                /// new double value.
                /// </summary>
                public int SetMeasureDictGPTSItem(int MeasureDictID, int ItemIndex, double NewValue)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetMeasureDictGPTSItem", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { MeasureDictID, ItemIndex, NewValue }));
                }
                public int SetMeasureDictLPTSCount(int MeasureDictID, int NewCount)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetMeasureDictLPTSCount", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { MeasureDictID, NewCount }));
                }
                public int SetMeasureDictLPTSItem(int MeasureDictID, int ItemIndex, double NewValue)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetMeasureDictLPTSItem", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { MeasureDictID, ItemIndex, NewValue }));
                }
                /// <summary>
                /// Three unit ints follow MeasureDictID in linear, area, angular order.
                /// </summary>
                public int SetMeasureDictPDU(int MeasureDictID, int LinearUnit, int AreaUnit, int AngularUnit)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetMeasureDictPDU", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { MeasureDictID, LinearUnit, AreaUnit, AngularUnit }));
                }
                public int SetMeasurementUnits(int MeasurementUnits)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetMeasurementUnits", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { MeasurementUnits }));
                }
                public int SetNeedAppearances(int NewValue)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetNeedAppearances", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { NewValue }));
                }
                /// <summary>
                /// ObjectNumber int plus a byte array that is marshalled as a byte SAFEARRAY inside
                /// a variant.
                /// </summary>
                public int SetObjectFromVariant(int ObjectNumber, byte[] NewValue)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetObjectFromVariant", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { ObjectNumber, NewValue }));
                }
                public int SetObjectFromString(int ObjectNumber, byte[] NewValue)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetObjectFromVariant", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { ObjectNumber, NewValue }));
                }
                /// <summary>
                /// OpenPage and Zoom are both ints; SetOpenActionDestinationFull adds a destination
                /// type and a rectangle.
                /// </summary>
                public int SetOpenActionDestination(int OpenPage, int Zoom)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetOpenActionDestination", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { OpenPage, Zoom }));
                }
                /// <summary>
                /// After OpenPage, Zoom and DestType come four doubles in Left, Top, Right, Bottom
                /// order, the same order used by SetOutlineDestinationFull.
                /// </summary>
                public int SetOpenActionDestinationFull(int OpenPage, int Zoom, int DestType, double Left, double Top, double Right, double Bottom)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetOpenActionDestinationFull", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { OpenPage, Zoom, DestType, Left, Top, Right, Bottom }));
                }
                /// <summary>
                /// The script text is passed verbatim as one string, without any escaping or
                /// validation on the managed side.
                /// </summary>
                public int SetOpenActionJavaScript(string JavaScript)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetOpenActionJavaScript", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { JavaScript }));
                }
                public int SetOpenActionMenu(string MenuItem)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetOpenActionMenu", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { MenuItem }));
                }
                /// <summary>
                /// Both optional-content setters take the config ID, then the group ID, then the
                /// new int value.
                /// </summary>
                public int SetOptionalContentConfigLocked(int OptionalContentConfigID, int OptionalContentGroupID, int NewLocked)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetOptionalContentConfigLocked", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { OptionalContentConfigID, OptionalContentGroupID, NewLocked }));
                }
                public int SetOptionalContentConfigState(int OptionalContentConfigID, int OptionalContentGroupID, int NewState)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetOptionalContentConfigState", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { OptionalContentConfigID, OptionalContentGroupID, NewState }));
                }
                public int SetOptionalContentGroupName(int OptionalContentGroupID, string NewGroupName)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetOptionalContentGroupName", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { OptionalContentGroupID, NewGroupName }));
                }
                public int SetOptionalContentGroupPrintable(int OptionalContentGroupID, int Printable)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetOptionalContentGroupPrintable", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { OptionalContentGroupID, Printable }));
                }
                public int SetOptionalContentGroupVisible(int OptionalContentGroupID, int Visible)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetOptionalContentGroupVisible", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { OptionalContentGroupID, Visible }));
                }
                public int SetOrigin(int Origin)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetOrigin", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { Origin }));
                }
                /// <summary>
                /// OutlineID first, then Red, Green, Blue as unscaled doubles.
                /// </summary>
                public int SetOutlineColor(int OutlineID, double Red, double Green, double Blue)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetOutlineColor", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { OutlineID, Red, Green, Blue }));
                }
                /// <summary>
                /// DestPosition is a double, while DestPage stays an int.
                /// </summary>
                public int SetOutlineDestination(int OutlineID, int DestPage, double DestPosition)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetOutlineDestination", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { OutlineID, DestPage, DestPosition }));
                }
                public int SetOutlineDestinationFull(int OutlineID, int DestPage, int Zoom, int DestType, double Left, double Top, double Right, double Bottom)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetOutlineDestinationFull", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { OutlineID, DestPage, Zoom, DestType, Left, Top, Right, Bottom }));
                }
                /// <summary>
                /// Ten arguments: OutlineID, FileName, OpenPage, Zoom, DestType, four point
                /// doubles, and NewWindow last. A change in order shifts every later argument,
                /// because binding is positional.
                /// </summary>
                public int SetOutlineRemoteDestination(int OutlineID, string FileName, int OpenPage, int Zoom, int DestType, double PntLeft, double PntTop, double PntRight, double PntBottom, int NewWindow)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetOutlineRemoteDestination", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { OutlineID, FileName, OpenPage, Zoom, DestType, PntLeft, PntTop, PntRight, PntBottom, NewWindow }));
                }
                /// <summary>
                /// Returns a bool instead of the raw code: only a COM result of exactly 1 becomes
                /// true. For example, 1 gives true, while 0, 2 or -1 all give false, as does any
                /// exception.
                /// </summary>
                public bool SetPDFAMode(int NewMode)
                {
                    bool result;
                    try
                    {
                        // The conversion runs inside the try, so a result that
                        // Conversions.ToInteger cannot convert throws here and also ends up as
                        // false.
                        if (Conversions.ToInteger(comType.InvokeMember("SetPDFAMode", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { NewMode })) == 1)
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Same error handling as SetInformation: the message is stored in
                        // Last_Error only if it is empty, and the Err object is set and then
                        // cleared.
                        ProjectData.SetProjectError(ex);
                        Exception ex2 = ex;
                        string s = ex2.Message;
                        if (Last_Error == null) { Last_Error = ""; }
                        if (Operators.CompareString(Last_Error, "", false) == 0)
                        {
                            Last_Error = s;
                        }
                        // False here cannot be told apart from a non-1 result on success; only a
                        // newly filled Last_Error, and only if it was empty beforehand, shows that
                        // the call failed.
                        result = false;
                        ProjectData.ClearProjectError();
                    }
                    return result;
                }
                /// <summary>
                /// Unlike the destination setters, the box is given as Left, Top, Width, Height
                /// rather than four edge coordinates.
                /// </summary>
                public int SetPageBox(int BoxType, double Left, double Top, double Width, double Height)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetPageBox", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { BoxType, Left, Top, Width, Height }));
                }
                /// <summary>
                /// The new content is a byte array passed as one argument, marshalled as a byte
                /// SAFEARRAY.
                /// </summary>
                public int SetPageContentFromVariant(byte[] NewValue)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetPageContentFromVariant", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { NewValue }));
                }
                /// <summary>
                /// Width and height are doubles, passed in that order.
                /// </summary>
                public int SetPageDimensions(double NewPageWidth, double NewPageHeight)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetPageDimensions", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { NewPageWidth, NewPageHeight }));
                }
                public int SetPageLayout(int NewPageLayout)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetPageLayout", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { NewPageLayout }));
                }
                public int SetPageMode(int NewPageMode)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetPageMode", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { NewPageMode }));
                }
                /// <summary>
                /// PaperName is a string passed as is; whether it is recognised is decided by the
                /// COM member.
                /// </summary>
                public int SetPageSize(string PaperName)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetPageSize", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { PaperName }));
                }
                /// <summary>
                /// The member takes no arguments, so an empty object array is passed and
                /// InvokeMember looks for a method with no parameters.
                /// </summary>
                public int SetPageThumbnail()
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetPageThumbnail", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { }));
                }
                /// <summary>
                /// CS, Isolate and Knockout are three ints sent in that order.
                /// </summary>
                public int SetPageTransparencyGroup(int CS, int Isolate, int Knockout)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetPageTransparencyGroup", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { CS, Isolate, Knockout }));
                }
                /// <summary>
                /// UserUnit is a double, passed without any range check here.
                /// </summary>
                public int SetPageUserUnit(double UserUnit)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetPageUserUnit", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { UserUnit }));
                }
                public int SetPrecision(int NewPrecision)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetPrecision", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { NewPrecision }));
                }
                /// <summary>
                /// Like the other byte[] setters, the buffer goes over as a single byte SAFEARRAY
                /// argument.
                /// </summary>
                public int SetPrinterDevModeFromVariant(byte[] Source)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetPrinterDevModeFromVariant", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { Source }));
                }
                public int SetRenderCropType(int NewCropType)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetRenderCropType", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { NewCropType }));
                }
                public int SetRenderDCErasePage(int NewErasePage)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetRenderDCErasePage", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { NewErasePage }));
                }
                /// <summary>
                /// The X offset comes before the Y offset, both as ints.
                /// </summary>
                public int SetRenderDCOffset(int NewOffsetX, int NewOffsetY)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetRenderDCOffset", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { NewOffsetX, NewOffsetY }));
                }
                public int SetRenderOptions(int OptionID, int NewValue)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetRenderOptions", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { OptionID, NewValue }));
                }
                /// <summary>
                /// NewScale is a double, unlike the integer offsets and options just above, and is
                /// passed without any rounding.
                /// </summary>
                public int SetRenderScale(double NewScale)
                {
                    return Conversions.ToInteger(comType.InvokeMember("SetRenderScale", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[] { NewScale }));
                }
            }
        }
    }
}
