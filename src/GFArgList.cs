/*
 * Reserves 176 bytes of native layout as one opaque value with no readable members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[UnsafeValueType]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 176)]
internal struct GFArgList
{
	private long data;
}
