/*
 * Wraps a COM PDF component through late binding: each public method passes its arguments by name
 * via comType.InvokeMember on the shared comObject. The returned value goes through
 * Conversions.ToInteger, so a result that cannot become an int throws instead of being returned.
 * The file also declares a StdCall delegate and a class-factory interface for getting COM objects
 * straight from a factory.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EldeRia.EldeRia
{
	internal partial class SelravioPDFNewLib
	{
		private partial class PDFLibrary
		{
			public int SetupCustomPrinter(string CustomPrinterName, int Setting, int NewValue)
			{
				// Array order must match the COM method's parameter order, because InvokeMember
				// binds by position.
				return Conversions.ToInteger(comType.InvokeMember("SetupCustomPrinter", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[3] { CustomPrinterName, Setting, NewValue }));
			}

			/// <summary>
			/// Nine strings go across in declared order; swapping PFXPassword and OpenPassword
			/// would bind silently to the wrong slot.
			/// </summary>
			public int SignFile(string InputFileName, string OpenPassword, string SignatureFieldName, string OutputFileName, string PFXFileName, string PFXPassword, string Reason, string Location, string ContactInfo)
			{
				return Conversions.ToInteger(comType.InvokeMember("SignFile", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[9] { InputFileName, OpenPassword, SignatureFieldName, OutputFileName, PFXFileName, PFXPassword, Reason, Location, ContactInfo }));
			}

			public int SplitPageText(int Options)
			{
				return Conversions.ToInteger(comType.InvokeMember("SplitPageText", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { Options }));
			}

			public int StartPath(double StartX, double StartY)
			{
				return Conversions.ToInteger(comType.InvokeMember("StartPath", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[2] { StartX, StartY }));
			}

			public int StoreCustomDataFromFile(string Key, string FileName, int Location, int Options)
			{
				return Conversions.ToInteger(comType.InvokeMember("StoreCustomDataFromFile", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[4] { Key, FileName, Location, Options }));
			}

			/// <summary>
			/// The byte array is passed as is; the COM side receives it as a variant array.
			/// </summary>
			public int StoreCustomDataFromVariant(string Key, byte[] NewValue, int Location, int Options)
			{
				return Conversions.ToInteger(comType.InvokeMember("StoreCustomDataFromVariant", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[4] { Key, NewValue, Location, Options }));
			}

			/// <summary>
			/// An empty object array, not null, is passed for a parameterless call.
			/// </summary>
			public int TestTempPath()
			{
				return Conversions.ToInteger(comType.InvokeMember("TestTempPath", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[0]));
			}

			/// <summary>
			/// The key goes to the component unchanged; the int result comes straight from it.
			/// </summary>
			public int UnlockKey(string LicenseKey)
			{
				return Conversions.ToInteger(comType.InvokeMember("UnlockKey", BindingFlags.InvokeMethod, null, RuntimeHelpers.GetObjectValue(comObject), new object[1] { LicenseKey }));
			}

			/// <summary>
			/// StdCall matches the COM export convention; ppv is marshalled as IUnknown, so the
			/// caller must cast it to the interface it requested.
			/// </summary>
			[UnmanagedFunctionPointer(CallingConvention.StdCall)]
			private delegate int DllGetClassObjectDelegate(ref Guid rclsid, ref Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppv);

			/// <summary>
			/// ComImport interfaces bind by slot, so CreateInstance and LockServer must keep this
			/// order.
			/// </summary>
			[ComImport]
			[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
			[Guid("00000001-0000-0000-C000-000000000046")]
			private interface IClassFactoryDirect
			{
				/// <summary>
				/// PreserveSig returns the HRESULT instead of throwing, so callers must check it
				/// themselves.
				/// </summary>
				[MethodImpl(MethodImplOptions.PreserveSig)]
				int CreateInstance([MarshalAs(UnmanagedType.IUnknown)] object pUnkOuter, ref Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppvObject);

				[MethodImpl(MethodImplOptions.PreserveSig)]
				int LockServer(bool fLock);
			}
		}
	}
}
