using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace std
{
	/// <summary>
	/// Opaque native layout; only ever used through a pointer.
	/// </summary>
	[MiscellaneousBits(65)]
	[DebugInfoInPDB]
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct NativeOutputStream
	{
		private int data;
	}
}
