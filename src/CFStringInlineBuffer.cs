/*
 * Reserves a 176-byte native block as one opaque value with no public members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 176)]
internal struct CFStringInlineBuffer
{
	private long data;
}
