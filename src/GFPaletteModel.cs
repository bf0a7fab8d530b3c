using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// 64-byte native layout: the palette's options. The chosen editor's id comes first, as the
/// model's value (GetPaletteModelValue); the others hold the pop-up index or 0/1.
/// </summary>
[MiscellaneousBits(64)]
[UnsafeValueType]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
internal struct GFPaletteModel
{
	internal int photoshopID;

	internal int editCopy;

	internal int fileFormat;

	internal int colorSpace;

	internal int bitDepth;

	internal int stackWithOriginal;
}
