using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// The native C++ string: a heap block of chars kept NUL-terminated, its length and its capacity.
/// std.NativeBuffer2 and std.NativeString are the same string under other names.
/// </summary>
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct NativeBuffer
{
	internal unsafe sbyte* data;

	internal ulong size;

	internal ulong capacity;
}
