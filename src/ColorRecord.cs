/*
 * Reserves 35 bytes of native layout as an opaque value that no member reads.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[MiscellaneousBits(65)]
[DebugInfoInPDB]
[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 35)]
internal struct ColorRecord
{
	private long data;
}
