using System;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace EldeRia.EldeRia
{
    internal partial class SelravioPDFNewLib
    {
        private partial class PDFLibrary
        {
            /// <summary>
            /// Sends the seven arguments by position in the order listed. Reordering either the
            /// parameter list or the array compiles cleanly but passes an X value where the callee
            /// reads a Y value.
            /// </summary>
            public int DASetPageBox(int FileHandle, int PageRef, int BoxIndex, double X1, double Y1, double X2, double Y2)
            {
                // The result is held in a local named after the method. Its 0 start value is never
                // returned, because the conversion below either assigns a value or throws and
                // leaves the method.
                int DASetPageBox = 0;
                // Boxing keeps each declared type, so FileHandle, PageRef and BoxIndex arrive as
                // Int32 and the four coordinates as Double. That is exactly what the late-bound
                // callee receives.
                object[] args = new object[] { FileHandle, PageRef, BoxIndex, X1, Y1, X2, Y2 };
                // InvokeMethod with a null binder calls the member named by the string on
                // comObject. GetObjectValue passes a reference-type target through unchanged. A
                // misspelt name or a wrong argument count fails here with an exception, not with a
                // return code.
                var value = comType.InvokeMember("DASetPageBox", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                // Conversions.ToInteger follows VB CInt rules. Nothing gives 0, and a Double is
                // rounded to even, so 2.5 gives 2 and 3.5 gives 4. A numeric string is parsed, and
                // a value outside the Int32 range throws OverflowException.
                DASetPageBox = Conversions.ToInteger(value);
                return DASetPageBox;
            }
            /// <summary>
            /// Same forwarding shape as DASetPageBox, with two Int32 arguments. The returned code
            /// is passed back after the integer conversion and is not interpreted here.
            /// </summary>
            public int DASetPageLayout(int FileHandle, int NewPageLayout)
            {
                int DASetPageLayout = 0;
                object[] args = new object[] { FileHandle, NewPageLayout };
                var value = comType.InvokeMember("DASetPageLayout", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DASetPageLayout = Conversions.ToInteger(value);
                return DASetPageLayout;
            }
            public int DASetPageMode(int FileHandle, int NewPageMode)
            {
                int DASetPageMode = 0;
                // NewPageMode is forwarded without any range check, so an unknown value is only
                // rejected, if at all, by the callee.
                object[] args = new object[] { FileHandle, NewPageMode };
                var value = comType.InvokeMember("DASetPageMode", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DASetPageMode = Conversions.ToInteger(value);
                return DASetPageMode;
            }
            /// <summary>
            /// PntWidth and PntHeight are boxed as Double and sent after FileHandle and PageRef. No
            /// validation happens in the wrapper, so zero or negative sizes reach the callee as
            /// given.
            /// </summary>
            public int DASetPageSize(int FileHandle, int PageRef, double PntWidth, double PntHeight)
            {
                int DASetPageSize = 0;
                object[] args = new object[] { FileHandle, PageRef, PntWidth, PntHeight };
                var value = comType.InvokeMember("DASetPageSize", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DASetPageSize = Conversions.ToInteger(value);
                return DASetPageSize;
            }
            /// <summary>
            /// Unlike the DASetPage wrappers above, no file handle or page reference is passed,
            /// only the four Double area values. The wrapper therefore does not choose which
            /// document or page they apply to.
            /// </summary>
            public int DASetTextExtractionArea(double Left, double Top, double Width, double Height)
            {
                int DASetTextExtractionArea = 0;
                object[] args = new object[] { Left, Top, Width, Height };
                var value = comType.InvokeMember("DASetTextExtractionArea", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DASetTextExtractionArea = Conversions.ToInteger(value);
                return DASetTextExtractionArea;
            }
            /// <summary>
            /// Both values go as Int32 in OptionID, NewValue order. Swapping them still compiles,
            /// because both have the same type.
            /// </summary>
            public int DASetTextExtractionOptions(int OptionID, int NewValue)
            {
                int DASetTextExtractionOptions = 0;
                object[] args = new object[] { OptionID, NewValue };
                var value = comType.InvokeMember("DASetTextExtractionOptions", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DASetTextExtractionOptions = Conversions.ToInteger(value);
                return DASetTextExtractionOptions;
            }
            /// <summary>
            /// Options is sent first as Int32, followed by the two Double factors in Horizontal,
            /// Vertical order.
            /// </summary>
            public int DASetTextExtractionScaling(int Options, double Horizontal, double Vertical)
            {
                int DASetTextExtractionScaling = 0;
                object[] args = new object[] { Options, Horizontal, Vertical };
                var value = comType.InvokeMember("DASetTextExtractionScaling", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DASetTextExtractionScaling = Conversions.ToInteger(value);
                return DASetTextExtractionScaling;
            }
            /// <summary>
            /// Calls a parameterless member with an empty argument array. Any exception from the
            /// call or from the conversion is caught and turned into a -1 return, so callers should
            /// test for -1 and then read Last_Error for the reason.
            /// </summary>
            public int Decrypt()
            {
                int Decrypt = 0;
                try
                {
                    var value = comType.InvokeMember("Decrypt", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]);
                    Decrypt = Conversions.ToInteger(value);
                }
                catch (Exception ex)
                {
                    // Sets the VB Err object for the duration of the handler. ClearProjectError at
                    // the end resets it, so Err is clear again once the method returns.
                    ProjectData.SetProjectError(ex);
                    Exception e = ex;
                    string str = e.Message;
                    // Turns a null Last_Error into an empty string so the comparison below always
                    // compares two strings.
                    if (Last_Error == null)
                    {
                        Last_Error = "";
                    }
                    // Binary comparison against the empty string means the message is stored only
                    // when no earlier error is pending. With errors "A" then "B" and no reset in
                    // between, Last_Error stays "A".
                    if (Operators.CompareString(Last_Error, "", false) == 0)
                    {
                        Last_Error = str;
                    }
                    // -1 is the only failure signal returned. The message itself is available only
                    // through Last_Error.
                    Decrypt = -1;
                    ProjectData.ClearProjectError();
                }
                return Decrypt;
            }
            /// <summary>
            /// Pie and DrawOptions are Int32 values passed through untouched, and Radius and both
            /// angles are forwarded without any range check.
            /// </summary>
            public int DrawArc(double XPos, double YPos, double Radius, double StartAngle, double EndAngle, int Pie, int DrawOptions)
            {
                int DrawArc = 0;
                object[] args = new object[] { XPos, YPos, Radius, StartAngle, EndAngle, Pie, DrawOptions };
                var value = comType.InvokeMember("DrawArc", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawArc = Conversions.ToInteger(value);
                return DrawArc;
            }
            /// <summary>
            /// Text is stored in the array as a reference, so a null Text is forwarded as null, not
            /// as an empty string. Barcode and Options follow as Int32.
            /// </summary>
            public int DrawBarcode(double Left, double Top, double Width, double Height, string Text, int Barcode, int Options)
            {
                int DrawBarcode = 0;
                object[] args = new object[] { Left, Top, Width, Height, Text, Barcode, Options };
                var value = comType.InvokeMember("DrawBarcode", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawBarcode = Conversions.ToInteger(value);
                return DrawBarcode;
            }
            /// <summary>
            /// Four Double rectangle values and an Int32 option are sent in the listed order.
            /// Negative widths or heights are not checked here.
            /// </summary>
            public int DrawBox(double Left, double Top, double Width, double Height, int DrawOptions)
            {
                int DrawBox = 0;
                object[] args = new object[] { Left, Top, Width, Height, DrawOptions };
                var value = comType.InvokeMember("DrawBox", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawBox = Conversions.ToInteger(value);
                return DrawBox;
            }
            /// <summary>
            /// CaptureID is sent first, ahead of the rectangle, and this wrapper does not check
            /// that it is valid.
            /// </summary>
            public int DrawCapturedPage(int CaptureID, double Left, double Top, double Width, double Height)
            {
                int DrawCapturedPage = 0;
                object[] args = new object[] { CaptureID, Left, Top, Width, Height };
                var value = comType.InvokeMember("DrawCapturedPage", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawCapturedPage = Conversions.ToInteger(value);
                return DrawCapturedPage;
            }
            /// <summary>
            /// The six Double values M11, M12, M21, M22, MDX, MDY follow CaptureID in this fixed
            /// order. Every Matrix wrapper in this class ends its argument list with the same six
            /// values in the same order.
            /// </summary>
            public int DrawCapturedPageMatrix(int CaptureID, double M11, double M12, double M21, double M22, double MDX, double MDY)
            {
                int DrawCapturedPageMatrix = 0;
                object[] args = new object[] { CaptureID, M11, M12, M21, M22, MDX, MDY };
                var value = comType.InvokeMember("DrawCapturedPageMatrix", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawCapturedPageMatrix = Conversions.ToInteger(value);
                return DrawCapturedPageMatrix;
            }
            /// <summary>
            /// Forwards a centre, a radius and DrawOptions. A zero or negative Radius is passed on
            /// unchanged.
            /// </summary>
            public int DrawCircle(double XPos, double YPos, double Radius, int DrawOptions)
            {
                int DrawCircle = 0;
                object[] args = new object[] { XPos, YPos, Radius, DrawOptions };
                var value = comType.InvokeMember("DrawCircle", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawCircle = Conversions.ToInteger(value);
                return DrawCircle;
            }
            /// <summary>
            /// The argument list mixes types: three Doubles, a string, then three Int32 values.
            /// Late binding checks nothing at compile time, so changing a parameter type here
            /// changes what the callee receives with no build error.
            /// </summary>
            public int DrawDataMatrixSymbol(double Left, double Top, double ModuleSize, string Text, int Encoding, int SymbolSize, int Options)
            {
                int DrawDataMatrixSymbol = 0;
                object[] args = new object[] { Left, Top, ModuleSize, Text, Encoding, SymbolSize, Options };
                var value = comType.InvokeMember("DrawDataMatrixSymbol", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawDataMatrixSymbol = Conversions.ToInteger(value);
                return DrawDataMatrixSymbol;
            }
            /// <summary>
            /// Same argument shape as DrawBox, but the first two values are named XPos and YPos
            /// rather than Left and Top. The wrapper forwards them by position without converting.
            /// </summary>
            public int DrawEllipse(double XPos, double YPos, double Width, double Height, int DrawOptions)
            {
                int DrawEllipse = 0;
                object[] args = new object[] { XPos, YPos, Width, Height, DrawOptions };
                var value = comType.InvokeMember("DrawEllipse", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawEllipse = Conversions.ToInteger(value);
                return DrawEllipse;
            }
            /// <summary>
            /// Combines the DrawEllipse arguments with the StartAngle, EndAngle and Pie arguments
            /// of DrawArc, in that order, then DrawOptions.
            /// </summary>
            public int DrawEllipticArc(double XPos, double YPos, double Width, double Height, double StartAngle, double EndAngle, int Pie, int DrawOptions)
            {
                int DrawEllipticArc = 0;
                object[] args = new object[] { XPos, YPos, Width, Height, StartAngle, EndAngle, Pie, DrawOptions };
                var value = comType.InvokeMember("DrawEllipticArc", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawEllipticArc = Conversions.ToInteger(value);
                return DrawEllipticArc;
            }
            /// <summary>
            /// HTMLText is forwarded exactly as given. The wrapper does no escaping or parsing.
            /// </summary>
            public int DrawHTMLText(double Left, double Top, double Width, string HTMLText)
            {
                int DrawHTMLText = 0;
                object[] args = new object[] { Left, Top, Width, HTMLText };
                var value = comType.InvokeMember("DrawHTMLText", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawHTMLText = Conversions.ToInteger(value);
                return DrawHTMLText;
            }
            /// <summary>
            /// Returns a string rather than a status code. Convert.ToString turns a null result
            /// into an empty string and formats a non-string result with the current culture, so a
            /// null return and an empty one look the same to callers.
            /// </summary>
            public string DrawHTMLTextBox(double Left, double Top, double Width, double Height, string HTMLText)
            {
                string DrawHTMLTextBox = null;
                object[] args = new object[] { Left, Top, Width, Height, HTMLText };
                var value = comType.InvokeMember("DrawHTMLTextBox", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawHTMLTextBox = Convert.ToString(RuntimeHelpers.GetObjectValue(value));
                return DrawHTMLTextBox;
            }
            /// <summary>
            /// No Left or Top value is passed. Only Width, Height and HTMLText come before the six
            /// matrix values.
            /// </summary>
            public string DrawHTMLTextBoxMatrix(double Width, double Height, string HTMLText, double M11, double M12, double M21, double M22, double MDX, double MDY)
            {
                string DrawHTMLTextBoxMatrix = null;
                object[] args = new object[] { Width, Height, HTMLText, M11, M12, M21, M22, MDX, MDY };
                var value = comType.InvokeMember("DrawHTMLTextBoxMatrix", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawHTMLTextBoxMatrix = Convert.ToString(RuntimeHelpers.GetObjectValue(value));
                return DrawHTMLTextBoxMatrix;
            }
            /// <summary>
            /// Drops Height compared with the box version. The method returns an Int32 converted
            /// with ToInteger rather than a string.
            /// </summary>
            public int DrawHTMLTextMatrix(double Width, string HTMLText, double M11, double M12, double M21, double M22, double MDX, double MDY)
            {
                int DrawHTMLTextMatrix = 0;
                object[] args = new object[] { Width, HTMLText, M11, M12, M21, M22, MDX, MDY };
                var value = comType.InvokeMember("DrawHTMLTextMatrix", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawHTMLTextMatrix = Conversions.ToInteger(value);
                return DrawHTMLTextMatrix;
            }
            /// <summary>
            /// Only the target rectangle is sent; this wrapper does not pass which image is drawn.
            /// </summary>
            public int DrawImage(double Left, double Top, double Width, double Height)
            {
                int DrawImage = 0;
                object[] args = new object[] { Left, Top, Width, Height };
                var value = comType.InvokeMember("DrawImage", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawImage = Conversions.ToInteger(value);
                return DrawImage;
            }
            /// <summary>
            /// Only the six matrix values are sent, with no rectangle, unlike DrawImage.
            /// </summary>
            public int DrawImageMatrix(double M11, double M12, double M21, double M22, double MDX, double MDY)
            {
                int DrawImageMatrix = 0;
                object[] args = new object[] { M11, M12, M21, M22, MDX, MDY };
                var value = comType.InvokeMember("DrawImageMatrix", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawImageMatrix = Conversions.ToInteger(value);
                return DrawImageMatrix;
            }
            /// <summary>
            /// Sends eight arguments: six Doubles, the BarcodeData string, then Options.
            /// BarcodeData is forwarded without any length or character check.
            /// </summary>
            public int DrawIntelligentMailBarcode(double Left, double Top, double BarWidth, double FullBarHeight, double TrackerHeight, double SpaceWidth, string BarcodeData, int Options)
            {
                int DrawIntelligentMailBarcode = 0;
                object[] args = new object[] { Left, Top, BarWidth, FullBarHeight, TrackerHeight, SpaceWidth, BarcodeData, Options };
                var value = comType.InvokeMember("DrawIntelligentMailBarcode", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawIntelligentMailBarcode = Conversions.ToInteger(value);
                return DrawIntelligentMailBarcode;
            }
            /// <summary>
            /// The two end points are sent as Start X, Start Y, End X, End Y. Equal start and end
            /// points are passed through as given.
            /// </summary>
            public int DrawLine(double StartX, double StartY, double EndX, double EndY)
            {
                int DrawLine = 0;
                object[] args = new object[] { StartX, StartY, EndX, EndY };
                var value = comType.InvokeMember("DrawLine", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawLine = Conversions.ToInteger(value);
                return DrawLine;
            }
            /// <summary>
            /// Delimiter comes before Text in the array. Swapping the two strings compiles cleanly
            /// but sends the text as the delimiter.
            /// </summary>
            public int DrawMultiLineText(double XPos, double YPos, string Delimiter, string Text)
            {
                int DrawMultiLineText = 0;
                object[] args = new object[] { XPos, YPos, Delimiter, Text };
                var value = comType.InvokeMember("DrawMultiLineText", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawMultiLineText = Conversions.ToInteger(value);
                return DrawMultiLineText;
            }
            public int DrawPDF417Symbol(double Left, double Top, string Text, int Options)
            {
                int DrawPDF417Symbol = 0;
                object[] args = new object[] { Left, Top, Text, Options };
                var value = comType.InvokeMember("DrawPDF417Symbol", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawPDF417Symbol = Conversions.ToInteger(value);
                return DrawPDF417Symbol;
            }
            /// <summary>
            /// The Ex form adds FixedColumns, FixedRows and ErrorLevel as Int32, then ModuleSize
            /// and HeightWidthRatio as Double, after the four arguments of DrawPDF417Symbol.
            /// </summary>
            public int DrawPDF417SymbolEx(double Left, double Top, string Text, int Options, int FixedColumns, int FixedRows, int ErrorLevel, double ModuleSize, double HeightWidthRatio)
            {
                int DrawPDF417SymbolEx = 0;
                object[] args = new object[] { Left, Top, Text, Options, FixedColumns, FixedRows, ErrorLevel, ModuleSize, HeightWidthRatio };
                var value = comType.InvokeMember("DrawPDF417SymbolEx", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawPDF417SymbolEx = Conversions.ToInteger(value);
                return DrawPDF417SymbolEx;
            }
            /// <summary>
            /// Sends one Int32 argument. The path itself is not an argument of this wrapper.
            /// </summary>
            public int DrawPath(int PathOptions)
            {
                int DrawPath = 0;
                object[] args = new object[] { PathOptions };
                var value = comType.InvokeMember("DrawPath", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawPath = Conversions.ToInteger(value);
                return DrawPath;
            }
            /// <summary>
            /// Identical to DrawPath except for the member name invoked. PathOptions is passed the
            /// same way.
            /// </summary>
            public int DrawPathEvenOdd(int PathOptions)
            {
                int DrawPathEvenOdd = 0;
                object[] args = new object[] { PathOptions };
                var value = comType.InvokeMember("DrawPathEvenOdd", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawPathEvenOdd = Conversions.ToInteger(value);
                return DrawPathEvenOdd;
            }
            /// <summary>
            /// PSRef is forwarded unchecked as a single Int32.
            /// </summary>
            public int DrawPostScriptXObject(int PSRef)
            {
                int DrawPostScriptXObject = 0;
                object[] args = new object[] { PSRef };
                var value = comType.InvokeMember("DrawPostScriptXObject", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawPostScriptXObject = Conversions.ToInteger(value);
                return DrawPostScriptXObject;
            }
            /// <summary>
            /// This wrapper has a parameter named Bottom where DrawCapturedPage has Top, plus a
            /// trailing Angle. All values are forwarded by position without any conversion between
            /// the two.
            /// </summary>
            public int DrawRotatedCapturedPage(int CaptureID, double Left, double Bottom, double Width, double Height, double Angle)
            {
                int DrawRotatedCapturedPage = 0;
                object[] args = new object[] { CaptureID, Left, Bottom, Width, Height, Angle };
                var value = comType.InvokeMember("DrawRotatedCapturedPage", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawRotatedCapturedPage = Conversions.ToInteger(value);
                return DrawRotatedCapturedPage;
            }
            /// <summary>
            /// Like DrawRotatedCapturedPage but with no CaptureID. Angle is the last Double sent.
            /// </summary>
            public int DrawRotatedImage(double Left, double Bottom, double Width, double Height, double Angle)
            {
                int DrawRotatedImage = 0;
                object[] args = new object[] { Left, Bottom, Width, Height, Angle };
                var value = comType.InvokeMember("DrawRotatedImage", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawRotatedImage = Conversions.ToInteger(value);
                return DrawRotatedImage;
            }
            /// <summary>
            /// Angle is placed between the position and Delimiter, so the argument order differs
            /// from DrawMultiLineText by that one inserted value.
            /// </summary>
            public int DrawRotatedMultiLineText(double XPos, double YPos, double Angle, string Delimiter, string Text)
            {
                int DrawRotatedMultiLineText = 0;
                object[] args = new object[] { XPos, YPos, Angle, Delimiter, Text };
                var value = comType.InvokeMember("DrawRotatedMultiLineText", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawRotatedMultiLineText = Conversions.ToInteger(value);
                return DrawRotatedMultiLineText;
            }
            public int DrawRotatedText(double XPos, double YPos, double Angle, string Text)
            {
                int DrawRotatedText = 0;
                object[] args = new object[] { XPos, YPos, Angle, Text };
                var value = comType.InvokeMember("DrawRotatedText", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawRotatedText = Conversions.ToInteger(value);
                return DrawRotatedText;
            }
            /// <summary>
            /// Options is the final Int32 argument. Text is sent as given, including null.
            /// </summary>
            public int DrawRotatedTextBox(double Left, double Top, double Width, double Height, double Angle, string Text, int Options)
            {
                int DrawRotatedTextBox = 0;
                object[] args = new object[] { Left, Top, Width, Height, Angle, Text, Options };
                var value = comType.InvokeMember("DrawRotatedTextBox", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawRotatedTextBox = Conversions.ToInteger(value);
                return DrawRotatedTextBox;
            }
            /// <summary>
            /// Border and Radius are boxed as Int32 here, while DrawRoundedBox sends Radius as
            /// Double. The callee receives whichever type the parameter declares.
            /// </summary>
            public int DrawRotatedTextBoxEx(double Left, double Top, double Width, double Height, double Angle, string Text, int Options, int Border, int Radius, int DrawOptions)
            {
                int DrawRotatedTextBoxEx = 0;
                object[] args = new object[] { Left, Top, Width, Height, Angle, Text, Options, Border, Radius, DrawOptions };
                var value = comType.InvokeMember("DrawRotatedTextBoxEx", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawRotatedTextBoxEx = Conversions.ToInteger(value);
                return DrawRotatedTextBoxEx;
            }
            /// <summary>
            /// Radius is the fifth argument, as a Double, followed by DrawOptions.
            /// </summary>
            public int DrawRoundedBox(double Left, double Top, double Width, double Height, double Radius, int DrawOptions)
            {
                int DrawRoundedBox = 0;
                object[] args = new object[] { Left, Top, Width, Height, Radius, DrawOptions };
                var value = comType.InvokeMember("DrawRoundedBox", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawRoundedBox = Conversions.ToInteger(value);
                return DrawRoundedBox;
            }
            /// <summary>
            /// Inserts Angle between Radius and DrawOptions and names the second value Bottom
            /// rather than Top. All values are forwarded positionally.
            /// </summary>
            public int DrawRoundedRotatedBox(double Left, double Bottom, double Width, double Height, double Radius, double Angle, int DrawOptions)
            {
                int DrawRoundedRotatedBox = 0;
                object[] args = new object[] { Left, Bottom, Width, Height, Radius, Angle, DrawOptions };
                var value = comType.InvokeMember("DrawRoundedRotatedBox", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawRoundedRotatedBox = Conversions.ToInteger(value);
                return DrawRoundedRotatedBox;
            }
            /// <summary>
            /// Only a position and one Scale factor are sent. A zero or negative Scale is not
            /// rejected here.
            /// </summary>
            public int DrawScaledImage(double Left, double Top, double Scale)
            {
                int DrawScaledImage = 0;
                object[] args = new object[] { Left, Top, Scale };
                var value = comType.InvokeMember("DrawScaledImage", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawScaledImage = Conversions.ToInteger(value);
                return DrawScaledImage;
            }
            /// <summary>
            /// Spacing is a Double placed between the position and Text.
            /// </summary>
            public int DrawSpacedText(double XPos, double YPos, double Spacing, string Text)
            {
                int DrawSpacedText = 0;
                object[] args = new object[] { XPos, YPos, Spacing, Text };
                var value = comType.InvokeMember("DrawSpacedText", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawSpacedText = Conversions.ToInteger(value);
                return DrawSpacedText;
            }
            public double DrawTableRows(int TableID, double Left, double Top, double Height, int FirstRow, int LastRow)
            {
                double DrawTableRows = 0;
                object[] args = new object[] { TableID, Left, Top, Height, FirstRow, LastRow };
                var value = comType.InvokeMember("DrawTableRows", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawTableRows = Conversions.ToDouble(value);
                return DrawTableRows;
            }
            /// <summary>
            /// The smallest text wrapper, taking a position and a string. Its Int32 status uses the
            /// same CInt rounding as the others.
            /// </summary>
            public int DrawText(double XPos, double YPos, string Text)
            {
                int DrawText = 0;
                object[] args = new object[] { XPos, YPos, Text };
                var value = comType.InvokeMember("DrawText", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawText = Conversions.ToInteger(value);
                return DrawText;
            }
            /// <summary>
            /// Radius and Angle are Doubles placed before Text. DrawOptions comes last as Int32.
            /// </summary>
            public int DrawTextArc(double XPos, double YPos, double Radius, double Angle, string Text, int DrawOptions)
            {
                int DrawTextArc = 0;
                object[] args = new object[] { XPos, YPos, Radius, Angle, Text, DrawOptions };
                var value = comType.InvokeMember("DrawTextArc", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawTextArc = Conversions.ToInteger(value);
                return DrawTextArc;
            }
            /// <summary>
            /// Options follows Text as the last argument, which differs from the Ex and rotated
            /// variants that place Angle before Text.
            /// </summary>
            public int DrawTextBox(double Left, double Top, double Width, double Height, string Text, int Options)
            {
                int DrawTextBox = 0;
                object[] args = new object[] { Left, Top, Width, Height, Text, Options };
                var value = comType.InvokeMember("DrawTextBox", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawTextBox = Conversions.ToInteger(value);
                return DrawTextBox;
            }
            /// <summary>
            /// Like DrawTextBox without Left and Top, followed by the six matrix values.
            /// </summary>
            public int DrawTextBoxMatrix(double Width, double Height, string Text, int Options, double M11, double M12, double M21, double M22, double MDX, double MDY)
            {
                int DrawTextBoxMatrix = 0;
                object[] args = new object[] { Width, Height, Text, Options, M11, M12, M21, M22, MDX, MDY };
                var value = comType.InvokeMember("DrawTextBoxMatrix", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawTextBoxMatrix = Conversions.ToInteger(value);
                return DrawTextBoxMatrix;
            }
            /// <summary>
            /// Width is the third argument, ahead of Text. No minimum width is enforced in the
            /// wrapper.
            /// </summary>
            public int DrawWrappedText(double XPos, double YPos, double Width, string Text)
            {
                int DrawWrappedText = 0;
                object[] args = new object[] { XPos, YPos, Width, Text };
                var value = comType.InvokeMember("DrawWrappedText", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                DrawWrappedText = Conversions.ToInteger(value);
                return DrawWrappedText;
            }
            /// <summary>
            /// Parameterless and not wrapped in try/catch, unlike Decrypt, so a failure surfaces as
            /// an exception rather than -1.
            /// </summary>
            public int EditableContentStream()
            {
                int EditableContentStream = 0;
                var value = comType.InvokeMember("EditableContentStream", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]);
                EditableContentStream = Conversions.ToInteger(value);
                return EditableContentStream;
            }
            /// <summary>
            /// Uses the same trap-and-record handler as Decrypt: any exception gives -1, and
            /// Last_Error is set only if it was empty.
            /// </summary>
            public int EncryptionAlgorithm()
            {
                int EncryptionAlgorithm = 0;
                try
                {
                    var value = comType.InvokeMember("EncryptionAlgorithm", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]);
                    EncryptionAlgorithm = Conversions.ToInteger(value);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception e = ex;
                    string str = e.Message;
                    if (Last_Error == null)
                    {
                        Last_Error = "";
                    }
                    if (Operators.CompareString(Last_Error, "", false) == 0)
                    {
                        Last_Error = str;
                    }
                    EncryptionAlgorithm = -1;
                    ProjectData.ClearProjectError();
                }
                return EncryptionAlgorithm;
            }
            /// <summary>
            /// Text blocks of the selected page; the list ID is read with GetTextBlockCount/Text/Bound.
            /// </summary>
            public int ExtractPageTextBlocks(int ExtractOptions)
            {
                // Written as one expression but works like the other wrappers: one Int32 argument,
                // a late-bound call, integer conversion and no exception handling.
                return Conversions.ToInteger(comType.InvokeMember("ExtractPageTextBlocks", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { ExtractOptions }));
            }

            /// <summary>
            /// Index of the form field with that title, 0 when there is none.
            /// </summary>
            public int FindFormFieldByTitle(string Title)
            {
                // Title is forwarded as given, null included. An exception from the call is not
                // caught.
                return Conversions.ToInteger(comType.InvokeMember("FindFormFieldByTitle", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { Title }));
            }

            /// <summary>
            /// Index, ActionType and Link are sent in that order. ActionType is a free string here,
            /// so an unrecognised value is only rejected, if at all, by the callee.
            /// </summary>
            public int FormFieldWebLinkAction(int Index, string ActionType, string Link)
            {
                int FormFieldWebLinkAction = 0;
                object[] args = new object[] { Index, ActionType, Link };
                var value = comType.InvokeMember("FormFieldWebLinkAction", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                FormFieldWebLinkAction = Conversions.ToInteger(value);
                return FormFieldWebLinkAction;
            }
            /// <summary>
            /// Returns an Int32 converted with ToInteger for the given ActionID. An invalid
            /// ActionID is not checked here.
            /// </summary>
            public int GetActionDest(int ActionID)
            {
                int GetActionDest = 0;
                object[] args = new object[] { ActionID };
                var value = comType.InvokeMember("GetActionDest", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                GetActionDest = Conversions.ToInteger(value);
                return GetActionDest;
            }
            /// <summary>
            /// The string result comes back through Convert.ToString, so a null from the call
            /// becomes an empty string.
            /// </summary>
            public string GetActionType(int ActionID)
            {
                string GetActionType = null;
                object[] args = new object[] { ActionID };
                var value = comType.InvokeMember("GetActionType", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                GetActionType = Convert.ToString(RuntimeHelpers.GetObjectValue(value));
                return GetActionType;
            }
            /// <summary>
            /// Same conversion as GetActionType, applied to a different member name.
            /// </summary>
            public string GetActionURL(int ActionID)
            {
                string GetActionURL = null;
                object[] args = new object[] { ActionID };
                var value = comType.InvokeMember("GetActionURL", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                GetActionURL = Convert.ToString(RuntimeHelpers.GetObjectValue(value));
                return GetActionURL;
            }
            /// <summary>
            /// Both AnalysisID and AnalysisItem are Int32. A non-string result is formatted with
            /// the current culture before it is returned.
            /// </summary>
            public string GetAnalysisInfo(int AnalysisID, int AnalysisItem)
            {
                string GetAnalysisInfo = null;
                object[] args = new object[] { AnalysisID, AnalysisItem };
                var value = comType.InvokeMember("GetAnalysisInfo", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                GetAnalysisInfo = Convert.ToString(RuntimeHelpers.GetObjectValue(value));
                return GetAnalysisInfo;
            }
            public int GetAnnotActionID(int Index)
            {
                int GetAnnotActionID = 0;
                object[] args = new object[] { Index };
                var value = comType.InvokeMember("GetAnnotActionID", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                GetAnnotActionID = Conversions.ToInteger(value);
                return GetAnnotActionID;
            }
            /// <summary>
            /// Takes the same (Index, Tag) pair as GetAnnotIntProperty and GetAnnotStrProperty;
            /// only the conversion differs. Reading a tag through the wrong typed getter gives a
            /// converted value or an InvalidCastException, not a compile error.
            /// </summary>
            public double GetAnnotDblProperty(int Index, int Tag)
            {
                double GetAnnotDblProperty = 0;
                object[] args = new object[] { Index, Tag };
                var value = comType.InvokeMember("GetAnnotDblProperty", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                GetAnnotDblProperty = Conversions.ToDouble(value);
                return GetAnnotDblProperty;
            }
            public int GetAnnotDest(int Index)
            {
                int GetAnnotDest = 0;
                object[] args = new object[] { Index };
                var value = comType.InvokeMember("GetAnnotDest", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                GetAnnotDest = Conversions.ToInteger(value);
                return GetAnnotDest;
            }
            /// <summary>
            /// Options is sent after Index. The name comes back through Convert.ToString, so a
            /// missing result reads as an empty string.
            /// </summary>
            public string GetAnnotEmbeddedFileName(int Index, int Options)
            {
                string GetAnnotEmbeddedFileName = null;
                object[] args = new object[] { Index, Options };
                var value = comType.InvokeMember("GetAnnotEmbeddedFileName", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                GetAnnotEmbeddedFileName = Convert.ToString(RuntimeHelpers.GetObjectValue(value));
                return GetAnnotEmbeddedFileName;
            }
            /// <summary>
            /// FileName is the last argument and is passed unchanged. The wrapper does not check or
            /// create the path.
            /// </summary>
            public int GetAnnotEmbeddedFileToFile(int Index, int Options, string FileName)
            {
                int GetAnnotEmbeddedFileToFile = 0;
                object[] args = new object[] { Index, Options, FileName };
                var value = comType.InvokeMember("GetAnnotEmbeddedFileToFile", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                GetAnnotEmbeddedFileToFile = Conversions.ToInteger(value);
                return GetAnnotEmbeddedFileToFile;
            }
            public int GetAnnotIntProperty(int Index, int Tag)
            {
                int GetAnnotIntProperty = 0;
                object[] args = new object[] { Index, Tag };
                var value = comType.InvokeMember("GetAnnotIntProperty", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                GetAnnotIntProperty = Conversions.ToInteger(value);
                return GetAnnotIntProperty;
            }
            /// <summary>
            /// Returns the count as Int32. A null result from the call would become 0 through
            /// ToInteger.
            /// </summary>
            public int GetAnnotQuadCount(int Index)
            {
                int GetAnnotQuadCount = 0;
                object[] args = new object[] { Index };
                var value = comType.InvokeMember("GetAnnotQuadCount", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                GetAnnotQuadCount = Conversions.ToInteger(value);
                return GetAnnotQuadCount;
            }
            /// <summary>
            /// Each call returns a single Double for one QuadNumber and PointNumber pair, so
            /// reading several points takes one call per point.
            /// </summary>
            public double GetAnnotQuadPoints(int Index, int QuadNumber, int PointNumber)
            {
                double GetAnnotQuadPoints = 0;
                object[] args = new object[] { Index, QuadNumber, PointNumber };
                var value = comType.InvokeMember("GetAnnotQuadPoints", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                GetAnnotQuadPoints = Conversions.ToDouble(value);
                return GetAnnotQuadPoints;
            }
            /// <summary>
            /// Mirrors GetAnnotEmbeddedFileToFile: Index, Options, then the output file name,
            /// returning an Int32 status.
            /// </summary>
            public int GetAnnotSoundToFile(int Index, int Options, string SoundFileName)
            {
                int GetAnnotSoundToFile = 0;
                object[] args = new object[] { Index, Options, SoundFileName };
                var value = comType.InvokeMember("GetAnnotSoundToFile", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                GetAnnotSoundToFile = Conversions.ToInteger(value);
                return GetAnnotSoundToFile;
            }
            /// <summary>
            /// A string counterpart of GetAnnotIntProperty. A null result is returned as an empty
            /// string.
            /// </summary>
            public string GetAnnotStrProperty(int Index, int Tag)
            {
                string GetAnnotStrProperty = null;
                object[] args = new object[] { Index, Tag };
                var value = comType.InvokeMember("GetAnnotStrProperty", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                GetAnnotStrProperty = Convert.ToString(RuntimeHelpers.GetObjectValue(value));
                return GetAnnotStrProperty;
            }
            public double GetBarcodeWidth(double NominalWidth, string Text, int Barcode)
            {
                double GetBarcodeWidth = 0;
                object[] args = new object[] { NominalWidth, Text, Barcode };
                var value = comType.InvokeMember("GetBarcodeWidth", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                GetBarcodeWidth = Conversions.ToDouble(value);
                return GetBarcodeWidth;
            }
            /// <summary>
            /// A parameterless string getter with no exception handling. A null result becomes an
            /// empty string.
            /// </summary>
            public string GetBaseURL()
            {
                string GetBaseURL = null;
                var value = comType.InvokeMember("GetBaseURL", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]);
                GetBaseURL = Convert.ToString(RuntimeHelpers.GetObjectValue(value));
                return GetBaseURL;
            }
            /// <summary>
            /// Converted with ToInteger like the status wrappers, so a non-integral result would be
            /// rounded to even rather than truncated.
            /// </summary>
            public int GetCSDictEPSG(int CSDictID)
            {
                int GetCSDictEPSG = 0;
                object[] args = new object[] { CSDictID };
                var value = comType.InvokeMember("GetCSDictEPSG", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), args);
                GetCSDictEPSG = Conversions.ToInteger(value);
                return GetCSDictEPSG;
            }
        }
    }
}
