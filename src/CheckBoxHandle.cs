/*
 * 8-byte opaque check box handle whose Assign and Free have no logic of their own; each passes its
 * raw pointers unchanged to a native routine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CheckBoxHandle
{
	private long handle;

	[SpecialName]
	public static unsafe void Assign(CheckBoxHandle* a, CheckBoxHandle* b)
	{
		Module1.InitCheckBoxHandle(a, b);
	}

	[SpecialName]
	public static unsafe void Free(CheckBoxHandle* a)
	{
		Module1.FreeCheckBoxHandle(a);
	}
}
