/*
 * Reserves 64 bytes of native layout as one opaque value with no readable members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct GFSessionPrefs
{
	private long data;
}
