using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace std
{
	/// <summary>
	/// The native C++ string under another name; its layout is the global NativeBuffer's.
	/// </summary>
	[NativeCppClass]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct NativeString
	{
		private NativeBuffer text;
	}
}
