/*
 * Reserves 24 bytes of native layout as an opaque value with no readable members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct BridaTixAutoSizeHierListViewWrapper
{
	private long data;
}
