using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// The resize filter's values: the document size in inches and its resolution in pixels per inch,
/// the size and resolution it opened with (for Reset and percent), the units shown for each, and
/// whether width and height change together.
/// </summary>
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct GFModel
{
	internal double width;
	internal double height;
	internal double resolution;
	internal double originalWidth;
	internal double originalHeight;
	internal double originalResolution;
	internal DimUnits widthUnits;
	internal DimUnits heightUnits;
	internal ResUnits resolutionUnits;
	internal bool constrainProportions;
}
