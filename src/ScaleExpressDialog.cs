using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// The express resize dialog's native side: the slot holding the dialog and the model it edits.
/// </summary>
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct ScaleExpressDialog
{
	internal NativeGcRefExpressDialog dialog;
	internal GFModel model;
}
