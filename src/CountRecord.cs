/*
 * Opaque 20-byte native value; one private int field fixes its layout.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CountRecord
{
	private int data;
}
