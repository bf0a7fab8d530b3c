using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Native slot holding a pointer to the scene data (8 bytes, one long).
/// </summary>
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SceneDataHolder
{
	private long handle;
}
