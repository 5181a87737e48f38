/*
 * Forwards graphics-state, document-setting and form-field changes to an object held in
 * `comObject`, invoking each target member by name through reflection on `comType`. Every method
 * has the same shape. It packs its parameters, in declaration order, into an object array. It
 * invokes the member whose name matches its own. It converts whatever comes back to an int with
 * `Conversions.ToInteger`. No state is kept here beyond the two fields shared by all methods, so
 * call order and any checking of indexes, colors or names is left entirely to the target.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Microsoft.VisualBasic.CompilerServices;

namespace EldeRia.EldeRia
{
	internal partial class SelravioPDFNewLib
	{
		private partial class PDFLibrary
		{
			/// <summary>
			/// The member name is matched only at run time, so a misspelled name or a wrong
			/// argument count compiles cleanly and fails only when called, as a reflection
			/// exception. `BlendMode` is boxed as an Int32 and reaches the target unchanged.
			/// </summary>
			public int SetBlendMode(int BlendMode)
			{
				// `GetObjectValue` hands over the same reference for a reference-type target, or a
				// boxed copy for a value type. The null binder selects the default binder, and the
				// trailing null is the culture argument. `ToInteger` turns a null result into 0
				// and rounds a Double result half-to-even, so 2.5 becomes 2.
				return Conversions.ToInteger(this.comType.InvokeMember("SetBlendMode", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					BlendMode
				}, null));
			}

			/// <summary>
			/// The string is passed through as given, null included. No length or content check
			/// happens on this side.
			/// </summary>
			public int SetBreakString(string NewBreakString)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetBreakString", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					NewBreakString
				}, null));
			}

			/// <summary>
			/// The two ints are positional: `CSDictID` must come first and `NewEPSG` second.
			/// Swapping them would silently send the dictionary ID as the code.
			/// </summary>
			public int SetCSDictEPSG(int CSDictID, int NewEPSG)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetCSDictEPSG", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					CSDictID,
					NewEPSG
				}, null));
			}

			public int SetCSDictType(int CSDictID, int NewDictType)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetCSDictType", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					CSDictID,
					NewDictType
				}, null));
			}

			/// <summary>
			/// `NewWKT` travels as one string argument after `CSDictID`. Its text is not parsed or
			/// validated here.
			/// </summary>
			public int SetCSDictWKT(int CSDictID, string NewWKT)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetCSDictWKT", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					CSDictID,
					NewWKT
				}, null));
			}

			/// <summary>
			/// The file name is forwarded without any existence, path or extension check. Any
			/// failure shows up only in the returned int or as an exception from the invocation.
			/// </summary>
			public int SetCairoFileName(string FileName)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetCairoFileName", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					FileName
				}, null));
			}

			public int SetCapturedPageOptional(int CaptureID, int OptionalContentGroupID)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetCapturedPageOptional", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					CaptureID,
					OptionalContentGroupID
				}, null));
			}

			/// <summary>
			/// The four ints go out in the order `CaptureID`, `CS`, `Isolate`, `Knockout`. Callers
			/// depend on that order, since every element is an Int32 and a mix-up would not be
			/// caught.
			/// </summary>
			public int SetCapturedPageTransparencyGroup(int CaptureID, int CS, int Isolate, int Knockout)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetCapturedPageTransparencyGroup", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					CaptureID,
					CS,
					Isolate,
					Knockout
				}, null));
			}

			/// <summary>
			/// `Key` and `NewValue` are sent as two separate string arguments in that order. The
			/// returned int is passed back uninterpreted.
			/// </summary>
			public int SetCatalogInformation(string Key, string NewValue)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetCatalogInformation", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Key,
					NewValue
				}, null));
			}

			/// <summary>
			/// For example, `SetCharWidth(65, 600)` builds the argument array {65, 600} and returns
			/// the target's reply converted to int.
			/// </summary>
			public int SetCharWidth(int CharCode, int NewWidth)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetCharWidth", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					CharCode,
					NewWidth
				}, null));
			}

			/// <summary>
			/// This uses the overload without binder or culture parameters and an empty argument
			/// array. The target member must therefore accept zero arguments, or the call fails at
			/// run time.
			/// </summary>
			public int SetClippingPath()
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetClippingPath", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[0]));
			}

			/// <summary>
			/// Same zero-argument invocation as `SetClippingPath`, differing only in the member
			/// name sent to the target.
			/// </summary>
			public int SetClippingPathEvenOdd()
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetClippingPathEvenOdd", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[0]));
			}

			public int SetCompatibility(int CompatibilityItem, int CompatibilityMode)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetCompatibility", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					CompatibilityItem,
					CompatibilityMode
				}, null));
			}

			/// <summary>
			/// The byte array sits as a single element of the argument array. The target receives
			/// one array argument holding the caller's reference rather than one argument per byte.
			/// </summary>
			public int SetContentStreamFromVariant(byte[] NewValue)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetContentStreamFromVariant", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					NewValue
				}, null));
			}

			public int SetContentStreamOptional(int OptionalContentGroupID)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetContentStreamOptional", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					OptionalContentGroupID
				}, null));
			}

			/// <summary>
			/// The doubles are boxed as Double in the order `Left`, `Top`, `Width`, `Height`. For
			/// instance (0, 792, 612, 792) is sent exactly as written, with no unit conversion or
			/// sign check here.
			/// </summary>
			public int SetCropBox(double Left, double Top, double Width, double Height)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetCropBox", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Left,
					Top,
					Width,
					Height
				}, null));
			}

			public int SetCustomInformation(string Key, string NewValue)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetCustomInformation", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Key,
					NewValue
				}, null));
			}

			/// <summary>
			/// `DashPattern` is a string and `DashPhase` a Double, sent in that order. The pattern
			/// text is not parsed on this side.
			/// </summary>
			public int SetCustomLineDash(string DashPattern, double DashPhase)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetCustomLineDash", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					DashPattern,
					DashPhase
				}, null));
			}

			public int SetDPLRFileName(string FileName)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetDPLRFileName", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					FileName
				}, null));
			}

			public int SetDecodeMode(int NewDecodeMode)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetDecodeMode", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					NewDecodeMode
				}, null));
			}

			/// <summary>
			/// `Tint` is forwarded without clamping, so an out-of-range value is whatever the
			/// target makes of it.
			/// </summary>
			public int SetFillColorSep(string ColorName, double Tint)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFillColorSep", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					ColorName,
					Tint
				}, null));
			}

			/// <summary>
			/// Fill shader and fill tiling pattern are both selected by a name string. Neither
			/// method checks that the name was defined earlier.
			/// </summary>
			public int SetFillShader(string ShaderName)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFillShader", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					ShaderName
				}, null));
			}

			public int SetFillTilingPattern(string PatternName)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFillTilingPattern", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					PatternName
				}, null));
			}

			public int SetFindImagesMode(int NewFindImagesMode)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFindImagesMode", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					NewFindImagesMode
				}, null));
			}

			/// <summary>
			/// Inside this method the simple name `Encoding` resolves to the int parameter, not to
			/// `System.Text.Encoding`. It is boxed and sent as an Int32.
			/// </summary>
			public int SetFontEncoding(int Encoding)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFontEncoding", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Encoding
				}, null));
			}

			/// <summary>
			/// Eight int flags are passed strictly in parameter order, from `Fixed` to `ForceBold`.
			/// Reordering arguments at a call site would switch the wrong flags without any error.
			/// </summary>
			public int SetFontFlags(int Fixed, int Serif, int Symbolic, int Script, int Italic, int AllCap, int SmallCap, int ForceBold)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFontFlags", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Fixed,
					Serif,
					Symbolic,
					Script,
					Italic,
					AllCap,
					SmallCap,
					ForceBold
				}, null));
			}

			/// <summary>
			/// The form-field setters all send `Index` first, followed by their own values. The
			/// index is not compared with any field count here, so range handling lies with the
			/// target.
			/// </summary>
			public int SetFormFieldAlignment(int Index, int Alignment)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldAlignment", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					Alignment
				}, null));
			}

			public int SetFormFieldAnnotFlags(int Index, int NewFlags)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldAnnotFlags", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					NewFlags
				}, null));
			}

			/// <summary>
			/// For example, `SetFormFieldBackgroundColor(3, 1.0, 0.5, 0.0)` sends {3, 1.0, 0.5,
			/// 0.0}. The component values are not validated on this side.
			/// </summary>
			public int SetFormFieldBackgroundColor(int Index, double Red, double Green, double Blue)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldBackgroundColor", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					Red,
					Green,
					Blue
				}, null));
			}

			/// <summary>
			/// Four Double components follow the index in the order C, M, Y, K.
			/// </summary>
			public int SetFormFieldBackgroundColorCMYK(int Index, double C, double M, double Y, double K)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldBackgroundColorCMYK", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					C,
					M,
					Y,
					K
				}, null));
			}

			public int SetFormFieldBackgroundColorGray(int Index, double Gray)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldBackgroundColorGray", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					Gray
				}, null));
			}

			/// <summary>
			/// The separation variant sends the index, the color name string and the tint as three
			/// arguments.
			/// </summary>
			public int SetFormFieldBackgroundColorSep(int Index, string ColorName, double Tint)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldBackgroundColorSep", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					ColorName,
					Tint
				}, null));
			}

			/// <summary>
			/// The border color setters mirror the background color ones argument for argument and
			/// differ only in the target member name.
			/// </summary>
			public int SetFormFieldBorderColor(int Index, double Red, double Green, double Blue)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldBorderColor", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					Red,
					Green,
					Blue
				}, null));
			}

			public int SetFormFieldBorderColorCMYK(int Index, double C, double M, double Y, double K)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldBorderColorCMYK", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					C,
					M,
					Y,
					K
				}, null));
			}

			public int SetFormFieldBorderColorGray(int Index, double Gray)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldBorderColorGray", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					Gray
				}, null));
			}

			public int SetFormFieldBorderColorSep(int Index, string ColorName, double Tint)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldBorderColorSep", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					ColorName,
					Tint
				}, null));
			}

			/// <summary>
			/// `Width`, `DashOn` and `DashOff` go out as Doubles while `Style` stays an Int32. The
			/// five-element order must match the target's parameters exactly.
			/// </summary>
			public int SetFormFieldBorderStyle(int Index, double Width, int Style, double DashOn, double DashOff)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldBorderStyle", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					Width,
					Style,
					DashOn,
					DashOff
				}, null));
			}

			/// <summary>
			/// The bounds are sent as one index plus four Doubles in the order `Left`, `Top`,
			/// `Width`, `Height`, mirroring `SetCropBox` after the index.
			/// </summary>
			public int SetFormFieldBounds(int Index, double Left, double Top, double Width, double Height)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldBounds", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					Left,
					Top,
					Width,
					Height
				}, null));
			}

			/// <summary>
			/// `Order` is forwarded as given. Duplicates or gaps among fields are not detected
			/// here.
			/// </summary>
			public int SetFormFieldCalcOrder(int Index, int Order)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldCalcOrder", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					Order
				}, null));
			}

			public int SetFormFieldCaption(int Index, string NewCaption)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldCaption", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					NewCaption
				}, null));
			}

			/// <summary>
			/// Three ints are sent: the field index, the check style, then the position.
			/// </summary>
			public int SetFormFieldCheckStyle(int Index, int CheckStyle, int Position)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldCheckStyle", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					CheckStyle,
					Position
				}, null));
			}

			public int SetFormFieldChildTitle(int Index, string NewTitle)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldChildTitle", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					NewTitle
				}, null));
			}

			/// <summary>
			/// `SubIndex` selects an entry within the field. `SubName` and `DisplayName` follow as
			/// two strings in that order.
			/// </summary>
			public int SetFormFieldChoiceSub(int Index, int SubIndex, string SubName, string DisplayName)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldChoiceSub", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					SubIndex,
					SubName,
					DisplayName
				}, null));
			}

			public int SetFormFieldChoiceType(int Index, int ChoiceType)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldChoiceType", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					ChoiceType
				}, null));
			}

			public int SetFormFieldColor(int Index, double Red, double Green, double Blue)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldColor", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					Red,
					Green,
					Blue
				}, null));
			}

			public int SetFormFieldColorCMYK(int Index, double C, double M, double Y, double K)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldColorCMYK", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					C,
					M,
					Y,
					K
				}, null));
			}

			public int SetFormFieldColorSep(int Index, string ColorName, double Tint)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldColorSep", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					ColorName,
					Tint
				}, null));
			}

			public int SetFormFieldComb(int Index, int Comb)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldComb", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					Comb
				}, null));
			}

			/// <summary>
			/// The default value always travels as a string, whatever kind of field `Index` refers
			/// to.
			/// </summary>
			public int SetFormFieldDefaultValue(int Index, string NewDefaultValue)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldDefaultValue", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					NewDefaultValue
				}, null));
			}

			public int SetFormFieldDescription(int Index, string NewDescription)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldDescription", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					NewDescription
				}, null));
			}

			public int SetFormFieldFlags(int Index, int NewFlags)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldFlags", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					NewFlags
				}, null));
			}

			/// <summary>
			/// This selects the font by `FontIndex`, while `SetFormFieldStandardFont` sends a
			/// `StandardFontID` to a different member. The two ints are not interchangeable.
			/// </summary>
			public int SetFormFieldFont(int Index, int FontIndex)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldFont", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					FontIndex
				}, null));
			}

			public int SetFormFieldHighlightMode(int Index, int NewMode)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldHighlightMode", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					NewMode
				}, null));
			}

			/// <summary>
			/// `CaptureID` is sent as a plain int after the index and icon type. Whether it refers
			/// to an existing capture is not checked here.
			/// </summary>
			public int SetFormFieldIcon(int Index, int IconType, int CaptureID)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldIcon", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					IconType,
					CaptureID
				}, null));
			}

			/// <summary>
			/// Six ints go out in the order `Index`, `Placement`, `Scale`, `ScaleType`,
			/// `HorizontalShift`, `VerticalShift`.
			/// </summary>
			public int SetFormFieldIconStyle(int Index, int Placement, int Scale, int ScaleType, int HorizontalShift, int VerticalShift)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldIconStyle", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					Placement,
					Scale,
					ScaleType,
					HorizontalShift,
					VerticalShift
				}, null));
			}

			/// <summary>
			/// `NewMaxLen` is forwarded as given, including zero or negative values.
			/// </summary>
			public int SetFormFieldMaxLen(int Index, int NewMaxLen)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldMaxLen", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					NewMaxLen
				}, null));
			}

			public int SetFormFieldNoExport(int Index, int NoExport)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldNoExport", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					NoExport
				}, null));
			}

			public int SetFormFieldOptional(int Index, int OptionalContentGroupID)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldOptional", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					OptionalContentGroupID
				}, null));
			}

			public int SetFormFieldPage(int Index, int NewPage)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldPage", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					NewPage
				}, null));
			}

			public int SetFormFieldPrintable(int Index, int Printable)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldPrintable", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					Printable
				}, null));
			}

			/// <summary>
			/// The parameter is named `iReadOnly`, but it is sent positionally, so only its place
			/// as the second argument matters to the target.
			/// </summary>
			public int SetFormFieldReadOnly(int Index, int iReadOnly)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldReadOnly", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					iReadOnly
				}, null));
			}

			public int SetFormFieldRequired(int Index, int Required)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldRequired", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					Required
				}, null));
			}

			public int SetFormFieldResetAction(int Index, string ActionType)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldResetAction", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					ActionType
				}, null));
			}

			/// <summary>
			/// `Key` and `NewValue` follow the index as two strings, giving three arguments in
			/// total.
			/// </summary>
			public int SetFormFieldRichTextString(int Index, string Key, string NewValue)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldRichTextString", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					Key,
					NewValue
				}, null));
			}

			/// <summary>
			/// `Angle` is an int passed without normalisation, so 450 reaches the target as 450.
			/// </summary>
			public int SetFormFieldRotation(int Index, int Angle)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldRotation", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					Angle
				}, null));
			}

			/// <summary>
			/// `ImageID` and `Options` follow the index as ints.
			/// </summary>
			public int SetFormFieldSignatureImage(int Index, int ImageID, int Options)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldSignatureImage", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					ImageID,
					Options
				}, null));
			}

			public int SetFormFieldStandardFont(int Index, int StandardFontID)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldStandardFont", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					StandardFontID
				}, null));
			}

			/// <summary>
			/// `Link` is forwarded as an unchecked string after `ActionType`.
			/// </summary>
			public int SetFormFieldSubmitAction(int Index, string ActionType, string Link)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldSubmitAction", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					ActionType,
					Link
				}, null));
			}

			/// <summary>
			/// This extends the three-argument submit call with a fourth int, `Flags`, and invokes
			/// the separate `SetFormFieldSubmitActionEx` member.
			/// </summary>
			public int SetFormFieldSubmitActionEx(int Index, string ActionType, string Link, int Flags)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldSubmitActionEx", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					ActionType,
					Link,
					Flags
				}, null));
			}

			/// <summary>
			/// Tab order uses the same index-then-int shape as calc order but a different target
			/// member.
			/// </summary>
			public int SetFormFieldTabOrder(int Index, int Order)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldTabOrder", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					Order
				}, null));
			}

			/// <summary>
			/// Five int flags follow the index in the order `Multiline`, `Password`, `FileSelect`,
			/// `DoNotSpellCheck`, `DoNotScroll`. Nothing here ensures they are consistent with one
			/// another.
			/// </summary>
			public int SetFormFieldTextFlags(int Index, int Multiline, int Password, int FileSelect, int DoNotSpellCheck, int DoNotScroll)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldTextFlags", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					Multiline,
					Password,
					FileSelect,
					DoNotSpellCheck,
					DoNotScroll
				}, null));
			}

			/// <summary>
			/// `NewTextSize` is boxed as a Double, so a fractional size such as 10.5 is sent
			/// intact.
			/// </summary>
			public int SetFormFieldTextSize(int Index, double NewTextSize)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldTextSize", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					NewTextSize
				}, null));
			}

			/// <summary>
			/// `SetFormFieldTitle` sends the index and the new title, while
			/// `SetFormFieldChildTitle` sends the same pair to a different member.
			/// </summary>
			public int SetFormFieldTitle(int Index, string NewTitle)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldTitle", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Index,
					NewTitle
				}, null));
			}

			/// <summary>
			/// Unlike the other form-field setters, this one finds the field by its `Title` string
			/// instead of an index. The lookup and any handling of an unknown or duplicate title
			/// happen in the target.
			/// </summary>
			public int SetFormFieldValueByTitle(string Title, string NewValue)
			{
				return Conversions.ToInteger(this.comType.InvokeMember("SetFormFieldValueByTitle", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(this.comObject), new object[]
				{
					Title,
					NewValue
				}, null));
			}
		}
	}
}
