/*
 * Copies a managed string into native storage. Each method makes a temporary unmanaged copy, ANSI
 * or UTF-16, passes it to the native module and then frees it, so the callee must copy the
 * characters before returning.
 */
using System;
using System.Runtime.InteropServices;

namespace DortaLin
{
    public class StringUtils
    {
        public static unsafe void MarshalString(string s, std.NativeBuffer2* os)
        {
            sbyte* chars = (sbyte*)Marshal.StringToHGlobalAnsi(s).ToPointer();
            Module1.AssignCString(os, chars);
            Marshal.FreeHGlobal(new IntPtr(chars));
        }

        public static unsafe void MarshalWString(string s, std.NativeFacet* os)
        {
            char* chars = (char*)Marshal.StringToHGlobalUni(s).ToPointer();
            Module1.ImbueLocale(os, chars);
            Marshal.FreeHGlobal(new IntPtr(chars));
        }
    }
}
