/*
 * Declares the managed entry points into EngineIO.dll, together with a few static fields pinned at
 * fixed addresses. Every import uses the cdecl convention and asks the marshaller to save the OS
 * error code after the call. Most imports return a CompletionCodes value instead of throwing, so a
 * failure shows up only when the caller tests that value. Native objects travel as long values:
 * imports ending in New or NewAs return one, most others take one or more as leading arguments,
 * and those ending in _Free take one back. Results come out through pointers to storage the caller
 * provides, so the caller owns every out slot and buffer and must keep it from moving until the
 * call returns.
 */
using System;
using MTInterfaceDotNet;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Configuration.Assemblies;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps this static field at one address for the life of the app domain,
	/// so a pointer to it can be handed to native code without the garbage collector moving it. A
	/// C# bool takes one byte, so native code given that address must read and write a single byte,
	/// not a four-byte flag.
	/// </summary>
	[FixedAddressValueType]
	internal static bool IsReady;
	/// <summary>
	/// This is a 32-bit signed static, zero until something assigns it. Like the other pinned
	/// fields, it is one shared location for the whole domain, so every thread sees the same value.
	/// </summary>
	[FixedAddressValueType]
	internal static int Counter;
	/// <summary>
	/// This is another pinned 32-bit signed static. It holds its own value, separate from Counter,
	/// though both have the same type and both start at zero.
	/// </summary>
	[FixedAddressValueType]
	internal static int Index;
	/// <summary>
	/// This is an unsigned 64-bit static. Subtracting past zero wraps instead of going negative: 0
	/// minus 1 gives 18446744073709551615 in an unchecked context, and throws in a checked one.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;
	/// <summary>
	/// Each slot this points at holds a delegate*&lt;void&gt;, which is a function pointer with the
	/// managed calling convention, taking no arguments and returning nothing. Because no unmanaged
	/// keyword is given, code in these slots is called the managed way, not as a native callback.
	/// Incrementing the pointer moves it one pointer-size slot, not one byte.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;
	/// <summary>
	/// This has the same slot type as the pointer above. Subtracting two such pointers counts
	/// slots, not bytes: if this one sits three slots past the other, the difference is 3 on a
	/// 32-bit or a 64-bit process alike.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;
	/// <summary>
	/// This is a plain 32-bit signed static. Its bits have no enum type attached, so any int value
	/// can be stored in it.
	/// </summary>
	[FixedAddressValueType]
	internal static int Flags;
	/// <summary>
	/// This is an untyped pointer, null until assigned. A void* carries no size or element type, so
	/// it must be cast to a typed pointer before it can be read through, and nothing in the type
	/// says what it addresses.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* Handle;

	/// <summary>
	/// This is bound from EngineIO.dll like every other import here; the runtime refuses
	/// MethodImplOptions.Unmanaged on an extern.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _getFiberPtrId();
	/// <summary>
	/// _amsg_exit takes an int by value and returns nothing, so no status comes back through this
	/// signature. Any value the caller wants to check afterwards has to come from a separate call.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void _amsg_exit(int p0);
	/// <summary>
	/// This import takes and returns nothing. Because SetLastError is set, the marshaller still
	/// captures the thread's last OS error after it returns, which replaces any value an earlier
	/// import stored for Marshal.GetLastWin32Error.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern void __security_init_cookie();
	/// <summary>
	/// The parameter is a uint, so a negative int from managed code needs an explicit cast. An
	/// unchecked cast of -1 arrives on the native side as 4294967295.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern void Sleep(uint p0);
	/// <summary>
	/// No CharSet is given, so the string is marshalled as ANSI: the marshaller builds a
	/// zero-terminated copy in the system code page that is valid only for the length of the call.
	/// Characters the code page lacks may be replaced, and native code must not keep the pointer
	/// once the call returns.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void LogError(string p0, System.Exception p1);
	/// <summary>
	/// The same ANSI string rules apply here. A null managed string reaches native code as a null
	/// pointer, not as an empty string, so the two cases arrive differently.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void LogMessage(string p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern void Flush();
	/// <summary>
	/// Both parameters are Exception references with the same type, so binding is by position
	/// alone. Swapping the two arguments compiles without any warning.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void CombineExceptions(System.Exception p0, System.Exception p1);
	/// <summary>
	/// The EventHandler is marshalled as a native function pointer to a thunk that exists only
	/// while the delegate is reachable. The caller must hold its own reference, such as a static
	/// field, for as long as native code may call it; otherwise the garbage collector can reclaim
	/// it and a later callback jumps into freed memory.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RegisterExitHandler(System.EventHandler p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern void _cexit();
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern void terminate();
	/// <summary>
	/// SuppressUnmanagedCodeSecurity skips the runtime's stack-walk permission check on each call.
	/// That makes frequent calls cheaper but also removes that check for every caller.
	/// </summary>
	/// <summary>
	/// The @ prefix is needed because new is a C# keyword. The ulong argument is a byte count, so
	/// the value is 64-bit wide whatever the platform.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* @new(ulong p0);
	/// <summary>
	/// delete takes an untyped pointer by value, so nothing in the signature ties it to the
	/// allocator that produced it. Matching each pointer with the right release call is left
	/// entirely to the caller.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void delete(void* p0);
	/// <summary>
	/// The pointer is passed by value, so the caller's variable still holds the same address after
	/// the call. Clearing that variable afterwards is up to the caller.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void FreeBlock(void* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern void SetExitCode(int p0);
	/// <summary>
	/// The int is passed through as given, with no enum to limit its bits. The import returns void,
	/// so no earlier setting is handed back through this signature.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern void SetErrorMode(int p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern void abort();
	/// <summary>
	/// These three imports all deal in void*, so any pointer type converts implicitly on the way in
	/// and the result must be cast back. The compiler cannot tell a value that came out of
	/// _encode_pointer from one that did not, so which value goes to which call rests on the
	/// caller.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _encode_pointer(void* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _decode_pointer(void* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _encoded_null();
	/// <summary>
	/// The first two parameters are both void*, so swapping destination and source compiles
	/// silently. The count is a ulong, so an int length of -1 cast to it becomes
	/// 18446744073709551615; a length should be checked as non-negative before it is converted.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* memmove(void* p0, void* p1, ulong p2);
	/// <summary>
	/// Outputs come back through the int* p1. A local int is on the stack and cannot be moved by
	/// the collector, so passing &amp;local needs no fixed statement. An int field inside a class
	/// object must be pinned with fixed for the length of the call.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_FramesGrabbedGet(long p0, int* p1);
	/// <summary>
	/// A raw void* carries no length, so the marshaller cannot check the buffer against the int
	/// passed beside it. A managed array used here must stay pinned with fixed until the call
	/// returns.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_FeatureDataSet(long p0, void* p1, int p2);
	/// <summary>
	/// The void** lets the native side store a pointer into a slot the caller owns, and the int*
	/// receives an int. No managed code here tracks the lifetime of whatever the stored pointer
	/// addresses, and nothing here frees it.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_FeatureDataAccessGet(long p0, void** p1, int* p2);
	/// <summary>
	/// Without MarshalAs, a bool passed by value is marshalled as a four-byte Win32 BOOL. U1 sends
	/// a single byte instead: 1 for true and 0 for false.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_FeatureDataCaptureEnabledSet(long p0, [MarshalAs(UnmanagedType.U1)] bool p1);
	/// <summary>
	/// A bool* is not converted at all. The address of the one-byte managed bool goes straight to
	/// native code, so the native side writes one byte, which matches the U1 width used by the
	/// setter above.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_FeatureDataCaptureEnabledGet(long p0, bool* p1);
	/// <summary>
	/// The double goes by value as an eight-byte IEEE value. NaN and the infinities pass through
	/// unchanged, because the signature does not filter them.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_LastFrameTemperatureRateSet(long p0, double p1);
	/// <summary>
	/// The status and the value come back separately, through the return and through p1.
	/// Initialising the local before the call keeps its value defined even on a path where the
	/// native side leaves the slot untouched.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_LastFrameTemperatureRateGet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_LastFrameTemperatureSet(long p0, double p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_LastFrameTemperatureGet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_FrameMTTimeSecsGet(long p0, double* p1);
	/// <summary>
	/// The three ints bind by position, so misordering them compiles. The last argument is a short,
	/// so a larger int has to be cast and wraps: (short)40000 becomes 40000 - 65536 = -25536.
	/// </summary>
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Camera_PixelSet", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern CompletionCodes Camera_PixelSet(long p0, int p1, int p2, int p3, short p4);
	/// <summary>
	/// The three byte* arguments carry no sizes, so each buffer's length is agreed only outside
	/// this signature. Each buffer that is a managed array must be pinned separately for the call.
	/// </summary>
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Camera_ImagesSet3", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_ImagesSet3(long p0, byte* p1, byte* p2, byte* p3);
	/// <summary>
	/// At the signature level this differs from Camera_ImagesSet3 only in taking two buffers
	/// instead of three. The same pinning rules hold for each of them.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Camera_ImagesSet", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_ImagesSet(long p0, byte* p1, byte* p2);
	/// <summary>
	/// The EntryPoint here equals the method name, and the verbatim @ form of the DLL string is
	/// identical to the plain form because it has no backslashes. The binding is therefore the same
	/// as it would be without either.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memcpy", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* memcpy(void* p0, void* p1, ulong p2);
	/// <summary>
	/// The five ints bind by position before the buffer. If the buffer is a byte[] pinned with
	/// fixed, an empty array yields a null pointer, so a zero-length array reaches native code as
	/// null rather than as a valid address.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_PixelsGet(long p0, int p1, int p2, int p3, int p4, int p5, byte* p6);
	/// <summary>
	/// Each of the eight image getters from here through Camera_ImagesGet takes its buffers as raw
	/// byte* with no length. The caller must size and pin every buffer before the call.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_24BitHalfSizeImagesGet3(long p0, byte* p1, byte* p2, byte* p3);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_24BitHalfSizeImagesGet(long p0, byte* p1, byte* p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HalfSizeImagesGet3(long p0, byte* p1, byte* p2, byte* p3);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HalfSizeImagesGet(long p0, byte* p1, byte* p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_24BitImagesGet3(long p0, byte* p1, byte* p2, byte* p3);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_24BitImagesGet(long p0, byte* p1, byte* p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_ImagesGet3(long p0, byte* p1, byte* p2, byte* p3);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_ImagesGet(long p0, byte* p1, byte* p2);
	/// <summary>
	/// C# allows a pointer only to an unmanaged type, so calRay cannot contain references. The
	/// struct is passed by address and is not copied, so its field layout must match what native
	/// code expects byte for byte. The short p3 narrows the same way as other shorts in this file.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_InterpolatedRayGet(long p0, double p1, double p2, short p3, calRay* p4);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_ImageGammaValueSet(long p0, double p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_ImageGammaValueGet(long p0, double* p1);
	/// <summary>
	/// The setter sends one byte through U1 and the getter below receives one through bool*, so
	/// both agree on the same one-byte width. A four-byte BOOL on either side would break that
	/// round trip.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_IsImageGammaCorrectionEnabledSet(long p0, [MarshalAs(UnmanagedType.U1)] bool p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_IsImageGammaCorrectionEnabledGet(long p0, bool* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HistogramEqualizeImagesSet(long p0, [MarshalAs(UnmanagedType.U1)] bool p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HistogramEqualizeImagesGet(long p0, bool* p1);
	/// <summary>
	/// The marshaller returns the raw address and neither copies nor frees what it points at. The
	/// result is not a managed object, so reading it, for example with Marshal.PtrToStringAnsi,
	/// must happen while the native memory still holds the text, and nothing here frees it.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* MTHazardCodeString(HazardCodes p0);
	/// <summary>
	/// This returns a HazardCodes directly, with no CompletionCodes and no out slot, so it carries
	/// no separate status. Its result has the same type that MTHazardCodeString above takes.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe HazardCodes Camera_LastFrameThermalHazard(long p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_TriggerModeSet(long p0, [MarshalAs(UnmanagedType.U1)] bool p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_TriggerModeGet(long p0, bool* p1);
	/// <summary>
	/// The bool goes as one byte, followed by two doubles that bind by position. Swapping the two
	/// doubles compiles without complaint.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_TransmitSignal(long p0, [MarshalAs(UnmanagedType.U1)] bool p1, double p2, double p3);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_FrameEmbeddedExposureGet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_FrameEmbeddedGainFGet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_FrameEmbeddedShutterMsecsGet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HdrFrameIndexInCycleSet(long p0, int p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HdrFrameIndexInCycleGet(long p0, int* p1);
	/// <summary>
	/// Both uint parameters accept hex literals such as 0x80000000 with no cast, because that
	/// literal is already a uint. The same literal in an int would need an unchecked cast.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_CameraRegisterSet(long p0, uint p1, uint p2);
	/// <summary>
	/// The register number goes in by value and the value comes out through the uint*. Reading from
	/// a register and writing it back means passing the value from the uint* here to p2 of the
	/// setter above.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_CameraRegisterGet(long p0, uint p1, uint* p2);
	/// <summary>
	/// The method is declared unsafe but its signature has no pointer types. Callers therefore need
	/// no unsafe context to call it; the modifier matters only where pointers appear.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_GrabFrame(long p0);
	/// <summary>
	/// The four double* parameters should each point at separate storage. Passing the same address
	/// twice compiles, and then the later write on the native side overwrites the earlier one.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_OpticalCenterGet(long p0, double* p1, double* p2, double* p3, double* p4);
	/// <summary>
	/// The EntryPoint named here equals the method name, so the binding is the same as with the
	/// default lookup. Renaming the method alone would not change which export is bound.
	/// </summary>
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Camera_SerialNumberGet", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_SerialNumberGet(long p0, int* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_NumofSensorsGet(long p0, int* p1);
	/// <summary>
	/// Two outputs come back through two separate int*. Taking the address of two locals, &amp;a
	/// and &amp;b, needs no pinning because both live on the stack.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_ResolutionGet(long p0, int* p1, int* p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_SecondsFromPowerupGet(long p0, uint* p1);
	/// <summary>
	/// The four int* are filled positionally. Passing the addresses in a different order still
	/// compiles and just puts the values in the wrong variables.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_FirmwareVersionGet(long p0, int* p1, int* p2, int* p3, int* p4);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_MainBoardInfoGet(long p0, int* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_SensorBoardInfoGet(long p0, int* p1, int* p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_BitsPerPixelGet(long p0, int* p1);
	/// <summary>
	/// This returns an int, not a CompletionCodes, so its result is not typed as a status. A buffer
	/// for p1 can come from stackalloc, for example sbyte* buf = stackalloc sbyte[64], which needs
	/// no pinning because it is stack memory.
	/// </summary>
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Camera_ModelNameGet", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe int Camera_ModelNameGet(long p0, sbyte* p1, int p2);
	/// <summary>
	/// This has the same buffer-and-int shape as Camera_ModelNameGet. The int passed in is never
	/// compared with the buffer's real size by the marshaller.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe int Camera_DriverNameGet(long p0, sbyte* p1, int p2);
	/// <summary>
	/// One int goes in by value, followed by three separate double* slots. Each slot needs its own
	/// storage.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Camera_ProjectionOnImage", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_ProjectionOnImage(long p0, int p1, double* p2, double* p3, double* p4);
	/// <summary>
	/// Six by-value arguments, four doubles and then two ints, bind by position ahead of the two
	/// double* outputs. Any reordering of the doubles compiles unnoticed.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_Triangulate3(long p0, double p1, double p2, double p3, double p4, int p5, int p6, double* p7, double* p8);
	/// <summary>
	/// This is the shape of Camera_Triangulate3 without the two ints: four doubles in, two double*
	/// out.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_Triangulate(long p0, double p1, double p2, double p3, double p4, double* p5, double* p6);
	/// <summary>
	/// Eight doubles bind by position, followed by a byte pointer and a one-byte bool. A managed
	/// string given to p9 must first be turned into bytes, with a trailing zero if the native side
	/// reads up to a terminator, and pinned for the call.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Camera_UpdateCalibrationFile3", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_UpdateCalibrationFile3(long p0, double p1, double p2, double p3, double p4, double p5, double p6, double p7, double p8, sbyte* p9, [MarshalAs(UnmanagedType.U1)] bool p10);
	/// <summary>
	/// This matches the 3 variant above but with six doubles instead of eight. Code that switches
	/// between the two must drop or add exactly two arguments in the middle of the list.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Camera_UpdateCalibrationFile", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_UpdateCalibrationFile(long p0, double p1, double p2, double p3, double p4, double p5, double p6, sbyte* p7, [MarshalAs(UnmanagedType.U1)] bool p8);
	/// <summary>
	/// The result lands in a one-byte managed bool through the pointer. A local bool passed as
	/// &amp;flag needs no fixed.
	/// </summary>
	[DllImport("EngineIO.dll", EntryPoint = "Camera_CalibrationLoadedGet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_CalibrationLoadedGet(long p0, bool* p1);
	/// <summary>
	/// This uses the same int-returning buffer shape as Camera_ModelNameGet, with the same rules
	/// for sizing and pinning the sbyte* buffer.
	/// </summary>
	[DllImport("EngineIO.dll", EntryPoint = "Camera_CalibrationFilePathGet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe int Camera_CalibrationFilePathGet(long p0, sbyte* p1, int p2);
	/// <summary>
	/// This takes a byte-string pointer and a U1 bool. Camera_LoadCalibration below takes the
	/// pointer without the bool.
	/// </summary>
	[DllImport("EngineIO.dll", EntryPoint = "Camera_LoadCalibrationFile", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_LoadCalibrationFile(long p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Camera_LoadCalibration", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_LoadCalibration(long p0, sbyte* p1);
	/// <summary>
	/// The trailing int goes in by value next to the double. In the getter below, the same int
	/// still goes in by value while the double comes back through a pointer.
	/// </summary>
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Camera_HdrCycledExposureSet", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HdrCycledExposureSet(long p0, double p1, int p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Camera_HdrCycledExposureGet", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HdrCycledExposureGet(long p0, double* p1, int p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HdrCycledGainSet(long p0, double p1, int p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Camera_HdrCycledGainGet", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HdrCycledGainGet(long p0, double* p1, int p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Camera_HdrCycledShutterSet", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HdrCycledShutterSet(long p0, double p1, int p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HdrCycledShutterGet(long p0, double* p1, int p2);
	/// <summary>
	/// A single double comes out through the pointer. A stack local is enough for it.
	/// </summary>
	[DllImport("EngineIO.dll", EntryPoint = "Camera_LuxPerPixelUnitGet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_LuxPerPixelUnitGet(long p0, double* p1);
	/// <summary>
	/// The camera-level setter takes a double. Cameras_HdrMinLuxSet further down takes an int, so
	/// the same value needs a cast there.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HdrMinLuxSet(long p0, double p1);
	[DllImport("EngineIO.dll", EntryPoint = "Camera_HdrMinLuxGet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HdrMinLuxGet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HdrCycleLengthSet(long p0, int p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HdrCycleLengthGet(long p0, int* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HdrShortCycleSet(long p0, [MarshalAs(UnmanagedType.U1)] bool p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HdrShortCycleGet(long p0, bool* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HdrEnabledSet(long p0, [MarshalAs(UnmanagedType.U1)] bool p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HdrEnabledGet(long p0, bool* p1);
	/// <summary>
	/// This takes two longs followed by two ints, all by value, so the only output is the returned
	/// CompletionCodes. Longs and ints are told apart only by position.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HDRLightCoolnessAdjustFromColorVector(long p0, long p1, int p2, int p3);
	/// <summary>
	/// This has the same first three arguments as its HDR neighbour, then a double* whose element
	/// count is not passed. The caller's array must be pinned for the call.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_LightCoolnessAdjustFromCustomColorVector(long p0, long p1, int p2, double* p3);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Camera_LightCoolnessAdjustFromColorVector", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_LightCoolnessAdjustFromColorVector(long p0, long p1, int p2);
	/// <summary>
	/// The value goes first and the int second. The getter below keeps the int as a by-value second
	/// argument and moves the value into a double*.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HDRLightCoolnessSet(long p0, double p1, int p2);
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Camera_HDRLightCoolnessGet", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_HDRLightCoolnessGet(long p0, double* p1, int p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_LightCoolnessSet(long p0, double p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_LightCoolnessGet(long p0, double* p1);
	/// <summary>
	/// The setting goes in as a plain int, with no enum to limit its range. The getter below
	/// returns it through an int*.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_AutoExposureSet(long p0, int p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_AutoExposureGet(long p0, int* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_ThermalWarningSensitivitySet(long p0, double p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_ThermalWarningSensitivityGet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_GainFLimiterSet(long p0, double p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_GainFLimiterGet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_ShutterMsecsLimiterSet(long p0, double p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_ShutterMsecsLimiterGet(long p0, double* p1);
	/// <summary>
	/// The bound getters and ExposureSet are separate calls. Checking a value against
	/// ExposureMinGet and ExposureMaxGet before setting it therefore takes three crossings into
	/// native code.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_ExposureMaxGet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_ExposureMinGet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_ExposureSet(long p0, double p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_ExposureGet(long p0, double* p1);
	/// <summary>
	/// The shutter getters and setter repeat the exposure pattern: two bound getters, one setter by
	/// value, and one getter through double*.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_ShutterMsecsMaxGet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_ShutterMsecsMinGet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_ShutterMsecsSet(long p0, double p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_ShutterMsecsGet(long p0, double* p1);
	/// <summary>
	/// The gain group follows the same pattern. GainDBGet returns a double through a pointer just
	/// as GainFGet does.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_GainFMaxGet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_GainFMinGet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_GainDBGet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_GainFSet(long p0, double p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_GainFGet(long p0, double* p1);
	/// <summary>
	/// Four int* outputs are filled positionally, in the same shape as Camera_FirmwareVersionGet.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_VideoLibraryVersionGet(long p0, int* p1, int* p2, int* p3, int* p4);
	/// <summary>
	/// This returns a bare long with no status beside it. Telling a usable value from a failed one
	/// depends on the value itself or on a later call such as MTLastError, which returns a
	/// CompletionCodes without taking any argument.
	/// </summary>
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Camera_New", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe long Camera_New(sbyte* p0, int p1);
	/// <summary>
	/// From here the Cameras_ imports take no camera long, so nothing in their arguments selects a
	/// single camera. Their getters use the same pointer-out shape as the per-camera ones.
	/// </summary>
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Cameras_NumberOfProcessorsSet", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_NumberOfProcessorsSet(int p0);
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Cameras_NumberOfProcessorsGet", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_NumberOfProcessorsGet(int* p0);
	/// <summary>
	/// The result comes out through a one-byte bool*. No handle is passed.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_CustomCoolnessLoaded(bool* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_ImageGammaValueSet(double p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_ImageGammaValueGet(double* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_IsImageGammaCorrectionEnabledSet([MarshalAs(UnmanagedType.U1)] bool p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_IsImageGammaCorrectionEnabledGet(bool* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_HistogramEqualizeImagesSet([MarshalAs(UnmanagedType.U1)] bool p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_HistogramEqualizeImagesGet(bool* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_HDRLightCoolnessSet(double p0, int p1);
	/// <summary>
	/// This returns the double directly rather than through a pointer, so there is no
	/// CompletionCodes to check. The int goes in by value, as it does for the matching setter.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe double Cameras_HDRLightCoolness(int p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_LightCoolnessSet(double p0);
	/// <summary>
	/// This takes nothing and returns a double directly. Any failure cannot be told apart from a
	/// value by the signature alone.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe double Cameras_LightCoolness();
	/// <summary>
	/// Here the value is an int, unlike Camera_HdrMinLuxSet, which takes a double. Converting a
	/// double needs an explicit cast that truncates toward zero, so 2.9 becomes 2.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_HdrMinLuxSet(int p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_HdrMinLuxGet(int* p0);
	/// <summary>
	/// This returns a double directly. The Set and Get pair below moves the same kind of value
	/// through a by-value double and a double*.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe double Cameras_ShutterMsecsLimiterDefault();
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_GainFLimiterSet(double p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_GainFLimiterGet(double* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_ShutterMsecsLimiterSet(double p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_ShutterMsecsLimiterGet(double* p0);
	/// <summary>
	/// The int comes back as the return value, with no status beside it.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe int Cameras_LastI();
	/// <summary>
	/// All three arguments are longs passed by value, with no pointer among them. Any result beyond
	/// the returned status can therefore only come back through native state that those longs refer
	/// to.
	/// </summary>
	[DllImport("EngineIO.dll", EntryPoint = "Cameras_Camera2CameraXfGet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_Camera2CameraXfGet(long p0, long p1, long p2);
	/// <summary>
	/// The setter and getter below take the same two longs. The getter has no pointer parameter, so
	/// it returns its result the same way as Cameras_Camera2CameraXfGet above.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_Camera2Camera0XfSet(long p0, long p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_Camera2Camera0XfGet(long p0, long p1);
	/// <summary>
	/// This returns a long directly with no argument, so it carries no status of its own.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe long Cameras_FailedCamera();
	/// <summary>
	/// The second argument is a 64-bit long, unlike the int sizes that travel beside other byte
	/// buffers in this file. An int passed to it widens implicitly.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_SerialNumbersGet(sbyte* p0, long p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_GrabFrame(long p0);
	/// <summary>
	/// This takes a long and returns an int. There is no status, so only the returned int comes
	/// back.
	/// </summary>
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Cameras_CameraIndex", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe int Cameras_CameraIndex(long p0);
	/// <summary>
	/// This takes a single byte pointer and returns an int. Passing a null pointer compiles,
	/// because nothing in the signature rules it out.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe int MTnumCapFilters(sbyte* p0);
	/// <summary>
	/// This returns an int directly. The int index taken by Cameras_ItemGet below has the same
	/// type, so the count can feed a loop over that index without casts.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe int Cameras_Count();
	/// <summary>
	/// The index goes in by value and a long comes out through long*. A local long passed as &amp;h
	/// needs no pinning.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_ItemGet(int p0, long* p1);
	/// <summary>
	/// This takes one byte pointer and no camera long. The caller pins or stackallocs the bytes for
	/// the call.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_AttachAvailableCameras(sbyte* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cameras_RestoreLightCoolnessCoefficients(sbyte* p0);
	/// <summary>
	/// This takes and returns nothing, so no status is available from it.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void Cameras_Detach();
	/// <summary>
	/// This takes an index by value and has two separate outputs, one long* and one double*, each
	/// needing its own storage.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Collection_Item(long p0, int p1, long* p2, double* p3);
	/// <summary>
	/// Restore and Store here take two longs and a byte pointer. The Facet, Marker, Vector and
	/// Xform3D imports further down repeat exactly this shape.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_RestoreTemplate(long p0, long p1, sbyte* p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_StoreTemplate(long p0, long p1, sbyte* p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Cloud_ValidateTemplate", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_ValidateTemplate(long p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_IsCloudRegisteringSet(long p0, [MarshalAs(UnmanagedType.U1)] bool p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_IsCloudRegisteringGet(long p0, bool* p1);
	/// <summary>
	/// The setter takes the second long by value. The getter below writes a long into caller
	/// storage through long*, unlike the XfGet imports that take only values.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_ReferenceCloudHandleSet(long p0, long p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_ReferenceCloudHandleGet(long p0, long* p1);
	/// <summary>
	/// The getter below has the same two-long signature as this setter, with no pointer. Its result
	/// cannot land in caller-owned memory.
	/// </summary>
	[DllImport("EngineIO.dll", EntryPoint = "Cloud_Tooltip2CloudXfSet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_Tooltip2CloudXfSet(long p0, long p1);
	[DllImport("EngineIO.dll", EntryPoint = "Cloud_Tooltip2CloudXfGet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_Tooltip2CloudXfGet(long p0, long p1);
	/// <summary>
	/// Three longs go in by value and one long comes back through the trailing long*.
	/// </summary>
	[DllImport("EngineIO.dll", EntryPoint = "Cloud_Tooltip2ReferenceXfGet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_Tooltip2ReferenceXfGet(long p0, long p1, long p2, long* p3);
	[DllImport("EngineIO.dll", EntryPoint = "Cloud_Cloud2ReferenceXfGet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_Cloud2ReferenceXfGet(long p0, long p1, long p2, long* p3);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_Cloud2CameraXfGet(long p0, long p1, long p2, long* p3);
	/// <summary>
	/// Only two longs go in and only a status comes out, a shape shared by several Cloud imports
	/// below.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_ResetIdentifiedXPoints(long p0, long p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Cloud_RemoveTemplateXPoint", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_RemoveTemplateXPoint(long p0, long p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Cloud_AddTemplateXPoint", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_AddTemplateXPoint(long p0, long p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_TemplateXPointsGet(long p0, long* p1);
	/// <summary>
	/// The coefficient goes in by value as a double, and the getter below returns it through
	/// double*.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_JitterFilterCoefficientSet(long p0, double p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_JitterFilterCoefficientGet(long p0, double* p1);
	/// <summary>
	/// This takes one byte pointer, which must stay valid and pinned for the call.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_NameSet(long p0, sbyte* p1);
	/// <summary>
	/// The buffer, the int beside it and the int* are three separate arguments. A raw pointer
	/// carries no length, so the marshaller cannot check the buffer against the int.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_NameGet(long p0, sbyte* p1, int p2, int* p3);
	/// <summary>
	/// A one-byte U1 bool sits between long arguments. Because each side is typed, moving the bool
	/// out of position fails to compile, but swapping two of the longs does not.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_IdentifiedXPointsGet(long p0, long p1, [MarshalAs(UnmanagedType.U1)] bool p2, long p3);
	[DllImport("EngineIO.dll", EntryPoint = "Cloud_CloudWasIdentifiedInRefSpaceGet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_CloudWasIdentifiedInRefSpaceGet(long p0, long p1, bool* p2);
	[DllImport("EngineIO.dll", EntryPoint = "Cloud_WasIdentifiedGet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Cloud_WasIdentifiedGet(long p0, long p1, bool* p2);
	/// <summary>
	/// NewAs takes one long and New takes none. Both return a bare long with no status.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Cloud_NewAs", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe long Cloud_NewAs(long p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Cloud_New", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe long Cloud_New();
	/// <summary>
	/// A single byte pointer goes in, with no handle. It must be pinned or stack-allocated.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Clouds_LoadTemplates(sbyte* p0);
	/// <summary>
	/// A single long goes in and a status comes out. The Markers_ and XPoints_ ProcessFrame imports
	/// further down have the same signature.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Clouds_ProcessFrame(long p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Clouds_AutoAdjustCam2CamRegistrationSet([MarshalAs(UnmanagedType.U1)] bool p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Clouds_AutoAdjustCam2CamRegistrationGet(bool* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Clouds_JitterFilterHistoryLengthSet(int p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Clouds_JitterFilterHistoryLengthGet(int* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Clouds_JitterFilterCoefficientSet(double p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Clouds_JitterFilterCoefficientGet(double* p0);
	/// <summary>
	/// Unlike its CompletionCodes neighbours, this setter returns void, so it reports no status.
	/// The bool still goes as one byte.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void Clouds_JitterFilterEnabledSet([MarshalAs(UnmanagedType.U1)] bool p0);
	/// <summary>
	/// The return attribute makes the marshaller read a single byte as the bool. Without it the
	/// default reads a four-byte BOOL.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool Clouds_JitterFilterEnabled();
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Clouds_TemplateMatchToleranceMMSet(double p0);
	/// <summary>
	/// The default getter and the plain getter below have the same signature and differ only in the
	/// export bound.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Clouds_TemplateMatchToleranceMMDefaultGet(double* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Clouds_TemplateMatchToleranceMMGet(double* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Clouds_TemplatesCloudsGet(long p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Clouds_IdentifiedCloudsGet(long p0, long p1);
	/// <summary>
	/// One long goes in and a status comes out. Clouds_TemplateItemGet below reads back by int
	/// index into a long*.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Clouds_AddTemplate(long p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Clouds_TemplateItemGet(int p0, long* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe int Clouds_TemplatesCount();
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Clouds_ClearTemplates();
	/// <summary>
	/// This returns an int count directly, with no status beside it.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe int Collection_Count(long p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Collection_Clear(long p0);
	/// <summary>
	/// This takes two longs and a double by value. The two longs are told apart only by position.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Collection_Add(long p0, long p1, double p2);
	/// <summary>
	/// This returns a double directly for an int index, with no status.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe double Collection_Double(long p0, int p1);
	/// <summary>
	/// This returns a 64-bit long. Storing it in an int needs an explicit cast, which drops the
	/// upper 32 bits.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Collection_Int", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe long Collection_Int(long p0, int p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Collection_Remove(long p0, int p1);
	/// <summary>
	/// This takes nothing and returns a bare long.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe long Collection_New();
	/// <summary>
	/// This is a native block allocator bound like _getFiberPtrId; FreeBlock releases it. Blocks from
	/// it are sized in bytes by a ulong.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* AllocateBlock(ulong p0);
	/// <summary>
	/// Facet's Restore and Store repeat the two-long, one-byte-pointer shape used for Cloud.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Facet_RestoreTemplate(long p0, long p1, sbyte* p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Facet_StoreTemplate(long p0, long p1, sbyte* p2);
	/// <summary>
	/// Five longs and a double all bind by position. The non-UT variant below takes two longs and a
	/// double.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Facet_SetTemplateVectorsFromSamplesUT(long p0, long p1, long p2, long p3, long p4, double p5);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Facet_SetTemplateVectorsFromSamples(long p0, long p1, double p2);
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Facet_ValidateTemplateVectors", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Facet_ValidateTemplateVectors(long p0);
	/// <summary>
	/// The long* can address a single long or the first of several in a row, and the int beside it
	/// is not tied to it by the marshaller. The bool* at the end is one byte.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Facet_Identify(long p0, long p1, long* p2, int p3, bool* p4);
	/// <summary>
	/// Three longs go in by value and no pointer is involved, the same shape as the Camera2Camera
	/// XfGet import.
	/// </summary>
	[DllImport("EngineIO.dll", EntryPoint = "Facet_Facet2CameraXfGet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Facet_Facet2CameraXfGet(long p0, long p1, long p2);
	/// <summary>
	/// Two longs go in and the output is a double* whose element count is not passed. An array used
	/// for it must be pinned.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Facet_IdentifiedXPointsGet(long p0, long p1, double* p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Facet_WasIdentifiedGet(long p0, long p1, bool* p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Facet_IdentifiedMatchRMSEGet(long p0, long p1, double* p2);
	/// <summary>
	/// One long goes in and a double* comes out, with no length. The pointer must address enough
	/// pinned storage for whatever the native side writes.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Facet_MeasuredPositionsGet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Facet_IdentifiedVectorsGet(long p0, long p1, long p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Facet_TemplatePositionsGet(long p0, double* p1);
	/// <summary>
	/// The Set and Get imports here both take three longs by value. The getter therefore has no
	/// caller-owned slot to write into.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Facet_TemplateVectorsSet(long p0, long p1, long p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Facet_TemplateVectorsGet(long p0, long p1, long p2);
	/// <summary>
	/// These two match Cloud_NewAs and Cloud_New in shape.
	/// </summary>
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Facet_NewAs", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe long Facet_NewAs(long p0);
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Facet_New", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe long Facet_New();
	/// <summary>
	/// Each _Free import from here to Camera_Free takes its long by value, so the caller's variable
	/// still holds the same number afterwards. Passing that number again compiles, so clearing the
	/// variable is up to the caller.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_Free(long p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Vector_Free(long p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Persistence_Free(long p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoint_Free(long p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Marker_Free", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_Free(long p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Facet_Free(long p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Collection_Free(long p0);
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Camera_Free", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Camera_Free(long p0);
	/// <summary>
	/// This takes a long, an int index and another long, all by value, and the Add import below has
	/// the same signature. The two longs are told apart only by position.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_RemoveTemplateSliderControlledTooltip2markerXf(long p0, int p1, long p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Marker_AddTemplateSliderControlledTooltip2markerXf", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_AddTemplateSliderControlledTooltip2markerXf(long p0, int p1, long p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_RemoveTemplateSliderControlledXpoint(long p0, int p1, long p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Marker_AddTemplateSliderControlledXpoint", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_AddTemplateSliderControlledXpoint(long p0, int p1, long p2);
	/// <summary>
	/// An int index goes in and a long comes out through long*.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_TemplateSliderControlledXpointsGet(long p0, int p1, long* p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_SliderControlledTooltip2ReferenceXfGet(long p0, long p1, long p2, long* p3);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_SliderControlledTooltip2MarkerXfGet(long p0, int p1, long p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_DetectedSliderControlledXpointsGet(long p0, long p1);
	/// <summary>
	/// An int index goes in and a one-byte bool comes out through bool*.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_IsSliderControlledXpointDetected(long p0, int p1, bool* p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_MarkerSliderControlledSet(long p0, [MarshalAs(UnmanagedType.U1)] bool p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_MarkerSliderControlledGet(long p0, bool* p1);
	/// <summary>
	/// An int index goes in and a double comes out through double*.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_SliderControlledXpointFractionGet(long p0, int p1, double* p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Marker_SliderControlledXpointControlPointsCountGet", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_SliderControlledXpointControlPointsCountGet(long p0, int p1, int* p2);
	/// <summary>
	/// The count goes in as an int, and the getter below returns it through int*.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_SliderControlledXpointsCountSet(long p0, int p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_SliderControlledXpointsCountGet(long p0, int* p1);
	/// <summary>
	/// Marker's Restore and Store keep the two-long, one-byte-pointer shape.
	/// </summary>
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Marker_RestoreTemplate", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_RestoreTemplate(long p0, long p1, sbyte* p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Marker_StoreTemplate", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_StoreTemplate(long p0, long p1, sbyte* p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_ValidateTemplate(long p0);
	/// <summary>
	/// This has the same first four arguments as Facet_Identify. The last is a by-value long here,
	/// where Facet_Identify has a bool*.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Marker_Identify", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_Identify(long p0, long p1, long* p2, int p3, long p4);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_ReferenceMarkerHandleSet(long p0, long p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_ReferenceMarkerHandleGet(long p0, long* p1);
	/// <summary>
	/// The Set and Get imports here both take two longs and no pointer, like the Cloud
	/// Tooltip2Cloud pair.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_Tooltip2MarkerXfSet(long p0, long p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Marker_Tooltip2MarkerXfGet", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_Tooltip2MarkerXfGet(long p0, long p1);
	/// <summary>
	/// Three longs go in and one long comes out through long*. The three imports from here down
	/// have this same shape.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_Tooltip2ReferenceXfGet(long p0, long p1, long p2, long* p3);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_Marker2ReferenceXfGet(long p0, long p1, long p2, long* p3);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_Marker2CameraXfGet(long p0, long p1, long p2, long* p3);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_ResetIdentifiedFacets(long p0, long p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_RemoveTemplateFacet(long p0, long p1);
	/// <summary>
	/// An int goes in and a long comes out through long*.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_TemplateFacet1ToFacetXfsGet(long p0, int p1, long* p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_AddTemplateFacet(long p0, long p1, long p2);
	/// <summary>
	/// Three longs go in and an int comes out through int*.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_IdentifiedFacetIndexGet(long p0, long p1, long p2, int* p3);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_FacetIndexGet(long p0, long p1, int* p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_TemplateFacetsGet(long p0, long* p1);
	/// <summary>
	/// The per-marker setting is an int. Markers_ExtrapolatedFramesSet further down takes an int
	/// without any marker long.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_ExtrapolatedFramesSet(long p0, int p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_ExtrapolatedFramesGet(long p0, int* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_AngularJitterFilterCoefficientSet(long p0, double p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_AngularJitterFilterCoefficientGet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_JitterFilterCoefficientSet(long p0, double p1);
	[DllImport("EngineIO.dll", EntryPoint = "Marker_JitterFilterCoefficientGet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_JitterFilterCoefficientGet(long p0, double* p1);
	/// <summary>
	/// The name setter and getter below repeat Cloud's shapes exactly: a byte pointer in, then a
	/// buffer, an int and an int*.
	/// </summary>
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Marker_NameSet", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_NameSet(long p0, sbyte* p1);
	[DllImport("EngineIO.dll", EntryPoint = "Marker_NameGet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_NameGet(long p0, sbyte* p1, int p2, int* p3);
	/// <summary>
	/// This has the same shape as Cloud_IdentifiedXPointsGet: two longs, a U1 bool and a long.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_IdentifiedFacetsGet(long p0, long p1, [MarshalAs(UnmanagedType.U1)] bool p2, long p3);
	[DllImport("EngineIO.dll", EntryPoint = "Marker_MarkerWasIdentifiedInRefSpaceGet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_MarkerWasIdentifiedInRefSpaceGet(long p0, long p1, bool* p2);
	[DllImport("EngineIO.dll", EntryPoint = "Marker_WasIdentifiedGet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Marker_WasIdentifiedGet(long p0, long p1, bool* p2);
	/// <summary>
	/// These match the other NewAs and New pairs: one long or none in, and a bare long out.
	/// </summary>
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Marker_NewAs", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe long Marker_NewAs(long p0);
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Marker_New", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe long Marker_New();
	/// <summary>
	/// This takes a byte pointer and no handle, the same as Clouds_LoadTemplates.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_LoadTemplates(sbyte* p0);
	/// <summary>
	/// A single long goes in by value and only a status comes back.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_GetIdentifiedMarkersFromBackgroundThread(long p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_ProcessFrame(long p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_AutoAdjustCam2CamRegistrationSet([MarshalAs(UnmanagedType.U1)] bool p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_AutoAdjustCam2CamRegistrationGet(bool* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_JitterFilterHistoryLengthSet(int p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_JitterFilterHistoryLengthGet(int* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_AngularJitterFilterCoefficientSet(double p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_AngularJitterFilterCoefficientGet(double* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_JitterFilterCoefficientSet(double p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_JitterFilterCoefficientGet(double* p0);
	/// <summary>
	/// Like the Clouds jitter setter, this returns void. Its getter below reads one byte through
	/// the return attribute.
	/// </summary>
	[DllImport("EngineIO.dll", EntryPoint = "Markers_JitterFilterEnabledSet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void Markers_JitterFilterEnabledSet([MarshalAs(UnmanagedType.U1)] bool p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Markers_JitterFilterEnabled", SetLastError = true), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool Markers_JitterFilterEnabled();
	/// <summary>
	/// The Kalman setter and getter follow the same void-setter and U1-getter pattern.
	/// </summary>
	[DllImport("EngineIO.dll", EntryPoint = "Markers_KalmanFilterEnabledSet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void Markers_KalmanFilterEnabledSet([MarshalAs(UnmanagedType.U1)] bool p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Markers_KalmanFilterEnabled", SetLastError = true), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool Markers_KalmanFilterEnabled();
	/// <summary>
	/// Each flag in this group is written as one U1 byte and read back through a one-byte bool*.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_BackgroundProcessingMutexSet([MarshalAs(UnmanagedType.U1)] bool p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_BackgroundProcessingMutexGet(bool* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_BackGroundProcessSet([MarshalAs(UnmanagedType.U1)] bool p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_BackGroundProcessGet(bool* p0);
	[DllImport("EngineIO.dll", EntryPoint = "Markers_AutoAdjustHDRminLuxSet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_AutoAdjustHDRminLuxSet([MarshalAs(UnmanagedType.U1)] bool p0);
	[DllImport("EngineIO.dll", EntryPoint = "Markers_AutoAdjustHDRminLuxGet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_AutoAdjustHDRminLuxGet(bool* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_AutoAdjustCameraExposureSet([MarshalAs(UnmanagedType.U1)] bool p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_AutoAdjustCameraExposureGet(bool* p0);
	/// <summary>
	/// The interleave values are plain ints with no enum limiting them, so any int value is
	/// accepted by the type.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_OverExposureControlInterleaveSet(int p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_OverExposureControlInterleaveGet(int* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_PredictiveFramesInterleaveSet(int p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_PredictiveFramesInterleaveGet(int* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_TemplateBasedWarmupCorrectionSet([MarshalAs(UnmanagedType.U1)] bool p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_TemplateBasedWarmupCorrectionGet(bool* p0);
	/// <summary>
	/// This is another void setter with a U1 return getter below it. No status is available from
	/// either.
	/// </summary>
	[DllImport("EngineIO.dll", EntryPoint = "Markers_SmallerXPFootprintSet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void Markers_SmallerXPFootprintSet([MarshalAs(UnmanagedType.U1)] bool p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool Markers_SmallerXPFootprint();
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_IsBackgroundFrameProcessedGet(bool* p0);
	/// <summary>
	/// This global setter takes only an int, with no marker long, unlike
	/// Marker_ExtrapolatedFramesSet.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_ExtrapolatedFramesSet(int p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_ExtrapolatedFramesGet(int* p0);
	/// <summary>
	/// Each tolerance here has a setter, a default getter and a plain getter. All move a single
	/// double, by value in and through double* out.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_AngularDotProductToleranceDegSet(double p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_AngularDotProductToleranceDegDefaultGet(double* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_AngularDotProductToleranceDegGet(double* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_SliderControlledTemplateMatchToleranceMMSet(double p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_SliderControlledTemplateMatchToleranceMMGet(double* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_TemplateMatchToleranceMMSet(double p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_TemplateMatchToleranceMMDefaultGet(double* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_TemplateMatchToleranceMMGet(double* p0);
	/// <summary>
	/// Two longs go in and only a status comes out.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_UnidentifiedVectorsGet(long p0, long p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_TemplatesMarkersGet(long p0);
	[DllImport("EngineIO.dll", EntryPoint = "Markers_IdentifiedMarkersGet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_IdentifiedMarkersGet(long p0, long p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_AddTemplate(long p0);
	/// <summary>
	/// An int index goes in and a long comes out through long*. Markers_TemplatesCount below
	/// returns the count as an int.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_TemplateItemGet(int p0, long* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe int Markers_TemplatesCount();
	[DllImport("EngineIO.dll", EntryPoint = "Markers_ClearTemplates", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Markers_ClearTemplates();
	/// <summary>
	/// As with MTHazardCodeString, the returned address is raw native memory. It is neither copied
	/// nor freed here, and it must be read before that memory changes.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "MTLastErrorString", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* MTLastErrorString();
	/// <summary>
	/// This takes nothing and returns a CompletionCodes directly. Imports that return bare values,
	/// such as Camera_New, have no status of their own beside their result.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes MTLastError();
	/// <summary>
	/// The getter writes one byte through bool*, and the setter below sends one U1 byte.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes MicronTrackerLogFileGet(bool* p0);
	[DllImport("EngineIO.dll", EntryPoint = "MicronTrackerLogFileSet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes MicronTrackerLogFileSet([MarshalAs(UnmanagedType.U1)] bool p0);
	/// <summary>
	/// This takes and returns nothing, so no status comes back from it.
	/// </summary>
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ResetMTTime", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ResetMTTime();
	/// <summary>
	/// This import has no unsafe modifier and no pointers, and it returns a double directly.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "MTTimeSecs", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern double MTTimeSecs();
	/// <summary>
	/// Four int* outputs come back with a void return, so there is no status to check.
	/// </summary>
	[DllImport("EngineIO.dll", EntryPoint = "MTVersionGetEx", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void MTVersionGetEx(int* p0, int* p1, int* p2, int* p3);
	/// <summary>
	/// A byte pointer and an int go in by value, and an int comes out through int*. The pointer
	/// must be pinned for the call.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Persistence_RetrieveInt(long p0, sbyte* p1, int p2, int* p3);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Persistence_SaveInt(long p0, sbyte* p1, int p2);
	/// <summary>
	/// This is the double form of the same pattern: a double by value and a double* out.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Persistence_RetrieveDouble(long p0, sbyte* p1, double p2, double* p3);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Persistence_SaveDouble(long p0, sbyte* p1, double p2);
	/// <summary>
	/// The three byte pointers bind by position, so swapping any two compiles. They are followed by
	/// an int and an int*.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Persistence_RetrieveString(long p0, sbyte* p1, sbyte* p2, sbyte* p3, int p4, int* p5);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Persistence_SaveString(long p0, sbyte* p1, sbyte* p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Persistence_SectionSet(long p0, sbyte* p1);
	/// <summary>
	/// The size argument is a uint here, where Cloud_NameGet uses an int. A negative int needs a
	/// cast and, unchecked, turns -1 into 4294967295.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Persistence_SectionGet(long p0, sbyte* p1, uint p2, int* p3);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Persistence_PathSet(long p0, sbyte* p1);
	/// <summary>
	/// This has the same shape as Persistence_SectionGet, including the uint size argument.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Persistence_PathGet(long p0, sbyte* p1, uint p2, int* p3);
	/// <summary>
	/// This takes nothing and returns a bare long.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe long Persistence_New();
	/// <summary>
	/// Two longs go in by value and only a status comes out.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Vector_Xform(long p0, long p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Vector_MaxPosDist(long p0, long p1, double* p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Vector_UnitVGet", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Vector_UnitVGet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Vector_LengthGet(long p0, double* p1);
	/// <summary>
	/// Two short* outputs each need their own storage. Locals passed as &amp;lo and &amp;hi need no
	/// pinning.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Vector_PixelValueRangeGet(long p0, short* p1, short* p2);
	/// <summary>
	/// One long goes in and one long comes out through long*.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Vector_IdentifyingCameraHandleGet(long p0, long* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Vector_EndXPointsGet(long p0, double* p1);
	/// <summary>
	/// The double* carries no count, and the getter below has the same shape. A double array used
	/// with either must be pinned for the call.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Vector_EndPosSet", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Vector_EndPosSet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Vector_EndPosGet(long p0, double* p1);
	/// <summary>
	/// Vector's Restore and Store keep the two-long, one-byte-pointer shape.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Vector_Restore(long p0, long p1, sbyte* p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Vector_Store(long p0, long p1, sbyte* p2);
	/// <summary>
	/// Two longs go in by value and only a status comes back.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Vector_SetStateAs(long p0, long p1);
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Vector_NewAs", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe long Vector_NewAs(long p0);
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Vector_New", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe long Vector_New();
	/// <summary>
	/// Xform3D's Restore and Store keep the same shape as the other Restore and Store imports.
	/// </summary>
	[DllImport("EngineIO.dll", EntryPoint = "Xform3D_Restore", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_Restore(long p0, long p1, sbyte* p2);
	[DllImport("EngineIO.dll", EntryPoint = "Xform3D_Store", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_Store(long p0, long p1, sbyte* p2);
	/// <summary>
	/// The double sits between longs, so it cannot be confused with them, but the three longs bind
	/// by position alone.
	/// </summary>
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Xform3D_InBetween", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_InBetween(long p0, long p1, double p2, long p3);
	/// <summary>
	/// Two longs go in and two separate double* outputs come back.
	/// </summary>
	[DllImport("EngineIO.dll", EntryPoint = "Xform3D_AngularDifference", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_AngularDifference(long p0, long p1, double* p2, double* p3);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Xform3D_NormalizeRotationMatrix", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_NormalizeRotationMatrix(long p0);
	/// <summary>
	/// Two longs go in by value, so swapping them compiles.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_Inverse(long p0, long p1);
	/// <summary>
	/// Three longs go in by value with no pointer. Any reordering of them compiles unnoticed.
	/// </summary>
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Xform3D_Concatenate", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_Concatenate(long p0, long p1, long p2);
	/// <summary>
	/// The double* carries no count and is followed by a one-byte U1 bool.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_Translate(long p0, double* p1, [MarshalAs(UnmanagedType.U1)] bool p2);
	/// <summary>
	/// Two double* arguments come before the bool. Passing the same address for both compiles, and
	/// then both refer to one buffer.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Xform3D_RotateLocation", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_RotateLocation(long p0, double* p1, double* p2, [MarshalAs(UnmanagedType.U1)] bool p3);
	/// <summary>
	/// The two double* bind by position. Passing one address for both compiles, so overlap is left
	/// to the caller.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_XformLocation(long p0, double* p1, double* p2);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_IsIdentityGet(long p0, bool* p1);
	/// <summary>
	/// C# allows a pointer to an enum because an enum is an unmanaged type. The native side writes
	/// a value of the enum's underlying size through it.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_HazardCodeGet(long p0, HazardCodes* p1);
	/// <summary>
	/// The setter sends a double by value, and the getter below returns one through double*.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_MTTimeStampSecsSet(long p0, double p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Xform3D_MTTimeStampSecsGet", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_MTTimeStampSecsGet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_UnitScaleSet(long p0, double p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Xform3D_UnitScaleGet", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_UnitScaleGet(long p0, double* p1);
	/// <summary>
	/// Shift set and get both move their data through a double* that carries no count.
	/// </summary>
	[DllImport("EngineIO.dll", EntryPoint = "Xform3D_ShiftSet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_ShiftSet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_ShiftGet(long p0, double* p1);
	/// <summary>
	/// The angle setter takes three doubles by value, and the getter below fills three separate
	/// double* slots in the same order.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_RotAnglesDegsSet(long p0, double p1, double p2, double p3);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_RotAnglesDegsGet(long p0, double* p1, double* p2, double* p3);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_RotAnglesRadsSet(long p0, double p1, double p2, double p3);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_RotAnglesRadsGet(long p0, double* p1, double* p2, double* p3);
	/// <summary>
	/// The quaternion and matrix imports move their data through a single double* with no count. An
	/// array used for them must be pinned for each call.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_RotQuaternionsSet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_RotQuaternionsGet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_RotMatSet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_RotMatGet(long p0, double* p1);
	/// <summary>
	/// Two longs go in by value, the same shape as Vector_SetStateAs.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes Xform3D_SetStateAs(long p0, long p1);
	[DllImport("EngineIO.dll", EntryPoint = "Xform3D_NewAs", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe long Xform3D_NewAs(long p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Xform3D_New", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe long Xform3D_New();
	/// <summary>
	/// C# allows a pointer to XPointType only if it holds no references. Its layout must match what
	/// native code writes, because the three structs are not copied.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoint_XPStructGet(long p0, XPointType* p1, XPointType* p2, XPointType* p3);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoint_DistGet(long p0, double* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoint_3DPositionSet(long p0, double p1, double p2, double p3);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoint_3DPositionGet(long p0, double* p1, double* p2, double* p3);
	/// <summary>
	/// Six separate double* slots are filled by position. The addresses of six distinct locals
	/// satisfy the call without pinning.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoint_2DPositionGet(long p0, double* p1, double* p2, double* p3, double* p4, double* p5, double* p6);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoint_IndexSet(long p0, int p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoint_IndexGet(long p0, int* p1);
	/// <summary>
	/// These return a bare long with no status, like the other NewAs and New imports.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe long XPoint_NewAs(long p0);
	[DllImport("EngineIO.dll", EntryPoint = "XPoint_New", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe long XPoint_New();
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoints_ProcessFrame(long p0);
	/// <summary>
	/// The flags here are written as U1 bytes and read back through one-byte bool* pointers.
	/// </summary>
	[DllImport("EngineIO.dll", EntryPoint = "XPoints_BackgroundProcessingMutexSet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoints_BackgroundProcessingMutexSet([MarshalAs(UnmanagedType.U1)] bool p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "XPoints_BackgroundProcessingMutexGet", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoints_BackgroundProcessingMutexGet(bool* p0);
	[DllImport("EngineIO.dll", EntryPoint = "XPoints_BackGroundProcessSet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoints_BackGroundProcessSet([MarshalAs(UnmanagedType.U1)] bool p0);
	[DllImport("EngineIO.dll", EntryPoint = "XPoints_BackGroundProcessGet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoints_BackGroundProcessGet(bool* p0);
	/// <summary>
	/// Boundary must be an unmanaged type for this pointer to compile. No element count is passed
	/// with it.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoints_XPointsBoundariesGet(long p0, Boundary* p1);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoints_AutoAdjustCameraExposureSet([MarshalAs(UnmanagedType.U1)] bool p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoints_InvalidateUnidentifiedFacetsXPointsGet(bool* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoints_InvalidateUnidentifiedFacetsXPointsSet([MarshalAs(UnmanagedType.U1)] bool p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoints_AutoAdjustCameraExposureGet(bool* p0);
	/// <summary>
	/// Both sensitivity values are plain ints with no enum to limit them.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoints_MisalignmentSensitivitySet(int p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoints_MisalignmentSensitivityGet(int* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoints_SensitivitySet(int p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoints_SensitivityGet(int* p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoints_OverExposureControlInterleaveSet(int p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoints_OverExposureControlInterleaveGet(int* p0);
	/// <summary>
	/// This is another void setter, paired with a U1 return getter below.
	/// </summary>
	[DllImport("EngineIO.dll", EntryPoint = "XPoints_JitterFilterEnabledSet", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe void XPoints_JitterFilterEnabledSet([MarshalAs(UnmanagedType.U1)] bool p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "XPoints_JitterFilterEnabled", SetLastError = true), SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool XPoints_JitterFilterEnabled();
	/// <summary>
	/// Each of the next two imports takes longs by value and returns only a status.
	/// </summary>
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoints_GetIdentifiedXPointsFromBackgroundThread(long p0);
	[DllImport("EngineIO.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoints_DetectedXPointsGet(long p0, long p1);
	/// <summary>
	/// This returns an int directly for a long, with no status beside it.
	/// </summary>
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "XPoints_Counter", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe int XPoints_Counter(long p0);
	/// <summary>
	/// This takes nothing and returns a status. It is the only XPoints_ import here with no
	/// argument that returns a CompletionCodes.
	/// </summary>
	[DllImport(@"EngineIO.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "XPoints_ClearXPoints", SetLastError = true), SuppressUnmanagedCodeSecurity]
	public static extern unsafe CompletionCodes XPoints_ClearXPoints();
}
