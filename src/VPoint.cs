using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// A point in a view's pixels.
/// </summary>
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct VPoint
{
	internal int x;
	internal int y;
}
