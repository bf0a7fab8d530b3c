/*
 * Opaque 16-byte native value; no member reads or writes its private field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct BridaTixNativeCheckBox
{
	private long data;
}
