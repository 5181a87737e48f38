/*
 * Wraps a late-bound object as a set of typed getters on the nested PDFLibrary class. Each method
 * packs its parameters, in declaration order, into an object array and asks comType.InvokeMember
 * to call the member of the same name on comObject. It then converts the returned object to int,
 * double, string, IntPtr or byte array. No method keeps state of its own, so all of them rely on
 * comType and comObject already referring to a usable type and instance; a null comType fails
 * before any call is made. Failures reach the caller, except in GetDocumentMetadata and
 * GetEncryptionFingerprint, which record the first error message in the shared Last_Error field
 * and return an empty string.
 */
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using Microsoft.VisualBasic.Logging;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using System.Drawing.Drawing2D;
using System.IO.Pipes;
using System.Net.Security;
using System.Net.Sockets;
using System.Web;
using System.Windows.Forms;
using System.Windows;
using System.Windows.Controls;
using System;
using CultureInfo = System.Globalization.CultureInfo;
using Console = System.Console;
using Convert = System.Convert;
using DBNull = System.DBNull;
using Environment = System.Environment;
using Math = System.Math;
using Type = System.Type;

namespace EldeRia.EldeRia
{
    internal partial class SelravioPDFNewLib
    {
        private partial class PDFLibrary
        {
            /// <summary>
            /// Dispatches by name with InvokeMethod, a null binder (so the default one is used) and
            /// the boxed ID as the single argument. Convert.ToInt32 turns a null result into 0 and
            /// accepts any IConvertible result. A boxed double 2.5 would come back as 2 and 3.5 as
            /// 4, because the conversion rounds halves to the even neighbour. A boxed string would
            /// be parsed with the current culture.
            /// </summary>
            public int GetCSDictType(int CSDictID) => Convert.ToInt32(comType.InvokeMember(
                "GetCSDictType",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { CSDictID })
            );

            /// <summary>
            /// Convert.ToString maps a null result to an empty string, so a caller cannot tell a
            /// missing value from an empty one here. Any other returned object is formatted with
            /// the current culture.
            /// </summary>
            public string GetCSDictWKT(int CSDictID) => Convert.ToString(comType.InvokeMember(
                "GetCSDictWKT",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { CSDictID })
            );

            /// <summary>
            /// Unlike the other getters in this class, this one unboxes the result instead of
            /// converting it, so its failure behaviour differs from GetCanvasDCEx below.
            /// </summary>
            public IntPtr GetCanvasDC(int CanvasWidth, int CanvasHeight)
            {
                // Width and height are boxed as ints in that order. The returned object is kept
                // untyped so the null case can be checked before unboxing.
                var returnResult = comType.InvokeMember("GetCanvasDC",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null,
                    comObject,
                    new object[] { CanvasWidth, CanvasHeight });
                // A null result yields IntPtr.Zero. Any other result must be exactly a boxed
                // IntPtr, because the cast unboxes and does not convert; a boxed int or long would
                // throw InvalidCastException instead of being widened.
                return returnResult is null ? default : (IntPtr)returnResult;
            }

            /// <summary>
            /// Takes a third int, ReferenceDC, and returns the result through Convert.ToInt32
            /// rather than as an IntPtr. If the call returned a 64-bit value larger than
            /// Int32.MaxValue, the conversion would throw OverflowException instead of truncating
            /// it.
            /// </summary>
            public int GetCanvasDCEx(int CanvasWidth, int CanvasHeight, int ReferenceDC) => Convert.ToInt32(comType.InvokeMember(
                "GetCanvasDCEx",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { CanvasWidth, CanvasHeight, ReferenceDC })
            );

            /// <summary>
            /// The key string is forwarded unchanged, and a null key is simply a null element in
            /// the argument array. The null-to-empty mapping of Convert.ToString applies to the
            /// result.
            /// </summary>
            public string GetCatalogInformation(string Key) => Convert.ToString(comType.InvokeMember(
                "GetCatalogInformation",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Key })
            );

            /// <summary>
            /// Passes an empty argument array because the wrapper takes no parameters. The direct
            /// cast returns null when the call returns null. It throws InvalidCastException if the
            /// result is any other type, such as object[] or int[], because reference casts never
            /// convert element types.
            /// </summary>
            public byte[] GetContentStreamToVariant() => (byte[])comType.InvokeMember("GetContentStreamToVariant",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { });

            /// <summary>
            /// Follows the same shape as GetCatalogInformation: one string key goes in, and the
            /// result is converted with Convert.ToString, so null comes back as an empty string.
            /// </summary>
            public string GetCustomInformation(string Key) => Convert.ToString(comType.InvokeMember(
                "GetCustomInformation",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Key })
            );

            /// <summary>
            /// Location is boxed as an int. Whatever layout the returned string has is defined by
            /// the called member, and this wrapper hands it back without parsing or splitting it.
            /// </summary>
            public string GetCustomKeys(int Location) => Convert.ToString(comType.InvokeMember(
                "GetCustomKeys",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Location })
            );

            /// <summary>
            /// Takes no arguments. The name comes from the called member rather than from any .NET
            /// printing API, and an absent result becomes an empty string.
            /// </summary>
            public string GetDefaultPrinterName() => Convert.ToString(comType.InvokeMember(
                "GetDefaultPrinterName",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { })
            );

            /// <summary>
            /// The three Dest getters share a single DestID argument and differ only in the member
            /// they invoke and the conversion applied to its result. This one formats the result as
            /// a string.
            /// </summary>
            public string GetDestName(int DestID) => Convert.ToString(comType.InvokeMember(
                "GetDestName",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { DestID })
            );

            /// <summary>
            /// Converted with Convert.ToInt32, so a null result reads as 0 instead of raising an
            /// error. Callers cannot separate that from a genuine 0.
            /// </summary>
            public int GetDestPage(int DestID) => Convert.ToInt32(comType.InvokeMember(
                "GetDestPage",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { DestID })
            );

            /// <summary>
            /// Same DestID dispatch as the two getters above, with the result converted to int.
            /// </summary>
            public int GetDestType(int DestID) => Convert.ToInt32(comType.InvokeMember(
                "GetDestType",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { DestID })
            );

            /// <summary>
            /// Wraps the call in a try/catch so a failing call never escapes as an exception. The
            /// caller gets an empty string and must read Last_Error to tell a failure apart from an
            /// empty result.
            /// </summary>
            public string GetDocumentMetadata()
            {
                string returnResult;
                try
                {
                    // Any exception raised by InvokeMember, including one thrown while the invoked
                    // member runs, lands in the catch below. Conversion of a successful result
                    // also happens inside the try.
                    returnResult = Convert.ToString(comType.InvokeMember("GetDocumentMetadata",
                        System.Reflection.BindingFlags.InvokeMethod,
                        null,
                        comObject,
                        new object[] { }));
                }
                catch (Exception e)
                {
                    var ex = e;
                    var errMessage = ex.Message;
                    // Normalises a null Last_Error to an empty string first, so the comparison
                    // below only has to test for emptiness.
                    if (Last_Error is null)
                        Last_Error = "";
                    // Operators.CompareString with textCompare false does a binary comparison. The
                    // message is stored only while Last_Error is empty, so the first error since
                    // the field was last emptied wins. For example, if two calls fail in a row,
                    // the first call's message stays and the second is dropped.
                    if (Operators.CompareString(Last_Error, "", false) == 0)
                        Last_Error = errMessage;
                    // An empty string is the failure result. A successful call that returned null
                    // produces the same value through Convert.ToString.
                    returnResult = "";
                }

                return returnResult;
            }

            /// <summary>
            /// Repeats the error handling of GetDocumentMetadata for a different member. On any
            /// exception it keeps an existing non-empty Last_Error, records the message only when
            /// the field is empty, and returns an empty string.
            /// </summary>
            public string GetEncryptionFingerprint()
            {
                string returnResult;
                try
                {
                    returnResult = Convert.ToString(comType.InvokeMember("GetEncryptionFingerprint",
                        System.Reflection.BindingFlags.InvokeMethod,
                        null,
                        comObject,
                        new object[] { }));
                }
                catch (Exception e)
                {
                    var ex = e;
                    var errMessage = ex.Message;
                    if (Last_Error is null)
                        Last_Error = "";
                    if (Operators.CompareString(Last_Error, "", false) == 0)
                        Last_Error = errMessage;
                    returnResult = "";
                }

                return returnResult;
            }

            /// <summary>
            /// The argument-free font getters pass an empty array. Which font they report on is
            /// decided by the called member, since this wrapper holds nothing that selects one.
            /// </summary>
            public int GetFontEncoding() => Convert.ToInt32(comType.InvokeMember(
                "GetFontEncoding",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { })
            );

            /// <summary>
            /// The flag item ID is the single boxed argument, and the result comes back as a plain
            /// int.
            /// </summary>
            public int GetFontFlags(int FontFlagItemID) => Convert.ToInt32(comType.InvokeMember(
                "GetFontFlags",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { FontFlagItemID })
            );

            /// <summary>
            /// Index is passed straight through with no range check here. Whatever the called
            /// member does with an out-of-range value, including throwing, reaches the caller
            /// unchanged.
            /// </summary>
            public int GetFontID(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetFontID",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            public int GetFontIsEmbedded() => Convert.ToInt32(comType.InvokeMember(
                "GetFontIsEmbedded",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { })
            );

            public int GetFontIsSubsetted() => Convert.ToInt32(comType.InvokeMember(
                "GetFontIsSubsetted",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { })
            );

            /// <summary>
            /// MetricType selects the metric. Every metric is returned through Convert.ToInt32, so
            /// a fractional result would be rounded with halves to even.
            /// </summary>
            public int GetFontMetrics(int MetricType) => Convert.ToInt32(comType.InvokeMember(
                "GetFontMetrics",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { MetricType })
            );

            public int GetFontObjectNumber() => Convert.ToInt32(comType.InvokeMember(
                "GetFontObjectNumber",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { })
            );

            /// <summary>
            /// Index and the trigger event string are boxed in that order. InvokeMember binds these
            /// arguments by position, so their order must match the called member's parameters.
            /// </summary>
            public int GetFormFieldActionID(int Index, string TriggerEvent) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldActionID",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index, TriggerEvent })
            );

            public int GetFormFieldAlignment(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldAlignment",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            public int GetFormFieldAnnotFlags(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldAnnotFlags",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            public double GetFormFieldBackgroundColor(int Index, int ColorComponent) => Convert.ToDouble(comType.InvokeMember(
                "GetFormFieldBackgroundColor",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index, ColorComponent })
            );

            /// <summary>
            /// Returns the colour type as an int through the same single-Index dispatch.
            /// </summary>
            public int GetFormFieldBackgroundColorType(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldBackgroundColorType",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            /// <summary>
            /// Mirrors GetFormFieldBackgroundColor for the border member: one component per call, 0
            /// on a null result.
            /// </summary>
            public double GetFormFieldBorderColor(int Index, int ColorComponent) => Convert.ToDouble(comType.InvokeMember(
                "GetFormFieldBorderColor",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index, ColorComponent })
            );

            public int GetFormFieldBorderColorType(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldBorderColorType",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            /// <summary>
            /// PropKey selects the property, and the result is converted to double whatever the
            /// property is. An integral result such as 3 therefore comes back as 3.0.
            /// </summary>
            public double GetFormFieldBorderProperty(int Index, int PropKey) => Convert.ToDouble(comType.InvokeMember(
                "GetFormFieldBorderProperty",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index, PropKey })
            );

            public int GetFormFieldBorderStyle(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldBorderStyle",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            /// <summary>
            /// Edge picks which bound is returned, so reading a full rectangle takes one call per
            /// edge.
            /// </summary>
            public double GetFormFieldBound(int Index, int Edge) => Convert.ToDouble(comType.InvokeMember(
                "GetFormFieldBound",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index, Edge })
            );

            public string GetFormFieldCaption(int Index) => Convert.ToString(comType.InvokeMember(
                "GetFormFieldCaption",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            /// <summary>
            /// Adds a StringType int after Index; both are boxed in that order.
            /// </summary>
            public string GetFormFieldCaptionEx(int Index, int StringType) => Convert.ToString(comType.InvokeMember(
                "GetFormFieldCaptionEx",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index, StringType })
            );

            public int GetFormFieldCheckStyle(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldCheckStyle",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            public string GetFormFieldChildTitle(int Index) => Convert.ToString(comType.InvokeMember(
                "GetFormFieldChildTitle",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            public int GetFormFieldChoiceType(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldChoiceType",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            /// <summary>
            /// Same component-per-call pattern as the background and border colour getters.
            /// </summary>
            public double GetFormFieldColor(int Index, int ColorComponent) => Convert.ToDouble(comType.InvokeMember(
                "GetFormFieldColor",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index, ColorComponent })
            );

            public int GetFormFieldComb(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldComb",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            public string GetFormFieldDefaultValue(int Index) => Convert.ToString(comType.InvokeMember(
                "GetFormFieldDefaultValue",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            public string GetFormFieldDescription(int Index) => Convert.ToString(comType.InvokeMember(
                "GetFormFieldDescription",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            public int GetFormFieldFlags(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldFlags",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            public string GetFormFieldFontName(int Index) => Convert.ToString(comType.InvokeMember(
                "GetFormFieldFontName",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            /// <summary>
            /// Returns script text as a string. ActionType is forwarded exactly as given, so its
            /// spelling is whatever the called member expects.
            /// </summary>
            public string GetFormFieldJavaScript(int Index, string ActionType) => Convert.ToString(comType.InvokeMember(
                "GetFormFieldJavaScript",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index, ActionType })
            );

            public int GetFormFieldKidCount(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldKidCount",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            /// <summary>
            /// Takes two ints, Index then SubIndex, boxed in that order and bound by position.
            /// </summary>
            public int GetFormFieldKidTempIndex(int Index, int SubIndex) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldKidTempIndex",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index, SubIndex })
            );

            public int GetFormFieldMaxLen(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldMaxLen",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            public int GetFormFieldNoExport(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldNoExport",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            public int GetFormFieldPage(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldPage",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            public int GetFormFieldPrintable(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldPrintable",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            public int GetFormFieldReadOnly(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldReadOnly",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            public int GetFormFieldRequired(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldRequired",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            public string GetFormFieldRichTextString(int Index, string Key) => Convert.ToString(comType.InvokeMember(
                "GetFormFieldRichTextString",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index, Key })
            );

            public int GetFormFieldRotation(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldRotation",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            public int GetFormFieldSubCount(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldSubCount",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            /// <summary>
            /// Like GetFormFieldSubName below, this takes Index and SubIndex and differs only in
            /// the invoked member name.
            /// </summary>
            public string GetFormFieldSubDisplayName(int Index, int SubIndex) => Convert.ToString(comType.InvokeMember(
                "GetFormFieldSubDisplayName",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index, SubIndex })
            );

            public string GetFormFieldSubName(int Index, int SubIndex) => Convert.ToString(comType.InvokeMember(
                "GetFormFieldSubName",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index, SubIndex })
            );

            /// <summary>
            /// Index and ActionType are boxed in that order. A null result becomes an empty string.
            /// </summary>
            public string GetFormFieldSubmitActionString(int Index, string ActionType) => Convert.ToString(comType.InvokeMember(
                "GetFormFieldSubmitActionString",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index, ActionType })
            );

            public int GetFormFieldTabOrder(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldTabOrder",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            public int GetFormFieldTabOrderEx(int Index, int Options) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldTabOrderEx",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index, Options })
            );

            public int GetFormFieldTextFlags(int Index, int ValueKey) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldTextFlags",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index, ValueKey })
            );

            public double GetFormFieldTextSize(int Index) => Convert.ToDouble(comType.InvokeMember(
                "GetFormFieldTextSize",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            public string GetFormFieldTitle(int Index) => Convert.ToString(comType.InvokeMember(
                "GetFormFieldTitle",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            public int GetFormFieldType(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldType",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            public string GetFormFieldValue(int Index) => Convert.ToString(comType.InvokeMember(
                "GetFormFieldValue",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            /// <summary>
            /// Looks a field up by a title string instead of a numeric index. A null Title is
            /// passed as a null argument.
            /// </summary>
            public string GetFormFieldValueByTitle(string Title) => Convert.ToString(comType.InvokeMember(
                "GetFormFieldValueByTitle",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Title })
            );

            public int GetFormFieldVisible(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetFormFieldVisible",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            public string GetFormFieldWebLink(int Index, string ActionType) => Convert.ToString(comType.InvokeMember(
                "GetFormFieldWebLink",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index, ActionType })
            );

            /// <summary>
            /// Takes no arguments and returns the count as an int, with 0 on a null result.
            /// </summary>
            public int GetFormFontCount() => Convert.ToInt32(comType.InvokeMember(
                "GetFormFontCount",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { })
            );

            public string GetFormFontName(int FontIndex) => Convert.ToString(comType.InvokeMember(
                "GetFormFontName",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { FontIndex })
            );

            /// <summary>
            /// PackageName is the single argument, and the script comes back through
            /// Convert.ToString.
            /// </summary>
            public string GetGlobalJavaScript(string PackageName) => Convert.ToString(comType.InvokeMember(
                "GetGlobalJavaScript", 
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { PackageName })
            );

            public double GetHTMLTextHeight(double Width, string HTMLText) => Convert.ToDouble(comType.InvokeMember(
                "GetHTMLTextHeight",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Width, HTMLText })
            );

            /// <summary>
            /// Shares its arguments with GetHTMLTextHeight but converts the result with
            /// Convert.ToInt32. Each of the three HTML measures is a separate call, even for the
            /// same text and width.
            /// </summary>
            public int GetHTMLTextLineCount(double Width, string HTMLText) => Convert.ToInt32(comType.InvokeMember(
                "GetHTMLTextLineCount",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Width, HTMLText })
            );

            /// <summary>
            /// MaxWidth comes first, then the HTML text. The returned width is a double, with 0 on
            /// a null result.
            /// </summary>
            public double GetHTMLTextWidth(double MaxWidth, string HTMLText) => Convert.ToDouble(comType.InvokeMember(
                "GetHTMLTextWidth",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { MaxWidth, HTMLText })
            );

            public int GetImageID(int Index) => Convert.ToInt32(comType.InvokeMember(
                "GetImageID",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { Index })
            );

            public int GetImageListCount(int ImageListID) => Convert.ToInt32(comType.InvokeMember(
                "GetImageListCount",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { ImageListID })
            );

            /// <summary>
            /// Three ints are boxed in the order ImageListID, ImageIndex, Options. As with
            /// GetContentStreamToVariant, the result is cast rather than converted, so null stays
            /// null and a non-byte[] result throws InvalidCastException.
            /// </summary>
            public byte[] GetImageListItemDataToVariant(int ImageListID, int ImageIndex, int Options) => (byte[])comType.InvokeMember(
                "GetImageListItemDataToVariant",
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                comObject,
                new object[] { ImageListID, ImageIndex, Options }
            );
        }
    }
}
