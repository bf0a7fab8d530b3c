using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// The resize filter's values: the document size in inches and its resolution in pixels per inch,
/// the size and resolution it opened with (for Reset and percent), the units shown for each, and
/// whether width and height change together and whether the crop tool is constrained to the size; then the effect panes' values: sharpening, film grain,
/// texture (sliders 0-10, texture type the pop-up's index), gallery wrap and tiling (sizes in their
/// units, method the pop-up's index) and the tile count those give on the document.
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
	internal bool constrainCropTool;
	internal bool sharpeningEnabled;
	internal int sharpeningAmount;
	internal int sharpeningRadius;
	internal int sharpeningThreshold;
	internal bool filmGrainEnabled;
	internal int filmGrainStrength;
	internal int textureType;
	internal int textureBias;
	internal int textureThreshold;
	internal bool galleryWrapEnabled;
	internal double galleryWrapThickness;
	internal DimUnits galleryWrapUnits;
	internal int galleryWrapMethod;
	internal bool tilingEnabled;
	internal double tileWidth;
	internal double tileHeight;
	internal double tileOverlap;
	internal DimUnits tileWidthUnits;
	internal DimUnits tileHeightUnits;
	internal DimUnits tileOverlapUnits;
	internal int tileCount;
}
