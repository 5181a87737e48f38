using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.CompilerServices;

namespace EldeRia
{
	namespace EldeRia
	{
		internal partial class SelravioPDFNewLib
		{
			private partial class PDFLibrary
			{
				/// <summary>
				/// Sends SignProcessID as the only argument and converts the reply with
				/// Conversions.ToInteger, so a numeric string reply is parsed, a null reply becomes
				/// 0 and a non-numeric reply throws InvalidCastException.
				/// </summary>
				public int GetSignProcessResult(int SignProcessID)
				{
					// InvokeMethod with a null binder uses default binding, so a member name that
					// is misspelled or absent fails at run time with MissingMethodException rather
					// than at compile time.
					return Conversions.ToInteger(comType.InvokeMember("GetSignProcessResult", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					SignProcessID
					}));
				}

				/// <summary>
				/// Pairs with GetStringListItem, which takes the same list ID plus an item index;
				/// this wrapper does no bounds check of its own.
				/// </summary>
				public int GetStringListCount(int StringListID)
				{
					return Conversions.ToInteger(comType.InvokeMember("GetStringListCount", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					StringListID
					}));
				}

				/// <summary>
				/// Argument order is list ID first, then item index. Convert.ToString turns a null
				/// reply into an empty string, so callers cannot tell a null reply from an empty
				/// item.
				/// </summary>
				public string GetStringListItem(int StringListID, int ItemIndex)
				{
					return Convert.ToString(RuntimeHelpers.GetObjectValue(comType.InvokeMember("GetStringListItem", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					StringListID,
					ItemIndex
					})));
				}

				/// <summary>
				/// Passes an empty object array rather than null, which InvokeMember treats as a
				/// call with no arguments.
				/// </summary>
				public string GetTabOrderMode()
				{
					return Convert.ToString(RuntimeHelpers.GetObjectValue(comType.InvokeMember("GetTabOrderMode", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0])));
				}

				/// <summary>
				/// The four values are boxed in the order TableID, RowNumber, ColumnNumber, Tag;
				/// for example (5, 2, 3, 1) becomes object[]{5, 2, 3, 1}. Swapping row and column
				/// here would silently address another cell.
				/// </summary>
				public double GetTableCellDblProperty(int TableID, int RowNumber, int ColumnNumber, int Tag)
				{
					return Conversions.ToDouble(comType.InvokeMember("GetTableCellDblProperty", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					TableID,
					RowNumber,
					ColumnNumber,
					Tag
					}));
				}

				/// <summary>
				/// Same argument shape as GetTableCellDblProperty; only the member name and the
				/// conversion of the reply differ, so the same Tag can be read through whichever
				/// type the COM side returns.
				/// </summary>
				public int GetTableCellIntProperty(int TableID, int RowNumber, int ColumnNumber, int Tag)
				{
					return Conversions.ToInteger(comType.InvokeMember("GetTableCellIntProperty", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					TableID,
					RowNumber,
					ColumnNumber,
					Tag
					}));
				}

				/// <summary>
				/// String counterpart of the two cell getters above; a null reply becomes an empty
				/// string.
				/// </summary>
				public string GetTableCellStrProperty(int TableID, int RowNumber, int ColumnNumber, int Tag)
				{
					return Convert.ToString(RuntimeHelpers.GetObjectValue(comType.InvokeMember("GetTableCellStrProperty", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					TableID,
					RowNumber,
					ColumnNumber,
					Tag
					})));
				}

				/// <summary>
				/// Takes one table ID; together with GetTableRowCount it gives the bounds a caller
				/// can use for the cell getters and for the Insert and Merge methods further down.
				/// </summary>
				public int GetTableColumnCount(int TableID)
				{
					return Conversions.ToInteger(comType.InvokeMember("GetTableColumnCount", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					TableID
					}));
				}

				/// <summary>
				/// Returns the COM reply as an integer with no interpretation; a failing call
				/// surfaces as an exception, not as a sentinel.
				/// </summary>
				public int GetTableLastDrawnRow(int TableID)
				{
					return Conversions.ToInteger(comType.InvokeMember("GetTableLastDrawnRow", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					TableID
					}));
				}

				public int GetTableRowCount(int TableID)
				{
					return Conversions.ToInteger(comType.InvokeMember("GetTableRowCount", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					TableID
					}));
				}

				/// <summary>
				/// No arguments, so the value depends only on the state of comObject.
				/// </summary>
				public string GetTempPath()
				{
					return Convert.ToString(RuntimeHelpers.GetObjectValue(comType.InvokeMember("GetTempPath", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0])));
				}

				/// <summary>
				/// One of several parameterless text metrics (ascent, descent, height, size). Each
				/// is read fresh on every call, so a value read before a change to comObject's text
				/// settings is not refreshed.
				/// </summary>
				public double GetTextAscent()
				{
					return Conversions.ToDouble(comType.InvokeMember("GetTextAscent", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
				}

				/// <summary>
				/// Every TextBlock method takes the same TextBlockListID and Index pair;
				/// GetTextBlockCount gives the count for one list ID.
				/// </summary>
				public string GetTextBlockAsString(int TextBlockListID, int Index)
				{
					return Convert.ToString(RuntimeHelpers.GetObjectValue(comType.InvokeMember("GetTextBlockAsString", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					TextBlockListID,
					Index
					})));
				}

				/// <summary>
				/// BoundIndex is the third argument and each call returns a single double, so a
				/// caller wanting several bounds makes one call for each.
				/// </summary>
				public double GetTextBlockBound(int TextBlockListID, int Index, int BoundIndex)
				{
					return Conversions.ToDouble(comType.InvokeMember("GetTextBlockBound", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					TextBlockListID,
					Index,
					BoundIndex
					}));
				}

				/// <summary>
				/// CharIndex picks one character inside the block chosen by Index; each call
				/// returns one width.
				/// </summary>
				public double GetTextBlockCharWidth(int TextBlockListID, int Index, int CharIndex)
				{
					return Conversions.ToDouble(comType.InvokeMember("GetTextBlockCharWidth", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					TextBlockListID,
					Index,
					CharIndex
					}));
				}

				/// <summary>
				/// ColorComponent picks one component per call; GetTextBlockColorType takes the
				/// list and index without it.
				/// </summary>
				public double GetTextBlockColor(int TextBlockListID, int Index, int ColorComponent)
				{
					return Conversions.ToDouble(comType.InvokeMember("GetTextBlockColor", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					TextBlockListID,
					Index,
					ColorComponent
					}));
				}

				public int GetTextBlockColorType(int TextBlockListID, int Index)
				{
					return Conversions.ToInteger(comType.InvokeMember("GetTextBlockColorType", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					TextBlockListID,
					Index
					}));
				}

				/// <summary>
				/// Sends only the list ID and returns the number of blocks for that list.
				/// </summary>
				public int GetTextBlockCount(int TextBlockListID)
				{
					return Conversions.ToInteger(comType.InvokeMember("GetTextBlockCount", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					TextBlockListID
					}));
				}

				/// <summary>
				/// String reply converted with Convert.ToString, so a null font name arrives as an
				/// empty string.
				/// </summary>
				public string GetTextBlockFontName(int TextBlockListID, int Index)
				{
					return Convert.ToString(RuntimeHelpers.GetObjectValue(comType.InvokeMember("GetTextBlockFontName", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					TextBlockListID,
					Index
					})));
				}

				public double GetTextBlockFontSize(int TextBlockListID, int Index)
				{
					return Conversions.ToDouble(comType.InvokeMember("GetTextBlockFontSize", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					TextBlockListID,
					Index
					}));
				}

				/// <summary>
				/// Same two-argument form as the other block getters; the text comes back as one
				/// string.
				/// </summary>
				public string GetTextBlockText(int TextBlockListID, int Index)
				{
					return Convert.ToString(RuntimeHelpers.GetObjectValue(comType.InvokeMember("GetTextBlockText", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					TextBlockListID,
					Index
					})));
				}

				/// <summary>
				/// Edge is passed through unchecked; whatever the COM member does with an
				/// unexpected value is what the caller gets.
				/// </summary>
				public double GetTextBound(int Edge)
				{
					return Conversions.ToDouble(comType.InvokeMember("GetTextBound", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					Edge
					}));
				}

				public double GetTextDescent()
				{
					return Conversions.ToDouble(comType.InvokeMember("GetTextDescent", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
				}

				public double GetTextHeight()
				{
					return Conversions.ToDouble(comType.InvokeMember("GetTextHeight", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
				}

				public double GetTextSize()
				{
					return Conversions.ToDouble(comType.InvokeMember("GetTextSize", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
				}

				public double GetTextWidth(string Text)
				{
					return Conversions.ToDouble(comType.InvokeMember("GetTextWidth", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					Text
					}));
				}

				/// <summary>
				/// The integer is sent unchanged and the reply is converted to a string.
				/// </summary>
				public string GetUnicodeCharactersFromEncoding(int Encoding)
				{
					return Convert.ToString(RuntimeHelpers.GetObjectValue(comType.InvokeMember("GetUnicodeCharactersFromEncoding", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					Encoding
					})));
				}

				/// <summary>
				/// Dimension picks one value per call, so reading a whole box takes one call for
				/// each dimension.
				/// </summary>
				public double GetViewPortBBox(int ViewPortID, int Dimension)
				{
					return Conversions.ToDouble(comType.InvokeMember("GetViewPortBBox", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					ViewPortID,
					Dimension
					}));
				}

				public int GetViewPortMeasureDict(int ViewPortID)
				{
					return Conversions.ToInteger(comType.InvokeMember("GetViewPortMeasureDict", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					ViewPortID
					}));
				}

				public string GetViewPortName(int ViewPortID)
				{
					return Convert.ToString(RuntimeHelpers.GetObjectValue(comType.InvokeMember("GetViewPortName", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					ViewPortID
					})));
				}

				public int GetViewPortPtDataDict(int ViewPortID)
				{
					return Conversions.ToInteger(comType.InvokeMember("GetViewPortPtDataDict", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					ViewPortID
					}));
				}

				/// <summary>
				/// iOption is forwarded as is and the reply is returned as an integer.
				/// </summary>
				public int GetViewerPreferences(int iOption)
				{
					return Conversions.ToInteger(comType.InvokeMember("GetViewerPreferences", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					iOption
					}));
				}

				/// <summary>
				/// Argument order is Width, Delimiter, Text; GetWrappedTextBreakString below uses
				/// the same order.
				/// </summary>
				public string GetWrappedText(double Width, string Delimiter, string Text)
				{
					return Convert.ToString(RuntimeHelpers.GetObjectValue(comType.InvokeMember("GetWrappedText", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					Width,
					Delimiter,
					Text
					})));
				}

				public string GetWrappedTextBreakString(double Width, string Delimiter, string Text)
				{
					return Convert.ToString(RuntimeHelpers.GetObjectValue(comType.InvokeMember("GetWrappedTextBreakString", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					Width,
					Delimiter,
					Text
					})));
				}

				/// <summary>
				/// Unlike the two string-returning wrap methods, this one and
				/// GetWrappedTextLineCount send only Width and Text, with no delimiter.
				/// </summary>
				public double GetWrappedTextHeight(double Width, string Text)
				{
					return Conversions.ToDouble(comType.InvokeMember("GetWrappedTextHeight", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					Width,
					Text
					}));
				}

				public int GetWrappedTextLineCount(double Width, string Text)
				{
					return Conversions.ToInteger(comType.InvokeMember("GetWrappedTextLineCount", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					Width,
					Text
					}));
				}

				/// <summary>
				/// Gives the count used with GetXFAFormFieldName(Index); GetXFAFormFieldNames
				/// returns all names in one string joined by the delimiter passed in.
				/// </summary>
				public int GetXFAFormFieldCount()
				{
					return Conversions.ToInteger(comType.InvokeMember("GetXFAFormFieldCount", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
				}

				public string GetXFAFormFieldName(int Index)
				{
					return Convert.ToString(RuntimeHelpers.GetObjectValue(comType.InvokeMember("GetXFAFormFieldName", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					Index
					})));
				}

				public string GetXFAFormFieldNames(string Delimiter)
				{
					return Convert.ToString(RuntimeHelpers.GetObjectValue(comType.InvokeMember("GetXFAFormFieldNames", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					Delimiter
					})));
				}

				/// <summary>
				/// Looks a field up by name rather than by index; the name is forwarded exactly as
				/// supplied.
				/// </summary>
				public string GetXFAFormFieldValue(string XFAFieldName)
				{
					return Convert.ToString(RuntimeHelpers.GetObjectValue(comType.InvokeMember("GetXFAFormFieldValue", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					XFAFieldName
					})));
				}

				/// <summary>
				/// Count that pairs with GlobalJavaScriptPackageName(Index).
				/// </summary>
				public int GlobalJavaScriptCount()
				{
					return Conversions.ToInteger(comType.InvokeMember("GlobalJavaScriptCount", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
				}

				public string GlobalJavaScriptPackageName(int Index)
				{
					return Convert.ToString(RuntimeHelpers.GetObjectValue(comType.InvokeMember("GlobalJavaScriptPackageName", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					Index
					})));
				}

				/// <summary>
				/// Returns the COM flag as an integer instead of a bool, so callers compare it with
				/// numbers.
				/// </summary>
				public int HasFontResources()
				{
					return Conversions.ToInteger(comType.InvokeMember("HasFontResources", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
				}

				public int HasPageBox(int BoxType)
				{
					return Conversions.ToInteger(comType.InvokeMember("HasPageBox", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					BoxType
					}));
				}

				public int HidePage()
				{
					return Conversions.ToInteger(comType.InvokeMember("HidePage", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
				}

				/// <summary>
				/// The Image getters below take no arguments and convert each reply to an integer.
				/// </summary>
				public int ImageCount()
				{
					return Conversions.ToInteger(comType.InvokeMember("ImageCount", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
				}

				public int ImageFillColor()
				{
					return Conversions.ToInteger(comType.InvokeMember("ImageFillColor", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
				}

				public int ImageHeight()
				{
					return Conversions.ToInteger(comType.InvokeMember("ImageHeight", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
				}

				public int ImageHorizontalResolution()
				{
					return Conversions.ToInteger(comType.InvokeMember("ImageHorizontalResolution", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
				}

				public int ImageResolutionUnits()
				{
					return Conversions.ToInteger(comType.InvokeMember("ImageResolutionUnits", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
				}

				public int ImageType()
				{
					return Conversions.ToInteger(comType.InvokeMember("ImageType", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
				}

				public int ImageVerticalResolution()
				{
					return Conversions.ToInteger(comType.InvokeMember("ImageVerticalResolution", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
				}

				public int ImageWidth()
				{
					return Conversions.ToInteger(comType.InvokeMember("ImageWidth", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
				}

				/// <summary>
				/// FileName, FontOptions and GeneralOptions are sent in that order; the option
				/// values are not checked here.
				/// </summary>
				public int ImportEMFFromFile(string FileName, int FontOptions, int GeneralOptions)
				{
					return Conversions.ToInteger(comType.InvokeMember("ImportEMFFromFile", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					FileName,
					FontOptions,
					GeneralOptions
					}));
				}

				/// <summary>
				/// StartPage and PageCount are forwarded in that order with no range check in this
				/// wrapper.
				/// </summary>
				public int InsertPages(int StartPage, int PageCount)
				{
					return Conversions.ToInteger(comType.InvokeMember("InsertPages", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					StartPage,
					PageCount
					}));
				}

				/// <summary>
				/// Position and NewColumnCount follow TableID; InsertTableRows uses the same shape
				/// for rows.
				/// </summary>
				public int InsertTableColumns(int TableID, int Position, int NewColumnCount)
				{
					return Conversions.ToInteger(comType.InvokeMember("InsertTableColumns", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					TableID,
					Position,
					NewColumnCount
					}));
				}

				public int InsertTableRows(int TableID, int Position, int NewRowCount)
				{
					return Conversions.ToInteger(comType.InvokeMember("InsertTableRows", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					TableID,
					Position,
					NewRowCount
					}));
				}

				public int IsAnnotFormField(int Index)
				{
					return Conversions.ToInteger(comType.InvokeMember("IsAnnotFormField", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					Index
					}));
				}

				public int IsLinearized()
				{
					return Conversions.ToInteger(comType.InvokeMember("IsLinearized", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
				}

				public int IsTaggedPDF()
				{
					return Conversions.ToInteger(comType.InvokeMember("IsTaggedPDF", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
				}

				/// <summary>
				/// Reads the error code held by the COM object; it is separate from the Last_Error
				/// field, which only the two Load methods below write.
				/// </summary>
				public int LastErrorCode()
				{
					return Conversions.ToInteger(comType.InvokeMember("LastErrorCode", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
				}

				public string LastRenderError()
				{
					return Convert.ToString(RuntimeHelpers.GetObjectValue(comType.InvokeMember("LastRenderError", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0])));
				}

				public string LibraryVersion()
				{
					return Convert.ToString(RuntimeHelpers.GetObjectValue(comType.InvokeMember("LibraryVersion", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0])));
				}

				public string LibraryVersionEx()
				{
					return Convert.ToString(RuntimeHelpers.GetObjectValue(comType.InvokeMember("LibraryVersionEx", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0])));
				}

				public string LicenseInfo()
				{
					return Convert.ToString(RuntimeHelpers.GetObjectValue(comType.InvokeMember("LicenseInfo", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0])));
				}

				/// <summary>
				/// Four arguments in the order input file, password, output file, options;
				/// exceptions are not caught here.
				/// </summary>
				public int LinearizeFile(string InputFileName, string Password, string OutputFileName, int Options)
				{
					return Conversions.ToInteger(comType.InvokeMember("LinearizeFile", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
					InputFileName,
					Password,
					OutputFileName,
					Options
					}));
				}

				/// <summary>
				/// Unlike most methods here, a thrown exception is caught and turned into a return
				/// value of -1 instead of propagating.
				/// </summary>
				public int LoadFromFile(string FileName, string Password)
				{
					int result;
					try
					{
						// A successful call returns whatever integer the COM member replies with,
						// converted by Conversions.ToInteger.
						result = Conversions.ToInteger(comType.InvokeMember("LoadFromFile", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
						{
					FileName,
					Password
						}));
					}
					catch (Exception ex)
					{
						// SetProjectError and ClearProjectError bracket the handler so the Visual
						// Basic runtime error state is set and then reset.
						Exception ex2 = ex;
						ProjectData.SetProjectError(ex);
						// The stored text is the message of the caught exception itself; when the
						// invoked member throws, InvokeMember wraps that in
						// TargetInvocationException, so its message is the one read here.
						string message = ex2.Message;
						// Null is turned into an empty string first so the comparison below has a
						// string on both sides.
						if (Last_Error == null)
						{
							Last_Error = "";
						}
						// Only the first failure is kept: with Last_Error null, a failure stores
						// its message; a second failure finds Last_Error non-empty and leaves it
						// unchanged.
						if (Operators.CompareString(Last_Error, "", false) == 0)
						{
							Last_Error = message;
						}
						// -1 marks a failure caught here, as opposed to any value returned by the
						// COM member.
						result = -1;
						ProjectData.ClearProjectError();
					}
					return result;
				}

				/// <summary>
				/// Same catch logic as LoadFromFile, but the byte array is forwarded as the source
				/// and a caught failure returns 0 instead of -1, so callers must check the two
				/// loaders differently.
				/// </summary>
				public int LoadFromVariant(byte[] Source, string Password)
				{
					int result;
					try
					{
						result = Conversions.ToInteger(comType.InvokeMember("LoadFromVariant", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
						{
					Source,
					Password
						}));
					}
					catch (Exception ex)
					{
						// Copies the first failure message into Last_Error, following the same
						// keep-the-first rule as LoadFromFile.
						Exception ex2 = ex;
						ProjectData.SetProjectError(ex);
						string message = ex2.Message;
						if (Last_Error == null)
						{
							Last_Error = "";
						}
						if (Operators.CompareString(Last_Error, "", false) == 0)
						{
							Last_Error = message;
						}
						// 0 is the failure value for this loader.
						result = 0;
						ProjectData.ClearProjectError();
					}
					return result;
				}

				/// <summary>
				/// The five arguments go in the order TableID, FirstRow, FirstColumn, LastRow,
				/// LastColumn; for example (1, 2, 2, 3, 4) sends object[]{1, 2, 2, 3, 4}, and the
				/// range is not checked here.
				/// </summary>
				public int MergeTableCells(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn)
				{
					return Conversions.ToInteger(comType.InvokeMember("MergeTableCells", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
						TableID,
						FirstRow,
						FirstColumn,
						LastRow,
						LastColumn
					}));
				}

				/// <summary>
				/// FromPosition comes before ToPosition; reversing them gives a different move.
				/// </summary>
				public int MoveContentStream(int FromPosition, int ToPosition)
				{
					return Conversions.ToInteger(comType.InvokeMember("MoveContentStream", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
						FromPosition,
						ToPosition
					}));
				}

				/// <summary>
				/// MoveOutlineAfter and MoveOutlineBefore take the same pair, OutlineID then
				/// SiblingID, and differ only in the member name invoked.
				/// </summary>
				public int MoveOutlineAfter(int OutlineID, int SiblingID)
				{
					return Conversions.ToInteger(comType.InvokeMember("MoveOutlineAfter", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
						OutlineID,
						SiblingID
					}));
				}

				public int MoveOutlineBefore(int OutlineID, int SiblingID)
				{
					return Conversions.ToInteger(comType.InvokeMember("MoveOutlineBefore", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
						OutlineID,
						SiblingID
					}));
				}

				/// <summary>
				/// Takes only the new position; which page moves depends on comObject's state,
				/// since no page is named in the call.
				/// </summary>
				public int MovePage(int NewPosition)
				{
					return Conversions.ToInteger(comType.InvokeMember("MovePage", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
						NewPosition
					}));
				}

				/// <summary>
				/// NewX and NewY are boxed as doubles in that order.
				/// </summary>
				public int MovePath(double NewX, double NewY)
				{
					return Conversions.ToInteger(comType.InvokeMember("MovePath", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
						NewX,
						NewY
					}));
				}

				/// <summary>
				/// The factor is forwarded unchanged, so 0 or a negative value reaches the COM
				/// member as given.
				/// </summary>
				public int MultiplyScale(double MultScaleBy)
				{
					return Conversions.ToInteger(comType.InvokeMember("MultiplyScale", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
						MultScaleBy
					}));
				}

				/// <summary>
				/// Index, Title and FieldType are sent in that order and the reply is returned as
				/// an integer.
				/// </summary>
				public int NewChildFormField(int Index, string Title, int FieldType)
				{
					return Conversions.ToInteger(comType.InvokeMember("NewChildFormField", System.Reflection.BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[]
					{
						Index,
						Title,
						FieldType
					}));
				}
			}
		}
	}
}
