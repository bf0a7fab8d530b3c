/*
 * 8-byte opaque label handle whose Assign and Free have no logic of their own; each forwards its
 * raw pointers unchanged to a native routine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct LabelHandle
{
	private long handle;

	[SpecialName]
	public static unsafe void Assign(LabelHandle* a, LabelHandle* b)
	{
		Module1.InitLabelHandle(a, b);
	}

	[SpecialName]
	public static unsafe void Free(LabelHandle* a)
	{
		Module1.FreeLabelHandle(a);
	}
}
