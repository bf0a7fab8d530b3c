using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Opaque native layout; only ever used through a pointer.
/// </summary>
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
public struct BatchSettings
{
	private int data;

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	public struct BatchNaming
	{
		private int data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	public struct ResizeOptions
	{
		private int data;
	}
}
