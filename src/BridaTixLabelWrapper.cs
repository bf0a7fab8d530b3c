/*
 * Opaque 16-byte native value; no member reads its single private field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct BridaTixLabelWrapper
{
	private long data;
}
