/*
 * Exposes PDF operations as typed C# methods, each forwarding its arguments by late binding to the
 * object held in the shared comType and comObject fields. Every method packs its parameters into
 * an object array in declaration order, calls comType.InvokeMember with its member name as a
 * string, and turns the returned object into an int, double, string or byte[]. No method keeps
 * state of its own: handles and IDs such as FileHandle, PageRef, ImageListID and TextBlockListID
 * pass through unchanged, so the caller links one call's result to a later call's argument. Both
 * fields are read on every call, so they must be set first.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Reflection;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace EldeRia.EldeRia
{
	internal partial class SelravioPDFNewLib
	{
		private partial class PDFLibrary
		{
			/// <summary>
			/// The new image becomes the selected one, ready for DrawImage; 0 when the data is no image.
			/// </summary>
			public int AddImageFromVariant(byte[] Source, int Options)
			{
				// The target goes through RuntimeHelpers.GetObjectValue, which boxes a fresh copy
				// only when given a boxed value type. For an object reference it returns that same
				// reference. The byte array travels as one argument, ahead of Options.
				return Conversions.ToInteger(comType.InvokeMember("AddImageFromVariant", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[2] { Source, Options }));
			}

			/// <summary>
			/// The four doubles are sent in the order xscale, yscale, xoffset, yoffset.
			/// InvokeMember matches arguments by position, not by name, so swapping two entries
			/// would still compile and send the values to the wrong parameters.
			/// </summary>
			public int AddPageMatrix(double xscale, double yscale, double xoffset, double yoffset)
			{
				// Conversions.ToInteger follows Visual Basic CInt rules. A null result gives 0,
				// and a double is rounded to even: 2.5 gives 2 and 3.5 gives 4. A value outside
				// Int32 range throws OverflowException.
				return Conversions.ToInteger(comType.InvokeMember("AddPageMatrix", BindingFlags.InvokeMethod, null, comObject, new object[4]
				{
					xscale,
					yscale,
					xoffset,
					yoffset
				}));
			}

			/// <summary>
			/// Because the array is declared as new object[9], the initializer must list exactly
			/// nine entries or the code does not compile. That catches a dropped parameter but not
			/// a misordered one.
			/// </summary>
			public int AddRelativeLinkToFile(double Left, double Top, double Width, double Height, string FileName, int Page, double Position, int NewWindow, int Options)
			{
				// InvokeMember receives the member name only as a string, so the compiler does not
				// catch a spelling slip here. It shows up only when the call runs.
				return Conversions.ToInteger(comType.InvokeMember("AddRelativeLinkToFile", BindingFlags.InvokeMethod, null, comObject, new object[9]
				{
					Left,
					Top,
					Width,
					Height,
					FileName,
					Page,
					Position,
					NewWindow,
					Options
				}));
			}

			/// <summary>
			/// This has the same shape as AddRelativeLinkToFile, except that slot six carries the
			/// string NamedDest where that method sends the int Page. Every other entry keeps its
			/// position.
			/// </summary>
			public int AddRelativeLinkToFileDest(double Left, double Top, double Width, double Height, string FileName, string NamedDest, double Position, int NewWindow, int Options)
			{
				return Conversions.ToInteger(comType.InvokeMember("AddRelativeLinkToFileDest", BindingFlags.InvokeMethod, null, comObject, new object[9]
				{
					Left,
					Top,
					Width,
					Height,
					FileName,
					NamedDest,
					Position,
					NewWindow,
					Options
				}));
			}

			/// <summary>
			/// With fourteen arguments this is the longest call in the file. DestLeft, DestTop,
			/// DestRight and DestBottom travel last, after Zoom and DestType, matching the
			/// signature's order.
			/// </summary>
			public int AddRelativeLinkToFileEx(double Left, double Top, double Width, double Height, string FileName, int DestPage, int NewWindow, int Options, int Zoom, int DestType, double DestLeft, double DestTop, double DestRight, double DestBottom)
			{
				return Conversions.ToInteger(comType.InvokeMember("AddRelativeLinkToFileEx", BindingFlags.InvokeMethod, null, comObject, new object[14]
				{
					Left,
					Top,
					Width,
					Height,
					FileName,
					DestPage,
					NewWindow,
					Options,
					Zoom,
					DestType,
					DestLeft,
					DestTop,
					DestRight,
					DestBottom
				}));
			}

			public int AddRelativeLinkToLocalFile(double Left, double Top, double Width, double Height, string FileName, int Options)
			{
				return Conversions.ToInteger(comType.InvokeMember("AddRelativeLinkToLocalFile", BindingFlags.InvokeMethod, null, comObject, new object[6]
				{
					Left,
					Top,
					Width,
					Height,
					FileName,
					Options
				}));
			}

			/// <summary>
			/// The parameter list and array layout match AddRelativeLinkToLocalFile and
			/// AddU3DAnnotationFromFile; only the member name string differs.
			/// </summary>
			public int AddSVGAnnotationFromFile(double Left, double Top, double Width, double Height, string FileName, int Options)
			{
				return Conversions.ToInteger(comType.InvokeMember("AddSVGAnnotationFromFile", BindingFlags.InvokeMethod, null, comObject, new object[6]
				{
					Left,
					Top,
					Width,
					Height,
					FileName,
					Options
				}));
			}

			/// <summary>
			/// Title sits between FileName and Options, making seven entries. A null Title is
			/// placed in that slot and sent as given.
			/// </summary>
			public int AddSWFAnnotationFromFile(double Left, double Top, double Width, double Height, string FileName, string Title, int Options)
			{
				return Conversions.ToInteger(comType.InvokeMember("AddSWFAnnotationFromFile", BindingFlags.InvokeMethod, null, comObject, new object[7]
				{
					Left,
					Top,
					Width,
					Height,
					FileName,
					Title,
					Options
				}));
			}

			/// <summary>
			/// ColorName comes first, then the doubles C, M, Y and K, then Options. No range check
			/// is made on the components, so any double value is forwarded.
			/// </summary>
			public int AddSeparationColor(string ColorName, double C, double M, double Y, double K, int Options)
			{
				return Conversions.ToInteger(comType.InvokeMember("AddSeparationColor", BindingFlags.InvokeMethod, null, comObject, new object[6]
				{
					ColorName,
					C,
					M,
					Y,
					K,
					Options
				}));
			}

			/// <summary>
			/// Red, Green and Blue are doubles forwarded unchecked. They follow the int StampType
			/// and the Title and Contents strings.
			/// </summary>
			public int AddStampAnnotation(double Left, double Top, double Width, double Height, int StampType, string Title, string Contents, double Red, double Green, double Blue, int Options)
			{
				return Conversions.ToInteger(comType.InvokeMember("AddStampAnnotation", BindingFlags.InvokeMethod, null, comObject, new object[11]
				{
					Left,
					Top,
					Width,
					Height,
					StampType,
					Title,
					Contents,
					Red,
					Green,
					Blue,
					Options
				}));
			}

			/// <summary>
			/// The layout matches AddStampAnnotation except slot five, which carries the string
			/// FileName instead of the int StampType.
			/// </summary>
			public int AddStampAnnotationFromImage(double Left, double Top, double Width, double Height, string FileName, string Title, string Contents, double Red, double Green, double Blue, int Options)
			{
				return Conversions.ToInteger(comType.InvokeMember("AddStampAnnotationFromImage", BindingFlags.InvokeMethod, null, comObject, new object[11]
				{
					Left,
					Top,
					Width,
					Height,
					FileName,
					Title,
					Contents,
					Red,
					Green,
					Blue,
					Options
				}));
			}

			/// <summary>
			/// Slot five carries ImageID as an int. The other ten entries keep the positions used
			/// by AddStampAnnotationFromImage.
			/// </summary>
			public int AddStampAnnotationFromImageID(double Left, double Top, double Width, double Height, int ImageID, string Title, string Contents, double Red, double Green, double Blue, int Options)
			{
				return Conversions.ToInteger(comType.InvokeMember("AddStampAnnotationFromImageID", BindingFlags.InvokeMethod, null, comObject, new object[11]
				{
					Left,
					Top,
					Width,
					Height,
					ImageID,
					Title,
					Contents,
					Red,
					Green,
					Blue,
					Options
				}));
			}

			public int AddStandardFont(int StandardFontID)
			{
				// Conversions.ToInteger also accepts a numeric string, so a returned "7" would
				// come back as 7.
				return Conversions.ToInteger(comType.InvokeMember("AddStandardFont", BindingFlags.InvokeMethod, null, comObject, new object[1]
				{
					StandardFontID
				}));
			}

			public int AddSubsettedFont(string FontName, int CharsetIndex, string SubsetChars)
			{
				// FontName, CharsetIndex and SubsetChars go in that order. SubsetChars is passed
				// as one string and is not split or checked here.
				return Conversions.ToInteger(comType.InvokeMember("AddSubsettedFont", BindingFlags.InvokeMethod, null, comObject, new object[3]
				{
					FontName,
					CharsetIndex,
					SubsetChars
				}));
			}

			public int AddU3DAnnotationFromFile(double Left, double Top, double Width, double Height, string FileName, int Options)
			{
				return Conversions.ToInteger(comType.InvokeMember("AddU3DAnnotationFromFile", BindingFlags.InvokeMethod, null, comObject, new object[6]
				{
					Left,
					Top,
					Width,
					Height,
					FileName,
					Options
				}));
			}

			public int AppendTableColumns(int TableID, int NewColumnCount)
			{
				// TableID and NewColumnCount are forwarded unchecked, so zero or negative counts
				// reach the target as given.
				return Conversions.ToInteger(comType.InvokeMember("AppendTableColumns", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					TableID,
					NewColumnCount
				}));
			}

			public int CheckFileCompliance(string InputFileName, string Password, int ComplianceTest, int Options)
			{
				// Password travels as a plain string in the second slot. No field here keeps a
				// reference to it after the call.
				return Conversions.ToInteger(comType.InvokeMember("CheckFileCompliance", BindingFlags.InvokeMethod, null, comObject, new object[4]
				{
					InputFileName,
					Password,
					ComplianceTest,
					Options
				}));
			}

			public int CompressImages(int Compress)
			{
				// Like AddImageFromVariant, this wraps comObject with GetObjectValue and uses the
				// one-line array form. It reaches InvokeMember the same way the multi-line
				// initializers do.
				return Conversions.ToInteger(comType.InvokeMember("CompressImages", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { Compress }));
			}

			public int ContentStreamCount()
			{
				// An empty object array is passed rather than null, so InvokeMember performs a
				// call with zero arguments.
				return Conversions.ToInteger(comType.InvokeMember("ContentStreamCount", BindingFlags.InvokeMethod, null, comObject, new object[0]));
			}

			public int CopyPageRangesEx(int DocumentID, string RangeList, int Options)
			{
				// RangeList goes as one string between DocumentID and Options. This method does
				// not parse it.
				return Conversions.ToInteger(comType.InvokeMember("CopyPageRangesEx", BindingFlags.InvokeMethod, null, comObject, new object[3]
				{
					DocumentID,
					RangeList,
					Options
				}));
			}

			public int CreateTable(int RowCount, int ColumnCount)
			{
				// RowCount comes before ColumnCount. Swapping the two entries would compile and
				// send each count into the other's slot.
				return Conversions.ToInteger(comType.InvokeMember("CreateTable", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					RowCount,
					ColumnCount
				}));
			}

			public int DAAppendFile(int FileHandle)
			{
				return Conversions.ToInteger(comType.InvokeMember("DAAppendFile", BindingFlags.InvokeMethod, null, comObject, new object[1]
				{
					FileHandle
				}));
			}

			public int DACapturePage(int FileHandle, int PageRef)
			{
				// PageRef is passed through as an opaque int, with no mapping or validation here.
				return Conversions.ToInteger(comType.InvokeMember("DACapturePage", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					FileHandle,
					PageRef
				}));
			}

			public int DACloseFile(int FileHandle)
			{
				// This call also wraps comObject with GetObjectValue. Nothing here clears the
				// FileHandle value the caller still holds.
				return Conversions.ToInteger(comType.InvokeMember("DACloseFile", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { FileHandle }));
			}

			public int DADrawCapturedPage(int FileHandle, int DACaptureID, int DestPageRef, double PntLeft, double PntBottom, double PntWidth, double PntHeight)
			{
				// The seven arguments are FileHandle, DACaptureID and DestPageRef, then the
				// doubles PntLeft, PntBottom, PntWidth and PntHeight in that order.
				return Conversions.ToInteger(comType.InvokeMember("DADrawCapturedPage", BindingFlags.InvokeMethod, null, comObject, new object[7]
				{
					FileHandle,
					DACaptureID,
					DestPageRef,
					PntLeft,
					PntBottom,
					PntWidth,
					PntHeight
				}));
			}

			public int DADrawRotatedCapturedPage(int FileHandle, int DACaptureID, int DestPageRef, double PntLeft, double PntBottom, double PntWidth, double PntHeight, double Angle)
			{
				// Adds Angle as an eighth, trailing double; the first seven entries are laid out
				// as in DADrawCapturedPage.
				return Conversions.ToInteger(comType.InvokeMember("DADrawRotatedCapturedPage", BindingFlags.InvokeMethod, null, comObject, new object[8]
				{
					FileHandle,
					DACaptureID,
					DestPageRef,
					PntLeft,
					PntBottom,
					PntWidth,
					PntHeight,
					Angle
				}));
			}

			public int DAEmbedFileStreams(int FileHandle, string RootPath)
			{
				// RootPath is forwarded unchanged, whether it is relative, empty or null.
				return Conversions.ToInteger(comType.InvokeMember("DAEmbedFileStreams", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					FileHandle,
					RootPath
				}));
			}

			public string DAExtractPageText(int FileHandle, int PageRef, int Options)
			{
				// Convert.ToString turns a null result into an empty string rather than null, so
				// the return value cannot tell those two cases apart.
				return Convert.ToString(comType.InvokeMember("DAExtractPageText", BindingFlags.InvokeMethod, null, comObject, new object[3]
				{
					FileHandle,
					PageRef,
					Options
				}));
			}

			public int DAExtractPageTextBlocks(int FileHandle, int PageRef, int ExtractOptions)
			{
				// The parameter is named ExtractOptions rather than Options, but it still fills
				// the third slot; only its position matters to InvokeMember.
				return Conversions.ToInteger(comType.InvokeMember("DAExtractPageTextBlocks", BindingFlags.InvokeMethod, null, comObject, new object[3]
				{
					FileHandle,
					PageRef,
					ExtractOptions
				}));
			}

			public int DAFindPage(int FileHandle, int Page)
			{
				return Conversions.ToInteger(comType.InvokeMember("DAFindPage", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					FileHandle,
					Page
				}));
			}

			public int DAGetAnnotationCount(int FileHandle, int PageRef)
			{
				// FileHandle comes first and PageRef second, the pair order every DA call here
				// uses whenever both appear.
				return Conversions.ToInteger(comType.InvokeMember("DAGetAnnotationCount", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					FileHandle,
					PageRef
				}));
			}

			public int DAGetFormFieldCount(int FileHandle)
			{
				return Conversions.ToInteger(comType.InvokeMember("DAGetFormFieldCount", BindingFlags.InvokeMethod, null, comObject, new object[1]
				{
					FileHandle
				}));
			}

			public string DAGetFormFieldTitle(int FileHandle, int FieldIndex)
			{
				// FieldIndex is not bounds-checked against DAGetFormFieldCount, so an out-of-range
				// index reaches the target as is.
				return Convert.ToString(comType.InvokeMember("DAGetFormFieldTitle", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					FileHandle,
					FieldIndex
				}));
			}

			public string DAGetFormFieldValue(int FileHandle, int FieldIndex)
			{
				// The arguments mirror DAGetFormFieldTitle. Convert.ToString turns a numeric
				// result into its string form.
				return Convert.ToString(comType.InvokeMember("DAGetFormFieldValue", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					FileHandle,
					FieldIndex
				}));
			}

			public byte[] DAGetImageDataToVariant(int FileHandle, int ImageListID, int ImageIndex)
			{
				// The result is cast directly to byte[]. A null result stays null, and any other
				// non-array type throws InvalidCastException here.
				return (byte[])comType.InvokeMember("DAGetImageDataToVariant", BindingFlags.InvokeMethod, null, comObject, new object[3]
				{
					FileHandle,
					ImageListID,
					ImageIndex
				});
			}

			public double DAGetImageDblProperty(int FileHandle, int ImageListID, int ImageIndex, int PropertyID)
			{
				return Conversions.ToDouble(comType.InvokeMember("DAGetImageDblProperty", BindingFlags.InvokeMethod, null, comObject, new object[4]
				{
					FileHandle,
					ImageListID,
					ImageIndex,
					PropertyID
				}));
			}

			public int DAGetImageIntProperty(int FileHandle, int ImageListID, int ImageIndex, int PropertyID)
			{
				// Takes the same four arguments as DAGetImageDblProperty, but converts with CInt
				// rules, so a fractional value is rounded to even: 1.5 becomes 2 and 0.5 becomes
				// 0.
				return Conversions.ToInteger(comType.InvokeMember("DAGetImageIntProperty", BindingFlags.InvokeMethod, null, comObject, new object[4]
				{
					FileHandle,
					ImageListID,
					ImageIndex,
					PropertyID
				}));
			}

			public int DAGetImageListCount(int FileHandle, int ImageListID)
			{
				return Conversions.ToInteger(comType.InvokeMember("DAGetImageListCount", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					FileHandle,
					ImageListID
				}));
			}

			public string DAGetInformation(int FileHandle, string Key)
			{
				// Key is sent unchecked as a string, so an unknown key is handled entirely by the
				// target.
				return Convert.ToString(comType.InvokeMember("DAGetInformation", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					FileHandle,
					Key
				}));
			}

			public int DAGetObjectCount(int FileHandle)
			{
				return Conversions.ToInteger(comType.InvokeMember("DAGetObjectCount", BindingFlags.InvokeMethod, null, comObject, new object[1]
				{
					FileHandle
				}));
			}

			public byte[] DAGetObjectToVariant(int FileHandle, int ObjectNumber)
			{
				// The result is cast rather than converted, so there is no null-to-zero default as
				// in the int and double wrappers; a null result reaches the caller as null.
				return (byte[])comType.InvokeMember("DAGetObjectToVariant", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					FileHandle,
					ObjectNumber
				});
			}

			public double DAGetPageBox(int FileHandle, int PageRef, int BoxIndex, int Dimension)
			{
				// BoxIndex and Dimension are separate ints after PageRef. Reversing them compiles
				// but sends each into the other's slot.
				return Conversions.ToDouble(comType.InvokeMember("DAGetPageBox", BindingFlags.InvokeMethod, null, comObject, new object[4]
				{
					FileHandle,
					PageRef,
					BoxIndex,
					Dimension
				}));
			}

			public byte[] DAGetPageContentToVariant(int FileHandle, int PageRef)
			{
				// The raw byte[] is returned with no decoding or text conversion.
				return (byte[])comType.InvokeMember("DAGetPageContentToVariant", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					FileHandle,
					PageRef
				});
			}

			public int DAGetPageCount(int FileHandle)
			{
				return Conversions.ToInteger(comType.InvokeMember("DAGetPageCount", BindingFlags.InvokeMethod, null, comObject, new object[1]
				{
					FileHandle
				}));
			}

			public int DAGetPageImageList(int FileHandle, int PageRef)
			{
				// The returned int is not tracked here. Tying it to the ImageListID taken by
				// DAGetImageListCount, the DAGetImage calls or DAReleaseImageList is left to the
				// caller.
				return Conversions.ToInteger(comType.InvokeMember("DAGetPageImageList", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					FileHandle,
					PageRef
				}));
			}

			public string DAGetTextBlockAsString(int TextBlockListID, int Index)
			{
				// Every text-block call here starts with TextBlockListID and takes no FileHandle.
				return Convert.ToString(comType.InvokeMember("DAGetTextBlockAsString", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					TextBlockListID,
					Index
				}));
			}

			public double DAGetTextBlockBound(int TextBlockListID, int Index, int BoundIndex)
			{
				// BoundIndex is forwarded without any limit on its range.
				return Conversions.ToDouble(comType.InvokeMember("DAGetTextBlockBound", BindingFlags.InvokeMethod, null, comObject, new object[3]
				{
					TextBlockListID,
					Index,
					BoundIndex
				}));
			}

			public double DAGetTextBlockCharWidth(int TextBlockListID, int Index, int CharIndex)
			{
				// CharIndex follows Index as a third int, and both are forwarded unchecked.
				return Conversions.ToDouble(comType.InvokeMember("DAGetTextBlockCharWidth", BindingFlags.InvokeMethod, null, comObject, new object[3]
				{
					TextBlockListID,
					Index,
					CharIndex
				}));
			}

			public double DAGetTextBlockColor(int TextBlockListID, int Index, int ColorComponent)
			{
				// ColorComponent is forwarded unchecked, and a null result converts to 0.
				return Conversions.ToDouble(comType.InvokeMember("DAGetTextBlockColor", BindingFlags.InvokeMethod, null, comObject, new object[3]
				{
					TextBlockListID,
					Index,
					ColorComponent
				}));
			}

			public int DAGetTextBlockColorType(int TextBlockListID, int Index)
			{
				return Conversions.ToInteger(comType.InvokeMember("DAGetTextBlockColorType", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					TextBlockListID,
					Index
				}));
			}

			public int DAGetTextBlockCount(int TextBlockListID)
			{
				return Conversions.ToInteger(comType.InvokeMember("DAGetTextBlockCount", BindingFlags.InvokeMethod, null, comObject, new object[1]
				{
					TextBlockListID
				}));
			}

			public string DAGetTextBlockFontName(int TextBlockListID, int Index)
			{
				return Convert.ToString(comType.InvokeMember("DAGetTextBlockFontName", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					TextBlockListID,
					Index
				}));
			}

			public double DAGetTextBlockFontSize(int TextBlockListID, int Index)
			{
				return Conversions.ToDouble(comType.InvokeMember("DAGetTextBlockFontSize", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					TextBlockListID,
					Index
				}));
			}

			public string DAGetTextBlockText(int TextBlockListID, int Index)
			{
				// This differs from DAGetTextBlockAsString only in the invoked name.
				return Convert.ToString(comType.InvokeMember("DAGetTextBlockText", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					TextBlockListID,
					Index
				}));
			}

			public int DAHasPageBox(int FileHandle, int PageRef, int BoxIndex)
			{
				// The result comes back as an int rather than a bool, so callers compare the
				// number themselves.
				return Conversions.ToInteger(comType.InvokeMember("DAHasPageBox", BindingFlags.InvokeMethod, null, comObject, new object[3]
				{
					FileHandle,
					PageRef,
					BoxIndex
				}));
			}

			public int DAHidePage(int FileHandle, int PageRef)
			{
				return Conversions.ToInteger(comType.InvokeMember("DAHidePage", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					FileHandle,
					PageRef
				}));
			}

			public int DAMovePage(int FileHandle, int PageRef, int TargetPageRef, int Options)
			{
				// The order is FileHandle, PageRef, TargetPageRef, then Options.
				return Conversions.ToInteger(comType.InvokeMember("DAMovePage", BindingFlags.InvokeMethod, null, comObject, new object[4]
				{
					FileHandle,
					PageRef,
					TargetPageRef,
					Options
				}));
			}

			public int DANewPage(int FileHandle)
			{
				return Conversions.ToInteger(comType.InvokeMember("DANewPage", BindingFlags.InvokeMethod, null, comObject, new object[1]
				{
					FileHandle
				}));
			}

			public int DANewPages(int FileHandle, int PageCount)
			{
				// PageCount is forwarded unchecked, so zero or negative values reach the target as
				// given.
				return Conversions.ToInteger(comType.InvokeMember("DANewPages", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					FileHandle,
					PageCount
				}));
			}

			public int DANormalizePage(int FileHandle, int PageRef, int NormalizeOptions)
			{
				return Conversions.ToInteger(comType.InvokeMember("DANormalizePage", BindingFlags.InvokeMethod, null, comObject, new object[3]
				{
					FileHandle,
					PageRef,
					NormalizeOptions
				}));
			}

			public int DAOpenFile(string InputFileName, string Password)
			{
				// The int result is returned as is and is not recorded here. Later DA calls need
				// the caller to pass that value back in.
				return Conversions.ToInteger(comType.InvokeMember("DAOpenFile", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					InputFileName,
					Password
				}));
			}

			public int DAOpenFileReadOnly(string InputFileName, string Password)
			{
				// The argument layout matches DAOpenFile; only the invoked name differs.
				return Conversions.ToInteger(comType.InvokeMember("DAOpenFileReadOnly", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					InputFileName,
					Password
				}));
			}

			public int DAPageRotation(int FileHandle, int PageRef)
			{
				return Conversions.ToInteger(comType.InvokeMember("DAPageRotation", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					FileHandle,
					PageRef
				}));
			}

			public int DAReleaseImageList(int FileHandle, int ImageListID)
			{
				return Conversions.ToInteger(comType.InvokeMember("DAReleaseImageList", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					FileHandle,
					ImageListID
				}));
			}

			public int DAReleaseTextBlocks(int TextBlockListID)
			{
				return Conversions.ToInteger(comType.InvokeMember("DAReleaseTextBlocks", BindingFlags.InvokeMethod, null, comObject, new object[1]
				{
					TextBlockListID
				}));
			}

			public int DARemoveUsageRights(int FileHandle)
			{
				return Conversions.ToInteger(comType.InvokeMember("DARemoveUsageRights", BindingFlags.InvokeMethod, null, comObject, new object[1]
				{
					FileHandle
				}));
			}

			public int DARenderPageToDC(int FileHandle, int PageRef, double DPI, IntPtr DC)
			{
				// The DC is boxed into the array as an IntPtr. This method neither obtains nor
				// releases it, so the caller owns it for the whole call.
				return Conversions.ToInteger(comType.InvokeMember("DARenderPageToDC", BindingFlags.InvokeMethod, null, comObject, new object[4]
				{
					FileHandle,
					PageRef,
					DPI,
					DC
				}));
			}

			public int DARenderPageToFile(int FileHandle, int PageRef, int Options, double DPI, string FileName)
			{
				// Options comes before DPI here, whereas DARenderPageToDC sends DPI third.
				// FileName comes last.
				return Conversions.ToInteger(comType.InvokeMember("DARenderPageToFile", BindingFlags.InvokeMethod, null, comObject, new object[5]
				{
					FileHandle,
					PageRef,
					Options,
					DPI,
					FileName
				}));
			}

			public byte[] DARenderPageToVariant(int FileHandle, int PageRef, int Options, double DPI)
			{
				// The first four arguments match DARenderPageToFile without FileName. The result
				// is cast directly, so a null result returns null.
				return (byte[])comType.InvokeMember("DARenderPageToVariant", BindingFlags.InvokeMethod, null, comObject, new object[4]
				{
					FileHandle,
					PageRef,
					Options,
					DPI
				});
			}

			public int DARotatePage(int FileHandle, int PageRef, int Angle, int Options)
			{
				// Angle is an int here, unlike the double Angle of DADrawRotatedCapturedPage, so a
				// fractional angle cannot be passed.
				return Conversions.ToInteger(comType.InvokeMember("DARotatePage", BindingFlags.InvokeMethod, null, comObject, new object[4]
				{
					FileHandle,
					PageRef,
					Angle,
					Options
				}));
			}

			public int DASaveAsFile(int FileHandle, string OutputFileName)
			{
				// Success or failure shows only through the int result or an exception thrown out
				// of InvokeMember.
				return Conversions.ToInteger(comType.InvokeMember("DASaveAsFile", BindingFlags.InvokeMethod, null, comObject, new object[2]
				{
					FileHandle,
					OutputFileName
				}));
			}

			public int DASaveImageDataToFile(int FileHandle, int ImageListID, int ImageIndex, string ImageFileName)
			{
				return Conversions.ToInteger(comType.InvokeMember("DASaveImageDataToFile", BindingFlags.InvokeMethod, null, comObject, new object[4]
				{
					FileHandle,
					ImageListID,
					ImageIndex,
					ImageFileName
				}));
			}

			public int DASetInformation(int FileHandle, string Key, string NewValue)
			{
				// Key and NewValue are both strings, so swapping them compiles silently and sends
				// each value to the other's slot.
				return Conversions.ToInteger(comType.InvokeMember("DASetInformation", BindingFlags.InvokeMethod, null, comObject, new object[3]
				{
					FileHandle,
					Key,
					NewValue
				}));
			}
		}
	}
}
