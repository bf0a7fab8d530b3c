using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// 296-byte native layout: its message handler, the document handed to the editor and a
/// GCHandle of the palette window.
/// </summary>
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 296)]
internal unsafe struct GFPaletteController
{
	internal BridaTixMessageHandler handler;

	internal sbyte* documentPath;

	internal System.IntPtr palette;
}
