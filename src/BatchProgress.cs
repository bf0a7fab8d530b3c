using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// The batch run's progress: a native slot holding one GC handle (8 bytes, one long) to the
/// progress window.
/// </summary>
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct BatchProgress
{
	private long handle;
}
