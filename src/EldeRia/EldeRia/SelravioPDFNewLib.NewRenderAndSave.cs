using System.Reflection.Emit;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using System;
using System.Linq;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using EldeRia.EldeRia;
namespace EldeRia.EldeRia
{
    internal partial class SelravioPDFNewLib
    {
        private partial class PDFLibrary
        {
            /// <summary>
            /// Creates a new content stream to which metafile images can be added for processing.
            /// </summary>
            /// <returns>The new content stream ID or an error code</returns>
            public int NewContentStream()
            {
                // Every wrapper in this class follows one pattern. It calls the member by name on
                // comObject through comType, passes the arguments as an object array in the
                // component's parameter order, and converts the result. Conversions.ToInteger
                // throws if the returned value cannot be read as an integer, so a failed call
                // surfaces either as a negative code or as an exception. An empty array is passed
                // when there are no arguments.
                return Conversions.ToInteger(comType.InvokeMember("NewContentStream", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
            }
            /// <summary>
            /// Creates a new raw printer for the specified printer, which can be used to send raw commands to the printer.
            /// </summary>
            /// <param name="OriginalPrinterName">The printer name (or default)</param>
            /// <returns>The new printer name or empty string on error</returns>
            public string NewCustomPrinter(string OriginalPrinterName)
            {
                // Convert.ToString turns a null result into an empty string, so a call that
                // returns nothing looks the same to callers as the empty-string error result.
                return Convert.ToString(RuntimeHelpers.GetObjectValue(comType.InvokeMember("NewCustomPrinter", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] {  OriginalPrinterName })));
            }
            /// <summary>
            /// Creates a new destination object that can be used within link actions, for example opening a document at a certain location with a set zoom level.
            /// </summary>
            /// <param name="DestPage">The destination page within the document, between 1 and PageCount</param>
            /// <param name="Zoom">The zoom level, or one of the ADST_ZOOM constants</param>
            /// <param name="DestType">One of the ADST constants</param>
            /// <param name="Left">The left side of the rectangle (ADST_XYZ, ADST_FITR and ADST_FITB)</param>
            /// <param name="Top">The top side of the rectangle (ADST_XYZ, ADST_FITH, ADST_FITR and ADST_FITBH)</param>
            /// <param name="Right">The right side of the rectangle (ADST_FITR)</param>
            /// <param name="Bottom">The bottom side of the rectangle (ADST_FITR and ADST_FITBV)</param>
            /// <returns>A destination ID, or an error code if -ve</returns>
            public int NewDestination(int DestPage, int Zoom, int DestType, double Left, double Top, double Right, double Bottom)
            {
                // The seven values are sent positionally, so their order must stay as listed.
                // Left, Top, Right and Bottom are always passed even when the chosen DestType
                // ignores some of them.
                return Conversions.ToInteger(comType.InvokeMember("NewDestination", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[7] {  DestPage,  Zoom,  DestType,  Left,  Top,  Right,  Bottom }));
            }
            /// <summary>
            /// Creates a new document object that can be loaded from, or saved to, a file or memory location
            /// </summary>
            /// <returns>The document ID or an error code if negative</returns>
            public int NewDocument()
            {
                return Conversions.ToInteger(comType.InvokeMember("NewDocument", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
            }
            /// <summary>
            /// Create a new form field control which can then be placed on a page
            /// </summary>
            /// <param name="Title">The title (text) for the label or button</param>
            /// <param name="FieldType">The type required, for example ADSW_FORMFIELD_BUTTON</param>
            public int NewFormField(string Title, int FieldType)
            {
                // The result is returned unchecked. Callers must test it for an error value before
                // using it as a field ID.
                return Conversions.ToInteger(comType.InvokeMember("NewFormField", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[2] {  Title,  FieldType }));
            }
            /// <summary>
            /// Create a new internal printer object for use in printing or rendering PDF files.
            /// </summary>
            /// <param name="Options">Printer options</param>
            /// <returns>New printer ID or an error code</returns>
            public int NewInternalPrinterObject(int Options)
            {
                return Conversions.ToInteger(comType.InvokeMember("NewInternalPrinterObject", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] {Options }));
            }
            /// <summary>
            /// Create a new named destination in the document that can be used to jump to a location from another link
            /// </summary>
            /// <param name="DestName">The name of the destination</param>
            /// <param name="DestID">The ID of a destination object</param>
            /// <returns>0 on success</returns>
            public int NewNamedDestination(string DestName, int DestID)
            {
                // DestID should be an ID returned by NewDestination. A negative error value from
                // that call is passed through unchanged if not checked first.
                return Conversions.ToInteger(comType.InvokeMember("NewNamedDestination", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[2] { DestName,  DestID }));
            }
            /// <summary>
            /// Create a new Optional Content Group
            /// </summary>
            /// <param name="GroupName">The name of the group</param>
            /// <returns>A new Optional Content Group ID</returns>
            public int NewOptionalContentGroup(string GroupName)
            {
                return Conversions.ToInteger(comType.InvokeMember("NewOptionalContentGroup", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { GroupName }));
            }
            /// <summary>
            /// Create an outline (bookmark) object to go into the outline tree.
            /// </summary>
            /// <param name="Parent">The parent outline ID or the root (0 or ADOU_ROOT)</param>
            /// <param name="Title">The title of the new outline</param>
            /// <param name="DestPage">The destination page (1 - PageCount)</param>
            /// <param name="DestPosition">The destination position to jump to on that page</param>
            /// <returns>The ID of bookmark just created or an error value</returns>
            public int NewOutline(int Parent, string Title, int DestPage, double DestPosition)
            {
                // Parent 0 places the outline at the root. DestPosition is boxed as a double and
                // DestPage as an int, and both are passed as given.
                return Conversions.ToInteger(comType.InvokeMember("NewOutline", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[4] {  Parent,  Title,  DestPage,  DestPosition }));
            }
            /// <summary>
            /// Create a new blank page
            /// </summary>
            /// <returns>The page number of the new page we just added</returns>
            public int NewPage()
            {
                // The returned page number becomes the current page for the page-level calls that
                // follow, such as RotatePage and RemovePageBox.
                return Conversions.ToInteger(comType.InvokeMember("NewPage", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
            }
            /// <summary>
            /// Create a new page in the currently open document and copy the contents of the Windows Canvas DC to it
            /// </summary>
            /// <param name="DPI">The DPI</param>
            /// <param name="Options">The options to use</param>
            /// <returns>The page number of the new page we just added or an error value</returns>
            public int NewPageFromCanvasDC(double DPI, int Options)
            {
                return Conversions.ToInteger(comType.InvokeMember("NewPageFromCanvasDC", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[2] { DPI, Options }));
            }
            /// <summary>
            /// Create a number of new blank pages
            /// </summary>
            /// <param name="PageCount">The number of pages to create</param>
            /// <returns>The page number of the last blank page we added</returns>
            public int NewPages(int PageCount)
            {
                // Only the number of the last added page is returned. For example, NewPages(3) on
                // a 2-page document returns 5, and the first new page is 3.
                return Conversions.ToInteger(comType.InvokeMember("NewPages", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { PageCount }));
            }
            /// <summary>
            /// Create a new PostScript XObject that can then be placed on a page.
            /// </summary>
            /// <param name="PS">The PostScript code</param>
            /// <returns>A Postscript XObject ID</returns>
            public int NewPostScriptXObject(string PS)
            {
                return Conversions.ToInteger(comType.InvokeMember("NewPostScriptXObject", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { PS }));
            }
            /// <summary>
            /// Create a new RGB axial shader
            /// </summary>
            /// <returns>A shader ID or an error value</returns>
            public int NewRGBAxialShader(string ShaderName, double StartX, double StartY, double StartRed, double StartGreen, double StartBlue, double EndX, double EndY, double EndRed, double EndGreen, double EndBlue, int Extend)
            {
                // Twelve arguments are passed in a fixed order: the start point and colour, then
                // the end point and colour, then Extend. Swapping any two doubles still compiles
                // but changes the shader.
                return Conversions.ToInteger(comType.InvokeMember("NewRGBAxialShader", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[12] { ShaderName, StartX, StartY, StartRed, StartGreen, StartBlue, EndX, EndY, EndRed, EndGreen, EndBlue, Extend }));
            }
            /// <summary>
            /// Create a new signing process for the specified PDF file which will be used to digitally sign a document with one or more signatures.
            /// </summary>
            /// <param name="InputFile">The PDF file opened as a source for the signing process. This file can be updated in place by the digital signature process if signatures are added to it. </param>
            /// <param name="Password">owner password used to open the file, if required, or an empty string if no password is required.</param>
            /// <returns>New signing process ID or an error code.</returns>
            public int NewSignProcessFromFile(string InputFile, string Password)
            {
                // The input file may be modified in place when signing completes. The returned ID
                // must later be passed to ReleaseSignProcess.
                return Conversions.ToInteger(comType.InvokeMember("NewSignProcessFromFile", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[2] { InputFile, Password }));
            }
            /// <summary>
            /// Creates a new 0-sized static bookmark to temporarily consume the specified parent and title (used in reordering bookmarks)
            /// </summary>
            /// <param name="Parent">The new parent of the bookmark</param>
            /// <param name="Title">A new title for the outline.</param>
            /// <returns>The new outline ID or an error value</returns>
            public int NewStaticOutline(int Parent, string Title)
            {
                // The new outline has no destination, so it only holds a place under Parent while
                // other outlines are reordered.
                return Conversions.ToInteger(comType.InvokeMember("NewStaticOutline", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[2] { Parent,  Title }));
            }
            /// <summary>
            /// Using the already captured page, create a new tiling image pattern that matches the captured page size
            /// </summary>
            /// <param name="CaptureID">The ID of a page object that has previously been captured</param>
            /// <returns>The new pattern ID or a negative error value</returns>
            public int NewTilingPatternFromCapturedPage(string PatternName, int CaptureID)
            {
                // CaptureID must come from an earlier page capture. The name is sent first,
                // matching the component's parameter order.
                return Conversions.ToInteger(comType.InvokeMember("NewTilingPatternFromCapturedPage", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[2] { PatternName, CaptureID }));
            }
            /// <summary>
            /// Adds a given font name to the list of fonts that will not be embedded when they are transformed to paths.
            /// </summary>
            /// <param name="FontName">The font name</param>
            /// <returns>The new count of fonts in the no embed list, or an error value.</returns>
            public int NoEmbedFontListAdd(string FontName)
            {
                // The result is the new list size, not a status. A value of 0 or more means
                // success.
                return Conversions.ToInteger(comType.InvokeMember("NoEmbedFontListAdd", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { FontName }));
            }
            /// <summary>
            /// Returns the count of fonts that will not be embedded when they are transformed to paths.
            /// </summary>
            /// <returns>The count of fonts in the list or an error value</returns>
            public int NoEmbedFontListCount()
            {
                return Conversions.ToInteger(comType.InvokeMember("NoEmbedFontListCount", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
            }
            /// <summary>
            /// Gets a given font name from the list of fonts that will not be embedded when they are transformed to paths.
            /// </summary>
            /// <param name="Index">A number between 1 and NoEmbedFontListCount</param>
            /// <returns>The name of the required font or empty</returns>
            public string NoEmbedFontListGet(int Index)
            {
                // Convert.ToString maps a null result to an empty string, so an out-of-range index
                // and a genuinely empty name cannot be told apart here.
                return Convert.ToString(RuntimeHelpers.GetObjectValue(comType.InvokeMember("NoEmbedFontListGet", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { Index })));
            }
            /// <summary>
            /// Removes all fonts from the no embed font list.
            /// </summary>
            /// <returns>The new count (which will be 0)</returns>
            public int NoEmbedFontListRemoveAll()
            {
                // A successful call always reports 0, the list being empty afterwards.
                return Conversions.ToInteger(comType.InvokeMember("NoEmbedFontListRemoveAll", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
            }
            /// <summary>
            /// Removes an indexed font from the no embed font list.
            /// </summary>
            /// <param name="Index">A number between 1 and NoEmbedFontListCount</param>
            /// <returns>The new count of fonts in the list</returns>
            public int NoEmbedFontListRemoveIndex(int Index)
            {
                // Index is 1-based, so valid values run from 1 to NoEmbedFontListCount. The
                // indexes of later entries shift down after a removal.
                return Conversions.ToInteger(comType.InvokeMember("NoEmbedFontListRemoveIndex", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { Index }));
            }
            /// <summary>
            /// Removes a named font from the no embed font list.
            /// </summary>
            /// <param name="FontName">The font name</param>
            /// <returns>The new count of fonts in the list</returns>
            public int NoEmbedFontListRemoveName(string FontName)
            {
                return Conversions.ToInteger(comType.InvokeMember("NoEmbedFontListRemoveName", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { FontName }));
            }
            /// <summary>
            /// Normalize a page to produce a regular document. By default, this gets rid of multiple MediaBoxes and other page bounary types, and imports any shared content streams to the page. More advanced operations are possible through an options property map that is added to the function call.
            /// </summary>
            /// <param name="NormalizeOptions">Normalizer options</param>
            /// <returns>0 on success</returns>
            public int NormalizePage(int NormalizeOptions)
            {
                return Conversions.ToInteger(comType.InvokeMember("NormalizePage", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { NormalizeOptions }));
            }
            /// <summary>
            /// Opens a given outline object
            /// </summary>
            /// <param name="OutlineID">Outline ID of the required bookmark</param>
            /// <returns>0 for success</returns>
            public int OpenOutline(int OutlineID)
            {
                return Conversions.ToInteger(comType.InvokeMember("OpenOutline", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { OutlineID }));
            }
            /// <summary>
            /// The count of Optional Content Groups in the document
            /// </summary>
            /// <returns>The number of  Optional Content Groups or an error value</returns>
            public int OptionalContentGroupCount()
            {
                return Conversions.ToInteger(comType.InvokeMember("OptionalContentGroupCount", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
            }
            /// <summary>
            /// Gets the number of outlines on the page
            /// </summary>
            /// <returns>Count of outlines on the page</returns>
            public int OutlineCount()
            {
                return Conversions.ToInteger(comType.InvokeMember("OutlineCount", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
            }
            /// <summary>
            /// Gets an outline title
            /// </summary>
            /// <param name="OutlineID">The Outline ID</param>
            /// <returns>The title</returns>
            public string OutlineTitle(int OutlineID)
            {
                // A null title from the component comes back as an empty string through
                // Convert.ToString, never as null.
                return Convert.ToString(RuntimeHelpers.GetObjectValue(comType.InvokeMember("OutlineTitle", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { OutlineID })));
            }
            /// <summary>
            /// Returns the current page count
            /// </summary>
            /// <returns>Page count</returns>
            public int PageCount()
            {
                return Conversions.ToInteger(comType.InvokeMember("PageCount", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
            }
            /// <summary>
            /// Checks to see if the resource dictionary has a specific font resource.
            /// </summary>
            /// <param name="PageNumber">An integer page number</param>
            /// <returns>Returns 0 if the resource dictionary contains a font resource, 1 if the resource dictionary does not contain a font resource, and an error code if the page number is invalid.</returns>
            public int PageHasFontResources(int PageNumber)
            {
                // The meaning is inverted from a boolean: 0 means fonts are present and 1 means
                // none, so the result must not be used as a truth value.
                return Conversions.ToInteger(comType.InvokeMember("PageHasFontResources", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { PageNumber }));
            }
            /// <summary>
            /// Read the height of the last page from the currently open document
            /// </summary>
            /// <returns>The height in points</returns>
            public double PageHeight()
            {
                // The height is read from the document's state as it stands when this is called,
                // and is not taken from a page argument.
                return Conversions.ToDouble(comType.InvokeMember("PageHeight", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
            }
            /// <summary>
            /// Apply JavaScript to a page's action
            /// </summary>
            /// <param name="ActionType">Either ADPG_PAGEOPENACTION or ADPG_PAGECLOSEACTION</param>
            /// <param name="JavaScript">The javascript code to apply</param>
            /// <returns>0 on success</returns>
            public int PageJavaScriptAction(string ActionType, string JavaScript)
            {
                // ActionType is passed as a string even though it names one of the ADPG constants.
                return Conversions.ToInteger(comType.InvokeMember("PageJavaScriptAction", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[2] {  ActionType,  JavaScript}));
            }
            /// <summary>
            /// Gets the rotation setting of the page (that is how the page will be auto rotated when viewed, 0, 90, 180 or 270 degrees)
            /// </summary>
            /// <returns>The current page rotation or an error value</returns>
            public int PageRotation()
            {
                return Conversions.ToInteger(comType.InvokeMember("PageRotation", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
            }
            /// <summary>
            /// Read the width of the last page from the currently open document
            /// </summary>
            /// <returns>The width in points</returns>
            public double PageWidth()
            {
                return Conversions.ToDouble(comType.InvokeMember("PageWidth", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
            }
            /// <summary>
            /// Invokes print functionality using a printer name or virtual internal printer
            /// </summary>
            /// <param name="PrinterName">The name of the printer (including virtual internal printers)</param>
            /// <param name="StartPage">The first page index to be printed (Minimum 1)</param>
            /// <param name="EndPage">The last page index to be printed (Set to zero or less to print all pages)</param>
            /// <param name="Options">Print options based on obsolete indexed options</param>
            /// <returns>0 on success</returns>
            public int PrintDocument(string PrinterName, int StartPage, int EndPage, int Options)
            {
                // An EndPage of zero or less prints to the end of the document, so, for example,
                // StartPage 3 with EndPage 0 prints page 3 onwards.
                return Conversions.ToInteger(comType.InvokeMember("PrintDocument", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[4] { PrinterName, StartPage, EndPage, Options}));
            }
            /// <summary>
            /// Print the document to a file
            /// </summary>
            /// <param name="PrinterName">The printer name or an empty string for the current default printer</param>
            /// <param name="StartPage">The first page index to be printed (Minimum 1)</param>
            /// <param name="EndPage">The last page index to be printed (Set to zero or less to print all pages)</param>
            /// <param name="Options">The print options</param>
            /// <param name="FileName">The output file name</param>
            /// <returns>0 on success or an error code</returns>
            public int PrintDocumentToFile(string PrinterName, int StartPage, int EndPage, int Options, string FileName)
            {
                // An empty PrinterName selects the default printer. The page range rules are the
                // same as for PrintDocument.
                return Conversions.ToInteger(comType.InvokeMember("PrintDocumentToFile", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[5] { PrinterName, StartPage, EndPage, Options, FileName}));
            }
            /// <summary>
            /// Control the operation of Windows printing (using the Windows XPS printing routines). Call this method multiple times to print concurrently.
            /// </summary>
            /// <param name="Mode">One of the public PRM_ constants</param>
            /// <returns>0 for success or an error value</returns>
            public int PrintMode(int Mode)
            {
                // The call may be repeated with different modes to run print jobs concurrently, so
                // the mode value drives state inside the component.
                return Conversions.ToInteger(comType.InvokeMember("PrintMode", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { Mode}));
            }
            /// <summary>
            /// Sets the options used for subsequent printing
            /// </summary>
            /// <param name="PageScaling">The page scaling mode</param>
            /// <param name="AutoRotateCenter">Whether pages are auto rotated and centered</param>
            /// <param name="Title">The print job title</param>
            /// <returns>The result reported by the library</returns>
            public int PrintOptions(int PageScaling, int AutoRotateCenter, string Title)
            {
                // These options apply only to printing that happens after this call. They are not
                // stored per document in this wrapper.
                return Conversions.ToInteger(comType.InvokeMember("PrintOptions", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[3] { PageScaling, AutoRotateCenter, Title}));
            }
            /// <summary>
            /// Prints a range of pages from the currently open document to a given printer
            /// </summary>
            /// <param name="PrinterName">The printer name or an empty string for the current default printer</param>
            /// <param name="PageRanges">The range of pages to print</param>
            /// <param name="Options">The print options</param>
            /// <returns>0 for success or an error code</returns>
            public int PrintPages(string PrinterName, string PageRanges, int Options)
            {
                // PageRanges is a string passed through unparsed. Its syntax is checked only by
                // the component.
                return Conversions.ToInteger(comType.InvokeMember("PrintPages", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[3] { PrinterName, PageRanges, Options}));
            }
            /// <summary>
            /// Print the document to a file
            /// </summary>
            /// <param name="PrinterName">The printer name or an empty string for the current default printer</param>
            /// <param name="PageRanges">The range of pages to print</param>
            /// <param name="Options">The print options</param>
            /// <param name="FileName">The output file name</param>
            /// <returns>0 on success or an error code</returns>
            public int PrintPagesToFile(string PrinterName, string PageRanges, int Options, string FileName)
            {
                return Conversions.ToInteger(comType.InvokeMember("PrintPagesToFile", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[4] { PrinterName, PageRanges, Options, FileName}));
            }
            /// <summary>
            /// Release an image that has been used in opening a page, reading an image list or creating a new form field
            /// </summary>
            /// <returns>0 on success</returns>
            public int ReleaseImage(int ImageID)
            {
                // The ID is released inside the component. Using it after this call is not guarded
                // here.
                return Conversions.ToInteger(comType.InvokeMember("ReleaseImage", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { ImageID }));
            }
            /// <summary>
            /// Release an image list
            /// </summary>
            /// <returns>0 on success</returns>
            public int ReleaseImageList(int ImageListID)
            {
                return Conversions.ToInteger(comType.InvokeMember("ReleaseImageList", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { ImageListID }));
            }
            /// <summary>
            /// Release a signing process
            /// </summary>
            /// <param name="SignProcessID">Sign Process ID</param>
            /// <returns>0 on success</returns>
            public int ReleaseSignProcess(int SignProcessID)
            {
                // This should follow NewSignProcessFromFile once signing is finished, so the
                // process ID does not stay allocated.
                return Conversions.ToInteger(comType.InvokeMember("ReleaseSignProcess", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { SignProcessID }));
            }
            /// <summary>
            /// Release a string list
            /// </summary>
            /// <returns>0 on success</returns>
            public int ReleaseStringList(int StringListID)
            {
                return Conversions.ToInteger(comType.InvokeMember("ReleaseStringList", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { StringListID }));
            }
            /// <summary>
            /// Release a text block lisy
            /// </summary>
            /// <returns>0 on success</returns>
            public int ReleaseTextBlocks(int TextBlockListID)
            {
                return Conversions.ToInteger(comType.InvokeMember("ReleaseTextBlocks", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { TextBlockListID }));
            }
            /// <summary>
            /// Remove an appearance stream from a page and update the content streams to match
            /// </summary>
            /// <param name="Index">The index (between 1 and AppearanceStreamCount)</param>
            /// <returns>0 on success, or an error value</returns>
            public int RemoveAppearanceStream(int Index)
            {
                // Index is 1-based, from 1 to AppearanceStreamCount. The content streams are
                // rewritten as part of the removal.
                return Conversions.ToInteger(comType.InvokeMember("RemoveAppearanceStream", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { Index }));
            }
            /// <summary>
            /// Removes an item of custom data with a given key from the file
            /// </summary>
            /// <param name="Key">The Key name</param>
            /// <returns>0 on success</returns>
            public int RemoveCustomInformation(string Key)
            {
                return Conversions.ToInteger(comType.InvokeMember("RemoveCustomInformation", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { Key }));
            }
            /// <summary>
            /// Closes a PDF document
            /// </summary>
            /// <returns>0 on success</returns>
            public int RemoveDocument(int DocumentID)
            {
                // The DocumentID comes from NewDocument or a load call. Removing it closes that
                // document.
                return Conversions.ToInteger(comType.InvokeMember("RemoveDocument", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { DocumentID }));
            }
            /// <summary>
            /// Remove an embedded file from the embedded file list
            /// </summary>
            /// <param name="Index">The integer index of the embedded file</param>
            /// <returns>0 on success or an error code</returns>
            public int RemoveEmbeddedFile(int Index)
            {
                return Conversions.ToInteger(comType.InvokeMember("RemoveEmbeddedFile", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { Index }));
            }
            /// <summary>
            /// Clear the background color of a form field
            /// </summary>
            /// <param name="Index">Page 1 - PageCount</param>
            /// <returns>0 on success</returns>
            public int RemoveFormFieldBackgroundColor(int Index)
            {
                // Index is documented as a page number, although the method acts on a form field.
                // The value is forwarded as given.
                return Conversions.ToInteger(comType.InvokeMember("RemoveFormFieldBackgroundColor", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { Index }));
            }
            /// <summary>
            /// Clear the border color of a form field
            /// </summary>
            /// <param name="Index">Page 1 - PageCount</param>
            /// <returns>0 on success</returns>
            public int RemoveFormFieldBorderColor(int Index)
            {
                return Conversions.ToInteger(comType.InvokeMember("RemoveFormFieldBorderColor", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { Index }));
            }
            /// <summary>
            /// Remove an item from a pop-up or list box (if you remove the currently selected item you must select another item from the list)
            /// </summary>
            /// <param name="Index">Index (1 - FormFieldCount)</param>
            /// <param name="SubName">The item name to remove</param>
            /// <returns>0 for success or an error value</returns>
            public int RemoveFormFieldChoiceSub(int Index, string SubName)
            {
                // If the removed item was the selected one, another item must be selected
                // afterwards.
                return Conversions.ToInteger(comType.InvokeMember("RemoveFormFieldChoiceSub", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[2] {  Index,  SubName }));
            }
            /// <summary>
            /// Remove a javascript package from the document
            /// </summary>
            public int RemoveGlobalJavaScript(string PackageName)
            {
                return Conversions.ToInteger(comType.InvokeMember("RemoveGlobalJavaScript", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { PackageName }));
            }
            /// <summary>
            /// Remove an open action which was set with NewLinkAction()
            /// </summary>
            /// <returns>0 on success</returns>
            public int RemoveOpenAction()
            {
                // This only removes the document-level open action.
                return Conversions.ToInteger(comType.InvokeMember("RemoveOpenAction", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
            }
            /// <summary>
            /// Remove an outline page object from the page
            /// </summary>
            /// <param name="OutlineID">The ID of the Outline object.</param>
            /// <returns>0 for success or an error code</returns>
            public int RemoveOutline(int OutlineID)
            {
                return Conversions.ToInteger(comType.InvokeMember("RemoveOutline", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { OutlineID }));
            }
            /// <summary>
            /// Remove a page box from a page (it will retain default values set by the prevailing standard, as appropriate)
            /// </summary>
            /// <param name="BoxType">One of the public ADPB_ constants</param>
            /// <returns>0 on success</returns>
            public int RemovePageBox(int BoxType)
            {
                // After removal the page falls back to the default for that box type rather than
                // having no box.
                return Conversions.ToInteger(comType.InvokeMember("RemovePageBox", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { BoxType }));
            }
            /// <summary>
            /// Remove all shared content streams from a page and merge the content into the normal content streams
            /// </summary>
            /// <returns>0 on success or an error value</returns>
            public int RemoveSharedContentStreams()
            {
                return Conversions.ToInteger(comType.InvokeMember("RemoveSharedContentStreams", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
            }
            /// <summary>
            /// Remove a named style, excluding all primary styles. Currently only the routines "DefineParagraphStyles" and "DefineTextStyles" accept this keyword as a valid style to add, apply or use in subsequent document operations, but this may be expanded in later versions to allow other styles to be defined in a dictonary and validated, with all other styles being available as additions to the primary styles.
            /// </summary>
            /// <param name="StyleName">An existing style name</param>
            /// <returns>0 on success or an error value</returns>
            public int RemoveStyle(string StyleName)
            {
                // Primary styles cannot be removed. Only named styles added through the
                // style-definition routines are affected.
                return Conversions.ToInteger(comType.InvokeMember("RemoveStyle", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { StyleName }));
            }
            /// <summary>
            /// Removes the usage rights from a document
            /// </summary>
            /// <returns>0 on success or an error code</returns>
            public int RemoveUsageRights()
            {
                return Conversions.ToInteger(comType.InvokeMember("RemoveUsageRights", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
            }
            /// <summary>
            /// Remove/delete XFA entries from a document
            /// </summary>
            /// <param name="Options">Entry type</param>
            /// <returns>0 on success</returns>
            public int RemoveXFAEntries(int Options)
            {
                return Conversions.ToInteger(comType.InvokeMember("RemoveXFAEntries", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { Options }));
            }
            /// <summary>
            /// Render a PDF document to a multipage TIFF file on disk.
            /// </summary>
            /// <param name="DPI">The resolution of the TIFF image in dots per inch.</param>
            /// <param name="PageRanges">The pages to be rendered (1 - PageCount)</param>
            /// <param name="ImageOptions">The image options to use.</param>
            /// <param name="OutputOptions">The output options to use</param>
            /// <param name="FileName">The output image file</param>
            /// <returns>0 for success or an error value if negative</returns>
            public int RenderAsMultipageTIFFToFile(double DPI, string PageRanges, int ImageOptions, int OutputOptions, string FileName)
            {
                // All pages in PageRanges go into one TIFF file. DPI and the two option sets apply
                // to every page.
                return Conversions.ToInteger(comType.InvokeMember("RenderAsMultipageTIFFToFile", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[5] { DPI,  PageRanges, ImageOptions, OutputOptions, FileName}));
            }
            /// <summary>
            /// Render a document to a disk file, which will be the combined image of both the page and annotations or forms that are on the page (or parts of them)
            /// </summary>
            /// <param name="DPI">The DPI of the saved image</param>
            /// <param name="StartPage">The number of the first page to render (1) Minimum 1</param>
            /// <param name="EndPage">The number of the last page to render (zero or less is the last page in the document)</param>
            /// <param name="Options">Rendering options</param>
            /// <param name="FileName">The import image file or PDF</param>
            /// <returns>0 for success or an error code if -ve</returns>
            public int RenderDocumentToFile(double DPI, int StartPage, int EndPage, int Options, string FileName)
            {
                // The range follows the same rule as printing: an EndPage of zero or less means
                // the last page.
                return Conversions.ToInteger(comType.InvokeMember("RenderDocumentToFile", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[5] { DPI,  StartPage, EndPage, Options, FileName}));
            }
            /// <summary>
            /// Render a page onto a device context, such as a printer or window canvas
            /// </summary>
            /// <param name="DPI">The DPI</param>
            /// <param name="Page">The page number (1 - PageCount)</param>
            /// <param name="DC">The device contect</param>
            /// <returns>0 on success</returns>
            public int RenderPageToDC(double DPI, int Page, IntPtr DC)
            {
                // The device context is boxed as an IntPtr, so the late-bound call receives a
                // pointer-sized value. Changing the parameter type changes what the component is
                // handed.
                return Conversions.ToInteger(comType.InvokeMember("RenderPageToDC", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[3] { DPI,  Page,  DC}));
            }
            /// <summary>
            /// Render a page onto a device context, such as a printer, for part or the whole page
            /// </summary>
            /// <param name="DPI">The DPI</param>
            /// <param name="Page">The page number (1 - PageCount)</param>
            /// <param name="DC">The device context</param>
            /// <param name="Clip">The area of the page to clip to</param>
            /// <returns>0 on success</returns>
            public int RenderPageToDCClip(double DPI, int Page, int DC, string Clip)
            {
                // The device context is boxed as an int here, unlike RenderPageToDC. The value the
                // component receives is whatever the caller passes, truncated to 32 bits if it
                // came from a handle.
                return Conversions.ToInteger(comType.InvokeMember("RenderPageToDCClip", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[4] { DPI,  Page,  DC,  Clip }));
            }
            /// <summary>
            /// Renders a single PDF page to an image file
            /// </summary>
            /// <param name="DPI">The DPI of the rendered image</param>
            /// <param name="Page">The page number (1 - PageCount)</param>
            /// <param name="Options">Rendering options</param>
            /// <param name="FileName">The output image file</param>
            /// <returns>0 for success or an error value.</returns>
            public int RenderPageToFile(double DPI, int Page, int Options, string FileName)
            {
                // DPI controls the output pixel size. For example, a 612-point-wide page at 150
                // DPI is 1275 pixels wide, because 612 / 72 × 150 = 1275.
                return Conversions.ToInteger(comType.InvokeMember("RenderPageToFile", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[4] { DPI,  Page, Options, FileName}));
            }
            /// <summary>
            /// Render a page from a pdf document into an image returned as a byte array (uncompressed RGB which is compatible with LoadImage)
            /// </summary>
            /// <param name="DPI">The DPI</param>
            /// <param name="Page">The required page (1 - PageCount)</param>
            /// <param name="Options">The options</param>
            /// <returns>Byte array containing the image data or an empty array on error</returns>
            public byte[] RenderPageToVariant(double DPI, int Page, int Options)
            {
                // The cast is direct, so a null result comes back as null rather than an empty
                // array, and any result that is not a byte array throws InvalidCastException here
                // instead of being converted.
                return (byte[])comType.InvokeMember("RenderPageToVariant", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[3] { DPI, Page, Options });
            }
            /// <summary>
            /// Re-embed any fonts marked as not embeddable, and or replace standard 14 fonts with embedded font substitutes. You can optionally explicitly state embed or not embed font names in the dictionary.
            /// </summary>
            /// <param name="Options">The font embedding options</param>
            /// <returns>0 on success</returns>
            public int ReplaceFonts(int Options)
            {
                // The font changes are controlled entirely by the Options bits.
                return Conversions.ToInteger(comType.InvokeMember("ReplaceFonts", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { Options }));
            }
            /// <summary>
            /// Replaces an original image with a new one that was loaded using one of the "Load" methods.
            /// </summary>
            /// <param name="OriginalImageID">ID of the original image that is to be replaced.</param>
            /// <param name="NewImageID">ID of the new image.</param>
            /// <returns>0 on success.</returns>
            public int ReplaceImage(int OriginalImageID, int NewImageID)
            {
                // NewImageID must already be loaded through one of the Load methods before the
                // swap.
                return Conversions.ToInteger(comType.InvokeMember("ReplaceImage", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[2] { OriginalImageID,  NewImageID}));
            }
            /// <summary>
            /// Replace a mark tag with data
            /// </summary>
            /// <param name="Tag">The tag to replace, including the ~ characters</param>
            /// <param name="NewValue">The new value</param>
            /// <returns>0 on success</returns>
            public int ReplaceTag(string Tag, string NewValue)
            {
                // The tag must include its surrounding ~ characters, or no match is made.
                return Conversions.ToInteger(comType.InvokeMember("ReplaceTag", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[2] {  Tag, NewValue }));
            }
            /// <summary>
            /// Request specific printer status information. Only a new status returns valid information - use only once for new status information.
            /// </summary>
            /// <param name="StatusCommand">The status index required</param>
            /// <returns>The status value or -1 if the status is unknown</returns>
            public int RequestPrinterStatus(int StatusCommand)
            {
                // Each status reading is valid only once. Reading the same status twice returns
                // stale or unknown data (-1).
                return Conversions.ToInteger(comType.InvokeMember("RequestPrinterStatus", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { StatusCommand }));
            }
            /// <summary>
            /// Retrieve custom data from the PDF file into a disk file, letting the routine to determine the file type if required [e.g. "PDFData.bin", "Accounts.html", "Report.pdf"]
            /// </summary>
            /// <param name="Key">The key containing the key name and optionally the string "/FILE" for the routine to add the filename extension.</param>
            /// <param name="FileName">The filename (with extension for precise control, or without the extension if required)</param>
            /// <param name="Location">Where to look for the custom key (usually ADCO_DOCUMENT, but could be ADCO_PAGE or ADCO_FILE)</param>
            /// <returns>0 on success</returns>
            public int RetrieveCustomDataToFile(string Key, string FileName, int Location)
            {
                // Adding "/FILE" to Key lets the component choose the file extension, so the file
                // actually written may differ from FileName.
                return Conversions.ToInteger(comType.InvokeMember("RetrieveCustomDataToFile", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[3] { Key,  FileName , Location}));
            }
            /// <summary>
            /// Retrieve custom data from the PDF file into a byte array
            /// </summary>
            /// <param name="Key">The key where the data is stored</param>
            /// <param name="Location">Where to look for the custom key (usually ADCO_DOCUMENT, but could be ADCO_PAGE or ADCO_FILE)</param>
            /// <returns>A byte array or empty</returns>
            public byte[] RetrieveCustomDataToVariant(string Key, int Location)
            {
                // As with page rendering, the direct cast passes null through unchanged and throws
                // InvalidCastException for any result that is not a byte array. Callers must check
                // for null as well as for an empty array.
                return (byte[])comType.InvokeMember("RetrieveCustomDataToVariant", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[2] { Key, Location});
            }
            /// <summary>
            /// Reverse (left &lt;=&gt; right) an imported image
            /// </summary>
            /// <param name="Reset">1 to reverse the effects of the above 1 operation</param>
            /// <returns>0 on success</returns>
            public int ReverseImage(int Reset)
            {
                // Passing 1 undoes an earlier reversal instead of applying a new one.
                return Conversions.ToInteger(comType.InvokeMember("ReverseImage", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { Reset }));
            }
            /// <summary>
            /// Sets the rotation of the page (that is how the page will be auto rotated when viewed). Affects the current page (as set by AddNextPage() or AddNextPages() etc.)
            /// </summary>
            /// <param name="PageRotation">page rotation value, which should be 0, 90, 180 or 270 degrees.</param>
            /// <returns>0 on success</returns>
            public int RotatePage(int PageRotation)
            {
                // Only 0, 90, 180 and 270 are meaningful. The value is forwarded unvalidated.
                return Conversions.ToInteger(comType.InvokeMember("RotatePage", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { PageRotation }));
            }
            /// <summary>
            /// Save the currently open font to a disk file
            /// </summary>
            /// <param name="FileName">The filename to use in the save operation</param>
            /// <returns>0 on success</returns>
            public int SaveFontToFile(string FileName)
            {
                return Conversions.ToInteger(comType.InvokeMember("SaveFontToFile", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { FileName }));
            }
            /// <summary>
            /// Extract an imported image from the image list by index and save the item to a disk file (or export to another format, for example: from PNG to JPEG, or reduce image size or resolution using the options)
            /// </summary>
            /// <param name="ImageListID">The ID of the image list where the data resides</param>
            /// <param name="ImageIndex">The required item from the list</param>
            /// <param name="Options">The options used to save the image</param>
            /// <param name="ImageFileName">The file name to use when saving the image</param>
            /// <returns>0 on success</returns>
            public int SaveImageListItemDataToFile(int ImageListID, int ImageIndex, int Options, string ImageFileName)
            {
                // Options can change the format or resolution, so the saved file need not match
                // the source image type.
                return Conversions.ToInteger(comType.InvokeMember("SaveImageListItemDataToFile", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[4] { ImageListID,  ImageIndex, Options,  ImageFileName}));
            }
            /// <summary>
            /// Saves the currently open image in PNG format
            /// </summary>
            /// <param name="FileName">The output image file name for the operation</param>
            /// <returns>0 on success, or an error value if &lt;0</returns>
            public int SaveImageToFile(string FileName)
            {
                // The output is always PNG whatever the extension of FileName.
                return Conversions.ToInteger(comType.InvokeMember("SaveImageToFile", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { FileName }));
            }
            public int SaveToFile(string OutputFileName)
            {
                return Conversions.ToInteger(comType.InvokeMember("SaveToFile", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { OutputFileName }));
            }

            public int SelectDocument(int DocumentID)
            {
                return Conversions.ToInteger(comType.InvokeMember("SelectDocument", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { DocumentID }));
            }

            public int SelectPage(int PageNumber)
            {
                return Conversions.ToInteger(comType.InvokeMember("SelectPage", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { PageNumber }));
            }

            public int SelectedDocument()
            {
                return Conversions.ToInteger(comType.InvokeMember("SelectedDocument", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
            }

            /// <summary>
            /// Set a PDF append input object from the data in a variant
            /// </summary>
            /// <returns>0 on success</returns>
            public int SetAppendInputFromVariant(byte[] Source)
            {
                // The byte array is boxed as an object and handed to the component as a variant.
                return Conversions.ToInteger(comType.InvokeMember("SetAppendInputFromVariant", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { Source }));
            }
            /// <summary>
            /// Sets the Base URL for form upload support. If this function is not specified in the file, the cgi-bin directory option is used to determine the URL instead. This option only has an affect on submit form actions, so can remain blank if not submitting forms to a web site. Only valid for Acrobat 4.05 and later viewers.
            /// </summary>
            /// <param name="NewBaseURL">The complete base URL, including protocol (<strong>http: https:</strong>), domain and cgi-bin directory, for example: <strong>"https://www.site.example/cgi-bin"</strong></param>
            /// <returns>0 for success</returns>
            public int SetBaseURL(string NewBaseURL)
            {
                // This only affects form submit actions, so it may be left blank when forms are
                // not submitted.
                return Conversions.ToInteger(comType.InvokeMember("SetBaseURL", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { NewBaseURL }));
            }


        }
    }
}
