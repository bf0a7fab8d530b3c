/*
 * Wraps an 8-byte native handle whose Assign and Free do no work of their own: each forwards its
 * raw pointers unchanged to a native routine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ButtonHandle
{
	private long handle;

	[SpecialName]
	public static unsafe void Assign(ButtonHandle* a, ButtonHandle* b)
	{
		Module1.InitButtonHandle(a, b);
	}

	[SpecialName]
	public static unsafe void Free(ButtonHandle* a)
	{
		Module1.FreeButtonHandle(a);
	}
}
