/*
 * Declares the shared static state and the native entry points that this module's managed code
 * uses to reach the C and C++ runtime and the PDF engine in nsPDFEditor. Fixed-address statics
 * record module start-up progress, a range of exit callbacks, and a lock, so native code can hold
 * pointers to them. Nearly every method is a P/Invoke binding into nsPDFEditor. The thiscall
 * bindings take the native C++ object as p0, and most return a pointer. Objects built with a
 * Construct binding have a Destroy or Release binding beside them by name. None of the methods has
 * a managed body, so all behaviour lives on the native side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps this static at one address for its whole lifetime, so native
	/// code may keep a pointer to it. The same holds for every field below that carries the
	/// attribute.
	/// </summary>
	[FixedAddressValueType]
	internal static int ExitGuard;

	/// <summary>
	/// Holds a Progress.State value rather than a bool, so per-domain start-up can be in any of
	/// that enum's stages. The other Progress.State fields have the same shape.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State InitializedPerAppDomain;

	/// <summary>
	/// Plain true/false flag, unlike the staged Progress.State fields around it.
	/// </summary>
	[FixedAddressValueType]
	internal static bool IsDefaultDomain;

	/// <summary>
	/// Another Progress.State stage marker, kept apart from the native and per-process ones so each
	/// stage is tracked on its own.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State InitializedVtables;

	/// <summary>
	/// Stored as a 32-bit int, a type that Interlocked methods accept by reference and native code
	/// can update as one word.
	/// </summary>
	[FixedAddressValueType]
	internal static int Initialized;

	/// <summary>
	/// Progress.State for the native part of start-up, separate from the per-process and per-domain
	/// stages.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State InitializedNative;

	/// <summary>
	/// Progress.State for per-process start-up; it sits at a fixed address like the per-domain one,
	/// so both can be reached by pointer.
	/// </summary>
	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State InitializedPerProcess;

	/// <summary>
	/// Unsigned count, so it can never be negative. Subtracting 1 from 0 wraps to 4294967295 rather
	/// than giving -1.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Unmanaged pointer to a slot that holds a parameterless managed function pointer
	/// (delegate*&lt;void&gt;). Adding 1 moves by one pointer size: 4 bytes in a 32-bit process, 8
	/// in a 64-bit one.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Same type as __onexitbegin_app_domain. In C#, subtracting the two pointers gives the slot
	/// count directly; for example, addresses 16 bytes apart give 4 in a 32-bit process.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Untyped unmanaged pointer. The garbage collector neither tracks nor frees what it points at.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* LockHandle;

	/// <summary>
	/// Plain int kept at a fixed address beside LockHandle, so native code or Interlocked methods
	/// can change it in place.
	/// </summary>
	[FixedAddressValueType]
	internal static int LockCount;

	/// <summary>
	/// Marked as implemented in unmanaged code but, unlike most members here, has no DllImport and
	/// so names no library. PreserveSig keeps the declared signature as it stands. The result is an
	/// opaque pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _getFiberPtrId();

	/// <summary>
	/// Cdecl C runtime routine that reports runtime error number p0 and ends the process, so
	/// control does not come back to the caller.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_amsg_exit", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _amsg_exit(int p0);

	/// <summary>
	/// Seeds the C runtime's stack-buffer security cookie and, like _getFiberPtrId, has no
	/// DllImport. It must run before any function that checks the cookie; otherwise those functions
	/// compare against a value that later changes.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void __security_init_cookie();

	/// <summary>
	/// Win32 Sleep under stdcall, which blocks the calling thread for p0 milliseconds. A value of 0
	/// gives up the rest of the time slice, and 4294967295 (INFINITE) never wakes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.StdCall, EntryPoint = "Sleep", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void Sleep(uint p0);

	/// <summary>
	/// No CharSet is set, so the string is marshaled as a null-terminated ANSI char*. This overload
	/// also passes an Exception as a second argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ThrowModuleLoadException", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowModuleLoadException(string p0, Exception p1);

	/// <summary>
	/// Binds to the same export as the two-argument overload but passes only the message.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ThrowModuleLoadException", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowModuleLoadException(string p0);

	/// <summary>
	/// Takes and returns nothing, so its whole effect lies in native state.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ResetModuleState", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ResetModuleState();

	/// <summary>
	/// Takes two exceptions where ThrowModuleLoadException takes a message; they reach the native
	/// side in the order p0, p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ThrowNestedModuleLoadException", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowNestedModuleLoadException(Exception p0, Exception p1);

	/// <summary>
	/// The EventHandler is marshaled as an unmanaged function pointer. The caller must keep the
	/// delegate object reachable while native code may still call it, or the garbage collector can
	/// reclaim it and the call lands on freed code.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "RegisterModuleUninitializer", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RegisterModuleUninitializer(EventHandler p0);

	/// <summary>
	/// Runs the C runtime's registered exit handlers and flushes its streams without ending the
	/// process.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_cexit", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _cexit();

	/// <summary>
	/// C++ std::terminate, which calls the installed terminate handler (by default abort); it does
	/// not return.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "terminate", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void terminate();

	/// <summary>
	/// Thiscall: p0 is the locale facet object, and the result is a facet pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "ReleaseFacet", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.locale.facet* ReleaseFacet(std.locale.facet* p0);

	/// <summary>
	/// Builds the string object at p0 from the one at p1. Four ConstructString overloads share this
	/// export and differ only in what follows p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "ConstructString", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.StringBuffer* ConstructString(std.StringBuffer* p0, std.StringBuffer* p1);

	/// <summary>
	/// Thiscall on the string object p0; the memory of p0 itself is not passed back to any
	/// allocator here.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "DestroyString", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void DestroyString(std.StringBuffer* p0);

	/// <summary>
	/// The result points into native memory, not a managed string. Copy it, for example with
	/// Marshal.PtrToStringAnsi, before the string at p0 is destroyed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "StringData", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* StringData(std.StringBuffer* p0);

	/// <summary>
	/// The @ prefix lets the C# keyword new serve as a method name. p0 is a byte count, and uint
	/// caps one request at 4294967295 bytes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "new", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* @new(uint p0);

	/// <summary>
	/// C# has no delete keyword, so no @ is needed. Takes the untyped block p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "delete", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void delete(void* p0);

	/// <summary>
	/// Array counterpart of delete: blocks that came from a new[] go here, not to delete.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "DeleteArray", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void DeleteArray(void* p0);

	/// <summary>
	/// Cdecl and takes a lock number p0; ReleaseLibraryLock takes the same kind of number.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "AcquireLibraryLock", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void AcquireLibraryLock(int p0);

	/// <summary>
	/// Takes the same lock number as AcquireLibraryLock.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ReleaseLibraryLock", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ReleaseLibraryLock(int p0);

	/// <summary>
	/// Builds the exception object at p0 from p1. Three overloads share this export and differ only
	/// in what follows p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "ConstructException", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.exception* ConstructException(std.exception* p0, std.exception* p1);

	/// <summary>
	/// Thiscall on the exception object p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "DestroyException", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void DestroyException(std.exception* p0);

	/// <summary>
	/// Ends the process abnormally without running exit handlers or C++ destructors; it does not
	/// return.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "abort", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void abort();

	/// <summary>
	/// C runtime pointer encoding transforms p0 with a per-process value; _decode_pointer reverses
	/// it, so decode(encode(x)) gives x back.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encode_pointer", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encode_pointer(void* p0);

	/// <summary>
	/// Only values from _encode_pointer in the same process decode to a usable pointer; a raw
	/// pointer passed here yields a meaningless address.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_decode_pointer", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _decode_pointer(void* p0);

	/// <summary>
	/// Returns the encoded form of null, which in general is not zero. An encoded slot is compared
	/// with this value, not with null, to tell whether it is empty.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_encoded_null", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* _encoded_null();

	/// <summary>
	/// MSVC C++ runtime filter used while frames unwind. p0 describes the exception and its
	/// context, and the int result is the filter's verdict.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__FrameUnwindFilter", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	/// <summary>
	/// Builds the string at p0 from the null-terminated multibyte text p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "ConstructString", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.StringBuffer* ConstructString(std.StringBuffer* p0, sbyte* p1);

	/// <summary>
	/// Single-argument overload: builds the wide string at p0 with no source text.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "ConstructWideString", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.wstring* ConstructWideString(std.wstring* p0);

	/// <summary>
	/// Builds from the null-terminated UTF-16 text p1. C# char is a 16-bit code unit, matching a
	/// Windows wchar_t.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "ConstructWideString", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.wstring* ConstructWideString(std.wstring* p0, char* p1);

	/// <summary>
	/// Unlike the other ConstructWideString overloads, this one binds to its own export,
	/// ConstructWideStringCopy, so a wstring* source reaches a different native function.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "ConstructWideStringCopy", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.wstring* ConstructWideString(std.wstring* p0, std.wstring* p1);

	/// <summary>
	/// Thiscall on the wide string object p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "DestroyWideString", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void DestroyWideString(std.wstring* p0);

	/// <summary>
	/// Sets the wide string p0 from p1 and returns a pointer of p0's type. The char* overload binds
	/// to a separate export.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "AssignWideString", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.wstring* AssignWideString(std.wstring* p0, std.wstring* p1);

	/// <summary>
	/// Binds to AssignWideStringChars, not AssignWideString, so the two Assign overloads reach
	/// different native functions.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "AssignWideStringChars", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.wstring* AssignWideString(std.wstring* p0, char* p1);

	/// <summary>
	/// Pointer into native UTF-16 storage; Marshal.PtrToStringUni or new string(char*) copies it
	/// into a managed string.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "WideStringData", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern char* WideStringData(std.wstring* p0);

	/// <summary>
	/// Thiscall: p0 is the target object and p1 the source; the returned pointer has p0's type.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "CopyExceptionList", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern std.ExceptionList* CopyExceptionList(std.ExceptionList* p0, std.ExceptionList* p1);

	/// <summary>
	/// MSVC exception-support helper that returns an int size with no arguments.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxQueryExceptionSize", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxQueryExceptionSize();

	/// <summary>
	/// C runtime time: returns seconds since the Unix epoch as 64 bits and also stores the value in
	/// *p0 when p0 is not null. The 64-bit width holds counts beyond 2147483647, the limit of a
	/// signed 32-bit value.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_time64", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern long _time64(long* p0);

	/// <summary>
	/// MSVC helper that inspects the exception p0 and returns nonzero when it is a C++ rethrow
	/// (throw;).
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxDetectRethrow", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxDetectRethrow(void* p0);

	/// <summary>
	/// Absolute value of a double: fabs(-2.5) is 2.5, and fabs(-0.0) is 0.0.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "fabs", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern double fabs(double p0);

	/// <summary>
	/// Raises the C++ object p0, described by the throw information p1, as a native exception. It
	/// is stdcall and never returns to the caller.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.StdCall, EntryPoint = "_CxxThrowException", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	/// <summary>
	/// Counterpart of __CxxRegisterExceptionObject for the same block p0; p1 is an int flag.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	/// <summary>
	/// Runs when a pure virtual function is called, for example through an object still under
	/// construction or already destroyed; by default it ends the process.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_purecall", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int _purecall();

	/// <summary>
	/// MSVC filter that matches a pending C++ exception against a catch clause's type and returns
	/// an int verdict.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxExceptionFilter", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	/// <summary>
	/// Invokes the C runtime's invalid-parameter handler without caller details; by default this
	/// ends the process.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_invalid_parameter_noinfo", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _invalid_parameter_noinfo();

	/// <summary>
	/// Registers the exception p0 using the storage p1 before a catch body runs; it pairs with
	/// __CxxUnregisterExceptionObject.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	/// <summary>
	/// p1 is a pointer to a message pointer, not the message itself: pass the address of an sbyte*
	/// that points at null-terminated text.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "ConstructException", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.exception* ConstructException(std.exception* p0, sbyte** p1);

	/// <summary>
	/// Builds the exception at p0 with no message argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "ConstructException", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.exception* ConstructException(std.exception* p0);

	/// <summary>
	/// Returns the exception's null-terminated multibyte message, which lives in native memory tied
	/// to p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "ExceptionMessage", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* ExceptionMessage(std.exception* p0);

	/// <summary>
	/// Copies p3 bytes from p2 to p0, whose capacity is p1 bytes. Overlapping ranges are allowed,
	/// and the result is 0 on success. For example, p1 = 8 with p3 = 16 fails because 16 exceeds 8.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memmove_s", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int memmove_s(void* p0, uint p1, void* p2, uint p3);

	/// <summary>
	/// Cdecl: takes a wide string object and fills the FileInformation at p1. The uint result is a
	/// status.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetFileInformation", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint GetFileInformation(std.wstring* p0, QUARAVIK.FileInformation* p1);

	/// <summary>
	/// p0 is the address of the caller's Document pointer variable, which the engine fills; the
	/// uint result is a status.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CreateDocument", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint CreateDocument(QUARAVIK.Document** p0);

	/// <summary>
	/// Cdecl, not thiscall, although p0 is a native vector object.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ReleaseFontData", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ReleaseFontData(std.FontDataVector* p0);

	/// <summary>
	/// Like _getFiberPtrId, declared with no DllImport or library name. p0 is a byte count capped
	/// by uint.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe static extern void* AllocateMemory(uint p0);

	/// <summary>
	/// Releases a block that AllocateMemory gave.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "FreeMemory", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void FreeMemory(void* p0);

	/// <summary>
	/// Sets the engine's handler for one type of message; the engine calls p1 with the message's
	/// code, its UTF-16 text and p2.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "SetErrorMessageHandler", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void SetErrorMessageHandler(QUARAVIK.ErrorMessageType p0, void* p1, void* p2);

	/// <summary>
	/// Builds a log object from the wide string p0 and returns a native pointer to it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CreateLogObject", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern QUARAVIK.LogObject* CreateLogObject(std.wstring* p0);

	/// <summary>
	/// Takes a wide string object by pointer and returns nothing.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ConfigureLog", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ConfigureLog(std.wstring* p0);

	/// <summary>
	/// U1 marshals the result as a one-byte C++ bool rather than the four-byte Win32 BOOL the
	/// marshaler assumes by default. Without it the result would be read from the wrong width.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetModuleVersion", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern bool GetModuleVersion(QUARAVIK.OptionalModuleID p0, QUARAVIK.ModuleVersion* p1, QUARAVIK.ModuleVersion* p2);

	/// <summary>
	/// Overload with only the target p0, so no source text is given.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "ConstructString", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern std.StringBuffer* ConstructString(std.StringBuffer* p0);

	/// <summary>
	/// Takes a count p1 and a single character p2 after the target p0; both are passed by value.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "ConstructString", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.StringBuffer* ConstructString(std.StringBuffer* p0, uint p1, sbyte p2);

	/// <summary>
	/// p1 and p2 are unsigned 32-bit positions or counts. The result has p0's type, so calls can
	/// chain.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "EraseString", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.StringBuffer* EraseString(std.StringBuffer* p0, uint p1, uint p2);

	/// <summary>
	/// Returns a pointer to the byte at index p1, so a caller can read or overwrite that character
	/// in place.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "StringCharAt", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe sbyte* StringCharAt(std.StringBuffer* p0, uint p1);

	/// <summary>
	/// Thiscall length query on p0, returned as unsigned 32 bits.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "StringLength", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern uint StringLength(std.StringBuffer* p0);

	/// <summary>
	/// Thiscall on p0 with an unsigned size p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "TruncateString", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void TruncateString(std.StringBuffer* p0, uint p1);

	/// <summary>
	/// One-byte bool via U1, for the same reason as GetModuleVersion.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "StringIsEmpty", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool StringIsEmpty(std.StringBuffer* p0);

	/// <summary>
	/// Searches for byte p1 beginning at index p2; the uint result is an index.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "FindChar", SetLastError = true)]
	public unsafe static extern uint FindChar(std.StringBuffer* p0, sbyte p1, uint p2);

	/// <summary>
	/// U2 passes p2 as a 16-bit unsigned unit, matching wchar_t. This overload shares the
	/// ConstructWideString export with the no-text and char* overloads.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "ConstructWideString", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern std.wstring* ConstructWideString(std.wstring* p0, uint p1, [MarshalAs(UnmanagedType.U2)] char p2);

	/// <summary>
	/// Wide-string form of EraseString; the unsigned p1 and p2 count UTF-16 units.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "EraseWideString", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern std.wstring* EraseWideString(std.wstring* p0, uint p1, uint p2);

	/// <summary>
	/// Pointer to the UTF-16 unit at index p1, which can be written in place.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "WideStringCharAt", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe char* WideStringCharAt(std.wstring* p0, uint p1);

	/// <summary>
	/// Count of UTF-16 units held, returned as unsigned 32 bits.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "WideStringLength", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint WideStringLength(std.wstring* p0);

	/// <summary>
	/// Wide counterpart of TruncateString with an unsigned size p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "TruncateWideString", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void TruncateWideString(std.wstring* p0, uint p1);

	/// <summary>
	/// One-byte bool via U1, as in StringIsEmpty.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "WideStringIsEmpty", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern bool WideStringIsEmpty(std.wstring* p0);

	/// <summary>
	/// Searches for the UTF-16 unit p1 (passed via U2) from index p2.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "FindWideChar", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint FindWideChar(std.wstring* p0, [MarshalAs(UnmanagedType.U2)] char p1, uint p2);

	/// <summary>
	/// p2 gives the number of bytes to take from p1, so the call does not depend on a terminator in
	/// p1.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "AppendString", SetLastError = true)]
	public unsafe static extern std.StringBuffer* AppendString(std.StringBuffer* p0, sbyte* p1, uint p2);

	/// <summary>
	/// p2 counts UTF-16 units from p1, not bytes.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "AppendWideString", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.wstring* AppendWideString(std.wstring* p0, char* p1, uint p2);

	/// <summary>
	/// Win32 GetModuleFileNameA under stdcall writes the path of module p0 into the p2-byte buffer
	/// p1 and returns the characters copied, excluding the terminator. For example, with p2 = 260
	/// and a 20-character path, it returns 20.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.StdCall, EntryPoint = "GetModuleFileNameA", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint GetModuleFileNameA(HINSTANCE__* p0, sbyte* p1, uint p2);

	/// <summary>
	/// Win32 GetLastError under stdcall: returns the calling thread's last error code.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.StdCall, EntryPoint = "GetLastError", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GetLastError();

	/// <summary>
	/// Wide counterpart: p2 counts chars, so a 260-char buffer takes 520 bytes.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.StdCall, EntryPoint = "GetModuleFileNameW", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

	/// <summary>
	/// Takes only a pointer with no length, so it works on null-terminated multibyte text and
	/// returns a uint.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "MeasureString", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint MeasureString(sbyte* p0);

	/// <summary>
	/// Writes two ints through p0 and p1; the one-byte bool result says whether the call succeeded.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetVersionNumbers", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern bool GetVersionNumbers(int* p0, int* p1);

	/// <summary>
	/// Cdecl, no arguments, and returns an int state.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetErrorState", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int GetErrorState();

	/// <summary>
	/// Thiscall on the stream base p0, with a one-byte bool result via U1.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "StreamGood", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool StreamGood(std.ios_base* p0);

	/// <summary>
	/// Returns the format flags of p0 as an int.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "StreamFlags", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int StreamFlags(std.ios_base* p0);

	/// <summary>
	/// Replaces the flags of p0 with p1. The three-argument overload binds to a different export.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "SetStreamFlags", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int SetStreamFlags(std.ios_base* p0, int p1);

	/// <summary>
	/// Changes only the bits inside mask p2. For example, flags 0x0201 with p1 = 0x0004 and p2 =
	/// 0x0007 become (0x0201 &amp; ~0x0007) | (0x0004 &amp; 0x0007) = 0x0204.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "SetStreamFlagsMasked", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int SetStreamFlags(std.ios_base* p0, int p1, int p2);

	/// <summary>
	/// Getter overload that takes only p0.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "StreamPrecision", SetLastError = true)]
	public unsafe static extern int StreamPrecision(std.ios_base* p0);

	/// <summary>
	/// Same export as the getter; the extra p1 is the new precision.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "StreamPrecision", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int StreamPrecision(std.ios_base* p0, int p1);

	/// <summary>
	/// Cdecl free function, unlike the thiscall stream members. It takes and returns the stream, so
	/// calls can chain.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "EndLine", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.StreamBuffer* EndLine(std.StreamBuffer* p0);

	/// <summary>
	/// p2 is marshaled as a one-byte bool via U1.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "SetStreamState", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern void SetStreamState(std.StreamLocale* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// Returns an iterator pointer for the stream p0.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "GetStreamIterator", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.StreamIterator* GetStreamIterator(std.StreamLocale* p0);

	/// <summary>
	/// Writes the unsigned 32-bit p1, so 4294967295 prints as that number and not as -1. Returns
	/// the stream for chaining.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "WriteUnsigned", SetLastError = true)]
	public unsafe static extern std.StreamBuffer* WriteUnsigned(std.StreamBuffer* p0, uint p1);

	/// <summary>
	/// Thiscall on p0; returns the same stream type for chaining.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "FlushStream", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern std.StreamBuffer* FlushStream(std.StreamBuffer* p0);

	/// <summary>
	/// Writes one byte p1 through the iterator p0.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "PutChar", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int PutChar(std.StreamIterator* p0, sbyte p1);

	/// <summary>
	/// Thiscall on the iterator p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "ReleaseIterator", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ReleaseIterator(std.StreamIterator* p0);

	/// <summary>
	/// Getter overload: returns the fill byte of p0.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "StreamFill", SetLastError = true)]
	public unsafe static extern sbyte StreamFill(std.StreamLocale* p0);

	/// <summary>
	/// Thiscall on the iterator p0 and returns nothing.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "LockIterator", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void LockIterator(std.StreamIterator* p0);

	/// <summary>
	/// Returns a stream buffer pointer for p0.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "GetStreamBuffer", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern std.StreamBuffer* GetStreamBuffer(std.StreamLocale* p0);

	/// <summary>
	/// Thiscall on the stream buffer p0.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "ReleaseStreamBuffer", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void ReleaseStreamBuffer(std.StreamBuffer* p0);

	/// <summary>
	/// p2 is a signed int count of bytes taken from p1.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "PutChars", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern int PutChars(std.StreamIterator* p0, sbyte* p1, int p2);

	/// <summary>
	/// Setter overload on the same StreamFill export; p1 is the new fill byte.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "StreamFill", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern sbyte StreamFill(std.StreamLocale* p0, sbyte p1);

	/// <summary>
	/// True while a C++ exception is in flight and unwinding runs destructors; one-byte bool via
	/// U1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "UncaughtException", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern bool UncaughtException();

	/// <summary>
	/// Cdecl: takes the marker p0 and an int, and returns a marker pointer.
	/// </summary>
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "SetStreamMarker", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe static extern std.StreamMarker* SetStreamMarker(std.StreamMarker* p0, int p1);


	/// <summary>
	/// Runs p0(p1) in the process's default application domain and waits for it (the C runtime's
	/// module support, like ThrowModuleLoadException).
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "DoCallBackInDefaultDomain", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void DoCallBackInDefaultDomain(delegate*<void*, int> p0, void* p1);

	/// <summary>
	/// Throws std::length_error with the message p0. Does not return.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ThrowLengthError", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowLengthError(string p0);

	/// <summary>
	/// Throws std::bad_alloc. Does not return.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ThrowBadAlloc", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowBadAlloc();

	/// <summary>
	/// operator&lt;&lt;(ostream&amp;, char) of the C++ library: writes p1, padded to the stream's width,
	/// and returns p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "WriteChar", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern std.ostream* WriteChar(std.ostream* p0, sbyte p1);

	/// <summary>
	/// The engine's copy constructor of a 64-byte search hit (p0 from p1).
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "ConstructSearchData", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern QUARAVIK.SearchData* ConstructSearchData(QUARAVIK.SearchData* p0, QUARAVIK.SearchData* p1);

	/// <summary>
	/// Counterpart of ConstructSearchData, run on the 64-byte object at p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "DestroySearchData", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void DestroySearchData(QUARAVIK.SearchData* p0);

	/// <summary>
	/// Thiscall on the Document.Information object p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "DestroyDocumentInformation", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void DestroyDocumentInformation(QUARAVIK.Document.Information* p0);

	/// <summary>
	/// The engine's constructor of a 352-byte link annotation.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "ConstructLinkAnnot", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern QUARAVIK.LinkAnnot* ConstructLinkAnnot(QUARAVIK.LinkAnnot* p0);

	/// <summary>
	/// Hands out the application's path in a new[] buffer (*p0, released with DeleteArray) and its
	/// length (*p1); false when it cannot be had.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetApplicationPathA", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool GetApplicationPath(sbyte** p0, uint* p1);

	/// <summary>
	/// Same contract as the multibyte overload above but with a UTF-16 buffer, bound to the W
	/// export. The pointer type of p0 selects which overload runs.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetApplicationPathW", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe static extern bool GetApplicationPath(char** p0, uint* p1);

	/// <summary>
	/// The multibyte application path that the CAppPath object p0 holds.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("nsPDFEditor", CallingConvention = CallingConvention.ThisCall, EntryPoint = "GetApplicationPathMultibyte", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern sbyte* GetApplicationPathMultibyte(nsUtility.CAppPath* p0);
}
