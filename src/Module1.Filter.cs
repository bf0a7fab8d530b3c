/*
 * Bridges a native image-resize plug-in to .NET: native string, stream, Win32, registry and Core
 * Foundation entry points, wrappers over native string storage, and GCHandle slots that let native
 * structs hold WinForms controls and dialogs. The host's path runs AllocatePlugin, then
 * FilterPrepare (empty dialog slot, model opened on the document), then FilterStart (licence
 * check, then RunScaleDialog, which writes pixel size and resolution back only on OK), then
 * FilterFinish (dialog disposed, slot freed). The size model keeps every length in inches and
 * converts through InchesPerUnit, which also feeds the tile count. Module load and unload share a
 * domain counter, exit latches and a reference-counted lock.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;

using DortaLin;
using ValvoNix;

#region Native interlude

internal partial class Module1 {

    /// <summary>
    /// Sets the string's raw storage to its default as a NativeBuffer, with every field zero,
    /// before AssignCString copies the NUL-terminated text in, so the assignment never starts from
    /// leftover memory. The result is the same address, typed as the native string.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static unsafe std.NativeString* StringConstruct(std.NativeString* p0, sbyte* p1) {
        *(NativeBuffer*)p0 = default(NativeBuffer);
        return (std.NativeString*)AssignCString((std.NativeBuffer2*)p0, p1);
    }
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.exception* ExceptionConstruct(std.exception* p0, std.exception* p1);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.NativeString* StringConstruct(std.NativeString* p0, std.NativeString* p1);
    
    /// <summary>
    /// Frees the string's storage through DisposeNative. These managed wrappers read one address as
    /// NativeString, NativeBuffer or NativeBuffer2, so they rely on the three sharing one layout.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static unsafe void StringDestroy(std.NativeString* p0) {
        DisposeNative((std.NativeBuffer2*)p0);
    }
    
    /// <summary>
    /// Returns the pointer to the characters. The text runs only as far as StringSize reports,
    /// which is how NewSystemString reads it.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static unsafe sbyte* StringData(std.NativeString* p0) {
        return GetCString((NativeBuffer*)p0);
    }

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void* NewArray(ulong p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void DeleteArray(void* p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void ExceptionDestroy(std.exception* p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.exception* ExceptionConstruct(std.exception* p0);
    
    /// <summary>
    /// Each ST call returns its int status unchanged (PreserveSig), so checking the codes is left
    /// to the callers.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern int STEndScale(uint p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int STScaleImage(uint p0, STScaleImageStruct* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int STStartScale(uint p0, STStartScaleStruct* p1);
    
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern int STCloseScaler(uint p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int STOpenScaler(uint* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int STSetScaleControlStruct(STScaleControlStruct* p0);
    
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int STGetScaleControlStruct(STScaleControlStruct* p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int ferror(_iobuf* p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int FreeLibrary(HINSTANCE__* p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void GetSystemTime(_SYSTEMTIME* p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void srand(uint p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern int rand();

    /// <summary>
    /// Win32 copies at most p3 characters, the terminating NUL included, into p2. It returns how
    /// many characters it copied before the NUL, and 0 when the item has no text or the call fails.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe uint GetDlgItemTextA(HWND__* p0, int p1, sbyte* p2, int p3);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int SetDlgItemTextA(HWND__* p0, int p1, sbyte* p2);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ulong CStringLength(sbyte* p0);
    
    /// <summary>
    /// The U1 return reads the native one-byte result, so any nonzero byte is true; the other U1
    /// returns below work the same way.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return:  MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool IntCompare(int* p0, int* p1);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return:  MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool StreamGood(std.ios_base* p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe long StreamWidth(std.ios_base* p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe long StreamWidth(std.ios_base* p0, long p1);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void OutputStreamDestroy(std.NativeStringStream* p0);
    
    /// <summary>
    /// p2 crosses as one byte (U1) to match a native one-byte bool; without U1 the default
    /// marshalling would pass a four-byte BOOL.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void StreamClear(std.NativeIos* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.NativeStreamBuffer* StreamBuffer(std.NativeIos* p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.NativeOutputStream* StreamFlush(std.NativeOutputStream* p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.NativeStringStream* OutputStreamConstruct(std.NativeStringStream* p0, int p1, int p2);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.NativeString* OutputStreamString(std.NativeStringStream* p0, std.NativeString* p1);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int BufferPutChar(std.NativeStreamBuffer* p0, sbyte p1);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void BufferLock(std.NativeStreamBuffer* p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void BufferUnlock(std.NativeStreamBuffer* p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.NativeOutputStream* StreamTie(std.NativeIos* p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void StreamFinish(std.NativeOutputStream* p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe long BufferPutChars(std.NativeStreamBuffer* p0, sbyte* p1, long p2);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe sbyte StreamFill(std.NativeIos* p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void StringReserve(std.NativeString* p0, ulong p1);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe HWND__* GetActiveWindow();
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return:  MarshalAs(UnmanagedType.U1)]
    public static extern bool UncaughtException();
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.NativeString* StringConstruct(std.NativeString* p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.NativeString* StringAssign(std.NativeString* p0, std.NativeString* p1);

    /// <summary>
    /// Win32 rules: p5 carries the buffer size in and the stored size out, and p3 receives the
    /// value's type. The result is 0 (ERROR_SUCCESS) or a Win32 error code, never a thrown
    /// exception.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int RegQueryValueExA(HKEY__* p0, sbyte* p1, uint* p2, uint* p3, byte* p4, uint* p5);
    
    /// <summary>
    /// On success the opened key is written through p4 and must later go to RegCloseKey. On failure
    /// the result is a nonzero Win32 error code.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int RegOpenKeyExA(HKEY__* p0, sbyte* p1, uint p2, uint p3, HKEY__** p4);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int RegCloseKey(HKEY__* p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.NativeString* StringAppend(std.NativeString* p0, sbyte* p1);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ulong StringFind(std.NativeString* p0, sbyte p1, ulong p2);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.NativeString* StringAssignRange(std.NativeString* p0, std.NativeString* p1, ulong p2, ulong p3);

    /// <summary>
    /// C atoi skips leading whitespace, reads an optional sign and the decimal digits that follow,
    /// stops at the first other character, and returns 0 when there are no digits. Text out of int
    /// range has no defined result.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int atoi(sbyte* p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.NativeString* StringAssign(std.NativeString* p0, sbyte* p1);
    
    [SuppressUnmanagedCodeSecurity]
    public static unsafe void StringPushBack(std.NativeString* p0, sbyte p1) {
        AppendChar((NativeBuffer*)p0, p1);
    }
    
    [SuppressUnmanagedCodeSecurity]
    public static unsafe ulong StringSize(std.NativeString* p0) {
        return GetLength((NativeBuffer*)p0);
    }
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void StringClear(std.NativeString* p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern float floorf(float p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return:  MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool StringEmpty(std.NativeString* p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.NativeString* StringAddAssign(std.NativeString* p0, sbyte* p1);
    
    /// <summary>
    /// Core Foundation's Create rule: the caller owns the mutable copy, and a capacity p1 of 0
    /// means no limit.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe __CFDictionary* CFDictionaryCreateMutableCopy(__CFAllocator* p0, long p1, __CFDictionary* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int SetWindowPlacement(HWND__* p0, tagWINDOWPLACEMENT* p1);
    
    /// <summary>
    /// May return null when Core Foundation can't give a direct pointer in encoding p1. Any pointer
    /// it returns is valid only while the string lives.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe sbyte* CFStringGetCStringPtr(__CFString* p0, uint p1);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe byte CFDictionaryContainsKey(__CFDictionary* p0, void* p1);
    
    /// <summary>
    /// Returns a CFComparisonResult as a long: -1, 0 or 1 for less, equal or greater. p2 holds the
    /// comparison option flags.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe long CFStringCompare(__CFString* p0, __CFString* p1, ulong p2);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe __CFArray* CFArrayCreateMutableCopy(__CFAllocator* p0, long p1, __CFArray* p2);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void CFArrayRemoveAllValues(__CFArray* p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe uint doWelcomeDialog(sbyte* p0, uint p1, sbyte* p2);
    
    /// <summary>
    /// Copy rule: the caller owns the returned path string and must release it; p1 picks the path
    /// style.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe __CFString* CFURLCopyFileSystemPath(__CFURL* p0, long p1);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe HICON__* LoadCursorA(HINSTANCE__* p0, sbyte* p1);
    
    [SuppressUnmanagedCodeSecurity]
    public static unsafe std.NativeString* StringErase(std.NativeString* p0, ulong p1, ulong p2) {
        return (std.NativeString*)EraseRange((NativeBuffer*)p0, p1, p2);
    }

    [SuppressUnmanagedCodeSecurity]
    public static unsafe ulong StringFindLast(std.NativeString* p0, sbyte p1, ulong p2) {
        return FindLast((NativeBuffer*)p0, p1, p2);
    }
    
    [SuppressUnmanagedCodeSecurity]
    public static unsafe std.NativeString* StringAppend(std.NativeString* p0, std.NativeString* p1) {
        return (std.NativeString*)AppendString((NativeBuffer*)p0, (NativeBuffer*)p1);
    }
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return:  MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool StringEquals(std.NativeString* p0, std.NativeString* p1);
    
    [SuppressUnmanagedCodeSecurity]
    public static unsafe sbyte* StringAt(std.NativeString* p0, ulong p1) {
        return CharAt((NativeBuffer*)p0, p1);
    }
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.NativeString* StringConcat(std.NativeString* p0, std.NativeString* p1, sbyte* p2);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void ThrowModuleLoadException(string p0, System.Exception p1);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void ThrowModuleLoadException(string p0);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void ThrowModuleLoadFailure();
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void ThrowCleanupException(System.Exception p0, System.Exception p1);
    
    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void RegisterModuleUninitializer(System.EventHandler p0);
    
    /// <summary>
    /// FixedAddressValueType keeps each of these statics at one address for the life of the domain,
    /// so native code that holds a pointer to one keeps reaching it.
    /// </summary>
    [FixedAddressValueType]
    internal static ModuleSupport.Progress.State ProgressStateA;
    
    [FixedAddressValueType]
    internal static bool ProgressFlag;
    
    [FixedAddressValueType]
    internal static ModuleSupport.Progress.State ProgressStateB;
    
    [FixedAddressValueType]
    internal static ModuleSupport.Progress.State ProgressStateC;
    
    /// <summary>
    /// DomainUnload flips this from 0 to 1 with Interlocked.Exchange, so its exit work runs once
    /// even when unload is raised twice or concurrently. ResetExitCallbackLatch sets it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int ExitCallbackLatch;
    
    /// <summary>
    /// DomainUnload skips its exit work while this is 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int ExitCallbackPending;
    
    [FixedAddressValueType]
    internal static ModuleSupport.Progress.State ProgressStateD;
    
    /// <summary>
    /// Counts AddLockReference calls not yet matched by ReleaseLock; when it reaches 0, ReleaseLock
    /// calls bxo.
    /// </summary>
    [FixedAddressValueType]
    internal static int StartupRefCount;
    
    /// <summary>
    /// Holds a GCHandle as a raw pointer. GetLockHandle turns it back into a handle, and
    /// AddLockReference clears it whenever it makes a new lock object.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* ModuleHandleValue;
    
    /// <summary>
    /// Strict less-than on the pointed-to ints; the first argument is ignored. For 3 and 3 it
    /// returns false, so equal keys count as equivalent in an ordering.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LessThan(std.NativeIntLess* a, int* _Left, int* _Right) {
        return *(int*)_Left < *(int*)_Right;
    }
    
    /// <summary>
    /// Reads the value holder's address as the int's address, so the int sits at the holder's
    /// start.
    /// </summary>
    internal static unsafe int* ValueAddress(std.NativeIntValue* _Val) {
        return (int*)_Val;
    }
    
    /// <summary>
    /// Steps with anm and returns the same iterator so calls can chain; IteratorDecrement does the
    /// same with anl.
    /// </summary>
    internal static unsafe std.l.const_iterator* IteratorIncrement(std.l.const_iterator* a) {
        anm((std.k.const_iterator*)a);
        return a;
    }
    
    internal static unsafe std.l.const_iterator* IteratorDecrement(std.l.const_iterator* a) {
        anl((std.k.const_iterator*)a);
        return a;
    }
    
    /// <summary>
    /// Returns the node's own address typed as a pointer to a node pointer, which is the address of
    /// the node's first pointer-sized field.
    /// </summary>
    internal static unsafe std.NativeTree._Node** NodeLeft(std.NativeTree._Node* _Pnode) {
        return (std.NativeTree._Node**)_Pnode;
    }
    
    /// <summary>
    /// Frees the single node; the allocator and count arguments go unused.
    /// </summary>
    internal static unsafe void DeallocateNode(std.NativeTreeAllocator* a, std.NativeTree._Node* _Ptr, ulong _Count) {
        delete((void*)_Ptr);
    }
    
    /// <summary>
    /// Codes 10 through 15 map to 1, 3, 9, 4, 7 and 8, chosen by mode - 10; every other code passes
    /// through unchanged. For example, 12 gives 9, while 5 stays 5 and 16 stays 16.
    /// </summary>
    internal static int displayPixelsMode(short mode) {
        int displayMode = mode;
        switch (mode - 10) {
            case 0:
                displayMode = 1;
                break;
            case 1:
                displayMode = 3;
                break;
            case 2:
                displayMode = 9;
                break;
            case 3:
                displayMode = 4;
                break;
            case 4:
                displayMode = 7;
                break;
            case 5:
                displayMode = 8;
                break;
        }
        return displayMode;
    }
    
    internal static unsafe int GetImageStatus(GFImage* a) {
        return 0;
    }
    
    /// <summary>
    /// The blitter's mode is its first int, so the enum is written there directly.
    /// InitializeBlitter does the same with BMNormal.
    /// </summary>
    internal static unsafe void SetBlitMode(LTBlitter* a, BlitMode bm) {
        *(int*)a = (int)bm;
    }
    
    /// <summary>
    /// Reads the start of the tile as its GFBuffer and calls asb on it. It then returns what asa
    /// gives for that buffer together with aqs of the tile.
    /// </summary>
    internal static unsafe int PrepareTileBuffer(GFImageTile* a) {
        GFBuffer* gFBufferPtr = (GFBuffer*)a;
        asb(gFBufferPtr);
        return asa(gFBufferPtr, aqs(a));
    }
    
    /// <summary>
    /// Gives aro a null blitter for this tile.
    /// </summary>
    internal static unsafe void ResetTileBlitter(GFImageTile* a) {
        aro(a, (LTBlitter*)null);
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsTileReady(GFImageTile* a) {
        return true;
    }
    
    internal static unsafe LTBlitter* InitializeBlitter(LTBlitter* a) {
        *(int*)a = (int)BlitMode.BMNormal;
        return a;
    }
    
    /// <summary>
    /// Loads the module at the wide-character path with LoadLibraryW, which returns null when
    /// loading fails. Each successful load adds a reference that FreeLibrary must later drop.
    /// </summary>
    internal static unsafe HINSTANCE__* IsolationAwarePrivatezlybNQyVOeNelJ(char* s) {
        return LoadLibraryW(s);
    }
    
    /// <summary>
    /// Seeds the C generator with the current time in seconds and stores ata(1, 500) as the
    /// parameter. The offset is (G - C) * num % (B - C) - C + R, where G, B, R and C are
    /// gGValueSkew, gBValueSkew, gRValueSkew and gCopyBufferSize. With G - C = 7, B - C = 10, C =
    /// 2, R = 5 and num 3: 21 % 10 = 1, and 1 - 2 + 5 = 4. C# % keeps the dividend's sign, and B
    /// must differ from C.
    /// </summary>
    internal static unsafe void CreateValidationParam(int* param, int* offset) {
        srand((uint)_time64((long*)null));
        int num = ata(1, 500);
        *(int*)param = num;
        *(int*)offset = (gGValueSkew - gCopyBufferSize) * num % (gBValueSkew - gCopyBufferSize) - gCopyBufferSize + gRValueSkew;
    }
    
    /// <summary>
    /// Removes the offset by subtraction: 104 with offset 4 gives back 100.
    /// </summary>
    internal static int DecodeValidationValue(int value, int offset) {
        int num = value - offset;
        return num;
    }
    
    /// <summary>
    /// Decides on the result code first, then on the parameter. A code of 10000 gives 1. A negative
    /// code other than -4 gives 1 for -83 or -13 and 0 for anything else. A code of 0 or more, or
    /// -4, switches on param - 2: param 2 gives 1; params 3 to 8, 13, 15 and 16 give 2; params 9 to
    /// 12 and 14 give 0; any other param falls through to 0.
    /// </summary>
    internal static int InterpretValidationResult(int nalpeironResult, int param) {
        int num = 0;
        if (nalpeironResult == 10000) {
            return 1;
        }
        if (nalpeironResult < 0 && nalpeironResult != -4) {
            if (nalpeironResult == -83 || nalpeironResult == -13) {
                return 1;
            }
        }
        else {
            switch (param - 2) {
                case 0:
                    return 1;
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 11:
                case 13:
                case 14:
                    return 2;
                case 7:
                case 8:
                case 9:
                case 10:
                case 12:
                    return 0;
            }
        }
        return num;
    }
    
    /// <summary>
    /// Allocates 824 bytes and has ati build the filter in them. A null allocation returns null
    /// without calling ati. The constructed flag stays false only if ati throws, and then the
    /// finally frees the memory before the exception moves on.
    /// </summary>
    internal static unsafe Plugin* AllocatePlugin() {
        GFFilter* ptr = (GFFilter*)@new(824ul);
        bool constructed = false;
        GFFilter* result;
        try {
            if (ptr != null) {
                result = (GFFilter*)ati(ptr);
                constructed = true;
                return (Plugin*)result;
            }
            result = (GFFilter*)null;
            constructed = true;
        }
        finally {
            if (!constructed) {
                delete(ptr);
            }
        }
        return (Plugin*)result;
    }
    
    /// <summary>
    /// Makes the dialog's handle slot and opens the model on the document the host handed in.
    /// </summary>
    internal static unsafe void FilterPrepare(GFFilter* a) {
        // The slot starts with an empty handle that RunScaleDialog only retargets, so this must
        // run before FilterStart. It is also why FilterFinish finds a null target when no dialog
        // was made.
        AllocGcHandle((NativeGcRefString*)&a->dialog);
        // The document's pixels become inches in the model: 3000 by 2000 pixels at 300 ppi opens
        // at 10 by about 6.67 inches.
        OpenModel(&a->model, a->documentWidth, a->documentHeight, a->documentResolution);
    }
    
    /// <summary>
    /// Without a licence the start reports the refusal and leaves the document as it was.
    /// </summary>
    internal static unsafe void FilterStart(GFFilter* a) {
        // A refusal reports error 1 with no description and leaves the model, the slot and the
        // pixels untouched.
        if (!IsLicensed()) {
            ReportError(1, null);
            return;
        }
        RunScaleDialog(a);
    }
    
    /// <summary>
    /// Shows the resize dialog on the document, held by the filter's slot. OK hands the chosen
    /// size in pixels and the resolution back to the document, and the model keeps the panes' values;
    /// Cancel leaves both as they were.
    /// </summary>
    internal static unsafe void RunScaleDialog(GFFilter* a) {
        // The Bitmap constructor that takes a scan0 pointer reads the host's buffer in place, 4
        // bytes per pixel per row. The buffer must therefore stay valid while the dialog is open.
        System.Drawing.Bitmap image = new System.Drawing.Bitmap(a->documentWidth, a->documentHeight, a->documentWidth * 4, System.Drawing.Imaging.PixelFormat.Format32bppRgb, (IntPtr)a->pixels);
        // A struct copy of the model, taken before the dialog can edit it through its pointer, so
        // Cancel restores every field, effect settings included.
        GFModel opened = a->model;
        // The dialog receives the model's address, so its edits land in the filter directly.
        SetGcHandleTarget(&a->dialog, new ScaleDialogWin(&a->model, image));
        if (GetGcHandleTarget(&a->dialog).ShowDialog() == DialogResult.OK) {
            // Width and height are read back in pixels at the model's resolution and rounded to
            // whole pixels: 5 inches at 300 ppi gives 1500.
            a->documentWidth = (int)Math.Round(GetModelWidth(&a->model, DimUnits.GFDimPIXELS));
            a->documentHeight = (int)Math.Round(GetModelHeight(&a->model, DimUnits.GFDimPIXELS));
            a->documentResolution = a->model.resolution;
        }
        else {
            // Cancel hands back the values the dialog opened with.
            a->model = opened;
        }
    }
    
    /// <summary>
    /// Closes the dialog, if the start made one, and frees its slot.
    /// </summary>
    internal static unsafe void FilterFinish(GFFilter* a) {
        // The target is null when FilterStart refused the licence or never ran, and the
        // null-conditional then skips Dispose. Either way the slot is then freed and zeroed.
        GetGcHandleTarget(&a->dialog)?.Dispose();
        FreeGcHandle(&a->dialog);
    }
    
    /// <summary>
    /// Calls bpk(true) and reports 0.
    /// </summary>
    internal static unsafe int FilterActivate(GFFilter* a) {
        bpk(true);
        return 0;
    }
    
    /// <summary>
    /// Reads the slot's eight bytes back as a GCHandle, frees the handle and zeroes the slot. The
    /// slot must hold a live handle, because converting a zeroed slot throws, so each handle is
    /// freed only once. The other FreeGcHandle overloads follow the same steps for their slot
    /// types.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(NativeGcHandle* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(long*)a = 0L;
    }
    
    /// <summary>
    /// Each of the nineteen RegisterExitHandler methods registers one native function with
    /// _atexit_m to run at exit; the function each one registers is the only difference between
    /// them.
    /// </summary>
    internal static unsafe void RegisterExitHandler1() {
        _atexit_m((delegate*<void>)(&auj));
    }
    
    internal static unsafe void RegisterExitHandler2() {
        _atexit_m((delegate*<void>)(&aul));
    }
    
    internal static unsafe void RegisterExitHandler3() {
        _atexit_m((delegate*<void>)(&aun));
    }
    
    internal static unsafe void RegisterExitHandler4() {
        _atexit_m((delegate*<void>)(&aup));
    }
    
    internal static unsafe void RegisterExitHandler5() {
        _atexit_m((delegate*<void>)(&aur));
    }
    
    internal static unsafe void RegisterExitHandler6() {
        _atexit_m((delegate*<void>)(&aut));
    }
    
    internal static unsafe void RegisterExitHandler7() {
        _atexit_m((delegate*<void>)(&auv));
    }
    
    internal static unsafe void RegisterExitHandler8() {
        _atexit_m((delegate*<void>)(&aux));
    }
    
    internal static unsafe void RegisterExitHandler9() {
        _atexit_m((delegate*<void>)(&auz));
    }
    
    internal static unsafe void RegisterExitHandler10() {
        _atexit_m((delegate*<void>)(&avb));
    }
    
    internal static unsafe void RegisterExitHandler11() {
        _atexit_m((delegate*<void>)(&avd));
    }
    
    internal static unsafe void RegisterExitHandler12() {
        _atexit_m((delegate*<void>)(&avf));
    }
    
    internal static unsafe void RegisterExitHandler13() {
        _atexit_m((delegate*<void>)(&avh));
    }
    
    internal static unsafe void RegisterExitHandler14() {
        _atexit_m((delegate*<void>)(&avj));
    }
    
    internal static unsafe void RegisterExitHandler15() {
        _atexit_m((delegate*<void>)(&avl));
    }
    
    internal static unsafe void RegisterExitHandler16() {
        _atexit_m((delegate*<void>)(&avn));
    }
    
    internal static unsafe void RegisterExitHandler17() {
        _atexit_m((delegate*<void>)(&avp));
    }
    
    internal static unsafe void RegisterExitHandler18() {
        _atexit_m((delegate*<void>)(&avr));
    }
    
    internal static unsafe void RegisterExitHandler19() {
        _atexit_m((delegate*<void>)(&avt));
    }
    
    internal static unsafe void DialogInit(PIDialog* a) {
    }
    
    internal static unsafe void DialogItemHit(PIDialog* a, int longParam) {
    }
    
    internal static unsafe void DialogMessage(PIDialog* a, uint wMsg, ulong wParam, long lParam) {
    }
    
    /// <summary>
    /// Frees the object whose address is stored in the first eight bytes of a, not a itself; the
    /// other FreeContainerProxy overloads do the same.
    /// </summary>
    internal static unsafe void FreeContainerProxy(std.ek* a) {
        delete((void*)(*(long*)a));
    }
    
    /// <summary>
    /// Releases the suites through PIUSuitesRelease, whatever plug-in pointer is passed.
    /// </summary>
    internal static unsafe void ReleasePlugin(Plugin* a) {
        PIUSuitesRelease();
    }
    
    internal static unsafe void FreeContainerProxy(std.eu* a) {
        delete((void*)(*(long*)a));
    }
    
    /// <summary>
    /// Swaps two bytes in place; when both pointers are the same address nothing is written.
    /// </summary>
    internal static unsafe void SwapChars(sbyte* _Left, sbyte* _Right) {
        if (_Left != _Right) {
            sbyte b = *_Left;
            *_Left = *_Right;
            *_Right = b;
        }
    }
    
    /// <summary>
    /// A normal GCHandle keeps the button alive and lets native memory hold it as a raw pointer
    /// until the matching FreeGcHandle. The other typed AllocGcHandle overloads do the same for
    /// their controls.
    /// </summary>
    internal static unsafe GcHandleOwner* AllocGcHandle(GcHandleOwner* a, Button t) {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(IntPtr*)a = handle;
        return a;
    }
    
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(GcHandleOwner* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(long*)a = 0L;
    }
    
    internal static unsafe GcHandleSlot* AllocGcHandle(GcHandleSlot* a, CheckBox t) {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(IntPtr*)a = handle;
        return a;
    }
    
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(GcHandleSlot* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(long*)a = 0L;
    }
    
    internal static unsafe NativeGcRefComboBox* AllocGcHandle(NativeGcRefComboBox* a, ComboBox t) {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(IntPtr*)a = handle;
        return a;
    }
    
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(NativeGcRefComboBox* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(long*)a = 0L;
    }
    
    internal static unsafe NativeGcRefLabel* AllocGcHandle(NativeGcRefLabel* a, Label t) {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(IntPtr*)a = handle;
        return a;
    }
    
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(NativeGcRefLabel* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(long*)a = 0L;
    }
    
    internal static unsafe NativeGcRefPopUpButton* AllocGcHandle(NativeGcRefPopUpButton* a, BridaTixPopUpButton t) {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(IntPtr*)a = handle;
        return a;
    }
    
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(NativeGcRefPopUpButton* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(long*)a = 0L;
    }
    
    internal static unsafe NativeGcRefScrollBar* AllocGcHandle(NativeGcRefScrollBar* a, ScrollBar t) {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(IntPtr*)a = handle;
        return a;
    }
    
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(NativeGcRefScrollBar* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(long*)a = 0L;
    }
    
    /// <summary>
    /// Reads the handle back from the slot and casts its target. The cast throws if the target is
    /// another type, and a freed, zeroed slot throws at the GCHandle conversion.
    /// </summary>
    internal static unsafe ScrollBar GetGcHandleTarget(NativeGcRefScrollBar* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        return (ScrollBar)handle.Target;
    }
    
    internal static unsafe NativeGcRefTextBox* AllocGcHandle(NativeGcRefTextBox* a, TextBox t) {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(IntPtr*)a = handle;
        return a;
    }
    
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(NativeGcRefTextBox* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(long*)a = 0L;
    }
    
    internal static unsafe NativeGcRefSlider* AllocGcHandle(NativeGcRefSlider* a, BridaTixSlider t) {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(IntPtr*)a = handle;
        return a;
    }
    
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(NativeGcRefSlider* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(long*)a = 0L;
    }
    
    internal static unsafe int DialogBaseHandleMessage(DialogBase* a, int message, int longParam, double doubleParam) {
        return 0;
    }
    
    internal static unsafe void DialogBaseSetup(DialogBase* a) {
    }
    
    internal static unsafe void DialogBaseCleanup(DialogBase* a) {
    }
    
    /// <summary>
    /// Forwards to ShowErrorBox, so the box is modal and blocks until closed. desc may be null, as
    /// FilterStart passes it.
    /// </summary>
    internal static unsafe void ReportError(int err, sbyte* desc) {
        ShowErrorBox(err, desc);
    }
    
    /// <summary>
    /// Reads the start of the dialog as its DialogBase and runs the base cleanup on it.
    /// </summary>
    internal static unsafe void CleanupDialog(ScaleDialog* a) {
        DialogBaseCleanup((DialogBase*)a);
    }
    
    /// <summary>
    /// Tests bdo(a) against the key's bits, so a mask of several keys is true when any one of them
    /// is down. The PreviewView overload does the same with blw.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsModifierDown(ScaleDialog* a, GFModifierKey key) {
        return (bdo(a) & (int)key) != 0;
    }
    
    /// <summary>
    /// Nests filter strings 1108, 4142 and 4121 under CommonApplicationData and opens the result.
    /// Unlike OpenVideo, it does not create the folder first.
    /// </summary>
    internal static unsafe void OpenHelpDocument(ScaleDialog* a) {
        string[] array = new string[3];
        array[0] = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        array[1] = new string(GetFilterString(1108));
        array[2] = new string(GetFilterString(4142));
        string text = Path.Combine(array);
        string[] array2 = new string[2];
        array2[0] = text;
        array2[1] = new string(GetFilterString(4121));
        text = Path.Combine(array2);
        LaunchPath(text);
    }
    
    /// <summary>
    /// Opens the link in filter string 1254; OpenSecondWebPage and OpenThirdWebPage use strings
    /// 1255 and 1271.
    /// </summary>
    internal static unsafe void OpenFirstWebPage(ScaleDialog* a) {
        LaunchUrl(GetFilterString(1254));
    }
    
    internal static unsafe void OpenSecondWebPage(ScaleDialog* a) {
        LaunchUrl(GetFilterString(1255));
    }
    
    /// <summary>
    /// The folder from strings 1108 and 4142 under CommonApplicationData is created first, even for
    /// links; the call is a no-op when it already exists. Only a video name beginning with "http:"
    /// is opened as it stands; any other name is joined to that folder.
    /// </summary>
    internal static unsafe void OpenVideo(ScaleDialog* a, int videoFileNameString) {
        string[] array = new string[3];
        array[0] = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        array[1] = new string(GetFilterString(1108));
        array[2] = new string(GetFilterString(4142));
        string text = Path.Combine(array);
        Directory.CreateDirectory(text);
        string video = new string(GetFilterString(videoFileNameString));
        if (video.StartsWith("http:")) {
            LaunchPath(video);
        }
        else {
            string[] array3 = new string[2];
            array3[0] = text;
            array3[1] = video;
            text = Path.Combine(array3);
            LaunchPath(text);
        }
    }
    
    /// <summary>
    /// Each PlayVideo method passes its own string number to OpenVideo, and that number is its only
    /// difference.
    /// </summary>
    internal static unsafe void PlayVideo1(ScaleDialog* a) {
        OpenVideo(a, 1268);
    }
    
    internal static unsafe void PlayVideo2(ScaleDialog* a) {
        OpenVideo(a, 1256);
    }
    
    internal static unsafe void PlayVideo3(ScaleDialog* a) {
        OpenVideo(a, 4129);
    }
    
    internal static unsafe void PlayVideo4(ScaleDialog* a) {
        OpenVideo(a, 4130);
    }
    
    internal static unsafe void PlayVideo5(ScaleDialog* a) {
        OpenVideo(a, 4131);
    }
    
    internal static unsafe void PlayVideo6(ScaleDialog* a) {
        OpenVideo(a, 4132);
    }
    
    internal static unsafe void PlayVideo7(ScaleDialog* a) {
        OpenVideo(a, 4133);
    }
    
    internal static unsafe void PlayVideo8(ScaleDialog* a) {
        OpenVideo(a, 4134);
    }
    
    internal static unsafe void PlayVideo9(ScaleDialog* a) {
        OpenVideo(a, 4135);
    }
    
    internal static unsafe void PlayVideo10(ScaleDialog* a) {
        OpenVideo(a, 4136);
    }
    
    internal static unsafe void PlayVideo11(ScaleDialog* a) {
        OpenVideo(a, 4137);
    }
    
    internal static unsafe void PlayVideo12(ScaleDialog* a) {
        OpenVideo(a, 4138);
    }
    
    internal static unsafe void PlayVideo13(ScaleDialog* a) {
        OpenVideo(a, 4139);
    }
    
    internal static unsafe void PlayVideo14(ScaleDialog* a) {
        OpenVideo(a, 4140);
    }
    
    internal static unsafe void PlayVideo15(ScaleDialog* a) {
        OpenVideo(a, 4141);
    }
    
    internal static unsafe void OpenThirdWebPage(ScaleDialog* a) {
        LaunchUrl(GetFilterString(1271));
    }
    
    internal static unsafe NativeGcHandleSlot* AllocGcHandle(NativeGcHandleSlot* a, PreviewViewWin t) {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(IntPtr*)a = handle;
        return a;
    }
    
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(NativeGcHandleSlot* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(long*)a = 0L;
    }
    
    internal static unsafe NativeGcHandleBox* AllocGcHandle(NativeGcHandleBox* a, NavViewWin t) {
        IntPtr handle = (IntPtr)GCHandle.Alloc(t);
        *(IntPtr*)a = handle;
        return a;
    }
    
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(NativeGcHandleBox* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(long*)a = 0L;
    }
    
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(dk* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(long*)a = 0L;
    }
    
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(NativeGcRefScaleDialog* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(long*)a = 0L;
    }
    
    /// <summary>
    /// Retargets a handle made by AllocGcHandle(NativeGcRefString*) without freeing it, so the slot
    /// can go from empty to holding the dialog. A new target drops the old one from the handle
    /// without disposing it.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe NativeGcRefScaleDialog* SetGcHandleTarget(NativeGcRefScaleDialog* a, ScaleDialogWin t) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = t;
        return a;
    }
    
    /// <summary>
    /// Returns null while the slot's handle has no target yet.
    /// </summary>
    internal static unsafe ScaleDialogWin GetGcHandleTarget(NativeGcRefScaleDialog* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        return (ScaleDialogWin)handle.Target;
    }
    
    /// <summary>
    /// These scale-dialog handlers answer with a fixed value whatever the message: 1 here, and 0
    /// for the ignore, skip and refresh handlers.
    /// </summary>
    internal static unsafe int AcceptScaleMessage(ScaleDialogController* a, int message, int longParam, double doubleParam) {
        return 1;
    }
    
    internal static unsafe int IgnoreScaleMessage(ScaleDialogController* a, int message, int longParam, double doubleParam) {
        return 0;
    }
    
    internal static unsafe int SkipScaleMessage(ScaleDialogController* a, int message, int longParam, double doubleParam) {
        return 0;
    }
    
    /// <summary>
    /// Calls axr before answering 0.
    /// </summary>
    internal static unsafe int RefreshOnScaleMessage(ScaleDialogController* a, int message, int longParam, double doubleParam) {
        axr();
        return 0;
    }
    
    /// <summary>
    /// Same derivation as CreateValidationParam, except that the parameter comes from bkg(1, 500).
    /// </summary>
    internal static unsafe void CreateScaleValidationParam(int* param, int* offset) {
        srand((uint)_time64((long*)null));
        int num = bkg(1, 500);
        *(int*)param = num;
        *(int*)offset = (gGValueSkew - gCopyBufferSize) * num % (gBValueSkew - gCopyBufferSize) - gCopyBufferSize + gRValueSkew;
    }
    
    /// <summary>
    /// Removes the offset by subtraction: 50 with offset -3 gives 53.
    /// </summary>
    internal static int DecodeScaleValidationValue(int value, int offset) {
        int num = value - offset;
        return num;
    }
    
    /// <summary>
    /// Same decision as InterpretValidationResult. For example, code 5 with param 15 gives 2, and
    /// code -7 gives 0 whatever the parameter.
    /// </summary>
    internal static int InterpretScaleValidationResult(int nalpeironResult, int param) {
        int num = 0;
        if (nalpeironResult == 10000) {
            return 1;
        }
        if (nalpeironResult < 0 && nalpeironResult != -4) {
            if (nalpeironResult == -83 || nalpeironResult == -13) {
                return 1;
            }
        }
        else {
            switch (param - 2) {
                case 0:
                    return 1;
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 11:
                case 13:
                case 14:
                    return 2;
                case 7:
                case 8:
                case 9:
                case 10:
                case 12:
                    return 0;
            }
        }
        return num;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsModifierDown(PreviewView* a, GFModifierKey key) {
        return (blw(a) & (int)key) != 0;
    }
    
    /// <summary>
    /// Sets the exact-above-window-size quality through bne, then calls bmc with false.
    /// </summary>
    internal static unsafe void SetPreviewExactQuality(PreviewView* a) {
        bne(a, ImageQuality.GFImageQualityExactAboveWindowSize);
        bmc(a, false);
    }
    
    internal static unsafe float GetPreviewScale(PreviewView* a) {
        return 1f;
    }
    
    /// <summary>
    /// A press in the navigator starts a drag and centres the preview on that point of the document.
    /// </summary>
    internal static unsafe void NavMouseDown(NavView* a, VPoint* ptMouse) {
        // Tracking is set first because NavMouseMove ignores moves while it is off; that way the
        // press itself already centres the preview.
        a->tracking = true;
        NavMouseMove(a, ptMouse);
    }
    
    /// <summary>
    /// While the button is held the preview's centre follows the mouse, kept inside the document.
    /// </summary>
    internal static unsafe void NavMouseMove(NavView* a, VPoint* ptMouse) {
        if (a->tracking) {
            // Turns the mouse point into document coordinates: subtract the view's origin, divide
            // by its scale, then clamp to 0..documentWidth. With left 10, scale 0.25 and mouse x
            // 60 the centre is 200; a point left of the view clamps to 0.
            a->centerX = Math.Max(0f, Math.Min(a->documentWidth, (ptMouse->x - a->left) / a->scale));
            a->centerY = Math.Max(0f, Math.Min(a->documentHeight, (ptMouse->y - a->top) / a->scale));
        }
    }
    
    internal static unsafe void NavMouseUp(NavView* a, VPoint* ptMouse) {
        // Ends the drag, so later moves no longer pan.
        a->tracking = false;
    }
    
    /// <summary>
    /// Takes whole inches only. The stored width stays in inches, and with proportions constrained
    /// the height follows.
    /// </summary>
    internal static unsafe void SetModelWidthInches(GFModel* a, int value) {
        SetModelWidth(a, value, DimUnits.GFDimINCHES);
    }
    
    internal static unsafe int GetModelWidthInches(GFModel* a) {
        // Rounds to the nearest inch by adding 0.5 and truncating: 7.6 gives 8 and 7.4 gives 7.
        return (int)((float)GetModelWidth(a, DimUnits.GFDimINCHES) + 0.5);
    }
    
    internal static unsafe void SetModelHeightInches(GFModel* a, int value) {
        SetModelHeight(a, value, DimUnits.GFDimINCHES);
    }
    
    internal static unsafe int GetModelHeightInches(GFModel* a) {
        return (int)((float)GetModelHeight(a, DimUnits.GFDimINCHES) + 0.5);
    }
    
    /// <summary>
    /// Records only the unit the pane shows. The stored sides stay in inches, so switching units
    /// never changes the size.
    /// </summary>
    internal static unsafe void SetWidthUnits(GFModel* a, DimUnits units) {
        a->widthUnits = units;
    }
    
    internal static unsafe void SetHeightUnits(GFModel* a, DimUnits units) {
        a->heightUnits = units;
    }
    
    internal static unsafe void SetResolutionUnits(GFModel* a, ResUnits units) {
        a->resolutionUnits = units;
    }
    
    /// <summary>
    /// Inches in one unit. Percent is of the side the document opened with; pixels are at the
    /// model's resolution.
    /// </summary>
    internal static unsafe double InchesPerUnit(GFModel* a, DimUnits units, double original) {
        // At 300 ppi a pixel is 1/300 inch, so 600 pixels are 2 inches. For a side that opened at
        // 10 inches, 1 percent is 0.1 inch, so 50 percent is 5 inches. Inches, and any unit not
        // listed, take the 1.0 default.
        switch (units) {
            case DimUnits.GFDimPIXELS:
                return 1.0 / a->resolution;
            case DimUnits.GFDimPERCENT:
                return original / 100.0;
            case DimUnits.GFDimMM:
                return 1.0 / 25.4;
            case DimUnits.GFDimCM:
                return 1.0 / 2.54;
            case DimUnits.GFDimPOINTS:
                return 1.0 / 72.0;
            case DimUnits.GFDimPICAS:
                return 1.0 / 6.0;
        }
        return 1.0;
    }
    
    /// <summary>
    /// Sets one side in inches. With proportions constrained the other side keeps its ratio to it.
    /// </summary>
    internal static unsafe void SetModelSide(GFModel* a, double* side, double* other, double inches) {
        // The other side is scaled by new over old before the side is overwritten, so the ratio
        // uses the old value: width 10, height 8 and a new width of 5 give height 4. The current
        // side must be nonzero for that ratio.
        if (a->constrainProportions) {
            *other *= inches / *side;
        }
        *side = inches;
    }
    
    internal static unsafe double GetModelResolution(GFModel* a, ResUnits units) {
        // Per centimetre is per inch divided by 2.54, so 254 ppi reads as 100.
        return units == ResUnits.GFResPIXELSPERCM ? a->resolution / 2.54 : a->resolution;
    }
    
    /// <summary>
    /// The document size in inches stays, so the size in pixels follows the resolution.
    /// </summary>
    internal static unsafe void SetModelResolution(GFModel* a, double value, ResUnits units) {
        // The reverse conversion: a value of 100 per centimetre stores 254 ppi.
        a->resolution = units == ResUnits.GFResPIXELSPERCM ? value * 2.54 : value;
    }
    
    /// <summary>
    /// Restores size and resolution only; units, effect settings and tiling settings keep their
    /// values.
    /// </summary>
    internal static unsafe void ResetModel(GFModel* a) {
        a->width = a->originalWidth;
        a->height = a->originalHeight;
        a->resolution = a->originalResolution;
    }
    
    /// <summary>
    /// Opens the model on a document: its size and resolution become both the original and the
    /// current values, shown in inches.
    /// </summary>
    internal static unsafe void OpenModel(GFModel* a, int widthPixels, int heightPixels, double resolution) {
        // The originals go in first because ResetModel copies them into the current values; 3000
        // pixels at 300 ppi opens at 10 inches. The resolution must be nonzero.
        a->originalWidth = widthPixels / resolution;
        a->originalHeight = heightPixels / resolution;
        a->originalResolution = resolution;
        ResetModel(a);
        SetWidthUnits(a, DimUnits.GFDimINCHES);
        SetHeightUnits(a, DimUnits.GFDimINCHES);
        ResetSharpening(a);
        ResetFilmGrain(a);
        ResetTexture(a);
        ResetGalleryWrap(a);
        // Tiling resets last because SetTileCount reads the size and resolution that ResetModel
        // has just set.
        ResetTiling(a);
    }
    
    /// <summary>
    /// The effect panes' defaults: each effect off, its sliders where the pane's sliders start, in
    /// the middle of 0-10.
    /// </summary>
    internal static unsafe void ResetSharpening(GFModel* a) {
        a->sharpeningEnabled = false;
        a->sharpeningAmount = a->sharpeningRadius = a->sharpeningThreshold = 5;
    }
    
    internal static unsafe void ResetFilmGrain(GFModel* a) {
        a->filmGrainEnabled = false;
        a->filmGrainStrength = 5;
    }
    
    internal static unsafe void ResetTexture(GFModel* a) {
        a->textureType = 0;
        a->textureBias = a->textureThreshold = 5;
    }
    
    /// <summary>
    /// Gallery wrap off, with a thickness of zero measured in pixels and method 0.
    /// </summary>
    internal static unsafe void ResetGalleryWrap(GFModel* a) {
        a->galleryWrapEnabled = false;
        a->galleryWrapThickness = 0;
        a->galleryWrapUnits = DimUnits.GFDimPIXELS;
        a->galleryWrapMethod = 0;
    }
    
    /// <summary>
    /// Tiling off; one tile is the whole document, with no overlap.
    /// </summary>
    internal static unsafe void ResetTiling(GFModel* a) {
        a->tilingEnabled = false;
        a->tileWidth = a->tileHeight = 100;
        a->tileWidthUnits = a->tileHeightUnits = DimUnits.GFDimPERCENT;
        a->tileOverlap = 0;
        a->tileOverlapUnits = DimUnits.GFDimPIXELS;
        // Counted from the new settings: a 100 percent tile with 0 overlap gives TilesAlong(side,
        // side, 0) = 1 each way, so the count is 1.
        SetTileCount(a);
    }
    
    /// <summary>
    /// The tiles the document takes at its new size: across and down, the first tile covers a tile
    /// and each next one a tile less the overlap, in whole pixels; percent is of the side tiled.
    /// A tile no larger than its overlap never gets across, so there are none.
    /// </summary>
    internal static unsafe void SetTileCount(GFModel* a) {
        // Each side is rounded to whole pixels before counting. For 3000 by 2000 pixels,
        // 1000-pixel tiles and 100 pixels of overlap: across is ceil(2900 / 900) = 4 and down is
        // ceil(1900 / 900) = 3, so 12 tiles. The overlap is converted against each side
        // separately, so a percent overlap differs across and down.
        double across = TilesAlong(Math.Round(GetModelWidth(a, DimUnits.GFDimPIXELS)), TilePixels(a, a->tileWidth, a->tileWidthUnits, a->width), TilePixels(a, a->tileOverlap, a->tileOverlapUnits, a->width));
        double down = TilesAlong(Math.Round(GetModelHeight(a, DimUnits.GFDimPIXELS)), TilePixels(a, a->tileHeight, a->tileHeightUnits, a->height), TilePixels(a, a->tileOverlap, a->tileOverlapUnits, a->height));
        // The product is truncated to int; both factors are already whole numbers.
        a->tileCount = (int)(across * down);
    }
    
    internal static unsafe double TilePixels(GFModel* a, double value, DimUnits units, double side) {
        // Converts the value to inches, then to pixels at the model's resolution, and rounds. 2
        // inches at 300 ppi is 600, 50 percent of a 10-inch side at 300 ppi is 1500, and pixel
        // values come back as they went in.
        return Math.Round(value * InchesPerUnit(a, units, side) * a->resolution);
    }
    
    internal static double TilesAlong(double side, double tile, double overlap) {
        // There is at least one tile whenever a tile is larger than its overlap, even when the
        // side is shorter than a tile or zero. A side of 3000 with 1000-pixel tiles and no overlap
        // gives 3.
        return tile <= overlap ? 0 : Math.Max(1, Math.Ceiling((side - overlap) / (tile - overlap)));
    }
    
    internal static unsafe void CleanupDialog(ScalePrefsDialog* a) {
        DialogBaseCleanup((DialogBase*)a);
    }
    
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(fl* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(long*)a = 0L;
    }
    
    internal static unsafe void CleanupDialog(ScaleExpressDialog* a) {
        DialogBaseCleanup((DialogBase*)a);
    }
    
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(NativeGcRefExpressDialog* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(long*)a = 0L;
    }
    
    [DebuggerStepThrough]
    internal static unsafe NativeGcRefExpressDialog* SetGcHandleTarget(NativeGcRefExpressDialog* a, ExpressDialogWin t) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = t;
        return a;
    }
    
    internal static unsafe ExpressDialogWin GetGcHandleTarget(NativeGcRefExpressDialog* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        return (ExpressDialogWin)handle.Target;
    }
    
    internal static unsafe int AcceptExpressMessage(ScaleExpressDialogController* a, int message, int longParam, double doubleParam) {
        return 1;
    }
    
    /// <summary>
    /// The express dialog's start, which the native ScaleExpressDialog calls: without a licence it
    /// reports the refusal and returns 1, as for Cancel.
    /// </summary>
    internal static unsafe int DoExpressDialog(ScaleExpressDialog* a) {
        if (!IsLicensed()) {
            ReportError(1, null);
            return 1;
        }
        return RunExpressDialog(a);
    }
    
    /// <summary>
    /// Returns 0 when the user confirms with OK, the new size left in the model, and 1 for any
    /// other close, the model reset to the size it opened with. The slot holds the dialog while
    /// it is open.
    /// </summary>
    internal static unsafe int RunExpressDialog(ScaleExpressDialog* a) {
        // This slot is made and freed within the call, unlike the scale dialog's slot, which lives
        // from FilterPrepare to FilterFinish.
        AllocGcHandle((NativeGcRefString*)&a->dialog);
        SetGcHandleTarget(&a->dialog, new ExpressDialogWin(&a->model));
        // Any close other than OK, including the window's close box, counts as 1.
        int result = (GetGcHandleTarget(&a->dialog).ShowDialog() != DialogResult.OK) ? 1 : 0;
        if (result != 0) {
            // Resets only size and resolution; other model edits made in the dialog stay.
            ResetModel(&a->model);
        }
        // Disposed while the slot still holds the dialog, since the target can't be reached after
        // FreeGcHandle.
        GetGcHandleTarget(&a->dialog).Dispose();
        FreeGcHandle(&a->dialog);
        return result;
    }
    
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(fp* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(long*)a = 0L;
    }
    
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(fq* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(long*)a = 0L;
    }
    
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(fs* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(long*)a = 0L;
    }
    
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(fr* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(long*)a = 0L;
    }
    
    /// <summary>
    /// A null spec returns the fixed nonzero code 1346458189. Otherwise the stream stored in the
    /// spec's first eight bytes is closed and the field zeroed, so a second close finds 0 and
    /// returns 0.
    /// </summary>
    internal static unsafe int CloseFileSpec(GFFileSpec* fileSpec) {
        if (fileSpec == null) {
            return 1346458189;
        }
        ulong stream = (ulong)(*(long*)fileSpec);
        if (stream != 0uL) {
            fclose((_iobuf*)stream);
            *(long*)fileSpec = 0L;
        }
        return 0;
    }
    
    /// <summary>
    /// Reads a 16.16 fixed-point number: the factor is 1/65536, so 98304 becomes 1.5 and 65536
    /// becomes 1.
    /// </summary>
    internal static double FixedToDouble(int theFixed) {
        return (double)theFixed * 1.52587890625E-05;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NearlyEqual(double d1, double d2, double tolerance) {
        // The tolerance is inclusive, so 2.0 and 2.5 with tolerance 0.5 count as equal. A NaN on
        // either side makes the difference NaN and the result false.
        return tolerance >= Math.Abs(d1 - d2);
    }
    
    internal static float NextZoomLevel(float curMag, float minMag, float maxMag, ZoomDirection direction) {
        float level = 0f;
        float clamped;
        // Zooming out goes to the next tenth below curMag. At 0.55, 5.5 + 0.99999 truncates to 6,
        // giving 0.5; at exactly 0.5 the result is 0.4. A level at or below minMag becomes minMag,
        // and a direction other than in or out returns 0.
        if (direction != ZoomDirection.ZoomDirectionIn) {
            if (direction == ZoomDirection.ZoomDirectionOut) {
                float tenths = curMag * 10f;
                level = (float)(((float)(int)(tenths + 0.99999) - 1.0) / 10.0);
                if ((double)level > (double)minMag) {
                    clamped = level;
                }
                else {
                    clamped = minMag;
                }
                level = clamped;
            }
        }
        else {
            // Zooming in counts tenths down from maxMag. With maxMag 1 and curMag 0.55: 4.5 +
            // 0.99999 truncates to 5, so 1 - 0.4 = 0.6.
            float tenths = (float)((double)maxMag - (double)curMag) * 10f;
            level = (float)((double)maxMag - (float)(((float)(int)(tenths + 0.99999) - 1.0) / 10.0));
            // A level at or above maxMag becomes maxMag, so zooming in never passes the ceiling.
            if ((double)level < (double)maxMag) {
                clamped = level;
            }
            else {
                clamped = maxMag;
            }
            level = clamped;
        }
        return level;
    }
    
    /// <summary>
    /// The shell opens a link in the default handler; a missing opener is reported, not thrown.
    /// </summary>
    internal static unsafe void LaunchUrl(sbyte* url) {
        OpenWithShell(new string(url));
    }
    
    internal static void LaunchPath(string path) {
        OpenWithShell(path);
    }
    
    internal static void Beep() {
        SystemSounds.Beep.Play();
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsPaletteRunning() {
        // True when any process with the fixed name runs on this machine. The check is by name
        // only, so it can't tell which user started the process.
        Process[] processesByName = Process.GetProcessesByName("GFPalette");
        return processesByName.Length > 0;
    }
    
    internal static unsafe string NewSystemString(std.NativeString* s) {
        // Decodes exactly StringSize bytes as UTF-8, so no terminator is needed and embedded NULs
        // stay. Invalid bytes throw, because the encoding is built with throwOnInvalidBytes set.
        return new string(StringData(s), 0, (int)StringSize(s), new System.Text.UTF8Encoding(true, true));
    }
    
    internal static unsafe void FreeContainerProxy(std.gc* a) {
        delete((void*)(*(long*)a));
    }
    
    internal static unsafe void DeallocateNode(std.ge* a, std.gd._Node* _Ptr, ulong _Count) {
        delete(_Ptr);
    }
    
    internal static unsafe void ConstructNodePointer(std.gf* a, std.gd._Node** _Ptr, std.gd._Node** _Val) {
        // A null destination is skipped; otherwise the node pointer is copied into it.
        if (_Ptr != null) {
            *_Ptr = *_Val;
        }
    }
    
    internal static unsafe void SetDictionaryBool(__CFDictionary* dictionary, __CFString* key, [MarshalAs(UnmanagedType.U1)] bool value) {
        void* ptr;
        if (value) {
            // Core Foundation's shared true and false objects are read through their import slots.
            // CFDictionaryAddValue leaves any value already stored under the key unchanged.
            ptr = *(void**)__imp_kCFBooleanTrue;
        }
        else {
            ptr = *(void**)__imp_kCFBooleanFalse;
        }
        CFDictionaryAddValue(dictionary, (void*)key, ptr);
    }
    
    internal static unsafe void GetDictionaryBool(__CFDictionary* dictionary, __CFString* key, bool* value) {
        // A missing key, or a value that isn't a CFBoolean, leaves *value untouched, so the
        // caller's default stands. A CFBoolean is written as one byte, 1 or 0.
        void* stored = CFDictionaryGetValue(dictionary, (void*)key);
        if (stored != null && CFGetTypeID(stored) == CFBooleanGetTypeID()) {
            byte b = (byte)((CFBooleanGetValue((__CFBoolean*)stored) == 0) ? 0 : 1);
            *(byte*)value = b;
        }
    }
    
    internal static unsafe void FreeContainerProxy(std.gs* a) {
        delete((void*)(*(long*)a));
    }
    
    internal static unsafe std.gs* ConstructContainerProxy(std.gs* a, std.gn* _Al) {
        // Makes an eight-byte proxy holding a pointer back to a, and a's first field then points
        // at the proxy. A null allocation leaves that field null. If anything throws before
        // constructed is set, the finally frees the memory.
        void* ptr = @new(8ul);
        std._Aux_cont* result;
        std._Aux_cont* p = (std._Aux_cont*)ptr;
        bool constructed = false;
        try {
            if (ptr != null) {
                *(std.gs**)ptr = a;
                result = (std._Aux_cont*)ptr;
                constructed = true;
            }
            else {
                result = (std._Aux_cont*)null;
                constructed = true;
            }
        }
        finally {
            if (!constructed) {
                delete(p, ptr);
            }
        }
        *(std._Aux_cont**)a = result;
        return a;
    }
    
    internal static unsafe void DeallocateNode(std.gu* a, std.gt._Node* _Ptr, ulong _Count) {
        delete(_Ptr);
    }
    
    internal static unsafe void ConstructNodePointer(std.gv* a, std.gt._Node** _Ptr, std.gt._Node** _Val) {
        if (_Ptr != null) {
            *_Ptr = *_Val;
        }
    }
    
    internal static unsafe void AppendPathComponent(std.NativeString* path, std.NativeString* component) {
        // A backslash (92) is added only when the path is non-empty and doesn't already end in
        // one. C:\dir plus a.txt gives C:\dir\a.txt, and C:\dir\ plus a.txt gives the same; an
        // empty path yields just a.txt.
        ulong length = StringSize(path);
        if (length > (ulong)0L) {
            sbyte* value = StringAt(path, length - 1uL);
            if (*value != 92) {
                StringPushBack(path, 92);
            }
        }
        StringAppend(path, component);
    }
    
    internal static unsafe int FileExists(sbyte* path) {
        int flags = 0;
        // Returns 0 when GetFileAttributesA fails (all bits set). Otherwise the result is 8 for a
        // file or 16 for a directory (attribute 16). It adds 4 when the entry is not hidden and 2
        // when it is not read-only: the shift moves hidden (2) to 4 and read-only (1) to 2, and
        // the complement sets each flag when its attribute is clear. A writable visible file gives
        // 14; a hidden, writable directory gives 18.
        uint fileAttributesA = GetFileAttributesA(path);
        if (fileAttributesA != uint.MaxValue) {
            int kind;
            if ((fileAttributesA & 16u) == 0u) {
                kind = 8;
            }
            else {
                kind = 16;
            }
            flags = kind;
            int notHidden = ~((int)fileAttributesA << 1) & 4;
            flags |= notHidden;
            int notReadOnly = ~((int)fileAttributesA << 1) & 2;
            flags |= notReadOnly;
        }
        return flags;
    }
    
    /// <summary>
    /// Copies _Val into the storage at _Ptr when _Ptr is non-null. If the copy throws, the finally
    /// calls delete with the pointer and its placement address.
    /// </summary>
    internal static unsafe void ConstructString(std.NativeStringAllocator* a, std.NativeString* _Ptr, std.NativeString* _Val) {
        std.NativeString* ptr = _Ptr;
        void* place = _Ptr;
        bool constructed = false;
        try {
            if (_Ptr != null) {
                StringConstruct(_Ptr, _Val);
            }
            constructed = true;
        }
        finally {
            if (!constructed) {
                delete(ptr, place);
            }
        }
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllMainReasonSafe() {
        // True when no DllMain reason is recorded (all bits set) or when the vcclrit reason is
        // recorded. Otherwise it is false only while the reason is 1 or 0, process attach or
        // detach.
        if (__native_dllmain_reason == uint.MaxValue) {
            return true;
        }
        if (__native_vcclrit_reason != uint.MaxValue) {
            return true;
        }
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    internal static unsafe int DefaultDomainCallback(void* cookie) {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsNativeInitialization() {
        // True when bwg holds and alo is clear, or when bwh holds, alr is clear and native startup
        // is still uninitialized.
        return (bwg() && !alo) || (bwh() && !alr && __native_startup_state == __enative_startup_state.uninitialized);
    }

    /// <summary>
    /// A pending flag of 0 makes DomainUnload skip its exit work.
    /// </summary>
    internal static void ResetExitCallbackPending() {
        ExitCallbackPending = 0;
    }

    /// <summary>
    /// Setting the latch back to 0 lets DomainUnload run its exit work once more.
    /// </summary>
    internal static void ResetExitCallbackLatch() {
        ExitCallbackLatch = 0;
    }
    
    internal static void ResetProgressFlag() {
        ProgressFlag = false;
    }
    
    internal static void ResetProgressStateA() {
        ProgressStateA = ModuleSupport.Progress.State.Uninitialized;
    }

    internal static void ResetProgressStateC() {
        ProgressStateC = ModuleSupport.Progress.State.Uninitialized;
    }

    internal static void ResetProgressStateD() {
        ProgressStateD = ModuleSupport.Progress.State.Uninitialized;
    }

    internal static void ResetProgressStateB() {
        ProgressStateB = ModuleSupport.Progress.State.Uninitialized;
    }
    
    /// <summary>
    /// Each setup step first stores its own failure text in the language-support slot, so any load
    /// failure reported from the slot names the step that was running.
    /// </summary>
    internal static unsafe void InitializeDefaultDomain(ModuleSupport.LanguageSupport* a) {
        SetGcHandleTarget((NativeGcRefString*)a, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        bwj();
    }

    [DebuggerStepThrough]
    internal static unsafe void InitializeUninitializer(ModuleSupport.LanguageSupport* a) {
        SetGcHandleTarget((NativeGcRefString*)a, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new EventHandler(DomainUnload));
    }

    internal static unsafe int DefaultDomainExit(void* cookie) {
        // Native exit callbacks run first. _cexit and the startup-state reset happen only if
        // native init finished, and alo and alr are cleared so NeedsNativeInitialization can
        // answer true again.
        _exit_callback();
        alo = false;
        if (FilterNativeInitialized) {
            _cexit();
            __native_startup_state = __enative_startup_state.uninitialized;
            FilterNativeInitialized = false;
        }
        alr = false;
        return 0;
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void DomainUnload(object source, EventArgs arguments) {
        // Runs only when exit work is pending and the latch was still 0; Interlocked.Exchange lets
        // exactly one of several concurrent or repeated unloads win. The domain counter drops
        // first, so after _app_exit_callback, bxa runs only for the last domain.
        if (ExitCallbackPending != 0 && Interlocked.Exchange(ref ExitCallbackLatch, 1) == 0) {
            bool isLastDomain = Interlocked.Decrement(ref FilterLoadedDomainCount) == 0;
            _app_exit_callback();
            if (isLastDomain) {
                bxa();
            }
        }
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal static unsafe void CleanupAfterFailure(ModuleSupport.LanguageSupport* a, Exception innerException) {
        try {
            // Lowers the count raised in InitializeModule and runs the exit callback; bxa follows
            // only when this was the last domain. A failure here is rethrown together with the
            // load failure that led here.
            bool isLastDomain = Interlocked.Decrement(ref FilterLoadedDomainCount) == 0;
            RunAppExitCallback();
            if (isLastDomain) {
                bxa();
            }
        }
        catch (Exception exception) {
            ThrowCleanupException(innerException, exception);
        }
        catch {
            ThrowCleanupException(innerException, (Exception)null);
        }
    }

    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void InitializeModule(ModuleSupport.LanguageSupport* a) {
        bool countRaised = false;
        // The increment sits in the finally of an empty try inside a constrained region, so a
        // thread abort can't land between raising the count and setting countRaised. The catch
        // blocks then lower the count only if it was raised.
        RuntimeHelpers.PrepareConstrainedRegions();
        try {
            // The general failure text is set before anything can fail, so
            // ThrowModuleLoadException always has a message; later steps may replace it with a
            // more specific one.
            SetGcHandleTarget((NativeGcRefString*)a, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try {
            }
            finally {
                Interlocked.Increment(ref FilterLoadedDomainCount);
                countRaised = true;
            }
            bwx(a);
        }
        catch (Exception ex) {
            if (countRaised) {
                CleanupAfterFailure(a, ex);
            }
            // Sends the slot's message, from whichever step set it last, with the caught
            // exception; a throw that isn't an Exception is reported with null instead.
            ThrowModuleLoadException(GetGcHandleTarget((NativeGcRefString*)a), ex);
        }
        catch {
            if (countRaised) {
                CleanupAfterFailure(a, (Exception)null);
            }
            ThrowModuleLoadException(GetGcHandleTarget((NativeGcRefString*)a), (Exception)null);
        }
    }

    internal static unsafe ModuleSupport.LanguageSupport* ConstructLanguageSupport(ModuleSupport.LanguageSupport* a) {
        // Starts the slot with an empty handle so SetGcHandleTarget can fill in messages later;
        // DestroyLanguageSupport frees it.
        AllocGcHandle((NativeGcRefString*)a);
        return a;
    }

    internal static unsafe void DestroyLanguageSupport(ModuleSupport.LanguageSupport* a) {
        FreeGcHandle((NativeGcRefString*)a);
    }

    [DebuggerStepThrough]
    internal static unsafe NativeGcRefString* AllocGcHandle(NativeGcRefString* a) {
        // GCHandle.Alloc(null) gives a normal handle with no target yet; both the dialog slots and
        // the language-support slot start this way.
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(IntPtr*)a = handle;
        return a;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(NativeGcRefString* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(long*)a = 0L;
    }
    
    [DebuggerStepThrough]
    internal static unsafe NativeGcRefString* SetGcHandleTarget(NativeGcRefString* a, string t) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        handle.Target = t;
        return a;
    }
    
    internal static unsafe string GetGcHandleTarget(NativeGcRefString* a) {
        IntPtr pointer = new IntPtr(*(long*)a);
        GCHandle handle = (GCHandle)pointer;
        return (string)handle.Target;
    }
    
    [DebuggerStepThrough]
    internal static unsafe ValueType GetLockHandle() {
        // Turns the stored raw pointer back into its GCHandle, boxed, or returns null when nothing
        // is stored.
        if (ModuleHandleValue != null) {
            IntPtr pointer = new IntPtr(ModuleHandleValue);
            return (ValueType)GCHandle.FromIntPtr(pointer);
        }
        return null;
    }
    
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool LockExists() {
        return bxn() != null;
    }
    
    [DebuggerStepThrough]
    internal static unsafe void AddLockReference() {
        // The first reference makes a lock object, clears the stored handle, passes the object to
        // bxm and restarts the count. Every call, the first included, then adds one reference.
        if (!LockExists()) {
            object lockObject = new object();
            ModuleHandleValue = null;
            bxm(lockObject);
            StartupRefCount = 0;
        }
        StartupRefCount++;
    }
    
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnterLock() {
        bool result = false;
        // Enter and exit are attempted only when bxn returns an object, and each reports whether
        // it acted, so a caller should exit only after an enter that returned true.
        if (LockExists()) {
            Monitor.Enter(bxn());
            result = true;
        }
        return result;
    }
    
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ExitLock() {
        bool result = false;
        if (LockExists()) {
            Monitor.Exit(bxn());
            result = true;
        }
        return result;
    }
    
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InitializeLock() {
        AddLockReference();
        return LockExists();
    }
    
    [DebuggerStepThrough]
    internal static void ReleaseLock() {
        // The count is lowered without a check, so each ReleaseLock must match an earlier
        // AddLockReference; at 0, bxo runs.
        StartupRefCount--;
        if (StartupRefCount == 0) {
            bxo();
        }
    }
    
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken) {
        // The function-pointer value is read as a metadata token and resolved to a method in the
        // module from GetThisModuleHandle; that method's native entry point is returned.
        return (delegate*<void*>)GetThisModuleHandle().ResolveMethodHandle((int)(nint)methodToken).GetFunctionPointer().ToPointer();
    }

    /// <summary>
    /// The four skew globals feed the offset formula in CreateValidationParam and
    /// CreateScaleValidationParam.
    /// </summary>
    internal static int gRValueSkew;

    internal static int gGValueSkew;

    internal static int gBValueSkew;

    internal static int gCopyBufferSize;

    /// <summary>
    /// alo and alr are cleared by DefaultDomainExit and read by NeedsNativeInitialization.
    /// </summary>
    internal static bool alo;

    internal static bool alr;

    /// <summary>
    /// When set, DefaultDomainExit runs _cexit and marks native startup as uninitialized.
    /// </summary>
    internal static bool FilterNativeInitialized;

    /// <summary>
    /// Raised once per InitializeModule and lowered by DomainUnload or CleanupAfterFailure; the
    /// call that lowers it to 0 runs bxa.
    /// </summary>
    internal static int FilterLoadedDomainCount;

    /// <summary>
    /// The numbered UI string of the resize filter; the one loader holds the text.
    /// </summary>
    internal static unsafe sbyte* GetFilterString(int strID) {
        return GetResourceText(strID);
    }

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void anl(std.k.const_iterator* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void anm(std.k.const_iterator* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int aqs(GFImageTile* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int asa(GFBuffer* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void asb(GFBuffer* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void aro(GFImageTile* p0, LTBlitter* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int ata(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe GFFilter* ati(GFFilter* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void auj();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void aul();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void aun();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void aup();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void aur();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void aut();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void auv();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void aux();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void auz();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void avb();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void avd();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void avf();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void avh();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void avj();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void avl();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void avn();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void avp();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void avr();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void avt();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void axr();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int bkg(int p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    public static unsafe void ShowErrorBox(int errorCode, sbyte* description) {
        // The plug-in's error box, titled by the error dialog's numbered title string.
        BridaTixErrorDialogWin dialog = new BridaTixErrorDialogWin();
        // The box blocks until closed, and the description pointer is passed on as given, null
        // included.
        dialog.SetWindowTitle(GetResourceText(1101));
        dialog.SetErrorCode(errorCode);
        dialog.SetErrorDesc(description);
        dialog.ShowDialog();
    }

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int bdo(ScaleDialog* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int blw(PreviewView* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bmc(PreviewView* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bne(PreviewView* p0, ImageQuality p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bpk([MarshalAs(UnmanagedType.U1)] bool p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool bwg();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool bwh();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bwj();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bwx(ModuleSupport.LanguageSupport* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bxa();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bxm(object p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe object bxn();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("DortaLin.Native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bxo();

    [SuppressUnmanagedCodeSecurity]
    public static unsafe void SetModelWidth(GFModel* model, double value, DimUnits units) {
        // Converts to inches first, with percent taken of the width the document opened with: 50
        // percent of 10 inches sets 5, and a constrained height halves with it.
        SetModelSide(model, &model->width, &model->height, value * InchesPerUnit(model, units, model->originalWidth));
    }

    [SuppressUnmanagedCodeSecurity]
    public static unsafe double GetModelWidth(GFModel* model, DimUnits units) {
        // Divides the inches by inches per unit: 5 inches is 1500 pixels at 300 ppi, or 50 percent
        // of an opening width of 10 inches.
        return model->width / InchesPerUnit(model, units, model->originalWidth);
    }

    [SuppressUnmanagedCodeSecurity]
    public static unsafe void SetModelHeight(GFModel* model, double value, DimUnits units) {
        // Mirrors SetModelWidth with the sides swapped: percent is of the opening height, and a
        // constrained width follows.
        SetModelSide(model, &model->height, &model->width, value * InchesPerUnit(model, units, model->originalHeight));
    }

    [SuppressUnmanagedCodeSecurity]
    public static unsafe double GetModelHeight(GFModel* model, DimUnits units) {
        return model->height / InchesPerUnit(model, units, model->originalHeight);
    }
}
#endregion
