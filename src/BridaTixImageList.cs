/*
 * Opaque 56-byte native value that nests ImageParams, an opaque 16-byte value; neither has any
 * member that reads its contents.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct BridaTixImageList
{
	private long data;

	[NativeCppClass]
	[DebugInfoInPDB]
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[MiscellaneousBits(65)]
	internal struct ImageParams
	{
		private long data;
	}
}
