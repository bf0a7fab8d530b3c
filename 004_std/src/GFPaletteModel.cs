using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Opaque 64-byte native layout; must match the C++ side.
/// </summary>
[MiscellaneousBits(64)]
[UnsafeValueType]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
internal struct GFPaletteModel
{
	private long data;
}
