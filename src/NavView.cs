using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// The navigator for its mouse calls: where the document's thumbnail sits in it (top-left corner
/// and navigator pixels per document pixel), the document's size in pixels, the point of the
/// document the preview centres on, and whether a press is being dragged.
/// </summary>
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct NavView
{
	internal float left;
	internal float top;
	internal float scale;
	internal float documentWidth;
	internal float documentHeight;
	internal float centerX;
	internal float centerY;
	internal bool tracking;
}
