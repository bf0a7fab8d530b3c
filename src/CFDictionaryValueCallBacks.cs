/*
 * Opaque 40-byte native value; the private field only sets its size and layout.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[MiscellaneousBits(65)]
[NativeCppClass]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct CFDictionaryValueCallBacks
{
	private long data;
}
