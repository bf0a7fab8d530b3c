using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// The host's action message to the batch plug-in; it hands in the batch settings the dialog edits.
/// </summary>
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal unsafe struct PSActionsPlugInMessage
{
	public BatchSettings* mSettings;
}
