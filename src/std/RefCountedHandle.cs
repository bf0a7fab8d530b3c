/*
 * Fieldless native value type; its Assign does nothing except forward both raw pointers,
 * unchanged, to a native routine.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std
{
	[NativeCppClass]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	internal struct RefCountedHandle
	{
		[SpecialName]
		public static unsafe void Assign(RefCountedHandle* a, RefCountedHandle* b)
		{
			Module1.AssignJg(a, b);
		}
	}
}
