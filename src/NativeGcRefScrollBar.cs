using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Native slot holding one GC handle (8 bytes, one long).
/// </summary>
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeGcRefScrollBar
{
	private long handle;
}
