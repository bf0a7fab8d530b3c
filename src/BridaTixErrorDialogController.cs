/*
 * Opaque 1280-byte native value; its private field only anchors that size and layout.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[MiscellaneousBits(64)]
[NativeCppClass]
[UnsafeValueType]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 1280)]
internal struct BridaTixErrorDialogController
{
	private long data;
}
