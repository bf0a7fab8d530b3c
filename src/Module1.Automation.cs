/*
 * Binds the module's native entry points and supplies managed versions of several Win32-named
 * calls for Linux, then runs the batch plug-in on top of them. A host action enters
 * OnPlugInAction, which checks the licence through CheckLicense and then calls DoGFBatch; there
 * PrepareBatchSettings seeds the naming lists before BatchDialogWin edits the settings in place.
 * File and folder calls (GetFileAttributesA, CreateDirectoryA, EnsureDirectory, GetFileFlags) go
 * through System.IO and report failures in the LastError field, window sizing goes to X11, and the
 * GL-named calls go to GLRenderer. Native structs keep managed objects alive through GCHandles
 * stored in their first 8-byte field, as the progress window and the load-error message do.
 * Start-up and shutdown share the statics at the end of the class: InitializeBridge raises
 * LoadedDomainCount, OnAppDomainUnload and ReleaseAfterFailure lower it, and RunFinalExit clears
 * the startup flags.
 */
using ModuleSupport;
using DortaLin;
using System;
using System.Diagnostics;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using std;

internal partial class Module1
{
    /// <summary>
    /// [FixedAddressValueType] keeps this static at one address for its whole lifetime, so a
    /// pointer to it stays valid. ResetBatchState puts it back to Progress.State.__FREE.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress.State BatchState;

    /// <summary>
    /// ResetIsReady sets this back to false.
    /// </summary>
    [FixedAddressValueType]
    internal static bool IsReady;

    /// <summary>
    /// Kept at a fixed address like BatchState; ResetProgressState returns it to __FREE.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress.State ProgressState;

    /// <summary>
    /// Kept at a fixed address; ResetDialogState returns it to __FREE.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress.State DialogState;

    /// <summary>
    /// OnAppDomainUnload swaps this from 0 to 1 with Interlocked.Exchange, so its exit work runs at
    /// most once until ResetExitSignal sets it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int ExitSignal;

    /// <summary>
    /// While this is 0, OnAppDomainUnload does nothing at all; ResetExitRegistered sets it to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int ExitRegistered;

    /// <summary>
    /// Kept at a fixed address; ResetExportState returns it to __FREE.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress.State ExportState;

    /// <summary>
    /// Capacity of the app-domain exit list, counted in entries: _initatexit_app_domain sets 32,
    /// which is its 256-byte block divided by 8-byte function pointers.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Holds the value _encode_pointer returned for the 256-byte block that _initatexit_app_domain
    /// allocates, not the block's address as AllocHGlobal gave it.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Set equal to __onexitbegin_app_domain at set-up, so begin and end start at the same place
    /// and the list holds no entries.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Nesting count shared by AcquireInitLock and ReleaseInitLock: each acquire adds one, each
    /// release takes one away, and bcf runs when it gets back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int InitCount;

    /// <summary>
    /// GetHandleValue boxes a GCHandle from this value; null means there is none. AcquireInitLock
    /// sets it to null when it creates a new lock object.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* HandlePointer;

    /// <summary>
    /// Each DllImport naming DortaLin.Native in this class uses the Cdecl convention and
    /// SetLastError = true, so pointer arguments pass as raw addresses and the runtime saves the
    /// native error after each call. None of these imports writes the managed LastError field.
    /// </summary>
    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeBuffer2* ConcatNative(NativeBuffer2* p0, NativeBuffer2* p1);

    [SuppressUnmanagedCodeSecurity]
    public static unsafe void DisposeNative(NativeBuffer2* p0)
    {
        Marshal.FreeHGlobal((IntPtr)((NativeBuffer*)p0)->data);
        *(NativeBuffer*)p0 = default(NativeBuffer);
    }

    /// <summary>
    /// Treats the NativeBuffer2 as a NativeBuffer and returns GetCString's pointer to its
    /// characters; NewSystemString reads NativeSize bytes starting at this pointer.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static unsafe sbyte* NativeChars(NativeBuffer2* p0)
    {
        return GetCString((NativeBuffer*)p0);
    }

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int __CxxQueryExceptionSize();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxDetectRethrow(void* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    public static unsafe void delete(void* p0)
    {
        Marshal.FreeHGlobal((IntPtr)p0);
    }

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DisposeRaw(void* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe exception* ChainException(exception* p0, exception* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ThrowNative(exception* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ClientToScreen(HWND__* p0, tagPOINT* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int FindActCtxSectionStringW(uint p0, _GUID* p1, uint p2, char* p3, tagACTCTX_SECTION_KEYED_DATA* p4);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void OutputDebugStringA(sbyte* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetWindowRect(HWND__* p0, tagRECT* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int LoadStringA(HINSTANCE__* p0, uint p1, sbyte* p2, int p3);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HWND__* GetParent(HWND__* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetClientRect(HWND__* p0, tagRECT* p1);

    /// <summary>
    /// This sets only the native library's error value. GetLastError below returns the managed
    /// LastError field instead, so a code set here is not seen there.
    /// </summary>
    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void SetLastError(uint p0);

    /// <summary>
    /// The error code of the last file call that failed, as Win32 reports it.
    /// </summary>
    public static uint GetLastError()
    {
        // Only CreateDirectoryA writes LastError in this class, with 183 or 3. A success never
        // clears it, so read it only right after a call has returned its failure value.
        return LastError;
    }

    /// <summary>
    /// Holds the Win32-style code of the last failure recorded by the managed file calls. It starts
    /// at 0 and keeps its value until the next failure overwrites it.
    /// </summary>
    internal static uint LastError;

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int DeactivateActCtx(uint p0, ulong p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetWindowLongA(HWND__* p0, int p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HINSTANCE__* LoadLibraryW(char* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ActivateActCtx(void* p0, ulong* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int EndDialog(HWND__* p0, long p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CreateActCtxW(tagACTCTXW* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int QueryActCtxW(uint p0, void* p1, void* p2, uint p3, void* p4, ulong p5, ulong* p6);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HWND__* GetDesktopWindow();

    /// <summary>
    /// Mono's window layer places only the windows of controls, so the size goes straight to the X
    /// window the handle names (Mono's frame window around it is left alone: its changes go back
    /// through that layer). Only the size is passed on; the one caller asks for a size change only.
    /// </summary>
    public static unsafe int SetWindowPos(HWND__* p0, HWND__* p1, int p2, int p3, int p4, int p5, uint p6)
    {
        // A new display connection is opened on every call and closed at the end, so no connection
        // is kept between calls. A zero name makes XOpenDisplay use the DISPLAY environment
        // variable.
        IntPtr display = XOpenDisplay(IntPtr.Zero);
        // p0 is taken as the X window id itself. Only the width p4 and the height p5 are passed
        // on; p1, the position p2 and p3, and the flags p6 are ignored.
        XResizeWindow(display, (IntPtr)p0, p4, p5);
        XCloseDisplay(display);
        // Reports success whatever the X calls returned.
        return 1;
    }

    /// <summary>
    /// The X client library is loaded by its versioned file name, so libX11.so.6 must be present on
    /// the machine for SetWindowPos to bind.
    /// </summary>
    [DllImport("libX11.so.6")]
    private static extern IntPtr XOpenDisplay(IntPtr name);

    [DllImport("libX11.so.6")]
    private static extern int XResizeWindow(IntPtr display, IntPtr window, int width, int height);

    [DllImport("libX11.so.6")]
    private static extern int XCloseDisplay(IntPtr display);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ShowWindow(HWND__* p0, int p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetModuleHandleExW(uint p0, char* p1, HINSTANCE__** p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int GetSystemMetrics(int p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeBuffer2* ConcatNativeTwo(NativeBuffer2* p0, NativeBuffer2* p1);

    /// <summary>
    /// [return: MarshalAs(UnmanagedType.U1)] reads the native bool as a single byte. Without it the
    /// marshaller would read a four-byte Win32 BOOL. The bool imports and bool parameters below use
    /// the same one-byte form.
    /// </summary>
    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool IsNativeEmpty(NativeBuffer2* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong FillNative(NativeBuffer2* p0, sbyte p1, ulong p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeBuffer2* SubstringNative(NativeBuffer2* p0, NativeBuffer2* p1, ulong p2, ulong p3);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _invalid_parameter_noinfo();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void OnAboutProduct(short p0, int* p1, int* p2, int p3);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void OnInitToolbox(HINSTANCE__* p0, HWND__* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeBuffer2* AssignNative(NativeBuffer2* p0, NativeBuffer2* p1, sbyte* p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe __CFString* __CFStringMakeConstantString(sbyte* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeBuffer2* ConcatNative(NativeBuffer2* p0, sbyte* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe exception* ChainException(exception* p0, sbyte** p1);

    /// <summary>
    /// Allocates p0 bytes from the process heap through AllocHGlobal. The memory is not zeroed, and
    /// it must be returned through delete. AllocatePlugin, AllocateBlock and AllocateContainer
    /// allocate through it.
    /// </summary>
    public static unsafe void* @new(ulong p0)
    {
        return (void*)Marshal.AllocHGlobal((IntPtr)(long)p0);
    }

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeBuffer2* ConcatNative(NativeBuffer2* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe byte CFStringGetCString(__CFString* p0, sbyte* p1, long p2, uint p3);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ulong CFStringGetTypeID();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong CFGetTypeID(void* p0);

    /// <summary>
    /// CFRelease and CFRetain go to the CoreFoundation class rather than to DortaLin.Native, unlike
    /// the other CF-named entries here.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static unsafe void CFRelease(void* p0) { CoreFoundation.CFRelease(p0); }

    [SuppressUnmanagedCodeSecurity]
    public static unsafe void* CFRetain(void* p0) { return CoreFoundation.CFRetain(p0); }

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe __CFString* CFStringCreateWithCString(__CFAllocator* p0, sbyte* p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void* AllocateRaw(ulong p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe exception* ChainException(exception* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetModuleFileNameA(HINSTANCE__* p0, sbyte* p1, uint p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetFileVersionInfoA(sbyte* p0, uint p1, uint p2, void* p3);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetFileVersionInfoSizeA(sbyte* p0, uint* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int VerQueryValueA(void* p0, sbyte* p1, void** p2, uint* p3);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* malloc(ulong p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* GlobalFree(void* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* GlobalAlloc(uint p0, ulong p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong NativeStringLength(sbyte* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool IsLessInt(int* p0, int* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool IsStreamGood(ios_base* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int StreamState(ios_base* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe long StreamPosition(ios_base* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe long StreamPosition(ios_base* p0, long p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SetStreamMode(NativeStream* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeBuffer* StreamBufferOf(NativeStream* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeNode* NodeNext(NativeNode* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeHandle* IteratorCopy(NativeHandle* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeIteratorBase* IteratorAssign(NativeIteratorBase* p0, NativeHandle* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ReserveNative(NativeBuffer2* p0, [MarshalAs(UnmanagedType.U1)] bool p1, ulong p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int BufferPutChar(NativeBuffer* p0, sbyte p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void BufferFlush(NativeBuffer* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeBuffer2* FillNativeCount(NativeBuffer2* p0, ulong p1, sbyte p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void BufferRelease(NativeBuffer* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeNode* StreamRdBuf(NativeStream* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void NodeRelease(NativeNode* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe long BufferWrite(NativeBuffer* p0, sbyte* p1, long p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte StreamPeek(NativeStream* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeLocale* LocaleOf(NativeBuffer2* p0, NativeLocale* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeLocale* LocaleSet(NativeBuffer2* p0, NativeLocale* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeBuffer2* CopyRange(NativeBuffer2* p0, NativePosition p1, NativePosition p2, NativeBuffer2* p3);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ResizeNative(NativeBuffer2* p0, ulong p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe long DefWindowProcA(HWND__* p0, uint p1, ulong p2, long p3);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool HasNativeFlag();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong NativeCapacity(NativeBuffer2* p0);

    /// <summary>
    /// Forwards to the NativeBuffer overload. These wrappers cast NativeBuffer2* straight to
    /// NativeBuffer*, so the two types must share one memory layout.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static unsafe void AppendChar(NativeBuffer2* p0, sbyte p1)
    {
        AppendChar((NativeBuffer*)p0, p1);
    }

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe __CFString* CFStringCreateWithCharacters(__CFAllocator* p0, ushort* p1, long p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void CFStringGetCharacters(__CFString* p0, CFRange p1, ushort* p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe long CFStringGetLength(__CFString* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeBuffer2* SubstrNative(NativeBuffer2* p0, ulong p1, ulong p2);

    /// <summary>
    /// Length from GetLength on the NativeBuffer view. AppendPathPart uses it to find the last
    /// character, and NewSystemString uses it as the number of bytes to decode.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static unsafe ulong NativeSize(NativeBuffer2* p0)
    {
        return GetLength((NativeBuffer*)p0);
    }

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ParseInt(sbyte* p0);

    /// <summary>
    /// The path's Win32 attribute bits, or uint.MaxValue (INVALID_FILE_ATTRIBUTES) when it is missing.
    /// </summary>
    public static unsafe uint GetFileAttributesA(sbyte* p0)
    {
        // p0 must be a NUL-terminated string. It is copied into a managed string before the checks
        // run.
        string path = new string(p0);
        // Existence is tested first because File.GetAttributes throws for a missing path instead
        // of returning a marker. A path that names either a file or a folder passes.
        if (!File.Exists(path) && !Directory.Exists(path))
        {
            return uint.MaxValue;
        }

        // The .NET FileAttributes bits carry the Win32 values (ReadOnly 1, Hidden 2, Directory
        // 16). GetFileFlags relies on these positions.
        return (uint)File.GetAttributes(path);
    }

    /// <summary>
    /// Appends p1's characters to the end of p0 through AppendString and returns the pointer
    /// AppendString gives back, cast back to NativeBuffer2*.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static unsafe NativeBuffer2* AppendNative(NativeBuffer2* p0, NativeBuffer2* p1)
    {
        return (NativeBuffer2*)AppendString((NativeBuffer*)p0, (NativeBuffer*)p1);
    }

    /// <summary>
    /// Returns a pointer to the character at index p1. AppendPathPart reads index size-1 through
    /// it, so the index must lie inside the string.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static unsafe sbyte* NativeCharAt(NativeBuffer2* p0, ulong p1)
    {
        return CharAt((NativeBuffer*)p0, p1);
    }

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int @remove(sbyte* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fclose(_iobuf* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe _iobuf* fopen(sbyte* p0, sbyte* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SHFileOperationA(_SHFILEOPSTRUCTA* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int RemoveDirectoryA(sbyte* p0);

    /// <summary>
    /// Creates one folder level; 0 on failure with LastError 183 (already exists) or 3 (a parent
    /// is missing).
    /// </summary>
    public static unsafe int CreateDirectoryA(sbyte* p0, _SECURITY_ATTRIBUTES* p1)
    {
        string path = new string(p0);
        // A file with the same name also counts as already existing, since it would block a folder
        // of that name. Example: if "out" is a plain file, creating "out" fails with 183.
        if (File.Exists(path) || Directory.Exists(path))
        {
            LastError = 183;
            return 0;
        }

        // Only one level is created. For "out/jobs/a" this checks that "<current folder>/out/jobs"
        // exists; if only "out" exists the call fails with 3 and creates nothing.
        if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(path))))
        {
            LastError = 3;
            return 0;
        }

        // Directory.CreateDirectory throws on other failures, such as denied access. Those reach
        // the caller as exceptions, not as a 0 return with LastError set.
        Directory.CreateDirectory(path);
        return 1;
    }

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetTempPathA(uint p0, sbyte* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe byte CFBooleanGetValue(__CFBoolean* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ulong CFBooleanGetTypeID();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe byte CFNumberIsFloatType(__CFNumber* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ulong CFNumberGetTypeID();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void CFDictionaryAddValue(__CFDictionary* p0, void* p1, void* p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* GetCommandLineA();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int lstrcmpiA(sbyte* p0, sbyte* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* strstr(sbyte* p0, sbyte* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void CFDictionarySetValue(__CFDictionary* p0, void* p1, void* p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe __CFNumber* CFNumberCreate(__CFAllocator* p0, long p1, void* p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe __CFDictionary* CFDictionaryCreateMutable(__CFAllocator* p0, long p1, CFDictionaryKeyCallBacks* p2, CFDictionaryValueCallBacks* p3);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe byte CFNumberGetValue(__CFNumber* p0, long p1, void* p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CFDictionaryGetValue(__CFDictionary* p0, void* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CFPropertyListCreateDeepCopy(__CFAllocator* p0, void* p1, ulong p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void CFDictionaryRemoveValue(__CFDictionary* p0, void* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void CFStringAppend(__CFString* p0, __CFString* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe __CFString* CFStringCreateMutableCopy(__CFAllocator* p0, long p1, __CFString* p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe byte CFURLWriteDataAndPropertiesToResource(__CFURL* p0, __CFData* p1, __CFDictionary* p2, int* p3);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe __CFData* CFPropertyListCreateXMLData(__CFAllocator* p0, void* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CFPropertyListCreateFromXMLData(__CFAllocator* p0, __CFData* p1, ulong p2, __CFString** p3);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe byte CFURLCreateDataAndPropertiesFromResource(__CFAllocator* p0, __CFURL* p1, __CFData** p2, __CFDictionary** p3, __CFArray* p4, int* p5);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe __CFURL* CFURLCreateCopyAppendingPathComponent(__CFAllocator* p0, __CFURL* p1, __CFString* p2, byte p3);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe __CFURL* CFURLCreateWithFileSystemPath(__CFAllocator* p0, __CFString* p1, long p2, byte p3);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeBuffer2* AppendNative(NativeBuffer2* p0, sbyte* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HINSTANCE__* LoadLibraryA(sbyte* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool OnCheckUpdate(int p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeFacet* ImbueLocale(NativeFacet* p0, char* p1);

    [SuppressUnmanagedCodeSecurity]
    public static unsafe NativeBuffer2* AssignCString(NativeBuffer2* p0, sbyte* p1)
    {
        // The string is emptied, then takes the chars of p1 up to its NUL.
        ulong length = 0ul;
        while (p1[length] != 0)
        {
            length++;
        }
        ((NativeBuffer*)p0)->size = 0ul;
        AppendChars((NativeBuffer*)p0, p1, length);
        return p0;
    }

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ReleaseNative(NativeBuffer2* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ReleaseCharTraits(NativeCharTraits* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeNode* NodeAdvance(NativeNode* p0, int p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeCharTraits* CharTraitsCopy(NativeCharTraits* p0, sbyte* p1, int p2, int p3, int p4);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeBuffer2* AppendNativeChar(NativeBuffer2* p0, sbyte p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HINSTANCE__* ShellExecuteA(HWND__* p0, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4, int p5);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeNode* NodeFind(NativeNode* p0, NativeBuffer2* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void GetLocalTime(_SYSTEMTIME* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeBuffer2* ConcatNative(NativeBuffer2* p0, sbyte* p1, ulong p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _stricmp(sbyte* p0, sbyte* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* strchr(sbyte* p0, int p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeBuffer2* AssignNative(NativeBuffer2* p0, NativeBuffer2* p1, sbyte p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeBuffer2* AssignNative(NativeBuffer2* p0, NativeBuffer2* p1, NativeBuffer2* p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* strrchr(sbyte* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    public static unsafe ulong FindNativeChar(NativeBuffer2* p0, sbyte p1, ulong p2)
    {
        return FindLast((NativeBuffer*)p0, p1, p2);
    }

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CFArrayGetValueAtIndex(__CFArray* p0, long p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe long CFArrayGetCount(__CFArray* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ulong CFArrayGetTypeID();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe __CFData* CFDataCreateWithBytesNoCopy(__CFAllocator* p0, byte* p1, long p2, __CFAllocator* p3);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ulong CFDictionaryGetTypeID();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void CFDataGetBytes(__CFData* p0, CFRange p1, byte* p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe long CFDataGetLength(__CFData* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void CFArrayAppendValue(__CFArray* p0, void* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe __CFArray* CFArrayCreateMutable(__CFAllocator* p0, long p1, CFArrayCallBacks* p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool NativeEquals(NativeBuffer2* p0, NativeBuffer2* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetColorProfileElement(void* p0, uint p1, uint p2, uint* p3, void* p4, int* p5);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fseek(_iobuf* p0, int p1, int p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* OpenColorProfileA(tagPROFILE* p0, uint p1, uint p2, uint p3);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong fread(void* p0, ulong p1, ulong p2, _iobuf* p3);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int CloseColorProfile(void* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetColorProfileHeader(void* p0, tagPROFILEHEADER* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetClassNameA(HWND__* p0, sbyte* p1, int p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint GetCurrentThreadId();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetWindowPlacement(HWND__* p0, tagWINDOWPLACEMENT* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetWindowLongA(HWND__* p0, int p1, int p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetLayeredWindowAttributes(HWND__* p0, uint p1, byte p2, uint p3);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int IsWindow(HWND__* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int IsWindowVisible(HWND__* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int strncmp(sbyte* p0, sbyte* p1, ulong p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool NativeEquals(NativeBuffer2* p0, sbyte* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeBuffer2* FillNativeAt(NativeBuffer2* p0, ulong p1, sbyte p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe __CFString* CFStringCreateCopy(__CFAllocator* p0, __CFString* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe long _time64(long* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetVersionExA(_OSVERSIONINFOA* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SHGetSpecialFolderPathW(HWND__* p0, char* p1, int p2, int p3);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ftell(_iobuf* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* _ctime64(long* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetFileAttributesExW(char* p0, _GET_FILEEX_INFO_LEVELS p1, void* p2);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int FindNextFileW(void* p0, _WIN32_FIND_DATAW* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong fwrite(void* p0, ulong p1, ulong p2, _iobuf* p3);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int stricmp(sbyte* p0, sbyte* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int FindClose(void* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetTempPathW(uint p0, char* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetFileAttributesW(char* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int* _errno();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _wmkdir(char* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* FindFirstFileW(char* p0, _WIN32_FIND_DATAW* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _wfopen_s(_iobuf** p0, char* p1, char* p2);

    /// <summary>
    /// This call and the GL-named and WGL-named calls after it, down to GetDC, forward their
    /// arguments unchanged to GLRenderer and return its result. Callers can therefore keep using
    /// the Win32 names.
    /// </summary>
    public static unsafe void glGetIntegerv(uint p0, int* p1)
    {
        GLRenderer.GetIntegerv(p0, p1);
    }

    public static unsafe byte* glGetString(uint p0)
    {
        return GLRenderer.GetString(p0);
    }

    public static unsafe int SwapBuffers(HDC__* p0)
    {
        return GLRenderer.SwapBuffers(p0);
    }

    public static unsafe int DeleteDC(HDC__* p0)
    {
        return GLRenderer.DeleteDC(p0);
    }

    public static unsafe int wglDeleteContext(HGLRC__* p0)
    {
        return GLRenderer.DeleteContext(p0);
    }

    public static unsafe int wglMakeCurrent(HDC__* p0, HGLRC__* p1)
    {
        return GLRenderer.MakeCurrent(p0, p1);
    }

    public static unsafe HGLRC__* wglCreateContext(HDC__* p0)
    {
        return GLRenderer.CreateContext(p0);
    }

    public static unsafe int SetPixelFormat(HDC__* p0, int p1, tagPIXELFORMATDESCRIPTOR* p2)
    {
        return GLRenderer.SetPixelFormat(p0, p1, p2);
    }

    public static unsafe int ChoosePixelFormat(HDC__* p0, tagPIXELFORMATDESCRIPTOR* p1)
    {
        return GLRenderer.ChoosePixelFormat(p0, p1);
    }

    public static unsafe HDC__* GetDC(HWND__* p0)
    {
        return GLRenderer.GetDC(p0);
    }

    /// <summary>
    /// The driver's version string begins "major.minor"; 1.5 or later passes.
    /// </summary>
    internal static unsafe bool SupportsOpenGL15()
    {
        // Splitting on both '.' and ' ' separates the numbers from vendor text: "4.6.0 vendor"
        // gives ["4","6","0","vendor"], and "1.4 vendor" gives ["1","4","vendor"].
        string[] version = new string((sbyte*)glGetString(0x1F02)).Split('.', ' '); // GL_VERSION
        // int.Parse throws FormatException when the version string does not begin with a number.
        int major = int.Parse(version[0]);
        // The minor part is parsed only when major is 1. Example: "1.5" passes on the minor test,
        // "1.4" fails it, and "2.0" passes on the major alone.
        return major > 1 || (major == 1 && int.Parse(version[1]) >= 5);
    }

    /// <summary>
    /// Shaders come with OpenGL 2.0: the driver's version string begins with major 2 or later.
    /// </summary>
    internal static unsafe bool SupportsShaders()
    {
        // The split is the same as in SupportsOpenGL15, but only the first part counts: "1.5.0"
        // gives 1 and fails, and "2.1" gives 2 and passes.
        return int.Parse(new string((sbyte*)glGetString(0x1F02)).Split('.', ' ')[0]) >= 2; // GL_VERSION
    }

    /// <summary>
    /// Framebuffer objects come with the driver's EXT_framebuffer_object extension.
    /// </summary>
    internal static unsafe bool SupportsFramebufferObjects()
    {
        // Splitting on single spaces and matching whole entries with Array.IndexOf avoids a false
        // match on a longer extension name that only begins with the same text.
        string[] extensions = new string((sbyte*)glGetString(0x1F03)).Split(' '); // GL_EXTENSIONS
        return Array.IndexOf(extensions, "GL_EXT_framebuffer_object") >= 0;
    }

    /// <summary>
    /// units starts at 0, so the method returns 0 if the query writes nothing. Otherwise it returns
    /// whatever GLRenderer stores for the constant.
    /// </summary>
    internal static unsafe int GetTextureUnitCount()
    {
        int units = 0;
        glGetIntegerv(0x84E2, &units); // GL_MAX_TEXTURE_UNITS
        return units;
    }

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int ReleaseCapture();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int TrackMouseEvent(tagTRACKMOUSEEVENT* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HWND__* SetCapture(HWND__* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HWND__* GetCapture();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern long GetMessageExtraInfo();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void* _getFiberPtrId();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _amsg_exit(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void __security_init_cookie();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void RaiseLoadFailure(string p0, System.Exception p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void RaiseLoadFailure(string p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void RaiseModuleFailure();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void RaiseNestedFailure(System.Exception p0, System.Exception p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void RegisterDomainUnload(EventHandler p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _cexit();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void terminate();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encode_pointer(void* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _decode_pointer(void* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encoded_null();

    /// <summary>
    /// Entry for the host's action message. A failed licence check reports error 1 with no text and
    /// returns 1 without opening the dialog. Otherwise the action's stored settings go to DoGFBatch
    /// with isHavingCurrentSettings true, and its 0 or 1 comes back to the host.
    /// </summary>
    internal static unsafe int OnPlugInAction(AutomationPlugin* e, PSActionsPlugInMessage* h)
    {
        if (!IsLicensed())
        {
            ReportError(1, null);
            return 1;
        }

        return DoGFBatch(h->mSettings, true);
    }

    /// <summary>
    /// Of the interface handlers A to E, A, B, C and E return 0 without acting. Only D does work.
    /// </summary>
    internal static unsafe int OnInterfaceMessageA(AutomationPlugin* e, SPInterfaceMessage* message)
    {
        return 0;
    }

    internal static unsafe int OnInterfaceMessageB(AutomationPlugin* e, SPInterfaceMessage* message)
    {
        return 0;
    }

    internal static unsafe int OnInterfaceMessageC(AutomationPlugin* e, SPInterfaceMessage* message)
    {
        return 0;
    }

    /// <summary>
    /// Releases the plug-in suites through ReleasePluginSuites, then returns 0. The message is not
    /// read.
    /// </summary>
    internal static unsafe int OnInterfaceMessageD(AutomationPlugin* e, SPInterfaceMessage* message)
    {
        ReleasePluginSuites(e);
        return 0;
    }

    internal static unsafe int OnInterfaceMessageE(AutomationPlugin* e, SPInterfaceMessage* message)
    {
        return 0;
    }

    /// <summary>
    /// e is not read. The release is global through PIUSuitesRelease, the same call ReleaseSuites
    /// makes.
    /// </summary>
    internal static unsafe void ReleasePluginSuites(AutomationPlugin* e)
    {
        PIUSuitesRelease();
    }

    /// <summary>
    /// Passes every argument unchanged to FindActCtxSectionStringW and returns its result.
    /// </summary>
    internal static unsafe int IsolationAwareFindActCtxSectionStringW(uint dwFlags, _GUID* lpExtensionGuid, uint ulSectionId, char* lpStringToFind, tagACTCTX_SECTION_KEYED_DATA* ReturnedData)
    {
        return FindActCtxSectionStringW(dwFlags, lpExtensionGuid, ulSectionId, lpStringToFind, ReturnedData);
    }

    internal static unsafe void DisposeBatchApplier(GFBatchApplier* e)
    {
    }

    /// <summary>
    /// Allocates the 880-byte native object and runs ConstructGFAction on it. If ConstructGFAction
    /// throws, the finally block frees the memory so nothing leaks. An allocation that returns null
    /// yields a null plug-in without calling ConstructGFAction.
    /// </summary>
    internal static unsafe AutomationPlugin* AllocatePlugin(SPPlugin* pluginRef)
    {
        // 880 bytes is the block size this GFAction is given, and ConstructGFAction receives that
        // block. @new does not zero it.
        GFAction* gFAction = (GFAction*)@new(880uL);
        bool constructed = false;
        GFAction* result;
        try
        {
            if (gFAction != null)
            {
                // ConstructGFAction returns the pointer it receives, so result is gFAction itself.
                result = ConstructGFAction(gFAction, pluginRef);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            // The flag is set only after ConstructGFAction returns, so the delete runs only on the
            // exception path.
            if (!constructed)
            {
                delete(gFAction);
            }
        }
        // The same address is returned seen as an AutomationPlugin*.
        return (AutomationPlugin*)result;
    }

    /// <summary>
    /// Rescales curDist from resolution curRes to a resolution of 72: 150 at 300 gives 150 * 72 /
    /// 300 = 36. e is not read. A curRes of 0 gives infinity (or NaN for a zero distance) from
    /// double division, not an exception.
    /// </summary>
    internal static unsafe double ScaleDistance(GFAction* e, double curDist, double curRes)
    {
        return curDist * 72.0 / curRes;
    }

    /// <summary>
    /// Adds idx + 1 to aji's result and returns ajb for that number. Example: aji returns 4 and idx
    /// is 2, so ajb receives 7.
    /// </summary>
    internal static unsafe int NextIndex(GFAction* e, int idx)
    {
        int lowestUnselectedIdx = aji(e);
        return ajb(e, lowestUnselectedIdx + idx + 1);
    }

    /// <summary>
    /// Returns 0; neither the applier nor pData is read.
    /// </summary>
    internal static unsafe int ApplySceneData(GFBatchApplier* e, GFGetSceneData* pData)
    {
        return 0;
    }

    internal static unsafe void ReleaseSuites(SuiteReleaser* e)
    {
        PIUSuitesRelease();
    }

    /// <summary>
    /// Reads the holder's first 8-byte field as the suite pointer. When it is 0, alf(e) is called
    /// and the field is read again, so later calls skip alf once it is set. GetStringSuite,
    /// GetUIHooksSuite, GetReferenceProcs, GetDescriptorProcs, GetHandleSuite and GetAliasSuite
    /// follow the same pattern with their own calls.
    /// </summary>
    internal static unsafe PSActionControlProcs* GetControlProcs(ControlProcsHolder* e)
    {
        if (*(long*)e == 0L)
        {
            alf(e);
        }

        // If the field is still 0 after alf, the caller receives null.
        return (PSActionControlProcs*)(*(long*)e);
    }

    internal static unsafe ASZStringSuite* GetStringSuite(StringSuiteHolder* e)
    {
        if (*(long*)e == 0L)
        {
            alg(e);
        }

        return (ASZStringSuite*)(*(long*)e);
    }

    internal static unsafe PSUIHooksSuite1* GetUIHooksSuite(UIHooksSuiteHolder* e)
    {
        if (*(long*)e == 0L)
        {
            alh(e);
        }

        return (PSUIHooksSuite1*)(*(long*)e);
    }

    /// <summary>
    /// Frees the block whose address sits in the holder's first field. The field keeps the old
    /// address afterwards, so each holder must be disposed only once. The other single-field
    /// Dispose* helpers below work the same way.
    /// </summary>
    internal static unsafe void DisposeHandleA(PointerHolderB* e)
    {
        delete((void*)(*(long*)e));
    }

    internal static unsafe void DisposeHandleB(PointerHolderC* e)
    {
        delete((void*)(*(long*)e));
    }

    /// <summary>
    /// A null pointer in the holder skips both steps. Otherwise ala runs on the object before its
    /// memory goes back through delete, and that order must hold because ala still reads the
    /// object.
    /// </summary>
    internal static unsafe void DisposeSceneData(SceneDataHolder* e)
    {
        GFGetSceneData* ptr = (GFGetSceneData*)(*(long*)e);
        if (ptr != null)
        {
            ala(ptr);
            delete(ptr);
        }
    }

    internal static unsafe void DisposeContainer(std.NativeContainer* e)
    {
        delete((void*)(*(long*)e));
    }

    /// <summary>
    /// A strict less-than on the pointed-to ints, so two equal values compare false in both
    /// directions, which an ordering for sorted containers needs.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LessThanInt(std.NativeLessFunctor* e, int* _Left, int* _Right)
    {
        return *_Left < *_Right;
    }

    /// <summary>
    /// Reinterprets the holder's address as int*, so the int must be the holder's first field.
    /// </summary>
    internal static unsafe int* IntPointerOf(std.NativeIntHolder* _Val)
    {
        return (int*)_Val;
    }

    /// <summary>
    /// Moves e in place through amb and returns the same pointer, so calls can be chained.
    /// DecrementIterator does the same through ama.
    /// </summary>
    internal static unsafe std.NativeVector.const_iterator* IncrementIterator(std.NativeVector.const_iterator* e)
    {
        amb(e);
        return e;
    }

    internal static unsafe std.NativeVector.const_iterator* DecrementIterator(std.NativeVector.const_iterator* e)
    {
        ama(e);
        return e;
    }

    /// <summary>
    /// The count argument is ignored; the node always goes back through delete. Every Deallocate*
    /// helper in this class behaves the same way.
    /// </summary>
    internal static unsafe void DeallocateNode(std.NativeAllocator* e, std.NativeTreeNode._Node* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Reinterprets the node's address as the address of its first field, which holds a node
    /// pointer. MapNodePointerOf and MapNodeHolderOf do the same for map nodes.
    /// </summary>
    internal static unsafe std.NativeTreeNodePtr._Node** NodePointerOf(std.NativeTreeNodePtr._Node* _Pnode)
    {
        return (std.NativeTreeNodePtr._Node**)_Pnode;
    }

    internal static unsafe void DeallocateListNode(std.NativeListAllocator* e, std.NativeTreeNodePtr._Node* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Has an empty body. The failure paths of AllocateBlock, AllocateContainer, CopyBatchResult
    /// and AssignNativeString call it, so they release nothing through it.
    /// </summary>
    internal static unsafe void delete(void* e, void* h)
    {
    }

    internal static unsafe PSActionReferenceProcs* GetReferenceProcs(ReferenceProcsHolder* e)
    {
        if (*(long*)e == 0L)
        {
            aml(e);
        }

        return (PSActionReferenceProcs*)(*(long*)e);
    }

    internal static unsafe PSActionDescriptorProcs* GetDescriptorProcs(DescriptorProcsHolder* e)
    {
        if (*(long*)e == 0L)
        {
            amq(e);
        }

        return (PSActionDescriptorProcs*)(*(long*)e);
    }

    /// <summary>
    /// Each of RegisterExitHandlerA to RegisterExitHandlerS hands the address of one extern to
    /// _atexit_m, nineteen registrations in all, each for a different function. _atexit_m's int
    /// result is not read.
    /// </summary>
    internal static unsafe void RegisterExitHandlerA()
    {
        _atexit_m((delegate*<void>)(&amv));
    }

    internal static unsafe void RegisterExitHandlerB()
    {
        _atexit_m((delegate*<void>)(&amx));
    }

    internal static unsafe void RegisterExitHandlerC()
    {
        _atexit_m((delegate*<void>)(&amz));
    }

    internal static unsafe void RegisterExitHandlerD()
    {
        _atexit_m((delegate*<void>)(&anb));
    }

    internal static unsafe void RegisterExitHandlerE()
    {
        _atexit_m((delegate*<void>)(&ane));
    }

    internal static unsafe void RegisterExitHandlerF()
    {
        _atexit_m((delegate*<void>)(&ang));
    }

    internal static unsafe void RegisterExitHandlerG()
    {
        _atexit_m((delegate*<void>)(&ani));
    }

    internal static unsafe void RegisterExitHandlerH()
    {
        _atexit_m((delegate*<void>)(&ank));
    }

    internal static unsafe void RegisterExitHandlerI()
    {
        _atexit_m((delegate*<void>)(&anm));
    }

    internal static unsafe void RegisterExitHandlerJ()
    {
        _atexit_m((delegate*<void>)(&ano));
    }

    internal static unsafe void RegisterExitHandlerK()
    {
        _atexit_m((delegate*<void>)(&anq));
    }

    internal static unsafe void RegisterExitHandlerL()
    {
        _atexit_m((delegate*<void>)(&ans));
    }

    internal static unsafe void RegisterExitHandlerM()
    {
        _atexit_m((delegate*<void>)(&anu));
    }

    internal static unsafe void RegisterExitHandlerN()
    {
        _atexit_m((delegate*<void>)(&anw));
    }

    internal static unsafe void RegisterExitHandlerO()
    {
        _atexit_m((delegate*<void>)(&any));
    }

    internal static unsafe void RegisterExitHandlerP()
    {
        _atexit_m((delegate*<void>)(&aoa));
    }

    internal static unsafe void RegisterExitHandlerQ()
    {
        _atexit_m((delegate*<void>)(&aoc));
    }

    internal static unsafe void RegisterExitHandlerR()
    {
        _atexit_m((delegate*<void>)(&aoe));
    }

    internal static unsafe void RegisterExitHandlerS()
    {
        _atexit_m((delegate*<void>)(&aog));
    }

    /// <summary>
    /// Lazy suite lookup as in GetControlProcs, filled through aom when the holder's first field is
    /// 0.
    /// </summary>
    internal static unsafe PSHandleSuite2* GetHandleSuite(HandleSuiteHolder* e)
    {
        if (*(long*)e == 0L)
        {
            aom(e);
        }

        return (PSHandleSuite2*)(*(long*)e);
    }

    internal static unsafe void DisposeHolder(std.NativeHolder* e)
    {
        delete((void*)(*(long*)e));
    }

    /// <summary>
    /// Exchanges the two bytes through a temporary. When both pointers are the same address the
    /// work is skipped, and the byte stays as it was.
    /// </summary>
    internal static unsafe void SwapBytes(sbyte* _Left, sbyte* _Right)
    {
        if (_Left != _Right)
        {
            sbyte b = *_Left;
            *_Left = *_Right;
            *_Right = b;
        }
    }

    internal static unsafe void DisposeOwner(std.NativeOwner* e)
    {
        delete((void*)(*(long*)e));
    }

    internal static unsafe void DisposeHandle(std.NativeHandle2* e)
    {
        delete((void*)(*(long*)e));
    }

    internal static unsafe std.NativeMapNode._Node** MapNodePointerOf(std.NativeMapNode._Node* _Pnode)
    {
        return (std.NativeMapNode._Node**)_Pnode;
    }

    internal static unsafe void DeallocateMapNode(std.NativeMapAllocator* e, std.NativeMapNode._Node* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe std.NativeMapNodePtr._Node** MapNodeHolderOf(std.NativeMapNodePtr._Node* _Pnode)
    {
        return (std.NativeMapNodePtr._Node**)_Pnode;
    }

    internal static unsafe void DeallocateMapHolderNode(std.NativeMapAllocatorOwner* e, std.NativeMapNodePtr._Node* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// An existing entry counts as success: 183 from CreateDirectoryA maps to 0, a missing parent
    /// (3) maps to 4059, and a newly made folder gives 0. Only one level is made, so "a/b/c" with
    /// no "a/b" returns 4059.
    /// </summary>
    internal static unsafe int EnsureDirectory(sbyte* dirFPN)
    {
        if (CreateDirectoryA(dirFPN, null) == 0)
        {
            uint lastError = GetLastError();
            if (lastError == 183)
            {
                return 0;
            }

            if (lastError == 3)
            {
                return 4059;
            }

            // Any other CreateDirectoryA failure is returned as its Win32 error code.
            return (int)lastError;
        }

        return 0;
    }

    /// <summary>
    /// Puts a backslash (character code 92) between path and component unless path is empty or
    /// already ends with one. "C" + "x" gives "C\x", "C\" + "x" also gives "C\x", and "" + "x"
    /// gives "x".
    /// </summary>
    internal static unsafe void AppendPathPart(NativeBuffer2* path, NativeBuffer2* component)
    {
        ulong length = NativeSize(path);
        if (length > 0 && *NativeCharAt(path, length - 1) != 92)
        {
            AppendChar(path, 92);
        }

        AppendNative(path, component);
    }

    /// <summary>
    /// Maps a path's attribute bits to flags: 16 for a folder or 8 for anything else, plus 4 when
    /// it is not hidden and 2 when it is not read-only. A missing path gives 0.
    /// </summary>
    internal static unsafe int GetFileFlags(sbyte* filePath)
    {
        int result = 0;
        uint pathAttributes = GetFileAttributesA(filePath);
        if (pathAttributes != uint.MaxValue)
        {
            // The shift moves Hidden (2) to bit value 4 and ReadOnly (1) to bit value 2 before the
            // complement. A visible, writable file with 0x80 gives 8|4|2 = 14; a read-only, hidden
            // folder with 0x13 gives only 16.
            result = ((((pathAttributes & 0x10) == 0) ? 8 : 16) | ((~(int)(pathAttributes << 1) & 4) != 0 ? 4 : 0)) | (((~(int)(pathAttributes << 1)) & 2) != 0 ? 2 : 0);
        }

        return result;
    }

    /// <summary>
    /// Opens the file, folder or link through the shell's opener (xdg-open) with its associated
    /// program. When the opener cannot be started, the failure goes to the plug-in's error path.
    /// </summary>
    internal static unsafe void OpenWithShell(string sFPN)
    {
        // The command is written to Trace before running, with the quotes that are added around
        // the path.
        Trace.WriteLine("xdg-open \"" + sFPN + "\"");
        try
        {
            // Quoting keeps a path with spaces as one argument. Process.Start returns without
            // waiting, so this call does not block until the opened program exits.
            Process.Start("xdg-open", "\"" + sFPN + "\"");
        }
        catch (System.ComponentModel.Win32Exception e)
        {
            // The message is copied to an unmanaged ANSI string because ReportError takes sbyte*.
            // It is freed right after ReportError returns, so ReportError must not keep the
            // pointer.
            IntPtr desc = Marshal.StringToHGlobalAnsi(e.Message);
            ReportError(e.NativeErrorCode, (sbyte*)desc.ToPointer());
            Marshal.FreeHGlobal(desc);
        }
    }

    /// <summary>
    /// Returns defaultValue unless key holds a CFBoolean. A missing key, or a value of another type
    /// such as a CFNumber 1, leaves the default in place.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReadBoolFromDictionary(__CFDictionary* dictionary, __CFString* key, [MarshalAs(UnmanagedType.U1)] bool defaultValue)
    {
        __CFBoolean* ptr = (__CFBoolean*)CFDictionaryGetValue(dictionary, key);
        if (ptr != null && CFGetTypeID(ptr) == CFBooleanGetTypeID())
        {
            defaultValue = 0 != CFBooleanGetValue(ptr);
        }

        return defaultValue;
    }

    internal static unsafe int ValidateSerial(sbyte* sSerial, int maxLen)
    {
        return 0;
    }

    /// <summary>
    /// Returns 0 when the licence is accepted and 1 otherwise. A refusal from DoRegister ends at
    /// once. After that, kTrial12Release and kSubscriptionRelease leave the result at 0 and every
    /// other mode sets 1. ark and OnInitToolbox then run in all modes, and in trial mode a true
    /// from OnCheckUpdate turns the result into 1.
    /// </summary>
    internal static unsafe int CheckLicense()
    {
        int num = 0;
        if (DoRegister() != 0)
        {
            return 1;
        }

        if (gLicenseMode != LicenseMode.kTrial12Release)
        {
            // Example: with kSubscriptionRelease num stays 0. With a mode other than the two named
            // it becomes 1, but the calls below still run before it is returned.
            num = ((gLicenseMode == LicenseMode.kSubscriptionRelease) ? num : 1);
        }

        int keepAlive = ark();
        OnInitToolbox(GetDLLInstance(qb), null);
        if (gLicenseMode == LicenseMode.kTrial12Release && OnCheckUpdate(keepAlive, false))
        {
            return 1;
        }

        return num;
    }

    /// <summary>
    /// True only when CheckLicense returns 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLicensed()
    {
        return CheckLicense() == 0;
    }

    internal static unsafe long DialogMessage(DialogBase* e, int message, long longParam, double doubleParam)
    {
        return 0L;
    }

    internal static unsafe int DialogInit(DialogBase* e)
    {
        return 0;
    }

    internal static unsafe void DialogClose(DialogBase* e)
    {
    }

    /// <summary>
    /// Creates the progress window and keeps it alive through a GCHandle whose IntPtr is written
    /// into e's first field. ProgressWindow reads that field back and ProgressComplete frees the
    /// handle, so ProgressInit must run first and ProgressComplete only once.
    /// </summary>
    internal static unsafe int ProgressInit(BatchProgress* e)
    {
        *(IntPtr*)e = (IntPtr)GCHandle.Alloc(new BatchProgressDialogWin());
        return 0;
    }

    /// <summary>
    /// state is the current file's percent done; the window shows itself on the first call.
    /// </summary>
    internal static unsafe void SetProgressState(BatchProgress* e, int state)
    {
        // Must come after ProgressInit. Once ProgressComplete has zeroed the field, this lookup
        // throws.
        ProgressWindow(e).SetSubProgress(state);
    }

    internal static unsafe void ProgressComplete(BatchProgress* e)
    {
        // The window is disposed before the handle is freed; after the free, the field is 0 and
        // the window can no longer be reached through e.
        ProgressWindow(e).Dispose();
        FreeGcHandle((GcHandleOwner*)e);
    }

    internal static unsafe void ProgressCancel(BatchProgress* e)
    {
        // A cancelled run closes the window as a completed one does.
        ProgressComplete(e);
    }

    /// <summary>
    /// Turns the stored IntPtr back into the GCHandle and casts its target. A value that did not
    /// come from ProgressInit makes FromIntPtr or the cast throw.
    /// </summary>
    internal static unsafe BatchProgressDialogWin ProgressWindow(BatchProgress* e)
    {
        return (BatchProgressDialogWin)GCHandle.FromIntPtr(*(IntPtr*)e).Target;
    }

    /// <summary>
    /// Decodes exactly NativeSize bytes as UTF-8, so no terminator is needed and embedded zero
    /// bytes are kept. With throwOnInvalidBytes, an invalid byte sequence throws instead of
    /// becoming U+FFFD.
    /// </summary>
    internal static unsafe string NewSystemString(NativeBuffer2* s)
    {
        return new string(NativeChars(s), 0, (int)NativeSize(s), new UTF8Encoding(encoderShouldEmitUTF8Identifier: true, throwOnInvalidBytes: true));
    }

    /// <summary>
    /// Both number overloads format with the current culture, so 1.5 may come out as "1,5" where
    /// the decimal separator is a comma. SystemStringToDouble parses with that same culture.
    /// </summary>
    internal static string NewSystemString(int n)
    {
        return n.ToString();
    }

    internal static string NewSystemString(double n)
    {
        return n.ToString();
    }

    /// <summary>
    /// Stores the parsed number and returns true; text that is no number leaves the value as it was.
    /// </summary>
    internal static unsafe bool SystemStringToInt(string s, int* n)
    {
        int value;
        // Example: "42" stores 42 and returns true. "4x", "" and values beyond the int range
        // return false and leave *n as it was.
        bool result = int.TryParse(s, out value);
        if (result)
        {
            *n = value;
        }

        return result;
    }

    /// <summary>
    /// Same contract as SystemStringToInt for doubles, parsed in the current culture: "2.5" stores
    /// 2.5 where '.' is the decimal separator, and failed text leaves *n unchanged.
    /// </summary>
    internal static unsafe bool SystemStringToDouble(string s, double* n)
    {
        double value;
        bool result = double.TryParse(s, out value);
        if (result)
        {
            *n = value;
        }

        return result;
    }

    /// <summary>
    /// True for the digit keys of the main keyboard (D0 to D9) and of the number pad (NumPad0 to
    /// NumPad9). No other key counts.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNumber(KeyEventArgs e)
    {
        bool result = false;
        Keys keyCode = e.KeyCode;
        // The unsigned subtraction makes the codes 58 to 95 wrap to huge values, so one test
        // covers 96 to 105. NumPad5 gives 101 - 96 = 5 and passes; 'A' (65) wraps and fails.
        if ((uint)keyCode >= 48u && ((uint)keyCode <= 57u || (uint)(keyCode - 96) <= 9u))
        {
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Backspace and Delete both count as deleting; no other key does.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDelete(KeyEventArgs e)
    {
        bool result = false;
        Keys keyCode = e.KeyCode;
        if (keyCode == Keys.Back || keyCode == Keys.Delete)
        {
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Accepts the number pad decimal key and the main-keyboard period, but not the comma key,
    /// whatever the culture's decimal separator is.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSeparator(KeyEventArgs e)
    {
        bool result = false;
        Keys keyCode = e.KeyCode;
        if (keyCode == Keys.Decimal || keyCode == Keys.OemPeriod)
        {
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Shows the conflict dialog modally for path and returns its GetResult after the user closes
    /// it. The using block disposes the dialog even if ShowDialog throws. e is not read.
    /// </summary>
    internal static unsafe int ShowNamingConflict(GFBatchProgressDialog* e, NativeBuffer2* path)
    {
        using (BatchNamingConflictDialogWin batchNamingConflictDialogWin = new BatchNamingConflictDialogWin(path))
        {
            batchNamingConflictDialogWin.ShowDialog();
            return batchNamingConflictDialogWin.GetResult();
        }
    }

    /// <summary>
    /// The three count accessors read the native log's fields directly, without copying or locking.
    /// </summary>
    internal static unsafe int BatchLog_checkCount(BatchLog* log)
    {
        return log->checkCount;
    }

    internal static unsafe int BatchLog_errorCount(BatchLog* log)
    {
        return log->errorCount;
    }

    internal static unsafe int BatchLog_warningCount(BatchLog* log)
    {
        return log->warningCount;
    }

    /// <summary>
    /// Shows every log entry in one message box, reading entries as a NUL-terminated string through
    /// GetCString.
    /// </summary>
    internal static unsafe void BatchLog_showWarningsAndErrors(BatchLog* log)
    {
        MessageBox.Show(new string(GetCString(&log->entries)));
    }

    /// <summary>
    /// Puts a new rule, zeroed, at index of a naming list kept as three slots and an order of the
    /// slots in use; the rules already there keep their slots, so pointers to them stay valid.
    /// </summary>
    internal static unsafe BatchSettings.BatchNaming* InsertBatchNaming(BatchSettings.BatchNaming* slots, int* order, int* count, int index)
    {
        int used = 0;
        // Builds a bit mask of the slots in use: order [2,0] gives 1<<2 | 1<<0 = 5.
        for (int i = 0; i < *count; ++i)
        {
            used |= 1 << order[i];
        }

        int slot = 0;
        // Takes the lowest clear bit, so with mask 5 the new rule gets slot 1.
        while ((used & (1 << slot)) != 0)
        {
            ++slot;
        }

        // Shifts the entries from index on up by one, working from the end so none is overwritten:
        // [2,0] with index 0 becomes [2,2,0] before the store.
        for (int i = *count; i > index; --i)
        {
            order[i] = order[i - 1];
        }

        // The example ends as [1,2,0] with count 3. order must have room for count + 1 entries.
        order[index] = slot;
        ++*count;
        // The slot is cleared because a removed rule's old contents stay in its slot until the
        // slot is reused.
        slots[slot] = default(BatchSettings.BatchNaming);
        return slots + slot;
    }

    /// <summary>
    /// Closes the gap at index by shifting later entries down. The rule's slot itself is left as it
    /// is and becomes free again because InsertBatchNaming rebuilds its mask from order. Example:
    /// [1,2,0] at index 1 gives [1,0] with count 2.
    /// </summary>
    internal static unsafe void RemoveBatchNaming(int* order, int* count, int index)
    {
        --*count;
        for (int i = index; i < *count; ++i)
        {
            order[i] = order[i + 1];
        }
    }

    /// <summary>
    /// The primary list's slots start at mPrmNaming0 and continue in memory, so the slot fields
    /// must be consecutive in BatchSettings. InsertSecBatchNaming relies on the same for
    /// mSecNaming0.
    /// </summary>
    internal static unsafe BatchSettings.BatchNaming* InsertPrmBatchNaming(BatchSettings* settings, int index)
    {
        return InsertBatchNaming(&settings->mPrmNaming0, settings->mPrmNamingOrder, &settings->mPrmNamingCount, index);
    }

    internal static unsafe void RemovePrmBatchNaming(BatchSettings* settings, int index)
    {
        RemoveBatchNaming(settings->mPrmNamingOrder, &settings->mPrmNamingCount, index);
    }

    internal static unsafe BatchSettings.BatchNaming* InsertSecBatchNaming(BatchSettings* settings, int index)
    {
        return InsertBatchNaming(&settings->mSecNaming0, settings->mSecNamingOrder, &settings->mSecNamingCount, index);
    }

    internal static unsafe void RemoveSecBatchNaming(BatchSettings* settings, int index)
    {
        RemoveBatchNaming(settings->mSecNamingOrder, &settings->mSecNamingCount, index);
    }

    /// <summary>
    /// Returns 0 when the user confirms with OK and 1 for any other close. PrepareBatchSettings runs
    /// before the dialog is built and FinishBatchSettings runs after it closes, and that order must
    /// hold around ShowDialog.
    /// </summary>
    internal static unsafe int DoGFBatch(BatchSettings* settings, [MarshalAs(UnmanagedType.U1)] bool isHavingCurrentSettings)
    {
        PrepareBatchSettings(settings);
        using (BatchDialogWin batchDialogWin = new BatchDialogWin(settings, isHavingCurrentSettings))
        {
            // ShowDialog blocks until the dialog closes, and BatchDialogWin writes into settings
            // while it is open.
            batchDialogWin.ShowDialog();
            FinishBatchSettings(settings);
            // Any result other than OK, including Cancel or closing the window, gives 1.
            return (batchDialogWin.DialogResult != DialogResult.OK) ? 1 : 0;
        }
    }

    /// <summary>
    /// Frees the GCHandle whose value sits in e's first field, then zeroes the field. The field
    /// must hold a live handle, since converting 0 to a GCHandle throws.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(PointerHolderG* e)
    {
        nint value = new IntPtr(*(long*)e);
        GCHandle gCHandle = (GCHandle)value;
        gCHandle.Free();
        *(long*)e = 0L;
    }

    internal static unsafe void DisposeGuard(std.NativeGuard* e)
    {
        delete((void*)(*(long*)e));
    }

    internal static unsafe void DeallocateListHolderNode(std.NativeListAllocatorHolder* e, std.NativeListNode._Node* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Copies the pointer in _Val into *_Ptr when the destination is not null; *_Val is not
    /// changed.
    /// </summary>
    internal static unsafe void CopyListNodePointer(std.NativeListSwapper* e, std.NativeListNode._Node** _Ptr, std.NativeListNode._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)_Val;
        }
    }

    internal static unsafe void DisposeBlock(std.NativeBlock* e)
    {
        delete((void*)(*(long*)e));
    }

    internal static unsafe std.NativeBlock* AllocateBlock(std.NativeBlock* e, std.NativeBlockAllocator* _Al)
    {
        void* ptr = @new(8uL);
        bool constructed = false;
        _Aux_cont* result;
        try
        {
            if (ptr != null)
            {
                *(long*)ptr = (long)e;
                result = (_Aux_cont*)ptr;
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            // Both branches of the try set constructed before leaving it normally, so this branch
            // runs only when the try is left by an exception.
            if (!constructed)
            {
                delete(ptr, ptr);
            }
        }
        *(long*)e = (long)result;
        return e;
    }

    internal static unsafe void DeallocateSetNode(std.NativeSetAllocator* e, std.NativeSetNode._Node* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Same as CopyListNodePointer, for set nodes: a null destination skips the copy, and *_Val is
    /// not changed. CopyDequeNodePointer and CopyTreeNodePointer do the same.
    /// </summary>
    internal static unsafe void CopySetNodePointer(std.NativeSetSwapper* e, std.NativeSetNode._Node** _Ptr, std.NativeSetNode._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)_Val;
        }
    }

    internal static unsafe int ProcessInit(BatchProcess* e)
    {
        return 0;
    }

    internal static unsafe void DisposeRefHolder(std.NativeRefHolder* e)
    {
        delete((void*)(*(long*)e));
    }

    internal static unsafe void DeallocateDequeNode(std.NativeDequeAllocator* e, std.NativeDequeNode._Node* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void CopyDequeNodePointer(std.NativeDequeSwapper* e, std.NativeDequeNode._Node** _Ptr, std.NativeDequeNode._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)_Val;
        }
    }

    /// <summary>
    /// Hands _Ptr and _Val to amf only when _Ptr is not null. If amf throws, the finally reaches
    /// the empty two-argument delete and the exception carries on to the caller.
    /// </summary>
    internal static unsafe void CopyBatchResult(std.NativeBlockAllocator* e, BatchResult* _Ptr, BatchResult* _Val)
    {
        bool completed = false;
        try
        {
            if (_Ptr != null)
            {
                amf(_Ptr, _Val);
            }

            completed = true;
        }
        finally
        {
            if (!completed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Clamps *size into 0..30000 and returns true when it changed the value: -5 becomes 0 (true),
    /// 40000 becomes 30000 (true), and 1200 stays as it is (false).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ClampSize(int* size)
    {
        int requested = *size;
        if (requested < 0)
        {
            *size = 0;
        }
        else
        {
            if (requested <= 30000)
            {
                return false;
            }

            *size = 30000;
        }

        return true;
    }

    internal static unsafe void WriteBoolToDictionary(__CFDictionary* dictionary, __CFString* key, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        // Each __imp_ field is read as the address of a pointer to a shared CFBoolean, so both
        // must be set before the first call.
        __CFBoolean* ptr = ((!value) ? ((__CFBoolean*)(*(long*)__imp_kCFBooleanFalse)) : ((__CFBoolean*)(*(long*)__imp_kCFBooleanTrue)));
        CFDictionaryAddValue(dictionary, key, ptr);
    }

    /// <summary>
    /// Writes 1 or 0 into the byte at value only when key holds a CFBoolean; otherwise *value keeps
    /// its old contents. Only a raw value of exactly 1 reads as true.
    /// </summary>
    internal static unsafe void ReadBoolPointerFromDictionary(__CFDictionary* dictionary, __CFString* key, bool* value)
    {
        void* stored = CFDictionaryGetValue(dictionary, key);
        if (stored != null && CFGetTypeID(stored) == CFBooleanGetTypeID())
        {
            int num = ((1 == CFBooleanGetValue((__CFBoolean*)stored)) ? 1 : 0);
            *((sbyte*)value) = (sbyte)num;
        }
    }

    internal static unsafe std.NativeContainer* AllocateContainer(std.NativeContainer* e, std.NativeRawAllocator* _Al)
    {
        void* ptr = @new(8uL);
        bool constructed = false;
        _Aux_cont* result;
        try
        {
            if (ptr != null)
            {
                *(long*)ptr = (long)e;
                result = (_Aux_cont*)ptr;
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(ptr, ptr);
            }
        }
        *(long*)e = (long)result;
        return e;
    }

    internal static unsafe void CopyTreeNodePointer(std.NativeTreeNodeHolder* e, std.NativeTreeNode._Node** _Ptr, std.NativeTreeNode._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)_Val;
        }
    }

    /// <summary>
    /// Passes _Ptr and _Val to the two-argument ConcatNative only when _Ptr is not null, and the
    /// pointer ConcatNative returns is not used. On an exception the finally reaches the empty
    /// two-argument delete and the exception propagates.
    /// </summary>
    internal static unsafe void AssignNativeString(std.NativeAssigner* e, NativeBuffer2* _Ptr, NativeBuffer2* _Val)
    {
        bool completed = false;
        try
        {
            if (_Ptr != null)
            {
                ConcatNative(_Ptr, _Val);
            }

            completed = true;
        }
        finally
        {
            if (!completed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// When axz() is 3, a version below 2048 calls axu and any other version does nothing.
    /// Otherwise a version below 2816 calls axu and the rest call axw. Example: version 2500 does
    /// nothing in the first case and calls axu in the second.
    /// </summary>
    internal static void ShowVersionPrompt([MarshalAs(UnmanagedType.U1)] bool show, uint version)
    {
        if (axz() == 3)
        {
            if (version < 2048)
            {
                axu(show);
            }
        }
        else if (version < 2816)
        {
            axu(show);
        }
        else
        {
            axw(show);
        }
    }

    /// <summary>
    /// Calls ayc on the pair, then returns ayd of name. It falls back to ayd of productName only
    /// when that result is 0 and productName is not null.
    /// </summary>
    internal static unsafe int CompareProductNames(byte* name, byte* productName)
    {
        ayc((sbyte*)name, productName);
        int num = ayd((sbyte*)name);
        if (num == 0 && productName != null)
        {
            num = ayd((sbyte*)productName);
        }

        return num;
    }

    /// <summary>
    /// lstrcmpiA's int result is cast to short, which keeps only its low 16 bits.
    /// </summary>
    internal static unsafe short CompareStrings(byte* string1, byte* string2)
    {
        return (short)lstrcmpiA((sbyte*)string1, (sbyte*)string2);
    }

    internal static unsafe void DisposeDisposable(std.NativeDisposable* e)
    {
        delete((void*)(*(long*)e));
    }

    internal static unsafe void DeallocateWindowStuff(std.NativeBufferAllocator* e, WindowStuff* _Ptr, ulong __unnamed001)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Lazy suite lookup as in GetControlProcs, filled through aza when the holder's first field is
    /// 0.
    /// </summary>
    internal static unsafe PSAliasSuite* GetAliasSuite(AliasSuiteHolder* e)
    {
        if (*(long*)e == 0L)
        {
            aza(e);
        }

        return (PSAliasSuite*)(*(long*)e);
    }

    /// <summary>
    /// e is not read; the answer comes from the global host test in IsApertureHost.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsConduitHost(BridaTixConduitSession* e)
    {
        return IsApertureHost();
    }

    /// <summary>
    /// ConduitStateThree and ConduitStateFour pass the fixed values 3 and 4 to azj with the
    /// session.
    /// </summary>
    internal static unsafe int ConduitStateThree(BridaTixConduitSession* e)
    {
        return azj(e, 3);
    }

    internal static unsafe int ConduitStateFour(BridaTixConduitSession* e)
    {
        return azj(e, 4);
    }

    /// <summary>
    /// Same steps as AppendPathPart: a backslash goes between the parts unless path is empty or
    /// already ends with one.
    /// </summary>
    internal static unsafe void AppendPathComponent(NativeBuffer2* path, NativeBuffer2* component)
    {
        ulong length = NativeSize(path);
        if (length > 0 && *NativeCharAt(path, length - 1) != 92)
        {
            AppendChar(path, 92);
        }

        AppendNative(path, component);
    }

    /// <summary>
    /// Both fields are plain statics that start at 0, so until one of them is assigned the
    /// comparison is true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsApertureHost()
    {
        // True only when the host signature matches the Aperture signature constant.
        return HostSignature == kHostSignatureAperture;
    }

    /// <summary>
    /// Returns false only when __native_vcclrit_reason is still uint.MaxValue and
    /// __native_dllmain_reason is 0 or 1. Both start at uint.MaxValue, so before any assignment the
    /// first test returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsRuntimeShutdown()
    {
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }

        if (__native_vcclrit_reason != uint.MaxValue)
        {
            return true;
        }

        if (__native_dllmain_reason == 1 || __native_dllmain_reason == 0)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// cookie is not read. GC.KeepAlive receives a boxed int.MaxValue, and the method returns 0.
    /// </summary>
    internal static unsafe int KeepAliveCookie(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// True when baw() holds and afp is false, or when bax() holds, afs is false and the startup
    /// state is still __uninitialized. In every other case it returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStartupPending()
    {
        if ((baw() && !afp) || (bax() && !afs && __native_startup_state == __enative_startup_state.__uninitialized))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Each Reset method puts one fixed-address static back to its idle value: 0, false or
    /// Progress.State.__FREE.
    /// </summary>
    internal static void ResetExitRegistered()
    {
        ExitRegistered = 0;
    }

    internal static void ResetExitSignal()
    {
        ExitSignal = 0;
    }

    internal static void ResetIsReady()
    {
        IsReady = false;
    }

    internal static void ResetBatchState()
    {
        BatchState = Progress.State.__FREE;
    }

    internal static void ResetDialogState()
    {
        DialogState = Progress.State.__FREE;
    }

    internal static void ResetExportState()
    {
        ExportState = Progress.State.__FREE;
    }

    internal static void ResetProgressState()
    {
        ProgressState = Progress.State.__FREE;
    }

    /// <summary>
    /// Stores the default-domain message in the handle in e before baz runs, so GetHandleTarget
    /// returns this text from then on.
    /// </summary>
    internal static unsafe void OnDefaultDomainLoadFailed(LanguageSupport* e)
    {
        SetHandleTarget((NativeGcRefBridgeMessage*)e, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        baz();
    }

    /// <summary>
    /// The message is stored first, so the handle names the unload step while RegisterDomainUnload
    /// hooks OnAppDomainUnload.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void OnUnloadRegistrationFailed(LanguageSupport* e)
    {
        SetHandleTarget((NativeGcRefBridgeMessage*)e, "The C++ module failed to load during registration for the unload events.\n");
        RegisterDomainUnload(OnAppDomainUnload);
    }

    /// <summary>
    /// Runs the native app exit callback directly, with no check of ExitSignal or the domain count.
    /// </summary>
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callbacks and clears the startup flags. _cexit runs only when NativeInitialized
    /// was set, and it returns the native state to uninitialised so that a later load can start again.
    /// </summary>
    internal static unsafe int RunFinalExit(void* cookie)
    {
        // _exit_callback runs before any flag is cleared.
        _exit_callback();
        afp = false;
        if (NativeInitialized)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            NativeInitialized = false;
        }

        // afs is cleared last, whether or not _cexit ran.
        afs = false;
        return 0;
    }

    /// <summary>
    /// Runs the exit work at most once. It needs ExitRegistered to be set, and Interlocked.Exchange
    /// lets through only the first caller that turns ExitSignal from 0 to 1. The domain count is
    /// lowered before _app_exit_callback, and bbq runs only for the domain that brings the count to
    /// 0.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void OnAppDomainUnload(object source, System.EventArgs arguments)
    {
        if (ExitRegistered != 0 && Interlocked.Exchange(ref ExitSignal, 1) == 0)
        {
            // Example: with two domains loaded, the first unload brings the count to 1 and skips
            // bbq; the second brings it to 0 and calls bbq.
            bool isLastDomain = Interlocked.Decrement(ref LoadedDomainCount) == 0;
            _app_exit_callback();
            if (isLastDomain)
            {
                bbq();
            }
        }
    }

    /// <summary>
    /// Undoes InitializeBridge's count, runs the app exit callback and calls bbq when this was the
    /// last domain. Any exception from that work is raised together with innerException through
    /// RaiseNestedFailure, so the first load error is kept. The bare catch covers any throw that
    /// the first catch does not take.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void ReleaseAfterFailure(LanguageSupport* e, System.Exception innerException)
    {
        try
        {
            bool isLastDomain = Interlocked.Decrement(ref LoadedDomainCount) == 0;
            RunAppExitCallback();
            if (isLastDomain)
            {
                bbq();
            }
        }
        catch (System.Exception ex)
        {
            RaiseNestedFailure(innerException, ex);
        }
        catch
        {
            RaiseNestedFailure(innerException, null);
        }
    }

    /// <summary>
    /// Increments LoadedDomainCount inside a finally block so that an asynchronous abort cannot
    /// separate the increment from setting the flag. A failure after that point undoes the count through
    /// ReleaseAfterFailure before the load error is raised.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void InitializeBridge(LanguageSupport* e)
    {
        bool countRaised = false;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // The general message is set first, so GetHandleTarget has text for the load error
            // even if bbn fails at once.
            SetHandleTarget((NativeGcRefBridgeMessage*)e, "The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref LoadedDomainCount);
                countRaised = true;
            }
            bbn(e);
        }
        catch (System.Exception ex)
        {
            // countRaised is false only when SetHandleTarget threw, and in that case there is no
            // count to undo.
            if (countRaised)
            {
                ReleaseAfterFailure(e, ex);
            }

            // The load error carries whatever message the handle held when the failure happened.
            RaiseLoadFailure(GetHandleTarget((NativeGcRefBridgeMessage*)e), ex);
        }
        catch
        {
            if (countRaised)
            {
                ReleaseAfterFailure(e, null);
            }

            RaiseLoadFailure(GetHandleTarget((NativeGcRefBridgeMessage*)e), null);
        }
    }

    /// <summary>
    /// Must run before InitializeBridge or any SetHandleTarget on e, because those read the handle
    /// stored in e's first field. FreeBridgeHandle releases it.
    /// </summary>
    internal static unsafe LanguageSupport* AllocateBridgeHandle(LanguageSupport* e)
    {
        AllocateHandleRef((NativeGcRefBridgeMessage*)e);
        return e;
    }

    internal static unsafe void FreeBridgeHandle(LanguageSupport* e)
    {
        FreeHandleRef((NativeGcRefBridgeMessage*)e);
    }

    /// <summary>
    /// Allocates a normal GCHandle with no target and writes its value into e's first field;
    /// SetHandleTarget fills in the target later.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe NativeGcRefBridgeMessage* AllocateHandleRef(NativeGcRefBridgeMessage* e)
    {
        System.IntPtr value = (nint)GCHandle.Alloc(null);
        *(long*)e = (long)value.ToPointer();
        return e;
    }

    /// <summary>
    /// Frees the handle and zeroes the field. A second call would then convert 0 to a GCHandle and
    /// throw.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void FreeHandleRef(NativeGcRefBridgeMessage* e)
    {
        nint value = new IntPtr(*(long*)e);
        GCHandle gCHandle = (GCHandle)value;
        gCHandle.Free();
        *(long*)e = 0L;
    }

    /// <summary>
    /// Replaces the handle's target with t and returns e so calls can be chained. e must hold a
    /// live handle from AllocateHandleRef.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe NativeGcRefBridgeMessage* SetHandleTarget(NativeGcRefBridgeMessage* e, string t)
    {
        nint value = new IntPtr(*(long*)e);
        GCHandle gCHandle = (GCHandle)value;
        gCHandle.Target = t;
        return e;
    }

    /// <summary>
    /// Casts the target back to string. A handle whose target has not been set yet gives null.
    /// </summary>
    internal static unsafe string GetHandleTarget(NativeGcRefBridgeMessage* e)
    {
        nint value = new IntPtr(*(long*)e);
        GCHandle gCHandle = (GCHandle)value;
        return (string)gCHandle.Target;
    }

    /// <summary>
    /// Returns e; h is not read.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeHandle* IteratorCopy(NativeHandle* e, NativeHandle* h)
    {
        return e;
    }

    /// <summary>
    /// Boxes the GCHandle stored in HandlePointer, or returns null when HandlePointer is null, as
    /// it is after AcquireInitLock creates a new lock object.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe System.ValueType GetHandleValue()
    {
        if (HandlePointer != null)
        {
            nint value = new IntPtr(HandlePointer);
            return GCHandle.FromIntPtr(value);
        }

        return null;
    }

    /// <summary>
    /// True when bce() returns an object. EnterInitLock and ExitInitLock lock on that same object.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasHandle()
    {
        if (bce() == null)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// When bce() still returns null, a new object goes to bcd and InitCount restarts at 0; every
    /// call then adds one. Example: three calls leave InitCount at 3, and three ReleaseInitLock
    /// calls bring it back to 0 and call bcf once.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void AcquireInitLock()
    {
        if (!HasHandle())
        {
            object o = new object();
            HandlePointer = null;
            bcd(o);
            InitCount = 0;
        }

        InitCount++;
    }

    /// <summary>
    /// Enters the monitor on bce()'s object and returns true, or returns false without locking when
    /// there is none. Each true must be matched by ExitInitLock on the same thread.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnterInitLock()
    {
        bool result = false;
        if (HasHandle())
        {
            Monitor.Enter(bce());
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Monitor.Exit throws SynchronizationLockException if the calling thread does not hold the
    /// lock, so this call must follow a successful EnterInitLock on the same thread.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ExitInitLock()
    {
        bool result = false;
        if (HasHandle())
        {
            Monitor.Exit(bce());
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Always adds to the count through AcquireInitLock, then reports whether a lock object now
    /// exists. The count rises even when this returns false, so a matching ReleaseInitLock is still
    /// needed.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryAcquireInitLock()
    {
        AcquireInitLock();
        return HasHandle();
    }

    /// <summary>
    /// bcf runs when the count reaches exactly 0, so releases must balance the AcquireInitLock
    /// calls one for one.
    /// </summary>
    [DebuggerStepThrough]
    internal static void ReleaseInitLock()
    {
        InitCount--;
        if (InitCount == 0)
        {
            bcf();
        }
    }

    /// <summary>
    /// When TryAcquireInitLock succeeds, allocates 256 bytes for 32 eight-byte function pointers.
    /// It stores _encode_pointer's result as both start and end, so the list holds no entries, and
    /// returns 1. Otherwise it returns 0 and leaves the fields as they were.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        int result = 0;
        if (TryAcquireInitLock())
        {
            IntPtr intPtr = Marshal.AllocHGlobal(256);
            __onexitbegin_m = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size = 32uL;
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// Same set-up for the app-domain list. It returns 1 even when TryAcquireInitLock reports no
    /// lock object and nothing is allocated.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        if (TryAcquireInitLock())
        {
            IntPtr intPtr = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32uL;
        }

        return 1;
    }

    /// <summary>
    /// Finds the module that holds this code through typeof(ThisModule).
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// The pointer value is read as a metadata method token, not as an address. It is resolved in
    /// this module, and the method's entry point is returned. A value that is no method token of
    /// this module makes ResolveMethodHandle throw.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        IntPtr functionPointer = GetThisModuleHandle().ResolveMethodHandle((int)(nint)methodToken).GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }

    internal static unsafe void* qb;

    /// <summary>
    /// CheckLicense reads this to choose the result for each licence mode.
    /// </summary>
    internal static LicenseMode gLicenseMode;

    /// <summary>
    /// IsApertureHost compares this value with kHostSignatureAperture.
    /// </summary>
    internal static uint HostSignature;

    internal static uint kHostSignatureAperture;

    /// <summary>
    /// Both reasons start at uint.MaxValue, which IsRuntimeShutdown treats as shutting down.
    /// </summary>
    internal static uint __native_dllmain_reason = uint.MaxValue;

    internal static uint __native_vcclrit_reason = uint.MaxValue;

    /// <summary>
    /// RunFinalExit sets this back to __uninitialized after _cexit, and IsStartupPending reads it.
    /// </summary>
    internal static __enative_startup_state __native_startup_state;

    /// <summary>
    /// RunFinalExit sets this to false; IsStartupPending reads it together with baw().
    /// </summary>
    internal static bool afp;

    /// <summary>
    /// RunFinalExit sets this to false; IsStartupPending reads it together with bax() and the
    /// startup state.
    /// </summary>
    internal static bool afs;

    /// <summary>
    /// Gates the _cexit call in RunFinalExit, which also clears it.
    /// </summary>
    internal static bool NativeInitialized;

    /// <summary>
    /// InitializeBridge raises this inside a finally block. OnAppDomainUnload and
    /// ReleaseAfterFailure lower it with Interlocked, and the caller that brings it to 0 runs bbq.
    /// </summary>
    internal static int LoadedDomainCount;

    /// <summary>
    /// Start and end of the module exit list that _initatexit_m sets up, with __exit_list_size as
    /// its capacity in entries.
    /// </summary>
    internal static unsafe delegate*<void>* __onexitbegin_m;

    internal static unsafe delegate*<void>* __onexitend_m;

    internal static ulong __exit_list_size;

    /// <summary>
    /// Each holds the address of a pointer to a shared CFBoolean object. WriteBoolToDictionary
    /// reads through it, so both must be set before it is called.
    /// </summary>
    internal static unsafe void* __imp_kCFBooleanTrue;

    internal static unsafe void* __imp_kCFBooleanFalse;

    /// <summary>
    /// Registration goes to the licence server; a non-zero result is a refusal.
    /// </summary>
    internal static int DoRegister()
    {
        return LicenseServer.Register();
    }

    /// <summary>
    /// The numbered UI string of the batch plug-in; the one loader holds the text.
    /// </summary>
    internal static unsafe sbyte* GetResourceString(int strID)
    {
        return GetResourceText(strID);
    }

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void PIUSuitesRelease();

    /// <summary>
    /// Returns action unchanged; plugin is not read.
    /// </summary>
    public static unsafe GFAction* ConstructGFAction(GFAction* action, SPPlugin* plugin)
    {
        return action;
    }

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int aji(GFAction* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ajb(GFAction* p0, int p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void alf(ControlProcsHolder* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void alg(StringSuiteHolder* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void alh(UIHooksSuiteHolder* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ala(GFGetSceneData* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void amb(std.NativeVector.const_iterator* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ama(std.NativeVector.const_iterator* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aml(ReferenceProcsHolder* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void amq(DescriptorProcsHolder* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aom(HandleSuiteHolder* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _atexit_m(delegate*<void> p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void amv();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void amx();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void amz();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void anb();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ane();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ang();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ani();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ank();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void anm();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ano();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void anq();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ans();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void anu();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void anw();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void any();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aoa();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aoc();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aoe();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aog();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ark();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HINSTANCE__* GetDLLInstance(void* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void amf(BatchResult* p0, BatchResult* p1);

    public static unsafe void PrepareBatchSettings(BatchSettings* settings)
    {
        // The dialog shows one naming view per rule and can only add a rule next to a view, so each
        // list starts with at least one rule.
        if (settings->mPrmNamingCount == 0)
        {
            InsertPrmBatchNaming(settings, 0);
        }

        if (settings->mSecNamingCount == 0)
        {
            InsertSecBatchNaming(settings, 0);
        }
    }

    public static unsafe void FinishBatchSettings(BatchSettings* settings)
    {
        // The dialog wrote straight into the settings; the managed layout holds nothing to release.
    }

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int axz();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void axu([MarshalAs(UnmanagedType.U1)] bool p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void axw([MarshalAs(UnmanagedType.U1)] bool p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ayc(sbyte* p0, byte* p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ayd(sbyte* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void aza(AliasSuiteHolder* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int azj(BridaTixConduitSession* p0, int p1);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool baw();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool bax();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void baz();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void bbq();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void bbn(LanguageSupport* p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void bcd(object p0);

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe object bce();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void bcf();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _app_exit_callback();

    [DllImport("DortaLin.Native", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _exit_callback();
}
