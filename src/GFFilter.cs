using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// The resize filter the host drives: the document it hands in (size in pixels, resolution in
/// pixels per inch, 32-bit RGB pixels row by row) and gets back, the slot holding the dialog, and
/// the model the dialog edits.
/// </summary>
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal unsafe struct GFFilter
{
	internal int documentWidth;
	internal int documentHeight;
	internal double documentResolution;
	internal int* pixels;
	internal NativeGcRefScaleDialog dialog;
	internal GFModel model;
}
