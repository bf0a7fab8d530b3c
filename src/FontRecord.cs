/*
 * Reserves 36 bytes of native layout as an opaque value with no readable members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[MiscellaneousBits(65)]
[DebugInfoInPDB]
[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct FontRecord
{
	private long data;
}
