using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// The batch run's log: how many files were checked, how many gave an error and how many a
/// warning, and the error and warning entries as text, one a line.
/// </summary>
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
public struct BatchLog
{
	internal int checkCount;

	internal int errorCount;

	internal int warningCount;

	internal NativeBuffer entries;
}
