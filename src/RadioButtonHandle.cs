/*
 * 8-byte opaque radio button handle whose Assign and Free have no logic of their own; each
 * forwards its raw pointers unchanged to a native routine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(65)]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RadioButtonHandle
{
	private long handle;

	[SpecialName]
	public static unsafe void Assign(RadioButtonHandle* a, RadioButtonHandle* b)
	{
		Module1.InitRadioButtonHandle(a, b);
	}

	[SpecialName]
	public static unsafe void Free(RadioButtonHandle* a)
	{
		Module1.FreeRadioButtonHandle(a);
	}
}
