/*
 * Forwards setter calls for signing, tables, text drawing, text extraction, viewer preferences and
 * XFA form fields to a COM object, resolving each target method by name at run time. Every wrapper
 * puts its parameters into an object array in declaration order, calls comType.InvokeMember with
 * BindingFlags.InvokeMethod on comObject, and converts the boxed result to int with the Visual
 * Basic Conversions.ToInteger helper. The wrappers keep no state of their own. They share only the
 * comType and comObject fields of the partial class, which must be set before any call. Any effect
 * one call has on a later one lives inside the COM object.
 */
using System;

namespace EldeRia
{
    namespace EldeRia
    {
        partial class SelravioPDFNewLib
        {

            private partial class PDFLibrary
            {
                /// <summary>
                /// Each wrapper below repeats this pattern, so a change to one usually belongs in
                /// all. The string passed to InvokeMember is matched to the COM member at run time,
                /// so a misspelled or renamed method fails only when it is called, never at compile
                /// time. The argument array is positional: element i goes to parameter i of the COM
                /// method, and nothing here matches by name. The null binder uses the default
                /// binder. A null comType or comObject fails with an exception before anything
                /// reaches the COM side.
                /// </summary>
                public int SetScale(double NewScale)
                {
                    // Conversions.ToInteger uses Visual Basic conversion rules rather than a plain
                    // cast. A boxed Int32 1 returns 1, a null result returns 0, a numeric string
                    // "7" returns 7, and a boxed double 2.5 returns 2 because of banker's
                    // rounding. A value outside the Int32 range throws OverflowException, and text
                    // that is not a number throws InvalidCastException.
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetScale", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			NewScale
		}));
                }

                /// <summary>
                /// Every SetSignProcess* wrapper sends SignProcessID as the first array element.
                /// The ID is not looked up or checked here, so an unknown or stale ID goes to the
                /// COM object unchanged. The two strings and the int StorageType follow in order,
                /// so swapping Key and NewValue still compiles because both are strings.
                /// </summary>
                public int SetSignProcessCustomDict(int SignProcessID, string Key, string NewValue, int StorageType)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetSignProcessCustomDict", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			SignProcessID,
			Key,
			NewValue,
			StorageType
		}));
                }

                /// <summary>
                /// The string subfilter goes to a different COM member than the int overload-like
                /// SetSignProcessSubFilter further down. The two are separate names, not overloads,
                /// so each has to be called by its own name.
                /// </summary>
                public int SetSignProcessCustomSubFilter(int SignProcessID, string SubFilterStr)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetSignProcessCustomSubFilter", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			SignProcessID,
			SubFilterStr
		}));
                }

                /// <summary>
                /// SignatureFieldName is forwarded as given, with no trimming, case change or empty
                /// check in this wrapper.
                /// </summary>
                public int SetSignProcessField(int SignProcessID, string SignatureFieldName)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetSignProcessField", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			SignProcessID,
			SignatureFieldName
		}));
                }

                /// <summary>
                /// The four bounds are all doubles and are sent in the order Left, Top, Width,
                /// Height. Passing them in another order still compiles and silently sends
                /// different values. Negative or zero sizes are not rejected here.
                /// </summary>
                public int SetSignProcessFieldBounds(int SignProcessID, double Left, double Top, double Width, double Height)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetSignProcessFieldBounds", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			SignProcessID,
			Left,
			Top,
			Width,
			Height
		}));
                }

                /// <summary>
                /// Only the file name string is passed. This wrapper never opens or checks the
                /// file, and Options is sent as a boxed Int32 without interpretation.
                /// </summary>
                public int SetSignProcessFieldImageFromFile(int SignProcessID, string ImageFileName, int Options)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetSignProcessFieldImageFromFile", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			SignProcessID,
			ImageFileName,
			Options
		}));
                }

                /// <summary>
                /// This is the same call shape as the FromFile variant, but the second element is
                /// the Source string itself rather than a path. The two differ only in the COM
                /// member name they invoke.
                /// </summary>
                public int SetSignProcessFieldImageFromString(int SignProcessID, string Source, int Options)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetSignProcessFieldImageFromString", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			SignProcessID,
			Source,
			Options
		}));
                }

                /// <summary>
                /// SignaturePage is an int sent unchanged. No range check against a page count
                /// happens here.
                /// </summary>
                public int SetSignProcessFieldPage(int SignProcessID, int SignaturePage)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetSignProcessFieldPage", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			SignProcessID,
			SignaturePage
		}));
                }

                /// <summary>
                /// Reason, Location and ContactInfo are three strings sent positionally. Passing
                /// them out of order compiles and sends the values to the wrong parameters.
                /// </summary>
                public int SetSignProcessInfo(int SignProcessID, string Reason, string Location, string ContactInfo)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetSignProcessInfo", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			SignProcessID,
			Reason,
			Location,
			ContactInfo
		}));
                }

                /// <summary>
                /// KeysetID is forwarded unchanged as the second element. Whether it refers to
                /// anything is decided only by the COM object.
                /// </summary>
                public int SetSignProcessKeyset(int SignProcessID, int KeysetID)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetSignProcessKeyset", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			SignProcessID,
			KeysetID
		}));
                }

                /// <summary>
                /// The password travels as a plain string element of the argument array, next to
                /// the file name. The wrapper neither transforms it nor checks it.
                /// </summary>
                public int SetSignProcessPFXFromFile(int SignProcessID, string PFXFileName, string PFXPassword)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetSignProcessPFXFromFile", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			SignProcessID,
			PFXFileName,
			PFXPassword
		}));
                }

                /// <summary>
                /// This is the counterpart of SetSignProcessPFXFromFile with the same three-element
                /// layout. Only the member name differs, and the Source string replaces the path.
                /// </summary>
                public int SetSignProcessPFXFromString(int SignProcessID, string Source, string PFXPassword)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetSignProcessPFXFromString", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			SignProcessID,
			Source,
			PFXPassword
		}));
                }

                /// <summary>
                /// SignatureLength is an int sent as is. Zero or negative values are not filtered
                /// here.
                /// </summary>
                public int SetSignProcessPassthrough(int SignProcessID, int SignatureLength)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetSignProcessPassthrough", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			SignProcessID,
			SignatureLength
		}));
                }

                /// <summary>
                /// The int SubFilter is boxed as Int32. If it were called through the string
                /// variant instead, the argument type would differ and binding would fail or
                /// convert at run time.
                /// </summary>
                public int SetSignProcessSubFilter(int SignProcessID, int SubFilter)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetSignProcessSubFilter", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			SignProcessID,
			SubFilter
		}));
                }

                /// <summary>
                /// Mode is passed as a string, not as a numeric code, so callers must supply text.
                /// </summary>
                public int SetTabOrderMode(string Mode)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTabOrderMode", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			Mode
		}));
                }

                /// <summary>
                /// Every SetTable* wrapper sends TableID first. The color components are doubles
                /// with no clamping here, so a call such as (3, 1, 1.0, 0.5, 0.0) builds the array
                /// {3, 1, 1.0, 0.5, 0.0} exactly as written.
                /// </summary>
                public int SetTableBorderColor(int TableID, int BorderIndex, double Red, double Green, double Blue)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTableBorderColor", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			TableID,
			BorderIndex,
			Red,
			Green,
			Blue
		}));
                }

                /// <summary>
                /// The CMYK variant invokes a separate member name and sends four color doubles
                /// instead of three. A six-element array is built: TableID, BorderIndex, C, M, Y,
                /// K.
                /// </summary>
                public int SetTableBorderColorCMYK(int TableID, int BorderIndex, double C, double M, double Y, double K)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTableBorderColorCMYK", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			TableID,
			BorderIndex,
			C,
			M,
			Y,
			K
		}));
                }

                /// <summary>
                /// NewWidth is a double sent unchanged. A negative width is not rejected before the
                /// call.
                /// </summary>
                public int SetTableBorderWidth(int TableID, int BorderIndex, double NewWidth)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTableBorderWidth", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			TableID,
			BorderIndex,
			NewWidth
		}));
                }

                /// <summary>
                /// The cell-range wrappers order the bounds as FirstRow, FirstColumn, LastRow,
                /// LastColumn, interleaving rows and columns rather than grouping first/last pairs.
                /// Because all four are ints, passing (row, lastRow, col, lastCol) compiles but
                /// sends different values. The bounds are never swapped or checked for First
                /// greater than Last.
                /// </summary>
                public int SetTableCellAlignment(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, int NewCellAlignment)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTableCellAlignment", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			TableID,
			FirstRow,
			FirstColumn,
			LastRow,
			LastColumn,
			NewCellAlignment
		}));
                }

                /// <summary>
                /// This sends eight elements: the table, four range bounds and three RGB doubles.
                /// For example, (5, 1, 1, 2, 3, 1.0, 0.0, 0.0) is forwarded in exactly that order.
                /// </summary>
                public int SetTableCellBackgroundColor(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, double Red, double Green, double Blue)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTableCellBackgroundColor", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			TableID,
			FirstRow,
			FirstColumn,
			LastRow,
			LastColumn,
			Red,
			Green,
			Blue
		}));
                }

                /// <summary>
                /// The CMYK version of the background color sends nine elements, with K as the last
                /// one.
                /// </summary>
                public int SetTableCellBackgroundColorCMYK(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, double C, double M, double Y, double K)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTableCellBackgroundColorCMYK", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			TableID,
			FirstRow,
			FirstColumn,
			LastRow,
			LastColumn,
			C,
			M,
			Y,
			K
		}));
                }

                /// <summary>
                /// BorderIndex comes after the four range bounds here, while the whole-table
                /// SetTableBorderColor takes it right after TableID. Callers moving between the two
                /// must reorder their arguments.
                /// </summary>
                public int SetTableCellBorderColor(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, int BorderIndex, double Red, double Green, double Blue)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTableCellBorderColor", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			TableID,
			FirstRow,
			FirstColumn,
			LastRow,
			LastColumn,
			BorderIndex,
			Red,
			Green,
			Blue
		}));
                }

                /// <summary>
                /// This layout matches SetTableCellBorderColor, with four CMYK doubles replacing
                /// RGB, for ten elements in all.
                /// </summary>
                public int SetTableCellBorderColorCMYK(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, int BorderIndex, double C, double M, double Y, double K)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTableCellBorderColorCMYK", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			TableID,
			FirstRow,
			FirstColumn,
			LastRow,
			LastColumn,
			BorderIndex,
			C,
			M,
			Y,
			K
		}));
                }

                /// <summary>
                /// The range is followed by BorderIndex and then a single double width. Seven
                /// elements are sent.
                /// </summary>
                public int SetTableCellBorderWidth(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, int BorderIndex, double NewWidth)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTableCellBorderWidth", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			TableID,
			FirstRow,
			FirstColumn,
			LastRow,
			LastColumn,
			BorderIndex,
			NewWidth
		}));
                }

                /// <summary>
                /// Only one cell is addressed, by RowNumber and ColumnNumber, instead of a range.
                /// HTMLText is sent as an unparsed string, so no markup is checked or escaped here.
                /// </summary>
                public int SetTableCellContent(int TableID, int RowNumber, int ColumnNumber, string HTMLText)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTableCellContent", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			TableID,
			RowNumber,
			ColumnNumber,
			HTMLText
		}));
                }

                /// <summary>
                /// Padding also takes a BorderIndex after the range, in the same position as the
                /// border-width call. NewPadding is the final double.
                /// </summary>
                public int SetTableCellPadding(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, int BorderIndex, double NewPadding)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTableCellPadding", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			TableID,
			FirstRow,
			FirstColumn,
			LastRow,
			LastColumn,
			BorderIndex,
			NewPadding
		}));
                }

                /// <summary>
                /// The text color for a cell range has the same eight-element layout as the
                /// background color, sent to a different member name.
                /// </summary>
                public int SetTableCellTextColor(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, double Red, double Green, double Blue)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTableCellTextColor", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			TableID,
			FirstRow,
			FirstColumn,
			LastRow,
			LastColumn,
			Red,
			Green,
			Blue
		}));
                }

                /// <summary>
                /// This is the CMYK counterpart of SetTableCellTextColor, with nine elements ending
                /// in K.
                /// </summary>
                public int SetTableCellTextColorCMYK(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, double C, double M, double Y, double K)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTableCellTextColorCMYK", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			TableID,
			FirstRow,
			FirstColumn,
			LastRow,
			LastColumn,
			C,
			M,
			Y,
			K
		}));
                }

                /// <summary>
                /// NewTextSize is a double. A zero or negative size is not rejected before the
                /// call.
                /// </summary>
                public int SetTableCellTextSize(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, double NewTextSize)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTableCellTextSize", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			TableID,
			FirstRow,
			FirstColumn,
			LastRow,
			LastColumn,
			NewTextSize
		}));
                }

                /// <summary>
                /// Only a column range is given, as FirstColumn then LastColumn, followed by the
                /// width double.
                /// </summary>
                public int SetTableColumnWidth(int TableID, int FirstColumn, int LastColumn, double NewWidth)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTableColumnWidth", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			TableID,
			FirstColumn,
			LastColumn,
			NewWidth
		}));
                }

                /// <summary>
                /// This mirrors SetTableColumnWidth for rows: TableID, FirstRow, LastRow,
                /// NewHeight.
                /// </summary>
                public int SetTableRowHeight(int TableID, int FirstRow, int LastRow, double NewHeight)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTableRowHeight", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			TableID,
			FirstRow,
			LastRow,
			NewHeight
		}));
                }

                /// <summary>
                /// ThinBorders is an int flag-like value passed unchanged, followed by three RGB
                /// doubles.
                /// </summary>
                public int SetTableThinBorders(int TableID, int ThinBorders, double Red, double Green, double Blue)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTableThinBorders", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			TableID,
			ThinBorders,
			Red,
			Green,
			Blue
		}));
                }

                /// <summary>
                /// This is the CMYK form of SetTableThinBorders, sending six elements.
                /// </summary>
                public int SetTableThinBordersCMYK(int TableID, int ThinBorders, double C, double M, double Y, double K)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTableThinBordersCMYK", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			TableID,
			ThinBorders,
			C,
			M,
			Y,
			K
		}));
                }

                /// <summary>
                /// Only the name string is passed, and no file is created or checked by this
                /// wrapper.
                /// </summary>
                public int SetTempFile(string FileName)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTempFile", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			FileName
		}));
                }

                /// <summary>
                /// NewPath goes through as given, with no trailing separator added and no check
                /// that the directory exists.
                /// </summary>
                public int SetTempPath(string NewPath)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTempPath", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			NewPath
		}));
                }

                /// <summary>
                /// TextAlign is a bare int code. Its meaning belongs to the COM member, and no enum
                /// guards the value here.
                /// </summary>
                public int SetTextAlign(int TextAlign)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextAlign", System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			TextAlign
		}));
                }

                /// <summary>
                /// CharSpacing is forwarded as a double. Note that this line's argument list is
                /// formatted differently but builds the same single-element array.
                /// </summary>
                public int SetTextCharSpacing(double CharSpacing)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextCharSpacing",System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			CharSpacing
		}));
                }

                /// <summary>
                /// The RGB text color is sent as three doubles in Red, Green, Blue order with no
                /// clamping. Whatever this changes lasts inside the COM object, not in this
                /// wrapper.
                /// </summary>
                public int SetTextColor(double Red, double Green, double Blue)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextColor",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			Red,
			Green,
			Blue
		}));
                }

                /// <summary>
                /// The CMYK text color sends four doubles. It is a distinct member from the RGB
                /// one, not an overload.
                /// </summary>
                public int SetTextColorCMYK(double C, double M, double Y, double K)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextColorCMYK",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			C,
			M,
			Y,
			K
		}));
                }

                /// <summary>
                /// The separation color is given by name plus a Tint double. ColorName is not
                /// checked against any registered color here.
                /// </summary>
                public int SetTextColorSep(string ColorName, double Tint)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextColorSep",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			ColorName,
			Tint
		}));
                }

                /// <summary>
                /// The extraction rectangle uses the same Left, Top, Width, Height order as
                /// SetSignProcessFieldBounds. All four are doubles, so argument order is not
                /// checked by the compiler.
                /// </summary>
                public int SetTextExtractionArea(double Left, double Top, double Width, double Height)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextExtractionArea",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			Left,
			Top,
			Width,
			Height
		}));
                }

                /// <summary>
                /// OptionID selects the option and NewValue is its int setting. Both are sent as
                /// boxed Int32 with no validation.
                /// </summary>
                public int SetTextExtractionOptions(int OptionID, int NewValue)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextExtractionOptions",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			OptionID,
			NewValue
		}));
                }

                /// <summary>
                /// Options comes first as an int, then the two scale doubles, Horizontal before
                /// Vertical.
                /// </summary>
                public int SetTextExtractionScaling(int Options, double Horizontal, double Vertical)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextExtractionScaling",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			Options,
			Horizontal,
			Vertical
		}));
                }

                /// <summary>
                /// The single double is forwarded as is.
                /// </summary>
                public int SetTextExtractionWordGap(double NewWordGap)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextExtractionWordGap",
                        System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			NewWordGap
		}));
                }

                /// <summary>
                /// Highlight is an int code passed through without interpretation.
                /// </summary>
                public int SetTextHighlight(int Highlight)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextHighlight",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			Highlight
		}));
                }

                /// <summary>
                /// The highlight color follows the same three-double RGB layout as SetTextColor,
                /// under a different member name.
                /// </summary>
                public int SetTextHighlightColor(double Red, double Green, double Blue)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextHighlightColor",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			Red,
			Green,
			Blue
		}));
                }

                /// <summary>
                /// This is the CMYK highlight color, with four doubles ending in K.
                /// </summary>
                public int SetTextHighlightColorCMYK(double C, double M, double Y, double K)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextHighlightColorCMYK",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			C,
			M,
			Y,
			K
		}));
                }

                /// <summary>
                /// This is the separation-color form for highlights, taking ColorName then Tint.
                /// </summary>
                public int SetTextHighlightColorSep(string ColorName, double Tint)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextHighlightColorSep",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			ColorName,
			Tint
		}));
                }

                /// <summary>
                /// TextMode is an int code. No enum or range check applies on this side.
                /// </summary>
                public int SetTextMode(int TextMode)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextMode",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			TextMode
		}));
                }

                /// <summary>
                /// Rise is a double sent unchanged, so negative values pass through too.
                /// </summary>
                public int SetTextRise(double Rise)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextRise",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			Rise
		}));
                }

                /// <summary>
                /// ScalePercentage is forwarded as a double, with no conversion between percent and
                /// fraction done here.
                /// </summary>
                public int SetTextScaling(double ScalePercentage)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextScaling",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			ScalePercentage
		}));
                }

                /// <summary>
                /// ShaderName is a string reference that is not looked up locally, so an unknown
                /// name goes to the COM object as is.
                /// </summary>
                public int SetTextShader(string ShaderName)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextShader",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			ShaderName
		}));
                }

                /// <summary>
                /// TextSize is a double. A zero or negative value is not filtered here.
                /// </summary>
                public int SetTextSize(double TextSize)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextSize",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			TextSize
		}));
                }

                /// <summary>
                /// Spacing is sent as a double. This is a separate member from SetTextCharSpacing
                /// and SetTextWordSpacing.
                /// </summary>
                public int SetTextSpacing(double Spacing)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextSpacing",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			Spacing
		}));
                }

                /// <summary>
                /// Underline is an int code passed through unchanged.
                /// </summary>
                public int SetTextUnderline(int Underline)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextUnderline",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			Underline
		}));
                }

                /// <summary>
                /// The underline color uses the RGB three-double layout.
                /// </summary>
                public int SetTextUnderlineColor(double Red, double Green, double Blue)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextUnderlineColor",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			Red,
			Green,
			Blue
		}));
                }

                /// <summary>
                /// This is the CMYK underline color, with four doubles.
                /// </summary>
                public int SetTextUnderlineColorCMYK(double C, double M, double Y, double K)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextUnderlineColorCMYK",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			C,
			M,
			Y,
			K
		}));
                }

                /// <summary>
                /// This is the separation-color underline, taking a name and a Tint double.
                /// </summary>
                public int SetTextUnderlineColorSep(string ColorName, double Tint)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextUnderlineColorSep",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			ColorName,
			Tint
		}));
                }

                /// <summary>
                /// DashPattern is a string sent unparsed, followed by the DashPhase double. No
                /// pattern syntax is checked here.
                /// </summary>
                public int SetTextUnderlineCustomDash(string DashPattern, double DashPhase)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextUnderlineCustomDash",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			DashPattern,
			DashPhase
		}));
                }

                /// <summary>
                /// The two doubles are sent as DashOn then DashOff. Swapping them compiles and
                /// silently reverses the values.
                /// </summary>
                public int SetTextUnderlineDash(double DashOn, double DashOff)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextUnderlineDash",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			DashOn,
			DashOff
		}));
                }

                /// <summary>
                /// UnderlineDistance is forwarded as a double with no range check.
                /// </summary>
                public int SetTextUnderlineDistance(double UnderlineDistance)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextUnderlineDistance",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			UnderlineDistance
		}));
                }

                /// <summary>
                /// UnderlineWidth is forwarded as a double with no range check.
                /// </summary>
                public int SetTextUnderlineWidth(double UnderlineWidth)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextUnderlineWidth",
                        System.Reflection.BindingFlags.InvokeMethod,null, this.comObject, new object[] {
			UnderlineWidth
		}));
                }

                /// <summary>
                /// WordSpacing is sent as a double, separate from the character-spacing setter.
                /// </summary>
                public int SetTextWordSpacing(double WordSpacing)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTextWordSpacing",
                        System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			WordSpacing
		}));
                }

                /// <summary>
                /// Transparency is an int, not a double fraction, so callers must pass whole
                /// numbers.
                /// </summary>
                public int SetTransparency(int Transparency)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetTransparency",
                        System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			Transparency
		}));
                }

                /// <summary>
                /// iOption picks the preference and NewValue sets it. Both are ints forwarded
                /// unchanged.
                /// </summary>
                public int SetViewerPreferences(int iOption, int NewValue)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetViewerPreferences",
                        System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			iOption,
			NewValue
		}));
                }

                /// <summary>
                /// Each SetXFAFormField* wrapper sends the field name string first. The name is not
                /// resolved or checked here, so an unknown field is reported only by the COM result
                /// or an exception.
                /// </summary>
                public int SetXFAFormFieldAccess(string XFAFieldName, int NewAccess)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetXFAFormFieldAccess",
                        System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			XFAFieldName,
			NewAccess
		}));
                }

                /// <summary>
                /// The border color follows the field name as three RGB doubles. No CMYK variant is
                /// wrapped for this member.
                /// </summary>
                public int SetXFAFormFieldBorderColor(string XFAFieldName, double Red, double Green, double Blue)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetXFAFormFieldBorderColor",
                        System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			XFAFieldName,
			Red,
			Green,
			Blue
		}));
                }

                /// <summary>
                /// NewPresence is an int code passed without interpretation.
                /// </summary>
                public int SetXFAFormFieldBorderPresence(string XFAFieldName, int NewPresence)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetXFAFormFieldBorderPresence",
                        System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			XFAFieldName,
			NewPresence
		}));
                }

                /// <summary>
                /// BorderWidth is a double forwarded unchanged.
                /// </summary>
                public int SetXFAFormFieldBorderWidth(string XFAFieldName, double BorderWidth)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetXFAFormFieldBorderWidth",
                        System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			XFAFieldName,
			BorderWidth
		}));
                }

                /// <summary>
                /// The new value is sent as a string whatever the field's type, so numeric values
                /// must be formatted by the caller.
                /// </summary>
                public int SetXFAFormFieldValue(string XFAFieldName, string NewValue)
                {
                    return Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(this.comType.InvokeMember("SetXFAFormFieldValue",
                        System.Reflection.BindingFlags.InvokeMethod, null, this.comObject, new object[] {
			XFAFieldName,
			NewValue
		}));
                }
            }
        }
    }
}
